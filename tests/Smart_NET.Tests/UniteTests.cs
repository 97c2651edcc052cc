/*
 * Tests uniting two netlists and separating a united one through frmMain, plus the refusals in the
 * steps the unite and separate chains call. MainWindow opens the main window in a given mode with
 * "f2" as the unite header; file-2 pins then carry the tag "+f2+". Button handlers only start a
 * chain; RunChain then drives the main timer's states until PrgSub.intThreadPrc is back to 0.
 * DialogCloser closes the message boxes and dialogs those steps open, so no test waits on a modal
 * window. Results are checked with ReadTests.ReadSlot on the written files and with
 * PrgSub.arlObjNetLine.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smart_NET.Tests
{
    public class UniteTests
    {
        // Runs the main timer's job states as the program does, until the chain is idle. Message
        // boxes and other dialogs the chain opens are closed as they appear.
        internal static void RunChain(frmMain f)
        {
            Timer timClose = DialogCloser();
            // At most 20 ticks; if the chain is still busy after that, the assert below fails
            // instead of the loop running on.
            for (int intI = 0; intI < 20 && PrgSub.intThreadPrc != 0; intI++)
            {
                // Waits for the conversion thread so the next tick sees its finished result.
                if (Convert.thrConv != null) Convert.thrConv.Join();
                // The handler is called directly, so the test does not wait for the real timer's
                // interval.
                TestEnv.Call(f, "timMain_Tick", null, EventArgs.Empty);
                Application.DoEvents();
            }
            timClose.Stop();
            Assert.Equal(0, PrgSub.intThreadPrc);
        }

        internal static Timer DialogCloser()
        {
            // A Windows Forms timer ticks on the UI thread, also inside modal message loops, so it
            // can close a dialog that blocks the chain.
            Timer timClose = new Timer();
            timClose.Interval = 200;
            timClose.Tick += delegate
            {
                // The list is copied because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form fOpen in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // frmMain and frmMsg are left open; every other open form is closed.
                    if (!(fOpen is frmMain) && !(fOpen is frmMsg)) { fOpen.Close(); }
                }
            };
            timClose.Start();
            return timClose;
        }

        internal static frmMain MainWindow(int intMode)
        {
            TestEnv.Init();
            // The header becomes the pin tag, as in "+f2+R1.1" below.
            PrgEnv.strUniteHeader = "f2";
            frmMain f = new frmMain();
            f.Show();
            Application.DoEvents();
            // Mode 4 is used for the unite tests and mode 5 for separation.
            f.MenuChange(intMode);
            return f;
        }

        private static void SelectForm(ComboBox cmb, int intForm)
        {
            // The form number is mapped to its form name through strIdxToForm, then to that name's
            // combo list index through htbFormToLstIdx.
            cmb.SelectedIndex = (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[intForm]];
        }

        [Fact]
        public void UnitesTwoNetlists()
        {
            string strOut = Path.Combine(Path.GetTempPath(), "smartnet-unite.csv");
            // Deleting old output keeps a file from an earlier run from passing the asserts.
            File.Delete(strOut);
            using (frmMain f = MainWindow(4))
            {
                TestEnv.Field<TextBox>(f, "txtUntFileName1").Text = TestEnv.Sample("03.txt");
                f.UntFile1Read();
                TestEnv.Field<TextBox>(f, "txtUntFileName2").Text = TestEnv.Sample("20_2.txt");
                f.UntFile2Read();
                SelectForm(TestEnv.Field<ComboBox>(f, "cmbUntForm"), 85);
                TestEnv.Field<TextBox>(f, "txtUntFileName").Text = strOut;
                TestEnv.Call(f, "btnUnite_Click", null, EventArgs.Empty);
                RunChain(f);
            }
            // Slot 0 of the output holds form 85, the one selected above.
            Assert.Equal(85, ReadTests.ReadSlot(0, strOut));
            // Checked right after ReadSlot on the output: file-1 pins such as U1.8 keep their
            // names, while file-2 pins get the "+f2+" tag.
            string strNets = string.Join(" ", (string[])PrgSub.arlObjNetLine.ToArray(typeof(string)));
            Assert.Contains("U1.8", strNets);
            Assert.Contains("+f2+R1.1", strNets);
            Assert.Contains("GND,+f2+R1.2,+f2+R2.2", strNets);
        }

        [Fact]
        public void SeparatesAUnitedNetlist()
        {
            string strIn = Path.Combine(Path.GetTempPath(), "smartnet-united.net");
            // Untagged pins belong to file 1 and "+f2+" pins to file 2; the U1/8 form is read as
            // U1.8.
            File.WriteAllText(strIn, "PARTS\r\nNETS\r\nVCC = U1/8 R1/1 +f2+C1/1\r\nGND = +f2+C1/2 +f2+R5/2\r\n%END\r\n");
            string strOut1 = Path.Combine(Path.GetTempPath(), "smartnet-sep1.net");
            string strOut2 = Path.Combine(Path.GetTempPath(), "smartnet-sep2.net");
            File.Delete(strOut1);
            File.Delete(strOut2);
            using (frmMain f = MainWindow(5))
            {
                TestEnv.Field<TextBox>(f, "txtSepFileName").Text = strIn;
                f.SepFileRead();
                SelectForm(TestEnv.Field<ComboBox>(f, "cmbSepForm1"), 3);
                SelectForm(TestEnv.Field<ComboBox>(f, "cmbSepForm2"), 20);
                TestEnv.Field<TextBox>(f, "txtSepFileName1").Text = strOut1;
                TestEnv.Field<TextBox>(f, "txtSepFileName2").Text = strOut2;
                TestEnv.Call(f, "btnSeparation_Click", null, EventArgs.Empty);
                RunChain(f);
            }
            // arlObjNetLine is checked right after each ReadSlot, so it holds the file just read:
            // file 1 gets the untagged pins, and file 2 gets the tagged pins with the tag removed.
            Assert.Equal(3, ReadTests.ReadSlot(0, strOut1));
            Assert.Equal(new System.Collections.ArrayList { "VCC,U1.8,R1.1" }, PrgSub.arlObjNetLine);
            Assert.Equal(20, ReadTests.ReadSlot(0, strOut2));
            string strNets = string.Join(" ", (string[])PrgSub.arlObjNetLine.ToArray(typeof(string)));
            Assert.Contains("VCC,C1.1", strNets);
            Assert.Contains("GND,C1.2,R5.2", strNets);
        }
    
        // Cancel at the pin-check dialog gives the button back, so the user can unite or separate again.
        [Fact]
        public void CancelAtThePinCheckGivesTheButtonBack()
        {
            using (frmMain f = MainWindow(4))
            {
                Timer timClose = DialogCloser();
                string strStuck = "";
                // Each step runs with its button disabled. It must return false and enable the
                // button again; failures are collected so one assert names all of them.
                foreach (string strStep in new[] { "NetListUnite2", "NetListSep2", "NetListSep3" })
                {
                    // Cleared so error entries from an earlier step do not affect this one.
                    PrgSub.arlErrorLog.Clear();
                    PrgSub.arlObjNetLine.Clear();
                    // U1.1 is in two nets, so the pin check opens its dialog, and DialogCloser
                    // closes it as a cancel.
                    PrgSub.arlObjNetLine.AddRange(new[] { "N1,U1.1,U2.1", "N2,U1.1,R1.1" });
                    Button btn = TestEnv.Field<Button>(f, strStep == "NetListUnite2" ? "btnUnite" : "btnSeparation");
                    btn.Enabled = false;
                    if ((bool)TestEnv.Call(f, strStep) || !btn.Enabled) strStuck += strStep + " ";
                }
                timClose.Stop();
                Assert.Equal("", strStuck);
            }
        }

        // A '+' of the user's own in a pin would be read as the tag: uniting refuses file 1 and
        // file 2 such pins, and separating refuses a pin that splits on '+' into other than 1 or 3.
        [Fact]
        public void PlusInPinsRefusesUniteAndSeparation()
        {
            using (frmMain f = MainWindow(4))
            {
                Timer timClose = DialogCloser();
                // "R+1.1" is a file-1 pin with a '+', so uniting refuses.
                PrgSub.arlObjNetLine.Clear(); PrgSub.arlObjNetLine.Add("VCC,U1.8,R+1.1");
                PrgSub.arlObjNetLineWork.Clear(); PrgSub.arlObjNetLineWork.Add("VCC,C1.1");
                Assert.False((bool)TestEnv.Call(f, "NetListUnite1"));
                PrgSub.arlObjNetLine.Clear(); PrgSub.arlObjNetLine.Add("VCC,U1.8");
                PrgSub.arlObjNetLineWork.Clear(); PrgSub.arlObjNetLineWork.Add("VCC,C+1.1");
                Assert.False((bool)TestEnv.Call(f, "NetListUnite1"));
                PrgSub.arlObjNetLineWork.Clear(); PrgSub.arlObjNetLineWork.Add("VCC,C1.1");
                // With no '+' in either file, uniting succeeds and adds the tagged file-2 pin to
                // the VCC net of file 1.
                Assert.True((bool)TestEnv.Call(f, "NetListUnite1"));
                Assert.Equal("VCC,U1.8,+f2+C1.1", (string)PrgSub.arlObjNetLine[0]);
                // "+f2+C1.1" splits on '+' into 3 parts ("", "f2", "C1.1") and "R1+x.1" into 2, so
                // separation refuses the line.
                PrgSub.arlObjNetLine.Clear(); PrgSub.arlObjNetLine.Add("VCC,U1.8,+f2+C1.1,R1+x.1");
                Assert.False((bool)TestEnv.Call(f, "NetListSep1"));
                timClose.Stop();
            }
        }
    }
}
