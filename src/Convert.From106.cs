/*
 * Reads a netlist in which a line whose first word is "NET", in any case, starts a net. The net
 * name comes from the quoted second word through QuoValueGet. Each later line whose first word has
 * a "." after its first character is added as a node. Net text and line numbers are flushed to
 * arlSetLin and arlSetInd at each new net and after the loop. ConvDataSet then gets no part lines,
 * and ConvNetLstToPartsLst derives the parts when nets exist.
 */
using System;
using System.Collections;

namespace Smart_NET
{
    partial class Convert
    {
        // ----------------------------------------------------
        // Convert for Power-PCB
        // ----------------------------------------------------
        // Convert from Power-PCB version 10, 13
        public static void ConvFrom106()
        {
            try
            {
                string strLin;
                int i, j, k, m;
                int st = 0;
                string strPrt = "";
                string strNo = "";
                char[] chrSpc = { ' ', '\t' };
                int linno;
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
                    // k counts only the non-empty words on the line, so the tests below look at
                    // its first and second real words.
                    k = 0;
                    for (j = 0; j < strWrd.Length; j++)
                    {
                        if (strWrd[j].Length < 1) { continue; }
                        k++;

                        // Net name
                        if ((k == 1) && (strWrd[j].ToUpper() == "NET"))
                        {
                            if (strPrt != "")
                            {
                                arlSetLin.Add(strPrt);
                                arlSetInd.Add(strNo);
                            }
                            // Clearing strPrt lets the second word of this same line be taken as
                            // the new net name.
                            strPrt = "";
                        }

                        // Net name - Node name pair
                        if ((k == 2) && (strPrt == ""))
                        {
                            m = strWrd[j].IndexOf("\"");
                            strPrt = QuoValueGet('\"', strWrd[j], ref m, ref st);
                            strNo = linno.ToString();
                        }
                        // A first word such as "U1.3" is added unchanged. A word that starts with
                        // "." or has no "." is ignored.
                        if ((k == 1) && (strWrd[j].IndexOf(".") > 0))
                        {
                            strPrt += "," + strWrd[j];
                            strNo = strNo + "," + linno.ToString();
                        }
                    }
                }
                // The last net is flushed here, because no later NET line does it.
                if (strPrt != "")
                {
                    arlSetLin.Add(strPrt);
                    arlSetInd.Add(strNo);
                }
                ConvDataSet(0, arlRawNo, arlSetLin, arlSetInd);
                if (arlSetLin.Count > 0) { ConvNetLstToPartsLst(); }
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12076);
            }
            bolConvAlive = false;
        }
    }
}
