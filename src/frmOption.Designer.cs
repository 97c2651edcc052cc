using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Smart_NET
{
	/// <summary>
	/// frmOption の概要の説明です。
	/// </summary>
	public partial class frmOption : Form
	{
    	/// <summary>
    	/// 必要なデザイナ変数です。
    	/// </summary>
    	private System.ComponentModel.IContainer components = null;
		private TabControl tabControlOption;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Button btnCancel;
		private Button btnOk;
		private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private GroupBox groupBox1_1;
        private CheckBox chkNetMulti;
        private CheckBox chkPinMulti;
        private CheckBox chkPinSingle;
        private CheckBox chkPinKigo;
        private GroupBox groupBox1_2;
        private RadioButton rdbEnglish;
        private RadioButton rdbKorean;
        private RadioButton rdbJapanese;
        private RadioButton rdbChinese;
        private GroupBox groupBox2_1;
        private RadioButton rdbAPinNotCnv;
        private RadioButton rdbAPinCnv;
        private GroupBox groupBox2_2;
	    private DataGridView dataGridViewPinNum;
        private DataGridViewTextBoxColumn clmPinName;
        private DataGridViewTextBoxColumn clmPinNumOld;
        private DataGridViewTextBoxColumn clmPinNum;
        private GroupBox groupBox3_1;
        private RadioButton rdbNetSortOff;
        private RadioButton rdbNetSortOn;
        private GroupBox groupBox4_1;
        private Label lbl4_1;
        private TextBox txtTestPin;
        private GroupBox groupBox4_2;
        private TextBox txtCompLogFolder;
        private Button btnCompLogFolderName;
        private GroupBox groupBox4_3;
        private RadioButton rdbSameNetNotConnect;
        private RadioButton rdbSameNetPrmsn;
        private RadioButton rdbSameNetConnect;
        private GroupBox groupBox4_4;
        private Button btnGrpOpnFileName;
        private TextBox txtGrpOpn;
        private GroupBox groupBox5_1;
        private RadioButton rdbPdfViewOn;
        private RadioButton rdbPdfViewOff;
        private GroupBox groupBox5_2;
        private TextBox txtPdfCmt3;
        private TextBox txtPdfCmt2;
        private TextBox txtPdfCmt1;
        private GroupBox groupBox5_5;
        private RadioButton rdbCompOutpt4;
        private RadioButton rdbCompOutpt3;
        private RadioButton rdbCompOutpt2;
        private RadioButton rdbCompOutpt1;
        private GroupBox groupBox6_1;
        private Button btnLineIns;
        private Label lbl6_1;
        private TextBox txtNets;
        private Button btnLineDel;
        private ListBox lbxEarthList;
        private CheckBox chkEarthEnable;
        private GroupBox groupBox6_2;
        private Label lbl6_4;
        private Label lbl6_3;
        private Label lbl6_2;
        private ComboBox cmbRefForm;
        private Button btnRefFileRead;
        private Button btnRefFile;
        private TextBox txtRefFile;
        private Button btnNetsReg;
        private ListBox lbxNets;
        private GroupBox groupBox7_1;
        private TextBox txtUntHeader;
        private Label lblMsg1;
        private Label lblMsg2;
        private Label lblMsg3;
        private Label lblMsg4;
        private Label lblMsg5;
        private Label lblMsg6;
        private Label lblMsg7;
        private Timer timOptTab;
        private GroupBox groupBox5_6;
        private RadioButton rdbNetPinOff;
        private RadioButton rdbNetPinOn;
        private GroupBox groupBox3_2;
        private RadioButton rdbCsvPrtOff;
        private RadioButton rdbCsvPrtOn;
        private GroupBox groupBox5_7;
        private RadioButton rdbAlbDstOff;
        private RadioButton rdbAlbDstOn;
        private RadioButton rdbNet1Pin;
        private GroupBox groupBox2_3;
        private DataGridView dataGridViewSubstitution;
        private DataGridViewTextBoxColumn clmStr1;
        private DataGridViewTextBoxColumn clmStr2;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlOption = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2_3 = new System.Windows.Forms.GroupBox();
            this.dataGridViewSubstitution = new System.Windows.Forms.DataGridView();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.groupBox2_2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewPinNum = new System.Windows.Forms.DataGridView();
            this.clmPinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNumOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2_1 = new System.Windows.Forms.GroupBox();
            this.rdbAPinNotCnv = new System.Windows.Forms.RadioButton();
            this.rdbAPinCnv = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.groupBox1_2 = new System.Windows.Forms.GroupBox();
            this.rdbEnglish = new System.Windows.Forms.RadioButton();
            this.rdbKorean = new System.Windows.Forms.RadioButton();
            this.rdbJapanese = new System.Windows.Forms.RadioButton();
            this.rdbChinese = new System.Windows.Forms.RadioButton();
            this.groupBox1_1 = new System.Windows.Forms.GroupBox();
            this.chkNetMulti = new System.Windows.Forms.CheckBox();
            this.chkPinMulti = new System.Windows.Forms.CheckBox();
            this.chkPinSingle = new System.Windows.Forms.CheckBox();
            this.chkPinKigo = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3_2 = new System.Windows.Forms.GroupBox();
            this.rdbCsvPrtOff = new System.Windows.Forms.RadioButton();
            this.rdbCsvPrtOn = new System.Windows.Forms.RadioButton();
            this.lblMsg3 = new System.Windows.Forms.Label();
            this.groupBox3_1 = new System.Windows.Forms.GroupBox();
            this.rdbNetSortOff = new System.Windows.Forms.RadioButton();
            this.rdbNetSortOn = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblMsg4 = new System.Windows.Forms.Label();
            this.groupBox4_4 = new System.Windows.Forms.GroupBox();
            this.btnGrpOpnFileName = new System.Windows.Forms.Button();
            this.txtGrpOpn = new System.Windows.Forms.TextBox();
            this.groupBox4_3 = new System.Windows.Forms.GroupBox();
            this.rdbSameNetNotConnect = new System.Windows.Forms.RadioButton();
            this.rdbSameNetPrmsn = new System.Windows.Forms.RadioButton();
            this.rdbSameNetConnect = new System.Windows.Forms.RadioButton();
            this.groupBox4_2 = new System.Windows.Forms.GroupBox();
            this.txtCompLogFolder = new System.Windows.Forms.TextBox();
            this.btnCompLogFolderName = new System.Windows.Forms.Button();
            this.groupBox4_1 = new System.Windows.Forms.GroupBox();
            this.lbl4_1 = new System.Windows.Forms.Label();
            this.txtTestPin = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox5_7 = new System.Windows.Forms.GroupBox();
            this.rdbAlbDstOff = new System.Windows.Forms.RadioButton();
            this.rdbAlbDstOn = new System.Windows.Forms.RadioButton();
            this.groupBox5_6 = new System.Windows.Forms.GroupBox();
            this.rdbNet1Pin = new System.Windows.Forms.RadioButton();
            this.rdbNetPinOff = new System.Windows.Forms.RadioButton();
            this.rdbNetPinOn = new System.Windows.Forms.RadioButton();
            this.lblMsg5 = new System.Windows.Forms.Label();
            this.groupBox5_5 = new System.Windows.Forms.GroupBox();
            this.rdbCompOutpt4 = new System.Windows.Forms.RadioButton();
            this.rdbCompOutpt3 = new System.Windows.Forms.RadioButton();
            this.rdbCompOutpt2 = new System.Windows.Forms.RadioButton();
            this.rdbCompOutpt1 = new System.Windows.Forms.RadioButton();
            this.groupBox5_2 = new System.Windows.Forms.GroupBox();
            this.txtPdfCmt3 = new System.Windows.Forms.TextBox();
            this.txtPdfCmt2 = new System.Windows.Forms.TextBox();
            this.txtPdfCmt1 = new System.Windows.Forms.TextBox();
            this.groupBox5_1 = new System.Windows.Forms.GroupBox();
            this.rdbPdfViewOn = new System.Windows.Forms.RadioButton();
            this.rdbPdfViewOff = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblMsg6 = new System.Windows.Forms.Label();
            this.groupBox6_2 = new System.Windows.Forms.GroupBox();
            this.lbl6_4 = new System.Windows.Forms.Label();
            this.lbl6_3 = new System.Windows.Forms.Label();
            this.lbl6_2 = new System.Windows.Forms.Label();
            this.cmbRefForm = new System.Windows.Forms.ComboBox();
            this.btnRefFileRead = new System.Windows.Forms.Button();
            this.btnRefFile = new System.Windows.Forms.Button();
            this.txtRefFile = new System.Windows.Forms.TextBox();
            this.btnNetsReg = new System.Windows.Forms.Button();
            this.lbxNets = new System.Windows.Forms.ListBox();
            this.groupBox6_1 = new System.Windows.Forms.GroupBox();
            this.btnLineIns = new System.Windows.Forms.Button();
            this.lbl6_1 = new System.Windows.Forms.Label();
            this.txtNets = new System.Windows.Forms.TextBox();
            this.btnLineDel = new System.Windows.Forms.Button();
            this.lbxEarthList = new System.Windows.Forms.ListBox();
            this.chkEarthEnable = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.lblMsg7 = new System.Windows.Forms.Label();
            this.groupBox7_1 = new System.Windows.Forms.GroupBox();
            this.txtUntHeader = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.timOptTab = new System.Windows.Forms.Timer(this.components);
            this.clmStr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmStr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlOption.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSubstitution)).BeginInit();
            this.groupBox2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).BeginInit();
            this.groupBox2_1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1_2.SuspendLayout();
            this.groupBox1_1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3_2.SuspendLayout();
            this.groupBox3_1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4_4.SuspendLayout();
            this.groupBox4_3.SuspendLayout();
            this.groupBox4_2.SuspendLayout();
            this.groupBox4_1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox5_7.SuspendLayout();
            this.groupBox5_6.SuspendLayout();
            this.groupBox5_5.SuspendLayout();
            this.groupBox5_2.SuspendLayout();
            this.groupBox5_1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox6_2.SuspendLayout();
            this.groupBox6_1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox7_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlOption
            // 
            this.tabControlOption.Controls.Add(this.tabPage1);
            this.tabControlOption.Controls.Add(this.tabPage2);
            this.tabControlOption.Controls.Add(this.tabPage3);
            this.tabControlOption.Controls.Add(this.tabPage4);
            this.tabControlOption.Controls.Add(this.tabPage5);
            this.tabControlOption.Controls.Add(this.tabPage6);
            this.tabControlOption.Controls.Add(this.tabPage7);
            this.tabControlOption.Location = new System.Drawing.Point(2, 1);
            this.tabControlOption.Multiline = true;
            this.tabControlOption.Name = "tabControlOption";
            this.tabControlOption.SelectedIndex = 0;
            this.tabControlOption.Size = new System.Drawing.Size(500, 334);
            this.tabControlOption.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControlOption.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2_3);
            this.tabPage2.Controls.Add(this.lblMsg2);
            this.tabPage2.Controls.Add(this.groupBox2_2);
            this.tabPage2.Controls.Add(this.groupBox2_1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(492, 308);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "共通(2)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2_3
            // 
            this.groupBox2_3.Controls.Add(this.dataGridViewSubstitution);
            this.groupBox2_3.Location = new System.Drawing.Point(355, 2);
            this.groupBox2_3.Name = "groupBox2_3";
            this.groupBox2_3.Size = new System.Drawing.Size(132, 208);
            this.groupBox2_3.TabIndex = 23;
            this.groupBox2_3.TabStop = false;
            this.groupBox2_3.Text = "禁止文字置換";
            // 
            // dataGridViewSubstitution
            // 
            this.dataGridViewSubstitution.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSubstitution.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStr1,
            this.clmStr2});
            this.dataGridViewSubstitution.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewSubstitution.MultiSelect = false;
            this.dataGridViewSubstitution.Name = "dataGridViewSubstitution";
            this.dataGridViewSubstitution.RowHeadersVisible = false;
            this.dataGridViewSubstitution.RowTemplate.Height = 21;
            this.dataGridViewSubstitution.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewSubstitution.Size = new System.Drawing.Size(122, 183);
            this.dataGridViewSubstitution.TabIndex = 3;
            // 
            // lblMsg2
            // 
            this.lblMsg2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg2.Location = new System.Drawing.Point(0, 285);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(490, 24);
            this.lblMsg2.TabIndex = 25;
            // 
            // groupBox2_2
            // 
            this.groupBox2_2.Controls.Add(this.dataGridViewPinNum);
            this.groupBox2_2.Location = new System.Drawing.Point(8, 76);
            this.groupBox2_2.Name = "groupBox2_2";
            this.groupBox2_2.Size = new System.Drawing.Size(344, 134);
            this.groupBox2_2.TabIndex = 22;
            this.groupBox2_2.TabStop = false;
            this.groupBox2_2.Text = "英字PIN番号設定";
            // 
            // dataGridViewPinNum
            // 
            this.dataGridViewPinNum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPinNum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPinName,
            this.clmPinNumOld,
            this.clmPinNum});
            this.dataGridViewPinNum.Location = new System.Drawing.Point(8, 18);
            this.dataGridViewPinNum.MultiSelect = false;
            this.dataGridViewPinNum.Name = "dataGridViewPinNum";
            this.dataGridViewPinNum.RowHeadersVisible = false;
            this.dataGridViewPinNum.RowTemplate.Height = 21;
            this.dataGridViewPinNum.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewPinNum.Size = new System.Drawing.Size(330, 110);
            this.dataGridViewPinNum.TabIndex = 2;
            this.dataGridViewPinNum.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPinNum_CellLeave);
            this.dataGridViewPinNum.Validated += new System.EventHandler(this.dataGridViewPinNum_Validated);
            // 
            // clmPinName
            // 
            this.clmPinName.HeaderText = "PIN名称";
            this.clmPinName.Name = "clmPinName";
            this.clmPinName.Width = 110;
            // 
            // clmPinNumOld
            // 
            this.clmPinNumOld.HeaderText = "PIN番号(変更前)";
            this.clmPinNumOld.Name = "clmPinNumOld";
            // 
            // clmPinNum
            // 
            this.clmPinNum.HeaderText = "PIN番号(修正後)";
            this.clmPinNum.Name = "clmPinNum";
            // 
            // groupBox2_1
            // 
            this.groupBox2_1.Controls.Add(this.rdbAPinNotCnv);
            this.groupBox2_1.Controls.Add(this.rdbAPinCnv);
            this.groupBox2_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox2_1.Name = "groupBox2_1";
            this.groupBox2_1.Size = new System.Drawing.Size(344, 67);
            this.groupBox2_1.TabIndex = 21;
            this.groupBox2_1.TabStop = false;
            this.groupBox2_1.Text = "英字PIN変換設定";
            // 
            // rdbAPinNotCnv
            // 
            this.rdbAPinNotCnv.AutoSize = true;
            this.rdbAPinNotCnv.Checked = true;
            this.rdbAPinNotCnv.Location = new System.Drawing.Point(18, 18);
            this.rdbAPinNotCnv.Name = "rdbAPinNotCnv";
            this.rdbAPinNotCnv.Size = new System.Drawing.Size(160, 16);
            this.rdbAPinNotCnv.TabIndex = 6;
            this.rdbAPinNotCnv.TabStop = true;
            this.rdbAPinNotCnv.Text = "英字PINを数字に変換しない";
            this.rdbAPinNotCnv.UseVisualStyleBackColor = true;
            // 
            // rdbAPinCnv
            // 
            this.rdbAPinCnv.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbAPinCnv.AutoSize = true;
            this.rdbAPinCnv.Location = new System.Drawing.Point(18, 40);
            this.rdbAPinCnv.Name = "rdbAPinCnv";
            this.rdbAPinCnv.Size = new System.Drawing.Size(150, 16);
            this.rdbAPinCnv.TabIndex = 6;
            this.rdbAPinCnv.Text = "英字PINを数字に変換する";
            this.rdbAPinCnv.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblMsg1);
            this.tabPage1.Controls.Add(this.groupBox1_2);
            this.tabPage1.Controls.Add(this.groupBox1_1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(492, 308);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "共通(1)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblMsg1
            // 
            this.lblMsg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg1.Location = new System.Drawing.Point(0, 285);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(490, 24);
            this.lblMsg1.TabIndex = 24;
            // 
            // groupBox1_2
            // 
            this.groupBox1_2.Controls.Add(this.rdbEnglish);
            this.groupBox1_2.Controls.Add(this.rdbKorean);
            this.groupBox1_2.Controls.Add(this.rdbJapanese);
            this.groupBox1_2.Controls.Add(this.rdbChinese);
            this.groupBox1_2.Location = new System.Drawing.Point(8, 121);
            this.groupBox1_2.Name = "groupBox1_2";
            this.groupBox1_2.Size = new System.Drawing.Size(200, 112);
            this.groupBox1_2.TabIndex = 23;
            this.groupBox1_2.TabStop = false;
            this.groupBox1_2.Text = "言語";
            // 
            // rdbEnglish
            // 
            this.rdbEnglish.AutoSize = true;
            this.rdbEnglish.Checked = true;
            this.rdbEnglish.Location = new System.Drawing.Point(18, 18);
            this.rdbEnglish.Name = "rdbEnglish";
            this.rdbEnglish.Size = new System.Drawing.Size(47, 16);
            this.rdbEnglish.TabIndex = 6;
            this.rdbEnglish.TabStop = true;
            this.rdbEnglish.Text = "英語";
            this.rdbEnglish.UseVisualStyleBackColor = true;
            // 
            // rdbKorean
            // 
            this.rdbKorean.AutoSize = true;
            this.rdbKorean.Location = new System.Drawing.Point(18, 84);
            this.rdbKorean.Name = "rdbKorean";
            this.rdbKorean.Size = new System.Drawing.Size(59, 16);
            this.rdbKorean.TabIndex = 8;
            this.rdbKorean.Text = "韓国語";
            this.rdbKorean.UseVisualStyleBackColor = true;
            // 
            // rdbJapanese
            // 
            this.rdbJapanese.AutoSize = true;
            this.rdbJapanese.Location = new System.Drawing.Point(18, 40);
            this.rdbJapanese.Name = "rdbJapanese";
            this.rdbJapanese.Size = new System.Drawing.Size(59, 16);
            this.rdbJapanese.TabIndex = 6;
            this.rdbJapanese.Text = "日本語";
            this.rdbJapanese.UseVisualStyleBackColor = true;
            // 
            // rdbChinese
            // 
            this.rdbChinese.AutoSize = true;
            this.rdbChinese.Location = new System.Drawing.Point(18, 62);
            this.rdbChinese.Name = "rdbChinese";
            this.rdbChinese.Size = new System.Drawing.Size(59, 16);
            this.rdbChinese.TabIndex = 7;
            this.rdbChinese.Text = "中国語";
            this.rdbChinese.UseVisualStyleBackColor = true;
            // 
            // groupBox1_1
            // 
            this.groupBox1_1.Controls.Add(this.chkNetMulti);
            this.groupBox1_1.Controls.Add(this.chkPinMulti);
            this.groupBox1_1.Controls.Add(this.chkPinSingle);
            this.groupBox1_1.Controls.Add(this.chkPinKigo);
            this.groupBox1_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1_1.Name = "groupBox1_1";
            this.groupBox1_1.Size = new System.Drawing.Size(200, 112);
            this.groupBox1_1.TabIndex = 22;
            this.groupBox1_1.TabStop = false;
            this.groupBox1_1.Text = "チェック設定";
            // 
            // chkNetMulti
            // 
            this.chkNetMulti.AutoSize = true;
            this.chkNetMulti.Location = new System.Drawing.Point(18, 84);
            this.chkNetMulti.Name = "chkNetMulti";
            this.chkNetMulti.Size = new System.Drawing.Size(95, 16);
            this.chkNetMulti.TabIndex = 14;
            this.chkNetMulti.Text = "ネット名の重複";
            this.chkNetMulti.UseVisualStyleBackColor = true;
            // 
            // chkPinMulti
            // 
            this.chkPinMulti.AutoSize = true;
            this.chkPinMulti.Location = new System.Drawing.Point(18, 62);
            this.chkPinMulti.Name = "chkPinMulti";
            this.chkPinMulti.Size = new System.Drawing.Size(76, 16);
            this.chkPinMulti.TabIndex = 13;
            this.chkPinMulti.Text = "PINの重複";
            this.chkPinMulti.UseVisualStyleBackColor = true;
            // 
            // chkPinSingle
            // 
            this.chkPinSingle.AutoSize = true;
            this.chkPinSingle.Location = new System.Drawing.Point(18, 40);
            this.chkPinSingle.Name = "chkPinSingle";
            this.chkPinSingle.Size = new System.Drawing.Size(92, 16);
            this.chkPinSingle.TabIndex = 12;
            this.chkPinSingle.Text = "PINが一つだけ";
            this.chkPinSingle.UseVisualStyleBackColor = true;
            // 
            // chkPinKigo
            // 
            this.chkPinKigo.AutoSize = true;
            this.chkPinKigo.Location = new System.Drawing.Point(18, 18);
            this.chkPinKigo.Name = "chkPinKigo";
            this.chkPinKigo.Size = new System.Drawing.Size(100, 16);
            this.chkPinKigo.TabIndex = 11;
            this.chkPinKigo.Text = "PIN番号が英字";
            this.chkPinKigo.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3_2);
            this.tabPage3.Controls.Add(this.lblMsg3);
            this.tabPage3.Controls.Add(this.groupBox3_1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(492, 308);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "変換";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3_2
            // 
            this.groupBox3_2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox3_2.Controls.Add(this.rdbCsvPrtOff);
            this.groupBox3_2.Controls.Add(this.rdbCsvPrtOn);
            this.groupBox3_2.Location = new System.Drawing.Point(8, 74);
            this.groupBox3_2.Name = "groupBox3_2";
            this.groupBox3_2.Size = new System.Drawing.Size(200, 65);
            this.groupBox3_2.TabIndex = 19;
            this.groupBox3_2.TabStop = false;
            this.groupBox3_2.Text = "Excel-CSV部品データファイルの出力";
            // 
            // rdbCsvPrtOff
            // 
            this.rdbCsvPrtOff.AutoSize = true;
            this.rdbCsvPrtOff.Location = new System.Drawing.Point(18, 40);
            this.rdbCsvPrtOff.Name = "rdbCsvPrtOff";
            this.rdbCsvPrtOff.Size = new System.Drawing.Size(76, 16);
            this.rdbCsvPrtOff.TabIndex = 1;
            this.rdbCsvPrtOff.Text = "出力しない";
            this.rdbCsvPrtOff.UseVisualStyleBackColor = true;
            // 
            // rdbCsvPrtOn
            // 
            this.rdbCsvPrtOn.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.rdbCsvPrtOn.AutoSize = true;
            this.rdbCsvPrtOn.Checked = true;
            this.rdbCsvPrtOn.Location = new System.Drawing.Point(18, 18);
            this.rdbCsvPrtOn.Name = "rdbCsvPrtOn";
            this.rdbCsvPrtOn.Size = new System.Drawing.Size(66, 16);
            this.rdbCsvPrtOn.TabIndex = 0;
            this.rdbCsvPrtOn.TabStop = true;
            this.rdbCsvPrtOn.Text = "出力する";
            this.rdbCsvPrtOn.UseVisualStyleBackColor = true;
            // 
            // lblMsg3
            // 
            this.lblMsg3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg3.Location = new System.Drawing.Point(0, 285);
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Size = new System.Drawing.Size(490, 24);
            this.lblMsg3.TabIndex = 25;
            // 
            // groupBox3_1
            // 
            this.groupBox3_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox3_1.Controls.Add(this.rdbNetSortOff);
            this.groupBox3_1.Controls.Add(this.rdbNetSortOn);
            this.groupBox3_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox3_1.Name = "groupBox3_1";
            this.groupBox3_1.Size = new System.Drawing.Size(200, 65);
            this.groupBox3_1.TabIndex = 18;
            this.groupBox3_1.TabStop = false;
            this.groupBox3_1.Text = "ネットのソート";
            // 
            // rdbNetSortOff
            // 
            this.rdbNetSortOff.AutoSize = true;
            this.rdbNetSortOff.Checked = true;
            this.rdbNetSortOff.Location = new System.Drawing.Point(18, 40);
            this.rdbNetSortOff.Name = "rdbNetSortOff";
            this.rdbNetSortOff.Size = new System.Drawing.Size(79, 16);
            this.rdbNetSortOff.TabIndex = 1;
            this.rdbNetSortOff.TabStop = true;
            this.rdbNetSortOff.Text = "ソートしない";
            this.rdbNetSortOff.UseVisualStyleBackColor = true;
            // 
            // rdbNetSortOn
            // 
            this.rdbNetSortOn.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.rdbNetSortOn.AutoSize = true;
            this.rdbNetSortOn.Location = new System.Drawing.Point(18, 18);
            this.rdbNetSortOn.Name = "rdbNetSortOn";
            this.rdbNetSortOn.Size = new System.Drawing.Size(69, 16);
            this.rdbNetSortOn.TabIndex = 0;
            this.rdbNetSortOn.Text = "ソートする";
            this.rdbNetSortOn.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lblMsg4);
            this.tabPage4.Controls.Add(this.groupBox4_4);
            this.tabPage4.Controls.Add(this.groupBox4_3);
            this.tabPage4.Controls.Add(this.groupBox4_2);
            this.tabPage4.Controls.Add(this.groupBox4_1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(492, 308);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "比較照合(1)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblMsg4
            // 
            this.lblMsg4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg4.Location = new System.Drawing.Point(0, 285);
            this.lblMsg4.Name = "lblMsg4";
            this.lblMsg4.Size = new System.Drawing.Size(490, 24);
            this.lblMsg4.TabIndex = 31;
            // 
            // groupBox4_4
            // 
            this.groupBox4_4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox4_4.Controls.Add(this.btnGrpOpnFileName);
            this.groupBox4_4.Controls.Add(this.txtGrpOpn);
            this.groupBox4_4.Location = new System.Drawing.Point(8, 184);
            this.groupBox4_4.Name = "groupBox4_4";
            this.groupBox4_4.Size = new System.Drawing.Size(477, 67);
            this.groupBox4_4.TabIndex = 30;
            this.groupBox4_4.TabStop = false;
            this.groupBox4_4.Text = "比較照合印刷の画像";
            // 
            // btnGrpOpnFileName
            // 
            this.btnGrpOpnFileName.Location = new System.Drawing.Point(416, 43);
            this.btnGrpOpnFileName.Name = "btnGrpOpnFileName";
            this.btnGrpOpnFileName.Size = new System.Drawing.Size(55, 19);
            this.btnGrpOpnFileName.TabIndex = 27;
            this.btnGrpOpnFileName.Text = "参照";
            this.btnGrpOpnFileName.UseVisualStyleBackColor = true;
            this.btnGrpOpnFileName.Click += new System.EventHandler(this.btnGrpOpnFileName_Click);
            // 
            // txtGrpOpn
            // 
            this.txtGrpOpn.AllowDrop = true;
            this.txtGrpOpn.Location = new System.Drawing.Point(6, 18);
            this.txtGrpOpn.Name = "txtGrpOpn";
            this.txtGrpOpn.Size = new System.Drawing.Size(465, 19);
            this.txtGrpOpn.TabIndex = 11;
            this.txtGrpOpn.TextChanged += new System.EventHandler(this.txtGrpOpn_TextChanged);
            this.txtGrpOpn.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtGrpOpn_DragDrop);
            this.txtGrpOpn.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtGrpOpn_DragEnter);
            // 
            // groupBox4_3
            // 
            this.groupBox4_3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox4_3.Controls.Add(this.rdbSameNetNotConnect);
            this.groupBox4_3.Controls.Add(this.rdbSameNetPrmsn);
            this.groupBox4_3.Controls.Add(this.rdbSameNetConnect);
            this.groupBox4_3.Location = new System.Drawing.Point(8, 137);
            this.groupBox4_3.Name = "groupBox4_3";
            this.groupBox4_3.Size = new System.Drawing.Size(476, 41);
            this.groupBox4_3.TabIndex = 29;
            this.groupBox4_3.TabStop = false;
            this.groupBox4_3.Text = "同一ネットの処理";
            // 
            // rdbSameNetNotConnect
            // 
            this.rdbSameNetNotConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.rdbSameNetNotConnect.AutoSize = true;
            this.rdbSameNetNotConnect.Location = new System.Drawing.Point(318, 18);
            this.rdbSameNetNotConnect.Name = "rdbSameNetNotConnect";
            this.rdbSameNetNotConnect.Size = new System.Drawing.Size(76, 16);
            this.rdbSameNetNotConnect.TabIndex = 2;
            this.rdbSameNetNotConnect.Text = "接続しない";
            this.rdbSameNetNotConnect.UseVisualStyleBackColor = true;
            // 
            // rdbSameNetPrmsn
            // 
            this.rdbSameNetPrmsn.AutoSize = true;
            this.rdbSameNetPrmsn.Checked = true;
            this.rdbSameNetPrmsn.Location = new System.Drawing.Point(168, 18);
            this.rdbSameNetPrmsn.Name = "rdbSameNetPrmsn";
            this.rdbSameNetPrmsn.Size = new System.Drawing.Size(47, 16);
            this.rdbSameNetPrmsn.TabIndex = 1;
            this.rdbSameNetPrmsn.TabStop = true;
            this.rdbSameNetPrmsn.Text = "許可";
            this.rdbSameNetPrmsn.UseVisualStyleBackColor = true;
            // 
            // rdbSameNetConnect
            // 
            this.rdbSameNetConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.rdbSameNetConnect.AutoSize = true;
            this.rdbSameNetConnect.Location = new System.Drawing.Point(18, 18);
            this.rdbSameNetConnect.Name = "rdbSameNetConnect";
            this.rdbSameNetConnect.Size = new System.Drawing.Size(66, 16);
            this.rdbSameNetConnect.TabIndex = 0;
            this.rdbSameNetConnect.Text = "接続する";
            this.rdbSameNetConnect.UseVisualStyleBackColor = true;
            // 
            // groupBox4_2
            // 
            this.groupBox4_2.Controls.Add(this.txtCompLogFolder);
            this.groupBox4_2.Controls.Add(this.btnCompLogFolderName);
            this.groupBox4_2.Location = new System.Drawing.Point(8, 65);
            this.groupBox4_2.Name = "groupBox4_2";
            this.groupBox4_2.Size = new System.Drawing.Size(476, 66);
            this.groupBox4_2.TabIndex = 28;
            this.groupBox4_2.TabStop = false;
            this.groupBox4_2.Text = "比較照合結果ファイルの出力先";
            // 
            // txtCompLogFolder
            // 
            this.txtCompLogFolder.Location = new System.Drawing.Point(6, 18);
            this.txtCompLogFolder.Name = "txtCompLogFolder";
            this.txtCompLogFolder.Size = new System.Drawing.Size(464, 19);
            this.txtCompLogFolder.TabIndex = 11;
            // 
            // btnCompLogFolderName
            // 
            this.btnCompLogFolderName.Location = new System.Drawing.Point(348, 43);
            this.btnCompLogFolderName.Name = "btnCompLogFolderName";
            this.btnCompLogFolderName.Size = new System.Drawing.Size(122, 19);
            this.btnCompLogFolderName.TabIndex = 26;
            this.btnCompLogFolderName.Text = "フォルダ参照・作成";
            this.btnCompLogFolderName.UseVisualStyleBackColor = true;
            this.btnCompLogFolderName.Click += new System.EventHandler(this.btnCompLogFolderName_Click);
            // 
            // groupBox4_1
            // 
            this.groupBox4_1.Controls.Add(this.lbl4_1);
            this.groupBox4_1.Controls.Add(this.txtTestPin);
            this.groupBox4_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox4_1.Name = "groupBox4_1";
            this.groupBox4_1.Size = new System.Drawing.Size(476, 56);
            this.groupBox4_1.TabIndex = 22;
            this.groupBox4_1.TabStop = false;
            this.groupBox4_1.Text = "テストピン設定";
            // 
            // lbl4_1
            // 
            this.lbl4_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lbl4_1.AutoSize = true;
            this.lbl4_1.Location = new System.Drawing.Point(6, 40);
            this.lbl4_1.Name = "lbl4_1";
            this.lbl4_1.Size = new System.Drawing.Size(225, 12);
            this.lbl4_1.TabIndex = 13;
            this.lbl4_1.Text = "複数指定する場合はカンマで区切ってください。";
            // 
            // txtTestPin
            // 
            this.txtTestPin.AcceptsReturn = true;
            this.txtTestPin.Location = new System.Drawing.Point(6, 18);
            this.txtTestPin.Name = "txtTestPin";
            this.txtTestPin.Size = new System.Drawing.Size(464, 19);
            this.txtTestPin.TabIndex = 12;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox5_7);
            this.tabPage5.Controls.Add(this.groupBox5_6);
            this.tabPage5.Controls.Add(this.lblMsg5);
            this.tabPage5.Controls.Add(this.groupBox5_5);
            this.tabPage5.Controls.Add(this.groupBox5_2);
            this.tabPage5.Controls.Add(this.groupBox5_1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(492, 308);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "比較照合(2)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox5_7
            // 
            this.groupBox5_7.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox5_7.Controls.Add(this.rdbAlbDstOff);
            this.groupBox5_7.Controls.Add(this.rdbAlbDstOn);
            this.groupBox5_7.Location = new System.Drawing.Point(264, 198);
            this.groupBox5_7.Name = "groupBox5_7";
            this.groupBox5_7.Size = new System.Drawing.Size(220, 61);
            this.groupBox5_7.TabIndex = 27;
            this.groupBox5_7.TabStop = false;
            this.groupBox5_7.Text = "大文字小文字の区別";
            // 
            // rdbAlbDstOff
            // 
            this.rdbAlbDstOff.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbAlbDstOff.AutoSize = true;
            this.rdbAlbDstOff.Location = new System.Drawing.Point(18, 36);
            this.rdbAlbDstOff.Name = "rdbAlbDstOff";
            this.rdbAlbDstOff.Size = new System.Drawing.Size(76, 16);
            this.rdbAlbDstOff.TabIndex = 1;
            this.rdbAlbDstOff.Text = "区別しない";
            this.rdbAlbDstOff.UseVisualStyleBackColor = true;
            // 
            // rdbAlbDstOn
            // 
            this.rdbAlbDstOn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbAlbDstOn.AutoSize = true;
            this.rdbAlbDstOn.Checked = true;
            this.rdbAlbDstOn.Location = new System.Drawing.Point(18, 18);
            this.rdbAlbDstOn.Name = "rdbAlbDstOn";
            this.rdbAlbDstOn.Size = new System.Drawing.Size(66, 16);
            this.rdbAlbDstOn.TabIndex = 0;
            this.rdbAlbDstOn.TabStop = true;
            this.rdbAlbDstOn.Text = "区別する";
            this.rdbAlbDstOn.UseVisualStyleBackColor = true;
            // 
            // groupBox5_6
            // 
            this.groupBox5_6.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox5_6.Controls.Add(this.rdbNet1Pin);
            this.groupBox5_6.Controls.Add(this.rdbNetPinOff);
            this.groupBox5_6.Controls.Add(this.rdbNetPinOn);
            this.groupBox5_6.Location = new System.Drawing.Point(264, 107);
            this.groupBox5_6.Name = "groupBox5_6";
            this.groupBox5_6.Size = new System.Drawing.Size(220, 83);
            this.groupBox5_6.TabIndex = 26;
            this.groupBox5_6.TabStop = false;
            this.groupBox5_6.Text = "ネットピン番号を基準にして照合";
            // 
            // rdbNet1Pin
            // 
            this.rdbNet1Pin.AutoSize = true;
            this.rdbNet1Pin.Location = new System.Drawing.Point(18, 36);
            this.rdbNet1Pin.Name = "rdbNet1Pin";
            this.rdbNet1Pin.Size = new System.Drawing.Size(150, 16);
            this.rdbNet1Pin.TabIndex = 2;
            this.rdbNet1Pin.Text = "1ピン一致で同ネットと判断";
            this.rdbNet1Pin.UseVisualStyleBackColor = true;
            // 
            // rdbNetPinOff
            // 
            this.rdbNetPinOff.AutoSize = true;
            this.rdbNetPinOff.Location = new System.Drawing.Point(18, 54);
            this.rdbNetPinOff.Name = "rdbNetPinOff";
            this.rdbNetPinOff.Size = new System.Drawing.Size(173, 16);
            this.rdbNetPinOff.TabIndex = 1;
            this.rdbNetPinOff.Text = "ピン番号で同ネットと判断しない";
            this.rdbNetPinOff.UseVisualStyleBackColor = true;
            // 
            // rdbNetPinOn
            // 
            this.rdbNetPinOn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbNetPinOn.AutoSize = true;
            this.rdbNetPinOn.Checked = true;
            this.rdbNetPinOn.Location = new System.Drawing.Point(18, 18);
            this.rdbNetPinOn.Name = "rdbNetPinOn";
            this.rdbNetPinOn.Size = new System.Drawing.Size(156, 16);
            this.rdbNetPinOn.TabIndex = 0;
            this.rdbNetPinOn.TabStop = true;
            this.rdbNetPinOn.Text = "全ピン一致で同ネットと判断";
            this.rdbNetPinOn.UseVisualStyleBackColor = true;
            // 
            // lblMsg5
            // 
            this.lblMsg5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg5.Location = new System.Drawing.Point(0, 285);
            this.lblMsg5.Name = "lblMsg5";
            this.lblMsg5.Size = new System.Drawing.Size(490, 24);
            this.lblMsg5.TabIndex = 25;
            // 
            // groupBox5_5
            // 
            this.groupBox5_5.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox5_5.Controls.Add(this.rdbCompOutpt4);
            this.groupBox5_5.Controls.Add(this.rdbCompOutpt3);
            this.groupBox5_5.Controls.Add(this.rdbCompOutpt2);
            this.groupBox5_5.Controls.Add(this.rdbCompOutpt1);
            this.groupBox5_5.Location = new System.Drawing.Point(264, 3);
            this.groupBox5_5.Name = "groupBox5_5";
            this.groupBox5_5.Size = new System.Drawing.Size(220, 98);
            this.groupBox5_5.TabIndex = 19;
            this.groupBox5_5.TabStop = false;
            this.groupBox5_5.Text = "比較照合結果の表示方法";
            // 
            // rdbCompOutpt4
            // 
            this.rdbCompOutpt4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbCompOutpt4.AutoSize = true;
            this.rdbCompOutpt4.Location = new System.Drawing.Point(18, 72);
            this.rdbCompOutpt4.Name = "rdbCompOutpt4";
            this.rdbCompOutpt4.Size = new System.Drawing.Size(90, 16);
            this.rdbCompOutpt4.TabIndex = 3;
            this.rdbCompOutpt4.Text = "ワーニングのみ";
            this.rdbCompOutpt4.UseVisualStyleBackColor = true;
            // 
            // rdbCompOutpt3
            // 
            this.rdbCompOutpt3.AutoSize = true;
            this.rdbCompOutpt3.Location = new System.Drawing.Point(18, 54);
            this.rdbCompOutpt3.Name = "rdbCompOutpt3";
            this.rdbCompOutpt3.Size = new System.Drawing.Size(105, 16);
            this.rdbCompOutpt3.TabIndex = 2;
            this.rdbCompOutpt3.Text = "アンマッチングのみ";
            this.rdbCompOutpt3.UseVisualStyleBackColor = true;
            // 
            // rdbCompOutpt2
            // 
            this.rdbCompOutpt2.AutoSize = true;
            this.rdbCompOutpt2.Location = new System.Drawing.Point(18, 36);
            this.rdbCompOutpt2.Name = "rdbCompOutpt2";
            this.rdbCompOutpt2.Size = new System.Drawing.Size(87, 16);
            this.rdbCompOutpt2.TabIndex = 1;
            this.rdbCompOutpt2.Text = "マッチングのみ";
            this.rdbCompOutpt2.UseVisualStyleBackColor = true;
            // 
            // rdbCompOutpt1
            // 
            this.rdbCompOutpt1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbCompOutpt1.AutoSize = true;
            this.rdbCompOutpt1.Checked = true;
            this.rdbCompOutpt1.Location = new System.Drawing.Point(18, 18);
            this.rdbCompOutpt1.Name = "rdbCompOutpt1";
            this.rdbCompOutpt1.Size = new System.Drawing.Size(52, 16);
            this.rdbCompOutpt1.TabIndex = 0;
            this.rdbCompOutpt1.TabStop = true;
            this.rdbCompOutpt1.Text = "すべて";
            this.rdbCompOutpt1.UseVisualStyleBackColor = true;
            // 
            // groupBox5_2
            // 
            this.groupBox5_2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox5_2.Controls.Add(this.txtPdfCmt3);
            this.groupBox5_2.Controls.Add(this.txtPdfCmt2);
            this.groupBox5_2.Controls.Add(this.txtPdfCmt1);
            this.groupBox5_2.Location = new System.Drawing.Point(8, 3);
            this.groupBox5_2.Name = "groupBox5_2";
            this.groupBox5_2.Size = new System.Drawing.Size(252, 100);
            this.groupBox5_2.TabIndex = 15;
            this.groupBox5_2.TabStop = false;
            this.groupBox5_2.Text = "印刷の社名・担当者欄";
            // 
            // txtPdfCmt3
            // 
            this.txtPdfCmt3.Location = new System.Drawing.Point(7, 70);
            this.txtPdfCmt3.Name = "txtPdfCmt3";
            this.txtPdfCmt3.Size = new System.Drawing.Size(238, 19);
            this.txtPdfCmt3.TabIndex = 12;
            // 
            // txtPdfCmt2
            // 
            this.txtPdfCmt2.Location = new System.Drawing.Point(7, 45);
            this.txtPdfCmt2.Name = "txtPdfCmt2";
            this.txtPdfCmt2.Size = new System.Drawing.Size(238, 19);
            this.txtPdfCmt2.TabIndex = 11;
            // 
            // txtPdfCmt1
            // 
            this.txtPdfCmt1.Location = new System.Drawing.Point(7, 20);
            this.txtPdfCmt1.Name = "txtPdfCmt1";
            this.txtPdfCmt1.Size = new System.Drawing.Size(238, 19);
            this.txtPdfCmt1.TabIndex = 10;
            // 
            // groupBox5_1
            // 
            this.groupBox5_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox5_1.Controls.Add(this.rdbPdfViewOn);
            this.groupBox5_1.Controls.Add(this.rdbPdfViewOff);
            this.groupBox5_1.Location = new System.Drawing.Point(8, 109);
            this.groupBox5_1.Name = "groupBox5_1";
            this.groupBox5_1.Size = new System.Drawing.Size(252, 46);
            this.groupBox5_1.TabIndex = 14;
            this.groupBox5_1.TabStop = false;
            this.groupBox5_1.Text = "PDF表示";
            // 
            // rdbPdfViewOn
            // 
            this.rdbPdfViewOn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbPdfViewOn.AutoSize = true;
            this.rdbPdfViewOn.Checked = true;
            this.rdbPdfViewOn.Location = new System.Drawing.Point(17, 18);
            this.rdbPdfViewOn.Name = "rdbPdfViewOn";
            this.rdbPdfViewOn.Size = new System.Drawing.Size(66, 16);
            this.rdbPdfViewOn.TabIndex = 7;
            this.rdbPdfViewOn.TabStop = true;
            this.rdbPdfViewOn.Text = "表示する";
            this.rdbPdfViewOn.UseVisualStyleBackColor = true;
            // 
            // rdbPdfViewOff
            // 
            this.rdbPdfViewOff.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rdbPdfViewOff.AutoSize = true;
            this.rdbPdfViewOff.Location = new System.Drawing.Point(137, 18);
            this.rdbPdfViewOff.Name = "rdbPdfViewOff";
            this.rdbPdfViewOff.Size = new System.Drawing.Size(76, 16);
            this.rdbPdfViewOff.TabIndex = 8;
            this.rdbPdfViewOff.Text = "表示しない";
            this.rdbPdfViewOff.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblMsg6);
            this.tabPage6.Controls.Add(this.groupBox6_2);
            this.tabPage6.Controls.Add(this.groupBox6_1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(492, 308);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "比較照合(3)";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblMsg6
            // 
            this.lblMsg6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg6.Location = new System.Drawing.Point(0, 285);
            this.lblMsg6.Name = "lblMsg6";
            this.lblMsg6.Size = new System.Drawing.Size(490, 24);
            this.lblMsg6.TabIndex = 25;
            // 
            // groupBox6_2
            // 
            this.groupBox6_2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox6_2.Controls.Add(this.lbl6_4);
            this.groupBox6_2.Controls.Add(this.lbl6_3);
            this.groupBox6_2.Controls.Add(this.lbl6_2);
            this.groupBox6_2.Controls.Add(this.cmbRefForm);
            this.groupBox6_2.Controls.Add(this.btnRefFileRead);
            this.groupBox6_2.Controls.Add(this.btnRefFile);
            this.groupBox6_2.Controls.Add(this.txtRefFile);
            this.groupBox6_2.Controls.Add(this.btnNetsReg);
            this.groupBox6_2.Controls.Add(this.lbxNets);
            this.groupBox6_2.Location = new System.Drawing.Point(8, 139);
            this.groupBox6_2.Name = "groupBox6_2";
            this.groupBox6_2.Size = new System.Drawing.Size(477, 124);
            this.groupBox6_2.TabIndex = 2;
            this.groupBox6_2.TabStop = false;
            this.groupBox6_2.Text = "１点アース一覧に登録(ネットリストファイルを参照)";
            // 
            // lbl6_4
            // 
            this.lbl6_4.AutoSize = true;
            this.lbl6_4.Location = new System.Drawing.Point(16, 62);
            this.lbl6_4.Name = "lbl6_4";
            this.lbl6_4.Size = new System.Drawing.Size(159, 12);
            this.lbl6_4.TabIndex = 36;
            this.lbl6_4.Text = "参照ファイルで使われているネット";
            // 
            // lbl6_3
            // 
            this.lbl6_3.AutoSize = true;
            this.lbl6_3.Location = new System.Drawing.Point(16, 39);
            this.lbl6_3.Name = "lbl6_3";
            this.lbl6_3.Size = new System.Drawing.Size(55, 12);
            this.lbl6_3.TabIndex = 35;
            this.lbl6_3.Text = "フォーマット";
            // 
            // lbl6_2
            // 
            this.lbl6_2.AutoSize = true;
            this.lbl6_2.Location = new System.Drawing.Point(16, 18);
            this.lbl6_2.Name = "lbl6_2";
            this.lbl6_2.Size = new System.Drawing.Size(63, 12);
            this.lbl6_2.TabIndex = 34;
            this.lbl6_2.Text = "参照ファイル";
            // 
            // cmbRefForm
            // 
            this.cmbRefForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRefForm.FormattingEnabled = true;
            this.cmbRefForm.Location = new System.Drawing.Point(85, 36);
            this.cmbRefForm.Name = "cmbRefForm";
            this.cmbRefForm.Size = new System.Drawing.Size(255, 20);
            this.cmbRefForm.TabIndex = 33;
            // 
            // btnRefFileRead
            // 
            this.btnRefFileRead.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnRefFileRead.Location = new System.Drawing.Point(265, 77);
            this.btnRefFileRead.Name = "btnRefFileRead";
            this.btnRefFileRead.Size = new System.Drawing.Size(192, 19);
            this.btnRefFileRead.TabIndex = 32;
            this.btnRefFileRead.Text = "参照ファイルのネットを表示";
            this.btnRefFileRead.UseVisualStyleBackColor = true;
            this.btnRefFileRead.Click += new System.EventHandler(this.btnRefFileRead_Click);
            // 
            // btnRefFile
            // 
            this.btnRefFile.Location = new System.Drawing.Point(403, 15);
            this.btnRefFile.Name = "btnRefFile";
            this.btnRefFile.Size = new System.Drawing.Size(55, 19);
            this.btnRefFile.TabIndex = 31;
            this.btnRefFile.Text = "参照";
            this.btnRefFile.UseVisualStyleBackColor = true;
            this.btnRefFile.Click += new System.EventHandler(this.btnRefFile_Click);
            // 
            // txtRefFile
            // 
            this.txtRefFile.AllowDrop = true;
            this.txtRefFile.Location = new System.Drawing.Point(85, 15);
            this.txtRefFile.Name = "txtRefFile";
            this.txtRefFile.Size = new System.Drawing.Size(308, 19);
            this.txtRefFile.TabIndex = 30;
            this.txtRefFile.TextChanged += new System.EventHandler(this.txtRefFile_TextChanged);
            this.txtRefFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtRefFile_DragDrop);
            this.txtRefFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtRefFile_DragEnter);
            // 
            // btnNetsReg
            // 
            this.btnNetsReg.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.btnNetsReg.Location = new System.Drawing.Point(265, 98);
            this.btnNetsReg.Name = "btnNetsReg";
            this.btnNetsReg.Size = new System.Drawing.Size(192, 19);
            this.btnNetsReg.TabIndex = 29;
            this.btnNetsReg.Text = "選択されたネットを登録";
            this.btnNetsReg.UseVisualStyleBackColor = true;
            this.btnNetsReg.Click += new System.EventHandler(this.btnNetsReg_Click);
            // 
            // lbxNets
            // 
            this.lbxNets.FormattingEnabled = true;
            this.lbxNets.ItemHeight = 12;
            this.lbxNets.Location = new System.Drawing.Point(18, 77);
            this.lbxNets.Name = "lbxNets";
            this.lbxNets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxNets.Size = new System.Drawing.Size(241, 40);
            this.lbxNets.Sorted = true;
            this.lbxNets.TabIndex = 0;
            // 
            // groupBox6_1
            // 
            this.groupBox6_1.Controls.Add(this.btnLineIns);
            this.groupBox6_1.Controls.Add(this.lbl6_1);
            this.groupBox6_1.Controls.Add(this.txtNets);
            this.groupBox6_1.Controls.Add(this.btnLineDel);
            this.groupBox6_1.Controls.Add(this.lbxEarthList);
            this.groupBox6_1.Controls.Add(this.chkEarthEnable);
            this.groupBox6_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox6_1.Name = "groupBox6_1";
            this.groupBox6_1.Size = new System.Drawing.Size(477, 130);
            this.groupBox6_1.TabIndex = 1;
            this.groupBox6_1.TabStop = false;
            this.groupBox6_1.Text = "登録されている１点アース一覧";
            // 
            // btnLineIns
            // 
            this.btnLineIns.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.btnLineIns.Location = new System.Drawing.Point(288, 80);
            this.btnLineIns.Name = "btnLineIns";
            this.btnLineIns.Size = new System.Drawing.Size(82, 19);
            this.btnLineIns.TabIndex = 32;
            this.btnLineIns.Text = "行の挿入";
            this.btnLineIns.UseVisualStyleBackColor = true;
            this.btnLineIns.Click += new System.EventHandler(this.btnLineIns_Click);
            // 
            // lbl6_1
            // 
            this.lbl6_1.AutoSize = true;
            this.lbl6_1.Location = new System.Drawing.Point(16, 87);
            this.lbl6_1.Name = "lbl6_1";
            this.lbl6_1.Size = new System.Drawing.Size(122, 12);
            this.lbl6_1.TabIndex = 33;
            this.lbl6_1.Text = "選択されている行の入力";
            // 
            // txtNets
            // 
            this.txtNets.Location = new System.Drawing.Point(18, 105);
            this.txtNets.Name = "txtNets";
            this.txtNets.Size = new System.Drawing.Size(440, 19);
            this.txtNets.TabIndex = 32;
            this.txtNets.TextChanged += new System.EventHandler(this.txtNets_TextChanged);
            // 
            // btnLineDel
            // 
            this.btnLineDel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnLineDel.Location = new System.Drawing.Point(376, 80);
            this.btnLineDel.Name = "btnLineDel";
            this.btnLineDel.Size = new System.Drawing.Size(82, 19);
            this.btnLineDel.TabIndex = 28;
            this.btnLineDel.Text = "行の削除";
            this.btnLineDel.UseVisualStyleBackColor = true;
            this.btnLineDel.Click += new System.EventHandler(this.btnLineDel_Click);
            // 
            // lbxEarthList
            // 
            this.lbxEarthList.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lbxEarthList.FormattingEnabled = true;
            this.lbxEarthList.ItemHeight = 12;
            this.lbxEarthList.Location = new System.Drawing.Point(18, 37);
            this.lbxEarthList.Name = "lbxEarthList";
            this.lbxEarthList.Size = new System.Drawing.Size(440, 40);
            this.lbxEarthList.TabIndex = 1;
            this.lbxEarthList.SelectedIndexChanged += new System.EventHandler(this.lbxEarthList_SelectedIndexChanged);
            // 
            // chkEarthEnable
            // 
            this.chkEarthEnable.AutoSize = true;
            this.chkEarthEnable.Location = new System.Drawing.Point(18, 18);
            this.chkEarthEnable.Name = "chkEarthEnable";
            this.chkEarthEnable.Size = new System.Drawing.Size(76, 16);
            this.chkEarthEnable.TabIndex = 0;
            this.chkEarthEnable.Text = "有効にする";
            this.chkEarthEnable.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.lblMsg7);
            this.tabPage7.Controls.Add(this.groupBox7_1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(492, 308);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "結合";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // lblMsg7
            // 
            this.lblMsg7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg7.Location = new System.Drawing.Point(0, 285);
            this.lblMsg7.Name = "lblMsg7";
            this.lblMsg7.Size = new System.Drawing.Size(490, 24);
            this.lblMsg7.TabIndex = 34;
            // 
            // groupBox7_1
            // 
            this.groupBox7_1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.groupBox7_1.Controls.Add(this.txtUntHeader);
            this.groupBox7_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox7_1.Name = "groupBox7_1";
            this.groupBox7_1.Size = new System.Drawing.Size(200, 74);
            this.groupBox7_1.TabIndex = 33;
            this.groupBox7_1.TabStop = false;
            this.groupBox7_1.Text = "ネット名のヘッダー";
            // 
            // txtUntHeader
            // 
            this.txtUntHeader.AcceptsReturn = true;
            this.txtUntHeader.Location = new System.Drawing.Point(6, 27);
            this.txtUntHeader.Name = "txtUntHeader";
            this.txtUntHeader.Size = new System.Drawing.Size(188, 19);
            this.txtUntHeader.TabIndex = 12;
            this.txtUntHeader.TextChanged += new System.EventHandler(this.txtUntHeader_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(362, 337);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(433, 337);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // timOptTab
            // 
            this.timOptTab.Interval = 2000;
            this.timOptTab.Tick += new System.EventHandler(this.timOptTab_Tick);
            // 
            // clmStr1
            // 
            this.clmStr1.HeaderText = "禁止文字";
            this.clmStr1.Name = "clmStr1";
            this.clmStr1.Width = 50;
            // 
            // clmStr2
            // 
            this.clmStr2.HeaderText = "置換文字";
            this.clmStr2.Name = "clmStr2";
            this.clmStr2.Width = 50;
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 368);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControlOption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOption";
            this.ShowIcon = false;
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.tabControlOption.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSubstitution)).EndInit();
            this.groupBox2_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).EndInit();
            this.groupBox2_1.ResumeLayout(false);
            this.groupBox2_1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox1_2.ResumeLayout(false);
            this.groupBox1_2.PerformLayout();
            this.groupBox1_1.ResumeLayout(false);
            this.groupBox1_1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox3_2.ResumeLayout(false);
            this.groupBox3_2.PerformLayout();
            this.groupBox3_1.ResumeLayout(false);
            this.groupBox3_1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox4_4.ResumeLayout(false);
            this.groupBox4_4.PerformLayout();
            this.groupBox4_3.ResumeLayout(false);
            this.groupBox4_3.PerformLayout();
            this.groupBox4_2.ResumeLayout(false);
            this.groupBox4_2.PerformLayout();
            this.groupBox4_1.ResumeLayout(false);
            this.groupBox4_1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox5_7.ResumeLayout(false);
            this.groupBox5_7.PerformLayout();
            this.groupBox5_6.ResumeLayout(false);
            this.groupBox5_6.PerformLayout();
            this.groupBox5_5.ResumeLayout(false);
            this.groupBox5_5.PerformLayout();
            this.groupBox5_2.ResumeLayout(false);
            this.groupBox5_2.PerformLayout();
            this.groupBox5_1.ResumeLayout(false);
            this.groupBox5_1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox6_2.ResumeLayout(false);
            this.groupBox6_2.PerformLayout();
            this.groupBox6_1.ResumeLayout(false);
            this.groupBox6_1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox7_1.ResumeLayout(false);
            this.groupBox7_1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
