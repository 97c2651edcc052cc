/*
 * Turns netlist text in ten different layouts into one common form: a parts list, a nets list
 * whose entries read 'name,REF.PIN,...', and a line list whose entries pair with the nets by
 * index. The first number in each line string is the line that opened the net, followed by one
 * number for each pin added. Each ConvFromNN method gets its lines through ConvDataLoad and walks
 * them, most with a small mode variable. Each finished net is added when the next one starts or at
 * an end marker, and the lists then go to ConvDataSet with 0 as first argument. An exception
 * during parsing leaves ConvDataSet uncalled and stores the method's own code, 12001 to 12010, in
 * PrgSub.intErrorTrap, and every method clears bolConvAlive on the way out whether it succeeded or
 * not.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Smart_NET
{
    partial class Convert
    {
        static public int intParmMode = 0;

        /// <summary>
        /// Reads a parenthesised listing in which (COMPINST ...) blocks give an instance name plus
        /// (ORIGINALNAME ...) and (PATTERNNAME ...) values, and (NET ...) blocks list (NODE ...)
        /// lines with two quoted values each. intPart tracks the open block, and a line that is
        /// only ')' closes it and adds its entry. Components come out as 'name,original,pattern'
        /// and nets as 'net,REF.PIN,...' with a matching line string.
        /// </summary>
        static public void ConvFrom00()
        {
            // Mentor
            //-----------------------------------------
            try
            {
                string strData = "";
                int i;                            // for counter
                // intPos passes a search position into QuoValueGet, and intPos1 comes back from it
                // as a status that this method treats as a failed read when nonzero.
                int intPos = 0;
                string strNet = "";
                string strCom = "";
                string strPin = "";
                string strCa = "";
                string strPa = "";
                int intPos1 = 0;
                int intPart = 0;
                int intLine;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                // The loop reads arlList, as filled by ConvDataLoad, one string per line, and
                // numbers index i as line i + 1, so every recorded line number is 1-based.
                ConvDataLoad(ref arlList, ref arlLineLst);
                intPart = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intLine = i + 1;
                    strData = (string)arlList[i];
                    if (strData.Length >= 1)
                    {
                        // A line holding either keyword opens a block, and every other line goes
                        // to the else branch for the open block. If one line holds both keywords,
                        // the net test runs second, so intPart ends as 2 and the line is read as a
                        // net.
                        if (strData.ToUpper().IndexOf("(COMPINST ") >= 0 ||
                            strData.ToUpper().IndexOf("(NET ") >= 0)
                        {
                            if (strData.ToUpper().IndexOf("(COMPINST ") >= 0)
                            {
                                intPart = 1; // compinst parser
                                // Clearing both names here stops a component that has no
                                // ORIGINALNAME or PATTERNNAME line from inheriting the previous
                                // component's values.
                                strCa = "";
                                strPa = "";
                            }
                            
                            if (strData.ToUpper().IndexOf("(NET ") >= 0)
                            {
                                intPart = 2; // node parser
                            }
                            // QuoValueGet is called with the '"' delimiter and the keyword's
                            // position in intPos, and its result becomes the net or instance name
                            // held in strCom.
                            intPos = strData.ToUpper().IndexOf("(NET ");
                            if (intPos >= 0) // Means 'NET' 
                            {
                                strCom = QuoValueGet('"', strData, ref intPos, ref intPos1);
                                strNet = intLine.ToString(); // in (net ...) using line number
                            }
                            else // Means 'COMPINST'
                            {
                                intPos = strData.ToUpper().IndexOf("(COMPINST ");
                                strCom = QuoValueGet('"', strData, ref intPos, ref intPos1);
                            }
                        }
                        else
                        {
                            if (intPart == 1)
                            {
                                if (strData.ToUpper().IndexOf("(ORIGINALNAME ") >= 0 || 
                                    strData.ToUpper().IndexOf("(PATTERNNAME ") >= 0)
                                {
                                    // intPos is reset to 0 so the search starts at the beginning
                                    // of the line. When both keywords share one line, the second
                                    // read gets whatever position the first left in intPos.
                                    intPos = 0;
                                    if (strData.ToUpper().IndexOf("(ORIGINALNAME ") >= 0)
                                    {
                                       strCa = QuoValueGet('"', strData, ref intPos, ref intPos1);
                                    }
                                    if (strData.ToUpper().IndexOf("(PATTERNNAME ") >= 0)
                                    {
                                       strPa = QuoValueGet('"', strData, ref intPos, ref intPos1);
                                    }
                                    // Both paths continue to the next line. A nonzero intPos1 from
                                    // these reads is only cleared, so a bad name line is not
                                    // logged the way a bad NODE line is.
                                    if (intPos1 == 0) continue;
                                    intPos1 = 0;
                                    continue;
                                }
                            }
                            if (intPart == 2 && strData.ToUpper().IndexOf("(NODE ") >= 0)
                            {
                               intPos = 0;
                               strPin = QuoValueGet('"', strData, ref intPos, ref intPos1);
                               // On a failed read the line number goes to PrgSub.arlErrorLog,
                               // intConvErrLine keeps the latest bad line, and the flag is cleared
                               // so the next NODE line starts clean.
                               if (intPos1 != 0)
                               {
                                   PrgSub.arlErrorLog.Add(intLine.ToString());
                                   intConvErrLine = intLine;
                                   intPos1 = 0;
                               }
                               else
                               {
                                   strCom = strCom + "," + strPin;
                                   // strNet here is the line list, not a name: it gains one line
                                   // number for each reference appended to strCom. intPos is not
                                   // reset before the next read, so that read continues from the
                                   // position the first one left.
                                   strNet = strNet + "," + intLine.ToString();
                                   strPin = QuoValueGet('"', strData, ref intPos, ref intPos1);
                                   if(intPos1 != 0)
                                   {
                                      PrgSub.arlErrorLog.Add(intLine.ToString());
                                      intConvErrLine = intLine;
                                      intPos1 = 0;
                                   }
                                   else
                                   {
                                      strCom = strCom + "." + strPin;
                                   }
                               }
                            }
                            else
                            {
                                // Only a line that is exactly ')' after trimming closes a block; a
                                // ')' at the end of a longer line does not. A component closes as
                                // 'name,original,pattern', so instance U1 with names R and 0603
                                // gives 'U1,R,0603'.
                                if (intPart == 1 && strData.Trim(chrSpc) == ")")
                                {
                                    strCom = strCom + "," + strCa + "," + strPa;
                                    arlComLst.Add(strCom);
                                    strCom = "";
                                    intPart = 0;
                                }
                                // The net string and its line string are added together, so index
                                // k of arlNetLst always matches index k of arlLineLst. strCom is
                                // not cleared here because the next (NET line overwrites it.
                                if (intPart == 2 && strData.Trim(chrSpc) == ")")
                                {
                                    arlNetLst.Add(strCom);
                                    arlLineLst.Add(strNet);
                                    intPart = 0;
                                }
                            }
                        }
                    }
                }
                // Components go in the second argument and nets in the third, the same slots the
                // other methods use for parts and nets, although the two list names are swapped
                // here compared with those methods.
                ConvDataSet(0, arlComLst, arlNetLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12001;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a keyword listing in which a NET_NAME line is followed by a line holding the net
        /// name in single quotes and then by NODE_NAME lines giving reference and pin. (SAMPLE ...)
        /// lines give a value for the most recent reference. intPart tracks progress: 1 waits for
        /// the name line, 2 has a name but no nodes, and 3 has at least one node. A net is added
        /// only from state 3, either at the next NET_NAME line or at the END. line, which also
        /// stops reading.
        /// </summary>
        static public void ConvFrom01()
        {
            // Pads
            //    ($CONNECTION
            //    NET_NAME DC_INPUT
            //    COMPONENT
            //    NODE_NAME R124 2 27849.2855 200 0 T T 1
            //    NODE_NAME U101 1 28999.9997 314.9610 INFINITY T T 1
            //    END
            //    COMPONENT
            //    SAMPLE ( DEVICE CMP-1035-005585-52 ALTERNATES ( R )
            //    SAMPLE ( ORIGINALNAME "BDR_SIM" ) ( PATTERNNAME "4003" )
            // "-----------------------------------------
            try
            {
                string strData;
                int i, j;                            // for counter
                string strNet = "";
                string strCom = "";
                string strPin;
                string strRefDes = "";
                int intPos1, intPos2;
                int intPart, intDeg;
                // Pads lines are split on spaces and tabs, and the empty pieces left by runs of
                // separators are skipped when fields are counted.
                char[] chrSplitPads = new char[] { ' ', '\t' };
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                // parmhash maps each reference to the first value found on a (SAMPLE ...) line
                // after it, and it becomes the parts list at the end.
                Hashtable parmhash = new Hashtable();
                int intLine;
                ConvDataLoad(ref arlList, ref arlLineLst);
                intPart = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intLine = i + 1;
                    strData = (string)arlList[i];
                    if (strData.Length >= 1)
                    {
                        // This test runs before the NET_NAME check below, so the line that sets
                        // intPart to 1 is not itself searched for a name; the next non-empty line
                        // is.
                        if (intPart == 1) // Means 'NET_NAME'
                        {
                            // The name is the text between the first two single quotes. In "x
                            // 'DC_INPUT' y" the quotes are at 2 and 11, giving Substring(3, 8),
                            // which is DC_INPUT. With no quote at all, IndexOf returns -1, the
                            // second search starts at 0 and also fails, and the error branch runs.
                            intPos1 = strData.IndexOf('\'');
                            intPos2 = strData.IndexOf('\'', intPos1 + 1);
                            if (intPos2 >= 0)
                            {
                                strCom = strData.Substring(intPos1 + 1, intPos2 - intPos1 - 1);
                                strNet = intLine.ToString();
                                intPart = 2; // node parser
                            }
                            else
                            {
                                // intPart stays 1 after a failure, so each following line is tried
                                // as the name line, and logged, until one holds two quotes.
                                PrgSub.arlErrorLog.Add(intLine.ToString());
                                intConvErrLine = intLine;
                            }
                        }

                        // The header must be the whole trimmed line, compared in upper case. A net
                        // still in state 2, named but without nodes, is dropped here instead of
                        // being added.
                        if (strData.ToUpper().Trim(chrSpc) == "NET_NAME")
                        {
                            if (intPart == 3)
                            {
                                arlComLst.Add(strCom);
                                arlLineLst.Add(strNet);
                            }
                            // strRefDes is cleared, so a (SAMPLE ...) line before the new net's
                            // first NODE_NAME is keyed to an empty reference rather than to the
                            // previous net's last part.
                            strRefDes = "";
                            intPart = 1;
                        }
                        
                        // A NODE_NAME line outside states 2 and 3 is logged but still parsed and
                        // appended. Among the non-empty tokens the 2nd is the reference and the
                        // 3rd the pin, so 'NODE_NAME R124 2 27849.2855 ...' appends ',R124.2' and
                        // one line number.
                        if (strData.ToUpper().IndexOf("NODE_NAME") >= 0)
                        {
                            if (intPart != 2 && intPart != 3)
                            {
                                PrgSub.arlErrorLog.Add(intLine.ToString());
                                intConvErrLine = intLine;
                            }
                            string[] strSplitPads = strData.Split(chrSplitPads);
                            intDeg = 0;
                            for (j = 0; j < strSplitPads.Length; j++)
                            {
                                if (strSplitPads[j].Length >= 1)
                                {
                                    intDeg++;
                                    if (intDeg == 2)
                                    {
                                        strCom = strCom + "," + strSplitPads[j];
                                        // strRefDes keeps the last reference seen, and the
                                        // following (SAMPLE ...) lines are keyed to it.
                                        strRefDes = strSplitPads[j];
                                        strNet = strNet + "," + intLine.ToString();
                                    }
                                    if (intDeg == 3)
                                    {
                                        strCom = strCom + "." + strSplitPads[j];
                                    }
                                }
                            }
                            intPart = 3;
                        }
                        
                        // The 2nd non-empty token, cut at its first ')', is the value, so '(SAMPLE
                        // 10K) x' stores 10K. Only the first value for a reference is kept,
                        // because later lines fail the Contains test.
                        if (strData.ToUpper().IndexOf("(SAMPLE ") >= 0)
                        {
                            string[] strSplitPads = strData.Split(chrSplitPads);
                            intDeg = 0;
                            for (j = 0; j < strSplitPads.Length; j++)
                            {
                                if (strSplitPads[j].Length >= 1)
                                {
                                    intDeg++;
                                    if (intDeg == 2)
                                    {
                                        string[] strNear = strSplitPads[j].Split(new char[] { ')' });
                                        if(!parmhash.Contains(strRefDes))
                                        {
                                            parmhash[strRefDes] = strNear[0];
                                        }
                                    }
                                }
                            }
                        }

                        // END. must be the whole trimmed line. An open net in state 3 is added
                        // first, then the break ignores everything after this line, so the last
                        // net is added only here or at a following NET_NAME line.
                        if (strData.ToUpper().Trim(chrSpc) == "END.")
                        {
                            if (intPart == 3)
                            {
                                arlComLst.Add(strCom);
                                arlLineLst.Add(strNet);
                            }
                            intPart = 1;
                            break;
                        }
                    }
                }
                // Each stored reference becomes a parts entry 'ref,value,' with an empty third
                // field, for example 'R124,10K,'. Hashtable enumeration order is unspecified, so
                // the parts do not come out in input order.
                foreach (string str in parmhash.Keys)
                {
                    strPin = str + "," + (string)parmhash[str] + ",";
                    arlNetLst.Add(strPin);
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12002;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a three-column listing in which each line gives a net key, a reference and a pin,
        /// and groups consecutive lines with the same key into one net. Lines that do not split
        /// into exactly three fields are skipped. No parts are read, so the parts list passed on
        /// stays empty.
        /// </summary>
        static public void ConvFrom02()
        {
            // BASUF
            //     1 TSV_200_02   x
            //     2 TSV_200_02   x
            //     3 TSV_200_02   * 
            //     4 TSV_200_02   x
            //     5 TSV_200_02   * 
            // "-----------------------------------------
            try
            {
                string strData, strExtra;
                int i;                            // for counter
                string strNet = "";
                string strCom = "";
                // strTmpNet holds the key of the open net, strNet its entry and strCom its line
                // string.
                string strTmpNet = "";
                int intLine;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                string[] strSplitBasuf;
                ConvDataLoad(ref arlList, ref arlLineLst);
                for (i = 0; i < arlList.Count; i++)
                {
                    intLine = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        strSplitBasuf = PrgSub.ParmSplit(strData);
                        if (strSplitBasuf.Length == 3)
                        {
                            if (strTmpNet != strSplitBasuf[0])
                            {
                                // strNet is empty only before the first accepted line, and this
                                // test stops an empty entry from being added then.
                                if (strNet != "")
                                {
                                    arlComLst.Add(strNet);
                                    arlLineLst.Add(strCom);
                                }
                                strTmpNet = strSplitBasuf[0];
                                strNet = strSplitBasuf[0];
                                strCom = intLine.ToString();
                            }
                            strNet = strNet + "," + strSplitBasuf[1] + "." + strSplitBasuf[2];
                            strCom = strCom + "," + intLine.ToString();
                        }
                    }
                }
                // The last net has no later key change to close it, so it is added here after the
                // loop.
                if (strNet != "")
                {
                    arlComLst.Add(strNet);
                    arlLineLst.Add(strCom);
                }
                // Nets went into arlComLst and their line strings into arlLineLst, so the nets
                // fill the third argument and the empty arlNetLst fills the parts slot.
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);

                // ConvNetLstToPartsLst runs only when at least one net was collected.
                if(arlComLst.Count > 0)
                {
                   ConvNetLstToPartsLst();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12003;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a sectioned listing in which $PKG lines give part references with a package name,
        /// $NET lines give nets whose pins are written REF-PIN, and $END stops the read. intMode is
        /// 0 before any section, 1 in $PKG and 2 in $NET. Section markers must be the whole trimmed
        /// line, in any case. A net is added when the next net name appears or at $END.
        /// </summary>
        static public void ConvFrom03()
        {
            //Viewdraw Old
            //$PKG
            // D15,R_0603,3.5.9,;
            // D16,R_0603,3.5.9,;
            // D17,R_0603,3.5.9,;

            //$NET
            // ;+VRAM_D[0-127][0-127];
            // D31.2,D30.2,-2.T1503-D5.2,J24.44,J3.44,J33.23,L11.2,
            //$END
            //------------------------------------
            try
            {
                string strData, strExtra;
                int i, j;                            // for counter
                string strNet = "";
                string strCom = "";
                string strPkg = "";
                // strTmpNet holds the text before '!' on part lines, and it and strPkg carry over
                // to later part lines that have no '!'.
                string strTmp, strTmpNet = "";
                int intMode = 0;
                string[] strSplit;
                string[] strSplitPkg;
                string[] strSplitNet;
                string strSplit_000;
                int intRefLinNum;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                intMode = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intRefLinNum = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        if (strData.ToUpper() == "$PKG")
                        {
                            intMode = 1; // PKG
                        }
                        else if (strData.ToUpper() == "$NET")
                        {
                            intMode = 2; // NET
                            // strNet is cleared because $PKG parsing reuses it for part entries.
                            // Without this, the last part string would be added as if it were a
                            // net at the first net name.
                            strNet = "";
                        }
                        else if (strData.ToUpper() == "$END")
                        {
                            if (intMode == 2 && strNet != "")
                            {
                                arlComLst.Add(strNet);
                                arlLineLst.Add(strCom);
                            }
                            break;
                        }
                        else
                        {
                            if (intMode == 1) // PKG
                            {
                                strSplit_000 = "";
                                // With a '!', the text before it goes to strTmpNet, and the text
                                // after it is split at ';' into package name and reference list.
                                // 'X!R_0603;D15,D16' gives strTmpNet X, strPkg R_0603 and
                                // references 'D15,D16'. Only the first two pieces of each split
                                // are used.
                                if (strData.IndexOf("!") >= 0)
                                {
                                    strSplitPkg = strData.Split(new char[] { '!' });
                                    if (strSplitPkg.Length >= 2)
                                    {
                                        strTmpNet = strSplitPkg[0].Trim(chrSpc);
                                        strSplit = strSplitPkg[1].Split(new char[] { ';' });
                                        if (strSplit.Length >= 2)
                                        {
                                            strPkg = strSplit[0].Trim(chrSpc);
                                            strSplit_000 = strSplit[1];
                                        }
                                    }
                                }
                                else
                                {
                                    // A line without '!' is a bare reference list. strPkg and
                                    // strTmpNet keep the values from the most recent '!' line, or
                                    // stay empty if there was none.
                                    strSplit_000 = strData; // ex: D15,R_0603,3.5.9,
                                }
                                if (strSplit_000 != "")
                                {
                                    // Each non-empty comma field becomes one part entry
                                    // 'ref,package,text before !', so 'D15,D16' with the values
                                    // above yields 'D15,R_0603,X' and 'D16,R_0603,X'. A trailing
                                    // comma adds nothing.
                                    string[] strPkgAll = strSplit_000.Split(new char[] { ',' });
                                    foreach (string str in strPkgAll)
                                    {
                                        strTmp = str.Trim(chrSpc); // ex: D15
                                        if (strTmp != "")
                                        {
                                            strNet = strTmp + "," + strPkg + "," + strTmpNet;
                                            arlNetLst.Add(strNet);
                                        }
                                    }
                                }
                            }
                            if (intMode == 2) // NET
                            {
                                strSplit_000 = "";
                                // Text before the first ';' is a new net name, and the text after
                                // it holds pins. A line starting with ';', as in
                                // ";+VRAM_D[0-127][0-127];", names the net between the first two ';'.
                                if (strData.IndexOf(";") >= 0)
                                {
                                    strSplitNet = strData.Split(new char[] { ';' });
                                    if (strSplitNet.Length >= 2)
                                    {
                                        // Index 1 is chosen only when the first piece is blank and
                                        // there are at least three pieces. A line like ';U1-3' has
                                        // only two pieces, so index 0 is used: the empty name
                                        // starts no net, and 'U1-3' is read as pins of the open
                                        // net.
                                        int intNameIdx = (strSplitNet[0].Trim(chrSpc) == "" && strSplitNet.Length >= 3) ? 1 : 0;
                                        strTmp = strSplitNet[intNameIdx].Trim(chrSpc);
                                        // An empty name keeps the current net open, so the pins on
                                        // this line join it.
                                        if (strTmp != "")
                                        {
                                            if (strNet != "")
                                            {
                                                arlComLst.Add(strNet);
                                                arlLineLst.Add(strCom);
                                            }
                                            strNet = strTmp;
                                            strCom = intRefLinNum.ToString();
                                        }
                                        // Only the piece right after the name is read as pins; any
                                        // text after a further ';' is ignored.
                                        strSplit_000 = strSplitNet[intNameIdx + 1];
                                    }
                                }
                                else
                                {
                                    // A line without ';' continues the open net, and all of its
                                    // text is read as pins.
                                    strSplit_000 = strData;
                                }
                                if (strSplit_000 != "")
                                {
                                    string[] strNetAll = strSplit_000.Split(new char[] { ',' });
                                    for (j = 0; j < strNetAll.Length; j++)
                                    {
                                        if (strNetAll[j].Trim(chrSpc) == "") continue;
                                        strTmp = strNetAll[j].Trim(chrSpc);
                                        // The split point is the last '-', so 'U7-12' gives U7.12.
                                        // A token that ends in '-' and is longer than two
                                        // characters uses the '-' before it instead, which keeps
                                        // the trailing '-' in the pin: 'U1-A-' gives U1.A-.
                                        int intPos = strTmp.LastIndexOf('-');
                                        if (strTmp.EndsWith("-") && strTmp.Length > 2)
                                        {
                                            int intPos1 = strTmp.LastIndexOf('-', strTmp.Length - 2);
                                            if (intPos1 >= 0)
                                            {
                                                intPos = intPos1;
                                            }
                                        }
                                        // Tokens with no usable '-' are skipped and add no line
                                        // number. 'D31.2' has no '-', and 'AB-' has no earlier
                                        // '-', so its split point stays on the last character.
                                        if (intPos >= 0 && intPos < strTmp.Length - 1) // have 'REFDES-PINNUM'
                                        {
                                            strNet = strNet + "," + strTmp.Substring(0, intPos) + "." + 
                                                strTmp.Substring(intPos + 1);
                                            strCom = strCom + "," + intRefLinNum.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12004;
            }
            bolConvAlive = false;
        }
        /// <summary>
        /// Reads a listing with a parts section opened by 'PARTS LIST' or 'PART LIST' and a nets
        /// section opened by 'NETS LIST' or 'NET LIST'. Each header must be the whole trimmed line,
        /// in any case, and an 'EOS' line closes the current section. A net starts on a line whose
        /// first field is NODENAME or NODE, and the lines after it hold reference and pin pairs.
        /// The open net is added at the next net name or at EOS.
        /// </summary>
        static public void ConvFrom04()
        {
            //ViewLogic
            //Parts List
            //C1038  0.1uF/25V  PJC100104  JCCON_0402
            //C1039  1000pF/16V  PJC100104  JCCON_0402
            //C1040  1000pF/16V  PJC100104  JCCON_0402

            //Nets List
            //VLAN_PLL16_M;C1095.1 C1029.1 U1007.3 R1035.2 R1024.1
            //VLANVDDQ15;R1049.1 C1098.1 U1012.2 C1097.1 U1013.2
            //EOS
            //------------------------------------
            try
            {
                string strData;
                int i;                            // for counter
                string strNet = "";
                string strCom = "";
                int intMode = 0;
                string[] strSplit;
                string strExtra;
                int intRefLinNum;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                intMode = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intRefLinNum = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        if (strData.ToUpper() == "PARTS LIST" || strData.ToUpper() == "PART LIST")
                        {
                            intMode = 1; // parts list
                        }
                        else if (strData.ToUpper() == "NETS LIST" || strData.ToUpper() == "NET LIST")
                        {
                            intMode = 2; // nets list
                            // strNet is cleared because parts parsing reuses it for part entries,
                            // which would otherwise be added as the first net.
                            strNet = "";
                        }
                        else
                        {
                            // EOS sets intMode to 0, so the section checks below skip this same
                            // line.
                            if (strData.ToUpper() == "EOS")
                            {
                                if (intMode == 2 && strNet != "")
                                {
                                   arlComLst.Add(strNet);
                                   arlLineLst.Add(strCom);
                                }
                                intMode = 0;
                            }

                            if (intMode == 1)
                            {
                                // Tabs become two spaces so that they match the two-space
                                // separator passed to PrgSub.ParmSplitStr. Only lines that yield
                                // exactly three fields are kept, and the third field is written
                                // first: columns 'C1', '0.1uF' and 'JC0402' give
                                // 'JC0402,C1,0.1uF'.
                                strData = strData.Replace("\t", "  ");
                                string[] strSplitVle = PrgSub.ParmSplitStr(strData, "  ");
                                if (strSplitVle.Length == 3)
                                {
                                    strNet = strSplitVle[2] + "," + strSplitVle[0] + "," + strSplitVle[1];
                                    arlNetLst.Add(strNet);
                                }
                            }

                            if (intMode == 2)
                            {
                                strSplit = PrgSub.ParmSplit(strData);
                                // Lines with fewer than two fields hold no pair and are ignored.
                                if (strSplit.Length >= 2)
                                {
                                    // NODENAME or NODE as the first field, in any case, starts a
                                    // new net named by the second field. The continue skips pair
                                    // parsing for this line.
                                    if (strSplit[0].ToUpper() == "NODENAME" || strSplit[0].ToUpper() == "NODE")
                                    {
                                        if (strNet != "")
                                        {
                                            arlComLst.Add(strNet);
                                            arlLineLst.Add(strCom);
                                        }
                                        strNet = strSplit[1];
                                        strCom = intRefLinNum.ToString();
                                        continue;
                                    }
                                    // The remaining fields are read as pairs, so 'U1 3 R2 1'
                                    // appends ',U1.3,R2.1' and two copies of the line number. An
                                    // odd last field has no partner and is dropped.
                                    for (int j = 0; j < strSplit.Length; j += 2)
                                    {
                                        if (j + 1 >= strSplit.Length) break;
                                        strNet = strNet + "," + strSplit[j] + "." + strSplit[j + 1];
                                        strCom = strCom + "," + intRefLinNum.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12005;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads a brace-structured listing. A line containing 'COMP ' starts part lines, one
        /// containing 'NETS ' starts net lines, and a line that is only '}' ends either kind. Each
        /// part line gives one entry from its first three tokens, and net tokens are read until a
        /// ';' token closes the net.
        /// </summary>
        static public void ConvFrom05()
        {
            //Powerpcb
            //-------------------------------------
            try
            {
                string strData;
                int i, j, k;                            // for counter
                string strPart = "";
                string strNet = "";
                string strCom = "";
                string strPin = "";
                // chrSplit, used for part lines, also splits on square brackets; chrSplit1, used
                // for net lines, leaves them inside tokens.
                char[] chrSplit = new char[] { '[', ']', '=', '{', '}', ',' };
                char[] chrSplit1 = new char[] { '=', '{', '}', ',' };
                int intMode;
                string[] strSplit;
                string strPinType = "";
                int intRef;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                intMode = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intRef = i + 1;
                    strData = (string)arlList[i];
                    if (strData.Length >= 1)
                    {
                        // The keywords are found anywhere in the upper-cased line, and the line
                        // that holds one is not parsed further. Because of the trailing space,
                        // 'COMP' or 'NETS' at the very end of a line does not match.
                        if (strData.ToUpper().IndexOf("COMP ") >= 0)
                        {
                            intMode = 1;
                        }
                        else if (strData.ToUpper().IndexOf("NETS ") >= 0)
                        {
                            intMode = 2;
                            strNet = "";
                        }
                        else
                        {
                            // A lone '}' sets intMode to 0, so the blocks below do nothing for it.
                            // A net that has no ';' token is not added at this point.
                            if (strData.Trim(chrSpc) == "}")
                            {
                                intMode = 0;
                            }

                            if (intMode == 1)
                            {
                                // Splitting 'R1[RES]=0603' gives the tokens R1, RES and 0603,
                                // written as 'R1,0603,RES'. Tokens after the third are ignored.
                                // Emptiness is tested before trimming, so a token made only of
                                // spaces still counts here.
                                strSplit = strData.Split(chrSplit);
                                for (j = 0, k = 0; j < strSplit.Length; j++)
                                {
                                    if (strSplit[j].Length >= 1)
                                    {
                                        k += 1;
                                        if (k == 1)
                                        {
                                            strPart = strSplit[j].Trim();
                                        }
                                        if (k == 2)
                                        {
                                            strPinType = strSplit[j].Trim();
                                        }
                                        if (k == 3)
                                        {
                                            strPart = strPart + "," + strSplit[j].Trim() + "," + strPinType;
                                            arlNetLst.Add(strPart);
                                        }
                                    }
                                }
                            }
                            if (intMode == 2)
                            {
                                // Net lines split on '=', braces and commas, and tokens that are
                                // blank after trimming are skipped. The first token names a net
                                // only when no net is open, so a net that continues onto later
                                // lines keeps its name.
                                strSplit = strData.Split(chrSplit1);
                                for (j = 0, k = 0; j < strSplit.Length; j++)
                                {
                                    if (strSplit[j].Trim(chrSpc).Length >= 1)
                                    {
                                        k += 1;
                                        if (k == 1 && strNet == "")
                                        {
                                            strNet = strSplit[j].Trim();
                                            strCom = intRef.ToString();
                                        }
                                        else
                                        {
                                            // A token that is exactly ';' after trimming ends the
                                            // net and empties strNet, so the first token of a
                                            // later line becomes the next net's name. For
                                            // 'GND=U1-3,R2-1,;' this gives 'GND,U1.3,R2.1' and
                                            // three copies of the line number.
                                            if (strSplit[j].Trim() != ";")
                                            {
                                                // Every other token adds one field to strNet and one
                                                // line number, even when it has no usable '-' and
                                                // the field stays empty. Both halves of a split pin
                                                // are trimmed.
                                                strNet += ",";
                                                strPin = strSplit[j].Trim(chrSpc);
                                                int intPos = strPin.LastIndexOf('-');
                                                if (strPin.EndsWith("-") && strPin.Length > 2)
                                                {
                                                    int intPos1 = strPin.LastIndexOf('-', strPin.Length - 2);
                                                    if(intPos1 >= 0)
                                                    {
                                                        intPos = intPos1;
                                                    }
                                                }
                                                if (intPos >= 0 && intPos < strPin.Length - 1) // have 'REFDES-PINNUM'
                                                {
                                                    strNet = strNet + strPin.Substring(0, intPos).Trim(chrSpc) + "." +
                                                       strPin.Substring(intPos + 1).Trim(chrSpc);
                                                }
                                                strCom = strCom + "," + intRef.ToString();
                                            }
                                            else // strPin = ";" ends the net
                                            {
                                                arlComLst.Add(strNet);
                                                strNet = "";
                                                arlLineLst.Add(strCom);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12006;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads nets that follow a line which is exactly 'NET'. A line with a double space starts
        /// a new net named by the text before it, with comma-separated REF-PIN tokens after it, and
        /// a line without one adds more pins to the open net. $END adds the open net and stops
        /// reading. No parts are read.
        /// </summary>
        static public void ConvFrom06()
        {
            // DV
            // NET  L2VDO2
            // P4	D3	O		N
            // P51	DO2	B		N
            // $END
            // "-----------------------------------------
            try
            {
                string strData, strExtra;
                int i, j;                            // for counter
                string strNet = "";
                string strCom = "";
                string strTmp;
                int intLen;
                int intMode;
                int intRef;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                intMode = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intRef = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        if (strData.ToUpper() == "NET")
                        {
                            intMode = 1;
                        }
                        else if (strData.ToUpper() == "$END")
                        {
                            if (strNet != "")
                            {
                                arlComLst.Add(strNet);
                                arlLineLst.Add(strCom);
                            }
                            break;
                        }
                        else
                        {
                            if (intMode == 1)
                            {
                                // intLen >= 1 requires text before the double space. 'GND
                                // U1-3,R2-1' gives net GND, with pins taken from '  U1-3,R2-1'.
                                intLen = strData.IndexOf("  ");
                                if (intLen >= 1)
                                {
                                    // Starting a new net first adds the open one along with its
                                    // line string.
                                    if (strNet != "")
                                    {
                                        arlComLst.Add(strNet);
                                        arlLineLst.Add(strCom);
                                    }
                                    strNet = strData.Substring(0, intLen).Trim(chrSpc);
                                    strCom = intRef.ToString();
                                    strTmp = strData.Substring(intLen);
                                }
                                else
                                {
                                    strTmp = strData;
                                }
                                string[] strSplitPin = strTmp.Split(new char[] { ',' });
                                for (j = 0; j < strSplitPin.Length; j++)
                                {
                                    if (strSplitPin[j].Trim(chrSpc) == "") continue;
                                    strTmp = strSplitPin[j].Trim(chrSpc);
                                    // This uses the same last-'-' split as the other formats:
                                    // 'U1-3' gives U1.3, and a trailing '-' stays in the pin when
                                    // an earlier '-' exists.
                                    int intPos = strTmp.LastIndexOf('-');
                                    if (strTmp.EndsWith("-") && strTmp.Length > 2)
                                    {
                                        int intPos1 = strTmp.LastIndexOf('-', strTmp.Length - 2);
                                        if (intPos1 >= 0)
                                        {
                                            intPos = intPos1;
                                        }
                                    }
                                    if (intPos >= 0 && intPos < strTmp.Length - 1) // have 'REFDES-PINNUM'
                                    {
                                        strNet = strNet + "," + strTmp.Substring(0, intPos) + "." +
                                            strTmp.Substring(intPos + 1);
                                        strCom = strCom + "," + intRef.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);

                if(arlComLst.Count > 0)
                {
                   ConvNetLstToPartsLst();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12007;
            }
            bolConvAlive = false;
        }
        
        /// <summary>
        /// Reads a brace-block listing. A '{' line with DEFINITION before the brace opens part
        /// definitions, one with NET, GROUND or POWER before the brace opens nets, and a line that
        /// is only '}' closes the block and adds any open net. In both kinds of block, 'name :
        /// item, item' lines set a name, and lines without ':' continue under the last name.
        /// </summary>
        static public void ConvFrom07()
        {
            //protel
            //------------------------------------
            try
            {
                string strData, strExtra;
                int i;                            // for counter
                string strNet = "", strNetTmp;
                string strPinInfo;
                string strCom = "";
                string strPartName = "";
                int intMode;
                string[] strSplit;
                string[] strSplitNet;
                string strTmp;
                int intLenStart;
                // chrSplitPin trims part items; chrSplitPin1 also trims ')', so 'U1(3)' becomes
                // 'U1(3' and splits at '(' into U1 and 3.
                char[] chrSplitPin = new char[] { ' ', '\t', ';' };
                char[] chrSplitPin1 = new char[] { ' ', '\t', ')', ';' };

                int intRef;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                intMode = 0;
                for (i = 0; i < arlList.Count; i++)
                {
                    intRef = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        // A keyword counts only when its first occurrence, in upper case, lies
                        // before the '{', and DEFINITION is tested first. These are substring
                        // tests, so any text containing NET before the brace also matches. A '{'
                        // line that matches none falls through and is parsed in the current mode.
                        if ((intLenStart = strData.IndexOf("{")) >= 0)
                        {
                            if (strData.ToUpper().IndexOf("DEFINITION") >= 0 && strData.ToUpper().IndexOf("DEFINITION") < intLenStart)
                            {
                                intMode = 1;
                                continue;
                            }
                            if (strData.ToUpper().IndexOf("NET") >= 0 && strData.ToUpper().IndexOf("NET") < intLenStart)
                            {
                                intMode = 2;
                                strNet = "";
                                continue;
                            }
                            if (strData.ToUpper().IndexOf("GROUND") >= 0 && strData.ToUpper().IndexOf("GROUND") < intLenStart)
                            {
                                intMode = 2;
                                strNet = "";
                                continue;
                            }
                            if (strData.ToUpper().IndexOf("POWER") >= 0 && strData.ToUpper().IndexOf("POWER") < intLenStart)
                            {
                                intMode = 2;
                                strNet = "";
                                continue;
                            }
                        }
                        // Only net mode needs a flush here, because part items are added as soon
                        // as they are read.
                        if (strData.Trim(chrSpc) == "}")
                        {
                            if (intMode == 2 && strNet != "")
                            {
                                arlComLst.Add(strNet);
                                arlLineLst.Add(strCom);
                            }
                            intMode = 0;
                        }
                        if (intMode == 1)
                        {
                            strTmp = "";
                            // Text before the first ':' becomes the part name, and only the piece
                            // right after it is read as items. strPartName is not reset between
                            // blocks, so lines without ':' attach to the last name seen. 'RES :
                            // R1, R2;' adds 'R1,RES,' and 'R2,RES,' after spaces, tabs and ';' are
                            // trimmed from each item.
                            if (strData.IndexOf(":") >= 0)
                            {
                                strSplit = strData.Split(new char[] { ':' });
                                if (strSplit.Length >= 2)
                                {
                                    strPartName = strSplit[0].Trim(chrSpc);
                                    strTmp = strSplit[1];
                                }
                            }
                            else
                            {
                                strTmp = strData;
                            }
                            // Items are added only once a part name is known, so item lines before
                            // the first 'name :' line are dropped.
                            if (strTmp != "" && strPartName != "")
                            {
                                string[] strPart = strTmp.Split(new char[] {','});
                                foreach(string str in strPart)
                                {
                                  strPinInfo = str.Trim(chrSplitPin) + "," + strPartName + ",";
                                  arlNetLst.Add(strPinInfo);
                                }
                            }
                        }
                        if (intMode == 2)
                        {
                            strTmp = "";
                            // A non-empty name before ':' closes the open net and starts a new
                            // one, and an empty name keeps adding to the open net.
                            if (strData.IndexOf(":") >= 0)
                            {
                                strSplitNet = strData.Split(new char[] { ':' });
                                if (strSplitNet.Length >= 2)
                                {
                                    strNetTmp = strSplitNet[0].Trim(chrSpc);
                                    if (strNetTmp != "")
                                    {
                                        if (strNet != "")
                                        {
                                            arlComLst.Add(strNet);
                                            arlLineLst.Add(strCom);
                                        }
                                        strNet = strNetTmp;
                                        strCom = intRef.ToString();
                                    }
                                    strTmp = strSplitNet[1];
                                }
                            }
                            else
                            {
                                strTmp = strData;
                            }
                            if (strTmp != "")
                            {
                                // Each item is split at '(' into reference and pin, so 'GND :
                                // U1(3), R2(1);' yields 'GND,U1.3,R2.1'. Items without '(' are
                                // skipped and add no line number.
                                foreach (string str1 in strTmp.Split(new char[] { ',' }))
                                {
                                    string[] strSplitPT = (str1.Trim(chrSplitPin1)).Split(new char[] { '(' });
                                    if (strSplitPT.Length >= 2)
                                    {
                                        strNet = strNet + "," + strSplitPT[0].Trim(chrSpc) + "." + strSplitPT[1].Trim(chrSpc);
                                        strCom = strCom + "," + intRef.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12008;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads records that end in ';', joining lines that do not end in ';' onto the next one,
        /// and each record must split into exactly 10 fields through ParmSplit with ':' and ';'.
        /// Records fill hashtables: one keyed by field 4 holding field 2 values, and one keyed by
        /// field 0 holding 'field4.field5' items with their line numbers. After the loop each list
        /// is sorted and cleared of duplicates before it is written out.
        /// </summary>
        static public void ConvFrom08()
        {
            // CSIEDA
            //AMB_R_2003 @  1
            //AMB_R_2002 @  1
            //AMB_C_CCS0201 @  -2
            //AMB_J_LCI @  1
            //AMB_J_LCI @  1
            //NET:@BLV_R12_L; Group:Routed Net; [Block: NetSM-Project Manager Details]
            //SI:BKE_HS16P_GND  P4 0 BKE_HS16P_GND  FALSE  FALSE FALSE TRUE;
            //SI:BKE_HS16P_+5VCC  P4 1 BKE_HS16P_+5VCC  TRUE  FALSE FALSE FALSE;
            //SI:BKE_HS16P_+5VCC  P4 2 BKE_HS16P_+5VCC  TRUE  FALSE FALSE FALSE;
            //SI:BKE_HS16P_GND  P4 3 BKE_HS16P_GND  FALSE  FALSE FALSE TRUE;
            //    BLV_38046_0023.3       6<4;2<3;0<5;7<3;0<6;6<1;
            //NET:@BLV_R12_L; Group:Routed Net; [Block: SM-Project Manager Details]
            //SI:AMS_AD1580BRT  U35 1 VIN  TRUE  FALSE FALSE FALSE;
            //SI:AMS_AD1580BRT  U35 2 NC  TRUE  FALSE FALSE FALSE;
            //SI:AMS_AD1580BRT  U35 3 NC  TRUE  FALSE FALSE FALSE;
            //SI:AMS_R15X0002L  R15 1 AMS_R15X0002L_P$1  TRUE  FALSE FALSE FALSE;
            //SI:AMS_R15X0002L  R15 2 AMS_R15X0002L_P$1  FALSE  FALSE FALSE FALSE;
            //[PIN]     C45.2 U35.1 R15.2
            //------------------------------------
            try
            {
                string strData, strExtra;
                int i;                            // for counter
                string strDataTmp;
                string strNet = "";
                string[] strSplit;
                string[] strSplitNet;
                string strNetPin;
                string strTmp;
                string strLin;
                // hashFlag maps field 0 to its 'field4.field5' items, hashNet maps field 4 to its
                // field 2 values, and hashNetLine maps field 0 to its line numbers.
                Hashtable hashFlag = new Hashtable();
                Hashtable hashNet = new Hashtable();
                Hashtable hashNetLine = new Hashtable();
                // chrSpcPin trims spaces and double quotes from every field read.
                char[] chrSpcPin = new char[] { ' ', '"' };
                
                int intRef;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                strDataTmp = "";
                for (i = 0; i < arlList.Count; i++)
                {
                    intRef = i + 1;
                    strExtra = (string)arlList[i];
                    if (strExtra.Length >= 1)
                    {
                        strData = strExtra.Trim(chrSpc);
                        // The untrimmed line is added, so spaces at the join are kept. Empty lines
                        // are skipped entirely and do not break a pending record.
                        if (!strData.EndsWith(";"))
                        {
                            strDataTmp += strExtra;
                            continue;
                        }
                        string strLineOnly = strExtra;
                        // The pending text is cleared whenever a ';' line arrives, even when that
                        // line alone is parsed below, so a partial record never carries into the
                        // next one.
                        if (strDataTmp != "")
                        {
                            strExtra = strDataTmp + strExtra;
                            strDataTmp = "";
                        }
                        // A line that holds a whole record is read alone, so header lines before
                        // it are left out.
                        string[] strSplitParm = ParmSplit(strLineOnly, ":", ";");
                        // If the line alone does not give 10 fields, the joined text is tried; if
                        // that also fails, the line is logged and skipped.
                        if (strSplitParm.Length != 10)
                        {
                            strSplitParm = ParmSplit(strExtra, ":", ";");
                        }
                        if (strSplitParm.Length != 10)
                        {
                            PrgSub.arlErrorLog.Add(intRef.ToString());
                            intConvErrLine = intRef;
                            continue;
                        }
                        
                        // Field 4 keys the part table, whose values are comma-joined field 2
                        // values. Two records with the same field 4 and field 2 value A give 'A,A'
                        // until duplicates are removed after the loop.
                        strTmp = strSplitParm[4].Trim(chrSpcPin);
                        if (!hashNet.Contains(strTmp))
                        {
                            hashNet[strTmp] = strSplitParm[2].Trim(chrSpcPin);
                        }
                        else
                        {
                            hashNet[strTmp] = (string)hashNet[strTmp] + "," + strSplitParm[2].Trim(chrSpcPin);
                        }
                        
                        strNet = strSplitParm[0].Trim(chrSpcPin);
                        // The part table is updated before this check, so a record with an empty
                        // field 0 still adds its part value but joins no group.
                        if (strNet == "") continue;
                        // The first record of a group records its line twice, once as the group's
                        // start and once for its first item, and each later record adds one line.
                        // Items grow as field 4 followed by '.' and field 5, so records U35/1 and
                        // R15/2 give 'U35.1,R15.2'.
                        if (!hashFlag.Contains(strNet))
                        {
                            hashFlag[strNet] = strSplitParm[4].Trim(chrSpcPin);
                            hashNetLine[strNet] = intRef.ToString() + "," + intRef.ToString();
                        }
                        else
                        {
                            hashFlag[strNet] = (string)hashFlag[strNet] + "," + strSplitParm[4].Trim(chrSpcPin);
                            hashNetLine[strNet] = (string)hashNetLine[strNet] + "," + intRef.ToString();
                        }
                        hashFlag[strNet] = (string)hashFlag[strNet] + "." + strSplitParm[5].Trim(chrSpcPin);
                    }
                }

                // Values are sorted and adjacent duplicates removed, so 'B,A,A' becomes 'A,B', and
                // each survivor becomes a parts entry 'key,value,'. Array.Sort uses the default
                // string comparison, and Hashtable keys come out in no set order.
                foreach(string str in hashNet.Keys)
                {
                    strNet = (string)hashNet[str];
                    if (strNet == null) continue;
                    string[] strPart = strNet.Split(new char[] { ',' });
                    Array.Sort(strPart);
                    strNet = strPart[0];
                    strTmp = strPart[0];
                    for (i = 1; i < strPart.Length; i++)
                    {
                        if (strTmp != strPart[i])
                        {
                            strNet += ("," + strPart[i]);
                            strTmp = strPart[i];
                        }
                    }
                    strSplitNet = strNet.Split(new char[] { ',' });
                    for (i = 0; i < strSplitNet.Length; i++)
                    {
                        strNetPin = str + "," + strSplitNet[i] + ",";
                        arlNetLst.Add(strNetPin);
                    }
                }
                // Group items get the same sort and duplicate removal and are written as
                // 'key,item,item'. The stored line string is added as it is, at the same index.
                foreach (string str in hashFlag.Keys)
                {
                    strNet = (string)hashFlag[str];
                    if (strNet != null)
                    {
                        strSplit = strNet.Split(new char[] { ',' });
                        Array.Sort(strSplit);
                        strNet = strSplit[0];
                        strTmp = strSplit[0];
                        for (i = 1; i < strSplit.Length; i++)
                        {
                            if (strTmp != strSplit[i])
                            {
                                strNet += ("," + strSplit[i]);
                                strTmp = strSplit[i];
                            }
                        }
                        strLin = str;
                        strSplitNet = strNet.Split(new char[] { ',' });
                        for (i = 0; i < strSplitNet.Length; i++)
                        {
                            strLin += ("," + strSplitNet[i]);
                        }
                        arlComLst.Add(strLin);
                        strTmp = (string)hashNetLine[str];
                        if (strTmp != null)
                        {
                            arlLineLst.Add(strTmp);
                        }
                    }
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);
            }
            catch
            {
                PrgSub.intErrorTrap = 12009;
            }
            bolConvAlive = false;
        }

        /// <summary>
        /// Reads nets in which a line whose first field starts with four digits opens a net named
        /// by its second field, and every other line adds pins to the open net. Pins are REF-PIN
        /// fields split at the last '-'. The open net is added when the next header arrives and
        /// once more after the loop, since no end marker is tested. No parts are read.
        /// </summary>
        static public void ConvFrom09()
        {
            //Cadstar
            //-----------------
            try
            {
                string strData, strExtra;
                string strCom = "";
                int intPos, intPos1;
                string[] strSplit;
                string strNet = "";
                
                int intRef;
                ArrayList arlNetLst = new ArrayList();
                ArrayList arlComLst = new ArrayList();
                ArrayList arlLineLst = new ArrayList();
                ArrayList arlList = new ArrayList();
                ConvDataLoad(ref arlList, ref arlLineLst);
                for (int i = 0; i < arlList.Count; i++)
                {
                    intRef = i + 1;
                    strExtra = (string)arlList[i];
                    strData = strExtra.Trim(chrSpc);
                    if (strData.Length >= 1)
                    {
                        strSplit = PrgSub.ParmSplit(strData);

                        // Only the first four characters are checked, so '0001' and '1234ABC' both
                        // qualify. A header with fewer than three fields is skipped whole, and its
                        // line adds nothing.
                        if (strSplit[0].Length >= 4 && char.IsDigit(strSplit[0], 0) && char.IsDigit(strSplit[0], 1) &&
                            char.IsDigit(strSplit[0], 2) && char.IsDigit(strSplit[0], 3))
                        {
                            if (strSplit.Length < 3)
                            {
                                continue;
                            }
                            if(strCom != "")
                            {
                                arlComLst.Add(strCom);
                                arlLineLst.Add(strNet);
                            }
                            // strCom holds the net entry and strNet the line string here. On a
                            // header line, pins start at field 2, so '0001 GND U1-3 R2-1' gives
                            // 'GND,U1.3,R2.1' with the line number three times.
                            strCom = strSplit[1];
                            strNet = intRef.ToString();
                            intPos1 = 2;
                        }
                        else
                        {
                            // On continuation lines every field, starting with field 0, is tried
                            // as a pin.
                            intPos1 = 0;
                        }

                        for (int j = intPos1; j < strSplit.Length; j++)
                        {
                            // This is the same split as the other formats: the last '-', or the
                            // one before it when the field ends in '-'. Fields without a usable
                            // '-' are skipped and add no line number.
                            intPos = strSplit[j].LastIndexOf('-');
                            if (strSplit[j].EndsWith("-") && strSplit[j].Length > 2)
                            {
                                int intPos2 = strSplit[j].LastIndexOf('-', strSplit[j].Length - 2);
                                if (intPos2 >= 0)
                                {
                                    intPos = intPos2;
                                }
                            }
                            if (intPos >= 0 && intPos < strSplit[j].Length - 1) // have 'REFDES-PINNUM'
                            {
                                strCom = strCom + "," + strSplit[j].Substring(0, intPos) + "." +
                                    strSplit[j].Substring(intPos + 1);
                                strNet = strNet + "," + intRef.ToString();
                            }
                        }
                    }
                }
                // The last net has no following header, so it is added here after the loop.
                if (strCom != "")
                {
                    arlComLst.Add(strCom);
                    arlLineLst.Add(strNet);
                }
                ConvDataSet(0, arlNetLst, arlComLst, arlLineLst);

                // ConvNetLstToPartsLst runs only when at least one net was collected.
                if(arlComLst.Count > 0)
                {
                    ConvNetLstToPartsLst();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12010;
            }
            bolConvAlive = false;
        }
    }
}
