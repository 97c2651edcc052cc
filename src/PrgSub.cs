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
				ArrayList arlNet = (intMode == 1) ? arlObjNetLine2 : arlObjNetLine;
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
					if (PrgEnv.bolChkNetMulti && intNet[0] == 2)
					{
						arlLog.Add(strMsg[3] + " : " + strBuf[0]);
					}
					for (int i = 1; i < strBuf.Length; i++)
					{
						int intDot = strBuf[i].LastIndexOf('.');
						if (PrgEnv.bolChkPinKigo && intDot >= 0 && !IsDigit1byte(strBuf[i].Substring(intDot + 1)))
						{
							arlLog.Add(strMsg[0] + " : " + strBuf[i] + " (" + strBuf[0] + ")");
						}
						if (PrgEnv.bolChkPinMulti)
						{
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
					if (PrgEnv.bolChkPinSingle && ((int[])htbNet[strName])[1] == 1)
					{
						arlLog.Add(strMsg[1] + " : " + strName + " (" + (string)htbNetPin[strName] + ")");
					}
				}
				return (arlLog.Count == 0);
			}
			catch{ intErrorTrap = 10403;}
			return (arlLog.Count == 0);
		}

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
				for (int i = 0; i + 1 < strPair.Length; i += 2)
				{
					htbPin[strPair[i]] = strPair[i + 1];
				}
				for (int j = 0; j < arlNet.Count; j++)
				{
					string[] strBuf = ((string)arlNet[j]).Split(',');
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
		*	比較 (issue 6)
		***********************************/

		public static void CompTestPinExclusion()
		{
			throw new NotImplementedException("issue 6: comparison");
		}

		public static void FormComp()
		{
			throw new NotImplementedException("issue 6: comparison");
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
