/*
 * Drives frmMain's conversion checks end to end by calling its NetListConv1 through TestEnv.Call
 * on a shown main window. A timer answers the modal frmErr or frmPinNum that the call opens. Other
 * tests call PrgSub's CheckPin, FormConvAPinToNPin and CheckLicense directly on the shared net
 * lists. Everything touched is static PrgEnv/PrgSub state: the constructor resets licence and list
 * state before each test, and Dispose turns the options back off.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace Smart_NET.Tests
{
    /// <summary>
    /// Tests in this collection share static PrgEnv/PrgSub fields and must not run at the same
    /// time.
    /// </summary>
    [CollectionDefinition("CheckTests", DisableParallelization = true)]
    public class CheckTestsCollection { }

    /// <summary>
    /// The checks that run before a converted file is written (frmMain.NetListConv1): trial pin
    /// limit, pin checks with frmErr, same-net joining and letter-pin renumbering with frmPinNum.
    /// The main window is started as a fresh machine starts it, so the trial is in force.
    /// </summary>
    [Collection("CheckTests")]
    public class CheckTests : IDisposable
    {
        private frmMain f;

        public CheckTests()
        {
            TestEnv.Init();
            // The settings are loaded first so that the trial-state assignments below override
            // whatever was stored.
            PrgEnv.GetRegAll();
            f = new frmMain();
            f.Show();
            // Processes the messages queued by showing the window before the test changes any
            // state.
            Application.DoEvents();
            // Mono keeps one registry per user, so a licence stored on this machine would show
            // here: start from a fresh machine's trial state (no licence, no free runs left).
            PrgEnv.intLicenseVer = 0;
            PrgEnv.intLicenseDt = 0;
            PrgEnv.bolFltEnable = false;
            PrgEnv.int10FreeCntIdx = 0;
            // Clears lists that earlier tests in the same process may have filled.
            PrgSub.arlObjNetLine.Clear();
            PrgSub.arlObjNetLine2.Clear();
            PrgSub.arlErrorLog.Clear();
        }

        public void Dispose()
        {
            // Turns off the options individual tests switch on and restores same-net handling to
            // 1, so the next test starts from the same defaults.
            PrgEnv.bolOptAPinConv = false;
            PrgEnv.bolChkPinKigo = false;
            PrgEnv.bolChkPinSingle = false;
            PrgEnv.intSameNet = 1;
            PrgEnv.intLicenseDt = 0;
            PrgEnv.bolFltEnable = false;
            PrgEnv.int10FreeCntIdx = 0;
            f.Close();
            f.Dispose();
        }

        private static void Nets(ArrayList arl, params string[] strLines)
        {
            // The argument is one of PrgSub's shared lists, so it is refilled in place rather than
            // replaced.
            arl.Clear();
            arl.AddRange(strLines);
        }

        // Runs NetListConv1 while a timer handles the dialog of type T that it opens.
        private bool Conv1<T>(Action<T> actDialog) where T : Form
        {
            // NetListConv1 blocks in the dialog's modal loop. A Windows Forms timer still ticks
            // inside that loop, so this handler can find the dialog in Application.OpenForms and
            // press its buttons. If no dialog of type T opens, the timer is simply stopped after
            // the call.
            Timer tim = new Timer();
            tim.Interval = 200;
            tim.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is T)
                    {
                        // Stopped before acting so the handler can't fire again and handle the
                        // same dialog twice while it closes.
                        tim.Stop();
                        actDialog((T)frm);
                        return;
                    }
                }
            };
            tim.Start();
            bool bolRet = (bool)TestEnv.Call(f, "NetListConv1");
            tim.Stop();
            return bolRet;
        }

        [Fact]
        public void DuplicatedPinShowsCheckDialogAndCancelStopsConversion()
        {
            // U1.1 sits in both N1 and N2; this duplicate is what makes the pin check open frmErr.
            Nets(PrgSub.arlObjNetLine, "N1,U1.1,U2.1", "N2,U1.1,R1.1");
            string strShown = null;
            bool bolRet = Conv1<frmErr>(d =>
            {
                strShown = TestEnv.Field<TextBox>(d, "txtErr").Text;
                TestEnv.Field<Button>(d, "btnCancel").PerformClick();
            });
            Assert.False(bolRet);
            Assert.Equal("Multiple PIN : U1.1 (N1 / N2)", strShown);
            // After the cancel, the convert button must be usable again.
            Assert.True(TestEnv.Field<Button>(f, "btnHenkan").Enabled);
        }

        [Fact]
        public void PermissionLetsTheUserJoinSameNamedNets()
        {
            PrgEnv.intSameNet = 1;
            // GND appears twice. With chkSameNet ticked the lines join at the first one's place,
            // and the repeated R1.2 is kept once: "GND,U1.7,R1.2" plus U2.7.
            Nets(PrgSub.arlObjNetLine, "GND,U1.7,R1.2", "VCC,U1.14", "GND,U2.7,R1.2");
            bool bolRet = Conv1<frmErr>(d =>
            {
                TestEnv.Field<CheckBox>(d, "chkSameNet").Checked = true;
                TestEnv.Field<Button>(d, "btnOk").PerformClick();
            });
            Assert.True(bolRet);
            Assert.Equal(new object[] { "GND,U1.7,R1.2,U2.7", "VCC,U1.14" }, PrgSub.arlObjNetLine.ToArray());
        }

        [Fact]
        public void LetterPinNumbersFromTheDialogReachTheNetlist()
        {
            PrgEnv.bolOptAPinConv = true;
            // With bolOptAPinConv on, the letter pins B, C and E of Q1 each get a row. Values are
            // set on the cells directly, and btnOk_Click's EndEdit leaves them intact.
            Nets(PrgSub.arlObjNetLine, "N1,Q1.B,R1.1", "N2,Q1.C,R1.2", "N3,Q1.E,R2.1,R2.2");
            int intRows = 0;
            bool bolRet = Conv1<frmPinNum>(d =>
            {
                DataGridView grd = TestEnv.Field<DataGridView>(d, "dataGridViewPinNum");
                intRows = grd.Rows.Count;
                grd.Rows[0].Cells[2].Value = "1";
                grd.Rows[1].Cells[2].Value = "2";
                grd.Rows[2].Cells[2].Value = "3";
                TestEnv.Field<Button>(d, "btnOk").PerformClick();
            });
            Assert.True(bolRet);
            Assert.Equal(3, intRows);
            // strPinNum holds old,new pairs per pin, and each net line now carries the new number.
            Assert.Equal("Q1.B,Q1.1,Q1.C,Q1.2,Q1.E,Q1.3", PrgSub.strPinNum);
            Assert.Equal(new object[] { "N1,Q1.1,R1.1", "N2,Q1.2,R1.2", "N3,Q1.3,R2.1,R2.2" }, PrgSub.arlObjNetLine.ToArray());
        }

        [Fact]
        public void CancelledPinDialogStopsConversionAndLeavesNoPairs()
        {
            PrgEnv.bolOptAPinConv = true;
            Nets(PrgSub.arlObjNetLine, "N1,Q1.B,R1.1");
            // Cancel leaves frmPinNum.bolRet false, so its FormClosing empties strPinNum and the
            // net line keeps Q1.B.
            bool bolRet = Conv1<frmPinNum>(d => TestEnv.Field<Button>(d, "btnCancel").PerformClick());
            Assert.False(bolRet);
            Assert.Equal("", PrgSub.strPinNum);
            Assert.Equal("N1,Q1.B,R1.1", PrgSub.arlObjNetLine[0]);
        }

        [Fact]
        public void CheckPinReportsAllFourFindingsForFile2()
        {
            PrgEnv.bolChkPinKigo = true;
            PrgEnv.bolChkPinSingle = true;
            PrgEnv.intSameNet = 0;
            // The stale entry is absent from the expected list, showing that CheckPin(3) clears
            // arlErrorLog2 before collecting.
            PrgSub.arlErrorLog2.Add("old finding");
            Nets(PrgSub.arlObjNetLine2, "A,U1.1,U1.X", "B,R1.1", "C,R2.1", "C,R2.2", "D,U1.1,R3.1");
            Assert.False(PrgSub.CheckPin(3));
            Assert.Equal(new object[] {
                "PIN number alphabet : U1.X (A)",
                "Multiple NET : C",
                "Multiple PIN : U1.1 (A / D)",
                "Only one PIN : B (R1.1)" }, PrgSub.arlErrorLog2.ToArray());
            // One name, C, is used by two nets.
            Assert.Equal(1, PrgSub.intSameNetCnct);
            // Passes while arlObjNetLine is still empty from the constructor.
            Assert.True(PrgSub.CheckPin(1));
        }

        [Fact]
        public void ApplyingAnOddPairListChangesOnlyWholePairsInFile2()
        {
            Nets(PrgSub.arlObjNetLine, "N1,U1.A");
            // "A.B" is a net name, so only the pins after it are scanned. U1.A appears twice but
            // is listed once below.
            Nets(PrgSub.arlObjNetLine2, "A.B,U1.A,U2.1", "N2,U1.B,U1.A");
            PrgSub.FormConvAPinToNPin(3);
            Assert.Equal("U1.A,U1.B", PrgSub.strPinNum);
            // Three entries: only U1.A→U1.1 forms a whole pair. The trailing U1.B has no partner
            // and stays unchanged in file 2's lines.
            PrgSub.strPinNum = "U1.A,U1.1,U1.B";
            PrgSub.FormConvAPinToNPin(4);
            Assert.Equal(new object[] { "A.B,U1.1,U2.1", "N2,U1.B,U1.1" }, PrgSub.arlObjNetLine2.ToArray());
            Assert.Equal("N1,U1.A", PrgSub.arlObjNetLine[0]);
        }

        [Fact]
        public void TrialRefusesMoreThan200Pins()
        {
            // With int10FreeCntIdx 0 below intRunCount, no free run applies, so the pin limit is
            // in force.
            Assert.True(PrgEnv.intRunCount > PrgEnv.int10FreeCntIdx);
            for (int i = 0; i < 100; i++)
            {
                PrgSub.arlObjNetLine.Add("N" + i + ",R" + i + ".1,R" + i + ".2");
            }
            // 100 nets of two pins make exactly 200 pins, which is allowed.
            Assert.True(PrgSub.CheckLicense(0));
            PrgSub.arlObjNetLine2.AddRange(PrgSub.arlObjNetLine);
            PrgSub.arlObjNetLine2.Add("X,U1.1");
            // File 2 holds the same 200 pins plus U1.1, 201 in all, and is refused. File 1 is
            // still accepted on its own count.
            Assert.False(PrgSub.CheckLicense(1));
            Assert.True(PrgSub.CheckLicense(0));
        }

        [Fact]
        public void FreeRunsLiftTheLimitOnlyWhereTheTitleAnnouncesThem()
        {
            for (int i = 0; i < 201; i++)
            {
                PrgSub.arlObjNetLine.Add("N" + i + ",R" + i + ".1");
            }
            // Setting the index equal to intRunCount lets 201 pins pass. A licence date of 2, or
            // bolFltEnable, each withdraws that again.
            PrgEnv.int10FreeCntIdx = PrgEnv.intRunCount;
            Assert.True(PrgSub.CheckLicense(0));
            PrgEnv.intLicenseDt = 2;
            Assert.False(PrgSub.CheckLicense(0));
            PrgEnv.intLicenseDt = 0;
            PrgEnv.bolFltEnable = true;
            Assert.False(PrgSub.CheckLicense(0));
        }
    }
}
