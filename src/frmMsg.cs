/*
 * Shows a small fixed tool window with a localized "please wait" message for a long operation. On
 * Load it reads two shared static values: PrgSub.intDlgMsg picks the operation (1 reading, 2
 * converting, 3 comparing, 4 uniting, 5 separating, 11 PDF creation) and PrgEnv.intLanguage picks
 * the language (0 English, 1 Japanese, 2 Chinese, 3 Korean). Callers must set both before the form
 * loads, because they are read only once, at Load. Any pair that matches no branch leaves the
 * label with its designer default text.
 */
using System;
using System.Windows.Forms;

namespace Smart_NET
{
    public partial class frmMsg : Form
    {
        public frmMsg()
        {
            // InitializeComponent also subscribes frmMsg_Load to the Load event, so the label text
            // is chosen when the form is first shown, not in this constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Each operation code has its own independent if block, and the codes are distinct, so at
        /// most one block sets the label. For example, intDlgMsg 3 with intLanguage 0 sets "Now
        /// comparing. Please wait for a while."
        /// </summary>
        private void frmMsg_Load(object sender, EventArgs e)
        {
            // If anything inside throws, the handler returns quietly and the form still opens with
            // whatever label text it had at that point.
            try
            {

                // Inside each block, a language value outside 0 to 3 matches no case and leaves
                // the label unchanged.
                if (PrgSub.intDlgMsg == 1)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "Now reading. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "読み込み中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "现在读入是中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "지금 읽기중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

                if (PrgSub.intDlgMsg == 2)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "Now converting. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "変換中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "是变换中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "변환중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

                if (PrgSub.intDlgMsg == 3)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "Now comparing. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "比較照合中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "是比较对照中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "비교 조합중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

                if (PrgSub.intDlgMsg == 4)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "Now uniting. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "結合中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "是结合中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "결합중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

                if (PrgSub.intDlgMsg == 5)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "Now separating. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "分離中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "是分离中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "분리중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

                // Code 11 follows 5 directly, so operation values 6 through 10, 0, or any other
                // number fall through every block and leave the designer default text.
                if (PrgSub.intDlgMsg == 11)
                {
                    switch (PrgEnv.intLanguage)
                    {
                        case 0: //'English
                            lblMsg.Text = "PDF creation. Please wait for a while.";
                            break;
                        case 1: //'Japanese
                            lblMsg.Text = "PDF作成中です。しばらくお待ち下さい。";
                            break;
                        case 2: // China
                            lblMsg.Text = "是PDF作成中。请稍等。";
                            break;
                        case 3:  // Korea
                            lblMsg.Text = "PDF 작성중입니다.당분간 기다려 주세요.";
                            break;
                    }
                }

            }
            catch
            { }
        }
    }
}
