using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmOptConv : System.Windows.Forms.Form
    {
        public frmOptConv()
        {
        }
    }
}
