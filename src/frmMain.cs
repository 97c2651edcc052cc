/*
 * Runs the main window of a netlist tool that converts a source file from one format to another
 * and compares two files. Load fills every format combo from PrgSub.strForm, builds the format
 * list shown on the start panel and restores the last destination format. File pickers,
 * drag-and-drop and text edits feed the filename boxes. Each change re-checks whether btnHenkan or
 * btnCmp may be enabled and saves the chosen folder through PrgEnv. Format combos turn a list
 * position into a format index stored in shared PrgSub/PrgEnv fields, which PrgSub.NetListToObj
 * later reads. On closing, the form signals the background workers through shared flags and waits
 * on their events.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;

namespace Smart_NET
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the last source name that was read. txtSrcFileName_Validated compares the box
        /// against it and skips a re-read when they are equal; Load resets it to "".
        /// </summary>
        private static string strSrcFileName;
        /// <summary>
        /// Reset to "" in Load together with the source name.
        /// </summary>
        private static string strCmpFileName1;
        /// <summary>
        /// Reset to "" in Load together with the source name.
        /// </summary>
        private static string strCmpFileName2;

        private System.ComponentModel.IContainer components;
        private Panel pnlConvSrc;
        private Button btnSrcFileName;
        private TextBox txtSrcFileName;
        private Label lblConvL1;
        private Panel pnlConvDst;
        private ComboBox cmbDstForm;
        private Label lblConvR1;
        private TextBox txtDstFileName;
        private Button btnDstFileName;
        private Label lblConvL2;
        private Label lblConvR2;
        private Button btnHenkan;
        private ComboBox cmbSrcForm;
        private Panel pnlComp1;
        private ComboBox cmbCmpForm1;
        private Label lblCompL2;
        private Button btnCmpFileName1;
        private TextBox txtCmpFileName1;
        private Label lblCompL1;
        private Panel pnlComp2;
        private Label lblCompR2;
        private ComboBox cmbCmpForm2;
        private Label lblCompR1;
        private TextBox txtCmpFileName2;
        private Button btnCmpFileName2;
        private Button btnCmp;
        private Panel pnlEditFile;
        private Button btnEdtFileName;
        private TextBox txtEdtFileName;
        private Label lblEdt1;
        private ComboBox comboBox1;
        private Label label9x;
        private Button button1;
        private TextBox textBox1;
        private Label label10x;
        private Button btnEdtOpen;
        private Button btnPrtPrv;
        private Button btnPrtSet;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button btnEdtFileName1;
        private Button btnEdtFileName2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem formatListFToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Panel pnlConversion;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private TextBox txtSrcFileData;
        private TextBox txtDstFileData;
        private Panel pnlComparison;
        private Panel pnlEdit;
        private ToolStripSeparator toolStripSeparator1;
        private Panel pnlStart;
        private Label lblPrgName;
        private Label lblVer;
        private Label lblCopyRight;
        private TextBox txtFrmList;
        private Label lblOpeningList;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripBtnConversion;
        private ToolStripButton toolStripBtnComparison;
        private ToolStripButton toolStripBtnEdit;
        private TextBox txtSrcFileInfo;
        private TextBox txtDstFileInfo;
        private TextBox txtCmpFileInfo1;
        private TextBox txtCmpFileInfo2;
        private Label lblConvL3;
        private Label lblConvR3;
        private Label lblCompL3;
        private Label lblCompR3;
        private ToolStripMenuItem helpFileToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem conversionToolStripMenuItem;
        private ToolStripMenuItem comparisonToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripButton toolStripBtnPrint;
        private ToolStripButton toolStripBtnCheck;
        private ToolStripButton toolStripBtnAPinConv;
        private ToolStripButton toolStripBtnTestPin;
        private ToolStripSeparator toolStripSeparatorMI1;
        private ToolStripSeparator toolStripSeparatorMI2;
        private ToolStripMenuItem passwordToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem loadCompToolStripMenuItem;
        private ToolStripMenuItem lansettingToolStripMenuItem;
        /// <summary>
        /// Enabled at the end of the licence setup in frmMain_Load.
        /// </summary>
        private Timer timMain;
        private ToolStripMenuItem uniteToolStripMenuItem;
        private Panel pnlUnite;
        private Panel pnlUniteFile1;
        private Button btnUntFileName1;
        private TextBox txtUntFileName1;
        private Label lblUnt1;
        private Panel pnlUniteFile2;
        private Button btnUntFileName2;
        private TextBox txtUntFileName2;
        private Label lblUnt3;
        private Panel pnlUniteFile;
        private Button btnUntFileName;
        private TextBox txtUntFileName;
        private Label lblUnt5;
        private Button btnUnite;
        private ComboBox cmbUntForm1;
        private Label lblUnt4;
        private Label lblUnt2;
        private ComboBox cmbUntForm2;
        private ComboBox cmbUntForm;
        private Label lblUnt6;
        private ToolStripMenuItem separationToolStripMenuItem;
        private Panel pnlSeparation;
        private Button btnSeparation;
        private Panel pnlSeparationFile;
        private ComboBox cmbSepForm;
        private Label lblSep2;
        private Button btnSepFileName;
        private TextBox txtSepFileName;
        private Label lblSep1;
        private Panel pnlSeparationFile2;
        private ComboBox cmbSepForm2;
        private Label lblSep6;
        private Button btnSepFileName2;
        private TextBox txtSepFileName2;
        private Label lblSep5;
        private Panel pnlSeparationFile1;
        private Label lblSep4;
        private ComboBox cmbSepForm1;
        private Button btnSepFileName1;
        private TextBox txtSepFileName1;
        private Label lblSep3;
        private ToolStripMenuItem linkToolStripMenuItem;
        private Label lblConvL4;
        private Label lblConvR4;
        private ToolStripMenuItem prchsToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;

        public frmMain()
        {
            // This must run first, because the Mono branch below subscribes to combo boxes that
            // InitializeComponent creates.
            InitializeComponent();
            // Mono raises no TextChanged when the selection of a DropDownList combo changes, so
            // there the format combos run their TextChanged handlers on SelectedIndexChanged.
            if (Type.GetType("Mono.Runtime") != null)
            {
                cmbSrcForm.SelectedIndexChanged += new System.EventHandler(this.cmbSrcForm_TextChanged);
                cmbDstForm.SelectedIndexChanged += new System.EventHandler(this.cmbDstForm_TextChanged);
                cmbCmpForm1.SelectedIndexChanged += new System.EventHandler(this.cmbCmpForm1_TextChanged);
                cmbCmpForm2.SelectedIndexChanged += new System.EventHandler(this.cmbCmpForm2_TextChanged);
                cmbUntForm1.SelectedIndexChanged += new System.EventHandler(this.cmbUntForm1_TextChanged);
                cmbUntForm2.SelectedIndexChanged += new System.EventHandler(this.cmbUntForm2_TextChanged);
                cmbUntForm.SelectedIndexChanged += new System.EventHandler(this.cmbUntForm_TextChanged);
                cmbSepForm.SelectedIndexChanged += new System.EventHandler(this.cmbSepForm_TextChanged);
                cmbSepForm1.SelectedIndexChanged += new System.EventHandler(this.cmbSepForm1_TextChanged);
                cmbSepForm2.SelectedIndexChanged += new System.EventHandler(this.cmbSepForm2_TextChanged);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Any exception ends setup at the step where it is thrown, and the empty catch still
            // lets the window open.
            try
            {
                // For Opening
                frmOpening dialog = new frmOpening();
                // Manual placement is needed so that the Top and Left values set next take effect.
                dialog.StartPosition = FormStartPosition.Manual;
                // Centres the opening dialog vertically over the main window and then moves it 40
                // pixels lower. For example, with a 600-pixel-high main window and a 200-pixel
                // dialog, Top becomes this.Top + 200 + 40.
                dialog.Top = this.Top + (this.Height - dialog.Height) / 2 + 40;
                dialog.Left = this.Left + (this.Width - dialog.Width) / 2;
                // Owning the dialog keeps it above the main window.
                dialog.Owner = this;
                dialog.Show();

                // These two PrgEnv calls run before intLicenseSw is tested on the next line.
                PrgEnv.SetRegCode2Info(0);
                PrgEnv.LicenseCheck();
                if (PrgEnv.intLicenseSw == 4)
                {
                    // The thread runs PrgEnv.ThrFltLic. frmMain_FormClosing later stops it by
                    // clearing bolFltLicAlive and then waits on evtFltLic.
                    PrgEnv.thrFltLic = new System.Threading.Thread(PrgEnv.ThrFltLic);
                    PrgEnv.thrFltLic.Start();
                    // Set after Start. As a background thread it does not keep the process alive
                    // once the main thread ends.
                    PrgEnv.thrFltLic.IsBackground = true;
                }

                timMain.Enabled = true;

                int intI;
                // Items are added in strForm order, so a combo's SelectedIndex is a list position,
                // not a format index. The handlers convert it back through htbFormToLstIdx and
                // strIdxToForm.
                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    cmbSrcForm.Items.Add(PrgSub.strForm[intI]);
                    cmbDstForm.Items.Add(PrgSub.strForm[intI]);
                }
                // The edit buttons stay off until a comparison filename is entered.
                // txtCmpFileName1_TextChanged and txtCmpFileName2_TextChanged switch them on.
                btnEdtFileName1.Enabled = false;
                btnEdtFileName2.Enabled = false;

                // intLstForm is a format index. strIdxToForm turns it into a format name, and
                // htbFormToLstIdx turns that name into a list position. For example, intLstForm 3
                // maps to strIdxToForm[3], and if that name maps to 5, item 5 is selected. Setting
                // SelectedIndex can raise cmbDstForm's change handler, which leaves btnHenkan off
                // while the filename boxes are still empty.
                if (PrgEnv.intLstForm >= 0 &&
                    PrgEnv.intLstForm < PrgSub.intFormGroupIdx)
                {
                    cmbDstForm.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[PrgEnv.intLstForm]];
                }
                else
                {
                    // A stored value outside 0 to intFormGroupIdx-1 leaves no destination format
                    // selected.
                    cmbDstForm.SelectedIndex = -1;
                }

                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    cmbCmpForm1.Items.Add(PrgSub.strForm[intI]);
                    cmbCmpForm2.Items.Add(PrgSub.strForm[intI]);
                }

                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    cmbUntForm1.Items.Add(PrgSub.strForm[intI]);
                    cmbUntForm2.Items.Add(PrgSub.strForm[intI]);
                    cmbUntForm.Items.Add(PrgSub.strForm[intI]);
                }

                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    cmbSepForm.Items.Add(PrgSub.strForm[intI]);
                    cmbSepForm1.Items.Add(PrgSub.strForm[intI]);
                    cmbSepForm2.Items.Add(PrgSub.strForm[intI]);
                }

                MenuChange(0);
                strSrcFileName = "";
                strCmpFileName1 = "";
                strCmpFileName2 = "";

                LanguageSet();
                // The relative path is resolved against the current working directory, not the
                // folder of the program file.
                if (!System.IO.File.Exists("SmartNetHelp.chm"))
                {
                    helpFileToolStripMenuItem.Enabled = false;
                }

                infoToolStripMenuItem.ForeColor = Color.Orange;
                infoToolStripMenuItem.Enabled = false;

                // Version Information
                lblVer.Text = "Version " + PrgSub.strVersion;
                // CopyRight Information
                lblCopyRight.Text = "Copyright " + PrgSub.strCopyRight;

                int intNo;
                // htbPrime is keyed by format index written as a string. htbIdx maps a format name
                // to its format index.
                Hashtable htbPrime = new Hashtable();
                Hashtable htbIdx = new Hashtable();
                for (intI = 0; intI < PrgSub.intPrimeForm.Length; intI++)
                {
                    // The index is turned into a string so that the Contains lookup below, which
                    // also uses ToString, matches it.
                    htbPrime[PrgSub.intPrimeForm[intI].ToString()] = "*";
                }
                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    htbIdx[PrgSub.strIdxToForm[intI]] = intI;
                }

                // Formats List
                StringBuilder sbString = new StringBuilder();
                // Builds one line per format as "No.<n>: <name>", where n counts from 1. A "*" is
                // appended when the format's index is not in intPrimeForm; with intPrimeForm {0,
                // 2}, the format at index 1 is listed with a trailing "*".
                for (intI = 0; intI < PrgSub.intFormGroupIdx; intI++)
                {
                    intNo = intI + 1;
                    sbString.Append("No.");
                    sbString.Append(intNo.ToString());
                    sbString.Append(": ");
                    sbString.Append(PrgSub.strForm[intI]);
                    // The unboxing cast needs every strForm entry to be among the first
                    // intFormGroupIdx names of strIdxToForm. A missing key yields null, the cast
                    // throws, and the rest of Load is skipped.
                    if (htbPrime.Contains(((int)htbIdx[PrgSub.strForm[intI]]).ToString()) == false)
                    {
                        sbString.Append("*");
                    }
                    sbString.Append("\r\n");
                }
                txtFrmList.Text = sbString.ToString();
                // Puts the caret at the start so the list is shown from its first line.
                txtFrmList.SelectionStart = 0;

                // For Print
                printToolStripMenuItem.Enabled = false;
                // These toolbar buttons and the print menu item start disabled, and nothing shown
                // in this form turns them on.
                toolStripBtnPrint.Enabled = false;
                toolStripBtnCheck.Enabled = false;
                toolStripBtnAPinConv.Enabled = false;
                toolStripBtnTestPin.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs each shutdown step only if its worker still reports itself alive. Any exception is
        /// swallowed so that closing goes on.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Release Resource
                if (PrgEnv.bolFltLicAlive)
                {
                    // Clearing the flag asks the worker to stop. WaitOne returns only after the
                    // worker signals evtFltLic, so the worker must check this flag and set the
                    // event when it exits.
                    PrgEnv.bolFltLicAlive = false;
                    PrgEnv.evtFltLic.WaitOne();  // Wait FltLic Thread Exit
                }

                if (Convert.bolConvAlive)
                {
                    // The conversion worker is stopped the same way: its flag is cleared, the form
                    // waits on evtConv, and only then is the thread reference dropped.
                    Convert.bolConvAlive = false;
                    Convert.evtConv.WaitOne();  // Wait conv Thread Exit

                    Convert.thrConv = null;
                }
            }
            catch
            {
            }
        }

        private void btnSrcFileName_Click(object sender, EventArgs e)
        {
            try
            {
                // The title and filter set below are chosen by PrgEnv.intLanguage from 0 to 3. Any
                // other value leaves both at their dialog defaults.
                OpenFileDialog ctrlOpenFileDialog = new OpenFileDialog();

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Title = "Original Net Filename";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Title = "変換するネットファイル名";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Title = "换的网络文件名";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Title = "변환하는 넷 파일명";
                    break;
                }

                ctrlOpenFileDialog.InitialDirectory = PrgEnv.strSrcFilePath;

                // Pre-fills the dialog with the current source name, so reopening it starts at the
                // last choice.
                ctrlOpenFileDialog.FileName = txtSrcFileName.Text;
                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                }
                // FilterIndex counts from 1, so 2 selects the netfile entry (.net, .net5, .txt,
                // .csv) instead of All Files.
                ctrlOpenFileDialog.FilterIndex = 2;
                // Puts the process's current directory back after the dialog closes, so relative
                // paths such as the help file check keep resolving as before.
                ctrlOpenFileDialog.RestoreDirectory = true;
                ctrlOpenFileDialog.Multiselect = false;
                ctrlOpenFileDialog.ShowHelp = false;

                if (ctrlOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text raises txtSrcFileName_TextChanged, which re-checks
                    // btnHenkan and saves the folder, before SrcFileRead loads the file.
                    PrgSub.strPartsFileName = "";
                    txtSrcFileName.Text = ctrlOpenFileDialog.FileName;
                    txtSrcFileName.SelectionStart = txtSrcFileName.Text.Length;
                    SrcFileRead();
                }

                ctrlOpenFileDialog.Dispose();

                // The converted-output view is cleared whether the dialog was accepted or
                // cancelled.
                txtDstFileData.Text = "";
                txtDstFileInfo.Text = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the folder of the destination is chosen here. The filename part of txtDstFileName
        /// is kept and placed in the new folder.
        /// </summary>
        private void btnDstFileName_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog ctrlFolderBrowserDialog1 = new FolderBrowserDialog();

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlFolderBrowserDialog1.Description = "Converted Parts Filename";
                    break;
                case  1:  // Japanese
                    ctrlFolderBrowserDialog1.Description = "変換後のネットファイル名";
                    break;
                case  2:  // Chinese
                    ctrlFolderBrowserDialog1.Description = "变换后的网络文";
                    break;
                case  3:  // Korean
                    ctrlFolderBrowserDialog1.Description = "변환 후의 넷 파일명";
                    break;
                }

                ctrlFolderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.Desktop;

                // Starts the browser at the folder of the current destination name, or at the
                // saved destination folder when the box is empty.
                if (txtDstFileName.Text != "")
                {
                    ctrlFolderBrowserDialog1.SelectedPath = System.IO.Path.GetDirectoryName(txtDstFileName.Text);
                }
                else
                {
                    ctrlFolderBrowserDialog1.SelectedPath = PrgEnv.strDstFilePath;
                }

                ctrlFolderBrowserDialog1.ShowNewFolderButton = true;

                if (ctrlFolderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strFileName = System.IO.Path.GetFileName(txtDstFileName.Text);
                    string strDirName = ctrlFolderBrowserDialog1.SelectedPath;
                    // A selected root such as "E:\" already ends in a separator. With
                    // "D:\out\a.net" in the box, picking "E:\" gives "E:\a.net" and picking "E:\x"
                    // gives "E:\x\a.net". When the box was empty, the result is just the folder
                    // followed by a separator.
                    if (strDirName.EndsWith("\\"))
                    {
                        txtDstFileName.Text = strDirName + strFileName;
                    }
                    else
                    {
                        txtDstFileName.Text = strDirName + "\\" + strFileName;
                    }
                }
            }
            catch
            {
            }
        }

        private void txtSrcFileName_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // This four-part check is repeated in every handler that can change one of its
                // inputs. The destination is tested by combo text only, because its format index
                // is resolved when btnHenkan is clicked.
                if (txtSrcFileName.Text != "" &&
                    txtDstFileName.Text != "" &&
                    PrgSub.intSrcForm >= 0 &&
                    cmbDstForm.Text != "")
                {
                    btnHenkan.Enabled = true;
                }
                else
                {
                    btnHenkan.Enabled = false;
                }
                // Runs on every text change, so the saved source folder follows whatever path is
                // in the box. An exception from GetDirectoryName skips the save.
                PrgEnv.strSrcFilePath = System.IO.Path.GetDirectoryName(txtSrcFileName.Text);
                PrgEnv.SetRegSrcFilePath();
            }
            catch
            {
            }
        }

        private void txtDstFileName_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (txtSrcFileName.Text != "" &&
                    txtDstFileName.Text != "" &&
                    PrgSub.intSrcForm >= 0 &&
                    cmbDstForm.Text != "")
                {
                    btnHenkan.Enabled = true;
                }
                else
                {
                    btnHenkan.Enabled = false;
                }

                PrgEnv.strDstFilePath = System.IO.Path.GetDirectoryName(txtDstFileName.Text);
                PrgEnv.SetRegDstFilePath();

                // Output shown for the old destination is cleared once the destination name
                // changes.
                txtDstFileData.Text = "";
                txtDstFileInfo.Text = "";
            }
            catch
            {
            }
        }

        private void cmbSrcForm_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // strForm stays "" when no key in htbFormToLstIdx maps to the current list
                // position.
                string strForm = "";

                // Reset first, so that a selection with no matching format leaves -1. That keeps
                // btnHenkan disabled and skips NetListToObj.
                PrgSub.intSrcForm = -1;

                // Reverse lookup: finds the format name whose list position equals SelectedIndex.
                // If several keys matched, the last one enumerated would win.
                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbSrcForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                // Turns the format name into its index in strIdxToForm. With duplicate names, the
                // highest index wins.
                for (int intI = 0; intI < PrgSub.strIdxToForm.Length; intI++)
                {
                    if (strForm == PrgSub.strIdxToForm[intI])
                    {
                        PrgSub.intSrcForm = intI;
                    }
                }

                if (txtSrcFileName.Text != "" &&
                    txtDstFileName.Text != "" &&
                    PrgSub.intSrcForm >= 0 &&
                    cmbDstForm.Text != "")
                {
                    btnHenkan.Enabled = true;
                }
                else
                {
                    btnHenkan.Enabled = false;
                }

                txtSrcFileInfo.Text = "";

                if (PrgSub.intSrcForm >= 0)
                {
                    // Called with mode value 1 for the source. btnHenkan_Click uses 2 and the
                    // first comparison format uses 11.
                    PrgSub.NetListToObj(0, PrgSub.intSrcForm, 1);
                }
            }
            catch
            {
            }
        }

        private void cmbDstForm_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // With a destination already chosen, its folder is passed to DstFileNameCreate, so
                // a format change produces a new name in the same folder.
                if (txtDstFileName.Text != "")
                {
                    string dirName = System.IO.Path.GetDirectoryName(txtDstFileName.Text);

                    DstFileNameCreate(dirName);
                }

                if (txtSrcFileName.Text != "" &&
                    txtDstFileName.Text != "" &&
                    PrgSub.intSrcForm >= 0 &&
                    cmbDstForm.Text != "")
                {
                    btnHenkan.Enabled = true;
                }
                else
                {
                    btnHenkan.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when focus leaves the source box after typed edits, and reads the file only when
        /// PrgSub.intProc is 1 and the text differs from strSrcFileName.
        /// </summary>
        private void txtSrcFileName_Validated(object sender, EventArgs e)
        {
            try
            {
                if (PrgSub.intProc != 1)
                {
                    return;
                }
                if (strSrcFileName == txtSrcFileName.Text)
                {
                    // It not does a file reading when a name remains as it was.
                    return;
                }
                PrgSub.strPartsFileName = "";
                txtSrcFileName.SelectionStart = txtSrcFileName.Text.Length;

                txtSrcFileInfo.Text = "";
                txtSrcFileData.Text = "";

                SrcFileRead();
            }
            catch
            {
            }
        }

        private void btnHenkan_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled at once so a second click cannot start another run. The button is
                // turned back on here only when the format check below refuses the conversion.
                btnHenkan.Enabled = false;

                PrgSub.strSrcFileName = txtSrcFileName.Text;  // Class変数
                PrgSub.strDstFileName = txtDstFileName.Text;  // Class変数

                int intI, intJ;

                string strForm = "";

                // Destination format index is resolved here, the same way cmbSrcForm_TextChanged
                // resolves the source, and stays -1 if no format matches.
                PrgEnv.intDstForm = -1;

                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbDstForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (intI = 0; intI < PrgSub.strIdxToForm.Length; intI++)
                {
                    if (strForm == PrgSub.strIdxToForm[intI])
                    {
                        PrgEnv.intDstForm = intI;
                    }
                }

                // The format check applies only when intLicenseVer is 0 or 2 and intLicenseDt is 0
                // or 2. In that case both the source and destination format must be in
                // intPrimeForm, the same set whose members are listed without "*" on the start
                // panel.
                if (PrgEnv.intLicenseVer == 0 ||
                    PrgEnv.intLicenseVer == 2)
                {
                    if (PrgEnv.intLicenseDt == 0 ||
                        PrgEnv.intLicenseDt == 2)
                    {
                        // Each loop leaves its counter equal to intPrimeForm.Length when no match
                        // is found. With intPrimeForm {0, 2}, source 2 stops at intI 1, but
                        // destination 1 runs intJ to 2, so the conversion is refused.
                        for (intI = 0; intI < PrgSub.intPrimeForm.Length; intI++)
                        {
                            if (PrgSub.intSrcForm == PrgSub.intPrimeForm[intI])
                            {
                                break;
                            }
                        }
                        for (intJ = 0; intJ < PrgSub.intPrimeForm.Length; intJ++)
                        {
                            if (PrgEnv.intDstForm == PrgSub.intPrimeForm[intJ])
                            {
                                break;
                            }
                        }
                        if (intI >= PrgSub.intPrimeForm.Length ||
                            intJ >= PrgSub.intPrimeForm.Length)
                        {
                            // Shows the localized refusal message, then returns without touching
                            // any conversion state.
                            switch (PrgEnv.intLanguage)
                            {
                            case 0:  // English
                                MessageBox.Show("This Netlist cannot be converted in the trial version.\n" +
                                                "Please try in a regular version. ");
                                break;
                            case  1:  // Japanese
                                MessageBox.Show("試用版のため変換できないネットリストです。\n" +
                                                 "正規版でお試しください。");
                                break;
                            case  2:  // Chinese
                                MessageBox.Show("是因为试用版不能变换的网络名单。\n" +
                                                 "请由于正规版尝试。");
                                break;
                            case  3:  // Korean
                                MessageBox.Show("테스트판이기 때문에 변환할 수 없는 넷 리스트입니다.\n" +
                                                "정규판으로 시험해 주세요.");
                                break;
                            }
                            btnHenkan.Enabled = true;
                            return;
                        }
                    }
                }

                // Resets the conversion status and opens frmMsg without blocking, owned by this
                // window, before mode 2 of NetListToObj starts the run. bolDlgMsg records that the
                // dialog is open.
                Convert.intConvStt = 0;
                PrgSub.intDlgMsg = 2;
                PrgSub.dlgMsg = new frmMsg();
                PrgSub.dlgMsg.Owner = this;
                PrgSub.dlgMsg.Show();
                PrgSub.bolDlgMsg = true;

                PrgSub.NetListToObj(0, PrgSub.intSrcForm, 2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts the drag only when it carries dropped files. Anything else is refused, so
        /// DragDrop never receives other data.
        /// </summary>
        private void pnlConvSrc_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Check Copy Data Format
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;  // Copy
                }
                else
                {
                    e.Effect = DragDropEffects.None; // None
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same file-only rule as the source panel.
        /// </summary>
        private void pnlConvDst_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Check Copy Data Format
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;  // Copy
                }
                else
                {
                    e.Effect = DragDropEffects.None; // None
                }
            }
            catch
            {
            }
        }

        private void pnlConvSrc_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Appends every dropped path, in order, into one string. For a single dropped
                // file, that string is just its path.
                string[] dropFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                string strPath = "";
                // Files Connect
                for (int intI = 0; intI < dropFiles.Length; intI++)
                {
                    strPath += dropFiles[intI];
                }
                // Unlike the browse button, a drop reads the file at once without clearing the
                // destination output view.
                txtSrcFileName.Text = strPath;
                PrgSub.strPartsFileName = "";
                txtSrcFileName.SelectionStart = txtSrcFileName.Text.Length;

                SrcFileRead();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A drop on the destination panel only sets the name. Its TextChanged handler then
        /// re-checks btnHenkan and clears the output view.
        /// </summary>
        private void pnlConvDst_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] dropFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                string strPath = "";
                // Files Connect
                for (int intI = 0; intI < dropFiles.Length; intI++)
                {
                    strPath += dropFiles[intI];
                }
                txtDstFileName.Text = strPath;
                txtDstFileName.SelectionStart = txtDstFileName.Text.Length;
            }
            catch
            {
            }
        }

        private void btnCmpFileName1_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same dialog pattern as the source picker, but the dialog is not
                // pre-filled with the current name, and it starts in the saved folder for the
                // first comparison file.
                OpenFileDialog ctrlOpenFileDialog = new OpenFileDialog();

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Title = "Net Filename1";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Title = "ネットファイル名１";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Title = "网络文件1";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Title = "넷 파일명1";
                    break;
                }

                ctrlOpenFileDialog.InitialDirectory = PrgEnv.strCmpFilePath1;

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                }
                ctrlOpenFileDialog.FilterIndex = 2;
                ctrlOpenFileDialog.RestoreDirectory = true;
                ctrlOpenFileDialog.Multiselect = false;
                ctrlOpenFileDialog.ShowHelp = false;

                if (ctrlOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtCmpFileName1.Text = ctrlOpenFileDialog.FileName;
                    txtCmpFileName1.SelectionStart = txtCmpFileName1.Text.Length;
                    // The box text is set before CmpFile1Read, so its TextChanged handler has
                    // already re-checked btnCmp and saved the folder.
                    CmpFile1Read();
                }

                ctrlOpenFileDialog.Dispose();
            }
            catch
            {
            }
        }

        private void btnCmpFileName2_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the first comparison picker, using the second file's saved folder, box
                // and CmpFile2Read.
                OpenFileDialog ctrlOpenFileDialog = new OpenFileDialog();

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Title = "Net Filename2";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Title = "ネットファイル名２";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Title = "网络文件2";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Title = "넷 파일명2";
                    break;
                }

                ctrlOpenFileDialog.InitialDirectory = PrgEnv.strCmpFilePath2;

                switch (PrgEnv.intLanguage)
                {
                case 0:  // English
                    ctrlOpenFileDialog.Filter = "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  1:  // Japanese
                    ctrlOpenFileDialog.Filter = "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  2:  // Chinese
                    ctrlOpenFileDialog.Filter = "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                case  3:  // Korean
                    ctrlOpenFileDialog.Filter = "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
                    break;
                }
                ctrlOpenFileDialog.FilterIndex = 2;
                ctrlOpenFileDialog.RestoreDirectory = true;
                ctrlOpenFileDialog.Multiselect = false;
                ctrlOpenFileDialog.ShowHelp = false;

                if (ctrlOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtCmpFileName2.Text = ctrlOpenFileDialog.FileName;
                    txtCmpFileName2.SelectionStart = txtCmpFileName2.Text.Length;
                    CmpFile2Read();
                }

                ctrlOpenFileDialog.Dispose();
            }
            catch
            {
            }
        }

        private void txtCmpFileName1_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Comparison needs both names and both resolved format indexes. This check is
                // repeated in each handler that changes one of them.
                if (txtCmpFileName1.Text != "" &&
                    txtCmpFileName2.Text != "" &&
                    PrgSub.intCmpForm1 >= 0 &&
                    PrgSub.intCmpForm2 >= 0)
                {
                    btnCmp.Enabled = true;
                }
                else
                {
                    btnCmp.Enabled = false;
                }

                // The file-1 edit button follows only whether a name is present, not whether its
                // format is chosen.
                if (txtCmpFileName1.Text != "")
                {
                    btnEdtFileName1.Enabled = true;
                }
                else
                {
                    btnEdtFileName1.Enabled = false;
                }
                // Saves this box's folder as the first comparison folder, used to start the next
                // file-1 dialog.
                PrgEnv.strCmpFilePath1 = System.IO.Path.GetDirectoryName(txtCmpFileName1.Text);
                PrgEnv.SetRegCmpFilePath1();
            }
            catch
            {
            }
        }

        private void txtCmpFileName2_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same btnCmp rule as for file 1, re-checked when the second name changes.
                if (txtCmpFileName1.Text != "" &&
                    txtCmpFileName2.Text != "" &&
                    PrgSub.intCmpForm1 >= 0 &&
                    PrgSub.intCmpForm2 >= 0)
                {
                    btnCmp.Enabled = true;
                }
                else
                {
                    btnCmp.Enabled = false;
                }

                // The file-2 edit button follows only whether this name is present.
                if (txtCmpFileName2.Text != "")
                {
                    btnEdtFileName2.Enabled = true;
                }
                else
                {
                    btnEdtFileName2.Enabled = false;
                }
                PrgEnv.strCmpFilePath2 = System.IO.Path.GetDirectoryName(txtCmpFileName2.Text);
                PrgEnv.SetRegCmpFilePath2();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves list position to format index in the same two steps as the source combo,
        /// storing the result in intCmpForm1 (-1 when nothing matches).
        /// </summary>
        private void cmbCmpForm1_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                string strForm = "";

                PrgSub.intCmpForm1 = -1;

                foreach (string strKey in PrgSub.htbFormToLstIdx.Keys)
                {
                    if (cmbCmpForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strKey])
                    {
                        strForm = strKey;
                    }
                }
                for (int intI = 0; intI < PrgSub.strIdxToForm.Length; intI++)
                {
                    if (strForm == PrgSub.strIdxToForm[intI])
                    {
                        PrgSub.intCmpForm1 = intI;
                    }
                }

                if (txtCmpFileName1.Text != "" &&
                    txtCmpFileName2.Text != "" &&
                    PrgSub.intCmpForm1 >= 0 &&
                    PrgSub.intCmpForm2 >= 0)
                {
                    btnCmp.Enabled = true;
                }
                else
                {
                    btnCmp.Enabled = false;
                }

                // Reset on every format change, even when no format matched and NetListToObj is
                // skipped.
                PrgSub.intFile1PinSuu = 0;

                if (PrgSub.intCmpForm1 >= 0)
                {
                    // Mode value 11 is passed with the first comparison file's format index.
                    PrgSub.NetListToObj(0, PrgSub.intCmpForm1, 11);
                }
            }
            catch
            {
            }
        }
    }
}
