/*
 * Drives the netlist separation panel, the printing of a text file loaded into PrgSub.arlPrtLine,
 * and a timer that both watches licence state and advances multi-step background netlist work. The
 * separation combo boxes and drop panels turn each selection into a form index held in
 * PrgSub.intSepForm, PrgEnv.intSepForm1 and PrgEnv.intSepForm2, and enable btnSeparation only when
 * all three indices and all three file names are set. btnSeparation_Click starts the chain with
 * step code 31. Each time Convert.bolConvAlive is false, timMain_Tick runs the next step: 31, then
 * 32, then 33; the same switch also runs the read, convert, compare and unite chains.
 * printDocument1_PrintPage pages through the lines PrtFileRead loaded, keeping its position in
 * static counters between page callbacks.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing.Printing;

namespace Smart_NET
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Font for every printed line and for measuring line height; PrintPage reads it directly,
		/// so it must be assigned before a print job starts.
		/// </summary>
		private static Font printFont;
		/// <summary>
		/// Page number and next PrgSub.arlPrtLine index to print; static so they carry over between
		/// PrintPage callbacks of one job, and both return to 0 after the last page.
		/// </summary>
		private static int intPrintPage = 0;
		private static int intPrintIdx = 0;
		/// <summary>
		/// One-shot flags: once set, the version check and the licence-expiry check do not run
		/// again for the life of the process.
		/// </summary>
		private static bool bolVerChk = false;
		private static bool bolLimChk = false;
		/// <summary>
		/// Last licence-expiry text built by timMain_Tick, kept after the tick ends.
		/// </summary>
		private static string strLicLimMsg = "";
		
		/// <summary>
		/// Resolves the input-form selection to a form index and, on first use, copies it to both
		/// output selections.
		/// </summary>
		private void cmbSepForm_TextChanged(object sender, System.EventArgs e)
		{
			try {
				string strForm = "";
				// Starts at -1 so a selection that matches no known form leaves the input index
				// invalid and the button disabled.
				PrgSub.intSepForm = -1;
				// htbFormToLstIdx maps form name to combo list index; the loop has no break, so if
				// two names share an index the last one enumerated wins.
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				// Converts the form name to its position in strIdxToForm, which is the index the
				// conversion code uses; an empty name matches only an empty entry.
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgSub.intSepForm = x;
					}
				}
				// Output forms that are still unset (-1) default to the same form as the input, so
				// a single selection can make all three indices valid.
				if (PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 < 0) {
					cmbSepForm1.SelectedIndex = cmbSepForm.SelectedIndex;
					PrgEnv.intSepForm1 = PrgSub.intSepForm;
				}
				if (PrgSub.intSepForm >= 0 && PrgEnv.intSepForm2 < 0) {
					cmbSepForm2.SelectedIndex = cmbSepForm.SelectedIndex;
					PrgEnv.intSepForm2 = PrgSub.intSepForm;
				}
				// Separation needs the input file, both output file names and all three form
				// indices; any one missing disables the button.
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
			} catch {
			}
		}

		/// <summary>
		/// Same lookup as the input combo, but it writes only PrgEnv.intSepForm1 and never changes
		/// the other selections.
		/// </summary>
		private void cmbSepForm1_TextChanged(object sender, System.EventArgs e)
		{
			try {
				string strForm = "";
				PrgEnv.intSepForm1 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm1 = x;
					}
				}
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
				// Runs after the index and button state are updated, so it sees the new
				// PrgEnv.intSepForm1.
				SepFileNameCreate();
			} catch {
			}
		}

		/// <summary>
		/// Mirror of cmbSepForm1_TextChanged for the second output form, writing
		/// PrgEnv.intSepForm2.
		/// </summary>
		private void cmbSepForm2_TextChanged(object sender, System.EventArgs e)
		{
			try {
				string strForm = "";
				PrgEnv.intSepForm2 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm2 = x;
					}
				}
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
				SepFileNameCreate();
			} catch {
			}
		}

		/// <summary>
		/// Besides setting the drag effect, re-reads the input combo so the button state is current
		/// before a drop.
		/// </summary>
		private void pnlSeparationFile_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				// Only file drops are accepted; any other payload shows the no-drop cursor.
				if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
					e.Effect = DragDropEffects.All;
				} else {
					e.Effect = DragDropEffects.None;
				}
				string strForm = "";
				PrgSub.intSepForm = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgSub.intSepForm = x;
					}
				}
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
			} catch {
			}
		}

		/// <summary>
		/// Recomputes the first output form index and the button state while a drag enters this
		/// panel; it does not set e.Effect.
		/// </summary>
		private void pnlSeparationFile1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				string strForm = "";
				PrgEnv.intSepForm1 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm1 = x;
					}
				}
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
			} catch {
			}
		}

		private void pnlSeparationFile2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				string strForm = "";
				PrgEnv.intSepForm2 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (int x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm2 = x;
					}
				}
				if (txtSepFileName.Text != "" && txtSepFileName1.Text != "" && txtSepFileName2.Text != "" && PrgSub.intSepForm >= 0 && PrgEnv.intSepForm1 >= 0 && PrgEnv.intSepForm2 >= 0) {
					btnSeparation.Enabled = true;
				} else {
					btnSeparation.Enabled = false;
				}
			} catch {
			}
		}

		/// <summary>
		/// Puts the dropped path into the input box and reads that file at once.
		/// </summary>
		private void pnlSeparationFile_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				string[] strArrFileName =  (string[])e.Data.GetData(DataFormats.FileDrop, false);
				int x;
				string strFileName = "";
				for (x = 0; x < strArrFileName.Length; x ++) {
					// Paths are joined with no separator, so a single dropped file gives exactly
					// its path and several files give one long string.
					strFileName = strFileName + strArrFileName[x];
				}
				txtSepFileName.Text = strFileName;
				// Moves the caret to the end so the file name, not the folder prefix, is visible
				// in a narrow box.
				txtSepFileName.SelectionStart = txtSepFileName.Text.Length;
				SepFileRead();
			} catch {
			}
		}

		private void pnlSeparationFile1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				string[] strArrFileName =  (string[])e.Data.GetData(DataFormats.FileDrop, false);
				int x;
				string strFileName = "";
				for (x = 0; x < strArrFileName.Length; x ++) {
					strFileName = strFileName + strArrFileName[x];
				}
				txtSepFileName1.Text = strFileName;
				txtSepFileName1.SelectionStart = txtSepFileName1.Text.Length;
			} catch {
			}
		}

		private void pnlSeparationFile2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try {
				string[] strArrFileName =  (string[])e.Data.GetData(DataFormats.FileDrop, false);
				int x;
				string strFileName = "";
				for (x = 0; x < strArrFileName.Length; x ++) {
					strFileName = strFileName + strArrFileName[x];
				}
				txtSepFileName2.Text = strFileName;
				txtSepFileName2.SelectionStart = txtSepFileName2.Text.Length;
			} catch {
			}
		}

		/// <summary>
		/// Checks the selections, licence gate and header option, then starts the separation chain
		/// in the background.
		/// </summary>
		private void btnSeparation_Click(object sender, System.EventArgs e)
		{
			try {
				// Disabled at once so a second click cannot start another run; every early return
				// below and every end of steps 31 to 33 in timMain_Tick enables it again.
				btnSeparation.Enabled = false;
				int x, y, z;
				string strForm = "";
				
				// Output indices are recomputed from the combos instead of trusting the values the
				// TextChanged handlers left.
				PrgEnv.intSepForm1 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm1.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm1 = x;
					}
				}
				strForm = "";
				PrgEnv.intSepForm2 = -1;
				foreach (string strFile in PrgSub.htbFormToLstIdx.Keys) {
					if (cmbSepForm2.SelectedIndex == (int)PrgSub.htbFormToLstIdx[strFile]) {
						strForm = strFile;
					}
				}
				for (x = 0; x < PrgSub.strIdxToForm.Length; x ++) {
					if (strForm == PrgSub.strIdxToForm[x]) {
						PrgEnv.intSepForm2 = x;
					}
				}
				
				
				// When both licence flags are 0 or 2, all three forms must be in
				// PrgSub.intPrimeForm, otherwise the user gets a message that this version cannot
				// convert them.
				if (PrgEnv.intLicenseVer == 0 || PrgEnv.intLicenseVer == 2) {
					if (PrgEnv.intLicenseDt == 0 || PrgEnv.intLicenseDt == 2) {
						// Each loop breaks on a match, so an index equal to the array length means
						// the form was not found.
						for (x = 0; x < PrgSub.intPrimeForm.Length; x ++) {
							if (PrgSub.intSepForm == PrgSub.intPrimeForm[x]) {
								break;
							}
						}
						for (y = 0; y < PrgSub.intPrimeForm.Length; y ++) {
							if (PrgEnv.intSepForm1 == PrgSub.intPrimeForm[y]) {
								break;
							}
						}
						for (z = 0; z < PrgSub.intPrimeForm.Length; z ++) {
							if (PrgEnv.intSepForm2 == PrgSub.intPrimeForm[z]) {
								break;
							}
						}
						if (x >= PrgSub.intPrimeForm.Length || y >= PrgSub.intPrimeForm.Length || z >= PrgSub.intPrimeForm.Length) {
							switch (PrgEnv.intLanguage) {
							case 0:
								MessageBox.Show("This Netlist cannot be converted in the trial version.\nPlease try in a regular version. ");
								break;
							case 1:
								MessageBox.Show("試用版のため変換できないネットリストです。\n正規版でお試しください。");
								break;
							case 2:
								MessageBox.Show("是因为试用版不能变换的网络名单。\n请由于正规版尝试。");
								break;
							case 3:
								MessageBox.Show("테스트판이기 때문에 변환할 수 없는 넷 리스트입니다.\n정규판으로 시험해 주세요.");
								break;
							}
							btnSeparation.Enabled = true;
							return;
						}
					}
				}
				// The separation header option must be set before any work starts.
				if (PrgEnv.strUniteHeader == "") {
					switch (PrgEnv.intLanguage) {
					case 0:
						MessageBox.Show("Header for the separation identification of the option is not input.");
						break;
					case 1:
						MessageBox.Show("オプションの分離識別用のヘッダーが入力されていません。");
						break;
					case 2:
						MessageBox.Show("选择的分离识别用的页眉没输入。");
						break;
					case 3:
						MessageBox.Show("옵션의 분리 식별용의 헤더가 입력되고 있지 않습니다.");
						break;
					}
					btnSeparation.Enabled = true;
					return;
				}
				
				// Opens a non-modal progress dialog; bolDlgMsg = true tells timMain_Tick to close
				// it when the chain ends or fails.
				PrgSub.intDlgMsg = 5;
				PrgSub.dlgMsg = new frmMsg();
				PrgSub.dlgMsg.Owner = this;
				PrgSub.dlgMsg.Show();
				PrgSub.bolDlgMsg = true;
				
				// The last argument 31 is the step code that the case 31 branch of timMain_Tick
				// runs after this read finishes.
				PrgSub.NetListToObj(0, PrgSub.intSepForm, 31);
			} catch {
			}
		}

		/// <summary>
		/// Draws one page: a header with the file name and page number, a blank line, then as many
		/// stored lines as fit above the bottom margin.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try {
				
				Graphics g = e.Graphics;
				string strPrint;
				// Line step in pixels for this printer's Graphics, used for every vertical
				// advance.
				int intPrintDY = (int)printFont.GetHeight(e.Graphics);
				int intPrintLX;
				int intPrintLY;
				
				intPrintLX = e.MarginBounds.Left;
				intPrintLY = e.MarginBounds.Top;
				// Incremented before drawing, so the first page is numbered 1.
				intPrintPage = intPrintPage + 1;
				
				strPrint = "[" + txtEdtFileName.Text.Trim() + "]";
				e.Graphics.DrawString(strPrint, printFont, Brushes.Black, intPrintLX, intPrintLY);
				intPrintLY = intPrintLY + intPrintDY;
				strPrint = "Page " + intPrintPage.ToString();
				// The page number sits 560 units right of the left margin on the line under the
				// file name.
				e.Graphics.DrawString(strPrint, printFont, Brushes.Black, intPrintLX + 560, intPrintLY);
				intPrintLY = intPrintLY + intPrintDY;
				
				// Skips one blank line, so body text starts three line steps below the top margin;
				// with top 100 and step 20 the body begins at 160.
				intPrintLY = intPrintLY + intPrintDY;
				// Stops when the next line would cross the bottom margin or when all lines are
				// printed; intPrintIdx continues from here on the next page.
				while (e.MarginBounds.Bottom > intPrintLY + printFont.Height && intPrintIdx < PrgSub.arlPrtLine.Count) {
					strPrint = (string)PrgSub.arlPrtLine[intPrintIdx];
					e.Graphics.DrawString(strPrint, printFont, Brushes.Black, intPrintLX, intPrintLY);
					intPrintLY = intPrintLY + intPrintDY;
					intPrintIdx = intPrintIdx + 1;
				}
				
				if (intPrintIdx >= PrgSub.arlPrtLine.Count) {
					e.HasMorePages = false;
					intPrintIdx = 0;
					intPrintPage = 0;
				} else {
					e.HasMorePages = true;
				}
			} catch {
			}
		}
		
		/// <summary>
		/// Loads a text file line by line into PrgSub.arlPrtLine for printing and returns whether
		/// it succeeded.
		/// </summary>
		public static bool PrtFileRead(string strFileName)
		{
			try {
				string strLine;
				// Cleared before any check, so an empty name or a read failure leaves an empty
				// list and false.
				PrgSub.arlPrtLine.Clear();
				if (strFileName == "") {
					return false;
				}
				try {
					// The file is decoded as Shift_JIS; files in other encodings are read with
					// that decoding anyway.
					using (StreamReader sr = new StreamReader(strFileName, Encoding.GetEncoding("Shift_JIS")))
					{
						while ((strLine = sr.ReadLine()) != null)
						{
							PrgSub.arlPrtLine.Add(strLine);
						}
					}		
				} catch {
					return false;
				}
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Periodic housekeeping: registration timeout, one-time version and expiry checks, USB
		/// licence detection, title update, and the background step dispatcher.
		/// </summary>
		private void timMain_Tick(object sender, System.EventArgs e)
		{
			try {
				// Stops the timer while this handler runs so a slow tick (message boxes, server
				// calls, modal dialogs) cannot overlap the next one; it is restarted at the end.
				timMain.Enabled = false;
				string strRegCode2 = "";
				int intRegLicense = 0;
				PrgEnv.GetRegCode2Info(ref strRegCode2, ref intRegLicense);
				// strRegCode2 is read as yyyyMMddHHmmss, two digits per field after the four-digit
				// year.
				DateTime dtRegDtm = new DateTime(int.Parse(strRegCode2.Substring(0, 4)), int.Parse(strRegCode2.Substring(4, 2)), int.Parse(strRegCode2.Substring(6, 2)), int.Parse(strRegCode2.Substring(8, 2)), int.Parse(strRegCode2.Substring(10, 2)), int.Parse(strRegCode2.Substring(12, 2)));
				TimeSpan ldspn = DateTime.Now - dtRegDtm;
				if (strRegCode2.Length == 14) {
					// Once 120 minutes have passed since that stored time, the stored value is
					// reset with SetRegCode2Info(0).
					if (ldspn.TotalMinutes >= 120) {
						PrgEnv.SetRegCode2Info(0);
					}
					if (bolVerChk == false && ldspn.Seconds >= 5) {
						bolVerChk = true;
						try {
							// Asks the server for the latest version; any failure to fetch or
							// parse lands in the inner catch, so the checks below still run.
							string strVer = PrgEnv.PhpAccess("a=version");
							double dblVer = double.Parse(strVer);
							// Versions are compared as doubles; only intLicenseSw 2 gets the
							// notice and the enabled info menu.
							if (PrgEnv.intLicenseSw == 2 && dblVer > double.Parse(PrgSub.strVersion)) {
								// strPrdLicPopMsgVer records the installed version that already
								// showed the notice, so it appears once per installed version, and
								// SetRegEnv saves that choice.
								if (PrgEnv.strPrdLicPopMsgVer != PrgSub.strVersion) {
									switch (PrgEnv.intLanguage) {
									case 0:
										MessageBox.Show("The version that Smart-NET is new was released.\nIt is latest version " + dblVer.ToString() + ".\nWe will separately guide the download destination.", "Information to customer who contracts support during year");
										break;
									case 1:
										MessageBox.Show("Smart-NETの新しいバージョンがリリースされました。\n最新バージョン" + dblVer.ToString() + "です。\nダウンロード先は別途ご案内しております。", "年間サポートご契約のお客様へ");
										break;
									case 2:
										MessageBox.Show("Smart-NET的新的版本被发布。\n是最新版本" + dblVer.ToString() + "。\n下载处另外向导着。", "年间对支持契约的顾客的通知");
										break;
									case 3:
										MessageBox.Show("Smart-NET가 새로운 버전이 릴리즈되었습니다.\n최신 버전 " + dblVer.ToString() + "입니다.\n다운로드처는 별도 안내하고 있습니다.", "년간 서포트 계약의 손님에의 통지");
										break;
									}									
									PrgEnv.strPrdLicPopMsgVer = PrgSub.strVersion;
									PrgEnv.SetRegEnv();
								}
								infoToolStripMenuItem.Enabled = true;
							}
						} catch {
						}
						
						// The password dialog is skipped when either licence flag is 3 or both are
						// 0, when PassDtCheck returns -1, when floating licensing is on, or when
						// intPrc is not 0.
						if (PrgEnv.intLicenseVer != 3 && PrgEnv.intLicenseDt != 3) {
							if (PrgEnv.intLicenseVer != 0 || PrgEnv.intLicenseDt != 0) {
								if (PrgEnv.PassDtCheck() != -1 && PrgEnv.bolFltEnable == false && PrgSub.intPrc == 0) {
									frmPass dlgPass = new frmPass();
									dlgPass.ShowDialog(this);
								}
							}
						}
					}
				}
				
				// Toggles USB licensing: a drive appearing turns it on, and a change from the
				// recorded drive strUsbDrvSt turns it off; each change reruns LicenseCheck.
				string strUsbDrv = PrgEnv.ChkUsbDrv(1);
				if (PrgEnv.bolUsbMemLic == false) {
					if (strUsbDrv != "") {
						PrgEnv.bolUsbMemLic = true;
						PrgEnv.LicenseCheck();
					}
				} else {
					if (PrgEnv.strUsbDrvSt != strUsbDrv) {
						PrgEnv.bolUsbMemLic = false;
						PrgEnv.LicenseCheck();
					}
				}
				
				// intLicSt ends as 0 for no notice, 1 when today is within 30 days before expiry
				// (both ends inclusive), or 2 when expiry has passed.
				if (bolLimChk == false && ldspn.Seconds >= 5) {
					int intLicSt = 0;
					string strLicDt = "";
					string strSvrTmp = "";
					// Dates are compared as yyyyMMdd numbers, which sort in calendar order.
					string strSvrDt = DateTime.Now.ToString("yyyyMMdd");
					DateTime dtSvrDt, dtSvrMDt;
					
					bolLimChk = true;
					if (PrgEnv.intLicenseDt == 3) {
						if (PrgEnv.intLicenseSw == 2 || PrgEnv.intLicenseSw == 3) {
							string strRegCode3 = "";
							string strRegDtm = "";
							string strDstUser = "";
							int intVer = -1;
							// Date-limited licences of kind 2 or 3 take the expiry date from the
							// stored code; if GetCode3Info returns false, intLicSt stays 0.
							if (PrgEnv.GetCode3Info(ref strRegCode3, ref strLicDt, ref strRegDtm, ref strDstUser, ref intVer)) {
								dtSvrDt = new DateTime(int.Parse(strLicDt.Substring(0, 4)), int.Parse(strLicDt.Substring(4, 2)), int.Parse(strLicDt.Substring(6, 2)));
								dtSvrMDt = dtSvrDt.AddDays(-30);
								strSvrTmp = dtSvrMDt.ToString("yyyyMMdd");
								if (long.Parse(strSvrTmp) <= long.Parse(strSvrDt) && long.Parse(strSvrDt) <= long.Parse(strLicDt)) {
									intLicSt = 1;
								}
								if (long.Parse(strSvrDt) > long.Parse(strLicDt)) {
									intLicSt = 2;
								}
							}
						}
					}
					// Floating licences get the expiry from the server; a reply of "OK" followed
					// by eight digits is expected.
					if (PrgEnv.intLicenseSw == 4) {
						string strUrl = "a=floating&c=limit&id=" + PrgEnv.strFltMailAdr + "&pw=" + PrgEnv.strFltPsw;
						string strParam02 = PrgEnv.PhpAccess(strUrl);
						if (strParam02.StartsWith("OK") && strParam02.Length > 2) {
							strLicDt = strParam02.Substring(2);
							// An all-zero date is skipped, leaving intLicSt at 0.
							if (strLicDt != "00000000") {
								dtSvrDt = new DateTime(int.Parse(strLicDt.Substring(0, 4)), int.Parse(strLicDt.Substring(4, 2)), int.Parse(strLicDt.Substring(6, 2)));
								dtSvrMDt = dtSvrDt.AddDays(-30);
								strSvrTmp = dtSvrMDt.ToString("yyyyMMdd");
								if (long.Parse(strSvrTmp) <= long.Parse(strSvrDt) && long.Parse(strSvrDt) <= long.Parse(strLicDt)) {
									intLicSt = 1;
								}
								if (long.Parse(strSvrDt) > long.Parse(strLicDt)) {
									intLicSt = 2;
								}
							}
						}
					}
					if (intLicSt == 1) {
						int intDays = -1;
						bool bolUpdFlg = false;
						int intLicYY = int.Parse(strLicDt.Substring(0, 4));
						int intLicMM = int.Parse(strLicDt.Substring(4, 2));
						int intLicDD = int.Parse(strLicDt.Substring(6, 2));
						DateTime dtLicDt = new DateTime(intLicYY, intLicMM, intLicDD);
						// Counts days to expiry: if expiry midnight is 9.5 days ahead, Subtract
						// gives -9 whole days, so (-9 - 1) * -1 = 10.
						intDays = (DateTime.Now.Subtract(dtLicDt).Days - 1) * -1;
						if (intDays <= 30) {
							string strYearMsgDt = "";
							string strSixMsgDt = "";
							string strFourMsgDt = "";
							// strLicLimMsgDt holds three comma-separated yyyyMMdd slots, one for
							// each licence kind 2, 3 and 4, recording when the notice was last
							// shown.
							if (PrgEnv.strLicLimMsgDt != "") {
								string[] strArrMsgDt = PrgEnv.strLicLimMsgDt.Split(',');
								if (strArrMsgDt.Length >= 1) {
									strYearMsgDt = strArrMsgDt[0];
								}
								if (strArrMsgDt.Length >= 2) {
									strSixMsgDt = strArrMsgDt[1];
								}
								if (strArrMsgDt.Length >= 3) {
									strFourMsgDt = strArrMsgDt[2];
								}
							}
							// The notice shows again when the slot is empty or its date lies
							// outside the current 30-day window, that is, it came from an earlier
							// period; other licence kinds never set bolUpdFlg.
							switch (PrgEnv.intLicenseSw) {
							case 2:
								if (strYearMsgDt == "") {
									bolUpdFlg = true;
								} else if (long.Parse(strSvrTmp) > long.Parse(strYearMsgDt) || long.Parse(strYearMsgDt) > long.Parse(strLicDt)) {
									bolUpdFlg = true;
								}
								// The slot is set to today in any case, but it is saved only when
								// the notice is actually shown.
								strYearMsgDt = strSvrDt;
								break;
							case 3:
								if (strSixMsgDt == "") {
									bolUpdFlg = true;
								} else if (long.Parse(strSvrTmp) > long.Parse(strSixMsgDt) || long.Parse(strSixMsgDt) > long.Parse(strLicDt)) {
									bolUpdFlg = true;
								}
								strSixMsgDt = strSvrDt;
								break;
							case 4:
								if (strFourMsgDt == "") {
									bolUpdFlg = true;
								} else if (long.Parse(strSvrTmp) > long.Parse(strFourMsgDt) || long.Parse(strFourMsgDt) > long.Parse(strLicDt)) {
									bolUpdFlg = true;
								}
								strFourMsgDt = strSvrDt;
								break;
							}
							switch (PrgEnv.intLanguage) {
							case 0:
								strLicLimMsg = "License will remain during year in " + intDays.ToString() + "days.";
								break;
							case 1:
								strLicLimMsg = "年間ライセンスの残りはあと" + intDays.ToString() + "日です。";
								break;
							case 2:
								strLicLimMsg = "年间进出口许可证的残余还有" + intDays.ToString() + "日。";
								break;
							case 3:
								strLicLimMsg = "년간 라이센스의 나머지는 나중 " + intDays.ToString() + "일입니다.";
								break;
							}
							if (bolUpdFlg) {
								MessageBox.Show(strLicLimMsg);
								PrgEnv.strLicLimMsgDt = strYearMsgDt + "," + strSixMsgDt + "," + strFourMsgDt;
								PrgEnv.SetRegLicLimMsgDt();
							}
						}
					}
					// For an expired licence the text is only stored in strLicLimMsg; no message
					// box is shown here.
					if (intLicSt == 2) {
						switch (PrgEnv.intLanguage) {
						case 0:
							strLicLimMsg = "Effective day of license has passed during year.";
							break;
						case 1:
							strLicLimMsg = "年間ライセンスの期限日が過ぎています。";
							break;
						case 2:
							strLicLimMsg = "年间进出口许可证的期限日过去着。";
							break;
						case 3:
							strLicLimMsg = "년간 라이센스의 기한일이 지나고 있습니다.";
							break;
						}
					}
				}
				
				// Runs every tick, whatever the licence and thread state.
				TitleChange();
				
				// Codes 1 to 89 mean a background step is pending; while Convert.bolConvAlive is
				// true, the only action is opening a progress dialog for the read steps 1, 11 and
				// 12.
				if (PrgSub.intThreadPrc > 0 && PrgSub.intThreadPrc < 90) {
					if (Convert.bolConvAlive) {
						if ((PrgSub.intThreadPrc == 1 || PrgSub.intThreadPrc == 11 || PrgSub.intThreadPrc == 12) && PrgSub.bolDlgMsg == false) {
							PrgSub.intDlgMsg = 1;
							PrgSub.dlgMsg = new frmMsg();
							PrgSub.dlgMsg.Owner = this;
							PrgSub.dlgMsg.Show();
							PrgSub.bolDlgMsg = true;
						}
					} else {
						// Runs after every finished thread, before the step-specific work.
						PrgSub.NetListToObjAfter();
						switch (PrgSub.intThreadPrc) {
						// These steps need nothing more here; intThreadPrc is left unchanged.
						case 15:
						case 16:
						case 17:
						case 18:
						case 19:
						case 20:
							break;
						case 1:
							string strWkLineT = "";
							StringBuilder sbWkBufT = new StringBuilder();
							// For more than 10000 lines the dialog is opened first and the step is
							// left pending, so the next tick fills the text box with the dialog
							// already visible.
							if (PrgSub.bolDlgMsg == false && PrgSub.arlFormLine.Count > 10000) {
								PrgSub.intDlgMsg = 1;
								PrgSub.dlgMsg = new frmMsg();
								PrgSub.dlgMsg.Owner = this;
								PrgSub.dlgMsg.Show();
								PrgSub.bolDlgMsg = true;
								break;
							}
							for (int x = 0; x < PrgSub.arlFormLine.Count; x ++) {
								strWkLineT = (string)PrgSub.arlFormLine[x];
								sbWkBufT.Append(strWkLineT);
								sbWkBufT.Append("\r\n");
							}
							txtSrcFileData.Text = sbWkBufT.ToString();
							NetListReadAfter(0);
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							break;
						// Step 2 converts and then starts writing in the destination form; step 3
						// finishes it.
						case 2:
							if (!NetListConv1()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								break;
							}
							PrgSub.ObjToNetList(PrgEnv.intDstForm, 3);
							break;
						case 3:
							NetListConv2();
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							break;
						case 11:
							NetListReadAfter(1);
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							break;
						case 12:
							NetListReadAfter2();
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							break;
						// Compare chain: 13 reads the second netlist with next step 14, and 14
						// runs both compare stages; any failure resets the state.
						case 13:
							if (!NetListComp1()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								break;
							}
							PrgSub.NetListToObj(1, PrgSub.intCmpForm2, 14);
							break;
						// The progress dialog is closed before the compare stages run, so nothing
						// is left open if they stop early.
						case 14:
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							if (!NetListComp2()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								break;
							}
							if (!NetListComp()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								break;
							}
							PrgSub.intThreadPrc = 0;
							break;
						// Unite chain: 21 reads the second file, 22 unites and writes, and 23
						// finishes; btnUnite is enabled again on success or failure.
						case 21:
							PrgSub.NetListToObj(10, PrgSub.intUntForm2, 22);
							break;
						case 22:
							if (NetListUnite1()) {
								PrgSub.ObjToNetList(PrgEnv.intUntForm, 23);
							} else {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								btnUnite.Enabled = true;
							}
							break;
						case 23:
							if (!NetListUnite2()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								btnUnite.Enabled = true;
								break;
							}
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							btnUnite.Enabled = true;
							break;
						// Separation chain started by btnSeparation_Click: 31 splits and writes
						// the first output, 32 writes the second, and 33 finishes; any failure
						// resets the state and enables the button again.
						case 31:
							if (NetListSep1()) {
								PrgSub.ObjToNetList(PrgEnv.intSepForm1, 32);
							} else {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								btnSeparation.Enabled = true;
							}
							break;
						case 32:
							if (NetListSep2()) {
								PrgSub.ObjToNetList(PrgEnv.intSepForm2, 33);
							} else {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								btnSeparation.Enabled = true;
							}
							break;
						case 33:
							if (!NetListSep3()) {
								PrgSub.intThreadPrc = 0;
								if (PrgSub.bolDlgMsg) {
									PrgSub.dlgMsg.Close();
									PrgSub.bolDlgMsg = false;
								}
								btnSeparation.Enabled = true;
								break;
							}
							PrgSub.intThreadPrc = 0;
							if (PrgSub.bolDlgMsg) {
								PrgSub.dlgMsg.Close();
								PrgSub.bolDlgMsg = false;
							}
							btnSeparation.Enabled = true;
							break;
						}
					}
				}
				// Restarted only after all work above, so ticks never run in parallel.
				timMain.Enabled = true;
			} catch {
			}
		}
	}
}
