/*
 * Writes a brace-structured netlist into PrgSub.arlConvLine. A comp block has one line per part,
 * "name[second]={third,T, 0.000, 0.000, 0.0};". A nets block lists each net's nodes as "part-pin",
 * five per line. Both lists are copies of the shared PrgSub lists, sorted when PrgEnv.bolNetSort
 * is set.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for OrcadLate
        // ----------------------------------------------------
        // Convert to OrcadLate version 15.5
        public static void ConvTo05()
        {
            try
            {
                string strLin;
                int i, j;
                string strTmp;
                ArrayList arlNetTmp;
                ArrayList arlPrtTmp;

                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlPrtTmp = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();

                // Sort the order of parts
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlPrtTmp, 1, 2, 0);
                    NetSort(ref arlNetTmp);
                }

                // Output the header                
                PrgSub.arlConvLine.Add("$NET_LIST [MM]  {");
                PrgSub.arlConvLine.Add("     comp {");
                for (i = 0; i < arlPrtTmp.Count; i++)
                {
                    strLin = (string)arlPrtTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        strTmp = "            ";
                        strTmp += strWrd[0];
                        strTmp += "[";
                        strTmp += strWrd[1];
                        strTmp += "]={";
                        // Without a third field, the line reads "={,T, 0.000, 0.000, 0.0};".
                        if (strWrd.Length == 3)
                        {
                            strTmp += strWrd[2];
                        }
                        strTmp += ",T, 0.000, 0.000, 0.0};";
                        PrgSub.arlConvLine.Add(strTmp);
                    }
                }
                PrgSub.arlConvLine.Add("     }");
                PrgSub.arlConvLine.Add("     nets {");

                // Output the Nets
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // Output the first of Net
                        strTmp = "               " + strWrd[0] + "={";

                        // Output the Parts strTmp
                        for (j = 1; j < strWrd.Length; j++)
                        {
                            // For a net with 12 nodes the flush happens at j = 6 and j = 11,
                            // giving lines with nodes 1–5, 6–10 and 11–12. The comma already added
                            // ends each flushed line.
                            if ((j - 1) % 5 == 0 && j != 1)
                            {
                                PrgSub.arlConvLine.Add(strTmp);
                                strTmp = "                       ";
                            }
                            string strNod = strWrd[j];
                            // The last "." splits part from pin, so "U1.3" becomes "U1-3".
                            int pos = strNod.LastIndexOf('.');
                            if (pos >= 0 && pos < strNod.Length - 1)
                            {
                                strTmp = strTmp + strNod.Substring(0, pos) + "-" + strNod.Substring(pos + 1);
                            }

                            // Output the last of Net
                            if (j + 1 < strWrd.Length)
                            {
                                strTmp += ",";
                            }
                            else
                            {
                                // "};" closes the net, and the line is written only after its last
                                // node.
                                strTmp += "};";
                                PrgSub.arlConvLine.Add(strTmp);
                            }
                        }
                    }
                }
                // These two lines close the nets block and the outer block.
                PrgSub.arlConvLine.Add("     }");
                PrgSub.arlConvLine.Add("}"); ;
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12106);
            }
            bolConvAlive = false;
        }
    }
}
