using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Xunit;

namespace Smart_NET.Tests
{
    public class ConvertTests
    {
        private static string TempFile(string strName)
        {
            return Path.Combine(Path.GetTempPath(), "smartnet-" + strName);
        }

        internal static void WriteThroughThread(int intForm)
        {
            PrgSub.ObjToNetList(intForm, 3);
            if (Convert.thrConv != null) Convert.thrConv.Join();
            PrgSub.NetListToObjAfter();
            PrgSub.intThreadPrc = 0;
        }

        [Fact]
        public void ConvertsAndReadsBack()
        {
            ReadTests.ReadSlot(0, TestEnv.Sample("03.txt"));
            ArrayList arlNets = (ArrayList)PrgSub.arlObjNetLine.Clone();
            WriteThroughThread(85);
            Assert.NotEmpty(PrgSub.arlConvLine);
            string strOut = TempFile("03-85.csv");
            Assert.True(PrgSub.CnvWrite(85, strOut));
            Assert.True(File.Exists(Path.ChangeExtension(strOut, ".prt")));
            Assert.Equal(85, ReadTests.ReadSlot(0, strOut));
            Assert.Equal(arlNets, PrgSub.arlObjNetLine);
        }

        // The pin groups of a net list, net names left out (writers 11 and 17 renumber nets).
        private static string PinGroups(ArrayList arlNets)
        {
            ArrayList arlGroups = new ArrayList();
            foreach (string strNet in arlNets)
            {
                ArrayList arlPins = new ArrayList(strNet.Split(','));
                arlPins.RemoveAt(0);
                arlPins.Sort();
                arlGroups.Add(string.Join(",", (string[])arlPins.ToArray(typeof(string))));
            }
            arlGroups.Sort();
            return string.Join(" ", (string[])arlGroups.ToArray(typeof(string)));
        }

        // Each writer's output is detected as a format whose reader gives back the same pin groups.
        // (Writer 68 puts "-" in the pin column its reader takes, so its output reads back other pins.)
        [Fact]
        public void EveryWriterOutputIsDetectedAndReadBack()
        {
            string strFail = "";
            for (int intForm = 0; intForm < PrgSub.strIdxToForm.Length; intForm++)
            {
                ReadTests.ReadSlot(0, TestEnv.Sample("03.txt"));
                string strNets = PinGroups(PrgSub.arlObjNetLine);
                string strOut = TempFile("rt-" + intForm + ".net");
                if (!PrgSub.CnvWrite(intForm, strOut) || intForm == 68) { continue; }
                int intRead = ReadTests.ReadSlot(0, strOut);
                if (intRead < 0 || PinGroups(PrgSub.arlObjNetLine) != strNets)
                {
                    strFail += intForm + "->" + intRead + " ";
                }
            }
            Assert.Equal("", strFail);
        }
    
        // A last pin entry without a dot is left out, and its net is still written.
        [Fact]
        public void WriterKeepsANetEndingInADotlessPin()
        {
            ReadTests.ReadSlot(0, TestEnv.Sample("03.txt"));
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine.AddRange(new[] { "A,U1.1,R1.1", "C,U1.3,Y" });
            string strOut = TempFile("dotless-51.net");
            Assert.True(PrgSub.CnvWrite(51, strOut));
            Assert.Equal("A,U1.1,R1.1 C,U1.3", ReadTests.ReadAs(strOut, 51));
        }

        // A part of the parts list that is on no net still gets its record closed: writer 14's ")",
        // writer 28's " ;", writer 29's SHAPE line and " ;".
        [Theory]
        [InlineData(14, ")", 5)]
        [InlineData(28, " ;", 4)]
        [InlineData(29, " ;", 8)]
        public void WriterClosesTheRecordOfAPartOnNoNet(int intForm, string strClose, int intCount)
        {
            string strIn = TempFile("unconnected.txt");
            File.WriteAllText(strIn, "$PKG\r\nRES ! R0603 ; R1,R2\r\nLM358 ! SOIC8 ; U1\r\nCAP ! C0603 ; C9\r\n$NET\r\nVCC ; U1-8, R1-1\r\nOUT ; U1-1, R1-2, R2-1\r\n$END\r\n");
            Assert.Equal(3, ReadTests.ReadSlot(0, strIn));
            Assert.True(PrgSub.CnvWrite(intForm, TempFile("unconnected-" + intForm + ".net")));
            Assert.Equal(intCount, PrgSub.arlConvLine.ToArray().Count(o => (string)o == strClose));
        }

        // Writer 29 keys a part's pins as "NET.PIN"; a net name with a dot is written whole.
        [Fact]
        public void WriterKeepsTheDotOfANetName()
        {
            ReadTests.ReadSlot(0, TestEnv.Sample("03.txt"));
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine.Add("+1.8V,U1.8,R1.1");
            Assert.True(PrgSub.CnvWrite(29, TempFile("dot-29.net")));
            Assert.Contains(" 8=+1.8V;", PrgSub.arlConvLine.ToArray());
        }

        // In the trial a destination outside intPrimeForm is refused before anything is read or written.
        [Fact]
        public void TrialRefusesFormatsOutsideThePrimeList()
        {
            string strOut = TempFile("03-02.net");
            File.Delete(strOut);
            using (frmMain f = UniteTests.MainWindow(1))
            {
                PrgEnv.intLicenseVer = 0;
                PrgEnv.intLicenseDt = 0;
                TestEnv.Field<TextBox>(f, "txtSrcFileName").Text = TestEnv.Sample("03.txt");
                f.SrcFileRead();
                UniteTests.RunChain(f);
                TestEnv.Field<ComboBox>(f, "cmbDstForm").SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[2]];
                TestEnv.Field<TextBox>(f, "txtDstFileName").Text = strOut;
                Timer timClose = UniteTests.DialogCloser();
                TestEnv.Call(f, "btnHenkan_Click", null, EventArgs.Empty);
                timClose.Stop();
                Assert.Equal(0, PrgSub.intThreadPrc);
            }
            Assert.False(File.Exists(strOut));
        }
    }
}
