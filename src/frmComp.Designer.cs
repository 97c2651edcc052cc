namespace Smart_NET
{
    partial class frmComp
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnPrtSet;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialogComp;
        private System.Windows.Forms.Button btnPrtPrv;
        private System.Drawing.Printing.PrintDocument printDocumentComp;
        private System.Windows.Forms.PrintDialog printDialogComp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSeihi;
        private System.Windows.Forms.Label lblFile1;
        private System.Windows.Forms.Label lblFile2;
        private System.Windows.Forms.Label lblFile1info;
        private System.Windows.Forms.Label lblFile2info;
        private System.Windows.Forms.TextBox txtWarning;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Timer timComp;
        private System.Windows.Forms.DataGridView dataGridViewComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.Label lblOpt1;
        private System.Windows.Forms.Label lblOpt2;
        private System.Windows.Forms.Button btnHtml;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComp));
            this.dataGridViewComp = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnPrtSet = new System.Windows.Forms.Button();
            this.printPreviewDialogComp = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocumentComp = new System.Drawing.Printing.PrintDocument();
            this.btnPrtPrv = new System.Windows.Forms.Button();
            this.printDialogComp = new System.Windows.Forms.PrintDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSeihi = new System.Windows.Forms.Label();
            this.lblFile1 = new System.Windows.Forms.Label();
            this.lblFile2 = new System.Windows.Forms.Label();
            this.lblFile1info = new System.Windows.Forms.Label();
            this.lblFile2info = new System.Windows.Forms.Label();
            this.txtWarning = new System.Windows.Forms.TextBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.timComp = new System.Windows.Forms.Timer(this.components);
            this.lblOpt = new System.Windows.Forms.Label();
            this.lblOpt1 = new System.Windows.Forms.Label();
            this.lblOpt2 = new System.Windows.Forms.Label();
            this.btnHtml = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComp)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewComp
            // 
            this.dataGridViewComp.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridViewComp.AllowUserToAddRows = false;
            this.dataGridViewComp.AllowUserToDeleteRows = false;
            this.dataGridViewComp.AllowUserToResizeColumns = false;
            this.dataGridViewComp.AllowUserToResizeRows = false;
            this.dataGridViewComp.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewComp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridViewComp.Location = new System.Drawing.Point(12, 255);
            this.dataGridViewComp.MultiSelect = false;
            this.dataGridViewComp.Name = "dataGridViewComp";
            this.dataGridViewComp.ReadOnly = true;
            this.dataGridViewComp.RowHeadersVisible = false;
            this.dataGridViewComp.RowHeadersWidthSizeMode =
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewComp.RowTemplate.Height = 21;
            this.dataGridViewComp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewComp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewComp.Size = new System.Drawing.Size(520, 104);
            this.dataGridViewComp.TabIndex = 0;
            this.dataGridViewComp.SelectionChanged += new System.EventHandler(this.dataGridViewComp_SelectionChanged);
            // 
            // Column1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "ネット名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "ピン名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 210;
            // 
            // Column3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "ファイル1";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "ファイル2";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(467, 365);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnPrtSet
            // 
            this.btnPrtSet.Location = new System.Drawing.Point(376, 365);
            this.btnPrtSet.Name = "btnPrtSet";
            this.btnPrtSet.Size = new System.Drawing.Size(85, 26);
            this.btnPrtSet.TabIndex = 6;
            this.btnPrtSet.Text = "印刷設定";
            this.btnPrtSet.UseVisualStyleBackColor = true;
            this.btnPrtSet.Click += new System.EventHandler(this.btnPrtSet_Click);
            // 
            // printPreviewDialogComp
            // 
            this.printPreviewDialogComp.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialogComp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialogComp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.printPreviewDialogComp.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialogComp.Document = this.printDocumentComp;
            this.printPreviewDialogComp.Enabled = true;
            this.printPreviewDialogComp.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialogComp.Icon")));
            this.printPreviewDialogComp.Name = "printPreviewDialog1";
            this.printPreviewDialogComp.Visible = false;
            this.printPreviewDialogComp.MouseWheel +=
                new System.Windows.Forms.MouseEventHandler(this.printPreviewDialogComp_MouseWheel);
            this.printPreviewDialogComp.MouseEnter += new System.EventHandler(this.printPreviewDialogComp_MouseEnter);
            // 
            // printDocumentComp
            // 
            this.printDocumentComp.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(
                this.printDocumentComp_PrintPage);
            this.printDocumentComp.EndPrint += new System.Drawing.Printing.PrintEventHandler(
                this.printDocumentComp_EndPrint);
            this.printDocumentComp.BeginPrint += new System.Drawing.Printing.PrintEventHandler(
                this.printDocumentComp_BeginPrint);
            // 
            // btnPrtPrv
            // 
            this.btnPrtPrv.Location = new System.Drawing.Point(285, 365);
            this.btnPrtPrv.Name = "btnPrtPrv";
            this.btnPrtPrv.Size = new System.Drawing.Size(85, 26);
            this.btnPrtPrv.TabIndex = 7;
            this.btnPrtPrv.Text = "印刷プレビュー" + "";
            this.btnPrtPrv.UseVisualStyleBackColor = true;
            this.btnPrtPrv.Click += new System.EventHandler(this.btnPrtPrv_Click);
            // 
            // printDialogComp
            // 
            this.printDialogComp.UseEXDialog = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "正否判定:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "ファイル1:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "ファイル2:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "ワーニング:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 17);
            this.label5.TabIndex = 13;
            this.label5.Text = "エラー詳細:";
            // 
            // lblSeihi
            // 
            this.lblSeihi.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold,
                                                         System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeihi.Location = new System.Drawing.Point(118, 9);
            this.lblSeihi.Name = "lblSeihi";
            this.lblSeihi.Size = new System.Drawing.Size(308, 26);
            this.lblSeihi.TabIndex = 14;
            this.lblSeihi.Text = "一致しない箇所あり";
            // 
            // lblFile1
            // 
            this.lblFile1.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular,
                                                         System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFile1.Location = new System.Drawing.Point(118, 41);
            this.lblFile1.Name = "lblFile1";
            this.lblFile1.Size = new System.Drawing.Size(308, 17);
            this.lblFile1.TabIndex = 15;
            this.lblFile1.Text = "File1";
            // 
            // lblFile2
            // 
            this.lblFile2.Location = new System.Drawing.Point(118, 75);
            this.lblFile2.Name = "lblFile2";
            this.lblFile2.Size = new System.Drawing.Size(308, 17);
            this.lblFile2.TabIndex = 16;
            this.lblFile2.Text = "File2";
            // 
            // lblFile1info
            // 
            this.lblFile1info.Location = new System.Drawing.Point(12, 58);
            this.lblFile1info.Name = "lblFile1info";
            this.lblFile1info.Size = new System.Drawing.Size(520, 17);
            this.lblFile1info.TabIndex = 17;
            this.lblFile1info.Text = "[フォーマット = ][ファイルサイズ = ][総ピン数 = ]";
            // 
            // lblFile2info
            // 
            this.lblFile2info.Location = new System.Drawing.Point(12, 92);
            this.lblFile2info.Name = "lblFile2info";
            this.lblFile2info.Size = new System.Drawing.Size(520, 17);
            this.lblFile2info.TabIndex = 18;
            this.lblFile2info.Text = "[フォーマット = ][ファイルサイズ = ][総ピン数 = ]";
            // 
            // txtWarning
            // 
            this.txtWarning.BackColor = System.Drawing.SystemColors.Control;
            this.txtWarning.Location = new System.Drawing.Point(12, 122);
            this.txtWarning.Multiline = true;
            this.txtWarning.Name = "txtWarning";
            this.txtWarning.ReadOnly = true;
            this.txtWarning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWarning.Size = new System.Drawing.Size(520, 36);
            this.txtWarning.TabIndex = 21;
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.SystemColors.Control;
            this.txtError.Location = new System.Drawing.Point(12, 174);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(520, 36);
            this.txtError.TabIndex = 22;
            // 
            // timComp
            // 
            this.timComp.Tick += new System.EventHandler(this.timComp_Tick);
            // 
            // lblOpt
            // 
            this.lblOpt.Location = new System.Drawing.Point(12, 213);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(281, 13);
            this.lblOpt.TabIndex = 23;
            this.lblOpt.Text = "オプション【比較照合(2)】状況:";
            // 
            // lblOpt1
            // 
            this.lblOpt1.Location = new System.Drawing.Point(12, 226);
            this.lblOpt1.Name = "lblOpt1";
            this.lblOpt1.Size = new System.Drawing.Size(520, 13);
            this.lblOpt1.TabIndex = 24;
            this.lblOpt1.Text = "[比較照合結果=すべて][全ピン一致で同ネットと判断]";
            // 
            // lblOpt2
            // 
            this.lblOpt2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblOpt2.Location = new System.Drawing.Point(12, 239);
            this.lblOpt2.Name = "lblOpt2";
            this.lblOpt2.Size = new System.Drawing.Size(281, 13);
            this.lblOpt2.TabIndex = 25;
            this.lblOpt2.Text = "[大文字小文字の区別=する]";
            // 
            // btnHtml
            // 
            this.btnHtml.Location = new System.Drawing.Point(194, 365);
            this.btnHtml.Name = "btnHtml";
            this.btnHtml.Size = new System.Drawing.Size(85, 26);
            this.btnHtml.TabIndex = 27;
            this.btnHtml.Text = "HTML出力" + "";
            this.btnHtml.UseVisualStyleBackColor = true;
            this.btnHtml.Click += new System.EventHandler(this.btnHtml_Click);
            // 
            // frmComp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 398);
            this.Controls.Add(this.btnHtml);
            this.Controls.Add(this.lblOpt2);
            this.Controls.Add(this.lblOpt1);
            this.Controls.Add(this.lblOpt);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.txtWarning);
            this.Controls.Add(this.lblFile2info);
            this.Controls.Add(this.lblFile1info);
            this.Controls.Add(this.lblFile2);
            this.Controls.Add(this.lblFile1);
            this.Controls.Add(this.lblSeihi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPrtPrv);
            this.Controls.Add(this.btnPrtSet);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dataGridViewComp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmComp";
            this.ShowIcon = false;
            this.Text = "比較照合結果";
            this.Load += new System.EventHandler(this.frmComp_Load);
            this.Shown += new System.EventHandler(this.frmComp_Shown);
            this.Resize += new System.EventHandler(this.frmComp_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
