namespace Smart_NET
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlConvSrc = new System.Windows.Forms.Panel();
            this.lblConvL4 = new System.Windows.Forms.Label();
            this.lblConvL3 = new System.Windows.Forms.Label();
            this.txtSrcFileInfo = new System.Windows.Forms.TextBox();
            this.txtSrcFileData = new System.Windows.Forms.TextBox();
            this.lblConvL2 = new System.Windows.Forms.Label();
            this.lblConvL1 = new System.Windows.Forms.Label();
            this.cmbSrcForm = new System.Windows.Forms.ComboBox();
            this.btnSrcFileName = new System.Windows.Forms.Button();
            this.txtSrcFileName = new System.Windows.Forms.TextBox();
            this.pnlConvDst = new System.Windows.Forms.Panel();
            this.lblConvR4 = new System.Windows.Forms.Label();
            this.lblConvR3 = new System.Windows.Forms.Label();
            this.txtDstFileInfo = new System.Windows.Forms.TextBox();
            this.txtDstFileData = new System.Windows.Forms.TextBox();
            this.lblConvR2 = new System.Windows.Forms.Label();
            this.cmbDstForm = new System.Windows.Forms.ComboBox();
            this.lblConvR1 = new System.Windows.Forms.Label();
            this.txtDstFileName = new System.Windows.Forms.TextBox();
            this.btnDstFileName = new System.Windows.Forms.Button();
            this.btnHenkan = new System.Windows.Forms.Button();
            this.btnCmp = new System.Windows.Forms.Button();
            this.pnlComp2 = new System.Windows.Forms.Panel();
            this.lblCompR3 = new System.Windows.Forms.Label();
            this.txtCmpFileInfo2 = new System.Windows.Forms.TextBox();
            this.btnEdtFileName2 = new System.Windows.Forms.Button();
            this.lblCompR2 = new System.Windows.Forms.Label();
            this.cmbCmpForm2 = new System.Windows.Forms.ComboBox();
            this.lblCompR1 = new System.Windows.Forms.Label();
            this.txtCmpFileName2 = new System.Windows.Forms.TextBox();
            this.btnCmpFileName2 = new System.Windows.Forms.Button();
            this.pnlComp1 = new System.Windows.Forms.Panel();
            this.lblCompL3 = new System.Windows.Forms.Label();
            this.txtCmpFileInfo1 = new System.Windows.Forms.TextBox();
            this.btnEdtFileName1 = new System.Windows.Forms.Button();
            this.cmbCmpForm1 = new System.Windows.Forms.ComboBox();
            this.lblCompL2 = new System.Windows.Forms.Label();
            this.btnCmpFileName1 = new System.Windows.Forms.Button();
            this.txtCmpFileName1 = new System.Windows.Forms.TextBox();
            this.lblCompL1 = new System.Windows.Forms.Label();
            this.btnPrtSet = new System.Windows.Forms.Button();
            this.btnPrtPrv = new System.Windows.Forms.Button();
            this.pnlEditFile = new System.Windows.Forms.Panel();
            this.btnEdtFileName = new System.Windows.Forms.Button();
            this.txtEdtFileName = new System.Windows.Forms.TextBox();
            this.btnEdtOpen = new System.Windows.Forms.Button();
            this.lblEdt1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label9x = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10x = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.loadCompToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comparisonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uniteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatListFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lansettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prchsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlConversion = new System.Windows.Forms.Panel();
            this.pnlComparison = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.pnlStart = new System.Windows.Forms.Panel();
            this.lblOpeningList = new System.Windows.Forms.Label();
            this.txtFrmList = new System.Windows.Forms.TextBox();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblPrgName = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnConversion = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnComparison = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorMI1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorMI2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnAPinConv = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnTestPin = new System.Windows.Forms.ToolStripButton();
            this.timMain = new System.Windows.Forms.Timer(this.components);
            this.pnlUnite = new System.Windows.Forms.Panel();
            this.btnUnite = new System.Windows.Forms.Button();
            this.pnlUniteFile = new System.Windows.Forms.Panel();
            this.cmbUntForm = new System.Windows.Forms.ComboBox();
            this.lblUnt6 = new System.Windows.Forms.Label();
            this.btnUntFileName = new System.Windows.Forms.Button();
            this.txtUntFileName = new System.Windows.Forms.TextBox();
            this.lblUnt5 = new System.Windows.Forms.Label();
            this.pnlUniteFile2 = new System.Windows.Forms.Panel();
            this.cmbUntForm2 = new System.Windows.Forms.ComboBox();
            this.lblUnt4 = new System.Windows.Forms.Label();
            this.btnUntFileName2 = new System.Windows.Forms.Button();
            this.txtUntFileName2 = new System.Windows.Forms.TextBox();
            this.lblUnt3 = new System.Windows.Forms.Label();
            this.pnlUniteFile1 = new System.Windows.Forms.Panel();
            this.lblUnt2 = new System.Windows.Forms.Label();
            this.cmbUntForm1 = new System.Windows.Forms.ComboBox();
            this.btnUntFileName1 = new System.Windows.Forms.Button();
            this.txtUntFileName1 = new System.Windows.Forms.TextBox();
            this.lblUnt1 = new System.Windows.Forms.Label();
            this.pnlSeparation = new System.Windows.Forms.Panel();
            this.btnSeparation = new System.Windows.Forms.Button();
            this.pnlSeparationFile = new System.Windows.Forms.Panel();
            this.cmbSepForm = new System.Windows.Forms.ComboBox();
            this.lblSep2 = new System.Windows.Forms.Label();
            this.btnSepFileName = new System.Windows.Forms.Button();
            this.txtSepFileName = new System.Windows.Forms.TextBox();
            this.lblSep1 = new System.Windows.Forms.Label();
            this.pnlSeparationFile2 = new System.Windows.Forms.Panel();
            this.cmbSepForm2 = new System.Windows.Forms.ComboBox();
            this.lblSep6 = new System.Windows.Forms.Label();
            this.btnSepFileName2 = new System.Windows.Forms.Button();
            this.txtSepFileName2 = new System.Windows.Forms.TextBox();
            this.lblSep5 = new System.Windows.Forms.Label();
            this.pnlSeparationFile1 = new System.Windows.Forms.Panel();
            this.lblSep4 = new System.Windows.Forms.Label();
            this.cmbSepForm1 = new System.Windows.Forms.ComboBox();
            this.btnSepFileName1 = new System.Windows.Forms.Button();
            this.txtSepFileName1 = new System.Windows.Forms.TextBox();
            this.lblSep3 = new System.Windows.Forms.Label();
            this.pnlConvSrc.SuspendLayout();
            this.pnlConvDst.SuspendLayout();
            this.pnlComp2.SuspendLayout();
            this.pnlComp1.SuspendLayout();
            this.pnlEditFile.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlConversion.SuspendLayout();
            this.pnlComparison.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.pnlStart.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlUnite.SuspendLayout();
            this.pnlUniteFile.SuspendLayout();
            this.pnlUniteFile2.SuspendLayout();
            this.pnlUniteFile1.SuspendLayout();
            this.pnlSeparation.SuspendLayout();
            this.pnlSeparationFile.SuspendLayout();
            this.pnlSeparationFile2.SuspendLayout();
            this.pnlSeparationFile1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConvSrc
            // 
            this.pnlConvSrc.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlConvSrc.AllowDrop = true;
            this.pnlConvSrc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConvSrc.Controls.Add(this.lblConvL4);
            this.pnlConvSrc.Controls.Add(this.lblConvL3);
            this.pnlConvSrc.Controls.Add(this.txtSrcFileInfo);
            this.pnlConvSrc.Controls.Add(this.txtSrcFileData);
            this.pnlConvSrc.Controls.Add(this.lblConvL2);
            this.pnlConvSrc.Controls.Add(this.lblConvL1);
            this.pnlConvSrc.Controls.Add(this.cmbSrcForm);
            this.pnlConvSrc.Controls.Add(this.btnSrcFileName);
            this.pnlConvSrc.Controls.Add(this.txtSrcFileName);
            this.pnlConvSrc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlConvSrc.Location = new System.Drawing.Point(12, 16);
            this.pnlConvSrc.Name = "pnlConvSrc";
            this.pnlConvSrc.Size = new System.Drawing.Size(280, 310);
            this.pnlConvSrc.TabIndex = 12;
            this.pnlConvSrc.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlConvSrc_DragDrop);
            this.pnlConvSrc.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlConvSrc_DragEnter);
            // 
            // lblConvL4
            // 
            this.lblConvL4.AutoSize = true;
            this.lblConvL4.Location = new System.Drawing.Point(7, 186);
            this.lblConvL4.Name = "lblConvL4";
            this.lblConvL4.Size = new System.Drawing.Size(78, 12);
            this.lblConvL4.TabIndex = 22;
            this.lblConvL4.Text = "ネットリスト詳細";
            // 
            // lblConvL3
            // 
            this.lblConvL3.AutoSize = true;
            this.lblConvL3.Location = new System.Drawing.Point(7, 113);
            this.lblConvL3.Name = "lblConvL3";
            this.lblConvL3.Size = new System.Drawing.Size(168, 12);
            this.lblConvL3.TabIndex = 21;
            this.lblConvL3.Text = "総PIN数 部品数 ネット毎のPIN数";
            // 
            // txtSrcFileInfo
            // 
            this.txtSrcFileInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtSrcFileInfo.Location = new System.Drawing.Point(9, 129);
            this.txtSrcFileInfo.Multiline = true;
            this.txtSrcFileInfo.Name = "txtSrcFileInfo";
            this.txtSrcFileInfo.ReadOnly = true;
            this.txtSrcFileInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSrcFileInfo.Size = new System.Drawing.Size(255, 55);
            this.txtSrcFileInfo.TabIndex = 20;
            // 
            // txtSrcFileData
            // 
            this.txtSrcFileData.BackColor = System.Drawing.SystemColors.Control;
            this.txtSrcFileData.Location = new System.Drawing.Point(9, 201);
            this.txtSrcFileData.Multiline = true;
            this.txtSrcFileData.Name = "txtSrcFileData";
            this.txtSrcFileData.ReadOnly = true;
            this.txtSrcFileData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSrcFileData.Size = new System.Drawing.Size(255, 95);
            this.txtSrcFileData.TabIndex = 18;
            // 
            // lblConvL2
            // 
            this.lblConvL2.AutoSize = true;
            this.lblConvL2.Location = new System.Drawing.Point(7, 74);
            this.lblConvL2.Name = "lblConvL2";
            this.lblConvL2.Size = new System.Drawing.Size(101, 12);
            this.lblConvL2.TabIndex = 6;
            this.lblConvL2.Text = "変換前のフォーマット";
            // 
            // lblConvL1
            // 
            this.lblConvL1.AutoSize = true;
            this.lblConvL1.Location = new System.Drawing.Point(7, 10);
            this.lblConvL1.Name = "lblConvL1";
            this.lblConvL1.Size = new System.Drawing.Size(87, 12);
            this.lblConvL1.TabIndex = 3;
            this.lblConvL1.Text = "変換前ファイル名";
            // 
            // cmbSrcForm
            // 
            this.cmbSrcForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSrcForm.FormattingEnabled = true;
            this.cmbSrcForm.Location = new System.Drawing.Point(9, 89);
            this.cmbSrcForm.Name = "cmbSrcForm";
            this.cmbSrcForm.Size = new System.Drawing.Size(255, 20);
            this.cmbSrcForm.TabIndex = 14;
            this.cmbSrcForm.TextChanged += new System.EventHandler(this.cmbSrcForm_TextChanged);
            // 
            // btnSrcFileName
            // 
            this.btnSrcFileName.Location = new System.Drawing.Point(209, 51);
            this.btnSrcFileName.Name = "btnSrcFileName";
            this.btnSrcFileName.Size = new System.Drawing.Size(55, 19);
            this.btnSrcFileName.TabIndex = 5;
            this.btnSrcFileName.Text = "参照";
            this.btnSrcFileName.UseVisualStyleBackColor = true;
            this.btnSrcFileName.Click += new System.EventHandler(this.btnSrcFileName_Click);
            // 
            // txtSrcFileName
            // 
            this.txtSrcFileName.Location = new System.Drawing.Point(9, 28);
            this.txtSrcFileName.Name = "txtSrcFileName";
            this.txtSrcFileName.Size = new System.Drawing.Size(255, 19);
            this.txtSrcFileName.TabIndex = 4;
            this.txtSrcFileName.TextChanged += new System.EventHandler(this.txtSrcFileName_TextChanged);
            this.txtSrcFileName.Validated += new System.EventHandler(this.txtSrcFileName_Validated);
            // 
            // pnlConvDst
            // 
            this.pnlConvDst.AllowDrop = true;
            this.pnlConvDst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConvDst.Controls.Add(this.lblConvR4);
            this.pnlConvDst.Controls.Add(this.lblConvR3);
            this.pnlConvDst.Controls.Add(this.txtDstFileInfo);
            this.pnlConvDst.Controls.Add(this.txtDstFileData);
            this.pnlConvDst.Controls.Add(this.lblConvR2);
            this.pnlConvDst.Controls.Add(this.cmbDstForm);
            this.pnlConvDst.Controls.Add(this.lblConvR1);
            this.pnlConvDst.Controls.Add(this.txtDstFileName);
            this.pnlConvDst.Controls.Add(this.btnDstFileName);
            this.pnlConvDst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlConvDst.Location = new System.Drawing.Point(300, 16);
            this.pnlConvDst.Name = "pnlConvDst";
            this.pnlConvDst.Size = new System.Drawing.Size(280, 310);
            this.pnlConvDst.TabIndex = 13;
            this.pnlConvDst.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlConvDst_DragDrop);
            this.pnlConvDst.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlConvDst_DragEnter);
            // 
            // lblConvR4
            // 
            this.lblConvR4.AutoSize = true;
            this.lblConvR4.Location = new System.Drawing.Point(7, 186);
            this.lblConvR4.Name = "lblConvR4";
            this.lblConvR4.Size = new System.Drawing.Size(78, 12);
            this.lblConvR4.TabIndex = 23;
            this.lblConvR4.Text = "ネットリスト詳細";
            // 
            // lblConvR3
            // 
            this.lblConvR3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblConvR3.AutoSize = true;
            this.lblConvR3.Location = new System.Drawing.Point(7, 113);
            this.lblConvR3.Name = "lblConvR3";
            this.lblConvR3.Size = new System.Drawing.Size(168, 12);
            this.lblConvR3.TabIndex = 22;
            this.lblConvR3.Text = "総PIN数 部品数 ネット毎のPIN数";
            // 
            // txtDstFileInfo
            // 
            this.txtDstFileInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtDstFileInfo.Location = new System.Drawing.Point(9, 129);
            this.txtDstFileInfo.Multiline = true;
            this.txtDstFileInfo.Name = "txtDstFileInfo";
            this.txtDstFileInfo.ReadOnly = true;
            this.txtDstFileInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDstFileInfo.Size = new System.Drawing.Size(255, 55);
            this.txtDstFileInfo.TabIndex = 21;
            // 
            // txtDstFileData
            // 
            this.txtDstFileData.BackColor = System.Drawing.SystemColors.Control;
            this.txtDstFileData.Location = new System.Drawing.Point(9, 201);
            this.txtDstFileData.Multiline = true;
            this.txtDstFileData.Name = "txtDstFileData";
            this.txtDstFileData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDstFileData.Size = new System.Drawing.Size(255, 95);
            this.txtDstFileData.TabIndex = 19;
            // 
            // lblConvR2
            // 
            this.lblConvR2.AutoSize = true;
            this.lblConvR2.Location = new System.Drawing.Point(7, 74);
            this.lblConvR2.Name = "lblConvR2";
            this.lblConvR2.Size = new System.Drawing.Size(101, 12);
            this.lblConvR2.TabIndex = 14;
            this.lblConvR2.Text = "変換後のフォーマット";
            // 
            // cmbDstForm
            // 
            this.cmbDstForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDstForm.FormattingEnabled = true;
            this.cmbDstForm.Location = new System.Drawing.Point(9, 89);
            this.cmbDstForm.Name = "cmbDstForm";
            this.cmbDstForm.Size = new System.Drawing.Size(255, 20);
            this.cmbDstForm.TabIndex = 13;
            this.cmbDstForm.TextChanged += new System.EventHandler(this.cmbDstForm_TextChanged);
            // 
            // lblConvR1
            // 
            this.lblConvR1.AutoSize = true;
            this.lblConvR1.Location = new System.Drawing.Point(7, 10);
            this.lblConvR1.Name = "lblConvR1";
            this.lblConvR1.Size = new System.Drawing.Size(87, 12);
            this.lblConvR1.TabIndex = 5;
            this.lblConvR1.Text = "変換後ファイル名";
            // 
            // txtDstFileName
            // 
            this.txtDstFileName.Location = new System.Drawing.Point(9, 28);
            this.txtDstFileName.Name = "txtDstFileName";
            this.txtDstFileName.Size = new System.Drawing.Size(255, 19);
            this.txtDstFileName.TabIndex = 6;
            this.txtDstFileName.TextChanged += new System.EventHandler(this.txtDstFileName_TextChanged);
            // 
            // btnDstFileName
            // 
            this.btnDstFileName.Location = new System.Drawing.Point(209, 51);
            this.btnDstFileName.Name = "btnDstFileName";
            this.btnDstFileName.Size = new System.Drawing.Size(55, 19);
            this.btnDstFileName.TabIndex = 7;
            this.btnDstFileName.Text = "参照";
            this.btnDstFileName.UseVisualStyleBackColor = true;
            this.btnDstFileName.Click += new System.EventHandler(this.btnDstFileName_Click);
            // 
            // btnHenkan
            // 
            this.btnHenkan.Location = new System.Drawing.Point(207, 332);
            this.btnHenkan.Name = "btnHenkan";
            this.btnHenkan.Size = new System.Drawing.Size(85, 26);
            this.btnHenkan.TabIndex = 14;
            this.btnHenkan.Text = "変換";
            this.btnHenkan.UseVisualStyleBackColor = true;
            this.btnHenkan.Click += new System.EventHandler(this.btnHenkan_Click);
            // 
            // btnCmp
            // 
            this.btnCmp.Location = new System.Drawing.Point(495, 332);
            this.btnCmp.Name = "btnCmp";
            this.btnCmp.Size = new System.Drawing.Size(85, 26);
            this.btnCmp.TabIndex = 16;
            this.btnCmp.Text = "比較照合";
            this.btnCmp.UseVisualStyleBackColor = true;
            this.btnCmp.Click += new System.EventHandler(this.btnCmp_Click);
            // 
            // pnlComp2
            // 
            this.pnlComp2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlComp2.AllowDrop = true;
            this.pnlComp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComp2.Controls.Add(this.lblCompR3);
            this.pnlComp2.Controls.Add(this.txtCmpFileInfo2);
            this.pnlComp2.Controls.Add(this.btnEdtFileName2);
            this.pnlComp2.Controls.Add(this.lblCompR2);
            this.pnlComp2.Controls.Add(this.cmbCmpForm2);
            this.pnlComp2.Controls.Add(this.lblCompR1);
            this.pnlComp2.Controls.Add(this.txtCmpFileName2);
            this.pnlComp2.Controls.Add(this.btnCmpFileName2);
            this.pnlComp2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlComp2.Location = new System.Drawing.Point(300, 60);
            this.pnlComp2.Name = "pnlComp2";
            this.pnlComp2.Size = new System.Drawing.Size(280, 210);
            this.pnlComp2.TabIndex = 17;
            this.pnlComp2.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlComp2_DragDrop);
            this.pnlComp2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlComp2_DragEnter);
            // 
            // lblCompR3
            // 
            this.lblCompR3.AutoSize = true;
            this.lblCompR3.Location = new System.Drawing.Point(5, 113);
            this.lblCompR3.Name = "lblCompR3";
            this.lblCompR3.Size = new System.Drawing.Size(168, 12);
            this.lblCompR3.TabIndex = 24;
            this.lblCompR3.Text = "総PIN数 部品数 ネット毎のPIN数";
            // 
            // txtCmpFileInfo2
            // 
            this.txtCmpFileInfo2.AcceptsReturn = true;
            this.txtCmpFileInfo2.BackColor = System.Drawing.SystemColors.Control;
            this.txtCmpFileInfo2.Location = new System.Drawing.Point(7, 129);
            this.txtCmpFileInfo2.Multiline = true;
            this.txtCmpFileInfo2.Name = "txtCmpFileInfo2";
            this.txtCmpFileInfo2.ReadOnly = true;
            this.txtCmpFileInfo2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCmpFileInfo2.Size = new System.Drawing.Size(255, 70);
            this.txtCmpFileInfo2.TabIndex = 22;
            // 
            // btnEdtFileName2
            // 
            this.btnEdtFileName2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnEdtFileName2.Location = new System.Drawing.Point(121, 51);
            this.btnEdtFileName2.Name = "btnEdtFileName2";
            this.btnEdtFileName2.Size = new System.Drawing.Size(80, 19);
            this.btnEdtFileName2.TabIndex = 17;
            this.btnEdtFileName2.Text = "ファイルを開く";
            this.btnEdtFileName2.UseVisualStyleBackColor = true;
            this.btnEdtFileName2.Click += new System.EventHandler(this.btnEdtFileName2_Click);
            // 
            // lblCompR2
            // 
            this.lblCompR2.AutoSize = true;
            this.lblCompR2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompR2.Location = new System.Drawing.Point(5, 74);
            this.lblCompR2.Name = "lblCompR2";
            this.lblCompR2.Size = new System.Drawing.Size(55, 12);
            this.lblCompR2.TabIndex = 14;
            this.lblCompR2.Text = "フォーマット";
            // 
            // cmbCmpForm2
            // 
            this.cmbCmpForm2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbCmpForm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmpForm2.FormattingEnabled = true;
            this.cmbCmpForm2.Location = new System.Drawing.Point(7, 89);
            this.cmbCmpForm2.Name = "cmbCmpForm2";
            this.cmbCmpForm2.Size = new System.Drawing.Size(255, 20);
            this.cmbCmpForm2.TabIndex = 13;
            this.cmbCmpForm2.TextChanged += new System.EventHandler(this.cmbCmpForm2_TextChanged);
            // 
            // lblCompR1
            // 
            this.lblCompR1.AutoSize = true;
            this.lblCompR1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompR1.Location = new System.Drawing.Point(5, 10);
            this.lblCompR1.Name = "lblCompR1";
            this.lblCompR1.Size = new System.Drawing.Size(59, 12);
            this.lblCompR1.TabIndex = 5;
            this.lblCompR1.Text = "ファイル名２";
            // 
            // txtCmpFileName2
            // 
            this.txtCmpFileName2.Location = new System.Drawing.Point(7, 28);
            this.txtCmpFileName2.Name = "txtCmpFileName2";
            this.txtCmpFileName2.Size = new System.Drawing.Size(255, 19);
            this.txtCmpFileName2.TabIndex = 6;
            this.txtCmpFileName2.TextChanged += new System.EventHandler(this.txtCmpFileName2_TextChanged);
            this.txtCmpFileName2.Validated += new System.EventHandler(this.txtCmpFileName2_Validated);
            // 
            // btnCmpFileName2
            // 
            this.btnCmpFileName2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnCmpFileName2.Location = new System.Drawing.Point(207, 51);
            this.btnCmpFileName2.Name = "btnCmpFileName2";
            this.btnCmpFileName2.Size = new System.Drawing.Size(55, 19);
            this.btnCmpFileName2.TabIndex = 7;
            this.btnCmpFileName2.Text = "参照";
            this.btnCmpFileName2.UseVisualStyleBackColor = true;
            this.btnCmpFileName2.Click += new System.EventHandler(this.btnCmpFileName2_Click);
            // 
            // pnlComp1
            // 
            this.pnlComp1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlComp1.AllowDrop = true;
            this.pnlComp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComp1.Controls.Add(this.lblCompL3);
            this.pnlComp1.Controls.Add(this.txtCmpFileInfo1);
            this.pnlComp1.Controls.Add(this.btnEdtFileName1);
            this.pnlComp1.Controls.Add(this.cmbCmpForm1);
            this.pnlComp1.Controls.Add(this.lblCompL2);
            this.pnlComp1.Controls.Add(this.btnCmpFileName1);
            this.pnlComp1.Controls.Add(this.txtCmpFileName1);
            this.pnlComp1.Controls.Add(this.lblCompL1);
            this.pnlComp1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlComp1.Location = new System.Drawing.Point(12, 60);
            this.pnlComp1.Name = "pnlComp1";
            this.pnlComp1.Size = new System.Drawing.Size(280, 210);
            this.pnlComp1.TabIndex = 16;
            this.pnlComp1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlComp1_DragDrop);
            this.pnlComp1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlComp1_DragEnter);
            // 
            // lblCompL3
            // 
            this.lblCompL3.AutoSize = true;
            this.lblCompL3.Location = new System.Drawing.Point(7, 113);
            this.lblCompL3.Name = "lblCompL3";
            this.lblCompL3.Size = new System.Drawing.Size(168, 12);
            this.lblCompL3.TabIndex = 23;
            this.lblCompL3.Text = "総PIN数 部品数 ネット毎のPIN数";
            // 
            // txtCmpFileInfo1
            // 
            this.txtCmpFileInfo1.AcceptsReturn = true;
            this.txtCmpFileInfo1.BackColor = System.Drawing.SystemColors.Control;
            this.txtCmpFileInfo1.Location = new System.Drawing.Point(9, 129);
            this.txtCmpFileInfo1.Multiline = true;
            this.txtCmpFileInfo1.Name = "txtCmpFileInfo1";
            this.txtCmpFileInfo1.ReadOnly = true;
            this.txtCmpFileInfo1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCmpFileInfo1.Size = new System.Drawing.Size(255, 70);
            this.txtCmpFileInfo1.TabIndex = 21;
            // 
            // btnEdtFileName1
            // 
            this.btnEdtFileName1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnEdtFileName1.Location = new System.Drawing.Point(123, 51);
            this.btnEdtFileName1.Name = "btnEdtFileName1";
            this.btnEdtFileName1.Size = new System.Drawing.Size(80, 19);
            this.btnEdtFileName1.TabIndex = 16;
            this.btnEdtFileName1.Text = "ファイルを開く";
            this.btnEdtFileName1.UseVisualStyleBackColor = true;
            this.btnEdtFileName1.Click += new System.EventHandler(this.btnEdtFileName1_Click);
            // 
            // cmbCmpForm1
            // 
            this.cmbCmpForm1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbCmpForm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmpForm1.FormattingEnabled = true;
            this.cmbCmpForm1.Location = new System.Drawing.Point(9, 89);
            this.cmbCmpForm1.Name = "cmbCmpForm1";
            this.cmbCmpForm1.Size = new System.Drawing.Size(255, 20);
            this.cmbCmpForm1.TabIndex = 14;
            this.cmbCmpForm1.TextChanged += new System.EventHandler(this.cmbCmpForm1_TextChanged);
            // 
            // lblCompL2
            // 
            this.lblCompL2.AutoSize = true;
            this.lblCompL2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompL2.Location = new System.Drawing.Point(7, 74);
            this.lblCompL2.Name = "lblCompL2";
            this.lblCompL2.Size = new System.Drawing.Size(55, 12);
            this.lblCompL2.TabIndex = 6;
            this.lblCompL2.Text = "フォーマット";
            // 
            // btnCmpFileName1
            // 
            this.btnCmpFileName1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnCmpFileName1.Location = new System.Drawing.Point(209, 51);
            this.btnCmpFileName1.Name = "btnCmpFileName1";
            this.btnCmpFileName1.Size = new System.Drawing.Size(55, 19);
            this.btnCmpFileName1.TabIndex = 5;
            this.btnCmpFileName1.Text = "参照";
            this.btnCmpFileName1.UseVisualStyleBackColor = true;
            this.btnCmpFileName1.Click += new System.EventHandler(this.btnCmpFileName1_Click);
            // 
            // txtCmpFileName1
            // 
            this.txtCmpFileName1.Location = new System.Drawing.Point(9, 28);
            this.txtCmpFileName1.Name = "txtCmpFileName1";
            this.txtCmpFileName1.Size = new System.Drawing.Size(255, 19);
            this.txtCmpFileName1.TabIndex = 4;
            this.txtCmpFileName1.TextChanged += new System.EventHandler(this.txtCmpFileName1_TextChanged);
            this.txtCmpFileName1.Validated += new System.EventHandler(this.txtCmpFileName1_Validated);
            // 
            // lblCompL1
            // 
            this.lblCompL1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblCompL1.AutoSize = true;
            this.lblCompL1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompL1.Location = new System.Drawing.Point(7, 10);
            this.lblCompL1.Name = "lblCompL1";
            this.lblCompL1.Size = new System.Drawing.Size(59, 12);
            this.lblCompL1.TabIndex = 3;
            this.lblCompL1.Text = "ファイル名１";
            // 
            // btnPrtSet
            // 
            this.btnPrtSet.Location = new System.Drawing.Point(495, 332);
            this.btnPrtSet.Name = "btnPrtSet";
            this.btnPrtSet.Size = new System.Drawing.Size(85, 26);
            this.btnPrtSet.TabIndex = 16;
            this.btnPrtSet.Text = "印刷設定";
            this.btnPrtSet.UseVisualStyleBackColor = true;
            this.btnPrtSet.Click += new System.EventHandler(this.btnPrtSet_Click);
            // 
            // btnPrtPrv
            // 
            this.btnPrtPrv.Location = new System.Drawing.Point(406, 332);
            this.btnPrtPrv.Name = "btnPrtPrv";
            this.btnPrtPrv.Size = new System.Drawing.Size(85, 26);
            this.btnPrtPrv.TabIndex = 16;
            this.btnPrtPrv.Text = "印刷プレビュー";
            this.btnPrtPrv.UseVisualStyleBackColor = true;
            this.btnPrtPrv.Click += new System.EventHandler(this.btnPrtPrv_Click);
            // 
            // pnlEditFile
            // 
            this.pnlEditFile.AllowDrop = true;
            this.pnlEditFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditFile.Controls.Add(this.btnEdtFileName);
            this.pnlEditFile.Controls.Add(this.txtEdtFileName);
            this.pnlEditFile.Controls.Add(this.btnEdtOpen);
            this.pnlEditFile.Controls.Add(this.lblEdt1);
            this.pnlEditFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlEditFile.Location = new System.Drawing.Point(120, 75);
            this.pnlEditFile.Name = "pnlEditFile";
            this.pnlEditFile.Size = new System.Drawing.Size(360, 113);
            this.pnlEditFile.TabIndex = 17;
            this.pnlEditFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlEditFile_DragDrop);
            this.pnlEditFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlEditFile_DragEnter);
            // 
            // btnEdtFileName
            // 
            this.btnEdtFileName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnEdtFileName.Location = new System.Drawing.Point(285, 57);
            this.btnEdtFileName.Name = "btnEdtFileName";
            this.btnEdtFileName.Size = new System.Drawing.Size(55, 19);
            this.btnEdtFileName.TabIndex = 5;
            this.btnEdtFileName.Text = "参照";
            this.btnEdtFileName.UseVisualStyleBackColor = true;
            this.btnEdtFileName.Click += new System.EventHandler(this.btnEdtFileName_Click);
            // 
            // txtEdtFileName
            // 
            this.txtEdtFileName.Location = new System.Drawing.Point(9, 32);
            this.txtEdtFileName.Name = "txtEdtFileName";
            this.txtEdtFileName.Size = new System.Drawing.Size(331, 19);
            this.txtEdtFileName.TabIndex = 4;
            this.txtEdtFileName.TextChanged += new System.EventHandler(this.txtEdtFileName_TextChanged);
            // 
            // btnEdtOpen
            // 
            this.btnEdtOpen.Location = new System.Drawing.Point(199, 57);
            this.btnEdtOpen.Name = "btnEdtOpen";
            this.btnEdtOpen.Size = new System.Drawing.Size(80, 20);
            this.btnEdtOpen.TabIndex = 17;
            this.btnEdtOpen.Text = "ファイルを開く";
            this.btnEdtOpen.UseVisualStyleBackColor = true;
            this.btnEdtOpen.Click += new System.EventHandler(this.btnEdt_Click);
            // 
            // lblEdt1
            // 
            this.lblEdt1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblEdt1.AutoSize = true;
            this.lblEdt1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEdt1.Location = new System.Drawing.Point(7, 7);
            this.lblEdt1.Name = "lblEdt1";
            this.lblEdt1.Size = new System.Drawing.Size(51, 12);
            this.lblEdt1.TabIndex = 3;
            this.lblEdt1.Text = "ファイル名";
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(111, 33);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(331, 20);
            this.comboBox1.TabIndex = 14;
            // 
            // label9x
            // 
            this.label9x.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9x.Location = new System.Drawing.Point(3, 70);
            this.label9x.Name = "label9x";
            this.label9x.Size = new System.Drawing.Size(5, 12);
            this.label9x.TabIndex = 6;
            this.label9x.Text = "フォーマット";
            // 
            // button1
            // 
            this.button1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.button1.Location = new System.Drawing.Point(448, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 19);
            this.button1.TabIndex = 5;
            this.button1.Text = "参照";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.Location = new System.Drawing.Point(0, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 19);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "xxxxx";
            // 
            // label10x
            // 
            this.label10x.AutoSize = true;
            this.label10x.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10x.Location = new System.Drawing.Point(3, 50);
            this.label10x.Name = "label10x";
            this.label10x.Size = new System.Drawing.Size(59, 12);
            this.label10x.TabIndex = 3;
            this.label10x.Text = "ファイル名１";
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator3,
            this.loadCompToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.editToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.editToolStripMenuItem.Text = "開く(&E)（編集）";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.printToolStripMenuItem.Text = "印刷";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // loadCompToolStripMenuItem
            // 
            this.loadCompToolStripMenuItem.Name = "loadCompToolStripMenuItem";
            this.loadCompToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.loadCompToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.loadCompToolStripMenuItem.Text = "比較照合結果読み込み(&A)";
            this.loadCompToolStripMenuItem.Click += new System.EventHandler(this.loadCompToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.exitToolStripMenuItem.Text = "終了";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conversionToolStripMenuItem,
            this.comparisonToolStripMenuItem,
            this.uniteToolStripMenuItem,
            this.separationToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.toolsToolStripMenuItem.Text = "ツール(&T)";
            // 
            // conversionToolStripMenuItem
            // 
            this.conversionToolStripMenuItem.Name = "conversionToolStripMenuItem";
            this.conversionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.conversionToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.conversionToolStripMenuItem.Text = "変換(&C)";
            this.conversionToolStripMenuItem.Click += new System.EventHandler(this.conversionToolStripMenuItem_Click);
            // 
            // comparisonToolStripMenuItem
            // 
            this.comparisonToolStripMenuItem.Name = "comparisonToolStripMenuItem";
            this.comparisonToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.comparisonToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.comparisonToolStripMenuItem.Text = "比較照合(&S)";
            this.comparisonToolStripMenuItem.Click += new System.EventHandler(this.comparisonToolStripMenuItem_Click);
            // 
            // uniteToolStripMenuItem
            // 
            this.uniteToolStripMenuItem.Name = "uniteToolStripMenuItem";
            this.uniteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.uniteToolStripMenuItem.Text = "結合";
            this.uniteToolStripMenuItem.Click += new System.EventHandler(this.uniteToolStripMenuItem_Click);
            // 
            // separationToolStripMenuItem
            // 
            this.separationToolStripMenuItem.Name = "separationToolStripMenuItem";
            this.separationToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.separationToolStripMenuItem.Text = "分離";
            this.separationToolStripMenuItem.Click += new System.EventHandler(this.separationToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.optionToolStripMenuItem.Text = "オプション(&O)";
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpFileToolStripMenuItem,
            this.formatListFToolStripMenuItem,
            this.passwordToolStripMenuItem,
            this.lansettingToolStripMenuItem,
            this.prchsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.linkToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // helpFileToolStripMenuItem
            // 
            this.helpFileToolStripMenuItem.Name = "helpFileToolStripMenuItem";
            this.helpFileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.helpFileToolStripMenuItem.Text = "ヘルプ";
            this.helpFileToolStripMenuItem.Click += new System.EventHandler(this.helpFileToolStripMenuItem_Click);
            // 
            // formatListFToolStripMenuItem
            // 
            this.formatListFToolStripMenuItem.Name = "formatListFToolStripMenuItem";
            this.formatListFToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.formatListFToolStripMenuItem.Text = "対応フォーマット";
            this.formatListFToolStripMenuItem.Click += new System.EventHandler(this.formatListFToolStripMenuItem_Click);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.passwordToolStripMenuItem.Text = "認証入力";
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            // 
            // lansettingToolStripMenuItem
            // 
            this.lansettingToolStripMenuItem.Name = "lansettingToolStripMenuItem";
            this.lansettingToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.lansettingToolStripMenuItem.Text = "フローティングライセンス設定";
            this.lansettingToolStripMenuItem.Click += new System.EventHandler(this.lansettingToolStripMenuItem_Click);
            // 
            // prchsToolStripMenuItem
            // 
            this.prchsToolStripMenuItem.Name = "prchsToolStripMenuItem";
            this.prchsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.prchsToolStripMenuItem.Text = "購入方法について";
            this.prchsToolStripMenuItem.Click += new System.EventHandler(this.prchsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutToolStripMenuItem.Text = "バージョン情報(&A)";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // linkToolStripMenuItem
            // 
            this.linkToolStripMenuItem.Name = "linkToolStripMenuItem";
            this.linkToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.linkToolStripMenuItem.Text = "Smart-NETホームページ";
            this.linkToolStripMenuItem.Click += new System.EventHandler(this.linkToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.infoToolStripMenuItem.Text = "お知らせ(&I)";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // pnlConversion
            // 
            this.pnlConversion.BackColor = System.Drawing.SystemColors.Control;
            this.pnlConversion.Controls.Add(this.btnHenkan);
            this.pnlConversion.Controls.Add(this.pnlConvSrc);
            this.pnlConversion.Controls.Add(this.pnlConvDst);
            this.pnlConversion.Location = new System.Drawing.Point(0, 55);
            this.pnlConversion.Name = "pnlConversion";
            this.pnlConversion.Size = new System.Drawing.Size(600, 365);
            this.pnlConversion.TabIndex = 17;
            // 
            // pnlComparison
            // 
            this.pnlComparison.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlComparison.BackColor = System.Drawing.SystemColors.Control;
            this.pnlComparison.Controls.Add(this.btnCmp);
            this.pnlComparison.Controls.Add(this.pnlComp1);
            this.pnlComparison.Controls.Add(this.pnlComp2);
            this.pnlComparison.Location = new System.Drawing.Point(0, 55);
            this.pnlComparison.Name = "pnlComparison";
            this.pnlComparison.Size = new System.Drawing.Size(600, 365);
            this.pnlComparison.TabIndex = 0;
            // 
            // pnlEdit
            // 
            this.pnlEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlEdit.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEdit.Controls.Add(this.btnPrtSet);
            this.pnlEdit.Controls.Add(this.pnlEditFile);
            this.pnlEdit.Controls.Add(this.btnPrtPrv);
            this.pnlEdit.Location = new System.Drawing.Point(0, 55);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(600, 365);
            this.pnlEdit.TabIndex = 18;
            // 
            // pnlStart
            // 
            this.pnlStart.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlStart.BackColor = System.Drawing.Color.White;
            this.pnlStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStart.Controls.Add(this.lblOpeningList);
            this.pnlStart.Controls.Add(this.txtFrmList);
            this.pnlStart.Controls.Add(this.lblCopyRight);
            this.pnlStart.Controls.Add(this.lblVer);
            this.pnlStart.Controls.Add(this.lblPrgName);
            this.pnlStart.Location = new System.Drawing.Point(22, 60);
            this.pnlStart.Name = "pnlStart";
            this.pnlStart.Size = new System.Drawing.Size(557, 355);
            this.pnlStart.TabIndex = 19;
            // 
            // lblOpeningList
            // 
            this.lblOpeningList.Location = new System.Drawing.Point(144, 128);
            this.lblOpeningList.Name = "lblOpeningList";
            this.lblOpeningList.Size = new System.Drawing.Size(363, 13);
            this.lblOpeningList.TabIndex = 19;
            this.lblOpeningList.Text = "Format List";
            // 
            // txtFrmList
            // 
            this.txtFrmList.BackColor = System.Drawing.SystemColors.Control;
            this.txtFrmList.Location = new System.Drawing.Point(144, 144);
            this.txtFrmList.Multiline = true;
            this.txtFrmList.Name = "txtFrmList";
            this.txtFrmList.ReadOnly = true;
            this.txtFrmList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFrmList.Size = new System.Drawing.Size(268, 195);
            this.txtFrmList.TabIndex = 18;
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Location = new System.Drawing.Point(144, 85);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(268, 32);
            this.lblCopyRight.TabIndex = 10;
            this.lblCopyRight.Text = "Copyright";
            this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(143, 60);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(268, 17);
            this.lblVer.TabIndex = 9;
            this.lblVer.Text = "Version";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrgName
            // 
            this.lblPrgName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrgName.Location = new System.Drawing.Point(143, 28);
            this.lblPrgName.Name = "lblPrgName";
            this.lblPrgName.Size = new System.Drawing.Size(268, 21);
            this.lblPrgName.TabIndex = 8;
            this.lblPrgName.Text = "Smart-NET";
            this.lblPrgName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnConversion,
            this.toolStripBtnComparison,
            this.toolStripSeparatorMI1,
            this.toolStripBtnEdit,
            this.toolStripBtnPrint,
            this.toolStripSeparatorMI2,
            this.toolStripBtnCheck,
            this.toolStripBtnAPinConv,
            this.toolStripBtnTestPin});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 31);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnConversion
            // 
            this.toolStripBtnConversion.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStripBtnConversion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnConversion.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnConversion.Image")));
            this.toolStripBtnConversion.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripBtnConversion.Name = "toolStripBtnConversion";
            this.toolStripBtnConversion.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnConversion.Text = "toolStripButton1";
            this.toolStripBtnConversion.Click += new System.EventHandler(this.toolStripBtnConversion_Click);
            // 
            // toolStripBtnComparison
            // 
            this.toolStripBtnComparison.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnComparison.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnComparison.Image")));
            this.toolStripBtnComparison.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripBtnComparison.Name = "toolStripBtnComparison";
            this.toolStripBtnComparison.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnComparison.Text = "toolStripButton1";
            this.toolStripBtnComparison.Click += new System.EventHandler(this.toolStripBtnComparison_Click);
            // 
            // toolStripSeparatorMI1
            // 
            this.toolStripSeparatorMI1.Name = "toolStripSeparatorMI1";
            this.toolStripSeparatorMI1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripBtnEdit
            // 
            this.toolStripBtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnEdit.Image")));
            this.toolStripBtnEdit.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripBtnEdit.Name = "toolStripBtnEdit";
            this.toolStripBtnEdit.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnEdit.Text = "toolStripButton1";
            this.toolStripBtnEdit.Click += new System.EventHandler(this.toolStripBtnEdit_Click);
            // 
            // toolStripBtnPrint
            // 
            this.toolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPrint.Image")));
            this.toolStripBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPrint.Name = "toolStripBtnPrint";
            this.toolStripBtnPrint.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnPrint.Text = "印刷";
            this.toolStripBtnPrint.Click += new System.EventHandler(this.toolStripBtnPrint_Click);
            // 
            // toolStripSeparatorMI2
            // 
            this.toolStripSeparatorMI2.Name = "toolStripSeparatorMI2";
            this.toolStripSeparatorMI2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripBtnCheck
            // 
            this.toolStripBtnCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnCheck.Image")));
            this.toolStripBtnCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnCheck.Name = "toolStripBtnCheck";
            this.toolStripBtnCheck.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnCheck.Text = "チェック(変換)";
            this.toolStripBtnCheck.Click += new System.EventHandler(this.toolStripBtnCheck_Click);
            // 
            // toolStripBtnAPinConv
            // 
            this.toolStripBtnAPinConv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnAPinConv.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAPinConv.Image")));
            this.toolStripBtnAPinConv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAPinConv.Name = "toolStripBtnAPinConv";
            this.toolStripBtnAPinConv.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnAPinConv.Text = "英字ピン変換(変換)";
            this.toolStripBtnAPinConv.Click += new System.EventHandler(this.toolStripBtnAPinConv_Click);
            // 
            // toolStripBtnTestPin
            // 
            this.toolStripBtnTestPin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnTestPin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnTestPin.Image")));
            this.toolStripBtnTestPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnTestPin.Name = "toolStripBtnTestPin";
            this.toolStripBtnTestPin.Size = new System.Drawing.Size(28, 28);
            this.toolStripBtnTestPin.Text = "テストピン(比較照合)";
            this.toolStripBtnTestPin.Click += new System.EventHandler(this.toolStripBtnTestPin_Click);
            // 
            // timMain
            // 
            this.timMain.Interval = 2000;
            this.timMain.Tick += new System.EventHandler(this.timMain_Tick);
            // 
            // pnlUnite
            // 
            this.pnlUnite.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pnlUnite.BackColor = System.Drawing.SystemColors.Control;
            this.pnlUnite.Controls.Add(this.btnUnite);
            this.pnlUnite.Controls.Add(this.pnlUniteFile);
            this.pnlUnite.Controls.Add(this.pnlUniteFile2);
            this.pnlUnite.Controls.Add(this.pnlUniteFile1);
            this.pnlUnite.Location = new System.Drawing.Point(0, 55);
            this.pnlUnite.Name = "pnlUnite";
            this.pnlUnite.Size = new System.Drawing.Size(600, 365);
            this.pnlUnite.TabIndex = 19;
            // 
            // btnUnite
            // 
            this.btnUnite.Location = new System.Drawing.Point(495, 332);
            this.btnUnite.Name = "btnUnite";
            this.btnUnite.Size = new System.Drawing.Size(85, 26);
            this.btnUnite.TabIndex = 21;
            this.btnUnite.Text = "結合";
            this.btnUnite.UseVisualStyleBackColor = true;
            this.btnUnite.Click += new System.EventHandler(this.btnUnite_Click);
            // 
            // pnlUniteFile
            // 
            this.pnlUniteFile.AllowDrop = true;
            this.pnlUniteFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUniteFile.Controls.Add(this.cmbUntForm);
            this.pnlUniteFile.Controls.Add(this.lblUnt6);
            this.pnlUniteFile.Controls.Add(this.btnUntFileName);
            this.pnlUniteFile.Controls.Add(this.txtUntFileName);
            this.pnlUniteFile.Controls.Add(this.lblUnt5);
            this.pnlUniteFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlUniteFile.Location = new System.Drawing.Point(300, 45);
            this.pnlUniteFile.Name = "pnlUniteFile";
            this.pnlUniteFile.Size = new System.Drawing.Size(280, 246);
            this.pnlUniteFile.TabIndex = 20;
            this.pnlUniteFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile_DragDrop);
            this.pnlUniteFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile_DragEnter);
            // 
            // cmbUntForm
            // 
            this.cmbUntForm.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbUntForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUntForm.FormattingEnabled = true;
            this.cmbUntForm.Location = new System.Drawing.Point(10, 89);
            this.cmbUntForm.Name = "cmbUntForm";
            this.cmbUntForm.Size = new System.Drawing.Size(255, 20);
            this.cmbUntForm.TabIndex = 18;
            this.cmbUntForm.TextChanged += new System.EventHandler(this.cmbUntForm_TextChanged);
            // 
            // lblUnt6
            // 
            this.lblUnt6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt6.AutoSize = true;
            this.lblUnt6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt6.Location = new System.Drawing.Point(7, 74);
            this.lblUnt6.Name = "lblUnt6";
            this.lblUnt6.Size = new System.Drawing.Size(55, 12);
            this.lblUnt6.TabIndex = 17;
            this.lblUnt6.Text = "フォーマット";
            // 
            // btnUntFileName
            // 
            this.btnUntFileName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnUntFileName.Location = new System.Drawing.Point(210, 51);
            this.btnUntFileName.Name = "btnUntFileName";
            this.btnUntFileName.Size = new System.Drawing.Size(55, 19);
            this.btnUntFileName.TabIndex = 5;
            this.btnUntFileName.Text = "参照";
            this.btnUntFileName.UseVisualStyleBackColor = true;
            this.btnUntFileName.Click += new System.EventHandler(this.btnUntFileName_Click);
            // 
            // txtUntFileName
            // 
            this.txtUntFileName.Location = new System.Drawing.Point(9, 28);
            this.txtUntFileName.Name = "txtUntFileName";
            this.txtUntFileName.Size = new System.Drawing.Size(255, 19);
            this.txtUntFileName.TabIndex = 4;
            this.txtUntFileName.TextChanged += new System.EventHandler(this.txtUntFileName_TextChanged);
            // 
            // lblUnt5
            // 
            this.lblUnt5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt5.AutoSize = true;
            this.lblUnt5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt5.Location = new System.Drawing.Point(7, 10);
            this.lblUnt5.Name = "lblUnt5";
            this.lblUnt5.Size = new System.Drawing.Size(75, 12);
            this.lblUnt5.TabIndex = 3;
            this.lblUnt5.Text = "結合ファイル名";
            // 
            // pnlUniteFile2
            // 
            this.pnlUniteFile2.AllowDrop = true;
            this.pnlUniteFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUniteFile2.Controls.Add(this.cmbUntForm2);
            this.pnlUniteFile2.Controls.Add(this.lblUnt4);
            this.pnlUniteFile2.Controls.Add(this.btnUntFileName2);
            this.pnlUniteFile2.Controls.Add(this.txtUntFileName2);
            this.pnlUniteFile2.Controls.Add(this.lblUnt3);
            this.pnlUniteFile2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlUniteFile2.Location = new System.Drawing.Point(12, 171);
            this.pnlUniteFile2.Name = "pnlUniteFile2";
            this.pnlUniteFile2.Size = new System.Drawing.Size(280, 120);
            this.pnlUniteFile2.TabIndex = 19;
            this.pnlUniteFile2.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile2_DragDrop);
            this.pnlUniteFile2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile2_DragEnter);
            // 
            // cmbUntForm2
            // 
            this.cmbUntForm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUntForm2.FormattingEnabled = true;
            this.cmbUntForm2.Location = new System.Drawing.Point(9, 89);
            this.cmbUntForm2.Name = "cmbUntForm2";
            this.cmbUntForm2.Size = new System.Drawing.Size(255, 20);
            this.cmbUntForm2.TabIndex = 18;
            this.cmbUntForm2.TextChanged += new System.EventHandler(this.cmbUntForm2_TextChanged);
            // 
            // lblUnt4
            // 
            this.lblUnt4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt4.AutoSize = true;
            this.lblUnt4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt4.Location = new System.Drawing.Point(7, 74);
            this.lblUnt4.Name = "lblUnt4";
            this.lblUnt4.Size = new System.Drawing.Size(55, 12);
            this.lblUnt4.TabIndex = 17;
            this.lblUnt4.Text = "フォーマット";
            // 
            // btnUntFileName2
            // 
            this.btnUntFileName2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnUntFileName2.Location = new System.Drawing.Point(209, 53);
            this.btnUntFileName2.Name = "btnUntFileName2";
            this.btnUntFileName2.Size = new System.Drawing.Size(55, 19);
            this.btnUntFileName2.TabIndex = 5;
            this.btnUntFileName2.Text = "参照";
            this.btnUntFileName2.UseVisualStyleBackColor = true;
            this.btnUntFileName2.Click += new System.EventHandler(this.btnUntFileName2_Click);
            // 
            // txtUntFileName2
            // 
            this.txtUntFileName2.Location = new System.Drawing.Point(9, 28);
            this.txtUntFileName2.Name = "txtUntFileName2";
            this.txtUntFileName2.Size = new System.Drawing.Size(255, 19);
            this.txtUntFileName2.TabIndex = 4;
            this.txtUntFileName2.TextChanged += new System.EventHandler(this.txtUntFileName2_TextChanged);
            // 
            // lblUnt3
            // 
            this.lblUnt3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt3.AutoSize = true;
            this.lblUnt3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt3.Location = new System.Drawing.Point(7, 10);
            this.lblUnt3.Name = "lblUnt3";
            this.lblUnt3.Size = new System.Drawing.Size(57, 12);
            this.lblUnt3.TabIndex = 3;
            this.lblUnt3.Text = "ファイル名2";
            // 
            // pnlUniteFile1
            // 
            this.pnlUniteFile1.AllowDrop = true;
            this.pnlUniteFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUniteFile1.Controls.Add(this.lblUnt2);
            this.pnlUniteFile1.Controls.Add(this.cmbUntForm1);
            this.pnlUniteFile1.Controls.Add(this.btnUntFileName1);
            this.pnlUniteFile1.Controls.Add(this.txtUntFileName1);
            this.pnlUniteFile1.Controls.Add(this.lblUnt1);
            this.pnlUniteFile1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlUniteFile1.Location = new System.Drawing.Point(12, 45);
            this.pnlUniteFile1.Name = "pnlUniteFile1";
            this.pnlUniteFile1.Size = new System.Drawing.Size(280, 120);
            this.pnlUniteFile1.TabIndex = 18;
            this.pnlUniteFile1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile1_DragDrop);
            this.pnlUniteFile1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlUniteFile1_DragEnter);
            // 
            // lblUnt2
            // 
            this.lblUnt2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt2.AutoSize = true;
            this.lblUnt2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt2.Location = new System.Drawing.Point(7, 74);
            this.lblUnt2.Name = "lblUnt2";
            this.lblUnt2.Size = new System.Drawing.Size(55, 12);
            this.lblUnt2.TabIndex = 16;
            this.lblUnt2.Text = "フォーマット";
            // 
            // cmbUntForm1
            // 
            this.cmbUntForm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUntForm1.FormattingEnabled = true;
            this.cmbUntForm1.Location = new System.Drawing.Point(9, 89);
            this.cmbUntForm1.Name = "cmbUntForm1";
            this.cmbUntForm1.Size = new System.Drawing.Size(255, 20);
            this.cmbUntForm1.TabIndex = 15;
            this.cmbUntForm1.TextChanged += new System.EventHandler(this.cmbUntForm1_TextChanged);
            // 
            // btnUntFileName1
            // 
            this.btnUntFileName1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnUntFileName1.Location = new System.Drawing.Point(209, 51);
            this.btnUntFileName1.Name = "btnUntFileName1";
            this.btnUntFileName1.Size = new System.Drawing.Size(55, 19);
            this.btnUntFileName1.TabIndex = 5;
            this.btnUntFileName1.Text = "参照";
            this.btnUntFileName1.UseVisualStyleBackColor = true;
            this.btnUntFileName1.Click += new System.EventHandler(this.btnUntFileName1_Click);
            // 
            // txtUntFileName1
            // 
            this.txtUntFileName1.Location = new System.Drawing.Point(9, 28);
            this.txtUntFileName1.Name = "txtUntFileName1";
            this.txtUntFileName1.Size = new System.Drawing.Size(255, 19);
            this.txtUntFileName1.TabIndex = 4;
            this.txtUntFileName1.TextChanged += new System.EventHandler(this.txtUntFileName1_TextChanged);
            // 
            // lblUnt1
            // 
            this.lblUnt1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUnt1.AutoSize = true;
            this.lblUnt1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnt1.Location = new System.Drawing.Point(7, 10);
            this.lblUnt1.Name = "lblUnt1";
            this.lblUnt1.Size = new System.Drawing.Size(57, 12);
            this.lblUnt1.TabIndex = 3;
            this.lblUnt1.Text = "ファイル名1";
            // 
            // pnlSeparation
            // 
            this.pnlSeparation.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.pnlSeparation.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSeparation.Controls.Add(this.btnSeparation);
            this.pnlSeparation.Controls.Add(this.pnlSeparationFile);
            this.pnlSeparation.Controls.Add(this.pnlSeparationFile2);
            this.pnlSeparation.Controls.Add(this.pnlSeparationFile1);
            this.pnlSeparation.Location = new System.Drawing.Point(0, 55);
            this.pnlSeparation.Name = "pnlSeparation";
            this.pnlSeparation.Size = new System.Drawing.Size(600, 365);
            this.pnlSeparation.TabIndex = 22;
            // 
            // btnSeparation
            // 
            this.btnSeparation.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.btnSeparation.Location = new System.Drawing.Point(495, 332);
            this.btnSeparation.Name = "btnSeparation";
            this.btnSeparation.Size = new System.Drawing.Size(85, 26);
            this.btnSeparation.TabIndex = 21;
            this.btnSeparation.Text = "分離";
            this.btnSeparation.UseVisualStyleBackColor = true;
            this.btnSeparation.Click += new System.EventHandler(this.btnSeparation_Click);
            // 
            // pnlSeparationFile
            // 
            this.pnlSeparationFile.AllowDrop = true;
            this.pnlSeparationFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeparationFile.Controls.Add(this.cmbSepForm);
            this.pnlSeparationFile.Controls.Add(this.lblSep2);
            this.pnlSeparationFile.Controls.Add(this.btnSepFileName);
            this.pnlSeparationFile.Controls.Add(this.txtSepFileName);
            this.pnlSeparationFile.Controls.Add(this.lblSep1);
            this.pnlSeparationFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSeparationFile.Location = new System.Drawing.Point(12, 45);
            this.pnlSeparationFile.Name = "pnlSeparationFile";
            this.pnlSeparationFile.Size = new System.Drawing.Size(280, 246);
            this.pnlSeparationFile.TabIndex = 20;
            this.pnlSeparationFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile_DragDrop);
            this.pnlSeparationFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile_DragEnter);
            // 
            // cmbSepForm
            // 
            this.cmbSepForm.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cmbSepForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSepForm.FormattingEnabled = true;
            this.cmbSepForm.Location = new System.Drawing.Point(10, 89);
            this.cmbSepForm.Name = "cmbSepForm";
            this.cmbSepForm.Size = new System.Drawing.Size(255, 20);
            this.cmbSepForm.TabIndex = 18;
            this.cmbSepForm.TextChanged += new System.EventHandler(this.cmbSepForm_TextChanged);
            // 
            // lblSep2
            // 
            this.lblSep2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep2.AutoSize = true;
            this.lblSep2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep2.Location = new System.Drawing.Point(7, 74);
            this.lblSep2.Name = "lblSep2";
            this.lblSep2.Size = new System.Drawing.Size(55, 12);
            this.lblSep2.TabIndex = 17;
            this.lblSep2.Text = "フォーマット";
            // 
            // btnSepFileName
            // 
            this.btnSepFileName.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.btnSepFileName.Location = new System.Drawing.Point(210, 51);
            this.btnSepFileName.Name = "btnSepFileName";
            this.btnSepFileName.Size = new System.Drawing.Size(55, 19);
            this.btnSepFileName.TabIndex = 5;
            this.btnSepFileName.Text = "参照";
            this.btnSepFileName.UseVisualStyleBackColor = true;
            this.btnSepFileName.Click += new System.EventHandler(this.btnSepFileName_Click);
            // 
            // txtSepFileName
            // 
            this.txtSepFileName.Location = new System.Drawing.Point(9, 28);
            this.txtSepFileName.Name = "txtSepFileName";
            this.txtSepFileName.Size = new System.Drawing.Size(255, 19);
            this.txtSepFileName.TabIndex = 4;
            this.txtSepFileName.TextChanged += new System.EventHandler(this.txtSepFileName_TextChanged);
            // 
            // lblSep1
            // 
            this.lblSep1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep1.AutoSize = true;
            this.lblSep1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep1.Location = new System.Drawing.Point(7, 10);
            this.lblSep1.Name = "lblSep1";
            this.lblSep1.Size = new System.Drawing.Size(75, 12);
            this.lblSep1.TabIndex = 3;
            this.lblSep1.Text = "分離ファイル名";
            // 
            // pnlSeparationFile2
            // 
            this.pnlSeparationFile2.AllowDrop = true;
            this.pnlSeparationFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeparationFile2.Controls.Add(this.cmbSepForm2);
            this.pnlSeparationFile2.Controls.Add(this.lblSep6);
            this.pnlSeparationFile2.Controls.Add(this.btnSepFileName2);
            this.pnlSeparationFile2.Controls.Add(this.txtSepFileName2);
            this.pnlSeparationFile2.Controls.Add(this.lblSep5);
            this.pnlSeparationFile2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSeparationFile2.Location = new System.Drawing.Point(300, 171);
            this.pnlSeparationFile2.Name = "pnlSeparationFile2";
            this.pnlSeparationFile2.Size = new System.Drawing.Size(280, 120);
            this.pnlSeparationFile2.TabIndex = 19;
            this.pnlSeparationFile2.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile2_DragDrop);
            this.pnlSeparationFile2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile2_DragEnter);
            // 
            // cmbSepForm2
            // 
            this.cmbSepForm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSepForm2.FormattingEnabled = true;
            this.cmbSepForm2.Location = new System.Drawing.Point(9, 89);
            this.cmbSepForm2.Name = "cmbSepForm2";
            this.cmbSepForm2.Size = new System.Drawing.Size(255, 20);
            this.cmbSepForm2.TabIndex = 18;
            this.cmbSepForm2.TextChanged += new System.EventHandler(this.cmbSepForm2_TextChanged);
            // 
            // lblSep6
            // 
            this.lblSep6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep6.AutoSize = true;
            this.lblSep6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep6.Location = new System.Drawing.Point(7, 74);
            this.lblSep6.Name = "lblSep6";
            this.lblSep6.Size = new System.Drawing.Size(55, 12);
            this.lblSep6.TabIndex = 17;
            this.lblSep6.Text = "フォーマット";
            // 
            // btnSepFileName2
            // 
            this.btnSepFileName2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.btnSepFileName2.Location = new System.Drawing.Point(209, 53);
            this.btnSepFileName2.Name = "btnSepFileName2";
            this.btnSepFileName2.Size = new System.Drawing.Size(55, 19);
            this.btnSepFileName2.TabIndex = 5;
            this.btnSepFileName2.Text = "参照";
            this.btnSepFileName2.UseVisualStyleBackColor = true;
            this.btnSepFileName2.Click += new System.EventHandler(this.btnSepFileName2_Click);
            // 
            // txtSepFileName2
            // 
            this.txtSepFileName2.AcceptsReturn = true;
            this.txtSepFileName2.Location = new System.Drawing.Point(9, 28);
            this.txtSepFileName2.Name = "txtSepFileName2";
            this.txtSepFileName2.Size = new System.Drawing.Size(255, 19);
            this.txtSepFileName2.TabIndex = 4;
            this.txtSepFileName2.TextChanged += new System.EventHandler(this.txtSepFileName2_TextChanged);
            // 
            // lblSep5
            // 
            this.lblSep5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep5.AutoSize = true;
            this.lblSep5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep5.Location = new System.Drawing.Point(7, 10);
            this.lblSep5.Name = "lblSep5";
            this.lblSep5.Size = new System.Drawing.Size(57, 12);
            this.lblSep5.TabIndex = 3;
            this.lblSep5.Text = "ファイル名2";
            // 
            // pnlSeparationFile1
            // 
            this.pnlSeparationFile1.AllowDrop = true;
            this.pnlSeparationFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeparationFile1.Controls.Add(this.lblSep4);
            this.pnlSeparationFile1.Controls.Add(this.cmbSepForm1);
            this.pnlSeparationFile1.Controls.Add(this.btnSepFileName1);
            this.pnlSeparationFile1.Controls.Add(this.txtSepFileName1);
            this.pnlSeparationFile1.Controls.Add(this.lblSep3);
            this.pnlSeparationFile1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSeparationFile1.Location = new System.Drawing.Point(300, 45);
            this.pnlSeparationFile1.Name = "pnlSeparationFile1";
            this.pnlSeparationFile1.Size = new System.Drawing.Size(280, 120);
            this.pnlSeparationFile1.TabIndex = 18;
            this.pnlSeparationFile1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile1_DragDrop);
            this.pnlSeparationFile1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlSeparationFile1_DragEnter);
            // 
            // lblSep4
            // 
            this.lblSep4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep4.AutoSize = true;
            this.lblSep4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep4.Location = new System.Drawing.Point(7, 74);
            this.lblSep4.Name = "lblSep4";
            this.lblSep4.Size = new System.Drawing.Size(55, 12);
            this.lblSep4.TabIndex = 16;
            this.lblSep4.Text = "フォーマット";
            // 
            // cmbSepForm1
            // 
            this.cmbSepForm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSepForm1.FormattingEnabled = true;
            this.cmbSepForm1.Location = new System.Drawing.Point(9, 89);
            this.cmbSepForm1.Name = "cmbSepForm1";
            this.cmbSepForm1.Size = new System.Drawing.Size(255, 20);
            this.cmbSepForm1.TabIndex = 15;
            this.cmbSepForm1.TextChanged += new System.EventHandler(this.cmbSepForm1_TextChanged);
            // 
            // btnSepFileName1
            // 
            this.btnSepFileName1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnSepFileName1.Location = new System.Drawing.Point(209, 51);
            this.btnSepFileName1.Name = "btnSepFileName1";
            this.btnSepFileName1.Size = new System.Drawing.Size(55, 19);
            this.btnSepFileName1.TabIndex = 5;
            this.btnSepFileName1.Text = "参照";
            this.btnSepFileName1.UseVisualStyleBackColor = true;
            this.btnSepFileName1.Click += new System.EventHandler(this.btnSepFileName1_Click);
            // 
            // txtSepFileName1
            // 
            this.txtSepFileName1.Location = new System.Drawing.Point(9, 28);
            this.txtSepFileName1.Name = "txtSepFileName1";
            this.txtSepFileName1.Size = new System.Drawing.Size(255, 19);
            this.txtSepFileName1.TabIndex = 4;
            this.txtSepFileName1.TextChanged += new System.EventHandler(this.txtSepFileName1_TextChanged);
            // 
            // lblSep3
            // 
            this.lblSep3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSep3.AutoSize = true;
            this.lblSep3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSep3.Location = new System.Drawing.Point(7, 10);
            this.lblSep3.Name = "lblSep3";
            this.lblSep3.Size = new System.Drawing.Size(57, 12);
            this.lblSep3.TabIndex = 3;
            this.lblSep3.Text = "ファイル名1";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlConversion);
            this.Controls.Add(this.pnlSeparation);
            this.Controls.Add(this.pnlUnite);
            this.Controls.Add(this.pnlComparison);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pnlStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Smart-NET";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.pnlConvSrc.ResumeLayout(false);
            this.pnlConvSrc.PerformLayout();
            this.pnlConvDst.ResumeLayout(false);
            this.pnlConvDst.PerformLayout();
            this.pnlComp2.ResumeLayout(false);
            this.pnlComp2.PerformLayout();
            this.pnlComp1.ResumeLayout(false);
            this.pnlComp1.PerformLayout();
            this.pnlEditFile.ResumeLayout(false);
            this.pnlEditFile.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlConversion.ResumeLayout(false);
            this.pnlComparison.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.pnlStart.ResumeLayout(false);
            this.pnlStart.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlUnite.ResumeLayout(false);
            this.pnlUniteFile.ResumeLayout(false);
            this.pnlUniteFile.PerformLayout();
            this.pnlUniteFile2.ResumeLayout(false);
            this.pnlUniteFile2.PerformLayout();
            this.pnlUniteFile1.ResumeLayout(false);
            this.pnlUniteFile1.PerformLayout();
            this.pnlSeparation.ResumeLayout(false);
            this.pnlSeparationFile.ResumeLayout(false);
            this.pnlSeparationFile.PerformLayout();
            this.pnlSeparationFile2.ResumeLayout(false);
            this.pnlSeparationFile2.PerformLayout();
            this.pnlSeparationFile1.ResumeLayout(false);
            this.pnlSeparationFile1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
