using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmPinNum : System.Windows.Forms.Form
    {
        public int intFileSel = 0;
        public bool bolRet = false;
        public frmPinNum()
        {
        }
    }
}
