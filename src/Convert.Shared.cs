/*
 * Turns raw parts-list lines held in PrgSub.arlPartsLine, in several text layouts, into
 * comma-separated lines that start with the part reference, and provides helpers that measure,
 * derive, sort and split such lines. Each converter scans the whole input and builds a fresh
 * working list. When intParmMode is 0 that list replaces PrgSub.arlObjPartsLine, otherwise
 * PrgSub.arlObjPartsLine2. The sorters give each line a key in which a trailing run of digits is
 * zero-padded, then order lines by that key through sortByValueStr. ConvDataLoad and ConvDataSet
 * copy the list sets chosen by intParmMode in and out, and most methods catch failures and record
 * a number in PrgSub.intErrorTrap instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace Smart_NET
{
    partial class Convert
    {
        /// <summary>
        /// Index 0 is empty, so a month number from 1 to 12 picks its three-letter name directly;
        /// for example strMonth[3] is "Mar".
        /// </summary>
        public static string[] strMonth = { "", "Jan", "Feb", "Mar", "Apr", "May", "Jun",
                                        "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// Space and tab. The converters trim each input line with these before testing for section
        /// markers, so indented markers still match.
        /// </summary>
        public static char[] chrSpc = { ' ', '\t' };
        private static char[] chrNum = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        public static Thread thrConv = null;
        public static bool bolConvAlive = false;
        /// <summary>
        /// Created unsignaled. As an AutoResetEvent, each Set releases a single waiting thread, and
        /// the event then returns to unsignaled by itself.
        /// </summary>
        public static AutoResetEvent evtConv = new AutoResetEvent(false);
        public static int intConvStt = 0;
        public static int intConvErrLine = 0;
        /****************************************************************/
        /* 変換処理（リスト形式→Parts形式)                           */
        /****************************************************************/
        public static void PartsConv44()
        {
            try
            {
                string strSaved;

                int intLoop;
                int intLoop2;
                string strPartLine = "";
                char[] chrWk = { ' ', '\t' };

                ArrayList arlObjPartsLineWk = new ArrayList();

                for (intLoop = 0; intLoop < PrgSub.arlPartsLine.Count; intLoop++)
                {
                    strSaved = (string)PrgSub.arlPartsLine[intLoop];

                    if (strSaved.Length >= 1)
                    {
                        // Splitting on a single space or tab keeps empty tokens, so runs of blanks
                        // shift field positions. A line with fewer than eight tokens makes
                        // strWk[7] throw, which ends the whole conversion in the catch with
                        // nothing stored.
                        string[] strWk = strSaved.Split(chrWk);
                        // Builds "reference,,value" with an empty middle field. Example: tokens R1
                        // a b c d e f 10k x y give "R1,,10k x". Tokens from 8 up to the
                        // second-to-last are appended with a space, and the last token, y, is not
                        // used.
                        strPartLine = strWk[0];
                        strPartLine += ",";
                        strPartLine += ",";
                        strPartLine += strWk[7];

                        // The loop runs only for ten or more tokens; with eight or nine tokens,
                        // only token 7 is taken.
                        if (strWk.Length - 2 > 7)
                        {
                            for (intLoop2 = 8; intLoop2 <= strWk.Length - 2;
                                 intLoop2++)
                            {
                                strPartLine += ' ';
                                strPartLine += strWk[intLoop2];
                            }
                        }
                        arlObjPartsLineWk.Add(strPartLine);
                    }
                }

                // intParmMode selects the destination: 0 writes the first parts list and any other
                // value writes the second. Clear empties the old list object first, so any other
                // reference to it sees an empty list, and the field then points at a copy of the
                // working list.
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlObjPartsLineWk.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlObjPartsLineWk.Clone();
                }
            }
            catch
            {
                // Any failure, such as a short line, lands here. The target list keeps its
                // previous contents, and only the error code records what happened.
                PrgSub.intErrorTrap = 12207;
            }
        }
        /****************************************************************/
        /* Parts Conv                                                   */
        /****************************************************************/
        public static void PartsConv85()
        {
            try
            {
                string strSaved;

                int intLoop;
                int intLoop2;
                string strPartLine = "";
                string strDevice = "";

                ArrayList arlObjPartsLineWk = new ArrayList();

                for (intLoop = 0; intLoop < PrgSub.arlPartsLine.Count; intLoop++)
                {
                    strSaved = (string)PrgSub.arlPartsLine[intLoop];

                    if (strSaved.Length >= 1)
                    {
                        string[] strWk = strSaved.Split(',');
                        // Lines with at least twelve fields that begin "pcs,parts" are skipped.
                        // Every other line with three or more fields is used.
                        if ((strWk.Length < 12) ||
                            !(strWk[0] == "pcs") ||
                            !(strWk[1] == "parts"))
                        {
                            if (strWk.Length >= 3)
                            {
                                // A non-empty second field sets the device, and an empty one keeps
                                // the device from an earlier line, so later lines inherit it.
                                // Until some line supplies a device, nothing is emitted.
                                if (strWk[1] != "")
                                {
                                    strDevice = strWk[1];
                                }
                                if (strDevice != "")
                                {
                                    // Each non-empty field from index 2 on becomes its own line
                                    // "reference,device," with an empty third field. Example:
                                    // "x,C100,R1,,R2" gives "R1,C100," and "R2,C100,", and a
                                    // following ",,R3" gives "R3,C100,".
                                    for (intLoop2 = 2; intLoop2 < strWk.Length;
                                         intLoop2++)
                                    {
                                        if (strWk[intLoop2] != "")
                                        {
                                            strPartLine = strWk[intLoop2] + "," +
                                                          strDevice + ",";
                                            arlObjPartsLineWk.Add(strPartLine);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Same destination choice and list replacement as at the end of PartsConv44.
                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlObjPartsLineWk.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlObjPartsLineWk.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12203;
            }
        }
        /****************************************************************/
        /* 変換処理（Parts形式→Parts形式)                           */
        /****************************************************************/
        public static void PartsConv95()
        {
            try
            {
                string strIn;
                string strWk;
                int intLoop;
                int intStt;
                string strPartLine = "";
                ArrayList arlObjPartsLineWk = new ArrayList();

                // intStt becomes 1 at the "*PART*" marker, so lines before it are ignored. "*END*"
                // stops the scan, and text after it is never read.
                intStt = 0;
                for (intLoop = 0; intLoop < PrgSub.arlPartsLine.Count; intLoop++)
                {
                    strIn = (string)PrgSub.arlPartsLine[intLoop];

                    strWk = strIn.Trim(chrSpc);
                    // Lines that are blank after trimming are skipped and do not affect the
                    // section state.
                    if (strWk.Length >= 1)
                    {
                        if (strWk.StartsWith("*PART*"))
                        {
                            intStt = 1;
                        }
                        else if (strWk.StartsWith("*END*"))
                        {
                            break;
                        }
                        else if (intStt == 1)
                        {
                            // Resetting here keeps a line that yields fewer than two elements from
                            // re-adding the previous line's result.
                            strPartLine = "";
                            string[] strAry1 = PrgSub.ParmSplit(strWk);
                            if (strAry1.Length >= 2)
                            {
                                string strPart;
                                // Only elements 1 and 2 form the part text, joined by one space;
                                // any later elements are dropped.
                                if (strAry1.Length == 2)
                                {
                                    strPart = strAry1[1];
                                }
                                else
                                {
                                    strPart = strAry1[1] + " " + strAry1[2];
                                }
                                // When the part text holds '@', the text before the first '@'
                                // becomes the middle field, and the text after it, up to any
                                // second '@', becomes the last field. Example: elements U1 and X@Y
                                // give "U1,X,Y", while elements U1 and Y give "U1,,Y".
                                string[] strAry2 = strPart.Split('@');
                                string strIsp;
                                if (strAry2.Length > 1)
                                {
                                    strIsp = strAry2[0];
                                    strPart = strAry2[1];
                                }
                                else
                                {
                                    strIsp = "";
                                }
                                strPartLine = strAry1[0] + "," + strIsp + "," + strPart;
                            }
                            if (strPartLine != "")
                            {
                                arlObjPartsLineWk.Add(strPartLine);
                            }
                        }
                    }
                }

                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlObjPartsLineWk.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlObjPartsLineWk.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12202;
            }
        }
        /****************************************************************/
        /* 変換処理（Cadence PCB形式→Parts形式)                           */
        /****************************************************************/
        public static void PartsConv100()
        {
            try
            {
                string strIn;
                string strWk;
                int intLoop;
                int intStt;
                string strRef = "";
                string strVal = "";
                string strMod = "";
                string strPartLine = "";
                ArrayList arlObjPartsLineWk = new ArrayList();

                // A component block runs from "BeginCmp" to "EndCmp". BeginCmp clears the three
                // captured values, and "EndListe" ends the scan.
                intStt = 0;
                for (intLoop = 0; intLoop < PrgSub.arlPartsLine.Count; intLoop++)
                {
                    strIn = (string)PrgSub.arlPartsLine[intLoop];

                    strWk = strIn.Trim(chrSpc);
                    if (strWk.Length >= 1)
                    {
                        if (strWk.StartsWith("BeginCmp"))
                        {
                            intStt = 1;
                            strRef = "";
                            strVal = "";
                            strMod = "";
                        }
                        else if (strWk.StartsWith("EndCmp"))
                        {
                            // A block is emitted as "reference,module,value" only if it set a
                            // Reference; a block without one produces nothing.
                            intStt = 0;
                            if (strRef != "")
                            {
                                strPartLine = strRef + "," + strMod + "," + strVal;
                                arlObjPartsLineWk.Add(strPartLine);
                            }
                        }
                        else if (strWk.StartsWith("EndListe"))
                        {
                            break;
                        }
                        else if (intStt == 1)
                        {
                            // Each "key = value;" line is split at '=', and the value is trimmed
                            // and cut at the first ';'. Example: "Reference = R1;" gives R1. A
                            // line without '=' is ignored, and a repeated key overwrites the
                            // earlier value.
                            string[] strAry1 = strWk.Split('=');
                            if (strAry1.Length >= 2)
                            {
                                string strWk2 = strAry1[1].Trim(chrSpc);
                                string[] strAry2 = strWk2.Split(';');
                                switch (strAry1[0].Trim(chrSpc))
                                {
                                    case "Reference":
                                        strRef = strAry2[0];
                                        break;
                                    case "ValeurCmp":
                                        strVal = strAry2[0];
                                        // Tabs become spaces and then every space becomes '_', so
                                        // the stored value never contains a space or tab; for
                                        // example "10 k" becomes "10_k".
                                        strVal = strVal.Replace('\t', ' ');
                                        strVal = strVal.Replace(' ', '_');
                                        break;
                                    case "IdModule":
                                        strMod = strAry2[0];
                                        break;
                                }
                            }
                        }
                    }
                }

                if (intParmMode == 0)
                {
                    PrgSub.arlObjPartsLine.Clear();
                    PrgSub.arlObjPartsLine = (ArrayList)arlObjPartsLineWk.Clone();
                }
                else
                {
                    PrgSub.arlObjPartsLine2.Clear();
                    PrgSub.arlObjPartsLine2 = (ArrayList)arlObjPartsLineWk.Clone();
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12203;
            }
        }
        /****************************************************************/
        /*	Table Sort															*/
        /****************************************************************/
        private static List<KeyValuePair<string, string>> sortByValueStr(Dictionary
                                                         <string, string> dict)
        {
            // Copies the pairs so the dictionary itself is untouched. The list is ordered by Value
            // only, and each key is carried along with its value.
            List<KeyValuePair<string, string>> list = new
                          List<KeyValuePair<string, string>>(dict);

            try
            {
                list.Sort(delegate (KeyValuePair<string, string> kvp1,
                                    KeyValuePair<string, string> kvp2)
                {
                    // string.CompareTo compares by the current culture's rules, and List.Sort is
                    // not stable, so pairs with equal values may come out in any order.
                    return kvp1.Value.CompareTo(kvp2.Value);
                });
            }
            catch
            {
                // If sorting throws, the code is recorded and the copied list is still returned.
                PrgSub.intErrorTrap = 12301;
            }
            return list;
        }

        /****************************************************************/
        /*	引用符の値取得																*/
        /****************************************************************/
        public static string QuoValueGet(char chrQuo, string strLine,
                                         ref int intPos, ref int intErr)
        {
            string strRtn = "";
            try
            {
                int intStt;
                int intEnd;
                string strQuo;

                strQuo = chrQuo.ToString();
                // intErr is set to 1 only for a start position past the end or for a missing
                // opening quote. It is never cleared here, so callers must reset it themselves.
                if (strLine.Length <= intPos)
                {
                    intErr = 1;
                    return strRtn;
                }
                // The search starts at intPos, so repeated calls walk along the line. Example: in
                // a "bc" d with intPos 0, the quotes sit at 2 and 5, "bc" is returned and intPos
                // becomes 6.
                intStt = strLine.IndexOf(strQuo, intPos);
                if ((intStt >= 0) && (intStt + 1 <= strLine.Length))
                {
                    intEnd = strLine.IndexOf(strQuo, intStt + 1);
                }
                else
                {
                    intErr = 1;
                    return strRtn;
                }
                // An unclosed quote or an empty quoted pair returns "" without setting intErr and
                // without moving intPos.
                if ((intEnd >= 0) && (intEnd - intStt - 1 > 0))
                {
                    strRtn = strLine.Substring(intStt + 1, intEnd - intStt - 1);
                }
                else
                {
                    return strRtn;
                }
                // Moving past the closing quote lets the next call find the following quoted
                // value.
                intPos = intEnd + 1;
            }
            catch
            {
                PrgSub.intErrorTrap = 12302;
            }

            return strRtn;
        }

        /****************************************************************/
        /*	文字列最大長を求める								*/
        /****************************************************************/
        public static bool PartsNameMaxLen(ref int intMaxLenP, ref int intMaxLenP2, ref int intMaxLenI)
        {
            try
            {
                int intLoop;
                string[] strAryObj;


                // All three maxima start at zero and reflect only PrgSub.arlObjPartsLine; the
                // second parts list is not read.
                intMaxLenP = 0;
                intMaxLenP2 = 0;
                intMaxLenI = 0;
                for (intLoop = 0; intLoop < PrgSub.arlObjPartsLine.Count;
                     intLoop++)
                {
                    string strData1 = (string)PrgSub.arlObjPartsLine[intLoop];
                    strAryObj = strData1.Split(',');
                    // A line with fewer than two fields stops the scan with false and leaves the
                    // maxima of the lines before it.
                    if (strAryObj.Length < 2)
                    {
                        return false;
                    }
                    if (intMaxLenP < (strAryObj[0].Length))
                    {
                        intMaxLenP = strAryObj[0].Length;
                    }
                    if (intMaxLenP2 < (strAryObj[1].Length))
                    {
                        intMaxLenP2 = strAryObj[1].Length;
                    }
                    // The third width counts only lines with exactly three fields. Example:
                    // "R1,C0603,10k" gives widths 2, 5 and 3.
                    if (strAryObj.Length == 3)
                    {
                        if (intMaxLenI < (strAryObj[2].Length))
                        {
                            intMaxLenI = strAryObj[2].Length;
                        }
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12303;
            }
            // true is returned after a caught exception too, so success depends on the return
            // value together with PrgSub.intErrorTrap.
            return true;
        }
        /****************************************************************/
        /*	ネット文字列最大長を求める								*/
        /****************************************************************/
        public static bool NetNameMaxLen(ref int intMaxLenNet, ref int
                                                   intMaxLenNetP, ref int intMaxLenNetN)
        {
            try
            {
                int intLoop;
                string strLineObj;
                int intPos;
                string[] strAryObj;


                // Unlike PartsNameMaxLen, the maxima are not reset here. The values passed in act
                // as a floor, and widths can accumulate across calls.
                for (intLoop = 0; intLoop < PrgSub.arlObjNetLine.Count;
                     intLoop++)
                {
                    int intLoop2;
                    strLineObj = (string)PrgSub.arlObjNetLine[intLoop];
                    strAryObj = strLineObj.Split(',');
                    if (strAryObj.Length < 1)
                    {
                        return false;
                    }
                    if (intMaxLenNet < (strAryObj[0].Length))
                    {
                        intMaxLenNet = strAryObj[0].Length;
                    }
                    for (intLoop2 = 1; intLoop2 < strAryObj.Length; intLoop2++)
                    {
                        // Each pin field is split at its last '.', so "U1.A.3" counts part "U1.A"
                        // and pin "3". Example: "GND,U1.3,R10.2" gives widths 3, 3 and 1.
                        intPos = strAryObj[intLoop2].LastIndexOf('.');
                        if ((intPos >= 0) && (intPos < strAryObj[intLoop2].Length - 1))
                        {
                            string strPart = strAryObj[intLoop2].Substring(0, intPos);
                            string strPin = strAryObj[intLoop2].Substring(intPos + 1);
                            if (intMaxLenNetP < (strPart.Length))
                            {
                                intMaxLenNetP = strPart.Length;
                            }
                            if (intMaxLenNetN < (strPin.Length))
                            {
                                intMaxLenNetN = strPin.Length;
                            }
                        }
                        else
                        {
                            // A field with no '.' or ending in '.' returns false at once, and
                            // widths already raised stay raised.
                            return false;
                        }
                    }
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12304;
            }
            return true;
        }
        /****************************************************************/
        /* ArrayList Cnv  (Net List --> Parts List)                     */
        /****************************************************************/
        public static void ConvNetLstToPartsLst()
        {
            try
            {
                int intLoop;
                int intLoop2;
                string strLine;
                Hashtable hshWk = new Hashtable();

                // The parts list is rebuilt from the net lines. Each field after the net name is
                // split at '.', and the text before the first '.' is taken as a part reference.
                PrgSub.arlObjPartsLine.Clear();
                for (intLoop = 0; intLoop < PrgSub.arlObjNetLine.Count; intLoop++)
                {
                    strLine = (string)PrgSub.arlObjNetLine[intLoop];
                    string[] strAry = strLine.Split(',');
                    if (strAry.Length >= 2)
                    {
                        for (intLoop2 = 1; intLoop2 < strAry.Length; intLoop2++)
                        {
                            string[] strAry2 = strAry[intLoop2].Split('.');
                            if (strAry2.Length >= 2)
                            {
                                // The hashtable value gathers net and pin pairs, such as
                                // "GND,3,VCC,5" for U1, but only the keys are used below.
                                if (!(hshWk.Contains(strAry2[0])))
                                {
                                    hshWk[strAry2[0]] = strAry[0] + "," + strAry2[1];
                                }
                                else
                                {
                                    hshWk[strAry2[0]] += ",";
                                    hshWk[strAry2[0]] += strAry[0];
                                    hshWk[strAry2[0]] += ",";
                                    hshWk[strAry2[0]] += strAry2[1];
                                }
                            }
                        }
                    }
                }
                // Each distinct reference yields "ref,ref,", such as "U1,U1,". Hashtable key order
                // is unspecified, so the list comes out in no defined order.
                foreach (string key in hshWk.Keys)
                {
                    string strData1 = key + "," + key + ",";
                    PrgSub.arlObjPartsLine.Add(strData1);
                }
            }
            catch
            {
                // By this point PrgSub.arlObjPartsLine has already been cleared, so it holds only
                // what was added before the exception.
                PrgSub.intErrorTrap = 12305;
            }
        }
        /****************************************************************/
        /* ソート処理 (Net List)                                             */
        /****************************************************************/
        private static void NetSort(ref ArrayList arlObjNetLine)
        {
            try
            {
                int intLoop;
                int intLoop2;
                int intLoop3;
                string strData1;
                string strData2;
                string strData3;
                string strNum = "0123456789";
                Dictionary<string, string> exp_dict = new
                          Dictionary<string, string>();
                // Each net line has its pins put in order and gets a sort key, and the lines are
                // then ordered by those keys.
                for (intLoop = 0; intLoop < arlObjNetLine.Count; intLoop++)
                {
                    strData1 = (string)arlObjNetLine[intLoop];
                    string[] strAry1 = strData1.Split(',');
                    if (strAry1.Length > 1)
                    {
                        Dictionary<string, string> exp_dict2 = new
                                              Dictionary<string, string>();
                        for (intLoop2 = 1; intLoop2 < strAry1.Length; intLoop2++)
                        {
                            string[] strAry2 = strAry1[intLoop2].Split('.');
                            // Only fields with exactly one '.' are used; any other field is
                            // dropped from the rebuilt line.
                            if (strAry2.Length == 2)
                            {
                                strData2 = strAry2[0];
                                // The loop stops at the last non-digit, so intLoop3 + 1 is where
                                // the trailing digits start; intLoop3 is -1 when the whole text is
                                // digits.
                                for (intLoop3 = strAry2[0].Length - 1; intLoop3 >= 0; intLoop3--)
                                {
                                    if (strNum.IndexOf(strAry2[0].Substring(intLoop3, 1)) < 0)
                                    {
                                        break;
                                    }
                                }
                                if (intLoop3 < strAry2[0].Length - 1)
                                {
                                    // int.Parse throws on a digit run beyond the int range. The
                                    // catch then leaves the list untouched, because it has not
                                    // been cleared yet.
                                    int intData = int.Parse(strAry2[0].Substring(intLoop3 + 1));
                                    strData2 = "";
                                    if (intLoop3 >= 0)
                                    {
                                        strData2 += strAry2[0].Substring(0, intLoop3 + 1);
                                    }
                                    // Padding the trailing number to six digits makes text order
                                    // follow numeric order: U2 becomes U000002 and sorts before
                                    // U10, which becomes U000010.
                                    strData2 += intData.ToString("000000");
                                }
                                // A pin accepted by PrgSub.IsDigit1byte is padded to four digits,
                                // and any other pin leaves the field itself as its key. Example:
                                // U10.2 keys as U000010.0002 and U2.10 as U000002.0010, so
                                // "N1,U10.2,U2.10" is rebuilt as "N1,U2.10,U10.2".
                                if (PrgSub.IsDigit1byte(strAry2[1]))
                                {
                                    int intData = int.Parse(strAry2[1]);
                                    exp_dict2[strAry1[intLoop2]] = strData2 + "." +
                                                                   intData.ToString("0000");
                                }
                                else
                                {
                                    exp_dict2[strAry1[intLoop2]] = strAry1[intLoop2];
                                }
                            }
                        }
                        List<KeyValuePair<string, string>> exp_list = sortByValueStr(exp_dict2);
                        strData1 = strAry1[0];
                        for (intLoop3 = strAry1[0].Length - 1; intLoop3 >= 0; intLoop3--)
                        {
                            if (strNum.IndexOf(strAry1[0].Substring(intLoop3, 1)) < 0)
                            {
                                break;
                            }
                        }
                        // The net name gets the same padded key, so N2 sorts before N10.
                        strData3 = strAry1[0];
                        if (intLoop3 < strAry1[0].Length - 1)
                        {
                            int intData = int.Parse(strAry1[0].Substring(intLoop3 + 1));
                            strData3 = "";
                            if (intLoop3 >= 0)
                            {
                                strData3 += strAry1[0].Substring(0, intLoop3 + 1);
                            }
                            strData3 += intData.ToString("000000");
                        }
                        foreach (KeyValuePair<string, string> pair in exp_list)
                        {
                            strData1 += ",";
                            strData1 += pair.Key;
                        }
                        // The rebuilt line is the dictionary key, so identical rebuilt lines
                        // collapse into one. Lines holding only a net name were skipped and are
                        // not in the result.
                        exp_dict[strData1] = strData3;
                    }
                }
                arlObjNetLine.Clear();
                List<KeyValuePair<string, string>> exp_list2 = sortByValueStr(exp_dict);
                foreach (KeyValuePair<string, string> pair2 in exp_list2)
                {
                    arlObjNetLine.Add(pair2.Key);
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12306;
            }
        }
        /****************************************************************/
        /* ソート処理 (Parts List)                                             */
        /****************************************************************/
        private static void PartsSort(ref ArrayList arlObjPartsLine, int intMode1, int intMode2, int intMode3)
        {
            try
            {
                int intLoop;
                int intLoop2;
                int intLoop3;
                string strData1;
                string strData2;
                string strData3;
                
                string strNum = "0123456789";
                Dictionary<string, string> exp_dict = new Dictionary<string, string>();
                for (intLoop = 0; intLoop < arlObjPartsLine.Count; intLoop++)
                {
                    strData1 = (string)arlObjPartsLine[intLoop];
                    string[] strAryData = strData1.Split(',');

                    if (strAryData.Length > 0)
                    {
                        string strWk2 = "";
                        // The key joins up to three padded fields in the order intMode1, intMode2,
                        // intMode3, where 1, 2 and 3 pick fields 0, 1 and 2. A mode of 0, any
                        // other unlisted value, or an empty chosen field ends the key at that
                        // point.
                        for (intLoop2 = 0; intLoop2 < 3; intLoop2++)
                        {
                            strData2 = "";
                            int intMode = 0;
                            switch (intLoop2)
                            {
                                case 0:
                                    intMode = intMode1;
                                    break;
                                case 1:
                                    intMode = intMode2;
                                    break;
                                case 2:
                                    intMode = intMode3;
                                    break;
                            }
                            if (intMode == 0)
                            {
                                break;
                            }
                            switch (intMode)
                            {
                                case 1:
                                    strData2 = strAryData[0];
                                    break;
                                case 2:
                                    if (strAryData.Length > 1)
                                    {
                                        strData2 = strAryData[1];
                                    }
                                    break;
                                case 3:
                                    if (strAryData.Length > 2)
                                    {
                                        strData2 = strAryData[2];
                                    }
                                    break;
                            }
                            if (strData2 == "")
                            {
                                break;
                            }
                            strData3 = strData2;
                            for (intLoop3 = strData2.Length - 1; intLoop3 >= 0;
                                 intLoop3--)
                            {
                                if (strNum.IndexOf(strData2.Substring(intLoop3, 1)) < 0)
                                {
                                    break;
                                }
                            }
                            if (intLoop3 < strData2.Length - 1)
                            {
                                int intData1 = int.Parse(strData2.Substring(intLoop3 + 1));
                                strData3 = "";
                                if (intLoop3 >= 0)
                                {
                                    strData3 += strData2.Substring(0, intLoop3 + 1);
                                }
                                strData3 += intData1.ToString("000000");
                            }
                            // Components are joined with no separator. Example: modes 2, 1, 0 on
                            // "R12,C0603,10k" give the key C000603R000012.
                            strWk2 += strData3;
                        }
                        // A line whose key is empty, as happens when intMode1 is 0, is dropped.
                        // Identical lines collapse because the line itself is the dictionary key.
                        if (strWk2 != "")
                        {
                            exp_dict[strData1] = strWk2;
                        }
                    }
                }
                arlObjPartsLine.Clear();
                List<KeyValuePair<string, string>> exp_list = sortByValueStr(exp_dict);
                foreach (KeyValuePair<string, string> pair in exp_list)
                {
                    arlObjPartsLine.Add(pair.Key);
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12307;
            }
        }
        /****************************************************************/
        /* ソート処理 (Null Check)                                      */
        /****************************************************************/
        private static void ArySort(ref ArrayList arlObj)
        {
            try
            {
                int intLoop;
                int intLoop2;
                string strData1;
                string strData2;
                string strNum = "0123456789";
                Dictionary<string, string> exp_dict = new Dictionary<string, string>();
                // Every string is keyed by itself with its trailing number padded to six digits,
                // so R2 (R000002) sorts before R10 (R000010). Duplicate strings collapse into one
                // entry.
                for (intLoop = 0; intLoop < arlObj.Count; intLoop++)
                {
                    strData1 = (string)arlObj[intLoop];
                    strData2 = strData1;
                    for (intLoop2 = strData1.Length - 1; intLoop2 >= 0; intLoop2--)
                    {
                        if (strNum.IndexOf(strData1.Substring(intLoop2, 1)) < 0)
                        {
                            break;
                        }
                    }
                    if (intLoop2 < strData1.Length - 1)
                    {
                        // An all-digit string such as "42" keys as "000042", while an empty string
                        // keeps "" as its key.
                        int intData1 = int.Parse(strData1.Substring(intLoop2 + 1));
                        strData2 = "";
                        if (intLoop2 >= 0)
                        {
                            strData2 += strData1.Substring(0, intLoop2 + 1);
                        }
                        strData2 += intData1.ToString("000000");
                    }
                    exp_dict[strData1] = strData2;
                }
                arlObj.Clear();
                List<KeyValuePair<string, string>> exp_list = sortByValueStr(exp_dict);
                foreach (KeyValuePair<string, string> pair in exp_list)
                {
                    arlObj.Add(pair.Key);
                }
            }
            catch
            {
                PrgSub.intErrorTrap = 12308;
            }
        }
        /****************************************************************/
        /* Common Process 1  (Load)                                        */
        /****************************************************************/
        private static void ConvDataLoad(ref ArrayList arlFormLine, ref ArrayList arlObjNetRef)
        {
            try
            {
                // Modes 0, 1 and 10 copy the first, second and work list pairs into the caller's
                // variables as clones, so edits do not reach PrgSub until ConvDataSet. Any other
                // mode leaves the variables as passed, and exceptions are swallowed without an
                // error code.
                switch (intParmMode)
                {
                    case 0:
                        arlFormLine = (ArrayList)PrgSub.arlFormLine.Clone();
                        arlObjNetRef = (ArrayList)PrgSub.arlObjNetRef.Clone();
                        break;
                    case 1:
                        arlFormLine = (ArrayList)PrgSub.arlFormLine2.Clone();
                        arlObjNetRef = (ArrayList)PrgSub.arlObjNetRef2.Clone();
                        break;
                    case 10:
                        arlFormLine = (ArrayList)PrgSub.arlFormLineWork.Clone();
                        arlObjNetRef = (ArrayList)PrgSub.arlObjNetRefWork.Clone();
                        break;
                }
            }
            catch
            {
  
            }
        }
        /****************************************************************/
        /* Common Process 2  (Set)                                           */
        /****************************************************************/
        private static void ConvDataSet(int intMode, ArrayList arlObjPartsLine,
        ArrayList arlObjNetLine, ArrayList arlObjNetRef)
        {
            try
            {
                // Writes results back to the list set chosen by intParmMode, mirroring
                // ConvDataLoad. The parts list is replaced only when intMode is 0, while the net
                // line and net reference lists are always replaced; other modes change nothing,
                // and exceptions are swallowed without an error code.
                switch (intParmMode)
                {
                    case 0:
                        if (intMode == 0)
                        {
                            PrgSub.arlObjPartsLine.Clear();
                            PrgSub.arlObjPartsLine = (ArrayList)arlObjPartsLine.Clone();
                        }
                        PrgSub.arlObjNetLine.Clear();
                        PrgSub.arlObjNetLine = (ArrayList)arlObjNetLine.Clone();
                        PrgSub.arlObjNetRef.Clear();
                        PrgSub.arlObjNetRef = (ArrayList)arlObjNetRef.Clone();
                        break;
                    case 1:
                        if (intMode == 0)
                        {
                            PrgSub.arlObjPartsLine2.Clear();
                            PrgSub.arlObjPartsLine2 = (ArrayList)arlObjPartsLine.Clone();
                        }
                        PrgSub.arlObjNetLine2.Clear();
                        PrgSub.arlObjNetLine2 = (ArrayList)arlObjNetLine.Clone();
                        PrgSub.arlObjNetRef2.Clear();
                        PrgSub.arlObjNetRef2 = (ArrayList)arlObjNetRef.Clone();
                        break;
                    case 10:
                        if (intMode == 0)
                        {
                            PrgSub.arlObjPartsLineWork.Clear();
                            PrgSub.arlObjPartsLineWork = (ArrayList)arlObjPartsLine.Clone();
                        }
                        PrgSub.arlObjNetLineWork.Clear();
                        PrgSub.arlObjNetLineWork = (ArrayList)arlObjNetLine.Clone();
                        PrgSub.arlObjNetRefWork.Clear();
                        PrgSub.arlObjNetRefWork = (ArrayList)arlObjNetRef.Clone();
                        break;
                }
            }
            catch
            {
               
            }
        }
        /****************************************************************/
        /* パラメータ分離(起動パラメータ用）                */
        /****************************************************************/
        internal static string[] ParmSplit(string strLine, string strSplit, string strEnd)
        {
            try
            {
                // Splits strLine at strSplit, treating a tab like the delimiter when strSplit is a
                // single space. A double-quoted stretch is kept together with its quotes, and
                // consecutive delimiters give empty elements.
                ArrayList arlParm = new ArrayList();
                int index = 0;
                // An empty strLine skips the loop and returns an empty array.
                while (index < strLine.Length)
                {
                    int spcind = strLine.IndexOf(strSplit, index);
                    if (strSplit == " ")
                    {
                        int tabind = strLine.IndexOf("\t", index);
                        if (((tabind >= 0) && (spcind >= 0)) && (tabind < spcind))
                        {
                            spcind = tabind;
                        }
                    }
                    // With no delimiter left, the element runs to strEnd if present and otherwise
                    // to the end of the line. strEnd only acts as a fallback delimiter, and text
                    // after it is still split. Example: "," and ";" on "a,b;c" give a, b and c.
                    if (spcind < 0)
                    {
                        if (strEnd != "")
                        {
                            spcind = strLine.IndexOf(strEnd, index);
                            if (spcind < 0)
                            {
                                spcind = strLine.Length;
                            }
                        }
                        else
                        {
                            spcind = strLine.Length;
                        }
                    }
                    // A quote that opens before the delimiter and closes after it pushes the
                    // delimiter search past the closing quote. Example: a "b c" d split at a space
                    // gives a, "b c" and d. An unclosed quote is treated as plain text.
                    int quoind = strLine.IndexOf("\"", index);
                    if (quoind >= 0)
                    {
                        if (quoind < spcind)
                        {
                            int endind = strLine.IndexOf("\"", quoind + 1);
                            if (endind > spcind)
                            {
                                spcind = strLine.IndexOf(strSplit, endind);
                                if (strSplit == " ")
                                {
                                    int tabind = strLine.IndexOf("\t", endind);
                                    if (((tabind >= 0) && (spcind >= 0)) && (tabind < spcind))
                                    {
                                        spcind = tabind;
                                    }
                                }
                                if (spcind < 0)
                                {
                                    if (strEnd != "")
                                    {
                                        spcind = strLine.IndexOf(strEnd, index);
                                        if (spcind < 0)
                                        {
                                            spcind = strLine.Length;
                                        }
                                    }
                                    else
                                    {
                                        spcind = strLine.Length;
                                    }
                                }
                            }
                        }
                    }
                    arlParm.Add(strLine.Substring(index, spcind - index));
                    index = spcind + 1;
                }
                if ((strLine.Length - index) > 0)
                {
                    arlParm.Add(strLine.Substring(index, strLine.Length - index));
                }
                string[] strReturns = (string[])arlParm.ToArray(typeof(string));
                return strReturns;
            }
            catch
            {
            }
            // null is returned only when an exception was caught, so callers must handle null as
            // well as an empty array.
            return null;
        }

    }
}
