/*
 * Reads input files for the unite and separate operations, detects their format, and rebuilds
 * suggested output paths from the chosen formats. After a read detects a format, the result is
 * stored in PrgSub, the matching combo box is selected, and the file-name builder is called, which
 * also turns the action button on or off. Each name builder maps a combo index back to a format
 * name by searching PrgSub.htbFormToLstIdx, then finds that name's position in PrgSub.strForm and
 * PrgSub.strIdxToForm. It strips punctuation from the format name to make the name suffix, and the
 * position in strIdxToForm picks the extension.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Management;

namespace Smart_NET
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public void UntFile2Read()
        {
            try
            {
                // Slot 10 is used both for reading and for analysing, so FormKaiseki(10) works on
                // the content FormRead just loaded from the second unite input.
                if (PrgSub.FormRead(10, txtUntFileName2.Text.Trim()))
                {
                    PrgSub.intUntForm2 = PrgSub.FormKaiseki(10);
                    // A negative result means no format was recognised; the combo is cleared so no
                    // earlier selection stays shown.
                    if (PrgSub.intUntForm2 < 0)
                    {
                        cmbUntForm2.SelectedIndex = -1;
                        // Only language values 0 to 3 show a message; any other value clears the
                        // combo silently.
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                MessageBox.Show("This file cannot convert.");
                                break;
                            case 1:
                                MessageBox.Show("変換出来ないファイルです。");
                                break;
                            case 2:
                                MessageBox.Show("是不能变换的文件。");
                                break;
                            case 3:
                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }
                    else
                    {
                        // Only indexes below intFormGroupIdx are mapped to a combo entry, through
                        // two lookups: index to form name in strIdxToForm, then name to list index
                        // in htbFormToLstIdx.
                        if (PrgSub.intUntForm2 < PrgSub.intFormGroupIdx)
                        {
                            this.cmbUntForm2.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intUntForm2]];
                        }

                        // A non-negative result from PartsFileCheck is passed to PartsFileInput
                        // with the same slot number used for the read.
                        int intPartsIdx = PrgSub.PartsFileCheck(PrgSub.intUntForm2);
                        if (intPartsIdx >= 0)
                        {
                            PartsFileInput(10, intPartsIdx);
                        }
                    }
                }
                // Runs even when FormRead returned false, so the output name and button state are
                // refreshed after every attempt.
                UntFileNameCreate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as UntFile2Read, but uses slot 0, the separate input text box,
        /// PrgSub.intSepForm and cmbSepForm, and ends by rebuilding the two separate output names.
        /// </summary>
        public void SepFileRead()
        {
            try
            {
                if (PrgSub.FormRead(0, txtSepFileName.Text.Trim()))
                {
                    PrgSub.intSepForm = PrgSub.FormKaiseki(0);
                    if (PrgSub.intSepForm < 0)
                    {
                        cmbSepForm.SelectedIndex = -1;
                        switch (PrgEnv.intLanguage)
                        {
                            case 0:
                                MessageBox.Show("This file cannot convert.");
                                break;
                            case 1:
                                MessageBox.Show("変換出来ないファイルです。");
                                break;
                            case 2:
                                MessageBox.Show("是不能变换的文件。");
                                break;
                            case 3:
                                MessageBox.Show("변환 할 수 없는 파일입니다.");
                                break;
                        }
                    }
                    else
                    {
                        if (PrgSub.intSepForm < PrgSub.intFormGroupIdx)
                        {
                            this.cmbSepForm.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgSub.intSepForm]];
                        }

                        int intPartsIdx = PrgSub.PartsFileCheck(PrgSub.intSepForm);
                        if (intPartsIdx >= 0)
                        {
                            PartsFileInput(0, intPartsIdx);
                        }
                    }
                }
                SepFileNameCreate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the destination path in txtDstFileName as folder, then the stripped source format
        /// name, "-", then the stripped destination format name, then an extension. For example
        /// folder "C:\out", source "X 1.0" and destination "Y_2" give "C:\out\X10-Y2.net". An empty
        /// argument leaves the text box unchanged.
        /// </summary>
        public void DstFileNameCreate(string strFileName)
        {
            try
            {
                if (strFileName != "")
                {
                    int pntFileList;
                    string strSrcName = "";
                    string strDstName = "";
                    int pntSrcForm = -1;
                    int pntDstForm = -1;
                    int pntDstId = -1;

                    // Reverse lookup from combo index to format name; if several keys share a list
                    // index, the one enumerated last wins. An unmatched combo leaves the name
                    // empty.
                    foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                    {
                        if (cmbSrcForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                        {
                            strSrcName = strKey;
                        }
                        if (cmbDstForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                        {
                            strDstName = strKey;
                        }
                    }

                    // The source and destination positions come from strForm, but the position
                    // that picks the extension comes from strIdxToForm, so the two arrays are
                    // searched by the same position.
                    for (pntFileList = 0; pntFileList < PrgSub.strIdxToForm.Length; pntFileList++)
                    {
                        if (strSrcName == PrgSub.strForm[pntFileList])
                        {
                            pntSrcForm = pntFileList;
                        }
                        if (strDstName == PrgSub.strForm[pntFileList])
                        {
                            pntDstForm = pntFileList;
                        }
                        if (strDstName == PrgSub.strIdxToForm[pntFileList])
                        {
                            pntDstId = pntFileList;
                        }
                    }

                    // Adds a separator only when the folder lacks a trailing backslash, so
                    // "C:\out" and "C:\out\" give the same result.
                    if (strFileName.EndsWith("\\") == true)
                    {
                        txtDstFileName.Text = strFileName;
                    }
                    else
                    {
                        txtDstFileName.Text = strFileName + "\\";
                    }
                    if (pntSrcForm >= 0)
                    {
                        string strWork = PrgSub.strForm[pntSrcForm];
                        // Removes parentheses, underscores, hyphens, dots and spaces. Because
                        // hyphens are removed here, the single "-" added below stays the only
                        // hyphen between the two names.
                        strWork = strWork.Replace("(", "");
                        strWork = strWork.Replace(")", "");
                        strWork = strWork.Replace("_", "");
                        strWork = strWork.Replace("-", "");
                        strWork = strWork.Replace(".", "");
                        strWork = strWork.Replace(" ", "");
                        txtDstFileName.Text = txtDstFileName.Text + strWork;
                    }
                    // The hyphen is added even if neither name was found, giving a name such as
                    // "C:\out\-.net".
                    txtDstFileName.Text = txtDstFileName.Text + "-";
                    if (pntDstForm >= 0)
                    {
                        string strWork = PrgSub.strForm[pntDstForm];
                        strWork = strWork.Replace("(", "");
                        strWork = strWork.Replace(")", "");
                        strWork = strWork.Replace("_", "");
                        strWork = strWork.Replace("-", "");
                        strWork = strWork.Replace(".", "");
                        strWork = strWork.Replace(" ", "");
                        txtDstFileName.Text = txtDstFileName.Text + strWork;
                    }
                    // Position 85 gets ".csv"; every other position, including -1 when no match
                    // was found, gets ".net".
                    switch (pntDstId)
                    {
                        case 85:
                            txtDstFileName.Text = txtDstFileName.Text + ".csv";
                            break;
                        default:
                            txtDstFileName.Text = txtDstFileName.Text + ".net";
                            break;
                    }
                    // Moves the caret to the end so the extension stays in view in a narrow box.
                    txtDstFileName.SelectionStart = txtDstFileName.Text.Length;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the unite output path as folder, stem of input 1, "-", stem of input 2, "-",
        /// stripped format name and extension, then sets btnUnite. For example "C:\d\a.net" and
        /// "C:\e\b.net" with an empty output box and format "Z (x)" give "C:\d\a-b-Zx.net".
        /// </summary>
        public void UntFileNameCreate()
        {
            try
            {
                int pntFileList;
                int pntUntFileListIdx = -1;
                int pntId = -1;
                string strUntName = "";
                string strWorkName = "";
                string strFileName = "";

                // Both inputs must be given before anything changes; this early return also leaves
                // btnUnite as it was.
                if (txtUntFileName1.Text.Trim() == "" || txtUntFileName2.Text.Trim() == "")
                {
                    return;
                }

                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbUntForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strUntName = strKey;
                    }
                }
                // Without a recognised unite format the method returns before updating the button,
                // so the button keeps its last state.
                if (strUntName == "")
                {
                    return;
                }

                strWorkName = Path.GetDirectoryName(txtUntFileName1.Text.Trim());
                // A bare file name with no folder gives an empty directory; the path is then not
                // rebuilt, but the button state below is still refreshed.
                if (strWorkName != "")
                {
                    for (pntFileList = 0; pntFileList < PrgSub.strIdxToForm.Length; pntFileList++)
                    {
                        if (strUntName == PrgSub.strForm[pntFileList])
                        {
                            pntUntFileListIdx = pntFileList;
                        }
                        if (strUntName == PrgSub.strIdxToForm[pntFileList])
                        {
                            pntId = pntFileList;
                        }
                    }
                    // If an output path already exists, its folder is kept and only the file name
                    // is replaced; otherwise the folder of input 1 is used.
                    if (txtUntFileName.Text.Trim() == "")
                    {
                        strFileName = strWorkName + "\\";
                    }
                    else
                    {
                        strFileName = Path.GetDirectoryName(txtUntFileName.Text.Trim()) + "\\";
                    }
                    strFileName = strFileName + System.IO.Path.GetFileNameWithoutExtension(txtUntFileName1.Text.Trim()) + "-";
                    strFileName = strFileName + System.IO.Path.GetFileNameWithoutExtension(txtUntFileName2.Text.Trim()) + "-";
                    if (pntUntFileListIdx >= 0)
                    {
                        string strWork = PrgSub.strForm[pntUntFileListIdx];
                        strWork = strWork.Replace("(", "");
                        strWork = strWork.Replace(")", "");
                        strWork = strWork.Replace("_", "");
                        strWork = strWork.Replace("-", "");
                        strWork = strWork.Replace(".", "");
                        strWork = strWork.Replace(" ", "");
                        strFileName = strFileName + strWork;
                    }
                    switch (pntId)
                    {
                        case 85:
                            strFileName = strFileName + ".csv";
                            break;
                        default:
                            strFileName = strFileName + ".net";
                            break;
                    }
                    txtUntFileName.Text = strFileName;
                    txtUntFileName.SelectionStart = txtUntFileName.Text.Length;
                }

                // Checks the text boxes without trimming, plus the detected formats of both inputs
                // and the chosen output format. All six conditions must hold for the button to be
                // enabled.
                if (txtUntFileName1.Text != "" && txtUntFileName2.Text != "" && txtUntFileName.Text != "" && PrgSub.intUntForm1 >= 0 && PrgSub.intUntForm2 >= 0 && PrgEnv.intUntForm >= 0)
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
        /// Builds the two separate output paths from the input's folder and stem, with infixes
        /// "-Separate1-" and "-Separate2-", then sets btnSeparation. For example input "C:\d\s.net"
        /// with format "P.1" in the first combo gives "C:\d\s-Separate1-P1.net".
        /// </summary>
        public void SepFileNameCreate()
        {
            try
            {
                int pntFileList;
                int pntFileListIdx1 = -1;
                int pntFileListIdx2 = -1;
                int pntId1 = -1;
                int pntId2 = -1;
                string strFname1 = "";
                string strFname2 = "";
                string strPath = "";
                string strFileName = "";

                if (txtSepFileName.Text.Trim() == "")
                {
                    return;
                }

                // One pass resolves both combo selections; a side with no match keeps an empty
                // name, and its output box is left untouched below.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbSepForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strFname1 = strKey;
                    }
                    if (cmbSepForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strFname2 = strKey;
                    }
                }

                strPath = Path.GetDirectoryName(txtSepFileName.Text.Trim());
                // An input with no folder part returns here, before the button update, unlike
                // UntFileNameCreate, which still updates its button in that case.
                if (strPath == "")
                {
                    return;
                }

                if (strFname1 != "")
                {
                    for (pntFileList = 0; pntFileList < PrgSub.strIdxToForm.Length; pntFileList++)
                    {
                        if (strFname1 == PrgSub.strForm[pntFileList])
                        {
                            pntFileListIdx1 = pntFileList;
                        }
                        if (strFname1 == PrgSub.strIdxToForm[pntFileList])
                        {
                            pntId1 = pntFileList;
                        }
                    }
                    // Each output keeps its own existing folder if set, so the two outputs can go
                    // to different directories.
                    if (txtSepFileName1.Text.Trim() == "")
                    {
                        strFileName = strPath + "\\";
                    }
                    else
                    {
                        strFileName = Path.GetDirectoryName(txtSepFileName1.Text.Trim()) + "\\";
                    }
                    strFileName = strFileName + System.IO.Path.GetFileNameWithoutExtension(txtSepFileName.Text.Trim()) + "-Separate1-";
                    if (pntFileListIdx1 >= 0)
                    {
                        string strWork = PrgSub.strForm[pntFileListIdx1];
                        strWork = strWork.Replace("(", "");
                        strWork = strWork.Replace(")", "");
                        strWork = strWork.Replace("_", "");
                        strWork = strWork.Replace("-", "");
                        strWork = strWork.Replace(".", "");
                        strWork = strWork.Replace(" ", "");
                        strFileName = strFileName + strWork;
                    }
                    switch (pntId1)
                    {
                        case 85:
                            strFileName = strFileName + ".csv";
                            break;
                        default:
                            strFileName = strFileName + ".net";
                            break;
                    }
                    txtSepFileName1.Text = strFileName;
                    txtSepFileName1.SelectionStart = txtSepFileName1.Text.Length;
                }
                // The second output is built the same way as the first and does not depend on
                // whether the first was built.
                if (strFname2 != "")
                {
                    for (pntFileList = 0; pntFileList < PrgSub.strIdxToForm.Length; pntFileList++)
                    {
                        if (strFname2 == PrgSub.strForm[pntFileList])
                        {
                            pntFileListIdx2 = pntFileList;
                        }
                        if (strFname2 == PrgSub.strIdxToForm[pntFileList])
                        {
                            pntId2 = pntFileList;
                        }
                    }
                    if (txtSepFileName2.Text.Trim() == "")
                    {
                        strFileName = strPath + "\\";
                    }
                    else
                    {
                        strFileName = Path.GetDirectoryName(txtSepFileName2.Text.Trim()) + "\\";
                    }
                    strFileName = strFileName + System.IO.Path.GetFileNameWithoutExtension(txtSepFileName.Text.Trim()) + "-Separate2-";
                    if (pntFileListIdx2 >= 0)
                    {
                        string strWork = PrgSub.strForm[pntFileListIdx2];
                        strWork = strWork.Replace("(", "");
                        strWork = strWork.Replace(")", "");
                        strWork = strWork.Replace("_", "");
                        strWork = strWork.Replace("-", "");
                        strWork = strWork.Replace(".", "");
                        strWork = strWork.Replace(" ", "");
                        strFileName = strFileName + strWork;
                    }
                    switch (pntId2)
                    {
                        case 85:
                            strFileName = strFileName + ".csv";
                            break;
                        default:
                            strFileName = strFileName + ".net";
                            break;
                    }
                    txtSepFileName2.Text = strFileName;
                    txtSepFileName2.SelectionStart = txtSepFileName2.Text.Length;
                }

                // Enabling needs all three paths plus the input's detected format and both target
                // formats to be non-negative.
                if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0)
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
        /// Disposes the designer component container only on an explicit dispose, when disposing is
        /// true and the container exists, then lets the base form release its handle and child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
