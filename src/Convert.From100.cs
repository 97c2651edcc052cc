/*
 * Parses a netlist nested in brackets into part lines and net lines and hands them to ConvDataSet.
 * Each raw line from ConvDataLoad is split into words, with every bracket as its own word. A depth
 * counter tracks nesting: words at depth 2 describe a component and words at depth 3 give pin and
 * net pairs for that component. Pins are grouped per net in two hashtables, which are copied key
 * by key into arlSetLin and arlSetInd. Any exception sets PrgSub.intErrorTrap, and bolConvAlive is
 * cleared on every return.
 */
using System;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for bracketed netlist
        // ----------------------------------------------------
        // Convert from nested parenthesis netlist
        public static void ConvFrom100()
        {
            try
            {
                string strLin;
                int i, j;
                // iDepth counts the brackets still open and iWrdNo counts the words since the last
                // "(". iValid is 1 only when the first word of a depth-2 group starts with "/".
                int iValid, iDepth, iWrdNo;
                string strPrt = "";
                string strTyp = "";
                string strPin = "";
                char[] chrSep = { ' ', '\t' };
                // hshNet maps a net name to "net,part.pin,part.pin...". hshNo maps the same key to
                // the source line numbers joined by commas, so both tables grow in step.
                Hashtable hshNet = new Hashtable();
                Hashtable hshNo = new Hashtable();
                int linno;
                ArrayList arlRawLin = new ArrayList();
                ArrayList arlPrtLin = new ArrayList();
                ArrayList arlSetLin = new ArrayList();
                ArrayList arlSetInd = new ArrayList();

                PartsConv100();
                ConvDataLoad(ref arlRawLin, ref arlSetInd);
                iValid = 0;
                iDepth = 0;
                iWrdNo = 0;
                for (i = 0; i < arlRawLin.Count; i++)
                {
                    linno = i + 1;              // Line number
                    strLin = (string)arlRawLin[i];
                    if (strLin.Length < 1) { continue; }

                    // Separate the brackets from the words
                    string strBrk = strLin.Replace(")", " )").Replace("(", "( ");
                    // Padding the brackets with spaces splits them off the words, so "((/U1"
                    // becomes "( ( /U1" and then the three words "(", "(" and "/U1".
                    string[] strWrd = strBrk.Split(chrSep);
                    for (j = 0; j < strWrd.Length; j++)
                    {
                        // Runs of separators give empty entries, and these are skipped so they
                        // don't count as words.
                        if (strWrd[j].Length < 1) { continue; }

                        if (strWrd[j] == ")")
                        {
                            iDepth--;
                        }
                        else if (strWrd[j] == "(")
                        {
                            // Opening a bracket restarts the word count and clears validity, so
                            // the words in each group are numbered from 1.
                            iDepth++;
                            iWrdNo = 0;
                            iValid = 0;
                            if (iDepth == 2)
                            {
                                // A new component clears the part and type, so a group with fewer
                                // than four words can't reuse the names from the previous part.
                                strPrt = "";
                                strTyp = "";
                            }
                        }
                        else
                        {
                            iWrdNo++;
                            if (iDepth == 2)
                            {
                                // Component entry
                                if (iWrdNo == 1 && strWrd[j].StartsWith("/")) { iValid = 1; }
                                // Groups whose first word lacks "/" are ignored. For a valid
                                // group, words 2 to 4 build the part line: "( /U1 74HC00 U1 DIP14
                                // )" adds "U1,74HC00,DIP14".
                                if (iValid != 1) { continue; }
                                if (iWrdNo == 2)
                                {
                                    strTyp = strWrd[j];
                                    // The type "$noname" is stored as an empty second field.
                                    if (strTyp == "$noname") { strTyp = ""; }
                                }
                                if (iWrdNo == 3) { strPrt = strWrd[j]; }
                                if (iWrdNo == 4)
                                {
                                    arlPrtLin.Add(strPrt + "," + strTyp + "," + strWrd[j]);
                                }
                            }
                            else if (iDepth == 3)
                            {
                                // Pin - Net name pair
                                if (iWrdNo == 1) { strPin = strWrd[j]; }
                                // The pin is word 1 and the net is word 2, and strPrt still holds
                                // the enclosing component. Inside part U1, "( 3 VCC )" adds "U1.3"
                                // to net VCC.
                                if (iWrdNo == 2)
                                {
                                    string strNet = strWrd[j];
                                    if (!hshNet.Contains(strNet))
                                    {
                                        hshNet[strNet] = strNet + "," + strPrt + "." + strPin;
                                        hshNo[strNet] = linno.ToString() + "," + linno.ToString();
                                    }
                                    else
                                    {
                                        hshNet[strNet] = hshNet[strNet] + "," + strPrt + "." + strPin;
                                        hshNo[strNet] = hshNo[strNet] + "," + linno.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                // Nets come out in the Hashtable's own key order, not in file order.
                foreach (string strKey in hshNet.Keys)
                {
                    arlSetLin.Add(hshNet[strKey]);
                    arlSetInd.Add(hshNo[strKey]);
                }
                // When a parts file name is set, the parsed part lines are not passed on and
                // ConvDataSet is called with mode 1 and null.
                if (PrgSub.strPartsFileName == "")
                {
                    ConvDataSet(0, arlPrtLin, arlSetLin, arlSetInd);
                }
                else
                {
                    ConvDataSet(1, null, arlSetLin, arlSetInd);
                }
                // Parts are derived from the nets only when no part lines were parsed but nets
                // exist.
                if (arlPrtLin.Count < 1 && arlSetLin.Count > 0) { ConvNetLstToPartsLst(); }
            }
            catch
            {
                // Any failure in parsing is reported only through this error code.
                PrgSub.intErrorTrap = (12073);
            }
            bolConvAlive = false;
        }
    }
}
