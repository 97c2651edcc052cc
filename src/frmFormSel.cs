/*
 * Lets the user choose one format out of a group of possible formats. The caller sets intFormGroup
 * before showing the form and reads intSelFrm after it closes. On load, the first
 * PrgSub.intGroupNo entry that equals intFormGroup picks a comma-separated name list and a
 * parallel index list. Each name becomes a list row, and one extra "group" row is added, mapped
 * through the shared intSelToIdx table to the first member's index and preselected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmFormSel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load reads it to find the group.
        /// </summary>
        public int intFormGroup;
        /// <summary>
        /// The result of the selection, written only by the OK button; a new instance keeps 0 if it
        /// is closed without OK.
        /// </summary>
        public int intSelFrm;
        /// <summary>
        /// Static, so it is shared by every instance. Each slot maps a list row to a format index.
        /// Its 10 slots allow at most nine names plus the group row.
        /// </summary>
        public static int[] intSelToIdx = new int[10];

        #region Windows フォーム デザイナ生成コード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstForm;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMsg;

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lstForm = new System.Windows.Forms.ListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 18);
            this.label1.TabIndex = 18;
            this.label1.Text = "フォーマットを選択して下さい。";
            // 
            // lstForm
            // 
            this.lstForm.FormattingEnabled = true;
            this.lstForm.ItemHeight = 12;
            this.lstForm.Location = new System.Drawing.Point(10, 30);
            this.lstForm.Name = "lstForm";
            this.lstForm.Size = new System.Drawing.Size(220, 76);
            this.lstForm.TabIndex = 19;
            this.lstForm.SelectedIndexChanged += new System.EventHandler(this.lstForm_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(165, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblMsg.Location = new System.Drawing.Point(8, 109);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(222, 48);
            this.lblMsg.TabIndex = 21;
            // 
            // frmFormSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 188);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lstForm);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFormSel";
            this.ShowIcon = false;
            this.Text = "フォーマット選択";
            this.Load += new System.EventHandler(this.frmFormSel_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public frmFormSel()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        private void frmFormSel_Load(object sender, System.EventArgs e)
    	{
            try
            {
                // OK stays disabled until the selection changes. When no group matches, the list
                // is empty, the selected index stays -1, no change event fires, and OK remains
                // disabled.
                this.btnOk.Enabled = false;
                int i, j;
                string[]  f_FormNsme ;
                string[]  f_Idx;
                string f_Name;
                int f_Idx2;
                switch( PrgEnv.intLanguage )
                {
                    case(0):     //English
                        this.Text = "Format";
                        this.label1.Text = "Please select format.";
                        this.lblMsg.Text = "NetList object is and there are two or more possibilities. Please select it when surely understanding. Please push OK as it is when it is uncertain.";
                    break;
                    case(1):     //Japanese
                        this.Text = "フォーマット選択";
                        this.label1.Text = "フォーマットを選択して下さい。";
                        this.lblMsg.Text = "ネットリスト対象が複数の可能性があります。\n確実にわかる場合は選択ください。\n不明な場合はそのままOKを押してください。";
                    break;
                    case(2):     //Chinese
                        this.Text = "请选择";
                        this.label1.Text = "格式选择格式。";
                        this.lblMsg.Text = "有网络名单对象复数的可能性。\n如果确实明白选择给。\n不明的情况请就那样推OK。";
                    break;
                    case(3):     //Korea
                        this.Text = "포맷 선택";
                        this.label1.Text = "포맷을 선택해 주세요.";
                        this.lblMsg.Text = "넷 리스트 대상이 복수의 가능성이 있습니다. 확실히 아는 경우는 선택해 주세요. 불명한 경우는 그대로 ＯＫ을 눌러 주세요.";
                    break;
                }

                // Cleared to -1 because this static table may still hold the rows of an earlier
                // group.
                for (i = 0; i < intSelToIdx.Length;i++ )
                {
                    intSelToIdx[i] = -1;
                }

                for (i = 0; i < PrgSub.intGroupNo.Length ; i++)
                {
                    if (this.intFormGroup == PrgSub.intGroupNo[i])
                    {
                        // The entries of strForm from intFormGroupIdx onward line up with
                        // intGroupNo by i. For example, a name list "A,B" with strGroupIdx[i]
                        // "5,7" gives the rows A→5, B→7 and, in English, "AGroup"→5.
                        f_FormNsme = PrgSub.strForm[PrgSub.intFormGroupIdx + i].Split(',');
                        f_Idx = PrgSub.strGroupIdx[i].Split(',');
                        f_Name = "";
                        f_Idx2 = -1;

                        for (j = 0; j < f_FormNsme.Length ; j++)
                        {
                            this.lstForm.Items.Add(f_FormNsme[j]);
                            // The index list must have at least as many numeric entries as there
                            // are names, or this line throws.
                            intSelToIdx[j] = System.Convert.ToInt32(f_Idx[j]);

                            if (j == 0)
                            {
                                f_Name = f_FormNsme[j];
                                f_Idx2 = intSelToIdx[j];
                            }
                        }
                        switch(PrgEnv.intLanguage)
                        {
                            case(0):     //English
                                f_Name +=  "Group";
                            break;
                            case(1):     //Japanese
                                f_Name += "グループ";
                            break;
                            case(2):     //Chinese
                                f_Name += "小组";
                            break;
                            case(3):     //Korea
                                f_Name += " 그룹";
                            break;
                        }
                        this.lstForm.Items.Add(f_Name);
                        // After the loop, j equals the number of names, so the group row takes the
                        // next slot and reuses the first name's index.
                        intSelToIdx[j] = f_Idx2;
                        // Only the first matching group is used.
                        break;
                    }
                }
                // Preselects the last row, which is the group row, and this raises
                // SelectedIndexChanged, which enables OK.
                this.lstForm.SelectedIndex = this.lstForm.Items.Count - 1;
            }
            catch

            {
            }
    	}

        private void lstForm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.btnOk.Enabled = true;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Translates the selected row into a format index through the shared table before
                // closing.
                this.intSelFrm = intSelToIdx[this.lstForm.SelectedIndex];
                this.Close();
            }
            catch
            {
            }
        }
    }
}
