/*
 * Tests that the option dialogs store their settings in the registry and show them again, and that
 * the licence password dialog leaves the licence state as it was when the server refuses or does
 * not answer. Each option test reads the stored value first, sets the dialog's private controls,
 * and calls btnOk_Click through TestEnv reflection. It then clears the in-memory field, reloads it
 * from the registry to prove it was stored, and writes the old value back. The two licence tests
 * share AttestAt, pointing PrgEnv.strPostUrl at a local port that either has a one-shot
 * HttpListener or has nothing listening.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Smart_NET.Tests
{
    // TestEnv.Init's HOME does not reach Mono's registry (Mono reads HOME once at start-up), so
    // these tests put back the registry values they change.
    public class OptionTests
    {
        [Fact]
        public void OptionOkStoresLanguageAndMainWindowRelabels()
        {
            TestEnv.Init();
            PrgEnv.GetRegAll();
            // Kept so it can be written back at the end of the test.
            int intLanguageOld = PrgEnv.intLanguage;
            using (frmMain fMain = new frmMain())
            {
                fMain.Show();
                frmOption fOption = new frmOption();
                fOption.Show();
                TestEnv.Field<RadioButton>(fOption, "rdbJapanese").Checked = true;
                TestEnv.Call(fOption, "btnOk_Click", null, EventArgs.Empty);
                // Zeroing the field first means the assert below can pass only if GetRegLanguage
                // read 1 back from the registry.
                PrgEnv.intLanguage = 0;
                PrgEnv.GetRegLanguage();
                Assert.Equal(1, PrgEnv.intLanguage);
                // LanguageSet relabels the menus from intLanguage, so the Japanese File menu text
                // proves the stored value is the one in use.
                fMain.LanguageSet();
                Assert.Equal("ファイル(&F)", TestEnv.Field<ToolStripMenuItem>(fMain, "fileToolStripMenuItem").Text);
                PrgEnv.intLanguage = intLanguageOld;
                PrgEnv.SetRegLanguage();
                fMain.Close();
            }
        }

        [Fact]
        public void OptConvOkStoresSwitchAndLetterPinTableAndShowsThemAgain()
        {
            TestEnv.Init();
            PrgEnv.GetRegOptAPinConv();
            bool bolOld = PrgEnv.bolOptAPinConv;
            // Starting from false makes checking rdbAPinCnv a real change for the registry read
            // below to detect.
            PrgEnv.bolOptAPinConv = false;
            frmOptConv f = new frmOptConv();
            f.Show();
            TestEnv.Field<RadioButton>(f, "rdbAPinCnv").Checked = true;
            DataGridView dgv = TestEnv.Field<DataGridView>(f, "dataGridViewPinNum");
            // The expected table holds only "VCC,A,1": the spaces around " A " are trimmed, and
            // the row with an empty first cell is not stored.
            dgv.Rows.Add("VCC", " A ", "1");
            dgv.Rows.Add("", "B", "2");
            TestEnv.Call(f, "btnOk_Click", null, EventArgs.Empty);

            // Reset so that GetRegOptAPinConv must supply true from the registry.
            PrgEnv.bolOptAPinConv = false;
            PrgEnv.GetRegOptAPinConv();
            Assert.True(PrgEnv.bolOptAPinConv);
            // APinDatRead loads the table from SmartNetAPin.dat in the current directory, which
            // TestEnv.Init set to a fresh work folder.
            PrgEnv.APinDatRead();
            Assert.Equal(new object[] { "VCC,A,1" }, PrgEnv.arlAPinData.ToArray());
            Assert.True(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "SmartNetAPin.dat")));

            // A new dialog must fill its switch and grid from the stored values, with the trimmed
            // "A" in the second cell.
            using (frmOptConv fAgain = new frmOptConv())
            {
                fAgain.Show();
                Assert.True(TestEnv.Field<RadioButton>(fAgain, "rdbAPinCnv").Checked);
                DataGridViewRow row = TestEnv.Field<DataGridView>(fAgain, "dataGridViewPinNum").Rows[0];
                Assert.Equal(new object[] { "VCC", "A", "1" }, new object[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value });
                fAgain.Close();
            }
            PrgEnv.bolOptAPinConv = bolOld;
            PrgEnv.SetRegOptAPinConv();
        }

        [Fact]
        public void OptTestOkStoresTestPinsAsTypedAndShowsThemAgain()
        {
            TestEnv.Init();
            PrgEnv.GetRegOptTestPin();
            string strOld = PrgEnv.strOptTestPin;
            frmOptTest f = new frmOptTest();
            f.Show();
            // The trailing space is kept in the stored and reshown value, so the pin list is not
            // trimmed.
            TestEnv.Field<TextBox>(f, "txtTestPin").Text = "TP1,TP2 ";
            TestEnv.Call(f, "btnOk_Click", null, EventArgs.Empty);

            // Cleared so the assert can pass only on the value read back from the registry.
            PrgEnv.strOptTestPin = "";
            PrgEnv.GetRegOptTestPin();
            Assert.Equal("TP1,TP2 ", PrgEnv.strOptTestPin);
            using (frmOptTest fAgain = new frmOptTest())
            {
                fAgain.Show();
                Assert.Equal("TP1,TP2 ", TestEnv.Field<TextBox>(fAgain, "txtTestPin").Text);
                fAgain.Close();
            }
            PrgEnv.strOptTestPin = strOld;
            PrgEnv.SetRegOptTestPin();
        }

        [Fact]
        public void PassRefusedByServerLeavesLicenceStateAsItWas()
        {
            TestEnv.Init();
            // FreePort gives a loopback port that nothing is bound to.
            int intPort = FreePort();
            string strBody = null;
            HttpListener hl = new HttpListener();
            hl.Prefixes.Add("http://127.0.0.1:" + intPort + "/");
            hl.Start();
            // The listener thread serves one request, keeps its body for the assert, and answers
            // "NG".
            Thread th = new Thread(() =>
            {
                HttpListenerContext ctx = hl.GetContext();
                strBody = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] bytAns = System.Text.Encoding.ASCII.GetBytes("NG");
                ctx.Response.OutputStream.Write(bytAns, 0, bytAns.Length);
                ctx.Response.Close();
            });
            th.Start();
            try
            {
                string strMsg = AttestAt("http://127.0.0.1:" + intPort + "/fltlic/service.php");
                // The timeout stops the test from hanging if no request arrives; strBody then
                // stays null and the StartsWith assert fails.
                th.Join(5000);
                // Only the start of the body is fixed; the part after "ma=" is not checked.
                Assert.StartsWith("a=password&pw=ABCD-EFG-HIJK-LMNO-PQRS&ma=", strBody);
                Assert.Equal("The license server did not accept this password. The license state is unchanged.", strMsg);
            }
            finally
            {
                hl.Close();
            }
        }

        [Fact]
        public void PassWithNoServerAnswerLeavesLicenceStateAsItWas()
        {
            TestEnv.Init();
            // Nothing listens on the free port, so the post gets no answer.
            string strMsg = AttestAt("http://127.0.0.1:" + FreePort() + "/fltlic/service.php");
            Assert.Equal("No answer from the license server. The license state is unchanged.", strMsg);
        }

        // Enters a password in frmPass with the licence server at strUrl, checks that the licence
        // state and its registry values are unchanged and the dialog stayed open, and returns
        // the dialog's message.
        private static string AttestAt(string strUrl)
        {
            // Restored in the finally block so later tests use the program's own URL.
            string strUrlOld = PrgEnv.strPostUrl;
            PrgEnv.strPostUrl = strUrl;
            // Language 0 gives the English messages the callers compare against.
            PrgEnv.intLanguage = 0;
            // The licence fields start at zero so the assert after the click proves they did not
            // change.
            PrgEnv.intLicenseSw = 0;
            PrgEnv.intLicenseVer = 0;
            PrgEnv.intLicenseDt = 0;
            // Either value is null when the key or value is absent; that still compares equal
            // before and after.
            object[] objRegOld = { RegValue("License13"), RegValue("Code13") };
            try
            {
                using (frmPass f = new frmPass())
                {
                    f.Show();
                    TestEnv.Field<TextBox>(f, "txtPsw").Text = "ABCD-EFG-HIJK-LMNO-PQRS";
                    TestEnv.Call(f, "btnOk_Click", null, EventArgs.Empty);
                    // A failed attestation keeps the dialog open.
                    Assert.True(f.Visible);
                    Assert.Equal(new[] { 0, 0, 0 }, new[] { PrgEnv.intLicenseSw, PrgEnv.intLicenseVer, PrgEnv.intLicenseDt });
                    Assert.Equal(objRegOld, new[] { RegValue("License13"), RegValue("Code13") });
                    return TestEnv.Field<Label>(f, "lblMsg").Text;
                }
            }
            finally
            {
                PrgEnv.strPostUrl = strUrlOld;
            }
        }

        private static object RegValue(string strName)
        {
            // Opened read-only; returns null when the key does not exist rather than creating it.
            using (RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false))
            {
                return data == null ? null : data.GetValue(strName);
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port; stopping the listener releases it for the
            // caller.
            TcpListener tl = new TcpListener(IPAddress.Loopback, 0);
            tl.Start();
            int intPort = ((IPEndPoint)tl.LocalEndpoint).Port;
            tl.Stop();
            return intPort;
        }
    }
}
