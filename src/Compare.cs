/*
 * Writes the result of comparing two files of nets and pins as a padded text log, a CSV file and a
 * tagged result file, reads that result file back, and merges one-point-earth nets in PrgSub's net
 * lists. CompLogWrite and CompCsvWrite take the verdict, file details, error lists and tagged
 * comparison records from PrgSub, choose sections by PrgEnv.intCmpLayoutMode and label them by
 * PrgEnv.intLanguage. Warning clears and rebuilds the shared arlWarning list and WarningExc
 * appends to it, so Warning runs first. EarthJoint fills strEarthJoint1/2 for Warning to print.
 * Each public static method catches every exception and simply stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Holds only shared static state apart from an empty constructor and a finalizer, so every
    /// method works on the same fields and lists, and what one call leaves in arlWarning,
    /// strCompDate or strEarthJoint1/2 is still there for the next call.
    /// </summary>
    class Compare
    {
        /// <summary>
        /// Warning lines shared by all methods. Warning clears and refills it, WarningExc appends
        /// one line, CompDatRead refills it from "[W]" lines, and the three writers print or store
        /// it; each writer clears it before rebuilding, so lines from an earlier run are dropped
        /// before printing.
        /// </summary>
        public static ArrayList arlWarning; //警告

        /// <summary>
        /// Replacement list for file 1, read by Warning in pairs of old value then new value:
        /// "A,1,B,2" prints as "A -&gt; 1 , B -&gt; 2". The field count must be even; an odd count
        /// makes Warning index past the array and its catch ends the warning list there. Empty
        /// means no replacement block for file 1.
        /// </summary>
        public static String strPinNum1 = ""; //比較1置換ピン番号
        /// <summary>
        /// Same pair format as strPinNum1, for file 2; when both are empty Warning writes no
        /// replacement heading at all.
        /// </summary>
        public static String strPinNum2 = ""; //比較2置換ピン番号
        /// <summary>
        /// Result file path shared by CompDatWrite and CompDatRead; it has to be set before either
        /// runs, and CompDatRead returns false when no file exists at this path.
        /// </summary>
        public static String strCompDatFile; //比較結果ファイル
        public static String strCompDatFileExt = ".snc"; //比較結果ファイル拡張子
        /// <summary>
        /// First line written by CompDatWrite; CompDatRead compares the file's first line to it
        /// exactly, case included, and rejects any other file with a message.
        /// </summary>
        public static String strCompDatFileKey = "*SmartNET Comparison"; //比較結果ファイルチェック文字列
        /// <summary>
        /// Merged earth groups for file 1: groups separated by '\r', names inside a group by ','.
        /// EarthJoint(0) appends to it and Warning prints it; no method here resets it, so repeated
        /// EarthJoint calls add further groups.
        /// </summary>
        public static String strEarthJoint1 = ""; //１点アース
        /// <summary>
        /// Counterpart of strEarthJoint1 for file 2, filled by EarthJoint with any nonzero mode.
        /// </summary>
        public static String strEarthJoint2 = ""; //１点アース

        /// <summary>
        /// Comparison time as "yyyy-MM-dd HH:mm". CompLogWrite and CompCsvWrite set it from the
        /// clock as they run and CompDatRead sets it from the stored second line; CompDatWrite
        /// writes its own fresh timestamp and leaves this field alone.
        /// </summary>
        public static String strCompDate; //比較実施日時

        private static ArrayList arlPrintLine;
        private static int intPrintLineIdx;

        /// <summary>
        /// Printed on the status lines and saved or restored through the "[S]" record; value 0 also
        /// makes the pin lists prefix one-sided pins with a marker. The writers choose their
        /// sections from PrgEnv.intCmpLayoutMode instead, a separate field that CompDatRead does
        /// not set.
        /// </summary>
        public static int intCmpLayoutMode; //比較照合選択対象(0/1/2/3)=全部/一致のみ/不一致のみ/警告のみ
        /// <summary>
        /// Printed on the status lines: 1 and 2 print their labels and 0 the not-checked label,
        /// while any other value prints none. The warnings test PrgEnv.intCmpNetPinSame instead of
        /// this field.
        /// </summary>
        public static int intCmpNetPinSame; //ネット名の相違をエラーにする(0/1/2/3)=ネット名問わず/全ピンが一致/1ピンでも一致
        /// <summary>
        /// Saved in the "[S]" record as 1 for true and 0 for false, and printed on the
        /// case-sensitivity status line.
        /// </summary>
        public static bool bolCmpAlbDst; //大文字と小文字の区別=false/区別する=true

        public Compare()
        {
        }

        /// <summary>
        /// Allocates the shared lists before the first use of any static member, so the static
        /// methods can call Clear and Add on them without null checks.
        /// </summary>
        static Compare()
        {
            try
            {
                arlWarning = new ArrayList();
                arlPrintLine = new ArrayList();

            }
            catch
            {
            }
        }

        //ファイナライザ

        ~Compare()
        {
            // Runs when a Compare instance is collected and empties the static lists, which belong
            // to the class and are used by every static method rather than by that instance.
            try
            {
                //リソースの解放
                arlWarning.Clear();
                arlPrintLine.Clear();
            }
            catch
            {
            }
        }

        //比較結果表示
        public static void CompLogWrite() {
            // Writes the comparison as a text log whose columns are padded by Shift JIS byte
            // width. The order is title, verdict, both files' details, warnings, error details,
            // option status and the net table. PrgEnv.intCmpLayoutMode picks sections: 0 shows
            // everything, 1 and 2 skip Warning and the error details, and 3 stops after the
            // errors. Any exception ends the method silently, leaving the file as far as it was
            // written.
            try
            {
                String strOneLine = "";
                String strFilePath;
                String strOutPath;
                int intI, intMoji, intLen;

                //strとChaの典型位置をあわせるためのもの
                String strCmpNetName;
                String strCmpPinNum;
                String strMotoFileName;
                String strSakiFileName;
                String strFileSize;
                String strPinSuu;
                String strSeihi;
                String strWarning;
                String strErrorDetail;
                String strFormat;

                String strCmpN;
                String strCmpP;

                // Used only to measure text: GetByteCount in code page 932 counts single-byte
                // characters as 1 and double-byte ones such as kana and kanji as 2, and every
                // padding width below is computed from these byte counts rather than from
                // character counts.
                Encoding enc = Encoding.GetEncoding(932); //シフトJIS

                //ファイルを開く
                strOutPath = PrgEnv.strCmpTxOutFilePath;
                // An empty output setting falls back to the process's current directory.
                if (strOutPath == "")
                {
                    strOutPath = Directory.GetCurrentDirectory();
                }
                intI = 0;
                // Builds Smart-NET_yyyyMMdd_n.log with n counting from 1 and stops at the first
                // name that does not exist yet, so older logs from the same day stay in place:
                // with _1 and _2 present, the new log is _3. Folder and name are joined with a
                // backslash.
                do
                {
                    intI += 1;
                    strFilePath = strOutPath + @"\Smart-NET";
                    strFilePath = strFilePath + "_";
                    strFilePath = strFilePath + DateTime.Now.ToString("yyyy");
                    strFilePath = strFilePath + DateTime.Now.ToString("MM");
                    strFilePath = strFilePath + DateTime.Now.ToString("dd");
                    strFilePath = strFilePath + "_";
                    strFilePath = strFilePath + intI.ToString();
                    strFilePath = strFilePath + ".log";
                }
                while (File.Exists(strFilePath) == true);
                //txtファイル
                using (StreamWriter sw = new StreamWriter(strFilePath, false, Encoding.GetEncoding(932))) //シフトJIS
                {
                    // Picks the label set from PrgEnv.intLanguage: 0 English, 1 Japanese, 2
                    // Chinese, 3 Korean. Any other value leaves every label empty, and the later
                    // switches without a default case then add no text for their lines.
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            strOneLine = "=== Smart-NET Comparison";
                            strCmpNetName = "Net";
                            strCmpPinNum = "Pin";
                            strMotoFileName = "File1";
                            strSakiFileName = "File2";
                            strFileSize = "File Size";
                            strPinSuu = "Number of total PIN";
                            strSeihi = "Judgment";
                            strWarning = "Warning";
                            strErrorDetail = "Error Detail";
                            strFormat = "Format";
                            break;
                        case 1:
                            strOneLine = "=== Smart-NET 比較照合結果";
                            strCmpNetName = "ネット名";
                            strCmpPinNum = "ピン名";
                            strMotoFileName = "File1";
                            strSakiFileName = "File2";
                            strFileSize = "ファイルサイズ";
                            strPinSuu = "総PIN数";
                            strSeihi = "正否判定";
                            strWarning = "ワーニング";
                            strErrorDetail = "エラー詳細";
                            strFormat = "フォーマット";
                            break;
                        case 2:
                            strOneLine = "=== Smart-NET 比较对照结";
                            strCmpNetName = "网络名";
                            strCmpPinNum = "大头针";
                            strMotoFileName = "文件1";
                            strSakiFileName = "文件2";
                            strFileSize = "文件大小";
                            strPinSuu = "总PIN数";
                            strSeihi = "正确与否";
                            strWarning = "警告";
                            strErrorDetail = "错误详细";
                            strFormat = "格式";
                            break;
                        case 3:
                            strOneLine = "=== Smart-NET 비교 조합 결과";
                            strCmpNetName = "넷명";
                            strCmpPinNum = "핀";
                            strMotoFileName = "파일1";
                            strSakiFileName = "파일2";
                            strFileSize = "파일 사이즈";
                            strPinSuu = "총PIN수";
                            strSeihi = "정부";
                            strWarning = "워닝";
                            strErrorDetail = "에러 상세";
                            strFormat = "포맷";
                            break;
                        default:
                            strOneLine = "";
                            strCmpNetName = "";
                            strCmpPinNum = "";
                            strMotoFileName = "";
                            strSakiFileName = "";
                            strFileSize = "";
                            strPinSuu = "";
                            strSeihi = "";
                            strWarning = "";
                            strErrorDetail = "";
                            strFormat = "";
                            break;
                    }
                    // Rebuilds strCompDate from the clock; HH is the 24-hour field, so a run at
                    // 9:05 in the evening prints 21:05.
                    strCompDate = DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + "-" + DateTime.Now.ToString("dd");
                    strCompDate = strCompDate + " " + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm");
                    strOneLine = strOneLine + strCompDate;
                    // The trailing "\n" plus WriteLine's own line break leaves a blank line under
                    // the title; the verdict line below ends the same way.
                    strOneLine = strOneLine + " ===\n";
                    sw.WriteLine(strOneLine);

                    strOneLine = strSeihi + " : ";
                    // The verdict comes from PrgSub.bolCmpSeihi, which CompDatRead also sets, and
                    // is printed after the strSeihi label and " : ".
                    if (PrgSub.bolCmpSeihi == true)
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = strOneLine + "Agreed.";
                                break;
                            case 1:
                                strOneLine = strOneLine + "一致しました。";
                                break;
                            case 2:
                                strOneLine = strOneLine + "相符了。";
                                break;
                            case 3:
                                strOneLine = strOneLine + "일치했습니다.";
                                break;
                        }
                    }
                    else
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = strOneLine + "Not Correct";
                                break;
                            case 1:
                                strOneLine = strOneLine + "一致しない箇所あり";
                                break;
                            case 2:
                                strOneLine = strOneLine + "有不相符的地方";
                                break;
                            case 3:
                                strOneLine = strOneLine + "일치하지 않는 개소가 있었습니다";
                                break;
                        }
                    }
                    strOneLine = strOneLine + "\n";
                    sw.WriteLine(strOneLine);

                    // Puts the file label over the leading spaces so the colon stays at byte
                    // column 10: as many spaces as the label has bytes are removed and the label
                    // inserted, e.g. "File1" (5 bytes) turns the ten spaces into "File1     : ".
                    // If the label is wider than the string, Remove throws, the inner catch keeps
                    // the unlabeled text and the line is still written.
                    strOneLine = "          : ";
                    try
                    {
                        intMoji = enc.GetByteCount(strMotoFileName);
                        strOneLine = strOneLine.Remove(0, intMoji);
                        strOneLine = strOneLine.Insert(0, strMotoFileName);
                    }
                    catch
                    {
                    }
                    strOneLine = strOneLine + PrgSub.strFileName1;
                    sw.WriteLine(strOneLine);
                    // A negative format index, which CompDatRead uses for a blank entry, skips the
                    // format line; otherwise the index picks a name from PrgSub.strIdxToForm.
                    if (PrgSub.intCmpForm1 >= 0)
                    {
                        strOneLine = "[" + strFormat + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm1] + "]";
                        sw.WriteLine(strOneLine);
                    }
                    // Size and total pin count share one line as bracketed pairs, e.g. "[File Size
                    // = 1024][Number of total PIN = 300]".
                    strOneLine = "[" + strFileSize + " = " + PrgSub.lngFile1Size.ToString() + "]";
                    strOneLine = strOneLine + "[" + strPinSuu + " = " + PrgSub.intFile1PinSuu.ToString() + "]";
                    sw.WriteLine(strOneLine);
                    // File 2's block mirrors file 1's: same label placement, format line, size and
                    // pin count.
                    strOneLine = "          : ";
                    try
                    {
                        intMoji = enc.GetByteCount(strSakiFileName);
                        strOneLine = strOneLine.Remove(0, intMoji);
                        strOneLine = strOneLine.Insert(0, strSakiFileName);
                    }
                    catch
                    {
                    }
                    strOneLine = strOneLine + PrgSub.strFileName2;
                    sw.WriteLine(strOneLine);
                    if (PrgSub.intCmpForm2 >= 0)
                    {
                        strOneLine = "[" + strFormat + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm2] + "]";
                        sw.WriteLine(strOneLine);
                    }
                    strOneLine = "[" + strFileSize + " = " + PrgSub.lngFile2Size.ToString() + "]";
                    strOneLine = strOneLine + "[" + strPinSuu + " = " + PrgSub.intFile2PinSuu.ToString() + "]";
                    sw.WriteLine(strOneLine);

                    // Warning clears arlWarning itself, so it has to run before WarningExc or the
                    // appended net-name line would be lost. In modes 1 and 2 only WarningExc runs,
                    // so at most that one net-name line can appear there.
                    arlWarning.Clear();
                    if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                    {
                        //警告    'エラーとエラーの警告のみ
                        strOneLine = "";
                        Compare.Warning();
                    }
                    WarningExc(); //ほかのものでの追加警告
                    // The warning heading is written only when there is at least one line, and
                    // each warning follows on its own line without indent.
                    if (arlWarning.Count > 0)
                    {
                        strOneLine = strWarning + " : ";
                        sw.WriteLine(strOneLine);

                        for (intI = 0; intI < arlWarning.Count; intI++)
                        {
                            strOneLine = (String)arlWarning[intI];
                            sw.WriteLine(strOneLine);
                        }
                    }

                    // Error details appear only in modes 0 and 3, and only when either file's
                    // error list has entries.
                    if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                    {
                        //エラー
                        if (PrgSub.arlErrorLog1.Count > 0 || PrgSub.arlErrorLog2.Count > 0)
                        {
                            strOneLine = strErrorDetail + " : ";
                            sw.WriteLine(strOneLine);

                            // Each file's heading, "*" plus its label, is written just before its
                            // first entry, so a file without errors gets no heading; entries are
                            // indented by one space.
                            for (intI = 0; intI < PrgSub.arlErrorLog1.Count; intI++)
                            {
                                if (intI == 0)
                                {
                                    strOneLine = "*" + strMotoFileName;
                                    sw.WriteLine(strOneLine);
                                }
                                strOneLine = " " + (String)PrgSub.arlErrorLog1[intI];
                                sw.WriteLine(strOneLine);
                            }
                            for (intI = 0; intI < PrgSub.arlErrorLog2.Count; intI++)
                            {
                                if (intI == 0)
                                {
                                    strOneLine = "*" + strSakiFileName;
                                    sw.WriteLine(strOneLine);
                                }
                                strOneLine = " " + (String)PrgSub.arlErrorLog2[intI];
                                sw.WriteLine(strOneLine);
                            }
                        }
                    }

                    // Mode 3 ends here; the other modes add the option status and the net table.
                    if (PrgEnv.intCmpLayoutMode != 3)
                    {
                        sw.WriteLine("");
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = "Option[Comparison(2)]status :";
                                sw.WriteLine(strOneLine);
                                strOneLine = "[Method of Comparison=";
                                // These status lines print the Compare option fields rather than
                                // PrgEnv's, so they show what this class holds, such as values
                                // restored by CompDatRead. Each check matches at most one value; a
                                // layout value outside 0-3 adds no closing text and a net-pin
                                // value outside 0-2 adds nothing.
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "All]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "Only match]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "Only unmatch]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "Only warning]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[All pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[One pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[Net name is not checked]";
                                }
                                sw.WriteLine(strOneLine);
                                // The case-sensitivity setting gets its own line after the method
                                // line.
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[Capital letter and Small letter=Distinguishes]";
                                }
                                else
                                {
                                    strOneLine = "[Capital letter and Small letter=Not Distinguish]";
                                }
                                sw.WriteLine(strOneLine);
                                break;
                            // The Japanese, Chinese and Korean cases write the same three lines in
                            // the same order as case 0; a change to the status format has to be
                            // made in each case here and again in CompCsvWrite.
                            case 1:
                                strOneLine = "オプション【比較照合(2)】状況 :";
                                sw.WriteLine(strOneLine);
                                strOneLine = "[比較照合結果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "すべて]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "マッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "アンマッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "ワーニングのみ]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[全ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[ピン番号で同ネットと判断しない]";
                                }
                                sw.WriteLine(strOneLine);
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[大文字小文字の区別=する]";
                                }
                                else
                                {
                                    strOneLine = "[大文字小文字の区別=しない]";
                                }
                                sw.WriteLine(strOneLine);
                                break;
                            case 2:
                                strOneLine = "选择[比较对照(2)]状况 :";
                                sw.WriteLine(strOneLine);
                                strOneLine = "[比较对照结果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "全部]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "只撮合配对]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "只不配对的东西]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "只警告]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[全拼一致]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1大头针一致]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[不检查网络名]";
                                }
                                sw.WriteLine(strOneLine);
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[大字和小字的区别=区别]";
                                }
                                else
                                {
                                    strOneLine = "[大字和小字的区别=不区别]";
                                }
                                sw.WriteLine(strOneLine);
                                break;
                            case 3:
                                strOneLine = "선택[비교 조합(2)]상황 :";
                                sw.WriteLine(strOneLine);
                                strOneLine = "[비교 조합 결과=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "모두]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "안 매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "워닝만]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[전 핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[넷명을 체크하지 않는다]";
                                }
                                sw.WriteLine(strOneLine);
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[대문자와 소문자의 구별=구별한다]";
                                }
                                else
                                {
                                    strOneLine = "[대문자와 소문자의 구별=구별하지 않는다]";
                                }
                                sw.WriteLine(strOneLine);
                                break;
                        }
                        // With no comparison records, mode 0 reports agreement and modes 1 and 2
                        // report that nothing met the condition; the file is then closed and the
                        // method returns, so no table header is written.
                        if (PrgSub.arlCompLog.Count < 1)
                        {
                            if (PrgEnv.intCmpLayoutMode == 0)
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        sw.WriteLine("Equaled.");
                                        break;
                                    case 1:
                                        sw.WriteLine("一致しました。");
                                        break;
                                    case 2:
                                        sw.WriteLine("相符了。");
                                        break;
                                    case 3:
                                        sw.WriteLine("일치했습니다.");
                                        break;
                                }
                            }
                            if (PrgEnv.intCmpLayoutMode == 1 || PrgEnv.intCmpLayoutMode == 2)
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        sw.WriteLine("There was no thing corresponding to conditions.");
                                        break;
                                    case 1:
                                        sw.WriteLine("条件に合致するものはありませんでした。");
                                        break;
                                    case 2:
                                        sw.WriteLine("没有为条件符合的东西。");
                                        break;
                                    case 3:
                                        sw.WriteLine("조건에 일치하는 것은 없었습니다.");
                                        break;
                                }
                            }
                            sw.Close();
                            return;
                        }

                        String strOldNet;
                        String strPin;
                        String strChk;
                        int intPinMode;
                        ArrayList arlPinTmp1;
                        ArrayList arlPinTmp2;
                        ArrayList arlPinTmp3;
                        StringBuilder strBldLin1;
                        StringBuilder strBldLin2;
                        String[] strPins;
                        String strPinTmp1;
                        String strPinTmp2;
                        String strPinTmp3;

                        // Gathering state for the table: strOldNet holds the display name of the
                        // net being collected, arlPinTmp1, arlPinTmp2 and arlPinTmp3 hold pin
                        // chunks from the S, 1 and 2 records, and intPinMode notes an empty 1 or 2
                        // record. A net is written only when the next N record arrives or the
                        // records run out.
                        strOldNet = "";
                        strChk = "";
                        intPinMode = 0;

                        //中で使う配列とか
                        arlPinTmp1 = new ArrayList();
                        arlPinTmp2 = new ArrayList();
                        arlPinTmp3 = new ArrayList();
                        strBldLin1 = new StringBuilder();
                        strBldLin2 = new StringBuilder();

                        //データを入れる
                        sw.WriteLine("");
                        // Header padded in bytes: net label to 20, pin label to 34 more, each file
                        // label to 8; in English that is "Net" plus 17 spaces, "Pin" plus 31,
                        // "File1" plus 3 and "File2" plus 3. Labels must fit their widths, since
                        // new String(' ', n) throws on a negative n.
                        strBldLin2.Length = 0;
                        strBldLin2.Append(strCmpNetName);
                        intMoji = enc.GetByteCount(strCmpNetName);
                        strBldLin2.Append(new String(' ', 20 - intMoji));
                        strBldLin2.Append(strCmpPinNum);
                        intMoji = enc.GetByteCount(strCmpPinNum);
                        strBldLin2.Append(new String(' ', 34 - intMoji));
                        strBldLin2.Append(strMotoFileName);
                        intMoji = enc.GetByteCount(strMotoFileName);
                        strBldLin2.Append(new String(' ', 8 - intMoji));
                        strBldLin2.Append(strSakiFileName);
                        intMoji = enc.GetByteCount(strSakiFileName);
                        strBldLin2.Append(new String(' ', 8 - intMoji));
                        sw.WriteLine(strBldLin2.ToString());
                        // The rule is 70 dashes, the width of a pin row: a 20-byte indent plus the
                        // 50-byte pin area of a 36-byte chunk field, "o", 7 spaces, "o" and 5
                        // spaces.
                        sw.WriteLine(new String('-', 70));

                        // strCmpN fills a file's column on the net row when that file's 1 or 2
                        // record was empty; strCmpP is put in front of each one-sided pin when
                        // Compare.intCmpLayoutMode is 0, marking the mismatches among all results.
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strCmpN = "Nothing";
                                strCmpP = "*";
                                break;
                            case 1:
                                strCmpN = "無";
                                strCmpP = "※";
                                break;
                            case 2:
                                strCmpN = "无";
                                strCmpP = "*";
                                break;
                            case 3:
                                strCmpN = "무";
                                strCmpP = "*";
                                break;
                            default:
                                strCmpN = "";
                                strCmpP = "";
                                break;
                        }

                        // Each record is a one-character tag plus a comma list: N starts a net
                        // with one or two names, S lists pins printed as present in both files, 1
                        // pins printed as present only under File1, 2 pins printed as present only
                        // under File2; an empty 1 or 2 list sets intPinMode instead. Empty records
                        // are skipped, since Substring(0, 1) would throw, and other tags are
                        // ignored.
                        for (intI = 0; intI < PrgSub.arlCompLog.Count; intI++)
                        {
                            strOneLine = (String)PrgSub.arlCompLog[intI];
                            if (strOneLine.Length >= 1)
                            {
                                strChk = strOneLine.Substring(0, 1);
                                strPins = strOneLine.Substring(1).Split(',');
                                if (strPins.Length >= 1)
                                {
                                    switch (strChk)
                                    {
                                        // An N record first writes out the net gathered so far; a
                                        // previous net whose name came out empty is not written,
                                        // and its gathered pins are dropped by the Clear calls
                                        // below.
                                        case "N":
                                            if (strOldNet != "")
                                            {
                                                strBldLin2.Length = 0;
                                                strBldLin2.Append(strOldNet);
                                                intMoji = enc.GetByteCount(strOldNet);
                                                // The net name is padded to 55 bytes; Math.Max stops
                                                // the count going negative, so a name of 55 bytes or
                                                // more pushes the markers right instead of throwing.
                                                strBldLin2.Append(new String(' ', Math.Max(0, 55 - intMoji)));
                                                // The File1 column is 8 bytes: strCmpN when
                                                // intPinMode is 1, otherwise blank. E.g. "Nothing"
                                                // is 7 bytes and gets 1 space, "無" is 2 bytes and
                                                // gets 6. The 7-byte File2 column is filled the same
                                                // way when intPinMode is 2.
                                                if (intPinMode == 1)
                                                {
                                                    strBldLin2.Append(strCmpN);
                                                    intMoji = enc.GetByteCount(strCmpN);
                                                }
                                                else
                                                {
                                                    intMoji = 0;
                                                }
                                                strBldLin2.Append(new String(' ', 8 - intMoji));
                                                if (intPinMode == 2)
                                                {
                                                    strBldLin2.Append(strCmpN);
                                                    intMoji = enc.GetByteCount(strCmpN);
                                                }
                                                else
                                                {
                                                    intMoji = 0;
                                                }
                                                strBldLin2.Append(new String(' ', 7 - intMoji));
                                                sw.WriteLine(strBldLin2.ToString());
                                                // Pins in both files: the first chunk row gets "o"
                                                // under both file columns, and each later chunk row
                                                // is padded to 50 bytes, the same 36 + 1 + 7 + 1 + 5
                                                // as the first row's marker area, with no markers.
                                                for (intLen = 0; intLen < arlPinTmp1.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strBldLin2.Append(new String(' ', 20));
                                                    strPinTmp1 = arlPinTmp1[intLen].ToString();
                                                    strBldLin2.Append(strPinTmp1);
                                                    intMoji = enc.GetByteCount(strPinTmp1);
                                                    if (intLen == 0)
                                                    {
                                                        strBldLin2.Append(new String(' ', 36 - intMoji));
                                                        strBldLin2.Append("o");
                                                        strBldLin2.Append(new String(' ', 7));
                                                        strBldLin2.Append("o");
                                                        strBldLin2.Append(new String(' ', 5));
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(new String(' ', 50 - intMoji));
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                                // Pins printed only under File1: "o" under File1,
                                                // and under File2 "-" when intPinMode is 2, meaning
                                                // file 2's record for this net was empty, otherwise
                                                // "x".
                                                for (intLen = 0; intLen < arlPinTmp2.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strBldLin2.Append(new String(' ', 20));
                                                    strPinTmp2 = arlPinTmp2[intLen].ToString();
                                                    strBldLin2.Append(strPinTmp2);
                                                    intMoji = enc.GetByteCount(strPinTmp2);
                                                    if (intLen == 0)
                                                    {
                                                        strBldLin2.Append(new String(' ', 36 - intMoji));
                                                        strBldLin2.Append("o");
                                                        strBldLin2.Append(new String(' ', 7));
                                                        if (intPinMode == 2)
                                                        {
                                                            strBldLin2.Append("-");
                                                        }
                                                        else
                                                        {
                                                            strBldLin2.Append("x");
                                                        }
                                                        strBldLin2.Append(new String(' ', 5));
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(new String(' ', 50 - intMoji));
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                                // Mirror of the previous loop for pins printed only
                                                // under File2: "-" under File1 when intPinMode is 1,
                                                // otherwise "x", and "o" under File2.
                                                for (intLen = 0; intLen < arlPinTmp3.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strBldLin2.Append(new String(' ', 20));
                                                    strPinTmp3 = arlPinTmp3[intLen].ToString();
                                                    strBldLin2.Append(strPinTmp3);
                                                    intMoji = enc.GetByteCount(strPinTmp3);
                                                    if (intLen == 0)
                                                    {
                                                        strBldLin2.Append(new String(' ', 36 - intMoji));
                                                        if (intPinMode == 1)
                                                        {
                                                            strBldLin2.Append("-");
                                                        }
                                                        else
                                                        {
                                                            strBldLin2.Append("x");
                                                        }
                                                        strBldLin2.Append(new String(' ', 7));
                                                        strBldLin2.Append("o");
                                                        strBldLin2.Append(new String(' ', 5));
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(new String(' ', 50 - intMoji));
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                            }

                                            // The lists are emptied whether or not a net was
                                            // written, so each net starts with no pins from the
                                            // one before.
                                            arlPinTmp1.Clear();
                                            arlPinTmp2.Clear();
                                            arlPinTmp3.Clear();

                                            // Display name from the N record: one non-empty name
                                            // is used as is; with two names, differing ones become
                                            // "first(second)" and equal ones the first, e.g.
                                            // "NGND,VSS" gives "GND(VSS)" and "NGND,GND" gives
                                            // "GND"; an empty first name uses the second. Any
                                            // other shape leaves the name empty, so that net is
                                            // not written.
                                            strOldNet = "";
                                            if (strPins.Length == 1 && strPins[0] != "")
                                            {
                                                strOldNet = strPins[0];
                                            }
                                            if (strPins.Length == 2)
                                            {
                                                if (strPins[0] != "")
                                                {
                                                    if (strPins[0] != strPins[1])
                                                    {
                                                        strOldNet = strPins[0] + "(" + strPins[1] + ")";
                                                    }
                                                    else
                                                    {
                                                        strOldNet = strPins[0];
                                                    }
                                                }
                                                else
                                                {
                                                    strOldNet = strPins[1];
                                                }
                                            }
                                            // intPinMode is per net: reset here so an empty-side
                                            // marker from the previous net does not carry over.
                                            intPinMode = 0;

                                            break;
                                        // Packs pins into chunks by character count: before adding
                                        // a pin the chunk is saved if its length plus the pin's
                                        // reaches 32. The separating comma is added after that
                                        // save, so a continuation chunk starts with ",": 30
                                        // characters held and the 2-character pin "P1" give 32, so
                                        // the 30 are saved and the new chunk begins ",P1".
                                        case "S":
                                            strBldLin1.Length = 0;
                                            for (intLen = 0; intLen < strPins.Length; intLen++)
                                            {
                                                if (strBldLin1.Length + strPins[intLen].Length >= 32)
                                                {
                                                    arlPinTmp1.Add(strBldLin1.ToString());
                                                    strBldLin1.Length = 0;
                                                }
                                                if (intLen > 0)
                                                {
                                                    strBldLin1.Append(",");
                                                }
                                                strBldLin1.Append(strPins[intLen]);
                                            }
                                            // The remaining partial chunk is saved once the pins
                                            // run out.
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp1.Add(strBldLin1.ToString());
                                            }
                                            break;
                                        // An empty 1 record, the tag with nothing after it, makes
                                        // the net row show strCmpN under File1 via intPinMode 1;
                                        // otherwise the pins are chunked into arlPinTmp2.
                                        case "1":
                                            strBldLin1.Length = 0;
                                            if (strPins.Length == 1 && strPins[0] == "")
                                            {
                                                intPinMode = 1;
                                            }
                                            else
                                            {
                                                for (intLen = 0; intLen < strPins.Length; intLen++)
                                                {
                                                    // In layout mode 0 each pin gets the strCmpP prefix,
                                                    // e.g. English "A1,B2" becomes "*A1,*B2", so
                                                    // one-sided pins stand out among all results; other
                                                    // modes print the pins bare.
                                                    if (Compare.intCmpLayoutMode == 0)
                                                    {
                                                        strPin = strCmpP + strPins[intLen];
                                                    }
                                                    else
                                                    {
                                                        strPin = strPins[intLen];
                                                    }
                                                    // This check counts Shift JIS bytes rather than
                                                    // characters, so a double-byte prefix such as "※"
                                                    // adds 2 toward the 32 limit; the comma added after
                                                    // the check is not counted.
                                                    if (enc.GetByteCount(strBldLin1.ToString()) + enc.GetByteCount(strPin.ToString()) >= 32)
                                                    {
                                                        arlPinTmp2.Add(strBldLin1.ToString());
                                                        strBldLin1.Length = 0;
                                                    }
                                                    if (intLen > 0)
                                                    {
                                                        strBldLin1.Append(",");
                                                    }
                                                    strBldLin1.Append(strPin);
                                                }
                                            }
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp2.Add(strBldLin1.ToString());
                                            }
                                            break;
                                        // Same as the 1 case with the sides swapped: an empty
                                        // record sets intPinMode 2, otherwise chunks go to
                                        // arlPinTmp3. If both the 1 and the 2 record of a net are
                                        // empty, the later one decides intPinMode.
                                        case "2":
                                            strBldLin1.Length = 0;
                                            if (strPins.Length == 1 && strPins[0] == "")
                                            {
                                                intPinMode = 2;
                                            }
                                            else
                                            {
                                                for (intLen = 0; intLen < strPins.Length; intLen++)
                                                {
                                                    if (Compare.intCmpLayoutMode == 0)
                                                    {
                                                        strPin = strCmpP + strPins[intLen];
                                                    }
                                                    else
                                                    {
                                                        strPin = strPins[intLen];
                                                    }
                                                    if (enc.GetByteCount(strBldLin1.ToString()) + enc.GetByteCount(strPin.ToString()) >= 32)
                                                    {
                                                        arlPinTmp3.Add(strBldLin1.ToString());
                                                        strBldLin1.Length = 0;
                                                    }
                                                    if (intLen > 0)
                                                    {
                                                        strBldLin1.Append(",");
                                                    }
                                                    strBldLin1.Append(strPin);
                                                }
                                            }
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp3.Add(strBldLin1.ToString());
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //最後どうしようもない(-｡-)ｙ-
                        if (strOldNet != "")
                        {
                            // The loop writes a net only when the next N record appears, so the
                            // last gathered net is written here with the same layout; a change to
                            // the row format has to be made in both places.
                            strBldLin2.Length = 0;
                            strBldLin2.Append(strOldNet);
                            intMoji = enc.GetByteCount(strOldNet);
                            strBldLin2.Append(new String(' ', Math.Max(0, 55 - intMoji)));
                            if (intPinMode == 1)
                            {
                                strBldLin2.Append(strCmpN);
                                intMoji = enc.GetByteCount(strCmpN);
                            }
                            else
                            {
                                intMoji = 0;
                            }
                            strBldLin2.Append(new String(' ', 8 - intMoji));
                            if (intPinMode == 2)
                            {
                                strBldLin2.Append(strCmpN);
                                intMoji = enc.GetByteCount(strCmpN);
                            }
                            else
                            {
                                intMoji = 0;
                            }
                            strBldLin2.Append(new String(' ', 7 - intMoji));
                            sw.WriteLine(strBldLin2.ToString());
                            for (intLen = 0; intLen < arlPinTmp1.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strBldLin2.Append(new String(' ', 20));
                                strPinTmp1 = arlPinTmp1[intLen].ToString();
                                strBldLin2.Append(strPinTmp1);
                                intMoji = enc.GetByteCount(strPinTmp1);
                                if (intLen == 0)
                                {
                                    strBldLin2.Append(new String(' ', 36 - intMoji));
                                    strBldLin2.Append("o");
                                    strBldLin2.Append(new String(' ', 7));
                                    strBldLin2.Append("o");
                                    strBldLin2.Append(new String(' ', 5));
                                }
                                else
                                {
                                    strBldLin2.Append(new String(' ', 50 - intMoji));
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                            for (intLen = 0; intLen < arlPinTmp2.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strBldLin2.Append(new String(' ', 20));
                                strPinTmp2 = arlPinTmp2[intLen].ToString();
                                strBldLin2.Append(strPinTmp2);
                                intMoji = enc.GetByteCount(strPinTmp2);
                                if (intLen == 0)
                                {
                                    strBldLin2.Append(new String(' ', 36 - intMoji));
                                    strBldLin2.Append("o");
                                    strBldLin2.Append(new String(' ', 7));
                                    if (intPinMode == 2)
                                    {
                                        strBldLin2.Append("-");
                                    }
                                    else
                                    {
                                        strBldLin2.Append("x");
                                    }
                                    strBldLin2.Append(new String(' ', 5));
                                }
                                else
                                {
                                    strBldLin2.Append(new String(' ', 50 - intMoji));
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                            for (intLen = 0; intLen < arlPinTmp3.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strBldLin2.Append(new String(' ', 20));
                                strPinTmp3 = arlPinTmp3[intLen].ToString();
                                strBldLin2.Append(strPinTmp3);
                                intMoji = enc.GetByteCount(strPinTmp3);
                                if (intLen == 0)
                                {
                                    strBldLin2.Append(new String(' ', 36 - intMoji));
                                    if (intPinMode == 1)
                                    {
                                        strBldLin2.Append("-");
                                    }
                                    else
                                    {
                                        strBldLin2.Append("x");
                                    }
                                    strBldLin2.Append(new String(' ', 7));
                                    strBldLin2.Append("o");
                                    strBldLin2.Append(new String(' ', 5));
                                }
                                else
                                {
                                    strBldLin2.Append(new String(' ', 50 - intMoji));
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                        }
                    }
                    sw.Close();
                }
            }
            catch
            {
            }
        }

        //比較結果CSV表示
        public static void CompCsvWrite()
        {
            // CSV version: same sections, mode rules and record parsing as CompLogWrite, without
            // width padding. Headings go in the first column as quoted "[...]" cells and values
            // start with a comma so they land in the second column; the table has four columns:
            // net, pin, File1 and File2.
            try
            {
                String strOneLine = "";
                String strFilePath;
                String strOutPath;
                int intI, intLen;

                String strCmpNetName;
                String strCmpPinNum;
                String strMotoFileName;
                String strSakiFileName;
                String strFileSize;
                String strPinSuu;
                String strSeihi;
                String strWarning;
                String strErrorDetail;
                String strFormat;

                String strCmpN;
                String strCmpP;

                Encoding enc = Encoding.GetEncoding(932); //シフトJIS

                //ファイルを開く
                strOutPath = PrgEnv.strCmpTxOutFilePath;
                if (strOutPath == "")
                {
                    strOutPath = Directory.GetCurrentDirectory();
                }
                intI = 0;
                // Same numbering scheme with a .csv extension; the counter is checked against .csv
                // names only, so a log and a CSV written in the same run can get different
                // numbers.
                do
                {
                    intI += 1;
                    strFilePath = strOutPath + @"\Smart-NET";
                    strFilePath = strFilePath + "_";
                    strFilePath = strFilePath + DateTime.Now.ToString("yyyy");
                    strFilePath = strFilePath + DateTime.Now.ToString("MM");
                    strFilePath = strFilePath + DateTime.Now.ToString("dd");
                    strFilePath = strFilePath + "_";
                    strFilePath = strFilePath + intI.ToString();
                    strFilePath = strFilePath + ".csv";
                }
                while (File.Exists(strFilePath) == true);
                //csvファイル
                using (StreamWriter sw = new StreamWriter(strFilePath, false, Encoding.GetEncoding(932))) //シフトJIS
                {
                    // Same label sets as the log, except that the verdict label carries its own
                    // brackets because it is written as a heading cell.
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            strOneLine = "=== Smart-NET Comparison";
                            strCmpNetName = "Net";
                            strCmpPinNum = "Pin";
                            strMotoFileName = "File1";
                            strSakiFileName = "File2";
                            strFileSize = "File Size";
                            strPinSuu = "Number of total PIN";
                            strSeihi = "[Judgment]";
                            strWarning = "Warning";
                            strErrorDetail = "Error Detail";
                            strFormat = "Format";
                            break;
                        case 1:
                            strOneLine = "=== Smart-NET 比較照合結果";
                            strCmpNetName = "ネット名";
                            strCmpPinNum = "ピン名";
                            strMotoFileName = "File1";
                            strSakiFileName = "File2";
                            strFileSize = "ファイルサイズ";
                            strPinSuu = "総PIN数";
                            strSeihi = "[正否判定]";
                            strWarning = "ワーニング";
                            strErrorDetail = "エラー詳細";
                            strFormat = "フォーマット";
                            break;
                        case 2:
                            strOneLine = "=== Smart-NET 比较对照结";
                            strCmpNetName = "网络名";
                            strCmpPinNum = "大头针";
                            strMotoFileName = "文件1";
                            strSakiFileName = "文件2";
                            strFileSize = "文件大小";
                            strPinSuu = "总PIN数";
                            strSeihi = "[正确与否]";
                            strWarning = "警告";
                            strErrorDetail = "错误详细";
                            strFormat = "格式";
                            break;
                        case 3:
                            strOneLine = "=== Smart-NET 비교 조합 결과";
                            strCmpNetName = "넷명";
                            strCmpPinNum = "핀";
                            strMotoFileName = "파일1";
                            strSakiFileName = "파일2";
                            strFileSize = "파일 사이즈";
                            strPinSuu = "총PIN수";
                            strSeihi = "[정부]";
                            strWarning = "워닝";
                            strErrorDetail = "에러 상세";
                            strFormat = "포맷";
                            break;
                        default:
                            strOneLine = "";
                            strCmpNetName = "";
                            strCmpPinNum = "";
                            strMotoFileName = "";
                            strSakiFileName = "";
                            strFileSize = "";
                            strPinSuu = "";
                            strSeihi = "";
                            strWarning = "";
                            strErrorDetail = "";
                            strFormat = "";
                            break;
                    }
                    strCompDate = DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + "-" + DateTime.Now.ToString("dd");
                    strCompDate = strCompDate + " " + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm");
                    strOneLine = strOneLine + strCompDate;
                    // The title becomes one quoted cell; the "\n" after the closing quote plus
                    // WriteLine's break leaves an empty row.
                    strOneLine = "\"" + strOneLine + " ===\"\n";
                    sw.WriteLine(strOneLine);
                    // Verdict heading and value go on separate rows, the value in the second
                    // column.
                    strOneLine = "\"" + strSeihi + "\"";
                    sw.WriteLine(strOneLine);

                    strOneLine = "";
                    if (PrgSub.bolCmpSeihi == true)
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = "Agreed.";
                                break;
                            case 1:
                                strOneLine = "一致しました。";
                                break;
                            case 2:
                                strOneLine = "相符了。";
                                break;
                            case 3:
                                strOneLine = "일치했습니다.";
                                break;
                        }
                    }
                    else
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = "Not Correct";
                                break;
                            case 1:
                                strOneLine = "一致しない箇所あり";
                                break;
                            case 2:
                                strOneLine = "有不相符的地方";
                                break;
                            case 3:
                                strOneLine = "일치하지 않는 개소가 있었습니다";
                                break;
                        }
                    }
                    strOneLine = ",\"" + strOneLine + "\"\n";
                    sw.WriteLine(strOneLine);

                    // Each file's block is a heading row such as "[File1]" followed by rows in the
                    // second column for name, format, size and pin count, one item per row rather
                    // than the log's combined line.
                    strOneLine = "\"[" + strMotoFileName + "]\"";
                    sw.WriteLine(strOneLine);
                    strOneLine = ",\"" + PrgSub.strFileName1 + "\"";
                    sw.WriteLine(strOneLine);
                    if (PrgSub.intCmpForm1 >= 0)
                    {
                        strOneLine = "," + strFormat + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm1];
                        sw.WriteLine(strOneLine);
                    }
                    // Each detail is its own quoted cell, e.g. ,"File Size = 1024" in English.
                    strOneLine = ",\"" + strFileSize + " = " + PrgSub.lngFile1Size.ToString() + "\"";
                    sw.WriteLine(strOneLine);
                    strOneLine = ",\"" + strPinSuu + " = " + PrgSub.intFile1PinSuu.ToString() + "\"";
                    sw.WriteLine(strOneLine);
                    strOneLine = "\"[" + strSakiFileName + "]\"";
                    sw.WriteLine(strOneLine);
                    strOneLine = ",\"" + PrgSub.strFileName2 + "\"";
                    sw.WriteLine(strOneLine);
                    if (PrgSub.intCmpForm2 >= 0)
                    {
                        strOneLine = ",\"" + strFormat + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm2] + "\"";
                        sw.WriteLine(strOneLine);
                    }
                    strOneLine = ",\"" + strFileSize + " = " + PrgSub.lngFile2Size.ToString() + "\"";
                    sw.WriteLine(strOneLine);
                    strOneLine = ",\"" + strPinSuu + " = " + PrgSub.intFile2PinSuu.ToString() + "\"";
                    sw.WriteLine(strOneLine);

                    // Same order rule as the log: Warning clears the list before WarningExc
                    // appends.
                    arlWarning.Clear();
                    if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                    {
                        //警告    'エラーとエラーの警告のみ
                        strOneLine = "";
                        Compare.Warning();
                    }
                    WarningExc(); //ほかのものでの追加警告
                    if (arlWarning.Count > 0)
                    {
                        strOneLine = "\"[" + strWarning + "]\"";
                        sw.WriteLine(strOneLine);

                        for (intI = 0; intI < arlWarning.Count; intI++)
                        {
                            // Each warning is quoted because warning text can contain commas, such
                            // as the pin replacement pairs, the earth groups and the Chinese
                            // net-name warning; unquoted, they would split across cells.
                            strOneLine = ",\"" + (String)arlWarning[intI] + "\"";
                            sw.WriteLine(strOneLine);
                        }
                    }

                    if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                    {
                        //エラー
                        if (PrgSub.arlErrorLog1.Count > 0 || PrgSub.arlErrorLog2.Count > 0)
                        {
                            // Error details follow the log's rules, with the "*" file marker and
                            // entries in the second column instead of indented.
                            strOneLine = "\"[" + strErrorDetail + "]\"";
                            sw.WriteLine(strOneLine);

                            for (intI = 0; intI < PrgSub.arlErrorLog1.Count; intI++)
                            {
                                if (intI == 0)
                                {
                                    strOneLine = ",\"*" + strMotoFileName + "\"";
                                    sw.WriteLine(strOneLine);
                                }
                                strOneLine = ",\"" + (String)PrgSub.arlErrorLog1[intI] + "\"";
                                sw.WriteLine(strOneLine);
                            }
                            for (intI = 0; intI < PrgSub.arlErrorLog2.Count; intI++)
                            {
                                if (intI == 0)
                                {
                                    strOneLine = ",\"*" + strSakiFileName + "\"";
                                    sw.WriteLine(strOneLine);
                                }
                                strOneLine = ",\"" + (String)PrgSub.arlErrorLog2[intI] + "\"";
                                sw.WriteLine(strOneLine);
                            }
                        }
                    }

                    // Status rows are quoted whole so their brackets and "=" stay in one cell;
                    // mode 3 skips them and the table.
                    if (PrgEnv.intCmpLayoutMode != 3)
                    {
                        sw.WriteLine("");
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOneLine = "Option[Comparison(2)]status :";
                                sw.WriteLine("\"" + strOneLine + "\"");
                                strOneLine = "[Method of Comparison=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "All]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "Only match]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "Only unmatch]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "Only warning]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[All pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[One pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[Net name is not checked]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[Capital letter and Small letter=Distinguishes]";
                                }
                                else
                                {
                                    strOneLine = "[Capital letter and Small letter=Not Distinguish]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                break;
                            case 1:
                                strOneLine = "オプション【比較照合(2)】状況 :";
                                sw.WriteLine("\"" + strOneLine + "\"");
                                strOneLine = "[比較照合結果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "すべて]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "マッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "アンマッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "ワーニングのみ]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[全ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[ピン番号で同ネットと判断しない]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[大文字小文字の区別=する]";
                                }
                                else
                                {
                                    strOneLine = "[大文字小文字の区別=しない]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                break;
                            case 2:
                                strOneLine = "选择[比较对照(2)]状况 :";
                                sw.WriteLine("\"" + strOneLine + "\"");
                                strOneLine = "[比较对照结果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "全部]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "只撮合配对]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "只不配对的东西]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "只警告]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[全拼一致]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1大头针一致]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[不检查网络名]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[大字和小字的区别=区别]";
                                }
                                else
                                {
                                    strOneLine = "[大字和小字的区别=不区别]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                break;
                            case 3:
                                strOneLine = "선택[비교 조합(2)]상황 :";
                                sw.WriteLine("\"" + strOneLine + "\"");
                                strOneLine = "[비교 조합 결과=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOneLine = strOneLine + "모두]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOneLine = strOneLine + "매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOneLine = strOneLine + "안 매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOneLine = strOneLine + "워닝만]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOneLine = strOneLine + "[전 핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOneLine = strOneLine + "[1핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOneLine = strOneLine + "[넷명을 체크하지 않는다]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                if (Compare.bolCmpAlbDst == true)
                                {
                                    strOneLine = "[대문자와 소문자의 구별=구별한다]";
                                }
                                else
                                {
                                    strOneLine = "[대문자와 소문자의 구별=구별하지 않는다]";
                                }
                                sw.WriteLine("\"" + strOneLine + "\"");
                                break;
                        }

                        // Same empty-table messages as the log, as quoted cells, then the method
                        // returns with no table header.
                        if (PrgSub.arlCompLog.Count < 1)
                        {
                            if (PrgEnv.intCmpLayoutMode == 0)
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        sw.WriteLine("\"Equaled.\"");
                                        break;
                                    case 1:
                                        sw.WriteLine("\"一致しました。\"");
                                        break;
                                    case 2:
                                        sw.WriteLine("\"相符了。\"");
                                        break;
                                    case 3:
                                        sw.WriteLine("\"일치했습니다.\"");
                                        break;
                                }
                            }
                            if (PrgEnv.intCmpLayoutMode == 1 || PrgEnv.intCmpLayoutMode == 2)
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        sw.WriteLine("\"There was no thing corresponding to conditions.\"");
                                        break;
                                    case 1:
                                        sw.WriteLine("\"条件に合致するものはありませんでした。\"");
                                        break;
                                    case 2:
                                        sw.WriteLine("\"没有为条件符合的东西。\"");
                                        break;
                                    case 3:
                                        sw.WriteLine("\"조건에 일치하는 것은 없었습니다.\"");
                                        break;
                                }
                            }
                            sw.Close();
                            return;
                        }

                        String strPin;
                        String strChk;
                        int intPinMode;
                        ArrayList arlPinTmp1;
                        ArrayList arlPinTmp2;
                        ArrayList arlPinTmp3;
                        StringBuilder strBldLin1;
                        StringBuilder strBldLin2;
                        String[] strPins;
                        String strPinTmp1;
                        String strPinTmp2;
                        String strPinTmp3;

                        strChk = "";
                        intPinMode = 0;

                        //中で使う配列とか
                        arlPinTmp1 = new ArrayList();
                        arlPinTmp2 = new ArrayList();
                        arlPinTmp3 = new ArrayList();
                        strBldLin1 = new StringBuilder();
                        strBldLin2 = new StringBuilder();

                        //データを入れる
                        sw.WriteLine("");
                        // Header row of the four-column table: net, pin, File1, File2, each
                        // quoted.
                        strBldLin2.Length = 0;
                        strBldLin2.Append("\"" + strCmpNetName + "\"");
                        strBldLin2.Append(",\"" + strCmpPinNum + "\"");
                        strBldLin2.Append(",\"" + strMotoFileName + "\"");
                        strBldLin2.Append(",\"" + strSakiFileName + "\"");
                        sw.WriteLine(strBldLin2.ToString());

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strCmpN = "Nothing";
                                strCmpP = "*";
                                break;
                            case 1:
                                strCmpN = "無";
                                strCmpP = "※";
                                break;
                            case 2:
                                strCmpN = "无";
                                strCmpP = "*";
                                break;
                            case 3:
                                strCmpN = "무";
                                strCmpP = "*";
                                break;
                            default:
                                strCmpN = "";
                                strCmpP = "";
                                break;
                        }

                        // strWriteNet plays strOldNet's role from CompLogWrite: the display name
                        // of the net being gathered, written out when the next N record or the end
                        // of the records arrives.
                        String strWriteNet;

                        strWriteNet = "";
                        for (intI = 0; intI < PrgSub.arlCompLog.Count; intI++)
                        {
                            strOneLine = (String)PrgSub.arlCompLog[intI];
                            if (strOneLine.Length >= 1)
                            {
                                strChk = strOneLine.Substring(0, 1);
                                strPins = strOneLine.Substring(1).Split(',');
                                if (strPins.Length >= 1)
                                {
                                    switch (strChk)
                                    {
                                        case "N":
                                            // Net row: the name cell, an empty pin cell, then each
                                            // file cell holding strCmpN or nothing, e.g.
                                            // "GND",,"Nothing", when intPinMode is 1 and "GND",,,
                                            // when it is 0.
                                            if (strWriteNet != "")
                                            {
                                                strBldLin2.Length = 0;
                                                strBldLin2.Append("\"" + strWriteNet + "\",");
                                                if (intPinMode == 1)
                                                {
                                                    strBldLin2.Append(",\"" + strCmpN + "\"");
                                                }
                                                else
                                                {
                                                    strBldLin2.Append(",");
                                                }
                                                if (intPinMode == 2)
                                                {
                                                    strBldLin2.Append(",\"" + strCmpN + "\"");
                                                }
                                                else
                                                {
                                                    strBldLin2.Append(",");
                                                }
                                                sw.WriteLine(strBldLin2.ToString());
                                                // Pin rows start with an empty net cell: the first
                                                // chunk gets "o" in both file cells, e.g.
                                                // ,"A1,A2","o","o", and continuation chunks end with
                                                // two empty cells.
                                                for (intLen = 0; intLen < arlPinTmp1.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strPinTmp1 = arlPinTmp1[intLen].ToString();
                                                    strBldLin2.Append(",\"" + strPinTmp1 + "\"");
                                                    if (intLen == 0)
                                                    {
                                                        strBldLin2.Append(",\"o\"");
                                                        strBldLin2.Append(",\"o\"");
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(",,");
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                                // Pins only under File1: "o" in the File1 cell, then
                                                // "-" or "x" in the File2 cell by the same
                                                // intPinMode rule as the log.
                                                for (intLen = 0; intLen < arlPinTmp2.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strPinTmp2 = arlPinTmp2[intLen].ToString();
                                                    strBldLin2.Append(",\"" + strPinTmp2 + "\"");
                                                    if (intLen == 0)
                                                    {
                                                        strBldLin2.Append(",\"o\"");
                                                        if (intPinMode == 2)
                                                        {
                                                            strBldLin2.Append(",\"-\"");
                                                        }
                                                        else
                                                        {
                                                            strBldLin2.Append(",\"x\"");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(",,");
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                                // Pins only under File2: "-" or "x" in the File1
                                                // cell, then "o".
                                                for (intLen = 0; intLen < arlPinTmp3.Count; intLen++)
                                                {
                                                    strBldLin2.Length = 0;
                                                    strPinTmp3 = arlPinTmp3[intLen].ToString();
                                                    strBldLin2.Append(",\"" + strPinTmp3 + "\"");
                                                    if (intLen == 0)
                                                    {
                                                        if (intPinMode == 1)
                                                        {
                                                            strBldLin2.Append(",\"-\"");
                                                        }
                                                        else
                                                        {
                                                            strBldLin2.Append(",\"x\"");
                                                        }
                                                        strBldLin2.Append(",\"o\"");
                                                    }
                                                    else
                                                    {
                                                        strBldLin2.Append(",,");
                                                    }
                                                    sw.WriteLine(strBldLin2.ToString());
                                                }
                                            }

                                            // Lists are emptied per net as in the log, whether or
                                            // not the net was written.
                                            arlPinTmp1.Clear();
                                            arlPinTmp2.Clear();
                                            arlPinTmp3.Clear();

                                            strWriteNet = "";
                                            // Same name rules as the log: "NGND,VSS" gives
                                            // "GND(VSS)", and an unusable N record leaves the name
                                            // empty so that net is skipped.
                                            if (strPins.Length == 1 && strPins[0] != "")
                                            {
                                                strWriteNet = strPins[0];
                                            }
                                            if (strPins.Length == 2)
                                            {
                                                if (strPins[0] != "")
                                                {
                                                    if (strPins[0] != strPins[1])
                                                    {
                                                        strWriteNet = strPins[0] + "(" + strPins[1] + ")";
                                                    }
                                                    else
                                                    {
                                                        strWriteNet = strPins[0];
                                                    }
                                                }
                                                else
                                                {
                                                    strWriteNet = strPins[1];
                                                }
                                            }
                                            intPinMode = 0;
                                            break;
                                        // Chunking is kept even though cells need no width, so the
                                        // CSV splits pins at the same points as the log.
                                        case "S":
                                            strBldLin1.Length = 0;
                                            for (intLen = 0; intLen < strPins.Length; intLen++)
                                            {
                                                if (strBldLin1.Length + strPins[intLen].Length >= 32)
                                                {
                                                    arlPinTmp1.Add(strBldLin1.ToString());
                                                    strBldLin1.Length = 0;
                                                }
                                                if (intLen > 0)
                                                {
                                                    strBldLin1.Append(",");
                                                }
                                                strBldLin1.Append(strPins[intLen]);
                                            }
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp1.Add(strBldLin1.ToString());
                                            }
                                            break;
                                        // Same as the log's 1 and 2 handling, including the mode-0
                                        // prefix and the 32-byte limit; continuation chunks here
                                        // also begin with a comma inside the quoted cell.
                                        case "1":
                                            strBldLin1.Length = 0;
                                            if (strPins.Length == 1 && strPins[0] == "")
                                            {
                                                intPinMode = 1;
                                            }
                                            else
                                            {
                                                for (intLen = 0; intLen < strPins.Length; intLen++)
                                                {
                                                    if (Compare.intCmpLayoutMode == 0)
                                                    {
                                                        strPin = strCmpP + strPins[intLen];
                                                    }
                                                    else
                                                    {
                                                        strPin = strPins[intLen];
                                                    }
                                                    if (enc.GetByteCount(strBldLin1.ToString()) + enc.GetByteCount(strPin.ToString()) >= 32)
                                                    {
                                                        arlPinTmp2.Add(strBldLin1.ToString());
                                                        strBldLin1.Length = 0;
                                                    }
                                                    if (intLen > 0)
                                                    {
                                                        strBldLin1.Append(",");
                                                    }
                                                    strBldLin1.Append(strPin);
                                                }
                                            }
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp2.Add(strBldLin1.ToString());
                                            }
                                            break;
                                        case "2":
                                            strBldLin1.Length = 0;
                                            if (strPins.Length == 1 && strPins[0] == "")
                                            {
                                                intPinMode = 2;
                                            }
                                            else
                                            {
                                                for (intLen = 0; intLen < strPins.Length; intLen++)
                                                {
                                                    if (Compare.intCmpLayoutMode == 0)
                                                    {
                                                        strPin = strCmpP + strPins[intLen];
                                                    }
                                                    else
                                                    {
                                                        strPin = strPins[intLen];
                                                    }
                                                    if (enc.GetByteCount(strBldLin1.ToString()) + enc.GetByteCount(strPin.ToString()) >= 32)
                                                    {
                                                        arlPinTmp3.Add(strBldLin1.ToString());
                                                        strBldLin1.Length = 0;
                                                    }
                                                    if (intLen > 0)
                                                    {
                                                        strBldLin1.Append(",");
                                                    }
                                                    strBldLin1.Append(strPin);
                                                }
                                            }
                                            if (strBldLin1.Length > 0)
                                            {
                                                arlPinTmp3.Add(strBldLin1.ToString());
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //最後どうしようもない(-｡-)ｙ-
                        if (strWriteNet != "")
                        {
                            // The last gathered net is written here, as the loop only writes a net
                            // on the next N record; keep this block in step with the N case.
                            strBldLin2.Length = 0;
                            strBldLin2.Append("\"" + strWriteNet + "\",");
                            if (intPinMode == 1)
                            {
                                strBldLin2.Append(",\"" + strCmpN + "\"");
                            }
                            else
                            {
                                strBldLin2.Append(",");
                            }
                            if (intPinMode == 2)
                            {
                                strBldLin2.Append(",\"" + strCmpN + "\"");
                            }
                            else
                            {
                                strBldLin2.Append(",");
                            }
                            sw.WriteLine(strBldLin2.ToString());
                            for (intLen = 0; intLen < arlPinTmp1.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strPinTmp1 = arlPinTmp1[intLen].ToString();
                                strBldLin2.Append(",\"" + strPinTmp1 + "\"");
                                if (intLen == 0)
                                {
                                    strBldLin2.Append(",\"o\"");
                                    strBldLin2.Append(",\"o\"");
                                }
                                else
                                {
                                    strBldLin2.Append(",,");
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                            for (intLen = 0; intLen < arlPinTmp2.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strPinTmp2 = arlPinTmp2[intLen].ToString();
                                strBldLin2.Append(",\"" + strPinTmp2 + "\"");
                                if (intLen == 0)
                                {
                                    strBldLin2.Append(",\"o\"");
                                    if (intPinMode == 2)
                                    {
                                        strBldLin2.Append(",\"-\"");
                                    }
                                    else
                                    {
                                        strBldLin2.Append(",\"x\"");
                                    }
                                }
                                else
                                {
                                    strBldLin2.Append(",,");
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                            for (intLen = 0; intLen < arlPinTmp3.Count; intLen++)
                            {
                                strBldLin2.Length = 0;
                                strPinTmp3 = arlPinTmp3[intLen].ToString();
                                strBldLin2.Append(",\"" + strPinTmp3 + "\"");
                                if (intLen == 0)
                                {
                                    if (intPinMode == 1)
                                    {
                                        strBldLin2.Append(",\"-\"");
                                    }
                                    else
                                    {
                                        strBldLin2.Append(",\"x\"");
                                    }
                                    strBldLin2.Append(",\"o\"");
                                }
                                else
                                {
                                    strBldLin2.Append(",,");
                                }
                                sw.WriteLine(strBldLin2.ToString());
                            }
                        }
                    }
                    sw.Close();
                }
            }
            catch
            {
            }
        }

        //警告 比較結果表示警告もここに入る

        public static Boolean Warning()
        {
            // Rebuilds arlWarning from scratch in a fixed order: the net-name note, the pin
            // replacement lists, the first test-pin log line, then each file's earth groups.
            // Returns true when it added a line, and false when nothing applied or an exception
            // ended it before a flag was set. The lines carry no prefix; CompDatWrite adds "[W]"
            // when storing them.
            Boolean blnRet = false;
            try
            {
                int intI, intJ;
                String strCmpAddW;
                String strOne;
                String strCmpFileName1;
                String strCmpFileName2;
                String[] strArrEarthJouken;
                String[] strArrEarthClud;
                String[] strPins;

                // Cleared here, so whatever a caller put into arlWarning beforehand is discarded.
                arlWarning.Clear();

                //ネット名の相違をエラーにしていないとき
                if ((PrgSub.bolCmpSeihi == true) && (PrgEnv.intCmpNetPinSame == 0))
                {
                    strCmpAddW = "";
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            strCmpAddW = "The difference of net name is not checked though pin name is checked.";
                            break;
                        case 1:
                            strCmpAddW = "ピン名はチェックしていますが、ネット名の相違をチェックしていません。";
                            break;
                        case 2:
                            strCmpAddW = "大头针名检查着,不过，没检查网络名的不同。";
                            break;
                        case 3:
                            strCmpAddW = "핀명은 체크하고 있습니다만, 넷명의 상위를 체크하고 있지 않습니다.";
                            break;
                    }
                    arlWarning.Add(strCmpAddW);
                }

                //英字ピン番号の置換え
                strCmpAddW = "";
                if (strPinNum1 != "" || strPinNum2 != "")
                {
                    switch (PrgEnv.intLanguage)
                    {
                        // A language outside 0-3 adds an empty heading line and leaves both file
                        // labels empty.
                        case 0:
                            strCmpAddW = strCmpAddW + "Alphabet Pin Conversion : ";
                            strCmpFileName1 = "Filename1";
                            strCmpFileName2 = "Filename2";
                            break;
                        case 1:
                            strCmpAddW = strCmpAddW + "英字PINの変換 : ";
                            strCmpFileName1 = "ファイル名１";
                            strCmpFileName2 = "ファイル名２";
                            break;
                        case 2:
                            strCmpAddW = strCmpAddW + "英文PIN变换 : ";
                            strCmpFileName1 = "文件名1";
                            strCmpFileName2 = "文件名2";
                            break;
                        case 3:
                            strCmpAddW = strCmpAddW + "영문자 PIN 변환 : ";
                            strCmpFileName1 = "파일명1";
                            strCmpFileName2 = "파일명2";
                            break;
                        default:
                            strCmpFileName1 = "";
                            strCmpFileName2 = "";
                            break;
                    }
                    arlWarning.Add(strCmpAddW);

                    if (strPinNum1 != "")
                    {
                        arlWarning.Add("<" + strCmpFileName1 + ">");
                        strCmpAddW = "";
                        strPins = strPinNum1.Split(',');
                        // Walks the list two fields at a time and writes "old -> new", with " , "
                        // before every pair but the first. An odd field count makes strPins[intI +
                        // 1] throw, and the catch ends Warning with the lines added so far.
                        for (intI = 0; intI < strPins.Length; intI += 2)
                        {
                            strOne = "";
                            if (intI > 0)
                            {
                                strOne = strOne + " , ";
                            }
                            strOne = strOne + strPins[intI] + " -> " + strPins[intI + 1];
                            // Wraps at 80 characters: when the pending line plus the next pair
                            // would pass 80, the pending line is added and a new one started,
                            // which keeps the leading " , " of that pair.
                            if (strCmpAddW.Length + strOne.Length > 80)
                            {
                                arlWarning.Add(strCmpAddW);
                                strCmpAddW = "";
                            }
                            strCmpAddW = strCmpAddW + strOne;
                        }
                        // The last pending line is added after the loop.
                        if (strCmpAddW != "")
                        {
                            arlWarning.Add(strCmpAddW);
                        }
                    }
                    if (strPinNum2 != "")
                    {
                        arlWarning.Add("<" + strCmpFileName2 + ">");
                        strCmpAddW = "";
                        strPins = strPinNum2.Split(',');
                        for (intI = 0; intI < strPins.Length; intI += 2)
                        {
                            strOne = "";
                            if (intI > 0)
                            {
                                strOne = strOne + " , ";
                            }
                            strOne = strOne + strPins[intI] + " -> " + strPins[intI + 1];
                            if (strCmpAddW.Length + strOne.Length > 80)
                            {
                                arlWarning.Add(strCmpAddW);
                                strCmpAddW = "";
                            }
                            strCmpAddW = strCmpAddW + strOne;
                        }
                        if (strCmpAddW != "")
                        {
                            arlWarning.Add(strCmpAddW);
                        }
                    }
                }
                // Only the first entry of PrgSub.arlTestPinLog is copied, however many it has.
                if (PrgSub.arlTestPinLog.Count > 0)
                {
                    strCmpAddW = (String)PrgSub.arlTestPinLog[0];
                    arlWarning.Add(strCmpAddW);
                }
                // The flag is set from the list size here; the earth section below can still set
                // it.
                if (arlWarning.Count > 0)
                {
                    blnRet = true;
                }

                //１点アース
                switch (PrgEnv.intLanguage)
                {
                    // Labels for the earth lines; a language outside 0-3 leaves them empty but the
                    // groups are still listed.
                    case 0:
                        strCmpFileName1 = "One point Earthing of File1.";
                        strCmpFileName2 = "One point Earthing of File2.";
                        break;
                    case 1:
                        strCmpFileName1 = "ファイル1の１点アース";
                        strCmpFileName2 = "ファイル2の１点アース";
                        break;
                    case 2:
                        strCmpFileName1 = "文件1之一点地线";
                        strCmpFileName2 = "文件2之一点地线";
                        break;
                    case 3:
                        strCmpFileName1 = "파일 1의 일점지선";
                        strCmpFileName2 = "파일 2의 일점지선";
                        break;
                    default:
                        strCmpFileName1 = "";
                        strCmpFileName2 = "";
                        break;
                }
                // Each '\r'-separated group is a comma list of nets, and the groups are joined by
                // ",". In this file-1 loop each name is appended after the "(=" and "," checks,
                // as in the file-2 loop.
                strCmpAddW = "";
                // With strEarthJoint1 "GND,AGND,DGND\rVSS,VSS2" the line reads "One point Earthing
                // of File1.=>GND(=AGND,DGND),VSS(=VSS2)" in English. EarthJoint stores only groups
                // of two or more names, so each group it writes gets both the "(=" opener and the
                // ")".
                if (strEarthJoint1 != "")
                {
                    strCmpAddW = strCmpFileName1 + "=>";
                    strArrEarthJouken = strEarthJoint1.Split('\r');
                    for (intI = 0; intI < strArrEarthJouken.Length; intI++)
                    {
                        if (intI > 0)
                        {
                            strCmpAddW = strCmpAddW + ",";
                        }
                        strArrEarthClud = strArrEarthJouken[intI].Split(',');
                        for (intJ = 0; intJ < strArrEarthClud.Length; intJ++)
                        {
                            if (intJ == 1)
                            {
                                strCmpAddW = strCmpAddW + "(=";
                            }
                            if (intJ > 1)
                            {
                                strCmpAddW = strCmpAddW + ",";
                            }
                            strCmpAddW = strCmpAddW + strArrEarthClud[intJ];
                        }
                        strCmpAddW = strCmpAddW + ")";
                    }
                }
                // All of file 1's earth groups make up a single warning line, however many groups
                // there are.
                if (strCmpAddW != "")
                {
                    arlWarning.Add(strCmpAddW);
                }

                //１点アース
                if (strEarthJoint2 != "")
                {
                    // Built the same way for file 2, replacing the file-1 text held in strCmpAddW.
                    strCmpAddW = strCmpFileName2 + "=>";
                    strArrEarthJouken = strEarthJoint2.Split('\r');
                    for (intI = 0; intI < strArrEarthJouken.Length; intI++)
                    {
                        if (intI > 0)
                        {
                            strCmpAddW = strCmpAddW + ",";
                        }
                        strArrEarthClud = strArrEarthJouken[intI].Split(',');
                        for (intJ = 0; intJ < strArrEarthClud.Length; intJ++)
                        {
                            if (intJ == 1)
                            {
                                strCmpAddW = strCmpAddW + "(=";
                            }
                            if (intJ > 1)
                            {
                                strCmpAddW = strCmpAddW + ",";
                            }
                            strCmpAddW = strCmpAddW + strArrEarthClud[intJ];

                        }
                        strCmpAddW = strCmpAddW + ")";
                    }
                }
                if (strCmpAddW != "")
                {
                    blnRet = true;
                    arlWarning.Add(strCmpAddW);
                }


            }
            catch
            {
            }

            return blnRet;
        }

        public static void WarningExc()
        {
            // Appends, without clearing, one note whenever PrgEnv.intCmpNetPinSame is 0, whatever
            // the verdict. Callers clear arlWarning or run Warning before it, so this note comes
            // after Warning's lines; a language outside 0-3 adds nothing.
            try
            {
                //ネット名の相違をエラーにしていないとき
                if (PrgEnv.intCmpNetPinSame == 0)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            arlWarning.Add("Net name is not checked.");
                            break;
                        case 1:
                            arlWarning.Add("ネット名をチェックしていません。");
                            break;
                        case 2:
                            arlWarning.Add("网络名的检查没做。");
                            break;
                        case 3:
                            arlWarning.Add("넷명의 체크는 하지 않았습니다.");
                            break;
                    }
                }
            }
            catch
            {
            }

        }

        //比較結果ファイル保存
        public static void CompDatWrite()
        {
            // Saves the comparison to strCompDatFile in Shift JIS, replacing any existing file.
            // Fixed entries come first: the key, the time, "Agreed" or "Not", then name, format
            // index, size and pin count for file 1 and the same four for file 2. Tagged lines
            // follow: "[W]" warnings, "[E]" errors, one "[S]" options line and "[L]" records.
            // CompDatRead reads the first eleven entries by position, so their order and count
            // must not change.
            try
            {
                String strOneLine = "";
                int intI;
                using (StreamWriter sw = new StreamWriter(strCompDatFile, false, Encoding.GetEncoding(932))) //シフトJIS
                {
                    sw.WriteLine(strCompDatFileKey);
                    // The time is taken from the clock here, not from strCompDate, in the same
                    // "yyyy-MM-dd HH:mm" form.
                    strOneLine = DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + "-" + DateTime.Now.ToString("dd");
                    strOneLine = strOneLine + " " + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm");
                    sw.WriteLine(strOneLine);
                    // The verdict is stored as the untranslated word "Agreed" or "Not",
                    // independent of PrgEnv.intLanguage; CompDatRead tests for "Agreed" only.
                    if (PrgSub.bolCmpSeihi == true)
                    {
                        strOneLine = "Agreed";
                    }
                    else
                    {
                        strOneLine = "Not";
                    }
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.strFileName1;
                    sw.WriteLine(strOneLine);
                    // A negative format index is stored as an empty line, which CompDatRead turns
                    // back into -1.
                    if (PrgSub.intCmpForm1 >= 0)
                    {
                        strOneLine = PrgSub.intCmpForm1.ToString();
                    }
                    else
                    {
                        strOneLine = "";
                    }
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.lngFile1Size.ToString();
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.intFile1PinSuu.ToString();
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.strFileName2;
                    sw.WriteLine(strOneLine);
                    if (PrgSub.intCmpForm2 >= 0)
                    {
                        strOneLine = PrgSub.intCmpForm2.ToString();
                    }
                    else
                    {
                        strOneLine = "";
                    }
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.lngFile2Size.ToString();
                    sw.WriteLine(strOneLine);
                    strOneLine = PrgSub.intFile2PinSuu.ToString();
                    sw.WriteLine(strOneLine);

                    // Warning runs here whatever the layout mode, so the saved file holds every
                    // warning even when a log in modes 1 and 2 showed fewer.
                    arlWarning.Clear();
                    Warning();
                    WarningExc();
                    if (arlWarning.Count > 0)
                    {
                        for (intI = 0; intI < arlWarning.Count; intI++)
                        {
                            strOneLine = (String)arlWarning[intI];
                            sw.WriteLine("[W]" + strOneLine);
                        }
                    }
                    // Errors are stored as "[E]" lines: "*F1" or "*F2" marks the start of each
                    // file's list, and each entry keeps a leading space; CompDatRead uses the
                    // markers to route entries back into arlErrorLog1 and arlErrorLog2.
                    if (PrgSub.arlErrorLog1.Count > 0 || PrgSub.arlErrorLog2.Count > 0)
                    {
                        for (intI = 0; intI < PrgSub.arlErrorLog1.Count; intI++)
                        {
                            if (intI == 0)
                            {
                                strOneLine = "*F1";
                                sw.WriteLine("[E]" + strOneLine);
                            }
                            strOneLine = " " + (String)PrgSub.arlErrorLog1[intI];
                            sw.WriteLine("[E]" + strOneLine);
                        }
                        for (intI = 0; intI < PrgSub.arlErrorLog2.Count; intI++)
                        {
                            if (intI == 0)
                            {
                                strOneLine = "*F2";
                                sw.WriteLine("[E]" + strOneLine);
                            }
                            strOneLine = " " + (String)PrgSub.arlErrorLog2[intI];
                            sw.WriteLine("[E]" + strOneLine);
                        }
                    }
                    // One options line "[S]layout,netpin,case", e.g. layout 0, net-pin 1 and
                    // case-sensitive give "[S]0,1,1".
                    strOneLine = "[S]" + Compare.intCmpLayoutMode.ToString() + "," + Compare.intCmpNetPinSame.ToString() + ",";
                    if (Compare.bolCmpAlbDst == true)
                    {
                        strOneLine = strOneLine + "1";
                    }
                    else
                    {
                        strOneLine = strOneLine + "0";
                    }
                    sw.WriteLine(strOneLine);

                    // Records are stored raw, so after CompDatRead the writers can rebuild the
                    // table from them.
                    for (intI = 0; intI < PrgSub.arlCompLog.Count; intI++)
                    {
                        sw.WriteLine("[L]" + (String)PrgSub.arlCompLog[intI]);
                    }

                    sw.Close();
                }
            }
            catch
            {
            }
        }
        //比較結果ファイル読込
        public static Boolean CompDatRead()
        {
            // Loads a file written by CompDatWrite into PrgSub and this class's fields and returns
            // true on success. It returns false when the file is missing, when its first line
            // differs from strCompDatFileKey (after a message box), or when any step throws, for
            // example on an empty file, fewer than eleven entries or text that int.Parse rejects.
            // Fixed fields are assigned before the tagged lines, so a failure midway leaves some
            // fields already replaced.
            try
            {
                int intI, intJ;
                String strInput;
                String strFormat;
                ArrayList arlAddSto;
                String[] strPins;

                //初期化
                arlAddSto = new ArrayList();
                arlAddSto.Clear();

                if (File.Exists(strCompDatFile) == false)
                {
                    return false;
                }

                // All lines are read into memory and the reader closed before any parsing, so the
                // file is released before the checks below.
                StreamReader sr = new StreamReader(strCompDatFile, Encoding.GetEncoding(932)); //シフトJIS　読込
                while ((strInput = sr.ReadLine()) != null)
                {
                    arlAddSto.Add(strInput);
                }
                sr.Close();

                // The key check keeps the positional reads below from running on an unrelated
                // file; an empty file has no entry 0, so the read here throws and ends in the
                // catch.
                if (strCompDatFileKey != (String)arlAddSto[0])
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            MessageBox.Show("This is not a Comparison Result File.");
                            break;
                        case 1:
                            MessageBox.Show("比較照合結果ファイルではありません。");
                            break;
                        case 2:
                            MessageBox.Show("不是比较对照结果文件。");
                            break;
                        case 3:
                            MessageBox.Show("비교 조합 결과 파일이 아닙니다.");
                            break;
                    }
                    return false;
                }

                strCompDate = (String)arlAddSto[1];

                // Any stored verdict other than exactly "Agreed" reads as a mismatch.
                PrgSub.bolCmpSeihi = false;
                if ((String)arlAddSto[2] == "Agreed")
                {
                    PrgSub.bolCmpSeihi = true;
                }

                PrgSub.strFileName1 = (String)arlAddSto[3];
                strFormat = (String)arlAddSto[4];
                // A blank format entry becomes -1, which the writers treat as no format line;
                // sizes and pin counts default to 0 when blank. The sizes are parsed with
                // int.Parse, so a stored size must fit an int for the read to succeed.
                PrgSub.intCmpForm1 = -1;
                if (strFormat != "") PrgSub.intCmpForm1 = int.Parse(strFormat);
                strFormat = (String)arlAddSto[5];
                PrgSub.lngFile1Size = 0;
                if (strFormat != "") PrgSub.lngFile1Size = int.Parse(strFormat);
                strFormat = (String)arlAddSto[6];
                PrgSub.intFile1PinSuu = 0;
                if (strFormat != "") PrgSub.intFile1PinSuu = int.Parse(strFormat);

                PrgSub.strFileName2 = (String)arlAddSto[7];
                strFormat = (String)arlAddSto[8];
                PrgSub.intCmpForm2 = -1;
                if (strFormat != "") PrgSub.intCmpForm2 = int.Parse(strFormat);
                strFormat = (String)arlAddSto[9];
                PrgSub.lngFile2Size = 0;
                if (strFormat != "") PrgSub.lngFile2Size = int.Parse(strFormat);
                strFormat = (String)arlAddSto[10];
                PrgSub.intFile2PinSuu = 0;
                if (strFormat != "") PrgSub.intFile2PinSuu = int.Parse(strFormat);

                // intJ tracks which error list "[E]" lines go to. Clearing all four lists first
                // makes the loaded file replace, not extend, the previous comparison.
                intJ = 0;
                arlWarning.Clear();
                PrgSub.arlErrorLog1.Clear();
                PrgSub.arlErrorLog2.Clear();
                PrgSub.arlCompLog.Clear();

                for (intI = 11; intI < arlAddSto.Count; intI++)
                {
                    strInput = (String)arlAddSto[intI];
                    // Lines of three characters or fewer, such as a bare tag, are skipped, and a
                    // line matching no tag is ignored.
                    if (strInput.Length > 3)
                    {
                        if (strInput.StartsWith("[W]") == true)
                        {
                            arlWarning.Add(strInput.Substring(3));
                        }
                        if (strInput.StartsWith("[E]") == true)
                        {
                            // "[E]" lines pass through a small state machine: in state 0 lines
                            // wait for "*F1" or "*F2"; in state 1 they go to arlErrorLog1 until
                            // "*F2" switches to state 2, where every line goes to arlErrorLog2.
                            // The tag is removed but the stored leading space stays.
                            switch (intJ)
                            {
                                case 0:
                                    if (strInput.Substring(3) == "*F1")
                                    {
                                        intJ = 1;
                                    }
                                    if (strInput.Substring(3) == "*F2")
                                    {
                                        intJ = 2;
                                    }
                                    break;
                                case 1:
                                    if (strInput.Substring(3) == "*F2")
                                    {
                                        intJ = 2;
                                    }
                                    else
                                    {
                                        PrgSub.arlErrorLog1.Add(strInput.Substring(3));
                                    }
                                    break;
                                case 2:
                                    PrgSub.arlErrorLog2.Add(strInput.Substring(3));
                                    break;
                            }
                        }
                        // The options line needs at least three fields; with fewer, the previous
                        // option values stay. Only a case value of exactly 1 turns case
                        // sensitivity on.
                        if (strInput.StartsWith("[S]") == true)
                        {
                            strPins = strInput.Substring(3).Split(',');
                            if (strPins.Length >= 3)
                            {
                                intCmpLayoutMode = int.Parse(strPins[0]);
                                intCmpNetPinSame = int.Parse(strPins[1]);
                                if (int.Parse(strPins[2]) == 1)
                                {
                                    bolCmpAlbDst = true;
                                }
                                else
                                {
                                    bolCmpAlbDst = false;
                                }
                            }
                        }
                        // Records keep their tag letter and comma list as CompDatWrite stored
                        // them, ready for the writers' parsing.
                        if (strInput.StartsWith("[L]") == true)
                        {
                            PrgSub.arlCompLog.Add(strInput.Substring(3));
                        }

                    }
                }
                return true;

            }
            catch
            {
            }
            return false;
        }

        //結果ファイル１点アース設定
        public static void EarthJoint(int intMode)
        {
            // Merges one-point-earth nets in list intMode (0 uses PrgSub.arlObjNetLine, any other
            // value arlObjNetLine2) and appends the merged groups to strEarthJoint1 or
            // strEarthJoint2. Entries are "net,pin,...". With group "GND,AGND" and lines
            // "AGND,1,2", "X,3", "GND,4", the AGND line becomes "AGND,1,2,4", the GND line is
            // removed and "AGND,GND" is appended. The merged line keeps the name of the first
            // member found, not the group's first name.
            try {
                int intI, intJ, intMin;
                String strInput;
                String strAlbDst2;
                String strBuzz;
                ArrayList arlAddSto;
                Hashtable hstAlphaEarth = new Hashtable();
                Hashtable hstNetCloud = new Hashtable();
                Hashtable hstNetMinLine = new Hashtable();
                Hashtable hstNetCloudLine = new Hashtable();

                // PrgEnv.strEarthNets holds the groups: '\r' between groups, ',' between names.
                strInput = PrgEnv.strEarthNets;

                //英線を先にして一点アースを作り直し
                foreach (String doDo in strInput.Split('\r'))
                {
                    // Each non-empty name maps to the first name of its group, which serves as the
                    // group key; a name already mapped keeps its first group, so a name listed in
                    // two groups joins only the earlier one.
                    strBuzz = doDo;
                    String[] strPins = strBuzz.Split(',');
                    for (intJ = 0; intJ < strPins.Length; intJ++)
                    {
                        if (strPins[intJ] != "")
                        {
                            if (hstAlphaEarth.Contains(strPins[intJ]) != true)
                            {
                                hstAlphaEarth[strPins[intJ]] = strPins[0];
                            }
                        }
                    }
                }

                //コピーを作る
                if (intMode == 0)
                {
                    // The merge works on a copy, so the PrgSub list is unchanged until it is
                    // rebuilt below; merged lines are blanked rather than removed, which keeps the
                    // indexes stored in hstNetCloudLine valid.
                    arlAddSto = (ArrayList)PrgSub.arlObjNetLine.Clone();
                }
                else
                {
                    arlAddSto = (ArrayList)PrgSub.arlObjNetLine2.Clone();
                }

                // Lines are visited in order; the first line of each group becomes the target and
                // later lines of that group feed into it.
                for (intI = 0; intI < arlAddSto.Count; intI++)
                {
                    strInput = (String)arlAddSto[intI];
                    String[] strPins = strInput.Split(',');
                    // A line needs a name and at least one pin to take part; a bare net name is
                    // left as it is.
                    if (strPins.Length >= 2)
                    {
                        if (hstAlphaEarth.Contains(strPins[0]) == true)
                        {
                            strBuzz = (String)hstAlphaEarth[strPins[0]];
                            // First member found: hstNetCloud starts the member-name list,
                            // hstNetCloudLine stores its line index as text and hstNetMinLine
                            // starts the member count at 1.
                            if (hstNetCloud.Contains(strBuzz) != true)
                            {
                                hstNetCloud[strBuzz] = strPins[0];
                                hstNetCloudLine[strBuzz] = intI.ToString();
                                hstNetMinLine[strBuzz] = "1";
                            }
                            else
                            {
                                // Later member: its name joins the list, each of its pins is
                                // appended to the target line, its own line is blanked and the
                                // count goes up, e.g. "GND,4" adds ",4" to the target.
                                hstNetCloud[strBuzz] = hstNetCloud[strBuzz] + "," + strPins[0];
                                for (intJ = 1; intJ < strPins.Length; intJ++)
                                {
                                    strAlbDst2 = (String)hstNetCloudLine[strBuzz];
                                    intMin = int.Parse(strAlbDst2);
                                    arlAddSto[intMin] = arlAddSto[intMin] + "," + strPins[intJ];
                                }
                                arlAddSto[intI] = "";
                                strAlbDst2 = (String)hstNetMinLine[strBuzz];
                                intMin = int.Parse(strAlbDst2);
                                intMin++;
                                hstNetMinLine[strBuzz] = intMin.ToString(); //なぜか１点アースの数
                            }
                        }
                    }
                }

                // The chosen PrgSub list is rebuilt from the copy, skipping blank entries, so
                // merged lines vanish and the rest keep their order; empty entries already in the
                // list are dropped too.
                if (intMode == 0)
                {
                    PrgSub.arlObjNetLine.Clear();
                    for (intI = 0; intI < arlAddSto.Count; intI++)
                    {
                        strInput = (String)arlAddSto[intI];
                        if (strInput != "")
                        {
                            PrgSub.arlObjNetLine.Add(strInput);
                        }
                    }
                }
                else
                {
                    PrgSub.arlObjNetLine2.Clear();
                    for (intI = 0; intI < arlAddSto.Count; intI++)
                    {
                        strInput = (String)arlAddSto[intI];
                        if (strInput != "")
                        {
                            PrgSub.arlObjNetLine2.Add(strInput);
                        }
                    }
                }

                // Only groups where at least two lines were merged are recorded, since a group
                // with one matching line changed nothing. Hashtable key order is not defined, so
                // the order of groups in strEarthJoint1/2 need not follow PrgEnv.strEarthNets.
                foreach (String strAlbDst1 in hstNetCloud.Keys)
                {
                    strInput = (String)hstNetMinLine[strAlbDst1];
                    intMin = int.Parse(strInput);
                    if (intMin > 1)
                    {
                        if (intMode == 0)
                        {
                            if (strEarthJoint1 != "")
                            {
                                // Groups are separated by '\r', the separator Warning splits on.
                                strEarthJoint1 = strEarthJoint1 + "\r";
                            }
                            strEarthJoint1 = strEarthJoint1 + hstNetCloud[strAlbDst1];
                        }
                        else
                        {
                            if (strEarthJoint2 != "")
                            {
                                strEarthJoint2 = strEarthJoint2 + "\r";
                            }
                            strEarthJoint2 = strEarthJoint2 + hstNetCloud[strAlbDst1];
                        }
                    }
                }
            } catch { }
        }
    }
}
