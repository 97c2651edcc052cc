/*
 * Turns netlist text in eleven input layouts into one shared form for ConvDataSet. Each ConvFromNN
 * method loads the input lines through ConvDataLoad and walks them once, tracking which section it
 * is in. From them it builds comma-separated part entries and net entries shaped name,A.B,C.D,
 * plus, at the same index as each net, a string of the one-based input lines that net came from. A
 * bad line does not stop the parse: its number is added to PrgSub.arlErrorLog and stored in
 * intConvErrLine. Every method clears bolConvAlive on exit and, if anything threw, leaves a
 * layout-specific code in PrgSub.intErrorTrap.
 */
using System;

namespace Smart_NET {
    internal partial class Convert {

        /// <summary>
        /// Parses a layout split by %NET and %PART headers, in which names may be wrapped in
        /// backslashes and values are read with QuoValueGet using '\\' as the quote character.
        /// intStep is 0 before any header, 1 inside %NET and 2 inside %PART.
        /// </summary>
        public static void ConvFrom39 () {
            try {
                String spcNext;
                int i, j, intStep, intSplOut;
                String strPrtPre = "";
                String strErrLin = "";
                String spcPart;
                String spcPad = "";
                String spcPadAdd;
                String strTmpLin = "";
                // Set by QuoValueGet through its ref parameter; the pair loops below read a
                // nonzero value after the first pair as the normal end of a line.
                int intErrTrap = 0;

                // arlPartAdd collects part entries, arlNetAdd finished nets, and arlNetAdd2 the
                // line-number string for the net at the same index.
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetPre = new System.Collections.ArrayList();
                // The loop below reads the input lines from arlNetPre; index j in that list is
                // reported as input line j + 1.
                ConvDataLoad(ref arlNetPre, ref arlNetAdd2);

                intStep = 0;
                for (j = 0; j < arlNetPre.Count; j++) {
                    intSplOut = j + 1;
                    spcNext = (String)arlNetPre[j];
                    if (spcNext.Length < 1) continue;

                    // Lines starting with % are headers and never carry data; a % line other than
                    // %NET or %PART is skipped without changing the section.
                    if (spcNext[0] == '%') {
                        if (spcNext.ToUpper() == "%NET") {
                            // strPrtPre is reused as scratch for part entries in the %PART
                            // section, so it is cleared when nets follow parts; otherwise the
                            // first net name would store the last part entry as if it were a net.
                            if (intStep == 2) strPrtPre = "";
                            intStep = 1;
                        }
                        if (spcNext.ToUpper() == "%PART") {
                            // Leaving a net section for parts stores the net still being built,
                            // because the name-driven flush below only runs inside the net
                            // section.
                            if (intStep == 1 && strPrtPre != "") {
                                arlNetAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            intStep = 2;
                            strPrtPre = "";
                        }
                        continue;
                    }

                    if (intStep == 1) {
                        // The first token ends at the first space, or at the first tab when the
                        // line has no space; a line with neither is skipped. i is then handed to
                        // QuoValueGet by reference as its position in the line.
                        i = spcNext.IndexOf(' ');
                        if (i < 0) i = spcNext.IndexOf('\t');
                        if (i < 0) continue;

                        spcPart = spcNext.Substring(0, i);

                        if (spcPart != "*") { // In case of continuation of net, there is no net name.
                            // A new name closes the previous net, so each net is stored one step
                            // late and the last one is stored after the loop.
                            if (strPrtPre != "") {
                                arlNetAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            // A name wrapped in backslashes loses them, so \VCC\ becomes VCC; a
                            // bare \\ is kept as it is, since stripping it would leave nothing.
                            if (spcPart.StartsWith("\\") && spcPart.EndsWith("\\")) {
                                if (spcPart.Length > 2) // Avoid "\\"
                                {
                                    spcPart = spcPart.Substring(1, spcPart.Length - 2);
                                }
                            }
                            strPrtPre = spcPart;
                            // strErrLin starts with the line holding the name; every pair adds its
                            // own line number, so a net continued on * lines keeps a number for
                            // each pair.
                            strErrLin = intSplOut.ToString();
                        }

                        // Reads value pairs until QuoValueGet sets intErrTrap. A failure on the
                        // first pair marks the line as bad; a failure after at least one pair is
                        // the ordinary end of the line, so the flag is cleared before leaving.
                        for (int k = 1;; k++) {
                            spcPadAdd = QuoValueGet('\\', spcNext, ref i, ref intErrTrap);
                            if (intErrTrap != 0) {
                                if (k > 1) {
                                    intErrTrap = 0;
                                    break;
                                }
                                PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                intConvErrLine = intSplOut;
                                break;
                            }
                            // An empty first value rejects the rest of the line; pairs already
                            // appended from this line stay in the net.
                            if (spcPadAdd == "") {
                                PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                intConvErrLine = intSplOut;
                                break;
                            }
                            // The two values of a pair must be joined by '-' exactly at position
                            // i; if the line ends there or another character follows, the line is
                            // logged and reading stops.
                            if (spcNext.Length <= i || spcNext.Substring(i, 1) != "-") {
                                PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                intConvErrLine = intSplOut;
                                break;
                            }
                            spcPad = QuoValueGet('\\', spcNext, ref i, ref intErrTrap);
                            if (intErrTrap != 0) {
                                PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                intConvErrLine = intSplOut;
                                break;
                            }
                            strPrtPre = strPrtPre + "," + spcPadAdd + "." + spcPad;
                            strErrLin = strErrLin + "," + intSplOut;
                        }
                    }

                    // Part section: the first token names the group, or * reuses the previous one,
                    // and each value read after it becomes a separate part entry.
                    if (intStep == 2) {
                        i = spcNext.IndexOf(' ');
                        if (i < 0) i = spcNext.IndexOf('\t');
                        if (i >= 0) {
                            spcPart = spcNext.Substring(0, i);

                            if (spcPart != "*") { // In case of continuation of pads, there is no part name.
                                if (spcPart.StartsWith("\\") && spcPart.EndsWith("\\")) {
                                    if (spcPart.Length > 2) // Avoid "\\"
                                    {
                                        spcPart = spcPart.Substring(1, spcPart.Length - 2);
                                    }
                                }
                                // strTmpLin keeps its value across lines, which is what lets a *
                                // line add entries under the last named group.
                                strTmpLin = spcPart;
                            }

                            // Each value read yields an entry value,,group with an empty middle
                            // field, so a line with three values adds three entries sharing the
                            // same last field.
                            for (int k = 1;; k++) {
                                spcPadAdd = QuoValueGet('\\', spcNext, ref i, ref intErrTrap);
                                if (intErrTrap != 0) {
                                    if (k > 1) {
                                        intErrTrap = 0;
                                        break;
                                    }
                                    PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                    intConvErrLine = intSplOut;
                                    break;
                                }
                                if (spcPadAdd == "") {
                                    PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                    intConvErrLine = intSplOut;
                                    break;
                                }

                                strPrtPre = spcPadAdd + ",," + strTmpLin;
                                arlPartAdd.Add(strPrtPre);
                            }
                        }
                    }
                }
                // Stores the final net when the input ends inside a %NET section; a net open
                // before a %PART header was already stored there.
                if (intStep == 1 && strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }
                // The leading 0 is passed by every layout here except ConvFrom44 when a parts file
                // name is set.
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // Any exception abandons the whole conversion; 12040 identifies this layout in the
                // shared error trap.
                PrgSub.intErrorTrap = 12040;
            }

            // Reached after success or failure alike, because the catch swallows every exception.
            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a layout with bare PART and NET header lines. Part lines give two shared fields
        /// and then any number of further names; net lines begin with name: followed by
        /// comma-separated tokens, and lines without a colon continue the current net.
        /// </summary>
        public static void ConvFrom40 () {
            try {
                String spcNext, strBuf;
                int i, j, intStep;
                String strPrtPre = "";
                String strErrLin = "";
                // chrFrt splits part lines on comma, colon and semicolon; chrSeco splits a net
                // line at colon or semicolon; chrFrtTrd strips blanks and semicolons from the ends
                // of continuation lines.
                char[] chrFrt = {',', ':', ';'};
                char[] chrSeco = {':', ';'};
                char[] chrFrtTrd = {' ', '\t', ';'};
                String[] strFrtWrk;
                String[] strSecoWrk;
                String[] strTrdWrk;
                String spcPart = "";
                String spcPad = "";
                int intSplLin;

                System.Collections.ArrayList arlNetPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                ConvDataLoad(ref arlNetPre, ref arlNetAdd2);

                intStep = 0;
                for (j = 0; j < arlNetPre.Count; j++) {
                    intSplLin = j + 1;
                    spcNext = (String)arlNetPre[j];
                    if (spcNext.Length < 1) continue;

                    // Headers must equal PART or NET apart from case; any surrounding spaces make
                    // them ordinary data lines.
                    if (spcNext.ToUpper() == "PART") {
                        intStep = 1;
                    } else if (spcNext.ToUpper() == "NET") {
                        intStep = 2;
                        // strPrtPre may still hold the last part entry, so it is cleared before
                        // the first net name can flush it as a net.
                        strPrtPre = "";
                    } else {
                        if (intStep == 1) {
                            // Empty pieces from adjacent delimiters count toward the minimum of
                            // three but are skipped below, so the first two non-empty pieces
                            // become spcPad and spcPart and each later one becomes an entry.
                            strFrtWrk = spcNext.Split(chrFrt);
                            if (strFrtWrk.Length < 3) {
                                intSplLin = j + 1;
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            i = 0;
                            for (int k = 0; k < strFrtWrk.Length; k++) {
                                if (strFrtWrk[k].Length < 1) continue;
                                i++;
                                switch (i) {
                                    case 1:
                                        // spcPad and spcPart keep their values from an earlier
                                        // line if this line has too few non-empty pieces to reset
                                        // them.
                                        spcPad = strFrtWrk[k].Trim();
                                        break;
                                    case 2:
                                        spcPart = strFrtWrk[k].Trim();
                                        break;
                                    default:
                                        // Example: A:B,C,D yields the entries C,A,B and D,A,B.
                                        strPrtPre = strFrtWrk[k].Trim() + "," + spcPad + "," + spcPart;
                                        arlPartAdd.Add(strPrtPre);
                                        break;
                                }
                            }
                        }

                        if (intStep == 2) {
                            if (spcNext.IndexOf(":") >= 0) { // Maybe it is a net name.
                                // A colon starts a new net, so the net built so far is stored
                                // before the name is replaced.
                                if (strPrtPre != "") {
                                    arlNetAdd.Add(strPrtPre);
                                    arlNetAdd2.Add(strErrLin);
                                }
                                // The name is the text before the first colon or semicolon, and
                                // only the text up to the next one is read as pins.
                                strSecoWrk = spcNext.Split(chrSeco);
                                if (strSecoWrk.Length >= 2) {
                                    strPrtPre = strSecoWrk[0].Trim();
                                    strErrLin = intSplLin.ToString();
                                    strBuf = strSecoWrk[1];
                                } else {
                                    PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                    intConvErrLine = intSplLin;
                                    continue;
                                }
                            } else
                                strBuf = spcNext.Trim(chrFrtTrd);

                            // Each non-blank token adds one comma and one line number whether or
                            // not it can be split, so fields and line numbers stay in step.
                            strTrdWrk = strBuf.Split(',');
                            for (int k = 0; k < strTrdWrk.Length; k++) {
                                if (strTrdWrk[k].Trim() != "") {
                                    strPrtPre += ",";
                                    String strTmpWrk = strTrdWrk[k].Trim(chrSpc);
                                    // The token is split at its last '-'. When it ends in '-', the
                                    // split moves to the '-' before that one, so U2-3- becomes
                                    // U2.3- and the trailing hyphen stays with the second part.
                                    i = strTmpWrk.LastIndexOf('-');
                                    if (strTmpWrk.EndsWith("-") && strTmpWrk.Length > 2) // 4047-
                                    {
                                        int intRhfpos = strTmpWrk.LastIndexOf('-', strTmpWrk.Length - 2);
                                        if (intRhfpos >= 0) i = intRhfpos;
                                    }
                                    // A token with no usable '-', or whose only '-' is its last
                                    // character, contributes just the empty field added above.
                                    if (i >= 0 && i < strTmpWrk.Length - 1) {
                                        strPrtPre = strPrtPre + strTmpWrk.Substring(0, i) + "." + strTmpWrk.Substring(i + 1);
                                    }
                                    strErrLin = strErrLin + "," + intSplLin;
                                }
                            }
                        }
                    }
                }
                // A net still open at the end is stored only if the input ended in the NET
                // section.
                if (intStep == 2 && strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // 12041 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12041;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a layout with %PART and %NET headers whose lines are split into fields by
        /// PrgSub.ParmSplit; a line holding only $ ends the input.
        /// </summary>
        public static void ConvFrom41 () {
            try {
                String spcNext;
                int j, intStep;
                String strPrtPre = "";
                String strErrLin = "";
                String[] strFrtWrk;
                int intSplLin;

                System.Collections.ArrayList arlNetPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                ConvDataLoad(ref arlNetPre, ref arlNetAdd2);

                intStep = 0;
                for (j = 0; j < arlNetPre.Count; j++) {
                    intSplLin = j + 1;
                    spcNext = (String)arlNetPre[j];
                    if (spcNext.Length < 1) continue;

                    if (spcNext.ToUpper() == "%PART") {
                        intStep = 1;
                    } else if (spcNext.ToUpper() == "%NET") {
                        intStep = 2;
                        // strPrtPre held the last part entry, so it is cleared before nets begin.
                        strPrtPre = "";
                    } else {
                        // The $ line stores the pending net and stops reading; no flush follows
                        // the loop, so this is the only place the last net is stored.
                        if (spcNext == "$") {
                            if (strPrtPre != "") {
                                arlNetAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            intStep = 0;
                            break;
                        }
                        if (intStep == 1) {
                            // At least two fields are required; the entry is second,first followed
                            // by an empty third field, so fields A and B give B,A,.
                            strFrtWrk = PrgSub.ParmSplit(spcNext);
                            if (strFrtWrk.Length < 2) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            strPrtPre = strFrtWrk[1] + "," + strFrtWrk[0] + ",";
                            arlPartAdd.Add(strPrtPre);
                        }

                        if (intStep == 2) {
                            // Field 0 is the net name, or * to continue the previous net; each
                            // later field is split at '-' by the same rule as the NET section of
                            // ConvFrom40.
                            strFrtWrk = PrgSub.ParmSplit(spcNext);
                            for (int i = 0; i < strFrtWrk.Length; i++) {
                                if (i == 0) {
                                    if (strFrtWrk[i] != "*") {
                                        if (strPrtPre != "") {
                                            arlNetAdd.Add(strPrtPre);
                                            arlNetAdd2.Add(strErrLin);
                                        }
                                        strPrtPre = strFrtWrk[i];
                                        strErrLin = intSplLin.ToString();
                                    }
                                } else {
                                    // The comma and the line number are added for every field,
                                    // even when the token has no usable '-'.
                                    strPrtPre += ",";
                                    String strTmpWrk = strFrtWrk[i].Trim(chrSpc);
                                    int intRhfPos = strTmpWrk.LastIndexOf('-');
                                    if (strTmpWrk.EndsWith("-") && strTmpWrk.Length > 2) // 4047-
                                    {
                                        int intRhfGot = strTmpWrk.LastIndexOf('-', strTmpWrk.Length - 2);
                                        if (intRhfGot >= 0) intRhfPos = intRhfGot;
                                    }
                                    if (intRhfPos >= 0 && intRhfPos < strTmpWrk.Length - 1) {
                                        strPrtPre = strPrtPre + strTmpWrk.Substring(0, intRhfPos) + "." + strTmpWrk.Substring(intRhfPos + 1);
                                    }
                                    strErrLin = strErrLin + "," + intSplLin;
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // 12042 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12042;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a parenthesised layout with a (COMPONENTS block of two-field lines and a (NODES
        /// block holding one ( group per net.
        /// </summary>
        public static void ConvFrom42 () {
            try {
                // OrCAD 3
                String spcNext;
                int j;
                // intStep is 1 in the components block, 2 in the nodes block between groups, 3
                // inside a net group, and 0 after a ) that closes a block.
                int intStep = 0;
                String strPrtPre = "";
                String strErrLin = "";
                String[] strFrtWrk;
                int intSplLin;

                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();

                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);

                for (j = 0; j < arlPartPre.Count; j++) {
                    intSplLin = j + 1;
                    spcNext = (String)arlPartPre[j];
                    if (spcNext.Length < 1) continue;

                    // Headers are compared with the whole untrimmed line in upper case, so leading
                    // spaces stop them from matching.
                    if (spcNext.ToUpper() == "(COMPONENTS") {
                        intStep = 1;
                    } else if (spcNext.ToUpper() == "(NODES") {
                        intStep = 2;
                    } else if (intStep == 2 && spcNext.StartsWith("(")) {
                        intStep = 3;
                        if (spcNext.Length > 1) {
                            strPrtPre = spcNext.Substring(1);
                            strErrLin = intSplLin.ToString();
                        }
                    } else if (spcNext.StartsWith(")")) {
                        if (intStep == 3) {
                            if (strPrtPre != "") {
                                // In this method arlPartAdd receives nets and arlNetAdd receives
                                // components; the final call swaps them back into place.
                                arlPartAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            intStep = 2;
                        } else {
                            intStep = 0;
                        }
                    } else if (spcNext.ToUpper() == "),ORCAD") {
                        intStep = 0;
                        break;
                    } else {
                        if (intStep == 1) {
                            // A component line needs exactly two comma fields and becomes
                            // first,,second with an empty middle field.
                            strFrtWrk = spcNext.Split(',');
                            if (strFrtWrk.Length < 1) {
                                continue;
                            }
                            if (strFrtWrk.Length != 2) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            strPrtPre = strFrtWrk[0].Trim() + ",," + strFrtWrk[1].Trim();
                            arlNetAdd.Add(strPrtPre);
                        }

                        if (intStep == 3) {
                            // Inside a group each line must be exactly A,B and adds ,A.B plus its
                            // line number; other field counts are logged and skipped.
                            strFrtWrk = spcNext.Split(',');
                            if (strFrtWrk.Length >= 1) {
                                if (strFrtWrk.Length != 2) {
                                    PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                    intConvErrLine = intSplLin;
                                    continue;
                                }
                                strPrtPre += "," + strFrtWrk[0].Trim() + "." + strFrtWrk[1].Trim();
                                strErrLin = strErrLin + "," + intSplLin;
                            }
                        }
                    }
                }
                // Passing arlNetAdd first and arlPartAdd second puts the components in the parts
                // position and the nets in the nets position, as the other layouts do.
                ConvDataSet(0, arlNetAdd, arlPartAdd, arlNetAdd2);
            }
            catch {
                // 12043 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12043;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a nested-parenthesis layout in which each part group holds node lines for its
        /// pins, and gathers those pins under their net names in a Hashtable.
        /// </summary>
        public static void ConvFrom43 () {
            try {
                String spcNext, strKeyPre = "", strPrtPre;
                int i, j, k, intPart, intMode;
                String strPrtEnd = "";
                String strErrLin = "";
                String net, pin = "";
                String strPad = "";
                // hshNet maps a net name to its pin list and hshErr maps the same key to its
                // line-number list; both are always written together.
                System.Collections.Hashtable hshNet = new System.Collections.Hashtable();
                System.Collections.Hashtable hshErr = new System.Collections.Hashtable();
                int intSplLin;

                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);

                // intMode tracks nesting depth: 1 on a part line and 2 on a node line inside a
                // part. intPart is the number of non-empty fields on the first part line and is
                // the count later part lines are measured against.
                intMode = 0;
                intPart = 0;
                for (j = 0; j < arlPartPre.Count; j++) {
                    intSplLin = j + 1;
                    spcNext = (String)arlPartPre[j];
                    if (spcNext.Length < 1) continue;

                    String[] strFrtWrk = PrgSub.ParmSplit(spcNext);
                    // Levels are counted before the checks below, so a node line's ( already puts
                    // it at depth 2 and it is not taken for a part line.
                    if (strFrtWrk.Length >= 1 && strFrtWrk[0] == "(") {
                        if (spcNext.ToUpper().IndexOf("ORCAD") < 0 || spcNext.ToUpper().IndexOf("PCB") < 0) {
                            intMode++; // The header line is not counted.
                        }
                    }

                    if (intMode == 1 && strFrtWrk.Length >= 1 && strFrtWrk[0] == "(") {
                        strPrtPre = "";
                        // intPart is fixed from the first part line only and never recomputed.
                        if (intPart == 0) {
                            for (k = 0; k < strFrtWrk.Length; k++) {
                                if (strFrtWrk[k].Length < 1) continue;
                                intPart++;
                            }
                        }
                        i = 0;
                        // k is the raw field index and i counts non-empty fields. Fields 2, 3 and
                        // 4 build the entry third,second,fourth, so ( X A B C gives B,A,C; any
                        // non-empty field beyond intPart is added after a space.
                        for (k = 0; k < strFrtWrk.Length; k++) {
                            if (strFrtWrk[k].Length < 1) continue;
                            i++;
                            if (k == 2) {
                                pin = strFrtWrk[k].Trim();
                            }
                            if (k == 3) {
                                // strPad keeps this part's field 3 for the node lines nested under
                                // it.
                                strPad = strFrtWrk[k].Trim();
                                strPrtPre = strPad + "," + pin;
                            }
                            if (k == 4) {
                                strPrtPre = strPrtPre + "," + strFrtWrk[k].Trim();
                            }
                            if (intPart - i < 0) { // Value & Library name may be separated by space.
                                strPrtPre = strPrtPre + " " + strFrtWrk[k].Trim();
                            }
                        }
                        // An empty result is logged as a bad part line instead of being stored.
                        if (strPrtPre != "") {
                            arlPartAdd.Add(strPrtPre);
                        } else {
                            PrgSub.arlErrorLog.Add(intSplLin.ToString());
                            intConvErrLine = intSplLin;
                        }
                    }

                    // On a node line the leading ( is skipped; the next field is joined after the
                    // enclosing part's strPad, and the one after that names the net.
                    if (intMode == 2) {
                        i = 0;
                        for (k = 0; k < strFrtWrk.Length; k++) {
                            if (strFrtWrk[k].Length < 1) continue;
                            if (i == 0 && strFrtWrk[k] == "(") {
                                continue;
                            }
                            i++;
                            switch (i) {
                                case 1:
                                    strKeyPre = strFrtWrk[k].Trim();
                                    break;
                                case 2:
                                    net = strFrtWrk[k].Trim();
                                    if (!hshNet.Contains(net)) {
                                        hshNet[net] = strPad + "." + strKeyPre;
                                        hshErr[net] = intSplLin.ToString() + "," + intSplLin;
                                    } else {
                                        hshNet[net] = hshNet[net] + "," + strPad + "." + strKeyPre;
                                        hshErr[net] = hshErr[net] + "," + intSplLin;
                                    }
                                    break;
                            }
                        }
                    }

                    // A final ) closes a level after the line has been handled, so a group opened
                    // and closed on one line is still processed at its own depth.
                    if (strFrtWrk.Length >= 1 && strFrtWrk[strFrtWrk.Length - 1] == ")") {
                        intMode--;
                    }
                }

                // Nets come out in Hashtable enumeration order, not input order; each becomes
                // name,pins with its line list at the same index.
                foreach (String hshKey in hshNet.Keys) {
                    strPrtEnd = hshKey + ",";
                    strPrtEnd += (String)hshNet[hshKey];
                    arlNetAdd.Add(strPrtEnd);
                    strErrLin = (String)hshErr[hshKey];
                    arlNetAdd2.Add(strErrLin);
                }

                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // 12044 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12044;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a whitespace-separated layout where a six-field line whose last field starts with
        /// NET( names a net and a three-field line ending in NET(ADD) adds a pin to it.
        /// </summary>
        public static void ConvFrom44 () {
            try {
                String spcNext;
                int j, intSplOut;
                String strPrtPre = "";
                String strErrLin = "";
                char[] chrFrt = {' ', '\t'};
                String[] strFrtWrk;

                System.Collections.ArrayList arlNetPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();

                // Parts are handled by PartsConv44 before the net lines are read; this method
                // never adds to arlPartAdd.
                PartsConv44();
                ConvDataLoad(ref arlNetPre, ref arlNetAdd2);

                for (j = 0; j < arlNetPre.Count; j++) {
                    intSplOut = j + 1;
                    spcNext = (String)arlNetPre[j];
                    if (spcNext.Length < 1) continue;

                    // Split yields an empty field for every extra space or tab, so the field
                    // counts below only match lines with single separators.
                    strFrtWrk = spcNext.Split(chrFrt);
                    // Requiring at least six characters means text follows NET(; only field 0, the
                    // net name, is kept from this line.
                    if (strFrtWrk.Length == 6 && strFrtWrk[5].Length >= 6 && strFrtWrk[5].ToUpper().StartsWith("NET(")) {
                        if (strPrtPre != "") {
                            arlNetAdd.Add(strPrtPre);
                            arlNetAdd2.Add(strErrLin);
                        }
                        strPrtPre = strFrtWrk[0];
                        strErrLin = intSplOut.ToString();
                    }
                    // Example: U1 7 NET(ADD) appends ,U1.7 to the current net and one more line
                    // number.
                    if (strFrtWrk.Length == 3 && strFrtWrk[2].ToUpper() == "NET(ADD)") {
                        strPrtPre = strPrtPre + "," + strFrtWrk[0] + "." + strFrtWrk[1];
                        strErrLin = strErrLin + "," + intSplOut.ToString();
                    }
                }
                // Stores the last net, since each net is otherwise stored only when the next one
                // is named.
                if (strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }

                // Without a parts file name the empty arlPartAdd is passed with 0; with one, 1 and
                // no parts list are passed.
                if (PrgSub.strPartsFileName == "") {
                    ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
                } else {
                    ConvDataSet(1, null, arlNetAdd, arlNetAdd2);
                }
            }
            catch {
                // 12045 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12045;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Reads only the (NODES block of a parenthesised layout into nets, then builds the parts
        /// list from those nets through ConvNetLstToPartsLst.
        /// </summary>
        public static void ConvFrom46 () {
            try {
                String spcNext, strChof;
                int j;
                int intStep = 0;
                String strPrtPre = "";
                String strErrLin = "";
                char[] chrFrt = {' ', '\t'};
                String[] strFrtWrk;

                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();

                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);

                for (j = 0; j < arlPartPre.Count; j++) {
                    int intSplOut = j + 1;
                    spcNext = (String)arlPartPre[j];
                    // Spaces and tabs are trimmed from both ends first, so indented headers and
                    // group lines still match.
                    strChof = spcNext.Trim(chrFrt);
                    if (strChof.Length < 1) {
                        continue;
                    }

                    if (strChof.ToUpper() == "(NODES") {
                        intStep = 1;
                    } else if (intStep == 1 && strChof.StartsWith("(")) {
                        intStep = 2;
                        if (strChof.Length > 1) {
                            strPrtPre = strChof.Substring(1);
                            strErrLin = intSplOut.ToString();
                        }
                    } else if (strChof.StartsWith(")")) {
                        // A ) ends the group and stores its net; outside a group it leaves the
                        // nodes block.
                        if (intStep == 2) {
                            if (strPrtPre != "") {
                                arlNetAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            intStep = 1;
                        } else {
                            intStep = 0;
                        }
                    } else {
                        if (intStep == 2) {

                            strFrtWrk = strChof.Split(',');
                            if (strFrtWrk.Length >= 1) {
                                // A line that is not exactly A,B is logged, and parsing carries on
                                // with the next line.
                                if (strFrtWrk.Length != 2) {
                                    PrgSub.arlErrorLog.Add(intSplOut.ToString());
                                    intConvErrLine = intSplOut;
                                } else {
                                    strPrtPre += "," + strFrtWrk[0].Trim() + "." + strFrtWrk[1].Trim();
                                    strErrLin = strErrLin + "," + intSplOut;
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
                // arlPartAdd is passed empty; parts are derived from nets only when at least one
                // net was stored.
                if (arlNetAdd.Count > 0) ConvNetLstToPartsLst();
            }
            catch {
                // 12046 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12046;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a layout with *PARTS and *NET sections whose fields are single-quoted values read
        /// through QuoValueGet; lines starting with # are comments.
        /// </summary>
        public static void ConvFrom47 () {
            try {
                String spcNext, spcStep, spcPart;
                int i, j, intStep;
                String strPrtPre = "";
                String strErrLin = "";
                char chrQuo = '\'';
                int intErrTrap = 0;
                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                int intSplLin;
                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);
                intStep = 0;
                for (j = 0; j < arlPartPre.Count; j++) {
                    intSplLin = j + 1;
                    spcNext = (String)arlPartPre[j];
                    if (spcNext.Length < 1) continue;
                    if (spcNext[0] == '#') continue;
                    // Section markers may appear anywhere on a line in any case but need the
                    // trailing space; the *PARTS test runs before the *NET one.
                    if (spcNext.ToUpper().IndexOf("*PARTS ") >= 0) {
                        intStep = 1;
                        continue;
                    }
                    if (spcNext.ToUpper().IndexOf("*NET ") >= 0) {
                        intStep = 2;
                        strPrtPre = "";
                        continue;
                    }

                    if (intStep == 1) {
                        // Each part line is read from position 0; if the two quoted values are R1
                        // and 10K the entry is R1,,10K.
                        int intRhfPos = 0;
                        spcStep = QuoValueGet(chrQuo, spcNext, ref intRhfPos, ref intErrTrap);
                        if (intErrTrap != 0) {
                            intSplLin = j + 1;
                            PrgSub.arlErrorLog.Add(intSplLin.ToString());
                            intConvErrLine = intSplLin;
                            continue;
                        }
                        strPrtPre = spcStep;
                        spcStep = QuoValueGet(chrQuo, spcNext, ref intRhfPos, ref intErrTrap);
                        if (intErrTrap != 0) {
                            intSplLin = j + 1;
                            PrgSub.arlErrorLog.Add(intSplLin.ToString());
                            intConvErrLine = intSplLin;
                            continue;
                        }
                        strPrtPre = strPrtPre + ",," + spcStep;
                        arlPartAdd.Add(strPrtPre);
                    }

                    if (intStep == 2) {
                        // A line containing *WIDTH= starts a new net named by its first quoted
                        // value, and the net built so far is stored first.
                        if (spcNext.ToUpper().IndexOf("*WIDTH=") >= 0) {
                            int intRhfPos = 0;
                            spcStep = QuoValueGet(chrQuo, spcNext, ref intRhfPos, ref intErrTrap);
                            if (intErrTrap != 0) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            if (strPrtPre != "") {
                                arlNetAdd.Add(strPrtPre);
                                arlNetAdd2.Add(strErrLin);
                            }
                            strPrtPre = spcStep;
                            strErrLin = intSplLin.ToString();
                            continue;
                        }
                        // Other net lines are read as pairs of quoted values from position 0; the
                        // first QuoValueGet failure ends the line, which counts as an error only
                        // on the first pair.
                        int intRhfPosStp = 0;
                        for (i = 1;; i++) {
                            spcStep = QuoValueGet(chrQuo, spcNext, ref intRhfPosStp, ref intErrTrap);
                            if (intErrTrap != 0) {
                                if (i > 1) {
                                    intErrTrap = 0;
                                    break;
                                }
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                break;
                            }
                            // An empty value in either place of a pair rejects the rest of the
                            // line; pairs already read from it stay in the net.
                            if (spcStep == "") {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                break;
                            }
                            spcPart = spcStep;
                            spcStep = QuoValueGet(chrQuo, spcNext, ref intRhfPosStp, ref intErrTrap);
                            if (intErrTrap != 0) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                break;
                            }
                            if (spcStep == "") {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                break;
                            }
                            // Example: values U1 and 4 append ,U1.4 and one more line number.
                            strPrtPre = strPrtPre + "," + spcPart + "." + spcStep;
                            strErrLin = strErrLin + "," + intSplLin;
                        }
                    }
                }
                // The last net is stored only if the input ended in the *NET section.
                if (intStep == 2 && strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // 12047 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12047;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a layout with PARTS and NETS sections; part lines read name = value % other, and
        /// net statements read name = A/B ... and may run over several lines up to a semicolon.
        /// Lines starting with % are skipped.
        /// </summary>
        public static void ConvFrom50 () {
            try {
                String spcNext, spcDlit;
                int i, intStep;
                String strPrtPre = "";
                String strErrLin = "";
                char[] chrFrt = {' ', ';'};
                char[] chrSeco = {' ', ';'};
                String[] strFrtWrk;
                String[] strSecoWrk;
                int intSplLin;

                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();

                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);

                intStep = 0;
                for (i = 0; i < arlPartPre.Count; i++) {
                    intSplLin = i + 1;
                    String strChof;
                    strChof = (String)arlPartPre[i];
                    // Lines are trimmed with chrSpc before any test, so the % check and the
                    // headers see the trimmed text.
                    spcNext = strChof.Trim(chrSpc);
                    if (spcNext.Length < 1) continue;
                    if (spcNext.StartsWith("%")) continue;

                    if (spcNext.ToUpper() == "PARTS") {
                        intStep = 1;
                    } else if (spcNext.ToUpper() == "NETS") {
                        intStep = 2;
                        strPrtPre = "";
                    } else {
                        if (intStep == 1) {
                            // A part line needs exactly one '=' and one '%' on its right side; A =
                            // B % C gives the entry B,C,A.
                            strFrtWrk = spcNext.Split('=');
                            if (strFrtWrk.Length != 2) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            spcDlit = strFrtWrk[0].Trim();
                            strSecoWrk = strFrtWrk[1].Split('%');
                            if (strSecoWrk.Length != 2) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                                continue;
                            }
                            strPrtPre = strSecoWrk[0].Trim(chrFrt) + "," + strSecoWrk[1].Trim() + "," + spcDlit;
                            arlPartAdd.Add(strPrtPre);
                        }

                        if (intStep == 2) {
                            // A line with one '=' replaces strPrtPre with a new name without
                            // storing the old text; a net is stored only by the line that holds
                            // its ';'.
                            strFrtWrk = spcNext.Split('=');
                            if (strFrtWrk.Length == 2) {
                                strPrtPre = strFrtWrk[0].Trim();
                                strErrLin = intSplLin.ToString();
                                strSecoWrk = strFrtWrk[1].Split(chrSeco);
                            } else {
                                strSecoWrk = strFrtWrk[0].Split(chrSeco);
                            }
                            // Tokens split on spaces and semicolons each add a comma and a line
                            // number, and the last '/' divides them, so U1/3 becomes U1.3.
                            for (int k = 0; k < strSecoWrk.Length; k++) {
                                if (strSecoWrk[k].Length < 1) continue;
                                strPrtPre += ",";
                                String strTmpWrk = strSecoWrk[k].Trim(chrSpc);
                                int intSlsPos = strTmpWrk.LastIndexOf('/');
                                if (intSlsPos >= 0 && intSlsPos < strTmpWrk.Length - 1) {
                                    strPrtPre = strPrtPre + strTmpWrk.Substring(0, intSlsPos) + "." + strTmpWrk.Substring(intSlsPos + 1);
                                }
                                strErrLin = strErrLin + "," + intSplLin;
                            }
                            // A ';' anywhere on the line stores the net built so far; a statement
                            // that never reaches a ';' is not stored.
                            if (spcNext.IndexOf(";") >= 0) {
                                if (strPrtPre != "") {
                                    arlNetAdd.Add(strPrtPre);
                                    arlNetAdd2.Add(strErrLin);
                                }
                            }
                        }

                    }
                }

                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
            }
            catch {
                // 12048 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12048;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses net statements of the form name: A-B, C-D ... ending with '.', stops at an END
        /// line, and then derives parts from the nets.
        /// </summary>
        public static void ConvFrom51 () {
            try {
                String strWrk1, spcFrth;
                int i, intColPos, intRhfpos;
                String strPrtPre = "";
                String strErrLin = "";
                char[] chrFrt = {',', '.'};
                String[] strFrtWrk;
                int intSplLin;

                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();

                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);

                for (i = 0; i < arlPartPre.Count; i++) {
                    intSplLin = i + 1;

                    String strChof;
                    strChof = (String)arlPartPre[i];
                    strWrk1 = strChof.Trim(chrSpc);
                    if (strWrk1.Length < 1) continue;

                    // END stops reading, so later lines are never examined.
                    if (strWrk1.ToUpper() == "END") {
                        break;
                    }

                    // Only lines that end with '.' or contain a ',' are read; all others are
                    // skipped.
                    if (!strWrk1.EndsWith(".") && strWrk1.IndexOf(",") < 0) {
                        continue;
                    }

                    // The untrimmed line is split here; exactly one ':' starts a new net named by
                    // the trimmed text before it.
                    String[] strSecoWrk = strChof.Split(':');
                    if (strSecoWrk.Length == 2) {
                        if (strPrtPre != "") {
                            arlNetAdd.Add(strPrtPre);
                            arlNetAdd2.Add(strErrLin);
                        }
                        strPrtPre = strSecoWrk[0].Trim();
                        strErrLin = intSplLin.ToString();
                        spcFrth = strSecoWrk[1];
                    } else
                        spcFrth = strSecoWrk[0];

                    // Splitting on ',' and '.' turns the closing '.' into an empty piece, which is
                    // skipped.
                    strFrtWrk = spcFrth.Split(chrFrt);
                    for (int k = 0; k < strFrtWrk.Length; k++) {
                        if (strFrtWrk[k].Length < 1) continue;
                        String strSubWrk = strFrtWrk[k];
                        intRhfpos = strSubWrk.LastIndexOf('-');
                        if (strSubWrk.EndsWith("-") && strSubWrk.Length > 2) {
                            intColPos = strSubWrk.LastIndexOf('-', strSubWrk.Length - 2);
                            if (intColPos >= 0) intRhfpos = intColPos;
                        }
                        // The pin and its comma are added only when the split succeeds, while the
                        // line number below is added for every non-empty piece.
                        if (intRhfpos >= 0 && intRhfpos < strSubWrk.Length - 1) {
                            strPrtPre = strPrtPre + "," + strSubWrk.Substring(0, intRhfpos).Trim(chrSpc) + "." + strSubWrk.Substring(intRhfpos + 1).Trim(chrSpc);
                        }
                        strErrLin = strErrLin + "," + intSplLin;
                    }
                }
                // Stores the last net, since each net is otherwise stored only when the next name
                // appears.
                if (strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
                // Parts are derived from the nets only when at least one net was stored.
                if (arlNetAdd.Count > 0) ConvNetLstToPartsLst();
            }
            catch {
                // 12049 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12049;
            }

            bolConvAlive = false;
        }

        /// <summary>
        /// Parses a table whose header mentions NET, PART and PAD; after it, a line of three or
        /// more fields starts a net with its first pin and a two-field line adds a pin to the
        /// current net.
        /// </summary>
        public static void ConvFrom67 () {
            try {
                String spcNext, strWrk2;
                int i, intStep;
                String strPrtPre = "";
                String strErrLin = "";
                System.Collections.ArrayList arlPartPre = new System.Collections.ArrayList();
                System.Collections.ArrayList arlPartAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNetAdd2 = new System.Collections.ArrayList();
                int intSplLin;
                ConvDataLoad(ref arlPartPre, ref arlNetAdd2);
                intStep = 0;
                for (i = 0; i < arlPartPre.Count; i++) {
                    intSplLin = i + 1;
                    String strChof;
                    strChof = (String)arlPartPre[i];
                    spcNext = strChof.Trim(chrSpc);
                    String[] strFrtWrk;
                    if (spcNext.Length < 1) continue;
                    // Lines ending in ';' are skipped entirely.
                    if (spcNext.EndsWith(";")) continue;

                    // The header is any line containing NET, PART and PAD in any case; lines
                    // before it are ignored.
                    if (spcNext.ToUpper().IndexOf("NET") >= 0 && spcNext.ToUpper().IndexOf("PART") >= 0 && spcNext.ToUpper().IndexOf("PAD") >= 0) {
                        intStep = 1;
                        continue;
                    } else {
                        if (intStep == 1 && spcNext.Length >= 1) {
                            strWrk2 = spcNext;
                            strFrtWrk = PrgSub.ParmSplit(strWrk2);
                            if (strFrtWrk.Length > 2) {
                                if (strPrtPre != "") {
                                    arlNetAdd.Add(strPrtPre);
                                    arlNetAdd2.Add(strErrLin);
                                }
                                strPrtPre = strFrtWrk[0] + "," + strFrtWrk[1] + "." + strFrtWrk[2];
                                strErrLin = intSplLin.ToString();
                            }
                            if (strFrtWrk.Length == 2) {
                                strPrtPre = strPrtPre + "," + strFrtWrk[0] + "." + strFrtWrk[1];
                                strErrLin = strErrLin + "," + intSplLin;
                            }
                            // A line with fewer than two fields is logged and adds nothing.
                            if (strFrtWrk.Length < 2) {
                                PrgSub.arlErrorLog.Add(intSplLin.ToString());
                                intConvErrLine = intSplLin;
                            }
                        }
                    }
                }
                // Stores the last net, since each net is otherwise stored only when the next one
                // starts.
                if (strPrtPre != "") {
                    arlNetAdd.Add(strPrtPre);
                    arlNetAdd2.Add(strErrLin);
                }
                ConvDataSet(0, arlPartAdd, arlNetAdd, arlNetAdd2);
                if (arlNetAdd.Count > 0) ConvNetLstToPartsLst();
            }
            catch {
                // 12050 identifies a failure in this layout.
                PrgSub.intErrorTrap = 12050;
            }

            bolConvAlive = false;
        }
    } // End of Class
} // End of namespace
