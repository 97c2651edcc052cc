/*
 * Turns the in-memory netlist into the text of several other netlist formats, one static method
 * per format. Each method reads comma-separated net lines from PrgSub.arlObjNetLine, holding a
 * name followed by ref.pin items, and some also read part lines from PrgSub.arlObjPartsLine. Each
 * clears PrgSub.arlConvLine and appends its output lines there, and ConvTo85 also fills
 * PrgSub.arlConvPartsLine. Most work on clones or on hashtables built from the input, which
 * NetSort, PartsSort or ArySort order first when PrgEnv.bolNetSort is set. Every method ends by
 * setting Convert.bolConvAlive to false, whether it finishes, returns early or records an error
 * code in PrgSub.intErrorTrap from its catch block.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Smart_NET
{
	/// <summary>
	/// Convert 変換処理用
	/// Convert Conversion processing
	/// </summary>
	partial class Convert
	{
		/// <summary>
		/// コンバート：PADSPCB
		/// Convert: PADSPCB
		/// </summary>
		public static void ConvTo81()
		{
			// Builds a list of pin/net pairs for each ref, then writes one block per ref. The
			// block has a #define line for each pin position from 1 up to the highest numeric pin,
			// followed by the same number of #undef lines. Any exception, such as int.Parse
			// overflowing on a very long digit string, lands in the catch and sets error code
			// 12162.
			try
			{
				string	strWk1;
				int		i,j,p;

				int						iMaxLen1;
				string					strVal1 = "";
				string					strWk2,strVal2;
				Hashtable				objHash1 = new Hashtable();
				ArrayList				objAry1 = new ArrayList();
				string[] strWk3;
				PrgSub.arlConvLine.Clear();
				for (i = 0; i < PrgSub.arlObjNetLine.Count; i++)
				{
					strWk1 = (string)PrgSub.arlObjNetLine[i];
					// Index 0 is the net name, and every later field is expected as ref.pin;
					// fields without a dot are skipped.
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						String _val = strWk[0];
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk0 = strWk[j].Split('.');
							if (strWk0.Length >= 2)
							{
								// Every character of the pin must be in chrNum. The first one that
								// is not aborts with status 1 and the 1-based input line number,
								// and arlConvLine stays empty because nothing has been added yet.
								for (p = 0; p < strWk0[1].Length; p++)
								{
									if (strWk0[1].Substring(p, 1).IndexOfAny(chrNum) < 0)
									{
										Convert.intConvStt = 1;
										Convert.intConvErrLine = i + 1;
										Convert.bolConvAlive = false;
										return;
									}
								}
								// The value grows as a flat "pin,net,pin,net" string keyed by ref,
								// e.g. R1 on net A at pin 2 and on net B at pin 1 gives "2,A,1,B".
								if (!objHash1.Contains(strWk0[0]))
								{
									objHash1[strWk0[0]] = strWk0[1] + "," + _val;
								}
								else
								{
									objHash1[strWk0[0]] = objHash1[strWk0[0]]
									                      + "," + strWk0[1]
									                      + "," + _val;
								}
							}
						}
					}
				}
				// Hashtable key order is unspecified, so refs come out in that order unless
				// bolNetSort has ArySort order them.
				foreach (string s in objHash1.Keys)
				{
					objAry1.Add(s);
				}
				if (PrgEnv.bolNetSort == true)
				{
					ArySort(ref objAry1);
				}

				{
					for (p = 0; p < objAry1.Count; p++)
					{
						strWk2 = (string)objAry1[p];
						strVal2 = (string)objHash1[strWk2];
						if (strVal2 != null)
						{
							strWk3 = strVal2.Split(',');

							// Even indexes of strWk3 are pins and odd ones are nets; iMaxLen1
							// becomes the highest pin that IsDigit1byte accepts.
							iMaxLen1 = 0;
							for (i = 0; i < strWk3.Length; i += 2)
							{
								if (PrgSub.IsDigit1byte(strWk3[i]) == true
								    && iMaxLen1 < int.Parse(strWk3[i]))
								{
									iMaxLen1 = int.Parse(strWk3[i]);
								}
							}
							// Pins that IsDigit1byte rejects are numbered after that maximum, one
							// each, so they still get a slot. With numeric pins 1 and 3 and one
							// other pin, the other becomes 4 and iMaxLen1 ends at 4.
							for (i = 0; i < strWk3.Length; i += 2)
							{
								if (PrgSub.IsDigit1byte(strWk3[i]) == false)
								{
									iMaxLen1 += 1;
									strWk3[i] = iMaxLen1.ToString();
								}
							}
							PrgSub.arlConvLine.Add("");
							strVal1 = "/* " + strWk2 + " */";
							PrgSub.arlConvLine.Add(strVal1);

							// I2 counts the #define lines written so that the same number of
							// #undef lines follow; it ends equal to iMaxLen1.
							int I2=0;
							for (i = 1; i <= iMaxLen1; i++)
							{
								for (j = 0; j < strWk3.Length; j = j + 2)
								{
									if (PrgSub.IsDigit1byte(strWk3[j]) == true
									    && i == int.Parse(strWk3[j]))
									{
										strVal1 = "#define        " + strWk3[j + 1];
										PrgSub.arlConvLine.Add(strVal1);
										break;
									}
								}
								// j reaches the array length only when the inner loop ended
								// without a break, meaning no pair matched this position.
								if (j >= strWk3.Length)
								{
									strVal1 = "#define        " + strWk2 + "_";
									PrgSub.arlConvLine.Add(strVal1);
								}
								I2++;
							}
							for (i = 0; i < I2; i++)
							{
								PrgSub.arlConvLine.Add("#undef        ");
							}
						}
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12162;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：HYPER
		/// Convert: HYPER
		/// </summary>
		public static void ConvTo82()
		{
			// Writes one entry per net: the name right-aligned to iMaxLen1, " : ", then ref-pin
			// items separated by ", ", ending with a period. Long entries continue on further
			// lines. Exceptions set error code 12163.
			try
			{
				string	strWk1;
				int		i,j;
				string	strVal1 = "";
				int		iMaxLen1 = 0,iMaxLen2 = 0,iMaxLen3 = 0;
				string	strVal2 = "";
				ArrayList objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				// A clone is sorted, so NetSort does not reorder the shared net list.
				objAryConvNet = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					NetSort(ref objAryConvNet);
				}

				// NetNameMaxLen fills the three widths by reference. If it returns false, the
				// method stops with nothing written to arlConvLine.
				if (NetNameMaxLen(ref iMaxLen1, ref iMaxLen2, ref iMaxLen3) == false)
				{
					Convert.bolConvAlive = false;
					return;
				}

				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strNet = strWk1.Split(',');
					if (strNet.Length >= 2)
					{
						int		j2;
						j = 0;
						strVal1 = strNet[0].PadLeft(iMaxLen1) + " : ";

						strVal2 = "";
						for (j2 = 1; j2 < strNet.Length; j2++)
						{
							string[] strWk2 = strNet[j2].Split('.');
							if (strWk2.Length >= 2)
							{
								// Length is tested before an item is added, so a line can pass 70
								// by one item. The line then gets a trailing comma, and the next
								// one starts with iMaxLen1 blanks (strVal2 is empty) in place of
								// the name; j is reset so that line gets no leading separator.
								if (strVal1.Length >= 70)
								{
									strVal1 += ",";
									PrgSub.arlConvLine.Add(strVal1);
									strVal1 = strVal2.PadLeft(iMaxLen1);
									j = 0;
								}
								if (j > 0)
								{
									strVal1 += ", ";
								}
								strVal1 += strWk2[0] + "-" + strWk2[1] + " ";
								j += 1;
							}
						}
						strVal1 += ".";
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12163;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：PADS2000
		/// Convert: PADS2000
		/// </summary>
		public static void ConvTo83()
		{
			// Writes a fixed header, then for each ref an "{I .PRT ref" line and a "{CN" line, its
			// pins in sorted order each with its net, and closing braces. Exceptions set error
			// code 12164.
			try
			{
				string	strWk1;
				int		i,j,o;
				string 	strVal1 = "";
				string	strWk2,strWk3,strVal2;
				int		iMaxLen1 = 0,iMaxLen2 = 0,iMaxLen3 = 0;
				Hashtable		objHash1 = new Hashtable();
				ArrayList		objAry1 = new ArrayList();

				PrgSub.arlConvLine.Clear();
				// Only the widths are needed here; on failure the method returns before the
				// header, leaving the output empty.
				if (NetNameMaxLen(ref iMaxLen1, ref iMaxLen2, ref iMaxLen3) == false)
				{
					Convert.bolConvAlive = false;
					return;
				}
				// Only the file name part of the destination path goes into the header.
				strVal1 = "{COMPOSNET " + Path.GetFileName(PrgSub.strDstFileName) + "";
				PrgSub.arlConvLine.Add(strVal1);
				PrgSub.arlConvLine.Add("{ENVIRONMENT");
				PrgSub.arlConvLine.Add("{PDIFrev 1.30}");
				PrgSub.arlConvLine.Add("{Program \"\"}");
				PrgSub.arlConvLine.Add("{DBtype \"PC-Board\"}");
				PrgSub.arlConvLine.Add("{DBvrev 1.0}");
				PrgSub.arlConvLine.Add("{DBunit \"MIL\"}");
				PrgSub.arlConvLine.Add("{DBgrid 1}");
				PrgSub.arlConvLine.Add("{SUBCOMP");
				// Groups the same way as ConvTo81, into a hashtable keyed by ref whose value is a
				// flat "pin,net,..." string, but pins are not checked here.
				for (i = 0; i < PrgSub.arlObjNetLine.Count; i++)
				{
					strWk1 = (string)PrgSub.arlObjNetLine[i];
					string[] strNet = strWk1.Split(',');
					if (strNet.Length >= 2)
					{
						int j2;
						strWk2 = strNet[0];
						for (j2 = 1; j2 < strNet.Length; j2++)
						{
							string[] strWk0 = strNet[j2].Split('.');
							if (strWk0.Length >= 2)
							{
								// うまい手が思いつかないので Hashtableの機能と再代入を許可して代用
								if (!objHash1.Contains(strWk0[0]))
								{
									objHash1[strWk0[0]] = strWk0[1] + "," + strWk2;
								}
								else
								{
									objHash1[strWk0[0]] = objHash1[strWk0[0]]
									                      + "," + strWk0[1]
									                      + "," + strWk2;
								}
							}
						}
					}
				}
				foreach (string s in objHash1.Keys)
				{
					objAry1.Add(s);
				}
				if (PrgEnv.bolNetSort == true)
				{
					ArySort(ref objAry1);
				}

				{
					for (o = 0; o < objAry1.Count; o++)
					{
						strWk3 = (string)objAry1[o];
						strVal2 = (string)objHash1[strWk3];
						if (strVal2 != null)
						{
							strVal1 = "{I .PRT " + strWk3 + "";
							PrgSub.arlConvLine.Add(strVal1);
							PrgSub.arlConvLine.Add("{CN");
							string[] strNet = strVal2.Split(',');
							// Exchange sort over the pairs that moves each net together with its
							// pin. Shorter pin strings come first and equal lengths are ordered by
							// String.CompareTo, so digit pins order numerically, e.g. 10, 2, 1
							// becomes 1, 2, 10.
							for (i = 0; i < strNet.Length - 2; i = i + 2)
							{
								for (j = i + 2; j < strNet.Length; j = j + 2)
								{
									if (strNet[i].Length == strNet[j].Length
									    && strNet[i].CompareTo(strNet[j]) > 0
									    || strNet[i].Length > strNet[j].Length)
									{
										strWk2 = strNet[i];
										strNet[i] = strNet[j];
										strNet[j] = strWk2;
										strWk2 = strNet[i + 1];
										strNet[i + 1] = strNet[j + 1];
										strNet[j + 1] = strWk2;
									}
								}
							}
							strVal1 = "";
							for (i = 0; i < strNet.Length; i = i + 2)
							{
								// Pins are right-aligned in a field one wider than iMaxLen3.
								strVal1 = strNet[i].PadLeft(iMaxLen3 + 1) + " " + strNet[i + 1];
								PrgSub.arlConvLine.Add(strVal1);
							}

							PrgSub.arlConvLine.Add("}");
							PrgSub.arlConvLine.Add("}");
						}
					}
				}
				// These three close {SUBCOMP, {ENVIRONMENT and {COMPOSNET, the header lines left
				// open.
				PrgSub.arlConvLine.Add("}");
				PrgSub.arlConvLine.Add("}");
				PrgSub.arlConvLine.Add("}");
			}
			catch
			{
				PrgSub.intErrorTrap = 12164;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：Hypermodule, OrCad, PCAD
		/// Convert: WireList
		/// </summary>
		public static void ConvTo84()
		{
			// Writes a version line, one line per part, then for each net a "* name" line, a line
			// of ref-pin items and a blank line. Exceptions set error code 12165.
			try
			{
				string	strWk1;
				int		i,j;
				string	strVal1 = "";
				ArrayList	objAryConvParts = new ArrayList();
				ArrayList	objAryConvNet   = new ArrayList();

				PrgSub.arlConvLine.Clear();
				// Both lists are cloned, so sorting leaves the shared lists unchanged.
				objAryConvParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					PartsSort(ref objAryConvParts, 1, 3, 2);
					NetSort(ref objAryConvNet);
				}

				PrgSub.arlConvLine.Add("* VERSION 4 1");
				for (i = 0; i < objAryConvParts.Count; i++)
				{
					strWk1 = (string)objAryConvParts[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						strVal1 = "";
						string strWk2;
						// Only a parts line with exactly three fields supplies the third value;
						// two fields, or more than three, leave it empty.
						if (strWk.Length == 3)
						{
							strWk2 = strWk[2];
						}
						else
						{
							strWk2 = "";
						}
						// The coordinates and angle are constants, the first field leads and the
						// second comes last, so "A,B,C" gives "A, C, , 0, 0, 270.00, B;".
						strVal1 = strWk[0] + ", " + strWk2 + ", , 0, 0, 270.00, " + strWk[1] + ";";
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						strVal1 = "* " + strWk[0];
						PrgSub.arlConvLine.Add(strVal1);
						strVal1 = "";
						// Items are joined with a space and every item, the last included, ends
						// with a comma, e.g. "U1-1, R2-2,".
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk2 = strWk[j].Split('.');
							if (strWk2.Length >= 2)
							{
								if (j == 1)
								{
									strVal1 += strWk2[0] + "-" + strWk2[1] + ",";
								}
								else
								{
									strVal1 += " " + strWk2[0] + "-" + strWk2[1] + ",";
								}
							}
						}
						PrgSub.arlConvLine.Add(strVal1);

						PrgSub.arlConvLine.Add("");
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12165;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：ALLEGRO
		/// Convert: ALLEGRO
		/// </summary>
		public static void ConvTo85()
		{
			// Fills two outputs. arlConvPartsLine gets parts grouped by their second field with a
			// count, and arlConvLine gets a comma-separated table of nets with up to ten pin
			// columns. Exceptions set error code 12166.
			try
			{
				string	strWk1;
				int		i,j;
				int		iMaxLen1 = 0;
				string	strVal1 = "";
				Hashtable		objHash1 = new Hashtable();
				ArrayList		objAry1 = new ArrayList();
				ArrayList		objAryConvParts = new ArrayList();
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				objAryConvParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					PartsSort(ref objAryConvParts, 1, 2, 3);
					NetSort(ref objAryConvNet);
				}

				PrgSub.arlConvPartsLine.Add("pcs,parts,n1,n2,n3,n4,n5,n6,n7,n8,n9,n10");
				for (i = 0; i < objAryConvParts.Count; i++)
				{
					strWk1 = (string)objAryConvParts[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						// The key is the second parts field and the value is the first fields
						// joined by commas. Refs inside a group follow the list order, but groups
						// follow Hashtable enumeration order.
						if (!objHash1.Contains(strWk[1]))
						{
							objHash1[strWk[1]] = strWk[0];
						}
						else
						{
							objHash1[strWk[1]] = objHash1[strWk[1]] + "," + strWk[0];
						}
					}
				}

				foreach (string s1 in objHash1.Keys)
				{
					string strWk2 = (string)objHash1[s1];
					string[] strWkSp = strWk2.Split(',');
					int iMaxLen = strWkSp.Length;
					// Each row holds the count, the key, then up to ten refs, and further refs go
					// on continuation rows that begin with an empty column. With 12 refs under K
					// the rows are "12,K,r1,...,r10" and ",,r11,r12"; exactly ten refs stay on one
					// row.
					strVal1 = iMaxLen.ToString() + "," + s1;
					for (i = 0; i < iMaxLen; i++)
					{
						strVal1 = strVal1 + "," + strWkSp[i];
						if ((i + 1) % 10 == 0 && (i + 1) < iMaxLen)
						{
							PrgSub.arlConvPartsLine.Add(strVal1);
							strVal1 = ",";
						}
					}
					PrgSub.arlConvPartsLine.Add(strVal1);
				}

				// iMaxLen1 takes the most fields on any net line, name included, capped at ten. It
				// sets the pin column count of the header and of each row, and the header is
				// written only when it is at least 2.
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (iMaxLen1 < strWk.Length)
					{
						iMaxLen1 = strWk.Length;
					}
				}
				// ここで判定せずとも無茶なデータではないと痛い目に遭う
				if (iMaxLen1 > 10)
				{
					iMaxLen1 = 10;
				}
				if (iMaxLen1 >= 2)
				{
					strVal1 = "Netname";
					for (i = 0; i < iMaxLen1; i++)
					{
						j = i + 1;
						strVal1 = strVal1 + ",pin" + j.ToString();
					}
					PrgSub.arlConvLine.Add(strVal1);
				}

				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						strVal1 = "";
						// A leading minus in the name becomes an underscore: "-RST" becomes "_RST"
						// and "-" alone becomes "_".
						if (strWk[0].Length > 0 && strWk[0].Substring(0, 1) == "-")
						{
							strVal1 = "_";
							if (strWk[0].Length > 1)
							{
								strVal1 += strWk[0].Substring(1);
							}
						}
						else
						{
							strVal1 = strWk[0];
						}
						string strWk2;
						int j2,k;
						k=1;
						// k is the column about to be filled. LastIndexOf lets the ref contain
						// dots, and items with no dot or with a dot at the end are skipped but
						// still use up a column.
						for (j2 = 1; j2 < strWk.Length; j2++)
						{
							if (k <= iMaxLen1)
							{
								strWk2 = strWk[j2];
								j = strWk2.LastIndexOf('.');
								if (j >= 0 && j < strWk2.Length - 1)
								{
									strVal1 += "," + strWk2.Substring(0, j) + "-" + strWk2.Substring(j + 1);
								}
							}
							else
							{
								// Past iMaxLen1 columns the row is written and a continuation row
								// starts with an empty name column. With the cap of ten and a net
								// of eleven pins, the first row holds the name and ten items, and
								// the second holds ",ref-pin" and nine trailing commas.
								PrgSub.arlConvLine.Add(strVal1);
								strWk2 = strWk[j2];
								j = strWk2.LastIndexOf('.');
								if (j >= 0 && j < strWk2.Length - 1)
								{
									strVal1 = "," + strWk2.Substring(0, j) + "-" + strWk2.Substring(j + 1);
								}
								k = 1;
							}
							k += 1;
						}
						// Trailing commas pad the row out to iMaxLen1 pin columns.
						for (; k <= iMaxLen1; k++)
						{
							strVal1 += ",";
						}
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12166;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：CALAY
		/// Convert: CALAY
		/// </summary>
		public static void ConvTo87()
		{
			// Writes a DEFINITION block of parts grouped by their second field, a NET block for
			// every net except one named exactly GND, and a GROUND block for that one. Exceptions
			// set error code 12167.
			try
			{
				string	strWk1;
				int		i,j;
				string	strVal1 = "";
				string	strWk2 = "";
				int		iMaxLen1 = 0,iMaxLen2 = 0,iMaxLen3 = 0;
				string	strWk3 = "";
				ArrayList		objAryConvParts = new ArrayList();
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				objAryConvParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					PartsSort(ref objAryConvParts, 2, 1, 0);
					NetSort(ref objAryConvNet);
				}
				PrgSub.arlConvLine.Add("$ECF{");
				PrgSub.arlConvLine.Add("     DEFINITION{");
				for (i = 0; i < objAryConvParts.Count; i++)
				{
					strWk1 = (string)objAryConvParts[i];
					string[] strWk0 = strWk1.Split(',');
					if (strWk0.Length >= 2)
					{
						// Grouping works on runs: a new group starts whenever the second field
						// differs from the previous line's, so equal values that are not adjacent
						// form separate groups. Each finished group gets a semicolon.
						if (strWk2 != strWk0[1])
						{
							if (strVal1 != "")
							{
								strVal1 += ";";
								PrgSub.arlConvLine.Add(strVal1);
							}
							strWk2 = strWk0[1];
							strVal1 = "                ";
							strVal1 = strVal1 + strWk0[1] + ":" + strWk0[0];
						}
						else
						{
							strVal1 += ",";
							// Wrapping is tested after the comma is added. The continuation is
							// indented 16 spaces plus blanks as wide as the group name and one
							// more, which puts refs under the first ref.
							if (strVal1.Length >= 70)
							{
								PrgSub.arlConvLine.Add(strVal1);
								strVal1 = "                " + strWk3.PadRight(strWk0[1].Length) + " ";
							}
							strVal1 += strWk0[0];
						}
					}
				}
				if (strVal1 != "")
				{
					strVal1 += ";";
					PrgSub.arlConvLine.Add(strVal1);
				}
				PrgSub.arlConvLine.Add("               }");
				// The width check comes after the DEFINITION block, so on failure the output keeps
				// that block and the method returns.
				if (NetNameMaxLen(ref iMaxLen1, ref iMaxLen2, ref iMaxLen3) == false)
				{
					Convert.bolConvAlive = false;
					return;
				}

				PrgSub.arlConvLine.Add("     NET{");
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk0 = strWk1.Split(',');
					if (strWk0.Length >= 2 && strWk0[0] != "GND")
					{
						strVal1 = "         " + strWk0[0].PadLeft(iMaxLen1) + ": ";
						for (j = 1; j < strWk0.Length; j++)
						{
							if (j > 1)
							{
								strVal1 += ",";
							}
							string[] strWk = strWk0[j].Split('.');
							if (strWk.Length >= 2)
							{
								strVal1 += strWk[0] + "(" + strWk[1] + ")";
							}
							// A line of 70 or more breaks only if fields remain, so the semicolon
							// never stands alone. The continuation starts with 9 spaces and
							// iMaxLen1 + 1 blanks.
							if (strVal1.Length >= 70 && j < strWk0.Length - 1)
							{
								PrgSub.arlConvLine.Add(strVal1);
								strVal1 = "         " + strWk3.PadRight(iMaxLen1) + " ";
							}
						}
						if (strVal1 != "")
						{
							strVal1 += ";";
							PrgSub.arlConvLine.Add(strVal1);
						}
					}
				}
				PrgSub.arlConvLine.Add("        }");

				PrgSub.arlConvLine.Add("     GROUND{");
				// Same layout as the NET block, limited to nets named GND.
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk0 = strWk1.Split(',');
					if (strWk0.Length >= 2 && strWk0[0] == "GND")
					{
						strVal1 = "         " + strWk0[0].PadLeft(iMaxLen1) + ": ";
						for (j = 1; j < strWk0.Length; j++)
						{
							if (j > 1)
							{
								strVal1 += ",";
							}
							string[] strWk = strWk0[j].Split('.');
							if (strWk.Length >= 2)
							{
								strVal1 += strWk[0] + "(" + strWk[1] + ")";
							}
							if (strVal1.Length >= 70 && j < strWk0.Length - 1)
							{
								PrgSub.arlConvLine.Add(strVal1);
								strVal1 = "         " + strWk3.PadRight(iMaxLen1) + " ";
							}
						}
						if (strVal1 != "")
						{
							strVal1 += ";";
							PrgSub.arlConvLine.Add(strVal1);
						}
					}
				}
				PrgSub.arlConvLine.Add("           }");
				PrgSub.arlConvLine.Add("    }");
			}
			catch
			{
				PrgSub.intErrorTrap = 12167;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：Spectra-Quest
		/// Convert: Spectra-Quest
		/// </summary>
		public static void ConvTo88()
		{
			// Writes an INFORMATION header with the current date and the destination path, a
			// NETLIST with one NET entry per net and a REF entry per pin, and an empty GERBER
			// section. Exceptions set error code 12168.
			try
			{
				string	strWk1,strWk2,strWk3;
				int		i,j;
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					NetSort(ref objAryConvNet);
				}
				PrgSub.arlConvLine.Add("(INFORMATION");
				PrgSub.arlConvLine.Add("   (POLLIWOGDATABASE \"Polliwog Database v4.0\")");
				strWk1 = "   (DATE \"";
				// DayOfWeek.ToString gives the English enum name, so its first three letters give
				// e.g. "Mon". The month text comes from strMonth indexed by the month number, 1 to
				// 12.
				strWk2 = System.DateTime.Today.DayOfWeek.ToString();
				if (strWk2.Length >= 3)
				{
					strWk1 += strWk2.Substring(0, 3) + " ";
				}
				strWk2 = strMonth[System.DateTime.Now.Month];
				strWk1 += strWk2;
				// Each of these format strings starts with a space and has more than one
				// character, so it is a custom format. " d" gives the day without a leading zero,
				// not the short-date pattern.
				strWk1 += System.DateTime.Now.ToString(" d");
				strWk1 += System.DateTime.Now.ToString(" HH") + ":" + System.DateTime.Now.ToString("mm") + ":" + System.DateTime.Now.ToString("ss");
				strWk1 += System.DateTime.Now.ToString(" yyyy");
				strWk1 += "\")";

				PrgSub.arlConvLine.Add(strWk1);
				PrgSub.arlConvLine.Add("   (FILEPATH \"" + PrgSub.strDstFileName + "\")");
				PrgSub.arlConvLine.Add(")");
				PrgSub.arlConvLine.Add("(NETLIST");
				PrgSub.arlConvLine.Add("   (NET");
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						int iTmp;
						// NO is the position in the possibly sorted list, counting skipped lines,
						// so numbers can have gaps.
						iTmp = i + 1;
						PrgSub.arlConvLine.Add("      (NO:" + iTmp + " NAME:\"" + strWk[0] + "\"");
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk0 = strWk[j].Split('.');
							if (strWk0.Length >= 2)
							{
								PrgSub.arlConvLine.Add("         (REF:\"" + strWk0[0] + "\" NO:" + strWk0[1] + ")");
							}
						}
						PrgSub.arlConvLine.Add("      )");
					}
				}
				PrgSub.arlConvLine.Add("   )");
				PrgSub.arlConvLine.Add(")");
				PrgSub.arlConvLine.Add("(GERBER");
				PrgSub.arlConvLine.Add(")");
			}
			catch
			{
				PrgSub.intErrorTrap = 12168;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：WINCON
		/// Convert: WINCON
		/// </summary>
		public static void ConvTo89()
		{
			// Writes comment headers, a COMPONENT entry with two OPTION lines per part, then one
			// NET line per net listing (ref,pin) pairs. Exceptions set error code 12169.
			try
			{
				string	strWk1;
				int		i,j;
				string	strVal1 = "";
				ArrayList		objAryConvParts = new ArrayList();
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				objAryConvParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					PartsSort(ref objAryConvParts, 1, 3, 2);
					NetSort(ref objAryConvNet);
				}
				strVal1 = "; ====+  Net List for " + PrgSub.strDstFileName + "  +====";
				PrgSub.arlConvLine.Add(strVal1);
				PrgSub.arlConvLine.Add("");
				PrgSub.arlConvLine.Add("; ======+ The component list");
				PrgSub.arlConvLine.Add("");

				for (i = 0; i < objAryConvParts.Count; i++)
				{
					strWk1 = (string)objAryConvParts[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						string strVal2;
						// As in ConvTo84, only a three-field parts line supplies the value after
						// the equals sign.
						if (strWk.Length == 3)
						{
							strVal2 = strWk[2];
						}
						else
						{
							strVal2 = "";
						}
						strVal1 = "COMPONENT '" + strWk[0] + "' = " + strVal2;
						PrgSub.arlConvLine.Add(strVal1);
						PrgSub.arlConvLine.Add("\tOPTION 'Other' = ");
						strVal1 = "\tOPTION 'Package' = " + strWk[1];
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
				PrgSub.arlConvLine.Add("");
				PrgSub.arlConvLine.Add("");
				PrgSub.arlConvLine.Add("; ======+ The net list");
				PrgSub.arlConvLine.Add("");
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						strVal1 = "NET  '" + strWk[0] + "' =  ";
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk0 = strWk[j].Split('.');
							if (strWk0.Length >= 2)
							{
								if (j == 1)
								{
									strVal1 += "(" + strWk0[0] + "," + strWk0[1] + ")";
								}
								else
								{
									strVal1 += ",(" + strWk0[0] + "," + strWk0[1] + ")";
								}
							}
						}
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12169;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：telesis
		/// Convert: telesis
		/// </summary>
		public static void ConvTo91()
		{
			// Collects every net, ref and pin triple into one output line after a blank line, each
			// value followed by a space, e.g. "A U1 1 A U2 3 B U1 2 ". Exceptions set error code
			// 12170.
			try
			{
				string	strWk1;
				int		i,j;
				ArrayList		objAryConvNet = new ArrayList();
				StringBuilder	sbVal1 = new StringBuilder();

				PrgSub.arlConvLine.Clear();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					NetSort(ref objAryConvNet);
				}
				PrgSub.arlConvLine.Add("");
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk0 = strWk[j].Split('.');
							if (strWk0.Length >= 2)
							{
								sbVal1.Append(strWk[0]);
								sbVal1.Append(" ");
								sbVal1.Append(strWk0[0]);
								sbVal1.Append(" ");
								sbVal1.Append(strWk0[1]);
								sbVal1.Append(" ");
							}
						}
					}
				}
				PrgSub.arlConvLine.Add(sbVal1.ToString());
			}
			catch
			{
				PrgSub.intErrorTrap = 12170;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：ICAD PCブレーク
		/// Convert: ICAD PC break
		/// </summary>
		public static void ConvTo92()
		{
			// Writes a fixed listing header, one line per net and a fixed footer; the date, time
			// and total in those lines are literal text. Exceptions set error code 12171.
			try
			{
				string	strWk1;
				int		i,j;
				string	strVal1 = "";
				int		iMaxLen1 = 0,iMaxLen2 = 0,iMaxLen3 = 0;
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					NetSort(ref objAryConvNet);
				}

				if (NetNameMaxLen(ref iMaxLen1, ref iMaxLen2, ref iMaxLen3) == false)
				{
					Convert.bolConvAlive = false;
					return;
				}
				// Widths below 14 for the name and 13 for the items are raised, so the columns
				// keep those minimum widths.
				if (iMaxLen1 < 14)
				{
					iMaxLen1 = 14;
				}
				if (iMaxLen2 < 13)
				{
					iMaxLen2 = 13;
				}
				PrgSub.arlConvLine.Add("1     ICAD/PCB4 PE V30/L20                      LISTUTY                     DATE  00-00-00    TIME  00:00:00             PAGE     1");
				PrgSub.arlConvLine.Add("0     FUJITSU PE SYSTEM                                                                                   ");
				PrgSub.arlConvLine.Add("");
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk1 = (string)objAryConvNet[i];
					string[] strWk = strWk1.Split(',');
					if (strWk.Length >= 2)
					{
						// Each line is "0 ", the name right-aligned, four spaces, then for each
						// pin a space and ref-pin left-aligned in iMaxLen2 columns.
						strVal1 = "0 " + strWk[0].PadLeft(iMaxLen1) + "    ";
						for (j = 1; j < strWk.Length; j++)
						{
							string[] strWk0 = strWk[j].Split('.');
							if (strWk0.Length >= 2)
							{
								strWk1 = strWk0[0] + "-" + strWk0[1];
								strVal1 = strVal1 + " " + strWk1.PadRight(iMaxLen2);
							}
						}
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
				PrgSub.arlConvLine.Add("0             ");
				PrgSub.arlConvLine.Add("0          *****   TOTAL GNET NUMBER =  ???   *****");
			}
			catch
			{
				PrgSub.intErrorTrap = 12171;
			}
			Convert.bolConvAlive = false;
		}

		/// <summary>
		/// コンバート：AC-CAD
		/// Convert: AC-CAD
		/// </summary>
		public static void ConvTo93()
		{
			try
			{
				string	strWk2;
				int		i,j;
				string	strVal1 = "";
				string	strVal5 = "";
				Hashtable        objHashPtn = new Hashtable();
				Hashtable        objHashNet = new Hashtable();
				Hashtable        objHashPat = new Hashtable();
				ArrayList		objAryConvParts = new ArrayList();
				ArrayList		objAryConvNet = new ArrayList();

				PrgSub.arlConvLine.Clear();
				objAryConvParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				objAryConvNet   = (ArrayList)PrgSub.arlObjNetLine.Clone();
				if (PrgEnv.bolNetSort == true)
				{
					PartsSort(ref objAryConvParts, 3, 1, 2);
					NetSort(ref objAryConvNet);
				}

				PrgSub.arlConvLine.Add("| Wirelist created using version 4.09.");
				PrgSub.arlConvLine.Add("V 4.09");
				PrgSub.arlConvLine.Add("");

				for (i = 0; i < objAryConvParts.Count; i++)
				{
					strWk2 = (string)objAryConvParts[i];
					string[] strWk = strWk2.Split(',');
					if (strWk.Length >= 2)
					{
						// Consecutive parts lines with the same first field are written once,
						// using the first line of each run.
						if(strWk[0] != strVal5)
						{
							string strVal4;
							string strVal3;
							strVal5 = strWk[0];
							strVal1 = "";
							if (strWk.Length == 3)
							{
								strVal3 = strWk[2];
							}
							else
							{
								strVal3 = "";
							}
							// Spaces are removed from the second field before it is used as the
							// pattern name.
							strVal4 = strWk[1].Replace(" ","");
							strVal1 = "AS " + strVal4 + " DEVICE=" + strVal3;
							PrgSub.arlConvLine.Add(strVal1);
							strVal1 = "AS " + strVal4 + " LEVEL=STD";
							PrgSub.arlConvLine.Add(strVal1);

							// objHashPtn keeps the first pattern name seen for each non-empty ref.
							if (strVal5 != "" && strVal4 != "")
							{
								if (!objHashPtn.Contains(strVal5))
								{
									objHashPtn[strVal5] = strVal4;
									objHashPat[strVal4] = strVal5;
								}
							}
						}
					}
				}
				for (i = 0; i < objAryConvNet.Count; i++)
				{
					strWk2 = (string)objAryConvNet[i];
					string[] strWk0 = strWk2.Split(',');
					if (strWk0.Length >= 2)
					{
						for (j = 1; j < strWk0.Length; j++)
						{
							string[] strWk = strWk0[j].Split('.');
							if (strWk.Length >= 2)
							{
								string strWk3,strWk4;
								strVal5 = strWk[0];
								strWk2 = strWk0[0];

								// The value for each ref is a flat "net,pin,net,pin" string in
								// net-list order.
								if (!objHashNet.Contains(strVal5))
								{
									objHashNet[strVal5] = strWk0[0] + "," + strWk[1];
								}
								else
								{
									strWk3 = (string)objHashNet[strVal5];
									strWk4 = "," + strWk0[0] + "," + strWk[1];
									objHashNet[strVal5] = strWk3 + strWk4;
								}
							}
						}
					}
				}
				// Refs follow Hashtable enumeration order, not the sorted lists, and each gets a
				// sequential id: $0001, $0002 and so on.
				i = 1;
				foreach (string str in objHashNet.Keys)
				{
					string strWk5,strWk7;
					string []strWk6;
					strVal5 = str;
					// Adding "" turns a missing pattern, which the lookup returns as null, into an
					// empty string.
					strWk5 = (string)objHashPtn[strVal5] + "";
					strWk7 = "$" + i.ToString("0000");
					strVal1 = "W " + strWk5 + " " + strWk7;
					PrgSub.arlConvLine.Add(strVal1);
					i += 1;

					strWk6 = ((string)objHashNet[strVal5]).Split(',');
					strVal1 = "I " + strWk7 + " " + strWk5;
					for (j = 0; j < strWk6.Length; j = j + 2)
					{
						strVal1 = strVal1 + " " + strWk6[j];
					}

					// HyperCon では I の行を可変長にしている。
					strVal1 += " REFDES=" + strVal5 + "`LABEL=???`";
					PrgSub.arlConvLine.Add(strVal1);

					for (j = 0; j < strWk6.Length; j = j + 2)
					{
						int pin = j/2+1;
						strVal1 = "API " + strWk7 + " " + strWk5 + " " + pin + " #=" + strWk6[j+1] + "";
						PrgSub.arlConvLine.Add(strVal1);
					}
				}
			}
			catch
			{
				PrgSub.intErrorTrap = 12172;
			}
			Convert.bolConvAlive = false;
		}
	}
}
