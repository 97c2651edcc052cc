/*
 * Summarizes parsed net lists as part and pin statistics, writes a converted net list file, and
 * prepares two files for comparison. The read summaries walk PrgSub's net line lists and take each
 * part's highest pin number. PinNumProcSortByKey turns those numbers into a sorted histogram, and
 * the totals go into the source, compare-1 or compare-2 info text box. NetListConv1 runs the
 * license, pin option, error log and pin checks and returns false to stop; NetListConv2 writes the
 * file and reports the pin changes. NetListComp1 and NetListComp2 prepare each compare file and
 * store their pin change lists in Compare, and NetListComp starts the log and CSV writer threads
 * and shows frmComp. All steps share state through static fields of PrgSub, PrgEnv, Compare and
 * Convert, above all PrgSub.strPinNum, which each prepare step resets before use.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Resources;
using System.Text;

namespace Smart_NET {
public partial class frmMain : System.Windows.Forms.Form
{
  /// <summary>
  /// Builds the summary for the net list in PrgSub.arlObjNetLine. Each entry is a comma-separated
  /// line: the first field is printed as the net name and the rest are part.pin fields. intMode 0
  /// writes to txtSrcFileInfo; any other value writes to txtCmpFileInfo1 and also stores the pin
  /// total in PrgSub.intFile1PinSuu. Output order is totals, then the pin histogram, then one "name
  /// = NPin" line per net.
  /// </summary>
  private void NetListReadAfter(int intMode)
  {
    // Any exception ends the method through the empty catch; the text boxes are assigned only at
    // the end, so they then keep their earlier contents.
    try {
      int intPrtCnt,intCnt;
      string strRcv = "" ;
      StringBuilder strPrtNam = new StringBuilder();
      StringBuilder strPinNum = new StringBuilder();
      // htPin maps each part name to its pin count held as a string; htPinCnt maps a five-digit
      // pin count to the number of parts that have it.
      Hashtable htPin = new Hashtable();
      Hashtable htPinCnt = new Hashtable();
      
      strPrtNam.Remove(0,strPrtNam.Length);
      int intPin;
      int intTotalPin = 0;
      for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjNetLine.Count ; intPrtCnt++) {
        strRcv = (string)PrgSub.arlObjNetLine[intPrtCnt];
        string[] Buf = strRcv.Split(new Char[] {','});
        strPrtNam.Append(Buf[0]);
        strPrtNam.Append(" = ");
        // Every field after the first counts as one pin, with or without a dot: for "N1,U1.3,R2.1"
        // intPin is 2, and the sum of these values is what Total PIN reports.
        intPin = Buf.Length -1;
        strPrtNam.Append(intPin.ToString());
        strPrtNam.Append("Pin\r\n");
        intTotalPin += intPin;
        for (intCnt = 1; intCnt < Buf.Length; intCnt++) {
          // Splitting on '.' gives part name and pin text; a field without a dot is counted in
          // intPin but skipped here, and text after a second dot is ignored.
          string[] Buf2 = Buf[intCnt].Split( new Char[] {'.'});
          if (Buf2.Length >= 2) {
            // For a numeric pin the part keeps the highest pin number seen, so U1.3, then U1.7,
            // then U1.5 leaves "7".
            if (PrgSub.IsDigit1byte(Buf2[1])) {
              if (htPin.Contains(Buf2[0]) == false) {
                htPin[Buf2[0]] = Buf2[1];
              }
              else if (int.Parse((string)htPin[Buf2[0]]) < int.Parse(Buf2[1])) {
                htPin[Buf2[0]] = Buf2[1];
              }
            }
            else {
              // A pin that IsDigit1byte rejects adds one to the stored value instead, so C1.A then
              // C1.B gives 2. Mixing continues from whatever is stored: U1.5 then U1.X gives 6.
              if (htPin.Contains(Buf2[0]) == false) {
                htPin[Buf2[0]] = "1";
              }
              else {
                int intAdd = int.Parse((string)htPin[Buf2[0]]);
                intAdd ++;
                htPin[Buf2[0]] = intAdd.ToString();
              }
            }
          }
        }
      }
      // With no net lines, parts come from PrgSub.arlObjPartsLine: each line with at least three
      // fields adds its first field as a one-pin part, and duplicates are ignored. Total PIN stays
      // 0 in that case.
      if (PrgSub.arlObjNetLine.Count == 0) {
        for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjPartsLine.Count ; intPrtCnt++) {
          strRcv = (string)PrgSub.arlObjPartsLine[intPrtCnt];
          string[] Buf = strRcv.Split(new Char[] {','});
          if (Buf.Length >= 3) {
            if (htPin.Contains(Buf[0]) == false) {
              htPin[Buf[0]] = "1";
            }
          }
        }
      }
      // Pin counts are padded to five digits so the string keys sort in numeric order for counts
      // up to 99999. Example: U1=7, R2=2, C1=2 give "00007"→"1" and "00002"→"2".
      foreach(string strKey in htPin.Keys) { 
        int intTmp = int.Parse((string)htPin[strKey]);
        string strTmp2 = intTmp.ToString("00000");
        if (htPinCnt.Contains(strTmp2) == false) {
          htPinCnt[strTmp2] = "1";
        }
        else {
          int intAdd = int.Parse((string)htPinCnt[strTmp2]);
          intAdd ++;
          htPinCnt[strTmp2] = intAdd.ToString();
        }
      }

      // The Hashtable is copied into a generic dictionary because PinNumProcSortByKey takes
      // Dictionary<string, string>.
      var dict = new Dictionary<string, string>();
      foreach (string strKey in htPinCnt.Keys) { 
        dict[strKey] = (string)htPinCnt[strKey];
      }
      List<KeyValuePair<string, string>> MyList = PinNumProcSortByKey(dict);
      foreach (KeyValuePair<string, string> kvp in MyList) {
        string strTmp = kvp.Key;
        // Parsing the padded key back drops the leading zeros, so "00002" with count 2 prints as
        // "2pin = 2".
        int intTmp = int.Parse(strTmp);
        strPinNum.Append(intTmp.ToString() + "pin = " + htPinCnt[strTmp] + "\r\n") ;
      }

      if (intMode == 0) {
        // Total Parts is the number of distinct part names in htPin, not the number of net lines.
        txtSrcFileInfo.Text = "Total Parts = " + htPin.Count.ToString() + "\r\n";
        txtSrcFileInfo.Text += "Total PIN = " + intTotalPin.ToString() + "\r\n";
        txtSrcFileInfo.Text += strPinNum.ToString();
        txtSrcFileInfo.Text += strPrtNam.ToString();
      }
      else {
        txtCmpFileInfo1.Text = "Total Parts = " + htPin.Count.ToString() + "\r\n";
        txtCmpFileInfo1.Text += "Total PIN = " + intTotalPin.ToString() + "\r\n";
        txtCmpFileInfo1.Text += strPinNum.ToString();
        txtCmpFileInfo1.Text += strPrtNam.ToString();
        // Only this branch records the pin total; mode 0 leaves PrgSub.intFile1PinSuu unchanged.
        PrgSub.intFile1PinSuu = intTotalPin;
      }
    }
    catch {
    }
  }

  /// <summary>
  /// Returns the dictionary's entries as a list sorted by key with string.CompareTo, which is
  /// culture-sensitive. The zero-padded numeric keys built by the read and convert methods come out
  /// in numeric order under this comparison.
  /// </summary>
  static List<KeyValuePair<string, string>> PinNumProcSortByKey(Dictionary<string, string> dict)
  {

    // KeyValuePair の List にコピー
    List<KeyValuePair<string, string>> list = new List<KeyValuePair<string,string>>(dict);

    // ソート比較関数を与えてソート
    // （ラムダ式使用。.NET Framework 2.0 以降なら匿名メソッドでも OK）
    try { 
      // If Sort throws, the empty catch lets the list come back in the dictionary's enumeration
      // order.
      list.Sort((kvp1, kvp2) => { return kvp1.Key.CompareTo(kvp2.Key); });
    }
    catch {
    }
    return list;
  }

  /// <summary>
  /// Runs the same computation as NetListReadAfter over PrgSub.arlObjNetLine2. It always writes
  /// into txtCmpFileInfo2 and stores the total in PrgSub.intFile2PinSuu. Any change to the counting
  /// rules must be repeated here and in NetListConv2, or the three summaries will disagree.
  /// </summary>
  private void NetListReadAfter2() {
    try {
      int intPrtCnt,intCnt;
      string strRcv = "" ;
      StringBuilder strPrtNam = new StringBuilder();
      StringBuilder strPinNum = new StringBuilder();
      Hashtable htPin = new Hashtable();
      Hashtable htPinCnt = new Hashtable();
      
      strPrtNam.Remove(0,strPrtNam.Length);
      int intPin;
      int intTotalPin = 0;
      // Per-net loop with the max-pin and counter rules traced in NetListReadAfter.
      for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjNetLine2.Count ; intPrtCnt++) {
        strRcv = (string)PrgSub.arlObjNetLine2[intPrtCnt];
        string[] Buf = strRcv.Split(new Char[] {','});
        strPrtNam.Append(Buf[0]);
        strPrtNam.Append(" = ");
        intPin = Buf.Length -1;
        strPrtNam.Append(intPin.ToString());
        strPrtNam.Append("Pin\r\n");
        intTotalPin += intPin;
        for (intCnt = 1; intCnt < Buf.Length; intCnt++) {
          string[] Buf2 = Buf[intCnt].Split( new Char[] {'.'});
          if (Buf2.Length >= 2) {
            if (PrgSub.IsDigit1byte(Buf2[1])) {
              if (htPin.Contains(Buf2[0]) == false) {
                htPin[Buf2[0]] = Buf2[1];
              }
              else if (int.Parse((string)htPin[Buf2[0]]) < int.Parse(Buf2[1])) {
                htPin[Buf2[0]] = Buf2[1];
              }
            }
            else {
              if (htPin.Contains(Buf2[0]) == false) {
                htPin[Buf2[0]] = "1";
              }
              else {
                int intAdd = int.Parse((string)htPin[Buf2[0]]);
                intAdd ++;
                htPin[Buf2[0]] = intAdd.ToString();
              }
            }
          }
        }
      }
      if (PrgSub.arlObjNetLine.Count == 0) {
        for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjPartsLine.Count ; intPrtCnt++) {
          strRcv = (string)PrgSub.arlObjPartsLine[intPrtCnt];
          string[] Buf = strRcv.Split(new Char[] {','});
          if (Buf.Length >= 3) {
            if (htPin.Contains(Buf[0]) == false) {
              htPin[Buf[0]] = "1";
            }
          }
        }
      }
      // Same five-digit bucket keys as in NetListReadAfter, sorted afterwards by
      // PinNumProcSortByKey.
      foreach(string strKey in htPin.Keys) { 
        int intTmp = int.Parse((string)htPin[strKey]);
        string strTmp2 = intTmp.ToString("00000");
        if (htPinCnt.Contains(strTmp2) == false) {
          htPinCnt[strTmp2] = "1";
        }
        else {
          int intAdd = int.Parse((string)htPinCnt[strTmp2]);
          intAdd ++;
          htPinCnt[strTmp2] = intAdd.ToString();
        }
      }

      var dict = new Dictionary<string, string>();
      foreach (string strKey in htPinCnt.Keys) { 
        dict[strKey] = (string)htPinCnt[strKey];
      }
      List<KeyValuePair<string, string>> MyList = PinNumProcSortByKey(dict);
      foreach (KeyValuePair<string, string> kvp in MyList) {
        string strTmp = kvp.Key;
        int intTmp = int.Parse(strTmp);
        strPinNum.Append(intTmp.ToString() + "pin = " + htPinCnt[strTmp] + "\r\n") ;
      }

      txtCmpFileInfo2.Text = "Total Parts = " + htPin.Count.ToString() + "\r\n";
      txtCmpFileInfo2.Text += "Total PIN = " + intTotalPin.ToString() + "\r\n";
      txtCmpFileInfo2.Text += strPinNum.ToString();
      txtCmpFileInfo2.Text += strPrtNam.ToString();
      PrgSub.intFile2PinSuu = intTotalPin;
   }
    catch {
    }
  }

  /// <summary>
  /// Runs the checks that come before the converted file is written. Returns true when every check
  /// passes or the user chooses to go on, and false to stop. Each explicit false return re-enables
  /// btnHenkan so the user can try again.
  /// </summary>
  private bool NetListConv1() 
  {
    try {
      // When CheckLicense(0) fails, PrgEnv.intLanguage picks the message: 0 English, 1 Japanese, 2
      // Chinese, 3 Korean. Any other value shows no message but still stops.
      if (PrgSub.CheckLicense(0) == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Only 200 PIN or less can be treated in the trial version.") ;
          break;
        case 1 :
          MessageBox.Show("試用版では200個以下のPINしか扱えません。") ;
          break;
        case 2 :
          MessageBox.Show("试用版只有200个以下的PIN。") ;
          break;
        case 3 :
          MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다.") ;
          break;
        }
        btnHenkan.Enabled = true ;
        return false ;
      }
      // Both pin lists are cleared first because later steps test them for emptiness and
      // NetListConv2 builds its change report from them; values left from an earlier run would be
      // reported again.
      PrgSub.strPinNum = "";
      PrgEnv.strPinNumExc = "";
      if (PrgEnv.bolOptAPinConv) {
        // After mode 1, an empty PrgSub.strPinNum means this option has nothing more to do.
        PrgSub.FormConvAPinToNPin(1);
        if (PrgSub.strPinNum != "") {
          PrgEnv.APinDatSet();
          // PrgSub.strPinNum is shared state. It is set to PrgEnv.strPinNumExc for the mode 2
          // call, then the list from mode 1 is put back so the check and the dialog below see it.
          string strPinConvTemp = PrgSub.strPinNum;
          PrgSub.strPinNum = PrgEnv.strPinNumExc;
          PrgSub.FormConvAPinToNPin(2); 
          PrgSub.strPinNum = strPinConvTemp;
          if (PrgSub.strPinNum != "") {
            // frmPinNum is shown modally with intFileSel 0. If its bolRet is false the conversion
            // stops; otherwise mode 2 runs again after the dialog closes.
            frmPinNum fndPinNum = new frmPinNum();
            fndPinNum.intFileSel = 0;
            fndPinNum.ShowDialog(this);
            if (fndPinNum.bolRet == false) {
              btnHenkan.Enabled = true;
              return (false);
            }
            PrgSub.FormConvAPinToNPin(2); 
          }
        }
      }
      // The message shows the first entry of PrgSub.arlErrorLog as the line reference.
      if (PrgSub.CheckErrorLog() == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Syntax error in original file\n(Line=" + (string)PrgSub.arlErrorLog[0] + ")");
          break;
        case 1 :
          MessageBox.Show("変換するファイルにエラーがあります。\n(行=" + (string)PrgSub.arlErrorLog[0] + ")");
          break;
        case 2 :
          MessageBox.Show("转换的文件有错误。\n(行=" + (string)PrgSub.arlErrorLog[0] + ")");
          break;
        case 3 :
          MessageBox.Show("변환하는 파일에 에러가 있습니다.\n(행=" + (string)PrgSub.arlErrorLog[0] + ")");
          break;
        }
        btnHenkan.Enabled = true ;
        return false;
      }
      // When CheckPin(1) fails, frmErr with intMode 1 asks whether to go on. Cancel stops; any
      // other result continues, and ConnectSameNet(1) runs when PrgSub.intSameNetCnct is 1.
      if (PrgSub.CheckPin(1) == false) {
        frmErr fndErr = new frmErr();
        fndErr.intMode = 1;
        DialogResult intRet = fndErr.ShowDialog(this);
        if (intRet == DialogResult.Cancel) {
          btnHenkan.Enabled = true ;
          return false;
        }
        if (PrgSub.intSameNetCnct == 1) {
          PrgSub.ConnectSameNet(1);
        }
      }
      return true;
    }
    catch {
    }
    // Reached only after an exception, which reports failure to the caller.
    return false;
  }

  /// <summary>
  /// Writes the converted output and reports on it. It stops early on a positive
  /// Convert.intConvStt, asks before overwriting PrgSub.strDstFileName, and calls PrgSub.CnvWrite.
  /// It then shows the converted lines, a summary and a message listing the changed pins.
  /// </summary>
  private void NetListConv2()
  {
    try {
      int intPrtCnt,intCnt;
      bool bolMsgBoxRet = true;
      string strMessageBoxCaption = "";
      string strMessageBoxText = "";
      // Any positive Convert.intConvStt stops the conversion, but only status 1 shows a message,
      // naming Convert.intConvErrLine. Other positive values return with no message, with
      // btnHenkan re-enabled.
      if (Convert.intConvStt > 0 ) {
        if (Convert.intConvStt == 1) {
          switch (PrgEnv.intLanguage) {
          case 0 :
            MessageBox.Show("Because alphabet sign is included in pin number\nin conversion origin, it can not convert.\n(Line=" + Convert.intConvErrLine.ToString() + ")");
            break;
          case 1 :
            MessageBox.Show("変換元のピン番号に英字記号が含まれているため、変換できません。\n(行=" + Convert.intConvErrLine.ToString() + ")" );
            break;
          case 2 :
            MessageBox.Show("因为变换原的大头针号码中包含英文记号，不能变换。\n(行=" + Convert.intConvErrLine.ToString() + ")");
            break;
          case 3 :
            MessageBox.Show("변환원의 핀 번호에 영문기호가 포함되어 있기 위해서, 변환할 수 없습니다.\n(행=" + Convert.intConvErrLine.ToString() + ")");
            break;
          }
        }
        btnHenkan.Enabled = true;
        return;
      }
      // Only an existing destination triggers the Yes/No prompt. Answering No sets bolMsgBoxRet
      // false, which skips the write and shows the aborted message.
      if (File.Exists(PrgSub.strDstFileName)) {
        strMessageBoxCaption = "";
        switch (PrgEnv.intLanguage) {
        case 0 :
          strMessageBoxText = "Same filename as the converted filename exists.\nAre you sure you want to overwrite?" ;
          strMessageBoxCaption = "Confirms Overwrite" ;
          break;
        case 1 :
          strMessageBoxText = "変換するファイル名と同じファイル名が存在します。\n上書きしてよろしいですか？";
          strMessageBoxCaption = "上書きの確認" ;
          break;
        case 2 :
          strMessageBoxText = "转换1行的文件名同样的文件名存在。\n可以写在上面吗？";
          strMessageBoxCaption = "写在上面的字的确认" ;
          break;
        case 3 :
          strMessageBoxText = "변환하는 파일명과 같은 파일명이 존재합니다.\n덧쓰기해 좋습니까?";
          strMessageBoxCaption = "덧쓰기의 확인" ;
          break;
        }
        if (MessageBox.Show(strMessageBoxText,
                            strMessageBoxCaption,
                            MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
          bolMsgBoxRet = false ;
        }
      }
      // Both output boxes are cleared before the write even when the user declined, so a declined
      // run leaves them empty.
      txtDstFileData.Text = "";
      txtDstFileInfo.Text = "";
      if (bolMsgBoxRet == true) {
        // CnvWrite gets the output format PrgEnv.intDstForm and the destination path. Only on true
        // are PrgSub.arlConvLine's lines shown and the summary built.
        if (PrgSub.CnvWrite(PrgEnv.intDstForm,PrgSub.strDstFileName) == true) {
          string strRcv = "" ;
          StringBuilder strNetRcv = new StringBuilder();
          StringBuilder strPinNum = new StringBuilder();
          for (intCnt = 0; intCnt < PrgSub.arlConvLine.Count; intCnt++) {
            strRcv = (string)PrgSub.arlConvLine[intCnt];
            strNetRcv.Append(strRcv);
            strNetRcv.Append("\r\n");
          }
          txtDstFileData.Text = strNetRcv.ToString() ;

          // This summary repeats NetListReadAfter's rules over PrgSub.arlObjNetLine, with htPrt
          // per part and htPinNumChk as the histogram, and its result goes into txtDstFileInfo.
          Hashtable htPrt = new Hashtable();
          Hashtable htPinNumChk = new Hashtable();
          strNetRcv.Remove(0,strNetRcv.Length);
          int intPin;
          int intTotalPin = 0;
          for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjNetLine.Count ; intPrtCnt++) {
            strRcv = (string)PrgSub.arlObjNetLine[intPrtCnt];
            string[] Buf = strRcv.Split(new Char[] {','});
            strNetRcv.Append(Buf[0]);
            strNetRcv.Append(" = ");
            intPin = Buf.Length -1;
            strNetRcv.Append(intPin.ToString());
            strNetRcv.Append("Pin\r\n");
            intTotalPin += intPin;
            for (intCnt = 1; intCnt < Buf.Length; intCnt++) {
              string[] Buf2 = Buf[intCnt].Split( new Char[] {'.'});
              if (Buf2.Length >= 2) {
                if (PrgSub.IsDigit1byte(Buf2[1])) {
                  if (htPrt.Contains(Buf2[0]) == false) {
                    htPrt[Buf2[0]] = Buf2[1];
                  }
                  else if (int.Parse((string)htPrt[Buf2[0]]) < int.Parse(Buf2[1])) {
                    htPrt[Buf2[0]] = Buf2[1];
                  }
                }
                else {
                  if (htPrt.Contains(Buf2[0]) == false) {
                    htPrt[Buf2[0]] = "1";
                  }
                  else {
                    int intAdd = int.Parse((string)htPrt[Buf2[0]]);
                    intAdd ++;
                    htPrt[Buf2[0]] = intAdd.ToString();
                  }
                }
              }
            }
          }
          if (PrgSub.arlObjNetLine.Count == 0) {
            for (intPrtCnt = 0; intPrtCnt < PrgSub.arlObjPartsLine.Count ; intPrtCnt++) {
              strRcv = (string)PrgSub.arlObjPartsLine[intPrtCnt];
              string[] Buf = strRcv.Split(new Char[] {','});
              if (Buf.Length >= 3) {
                if (htPrt.Contains(Buf[0]) == false) {
                  htPrt[Buf[0]] = "1";
                }
              }
            }
          }
          foreach(string strKey in htPrt.Keys) { 
            int intTmp = int.Parse((string)htPrt[strKey]);
            string strTmp2 = intTmp.ToString("00000");
            if (htPinNumChk.Contains(strTmp2) == false) {
              htPinNumChk[strTmp2] = "1";
            }
            else {
              int intAdd = int.Parse((string)htPinNumChk[strTmp2]);
              intAdd ++;
              htPinNumChk[strTmp2] = intAdd.ToString();
            }
          }
          var dict = new Dictionary<string, string>();
          foreach (string strKey in htPinNumChk.Keys) { 
            dict[strKey] = (string)htPinNumChk[strKey];
          }
          List<KeyValuePair<string, string>> MyList = PinNumProcSortByKey(dict);
          foreach (KeyValuePair<string, string> kvp in MyList) {
            string strTmp = kvp.Key;
            int intTmp = int.Parse(strTmp);
            strPinNum.Append(intTmp.ToString() + "pin = " + htPinNumChk[strTmp] + "\r\n") ;
          }

          txtDstFileInfo.Text = "Total Parts = " + htPrt.Count.ToString() + "\r\n";
          txtDstFileInfo.Text += "Total PIN = " + intTotalPin.ToString() + "\r\n";
          txtDstFileInfo.Text += strPinNum.ToString();
          txtDstFileInfo.Text += strNetRcv.ToString();

          // The language-dependent caption doubles as the first line of the message text.
          switch (PrgEnv.intLanguage) {
          case 0 :
            strMessageBoxCaption = "Conversion finished." ;
            break;
          case 1 :
            strMessageBoxCaption = "変換終了" ;
            break;
          case 2 :
            strMessageBoxCaption = "变换结束" ;
            break;
          case 3 :
            strMessageBoxCaption = "변환 종료" ;
            break;
          }
          strMessageBoxText = strMessageBoxCaption;
          // PrgEnv.strPinNumExc is appended to PrgSub.strPinNum with a comma so both lists are
          // reported together. The combined list is read below as old,new pairs.
          if (PrgEnv.strPinNumExc != "") {
            if (PrgSub.strPinNum == "") {
              PrgSub.strPinNum = PrgEnv.strPinNumExc;
            }
            else {
              PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
            }
          }
          if (PrgSub.strPinNum != "") {
            string[] strConvPinNumBuf = PrgSub.strPinNum.Split(new Char[] {','});
            // At most three pairs are listed. After the pair at index 4, if more fields remain, a
            // count of the rest is added and the loop ends. For 10 fields (5 pairs), the pairs at
            // 0, 2 and 4 are shown, then (10 - 6) / 2 = 2 more are counted.
            for (intCnt = 0; intCnt < strConvPinNumBuf.Length; intCnt+=2) {
              switch (PrgEnv.intLanguage) {
              case 0 :
              strMessageBoxText += ("\n" + strConvPinNumBuf[intCnt] + " of PIN was changed to " + strConvPinNumBuf[intCnt+1] + "." );
                break;
              case 1 :
                strMessageBoxText += ("\nPINの" + strConvPinNumBuf[intCnt] + "を" + strConvPinNumBuf[intCnt+1] + "に変更しました。" );
                break;
              case 2 :
                strMessageBoxText += ("\n变更了PIN的" + strConvPinNumBuf[intCnt] + "为" + strConvPinNumBuf[intCnt+1] + "。" );
                break;
              case 3 :
                strMessageBoxText += ("\nPIN의 " + strConvPinNumBuf[intCnt] + "를 " + strConvPinNumBuf[intCnt+1] + "로 변경했습니다." );
                break;
              }
              if (intCnt >= 4) {
                if (intCnt+2 < strConvPinNumBuf.Length ) {
                  // (Length - 6) / 2 is the number of pairs beyond the three already shown.
                  int intCmpTmp = (strConvPinNumBuf.Length - 6) / 2;
                  switch (PrgEnv.intLanguage) {
                  case 0 :
                    strMessageBoxText += ("\n...Another has " + intCmpTmp.ToString() + "PINS");
                    break;
                  case 1 :
                    strMessageBoxText += ("\n...他 " + intCmpTmp.ToString() + "PIN");
                    break;
                  case 2 :
                    strMessageBoxText += ("\n...和其他有" + intCmpTmp.ToString() + "个。");
                    break;
                  case 3 :
                    strMessageBoxText += ("\n...밖에" + intCmpTmp.ToString() + "개.");
                    break;
                  }
                  break;
                }
              }
            }
          }
          // The message uses the same language-dependent caption as its title.
          MessageBox.Show(strMessageBoxText,
                          strMessageBoxCaption);
        }
        else {
          switch (PrgEnv.intLanguage) {
          case 0 :
            MessageBox.Show("Could not convert.");
            break;
          case 1 :
            MessageBox.Show("変換できませんでした。");
            break;
          case 2 :
            MessageBox.Show("不能变换。");
            break;
          case 3 :
            MessageBox.Show("변환할 수 없었습니다.");
            break;
          }
        }
        // These PrgEnv.SetReg calls run after any write attempt, whether or not it succeeded, but
        // not when the user declined the overwrite.
        PrgEnv.SetRegLstForm();
        PrgEnv.SetRegSrcFilePath();
        PrgEnv.SetRegDstFilePath();
      }
      else {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Aborted Conversion.");
          break;
        case 1 :
          MessageBox.Show("変換しませんでした。");
          break;
        case 2 :
          MessageBox.Show("没转换。");
          break;
        case 3 :
          MessageBox.Show("변환하지 않았습니다.");
          break;
        }
      }
      // btnHenkan is re-enabled here on every path that reaches the end without an exception.
      btnHenkan.Enabled = true;
    }
    catch {
    }
  }

  /// <summary>
  /// Prepares compare file 1: earth joint data, the license check, the optional FormConvAPinToNPin
  /// modes 1 and 2, the error log and CheckPin(2). Returns false to stop the comparison,
  /// re-enabling btnCmp on each refusal.
  /// </summary>
  private bool NetListComp1() 
  {
    try {
      // Compare.strEarthJoint1 is cleared on every run, so a disabled option leaves no value from
      // an earlier run. EarthJoint(0) runs only when PrgEnv.bolEarthEnable is true.
      Compare.strEarthJoint1 = "";
      if (PrgEnv.bolEarthEnable == true) {
        Compare.EarthJoint(0) ;
      }
      if (PrgSub.CheckLicense(0) == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Only 200 PIN or less can be treated in the trial version.") ;
          break;
        case 1 :
          MessageBox.Show("試用版では200個以下のPINしか扱えません。") ;
          break;
        case 2 :
          MessageBox.Show("试用版只有200个以下的PIN。") ;
          break;
        case 3 :
          MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다.") ;
          break;
        }
        btnCmp.Enabled = true ;
        return false ;
      }
      PrgSub.strPinNum = "";
      PrgEnv.strPinNumExc = "";
      // Compare.strPinNum1 stays empty unless the option path below finds a pin list.
      Compare.strPinNum1 = "";
      if (PrgEnv.bolOptAPinConv) {
        PrgSub.FormConvAPinToNPin(1);
        if (PrgSub.strPinNum != "") {
          PrgEnv.APinDatSet();
          string strPinConvTemp = PrgSub.strPinNum;
          PrgSub.strPinNum = PrgEnv.strPinNumExc;
          PrgSub.FormConvAPinToNPin(2); 
          PrgSub.strPinNum = strPinConvTemp;
          if (PrgSub.strPinNum != "") {
            // frmPinNum opens with intFileSel 1. Its result is not checked here, so mode 2 runs
            // after it either way and the comparison continues.
            frmPinNum fndPinNum = new frmPinNum();
            fndPinNum.intFileSel = 1;
            fndPinNum.ShowDialog(this);
            PrgSub.FormConvAPinToNPin(2); 
          }
          // The two lists are merged with a comma, as in NetListConv2, and kept in
          // Compare.strPinNum1 for the comparison. This merge happens only when mode 1 produced a
          // list.
          if (PrgEnv.strPinNumExc != "") {
            if (PrgSub.strPinNum == "") {
              PrgSub.strPinNum = PrgEnv.strPinNumExc;
            }
            else {
              PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
            }
          }
          Compare.strPinNum1 = PrgSub.strPinNum;
        }
      }
      // The line reference shown here is Convert.intConvErrLine.
      if (PrgSub.CheckErrorLog() == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Syntax error in file1\n(Line=" + Convert.intConvErrLine + ")");
          break;
        case 1 :
          MessageBox.Show("ファイル1にエラーがあります。\n(行=" + Convert.intConvErrLine + ")");
          break;
        case 2 :
          MessageBox.Show("文件1有错误。\n(行=" + Convert.intConvErrLine + ")");
          break;
        case 3 :
          MessageBox.Show("파일 1에 에러가 있습니다.\n(행=" + Convert.intConvErrLine + ")");
          break;
        }
        btnCmp.Enabled = true ;
        return false;
      }
      // A CheckPin(2) failure shows no dialog here. If PrgSub.intSameNetCnct is 1,
      // ConnectSameNet(2) runs, and the method still returns true.
      if (PrgSub.CheckPin(2) == false) {
        if (PrgSub.intSameNetCnct == 1) {
          PrgSub.ConnectSameNet(2);
        }
      }
      return true;
    }
    catch {
    }
    return false;
  }

  /// <summary>
  /// Prepares compare file 2 with pin modes 3 and 4 and check mode 3.
  /// </summary>
  private bool NetListComp2() 
  {
    // Mirrors NetListComp1 for the second file. It fills Compare.strEarthJoint2 and
    // Compare.strPinNum2, uses EarthJoint(1) and CheckLicense(1), and opens frmPinNum with
    // intFileSel 2.
    try {
      Compare.strEarthJoint2 = "";
      if (PrgEnv.bolEarthEnable == true) {
        Compare.EarthJoint(1) ;
      }
      if (PrgSub.CheckLicense(1) == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Only 200 PIN or less can be treated in the trial version.") ;
          break;
        case 1 :
          MessageBox.Show("試用版では200個以下のPINしか扱えません。") ;
          break;
        case 2 :
          MessageBox.Show("试用版只有200个以下的PIN。") ;
          break;
        case 3 :
          MessageBox.Show("테스트판에서는 200개 이하의 PIN 밖에 취급할 수 없습니다.") ;
          break;
        }
        btnCmp.Enabled = true ;
        return false ;
      }
      PrgSub.strPinNum = "";
      PrgEnv.strPinNumExc = "";
      Compare.strPinNum2 = "";
      if (PrgEnv.bolOptAPinConv) {
        PrgSub.FormConvAPinToNPin(3);
        if (PrgSub.strPinNum != "") {
          PrgEnv.APinDatSet();
          string strPinConvTemp = PrgSub.strPinNum;
          PrgSub.strPinNum = PrgEnv.strPinNumExc;
          PrgSub.FormConvAPinToNPin(4); 
          PrgSub.strPinNum = strPinConvTemp;
          if (PrgSub.strPinNum != "") {
            frmPinNum fndPinNum = new frmPinNum();
            fndPinNum.intFileSel = 2;
            fndPinNum.ShowDialog(this);
            PrgSub.FormConvAPinToNPin(4); 
          }
          if (PrgEnv.strPinNumExc != "") {
            if (PrgSub.strPinNum == "") {
              PrgSub.strPinNum = PrgEnv.strPinNumExc;
            }
            else {
              PrgSub.strPinNum = PrgSub.strPinNum + "," + PrgEnv.strPinNumExc;
            }
          }
          // The merged list lands in Compare.strPinNum2; it stays empty when the option is off or
          // mode 3 found nothing.
          Compare.strPinNum2 = PrgSub.strPinNum;
        }
      }
      if (PrgSub.CheckErrorLog() == false) {
        switch (PrgEnv.intLanguage) {
        case 0 :
          MessageBox.Show("Syntax error in file2\n(Line=" + Convert.intConvErrLine + ")");
          break;
        case 1 :
          MessageBox.Show("ファイル2にエラーがあります。\n(行=" + Convert.intConvErrLine + ")");
          break;
        case 2 :
          MessageBox.Show("文件2有错误。\n(行=" + Convert.intConvErrLine + ")");
          break;
        case 3 :
          MessageBox.Show("파일 2에 에러가 있습니다.\n(행=" + Convert.intConvErrLine + ")");
          break;
        }
        btnCmp.Enabled = true ;
        return false;
      }
      if (PrgSub.CheckPin(3) == false) {
        if (PrgSub.intSameNetCnct == 1) {
          PrgSub.ConnectSameNet(3);
        }
      }
      return true;
    }
    catch {
    }
    return false;
  }

  /// <summary>
  /// Runs the comparison of the two prepared files. PrgSub.CompTestPinExclusion and FormComp run
  /// first. Three settings are then copied from PrgEnv into Compare before the writer threads
  /// start, so the threads see the current values.
  /// </summary>
  private bool NetListComp() 
  {
    try {
      PrgSub.CompTestPinExclusion() ;
      PrgSub.FormComp();
      Compare.intCmpLayoutMode = PrgEnv.intCmpLayoutMode;
      Compare.intCmpNetPinSame = PrgEnv.intCmpNetPinSame;
      Compare.bolCmpAlbDst = PrgEnv.bolCmpAlbDst;
      // Compare.CompLogWrite and Compare.CompCsvWrite each run on a new thread started without
      // waiting, so frmComp opens while they may still be running.
      System.Threading.Thread Th1 = new System.Threading.Thread(new System.Threading.ThreadStart(Compare.CompLogWrite));
      Th1.Start();
      System.Threading.Thread Th2 = new System.Threading.Thread(new System.Threading.ThreadStart(Compare.CompCsvWrite));
      Th2.Start();
      frmComp fndComp = new frmComp();
      fndComp.intMode = 0;
      // ShowDialog blocks until frmComp closes; only then is btnCmp re-enabled and true returned.
      fndComp.ShowDialog(this);
      btnCmp.Enabled = true;
      return true ;
    }
    catch {
    }
    // Reached only after an exception; btnCmp keeps whatever state it had.
    return false ;
  }
}

}
