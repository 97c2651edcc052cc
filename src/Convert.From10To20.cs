/*
 * Converts text netlists in several layouts into two lists and hands them to ConvDataSet. Each
 * ConvFromNN method reads the input lines through ConvDataLoad and walks them with a section or
 * state number that marker lines switch. It builds parts records of the form "ref,field,field" in
 * arlOutFile. It also builds net records of the form "net,part.pin,part.pin,…" in arlErrFile, with
 * a matching list of source line numbers in arlErrLine. A net record is held in a string until the
 * next net starts, and then it is added. Malformed lines put their line number in
 * PrgSub.arlErrorLog and intConvErrLine, exceptions set a method-specific PrgSub.intErrorTrap
 * code, and every method ends by clearing bolConvAlive.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Smart_NET {
    partial class Convert {

        public static void ConvFrom10() {
            try {
                string strIn, strLine;
                int intI, intPrint, intJ, intComma;
                string strLastNet = "";
                string strLastLine = "";
                string strParm;
                int intOrgLine;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                // ConvDataLoad fills arlInFile with the raw lines; intI + 1 is used as the
                // one-based line number written to the line lists.
                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intPrint = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intOrgLine = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    // The header match is case-insensitive, and there is no closing marker, so
                    // every non-blank line after it is read as net data.
                    if (strLine.ToUpper() == "NET LIST:") {
                        intPrint = 1;
                    } else {
                        if (intPrint != 1) {
                            continue;
                        }
                        // IndexOf must be at least 1, so a double space at the very start does not
                        // count. Only an inner gap splits the name from the pins.
                        intComma = strLine.IndexOf("  ");
                        if (intComma >= 1) {
                            // Before a new net starts, the finished record and its line list are
                            // added as a pair, keeping arlErrFile and arlErrLine index-aligned.
                            if (strLastNet != "") {
                                arlErrFile.Add(strLastNet);
                                arlErrLine.Add(strLastLine);
                            }
                            strLastNet = strLine.Substring(0, intComma).Trim(chrSpc);
                            strLastLine = intOrgLine.ToString();
                            // The pin text keeps its leading spaces and only loses semicolons at
                            // its ends; the spaces are removed later, per token.
                            strParm = strLine.Substring(intComma).Trim(new char[] {';'});
                        } else {
                            strParm = strLine.Trim(new char[] {';'});
                        }
                        string[] strSplit = strParm.Split(new char[] {','});
                        for (intJ = 0; intJ < strSplit.Length; intJ++) {
                            if (strSplit[intJ].Trim(chrSpc) == "") {
                                continue;
                            }
                            string strPins = strSplit[intJ].Trim(chrSpc);
                            int intDot = strPins.LastIndexOf('.');
                            // The last dot splits part from pin, so "U1.A.3" becomes part "U1.A"
                            // and pin "3". Tokens with no dot, or with a dot as the last
                            // character, are skipped without adding a line number.
                            if (intDot >= 0 && intDot < strPins.Length - 1) {
                                strLastNet += "," + strPins.Substring(0, intDot) + "." + strPins.Substring(intDot + 1);
                                strLastLine += "," + intOrgLine.ToString();
                            }
                        }
                    }
                }
                // The net still open when the input runs out is added here, because no end marker
                // would otherwise close it.
                if (strLastNet != "") {
                    arlErrFile.Add(strLastNet);
                    arlErrLine.Add(strLastLine);
                }
                // arlOutFile is never filled in this method, so only net records go to
                // ConvDataSet. ConvNetLstToPartsLst runs after it, and only when at least one net
                // was found.
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
                if (arlErrFile.Count > 0) {
                    ConvNetLstToPartsLst();
                }
            }
            catch {
                // Any exception skips ConvDataSet, so nothing gathered so far is stored; only this
                // method's code is left in intErrorTrap.
                PrgSub.intErrorTrap = 12011;
            }
            // This runs after both success and a caught exception, so the flag is cleared either
            // way.
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads lines of the form "NAME [A-1, B-2]". The first piece before '[' names a new net
        /// and gets an "N" prefix. Every other non-blank piece is a pin in "part-pin" form. Lines
        /// with none of '[', ']' or ',' are ignored.
        /// </summary>
        public static void ConvFrom11() {
            try {
                string strLine;
                int intII, intJJ;
                string strLastNet = "";
                string strLastLine = "";
                // Opening bracket, closing bracket and comma all act as field separators, so "GND
                // [U1-7, C3-2]" splits into "GND ", "U1-7", " C3-2" and an empty trailing piece.
                char [] chrPrm = new char[] {'[', ']', ','};
                int intLine;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                for (intII = 0; intII < arlInFile.Count; intII++) {
                    intLine = intII + 1;
                    strLine = (string)arlInFile[intII];
                    // Lines are not trimmed here, so only a line of length zero counts as empty,
                    // and it is logged as an error rather than skipped quietly.
                    if (strLine.Length < 1) {
                        PrgSub.arlErrorLog.Add(intLine.ToString());
                        intConvErrLine = intLine;
                        continue;
                    }
                    string[] strNet = strLine.Split(chrPrm);
                    if (strNet.Length < 2) {
                        continue;
                    }
                    for (intJJ = 0; intJJ < strNet.Length; intJJ++) {
                        if (strNet[intJJ].Trim(chrSpc).Length < 1) {
                            continue;
                        }
                        // A line that starts with '[' has a blank first piece, which is skipped
                        // above, so its pins are appended to the current net instead of starting a
                        // new one.
                        if (intJJ == 0 && strLine.IndexOf('[') >= 0) {
                            if (strLastNet != "") {
                                arlErrFile.Add(strLastNet);
                                arlErrLine.Add(strLastLine);
                            }
                            strLastNet = "N" + strNet[0].Trim(chrSpc);
                            strLastLine = intLine.ToString();
                        } else {
                            // The comma and the line number are added even when the token cannot
                            // be split. The record then gets an empty field, but the field count
                            // still matches the line list.
                            strLastNet += ",";
                            string x = strNet[intJJ].Trim(chrSpc);
                            int ix = x.LastIndexOf('-');
                            // A pin name may itself end in '-'. For "U3-IN-" the last dash is at
                            // the end, so the previous dash is used, giving "U3.IN-"; "R1-2"
                            // simply gives "R1.2".
                            if (x.EndsWith("-") && x.Length > 2) {
                                int iy = x.LastIndexOf('-', x.Length - 2);
                                if (iy >= 0) {
                                    ix = iy;
                                }
                            }
                            if (ix >= 0 && ix < x.Length - 1) {
                                strLastNet += x.Substring(0, ix) + "." + x.Substring(ix + 1);
                            }
                            strLastLine += "," + intLine.ToString();
                        }
                    }
                }
                if (strLastNet != "") {
                    arlErrFile.Add(strLastNet);
                    arlErrLine.Add(strLastLine);
                }
                // As in ConvFrom10, arlOutFile stays empty and ConvNetLstToPartsLst is called only
                // when nets were collected.
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
                if (arlErrFile.Count > 0) {
                    ConvNetLstToPartsLst();
                }
            }
            catch {
                PrgSub.intErrorTrap = 12012;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads symbol lines "NAME (a,b,c,…" and continuation lines starting with "/". Field 3 of
        /// each parameter list is a key. The key groups the field-1 values into htNetHsh, and the
        /// symbol's record collects "key.field13" entries. After the scan, each distinct value
        /// under each key becomes a parts record "key,value,value".
        /// </summary>
        public static void ConvFrom12() {
            try {
                string strIn, strLine;
                int intI, intJ;
                string strSymN = "";
                string strSymL = "";
                string strNetN = "";
                string strParm, strLeft, strRight;
                Hashtable htNetHsh = new Hashtable();
                int intPrint;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intPrint = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    // Lines starting with '{' or '*' are skipped as comments, like blank lines.
                    if (strLine.Length < 1 || strLine.StartsWith("{") || strLine.StartsWith("*")) {
                        continue;
                    }
                    // Only an "END." line adds the last open symbol record, so that record is kept
                    // only when the file has this line.
                    if (strLine.ToUpper() == "END.") {
                        if (strSymN != "") {
                            arlErrFile.Add(strSymN);
                            arlErrLine.Add(strSymL);
                        }
                        break;
                    }
                    int intI2 = -1;
                    // The fields from ParmSplit only decide the line's kind; the parameter text is
                    // cut from the untrimmed raw line after the first '(' or '/'.
                    string[] strLineS = PrgSub.ParmSplit(strIn);
                    if (strLineS.Length >= 2 && strLineS[1].StartsWith("(")) {
                        if (strSymN != "") {
                            arlErrFile.Add(strSymN);
                            arlErrLine.Add(strSymL);
                        }
                        strSymN = strLineS[0].Trim();
                        strSymL = intPrint.ToString();
                        intI2 = strIn.IndexOf('(');
                    } else if (strLineS.Length >= 1 && strLineS[0].StartsWith("/")) {
                        intI2 = strIn.IndexOf('/');
                    }
                    if (intI2 >= 0 && strIn.Length > intI2 + 1) {
                        strParm = strIn.Substring(intI2 + 1);
                        string[] strParmS = strParm.Split(new char[] {','});
                        // At least three fields are required. Field 12 is read further down, so a
                        // record with 3 to 12 fields adds no pin to the current symbol.
                        if (strParmS.Length >= 3) {
                            strNetN = strParmS[2].Trim();
                            // Repeated keys append their field-1 values to a comma list.
                            // Duplicates are kept here and removed after the scan.
                            if (!htNetHsh.Contains(strNetN)) {
                                htNetHsh[strNetN] = strParmS[0].Trim();
                            } else {
                                htNetHsh[strNetN] = (string)htNetHsh[strNetN] + "," + strParmS[0].Trim();
                            }
                            if (strParmS.Length >= 13) {
                                strSymN += "," + strParmS[2].Trim() + "." + strParmS[12].Trim();
                                strSymL += "," + intPrint.ToString();
                            }
                        }
                    }
                }
                // The records are emitted in Hashtable key order, not file order. Sorting first
                // puts duplicates next to each other, so one pass that compares with the previous
                // value drops them. Example: "B,A,B" sorts to "A,B,B" and yields "A,B".
                foreach (string hsNetN in htNetHsh.Keys) {
                    strParm = (string)htNetHsh[hsNetN];
                    if (strParm != null) {
                        string[] strSymbS = strParm.Split(new char[] {','});
                        Array.Sort(strSymbS);
                        strLeft = strSymbS[0];
                        strRight = strSymbS[0];
                        for (intJ = 1; intJ < strSymbS.Length; intJ++) {
                            if (strRight != strSymbS[intJ]) {
                                strLeft += "," + strSymbS[intJ];
                                strRight = strSymbS[intJ];
                            }
                        }
                        string[] strSymbM = strLeft.Split(new char[] {','});
                        for (intJ = 0; intJ < strSymbM.Length; intJ++) {
                            // strSymN is reused as a scratch string here; the symbol records were
                            // already added during the scan.
                            strSymN = hsNetN + "," + strSymbM[intJ] + "," + strSymbM[intJ];
                            arlOutFile.Add(strSymN);
                        }
                    }
                }
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12013;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a layout with PINLIST and NETLIST sections, whose blocks open with "(SYM" or
        /// "(SIG" and close with a lone ")". intPrint tracks the section and intJ the block kind.
        /// Pins from both kinds of block are grouped by net key in htNetHsh, with their line
        /// numbers in htSymbHsh. The nets are written out only after the whole file is read.
        /// </summary>
        public static void ConvFrom14() {
            try {
                string strIn, strLine, strLine2;
                int intI, intJ;
                int intPrint = 0;
                string strNetN = "";
                string strSymN = "";
                string strPinN = "";
                string strTemp = "";
                Hashtable htNetHsh = new Hashtable();
                Hashtable htSymbHsh = new Hashtable();
                int intPrint2;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intJ = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intPrint2 = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    if (strLine.ToUpper().StartsWith("PINLIST")) {
                        intPrint = 1;
                        continue;
                    }
                    if (strLine.ToUpper().StartsWith("NETLIST")) {
                        intPrint = 2;
                        continue;
                    }
                    strLine2 = strLine.Trim(chrSpc);
                    string[] strParts = strLine2.Split(new char[] {','});
                    // The block markers are checked before the section is, so "(SYM" and "(SIG"
                    // open a block in any section. The comparison is case-insensitive, on the
                    // first comma field.
                    if (strParts[0].ToUpper().Trim(chrSpc) == "(SYM") {
                        intJ = 1;
                        strTemp = "";
                        continue;
                    }
                    if (strParts[0].ToUpper().Trim(chrSpc) == "(SIG") {
                        // A "(SIG" header must have exactly six comma fields. Its third field
                        // becomes the net key for every line until the closing ")".
                        if (strParts.Length != 6) {
                            PrgSub.arlErrorLog.Add(intPrint2.ToString());
                            intConvErrLine = intPrint2;
                            continue;
                        }
                        intJ = 2;
                        strPinN = strParts[2].Trim(chrSpc);
                        continue;
                    }
                    if (strLine2 == ")") {
                        intJ = 0;
                        continue;
                    }
                    if (intJ == 1) {
                        if (strParts[0].ToUpper().Trim(chrSpc) == "DATA") {
                            if (strParts.Length != 3) {
                                PrgSub.arlErrorLog.Add(intPrint2.ToString());
                                intConvErrLine = intPrint2;
                                continue;
                            }
                            // DATA 2 sets the symbol's reference and starts the parts record, DATA
                            // 3 adds a field, and DATA 4 adds the last field and emits the record.
                            // A parts record is produced only if all three arrive, in that order.
                            if (strParts[1].Trim(chrSpc) == "2") {
                                strTemp = strParts[2].Trim(chrSpc);
                                strSymN = strTemp;
                            }
                            if (strParts[1].Trim(chrSpc) == "3") {
                                strSymN += "," + strParts[2].Trim(chrSpc);
                            }
                            if (strParts[1].Trim(chrSpc) == "4") {
                                strSymN += "," + strParts[2].Trim(chrSpc);
                                arlOutFile.Add(strSymN);
                            }
                        }
                        // PIN lines count only inside a PINLIST section and need seven fields. The
                        // entry is "ref.field7", where ref is the DATA 2 value; strTemp is reset
                        // at each "(SYM", so a PIN before DATA 2 gets an empty part name.
                        if (intPrint == 1 && strParts[0].ToUpper().Trim(chrSpc) == "PIN") {
                            if (strParts.Length != 7) {
                                PrgSub.arlErrorLog.Add(intPrint2.ToString());
                                intConvErrLine = intPrint2;
                                continue;
                            }
                            strPinN = strParts[2].Trim(chrSpc);
                            intPrint2 = intI + 1;
                            if (!htNetHsh.Contains(strPinN)) {
                                htNetHsh[strPinN] = strTemp + "." + strParts[6].Trim(chrSpc);
                                // A new key's line list starts with the line number twice, one for
                                // the net name and one for its first pin, so the list stays as
                                // long as the record's field list.
                                htSymbHsh[strPinN] = intPrint2.ToString() + "," + intPrint2.ToString();
                            } else {
                                htNetHsh[strPinN] = (string)htNetHsh[strPinN] + "," + strTemp + "." + strParts[6].Trim(chrSpc);
                                htSymbHsh[strPinN] = (string)htSymbHsh[strPinN] + "," + intPrint2.ToString();
                            }
                        }
                    }
                    if (intJ == 2) {
                        // Inside a "(SIG" block every line other than ")" must have six fields.
                        // Any other line is logged and skipped, and valid lines add
                        // "field4.field6" to the current key.
                        if (strParts.Length != 6) {
                            PrgSub.arlErrorLog.Add(intPrint2.ToString());
                            intConvErrLine = intPrint2;
                            continue;
                        }
                        intPrint2 = intI + 1;
                        if (!htNetHsh.Contains(strPinN)) {
                            htNetHsh[strPinN] = strParts[3].Trim(chrSpc) + "." + strParts[5].Trim(chrSpc);
                            htSymbHsh[strPinN] = intPrint2.ToString() + "," + intPrint2.ToString();
                        } else {
                            htNetHsh[strPinN] = (string)htNetHsh[strPinN] + "," + strParts[3].Trim(chrSpc) + "." + strParts[5].Trim(chrSpc);
                            htSymbHsh[strPinN] = (string)htSymbHsh[strPinN] + "," + intPrint2.ToString();
                        }
                    }
                }
                // Every key becomes a net record "key,entries" with its line list. The order
                // follows the Hashtable, not the file.
                foreach (string hsNetN in htNetHsh.Keys) {
                    strNetN = hsNetN + "," + (string)htNetHsh[hsNetN];
                    arlErrFile.Add(strNetN);
                    strLine = (string)htSymbHsh[hsNetN];
                    arlErrLine.Add(strLine);
                }
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12015;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads "SYM*" and "NET*" sections, ending at "END*". In the SYM section each line is "ref
        /// value [value2]; [left2 …]" and gives a parts record. In the NET section a line without a
        /// dot names a net, and lines with dots list its pins in "part.pin" form.
        /// </summary>
        public static void ConvFrom15() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intPrint = 0;
                string strSymN = "";
                string strNetN = "";
                string strNetL = "";
                string strLeft, strRight, strLeft2;
                int intPrint2;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intJ = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intPrint2 = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    if (strLine.ToUpper().StartsWith("SYM*")) {
                        intPrint = 1;
                        continue;
                    }
                    if (strLine.ToUpper().StartsWith("NET*")) {
                        intPrint = 2;
                        // Entering a NET section clears the open net without adding it.
                        strNetN = "";
                        continue;
                    }
                    // The final net is added only at "END*"; with no such line the last net is not
                    // kept.
                    if (strLine.ToUpper().StartsWith("END*")) {
                        if (intPrint == 2 && strNetN != "") {
                            arlErrFile.Add(strNetN);
                            arlErrLine.Add(strNetL);
                        }
                        break;
                    }
                    if (intPrint == 1) {
                        // Text before the first ';' gives the reference (field 1) and the value
                        // (field 2, or fields 2 and 3 joined by a space). Text after it gives the
                        // optional left2, made of one or two fields joined the same way. Later ';'
                        // pieces are ignored.
                        string[] strSymb = strLine.Split(new char[] {';'});
                        strLeft = "";
                        strRight = "";
                        strLeft2 = "";
                        if (strSymb[0] != "") {
                            string[] strParmA = PrgSub.ParmSplit(strSymb[0]);
                            if (strParmA[0] != "") {
                                strLeft = strParmA[0];
                            }
                            if (strParmA.Length == 2) {
                                strRight = strParmA[1];
                            }
                            if (strParmA.Length > 2) {
                                strRight = strParmA[1] + " " + strParmA[2];
                            }
                        }
                        if (strSymb.Length >= 2 && strSymb[1] != "") {
                            string[] strParmA = PrgSub.ParmSplit(strSymb[1]);
                            if (strParmA.Length == 1) {
                                strLeft2 = strParmA[0];
                            }
                            if (strParmA.Length > 1) {
                                strLeft2 = strParmA[0] + " " + strParmA[1];
                            }
                        }
                        // Without left2 the value fills both outer fields. Example: "R1 10K"
                        // yields "R1,10K,10K", while "R1 10K;0603" yields "R1,0603,10K".
                        if (strLeft != "" && strRight != "") {
                            if (strLeft2 != "") {
                                strSymN = strLeft + "," + strLeft2 + "," + strRight;
                            } else {
                                strSymN = strLeft + "," + strRight + "," + strRight;
                            }
                            arlOutFile.Add(strSymN);
                        }
                        continue;
                    }
                    if (intPrint == 2) {
                        // A dot anywhere on the line marks a pin line, so a net name containing a
                        // dot would be read as pins instead.
                        if (strLine.IndexOf(".") < 0) {
                            if (strNetN != "") {
                                arlErrFile.Add(strNetN);
                                arlErrLine.Add(strNetL);
                            }
                            strNetN = strLine.Trim(chrSpc);
                            strNetL = intPrint2.ToString();
                            continue;
                        }
                        string[] strSymbS = PrgSub.ParmSplit(strLine);
                        for (intJ = 0; intJ < strSymbS.Length; intJ++) {
                            if (strSymbS[intJ].Trim(chrSpc) == "") {
                                continue;
                            }
                            string strPins = strSymbS[intJ].Trim(chrSpc);
                            int intDot = strPins.LastIndexOf('.');
                            if (intDot >= 0 && intDot < strPins.Length - 1) {
                                strNetN += "," + strPins.Substring(0, intDot) + "." + strPins.Substring(intDot + 1);
                                strNetL += "," + intPrint2.ToString();
                            }
                        }
                    }
                }
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12016;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// intPrint starts at 1, so the lines before the first NET line are parts "ref,value[,x]".
        /// NET lines carry a quoted net name followed by "part-pin" fields. Consecutive NET lines
        /// with the same name are merged into one record.
        /// </summary>
        public static void ConvFrom16() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intPrint = 1;
                string strLastNet = "";
                string strLastLine = "";
                string strNet = "";
                string[] strSplit;
                int intOrgLine;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intOrgLine = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1 || strLine.StartsWith("#")) {
                        continue;
                    }
                    strSplit = PrgSub.ParmSplit(strLine);
                    if (strSplit.Length >= 2 && strSplit[0].ToUpper() == "NET") {
                        // strLastNet held the last parts record until now. Clearing it on the
                        // first NET line keeps that record from being added as a net.
                        if (intPrint != 2) {
                            strLastNet = "";
                        }
                        intPrint = 2;
                    }
                    // This check comes after the NET switch, so the first NET line is already in
                    // the net section and is not stored as a part. With only two fields the record
                    // ends in an empty third field, as in "R1,10K,".
                    if (intPrint == 1 && strSplit.Length >= 2) {
                        strLastNet = strSplit[0] + "," + strSplit[1] + ",";
                        if (strSplit.Length >= 3) {
                            strLastNet += strSplit[2];
                        }
                        arlOutFile.Add(strLastNet);
                    }
                    if (intPrint == 2 && strSplit[0].ToUpper() == "NET") {
                        // A net name without a quote stops the whole scan. Nets gathered before it
                        // are still added and passed to ConvDataSet.
                        if (strSplit[1].IndexOf("'") < 0) {
                            PrgSub.arlErrorLog.Add(intOrgLine.ToString());
                            intConvErrLine = intOrgLine;
                            break;
                        }
                        string strTemp = strSplit[1].Trim(new char[] {'\''});
                        // strNet remembers the last name seen, so only back-to-back lines with the
                        // same name merge. A name that comes back later starts a separate record.
                        if (strNet != strTemp) {
                            if (strLastNet != "") {
                                arlErrFile.Add(strLastNet);
                                arlErrLine.Add(strLastLine);
                            }
                            strNet = strTemp;
                            strLastNet = strNet;
                            strLastLine = intOrgLine.ToString();
                        }
                        // Fields from the third one on are pins. The dash rule is the same as in
                        // ConvFrom11: "U1-5" gives "U1.5" and "U1-A-" gives "U1.A-".
                        for (intJ = 2; intJ < strSplit.Length; intJ++) {
                            string x = strSplit[intJ];
                            int ix = x.LastIndexOf('-');
                            if (x.EndsWith("-") && x.Length > 2) {
                                int iy = x.LastIndexOf('-', x.Length - 2);
                                if (iy >= 0) {
                                    ix = iy;
                                }
                            }
                            if (ix >= 0 && ix < x.Length - 1) {
                                strLastNet += "," + x.Substring(0, ix) + "." + x.Substring(ix + 1);
                                strLastLine += "," + intOrgLine.ToString();
                            }
                        }
                    }
                }
                if (strLastNet != "") {
                    arlErrFile.Add(strLastNet);
                    arlErrLine.Add(strLastLine);
                }
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12017;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a report where a "=== NAME (" heading names the part, and each "… pinname PIN - ["
        /// line starts a net. The nets are numbered N00001, N00002 and so on. Each net's first
        /// entry is the heading part and that pin, and every "[part pin]" group on the line or on
        /// the following lines adds another entry. Lines before the first heading are ignored.
        /// </summary>
        public static void ConvFrom17() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intSub = 0;
                int intI2, intI3;
                int intPrCount = 0;
                string strPrName = "";
                string strPinNet = "";
                string strPinList = "";
                string strLeft, strRight;
                int intPrint2;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intPrint2 = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn;
                    if (strLine.Length < 1) {
                        continue;
                    }
                    intI2 = strLine.IndexOf("=== ");
                    intI3 = strLine.IndexOf('(');
                    // The heading needs "=== " followed later by '('. All spaces and tabs are then
                    // removed from the name between them, so "=== U 12 (" gives "U12".
                    if (intI2 >= 0 && (intI2 + 4) < intI3) {
                        intSub = 1;
                        strLeft = strLine.Substring(intI2 + 4, intI3 - (intI2 + 4)).Trim(chrSpc);
                        strPrName = "";
                        for (intJ = 0; intJ < strLeft.Length; intJ++) {
                            if (strLeft.Substring(intJ, 1) != " " && strLeft.Substring(intJ, 1) != "\t") {
                                strPrName += strLeft.Substring(intJ, 1);
                            }
                        }
                        continue;
                    }
                    if (intSub != 1) {
                        continue;
                    }
                    intI2 = strLine.ToUpper().IndexOf("PIN - [");
                    // The marker must not be at column 0, because the pin name is taken from the
                    // text before it.
                    if (intI2 >= 1) {
                        if (strPinNet != "") {
                            arlErrFile.Add(strPinNet);
                            arlErrLine.Add(strPinList);
                        }
                        strLeft = strLine.Substring(0, intI2).Trim(chrSpc);
                        // The pin name is the last separated word before the marker. Example: "12
                        // A0  PIN - [U2 5]" under heading U1 starts "N00001,U1.A0" with the line
                        // list "n,n".
                        intI3 = strLeft.LastIndexOfAny(chrSpc);
                        if (intI3 < 0) {
                            PrgSub.arlErrorLog.Add(intPrint2.ToString());
                            intConvErrLine = intPrint2;
                            continue;
                        }
                        intPrCount += 1;
                        strPinNet = "N" + intPrCount.ToString("00000") + "," + strPrName + "." + strLeft.Substring(intI3).Trim(chrSpc);
                        strPinList = intPrint2.ToString() + "," + intPrint2.ToString();
                        // "PIN - [" is seven characters, and skipping only six keeps the '[' so
                        // the bracket loop below finds the first group.
                        strRight = strLine.Substring(intI2 + 6);
                    } else {
                        strRight = strLine.Trim(chrSpc);
                    }
                    // The step sets intJ to the position of the last ']'. The character loop
                    // inside also uses intJ, so this step must stay for the search to resume after
                    // the group.
                    for (intJ = 0; intJ < strRight.Length; intJ = intI3) {
                        intI2 = strRight.IndexOf('[', intJ);
                        if (intI2 < 0) {
                            break;
                        }
                        intJ = intI2;
                        intI3 = strRight.IndexOf(']', intJ);
                        // A missing ']' or a group with no separator is logged, and the rest of
                        // that line is dropped; earlier groups on the line are kept.
                        if (intI3 < 0) {
                            PrgSub.arlErrorLog.Add(intPrint2.ToString());
                            intConvErrLine = intPrint2;
                            break;
                        }
                        // Inside a group, the last separator splits part from pin, and all
                        // whitespace is removed from the part. "[U 2 5]" adds ",U2.5".
                        strLeft = strRight.Substring(intJ + 1, intI3 - intJ - 1).Trim(chrSpc);
                        intI2 = strLeft.LastIndexOfAny(chrSpc);
                        if (intI2 < 0) {
                            PrgSub.arlErrorLog.Add(intPrint2.ToString());
                            intConvErrLine = intPrint2;
                            break;
                        }
                        strPinNet += ",";
                        string strParts = strLeft.Substring(0, intI2).Trim(chrSpc);
                        for (intJ = 0; intJ < strParts.Length; intJ++) {
                            if (strParts.Substring(intJ, 1) != " " && strParts.Substring(intJ, 1) != "\t") {
                                strPinNet += strParts.Substring(intJ, 1);
                            }
                        }
                        strPinNet += "." + strLeft.Substring(intI2).Trim(chrSpc);
                        strPinList += "," + intPrint2.ToString();
                    }
                }
                if (strPinNet != "") {
                    arlErrFile.Add(strPinNet);
                    arlErrLine.Add(strPinList);
                }
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12018;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Calls PartsConv18 first, then reads nets between "$NET" and "$END". A line with ';' and
        /// text before it starts a net with that name. The pins follow the ';' or fill lines
        /// without one, in "part-pin" form.
        /// </summary>
        public static void ConvFrom18() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intPrint = 0;
                string strLastNet = "";
                string strLastLine = "";
                string strParm, strLeft;
                int intOrgLine;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                PartsConv18();
                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intPrint = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intOrgLine = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    if (strLine.ToUpper() == "$NET") {
                        intPrint = 1;
                        continue;
                    }
                    // The last net is added only here, so a file without "$END" loses its final
                    // net.
                    if (strLine.ToUpper() == "$END") {
                        if (strLastNet != "") {
                            arlErrFile.Add(strLastNet);
                            arlErrLine.Add(strLastLine);
                        }
                        break;
                    }
                    if (intPrint != 1) {
                        continue;
                    }
                    strParm = "";
                    if (strLine.IndexOf(";") >= 0) {
                        string[] strSplit = strLine.Split(new char[] {';'});
                        // Only the text between the first and second ';' is read as pins. A line
                        // like "; U1-2" has no name, so it adds pins to the current net.
                        if (strSplit.Length >= 2) {
                            strLeft = strSplit[0].Trim(chrSpc);
                            if (strLeft != "") {
                                if (strLastNet != "") {
                                    arlErrFile.Add(strLastNet);
                                    arlErrLine.Add(strLastLine);
                                }
                                strLastNet = strLeft;
                                strLastLine = intOrgLine.ToString();
                            }
                            strParm = strSplit[1];
                        }
                    } else {
                        strParm = strLine;
                    }
                    if (strParm != "") {
                        string[] strSplit = strParm.Split(new char[] {','});
                        for (intJ = 0; intJ < strSplit.Length; intJ++) {
                            if (strSplit[intJ].Trim(chrSpc) == "") {
                                continue;
                            }
                            string x = strSplit[intJ].Trim(chrSpc);
                            int ix = x.LastIndexOf('-');
                            if (x.EndsWith("-") && x.Length > 2) {
                                int iy = x.LastIndexOf('-', x.Length - 2);
                                if (iy >= 0) {
                                    ix = iy;
                                }
                            }
                            if (ix >= 0 && ix < x.Length - 1) {
                                strLastNet += "," + x.Substring(0, ix) + "." + x.Substring(ix + 1);
                                strLastLine += "," + intOrgLine.ToString();
                            }
                        }
                    }
                }
                // arlOutFile is never filled here. With no parts file name set, mode 0 receives
                // the empty list; otherwise mode 1 is used with no parts list at all.
                if (PrgSub.strPartsFileName == "") {
                    ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
                } else {
                    ConvDataSet(1, null, arlErrFile, arlErrLine);
                }
            }
            catch {
                PrgSub.intErrorTrap = 12019;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Calls PartsConv19 first, then reads a "*PART*" section of parts and a nets section that
        /// "*NET" or "*SIG…" lines open. Each "*SIG" line names a net, and the lines after it list
        /// "part.pin" tokens.
        /// </summary>
        public static void ConvFrom19() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intPrint = 0;
                string strLastNet = "";
                string strLastLine = "";
                string strTemp;
                int intOrgLine;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                PartsConv19();
                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intPrint = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intOrgLine = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    if (strLine.StartsWith("*")) {
                        if (strLine.ToUpper().StartsWith("*PART*")) {
                            intPrint = 1;
                            // When a parts file name is set, the parts section is skipped, and its
                            // lines fall to state 0, where nothing reads them.
                            if (PrgSub.strPartsFileName != "") {
                                intPrint = 0;
                            }
                            continue;
                        }
                        // The "*NET" prefix also covers "*NET*", and every variant matches
                        // case-insensitively.
                        if (strLine.ToUpper().StartsWith("*NET*") || strLine.ToUpper().StartsWith("*NET")) {
                            intPrint = 2;
                            strLastNet = "";
                            continue;
                        }
                        if (strLine.ToUpper().StartsWith("*END*") || strLine.ToUpper().StartsWith("*END")) {
                            break;
                        }
                        if (strLine.ToUpper().StartsWith("*SIGNAL*") || strLine.ToUpper().StartsWith("*SIG*") || strLine.ToUpper().StartsWith("*SIG")) {
                            // A "*SIG" line can open the net section on its own. Clearing
                            // strLastNet there drops the last parts record, which shares this
                            // variable, so it is not added as a net.
                            if (intPrint != 2) {
                                intPrint = 2;
                                strLastNet = "";
                            }
                            string[] strSymbS = PrgSub.ParmSplit(strLine);
                            if (strSymbS.Length < 2) {
                                continue;
                            }
                            if (strLastNet != "") {
                                arlErrFile.Add(strLastNet);
                                arlErrLine.Add(strLastLine);
                            }
                            strLastNet = strSymbS[1];
                            strLastLine = intOrgLine.ToString();
                            continue;
                        }
                    }
                    // Lines starting with '*' that match no marker are not skipped; they reach the
                    // section code below like ordinary lines.
                    if (intPrint == 1) {
                        string[] strSymbS = PrgSub.ParmSplit(strLine);
                        if (strSymbS.Length >= 2) {
                            // Fields 2 and 3 are joined by a space to form the value, which fills
                            // both outer fields. "C1 100N 50V" yields "C1,100N 50V,100N 50V".
                            if (strSymbS.Length == 2) {
                                strTemp = strSymbS[1];
                            } else {
                                strTemp = strSymbS[1] + " " + strSymbS[2];
                            }
                            strLastNet = strSymbS[0] + "," + strTemp + "," + strTemp;
                            arlOutFile.Add(strLastNet);
                        }
                    }
                    if (intPrint == 2) {
                        string[] strSymbS = PrgSub.ParmSplit(strLine);
                        for (intJ = 0; intJ < strSymbS.Length; intJ++) {
                            string strPins = strSymbS[intJ].Trim(chrSpc);
                            int intDot = strPins.LastIndexOf('.');
                            // Tokens without a dot, or ending in one, add nothing, so a stray word
                            // on a pin line is dropped without an error.
                            if (intDot >= 0 && intDot < strPins.Length - 1) {
                                strLastNet += "," + strPins.Substring(0, intDot) + "." + strPins.Substring(intDot + 1);
                                strLastLine += "," + intOrgLine.ToString();
                            }
                        }
                    }
                }
                // The check for section 2 keeps a parts record left in strLastNet from being added
                // as a net when the file has no net section.
                if (intPrint == 2 && strLastNet != "") {
                    arlErrFile.Add(strLastNet);
                    arlErrLine.Add(strLastLine);
                }
                if (PrgSub.strPartsFileName == "") {
                    ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
                } else {
                    ConvDataSet(1, null, arlErrFile, arlErrLine);
                }
            }
            catch {
                PrgSub.intErrorTrap = 12020;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a PARTS section of "value = ref, ref;" lines and a NETS section of "name =
        /// part/pin …" lines, ending at "%END". chrSpc2 also trims ';', so trailing semicolons fall
        /// off each token.
        /// </summary>
        public static void ConvFrom20() {
            try {
                string strIn, strLine;
                int intI, intJ;
                int intPrint = 0;
                int intOrgLine;
                char [] chrSpc2 = new char[] {' ', '\t', ';'};
                string strLastNet = "";
                string strLastLine = "";
                string strParm, strLeft, strRight;
                ArrayList arlInFile = new ArrayList();
                ArrayList arlOutFile = new ArrayList();
                ArrayList arlErrFile = new ArrayList();
                ArrayList arlErrLine = new ArrayList();

                ConvDataLoad(ref arlInFile, ref arlErrLine);
                intPrint = 0;
                for (intI = 0; intI < arlInFile.Count; intI++) {
                    intOrgLine = intI + 1;
                    strIn = (string)arlInFile[intI];
                    strLine = strIn.Trim(chrSpc);
                    if (strLine.Length < 1) {
                        continue;
                    }
                    if (strLine.ToUpper() == "PARTS") {
                        intPrint = 1;
                        continue;
                    }
                    if (strLine.ToUpper() == "NETS") {
                        intPrint = 2;
                        strLastNet = "";
                        continue;
                    }
                    // Other lines starting with '%' are skipped. "%END" adds the open net only if
                    // the nets section was reached, and ends the scan.
                    if (strLine.StartsWith("%")) {
                        if (strLine.ToUpper() == "%END") {
                            if (intPrint == 2 && strLastNet != "") {
                                arlErrFile.Add(strLastNet);
                                arlErrLine.Add(strLastLine);
                            }
                            break;
                        }
                        continue;
                    }
                    if (intPrint == 1) {
                        strParm = "";
                        strRight = "";
                        // A parts line needs '=': the value comes before it and the references
                        // after it. A line without '=' leaves strRight empty and adds nothing.
                        if (strLine.IndexOf("=") >= 0) {
                            string[] strSymbS = strLine.Split(new char[] {'='});
                            if (strSymbS.Length >= 2) {
                                strRight = strSymbS[0].Trim(chrSpc);
                                strParm = strSymbS[1];
                            }
                        } else {
                            strParm = strLine;
                        }
                        if (strParm != "" && strRight != "") {
                            string[] strSymsS = strParm.Split(new char[] {','});
                            foreach (string hsParm in strSymsS) {
                                strLeft = hsParm.Trim(chrSpc2);
                                if (strLeft != "") {
                                    // Each reference gets its own record with an empty third
                                    // field. "10K = R1, R2;" yields "R1,10K," and "R2,10K,".
                                    strLastNet = strLeft + "," + strRight + ",";
                                    arlOutFile.Add(strLastNet);
                                }
                            }
                        }
                        continue;
                    }
                    if (intPrint == 2) {
                        strParm = "";
                        // A line with '=' starts a new net. A line without one adds its pins to
                        // the current net.
                        if (strLine.IndexOf("=") >= 0) {
                            string[] strSymbS = strLine.Split(new char[] {'='});
                            if (strSymbS.Length >= 2) {
                                if (strLastNet != "") {
                                    arlErrFile.Add(strLastNet);
                                    arlErrLine.Add(strLastLine);
                                }
                                strLastNet = strSymbS[0].Trim(chrSpc);
                                strLastLine = intOrgLine.ToString();
                                strParm = strSymbS[1];
                            }
                        } else {
                            strParm = strLine;
                        }
                        if (strParm != "") {
                            string[] strSymbS = PrgSub.ParmSplit(strParm);
                            for (intJ = 0; intJ < strSymbS.Length; intJ++) {
                                if (strSymbS[intJ].Trim(chrSpc2) == "") {
                                    continue;
                                }
                                string hsParm = strSymbS[intJ].Trim(chrSpc2);
                                int intI2 = hsParm.LastIndexOf('/');
                                // The last '/' splits part from pin, so "U1/3" becomes "U1.3". A
                                // token with no '/', or ending in '/', is dropped.
                                if (intI2 >= 0 && intI2 < hsParm.Length - 1) {
                                    strLastNet += "," + hsParm.Substring(0, intI2) + "." + hsParm.Substring(intI2 + 1);
                                    strLastLine += "," + intOrgLine.ToString();
                                }
                            }
                        }
                    }
                }
                // There is no flush after the loop, so the last net reaches ConvDataSet only if
                // "%END" was read.
                ConvDataSet(0, arlOutFile, arlErrFile, arlErrLine);
            }
            catch {
                PrgSub.intErrorTrap = 12021;
            }
            bolConvAlive = false;
        }
    }
}
