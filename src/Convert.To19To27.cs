/*
 * Converts the shared parts list and net list into several netlist text formats, with one static
 * method per format. Each method clones PrgSub.arlObjPartsLine (comma-separated rows of reference,
 * type and an optional value) and PrgSub.arlObjNetLine (a net name followed by reference.pin
 * entries). It sorts the clones when PrgEnv.bolNetSort is set, then rebuilds
 * PrgSub.arlConvPartsLine and/or PrgSub.arlConvLine. Any exception keeps the partial output and
 * stores a per-method code in PrgSub.intErrorTrap. Every path, including the early returns after a
 * failed width lookup, ends by clearing bolConvAlive.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Smart_NET
{
	//-------------------------------------------------------------
	//	PCB CAD 変換クラス
	//-------------------------------------------------------------
	partial class Convert
	{ 
		//-------------------------------------------------------------
		//	PADS 2007 変換
		//-------------------------------------------------------------
		public static void ConvTo19a()
		{
		    // Any exception inside, such as a null or non-string row in the cloned lists, is
		    // swallowed and reported only through intErrorTrap = 12120. Lines already added stay
		    // in the output.
		    try
		    {
				string		st;
				int			i, j;
				string		s;
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();
				string[]	strAry;
				string[]	strAry2;

				// Both output lists are emptied first so rows from an earlier conversion are not
				// mixed into this one.
				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				// ArrayList.Clone is shallow, so the sort below reorders only these working copies
				// and leaves the shared source lists in their original order.
				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//部品リスト配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 1, 3, 2 );
					NetSort( ref arl2 );
				}

				//部品リスト
				for( i=0; i<arl1.Count; i++ )
				{	//ヘッダ行出力
					// The format header and *PART* are written only before the first row, so an
					// empty parts list produces just *END*. Format numbers 19 and 10004 give
					// *PADS*, 60 and 90 give *PADS-PCB*, 59 gives *PADS2000*, and any other number
					// gives no format header.
					if( i == 0 )
					{	switch( PrgSub.intFormExNo )
						{	case 19:
							case 10004:						PrgSub.arlConvPartsLine.Add( "*PADS*" );		break;
							case 60:
							case 90:						PrgSub.arlConvPartsLine.Add( "*PADS-PCB*" );	break;
							case 59:						PrgSub.arlConvPartsLine.Add( "*PADS2000*" );	break;
							default:						break;
						}
						PrgSub.arlConvPartsLine.Add( "*PART*" );
					}
				
					//部品リスト設定
					st = (string)arl1[i];
					// Rows with fewer than two fields are dropped. The value is appended only when
					// there are exactly three fields, so a two-field row R1,1608 becomes "R1 "
					// with a trailing space. The type field is never written here.
					strAry = st.Split( ',' );
					if( strAry.Length >= 2 )
					{	s = strAry[0] + " ";						//部品記号
						if( strAry.Length == 3 )		s += strAry[2];	//固定値
						PrgSub.arlConvPartsLine.Add( s );
					}
				}
				PrgSub.arlConvPartsLine.Add( "*END*" );	 	//終了行

				//接続データ変換
				for( j=0; j<arl2.Count; j++ )
				{	//ヘッダ行出力
					if( j == 0 )
					{	switch( PrgSub.intFormExNo )
						{	case 19:
							case 10004:						PrgSub.arlConvLine.Add( "*PADS*" );		break;
							case 60:
							case 90:						PrgSub.arlConvLine.Add( "*PADS-PCB*" );	break;
							case 59:						PrgSub.arlConvLine.Add( "*PADS2000*" );	break;
							default:						break;
						}
						PrgSub.arlConvLine.Add( "*NET*" );
					}

					//接続データ設定(to PADS2007)
					st = (string)arl2[j];
					// Net rows are not length-checked: a row holding only a name still yields its
					// *SIGNAL* line, with no pin lines after it.
					strAry2 = st.Split( ',' );

					//*SIGNAL* NETNAME
					s = "*SIGNAL* " + strAry2[0];
					PrgSub.arlConvLine.Add( s );
					//PIN
					s = "";
					// Pins are copied as written, dot included, five per line. When (i-1)%5 is
					// zero the pending line is flushed and a new one started, so seven pins give
					// one line with pins 1-5 and one with pins 6-7. The last partial line is
					// flushed after the loop.
					for( i=1; i< strAry2.Length; i++ )
					{	if( ( (i-1) % 5 ) == 0 )
						{	if( s!= "" )	PrgSub.arlConvLine.Add( s );
							s = strAry2[i];
						}
						else
						{	s += " ";
							s += strAry2[i];
						}
					}
					if( s!= "" )	PrgSub.arlConvLine.Add( s );
				}
				PrgSub.arlConvLine.Add( "*END*" );	 	//終了行
			}
			catch
			{	PrgSub.intErrorTrap = 12120;
			}
			// Reached after success or after a caught exception, so the caller sees bolConvAlive
			// false either way.
			bolConvAlive = false;
		}

		//-------------------------------------------------------------
		//	PADS 2007 変換 - 別方式
		//-------------------------------------------------------------
		public static void ConvTo19b()
		{	
		    // Same conversion as ConvTo19a, with the same error code 12120. Parts and nets both go
		    // into arlConvLine, and arlConvPartsLine is only cleared and stays empty.
		    try
		    {
				string		st;
				int			i, j;
				string		s;
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();
				string[]	strAry;
				string[]	strAry2;

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//部品リスト配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 1, 3, 2 );
					NetSort( ref arl2 );
				}

				//部品リスト
				for( i=0; i<arl1.Count; i++ )
				{	//ヘッダ行出力
					if( i == 0 )
					{	switch( PrgSub.intFormExNo )
						{	case 19:
							case 10004:						PrgSub.arlConvLine.Add( "*PADS*" );		break;
							case 60:
							case 90:						PrgSub.arlConvLine.Add( "*PADS-PCB*" );	break;
							case 59:						PrgSub.arlConvLine.Add( "*PADS2000*" );	break;
							default:						break;
						}
						PrgSub.arlConvLine.Add( "*PART*" );
					}
				
					//部品リスト設定
					st = (string)arl1[i];
					strAry = st.Split( ',' );
					if( strAry.Length >= 2 )
					{	s = strAry[0] + " ";						//部品記号
						if( strAry.Length == 3 )		s += strAry[2];	//固定値
						PrgSub.arlConvLine.Add( s );
					}
				}
				// A blank line, not *END*, separates the parts from the nets. The *NET* section
				// below gets no format header of its own.
				PrgSub.arlConvLine.Add( "" );	 						//ブランク行

				//接続データ変換
				for( j=0; j<arl2.Count; j++ )
				{	//ヘッダ行出力
					if( j == 0 )	PrgSub.arlConvLine.Add( "*NET*" );

					//接続データ設定(to PADS2007)
					st = (string)arl2[j];
					strAry2 = st.Split( ',' );

					//*SIGNAL* NETNAME
					s = "*SIGNAL* " + strAry2[0];
					PrgSub.arlConvLine.Add( s );
					//PIN
					s = "";
					for( i=1; i< strAry2.Length; i++ )
					{	if( ( (i-1) % 5 ) == 0 )
						{	if( s!= "" )	PrgSub.arlConvLine.Add( s );
							s = strAry2[i];
						}
						else
						{	s += " ";
							s += strAry2[i];
						}
					}
					if( s!= "" )	PrgSub.arlConvLine.Add( s );
				}
				PrgSub.arlConvLine.Add( "*END*" );	 	//終了行
			}
			catch
			{	PrgSub.intErrorTrap = 12120;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	P-CAD(ALT) 出力
		//-------------------------------------------------------------
		public static void ConvTo20()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s;
				string		s1 = "";
				string		s2 = "";
				int			intPartsMaxLen = 0;		//部品名欄の表示幅
				int			intNetMaxLen = 0;		//ネット欄の表示幅
				int			intPartsRefMaxLen = 0;
				int			intNameMaxLen = 0;
				int			intPinMaxLen = 0;
				int			intPinNoMaxLen = 0;
				ArrayList	arl5 = new ArrayList();
				ArrayList	arl6 = new ArrayList();
				string[]	strAry;

				// Only arlConvLine is rebuilt; arlConvPartsLine is not touched by this format.
				PrgSub.arlConvLine.Clear();

				arl5 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl6 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl5, 2, 1, 0 );
					NetSort( ref arl6 );
				}

				//ヘッダ部作成
				PrgSub.arlConvLine.Add( "%" );
				// The header names the destination file and stamps the current local time as
				// yyyy-MM-dd HH:mm:ss.
				s = "% " + PrgSub.strDstFileName + "  P-CAD(ALT) NetList Format";
				PrgSub.arlConvLine.Add( s );
				s = "%   ";
				s += System.DateTime.Now.ToString( "yyyy" );	s += "-";
				s += System.DateTime.Now.ToString( "MM" );		s += "-";
				s += System.DateTime.Now.ToString( "dd" );		s += " ";
				s += System.DateTime.Now.ToString( "HH" );		s += ":";
				s += System.DateTime.Now.ToString( "mm" );		s += ":";
				s += System.DateTime.Now.ToString( "ss" );
				PrgSub.arlConvLine.Add( s );
				PrgSub.arlConvLine.Add( "%" );
				PrgSub.arlConvLine.Add( " " );
				PrgSub.arlConvLine.Add( "BOARD =  ;" );
				PrgSub.arlConvLine.Add( " " );

				//部品名欄の表示幅取得
				if( !PartsNameMaxLen( ref intPartsMaxLen, ref intPartsRefMaxLen, ref intNameMaxLen ) )
				{	bolConvAlive = false;	return;		}

				//部品リスト作成
				s = "";
				for( i=0; i< arl5.Count; i++ )
				{	//ヘッダ行出力
					if( i == 0 )	PrgSub.arlConvLine.Add( "PARTS" );
				
					//部品リスト設定
					st = (string)arl5[i];
					strAry = st.Split( ',' );
					
					// Consecutive rows with the same type (field 1) merge into one line " TYPE =
					// R1, R2;". Rows of one type that are not adjacent therefore produce separate
					// lines. A change of type closes the pending line with a semicolon.
					if( strAry.Length >= 2 )
					{	if(s2 != strAry[1])
						{	//データ行書き込み
							if( s != "" )
							{	s += ";";
								PrgSub.arlConvLine.Add( s );
							}
							s2 = strAry[1];
							s =" " + strAry[1].PadRight( intPartsRefMaxLen );	//部品型名
							s += " = ";	s += strAry[0];						//部品記号
						}
						else
						{
							// Once the line reaches 70 characters it is emitted without a
							// semicolon. It continues on a line indented by spaces past the type
							// column, s1 being empty. The check runs before appending, so a line
							// can run past 70 by one entry.
							if( s.Length >= 70 )
							{	PrgSub.arlConvLine.Add( s );
								s =" " + s1.PadRight( intPartsRefMaxLen );	//スペース
								s += "   ";
							}
							s += ", ";	s += strAry[0];							//部品記号
						}
					}
				}
				// Flushes the last group; its semicolon ends the PARTS section.
				if( s != "" )
				{	s += ";";
					PrgSub.arlConvLine.Add( s );
				}

				//ネット名欄の表示幅取得
				if( !NetNameMaxLen( ref intNetMaxLen, ref intPinMaxLen, ref intPinNoMaxLen ) )
				{	bolConvAlive = false;	return;		}

				//接続データ変換
				for( j=0; j<arl6.Count; j++ )
				{	//ヘッダ行出力
					if( j == 0 )
					{	PrgSub.arlConvLine.Add( "" );
						PrgSub.arlConvLine.Add( "NETS" );
					}

					//接続データ設定
					st = (string)arl6[j];
					strAry = st.Split( ',' );

					// Each net becomes " NAME = U1/3 R2/1 ...". The last dot splits reference from
					// pin, and an entry with no dot or a trailing dot is dropped. Wrapped lines
					// are indented by the name column plus two spaces, which lines up with the
					// text after " =".
					if( strAry.Length >= 2 )
					{	s = " " + strAry[0].PadRight( intNetMaxLen ) + " =";
						for( i=1; i< strAry.Length; i++ )
						{	if( s.Length >= 70 )
							{	PrgSub.arlConvLine.Add( s );
								s =" " + s1.PadRight( intNetMaxLen ) + "  ";	//スペース
							}
							string f = strAry[i];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
							s += " " + f.Substring(0, dot) + "/" + f.Substring(dot + 1);
							}

						}
						PrgSub.arlConvLine.Add( s );
					}
				}
				// %END closes the file even with no nets, in which case the NETS header was never
				// written.
				PrgSub.arlConvLine.Add( "%END" );	 	//フッタ

			}
			catch
			{	PrgSub.intErrorTrap = 12121;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	WireList 出力
		//-------------------------------------------------------------
		public static void ConvTo21()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s, s1 = "";
				int			intNetMaxLen = 0;		//ネット欄の表示幅
				int			intPinMaxLen = 0;
				int			intPinNoMaxLen = 0;
				ArrayList	arl = new ArrayList();
				string[]	strAry;

				// Only the net list is converted; there is no parts section, header or footer.
				PrgSub.arlConvLine.Clear();

				arl = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	NetSort( ref arl );
				}

				//ネット名欄の表示幅取得
				if( !NetNameMaxLen( ref intNetMaxLen, ref intPinMaxLen, ref intPinNoMaxLen ) )
				{	bolConvAlive = false;	return;		}

				//接続データ変換
				for(j =0; j<arl.Count; j++ )
				{	//接続データ設定
					st = (string)arl[j];
					strAry = st.Split( ',' );

					// Each pin becomes REF-PIN padded to intPinMaxLen + intPinNoMaxLen + 1
					// characters (the extra one for the dash), plus a space, so pins form columns.
					// With widths 4 and 3, U1.3 is written as "U1-3" padded to eight characters,
					// then a space.
					if( strAry.Length >= 2 )
					{	s = "  " + strAry[0].PadRight( intNetMaxLen ) + " ";
						for(i =1; i<strAry.Length; i++ )
						{	if( s.Length >= 70 )
							{	PrgSub.arlConvLine.Add( s );
								s ="  " + s1.PadRight( intNetMaxLen ) + " ";
							}
							string f = strAry[i];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
							s +=	(f.Substring(0, dot) + "-" + f.Substring(dot + 1))
									.PadRight(intPinMaxLen + intPinNoMaxLen + 1)
									+ " ";
							}
						}
						PrgSub.arlConvLine.Add( s );
					}
				}
			}
			catch
			{	PrgSub.intErrorTrap = 12122;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	OrCAD Connection 出力
		//-------------------------------------------------------------
		public static void ConvTo22()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s = "";
				string		s1 = "";
				string		s2 = "";
				string		s3;
				ArrayList	arl5 = new ArrayList();
				ArrayList	arl6 = new ArrayList();
				string[]	strAry;

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();
				arl5 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl6 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl5, 2, 3, 1 );
					NetSort( ref arl6 );
				}

				//部品リスト作成
				for( i=0; i< arl5.Count; i++ )
				{	
					//部品リスト設定
					st = (string)arl5[i];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{
						//部品型名が同じならば連続書き込み
						if( strAry.Length == 3 )	s3 = strAry[2];
						else						s3 = "";
						
						// Rows are grouped while both type and value match the previous row; a
						// two-field row counts as having an empty value. Each group is one
						// unbounded line "TYPE;VALUE;R1,R2,R3".
						if( ( s2 != strAry[1] ) || ( s1 != s3 ) )
						{	//データ行書き込み
							if( s != "" )	PrgSub.arlConvPartsLine.Add( s );
							s2 = strAry[1];
							s1 = s3;
							s  = strAry[1];				//部品型名
							s += ";";	s += s3;		//固定値
							s += ";";	s += strAry[0];	//部品記号
						}
						else
						{
							s += ",";
							s += strAry[0];
						}
					}
				}
				// Flushes the last group after the loop.
				if( s != "" )	PrgSub.arlConvPartsLine.Add( s );

				//接続データ変換
				for( j=0; j<arl6.Count; j++ )
				{	//接続データ設定
					st = (string)arl6[j];
					strAry = st.Split( ',' );
					
					// Nets become "NAME;U1^3,R2^1,..." with five pins per line. A line ends in a
					// comma when more pins follow, and continuation lines start with one space. So
					// six pins give "N;U1^1,U1^2,U1^3,U1^4,U1^5," and " U1^6".
					if( strAry.Length >= 2 )
					{	s = strAry[0];	//ネット名
						s += ";";
						for( i=1; i< strAry.Length; i++ )
						{	if( ( (i-1) % 5 ) == 0 )
							{	if( i != 1 )
								{	PrgSub.arlConvLine.Add( s );
									s =" ";
								}
							}
							string f = strAry[i];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
							s += f.Substring(0, dot) + "^" + f.Substring(dot + 1);
							}
							// The line is emitted when the last field is reached. A blank line
							// follows each net except when this is the last row of the net list;
							// that check counts skipped rows too.
							if( (i+1) < strAry.Length )
							{	s += ",";
							}
							else
							{	PrgSub.arlConvLine.Add( s );
								if( (j+1) < arl6.Count )
								{	PrgSub.arlConvLine.Add( "" );
								}
							}
						}
					}
				}
			}
			catch
			{	PrgSub.intErrorTrap = 12123;
			}
			bolConvAlive = false;
		}

		//-------------------------------------------------------------
		//	PCAD 変換 - Partlist1
		//-------------------------------------------------------------
		public static void ConvTo23()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s;						//Connect領域
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();
				string[]	strAry;
				string[]	strAry2;

				// Parts and nets both go to arlConvLine as blocks with one value per line.
				PrgSub.arlConvLine.Clear();

				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 1, 2, 3 );
					NetSort( ref arl2 );
				}

				//部品リスト変換
				for( i=0; i<arl1.Count; i++ )
				{	st = (string)arl1[i];
					strAry = st.Split( ',' );

					// Each part with at least two fields becomes a seven-line block: [, reference,
					// type, value (the third field if any, otherwise empty), two empty lines, ].
					if( strAry.Length >= 2 )
					{	PrgSub.arlConvLine.Add( "[" );
						PrgSub.arlConvLine.Add( strAry[0] );		//部品記号
						PrgSub.arlConvLine.Add( strAry[1] );		//型名
						if( strAry.Length >= 3 )
							PrgSub.arlConvLine.Add( strAry[2] );	//固定値
						else
							PrgSub.arlConvLine.Add( "" );
						PrgSub.arlConvLine.Add( "" );			//バリュー
						PrgSub.arlConvLine.Add( "" );			//デバイスパス
						PrgSub.arlConvLine.Add( "]" );
					}
				}

				//接続データ変換
				for( i=0; i<arl2.Count; i++ )
				{	st = (string)arl2[i];
					strAry2 = st.Split( ',' );
					// Every net row, whatever its length, becomes a block: (, the name, one
					// REF-PIN line per entry split at the last dot, ). Entries without a usable
					// dot are dropped, so U1.3 gives U1-3 but U13 gives nothing.
					PrgSub.arlConvLine.Add( "(" );
					for( j=0; j<strAry2.Length; j++ )
					{	if( j==0 )
						{	PrgSub.arlConvLine.Add( strAry2[j] );
						}
						else
						{	string f = strAry2[j];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
							s = f.Substring(0, dot) + "-" +  f.Substring(dot + 1);
							PrgSub.arlConvLine.Add( s );
							}
						}
					}
					PrgSub.arlConvLine.Add( ")" );
				}
			}
			catch
			{	PrgSub.intErrorTrap = 12124;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	Protel-Schematic(NCA) 変換
		//-------------------------------------------------------------
		public static void ConvTo24()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s;						//Connect領域
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();
				string[]	strAry;
				string[]	strAry2;

				PrgSub.arlConvLine.Clear();

				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 1, 2, 3 );
					NetSort( ref arl2 );
				}

				// A single version line comes first, then one bracketed block per part and one
				// parenthesised block per net.
				PrgSub.arlConvLine.Add( "PROTEL NETLIST 2.0" );

				//部品リスト変換
				for( i=0; i<arl1.Count; i++ )
				{	st = (string)arl1[i];
					strAry = st.Split( ',' );

					// Part blocks alternate key and value lines. DESIGNATOR takes the reference
					// and FOOTPRINT takes field 1. PARTTYPE takes the value only when exactly
					// three fields are present, and DESCRIPTION is left empty.
					if( strAry.Length >= 2 )
					{	PrgSub.arlConvLine.Add( "[" );
						PrgSub.arlConvLine.Add( "DESIGNATOR" );		//部品記号
						PrgSub.arlConvLine.Add( strAry[0] );		//部品記号
						PrgSub.arlConvLine.Add( "FOOTPRINT" );		//形名
						PrgSub.arlConvLine.Add( strAry[1] );		//形名
						PrgSub.arlConvLine.Add( "PARTTYPE" );		//型名
						if( strAry.Length == 3 )
							PrgSub.arlConvLine.Add( strAry[2] );	//固定値
						else
							PrgSub.arlConvLine.Add( "" );
						PrgSub.arlConvLine.Add( "DESCRIPTION" );	//説明
						PrgSub.arlConvLine.Add( "" );
						// Sixteen Part Field entries set to * and eight empty LIBRARYFIELD entries
						// follow, so every part block is 58 lines long.
						for( j=1; j<=16; j++ )
						{	PrgSub.arlConvLine.Add( "Part Field " + j );
							PrgSub.arlConvLine.Add( "*" );
						}
						for( j=1; j<=8; j++ )
						{	PrgSub.arlConvLine.Add( "LIBRARYFIELD" + j );
							PrgSub.arlConvLine.Add( "" );
						}
						PrgSub.arlConvLine.Add( "]" );
					}
				}

				//接続データ変換
				for( i=0; i<arl2.Count; i++ )
				{	st = (string)arl2[i];
					strAry2 = st.Split( ',' );
					// Net blocks follow the same layout as ConvTo23: the name, then REF-PIN lines
					// split at the last dot.
					PrgSub.arlConvLine.Add( "(" );
					for( j=0; j<strAry2.Length; j++ )
					{	if( j==0 )
						{	PrgSub.arlConvLine.Add( strAry2[j] );
						}
						else
						{	string f = strAry2[j];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
								s = f.Substring(0, dot) + "-" +  f.Substring(dot + 1);
								PrgSub.arlConvLine.Add( s );
							}
						}
					}
					PrgSub.arlConvLine.Add( ")" );
				}
			}
			catch
			{	PrgSub.intErrorTrap = 12125;
			}
			bolConvAlive = false;
		}

		//-------------------------------------------------------------
		//	PCAD 変換２
		//-------------------------------------------------------------
		public static void ConvTo25()
		{	
		    try
		    {
				string		st;
				int			i, j;
				int			k;
				string		s = "";
				string		s1 = "";
				string		s2 = "";
				string		s3;						//Connect領域
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();
				string[]	strAry;

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 2, 3, 1 );
					NetSort( ref arl2 );
				}

				//部品リスト作成
				PrgSub.arlConvPartsLine.Add( "$DEF" );	 	//先頭行

				// k counts the references on the current parts line.
				k=0;
				for( i=0; i< arl1.Count; i++ )
				{	//部品リスト設定
					st = (string)arl1[i];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{	if( strAry.Length == 3 )	s3 = strAry[2];
						else						s3 = "";
						
						// A new line starts when type or value changes, or when eight references
						// are already on the line. Lines read "TYPE:, RFL:, VALUE:, :, :, R1, R2;"
						// and a split group repeats its prefix. So ten matching parts give one
						// line with eight references and one with two.
						if( ( s2 != strAry[1] ) || ( s1 != s3 ) || ( k>=8 ) )
						{	//データ行書き込み
							if( s != "" )
							{	s += ";";
								PrgSub.arlConvPartsLine.Add( s );
							}
							s2 = strAry[1];
							s1 = s3;
							s  = strAry[1];			//部品型名
							s += ":, RFL:, ";
							s += s3;				//固定値
							s += ":, :, :, ";
							s += strAry[0];			//部品記号
							k=1;
						}
						else
						{	s += ", ";
							s += strAry[0];
							k++;
						}
					}
				}
				if( s != "" )
				{	s += ";";
					PrgSub.arlConvPartsLine.Add( s );
				}
				PrgSub.arlConvPartsLine.Add( "$END" );	 	//終了行

				//接続データ変換
				PrgSub.arlConvLine.Add( "$NET" );	 	//先頭行

				for( j=0; j<arl2.Count; j++ )
				{	//接続データ設定
					st = (string)arl2[j];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{
						// Nets named exactly VCC or GND get a $VCC or $GND marker line before
						// them; the comparison is case-sensitive.
						if( strAry[0] == "VCC" )	PrgSub.arlConvLine.Add( "$VCC" );	//ヘッダ行
						if( strAry[0] == "GND" )	PrgSub.arlConvLine.Add( "$GND" );	//ヘッダ行

						s = "\t" + strAry[0] + ":,";	//ネット名
						// Pins keep their dot and are written eight per line, comma-separated,
						// with continuation lines starting with two tabs and a space. Nine pins
						// give one line of eight ending in a comma and one line of one ending in a
						// semicolon.
						for( i=1; i< strAry.Length; i++ )
						{	if( ( (i-1) % 8 ) == 0 )
							{	if( i != 1 )
								{	PrgSub.arlConvLine.Add( s );
									s ="\t\t ";
								}
							}
							s += " ";
							s += strAry[i];

							if( (i+1) < strAry.Length )
							{	s += ",";
							}
							else
							{	s += ";";
								PrgSub.arlConvLine.Add( s );
							}
						}
					}
				}
				PrgSub.arlConvLine.Add( "$END" );	 	//終了行
			}
			catch
			{	PrgSub.intErrorTrap = 12126;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	Mentor Graphics MiniFab 変換
		//-------------------------------------------------------------
		public static void ConvTo26()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s;
				int			intPartsMaxLen = 0;		//部品名欄の表示幅
				int			intNetMaxLen = 0;		//ネット名欄の表示幅
				int			intPartsRefMaxLen = 0;
				int			intNameMaxLen = 0;
				int			intPinMaxLen = 0;
				int			intPinNoMaxLen = 0;
				string		strSpace = "";
				ArrayList	arl1 = new ArrayList();
				ArrayList	arl2 = new ArrayList();	
				string[]	strAry;

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				arl1 = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arl2 = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//部品リスト配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arl1, 2, 3, 1 );
					NetSort( ref arl2 );
				}

				//部品名欄の表示幅取得
				if( !PartsNameMaxLen( ref intPartsMaxLen, ref intPartsRefMaxLen, ref intNameMaxLen ) )
				{	bolConvAlive = false;	return;		}

				//部品リスト作成
				PrgSub.arlConvPartsLine.Add( " COMPONENTS" );

				for( i=0; i<arl1.Count; i++ )
				{	//部品リスト設定
					st = (string)arl1[i];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{
						// Each part is one fixed-column ADD line. A missing value becomes blanks
						// of the value width, so the reference column does not shift.
						s = "ADD " + strAry[1].PadLeft( intPartsRefMaxLen ) + " ";	//部品型名

						if( strAry.Length == 3 )									//固定値
							s = s + strAry[2].PadRight( intNameMaxLen ) + " ";
						else
							s = s + strSpace.PadRight( intNameMaxLen ) + " ";

						s = s + strAry[0].PadRight( intPartsMaxLen ) + " CANCEL ";	//部品記号
						PrgSub.arlConvPartsLine.Add( s );
					}
				}
				PrgSub.arlConvPartsLine.Add( "END" );	 	//終了行

				//ネット名欄の表示幅取得
				if( !NetNameMaxLen( ref intNetMaxLen, ref intPinMaxLen, ref intPinNoMaxLen ) )
				{	bolConvAlive = false;	return;		}

				//接続データ作成
				PrgSub.arlConvLine.Add( " NETLIST" );
				PrgSub.arlConvLine.Add( " NAME" );

				// StrLen is the digit count of the net row total and sets the width of
				// right-aligned net numbers. With 120 rows, net 7 is written as "  7".
				int c;
				c = arl2.Count;
				string tmp = c.ToString();
				int StrLen = tmp.Length;

				//データ行
				for( i=0; i<arl2.Count; i++ )
				{	st = (string)arl2[i];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{	int count;
						// Numbers come from the row index, so both passes give a net the same
						// number, and a skipped short row leaves a gap.
						count = i + 1;	
						s = " " + count.ToString().PadLeft(StrLen) + " " + strAry[0];	// ネット名
						PrgSub.arlConvLine.Add( s );
					}
				}
				PrgSub.arlConvLine.Add( " CANCEL" );
				
				for( i=0; i<arl2.Count; i++ )
				{	st = (string)arl2[i];
					strAry = st.Split( ',' );
					
					if( strAry.Length >= 2 )
					{	int count;
						count = i + 1;
						s = "  " + count.ToString().PadLeft(StrLen);
						PrgSub.arlConvLine.Add( s );
						s = "";
						for( j=1; j<strAry.Length; j++ )
						{	string[] strPin;
							// Unlike the other formats, pins are split on every dot, and only
							// entries with exactly one dot are written. The reference is padded
							// right and the pin padded left.
							strPin = strAry[j].Split( '.' );
							if( strPin.Length == 2 )
							{	if( s.Length >= 70 )
								{	s += " $";
									PrgSub.arlConvLine.Add( s );
									s = "";
								}
								s = s + " " + strPin[0].PadRight( intPinMaxLen ) + " " + strPin[1].PadLeft( intPinNoMaxLen );	// 部品記号 + ピン名
							}
						}
						// Each net block is its number line, its pin lines and a CANCEL line. END
						// after the loop closes the section.
						if( s != "" )	PrgSub.arlConvLine.Add( s );
						PrgSub.arlConvLine.Add( " CANCEL" );
					}
				}
				PrgSub.arlConvLine.Add( " END" );	 		//フッタ

			}
			catch
			{	PrgSub.intErrorTrap = 12127;
			}
			bolConvAlive = false;
		}
		
		//-------------------------------------------------------------
		//	WireWrap 出力
		//-------------------------------------------------------------
		public static void ConvTo27()
		{	
		    try
		    {
				string		st;
				int			i, j;
				string		s;
				ArrayList	arlLinePar = new ArrayList(); 
				ArrayList	arlLine = new ArrayList();
				string[]	strAry;

				PrgSub.arlConvPartsLine.Clear();
				PrgSub.arlConvLine.Clear();

				arlLinePar = (ArrayList)PrgSub.arlObjPartsLine.Clone();
				arlLine = (ArrayList)PrgSub.arlObjNetLine.Clone();

				//部品リスト配列のソート
				if( PrgEnv.bolNetSort == true )
				{	PartsSort( ref arlLinePar, 3, 1, 2 );
					NetSort( ref arlLine );
				}

				//部品リスト行作成
				for( i=0; i<arlLinePar.Count; i++ )
				{	//部品リスト設定
					st = (string)arlLinePar[i];
					strAry = st.Split( ',' );

					// Each part with at least two fields becomes six lines and a blank. These are
					// *PARTS, LIB-NAME with the third field if present, NUMBER with the reference,
					// a fixed layer line, NAME with field 1, and MOUNT.
					if( strAry.Length >= 2 )
					{	PrgSub.arlConvPartsLine.Add( "*PARTS" );							//ヘッダ

						s = "LIB-NAME        ";
						if( strAry.Length == 3 )
							s += strAry[2];		//LIB-NAME
						PrgSub.arlConvPartsLine.Add( s );

						s = "NUMBER  " + strAry[0];											//部品記号
						PrgSub.arlConvPartsLine.Add( s );

						PrgSub.arlConvPartsLine.Add( "LAYER   TOP PATT" );					//固定値(レイヤ)

						s = "NAME    " + strAry[1];											//部品形
						PrgSub.arlConvPartsLine.Add( s );

						// MOUNT numbers come from the row index, skipped rows included: row 0
						// gives "MOUNT    0 0" and row 3 gives "MOUNT   -3 3".
						if(i ==0)	s = "MOUNT    " + i + " " + i;							//固定値(実装手法)
						else		s = "MOUNT   -" + i + " " + i;							//固定値(後付部品)
						PrgSub.arlConvPartsLine.Add( s );

						PrgSub.arlConvPartsLine.Add( "" );									//ブランク行
					}
				}

				//Connect部作成
				for( i=0; i<arlLine.Count; i++ )
				{	//接続データ設定
					st = (string)arlLine[i];
					strAry = st.Split( ',' );
					
					// Each net becomes a "*NET NAME ON ON" header and one "REF PIN" line per entry
					// split at the last dot. Entries without a usable dot are dropped.
					if( strAry.Length >= 2 )
					{	s = "*NET " + strAry[0] + " ON ON";		//ヘッダ行
						PrgSub.arlConvLine.Add( s );
						for( j=1; j<strAry.Length; j++ )		//部品ピン
						{	string f = strAry[j];
							int dot = f.LastIndexOf('.');
							if(dot >= 0 && dot < f.Length - 1)
							{
							s = f.Substring(0, dot) + " " + f.Substring(dot + 1);
							PrgSub.arlConvLine.Add( s );
							}
						}
					}
				}
			}
			catch
			{	PrgSub.intErrorTrap = 12128;
			}
			bolConvAlive = false;
		}
	}
}
