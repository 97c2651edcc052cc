/*
 * Shows purchase information in the language chosen by PrgEnv.intLanguage, plus a link whose text
 * is PrgSub.strHpUrl. Clicking the link calls PrgSub.HpOpen, and Ok closes the form. Exceptions in
 * loading or opening the link are caught and recorded in PrgSub.intErrorTrap, and the dialog stays
 * usable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Help → "About how to buy" (製品情報・購入): where to buy, with the link to the homepage
    /// (PrgSub.strHpUrl), and where the password goes after purchase.
    /// </summary>
    public class frmInfo : System.Windows.Forms.Form
    {
        #region Windows コードで生成されたコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LinkLabel lnkHp;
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
        /// The link text set here is only a placeholder that frmInfo_Load replaces with
        /// PrgSub.strHpUrl.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lnkHp = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(376, 40);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Smart-NETのご購入は下記のホームページをご覧ください。\nご購入後、ヘルプメニューの「認証入力」でパスワードを入力してください。";
            // 
            // lnkHp
            // 
            this.lnkHp.Location = new System.Drawing.Point(12, 58);
            this.lnkHp.Name = "lnkHp";
            this.lnkHp.Size = new System.Drawing.Size(376, 17);
            this.lnkHp.TabIndex = 2;
            this.lnkHp.TabStop = true;
            this.lnkHp.Text = "http://";
            this.lnkHp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHp_LinkClicked);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(323, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lnkHp);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "購入方法について";
            this.Load += new System.EventHandler(this.frmInfo_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region コンストラクタ・デストラクタ
        public frmInfo()
        {
            InitializeComponent();
        }
        #endregion

        private void frmInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is the menu item's text; the password dialog is named as in the menu.
                switch (PrgEnv.intLanguage)
                {
                    // With no matching language the Japanese title and text from
                    // InitializeComponent remain.
                    case 0:     // 英語
                        this.Text = "About how to buy";
                        lblInfo.Text = "Please see the homepage below to buy Smart-NET.\nAfter buying, input the password in \"Attestation input\" of the Help menu.";
                        break;
                    case 1:     // 日本語
                        this.Text = "購入方法について";
                        lblInfo.Text = "Smart-NETのご購入は下記のホームページをご覧ください。\nご購入後、ヘルプメニューの「認証入力」でパスワードを入力してください。";
                        break;
                    case 2:     // 中国語
                        this.Text = "关于购买方法";
                        lblInfo.Text = "购买Smart-NET请看下面的主页。\n购买后，请在帮助菜单的「认证输入」输入口令。";
                        break;
                    case 3:     // 韓国語
                        this.Text = "구입 방법에 대해";
                        lblInfo.Text = "Smart-NET의 구입은 아래의 홈 페이지를 봐 주세요.\n구입 후, 헬프 메뉴의 「인증 입력」에서 비밀번호를 입력해 주세요.";
                        break;
                }
                // Set after the switch, so the link shows the same address whatever the language.
                lnkHp.Text = PrgSub.strHpUrl;
            }
            catch
            {
                PrgSub.intErrorTrap = 10741;
            }
        }

        /// <summary>
        /// Opens the homepage with the default browser, as Help → homepage does.
        /// </summary>
        private void lnkHp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link text is not passed on: PrgSub.HpOpen decides what opens, so changing
                // lnkHp.Text alone does not change the destination.
                PrgSub.HpOpen();
            }
            catch
            {
                // A failure to open is only recorded, and the dialog stays open.
                PrgSub.intErrorTrap = 10742;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
