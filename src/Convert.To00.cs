/*
 * Writes the internal parts and net lists as a bracketed ASCII netlist into PrgSub.arlConvLine,
 * which is cleared first. Copies of PrgSub.arlObjPartsLine and PrgSub.arlObjNetLine are sorted
 * when PrgEnv.bolNetSort is set. Then come a header with the destination file name and the current
 * time, a compInst block for each part line "name,original,pattern", and a net block for each net
 * line "net,part.pin,...". The whole netlist ends with ")". Errors set PrgSub.intErrorTrap, and
 * bolConvAlive is cleared on return.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for SigSmart
        // ----------------------------------------------------
        // Convert to SigSmart version 13                      
        public static void ConvTo00()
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

                // Sort the order
                if (PrgEnv.bolNetSort)
                {
                    // The key numbers passed to PartsSort differ between the output writers, and
                    // each writer sorts only its own copy.
                    PartsSort(ref arlPrtTmp, 1, 2, 3);
                    NetSort(ref arlNetTmp);
                }

                // ACCEL_ASCII
                strTmp = "ACCEL_ASCII ";
                // The first line is "ACCEL_ASCII" followed by the destination file name in quotes.
                strTmp += "\"";
                strTmp += PrgSub.strDstFileName;
                strTmp += "\"";
                PrgSub.arlConvLine.Add(strTmp);

                // (asciiHeader
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("(asciiHeader ");
                PrgSub.arlConvLine.Add("  (asciiVersion 2 1)");

                // timeStamp
                strTmp = "  (timeStamp ";
                strTmp += System.DateTime.Now.ToString("yyyy");
                strTmp += " ";
                // In .NET custom formats "%M" is the unpadded month and "%m" the unpadded minute,
                // and the "%" makes a single letter count as a custom format. A time of 9:05:03
                // gives "9 5 3".
                strTmp += System.DateTime.Now.ToString("%M");
                strTmp += " ";
                strTmp += System.DateTime.Now.ToString("%d");
                strTmp += " ";
                strTmp += System.DateTime.Now.ToString("%H");
                strTmp += " ";
                strTmp += System.DateTime.Now.ToString("%m");
                strTmp += " ";
                strTmp += System.DateTime.Now.ToString("%s");
                strTmp += ")";
                PrgSub.arlConvLine.Add(strTmp);
                // These header lines are fixed text and don't depend on the data.
                PrgSub.arlConvLine.Add("  (program \"ACCEL Schematic\" \"12.12\")");
                PrgSub.arlConvLine.Add("  (copyright \"Copyright (c) 1997 ACCEL Technologies, Inc.\")");
                PrgSub.arlConvLine.Add("  (fileAuthor \"\")");
                PrgSub.arlConvLine.Add("  (headerString \"License: xxxxxxxxxxxxxxxxxxxxxxxx\")");
                PrgSub.arlConvLine.Add("  (fileUnits Mil)");
                PrgSub.arlConvLine.Add(")");

                // (netlist
                PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("(netlist \"Netlist_1\"");

                // Part name
                for (i = 0; i < arlPrtTmp.Count; i++)
                {
                    strLin = (string)arlPrtTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    // Part lines with fewer than two fields are skipped, so a bare name produces
                    // no block.
                    if (strWrd.Length >= 2)
                    {
                        strTmp = "  (compInst \"" + strWrd[0] + "\"";
                        PrgSub.arlConvLine.Add(strTmp);
                        strTmp = "    (originalName \"" + strWrd[1] + "\")";
                        PrgSub.arlConvLine.Add(strTmp);
                        // A patternName line is written only when there are exactly three fields.
                        if (strWrd.Length == 3)
                        {
                            strTmp = "    (patternName \"" + strWrd[2] + "\")";
                            PrgSub.arlConvLine.Add(strTmp);
                        }
                        PrgSub.arlConvLine.Add("  )");
                    }
                }

                // Net name
                PrgSub.arlConvLine.Add("");
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    // A net needs a name and at least one more field to be written.
                    if (strWrd.Length >= 2)
                    {
                        strTmp = "  (net \"" + strWrd[0] + "\"";
                        PrgSub.arlConvLine.Add(strTmp);
                        for (j = 1; j < strWrd.Length; j++)
                        {
                            // "U1.3" becomes (node "U1" "3"). Fields without a "." are left out.
                            string[] strPin = strWrd[j].Split(new char[] { '.' });
                            if (strPin.Length >= 2)
                            {
                                strTmp = "    (node \"" + strPin[0] + "\" \"" + strPin[1] + "\")";
                                PrgSub.arlConvLine.Add(strTmp);
                            }
                        }
                        PrgSub.arlConvLine.Add("  )");
                    }
                }
                // This closes the netlist block opened by "(netlist".
                PrgSub.arlConvLine.Add(")");
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12101);
            }
            bolConvAlive = false;
        }
    }
}
