/*
 * Lets the user switch alphabet-pin conversion on or off and edit the letter-pin table, working
 * only through PrgEnv's shared state. On load it sets the texts for PrgEnv.intLanguage and sets
 * the radio buttons from PrgEnv.bolOptAPinConv. It then re-reads the table with PrgEnv.APinDatRead
 * and fills the grid from PrgEnv.arlAPinData. Leaving a cell or the grid runs CellValueCheck,
 * which passes third-column values to frmPinNum.CellValueCheck. Ok stores the flag in the
 * registry, rebuilds arlAPinData from the grid and calls APinDatWrite; Cancel closes without
 * writing either. Each handler catches its own exceptions and only records a code in
 * PrgSub.intErrorTrap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Alphabet-pin conversion dialog (toolbar): the on/off setting and the letter-pin table of
    /// frmOption's second tab. It edits the same registry value and SmartNetAPin.dat.
    /// </summary>
    public class frmOptConv : System.Windows.Forms.Form
    {
        #region Windows コードで生成されたコード
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it and
        /// base.Dispose releases the controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2_1;
        private System.Windows.Forms.RadioButton rdbAPinNotCnv;
        private System.Windows.Forms.RadioButton rdbAPinCnv;
        private System.Windows.Forms.GroupBox groupBox2_2;
        /// <summary>
        /// Cells are read by index (0 pin name, 1 old number, 2 new number) in frmOptConv_Load,
        /// btnOk_Click and CellValueCheck, so reordering the columns changes what those methods
        /// read and write.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewPinNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinNumOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinNum;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Japanese texts set here are replaced in frmOptConv_Load for each supported language;
        /// the Load, Click, CellLeave and Validated handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2_1 = new System.Windows.Forms.GroupBox();
            this.rdbAPinNotCnv = new System.Windows.Forms.RadioButton();
            this.rdbAPinCnv = new System.Windows.Forms.RadioButton();
            this.groupBox2_2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewPinNum = new System.Windows.Forms.DataGridView();
            this.clmPinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNumOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2_1.SuspendLayout();
            this.groupBox2_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2_1
            // 
            this.groupBox2_1.Controls.Add(this.rdbAPinNotCnv);
            this.groupBox2_1.Controls.Add(this.rdbAPinCnv);
            this.groupBox2_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox2_1.Name = "groupBox2_1";
            this.groupBox2_1.Size = new System.Drawing.Size(344, 67);
            this.groupBox2_1.TabIndex = 1;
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
            this.rdbAPinNotCnv.TabIndex = 2;
            this.rdbAPinNotCnv.TabStop = true;
            this.rdbAPinNotCnv.Text = "英字PINを数字に変換しない";
            this.rdbAPinNotCnv.UseVisualStyleBackColor = true;
            // 
            // rdbAPinCnv
            // 
            this.rdbAPinCnv.AutoSize = true;
            this.rdbAPinCnv.Location = new System.Drawing.Point(18, 40);
            this.rdbAPinCnv.Name = "rdbAPinCnv";
            this.rdbAPinCnv.Size = new System.Drawing.Size(150, 16);
            this.rdbAPinCnv.TabIndex = 3;
            this.rdbAPinCnv.Text = "英字PINを数字に変換する";
            this.rdbAPinCnv.UseVisualStyleBackColor = true;
            // 
            // groupBox2_2
            // 
            this.groupBox2_2.Controls.Add(this.dataGridViewPinNum);
            this.groupBox2_2.Location = new System.Drawing.Point(8, 76);
            this.groupBox2_2.Name = "groupBox2_2";
            this.groupBox2_2.Size = new System.Drawing.Size(344, 134);
            this.groupBox2_2.TabIndex = 4;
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
            this.dataGridViewPinNum.TabIndex = 5;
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
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(287, 218);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptConv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 252);
            this.Controls.Add(this.groupBox2_2);
            this.Controls.Add(this.groupBox2_1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOptConv";
            this.ShowIcon = false;
            this.Text = "英字PIN変換";
            this.Load += new System.EventHandler(this.frmOptConv_Load);
            this.groupBox2_1.ResumeLayout(false);
            this.groupBox2_1.PerformLayout();
            this.groupBox2_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region コンストラクタ・デストラクタ
        public frmOptConv()
        {
            InitializeComponent();
        }
        #endregion

        private void frmOptConv_Load(object sender, EventArgs e)
        {
            // An exception stops filling partway, leaves the form open as it is and records code
            // 10701 instead of propagating.
            try
            {
                // The texts are frmOption's tab 2 texts; the title is the toolbar button's.
                switch (PrgEnv.intLanguage)
                {
                    // A language value outside 0 to 3 matches no case and keeps the designer's
                    // Japanese texts.
                    case 0:     // 英語
                        this.Text = "Alphabet PIN Conversion";
                        groupBox2_1.Text = "Alphabet PIN Conversion";
                        rdbAPinNotCnv.Text = "Alphabet PIN is not converted to number";
                        rdbAPinCnv.Text = "Alphabet PIN is converted to number";
                        groupBox2_2.Text = "Alphabet PIN Number setting";
                        clmPinName.HeaderText = "PIN Name";
                        clmPinNumOld.HeaderText = "PIN Number\r(Before)";
                        clmPinNum.HeaderText = "PIN Number\r(After)";
                        break;
                    case 1:     // 日本語
                        this.Text = "英字PIN変換";
                        groupBox2_1.Text = "英字PIN変換設定";
                        rdbAPinNotCnv.Text = "英字PINを数字に変換しない";
                        rdbAPinCnv.Text = "英字PINを数字に変換する";
                        groupBox2_2.Text = "英字PIN番号設定";
                        clmPinName.HeaderText = "PIN名称";
                        clmPinNumOld.HeaderText = "PIN番号\r(変更前)";
                        clmPinNum.HeaderText = "PIN番号\r(変更後)";
                        break;
                    case 2:     // 中国語
                        this.Text = "英文PIN变换";
                        groupBox2_1.Text = "英文PIN变换";
                        rdbAPinNotCnv.Text = "数字不转换英文PIN";
                        rdbAPinCnv.Text = "数字转换英文PIN";
                        groupBox2_2.Text = "英文PIN号码设定";
                        clmPinName.HeaderText = "PIN名称";
                        clmPinNumOld.HeaderText = "PIN号码\r(变更前)";
                        clmPinNum.HeaderText = "PIN号码\r(变更后)";
                        break;
                    case 3:     // 韓国語
                        this.Text = "영문자 PIN 변환";
                        groupBox2_1.Text = "영문자 PIN 변환";
                        rdbAPinNotCnv.Text = "영문자 PIN를 숫자로 변환하지 않는다";
                        rdbAPinCnv.Text = "영문자 PIN를 숫자로 변환한다";
                        groupBox2_2.Text = "영문자 PIN 번호 설정";
                        clmPinName.HeaderText = "PIN 명칭";
                        clmPinNumOld.HeaderText = "PIN 번호\r(변경전)";
                        clmPinNum.HeaderText = "PIN 번호\r(변경 후)";
                        break;
                }

                // Both branches set a button explicitly, and the radio group keeps only one of the
                // two checked.
                if (PrgEnv.bolOptAPinConv == true)
                {
                    rdbAPinCnv.Checked = true;
                }
                else
                {
                    rdbAPinNotCnv.Checked = true;
                }

                // PIN番号データをＧＲＩＤに設定 (lines that do not split into three fields are
                // skipped, as in frmOption)
                PrgEnv.APinDatRead();
                // Example: the line "A,1,2" adds the row A / 1 / 2, while "A,1" or "A,1,2,3"
                // splits into 2 or 4 fields and is not shown.
                for (int ii = 0; ii < PrgEnv.arlAPinData.Count; ii++)
                {
                    string[] strDat = ((string)PrgEnv.arlAPinData[ii]).Split(',');
                    if (strDat.Length == 3)
                    {
                        dataGridViewPinNum.Rows.Add(new object[] { strDat[0], strDat[1], strDat[2] });
                    }
                }
                // Tests the raw line count, not the rows added; if every line was skipped, Rows[0]
                // is still the grid's new-row placeholder, because AllowUserToAddRows is left at
                // its default of true.
                if (PrgEnv.arlAPinData.Count > 0)
                {
                    // Starts on the new-number column, the only column that CellValueCheck
                    // examines.
                    dataGridViewPinNum.CurrentCell = dataGridViewPinNum.Rows[0].Cells[2];
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 10701;
            }
        }

        /// <summary>
        /// Stores the on/off setting and the table ("name,old,new" a row, rows with an empty name
        /// or a null cell dropped, as frmOption does), then closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is saved before the table, so a failure while rebuilding the table
                // still leaves the new on/off setting in the registry.
                PrgEnv.bolOptAPinConv = rdbAPinCnv.Checked;
                PrgEnv.SetRegOptAPinConv();

                // The list is cleared and rebuilt from the grid, so rows deleted in the grid drop
                // out of the data.
                PrgEnv.arlAPinData.Clear();
                // Rows.Count includes the new-row placeholder; its cells are null, so the test
                // below drops it.
                for (int i = 0; i < dataGridViewPinNum.Rows.Count; i++)
                {
                    string strName = (string)dataGridViewPinNum.Rows[i].Cells[0].Value;
                    string strNumOld = (string)dataGridViewPinNum.Rows[i].Cells[1].Value;
                    string strNumNew = (string)dataGridViewPinNum.Rows[i].Cells[2].Value;
                    // Example: the row " B " / "2" / "5" is stored as "B,2,5". A row with a blank
                    // name, or with any cell never filled, is left out.
                    if (strName != null && strNumOld != null && strNumNew != null && strName.Trim() != "")
                    {
                        PrgEnv.arlAPinData.Add(strName.Trim() + "," + strNumOld.Trim() + "," + strNumNew.Trim());
                    }
                }
                // Writing happens before Close, so an exception in any step up to here leaves the
                // dialog open and records code 10702.
                PrgEnv.APinDatWrite();

                this.Close();
            }
            catch
            {
                PrgSub.intErrorTrap = 10702;
            }
        }

        /// <summary>
        /// Closes without storing anything; the setting and table changes in the dialog are
        /// discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// At CellLeave, CurrentCell is still the cell being left, so CellValueCheck sees that
        /// cell's value. Validated covers leaving the grid as a whole.
        /// </summary>
        private void dataGridViewPinNum_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            CellValueCheck();
        }

        private void dataGridViewPinNum_Validated(object sender, EventArgs e)
        {
            CellValueCheck();
        }

        /// <summary>
        /// ＰＩＮ番号変換値変更確認: the new number (third column) must be digits; the message only
        /// warns, as in frmOption.
        /// </summary>
        public void CellValueCheck()
        {
            try
            {
                // When no cell is current, CurrentCell is null; the exception this causes is
                // caught and recorded as 10703.
                if (dataGridViewPinNum.CurrentCell.ColumnIndex == 2)
                {
                    // Nothing here acts on the check's outcome, so the value stays in the grid and
                    // Ok saves it as entered.
                    frmPinNum.CellValueCheck((string)dataGridViewPinNum.CurrentCell.Value);
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 10703;
            }
        }
    }
}
