/*
 * Writes a "PARTS LIST" section and a "NET LIST" section into PrgSub.arlConvLine, each ended by
 * "EOS". Each part line "name,second,third" is printed as second field, third field and name in
 * padded columns. Each net prints a NODENAME line, then its nodes as padded part and pin pairs,
 * wrapped with a trailing "$" once a line reaches 70 characters and more nodes follow. Widths come
 * from PartsNameMaxLen and NetNameMaxLen, and a false result from either stops the method early.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for Orcad PCB
        // ----------------------------------------------------
        // Convert to Orcad PCB version 4.35
        public static void ConvTo04()
        {
            try
            {
                string strLin;
                int i, j;
                string strTmp = "";
                string strBlk = "";

                int iMaxPrt = 0;
                int iMaxPad = 0;
                int iMaxPre = 0;

                int iMaxNet = 0;
                int iMaxNod = 0;
                int iMaxPin = 0;

                ArrayList arlNetTmp;
                ArrayList arlPrtTmp;

                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlPrtTmp = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();

                // Sort the order
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlPrtTmp, 2, 3, 1);			// Ordered by Footprint Name
                    NetSort(ref arlNetTmp);
                }

                // Get the max length of parts
                if (!PartsNameMaxLen(ref iMaxPrt, ref iMaxPad, ref iMaxPre)) { bolConvAlive = false; return; }
                // The widths have floors of 17 and 15; above a floor, two spaces are added. A
                // widest second field of 10 gives 17, while 20 gives 22.
                if (iMaxPad < 17)
                {
                    iMaxPad = 17;           // Because it contains "Footprint Name" string.
                }
                else
                {
                    iMaxPad += 2;
                }
                if (iMaxPre < 15)
                {
                    iMaxPre = 15;           // Because it contains "Prefix" string.
                }
                else
                {
                    iMaxPre += 2;
                }

                PrgSub.arlConvLine.Add("PARTS LIST");
                PrgSub.arlConvLine.Add("");
                for (i = 0; i < arlPrtTmp.Count; i++)
                {
                    strLin = (string)arlPrtTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // With widths 17 and 15, "U1,74HC00,DIP14" prints "74HC00" padded to 17, a
                        // space, "DIP14" padded to 15, a space and "U1". A missing third field is
                        // filled with spaces.
                        strTmp = strWrd[1].PadRight(iMaxPad);
                        if (strWrd.Length == 3)
                        {
                            strTmp = strTmp + " " + strWrd[2].PadRight(iMaxPre);
                        }
                        else
                        {
                            strTmp = strTmp + " " + strBlk.PadRight(iMaxPre);
                        }
                        strTmp = strTmp + " " + strWrd[0];
                        PrgSub.arlConvLine.Add(strTmp);
                    }
                }
                PrgSub.arlConvLine.Add("EOS");

                // Third process
                if (!NetNameMaxLen(ref iMaxNet, ref iMaxNod, ref iMaxPin)) { bolConvAlive = false; return; }

                // $NET
                PrgSub.arlConvLine.Add("NET LIST");
                PrgSub.arlConvLine.Add("");
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // The " $" at the end of the header shows that node lines follow.
                        strTmp = " NODENAME  " + strWrd[0] + " $";
                        PrgSub.arlConvLine.Add(strTmp);
                        strTmp = "";
                        for (j = 1; j < strWrd.Length; j++)
                        {
                            string[] strNod = strWrd[j].Split(new char[] { '.' });
                            // Only nodes with exactly one "." are printed. Others add nothing.
                            if (strNod.Length == 2)
                            {
                                strTmp = strTmp + " " + strNod[0].PadRight(iMaxNod) + " " + strNod[1].PadRight(iMaxPin);
                            }
                            // The line wraps only when more nodes follow, so the last line of a
                            // net has no "$".
                            if (strTmp.Length >= 70 && j < strWrd.Length - 1)
                            {
                                strTmp = strTmp + " $";
                                PrgSub.arlConvLine.Add(strTmp);
                                strTmp = "";
                            }
                        }
                        // Output the remaining strTmp
                        if (strTmp != "")
                        {
                            // This writes the remaining nodes. strTmp is empty only when the last
                            // wrap happened on an earlier node and every later node was skipped.
                            PrgSub.arlConvLine.Add(strTmp);
                        }
                    }
                }
                PrgSub.arlConvLine.Add("EOS");
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12105);
            }
            bolConvAlive = false;
        }
    }
}
