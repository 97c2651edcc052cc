/*
 * Keeps the program-wide state in public static fields and runs the netlist work on it. FormRead
 * loads a file's lines into one of three slots (0, 1, 10), FormKaiseki then guesses the file's
 * format from marker lines, and NetListToObj or ObjToNetList finds a reader or writer method by
 * name on Convert and runs it on a background thread. NetListToObjAfter must follow a reader: it
 * joins that thread and, for slot 0, records which part fields were filled. The checks, same-net
 * merging, pin renaming and the two-file comparison then work on net lines, which are split at
 * commas with the net name first and "ref.pin" items after it. Each routine catches its own errors
 * and leaves only a numeric code in intErrorTrap.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Smart_NET
{
	/// <summary>
	/// Shared program state: the netlist lists of the three file slots, the format table, the
	/// reader and writer dispatcher, the checks and the comparison.
	/// </summary>
	class PrgSub
	{
		//↓製品情報
		public static string		strVersion				= ("3.2");		// "N.N" (double.Parse / float.Parse)
		public static string		strCopyRight			= ("(C) Smart-NET developers");
		public static string		strHpUrl				= ("http://www.smart-net.example/");
		public static string		strPswKey				= ("SNETPRODUCTKEY0123456789");	// 16文字以上

		//↓処理状態
		public static int			intErrorTrap			= (0);			// 最後の内部エラーコード
		/// <summary>
		/// ConvThreadStart sets this to the caller's next step before any thread starts, even when
		/// no reader or writer exists. NetListToObjAfter skips its part-field scan when the value
		/// is 3, 23, 32 or 33.
		/// </summary>
		public static int			intThreadPrc			= (0);			// スレッド処理の状態 (0:アイドル)
		public static int			intProc					= (0);			// 現在のモード (1:変換, 2:比較, 3:編集, 4:統合, 5:分離)
		public static int			intPrc					= (0);			// 0:アイドル
		public static int			intDlgMsg				= (0);			// frmMsgの表示文字コード
		public static frmMsg		dlgMsg					= null;			// 処理中ダイアログ
		public static bool			bolDlgMsg				= (false);		// 処理中ダイアログ表示中
		/// <summary>
		/// CheckPin sets this to 1 when PrgEnv.intSameNet is 0, and to 0 for any other setting.
		/// </summary>
		public static int			intSameNetCnct			= (0);			// 1:同じネット名を接続する
		/// <summary>
		/// FormComp sets this to true. CompNetOut clears it on any net pair that differs, even when
		/// the layout mode hides that pair.
		/// </summary>
		public static bool			bolCmpSeihi				= (false);		// 比較結果 (true:一致)
		/// <summary>
		/// After FormConvAPinToNPin mode 1 or 3 this holds "ref.pin,ref.pin,...". Modes 2 and 4
		/// read it as alternating old,new items, so it must be in that pair form before those
		/// calls.
		/// </summary>
		public static string		strPinNum				= ("");			// 英字ピンの作業リスト

		//↓ファイルとフォーマット
		public static int			intSrcForm				= (-1);			// 変換元フォーマット
		public static int			intCmpForm1				= (-1);			// 比較ファイル1のフォーマット
		public static int			intCmpForm2				= (-1);			// 比較ファイル2のフォーマット
		public static int			intUntForm1				= (-1);			// 統合ファイル1のフォーマット
		public static int			intUntForm2				= (-1);			// 統合ファイル2のフォーマット
		public static int			intSepForm				= (-1);			// 分離元フォーマット
		public static int			intSrcParts				= (-1);			// 部品ファイルの要否
		/// <summary>
		/// Holds the number the caller passed, not the mapped writer number: for 90 the writer is
		/// ConvTo19a or ConvTo19b, while this stays 90.
		/// </summary>
		public static int			intFormExNo				= (-1);			// 出力フォーマット番号 (ConvTo19/95のヘッダ)
		/// <summary>
		/// Bit flags built by NetListToObjAfter from the slot 0 part lines. 1 means any part line,
		/// 2 means some package differs from its reference, 4 means some value is present; 7 means
		/// all three were seen.
		/// </summary>
		public static int			intSrcDatPartsSts		= (0);			// 7:部品リストをそのまま使う
		public static int			intFile1PinSuu			= (0);			// ファイル1のピン数
		public static int			intFile2PinSuu			= (0);			// ファイル2のピン数
		public static long			lngFile1Size			= (0);			// ファイル1のサイズ
		public static long			lngFile2Size			= (0);			// ファイル2のサイズ
		public static string		strSrcFileName			= ("");			// 変換元ファイル
		public static string		strDstFileName			= ("");			// 変換先ファイル
		public static string		strPartsFileName		= ("");			// 部品ファイル
		public static string		strFileName1			= ("");			// 比較ファイル1
		public static string		strFileName2			= ("");			// 比較ファイル2

		//↓フォーマットテーブル
		public static string[]		strIdxToForm			= new string[]{	// フォーマット番号 → 名称
				 "ACCEL ASCII"	// 0
				,"Expanded Netlist (Packager)"	// 1
				,"Aspen"	// 2
				,"OrCAD PCB 15.3"	// 3
				,"OrCAD PCB 4.35"	// 4
				,"OrCAD Late 15.5"	// 5
				,"OrCAD Spice 3f5"	// 6
				,"Protel CCF"	// 7
				,"CSIEDA"	// 8
				,"Cadstar"	// 9
				,"NET LIST"	// 10
				,"Bracket Net List"	// 11
				,"POST V3.0"	// 12
				,"Not available in this build (No.13)"	// 13
				,"PINLIST"	// 14
				,"NETLIST3"	// 15
				,"NET Quoted Name"	// 16
				,"WAVE NET List"	// 17
				,"CP-Expert V14"	// 18
				,"PADS 2007"	// 19
				,"P-CAD(ALT)"	// 20
				,"WireList"	// 21
				,"OrCAD Connection"	// 22
				,"PCAD Partlist1"	// 23
				,"Protel NETLIST 2.0"	// 24
				,"P-CAD 2006"	// 25
				,"Mentor MiniFab"	// 26
				,"WireWrap"	// 27
				,"ASSERTIONS 403"	// 28
				,"ASSERTIONS 500"	// 29
				,"PACKAGES List"	// 30
				,"Design Spice"	// 31
				,"VISULA PCB"	// 32
				,"Protel ASCII"	// 33
				,"CSI Netlist 1.0"	// 34
				,"CSIEDA 5.0.0"	// 35
				,"CSIEDA5 Netlist5"	// 36
				,"LT-Spice(Altium Designer)"	// 37
				,"PulsarEDA"	// 38
				,"PulsarEDA Protel"	// 39
				,"PulsarEDA Altium"	// 40
				,"carrotDesigner"	// 41
				,"Allegro"	// 42
				,"OrCAD PCB Netlist"	// 43
				,"EAGLE"	// 44
				,"Not available in this build (No.45)"	// 45
				,"FABmaster"	// 46
				,"EWS"	// 47
				,"Not available in this build (No.48)"	// 48
				,"EEDmodeler"	// 49
				,"YK-OrCAD"	// 50
				,"GGL-3000 UCAD-TC"	// 51
				,"Not available in this build (No.52)"	// 52
				,"Not available in this build (No.53)"	// 53
				,"Not available in this build (No.54)"	// 54
				,"Not available in this build (No.55)"	// 55
				,"Not available in this build (No.56)"	// 56
				,"Not available in this build (No.57)"	// 57
				,"Not available in this build (No.58)"	// 58
				,"PADS2000"	// 59
				,"PADS-PCB"	// 60
				,"Not available in this build (No.61)"	// 61
				,"Not available in this build (No.62)"	// 62
				,"Not available in this build (No.63)"	// 63
				,"Not available in this build (No.64)"	// 64
				,"Not available in this build (No.65)"	// 65
				,"Not available in this build (No.66)"	// 66
				,"Intergraph-PCB"	// 67
				,"Intergraph-SCH"	// 68
				,"Mentor"	// 69
				,"SILVER-RESULT"	// 70
				,"P-CAD"	// 71
				,"Not available in this build (No.72)"	// 72
				,"Not available in this build (No.73)"	// 73
				,"Not available in this build (No.74)"	// 74
				,"EDIF 200"	// 75
				,"OLE-A"	// 76
				,"Notebook"	// 77
				,"Quadcept"	// 78
				,"Pulsonix"	// 79
				,"KiCad"	// 80
				,"Protel Schematic 2001"	// 81
				,"OrCAD Capture"	// 82
				,"PDIF 1.30"	// 83
				,"Innovation"	// 84
				,"CSV"	// 85
				,"Not available in this build (No.86)"	// 86
				,"CALAY"	// 87
				,"Spectra-Quest"	// 88
				,"WINCON"	// 89
				,"PADS-PCB 90"	// 90
				,"telesis"	// 91
				,"ICAD PCB4"	// 92
				,"AC-CAD"	// 93
				,"Not available in this build (No.94)"	// 94
				,"PADS Logic V9.0"	// 95
				,"PADS PowerPCB V2007.0"	// 96
				,"PADS PowerPCB V2005.0"	// 97
				,"PADS PowerPCB V2005.2"	// 98
				,"PADS PowerPCB V9.0"	// 99
				,"EESchema Netlist"	// 100
				,"Not available in this build (No.101)"	// 101
				,"Not available in this build (No.102)"	// 102
				,"CADSTAR (PowerPCB)"	// 103
				,"List Table"	// 104
				,"Pin Tray"	// 105
				,"Protel"	// 106
																			};
		/// <summary>
		/// Filled by the static constructor. Indexes 0 to 106 copy strIdxToForm, and each later
		/// index holds one group's format names joined by commas.
		/// </summary>
		public static string[]		strForm					= null;			// 表示順の名称 (intFormGroupIdx以降はグループ)
		/// <summary>
		/// Only single format names are keys here; the joined group names in strForm are not added.
		/// </summary>
		public static Hashtable		htbFormToLstIdx			= new Hashtable();	// 名称 → 表示位置
		/// <summary>
		/// Equals strIdxToForm.Length (107), so the first group name sits at strForm[107].
		/// </summary>
		public static int			intFormGroupIdx			= (0);			// フォーマット数 (グループの開始位置)
		public static int[]			intPrimeForm			= new int[]{ 0, 3, 19, 20, 32, 35, 75, 85, 100 };	// 体験版で使えるフォーマット番号
		/// <summary>
		/// Parallel to strGroupIdx: FormKaiseki hands the group number at the same index to
		/// frmFormSel.
		/// </summary>
		public static int[]			intGroupNo				= new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };	// グループ番号
		/// <summary>
		/// Each entry must equal, character for character, a string returned by FormKaisekiGroup;
		/// otherwise FormKaiseki falls back to the first number without asking. The first number of
		/// an entry is also the dialog's default choice.
		/// </summary>
		public static string[]		strGroupIdx				= new string[]{	// グループのフォーマット番号 (目印で見分けられないもの)
																				"19,95", "60,90", "3,18,38", "7,87", "50,20", "39,41", "46,42", "11,37", "82,51", "2,91"
																			};

		//↓リスト
		public static ArrayList		arlConvLine				= null;			// 出力ネットリストの行
		/// <summary>
		/// CnvWrite writes these lines to a second file with the .prt extension.
		/// </summary>
		public static ArrayList		arlConvPartsLine		= null;			// 出力部品ファイルの行
		public static ArrayList		arlObjNetLine			= null;			// スロット0のネット "net,ref.pin,..."
		public static ArrayList		arlObjNetLine2			= null;			// スロット1のネット
		public static ArrayList		arlObjNetLineWork		= null;			// スロット10のネット
		public static ArrayList		arlObjPartsLine			= null;			// スロット0の部品 "ref,package,value"
		public static ArrayList		arlObjPartsLine2		= null;			// スロット1の部品
		public static ArrayList		arlObjPartsLineWork		= null;			// スロット10の部品
		public static ArrayList		arlObjNetRef			= null;			// スロット0のネットの行番号
		public static ArrayList		arlObjNetRef2			= null;			// スロット1のネットの行番号
		public static ArrayList		arlObjNetRefWork		= null;			// スロット10のネットの行番号
		/// <summary>
		/// Filled by FormRead for slot 0 and read by FormKaiseki.
		/// </summary>
		public static ArrayList		arlFormLine				= null;			// スロット0のファイルの行
		public static ArrayList		arlFormLine2			= null;			// スロット1のファイルの行
		public static ArrayList		arlFormLineWork			= null;			// スロット10のファイルの行
		/// <summary>
		/// Filled by PartsRead from strPartsFileName.
		/// </summary>
		public static ArrayList		arlPartsLine			= null;			// 部品ファイルの行
		/// <summary>
		/// NetListToObj clears this only when loading slot 0; CheckErrorLog reads its count.
		/// </summary>
		public static ArrayList		arlErrorLog				= null;			// 構文エラーの行番号
		public static ArrayList		arlErrorLog1			= null;			// ファイル1のチェック詳細
		public static ArrayList		arlErrorLog2			= null;			// ファイル2のチェック詳細
		/// <summary>
		/// CompNetOut writes these lines; each starts with N, S, 1 or 2.
		/// </summary>
		public static ArrayList		arlCompLog				= null;			// 比較結果
		public static ArrayList		arlTestPinLog			= null;			// テストピン除外のメッセージ
		public static ArrayList		arlPrtLine				= null;			// 印刷する行

		// コンストラクタ
		static PrgSub()
		{
			// A failure anywhere in this block records 10001, and any list not yet created stays
			// null.
			try{
				arlConvLine = new ArrayList();
				arlConvPartsLine = new ArrayList();
				arlObjNetLine = new ArrayList();
				arlObjNetLine2 = new ArrayList();
				arlObjNetLineWork = new ArrayList();
				arlObjPartsLine = new ArrayList();
				arlObjPartsLine2 = new ArrayList();
				arlObjPartsLineWork = new ArrayList();
				arlObjNetRef = new ArrayList();
				arlObjNetRef2 = new ArrayList();
				arlObjNetRefWork = new ArrayList();
				arlFormLine = new ArrayList();
				arlFormLine2 = new ArrayList();
				arlFormLineWork = new ArrayList();
				arlPartsLine = new ArrayList();
				arlErrorLog = new ArrayList();
				arlErrorLog1 = new ArrayList();
				arlErrorLog2 = new ArrayList();
				arlCompLog = new ArrayList();
				arlTestPinLog = new ArrayList();
				arlPrtLine = new ArrayList();

				// 表示順 = フォーマット番号順。グループの名称はフォーマット名の後に並べる
				intFormGroupIdx = strIdxToForm.Length;
				strForm = new string[intFormGroupIdx + strGroupIdx.Length];
				for (int intI = 0; intI < intFormGroupIdx; intI++)
				{
					strForm[intI] = strIdxToForm[intI];
					htbFormToLstIdx[strIdxToForm[intI]] = intI;
				}
				for (int intI = 0; intI < strGroupIdx.Length; intI++)
				{
					string strNames = "";
					foreach (string strIdx in strGroupIdx[intI].Split(','))
					{
						// int.Parse throws on a non-numeric entry, which ends in the catch below
						// with code 10001.
						strNames += (strNames == "" ? "" : ",") + strIdxToForm[int.Parse(strIdx)];
					}
					strForm[intFormGroupIdx + intI] = strNames;
				}
			}
			catch{ intErrorTrap = 10001;}
		}

		/**********************************
		*	読み込み
		***********************************/

		// スロット (0, 1, 10) のファイルの行
		private static ArrayList FormLineList(int intMode)
		{
			// Any other slot number gives null, which FormRead and FormKaiseki treat as failure.
			switch (intMode)
			{
				case 0: return arlFormLine;
				case 1: return arlFormLine2;
				case 10: return arlFormLineWork;
			}
			return null;
		}

		// ファイルをスロットの行リストに読み込む (Shift_JIS)
		public static bool FormRead(int intMode, string strFileName)
		{
			// The slot is cleared only after the name and file checks pass, so a missing file
			// leaves the previous lines in place. An error while reading leaves a partial list and
			// returns false.
			try
			{
				ArrayList arlLine = FormLineList(intMode);
				if (arlLine == null || strFileName == null || strFileName == "" || !File.Exists(strFileName))
				{
					return false;
				}
				arlLine.Clear();
				using (StreamReader sr = new StreamReader(strFileName, Encoding.GetEncoding("Shift_JIS")))
				{
					string strLine;
					while ((strLine = sr.ReadLine()) != null)
					{
						arlLine.Add(strLine);
					}
				}
				return true;
			}
			catch{ intErrorTrap = 10011;}
			return false;
		}

		// フォーマット判定 : 各リーダーが探す目印で判定する。何でも読めるリーダーは最後に試す。
		// 見分けられないグループはfrmFormSelで選ばせる。判定できない時は-1
		public static int FormKaiseki(int intMode)
		{
			// Works on two views of the lines. arlUp drops blank lines and trims and upper-cases
			// the rest; arlRaw keeps every line with its case and leading blanks, trimming only
			// trailing spaces and tabs. A single number is returned as is. A group known to
			// strGroupIdx opens frmFormSel, and the method returns whatever number the dialog
			// leaves in intSelFrm.
			try
			{
				ArrayList arlLine = FormLineList(intMode);
				if (arlLine == null)
				{
					return -1;
				}
				ArrayList arlUp = new ArrayList();
				ArrayList arlRaw = new ArrayList();
				foreach (string strL in arlLine)
				{
					// Trim also removes form feeds, so a line holding only a form feed is dropped
					// here but kept in arlRaw, where the list-table test looks for it.
					if (strL.Trim() != "")
					{
						arlUp.Add(strL.Trim().ToUpper());
					}
					arlRaw.Add(strL.TrimEnd(' ', '\t'));
				}
				// An empty or all-blank file returns -1 here, which also means FormKaisekiGroup
				// always gets a non-empty arlUp.
				if (arlUp.Count == 0)
				{
					return -1;
				}
				string strGroup = FormKaisekiGroup(arlUp, arlRaw);
				if (strGroup == "")
				{
					return -1;
				}
				string[] strIdx = strGroup.Split(',');
				if (strIdx.Length == 1)
				{
					return int.Parse(strIdx[0]);
				}
				for (int intI = 0; intI < strGroupIdx.Length; intI++)
				{
					if (strGroupIdx[intI] == strGroup)
					{
						frmFormSel fSel = new frmFormSel();
						fSel.intFormGroup = intGroupNo[intI];
						fSel.intSelFrm = int.Parse(strIdx[0]);
						fSel.ShowDialog();
						return fSel.intSelFrm;
					}
				}
				// Reached only for a multi-number result that is not in strGroupIdx; the first
				// number is then used without asking.
				return int.Parse(strIdx[0]);
			}
			catch{ intErrorTrap = 10012;}
			return -1;
		}

		// 目印の判定 : フォーマット番号、またはグループの番号リスト ("" = 不明)
		private static string FormKaisekiGroup(ArrayList arlUp, ArrayList arlRaw)
		{
			// The first test that matches wins, so the order of these lines matters. The exact
			// version-marker lines are tested before the general "*PART*" with "*NET" or "*SIG"
			// test, so a file carrying one of them gets its own number rather than the group. The
			// exact "*PADS2000*" line is likewise tested before the shorter exact markers.
			string strFirst = (string)arlUp[0];
			// 特有の見出し・キーワード
			if (Sw(arlUp, "(COMPINST ") || strFirst.StartsWith("ACCEL_ASCII") || (Sw(arlUp, "(NET ") && Sw(arlUp, "(NODE "))) return "0";
			if (Ct(arlUp, "(CONTENTS") && Ct(arlUp, "(JOINED")) return "75";
			if (Sw(arlUp, "# EESCHEMA") || Sw(arlUp, "( /")) return "100";
			if (Ct(arlUp, "{ORCAD PCB NETLIST FORMAT}") || Sw(arlUp, "( 0")) return "43";
			if (Eq(arlUp, "NET_NAME") || Ct(arlUp, "FILE_TYPE=EXPANDEDNETLIST")) return "1";
			if (strFirst.StartsWith("NETNAME,")) return "85";
			if (Sw(arlUp, "!PADS-POWERPCB-V2007.0")) return "96";
			if (Sw(arlUp, "!PADS-POWERPCB-V2005.0")) return "97";
			if (Sw(arlUp, "!PADS-POWERPCB-V2005.2")) return "98";
			if (Sw(arlUp, "!PADS-POWERPCB-V9.0")) return "95";
			if (Eq(arlUp, "*PADS2000*")) return "59";
			if (Eq(arlUp, "*PADS-PCB*")) return "60,90";
			if (Eq(arlUp, "*PADS*")) return "19";
			if (Sw(arlUp, "*PART*") && (Sw(arlUp, "*NET") || Sw(arlUp, "*SIG"))) return "19,95";
			if (Sw(arlUp, "$NET_LIST") || (Ct(arlUp, "COMP ") && Ct(arlUp, "NETS ") && Ct(arlUp, "={"))) return "5";
			if (Eq(arlUp, "$PACKAGES")) return "30";
			if (Eq(arlUp, "$PKG")) return "3";
			if (Eq(arlUp, "$PARTS")) return "38";
			// Inside this branch, a line such as "GND:," gives 25, any ';' gives the group, and
			// any ':' gives 25. With none of these, the later tests still run.
			if (Eq(arlUp, "$NET") && Eq(arlUp, "$END"))
			{
				if (Rx(arlUp, @"^\S+:,")) return "25";
				if (Ct(arlUp, ";")) return "3,18,38";
				if (Ct(arlUp, ":")) return "25";
			}
			if (Eq(arlUp, "NET LIST:")) return "10";
			if ((Eq(arlUp, "PARTS LIST") || Eq(arlUp, "PART LIST") || Eq(arlUp, "NET LIST") || Eq(arlUp, "NETS LIST")) && Eq(arlUp, "EOS")) return "4";
			if (Sw(arlUp, "$CCF{") || Sw(arlUp, "POWER{")) return "7";
			if (Sw(arlUp, "$ECF{")) return "87";
			if (Sw(arlUp, "DEFINITION{") || Sw(arlUp, "NET{") || Sw(arlUp, "GROUND{")) return "7,87";
			if (Sw(arlUp, "PINLIST") || Sw(arlUp, "(SYM,") || (Eq(arlUp, "NETLIST") && Sw(arlUp, "(SIG,"))) return "14";
			if (Sw(arlUp, "(NETLIST") || Sw(arlUp, "(POLLIWOGDATABASE") || Sw(arlUp, "(NO:")) return "88";
			if (Sw(arlUp, "HDR*") || Sw(arlUp, "SYM*") || (Sw(arlUp, "NET*") && Sw(arlUp, "END*"))) return "15";
			if (Sw(arlUp, "{SUBCOMP") || Sw(arlUp, "{COMPOSNET") || Sw(arlUp, "{PDIFREV")) return "83";
			if (Sw(arlUp, "{$V") || Sw(arlUp, "*{POST") || Ct(arlUp, "NO LAYER MANAGEMENT NETLIST")) return "12";
			if (Ct(arlUp, "WAVE CORPORATION") || (Sw(arlUp, "=== ") && Ct(arlUp, "PIN - ["))) return "17";
			if (Sw(arlUp, "%PCAD(NLT)")) return "50";
			if (Ct(arlUp, "P-CAD(ALT)")) return "20";
			// An exact "%END" line settles on 20; with only an exact "PARTS" line, the choice is
			// left to the user.
			if (Eq(arlUp, "NETS") && (Eq(arlUp, "PARTS") || Eq(arlUp, "%END")))
			{
				if (Eq(arlUp, "%END")) return "20";
				return "50,20";
			}
			if (Eq(arlUp, "DESIGNATOR") || Ct(arlUp, "PROTEL NETLIST 2.0")) return "24";
			if (Eq(arlUp, "[") && Eq(arlUp, "]") && Eq(arlUp, "(") && Eq(arlUp, ")")) return "23";
			// Uses arlRaw, so these must be whole lines with exactly one leading space and exactly
			// this case; " name", or "NAME" with no space, does not match.
			if (arlRaw.Contains(" NAME") || arlRaw.Contains(" CANCEL") || arlRaw.Contains(" NETLIST")) return "26";
			if (Sw(arlUp, "*WIDTH=") || Sw(arlUp, "*TITLE") || (Sw(arlUp, "*PARTS ") && Sw(arlUp, "*NET "))) return "47";
			if (Sw(arlUp, "*NET ")) return "27";
			if (Ct(arlUp, "{SIZE=") || Ct(arlUp, "SHAPE=") || Ct(arlUp, "VERSION=500")) return "29";
			if (Sw(arlUp, "ASSERTIONS=") || Ct(arlUp, "[SIZE=") || Sw(arlUp, "PLOC=")) return "28";
			if (Ct(arlUp, "REFERENCE_DESIGNATOR") || Ct(arlUp, "..FIN_COMPONENTS") || Sw(arlUp, "! COMPONENTS") || Sw(arlUp, "NET_LIST")) return "31";
			if (Sw(arlUp, ".ADD_COM") || Sw(arlUp, ".ADD_TER")) return "32";
			if (Sw(arlUp, "NODE{") || Ct(arlUp, "ND[\"") || Ct(arlUp, "PIN[\"")) return "33";
			if (Eq(arlUp, ".CON") || Eq(arlUp, ".EOD") || Sw(arlUp, ".CSP")) return "77";
			if (Eq(arlUp, ".COM") || Eq(arlUp, ".EODCOM") || Eq(arlUp, ".EODNET") || Sw(arlUp, "SIGNAL:") || Sw(arlUp, "* CSI NETLIST")) return "34";
			if (Sw(arlUp, ".PART ") || Sw(arlUp, ".SIGNALNAME") || Sw(arlUp, ".NODE ")) return "35";
			if (Sw(arlUp, "* PART LIST") || Sw(arlUp, "* NET LIST") || Sw(arlUp, "* CSIEDA5") || Ct(arlUp, ".NODE = ")) return "36";
			if (Sw(arlUp, "%NET") || Sw(arlUp, "%PART"))
			{
				if (Ct(arlUp, "\\")) return "39";
				if (Eq(arlUp, "$")) return "41";
				return "39,41";
			}
			if (Eq(arlUp, "PART") && Eq(arlUp, "NET")) return "40";
			if (Sw(arlUp, "(COMPONENTS")) return "42";
			if (Sw(arlUp, "(NODES")) return "46,42";
			if (Ct(arlUp, "NET(ADD)") || Rx(arlUp, @"^\S+\s+\S+\s+\S+\s+\S+\s+\S+\s+NET\(")) return "44";
			// Tests only the first non-blank line, which must contain all three words.
			if (Ct(strFirst, "NET") && Ct(strFirst, "PART") && Ct(strFirst, "PAD"))
			{
				if (Ct(strFirst, "SHEET")) return "68";
				return "67";
			}
			if (Ct(arlUp, "EAGLE VERSION") || Sw(arlUp, "EXPORTED FROM")) return Ct(arlUp, "SHEET") ? "68" : "67";
			if (Sw(arlUp, "SIG,") && Sw(arlUp, "PIN,")) return "69";
			if (Ct(arlUp, "NUMBER OF SIGNALS") || Sw(arlUp, "NETLIST FOR DESIGN")) return "78";
			// Needs a line starting with eight or more dashes and a form feed somewhere in the raw
			// lines. The form-feed check must use arlRaw, because lines holding only a form feed
			// are not in arlUp.
			if (Rx(arlUp, @"^-{8,}") && Ct(arlRaw, "\f")) return "104";
			if (Sw(arlUp, "INDEX =") || Sw(arlUp, "PART ID =") || Sw(arlUp, "PIN NUMBER =")) return "79";
			if (Sw(arlUp, "#DEFINE") || Sw(arlUp, "#UNDEF")) return "81";
			if (Sw(arlUp, "* VERSION")) return "84";
			if (Sw(arlUp, "COMPONENT '") || Sw(arlUp, "; ====") || Rx(arlUp, @"^NET\s+'[^']*'\s*=")) return "89";
			if (Sw(arlUp, "NET '")) return "16";
			if (Sw(arlUp, "API ") || Ct(arlUp, "DEVICE=") || Ct(arlUp, "WIRELIST CREATED USING")) return "93";
			if (Ct(arlUp, "ICAD/PCB") || Ct(arlUp, "FUJITSU PE SYSTEM")) return "92";
			if (Sw(arlUp, "NET \"")) return "106";
			// 目印の弱いフォーマット : ほとんどの行が形に合う時だけ
			if (Most(arlUp, @"^0\s+\S+(\s+\S+-\S+)+$")) return "92";
			if (Most(arlUp, @"^\S+;\s*\S+[\.\^]\S+")) return "22";
			if (Most(arlUp, @"^\d{4}\s")) return "9";
			if (Most(arlUp, @"^/\S+(\s+\S+\(\S+\))+\s*;?$")) return "70";
			if (Most(arlUp, @"^[^\[\s]+\[")) return "11,37";
			if (Most(arlUp, @"^\S+:\s+\S+\.\S+")) return "71";
			// An exact "END" line plus at least one colon-dash line settles on 51. Without "END",
			// the next test asks the user when most lines have that shape.
			if (Eq(arlUp, "END") && Rx(arlUp, @"^\S+\s*:\s*\S+\s*-\s*\S+")) return "51";
			if (Most(arlUp, @"^\S+\s*:\s*\S+\s*-\s*\S+")) return "82,51";
			if (Most(arlUp, @"^\S+(\s+\S+\(\S+\))+\s*[,;]?$")) return "76";
			if (Most(arlUp, @"^[^:]*(:[^:]*){9};$")) return "8";
			if (Eq(arlUp, "NET") && Eq(arlUp, "$END")) return "6";
			if (Rx(arlUp, @"\)-\S+,$") && Most(arlUp, @"^(\S+|\S+\s+\(.*\)-\S+,?)$")) return "105";
			// A line with exactly one "name ref pin" triple, such as "GND U1 1", matches here. A
			// line with two or more triples fails this pattern and falls to the next test, which
			// gives 91.
			if (Most(arlUp, @"^\S+\s+[A-Z]+\d\S*\s+\S+$")) return "2,91";
			if (Most(arlUp, @"^(\S+\s+[A-Z]+\d\S*\s+\S+)(\s+\S+\s+[A-Z]+\d\S*\s+\S+)+$")) return "91";
			if (Most(arlUp, @"^\S+(\s+(\S+|\?))+\s+\S+$") && Ct(arlUp, " ? ")) return "80";
			if (Most(arlUp, @"[A-Z]+\d+-\w+")) return "21";
			// An empty string makes FormKaiseki return -1.
			return "";
		}

		/// <summary>
		/// True when any line starts with the key.
		/// </summary>
		private static bool Sw(ArrayList arlUp, string strKey)
		{
			foreach (string strL in arlUp) { if (strL.StartsWith(strKey)) return true; }
			return false;
		}

		/// <summary>
		/// True only when some whole line equals the key. Because arlUp is trimmed and upper-cased,
		/// surrounding blanks and letter case in the file do not matter.
		/// </summary>
		private static bool Eq(ArrayList arlUp, string strKey)
		{
			return arlUp.Contains(strKey);
		}

		/// <summary>
		/// True when the key occurs anywhere in any line; also used on arlRaw.
		/// </summary>
		private static bool Ct(ArrayList arlUp, string strKey)
		{
			foreach (string strL in arlUp) { if (strL.IndexOf(strKey) >= 0) return true; }
			return false;
		}

		/// <summary>
		/// Substring test on a single line, used only for the first line.
		/// </summary>
		private static bool Ct(string strLine, string strKey)
		{
			return strLine.IndexOf(strKey) >= 0;
		}

		/// <summary>
		/// Patterns run with default options against upper-cased lines, so any letters in them are
		/// written in upper case.
		/// </summary>
		private static bool Rx(ArrayList arlUp, string strPattern)
		{
			foreach (string strL in arlUp) { if (System.Text.RegularExpressions.Regex.IsMatch(strL, strPattern)) return true; }
			return false;
		}

		// 8割以上の行が形に合う
		private static bool Most(ArrayList arlUp, string strPattern)
		{
			// Compares hits*5 with count*4 to avoid division: 8 hits in 10 lines gives 40 >= 40
			// and passes, while 7 in 10 gives 35 and fails.
			int intHit = 0;
			foreach (string strL in arlUp) { if (System.Text.RegularExpressions.Regex.IsMatch(strL, strPattern)) intHit++; }
			return intHit * 5 >= arlUp.Count * 4;
		}

		// 別の部品ファイルを読むフォーマットか (PartsConvNNを呼ぶリーダー)。そうでなければ-1
		public static int PartsFileCheck(int intForm)
		{
			// The format is first mapped to its reader, so 60 returns 19 and 97 returns 95. A
			// reader number in this list is returned; anything else gives -1.
			switch (ReaderNo(intForm))
			{
				case 18: case 19: case 22: case 25: case 26: case 27: case 44: case 85: case 95: case 100:
					return ReaderNo(intForm);
			}
			return -1;
		}

		// 部品ファイル (strPartsFileName) をarlPartsLineに読み込む
		public static bool PartsRead(int intMode)
		{
			// Mirrors FormRead for strPartsFileName; arlPartsLine is cleared only once the file is
			// known to exist.
			try
			{
				if (strPartsFileName == "" || !File.Exists(strPartsFileName))
				{
					return false;
				}
				arlPartsLine.Clear();
				using (StreamReader sr = new StreamReader(strPartsFileName, Encoding.GetEncoding("Shift_JIS")))
				{
					string strLine;
					while ((strLine = sr.ReadLine()) != null)
					{
						arlPartsLine.Add(strLine);
					}
				}
				return true;
			}
			catch{ intErrorTrap = 10013;}
			return false;
		}

		// フォーマット番号 → リーダー番号 (59,60,90 → 19, 96-99 → 95)。リーダーが無い時は-1
		private static int ReaderNo(int intForm)
		{
			// The mapped numbers are returned without checking that ConvFrom19 or ConvFrom95
			// exists. Every other number needs a ConvFromNN method, where "00" pads to at least
			// two digits: 5 looks for "ConvFrom05" and 100 for "ConvFrom100".
			if (intForm == 59 || intForm == 60 || intForm == 90) return 19;
			if (intForm >= 96 && intForm <= 99) return 95;
			if (intForm < 0 || ConvMethod("ConvFrom" + intForm.ToString("00")) == null) return -1;
			return intForm;
		}

		/// <summary>
		/// Looks up a static method on Convert by exact name, public or not, and gives null when
		/// there is none. Callers invoke the result with no arguments, so the method must take no
		/// parameters.
		/// </summary>
		private static System.Reflection.MethodInfo ConvMethod(string strName)
		{
			return typeof(Convert).GetMethod(strName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
		}

		// 変換スレッドを起動する (呼び出し側が実行中のスレッドの終わりを待ってから)
		private static void ConvThreadStart(System.Reflection.MethodInfo mtdConv, int intNextPrc)
		{
			// intThreadPrc is updated first, so the caller's next step follows even without a
			// thread. evtConv is reset before the thread starts and set in finally, so anyone
			// waiting on it is released when the method ends, even if it throws. An exception from
			// the invoked method arrives wrapped and is recorded as 10014.
			intThreadPrc = intNextPrc;
			if (mtdConv == null)
			{
				Convert.bolConvAlive = false;
				Convert.thrConv = null;
				return;
			}
			Convert.bolConvAlive = true;
			Convert.evtConv.Reset();
			Convert.thrConv = new Thread(delegate()
			{
				try
				{
					mtdConv.Invoke(null, null);
				}
				catch{ intErrorTrap = 10014;}
				finally
				{
					Convert.bolConvAlive = false;
					Convert.evtConv.Set();
				}
			});
			// A background thread does not keep the process running after the foreground threads
			// end.
			Convert.thrConv.IsBackground = true;
			Convert.thrConv.Start();
		}

		// リーダーをスレッドで起動する
		public static void NetListToObj(int intFileNo, int intForm, int intNextPrc)
		{
			// Waits for any running reader or writer first, so the lists are not cleared while
			// another thread is filling them.
			try
			{
				if (Convert.thrConv != null && Convert.thrConv.IsAlive)
				{
					Convert.thrConv.Join();
				}
				// Tells the reader which slot to fill; NetListToObjAfter reads the same value.
				Convert.intParmMode = intFileNo;
				switch (intFileNo)
				{
					// Only slot 0 also clears the syntax-error log and the error-line count. A
					// slot number other than 0, 1 or 10 clears nothing.
					case 0:
						arlObjNetLine.Clear(); arlObjPartsLine.Clear(); arlObjNetRef.Clear();
						arlErrorLog.Clear();
						Convert.intConvErrLine = 0;
						break;
					case 1:
						arlObjNetLine2.Clear(); arlObjPartsLine2.Clear(); arlObjNetRef2.Clear();
						break;
					case 10:
						arlObjNetLineWork.Clear(); arlObjPartsLineWork.Clear(); arlObjNetRefWork.Clear();
						break;
				}
				int intReader = ReaderNo(intForm);
				// An unknown format records 10015 but still goes through ConvThreadStart with
				// null, so intThreadPrc advances and no thread is created.
				if (intReader < 0)
				{
					intErrorTrap = 10015;
				}
				ConvThreadStart(intReader < 0 ? null : ConvMethod("ConvFrom" + intReader.ToString("00")), intNextPrc);
			}
			catch
			{
				intErrorTrap = 10016;
				Convert.bolConvAlive = false;
				intThreadPrc = intNextPrc;
			}
		}

		// リーダー・ライターの終了後 : スレッドを片付け、元の部品リストの状態を記録する
		public static void NetListToObjAfter()
		{
			// Must be called after a reader or writer started by NetListToObj or ObjToNetList,
			// because Join blocks until that thread ends. The part-field scan runs only for slot 0
			// and for next steps other than 3, 23, 32 and 33.
			try
			{
				if (Convert.thrConv != null)
				{
					Convert.thrConv.Join();
					Convert.thrConv = null;
					if (Convert.intParmMode == 0 && intThreadPrc != 3 && intThreadPrc != 23 && intThreadPrc != 32 && intThreadPrc != 33)
					{
						// 1:部品名, 2:パッケージ, 4:値 がある
						intSrcDatPartsSts = 0;
						foreach (string strP in arlObjPartsLine)
						{
							// For example, "R1,0603,10K" sets 1, 2 and 4, giving 7. "R1,R1," sets
							// only 1, because the package equals the reference and the value is
							// empty. An empty part list leaves 0.
							string[] strV = strP.Split(',');
							intSrcDatPartsSts |= 1;
							if (strV.Length > 1 && strV[1] != "" && strV[1] != strV[0]) intSrcDatPartsSts |= 2;
							if (strV.Length > 2 && strV[2] != "") intSrcDatPartsSts |= 4;
						}
					}
				}
			}
			catch{ intErrorTrap = 10017;}
		}

		/**********************************
		*	変換
		***********************************/

		// フォーマット番号 → ライター (59,60,90 → 19, 96-99 → 95。19と95は部品ファイルを分ける時a、一つのファイルの時b)
		private static System.Reflection.MethodInfo WriterMethod(int intForm)
		{
			// For example, 90 with PrgEnv.bolCsvPrtOut true gives "ConvTo19a", and 5 gives
			// "ConvTo05"; a name with no matching method yields null.
			if (intForm < 0) return null;
			if (intForm == 59 || intForm == 60 || intForm == 90) intForm = 19;
			if (intForm >= 96 && intForm <= 99) intForm = 95;
			string strName = "ConvTo" + intForm.ToString("00");
			if (intForm == 19 || intForm == 95)
			{
				strName += PrgEnv.bolCsvPrtOut ? "a" : "b";
			}
			return ConvMethod(strName);
		}

		// ライターをスレッドで起動する
		public static void ObjToNetList(int intForm, int intNextPrc)
		{
			// Joins any running thread, clears both output lists and resets the status and
			// error-line counters before the writer starts. A missing writer records 10021 and
			// still advances intThreadPrc through ConvThreadStart.
			try
			{
				if (Convert.thrConv != null && Convert.thrConv.IsAlive)
				{
					Convert.thrConv.Join();
				}
				arlConvLine.Clear();
				arlConvPartsLine.Clear();
				intFormExNo = intForm;
				Convert.intConvStt = 0;
				Convert.intConvErrLine = 0;
				System.Reflection.MethodInfo mtdConv = WriterMethod(intForm);
				if (mtdConv == null)
				{
					intErrorTrap = 10021;
				}
				ConvThreadStart(mtdConv, intNextPrc);
			}
			catch
			{
				intErrorTrap = 10022;
				Convert.bolConvAlive = false;
				intThreadPrc = intNextPrc;
			}
		}

		// 今のリストでライターをもう一度実行し、ファイルに書く (部品ファイルは同じ名前で拡張子.prt)
		public static bool CnvWrite(int intForm, string strFileName)
		{
			// Runs the writer directly on the calling thread, not through ConvThreadStart. The
			// writer reads arlObjNetLine and arlObjPartsLine, so both fields point at substituted
			// copies during the run and are restored in finally, whatever the outcome.
			ArrayList arlNet = arlObjNetLine;
			ArrayList arlParts = arlObjPartsLine;
			try
			{
				System.Reflection.MethodInfo mtdConv = WriterMethod(intForm);
				if (mtdConv == null || strFileName == null || strFileName == "")
				{
					return false;
				}
				// 禁止文字の置換は書き出す名前だけに行い、元のリストは変えない
				PrgEnv.SubstitutionDatRead();
				arlObjNetLine = new ArrayList();
				foreach (string strNet in arlNet)
				{
					string[] strV = strNet.Split(',');
					for (int intI = 0; intI < strV.Length; intI++)
					{
						// The net name at index 0 is substituted whole. Each pin is split at its
						// last '.', and both sides are substituted separately so the dot survives:
						// "U1.A1" becomes Substitution("U1") + "." + Substitution("A1").
						int intDot = (intI == 0) ? -1 : strV[intI].LastIndexOf('.');
						strV[intI] = (intDot < 0) ? PrgEnv.Substitution(strV[intI]) : PrgEnv.Substitution(strV[intI].Substring(0, intDot)) + "." + PrgEnv.Substitution(strV[intI].Substring(intDot + 1));
					}
					arlObjNetLine.Add(string.Join(",", strV));
				}
				arlObjPartsLine = new ArrayList();
				foreach (string strPart in arlParts)
				{
					// Part lines go through Substitution whole, commas included.
					arlObjPartsLine.Add(PrgEnv.Substitution(strPart));
				}
				arlConvLine.Clear();
				arlConvPartsLine.Clear();
				intFormExNo = intForm;
				Convert.intConvStt = 0;
				mtdConv.Invoke(null, null);
				// A positive intConvStt or an empty output counts as failure, and nothing is
				// written.
				if (Convert.intConvStt > 0 || arlConvLine.Count == 0)
				{
					return false;
				}
				// Lines are joined with CRLF, end with one more CRLF, and are encoded as
				// Shift_JIS.
				File.WriteAllText(strFileName, string.Join("\r\n", (string[])arlConvLine.ToArray(typeof(string))) + "\r\n", Encoding.GetEncoding("Shift_JIS"));
				// For example, "out.net" also gets "out.prt", but only when the writer produced
				// part lines and separate part output is switched on.
				if (arlConvPartsLine.Count > 0 && PrgEnv.bolCsvPrtOut)
				{
					File.WriteAllText(Path.ChangeExtension(strFileName, ".prt"), string.Join("\r\n", (string[])arlConvPartsLine.ToArray(typeof(string))) + "\r\n", Encoding.GetEncoding("Shift_JIS"));
				}
				return true;
			}
			catch{ intErrorTrap = 10023;}
			finally
			{
				arlObjNetLine = arlNet;
				arlObjPartsLine = arlParts;
			}
			return false;
		}

		public static bool CheckLicense(int intMode)
		{
			// 体験版 ((Ver 0/2) かつ (Dt 0/2)) では200ピンを超えるネットリストを扱えない。
			// ただしタイトルが告げる「Pin数制限無し」の回数が残る間は制限しない (frmMain.TitleChange と同じ条件)。
			try
			{
				bool bolTrial = (PrgEnv.intLicenseVer == 0 || PrgEnv.intLicenseVer == 2) && (PrgEnv.intLicenseDt == 0 || PrgEnv.intLicenseDt == 2);
				bool bolFree = !PrgEnv.bolFltEnable && PrgEnv.intLicenseVer == 0 && PrgEnv.intLicenseDt == 0 && PrgEnv.intRunCount <= PrgEnv.int10FreeCntIdx;
				if (!bolTrial || bolFree)
				{
					return true;
				}
				// intMode 1 checks slot 1; any other value checks slot 0.
				ArrayList arlNet = (intMode == 1) ? arlObjNetLine2 : arlObjNetLine;
				// Pins are counted as commas per net line, duplicates included, so "GND,U1.1,U2.3"
				// adds 2. A total of exactly 200 passes and 201 fails.
				int intPin = 0;
				foreach (string strLine in arlNet)
				{
					intPin += strLine.Split(',').Length - 1;
				}
				return (intPin <= 200);
			}
			catch{ intErrorTrap = 10401;}
			return false;
		}

		public static bool CheckErrorLog()
		{
			// 読み込みで構文エラーの行番号が記録されていればfalse
			try
			{
				return (arlErrorLog.Count == 0);
			}
			catch{ intErrorTrap = 10402;}
			return false;
		}

		public static bool CheckPin(int intMode)
		{
			// モード 1,2:arlObjNetLine → arlErrorLog1, 3:arlObjNetLine2 → arlErrorLog2
			// 見つかった内容を1行ずつ記録し、何か見つかればfalseを返す
			ArrayList arlLog = (intMode == 3) ? arlErrorLog2 : arlErrorLog1;
			try
			{
				arlLog.Clear();
				// 同じネット名の処理 (0:接続する, 1:許可, 2:接続しない)。許可はfrmErrで利用者が選ぶ
				intSameNetCnct = (PrgEnv.intSameNet == 0) ? 1 : 0;
				ArrayList arlNet = (intMode == 3) ? arlObjNetLine2 : arlObjNetLine;
				string[] strMsg;
				// strMsg indexes are 0 alphabetic pin, 1 single pin, 2 duplicate pin and 3
				// duplicate net. Any unknown language value falls back to English.
				switch (PrgEnv.intLanguage)
				{
					case 1:		strMsg = new string[] { "PIN番号が英字", "PINが一つだけ", "PINの重複", "ネット名の重複" }; break;
					case 2:		strMsg = new string[] { "PIN号码英文", "只有一个PIN", "PIN的重复", "网络名的重复" }; break;
					case 3:		strMsg = new string[] { "PIN 번호가 영문자", "PIN가 하나만", "PIN의 중복", "넷명의 중복" }; break;
					default:	strMsg = new string[] { "PIN number alphabet", "Only one PIN", "Multiple PIN", "Multiple NET" }; break;
				}
				Hashtable htbPin = new Hashtable();		// ref.pin → 最初のネット名
				Hashtable htbNet = new Hashtable();		// ネット名 → {行数, ピン数}
				Hashtable htbNetPin = new Hashtable();	// ネット名 → 最初のピン
				ArrayList arlName = new ArrayList();		// ネット名 (出現順)
				foreach (string strLine in arlNet)
				{
					string[] strBuf = strLine.Split(',');
					if (!htbNet.Contains(strBuf[0]))
					{
						arlName.Add(strBuf[0]);
						htbNet[strBuf[0]] = new int[] { 0, 0 };
					}
					int[] intNet = (int[])htbNet[strBuf[0]];
					intNet[0]++;
					intNet[1] += strBuf.Length - 1;
					if (strBuf.Length > 1 && !htbNetPin.Contains(strBuf[0])) { htbNetPin[strBuf[0]] = strBuf[1]; }
					// A repeated net name is reported once, when its second line is seen; third
					// and later lines add no message.
					if (PrgEnv.bolChkNetMulti && intNet[0] == 2)
					{
						arlLog.Add(strMsg[3] + " : " + strBuf[0]);
					}
					for (int i = 1; i < strBuf.Length; i++)
					{
						// Only the text after the last '.' is tested, so "U1.A1" and "U1." are
						// reported but "U1.12" is not. A pin with no '.' is never reported as
						// alphabetic.
						int intDot = strBuf[i].LastIndexOf('.');
						if (PrgEnv.bolChkPinKigo && intDot >= 0 && !IsDigit1byte(strBuf[i].Substring(intDot + 1)))
						{
							arlLog.Add(strMsg[0] + " : " + strBuf[i] + " (" + strBuf[0] + ")");
						}
						if (PrgEnv.bolChkPinMulti)
						{
							// Pins are compared as exact strings, case and blanks included. Each
							// later occurrence is reported with the net that first held the pin
							// and the current net.
							if (htbPin.Contains(strBuf[i]))
							{
								arlLog.Add(strMsg[2] + " : " + strBuf[i] + " (" + (string)htbPin[strBuf[i]] + " / " + strBuf[0] + ")");
							}
							else
							{
								htbPin[strBuf[i]] = strBuf[0];
							}
						}
					}
				}
				// ピンが一つだけのネット (同じ名前の行は合わせて数える)
				foreach (string strName in arlName)
				{
					// Pin counts are summed over lines with the same name, so "N1,U1.1" plus
					// "N1,U2.1" makes 2 and is not reported. A net with no pins counts 0 and is
					// not reported either.
					if (PrgEnv.bolChkPinSingle && ((int[])htbNet[strName])[1] == 1)
					{
						arlLog.Add(strMsg[1] + " : " + strName + " (" + (string)htbNetPin[strName] + ")");
					}
				}
				return (arlLog.Count == 0);
			}
			catch{ intErrorTrap = 10403;}
			// After an exception, the result reflects only the messages recorded so far.
			return (arlLog.Count == 0);
		}

		/// <summary>
		/// For example, "A,U1.1,U2.1", "B,U3.1" and "A,U2.1,U4.1" become "A,U1.1,U2.1,U4.1" and
		/// "B,U3.1". intMode 3 works on slot 1; any other value works on slot 0.
		/// </summary>
		public static void ConnectSameNet(int intMode)
		{
			// 同じネット名の行を最初の行の位置に1行にまとめる。後の行のピンは重複を除いて加える
			try
			{
				ArrayList arlNet = (intMode == 3) ? arlObjNetLine2 : arlObjNetLine;
				ArrayList arlNew = new ArrayList();
				Hashtable htbIdx = new Hashtable();		// ネット名 → arlNewの位置
				Hashtable htbPin = new Hashtable();		// "位置,ref.pin"
				foreach (string strLine in arlNet)
				{
					string[] strBuf = strLine.Split(',');
					if (!htbIdx.Contains(strBuf[0]))
					{
						htbIdx[strBuf[0]] = arlNew.Count;
						for (int i = 1; i < strBuf.Length; i++)
						{
							// The key includes the net's position, so the same pin on two
							// different nets is not treated as a duplicate. Repeats within the
							// first line of a name are kept as they are.
							htbPin[arlNew.Count.ToString() + "," + strBuf[i]] = true;
						}
						arlNew.Add(strLine);
						continue;
					}
					int intIdx = (int)htbIdx[strBuf[0]];
					StringBuilder sbLine = new StringBuilder((string)arlNew[intIdx]);
					for (int i = 1; i < strBuf.Length; i++)
					{
						string strKey = intIdx.ToString() + "," + strBuf[i];
						if (!htbPin.Contains(strKey))
						{
							htbPin[strKey] = true;
							sbLine.Append("," + strBuf[i]);
						}
					}
					arlNew[intIdx] = sbLine.ToString();
				}
				// The list is replaced only after the whole merge is built, so an exception during
				// the loop leaves the original lines unchanged.
				arlNet.Clear();
				arlNet.AddRange(arlNew);
			}
			catch{ intErrorTrap = 10404;}
		}

		public static void FormConvAPinToNPin(int intMode)
		{
			// 1,3: 英字ピン (最後の'.'の後が数字でない) を "ref.pin" のカンマ区切りで strPinNum に集める
			// 2,4: strPinNum の "旧,新" の組でピンを置き換える (組にならない最後の項目は無視)
			try
			{
				// intMode 3 and 4 use slot 1; lower values use slot 0.
				ArrayList arlNet = (intMode >= 3) ? arlObjNetLine2 : arlObjNetLine;
				Hashtable htbPin = new Hashtable();
				if (intMode == 1 || intMode == 3)
				{
					StringBuilder sbPin = new StringBuilder();
					foreach (string strLine in arlNet)
					{
						string[] strBuf = strLine.Split(',');
						for (int i = 1; i < strBuf.Length; i++)
						{
							int intDot = strBuf[i].LastIndexOf('.');
							// Each alphabetic pin is collected once, in the order it is first
							// seen.
							if (intDot >= 0 && !IsDigit1byte(strBuf[i].Substring(intDot + 1)) && !htbPin.Contains(strBuf[i]))
							{
								htbPin[strBuf[i]] = true;
								if (sbPin.Length > 0) { sbPin.Append(","); }
								sbPin.Append(strBuf[i]);
							}
						}
					}
					strPinNum = sbPin.ToString();
					return;
				}
				string[] strPair = strPinNum.Split(',');
				// For example, "U1.A1,U1.1,U1.B2,U1.2" maps U1.A1 to U1.1 and U1.B2 to U1.2. A
				// later pair with the same old pin overrides an earlier one.
				for (int i = 0; i + 1 < strPair.Length; i += 2)
				{
					htbPin[strPair[i]] = strPair[i + 1];
				}
				for (int j = 0; j < arlNet.Count; j++)
				{
					string[] strBuf = ((string)arlNet[j]).Split(',');
					// Net names at index 0 are never replaced.
					for (int i = 1; i < strBuf.Length; i++)
					{
						if (htbPin.Contains(strBuf[i])) { strBuf[i] = (string)htbPin[strBuf[i]]; }
					}
					arlNet[j] = string.Join(",", strBuf);
				}
			}
			catch{ intErrorTrap = 10405;}
		}

		/**********************************
		*	比較
		***********************************/

		// PrgEnv.strOptTestPin のテストピン (ref.pin のカンマ区切り) を両方のネットから除き、結果を arlTestPinLog に1行残す
		public static void CompTestPinExclusion()
		{
			try
			{
				// ParmSplitStr trims items and drops empty ones, so a blank option returns here
				// without touching the lists or the log.
				string[] strTest = ParmSplitStr(PrgEnv.strOptTestPin, ",");
				if (strTest.Length == 0)
				{
					return;
				}
				Hashtable htbTest = new Hashtable();
				foreach (string strP in strTest)
				{
					// Keys go through CompKey, so matching follows the case setting; the value
					// keeps the original spelling for the log.
					htbTest[CompKey(strP)] = strP;
				}
				int intCnt1 = CompTestPinRemove(arlObjNetLine, htbTest);
				int intCnt2 = CompTestPinRemove(arlObjNetLine2, htbTest);
				string strCnt = intCnt1.ToString() + ", ";
				switch (PrgEnv.intLanguage)
				{
					case 1:
						strCnt = "テストPINを除外しました (ファイル1=" + strCnt + "ファイル2=";
						break;
					case 2:
						strCnt = "测试PIN已除外 (文件1=" + strCnt + "文件2=";
						break;
					case 3:
						strCnt = "테스트 PIN을 제외했습니다 (파일1=" + strCnt + "파일2=";
						break;
					default:
						strCnt = "Test PIN was excluded (File1=" + strCnt + "File2=";
						break;
				}
				// For example, in English: "Test PIN was excluded (File1=3, File2=0) : U1.5,U2.7".
				// Counts are removed occurrences, so a test pin present on two nets counts twice.
				arlTestPinLog.Add(strCnt + intCnt2.ToString() + ") : " + String.Join(",", strTest));
			}
			catch{ intErrorTrap = 10600;}
		}

		// arlObjNetLine (ファイル1) と arlObjNetLine2 (ファイル2) を比較し arlCompLog と bolCmpSeihi を作る
		// ネットの対応: 同名 (intCmpNetPinSame 0 では後回し)、次にピン (1:全ピン一致 2/0:1ピン以上一致)
		public static void FormComp()
		{
			try
			{
				arlCompLog.Clear();
				bolCmpSeihi = true;
				// CompNetList drops nets with no pins, so such nets never appear in the result.
				ArrayList arlNet1 = CompNetList(arlObjNetLine);
				ArrayList arlNet2 = CompNetList(arlObjNetLine2);
				int[] intPair = new int[arlNet1.Count];
				bool[] bolUsed = new bool[arlNet2.Count];
				for (int i = 0; i < intPair.Length; i++)
				{
					intPair[i] = -1;
				}
				// With intCmpNetPinSame nonzero, names pair first, then pins, then names again for
				// leftovers; with 0, pins pair first and names only for what remains. bolUsed
				// ensures each file-2 net pairs at most once. The output lists every file-1 net in
				// order with its partner or none, then each unpaired file-2 net.
				if (PrgEnv.intCmpNetPinSame != 0)
				{
					CompPairName(arlNet1, arlNet2, intPair, bolUsed);
				}
				CompPairPin(arlNet1, arlNet2, intPair, bolUsed);
				CompPairName(arlNet1, arlNet2, intPair, bolUsed);
				for (int i = 0; i < arlNet1.Count; i++)
				{
					CompNetOut((string[])arlNet1[i], intPair[i] < 0 ? null : (string[])arlNet2[intPair[i]]);
				}
				for (int j = 0; j < arlNet2.Count; j++)
				{
					if (!bolUsed[j])
					{
						CompNetOut(null, (string[])arlNet2[j]);
					}
				}
			}
			catch{ intErrorTrap = 10601;}
		}

		// 大文字小文字を区別しない設定なら大文字にそろえる
		private static string CompKey(string s)
		{
			// With bolCmpAlbDst true, case is kept, so "u1.1" and "U1.1" differ; with false, both
			// are upper-cased and compare equal.
			return PrgEnv.bolCmpAlbDst ? s : s.ToUpper();
		}

		// テストピンを除いた行に置き換え、除いた数を返す
		private static int CompTestPinRemove(ArrayList arlNet, Hashtable htbTest)
		{
			// Pins are trimmed only for the lookup; kept pins retain their original text. A net
			// left with no pins stays as its bare name.
			int intCnt = 0;
			for (int i = 0; i < arlNet.Count; i++)
			{
				string[] strF = ((string)arlNet[i]).Split(',');
				StringBuilder sb = new StringBuilder(strF[0]);
				for (int j = 1; j < strF.Length; j++)
				{
					if (htbTest.Contains(CompKey(strF[j].Trim())))
					{
						intCnt++;
					}
					else
					{
						sb.Append("," + strF[j]);
					}
				}
				arlNet[i] = sb.ToString();
			}
			return intCnt;
		}

		// ネット行を string[] {ネット名, ピン...} にする (空・重複ピンは除き、ピンの無いネットは捨てる)
		private static ArrayList CompNetList(ArrayList arlNet)
		{
			ArrayList arlRet = new ArrayList();
			foreach (string strLine in arlNet)
			{
				string[] strF = strLine.Split(',');
				ArrayList arlOne = new ArrayList();
				Hashtable htbPin = new Hashtable();
				arlOne.Add(strF[0].Trim());
				for (int j = 1; j < strF.Length; j++)
				{
					string strP = strF[j].Trim();
					// Duplicates are judged by CompKey, and the first spelling is the one kept.
					if (strP != "" && !htbPin.Contains(CompKey(strP)))
					{
						htbPin[CompKey(strP)] = strP;
						arlOne.Add(strP);
					}
				}
				if (arlOne.Count > 1)
				{
					arlRet.Add((string[])arlOne.ToArray(typeof(string)));
				}
			}
			return arlRet;
		}

		// 未対応のネットを同じ名前で対応させる
		private static void CompPairName(ArrayList arlNet1, ArrayList arlNet2, int[] intPair, bool[] bolUsed)
		{
			// Only the first unused file-2 net for each name key is a candidate, so a second
			// file-2 net with the same name stays unpaired in this pass.
			Hashtable htbName = new Hashtable();
			for (int j = 0; j < arlNet2.Count; j++)
			{
				string strK = CompKey(((string[])arlNet2[j])[0]);
				if (!bolUsed[j] && !htbName.Contains(strK))
				{
					htbName[strK] = j;
				}
			}
			for (int i = 0; i < arlNet1.Count; i++)
			{
				string strK = CompKey(((string[])arlNet1[i])[0]);
				// bolUsed is checked again because an earlier file-1 net in this loop may already
				// have taken that partner.
				if (intPair[i] < 0 && htbName.Contains(strK) && !bolUsed[(int)htbName[strK]])
				{
					intPair[i] = (int)htbName[strK];
					bolUsed[intPair[i]] = true;
				}
			}
		}

		// 未対応のネットを共通ピンの最も多い相手と対応させる (intCmpNetPinSame 1 はピンが全部同じときだけ)
		private static void CompPairPin(ArrayList arlNet1, ArrayList arlNet2, int[] intPair, bool[] bolUsed)
		{
			// Each pin key maps to the first unused file-2 net that holds it; a pin present in two
			// file-2 nets points only to the earlier one.
			Hashtable htbPin = new Hashtable();
			for (int j = 0; j < arlNet2.Count; j++)
			{
				string[] strN2 = (string[])arlNet2[j];
				for (int k = 1; k < strN2.Length && !bolUsed[j]; k++)
				{
					if (!htbPin.Contains(CompKey(strN2[k])))
					{
						htbPin[CompKey(strN2[k])] = j;
					}
				}
			}
			for (int i = 0; i < arlNet1.Count; i++)
			{
				string[] strN1 = (string[])arlNet1[i];
				Hashtable htbHit = new Hashtable();
				int intBest = -1;
				int intBestCnt = 0;
				// Nets that are already paired skip the counting. Hits are counted per candidate,
				// and a tie keeps the candidate reached first, since only a strictly higher count
				// replaces it.
				for (int k = 1; k < strN1.Length && intPair[i] < 0; k++)
				{
					object objJ = htbPin[CompKey(strN1[k])];
					if (objJ != null && !bolUsed[(int)objJ])
					{
						int intCnt = (htbHit.Contains(objJ) ? (int)htbHit[objJ] : 0) + 1;
						htbHit[objJ] = intCnt;
						if (intCnt > intBestCnt)
						{
							intBest = (int)objJ;
							intBestCnt = intCnt;
						}
					}
				}
				// For example, file-1 net {U1.1,U2.1,U3.1} against file-2 nets X {U1.1,U2.1} and Y
				// {U3.1} scores X 2 and Y 1, so it pairs with X. With intCmpNetPinSame 1 it stays
				// unpaired, because 2 differs from its 3 pins.
				if (intBest >= 0 && (PrgEnv.intCmpNetPinSame != 1 ||
					(intBestCnt == strN1.Length - 1 && intBestCnt == ((string[])arlNet2[intBest]).Length - 1)))
				{
					intPair[i] = intBest;
					bolUsed[intBest] = true;
				}
			}
		}

		// 1ネット分の N/S/1/2 行を intCmpLayoutMode (1:一致のみ 2:不一致のみ) に従って arlCompLog に足す
		// 空の "1"/"2" はそのファイルにネットが無いこと。ネット名の違いは intCmpNetPinSame 0 以外で不一致
		private static void CompNetOut(string[] strN1, string[] strN2)
		{
			// Splits the pins into three lists, all compared by CompKey: common pins (arlS, file-1
			// order), pins only in file 1 (arl1) and pins only in file 2 (arl2, file-2 order).
			Hashtable htb1 = new Hashtable();
			Hashtable htb2 = new Hashtable();
			ArrayList arlS = new ArrayList();
			ArrayList arl1 = new ArrayList();
			ArrayList arl2 = new ArrayList();
			for (int k = 1; strN1 != null && k < strN1.Length; k++)
			{
				htb1[CompKey(strN1[k])] = strN1[k];
			}
			for (int k = 1; strN2 != null && k < strN2.Length; k++)
			{
				htb2[CompKey(strN2[k])] = strN2[k];
				if (!htb1.Contains(CompKey(strN2[k])))
				{
					arl2.Add(strN2[k]);
				}
			}
			for (int k = 1; strN1 != null && k < strN1.Length; k++)
			{
				(htb2.Contains(CompKey(strN1[k])) ? arlS : arl1).Add(strN1[k]);
			}
			bool bolName = strN1 != null && strN2 != null && CompKey(strN1[0]) == CompKey(strN2[0]);
			// Equal pins are enough only when intCmpNetPinSame is 0; otherwise the names must
			// match too. A net present in only one file is never counted as the same.
			bool bolSame = strN1 != null && strN2 != null && arl1.Count == 0 && arl2.Count == 0 &&
				(bolName || PrgEnv.intCmpNetPinSame == 0);
			if (!bolSame)
			{
				bolCmpSeihi = false;
			}
			if ((PrgEnv.intCmpLayoutMode == 1 && !bolSame) || (PrgEnv.intCmpLayoutMode == 2 && bolSame))
			{
				return;
			}
			// A net only in file 2 is written as "N," plus its name. A file-1 net is "N" followed
			// directly by its name, then "," and the file-2 name only when the names differ.
			if (strN1 == null)
			{
				arlCompLog.Add("N," + strN2[0]);
			}
			else
			{
				arlCompLog.Add("N" + strN1[0] + (strN2 == null || bolName ? "" : "," + strN2[0]));
			}
			// Common pins are left out when only mismatches are shown.
			if (arlS.Count > 0 && PrgEnv.intCmpLayoutMode != 2)
			{
				arlCompLog.Add("S" + String.Join(",", (string[])arlS.ToArray(typeof(string))));
			}
			// For example, file 1 A {U1.1,U2.1} and file 2 A {U1.1,U3.1} give "NA", "SU1.1",
			// "1U2.1" and "2U3.1", and clear bolCmpSeihi.
			if (strN1 == null || arl1.Count > 0)
			{
				arlCompLog.Add("1" + String.Join(",", (string[])arl1.ToArray(typeof(string))));
			}
			if (strN2 == null || arl2.Count > 0)
			{
				arlCompLog.Add("2" + String.Join(",", (string[])arl2.ToArray(typeof(string))));
			}
		}

		/**********************************
		*	共通関数
		***********************************/

		// 1バイトの数字だけの文字列か (空文字はfalse)
		public static bool IsDigit1byte(string s)
		{
			// Only ASCII 0 to 9 pass; full-width digits, signs and decimal points fail.
			if (s == null || s.Length == 0)
			{
				return false;
			}
			foreach (char c in s)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			return true;
		}

		// 空白・タブの並びで分ける。"..."は分けずに引用符ごと残し、空の項目は作らない
		public static string[] ParmSplit(string strLine)
		{
			ArrayList arlParm = new ArrayList();
			try
			{
				// Tabs become spaces first so both act as separators. On an exception, the items
				// collected so far are returned and 10002 is recorded.
				string[] strV = Convert.ParmSplit(strLine.Replace('\t', ' '), " ", "");
				if (strV != null)
				{
					foreach (string strP in strV)
					{
						if (strP != "")
						{
							arlParm.Add(strP);
						}
					}
				}
			}
			catch{ intErrorTrap = 10002;}
			return (string[])arlParm.ToArray(typeof(string));
		}

		// 区切り文字列ごとに分け、各項目の前後の空白を除き、空の項目は捨てる
		public static string[] ParmSplitStr(string strLine, string strSep)
		{
			ArrayList arlParm = new ArrayList();
			try
			{
				// For example, "U1.5, ,U2.7" split at "," gives "U1.5" and "U2.7". A null input is
				// caught and gives an empty array with code 10003.
				foreach (string strP in strLine.Split(new string[] { strSep }, StringSplitOptions.None))
				{
					if (strP.Trim() != "")
					{
						arlParm.Add(strP.Trim());
					}
				}
			}
			catch{ intErrorTrap = 10003;}
			return (string[])arlParm.ToArray(typeof(string));
		}

		/// <summary>
		/// Thin pass-through; the result depends entirely on PrgEnv.StrEncryptStd, and
		/// DecryptString does the same with PrgEnv.StrDecryptStd.
		/// </summary>
		public static string EncryptString(string str, string key)
		{
			return PrgEnv.StrEncryptStd(str, key);
		}

		public static string DecryptString(string str, string key)
		{
			return PrgEnv.StrDecryptStd(str, key);
		}

		// ホームページを開く。MonoのProcess.Start(url)はアドレスを実行しようとするので、
		// そこではデスクトップのURLオープナー(xdg-open)に渡す
		public static void HpOpen()
		{
			// Mono is detected by the presence of the Mono.Runtime type. Nothing is caught here,
			// so a failed Process.Start reaches the caller.
			if (Type.GetType("Mono.Runtime") != null)
			{
				System.Diagnostics.Process.Start("xdg-open", strHpUrl);
			}
			else
			{
				System.Diagnostics.Process.Start(strHpUrl);
			}
		}
	}
}
