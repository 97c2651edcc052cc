using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization; // NumberStyles
using Microsoft.Win32;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Security.AccessControl; //AccessControl
using System.Security.Principal; //SecurityIdentifier
using System.Security.Cryptography; //DESCryptoServiceProvider
using System.Management; //ManagementObject
using System.Threading;
using System.Net; //WebRequest
 
namespace Smart_NET
{
	/// <summary>
	/// Every member except the finalizer is static, so all state is process-wide. ThrFltLic writes
	/// intLicenseVer and intFltLicStt while other code can read them, and nothing in this class
	/// locks around those fields.
	/// </summary>
	class PrgEnv
	{
		// 言語コード (intLanguage)
		public const int			LG_ENGLISH				= 0;
		public const int			LG_JAPANESE				= 1;
		public const int			LG_CHINESE				= 2;
		public const int			LG_KOREAN				= 3;
		/// <summary>
		/// ENG/JPN/CHN/KOR and the LanguageXxx names repeat the same values 0 to 3 as LG_*, so any
		/// of the three sets can be compared against intLanguage.
		/// </summary>
		public const int			ENG						= 0;
		public const int			JPN						= 1;
		public const int			CHN						= 2;
		public const int			KOR						= 3;
		public const int			LanguageEnglish			= 0;
		public const int			LanguageJapanese		= 1;
		public const int			LanguageChinese			= 2;
		public const int			LanguageKorean			= 3;
		// ライセンス状態 (intLicenseVer / intLicenseDt)
		public const int			VER_DEMO				= 0;
		/// <summary>
		/// These values line up with the codes described for intLicenseVer and intLicenseDt below:
		/// 0 means not allowed to start and 2 is the update-managed state.
		/// </summary>
		public const int			VER_ENG					= 2;
		public const int			DT_DEMO					= 0;
		public const int			DT_LIMIT				= 2;
		/// <summary>
		/// The enum members take the default values 0 to 3 in declaration order.
		/// </summary>
		public enum Rank { Ver1, Ver2, Ver3, Ver4 }
		//↓基本設定保管用
		public static int			intDstForm				= (-1);			// 格納先フォームのグローバル変数
		public static int			intLstForm				= (-1);			// 直前のフォームのグローバル変数
		public static int			intUntForm				= (-1);			// 現在フォーム位置制御用
		public static int			intSepForm1				= (-1);			// 検索用SubForm
		public static int			intSepForm2				= (-1);			// 置き換え用SubForm
		//
		public static int			intLicenseSw			= (0);			// 製品版ソフト起動フラグ
																			// 0:ソフト起動フラグOFF, 1:製品版ソフト起動OK, 2:体験版ソフト起動OK, 4:フローティングソフト起動OK
		public static int			intLicenseVer			= (0);			// ライセンスバージョンチェック(製品版)
																			// -1:判定前, 0:起動NG, 1:起動OK, 2:Update管理ON, 3:Lifetime更新Key
		public static int			intLicenseDt			= (0);			// ライセンスバージョンチェック(体験版/フローティング)
																			// -1:判定前, 0:起動NG, 1:起動OK,2:Update管理ON, 3:Lifetime更新Key
		public static string		strCurLicVerPsw			= ("");			// 機器ベースの製品版Password
		/// <summary>
		/// LicenseCheck fills this from the password field of the Code3 record (registry or
		/// removable drive) whenever that record is found.
		/// </summary>
		public static string		strCurLicDtPsw			= ("");			// 機器ベースの体験版Password
		public static int			intLanguage				= (0);			// 言語バージョン(0:English, 1:日本語, 2:中国語, 3:韓国語)
		public static bool			bolChkPinKigo			= (false);		// 記号付きピン番号出力
		public static bool			bolChkPinSingle			= (false);		// 「シングルピン名称(.Pーなし)出力」Output Single Pin Name(Not With .P-)
		public static bool			bolChkPinMulti			= (true);		// 「マルチピン名称出力」Output Multi Pin Name Instead of Single Pin Name
		public static bool			bolChkNetMulti			= (true);		// ネット番号をマルチピン名で出力する。LVSの時トランジスタチップがシングルピンネットになるので
		public static bool			bolOptAPinConv			= (false);		// オプション：Aピン変換
		/// <summary>
		/// Kept as text even though it holds a pin number, because it is stored and read back as a
		/// registry string.
		/// </summary>
		public static string		strOptTestPin			= ("");			// オプション：Aピン変換を適用する最小ピン番号
		/// <summary>
		/// When the registry value is missing or empty, this and the next four paths fall back to
		/// the executable folder plus strSampleFolder.
		/// </summary>
		public static string		strSrcFilePath			= ("");			// SpiceNetlistFolderPath
		public static string		strDstFilePath			= ("");			// GmidDumpFolderPath
		public static string		strCmpFilePath1			= ("");			// SpiceNetlistFolderPath
		public static string		strCmpFilePath2			= ("");			// GmidDumpFolderPath
		public static string		strEdtFilePath			= ("");			// EditNetSpiceNetlist
		/// <summary>
		/// This path has no fallback; the .dat readers and writers use the current directory while
		/// it is empty.
		/// </summary>
		public static string		strCmpTxOutFilePath		= ("");			// NetlistCompareReportFolderPath
		public static bool			bolOptPdfView			= (false);		// オプション：PDFダウンロード後、PDFモードを開く
		public static string		strOptPdfCmt1			= ("");			// コメント１
		public static string		strOptPdfCmt2			= ("");			// コメント２
		public static string		strOptPdfCmt3			= ("");			// コメント３
		public static int			intSameNet				= (1);			// 同じネットが無い時:1, ネット番号を統一:2, ネット名称を統一:3
		public static bool			bolNetSort				= (false);		// ネットをソートして表示
		public static bool			bolCsvPrtOut			= (true);		// CsvFile出力
		public static string		strGrpOpnFileName		= ("");			// グルーピングでOPNファイル取込用
		/// <summary>
		/// Each entry is one line of SmartNetAPin.dat and must have exactly three comma-separated
		/// fields, or APinDatRead discards the whole list.
		/// </summary>
		public static ArrayList		arlAPinData				= null;			// Apin Output Data
		public static string		strPinNumExc			= ("");			// 未定義のピン番号(変換)
		/// <summary>
		/// Each entry is one line of SmartNetSubst.dat with exactly two comma-separated fields, a
		/// search text and its replacement.
		/// </summary>
		public static ArrayList		arlSubstData			= null;			// Substitution Data
		public static bool			bolEarthEnable			= (false);		// GNDとマーキングするネット名が可能
		public static string		strEarthNets			= ("");			// GNDと認識するネット名
		public static int			intCmpLayoutMode		= (2);			// 比較時の表示(0:SpiceOnly, 1:LayoutOnly, 2:SpiceLayout)
		public static string		strKeyVer				= ("");			// プロダクトキー日付
		public static bool			bolFltEnable			= (false);		// フローティングの有効化(体験版を強制的にテスト)
		public static string		strFltMailAdr			= ("");			// フローティングメールアドレス
		public static string		strFltPsw				= ("");			// フローティングパスワード
		/// <summary>
		/// This stays empty until GetRegAll sets it, so path fallbacks computed earlier come out as
		/// just "\sample_netlist".
		/// </summary>
		private static string		strExePath				= ("");			// ソフトウェアパス(サンプルファイルパスのベース/Licensファイル)
		private static string		strSampleFolder			= ("sample_netlist");	// ソフトウェアインストール下のサンプルファイル格納フォルダ
		/// <summary>
		/// Entries come from PhysicalAddress.ToString, which gives hex digits without separators
		/// (12 characters for a 6-byte address). The Code13 and Code3 layouts depend on that fixed
		/// length.
		/// </summary>
		public static ArrayList		arlMacAddress			= null;			// MacAddress取得用
		public static Thread		thrFltLic				= null;			// フローティングが起動中継続LICチェック用のスレッド
		/// <summary>
		/// ThrFltLic sets this to true on entry and leaves its polling loop once it turns false.
		/// Clearing bolFltEnable also clears this within about a second.
		/// </summary>
		public static bool			bolFltLicAlive			= (false);		// スレッダーの生存ビット
		/// <summary>
		/// ThrFltLic signals this only after its final logout request, so a waiter can tell when
		/// the server session has been released.
		/// </summary>
		public static AutoResetEvent evtFltLic				= new AutoResetEvent(false);	// フローティングLICのスレッドの終了イベント
		/// <summary>
		/// The codes map to server reply prefixes. Login gives 1 for OV, 3 for ER and 5 for NG or
		/// no reply; confirm gives 2 for TO, 4 for ER and 6 for NG or no reply.
		/// </summary>
		public static int			intFltLicStt			= (-1);			// フローティング認証処理の状態("-1":未チェック, "0":OK, "1":OV, "2":TO, "3":ER, "4":TE, "5":NG, "6":KE)
		// 35進数の変換文字
		public static string		strCd35					= ("0123456789ABCDEFGHIJKLMNPQRSTUVWXYZ");
		/// <summary>
		/// The header character of each encrypted block selects a row. The row's first 12
		/// characters give one offset per plaintext position in that block.
		/// </summary>
		public static string[]		strCdPattern			= new String[36]{
																						"KEYPATTERN00"
																						,"KEYPATTERN01"
																						,"KEYPATTERN02"
																						,"KEYPATTERN03"
																						,"KEYPATTERN04"
																						,"KEYPATTERN05"
																						,"KEYPATTERN06"
																						,"KEYPATTERN07"
																						,"KEYPATTERN08"
																						,"KEYPATTERN09"
																						,"KEYPATTERN10"
																						,"KEYPATTERN11"
																						,"KEYPATTERN12"
																						,"KEYPATTERN13"
																						,"KEYPATTERN14"
																						,"KEYPATTERN15"
																						,"KEYPATTERN16"
																						,"KEYPATTERN17"
																						,"KEYPATTERN18"
																						,"KEYPATTERN19"
																						,"KEYPATTERN20"
																						,"KEYPATTERN21"
																						,"KEYPATTERN22"
																						,"KEYPATTERN23"
																						,"KEYPATTERN24"
																						,"KEYPATTERN25"
																						,"KEYPATTERN26"
																						,"KEYPATTERN27"
																						,"KEYPATTERN28"
																						,"KEYPATTERN29"
																						,"KEYPATTERN30"
																						,"KEYPATTERN31"
																						,"KEYPATTERN32"
																						,"KEYPATTERN33"
																						,"KEYPATTERN34"
																						,"KEYPATTERN35"
																					}	;
		public static string		strUniteHeader			= ("");			// ヘッダの統合
		/// <summary>
		/// SetRegCode2Info copies the stored counter here after every write.
		/// </summary>
		public static int			intRunCount				= (0);			// 実行回数取得用
		/// <summary>
		/// ChkUsbDrv(1) looks for this file in the root of each removable drive, and GetUsbDat
		/// reads its lines.
		/// </summary>
		private static string		strUsbMemFile			= ("Smart-NET.dat");
		public static bool			bolUsbMemLic			= (false);		// ライセンスをUSBで検証する
		public static string		strUsbDrvSt				= ("");			// SmartNetフォルダがあるドライブ名格納用
		/// <summary>
		/// GetUsbDat sets this only when the drive's serial matches the one encrypted in the file's
		/// first line. The server queries send it as the sn field.
		/// </summary>
		public static string		strUsbSerial			= ("");			// SmartNetフォルダがあるドライブのシリアル番号格納用
		/// <summary>
		/// Caches the registration and expiry dates returned by the server query in GetCode3Info.
		/// While this is non-empty the query is not repeated, and GetUsbCode3Info resets both
		/// fields when the drive record is unreadable.
		/// </summary>
		private static string		strUsbRegDate			= ("");			// ローカルPFコード用のlocal regist日付
		private static string		strUsbLfDate			= ("");			// ローカルPFコード用の有効期限
		/// <summary>
		/// This is the third six-digit field of the Code2 record. GetRegCode2Info loads it, and
		/// SetRegCode2Info sets it to the stored run count plus 10 when called with a non-zero
		/// mode.
		/// </summary>
		public static int			int10FreeCntIdx			= (0);			// ローカルPF起動中freeCnt>10後の加算開始idx
		public static int			intCmpNetPinSame		= (1);			// ピンネット同名 1:ポップアップする 2:不一致なら比較中断
		public static bool			bolCmpAlbDst			= (true);		// 比較完了後に画面に結果を表示させる
		public static string		strLicLimMsgDt			= ("");			// ライセンス制限メッセージで前回表示した日付
		public static string		strPrdLicPopMsgVer		= ("");			// Product LIC Popup Messageの表示バージョン
		/// <summary>
		/// Every PhpAccess request is posted to this endpoint.
		/// </summary>
		public static string		strPostUrl				= ("http://www.license-server.example/fltlic/service.php");

		// コンストラクタ
		static PrgEnv()
		{
			// The static constructor runs before first use of the class, so the other methods can
			// Clear and Add on these lists without null checks.
			try{
				arlAPinData  = new ArrayList();
				arlMacAddress = new ArrayList();
				arlSubstData  = new ArrayList();
			}
			catch{}
		}

		// デストラクタ
		~PrgEnv()
		{
			// Because the lists are static, finalizing any instance empties the lists that the
			// whole process shares.
			try{
				arlAPinData.Clear();
				arlMacAddress.Clear();
				arlSubstData.Clear();
			}
			catch{}
		}

		/**********************************
		*	設定保管用関数
		***********************************/

		//↓格納先フォームのグローバル変数：intDstForm
		//レジストリ設定取り込み
		public static void GetRegLstForm()
		{
			try{
				// The GetReg* readers open the key read-only and return with the field unchanged
				// when the key does not exist. A value of an unexpected registry type makes the
				// cast throw, and the catch leaves the field unchanged as well.
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// SetRegLstForm writes an int, which the registry stores as a DWORD, so this cast
				// to int round-trips.
				intLstForm = (int)data.GetValue("LstForm", (-1));
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11001;}
		}

		public static void GetRegLanguage()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				intLanguage = (int)data.GetValue("Language", 0);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11002;}
		}
		public static void GetRegChkPinKigo()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// Booleans are saved by SetValue as the strings "True" or "False". The exact,
				// case-sensitive comparison turns any other text into false.
				string strTmp = (string)data.GetValue("ChkPinKigo", "False");
				if (strTmp == "True")	{ bolChkPinKigo = true; }
				else					{ bolChkPinKigo = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11003;}
		}
		// 「シングルピン名称(.P- なし)出力」
		public static void GetRegChkPinSingle()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("ChkPinSingle", "False");
				if (strTmp == "True")	{ bolChkPinSingle = true; }
				else					{ bolChkPinSingle = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11004;}
		}
		// 「マルチピン名称出力」Output Multi Pin Name Instead of Single Pin Name
		public static void GetRegChkPinMulti()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// The default is "True" here, matching the field's initial value, so a missing
				// entry keeps multi-pin output switched on.
				string strTmp = (string)data.GetValue("ChkPinMulti", "True");
				if (strTmp == "True")	{ bolChkPinMulti = true; }
				else					{ bolChkPinMulti = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11005;}
		}
		// ネット番号をマルチピン名で出力する。LVSの時トランジスタチップがシングルピンネットになるので
		public static void GetRegChkNetMulti()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("ChkNetMulti", "True");
				if (strTmp == "True")	{ bolChkNetMulti = true; }
				else					{ bolChkNetMulti = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11006;}
		}

		public static void GetRegOptAPinConv()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("OptAPinConv", "False");
				if (strTmp == "True")	{ bolOptAPinConv = true; }
				else					{ bolOptAPinConv = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11007;}
		}
		public static void GetRegOptTestPin()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strOptTestPin = (string)data.GetValue("OptTestPin", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11008;}
		}

		public static void GetRegSrcFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				// Example: with strExePath set to X:\Tool, a missing key gives
				// X:\Tool\sample_netlist.
				if (data == null) { strSrcFilePath = strExePath + @"\" + strSampleFolder; return; }
				strSrcFilePath = (string)data.GetValue("SrcFilePath", "");
				data.Close();
				if (strSrcFilePath == "") { strSrcFilePath = strExePath + @"\" + strSampleFolder; }
			}catch{ PrgSub.intErrorTrap = 11009;}
		}
		public static void GetRegDstFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { strDstFilePath =strExePath + @"\" + strSampleFolder; return; }
				strDstFilePath = (string)data.GetValue("DstFilePath", "");
				data.Close();
				if (strDstFilePath == "") { strDstFilePath = strExePath + @"\" + strSampleFolder; }
			}catch{ PrgSub.intErrorTrap = 11010;}
		}
		public static void GetRegCmpFilePath1()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { strCmpFilePath1 = strExePath + @"\" + strSampleFolder; return; }
				strCmpFilePath1 = (string)data.GetValue("CmpFilePath1", "");
				data.Close();
				if (strCmpFilePath1 == "") { strCmpFilePath1 = strExePath + @"\" + strSampleFolder; }
			}catch{ PrgSub.intErrorTrap = 11011;}
		}
		public static void GetRegCmpFilePath2()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { strCmpFilePath2 = strExePath + @"\" + strSampleFolder; return; }
				strCmpFilePath2 = (string)data.GetValue("CmpFilePath2", "");
				data.Close();
				if (strCmpFilePath2 == "") { strCmpFilePath2 = strExePath + @"\" + strSampleFolder; }
			}catch{ PrgSub.intErrorTrap = 11012;}
		}
		public static void GetRegEdtFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { strEdtFilePath = strExePath + @"\" + strSampleFolder; return; }
				strEdtFilePath = (string)data.GetValue("EdtFilePath", "");
				data.Close();
				if (strEdtFilePath == "") { strEdtFilePath = strExePath + @"\" + strSampleFolder; }
			}catch{ PrgSub.intErrorTrap = 11013;}
		}
		public static void GetRegCmpTxOutFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				// Unlike the other path readers, an empty value is kept as it is.
				if (data == null) return;
				strCmpTxOutFilePath = (string)data.GetValue("CmpTxOutFilePath", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11014;}
		}

		public static void GetRegCmpPdfView()
		{
		}
		public static void GetRegCmpPdfCmt()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// All three comment lines are read in one pass, and SetRegCmpPdfCmt writes them
				// back together.
				strOptPdfCmt1 = (string)data.GetValue("CmpPdfCmt1", "");
				strOptPdfCmt2 = (string)data.GetValue("CmpPdfCmt2", "");
				strOptPdfCmt3 = (string)data.GetValue("CmpPdfCmt3", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11016;}
		}

		// intSameNet取得
		public static void GetRegSameNet()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				intSameNet = (int)data.GetValue("SameNet", 1);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11018;}
		}

		// ネットリスト番号ソート
		public static void GetRegNetSort()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("NetSort", "False");
				if (strTmp == "True")	{ bolNetSort = true; }
				else					{ bolNetSort = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11019;}
		}

		// グルーピングでOPNファイルを取り込み
		public static void GetRegGrpFile()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strGrpOpnFileName = (string)data.GetValue("GrpOpn", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11020;}
		}

		// GND変換を行うかどうか
		public static void GetRegEarthEnable()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("EarthEnable", "False");
				if (strTmp == "True")	{ bolEarthEnable = true; }
				else					{ bolEarthEnable = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11021;}
		}

		// GNDと認識するネット名
		public static void GetRegEarthNets()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strEarthNets = (string)data.GetValue("EarthNets", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11022;}
		}

		// Product Key Ver
		public static void GetRegKeyVer()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strKeyVer = (string)data.GetValue("KeyVer", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11023;}
		}

		// フローティングライセンスの設定
		public static void GetRegFltLic()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// The enable flag, mail address and password are loaded together because ThrFltLic
				// sends all three in its login request.
				string strTmp = (string)data.GetValue("FltEnable", "False");
				if (strTmp == "True")	{ bolFltEnable = true; }
				else					{ bolFltEnable = false; }
				strFltMailAdr = (string)data.GetValue("FltMailAdr", "");
				strFltPsw = (string)data.GetValue("FltPsw", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11024;}
		}

		// ヘッダ統合
		public static void GetRegUniteHeader()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strUniteHeader = (string)data.GetValue("UniteHeader", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11027;}
		}
		// 位置あわせ方法
		public static void GetRegCmpLayoutMode()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				intCmpLayoutMode = (int)data.GetValue("CmpLayoutMode", 2);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11029;}
		}

		// ピンネット同名
		public static void GetRegCmpNetPinSame()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				// The registry value name ends in "Num", unlike the field name, so use this exact
				// name when adding readers or writers.
				intCmpNetPinSame = (int)data.GetValue("CmpNetPinSameNum", 1);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11030;}
		}

		// 比較完了後に画面に結果を表示させる
		public static void GetRegCmpAlbDst()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("CmpAlbDst", "True");
				if (strTmp == "True")	{ bolCmpAlbDst = true; }
				else					{ bolCmpAlbDst = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11031;}
		}

		//ライセンス制限メッセージで前回表示した日付
		public static void GetRegLicLimMsgDt()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strLicLimMsgDt = (string)data.GetValue("LicLimMsgDt", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11032;}
		}

		//環境フラグ
		public static void GetRegEnv()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				strPrdLicPopMsgVer = (string)data.GetValue("PrdLicPopMsgVer", "");
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11033;}
		}

		//↓格納先フォームのグローバル変数：intDstForm
		//レジストリ設定取り込み
		public static void SetRegLstForm()
		{
			try{
				// CreateSubKey opens the key for writing or creates it. Unlike the readers, the
				// SetReg* writers therefore also work on a first run.
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				// The form that is current at save time takes priority. Only when none is set (-1)
				// is the previously loaded value written back unchanged.
				if (intDstForm != (-1)) { data.SetValue("LstForm", intDstForm); }
				else					{ data.SetValue("LstForm", intLstForm); }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11041;}
		}

		public static void SetRegLanguage()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				// An int is stored as a DWORD, which GetRegLanguage casts back to int.
				data.SetValue("Language", intLanguage);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11042;}
		}
		public static void SetRegChkPinKigo()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				// A bool is stored as its string form "True" or "False", which GetRegChkPinKigo
				// compares as text.
				data.SetValue("ChkPinKigo", bolChkPinKigo);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11043;}
		}
		public static void SetRegChkPinSingle()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("ChkPinSingle", bolChkPinSingle);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11044;}
		}
		public static void SetRegChkPinMulti()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("ChkPinMulti", bolChkPinMulti);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11045;}
		}
		public static void SetRegChkNetMulti()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("ChkNetMulti", bolChkNetMulti);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11046;}
		}

		public static void SetRegOptAPinConv()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("OptAPinConv", bolOptAPinConv);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11047;}
		}
		public static void SetRegOptTestPin()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("OptTestPin", strOptTestPin);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11048;}
		}

		public static void SetRegSrcFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("SrcFilePath", strSrcFilePath);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11049;}
		}
		public static void SetRegDstFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("DstFilePath", strDstFilePath);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11050;}
		}
		public static void SetRegCmpFilePath1()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpFilePath1", strCmpFilePath1);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11051;}
		}
		public static void SetRegCmpFilePath2()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpFilePath2", strCmpFilePath2);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11052;}
		}
		public static void SetRegEdtFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("EdtFilePath", strEdtFilePath);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11053;}
		}
		public static void SetRegCmpTxOutFilePath()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpTxOutFilePath", strCmpTxOutFilePath);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11054;}
		}

		public static void SetRegCmpPdfView()
		{
		}
		public static void SetRegCmpPdfCmt()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpPdfCmt1", strOptPdfCmt1);
				data.SetValue("CmpPdfCmt2", strOptPdfCmt2);
				data.SetValue("CmpPdfCmt3", strOptPdfCmt3);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11056;}
		}

		// intSameNet格納
		public static void SetRegSameNet()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("SameNet", intSameNet);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11058;}
		}

		// ネットリスト番号ソート
		public static void SetRegNetSort()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("NetSort", bolNetSort);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11059;}
		}

		// グルーピングでOPNファイルを取り込み
		public static void SetRegGrpFile()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("GrpOpn", strGrpOpnFileName);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11060;}
		}

		// GND変換を行うかどうか
		public static void SetRegEarthEnable()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("EarthEnable", bolEarthEnable);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11061;}
		}

		// GNDと認識するネット名
		public static void SetRegEarthNets()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("EarthNets", strEarthNets);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11062;}
		}

		// Product Key Ver
		public static void SetRegKeyVer()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("KeyVer", strKeyVer);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11063;}
		}

		// フローティングライセンスの設定
		public static void SetRegFltLic()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				// Writes the same three values that GetRegFltLic reads.
				data.SetValue("FltEnable", bolFltEnable);
				data.SetValue("FltMailAdr", strFltMailAdr);
				data.SetValue("FltPsw", strFltPsw);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11064;}
		}

		// ヘッダ統合
		public static void SetRegUniteHeader()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("UniteHeader", strUniteHeader);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11067;}
		}

		// 位置あわせ基準図形格納
		public static void SetRegCmpLayoutMode()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpLayoutMode", intCmpLayoutMode);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11069;}
		}

		// ピンネット同名
		public static void SetRegCmpNetPinSame()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpNetPinSameNum", intCmpNetPinSame);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11070;}
		}

		// 比較完了後に画面に結果を表示させる
		public static void SetRegCmpAlbDst()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CmpAlbDst", bolCmpAlbDst);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11071;}
		}

		//ライセンス制限メッセージで前回表示した日付
		public static void SetRegLicLimMsgDt()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("LicLimMsgDt", strLicLimMsgDt);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11072;}
		}

		//環境フラグ
		public static void SetRegEnv()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("PrdLicPopMsgVer", strPrdLicPopMsgVer);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11073;}
		}

		//CsvExcelフラグ格納
		public static void SetRegCsvPrtOut()
		{
			try{
				RegistryKey data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("CsvPrtOut", bolCsvPrtOut);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11074;}
		}

		//CsvExcelフラグ取得
		public static void GetRegCsvPrtOut()
		{
			try{
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) return;
				string strTmp = (string)data.GetValue("CsvPrtOut", "True");
				if (strTmp == "True")	{ bolCsvPrtOut = true; }
				else					{ bolCsvPrtOut = false; }
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11075;}
		}

		// パスワード格納
		public static void SetRegPsw(int intMode)
		{
			try{
				// Writes two linked records. License13 holds a code produced from a time-based
				// key. Code13 holds that code plus an expiry date and a MAC address, encrypted
				// with six characters of strCurLicVerPsw. LicenseCheck must have run first, or the
				// Substring calls throw after License13 has already been written.
				string strPswCode;
				string strTargetPsw	= ("SmartNet");
				string strTargetDt	= ("");
				string strMacAdr	= ("");
				string strSubPsw	;
				RegistryKey data;
				System.DateTime dtNow13;

				// パスワードコードを暗号化してレジストリに格納
				dtNow13 = System.DateTime.Now;
				strTargetDt = dtNow13.ToString("HH");		// 日付の代わりに時刻をキーとして使用
				dtNow13 = System.DateTime.Now;
				strTargetDt += dtNow13.ToString("mm");
				dtNow13 = System.DateTime.Now;
				strTargetDt += dtNow13.ToString("ss");
				// The key is HHmmss built from three separate reads of the clock. License13 later
				// has to equal the code prefix recovered from Code13.
				strPswCode = PrgSub.EncryptString(strTargetPsw, strTargetDt);

				data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("License13", strPswCode);
				data.Close();

				// 有効期限格納
				if(intMode == 0)
				{
					dtNow13 = System.DateTime.Now;
					strTargetDt  = dtNow13.ToString("yyyyMMdd");
				}
				else
				{
					// With a non-zero mode, this fixed far-future date is stored. LicenseCheck and
					// PassDtCheck recognise that literal as the lifetime case.
					strTargetDt  = "20991231";
				}

				// MacAdrを取得
				GetMacAddress();
				// The timestamp fallback yyMMddHHmmss is also 12 characters, the same length as a
				// MAC string, so the record's tail layout stays fixed.
				if (arlMacAddress.Count > 0) { strMacAdr = (string)arlMacAddress[0]; }
				else
				{
					dtNow13 = System.DateTime.Now;
					strMacAdr = dtNow13.ToString("yyMMddHHmmss");
				}

				// Uses characters 16, 10, 1, 22, 14 and 17 of the 23-character strCurLicVerPsw.
				// GetRegCodeInfo and GetUsbCodeInfo build the same six-character key to decrypt.
				strSubPsw = strCurLicVerPsw.Substring(16, 1)
							+ strCurLicVerPsw.Substring(10, 1)
							+ strCurLicVerPsw.Substring(1, 1)
							+ strCurLicVerPsw.Substring(22, 1)
							+ strCurLicVerPsw.Substring(14, 1)
							+ strCurLicVerPsw.Substring(17, 1);

				// The plaintext is the code, then 8 date characters, then 12 MAC characters.
				// Decoders therefore split off the last 20 characters and keep whatever precedes
				// them as the code.
				strPswCode = PrgSub.EncryptString(strPswCode + strTargetDt + strMacAdr, strSubPsw);
				
				data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("Code13", strPswCode);
				data.Close();

				// ライセンス方式格納
				if (intMode == 0)
				{
					// Mode 0 marks a product license that is running. The other mode sets only the
					// lifetime version code and leaves intLicenseSw unchanged.
					intLicenseSw = 1;
					intLicenseVer = 1;
				}
				else
				{
					intLicenseVer = 3;
				}
			}catch{ PrgSub.intErrorTrap = 11081;}
		}

		// コード情報取出し
		public static bool GetRegCodeInfo(ref string strPswCode, ref string strDate, ref string strMacAdr)
		{
			// Decodes Code13 into code, date and MAC. It returns false only when the key or value
			// is missing or something throws.
			try{
				string strSubPsw;
				strPswCode = "";
				strDate = "";
				strMacAdr = "";
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { return false;}
				string strRegPsw = (string)data.GetValue("Code13", "");
				data.Close();
				if (strRegPsw == "") { return false;}
				strSubPsw = strCurLicVerPsw.Substring(16, 1)
							+ strCurLicVerPsw.Substring(10, 1)
							+ strCurLicVerPsw.Substring(1, 1)
							+ strCurLicVerPsw.Substring(22, 1)
							+ strCurLicVerPsw.Substring(14, 1)
							+ strCurLicVerPsw.Substring(17, 1);
				strRegPsw = PrgSub.DecryptString(strRegPsw, strSubPsw);
				// Example: 44 decrypted characters give a 24-character code (0 to 23), a date (24
				// to 31) and a MAC (32 to 43). With 28 characters or fewer, the outputs stay
				// empty.
				if(strRegPsw.Length > 28)
				{
					strPswCode = strRegPsw.Substring(0, strRegPsw.Length - 20);
					strDate = strRegPsw.Substring(strRegPsw.Length - 20, 8);
					strMacAdr =  strRegPsw.Substring(strRegPsw.Length - 12);
				}

				// This returns true even when the record was too short to split, so callers must
				// also check the output lengths.
				return true;
			}catch{ PrgSub.intErrorTrap = 11084;}
			return false;
		}

		// コード最終情報取得更新
		public static void SetRegCode2Info(int intMode)
		{
			// Maintains the Code2 record: a 14-digit timestamp, a six-digit run count and the
			// six-digit int10FreeCntIdx, encrypted with StrEncryptStd and the key "SmartNet".
			// GetRegCode2Info supplies the previous values, including int10FreeCntIdx, as a side
			// effect.
			try{
				string strLstDate	= ("");
				string strNowDate;
				int intCount		= (0);
				string strTargetDt;
				string strRegPsw	;
				RegistryKey data ;

				GetRegCode2Info(ref strLstDate, ref intCount);

				strNowDate = System.DateTime.Now.ToString("yyyyMMdd") + System.DateTime.Now.ToString("HHmmss");

				// Timestamps are compared as yyyyMMddHHmmss numbers and only the later one is
				// kept, so the stored time never moves backwards when the clock is set back. A
				// non-numeric stored value throws here, and nothing is written.
				if (strLstDate == "" || long.Parse(strLstDate) < long.Parse(strNowDate)) {
					strLstDate = strNowDate;
				}

				// Mode 0 counts one more run. Any other mode leaves the count unchanged and moves
				// the index to count + 10, for example 7 becomes 17.
				if (intMode == 0) {
					intCount ++;
				} else {
					int10FreeCntIdx = intCount + 10;
				}
				// The cap keeps the count at six digits, so the fields that follow stay at fixed
				// offsets.
				if (intCount > 999999) { intCount = 999999;}
				// The result is 26 characters: 14 + 6 + 6, for example a timestamp followed by
				// "000012" and "000000".
				strTargetDt = strLstDate + intCount.ToString("000000") + int10FreeCntIdx.ToString("000000");

				strRegPsw = StrEncryptStd(strTargetDt, "SmartNet");

				data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("Code2", strRegPsw);
				data.Close();

				intRunCount = intCount;

			}catch{ PrgSub.intErrorTrap = 11085;}
		}

		// LicFreeコードに格納
		public static void SetRegCode3Info(string strPsw, string strLfDate, string strMacAdr)
		{
			// Stores the Code3 record encrypted with the key "LicFree". GetRegCode3Info reads it
			// back at fixed offsets, so callers must pass an 8-digit expiry, a 23-character
			// password and a 12-character MAC.
			try{
				string strRegDate;
				string strTargetDt;
				RegistryKey data ;

				strRegDate = System.DateTime.Now.ToString("yyyyMMdd");
				// The registration date is always today, in yyyyMMdd form.
				strTargetDt = strRegDate + strLfDate + strPsw + strMacAdr;

				// パスワードコードを暗号化してレジストリに格納
				strRegDate = StrEncryptStd(strTargetDt, "LicFree");

				data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
				data.SetValue("Code3", strRegDate);
				data.Close();
			}catch{ PrgSub.intErrorTrap = 11086;}
		}

		// intAttに"1"を加えて格納
		public static bool SetRegCode3InfoAtt(string strKeyCode)
		{
			// Marks the stored Code3 record with the attribute flag and returns true when the flag
			// is set afterwards. It returns false only when the read or write throws.
			try{

				string strTargetDt;
				string strTargetDt2 = "";
				RegistryKey data ;
				string strRegDate = "";
				string strLfDate = "";
				string strLfPsw = "";
				string strMacAdr = "";
				int intAtt = 0;

				GetRegCode3Info(ref strRegDate, ref strLfDate, ref strLfPsw, ref strMacAdr, ref intAtt);
				if (intAtt == (-1)) {
					// The flag becomes the character at index 51, the first position after the
					// fixed 51-character body. When no Code3 exists, the fields are empty and the
					// stored text is just "1", which GetRegCode3Info later rejects as too short.
					strTargetDt = strRegDate + strLfDate + strLfPsw + strMacAdr + "1";
					// パスワードコードを暗号化してレジストリに格納
					strTargetDt2 = StrEncryptStd(strTargetDt, "LicFree");

					data = Registry.CurrentUser.CreateSubKey("Software\\SmartNet\\use");
					data.SetValue("Code3", strTargetDt2);
					data.Close();
					return true;
				}
				if (intAtt == 1) {
					return true;
				}
			}catch{ PrgSub.intErrorTrap = 11087;}
			return false;
		}

		// コード最終情報取出し
		public static bool GetRegCode2Info(ref string strLstDate, ref int intCount)
		{
			// Decodes Code2 into the timestamp and run count and also sets int10FreeCntIdx.
			// Decrypted text shorter than 15 characters, including the empty result of a failed
			// decryption, counts as no record.
			try{
				strLstDate = "";
				intCount = 0;
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { return false;}
				string strRegPsw = (string)data.GetValue("Code2", "");
				data.Close();
				if (strRegPsw == "") { return false;}
				strRegPsw = StrDecryptStd(strRegPsw, "SmartNet");
				if(strRegPsw.Length < 15) { return false;}
				// Padding with 12 spaces guarantees at least 27 characters for any text of 15 or
				// more, so the two six-character Substring calls below cannot run past the end.
				if(strRegPsw.Length < 26) { strRegPsw = strRegPsw + "            ";}
				strLstDate = strRegPsw.Substring(0, 14);
				intCount = int.Parse(strRegPsw.Substring(14, 6));
				// A record without the third field, for example 20 characters of timestamp and
				// count, pads to spaces here and gives an index of 0.
				if (strRegPsw.Substring(20, 6) == "      ") {
					int10FreeCntIdx = 0;
				} else {
					int10FreeCntIdx = int.Parse(strRegPsw.Substring(20, 6));
				}
				return true;
			}catch{ PrgSub.intErrorTrap = 11088;}
			return false;
		}

		// Lic情報取出し
		public static bool GetRegCode3Info(ref string strRegDate, ref string strLfDate, ref string strLfPsw, ref string strMacAdr, ref int intAtt)
		{
			// Decodes Code3: registration date at 0 to 7, expiry at 8 to 15, password at 16 to 38
			// and MAC at 39 to 50. intAtt starts at -1 and becomes 1 only when a flag character
			// follows. strMacAdr is not reset before the read.
			try{
				strRegDate = "";
				strLfDate = "";
				strLfPsw = "";
				intAtt = (-1);
				RegistryKey data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				if (data == null) { return false;}
				string strRegPsw = (string)data.GetValue("Code3", "");
				data.Close();
				if (strRegPsw == "") { return false;}
				strRegPsw = StrDecryptStd(strRegPsw, "LicFree");
				// The 51 characters are 8 + 8 + 23 + 12, the layout written by SetRegCode3Info.
				if(strRegPsw.Length < 51 ) { return false;}
				strRegDate = strRegPsw.Substring(0, 8);
				strLfDate = strRegPsw.Substring(8, 8);
				strLfPsw = strRegPsw.Substring(16, 23);
				strMacAdr = strRegPsw.Substring(39, 12);
				// Only a "1" at index 51 counts as the flag. Any other trailing character leaves
				// intAtt at -1.
				if (strRegPsw.Length > 51 && strRegPsw.Substring(51, 1) == "1") {
					intAtt = 1;
				}

				return true;
			}catch{ PrgSub.intErrorTrap = 11089;}
			return false;
		}


		// MacAddress取得
		public static void GetMacAddress()
		{
			// Only Ethernet adapters are collected, in the order GetAllNetworkInterfaces returns
			// them, and callers use the first entry. An exception leaves whatever was added before
			// it.
			try{
				arlMacAddress.Clear();
				// ネットワークインターフェイスごとにループ
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
					// 種類が「Ethernet」の場合、MACアドレスを取得
					if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet) {
						arlMacAddress.Add(ni.GetPhysicalAddress().ToString());
					}
				}
			}catch{ PrgSub.intErrorTrap = 11090;}
		}

		// 35進数文字暗号化
		public static string StrEncrypt(int intCdPattern, string strSrc)
		{
			// Splits the source into 12-character blocks. Each block is written as one header
			// character naming its pattern row, followed by the shifted characters, so a
			// 25-character source gives 13 + 13 + 2 = 28 output characters. intCdPattern must be 0
			// to 34, and any exception returns "".
			string strRet = "";
			try{
			    int	i, j, k;
			    int	ip = intCdPattern;
			    char	ch, cd;
				string str;
				int	id1, id2;
				System.Text.StringBuilder builder;
				builder = new System.Text.StringBuilder();

			    for (i = 0; i < strSrc.Length; i += 12)
			    {
					str = strCdPattern[ip];
			        builder.Append(strCd35[ip]);
			        for (j = 0; j < 12; j++)
			        {
			            if (i + j >= strSrc.Length) break;
			            ch = strSrc[i + j];
			            cd = str[j];
			            id1 = strCd35.IndexOf(ch);
			            id2 = strCd35.IndexOf(cd);
			            // Example: source '5' (index 5) with pattern character 'Y' (index 33)
			            // gives (5 + 33) % 35 = 3, which is '3'. A character outside strCd35 has
			            // index -1 and shifts the result, and it throws when the pattern index is
			            // 0.
			            k = (id1 + id2) % 35;
			            builder.Append(strCd35[k]);
			        }
			        // Each following block uses the next pattern row, wrapping from 34 back to 0,
			        // so starting at 2 the headers read '2', '3', '4'.
			        ip = (ip + 1) % 35;
			    }
			    strRet += builder.ToString();
			}catch{ PrgSub.intErrorTrap = 11091;}
		    return strRet;
		}


		// 35進数文字解読
		public static string StrDecrypt(string strDst)
		{
			// Reverses StrEncrypt by reading each 13-character block's header to find its pattern
			// row. An unknown header character gives row -1, which throws, and the result is "".
			string strRet = "";
			try{
			    int	i, j, k;
			    char	ch, cd;
			    int ip, id1, id2;
				string str;
				System.Text.StringBuilder builder;
				builder = new System.Text.StringBuilder();

			    for (i = 0; i < strDst.Length; i += 13)
			    {
			        ch = strDst[i];
			        ip = strCd35.IndexOf(ch);
			        str = strCdPattern[ip];
			        for (j = 0; j < 12; j++)
			        {
			            if (i + 1 + j >= strDst.Length) break;
			            ch = strDst[i + 1 + j];
			            cd = str[j];
			            id1 = strCd35.IndexOf(ch);
			            id2 = strCd35.IndexOf(cd);
			            // Example: '3' with pattern 'Y' gives (3 + 35 - 33) % 35 = 5, which is
			            // '5'. Adding 35 keeps the sum non-negative before the modulo.
			            k = (id1 + 35 - id2) % 35;
			            builder.Append(strCd35[k]);
			        }
			    }
			    strRet += builder.ToString();
			}catch{ PrgSub.intErrorTrap = 11092;}
			return strRet;
		}

		/// <summary>
		/// Loads every persisted setting in sequence. Each reader catches its own errors, so one
		/// bad value does not stop the others.
		/// </summary>
		public static void GetRegAll()
		{
			//〇自身のexeファイルのPATH取得
			try{
				// This must come before the path readers, because they build their fallbacks from
				// strExePath.
				strExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			}catch{ strExePath = ""; }

			// 基本設定保管用
			GetRegLstForm();
			GetRegLanguage();
			GetRegChkPinKigo();
			GetRegChkPinSingle();
			GetRegChkPinMulti();
			GetRegChkNetMulti();
			GetRegOptAPinConv();
			GetRegOptTestPin();
			GetRegSrcFilePath();
			GetRegDstFilePath();
			GetRegCmpFilePath1();
			GetRegCmpFilePath2();
			GetRegEdtFilePath();
			GetRegCmpTxOutFilePath();
			GetRegCmpPdfView();
			GetRegCmpPdfCmt();
			GetRegSameNet();
			GetRegNetSort();
			GetRegGrpFile();
			GetRegEarthEnable();
			GetRegEarthNets();
			GetRegFltLic();
			GetRegUniteHeader();
			GetRegCmpLayoutMode();
			GetRegCmpNetPinSame();
			GetRegCsvPrtOut();
			GetRegCmpAlbDst();
			GetRegLicLimMsgDt();
			GetRegEnv();
		}

		//↓Aピン変換用のDATファイル出力
		public static void APinDatWrite()
		{
			// Overwrites SmartNetAPin.dat in the report folder, or in the current directory when
			// none is set, with one Shift-JIS line per arlAPinData entry.
			try{
				string datPath;
				string strPath = strCmpTxOutFilePath;
				if (strPath == "") { strPath = System.IO.Directory.GetCurrentDirectory(); }
				datPath = strPath+"\\"+"SmartNetAPin.dat";
				StreamWriter writer = new StreamWriter(datPath, false, Encoding.GetEncoding("SHIFT-JIS"));
				for(int j=0; j<arlAPinData.Count; j++){
					writer.WriteLine((string)arlAPinData[j]);
				}
				writer.Close();
			}catch{ PrgSub.intErrorTrap = 11092;}
		}

		public static void APinDatRead()
		{
			// Reloads arlAPinData from SmartNetAPin.dat. A missing file leaves the list empty.
			try{
				bool sts = true;
				string datPath;
				string inBuf;
				string strPath = strCmpTxOutFilePath;
				arlAPinData.Clear();
				if (strPath == "") { strPath = System.IO.Directory.GetCurrentDirectory(); }
				datPath = strPath+"\\"+"SmartNetAPin.dat";
				if(System.IO.File.Exists(datPath) == false) return;
				StreamReader sr = new StreamReader(datPath, Encoding.GetEncoding("SHIFT-JIS"));
				while ((inBuf = sr.ReadLine()) != null){				// 内容を1行ずつ出力する
					arlAPinData.Add(inBuf);
					string[] csvParam = inBuf.Split(',');
					// One line without exactly three fields discards everything read so far, so
					// the list is either fully valid or empty.
					if (csvParam.Length != 3) { sts = false; break; }
				}
				sr.Close();
				if (sts == false) arlAPinData.Clear();
			}catch{ PrgSub.intErrorTrap = 11093;}
		}

		// PinNumをAPin変換してストリング格納
		public static void APinDatSet()
		{
			// Uses the A-pin table to remove matching pins from the comma-separated
			// PrgSub.strPinNum and records each one as an "old,new" pair in strPinNumExc.
			try{
				int i;
				string strLine;
				Hashtable htAPin = new Hashtable();
				string[] strTmp;
				APinDatRead();
				for(i=0; i<arlAPinData.Count; i++){
					strLine = (string)arlAPinData[i];
					strTmp = strLine.Split(',');
					// The key is the first two fields joined with a dot. With duplicate keys, the
					// last line wins.
					if (strTmp.Length == 3) htAPin[strTmp[0] + "." + strTmp[1]] = strTmp[2];
				}
				string[] peinNumArr = PrgSub.strPinNum.Split(',');
				strPinNumExc="";
				for (i = 0; i < peinNumArr.Length; i++) {
					if(htAPin.Contains(peinNumArr[i])){
						if (strPinNumExc != "") { strPinNumExc += ","; }
						string[] tmpStr = peinNumArr[i].Split('.');
						// Example: table line "U1,5,A3" and pin list "U1.5,U1.6" give strPinNumExc
						// "U1.5,U1.A3". The matched entry is blanked so that the rebuild below
						// drops it.
						if (tmpStr.Length >= 2) { strPinNumExc += peinNumArr[i] + "," + tmpStr[0] + "." + htAPin[peinNumArr[i]] ; peinNumArr[i] = ""; }
					}
				}
				// Rebuilds the list from the entries that remain. Empty entries, including ones
				// already empty in the input, are skipped, so "U1.6" is left in the example.
				PrgSub.strPinNum = "";
				for (i = 0; i < peinNumArr.Length; i++) {
					if(peinNumArr[i] != ""){
						if (PrgSub.strPinNum == "") { PrgSub.strPinNum+=peinNumArr[i]; }
						else						{ PrgSub.strPinNum = PrgSub.strPinNum + "," + peinNumArr[i]; }
					}
				}
			}catch{ PrgSub.intErrorTrap = 11094;}
		}

		// Defoult Seed 35進数文字暗号化
		public static string StrEncrypt2(int intCdPattern, int intShift, string strSrc)
		{
			// Like StrEncrypt, but each block has a two-character header: the pattern row and a
			// shift added to every character. The row and shift of the next block come from a
			// Random seeded with intShift. Because the header stores them, the decoder does not
			// need the seed. Full blocks are 14 characters, and intShift must be 0 to 34.
			string strRet = "";
			try{
				int i, j, k;
				int ip = intCdPattern;
				int ish = intShift;
				char c1, c2;
				string str;
				int id1, id2;
				Random r = new Random(intShift);
				System.Text.StringBuilder builder;
				builder = new System.Text.StringBuilder();
				
				for (i = 0; i < strSrc.Length; i += 12)
				{
					str = strCdPattern[ip];
					builder.Append(strCd35[ip]);
					builder.Append(strCd35[ish]);
					for (j = 0; j < 12; j++)
					{
						if (i + j >= strSrc.Length) break;
						c1 = strSrc[i + j];
						c2 = str[j];
						id1 = strCd35.IndexOf(c1);
						id2 = strCd35.IndexOf(c2);
						// Example: with shift 4, '5' and pattern 'Y' give (5 + 33 + 4) % 35 = 42 %
						// 35 = 7, which is '7'.
						k = (id1 + id2 + ish) % 35;
						builder.Append(strCd35[k]);
					}
					// Random.Next(35) returns 0 to 34, so both values always index a valid header
					// character and pattern row.
					ip = r.Next(35);
					ish = r.Next(35);
				}
				strRet += builder.ToString();
			}catch{ PrgSub.intErrorTrap = 11098;}
			return strRet;
		}

		// Defoult Seed 35進数文字解読
		public static string StrDecrypt2(string strDst)
		{
			// Reads the row and shift from each 14-character block's header and subtracts both.
			// Too short a final block throws while reading the header, and the result is "".
			string strRet = "";
			try{
			    int i, j, k;
			    char c1, c2;
			    int id1, id2;
			    int ish;
			    string str;
				System.Text.StringBuilder builder;
				builder = new System.Text.StringBuilder();
				
				for (i = 0; i < strDst.Length; i += 14)
				{
					c1 = strDst[i];
					id1 = strCd35.IndexOf(c1);
					c1 = strDst[i + 1];
					ish = strCd35.IndexOf(c1);
					str = strCdPattern[id1];
					for (j = 0; j < 12; j++)
					{
						if (i + 2 + j >= strDst.Length) break;
						c1 = strDst[i + 2 + j];
						c2 = str[j];
						id1 = strCd35.IndexOf(c1);
						id2 = strCd35.IndexOf(c2);
						// Example: '7' with pattern 'Y' and shift 4 gives (7 + 35 - 33 + 35 - 4) %
						// 35 = 40 % 35 = 5, which is '5'.
						k = (id1 + 35 - id2 + 35 - ish) % 35;
						builder.Append(strCd35[k]);
					}
				}
				strRet += builder.ToString();
			}catch{ PrgSub.intErrorTrap = 11099;}
			return strRet;
		}

	    /*
	     * String str : 暗号化する平文 (※7ビットASCIIのみ対応)
	     * String key : 暗号化キー。32バイト以内の任意の文字列
	     * 戻り値 : 暗号化した文字列
	     */
	    public static string StrEncryptStd(string str, string key)
	    {
			// Encrypts UTF-8 text with DES using the provider's default CBC mode and PKCS7
			// padding, then returns Base64. Any failure returns "", which the readers treat as no
			// record.
			try{
				// バイト配列に変換
				byte[] plainBytes = Encoding.UTF8.GetBytes(str);
	
				// パスワードをバイト配列で取得
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] keyBytes = Encoding.UTF8.GetBytes(key);
	
				// 長さの足りない部分はkeyBytesで埋める
				des.Key = ResizeBytesArray(keyBytes, des.Key.Length);
				// Key and IV are both made from the same key bytes, resized to 8. "SmartNet" is
				// exactly 8 bytes, and "LicFree" gets one zero byte added.
				des.IV = ResizeBytesArray(keyBytes, des.IV.Length);
	
				// 暗号化 バイト配列になる
				MemoryStream ms = new MemoryStream();
				ICryptoTransform desdecrypt = des.CreateEncryptor();
				CryptoStream cs = new CryptoStream(ms, desdecrypt, CryptoStreamMode.Write);
				cs.Write(plainBytes, 0, plainBytes.Length);
				// FlushFinalBlock writes the padded last block before ToArray reads the stream.
				// Without it the ciphertext would be cut short.
				cs.FlushFinalBlock();
				byte[] encryptedBytes = ms.ToArray();
				cs.Close();
				ms.Close();
	
				// base64に変換
				return (System.Convert.ToBase64String(encryptedBytes));
			}catch{ PrgSub.intErrorTrap = 11100;}
			return "";
	    }


	    /*
	     * String str : 復号化する文字列
	     * String key : 暗号化キー
	     * 戻り値 : 復号化した文字列 (※7ビットASCIIの範囲)
	     */
	    public static string StrDecryptStd(string str, string key)
	    {
			// Reverses StrEncryptStd with the same key and IV derivation, so the key string must
			// match the one used for encryption.
			try{
				// パスワード
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] keyBytes = Encoding.UTF8.GetBytes(key);
	
				// 長さの足りない部分はkeyBytesで埋める
				des.Key = ResizeBytesArray(keyBytes, des.Key.Length);
				des.IV = ResizeBytesArray(keyBytes, des.IV.Length);
	
				// Base64でデコードしてバイト配列に
				byte[] encryptedBytes = System.Convert.FromBase64String(str);
	
				// 複合化
				MemoryStream ms = new MemoryStream(encryptedBytes);
				ICryptoTransform desdecrypt = des.CreateDecryptor();
				CryptoStream cs = new CryptoStream(ms, desdecrypt, CryptoStreamMode.Read);
				StreamReader decryptStreamReader = new StreamReader(cs, Encoding.UTF8);
				// Invalid Base64, a wrong key or bad padding makes this throw, and the method
				// returns "".
				string decryptedText = decryptStreamReader.ReadToEnd();
				decryptStreamReader.Close();
				cs.Close();
				ms.Close();
	
				// 文字列にして返す
				return decryptedText;
			}catch{ PrgSub.intErrorTrap = 11101;}
			return "";
	    }

	    /*
	     * バイト配列 bytes を newSize バイトに変更する
	     * 配列が短くなる時は排他的論理和を計算するように足していく
	     */
	    private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
	    {
	    	// Fits the bytes to exactly newSize. Shorter input is copied and the rest is left as
	    	// zeros; longer input is folded in with XOR.
	    	byte[] newBytes = new byte[newSize];
	    	try{
				if (bytes.Length <= newSize)
				{
					// 新しい配列に古い値をコピー
					for(int i = 0; i < bytes.Length; i++)
					{
						newBytes[i] = bytes[i];
					}
				}
				else
				{
					// 新しい配列のサイズに合わせて排他的論理和を計算
					int j = 0;
					for (int i = 0; i < bytes.Length; i++)
					{
						// Example: 10 bytes into 8 give result[0] = b0 ^ b8 and result[1] = b1 ^
						// b9, with b2 to b7 unchanged.
						newBytes[j++] ^= bytes[i];
						if (j >= newBytes.Length)
						{
							j = 0;
						}
					}
				}
			}catch{ PrgSub.intErrorTrap = 11102;}
						
	        return newBytes;
	    }

		//ローカルUSBメモリの存在とSMART-NETフォルダの存在確認
		// intMode = 0 リムーバブルドライブを文字列で返す
		//         = 1 SmartNetフォルダが存在するドライブ名を返す
		public static string ChkUsbDrv(int intMode)
		{
			// Checks logical drives through WMI Win32_LogicalDisk. Any error stops the scan and
			// returns what was collected so far.
			string	strRet	= ("");
			try{
				string[] drives = System.IO.Directory.GetLogicalDrives();
				string sDescription = "";
				for (int i = 0; i < drives.Length; i++) {
					// GetLogicalDrives returns names such as "E:\", so the part before ':' is the
					// drive letter.
					string[] arr = drives[i].Split(':');
					// キャプチャーボードのシリアル番号誤検知対応でAのチェックを追加
					if (arr.Length >= 1 && arr[0] != "A") {
						ManagementObject Mo = new ManagementObject("Win32_LogicalDisk=\"" + arr[0] + ":\"");
						sDescription = Mo.Properties["Description"].Value.ToString();
						// A drive counts only when its WMI Description starts with this Japanese
						// word for removable.
						if (sDescription.StartsWith("リムーバブル")) {
							// Mode 0 joins every removable letter, for example "EF". Other modes
							// return the first letter whose root holds strUsbMemFile, or "".
							if(intMode == 0) {
								strRet +=arr[0];
							}
							else if(File.Exists(arr[0] + ":\\" + strUsbMemFile)) {
								strRet = arr[0];
								break;
							}
						}
					}
				}
			}catch{ PrgSub.intErrorTrap = 11103;}
			return strRet;
		}
		
		//ローカルUSBメモリからライセンス情報を取出す
		// 1行目のシリアル番号がドライブと一致する場合、intNo + 1 行目の文字列を返す
		public static string GetUsbDat(string strUsbDrv, int intNo)
		{
			// Returns one license line from the drive file, but only when the file's first line
			// decrypts to the drive's current volume serial. The callers here read index 0 as the
			// password line, 1 as the Code13-style record, 3 as the Code3-style record and 4 as
			// the key version.
			string	strRet	= ("");
			try{
				int i;
				ArrayList strAryLst = new ArrayList();
				StreamReader reader;
				
				reader = new StreamReader(strUsbDrv + ":" + "\\" + strUsbMemFile, Encoding.GetEncoding("Shift_JIS"));
				while (reader.Peek() >= 0) {
					strAryLst.Add(reader.ReadLine());
				}
				reader.Close();
				if (strAryLst.Count > 0) {
					string strEnv, stEnv2, stEnv3;
					string strTmp = (string)strAryLst[0];
					// The first three characters are the key for the rest of the line, so the line
					// must be at least three characters long or the Substring throws.
					strEnv = strTmp.Substring(0,3);		//暗号化Envを取得
					stEnv2 = strTmp.Substring(3);
					stEnv3 = PrgSub.DecryptString(stEnv2, strEnv );
					ManagementObject Mo = new ManagementObject("Win32_LogicalDisk=\"" + strUsbDrv + ":\"");
					string strMoSn = Mo.Properties["VolumeSerialNumber"].Value.ToString();
					// A copied or edited file whose serial does not match returns "" here, before
					// any other line is returned.
					if (stEnv3 != strMoSn) {		// シリアル番号が一致しない場合コード情報表示中止
						return strRet;
					}
					strUsbSerial = strMoSn;
				}
				// Line intNo + 1 is returned, so intNo 1 reads the second line after the header.
				// An index past the end gives "".
				for (i = 1; i < strAryLst.Count; i++) {
					if (intNo == i - 1) {
						strRet = (string)strAryLst[i];
						break;
					}
				}
				reader.Close();
				return strRet;

			}catch{ PrgSub.intErrorTrap = 11104;}
			return strRet;
		}
		
		public static bool GetCodeInfo(ref string strPswCode, ref string strDate, ref string strMacAdr)
		{
			// Reads the registry Code13 first. When a removable drive holds the license file and
			// its record reads, that record replaces the registry values; otherwise the registry
			// result is returned.
			try{
				string strUsbDrv	= ChkUsbDrv(1);
				bool	bolTmp		;
				bool	bolNrm		;
				string	strUsbPswCode		= ("");
				string	strUsbDate			= ("");
				string	strUsbMacAdr		= ("");
				
				bolNrm = GetRegCodeInfo(ref strPswCode, ref strDate, ref strMacAdr);
				// GetUsbCodeInfo also sets bolUsbMemLic and can change intLicenseVer and
				// intLicenseDt after a server query, which LicenseCheck depends on.
				if (strUsbDrv != "") { strUsbDrvSt = strUsbDrv; bolTmp = GetUsbCodeInfo(strUsbDrv, ref strUsbPswCode, ref strUsbDate, ref strUsbMacAdr );} else {return bolNrm ;}
				if(bolTmp){
					strPswCode = strUsbPswCode;
					strDate = strUsbDate;
					strMacAdr = strUsbMacAdr;
					return bolTmp;
				} else {
					return bolNrm;
				}
			}catch{ PrgSub.intErrorTrap = 11105;}
			return false;
		}

		public static bool GetCode3Info(ref string strRegDate, ref string strLfDate, ref string strLfPsw, ref string strMacAdr, ref int intAtt)
		{
			// Reads the registry Code3 first, then may replace it with the drive's record or with
			// dates from the server, keeping whichever has the later or equal expiry.
			try{
				string strUsbDrv	= ChkUsbDrv(1);
				bool	bolTmp		;
				bool	bolNrm		;
				string	strUsbLicRegDate	= ("");
				string	strUsbLicLfDate		= ("");
				string	strUsbLfPsw			= ("");
				
				bolNrm = GetRegCode3Info(ref strRegDate, ref strLfDate, ref strLfPsw, ref strMacAdr, ref intAtt);
				if (strUsbDrv != "") {
					strUsbDrvSt = strUsbDrv; 
					// With a drive present, the registry's attribute flag is dropped. Only a
					// drive-sourced result sets it back to 1.
					intAtt =-1;
					bolTmp = GetUsbCode3Info(strUsbDrv,  ref strUsbLicRegDate, ref strUsbLicLfDate, ref strUsbLfPsw );
					// ONLINE版あったら優先させる
					if(strUsbRegDate == ""){
						// Asks the server for the dates registered to this drive's serial. The
						// reply is stored in strUsbRegDate and strUsbLfDate and reused on later
						// calls.
						string str = ("a=umdt"+"&sn="+strUsbSerial);
						string strret = PhpAccess(str);
						if(strret!="UR"){
							// A reply such as "yyyyMMdd:yyyyMMdd" (17 characters) is split on ':',
							// and only fields of exactly 8 characters are kept. A "UR" reply or an
							// empty reply leaves the cache empty.
							if(strret.Length >= 9){
								string[] arrbuf	= strret.Split(':');
								if(arrbuf[0].Length == 8){strUsbRegDate = arrbuf[0];}
								if(arrbuf.Length >= 2 && arrbuf[1].Length == 8){strUsbLfDate = arrbuf[1];}
							}
						}
					}
					
					// Server dates override the file's dates and count as success even when the
					// drive file had no Code3 line. The password then stays whatever the file
					// provided, possibly "".
					if(strUsbRegDate != ""){strUsbLicRegDate = strUsbRegDate; strUsbLicLfDate = strUsbLfDate; bolTmp = true;}

					if(bolTmp){
						// The expiry dates are compared as numbers. An empty registry expiry
						// always lets the drive record win.
						if(strLfDate == "" || long.Parse(strLfDate) <= long.Parse(strUsbLicLfDate)) {
							strRegDate = strUsbLicRegDate;
							strLfDate = strUsbLicLfDate;
							strLfPsw = strUsbLfPsw;
							intAtt = 1;
							return bolTmp;
						} else {
							return bolNrm;
						}
					} else {
						return bolNrm;
					}
				} else {
					return bolNrm;
				}
			}catch{ PrgSub.intErrorTrap = 11108;}
			return false;
		}

		public static bool GetUsbCodeInfo(string strUsbDrv, ref string strPswCode, ref string strDate, ref string strMacAdr)
		{
			// Decrypts the drive's Code13-style line with the same six-character key and 8 + 12
			// tail layout as GetRegCodeInfo. bolUsbMemLic is true on return exactly when that line
			// existed.
			try{
				strPswCode = "";
				strDate = "";
				strMacAdr = "";
				
				bolUsbMemLic = true;
				string strRegPsw = GetUsbDat(strUsbDrv, 1 );
				if(strRegPsw == ""){ bolUsbMemLic = false; return false ;}
				
				// Uses characters 16, 10, 1, 22, 14 and 17 of strCurLicVerPsw, the same key
				// SetRegPsw uses, so LicenseCheck must have built that string first.
				string strSubPsw = strCurLicVerPsw.Substring(16, 1) + strCurLicVerPsw.Substring(10, 1) + strCurLicVerPsw.Substring(1, 1) + strCurLicVerPsw.Substring(22, 1) + strCurLicVerPsw.Substring(14, 1) + strCurLicVerPsw.Substring(17, 1);
				strRegPsw = PrgSub.DecryptString(strRegPsw, strSubPsw);
				if (strRegPsw.Length > 28) {
					strPswCode = strRegPsw.Substring(0, strRegPsw.Length - 20);
					strDate = strRegPsw.Substring(strRegPsw.Length - 20, 8);
					strMacAdr =  strRegPsw.Substring(strRegPsw.Length - 12);
				}
				if (bolUsbMemLic) {
					// ONLINE版あったら優先させる
						string str = ("a=umdt"+"&sn="+strUsbSerial);
						string strret = PhpAccess(str);
						// A 17-character server reply (two dates and a colon) switches to the
						// date-based license with intLicenseDt 3. Any other reply, including "" on
						// network failure, sets intLicenseVer 3 instead.
						if(strret!="UR" && strret.Length == 17){intLicenseDt = 3; intLicenseVer = 0;}else {intLicenseVer = 3; intLicenseDt = 0;}
				}

				// This returns true even when the decrypted text was too short to split, leaving
				// the outputs empty.
				return true;
			}catch{ PrgSub.intErrorTrap = 11114;}
			return false;
		}

		// Lic情報取出し
		public static bool GetUsbCode3Info(string strUsbDrv, ref string strRegDate, ref string strLfDate, ref string strLfPsw)
		{
			// Decrypts the drive's Code3-style line with the key "LicFree": registration date at 0
			// to 7, expiry at 8 to 15 and the rest as password. Unlike the registry record, there
			// is no fixed password length and no MAC.
			try{
				strRegDate = "";
				strLfDate = "";
				strLfPsw = "";
				bolUsbMemLic = false;
				string strRegPsw = GetUsbDat(strUsbDrv, 3 );
				if(strRegPsw == ""){ strUsbRegDate = ""; strUsbLfDate = ""; return false ;}
				
				strRegPsw = StrDecryptStd(strRegPsw, "LicFree");
				// Seventeen characters is the minimum, two dates plus at least one password
				// character. On failure the cached server dates are cleared, so the next
				// GetCode3Info queries the server again.
				if(strRegPsw.Length < 17 ) { strUsbRegDate = ""; strUsbLfDate = ""; return false; }
				strRegDate = strRegPsw.Substring(0, 8);
				strLfDate = strRegPsw.Substring(8, 8);
				strLfPsw = strRegPsw.Substring(16);
				bolUsbMemLic = true;
				return true;
			}catch{ PrgSub.intErrorTrap = 11114;}
			return false;
		}

		//フローティング認証機能
		public static void ThrFltLic()
		{
			// Polls the floating-license server until bolFltEnable or bolFltLicAlive becomes
			// false, using intLicenseVer as its state: 0 means log in, 3 means confirm. The loop
			// blocks whatever thread runs it.
			try{
				//変数宣言
				string strTarget;
				string strRetVal		;
				string strMacAdr		= ("");
				string strCd			= ("");
				intFltLicStt = -1;
				bolFltLicAlive = true;

				GetMacAddress();
				if (arlMacAddress.Count > 0) { strMacAdr = (string)arlMacAddress[0]; }
				while(true) {
					// With any other intLicenseVer, and with version 0 while intLicenseDt is
					// non-zero, no request is sent and the thread only waits.
					switch (intLicenseVer) {
					case 0:
						if (intLicenseDt == 0) {
							// Login sends the mail address, password, first Ethernet MAC (or "")
							// and program version. A reply such as "OK" followed by a code stores
							// that code for confirm and logout.
							strTarget = ("a=floating&c=login"+"&id="+strFltMailAdr+"&pw="+strFltPsw+"&ma="+strMacAdr+"&v="+PrgSub.strVersion);
							strRetVal = PhpAccess(strTarget);
							if (strRetVal.StartsWith("OK") && strRetVal.Length > 2) {
								intFltLicStt = 0;
								strCd = strRetVal.Substring(2);
								intLicenseVer = 3;
							} else {
								intLicenseVer = 0;
								if (strRetVal.StartsWith("OV")) intFltLicStt = 1;
								if (strRetVal.StartsWith("ER")) intFltLicStt = 3;
								// Replies with other prefixes leave intFltLicStt unchanged but
								// still reset intLicenseVer to 0.
								if (strRetVal.StartsWith("NG") || strRetVal == "") intFltLicStt = 5;
							}
						}
						break;
					case 3:
						// Each confirm sends the latest session code, and an "OK" reply supplies
						// the code used for the next call.
						strTarget = ("a=floating&c=confirm"+"&cd="+strCd);
						strRetVal = PhpAccess(strTarget);
						if (strRetVal.StartsWith("OK") && strRetVal.Length > 2) {
							strCd = strRetVal.Substring(2);
							intLicenseVer = 3;
							intFltLicStt = 0;
						} else {
							intLicenseVer = 0;
							if (strRetVal.StartsWith("TO")) { intFltLicStt = 2; intLicenseVer = 0; }
							if (strRetVal.StartsWith("ER")) { intFltLicStt = 4; intLicenseVer = 0; }
							if (strRetVal.StartsWith("NG") || strRetVal == "") { intFltLicStt = 6; intLicenseVer = 0; }
						}
						break;
					}
					// Waits up to 30 one-second steps. While unlicensed it leaves after i reaches
					// 4, so a failed login is retried about every 5 seconds, while a valid session
					// is confirmed about every 30 seconds.
					for (int i = 0; i < 30; i++) {
						Thread.Sleep(1000);
						if (bolFltEnable == false) { bolFltLicAlive = false; }
						if (bolFltLicAlive == false || (intLicenseVer == 0 && i > 3)) { break; }
					}
					if (bolFltLicAlive == false) { break; }
				}
				// The last code received is released even if the latest confirm failed. No logout
				// is sent when a login never succeeded.
				if (strCd != "") {
					strTarget = ("a=floating&c=logout"+"&cd="+strCd);
					strRetVal = PhpAccess(strTarget);
				}
				// This is inside the try, so the event is set only when the loop ends without an
				// exception.
				evtFltLic.Set();
			}catch{ PrgSub.intErrorTrap = 11115;}
		}

		/// <summary>
		/// Posts a form body to strPostUrl and returns the whole response decoded as Shift-JIS, or
		/// "" on any error. The request uses its default timeout, so a stalled server blocks the
		/// caller until that timeout elapses.
		/// </summary>
		public static string PhpAccess(string strPost)
		{
			try{
				string			strRes					;
				Encoding		enc 	= Encoding.GetEncoding("shift_jis");
				// Nothing here URL-encodes the fields, so callers must supply values without '&'
				// or '='. Non-ASCII characters become '?'.
				byte[]			postDataBytes 			= Encoding.ASCII.GetBytes(strPost);
				WebRequest		req 	= WebRequest.Create(strPostUrl);
				req.Method			= "POST";
				req.ContentType		= "application/x-www-form-urlencoded";
				req.ContentLength	= postDataBytes.Length;
				Stream			reqStrm	= req.GetRequestStream();
				reqStrm.Write(postDataBytes, 0, postDataBytes.Length);
				reqStrm.Close();
				WebResponse		res		= req.GetResponse();
				Stream			resStrm	= res.GetResponseStream();
				StreamReader	sr		= new StreamReader(resStrm, enc);
				strRes = sr.ReadToEnd();
				sr.Close();
				// The reply is also written to standard output.
				Console.Write(strRes);
				return strRes;
			}catch{ PrgSub.intErrorTrap = 11116;}
			return "";
		}
		
		// ライセンスチェック
		public static int LicenseCheck()
		{
			// Decides the license state and returns -2 on failure, -1 when there is no day count
			// to report, or the days elapsed since the license date. It resets the three license
			// flags first, so any earlier state is discarded.
			try{
				RegistryKey data;
				string	strRegPsw;
				string	strTargetPsw ;
				string	strPswCode;
				string	strLicDt;
				string	strLicCt;
				int		intTmp;
				int		intTmpY, intTmpM, intTmpD;
				DateTime dtTmp ;
				DateTime dtNow13 ;

				intTmp = (-1);
				// Clearing these first means that each return path below reports only what this
				// run established.
				intLicenseSw = 0;
				intLicenseVer = 0;
				intLicenseDt = 0;
				
				strTargetPsw	= PrgSub.strPswKey;
				// Builds a 23-character string from single characters of PrgSub.strPswKey, which
				// needs at least 16 characters, plus fixed characters. Its characters 1, 10, 14,
				// 16, 17 and 22 form the Code13 key.
				strCurLicVerPsw=	strTargetPsw.Substring(15, 1) + strTargetPsw.Substring(9, 1) + strTargetPsw.Substring(4, 1) + strTargetPsw.Substring(0, 1) + "-"
									+ strTargetPsw.Substring(4, 1) + strTargetPsw.Substring(6, 1) + strTargetPsw.Substring(3, 1) + "-"
									+ strTargetPsw.Substring(7, 1) + "I" + strTargetPsw.Substring(7, 1) + "D-"
									+ strTargetPsw.Substring(9, 1) + strTargetPsw.Substring(2, 1) + strTargetPsw.Substring(5, 1) + strTargetPsw.Substring(4, 1) + "-"
									+ strTargetPsw.Substring(13, 1) + "4" + strTargetPsw.Substring(10, 1) + "L";
				strCurLicDtPsw	= "";
				strPswCode 		= "";
				strLicDt		= "";
				strLicCt		= "";
				
				//ライセンスのチェック
				if(GetCodeInfo(ref strPswCode, ref strLicDt, ref strLicCt) == false) { intTmp = -2; }
				// GetCodeInfo has just set bolUsbMemLic. A drive license skips the Code3 check
				// entirely.
				if ( bolUsbMemLic == false ) {
					string	strRegDate	= ("");
					string	strLfDate	= ("");
					string	strLfPsw 	= ("");
					string	strLfMac 	= ("");
					string	strToday;
					int		intAtt;

					intAtt = -1;
					dtNow13 = System.DateTime.Now;
					strToday = dtNow13.ToString("yyyyMMdd");
					if(GetCode3Info(ref strRegDate, ref strLfDate, ref strLfPsw, ref strLfMac, ref intAtt) == false) {
						intTmp = -2;
					} else {
						intTmp = (-1);
						intLicenseSw = 2;
						strCurLicDtPsw = strLfPsw;
						// 日付判定
						if(long.Parse(strRegDate) <= long.Parse(strToday) && long.Parse(strToday) <= long.Parse(strLfDate)) {
							// Inside the window (registration date ≤ today ≤ expiry, compared as
							// yyyyMMdd numbers), a flagged record gets intLicenseDt 3. Otherwise
							// it gets 1, and intTmp becomes the days since registration; for
							// example, registered 12 days ago returns 12 through the intLicenseSw
							// 2 exit.
							if (intAtt == 1) {
								intLicenseDt = 3;
							} else {
								intLicenseDt = 1;
								intTmpY = int.Parse(strRegDate.Substring(0, 4));
								intTmpM = int.Parse(strRegDate.Substring(4, 2));
								intTmpD = int.Parse(strRegDate.Substring(6, 2));
								dtTmp	=  new System.DateTime(intTmpY, intTmpM, intTmpD);
								dtNow13 = System.DateTime.Now;
								System.TimeSpan timeSpan = dtNow13.Subtract(dtTmp);
								intTmp  = timeSpan.Days;
							}
						} else {
							// Outside the window, including before the registration date,
							// intLicenseDt becomes 3 and intTmp stays -1.
							intLicenseDt = 3;
						}
					}
				} // End if(bolUsbMemLic == false)

				// An enabled floating license overrides every result above. The license state is
				// then left to ThrFltLic.
				if (bolFltEnable) { intLicenseSw = 4; return -1; }
				// A readable Code3 record ends the check here, so the registry product license is
				// consulted only when none exists.
				if (intLicenseSw == 2) { return intTmp; }

				if(bolUsbMemLic){
					// USBからライセンス読み込み
					string lic_passwd ;
					string strUsbDrv;
					strUsbDrv = ChkUsbDrv(1);
					lic_passwd = GetUsbDat(strUsbDrv, 0 );

					// The drive path reports intLicenseSw 3, a value not listed in that field's
					// comment, and starts from the lifetime version code.
					intLicenseSw = 3;
					intLicenseVer = 3;

					string strKeyVer= ("");
					strKeyVer = GetUsbDat( strUsbDrv, 4 );
					string striKeyVer= ("");
					if(strKeyVer != "") {
						string strwk = strKeyVer.Substring(0, 3);
						string strwk2 = strKeyVer.Substring(3);
						striKeyVer = PrgSub.DecryptString(strwk2, strwk);
					}else {
						// With no key-version line, version "001" is assumed, so any program
						// version above 0.1 clears intLicenseVer.
						striKeyVer ="001"; // KeyVer統一前の形式
					}
					// Example: version "2.5" gives 25, which is compared with the decrypted key
					// version as an integer. float.Parse uses the current culture's decimal
					// separator.
					float fltver = float.Parse(PrgSub.strVersion);
					int intver = (int)(fltver*10f);
					if(intver > int.Parse(striKeyVer)){
						intLicenseVer= 0;
					}
					return -1;
				}

				// レジストリからライセンス読み込み
				data = Registry.CurrentUser.OpenSubKey("Software\\SmartNet\\use", false);
				// Registry path: License13 must equal the code recovered from Code13 (or the drive
				// record), tying the two values written by SetRegPsw.
				if (data == null) {
					intLicenseSw = 0;
					return -1;
				}
				strRegPsw = (string)data.GetValue("License13", "");
				data.Close();
				intLicenseSw = 1;
				if (strRegPsw == "") {
					intLicenseSw = 0;
					return -2;
				}
				// When GetCodeInfo failed, strPswCode is "" and cannot match a non-empty
				// License13, so this returns -2.
				if (strRegPsw != strPswCode){
					intLicenseSw = 0;
					return -2;
				}
				intLicenseVer = 1;
				if (strLicDt.Length == 8) {
					intTmpY = int.Parse(strLicDt.Substring(0, 4));
					intTmpM = int.Parse(strLicDt.Substring(4, 2));
					intTmpD = int.Parse(strLicDt.Substring(6, 2));
					dtTmp	=  new System.DateTime(intTmpY, intTmpM, intTmpD);
					dtNow13 = System.DateTime.Now;
					System.TimeSpan timeSpan = dtNow13.Subtract(dtTmp);
					intTmp  = timeSpan.Days;
				} else {
					intLicenseVer = 0;
					return -2;
				}
				// Example: a license date 25 days ago gives intLicenseVer 2 and returns 25, while
				// 5 days ago keeps 1 and returns 5.
				if (intTmp > 20) { intLicenseVer = 2; }
				// The far-future date written by SetRegPsw's lifetime mode is checked before the
				// negative-day case, so it returns -1 with version 3.
				if(strLicDt == "20991231") { intLicenseVer = 3; return -1; }
				if (intTmp < 0) { // デモンストレーションとみなす
					// A license date in the future counts as 2 and returns -1 instead of a
					// negative count.
					intLicenseVer = 2;
					return -1;
				}
				// The day count can only be 0 or more here.
				return intTmp;

			} catch{ PrgSub.intErrorTrap = 11118; }
			return -2;
		}

		// ライセンス経過日数チェック
		public static int PassDtCheck()
		{
			// Recomputes the day count for the current intLicenseSw without resetting anything. It
			// re-reads the records, which may query the server again, and returns -1 for other
			// license types or unreadable records.
			try{
				int		intTmp;
				int		intTmpY, intTmpM, intTmpD;
				DateTime dtTmp ;

				intTmp = (-1);
				if (intLicenseSw == 1) {
					string	strPswCode	= ("");
					string	strLicDt	= ("");
					string	strLicCt	= ("");
					if (GetCodeInfo(ref strPswCode, ref strLicDt, ref strLicCt)) {
						if (strLicDt.Length == 8) {
							intTmpY = int.Parse(strLicDt.Substring(0, 4));
							intTmpM = int.Parse(strLicDt.Substring(4, 2));
							intTmpD = int.Parse(strLicDt.Substring(6, 2));
							dtTmp	=  new System.DateTime(intTmpY, intTmpM, intTmpD);
							System.TimeSpan timeSpan = System.DateTime.Now.Subtract(dtTmp);
							intTmp  = timeSpan.Days;
							if (intTmp > 20) { intLicenseVer = 2; }
							if (strLicDt == "20991231") { intLicenseVer = 3; }
							else if (intTmp < 0) { intLicenseVer = 2; }
						} else {
							intLicenseVer = 0;
						}
					}
				}
				// For a Code3 license, only the days since registration are returned; the expiry
				// and flags are left as they are.
				if (intLicenseSw == 2) {
					string	strRegDate	= ("");
					string	strLfDate	= ("");
					string	strLfPsw 	= ("");
					string	strLfMac 	= ("");
					int		intAtt		= (-1);
					if (GetCode3Info(ref strRegDate, ref strLfDate, ref strLfPsw, ref strLfMac, ref intAtt)) {
						intTmpY = int.Parse(strRegDate.Substring(0, 4));
						intTmpM = int.Parse(strRegDate.Substring(4, 2));
						intTmpD = int.Parse(strRegDate.Substring(6, 2));
						dtTmp	=  new System.DateTime(intTmpY, intTmpM, intTmpD);
						intTmp  = System.DateTime.Now.Subtract(dtTmp).Days;
					}
				}
				return intTmp;
			} catch{ PrgSub.intErrorTrap = 11119; }
			return -2;
		}

		/// <summary>
		/// Overwrites SmartNetSubst.dat in the report folder, or the current directory, with one
		/// Shift-JIS line per arlSubstData entry.
		/// </summary>
		public static void SubstitutionDatWrite()
		{
			try{
				string datPath;
				string strPath = strCmpTxOutFilePath;
				if (strPath == "") { strPath = System.IO.Directory.GetCurrentDirectory(); }
				datPath = strPath+"\\"+"SmartNetSubst.dat";
				StreamWriter writer = new StreamWriter(datPath, false, Encoding.GetEncoding("SHIFT-JIS"));
				for(int j=0; j<arlSubstData.Count; j++){
					writer.WriteLine((string)arlSubstData[j]);
				}
				writer.Close();
			}catch{ PrgSub.intErrorTrap = 11120;}
		}

		/// <summary>
		/// Reloads arlSubstData from SmartNetSubst.dat. A missing file gives an empty list.
		/// </summary>
		public static void SubstitutionDatRead()
		{
			try{
				bool sts = true;
				string datPath;
				string inBuf;
				string strPath = strCmpTxOutFilePath;
				arlSubstData.Clear();
				if (strPath == "") { strPath = System.IO.Directory.GetCurrentDirectory(); }
				datPath = strPath+"\\"+"SmartNetSubst.dat";
				if(System.IO.File.Exists(datPath) == false) return;
				StreamReader sr = new StreamReader(datPath, Encoding.GetEncoding("SHIFT-JIS"));
				while ((inBuf = sr.ReadLine()) != null){				// 内容を1行ずつ出力する
					arlSubstData.Add(inBuf);
					string[] csvParam = inBuf.Split(',');
					// One line without exactly two fields discards the whole list, so Substitution
					// sees either every pair or none.
					if (csvParam.Length != 2) { sts = false; break; }
				}
				sr.Close();
				if (sts == false) arlSubstData.Clear();
			}catch{ PrgSub.intErrorTrap = 11121;}
		}

		/// <summary>
		/// Applies every pair to the line in list order and returns the input unchanged when the
		/// list is empty or an error occurs.
		/// </summary>
		public static string Substitution(string strLine)
		{
			string strRet = strLine;
			try{
				for(int j=0; j<arlSubstData.Count; j++){
					string strInBuf = (string)arlSubstData[j];
					string[] csvParam = strInBuf.Split(',');
					if (csvParam.Length == 2 && csvParam[0].Length > 0 && csvParam[1].Length > 0)
					{
						// Replacement is ordinal and case-sensitive, and later pairs see earlier
						// results: "A,B" followed by "B,C" turns "A" into "C". Pairs with an empty
						// side are skipped.
						strRet = strRet.Replace(csvParam[0],csvParam[1]);
					}
				}
			}catch{}
			return strRet;
		}

	}
}
