using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmInfo : System.Windows.Forms.Form
    {
        public frmInfo()
        {
        }
    }
}
