using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Version information (Help → About): name, version and copyright, as the start panel shows
    /// them.
    /// </summary>
    public class frmAbout : System.Windows.Forms.Form
    {
        #region Windows コードで生成されたコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblPrgName;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblCopyRight;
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
        /// The Japanese title and the placeholder label texts set here are the defaults that
        /// frmAbout_Load overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.lblPrgName = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPrgName
            // 
            this.lblPrgName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrgName.Location = new System.Drawing.Point(12, 15);
            this.lblPrgName.Name = "lblPrgName";
            this.lblPrgName.Size = new System.Drawing.Size(268, 21);
            this.lblPrgName.TabIndex = 1;
            this.lblPrgName.Text = "Smart-NET";
            this.lblPrgName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(12, 45);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(268, 17);
            this.lblVer.TabIndex = 2;
            this.lblVer.Text = "Version";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Location = new System.Drawing.Point(12, 68);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(268, 32);
            this.lblCopyRight.TabIndex = 3;
            this.lblCopyRight.Text = "Copyright";
            this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(113, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 144);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblPrgName);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #region コンストラクタ・デストラクタ
        public frmAbout()
        {
            InitializeComponent();
        }
        #endregion

        private void frmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is the menu item's text without its access key.
                switch (PrgEnv.intLanguage)
                {
                    // For a language value outside 0 to 3 no case matches, and the Japanese title
                    // from InitializeComponent stays.
                    case 0:     // 英語
                        this.Text = "About";
                        break;
                    case 1:     // 日本語
                        this.Text = "バージョン情報";
                        break;
                    case 2:     // 中国語
                        this.Text = "版本信息";
                        break;
                    case 3:     // 韓国語
                        this.Text = "버젼 정보";
                        break;
                }
                // The same texts as the start panel (frmMain_Load)
                lblVer.Text = "Version " + PrgSub.strVersion;
                lblCopyRight.Text = "Copyright " + PrgSub.strCopyRight;
            }
            catch
            {
                PrgSub.intErrorTrap = 10731;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
