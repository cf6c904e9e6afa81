/*
 * Edits a comma-separated list of numbers and ranges such as "1,3-5" in base 10 or base 16, and
 * accepts it only if it passes every check. The caller sets Base, Min, Max, aUnEnableNumber and
 * ConfText before showing the dialog; the Load handler copies ConfText into the text box and picks
 * the permitted characters by base. On OK, checkText runs the format regex, then a range parser
 * that fills aSetNum and rejects duplicates or overlaps, then the Min/Max bound check, then the
 * disabled-number check. Any failure shows one error message and leaves the dialog open; success
 * sets DialogResult to OK and closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
    public partial class FormStructureDefinitionText : System.Windows.Forms.Form
    {
        // メンバ
        private bool[] blNum;//入力可能な数値に対応する配列
        /// <summary>
        /// Inclusive upper bound checked against every number in the text; in base 10 the bounds
        /// are skipped entirely when Max equals Min.
        /// </summary>
        private int nMax;//入力可能な最大数値
        private int nMin;//入力可能な最小数値
        /// <summary>
        /// Only the value 16 selects hexadecimal parsing and permitted characters; any other value,
        /// including 0, is handled as decimal.
        /// </summary>
        private int nBase;//入力する数値の基数
        /// <summary>
        /// checkText iterates this array on every non-empty OK, so it must be a non-null array by
        /// then; an empty array disables the check.
        /// </summary>
        private int[] aUnEnableNum;//入力不可とする数値 空要素は-1とする
        private string szText;//テキスト
        /// <summary>
        /// Filled through ref by checkRangeFormat16 or checkRangeFormat with the expanded range
        /// values followed by the sorted single values; an empty text leaves it unchanged.
        /// </summary>
        private long[] aSetNum;//選択した数値

        // プロパティ
        public bool[] blNumber
        {
            get
            {
                return this.blNum;
            }
            set
            {
                this.blNum = value;
            }
        }
        public int Max
        {
            get
            {
                return this.nMax;
            }
            set
            {
                this.nMax = value;
            }
        }
        public int Min
        {
            get
            {
                return this.nMin;
            }
            set
            {
                this.nMin = value;
            }
        }
        public int Base
        {
            get
            {
                return this.nBase;
            }
            set
            {
                this.nBase = value;
            }
        }
        public int[] aUnEnableNumber
        {
            get
            {
                return this.aUnEnableNum;
            }
            set
            {
                this.aUnEnableNum = value;
            }
        }
        public string ConfText
        {
            get
            {
                return this.szText;
            }
            set
            {
                this.szText = value;
            }
        }


        public FormStructureDefinitionText()
        {
            InitializeComponent();

            // Only button_OK_Click changes this to OK, and only after checkText accepts the text.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FormStructureDefinitionText_Load(object sender, EventArgs e)
        {
            // テキスト適用                        
            this.textBox.Text = this.szText;

            // The hexadecimal set adds A-F in both cases; both sets keep comma and hyphen so the
            // list and range syntax can be typed.
            if (this.nBase == 16)
            {
                // 入力限定文字
                this.textBox.PermitChars = new char[]{
                    '0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F','a','b','c','d','e','f',',','-',
                };
            }
            else
            {
                // 入力限定文字
                this.textBox.PermitChars = new char[]{
                    '0','1','2','3','4','5','6','7','8','9',',','-',
                };
            }

        }

        /// <summary>
        /// 入力された文字列を、対応している書式かチェック
        /// </summary>
        /// <param name="szStr">入力された文字列</param>
        /// <returns>True 対応している書式の場合  False 対応していない書式の場合</returns>
        private bool checkText(String szStr, ref long[] aNum)
        {
            // 返却値
            bool bRet = false;

            // 文字列空の場合はチェックなしで返却
            if (szStr.Length == 0)
            {
                // Empty text is valid and skips all parsing, so aNum keeps whatever it held
                // before.
                return true;
            }

            // 基数により処理分岐
            if (this.nBase == 16)
            {
                // 文字列に対して書式チェック
                if (this.checkFormat(szStr) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }

                // 文字列に対して書式チェック
                if (this.checkRangeFormat16(szStr, ref aNum) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The order matters: the format regex guarantees each token is a word or a
                    // word-word pair, and the range parser then proves every token converts, which
                    // the bound check relies on because its own conversion is not inside a try.
                    return bRet;
                }

                // 文字列に対して書式チェック
                if (this.checkRangeFormatMinMax16(szStr) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }
            }
            else
            {
                // 文字列に対して書式チェック
                if (this.checkFormat(szStr) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }

                // 文字列に対して書式チェック
                if (this.checkRangeFormat(szStr, ref aNum) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }

                // 文字列に対して書式チェック
                if (this.checkRangeFormatMinMax(szStr) == false)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }
            }

            // 入力不可の数値かチェック
            foreach (int unEnableNum in this.aUnEnableNum)
            {
                // Each disabled int is widened to long and looked up among all selected values, so
                // a disabled number inside a range, such as 3 in "1-5", also fails.
                if (Array.IndexOf<long>(aNum, unEnableNum) != -1)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(Resources.Error_InputType, this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return bRet;
                }
            }

            // とくに例外も無ければ、入力指定形式はOKということで、Trueを返却
            return true;

        }

        /// <summary>
        /// 入力書式が対応しているかチェック
        /// </summary>
        /// <param name="szStr">入力書式が対応しているか調べる文字列</param>
        /// <returns>true:対応している書式	false:対応していない書式</returns>
        private bool checkFormat(String szStr)
        {
            //正規表現による入力文字列が対応している書式かチェック
            String strPattern = @"^\w+(-\w+)?(,\w+(-\w+)?)*$";
            // \w accepts letters, digits and underscore, so "1,3-5" and "A-F" match while "1,,2",
            // "-3", "1-2-3" or any space do not; digit and hex checks happen later.
            if (System.Text.RegularExpressions.Regex.IsMatch(szStr, strPattern) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力文字列が16進数の文字列のみ対象に構成されているか
        /// </summary>
        /// <param name="szStr">対象文字列</param>
        /// <returns>true:16進数の文字列のみ対象に構成されている場合	false:16進数の文字列のみ対象に構成されていない場合</returns>
        private bool checkHexString(String szStr)
        {
            // 全文字チェック
            foreach (char c in szStr.ToCharArray())
            {
                // 16進数じゃない場合はfalse
                if (Uri.IsHexDigit(c) == false)
                {
                    // Uri.IsHexDigit accepts 0-9, A-F and a-f; an empty string passes because the
                    // loop never runs.
                    return false;
                }
            }
            return true;
        }

        //指定可能な範囲で入力がされているか
        /// <summary>
        /// 16進数で入力されたか
        /// </summary>
        /// <param name="szStr">入力文字列</param>
        ///<param name="aSelectNum">選択された数値の配列</param>
        private bool checkRangeFormat16(String szStr, ref long[] aSelectNum)
        {
            // try-catch
            try
            {
                //返却用
                bool bRet = true;

                //使用変数
                long nStartNum = 0;//指定可能な範囲の始まり
                // aRange holds range endpoints as start,end pairs and aOnly the single values;
                // aArray collects the expanded selection, and aArrayRange is reused first for
                // endpoints and then for singles.
                long nEndNum = 0;//指定可能な範囲の終わり
                long[] aRange = null;//範囲指定の入力値
                long[] aOnly = null;//単体指定の入力値

                //使用配列
                ArrayList aArray = new ArrayList();
                ArrayList aArrayRange = new ArrayList();

                //入力文字列の範囲指定を抽出する
                Regex rg = new Regex(@",?(?<x>\w+)-(?<y>\w+)\W*", RegexOptions.IgnoreCase);

                // The range pattern also consumes a leading comma and the following separator, so
                // "1-3,5" gives one match with x=1 and y=3.
                Match m = rg.Match(szStr);

                //範囲指定のみの抽出ができているかどうか
                while (m.Success)
                {
                    // 16進数扱いとして、文字列の中に不正な値がないかチェックする
                    if ((this.checkHexString(m.Groups["x"].Value) == false)
                        || (this.checkHexString(m.Groups["y"].Value) == false))
                    {
                        bRet = false;
                        // A break stops range parsing, but the method still parses singles and
                        // fills aSelectNum before returning false.
                        break;
                    }

                    //指定可能な範囲の始まり
                    nStartNum = Convert.ToInt32(m.Groups["x"].Value, 16);
                    //指定可能な範囲の終わり
                    nEndNum = Convert.ToInt32(m.Groups["y"].Value, 16);

                    //始まりよりも終わりが大きくない場合はFalse
                    if (nStartNum >= nEndNum)
                    {
                        // Start must be strictly below end, so "3-3" and "5-3" are rejected;
                        // accepted ranges are expanded inclusively, so "0-FFFF" adds 65536 values.
                        bRet = false;
                        break;
                    }

                    //範囲指定の値を配列に追加
                    for (long i = nStartNum; i <= nEndNum; i++)
                    {
                        //選択された文字列の配列
                        aArray.Add(i);
                    }

                    m = m.NextMatch();

                    //範囲指定の値を配列に追加
                    aArrayRange.Add(nStartNum);
                    // Endpoints are stored in pairs so the overlap checks below can read range i
                    // as aRange[2*i] and aRange[2*i+1].
                    aArrayRange.Add(nEndNum);
                }

                //範囲指定のみ配列に取り入れる
                aRange = (long[])(aArrayRange.ToArray(typeof(long)));
                //配列をリセット
                aArrayRange.Clear();

                //範囲指定以外で入力された配列を抽出する
                rg = new Regex(@"(^|,)(?<x>\w+)(?=($|,))", RegexOptions.IgnoreCase);

                // A single needs the start or a comma before it and the end or a comma after it,
                // so range endpoints are not matched again; for "1-3,5" only 5 is found. Singles
                // skip checkHexString, so a non-hex token makes Convert.ToInt32 throw and the
                // catch returns false.
                m = rg.Match(szStr);

                //範囲指定以外抽出できているか
                while (m.Success)
                {
                    //指定可能な範囲の始まり
                    nStartNum = Convert.ToInt32(m.Groups["x"].Value, 16);

                    //単体指定の値を配列に追加
                    aArrayRange.Add(nStartNum);

                    m = m.NextMatch();
                }

                //配列をソートする
                aArrayRange.Sort();

                //単体指定のみ配列に取り入れる
                aOnly = (long[])(aArrayRange.ToArray(typeof(long)));

                //配列に単体指定の配列を追加する
                aArray.AddRange(aArrayRange);

                // aSelectNum is assigned before the duplicate checks, so it is filled even when
                // the method then returns false; for "1-3,5" it is [1,2,3,5].
                aSelectNum = (long[])(aArray.ToArray(typeof(long)));

                //指定文字列の単体指定と範囲指定で重複指定をおこなったか

                //単体指定でおこなった場合のエラー処理
                for (int i = 0; i < (aOnly.Length - 1); i++)
                {
                    // 重複がある場合は終了
                    if (aOnly[i] == aOnly[i + 1])
                    {
                        // The singles were sorted, so equal values sit next to each other; "2,2"
                        // fails here.
                        bRet = false;
                        return bRet;
                    }
                }

                //単体指定と範囲指定でおこなった場合のエラー処理
                for (int i = 0; i < aRange.Length / 2; i++)
                {
                    // 単体指定のチェック
                    foreach (long nCheckNum in aOnly)
                    {
                        // 重複がある場合は終了
                        if ((aRange[2 * i] <= nCheckNum) && (aRange[2 * i + 1] >= nCheckNum))
                        {
                            // A single lying within any range, endpoints included, fails; "1-3,3"
                            // is rejected.
                            bRet = false;
                            return bRet;
                        }
                    }

                    // 範囲指定のチェック
                    for (int j = ((2 * i) + 2); j < aRange.Length; j++)
                    {
                        // 重複がある場合は終了
                        if ((aRange[2 * i] <= aRange[j]) && (aRange[2 * i + 1] >= aRange[j]))
                        {
                            // Both endpoints of every later range are tested against range i; for
                            // "1-5,3-8" the start 3 lies in 1-5, and for "3-8,1-5" the end 5 lies
                            // in 3-8.
                            bRet = false;
                            return bRet;
                        }
                    }
                }

                // Reached with bRet false only after a break in the range loop.
                return bRet;
            }
            catch
            {
                //エラーの場合はFalseを返す
                return false;
            }
        }

        /// <summary>
        /// 最大値と最小値との入力チェック
        /// </summary>
        /// <param name="szStr">入力文字列</param>
        private bool checkRangeFormatMinMax16(String szStr)
        {
            //返却する値の初期化
            bool trueOrFalse = true;

            //使用変数
            Int32 nMaxMin;

            //入力文字列の数値を抽出する
            Regex rg = new Regex(@",?-?(?<x>\w+)\W*", RegexOptions.IgnoreCase);
            // The pattern matches every token, single or range endpoint, and swallows the
            // following separators; for "1-3,5" it yields 1, 3 and 5 in turn.
            Match m;

            m = rg.Match(szStr);

            while (m.Success)
            {
                // This conversion is outside any try, so it depends on checkRangeFormat16 having
                // already converted every token successfully.
                nMaxMin = Convert.ToInt32(m.Groups["x"].Value, 16);
                // Bounds are inclusive and applied even when Max equals Min, in which case only
                // that one value passes.
                if (nMaxMin > this.nMax || nMaxMin < this.nMin)
                {
                    trueOrFalse = false;
                    break;
                }
                m = m.NextMatch();
            }
            return trueOrFalse;
        }

        /// <summary>
        /// 指定文字列がTextBoxオブジェクトの値に対応する書式かどうか
        /// </summary>
        /// <param name="szStr">入力文字列</param>
        ///<param name="aSelectNum">選択された数値の配列</param>
        private bool checkRangeFormat(String szStr, ref long[] aSelectNum)
        {
            // try-catch
            try
            {
                //返却用
                bool bRet = true;

                //使用変数
                long nStartNum, nEndNum;
                // Roles are swapped from checkRangeFormat16: here aArrayRange collects the
                // expanded selection, and aArray holds endpoint pairs first and then singles.
                long[] aRange;
                long[] aOnly;

                //使用配列
                ArrayList aArray = new ArrayList();
                ArrayList aArrayRange = new ArrayList();

                //入力文字列の範囲指定を抽出する
                Regex rg = new Regex(@",?(?<x>\d+)-(?<y>\d+)\D*", RegexOptions.IgnoreCase);

                // Range endpoints are parsed with int.Parse and singles with long.Parse; a value
                // that does not fit throws and the catch returns false.
                Match m = rg.Match(szStr);

                //範囲指定のみの抽出ができているかどうか
                while (m.Success)
                {
                    //指定可能な範囲の始まり
                    nStartNum = int.Parse(m.Groups["x"].Value);
                    //指定可能な範囲の終わり
                    nEndNum = int.Parse(m.Groups["y"].Value);

                    //始まりよりも終わりが大きくない場合はFalse
                    if (nStartNum >= nEndNum)
                    {
                        // Start must be strictly below end, as in the hexadecimal path.
                        bRet = false;
                        break;
                    }

                    //範囲指定の値を配列に追加
                    for (long i = nStartNum; i <= nEndNum; i++)
                    {
                        //選択された文字列の配列
                        aArrayRange.Add(i);
                    }

                    m = m.NextMatch();

                    //範囲指定の値を配列に追加
                    aArray.Add(nStartNum);
                    aArray.Add(nEndNum);
                }

                //範囲指定のみ配列に取り入れる
                aRange = (long[])(aArray.ToArray(typeof(long)));
                //配列をリセット
                aArray.Clear();

                //範囲指定以外で入力された配列を抽出する
                rg = new Regex(@"(^|,)(?<x>\d+)(?=($|,))", RegexOptions.IgnoreCase);

                // Same single-token rule as the hexadecimal version, restricted to digits.
                m = rg.Match(szStr);

                //範囲指定以外抽出できているか
                while (m.Success)
                {
                    //指定可能な範囲の始まり
                    nStartNum = long.Parse(m.Groups["x"].Value);

                    //単体指定の値を配列に追加
                    aArray.Add(nStartNum);

                    m = m.NextMatch();
                }

                //配列をソートする
                aArray.Sort();

                //単体指定のみ配列に取り入れる
                aOnly = (long[])(aArray.ToArray(typeof(long)));

                //配列に単体指定の配列を追加する
                aArrayRange.AddRange(aArray);

                // Expanded ranges come first in input order, then the sorted singles.
                aSelectNum = (long[])(aArrayRange.ToArray(typeof(long)));

                //指定文字列の単体指定と範囲指定で重複指定をおこなったか

                //単体指定でおこなった場合のエラー処理
                for (int i = 0; i < (aOnly.Length - 1); i++)
                {
                    // 重複がある場合は終了
                    if (aOnly[i] == aOnly[i + 1])
                    {
                        // Same adjacent-duplicate rule as the hexadecimal version.
                        bRet = false;
                        return bRet;
                    }
                }

                //単体指定と範囲指定でおこなった場合のエラー処理
                for (int i = 0; i < aRange.Length / 2; i++)
                {
                    // 単体指定のチェック
                    foreach (long nCheckNum in aOnly)
                    {
                        // 重複がある場合は終了
                        if ((aRange[2 * i] <= nCheckNum) && (aRange[2 * i + 1] >= nCheckNum))
                        {
                            // Same containment rules as checkRangeFormat16 for singles and for
                            // later range endpoints.
                            bRet = false;
                            return bRet;
                        }
                    }

                    // 範囲指定のチェック
                    for (int j = ((2 * i) + 2); j < aRange.Length; j++)
                    {
                        // 重複がある場合は終了
                        if ((aRange[2 * i] <= aRange[j]) && (aRange[2 * i + 1] >= aRange[j]))
                        {
                            bRet = false;
                            return bRet;
                        }
                    }
                }

                return bRet;
            }
            catch
            {
                //エラーの場合はFalseを返す
                return false;
            }
        }

        /// <summary>
        /// 最大値と最小値との入力チェック
        /// </summary>
        /// <param name="szStr">入力文字列</param>
        private bool checkRangeFormatMinMax(String szStr)
        {
            //返却する値の初期化
            bool trueOrFalse = true;

            //最大値と最小値が設定されているか
            if (this.nMax != this.nMin)
            {
                //使用変数
                long nMaxMin;

                //入力文字列の数値を抽出する
                Regex rg = new Regex(@",?-?(?<x>\d+)\D*", RegexOptions.IgnoreCase);
                // Hyphens and separators are consumed outside the captured digits, so "10-20"
                // checks 10 and 20 as plain values.
                Match m;

                m = rg.Match(szStr);

                while (m.Success)
                {
                    // long.Parse here is unguarded; checkRangeFormat has already parsed each
                    // token.
                    nMaxMin = long.Parse(m.Groups["x"].Value);
                    if (nMaxMin > this.nMax || nMaxMin < this.nMin)
                    {
                        trueOrFalse = false;
                        break;
                    }
                    m = m.NextMatch();
                }
                return trueOrFalse;
            }
            else
            {
                // With Max equal to Min, including both left at 0, no bound is enforced at all.
                return trueOrFalse;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The text is stored before validation, so ConfText reflects the typed text even when
            // the check fails and the dialog stays open.
            this.szText = this.textBox.Text;

            // 文字列をチェックする
            if (this.checkText(this.szText, ref this.aSetNum))
            {
                // Reached only when checkText succeeds; on failure it has already shown the error
                // message.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without validating and without touching szText, so ConfText keeps the
            // caller's value or the text from the last OK attempt.
            this.Close();
        }

    }
}
