/*
 * Merges two netlists into one and splits such a merged netlist back into two, using the shared
 * line lists PrgSub.arlObjNetLine (file 1) and PrgSub.arlObjNetLineWork (file 2). Each line is a
 * comma-separated net name followed by its pins. Uniting tags every file-2 pin with the prefix "+"
 * + PrgEnv.strUniteHeader + "+" and joins pins by net name; separating finds that prefix, strips
 * it and routes the pin back to the file-2 list. Each "1" method only reshapes the lists; the
 * matching "2" method does the checks, the optional pin conversion, the overwrite prompt, the
 * write through PrgSub.CnvWrite and the report of changed pins.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
namespace Smart_NET
{
public partial class frmMain : System.Windows.Forms.Form
{
	#region ネットリスト結合メソッド

	// ネットリスト結合 その１

	private bool NetListUnite1()
	{
		// Builds the merged netlist in a Hashtable keyed by net name, so a net present in both
		// files ends up on one line. For example, with header "B", file 1 "GND,U1-1" and file 2
		// "GND,U2-3" become "GND,U1-1,+B+U2-3". Returns false, with btnUnite enabled again, when a
		// pin in either file already contains '+' or anything throws.
		try
		{
			Hashtable ht = new Hashtable();
			// NetListSep1 splits on the "+" delimiters around the header, so a raw pin holding '+'
			// would be ambiguous; both input loops below therefore reject such pins.
			String strPinNet = "+" + PrgEnv.strUniteHeader + "+";
			Boolean bolPin = false;
			
			// データ１読込

			for (int i=0; i<PrgSub.arlObjNetLine.Count; i++)
			{
				String wrk = (String)PrgSub.arlObjNetLine[i];
				String[] wrk2 = wrk.Split(',');
				// Lines with no pin field after the net name are skipped and never reach the
				// merged list.
				if (wrk2.Length >= 2)
				{
					// The first sighting of a net stores its first pin and later lines for the
					// same net append to it, so repeated net lines within one file merge as well.
					if (!ht.Contains(wrk2[0]))
						ht[wrk2[0]] = wrk2[1];
					else
						ht[wrk2[0]] = ht[wrk2[0]] + "," + wrk2[1];

					if (wrk2[1].IndexOf('+') >= 0)
						bolPin = true;

					for (int j=2; j<wrk2.Length; j++)
					{
						ht[wrk2[0]] = ht[wrk2[0]] + "," + wrk2[j];
						if (wrk2[j].IndexOf('+') >= 0)
							bolPin = true;
					}
				}
				
			}

			// File 1 is fully checked before any file-2 pin is added, and the lists are still
			// untouched here, so this return leaves arlObjNetLine as it was.
			if (bolPin)
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Because the character of " + '\u0022' + "+" 
						+ '\u0022' + " is included" + '\n'	+ " in PIN of file 1, " + '\n' + " cannot be united. "); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("ファイル1のPINに" + '\u300c' + "+" 
						+ '\u300d' + "という文字が含まれているため" + '\n' + "結合できません。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("因为文件1PIN中包含" + '\u300c' + "+" 
						+ '\u300d' + "的文字不能结合。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("파일 1의 PIN에 " + '\u300c' + "+" 
						+ '\u300d' + "이라고 하는 문자가 포함되어 있기" + '\n' + " 때문에" 
						+ '\n' + "결합할 수 없습니다."); break;
				}
				btnUnite.Enabled = true;
				return false;
			}
			// bolPin is necessarily false at this point, so this loop's test reports only file-2
			// pins. Every file-2 pin gets strPinNet in front of it, while the '+' test runs on the
			// untagged pin text.
			for (int i=0; i<PrgSub.arlObjNetLineWork.Count; i++)
			{
				String[] wrk2 = ((String)PrgSub.arlObjNetLineWork[i]).Split(',');

				if (wrk2.Length >= 2)
				{
					if (!ht.Contains(wrk2[0]))
						ht[wrk2[0]] = strPinNet + wrk2[1];
					else
						ht[wrk2[0]] = ht[wrk2[0]] + "," + strPinNet + wrk2[1];

					if (wrk2[1].IndexOf('+') >= 0)
						bolPin = true;

					for (int j=2; j<wrk2.Length; j++)
					{
						ht[wrk2[0]] = ht[wrk2[0]] + "," + strPinNet + wrk2[j];
						if (wrk2[j].IndexOf('+') >= 0)
							bolPin = true;
					}
				}
				
			}

			// Returning here also leaves both lists unchanged, because the Hashtable is written
			// back only after both checks pass.
			if (bolPin)
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Because the character of " + '\u0022' + "+" 
						+ '\u0022' + " is included" + '\n'	+ " in PIN of file 2, " + '\n' + " cannot be united. "); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("ファイル2のPINに" + '\u300c' + "+" 
						+ '\u300d' + "という文字が含まれているため" + '\n' + "結合できません。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("因为文件2PIN中包含" + '\u300c' + "+" 
						+ '\u300d' + "的文字不能结合。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("파일 2의 PIN에 " + '\u300c' + "+" 
						+ '\u300d' + "이라고 하는 문자가 포함되어 있기" + '\n' + " 때문에" 
						+ '\n' + "결합할 수 없습니다."); break;
				}
				btnUnite.Enabled = true;
				return false;
			}


			// 配列の登録し直し

			PrgSub.arlObjNetLine.Clear();

			// Hashtable enumeration order is not defined, so the rebuilt lines need not follow the
			// order of either input file.
			foreach (String strNet in ht.Keys)
			{
				String strWrk;
				
				strWrk = strNet + ",";
				strWrk += (String)ht[strNet];
				PrgSub.arlObjNetLine.Add(strWrk);
			}
		}
		catch
		{
			// An exception thrown during the rebuild leaves arlObjNetLine cleared or only partly
			// refilled.
			btnUnite.Enabled = true;
			return false;
		}
		// On success this method leaves btnUnite as it is; NetListUnite2 re-enables it on each of
		// its exits.
		return true;
	}

	// ネットリスト結合 その２

	private bool NetListUnite2()
	{
		// Runs the checks and the optional A-pin to N-pin conversion, writes to txtUntFileName in
		// format PrgEnv.intUntForm and shows a summary. Early failures return false; once the
		// write stage is reached it returns true whether the file was written, the write failed or
		// the user declined overwriting.
		try
		{
			// 規定PIN数チェック

			if (!PrgSub.CheckLicense(0))
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Only 200 PIN or less can be treated in the trial version."); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("試用版では200個以下のPINしか扱えません。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("试用版只有200个以下的PIN。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다."); break;
				}
				btnUnite.Enabled = true;
				return false;
			}
	
			// The conversion test, the dialog check and the final summary all read these two
			// strings, so values from an earlier run must not survive into this one.
			PrgSub.strPinNum = "";
			PrgEnv.strPinNumExc = "";

			// Ａ番ピン名をＮ番ピン番号に変換する

			if (PrgEnv.bolOptAPinConv)
			{
				PrgSub.FormConvAPinToNPin(1);
				if (PrgSub.strPinNum != "")
				{
					PrgEnv.APinDatSet();

					// strPinNum briefly holds strPinNumExc's value for the second conversion pass
					// and is then restored, so the test below sees the first pass's result rather
					// than what pass 2 left in it.
					String strWrk = PrgSub.strPinNum;
					PrgSub.strPinNum = PrgEnv.strPinNumExc;
					PrgSub.FormConvAPinToNPin(2);
					PrgSub.strPinNum = strWrk;

					if (PrgSub.strPinNum != "")
					{
						// When entries remain, frmPinNum is shown; if bolRet comes back false the
						// unite is abandoned, otherwise conversion pass 2 runs once more.
						frmPinNum f = new frmPinNum();
						f.intFileSel = 0;
						f.ShowDialog(this);
						if (!f.bolRet)
						{
							btnUnite.Enabled = true;
							return false;
						}	
						PrgSub.FormConvAPinToNPin(2);
					}
				}
			}

			// エラーチェックする

			if (!PrgSub.CheckErrorLog())
			{
				// Only the first entry of arlErrorLog is reported to the user.
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Syntax error in original file\n(Line=" 
											+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("変換するファイルにエラーがあります。\n(行=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("转换的文件有错误。\n(行=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("변환하는 파일에 에러가 있습니다.\n(행=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
				}

				btnUnite.Enabled = true;
				return false;
			}

			// 定義ファイルのチェックをする
		
			if (!PrgSub.CheckPin(1))
			{
				// A failed pin check opens frmErr in mode 1; any result other than Cancel lets the
				// unite continue.
				frmErr f2 = new frmErr ();
				f2.intMode = 1;
				DialogResult a = f2.ShowDialog (this);
			
				if (a == DialogResult.Cancel)
				{
					// On Cancel this path re-enables btnUnite, as every other exit in this
					// method does.
					btnUnite.Enabled = true;
					return false;
				}
	
				// After the dialog, intSameNetCnct equal to 1 triggers ConnectSameNet(1) before
				// the write.
				if (PrgSub.intSameNetCnct == 1)
					PrgSub.ConnectSameNet(1);
			}
		
			Boolean bolRetWrite = true;

			// 保存するファイルが存在していたら

			String strWrk1 = "";
			String strWrk2 = "";

			// The path is trimmed the same way here and in the CnvWrite call, so the existence
			// test and the write refer to the same file. Answering No only skips the write.
			if (File.Exists(txtUntFileName.Text.Trim()))
			{
				String strWrk3 = "";

				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : strWrk2 = "Same filename as the converted filename exists."
												 +'\n' + "Are you sure you want to overwrite?";
											 strWrk3 = "Confirms Overwrite"; break;
					case PrgEnv.LG_JAPANESE : strWrk2 = "変換するファイル名と同じファイル名が" 
												 + "存在します。" + '\n' + "上書きしてよろしいですか？";
											  strWrk3 = "上書きの確認"; break;
					case PrgEnv.LG_CHINESE : strWrk2 = "转换1行的文件名" 
												 + "同样的文件名存在。" + '\n' + "可以写在上面吗？";
											  strWrk3 = "写在上面的字的确认"; break;
					case PrgEnv.LG_KOREAN : strWrk2 = "변환하는 파일명과 같은 파일명" 
												 + "이 존재합니다." + '\n' + "덧쓰기해 좋습니까?";
											  strWrk3 = "덧쓰기의 확인"; break;
				}
				if (MessageBox.Show(strWrk2, strWrk3, MessageBoxButtons.YesNo) 
					== DialogResult.No) bolRetWrite = false;
			}

			// ファイルに保存する

			if (bolRetWrite)
			{
				if (PrgSub.CnvWrite(PrgEnv.intUntForm,txtUntFileName.Text.Trim()))
				{
					switch (PrgEnv.intLanguage)
					{
						case PrgEnv.LG_ENGLISH : strWrk1 = "Uniting finished."; break;
						case PrgEnv.LG_JAPANESE : strWrk1 = "結合終了"; break;
						case PrgEnv.LG_CHINESE : strWrk1 = "结合结束"; break;
						case PrgEnv.LG_KOREAN : strWrk1 = "결합 종료"; break;
					}
					// strWrk1 serves both as the message box caption and as the first line of its
					// body.
					strWrk2 = strWrk1;

					// Pins recorded in strPinNumExc are appended so the summary lists both sets of
					// changes.
					if (PrgEnv.strPinNumExc != "")
					{
						if (PrgSub.strPinNum == "")
							PrgSub.strPinNum = PrgEnv.strPinNumExc;
						else
							PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
					}
					
					if (PrgSub.strPinNum != "")
					{
						// strPinNum holds alternating old,new pin names, read here two at a time.
						String[] strWrk3 = PrgSub.strPinNum.Split(new char[]{','});

						for (int i = 0; i < strWrk3.Length; i += 2)
						{
							switch (PrgEnv.intLanguage)
							{
								case PrgEnv.LG_ENGLISH :  strWrk2 = strWrk2 + '\n' + strWrk3[i] 
										+ " of PIN was changed to " + strWrk3[i + 1] + "."; break;
								case PrgEnv.LG_JAPANESE : strWrk2 = strWrk2 + '\n' + "PINの" + strWrk3[i] 
										+ "を" + strWrk3[i + 1] + "に変更しました。"; break;
								case PrgEnv.LG_CHINESE : strWrk2 = strWrk2 + '\n' + "变更了PIN的" + strWrk3[i] 
										+ "为" + strWrk3[i + 1] + "。"; break;
								case PrgEnv.LG_KOREAN : strWrk2 = strWrk2 + '\n' + "PIN의 " + strWrk3[i] 
										+ "를 " + strWrk3[i + 1] + "로 변경했습니다."; break;
							}

							// After the third pair, if more pairs remain, the rest are counted
							// instead of listed. For 5 pairs (10 items), i = 0, 2, 4 list three,
							// then intTotal = (10 - 6) / 2 = 2. With exactly 3 pairs, i + 2 = 6 is
							// not below 6 and no count line is added.
							if (i >= 4 && i + 2 < strWrk3.Length)
							{
								int intTotal = (strWrk3.Length - 6) / 2;
								switch (PrgEnv.intLanguage)
								{
									case PrgEnv.LG_ENGLISH :  strWrk2 = strWrk2 + '\n' + "...Another has " 
															+ intTotal.ToString() + "PINS"; break;
									case PrgEnv.LG_JAPANESE : strWrk2 = strWrk2 + '\n' + "...他 " 
															+ intTotal.ToString() + "PIN"; break;
									case PrgEnv.LG_CHINESE : strWrk2 = strWrk2 + '\n' + "...和其他有"
															+ intTotal.ToString() + "个。"; break;
									case PrgEnv.LG_KOREAN : strWrk2 = strWrk2 + '\n'  + "...밖에" 
															+ intTotal.ToString() + "개."; break;
								}
								break;
							}
						}
					}

					MessageBox.Show(strWrk2, strWrk1);
				}
				else
				{
					switch (PrgEnv.intLanguage)
					{
						case PrgEnv.LG_ENGLISH : MessageBox.Show("Could not Unite."); break;
						case PrgEnv.LG_JAPANESE : MessageBox.Show("結合できませんでした。"); break;
						case PrgEnv.LG_CHINESE : MessageBox.Show("不能结合。"); break;
						case PrgEnv.LG_KOREAN : MessageBox.Show("결합할 수 없었습니다."); break;
					}
				}
			}
			else
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Aborted Unite."); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("結合しませんでした。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("没结合。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("결합하지 않았습니다."); break;
				}
			}
			// Reached after a successful write, a failed write and a declined overwrite alike.
			btnUnite.Enabled = true;

			return true;
		}
		catch
		{
			btnUnite.Enabled = true;
			return false;
		}
	}

	#endregion

	#region ネットリスト分離メソッド

	// ネットリスト分離 その１

	private bool NetListSep1()
	{
		// Pins starting with strPinNet go, with the prefix removed, to arlObjNetLineWork under the
		// same net name; all other pins stay in arlObjNetLine. A net whose pins all carry the
		// prefix appears only in the second list.
		try
		{
			String strWrk;
			Boolean bolPin;
			Hashtable ht1 = new Hashtable();
			Hashtable ht2 = new Hashtable();
			String strPinNet = "+" + PrgEnv.strUniteHeader + "+";
			// For header "B" the prefix is "+B+" and intLen is 3.
			int intLen = strPinNet.Length;

			for (int i=0; i<PrgSub.arlObjNetLine.Count; i++)
			{
				String[] wrk = ((String)PrgSub.arlObjNetLine[i]).Split(',');
				if (wrk.Length >= 2)
				{
					for (int j=1; j<wrk.Length; j++)
					{
						bolPin = false;

						// Pins no longer than the prefix skip the '+' check and are kept in file 1
						// unchanged.
						if (wrk[j].Length > intLen)
						{
							// A pin may have no '+' (one part) or exactly two (three parts, as
							// "+B+U2-3" gives "", "B", "U2-3"); "U1+2" gives two parts and aborts
							// the whole separation with btnSeparation enabled again.
							String[] wrk2 = wrk[j].Split('+');
							if (wrk2.Length != 1 
								&& wrk2.Length != 3)
							{
								switch (PrgEnv.intLanguage)
								{
									case PrgEnv.LG_ENGLISH : MessageBox.Show("Because mistake is found in how to use " 
															 + "character of " + '\u0022' + "+" + '\u0022' + " " + '\n' 
															 + "to tie up Header for separation identification " 
															 + "with separation file, " + '\n' 
															 + "it is not possible to separate."); break;
									case PrgEnv.LG_JAPANESE : MessageBox.Show("分離ファイルで、分離識別用ヘッ" 
															 + "ダーを括る" + '\u300c' + "+" + '\u300d' + "という" 
															 + '\n' + "文字の使われ方に誤りがあるため分離できません。"); break;
									case PrgEnv.LG_CHINESE : MessageBox.Show("为了用分离文件，捆扎分离识别用"
															  + "页眉的" + '\u300c' + "+" + '\u300d' + "的文字使用方法" 
															  + '\n' + "有错误不能分离。"); break;
									case PrgEnv.LG_KOREAN : MessageBox.Show("분리 파일로, 분리 식별용 헤" 
															+ "더를 괄" + '\u300c' + "+" + '\u300d' + "이라고 하는 " 
															+ '\n' + "문자의 쓰여지는 방법에 잘못이 있기 위해 분리할 수 없습니다."); break;
								}
								btnSeparation.Enabled = true;
								return false;
							}
							// Three parts alone is not enough: a pin such as "+C+X", carrying a
							// different header, stays in file 1 as written.
							if (wrk[j].StartsWith(strPinNet))
								bolPin = true;
						}

						if (!bolPin)
						{
							if (!ht1.Contains(wrk[0]))
								ht1[wrk[0]] = wrk[j];
							else
								ht1[wrk[0]] = ht1[wrk[0]] + "," + wrk[j];
						}
						else
						{
							// Substring(intLen) removes the prefix, giving back the pin text as it
							// was before uniting.
							strWrk = wrk[j].Substring(intLen);
							if (!ht2.Contains(wrk[0]))
								ht2[wrk[0]] = strWrk;
							else
								ht2[wrk[0]] = ht2[wrk[0]] + "," + strWrk;
						}
					}
				}
				
			}

			// 配列の登録し直し

			PrgSub.arlObjNetLine.Clear();

			// Both lists are rebuilt only after every pin has passed the check, so an abort above
			// leaves them untouched; line order follows Hashtable enumeration.
			foreach (String strNet in ht1.Keys)
			{
				strWrk = strNet + ",";
				strWrk += (String)ht1[strNet];
				PrgSub.arlObjNetLine.Add(strWrk);
			}

			// 配列の登録し直し

			PrgSub.arlObjNetLineWork.Clear();

			foreach (String strNet in ht2.Keys)
			{
				strWrk = strNet + ",";
				strWrk += (String)ht2[strNet];
				PrgSub.arlObjNetLineWork.Add(strWrk);
			}
		}
		catch
		{
			// Unlike the abort above, an exception returns without re-enabling btnSeparation.
			return false;
		}
		return true;
	}

	// ネットリスト分離 その２

	private bool NetListSep2()
	{
		// Runs the same checks and conversion as NetListUnite2, but writes the file-1 netlist to
		// txtSepFileName1 in PrgEnv.intSepForm1. A declined overwrite or a failed write returns
		// false with btnSeparation enabled again; a successful write returns true without touching
		// the button.
		try
		{
			// 規定PIN数チェック

			if (!PrgSub.CheckLicense(0))
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Only 200 PIN or less can be treated in the trial version."); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("試用版では200個以下のPINしか扱えません。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("试用版只有200个以下的PIN。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다."); break;
				}
				btnSeparation.Enabled = true;
				return false;
			}

			PrgSub.strPinNum = "";
			PrgEnv.strPinNumExc = "";

			// Ａ番ピン名をＮ番ピン番号に変換する

			if (PrgEnv.bolOptAPinConv)
			{
				PrgSub.FormConvAPinToNPin(1);
				if (PrgSub.strPinNum != "")
				{
					PrgEnv.APinDatSet();

					String strWrk = PrgSub.strPinNum;
					PrgSub.strPinNum = PrgEnv.strPinNumExc;
					PrgSub.FormConvAPinToNPin(2);
					PrgSub.strPinNum = strWrk;

					if (PrgSub.strPinNum != "")
					{
						frmPinNum f = new frmPinNum();
						f.intFileSel = 0;
						f.ShowDialog(this);
						if (!f.bolRet)
						{
							btnSeparation.Enabled = true;
							return false;
						}	
						PrgSub.FormConvAPinToNPin(2);
					}
				}
			}
		
			// エラーチェックする

			if (!PrgSub.CheckErrorLog())
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Syntax error in original file\n(Line=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("変換するファイルにエラーがあります。\n(行=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("转换的文件有错误。\n(行=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("변환하는 파일에 에러가 있습니다.\n(행=" 
										+ (String)PrgSub.arlErrorLog[0] + ")"); break;
				}
				btnSeparation.Enabled = true;
				return false;
			}

			// 定義ファイルのチェックをする

			if (!PrgSub.CheckPin(1))
			{
				frmErr f = new frmErr ();
				f.intMode = 1;
				DialogResult a = f.ShowDialog (this);
		
				if (a == DialogResult.Cancel)
				{
					btnSeparation.Enabled = true;
					return false;
				}
		
				if (PrgSub.intSameNetCnct == 1)
					PrgSub.ConnectSameNet(1);
			}

			Boolean bolRetWrite = true;

			// 保存するファイルが存在していたら

			String strWrk1 = "";
			String strWrk2 = "";

			if (File.Exists(txtSepFileName1.Text.Trim()))
			{
				String strWrk3 = "";
				
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : strWrk2 = "Same filename as the converted filename exists." + '\n' + "Are you sure you want to overwrite?"; 
						strWrk3 = "Confirms Overwrite"; break;
					case PrgEnv.LG_JAPANESE : strWrk2 = "変換するファイル名と同じファイル名が存在します。" + '\n' + "上書きしてよろしいですか？"; 
						strWrk3 = "上書きの確認"; break;
					case PrgEnv.LG_CHINESE : strWrk2 = "转换1行的文件名同样的文件名存在。" + '\n' + "可以写在上面吗？"; 
						strWrk3 = "写在上面的字的确认"; break;
					case PrgEnv.LG_KOREAN : strWrk2 = "변환하는 파일명과 같은 파일명이 존재합니다." + '\n' + "덧쓰기해 좋습니까?"; 
						strWrk3 = "덧쓰기의 확인"; break;
				}
				
				if (MessageBox.Show(strWrk2, strWrk3, MessageBoxButtons.YesNo) == DialogResult.No)
			 		bolRetWrite = false;
			}

			// ファイルに保存する

			if (bolRetWrite)
			{
				if (PrgSub.CnvWrite(PrgEnv.intSepForm1, txtSepFileName1.Text.Trim()))
				{
					// The summary starts empty, and since strWrk1 stays empty the box has no
					// caption; it is shown only when at least one pin change was recorded.
					strWrk2 = "";
					if (PrgEnv.strPinNumExc != "")
					{
						if (PrgSub.strPinNum == "")
							PrgSub.strPinNum = PrgEnv.strPinNumExc;
						else
							PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
					}

					if (PrgSub.strPinNum != "")
					{
						String[] strWrk3 = PrgSub.strPinNum.Split(new char[]{','});
						for (int i = 0; i < strWrk3.Length; i += 2)
						{
							switch (PrgEnv.intLanguage)
							{
								case PrgEnv.LG_ENGLISH :  strWrk2 = strWrk2 + '\n' + strWrk3[i] 
										+ " of PIN was changed to " + strWrk3[i + 1] + "."; break;
								case PrgEnv.LG_JAPANESE : strWrk2 = strWrk2 + '\n' + "PINの" 
										+ strWrk3[i] + "を" + strWrk3[i + 1] + "に変更しました。"; break;
								case PrgEnv.LG_CHINESE : strWrk2 = strWrk2 + '\n' + "变更了PIN的" 
										+ strWrk3[i] + "为" + strWrk3[i + 1] + "。"; break;
								case PrgEnv.LG_KOREAN : strWrk2 = strWrk2 + '\n' + "PIN의 " 
										+ strWrk3[i] + "를 " + strWrk3[i + 1] + "로 변경했습니다."; break;
							}

							// Same truncation as in uniting: three pairs are listed, then (count -
							// 6) / 2 more are counted, so 4 pairs (8 items) add a count of 1.
							if (i >= 4 && i + 2 < strWrk3.Length)
							{
								int intTotal = (strWrk3.Length - 6) / 2;
								switch (PrgEnv.intLanguage)
								{
									case PrgEnv.LG_ENGLISH :  strWrk2 = strWrk2 + '\n' + "..." 
															+ "Another has " 
														  + intTotal.ToString() + "PINS"; break;
									case PrgEnv.LG_JAPANESE : strWrk2 = strWrk2 + '\n' + "...他 " 
														  + intTotal.ToString (CultureInfo.InvariantCulture) + "PIN"; break;
									case PrgEnv.LG_CHINESE : strWrk2 = strWrk2 + '\n' + "...和其他有" 
														  + intTotal.ToString() + "个。"; break;
									case PrgEnv.LG_KOREAN : strWrk2 = strWrk2 + '\n' + "...밖에" 
														  + intTotal.ToString() + "개."; break;
								}
								break;
							}
						}
					}

					if (strWrk2 != "")
						MessageBox.Show(strWrk2, strWrk1);
				}
				else
				{
					switch (PrgEnv.intLanguage)
					{
						case PrgEnv.LG_ENGLISH : MessageBox.Show("Could not Separate."); break;
						case PrgEnv.LG_JAPANESE : MessageBox.Show("分離できませんでした。"); break;
						case PrgEnv.LG_CHINESE : MessageBox.Show("不能分离。"); break;
						case PrgEnv.LG_KOREAN : MessageBox.Show("분리할 수 없었습니다."); break;
					}
					btnSeparation.Enabled = true;
					return false;
				}
			}
			else
			{
				switch (PrgEnv.intLanguage)
				{
					case PrgEnv.LG_ENGLISH : MessageBox.Show("Aborted Separate."); break;
					case PrgEnv.LG_JAPANESE : MessageBox.Show("分離しませんでした。"); break;
					case PrgEnv.LG_CHINESE : MessageBox.Show("没分离。"); break;
					case PrgEnv.LG_KOREAN : MessageBox.Show("분리하지 않았습니다."); break;
				}
				btnSeparation.Enabled = true;
				return false;
			}
			
			// 配列の並び振りかえ

			PrgSub.arlObjNetLine.Clear();

			// Once file 1 is written, arlObjNetLine is refilled with the separated file-2 lines,
			// so both lists then hold the same file-2 netlist.
			for (int i = 0; i < PrgSub.arlObjNetLineWork.Count; i++)
			{
				String wrk = (String)PrgSub.arlObjNetLineWork[i];
				PrgSub.arlObjNetLine.Add(wrk);
			}

		}
		catch
		{
			// Returns false without re-enabling btnSeparation.
			return false;
		}
		return true;
	}
	#endregion
}
}
