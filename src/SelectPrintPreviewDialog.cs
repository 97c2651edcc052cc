using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Print preview whose Print button first lets the user select the printer (PrintDialog),
    /// then prints the Document with it, keeping the DocumentName the caller set. With AutoClose
    /// the preview closes once printing has been started from it.
    /// </summary>
    public class SelectPrintPreviewDialog : PrintPreviewDialog
    {
        public bool AutoClose { get; set; }

        // The document's own print controller. Mono's preview replaces it with its preview
        // controller and leaves that in place, so printing from here, a later preview or
        // printDocument1.Print() would only render previews again; it is put back for those.
        // Mono's preview also keeps a controller that a print dialog's OK left wrapped for its
        // status dialog, and prints with it, so the document previews without one.
        private PrintController prcDocument = null;

        public SelectPrintPreviewDialog()
        {
            try
            {
                // The print button is looked up among the controls: on .NET it is the first item
                // of a ToolStrip, whose own handler prints at once, so it is replaced; on Mono it
                // is the ToolBar button tagged 0, whose own handler does nothing.
                foreach (Control ctl in this.Controls)
                {
                    ToolStrip tsBar = ctl as ToolStrip;
                    if (tsBar != null && tsBar.Items.Count > 0)
                    {
                        ToolStripItem tsOld = tsBar.Items[0];
                        ToolStripButton tsNew = new ToolStripButton(tsOld.Text, tsOld.Image, new EventHandler(this.PrintSelect));
                        tsNew.DisplayStyle = tsOld.DisplayStyle;
                        tsNew.ToolTipText = tsOld.ToolTipText;
                        tsOld.Visible = false;
                        tsBar.Items.Insert(0, tsNew);
                    }
                    ToolBar tbBar = ctl as ToolBar;
                    if (tbBar != null)
                    {
                        tbBar.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 10751;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.Document != null)
            {
                prcDocument = this.Document.PrintController;
                this.Document.PrintController = null;
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.Document != null && prcDocument != null)
            {
                this.Document.PrintController = prcDocument;
            }
            base.OnFormClosed(e);
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button.Tag is int && (int)e.Button.Tag == 0)
            {
                PrintSelect(sender, e);
            }
        }

        /// <summary>
        /// Printer choice, then Print; nothing is printed on Cancel.
        /// </summary>
        private void PrintSelect(object sender, EventArgs e)
        {
            try
            {
                using (PrintDialog dlgPrint = new PrintDialog())
                {
                    dlgPrint.Document = this.Document;
                    dlgPrint.UseEXDialog = true;
                    if (dlgPrint.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Document.PrinterSettings = dlgPrint.PrinterSettings;
                        if (prcDocument != null)
                        {
                            this.Document.PrintController = prcDocument;
                        }
                        this.Document.Print();
                        if (this.AutoClose)
                        {
                            this.Close();
                        }
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 10752;
            }
        }
    }
}
