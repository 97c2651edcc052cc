/*
 * Turns the in-memory part and net records into several text output layouts, and parses several
 * raw part-list layouts back into those records. Part records are comma-joined strings whose first
 * field is a part reference. Net records are a net name followed by part.pin entries. The ConvTo
 * methods clone both lists from PrgSub, sort the clones when PrgEnv.bolNetSort is set, and append
 * output lines to PrgSub.arlConvLine, some also to arlConvPartsLine. The PartsConv methods read
 * PrgSub.arlPartsLine and store their records into arlObjPartsLine or arlObjPartsLine2 by
 * intParmMode. Failures are caught and reported only as an error number in PrgSub.intErrorTrap,
 * and every ConvTo method clears bolConvAlive when it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Smart_NET
{
    //=========================================================================================================================
    // 変換
    //=========================================================================================================================
    partial class Convert
    {
        //---------------------------------------------------------------
        //  PADS Logic V9.5a以降のフォーマットに変換
        //---------------------------------------------------------------
        public static void ConvTo95a()
        {
            // Writes two separate outputs: the part section goes to arlConvPartsLine and the net
            // section to arlConvLine. Each output opens with its own header literal, chosen from
            // PrgSub.intFormExNo. Sorting works on shallow clones of the source lists, so
            // arlObjPartsLine and arlObjNetLine keep their order for later conversions. An
            // exception keeps whatever lines were already appended and records error 12120.
            try
            {
                string strBuf;                                      // 文字バッファ
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                ArrayList arlSortWork = new ArrayList();            // ソート作業域
                ArrayList arlSortWork2 = new ArrayList();           // ソート作業域

                //  工程0 準備
                PrgSub.arlConvPartsLine.Clear();
                PrgSub.arlConvLine.Clear();
                arlSortWork = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlSortWork2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程20 パーツリスト本文生成
                if (PrgEnv.bolNetSort)
                {
                    // PartsSort and NetSort receive the clones by ref, so they may reorder or
                    // replace the working lists; the arguments 1, 3, 2 are passed as they stand.
                    PartsSort(ref arlSortWork, 1, 3, 2);
                    NetSort(ref arlSortWork2);
                }
                for (intLoopA = 0; intLoopA < arlSortWork.Count; intLoopA++)
                {
                    // The header and the *PART* marker are emitted only when the first record is
                    // reached, so an empty part list produces just the closing *END* line.
                    if (intLoopA == 0)      // 先頭行
                    {
                        // An intFormExNo outside 95 to 99 and 10011 matches no case, so no header
                        // is written, but *PART* still follows.
                        switch (PrgSub.intFormExNo)
                        {
                            case 96:
                                PrgSub.arlConvPartsLine.Add("!PADS-POWERPCB-V2007.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 97:
                                PrgSub.arlConvPartsLine.Add("!PADS-POWERPCB-V2005.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 98:
                                PrgSub.arlConvPartsLine.Add("!PADS-POWERPCB-V2005.2-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 95:
                            case 99:
                            case 10011:
                                PrgSub.arlConvPartsLine.Add("!PADS-POWERPCB-V9.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                        }
                        PrgSub.arlConvPartsLine.Add("*PART*");
                    }
                    string strBuf1 = (string)arlSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Records with fewer than two fields are skipped. Example: R1,0603,10k becomes
                    // R1 0603@10k, and R1,0603 becomes R1 0603@ with nothing after the @. A record
                    // with four or more fields keeps only its first two, giving R1 0603@.
                    if (strParts.Length >= 2)
                    {
                        strBuf = strParts[0] + " ";
                        if (strParts.Length >= 2)
                        {
                            strBuf = strBuf + strParts[1] + "@";
                        }
                        if (strParts.Length == 3)
                        {
                            strBuf += strParts[2];
                        }
                        PrgSub.arlConvPartsLine.Add(strBuf);
                    }
                }
                // The closing marker is appended even when the part list is empty.
                PrgSub.arlConvPartsLine.Add("*END*");

                //  工程22 ネットリスト本文生成
                for (intLoopA = 0; intLoopA < arlSortWork2.Count; intLoopA++)
                {
                    // As with parts, the header and *NET* appear only if there is at least one net
                    // record, while the closing *END* is always written.
                    if (intLoopA == 0)      // 先頭行
                    {
                        switch (PrgSub.intFormExNo)
                        {
                            case 96:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2007.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 97:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2005.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 98:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2005.2-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 95:
                            case 99:
                            case 10011:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V9.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                        }
                        PrgSub.arlConvLine.Add("*NET*");
                    }
                    string strBuf1 = (string)arlSortWork2[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Every net record gets its *SIGNAL* line, even one with no pins. Split always
                    // returns at least one element, so strParts[0] exists.
                    strBuf = "*SIGNAL* " + strParts[0];
                    PrgSub.arlConvLine.Add(strBuf);
                    strBuf = "";
                    // Pins are packed five per line. The test (intLoopB - 1) % 5 == 0 flushes the
                    // pending line at pins 1, 6, 11 and so on, and skips the flush at pin 1
                    // because strBuf is still empty. Example: N1 with pins U1.1 to U1.6 gives the
                    // line U1.1 U1.2 U1.3 U1.4 U1.5 and then the line U1.6.
                    for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                    {
                        if ((intLoopB - 1) % 5 == 0)
                        {
                            if (strBuf != "")
                            {
                                PrgSub.arlConvLine.Add(strBuf);
                            }
                            strBuf = strParts[intLoopB];
                        }
                        else
                        {
                            strBuf += " ";
                            strBuf += strParts[intLoopB];
                        }
                    }
                    // Flushes the last partial group. A net with no pins leaves strBuf empty, so
                    // no blank line is added.
                    if (strBuf != "")
                    {
                        PrgSub.arlConvLine.Add(strBuf);
                    }
                }
                PrgSub.arlConvLine.Add("*END*");
            }
            catch
            {
                PrgSub.intErrorTrap = 12120;        // PADS Logic V9.5a以降のフォーマットへの変換に失敗しました
            }

            // Reached after both success and failure, because the catch swallows the exception.
            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  PADS Logic V9.5a以降のフォーマットに変換
        //---------------------------------------------------------------
        public static void ConvTo95b()
        {
            // Produces the same part and net content as ConvTo95a, but as a single output.
            // Everything goes into arlConvLine under one header, with blank lines separating the
            // header, the part section and the net section, and no *END* closing the part section.
            // arlConvPartsLine is cleared and left empty.
            try
            {
                string strBuf;                                      // 文字バッファ
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                ArrayList arlSortWork = new ArrayList();            // ソート作業域
                ArrayList arlSortWork2 = new ArrayList();           // ソート作業域
                
                //  工程0 準備
                PrgSub.arlConvPartsLine.Clear();
                PrgSub.arlConvLine.Clear();
                arlSortWork = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlSortWork2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
                
                //  工程20 パーツリスト本文生成
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlSortWork, 1, 3, 2);
                    NetSort(ref arlSortWork2);
                }
                for (intLoopA = 0; intLoopA < arlSortWork.Count; intLoopA++)
                {
                    if (intLoopA == 0)      // 先頭行
                    {
                        switch (PrgSub.intFormExNo)
                        {
                            case 96:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2007.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 97:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2005.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 98:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V2005.2-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                            case 95:
                            case 99:
                            case 10011:
                                PrgSub.arlConvLine.Add("!PADS-POWERPCB-V9.0-MILS! NETLIST FILE FROM PADS LOGIC V9.0 ");
                                break;
                        }
                        // The header, this blank line and *PART* exist only when the part list has
                        // records; otherwise the output begins with the blank line added after the
                        // loop.
                        PrgSub.arlConvLine.Add("");
                        PrgSub.arlConvLine.Add("*PART*");
                    }
                    string strBuf1 = (string)arlSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    if (strParts.Length >= 2)
                    {
                        strBuf = strParts[0] + " ";
                        if (strParts.Length >= 2)
                        {
                            strBuf = strBuf + strParts[1] + "@";
                        }
                        if (strParts.Length == 3)
                        {
                            strBuf += strParts[2];
                        }
                        PrgSub.arlConvLine.Add(strBuf);
                    }
                }
                // Separates the part section from *NET*, and is added even when no parts were
                // written.
                PrgSub.arlConvLine.Add("");

                //  工程22 ネットリスト本文生成
                for (intLoopA = 0; intLoopA < arlSortWork2.Count; intLoopA++)
                {
                    // *NET* appears only when at least one net record exists, while the final
                    // *END* is always written.
                    if (intLoopA == 0)      // 先頭行
                    {
                        PrgSub.arlConvLine.Add("*NET*");
                    }
                    string strBuf1 = (string)arlSortWork2[intLoopA];

                    string[] strParts = strBuf1.Split(',');
                    strBuf = "*SIGNAL* " + strParts[0];
                    PrgSub.arlConvLine.Add(strBuf);
                    strBuf = "";
                    // Pins are grouped five per output line, flushing at pin indices 1, 6, 11 and
                    // so on, so seven pins give one line of five and one line of two.
                    for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                    {
                        if ((intLoopB - 1) % 5 == 0)
                        {
                            if (strBuf != "")
                            {
                                PrgSub.arlConvLine.Add(strBuf);
                            }
                            strBuf = strParts[intLoopB];
                        }
                        else
                        {
                            strBuf += " ";
                            strBuf += strParts[intLoopB];
                        }
                    }
                    if (strBuf != "")
                    {
                        PrgSub.arlConvLine.Add(strBuf);
                    }
                }
                PrgSub.arlConvLine.Add("*END*");
            }
            catch
            {
                PrgSub.intErrorTrap = 12120;        // PADS Logic V9.5a以降のフォーマットへの変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  PcbEF20/21 ネットリスト・パーツリスト形式に変換
        //---------------------------------------------------------------
        public static void ConvTo100()
        {
            // Builds two linked outputs: a component file in arlConvPartsLine, and a netlist in
            // arlConvLine that lists every part with the nets on each of its pins. It first
            // inverts the net records into a per-part lookup, then may regenerate the part list
            // from the nets. It numbers parts by their position in the sorted part list, so each
            // TimeStamp in the component file matches the /number in the netlist. arlConvPartsLine
            // is not cleared here, so its new lines follow anything already in it.
            try
            {
                string strWork;                                         // TEMP変数
                int intWk;                                              // TEMP変数
                int intLoopA;                                           // ループカウンタ
                int intLoopB;                                           // ループカウンタ
                string strLine;                                         // １行バッファ
                long lngCompIndex = 0;                                  // パーツ番号
                // Maps a part reference to a flat comma list of alternating net name and pin,
                // built in net order.
                Hashtable hshNet = new Hashtable();
                string strKey;                                          // キー値
                string strTemp;
                ArrayList arlSortWork = new ArrayList();                // ソート作業域
                ArrayList arlSortWork2 = new ArrayList();               // ソート作業域

                //  工程00 準備
                PrgSub.arlConvLine.Clear();
                arlSortWork2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程10 検索用Hash構築
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlSortWork2);
                }
                // Example: the nets GND,R1.2,C1.1 and VCC,R1.1 give R1 mapped to GND,2,VCC,1 and
                // C1 mapped to GND,1. Entries without a dot are ignored. For an entry such as
                // U1.A.3, only the text between the first and second dot, A, is kept as the pin.
                for (intLoopA = 0; intLoopA < arlSortWork2.Count; intLoopA++)
                {
                    string strBuf1 = (string)arlSortWork2[intLoopA];
                    string[] strSpl0 = strBuf1.Split(',');
                    if (strSpl0.Length >= 2)    // ネットに要素（ネット名とパーツ端子名）がある
                    {
                        for (intLoopB = 1; intLoopB < strSpl0.Length; intLoopB++)
                        {
                            string[] strSpl1 = strSpl0[intLoopB].Split('.');
                            if (strSpl1.Length >= 2)    // パーツ端子名を含んでいる
                            {
                                if (!hshNet.Contains(strSpl1[0]))   // Hashに未登録
                                {
                                    // The first pin seen for a part starts its entry, and later
                                    // pins are appended, so the pair order follows the net order.
                                    hshNet[strSpl1[0]] = strSpl0[0] + "," + strSpl1[1];
                                }
                                else   // 既にHashに登録されている
                                {
                                    hshNet[strSpl1[0]] = hshNet[strSpl1[0]] + "," + strSpl0[0] + "," + strSpl1[1];
                                }
                            }
                        }
                    }
                }

                //  工程20 パーツリスト本文生成
                if ((PrgSub.arlObjPartsLine.Count == 0 && arlSortWork2.Count > 0) ||
                    (PrgSub.intSrcDatPartsSts != 7))
                {
                    // ConvNetLstToPartsLst runs when there are no parts but there are nets, or
                    // whenever PrgSub.intSrcDatPartsSts is not 7. It runs before the clone below,
                    // so whatever it leaves in PrgSub.arlObjPartsLine is what gets numbered.
                    ConvNetLstToPartsLst();
                }
                arlSortWork = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                if (PrgEnv.bolNetSort)
                {
                    // The part order fixed here sets both the TimeStamp numbers and the /number
                    // prefixes below, because both come from positions in this same list.
                    PartsSort(ref arlSortWork, 1, 3, 2);
                }
                for (intLoopA = 0; intLoopA < arlSortWork.Count; intLoopA++)
                {
                    // ヘッダ
                    if (intLoopA == 0)
                    {
                        // Written only when there is at least one part record, and stamped with
                        // the current local date and time.
                        strWork = "Cmp-Mod V01 Created by ??? (???)-final date = ";
                        strWork = strWork + DateTime.Now.ToString("yyyy/MM/dd") + " " + DateTime.Now.ToString("HH:mm:ss");
                        PrgSub.arlConvPartsLine.Add(strWork);
                    }

                    // パーツリスト本文
                    string strBuf1 = (string)arlSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Records with fewer than two fields are skipped but still use up an index, so
                    // the numbering can skip values. Example: a third record R3,0603,10k gives
                    // TimeStamp = /00000003;, Reference = R3;, ValeurCmp = 10k; and IdModule =
                    // 0603;. ValeurCmp is omitted when there is no third field.
                    if (strParts.Length >= 2)
                    {
                        PrgSub.arlConvPartsLine.Add("");
                        PrgSub.arlConvPartsLine.Add("BeginCmp");
                        intWk = intLoopA + 1;
                        PrgSub.arlConvPartsLine.Add("TimeStamp = /" + intWk.ToString("00000000") + ";");
                        PrgSub.arlConvPartsLine.Add("Reference = " + strParts[0] + ";");
                        if (strParts.Length >= 3)
                        {
                            PrgSub.arlConvPartsLine.Add("ValeurCmp = " + strParts[2] + ";");
                        }
                        PrgSub.arlConvPartsLine.Add("IdModule  = " + strParts[1] + ";");
                        PrgSub.arlConvPartsLine.Add("EndCmp");
                    }
                }
                PrgSub.arlConvPartsLine.Add("");
                // The blank line and EndListe close the component file even when no parts were
                // listed.
                PrgSub.arlConvPartsLine.Add("EndListe");

                // ヘッダ
                strWork = "# EESchema Netlist Version 1.1 created  ";
                // The netlist header and opening parenthesis are written unconditionally, unlike
                // the component header.
                strWork = strWork + DateTime.Now.ToString("yyyy/MM/dd") + " " + DateTime.Now.ToString("HH:mm:ss");
                PrgSub.arlConvLine.Add(strWork);
                PrgSub.arlConvLine.Add("(");

                //  工程30 ネットリスト本文生成

                    for (intLoopA = 0; intLoopA < arlSortWork.Count; intLoopA++)
                    {
                        string strBuf1 = (string)arlSortWork[intLoopA];
                        string[] strParts = strBuf1.Split(',');
                        // Uses the same part list and the same index-plus-one rule as the
                        // component file, so each /number here equals that part's TimeStamp.
                        if (strParts.Length >= 2)
                        {
                            lngCompIndex = intLoopA + 1;
                            // Spaces in the second and first fields become underscores, so each
                            // stays a single space-separated token; the third field is appended
                            // unchanged. Example: R1,SMD 0603,10k as the first part gives (
                            // /00000001 SMD_0603 R1 10k.
                            string strBuf2 = strParts[1].Replace(" ", "_");
                            string strBuf3 = strParts[0].Replace(" ", "_");
                            strLine = " ( /" + lngCompIndex.ToString("00000000") + " " + strBuf2 + " " + strBuf3 + " ";
                            if (strParts.Length == 3)
                            {
                                strLine += strParts[2];
                            }
                            PrgSub.arlConvLine.Add(strLine);

                            // A part that has no pin on any net gets an entry that is closed at
                            // once.
                            strBuf1 = (string)hshNet[strParts[0]];
                            if (strBuf1 == null)
                            {
                                PrgSub.arlConvLine.Add(" )");
                            }
                            else
                            {
                                string[] strBufSpl = strBuf1.Split(',');
                                // Keys begin with the four-digit pair index before the net name. A
                                // part with two pins on one net, such as GND,1,GND,2, therefore
                                // keeps two entries (0000GND and 0001GND) instead of one
                                // overwriting the other.
                                Dictionary<string, string> lstString = new Dictionary<string, string>();
                                for (intLoopB = 0; intLoopB < strBufSpl.Length; intLoopB += 2)
                                {
                                    if ((intLoopB + 1) >= strBufSpl.Length)
                                    {
                                        PrgSub.arlConvLine.Add(" )");
                                    }
                                    else
                                    {
                                        intWk = intLoopB / 2;
                                        strWork = intWk.ToString("0000") + strBufSpl[intLoopB];
                                        // Pins that PrgSub.IsDigit1byte accepts are zero-padded to
                                        // six digits, so that as strings 2 orders before 10
                                        // (000002 before 000010). A pin too large for int makes
                                        // int.Parse throw, and the whole conversion ends with
                                        // error 12122.
                                        if (PrgSub.IsDigit1byte(strBufSpl[intLoopB + 1]))
                                        {
                                            intWk = int.Parse(strBufSpl[intLoopB + 1]);
                                            lstString[strWork] = intWk.ToString("000000");
                                        }
                                        else
                                        {
                                            lstString[strWork] = strBufSpl[intLoopB + 1];
                                        }
                                    }
                                }
                                // sortByValueStr supplies the order in which the pin lines are
                                // written. The key prefix and the padding are undone in the loop
                                // that follows.
                                List<KeyValuePair<string, string>> sortList = sortByValueStr(lstString);
                                foreach (KeyValuePair<string, string> pair in sortList)
                                {
                                    strKey = pair.Key;
                                    strTemp = pair.Value;
                                    // Strips the four-digit prefix to recover the net name and
                                    // turns padded pins back into plain numbers, so 0001GND with
                                    // 000002 is written as ( 2 GND ).
                                    if (strKey.Length > 4)
                                    {
                                        strKey = strKey.Substring(4);
                                    }
                                    if (PrgSub.IsDigit1byte(strTemp))
                                    {
                                        intWk = int.Parse(strTemp);
                                        strTemp = intWk.ToString();
                                    }
                                    strLine = "  ( " + strTemp + " " + strKey + " )";
                                    PrgSub.arlConvLine.Add(strLine);
                                }
                                PrgSub.arlConvLine.Add(" )");
                            }
                        }
                    }

                // The closing parenthesis and * end the netlist and are written even when no parts
                // exist.
                PrgSub.arlConvLine.Add(")");
                PrgSub.arlConvLine.Add("*");
            }
            catch
            {
                PrgSub.intErrorTrap = 12122;        // PcbEF20/21形式への変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  CADSTAR形式に変換
        //---------------------------------------------------------------
        public static void ConvTo103()
        {
            // Writes one combined output to arlConvLine and clears arlConvPartsLine without
            // writing to it. The output holds a header, a part section of each reference with its
            // third field, and a net section with *SIG* lines and pins five per line, ending with
            // a fixed trailer.
            try
            {
                string strBuf;                                      // 文字バッファ
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                ArrayList arlSortWork = new ArrayList();            // ソート作業域
                ArrayList arlSortWork2 = new ArrayList();           // ソート作業域

                //  工程0 準備
                PrgSub.arlConvPartsLine.Clear();
                PrgSub.arlConvLine.Clear();
                arlSortWork = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlSortWork2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程10 ソート
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlSortWork, 1, 3, 2);
                    NetSort(ref arlSortWork2);
                }

                //  工程20 パーツリスト本文生成
                for (intLoopA = 0; intLoopA < arlSortWork.Count; intLoopA++)
                {
                    if (intLoopA == 0)      // 先頭行
                    {
                        // Both header lines appear only when there is at least one part record.
                        PrgSub.arlConvLine.Add("!PADS-POWERPCB-V3.0-METRIC!");
                        PrgSub.arlConvLine.Add("*PART*       ITEMS");
                    }
                    string strBuf1 = (string)arlSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Example: R1,0603,10k becomes R1 10k. The second field is never written, and
                    // records with two fields, or with four or more, give just R1 followed by a
                    // space.
                    if (strParts.Length >= 2)
                    {
                        strBuf = strParts[0] + " ";
                        if (strParts.Length == 3)
                        {
                            strBuf += strParts[2];
                        }
                        PrgSub.arlConvLine.Add(strBuf);
                    }
                }
                // A blank separator is added even when no parts were written.
                PrgSub.arlConvLine.Add("");

                //  工程30 ネットリスト本文生成
                for (intLoopA = 0; intLoopA < arlSortWork2.Count; intLoopA++)
                {
                    if (intLoopA == 0)      // 先頭行
                    {
                        PrgSub.arlConvLine.Add("*NET*");
                    }
                    string strBuf1 = (string)arlSortWork2[intLoopA];
                    string[] strParts = strBuf1.Split(',');

                    // Every net record gets a *SIG* line even with no pins, and its pins then
                    // follow in groups of five.
                    strBuf = "*SIG* " + strParts[0];
                    PrgSub.arlConvLine.Add(strBuf);
                    strBuf = "";
                    for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                    {
                        if ((intLoopB - 1) % 5 == 0)
                        {
                            if (strBuf != "")
                            {
                                PrgSub.arlConvLine.Add(strBuf);
                            }
                            strBuf = strParts[intLoopB];
                        }
                        else
                        {
                            strBuf += " ";
                            strBuf += strParts[intLoopB];
                        }
                    }
                    if (strBuf != "")
                    {
                        PrgSub.arlConvLine.Add(strBuf);
                    }
                }
                // The trailer is always written, even when both lists are empty.
                PrgSub.arlConvLine.Add("*END*     OF ASCII OUTPUT FILE");
            }
            catch
            {
                PrgSub.intErrorTrap = 12123;        // CADSTAR形式への変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  一覧表形式へ変換
        //---------------------------------------------------------------
        public static void ConvTo104()
        {
            // Lays the nets out as a paged, fixed-width table in arlConvLine. Each row holds the
            // net name in a left column and each pin as ref-pin in equal-width cells, six cells
            // per row. Long nets wrap onto continuation rows whose net column is blank. Column
            // widths come from NetNameMaxLen, each page holds up to 54 rows under a dated header
            // and separator, and form feeds start each new page and end the output.
            try
            {
                string strBuf = "";                                 // 文字バッファ
                string strSepLine = "";                             // 区切り線
                string strBuf2;                                     // 文字バッファ2
                string strWk = "";                                  // 文字バッファWK
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                string strLine;                                     // １行バッファ
                int intNetMaxLen = 0;                               // ネット名称最大桁数
                int intPtsMaxLen = 0;                               // パーツ端子名称最大桁数
                int intPtsRefMaxLen = 0;                            // パーツ参照名称最大桁数
                int intPtsRefNetLen;                                // パーツ参照名称最適桁数
                int intLineLen;                                     // 印字域行長
                int intLen;                                         // 文字列長
                int intPageCount = 1;                               // ページカウント
                int intLineCount = 0;                               // 行カウント
                string strHiduke;                                   // 日付
                ArrayList arlNetListSortWork = new ArrayList();     // ネットソート作業域
                DateTime dtmDateTime;

                //  工程0 準備
                PrgSub.arlConvLine.Clear();
                arlNetListSortWork = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程10 ソート
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNetListSortWork);
                }

                //  工程20 最大桁数検索
                if (!NetNameMaxLen(ref intNetMaxLen, ref intPtsRefMaxLen, ref intPtsMaxLen))
                {
                    bolConvAlive = false;
                    return;
                }

                //  工程30 パーツ印字域調整
                if (intNetMaxLen < 10)
                {
                    intNetMaxLen = 10;
                }
                intPtsRefNetLen = intPtsRefMaxLen + 1 + intPtsMaxLen;   // パーツ参照名最大印字域補正（ネット.端子）
                if (intPtsRefNetLen < 17)
                {
                    intPtsRefNetLen = 17;
                }

                //  工程40 印字域
                intLineLen = 1 + intNetMaxLen + 1 + (intPtsRefNetLen + 1) * 6 + 4;
                for (intLoopA = 0; intLoopA < intLineLen; intLoopA++)
                {
                    strSepLine += "-";
                }

                //  工程50 ヘッダ
                dtmDateTime = DateTime.Now;
                // The date is computed once, so every page header in one run shows the same date.
                strHiduke = dtmDateTime.ToString("yyyy") + "-" + dtmDateTime.ToString("MM") + "-" + dtmDateTime.ToString("dd");
                // The header is one entry with embedded newlines, and the page number after ページ
                // starts at 1.
                PrgSub.arlConvLine.Add("\n" + strHiduke + " ページ" + intPageCount.ToString() + "\n");
                PrgSub.arlConvLine.Add(strSepLine);
                intLineCount = 0;

                //  工程60 本文生成
                for (intLoopA = 0; intLoopA < arlNetListSortWork.Count; intLoopA++)
                {
                    string strBuf1 = (string)arlNetListSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Nets with no pins produce no row.
                    if (strParts.Length >= 2)
                    {
                        // PadRight never truncates, so a net name longer than the column pushes
                        // that row's cells to the right.
                        strBuf = " " + strParts[0].PadRight(intNetMaxLen) + " ";
                        for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                        {
                            // Wraps before a cell would reach the line length. With the widths
                            // above, a row starts at 12 characters and each cell adds 18. After
                            // five cells the row is 102, and 102 + 18 = 120 is still allowed;
                            // after six it is 120, and 120 + 18 >= 124 forces a new row.
                            if ((strBuf.Length + (intPtsRefNetLen + 1)) >= intLineLen)
                            {
                                PrgSub.arlConvLine.Add(strBuf);
                                intLineCount++;
                                // A page break during wrapping writes a form feed and a new
                                // header, then starts the count at 1, so that page takes 53 more
                                // rows before its next break.
                                if (intLineCount >= 54)
                                {
                                    intPageCount++;
                                    PrgSub.arlConvLine.Add("\f\n" + strHiduke + " ページ" + intPageCount.ToString() + "\n");
                                    PrgSub.arlConvLine.Add(strSepLine);
                                    intLineCount = 1;
                                }
                                // Continuation rows pad an empty string, which leaves the net
                                // column blank.
                                strBuf = " " + strWk.PadRight(intNetMaxLen) + " ";
                            }
                            strBuf2 = strParts[intLoopB];
                            // Only the last dot is replaced, so U1.3 is shown as U1-3 and U1.A.3
                            // as U1.A-3. A pin with no dot, or whose last dot is its final
                            // character, is dropped without a cell.
                            intLen = strBuf2.LastIndexOf('.');
                            if (intLen >= 0)
                            {
                                if (intLen < (strBuf2.Length - 1))
                                {
                                    strLine = strBuf2.Substring(0, intLen) + "-" + strBuf2.Substring(intLen + 1);
                                    // Each cell is padded to the cell width and followed by one
                                    // space, adding the cell width plus 1 to the row.
                                    strBuf = strBuf + strLine.PadRight(intPtsRefNetLen) + " ";
                                }
                            }
                        }
                        // Checked before each net's last row is written. Here the count restarts
                        // at 0 because that row is counted right after it is added.
                        if (intLineCount >= 54)
                        {
                            intPageCount++;
                            PrgSub.arlConvLine.Add("\f\n" + strHiduke + " ページ" + intPageCount.ToString() + "\n");
                            PrgSub.arlConvLine.Add(strSepLine);
                            intLineCount = 0;
                        }
                        PrgSub.arlConvLine.Add(strBuf);
                        intLineCount++;
                    }
                }

                //  工程70 フッタ
                PrgSub.arlConvLine.Add("\f");
            }
            catch
            {
                PrgSub.intErrorTrap = 12124;        // 一覧表形式への変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  ピントレー形式に変換
        //---------------------------------------------------------------
        public static void ConvTo105()
        {
            // Lists each net by name, followed by one indented line per pin in the form ref
            // (second field of that part)-pin. Every pin line has a trailing comma except the one
            // for the net's last element. Part references are looked up in a table built from the
            // part list. The indent is 9, or one more than the longest net name reported by
            // NetNameMaxLen when that is larger.
            try
            {
                string strBuf;                                      // 文字バッファ
                string strWk = "";                                  // 文字バッファWK
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                int intNetMaxLen = 0;                               // ネット名称最大桁数
                int intPtsMaxLen = 0;                               // パーツ端子名称最大桁数
                int intPtsRefMaxLen = 0;                            // パーツ参照名称最大桁数
                int intPinRefMaxLen = 9;                            // パーツ参照名+端子名の印字域
                Hashtable partsHash = new Hashtable();
                ArrayList arlPartsSortWork = new ArrayList();       // パーツソート作業域
                ArrayList arlNetListSortWork = new ArrayList();     // ネットソート作業域

                //  工程0 準備
                PrgSub.arlConvLine.Clear();
                arlPartsSortWork = (ArrayList)PrgSub.arlObjPartsLine.Clone();
                arlNetListSortWork = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程10 ソート
                if (PrgEnv.bolNetSort)
                {
                    PartsSort(ref arlPartsSortWork, 1, 3, 2);
                    NetSort(ref arlNetListSortWork);
                }

                //  工程20 最大桁数検索
                if (!NetNameMaxLen(ref intNetMaxLen, ref intPtsRefMaxLen, ref intPtsMaxLen))
                {
                    bolConvAlive = false;
                    return;
                }
                // Example: a longest net name of 12 gives an indent of 13, while names up to 8
                // keep the default of 9.
                if ((intPinRefMaxLen - 1) < intNetMaxLen)
                {
                    intPinRefMaxLen = intNetMaxLen + 1;
                }

                //  工程30 パーツ参照ハッシュ構築
                for (intLoopA = 0; intLoopA < arlPartsSortWork.Count; intLoopA++)
                {
                    string strBuf1 = (string)arlPartsSortWork[intLoopA];
                    string[] strPartsSpl = strBuf1.Split(',');
                    if (strPartsSpl.Length >= 2)
                    {
                        // The first record for a reference wins, and later duplicates are ignored.
                        if (!partsHash.Contains(strPartsSpl[0]))    // 未通過
                        {
                            partsHash[strPartsSpl[0]] = strPartsSpl[1];
                        }
                    }
                }

                //  工程40 本文生成
                for (intLoopA = 0; intLoopA < arlNetListSortWork.Count; intLoopA++)
                {
                    string strBuf1 = (string)arlNetListSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    if (strParts.Length >= 2)
                    {
                        // Nets with no pins are skipped entirely; otherwise the name stands alone
                        // on an unindented line.
                        PrgSub.arlConvLine.Add(strParts[0]);
                        for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                        {
                            string[] strPartsNet = strParts[intLoopB].Split('.');
                            // Entries without a dot are skipped, and for U1.A.3 only A is used as
                            // the pin. Example: U1.3 with part U1,DIP8,... gives the indent, then
                            // U1 (DIP8)-3. A reference missing from the table reads back from the
                            // Hashtable as null and prints as U1 ()-3.
                            if (strPartsNet.Length >= 2)
                            {
                                strBuf = (strWk.PadRight(intPinRefMaxLen)) + strPartsNet[0] + " (" + partsHash[strPartsNet[0]] + ")-" + strPartsNet[1];
                                // The comma test uses the element position, so if the last element
                                // is skipped for lacking a dot, the previous pin line keeps its
                                // comma.
                                if (intLoopB < (strParts.Length - 1))
                                {
                                    PrgSub.arlConvLine.Add(strBuf + ",");
                                }
                                else
                                {
                                    PrgSub.arlConvLine.Add(strBuf);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12125;        // ピントレー形式への変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  Protel形式に変換
        //---------------------------------------------------------------
        public static void ConvTo106()
        {
            // Writes each net that has at least one element as a Net line with the name in double
            // quotes, then every element on its own line exactly as stored, then a blank line. A
            // false result from NetNameMaxLen stops the conversion with arlConvLine left empty.
            try
            {
                string strBuf;                                      // 文字バッファ
                int intLoopA;                                       // ループカウンタ
                int intLoopB;                                       // ループカウンタ
                int intNetMaxLen = 0;                               // ネット名称最大桁数
                int intPtsMaxLen = 0;                               // パーツ端子名称最大桁数
                int intPtsRefMaxLen = 0;                            // パーツ参照名称最大桁数
                ArrayList arlNetListSortWork = new ArrayList();     // ネットソート作業域

                //  工程0 準備
                PrgSub.arlConvLine.Clear();
                arlNetListSortWork = (ArrayList)PrgSub.arlObjNetLine.Clone();

                //  工程10 ソート
                if (PrgEnv.bolNetSort)
                {
                    NetSort(ref arlNetListSortWork);
                }

                //  工程20 最大桁数検索
                if (!NetNameMaxLen(ref intNetMaxLen, ref intPtsRefMaxLen, ref intPtsMaxLen))
                {
                    bolConvAlive = false;
                    return;
                }

                //  工程40 本文生成
                for (intLoopA = 0; intLoopA < arlNetListSortWork.Count; intLoopA++)
                {
                    string strBuf1 = (string)arlNetListSortWork[intLoopA];
                    string[] strParts = strBuf1.Split(',');
                    // Example: GND,R1.2,C1.1 gives Net "GND", then R1.2 and C1.1, then a blank
                    // line. Unlike the other layouts, entries without a dot are kept as they are.
                    if (strParts.Length >= 2)  
                    {
                        strBuf = "Net \"" + strParts[0] + "\"";
                        PrgSub.arlConvLine.Add(strBuf);
                        for (intLoopB = 1; intLoopB < strParts.Length; intLoopB++)
                        {
                            PrgSub.arlConvLine.Add(strParts[intLoopB]);
                        }
                        PrgSub.arlConvLine.Add("");
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12126;        // Protel形式への変換に失敗しました
            }

            bolConvAlive = false;
        }

        //---------------------------------------------------------------
        //  CP-Expert V14.00 Routing Report(Parts List)
        //---------------------------------------------------------------
        public static void PartsConv18()
        {
            // Parses raw lines from PrgSub.arlPartsLine into part records, reading only between a
            // $PTS line and the next $END line. Each accepted line has a T-prefixed number before
            // its first !, and a ;-separated pair after it. The record is built as the second
            // item, the first item, then the number.
            try
            {
                string strLine;                         // １行バッファ
                string strLine2;                        // １行バッファ2
                int intLoopA;                           // ループカウンタ
                int intFlag = 0;                        // フラグ
                string strBuf1 = "";                    // 文字バッファ
                string strWk1 = "";                     // 文字バッファ
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    // Markers are compared after trimming chrSpc from both ends, and lines that
                    // trim to nothing are skipped.
                    strLine2 = strLine.Trim(chrSpc);
                    if (strLine2.Length >= 1)
                    {
                        if (strLine2 == "$PTS")
                        {
                            intFlag = 1;
                            continue;
                        }
                        else if (strLine2 == "$END")
                        {
                            break;
                        }

                        // データ精査・切り出し
                        if (intFlag == 1 && strLine2.IndexOf("!") >= 0)
                        {
                            string[] strBufSpl = strLine2.Split('!');
                            if (strBufSpl.Length >= 2)
                            {
                                strWk1 = strBufSpl[0].Trim(chrSpc);
                                // Example: T12 ! 0603 ; R5 gives R5,0603,12. Only the text between
                                // the first and second ! is read, anything after the second ; is
                                // dropped, and a bare T is rejected by the length test.
                                if (strWk1.StartsWith("T") && strWk1.Length >= 2)
                                {
                                    string strParNo = strWk1.Substring(1);
                                    string[] strRepSpl = strBufSpl[1].Split(';');
                                    if (strRepSpl.Length >= 2)
                                    {
                                        strBuf1 = strRepSpl[1].Trim(chrSpc) + "," + strRepSpl[0].Trim(chrSpc) + "," + strParNo;
                                        arlWork1.Add(strBuf1);
                                    }
                                }
                            }
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    // intParmMode 0 stores into arlObjPartsLine, and any other value into
                    // arlObjPartsLine2. Clear empties the list object the field held before, then
                    // the field is pointed at a fresh copy. A failure earlier in the method skips
                    // this step, so the stored list is left untouched and error 12201 is set.
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12201;        // パーツリスト変換に失敗しました (1.8.X)
            }
        }

        //---------------------------------------------------------------
        //  PADS-Place_-_A.epf V1.1,/2011  PADS Place
        //---------------------------------------------------------------
        public static void PartsConv19()
        {
            // Reads the block between a line starting with *PART* and a line starting with *END*,
            // after trimming, and splits each line with PrgSub.ParmSplit. Only lines with at least
            // two tokens are kept, and the value is repeated in both the second and third record
            // fields.
            try
            {
                string strLine;                         // １行バッファ
                string strLine2;                        // １行バッファ2
                int intLoopA;                           // ループカウンタ
                int intFlag = 0;                        // フラグ
                string strBuf1 = "";                    // 文字バッファ
                string strWk1;                          // 文字バッファ
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    strLine2 = strLine.Trim(chrSpc);
                    if (strLine2.Length >= 1)
                    {
                        if (strLine2.StartsWith("*PART*"))
                        {
                            intFlag = 1;
                            continue;
                        }
                        else if (strLine2.StartsWith("*END*"))
                        {
                            break;
                        }

                        if (intFlag == 1)           // 管轄内
                        {
                            // Reset for each line, so a line with fewer than two tokens adds
                            // nothing.
                            strBuf1 = "";

                            string[] strPartsSpl = PrgSub.ParmSplit(strLine2);
                            if (strPartsSpl.Length >= 2)
                            {
                                // Example: tokens R1 RES 0603 give R1,RES 0603,RES 0603, and
                                // tokens R1 RES give R1,RES,RES. Tokens after the third are
                                // dropped.
                                if (strPartsSpl.Length == 2)
                                {
                                    strWk1 = strPartsSpl[1];
                                }
                                else
                                {
                                    strWk1 = strPartsSpl[1] + " " + strPartsSpl[2];
                                }
                                strBuf1 = strPartsSpl[0] + "," + strWk1 + "," + strWk1;
                            }

                            if (strBuf1 != "")
                            {
                                arlWork1.Add(strBuf1);
                            }
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12202;        // パーツリスト変換に失敗しました (1.9.X)
            }
        }

        //---------------------------------------------------------------
        //  PCC for KiCad Ver 6.2.7 Parts Netlist
        //---------------------------------------------------------------
        public static void PartsConv22()
        {
            // Each raw line with exactly three ;-separated fields expands into one record per
            // comma-separated reference in its third field, all sharing the first two fields.
            // Lines with any other field count are ignored, and there are no start or end markers.
            try
            {
                string strLine;                         // １行バッファ
                int intLoopA;                           // ループカウンタ
                int intLoopB;                           // ループカウンタ
                string strBuf1 = "";                    // 文字バッファ
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    if (strLine.Length >= 1)
                    {
                        string[] strSpl0 = strLine.Split(';');
                        if (strSpl0.Length >= 1 && strSpl0.Length >= 2 && strSpl0.Length == 3)
                        {
                            string[] strSpl1 = strSpl0[2].Split(',');
                            // Example: 0603;10k;R1,R2 gives R1,0603,10k and R2,0603,10k. A
                            // trailing comma in the reference list yields a record with an empty
                            // reference.
                            for (intLoopB = 0; intLoopB < strSpl1.Length; intLoopB++)
                            {
                                strBuf1 = strSpl1[intLoopB] + "," + strSpl0[0] + "," + strSpl0[1];
                                arlWork1.Add(strBuf1);
                            }
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12203;        // パーツリスト変換に失敗しました (2.2.X)
            }
        }

        //---------------------------------------------------------------
        //  P-CAD 2006 Netlist v.2.1 (2007/09/25)
        //---------------------------------------------------------------
        public static void PartsConv25()
        {
            // Ignores the exact line $DEF and stops at the exact line $END, without trimming.
            // Every other line with six or more comma fields expands into one record per field
            // from the sixth onward.
            try
            {
                string strLine;                         // １行バッファ
                int intLoopA;                           // ループカウンタ
                int intLoopB;                           // ループカウンタ
                string strBuf1 = "";                    // 文字バッファ
                // These characters are stripped from both ends of every field that is used, so a
                // trailing colon or semicolon does not reach the record.
                char[] strTrimChar = {':', ' ', ';'};   // TRIM文字列
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    if (strLine.Length >= 1)
                    {
                        if (strLine == "$DEF")     // 宣言開始
                        {
                            continue;
                        }
                        else if (strLine == "$END")     // 宣言終了
                        {
                            break;
                        }

                        string[] strSpl0 = strLine.Split(',');
                        if (strSpl0.Length >= 1 && strSpl0.Length >= 6)
                        {
                            // Example: 10k:,x,0603,y,z,R1,R2; gives R1,10k,0603 and R2,10k,0603.
                            // The second, fourth and fifth fields are not read.
                            for (intLoopB = 5; intLoopB < strSpl0.Length; intLoopB++)
                            {
                                strBuf1 = strSpl0[intLoopB].Trim(strTrimChar) + "," + strSpl0[0].Trim(strTrimChar) + "," + strSpl0[2].Trim(strTrimChar);
                                arlWork1.Add(strBuf1);
                            }
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12204;        // パーツリスト変換に失敗しました (2.5.X)
            }
        }

        //---------------------------------------------------------------
        //  PanelPlayer Version 9.2.491.12
        //---------------------------------------------------------------
        public static void PartsConv26()
        {
            // Tokenises each raw line with PrgSub.ParmSplit, skips a COMPONENTS line, stops at
            // END, and keeps only ADD lines whose fifth token is CANCEL. Example: ADD 0603 10k R1
            // CANCEL gives R1,0603,10k.
            try
            {
                string strLine;                         // １行バッファ
                int intLoopA;                           // ループカウンタ
                string strBuf1 = "";                    // 文字バッファ
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    if (strLine.Length >= 1)
                    {
                        string[] strSpl0 = PrgSub.ParmSplit(strLine);
                        // Token 0 is read before any length check, so a line that ParmSplit turns
                        // into an empty array throws. The catch then sets 12205 without storing
                        // anything.
                        if (strSpl0[0] == "COMPONENTS")
                        {
                            continue;
                        }
                        else if (strSpl0[0] == "END")
                        {
                            break;
                        }

                        if (strSpl0.Length >= 5 && strSpl0[0] == "ADD" && strSpl0[4] == "CANCEL")
                        {
                            strBuf1 = strSpl0[3] + "," + strSpl0[1] + "," + strSpl0[2];
                            arlWork1.Add(strBuf1);
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12205;        // パーツリスト変換に失敗しました (2.6.X)
            }
        }

        //---------------------------------------------------------------
        //  Mentor/Valor Expedition V9.9 Appx_2 DRS_Prelim
        //  Mentor/Valor Xpedition V2.3 Appx_7 DRS
        //---------------------------------------------------------------
        public static void PartsConv27()
        {
            // Walks tagged lines as a small state machine. *PARTS clears the current library and
            // number, LIB-NAME and NUMBER set them, and each NAME line emits a record of number,
            // name and library using whatever values are current. Example: NUMBER R1, LIB-NAME
            // 0603, NAME 10k gives R1,10k,0603. A NAME before any NUMBER yields an empty first
            // field, and several NAME lines after one NUMBER each produce a record.
            try
            {
                string strLine;                         // １行バッファ
                int intLoopA;                           // ループカウンタ
                string strBuf1 = "";                    // 文字バッファ
                string strParts = "";                   // パーツ名
                string strLibName = "";                 // ライブラリ名
                ArrayList arlWork1 = new ArrayList();   // ＴＥＭＰ作業域

                // 工程10 切り分け
                for (intLoopA = 0; intLoopA < PrgSub.arlPartsLine.Count; intLoopA++)
                {
                    strLine = (string)PrgSub.arlPartsLine[intLoopA];
                    if (strLine.Length >= 1)
                    {
                        string[] strSpl0 = PrgSub.ParmSplit(strLine);
                        if (strSpl0.Length >= 1 && strSpl0[0] == "*PARTS")
                        {
                            // ヘッダで空定義
                            strLibName = "";
                            strParts = "";
                        }
                        else if (strSpl0.Length >= 2 && strSpl0[0] == "LIB-NAME")
                        {
                            // ライブラリ名格納
                            strLibName = strSpl0[1];
                        }
                        else if (strSpl0.Length >= 2 && strSpl0[0] == "NUMBER")
                        {
                            // パーツ番号格納
                            strParts = strSpl0[1];
                        }
                        else if (strSpl0.Length >= 2 && strSpl0[0] == "NAME")
                        {
                            // パーツリスト行追加
                            strBuf1 = strParts + "," + strSpl0[1] + "," + strLibName;
                            // Values stay set until they are replaced or a *PARTS line clears
                            // them, so a part without its own LIB-NAME line inherits the previous
                            // library.
                            arlWork1.Add(strBuf1);
                        }
                    }
                }

                // 工程20 パーツリスト一時格納
                if (intParmMode == 0)
                {
                    // Mode 0 replaces arlObjPartsLine and any other mode replaces
                    // arlObjPartsLine2. A failure earlier keeps the old list and sets 12206.
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlWork1.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlWork1.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12206;        // パーツリスト変換に失敗しました (2.7.X)
            }
        }
    }
}
