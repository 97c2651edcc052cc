/*
 * Reads a columnar netlist in which a dashed line opens a component section and a line containing
 * a form feed closes it. Inside a section, a line with text before the second-word column starts a
 * new net. Its first word is the net name, and each later word is a node "part-pin", rewritten as
 * "part.pin". Net text and source line numbers build up in strPrt and strNo. They are flushed to
 * arlSetLin and arlSetInd when the next net starts and once after the loop, then ConvDataSet and
 * ConvNetLstToPartsLst build the result.
 */
using System;
using System.Collections;

namespace Smart_NET
{
	partial class Convert
    {
        // ----------------------------------------------------
		// Convert for Autocad
		// ----------------------------------------------------
        // Convert from Autocad 14
        public static void ConvFrom104()
        {
            try
            {
                string strTmp, strLin;
                string strPrt = "";
                string strNo = "";
                int linno;
                // nComStt is the character column where the second word begins. It is measured on
                // the first section line only and then reused to tell net-start lines from
                // continuation lines.
                int nComStt = 0;
                bool bolConAlive = false;
                ArrayList arlRawLin = new ArrayList();
                ArrayList arlRawNo = new ArrayList();
                ArrayList arlSetLin = new ArrayList();
                ArrayList arlSetInd = new ArrayList();
                ConvDataLoad(ref arlRawLin, ref arlSetInd);
                for (int i = 0; i < arlRawLin.Count; i++)
                {
                    linno = i + 1;              // Line number
                    strTmp = (string)arlRawLin[i];
                    // strTmp keeps the untrimmed line, because column positions are measured
                    // against it.
                    strLin = strTmp.Trim(chrSpc);
                    if (strLin.Length < 1) { continue; }
                    
                    // Component section START
                    if (strLin.StartsWith("--------") && strLin.EndsWith("--------"))
                    {
                        bolConAlive = true;
                        continue;
                    }

                    // Component section
                    if (bolConAlive == true)
                    {
                        // Component section END
                        if (strLin.IndexOf("\f") >= 0 )
                        {
                            bolConAlive = false;
                            continue;
                        }

                        // Net name - Node name pair	
				        string[] strWrd = (string[])strLin.Split(chrSpc);
					
				        // For the raw line "  VCC    U1-3", the second non-empty word "U1-3"
				        // starts at index 9, so nComStt becomes 9.
				        if (nComStt == 0)
				        {
					        int	nPrtEnd = 0;
					        for (int j = 0; j < strWrd.Length; j++)
					        {
						        if (strWrd[j].Length >= 1)
						        {
							        nPrtEnd ++;
							        if (nPrtEnd == 2)
							        {
								        nComStt = strTmp.IndexOf(strWrd[j].Trim(chrSpc));
								        break;
							        }
						        }
					        }
				        }						
				        // A line with non-blank text before column nComStt starts a new net, so
				        // the finished net is flushed first. Continuation lines are blank there
				        // and keep adding to the current net.
				        if ((nComStt > 0 &&strLin.Length > nComStt) && (strTmp.Substring(0, nComStt).Trim(chrSpc) != ""))
				        {
						    if (strPrt != "")
						    {
							    arlSetLin.Add(strPrt);
							    arlSetInd.Add(strNo);
						    }
						    strPrt = "";
				        }
				        int	nWrdPos = 0;
				        for (int j = 0; j < strWrd.Length; j++)
				        {
					        if (strWrd[j].Length >= 1)
					        {
						        nWrdPos ++;
						        // On a net-start line the first word becomes the net name, and its
						        // line number starts strNo. Every other word is handled as a node.
						        if (strPrt == "" && nWrdPos == 1 && strLin.Length > nComStt && strLin.Substring(0, nComStt).Trim(chrSpc) != "")
						        {
							        strPrt = (string)strWrd[j];
							        strNo  = ((int)(i + 1)).ToString();
						        }
						        else
						        {
							        strPrt += ",";

							        string	strNod = (string)strWrd[j];
							        // The last "-" splits part from pin. If the node ends in "-",
							        // the dash before it is used instead, so "U1-A-" becomes
							        // "U1.A-".
							        int	pos1 = strNod.LastIndexOf('-');
							        if (strNod.EndsWith("-") && strNod.Length > 2)
							        {
								        int	pos2 = strNod.LastIndexOf('-', strNod.Length - 2);
								        if (pos2 >= 0)
								        {
									        pos1 = pos2;
								        }
							        }
							        // If there is no "-" before the last character, no node text
							        // is added.
							        if (pos1 >= 0 && pos1 < strNod.Length - 1)
							        {
								        strPrt = strPrt + ((string)strNod.Substring(0, pos1)) + "." + ((string)strNod.Substring(pos1 + 1));
							        }
							        strNo = strNo + "," + ((int)(i + 1)).ToString();
						        }
					        }
				        }
                    }
                }
			    // The last net has no following net-start line to flush it, so it is added here.
			    if (strPrt != "")
			    {
				    arlSetLin.Add(strPrt);
				    arlSetInd.Add(strNo);
			    }			
                // arlRawNo is never filled here, so ConvDataSet gets no part lines and parts are
                // derived from the nets afterwards.
                ConvDataSet(0, arlRawNo, arlSetLin, arlSetInd);
			    if (arlSetLin.Count > 0) { ConvNetLstToPartsLst(); }
            }
            catch
            {
                // Any failure is reported only through this error code.
                PrgSub.intErrorTrap = (12074);
            }
            bolConvAlive = false;
        }
    }
}
