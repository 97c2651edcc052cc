/*
 * Parses a netlist in which a line with no space or tab names a net and later lines shaped like
 * "Pin ( Nod ) - x" add the member "Pin.x" to that net. The text inside the brackets is remembered
 * per Pin in a dictionary. After the loop, the dictionary sorted by key produces part lines
 * "Pin,Nod,Nod", which go to ConvDataSet together with the nets and their source line numbers. A
 * net is flushed each time the next net name appears and once after the loop.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for Orcad-PCB2
        // ----------------------------------------------------
        // Convert from Orcad version 9.2, 10.8
        public static void ConvFrom105()
        {
            try
            {
                string strLin, strPrt, strPrs, strPrv;
                int i;
                strPrt = strPrs = strPrv = "";
                // chrSep trims the text after "-" of spaces, tabs and commas. The word split
                // itself uses the class-level chrSpc.
                char[] chrSep = { ' ', '\t', ',' };
                int linno;
                Dictionary<string, string> ht = new Dictionary<string, string>();
                ArrayList arlRawLin = new ArrayList();
                ArrayList arlRawNo = new ArrayList();
                ArrayList arlSetLin = new ArrayList();
                ArrayList arlSetInd = new ArrayList();

                ConvDataLoad(ref arlRawLin, ref arlSetInd);
                for (i = 0; i < arlRawLin.Count; i++)
                {
                    linno = i + 1;              // Line number
                    strLin = (string)arlRawLin[i];
                    if (strLin.Length < 1) { continue; }

                    string[] strWrd = strLin.Split(chrSpc);
                    // A single piece after the split means the line has no separator, and such a
                    // line names a net. It closes the previous net.
                    if (strWrd.Length == 1)     // Net name
                    {
                        if (strPrt != "")
                        {
                            arlSetLin.Add(strPrt);
                            arlSetInd.Add(strPrs);
                        }
                        strPrt = strWrd[0];
                        // strPrs collects line numbers, starting with the line that names the net.
                        strPrs = linno.ToString();
                    }
                    else
                    {
                        int startP = strLin.IndexOf("(");
                        int endP = strLin.IndexOf(")");

                        // Net name - Node name pair
                        if (startP >= 0 && startP < endP)
                        {
                            // "U1 (74HC00) - 3" splits into Pin "U1", Nod "74HC00" and Sig [" ", "
                            // 3"], so ",U1.3" is added to the net.
                            string[] PrsArr = strLin.Split(new char[] { '(' });
                            // A line with more than one "(" or ")", or more than one "-" after the
                            // ")", fails these counts and is skipped without error.
                            if (PrsArr.Length == 2)
                            {
                                string Pin = PrsArr[0].Trim(chrSpc);
                                string[] NodArr = PrsArr[1].Split(new char[] { ')' });
                                if (NodArr.Length == 2)
                                {
                                    string Nod = NodArr[0].Trim(chrSpc);
                                    string[] Sig = NodArr[1].Split(new char[] { '-' });
                                    if (Sig.Length == 2)
                                    {
                                        string strConv = Sig[1].Trim(chrSep);
                                        // If a Pin appears again, the last bracket text seen for
                                        // it is kept.
                                        ht[Pin] = Nod;
                                        strPrt += "," + Pin + "." + strConv;
                                        strPrs = strPrs + "," + linno.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                if (strPrt != "")
                {
                    arlSetLin.Add(strPrt);
                    arlSetInd.Add(strPrs);
                }
                // Create PARTS data
                SortedDictionary<string, string> sortedht = new SortedDictionary<string, string>(ht);
                // The part lines come out in key order under the default string comparer, not in
                // file order.
                foreach (KeyValuePair<string, string> kvp in sortedht)
                {
                    // Nod fills both the second and the third field of each part line.
                    strPrv = kvp.Key + "," + kvp.Value + "," + kvp.Value;
                    arlRawNo.Add(strPrv);
                }
                ConvDataSet(0, arlRawNo, arlSetLin, arlSetInd);
            }
            catch
            {
                PrgSub.intErrorTrap = (12075);
            }
            bolConvAlive = false;
        }
    }
}
