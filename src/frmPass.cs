using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmPass : System.Windows.Forms.Form
    {
        public frmPass()
        {
        }
    }
}
