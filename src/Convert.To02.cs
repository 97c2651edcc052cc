/*
 * Flattens the net list into one line per node, "net part pin", in PrgSub.arlConvLine, working on
 * a copy of PrgSub.arlObjNetLine that is sorted when PrgEnv.bolNetSort is set.
 */
using System;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for Aspen
        // ----------------------------------------------------
        // Convert to Aspen version 5.20            
        public static void ConvTo02()
        {
            try
            {
                ArrayList arlNetTmp;

                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort) { NetSort(ref arlNetTmp); }

                // Net name
                string strNet;
                for (int i = 0; i < arlNetTmp.Count; i++)
                {
                    strNet = (string)arlNetTmp[i];
                    string[] strWrd = strNet.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // "GND,U1.7,U2.7" gives "GND U1 7" and "GND U2 7". A node without a "." is
                        // skipped.
                        for (int j = 1; j < strWrd.Length; j++)
                        {
                            string[] strNod = strWrd[j].Split(new char[] { '.' });
                            if (strNod.Length >= 2)
                            {
                                string strTmp = strWrd[0] + " " + strNod[0] + " " + strNod[1];
                                PrgSub.arlConvLine.Add(strTmp);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12103);
            }
            bolConvAlive = false;
        }
    }
}
