/*
 * Runs the final write of the netlist separation, lets the user pick a parts file, relabels the
 * main form's menus, buttons and labels for the chosen language, and handles the edit and print
 * menu items. The separation step passes data through shared static fields on PrgSub and PrgEnv:
 * strPinNum and strPinNumExc collect PIN rename pairs, arlErrorLog collects errors, and these feed
 * the checks, the write and the summary message. Every failure or cancel path in the separation
 * re-enables btnSeparation and returns false. Each user-facing string is chosen by a switch on
 * PrgEnv.intLanguage with four cases and no default, so any other language value shows no text or
 * leaves the old text in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing;

namespace Smart_NET
{
    public partial class frmMain : Form
    {
        #region "分離（場所は適当。分離はここらへん）"

        /// <summary>
        /// Runs a fixed chain of gates (license, optional alphanumeric PIN conversion, error log,
        /// PIN check, overwrite prompt) and then writes the second separated file with CnvWrite. It
        /// returns true only when the write succeeded and the summary was shown. Every false return
        /// sets btnSeparation.Enabled back to true first, but the success path leaves the button's
        /// state as it is, so any caller that disabled it must handle that case itself.
        /// </summary>
        private bool NetListSep3()
        {
            // Loop index over the comma-split rename list; it steps by two because the entries
            // come in old,new pairs.
            int x;

            // Any exception from the dialogs or the PrgSub and PrgEnv calls lands in the catch
            // below, which re-enables the button and returns false without showing a message.
            try
            {
                // Clearing the log here means the arlErrorLog[0] entry reported further down can
                // only come from this run, not from an earlier one.
                PrgSub.arlErrorLog.Clear();

                // A failed CheckLicense(0) stops the run before any PIN data is touched; the
                // message tells the user the trial is limited to 200 PINs. An unlisted language
                // value skips the message but still aborts.
                if (!(PrgSub.CheckLicense(0)))
                {
                    switch (PrgEnv.intLanguage)
                    {
                        // Each language case shows the same notice in its own language; the cases
                        // must stay in step when the wording changes.
                        case PrgEnv.LanguageEnglish://English
                            System.Windows.Forms.MessageBox.Show("Only 200 PIN or less can be treated in the trial version.");
                            break;
                        case PrgEnv.LanguageJapanese://Japanese
                            System.Windows.Forms.MessageBox.Show("試用版では200個以下のPINしか扱えません。");
                            break;
                        case PrgEnv.LanguageChinese://Chinese
                            System.Windows.Forms.MessageBox.Show("试用版只有200个以下的PIN。"); 
                            break;
                        case PrgEnv.LanguageKorean://Korean
                            System.Windows.Forms.MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다.");
                            break;
                    }

                    // Re-enabled before every early return so the separation can be started again.
                    btnSeparation.Enabled = true;
                    return false;
                }

                // Both rename lists start empty for each run; strPinNum later holds the renames
                // that get listed in the summary, and strPinNumExc holds those coming from the
                // option setting.
                PrgSub.strPinNum = "";
                PrgEnv.strPinNumExc = "";

                // The alphanumeric-to-numeric PIN conversion runs only when the option flag is
                // set; otherwise the PIN lists stay empty unless later steps fill them.
                if (PrgEnv.bolOptAPinConv)
                {
                    // Mode 1 of the conversion is run first; a non-empty strPinNum afterwards is
                    // what triggers the rest of this block.
                    PrgSub.FormConvAPinToNPin(1);
                    if (PrgSub.strPinNum != "")
                    {
                        //オプションでPinチェック変更した場合の処理
                        PrgEnv.APinDatSet();

                        // strPinNum is saved, replaced with the option list for the mode-2 call,
                        // and then restored. The order matters: the mode-2 call works on
                        // strPinNum, so without the swap it would act on the wrong list, and
                        // without the restore the dialog test below would see the option list
                        // instead.
                        string strret = PrgSub.strPinNum;
                        PrgSub.strPinNum = PrgEnv.strPinNumExc;

                        //オプションでPinチェックしているネットの英数字PINチェック
                        PrgSub.FormConvAPinToNPin(2);

                        // Restores the list from the first conversion so the duplicate test and
                        // the dialog that follow work on it.
                        PrgSub.strPinNum = strret;

                        //パラメータで渡す変更したいPINが重複してれば、チェック
                        if (PrgSub.strPinNum != "")
                        {
                            //PIN変更画面表示
                            frmPinNum pr = new frmPinNum();
                            //変換
                            pr.intFileSel = 0;
                            // Shown modal with this form as owner, so the separation waits until
                            // the user closes the PIN dialog; intFileSel is set to 0 before
                            // showing it.
                            pr.ShowDialog(this);

                            // bolRet false means the user did not accept the PIN change in the
                            // dialog, so the whole separation stops here.
                            if (pr.bolRet == false)
                            {
                                // Same re-enable-then-return pattern as the other abort paths.
                                btnSeparation.Enabled = true;
                                return false;
                            }

                            // The mode-2 conversion runs again after the dialog, so it acts on
                            // whatever the dialog left in the shared state.
                            PrgSub.FormConvAPinToNPin(2);
                        }
                    }
                }

                // A failing error-log check shows the first logged entry as the line number of the
                // fault in the source file and aborts.
                if (!(PrgSub.CheckErrorLog()))
                {
                    // The first log entry is cast to string, so arlErrorLog is expected to hold
                    // strings.
                    switch (PrgEnv.intLanguage)
                    {
                        case PrgEnv.LanguageEnglish://English
                            // The \n puts the line number on its own row inside the message box.
                            System.Windows.Forms.MessageBox.Show("Syntax error in original file\n(Line=" + (string)PrgSub.arlErrorLog[0] + ")");
                            break;
                        case PrgEnv.LanguageJapanese://Japanese
                            System.Windows.Forms.MessageBox.Show("変換するファイルにエラーがあります。\n(行=" + (string)PrgSub.arlErrorLog[0] + ")");
                            break;
                        case PrgEnv.LanguageChinese://Chinese
                            System.Windows.Forms.MessageBox.Show("转换的文件有错误。\n(行=" + (string)PrgSub.arlErrorLog[0] + ")");
                            break;
                        case PrgEnv.LanguageKorean://Korean
                            System.Windows.Forms.MessageBox.Show("변환하는 파일에 에러가 있습니다.\n(행=" + (string)PrgSub.arlErrorLog[0] + ")");
                            break;
                    }

                    // The run also stops here, before the PIN check and before any file is
                    // written.
                    btnSeparation.Enabled = true;
                    return false;
                }

                // A failed PIN check does not stop the run by itself: the user sees frmErr in mode
                // 1 and chooses to continue or cancel.
                if (!(PrgSub.CheckPin(1)))
                {
                    // intMode is set before ShowDialog so the form can pick its mode when it
                    // opens.
                    frmErr ae = new frmErr();
                    ae.intMode = 1;
                    // The dialog's result decides the branch; only Cancel aborts, any other result
                    // continues.
                    System.Windows.Forms.DialogResult ret = ae.ShowDialog(this);

                    // Cancel leaves the file untouched and re-enables the button.
                    if (ret == System.Windows.Forms.DialogResult.Cancel)
                    {
                        btnSeparation.Enabled = true;

                        return false;
                    }

                    //Pinチェック//====
                    if (PrgSub.intSameNetCnct == 1)
                    {
                        // When intSameNetCnct is 1 the same-net connection step runs before the
                        // write, so its result is part of what CnvWrite saves.
                        PrgSub.ConnectSameNet(1);
                    }
                }

                //存在確認
                bool bolret = true;
                // str1 becomes the title of the final summary box and str2 its body; str2 is
                // reused here for the overwrite prompt text.
                string str1 = "";
                string str2 = "";
                // The trimmed text-box path is tested here and the same trimmed path is passed to
                // CnvWrite, so leading or trailing spaces in the box never reach the file system.
                if (System.IO.File.Exists(txtSepFileName2.Text.Trim()) == true)
                {
                    // cap stays empty for an unlisted language, so the prompt would then show
                    // empty text and caption.
                    string cap = "";
                    switch (PrgEnv.intLanguage)
                    {
                        case PrgEnv.LanguageEnglish://English
                            str2 = "Same filename as the converted filename exists.\nAre you sure you want to overwrite?";
                            cap = "Confirms Overwrite";
                            break;
                        case PrgEnv.LanguageJapanese://Japanese
                            str2 = "変換するファイル名と同じファイル名が存在します。\n上書きしてよろしいですか？";
                            cap = "上書きの確認";
                            break;
                        case PrgEnv.LanguageChinese://Chinese
                            str2 = "转换1行的文件名同样的文件名存在。\n可以写在上面吗？";
                            cap = "写在上面的字的确认";
                            break;
                        case PrgEnv.LanguageKorean://Korean
                            str2 = "변환하는 파일명과 같은 파일명이 존재합니다.\n덧쓰기해 좋습니까?";
                            cap = "덧쓰기의 확인";
                            break;
                    }
                    // Only an explicit No cancels; Yes keeps bolret true and the existing file is
                    // overwritten by the write below. When the file does not exist no prompt is
                    // shown at all.
                    if (System.Windows.Forms.MessageBox.Show(str2, cap,
                        System.Windows.Forms.MessageBoxButtons.YesNo)
                        == System.Windows.Forms.DialogResult.No)
                    {
                        // bolret is false only in this case, which routes to the "not separated"
                        // message at the bottom.
                        bolret = false;
                    }
                }

                if (bolret)
                {
                    // The write uses the format selected for the second file (intSepForm2); a
                    // false result goes to the failure message.
                    if ((PrgSub.CnvWrite(PrgEnv.intSepForm2, txtSepFileName2.Text.Trim())))
                    {
                        // The switch sets the summary title for the finished separation.
                        switch (PrgEnv.intLanguage)
                        {
                            case PrgEnv.LanguageEnglish://English
                                str1 = "Separate finished.";
                                break;
                            case PrgEnv.LanguageJapanese://Japanese
                                str1 = "分離終了";
                                break;
                            case PrgEnv.LanguageChinese://Chinese
                                str1 = "分离结束";
                                break;
                            case PrgEnv.LanguageKorean://Korean
                                str1 = "분리 종료";
                                break;
                        }

                        // The body starts as the title text and gets one line appended per PIN
                        // rename.
                        str2 = str1;

                        //オプションで指定したピンの変更情報と一緒
                        if (PrgEnv.strPinNumExc != "")
                        {
                            // No leading comma is added when strPinNum is empty, so the first
                            // split entry is always a real PIN.
                            if (PrgSub.strPinNum == "")
                            {
                                PrgSub.strPinNum = PrgEnv.strPinNumExc;
                            }
                            else
                            {
                                PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
                            }
                        }

                        //PIN数
                        if (PrgSub.strPinNum != "")
                        {
                            // The list is read in pairs: entry x is the old PIN and entry x+1 the
                            // new one, so it is expected to hold an even number of entries.
                            string[] p1ay = PrgSub.strPinNum.Split(',');
                            int p1axmax = p1ay.Length;
                            for (x = 0; x < p1axmax; x += 2)
                            {
                                // Each pair adds one line in the selected language.
                                switch (PrgEnv.intLanguage)
                                {
                                    case PrgEnv.LanguageEnglish://English
                                        str2 = str2 + "\n" + p1ay[x] + " of PIN was changed to " + p1ay[x + 1] + ".";
                                        break;
                                    case PrgEnv.LanguageJapanese://Japanese
                                        str2 = str2 + "\nPINの" + p1ay[x] + "を" + p1ay[x + 1] + "に変更しました。";
                                        break;
                                    case PrgEnv.LanguageChinese://Chines
                                        str2 = str2 + "\n变更了PIN的" + p1ay[x] + "为" + p1ay[x + 1] + "。";
                                        break;
                                    case PrgEnv.LanguageKorean://Korean
                                        str2 = str2 + "\nPIN의 " + p1ay[x] + "를 " + p1ay[x + 1] + "로 변경했습니다.";
                                        break;
                                }

                                // At most three pairs are listed. After the pair at x=4, if more
                                // pairs follow, a count of the rest is added and the loop ends.
                                // Example: 10 entries are 5 pairs; x=0, 2 and 4 are printed, then
                                // at x=4 the test 6<10 holds, so p1t=(10-6)/2=2 and "...2 more" is
                                // added. With exactly 6 entries, 6<6 fails, no suffix is added and
                                // the loop ends on its own.
                                if (x >= 4 && (x + 2) < p1axmax)
                                {
                                    // Subtracting 6 removes the three pairs already listed;
                                    // halving turns the remaining entries into a count of pairs.
                                    int p1t = ((p1axmax) - 6) / 2;
                                    switch (PrgEnv.intLanguage)
                                    {
                                        case PrgEnv.LanguageEnglish://English
                                            str2 = str2 + "\n...Another has " + p1t.ToString() + "PINS";
                                            break;
                                        case PrgEnv.LanguageJapanese://Japanese
                                            str2 = str2 + "\n...他 " + p1t.ToString() + "PIN";
                                            break;
                                        case PrgEnv.LanguageChinese://Chinese
                                            str2 = str2 + "\n...和其他有" + p1t.ToString() + "个。";
                                            break;
                                        case PrgEnv.LanguageKorean://Korean
                                            str2 = str2 + "\n...밖에" + p1t.ToString() + "개.";
                                            break;
                                    }
                                    // This break sits outside the language switch, so it leaves
                                    // the for loop, not just the switch.
                                    break;
                                }
                            }
                        }

                        // Shown with str1 as the caption, so the title matches the first line of
                        // the body.
                        System.Windows.Forms.MessageBox.Show(str2, str1);
                    }
                    else
                    {
                        // CnvWrite reported failure; the target file may or may not have been
                        // changed, and the user only sees a generic message.
                        switch (PrgEnv.intLanguage)
                        {
                            case PrgEnv.LanguageEnglish://English
                                System.Windows.Forms.MessageBox.Show("Could not Separate.");
                                break;
                            case PrgEnv.LanguageJapanese://Japanese
                                System.Windows.Forms.MessageBox.Show("分離できませんでした。");
                                break;
                            case PrgEnv.LanguageChinese://Chinese
                                System.Windows.Forms.MessageBox.Show("不能分离。");
                                break;
                            case PrgEnv.LanguageKorean://Korean
                                System.Windows.Forms.MessageBox.Show("분리할 수 없었습니다.");
                                break;
                        }
                        btnSeparation.Enabled = true;
                        return false;
                    }
                }
                else
                {
                    // Reached only when the user refused the overwrite.
                    switch (PrgEnv.intLanguage)
                    {
                        case PrgEnv.LanguageEnglish://English
                            System.Windows.Forms.MessageBox.Show("Aborted Separate.");
                            break;
                        case PrgEnv.LanguageJapanese://Japanese
                            System.Windows.Forms.MessageBox.Show("分離しませんでした。");
                            break;
                        case PrgEnv.LanguageChinese://Chinese
                            System.Windows.Forms.MessageBox.Show("没分离。");
                            break;
                        case PrgEnv.LanguageKorean://Korean
                            System.Windows.Forms.MessageBox.Show("분리하지 않았습니다.");
                            break;
                    }

                    btnSeparation.Enabled = true;
                    return false;
                }
            }
            catch
            {
                // Exceptions anywhere in the sequence end here with no message, only the re-enable
                // and a false return.
                btnSeparation.Enabled = true;
                return false;
            }
            // Reached only through the successful write and summary path.
            return true;
        }

        #endregion

        #region "部品ファイル選択（場所は適当。コンバートによく使われるから、ここらへん）"

        /// <summary>部品ファイル選択ルーチン</summary>
        private void PartsFileInput(int intMode, int intSrcParts)
        {
            // Created outside the try, so it exists even when the early return below fires.
            System.Windows.Forms.OpenFileDialog ofdlg = new OpenFileDialog();

            // Any exception while showing the dialog or reading the file is swallowed with no
            // message; strPartsFileName then keeps whatever was assigned before the throw.
            try
            {
                // The picker is shown only when the bolCsvPrtOut setting is on; otherwise the
                // method returns and changes nothing.
                if (!PrgEnv.bolCsvPrtOut)
                {
                    return;
                }
                // The title text is chosen per language; an unlisted value leaves the default
                // title.
                switch (PrgEnv.intLanguage)
                {
                    case PrgEnv.LanguageEnglish://English
                        ofdlg.Title = "Converted Parts Filename";
                        break;
                    case PrgEnv.LanguageJapanese://Japanese
                        ofdlg.Title = "変換するパーツファイル名";
                        break;
                    case PrgEnv.LanguageChinese://Chinese
                        ofdlg.Title = "转换的零部件文件名";
                        break;
                    case PrgEnv.LanguageKorean://Korean
                        ofdlg.Title = "변환하는 부품 파일명";
                        break;
                }
                // Each filter string lists "all files" first and the parts extensions second, in
                // "label|pattern" pairs separated by "|" as the file dialog expects.
                switch (PrgEnv.intLanguage)
                {
                    case PrgEnv.LanguageEnglish://English
                        ofdlg.Filter
                            = "All Files(*.*)|*.*|Parts Files(*.pkg *.prt *.def *.csv)|*.pkg;*.prt;*.def;*.csv";
                        break;
                    case PrgEnv.LanguageJapanese://Japanese
                        ofdlg.Filter
                            = "すべてのファイル(*.*)|*.*|パーツファイル(*.pkg *.prt *.def *.csv)|*.pkg;*.prt;*.def;*.csv";
                        break;
                    case PrgEnv.LanguageChinese://Chinese
                        ofdlg.Filter
                            = "全部的文件(*.*)|*.*|零部件文件(*.pkg *.prt *.def *.csv)|*.pkg;*.prt;*.def;*.csv";
                        break;
                    case PrgEnv.LanguageKorean://Korean
                        ofdlg.Filter
                            = "모든 파일(*.*)|*.*|부품 파일(*.pkg *.prt *.def *.csv)|*.pkg;*.prt;*.def;*.csv";
                        break;
                }
                // FilterIndex is 1-based, so 2 preselects the parts-file filter instead of "all
                // files".
                ofdlg.FilterIndex = 2;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes, so browsing here does not change relative paths used elsewhere.
                ofdlg.RestoreDirectory = true;
                ofdlg.Multiselect = false;
                ofdlg.ShowHelp = false;

                // Cancelling the dialog leaves strPartsFileName as it was.
                if (ofdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The name is stored before PartsRead(intMode) runs and cleared again if that
                    // call returns false, so a reported failure never leaves a stale name behind.
                    PrgSub.strPartsFileName = ofdlg.FileName;

                    // intMode is passed straight to PartsRead; the caller picks the read mode.
                    if (!(PrgSub.PartsRead(intMode)))
                    {
                        switch (PrgEnv.intLanguage)
                        {
                            case PrgEnv.LanguageEnglish://English
                                System.Windows.Forms.MessageBox.Show("Parts file read failed.");
                                break;
                            case PrgEnv.LanguageJapanese://Japanese
                                System.Windows.Forms.MessageBox.Show("パーツファイルの読み込みに失敗しました。");
                                break;
                            case PrgEnv.LanguageChinese://Chinese
                                System.Windows.Forms.MessageBox.Show("零部件文件的读入失败了。");
                                break;
                            case PrgEnv.LanguageKorean://Korean
                                System.Windows.Forms.MessageBox.Show("부품 파일의 읽어들여에 실패했습니다.");
                                break;
                        }

                        // Cleared after the message so the failed file is not treated as the
                        // selected parts file later.
                        PrgSub.strPartsFileName = "";
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region "「語言の変更」"

        //翻訳
        public void LanguageSet()
        {
            // Any failure, such as a short or non-numeric registration string, skips the whole
            // relabel and leaves every control's text as it was.
            try
            {
                // dStr and i are filled by reference; only dStr is used below.
                String dStr = "";
                int i = 0;
                // The registration info must give a string of at least 14 digits for the parsing
                // below to succeed.
                PrgEnv.GetRegCode2Info(ref dStr, ref i);

                // dStr is read as fixed-width fields: 4 digits of year, then 2 each for month,
                // day, hour, minute and second, at offsets 0, 4, 6, 8, 10 and 12. A shorter string
                // or a non-digit field throws and ends the method in the catch.
                DateTime aDt = new DateTime(Int32.Parse(dStr.Substring(0, 4)), Int32.Parse(dStr.Substring(4, 2)), Int32.Parse(dStr.Substring(6, 2)), Int32.Parse(dStr.Substring(8, 2)), Int32.Parse(dStr.Substring(10, 2)), Int32.Parse(dStr.Substring(12, 2)));
                // Elapsed time from that stored moment to now; a stored moment in the future gives
                // a negative span.
                TimeSpan aTSpan = DateTime.Now - aDt;
                bool bolTRIAL = false;
                // Trial mode is set once at least 5 seconds have passed since the stored moment; a
                // negative or smaller span leaves it false.
                if (aTSpan.TotalSeconds >= 5)
                {
                    bolTRIAL = true;
                }

                // One case per supported language; each sets the same menus, buttons and labels,
                // so a new control must be added to all four cases.
                switch (PrgEnv.intLanguage)
                {
                    case PrgEnv.LanguageEnglish://English
                        // The title gets the trial suffix only when trial mode is set and neither
                        // intLicenseVer nor intLicenseDt equals Rank.Ver2 or Rank.Ver4; either
                        // field holding one of those ranks shows the plain name.
                        if (bolTRIAL == true && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver4 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver4)
                        {
                            this.Text = "Smart-NET" + "(Trial version)";
                        }
                        else
                        {
                            this.Text = "Smart-NET";
                        }
                        // The "&" before a letter marks it as the menu's Alt-key mnemonic and is
                        // shown as an underline, not as a character.
                        fileToolStripMenuItem.Text = "File(&F)";
                        editToolStripMenuItem.Text = "Open(&E)(Edit)";
                        printToolStripMenuItem.Text = "Print";
                        loadCompToolStripMenuItem.Text = "Comparison result read(&A)";
                        exitToolStripMenuItem.Text = "Exit";
                        toolsToolStripMenuItem.Text = "Tools(&T)";
                        conversionToolStripMenuItem.Text = "Conversion(&C)";
                        comparisonToolStripMenuItem.Text = "Comparison(&S)";
                        uniteToolStripMenuItem.Text = "Unite";
                        separationToolStripMenuItem.Text = "Separation";
                        optionToolStripMenuItem.Text = "Option(&O)";
                        helpToolStripMenuItem.Text = "Help(&H)";
                        helpFileToolStripMenuItem.Text = "Help";
                        infoToolStripMenuItem.Text = "Information(&I)";
                        formatListFToolStripMenuItem.Text = "Format List";
                        passwordToolStripMenuItem.Text = "Attestation input";
                        lansettingToolStripMenuItem.Text = "Floating license setting";
                        prchsToolStripMenuItem.Text = "About how to buy";
                        linkToolStripMenuItem.Text = "Smart-NET homepage";
                        aboutToolStripMenuItem.Text = "About(&A)";

                        // The label shows intFormGroupIdx as the number of supported formats, with
                        // a note that entries marked "*" need the full version.
                        lblOpeningList.Text = "Format List = " + PrgSub.intFormGroupIdx.ToString() + "kinds(*=Only a regular version can be used.)";
                        toolStripBtnEdit.Text = "Open(Edit)";
                        btnSrcFileName.Text = "Browse";
                        btnDstFileName.Text = "Browse";
                        btnHenkan.Text = "Convert";
                        lblConvL1.Text = "Before Filename";
                        lblConvL2.Text = "Before Format";
                        lblConvR1.Text = "After Filename";
                        lblConvR2.Text = "After Format";
                        lblConvL3.Text = "Number of total PIN, parts, each nets";
                        lblConvR3.Text = "Number of total PIN, parts, each nets";
                        lblConvL4.Text = "Netlist Detail";
                        lblConvR4.Text = "Netlist Detail";
                        btnCmpFileName1.Text = "Browse";
                        btnEdtFileName1.Text = "File Open";
                        btnCmpFileName2.Text = "Browse";
                        btnEdtFileName2.Text = "File Open";
                        btnCmp.Text = "Comparison";
                        lblCompL1.Text = "Filename1";
                        lblCompL2.Text = "Format";
                        lblCompR1.Text = "Filename2";
                        lblCompR2.Text = "Format";
                        lblCompL3.Text = "Number of total PIN, parts, each nets";
                        lblCompR3.Text = "Number of total PIN, parts, each nets";

                        btnEdtFileName.Text = "Browse";
                        btnPrtPrv.Text = "Print Preview";
                        btnPrtSet.Text = "Print Setting";
                        btnEdtOpen.Text = "File Open";
                        lblEdt1.Text = "Filename";

                        btnUntFileName1.Text = "Browse";
                        btnUntFileName2.Text = "Browse";
                        btnUntFileName.Text = "Browse";
                        lblUnt1.Text = "Filename1";
                        lblUnt2.Text = "Format";
                        lblUnt3.Text = "Filename2";
                        lblUnt4.Text = "Format";
                        lblUnt5.Text = "Unite Filename";
                        lblUnt6.Text = "Format";
                        btnUnite.Text = "Unite";

                        btnSepFileName.Text = "Browse";
                        btnSepFileName1.Text = "Browse";
                        btnSepFileName2.Text = "Browse";
                        lblSep1.Text = "Separation Filename";
                        lblSep2.Text = "Format";
                        lblSep3.Text = "Filename1";
                        lblSep4.Text = "Format";
                        lblSep5.Text = "Filename2";
                        lblSep6.Text = "Format";

                        btnSeparation.Text = "Separation";

                        toolStripBtnCheck.Text = "Check(Conversion)";
                        toolStripBtnAPinConv.Text = "Alphabet Pin Conversion(Conversion,Comparison)";
                        toolStripBtnTestPin.Text = "TestPin(Comparison)";
                        break;
                    // Same control set and trial-title rule as the English case, with Japanese
                    // text.
                    case PrgEnv.LanguageJapanese://Japanese
                        if (bolTRIAL == true && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver4 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver4)
                        {
                            this.Text = "Smart-NET" + "(試用版)";
                        }
                        else
                        {
                            this.Text = "Smart-NET";
                        }
                        fileToolStripMenuItem.Text = "ファイル(&F)";
                        editToolStripMenuItem.Text = "開く(&E)（編集）";
                        printToolStripMenuItem.Text = "印刷";
                        loadCompToolStripMenuItem.Text = "比較照合結果読み込み(&A)";
                        exitToolStripMenuItem.Text = "終了";
                        toolsToolStripMenuItem.Text = "ツール(&T)";
                        conversionToolStripMenuItem.Text = "変換(&C)";
                        comparisonToolStripMenuItem.Text = "比較照合(&S)";
                        uniteToolStripMenuItem.Text = "結合";
                        separationToolStripMenuItem.Text = "分離";
                        optionToolStripMenuItem.Text = "オプション(&O)";
                        helpToolStripMenuItem.Text = "ヘルプ(&H)";
                        helpFileToolStripMenuItem.Text = "ヘルプ";
                        infoToolStripMenuItem.Text = "お知らせ(&I)";
                        formatListFToolStripMenuItem.Text = "対応フォーマット";
                        passwordToolStripMenuItem.Text = "認証入力";
                        lansettingToolStripMenuItem.Text = "フローティングライセンス設定";
                        prchsToolStripMenuItem.Text = "購入方法について";
                        linkToolStripMenuItem.Text = "Smart-NETホームページ";
                        aboutToolStripMenuItem.Text = "バージョン情報(&A)";

                        lblOpeningList.Text = "対応フォーマット = " + PrgSub.intFormGroupIdx.ToString() + "種(*=正規版のみ使用可能)";
                        toolStripBtnEdit.Text = "開く（編集）";
                        btnSrcFileName.Text = "参照";
                        btnDstFileName.Text = "参照";
                        btnHenkan.Text = "変換";
                        lblConvL1.Text = "変換前ファイル名";
                        lblConvL2.Text = "変換前のフォーマット";
                        lblConvR1.Text = "変換後ファイル名";
                        lblConvR2.Text = "変換後のフォーマット";
                        lblConvL3.Text = "総PIN数 部品数 ネット毎のPIN数";
                        lblConvR3.Text = "総PIN数 部品数 ネット毎のPIN数";
                        lblConvL4.Text = "ネットリスト詳細";
                        lblConvR4.Text = "ネットリスト詳細";
                        btnCmpFileName1.Text = "参照";
                        btnEdtFileName1.Text = "ファイルを開く";
                        btnCmpFileName2.Text = "参照";
                        btnEdtFileName2.Text = "ファイルを開く";
                        btnCmp.Text = "比較照合";
                        lblCompL1.Text = "ファイル名１";
                        lblCompL2.Text = "フォーマット";
                        lblCompR1.Text = "ファイル名２";
                        lblCompR2.Text = "フォーマット";
                        lblCompL3.Text = "総PIN数 部品数 ネット毎のPIN数";
                        lblCompR3.Text = "総PIN数 部品数 ネット毎のPIN数";

                        btnEdtFileName.Text = "参照";
                        btnPrtPrv.Text = "印刷プレビュー";
                        btnPrtSet.Text = "印刷設定";
                        btnEdtOpen.Text = "ファイルを開く";
                        lblEdt1.Text = "ファイル名";

                        btnUntFileName1.Text = "参照";
                        btnUntFileName2.Text = "参照";
                        btnUntFileName.Text = "参照";
                        lblUnt1.Text = "ファイル名１";
                        lblUnt2.Text = "フォーマット";
                        lblUnt3.Text = "ファイル名２";
                        lblUnt4.Text = "フォーマット";
                        lblUnt5.Text = "結合ファイル名";
                        lblUnt6.Text = "フォーマット";
                        btnUnite.Text = "結合";

                        btnSepFileName.Text = "参照";
                        btnSepFileName1.Text = "参照";
                        btnSepFileName2.Text = "参照";
                        lblSep1.Text = "分離ファイル名";
                        lblSep2.Text = "フォーマット";
                        lblSep3.Text = "ファイル名１";
                        lblSep4.Text = "フォーマット";
                        lblSep5.Text = "ファイル名２";
                        lblSep6.Text = "フォーマット";

                        btnSeparation.Text = "分離";

                        toolStripBtnCheck.Text = "チェック（変換）";
                        toolStripBtnAPinConv.Text = "英字PIN変換（変換・比較照合）";
                        toolStripBtnTestPin.Text = "テストピン（比較照合）";
                        break;
                    // Same control set and trial-title rule as the English case, with Chinese
                    // text.
                    case PrgEnv.LanguageChinese://Chinese
                        if (bolTRIAL == true && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver4 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver4)
                        {
                            this.Text = "Smart-NET" + "(试用版)";
                        }
                        else
                        {
                            this.Text = "Smart-NET";
                        }
                        fileToolStripMenuItem.Text = "文件(&F)";
                        editToolStripMenuItem.Text = "的开放(&E)(编辑)";
                        printToolStripMenuItem.Text = "印刷";
                        loadCompToolStripMenuItem.Text = "包含比较对照结果念(&A)";
                        exitToolStripMenuItem.Text = "结束";
                        toolsToolStripMenuItem.Text = "工具(&T)";
                        conversionToolStripMenuItem.Text = "变换(&C)";
                        comparisonToolStripMenuItem.Text = "比较对照(&S)";
                        uniteToolStripMenuItem.Text = "结合";
                        separationToolStripMenuItem.Text = "分离";
                        optionToolStripMenuItem.Text = "选择(&O)";
                        helpToolStripMenuItem.Text = "帮助(&H)";
                        helpFileToolStripMenuItem.Text = "帮助";
                        infoToolStripMenuItem.Text = "通知(&I)";
                        formatListFToolStripMenuItem.Text = "对应格式";
                        passwordToolStripMenuItem.Text = "认证输入";
                        lansettingToolStripMenuItem.Text = "漂浮执照设定";
                        prchsToolStripMenuItem.Text = "关于购买方法";
                        linkToolStripMenuItem.Text = "Smart-NET主页";
                        aboutToolStripMenuItem.Text = "版本信息(&A)";

                        lblOpeningList.Text = "对应格式表 = " + PrgSub.intFormGroupIdx.ToString() + "种(*=只正版使用可能)";
                        toolStripBtnEdit.Text = "的开放(编辑)";
                        btnSrcFileName.Text = "参照";
                        btnDstFileName.Text = "参照";
                        btnHenkan.Text = "变换";
                        lblConvL1.Text = "变换前文件名";
                        lblConvL2.Text = "变换前的格式";
                        lblConvR1.Text = "变换后文件名";
                        lblConvR2.Text = "变换后的格式";
                        lblConvL3.Text = "总管脚数 零部件数 网络每的管脚数";
                        lblConvR3.Text = "总管脚数 零部件数 网络每的管脚数";
                        lblConvL4.Text = "网络名单详细";
                        lblConvR4.Text = "网络名单详细";
                        btnCmpFileName1.Text = "参照";
                        btnEdtFileName1.Text = "打开文件";
                        btnCmpFileName2.Text = "参照";
                        btnEdtFileName2.Text = "打开文件";
                        btnCmp.Text = "比较对照";
                        lblCompL1.Text = "文件名1";
                        lblCompL2.Text = "格式";
                        lblCompR1.Text = "文件名2";
                        lblCompR2.Text = "格式";
                        lblCompL3.Text = "总管脚数 零部件数 网络每的管脚数";
                        lblCompR3.Text = "总管脚数 零部件数 网络每的管脚数";

                        btnEdtFileName.Text = "参照";
                        btnPrtPrv.Text = "印刷预览";
                        btnPrtSet.Text = "印刷设定";
                        btnEdtOpen.Text = "打开文件";
                        lblEdt1.Text = "文件名";

                        btnUntFileName1.Text = "参照";
                        btnUntFileName2.Text = "参照";
                        btnUntFileName.Text = "参照";
                        lblUnt1.Text = "文件名1";
                        lblUnt2.Text = "格式";
                        lblUnt3.Text = "文件名2";
                        lblUnt4.Text = "格式";
                        lblUnt5.Text = "结合文件名";
                        lblUnt6.Text = "格式";
                        btnUnite.Text = "结合";

                        btnSepFileName.Text = "参照";
                        btnSepFileName1.Text = "参照";
                        btnSepFileName2.Text = "参照";
                        lblSep1.Text = "分离文件名";
                        lblSep2.Text = "格式";
                        lblSep3.Text = "文件名1";
                        lblSep4.Text = "格式";
                        lblSep5.Text = "文件名2";
                        lblSep6.Text = "格式";

                        btnSeparation.Text = "分离";

                        toolStripBtnCheck.Text = "检查(变换)";
                        toolStripBtnAPinConv.Text = "英文PIN变换(变换,比较对照)";
                        toolStripBtnTestPin.Text = "试验PIN(比较对照)";
                        break;
                    // Same control set and trial-title rule as the English case, with Korean text;
                    // only the order of the help and info items differs.
                    case PrgEnv.LanguageKorean://Korean
                        if (bolTRIAL == true && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseVer != (int)PrgEnv.Rank.Ver4 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver2 && PrgEnv.intLicenseDt != (int)PrgEnv.Rank.Ver4)
                        {
                            this.Text = "Smart-NET" + "(테스트판)";
                        }
                        else
                        {
                            this.Text = "Smart-NET";
                        }
                        fileToolStripMenuItem.Text = "파일(&F)";
                        editToolStripMenuItem.Text = "오픈(&E)(편집)";
                        printToolStripMenuItem.Text = "인쇄";
                        loadCompToolStripMenuItem.Text = "비교 조합 결과 읽기(&A)";
                        exitToolStripMenuItem.Text = "종료";
                        toolsToolStripMenuItem.Text = "툴(&T)";
                        conversionToolStripMenuItem.Text = "변환(&C)";
                        comparisonToolStripMenuItem.Text = "비교 조합(&S)";
                        uniteToolStripMenuItem.Text = "결합";
                        separationToolStripMenuItem.Text = "분리";
                        optionToolStripMenuItem.Text = "선택(&O)";
                        helpToolStripMenuItem.Text = "헬프(&H)";
                        infoToolStripMenuItem.Text = "소식(&I)";
                        helpFileToolStripMenuItem.Text = "헬프";
                        formatListFToolStripMenuItem.Text = "대응 포맷";
                        passwordToolStripMenuItem.Text = "인증 입력";
                        lansettingToolStripMenuItem.Text = "플로팅 라이센스 설정";
                        prchsToolStripMenuItem.Text = "구입 방법에 대해";
                        linkToolStripMenuItem.Text = "Smart-NET 홈 페이지";
                        aboutToolStripMenuItem.Text = "버젼 정보(&A)";

                        lblOpeningList.Text = "대응 포맷 = " + PrgSub.intFormGroupIdx.ToString() + "종(*=정규판만 사용 가능)";
                        toolStripBtnEdit.Text = "오픈(편집)";
                        btnSrcFileName.Text = "참조";
                        btnDstFileName.Text = "참조";
                        btnHenkan.Text = "변환";
                        lblConvL1.Text = "변환전 파일명";
                        lblConvL2.Text = "변환전의 포맷";
                        lblConvR1.Text = "변환 후 파일명";
                        lblConvR2.Text = "변환 후의 포맷";
                        lblConvL3.Text = "총 핀수 부품수 넷每의 핀수";
                        lblConvR3.Text = "총 핀수 부품수 넷每의 핀수";
                        lblConvL4.Text = "넷리스트 상세";
                        lblConvR4.Text = "넷리스트 상세";
                        btnCmpFileName1.Text = "참조";
                        btnEdtFileName1.Text = "파일을 연다";
                        btnCmpFileName2.Text = "참조";
                        btnEdtFileName2.Text = "파일을 연다";
                        btnCmp.Text = "비교 조합";
                        lblCompL1.Text = "파일명1";
                        lblCompL2.Text = "포맷";
                        lblCompR1.Text = "파일명2";
                        lblCompR2.Text = "포맷";
                        lblCompL3.Text = "총 핀수 부품수 넷每의 핀수";
                        lblCompR3.Text = "총 핀수 부품수 넷每의 핀수";

                        btnEdtFileName.Text = "참조";
                        btnPrtPrv.Text = "인쇄 프리뷰";
                        btnPrtSet.Text = "인쇄 설정";
                        btnEdtOpen.Text = "파일을 연다";
                        lblEdt1.Text = "파일명";

                        btnUntFileName1.Text = "참조";
                        btnUntFileName2.Text = "참조";
                        btnUntFileName.Text = "참조";
                        lblUnt1.Text = "파일명1";
                        lblUnt2.Text = "포맷";
                        lblUnt3.Text = "파일명2";
                        lblUnt4.Text = "포맷";
                        lblUnt5.Text = "결합 파일명";
                        lblUnt6.Text = "포맷";
                        btnUnite.Text = "결합";

                        btnSepFileName.Text = "참조";
                        btnSepFileName1.Text = "참조";
                        btnSepFileName2.Text = "참조";
                        lblSep1.Text = "분리 파일명";
                        lblSep2.Text = "포맷";
                        lblSep3.Text = "파일명1";
                        lblSep4.Text = "포맷";
                        lblSep5.Text = "파일명2";
                        lblSep6.Text = "포맷";

                        btnSeparation.Text = "분리";

                        toolStripBtnCheck.Text = "체크(변환)";
                        toolStripBtnAPinConv.Text = "영문자 PIN 변환(변환,비교 조합)";
                        toolStripBtnTestPin.Text = "테스트 PIN(비교 조합)";
                        break;
                }

                // The toolbar buttons copy their menu items' text after the switch, so they follow
                // the language just applied and need no per-language entries of their own; the "&"
                // mnemonic markers are copied with the text.
                toolStripBtnConversion.Text = conversionToolStripMenuItem.Text;
                toolStripBtnComparison.Text = comparisonToolStripMenuItem.Text;
                toolStripBtnPrint.Text = printToolStripMenuItem.Text;
            }
            catch
            {
            }
        }

        #endregion
        
        #region "編集(File関連）"

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MenuChange(3) runs before TitleChange, so the title update comes after the menu
            // switch.
            MenuChange(3);
            TitleChange();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any failure in reading or previewing is swallowed with no message.
            try
            {
                // The empty check uses the untrimmed text while the read uses the trimmed text, so
                // a name made only of spaces passes this test and an empty path is passed on.
                if (txtEdtFileName.Text != "")
                {
                    // The file is read before the counters are reset and the preview opens.
                    PrtFileRead(txtEdtFileName.Text.Trim());

                    // Both print counters start at zero for each run from this menu item.
                    intPrintIdx = 0;
                    intPrintPage = 0;

                    // A new 10-point font is created on every print run and stored in printFont.
                    printFont = new System.Drawing.Font("ＭＳ Ｐゴシック", 10);

                    // The using block disposes the preview dialog when it closes.
                    using (Smart_NET.SelectPrintPreviewDialog dialog = new SelectPrintPreviewDialog())
                    {
                        // The form's own printDocument1 is attached, so the preview prints through
                        // that document's events.
                        dialog.Document = this.printDocument1;

                        // AutoClose is set on the dialog before it is shown.
                        dialog.AutoClose = true;

                        // The document name is the fixed prefix plus the current date as yyyyMMdd,
                        // an underscore, and the time as HHmmss, giving a name that differs for
                        // each second.
                        string fnm = "Smart-NET_";
                        fnm += System.DateTime.Now.ToString("yyyy");
                        fnm += System.DateTime.Now.ToString("MM");
                        fnm += System.DateTime.Now.ToString("dd");
                        fnm += "_";
                        fnm += System.DateTime.Now.ToString("HH");
                        fnm += System.DateTime.Now.ToString("mm");
                        fnm += System.DateTime.Now.ToString("ss");

                        // Set on the attached document, so it is the name the printed job carries.
                        dialog.Document.DocumentName = fnm;

                        // Shown modal without an owner; the method returns only after the preview
                        // closes.
                        dialog.ShowDialog();
                    }
                }
            }   
            catch
            {
            }
        }

        #endregion
    }
}
