using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmAbout : System.Windows.Forms.Form
    {
        public frmAbout()
        {
        }
    }
}
