/*
 * Writes a two-section netlist. The $PKG section groups part names under a header built from their
 * third and second fields. The $NET section lists each net's nodes as "part-pin". Lines wrap once
 * they reach 70 characters, and the output ends with "$END", "$THM" and "$END". Column widths come
 * from PartsNameMaxLen and NetNameMaxLen. If either returns false, the method returns early and
 * keeps what it has already written. A new group starts whenever either field changes, so the
 * optional sort decides whether equal groups end up adjacent.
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
        // Convert to Orcad PCB version 15.3                           
        public static void ConvTo03()
        {
            try
            {
                string strLin;
                int i, j;
                string strTmp = "";

                string strLst = "";
                string strSiz = "";
                string strTyp;
                string strBlk = "";

                // PartsNameMaxLen fills these widths: iWrdCha pads the third field and iTypCha
                // pads the second.
                int iTypCha = 0;
                int iWrdCha = 0;
                int iSigCha = 0;
                int iNetCha = 0;
                int iNetLin = 0;

                int iMaxPrt = 0;
                int iMaxNet = 0;

                ArrayList arlNetTmp;
                ArrayList arlPrtTmp;

                PrgSub.arlConvLine.Clear();

                // In order to refresh the image before Convert, set arlObj into Convert
                arlPrtTmp = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNetTmp = (ArrayList)PrgSub.arlObjNetLine.Clone();

                // Sort the order
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlPrtTmp, 2, 3, 1);			// Enter Type as the first key
                    NetSort(ref arlNetTmp);
                }

                // Get the max strLen of parts.                
                if (!PartsNameMaxLen(ref iMaxPrt, ref iTypCha, ref iWrdCha)) { bolConvAlive = false; return; }

                iSigCha = 0;
                for (i = 0; i < arlPrtTmp.Count; i++)
                {
                    if (i == 0)
                    {
                        // The $PKG header is written only when at least one part line exists.
                        PrgSub.arlConvLine.Add("$PKG");
                        // Don't TAB because it moves by 8 words
                    }
                    strLin = (string)arlPrtTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // Param otherwise 0 
                        if (strWrd.Length == 3)
                        {
                            strTyp = strWrd[2];
                        }
                        else
                        {
                            strTyp = "";
                        }
                        // Output delimiter when the Type and size change
                        if (strLst != strTyp || strSiz != strWrd[1])
                        {
                            // The pending line is written only when it is non-empty, so the first
                            // group doesn't produce a blank line.
                            if (strTmp != "")
                            {
                                PrgSub.arlConvLine.Add(strTmp);
                            }
                            iSigCha = 1;
                            strLst = strTyp;
                            strSiz = strWrd[1];
                            // With widths 6 and 7, the third field "DIP14" and second field "10K"
                            // give "DIP14  !10K     ; ", and part names follow as "U1,U2".
                            strTmp = strTyp.PadRight(iWrdCha) + " !" + strWrd[1].PadRight(iTypCha) + " ; ";
                        }
                        // Output delimiter
                        else
                        {
                            strTmp += ",";
                            iSigCha++;
                        }
                        // Column longer
                        if (strTmp.Length >= 70)
                        {
                            // The comma was added before the wrap, so it ends the line being
                            // written. The continuation is padded to the same widths, with spaces
                            // standing in for " !" and " ; ", so the names line up.
                            PrgSub.arlConvLine.Add(strTmp);
                            strTmp = "";
                            strTmp = strBlk.PadRight(iWrdCha) + "  " + strBlk.PadRight(iTypCha) + "   ";
                        }
                        // Parts name
                        strTmp += strWrd[0];
                    }
                }

                // Output the remaining parts
                if (strTmp != "")
                {
                    // The last group is flushed here, because no later field change triggers it.
                    PrgSub.arlConvLine.Add(strTmp);
                }

                // Get the max strLen of nets.               
                if (!NetNameMaxLen(ref iMaxNet, ref iNetCha, ref iNetLin)) { bolConvAlive = false; return; }

                // $NET
                for (i = 0; i < arlNetTmp.Count; i++)
                {
                    if (i == 0)
                    {
                        PrgSub.arlConvLine.Add("$NET");
                    }
                    strLin = (string)arlNetTmp[i];
                    string[] strWrd = strLin.Split(new char[] { ',' });
                    if (strWrd.Length >= 2)
                    {
                        // The net name is padded to the longest net name so that ";" lines up.
                        strTmp = strWrd[0].PadRight(iMaxNet) + " ;";

                        for (j = 1; j < strWrd.Length; j++)
                        {
                            string strNod = strWrd[j];
                            // The last "." splits part from pin, so "U1.A.1" becomes "U1.A-1".
                            int pos1 = strNod.LastIndexOf('.');
                            if (pos1 >= 0 && pos1 < strNod.Length - 1)
                            {
                                strTmp = strTmp + " " + strNod.Substring(0, pos1) + "-" + strNod.Substring(pos1 + 1);
                            }

                            // The condition reduces to "not the last node": a comma follows every
                            // node but the last. Wrapping is tested only after a comma, so the
                            // final node never starts a line of its own.
                            if ((j == 1 && j < strWrd.Length - 1) || (j > 1 && j < strWrd.Length - 1))
                            {
                                strTmp += ",";
                                if (strTmp.Length >= 70)
                                {
                                    PrgSub.arlConvLine.Add(strTmp);
                                    strTmp = strBlk.PadRight(iMaxNet) + "  ";
                                }
                            }
                        }
                        // Each net's final line is written here, whether or not it wrapped.
                        PrgSub.arlConvLine.Add(strTmp);
                    }
                }

                // $END
                PrgSub.arlConvLine.Add("$END");

                // These fixed lines follow the $NET section even when there are no nets.
                PrgSub.arlConvLine.Add("$THM");
                PrgSub.arlConvLine.Add("$END");
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12104);
            }
            bolConvAlive = false;
        }
    }
}
