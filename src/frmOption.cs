/*
 * Shows the program's settings in a seven-tab dialog and saves them back to PrgEnv. On Load, every
 * label is relabelled for PrgEnv.intLanguage (0 English, 1 Japanese, 2 Chinese, 3 Korean), and
 * each control is filled from PrgEnv fields and from the pin and substitution lists that PrgEnv
 * reads. btnOk_Click copies each control back into its PrgEnv field and calls the matching SetReg
 * or Write method before closing; Cancel closes without writing. The one-point earth list is
 * edited in lbxEarthList and txtNets, whose change handlers keep each other in step. Reading a
 * reference net file goes through PrgSub: RefFileRead detects the format, btnRefFileRead_Click
 * starts a conversion, and timOptTab polls shared PrgSub state until it can fill lbxNets.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace Smart_NET
{
    /// <summary>
    /// frmOption の概要の説明です。
    /// </summary>
    public partial class frmOption : System.Windows.Forms.Form
    {
		/// <summary>
		/// frmOption 起動時
		/// </summary>
		public frmOption()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// frmOption フォームのロード時
		/// </summary>
		private void frmOption_Load(object sender, System.EventArgs e)
		{
			// The catch is empty, so an exception at any step stops the rest of the loading
			// without a message, and the remaining controls keep the values set in
			// InitializeComponent.
			try
			{
				int	ii;
				string	strBuf;
                // These receive the current language's default PDF captions in the switch below.
                // They stay empty if intLanguage is outside 0..3.
                string strCaption1 = "";
                string strCaption2 = "";
                // These are the fixed captions for all four languages. They are used after loading
                // to spot a stored caption that belongs to a language other than the current one.
                string strCaption1Ｅ = "Company Name:";
                string strCaption2Ｅ = "Person in charge:";
                string strCaption1Ｊ = "会社名:";
                string strCaption2Ｊ = "担当者:";
                string strCaption1Ｃ = "公司名:";
                string strCaption2Ｃ = "担当者:";
                string strCaption1Ｋ = "회사명:";
                string strCaption2Ｋ = "담당자:";

				// PDF表示の設定欄を非表示とする
				groupBox5_1.Visible	 = false;

				// リファレンス設定用のフォーマットコンボボックスを再作成
				for(ii=0; ii<PrgSub.intFormGroupIdx; ii++)
				{
					// Items are added in strForm order, so a combo index equals a position in
					// strForm. RefFileRead and btnRefFileRead_Click convert between combo index
					// and format through PrgSub.htbFormToLstIdx.
					cmbRefForm.Items.Add(PrgSub.strForm[ii]);
				}

				// The switch has no default, so any other language value leaves the Japanese
				// designer texts and empty strCaption1 and strCaption2.
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						this.Text								= "Option";
						tabPage1.Text							= "Commonness(1)";
						lblMsg1.Text							= "Commonness is set";
						groupBox1_1.Text						= "Check";
						chkPinKigo.Text							= "PIN number alphabet";
						chkPinSingle.Text						= "Only one PIN";
						chkPinMulti.Text						= "Multiple PIN";
						chkNetMulti.Text						= "Multiple NET";
						groupBox1_2.Text						= "Language";
						rdbEnglish.Text							= "English";
						rdbJapanese.Text						= "Japanese";
						rdbChinese.Text							= "Chinese";
						rdbKorean.Text							= "Korean";
						tabPage2.Text							= "Commonness(2)";
						lblMsg2.Text							= "Commonness is set";
						groupBox2_1.Text						= "Alphabet PIN Conversion";
						rdbAPinNotCnv.Text						= "Alphabet PIN is not converted to number";
						rdbAPinCnv.Text							= "Alphabet PIN is converted to number";
						groupBox2_2.Text						= "Alphabet PIN Number setting";
						clmPinName.HeaderText					= "PIN Name";
						clmPinNumOld.HeaderText					= "PIN Number\r(Before)";
						clmPinNum.HeaderText					= "PIN Number\r(After)";
						tabPage3.Text							= "Conversion";
						lblMsg3.Text							= "Conversion is set";
						groupBox3_1.Text						= "Sorting of Net";
						rdbNetSortOn.Text						= "Sort";
						rdbNetSortOff.Text						= "Not Sort";
						groupBox3_2.Text						= "Excel-CSV output of part data file";
						rdbCsvPrtOn.Text						= "Output";
						rdbCsvPrtOff.Text						= "Not output";
						tabPage4.Text							= "Comparison(1)";
						lblMsg4.Text							= "Comparison is set";
						groupBox4_1.Text						= "Test PIN";
						lbl4_1.Text								= "When multi PIN, delimit it by comma";
						groupBox4_2.Text						= "Output destination of Comparison file";
						btnCompLogFolderName.Text				= "Folder Refer,Create";
						groupBox4_3.Text						= "Processing of Same Net";
						rdbSameNetConnect.Text					= "Connect";
						rdbSameNetPrmsn.Text					= "Permission";
						rdbSameNetNotConnect.Text				= "Not Connect";
                        groupBox4_4.Text = "Image of Comparison print";
                        btnGrpOpnFileName.Text = "Browse";
                        tabPage5.Text = "Comparison(2)";
                        lblMsg5.Text = "Comparison is set";
                        groupBox5_1.Text = "PDF display of Comparison result";
                        rdbPdfViewOn.Text = "Display";
                        rdbPdfViewOff.Text = "Non Display";
                        groupBox5_2.Text = "Name of Company ,person in charge ,Other";
                        // In every case, strCaption1 and strCaption2 are set to the same text as
                        // that language's fixed caption declared above, which the replacement
                        // check further down relies on.
                        strCaption1 = "Company Name:";
                        strCaption2 = "Person in charge:";
                        groupBox5_5.Text = "Display method of Comparison";
						rdbCompOutpt1.Text						= "All";
						rdbCompOutpt2.Text						= "Only match";
						rdbCompOutpt3.Text						= "Only unmatch";
						rdbCompOutpt4.Text						= "Only warning";
						groupBox5_6.Text						= "Collation based on net pin number";
						rdbNetPinOn.Text						= "All pin agreement";
						rdbNet1Pin.Text							= "One pin agreement";
						rdbNetPinOff.Text						= "Pin numbering not checked";
						groupBox5_7.Text						= "Distinction of Capital letter and Small letter";
						rdbAlbDstOn.Text						= "Distinguishes";
						rdbAlbDstOff.Text						= "Not Distinguish";
						tabPage6.Text							= "Comparison(3)";
						lblMsg6.Text							= "Comparison is set";
						groupBox6_1.Text						= "Registered One point Earthing list";
						chkEarthEnable.Text						= "Effective";
						btnLineIns.Text							= "Line Insert";
						btnLineDel.Text							= "Line Erase";
						lbl6_1.Text								= "Input of selected line";
						groupBox6_2.Text						= "Registration of One point Earthing list (Refer to Netlist file)";
						btnRefFile.Text							= "Browse";
						btnRefFileRead.Text						= "Displayed of reference file's Nets";
						btnNetsReg.Text							= "Registration of selected net";
						lbl6_2.Text								= "Reference";
						lbl6_3.Text								= "Format";
						lbl6_4.Text								= "Net used with Reference file";
						tabPage7.Text							= "Unite";
						lblMsg7.Text							= "Unite is set.";
						groupBox7_1.Text						= "Header for separation identification";
						break;
					// Japanese repeats most of the designer texts, but it also sets strCaption1
					// and strCaption2 and the few labels that differ.
					case 1:		// 日本語
						this.Text								= "オプション";
						tabPage1.Text							= "共通(1)";
						lblMsg1.Text							= "共通の設定を行います。";
						groupBox1_1.Text						= "チェック設定";
						chkPinKigo.Text							= "PIN番号が英字";
						chkPinSingle.Text						= "PINが一つだけ";
						chkPinMulti.Text						= "PINの重複";
						chkNetMulti.Text						= "ネット名の重複";
						groupBox1_2.Text						= "言語";
						rdbEnglish.Text							= "英語";
						rdbJapanese.Text						= "日本語";
						rdbChinese.Text							= "中国語";
						rdbKorean.Text							= "韓国語";
						tabPage2.Text							= "共通(2)";
						lblMsg2.Text							= "共通の設定を行います。";
						groupBox2_1.Text						= "英字PIN変換設定";
						rdbAPinNotCnv.Text						= "英字PINを数字に変換しない";
						rdbAPinCnv.Text							= "英字PINを数字に変換する";
						groupBox2_2.Text						= "英字PIN番号設定";
						clmPinName.HeaderText					= "PIN名称";
						clmPinNumOld.HeaderText					= "PIN番号\r(変更前)";
						clmPinNum.HeaderText					= "PIN番号\r(変更後)";
						tabPage3.Text							= "変換";
						lblMsg3.Text							= "変換の設定を行います。";
						groupBox3_1.Text						= "ネットのソート";
						rdbNetSortOn.Text						= "ソートする";
						rdbNetSortOff.Text						= "ソートしない";
						groupBox3_2.Text						= "Excel-CSV部品データファイルの出力";
						rdbCsvPrtOn.Text						= "出力する";
						rdbCsvPrtOff.Text						= "出力しない";
						tabPage4.Text							= "比較照合(1)";
						lblMsg4.Text							= "比較照合の設定を行います。";
						groupBox4_1.Text						= "テストPIN設定";
						lbl4_1.Text								= "複数指定する場合はカンマで区切ってください。";
						groupBox4_2.Text						= "比較照合結果ファイルの出力先";
						btnCompLogFolderName.Text				= "フォルダ参照・作成";
						groupBox4_3.Text						= "同一ネットの処理";
						rdbSameNetConnect.Text					= "接続する";
						rdbSameNetPrmsn.Text					= "許可";
						rdbSameNetNotConnect.Text				= "接続しない";
						groupBox4_4.Text						= "比較照合印刷の画像";
						btnGrpOpnFileName.Text					= "参照";
						tabPage5.Text							= "比較照合(2)";
						lblMsg5.Text							= "比較照合の設定を行います。";
						groupBox5_1.Text						= "PDF表示";
						rdbPdfViewOn.Text						= "表示する";
						rdbPdfViewOff.Text						= "表示しない";
						groupBox5_2.Text						= "印刷の社名・担当者欄";
						strCaption1								= "会社名:";
						strCaption2								= "担当者:";
						groupBox5_5.Text						= "比較照合結果の表示方法";
						rdbCompOutpt1.Text						= "すべて";
						rdbCompOutpt2.Text						= "マッチングのみ";
						rdbCompOutpt3.Text						= "アンマッチングのみ";
						rdbCompOutpt4.Text						= "ワーニングのみ";
						groupBox5_6.Text						= "ネットピン番号を基準にして照合";
						rdbNetPinOn.Text						= "全ピン一致で同ネットと判断";
						rdbNet1Pin.Text							= "1ピン一致で同ネットと判断";
						rdbNetPinOff.Text						= "ピン番号で同ネットと判断しない";
						groupBox5_7.Text						= "大文字小文字の区別";
						rdbAlbDstOn.Text						= "区別する";
						rdbAlbDstOff.Text						= "区別しない";
						tabPage6.Text							= "比較照合(3)";
						lblMsg6.Text							= "比較照合の設定を行います。";
						groupBox6_1.Text						= "登録されている１点アース一覧";
						chkEarthEnable.Text						= "有効にする";
						btnLineIns.Text							= "行の挿入";
						btnLineDel.Text							= "行の削除";
						lbl6_1.Text								= "選択されている行の入力";
						groupBox6_2.Text						= "１点アース一覧に登録(ネットリストファイルを参照)";
						btnRefFile.Text							= "参照";
						btnRefFileRead.Text						= "参照ファイルのネットを表示";
						btnNetsReg.Text							= "選択されたネットを登録";
						lbl6_2.Text								= "参照ファイル";
						lbl6_3.Text								= "フォーマット";
						lbl6_4.Text								= "参照ファイルで使われているネット";
						tabPage7.Text							= "結合";
						lblMsg7.Text							= "結合の設定を行います。";
						groupBox7_1.Text						= "分離識別用のヘッダー";
						break;
					case 2:		// 中国語
						this.Text								= "选择";
						tabPage1.Text							= "共同(1)";
						lblMsg1.Text							= "进行共同的设定。";
						groupBox1_1.Text						= "检查";
						chkPinKigo.Text							= "PIN号码英文";
						chkPinSingle.Text						= "只有一个PIN";
						chkPinMulti.Text						= "PIN的重复";
						chkNetMulti.Text						= "网络名的重复";
						groupBox1_2.Text						= "语言";
						rdbEnglish.Text							= "英语";
						rdbJapanese.Text						= "日语";
						rdbChinese.Text							= "中文";
						rdbKorean.Text							= "韩语";
						tabPage2.Text							= "共同(2)";
						lblMsg2.Text							= "进行共同的设定。";
						groupBox2_1.Text						= "英文PIN变换";
						rdbAPinNotCnv.Text						= "数字不转换英文PIN";
						rdbAPinCnv.Text							= "数字转换英文PIN";
						groupBox2_2.Text						= "英文PIN号码设定";
						clmPinName.HeaderText					= "PIN名称";
						clmPinNumOld.HeaderText					= "PIN号码\r(变更前)";
						clmPinNum.HeaderText					= "PIN号码\r(变更后)";
						tabPage3.Text							= "变换";
						lblMsg3.Text							= "进行变换的设定。";
						groupBox3_1.Text						= "网络的分类";
						rdbNetSortOn.Text						= "排序";
						rdbNetSortOff.Text						= "不排序";
						groupBox3_2.Text						= "Excel-CSV零部件数据文件的输出";
						rdbCsvPrtOn.Text						= "输出";
						rdbCsvPrtOff.Text						= "不输出";
						tabPage4.Text							= "比较对照(1)";
						lblMsg4.Text							= "进行比较对照的设定。";
						groupBox4_1.Text						= "试验PIN";
						lbl4_1.Text								= "如果复数指定请comma断开。";
						groupBox4_2.Text						= "比较对照文件的输出处";
						btnCompLogFolderName.Text				= "文件夹参照,作成";
						groupBox4_3.Text						= "同样网络的处";
						rdbSameNetConnect.Text					= "理连接";
						rdbSameNetPrmsn.Text					= "的不";
						rdbSameNetNotConnect.Text				= "许可连接";
						groupBox4_4.Text						= "比较对照印刷的画像";
						btnGrpOpnFileName.Text					= "参照";
						tabPage5.Text							= "比较对照(2)";
						lblMsg5.Text							= "进行比较对照的设定。";
						groupBox5_1.Text						= "比较对照结果的PDF表示";
						rdbPdfViewOn.Text						= "表示";
						rdbPdfViewOff.Text						= "非表示";
						groupBox5_2.Text						= "公司名·担当者名其他";
						strCaption1				= "公司名:";
						strCaption2				= "担当者:";
						groupBox5_5.Text						= "比较对照结果的表示方法";
						rdbCompOutpt1.Text						= "全部";
						rdbCompOutpt2.Text						= "只撮合配对";
						rdbCompOutpt3.Text						= "只不配对的东西";
						rdbCompOutpt4.Text						= "只警告";
						groupBox5_6.Text						= "把网络大头针号码做为基准的对照";
						rdbNetPinOn.Text						= "全拼一致";
						rdbNet1Pin.Text							= "1大头针一致";
						rdbNetPinOff.Text						= "不检查大头针号码";
						groupBox5_7.Text						= "大字和小字的区别";
						rdbAlbDstOn.Text						= "区别";
						rdbAlbDstOff.Text						= "不区别";
						tabPage6.Text							= "比较对照(3)";
						lblMsg6.Text							= "进行比较对照的设定。";
						groupBox6_1.Text						= "被登记的一点地线一览";
						chkEarthEnable.Text						= "有效";
						btnLineIns.Text							= "行的插入";
						btnLineDel.Text							= "行的删掉";
						lbl6_1.Text								= "被选择的行的输入";
						groupBox6_2.Text						= "一点地线一览参照登记(网络名单文件)";
						btnRefFile.Text							= "参照";
						btnRefFileRead.Text						= "表示参照文件的网络";
						btnNetsReg.Text							= "被选择了的网络的登记";
						lbl6_2.Text								= "参照文件";
						lbl6_3.Text								= "格式";
						lbl6_4.Text								= "用参照文件被使用的网络";
						tabPage7.Text							= "结合";
						lblMsg7.Text							= "进行结合的设定。";
						groupBox7_1.Text						= "分离识别用的页眉";
						break;
					case 3:		// 韓国語
						this.Text								= "선택";
						tabPage1.Text							= "공통(1)";
						lblMsg1.Text							= "공통인 설정을 합니다.";
						groupBox1_1.Text						= "체크";
						chkPinKigo.Text							= "PIN 번호가 영문자";
						chkPinSingle.Text						= "PIN가 하나만";
						chkPinMulti.Text						= "PIN의 중복";
						chkNetMulti.Text						= "넷명의 중복";
						groupBox1_2.Text						= "언어";
						rdbEnglish.Text							= "영어";
						rdbJapanese.Text						= "일본어";
						rdbChinese.Text							= "중국어";
						rdbKorean.Text							= "한국어";
						tabPage2.Text							= "공통(2)";
						lblMsg2.Text							= "공통인 설정을 합니다.";
						groupBox2_1.Text						= "영문자 PIN 변환";
						rdbAPinNotCnv.Text						= "영문자 PIN를 숫자로 변환하지 않는다";
						rdbAPinCnv.Text							= "영문자 PIN를 숫자로 변환한다";
						groupBox2_2.Text						= "영문자 PIN 번호 설정";
						clmPinName.HeaderText					= "PIN 명칭";
						clmPinNumOld.HeaderText					= "PIN 번호\r(변경전)";
						clmPinNum.HeaderText					= "PIN 번호\r(변경 후)";
						tabPage3.Text							= "변환";
						lblMsg3.Text							= "변환의 설정을 합니다.";
						groupBox3_1.Text						= "넷의 소트";
						rdbNetSortOn.Text						= "소트 한다";
						rdbNetSortOff.Text						= "소트 하지 않는다";
						groupBox3_2.Text						= "Excel-CSV부품 데이터·파일의 출력";
						rdbCsvPrtOn.Text						= "출력한다";
						rdbCsvPrtOff.Text						= "출력하지 않는다";
						tabPage4.Text							= "비교 조합(1)";
						lblMsg4.Text							= "비교 대조의 설정을 합니다.";
						groupBox4_1.Text						= "테스트 PIN";
						lbl4_1.Text								= "복수 지정하는 경우는 콤마로 단락지어 주세요.";
						groupBox4_2.Text						= "비교 조합 파일의 출력처";
						btnCompLogFolderName.Text				= "폴더 참조, 작성";
						groupBox4_3.Text						= "동일 넷의 처리";
						rdbSameNetConnect.Text					= "접속한다";
						rdbSameNetPrmsn.Text					= "허가";
						rdbSameNetNotConnect.Text				= "접속하지 않는다";
						groupBox4_4.Text						= "비교 조합 인쇄의 화상";
						btnGrpOpnFileName.Text					= "참조";
						tabPage5.Text							= "비교 조합(2)";
						lblMsg5.Text							= "비교 대조의 설정을 합니다.";
						groupBox5_1.Text						= "비교 조합 결과의 PDF 표시";
						rdbPdfViewOn.Text						= "표시한다";
						rdbPdfViewOff.Text						= "비표시";
						groupBox5_2.Text						= "회사명·담당자명외";
						strCaption1				= "회사명:";
						strCaption2				= "담당자:";
						groupBox5_5.Text						= "비교 조합 결과의 표시 방법";
						rdbCompOutpt1.Text						= "모두";
						rdbCompOutpt2.Text						= "매칭만";
						rdbCompOutpt3.Text						= "안 매칭만";
						rdbCompOutpt4.Text						= "워닝만";
						groupBox5_6.Text						= "넷핀 번호를 기준으로 해서의 대조";
						rdbNetPinOn.Text						= "전 핀 일치";
						rdbNet1Pin.Text							= "1핀 일치";
						rdbNetPinOff.Text						= "핀 번호를 체크하지 않는다";
						groupBox5_7.Text						= "대문자와 소문자의 구별";
						rdbAlbDstOn.Text						= "구별한다";
						rdbAlbDstOff.Text						= "구별하지 않는다";
						tabPage6.Text							= "비교 조합(3)";
						lblMsg6.Text							= "비교 대조의 설정을 합니다.";
						groupBox6_1.Text						= "등록되어 있는 일점지선일람";
						chkEarthEnable.Text						= "유효하게 한다";
						btnLineIns.Text							= "행의 삽입";
						btnLineDel.Text							= "행의 삭제";
						lbl6_1.Text								= "선택되고 있는 행의 입력";
						groupBox6_2.Text						= "일점지선일람에 등록(넷 리스트 파일을 참조)";
						btnRefFile.Text							= "참조";
						btnRefFileRead.Text						= "참조 파일의 넷을 표시";
						btnNetsReg.Text							= "선택된 넷의 등록";
						lbl6_2.Text								= "참조 파일";
						lbl6_3.Text								= "포맷";
						lbl6_4.Text								= "참조 파일로 사용되고 있는 넷";
						tabPage7.Text							= "결합";
						lblMsg7.Text							= "결합의 설정을 합니다.";
						groupBox7_1.Text						= "분리 식별용의 헤더";
						break;
				}

				// 英語の場合はメッセージ欄の位置を変更
				if(PrgEnv.intLanguage == 0)
				{
					// For English, the message label moves from y=285 to y=268. The other six take
					// a copy of the same Point, because Point is a value type.
					lblMsg1.Location						= new Point(0, 268);
					lblMsg2.Location						= lblMsg1.Location;
					lblMsg3.Location						= lblMsg1.Location;
					lblMsg4.Location						= lblMsg1.Location;
					lblMsg5.Location						= lblMsg1.Location;
					lblMsg6.Location						= lblMsg1.Location;
					lblMsg7.Location						= lblMsg1.Location;
				}

				// タブ１(共通)
				chkPinKigo.Checked							= PrgEnv.bolChkPinKigo;
				// The check options map one-to-one onto PrgEnv flags, and btnOk_Click writes them
				// back in the same way.
				chkPinSingle.Checked						= PrgEnv.bolChkPinSingle;
				chkPinMulti.Checked							= PrgEnv.bolChkPinMulti;
				chkNetMulti.Checked							= PrgEnv.bolChkNetMulti;
				// An unmatched language value leaves rdbEnglish checked, because the designer
				// checks it.
				switch(PrgEnv.intLanguage)
				{
					case 0:	// 英語
						rdbEnglish.Checked					= true;
						break;
					case 1:	// 日本語
						rdbJapanese.Checked					= true;
						break;
					case 2:	// 中国語
						rdbChinese.Checked					= true;
						break;
					case 3:	// 韓国語
						rdbKorean.Checked					= true;
						break;
				}

				// タブ２(共通)
				if(PrgEnv.bolOptAPinConv == true)
				{
					rdbAPinCnv.Checked						= true;
				}
				else
				{
					rdbAPinNotCnv.Checked					= true;
				}

				// PIN番号データをＧＲＩＤに設定
				PrgEnv.APinDatRead();
				// PrgEnv.APinDatRead fills arlAPinData with text lines. Only lines with exactly
				// three comma fields become rows; for example, "A,1,2" gives the row A | 1 | 2,
				// while "A,1" or "A,1,2,3" is dropped.
				for(ii=0; ii<PrgEnv.arlAPinData.Count; ii++)
				{
					strBuf								= (string)PrgEnv.arlAPinData[ii];
					string[]	strDat					= strBuf.Split(',');
					if(strDat.Length == 3)
					{
						dataGridViewPinNum.Rows.Add(new object[] {strDat[0], strDat[1], strDat[2]});
					}
				}
				// The count checked is that of the source list, not of the rows added. This puts
				// the current cell on the first row's "after" column, which is the only column
				// CellValueCheck examines.
				if(PrgEnv.arlAPinData.Count > 0)
				{
					dataGridViewPinNum.CurrentCell	= dataGridViewPinNum.Rows[0].Cells[2];
				}

				// 禁止文字置換データをＧＲＩＤに設定
				PrgEnv.SubstitutionDatRead();
				// Substitution lines need exactly two comma fields, so a forbidden character or
				// replacement that itself contains a comma cannot be loaded.
				for(ii=0; ii<PrgEnv.arlSubstData.Count; ii++)
				{
					strBuf							= (string)PrgEnv.arlSubstData[ii];
					string[]	strDat				= strBuf.Split(',');
					if (strDat.Length == 2)
					{
						dataGridViewSubstitution.Rows.Add(new object[]{strDat[0], strDat[1]});
					}
				}

				// タブ３(変換)
				if(PrgEnv.bolNetSort == true)
				{
					rdbNetSortOn.Checked				= true;
				}
				else
				{
					rdbNetSortOff.Checked				= true;
				}

				// タブ３(変換)
				if(PrgEnv.bolCsvPrtOut == true)
				{
					rdbCsvPrtOn.Checked					= true;
				}
				else
				{
					rdbCsvPrtOff.Checked				= true;
				}

				// タブ４(比較照合)
				txtTestPin.Text							= PrgEnv.strOptTestPin;
				txtCompLogFolder.Text					= PrgEnv.strCmpTxOutFilePath;
				// The stored value 0 means connect, 1 means permission and 2 means not connect.
				// Any other value leaves rdbSameNetPrmsn checked, which is the designer default.
				switch(PrgEnv.intSameNet)
				{
					case 0:		// 同一ネット処理：接続
						rdbSameNetConnect.Checked		= true;
						break;
					case 1:		// 同一ネット処理：許可
						rdbSameNetPrmsn.Checked			= true;
						break;
					case 2:		// 同一ネット処理：未接続
						rdbSameNetNotConnect.Checked	= true;
						break;
				}
				txtGrpOpn.Text							= PrgEnv.strGrpOpnFileName;

				// タブ５(比較照合２)
				if(PrgEnv.bolOptPdfView == true)
				{
					rdbPdfViewOn.Checked				= true;
				}
				else
				{
					rdbPdfViewOff.Checked				= true;
				}

				// An empty stored comment shows the current language's default caption instead.
				if(PrgEnv.strOptPdfCmt1 == "")
				{
					txtPdfCmt1.Text						= strCaption1;
				}
				else
				{
					txtPdfCmt1.Text						= PrgEnv.strOptPdfCmt1;
				}
				// If the box holds another language's fixed caption, it is swapped for the current
				// one. For example, with intLanguage 0 and "会社名:" stored, the Japanese test
				// matches and the box becomes "Company Name:". Custom text is never touched.
				if((txtPdfCmt1.Text == strCaption1Ｅ&&PrgEnv.intLanguage!=0) ||
					 (txtPdfCmt1.Text == strCaption1Ｊ&&PrgEnv.intLanguage!=1) ||
					 (txtPdfCmt1.Text == strCaption1Ｃ&&PrgEnv.intLanguage!=2) ||
					 (txtPdfCmt1.Text == strCaption1Ｋ&&PrgEnv.intLanguage!=3))
				{
					txtPdfCmt1.Text						= strCaption1;
				}

				if(PrgEnv.strOptPdfCmt2 == "")
				{
					txtPdfCmt2.Text						= strCaption2;
				}
				else
				{
					txtPdfCmt2.Text						= PrgEnv.strOptPdfCmt2;
				}
				// The Japanese and Chinese second captions are the same text, so switching between
				// those two languages leaves "担当者:" unchanged.
				if((txtPdfCmt2.Text == strCaption2Ｅ&&PrgEnv.intLanguage!=0) ||
					 (txtPdfCmt2.Text == strCaption2Ｊ&&PrgEnv.intLanguage!=1) ||
					 (txtPdfCmt2.Text == strCaption2Ｃ&&PrgEnv.intLanguage!=2) ||
					 (txtPdfCmt2.Text == strCaption2Ｋ&&PrgEnv.intLanguage!=3))
				{
					txtPdfCmt2.Text						= strCaption2;
				}

				txtPdfCmt3.Text							= PrgEnv.strOptPdfCmt3;
				// The layout mode runs 0..3, in the same order as rdbCompOutpt1..4.
				switch(PrgEnv.intCmpLayoutMode)
				{
					case 0:		// 比較照合出力方法：すべて
						rdbCompOutpt1.Checked			= true;
						break;
					case 1:		// 比較照合出力方法：マッチングのみ
						rdbCompOutpt2.Checked			= true;
						break;
					case 2:		// 比較照合出力方法：アンマッチングのみ
						rdbCompOutpt3.Checked			= true;
						break;
					case 3:		// 比較照合出力方法：ワーニングのみ
						rdbCompOutpt4.Checked			= true;
						break;
				}

				// The stored order is not the on-screen order: 0 is off, 1 is all pins and 2 is
				// one pin. An unknown value leaves rdbNetPinOn, the designer default, checked.
				switch(PrgEnv.intCmpNetPinSame)
				{
					case 0:		// ネットピン一致：同ネットと判定しない
						rdbNetPinOff.Checked			= true;
						break;
					case 1:		// ネットピン一致：全ピン一致で同ネット
						rdbNetPinOn.Checked				= true;
						break;
					case 2:		// ネットピン一致：１ピン一致で同ネット
						rdbNet1Pin.Checked				= true;
						break;
				}

				if(PrgEnv.bolCmpAlbDst == true)
				{
					rdbAlbDstOn.Checked					= true;
				}
				else
				{
					rdbAlbDstOff.Checked				= true;
				}

				// タブ６(比較照合３)
				if(PrgEnv.bolEarthEnable == true)
				{
					chkEarthEnable.Checked				= true;
				}
				else
				{
					chkEarthEnable.Checked				= false;
				}

				// １点アース一覧表示
				strBuf									= PrgEnv.strEarthNets;
				string[] strBuffer						= strBuf.Split('\r');
				for(ii=0; ii<strBuffer.Length; ii++)
				{
					if(strBuffer[ii] !="")
					{
						this.lbxEarthList.Items.Add(strBuffer[ii]);
					}
				}
				if(lbxEarthList.Items.Count > 0)
				{
					// Selecting the last row fires lbxEarthList_SelectedIndexChanged, which copies
					// the row into txtNets. That in turn fires txtNets_TextChanged, which writes
					// the trimmed text back into the row.
					lbxEarthList.SelectedIndex			= lbxEarthList.Items.Count - 1;
				}

				// タブ７(結合)
				txtUntHeader.Text						= PrgEnv.strUniteHeader;
				// An empty stored header is shown as "f2". Because btnOk_Click saves the trimmed
				// text, a blank box is stored as empty and shows "f2" again next time.
				if(txtUntHeader.Text == "")
				{
					txtUntHeader.Text					= "f2";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 環境ファイル設定内容を保存する【OKボタンを押したとき】
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// If any step throws, the empty catch skips both the remaining saves and Close.
			// Settings saved before that point stay written, and the dialog remains open.
			try
			{
				// タブ１(共通)
				PrgEnv.bolChkPinKigo					= chkPinKigo.Checked;
				PrgEnv.bolChkPinSingle					= chkPinSingle.Checked;
				PrgEnv.bolChkPinMulti					= chkPinMulti.Checked;
				PrgEnv.bolChkNetMulti					= chkNetMulti.Checked;
				PrgEnv.SetRegChkPinKigo();
				PrgEnv.SetRegChkPinSingle();
				PrgEnv.SetRegChkPinMulti();
				PrgEnv.SetRegChkNetMulti();
				// The four ifs are independent, and only one radio in the group can be checked. If
				// none is checked, intLanguage keeps its previous value.
				if(rdbEnglish.Checked == true)
				{
					PrgEnv.intLanguage					= 0;
				}
				if(rdbJapanese.Checked == true)
				{
					PrgEnv.intLanguage					= 1;
				}
				if(rdbChinese.Checked == true)
				{
					PrgEnv.intLanguage					= 2;
				}
				if(rdbKorean.Checked == true)
				{
					PrgEnv.intLanguage					= 3;
				}
				PrgEnv.SetRegLanguage();

				// タブ２(共通)
				if(rdbAPinCnv.Checked == true)
				{
					PrgEnv.bolOptAPinConv				= true;
				}
				else
				{
					PrgEnv.bolOptAPinConv				= false;
				}
				PrgEnv.SetRegOptAPinConv();

				// 英字ピン名称・ピン番号データに編集
				PrgEnv.arlAPinData.Clear();
				int	i;
				for(i=0; i<dataGridViewPinNum.Rows.Count; i++)
				{
					string	strName						= (string)dataGridViewPinNum.Rows[i].Cells[0].Value;
					string	strNumOld					= (string)dataGridViewPinNum.Rows[i].Cells[1].Value;
					string	strNumNew					= (string)dataGridViewPinNum.Rows[i].Cells[2].Value;
					if(strName != null && strNumOld != null && strNumNew != null)
					{
						strName					= strName.Trim();
						strNumOld				= strNumOld.Trim();
						strNumNew				= strNumNew.Trim();
						if(strName != "")
						{
							string	strBuf			= strName + "," 
												+ strNumOld + ","
												+ strNumNew;
							PrgEnv.arlAPinData.Add(strBuf);
						}
					}
				}
				PrgEnv.APinDatWrite();

				// 禁止文字置換データを編集
				PrgEnv.arlSubstData.Clear();
				for(i=0; i <  dataGridViewSubstitution.Rows.Count;  i++)
				{
					string	strStr1						= (string)dataGridViewSubstitution.Rows[i].Cells[0].Value;
					string	strStr2						= (string)dataGridViewSubstitution.Rows[i].Cells[1].Value;
					if(strStr1 != null && strStr2 != null)
					{
						strStr1						= strStr1.Trim();
						strStr2						= strStr2.Trim();
						if(strStr1 != "")
						{
							string	strBuf			= strStr1 + ","
												+ strStr2;
							PrgEnv.arlSubstData.Add(strBuf);
						}
					}
				}
				PrgEnv.SubstitutionDatWrite();

				// タブ３(変換)
				if(rdbNetSortOn.Checked == true)
				{
					PrgEnv.bolNetSort					= true;
				}
				else
				{
					PrgEnv.bolNetSort					= false;
				}
				PrgEnv.SetRegNetSort();

				// タブ３(変換)
				if(rdbCsvPrtOn.Checked == true)
				{
					PrgEnv.bolCsvPrtOut					= true;
				}
				else
				{
					PrgEnv.bolCsvPrtOut					= false;
				}
				PrgEnv.SetRegCsvPrtOut();

				// タブ４(比較照合)
				PrgEnv.strOptTestPin					= txtTestPin.Text;
				PrgEnv.SetRegOptTestPin();		// 環境ファイル更新
				PrgEnv.strCmpTxOutFilePath				= txtCompLogFolder.Text.Trim();
				PrgEnv.SetRegCmpTxOutFilePath();
				// This is the inverse of the mapping in Load: connect 0, permission 1, not connect
				// 2.
				if(rdbSameNetConnect.Checked == true)
				{
					PrgEnv.intSameNet					= 0;
				}
				if(rdbSameNetPrmsn.Checked == true)
				{
					PrgEnv.intSameNet					= 1;
				}
				if(rdbSameNetNotConnect.Checked == true)
				{
					PrgEnv.intSameNet					= 2;
				}
				PrgEnv.SetRegSameNet();
				PrgEnv.strGrpOpnFileName				= txtGrpOpn.Text.Trim();
				PrgEnv.SetRegGrpFile();

				// タブ５(比較照合２)
				if(rdbPdfViewOn.Checked == true)
				{
					PrgEnv.bolOptPdfView				= true;
				}
				else
				{
					PrgEnv.bolOptPdfView				= false;
				}
				PrgEnv.SetRegCmpPdfView();
				
				// 印刷の社名・担当者欄
				PrgEnv.strOptPdfCmt1					= txtPdfCmt1.Text;
				PrgEnv.strOptPdfCmt2					= txtPdfCmt2.Text;
				PrgEnv.strOptPdfCmt3					= txtPdfCmt3.Text;
				PrgEnv.SetRegCmpPdfCmt();

				if(rdbCompOutpt1.Checked == true)
				{
					PrgEnv.intCmpLayoutMode				= 0;
				}
				if(rdbCompOutpt2.Checked == true)
				{
					PrgEnv.intCmpLayoutMode				= 1;
				}
				if(rdbCompOutpt3.Checked == true)
				{
					PrgEnv.intCmpLayoutMode				= 2;
				}
				if(rdbCompOutpt4.Checked == true)
				{
					PrgEnv.intCmpLayoutMode				= 3;
				}
				PrgEnv.SetRegCmpLayoutMode();

				// These write the stored codes 1, 2 and 0, matching the switch in Load.
				if(rdbNetPinOn.Checked == true)
				{
					PrgEnv.intCmpNetPinSame				= 1;
				}
				if(rdbNet1Pin.Checked == true)
				{
					PrgEnv.intCmpNetPinSame				= 2;
				}
				if(rdbNetPinOff.Checked == true)
				{
					PrgEnv.intCmpNetPinSame				= 0;
				}
				PrgEnv.SetRegCmpNetPinSame();

				if(rdbAlbDstOn.Checked == true)
				{
					PrgEnv.bolCmpAlbDst					= true;
				}
				else
				{
					PrgEnv.bolCmpAlbDst					= false;
				}
				PrgEnv.SetRegCmpAlbDst();

				// タブ６(比較照合３)
				if(chkEarthEnable.Checked == true)
				{
					PrgEnv.bolEarthEnable				= true;
				}
				else
				{
					PrgEnv.bolEarthEnable				= false;
				}

				// １点アース一覧編集
				PrgEnv.strEarthNets						= "";
				for(i=0; i<lbxEarthList.Items.Count; i++)
				{
					if(i > 0)
					{
						PrgEnv.strEarthNets				+= "\r";
					}
					PrgEnv.strEarthNets					+= lbxEarthList.Items[i];
				}
				// The enable flag is persisted only here, after the list has been rebuilt, even
				// though it was assigned before the loop.
				PrgEnv.SetRegEarthEnable();
				PrgEnv.SetRegEarthNets();

				// タブ７(結合)
				PrgEnv.strUniteHeader					= txtUntHeader.Text.Trim();
				if(PrgEnv.strUniteHeader.IndexOf(',')>=0 ||
					PrgEnv.strUniteHeader.IndexOf('+') >= 0)
				{
					string strBuffer					= "";
					for(i=0; i<PrgEnv.strUniteHeader.Length; i++)
					{
						if(PrgEnv.strUniteHeader[i] != ',' &&
							PrgEnv.strUniteHeader[i] != '+')
						{
							strBuffer					+= PrgEnv.strUniteHeader[i];
						}
					}
					PrgEnv.strUniteHeader				= strBuffer;
				}
				PrgEnv.SetRegUniteHeader();

				// The dialog closes only after every setting above has been written.
				this.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// フォームを閉じる【cancelボタンを押したとき】
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// 何もせず、フォームを閉じる。
			this.Close();
		}

		/// <summary>
		/// 「比較照合結果ファイル出力先」【参照ボタン】
		/// </summary>
		private void btnCompLogFolderName_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog		dlgFolder;
			try
			{
				dlgFolder				= new System.Windows.Forms.FolderBrowserDialog();

				// The prompt follows the language setting; an unknown language leaves the default
				// Description.
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						dlgFolder.Description	= "Folder Refer,Create";
						break;
					case 1:		// 日本語
						dlgFolder.Description	= "フォルダー参照・作成";
						break;
					case 2:		// 中国語
						dlgFolder.Description	= "文件夹参照,作成";
						break;
					case 3:		// 韓国語
						dlgFolder.Description	= "폴더 참조, 작성";
						break;
				}

				// The dialog is rooted at the Desktop and opens at the current text when that path
				// exists. New-folder creation is allowed so the user can create the output folder
				// from here.
				dlgFolder.RootFolder	= System.Environment.SpecialFolder.Desktop;
				dlgFolder.SelectedPath	= txtCompLogFolder.Text.Trim();
				dlgFolder.ShowNewFolderButton	= true;

				// フォルダー選択ダイアログ起動
				if(dlgFolder.ShowDialog() == DialogResult.OK)
				{
					// Only OK replaces the text; cancelling keeps the existing path.
					txtCompLogFolder.Text	= dlgFolder.SelectedPath;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 「比較照合印刷の画像」【参照ボタンを押したとき】
		/// </summary>
		private void btnGrpOpnFileName_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ファイルを開くウィンドウを生成
				OpenFileDialog		dlgFile	= new OpenFileDialog();

				// タイトル設定
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						dlgFile.Title			= "Image file";
						break;
					case 1:		// 日本語
						dlgFile.Title   		= "画像ファイル";
						break;
					case 2:		// 中国語
						dlgFile.Title   		= "图像文件";
						break;
					case 3:		// 韓国語
						dlgFile.Title   		= "화상 파일";
						break;
				}
				// If GetDirectoryName throws for the typed text, the inner catch falls back to an
				// empty start folder so the dialog still opens.
				try
				{
					dlgFile.InitialDirectory	= System.IO.Path.GetDirectoryName(txtGrpOpn.Text.Trim());
				}
				catch
				{
					dlgFile.InitialDirectory	= "";
				}
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						dlgFile.Filter			= "All Files(*.*)|*.*";
						break;
					case 1:		// 日本語
						dlgFile.Filter			= "すべてのファイル(*.*)|*.*";
						break;
					case 2:		// 中国語
						dlgFile.Filter			= "全部的文件(*.*)|*.*";
						break;
					case 3:		// 韓国語
						dlgFile.Filter			= "모든 파일(*.*)|*.*";
						break;
				}
				dlgFile.FilterIndex				= 2;
				dlgFile.RestoreDirectory		= true;
				dlgFile.Multiselect				= false;
				dlgFile.ShowHelp				= false;
				if(dlgFile.ShowDialog() == DialogResult.OK)
				{
					// Choosing a file also clears PrgSub.strPartsFileName before the path is
					// shown.
					PrgSub.strPartsFileName		= "";
					txtGrpOpn.Text				= dlgFile.FileName;
					// Setting Text already triggers txtGrpOpn_TextChanged, which moves the caret
					// to the end in the same way.
					txtGrpOpn.SelectionStart	= txtGrpOpn.Text.Length;
				}
				dlgFile.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// ＰＩＮ番号変換値変更確認時にPIN数値チェックを呼ぶ
		/// </summary>
		private void dataGridViewPinNum_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			// Leaving a cell and validating the grid both run the same digit check.
			CellValueCheck();
		}
		/// <summary>
		/// ＰＩＮ番号変換値変更確認時にPIN数値チェックを呼ぶ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewPinNum_Validated(object sender, EventArgs e)
		{
			CellValueCheck();
		}
		/// <summary>
		/// ＰＩＮ番号変換値変更確認
		/// </summary>
		public void CellValueCheck()
		{
			// If there is no current cell, the dereference throws and the empty catch ends the
			// check silently.
			try
			{
				// The loop breaks at the first character not in this string, so i < Length means a
				// non-digit was found. For example, "12a" stops at i=2 and shows the message. An
				// empty or blank value passes.
				string	strNumberOnly		= "0123456789";		// 数字のみの文字列
				if(dataGridViewPinNum.CurrentCell.ColumnIndex == 2)
				{
					string strChkStr	= (string)dataGridViewPinNum.CurrentCell.Value;
					if(strChkStr != null)
					{
						strChkStr			= strChkStr.Trim();

						int	i	= 0;
						for(; i<strChkStr.Length; i++)
						{
							if(strNumberOnly.IndexOf(strChkStr.Substring(i, 1)) < 0)
							{
								break;
							}
						}
						if(i < strChkStr.Length)
						{
							// The value is only reported, not changed or rejected, so a
							// non-numeric entry is still saved by btnOk_Click.
							switch(PrgEnv.intLanguage)
							{
								case 0:		// 英語
									MessageBox.Show("It is not number.");
									break;
								case 1:		// 日本語
									MessageBox.Show("数字ではありません。");
									break;
								case 2:		// 中国語
									MessageBox.Show("不是数字。");
									break;
								case 3:		// 韓国語
									MessageBox.Show("숫자가 아닙니다.");
									break;
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 「比較照合印刷の画像」【入力欄を入力可とする処理】
		/// </summary>
		private void txtGrpOpn_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				// Only file-list drags are accepted; any other data shows the no-drop cursor.
				if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.All;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 「比較照合印刷の画像」【入力欄にファイル名を表示させる処理】
		/// </summary>
		private void txtGrpOpn_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// All dropped paths are concatenated with no separator. One file gives its path,
				// while dropping "a" and "b" gives "ab".
				string[]	files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				int			i;

				string		strBuf = "";
				for(i=0; i<files.Length; i++)
				{
					strBuf += files[i];
				}
				txtGrpOpn.Text = strBuf;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 「比較照合印刷の画像」【入力直後にキャレットを文字列の一番うしろにもってくる】
		/// </summary>
		private void txtGrpOpn_TextChanged(object sender, System.EventArgs e)
		{
			// This runs on every text change, including changes made by a drop or by the browse
			// button.
			txtGrpOpn.SelectionStart = txtGrpOpn.Text.Length;			// テキストボックスのキャレットを文字列の一番うしろにもってくる。
		}
		/// <summary>
		/// 参照ファイル名【入力欄を入力可とする処理】
		/// </summary>
		private void txtRefFile_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if(e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.All;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 参照ファイル名【入力欄にファイル名を表示させる処理】
		/// </summary>
		private void txtRefFile_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[]	files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				int			i;

				string		strBuf	= "";
				for(i=0; i<files.Length; i++)
				{
					strBuf			+= files[i];
				}
				// Setting Text fires txtRefFile_TextChanged, so a drop immediately triggers
				// RefFileRead on the new path.
				txtRefFile.Text		= strBuf;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 参照ファイル名【参照ボタンを押したとき】
		/// </summary>
		private void btnRefFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ファイルを開くウィンドウを生成
				OpenFileDialog		dlgFile	= new OpenFileDialog();

				// タイトル設定
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						dlgFile.Title			= "Referred Net Filename";
						break;
					case 1:		// 日本語
						dlgFile.Title			= "参照するネットファイル名";
						break;
					case 2:		// 中国語
						dlgFile.Title			= "参照的网络文件名";
						break;
					case 3:		// 韓国語
						dlgFile.Title			= "참조하는 넷 파일명";
						break;
				}
				// Browsing starts in PrgEnv.strSrcFilePath rather than the folder of the current
				// reference file.
				dlgFile.InitialDirectory		= PrgEnv.strSrcFilePath;
				switch(PrgEnv.intLanguage)
				{
					case 0:		// 英語
						dlgFile.Filter				= "All Files(*.*)|*.*|Net Files(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
						break;
					case 1:		// 日本語
						dlgFile.Filter				= "すべてのファイル(*.*)|*.*|ネットファイル(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
						break;
					case 2:		// 中国語
						dlgFile.Filter				= "全部的文件(*.*)|*.*|网络文件(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
						break;
					case 3:		// 韓国語
						dlgFile.Filter				= "모든 파일(*.*)|*.*|넷 파일(*.net;*.net5;*.txt;*.csv)|*.net;*.net5;*.txt;*.csv";
						break;
				}
				// FilterIndex is 1-based, so 2 preselects the net-file entry of the two-entry
				// filter.
				dlgFile.FilterIndex			= 2;
				dlgFile.RestoreDirectory	= true;
				dlgFile.Multiselect			= false;
				dlgFile.ShowHelp			= false;
				if(dlgFile.ShowDialog() == DialogResult.OK)
				{
					// Assigning the chosen path fires txtRefFile_TextChanged, which reads the file
					// and sets the format combo.
					txtRefFile.Text			= dlgFile.FileName;
					txtRefFile.SelectionStart	= txtRefFile.Text.Length;
				}
				dlgFile.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 参照ファイル名【入力直後にキャレットを文字列の一番うしろにもってきて、参照ファイルを読み込む】
		/// </summary>
		private void txtRefFile_TextChanged(object sender, System.EventArgs e)
		{
			txtRefFile.SelectionStart = txtRefFile.Text.Length;			// テキストボックスのキャレットを文字列の一番うしろにもってくる。
			// This runs on every edit, including each keystroke, so RefFileRead is called with
			// partial paths as the user types.
			RefFileRead();
		}

		/// <summary>
		/// 参照ファイルファイルのネットを表示【参照ファイルのネットを表示ボタンを押したとき】
		/// </summary>
		private void btnRefFileRead_Click(object sender, EventArgs e)
		{
			try
			{
				int		i;
				int		intFormat		= -1;

				// Nothing happens until a format is selected, either by RefFileRead or by the
				// user.
				if(cmbRefForm.SelectedIndex < 0)
				{
					return;
				}
				// 参照ファイルのフォーマット情報取得
				string	strKandb		= "";
				foreach(String s in PrgSub.htbFormToLstIdx.Keys)
				{
					if(cmbRefForm.SelectedIndex == (int)PrgSub.htbFormToLstIdx[s])
					{
						strKandb		= s;
					}
				}
				for(i=0; i<PrgSub.strIdxToForm.Length; i++)
				{
					if(strKandb == PrgSub.strIdxToForm[i])
					{
						intFormat		= i;
					}
				}

				// ネットをテキストにコンバートする
				PrgSub.NetListToObj(10, intFormat, 90);

				// タイマー起動
				timOptTab.Enabled		= true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 選択されたネットを登録【選択されたネットを登録ボタンを押したとき】
		/// </summary>
		private void btnNetsReg_Click(object sender, EventArgs e)
		{
			try
			{
				int		i;
				string	strBuf	= "";

				// 選択されたネットをカンマ区切りで連結
				for(i=0; i<lbxNets.SelectedItems.Count; i++)
				{
					if(i > 0)					strBuf	+= ",";
					strBuf						+= lbxNets.SelectedItems[i];
				}

				// リストに設定
				if(strBuf != "")
				{
					lbxEarthList.Items.Add(strBuf);
					// Selecting the new row fires lbxEarthList_SelectedIndexChanged, which shows
					// it in txtNets for editing.
					lbxEarthList.SelectedIndex	= lbxEarthList.Items.Count-1;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 登録ネット【登録ネットを表示させるとき】
		/// </summary>
		private void lbxEarthList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Text is the selected row, or empty after the selection is cleared.
			txtNets.Text						= lbxEarthList.Text;
		}

		/// <summary>
		/// 選択されている行の入力【入力直後にキャレットを文字列の一番うしろにもってくる】
		/// </summary>
		private void txtNets_TextChanged(object sender, System.EventArgs e)
		{
			// Edits in txtNets are written straight back, trimmed, into the selected row. With no
			// selection, the typed text only becomes a row when btnLineIns is pressed.
			if(lbxEarthList.SelectedIndex >= 0)
			{
				lbxEarthList.Items[lbxEarthList.SelectedIndex]	= txtNets.Text.Trim();
				txtNets.SelectionStart	= txtNets.Text.Length;						// テキストボックスのキャレットを文字列の一番うしろにもってくる。
			}
		}

		/// <summary>
		/// 行の挿入【挿入ボタンを押したとき】
		/// </summary>
		private void btnLineIns_Click(object sender, EventArgs e)
		{
			try
			{
				// The row is appended at the end, not inserted at the selection, and blank text is
				// ignored.
				string	strBuf	= txtNets.Text.Trim();
				if(strBuf != "")
				{
					lbxEarthList.Items.Add(strBuf);
					lbxEarthList.SelectedIndex	= lbxEarthList.Items.Count-1;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 行の削除【削除ボタンを押したとき】
		/// </summary>
		private void btnLineDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is removed when no row is selected.
				if(lbxEarthList.SelectedIndex >= 0)
				{
					lbxEarthList.Items.RemoveAt(lbxEarthList.SelectedIndex);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 参照ファイルを読み込む
		/// </summary>
		public void RefFileRead()
		{
			try
			{
				int		intFormat;
				// If FormRead returns false, nothing is changed and no message is shown.
				if(PrgSub.FormRead(10, txtRefFile.Text) == true)
				{
					intFormat		= PrgSub.FormKaiseki(10);					// 参照ファイル「一時ファイル」のフォーマットを解析
					// A negative result from FormKaiseki means the format was not recognised: the
					// combo is cleared and a message is shown.
					if(intFormat >= 0)
					{
						// 現在のフォーマットをコンボボックスに反映
						if(intFormat < PrgSub.intFormGroupIdx)
						{
							// The format index is mapped to its name through strIdxToForm and then
							// to a combo index through htbFormToLstIdx. If the name has no entry,
							// unboxing the null throws and the empty catch swallows it.
							cmbRefForm.SelectedIndex	= (int)PrgSub.htbFormToLstIdx[PrgSub.strIdxToForm[intFormat]];
						}
						else
						{
							// Formats at or above PrgSub.intFormGroupIdx leave the combo
							// unselected.
							cmbRefForm.SelectedIndex	= -1;
						}
					}
					else
					{
						cmbRefForm.SelectedIndex		= -1;
						switch(PrgEnv.intLanguage)
						{
							case 0:		// 英語
								MessageBox.Show("It is an uncertain file.");
								break;
							case 1:		// 日本語
								MessageBox.Show("不明なファイルです。");
								break;
							case 2:		// 中国語
								MessageBox.Show("这是不明的文件。");
								break;
							case 3:		// 韓国語
								MessageBox.Show("불명한 파일입니다.");
								break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// タイマー
		/// </summary>
		private void timOptTab_Tick(object sender, System.EventArgs e)
		{
			try
			{
				int		i;
				string	strBuf;
				ArrayList	arlBuf	= new System.Collections.ArrayList();
				// Each tick does nothing until PrgSub.intThreadPrc reaches at least 90 and
				// Convert.bolConvAlive is false.
				if(PrgSub.intThreadPrc >= 90 && Convert.bolConvAlive == false)
				{
					// The timer is stopped before the follow-up work, so the completion steps run
					// once per button press.
					timOptTab.Enabled			= false;

					// ネットリストアフタースレッドを起動
					PrgSub.NetListToObjAfter();

					// Only the exact value 90 fills the list; a higher value skips the fill and
					// leaves intThreadPrc unchanged.
					if(PrgSub.intThreadPrc == 90)
					{
						// 参照ファイルのネット名をリストに表示
						arlBuf					= (ArrayList)PrgSub.arlObjNetLineWork.Clone();

						lbxNets.Items.Clear();
						for(i=0; i<arlBuf.Count; i++)
						{
							strBuf				= (string)arlBuf[i];
							string[]	strWords= strBuf.Split(',');
							if(strWords.Length >= 2)
							{
								lbxNets.Items.Add(strWords[0]);
							}
						}
						// The shared progress value is set back to 0 once the nets are listed.
						PrgSub.intThreadPrc		= 0;
					}

					// メッセージのウインドウクローズ
					if(PrgSub.bolDlgMsg == true)
					{
						// The message window is closed only when PrgSub.bolDlgMsg reports it as
						// open.
						PrgSub.dlgMsg.Close();
					}
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// ネット名のヘッダー
		/// </summary>
		private void txtUntHeader_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A space marks "no bad character". ',' is tested after '+', so text containing
				// both reports ','.
				char	chrBuf		= ' ';

				if(txtUntHeader.Text.IndexOf('+') >= 0)
				{
					chrBuf		= '+';
				}
				if(txtUntHeader.Text.IndexOf(',') >= 0)
				{
					chrBuf		= ',';
				}

				if(chrBuf != ' ')
				{
					// This only warns; the characters stay in the box until btnOk_Click removes
					// them. An unknown language value shows nothing.
					switch(PrgEnv.intLanguage)
					{
						case 0:		// 英語
							MessageBox.Show("Character of \"" + chrBuf + "\" cannot be input.");
							break;
						case 1:		// 日本語
							MessageBox.Show("「" + chrBuf + "」という文字は入力できません。");
							break;
						case 2:		// 中国語
							MessageBox.Show("「" + chrBuf + "」的文字不能输入。");
							break;
						case 3:		// 韓国語
							MessageBox.Show("「" + chrBuf + "」라고 하는 문자는 입력할 수 없습니다.");
							break;
					}
				}
			}
			catch
			{
			}
		}
	}
}
