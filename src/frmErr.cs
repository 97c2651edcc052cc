/*
 * Lists what a check logged and asks whether to go on: OK sets DialogResult.OK, and Cancel, Esc or
 * closing give Cancel. frmErr_Load reads intMode to choose between PrgSub.arlErrorLog1 and
 * arlErrorLog2, so the caller must set intMode before showing the form. The same-net checkbox is
 * shown only when PrgEnv.intSameNet is 1. Only then does OK copy its state into
 * PrgSub.intSameNetCnct.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Shows what PrgSub.CheckPin found. OK goes on, Cancel (or closing) returns
    /// DialogResult.Cancel. With "Processing of Same Net" set to Permission the user chooses here
    /// whether nets of the same name are joined (PrgSub.intSameNetCnct).
    /// </summary>
    public class frmErr : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read only in frmErr_Load, so changing it after the form has loaded has no effect on the
        /// list shown.
        /// </summary>
        public int intMode = 0;     // CheckPinのモード (3:ファイル2, その他:ファイル1)

        #region Windows コードで生成されたコード
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.TextBox txtErr;
        private System.Windows.Forms.CheckBox chkSameNet;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// btnCancel has DialogResult.Cancel and is the form's CancelButton, so Cancel and Esc
        /// close the form without a handler. btnOk has no DialogResult of its own and relies on
        /// btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.txtErr = new System.Windows.Forms.TextBox();
            this.chkSameNet = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(400, 18);
            this.lblMsg.Text = "チェックで以下が見つかりました。処理を続けますか？";
            // 
            // txtErr
            // 
            this.txtErr.Location = new System.Drawing.Point(12, 30);
            this.txtErr.Multiline = true;
            this.txtErr.Name = "txtErr";
            this.txtErr.ReadOnly = true;
            this.txtErr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErr.Size = new System.Drawing.Size(400, 180);
            this.txtErr.TabIndex = 3;
            this.txtErr.WordWrap = false;
            // 
            // chkSameNet
            // 
            this.chkSameNet.AutoSize = true;
            this.chkSameNet.Location = new System.Drawing.Point(12, 218);
            this.chkSameNet.Name = "chkSameNet";
            this.chkSameNet.TabIndex = 2;
            this.chkSameNet.Text = "同じネット名を接続する";
            this.chkSameNet.UseVisualStyleBackColor = true;
            this.chkSameNet.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(276, 244);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmErr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 282);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtErr);
            this.Controls.Add(this.chkSameNet);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErr";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "チェック";
            this.Load += new System.EventHandler(this.frmErr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public frmErr()
        {
            InitializeComponent();
        }

        private void frmErr_Load(object sender, EventArgs e)
        {
            try
            {
                // An unmatched language value keeps the Japanese texts from InitializeComponent.
                switch (PrgEnv.intLanguage)
                {
                    case 0:
                        this.Text = "Check";
                        this.lblMsg.Text = "The check found the following. Do you continue?";
                        this.chkSameNet.Text = "Connect the nets of the same name";
                        break;
                    case 1:
                        this.Text = "チェック";
                        this.lblMsg.Text = "チェックで以下が見つかりました。処理を続けますか？";
                        this.chkSameNet.Text = "同じネット名を接続する";
                        break;
                    case 2:
                        this.Text = "检查";
                        this.lblMsg.Text = "检查发现了以下内容。要继续处理吗？";
                        this.chkSameNet.Text = "连接相同的网络名";
                        break;
                    case 3:
                        this.Text = "체크";
                        this.lblMsg.Text = "체크에서 다음이 발견되었습니다. 처리를 계속하시겠습니까?";
                        this.chkSameNet.Text = "같은 넷명을 접속한다";
                        break;
                }
                ArrayList arlLog = (intMode == 3) ? PrgSub.arlErrorLog2 : PrgSub.arlErrorLog1;
                // Each log entry becomes one line. For example, entries "A" and "B" show as two
                // lines. A non-string entry makes ToArray throw, and the catch below leaves the
                // box empty.
                this.txtErr.Text = String.Join("\r\n", (string[])arlLog.ToArray(typeof(string)));
                // 「許可」(PrgEnv.intSameNet 1) の時だけ利用者が同じネット名の接続を選ぶ
                this.chkSameNet.Visible = (PrgEnv.intSameNet == 1);
            }
            catch{ PrgSub.intErrorTrap = 10410;}
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // When intSameNet is not 1 the checkbox was hidden, and intSameNetCnct keeps whatever
            // value it already had.
            if (PrgEnv.intSameNet == 1)
            {
                PrgSub.intSameNetCnct = this.chkSameNet.Checked ? 1 : 0;
            }
            // Assigning DialogResult closes a modally shown form, so this line is what ends the
            // dialog on OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
