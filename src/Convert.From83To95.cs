/*
 * Converts netlist and parts-list text in a number of formats into the rows that ConvDataSet
 * receives. Each ConvFromNN method first gets the input lines from ConvDataLoad, then walks them
 * with its own intSt state machine. Each net is built as a string "net,comp.pin,comp.pin", and a
 * parallel string holds the 1-based source line of the net header followed by the line of each
 * pin. Component rows, net rows and line-number rows are then handed to ConvDataSet, and some
 * methods follow that with a call to ConvNetLstToPartsLst. Any exception skips the rest of the
 * method and stores that method's own code in PrgSub.intErrorTrap; bolConvAlive is cleared
 * afterwards whether or not the conversion failed.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Smart_NET
{
internal partial class Convert
{

//===========================================================
// Convert Mentor NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom83()
{
	try {

		int i;
		string strIn;
		string strOut;
		string strCompOld = "";
		int intSt = 0;
		string strNum;
		string strParm = "";
		string strNumList = "";
		string strCompNew;
		string strCompId;
		string[] astrParm;
		string[] astrData;
		string[] astrNew;

		Hashtable hashUniq = new Hashtable();
		Hashtable hashNo = new Hashtable();

		int j;
		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNo = new ArrayList();

		// ConvDataLoad fills arrRead with the input lines. arrNetNo is passed in as well and later
		// receives the line-number rows.
		ConvDataLoad(ref arrRead, ref arrNetNo);

		// States: 0 is before "{SUBCOMP", 1 is inside it, 2 follows an instance line that named a
		// component, and 3 is inside a "{CN" block whose lines pair a pin with a net. The brace
		// check further down moves back out one level at a time.
		for (i = 0; i < arrRead.Count; i++) {
			// j is the 1-based source line number recorded for each pin.
			j = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1 || strIn.StartsWith("%"))
				continue;
			// Nodes
			if (strIn.ToUpper().StartsWith("{SUBCOMP")) {
				intSt = 1;
				continue;
			}
			if (intSt <= 0)
				continue;
			// An instance line must contain both "{I" and ".PRT". Its last ParmSplit field becomes
			// the component name only when that field is not the .PRT token itself; otherwise the
			// state stays at 1.
			if (intSt == 1 && strIn.ToUpper().IndexOf("{I") >= 0 && strIn.ToUpper().IndexOf(".PRT") >= 0) {
				astrParm = PrgSub.ParmSplit(strIn);
				if (astrParm[astrParm.Length - 1].ToUpper().IndexOf(".PRT") < 0) {
					strCompOld = astrParm[astrParm.Length - 1];
					intSt = 2;
					continue;
				}
			}
			// Entering "{CN" takes the if branch, so the "}" check below is skipped for that line.
			if (intSt == 2 && strIn.ToUpper().IndexOf("{CN") >= 0)
				intSt = 3;
			else {
				if (intSt == 3) {
					astrParm = PrgSub.ParmSplit(strIn);
					if (astrParm.Length >= 2) {
						strNum = astrParm[1];
						// Pins whose net field is "?" are left out of every net.
						if (strNum == "?")
							continue;
						// Field 0 is the pin and field 1 is the net key, so the entry reads like
						// "U1.5".
						strOut = strCompOld + "." + astrParm[0];
						if (!hashUniq.Contains(strNum)) {
							hashUniq[strNum] = strOut;
							// On a net's first pin the line number is written twice, giving one
							// entry for the net name and one for this pin.
							hashNo[strNum] = j.ToString() + "," + j.ToString();
						} else {
							hashUniq[strNum] = hashUniq[strNum] + "," + strOut;
							hashNo[strNum] = hashNo[strNum] + "," + j.ToString();
						}
					}
				}
				// Any line containing "}" steps back one state: from 3 to 2 after a connection
				// block, from 2 to 1 for the next instance, and from 1 to 0 when the subcomponent
				// closes.
				if (strIn.IndexOf("}") >= 0)
					intSt--;
			}
		}

		// Hashtable key order is unspecified, so nets come out in no particular order.
		foreach (string strTemp in hashUniq.Keys) {
			if ((string)hashUniq[strTemp] != null) {
				astrData = ((string)hashUniq[strTemp]).Split(new[] {','});
				// Sorting puts equal entries next to each other, and the loop then keeps one of
				// each run. For example, "U2.1,U1.3,U2.1" becomes "U1.3,U2.1".
				Array.Sort(astrData);
				strCompNew = astrData[0];
				strCompId = astrData[0];
				for (i = 1; i < astrData.Length; i++) {
					if (strCompId != astrData[i]) {
						strCompNew = strCompNew + "," + astrData[i];
						strCompId = astrData[i];
					}
				}
				// The output row is the net key followed by the unique pin entries.
				strParm = strTemp;
				astrNew = strCompNew.Split(new[] {','});
				for (i = 0; i < astrNew.Length; i++)
					strParm = strParm + "," + astrNew[i];
				arrOut.Add(strParm);
				// The line-number list is the one built during parsing; the sort and dedupe step
				// does not change it.
				strNumList = (string)hashNo[strTemp];
				if (strNumList != null)
					arrNetNo.Add(strNumList);
			}
		}

		// The component-row argument is the empty arrNetName, so this format supplies nets only.
		ConvDataSet(0, arrNetName, arrOut, arrNetNo);

	} catch {
		PrgSub.intErrorTrap = 12063;
	}
	bolConvAlive = false;
}
//===========================================================
// Convert Innovation NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom84()
{
	try {

		int i;
		int i0;
		int intSt;
		string strParm;
		string strIn;
		string strNetName = "";
		string strNetNo = "";
		string strN;
		string strT;
		string strT1;
		string strCpName;
		int intDotPos;
		int intDotPos1;
		string[] astrParm;
		string[] astrLine;
		string[] astrData;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNo = new ArrayList();
		ArrayList arrOut = new ArrayList();

		ConvDataLoad(ref arrRead, ref arrNetNo);
		// State 0 lasts until a "* VERSION" line. State 1 is the component list, and state 2
		// covers the net sections, which begin at the next two-field "*" line.
		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			astrParm = PrgSub.ParmSplit(strIn);
			if (astrParm[0] == "*") {
				// "*" Section
				if (intSt == 0 && astrParm[1].ToUpper() == "VERSION")
					intSt = 1;
				else if (astrParm.Length == 2) {
					// A two-field "*" line in state 2 closes the current net before its name opens
					// the next one.
					if (intSt == 2 && strNetName != "") {
						arrNetName.Add(strNetName);
						arrNetNo.Add(strNetNo);
					}
					if (intSt == 1)
						intSt = 2;
					if (intSt == 2) {
						strNetName = astrParm[1];
						strNetNo = intNo.ToString();
					}
				}
			} else {
				// list
				if (intSt == 1) {
					// Only the text before ';' is used, and it needs at least 7 comma fields. The
					// row is field 0, field 6, field 1: "R1,10k,a,b,c,d,0603;x" gives
					// "R1,0603,10k".
					astrLine = strIn.Split(new[] {';'});
					if (astrLine.Length < 2)
						continue;
					astrData = astrLine[0].Split(new[] {','});
					if (astrData.Length < 7)
						continue;
					strN = astrData[0].Trim(chrSpc);
					strT = astrData[6].Trim(chrSpc);
					strT1 = astrData[1].Trim(chrSpc);
					if (strN != "") {
						if (strT != "" || strT1 != "") {
							strNetName = strN + "," + strT + "," + strT1;
							arrOut.Add(strNetName);
						}
					}
				}
				if (intSt == 2) {
					astrData = strIn.Split(new[] {','});
					for (i0 = 0; i0 < astrData.Length; i0++) {
						if (astrData[i0].Trim(chrSpc) == "")
							continue;
						strCpName = astrData[i0].Trim(chrSpc);
						// A token is split at its last '-'. If the token ends in '-', it is split
						// at the '-' before that instead, so "U1-3" gives "U1.3" and "Q2-B-" gives
						// "Q2.B-". Tokens such as "X-" or ones without '-' are dropped.
						intDotPos = strCpName.LastIndexOf('-');
						if (strCpName.EndsWith("-") && strCpName.Length > 2) {
							intDotPos1 = strCpName.LastIndexOf('-', strCpName.Length - 2);
							if (intDotPos1 >= 0)
								intDotPos = intDotPos1;
						}

						if (intDotPos >= 0 && intDotPos < strCpName.Length - 1) {
							strNetName = strNetName + "," + strCpName.Substring(0, intDotPos) + "." + strCpName.Substring(intDotPos + 1);
							strNetNo = strNetNo + "," + intNo.ToString();
						}
					}
				}
			}
		}
		// The last net has no following "*" line, so it is flushed here.
		if (intSt == 2 && strNetName != "") {
			arrNetName.Add(strNetName);
			arrNetNo.Add(strNetNo);
		}

		// arrOut holds component rows and arrNetName holds net rows.
		ConvDataSet(0, arrOut, arrNetName, arrNetNo);

	} catch {
		PrgSub.intErrorTrap = 12064;
	}
	bolConvAlive = false;
}
//===========================================================
// Convert ACCEL Parts List file into SmartTest Parts file
//===========================================================
public static void ConvFrom85()
{
	try {

		int i;
		int i0;
		int intSt;
		string strLine;
		string strName = "";
		string strNameNo = "";
		string strN;
		string strCpName;
		int intDotPos;
		int intDotPos1;
		string[] astrData;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNo = new ArrayList();
		ArrayList arrOut = new ArrayList();

		// PartsConv85 runs before the netlist is loaded.
		PartsConv85();

		ConvDataLoad(ref arrRead, ref arrNetNo);
		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strLine = (string)arrRead[i];
			if (strLine.Length < 1)
				continue;
			// The raw line is split on commas without trimming. The header row "NETNAME,PIN1..."
			// is skipped.
			astrData = strLine.Split(new[] {','});
			if (astrData.Length >= 2 && astrData[0].ToUpper() == "NETNAME" && astrData[1].ToUpper() == "PIN1")
				continue;
			// Empty cells are ignored. A non-empty first cell starts a new net and flushes the
			// previous one, so a row with a blank first cell continues the net above it. intSt
			// counts the cells taken into the current net.
			for (i0 = 0; i0 < astrData.Length; i0++) {
				if (astrData[i0].Trim(chrSpc).Length < 1)
					continue;
				if (i0 == 0 && strName != "") {
					arrOut.Add(strName);
					arrNetNo.Add(strNameNo);
					intSt = 0;
				}
				intSt++;
				if (intSt == 1) {
					strN = astrData[i0].Trim(chrSpc);
					// A leading '_' becomes '-' and spaces become '_', so "_RESET" gives "-RESET"
					// and "VCC 5" gives "VCC_5".
					if (strN.Length > 0 && strN.StartsWith("_")) {
						if (strN.Length > 1)
							strN = "-" + strN.Substring(1);
						else
							strN = "-";
					}
					strN = strN.Replace(" ", "_");
					strName = strN;
					strNameNo = intNo.ToString();
				} else {
					// A comma and a line number are added for every pin cell, even one without a
					// usable '-'. This keeps the entry counts of the two strings equal.
					strName = strName + ",";
					strCpName = astrData[i0].Trim(chrSpc);
					intDotPos = strCpName.LastIndexOf('-');
					if (strCpName.EndsWith("-") && strCpName.Length > 2) {
						intDotPos1 = strCpName.LastIndexOf('-', strCpName.Length - 2);
						if (intDotPos1 >= 0)
							intDotPos = intDotPos1;
					}
					if (intDotPos >= 0 && intDotPos < strCpName.Length - 1)
						strName = strName + strCpName.Substring(0, intDotPos) + "." + strCpName.Substring(intDotPos + 1);
					strNameNo = strNameNo + ",";
					strNameNo = strNameNo + intNo.ToString();
				}
			}
		}
		if (strName != "") {
			arrOut.Add(strName);
			arrNetNo.Add(strNameNo);
		}

		// With no separate parts file, mode 0 is used with an empty component list. Otherwise mode
		// 1 is used with null.
		if (PrgSub.strPartsFileName == "")
			ConvDataSet(0, arrNetName, arrOut, arrNetNo);
		else
			ConvDataSet(1, null, arrOut, arrNetNo);

	} catch {
		PrgSub.intErrorTrap = 12065;
	}
	bolConvAlive = false;
}
//===========================================================
// Convert PADS 90 NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom87()
{
	try {

		int i;
		int intPos;
		string strParm;
		string strIn;
		string strOut;
		string strNetName = "";
		string strNetNoOut = "";
		string strTemp;
		string strCompp = "";
		string[] astrTemp;
		string[] astrTemp2;
		string[] astrParm;
		// chrSpc1 strips ';' from pin names in definitions. chrSpc2 also strips ')', so "U1(3)"
		// splits on '(' into "U1" and "3".
		char[] chrSpc1 = {' ', '\t', ';'};
		char[] chrSpc2 = {' ', '\t', ')', ';'};

		int intNo;
		int intSt;

		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		// Here arrNetName receives the line-number rows, not names.
		ConvDataLoad(ref arrRead, ref arrNetName);

		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			// Nodes
			if ((intPos = strIn.IndexOf("{")) >= 0) {
				if (strIn.ToUpper().IndexOf("DEFINITION") >= 0 && strIn.ToUpper().IndexOf("DEFINITION") < intPos) {
					intSt = 1;
					continue;
				}

				if (strIn.ToUpper().IndexOf("NET") >= 0 && strIn.ToUpper().IndexOf("NET") < intPos) {
					intSt = 2;
					strNetName = "";
					continue;
				}

				if (strIn.ToUpper().IndexOf("GROUND") >= 0 && strIn.ToUpper().IndexOf("GROUND") < intPos) {
					intSt = 2;
					strNetName = "";
					continue;
				}
			}
			// A lone "}" stores any open net and returns to state 0.
			if (strIn.Trim(chrSpc) == "}") {
				if (intSt == 2 && strNetName != "") {
					arrOut.Add(strNetName);
					arrNetName.Add(strNetNoOut);
				}
				intSt = 0;
			}

			if (intSt == 1) {
				strTemp = "";
				// In state 1, "comp: p1, p2;" sets the component. Lines without ':' reuse the last
				// one. "R1: 1, 2;" adds "1,R1," and "2,R1,".
				if (strIn.IndexOf(":") >= 0) {
					astrTemp = strIn.Split(new[] {':'});
					if (astrTemp.Length >= 2) {
						strCompp = astrTemp[0].Trim(chrSpc);
						strTemp = astrTemp[1];
					}
				} else
					strTemp = strIn;
				if (strTemp != "" && strCompp != "") {
					astrTemp2 = strTemp.Split(new[] {','});
					foreach (string strTemp3 in astrTemp2) {
						strNetName = strTemp3.Trim(chrSpc1) + "," + strCompp + ",";
						arrNetNoOut.Add(strNetName);
					}
				}
			}
			if (intSt == 2) {
				strTemp = "";
				// A "name:" prefix flushes the previous net and starts a new one at this line. An
				// empty name, or no ':', continues the current net.
				if (strIn.IndexOf(":") >= 0) {
					astrTemp = strIn.Split(new[] {':'});
					if (astrTemp.Length >= 2) {
						strOut = astrTemp[0].Trim(chrSpc);
						if (strOut != "") {
							if (strNetName != "") {
								arrOut.Add(strNetName);
								arrNetName.Add(strNetNoOut);
							}
							strNetName = strOut;
							strNetNoOut = intNo.ToString();
						}
						strTemp = astrTemp[1];
					}
				} else
					strTemp = strIn;
				if (strTemp != "") {
					astrTemp2 = strTemp.Split(new[] {','});
					foreach (string strTemp2 in astrTemp2) {
						astrParm = strTemp2.Trim(chrSpc2).Split(new[] {'('});
						// Entries without '(' are dropped.
						if (astrParm.Length >= 2) {
							strNetName = strNetName + "," + astrParm[0].Trim(chrSpc) + "." + astrParm[1].Trim(chrSpc);
							strNetNoOut = strNetNoOut + "," + intNo.ToString();
						}
					}
				}
			}
		}

		// arrNetNoOut carries the pin/component rows from the definition blocks.
		ConvDataSet(0, arrNetNoOut, arrOut, arrNetName);

	} catch {
		PrgSub.intErrorTrap = 12066;
	}
	bolConvAlive = false;
}

//===========================================================
// Convert PADS 2k NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom88()
{
	try {

		int i;
		int intPos;
		int intPosEnd = 0;
		string strParm;
		string strIn;
		string strNetName = "";
		string strNetNoOut = "";
		string strCompp;
		string strNo;
		string[] astrTemp;
		char[] chrSpc1 = {':', ')'};

		int intNo;
		int intSt;

		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		ConvDataLoad(ref arrRead, ref arrNetName);

		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			// This test comes first because "(NETLIST" also contains "(NET".
			if (strIn.ToUpper().IndexOf("(NETLIST") >= 0) {
				intSt = 1;
				continue;
			}
			if (intSt == 1 && strIn.ToUpper().IndexOf("(NET") >= 0) {
				intSt = 2;
				continue;
			}
			// States: 1 is after "(NETLIST", 2 is after a "(NET" line, and 3 is inside an entry
			// whose line has both "(NO:" and "NAME:". QuoValueGet is given the quote, the line and
			// that position, and its result becomes the net name.
			if (intSt == 2 && strIn.ToUpper().IndexOf("(NO:") >= 0 &&
				strIn.ToUpper().IndexOf("NAME:") >= 0) {
				intSt = 3;
				intPos = strIn.ToUpper().IndexOf("NAME:");
				strNetName = QuoValueGet('"', strIn, ref intPos, ref intPosEnd);
				strNetNoOut = intNo.ToString();
				continue;
			}
			if (intSt == 3 && strIn.ToUpper().IndexOf("(REF:") >= 0 &&
				strIn.ToUpper().IndexOf("NO:") >= 0) {
				intPos = strIn.ToUpper().IndexOf("(REF:");
				strCompp = QuoValueGet('"', strIn, ref intPos, ref intPosEnd);
				intPos = strIn.ToUpper().IndexOf("NO:");
				// The text from "NO:" is split on ':' and ')', and field 1 is the pin: "NO:12)"
				// gives "12".
				astrTemp = strIn.Substring(intPos).Split(chrSpc1);
				if (astrTemp.Length >= 2) {
					strNo = astrTemp[1].Trim(chrSpc);
					strNetName = strNetName + "," + strCompp + "." + strNo;
					strNetNoOut = strNetNoOut + "," + intNo.ToString();
				}
			} else if (intSt >= 2 && strIn.Trim(chrSpc) == ")") {
				if (intSt == 3) {
					arrOut.Add(strNetName);
					arrNetName.Add(strNetNoOut);
				}
				intSt--;
				if (intSt < 1)
					break;
			}
		}

		ConvDataSet(0, arrNetNoOut, arrOut, arrNetName);

		// The parts list is derived only when at least one net was read.
		if (arrOut.Count > 0)
			ConvNetLstToPartsLst();

	} catch {
		PrgSub.intErrorTrap = 12067;
	}
	bolConvAlive = false;
}
//===========================================================
// Convert Altium/P-CAD ASCII NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom89()
{
	try {

		int i;
		int i0;
		int intPos;
		int intSt;
		string strParm;
		string strIn;
		string strParmT1;
		string strNetName = "";
		string strNetNoOut = "";
		string strCompName = "";
		string strCompPackage = "";
		string[] astrParm;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		ConvDataLoad(ref arrRead, ref arrNetNoOut);

		// State 0 covers the component records. The first line starting with "NET" switches to
		// state 1 for good, and that same line is also parsed below.
		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			if (strIn.ToUpper().StartsWith("NET") && intSt == 0) {
				intSt = 1;
				strNetName = "";
			}
			if (intSt == 0 && strIn.ToUpper().StartsWith("COMPONENT")) {
				// "COMPONENT 'R1' = X" remembers the quoted name and X. A later "OPTION 'PACKAGE'
				// = Y" completes the row as "R1,Y,X" and clears both values.
				if (strIn.Length > 9) {
					strParm = strIn.Substring(9);
					astrParm = strParm.Split(new[] {'='});
					if (astrParm.Length == 2) {
						strParmT1 = astrParm[0].Trim(chrSpc);
						if (strParmT1.Length >= 3 && strParmT1.StartsWith("'") && strParmT1.EndsWith("'"))
							strCompName = strParmT1.Trim(new[] {'\''});
						strCompPackage = astrParm[1].Trim(chrSpc);
					}
				}
			}
			if (intSt == 0 && strIn.ToUpper().StartsWith("OPTION")) {
				if (strIn.Length > 6) {
					strParm = strIn.Substring(6);
					astrParm = strParm.Split(new[] {'='});
					if (astrParm.Length == 2) {
						strParmT1 = astrParm[0].Trim(chrSpc);
						if (strParmT1.ToUpper() == "'PACKAGE'" && strCompName != "") {
							strNetName = strCompName + "," + astrParm[1].Trim(chrSpc) + "," + strCompPackage;
							arrOut.Add(strNetName);
							strCompName = "";
							strCompPackage = "";
						}
					}
				}
			}
			if (intSt == 1) {
				// Each "NET 'name' = ..." line flushes the previous net and starts a new one. Its
				// text after '=' is parsed like a continuation line.
				if (strIn.ToUpper().StartsWith("NET") && strIn.Length > 3) {
					if (strNetName != "") {
						arrNetName.Add(strNetName);
						arrNetNoOut.Add(strNetNoOut);
					}

					strParm = strIn.Substring(3);
					astrParm = strParm.Split(new[] {'='});
					if (astrParm.Length == 2) {
						strParmT1 = astrParm[0].Trim(chrSpc);
						if (strParmT1.Length >= 3 && strParmT1.StartsWith("'") && strParmT1.EndsWith("'")) {
							strNetName = strParmT1.Trim(new[] {'\''});
							strNetNoOut = intNo.ToString();
						}
						strParm = astrParm[1].Trim(chrSpc);
					}
				} else
					strParm = strIn.Trim(chrSpc);
				strParmT1 = "";

				// Pairs are written as "(comp,pin)" and so span two comma fields. "(R1" sets the
				// component, and "1)" supplies the pin. "(R1,1),(U1,7)" gives ",R1.1,U1.7".
				// Resetting strParmT1 ties each pin to the '(' just before it.
				astrParm = strParm.Split(new[] {','});
				for (i0 = 0; i0 < astrParm.Length; i0++) {
					intPos = astrParm[i0].IndexOf('(');
					if (intPos >= 0 && astrParm[i0].Length > intPos + 1)
						strParmT1 = astrParm[i0].Substring(intPos + 1).Trim(chrSpc);
					intPos = astrParm[i0].IndexOf(')');
					if (intPos > 0 && strParmT1 != "") {
						strNetName = strNetName + "," + strParmT1 + "." + astrParm[i0].Substring(0, intPos).Trim(chrSpc);
						strNetNoOut = strNetNoOut + "," + intNo.ToString();
						strParmT1 = "";
					}
				}
			}
		}
		// The last net has no following NET line, so it is flushed here.
		if (intSt == 1 && strNetName != "") {
			arrNetName.Add(strNetName);
			arrNetNoOut.Add(strNetNoOut);
		}

		ConvDataSet(0, arrOut, arrNetName, arrNetNoOut);

		// A parts list is derived only when no COMPONENT rows were found.
		if (arrOut.Count == 0 && arrNetName.Count > 0)
			ConvNetLstToPartsLst();

	} catch {
		PrgSub.intErrorTrap = 12068;
	}
	bolConvAlive = false;
}
//===========================================================
// Convert SmartTest NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom91()
{
	try {

		int i;
		int i0;
		int i1;
		string strParm;
		string strIn;
		string strNetList = "";
		string strNetNoOut = "";
		string strTemp = "";
		string[] astrData;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		ConvDataLoad(ref arrRead, ref arrNetName);

		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			astrData = PrgSub.ParmSplit(strIn);
			// Lines must hold whole (net, comp, pin) triples. Consecutive triples with the same
			// net, even across lines, merge into one row: "GND U1 7 GND R1 2" gives
			// "GND,U1.7,R1.2". A net that reappears later becomes a separate row.
			if (astrData.Length % 3 != 0)
				continue;
			for (i0 = 0; i0 < astrData.Length / 3; i0++) {
				i1 = i0 * 3;
				if (strTemp != astrData[i1]) {
					if (strNetList != "") {
						arrOut.Add(strNetList);
						arrNetName.Add(strNetNoOut);
					}
					strTemp = astrData[i1];
					strNetList = astrData[i1];
					strNetNoOut = intNo.ToString();
				}
				strNetList = strNetList + "," + astrData[i1 + 1] + "." + astrData[i1 + 2];
				strNetNoOut = strNetNoOut + "," + intNo.ToString();
			}
		}
		if (strNetList != "") {
			arrOut.Add(strNetList);
			arrNetName.Add(strNetNoOut);
		}

		// The empty arrNetNoOut is the component-row argument.
		ConvDataSet(0, arrNetNoOut, arrOut, arrNetName);
		if (arrOut.Count > 0)
			ConvNetLstToPartsLst();

	} catch {
		PrgSub.intErrorTrap = 12069;
	}
	bolConvAlive = false;
}

//===========================================================
// Convert Generic NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom92()
{
	try {

		int i;
		int i0;
		string strParm;
		string strIn;
		string strNetName = "";
		string strNetNoOut = "";
		string strCpName;
		int intDotPos;
		int intDotPos1;
		string[] astrData;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		ConvDataLoad(ref arrRead, ref arrNetName);

		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			astrData = PrgSub.ParmSplit(strIn);
			if (astrData.Length < 1)
				continue;
			// Only lines whose first field is "0" and that contain '-' are used. Each one is a
			// complete net: field 1 is its name and later fields are comp-pin tokens.
			if (astrData[0] != "0")
				continue;
			if (strIn.IndexOf("-") < 0)
				continue;
			strNetName = astrData[1].Trim(chrSpc);
			strNetNoOut = intNo.ToString();
			for (i0 = 2; i0 < astrData.Length; i0++) {
				strCpName = astrData[i0].Trim(chrSpc);
				intDotPos = strCpName.LastIndexOf('-');
				// This uses the same split as the other formats: at the last '-', or at the one
				// before it when the token ends in '-'.
				if (strCpName.EndsWith("-") && strCpName.Length > 2) {
					intDotPos1 = strCpName.LastIndexOf('-', strCpName.Length - 2);
					if (intDotPos1 >= 0)
						intDotPos = intDotPos1;
				}

				if (intDotPos >= 0 && intDotPos < strCpName.Length - 1) {
					strNetName = strNetName + "," + strCpName.Substring(0, intDotPos) + "." + strCpName.Substring(intDotPos + 1);
					strNetNoOut = strNetNoOut + "," + intNo.ToString();
				}
			}
			arrOut.Add(strNetName);
			arrNetName.Add(strNetNoOut);
		}

		ConvDataSet(0, arrNetNoOut, arrOut, arrNetName);
		if (arrOut.Count > 0)
			ConvNetLstToPartsLst();

	} catch {
		PrgSub.intErrorTrap = 12070;
	}
	bolConvAlive = false;
}

//===========================================================
// Convert instance/pin NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom93()
{
	try {

		int i;
		int intNo;
		int intPinNo;
		int intInstNo = 0;
		string strParm;
		string strIn;
		string strOut = "";
		string strRefName = "";
		string strNet;
		string[] astrParm;
		// The empty array makes pin lines fail the astrInst length test until an instance line has
		// been read.
		string[] astrInst = new string[0];
		string[] astrAttr;
		string[] astrData;
		Hashtable hashDevice = new Hashtable();
		Hashtable hashNet = new Hashtable();
		Hashtable hashNo = new Hashtable();
		ArrayList arrRead = new ArrayList();
		ArrayList arrOut = new ArrayList();
		ArrayList arrNetName = new ArrayList();
		ArrayList arrNetNoOut = new ArrayList();
		ConvDataLoad(ref arrRead, ref arrNetNoOut);

		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			astrParm = PrgSub.ParmSplit(strIn);
			if (astrParm.Length < 3)
				continue;
			// Device of symbol
			if (astrParm[0].ToUpper() == "AS" && astrParm[2].ToUpper().StartsWith("DEVICE=")) {
				astrData = astrParm[2].Split(new[] {'='});
				if (astrData.Length == 2)
					hashDevice[astrParm[1]] = astrData[1];
			}
			// A "W" line clears the reference, so pins read after it are ignored until the next
			// instance line.
			if (astrParm[0].ToUpper() == "W")
				strRefName = "";
			// Instance
			if (astrParm[0].ToUpper() == "I") {
				strRefName = "";
				astrInst = PrgSub.ParmSplit(strIn);
				if (astrInst.Length >= 5) {
					// The first backtick-separated "key=value" in the last field gives the
					// reference name. The row is "ref,symbol,device".
					astrAttr = astrInst[astrInst.Length - 1].Split(new[] {'`'});
					if (astrAttr.Length > 0) {
						astrData = astrAttr[0].Split(new[] {'='});
						if (astrData.Length == 2)
							strRefName = astrData[1];
					}
					strOut = strRefName + "," + astrInst[2] + ",";
					if (hashDevice.Contains(astrInst[2]))
						strOut = strOut + hashDevice[astrInst[2]];
					arrOut.Add(strOut);
				}
				// The instance line number becomes the first line number of any net that its pins
				// create.
				intInstNo = intNo;
			}
			// Pin of instance
			if (astrParm[0].ToUpper() == "API" && astrParm.Length == 5 && astrInst.Length >= 5 && strRefName != "" &&
				astrInst[2] == astrParm[2] && PrgSub.IsDigit1byte(astrParm[3])) {
				intPinNo = int.Parse(astrParm[3]);
				// Pin n reads the net from instance field n+2, which must lie before the last
				// (attribute) field. Pin 3, for example, needs at least 7 fields.
				if (astrInst.Length - 1 > intPinNo + 2) {
					astrData = astrParm[4].Split(new[] {'='});
					if (astrData.Length == 2) {
						strNet = astrInst[intPinNo + 2];
						if (!hashNet.Contains(strNet)) {
							// A new net starts as "net,ref.pin", and later pins of any instance
							// are appended to it.
							hashNet[strNet] = strNet + "," + strRefName + "." + astrData[1];
							hashNo[strNet] = intInstNo.ToString() + "," + intNo.ToString();
						} else {
							hashNet[strNet] = hashNet[strNet] + "," + strRefName + "." + astrData[1];
							hashNo[strNet] = hashNo[strNet] + "," + intNo.ToString();
						}
					}
				}
			}
		}

		// Hashtable order is unspecified, so the order of net rows is too.
		foreach (string strKey in hashNet.Keys) {
			arrNetName.Add(hashNet[strKey]);
			arrNetNoOut.Add(hashNo[strKey]);
		}

		ConvDataSet(0, arrOut, arrNetName, arrNetNoOut);
		if (arrOut.Count == 0 && arrNetName.Count > 0)
			ConvNetLstToPartsLst();

	} catch {
		PrgSub.intErrorTrap = 12071;
	}
	bolConvAlive = false;
}

//===========================================================
// Convert Parts/NET List file into SmartTest Board file
//===========================================================
public static void ConvFrom95()
{
	try {

		int i;
		int intSt;
		string strParm;
		string strIn;
		string strPartNo;
		string strTemp;
		string strGrpName = "";
		string strTGrpName = "";
		string strCpName;
		int intDotPos;
		string[] astrLine;
		string[] astrData;
		string[] astrTemp;
		string[] astrTemp2;
		int intNo;
		ArrayList arrRead = new ArrayList();
		ArrayList arrData = new ArrayList();
		ArrayList arrTGroup = new ArrayList();
		ArrayList arrNetNo = new ArrayList();

		// PartsConv95 runs before the netlist is loaded.
		PartsConv95();

		ConvDataLoad(ref arrRead, ref arrNetNo);

		// States: 0 is ignored, 1 is the *PART* section (used only when there is no separate parts
		// file), and 2 is nets from *NET or *SIG. *MISC or *REMARK flushes and returns to 0, and
		// *END stops reading.
		intSt = 0;
		for (i = 0; i < arrRead.Count; i++) {
			intNo = i + 1;
			strParm = (string)arrRead[i];
			strIn = strParm.Trim(chrSpc);
			if (strIn.Length < 1)
				continue;
			if (strIn.StartsWith("*")) {
				if (strIn.ToUpper().StartsWith("*PART*")) {
					intSt = 1;
					if (PrgSub.strPartsFileName != "")
						intSt = 0;
					continue;
				}
				if (strIn.ToUpper().StartsWith("*NET")) {
					intSt = 2;
					strGrpName = "";
					continue;
				}
				if (strIn.ToUpper().StartsWith("*MISC") || strIn.ToUpper().StartsWith("*REMARK")) {
					if (intSt == 2 && strGrpName != "") {
						arrTGroup.Add(strGrpName);
						arrNetNo.Add(strTGrpName);
					}
					intSt = 0;
				}
				if (strIn.ToUpper().StartsWith("*END"))
					break;
				// A *SIG line flushes the open net and names a new one from field 1. With fewer
				// than 2 fields the line is skipped and the open net carries on.
				if (strIn.ToUpper().StartsWith("*SIG")) {
					if (intSt != 2) {
						intSt = 2;
						strGrpName = "";
					}
					astrLine = PrgSub.ParmSplit(strIn);
					if (astrLine.Length < 2)
						continue;
					if (strGrpName != "") {
						arrTGroup.Add(strGrpName);
						arrNetNo.Add(strTGrpName);
					}
					strGrpName = astrLine[1];
					strTGrpName = intNo.ToString();
					continue;
				}
			}

			if (intSt == 1) {
				astrData = PrgSub.ParmSplit(strIn);
				if (astrData.Length < 2)
					continue;
				// With three fields, fields 1 and 2 are joined by a space before splitting on '@'.
				// "R1 RES@0603" gives "R1,RES,0603", and without '@' the row is "R1,,text".
				if (astrData.Length == 2)
					strTemp = astrData[1];
				else
					strTemp = astrData[1] + " " + astrData[2];
				astrTemp = strTemp.Split(new[] {'@'});
				if (astrTemp.Length > 1) {
					strPartNo = astrTemp[0];
					strTemp = astrTemp[1];
				} else
					strPartNo = "";
				strGrpName = astrData[0] + "," + strPartNo + "," + strTemp;
				arrData.Add(strGrpName);
			}
			if (intSt == 2) {
				astrTemp2 = PrgSub.ParmSplit(strIn);
				foreach (string strTemp2 in astrTemp2) {

					// Tokens are split at the last '.', and tokens without a usable '.' are
					// dropped.
					strCpName = strTemp2.Trim(chrSpc);
					intDotPos = strCpName.LastIndexOf('.');
					if (intDotPos >= 0 && intDotPos < strCpName.Length - 1) {
						strGrpName = strGrpName + "," + strCpName.Substring(0, intDotPos) + "." + strCpName.Substring(intDotPos + 1);
						strTGrpName = strTGrpName + "," + intNo.ToString();
					}
				}
			}
		}
		// The last net has no following section line, so it is flushed here.
		if (intSt == 2 && strGrpName != "") {
			arrTGroup.Add(strGrpName);
			arrNetNo.Add(strTGrpName);
		}

		if (PrgSub.strPartsFileName == "")
			ConvDataSet(0, arrData, arrTGroup, arrNetNo);
		else
			ConvDataSet(1, null, arrTGroup, arrNetNo);

	} catch {
		PrgSub.intErrorTrap = 12020;
	}
	bolConvAlive = false;
}
}
} // namespace
