/*
 * Turns the shared parts list and net list into the text of eight netlist formats, one method per
 * format, and each method clears PrgSub.arlConvLine before filling it line by line. Net lines are
 * read as a net name followed by comma-separated PART.PIN tokens, and part lines as a reference, a
 * name and an optional third field used as value, shape or package. Every method works on clones
 * of PrgSub.arlObjPartsLine and PrgSub.arlObjNetLine, so the optional sorting under
 * PrgEnv.bolNetSort never reorders the shared lists. An exception is caught and recorded as a
 * per-method code in PrgSub.intErrorTrap, and the lines already added stay in place. Every path,
 * early returns included, ends with bolConvAlive set to false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Smart_NET
{
    partial class Convert
    {
        /// <summary>
        /// Writes one bracketed record per part: three header lines, then one " PIN=NET;" line per
        /// pin the part has in any net, then " ;". The pins come from a map built first from the
        /// net lines, keyed by part reference. The parts list may be rebuilt from the nets before
        /// it is read.
        /// </summary>
        public static void ConvTo28()
        {
            try
            {
                string s;
                int i, j;
                string t28 = "";
                string t1,t2;
                // Maps each part reference to a flat "NET,PIN,NET,PIN,..." string gathered from
                // all net lines; "GND,U1.7,C1.2" followed by "VCC,U1.14" leaves ht["U1"] as
                // "GND,7,VCC,14" and ht["C1"] as "GND,2".
                Hashtable ht = new Hashtable();
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arraylist2);
                }

                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        j = 1;
                        while (j < words.Length)
                        {
                            // Only the first two dot-separated pieces count, so "U1.A.1" is read
                            // as part U1, pin A, and a token with no dot adds nothing to the map.
                            string[] words1 = words[j].Split('.');
                            if (words1.Length >= 2)
                            {
                                if (ht.Contains(words1[0]) == false)
                                {
                                    ht[words1[0]] = words[0] + "," + words1[1];
                                }
                                else
                                {
                                    // Appending keeps the pairs in net-line order; the same part
                                    // on the same net twice gives two pairs.
                                    ht[words1[0]] = ht[words1[0]] + ",";
                                    ht[words1[0]] = ht[words1[0]] + words[0];
                                    ht[words1[0]] = ht[words1[0]] + ",";
                                    ht[words1[0]] = ht[words1[0]] + words1[1];
                                }
                            }
                            j++;
                        }
                    }
                    i++;
                }
                // The parts list is rebuilt from the nets when it is empty while nets exist, or
                // whenever PrgSub.intSrcDatPartsSts holds any value other than 7; arlObjPartsLine
                // is read only after this point.
                if ((PrgSub.arlObjPartsLine.Count == 0 && arraylist2.Count > 0) || (PrgSub.intSrcDatPartsSts != 7))
                {
                    ConvNetLstToPartsLst();
                }

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 2, 1, 3);
                }

                // The header line comes first and the lone ";" after the last record closes the
                // file.
                PrgSub.arlConvLine.Add("ASSERTIONS=OFF;VERSION=403;LOCATION=LOC;");
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] wordsl = s.Split(',');
                    if (wordsl.Length >= 2)
                    {
                        // For part "U1,74HC00,DIP14" the three header lines read "
                        // 74HC00[SIZE=1;TIMES=1;LOC=(U1 );WDPFILE=samp;", " PLOC=U1;" and "
                        // VALUE=DIP14]".
                        t28 = " " + wordsl[1];
                        t28 = t28 + "[SIZE=1;TIMES=1;LOC=(";
                        t28 = t28 + wordsl[0];
                        t28 = t28 + " );WDPFILE=samp;";
                        PrgSub.arlConvLine.Add(t28);
                        t28 = " PLOC=" + wordsl[0] + ";";
                        PrgSub.arlConvLine.Add(t28);
                        // Without a third field the value stays empty and the line is " VALUE=]".
                        t28 = " VALUE=";
                        if (wordsl.Length == 3)
                        {
                            t28 = t28 + wordsl[2];
                        }
                        t28 = t28 + "]";
                        PrgSub.arlConvLine.Add(t28);
                        // Parts that appear in no net get only their header lines and no pin
                        // lines. Their record is still ended with " ;".
                        t1 = (string)ht[wordsl[0]];
                        if (t1 != null)
                        {
                            string[] words;
                            words = t1.Split(',');
                            // Collects this part's pairs keyed by net and valued by pin, so they
                            // can be ordered before they are written.
                            Dictionary<string, string> dict = new Dictionary<string, string>();
                            j = 0;
                            while (j < words.Length)
                            {
                                if ((j + 1) < words.Length)
                                {
                                    // The pair index k = j / 2, written as four digits in front of
                                    // the net name, keeps keys distinct when one part touches the
                                    // same net on several pins: pairs at j = 0 and j = 2 on GND
                                    // become "0000GND" and "0001GND" instead of overwriting each
                                    // other.
                                    int k = j / 2;
                                    string key = k.ToString("0000") + words[j];

                                    // Pins that IsDigit1byte accepts are zero-padded to six
                                    // digits, so "7" is stored as "000007" and "14" as "000014",
                                    // which keeps them in numeric order under plain text
                                    // comparison of the values; other pin names are stored as they
                                    // are. A digit string too large for int makes int.Parse throw
                                    // into the catch.
                                    if (PrgSub.IsDigit1byte(words[j + 1]) == true)
                                    {
                                        int val = int.Parse(words[j + 1]);
                                        dict[key] = val.ToString("000000");
                                    }
                                    else
                                    {
                                        dict[key] = words[j + 1];
                                    }
                                }
                                j = j + 2;
                            }

                            // The order of the list returned by sortByValueStr is the order the
                            // pin lines are written in.
                            List<KeyValuePair<string, string>> sortedList = sortByValueStr(dict);
                            foreach (KeyValuePair<string, string> pair in sortedList)
                            {
                                t1 = pair.Key;
                                t2 = pair.Value;
                                // Strips the four-digit index again to get back the net name;
                                // "0001VCC" gives "VCC".
                                if (t1.Length > 4)
                                {
                                    t1 = t1.Substring(4);
                                }
                                // Undoes the padding, so "000014" is written as "14".
                                if (PrgSub.IsDigit1byte(t2) == true)
                                {
                                    int val = int.Parse(t2);
                                    t2 = val.ToString();
                                }
                                // Pin lines read " PIN=NET;", for example " 7=GND;" and "
                                // 14=VCC;".
                                t28 = " " + t2 + "=" + t1 + ";";
                                PrgSub.arlConvLine.Add(t28);
                            }
                        }
                        // Written for every part with at least two fields, pins or not.
                        PrgSub.arlConvLine.Add(" ;");
                    }
                    i++;
                }
				PrgSub.arlConvLine.Add(";");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12129 marks the
                // failure.
                PrgSub.intErrorTrap = 12129;
            }
            // Runs after both normal completion and the catch.
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a flat design block: a fixed preamble with an optional global signal list for VCC
        /// and GND, then one braced block per part with an optional PWR line, PLOC, an optional
        /// VALUE, SHAPE and one " PIN=NET;" line per pin, and finally ENDDEF. The pin map and the
        /// parts-list rebuild work exactly as in ConvTo28.
        /// </summary>
        public static void ConvTo29()
        {
            try
            {
                string s;
                int i, j;
                // vcc and gnd become 1 when a net named exactly "VCC" or "GND" has at least one
                // field after its name; they decide whether GLOBALSIGLIST declares those signals.
                int vcc = 0;
                int gnd = 0;
                int chr_flg;
                string t29 = "";
                string t1;
                Hashtable ht = new Hashtable();
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arraylist2);
                }

                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        if (words[0] == "VCC") vcc = 1;
                        if (words[0] == "GND") gnd = 1;
                        j = 1;
                        while (j < words.Length)
                        {
                            string[] words1 = words[j].Split('.');
                            if (words1.Length >= 2)
                            {
                                if (ht.Contains(words1[0]) == false)
                                {
                                    ht[words1[0]] = words[0] + "," + words1[1];
                                }
                                else
                                {
                                    ht[words1[0]] = ht[words1[0]] + ",";
                                    ht[words1[0]] = ht[words1[0]] + words[0];
                                    ht[words1[0]] = ht[words1[0]] + ",";
                                    ht[words1[0]] = ht[words1[0]] + words1[1];
                                }
                            }
                            j++;
                        }
                    }
                    i++;
                }
                if ((PrgSub.arlObjPartsLine.Count == 0 && arraylist2.Count > 0) || (PrgSub.intSrcDatPartsSts != 7))
                {
                    ConvNetLstToPartsLst();
                }

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 2, 1, 3);
                }

                // The fixed preamble declares the design, an empty port list and the global signal
                // list; the list's closing " ;" is written whether or not VCC or GND was found.
                PrgSub.arlConvLine.Add("ASSERTIONS=OFF;VERSION=500;FORMAT=FLAT;LOCATION=LOC;MSIMFLAG=OFF;QUOTING=ON;");
                PrgSub.arlConvLine.Add(" DEFINE{DESIGN=SAMPLE}");
                PrgSub.arlConvLine.Add(" ;");
                PrgSub.arlConvLine.Add(" PORTLIST{PROC=DECLARATION}");
                PrgSub.arlConvLine.Add(" ;");
                PrgSub.arlConvLine.Add(" GLOBALSIGLIST{PROC=DECLARATION}");
                if (vcc == 1)
                {
                    PrgSub.arlConvLine.Add(" G=VCC;");
                }
                if (gnd == 1)
                {
                    PrgSub.arlConvLine.Add(" G=GND;");
                }
                PrgSub.arlConvLine.Add(" ;");

                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] wordsl = s.Split(',');
                    if (wordsl.Length >= 2)
                    {
                        // chr_flg marks references whose first character is C or R and whose
                        // second is a digit, such as "C12" or "R3"; "CN1" or "RST" do not qualify.
                        // Flagged parts use the bare letter as symbol and get an extra VALUE line
                        // carrying their second field.
                        chr_flg = 0;
                        if (wordsl[0].Length >= 2)
                        {
                            if (wordsl[0].StartsWith("C") == true && Char.IsDigit(wordsl[0],1) == true)
                            {
                                chr_flg = 1;
                            }
                            if (wordsl[0].StartsWith("R") == true && Char.IsDigit(wordsl[0],1) == true)
                            {
                                chr_flg = 1;
                            }
                        }

                        // For "U1,74HC00,DIP14" the header is "
                        // 74HC00{SIZE=1;TIMES=1;LOC=<U1>;WDPFILE=samp;", and for "R3,10K,0603" it
                        // is " R{SIZE=1;TIMES=1;LOC=<R3>;WDPFILE=samp;".
                        t29 = " ";
                        if (chr_flg == 0)
                        {
                            t29 = t29 + wordsl[1];
                        }
                        else
                        {
                            t29 = t29 + wordsl[0].Substring(0,1);
                        }
                        t29 = t29 + "{SIZE=1;TIMES=1;LOC=<";
                        t29 = t29 + wordsl[0];
                        t29 = t29 + ">;WDPFILE=samp;";
                        PrgSub.arlConvLine.Add(t29);

                        t29 = "";
                        t1 = (string)ht[wordsl[0]] ?? "";
                        // A part that is on no net has an empty pin list here, so its block still
                        // gets the PLOC, VALUE and closing SHAPE lines and the " ;" that ends it.
                        if (t1 != null)
                        {
                            string[] words;
                            words = t1.Split(',');
                            j = 0;
                            while (j < words.Length)
                            {
                                if ((j + 1) < words.Length)
                                {
                                    // Gathers the part's pins on VCC or GND into one PWR line, pin
                                    // first: pairs "GND,7,VCC,14" give " PWR=7=GND,14=VCC;". A
                                    // part with neither net gets no PWR line.
                                    if (words[j] == "VCC" || words[j] == "GND")
                                    {
                                        if (t29 == "")
                                        {
                                            t29 = " PWR=";
                                            t29 = t29 + words[j + 1];
                                            t29 = t29 + "=";
                                            t29 = t29 + words[j];
                                        }
                                        else
                                        {
                                            t29 = t29 + ",";
                                            t29 = t29 + words[j + 1];
                                            t29 = t29 + "=";
                                            t29 = t29 + words[j];
                                        }
                                    }
                                }
                                j = j + 2;
                            }
                            if (t29 != "")
                            {
                                t29 = t29 + ";";
                                PrgSub.arlConvLine.Add(t29);
                            }
                            t29 = " PLOC=" + wordsl[0] + ";";
                            PrgSub.arlConvLine.Add(t29);
                            // For "R3,10K,0603" this adds " VALUE=10K;" after " PLOC=R3;", and the
                            // SHAPE line then reads " SHAPE=0603}".
                            if (chr_flg == 1)
                            {
                                t29 = " VALUE=" + wordsl[1] + ";";
                                PrgSub.arlConvLine.Add(t29);
                            }
                            // The SHAPE line closes the brace opened in the header; without a
                            // third field it reads " SHAPE=}".
                            t29 = " SHAPE=";
                            if (wordsl.Length == 3)
                            {
                                t29 = t29 + wordsl[2];
                            }
                            t29 = t29 + "}";
                            PrgSub.arlConvLine.Add(t29);

                            // The pin map is read a second time to write one line per pin; pins
                            // already listed in PWR appear here as well.
                            t1 = (string)ht[wordsl[0]] ?? "";
                            if (t1 != null)
                            {
                                string[] words2;
                                words2 = t1.Split(',');
                                Dictionary<string, string> dict = new Dictionary<string, string>();

                                j = 0;
                                while (j < words2.Length)
                                {
                                    if ((j + 1) < words2.Length)
                                    {
                                        // Keys join net and pin, so an identical NET.PIN pair seen
                                        // twice collapses to one entry, while the value keeps the
                                        // pin alone: key "GND.7" maps to "7". Unlike ConvTo28,
                                        // pins are not zero-padded here.
                                        string key = words2[j] + "." + words2[j + 1];
                                        dict[key] = words2[j + 1];
                                    }
                                    j = j + 2;
                                }

                                // The order of the list returned by sortByValueStr is the order
                                // the pin lines are written in.
                                List<KeyValuePair<string, string>> sortedList = sortByValueStr(dict);
                                foreach (KeyValuePair<string, string> pair in sortedList)
                                {
                                    string strNet;
                                    // The key is "NET.PIN" and the pin holds no dot, so the net
                                    // name is all before the last dot, "+1.8V" too.
                                    strNet = pair.Key.Substring(0, pair.Key.LastIndexOf('.'));
                                    // Pin lines read " PIN=NET;", for example " 7=GND;".
                                    t29 = " " + pair.Value + "=" + strNet + ";";
                                    PrgSub.arlConvLine.Add(t29);
                                }
                                PrgSub.arlConvLine.Add(" ;");
                            }
                        }
                    }
                    i++;
                }
                // ENDDEF and its " ;" close the design, and the lone ";" closes the file.
                PrgSub.arlConvLine.Add(" ENDDEF{}");
                PrgSub.arlConvLine.Add(" ;");
                PrgSub.arlConvLine.Add(";");
            }

            catch
            {
                // The lines already added stay in arlConvLine; only the code 12130 marks the
                // failure.
                PrgSub.intErrorTrap = 12130;
            }
            bolConvAlive = false;
        }


        /// <summary>
        /// Writes a $PACKAGES section that groups part references by name and shape, then a $NETS
        /// section with one entry per net, and ends with $END. Long lines are wrapped at about 70
        /// characters in both sections.
        /// </summary>
        public static void ConvTo30()
        {
            try
            {
                string s;
                int i, j;
                string t30 = "";
                string t1 = "";
                string t2 = "";
                string shape;
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 2, 3, 1);
                    NetSort(ref arraylist2);
                }

                PrgSub.arlConvLine.Add("$PACKAGES");
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        if (words.Length == 3)
                        {
                            shape = words[2];
                        }
                        else
                        {
                            shape = "";
                        }
                        // t1 and t2 hold the name and shape of the open group; a part that differs
                        // in either one flushes the pending line and starts "NAME! SHAPE; REF ".
                        // "U1,74HC00,DIP14" then "U2,74HC00,DIP14" give "74HC00! DIP14; U1 U2 ".
                        // Only neighbouring rows merge, so without the sort one name and shape
                        // split across the list give separate group lines.
                        if (t1 != words[1] || t2 != shape)
                        {
                            if (t30 != "")
                            {
                                PrgSub.arlConvLine.Add(t30);
                            }
                            t1 = words[1];
                            t2 = shape;
                            t30 = words[1];
                            t30 = t30 + "! ";
                            t30 = t30 + shape;
                            t30 = t30 + "; ";
                            t30 = t30 + words[0];
                            t30 = t30 + " ";
                        }
                        else
                        {
                            // Once the line has reached 70 characters, a comma is added, the line
                            // is emitted and the next reference continues on a line indented by
                            // eight spaces; the check runs before appending, so a line can pass 70
                            // by one reference.
                            if (t30.Length >= 70)
                            {
                                t30 = t30 + ",";
                                PrgSub.arlConvLine.Add(t30);
                                t30 = "        ";
                            }
                            t30 = t30 + words[0];
                            t30 = t30 + " ";
                        }
                    }
                    i++;
                }
                // Flushes the last open group; an empty parts list writes no group line at all.
                if (t30 != "")
                {
                    PrgSub.arlConvLine.Add(t30);
                }
                PrgSub.arlConvLine.Add("$NETS");
                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Each net line is "NET; " followed by every token whole, dot included and
                        // without checking it, using the same 70-character wrap; "GND,U1.7,C1.2"
                        // gives "GND; U1.7 C1.2 ".
                        t30 = words[0] + "; ";
                        j = 1;
                        while (j < words.Length)
                        {
                            if (t30.Length >= 70)
                            {
                                t30 = t30 + ",";
                                PrgSub.arlConvLine.Add(t30);
                                t30 = "        ";
                            }
                            t30 = t30 + words[j];
                            t30 = t30 + " ";
                            j++;
                        }
                        PrgSub.arlConvLine.Add(t30);
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add("$END");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12131 marks the
                // failure.
                PrgSub.intErrorTrap = 12131;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a nested NET_LIST with a COMPONENTS section of numbered component blocks and a
        /// NETS section of numbered net blocks, each with a table of pins. Pin rows are
        /// column-aligned using widths derived from NetNameMaxLen.
        /// </summary>
        public static void ConvTo31()
        {
            try
            {
                string s;
                int i, j, k;
                string t31 = "";
                int idlen1 = 0;
                int idlen2 = 0;
                int netlen1 = 0;
                int netlen2 = 0;
                int netlen3 = 0;
                int netlen4 = 0;
                int netlen5 = 0;
                string t2 = "";
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 1, 2, 0);
                    NetSort(ref arraylist2);
                }

                // The preamble lines are fixed text, UNIT included.
                PrgSub.arlConvLine.Add("NET_LIST");
                PrgSub.arlConvLine.Add("!  # ");
                PrgSub.arlConvLine.Add("!  UNIT                    := 1 MM;");
                PrgSub.arlConvLine.Add("!  COMPONENTS");
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Component numbers are list position plus one, so a skipped row with
                        // fewer than two fields still uses up its number; nets are numbered the
                        // same way.
                        j = i + 1;
                        t31 = "!  !  COMPONENT[ " + j + " ]";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  REFERENCE_DESIGNATOR    := ";
                        t31 = t31 + words[0];
                        t31 = t31 + ";";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  LIBRARY_IDENTIFIER      := ";
                        t31 = t31 + words[1];
                        t31 = t31 + ";";
                        PrgSub.arlConvLine.Add(t31);
                        // TYPE is always written empty.
                        t31 = "!  !  @  TYPE                    := ;";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @..FIN_COMPONENT[ " + j + " ];";
                        PrgSub.arlConvLine.Add(t31);
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add("!  !..FIN_COMPONENTS;");

                // NetNameMaxLen fills idlen1, idlen2 and netlen1. When it returns false the method
                // stops with only the component section written, and it clears bolConvAlive itself
                // because the return skips the assignment after the catch.
                if (NetNameMaxLen(ref idlen1, ref idlen2, ref netlen1) == false)
                {
                    bolConvAlive = false;
                    return;
                }
                // Aligned columns are used only when idlen1 is below 20: netlen2 = 10 - (idlen2 +
                // 1) / 2 and netlen3 = 20 - netlen2 - idlen2, with integer division. For idlen2 =
                // 4 that gives netlen2 = 8 and netlen3 = 8; for idlen2 = 5, netlen2 = 7 and
                // netlen3 = 8.
                if (idlen1 < 20)
                {
                    netlen2 = 10 - ((idlen2 + 1) / 2);
                    netlen3 = 20 - netlen2 - idlen2;
                }
                // netlen4 = 3 - (netlen1 + 1) / 2 is the width the pin is left-padded to; netlen1
                // = 1 gives 2 and netlen1 = 3 gives 1.
                netlen4 = 3 - ((netlen1 + 1) / 2);

                PrgSub.arlConvLine.Add("!  NETS");
                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        j = i + 1;
                        t31 = "!  !  NET[ " + j + " ]";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  IDENTIFIER              := ";
                        t31 = t31 + words[0];
                        t31 = t31 + ";";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  PRIORITY_LEVEL          := NORMAL;";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  #-----------------------------------------------------------------#";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @       REFERENCE_DESIGNATOR        PIN_ID   SCH_SYMBOL_ID  SCH_PIN_ID";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @  #-----------------------------------------------------------------#";
                        PrgSub.arlConvLine.Add(t31);

                        k = 1;
                        while (k < words.Length)
                        {
                            string[] words1 = words[k].Split('.');
                            // j is set to the same i + 1 on each pass; the FIN_NET line after the
                            // loop reads it.
                            j = i + 1;
                            if (words1.Length >= 2)
                            {
                                // The aligned row right-aligns the reference in netlen2 + idlen2
                                // columns, adds eight spaces and netlen3 spaces from the empty t2,
                                // then right-aligns the pin in netlen4 columns. With idlen2 = 4
                                // and netlen1 = 3, "U1" is padded to 12 characters, followed by 16
                                // spaces and "7".
                                if (idlen1 < 20)
                                {
                                    t31 = "!  !  @       " + words1[0].PadLeft(netlen2 + idlen2) + "        " +
                                    t2.PadRight(netlen3) + words1[1].PadLeft(netlen4);
                                }
                                else
                                {
                                    // When idlen1 is 20 or more the row is left unpadded:
                                    // reference, eight spaces, pin.
                                    t31 = "!  !  @       " + words1[0] + "        " + words1[1];
                                }
                                PrgSub.arlConvLine.Add(t31);
                            }
                            k++;
                        }
                        t31 = "!  !  @  #-----------------------------------------------------------------#";
                        PrgSub.arlConvLine.Add(t31);
                        t31 = "!  !  @..FIN_NET[ " + j + " ]";
                        PrgSub.arlConvLine.Add(t31);
                    }
                    i++;
                }
                // Two closing lines end the nets section and the whole list.
                PrgSub.arlConvLine.Add("!  !..FIN_NETS;");
                PrgSub.arlConvLine.Add("!..FIN_NET_LIST;");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12132 marks the
                // failure.
                PrgSub.intErrorTrap = 12132;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a dotted-keyword file: a header block with the current time, one .ADD_COM row per
        /// part, then per net a .ADD_TER block listing its terminals, and .END. Column widths come
        /// from PartsNameMaxLen and NetNameMaxLen.
        /// </summary>
        public static void ConvTo32()
        {
            try
            {
                string s;
                int i, j;
                string t32 = "";
                int partslen1 = 0;
                int partslen2 = 0;
                int partslen3 = 0;
                int netlen1 = 0;
                int netlen2 = 0;
                int netlen3 = 0;
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 1, 2, 3);
                    NetSort(ref arraylist2);
                }
                PrgSub.arlConvLine.Add(".HEA");
                // The .TIM line holds year, month, day, hour, minute and second separated by
                // single spaces, each read from DateTime.Now with its own format string.
                t32 = ".TIM         ";
                t32 = t32 + System.DateTime.Now.ToString("yyyy");
                t32 = t32 + " ";
                t32 = t32 + System.DateTime.Now.ToString("MM");
                t32 = t32 + " ";
                t32 = t32 + System.DateTime.Now.ToString("dd");
                t32 = t32 + " ";
                t32 = t32 + System.DateTime.Now.ToString("HH");
                t32 = t32 + " ";
                t32 = t32 + System.DateTime.Now.ToString("mm");
                t32 = t32 + " ";
                t32 = t32 + System.DateTime.Now.ToString("ss");
                PrgSub.arlConvLine.Add(t32);
                PrgSub.arlConvLine.Add(".JOB         \"No name\"");
                PrgSub.arlConvLine.Add(".APP         \"VISULA PCB DESIGN\"");
                PrgSub.arlConvLine.Add(".UNI         MM   1.000000   mm");
                PrgSub.arlConvLine.Add(".TYP         FULL");

                // PartsNameMaxLen supplies the widths of the reference and name columns; a false
                // result ends the method after the header lines, and bolConvAlive is cleared here
                // because the return skips the assignment after the catch.
                if (PartsNameMaxLen(ref partslen1, ref partslen2, ref partslen3) == false)
                {
                    bolConvAlive = false;
                    return;
                }
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // The reference is padded to partslen1 and the name to partslen2, then the
                        // third field or a quoted empty string is added. For "U1,74HC00" with
                        // widths 4 and 8 the row is .ADD_COM, five spaces, "U1   74HC00   " and
                        // two double quotes.
                        t32 = ".ADD_COM     " + words[0].PadRight(partslen1) + " " + words[1].PadRight(partslen2);
                        if (words.Length == 3)
                        {
                            t32 = t32 + " " + words[2];
                        }
                        else
                        {
                            t32 = t32 + " \"\"";
                        }
                        PrgSub.arlConvLine.Add(t32);
                    }
                    i++;
                }

                // A false result from NetNameMaxLen ends the method with the .ADD_COM rows already
                // written; netlen2 and netlen3 pad the reference and pin columns below.
                if (NetNameMaxLen(ref netlen1, ref netlen2, ref netlen3) == false)
                {
                    bolConvAlive = false;
                    return;
                }
                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        j = 1;
                        while (j < words.Length)
                        {
                            string[] words1 = words[j].Split('.');
                            if (words1.Length >= 2)
                            {
                                // The first token of a net opens ".ADD_TER REF PIN NET" followed
                                // by "    .TER"; later tokens continue after 13 spaces, the width
                                // of ".ADD_TER     ", so the references line up. "GND,U1.7,C1.2"
                                // gives the U1 row carrying GND, the .TER line and a C1 row with
                                // pin 2.
                                if (j == 1)
                                {
                                    t32 = ".ADD_TER     " + words1[0].PadRight(netlen2) + " " + words1[1].PadRight(netlen3) + " " + words[0];
                                    PrgSub.arlConvLine.Add(t32);
                                    PrgSub.arlConvLine.Add("    .TER");
                                }
                                else
                                {
                                    t32 = "             " + words1[0].PadRight(netlen2) + " " + words1[1];
                                    PrgSub.arlConvLine.Add(t32);
                                }
                            }
                            j++;
                        }
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add(".END");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12133 marks the
                // failure.
                PrgSub.intErrorTrap = 12133;
            }
            bolConvAlive = false;
        }
        /// <summary>
        /// Writes only nets, as a "Net {" block holding one Node block per net, with its pins as
        /// PIN["PART","PIN"] pairs placed two per line. The parts list is not read.
        /// </summary>
        public static void ConvTo33()
        {
            try
            {
                string s;
                int i, j;
                string t33 = "";
                ArrayList arraylist = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arraylist);
                }

                PrgSub.arlConvLine.Add("Net {");
                i = 0;
                while (i < arraylist.Count)
                {
                    s = (string)arraylist[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        t33 = "    Node{   ND[ \"" + words[0] + "\" ]";
                        j = 1;
                        while (j < words.Length)
                        {
                            // (j - 1) % 2 == 0 holds for j = 1, 3, 5 and so on, so the pending
                            // text is written before the first pin and after every second one: the
                            // Node header stands alone and the pins follow two per line behind 18
                            // spaces.
                            if ((j - 1) % 2 == 0)
                            {
                                PrgSub.arlConvLine.Add(t33);
                                t33 = "                  ";
                            }

                            t33 = t33 + "    PIN[\"";
                            string tmp = words[j];
                            // Splitting at the last dot turns "U1.A.1" into part "U1.A" and pin
                            // "1"; a token with no dot, or one ending in a dot, puts nothing
                            // between the quotes and is written as PIN[""].
                            int dotPos = tmp.LastIndexOf('.');
                            if (dotPos >= 0 && dotPos < tmp.Length - 1)
                            {
                                t33 = t33 + tmp.Substring(0, dotPos) + "\",\"" + tmp.Substring(dotPos + 1);
                            }
                            t33 = t33 + "\"]";

                            j++;
                        }
                        // "GND,U1.7,C1.2,R1.1" gives the Node header line, a line with
                        // PIN["U1","7"] and PIN["C1","2"], a line with PIN["R1","1"], then "
                        // }".
                        PrgSub.arlConvLine.Add(t33);
                        PrgSub.arlConvLine.Add("    }");
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add("}");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12134 marks the
                // failure.
                PrgSub.intErrorTrap = 12134;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a .COM section with one tab-separated row per part and a .NET section with one
        /// SIGNAL block per net, each section closed by its end marker.
        /// </summary>
        public static void ConvTo34()
        {
            try
            {
                string s;
                int i, j;
                string t34 = "";
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 1, 2, 3);
                    NetSort(ref arraylist2);
                }

                PrgSub.arlConvLine.Add("* CSI Netlist Ver 1.0");
                PrgSub.arlConvLine.Add(".COM");
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Each .COM row is reference, two tabs, name, two tabs and the third
                        // field; the trailing tabs are written even when there is no third field.
                        t34 = words[0];
                        t34 = t34 + "\t\t";
                        t34 = t34 + words[1];
                        t34 = t34 + "\t\t";
                        if (words.Length == 3)
                        {
                            t34 = t34 + words[2];
                        }
                        PrgSub.arlConvLine.Add(t34);
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add(".EODCOM");
                PrgSub.arlConvLine.Add(".NET");
                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Each net becomes "SIGNAL: NET 0 {", one "        REF PIN 0" line per
                        // dotted token, and "}"; tokens without a dot are dropped, so such a net
                        // can come out as an empty block.
                        t34 = "SIGNAL: ";
                        t34 = t34 + words[0];
                        t34 = t34 + " 0 {";
                        PrgSub.arlConvLine.Add(t34);
                        j = 1;
                        while (j < words.Length)
                        {
                            string[] words1 = words[j].Split('.');
                            if (words1.Length >= 2)
                            {
                                t34 = "        ";
                                t34 = t34 + words1[0];
                                t34 = t34 + " ";
                                t34 = t34 + words1[1];
                                t34 = t34 + " 0";
                                PrgSub.arlConvLine.Add(t34);
                            }
                            j++;
                        }
                        PrgSub.arlConvLine.Add("}");
                    }
                    i++;
                }
                PrgSub.arlConvLine.Add(".EODNET");
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12135 marks the
                // failure.
                PrgSub.intErrorTrap = 12135;
            }
            bolConvAlive = false;
        }
        /// <summary>
        /// Writes a title line, one quoted .PART line per part, then for each net a .SIGNALNAME
        /// line followed by one .NODE line per pin; no closing line is written after the last net.
        /// </summary>
        public static void ConvTo35()
        {
            try
            {
                string s;
                int i, j;
                string t35 = "";
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 1, 3, 2);
                    NetSort(ref arraylist2);
                }

                PrgSub.arlConvLine.Add("* CSIEDA Standard Netlist Format 5.0.0");
                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Fields appear as reference, third field, name and two fixed "(null)"
                        // entries; "U1,74HC00,DIP14" gives .PART "U1" "DIP14" "74HC00" "(null)"
                        // "(null)", and a missing third field leaves its quotes empty.
                        t35 = ".PART \"";
                        t35 = t35 + words[0];
                        t35 = t35 + "\" \"";
                        if (words.Length == 3)
                        {
                            t35 = t35 + words[2];
                        }
                        t35 = t35 + "\" \"";
                        t35 = t35 + words[1];
                        t35 = t35 + "\" \"(null)\" \"(null)\"";
                        PrgSub.arlConvLine.Add(t35);
                    }
                    i++;
                }

                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        t35 = ".SIGNALNAME \"";
                        t35 = t35 + words[0];
                        t35 = t35 + "\"";
                        PrgSub.arlConvLine.Add(t35);
                        j = 1;
                        while (j < words.Length)
                        {
                            string[] words1 = words[j].Split('.');
                            if (words1.Length >= 2)
                            {
                                // Only dotted tokens produce a node, and only their first two
                                // dot-separated pieces are used, as "U1" and "7" from "U1.7".
                                t35 = ".NODE \"";
                                t35 = t35 + words1[0];
                                t35 = t35 + "\" \"";
                                t35 = t35 + words1[1];
                                t35 = t35 + "\"";
                                PrgSub.arlConvLine.Add(t35);
                            }
                            j++;
                        }
                    }
                    i++;
                }
            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12136 marks the
                // failure.
                PrgSub.intErrorTrap = 12136;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a key = value file: a header with version, date and time, a part list with nine
        /// keys per part, and a net list with one line per node.
        /// </summary>
        public static void ConvTo36()
        {
            try
            {
                string s;
                int i, j;
                string t36 = "";
                ArrayList arraylist1 = new ArrayList();
                ArrayList arraylist2 = new ArrayList();

                PrgSub.arlConvLine.Clear();

                arraylist1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arraylist2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arraylist1, 1, 3, 2);
                    NetSort(ref arraylist2);
                }

                PrgSub.arlConvLine.Add("* CSIEDA5 Netlist5 Format");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("Design.Version = 5.0");
                // Date and time come from two separate reads of DateTime.Now, in "yyyy-MM-dd" and
                // "HH:mm:ss" form; Design.Unit is left empty.
                t36 = "Design.Date = ";
                t36 = t36 + System.DateTime.Now.ToString("yyyy-MM-dd");
                PrgSub.arlConvLine.Add(t36);
                t36 = "Design.Time = ";
                t36 = t36 + System.DateTime.Now.ToString("HH:mm:ss");
                PrgSub.arlConvLine.Add(t36);
                PrgSub.arlConvLine.Add("Design.Unit = ");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("* Part List");

                i = 0;
                while (i < arraylist1.Count)
                {
                    s = (string)arraylist1[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Nine lines per part, all keyed "Part.REF.": PackageTop takes the third
                        // field and Value the second, while PackageBot, PartNumber, Sch, UniqID,
                        // Class, X and Y are left empty.
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".PackageTop = ";
                        if (words.Length == 3)
                        {
                            t36 = t36 + words[2];
                        }
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".PackageBot = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".Value = ";
                        t36 = t36 + words[1];
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".PartNumber = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".Sch = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".UniqID = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".Class = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".X = ";
                        PrgSub.arlConvLine.Add(t36);
                        t36 = "Part.";
                        t36 = t36 + words[0];
                        t36 = t36 + ".Y = ";
                        PrgSub.arlConvLine.Add(t36);

                    }
                    i++;
                }

                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("* Net List");
                i = 0;
                while (i < arraylist2.Count)
                {
                    s = (string)arraylist2[i];
                    string[] words = s.Split(',');
                    if (words.Length >= 2)
                    {
                        // Every token after the net name gets its own line and is written whole,
                        // without checking for a dot: "GND,U1.7" gives "Net.GND.Node = U1.7".
                        j = 1;
                        while (j < words.Length)
                        {
                            t36 = "Net.";
                            t36 = t36 + words[0];
                            t36 = t36 + ".Node = ";
                            t36 = t36 + words[j];
                            PrgSub.arlConvLine.Add(t36);

                            j++;
                        }
                    }
                    i++;
                }

            }
            catch
            {
                // The lines already added stay in arlConvLine; only the code 12137 marks the
                // failure.
                PrgSub.intErrorTrap = 12137;
            }
            bolConvAlive = false;
        }

    }
}
