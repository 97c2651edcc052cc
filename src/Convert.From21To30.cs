/*
 * Ten static converters each read the input lines from ConvDataLoad in one netlist text layout.
 * Each builds comma-joined net records (a net name, then part.pin entries) and a parallel list of
 * comma-joined one-based source line numbers, and hands both to ConvDataSet. A parse problem adds
 * the line number to PrgSub.arlErrorLog and sets intConvErrLine; an exception sets
 * PrgSub.intErrorTrap to a per-method code. Every method clears bolConvAlive after its try block.
 * Several first call a PartsConv method and pass mode 1 to ConvDataSet when
 * PrgSub.strPartsFileName is set, else mode 0.
 */
using System;
using System.Collections;

namespace Smart_NET
{
	partial class Convert
	{
		/// <summary>
		/// Reads a column-aligned layout. A line with text left of the data column starts a net,
		/// and its first token is the net name. Every later token, on that line or on following
		/// lines, is a pin written with a dash between part and pin. A record is stored when the
		/// next net starts and once after the loop, and ConvNetLstToPartsLst runs only if at least
		/// one net was stored.
		/// </summary>
		public static void ConvFrom21()
		{
			try
			{
				string strLine;
				int i;
				string strPartNum = "";
				string strNetName = "";
				// Offset of the data column in untrimmed lines. 0 means it has not been found yet,
				// so the first content line sets it and no net can start before that.
				int intColPos = 0;

				ArrayList arlInpLines = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPin = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				// Get NetList
				for (i = 0; i < arlInpLines.Count; i++)
				{
					int intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s.Trim(chrSpc); //THIS gets most of the blank lines
					// Blank lines and lines beginning with % are skipped.
					if (strLine.Length >= 1 && !strLine.StartsWith("%"))
					{
						int j, p;
						string[] strSplit = strLine.Split(chrSpc);
						// Sniff out start of netlist data columns
						if (intColPos == 0)
						{
							p = 0;
							for (j = 0; j < strSplit.Length; j++)
							{
								if (strSplit[j].Length >= 1)
								{
									p++;
									if (p == 2)
									{
										// The column is where the second non-empty token begins in
										// the raw line. If "GND   U1-3" splits into "GND" and
										// "U1-3", the column is 6. IndexOf finds the first
										// occurrence of that token text.
										intColPos = s.IndexOf(strSplit[j].Trim(chrSpc));
										break;
									}
								}
							}
						}
						// Text before the column marks a new net, so the record being built is
						// stored before its name is cleared.
						if (intColPos > 0 && strLine.Length > intColPos && s.Substring(0, intColPos).Trim(chrSpc) != "")
						{
							if (strPartNum != "")
							{
								arlNetNames.Add(strPartNum);
								arlPinRefs.Add(strNetName);
							}
							// With strPartNum empty, the token loop below takes the first token of
							// this line as the net name.
							strPartNum = "";
						}
						// Parse names and nodes
						p = 0;
						for (j = 0; j < strSplit.Length; j++)
						{
							if (strSplit[j].Length >= 1)
							{
								p++;
								// Only the first token of a line that starts a net becomes the
								// name; all other tokens, including the first tokens of
								// continuation lines, are pins.
								if (strPartNum == "" && p == 1
								&& strLine.Length > intColPos && strLine.Substring(0, intColPos).Trim(chrSpc) != "")
								{
									strPartNum = strSplit[j];
									// strNetName collects line numbers, starting with this line
									// for the net name.
									strNetName = intLine.ToString();
								}
								else
								{
									// The comma is added before the pin is checked, and a line
									// number is added for every token. Fields and line numbers
									// therefore stay one-to-one even when a token yields no pin.
									strPartNum = strPartNum + ",";
									string strPinNum = strSplit[j];
									// decimal output
									int intFind = strPinNum.LastIndexOf('-');
									// A trailing dash stays in the pin by splitting at the dash
									// before it: "R5-A-" splits at index 2, giving "R5.A-". For
									// "U1-" there is no earlier dash, so intFind stays on the last
									// character and the check below appends nothing.
									if (strPinNum.EndsWith("-") && strPinNum.Length > 2)
									{
										int intTemp = strPinNum.LastIndexOf('-', strPinNum.Length - 2);
										if (intTemp >= 0) intFind = intTemp;
									}
									if (intFind >= 0 && intFind < strPinNum.Length - 1)
									{
										strPartNum = strPartNum + strPinNum.Substring(0, intFind) + "." + strPinNum.Substring(intFind + 1);
									}
									strNetName = strNetName + "," + intLine.ToString();
								}
							}
						}
					}
				}
				// Stores the last net, which has no following net line to trigger it.
				if (strPartNum != "")
				{
					arlNetNames.Add(strPartNum);
					arlPinRefs.Add(strNetName);
				}
				// arlPin is never filled here, so ConvDataSet receives an empty pin list.
				ConvDataSet(0, arlPin, arlNetNames, arlPinRefs);
				if (arlNetNames.Count > 0) ConvNetLstToPartsLst();
			}
			catch { PrgSub.intErrorTrap = 12022; }
			bolConvAlive = false;
		}

		/// <summary>
		/// Reads lines of the form "net ; pin, pin". A line without a semicolon, or with nothing
		/// before it, continues the current net. Pins use ^ or . between part and pin and are
		/// rewritten as part.pin. PartsConv22 runs before ConvDataLoad.
		/// </summary>
		public static void ConvFrom22()
		{
			try
			{
				string strLine;
				int i, j;
				string strPartNum = "";
				string strNetName = "";
				string strNet, strPin;
				int intLine;
				char chrType;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				PartsConv22();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				// Get NetList from input
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1)
					{
						strPin = "";
						if (strLine.IndexOf(";") >= 0)
						{
							string[] strPinList = strLine.Split(';');
							if (strPinList.Length >= 2)
							{
								strNet = strPinList[0].Trim(chrSpc);
								// A non-empty name before the semicolon stores the previous net
								// and starts a new one, whose first line number is this header
								// line.
								if (strNet != "")
								{
									if (strPartNum != "")
									{
										arlNetNames.Add(strPartNum);
										arlPinRefs.Add(strNetName);
									}
									strPartNum = strNet;
									strNetName = intLine.ToString();
								}
								strPin = strPinList[1];
							}
						}
						else
						{
							strPin = strLine;
						}
						// parse list of pins from one line
						if (strPin != "")
						{
							// sniff out decimal in pin name
							chrType = (char)0;
							// The separator is chosen per line, and '.' wins when both appear. If
							// neither appears, chrType stays the zero character, so pins on that
							// line are kept only if they contain it.
							if (strPin.IndexOf("^") >= 0) chrType = '^';
							if (strPin.IndexOf(".") >= 0) chrType = '.';
							string[] strPartPins = strPin.Split(',');
							for (j = 0; j < strPartPins.Length; j++)
							{
								if (strPartPins[j].Trim(chrSpc) != "")
								{
									string strTemp = strPartPins[j].Trim(chrSpc);
									// With '^', "U1^3" gives k = 2 and the entry "U1.3"; with '.',
									// "U1.3" is written back unchanged.
									int k = strTemp.LastIndexOf(chrType);
									// The comma and line number are added only when a pin splits.
									// A pin with no separator, or with it last, leaves no entry.
									if (k >= 0 && k < strTemp.Length - 1)
									{
										strPartNum = strPartNum + "," + strTemp.Substring(0, k) + "." + strTemp.Substring(k + 1);
										strNetName = strNetName + "," + intLine.ToString();
									}
								}
							}
						}

					}
				}
				if (strPartNum != "")
				{
					arlNetNames.Add(strPartNum);
					arlPinRefs.Add(strNetName);
				}
				// With no parts file, the empty arlPins list goes with mode 0; otherwise mode 1
				// gets null for the pin list.
				if (PrgSub.strPartsFileName == "")
				{
					ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
				}
				else
				{
					ConvDataSet(1, null, arlNetNames, arlPinRefs);
				}
			}
			catch { PrgSub.intErrorTrap = 12023; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads one item per line in bracketed blocks. "[" opens a component block whose lines are
		/// joined with commas and stored in arlPins at "]". "(" opens a net block whose first line
		/// is the net name and later lines are pins, stored with line numbers in arlNetNames at
		/// ")". Opening a block while one is open, or closing an empty one, logs the line.
		/// </summary>
		public static void ConvFrom23()
		{
			try
			{
				string strLine;
				int i, j;
				// 0 outside a block, 1 inside "[...]", 2 inside "(...)".
				int intBracket = 0;
				string strNetList = "";
				string strLineNum = "";
				System.Collections.ArrayList arlInpLines = new System.Collections.ArrayList();
				System.Collections.ArrayList arlPins = new System.Collections.ArrayList();
				System.Collections.ArrayList arlNetNames = new System.Collections.ArrayList();
				System.Collections.ArrayList arlPinRefs = new System.Collections.ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				// j counts body and close lines since the last close, and it gates which blank
				// lines are kept below.
				j = 0;
				for (i = 0; i < arlInpLines.Count; i++)
				{
					int intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					// Blanks don't matter, but remove or the part names are messed
					if (strLine.Length >= 1 || (intBracket != 0 && j < 3))
					{
						if (strLine == "[")
						{
							// A reopen clears the list even when it is logged as an error, so the
							// earlier partial block is discarded.
							strNetList = "";
							if (intBracket == 0) intBracket = 1;
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (strLine == "(")
						{
							strNetList = "";
							if (intBracket == 0) intBracket = 2;
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else
						{
							j += 1;
							// Open and close markers must match the whole untrimmed line.
							if (strLine == "]")
							{
								// A component block stores only its text; the line numbers
								// gathered for it are not kept.
								if (strNetList != "") arlPins.Add(strNetList);
								else
								{
									PrgSub.arlErrorLog.Add(intLine.ToString());
									intConvErrLine = intLine;
								}
								intBracket = 0;
								j = 0;
							}
							else if (strLine == ")")
							{
								if (strNetList != "")
								{
									arlNetNames.Add(strNetList);
									arlPinRefs.Add(strLineNum);
								}
								else
								{
									PrgSub.arlErrorLog.Add(intLine.ToString());
									intConvErrLine = intLine;
								}
								intBracket = 0;
								j = 0;
							}
							else if (strNetList == "")
							{
								strNetList = strNetList + strLine;
								strLineNum = intLine.ToString();
							}
							else
							{
								strNetList = strNetList + ",";
								string strPin = strLine.Trim(chrSpc);
								// decimal output
								if (intBracket == 2)
								{
									string strPinNum = strPin;
									int intFind = strPinNum.LastIndexOf('-');
									if (strPinNum.EndsWith("-") && strPinNum.Length > 2)
									{
										int intTemp = strPinNum.LastIndexOf('-', strPinNum.Length - 2);
										if (intTemp >= 0) intFind = intTemp;
									}
									// A comma also works as a separator, and the later of the last
									// comma and the chosen dash wins. "U1,3" and "U1-3" both
									// become "U1.3".
									int intFind2 = strPinNum.LastIndexOf(',');
									if (intFind < intFind2) intFind = intFind2;
									if (intFind >= 0 && intFind < strPinNum.Length - 1)
									{
										strPin = strPinNum.Substring(0, intFind) + "." + strPinNum.Substring(intFind + 1);
									}
								}
								strNetList = strNetList + strPin;
								strLineNum = strLineNum + "," + intLine.ToString();
							}
						}
					}
				}
				ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
			}
			catch { PrgSub.intErrorTrap = 12024; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Uses the same bracket scheme as ConvFrom23, but a component block is keyword and value
		/// lines: DESIGNATOR, FOOTPRINT and PARTTYPE, in that order, stored as
		/// "designator,footprint,parttype". In a net block only the first space- or tab-separated
		/// field of each line is used. The first such field gives the net name and the rest are
		/// dash-style pins.
		/// </summary>
		public static void ConvFrom24()
		{
			try
			{
				string strLine;
				int i;
				int intBracket = 0;
				string strNetList = "";
				string strLineNum = "";
				// Position in the component keyword/value sequence, from 0 to 6. Lines after
				// position 6 are ignored until "]".
				int intCount;
				string strTemp = "";
				char[] chrTab = { ' ', '\t' };
				int intLine;

				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				intBracket = 0;
				intCount = 0;
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					// Blanks don't matter, but remove or the part names are messed
					if (strLine.Length >= 1)
					{
						if (strLine == "[")
						{
							strNetList = "";
							if (intBracket == 0)
							{
								intBracket = 1;
								intCount = 0;
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (strLine == "(")
						{
							strNetList = "";
							strTemp = "";
							if (intBracket == 0) intBracket = 2;
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (strLine == "]")
						{
							if (strNetList != "") arlPins.Add(strNetList);
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
							intBracket = 0;
						}
						else if (strLine == ")")
						{
							if (strNetList != "")
							{
								// The net name held in strTemp goes in front of the pins;
								// strLineNum already begins with the name's line number.
								arlNetNames.Add(strTemp + "," + strNetList);
								arlPinRefs.Add(strLineNum);
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
							intBracket = 0;
						}
						else
						{
							if (intBracket == 1)
							{
								if (intCount == 0)
								{
									// A wrong keyword is logged and intCount is left unchanged, so
									// the next line is tested against the same keyword.
									if (strLine.ToUpper() == "DESIGNATOR")
									{
										intCount = 1;
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
									}
								}
								else if (intCount == 1)
								{
									strNetList = strLine;
									intCount = 2;
								}
								else if (intCount == 2)
								{
									if (strLine.ToUpper() == "FOOTPRINT")
									{
										intCount = 3;
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
									}
								}
								else if (intCount == 3)
								{
									strNetList = strNetList + "," + strLine;
									intCount = 4;
								}
								else if (intCount == 4)
								{
									if (strLine.ToUpper() == "PARTTYPE")
									{
										intCount = 5;
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
									}
								}
								else if (intCount == 5)
								{
									strNetList = strNetList + "," + strLine;
									intCount = 6;
								}
							}
							else if (intBracket == 2)
							{
								string[] strLList = strLine.Split(chrTab);
								// strTemp is cleared at "(", so the first body line of each net
								// block supplies the name.
								if (strTemp == "")
								{
									strTemp = strLList[0];
									strLineNum = intLine.ToString();
								}
								else
								{
									// The comma goes before every pin except the first, because
									// the name is joined on at ")".
									if (strNetList != "")
									{
										strNetList = strNetList + ",";
									}
									strLineNum = strLineNum + "," + intLine.ToString();
									string strPin = strLList[0];
									// decimal output
									string strPinNum = strPin;
									// Uses the same dash rule as ConvFrom21: "U1-3" becomes
									// "U1.3", and a trailing dash splits at the dash before it.
									int intFind = strPinNum.LastIndexOf('-');
									if (strPinNum.EndsWith("-") && strPinNum.Length > 2)
									{
										int intTemp = strPinNum.LastIndexOf('-', strPinNum.Length - 2);
										if (intTemp >= 0) intFind = intTemp;
									}
									if (intFind >= 0 && intFind < strPinNum.Length - 1)
									{
										strPinNum = strPinNum.Substring(0, intFind) + "." + strPinNum.Substring(intFind + 1);
									}
									strNetList = strNetList + strPinNum;
								}
							}
						}
					}
				}
				ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
			}
			catch { PrgSub.intErrorTrap = 12025; }
			bolConvAlive = false;
		}
		/// <summary>
		/// A line containing a colon starts a net, and its first comma-separated field, trimmed of
		/// tabs, colons, spaces and semicolons, is the net name. The remaining fields, and the
		/// fields of following lines without a colon, are appended as pins without conversion.
		/// Lines starting with $ are skipped.
		/// </summary>
		public static void ConvFrom25()
		{
			try
			{
				string strLine;
				int i;
				string strRefDes = "";
				string strLineNum = "";
				char[] chrTab = { '\t', ':', ' ', ';' };
				int intLine;

				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPin = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				PartsConv25();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1 && !strLine.StartsWith("$"))
					{
						if (strLine.IndexOf(":") >= 0)
						{
							if (strRefDes != "")
							{
								arlNetNames.Add(strRefDes);
								arlPinRefs.Add(strLineNum);
							}
							// "GND:" gives the name "GND"; a later line "U1.3, U2.7;" appends
							// "U1.3" and "U2.7", each with that line's number.
							string[] strNetS = strLine.Split(',');
							strRefDes = strNetS[0].Trim(chrTab);
							strLineNum = intLine.ToString();
							for (int j = 1; j < strNetS.Length; j++)
							{
								// Only zero-length fields are skipped; a field of blanks is
								// trimmed and appended as an empty entry.
								if (strNetS[j].Length >= 1)
								{
									strRefDes = strRefDes + "," + strNetS[j].Trim(chrTab);
									strLineNum = strLineNum + "," + intLine.ToString();
								}
							}
						}
						else
						{
							string[] strNetS = strLine.Split(',');
							for (int j = 0; j < strNetS.Length; j++)
							{
								if (strNetS[j].Length >= 1)
								{
									strRefDes = strRefDes + "," + strNetS[j].Trim(chrTab);
									strLineNum = strLineNum + "," + intLine.ToString();
								}
							}
						}
					}
				}
				// save last entry
				if (strRefDes != "")
				{
					arlNetNames.Add(strRefDes);
					arlPinRefs.Add(strLineNum);
				}
				if (PrgSub.strPartsFileName == "")
				{
					ConvDataSet(0, arlPin, arlNetNames, arlPinRefs);
				}
				else
				{
					ConvDataSet(1, null, arlNetNames, arlPinRefs);
				}
			}
			catch { PrgSub.intErrorTrap = 12026; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads a file in two parts. After a " NAME" line, each line maps a key to a name. After
		/// the first " CANCEL", each block begins with a key line whose mapped name starts the
		/// record, followed by lines of alternating part and pin tokens. Each later " CANCEL"
		/// stores the block before it, and " END" stops the loop.
		/// </summary>
		public static void ConvFrom26()
		{
			try
			{
				string strLine;
				int i, j;
				int intNetList = 0;
				int intCount = 0, intCell = 0;
				string strRefDes = "";
				string strLineNum = "";
				string strKey = "";

				// Key-to-name and key-to-line-number tables, filled in the name section and read
				// when each net block starts.
				System.Collections.Hashtable arlNames = new System.Collections.Hashtable();
				System.Collections.Hashtable arlLNum = new System.Collections.Hashtable();

				char[] chrTab = { ' ', '\t' };
				int intLine;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				PartsConv26();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				intNetList = 0;
				// Get NetList from input
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1)
					{
						// Section markers must match the whole line, including the leading space,
						// ignoring case.
						if (strLine.ToUpper() == " NAME")
						{
							intNetList = 1;
						}
						else if (strLine.ToUpper() == " CANCEL")
						{
							// The first CANCEL moves from the name section to the net section. In
							// the net section each CANCEL stores the current block and readies a
							// new key line.
							if (intNetList == 1) intNetList = 2;
							if (intNetList == 2)
							{
								intCount = 0;
								if (strRefDes != "")
								{
									arlNetNames.Add(strRefDes);
									arlPinRefs.Add(strLineNum);
								}
							}
						}
						else if (strLine.ToUpper() == " END")
						{
							// Records are stored only at CANCEL, so a block between the last
							// CANCEL and END is not stored.
							break;
						}
						else if (intNetList == 1)
						{
							// Name-section lines split on chrSpc. The first two non-empty tokens
							// are the key and the name, and later tokens are ignored; a repeated
							// key overwrites the earlier entry.
							string[] strSplit = strLine.Split(chrSpc);
							intCell = 0;
							for (j = 0; j < strSplit.Length; j++)
							{
								if (strSplit[j].Length >= 1)
								{
									intCell++;
									if (intCell == 1)
									{
										strKey = strSplit[j];
									}
									if (intCell == 2 && strKey != "")
									{
										arlNames[strKey] = strSplit[j];
										arlLNum[strKey] = intLine.ToString();
									}
								}
							}
							if (intCell < 2)
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (intNetList == 2)
						{
							intCount += 1;
							// $NETNAME (refdes pin)
							if (intCount == 1)
							{
								strKey = strLine.Trim(chrSpc);
								// The record starts from the mapped name, so the name entry's line
								// number comes from the name section.
								strRefDes = (string)arlNames[strKey];
								strLineNum = (string)arlLNum[strKey];
								intCell = 0;
							}
							else
							{
								// Net lines split on space and tab, and standalone $ tokens are
								// skipped.
								string[] strSplit = strLine.Split(chrTab);
								for (j = 0; j < strSplit.Length; j++)
								{
									if (strSplit[j].Length >= 1 && strSplit[j] != "$")
									{
										intCell += 1;
										// Odd tokens are parts and even tokens are pins, so "U1 3
										// U2 7" appends ",U1.3,U2.7". intCell is reset only at the
										// key line, so a part at the end of one line pairs with
										// the pin at the start of the next.
										if (intCell % 2 == 1)
										{
											strRefDes = strRefDes + "," + strSplit[j];
											strLineNum = strLineNum + "," + intLine.ToString();
										}
										else
										{
											strRefDes = strRefDes + "." + strSplit[j];
										}
									}
								}
							}
						}
					}
				}
				if (PrgSub.strPartsFileName == "")
				{
					ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
				}
				else
				{
					ConvDataSet(1, null, arlNetNames, arlPinRefs);
				}
			}
			catch { PrgSub.intErrorTrap = 12027; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads "*NET name" headers (case ignored), each followed by lines whose first two fields
		/// are a part and a pin, giving ",part.pin" per line. PartsConv27 runs before ConvDataLoad.
		/// </summary>
		public static void ConvFrom27()
		{
			try
			{
				string strLine, strNetList = "", strLineNum = "";
				int i;
				char[] chrTab = { ' ', '\t' };
				int intLine;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();

				PartsConv27();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1)
					{
						if (strLine.ToUpper().StartsWith("*NET"))
						{
							if (strNetList != "")
							{
								arlNetNames.Add(strNetList);
								arlPinRefs.Add(strLineNum);
							}
							// The split is on each single space or tab, so the name must follow
							// *NET after exactly one separator to land in field 1.
							string[] strParseLine = strLine.Split(chrTab);
							if (strParseLine.Length >= 2)
							{
								strNetList = strParseLine[1];
								strLineNum = intLine.ToString();
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else
						{
							string[] strParseDevice = strLine.Split(chrTab);
							if (strParseDevice.Length >= 2)
							{
								// Only the first two fields are used; extra fields are ignored.
								strNetList = strNetList + "," + strParseDevice[0] + "." + strParseDevice[1];
								strLineNum = strLineNum + "," + intLine.ToString();
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
					}
				}
				if (strNetList != "")
				{
					arlNetNames.Add(strNetList);
					arlPinRefs.Add(strLineNum);
				}
				if (PrgSub.strPartsFileName == "")
				{
					ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
				}
				else
				{
					ConvDataSet(1, null, arlNetNames, arlPinRefs);
				}
			}
			catch { PrgSub.intErrorTrap = 12028; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads keyed records. "[SIZE=" lines set a code, "PLOC=" sets the current reference, and
		/// "VALUE=" emits a part record "ploc,code,value" into arlNetNames. Other lines, of the
		/// form "pin = net;", group "ploc.pin" entries by net. After the loop each net becomes
		/// "net,ploc.pin,..." in arlPins, and ConvDataSet gets the part records in the first list
		/// slot and the net records in the second.
		/// </summary>
		public static void ConvFrom28()
		{
			try
			{
				string strLine, strRefDes = "", strLineNum = "", strPLOC = "", strPinCode = "", strKey;
				int i;
				char[] chrChr = { '[', ']', ';' };
				System.Collections.Hashtable arlNames = new System.Collections.Hashtable();
				System.Collections.Hashtable arlLNum = new System.Collections.Hashtable();
				int intLine;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1 && !strLine.ToUpper().StartsWith("ASSERTIONS="))
					{
						// The tests run in this order and the first match wins, so a line holding
						// several keys is read only for the first.
						if (strLine.ToUpper().IndexOf("[SIZE=") >= 0)
						{
							string[] strStart = strLine.Split(chrChr);
							// The code is whatever comes before the first bracket or semicolon,
							// trimmed.
							strPinCode = strStart[0].Trim();
						}
						else if (strLine.ToUpper().IndexOf("PLOC=") >= 0)
						{
							string[] strStart = strLine.Split(chrChr);
							string[] strFind = strStart[0].Split('=');
							if (strFind.Length >= 2)
							{
								strPLOC = strFind[1].Trim();
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (strLine.ToUpper().IndexOf("VALUE=") >= 0)
						{
							string[] strStart = strLine.Split(chrChr);
							string[] strFind = strStart[0].Split('=');
							if (strFind.Length >= 2)
							{
								// The part record uses the PLOC and SIZE values seen so far, so
								// these must come before VALUE.
								strRefDes = strPLOC + "," + strPinCode + "," + strFind[1].Trim();
								arlNetNames.Add(strRefDes);
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
							}
						}
						else if (strLine.Trim(chrSpc) == ";")
						{
							if (strLine == ";") break;
							continue;
						}
						else
						{
							string[] strWord = strLine.Split(';');
							string[] strPin = strWord[0].Split('=');
							// Exactly one '=' is required before the first semicolon.
							if (strPin.Length == 2)
							{
								strKey = strPin[1].Trim();
							}
							else
							{
								PrgSub.arlErrorLog.Add(intLine.ToString());
								intConvErrLine = intLine;
								continue;
							}
							if (!arlNames.Contains(strKey))
							{
								arlNames[strKey] = strPLOC + "." + strPin[0].Trim();
								// A net's first entry gets the line number twice: once for the net
								// name that leads the final record, and once for this pin. This
								// keeps fields and line numbers aligned.
								arlLNum[strKey] = intLine.ToString() + "," + intLine.ToString();
							}
							else
							{
								arlNames[strKey] = arlNames[strKey] + "," + strPLOC + "." + strPin[0].Trim();
								arlLNum[strKey] = arlLNum[strKey] + "," + intLine.ToString();
							}
						}
					}
				}
				// Hashtable key order is not input order, so nets reach ConvDataSet in no set
				// order.
				foreach (string strKeys in arlNames.Keys)
				{
					strRefDes = strKeys + ",";
					strRefDes = strRefDes + (string)arlNames[strKeys];
					arlPins.Add(strRefDes);
					strLineNum = (string)arlLNum[strKeys];
					arlPinRefs.Add(strLineNum);
				}
				ConvDataSet(0, arlNetNames, arlPins, arlPinRefs);
			}
			catch { PrgSub.intErrorTrap = 12029; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads brace-delimited part records. A line containing "{SIZE=" and "WDPFILE=" opens a
		/// record, and PLOC=, SHAPE= and VALUE= lines then set reference, footprint and part
		/// number. The first line containing "}" switches to pin lines, and a line that is exactly
		/// " ;" emits "ploc,value,shape" into arlNetNames. Pins are grouped as "ploc.pin" by net,
		/// with the same output shape and ConvDataSet argument order as ConvFrom28.
		/// </summary>
		public static void ConvFrom29()
		{
			try
			{
				string strLine, strLineNum = "";
				// 0 outside a record, 1 in its header, 2 in its pin lines.
				int i, intTrack = 0;
				string strPLOC = "", strPinData = "", strPinCode = "", strShape = "";
				string strKey;
				char[] chrChr = { '{', '}', ';' };
				char[] chrOp = { ' ', '=' };
				System.Collections.Hashtable arlNames = new System.Collections.Hashtable();
				System.Collections.Hashtable arlLNum = new System.Collections.Hashtable();
				int intLine;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strLine = s;
					if (strLine.Length >= 1 && !strLine.ToUpper().StartsWith("ASSERTIONS="))
					{
						// New part record
						if (strLine.ToUpper().IndexOf("{SIZE=") >= 0 && strLine.ToUpper().IndexOf("WDPFILE=") >= 0)
						{
							intTrack = 1;
							strPLOC = "";
							strShape = "";
							string[] strStart = strLine.Split(chrChr);
							// Until a VALUE= line replaces it, the part number is the text before
							// the first brace of the opening line.
							strPinCode = strStart[0].Trim();
						}
						else if (intTrack >= 1)
						{
							// End of Part record
							if (strLine == " ;")
							{
								// Only a line equal to " ;", with one leading space, closes the
								// record; other forms fall through to the field tests.
								strPinData = strPLOC + "," + strPinCode + "," + strShape;
								arlNetNames.Add(strPinData);
								intTrack = 0;
							}
							else
							{
								// Get reference designator
								if (strLine.ToUpper().IndexOf("PLOC=") >= 0)
								{
									string[] strStart = strLine.Split(chrChr);
									string[] strFind = strStart[0].Split('=');
									if (strFind.Length >= 2)
									{
										strPLOC = strFind[1].Trim();
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
										continue;
									}
								}
								// Get footprint
								if (strLine.ToUpper().IndexOf("SHAPE=") >= 0)
								{
									string[] strStart = strLine.Split(chrChr);
									string[] strFind = strStart[0].Split('=');
									if (strFind.Length >= 2)
									{
										strShape = strFind[1].Trim();
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
										continue;
									}
								}
								// Get PartNum
								if (strLine.ToUpper().IndexOf("VALUE=") >= 0)
								{
									string[] strStart = strLine.Split(chrChr);
									string[] strFind = strStart[0].Split('=');
									if (strFind.Length >= 2)
									{
										strPinCode = strFind[1].Trim();
									}
									else
									{
										PrgSub.arlErrorLog.Add(intLine.ToString());
										intConvErrLine = intLine;
										continue;
									}
								}
								// Start pin process
								if (intTrack == 1 && strLine.IndexOf("}") >= 0)
								{
									intTrack = 2;
								}
								else if (intTrack == 2)
								{
									if (strLine.ToUpper().IndexOf("{TYPE=") >= 0)
									{
										// "3 {TYPE=IN} = NET1;" splits into "3 ", "TYPE=IN", " =
										// NET1" and "". Trimming spaces and '=' gives the net key
										// "NET1", and the entry is ploc + ".3".
										string[] strP = strLine.Split(chrChr);
										if (strP.Length < 3)
										{
											PrgSub.arlErrorLog.Add(intLine.ToString());
											intConvErrLine = intLine;
											continue;
										}
										strKey = strP[2].Trim(chrOp);
										if (!arlNames.Contains(strKey))
										{
											arlNames[strKey] = strPLOC + "." + strP[0].Trim();
											arlLNum[strKey] = intLine.ToString() + "," + intLine.ToString();
										}
										else
										{
											arlNames[strKey] = arlNames[strKey] + "," + strPLOC + "." + strP[0].Trim();
											arlLNum[strKey] = arlLNum[strKey] + "," + intLine.ToString();
										}
									}
									else
									{
										string[] strP = strLine.Split(chrChr);
										// Plain pin lines read "pin = net" before the first brace
										// or semicolon, so "4 = GND;" adds ploc + ".4" under GND.
										string[] strFind = strP[0].Split('=');
										if (strFind.Length >= 2)
										{
											strKey = strFind[1].Trim();
										}
										else
										{
											PrgSub.arlErrorLog.Add(intLine.ToString());
											intConvErrLine = intLine;
											continue;
										}
										if (!arlNames.Contains(strKey))
										{
											arlNames[strKey] = strPLOC + "." + strFind[0].Trim();
											arlLNum[strKey] = intLine.ToString() + "," + intLine.ToString();
										}
										else
										{
											arlNames[strKey] = arlNames[strKey] + "," + strPLOC + "." + strFind[0].Trim();
											arlLNum[strKey] = arlLNum[strKey] + "," + intLine.ToString();
										}
									}
								}
							}
						}
					}
				}
				foreach (string strKeys in arlNames.Keys)
				{
					strPinData = strKeys + ",";
					strPinData = strPinData + (string)arlNames[strKeys];
					arlPins.Add(strPinData);
					strLineNum = (string)arlLNum[strKeys];
					arlPinRefs.Add(strLineNum);
				}
				ConvDataSet(0, arlNetNames, arlPins, arlPinRefs);
			}
			catch { PrgSub.intErrorTrap = 12030; }
			bolConvAlive = false;
		}
		/// <summary>
		/// Reads a sectioned file. Under $PACKAGES, a line "package ! ... ! last ; refs" records
		/// each reference as "ref,package,last" in arlPins, and a line without a semicolon reuses
		/// the previous package fields. Under $NETS, "name ; part.pin ..." starts a net and lines
		/// without a name continue it. $END stores the open net and stops; without it the last net
		/// is not stored.
		/// </summary>
		public static void ConvFrom30()
		{
			try
			{
				string strLine, strNets, strRefDes = "", strLineNum = "";
				int i, j, intTrack;
				string strPack = "", strPinNum = "", strTemp;
				string strKey = "";
				char[] chrDel = { ' ', '\t', ',' };
				int intLine;
				ArrayList arlInpLines = new ArrayList();
				ArrayList arlPins = new ArrayList();
				ArrayList arlNetNames = new ArrayList();
				ArrayList arlPinRefs = new ArrayList();
				ConvDataLoad(ref arlInpLines, ref arlPinRefs);
				intTrack = 0;
				for (i = 0; i < arlInpLines.Count; i++)
				{
					intLine = i + 1;
					string s = (string)arlInpLines[i];
					strNets = s;
					// Lines are trimmed with chrSpc, and the section markers are then compared
					// ignoring case.
					strLine = strNets.Trim(chrSpc);
					if (strLine.Length >= 1)
					{
						// Package type
						if (strLine.ToUpper() == "$PACKAGES")
						{
							intTrack = 1;
						}
						// Net Starting
						else if (strLine.ToUpper() == "$NETS")
						{
							intTrack = 2;
							// strRefDes is also used for package records, so it is cleared before
							// nets begin.
							strRefDes = "";
						}
						// Net Ending
						else if (strLine.ToUpper() == "$END")
						{
							if (intTrack == 2 && strRefDes != "")
							{
								arlNetNames.Add(strRefDes);
								arlPinRefs.Add(strLineNum);
							}
							break;
						}
						// Get Packages
						else if (intTrack == 1)
						{
							strTemp = "";
							if (strLine.IndexOf(";") >= 0)
							{
								string[] strParts = strLine.Split(';');
								// A package line needs exactly one semicolon and at least one '!'
								// before it; otherwise the line is logged and skipped.
								if (strParts.Length != 2)
								{
									PrgSub.arlErrorLog.Add(intLine.ToString());
									intConvErrLine = intLine;
									continue;
								}
								string[] strCell = strParts[0].Split('!');
								if (strCell.Length < 2)
								{
									PrgSub.arlErrorLog.Add(intLine.ToString());
									intConvErrLine = intLine;
									continue;
								}
								strPack = strCell[0].Trim(chrSpc);
								// The first '!' cell gives the package and the last cell gives the
								// value stored after it; middle cells are ignored.
								strPinNum = strCell[strCell.Length - 1].Trim(chrSpc);
								strTemp = strParts[1];
							}
							else
							{
								strTemp = strLine;
							}
							string[] strPinS = strTemp.Split(chrSpc);
							for (j = 0; j < strPinS.Length; j++)
							{
								if (strPinS[j] == "") continue;
								// A token that is only "," ends the reference list for the line.
								if (strPinS[j] == ",") break;
								strRefDes = strPinS[j] + "," + strPack + "," + strPinNum;
								arlPins.Add(strRefDes);
							}
						}
						// Get Nets
						else if (intTrack == 2)
						{
							strTemp = "";
							// Light Processing for wrapped file
							if (strLine.IndexOf(";") >= 0)
							{
								string[] strParts = strLine.Split(';');
								if (strParts.Length >= 2)
								{
									strKey = strParts[0].Trim(chrSpc);
									if (strKey != "")
									{
										if (strRefDes != "")
										{
											arlNetNames.Add(strRefDes);
											arlPinRefs.Add(strLineNum);
										}
										strRefDes = strKey;
										strLineNum = intLine.ToString();
									}
									strTemp = strParts[1];
								}
							}
							else
							{
								strTemp = strLine;
							}
							// Break up units and enter into var
							if (strTemp != "")
							{
								// Pins may be separated by spaces, tabs or commas, and the last
								// '.' splits part from pin. A pin with no dot, or with a trailing
								// dot, is skipped without a line number.
								string[] strAll = strTemp.Split(chrDel);
								for (j = 0; j < strAll.Length; j += 1)
								{
									if (strAll[j].Trim(chrSpc) == "") continue;
									string strPinS = strAll[j].Trim(chrSpc);
									int intFind = strPinS.LastIndexOf('.');
									if (intFind >= 0 && intFind < strPinS.Length - 1)
									{
										strRefDes = strRefDes + "," + strPinS.Substring(0, intFind) + "." + strPinS.Substring(intFind + 1);
										strLineNum = strLineNum + "," + intLine.ToString();
									}
								}
							}
						}
					}
				}
				// Here arlPins holds package records, whereas ConvFrom28 and ConvFrom29 pass net
				// records in that slot.
				ConvDataSet(0, arlPins, arlNetNames, arlPinRefs);
			}
			catch { PrgSub.intErrorTrap = 12031; }
			bolConvAlive = false;
		}
	}
}
