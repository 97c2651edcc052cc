using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmErr : System.Windows.Forms.Form
    {
        public int intMode = 0;
        public frmErr()
        {
        }
    }
}
