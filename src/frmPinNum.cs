/*
 * Lets the user replace letter pin numbers with digits in a grid and hands the result back through
 * the shared PrgSub.strPinNum. Load splits the incoming list into rows. The editable column is
 * checked by CellValueCheck both when a cell is left and again for every row on OK. btnOk_Click
 * rebuilds strPinNum from the grid and sets bolRet. FormClosing runs after it and wipes strPinNum
 * unless bolRet is true, so the caller reads strPinNum only after the dialog has closed.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Asks the numbers for the letter pins that PrgSub.strPinNum lists ("ref.pin,ref.pin,...").
    /// OK turns PrgSub.strPinNum into "ref.old,ref.new,..." pairs (rows left empty are not
    /// changed) and sets bolRet. Cancel or closing leaves bolRet false and empties strPinNum, so
    /// callers that ignore bolRet get no pairs.
    /// </summary>
    public class frmPinNum : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only 1 and 2 change the title (Load appends strFile[intFileSel]); 0 or any other value
        /// leaves it as it is.
        /// </summary>
        public int intFileSel = 0;      // 0:変換・統合・分離, 1:比較ファイル1, 2:比較ファイル2
        /// <summary>
        /// FormClosing reads this after btnOk_Click has set it, which is why a successful OK keeps
        /// the pairs and every other way out of the dialog does not.
        /// </summary>
        public bool bolRet = false;

        #region Windows コードで生成されたコード
        private System.Windows.Forms.Label lblMsg;
        /// <summary>
        /// The code reads cells by index, so the column order added below is fixed: 0 part name, 1
        /// old number, 2 new number.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewPinNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinNumOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPinNum;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The Japanese texts set here stay only when PrgEnv.intLanguage is 1 or outside 0–3;
        /// frmPinNum_Load replaces them otherwise. btnCancel carries DialogResult.Cancel and is the
        /// CancelButton, so Escape closes the dialog too. btnOk has no DialogResult, so it closes
        /// the dialog only when btnOk_Click sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.dataGridViewPinNum = new System.Windows.Forms.DataGridView();
            this.clmPinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNumOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPinNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(340, 18);
            this.lblMsg.Text = "英字PINの変更後の番号を入力してください。";
            // 
            // dataGridViewPinNum
            // 
            this.dataGridViewPinNum.AllowUserToAddRows = false;
            this.dataGridViewPinNum.AllowUserToDeleteRows = false;
            this.dataGridViewPinNum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPinNum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPinNum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmPinName,
            this.clmPinNumOld,
            this.clmPinNum});
            this.dataGridViewPinNum.Location = new System.Drawing.Point(12, 30);
            this.dataGridViewPinNum.MultiSelect = false;
            this.dataGridViewPinNum.Name = "dataGridViewPinNum";
            this.dataGridViewPinNum.RowHeadersVisible = false;
            this.dataGridViewPinNum.RowTemplate.Height = 21;
            this.dataGridViewPinNum.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewPinNum.Size = new System.Drawing.Size(340, 180);
            this.dataGridViewPinNum.TabIndex = 0;
            this.dataGridViewPinNum.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPinNum_CellLeave);
            // 
            // clmPinName
            // 
            this.clmPinName.HeaderText = "PIN名称";
            this.clmPinName.Name = "clmPinName";
            this.clmPinName.ReadOnly = true;
            this.clmPinName.Width = 110;
            // 
            // clmPinNumOld
            // 
            this.clmPinNumOld.HeaderText = "PIN番号\r(変更前)";
            this.clmPinNumOld.Name = "clmPinNumOld";
            this.clmPinNumOld.ReadOnly = true;
            // 
            // clmPinNum
            // 
            this.clmPinNum.HeaderText = "PIN番号\r(変更後)";
            this.clmPinNum.Name = "clmPinNum";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(216, 218);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(287, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPinNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 256);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.dataGridViewPinNum);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPinNum";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "英字PIN番号設定";
            this.Load += new System.EventHandler(this.frmPinNum_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPinNum_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPinNum)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public frmPinNum()
        {
            InitializeComponent();
        }

        private void frmPinNum_Load(object sender, EventArgs e)
        {
            try
            {
                // The index is intFileSel: slot 0 is empty, and these English suffixes remain for
                // any language outside 0–3.
                string[] strFile = new string[] { "", " (File1)", " (File2)" };
                // A language outside 0–3 matches no case and keeps the designer texts.
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        this.Text = "Alphabet PIN Number setting";
                        this.lblMsg.Text = "Input the new numbers of the alphabet PINs.";
                        clmPinName.HeaderText = "PIN Name";
                        clmPinNumOld.HeaderText = "PIN Number\r(Before)";
                        clmPinNum.HeaderText = "PIN Number\r(After)";
                        break;
                    case 1:
                        strFile = new string[] { "", " (ファイル1)", " (ファイル2)" };
                        this.Text = "英字PIN番号設定";
                        this.lblMsg.Text = "英字PINの変更後の番号を入力してください。";
                        clmPinName.HeaderText = "PIN名称";
                        clmPinNumOld.HeaderText = "PIN番号\r(変更前)";
                        clmPinNum.HeaderText = "PIN番号\r(変更後)";
                        break;
                    case 2:
                        strFile = new string[] { "", " (文件1)", " (文件2)" };
                        this.Text = "英文PIN号码设定";
                        this.lblMsg.Text = "请输入英文PIN变更后的号码。";
                        clmPinName.HeaderText = "PIN名称";
                        clmPinNumOld.HeaderText = "PIN号码\r(变更前)";
                        clmPinNum.HeaderText = "PIN号码\r(变更后)";
                        break;
                    case 3:
                        strFile = new string[] { "", " (파일 1)", " (파일 2)" };
                        this.Text = "영문자 PIN 번호 설정";
                        this.lblMsg.Text = "영문자 PIN의 변경 후 번호를 입력해 주세요.";
                        clmPinName.HeaderText = "PIN 명칭";
                        clmPinNumOld.HeaderText = "PIN 번호\r(변경전)";
                        clmPinNum.HeaderText = "PIN 번호\r(변경 후)";
                        break;
                }
                if (intFileSel >= 1 && intFileSel <= 2)
                {
                    this.Text += strFile[intFileSel];
                }
                // "ref.pin" を最後の'.'で部品名とピン番号に分ける
                foreach (string strPin in PrgSub.strPinNum.Split(','))
                {
                    // For example, "A.B.C" gives name "A.B" and old number "C". Entries without a
                    // dot add no row, including the single empty entry that an empty strPinNum
                    // splits into.
                    int intDot = strPin.LastIndexOf('.');
                    if (intDot >= 0)
                    {
                        dataGridViewPinNum.Rows.Add(new object[] { strPin.Substring(0, intDot), strPin.Substring(intDot + 1), "" });
                    }
                }
                // Puts the cursor in the editable column of the first row. The check guards the
                // case of no rows, where Rows[0] would throw.
                if (dataGridViewPinNum.Rows.Count > 0)
                {
                    dataGridViewPinNum.CurrentCell = dataGridViewPinNum.Rows[0].Cells[2];
                }
            }
            catch{ PrgSub.intErrorTrap = 10420;}
        }

        private void dataGridViewPinNum_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only the new-number column is checked. EditedFormattedValue holds the text being
            // typed, which Value may not have yet. A bad value only raises the message; leaving
            // the cell is not stopped.
            if (e.ColumnIndex == 2)
            {
                CellValueCheck((string)dataGridViewPinNum.Rows[e.RowIndex].Cells[2].EditedFormattedValue);
            }
        }

        /// <summary>
        /// As frmOption.CellValueCheck: after trimming, only ASCII digits (or nothing). Shows
        /// "It is not number." and returns false otherwise.
        /// </summary>
        internal static bool CellValueCheck(string strChkStr)
        {
            // Surrounding spaces are allowed, so " 12 " passes and "1a" fails. Null or blank
            // passes because a blank row means "no change".
            if (strChkStr == null || strChkStr.Trim() == "" || PrgSub.IsDigit1byte(strChkStr.Trim()))
            {
                return true;
            }
            // For a language outside 0–3 no message appears, but false is still returned.
            switch (PrgEnv.intLanguage)
            {
                case 0: MessageBox.Show("It is not number."); break;
                case 1: MessageBox.Show("数字ではありません。"); break;
                case 2: MessageBox.Show("不是数字。"); break;
                case 3: MessageBox.Show("숫자가 아닙니다."); break;
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being typed in, so that its text is in Cells[2].Value;
                // otherwise the last edit would be missed.
                dataGridViewPinNum.EndEdit();
                StringBuilder sbPair = new StringBuilder();
                for (int i = 0; i < dataGridViewPinNum.Rows.Count; i++)
                {
                    string strName = (string)dataGridViewPinNum.Rows[i].Cells[0].Value;
                    string strNumOld = (string)dataGridViewPinNum.Rows[i].Cells[1].Value;
                    string strNumNew = (string)dataGridViewPinNum.Rows[i].Cells[2].Value;
                    // 数字でない値があればダイアログを閉じない
                    if (!CellValueCheck(strNumNew))
                    {
                        // Returns before strPinNum, bolRet or DialogResult are touched, so the
                        // dialog stays open with the cursor on the first bad row.
                        dataGridViewPinNum.CurrentCell = dataGridViewPinNum.Rows[i].Cells[2];
                        return;
                    }
                    if (strNumNew != null && strNumNew.Trim() != "")
                    {
                        if (sbPair.Length > 0) { sbPair.Append(","); }
                        // Example: rows (Q1,B,"1"), (Q1,C,"") and (Q1,E," 3 ") give
                        // "Q1.B,Q1.1,Q1.E,Q1.3". The new number is trimmed, the old one is taken
                        // as loaded.
                        sbPair.Append(strName + "." + strNumOld + "," + strName + "." + strNumNew.Trim());
                    }
                }
                // If every row is blank, this stores "" even though bolRet becomes true.
                PrgSub.strPinNum = sbPair.ToString();
                bolRet = true;
                // For a modal dialog this closes the form, raising FormClosing with bolRet already
                // true.
                this.DialogResult = DialogResult.OK;
            }
            catch{ PrgSub.intErrorTrap = 10421;}
        }

        private void frmPinNum_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bolRet)
            {
                PrgSub.strPinNum = "";
            }
        }
    }
}
