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
