/*
 * Runs the main window's menu and toolbar commands, switches between its work modes and loads the
 * files picked for each mode. Each mode button calls MenuChange and then TitleChange, because
 * TitleChange builds the title from the PrgSub.intProc value that MenuChange sets. The file-read
 * methods share one pattern: PrgSub.FormRead loads a path into slot 0 or 1, PrgSub.FormKaiseki
 * returns a format index that is mapped to a combo row, a parts file is loaded when one applies,
 * and PrgSub.NetListToObj then builds objects from the net list. PrgEnv.intLanguage values 0 to 3
 * pick English, Japanese, Chinese or Korean text. Most handlers catch every exception and do
 * nothing, so a failure shows no message.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;

namespace Smart_NET
{
    public partial class frmMain : Form
    {
        // 比較照合結果ファイルから読み込み
        private void loadCompToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cleared first so that a cancelled dialog leaves it empty and the check below skips
            // reading any file.
            Compare.strCompDatFile = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // With a language value outside 0 to 3 no case matches, and the dialog keeps its
            // default title.
            switch (PrgEnv.intLanguage)
            {
                case 0:     // 英語
                    openFileDialog1.Title = "Comparison Result Filename";
                    break;

                case 1:     // 日本語
                    openFileDialog1.Title = "比較照合結果ファイル名";
                    break;

                case 2:     // 中国語
                    openFileDialog1.Title = "比较对照结果文件名";
                    break;

                case 3:     // 韓国語
                    openFileDialog1.Title = "비교 조합 결과 파일명";
                    break;
            }

            // The dialog opens in the folder set as the comparison text output path.
            openFileDialog1.InitialDirectory = PrgEnv.strCmpTxOutFilePath;

            switch (PrgEnv.intLanguage)
            {
                case 0:     // 英語
                    // Each filter is a display-text|pattern pair; FilterIndex 1 below preselects
                    // the first pair, *.snc.
                    openFileDialog1.Filter = "Comparison Result Files|*.snc|All Files|*.*";
                    break;

                case 1:     // 日本語
                    openFileDialog1.Filter = "比較照合結果ファイル|*.snc|すべてのファイル|*.*";
                    break;

                case 2:     // 中国語
                    openFileDialog1.Filter = "比较对照结果文件|*.snc|全部的文|*.*";
                    break;

                case 3:     // 韓国語
                    openFileDialog1.Filter = "비교 조합 결과 파일|*.snc|모든 파일|*.*";
                    break;
            }

            openFileDialog1.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing folders does not change it.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowHelp = false;
            // CheckFileExists is off, so the dialog accepts a name that does not exist;
            // CompDatRead is left to deal with such a name.
            openFileDialog1.CheckFileExists = false;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Compare.strCompDatFile = openFileDialog1.FileName;
            }

            // Disposing here is safe for the steps below because the chosen path was already
            // copied into Compare.strCompDatFile.
            openFileDialog1.Dispose();

            if (Compare.strCompDatFile != "")
            {
                // CompDatRead reads the file named in Compare.strCompDatFile; the result form
                // opens only when it returns true.
                bool flg = Compare.CompDatRead();

                if (flg)
                {
                    frmComp fComp = new frmComp();
                    // intMode is set before ShowDialog so frmComp knows it is showing results
                    // loaded from a file; the form is modal and owned by this window.
                    fComp.intMode = 1;

                    fComp.ShowDialog(this);
                }
            }
        }

        // 終了
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close ends the main form, and any closing handlers run as part of it.
            Close();
        }
        
        // チェックボックス
        private void checkToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        // A-Pinコンバート
        private void aPinConvToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        // 変換
        private void conversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode 1 selects the conversion panel; TitleChange runs afterwards so the title shows
            // the new mode.
            MenuChange(1);
            TitleChange();
        }

        // 比較照合
        private void comparisonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode 2 is comparison; the same order as the other mode handlers keeps the title in
            // step with PrgSub.intProc.
            MenuChange(2);
            TitleChange();
        }
        
        // 結合
        private void uniteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode 4 selects the unite panel.
            MenuChange(4);
            TitleChange();
        }

        // 分離
        private void separationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode 5 selects the separation panel.
            MenuChange(5);
            TitleChange();
        }
                
        // オプション
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmOption fOption = new frmOption();

                fOption.ShowDialog(this);
                // LanguageSet runs only after the modal options dialog closes, so a language
                // chosen there takes effect on this window at once.
                LanguageSet();
            }
            catch
            {
            }
        }
        
        // ヘルプ
        private void helpFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is opened by bare name through the shell. If that throws, the menu
                // item is disabled so it is not tried again while the program runs.
                Process.Start("SmartNetHelp.chm");
            }
            catch
            {
                helpFileToolStripMenuItem.Enabled = false;

                return;
            }
        }

        // バージョン情報
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strBuff = "";

                try
                {
                    // PhpAccess is sent the query "a=version" and its reply is parsed as a number;
                    // a reply that does not parse throws, and the inner catch drops it without any
                    // message.
                    strBuff = PrgEnv.PhpAccess("a=version");
                    double dOneVer = double.Parse(strBuff);

                    // The notice shows only when intLicenseSw is 2 and the server version is
                    // strictly higher than PrgSub.strVersion; for example, 2.1 against 2.0 shows
                    // it, and 2.0 against 2.0 shows nothing.
                    if (PrgEnv.intLicenseSw == 2 && dOneVer > double.Parse(PrgSub.strVersion))
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                MessageBox.Show("The version that Smart-NET is new was released.\nIt is latest version " + dOneVer.ToString() + ".\nWe will separately guide the download destination.", "Information to customer who contracts support during year");
                                break;

                            case 1:     // 日本語
                                MessageBox.Show("Smart-NETの新しいバージョンがリリースされました。\n最新バージョン" + dOneVer.ToString() + "です。\nダウンロード先は別途ご案内しております。", "年間サポートご契約のお客様へ");
                                break;

                            case 2:     // 中国語
                                MessageBox.Show("Smart-NET的新的版本被发布。\n是最新版本" + dOneVer.ToString() + "。\n下载处另外向导着。", "年间对支持契约的顾客的通知");
                                break;

                            case 3:     // 韓国語
                                MessageBox.Show("Smart-NET가 새로운 버전이 릴리즈되었습니다.\n최신 버전 " + dOneVer.ToString() + "입니다.\n다운로드처는 별도 안내하고 있습니다.", "년간 서포트 계약의 손님에의 통지");
                                break;
                        }
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        
        // フォーマットリスト
        private void formatListFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The format list is shown modally; any exception it raises is swallowed.
                frmFormList formFormList = new frmFormList();
                formFormList.ShowDialog(this);
            }
            catch
            {
            }
        }

        // パスワードの入力
        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmPass fPass = new frmPass();

                fPass.ShowDialog(this);
                // After the password dialog, a license version or date state of 1 or 3 resets the
                // title to the bare name. This matches TitleChange, which adds no license text for
                // those values, but it also drops the mode suffix until TitleChange runs again.
                if (PrgEnv.intLicenseVer == 1 || PrgEnv.intLicenseVer == 3 || PrgEnv.intLicenseDt == 1 || PrgEnv.intLicenseDt == 3)
                {
                    this.Text = "Smart-NET";
                }
            }
            catch
            {
            }
        }
        
        // ライセンス管理サーバの設定    
        private void lansettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the license server settings modally; nothing on this form is refreshed
                // afterwards.
                frmFltLic fFltLic = new frmFltLic();
                fFltLic.ShowDialog(this);
            }
            catch
            {
            }
        }

        // 製品情報・購入
        private void prchsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmInfo fInfo = new frmInfo();

                fInfo.ShowDialog(this);
            }
            catch
            {
            }
        }

        // ライセンス情報ページ
        private void linkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // PrgSub.HpOpen opens the license information page; any exception it throws is
                // swallowed.
                PrgSub.HpOpen();
            }
            catch
            {
            }
        }
        
        // バージョン情報
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmAbout fAbt = new frmAbout();

                fAbt.ShowDialog(this);
            }
            catch
            {
            }
        }
       
        // 変換
        private void toolStripBtnConversion_Click(object sender, EventArgs e)
        {
            MenuChange(1);
            TitleChange();
        }

        // 比較照合
        private void toolStripBtnComparison_Click(object sender, EventArgs e)
        {
            MenuChange(2);
            TitleChange();
        }

        // 編集
        private void toolStripBtnEdit_Click(object sender, EventArgs e)
        {
            MenuChange(3);
            TitleChange();
        }
        
        // 印刷
        private void toolStripBtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing does nothing until an edit file name has been entered.
                if (txtEdtFileName.Text != "")
                {
                    // The trimmed path is read for printing before the counters below are reset.
                    PrtFileRead(txtEdtFileName.Text.Trim());

                    // The index and page counters are fields on the form, so they are set back to
                    // zero before each new preview.
                    intPrintIdx = 0;
                    intPrintPage = 0;

                    // A new 10-point font is created on each print, and the field keeps the latest
                    // one.
                    printFont = new System.Drawing.Font("ＭＳ Ｐゴシック", 10.0F);

                    // The using block disposes only the preview dialog; printDocument1 belongs to
                    // the form and is reused.
                    using (SelectPrintPreviewDialog printPreviewDialog1 = new SelectPrintPreviewDialog())
                    {
                        printPreviewDialog1.Document = this.printDocument1;
                        printPreviewDialog1.AutoClose = true;
                        string strJob;
                        // The job name is "Smart-NET_" followed by year, month and day as eight
                        // digits, an underscore, and hour, minute and second as six digits in
                        // 24-hour time.
                        strJob = "Smart-NET_";
                        strJob += DateTime.Now.ToString("yyyy");
                        strJob += DateTime.Now.ToString("MM");
                        strJob += DateTime.Now.ToString("dd");
                        strJob += "_";
                        strJob += DateTime.Now.ToString("HH");
                        strJob += DateTime.Now.ToString("mm");
                        strJob += DateTime.Now.ToString("ss");

                        printPreviewDialog1.Document.DocumentName = strJob;
                        // The preview is shown modally without an owner window; AutoClose is set
                        // above.
                        printPreviewDialog1.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }

        // チェック
        private void toolStripBtnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the check options dialog modally; the Check button is enabled only in
                // start and conversion modes.
                frmOptChk fOptChk = new frmOptChk();

                fOptChk.ShowDialog(this);
            }
            catch
            {
            }
        }
        
        // A-Pinコンバート
        private void toolStripBtnAPinConv_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the A-Pin conversion options modally; MenuChange disables this button in
                // edit, unite and separation modes.
                frmOptConv fOptConv = new frmOptConv();

                fOptConv.ShowDialog(this);
            }
            catch
            {
            }
        }
        
        // テストピン
        private void toolStripBtnTestPin_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the test pin options; MenuChange enables this button only in comparison
                // mode.
                frmOptTest fOptTest = new frmOptTest();

                fOptTest.ShowDialog(this);
            }
            catch
            {
            }
        }


        // 表示メニューの見え方の変更
        public void MenuChange(int intMode)
        {
            try
            {
                
                // Every mode except the start screen first calls PrgEnv.PassDtCheck.
                if (intMode > 0)
                {
                    PrgEnv.PassDtCheck();
                }

                // Mode 0 resets every panel's inputs each time and leaves PrgSub.intProc
                // unchanged. Modes 1 to 5 act only when the mode actually changes, so choosing the
                // current mode again keeps what was entered. Any other value does nothing after
                // PassDtCheck.
                switch (intMode)
                {
                    case 0:     // スタート

                        pnlStart.Visible = true;
                        pnlComparison.Visible = false;
                        pnlEdit.Visible = false;
                        pnlConversion.Visible = false;
                        pnlUnite.Visible = false;
                        pnlSeparation.Visible = false;

                        toolStripBtnCheck.Enabled = true;
                        toolStripBtnAPinConv.Enabled = true;
                        toolStripBtnTestPin.Enabled = false;

                        txtSrcFileName.Text = "";
                        txtDstFileName.Text = "";
                        cmbSrcForm.SelectedIndex = -1;
                        // Preselects the last used output format. PrgEnv.intLstForm is turned into
                        // a format name by strIdxToForm, and that name into a combo row by
                        // htbFormToLstIdx. A negative value, or one at or above intFormGroupIdx,
                        // leaves the combo with no selection.
                        if (PrgEnv.intLstForm >= 0 && PrgEnv.intLstForm < PrgSub.intFormGroupIdx)
                        {
                            // If the name has no entry, the lookup or the cast throws, and the
                            // outer catch skips every reset after this line.
                            cmbDstForm.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgEnv.intLstForm]];
                        }
                        else
                        {
                            cmbDstForm.SelectedIndex = -1;
                        }
                        // -1 stands for "no format chosen" in both the combos and these shared
                        // indexes.
                        PrgSub.intSrcForm = -1;
                        PrgEnv.intDstForm = -1;

                        txtCmpFileName1.Text = "";
                        txtCmpFileName2.Text = "";
                        cmbCmpForm1.SelectedIndex = -1;
                        cmbCmpForm2.SelectedIndex = -1;
                        PrgSub.intCmpForm1 = -1;
                        PrgSub.intCmpForm2 = -1;
                        txtCmpFileInfo1.Text = "";
                        txtCmpFileInfo2.Text = "";

                        txtEdtFileName.Text = "";

                        txtUntFileName1.Text = "";
                        txtUntFileName2.Text = "";
                        txtUntFileName.Text = "";
                        cmbUntForm1.SelectedIndex = -1;
                        cmbUntForm2.SelectedIndex = -1;
                        cmbUntForm.SelectedIndex = -1;
                        PrgSub.intUntForm1 = -1;
                        PrgSub.intUntForm2 = -1;
                        PrgEnv.intUntForm = -1;

                        cmbSepForm.SelectedIndex = -1;
                        cmbSepForm1.SelectedIndex = -1;
                        cmbSepForm2.SelectedIndex = -1;
                        PrgSub.intSepForm = -1;
                        PrgEnv.intSepForm1 = -1;
                        PrgEnv.intSepForm2 = -1;

                        break;

                    // The conversion panel is reset only on entry from another mode.
                    case 1:     // 変換

                        if (PrgSub.intProc != 1)
                        {
                            PrgSub.intProc = 1;

                            pnlStart.Visible = false;
                            pnlComparison.Visible = false;
                            pnlEdit.Visible = false;
                            pnlConversion.Visible = true;
                            pnlUnite.Visible = false;
                            pnlSeparation.Visible = false;

                            toolStripBtnCheck.Enabled = true;
                            toolStripBtnAPinConv.Enabled = true;
                            toolStripBtnTestPin.Enabled = false;

                            txtSrcFileName.Text = "";
                            txtDstFileName.Text = "";
                            cmbSrcForm.SelectedIndex = -1;
                            if (PrgEnv.intLstForm >= 0 && PrgEnv.intLstForm < PrgSub.intFormGroupIdx)
                            {
                                cmbDstForm.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgEnv.intLstForm]];
                            }
                            else
                            {
                                cmbDstForm.SelectedIndex = -1;
                            }

                            PrgSub.intSrcForm = -1;
                            PrgEnv.intDstForm = -1;

                            txtSrcFileInfo.Text = "";
                            txtDstFileInfo.Text = "";
                            txtSrcFileData.Text = "";
                            txtDstFileData.Text = "";
                            // The convert button starts disabled each time the mode is entered.
                            btnHenkan.Enabled = false;

                            // Both shared line lists are emptied on each mode entry, so data read
                            // for the previous mode is not carried over.
                            PrgSub.arlFormLine.Clear();
                            PrgSub.arlFormLine2.Clear();
                        }

                        break;

                    case 2:     // 比較照合

                        if (PrgSub.intProc != 2)
                        {
                            PrgSub.intProc = 2;

                            pnlStart.Visible = false;
                            pnlConversion.Visible = false;
                            pnlEdit.Visible = false;
                            pnlComparison.Visible = true;
                            pnlUnite.Visible = false;
                            pnlSeparation.Visible = false;

                            // In comparison mode the Check button is disabled and Test Pin is
                            // enabled, the only mode where that happens.
                            toolStripBtnCheck.Enabled = false;
                            toolStripBtnAPinConv.Enabled = true;
                            toolStripBtnTestPin.Enabled = true;

                            txtCmpFileName1.Text = "";
                            txtCmpFileName2.Text = "";
                            // The buttons for editing the compared files start disabled, along
                            // with Compare.
                            btnEdtFileName1.Enabled = false;
                            btnEdtFileName2.Enabled = false;
                            cmbCmpForm1.SelectedIndex = -1;
                            cmbCmpForm2.SelectedIndex = -1;
                            txtCmpFileInfo1.Text = "";
                            txtCmpFileInfo2.Text = "";
                            btnCmp.Enabled = false;

                            PrgSub.arlFormLine.Clear();
                            PrgSub.arlFormLine2.Clear();
                        }

                        break;

                    case 3:     // 編集

                        // Edit mode disables all three option buttons.
                        if (PrgSub.intProc != 3)
                        {
                            PrgSub.intProc = 3;

                            pnlStart.Visible = false;
                            pnlConversion.Visible = false;
                            pnlComparison.Visible = false;
                            pnlEdit.Visible = true;
                            pnlUnite.Visible = false;
                            pnlSeparation.Visible = false;

                            toolStripBtnCheck.Enabled = false;
                            toolStripBtnAPinConv.Enabled = false;
                            toolStripBtnTestPin.Enabled = false;

                            txtEdtFileName.Text = "";
                            // The Open and Print Preview buttons in the edit panel start disabled.
                            btnEdtOpen.Enabled = false;
                            btnPrtPrv.Enabled = false;

                            PrgSub.arlFormLine.Clear();
                            PrgSub.arlFormLine2.Clear();
                        }

                        break;

                    case 4:     // 結合

                        // On entry to unite mode, both input files and the output file are
                        // cleared, with their format indexes set to -1.
                        if (PrgSub.intProc != 4)
                        {
                            PrgSub.intProc = 4;

                            pnlStart.Visible = false;
                            pnlComparison.Visible = false;
                            pnlEdit.Visible = false;
                            pnlConversion.Visible = false;
                            pnlUnite.Visible = true;
                            pnlSeparation.Visible = false;

                            toolStripBtnCheck.Enabled = false;
                            toolStripBtnAPinConv.Enabled = false;
                            toolStripBtnTestPin.Enabled = false;

                            txtUntFileName1.Text = "";
                            txtUntFileName2.Text = "";
                            txtUntFileName.Text = "";
                            cmbUntForm1.SelectedIndex = -1;
                            cmbUntForm2.SelectedIndex = -1;
                            cmbUntForm.SelectedIndex = -1;
                            PrgSub.intUntForm1 = -1;
                            PrgSub.intUntForm2 = -1;
                            PrgEnv.intUntForm = -1;
                            btnUnite.Enabled = false;

                            PrgSub.arlFormLine.Clear();
                            PrgSub.arlFormLine2.Clear();
                        }

                        break;

                    case 5:     // 分離
                        // On entry to separation mode, the source file and both output files are
                        // cleared, with their format indexes set to -1.
                        if (PrgSub.intProc != 5)
                        {
                            PrgSub.intProc = 5;

                            pnlStart.Visible = false;
                            pnlComparison.Visible = false;
                            pnlEdit.Visible = false;
                            pnlConversion.Visible = false;
                            pnlUnite.Visible = false;
                            pnlSeparation.Visible = true;

                            toolStripBtnCheck.Enabled = false;
                            toolStripBtnAPinConv.Enabled = false;
                            toolStripBtnTestPin.Enabled = false;

                            txtSepFileName.Text = "";
                            txtSepFileName1.Text = "";
                            txtSepFileName2.Text = "";
                            cmbSepForm.SelectedIndex = -1;
                            cmbSepForm1.SelectedIndex = -1;
                            cmbSepForm2.SelectedIndex = -1;
                            PrgSub.intSepForm = -1;
                            PrgEnv.intSepForm1 = -1;
                            PrgEnv.intSepForm2 = -1;
                            btnSeparation.Enabled = false;

                            PrgSub.arlFormLine.Clear();
                            PrgSub.arlFormLine2.Clear();
                        }

                        break;

                }
            }
            catch
            {
            }
        }

        // タイトルを状態に応じて変える
        public void TitleChange()
        {
            string strTitle = "";


            try
            {
                // strLicStt holds the license suffix; if it stays empty, the limit message is used
                // in its place.
                string strRun = "";
                string strLicStt = "";
                int intCod = 0;


                // GetRegCode2Info fills strRun with a timestamp string and fills intCod, which is
                // later reused as the count of free runs left.
                PrgEnv.GetRegCode2Info(ref strRun, ref intCod);

                // strRun must start with 14 digits in year-month-day-hour-minute-second order
                // (characters 0–3, 4–5, 6–7, 8–9, 10–11, 12–13). A shorter or non-numeric value
                // throws here, and the title stays as it was.
                DateTime dtRun = new DateTime(int.Parse(strRun.Substring(0, 4)), int.Parse(strRun.Substring(4, 2)), int.Parse(strRun.Substring(6, 2)), int.Parse(strRun.Substring(8, 2)), int.Parse(strRun.Substring(10, 2)), int.Parse(strRun.Substring(12, 2)));
                // If the stored time is later than now, the span is negative and the flag below
                // stays false.
                TimeSpan tSpan = DateTime.Now - dtRun;

                bool intFlag = false;

                // The plain trial label appears once 5 seconds have passed since the recorded run.
                if (tSpan.TotalSeconds >= 5)
                {
                    intFlag = true;
                }

                // The title is built up in a local variable and assigned only at the end, so an
                // exception midway never leaves a half-built title.
                strTitle = "Smart-NET";

                switch (PrgEnv.intLanguage)
                {
                    case 0:     // 英語

                        // No license text is added when either the version state or the date state
                        // is 1 or 3.
                        if (PrgEnv.intLicenseVer != 1 && PrgEnv.intLicenseVer != 3 && PrgEnv.intLicenseDt != 1 && PrgEnv.intLicenseDt != 3)
                        {
                            // Without a floating license the text comes from the free-run counter;
                            // with one, it comes from the floating status code.
                            if (!PrgEnv.bolFltEnable)
                            {
                                if (PrgEnv.intLicenseVer == 0 && PrgEnv.intLicenseDt == 0 && PrgEnv.intRunCount <= PrgEnv.int10FreeCntIdx)
                                {
                                    // Runs left = int10FreeCntIdx − intRunCount; for example, 10 −
                                    // 7 shows 3. Because the test is <=, equal values still take
                                    // this branch and show 0.
                                    intCod = PrgEnv.int10FreeCntIdx - PrgEnv.intRunCount;
                                    strLicStt = "(It can use it without Pin limitation of " + (intCod).ToString() + " times)";
                                }
                                else
                                {
                                    // Once the free runs are used up, the plain trial label
                                    // appears only after the delay checked above.
                                    if (intFlag)
                                    {
                                        strLicStt = "(Trial version)";
                                    }
                                }
                            }
                            else
                            {
                                // Status codes: 1 means too many licenses in use, 2 a timeout, 3
                                // or above no connection, and -1 waiting for authentication. The
                                // ranges do not overlap, so at most one text is set; 0 and other
                                // negative values add nothing.
                                if (PrgEnv.intFltLicStt == 1)
                                {
                                    strLicStt = "(Floating License is number over of licenses)";
                                }

                                if (PrgEnv.intFltLicStt == 2)
                                {
                                    strLicStt = "(Floating License is timeout)";
                                }

                                if (PrgEnv.intFltLicStt >= 3)
                                {
                                    strLicStt = "(Floating License cannot connection)";
                                }

                                if (PrgEnv.intFltLicStt == -1)
                                {
                                    strLicStt = "(Floating License is waiting for attestation)";
                                }
                            }
                        }
                        break;

                    case 1:     // 日本語

                        // Same rules as the English case, with Japanese text.
                        if (PrgEnv.intLicenseVer != 1 && PrgEnv.intLicenseVer != 3 && PrgEnv.intLicenseDt != 1 && PrgEnv.intLicenseDt != 3)
                        {
                            if (!PrgEnv.bolFltEnable)
                            {
                                if (PrgEnv.intLicenseVer == 0 && PrgEnv.intLicenseDt == 0 && PrgEnv.intRunCount <= PrgEnv.int10FreeCntIdx)
                                {
                                    intCod = PrgEnv.int10FreeCntIdx - PrgEnv.intRunCount;
                                    strLicStt = "(試用版 あと" + (intCod).ToString() + "回Pin数制限無しで使用できます)";
                                }
                                else
                                {
                                    if (intFlag)
                                    {
                                        strLicStt = "(試用版)";
                                    }
                                }
                            }
                            else
                            {
                                if (PrgEnv.intFltLicStt == 1)
                                {
                                    strLicStt = "(フローティングライセンス数オーバー)";
                                }

                                if (PrgEnv.intFltLicStt == 2)
                                {
                                    strLicStt = "(フローティングライセンスタイムアウト)";
                                }

                                if (PrgEnv.intFltLicStt >= 3)
                                {
                                    strLicStt = "(フローティングライセンス接続不可)";
                                }

                                if (PrgEnv.intFltLicStt == -1)
                                {
                                    strLicStt = "(フローティングライセンス認証待ち)";
                                }
                            }
                        }
                        break;

                    case 2:     // 中国語

                        // Same rules as the English case, with Chinese text.
                        if (PrgEnv.intLicenseVer != 1 && PrgEnv.intLicenseVer != 3 && PrgEnv.intLicenseDt != 1 && PrgEnv.intLicenseDt != 3)
                        {
                            if (!PrgEnv.bolFltEnable)
                            {
                                if (PrgEnv.intLicenseVer == 0 && PrgEnv.intLicenseDt == 0 && PrgEnv.intRunCount <= PrgEnv.int10FreeCntIdx)
                                {
                                    intCod = PrgEnv.int10FreeCntIdx - PrgEnv.intRunCount;
                                    strLicStt = "(试用版 还有没有" + (intCod).ToString() + "次Pin数限制就能使用)";
                                }
                                else
                                {
                                    if (intFlag)
                                    {
                                        strLicStt = "(试用版)";
                                    }
                                }
                            }
                            else
                            {
                                if (PrgEnv.intFltLicStt == 1)
                                {
                                    strLicStt = "(漂浮的许可数目越过)";
                                }

                                if (PrgEnv.intFltLicStt == 2)
                                {
                                    strLicStt = "(漂浮的许可时间已过)";
                                }

                                if (PrgEnv.intFltLicStt >= 3)
                                {
                                    strLicStt = "(漂浮的许可连续不可)";
                                }

                                if (PrgEnv.intFltLicStt == -1)
                                {
                                    strLicStt = "(等待漂浮的许可认证)";
                                }
                            }
                        }
                        break;

                    case 3:     // 韓国語

                        // Same rules as the English case, with Korean text.
                        if (PrgEnv.intLicenseVer != 1 && PrgEnv.intLicenseVer != 3 && PrgEnv.intLicenseDt != 1 && PrgEnv.intLicenseDt != 3)
                        {
                            if (!PrgEnv.bolFltEnable)
                            {
                                if (PrgEnv.intLicenseVer == 0 && PrgEnv.intLicenseDt == 0 && PrgEnv.intRunCount <= PrgEnv.int10FreeCntIdx)
                                {
                                    intCod = PrgEnv.int10FreeCntIdx - PrgEnv.intRunCount;
                                    strLicStt = "(테스트판 앞으로" + (intCod).ToString() + "회 Pin수제한 없음으로 사용할 수 있습니다)";
                                }
                                else
                                {
                                    if (intFlag)
                                    {
                                        strLicStt = "(테스트판)";
                                    }
                                }
                            }
                            else
                            {
                                if (PrgEnv.intFltLicStt == 1)
                                {
                                    strLicStt = "(플로팅 라이센스수오버)";
                                }

                                if (PrgEnv.intFltLicStt == 2)
                                {
                                    strLicStt = "(플로팅 라이센스 타임 아웃)";
                                }

                                if (PrgEnv.intFltLicStt >= 3)
                                {
                                    strLicStt = "(플로팅 라이센스 접속 불가)";
                                }

                                if (PrgEnv.intFltLicStt == -1)
                                {
                                    strLicStt = "(플로팅 라이센스 인증 대기)";
                                }
                            }
                        }
                        break;
                }
              

                // A license suffix takes priority; the form's strLicLimMsg is added in parentheses
                // only when no suffix was set.
                if (strLicStt != "")
                {
                    strTitle += strLicStt;
                }
                else
                {
                    if (strLicLimMsg != "")
                    {
                        strTitle += "(" + strLicLimMsg + ")";
                    }
                }

                // The mode name is added last, chosen by PrgSub.intProc; mode 0 (start) adds
                // nothing.
                switch (PrgSub.intProc)
                {
                    case 1:     // 変換

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                strTitle += " - Conversion";
                                break;

                            case 1:     // 日本語
                                strTitle += " - 変換";
                                break;

                            case 2:     // 中国語
                                strTitle += " - 变换";
                                break;

                            case 3:     // 韓国語
                                strTitle += " - 변환";
                                break;
                        }

                        break;

                    case 2:     // 比較照合

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                strTitle += " - Comparison";
                                break;

                            case 1:     // 日本語
                                strTitle += " - 比較照合";
                                break;

                            case 2:     // 中国語
                                strTitle += " - 比较对照";
                                break;

                            case 3:     // 韓国語
                                strTitle += " - 비교 조합";
                                break;
                        }

                        break;

                    case 3:     // 編集

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                strTitle += " - Edit";
                                break;

                            case 1:     // 日本語
                                strTitle += " - 編集";
                                break;

                            case 2:     // 中国語
                                strTitle += " - 编辑";
                                break;

                            case 3:     // 韓国語
                                strTitle += " - 편집";
                                break;
                        }

                        break;

                    case 4:     // 結合

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                strTitle += " - Unite";
                                break;

                            case 1:     // 日本語
                                strTitle += " - 結合";
                                break;

                            case 2:     // 中国語
                                strTitle += " - 结合";
                                break;

                            case 3:     // 韓国語
                                strTitle += " - 결합";
                                break;
                        }

                        break;

                    case 5:     // 分離

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                strTitle += " - Separation";
                                break;

                            case 1:     // 日本語
                                strTitle += " - 分離";
                                break;

                            case 2:     // 中国語
                                strTitle += " - 分离";
                                break;

                            case 3:     // 韓国語
                                strTitle += " - 분리";
                                break;
                        }

                        break;
                }
                
                // This is the only place the title is written, so any failure above leaves the
                // previous title in place.
                this.Text = strTitle;

            }
            catch
            {
            }
        }

        // ソースファイルの読み込み
        public void SrcFileRead()
        {
            string strDir;

            try
            {
                // The trimmed name is stored in the form's field before reading; later steps read
                // the text box again.
                strSrcFileName = txtSrcFileName.Text.Trim();

                // FormRead loads the file into slot 0. If it returns false, nothing else happens,
                // not even creating the destination name.
                if (PrgSub.FormRead(0, txtSrcFileName.Text.Trim()) == true)
                {
                    // FormKaiseki returns the detected format index, or a negative value for a
                    // file it cannot convert.
                    PrgSub.intSrcForm = PrgSub.FormKaiseki(0);

                    if (PrgSub.intSrcForm >= 0)
                    {
                        // Format indexes at or above intFormGroupIdx have no combo row, so the
                        // selection is cleared, but the parts file and net list steps below still
                        // run.
                        if (PrgSub.intSrcForm < PrgSub.intFormGroupIdx)
                        {
                            cmbSrcForm.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intSrcForm]];
                        }
                        else
                        {
                            cmbSrcForm.SelectedIndex = -1;
                        }

                        // The parts number is kept in PrgSub.intSrcParts; a negative value means
                        // there is no parts file to load.
                        if ((PrgSub.intSrcParts = PrgSub.PartsFileCheck(PrgSub.intSrcForm)) >= 0)
                        {
                            PartsFileInput(0, PrgSub.intSrcParts);
                        }
                    }
                    else
                    {
                        cmbSrcForm.SelectedIndex = -1;

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語
                                MessageBox.Show("This file cannot convert.");
                                break;

                            case 1:     // 日本語
                                MessageBox.Show("変換出来ないファイルです。");
                                break;

                            case 2:     // 中国語
                                MessageBox.Show("是不能变换的文件。");
                                break;

                            case 3:     // 韓国語
                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }

                    // Output folder: the folder of the current destination name if there is one,
                    // otherwise PrgEnv.strDstFilePath. If that is an empty string, the source
                    // file's folder is used. For example, a destination name with no folder part
                    // gives "" and falls back to the source folder.
                    if (txtDstFileName.Text.Trim() == "")
                    {
                        strDir = PrgEnv.strDstFilePath;
                    }
                    else
                    {
                        strDir = Path.GetDirectoryName(txtDstFileName.Text.Trim());
                    }

                    if (strDir == "")
                    {
                        strDir = Path.GetDirectoryName(txtSrcFileName.Text.Trim());
                    }

                    // The destination name is rebuilt even when the format was not recognised.
                    DstFileNameCreate(strDir);

                    if (PrgSub.intSrcForm >= 0)
                    {
                        // The last argument tells the source read (1) apart from the two
                        // comparison reads (11 and 12).
                        PrgSub.NetListToObj(0, PrgSub.intSrcForm, 1);
                    }
                }
            }
            catch
            {
            }
        }

        // 比較照合（１）の読み込み
        public void CmpFile1Read()
        {
            FileInfo finfTemp;

            try
            {
                // The pin count and size are reset before reading, so a failed read leaves both at
                // zero.
                PrgSub.intFile1PinSuu = 0;
                PrgSub.lngFile1Size = 0;

                // Unlike the source read, the name is used as typed, without Trim.
                strCmpFileName1 = txtCmpFileName1.Text;

                if (PrgSub.FormRead(0, txtCmpFileName1.Text) == true)
                {
                    txtCmpFileInfo1.Text = "";

                    PrgSub.intCmpForm1 = PrgSub.FormKaiseki(0);

                    // A negative format index clears the combo and shows the "cannot convert"
                    // message in the current language.
                    if (PrgSub.intCmpForm1 < 0)
                    {
                        cmbCmpForm1.SelectedIndex = -1;

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語

                                MessageBox.Show("This file cannot convert.");
                                break;

                            case 1:     // 日本語

                                MessageBox.Show("変換出来ないファイルです。");
                                break;

                            case 2:     // 中国語

                                MessageBox.Show("是不能变换的文件。");
                                break;

                            case 3:     // 韓国語

                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }
                    else
                    {
                        // For an index with no combo row, the combo keeps its previous selection.
                        if (PrgSub.intCmpForm1 < PrgSub.intFormGroupIdx)
                        {
                            cmbCmpForm1.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intCmpForm1]];
                        }

                        int intPartsNo;

                        // Parts data for comparison file 1 goes into slot 0, the same slot
                        // FormRead used.
                        if ((intPartsNo = PrgSub.PartsFileCheck(PrgSub.intCmpForm1)) >= 0)
                        {
                            PartsFileInput(0, intPartsNo);
                        }
                    }

                    // The size is read whenever FormRead succeeds, even for an unrecognised
                    // format; if the file cannot be opened for its length, the catch leaves it at
                    // zero.
                    finfTemp = new FileInfo(strCmpFileName1);
                    PrgSub.lngFile1Size = finfTemp.Length;

                    if (PrgSub.intCmpForm1 >= 0)
                    {
                        // Net list objects for comparison file 1 are built with slot 0 and tag 11.
                        PrgSub.NetListToObj(0, PrgSub.intCmpForm1, 11);
                    }
                }
            }
            catch
            {
            }
        }

        // 比較照合（２）の読み込み
        public void CmpFile2Read()
        {
            FileInfo finfTemp;

            try
            {
                // Mirrors CmpFile1Read for the second file: slot 1, PrgSub.intFile2PinSuu and
                // PrgSub.lngFile2Size.
                PrgSub.intFile2PinSuu = 0;
                PrgSub.lngFile2Size = 0;

                strCmpFileName2 = txtCmpFileName2.Text;

                // Slot 1 keeps the second file's data apart from the first file's in slot 0.
                if (PrgSub.FormRead(1, txtCmpFileName2.Text) == true)
                {
                    txtCmpFileInfo2.Text = "";

                    PrgSub.intCmpForm2 = PrgSub.FormKaiseki(1);

                    if (PrgSub.intCmpForm2 < 0)
                    {
                        cmbCmpForm2.SelectedIndex = -1;

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語

                                MessageBox.Show("This file cannot convert.");
                                break;

                            case 1:     // 日本語

                                MessageBox.Show("変換出来ないファイルです。");
                                break;

                            case 2:     // 中国語

                                MessageBox.Show("是不能变换的文件。");
                                break;

                            case 3:     // 韓国語

                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }
                    else
                    {
                        if (PrgSub.intCmpForm2 < PrgSub.intFormGroupIdx)
                        {
                            cmbCmpForm2.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intCmpForm2]];
                        }

                        int intPartsNo;

                        if ((intPartsNo = PrgSub.PartsFileCheck(PrgSub.intCmpForm2)) >= 0)
                        {
                            // Parts data for the second file also goes into slot 1.
                            PartsFileInput(1, intPartsNo);
                        }
                    }

                    finfTemp = new FileInfo(strCmpFileName2);
                    PrgSub.lngFile2Size = finfTemp.Length;

                    if (PrgSub.intCmpForm2 >= 0)
                    {
                        // Tag 12 marks the second comparison file when its net list objects are
                        // built.
                        PrgSub.NetListToObj(1, PrgSub.intCmpForm2, 12);
                    }
                }
            }
            catch
            {
            }
        }

        // 結合（１）の読み込み
        public void UntFile1Read()
        {
            try
            {
                // The first unite input is read into slot 0, like the source and comparison file
                // 1.
                if (PrgSub.FormRead(0, txtUntFileName1.Text.Trim()) == true)
                {
                    PrgSub.intUntForm1 = PrgSub.FormKaiseki(0);

                    if (PrgSub.intUntForm1 < 0)
                    {
                        cmbUntForm1.SelectedIndex = -1;

                        switch (PrgEnv.intLanguage)
                        {
                            case 0:     // 英語

                                MessageBox.Show("This file cannot convert.");
                                break;

                            case 1:     // 日本語

                                MessageBox.Show("変換出来ないファイルです。");
                                break;

                            case 2:     // 中国語

                                MessageBox.Show("是不能变换的文件。");
                                break;

                            case 3:     // 韓国語

                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }
                    else
                    {
                        if (PrgSub.intUntForm1 < PrgSub.intFormGroupIdx)
                        {
                            // As in the other reads, an index with no combo row leaves the combo
                            // as it was.
                            cmbUntForm1.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intUntForm1]];
                        }

                        int intPartsNo;

                        if ((intPartsNo = PrgSub.PartsFileCheck(PrgSub.intUntForm1)) >= 0)
                        {
                            PartsFileInput(0, intPartsNo);
                        }
                    }
                }

                // Called even when FormRead fails, so the output name is always regenerated from
                // the current inputs.
                UntFileNameCreate();
            }
            catch
            {
            }
        }

    }
}
