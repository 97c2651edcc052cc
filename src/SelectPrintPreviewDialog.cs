using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class SelectPrintPreviewDialog : PrintPreviewDialog
    {
        public bool AutoClose { get; set; }
    }
}
