/*
 * Runs the program's netlist reading chain from the tests and checks what it leaves in the shared
 * static lists of PrgSub. ReadSlot loads a file into a slot, detects its format and, when one is
 * found, runs that format's reader. ReadAs skips detection and reads with a given format.
 * RunReader waits for the reader thread before calling NetListToObjAfter, and each reading run
 * resets intThreadPrc to 0 afterwards.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smart_NET.Tests
{
    public class ReadTests
    {
        // The program's reading chain: FormRead -> FormKaiseki -> NetListToObj -> reader thread -> NetListToObjAfter.
        internal static int ReadSlot(int intSlot, string strFile)
        {
            TestEnv.Init();
            Assert.True(PrgSub.FormRead(intSlot, strFile));
            // Detection returns -1 when no format matches, as for the plain letter below; the
            // reader is then not run.
            int intForm = FormKaisekiAnswering(intSlot);
            if (intForm >= 0)
            {
                RunReader(intSlot, intForm);
            }
            return intForm;
        }

        // Reads a file as the given format, as the chain does once the format is known.
        internal static string ReadAs(string strFile, int intForm)
        {
            TestEnv.Init();
            Assert.True(PrgSub.FormRead(0, strFile));
            RunReader(0, intForm);
            return string.Join(" ", (string[])PrgSub.arlObjNetLine.ToArray(typeof(string)));
        }

        private static void RunReader(int intSlot, int intForm)
        {
            PrgSub.NetListToObj(intSlot, intForm, 1);
            // thrConv can be null when no reader thread was started, as with format 13 below, so
            // Join is only called on a thread that exists.
            if (Convert.thrConv != null) Convert.thrConv.Join();
            // Once the thread has been joined, the reader must have cleared bolConvAlive;
            // NetListToObjAfter is only called after that.
            Assert.False(Convert.bolConvAlive);
            PrgSub.NetListToObjAfter();
            // The chain leaves intThreadPrc set, and the tests put it back to 0 before the next
            // read.
            PrgSub.intThreadPrc = 0;
        }

        // Detection may ask with frmFormSel; the test accepts the preselected group row.
        internal static int FormKaisekiAnswering(int intSlot)
        {
            // A Windows Forms timer ticks through the message loop, so it can fire while
            // FormKaiseki's modal dialog has that loop running.
            Timer timOk = new Timer();
            timOk.Interval = 100;
            timOk.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // The timer is stopped before the dialog is closed, so it cannot close a
                    // dialog that a later read opens.
                    if (f is frmFormSel) { timOk.Stop(); f.Close(); return; }
                }
            };
            timOk.Start();
            int intForm = PrgSub.FormKaiseki(intSlot);
            // This stops the timer when detection ends without asking, so it does not linger into
            // the next test.
            timOk.Stop();
            return intForm;
        }

        [Fact]
        public void ReadsSampleThroughTheChain()
        {
            Assert.Equal(3, ReadSlot(0, TestEnv.Sample("03.txt")));
            // Each net line is "NAME,REF.PIN,...". For example, the file's pin U1-8 comes out as
            // U1.8.
            Assert.Equal(new ArrayList { "VCC,U1.8,R1.1", "OUT,U1.1,R1.2,R2.1" }, PrgSub.arlObjNetLine);
            // Part lines are "ref,package,name".
            Assert.Contains("U1,SOIC8,LM358", PrgSub.arlObjPartsLine.ToArray());
        }

        [Theory]
        [InlineData("00.txt", 0, "VCC,U1.8,R1.1")]
        [InlineData("00_2.txt", 0, "VIN,C1.1,R1.1")]
        [InlineData("03_2.txt", 3, "VIN,C1.1,R1.1")]
        [InlineData("04.txt", 4, "VCC,U1.8,R1.1")]
        [InlineData("04_2.txt", 4, "VIN,C1.1,R1.1")]
        [InlineData("07.txt", 7, "VCC,U1.8,R1.1")]
        [InlineData("07_2.txt", 7, "VCC,R1.1,R2.1")]
        [InlineData("14.txt", 14, "OUT,R1.2,U1.1")]
        [InlineData("14_2.txt", 14, "VIN,C1.1,R1.1")]
        [InlineData("19.txt", 19, "VCC,U1.8,R1.1")]
        [InlineData("19_2.txt", 19, "VIN,R1.1,C1.1")]
        [InlineData("20.txt", 20, "VCC,U1.8,R1.1")]
        [InlineData("20_2.txt", 20, "VIN,R1.1,R2.1")]
        [InlineData("32.txt", 32, "VCC,U1.8,R1.1")]
        [InlineData("32_2.txt", 32, "VIN,C1.1,R1.1")]
        [InlineData("35.txt", 35, "VCC,U1.8,R1.1")]
        [InlineData("35_2.txt", 35, "VIN,C1.1,R1.1")]
        [InlineData("75.txt", 75, "VCC,U1.8,R1.1")]
        [InlineData("75_2.txt", 75, "VIN,R1.A,U1.D_2")]
        [InlineData("85.txt", 85, "VCC,U1.8,R1.1")]
        [InlineData("85_2.txt", 85, "-RST,U1.3,R1.1,C1.1")]
        [InlineData("100.txt", 100, "GND,U1.4,C1.2")]
        [InlineData("100_2.txt", 100, "VIN,R1.1,C1.1")]
        public void DetectsEachSampleFormat(string strFile, int intForm, string strFirstNet)
        {
            // The name is cleared so that no parts file named by another test replaces the parts
            // of this read.
            PrgSub.strPartsFileName = "";
            Assert.Equal(intForm, ReadSlot(1, TestEnv.Sample(strFile)));
            // A read into slot 1 fills arlObjNetLine2 instead of arlObjNetLine.
            Assert.Equal(strFirstNet, (string)PrgSub.arlObjNetLine2[0]);
        }

        // Layouts each reader allows: ";name;" net heads (03), a pin record too short to hold a
        // pin (12), parts before nets (39), and header lines before the first record (08).
        [Theory]
        [InlineData(3, "$PKG\r\nRES ! R0603 ; R1\r\n$NET\r\n;VCC;\r\nU1-8,R1-1,\r\n;OUT;\r\nU1-1,R1-2,\r\n$END\r\n", "VCC,U1.8,R1.1 OUT,U1.1,R1.2")]
        [InlineData(12, "VCC (v,v,U1,,,,,,,,,,8\r\n/v,v,R1,,,,,,,,,,1\r\n/v,v,R2\r\nEND.\r\n", "VCC,U1.8,R1.1")]
        [InlineData(39, "%PART\r\n\\R1\\ \\R0603\\\r\n%NET\r\n\\VCC\\ \\U1\\-\\8\\ \\R1\\-\\1\\\r\n", "VCC,U1.8,R1.1")]
        [InlineData(8, "AMB_R_2003 @  1\r\n\"VCC\" : POWER : \"10k\" :: \"R1\" : \"1\" ::::;\r\n\"VCC\" : POWER : \"\" :: \"U1\" : \"8\" ::::;\r\n", "VCC,R1.1,U1.8")]
        public void ReadsEveryNetOfTheReadersLayouts(int intForm, string strText, string strNets)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "smartnet-layout-" + intForm + ".txt");
            File.WriteAllText(strFile, strText);
            Assert.Equal(strNets, ReadAs(strFile, intForm));
        }

        // The line list of a net has the name's line and then one line for each pin.
        [Fact]
        public void ReaderKeepsTheLineOfEveryPin()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "smartnet-lines-24.net");
            File.WriteAllText(strFile, "(\r\nVCC\r\nU1-8\r\nR1-1\r\n)\r\n");
            Assert.Equal("VCC,U1.8,R1.1", ReadAs(strFile, 24));
            Assert.Equal(new ArrayList { "2,3,4" }, PrgSub.arlObjNetRef);
        }

        [Fact]
        public void PlainTextIsNoNetlist()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "smartnet-plain.txt");
            File.WriteAllText(strFile, "Dear reader, this is a plain letter without any netlist in it.\r\n");
            Assert.Equal(-1, ReadSlot(0, strFile));
        }

        [Fact]
        public void PartsFileReplacesTheNetlistParts()
        {
            // The parts file is read before the netlist, so its parts take the place of the
            // netlist's parts.
            PrgSub.strPartsFileName = TestEnv.Sample("85.parts.txt");
            Assert.True(PrgSub.PartsRead(0));
            try
            {
                Assert.Equal(85, ReadSlot(0, TestEnv.Sample("85.txt")));
            }
            finally { PrgSub.strPartsFileName = ""; }
            // The part comes from the parts file, with its third field empty.
            Assert.Contains("U1,SOIC8,", PrgSub.arlObjPartsLine.ToArray());
            Assert.Equal(3, PrgSub.arlObjNetLine.Count);
        }

        [Fact]
        public void FormatWithoutReaderStillEndsTheChain()
        {
            // Format 13 has no reader. The call returns at once with intThreadPrc at 1 and no
            // nets, and nothing is left alive.
            PrgSub.NetListToObj(0, 13, 1);
            Assert.False(Convert.bolConvAlive);
            Assert.Equal(1, PrgSub.intThreadPrc);
            Assert.Empty(PrgSub.arlObjNetLine);
            PrgSub.intThreadPrc = 0;
        }
    }
}
