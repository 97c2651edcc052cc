using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public class frmOptTest : System.Windows.Forms.Form
    {
        public frmOptTest()
        {
        }
    }
}
