/*
 * Turns netlist text into the shared conversion lists, one line-based input format per method.
 * Each method gets its lines from ConvDataLoad and walks them with a 1-based line number, building
 * for each net a string "name,part.pin,part.pin" and a matching comma list of source line numbers.
 * A finished net and its line list are appended to two parallel lists when the next net starts or
 * its block closes, and part records such as "ref,,value" can fill a third list. ConvDataSet then
 * receives all three, sometimes followed by ConvNetLstToPartsLst. Bad lines go to
 * PrgSub.arlErrorLog and intConvErrLine, exceptions set a per-method PrgSub.intErrorTrap code, and
 * bolConvAlive is cleared at the end.
 */
using System;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        /// <summary>
        /// Reads a net section that begins at a heading line holding the words NET, PART and PAD.
        /// After that heading, a line of more than four tokens opens a net and a line of exactly
        /// four tokens adds one more pin to it. The open net is stored when the next one opens and
        /// once more after the loop.
        /// </summary>
        public static void ConvFrom68()             // CADSTAR (.NET ASCII)
        {
            try
            {
                string strText;
                string strText1;
                int i;
                int intType = 0;
                string strNetNext = "";
                string strNetLines = "";
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                // arlLines is walked below as one string per source line. The index plus one is
                // the line number written to the error log and to each net's line list.
                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    // Blank lines and lines ending in ';' are skipped entirely, both before and
                    // after the heading.
                    strText1 = strText.Trim(chrSpc);
                    if ((strText1.Length >= 1) && (!(strText1.EndsWith(";"))))
                    {
                        // The three words are matched as substrings anywhere in the upper-cased
                        // line, so NETWORK also counts as NET. Once set, intType is never reset,
                        // so every later line is read as net data.
                        if ((strText1.ToUpper().IndexOf("NET") >= 0) && (strText1.ToUpper().IndexOf("PART") >= 0) &&
                        (strText1.ToUpper().IndexOf("PAD") >= 0))
                        {   // e.g. net "15v" NET    PART      PAD
                            intType = 1;
                        }
                        else
                        {
                            if ((intType == 1) && (strText1.Length >= 1))
                            {
                                // Only the number of tokens returned by PrgSub.ParmSplit decides
                                // what kind of line this is.
                                string[] strV = PrgSub.ParmSplit(strText1);
                                // More than four tokens opens a net. Tokens 0, 1 and 3 give the
                                // net, the part and the pin, so "A B C D E" starts "A,B.D" with
                                // this one line number. Tokens after the fifth are ignored.
                                if (strV.Length > 4)
                                {
                                    // The previous net is stored before it is overwritten. The
                                    // empty check keeps a blank record out of the lists when the
                                    // first net opens.
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    strNetNext = strV[0] + "," + strV[1] + "." + strV[3];
                                    strNetLines = ConvErrLn.ToString();
                                }
                                // A four-token line continues the open net with tokens 0 and 2, so
                                // "F G H I" appends ",F.H" and this line's number.
                                if (strV.Length == 4)
                                {
                                    strNetNext = strNetNext + "," + strV[0] + "." + strV[2];
                                    strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                }
                                // Fewer than four tokens is logged as an error. The line adds
                                // nothing and parsing goes on with the next line.
                                if (strV.Length < 4)
                                {
                                    PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                    intConvErrLine = ConvErrLn;
                                }                               
                            }                  
                        }
                    }
                }
                // Stores the last net, which no following opening line would have flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                // arlNets stays empty in this method, so only the nets and their line lists carry
                // data into ConvDataSet.
                ConvDataSet(0, arlNets, arlDesigs, arlValues); //arlnets =0 (nets = pins)

                // The part-list step runs only when at least one net was recorded.
                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12051; }
            // Any exception, whether from the parse or from the calls after it, ends up in the
            // catch and is recorded as this method's trap code. Because this line follows the
            // try/catch, the flag is cleared on both the normal path and the exception path.
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads comma-separated records in which a SIG record names a net and each PIN record
        /// after it adds a part and pin to that net.
        /// </summary>
        public static void ConvFrom69()         //PADS - ASCII
        {
            try
            {
                string strText;
                int i;
                string strNetNext = "";
                string strNetLines = "";
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);        //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();
                    // Split always returns at least one field, so strV[0] exists even for an empty
                    // line. Lines whose first field is neither SIG nor PIN are ignored.
                    string[] strV = strText.Split(',');
                    // The record type is matched case-insensitively, with spaces around the first
                    // field trimmed.
                    if (strV[0].ToUpper().Trim() == "SIG")
                    {
                        if (strNetNext != "")
                        {
                            arlDesigs.Add(strNetNext);
                            arlValues.Add(strNetLines);
                        }
                        // A SIG record with no name field is logged, and break stops the loop, so
                        // no later line is read.
                        if (strV.Length >= 2)
                        {
                            strNetNext = strV[1].Trim();
                            strNetLines = ConvErrLn.ToString();
                        }
                        else
                        {
                            PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                            intConvErrLine = ConvErrLn;
                            break;
                        }
                    }
                    // A PIN record that comes before any SIG record has no net to join, so it is
                    // logged and skipped.
                    if (strV[0].ToUpper().Trim() == "PIN")
                    {
                        if (strNetNext == "")
                        {
                            PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                            intConvErrLine = ConvErrLn;
                        }
                        else
                        {                            
                            // Only records of exactly six fields are accepted. Field 3 is the part
                            // and field 5 the pin, so "PIN,a,b,R1,c,2" appends ",R1.2". Any other
                            // field count is logged.
                            if (strV.Length == 6)
                            {
                                strNetNext = strNetNext + "," + strV[3].Trim() + "." + strV[5].Trim();
                                strNetLines = strNetLines + "," + ConvErrLn.ToString();
                            }
                            else
                            {
                                PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                intConvErrLine = ConvErrLn;
                            }
                        }
                    }
                }
                // Stores the last net, which no following SIG record flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                ConvDataSet(0, arlNets,arlDesigs, arlValues);          //arlnets =0 (nets = pins)

                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12052; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads a header block of two-field entries, followed by net data. The net data starts at
        /// the first line beginning with '/', where a '/name' token opens a net and tokens shaped
        /// like part(pin) add pins.
        /// </summary>
        public static void ConvFrom70()  //PADAuthor
        {
            try
            {
                string strText, strText1;
                int i, ii;
                // intType starts at 1, so every line before the first '/' line is read as a header
                // entry.
                int intType = 1;
                int intNetOffs;
                string strNetNext = "";
                string strNetLines = "";
                char[] chrNetDelim = { '(', ')' };
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        // The switch to net data happens only once. strNetNext is cleared because
                        // it still holds the last header entry, which would otherwise be flushed
                        // as a net at the first '/name' token.
                        if ((intType == 1) && (strText1.StartsWith("/")))
                        {
                            intType = 2;
                            strNetNext = "";            //first net data
                        }
                        if (intType == 1)
                        {   //header & net name
                            // Tabs become two spaces so that tab-separated and
                            // double-space-separated header fields both split on the two-space
                            // separator.
                            strText1 = strText1.Replace("\t", "  ");
                            string[] strH = PrgSub.ParmSplitStr(strText1, "  ");
                            if (strH.Length >= 2)
                            {
                                // A header entry is stored as "first,,second". For "R1  10k" this
                                // gives "R1,,10k".
                                strNetNext = strH[0]+",,"+ strH[1];
                                // Header entries are collected in arlNets and passed to
                                // ConvDataSet together with the nets.
                                arlNets.Add(strNetNext);
                            }
                        }
                        if (intType == 2)
                        {   //net data
                            string[] strNet = PrgSub.ParmSplit(strText1);
                            if (strNet.Length >= 1)
                            {
                                // intNetOffs makes the pin loop start after a leading '/name'
                                // token, and at the first token on other lines.
                                intNetOffs = 0;
                                // A token starting with '/' stores the open net and names the next
                                // one from the text after the slash. Lines with no such token only
                                // add pins, so one net can span several lines.
                                if (strNet[0].StartsWith("/"))
                                {
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    if (strNet[0].Length > 1)
                                    {
                                        strNetNext = strNet[0].Substring(1);
                                        strNetLines = ConvErrLn.ToString();
                                    }
                                    intNetOffs = 1;
                                }                                
                                for (ii = intNetOffs; ii < strNet.Length; ii++)
                                {
                                    // Splitting "R1(2)" on the parentheses gives "R1", "2" and an
                                    // empty tail, which appends ",R1.2". A token with no
                                    // parenthesis gives a single piece and is skipped without an
                                    // error.
                                    string[] strP = strNet[ii].Split(chrNetDelim);
                                    if (strP.Length >= 2)
                                    {
                                        strNetNext = strNetNext + "," + strP[0] + "." + strP[1];
                                        strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                // Stores the last net, which no later '/name' token flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                ConvDataSet(0, arlNets, arlDesigs, arlValues);           //arlnets =nets

                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12053; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads lines where a first token ending in ':' names a net and every other token is a pin
        /// reference. The pin references are copied as they stand, with no part.pin split.
        /// </summary>
        public static void ConvFrom71()          // SPECCTRA Design (ASCII)   //Freerouting.net,Direct SPECCTRA
        {
            try
            {
                string strText;
                int i, ii;
                string strNetNext = "";
                string strNetLines = "";
                // Space and tab are both separators. Runs of them yield empty pieces, which are
                // skipped and are not counted in j.
                char[] chrNetDelim = { ' ', '\t' };
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    if (strText.Length >= 1)
                    {
                        string[] strs = strText.Split(chrNetDelim);
                        // j counts only non-empty tokens, so the net-name test applies to the
                        // first real token even after leading blanks. A colon on any later token
                        // is copied as part of a pin.
                        int j = 0;
                        for (ii = 0; ii < strs.Length; ii++)
                        {
                            if (strs[ii].Length >= 1)
                            {
                                j++;
                                // A line whose first token lacks a colon continues the current
                                // net. For example, "A: B C" followed by "D" gives "A,B,C,D", with
                                // one line number for each entry.
                                if ((j == 1) && (strs[ii].EndsWith(":")))
                                {
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    // Drops the trailing colon, so "GND:" names the net GND.
                                    strNetNext = strs[ii].Substring(0, strs[ii].Length - 1);     //remove :
                                    strNetLines = ConvErrLn.ToString();
                                }                                
                                else
                                {                                
                                    strNetNext = strNetNext + "," + strs[ii];
                                    strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                }
                            }
                        }
                    }
                }
                // Stores the last net, which no later name token flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                ConvDataSet(0, arlNets,arlDesigs, arlValues);           //arlnets =nets

                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12054; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads bracketed EDIF text with a small state machine. Only the "(CONTENTS" block is
        /// examined. Inside it, net, rename, joined, portRef, instanceRef and member brackets build
        /// "net,instance.pin" strings.
        /// </summary>
        public static void ConvFrom75()             //EDIF - ASCII  
        {
            try
            {
                string strText, strText1;
                int i, ii;
                string strNetNext = "";
                string strNetLines = "";
                string strNetPin = "";
                int iResCmt;
                // Counts the data tokens seen since the last bracket that changed state. The
                // handlers below use the count to pick the one token they need.
                int intNetParms = 0;
                // Stack of the brackets open inside the contents block, one character each. '*'
                // marks a bracket that moved iResCmt deeper and '+' any other bracket, so a ')'
                // knows whether to step the state back.
                string strBrackets = "";
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                // iResCmt records the path of recognised brackets as digits: 1 inside contents, 11
                // a net, 111 its rename, 112 its joined list, 1121 a portRef, 11211 an instanceRef
                // and 11212 a member.
                iResCmt = 0;

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    // Upper-casing makes the keyword tests case-free, but it also upper-cases
                    // every net and instance name taken from the file.
                    strText1 = strText.Trim().ToUpper();
                    if (strText.Length >= 1)
                    {
                        // Putting a space before every bracket makes each bracket its own token.
                        // "(cell (cellType GENERIC)(edifLevel 0)" splits into "(CELL",
                        // "(CELLTYPE", "GENERIC", ")", "(EDIFLEVEL", "0" and ")". Empty pieces are
                        // skipped by the length check below.
                        string strText2 = strText1.Replace(")", " )");      // "(cell (cellType GENERIC)(edifLevel 0) "
                        string strText3 = strText2.Replace("(", " (");
                        string[] strDat = ParmSplit(strText3, " ", "");
                        for (ii = 0; ii < strDat.Length; ii++)
                        {
                            if (strDat[ii].Length >= 1)
                            {
                                if (strDat[ii].StartsWith("("))
                                {   //( brace
                                    // Until "(CONTENTS" is seen no bracket is tracked, so an
                                    // earlier ')' finds strBrackets empty and changes nothing.
                                    if (iResCmt == 0)
                                    {   //RES
                                        if (strDat[ii].ToUpper() == "(CONTENTS")
                                        {   //Contents
                                            iResCmt = 1;
                                            strBrackets = "*";
                                        }
                                    }
                                    else
                                    {   //RES
                                        // Each keyword advances the state only from its expected
                                        // parent. Anywhere else, and for every unlisted keyword,
                                        // the bracket is pushed as '+' and the state stays as it
                                        // is.
                                        switch (strDat[ii].ToUpper())
                                        {
                                            case "(NET":
                                                if (iResCmt == 1)
                                                { iResCmt = 11; strBrackets = strBrackets + "*"; intNetParms = 0; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            case "(RENAME":
                                                if (iResCmt == 11)
                                                { iResCmt = 111; strBrackets = strBrackets + "*"; intNetParms = 0; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            case "(JOINED":
                                                if (iResCmt == 11)
                                                { iResCmt = 112; strBrackets = strBrackets + "*"; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            case "(PORTREF":
                                                if (iResCmt == 112)
                                                { iResCmt = 1121; strBrackets = strBrackets + "*"; intNetParms = 0; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            case "(INSTANCEREF":
                                                if (iResCmt == 1121)
                                                { iResCmt = 11211; strBrackets = strBrackets + "*"; intNetParms = 0; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            // member and instanceRef share the parent 1121, so
                                            // either can appear inside a portRef.
                                            case "(MEMBER":
                                                if (iResCmt == 1121)
                                                { iResCmt = 11212; strBrackets = strBrackets + "*"; intNetParms = 0; }
                                                else
                                                { strBrackets = strBrackets + "+"; }
                                                break;
                                            default:
                                                strBrackets = strBrackets + "+";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (strDat[ii] != ")")
                                    {   //data
                                        // Data tokens are used only in the states listed below. In
                                        // every other state they are ignored.
                                        switch (iResCmt)
                                        {
                                            // The first token after "(NET" becomes the net name,
                                            // with its line number. A rename that follows may
                                            // replace the name.
                                            case 11:        //(net ~ net
                                                intNetParms++;
                                                if (intNetParms == 1)
                                                {
                                                    strNetNext = strDat[ii];
                                                    strNetLines = ConvErrLn.ToString();
                                                }
                                                break;
                                            // In a rename, the second token is expected to be
                                            // quoted, and the text between its first two quotes
                                            // becomes the net name. A token without two quotes
                                            // leaves the name unchanged.
                                            case 111:       //(rename ~ net
                                                intNetParms++;
                                                if (intNetParms == 2)
                                                {
                                                    int iP = strDat[ii].IndexOf('"');                       // " net pos first
                                                    int iP1 = strDat[ii].IndexOf('"', iP + 1);              // " net pos last
                                                    if (iP1 >= 0)
                                                    {
                                                        strNetNext = strDat[ii].Substring(iP + 1, iP1 - iP - 1);// " net
                                                        strNetLines = ConvErrLn.ToString();
                                                    }
                                                }
                                                break;
                                            // The first token in a portRef is the pin, with a
                                            // leading '&' removed, so "&1" becomes "1". The line
                                            // number is added here because the instanceRef that
                                            // completes the entry adds none.
                                            case 1121:      //(portRef ~ parts
                                                intNetParms++;
                                                if (intNetParms == 1)
                                                {
                                                    if (strDat[ii].StartsWith("&") && strDat[ii].Length > 1)
                                                    {
                                                        strNetPin = strDat[ii].Substring(1);
                                                    }
                                                    else
                                                    {
                                                        strNetPin = strDat[ii];
                                                    }
                                                    strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                                }
                                                break;
                                            // The instance token completes the entry. For example,
                                            // portRef 1 followed by instanceRef R1 appends ",R1.1"
                                            // to the net.
                                            case 11211:     //(instanceRef ~ instance
                                                intNetParms++;
                                                if (intNetParms == 1)
                                                {                                                   
                                                    strNetNext = strNetNext + "," + strDat[ii] + "." + strNetPin;
                                                }  
                                                break;
                                            // A member pin joins all of its tokens with '_', so
                                            // "(member D 3)" gives "D_3". After the member closes,
                                            // the state is back at 1121, and an instanceRef in the
                                            // same portRef appends it.
                                            case 11212:     //(joined ~ member                                              
                                                intNetParms++;
                                                if (intNetParms == 1)
                                                {
                                                    strNetPin = strDat[ii];                              
                                                    strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                                }
                                                else
                                                { 
                                                    strNetPin = strNetPin + "_" + strDat[ii]; 
                                                }
                                                break;
                                        }
                                    }
                                }
                                // ')' never takes the data branch above. It is handled only here.
                                if (strDat[ii] == ")")
                                {
                                    if (strBrackets != "")
                                    { 
                                        // Only brackets that changed state step it back. Closing a
                                        // net at state 11 stores it first; this is the only place
                                        // nets are stored in this method, so a net is recorded
                                        // only once its closing bracket is seen.
                                        if (strBrackets.EndsWith("*"))
                                        {
                                            if ((iResCmt == 11) && (strNetNext != ""))
                                            {   // )
                                                arlDesigs.Add(strNetNext);
                                                arlValues.Add(strNetLines);
                                            }
                                            // Dividing by 10 drops the last digit, so 11211
                                            // becomes 1121. State 1 becomes 0 when the contents
                                            // bracket closes.
                                            if (iResCmt >= 10)
                                            { iResCmt = (int)iResCmt / 10; }
                                            else
                                            { iResCmt = 0; }
                                        }
                                        // Pops one bracket. When the last one, the contents
                                        // bracket, is popped, break skips the rest of that line's
                                        // tokens.
                                        if (strBrackets.Length > 1)
                                        { strBrackets = strBrackets.Substring(0, strBrackets.Length - 1); }
                                        else { strBrackets = ""; break; }
                                    }
                                }  
                            }
                        }
                    }
                }
                // No flush follows the loop, because nets are stored as their brackets close.
                ConvDataSet(0, arlNets, arlDesigs, arlValues);           //arlnets =nets

                if (arlDesigs.Count > 0)
                {
                    ConvNetLstToPartsLst(); 
                }
            }
            catch
            { PrgSub.intErrorTrap = 12055; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads lines made of a net name followed by part(pin) tokens. Each line needs a ',' or
        /// ';' after its content, and text after that character is dropped.
        /// </summary>
        public static void ConvFrom76()          //Orcad -ASCII
        {
            try
            {
                string strText, strText1;
                int i, ice;
                string strNetNext = "";
                string strNetLines = "";
                char[] chrPinDelim = { '(', ')' };
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only
 
                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();
                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        string strNet = "";

                        // Keeps the text before the first ','. If the line also holds a ';', the
                        // split below runs on the whole line and keeps only the text before the
                        // first ';'.
                        if (strText1.IndexOf(",") >= 0)
                        {
                            string[] strN = strText1.Split(',');        //strip out comments
                            strNet = strN[0];
                        }
                        if (strText1.IndexOf(";") >= 0)
                        {
                            string[] strN = strText1.Split(';');        //strip out comments
                            strNet = strN[0];
                        }
                        // A line with neither character leaves strNet empty and is logged as an
                        // error.
                        if(strNet =="")
                        {
                            PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                            intConvErrLine = ConvErrLn;
                        }
                        else
                        {
                            string[] strPs = PrgSub.ParmSplit(strNet);
                            for (ice = 0; ice < strPs.Length; ice++)
                            {
                                string[] strP = strPs[ice].Split(chrPinDelim);
                                // Only a first token without parentheses opens a new net. A line
                                // whose first token is like "R1(2)" continues the current net, so
                                // a net can span several lines.
                                if ((ice == 0) && (strP.Length == 1))
                                {
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    strNetNext = strP[ice];
                                    strNetLines = ConvErrLn.ToString();
                                }
                                else
                                {
                                    // A later token that does not split into part and pin is
                                    // logged, and break ends the line. Pins already taken from
                                    // that line are kept.
                                    if (strP.Length < 2)
                                    {
                                        PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                        intConvErrLine = ConvErrLn;
                                        break;
                                    }
                                    // For example, "GND R1(2) C3(1);" gives "GND,R1.2,C3.1".
                                    strNetNext = strNetNext + "," + strP[0] + "." + strP[1];
                                    strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                }
                            }
                        }
                    }
                }
                // Stores the last net, which no later name token flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                // This method ends after ConvDataSet and does not build a part list.
                ConvDataSet(0, arlNets, arlDesigs, arlValues);           //arlnets =nets
            }
            catch
            { PrgSub.intErrorTrap = 12056; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads a connection block opened by ".CON" and closed by ".EOD". Inside it, a single
        /// quoted token names a net and lines of part-pin pairs add pins.
        /// </summary>
        public static void ConvFrom77()  //Tango - ASCII
        {
            try
            {
                string strText, strText1;
                int i, ii;
                int intType = 0;
                int intGetVal;
                int ConvErrQts=0;
                string strNetNext = "";
                string strNetLines = "";
                string strTmp;
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();          
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();                

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        // The section markers are matched by prefix after upper-casing, so ".con"
                        // also opens the block. Lines before it are ignored.
                        if (strText1.ToUpper().StartsWith(".CON"))
                        {
                            intType = 2;
                        }
                        else if (strText1.ToUpper().StartsWith(".EOD"))
                        {
                            // The last net is stored here and nowhere after the loop, and break
                            // stops the parse, so lines after ".EOD" are never read.
                            if (strNetNext != "")
                            {
                                arlDesigs.Add(strNetNext);
                                arlValues.Add(strNetLines);
                            };
                            break;
                        }                        
                        else if (intType == 2)
                        {
                            string[] strD = PrgSub.ParmSplit(strText1);
                            if (strD.Length == 1)
                            {
                                // intGetVal is reset before each call and passed by reference with
                                // ConvErrQts. The net is renamed only while ConvErrQts is 0 after
                                // the call.
                                intGetVal = 0;
                                strTmp = QuoValueGet('"', strD[0], ref intGetVal, ref ConvErrQts);
                                if (ConvErrQts == 0)
                                {
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    strNetNext = strTmp;
                                    strNetLines = ConvErrLn.ToString();
                                }
                            }
                            else
                            {
                                // Two or more tokens must come in pairs. "R1 2 C3 1" appends
                                // ",R1.2,C3.1", with one line number for each pair. An odd count
                                // is logged and the whole line is skipped.
                                if ((strD.Length < 2) || (strD.Length % 2 == 1))
                                {
                                    PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                    intConvErrLine = ConvErrLn;
                                }
                                else
                                {
                                    for (ii = 0; ii < strD.Length; ii = ii + 2)
                                    {
                                        strNetNext = strNetNext + "," + strD[ii] + "." + strD[ii + 1];
                                        strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                    }
                                }
                            }                           
                        }
                    }
                }                
                // Only the nets and their line lists carry data here, and no part-list step
                // follows.
                ConvDataSet(0, arlNets,arlDesigs, arlValues);           //arlnets =0 (nets = pins)      
            }
            catch
            { PrgSub.intErrorTrap = 12057; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads a signal list that starts after a "Number of Signals" line. A line containing
        /// "----" names a net on its left and lists pins on its right, and a line without it
        /// continues the pin list.
        /// </summary>
        public static void ConvFrom78() //Quadcept-ASCII
        {
            try
            {
                string strText, strText1, strText2;
                int i, ii;
                int intType = 0;
                string strNetNext = "";
                string strNetLines = "";
                int intDash;
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        string[] strH = PrgSub.ParmSplit(strText1);
                        // The header line needs at least four tokens, with the first three
                        // matching case-insensitively. Once set, intType stays 1.
                        if ((strH.Length >= 4)&&(strH[0].ToUpper()=="NUMBER")&&(strH[1].ToUpper()=="OF")&&(strH[2].ToUpper()=="SIGNALS"))
                        {   // Number of Signals ~ first net line
                            intType = 1;
                        }
                        else
                        {                          
                            if (intType == 1)
                            {  
                                strText2 = "";
                                // The last "----" separates the name from the pins. The text
                                // before it is taken untrimmed as the net name, and the name is
                                // empty when the dashes start the line.
                                intDash = strText1.LastIndexOf("----");
                                if (intDash >= 0)
                                {
                                
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    strNetNext = "";
                                    if (intDash > 0)
                                    {
                                        strNetNext = strText1.Substring(0, intDash);
                                    }                                    
                                    strNetLines = ConvErrLn.ToString();
                         
                                    // Pins are read only when text follows the dashes. A bare
                                    // "name----" line opens a net with no pins yet.
                                    if (strText1.Length > (intDash + 4))
                                    {
                                        strText2 = strText1.Substring(intDash + 4);
                                    }
                                }
                                else
                                {
                                      strText2 = strText1;                                  
                                }
                           
                                if (strText2 != "")
                                {
                                    // Empty pieces, such as the one after a trailing comma, are
                                    // skipped. For example, "VCC----R1-2, C3-1," gives
                                    // "VCC,R1.2,C3.1".
                                    string[] strP = strText2.Split(',');            //P10, P12, P18, 
                                    for (ii = 0; ii < strP.Length; ii++)
                                    {
                                        if (strP[ii].Trim(chrSpc) != "")
                                        {
                                            string strPin = strP[ii].Trim(chrSpc);  //key pin "wrong attempt"
                                            // Each pin splits at its last '-', so "U1-A-3" gives
                                            // part "U1-A" and pin "3". When the pin ends in '-',
                                            // the dash before it is used, so "U1-A-" gives part
                                            // "U1" and pin "A-".
                                            int find_dash = strPin.LastIndexOf('-');
                                            if (strPin.EndsWith("-") && strPin.Length > 2)
                                            {
                                                int find_dash_prev = strPin.LastIndexOf('-', strPin.Length - 2);
                                                if (find_dash_prev >= 0)
                                                { find_dash = find_dash_prev; }
                                            }
                                            // A pin with no dash, or whose only dash is its last
                                            // character, fails this test and is skipped without an
                                            // error.
                                            if (find_dash >= 0 && find_dash < (strPin.Length - 1))
                                            {
                                                strNetNext = strNetNext + "," + strPin.Substring(0, find_dash) + "." + strPin.Substring(find_dash + 1);
                                                strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                            }                                           
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Stores the last net, which no later "----" line flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                

                ConvDataSet(0, arlNets, arlDesigs, arlValues);           //arlnets =nets
            }
            catch
            { PrgSub.intErrorTrap = 12058; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads "key = value" lines in two blocks. The PARTS block gives part records, and the
        /// NODES block gives nets whose pins each follow their own Part line.
        /// </summary>
        public static void ConvFrom79() //Pulsonix Extract - ASCII
        {
            try
            {
                string strText, strText1;
                int i;
                int intType = 0;
                string strNetNext = "";
                string strNetLines = "";
                string strPart = "";
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlValues = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();

                // arlDesigs takes the second ConvDataLoad argument in this method and later
                // gathers the line-number lists. arlNets gathers the net strings and arlValues the
                // part records.
                ConvDataLoad(ref arlLines, ref arlDesigs);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i + 1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        // A line starting with PARTS or NODES, in any case, switches the block and
                        // is not parsed further.
                        if (strText1.ToUpper().StartsWith("PARTS"))
                        {
                            intType = 1;
                        }
                        else if (strText1.ToUpper().StartsWith("NODES"))
                        {
                            intType = 2;
                            // strNetNext still holds the last part record built in the PARTS
                            // block. Clearing it stops that record being stored as a net when the
                            // first Name line arrives.
                            strNetNext = "";
                        }
                        else
                        {
                            if (intType == 1)
                            {
                                string[] strP = strText1.Split('=');        
                                // Splitting on '=' yields two pieces only when the line holds
                                // exactly one '='. A line with none or several is logged and
                                // skipped.
                                if(strP.Length != 2)     // 2 items only - expect "=" always
                                {
                                    PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                    intConvErrLine = ConvErrLn;                                   
                                }
                                else
                                { 
                                    // The key is split into tokens, so "Part ID" gives two tokens
                                    // and "Index" gives one.
                                    string[] strP0 = PrgSub.ParmSplit(strP[0]);
                                    if (strP0.Length == 1)
                                    {
                                        if (strP0[0].ToUpper() == "INDEX")
                                        {
                                            // Index starts a new part. Clearing strPart keeps a
                                            // later Value from attaching to the previous part's
                                            // ID.
                                            strPart = "";               //each new part - reset
                                        }
                                    }
                                    if (strP0.Length == 2)
                                    {
                                        if (strP0[0].ToUpper() == "PART")
                                        {
                                            if (strP0[1].ToUpper() == "ID")
                                            {
                                                strPart = strP[1].Trim(chrSpc);
                                            }
                                            // A Part Value line with a known ID stores
                                            // "id,value,". For example, Part ID = R1 followed by
                                            // Part Value = 10k gives "R1,10k,".
                                            if ((strP0[1].ToUpper() == "VALUE") && (strPart != ""))
                                            { 
                                                strNetNext = strPart + "," + strP[1].Trim(chrSpc) + ",";
                                                arlValues.Add(strNetNext);                                                
                                            }                                          
                                        }
                                    }
                                }
                            }
                            if (intType == 2)
                            {
                                string[] strP = strText1.Split('=');
                                if(strP.Length != 2)     // 2 items only - expect "=" always
                                {
                                    PrgSub.arlErrorLog.Add((string)ConvErrLn.ToString());
                                    intConvErrLine = ConvErrLn;                                   
                                }
                                else
                                {    
                                    string[] strP0 = PrgSub.ParmSplit(strP[0]);
                                    if (strP0.Length == 1)
                                    {
                                        // A Name line stores the previous net in arlNets and its
                                        // line numbers in arlDesigs, then opens the next net.
                                        if (strP0[0].ToUpper() == "NAME")
                                        {
                                            if (strNetNext != "")
                                            {
                                                arlNets.Add(strNetNext);
                                                arlDesigs.Add(strNetLines);
                                            }
                                            strNetNext = strP[1].Trim(chrSpc);
                                            strNetLines = ConvErrLn.ToString();
                                            strPart = "";                       //each new net - reset
                                        }
                                        if (strP0[0].ToUpper() == "PART")
                                        {                          
                                            strPart = strP[1].Trim(chrSpc);
                                        }
                                    }

                                    if (strP0.Length == 2)
                                    {                         
                                        // Pin Number uses the current part and then clears it, so
                                        // every pin needs its own Part line, and a pin without one
                                        // is ignored. For example, Part = R1 followed by Pin
                                        // Number = 2 appends ",R1.2".
                                        if ((strP0[0].ToUpper() == "PIN") && (strP0[1].ToUpper() == "NUMBER"))
                                        {
                                            if (strPart != "")
                                            {
                                                strNetNext = strNetNext + "," + strPart + "." + strP[1].Trim(chrSpc);
                                                strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                            }
                                            strPart = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The final flush needs the NODES block, because before that block strNetNext
                // holds a part record rather than a net.
                if ((intType == 2) && (strNetNext != ""))
                {
                    arlNets.Add(strNetNext);
                    arlDesigs.Add(strNetLines);
                }
                // The lists are passed in the order part records, nets, line lists. These are the
                // same argument positions the other methods fill.
                ConvDataSet(0, arlValues,arlNets, arlDesigs);           //arlnets =nets                
            }
            catch
            { PrgSub.intErrorTrap = 12059; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads one line per part, with the reference first, the value last and one net name for
        /// each pin in between. The data is then regrouped into one record per net.
        /// </summary>
        public static void ConvFrom80()     //KiCad
        {
            try
            {
                string strText, strText1;
                int i, ii;
                string strNetNext = "";
                string strNetLines = "";
                string strPart, strPart_, strRef, sTF, sZF, s1;

                // HThash maps each net name to its comma-separated "ref.pin" entries, and LNhash
                // maps it to the line numbers gathered alongside them.
                Hashtable HThash = new Hashtable();
                Hashtable LNhash = new Hashtable();
                Int32 ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only             

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i+1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    // Blank lines and lines starting with '*' are skipped.
                    if ((strText1.Length >= 1) && (!strText1.StartsWith("*")))     // KiCAD artefact
                    {
                        string[] strD = PrgSub.ParmSplit(strText1);
                        // A line of fewer than three tokens has no pin field and is ignored.
                        if (strD.Length >= 3)
                        {
                            strRef = strD[0];
                            strPart = strD[strD.Length - 1];
                            if ((strRef != "") && (strPart != ""))
                            {
                                // Each part line adds "ref,,value" to arlNets. For example, "R1
                                // VCC GND 10k" adds "R1,,10k".
                                strNetNext = strRef + ",," + strPart;          // add parts
                                arlNets.Add(strNetNext);
                            }
                            // The token position gives the pin number, so in "R1 VCC GND 10k" VCC
                            // gets R1.1 and GND gets R1.2. A '?' adds nothing but still uses up
                            // its number.
                            for (ii = 1; ii < (strD.Length - 1); ii++)
                            {
                                if (strD[ii] != "?")
                                {
                                    strPart_ = strD[ii];
                                    sTF = strRef + "." + ii;
                                    if (!HThash.Contains(strPart_))
                                    {

                                        // A new net's line list starts with the line number twice,
                                        // once for the net name and once for its first pin. Each
                                        // later pin then appends one number.
                                        HThash[strPart_] = sTF;
                                        LNhash[strPart_] = ConvErrLn + "," + ConvErrLn;
                                    }
                                    else
                                    {
                                        HThash[strPart_] = HThash[strPart_] + "," + sTF;
                                        LNhash[strPart_] = LNhash[strPart_] + "," + ConvErrLn;

                                    }
                                }
                            }
                        }
                    }
                }
                // Hashtable key order is unspecified, so the nets come out in no set order rather
                // than in file order.
                foreach (String strPart__ in HThash.Keys)
                {
                    sZF = (String)HThash[strPart__];
                    if (sZF != null)
                    {
                        String[] strA = sZF.Split(',');
                        // Sorting puts equal entries next to each other so the loop can drop
                        // repeats. Sorted strings place "R10.1" before "R2.1".
                        Array.Sort(strA);
                        sTF = strA[0];
                        s1 = strA[0];

                        for (ii = 1; ii < strA.Length; ii++)
                        {
                            if (s1 != strA[ii])
                            {
                                sTF = sTF + "," + strA[ii];
                                s1 = strA[ii];
                            }
                        }
                        // The record takes the form "net,ref.pin,...", for example
                        // "GND,C1.2,R1.2".
                        strNetNext = strPart__;
                        string[] strB = sTF.Split(',');
                        for (ii = 0; ii < strB.Length; ii++)
                        {
                            strNetNext = strNetNext + "," + strB[ii];
                        }
                        arlDesigs.Add(strNetNext);
                        strNetLines = (String)LNhash[strPart__];
                        if (strNetLines != null)
                        {
                            arlValues.Add(strNetLines);
                        }
                    }
                }
                // arlNets holds the part records here, and no part-list step follows.
                ConvDataSet(0, arlNets,arlDesigs, arlValues);           //arlnets =nets
            }
            catch
            { PrgSub.intErrorTrap = 12060; }
            bolConvAlive = false;
        }
        public static void ConvFrom81() //Protell schematic (2001) - ASCII
        {
            try
            {
                string strText, strText1;
                int i, ii;
                int intType = 0;
                string strNetNext = "";
                string strNetLines = "";
                string strPart = "", strPart_, strRef, sTF, sZF, s1;
                Hashtable HThash = new Hashtable();
                Hashtable LNhash = new Hashtable();
                Int32 ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i+1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    if (strText1.Length >= 1)
                    {
                        if (strText1.IndexOf("/*") >= 0 && strText1.IndexOf("*/") >= 0)  //"/*  PART_1 ... */" last net leaves comment open 
                        {
                            string[] strD = PrgSub.ParmSplit(strText1);
                            if (strD.Length >= 3)
                            {
                                if (strD[0] == "/*" && strD[2] == "*/")
                                {
                                    strPart = strD[1];
                                    intType = 0;
                                }
                            }
                        }
                        else if (strText1.ToUpper().StartsWith("#DEFINE"))
                        {
                            string[] strD = PrgSub.ParmSplit(strText1);
                            if (strD.Length >= 2)
                            {
                                // The counter advances for every #define with at least two tokens,
                                // including the ones skipped below, so pin numbers follow line
                                // order within the block.
                                intType++;
                                strPart_ = strD[strD.Length - 1];
                                // In block "U1", "#define X U1_" uses up a pin number but adds
                                // nothing to any net.
                                if (strPart_ != (strPart + "_"))              //for some reason (always?) the net name ends in _
                                {
                                    strRef = strPart + "." + intType;
                                    if (!HThash.Contains(strPart_))
                                    {

                                        HThash[strPart_] = strRef;
                                        LNhash[strPart_] = ConvErrLn + "," + ConvErrLn;
                                    }
                                    else
                                    {
                                        HThash[strPart_] = HThash[strPart_] + "," + strRef;
                                        LNhash[strPart_] = LNhash[strPart_] + "," + ConvErrLn;
                                    }
                                }
                            }
                        }
                    }
                }
                // Groups the entries as the part-per-line reader does: sort, drop repeats and emit
                // "net,part.pin,..." for each net, again in unspecified order.
                foreach (String strPart__ in HThash.Keys)
                {
                    sZF = (String)HThash[strPart__];
                    if (sZF != null)
                    {
                        String[] strA = sZF.Split(',');
                        Array.Sort(strA);
                        sTF = strA[0];
                        s1 = strA[0];

                        for (ii = 1; ii < strA.Length; ii++)
                        {
                            if (s1 != strA[ii])
                            {
                                sTF = sTF + "," + strA[ii];
                                s1 = strA[ii];
                            }
                        }
                        strNetNext = strPart__;
                        string[] strB = sTF.Split(',');
                        for (ii = 0; ii < strB.Length; ii++)
                        {
                            strNetNext = strNetNext + "," + strB[ii];
                        }
                        arlDesigs.Add(strNetNext);
                        strNetLines = (String)LNhash[strPart__];
                        if (strNetLines != null)
                        {
                            arlValues.Add(strNetLines);
                        }
                    }
                }
                // arlNets stays empty in this method, so only the net records and line lists carry
                // data.
                ConvDataSet(0, arlNets,arlDesigs, arlValues);           //arlnets =nets

                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12061; }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads lines like "net: part-pin, part-pin". Lines without a colon continue the pin list
        /// of the current net.
        /// </summary>
        public static void ConvFrom82()     // OrCADCapture- ASCII
        {
            try
            {
                string strText, strText1;
                int i, ice;
                string strNetNext = "";
                string strNetLines = "";
                int ConvErrLn;

                ArrayList arlLines = new ArrayList();
                ArrayList arlNets = new ArrayList();
                ArrayList arlDesigs = new ArrayList();
                ArrayList arlValues = new ArrayList();

                ConvDataLoad(ref arlLines, ref arlValues);            //lns-= only
                // Pin entries are split on both ',' and '.', so either character separates pins.
                char[] sDelims = { ',', '.' };

                for (i = 0; i < arlLines.Count; i++)
                {
                    ConvErrLn = i+1;
                    strText = ((string)arlLines[i]).ToString();

                    strText1 = strText.Trim(chrSpc);
                    // Only lines with a '-' and at least one ',' or '.' are read. All other lines
                    // are skipped without an error.
                    if ((strText1.Length >= 1) && (strText1.IndexOf("-") >= 0))
                    {                                
                        if ((strText1.IndexOf(",") >= 0) || (strText1.IndexOf(".") >= 0))
                        {
                            string strNet = "";
                            if (strText1.IndexOf(":") >= 0)
                            {                                
                                // The text before the first colon is the net name. Only the text
                                // between the first and second colon is used as the pin list.
                                string[] strN = strText1.Split(new char[] { ':' });     
                                if (strN.Length >= 2)
                                {
                                    if (strNetNext != "")
                                    {
                                        arlDesigs.Add(strNetNext);
                                        arlValues.Add(strNetLines);
                                    }
                                    strNetNext = strN[0].Trim(chrSpc);
                                    strNetLines = ConvErrLn.ToString();
                                    strNet = strN[1];
                                }
                            }                            
                            else
                            {
                                // A line with no colon adds its pins to the net that is already
                                // open.
                                strNet = strText1;
                            }
                            if ( strNet != "")
                            {
                                string[] strP = strNet.Split(sDelims);             // R1.2,R8.1,R9.1,R10.2, -  alt.delims avoid future version problems
                                for (ice = 0; ice < strP.Length; ice++)
                                {
                                    if (strP[ice].Trim(chrSpc) != "")
                                    {
                                        string strPin = strP[ice].Trim(chrSpc);                  //key pin "wrong attempt"
                                        // Pins split at the last dash, or at the dash before a
                                        // trailing one, so "R1-2" gives R1.2 and "U1-A-" gives
                                        // U1.A-.
                                        int find_dash = strPin.LastIndexOf('-');
                                        if (strPin.EndsWith("-") && strPin.Length > 2)
                                        {
                                            int find_dash_prev = strPin.LastIndexOf('-', strPin.Length - 2);
                                            if (find_dash_prev >= 0)
                                            { find_dash = find_dash_prev; }
                                        }
                                        if (find_dash >= 0 && find_dash < (strPin.Length - 1))
                                        {
                                            // For example, "GND: R1-2, C3-1" gives
                                            // "GND,R1.2,C3.1", with one line number for each pin.
                                            strNetNext = strNetNext + "," + strPin.Substring(0, find_dash) + "." + strPin.Substring(find_dash + 1);
                                            strNetLines = strNetLines + "," + ConvErrLn.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Stores the last net, which no later colon line flushed.
                if (strNetNext != "")
                {
                    arlDesigs.Add(strNetNext);
                    arlValues.Add(strNetLines);
                }
                ConvDataSet(0, arlNets, arlDesigs, arlValues);           //arlnets =nets

                // The part-list step runs only when at least one net was recorded.
                if (arlDesigs.Count > 0)
                { ConvNetLstToPartsLst(); }
            }
            catch
            { PrgSub.intErrorTrap = 12062; }
            bolConvAlive = false;
        }
    }
}
