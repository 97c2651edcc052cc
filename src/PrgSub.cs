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
		public static int			intThreadPrc			= (0);			// スレッド処理の状態 (0:アイドル)
		public static int			intProc					= (0);			// 現在のモード (1:変換, 2:比較, 3:編集, 4:統合, 5:分離)
		public static int			intPrc					= (0);			// 0:アイドル
		public static int			intDlgMsg				= (0);			// frmMsgの表示文字コード
		public static frmMsg		dlgMsg					= null;			// 処理中ダイアログ
		public static bool			bolDlgMsg				= (false);		// 処理中ダイアログ表示中
		public static int			intSameNetCnct			= (0);			// 1:同じネット名を接続する
		public static bool			bolCmpSeihi				= (false);		// 比較結果 (true:一致)
		public static string		strPinNum				= ("");			// 英字ピンの作業リスト

		//↓ファイルとフォーマット
		public static int			intSrcForm				= (-1);			// 変換元フォーマット
		public static int			intCmpForm1				= (-1);			// 比較ファイル1のフォーマット
		public static int			intCmpForm2				= (-1);			// 比較ファイル2のフォーマット
		public static int			intUntForm1				= (-1);			// 統合ファイル1のフォーマット
		public static int			intUntForm2				= (-1);			// 統合ファイル2のフォーマット
		public static int			intSepForm				= (-1);			// 分離元フォーマット
		public static int			intSrcParts				= (-1);			// 部品ファイルの要否
		public static int			intFormExNo				= (-1);			// 出力フォーマット番号 (ConvTo19/95のヘッダ)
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
		public static string[]		strIdxToForm			= new string[0];	// フォーマット番号 → 名称
		public static string[]		strForm					= new string[0];	// 表示順の名称 (intFormGroupIdx以降はグループ)
		public static Hashtable		htbFormToLstIdx			= new Hashtable();	// 名称 → 表示位置
		public static int			intFormGroupIdx			= (0);			// フォーマット数 (グループの開始位置)
		public static int[]			intPrimeForm			= new int[0];	// 体験版で使えるフォーマット番号
		public static int[]			intGroupNo				= new int[0];	// グループ番号
		public static string[]		strGroupIdx				= new string[0];	// グループのフォーマット番号 (カンマ区切り)

		//↓リスト
		public static ArrayList		arlConvLine				= null;			// 出力ネットリストの行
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
		public static ArrayList		arlFormLine				= null;			// スロット0のファイルの行
		public static ArrayList		arlFormLine2			= null;			// スロット1のファイルの行
		public static ArrayList		arlFormLineWork			= null;			// スロット10のファイルの行
		public static ArrayList		arlPartsLine			= null;			// 部品ファイルの行
		public static ArrayList		arlErrorLog				= null;			// 構文エラーの行番号
		public static ArrayList		arlErrorLog1			= null;			// ファイル1のチェック詳細
		public static ArrayList		arlErrorLog2			= null;			// ファイル2のチェック詳細
		public static ArrayList		arlCompLog				= null;			// 比較結果
		public static ArrayList		arlTestPinLog			= null;			// テストピン除外のメッセージ
		public static ArrayList		arlPrtLine				= null;			// 印刷する行

		// コンストラクタ
		static PrgSub()
		{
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
			}
			catch{ intErrorTrap = 10001;}
		}

		/**********************************
		*	読み込み (issue 3)
		***********************************/

		public static bool FormRead(int intMode, string strFileName)
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		public static int FormKaiseki(int intMode)
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		public static int PartsFileCheck(int intForm)
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		public static bool PartsRead(int intMode)
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		public static void NetListToObj(int intFileNo, int intForm, int intNextPrc)
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		public static void NetListToObjAfter()
		{
			throw new NotImplementedException("issue 3: reading a netlist");
		}

		/**********************************
		*	変換 (issue 4)
		***********************************/

		public static void ObjToNetList(int intForm, int intNextPrc)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static bool CnvWrite(int intForm, string strFileName)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static bool CheckLicense(int intMode)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static bool CheckErrorLog()
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static bool CheckPin(int intMode)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static void ConnectSameNet(int intMode)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		public static void FormConvAPinToNPin(int intMode)
		{
			throw new NotImplementedException("issue 4: conversion");
		}

		/**********************************
		*	比較 (issue 6)
		***********************************/

		// PrgEnv.strOptTestPin のテストピン (ref.pin のカンマ区切り) を両方のネットから除き、結果を arlTestPinLog に1行残す
		public static void CompTestPinExclusion()
		{
			try
			{
				string[] strTest = ParmSplitStr(PrgEnv.strOptTestPin, ",");
				if (strTest.Length == 0)
				{
					return;
				}
				Hashtable htbTest = new Hashtable();
				foreach (string strP in strTest)
				{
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
				ArrayList arlNet1 = CompNetList(arlObjNetLine);
				ArrayList arlNet2 = CompNetList(arlObjNetLine2);
				int[] intPair = new int[arlNet1.Count];
				bool[] bolUsed = new bool[arlNet2.Count];
				for (int i = 0; i < intPair.Length; i++)
				{
					intPair[i] = -1;
				}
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
			return PrgEnv.bolCmpAlbDst ? s : s.ToUpper();
		}

		// テストピンを除いた行に置き換え、除いた数を返す
		private static int CompTestPinRemove(ArrayList arlNet, Hashtable htbTest)
		{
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
			if (strN1 == null)
			{
				arlCompLog.Add("N," + strN2[0]);
			}
			else
			{
				arlCompLog.Add("N" + strN1[0] + (strN2 == null || bolName ? "" : "," + strN2[0]));
			}
			if (arlS.Count > 0 && PrgEnv.intCmpLayoutMode != 2)
			{
				arlCompLog.Add("S" + String.Join(",", (string[])arlS.ToArray(typeof(string))));
			}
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

		public static string EncryptString(string str, string key)
		{
			return PrgEnv.StrEncryptStd(str, key);
		}

		public static string DecryptString(string str, string key)
		{
			return PrgEnv.StrDecryptStd(str, key);
		}
	}
}
