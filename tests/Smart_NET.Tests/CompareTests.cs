/*
 * Tests the netlist comparison. Most cases put two net lists straight into PrgSub.arlObjNetLine
 * and arlObjNetLine2 and read FormComp's records from arlCompLog. Others run frmMain's read steps,
 * save and reload a result, or write the text report. As the expected arrays show, N starts a net
 * (two names joined by a comma when they differ). S lists pins found in both files; 1 and 2 list
 * pins found only in file 1 or only in file 2. Dispose reloads stored settings so that the options
 * changed here don't persist.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smart_NET.Tests
{
    /// <summary>
    /// All comparison state is static, so these tests must not run in parallel.
    /// </summary>
    [CollectionDefinition("CompareTests", DisableParallelization = true)]
    public class CompareTestsCollection { }

    /// <summary>
    /// Comparison of two netlists (btnCmp → NetListComp1/2 → NetListComp): test-pin exclusion,
    /// FormComp's records in arlCompLog, and the saved .snc result shown again by frmComp.
    /// </summary>
    [Collection("CompareTests")]
    public class CompareTests : IDisposable
    {
        public CompareTests()
        {
            TestEnv.Init();
            PrgEnv.GetRegAll();
            // English, because the asserted log and warning texts are the English ones.
            PrgEnv.intLanguage = 0;
            PrgEnv.intCmpLayoutMode = 0;
            // 1 pairs nets only when all their pins agree.
            // RenamedNetPairsByAllPinsAndIsADifference switches to 2, where one shared pin is
            // enough, and 0 ignores net names entirely.
            PrgEnv.intCmpNetPinSame = 1;
            // Upper and lower case are told apart unless a test turns this off.
            PrgEnv.bolCmpAlbDst = true;
            PrgEnv.strOptTestPin = "";
            PrgSub.arlTestPinLog.Clear();
        }

        public void Dispose()
        {
            PrgEnv.GetRegAll();
        }

        private static string[] Comp(string[] strNet1, string[] strNet2)
        {
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine.AddRange(strNet1);
            PrgSub.arlObjNetLine2.Clear();
            PrgSub.arlObjNetLine2.AddRange(strNet2);
            PrgSub.FormComp();
            // A typed array lets the assertions compare it with string[] literals.
            return (string[])PrgSub.arlCompLog.ToArray(typeof(string));
        }

        // Reads a file as CmpFile1Read/CmpFile2Read do, then lets the chain's read run to its state.
        private static int Read(int intSlot, string strFile, int intNextPrc)
        {
            Assert.True(PrgSub.FormRead(intSlot, strFile));
            int intForm = ReadTests.FormKaisekiAnswering(intSlot);
            PrgSub.NetListToObj(intSlot, intForm, intNextPrc);
            // NetListToObj may leave work on Convert.thrConv. Joining it ensures that work has
            // finished before NetListToObjAfter runs here.
            if (Convert.thrConv != null) Convert.thrConv.Join();
            PrgSub.NetListToObjAfter();
            // The chain must have reached the step that was passed in. Resetting to 0 lets the
            // next read start fresh.
            Assert.Equal(intNextPrc, PrgSub.intThreadPrc);
            PrgSub.intThreadPrc = 0;
            return intForm;
        }

        [Fact]
        public void ComparesTwoFilesThroughTheChain()
        {
            string strFile2 = Path.Combine(Path.GetTempPath(), "smartnet-cmp2.txt");
            File.WriteAllText(strFile2, "$PKG\r\nRES ! R0603 ; R1,R2,R3\r\nLM358 ! SOIC8 ; U1\r\n$NET\r\n" +
                "VCC ; U1-8, R1-1\r\nOUT ; U1-1, R1-2, R3-1\r\nGND ; U1-4, R2-2\r\nIN ; U1-3, R3-2\r\n$END\r\n");
            // R1.1 is in both files, so excluding it gives File1=1, File2=1 and drops it from both
            // VCC nets.
            PrgEnv.strOptTestPin = "R1.1";
            using (frmMain f = new frmMain())
            {
                PrgSub.intCmpForm1 = Read(0, TestEnv.Sample("85.txt"), 13);
                Assert.True((bool)TestEnv.Call(f, "NetListComp1"));
                PrgSub.intCmpForm2 = Read(1, strFile2, 14);
                Assert.True((bool)TestEnv.Call(f, "NetListComp2"));
                PrgSub.intThreadPrc = 0;
            }
            Assert.Equal(3, PrgSub.intCmpForm2);
            PrgSub.CompTestPinExclusion();
            PrgSub.FormComp();
            // VCC keeps only U1.8 in common. OUT shares U1.1 and R1.2 and differs in R2.1 against
            // R3.1. IN exists only in file 2, so its name follows a comma and its file-1 record is
            // empty.
            Assert.Equal(new[] { "NVCC", "SU1.8", "NOUT", "SU1.1,R1.2", "1R2.1", "2R3.1", "NGND", "SU1.4,R2.2",
                "N,IN", "1", "2U1.3,R3.2" }, PrgSub.arlCompLog.ToArray());
            Assert.False(PrgSub.bolCmpSeihi);
            Assert.Equal("Test PIN was excluded (File1=1, File2=1) : R1.1", PrgSub.arlTestPinLog[0]);
        }

        [Fact]
        public void SavedResultLoadsIntoTheSameWindow()
        {
            PrgSub.strFileName1 = @"C:\work\a.csv";
            PrgSub.intCmpForm1 = 85;
            PrgSub.intFile1PinSuu = 7;
            PrgSub.strFileName2 = @"C:\work\b.net";
            PrgSub.intCmpForm2 = 3;
            PrgSub.arlErrorLog1.Clear();
            PrgSub.arlErrorLog2.Clear();
            // This entry comes back from the saved file with a leading space, as asserted below.
            PrgSub.arlErrorLog2.Add("Multiple PIN : U1.1 (A / B)");
            PrgSub.arlTestPinLog.Add("Test PIN was excluded (File1=1, File2=0) : TP1.1");
            // Net A shares U1.1, has U1.2 only in file 1 and U1.3 only in file 2; net B exists
            // only in file 1.
            string[] strLog = Comp(new[] { "A,U1.1,U1.2", "B,U2.1" }, new[] { "A,U1.1,U1.3" });
            Compare.intCmpLayoutMode = 0;
            Compare.strCompDatFile = Path.Combine(Path.GetTempPath(), "smartnet-cmp.snc");
            Compare.CompDatWrite();

            PrgSub.arlCompLog.Clear();
            PrgSub.arlErrorLog2.Clear();
            PrgSub.arlTestPinLog.Clear();
            // These are cleared or flipped so the assertions show that CompDatRead restored them
            // from the file.
            PrgSub.bolCmpSeihi = true;
            PrgSub.strFileName1 = "";
            Assert.True(Compare.CompDatRead());
            Assert.Equal(strLog, PrgSub.arlCompLog.ToArray());
            Assert.False(PrgSub.bolCmpSeihi);
            Assert.Equal(@"C:\work\a.csv", PrgSub.strFileName1);
            Assert.Equal(" Multiple PIN : U1.1 (A / B)", PrgSub.arlErrorLog2[0]);
            using (frmComp fComp = new frmComp())
            {
                fComp.intMode = 1;
                fComp.Show();
                DataGridView dgv = TestEnv.Field<DataGridView>(fComp, "dataGridViewComp");
                string strRows = "";
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    strRows += r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value + ";";
                }
                // Each row is net, pin, file-1 mark, file-2 mark. '*' marks a differing pin, 'o'
                // present and 'x' absent. B, missing from file 2, shows "Nothing" on its net row
                // and "-" for its pin.
                Assert.Equal("A|||;|U1.1|o|o;|*U1.2|o|x;|*U1.3|x|o;B|||Nothing;|*U2.1|o|-;", strRows);
                Assert.Contains("Test PIN was excluded", TestEnv.Field<TextBox>(fComp, "txtWarning").Text);
                Assert.Equal("a.csv", TestEnv.Field<Label>(fComp, "lblFile1").Text);
                fComp.Close();
            }
        }

        [Fact]
        public void IdenticalFilesHaveNoDifference()
        {
            PrgEnv.intCmpLayoutMode = 2;
            // Net order and pin order don't matter. Mode 2 keeps only differing nets, so identical
            // lists leave nothing.
            Assert.Empty(Comp(new[] { "VCC,U1.8,R1.1", "OUT,U1.1,R1.2" }, new[] { "OUT,R1.2,U1.1", "VCC,R1.1,U1.8" }));
            Assert.True(PrgSub.bolCmpSeihi);
        }

        [Fact]
        public void LayoutModeKeepsOnlyMatchingOrOnlyDifferingNets()
        {
            string[] strNet1 = { "VCC,U1.8,R1.1", "OUT,U1.1,R1.2" };
            string[] strNet2 = { "VCC,U1.8,R1.1", "OUT,U1.1,R2.1" };
            PrgEnv.intCmpLayoutMode = 1;
            // Mode 1 keeps only the fully matching VCC. bolCmpSeihi is still false because OUT
            // differs.
            Assert.Equal(new[] { "NVCC", "SU1.8,R1.1" }, Comp(strNet1, strNet2));
            Assert.False(PrgSub.bolCmpSeihi);
            PrgEnv.intCmpLayoutMode = 2;
            Assert.Equal(new[] { "NOUT", "1R1.2", "2R2.1" }, Comp(strNet1, strNet2));
        }

        [Fact]
        public void RenamedNetPairsByAllPinsAndIsADifference()
        {
            // Every pin agrees, so the nets pair even though the names differ, and the rename
            // alone counts as a difference.
            Assert.Equal(new[] { "NN1,N2", "SU1.1,R1.1" }, Comp(new[] { "N1,U1.1,R1.1" }, new[] { "N2,R1.1,U1.1" }));
            Assert.False(PrgSub.bolCmpSeihi);
            // One differing pin: all-pin agreement keeps the nets apart, one-pin agreement pairs them.
            string[] strNet1 = { "N1,U1.1,R1.1" };
            string[] strNet2 = { "N2,U1.1,R2.1" };
            Assert.Equal(new[] { "NN1", "1U1.1,R1.1", "2", "N,N2", "1", "2U1.1,R2.1" }, Comp(strNet1, strNet2));
            PrgEnv.intCmpNetPinSame = 2;
            Assert.Equal(new[] { "NN1,N2", "SU1.1", "1R1.1", "2R2.1" }, Comp(strNet1, strNet2));
        }

        [Fact]
        public void WithoutNetNameCheckSwappedNamesAgree()
        {
            PrgEnv.intCmpNetPinSame = 0;
            // With names ignored, file 1's A pairs with file 2's B by their pins; no difference
            // remains.
            Assert.Equal(new[] { "NA,B", "SU1.1,U2.1", "NB,A", "SU1.2,U2.2" },
                Comp(new[] { "A,U1.1,U2.1", "B,U1.2,U2.2" }, new[] { "A,U1.2,U2.2", "B,U1.1,U2.1" }));
            Assert.True(PrgSub.bolCmpSeihi);
        }

        [Fact]
        public void CaseCountsOnlyWhenDistinguished()
        {
            string[] strNet1 = { "gnd,u1.4,R2.2" };
            string[] strNet2 = { "GND,U1.4,r2.2" };
            PrgEnv.bolCmpAlbDst = false;
            // With case ignored, the file-1 spellings are logged and nothing differs.
            Assert.Equal(new[] { "Ngnd", "Su1.4,R2.2" }, Comp(strNet1, strNet2));
            Assert.True(PrgSub.bolCmpSeihi);
            PrgEnv.bolCmpAlbDst = true;
            Assert.Contains("2U1.4,r2.2", Comp(strNet1, strNet2));
            Assert.False(PrgSub.bolCmpSeihi);
        }

        [Fact]
        public void TestPinsLeaveBothFilesAndAreReported()
        {
            // Surrounding spaces are trimmed and case is ignored, so tp1.1 matches TP1.1. TP1.10
            // stays because whole pins are compared. TPN remains as a net with no pins.
            PrgEnv.strOptTestPin = " tp1.1, TP2.1 ";
            PrgEnv.bolCmpAlbDst = false;
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine.AddRange(new[] { "VCC,U1.8,TP1.1,TP1.10", "TPN,TP2.1" });
            PrgSub.arlObjNetLine2.Clear();
            PrgSub.arlObjNetLine2.AddRange(new[] { "VCC,U1.8,TP1.10" });
            PrgSub.CompTestPinExclusion();
            Assert.Equal(new ArrayList { "VCC,U1.8,TP1.10", "TPN" }, PrgSub.arlObjNetLine);
            Assert.Equal(new ArrayList { "VCC,U1.8,TP1.10" }, PrgSub.arlObjNetLine2);
            Assert.Equal(new ArrayList { "Test PIN was excluded (File1=2, File2=0) : tp1.1,TP2.1" }, PrgSub.arlTestPinLog);
            PrgSub.FormComp();
            Assert.True(PrgSub.bolCmpSeihi);
        }

        [Fact]
        public void EarthGroupsOfFile1SurviveFile2()
        {
            // File 1 keeps GND and AGND apart, while file 2 joins them in one GND. Only file 1
            // records the joint, and Warning reports it as one-point earthing.
            PrgEnv.bolEarthEnable = true;
            PrgEnv.strEarthNets = "GND,AGND";
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine.AddRange(new[] { "GND,U1.4", "AGND,U2.4" });
            PrgSub.arlObjNetLine2.Clear();
            PrgSub.arlObjNetLine2.AddRange(new[] { "GND,U1.4,U2.4" });
            using (frmMain f = new frmMain())
            {
                Assert.True((bool)TestEnv.Call(f, "NetListComp1"));
                Assert.True((bool)TestEnv.Call(f, "NetListComp2"));
            }
            Assert.Equal("GND,AGND", Compare.strEarthJoint1);
            Assert.Equal("", Compare.strEarthJoint2);
            Compare.Warning();
            Assert.Contains("One point Earthing of File1.=>GND(=AGND)", Compare.arlWarning.ToArray());
        }

        // A net name longer than the report's 55-byte column still leaves the whole report.
        [Fact]
        public void LongNetNameKeepsTheLogWhole()
        {
            // A fresh directory ensures that exactly one log file is found afterwards.
            string strDir = Path.Combine(Path.GetTempPath(), "smartnet-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            PrgEnv.strCmpTxOutFilePath = strDir;
            // 60 characters, more than the 55-byte column.
            string strLong = new string('L', 60);
            Comp(new[] { strLong + ",U1.1", "B,U2.1" }, new[] { strLong + ",U1.1", "B,U2.2" });
            Compare.intCmpLayoutMode = 0;
            Compare.CompLogWrite();
            // The report's name is joined with '\', which Mono keeps in the file name.
            string[] strLogs = Directory.GetFiles(strDir, "*.log");
            // Falls back to files next to the directory whose names start with its name, where a
            // '\'-joined name ends up.
            if (strLogs.Length == 0) strLogs = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(strDir) + "*.log");
            string[] strLines = File.ReadAllLines(Assert.Single(strLogs));
            Assert.Contains(strLines, strLine => strLine.StartsWith(strLong + " "));
            Assert.Contains(strLines, strLine => strLine.StartsWith("B "));
            // Reset so that later tests don't write reports into the temporary directory.
            PrgEnv.strCmpTxOutFilePath = "";
        }
    }
}
