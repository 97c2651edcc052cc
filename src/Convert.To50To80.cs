/*
 * Each ConvTo method turns the program's part list and net list into the lines of one text netlist
 * format and writes those lines to PrgSub.arlConvLine, clearing it first. In both lists each entry
 * is a comma-separated string whose first field is a name: a part line holds the part name and its
 * values, and a net line holds the net name and then its "part.pin" members. Every method works on
 * a clone of each list, so sorting the copy when PrgEnv.bolNetSort is set leaves the stored order
 * alone. Column widths come from PartsNameMaxLen and NetNameMaxLen through ref arguments. Any
 * exception is caught and recorded in PrgSub.intErrorTrap, and every exit clears bolConvAlive.
 */
using System;
using System.Collections;
using System.IO;

namespace Smart_NET
{
	/// <summary>
	/// 変換処理
	/// </summary>
    partial class Convert
    {
	
		/// <summary>
		/// 変換処理  YK-OrCAD  
		/// </summary>
		public static void ConvTo50()
		{
      // The whole body sits in this try, so any exception skips the remaining output and stores
      // the error code instead.
      try{
	/// <summary>ワーク文字列</summary>
	String str;
	/// <summary>ワーク数値</summary>
	int	i,j;
	/// <summary>行文字列ワーク</summary>
	String strLine 		  = "";
	/// <summary>パーツ歩留まり文字列調整用</summary>
	int		intPartsCutLen1   = 0, intPartsCutLen2 = 0 , intPartsCutLen3 = 0;
	// These receive the three widths from NetNameMaxLen; only the first is used, to pad the net
	// name column.
	int		intNetCutLen1     = 0, intNetCutLen2 = 0 , intNetCutLen3   = 0;
	/// <summary>ダミー文字列ワーク</summary>
	String    strDmyStr       = "";
	/// <summary>ワーク 配列</summary>
	ArrayList arlWork1, arlWork2;
		/// <summary>転送バッファクリア</summary>
		PrgSub.arlConvLine.Clear();
		/// <summary>内部データをクローンして変換</summary>
		arlWork1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
		// Cloning means PartsSort and NetSort below reorder only these working copies, not the
		// shared lists.
		arlWork2 = (ArrayList)PrgSub.arlObjNetLine.Clone();
		/// <summary>ソートするならば</summary>
		if(PrgEnv.bolNetSort){
			/// <summary>パーツソート</summary>
			PartsSort(ref arlWork1,3,1,2);
			/// <summary>ネットソート</summary>
			NetSort(ref arlWork2);
		}
		/// <summary>ヘッダーセット</summary>
		PrgSub.arlConvLine.Add("%PCAD(NLT) NET");
		// The header is written before the width checks, so lines already added stay in
		// arlConvLine if a check fails.
		PrgSub.arlConvLine.Add("");
		PrgSub.arlConvLine.Add("BOARD = ;");
		PrgSub.arlConvLine.Add("");
		/// <summary>パーツ文字列調整値を求める</summary>
		if(!PartsNameMaxLen(ref intPartsCutLen1,ref intPartsCutLen2,ref intPartsCutLen3))
		{ 	bolConvAlive = false; return; }
		/// <summary>ヘッダーセット</summary>
		PrgSub.arlConvLine.Add("PARTS");
		/// <summary>パーツ数分繰り返し</summary>
		for(i=0;i<arlWork1.Count;i++){
			// A part line splits into name, value and an optional third field; the third field,
			// when present, leads the output row.
			str = (String)arlWork1[i];
			/// <summary>内部保存の","で分割し配列へ</summary>
			String[] strWork = str.Split(new Char[]{','});
			/// <summary>パーツ名以外が無ければ次へ</summary>
			if(strWork.Length < 2) { continue; }
			/// <summary>行文字列を作る</summary>
			strLine = "";
			// The third field, or blanks when there are only two fields, is padded to the third
			// part width so the " = " signs line up.
			if(strWork.Length == 3){ strLine = (String)strWork[2].PadRight(intPartsCutLen3);}
			else{			 	     strLine = strDmyStr.PadRight(intPartsCutLen3);}
			// For example, "R1,10k,RES" with width 5 gives "RES   = R1; % 10k ".
			strLine =  strLine + " = " + strWork[0] + "; % " +  strWork[1] + " ";
			PrgSub.arlConvLine.Add(strLine);
		}
		// A blank line separates the PARTS block from the NETS block.
		PrgSub.arlConvLine.Add("");
		/// <summary>ネット文字列調整値を求める</summary>
		if(!NetNameMaxLen(ref intNetCutLen1,ref intNetCutLen2,ref intNetCutLen3))
		{ 	bolConvAlive = false; return; }
		/// <summary>ヘッダーセット</summary>
		PrgSub.arlConvLine.Add("NETS");
		// Each net becomes a "name = members ;" statement that wraps onto continuation lines.
		for(i=0;i<arlWork2.Count;i++){
			str = (String)arlWork2[i];
			/// <summary>内部保存の","で分割し配列へ</summary>
			String[] strWork = str.Split(new Char[]{','});
			// A net line that has only a name, with no members, produces no output.
			if(strWork.Length < 2) { continue; }
			// With a net width of 5, "GND" becomes "GND   = ", and members are appended after it.
			strLine = ((String)strWork[0]).PadRight(intNetCutLen1) + " = ";
			for(j=1;j<strWork.Length;j++){
				// The length check runs before each member is added, so a line can pass 70
				// characters by one member before it wraps.
				if(strLine.Length >= 70) {
					PrgSub.arlConvLine.Add(strLine);
					// A continuation line starts with blanks as wide as the name plus " = ", so
					// members line up under the first line's members.
					strLine = strDmyStr.PadRight(intNetCutLen1) + "   ";
				}
				
				String strVal = (String)strWork[j];
				// The member is split at its last dot, so "U1.A.3" becomes "U1.A/3"; the other
				// methods split at the first dot.
				int     rdotPos = strVal.LastIndexOf('.');
				// A member without a dot, or ending in a dot, is skipped, and no separator is
				// written for it.
				if ( rdotPos >= 0 && rdotPos < strVal.Length - 1 ) {
					strLine += strVal.Substring(0, rdotPos) + "/" + strVal.Substring(rdotPos+1) + " ";
				}
			}
			// The ";" is added after the trailing space of the last member, so a net ends as "...
			// R1/2 ;".
			strLine += ";";
			PrgSub.arlConvLine.Add(strLine);
		}
		// The final entry is a lone carriage return, not an empty string.
		PrgSub.arlConvLine.Add("\r");
	  }catch{PrgSub.intErrorTrap = 12149;}
	  // This also runs after a caught exception; the early returns above clear the flag
	  // themselves.
	  bolConvAlive = false;
		}
		///d////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  GGL-3000 UCAD-TC
		/// </summary>
		public static void ConvTo51()
		{
      
		// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// 行文字列ワーク
			String strLine = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// ネットソート
				NetSort(ref arlWork);
			}
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				// Net lines are read from the working copy, so the order follows NetSort when
				// sorting is on.
				str = (String)arlWork[i];

				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				// ネット名以外が無ければ次へ
				if (strWork.Length >= 2)
				{
					// 行文字列をセット
					strLine = strWork[0];
					// The output form is "name : part - pin, part - pin." all on one line;
					// "GND,U1.7,R1.2" gives "GND : U1 - 7, R1 - 2.".
					strLine += " : ";
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						// Entries without a dot are skipped. If the last entry is the one skipped,
						// the trailing ", " is replaced by the closing "." after the loop.
						if (strParts.Length >= 2)
						{
							// Only the first two pieces of the split are used, so "U1.A.3" writes
							// "U1 - A".
							strLine += strParts[0];
							strLine += " - ";
							strLine += strParts[1];
							// A separator follows every member except the last; the last one
							// closes the line with "." and writes it.
							if (j+1 < strWork.Length)
							{
								strLine += ", ";
							}
							else
							{
								strLine += ".";
								//転送バッファコピー
								PrgSub.arlConvLine.Add(strLine);
							}
						}
					}
					// This covers a net whose last member had no dot; a net with no usable member
					// at all ends in " : " and is not written.
					if (strLine.EndsWith(", "))
					{
						PrgSub.arlConvLine.Add(strLine.Substring(0, strLine.Length - 2) + ".");
					}
				}
			}
			//文末
			PrgSub.arlConvLine.Add("END");
			// An empty line follows "END".
			PrgSub.arlConvLine.Add("");
			}
			catch
			{
				// Only this method's error code is stored; the lines written so far stay in
				// arlConvLine.
				PrgSub.intErrorTrap = 12150;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////////////

		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  Intergraph-PCB
		/// </summary>
		public static void ConvTo67()
		{
			
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// nets and parts become the widths of the Net and Part columns; pads is not used in
			// this method.
			int nets=0, parts=0, pads=0;
			// 行文字列ワーク
			String strLine = "";
			// ダミー文字列ワーク
			String strDmyStr = "";
			// ワーク配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Sorting has to happen before the loop below, because rows are written in list
				// order.
				NetSort(ref arlWork);
			}
			/// <summary>ネット文字列調整値を求める</summary>
			if(!NetNameMaxLen(ref nets,ref parts,ref pads))
			{ 	bolConvAlive = false; return; }
			// The banner text, including the fixed source file name and the current time, is
			// emitted literally.
			PrgSub.arlConvLine.Add("Netlist");
			PrgSub.arlConvLine.Add("");
			strLine = "Exported from hexapod.brd at ";
			// The date and time come from separate DateTime.Now reads, each formatted as one
			// zero-padded field.
			strLine += System.DateTime.Now.ToString("yyyy");
			strLine += "/";
			strLine += System.DateTime.Now.ToString("MM");
			strLine += "/";
			strLine += System.DateTime.Now.ToString("dd");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("HH:mm:ss");
			PrgSub.arlConvLine.Add(strLine);
			PrgSub.arlConvLine.Add("");
			PrgSub.arlConvLine.Add("EAGLE Version 4.16r1 Copyright (c) 1988-2006 CadSoft");
			PrgSub.arlConvLine.Add("");
			str="Net     ";
			// A column is never narrower than its 8-character heading, so a widest net name of 5
			// still gives a width of 8.
			nets = Math.Max(str.Length,nets);
			strLine = str.PadRight(nets);
			str="Part    ";
			parts = Math.Max(str.Length,parts);
			// The heading ends with " Pad", which matches the pin text written last in each row.
			strLine = strLine + " " + str.PadRight(parts) +" Pad";
			PrgSub.arlConvLine.Add(strLine);
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				// Net lines with no members are skipped entirely, heading row and all.
				if (strWork.Length >= 2)
				{
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名毎分離
						String[] strPart = strWork[j].Split(new Char[]{'.'});
						if (strPart.Length >= 2)
						{
							// The first member row of a net starts a new block: a blank line, then
							// the net name in the Net column.
							if(j==1)
							{
								PrgSub.arlConvLine.Add("");
								// Later members of the same net get blanks in the Net column
								// instead of the name.
								strLine = strWork[0].PadRight(nets);
							}
							else
								strLine = strDmyStr.PadRight(nets);
							// A row reads net, part padded to the Part width, and pin, each
							// separated by one space.
							strLine += " " + strPart[0].PadRight(parts) + " " + strPart[1];
							//転送バッファ書き込み
							PrgSub.arlConvLine.Add(strLine);
						}
					}
				}
			}
		}
		catch
		{
			// The catch still leaves the header lines and any rows already added in arlConvLine.
			PrgSub.intErrorTrap = 12151;
		}
		bolConvAlive = false;
	}
		///e//////////////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  Intergraph-SCH
		/// </summary>
		public static void ConvTo68()
		{
// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// Here all three widths are used, for the Net, Part and Pad columns.
			int nets=0, parts=0, pads=0;
			// 行文字列ワーク
			String strLine = "";
			// ダミー文字列ワーク
			String strDmyStr = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Sorting has to happen before the rows are built, because they are written in
				// list order.
				NetSort(ref arlWork);
			}
			/// <summary>ネット文字列調整値を求める</summary>
			if(!NetNameMaxLen(ref nets,ref parts,ref pads))
			{ 	bolConvAlive = false; return; }
			PrgSub.arlConvLine.Add("Netlist");
			PrgSub.arlConvLine.Add("");
			// The banner matches the previous method apart from the fixed file name and the wider
			// column heading.
			strLine = "Exported from hexapod.sch at ";
			strLine += System.DateTime.Now.ToString("yyyy");
			strLine += "/";
			strLine += System.DateTime.Now.ToString("MM");
			strLine += "/";
			strLine += System.DateTime.Now.ToString("dd");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("HH:mm:ss");
			PrgSub.arlConvLine.Add(strLine);
			PrgSub.arlConvLine.Add("");
			PrgSub.arlConvLine.Add("EAGLE Version 4.16r1 Copyright (c) 1988-2006 CadSoft");
			PrgSub.arlConvLine.Add("");
			str="Net     ";
			nets = Math.Max(str.Length,nets);
			strLine = str.PadRight(nets);
			str="Part    ";
			parts = Math.Max(str.Length,parts);
			strLine = strLine + " " + str.PadRight(parts);
			str="Pad     ";
			// The Pad column also has a minimum width of 8, the length of "Pad     ".
			pads = Math.Max(str.Length,pads);
			strLine = strLine + " " + str.PadRight(pads);
			// The heading row then adds two more columns, Pin and Sheet, written with fixed text
			// in every row.
			strLine += " Pin        Sheet";
			PrgSub.arlConvLine.Add(strLine);
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				if (strWork.Length >= 2)
				{
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名毎分離
						String[] strPart = strWork[j].Split(new Char[]{'.'});
						if (strPart.Length >= 2)
						{
							if(j==1)
							{
								PrgSub.arlConvLine.Add("");
								// The net name appears only on the first member row of each net.
								strLine = strWork[0].PadRight(nets);
							}
							else
								strLine = strDmyStr.PadRight(nets);
							// The pin is padded to the Pad width, and each row ends with the same
							// fixed text for the Pin and Sheet columns.
							strLine += " " + strPart[0].PadRight(parts) + " " + strPart[1].PadRight(pads) + " -          1";
							//転送バッファ書き込み
							PrgSub.arlConvLine.Add(strLine);
						}
					}
				}
			}
		}
		catch
		{
			// The same catch pattern applies: only the error code is stored and the partial output
			// stays.
			PrgSub.intErrorTrap = 12152;
		}
		bolConvAlive = false;
	}
		///e///////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  Mentor
		/// </summary>
		public static void ConvTo69()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 行文字列ワーク
			String strLine = "";
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Output follows the working copy's order, sorted or not.
				NetSort(ref arlWork);
			}
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				if (strWork.Length >= 2)
				{
					//ネット名の挿入
					strLine = "SIG,";
					// Every net with members opens with one SIG record that carries the net name
					// between fixed fields.
					strLine += strWork[0];
					strLine += ",1,1-1,1,1,1-1";
					PrgSub.arlConvLine.Add(strLine);
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名毎分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						// A member without a dot writes neither a PIN record nor a SIG_SUB record.
						if (strParts.Length >= 2)
						{
							// The PIN record puts the part name and pin between fixed fields, and
							// the pin comes from the second split piece.
							strLine = "    PIN,1-1,42,";
							strLine += strParts[0];
							strLine += ",1,";
							strLine += strParts[1];
							//転送バッファコピー
							PrgSub.arlConvLine.Add(strLine);
							// Each PIN record is followed by its own tab-indented SIG_SUB record.
							PrgSub.arlConvLine.Add("\tSIG_SUB,1-1");
						}
					}
				}
			}
			}
			catch
			{
				// The same catch pattern applies, with this method's own error code.
				PrgSub.intErrorTrap = 12153;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  SILVER-RESULT
		/// </summary>
		public static void ConvTo70()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// Only nets is used, as the width that pads the net name after the leading "/".
			int nets=0, parts=0, pads=0;
			// 行文字列ワーク
			String strLine = "";
			// ダミー文字列ワーク
			String strDmyStr = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// The lines follow the working copy, sorted first when bolNetSort is set.
				NetSort(ref arlWork);
			}
			/// <summary>ネット文字列調整値を求める</summary>
			if(!NetNameMaxLen(ref nets,ref parts,ref pads))
			{ 	bolConvAlive = false; return; }
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				 String[] strWork = str.Split(new Char[]{','});
				// Each net with members becomes one statement: "/name part(pin) part(pin);".
				if (strWork.Length >= 2)
				{
					// 行文字列をセット
					strLine = "/" + strWork[0].PadRight(nets);
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						if (strParts.Length >= 2)
						{
							// The wrap check runs only for members that have a dot, and before the
							// member is added.
							if(strLine.Length >= 70)
							{
								// A wrapped line ends with ",", which marks that the statement
								// continues on the next line.
								strLine += ",";
								PrgSub.arlConvLine.Add(strLine);
								// The leading space stands in for the "/", so continuation members
								// line up with the first line's members.
								strLine = " " + strDmyStr.PadRight(nets); 
							}
								// "U1.7" is written as " U1(7)".
								strLine += " " + strParts[0] + "(" + strParts[1] + ")";
						}
					}
					// The ";" ends the statement, so a net whose members all lack a dot still
					// writes "/name;".
					strLine += ";";
					//転送バッファコピー
					PrgSub.arlConvLine.Add(strLine);
				}
			}
			}
			catch
			{
				// The catch stores only this method's error code.
				PrgSub.intErrorTrap = 12154;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  P-CAD
		/// </summary>
		public static void ConvTo71()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// This holds the net name with its ":" before padding.
			String strHeadSpace;
			// ワーク数値
			int i,j;
			// The widths set how wide the net name column and each member column are.
			int nets=0, parts=0, pads=0;
			// 行文字列ワーク
			String strLine = "";
			// ダミー文字列ワーク
			String strDmyStr = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Sorting happens before the loop, so the output follows the sorted order.
				NetSort(ref arlWork);
			}
			/// <summary>ネット文字列調整値を求める</summary>
			if(!NetNameMaxLen(ref nets,ref parts,ref pads))
			{ 	bolConvAlive = false; return; }
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				if (strWork.Length >= 2)
				{
					// 行文字列をセット
					strHeadSpace = strWork[0] + ":";
					// The ":" is added before padding, so "GND:" and "VCC1:" line up to the same
					// net width.
					strLine =  strHeadSpace.PadRight(nets) + ((String)" ");
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// Unlike most of the methods here, this one keeps every member, even one
						// without a dot, written as it is stored.
						if(strLine.Length >= 70)
						{
							PrgSub.arlConvLine.Add(strLine);
							// A continuation line repeats only the blank net column and its
							// trailing space.
							strLine = strDmyStr.PadRight(nets) + " "; 
						}
						// Members keep their dot and are padded to parts+1+pads; with parts 3 and
						// pads 2, "R1.2" becomes "R1.2  " and then gets one more space.
						strLine += strWork[j].PadRight(parts+1+pads)+" ";
					}
					//転送バッファコピー
					PrgSub.arlConvLine.Add(strLine);
				}
			}
			}
			catch
			{
				// The catch stores only this method's error code.
				PrgSub.intErrorTrap = 12155;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  EDIF200
		/// </summary>
		public static void ConvTo75()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// 行文字列ワーク
			String strLine = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// The net order in the EDIF contents block follows the working copy.
				NetSort(ref arlWork);
			}

/// <summary>ヘッダー設定</summary>
			PrgSub.arlConvLine.Add("(EDIF " + Path.GetFileName(PrgSub.strDstFileName));
			PrgSub.arlConvLine.Add(" (EDIFVersion 2 0 0)");
			PrgSub.arlConvLine.Add(" (EDIFLevel 0)");
			PrgSub.arlConvLine.Add(" (keywordMap  (keywordLevel 0))");
			PrgSub.arlConvLine.Add(" (status");
			PrgSub.arlConvLine.Add("  (written");
			strLine =  "   (timeStamp ";
			strLine += System.DateTime.Now.ToString("yyyy");
			strLine += " ";
			// "%M", "%d", "%H", "%m" and "%s" each format a single field without a leading zero,
			// so a minute value of 7 prints as 7, not 07.
			strLine += System.DateTime.Now.ToString("%M");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("%d");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("%H");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("%m");
			strLine += " ";
			strLine += System.DateTime.Now.ToString("%s");
			strLine += ")";
			PrgSub.arlConvLine.Add(strLine);
			// The program and version strings are the only data in the status block; the version
			// comes from PrgSub.strVersion.
			PrgSub.arlConvLine.Add("   (program \"Smart-NET - WELTERIX\"");
			PrgSub.arlConvLine.Add("    (version \"" + PrgSub.strVersion + "\")");
	   	    PrgSub.arlConvLine.Add("   )");
			PrgSub.arlConvLine.Add("  )");
			PrgSub.arlConvLine.Add(" )");
			PrgSub.arlConvLine.Add(" (library");
			PrgSub.arlConvLine.Add("  (cell");
			PrgSub.arlConvLine.Add("   (cellType GENERIC)");
			PrgSub.arlConvLine.Add("   (view");
			PrgSub.arlConvLine.Add("    (viewType NETLIST)");
			PrgSub.arlConvLine.Add("    (interface)");
			PrgSub.arlConvLine.Add("    (contents");
			// Each net with members becomes one (net ...) form nested inside contents.
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				if (strWork.Length >= 2)
				{
					PrgSub.arlConvLine.Add("      (net");
					// The net name is written both as the identifier and as the quoted original
					// name.
					strLine = "       (rename " + strWork[0] + " \"" + strWork[0] + "\")";
					PrgSub.arlConvLine.Add(strLine);
					PrgSub.arlConvLine.Add("       (joined");
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						if (strParts.Length >= 2)
						{
							// Each member becomes a portRef on the pin, with "&" in front of it,
							// inside which an instanceRef names the part.
							strLine =  "        (portRef &" + strParts[1];
							PrgSub.arlConvLine.Add(strLine);
							strLine =  "         (instanceRef " + strParts[0] + ")";
							PrgSub.arlConvLine.Add(strLine);
							PrgSub.arlConvLine.Add("        )");
						}
					}
					// These two lines close the joined form and then the net form.
					PrgSub.arlConvLine.Add("       )");
					PrgSub.arlConvLine.Add("      )");
				}
			}
			// These close the contents, view, cell and library forms and the outer EDIF form, in
			// that order.
			PrgSub.arlConvLine.Add("    )");
			PrgSub.arlConvLine.Add("   )");
			PrgSub.arlConvLine.Add("  )");
			PrgSub.arlConvLine.Add(" )");
			PrgSub.arlConvLine.Add(")");
		}
		catch
		{
			// The catch leaves an unclosed form in arlConvLine if the loop failed partway.
			PrgSub.intErrorTrap = 12156;
		}
		bolConvAlive = false;
	}
		///e///////////////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  OLE-A
		/// </summary>
		public static void ConvTo76()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// Only nets is used here, as the padding for the net name at the start of each
			// statement.
			int nets=0, parts=0, pads=0;
			// 行文字列ワーク
			String strLine = "";
			// ダミー文字列ワーク
			String strDmyStr = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// The statements follow the order of the working copy.
				NetSort(ref arlWork);
			}
			/// <summary>ネット文字列調整値を求める</summary>
			if(!NetNameMaxLen(ref nets,ref parts,ref pads))
			{ 	bolConvAlive = false; return; }
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				if (strWork.Length >= 2)
				{
					// 行文字列をセット
					strLine = strWork[0].PadRight(nets);
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						if (strParts.Length >= 2)
						{
							// The check runs only before members that have a dot, so a line can
							// pass 70 characters by one member.
							if(strLine.Length >= 70)
							{
								strLine += ",";
								PrgSub.arlConvLine.Add(strLine);
								// Each wrapped line, like each finished net, is followed by an
								// empty line.
								PrgSub.arlConvLine.Add("");
								strLine = strDmyStr.PadRight(nets);
							}
							strLine += " " + strParts[0] + "(" + strParts[1] + ")";
						}
					}
					// A net whose members all lack a dot still writes "name;" and a blank line.
					strLine += ";";
					//転送バッファコピー
					PrgSub.arlConvLine.Add(strLine);
					PrgSub.arlConvLine.Add("");
				}
			}
			}
			catch
			{
				// The catch stores only this method's error code.
				PrgSub.intErrorTrap = 12157;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  Nootbook
		/// </summary>
		public static void ConvTo77()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// 行文字列ワーク
			String strLine = "";
			// ワーク 配列	
			ArrayList arlWorkParts = new ArrayList();
			ArrayList arlWorkNet = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWorkParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
			// This method uses both lists: parts first, then nets.
			arlWorkNet = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// The parts copy is sorted with its own key arguments, which differ from the other
				// PartsSort calls here.
				PartsSort(ref arlWorkParts,1,0,0);
				NetSort(ref arlWorkNet);
			}
			// These section markers and the blank lines between them are fixed text.
			PrgSub.arlConvLine.Add(".CSP 23");
			PrgSub.arlConvLine.Add("");
			PrgSub.arlConvLine.Add(".PCB");
			PrgSub.arlConvLine.Add("");
			PrgSub.arlConvLine.Add(".COM");
			PrgSub.arlConvLine.Add("");
			// パーツ数分繰り返し
			for (i=0; i<arlWorkParts.Count; i++)
			{
				str = (String)arlWorkParts[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				// Only the part name is written; the value fields of a part line are ignored.
				if (strWork.Length >= 2)
				{
					// パーツ名挿入
					strLine = ".REM " + strWork[0] + " ";
					PrgSub.arlConvLine.Add(strLine);
					PrgSub.arlConvLine.Add("");
				}
			}
			PrgSub.arlConvLine.Add(".CON");
			PrgSub.arlConvLine.Add("");
			// ネット数分繰り返し
			for (i=0; i<arlWorkNet.Count; i++)
			{
				str = (String)arlWorkNet[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				// A net with members writes its quoted name and a blank line, then its members on
				// the following lines.
				if (strWork.Length >= 2)
				{
					// 行文字列をセット
					strLine = "\"" + strWork[0] + "\"";
					PrgSub.arlConvLine.Add(strLine);
					PrgSub.arlConvLine.Add("");
					// ネット全探査
					strLine = "";
					for (j=1; j<strWork.Length; j++)
					{
						// The members start on a fresh line, so the 70-column check counts only
						// the members.
						if(strLine.Length >= 70)
						{
							PrgSub.arlConvLine.Add(strLine);
							PrgSub.arlConvLine.Add("");
							strLine = "";
						}
						String strVal = (String)strWork[j];
						// The member is split at its last dot, as in the first method, and written
						// as "part pin ".
						int     rdotPos = strVal.LastIndexOf('.');
						if ( rdotPos >= 0 && rdotPos < strVal.Length - 1 ) {
							strLine += strVal.Substring(0, rdotPos) + " " + strVal.Substring(rdotPos+1) + " ";
						}
					}
					//転送バッファコピー
					if(strLine != ""){
						PrgSub.arlConvLine.Add(strLine);
						PrgSub.arlConvLine.Add("");
					}
				}
			}
			// ".EOD" ends the file and is written even when there are no nets.
			PrgSub.arlConvLine.Add(".EOD");
		}
		catch
		{
			// The catch stores only this method's error code.
			PrgSub.intErrorTrap = 12158;
		}
		bolConvAlive = false;
		}
		///e////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理
		/// </summary>
		public static void ConvTo78()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// 曜日文字列
			String strWeek;
			// ワーク数値
			int i,j;
			// 行文字列ワーク
			String strLine = "";
			// ワーク 配列	
			ArrayList arlWork = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWork = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Sorting happens before the signal count below, which does not depend on the
				// order.
				NetSort(ref arlWork);
			}
			// ヘッダー設定
			strLine = "Netlist for design: " + PrgSub.strDstFileName;
			PrgSub.arlConvLine.Add(strLine);
			// The time has hours and minutes only, each zero-padded.
			strLine = "Time: " + System.DateTime.Now.ToString("HH") + ":" + System.DateTime.Now.ToString("mm");
			PrgSub.arlConvLine.Add(strLine);
			strWeek = System.DateTime.Today.DayOfWeek.ToString();
			// The date is month/day without leading zeros, then a two-digit year, for example
			// "3/5/24".
			strLine = "Date: " + System.DateTime.Now.ToString("%M") + "/" + System.DateTime.Now.ToString("%d") + "/" + System.DateTime.Now.ToString("yy");
			if (strWeek.Length >= 3)
			{
				// The weekday is cut to its first three letters, so Monday gives "Mon".
				strLine += " " + strWeek.Substring(0, 3);
			}
			PrgSub.arlConvLine.Add(strLine);
			strLine = "Processing time:0.0";
			PrgSub.arlConvLine.Add(strLine);
			// The count covers every net line in the list, including lines that are skipped below
			// for having no members.
			strLine = "Number of signals found=" + arlWork.Count.ToString();
			PrgSub.arlConvLine.Add(strLine);
			// ネット数分繰り返し
			for (i=0; i<arlWork.Count; i++)
			{
				str = (String)arlWork[i];
				// 内部保存の","で分割し配列へ
				String[] strWork = str.Split(new Char[]{','});
				// Each net with members becomes one line: "name----part-pin,part-pin".
				if (strWork.Length >= 2)
				{
					// ネット名挿入
					strLine = strWork[0] + "----";
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// The comma goes before every member after the first, even when that
						// member is then dropped for lacking a dot.
						if (j > 1)
						{
							strLine += ",";
						}
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						if (strParts.Length >= 2)
						{
							// Only the first two dot pieces are used, so "U1.7" becomes "U1-7".
							strLine += strParts[0] + "-" + strParts[1];
						}
					}
					//転送バッファコピー
					PrgSub.arlConvLine.Add(strLine);
				}
			}
			}
			catch
			{
				// The catch stores only this method's error code.
				PrgSub.intErrorTrap = 12159;
			}
			bolConvAlive = false;
		}
		///e///////////////////////////////////////////////////////////////////////////////////////
      ///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  OrCAD
		/// </summary>
		public static void ConvTo79()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// ワーク数値
			int i,j;
			// 行文字列ワーク
			String strLine = "";
			// ワーク 配列	
			ArrayList arlWorkParts = new ArrayList();
			ArrayList arlWorkNet = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			// 内部データをクローンして変換
			arlWorkParts = (ArrayList)PrgSub.arlObjPartsLine.Clone();
			arlWorkNet = (ArrayList)PrgSub.arlObjNetLine.Clone();
			// ソートするならば
			if (PrgEnv.bolNetSort)
			{
				// Parts are sorted with different key arguments from the other methods.
				PartsSort(ref arlWorkParts,1,2,0);
				NetSort(ref arlWorkNet);
			}
			PrgSub.arlConvLine.Add("Parts");
			// パーツ数分繰り返し
			for (i=0; i<arlWorkParts.Count; i++)
			{
				str = (String)arlWorkParts[i];
				// 内部保存の","で分割し配列へ
				 String[] strWork = str.Split(new Char[]{','});
				// Part lines need at least a name and a value, because the value in field 1 is
				// written below.
				if (strWork.Length >= 2)
				{
					// パーツ名挿入
					strLine = "\tindex = " + i;
					PrgSub.arlConvLine.Add(strLine);
					strLine = "\t\tPart ID = " + strWork[0];
					PrgSub.arlConvLine.Add(strLine);
					// Any third field in the part line is not written by this method.
					strLine = "\t\tPart Value = " + strWork[1];
					//転送バッファコピー
					PrgSub.arlConvLine.Add(strLine);
				}
			}
			// "Nodes" follows the parts section directly, with no blank line.
			PrgSub.arlConvLine.Add("Nodes");
			// ネット数分繰り返し
			for (i=0; i<arlWorkNet.Count; i++)
			{
				str = (String)arlWorkNet[i];
				// 内部保存の","で分割し配列へ
				 String[] strWork = str.Split(new Char[]{','});
				// ネット以外が無ければ次へ
				if (strWork.Length >= 2)
				{
					// ネット名挿入
					strLine = "\tname = " + strWork[0];
					// A net line writes its name line even when none of its members has a dot.
					PrgSub.arlConvLine.Add(strLine);
					// ネット全探査
					for (j=1; j<strWork.Length; j++)
					{
						// パーツ名とピン名に分離
						String[] strParts = strWork[j].Split(new Char[]{'.'});
						// パーツ名以外が無ければ次へ
						if (strParts.Length >= 2)
						{
							  // Each usable member writes two lines: the part, then its pin
							  // number.
							  strLine = "\t\tPart = " + strParts[0];
							  PrgSub.arlConvLine.Add(strLine);
							  strLine = "\t\tPin number = " + strParts[1];
							  //転送バッファコピー
							  PrgSub.arlConvLine.Add(strLine);
						}
					}
				}
			}
		}
		catch
		{
			// The catch stores only this method's error code.
			PrgSub.intErrorTrap = 12160;
		}
		bolConvAlive = false;
	}
		///e///////////////////////////////////////////////////////////////////////////////////////
		///d/////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 変換処理  Cadstar
		/// </summary>
		public static void ConvTo80()
		{
			// 変換処理の実行
			try
			{
			// ワーク文字列
			String str;
			// This holds the net name currently being scanned, which is stored next to each pin
			// number.
			String strFind;
			// ワーク数値
			int i,j,k,m,n;
			// 行文字列ワーク
			String strLine = "";
			// This holds the part name whose output line is being built.
			String strSearch;
			// ワーク 配列	
			Hashtable hashParts = new Hashtable();
			// This maps each part name to its "pin,net,pin,net..." pairs, gathered from every net.
			Hashtable hashFlg   = new Hashtable();
			// This holds the part names to process, in output order.
			ArrayList arlWork   = new ArrayList();
			// 転送バッファクリア
			PrgSub.arlConvLine.Clear();
			
			// パーツ数分繰り返し
			for (i=0; i<PrgSub.arlObjPartsLine.Count; i++)
			{
				// The part value map reads the shared list directly, without cloning it, because
				// it only reads.
				str = (String)PrgSub.arlObjPartsLine[i];
				// 内部保存の","で分割し配列へ
				 String[] strWork = str.Split(new Char[]{','});
				// A part with three fields maps to its third field, and otherwise to its second.
				if (strWork.Length >= 2)
				{
					// 値 or Part_No 
					if( strWork.Length == 3 )
						hashParts[strWork[0]] = strWork[2];
					else
						hashParts[strWork[0]] = strWork[1];
				}
			}
			// ネット数分繰り返し
			for (i=0; i<PrgSub.arlObjNetLine.Count; i++)
			{
				// The net list is also read in stored order, so the error line number below refers
				// to that order.
				str = (String)PrgSub.arlObjNetLine[i];
				 String[] strNet = str.Split(new Char[]{','});
				if (strNet.Length >= 2)
				{
                                 // The net name is kept so that each of its pins can record which
                                 // net it belongs to.
                                 strFind = strNet[0];
					//ネット全探査
					for (j=1; j<strNet.Length; j++)
					{
						String[] strPin = strNet[j].Split(new Char[]{'.'});
						if (strPin.Length >= 2) 
						{
							for(k=0; k<strPin[1].Length; k++)
							{
								// Every character of a pin must be found in chrNum; a single other
								// character ends the whole conversion.
								if( strPin[1].Substring(k,1).IndexOfAny(chrNum) < 0 )
								{
									// The conversion stops before any line is written, and records
									// a status and the 1-based number of the failing net line.
									intConvStt = 1;
									intConvErrLine = (i + 1);
									bolConvAlive = false;
									return ;
								}
							}
							// A part seen in a second net appends its pair, so U1.3 in NetA and
							// U1.1 in NetB give "3,NetA,1,NetB".
							if( !hashFlg.Contains(strPin[0]) )
								hashFlg[strPin[0]] = strPin[1]+ "," + strFind;
							else
								hashFlg[strPin[0]] += "," + strPin[1]+ "," + strFind;
						}
					}
				}
			}
			//----- to store in Arraylist  ---
			foreach (String strhashkey in hashFlg.Keys)
			{
			     // Hashtable key order is not defined, so the output order is arbitrary unless the
			     // sort below runs.
			     arlWork.Add(strhashkey);
			}
			//ソート
			if (PrgEnv.bolNetSort)
				ArySort(ref arlWork);
			//指定位置でソート、挿入
			for (m=0; m<arlWork.Count; m++)
			{
				strSearch = (String)arlWork[m];
				 str = (String)hashFlg[strSearch];
				if(str != null)
				{
					// Even indices of the array hold pin numbers and odd indices hold net names.
					String[] strWork = str.Split(new Char[]{','});
					// n ends as the highest pin number that IsDigit1byte accepts; for
					// "3,NetA,1,NetB" that is 3.
					n = 0;
					for (i=0; i<strWork.Length; i+=2)
					{
						if( PrgSub.IsDigit1byte(strWork[i]) )
							if( n < int.Parse(strWork[i]) )
								n = int.Parse(strWork[i]);
					}
					for (i=0; i<strWork.Length; i+=2)
					{
						// Pins that IsDigit1byte rejects are numbered n+1, n+2 and so on, which
						// also raises n, so they still get a position.
						if( !PrgSub.IsDigit1byte(strWork[i]) )
							strWork[i] = "" + (++n);
					}
					strLine = strSearch;
					// Positions 1 to n are written in order, one net per position.
					for (j=1; j<=n; j++)
					{
						for (i=0; i<strWork.Length; i+=2)
						{
							// If two pairs share a pin number, the first one found wins and the
							// rest are ignored.
							if(PrgSub.IsDigit1byte(strWork[i]) && j==int.Parse(strWork[i]))
							{
								strLine += " " + strWork[i+1];
								break;
							}
						}				
						// The loop ran to the end without a break, so no net uses this pin; "?"
						// marks the gap.
						if(i >= strWork.Length)
							strLine += " ?" ;	
					}
					//パーツ名の挿入
					if( hashParts.Contains(strSearch) && (string)hashParts[strSearch] != "")
					{
						str = (string)hashParts[strSearch];
						// Spaces in the value become underscores, so "10 k" is written as "10_k".
						strLine += " " + str.Replace(" ", "_");
					}
					else
						strLine += " unknown";
					// For the example above the line reads "U1 NetB ? NetA" followed by the value
					// or "unknown".
					PrgSub.arlConvLine.Add(strLine);
				}
			}
		}catch
		{
			// The catch stores only this method's error code, and lines already written stay in
			// arlConvLine.
			PrgSub.intErrorTrap = 12161;
		}
		bolConvAlive = false;
	}
	///e/////////////////////////////////////////////////////////////////////////////////////
}
}
