using System.Windows.Forms;
using Xunit;

namespace Smart_NET.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsStartPanel()
        {
            TestEnv.Init();
            PrgEnv.GetRegAll();
            using (frmMain f = new frmMain())
            {
                f.Show();
                // Runs pending window messages before the labels and panel are read.
                Application.DoEvents();
                Assert.Equal("Smart-NET", TestEnv.Field<Label>(f, "lblPrgName").Text);
                Assert.Equal("Version " + PrgSub.strVersion, TestEnv.Field<Label>(f, "lblVer").Text);
                Assert.StartsWith("Copyright ", TestEnv.Field<Label>(f, "lblCopyRight").Text);
                Assert.True(TestEnv.Field<Panel>(f, "pnlStart").Visible);
                f.TitleChange();
                Assert.StartsWith("Smart-NET", f.Text);
                f.Close();
            }
        }
    }
}
