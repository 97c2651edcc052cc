/*
 * Collects a password and has it checked remotely, and closes only when the check succeeds.
 * btnOk_Click trims the entry and rejects an empty one without contacting the server. Otherwise it
 * calls PassCheck, which sends the password with the first MAC address and the program version
 * through PrgEnv.PhpAccess and turns the reply into 0, 1 or 2. Only 0 stores a licence through
 * PrgEnv.SetRegPsw and closes the dialog; 1, 2 and the empty case put a message in the current
 * language into lblMsg and return focus to the box. Cancel closes without any server call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Attestation input (認証入力): takes the licence password and has the licence server check
    /// it through PrgEnv.PhpAccess. The rule that makes a password valid is the server's; only
    /// its acceptance records a licence (PrgEnv.SetRegPsw). A refusal or no answer leaves the
    /// licence state as it is and says so.
    /// </summary>
    public class frmPass : System.Windows.Forms.Form
    {
        #region Windows コードで生成されたコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPsw;
        private System.Windows.Forms.TextBox txtPsw;
        /// <summary>
        /// Red message area filled by btnOk_Click; it stays empty until an attempt fails.
        /// </summary>
        private System.Windows.Forms.Label lblMsg;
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
            this.lblPsw = new System.Windows.Forms.Label();
            this.txtPsw = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPsw
            // 
            this.lblPsw.AutoSize = true;
            this.lblPsw.Location = new System.Drawing.Point(10, 12);
            this.lblPsw.Name = "lblPsw";
            this.lblPsw.Size = new System.Drawing.Size(58, 12);
            this.lblPsw.TabIndex = 3;
            this.lblPsw.Text = "パスワード";
            // 
            // txtPsw
            // 
            this.txtPsw.Location = new System.Drawing.Point(12, 28);
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.Size = new System.Drawing.Size(249, 19);
            this.txtPsw.TabIndex = 0;
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(10, 53);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(251, 40);
            this.lblMsg.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(196, 98);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPass
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 133);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtPsw);
            this.Controls.Add(this.lblPsw);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmPass";
            this.ShowIcon = false;
            this.Text = "認証入力";
            this.Load += new System.EventHandler(this.frmPass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region コンストラクタ・デストラクタ
        public frmPass()
        {
            InitializeComponent();
        }
        #endregion

        private void frmPass_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is the Help menu item's text.
                switch (PrgEnv.intLanguage)
                {
                    // Other language values keep the designer's Japanese title and label.
                    case 0:     // 英語
                        this.Text = "Attestation input";
                        lblPsw.Text = "Password";
                        break;
                    case 1:     // 日本語
                        this.Text = "認証入力";
                        lblPsw.Text = "パスワード";
                        break;
                    case 2:     // 中国語
                        this.Text = "认证输入";
                        lblPsw.Text = "口令";
                        break;
                    case 3:     // 韓国語
                        this.Text = "인증 입력";
                        lblPsw.Text = "비밀번호";
                        break;
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 10721;
            }
        }

        /// <summary>
        /// Closes when the server accepted the password; otherwise shows why in the dialog and
        /// stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimmed, so a password made only of spaces counts as empty, and the trimmed text
                // is what gets sent.
                string strPsw = txtPsw.Text.Trim();
                int intRet;
                string[] strMsg;

                if (strPsw == "")
                {
                    // frmFltLic's message for an empty password
                    strMsg = new string[] { "Password is not input.", "パスワードが入力されていません。", "口令没输入。", "비밀번호가 입력되고 있지 않습니다." };
                }
                else
                {
                    // PassCheck returns 0 only after the licence has been stored, so the dialog
                    // closes without showing a message.
                    intRet = PassCheck(strPsw);
                    if (intRet == 0)
                    {
                        this.Close();
                        return;
                    }
                    if (intRet == 1)
                    {
                        strMsg = new string[] { "The license server did not accept this password. The license state is unchanged.",
                                                "ライセンスサーバがこのパスワードを認めませんでした。ライセンスの状態は変わりません。",
                                                "许可服务器没有接受这个口令。许可的状态没有变更。",
                                                "라이센스 서버가 이 비밀번호를 인정하지 않았습니다. 라이센스 상태는 바뀌지 않습니다." };
                    }
                    else
                    {
                        strMsg = new string[] { "No answer from the license server. The license state is unchanged.",
                                                "ライセンスサーバから応答がありません。ライセンスの状態は変わりません。",
                                                "许可服务器没有应答。许可的状态没有变更。",
                                                "라이센스 서버로부터 응답이 없습니다. 라이센스 상태는 바뀌지 않습니다." };
                    }
                }
                // Each message array is indexed by language in the order English, Japanese,
                // Chinese, Korean. Any other value leaves lblMsg unchanged, but focus still
                // returns to the box.
                if (PrgEnv.intLanguage >= 0 && PrgEnv.intLanguage <= 3)
                {
                    lblMsg.Text = strMsg[PrgEnv.intLanguage];
                }
                // Puts the caret back in the password box so it can be corrected and sent again;
                // Enter also sends, because btnOk is the AcceptButton.
                txtPsw.Focus();
            }
            catch
            {
                PrgSub.intErrorTrap = 10722;
            }
        }

        /// <summary>
        /// Asks the licence server, in the form of the floating login ("a=...&amp;pw=&amp;ma=&amp;v="),
        /// and records a licence only when the answer starts with "OK" as the server's
        /// acceptances do there. The rest of the answer is the licence date: "20991231" stores
        /// the lifetime licence (SetRegPsw(1)), anything else a dated one (SetRegPsw(0)).
        /// Returns 0 accepted, 1 refused, 2 no answer.
        /// </summary>
        private int PassCheck(string strPsw)
        {
            try
            {
                // Stays empty when no MAC address is found, and the request still goes out with an
                // empty ma parameter.
                string strMacAdr = "";
                PrgEnv.GetMacAddress();
                if (PrgEnv.arlMacAddress.Count > 0) { strMacAdr = (string)PrgEnv.arlMacAddress[0]; }

                // Example: password "abc" and address M give "a=password&pw=abc&ma=M&v=" followed
                // by PrgSub.strVersion.
                string strRetVal = PrgEnv.PhpAccess("a=password" + "&pw=" + strPsw + "&ma=" + strMacAdr + "&v=" + PrgSub.strVersion);
                // An empty reply counts as no answer (2); any other reply that does not start with
                // "OK" counts as a refusal (1).
                if (strRetVal == "") { return 2; }
                if (!strRetVal.StartsWith("OK")) { return 1; }

                // Trim drops spaces after "OK", so "OK " followed by the lifetime value still
                // stores 1. A bare "OK" leaves an empty remainder and stores 0.
                if (strRetVal.Substring(2).Trim() == "20991231")
                {
                    PrgEnv.SetRegPsw(1);
                }
                else
                {
                    PrgEnv.SetRegPsw(0);
                }
                return 0;
            }
            catch
            {
                // Any exception, including one from PhpAccess or the registry write, records 10723
                // and is reported to the caller as 2 (no answer).
                PrgSub.intErrorTrap = 10723;
            }
            return 2;
        }

        /// <summary>
        /// Closes without contacting the server, so the licence state stays as it is.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
