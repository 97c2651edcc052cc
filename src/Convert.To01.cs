/*
 * Writes the net list as expanded netlist text into PrgSub.arlConvLine. First a hashtable is built
 * from PrgSub.arlObjPartsLine that maps each part name to its second field. That value is printed
 * after every node of that part. Each net line "net,part.pin,..." becomes a NET_NAME block
 * followed by two lines per node, and the output ends with "END.".
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for Specctra
        // ----------------------------------------------------
        // Convert to Specctra version 10.1
        public static void ConvTo01()
        {
            try
            {
                string strLin;
                string strTmp;
                int i;
                int j;
                Hashtable hshType = new Hashtable();
                ArrayList arlNetTmp;

                // Load the Parts data
                for (i = 0; i < PrgSub.arlObjPartsLine.Count; i++)
                {
                    strLin = (string)PrgSub.arlObjPartsLine[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // If a part name appears more than once, the last line for it wins.
                        hshType[strWrd[0]] = (string)strWrd[1];
                    }
                }
                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort) { NetSort(ref arlNetTmp); }

                // The date is the unpadded day, the strMonth text and the four-digit year. The
                // time is in 24-hour HH:mm:ss form with a fixed ".00" added.
                System.DateTime now = new DateTime();
                now = System.DateTime.Now;
                String dateString = now.ToString("%d");
                dateString += "-";
                // strMonth turns the month number (1 to 12) into the header text.
                dateString += strMonth[System.DateTime.Now.Month];
                dateString += "-";
                dateString += System.DateTime.Now.ToString("yyyy");
                String timeString = System.DateTime.Now.ToString("HH:mm:ss");
                timeString += ".00";

                strTmp = "{ Packager run on ";
                strTmp += dateString;
                strTmp += " at ";
                strTmp += timeString;
                strTmp += " }";
                PrgSub.arlConvLine.Add(strTmp);

                strTmp = "{ TIME=  COMPILATION ON ";
                strTmp += dateString;
                strTmp += " AT ";
                strTmp += timeString;
                strTmp += " }";
                PrgSub.arlConvLine.Add(strTmp);
                // These three header lines are written even when there are no nets.
                PrgSub.arlConvLine.Add("FILE_TYPE=EXPANDEDNETLIST;");

                // NET_NAME
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    // NET_NAME is added before the field count is checked.
                    PrgSub.arlConvLine.Add("NET_NAME");
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        strTmp = "'" + strWrd[0] + "'";
                        PrgSub.arlConvLine.Add(strTmp);
                        strTmp = " '" + strWrd[0] + "':";
                        PrgSub.arlConvLine.Add(strTmp);
                        // For net "GND" the block lines are 'GND', then 'GND':, then
                        // C_SIGNAL='/:LOGIC.1.GND';.
                        strTmp = " C_SIGNAL='/:LOGIC.1." + strWrd[0] + "';";
                        PrgSub.arlConvLine.Add(strTmp);
                        for (j = 1; j < strWrd.Length; j++)
                        {
                            string[] strNod = strWrd[j].Split(new char[] { '.' });
                            if (strNod.Length >= 2)
                            {
                                // "U1.3" gives "NODE_NAME U1 3", then the part's second field
                                // inside "(SAMPLE ...)".
                                strTmp = "NODE_NAME " + strNod[0] + " " + strNod[1];
                                PrgSub.arlConvLine.Add(strTmp);
                                // A Hashtable lookup for a part that is not in the parts list
                                // returns null, and concatenating null leaves the text empty,
                                // giving "(SAMPLE )".
                                strTmp = " '(SAMPLE " + hshType[strNod[0]] + ")': ";
                                PrgSub.arlConvLine.Add(strTmp);
                            }
                        }
                    }
                }
                PrgSub.arlConvLine.Add("END.");
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12102);
            }
            bolConvAlive = false;
        }
    }
}
