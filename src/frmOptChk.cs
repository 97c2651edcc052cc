/*
 * An options dialog with four check toggles that mirror static flags on PrgEnv. On load it
 * relabels the window and checkboxes for language codes 0 to 3, then copies the flags into the
 * checkboxes. Any other language code keeps the designer's Japanese text. Ok copies the checkbox
 * states back into the flags, calls one SetReg method per flag, and closes the form. Cancel closes
 * without touching PrgEnv, so the settings change only through Ok.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Management.Instrumentation;
using System.Security.Principal;

namespace Smart_NET
{
    public class frmOptChk : System.Windows.Forms.Form
	{
		#region Windows コードで生成されたコード
		/// <summary>
		/// Disposed only when non-null; the InitializeComponent shown here never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkPinKigo;
        private System.Windows.Forms.CheckBox chkPinSingle;
        private System.Windows.Forms.CheckBox chkPinMulti;
        private System.Windows.Forms.CheckBox chkNetMulti;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkPinKigo = new System.Windows.Forms.CheckBox();
            this.chkPinSingle = new System.Windows.Forms.CheckBox();
            this.chkPinMulti = new System.Windows.Forms.CheckBox();
            this.chkNetMulti = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(83, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkPinKigo
            // 
            this.chkPinKigo.AutoSize = true;
            this.chkPinKigo.Location = new System.Drawing.Point(18, 15);
            this.chkPinKigo.Name = "chkPinKigo";
            this.chkPinKigo.Size = new System.Drawing.Size(100, 16);
            this.chkPinKigo.TabIndex = 7;
            this.chkPinKigo.Text = "PIN番号が英字";
            this.chkPinKigo.UseVisualStyleBackColor = true;
            // 
            // chkPinSingle
            // 
            this.chkPinSingle.AutoSize = true;
            this.chkPinSingle.Location = new System.Drawing.Point(18, 37);
            this.chkPinSingle.Name = "chkPinSingle";
            this.chkPinSingle.Size = new System.Drawing.Size(92, 16);
            this.chkPinSingle.TabIndex = 8;
            this.chkPinSingle.Text = "PINが一つだけ";
            this.chkPinSingle.UseVisualStyleBackColor = true;
            // 
            // chkPinMulti
            // 
            this.chkPinMulti.AutoSize = true;
            this.chkPinMulti.Location = new System.Drawing.Point(18, 59);
            this.chkPinMulti.Name = "chkPinMulti";
            this.chkPinMulti.Size = new System.Drawing.Size(76, 16);
            this.chkPinMulti.TabIndex = 9;
            this.chkPinMulti.Text = "PINの重複";
            this.chkPinMulti.UseVisualStyleBackColor = true;
            // 
            // chkNetMulti
            // 
            this.chkNetMulti.AutoSize = true;
            this.chkNetMulti.Location = new System.Drawing.Point(18, 81);
            this.chkNetMulti.Name = "chkNetMulti";
            this.chkNetMulti.Size = new System.Drawing.Size(95, 16);
            this.chkNetMulti.TabIndex = 10;
            this.chkNetMulti.Text = "ネット名の重複";
            this.chkNetMulti.UseVisualStyleBackColor = true;
            // 
            // frmOptChk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(161, 148);
            this.Controls.Add(this.chkNetMulti);
            this.Controls.Add(this.chkPinMulti);
            this.Controls.Add(this.chkPinSingle);
            this.Controls.Add(this.chkPinKigo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOptChk";
            this.ShowIcon = false;
            this.Text = "チェック設定";
            this.Load += new System.EventHandler(this.frmOptChk_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#region コンストラクタ・デストラクタ
		public frmOptChk()
		{
			InitializeComponent();
		}
		#endregion

        private void frmOptChk_Load(object sender, EventArgs e)
        {
            try
            {
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        this.Text = "Check";
                        this.chkPinKigo.Text = "PIN number alphabet";
                        this.chkPinSingle.Text = "Only one PIN";
                        this.chkPinMulti.Text = "Multiple PIN";
                        this.chkNetMulti.Text = "Multiple NET";
                        break;
                    case 1:
                        this.Text = "チェック";
                        this.chkPinKigo.Text = "PIN番号が英字";
                        this.chkPinSingle.Text = "PINが一つだけ";
                        this.chkPinMulti.Text = "PINの重複";
                        this.chkNetMulti.Text = "ネット名の重複";
                        break;
                    case 2:
                        this.Text = "检查";
                        this.chkPinKigo.Text = "PIN号码英文";
                        this.chkPinSingle.Text = "只有一个PIN";
                        this.chkPinMulti.Text = "PIN的重复";
                        this.chkNetMulti.Text = "网络名的重复";
                        break;
                    case 3:
                        this.Text = "체크";
                        this.chkPinKigo.Text = "PIN 번호가 영문자";
                        this.chkPinSingle.Text = "PIN가 하나만";
                        this.chkPinMulti.Text = "PIN의 중복";
                        this.chkNetMulti.Text = "넷명의 중복";
                        break;
                }
                // The checkbox states are applied after the labels, inside the same try. An
                // exception anywhere in Load is swallowed, so the form still opens with whatever
                // text and states were set before the failure.
                this.chkPinKigo.Checked = PrgEnv.bolChkPinKigo;
                this.chkPinSingle.Checked = PrgEnv.bolChkPinSingle;
                this.chkPinMulti.Checked = PrgEnv.bolChkPinMulti;
                this.chkNetMulti.Checked = PrgEnv.bolChkNetMulti;
            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If an assignment or SetReg call throws, the empty catch swallows it and Close is
            // skipped. The dialog then stays open, and flags assigned before the failure keep
            // their new values.
            try
            {
                PrgEnv.bolChkPinKigo = this.chkPinKigo.Checked;
                PrgEnv.bolChkPinSingle = this.chkPinSingle.Checked;
                PrgEnv.bolChkPinMulti = this.chkPinMulti.Checked;
                PrgEnv.bolChkNetMulti = this.chkNetMulti.Checked;
                // Each SetReg call takes no arguments and runs only after all four flags have been
                // assigned.
                PrgEnv.SetRegChkPinKigo();
                PrgEnv.SetRegChkPinSingle();
                PrgEnv.SetRegChkPinMulti();
                PrgEnv.SetRegChkNetMulti();
                this.Close();
            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
