/*
 * Builds a borderless-looking white splash entirely in its constructor, with no designer code, and
 * starts a timer there. The form closes on a timer tick or on a click on the form or any label.
 * Both paths go through frmOpening_Close, which stops the timer before closing. Every exception is
 * swallowed, so creating or closing the splash never throws to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
    /// <summary>
    /// Start-up splash: program name, version and copyright, as the start panel shows them.
    /// It closes itself after a few seconds or on a click, and never throws.
    /// </summary>
    public class frmOpening : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblPrgName;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Timer timClose;

        /// <summary>
        /// PrgSub.strVersion and strCopyRight are read here at construction, so they must be set
        /// before the splash is created.
        /// </summary>
        public frmOpening()
        {
            try
            {
                this.lblPrgName = new System.Windows.Forms.Label();
                this.lblVer = new System.Windows.Forms.Label();
                this.lblCopyRight = new System.Windows.Forms.Label();
                this.timClose = new System.Windows.Forms.Timer();
                this.lblPrgName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                this.lblPrgName.Location = new System.Drawing.Point(16, 24);
                this.lblPrgName.Size = new System.Drawing.Size(268, 21);
                this.lblPrgName.Text = "Smart-NET";
                this.lblPrgName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblVer.Location = new System.Drawing.Point(16, 56);
                this.lblVer.Size = new System.Drawing.Size(268, 17);
                this.lblVer.Text = "Version " + PrgSub.strVersion;
                this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblCopyRight.Location = new System.Drawing.Point(16, 81);
                this.lblCopyRight.Size = new System.Drawing.Size(268, 32);
                this.lblCopyRight.Text = "Copyright " + PrgSub.strCopyRight;
                this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 2500 ms counts from the Start call at the end of this constructor, not from when
                // the form appears. A splash shown 1 s after creation is visible for about 1.5 s.
                // Ticks arrive through the UI message loop, so they fire only while one runs.
                this.timClose.Interval = 2500;
                this.timClose.Tick += new System.EventHandler(this.frmOpening_Close);
                this.lblPrgName.Click += new System.EventHandler(this.frmOpening_Close);
                this.lblVer.Click += new System.EventHandler(this.frmOpening_Close);
                this.lblCopyRight.Click += new System.EventHandler(this.frmOpening_Close);
                // Clicks on a label do not reach the form's Click event, which is why each label
                // is wired to the same close handler.
                this.Click += new System.EventHandler(this.frmOpening_Close);
                this.ClientSize = new System.Drawing.Size(300, 130);
                this.Controls.Add(this.lblPrgName);
                this.Controls.Add(this.lblVer);
                this.Controls.Add(this.lblCopyRight);
                this.BackColor = System.Drawing.Color.White;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                // With no control box and an empty title there is no close button, leaving the
                // timer and a click as the ways to close it.
                this.ControlBox = false;
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Name = "frmOpening";
                this.Text = "";
                this.timClose.Start();
            }
            catch
            {
            }
        }

        private void frmOpening_Close(object sender, EventArgs e)
        {
            try
            {
                // Stopping first keeps a tick that comes after a click from calling Close a second
                // time on the closed form.
                this.timClose.Stop();
                this.Close();
            }
            catch
            {
            }
        }
    }
}
