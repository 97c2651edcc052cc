/*
 * Event handlers for the compare, edit/print, unite and separate tabs of the main window. On each
 * tab, file-path boxes are filled from open or folder dialogs, or by dropping files on panels.
 * Semiconductor-form combo boxes are translated into indexes held as static fields on PrgSub and
 * PrgEnv, where -1 means none chosen. After every input change the handlers re-test whether all
 * paths are filled and all indexes are non-negative, and enable the tab's action button to match.
 * The compare and unite buttons show a modeless frmMsg dialog and then call PrgSub.NetListToObj,
 * while the edit tab opens files in WordPad and prints or previews through printDocument1. Each
 * handler catches and discards any exception, so a failure leaves the controls in whatever state
 * they had reached.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// frmMainエディタウィンドウのクラスです。
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// 半導体2種類指示選択・変更処理（ドロップボックス）
        /// </summary>
        private void cmbCmpForm2_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // strForm carries the matched form name from the first loop to the second.
                // intCmpForm2 is reset to -1 just after this, so a selection that matches no name
                // leaves the form unset and keeps btnCmp disabled.
                string strForm = "";

                // ファイル２の半導体設定を調べる
                PrgSub.intCmpForm2 = -1;
                // Two-step lookup: first find the form-name key whose list index in
                // htbFormToLstIdx equals the combo's SelectedIndex, then find that name's position
                // in strIdxToForm. For example, if SelectedIndex is 3, key "X" maps to 3 and
                // strIdxToForm[5] is "X", then intCmpForm2 becomes 5. Neither loop breaks, so the
                // last match in enumeration order wins.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbCmpForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (int i = 0; i < PrgSub.strIdxToForm.Length; i++)
                {
                    if (strForm == PrgSub.strIdxToForm[i])
                    {
                        PrgSub.intCmpForm2 = i;
                    }
                }
                // btnCmp needs both path boxes non-empty and both form indexes non-negative. This
                // handler only reads intCmpForm1, so the button state reflects whatever the file-1
                // side last stored there.
                if (txtCmpFileName1.Text != "" && txtCmpFileName2.Text != "" && PrgSub.intCmpForm1 >= 0 && PrgSub.intCmpForm2 >= 0)
                {
                    btnCmp.Enabled = true;
                }
                else
                {
                    btnCmp.Enabled = false;
                }


                // Net-Listのピン数集計
                PrgSub.intFile2PinSuu = 0;
                // intFile2PinSuu is zeroed first, so it stays 0 when no form is chosen. Otherwise
                // NetListToObj is called with 1 as its first argument and the file-2 form, whereas
                // btnCmp_Click passes 0 with intCmpForm1.
                if (PrgSub.intCmpForm2 >= 0)
                {
                    PrgSub.NetListToObj(1, PrgSub.intCmpForm2, 12);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Net-Listファイル1指示確認処理（フォーカスロスト）
        /// </summary>
        private void txtCmpFileName1_Validated(object sender, System.EventArgs e)
        {
            // Runs after the box loses focus and passes validation. Nothing happens unless
            // PrgSub.intProc is 2, and nothing happens while the text still equals
            // strCmpFileName1, so tabbing through an unchanged box does not re-read the file.
            try
            {
                if (PrgSub.intProc != 2)
                {
                    return;
                }

                // ファイルの変更がなければ処理を進めない
                if (strCmpFileName1 == txtCmpFileName1.Text)
                {
                    return;
                }
                // The caret is moved to the end so the file-name tail of a long path stays
                // visible. The info box is cleared before CmpFile1Read so stale details are not
                // left beside a new path.
                txtCmpFileName1.SelectionStart = txtCmpFileName1.Text.Length;

                txtCmpFileInfo1.Text = "";

                // ファイル変更時の処理
                CmpFile1Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Net-Listファイル2指示確認処理（フォーカスロスト）
        /// </summary>
        private void txtCmpFileName2_Validated(object sender, System.EventArgs e)
        {
            // Same gate as txtCmpFileName1_Validated, but for the second file: it requires intProc
            // 2 and a text that differs from strCmpFileName2, then clears txtCmpFileInfo2 and
            // calls CmpFile2Read.
            try
            {
                if (PrgSub.intProc != 2)
                {
                    return;
                }

                // ファイルの変更がなければ処理を進めない
                if (strCmpFileName2 == txtCmpFileName2.Text)
                {
                    return;
                }
                txtCmpFileName2.SelectionStart = txtCmpFileName2.Text.Length;

                txtCmpFileInfo2.Text = "";

                // ファイル変更時の処理
                CmpFile2Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Net-List比較処理
        /// </summary>
        private void btnCmp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Disabled first so a second click cannot start another comparison while this one
                // runs; this handler never re-enables it, including when an exception is swallowed
                // below.
                btnCmp.Enabled = false;

                // ファイル名取得
                PrgSub.strFileName1 = txtCmpFileName1.Text.Trim();
                // Both paths are trimmed before being stored in PrgSub. The Compare pin-number
                // strings are then emptied so no value from an earlier comparison carries into
                // this one.
                PrgSub.strFileName2 = txtCmpFileName2.Text.Trim();

                // Maxピン番号の変数初期化
                Compare.strPinNum1 = "";
                Compare.strPinNum2 = "";


                // メッセージダイアログ
                PrgSub.intDlgMsg = 3;
                // The dialog is shown with Show rather than ShowDialog, so the handler continues
                // at once while frmMsg, being owned by this form, stays above it. intDlgMsg is set
                // before the dialog is built and bolDlgMsg is raised after it is shown.
                PrgSub.dlgMsg = new frmMsg();
                PrgSub.dlgMsg.Owner = this;
                PrgSub.dlgMsg.Show();
                // arlTestPinLog is emptied after the dialog appears and before NetListToObj runs,
                // so the log only gathers entries from this run. NetListToObj receives 0,
                // intCmpForm1 and 13.
                PrgSub.bolDlgMsg = true;


                // ログの保存メモリコレクションをクリアしておく
                PrgSub.arlTestPinLog.Clear();


                // テスト品のNet-List読込・ファイル解析・各ピンリストのメモリ保存のスレッド起動
                PrgSub.NetListToObj(0, PrgSub.intCmpForm1, 13);

            }
            catch
            {
            }
        }

        /// <summary>
        /// NetList1の編集ボタン
        /// </summary>
        private void btnEdtFileName1_Click(object sender, System.EventArgs e)
        {
            // The path is trimmed and wrapped in double quotes so that one with spaces reaches
            // WordPad as a single argument. If the process cannot start, the exception is
            // swallowed and nothing is shown to the user.
            try
            {
                // エディタを起動して参照ファイルを開く
                System.Diagnostics.Process.Start("WordPad",
                    "\"" + txtCmpFileName1.Text.Trim() + "\"");
            }
            catch
            {
            }
        }

        /// <summary>
        /// NetList2の編集ボタン
        /// </summary>
        private void btnEdtFileName2_Click(object sender, System.EventArgs e)
        {
            // Same as btnEdtFileName1_Click, but opens the second compare file from
            // txtCmpFileName2.
            try
            {
                // エディタを起動して参照ファイルを開く
                System.Diagnostics.Process.Start("WordPad",
                    "\"" + txtCmpFileName2.Text.Trim() + "\"");
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト1のドロップエリアの動作
        /// </summary>
        private void pnlComp1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Only file-drop data is accepted; anything else gets DragDropEffects.None, so the
                // cursor shows no-drop and the panel's DragDrop is not raised for it.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト2のドロップエリアの動作
        /// </summary>
        private void pnlComp2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Same file-drop test as pnlComp1_DragEnter, for the second compare panel.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト1のドロップエリアの動作
        /// </summary>
        private void pnlComp1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                // With autoConvert false, GetData returns the FileDrop data as a string array of
                // full paths, which the cast relies on.
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                int i;
                string strWrk = "";
                // Every dropped path is appended in order with no separator; for the usual
                // single-file drop, strWrk is just that path.
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // Assigning Text raises TextChanged. CmpFile1Read is then called directly, because
                // a drop does not by itself pass the box through validation, so
                // txtCmpFileName1_Validated would not read the file.
                txtCmpFileName1.Text = strWrk;
                txtCmpFileName1.SelectionStart = txtCmpFileName1.Text.Length;

                // ファイル変更時の処理
                CmpFile1Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト2のドロップエリアの動作
        /// </summary>
        private void pnlComp2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                int i;
                string strWrk = "";
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // Mirrors pnlComp1_DragDrop for the second box: it fills txtCmpFileName2, puts the
                // caret at the end and calls CmpFile2Read directly.
                txtCmpFileName2.Text = strWrk;
                txtCmpFileName2.SelectionStart = txtCmpFileName2.Text.Length;

                // ファイル変更時の処理
                CmpFile2Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集のファイル指定開くボタン
        /// </summary>
        private void btnEdtFileName_Click(object sender, System.EventArgs e)
        {
            try
            {
                // 参照ファイルを選択するダイアログを起動
                OpenFileDialog openFileDialog = new OpenFileDialog();

                // Title and later Filter are chosen by PrgEnv.intLanguage; a value matching none
                // of the four cases leaves the dialog's default title and an empty filter.
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Title = "Filename";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Title = "ファイル名";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Title = "文件名";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Title = "파일명";
                        break;
                }
                // The dialog opens in the folder remembered in PrgEnv.strEdtFilePath, which
                // txtEdtFileName_TextChanged updates whenever the path box changes.
                openFileDialog.InitialDirectory = PrgEnv.strEdtFilePath;
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                }
                // FilterIndex is 1-based, so 2 preselects the net-file filter
                // (*.net;*.net5;*.txt;*.csv) rather than All Files. RestoreDirectory makes the
                // dialog put the process's current directory back after it closes.
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.ShowHelp = false;
                // Only an OK result changes the path. Setting Text raises
                // txtEdtFileName_TextChanged, which enables the print controls and stores the
                // chosen folder.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtEdtFileName.Text = openFileDialog.FileName;
                    txtEdtFileName.SelectionStart = txtEdtFileName.Text.Length;
                }
                openFileDialog.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集のファイル名指示変更処理
        /// </summary>
        private void txtEdtFileName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // ファイル名指示
                if (txtEdtFileName.Text != "")
                {
                    // The open button, preview, print setup, the Print menu item and the toolbar
                    // print button are enabled together only while the box holds any text, and are
                    // all disabled when it is empty.
                    btnEdtOpen.Enabled = true;
                    btnPrtPrv.Enabled = true;
                    btnPrtSet.Enabled = true;
                    printToolStripMenuItem.Enabled = true;
                    toolStripBtnPrint.Enabled = true;
                }
                else
                {
                    btnEdtOpen.Enabled = false;
                    btnPrtPrv.Enabled = false;
                    btnPrtSet.Enabled = false;
                    printToolStripMenuItem.Enabled = false;
                    toolStripBtnPrint.Enabled = false;
                }
                // Only the folder part of the current text is kept, e.g. C:\work\a.net gives
                // C:\work, and SetRegEdtFilePath is then called to save it. An exception here is
                // caught after the buttons have already been updated.
                PrgEnv.strEdtFilePath = Path.GetDirectoryName(txtEdtFileName.Text);
                PrgEnv.SetRegEdtFilePath();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集タブの編集ボタン
        /// </summary>
        private void btnEdt_Click(object sender, System.EventArgs e)
        {
            // Opens the edit tab's file in WordPad, using the same quoting as the compare edit
            // buttons.
            try
            {
                // エディタを起動して参照ファイルを開く
                System.Diagnostics.Process.Start("WordPad",
                    "\"" + txtEdtFileName.Text.Trim() + "\"");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集タブのドロップエリアの動作
        /// </summary>
        private void pnlEditFile_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Same file-drop test as the compare panels, for the edit tab's drop panel.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 編集タブのドロップエリアの動作
        /// </summary>
        private void pnlEditFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                // Builds the path the same way as pnlComp1_DragDrop.
                int i;
                string strWrk = "";
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // Unlike the compare drops, no read follows. Only the path box is filled, and its
                // TextChanged updates the buttons and the stored folder.
                txtEdtFileName.Text = strWrk;
                txtEdtFileName.SelectionStart = txtEdtFileName.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 印刷設定ボタン
        /// </summary>
        private void btnPrtSet_Click(object sender, System.EventArgs e)
        {
            // PrtFileRead loads the file named in the box before anything else. Both print
            // counters are then zeroed and a new 10-point font is made on every press, before the
            // dialog appears, so earlier prints or previews leave no position behind.
            try
            {
                // ファイルの読込み処理
                PrtFileRead(txtEdtFileName.Text.Trim());
                intPrintIdx = 0;
                intPrintPage = 0;
                // 印刷フォント
                printFont = new Font("ＭＳ Ｐゴシック", 10);

                // 印刷ダイアログ
                DialogResult result = printDialog1.ShowDialog();

                // 印刷ダイアログの「OK」ボタンが押された時の処理
                if (result == DialogResult.OK)
                {
                    // プリンタの設定を取得
                    printDocument1.PrinterSettings = printDialog1.PrinterSettings;

                    // ドキュメント名の指定
                    string strDocName = "Smart-NET_";
                    // Reached only after OK, so cancelling leaves printDocument1 untouched. The
                    // job name is "Smart-NET_", then four-digit year, month and day, an
                    // underscore, then hour, minute and second, each two digits (yyyyMMdd_HHmmss),
                    // and Print is called right after it is set.
                    strDocName += DateTime.Now.ToString("yyyy");
                    strDocName += DateTime.Now.ToString("MM");
                    strDocName += DateTime.Now.ToString("dd");
                    strDocName += "_";
                    strDocName += DateTime.Now.ToString("HH");
                    strDocName += DateTime.Now.ToString("mm");
                    strDocName += DateTime.Now.ToString("ss");
                    printDocument1.DocumentName = strDocName;

                    // 印刷を実行する
                    printDocument1.Print();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 印刷プレビューボタン
        /// </summary>
        private void btnPrtPrv_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ファイルの読込み処理
                PrtFileRead(txtEdtFileName.Text.Trim());
                // The same file read, counter reset and font creation as btnPrtSet_Click. The
                // preview dialog is disposed at the end of the using block, and AutoClose is set
                // to true on it.
                intPrintIdx = 0;
                intPrintPage = 0;
                // 印刷フォント
                printFont = new Font("ＭＳ Ｐゴシック", 10);

                // 印刷プレビューダイアログ
                using (SelectPrintPreviewDialog d = new SelectPrintPreviewDialog())
                {
                    // 印刷プレビューダイアログにやりたい処理を指定
                    d.Document = printDocument1;
                    d.AutoClose = true;

                    // ドキュメント名の指定
                    string strDocName = "Smart-NET_";
                    // The name uses the same yyyyMMdd_HHmmss form as print setup. It is set
                    // through d.Document, which is the shared printDocument1, so the name stays on
                    // it after the preview closes.
                    strDocName += DateTime.Now.ToString("yyyy");
                    strDocName += DateTime.Now.ToString("MM");
                    strDocName += DateTime.Now.ToString("dd");
                    strDocName += "_";
                    strDocName += DateTime.Now.ToString("HH");
                    strDocName += DateTime.Now.ToString("mm");
                    strDocName += DateTime.Now.ToString("ss");
                    d.Document.DocumentName = strDocName;

                    // 印刷プレビューダイアログのドキュメントに、印刷オブジェクトを指定して、印刷プレビューを表示する
                    d.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブのファイル指定開くボタン（結合Net1）
        /// </summary>
        private void btnUntFileName1_Click(object sender, System.EventArgs e)
        {
            // FileName is preloaded with the current box text so the dialog starts at the present
            // choice. On OK the path is stored and UntFile1Read is called at once, so choosing a
            // file reads it without further input.
            try
            {
                // 参照ファイルを選択するダイアログを起動
                OpenFileDialog openFileDialog = new OpenFileDialog();

                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Title = "Uniting Filename1";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Title = "結合するファイル名1";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Title = "结合的文件名1";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Title = "결합하는 파일명 1";
                        break;
                }
                openFileDialog.FileName = txtUntFileName1.Text;
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                }
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.ShowHelp = false;
                // Setting Text first raises txtUntFileName1_TextChanged, which re-tests btnUnite
                // before UntFile1Read runs.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtUntFileName1.Text = openFileDialog.FileName;
                    txtUntFileName1.SelectionStart = txtUntFileName1.Text.Length;
                    UntFile1Read();
                }
                openFileDialog.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブのファイル指定開くボタン（結合Net2）
        /// </summary>
        private void btnUntFileName2_Click(object sender, System.EventArgs e)
        {
            // Mirrors btnUntFileName1_Click for the second unite input: on OK it fills
            // txtUntFileName2 and calls UntFile2Read.
            try
            {
                // 参照ファイルを選択するダイアログを起動
                OpenFileDialog openFileDialog = new OpenFileDialog();

                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Title = "Original Net Filename2";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Title = "結合するファイル名2";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Title = "结合的文件名2";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Title = "결합하는 파일명 2";
                        break;
                }
                openFileDialog.FileName = txtUntFileName2.Text;
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                }
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.ShowHelp = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtUntFileName2.Text = openFileDialog.FileName;
                    txtUntFileName2.SelectionStart = txtUntFileName2.Text.Length;
                    UntFile2Read();
                }
                openFileDialog.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合のファイル指定開くボタン
        /// </summary>
        private void btnUntFileName_Click(object sender, System.EventArgs e)
        {
            try
            {
                // 結合ファイルの保存先フォルダを選択するダイアログを起動
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        browserDialog.Description = "Uniting Filename";
                        break;
                    case (int)PrgEnv.JPN:
                        browserDialog.Description = "結合ファイル名";
                        break;
                    case (int)PrgEnv.CHN:
                        browserDialog.Description = "结合文件名";
                        break;
                    case (int)PrgEnv.KOR:
                        browserDialog.Description = "결합 파일명";
                        break;
                }
                browserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                // SelectedPath is seeded from the current path's folder only when the box is not
                // blank, so an empty box opens the dialog at the desktop root.
                if (txtUntFileName.Text.Trim() != "")
                {
                    browserDialog.SelectedPath = System.IO.Path.GetDirectoryName(txtUntFileName.Text);
                }
                browserDialog.ShowNewFolderButton = true;
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                	string strFileNameOnly = Path.GetFileName(txtUntFileName.Text);
                	
                	txtUntFileName.Text = browserDialog.SelectedPath + "\\" + strFileNameOnly;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブの確認（結合Net1）
        /// </summary>
        private void txtUntFileName1_TextChanged(object sender, System.EventArgs e)
        {
            // All three unite path boxes share this rule. btnUnite is enabled only when both
            // inputs and the output path are non-empty and both input form indexes and
            // PrgEnv.intUntForm are non-negative.
            try
            {
                // ファイル名指示
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブの確認（結合Net2）
        /// </summary>
        private void txtUntFileName2_TextChanged(object sender, System.EventArgs e)
        {
            // Same rule as txtUntFileName1_TextChanged, repeated so the button is right whichever
            // input changes last.
            try
            {
                // ファイル名指示
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブの確認（結合ファイル名）
        /// </summary>
        private void txtUntFileName_TextChanged(object sender, System.EventArgs e)
        {
            // Same rule again, for changes to the output path box, including those made by the
            // folder dialog and by a drop.
            try
            {
                // ファイル名指示
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 半導体1種類指示選択・変更処理（ドロップボックス）
        /// </summary>
        private void cmbUntForm1_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strForm = "";

                // 指定された半導体を捜索
                PrgSub.intUntForm1 = -1;
                // Same two-step lookup as cmbCmpForm2_TextChanged: the SelectedIndex is matched to
                // a form name, then that name to its position in strIdxToForm, with -1 kept when
                // nothing matches.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbUntForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (int i = 0; i < PrgSub.strIdxToForm.Length; i++)
                {
                    if (strForm == PrgSub.strIdxToForm[i])
                    {
                        PrgSub.intUntForm1 = i;
                    }
                }
                // The output form follows input 1 only while none is chosen; once
                // PrgEnv.intUntForm is non-negative, later changes here leave cmbUntForm alone.
                // Setting cmbUntForm.SelectedIndex can raise cmbUntForm_TextChanged, which
                // recomputes intUntForm and calls UntFileNameCreate. The next line then sets
                // intUntForm from intUntForm1 directly.
                if (PrgSub.intUntForm1 >= 0 && PrgEnv.intUntForm < 0)    // 何も選択前の変更した
                {
                    cmbUntForm.SelectedIndex = cmbUntForm1.SelectedIndex;
					PrgEnv.intUntForm = PrgSub.intUntForm1;
                }
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 半導体2種類指示選択・変更処理（ドロップボックス）
        /// </summary>
        private void cmbUntForm2_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strForm = "";

                // ファイル２の半導体設定を調べる
                PrgSub.intUntForm2 = -1;
                // Same lookup for the second input. Unlike input 1, this one never copies its
                // choice to the output combo.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbUntForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (int i = 0; i < PrgSub.strIdxToForm.Length; i++)
                {
                    if (strForm == PrgSub.strIdxToForm[i])
                    {
                        PrgSub.intUntForm2 = i;
                    }
                }
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 半導体種類指示選択・変更処理（ドロップボックス）
        /// </summary>
        private void cmbUntForm_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strForm = "";

                // ファイル３の半導体設定を調べる
                PrgEnv.intUntForm = -1;
                // The output form index is stored on PrgEnv, while the two input indexes are
                // stored on PrgSub; the lookup is the same two-step search.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbUntForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (int i = 0; i < PrgSub.strIdxToForm.Length; i++)
                {
                    if (strForm == PrgSub.strIdxToForm[i])
                    {
                        PrgEnv.intUntForm = i;
                    }
                }
                // The button state is updated before UntFileNameCreate runs, and that call is made
                // even when the output index came out as -1.
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != ""
                    && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
                {
                    btnUnite.Enabled = true;
                }
                else
                {
                    btnUnite.Enabled = false;
                }

              	// 結合ファイル名生成処理
              	UntFileNameCreate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト1のドロップエリアの動作
        /// </summary>
        private void pnlUniteFile1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Same file-drop test as the other drop panels, for unite input 1.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト2のドロップエリアの動作
        /// </summary>
        private void pnlUniteFile2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Same file-drop test, for unite input 2.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブのドロップエリアの動作
        /// </summary>
        private void pnlUniteFile_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Same file-drop test, for the unite output path panel.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト1のドロップエリアの動作
        /// </summary>
        private void pnlUniteFile1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                int i;
                string strWrk = "";
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // Setting Text raises txtUntFileName1_TextChanged, and UntFile1Read then reads the
                // dropped file, matching what the open button does on OK.
                txtUntFileName1.Text = strWrk;
                txtUntFileName1.SelectionStart = txtUntFileName1.Text.Length;

                // ファイル変更時の処理
                UntFile1Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// プロジェクト2のドロップエリアの動作
        /// </summary>
        private void pnlUniteFile2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                int i;
                string strWrk = "";
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // Mirrors pnlUniteFile1_DragDrop for the second input, ending with UntFile2Read.
                txtUntFileName2.Text = strWrk;
                txtUntFileName2.SelectionStart = txtUntFileName2.Text.Length;

                // ファイル変更時の処理
                UntFile2Read();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合タブのドロップエリアの動作
        /// </summary>
        private void pnlUniteFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                string[] s;
                s = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                int i;
                string strWrk = "";
                for (i = 0; i < s.Length; i++)
                {
                    strWrk = strWrk + s[i];
                }
                // The output-path drop only fills the box. No read follows, and its TextChanged
                // re-tests btnUnite.
                txtUntFileName.Text = strWrk;
                txtUntFileName.SelectionStart = txtUntFileName.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 結合ボタン
        /// </summary>
        private void btnUnite_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Disabled up front. Each early return below turns it back on, while the
                // successful path leaves it off, as in btnCmp_Click.
                btnUnite.Enabled = false;

                // 未記入項目のチェック
                int i, j, k;
                string strForm = "";

                // 結合ファイル３の半導体タイプ検索
                PrgEnv.intUntForm = -1;
                // The output form index is recomputed from cmbUntForm here rather than taken from
                // the last TextChanged, using the same two-step lookup.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbUntForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (i = 0; i < PrgSub.strIdxToForm.Length; i++)
                {
                    if (strForm == PrgSub.strIdxToForm[i])
                    {
                        PrgEnv.intUntForm = i;
                    }
                }
                // 体験版の制限検索
                if (PrgEnv.intLicenseVer == (int)PrgEnv.VER_DEMO || PrgEnv.intLicenseVer == (int)PrgEnv.VER_ENG)
                {
                    // The limit applies only when the license version is VER_DEMO or VER_ENG and
                    // the license date type is DT_DEMO or DT_LIMIT; any other pair skips straight
                    // to the header check.
                    if (PrgEnv.intLicenseDt == (int)PrgEnv.DT_DEMO || PrgEnv.intLicenseDt == (int)PrgEnv.DT_LIMIT)
                    {
                        // i, j and k are declared outside the loops so their final values survive.
                        // Each loop breaks at the first match, leaving its index below
                        // intPrimeForm.Length, and runs on to Length when there is no match. For
                        // example, with intPrimeForm {2, 5}, intUntForm1 of 5 gives i = 1, while
                        // intUntForm2 of 7 gives j = 2, which fails the test.
                        for (i = 0; i < PrgSub.intPrimeForm.Length; i++)
                        {
                            if (PrgSub.intUntForm1 == PrgSub.intPrimeForm[i])
                            {
                                break;
                            }
                        }
                        for (j = 0; j < PrgSub.intPrimeForm.Length; j++)
                        {
                            if (PrgSub.intUntForm2 == PrgSub.intPrimeForm[j])
                            {
                                break;
                            }
                        }
                        for (k = 0; k < PrgSub.intPrimeForm.Length; k++)
                        {
                            if (PrgEnv.intUntForm == PrgSub.intPrimeForm[k])
                            {
                                break;
                            }
                        }
                        // If any one of the three forms is missing from intPrimeForm, the unite
                        // stops: a localized message is shown, the button is re-enabled and the
                        // handler returns.
                        if (i >= PrgSub.intPrimeForm.Length
                             || j >= PrgSub.intPrimeForm.Length || k >= PrgSub.intPrimeForm.Length)
                        {
                            // 未記入メッセージ
                            switch (PrgEnv.intLanguage)
                            {
                                case (int)PrgEnv.ENG:
                                    MessageBox.Show("This Netlist cannot be converted in the trial version.\nPlease try in a regular version. ");
                                    break;
                                case (int)PrgEnv.JPN:
                                    MessageBox.Show("試用版のため変換できないネットリストです。\n正規版でお試しください。");
                                    break;
                                case (int)PrgEnv.CHN:
                                    MessageBox.Show("是因为试用版不能变换的网络名单。\n请由于正规版尝试。");
                                    break;
                                case (int)PrgEnv.KOR:
                                    MessageBox.Show("테스트판이기 때문에 변환할 수 없는 넷 리스트입니다.\n정규판으로 시험해 주세요.");
                                    break;
                            }
                            btnUnite.Enabled = true;
                            return;
                        }
                    }
                }
                // A blank strUniteHeader also stops the run with a message and re-enables the
                // button. This test comes after the license test, so a blocked form is reported
                // first.
                if (PrgEnv.strUniteHeader == "")
                {
                    // 結合リストエリア
                    switch (PrgEnv.intLanguage)
                    {
                        case (int)PrgEnv.ENG:
                            MessageBox.Show("Header for the separation identification of the option is not input.");
                            break;
                        case (int)PrgEnv.JPN:
                            MessageBox.Show("オプションの分離識別用のヘッダーが入力されていません。");
                            break;
                        case (int)PrgEnv.CHN:
                            MessageBox.Show("选择的分离识别用的页眉没输入。");
                            break;
                        case (int)PrgEnv.KOR:
                            MessageBox.Show("옵션의 분리 식별용의 헤더가 입력되고 있지 않습니다.");
                            break;
                    }
                    btnUnite.Enabled = true;
                    return;
                }

                // メッセージダイアログ
                PrgSub.intDlgMsg = 4;
                // Reached only when both checks pass. As in btnCmp_Click, intDlgMsg is set before
                // the modeless frmMsg is built and shown, and then NetListToObj runs with 0,
                // intUntForm1 and 21.
                PrgSub.dlgMsg = new frmMsg();
                PrgSub.dlgMsg.Owner = this;
                PrgSub.dlgMsg.Show();
                PrgSub.bolDlgMsg = true;

                // ファイル解析・結合・各ピンリストのメモリ保存のスレッド起動
                PrgSub.NetListToObj(0, PrgSub.intUntForm1, 21);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 分離タブの指定開くボタン
        /// </summary>
        private void btnSepFileName_Click(object sender, System.EventArgs e)
        {
            // Same dialog setup as the other open buttons. FileName is preloaded from
            // txtSepFileName, and on OK the path is stored and SepFileRead is called at once.
            try
            {
                // 参照ファイルを選択するダイアログを起動
                OpenFileDialog openFileDialog = new OpenFileDialog();
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Title = "Uniting Filename1";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Title = "分離するファイル名";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Title = "结合的文件名1";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Title = "결합하는 파일명 1";
                        break;
                }
                openFileDialog.FileName = txtSepFileName.Text;
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        openFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.JPN:
                        openFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.CHN:
                        openFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                    case (int)PrgEnv.KOR:
                        openFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                        break;
                }
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.ShowHelp = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtSepFileName.Text = openFileDialog.FileName;
                    txtSepFileName.SelectionStart = txtSepFileName.Text.Length;
                    SepFileRead();
                }
                openFileDialog.Dispose();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 分離タブの指定開くボタン1
        /// </summary>
        private void btnSepFileName1_Click(object sender, System.EventArgs e)
        {
            // Picks only the folder for the first separated output. The file-name part of
            // txtSepFileName1 is kept and joined to the chosen folder with a backslash, and the
            // caret is moved to the end.
            try
            {
                // 分離Net1の保存先フォルダを選択するダイアログを起動
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        browserDialog.Description = "Uniting Filename1";
                        break;
                    case (int)PrgEnv.JPN:
                        browserDialog.Description = "分離するファイル名1";
                        break;
                    case (int)PrgEnv.CHN:
                        browserDialog.Description = "结合的文件名1";
                        break;
                    case (int)PrgEnv.KOR:
                        browserDialog.Description = "결합하는 파일명 1";
                        break;
                }
                browserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                // The dialog starts at the current path's folder only when the box is not blank;
                // otherwise it opens at the desktop root.
                if (txtSepFileName1.Text.Trim() != "")
                {
                    browserDialog.SelectedPath = System.IO.Path.GetDirectoryName(txtSepFileName1.Text);
                }
                browserDialog.ShowNewFolderButton = true;
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                	string strFileNameOnly = Path.GetFileName(txtSepFileName1.Text);
                	
                	txtSepFileName1.Text = browserDialog.SelectedPath + "\\" + strFileNameOnly;
                	txtSepFileName1.SelectionStart = txtSepFileName1.Text.Length;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 分離タブの指定開くボタン2
        /// </summary>
        private void btnSepFileName2_Click(object sender, System.EventArgs e)
        {
            // Mirrors btnSepFileName1_Click for the second separated output path in
            // txtSepFileName2.
            try
            {
                // 分離Net2の保存先フォルダを選択するダイアログを起動
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                switch (PrgEnv.intLanguage)
                {
                    case (int)PrgEnv.ENG:
                        browserDialog.Description = "Uniting Filename2";
                        break;
                    case (int)PrgEnv.JPN:
                        browserDialog.Description = "分離するファイル名2";
                        break;
                    case (int)PrgEnv.CHN:
                        browserDialog.Description = "结合的文件名2";
                        break;
                    case (int)PrgEnv.KOR:
                        browserDialog.Description = "결합하는 파일명 2";
                        break;
                }
                browserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (txtSepFileName2.Text.Trim() != "")
                {
                    browserDialog.SelectedPath = System.IO.Path.GetDirectoryName(txtSepFileName2.Text);
                }
                browserDialog.ShowNewFolderButton = true;
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                	string strFileNameOnly = Path.GetFileName(txtSepFileName2.Text);
                	
                	txtSepFileName2.Text = browserDialog.SelectedPath + "\\" + strFileNameOnly;
                	txtSepFileName2.SelectionStart = txtSepFileName2.Text.Length;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 分離タブの確認（指定）
        /// </summary>
        private void txtSepFileName_TextChanged(object sender, System.EventArgs e)
        {
            // btnSeparation is enabled only when the source path and both output paths are
            // non-empty and PrgSub.intSepForm, PrgEnv.intSepForm1 and PrgEnv.intSepForm2 are all
            // non-negative. These handlers only read those three indexes.
            try
            {
                // ファイル名指示
                if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != ""
                    && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0)
                {
                    btnSeparation.Enabled = true;
                }
                else
                {
                    btnSeparation.Enabled = false;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 分離タブの確認（指定）
        /// </summary>
        private void txtSepFileName1_TextChanged(object sender, System.EventArgs e)
        {
            // Same separation rule, re-tested when the first output path changes.
            try
            {
                // ファイル名指示
                if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != ""
                    && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0)
                {
                    btnSeparation.Enabled = true;
                }
                else
                {
                    btnSeparation.Enabled = false;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 分離タブの確認（指定）
        /// </summary>
        private void txtSepFileName2_TextChanged(object sender, System.EventArgs e)
        {
            // Same separation rule, re-tested when the second output path changes.
            try
            {
                // ファイル名指示
                if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != ""
                    && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0)
                {
                    btnSeparation.Enabled = true;
                }
                else
                {
                    btnSeparation.Enabled = false;
                }
            }
            catch
            {
            }
        }
    }
}
