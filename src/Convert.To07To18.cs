/*
 * Turns the shared parts list and net list into the text lines of several netlist layouts, with
 * one static method per layout, each filling PrgSub.arlConvLine. A net entry is a comma-separated
 * line: the first field is the net name and each later field is a part.pin token. A parts entry
 * starts with the part name, then a second field and sometimes a third. Every method clears the
 * output list first and works on a clone of the net list, and also of the parts list where it
 * sorts parts, so sorting under PrgEnv.bolNetSort leaves the shared lists in their order; most
 * methods get pad widths from NetNameMaxLen or PartsNameMaxLen before building lines. Any
 * exception is caught and stored as a method-specific number in PrgSub.intErrorTrap, and the lines
 * already written stay in place; every exit path ends with bolConvAlive set to false.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace Smart_NET
{
     partial class Convert
    {
        /// <summary>
        /// Writes one braced block with three sections. DEFINITION groups part names under their
        /// second field. NET holds every net except the one named exactly GND, and GROUND holds
        /// only that net. Text lines wrap once they reach 70 characters.
        /// </summary>
        public static void ConvTo07()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut     = "";
                string strSysName = "";
                int    intSNetLen = 0;
                int    intTNetLen = 0;
                int    intNetLen  = 0;
                // Stays empty, so PadRight(n) on it yields n spaces; the later continuation
                // indents are built this way.
                string strPadBlnk = "";
                ArrayList arlPLine = new ArrayList();
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlPLine = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                // With sorting on, parts go through PartsSort with 2,1,0 and nets through NetSort;
                // otherwise only the parts are sorted, with 2,0,0. The grouping below joins only
                // neighbouring lines, so the order PartsSort leaves decides which parts share a
                // line.
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlPLine, 2, 1, 0);
                    NetSort(ref arlNLine);
                }
                else
                {
                    PartsSort(ref arlPLine, 2, 0, 0);
                }

                // Make Parts Part
                PrgSub.arlConvLine.Add("$CCF{");
                PrgSub.arlConvLine.Add("     DEFINITION{");
                for (i = 0; i < arlPLine.Count; i++)
                {
                    strBuf = (string)arlPLine[i];
                    string[] item = strBuf.Split(',');
                    // Parts lines with fewer than two fields are skipped and do not break the
                    // current group.
                    if (item.Length >= 2)
                    {
                        // A change of second field closes the current group. Example: R1,RES then
                        // R2,RES then C1,CAP gives "RES:R1,R2;" and then "CAP:C1;", each after 16
                        // spaces. A RES that comes back later starts a second RES entry.
                        if (strSysName != item[1])
                        {
                            if (strOut != "")
                            {
                                // A group gets its semicolon only when the next group starts or
                                // after the loop, because until then more names may still join it.
                                strOut += ";";
                                PrgSub.arlConvLine.Add(strOut);
                            }
                            strSysName = item[1];
                            strOut     = "                ";
                            strOut     = strOut + item[1] + ":" + item[0];
                        }
                        else
                        {
                            strOut += ",";
                            // The comma is added before the length check, so a wrapped line ends
                            // with a comma. The continuation is indented by 16 + group-name length
                            // + 1 spaces, which puts it under the first name after the colon; for
                            // RES that is 20 spaces.
                            if (strOut.Length >= 70)
                            {
                                PrgSub.arlConvLine.Add(strOut);
                                strOut = "                " + strPadBlnk.PadRight(item[1].Length) + " ";
                            }
                            strOut += item[0];
                        }
                    }
                }
                // strOut is still empty only when no parts line had two fields; the section then
                // has just its opening and closing lines.
                if (strOut != "")
                {
                    strOut += ";";
                    PrgSub.arlConvLine.Add(strOut);
                }
                PrgSub.arlConvLine.Add("               }");

                // Make Nets Part
                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    // A failed width lookup ends the conversion without an error code, and the
                    // DEFINITION lines already added stay in the output.
                    bolConvAlive = false;
                    return;
                }
                PrgSub.arlConvLine.Add("     NET{");
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Only a name equal to GND is held back for the GROUND section; a name
                        // such as GND1 is written here.
                        if (item[0] != "GND")
                        {
                            // The net name is right-aligned in intSNetLen columns after 9 spaces.
                            // Example: with width 4, VCC,U1.14,C1.1 becomes 10 spaces, then "VCC:
                            // U1(14),C1(1);".
                            strOut = "         " + item[0].PadLeft(intSNetLen) + ": ";
                            for (j = 1; j < item.Length; j++)
                            {
                                // The separating comma is written before the next pin, so after a
                                // wrap the continuation line starts with it.
                                if (j > 1)
                                {
                                    strOut += ",";
                                }
                                // Splits on every dot and uses only the first two pieces, so
                                // part.pin becomes part(pin) and a token without a dot adds
                                // nothing.
                                string[] unit = item[j].Split('.');
                                if (unit.Length >= 2)
                                {
                                    strOut = strOut + unit[0] + "(" + unit[1] + ")";
                                }
                                // No wrap happens after the last pin, so the closing semicolon
                                // stays on the last pin's line; the continuation indent is 9 +
                                // intSNetLen + 1 spaces.
                                if (strOut.Length >= 70 && j < item.Length - 1)
                                {
                                    PrgSub.arlConvLine.Add(strOut);
                                    strOut = "         " + strPadBlnk.PadRight(intSNetLen) + " ";
                                }
                            }
                            // strOut always holds at least the prefix here, so each written net
                            // gets exactly one terminating semicolon.
                            if (strOut != "")
                            {
                                strOut += ";";
                                PrgSub.arlConvLine.Add(strOut);
                            }
                        }
                    }
                }
                PrgSub.arlConvLine.Add("        }");

                // Uses the same layout as the NET section, but only for the net named GND.
                PrgSub.arlConvLine.Add("     GROUND{");
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        if (item[0] == "GND")
                        {
                            strOut = "         " + item[0].PadLeft(intSNetLen) + ": ";
                            for (j = 1; j < item.Length; j++)
                            {
                                if (j > 1)
                                {
                                    strOut += ",";
                                }
                                string[] unit = item[j].Split('.');
                                if (unit.Length >= 2)
                                {
                                    strOut = strOut + unit[0] + "(" + unit[1] + ")";
                                }
                                if (strOut.Length >= 70 && j < item.Length - 1)
                                {
                                    PrgSub.arlConvLine.Add(strOut);
                                    strOut = "         " + strPadBlnk.PadRight(intSNetLen) + " ";
                                }
                            }
                            if (strOut != "")
                            {
                                strOut += ";";
                                PrgSub.arlConvLine.Add(strOut);
                            }
                        }
                    }
                }
                PrgSub.arlConvLine.Add("           }");

                PrgSub.arlConvLine.Add("    }");
            }
            catch
            {
                // Reached for any exception; the lines built so far stay in arlConvLine.
                PrgSub.intErrorTrap = 12108;
            }
            // Cleared on normal completion and after the catch alike.
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes one line per dotted pin of every net, in five quoted, padded columns: net, net
        /// class, the part's second field, part name and pin. There is no header or trailer.
        /// </summary>
        public static void ConvTo08()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut;
                string strWk;
                Hashtable objPLine = new Hashtable();
                Hashtable objNLine = new Hashtable();
                int intNPartsLen = 0;
                int intNUnitLen = 0;
                int intNPinLen = 0;
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                // Only nets are sorted here; parts are only looked up, so their order does not
                // matter.
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                if (PartsNameMaxLen(ref intNPartsLen,
                    ref intNUnitLen, ref intNPinLen) == false)
                {
                    // Nothing has been added yet, so a failed lookup leaves the output empty with
                    // no error code.
                    bolConvAlive = false;
                    return;
                }
                // Maps each part name to its second field; a later line with the same part name
                // overwrites the earlier one.
                for (i = 0; i < PrgSub.arlObjPartsLine.Count; i++)
                {
                    strBuf = (string)PrgSub.arlObjPartsLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        objPLine[item[0]] = item[1];
                    }
                }

                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    bolConvAlive = false;
                    return;
                }

                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] uitem = strBuf.Split(',');
                    if (uitem.Length >= 2)
                    {
                        for (j = 1; j < uitem.Length; j++)
                        {
                            string[] ritem = uitem[j].Split('.');
                            if (ritem.Length >= 2)
                            {
                                // The two quote characters are the reason for the +2 in every pad
                                // width on this line and the ones below.
                                strWk = "\"" + uitem[0] + "\"";
                                strOut = strWk.PadRight(intSNetLen + 2) + " : ";

                                strWk = "";
                                // Class column: names starting with GND are GROUND, and names
                                // starting with + or - and ending in V are POWER (for example +5V
                                // or -12V, but not +5VA); anything else leaves the 6-wide column
                                // blank.
                                if (uitem[0].StartsWith("GND"))
                                {
                                    strWk = "GROUND";
                                }
                                if (uitem[0].StartsWith("+") || uitem[0].StartsWith("-"))
                                {
                                    if (uitem[0].EndsWith("V"))
                                    {
                                        strWk = "POWER";
                                    }
                                }
                                strOut = strOut + strWk.PadRight(6) + " : ";

                                // A part missing from the parts list yields null from the
                                // Hashtable, and concatenation treats it as empty, giving "" in
                                // this column.
                                strWk = "\"" + objPLine[ritem[0]] + "\"";
                                strOut = strOut + strWk.PadRight(intNUnitLen + 2) + " :: ";

                                strWk = "\"" + ritem[0] + "\"";
                                // The part name is padded with intTNetLen and the pin with
                                // intNetLen, both from NetNameMaxLen.
                                strOut = strOut + strWk.PadRight(intTNetLen + 2) + " : ";

                                strWk = "\"" + ritem[1] + "\"";
                                strOut = strOut + strWk.PadRight(intNetLen + 2) + " ::::;";
                                // Example: net +5V, pin U1.14, part U1 with second field IC, all
                                // widths just fitting, gives "+5V" : POWER  : "IC" :: "U1" : "14"
                                // ::::; with the quotes included.
                                PrgSub.arlConvLine.Add(strOut);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12109;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes one numbered line per net: a four-digit sequence number, the padded net name, and
        /// the pins with their last dot turned into a dash.
        /// </summary>
        public static void ConvTo09()
        {
            try
            {
                string strBuf;
                int i, j;
                int intLNo = 0;
                string strOut = "";
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                string strPadBlnk = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                // Make Nets Part
                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    bolConvAlive = false;
                    return;
                }
                for (i = 0; i < arlNLine.Count; i++)
                {
                    // The counter advances for every net entry, including entries skipped below
                    // for having fewer than two fields, so numbers can jump. After 9999 the method
                    // stops, keeps what it wrote and sets no error code.
                    intLNo++;
                    if (intLNo > 9999)
                    {
                        bolConvAlive = false;
                        return;
                    }

                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Example: the first net VCC with width 4 starts as "0001 VCC ".
                        strOut = intLNo.ToString("0000") + " " + item[0].PadRight(intSNetLen);
                        for (j = 1; j < item.Length; j++)
                        {
                            // The check runs before each pin is added, so a line can pass 70 by
                            // one pin. The continuation indent of 5 + intSNetLen spaces matches
                            // the width of the number and padded name.
                            if (strOut.Length >= 70)
                            {
                                PrgSub.arlConvLine.Add(strOut);
                                strOut = "     " + strPadBlnk.PadRight(intSNetLen);
                            }

                            // Chage '.' to '-'
                            string strTran = item[j];
                            // Only the last dot is replaced, so U1.A.3 becomes U1.A-3; a token
                            // with no dot, or with a dot as its last character, is dropped.
                            int p = strTran.LastIndexOf('.');
                            if (p >= 0 && p < strTran.Length-1)
                            {
                                strOut = strOut + " " + strTran.Substring(0, p) + "-" + strTran.Substring(p + 1);
                            }
                        }
                        // strOut always holds at least the number and name, so every net with two
                        // or more fields produces output even if no pin is valid.
                        if (strOut != "")
                        {
                            PrgSub.arlConvLine.Add(strOut);
                        }
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12110;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a "Net list:" heading, then each net as its padded name followed by its raw
        /// part.pin tokens separated by commas, ending with a semicolon.
        /// </summary>
        public static void ConvTo10()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut = "";
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                string strPadBlnk = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                // Make Nets Part
                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    bolConvAlive = false;
                    return;
                }

                PrgSub.arlConvLine.Add("Net list:");
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Each pin brings its own leading space, so the first pin sits two spaces
                        // after the padded name. Example: width 4 gives "VCC   U1.14, C1.1;".
                        strOut = item[0].PadRight(intSNetLen) + " ";
                        for (j = 1; j < item.Length; j++)
                        {
                            strOut = strOut + " " + item[j];
                            // A comma is added only between pins and the wrap check follows it, so
                            // a wrapped line ends in a comma. The continuation is intSNetLen
                            // spaces, and the next pin adds its leading space.
                            if (j < item.Length - 1)
                            {
                                strOut += ",";
                                if (strOut.Length >= 70)
                                {
                                    PrgSub.arlConvLine.Add(strOut);
                                    strOut = strPadBlnk.PadRight(intSNetLen);
                                }
                            }
                        }
                        if (strOut != "")
                        {
                            // Every written net gets one closing semicolon, after its last pin.
                            strOut += ";";
                            PrgSub.arlConvLine.Add(strOut);
                        }
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12111;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes each net as a four-digit number followed by its pins in square brackets, with
        /// dots changed to dashes. No width lookup is needed because nothing is padded.
        /// </summary>
        public static void ConvTo11()
        {
            try
            {
                string strBuf;
                int i, j;
                int intLNo;
                string strOut = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                // Make Nets Part
                intLNo = 1000;
                // Numbers start at 1000 and advance once for each net that has two or more fields.
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        strOut = intLNo.ToString("0000");
                        // The number is formatted before the increment. When 9999 has been
                        // formatted, the counter reaches 10000 and the loop ends before that net
                        // is written, so the last net written is numbered 9998.
                        intLNo++;
                        if (intLNo > 9999)
                        {
                            break;
                        }
                        strOut = strOut + "[";
                        for (j = 1; j < item.Length; j++)
                        {
                            if ( j > 1 )
                            {
                                strOut += ",";
                            }
                            // The comma comes before the check, so a wrapped line ends with a
                            // comma and the continuation starts at column 0 with no number.
                            if (strOut.Length >= 70)
                            {
                                PrgSub.arlConvLine.Add(strOut);
                                strOut = "";
                            }

                            // Chage '.' to '-'
                            string strTran = item[j];
                            int p = strTran.LastIndexOf('.');
                            if (p >= 0 && p < strTran.Length - 1)
                            {
                                // Only the last dot is replaced; a token without a usable dot adds
                                // nothing after its comma.
                                strOut = strOut + strTran.Substring(0, p) + "-" + strTran.Substring(p + 1);
                            }
                        }
                        // Example: the first net VCC,U1.14,C1.1 becomes "1000[U1-14,C1-1]".
                        strOut = strOut + "]";
                        PrgSub.arlConvLine.Add(strOut);
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12112;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes fixed header lines and then one line per dotted pin of each net. Each line
        /// carries the part's second field, part name, pin and the part's total pin count. The
        /// first pin of a net opens with "(", the others with "/", the last pin closes with ");"
        /// and the list ends with END.
        /// </summary>
        public static void ConvTo12()
        {
            try
            {
                string strBuf;
                int i, j, intCount;
                string strOut = "";
                Hashtable objPLine = new Hashtable();
                Hashtable objNLine = new Hashtable();
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                string strPadBlnk = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    bolConvAlive = false;
                    // Nothing has been added yet, so a failed lookup leaves the output empty with
                    // no error code.
                    return;
                }
                for (i = 0; i < PrgSub.arlObjPartsLine.Count; i++)
                {
                    strBuf = (string)PrgSub.arlObjPartsLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Maps each part name to its second field; a later duplicate overwrites
                        // the earlier one.
                        objPLine[item[0]] = item[1];
                    }
                }
                // Counts pin tokens per part across all nets. The key is the text before the first
                // dot, or the whole token if it has no dot. Example: U1 appearing in three nets
                // gets 3.
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        for (j = 1; j < item.Length; j++)
                        {
                            string[] unit = item[j].Split('.');
                            if (!objNLine.Contains(unit[0]))
                            {
                                objNLine[unit[0]] = 1;
                            }
                            else
                            {
                                intCount = (int)objNLine[unit[0]];
                                intCount++;
                                objNLine[unit[0]] = intCount;
                            }
                        }
                    }
                }

                // Fixed header lines, written the same way on every run.
                PrgSub.arlConvLine.Add("{$V1.3}");
                PrgSub.arlConvLine.Add("*{POST V3.0}");
                PrgSub.arlConvLine.Add("* NO LAYER MANAGEMENT NETLIST *");
                PrgSub.arlConvLine.Add("* FILE NAME:SAMPLE   *");
                
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        for (j = 1; j < item.Length; j++)
                        {
                            // Only the first pin's line shows the net name; later pins get the
                            // same width in spaces, so the bracket and slash marks line up.
                            if (j == 1)
                            {
                                strOut = " " + item[0].PadRight(intSNetLen) + " ";
                                strOut = strOut + "(";
                            }
                            else
                            {
                                strOut = " " + strPadBlnk.PadRight(intSNetLen) + " ";
                                strOut = strOut + "/";
                            }
                            string[] unit = item[j].Split('.');
                            if (unit.Length >= 2)
                            {
                                // The second field is written twice, then the part name, ten
                                // commas, the pin, the pin count and a fixed tail. A part missing
                                // from the parts list leaves the first two fields empty.
                                strOut = strOut + objPLine[unit[0]] + ","
                                         + objPLine[unit[0]] + ","
                                         + unit[0] + ",,,,,,,,,,"
                                         + unit[1] + ","
                                         + objNLine[unit[0]] + ",0,+,AN";
                                // The last token of the net closes the group with ");".
                                if (j+1 >= item.Length)
                                {
                                    strOut = strOut + ");";
                                }
                                // Only tokens with a dot produce a line.
                                PrgSub.arlConvLine.Add(strOut);
                            }
                        }
                    }
                }
                PrgSub.arlConvLine.Add("END.");
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12113;
            }
            bolConvAlive = false;
        }


        /// <summary>
        /// Writes a pin list: a header, a drawing entry named after the output file, then one
        /// parenthesised SYM block per part. Each block lists DATA lines with the part's fields,
        /// followed by PIN lines pairing each net with the part's pin in it.
        /// </summary>
        public static void ConvTo14()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut;
                Hashtable objNLine = new Hashtable();
                string strNTmp;
                ArrayList arlPLine = new ArrayList();
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }
                // Builds, for each part, a flat string of net,pin pairs in net order. Example: U1
                // in VCC at pin 14 and GND at pin 7 gives "VCC,14,GND,7".
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        for (j = 1; j < item.Length; j++)
                        {
                            string[] unit = item[j].Split('.');
                            if (unit.Length >= 2)
                            {
                                if (!objNLine.Contains(unit[0]))
                                {
                                    objNLine[unit[0]] = item[0] + "," + unit[1];
                                }
                                else
                                {
                                    objNLine[unit[0]] = objNLine[unit[0]] + ",";
                                    objNLine[unit[0]] = objNLine[unit[0]] + item[0];
                                    objNLine[unit[0]] = objNLine[unit[0]] + ",";
                                    objNLine[unit[0]] = objNLine[unit[0]] + unit[1];
                                }
                            }
                        }
                    }
                }

                // Make Parts Add
                if (PrgSub.arlObjPartsLine.Count == 0 && arlNLine.Count > 0 ||
                    PrgSub.intSrcDatPartsSts != 7)
                {
                    // Reached when the parts list is empty while nets exist, or whenever
                    // PrgSub.intSrcDatPartsSts is not 7, because && binds before ||. The parts
                    // list is cloned only after this call, so whatever the call leaves there is
                    // what gets written.
                    ConvNetLstToPartsLst();
                }

                arlPLine = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    // With sorting on, parts go through PartsSort with 1,2,3; otherwise they keep
                    // the list order.
                    PartsSort(ref arlPLine, 1, 2, 3);
                }

                PrgSub.arlConvLine.Add("PINLIST,2");
                // Only the file-name portion of PrgSub.strDstFileName is used. The "(" opened here
                // is closed by the final ")" after the loop.
                strOut = "(DRAWING," + Path.GetFileName(PrgSub.strDstFileName) + ",1-1";
                PrgSub.arlConvLine.Add(strOut);

                for (i = 0; i < arlPLine.Count; i++)
                {
                    strBuf = (string)arlPLine[i];
                    string[] item = strBuf.Split(',');
                    // Symbol numbers come from the loop index, so a skipped short line leaves a
                    // gap in the numbering.
                    int k2 = i+1;
                    if (item.Length >= 2)
                    {
                        strOut = "(SYM," + k2.ToString();
                        PrgSub.arlConvLine.Add(strOut);
                        strOut = "DATA,2," + item[0];
                        PrgSub.arlConvLine.Add(strOut);
                        strOut = "DATA,3," + item[1];
                        PrgSub.arlConvLine.Add(strOut);
                        // The third field is written only when the line has exactly three fields;
                        // longer lines drop it.
                        if (item.Length == 3)
                        {
                            strOut = "DATA,4," + item[2];
                             PrgSub.arlConvLine.Add(strOut);
                        }

                        strNTmp = (string)objNLine[item[0]];
                        // A part with no pins writes no PIN lines. Its SYM block is closed all
                        // the same.
                        if (strNTmp != null)
                        {
                            string[] unit = strNTmp.Split(',');
                            // Reads the flat string two fields at a time as net and pin. The guard
                            // ignores an unpaired last field.
                            for (j = 0; j < unit.Length; j += 2)
                            {
                                if (j + 1 < unit.Length)
                                {
                                    // Example: net VCC, pin 14 gives "PIN,,VCC,1-1,5,23,14".
                                    strOut = "PIN,," + unit[j] + ",1-1,5,23," + unit[j + 1] ;
                                    PrgSub.arlConvLine.Add(strOut);
                                }
                            }
                        }
                        PrgSub.arlConvLine.Add(")");
                    }
                }
                // Closes the drawing entry opened before the loop.
                PrgSub.arlConvLine.Add(")");
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12115;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a header, a SYM section with one line per part, a NET section where each net name
        /// sits on its own line with its padded part.pin tokens on the lines below, and an END
        /// marker.
        /// </summary>
        public static void ConvTo15()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut = "";
                int intNPartsLen = 0;
                int intNUnitLen = 0;
                int intNPinLen = 0;
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                string strPadBlnk = "";
                ArrayList arlPLine = new ArrayList();
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlPLine = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    // With sorting on, parts go through PartsSort with 1,3,2; otherwise both lists
                    // keep their order.
                    PartsSort(ref arlPLine, 1, 3, 2);
                    NetSort(ref arlNLine);
                }

                if (PartsNameMaxLen(ref intNPartsLen,
                        ref intNUnitLen, ref intNPinLen) == false)
                {
                    // Nothing has been added yet, so a failed lookup leaves the output empty with
                    // no error code.
                    bolConvAlive = false;
                    return;
                }

                PrgSub.arlConvLine.Add("HDR*NETLIST3*");
                PrgSub.arlConvLine.Add("SYM*");
                for (i = 0; i < arlPLine.Count; i++)
                {
                    strBuf = (string)arlPLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Columns are part name, third field (or blanks of the same width) and
                        // then the second field after " ; ". Example with widths 3 and 2: "U1  A
                        // ; IC".
                        strOut = item[0].PadRight(intNPartsLen) + " ";
                        if (item.Length == 3)
                        {
                            strOut = strOut + item[2].PadRight(intNPinLen) + " ; ";
                        }
                        else
                        {
                            strOut = strOut + strPadBlnk.PadRight(intNPinLen) + " ; ";
                        }
                        strOut = strOut + item[1];
                        PrgSub.arlConvLine.Add(strOut);
                    }
                }

                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    // A failure here leaves the header and the SYM section already in the output,
                    // with no error code.
                    bolConvAlive = false;
                    return;
                }
                PrgSub.arlConvLine.Add("NET*");
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        strOut = item[0];
                        PrgSub.arlConvLine.Add(strOut);
                        strOut = "";
                        for (j = 1; j < item.Length; j++)
                        {
                            // The check runs before each pin is added; a wrapped line starts
                            // unindented.
                            if (strOut.Length >= 70)
                            {
                                PrgSub.arlConvLine.Add(strOut);
                                strOut = "";
                            }
                            // Uses the same two widths that ConvTo08 uses for part and pin, plus
                            // one for the dot. Pins keep their dot and each column ends with a
                            // space.
                            strOut = strOut + item[j].PadRight(intTNetLen + intNetLen + 1) + " ";
                        }
                        if (strOut != "")
                        {
                            PrgSub.arlConvLine.Add(strOut);
                        }
                    }
                }
                PrgSub.arlConvLine.Add("END*");
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12116;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes each net as one or more lines that each start with NET and the quoted net name,
        /// followed by at most five pins with dots changed to dashes. No width lookup is needed
        /// because nothing is padded.
        /// </summary>
        public static void ConvTo16()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        strOut = "";
                        for (j = 1; j < item.Length; j++)
                        {
                            // A new line starts at pins 1, 6, 11 and so on. Example: seven pins
                            // give one line with five pins and one with two.
                            if ((j - 1) % 5 == 0)
                            {
                                if (strOut != "")
                                {
                                    PrgSub.arlConvLine.Add(strOut);
                                }
                                strOut = "NET '" + item[0] + "'";
                            }

                            // Chage '.' to '-'
                            string strTran = item[j];
                            int p = strTran.LastIndexOf('.');
                            if (p >= 0 && p < strTran.Length - 1)
                            {
                                // Only the last dot is replaced; a token without a usable dot is
                                // dropped, but it still counts toward the group of five.
                                strOut = strOut + " " + strTran.Substring(0, p) + "-" + strTran.Substring(p + 1);
                            }
                        }
                        // Flushes the last group. A net with two or more fields always has a line
                        // here, because pin 1 starts one.
                        PrgSub.arlConvLine.Add(strOut);
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12117;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a printable report with a parts section listing each part and its pin count, and
        /// a net section. In the net section, each net is numbered under a heading for its first
        /// part, with the remaining pins shown in brackets. Both sections have a banner with the
        /// current time. Two-character part names are printed with a space between the characters.
        /// </summary>
        public static void ConvTo17()
        {
            try
            {
                string strBuf;
                int i, j, intCount, intNCount;
                string strOut = "";
                string strTmp, strBlk, strTime;
                Hashtable objNLine = new Hashtable();
                int intLenPmax, intLenPmin, intLenPLen;
                string strPadLen = "";
                ArrayList arlNLine = new ArrayList();
                ArrayList arlKeys = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                // Counts pin tokens per part across all nets, keyed on the text before the first
                // dot.
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        for (j = 1; j < item.Length; j++)
                        {
                            string[] unit = item[j].Split('.');
                            if (!objNLine.Contains(unit[0]))
                            {
                                objNLine[unit[0]] = 1;
                            }
                            else
                            {
                                intCount = (int)objNLine[unit[0]];
                                intCount++;
                                objNLine[unit[0]] = intCount;
                            }
                        }
                    }
                }

                // Formats the current local time as MM/dd HH:mm; each piece reads DateTime.Now
                // separately.
                strTime = DateTime.Now.ToString("MM") + "/"
                          + DateTime.Now.ToString("dd") + " "
                          + DateTime.Now.ToString("HH") + ":"
                          + DateTime.Now.ToString("mm");

                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("\t**************************************************");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*                --- PARTS List ---              *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*  NET List Program                              *");
                PrgSub.arlConvLine.Add("\t*     Rev. 1.10   1-Oct-91 by  WAVE Corporation  *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*                                   " + strTime + "  *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t**************************************************");
                PrgSub.arlConvLine.Add("\f");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("### LIB Library #####");
                PrgSub.arlConvLine.Add("");

                intLenPmax = 0;
                intLenPmin = 0;
                // intLenPmin becomes the widest pin-count digit string and intLenPmax the widest
                // printed part name. A two-character name such as R1 prints as "R 1" and so counts
                // as 3.
                foreach (string key in objNLine.Keys)
                {
                    intCount = (int)objNLine[key];
                    strTmp = intCount.ToString();
                    if (intLenPmin < strTmp.Length)
                    {
                        intLenPmin = strTmp.Length;
                    }
                    if (key.Length == 2)
                    {
                        strBuf = key.Substring(0, 1) + " " + key.Substring(1, 1);
                    }
                    else
                    {
                        strBuf = key;
                    }
                    if (intLenPmax < strBuf.Length)
                    {
                        intLenPmax = strBuf.Length;
                    }
                }
                // The name column in headings is at least 15 wide, and the name column inside
                // brackets is at least 4 wide.
                intLenPLen = intLenPmax;
                if (intLenPLen < 15)
                {
                    intLenPLen = 15;
                }
                if (intLenPmax < 4)
                {
                    intLenPmax = 4;
                }

                foreach (string key in objNLine.Keys)
                {
                    arlKeys.Add(key);
                }
                // Without sorting, the keys come in Hashtable enumeration order, which is not
                // defined.
                if (PrgEnv.bolNetSort)
                {
                    ArySort(ref arlKeys);
                }
                for (i = 0; i < arlKeys.Count; i++)
                {
                    strBuf = (string)arlKeys[i];
                    intCount = (int)objNLine[strBuf];
                    strTmp = intCount.ToString();
                    if (strBuf.Length == 2)
                    {
                        strBlk = strBuf.Substring(0, 1) + " " + strBuf.Substring(1, 1);
                    }
                    else
                    {
                        strBlk = strBuf;
                    }
                    // Each parts line shows the spaced name padded to intLenPLen, the
                    // right-aligned pin count, and fixed zero coordinates.
                    strOut = " " + strBlk.PadRight(intLenPLen) + " (" + strTmp.PadLeft(intLenPmin) + "pin)   X :   0.00   Y :   0.00";
                    PrgSub.arlConvLine.Add(strOut);
                }
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("\t**************************************************");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*                --- NET List ---                *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*  NET List Program                              *");
                PrgSub.arlConvLine.Add("\t*     Rev. 1.10   1-Oct-91 by  WAVE Corporation  *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t*                                   " + strTime + "  *");
                PrgSub.arlConvLine.Add("\t*                                                *");
                PrgSub.arlConvLine.Add("\t**************************************************");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("\f\"MM1     .NET\"  [NET LIST]     " + strTime + "       WAVE Corporation     Page   1");
                PrgSub.arlConvLine.Add("--------------------------------------------------------------------------------");
                string strPre = "";
                // intNCount numbers the nets in the report, one per net whose first token has a
                // dot.
                intNCount = 0;
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        strOut = "";
                        for (j = 1; j < item.Length; j++)
                        {
                            string[] unit = item[j].Split('.');
                            if (unit.Length >= 2)
                            {
                                if (j == 1)
                                {
                                    // strPre carries over between nets, so a heading is written
                                    // only when a net's first part differs from the previous net's
                                    // first part.
                                    if (strPre != unit[0])
                                    {
                                        intCount = (int)objNLine[unit[0]];
                                        strTmp = intCount.ToString();
                                        if (unit[0].Length == 2)
                                        {
                                            strBuf = unit[0].Substring(0, 1) + " " + unit[0].Substring(1, 1);
                                        }
                                        else
                                        {
                                            strBuf = unit[0];
                                        }
                                        PrgSub.arlConvLine.Add("");
                                        strOut = "=== " + strBuf.PadRight(intLenPLen) + " (" + strTmp.PadLeft(intLenPmin) + "pin) =====   X :   0.00   Y :   0.00";
                                        PrgSub.arlConvLine.Add(strOut);
                                        strPre = unit[0];
                                    }

                                    intNCount++;
                                    // More than 999999 nets or a pin name longer than 4 characters
                                    // ends the method with no error code, keeping the lines
                                    // written so far.
                                    if (intNCount > 999999 || unit[1].Length > 4)
                                    {
                                        bolConvAlive = false;
                                        return;
                                    }

                                    // The first pin is shown only by its pin number under its
                                    // part's heading. Example: net 1 at pin 14 gives "     1
                                    // 14pin - ".
                                    strOut = intNCount.ToString().PadLeft(6) + " " + unit[1].PadLeft(4) + "pin - ";
                                }
                                else
                                {
                                    if (unit[0].Length == 2)
                                    {
                                        strBlk = unit[0].Substring(0, 1) + " " + unit[0].Substring(1, 1);
                                    }
                                    else
                                    {
                                        strBlk = unit[0];
                                    }

                                    if (unit[1].Length > 4)
                                    {
                                        bolConvAlive = false;
                                        return;
                                    }

                                    // The continuation is 17 spaces, the same as the width of the
                                    // number, pin and "pin - " prefix, so the brackets line up.
                                    if (strOut.Length >= 70)
                                    {
                                        PrgSub.arlConvLine.Add(strOut);
                                        strOut = strPadLen.PadLeft(6) + " " + strPadLen.PadLeft(4) + "      ";
                                    }

                                    // Example: part R1 at pin 2 with intLenPmax 4 gives "[R 1
                                    // 2]".
                                    strOut = strOut + "[" + strBlk.PadRight(intLenPmax) + " " + unit[1].PadLeft(4) + "]";
                                }
                            }
                        }
                        PrgSub.arlConvLine.Add(strOut);
                    }
                }

                // Writes a closing heading for each part whose count is not -1, in Hashtable
                // order, unsorted.
                foreach (string key in objNLine.Keys)
                {
                    intCount = (int)objNLine[key];
                    if (intCount != -1)
                    {
                        strTmp = intCount.ToString();
                        if (key.Length == 2)
                        {
                            strBlk = key.Substring(0, 1) + " " + key.Substring(1, 1);
                        }
                        else
                        {
                            strBlk = key;
                        }
                        PrgSub.arlConvLine.Add("");
                        strOut = "=== " + strBlk.PadRight(intLenPLen) + " (" + strTmp.PadLeft(intLenPmin) + "pin) =====   X :   0.00   Y :   0.00";
                        PrgSub.arlConvLine.Add(strOut);
                    }
                }
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12118;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Writes a $NET section with each net as its padded name, " ; " and its pins joined by
        /// commas with dots changed to dashes, then fixed end markers.
        /// </summary>
        public static void ConvTo18()
        {
            try
            {
                string strBuf;
                int i, j;
                string strOut = "";
                int intSNetLen = 0;
                int intTNetLen = 0;
                int intNetLen = 0;
                string strPadBlnk = "";
                ArrayList arlNLine = new ArrayList();

                PrgSub.arlConvLine.Clear();
                arlNLine = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNLine);
                }

                // Make Nets Part
                if (NetNameMaxLen(ref intSNetLen, ref intTNetLen, ref intNetLen) == false)
                {
                    // Nothing has been added yet, so a failed lookup leaves the output empty with
                    // no error code.
                    bolConvAlive = false;
                    return;
                }

                PrgSub.arlConvLine.Add("$NET");
                for (i = 0; i < arlNLine.Count; i++)
                {
                    strBuf = (string)arlNLine[i];
                    string[] item = strBuf.Split(',');
                    if (item.Length >= 2)
                    {
                        // Example: width 4 and VCC,U1.14,C1.1 give "VCC  ; U1-14,C1-1".
                        strOut = item[0].PadRight(intSNetLen) + " ; ";
                        for (j = 1; j < item.Length; j++)
                        {
                            // Chage '.' to '-'
                            string strTran = item[j];
                            // Only the last dot is replaced; a token without a usable dot adds
                            // nothing, but its comma is still written.
                            int p = strTran.LastIndexOf('.');
                            if (p >= 0 && p < strTran.Length - 1)
                            {
                                strOut = strOut +  strTran.Substring(0, p) + "-" + strTran.Substring(p + 1);
                            }

                            // The line is written at the last pin whether or not that pin added
                            // text; otherwise a comma is appended.
                            if (j+1 >= item.Length)
                            {
                                 PrgSub.arlConvLine.Add(strOut);
                            }
                            else
                            {
                                strOut += ",";
                            }
                            // The wrap is skipped at the last pin because that pin has already
                            // written the line. The continuation is intSNetLen + 3 spaces, which
                            // puts it under the first pin.
                            if (strOut.Length >= 70 && j+1 < item.Length)
                            {
                                PrgSub.arlConvLine.Add(strOut);
                                strOut = strPadBlnk.PadRight(intSNetLen) + "   ";
                            }
                        }
                    }
                }
                // Closing markers, written the same way on every run.
                PrgSub.arlConvLine.Add("$END");
                PrgSub.arlConvLine.Add("$THM");
                PrgSub.arlConvLine.Add("$END");
            }
            catch
            {
                // Any exception lands here, leaving the lines built so far.
                PrgSub.intErrorTrap = 12119;
            }
            bolConvAlive = false;
        }

    }
}
