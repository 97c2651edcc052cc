/*
 * Shows a read-only, numbered list of the format names in PrgSub.strForm. Each name whose index is
 * not in PrgSub.intPrimeForm gets a "*". Load builds two lookups, then one text block, and finally
 * localized captions that show the count PrgSub.intFormGroupIdx. OK only closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmFormList : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナ生成コード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtFrmList;
        private System.Windows.Forms.Label lblFormatList;
        private System.Windows.Forms.Label lblCmt;

        public frmFormList()
    	{
    		InitializeComponent();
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.txtFrmList = new System.Windows.Forms.TextBox();
            this.lblFormatList = new System.Windows.Forms.Label();
            this.lblCmt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(215, 226);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtFrmList
            // 
            this.txtFrmList.BackColor = System.Drawing.SystemColors.Control;
            this.txtFrmList.Location = new System.Drawing.Point(11, 45);
            this.txtFrmList.Multiline = true;
            this.txtFrmList.Name = "txtFrmList";
            this.txtFrmList.ReadOnly = true;
            this.txtFrmList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFrmList.Size = new System.Drawing.Size(268, 175);
            this.txtFrmList.TabIndex = 17;
            // 
            // lblFormatList
            // 
            this.lblFormatList.Location = new System.Drawing.Point(10, 9);
            this.lblFormatList.Name = "lblFormatList";
            this.lblFormatList.Size = new System.Drawing.Size(269, 13);
            this.lblFormatList.TabIndex = 20;
            this.lblFormatList.Text = "対応フォーマット";
            // 
            // lblCmt
            // 
            this.lblCmt.Location = new System.Drawing.Point(10, 29);
            this.lblCmt.Name = "lblCmt";
            this.lblCmt.Size = new System.Drawing.Size(269, 13);
            this.lblCmt.TabIndex = 21;
            this.lblCmt.Text = "(*=正規版のみ使用可能)";
            // 
            // frmFormList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 259);
            this.Controls.Add(this.lblCmt);
            this.Controls.Add(this.lblFormatList);
            this.Controls.Add(this.txtFrmList);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFormList";
            this.ShowIcon = false;
            this.Text = "Format List";
            this.Load += new System.EventHandler(this.frmFormList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// If any lookup or conversion throws, the exception is caught and ignored, and the text
        /// box and captions keep their designer values.
        /// </summary>
        private void frmFormList_Load(object sender, System.EventArgs e)
        {
            try
            {
                int i,j;
                // The keys are the string forms of the intPrimeForm values. The "*" value is never
                // read; only key membership matters.
                Hashtable hasRegFrm = new Hashtable();
                // Maps each format name in strIdxToForm to its position. If a name appears twice,
                // the later position wins.
                Hashtable hasFrmIdNo = new Hashtable();
                for (i = 0 ; i < PrgSub.intPrimeForm.Length ; i++ )
                {
                    hasRegFrm[PrgSub.intPrimeForm[i].ToString()] = "*";
                }

                for (i = 0 ; i < PrgSub.intFormGroupIdx ; i++ )
                {
                    hasFrmIdNo[PrgSub.strIdxToForm[i]] = i ;
                }

                StringBuilder  f_Str = new StringBuilder();

                for( i = 0 ; i < PrgSub.intFormGroupIdx ; i++ )
                {
                    // The displayed number is 1-based, so i = 0 shows as "No.1".
                    j = i + 1;
                    f_Str.Append("No.");
                    f_Str.Append(j.ToString());
                    f_Str.Append(": ");
                    f_Str.Append(PrgSub.strForm[i]);

                    // Translates the listed name to its position in strIdxToForm, then tests that
                    // position against intPrimeForm. For example, if strForm[0] is "X",
                    // strIdxToForm[3] is "X" and 3 is not in intPrimeForm, the line reads "No.1:
                    // X*". A name that is missing from strIdxToForm yields null, and unboxing null
                    // throws.
                    int f_Idx = (int)hasFrmIdNo[PrgSub.strForm[i]];
                    if ( !hasRegFrm.Contains( f_Idx.ToString() ) )
                    {
                        f_Str.Append("*");
                    }
                    // CR LF is used so that the multiline TextBox breaks the line.
                    f_Str.Append("\r\n");
                }
                this.txtFrmList.Text = f_Str.ToString();
                switch( PrgEnv.intLanguage )
                {
                    case(0):     //English
                        this.Text = "Format List";
                        this.lblFormatList.Text = "Format List = " + PrgSub.intFormGroupIdx.ToString() + "kinds";
                        this.lblCmt.Text = "(*=Only a regular version can be used.)";
                    break;
                    case(1):     //Japanese
                        this.Text = "対応フォーマット";
                        this.lblFormatList.Text = "対応フォーマット = " + PrgSub.intFormGroupIdx.ToString() + "種";
                        this.lblCmt.Text = "(*=正規版のみ使用可能)";
                    break;
                    case(2):     //Chinese
                        this.Text = "对应格式";
                        this.lblFormatList.Text = "对应格式表 = " + PrgSub.intFormGroupIdx.ToString() + "种";
                        this.lblCmt.Text = "(*=只正版使用可能)";
                    break;
                    case(3):     //Korea
                        this.Text = "대응 포맷";
                        this.lblFormatList.Text = "대응 포맷 = " + PrgSub.intFormGroupIdx.ToString() + "종";
                        this.lblCmt.Text = "(*=정규판만 사용 가능)";
                    break;
                }
            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
