/*
 * Converts the shared netlist in PrgSub into the text lines of several target netlist formats,
 * with one static method per format. Each method writes its result into PrgSub.arlConvLine, and
 * ConvTo44 also fills PrgSub.arlConvPartsLine. The input lines are comma-separated: a net line is
 * a net name followed by pins written as part.pin, and a parts line is a part name, a second field
 * and an optional third value field. Each method works on clones of PrgSub.arlObjNetLine and
 * PrgSub.arlObjPartsLine, sorts them first when PrgEnv.bolNetSort is set, and skips lines with
 * fewer than two fields. On an exception the lines built so far stay in the output, the method's
 * own code goes to PrgSub.intErrorTrap, and on every exit bolConvAlive is set to false.
 */
using System;
using System.Windows.Forms;

namespace Smart_NET
{
    // =============================================
    // Netlist 変換
    // =============================================
    internal partial class Convert
    {
        // -------------------------------------
        // 37.LT-Spice(Altium Designer)
        // -------------------------------------
        public static void ConvTo37()
        {
            // The catch below swallows any exception raised while building lines, so the caller
            // sees only the partial output and error code 12138.
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                // Clearing first makes this call's output replace any earlier conversion instead
                // of appending to it.
                PrgSub.arlConvLine.Clear();

                // Clone gives a separate ArrayList, so NetSort can reorder it without changing the
                // order of PrgSub.arlObjNetLine that other conversions read.
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true) NetSort(ref arlNet);

                // One output group per net line, in the order left by the optional sort.
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    // A net line is name,pin,pin,...; a blank line or a name with no pins gives
                    // fewer than two fields and produces nothing.
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // Each net becomes one bracketed group; for example GND,U1.7,C1.2 gives
                        // GND[U1-7,C1-2].
                        strWk = strArr[0] + "[";
                        for (j = 1; j < strArr.Length; j++)
                        {
                            if (j > 1) strWk += ",";    // 先頭はコロン出力無し

                            string strPinWk = strArr[j];
                            // LastIndexOf splits at the final dot, so U1.A.3 becomes U1.A-3; a pin
                            // with no dot, or with a dot as its last character, fails the test
                            // below and is not written.
                            int netdotm = strPinWk.LastIndexOf('.');
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // 結線行が一定長を超えたら分割出力
                                if (strWk.Length >= 50)
                                {
                                    // The length check runs after the comma but before the pin is
                                    // appended, so a written line can pass 50 by one pin and ends
                                    // with a comma; the next line starts with the pin itself and
                                    // carries no net name.
                                    PrgSub.arlConvLine.Add(strWk);
                                    strWk = "";
                                }

                                // ピン名置換（03.1 -> 03-1）
                                strWk += strPinWk.Substring(0, netdotm) + "-" + strPinWk.Substring(netdotm + 1);
                            }
                        }
                        // The bracket is closed on whatever line is left over, so a wrapped net
                        // ends with its last pin followed by ].
                        strWk += "]";
                        PrgSub.arlConvLine.Add(strWk);
                    }
                }
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12138;
            }

            // Runs after normal completion and after the swallowed exception alike, so the flag is
            // cleared whenever this method returns.
            bolConvAlive = false;
        }

        // -------------------------------------
        // 38.PulsarEDA
        // -------------------------------------
        public static void ConvTo38()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                string strPlsWkPat = "";            // PulsarEDA :PATTERNNAME
                string strPlsWkVal = "";			// PulsarEDA :VALUE値
                string strPlsWkNet = "";
				// Filled by NetNameMaxLen below; only the first of the three is read, as the
				// padding width of net names.
				int intPlsMaxPatLen = 0;			// PulsarEDA :PATTERNNAME長
				int intPlsMaxValLen = 0;			// PulsarEDA :VALUE値長
				int intPlsMaxPinLen = 0;			// PulsarEDA :PINNO長
				// Empty, so PadRight turns it into spaces only, used to indent continuation lines
				// of a wrapped net.
				string strPlsWkFill = "";			// PulsarEDA pin filler
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                // Both sections are rebuilt from scratch in this list on each call.
                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    // The grouping below merges only rows that arrive next to each other, so
                    // without the sort, rows with an equal value and second field are split across
                    // several lines whenever other rows come between them.
                    PartsSort(ref arlParts, 3, 2, 1);
                    NetSort(ref arlNet);
                }

                // PARTS
                PrgSub.arlConvLine.Add("$PARTS");
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // A row without a third field is treated as having an empty value.
                        if (strArr.Length == 3) strPlsWkVal = strArr[2];
                        else strPlsWkVal = "";
                        if (strPlsWkPat != strPlsWkVal || strPlsWkNet != strArr[1])
                        {
                            if (strWk != "") PrgSub.arlConvLine.Add(strWk);			// 出力
                            strPlsWkPat = strPlsWkVal;
                            strPlsWkNet = strArr[1];
                            strWk = strPlsWkVal;
                            strWk += " ";
                            strWk += strArr[1];
                            strWk += " ";
                            strWk += strArr[0];
                        }
                        else
                        {
                            strWk += " ";
                            strWk += strArr[0];
                        }
                    }
                }
                // The loop writes a group only when the next one starts, so the last group is
                // still pending here.
                if (strWk != "") PrgSub.arlConvLine.Add(strWk);			// 出力
                PrgSub.arlConvLine.Add("$END");

                // VALUE長、PATTERNNAME長、PIN長抽出
                if (!NetNameMaxLen(ref intPlsMaxPatLen, ref intPlsMaxValLen, ref intPlsMaxPinLen))
                {
                    // When the lengths cannot be obtained the method stops, leaving the PARTS
                    // section already in PrgSub.arlConvLine but no NET section.
                    bolConvAlive = false;
                    return;
                }

                // NET
                PrgSub.arlConvLine.Add("$NET");
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // The net name is padded to the common width and followed by ' ;', so the
                        // pins of every net start in the same column.
                        strWk = strArr[0].PadRight(intPlsMaxPatLen);
                        strWk += " ;";
                        for (j = 1; j < strArr.Length; j++)
                        {
                            string strPinWk = strArr[j];
                            int netdotm = strPinWk.LastIndexOf('.');
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // ピン名置換（03.1 -> 03-1）
								strWk += strPinWk.Substring(0, netdotm) + "-" + strPinWk.Substring(netdotm + 1);
							}
                            // A comma follows each pin except the last; after the last pin the
                            // line is written, which is where every finished net line is output.
                            if (j < strArr.Length -1)
                            {
                                strWk += ",";
                            }
                            else
                            {
                                PrgSub.arlConvLine.Add(strWk);			// 出力
                            }

							// 結線行が一定長を超えたら分割出力
							if (strWk.Length >= 70 && j < strArr.Length -1)
							{
								// The wrap is checked after the comma and only when more pins
								// follow, so a wrapped line ends with a comma and the final line
								// is not written twice. A continuation line is blanks as wide as
								// the name plus ' ;': with a width of 8 it starts with 10 spaces.
								PrgSub.arlConvLine.Add(strWk);			// 出力
                                strWk = strPlsWkFill.PadRight(intPlsMaxPatLen) + "  ";
							}
						}
                    }
                }
                // Closes the NET section; reached only when NetNameMaxLen succeeded.
                PrgSub.arlConvLine.Add("$END");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12139;
            }

            // Cleared on both the early return above and this normal path.
            bolConvAlive = false;
        }

        // -------------------------------------
        // 39.PulsarEDA プロテル
        // -------------------------------------
        public static void ConvTo39()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                // Starts as null so that the first row always opens a new group, because the value
                // it is compared with is never null (it is either the third field or an empty
                // string).
                string strProWkRef = null;          // Protel 99 :PATTERN
                string strProWkVal;					// Protel 99 :VALUE
				System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 3, 1, 0);
                    NetSort(ref arlNet);
                }

                // Header lines come before both sections; unlike ConvTo38, nets are written before
                // parts here, and no line is wrapped.
                PrgSub.arlConvLine.Add(";; V4.1.0");

                //--- net
                PrgSub.arlConvLine.Add("%net");
                PrgSub.arlConvLine.Add("%Prior=1");
                PrgSub.arlConvLine.Add("%page=0001");

                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // Every name is wrapped in backslashes: GND,U1.7 gives \GND\ \U1\-\7\.
                        strWk = "\\" + strArr[0] + "\\";
                        for (j = 1; j < strArr.Length; j++)
                        {
                            string strPinWk = strArr[j];
                            int netdotm = strPinWk.LastIndexOf('.');
                            // Pins without a dot, or ending in a dot, are left out of the line.
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // ピン名置換（03.1 -> \03\  \-\  \1\）
                                strWk += " \\" + strPinWk.Substring(0, netdotm) + "\\-\\" + strPinWk.Substring(netdotm + 1) + "\\";
                            }
                        }
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }

                //--- part
                PrgSub.arlConvLine.Add("%Part");
                // Needed because strWk still holds the last net line; without this, the first part
                // row would see strWk not empty and write that net line again.
                strWk = "";
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        if (strArr.Length == 3) strProWkVal = strArr[2];
                        else strProWkVal = "";
                        // Groups only by value, not by the second field, so parts with equal
                        // values share one line: R1 and R2 with value 10k give \10k\ \R1\ \R2\.
                        if (strProWkRef != strProWkVal)
                        {
                            if (strWk != "") PrgSub.arlConvLine.Add(strWk);			// 出力
                            strProWkRef = strProWkVal;
                            strWk = "\\" + strProWkVal + "\\";
                            strWk += " ";
                            strWk += "\\" + strArr[0] + "\\";
                        }
                        else
                        {
                            strWk += " ";
                            strWk += "\\" + strArr[0] + "\\";
                        }
                    }
                }
                // Writes the last group, which the loop leaves pending.
                if (strWk != "") PrgSub.arlConvLine.Add(strWk);			// 出力
			}
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12140;
            }

			bolConvAlive = false;
        }

        // -------------------------------------
        // 40.PulsarEDA アルティウム
        // -------------------------------------
        public static void ConvTo40()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                string strAltiumWkRef = "";			// Altium Designer :REFDES
                string strAltiumWkVal;				// Altium Designer :VALUE
                string strAltiumWkNet = "";
                // Of the three lengths from PartsNameMaxLen only the second and third are read, to
                // pad the second field and the value; of the three from NetNameMaxLen only the
                // first is read, to pad net names.
                int intAltiumMaxRefLen = 0;			// Altium Designer :REFDES長
				int intAltiumMaxConLen = 0;			// Altium Designer :CONNAME長
				int intAltiumMaxValLen = 0;			// Altium Designer :VALUE長
				int intAltiumMaxNetLen = 0;			// Altium Designer :NET長
				int intAltiumMaxPinLen = 0;			// Altium Designer :PINNO長
				int intAltiumMaxPlnLen = 0;			// Altium Designer :PIN長
				// Empty, so PadRight yields blanks of a given width for continuation lines.
				string strAltiumWkLin = "";			// Altium Designer 継続行の埋め文字
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 2, 3, 1);
                    NetSort(ref arlNet);
                }

                // REFDES長、CONNAME長、VALUE長抽出
                if (!PartsNameMaxLen(ref intAltiumMaxRefLen, ref intAltiumMaxConLen, ref intAltiumMaxValLen))
                {
                    // PartsNameMaxLen runs before anything is added, so a failure here leaves
                    // PrgSub.arlConvLine empty.
                    bolConvAlive = false;
                    return;
                }

				// PART
				PrgSub.arlConvLine.Add("PART");
				strWk = "";
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        if (strArr.Length == 3) strAltiumWkVal = strArr[2];
                        else strAltiumWkVal = "";
												
                        // Groups consecutive rows that share value and second field, as ConvTo38
                        // does; closing a group appends ';' before the line is written.
                        if (strAltiumWkRef != strAltiumWkVal || strAltiumWkNet != strArr[1])
                        {
                            if (strWk != "")
                            {
                                strWk += ";";
                                PrgSub.arlConvLine.Add(strWk);			// 出力
                            }
                            strAltiumWkRef = strAltiumWkVal;
                            strAltiumWkNet = strArr[1];
                            // With widths 4 and 3, row R1,1608,10k starts ' 1608 ,10k :R1', and a
                            // following R2 with the same fields makes it ' 1608 ,10k :R1,R2'.
                            strWk = " " + strArr[1].PadRight(intAltiumMaxConLen) + " ," + strAltiumWkVal.PadRight(intAltiumMaxValLen) + " :" + strArr[0];
                        }
                        else
                        {
							strWk += ",";

							// 行が一定長を超えたら分割出力
							if (strWk.Length >= 70)
							{
								// The check follows the comma, so the written line ends with ','
								// and the next part name goes on a blank-padded continuation line
								// that ends in ' :'.
								PrgSub.arlConvLine.Add(strWk);			// 出力
								strWk = " " + strAltiumWkLin.PadRight(intAltiumMaxConLen) + " " + strAltiumWkLin.PadRight(intAltiumMaxValLen) + " :";
							}
							strWk += strArr[0];
                        }
                    }
                }
                if (strWk != "")
                {
                    // The last group gets its closing ';' like the others.
                    strWk += ";";
                    PrgSub.arlConvLine.Add(strWk);			// 出力
				}

                // NET
				if (!NetNameMaxLen(ref intAltiumMaxNetLen, ref intAltiumMaxPinLen, ref intAltiumMaxPlnLen))
				{
					// A failure here leaves the finished PART section in the output with no NET
					// section.
					bolConvAlive = false;
					return;
				}

				PrgSub.arlConvLine.Add("");
                PrgSub.arlConvLine.Add("NET");
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // Net names longer than nine characters are written as they are, behind
                        // one space, instead of being padded to the common width.
                        if (strArr[0].Length > 9) strWk = " " + strArr[0] + " :";	// アルティウム仕様
                        else strWk = strArr[0].PadRight(intAltiumMaxNetLen) + " :";
                        for (j = 1; j < strArr.Length; j++)
                        {
                            // The comma is added before the wrap check, so a wrapped line ends
                            // with a comma and the next pin starts the continuation.
                            if (j > 1) strWk += ",";

                            string strPinWk = strArr[j];

							// 行が一定長を超えたら分割出力
							if (strWk.Length >= 70)
							{
								PrgSub.arlConvLine.Add(strWk);			// 出力
								// The continuation is blanks of the net-name width plus two
								// spaces, the same width as a padded name plus ' :'.
								strWk = strAltiumWkLin.PadRight(intAltiumMaxNetLen) + "  ";
							}

							int netdotm = strPinWk.LastIndexOf('.');
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // ピン名置換（03.1 -> 03-1）
                                strWk += strPinWk.Substring(0, netdotm) + "-" + strPinWk.Substring(netdotm + 1);
                            }
                        }
                        // Every net line, wrapped or not, is ended with ';'.
                        strWk += ";";
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12141;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 41.carrotDesigner
        // -------------------------------------
        public static void ConvTo41()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                int intCarMaxPatLen = 0;			// carrotDesigner :PART長
				int intCarMaxValLen = 0;			// carrotDesigner :VALUE長
				int intCarMaxPinLen = 0;			// carrotDesigner :PINNO長
				int intCarMaxNetLen = 0;			// carrotDesigner :NET長
				int intCarMaxNetPartLen = 0;		// carrotDesigner :NET PART長
				int intCarMaxNetPinLen = 0;			// carrotDesigner :NET PIN長
				// Continuation lines of a wrapped net begin with this '*', padded with spaces to
				// the net-name width.
				string strCarMaxPinLenFill = "*";	// carrotDesigner :PIN長を*で埋める
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 2, 1, 0);
                    NetSort(ref arlNet);
                }

                // VALUE長、PART長、PIN長抽出
                if (!PartsNameMaxLen(ref intCarMaxPatLen, ref intCarMaxValLen, ref intCarMaxPinLen))
				{
					// Nothing has been written yet, so a failure here leaves the output empty.
					bolConvAlive = false;
					return;
				}

				// PART
				PrgSub.arlConvLine.Add("%PART");
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // Only the second PartsNameMaxLen length is read: it pads the second
                        // field, then one space and the part name follow. There is no grouping, so
                        // each part gets its own line.
                        strWk = strArr[1].PadRight(intCarMaxValLen) + " " + strArr[0];
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }

				// NET
				if (!NetNameMaxLen(ref intCarMaxNetLen, ref intCarMaxNetPartLen, ref intCarMaxNetPinLen))
				{
					// A failure here keeps the %PART section but writes no %NET section.
					bolConvAlive = false;
					return;
				}

				PrgSub.arlConvLine.Add("%NET");
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // The first NetNameMaxLen length pads the net name.
                        strWk = strArr[0].PadRight(intCarMaxNetLen);
                        for (j = 1; j < strArr.Length; j++)
                        {
							// 行が一定長を超えたら分割出力
							if (strWk.Length >= 70)
							{
								// The check runs before each pin is appended, so a line can pass
								// 70 by one pin. A continuation starts with '*' and spaces, for
								// example '*     ' for a width of 6, and each pin brings its own
								// leading space.
								PrgSub.arlConvLine.Add(strWk);			// 出力
								strWk = strCarMaxPinLenFill.PadRight(intCarMaxNetLen);
							}

							string strPinWk = strArr[j];
                            int netdotm = strPinWk.LastIndexOf('.');
                            // Pins without a dot, or ending in a dot, are skipped; the others
                            // become, for example, ' 03-1'.
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // ピン名置換（03.1 -> 03-1）
                                strWk += " " + strPinWk.Substring(0, netdotm) + "-" + strPinWk.Substring(netdotm + 1);
                            }
                        }
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }

                // End
                PrgSub.arlConvLine.Add("$");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12142;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 42.Allegro
        // -------------------------------------
        public static void ConvTo42()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                int intAllMaxPartLen = 0;			// Allegro :PART長
				int intAllMaxValLen = 0;			// Allegro :VALUE長
				int intAllMaxPinLen = 0;			// Allegro :PIN長
				int intAllMaxNetLen = 0;			// Allegro :NET長
				int intAllMaxNetPartLen = 0;		// Allegro :NET PART長
				int intAllMaxNetPinLen = 0;			// Allegro :NET PIN長
				System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 1, 3, 0);
                    NetSort(ref arlNet);
                }

                // VALUE長、PART長、PIN長抽出
                if (!PartsNameMaxLen(ref intAllMaxPartLen, ref intAllMaxValLen, ref intAllMaxPinLen))
                {
                    // Stops before any line is written, so the output stays empty.
                    bolConvAlive = false;
                    return;
                }

                // PART
                PrgSub.arlConvLine.Add("(PATH,OrCAD()");
				// The COMPONENTS block opened here is closed by the ')' after the loop.
				PrgSub.arlConvLine.Add("(COMPONENTS");
				for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // The first PartsNameMaxLen length pads the part name; ' ,' and the value
                        // follow only when a third field exists, so a two-field row is the padded
                        // name alone.
                        strWk = strArr[0].PadRight(intAllMaxPartLen);
                        if (strArr.Length == 3) strWk += " ," + strArr[2];
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }
                PrgSub.arlConvLine.Add(")");

                // NET
				if (!NetNameMaxLen(ref intAllMaxNetLen, ref intAllMaxNetPartLen, ref intAllMaxNetPinLen))
				{
					// A failure here leaves the COMPONENTS block written but no NODES block.
					bolConvAlive = false;
					return;
				}

				PrgSub.arlConvLine.Add("(NODES");
				for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];			// 1行処理
                    string[] strArr = strRead.Split(new char [] {','});

                    if (strArr.Length >= 2)
                    {
                        // Each net opens its own parenthesised block, followed by one line per
                        // pin.
                        strWk = "(";
                        strWk += strArr[0];
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                        for (j = 1; j < strArr.Length; j++)
                        {
                            // Splits on every dot rather than only the last one: U1.7 gives U1 and
                            // 7, but U1.A.3 gives U1 and A, and the 3 is dropped; a pin with no
                            // dot is skipped.
                            string[] pinsplit = strArr[j].Split(new char [] {'.'});
                            if (pinsplit.Length >= 2)
                            {
                                // The part is padded to the second NetNameMaxLen length; with a
                                // width of 4, U1.7 gives 'U1   , 7'.
                                strWk = pinsplit[0].PadRight(intAllMaxNetPartLen) + " , " + pinsplit[1];
                                PrgSub.arlConvLine.Add(strWk);			// 出力
                            }
                        }
                        // Closes this net's block.
                        PrgSub.arlConvLine.Add(")");
                    }
                }
                // The first ')' closes NODES and the second closes the block opened by the PATH
                // line.
                PrgSub.arlConvLine.Add(")");
                PrgSub.arlConvLine.Add("),OrCAD");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12143;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 43.OrCAD PCB
        // -------------------------------------
        public static void ConvTo43()
        {
            try
            {
                string strRead;
                int i, j;
                long lngLine;

                string strWk = "";
                string strWkA;
                // Maps each part name to a flat comma list that alternates net name and pin, built
                // from the net lines: nets GND,U1.7,C1.2 and VCC,U1.14 give U1 -> GND,7,VCC,14 and
                // C1 -> GND,2.
                System.Collections.Hashtable hashLink = new System.Collections.Hashtable();
                string tempKey;
                string tempValue;
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                // arlNetLineデータから２部品間の結線と置き換え
                PrgSub.arlConvLine.Clear();

                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true) NetSort(ref arlNet);

                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];
                    string[] strArr = strRead.Split(new char [] {','});                     // 行データ分割
                    if (strArr.Length >= 2)
                    {
                        for (j = 1; j < strArr.Length; j++)
                        {
                            // Only the first two dot-separated pieces are used, so for U1.A.3 the
                            // pin recorded is A.
                            string[] strnetsarr = strArr[j].Split(new char [] {'.'});       // ピンネーム分割
                            if (strnetsarr.Length >= 2)
                            {
                                // 部品ごとに結線名とピン番号を書き込み
                                if (!hashLink.Contains(strnetsarr[0]))
                                {
                                    // The first connection seen for a part starts its entry
                                    // without a leading comma.
                                    hashLink[strnetsarr[0]] = strArr[0] + "," + strnetsarr[1];
                                }
                                else
                                {
                                    // Appends ',net,pin' to the existing entry; entries follow the
                                    // order of the net lines after any sort.
                                    hashLink[strnetsarr[0]] = hashLink[strnetsarr[0]] + ",";
                                    hashLink[strnetsarr[0]] = hashLink[strnetsarr[0]] + strArr[0];
                                    hashLink[strnetsarr[0]] = hashLink[strnetsarr[0]] + ",";
                                    hashLink[strnetsarr[0]] = hashLink[strnetsarr[0]] + strnetsarr[1];
                                }
                            }
                        }
                    }
                }

                // リストチェック
                if ((PrgSub.arlObjPartsLine.Count == 0 && arlNet.Count > 0) || (PrgSub.intSrcDatPartsSts != 7))
                {
                    // When the parts list is empty while nets exist, or PrgSub.intSrcDatPartsSts
                    // is not 7, ConvNetLstToPartsLst is called first; the parts list is cloned
                    // only after that call, so the clone reflects whatever the call leaves in
                    // PrgSub.arlObjPartsLine.
                    ConvNetLstToPartsLst();
                }

                // partsリスト取り込み
                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                if (PrgEnv.bolNetSort == true) PartsSort(ref arlParts, 2, 1, 3);

                // ヘッダ部
                PrgSub.arlConvLine.Add("({OrCAD PCB Netlist Format}");

                // ヘッダ部以下複数行
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];
                    string[] strArr = strRead.Split(new char [] {','});
                    if (strArr.Length >= 2)
                    {
                        // Numbered from the row index, so a skipped short row still uses up a
                        // number; i = 0 prints 00000001.
                        lngLine = i + 1;
                        strWk =         " ( "       + lngLine.ToString("00000000") + " ";   // ラインナンバー＋スペース
                        // Spaces inside the second field and the part name become underscores,
                        // because the output fields are joined with spaces; the value is copied
                        // unchanged.
                        strWk = strWk + strArr[1].Replace(" ", "_") + " ";                  // パターン名＋スペース
                        strWk = strWk + strArr[0].Replace(" ", "_") + " ";                  // パーツ名＋スペース
                        if (strArr.Length == 3) strWk += strArr[2];                          // 値
                        PrgSub.arlConvLine.Add(strWk);                                      // １行おｋ

                        // 部品間結線変換
                        strWkA = (string)hashLink[strArr[0]];
                        // The lookup uses the unconverted part name; a part that appears in no net
                        // gets only the closing ' )'.
                        if (strWkA == null)
                        {
                            PrgSub.arlConvLine.Add(" )");                                   // 終わり
                        }
                        else
                        {
                            string[] strnetarr = strWkA.Split(new char [] {','});
                            System.Collections.Generic.Dictionary<string,string> tempdic = new System.Collections.Generic.Dictionary<string,string>();

                            // Steps over the list two items at a time, one net and pin pair per
                            // step.
                            for (j = 0; j < strnetarr.Length; j+=2)
                            {
                                if (j + 1 >= strnetarr.Length)
                                {
                                    PrgSub.arlConvLine.Add(" )");                           // 残りゴミのため
                                    continue;
                                }
                                int num = j/2;
                                // The four-digit pair index in front of the net name keeps the
                                // keys unique, so a part with two pins on one net keeps both:
                                // GND,7,GND,8 gives keys 0000GND and 0001GND.
                                string key = num.ToString("0000") + strnetarr[j];
                                // Pins that PrgSub.IsDigit1byte accepts are zero-padded to six
                                // digits, so comparing value text orders them by number: 2 becomes
                                // 000002 and sorts before 000010. Int32.Parse throws on a number
                                // too large for int, and the outer catch turns that into code
                                // 12144.
                                if (PrgSub.IsDigit1byte(strnetarr[j+1]))
                                {
                                    int tempint = (int)Int32.Parse(strnetarr[j+1]);
                                    tempdic[key] = tempint.ToString("000000");
                                }
                                else
                                {
                                    tempdic[key] = strnetarr[j+1];
                                }
                            }

                            // Connections are written in the order of the list that sortByValueStr
                            // returns.
                            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string,string>> tempList = sortByValueStr(tempdic);
                            foreach(System.Collections.Generic.KeyValuePair<string,string> pair in tempList)
                            {
                                tempKey = pair.Key;
                                tempValue = pair.Value;
                                // Removes the four-digit index prefix again, leaving only the net
                                // name.
                                if (tempKey.Length > 4) tempKey = tempKey.Substring(4);
                                if (PrgSub.IsDigit1byte(tempValue))
                                {
                                    // Undoes the padding; any leading zeros in the original pin
                                    // are lost as well, so 007 is written as 7.
                                    int tempint = (int)Int32.Parse(tempValue);
                                    tempValue = tempint.ToString();
                                }
                                // Each connection is written as pin, then net, for example '  ( 7
                                // GND )'.
                                strWk = "  ( " + tempValue + " " + tempKey + " )";
                                PrgSub.arlConvLine.Add(strWk);                              // １行おｋ
                            }
                            PrgSub.arlConvLine.Add(" )");                                   // 終わり
                        }
                    }
                }
                // Closes the parenthesis opened by the header line.
                PrgSub.arlConvLine.Add(")");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12144;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 44.EAGLE
        // -------------------------------------
        public static void ConvTo44()
        {
            try
            {
                string strRead;
                int i, j;

                string strWk = "";
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                // Two output lists are filled: parts go to PrgSub.arlConvPartsLine and nets to
                // PrgSub.arlConvLine, and both are cleared so that neither keeps lines from an
                // earlier run.
                PrgSub.arlConvPartsLine.Clear();
                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 1, 3, 0);
                    NetSort(ref arlNet);
                }

                // partsリスト
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // One line per part: R1,1608,10k gives 'R1 TOP PATT 0 0 0 OFF 10k
                        // parts(8)'; without a value, two spaces come before parts(8).
                        strWk = strArr[0];
                        strWk += " TOP PATT 0 0 0 OFF ";
                        if (strArr.Length == 3) strWk += strArr[2];
                        strWk += " parts(8)";
                        PrgSub.arlConvPartsLine.Add(strWk);         // １行おｋ
                    }
                }

                // netリスト
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // Each net opens with its own line, followed by one line per pin that has
                        // a dot.
                        strWk = strArr[0] + " fffff0 ON ON ON net(5)";
                        PrgSub.arlConvLine.Add(strWk);          // １行おｋ
                        for (j = 1; j < strArr.Length; j++)
                        {
                            string strPinWk = strArr[j];
                            int netdotm = strPinWk.LastIndexOf('.');
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // Part and pin are split at the last dot and separated by a space:
                                // U1.7 gives 'U1 7 net(add)'.
                                strWk = strPinWk.Substring(0, netdotm) + " " + strPinWk.Substring(netdotm + 1) + " net(add)";
                                PrgSub.arlConvLine.Add(strWk);      // １行おｋ
                            }
                        }
                    }
                }
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12145;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 46.FABmaster
        // -------------------------------------
        public static void ConvTo46()
        {
            try
            {
                string strRead;
                int i, j;

                string strWk = "";
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                // The order of the blocks follows the optional sort.
                if (PrgEnv.bolNetSort == true) NetSort(ref arlNet);

                // ヘッダ部
                PrgSub.arlConvLine.Add("(NODES");

                // 本文(結線行数)
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = ((string)arlNet[i]);                     // net情報ピックアップ
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // Same block layout as the NODES section of ConvTo42, but without padding
                        // and without the COMPONENTS and PATH blocks.
                        strWk = "(";
                        strWk += strArr[0];
                        PrgSub.arlConvLine.Add(strWk);                                           // １行おｋ
                        for (j = 1; j < strArr.Length; j++)
                        {
                            // Splits on every dot; only the first two pieces are used, so U1.A.3
                            // gives U1,A and a pin with no dot is skipped.
                            string[] pinsplit = strArr[j].Split(new char [] {'.'});                  // ピンネーム分割
                            if (pinsplit.Length >= 2)
                            {
                                strWk = pinsplit[0] + "," + pinsplit[1];                             // 例）０１．１ → 「０１」と「１」
                                PrgSub.arlConvLine.Add(strWk);
                            }
                        }
                        // Closes this net's block; the final ')' after the loop closes NODES.
                        PrgSub.arlConvLine.Add(")");
                    }
                }

                // 終わり
                PrgSub.arlConvLine.Add(")");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12146;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 47.EWS
        // -------------------------------------
        public static void ConvTo47()
        {
            try
            {
                string strRead;
                int i, j;

                string strWk = "";
                System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 1, 2, 0);
                    NetSort(ref arlNet);
                }

                // ヘッダ部
                PrgSub.arlConvLine.Add(";; V4.1.0");
                PrgSub.arlConvLine.Add("#");
                PrgSub.arlConvLine.Add("#---------- header -------------------------------------");
                PrgSub.arlConvLine.Add("#");
                // Header fields are written with empty quoted values.
                PrgSub.arlConvLine.Add("\t*TITLE\t\t''");
				PrgSub.arlConvLine.Add("\t*DATE\t\t''");
				PrgSub.arlConvLine.Add("\t*REVISION\t''");
				PrgSub.arlConvLine.Add("\t*DATABASE\t''");
				PrgSub.arlConvLine.Add("\t*POWER\t\t''");
				PrgSub.arlConvLine.Add("\t*GROUND\t\t''");
				PrgSub.arlConvLine.Add("\t*TYPE\t\t''");
                PrgSub.arlConvLine.Add("#");
                PrgSub.arlConvLine.Add("#---------- part -------------------------------------");
                PrgSub.arlConvLine.Add("#");
                PrgSub.arlConvLine.Add("    *PARTS *REFNO *PARTSNAME *PARTSNUM *PACKAGE *VALUE *RATING *TOLERANCE *CELL *GROUP *OFFSET *ANGLE *SYMBOL *SPEC *SWITCH *ADD1 *ADD2 *ADD3 *ADD4 *ADD5 *ADD6 *ADD7 *ADD8 ");
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // Each part row is four tab-separated quoted fields (the part name, the
                        // second field, an empty field, and the part name again) followed by the
                        // empty fields from the loop; the optional value field is not written.
                        strWk = "\t'" + strArr[0];
                        strWk = strWk + "'\t'" + strArr[1];
						strWk = strWk + "'\t''\t'" + strArr[0] + "'";
						// Runs 18 times for j = 5 to 22, giving 22 quoted fields per row.
						for (j = 5; j <= 22; j++)
						{
							strWk = strWk + "\t''";
						}
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }
                PrgSub.arlConvLine.Add("#");
                PrgSub.arlConvLine.Add("#---------- net --------------------------------------");
                PrgSub.arlConvLine.Add("#");
                PrgSub.arlConvLine.Add("    *NET ''");
                PrgSub.arlConvLine.Add("#\t name -- pin1 ---------- pin2 ---------- pin3 ---------- pin4 ----------");
                // Reset so that no part row is carried into the net section.
                strWk = "";
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {

						strWk = "\t'" + strArr[0] + "'";
						// Each net line carries a fixed width and net-class attribute; its pins
						// follow on the lines below.
						strWk = strWk + "\t*WIDTH= 0.200\t*NETATTR= 'NetClass {Default_Net_Class} PatternWidth {0.20}'";
						PrgSub.arlConvLine.Add(strWk);			// 出力

						for (j = 1; j < strArr.Length; j++)
                        {
							// 行分割
							if ((j - 1) % 4 == 0)
							{
								// Pins go four to a line: pins 1, 5, 9 and so on start a new line,
								// and the previous line is written first, except before pin 1.
								// With six pins the first line holds pins 1 to 4, and the second,
								// written after the loop, holds pins 5 and 6.
								if (j != 1) PrgSub.arlConvLine.Add(strWk);			// 出力
								strWk = "\t\t";
							} else
							{
								// Separates pins on the same line.
								strWk += "\t";
							}

							string strPinWk = strArr[j];
							int netdotm = strPinWk.LastIndexOf('.');
                            if (netdotm >= 0 && netdotm < (strPinWk.Length - 1))
                            {
                                // ピン名置換（03.1 -> '03'/'1'）
                                strWk += "'" + strPinWk.Substring(0, netdotm) + "'/'" + strPinWk.Substring(netdotm + 1) + "'";
                            }
                        }
                        // Writes the last pin line, which may hold fewer than four pins.
                        PrgSub.arlConvLine.Add(strWk);			// 出力
					}
                }
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12147;
            }

            bolConvAlive = false;
        }

        // -------------------------------------
        // 49.EEDmodeler
        // -------------------------------------
        public static void ConvTo49()
        {
            try
            {
                string strRead;
                int i, j;
                string strWk = "";
                int intEddMaxRefLen = 0;			// EEDmodeler :REFDES長
				int intEddMaxConLen = 0;			// EEDmodeler :CONNAME長
				int intEddMaxNetLen = 0;			// EEDmodeler :NET長
				int intEddMaxNetNameLen = 0;		// EEDmodeler :結線名長
				int intEddMaxNetPartLen = 0;		// EEDmodeler :結線部品名長
				int intEddMaxNetPinLen = 0;			// EEDmodeler :結線ピン長
				System.Collections.ArrayList arlParts = new System.Collections.ArrayList();
                System.Collections.ArrayList arlNet = new System.Collections.ArrayList();

                PrgSub.arlConvLine.Clear();

                arlParts = (System.Collections.ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNet = (System.Collections.ArrayList)PrgSub.arlObjNetLine.Clone();
                if (PrgEnv.bolNetSort == true)
                {
                    PartsSort(ref arlParts, 1, 3, 0);
                    NetSort(ref arlNet);
                }

                // 部品情報の各最大長抽出
                if (!PartsNameMaxLen(ref intEddMaxRefLen, ref intEddMaxConLen, ref intEddMaxNetLen))
                {
                    // Nothing has been written yet, so a failure here leaves the output empty.
                    bolConvAlive = false;
                    return;
                }

                // SYM
                PrgSub.arlConvLine.Add("HDR*");
                // The parts section follows the HDR* line.
                PrgSub.arlConvLine.Add("SYM*");
                for (i = 0; i < arlParts.Count; i++)
                {
                    strRead = (string)arlParts[i];          // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // Only the first PartsNameMaxLen length is read, to pad the part name; a
                        // space and the value follow when a third field exists.
                        strWk = strArr[0].PadRight(intEddMaxRefLen);
                        if (strArr.Length == 3) strWk += " " + strArr[2];
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }

                // NET
				if (!NetNameMaxLen(ref intEddMaxNetNameLen, ref intEddMaxNetPartLen, ref intEddMaxNetPinLen))
				{
					// A failure here keeps the HDR* and SYM* lines but writes no NET* section.
					bolConvAlive = false;
					return;
				}

				PrgSub.arlConvLine.Add("NET*");
                for (i = 0; i < arlNet.Count; i++)
                {
                    strRead = (string)arlNet[i];            // 1行処理
                    string[] strArr = strRead.Split(new char [] {','});                          // 行データ分割

                    if (strArr.Length >= 2)
                    {
                        // The net name stands alone on its line, and its pins follow on the lines
                        // below.
                        strWk = strArr[0];
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                        strWk = "";
                        for (j = 1; j < strArr.Length; j++)
                        {
							// 行が一定長を超えたら分割出力
							if (strWk.Length >= 70)
							{
								// Checked before each pin is added, so a line can pass 70 by one
								// padded pin; the continuation then starts empty.
								PrgSub.arlConvLine.Add(strWk);			// 出力
								strWk = "";
							}
							// Pins keep their dotted form and are padded to the sum of the second
							// and third NetNameMaxLen lengths, plus one space; with 3 and 2, U1.7
							// becomes 'U1.7  ' (padded to 5, then the space).
							strWk = strWk + strArr[j].PadRight(intEddMaxNetPartLen + intEddMaxNetPinLen) + " ";
                        }
                        // Writes the remaining pins; the trailing space after the last pin is
                        // kept.
                        PrgSub.arlConvLine.Add(strWk);			// 出力
                    }
                }

                PrgSub.arlConvLine.Add("END*");
                // The last entry is a single carriage-return character.
                PrgSub.arlConvLine.Add("\r");
            }
            catch
            {
                // エラートラップ番号退避
                PrgSub.intErrorTrap = 12148;
            }

            bolConvAlive = false;
        }
    }
}
