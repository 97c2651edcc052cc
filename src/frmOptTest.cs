/*
 * Shows and edits the comma-separated test-pin list held in PrgEnv.strOptTestPin. Load sets the
 * texts for PrgEnv.intLanguage and copies the stored string into the text box. Ok writes the box
 * back to PrgEnv and calls SetRegOptTestPin to store it; Cancel closes without changes. Exceptions
 * in Load and Ok are recorded in PrgSub.intErrorTrap rather than raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Test-pin dialog (toolbar): the test-pin list of frmOption's fourth tab, which the
    /// comparison leaves out (PrgSub.CompTestPinExclusion).
    /// </summary>
    public class frmOptTest : System.Windows.Forms.Form
    {
        #region Windows コードで生成されたコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox4_1;
        private System.Windows.Forms.Label lbl4_1;
        private System.Windows.Forms.TextBox txtTestPin;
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
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox4_1 = new System.Windows.Forms.GroupBox();
            this.lbl4_1 = new System.Windows.Forms.Label();
            this.txtTestPin = new System.Windows.Forms.TextBox();
            this.groupBox4_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4_1
            // 
            this.groupBox4_1.Controls.Add(this.lbl4_1);
            this.groupBox4_1.Controls.Add(this.txtTestPin);
            this.groupBox4_1.Location = new System.Drawing.Point(8, 3);
            this.groupBox4_1.Name = "groupBox4_1";
            this.groupBox4_1.Size = new System.Drawing.Size(476, 56);
            this.groupBox4_1.TabIndex = 1;
            this.groupBox4_1.TabStop = false;
            this.groupBox4_1.Text = "テストピン設定";
            // 
            // lbl4_1
            // 
            this.lbl4_1.AutoSize = true;
            this.lbl4_1.Location = new System.Drawing.Point(6, 40);
            this.lbl4_1.Name = "lbl4_1";
            this.lbl4_1.Size = new System.Drawing.Size(225, 12);
            this.lbl4_1.TabIndex = 3;
            this.lbl4_1.Text = "複数指定する場合はカンマで区切ってください。";
            // 
            // txtTestPin
            // 
            this.txtTestPin.AcceptsReturn = true;
            this.txtTestPin.Location = new System.Drawing.Point(6, 18);
            this.txtTestPin.Name = "txtTestPin";
            this.txtTestPin.Size = new System.Drawing.Size(464, 19);
            this.txtTestPin.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(419, 67);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(348, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 101);
            this.Controls.Add(this.groupBox4_1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOptTest";
            this.ShowIcon = false;
            this.Text = "テストピン";
            this.Load += new System.EventHandler(this.frmOptTest_Load);
            this.groupBox4_1.ResumeLayout(false);
            this.groupBox4_1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region コンストラクタ・デストラクタ
        public frmOptTest()
        {
            InitializeComponent();
        }
        #endregion

        private void frmOptTest_Load(object sender, EventArgs e)
        {
            // A failure here records 10711 and leaves the form open with whatever texts were
            // already set.
            try
            {
                // The texts are frmOption's tab 4 texts; the title is the toolbar button's.
                switch (PrgEnv.intLanguage)
                {
                    // A language value outside 0 to 3 matches no case and keeps the designer's
                    // Japanese texts.
                    case 0:     // 英語
                        this.Text = "TestPin";
                        groupBox4_1.Text = "Test PIN";
                        lbl4_1.Text = "When multi PIN, delimit it by comma";
                        break;
                    case 1:     // 日本語
                        this.Text = "テストピン";
                        groupBox4_1.Text = "テストPIN設定";
                        lbl4_1.Text = "複数指定する場合はカンマで区切ってください。";
                        break;
                    case 2:     // 中国語
                        this.Text = "试验PIN";
                        groupBox4_1.Text = "试验PIN";
                        lbl4_1.Text = "如果复数指定请comma断开。";
                        break;
                    case 3:     // 韓国語
                        this.Text = "테스트 PIN";
                        groupBox4_1.Text = "테스트 PIN";
                        lbl4_1.Text = "복수 지정하는 경우는 콤마로 단락지어 주세요.";
                        break;
                }
                // Shown exactly as stored, including any spaces around the commas.
                txtTestPin.Text = PrgEnv.strOptTestPin;
            }
            catch
            {
                PrgSub.intErrorTrap = 10711;
            }
        }

        /// <summary>
        /// Stores the list as typed (untrimmed, as frmOption does), then closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // PrgEnv is updated before the registry call. If SetRegOptTestPin throws, PrgEnv
                // already holds the new text, but the dialog stays open with code 10712.
                PrgEnv.strOptTestPin = txtTestPin.Text;
                PrgEnv.SetRegOptTestPin();
                this.Close();
            }
            catch
            {
                PrgSub.intErrorTrap = 10712;
            }
        }

        /// <summary>
        /// Discards the edit; PrgEnv.strOptTestPin is only assigned in btnOk_Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
