/*
 * Shows, prints and exports the result of comparing two net-list files, all driven by shared
 * static state in PrgSub, PrgEnv and Compare. Load walks the comparison log PrgSub.arlCompLog once
 * to fill the grid, and fills the file, judgement, warning, error and option labels in one of four
 * languages. When intMode is 0, Load also arms a timer whose tick offers to save the result on a
 * separate thread. For printing, BeginPrint rebuilds a static list of prefixed lines from the same
 * log, PrintPage draws that list page by page while a static index remembers where the previous
 * page stopped, and EndPrint releases the fonts. btnHtml_Click walks the log a third time and
 * writes an HTML page, and Resize rescales the controls in proportion to the form height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Smart_NET.Properties;

//============================================================
// 比較照合結果
//============================================================
namespace Smart_NET
{
    //--------------------------------------------------------
    // 比較照合結果
    //--------------------------------------------------------
    public partial class frmComp : Form
    {
        // メンバ定義
        private static Font printFont;
        /// <summary>
        /// Fonts that BeginPrint creates for the chosen language and that PrintPage uses: body
        /// text, the larger title and judgement font, and the smaller font for the pin column. Like
        /// every static field below, they belong to the class rather than to one window, so every
        /// open instance of this form shares them.
        /// </summary>
        private static Font printFontTitle;
        private static Font printFontRes;
        /// <summary>
        /// Page counter. Both print buttons and BeginPrint reset it to 0, and PrintPage raises it
        /// by one at the start of each call. Page 1 is the only page that draws the seal box, the
        /// comment lines, the judgement, the file information and the option lines.
        /// </summary>
        private static int intPrintPage = 0;
        /// <summary>
        /// Set to 0 by both print buttons and again when PrintPage finishes the last page of result
        /// rows.
        /// </summary>
        private static int intPrintIdx = 0;
        /// <summary>
        /// Comparison timestamp that BeginPrint copies from Compare.strCompDate. PrintPage draws it
        /// at the top of every page, to the left of the page number.
        /// </summary>
        private static string strPrtLineTime;
        /// <summary>
        /// Must be set before the form loads. With 0, Load and the HTML export rebuild
        /// Compare.arlWarning, and Load arms the save prompt. Any other value keeps the existing
        /// warning list and skips the prompt.
        /// </summary>
        public int intMode = 0;
        /// <summary>
        /// Print lines that BeginPrint builds in a fixed order: every "W:" warning line, then the
        /// "E:" error lines, then the "R:" result rows, whose remaining text holds four
        /// tab-separated fields. PrintPage depends on this order, because it finds each block by
        /// counting a run of equal prefixes from the current index.
        /// </summary>
        private static ArrayList arlPrintLine;
        /// <summary>
        /// Index of the next arlPrintLine entry to draw. BeginPrint resets it to 0, and PrintPage
        /// moves it past every line it draws, which lets the following page resume exactly where
        /// the previous one stopped.
        /// </summary>
        private static int intPrintLineIdx;

        // コンストラクタ
        public frmComp()
        {
            // InitializeComponent must run before anything else here, because it creates every
            // control and connects the Load, Shown, Resize, print, timer and click handlers that
            // the rest of this class depends on.
            InitializeComponent();
            try
            {
                // The list is stored in a static field, so constructing another frmComp replaces
                // the list object that earlier instances print from. BeginPrint clears and refills
                // whichever list is current at the start of each print or preview.
                arlPrintLine = new ArrayList();
            }
            catch
            {
            }
        }

        // デストラクタ
        ~frmComp()
        {
            // The finalizer empties the shared print list when this instance is collected. The
            // empty catch keeps any exception from escaping the finalizer thread.
            try
            {
                arlPrintLine.Clear();
            }
            catch
            {
            }
        }

        //--------------------------------------------------------
        // 初期処理
        //--------------------------------------------------------
        private void frmComp_Load(Object sender, System.EventArgs e)
        {
            // All of Load runs inside one try with an empty catch. An exception at any step
            // silently skips the rest: later labels keep their InitializeComponent text, and the
            // save timer is not armed.
            try
            {
                int i, j;
                int DGridIdx = 0;
                string strRes;
                string cmpFMT1;
                string cmpFMT2;
                // cmpNET is the text for a net row's name cell, and cmpPIN is the text for one pin
                // cell. Both are overwritten for each log record.
                string cmpNET = "";
                string cmpPIN = "";
                string File1 = "";
                string File2 = "";
                string cmpFMT = "";
                // cmpMoe is the word written into a file column of a net row when a one-sided
                // record for that net is empty. cmpMoePat is the marker placed before one-sided
                // pins. The language switch below chooses both.
                string cmpMoe = "";
                string cmpMoePat = "";

                // Sorting is disabled on all four columns because the rows only make sense in log
                // order. Each pin row belongs to the net row above it, and the "-" marks below are
                // written by row index, which a re-sort would move out of place.
                dataGridViewComp.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewComp.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewComp.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewComp.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Grid index of the most recent net ("N") row. The "1" and "2" records write their
                // 'none' word into this row and put "-" marks in the rows below it. It stays 0
                // until the first net row is added.
                int intNetCnt;

                // The layout mode decides which panes are active. Modes 1 and 2 grey out the
                // warning and error labels and boxes. Mode 3 greys out the grid, and the test that
                // follows also leaves it empty. Mode 0 and any other value leave everything
                // enabled.
                switch (PrgEnv.intCmpLayoutMode)
                {
                    case 1:
                    case 2:
                        label4.Enabled = false;
                        label5.Enabled = false;
                        txtWarning.Enabled = false;
                        txtError.Enabled = false;
                        break;
                    case 3:
                        dataGridViewComp.Enabled = false;
                        break;
                }

                // The grid is filled from PrgSub.arlCompLog in one pass for every layout mode
                // except 3. DGridIdx counts the rows added so far.
                if (PrgEnv.intCmpLayoutMode != 3)
                {
                    cmpMoe = "";
                    cmpMoePat = "";
                    intNetCnt = 0;
                    // Language codes 0 to 3 select English, Japanese, Chinese and Korean text
                    // throughout this class. With any other code both words stay empty here, so an
                    // empty one-sided record writes an empty cell and one-sided pins get no
                    // marker.
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            cmpMoe = "Nothing";
                            cmpMoePat = "*";
                            break;
                        case 1:
                            cmpMoe = "無";
                            cmpMoePat = "※";
                            break;
                        case 2:
                            cmpMoe = "无";
                            cmpMoePat = "*";
                            break;
                        case 3:
                            cmpMoe = "무";
                            cmpMoePat = "*";
                            break;
                    }


                    //---- 照合結果一覧表作成
                    for (i = 0; i < PrgSub.arlCompLog.Count; i++)
                    {
                        // Each log entry is one record. Its first character is the kind: N for a
                        // net, S for pins marked "o" in both files, 1 for pins only in file 1, and
                        // 2 for pins only in file 2. The rest is a comma-separated list. An empty
                        // entry is skipped, and an unknown kind letter falls through the switch
                        // without adding anything.
                        strRes = (string) PrgSub.arlCompLog[i];
                        if (strRes.Length >= 1)
                        {
                            cmpFMT = strRes.Substring(0, 1);
                            // Splitting an empty remainder still returns one empty element, so
                            // arrWk has at least one entry and a bare kind letter arrives as a
                            // single empty string. The empty-record checks below depend on this.
                            string[] arrWk = strRes.Substring(1).Split(',');
                            if (arrWk.Length >= 1)
                            {
                                switch (cmpFMT)
                                {
                                        //-------- NETNAME一致のとき
                                    case "N":
                                        //---- DataGridView
                                        cmpNET = "";
                                        // A net record carries one or two names. "NVCC" gives VCC,
                                        // "NVCC,VDD" gives VCC(VDD), "NGND,GND" gives GND, and
                                        // "N,GND" gives GND. A bare "N", or a record with three or
                                        // more names, leaves the name cell empty.
                                        if (arrWk.Length == 1 && arrWk[0] != "")
                                        {
                                            cmpNET = arrWk[0];
                                        }
                                        if (arrWk.Length == 2)
                                        {
                                            if (arrWk[0] != "")
                                            {
                                                if (arrWk[0] != arrWk[1])
                                                {
                                                    cmpNET = arrWk[0] + "(" + arrWk[1] + ")";
                                                }
                                                else
                                                {
                                                    cmpNET = arrWk[0];
                                                }
                                            }
                                            else
                                            {
                                                cmpNET = arrWk[1];
                                            }
                                        }

                                        // The net row is tinted light blue so that its pins read
                                        // as one group. Rows are appended at the end because users
                                        // cannot add rows, so the new row's index equals DGridIdx
                                        // before the increment.
                                        dataGridViewComp.Rows.Add(new object[] {cmpNET, "", "", ""});
                                        dataGridViewComp.Rows[DGridIdx].DefaultCellStyle.BackColor =
                                            Color.LightBlue;
                                        // This row becomes the target for the one-sided records
                                        // that follow, until the next net record.
                                        intNetCnt = DGridIdx;
                                        ++DGridIdx;
                                        break;
                                        //-------- 一致のとき
                                    case "S":
                                        //---- DataGridView
                                        for (j = 0; j < arrWk.Length; j++)
                                        {
                                            // Every pin present in both files gets a row of its
                                            // own, marked "o" in both file columns. The net cell
                                            // stays empty, so the pins read as members of the net
                                            // row above.
                                            dataGridViewComp.Rows.Add(new object[] {"", arrWk[j], "o", "o"});
                                            ++DGridIdx;
                                        }
                                        break;
                                        //--------ファイル1にしかないとき
                                    case "1":
                                        //---- DataGridView
                                        if (arrWk.Length == 1 && arrWk[0] == "")
                                        {
                                            // An empty "1" record adds no rows. It writes the
                                            // 'none' word into the File1 column of the current net
                                            // row. If no net row has been added yet, intNetCnt is
                                            // still 0 and the write targets row 0.
                                            dataGridViewComp[2, intNetCnt].Value = cmpMoe;
                                        }
                                        else
                                        {
                                            for (j = 0; j < arrWk.Length; j++)
                                            {
                                                // Compare.intCmpLayoutMode, which is read separately
                                                // from PrgEnv.intCmpLayoutMode, decides whether
                                                // one-sided pins carry the marker. In mode 0 with
                                                // English, pin U1-3 is shown as *U1-3. Other modes
                                                // show the pin unchanged.
                                                if (Compare.intCmpLayoutMode == 0)
                                                {
                                                    cmpPIN = cmpMoePat + arrWk[j];
                                                }
                                                else
                                                {
                                                    cmpPIN = arrWk[j];
                                                }
                                                // A pin found only in file 1 is marked "o" under
                                                // File1 and "x" under File2, one row per pin, in log
                                                // order.
                                                dataGridViewComp.Rows.Add(new object[] {"", cmpPIN, "o", "x"});
                                                ++DGridIdx;
                                            }
                                        }
                                        break;
                                        //--------ファイル2にしかないとき
                                    case "2":
                                        //---- DataGridView
                                        if (arrWk.Length == 1 && arrWk[0] == "")
                                        {
                                            // An empty "2" record writes the 'none' word into
                                            // File2 of the net row, then puts "-" into File2 of
                                            // every row added since that net row. Only rows that
                                            // already exist are marked. Example: net row 4 with
                                            // shared rows 5 and 6 and file-1 rows 7 and 8 has
                                            // DGridIdx 9, so rows 5 to 8 get "-".
                                            dataGridViewComp[3, intNetCnt].Value = cmpMoe;
                                            for (j = intNetCnt + 1; j < DGridIdx; j++)
                                            {
                                                dataGridViewComp[3, j].Value = "-";
                                            }
                                        }
                                        else
                                        {
                                            for (j = 0; j < arrWk.Length; j++)
                                            {
                                                if (Compare.intCmpLayoutMode == 0)
                                                {
                                                    cmpPIN = cmpMoePat + arrWk[j];
                                                }
                                                else
                                                {
                                                    cmpPIN = arrWk[j];
                                                }
                                                // A pin found only in file 2 is marked "x" under
                                                // File1 and "o" under File2, one row per pin.
                                                dataGridViewComp.Rows.Add(new object[] {"", cmpPIN, "x", "o"});
                                                ++DGridIdx;
                                            }

                                            // If an empty "1" record has already put the 'none'
                                            // word into File1 of this net row, File1 of every row
                                            // since the net row becomes "-", including the file-2
                                            // rows just added. This mirror of the case above works
                                            // only when the "1" record comes before the "2" record
                                            // in the log.
                                            if ((string) dataGridViewComp[2, intNetCnt].Value == cmpMoe)
                                            {
                                                for (j = intNetCnt + 1; j < DGridIdx; j++)
                                                {
                                                    dataGridViewComp[2, j].Value = "-";
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }


                //----ファイル名
                File1 = PrgSub.strFileName1;
                // The displayed name is the text after the last backslash, or after the last colon
                // when there is no backslash. C:\work\a.net and C:a.net both show a.net. A name
                // with neither separator, or one that ends in its separator, such as C:\work\, is
                // shown whole.
                int intWork = File1.LastIndexOf('\\');
                if (intWork < 0)
                {
                    intWork = File1.LastIndexOf(':');
                }
                if (intWork >= 0 && File1.Length > intWork + 1)
                {
                    lblFile1.Text = File1.Substring(intWork + 1);
                }
                else
                {
                    lblFile1.Text = File1;
                }
                File2 = PrgSub.strFileName2;
                // The second file name is trimmed the same way. A null name would throw on
                // LastIndexOf and end Load through the outer catch.
                intWork = File2.LastIndexOf('\\');
                if (intWork < 0)
                {
                    intWork = File2.LastIndexOf(':');
                }
                if (intWork >= 0 && File2.Length > intWork + 1)
                {
                    lblFile2.Text = File2.Substring(intWork + 1);
                }
                else
                {
                    lblFile2.Text = File2;
                }


                // The captions collected here are reused below for the file labels, the info
                // lines, the column headers and the error box headings. With a language code
                // outside 0 to 3 they stay empty, and so does all of that text.
                string ListNet = "";
                string ListPin = "";
                string ListFile1 = "";
                string ListFile2 = "";
                string FormatLbl = "";
                string FormatSize = "";
                string FormatPin = "";

                // Sets the window title, button captions, field labels and the judgement text. The
                // judgement text depends on PrgSub.bolCmpSeihi: true shows the matched text, and
                // false shows the mismatch text.
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        Text = "Comparison Result";
                        btnPrtPrv.Text = "Print Preview";
                        btnPrtSet.Text = "Print Setting";
                        btnHtml.Text = "HTML";
                        if (PrgSub.bolCmpSeihi)
                        {
                            lblSeihi.Text = "Equaled";
                        }
                        else
                        {
                            lblSeihi.Text = "Not Correct";
                        }
                        label1.Text = "Judgment:";
                        label4.Text = "Warning:";
                        label5.Text = "Error Detail:";
                        FormatSize = "File Size";
                        FormatPin = "Number of total PIN";
                        ListPin = "Pin";
                        ListFile1 = "File1";
                        ListFile2 = "File2";
                        ListNet = "Net";
                        FormatLbl = "Format";
                        break;
                    case 1:
                        Text = "比較照合結果";
                        btnPrtPrv.Text = "印刷プレビュー" + "";
                        btnPrtSet.Text = "印刷設定" + "";
                        btnHtml.Text = "HTML出力";
                        if (PrgSub.bolCmpSeihi)
                        {
                            lblSeihi.Text = "一致しました。";
                        }
                        else
                        {
                            lblSeihi.Text = "一致しない箇所あり";
                        }
                        label1.Text = "正否判定:";
                        label4.Text = "ワーニング:";
                        label5.Text = "エラー詳細:";
                        FormatSize = "ファイルサイズ";
                        FormatPin = "総ピン数";
                        ListPin = "ピン名";
                        ListFile1 = "ファイル1";
                        ListFile2 = "ファイル2";
                        ListNet = "ネット名";
                        FormatLbl = "フォーマット";
                        break;
                    case 2:
                        Text = "比较对照结果";
                        btnPrtPrv.Text = "印刷预览" + "";
                        btnPrtSet.Text = "印刷設定" + "";
                        btnHtml.Text = "HTML";
                        if (PrgSub.bolCmpSeihi)
                        {
                            lblSeihi.Text = "相符了";
                        }
                        else
                        {
                            lblSeihi.Text = "有不相符的地方";
                        }
                        label1.Text = "正确与否:";
                        label4.Text = "警告:";
                        label5.Text = "错误详细:";
                        FormatSize = "文件大小";
                        FormatPin = "总PIN数";
                        ListPin = "大头针";
                        ListFile1 = "文件1";
                        ListFile2 = "文件2";
                        ListNet = "网络名";
                        FormatLbl = "格式";
                        break;
                    case 3:
                        Text = "비교 조합 결과";
                        btnPrtPrv.Text = "인쇄 프리뷰" + "";
                        btnPrtSet.Text = "인쇄 설정" + "";
                        btnHtml.Text = "HTML";
                        if (PrgSub.bolCmpSeihi)
                        {
                            lblSeihi.Text = "일치했습니다";
                        }
                        else
                        {
                            lblSeihi.Text = "일치하지 않는 개소가 있었습니다";
                        }
                        label1.Text = "정부:";
                        label4.Text = "워닝:";
                        label5.Text = "에러 상세:";
                        FormatSize = "파일 사이즈";
                        FormatPin = "총PIN수";
                        ListPin = "핀";
                        ListFile1 = "파일1";
                        ListFile2 = "파일2";
                        ListNet = "넷명";
                        FormatLbl = "포맷";
                        break;
                }

                //----ファイル1情報表示
                label2.Text = ListFile1 + ":";
                // The file labels take the language caption plus a colon, replacing their
                // InitializeComponent text.
                label3.Text = ListFile2 + ":";
                cmpFMT1 = "";
                cmpFMT2 = "";
                // Each info line is a run of bracketed items. The format item appears only when
                // the format index is zero or more. Example: index 2 gives "[Format = <name at
                // index 2>]" followed by the size item and the pin count item. A negative index
                // leaves only size and pin count.
                if (PrgSub.intCmpForm1 >= 0)
                {
                    cmpFMT1 += "[" + FormatLbl + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm1] + "]";
                }
                if (PrgSub.intCmpForm2 >= 0)
                {
                    cmpFMT2 += "[" + FormatLbl + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm2] + "]";
                }
                cmpFMT1 += "[" + FormatSize + " = " + PrgSub.lngFile1Size.ToString() + "]";
                cmpFMT1 += "[" + FormatPin + " = " + PrgSub.intFile1PinSuu.ToString() + "]";
                cmpFMT2 += "[" + FormatSize + " = " + PrgSub.lngFile2Size.ToString() + "]";
                cmpFMT2 += "[" + FormatPin + " = " + PrgSub.intFile2PinSuu.ToString() + "]";
                lblFile1info.Text = cmpFMT1;
                lblFile2info.Text = cmpFMT2;

                // Column headers are set from the same captions as the labels, so the grid headers
                // match the language.
                dataGridViewComp.Columns[0].HeaderText = ListNet;
                dataGridViewComp.Columns[1].HeaderText = ListPin;
                dataGridViewComp.Columns[2].HeaderText = ListFile1;
                dataGridViewComp.Columns[3].HeaderText = ListFile2;

                //----WARNINGS (a loaded result, intMode 1, keeps the warnings CompDatRead read)
                if (intMode == 0)
                {
                    // For a new result the warning list is rebuilt. It is cleared, Compare.Warning
                    // runs only in layout modes 0 and 3, and Compare.WarningExc runs in every
                    // mode. The warning box then shows whatever those calls left in
                    // Compare.arlWarning.
                    Compare.arlWarning.Clear();
                    if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                    {
                        Compare.Warning();
                    }
                    Compare.WarningExc();
                }
                // Any warning enables the warning label and box again, even in layout modes 1 and
                // 2, where they were greyed out above. Each warning becomes one CRLF-terminated
                // line in the read-only box.
                if (Compare.arlWarning.Count > 0)
                {
                    label4.Enabled = true;
                    txtWarning.Enabled = true;
                    strRes = "";
                    for (i = 0; i < Compare.arlWarning.Count; i++)
                    {
                        strRes += Compare.arlWarning[i] + "\r\n";
                    }
                    txtWarning.Text = strRes;
                }
                if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                {
                    // The error box is filled only in layout modes 0 and 3. Each file with entries
                    // gets a caption line and then its entries, one per line. Example: two errors
                    // in file 1 and none in file 2 give three lines. With no errors the box keeps
                    // its empty InitializeComponent text.
                    strRes = "";
                    if (PrgSub.arlErrorLog1.Count > 0)
                    {
                        strRes += ListFile1 + " : " + "\r\n";
                        for (i = 0; i < PrgSub.arlErrorLog1.Count; i++)
                        {
                            strRes += PrgSub.arlErrorLog1[i] + "\r\n";
                        }
                    }
                    if (PrgSub.arlErrorLog2.Count > 0)
                    {
                        strRes += ListFile2 + " : " + "\r\n";
                        for (i = 0; i < PrgSub.arlErrorLog2.Count; i++)
                        {
                            strRes += PrgSub.arlErrorLog2[i] + "\r\n";
                        }
                    }
                    if (strRes != "")
                    {
                        txtError.Text = strRes;
                    }
                }

                //---- オプション情報
                switch (PrgEnv.intLanguage)
                {
                    // The option summary shows the comparison method from
                    // Compare.intCmpLayoutMode, the same-net rule from Compare.intCmpNetPinSame,
                    // and case sensitivity from Compare.bolCmpAlbDst. A method or rule value
                    // outside the listed ones appends no text for that item.
                    case 0:
                        lblOpt.Text = "Option[Comparison(2)]status:";
                        lblOpt1.Text = "[Method of Comparison=";
                        if (Compare.intCmpLayoutMode == 0)
                        {
                            lblOpt1.Text += "All]";
                        }
                        if (Compare.intCmpLayoutMode == 1)
                        {
                            lblOpt1.Text += "Only match]";
                        }
                        if (Compare.intCmpLayoutMode == 2)
                        {
                            lblOpt1.Text += "Only unmatch]";
                        }
                        if (Compare.intCmpLayoutMode == 3)
                        {
                            lblOpt1.Text += "Only warning]";
                        }
                        if (Compare.intCmpNetPinSame == 1)
                        {
                            lblOpt1.Text += "[All pin agreement]";
                        }
                        if (Compare.intCmpNetPinSame == 2)
                        {
                            lblOpt1.Text += "[One pin agreement]";
                        }
                        if (Compare.intCmpNetPinSame == 0)
                        {
                            lblOpt1.Text += "[Net name is not checked]";
                        }
                        if (Compare.bolCmpAlbDst)
                        {
                            lblOpt2.Text = "[Capital letter and Small letter=Distinguishes]";
                        }
                        else
                        {
                            lblOpt2.Text = "[Capital letter and Small letter=Not Distinguish]";
                        }
                        break;
                    case 1:
                        lblOpt.Text = "オプション【比較照合(2)】状況:";
                        lblOpt1.Text = "[比較照合結果=";
                        if (Compare.intCmpLayoutMode == 0)
                        {
                            lblOpt1.Text += "すべて]";
                        }
                        if (Compare.intCmpLayoutMode == 1)
                        {
                            lblOpt1.Text += "マッチングのみ]";
                        }
                        if (Compare.intCmpLayoutMode == 2)
                        {
                            lblOpt1.Text += "アンマッチングのみ]";
                        }
                        if (Compare.intCmpLayoutMode == 3)
                        {
                            lblOpt1.Text += "ワーニングのみ]";
                        }
                        if (Compare.intCmpNetPinSame == 1)
                        {
                            lblOpt1.Text += "[全ピン一致で同ネットと判断]";
                        }
                        if (Compare.intCmpNetPinSame == 2)
                        {
                            lblOpt1.Text += "[1ピン一致で同ネットと判断]";
                        }
                        if (Compare.intCmpNetPinSame == 0)
                        {
                            lblOpt1.Text += "[ピン番号で同ネットと判断しない]";
                        }
                        if (Compare.bolCmpAlbDst)
                        {
                            lblOpt2.Text = "[大文字小文字の区別=する]";
                        }
                        else
                        {
                            lblOpt2.Text = "[大文字小文字の区別=しない]";
                        }
                        break;
                    case 2:
                        lblOpt.Text = "选择[比较对照(2)]状况:";
                        lblOpt1.Text = "[比较对照结果=";
                        if (Compare.intCmpLayoutMode == 0)
                        {
                            lblOpt1.Text += "全部]";
                        }
                        if (Compare.intCmpLayoutMode == 1)
                        {
                            lblOpt1.Text += "只撮合配对]";
                        }
                        if (Compare.intCmpLayoutMode == 2)
                        {
                            lblOpt1.Text += "只不配对的东西]";
                        }
                        if (Compare.intCmpLayoutMode == 3)
                        {
                            lblOpt1.Text += "只警告]";
                        }
                        if (Compare.intCmpNetPinSame == 1)
                        {
                            lblOpt1.Text += "[全拼一致]";
                        }
                        if (Compare.intCmpNetPinSame == 2)
                        {
                            lblOpt1.Text += "[1大头针一致]";
                        }
                        if (Compare.intCmpNetPinSame == 0)
                        {
                            lblOpt1.Text += "[不检查网络名]";
                        }
                        if (Compare.bolCmpAlbDst)
                        {
                            lblOpt2.Text = "[大字和小字的区别=区别]";
                        }
                        else
                        {
                            lblOpt2.Text = "[大字和小字的区别=不区别]";
                        }
                        break;
                    case 3:
                        lblOpt.Text = "선택[비교 조합(2)]상황:";
                        lblOpt1.Text = "[비교 조합 결과=";
                        if (Compare.intCmpLayoutMode == 0)
                        {
                            lblOpt1.Text += "모두]";
                        }
                        if (Compare.intCmpLayoutMode == 1)
                        {
                            lblOpt1.Text += "매칭만]";
                        }
                        if (Compare.intCmpLayoutMode == 2)
                        {
                            lblOpt1.Text += "안 매칭만]";
                        }
                        if (Compare.intCmpLayoutMode == 3)
                        {
                            lblOpt1.Text += "워닝만]";
                        }
                        if (Compare.intCmpNetPinSame == 1)
                        {
                            lblOpt1.Text += "[전 핀 일치]";
                        }
                        if (Compare.intCmpNetPinSame == 2)
                        {
                            lblOpt1.Text += "[1핀 일치]";
                        }
                        if (Compare.intCmpNetPinSame == 0)
                        {
                            lblOpt1.Text += "[넷명을 체크하지 않는다]";
                        }
                        if (Compare.bolCmpAlbDst)
                        {
                            lblOpt2.Text = "[대문자와 소문자의 구별=구별한다]";
                        }
                        else
                        {
                            lblOpt2.Text = "[대문자와 소문자의 구별=구별하지 않는다]";
                        }
                        break;
                }
                // ----CompDatFileに保存
                if (intMode == 0)
                {
                    // The value 15 in PrgSub.intThreadPrc is what timComp_Tick waits for. Because
                    // the timer is used, the save question comes from the message loop after Load
                    // has returned. A form opened with intMode other than 0 does not arm the
                    // timer, so it is not offered for saving here.
                    PrgSub.intThreadPrc = 15;
                    timComp.Enabled = true;
                }
            }
            catch
            {
            }
        }

        //--------------------------------------------------------
        // 描写完了後処理
        //--------------------------------------------------------
        private void frmComp_Shown(Object sender, System.EventArgs e)
        {
            try
            {
                // The current cell is cleared once the form is first displayed, so no row shows as
                // selected. The SelectionChanged handler does the same for every later click.
                dataGridViewComp.CurrentCell = null;
            }
            catch
            {
            }
        }

        //--------------------------------------------------------
        // OKボタン処理
        //--------------------------------------------------------
        private void btnOk_Click(Object sender, System.EventArgs e)
        {
            // Closing the form ends the dialog. The print and HTML handlers work only while it is
            // open.
            Close();
        }

        //--------------------------------------------------------
        // 印刷設定ボタン処理
        //--------------------------------------------------------
        private void btnPrtSet_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Both counters are reset before the dialog is shown. BeginPrint later resets the
                // page counter again, together with the line index, so a print made after a
                // preview also starts at page 1.
                intPrintIdx = 0;
                intPrintPage = 0;
                DialogResult result;
                // Cancel prints nothing. On OK, the chosen printer settings are copied into
                // printDocumentComp, and Print raises BeginPrint, then one PrintPage call per
                // page, then EndPrint, all on the calling thread.
                result = printDialogComp.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printDocumentComp.PrinterSettings = printDialogComp.PrinterSettings;
                    // The document name, which print status displays show, is "Smart-NET_"
                    // followed by the date digits, an underscore and the time digits. Example: a
                    // print at 14:05:09 ends in _140509.
                    string ymdhms = "Smart-NET_";
                    ymdhms += DateTime.Now.ToString("yyyy");
                    ymdhms += DateTime.Now.ToString("MM");
                    ymdhms += DateTime.Now.ToString("dd");
                    ymdhms += "_";
                    ymdhms += DateTime.Now.ToString("HH");
                    ymdhms += DateTime.Now.ToString("mm");
                    ymdhms += DateTime.Now.ToString("ss");
                    printDocumentComp.DocumentName = ymdhms;
                    printDocumentComp.Print();
                }
            }
            catch
            {
            }
        }

        //--------------------------------------------------------
        // 印刷プレビューボタン処理
        //--------------------------------------------------------
        private void btnPrtPrv_Click(Object sender, System.EventArgs e)
        {
            try
            {
                intPrintIdx = 0;
                intPrintPage = 0;
                // The preview that actually appears is a SelectPrintPreviewDialog bound to the
                // same printDocumentComp, so it runs the same BeginPrint, PrintPage and EndPrint
                // handlers. The using block disposes it when ShowDialog returns.
                printPreviewDialogComp.ShowIcon = false;
                using (
                    SelectPrintPreviewDialog pvd = new SelectPrintPreviewDialog())
                {
                    pvd.Document = printDocumentComp;
                    pvd.AutoClose = true;
                    string ymdhms = "Smart-NET_";
                    ymdhms += DateTime.Now.ToString("yyyy");
                    ymdhms += DateTime.Now.ToString("MM");
                    ymdhms += DateTime.Now.ToString("dd");
                    ymdhms += "_";
                    ymdhms += DateTime.Now.ToString("HH");
                    ymdhms += DateTime.Now.ToString("mm");
                    ymdhms += DateTime.Now.ToString("ss");
                    // The name is set through pvd.Document, which is printDocumentComp itself, so
                    // the timestamped name stays on the document after the preview closes.
                    pvd.Document.DocumentName = ymdhms;
                    pvd.ShowDialog();
                }
            }
            catch
            {
            }
        }

        //--------------------------------------------------------
        // 印刷処理
        //--------------------------------------------------------
        private void printDocumentComp_BeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //----グローバル変数宣言
            try
            {
                // BeginPrint runs once per print or preview, before the first page. It rebuilds
                // arlPrintLine from the shared logs and creates the fonts, so PrintPage only lays
                // out and draws lines that already exist.
                int i, j;
                string strRes;
                string cmpFile1 = "";
                string cmpFile2 = "";
                // The one-sided pin lists are wrapped by their byte count in code page 932, where
                // a double-byte character counts as two. The shared pin lists are wrapped by plain
                // character count.
                Encoding text = Encoding.GetEncoding(932);
                intPrintPage = 0;
                string wkPin;
                string cmpFMT;
                string cmpMoe;
                string cmpMoePat;
                string cmpPIN;
                int intPat;
                ArrayList arl1;
                ArrayList arl2;
                ArrayList arl3;
                string val1;
                string val2;
                string val3;
                StringBuilder sb1;

                // File captions for the error group headings in the printout. With a language code
                // outside 0 to 3 they stay empty.
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        cmpFile1 = "File1";
                        cmpFile2 = "File2";
                        break;
                    case 1:
                        cmpFile1 = "ファイル1";
                        cmpFile2 = "ファイル2";
                        break;
                    case 2:
                        cmpFile1 = "文件1";
                        cmpFile2 = "文件2";
                        break;
                    case 3:
                        cmpFile1 = "파일1";
                        cmpFile2 = "파일2";
                        break;
                }

                //---- 印刷データ作成
                intPrintLineIdx = 0;
                // The list is emptied and its index reset together, so each print or preview
                // starts from the first warning, even if an earlier run stopped partway.
                arlPrintLine.Clear();
                // Warnings and errors are added first, and only in layout modes 0 and 3. Each
                // warning becomes "W:" plus its text. Each file with errors gets one "E:*" caption
                // line and then "E: " entry lines, so PrintPage can separate the blocks by their
                // two-character prefix.
                if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                {
                    //---- 警告
                    for (i = 0; i < Compare.arlWarning.Count; i++)
                    {
                        // The cast requires every warning entry to be a string. Any other object
                        // throws, and BeginPrint then stops at the catch with the list only partly
                        // built.
                        cmpPIN = "W:" + (string) Compare.arlWarning[i];
                        arlPrintLine.Add(cmpPIN);
                    }

                    //---- エラー
                    for (i = 0; i < PrgSub.arlErrorLog1.Count; i++)
                    {
                        // The caption line is added only before the first entry, so a file with no
                        // errors adds no lines.
                        if (i == 0)
                        {
                            cmpPIN = "E:*" + cmpFile1;
                            arlPrintLine.Add(cmpPIN);
                        }
                        cmpPIN = "E: " + (string) PrgSub.arlErrorLog1[i];
                        arlPrintLine.Add(cmpPIN);
                    }
                    for (i = 0; i < PrgSub.arlErrorLog2.Count; i++)
                    {
                        if (i == 0)
                        {
                            cmpPIN = "E:*" + cmpFile2;
                            arlPrintLine.Add(cmpPIN);
                        }
                        cmpPIN = "E: " + (string) PrgSub.arlErrorLog2[i];
                        arlPrintLine.Add(cmpPIN);
                    }
                }

                // Result rows are built for every layout mode except 3. The grid gives each pin a
                // row of its own, but the printout joins pins into comma-separated chunks and
                // groups each net's chunks by kind: shared first, then file-1-only, then
                // file-2-only, whatever their order in the log.
                if (PrgEnv.intCmpLayoutMode != 3)
                {
                    //---- 図番
                    wkPin = "";
                    // wkPin holds the name of the net being collected. It stays empty until the
                    // first net record, and again for a net whose name comes out empty.
                    cmpFMT = "";
                    cmpPIN = "";
                    // intPat notes an empty one-sided record for the current net: 1 after an empty
                    // "1", 2 after an empty "2", and 0 otherwise. It is reset at each net record.
                    // Because it is a single variable, only the later one is kept if both records
                    // are empty.
                    intPat = 0;
                    cmpMoe = "";
                    cmpMoePat = "";
                    // arl1 holds the chunks of shared pins, arl2 the chunks of file-1-only pins,
                    // and arl3 the chunks of file-2-only pins for the net being collected. Each
                    // entry becomes one printed row.
                    arl1 = new ArrayList();
                    arl2 = new ArrayList();
                    arl3 = new ArrayList();
                    val1 = "";
                    val2 = "";
                    sb1 = new StringBuilder();
                    // The same language words as the grid: the 'none' word for an empty one-sided
                    // record, and the marker placed before one-sided pins in comparison mode 0.
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            cmpMoe = "Nothing";
                            cmpMoePat = "*";
                            break;
                        case 1:
                            cmpMoe = "無";
                            cmpMoePat = "※";
                            break;
                        case 2:
                            cmpMoe = "无";
                            cmpMoePat = "*";
                            break;
                        case 3:
                            cmpMoe = "무";
                            cmpMoePat = "*";
                            break;
                    }

                    for (i = 0; i < PrgSub.arlCompLog.Count; i++)
                    {
                        strRes = (string) PrgSub.arlCompLog[i];
                        if (strRes.Length >= 1)
                        {
                            cmpFMT = strRes.Substring(0, 1);
                            string[] arrWk = strRes.Substring(1).Split(',');
                            if (arrWk.Length >= 1)
                            {
                                switch (cmpFMT)
                                {
                                        //---- NETNAME一致のとき$
                                    case "N":
                                        // A net is written out only when the next net record
                                        // arrives, or after the loop, because its pin records
                                        // follow it in the log. A net whose name came out empty is
                                        // not written, and its collected pins are dropped. Pins
                                        // that appear before the first net record are dropped the
                                        // same way.
                                        if (wkPin != "")
                                        {
                                            // The header row holds the name, an empty pin field,
                                            // and the 'none' word in the file column that intPat
                                            // names. Example: GND with intPat 1 gives
                                            // "GND\t\tNothing\t", which splits into GND, empty,
                                            // Nothing and empty: the four fields PrintPage
                                            // requires.
                                            sb1.Length = 0;
                                            sb1.Append(wkPin + "\t");
                                            if (intPat == 1)
                                            {
                                                sb1.Append("\t" + cmpMoe);
                                            }
                                            else
                                            {
                                                sb1.Append("\t");
                                            }

                                            if (intPat == 2)
                                            {
                                                sb1.Append("\t" + cmpMoe);
                                            }
                                            else
                                            {
                                                sb1.Append("\t");
                                            }
                                            arlPrintLine.Add("R:" + sb1.ToString());

                                            // Shared-pin rows: only the first chunk carries the
                                            // two "o" marks. Continuation chunks get two empty
                                            // fields, so "\tU1-1,U1-2\t\t" splits into empty,
                                            // U1-1,U1-2, empty and empty.
                                            for (j = 0; j < arl1.Count; j++)
                                            {
                                                sb1.Length = 0;
                                                val1 = arl1[j].ToString();
                                                sb1.Append("\t" + val1);
                                                if (j == 0)
                                                {
                                                    sb1.Append("\t" + "o");
                                                    sb1.Append("\t" + "o");
                                                }
                                                else
                                                {
                                                    sb1.Append("\t" + "\t");
                                                }
                                                arlPrintLine.Add("R:" + sb1.ToString());
                                            }
                                            for (j = 0; j < arl2.Count; j++)
                                            {
                                                sb1.Length = 0;
                                                val2 = arl2[j].ToString();
                                                sb1.Append("\t" + val2);
                                                // The first file-1-only row is marked "o" for File1.
                                                // Its File2 mark is "-" when the net had an empty
                                                // "2" record, and "x" otherwise. Later chunks carry
                                                // no marks.
                                                if (j == 0)
                                                {
                                                    sb1.Append("\t" + "o");
                                                    if (intPat == 2)
                                                    {
                                                        sb1.Append("\t" + "-");
                                                    }
                                                    else
                                                    {
                                                        sb1.Append("\t" + "x");
                                                    }
                                                }
                                                else
                                                {
                                                    sb1.Append("\t" + "\t");
                                                }
                                                arlPrintLine.Add("R:" + sb1.ToString());
                                            }
                                            for (j = 0; j < arl3.Count; j++)
                                            {
                                                sb1.Length = 0;
                                                val3 = arl3[j].ToString();
                                                sb1.Append("\t" + val3);
                                                // The first file-2-only row gets "-" for File1 when
                                                // the net had an empty "1" record, and "x"
                                                // otherwise, followed by "o" for File2.
                                                if (j == 0)
                                                {
                                                    if (intPat == 1)
                                                    {
                                                        sb1.Append("\t" + "-");
                                                    }
                                                    else
                                                    {
                                                        sb1.Append("\t" + "x");
                                                    }
                                                    sb1.Append("\t" + "o");
                                                }
                                                else
                                                {
                                                    sb1.Append("\t" + "\t");
                                                }
                                                arlPrintLine.Add("R:" + sb1.ToString());
                                            }
                                        }

                                        // The lists are cleared whether or not the previous net
                                        // was written, so each net starts with empty collections.
                                        arl1.Clear();
                                        arl2.Clear();
                                        arl3.Clear();

                                        // The name rules match the grid: one name as it is, two
                                        // different names as first(second), two equal names once,
                                        // and an empty first name replaced by the second.
                                        wkPin = "";
                                        if (arrWk.Length == 1 && arrWk[0] != "")
                                        {
                                            wkPin = arrWk[0];
                                        }
                                        if (arrWk.Length == 2)
                                        {
                                            if (arrWk[0] != "")
                                            {
                                                if (arrWk[0] != arrWk[1])
                                                {
                                                    wkPin = arrWk[0] + "(" + arrWk[1] + ")";
                                                }
                                                else
                                                {
                                                    wkPin = arrWk[0];
                                                }
                                            }
                                            else
                                            {
                                                wkPin = arrWk[1];
                                            }
                                        }
                                        // Each net starts with no empty one-sided record noted.
                                        intPat = 0;
                                        break;
                                        //----一致のとき$
                                    case "S":
                                        // Shared pins are packed into chunks. Before a pin is
                                        // added, if the chunk's character count plus the pin's
                                        // reaches 63, the chunk is stored and a new one begins.
                                        // Example: a 60-character chunk plus pin R12 (3) gives 63,
                                        // so R12 starts the next chunk.
                                        sb1.Length = 0;
                                        for (j = 0; j < arrWk.Length; j++)
                                        {
                                            if (sb1.Length + arrWk[j].Length >= 63)
                                            {
                                                arl1.Add(sb1.ToString());
                                                sb1.Length = 0;
                                            }
                                            if (j > 0)
                                            {
                                                sb1.Append(",");
                                            }
                                            // The comma is appended after the split check, so it
                                            // is not counted when deciding whether the pin still
                                            // fits.
                                            sb1.Append(arrWk[j]);
                                        }
                                        if (sb1.Length > 0)
                                        {
                                            arl1.Add(sb1.ToString());
                                        }
                                        break;
                                        //----ファイル1にしかないとき$
                                    case "1":
                                        sb1.Length = 0;
                                        if (arrWk.Length == 1 && arrWk[0] == "")
                                        {
                                            // An empty "1" record only sets intPat. It adds no
                                            // chunks, so the net shows the 'none' word under File1
                                            // instead.
                                            intPat = 1;
                                        }
                                        else
                                        {
                                            for (j = 0; j < arrWk.Length; j++)
                                            {
                                                // In comparison mode 0 the marker is added before
                                                // the pin is measured, so the marker counts towards
                                                // the wrap limit.
                                                if (Compare.intCmpLayoutMode == 0)
                                                {
                                                    cmpPIN = cmpMoePat + arrWk[j];
                                                }
                                                else
                                                {
                                                    cmpPIN = arrWk[j];
                                                }
                                                // The limit here is 63 bytes in code page 932 rather
                                                // than 63 characters. Example: the Japanese marker
                                                // takes two bytes, so marker plus pin U12 adds five
                                                // bytes to the running count.
                                                if (text.GetByteCount(sb1.ToString())
                                                    + text.GetByteCount(cmpPIN.ToString()) >= 63)
                                                {
                                                    arl2.Add(sb1.ToString());
                                                    sb1.Length = 0;
                                                }
                                                if (j > 0)
                                                {
                                                    sb1.Append(",");
                                                }
                                                sb1.Append(cmpPIN);
                                            }
                                        }
                                        // The last partial chunk is kept. After an empty record
                                        // sb1 is still empty, so no chunk is added.
                                        if (sb1.Length > 0)
                                        {
                                            arl2.Add(sb1.ToString());
                                        }
                                        break;
                                        //----ファイル2にしかないとき$
                                    case "2":
                                        // This case works the same way as the "1" case, but for
                                        // file-2-only pins: they go into arl3, and an empty record
                                        // sets intPat to 2.
                                        sb1.Length = 0;
                                        if (arrWk.Length == 1 && arrWk[0] == "")
                                        {
                                            intPat = 2;
                                        }
                                        else
                                        {
                                            for (j = 0; j < arrWk.Length; j++)
                                            {
                                                if (Compare.intCmpLayoutMode == 0)
                                                {
                                                    cmpPIN = cmpMoePat + arrWk[j];
                                                }
                                                else
                                                {
                                                    cmpPIN = arrWk[j];
                                                }
                                                if (text.GetByteCount(sb1.ToString())
                                                    + text.GetByteCount(cmpPIN.ToString()) >= 63)
                                                {
                                                    arl3.Add(sb1.ToString());
                                                    sb1.Length = 0;
                                                }
                                                if (j > 0)
                                                {
                                                    sb1.Append(",");
                                                }
                                                sb1.Append(cmpPIN);
                                            }
                                        }
                                        if (sb1.Length > 0)
                                        {
                                            arl3.Add(sb1.ToString());
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    // After the loop the last net is still pending, so its header and chunk rows
                    // are written here with the same format. Any change to the row format must be
                    // made in both places.
                    if (wkPin != "")
                    {
                        sb1.Length = 0;
                        sb1.Append(wkPin + "\t");
                        if (intPat == 1)
                        {
                            sb1.Append("\t" + cmpMoe);
                        }
                        else
                        {
                            sb1.Append("\t");
                        }

                        if (intPat == 2)
                        {
                            sb1.Append("\t" + cmpMoe);
                        }
                        else
                        {
                            sb1.Append("\t");
                        }
                        arlPrintLine.Add("R:" + sb1.ToString());

                        // The same shared-pin row rule as above: marks only on the first chunk.
                        for (j = 0; j < arl1.Count; j++)
                        {
                            sb1.Length = 0;
                            val1 = arl1[j].ToString();
                            sb1.Append("\t" + val1);
                            if (j == 0)
                            {
                                sb1.Append("\t" + "o");
                                sb1.Append("\t" + "o");
                            }
                            else
                            {
                                sb1.Append("\t" + "\t");
                            }
                            arlPrintLine.Add("R:" + sb1.ToString());
                        }
                        // The same file-1-only rule: "o", then "-" or "x" depending on intPat.
                        for (j = 0; j < arl2.Count; j++)
                        {
                            sb1.Length = 0;
                            val2 = arl2[j].ToString();
                            sb1.Append("\t" + val2);
                            if (j == 0)
                            {
                                sb1.Append("\t" + "o");
                                if (intPat == 2)
                                {
                                    sb1.Append("\t" + "-");
                                }
                                else
                                {
                                    sb1.Append("\t" + "x");
                                }
                            }
                            else
                            {
                                sb1.Append("\t" + "\t");
                            }
                            arlPrintLine.Add("R:" + sb1.ToString());
                        }
                        // The same file-2-only rule: "-" or "x" depending on intPat, then "o".
                        for (j = 0; j < arl3.Count; j++)
                        {
                            sb1.Length = 0;
                            val3 = arl3[j].ToString();
                            sb1.Append("\t" + val3);
                            if (j == 0)
                            {
                                if (intPat == 1)
                                {
                                    sb1.Append("\t" + "-");
                                }
                                else
                                {
                                    sb1.Append("\t" + "x");
                                }
                                sb1.Append("\t" + "o");
                            }
                            else
                            {
                                sb1.Append("\t" + "\t");
                            }
                            arlPrintLine.Add("R:" + sb1.ToString());
                        }
                    }
                }

                //---- 照合日時
                strPrtLineTime = Compare.strCompDate;

                //---- 印刷フォント作成
                switch (PrgEnv.intLanguage)
                {
                    // Just before this, strPrtLineTime takes the comparison timestamp. A new set
                    // of fonts is created for every print by language, because EndPrint disposes
                    // the body and title fonts after each run. With another language code the
                    // fields keep their earlier objects.
                    case 0:
                        printFont = new Font("System", 10);
                        printFontTitle = new Font("System", 12);
                        printFontRes = new Font("System", 8);
                        break;
                    case 1:
                        printFont = new Font("ＭＳ Ｐゴシック", 10);
                        printFontTitle = new Font("ＭＳ Ｐゴシック", 12);
                        printFontRes = new Font("ＭＳ Ｐゴシック", 8);
                        break;
                    case 2:
                        printFont = new Font("NSimSun", 10);
                        printFontTitle = new Font("NSimSun", 12);
                        printFontRes = new Font("NSimSun", 8);
                        break;
                    case 3:
                        printFont = new Font("Batang", 10);
                        printFontTitle = new Font("Batang", 12);
                        printFontRes = new Font("Batang", 8);
                        break;
                }
            }
            catch
            {
            }
        }

        private void printDocumentComp_PrintPage(Object sender, PrintPageEventArgs e)
        {
            //---- ローカル変数宣言
            try
            {
                // PrintPage draws one page per call and sets HasMorePages when lines remain. The
                // page number, the line index and the fonts are static fields, so each call
                // continues where the previous one stopped.
                int i;
                Graphics g = e.Graphics;
                string strRes;
                // The line height comes from the body font measured on this page's Graphics. Table
                // rows later use two units more than this text height.
                int intLineHeight = (int) printFont.GetHeight(g);
                string JPN1 = "";
                string JPN2 = "";
                string JPNPin = "";
                string JPNRes = "";
                string JPNJudge = "";
                string JPNSize = "";
                string JPNPinSuu = "";
                string JPNWarning = "";
                string JPNError = "";
                string JPNFMT = "";
                int intPrtRows = 0;
                int wkRows1;
                int wkRows2;

                //---- ページを印刷
                int wkX = e.MarginBounds.Left;
                // Drawing starts at the top-left margin corner. wkY moves down as each block is
                // drawn.
                int wkY = e.MarginBounds.Top;
                // The counter is raised before anything is drawn, so the first call prints Page 1.
                // The frame drawn next sits 50 units outside every margin, so it is 100 wider and
                // 100 taller than the margin area.
                intPrintPage += 1;

                //---- 枠線描画
                g.DrawRectangle(Pens.Black, e.MarginBounds.Left - 50, e.MarginBounds.Top - 50,
                                e.MarginBounds.Right - e.MarginBounds.Left + 100,
                                e.MarginBounds.Bottom - e.MarginBounds.Top + 100);

                //---- タイトル行0
                strRes = "Smart-NET ";
                // Captions for the title, table headers, file blocks and list blocks in the chosen
                // language. With another code they stay empty, and the title reads only "Smart-NET
                // ".
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        strRes += "Comparison";
                        JPNRes = "Net";
                        JPNPin = "Pin";
                        JPN1 = "File1";
                        JPN2 = "File2";
                        JPNSize = "File Size";
                        JPNPinSuu = "Number of total PIN";
                        JPNJudge = "Judgment";
                        JPNWarning = "Warning";
                        JPNError = "Error Detail";
                        JPNFMT = "Format";
                        break;
                    case 1:
                        strRes += "比較照合結果";
                        JPNRes = "ネット名";
                        JPNPin = "ピン名";
                        JPN1 = "File1";
                        JPN2 = "File2";
                        JPNSize = "ファイルサイズ";
                        JPNPinSuu = "総PIN数";
                        JPNJudge = "正否判定";
                        JPNWarning = "ワーニング";
                        JPNError = "エラー詳細";
                        JPNFMT = "フォーマット";
                        break;
                    case 2:
                        strRes += "比较对照结果";
                        JPNRes = "网络名";
                        JPNPin = "大头针";
                        JPN1 = "文件1";
                        JPN2 = "文件2";
                        JPNSize = "文件大小";
                        JPNPinSuu = "总PIN数";
                        JPNJudge = "正确与否";
                        JPNWarning = "警告";
                        JPNError = "错误详细";
                        JPNFMT = "格式";
                        break;
                    case 3:
                        strRes += "비교 조합 결과";
                        JPNRes = "넷명";
                        JPNPin = "핀";
                        JPN1 = "파일1";
                        JPN2 = "파일2";
                        JPNSize = "파일 사이즈";
                        JPNPinSuu = "총PIN수";
                        JPNJudge = "정부";
                        JPNWarning = "워닝";
                        JPNError = "에러 상세";
                        JPNFMT = "포맷";
                        break;
                }

                // The title uses the larger font at the margin. The timestamp is drawn 450 units
                // and the page number 600 units to the right, both 5 units lower, and the position
                // then moves down two line heights.
                g.DrawString(strRes, printFontTitle, Brushes.Black, wkX, wkY);
                g.DrawString(strPrtLineTime, printFont, Brushes.Black, (wkX + 450), (wkY + 5));
                strRes = "Page " + intPrintPage.ToString();
                g.DrawString(strRes, printFont, Brushes.Black, (wkX + 600), (wkY + 5));
                wkY += intLineHeight;
                wkY += intLineHeight;
                // An image file named in PrgEnv.strGrpOpnFileName replaces the built-in logo.
                // Either image is placed with its right edge 4 units inside the frame's right side
                // and its bottom 3 units below the top margin. If the file fails to load, the
                // inner catch lets the page continue without a logo.
                if (PrgEnv.strGrpOpnFileName != "")
                {
                    //----イメージ1を取得
                    try
                    {
                        Bitmap wkBmp1 = new Bitmap(PrgEnv.strGrpOpnFileName);
                        g.DrawImage(wkBmp1, e.MarginBounds.Right + 50 - 4 - wkBmp1.Width,
                                    e.MarginBounds.Top - wkBmp1.Height + 3);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    Bitmap wkBmp2 = Resources.imgPrintLogo;
                    g.DrawImage(wkBmp2,
                                e.MarginBounds.Right + 50 - 4 - wkBmp2.Width, e.MarginBounds.Top - wkBmp2.Height + 3);
                }

                // intTextHeight keeps the plain font height for text spacing. intLineHeight
                // becomes two units taller for table rows, giving text drawn at +1 a small margin
                // inside each cell.
                int intTextHeight = intLineHeight;
                intLineHeight = intLineHeight + 2;
                // Only page 1 carries the seal box, comment lines, judgement and file blocks.
                // Later pages instead move down five text heights before their lists.
                if (intPrintPage == 1)
                {
                    //----ファイル情報
                    g.DrawRectangle(Pens.Black, wkX + 510, wkY, 150, 95);
                    // The seal box is 150 by 95 at x+510. The line at x+585 splits it into two
                    // 75-wide cells, and a caption row 20 high sits above them.
                    g.DrawLine(Pens.Black, wkX + 585, wkY, wkX + 585, wkY + 95);
                    g.DrawLine(Pens.Black, wkX + 510, wkY + 20, wkX + 660, wkY + 20);
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            g.DrawString("Seal", printFont, Brushes.Black, (wkX + 535), (wkY + 2));
                            g.DrawString("Seal", printFont, Brushes.Black, (wkX + 610), (wkY + 2));
                            break;
                        case 1:
                            g.DrawString("印", printFont, Brushes.Black, (wkX + 540), (wkY + 2));
                            g.DrawString("印", printFont, Brushes.Black, (wkX + 615), (wkY + 2));
                            break;
                        case 2:
                            g.DrawString("印", printFont, Brushes.Black, (wkX + 540), (wkY + 2));
                            g.DrawString("印", printFont, Brushes.Black, (wkX + 615), (wkY + 2));
                            break;
                        case 3:
                            g.DrawString("표", printFont, Brushes.Black, (wkX + 540), (wkY + 2));
                            g.DrawString("표", printFont, Brushes.Black, (wkX + 615), (wkY + 2));
                            break;
                    }
                    wkY += intTextHeight;
                    wkY += intTextHeight;
                    // Three comment lines, from PrgEnv.strOptPdfCmt1 to strOptPdfCmt3, are drawn
                    // at x+200. Each is underlined up to x+505 and placed two text heights apart,
                    // so an empty comment still leaves its line.
                    for (i = 0; i < 3; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                g.DrawString(PrgEnv.strOptPdfCmt1, printFont, Brushes.Black, (wkX + 200), (wkY));
                                break;
                            case 1:
                                g.DrawString(PrgEnv.strOptPdfCmt2, printFont, Brushes.Black, (wkX + 200), (wkY));
                                break;
                            case 2:
                                g.DrawString(PrgEnv.strOptPdfCmt3, printFont, Brushes.Black, (wkX + 200), (wkY));
                                break;
                        }
                        g.DrawLine(Pens.Black, (wkX + 200), (wkY + intTextHeight + 1), (wkX + 505),
                                   (wkY + intTextHeight + 1));
                        wkY += intTextHeight;
                        wkY += intTextHeight;
                    }

                    //----正否判定
                    g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight + 6);
                    // The judgement row has an 80-wide grey caption cell inside a 400-wide box. It
                    // is six units taller than a table row to fit the title font used for the
                    // result text.
                    g.DrawRectangle(Pens.Black, wkX, wkY, 400, intLineHeight + 6);
                    g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight + 6);
                    g.DrawString(JPNJudge, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    // PrgSub.bolCmpSeihi picks the matched or mismatch text. With a language code
                    // outside 0 to 3, strRes keeps the page-number text set above.
                    if (PrgSub.bolCmpSeihi)
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strRes = "Equaled";
                                break;
                            case 1:
                                strRes = "一致しました";
                                break;
                            case 2:
                                strRes = "相符了";
                                break;
                            case 3:
                                strRes = "일치했습니다";
                                break;
                        }
                    }
                    else
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strRes = "Not equaled";
                                break;
                            case 1:
                                strRes = "一致しない箇所あり";
                                break;
                            case 2:
                                strRes = "有不相符的地方";
                                break;
                            case 3:
                                strRes = "일치하지 않는 개소가 있었습니다";
                                break;
                        }
                    }
                    g.DrawString(strRes, printFontTitle, Brushes.Black, (wkX + 85), (wkY + 3));
                    wkY += intLineHeight + 6;

                    //----ファイル1情報
                    g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight * 3);
                    // Each file block is 600 wide and three rows tall, with light separators. The
                    // rows are: the name, then the format (blank when the format index is
                    // negative), then the size at x+85 and the pin count at x+300.
                    g.DrawLine(Pens.LightGray, wkX + 80, wkY + intLineHeight, wkX + 600, wkY + intLineHeight);
                    g.DrawLine(Pens.LightGray, wkX + 80, wkY + intLineHeight * 2, wkX + 600, wkY + intLineHeight * 2);
                    g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight * 3);
                    g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight * 3);
                    g.DrawString(JPN1, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    // The page uses Path.GetFileName to show the bare file name, while the form
                    // trims at the backslash or colon by hand.
                    strRes = Path.GetFileName(PrgSub.strFileName1);
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    wkY += intLineHeight;
                    if (PrgSub.intCmpForm1 >= 0)
                    {
                        strRes = JPNFMT + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm1];
                        g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    }
                    wkY += intLineHeight;
                    strRes = JPNSize + " = " + PrgSub.lngFile1Size;
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    strRes = JPNPinSuu + " = " + PrgSub.intFile1PinSuu;
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 300), (wkY + 1));
                    wkY += intLineHeight;

                    //----ファイル2情報
                    g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight * 3);
                    // The second file block uses the same layout as the first, directly below it.
                    g.DrawLine(Pens.LightGray, wkX + 80, wkY + intLineHeight, wkX + 600, wkY + intLineHeight);
                    g.DrawLine(Pens.LightGray, wkX + 80, wkY + intLineHeight * 2, wkX + 600, wkY + intLineHeight * 2);
                    g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight * 3);
                    g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight * 3);
                    g.DrawString(JPN2, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    strRes = Path.GetFileName(PrgSub.strFileName2);
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    wkY += intLineHeight;
                    if (PrgSub.intCmpForm2 >= 0)
                    {
                        strRes = JPNFMT + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm2];
                        g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    }
                    wkY += intLineHeight;
                    strRes = JPNSize + " = " + PrgSub.lngFile2Size;
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                    strRes = JPNPinSuu + " = " + PrgSub.intFile2PinSuu;
                    g.DrawString(strRes, printFont, Brushes.Black, (wkX + 300), (wkY + 1));
                    wkY += intLineHeight;
                }
                else
                {
                    // On later pages, the five text heights replace the header blocks before the
                    // warning list resumes.
                    wkY += intTextHeight * 5;
                }

                // wkRows1 counts the matching lines still waiting, and wkRows2 how many of them
                // fit on this page.
                wkRows1 = 0;
                wkRows2 = 0;
                //---- WARNING一覧表正
                for (i = intPrintLineIdx; i < arlPrintLine.Count; i++)
                {
                    // The warning count stops at the first line without the "W:" prefix. Warnings
                    // left over from an earlier page are found again here, because the index still
                    // points at them.
                    strRes = (string) arlPrintLine[i];
                    if (!strRes.StartsWith("W:"))
                    {
                        break;
                    }
                    wkRows1++;
                }
                // Page 1 with no warnings still shows one empty captioned row, and that row counts
                // towards the page's row budget.
                if (intPrintPage == 1 && wkRows1 == 0)
                {
                    g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight);
                    g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight);
                    g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight);
                    g.DrawString(JPNWarning, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    intPrtRows++;
                    wkY += intLineHeight;
                }
                else
                {
                    if (wkRows1 > 0)
                    {
                        wkRows2 = wkRows1;
                        // At most 43 warning rows fit on page 1 and 54 on later pages. Example: 60
                        // warnings print 43 on page 1 and the remaining 17 on page 2.
                        if (intPrintPage == 1)
                        {
                            if (wkRows2 > 43)
                            {
                                wkRows2 = 43;
                            }
                        }
                        else
                        {
                            if (wkRows2 > 54)
                            {
                                wkRows2 = 54;
                            }
                        }
                        // Light lines separate the rows. The grey caption cell spans the whole
                        // block, and the caption is drawn once, in its first row.
                        for (i = 1; i < wkRows2; i++)
                        {
                            g.DrawLine(Pens.LightGray, wkX + 80, wkY + i * intLineHeight, wkX + 600,
                                       wkY + i * intLineHeight);
                        }
                        g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight * wkRows2);
                        g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight * wkRows2);
                        g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight * wkRows2);

                        g.DrawString(JPNWarning, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                        for (i = 0; i < wkRows2; i++)
                        {
                            // Each drawn line advances the shared index, and its two-character
                            // prefix is dropped before drawing.
                            strRes = (string) arlPrintLine[intPrintLineIdx++];
                            g.DrawString(strRes.Substring(2), printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                            intPrtRows++;
                            wkY += intLineHeight;
                        }
                    }
                    // If warnings were cut off, the page ends here with HasMorePages set. Errors
                    // and results wait for the next page.
                    if (wkRows1 > wkRows2)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                }

                // Error lines are counted the same way, from the index where the warnings ended.
                wkRows1 = 0;
                wkRows2 = 0;
                //---- エラー一覧表
                for (i = intPrintLineIdx; i < arlPrintLine.Count; i++)
                {
                    strRes = (string) arlPrintLine[i];
                    if (!strRes.StartsWith("E:"))
                    {
                        break;
                    }
                    wkRows1++;
                }
                // Page 1 without errors still draws the empty error row, which also counts as a
                // used row.
                if (intPrintPage == 1 && wkRows1 == 0)
                {
                    g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight);
                    g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight);
                    g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight);
                    g.DrawString(JPNError, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    intPrtRows++;
                    wkY += intLineHeight;
                }
                else
                {
                    if (wkRows1 > 0)
                    {
                        wkRows2 = wkRows1;
                        if (intPrintPage == 1)
                        {
                            // The error cap subtracts the rows already used on this page. Example:
                            // after 10 warnings, page 1 takes at most 33 error lines. On a later
                            // page that starts with errors, up to 54 fit.
                            if (wkRows2 > 43 - intPrtRows)
                            {
                                wkRows2 = 43 - intPrtRows;
                            }
                        }
                        else
                        {
                            if (wkRows2 > 54 - intPrtRows)
                            {
                                wkRows2 = 54 - intPrtRows;
                            }
                        }
                        for (i = 1; i < wkRows2; i++)
                        {
                            g.DrawLine(Pens.LightGray, wkX + 80, wkY + i * intLineHeight, wkX + 600,
                                       wkY + i * intLineHeight);
                        }
                        g.FillRectangle(Brushes.LightGray, wkX, wkY, 80, intLineHeight * wkRows2);
                        g.DrawRectangle(Pens.Black, wkX, wkY, 600, intLineHeight * wkRows2);
                        g.DrawLine(Pens.Black, wkX + 80, wkY, wkX + 80, wkY + intLineHeight * wkRows2);

                        g.DrawString(JPNError, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                        for (i = 0; i < wkRows2; i++)
                        {
                            strRes = (string) arlPrintLine[intPrintLineIdx++];
                            g.DrawString(strRes.Substring(2), printFont, Brushes.Black, (wkX + 85), (wkY + 1));
                            intPrtRows++;
                            wkY += intLineHeight;
                        }
                    }
                    // If errors were cut off, the page ends and the next page resumes with the
                    // remaining errors.
                    if (wkRows1 > wkRows2)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                }

                //---- オプション情報
                if (PrgEnv.intCmpLayoutMode != 3)
                {
                    // The option lines are printed on page 1 only, between the error block and the
                    // result table. Layout mode 3 prints neither the options nor the table.
                    if (intPrintPage == 1)
                    {
                        string strOpt = "";
                        string strOpt1 = "";
                        string strOpt2 = "";
                        // The same option texts as the form, with a space before the colon in the
                        // heading.
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strOpt = "Option[Comparison(2)]status :";
                                strOpt1 = "[Method of Comparison=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOpt1 += "All]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOpt1 += "Only match]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOpt1 += "Only unmatch]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOpt1 += "Only warning]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOpt1 += "[All pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOpt1 += "[One pin agreement]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOpt1 += "[Net name is not checked]";
                                }
                                if (Compare.bolCmpAlbDst)
                                {
                                    strOpt2 = "[Capital letter and Small letter=Distinguishes]";
                                }
                                else
                                {
                                    strOpt2 = "[Capital letter and Small letter=Not Distinguish]";
                                }
                                break;
                            case 1:
                                strOpt = "オプション【比較照合(2)】状況 :";
                                strOpt1 = "[比較照合結果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOpt1 += "すべて]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOpt1 += "マッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOpt1 += "アンマッチングのみ]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOpt1 += "ワーニングのみ]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOpt1 += "[全ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOpt1 += "[1ピン一致で同ネットと判断]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOpt1 += "[ピン番号で同ネットと判断しない]";
                                }
                                if (Compare.bolCmpAlbDst)
                                {
                                    strOpt2 = "[大文字小文字の区別=する]";
                                }
                                else
                                {
                                    strOpt2 = "[大文字小文字の区別=しない]";
                                }
                                break;
                            case 2:
                                strOpt = "选择[比较对照(2)]状况 :";
                                strOpt1 = "[比较对照结果=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOpt1 += "全部]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOpt1 += "只撮合配对]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOpt1 += "只不配对的东西]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOpt1 += "只警告]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOpt1 += "[全拼一致]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOpt1 += "[1大头针一致]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOpt1 += "[不检查网络名]";
                                }
                                if (Compare.bolCmpAlbDst)
                                {
                                    strOpt2 = "[大字和小字的区别=区别]";
                                }
                                else
                                {
                                    strOpt2 = "[大字和小字的区别=不区别]";
                                }
                                break;
                            case 3:
                                strOpt = "선택[비교 조합(2)]상황 :";
                                strOpt1 = "[비교 조합 결과=";
                                if (Compare.intCmpLayoutMode == 0)
                                {
                                    strOpt1 += "모두]";
                                }
                                if (Compare.intCmpLayoutMode == 1)
                                {
                                    strOpt1 += "매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 2)
                                {
                                    strOpt1 += "안 매칭만]";
                                }
                                if (Compare.intCmpLayoutMode == 3)
                                {
                                    strOpt1 += "워닝만]";
                                }
                                if (Compare.intCmpNetPinSame == 1)
                                {
                                    strOpt1 += "[전 핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 2)
                                {
                                    strOpt1 += "[1핀 일치]";
                                }
                                if (Compare.intCmpNetPinSame == 0)
                                {
                                    strOpt1 += "[넷명을 체크하지 않는다]";
                                }
                                if (Compare.bolCmpAlbDst)
                                {
                                    strOpt2 = "[대문자와 소문자의 구별=구별한다]";
                                }
                                else
                                {
                                    strOpt2 = "[대문자와 소문자의 구별=구별하지 않는다]";
                                }
                                break;
                        }
                        // The three option lines start one row below the last block and are one
                        // table row apart.
                        wkY += intLineHeight;
                        g.DrawString(strOpt, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                        wkY += intLineHeight;
                        g.DrawString(strOpt1, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                        wkY += intLineHeight;
                        g.DrawString(strOpt2, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                    }

                    //---- 結果一覧表の表示開始位置
                    if (PrgEnv.intCmpLayoutMode < 3)
                    {
                        // Result table columns: net from wkX to X1 (160 wide), pin from X1 to X2
                        // (362), File1 from X2 to X3 (50), and File2 from X3 to the 620-wide right
                        // edge (48). The marks are drawn 15 units into their column.
                        int X1 = wkX + 160;
                        int X2 = wkX + 522;
                        int X3 = wkX + 572;
                        // A gap of two text heights separates the table from what is above it.
                        wkY += intTextHeight * 2;

                        wkRows1 = 0;
                        wkRows2 = 0;

                        //---- データがあるかチェック
                        for (i = intPrintLineIdx; i < arlPrintLine.Count; i++)
                        {
                            // The result count starts at the current index and stops at the first
                            // line without the "R:" prefix.
                            strRes = (string) arlPrintLine[i];
                            if (!strRes.StartsWith("R:"))
                            {
                                break;
                            }
                            wkRows1++;
                        }
                        // With no result rows left, the page shows the matched message instead of
                        // a table, and the job ends here. This includes layout modes 1 and 2 when
                        // the log produced no rows.
                        if (wkRows1 == 0)
                        {
                            switch (PrgEnv.intLanguage)
                            {
                                case 0:
                                    strRes = "Equaled.";
                                    break;
                                case 1:
                                    strRes = "一致しました。";
                                    break;
                                case 2:
                                    strRes = "相符了。";
                                    break;
                                case 3:
                                    strRes = "일치했습니다.";
                                    break;
                            }
                            g.DrawString(strRes, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                            e.HasMorePages = false;
                            intPrintIdx = 0;
                            g.Dispose();
                            return;
                        }
                        else
                        {
                            // A caption line and a grey header row with the four column titles
                            // come before the data rows, on every page that has data rows.
                            switch (PrgEnv.intLanguage)
                            {
                                case 0:
                                    strRes = "Result List";
                                    break;
                                case 1:
                                    strRes = "結果一覧";
                                    break;
                                case 2:
                                    strRes = "结果一览";
                                    break;
                                case 3:
                                    strRes = "결과 일람";
                                    break;
                            }
                            g.DrawString(strRes, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                            wkY += intLineHeight;
                            g.FillRectangle(Brushes.LightGray, wkX, wkY, 620, intLineHeight);
                            g.DrawRectangle(Pens.Black, wkX, wkY, 620, intLineHeight);
                            g.DrawLine(Pens.Black, X1, wkY, X1, wkY + intLineHeight);
                            g.DrawLine(Pens.Black, X2, wkY, X2, wkY + intLineHeight);
                            g.DrawLine(Pens.Black, X3, wkY, X3, wkY + intLineHeight);

                            g.DrawString(JPNRes, printFont, Brushes.Black, (wkX + 1), (wkY + 1));
                            g.DrawString(JPNPin, printFont, Brushes.Black, (X1 + 1), (wkY + 1));
                            g.DrawString(JPN1, printFont, Brushes.Black, (X2 + 1), (wkY + 1));
                            g.DrawString(JPN2, printFont, Brushes.Black, (X3 + 1), (wkY + 1));
                            wkY += intLineHeight;

                            // The result cap uses the warning and error rows counted on this page.
                            // The caption and header rows are not counted. Example: page 1 with 2
                            // warnings and 3 errors leaves room for 38 rows, and a later page with
                            // neither leaves 54.
                            wkRows2 = wkRows1;
                            if (intPrintPage == 1)
                            {
                                if (wkRows2 > 43 - intPrtRows)
                                {
                                    wkRows2 = 43 - intPrtRows;
                                }
                            }
                            else
                            {
                                if (wkRows2 > 54 - intPrtRows)
                                {
                                    wkRows2 = 54 - intPrtRows;
                                }
                            }
                            // The column lines are drawn for the whole block at once. The outer
                            // rectangle is drawn after the rows, from the saved top.
                            int wkSaveY = wkY;
                            g.DrawLine(Pens.Black, X1, wkY, X1, wkY + intLineHeight * wkRows2);
                            g.DrawLine(Pens.Black, X2, wkY, X2, wkY + intLineHeight * wkRows2);
                            g.DrawLine(Pens.Black, X3, wkY, X3, wkY + intLineHeight * wkRows2);

                            for (i = 0; i < wkRows2; i++)
                            {
                                strRes = (string) arlPrintLine[intPrintLineIdx++];
                                // Only rows that split into exactly four tab fields are drawn. A
                                // row with any other count just moves the position down, leaving a
                                // blank row. The pin field uses the smaller font, two units lower.
                                string[] value2 = strRes.Substring(2).Split('\t');
                                if (value2.Length == 4)
                                {
                                    // A light line above each net row, except the first row on the
                                    // page, separates the groups. Pin and continuation rows have
                                    // an empty first field and get no line.
                                    if (i > 0)
                                    {
                                        if (value2[0] != "")
                                        {
                                            g.DrawLine(Pens.LightGray, wkX, wkY, wkX + 620, wkY);
                                        }
                                    }
                                    g.DrawString(value2[0], printFont, Brushes.Black, (wkX + 1), wkY);
                                    g.DrawString(value2[1], printFontRes, Brushes.Black, (X1 + 1), (wkY + 2));
                                    g.DrawString(value2[2], printFont, Brushes.Black, (X2 + 15), wkY);
                                    g.DrawString(value2[3], printFont, Brushes.Black, (X3 + 15), wkY);
                                }
                                wkY += intLineHeight;
                            }
                            g.DrawRectangle(Pens.Black, wkX, wkSaveY, 620, intLineHeight * wkRows2);
                            // Rows that did not fit continue on another page. Otherwise the job
                            // ends.
                            if (wkRows1 > wkRows2)
                            {
                                e.HasMorePages = true;
                            }
                            else
                            {
                                e.HasMorePages = false;
                                intPrintIdx = 0;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void printDocumentComp_EndPrint(Object sender, PrintEventArgs e)
        {
            // Releases the body and title fonts once the last page is done. BeginPrint creates new
            // ones before the next print or preview uses them.
            try
            {
                //---- 印刷オブジェクトの消去
                printFont.Dispose();
                printFontTitle.Dispose();
            }
            catch
            {
            }
        }

        // ----DataGridViewComp_SelectionChanged
        private void dataGridViewComp_SelectionChanged(Object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the current cell after every selection change keeps the grid
                // display-only, with no highlighted row.
                dataGridViewComp.CurrentCell = null;
            }
            catch
            {
            }
        }

        // ----timComp_Tick
        private void timComp_Tick(Object sender, System.EventArgs e)
        {

            try
            {
                // The timer ticks at its default interval until PrgSub.intThreadPrc reads 15. The
                // first tick that sees 15 stops the timer before asking, so the question appears
                // once.
                string strRes = "";
                if (PrgSub.intThreadPrc == 15)
                {
                    timComp.Enabled = false;
                    switch (PrgEnv.intLanguage)
                    {
                        case 0:
                            strRes = "Is this result preserved?";
                            break;
                        case 1:
                            strRes = "この結果を保存しますか？";
                            break;
                        case 2:
                            strRes = "保存这个结果吗？";
                            break;
                        case 3:
                            strRes = "이 결과를 보존합니까?";
                            break;
                    }
                    // No leaves the result unsaved. Yes first clears Compare.strCompDatFile, so if
                    // the dialog is cancelled the field stays empty and nothing is written.
                    if (MessageBox.Show(strRes, Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Compare.strCompDatFile = "";
                        SaveFileDialog frm = new SaveFileDialog();
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                frm.Title = "Comparison Result Filename";
                                break;
                            case 1:
                                frm.Title = "比較照合結果ファイル名";
                                break;
                            case 2:
                                frm.Title = "比较对照结果文件名";
                                break;
                            case 3:
                                frm.Title = "비교 조합 결과 파일명";
                                break;
                        }
                        // The dialog opens in PrgEnv.strCmpTxOutFilePath and suggests the
                        // generated name. RestoreDirectory puts the process's current directory
                        // back after the dialog closes.
                        frm.InitialDirectory = PrgEnv.strCmpTxOutFilePath;
                        frm.FileName = CompDatFileNameCreate();
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                frm.Filter = "Comparison Result Files|*.snc|All Files|*.*";
                                break;
                            case 1:
                                frm.Filter = "比較照合結果ファイル|*.snc|すべてのファイル|*.*";
                                break;
                            case 2:
                                frm.Filter = "比较对照结果文件|*.snc|全部的文|*.*";
                                break;
                            case 3:
                                frm.Filter = "비교 조합 결과 파일|*.snc|모든 파일|*.*";
                                break;
                        }
                        frm.FilterIndex = 1;
                        frm.RestoreDirectory = true;
                        frm.OverwritePrompt = true;
                        frm.CheckPathExists = true;
                        // Only OK stores the chosen path. The dialog is disposed either way.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            Compare.strCompDatFile = frm.FileName;
                        }
                        frm.Dispose();

                        // For an existing file the program asks again, in its own language, after
                        // the dialog's own overwrite prompt. No leaves the file untouched and
                        // starts nothing.
                        if (Compare.strCompDatFile != "")
                        {
                            bool bChk = true;
                            if (File.Exists(Compare.strCompDatFile))
                            {
                                string strMsgTitle = "";
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        strRes = "Same file name exists.\nAre you sure you want to overwrite?";
                                        strMsgTitle = "Confirms Overwrite";
                                        break;
                                    case 1:
                                        strRes = "同じファイル名が存在します。\n上書きしてよろしいですか？";
                                        strMsgTitle = "上書きの確認";
                                        break;
                                    case 2:
                                        strRes = "同样的文件名存在。\n可以写在上面吗？";
                                        strMsgTitle = "写在上面的字的确认";
                                        break;
                                    case 3:
                                        strRes = "같은 파일명이 존재합니다.\n덧쓰기해 좋습니까?";
                                        strMsgTitle = "덧쓰기의 확인";
                                        break;
                                }
                                if (MessageBox.Show(strRes, strMsgTitle, MessageBoxButtons.YesNo) ==
                                    DialogResult.No)
                                {
                                    bChk = false;
                                }
                            }
                            if (bChk)
                            {
                                Thread thr;
                                // Compare.CompDatWrite runs on a new thread started after
                                // Compare.strCompDatFile has been set, and the tick handler
                                // returns without waiting. A new Thread is a foreground thread by
                                // default, so it keeps the process running until it finishes.
                                thr = new Thread(Compare.CompDatWrite);
                                thr.Start();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 比較照合結果ファイル名の文字列を出力
        /// </summary>
        /// <returns>文字列</returns>
        public string CompDatFileNameCreate()
        {
            // Builds the name from both format names, with parentheses, underscores, hyphens, dots
            // and spaces removed, joined by hyphens, then the date as yyyyMMdd and
            // Compare.strCompDatFileExt. Example: formats "ABC (v2)" and "X_Y-1.0" give
            // ABCv2-XY10-, then eight date digits and the extension.
            string wkFname = "";
            string temp1;
            try
            {
                wkFname = "";
                // A negative or out-of-range format index throws here or on the second lookup, and
                // the catch turns that into an empty name.
                temp1 = PrgSub.strIdxToForm[PrgSub.intCmpForm1];
                temp1 = temp1.Replace("(", "");
                temp1 = temp1.Replace(")", "");
                temp1 = temp1.Replace("_", "");
                temp1 = temp1.Replace("-", "");
                temp1 = temp1.Replace(".", "");
                temp1 = temp1.Replace(" ", "");
                wkFname = temp1 + "-";
                temp1 = PrgSub.strIdxToForm[PrgSub.intCmpForm2];
                temp1 = temp1.Replace("(", "");
                temp1 = temp1.Replace(")", "");
                temp1 = temp1.Replace("_", "");
                temp1 = temp1.Replace("-", "");
                temp1 = temp1.Replace(".", "");
                temp1 = temp1.Replace(" ", "");
                wkFname += temp1 + "-";
                wkFname += DateTime.Now.ToString("yyyy");
                wkFname += DateTime.Now.ToString("MM");
                wkFname += DateTime.Now.ToString("dd");
                wkFname += Compare.strCompDatFileExt;
            }
            catch
            {
                return "";
            }
            return wkFname;
        }

        private void printPreviewDialogComp_MouseEnter(Object sender, System.EventArgs e)
        {
            // This calls the form's own Focus, not the dialog's. InitializeComponent attaches the
            // handler to printPreviewDialogComp.
            Focus();
        }

        private void printPreviewDialogComp_MouseWheel(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cast assumes the event comes from a PrintPreviewDialog. InitializeComponent
            // wires it only to printPreviewDialogComp.
            PrintPreviewDialog wkPvd = (PrintPreviewDialog) sender;
            // One wheel notch (Delta 120) moves one page: rolling down gives -120 / -120 = 1 page
            // forward, and rolling up gives -1. Deltas below 120 divide to 0 and do not move,
            // while 240 moves two pages.
            int wkNowPage = e.Delta / -120;
            // A step that would take StartPage below 0 is cancelled rather than clamped. Example:
            // at page 0, rolling up leaves the page at 0.
            if (wkPvd.PrintPreviewControl.StartPage + wkNowPage < 0)
            {
                wkNowPage = 0;
            }
            wkPvd.PrintPreviewControl.StartPage += wkNowPage;
        }

        private void frmComp_Resize(object sender, EventArgs e)
        {
            // The layout is rebuilt from fixed anchors: 109 is the warning label top, and 430 is
            // the height at which the formulas give back the InitializeComponent positions.
            int wkTop = 109;
            int wkBotom = 161;
            int wkBotom2 = 213;
            int wkH = 430;
            // The gaps below the warning label grow in proportion to the form height. At Height
            // 430, ResizeY1 = 52·430/430 + 109 = 161 and ResizeY2 = 213, the tops of label5 and
            // lblOpt set in InitializeComponent. At Height 860 they become 213 and 317.
            int ResizeY1 = (wkBotom - wkTop) * Height / wkH + wkTop;
            int ResizeY2 = (wkBotom2 - wkTop) * Height / wkH + wkTop;
            // Buttons sit 65 above the form's bottom edge, which gives 365 at Height 430.
            int ResizeBtn = Height - 65;

            txtWarning.Width = Width - 30;
            // Box heights leave 13 for the label above and 3 for spacing. At Height 430,
            // txtWarning is 161 − 125 = 36 and txtError is 213 − 177 = 36, the sizes set in
            // InitializeComponent.
            txtWarning.Height = ResizeY1 - (wkTop + 13 + 3);
            label5.Top = ResizeY1;
            txtError.Top = ResizeY1 + 13;
            txtError.Width = Width - 30;
            txtError.Height = ResizeY2 - (ResizeY1 + 13 + 3);
            lblOpt.Top = ResizeY2;
            lblOpt1.Top = ResizeY2 + 13;
            lblOpt2.Top = ResizeY2 + 26;
            // The grid starts 42 below ResizeY2, under the three option labels, and ends 6 above
            // the buttons. At Height 430 that gives top 255 and height 104.
            dataGridViewComp.Top = ResizeY2 + 42;
            dataGridViewComp.Width = Width - 30;
            dataGridViewComp.Height = ResizeBtn - (ResizeY2 + 42 + 6);
            // Column widths scale with the grid: kW = (width − 20) / 500. A 520-wide grid gives
            // 1.0 and widths 150, 210, 70 and 70, which add up to 500. A 1020-wide grid gives 2.0
            // and widths 300, 420, 140 and 140.
            float kW = (float) (dataGridViewComp.Width - 20) / 500;
            dataGridViewComp.Columns[0].Width = (int) (150 * kW);
            dataGridViewComp.Columns[1].Width = (int) (210 * kW);
            dataGridViewComp.Columns[2].Width = (int) (70 * kW);
            dataGridViewComp.Columns[3].Width = (int) (70 * kW);
            // Buttons are right-aligned. Ok sits 83 from the right edge, and each further button
            // sits 91 further left: 85 wide plus a 6 gap.
            btnOk.Left = Width - 83;
            btnOk.Top = ResizeBtn;
            // The chain of Focus calls ends on the grid, which is left holding focus after every
            // resize.
            btnOk.Focus();
            btnPrtSet.Left = Width - 174;
            btnPrtSet.Top = ResizeBtn;
            btnPrtPrv.Left = Width - 265;
            btnPrtPrv.Top = ResizeBtn;
            btnHtml.Left = Width - 356;
            btnHtml.Top = ResizeBtn;
            btnPrtPrv.Focus();
            btnPrtSet.Focus();
            btnHtml.Focus();
            btnPrtPrv.Focus();
            btnPrtSet.Focus();
            btnHtml.Focus();
            btnOk.Focus();
            dataGridViewComp.Focus();

        }

        //エクセル用のHTML出力機能
        private void btnHtml_Click(object sender, EventArgs e)
        {
            // Writes the result as an HTML page in this order: file dialog, overwrite check,
            // heading, judgement, file information, warnings, errors, options and the result
            // table. The table follows the grouping and marking rules of BeginPrint, with 32-unit
            // chunks. Any exception ends the handler silently at the outer catch.
            try
            {
                string outfile = "";

                SaveFileDialog frm = new SaveFileDialog();
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        frm.Title = "HTML Output Filename";
                        break;
                    case 1:
                        frm.Title = "HTML出力ファイル名";
                        break;
                    case 2:
                        frm.Title = "HTML输出文件名";
                        break;
                    case 3:
                        frm.Title = "HTML출력 파일 이름";
                        break;
                }
                frm.InitialDirectory = PrgEnv.strCmpTxOutFilePath;
                // The suggested name is the saved result file's base name with .htm. Without one,
                // it is the generated name with its extension replaced, which is just ".htm" when
                // generation fails.
                if (Compare.strCompDatFile != null && Compare.strCompDatFile.Length > 0)
                {
                    frm.FileName = Path.GetFileNameWithoutExtension(Compare.strCompDatFile) + ".htm";
                }
                else
                {
                    frm.FileName = Path.GetFileNameWithoutExtension(CompDatFileNameCreate()) + ".htm";
                }
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        frm.Filter = "HTML Output Files|*.htm|All Files|*.*";
                        break;
                    case 1:
                        frm.Filter = "HTML出力ファイル|*.htm|すべてのファイル|*.*";
                        break;
                    case 2:
                        frm.Filter = "HTML输出文件|*.htm|全部的文|*.*";
                        break;
                    case 3:
                        frm.Filter = "HTML출력 파일|*.htm|모든 파일|*.*";
                        break;
                }
                frm.FilterIndex = 1;
                frm.RestoreDirectory = true;
                // The dialog's own overwrite prompt is turned off. The check below asks instead,
                // in the program's language.
                frm.OverwritePrompt = false;
                frm.CheckPathExists = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    outfile = frm.FileName;
                }
                frm.Dispose();
                if (outfile != "")
                {
                    string strRes = "";
                    bool bChk = true;
                    // No keeps the existing file, and the handler ends without writing.
                    if (File.Exists(outfile))
                    {
                        string strMsgTitle = "";
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                strRes = "Same file name exists.\nAre you sure you want to overwrite?";
                                strMsgTitle = "Confirms Overwrite";
                                break;
                            case 1:
                                strRes = "同じファイル名が存在します。\n上書きしてよろしいですか？";
                                strMsgTitle = "上書きの確認";
                                break;
                            case 2:
                                strRes = "同样的文件名存在。\n可以写在上面吗？";
                                strMsgTitle = "写在上面的字的确认";
                                break;
                            case 3:
                                strRes = "같은 파일명이 존재합니다.\n덧쓰기해 좋습니까?";
                                strMsgTitle = "덧쓰기의 확인";
                                break;
                        }
                        if (MessageBox.Show(strRes, strMsgTitle, MessageBoxButtons.YesNo) ==
                            DialogResult.No)
                        {
                            bChk = false;
                        }
                    }
                    if (bChk)
                    {
                        int i, j;
                        string JPN1 = "";
                        string JPN2 = "";
                        string JPNPin = "";
                        string JPNRes = "";
                        string JPNSize = "";
                        string JPNPinSuu = "";
                        string JPNWarning = "";
                        string JPNError = "";
                        string JPNFMT = "";
                        string JPNHTML1 = "";
                        string JPNHTML2 = "";
                        string JPNHTML3 = "";

                        Encoding text = Encoding.GetEncoding(932);
                        // The page is written in code page 932. Opening with append false replaces
                        // the whole content of an existing file.
                        StreamWriter rt = new StreamWriter(outfile, false, Encoding.GetEncoding(932));
                        try
                        {
                            rt.WriteLine("<html>");
                            rt.WriteLine("<head>");

                            // The title tag and captions are set by language. The Japanese page
                            // keeps File1 and File2 as column captions, like the printout.
                            switch (PrgEnv.intLanguage)
                            {
                                case 0:
                                    rt.WriteLine("<title>Smart-NET Comparison</title>");
                                    JPNHTML1 = "Smart-NET Comparison";
                                    JPNRes = "Net";
                                    JPNPin = "Pin";
                                    JPN1 = "File1";
                                    JPN2 = "File2";
                                    JPNSize = "File Size";
                                    JPNPinSuu = "Number of total PIN";
                                    JPNHTML2 = "[Judgment]";
                                    JPNWarning = "Warning";
                                    JPNError = "Error Detail";
                                    JPNFMT = "Format";
                                    break;
                                case 1:
                                    rt.WriteLine("<title>Smart-NET 比較照合結果</title>");
                                    JPNHTML1 = "Smart-NET 比較照合結果";
                                    JPNRes = "ネット名";
                                    JPNPin = "ピン名";
                                    JPN1 = "File1";
                                    JPN2 = "File2";
                                    JPNSize = "ファイルサイズ";
                                    JPNPinSuu = "総PIN数";
                                    JPNHTML2 = "[正否判定]";
                                    JPNWarning = "ワーニング";
                                    JPNError = "エラー詳細";
                                    JPNFMT = "フォーマット";
                                    break;
                                case 2:
                                    rt.WriteLine("<title>Smart-NET 比较对照结</title>");
                                    JPNHTML1 = "Smart-NET 比较对照结";
                                    JPNRes = "网络名";
                                    JPNPin = "大头针";
                                    JPN1 = "文件1";
                                    JPN2 = "文件2";
                                    JPNSize = "文件大小";
                                    JPNPinSuu = "总PIN数";
                                    JPNHTML2 = "[正确与否]";
                                    JPNWarning = "警告";
                                    JPNError = "错误详细";
                                    JPNFMT = "格式";
                                    break;
                                case 3:
                                    rt.WriteLine("<title>Smart-NET 비교 조합 결과</title>");
                                    JPNHTML1 = "Smart-NET 비교 조합 결과";
                                    JPNRes = "넷명";
                                    JPNPin = "핀";
                                    JPN1 = "파일1";
                                    JPN2 = "파일2";
                                    JPNSize = "파일 사이즈";
                                    JPNPinSuu = "총PIN수";
                                    JPNHTML2 = "[정부]";
                                    JPNWarning = "워닝";
                                    JPNError = "에러 상세";
                                    JPNFMT = "포맷";
                                    break;
                            }
                            rt.WriteLine("</head>");
                            rt.WriteLine("<body>");
                            rt.WriteLine("<center>");
                            // The heading gets the export time as yyyy-MM-dd HH:mm after three
                            // spaces. This is the time of writing, not the comparison timestamp
                            // shown in the printout.
                            JPNHTML3 = "   " + DateTime.Now.ToString("yyyy") + "-" + DateTime.Now.ToString("MM") + "-" +
                                      DateTime.Now.ToString("dd") + " "
                                      + DateTime.Now.ToString("HH") + ":" + DateTime.Now.ToString("mm");
                            JPNHTML1 += JPNHTML3;
                            rt.WriteLine("<h3><u>" + JPNHTML1 + "</u></h3>");
                            // The judgement caption and the matched or mismatch text share one h2
                            // line.
                            rt.WriteLine("<p><h2>" + JPNHTML2);
                            strRes = "";
                            if (PrgSub.bolCmpSeihi)
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        strRes += "Agreed.";
                                        break;
                                    case 1:
                                        strRes += "一致しました。";
                                        break;
                                    case 2:
                                        strRes += "相符了。";
                                        break;
                                    case 3:
                                        strRes += "일치했습니다.";
                                        break;
                                }
                            }
                            else
                            {
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        strRes = "Not Correct";
                                        break;
                                    case 1:
                                        strRes = "一致しない箇所あり";
                                        break;
                                    case 2:
                                        strRes = "有不相符的地方";
                                        break;
                                    case 3:
                                        strRes = "일치하지 않는 개소가 있었습니다";
                                        break;
                                }
                            }
                            rt.WriteLine(strRes + "</h2>");

                            //---- ファイル情報
                            rt.WriteLine(
                                "<p><table border=0 bgcolor=\"#000000\" cellspacing=0 cellpadding=0><tr><td>");
                            // Each block is an inner table with 1-unit cell spacing inside a black
                            // single-cell table, so the black background shows through the gaps as
                            // cell borders.
                            rt.WriteLine("<table border=0 cellspacing=1 cellpadding=3>");
                            // The caption cell spans two rows: the full path, rather than the bare
                            // name shown on the form and page, and then format, size and pin count
                            // separated by line breaks.
                            strRes = "<tr><td bgcolor=\"#aaaacc\" rowspan=2>" + JPN1 + "</td>";
                            rt.WriteLine(strRes);
                            strRes = "<td bgcolor=\"#f8f8ff\">" + PrgSub.strFileName1 + "</td></tr>";
                            rt.WriteLine(strRes);
                            rt.WriteLine("<tr><td bgcolor=\"#f8f8ff\">");
                            strRes = "";
                            if (PrgSub.intCmpForm1 >= 0)
                            {
                                strRes += JPNFMT + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm1] + "<br>";
                            }
                            strRes += JPNSize + " = " + PrgSub.lngFile1Size.ToString() + "<br>";
                            strRes += JPNPinSuu + " = " + PrgSub.intFile1PinSuu.ToString() + "</td></tr>";
                            rt.WriteLine(strRes);

                            strRes = "<tr><td bgcolor=\"#aaaacc\" rowspan=2>" + JPN2 + "</td>";
                            rt.WriteLine(strRes);
                            strRes = "<td bgcolor=\"#f8f8ff\">" + PrgSub.strFileName2 + "</td></tr>";
                            rt.WriteLine(strRes);
                            rt.WriteLine("<tr><td bgcolor=\"#f8f8ff\">");
                            strRes = "";
                            if (PrgSub.intCmpForm2 >= 0)
                            {
                                strRes += JPNFMT + " = " + PrgSub.strIdxToForm[PrgSub.intCmpForm2] + "<br>";
                            }
                            strRes += JPNSize + " = " + PrgSub.lngFile2Size.ToString() + "<br>";
                            strRes += JPNPinSuu + " = " + PrgSub.intFile2PinSuu.ToString() + "</td></tr>";
                            rt.WriteLine(strRes + "</table></td></tr></table>");

                            //---- Warning出力 (the same warnings as Load: rebuilt for a new result, as read for a loaded one)
                            if (intMode == 0)
                            {
                                // The same rebuild rule as Load, so the page lists the same
                                // warnings that the form shows for a new result.
                                Compare.arlWarning.Clear();
                                if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                                {
                                    Compare.Warning();
                                }
                                Compare.WarningExc();
                            }
                            // The warning table appears only when there are warnings, with all of
                            // them in one cell separated by line breaks.
                            if (Compare.arlWarning.Count > 0)
                            {
                                rt.WriteLine(
                                    "<p><table border=0 bgcolor=\"#000000\" cellspacing=0 cellpadding=0><tr><td>");
                                rt.WriteLine("<table border=0 cellspacing=1 cellpadding=3>");
                                strRes = "<tr><td bgcolor=\"#aaaacc\">" + JPNWarning + "</td>";
                                rt.WriteLine(strRes);
                                strRes = "<td bgcolor=\"#f8f8ff\">";
                                for (i = 0; i < Compare.arlWarning.Count; i++)
                                {
                                    strRes += Compare.arlWarning[i] + "<br>";
                                }
                                strRes += "</td></tr>";
                                rt.WriteLine(strRes + "</table></td></tr></table>");
                            }

                            //---- Error出力
                            if (PrgEnv.intCmpLayoutMode == 0 || PrgEnv.intCmpLayoutMode == 3)
                            {
                                // The error table appears in layout modes 0 and 3 when either file
                                // has errors.
                                if (PrgSub.arlErrorLog1.Count > 0 || PrgSub.arlErrorLog2.Count > 0)
                                {
                                    rt.WriteLine(
                                        "<p><table border=0 bgcolor=\"#000000\" cellspacing=0 cellpadding=0><tr><td>");
                                    rt.WriteLine("<table border=0 cellspacing=1 cellpadding=3>");
                                    strRes = "<tr><td bgcolor=\"#aaaacc\" colspan=2>" + JPNError + "</td></tr>";
                                    rt.WriteLine(strRes);
                                    strRes = "";
                                    // Each file's errors form one row. The first entry opens the
                                    // row with the starred caption, later entries are added with
                                    // line breaks, and the row is written only if at least one
                                    // entry was seen.
                                    for (i = 0; i < PrgSub.arlErrorLog1.Count; i++)
                                    {
                                        if (i == 0)
                                        {
                                            strRes = "<tr><td bgcolor=\"#aaaacc\">*" + JPN1 + "</td>";
                                            strRes += "<td bgcolor=\"#f8f8ff\">";
                                        }
                                        strRes += PrgSub.arlErrorLog1[i] + "<br>";
                                    }
                                    if (strRes != "")
                                    {
                                        strRes += "</td></tr>";
                                        rt.WriteLine(strRes);
                                    }
                                    strRes = "";
                                    for (i = 0; i < PrgSub.arlErrorLog2.Count; i++)
                                    {
                                        if (i == 0)
                                        {
                                            strRes = "<tr><td bgcolor=\"#aaaacc\">*" + JPN2 + "</td>";
                                            strRes += "<td bgcolor=\"#f8f8ff\">";
                                        }
                                        strRes += PrgSub.arlErrorLog2[i] + "<br>";
                                    }
                                    if (strRes != "")
                                    {
                                        strRes += "</td></tr>";
                                        rt.WriteLine(strRes);
                                    }
                                    rt.WriteLine("</table></td></tr></table>");
                                }
                            }

                            //---- 図番
                            if (PrgEnv.intCmpLayoutMode != 3)
                            {
                                // The option table is written for every layout mode except 3, with
                                // the same texts as the printout.
                                rt.WriteLine(
                                    "<p><table border=0 bgcolor=\"#000000\" cellspacing=0 cellpadding=0><tr><td>");
                                rt.WriteLine("<table border=0 cellspacing=1 cellpadding=3><tr><td bgcolor=\"#f8f8ff\">");
                                switch (PrgEnv.intLanguage)
                                {
                                    case 0:
                                        strRes = "Option[Comparison(2)]status :";
                                        rt.WriteLine(strRes + "<br>");
                                        strRes = "[Method of Comparison=";
                                        if (Compare.intCmpLayoutMode == 0)
                                        {
                                            strRes += "All]";
                                        }
                                        if (Compare.intCmpLayoutMode == 1)
                                        {
                                            strRes += "Only match]";
                                        }
                                        if (Compare.intCmpLayoutMode == 2)
                                        {
                                            strRes += "Only unmatch]";
                                        }
                                        if (Compare.intCmpLayoutMode == 3)
                                        {
                                            strRes += "Only warning]";
                                        }
                                        if (Compare.intCmpNetPinSame == 1)
                                        {
                                            strRes += "[All pin agreement]";
                                        }
                                        if (Compare.intCmpNetPinSame == 2)
                                        {
                                            strRes += "[One pin agreement]";
                                        }
                                        if (Compare.intCmpNetPinSame == 0)
                                        {
                                            strRes += "[Net name is not checked]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        if (Compare.bolCmpAlbDst)
                                        {
                                            strRes = "[Capital letter and Small letter=Distinguishes]";
                                        }
                                        else
                                        {
                                            strRes = "[Capital letter and Small letter=Not Distinguish]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        break;
                                    case 1:
                                        strRes = "オプション【比較照合(2)】状況 :";
                                        rt.WriteLine(strRes + "<br>");
                                        strRes = "[比較照合結果=";
                                        if (Compare.intCmpLayoutMode == 0)
                                        {
                                            strRes += "すべて]";
                                        }
                                        if (Compare.intCmpLayoutMode == 1)
                                        {
                                            strRes += "マッチングのみ]";
                                        }
                                        if (Compare.intCmpLayoutMode == 2)
                                        {
                                            strRes += "アンマッチングのみ]";
                                        }
                                        if (Compare.intCmpLayoutMode == 3)
                                        {
                                            strRes += "ワーニングのみ]";
                                        }
                                        if (Compare.intCmpNetPinSame == 1)
                                        {
                                            strRes += "[全ピン一致で同ネットと判断]";
                                        }
                                        if (Compare.intCmpNetPinSame == 2)
                                        {
                                            strRes += "[1ピン一致で同ネットと判断]";
                                        }
                                        if (Compare.intCmpNetPinSame == 0)
                                        {
                                            strRes += "[ピン番号で同ネットと判断しない]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        if (Compare.bolCmpAlbDst)
                                        {
                                            strRes = "[大文字小文字の区別=する]";
                                        }
                                        else
                                        {
                                            strRes = "[大文字小文字の区別=しない]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        break;
                                    case 2:
                                        strRes = "选择[比较对照(2)]状况 :";
                                        rt.WriteLine(strRes + "<br>");
                                        strRes = "[比较对照结果=";
                                        if (Compare.intCmpLayoutMode == 0)
                                        {
                                            strRes += "全部]";
                                        }
                                        if (Compare.intCmpLayoutMode == 1)
                                        {
                                            strRes += "只撮合配对]";
                                        }
                                        if (Compare.intCmpLayoutMode == 2)
                                        {
                                            strRes += "只不配对的东西]";
                                        }
                                        if (Compare.intCmpLayoutMode == 3)
                                        {
                                            strRes += "只警告]";
                                        }
                                        if (Compare.intCmpNetPinSame == 1)
                                        {
                                            strRes += "[全拼一致]";
                                        }
                                        if (Compare.intCmpNetPinSame == 2)
                                        {
                                            strRes += "[1大头针一致]";
                                        }
                                        if (Compare.intCmpNetPinSame == 0)
                                        {
                                            strRes += "[不检查网络名]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        if (Compare.bolCmpAlbDst)
                                        {
                                            strRes = "[大字和小字的区别=区别]";
                                        }
                                        else
                                        {
                                            strRes = "[大字和小字的区别=不区别]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        break;
                                    case 3:
                                        strRes = "선택[비교 조합(2)]상황 :";
                                        rt.WriteLine(strRes + "<br>");
                                        strRes = "[비교 조합 결과=";
                                        if (Compare.intCmpLayoutMode == 0)
                                        {
                                            strRes += "모두]";
                                        }
                                        if (Compare.intCmpLayoutMode == 1)
                                        {
                                            strRes += "매칭만]";
                                        }
                                        if (Compare.intCmpLayoutMode == 2)
                                        {
                                            strRes += "안 매칭만]";
                                        }
                                        if (Compare.intCmpLayoutMode == 3)
                                        {
                                            strRes += "워닝만]";
                                        }
                                        if (Compare.intCmpNetPinSame == 1)
                                        {
                                            strRes += "[전 핀 일치]";
                                        }
                                        if (Compare.intCmpNetPinSame == 2)
                                        {
                                            strRes += "[1핀 일치]";
                                        }
                                        if (Compare.intCmpNetPinSame == 0)
                                        {
                                            strRes += "[넷명을 체크하지 않는다]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        if (Compare.bolCmpAlbDst)
                                        {
                                            strRes = "[대문자와 소문자의 구별=구별한다]";
                                        }
                                        else
                                        {
                                            strRes = "[대문자와 소문자의 구별=구별하지 않는다]";
                                        }
                                        rt.WriteLine(strRes + "<br>");
                                        break;
                                }
                                rt.WriteLine("</td></tr></table></td></tr></table>");

                                // An empty comparison log writes a quoted message instead of a
                                // table: the matched text in layout mode 0, and the
                                // nothing-matched text in modes 1 and 2.
                                if (PrgSub.arlCompLog.Count < 1)
                                {
                                    if (PrgEnv.intCmpLayoutMode == 0)
                                    {
                                        switch (PrgEnv.intLanguage)
                                        {
                                            case 0:
                                                rt.WriteLine("\"Equaled.\"");
                                                break;
                                            case 1:
                                                rt.WriteLine("\"一致しました。\"");
                                                break;
                                            case 2:
                                                rt.WriteLine("\"相符了。\"");
                                                break;
                                            case 3:
                                                rt.WriteLine("\"일치했습니다.\"");
                                                break;
                                        }
                                    }
                                    if (PrgEnv.intCmpLayoutMode == 1 || PrgEnv.intCmpLayoutMode == 2)
                                    {
                                        switch (PrgEnv.intLanguage)
                                        {
                                            case 0:
                                                rt.WriteLine(
                                                    "\"There was no thing corresponding to conditions.\"");
                                                break;
                                            case 1:
                                                rt.WriteLine("\"条件に合致するものはありませんでした。\"");
                                                break;
                                            case 2:
                                                rt.WriteLine("\"没有为条件符合的东西。\"");
                                                break;
                                            case 3:
                                                rt.WriteLine("\"조건에 일치하는 것은 없었습니다.\"");
                                                break;
                                        }
                                    }
                                    rt.WriteLine("<br>");
                                }
                                else
                                {
                                    //---- 照合結果一覧表
                                    string wkPin;
                                    // These locals work as in BeginPrint: wkPin is the pending net
                                    // name, intPat the empty-record note, and arl1 to arl3 the
                                    // shared, file-1-only and file-2-only chunks.
                                    string cmpMoe;
                                    string strHTMLCmp;
                                    string cmpFMT;
                                    string cmpPIN;
                                    int intPat;
                                    ArrayList arl1;
                                    ArrayList arl2;
                                    ArrayList arl3;
                                    StringBuilder sb2;
                                    wkPin = "";
                                    cmpMoe = "";
                                    strHTMLCmp = "";
                                    intPat = 0;
                                    arl1 = new ArrayList();
                                    arl2 = new ArrayList();
                                    arl3 = new ArrayList();
                                    sb2 = new StringBuilder();

                                    // The header row uses the grey caption colour. Net rows below
                                    // are light blue and pin rows near-white.
                                    rt.WriteLine(
                                        "<p><table border=0 bgcolor=\"#000000\" cellspacing=0 cellpadding=0><tr><td>");
                                    rt.WriteLine("<table border=0 cellspacing=1 cellpadding=3>");
                                    sb2.Length = 0;
                                    sb2.Append("<tr bgcolor=\"#aaaacc\">");
                                    sb2.Append("<td>" + JPNRes + "</td>");
                                    sb2.Append("<td>" + JPNPin + "</td>");
                                    sb2.Append("<td>" + JPN1 + "</td>");
                                    sb2.Append("<td>" + JPN2 + "</td>");
                                    sb2.Append("</tr>");
                                    rt.WriteLine(sb2.ToString());

                                    // strHTMLCmp is the pin marker for comparison mode 0, the same
                                    // marker the grid and printout use.
                                    switch (PrgEnv.intLanguage)
                                    {
                                        case 0:
                                            cmpMoe = "Nothing";
                                            strHTMLCmp = "*";
                                            break;
                                        case 1:
                                            cmpMoe = "無";
                                            strHTMLCmp = "※";
                                            break;
                                        case 2:
                                            cmpMoe = "无";
                                            strHTMLCmp = "*";
                                            break;
                                        case 3:
                                            cmpMoe = "무";
                                            strHTMLCmp = "*";
                                            break;
                                    }

                                    // One pass over the log, with each net written when the next
                                    // net record arrives, as in BeginPrint.
                                    for (i = 0; i < PrgSub.arlCompLog.Count; i++)
                                    {
                                        strRes = (string) PrgSub.arlCompLog[i];
                                        if (strRes.Length >= 1)
                                        {
                                            cmpFMT = strRes.Substring(0, 1);
                                            string[] value1 = strRes.Substring(1).Split(',');
                                            if (value1.Length >= 1)
                                            {
                                                switch (cmpFMT)
                                                {
                                                        //---- NETNAME一致のとき
                                                    case "N":
                                                        // A net with an empty name is skipped along with its
                                                        // pins. Pins that appear before the first net record
                                                        // are dropped the same way.
                                                        if (wkPin != "")
                                                        {
                                                            sb2.Length = 0;
                                                            // Example: GND with intPat 2 writes the cells GND,
                                                            // empty, empty and Nothing in a light-blue row.
                                                            sb2.Append("<td>" + wkPin + "</td><td></td>");
                                                            if (intPat == 1)
                                                            {
                                                                sb2.Append("<td>" + cmpMoe + "</td>");
                                                            }
                                                            else
                                                            {
                                                                sb2.Append("<td></td>");
                                                            }
                                                            if (intPat == 2)
                                                            {
                                                                sb2.Append("<td>" + cmpMoe + "</td>");
                                                            }
                                                            else
                                                            {
                                                                sb2.Append("<td></td>");
                                                            }
                                                            rt.WriteLine("<tr bgcolor=\"#e0f0ff\">" + sb2.ToString() +
                                                                         "</tr>");

                                                            // Shared-pin rows: "o" in both file cells on the
                                                            // first chunk only, and empty cells on continuation
                                                            // rows.
                                                            for (j = 0; j < arl1.Count; j++)
                                                            {
                                                                sb2.Length = 0;
                                                                cmpPIN = arl1[j].ToString();
                                                                sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                                                if (j == 0)
                                                                {
                                                                    sb2.Append("<td>o</td><td>o</td>");
                                                                }
                                                                else
                                                                {
                                                                    sb2.Append("<td></td><td></td>");
                                                                }
                                                                rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() +
                                                                             "</tr>");
                                                            }
                                                            // File-1-only rows: "o", then "-" when the net had
                                                            // an empty "2" record, and "x" otherwise.
                                                            for (j = 0; j < arl2.Count; j++)
                                                            {
                                                                sb2.Length = 0;
                                                                cmpPIN = arl2[j].ToString();
                                                                sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                                                if (j == 0)
                                                                {
                                                                    sb2.Append("<td>o</td>");
                                                                    if (intPat == 2)
                                                                    {
                                                                        sb2.Append("<td>-</td>");
                                                                    }
                                                                    else
                                                                    {
                                                                        sb2.Append("<td>x</td>");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    sb2.Append("<td></td><td></td>");
                                                                }
                                                                rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() +
                                                                             "</tr>");
                                                            }
                                                            // File-2-only rows: "-" when the net had an empty
                                                            // "1" record, and "x" otherwise, then "o".
                                                            for (j = 0; j < arl3.Count; j++)
                                                            {
                                                                sb2.Length = 0;
                                                                cmpPIN = arl3[j].ToString();
                                                                sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                                                if (j == 0)
                                                                {
                                                                    if (intPat == 1)
                                                                    {
                                                                        sb2.Append("<td>-</td>");
                                                                    }
                                                                    else
                                                                    {
                                                                        sb2.Append("<td>x</td>");
                                                                    }
                                                                    sb2.Append("<td>o</td>");
                                                                }
                                                                else
                                                                {
                                                                    sb2.Append("<td></td><td></td>");
                                                                }
                                                                rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() +
                                                                             "</tr>");
                                                            }
                                                        }

                                                        arl1.Clear();
                                                        arl2.Clear();
                                                        arl3.Clear();

                                                        wkPin = "";
                                                        if (value1.Length == 1 && value1[0] != "")
                                                        {
                                                            wkPin = value1[0];
                                                        }
                                                        if (value1.Length == 2)
                                                        {
                                                            if (value1[0] != "")
                                                            {
                                                                if (value1[0] != value1[1])
                                                                {
                                                                    wkPin = value1[0] + "(" + value1[1] + ")";
                                                                }
                                                                else
                                                                {
                                                                    wkPin = value1[0];
                                                                }
                                                            }
                                                            else
                                                            {
                                                                wkPin = value1[1];
                                                            }
                                                        }
                                                        intPat = 0;
                                                        break;
                                                        //---- 一致のとき
                                                    case "S":
                                                        // Shared pins wrap at 32 characters here, against 63
                                                        // in the printout, so the page holds narrower cells.
                                                        sb2.Length = 0;
                                                        for (j = 0; j < value1.Length; j++)
                                                        {
                                                            if (sb2.Length + value1[j].Length >= 32)
                                                            {
                                                                arl1.Add(sb2.ToString());
                                                                sb2.Length = 0;
                                                            }
                                                            if (j > 0)
                                                            {
                                                                sb2.Append(",");
                                                            }
                                                            sb2.Append(value1[j]);
                                                        }
                                                        if (sb2.Length > 0)
                                                        {
                                                            arl1.Add(sb2.ToString());
                                                        }
                                                        break;
                                                        //---- ファイル1にしかないとき
                                                    case "1":
                                                        sb2.Length = 0;
                                                        if (value1.Length == 1 && value1[0] == "")
                                                        {
                                                            intPat = 1;
                                                        }
                                                        else
                                                        {
                                                            for (j = 0; j < value1.Length; j++)
                                                            {
                                                                if (Compare.intCmpLayoutMode == 0)
                                                                {
                                                                    cmpPIN = strHTMLCmp + value1[j];
                                                                }
                                                                else
                                                                {
                                                                    cmpPIN = value1[j];
                                                                }
                                                                // One-sided pins wrap at 32 bytes in code page 932.
                                                                // Example: a 30-byte chunk plus the marker * and pin
                                                                // R5 (three bytes) reaches 33, so that pin starts a
                                                                // new row.
                                                                if (text.GetByteCount(sb2.ToString())
                                                                    + text.GetByteCount(cmpPIN.ToString()) >= 32)
                                                                {
                                                                    arl2.Add(sb2.ToString());
                                                                    sb2.Length = 0;
                                                                }
                                                                if (j > 0)
                                                                {
                                                                    sb2.Append(",");
                                                                }
                                                                sb2.Append(cmpPIN);
                                                            }
                                                        }
                                                        if (sb2.Length > 0)
                                                        {
                                                            arl2.Add(sb2.ToString());
                                                        }
                                                        break;
                                                        //---- ファイル2にしかないとき
                                                    case "2":
                                                        sb2.Length = 0;
                                                        if (value1.Length == 1 && value1[0] == "")
                                                        {
                                                            intPat = 2;
                                                        }
                                                        else
                                                        {
                                                            for (j = 0; j < value1.Length; j++)
                                                            {
                                                                if (Compare.intCmpLayoutMode == 0)
                                                                {
                                                                    cmpPIN = strHTMLCmp + value1[j];
                                                                }
                                                                else
                                                                {
                                                                    cmpPIN = value1[j];
                                                                }
                                                                if (text.GetByteCount(sb2.ToString())
                                                                    + text.GetByteCount(cmpPIN.ToString()) >= 32)
                                                                {
                                                                    arl3.Add(sb2.ToString());
                                                                    sb2.Length = 0;
                                                                }
                                                                if (j > 0)
                                                                {
                                                                    sb2.Append(",");
                                                                }
                                                                sb2.Append(cmpPIN);
                                                            }
                                                        }
                                                        if (sb2.Length > 0)
                                                        {
                                                            arl3.Add(sb2.ToString());
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    // The last net is still pending after the loop, so it is
                                    // written here with the same row format as above.
                                    if (wkPin != "")
                                    {
                                        sb2.Length = 0;
                                        sb2.Append("<td>" + wkPin + "</td><td></td>");
                                        if (intPat == 1)
                                        {
                                            sb2.Append("<td>" + cmpMoe + "</td>");
                                        }
                                        else
                                        {
                                            sb2.Append("<td></td>");
                                        }
                                        if (intPat == 2)
                                        {
                                            sb2.Append("<td>" + cmpMoe + "</td>");
                                        }
                                        else
                                        {
                                            sb2.Append("<td></td>");
                                        }
                                        rt.WriteLine("<tr bgcolor=\"#e0f0ff\">" + sb2.ToString() + "</tr>");

                                        for (j = 0; j < arl1.Count; j++)
                                        {
                                            sb2.Length = 0;
                                            cmpPIN = arl1[j].ToString();
                                            sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                            if (j == 0)
                                            {
                                                sb2.Append("<td>o</td><td>o</td>");
                                            }
                                            else
                                            {
                                                sb2.Append("<td></td><td></td>");
                                            }
                                            rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() + "</tr>");
                                        }
                                        for (j = 0; j < arl2.Count; j++)
                                        {
                                            sb2.Length = 0;
                                            cmpPIN = arl2[j].ToString();
                                            sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                            if (j == 0)
                                            {
                                                sb2.Append("<td>o</td>");
                                                if (intPat == 2)
                                                {
                                                    sb2.Append("<td>-</td>");
                                                }
                                                else
                                                {
                                                    sb2.Append("<td>x</td>");
                                                }
                                            }
                                            else
                                            {
                                                sb2.Append("<td></td><td></td>");
                                            }
                                            rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() + "</tr>");
                                        }
                                        for (j = 0; j < arl3.Count; j++)
                                        {
                                            sb2.Length = 0;
                                            cmpPIN = arl3[j].ToString();
                                            sb2.Append("<td></td><td>" + cmpPIN + "</td>");
                                            if (j == 0)
                                            {
                                                if (intPat == 1)
                                                {
                                                    sb2.Append("<td>-</td>");
                                                }
                                                else
                                                {
                                                    sb2.Append("<td>x</td>");
                                                }
                                                sb2.Append("<td>o</td>");
                                            }
                                            else
                                            {
                                                sb2.Append("<td></td><td></td>");
                                            }
                                            rt.WriteLine("<tr bgcolor=\"#f8f8ff\">" + sb2.ToString() + "</tr>");
                                        }
                                    }
                                }
                            }
                            // These closing tags end the last table block and the page.
                            rt.WriteLine("</table></td></tr></table>");
                            rt.WriteLine("</center>");
                            rt.WriteLine("</body>");
                            rt.WriteLine("</html>");
                            // Close flushes the text to the file. The finally block disposes the
                            // writer even when a write throws, and the outer catch then swallows
                            // the exception, which leaves whatever was already flushed in the
                            // file.
                            rt.Close();
                        }
                        finally
                        {
                            if (rt != null)
                            {
                                ((IDisposable) rt).Dispose();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
