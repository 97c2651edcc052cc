/*
 * Writes a "NET" header into PrgSub.arlConvLine, then one line per net: the name padded to at
 * least 20 characters, followed by its nodes as "part-pin" separated by commas. Lines wrap once
 * they reach 70 characters, and the output ends with "$END". It works on a copy of the shared net
 * list, sorted when PrgEnv.bolNetSort is set. If NetNameMaxLen returns false, the method returns
 * early.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for OrcadSpice
        // ----------------------------------------------------
        // Convert to OrcadSpice 3f5                         
        public static void ConvTo06()
        {
            try
            {
                string strLin;
                int i, j;
                string strTmp = "";
                string strBlk = "";
                int iNetMax = 0;
                int iNetLin = 0;
                int iNetTal = 0;
                ArrayList arlNetTmp;

                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();

                // Sort the order
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNetTmp);
                }

                // Get the max strLen of nets
                if (!NetNameMaxLen(ref iNetMax, ref iNetLin, ref iNetTal)) { bolConvAlive = false; return; }
                // The name column is at least 20 wide. A longest name of 8 gives 20, while 25
                // stays 25.
                if(iNetMax < 20)
                {
                    iNetMax = 20;
                }
                PrgSub.arlConvLine.Add("NET");
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // "GND,U1.7,U2.7" gives " GND" padded to 21 characters, then " U1-7,U2-7".
                        strTmp = " " + strWrd[0].PadRight(iNetMax);
                        for (j = 1; j < strWrd.Length; j++)
                        {
                            if (j == 1)
                            {
                                // A space separates the name column from the first node, and
                                // commas come before later nodes.
                                strTmp += " ";
                            }
                            else
                            {
                                strTmp += ",";
                            }
                            string strNod = strWrd[j];
                            int pos = strNod.LastIndexOf('.');
                            if (pos >= 0 && pos < strNod.Length - 1)
                            {
                                // The last "." splits part from pin. A node without a usable "."
                                // adds only its separator.
                                strTmp = strTmp + strNod.Substring(0, pos) + "-" + strNod.Substring(pos + 1);
                            }

                            // Column longer
                            if (strTmp.Length >= 70 && j < strWrd.Length - 1)
                            {
                                // The line wraps only when more nodes follow. The continuation is
                                // indented to the name width, and its first character after the
                                // indent is the next node's comma.
                                PrgSub.arlConvLine.Add(strTmp);
                                strTmp = " " + strBlk.PadRight(iNetMax);
                            }
                        }
                        // Output the remaining parts
                        if (strTmp != "")
                        {
                            // This writes the last line of each net.
                            PrgSub.arlConvLine.Add(strTmp);
                        }
                    }
                }
                // $END
                PrgSub.arlConvLine.Add("$END");
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12107);
            }
            bolConvAlive = false;
        }
    }
}
