/*
 * Lets the user turn a floating license on or off and enter the registered mail address and
 * password for it. On load it sets captions from PrgEnv.intLanguage and fills the controls from
 * the values already held in PrgEnv. OK checks the input, writes the trimmed values and the on/off
 * flag back to the static PrgEnv members, calls SetRegFltLic and then LicenseCheck, and may start
 * PrgEnv.ThrFltLic on a new thread. Cancel closes without changing anything in PrgEnv.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Smart_NET
{
	public class frmFltLic : System.Windows.Forms.Form
	{
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtFlMailAdr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFltLic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFlPsw;
        private static char[] chrSpc = new char[] {' ', '\t'};


		public frmFltLic()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Captions are set only for language codes 0 to 3; any other code keeps the Japanese
		/// designer texts. The checkbox is only ever set to true here, so a false flag leaves the
		/// unchecked designer state. If an exception is thrown, it is caught and ignored, and the
		/// fields after the failing step stay unfilled.
		/// </summary>
		private void frmFltLic_Load(object sender, System.EventArgs e)
		{
			try
			{
				switch(PrgEnv.intLanguage)
				{
					case(0):     //English
                        this.Text = "Floating license setting";
                        this.chkFltLic.Text = "Floating licence is used";
                        this.label1.Text = "Registered Mail Address";
                        this.label2.Text = "Registered Password";
					break;
					case(1):     //Japanese
                        this.Text = "フローティングライセンス設定";
                        this.chkFltLic.Text = "フローティングライセンスを使う";
                        this.label1.Text = "登録したメールアドレス";
                        this.label2.Text = "登録したパスワード";
					break;
					case(2):     //Chinese
                        this.Text = "漂浮的许可设定";
                        this.chkFltLic.Text = "使用漂浮的许可";
                        this.label1.Text = "登记了的邮件地址";
                        this.label2.Text = "登记了的口令";
                    break;
					case(3):     //Korea
                        this.Text = "플로팅 라이센스 설정";
                        this.chkFltLic.Text = "플로팅 라이센스를 사용한다";
                        this.label1.Text = "등록한 메일 주소";
                        this.label2.Text = "등록한 비밀번호";
                    break;
				}
                if (PrgEnv.bolFltEnable)
                {
                    this.chkFltLic.Checked = true;
                }
                this.txtFlMailAdr.Text = PrgEnv.strFltMailAdr;
                this.txtFlPsw.Text = PrgEnv.strFltPsw;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Nothing is saved and the dialog stays open until validation passes. An exception
		/// anywhere in the sequence is caught and ignored, which also leaves the form open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Validation runs only when the checkbox is ticked; when it is unticked, blank
                // fields are accepted and saved as they are.
                if (this.chkFltLic.Checked)
                {
                    // メールアドレスチェック
                    if (this.txtFlMailAdr.Text.Trim() == "")
                    {
                        // Because the text is trimmed first, an entry of only spaces counts as
                        // empty. For example, "   " becomes "", the message is shown, focus goes
                        // back to the box, and the method returns before anything is stored.
                        int f_LangeSw = PrgEnv.intLanguage;
                        switch (f_LangeSw)
                        {
                            case (0):     //English
                                MessageBox.Show("Mail Address is not input.");
                                break;
                            case (1):     //Japanese
                                MessageBox.Show("メールアドレスが入力されていません。");
                                break;
                            case (2):     //Chinese
                                MessageBox.Show("邮件地址没被输入。");
                                break;
                            case (3):     //Korea
                                MessageBox.Show("메일 주소가 입력되고 있지 않습니다.");
                                break;
                            // For a language code outside 0 to 3 no message appears, but focus
                            // still moves and the method still returns.
                            default:
                                break;
                        }
                        this.txtFlMailAdr.Focus();
                        return;
                    }

                    // パスワードチェック
                    if ( this.txtFlPsw.Text.Trim() == "")
                    {
                        switch(PrgEnv.intLanguage)
                        {
                            case(0):     //English
                                MessageBox.Show("Password is not input.");
                            break;
                            case(1):     //Japanese
                                MessageBox.Show("パスワードが入力されていません。");
                            break;
                            case(2):     //Chinese
                                MessageBox.Show("口令没输入。");
                            break;
                            case(3):     //Korea
                                MessageBox.Show("비밀번호가 입력되고 있지 않습니다.");
                            break;
                        }
                        this.txtFlPsw.Focus();
                        return;
                    }

                    PrgEnv.bolFltEnable = true;
                }
                else
                {
                    PrgEnv.bolFltEnable = false;
                }

                // The values are stored trimmed whether or not the license is enabled, so " a@b "
                // is kept as "a@b".
                PrgEnv.strFltMailAdr = this.txtFlMailAdr.Text.Trim();
                PrgEnv.strFltPsw = this.txtFlPsw.Text.Trim();

                // This order matters: SetRegFltLic runs after the PrgEnv fields hold the new
                // values, and LicenseCheck runs before intLicenseSw is read below.
                PrgEnv.SetRegFltLic();
                PrgEnv.LicenseCheck();

                if (PrgEnv.intLicenseSw == 4)
                {
                    // A new thread is started only while bolFltLicAlive is false, and its
                    // reference replaces whatever PrgEnv.thrFltLic held before.
                    if (!PrgEnv.bolFltLicAlive)
                    {
                        PrgEnv.thrFltLic = new System.Threading.Thread(new System.Threading.ThreadStart(PrgEnv.ThrFltLic));
                        PrgEnv.thrFltLic.Start();
                        // As a background thread, it does not keep the process alive once the
                        // foreground threads end.
                        PrgEnv.thrFltLic.IsBackground = true;
                    }
                }

                this.Close();

			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes without writing any field back to PrgEnv, so edits made in the dialog are
		/// discarded.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

	    /// <summary>
	    /// 使用中のリソースをすべてクリーンアップします。
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
	    	if( disposing )
	    	{
	    		if (components != null) 
	    		{
	    			components.Dispose();
	    		}
	    	}
	    	base.Dispose( disposing );
	    }

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtFlMailAdr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFltLic = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFlPsw = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(196, 122);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtFlMailAdr
            // 
            this.txtFlMailAdr.Location = new System.Drawing.Point(12, 51);
            this.txtFlMailAdr.Name = "txtFlMailAdr";
            this.txtFlMailAdr.Size = new System.Drawing.Size(249, 19);
            this.txtFlMailAdr.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "登録したメールアドレス";
            // 
            // chkFltLic
            // 
            this.chkFltLic.AutoSize = true;
            this.chkFltLic.Location = new System.Drawing.Point(12, 10);
            this.chkFltLic.Name = "chkFltLic";
            this.chkFltLic.Size = new System.Drawing.Size(158, 16);
            this.chkFltLic.TabIndex = 32;
            this.chkFltLic.Text = "フローティングライセンスを使う";
            this.chkFltLic.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 35;
            this.label2.Text = "登録したパスワード";
            // 
            // txtFlPsw
            // 
            this.txtFlPsw.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtFlPsw.Location = new System.Drawing.Point(12, 97);
            this.txtFlPsw.Name = "txtFlPsw";
            this.txtFlPsw.Size = new System.Drawing.Size(249, 19);
            this.txtFlPsw.TabIndex = 36;
            // 
            // frmFltLic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 157);
            this.Controls.Add(this.txtFlPsw);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkFltLic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFlMailAdr);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFltLic";
            this.ShowIcon = false;
            this.Text = "フローティンクライセンスの設定";
            this.Load += new System.EventHandler(this.frmFltLic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
