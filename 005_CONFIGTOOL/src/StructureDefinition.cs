/*
 * Shows every number from a minimum to a maximum as a grid of toggle buttons, nBase to a row, and
 * keeps the chosen set in step with a text form. That text is comma-separated numbers and x-y
 * ranges, in hexadecimal when nBase is 16 and in decimal otherwise. makeFormStructureDefinition
 * must run first: it sets the bounds, locked numbers, target node and tab, builds the grid and
 * applies the starting text. The Space key and the context menu flip or set the flags in blNum,
 * and each change is written back as a plain comma list into the first configuration entry of the
 * chosen tab. A dialog lets the user edit the text directly, and on OK the text is parsed, checked
 * and applied to the grid.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// 構造化定義表示コントロール
    /// </summary>
    public class StructureDefinition : UserControl
    {
        /// <summary>
        /// ON flag per number; the index is the number minus nMin, so the length is nMax - nMin + 1
        /// and the flags follow the grid's cells in row-major order.
        /// </summary>
        private bool[] blNum;
        /// <summary>
        /// One text-edit dialog is reused for every edit; it receives the bounds, base, flags and
        /// locked numbers when the grid is built.
        /// </summary>
        private FormStructureDefinitionText formSDT = new FormStructureDefinitionText();
        /// <summary>
        /// nMax and nMin are the inclusive bounds of the numbers shown.
        /// </summary>
        private int nMax;
        private int nMin;
        /// <summary>
        /// Cells per row and also the radix: 16 means hexadecimal labels and text, any other value
        /// decimal text.
        /// </summary>
        private int nBase;
        /// <summary>
        /// node and nTabNo together pick the configuration entry that saveStructureDefinitionData
        /// overwrites.
        /// </summary>
        private TreeNode node;
        private int nTabNo;
        /// <summary>
        /// Numbers whose buttons are locked; it holds the single value -1 when there are none, and
        /// element 0 is tested for that marker.
        /// </summary>
        private int[] aUnEnableNum;
        /// <summary>
        /// Current text form of the selection; parsed by setOnOffTextToGrid and rebuilt by both
        /// setGridToText overloads and by setGridToTextSave.
        /// </summary>
        private string szText;
        /// <summary>
        /// Ascending ON numbers, refilled from blNum by setGridToText() before each text is built
        /// from it.
        /// </summary>
        private ArrayList aSetNum = new ArrayList();

        private IContainer components;
        private DataGridView dataGridView;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem oNOFFToolStripMenuItem;
        private ToolStripMenuItem batchOnToolStripMenuItem;
        private ToolStripMenuItem batchOffToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_Input;

        /// <summary>
        /// Builds the designer controls, then sets up a grid with no headers, fixed row and column
        /// sizes and columns that fit their cells, filling its parent.
        /// </summary>
        public StructureDefinition()
        {
            InitializeComponent();
            // C#でDataGridViewのDoubleBufferedプロパティがprotectedのままなので、以下の様に・・・
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.dataGridView, true, null);  // リフレクションでDoubleBufferedプロパティを有効化.
            dataGridView.AutoGenerateColumns = false;
            dataGridView.ColumnHeadersVisible = false;
            dataGridView.RowHeadersVisible = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Dock = DockStyle.Fill;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// コンフィグ可変情報、構造化定義を表示用に変換する
        /// </summary>
        /// <param name="confData">コンフィグ可変情報</param>
        /// <param name="selectNode">コンフィグ定義データ</param>
        /// <param name="nSelectTabNo">コンフィグ定義データ中の構造化定義番号</param>
        /// <param name="bProtectFlg">構造化定義保護フラグ</param>
        public void makeFormStructureDefinition(CfileReader.SconfData confData, TreeNode selectNode, int nSelectTabNo, bool bProtectFlg)
        {
            // One button column for each cell in a row.
            DataGridViewDisableButtonColumn[] Column = new DataGridViewDisableButtonColumn[confData.nBase];
            int nRowNo = 0;
            int nColumnNo = 0;
            int nRowCount = 0;
            // Kept for saveStructureDefinitionData, which writes back into this node's tab.
            node = selectNode;
            nTabNo = nSelectTabNo;

            // DataGridViewに表示する構造化定義を生成する
            nBase = confData.nBase;
            nMax = (int)confData.drMax;
            nMin = (int)confData.drMin;
            // One flag per number in the inclusive range; e.g. 0 to 255 gives 256 flags.
            blNum = new bool[nMax - nMin + 1];
            // 押せないボタンの番号を取得
            if (confData.aUnEditableNum != null)
            {
                // A new array receives the locked numbers, so this control and the dialog hold
                // their own copy of them.
                aUnEnableNum = new int[confData.aUnEditableNum.Length];
                confData.aUnEditableNum.CopyTo(aUnEnableNum, 0);
            }
            else
            {
                aUnEnableNum = new int[1];
                aUnEnableNum[0] = -1;
            }
            szText = confData.szData;

            for (int i = 0; i < blNum.Length; i++)  // 全て未選択状態に
            {
                blNum[i] = false;
            }
            // Mono sizes the columns to their cells while a column is being added, before the
            // new row has a cell for it, so the sizing is switched on once all columns are in.
            DataGridViewAutoSizeColumnsMode autoSize = dataGridView.AutoSizeColumnsMode;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            for (int i = 0; i < confData.nBase; i++)    // 列の作成
            {
                Column[i] = new DataGridViewDisableButtonColumn();
                Column[i].UseColumnTextForButtonValue = false;
                dataGridView.Columns.Add(Column[i]);
            }
            dataGridView.AutoSizeColumnsMode = autoSize;
            // Adds one row per further block of nBase numbers starting below nMax. Example 0 to
            // 255 in base 16: rows for 16, 32 … 240 make fifteen, and the row always added below
            // makes sixteen. Example 0 to 16: this loop adds none.
            for (int i = nMin + confData.nBase; i < nMax; i += confData.nBase)    // 行の作成
            {
                dataGridView.Rows.Add();
            }
            // When the span nMax - nMin is a whole multiple of nBase, nMax starts a row that the
            // loop above stops short of; e.g. 0 to 16 in base 16 gets its second row here. With
            // nMin equal to nMax this is skipped, and the single number uses the row added below.
            if ((nMax - nMin != 0) && ((nMax - nMin) % confData.nBase == 0))  // 余りを作る
            {
                dataGridView.Rows.Add();
            }
            // The last numbers go into the grid's new row, whose values Mono does not keep: it
            // becomes a row of its own.
            dataGridView.Rows.Add();
            // Removes the blank new row, so only number rows remain and the user cannot add rows.
            dataGridView.AllowUserToAddRows = false;
            // Fills cells row-major; a new row begins each time nBase numbers have been placed.
            for (int i = nMin; i <= nMax; i++)
            {
                if ((i - nMin) % (confData.nBase) == 0 && i != nMin)
                {
                    nRowNo++;
                    nColumnNo = 0;
                }
                if (confData.nBase == 16)
                {
                    // Hex labels have at least two digits, e.g. 10 shows as 0A; OnOffGrid parses
                    // them back with nBase.
                    dataGridView.Rows[nRowNo].Cells[nColumnNo].Value = string.Format("{0:X2}", i);
                }
                else
                {
                    dataGridView.Rows[nRowNo].Cells[nColumnNo].Value = i.ToString();
                }
                nColumnNo++;
            }
            // Mono does not size the columns again as their numbers are set: they are sized here.
            dataGridView.AutoResizeColumns();
            // When the count of numbers is not a multiple of nBase, the cells past the last number
            // in the final row are turned off. Example 0 to 20 in base 16: 21 % 16 = 5, so columns
            // 5 to 15 of the last row are disabled.
            if ((nMax - nMin + 1) % confData.nBase != 0)    // 余りにボタンの使用禁止
            {
                nRowNo = dataGridView.Rows.Count - 1;
                for (int j = (nMax - nMin + 1) % confData.nBase; j < dataGridView.Columns.Count; j++)
                {
                    nColumnNo = j;
                    ((DataGridViewDisableButtonCell)dataGridView.Rows[nRowNo].Cells[nColumnNo]).Enabled = false;
                    ((DataGridViewDisableButtonCell)dataGridView.Rows[nRowNo].Cells[nColumnNo]).ReadOnly = true;
                }
            }
            // -1 in element 0 means there are no locked numbers.
            if (aUnEnableNum[0] != -1)    // 編集不可ボタンを作成
            {
                foreach (int i in aUnEnableNum)
                {
                    // Counts whole rows below the number, giving row = (i - nMin) / nBase; e.g.
                    // nMin 0, nBase 16, i 35 stops at row 2, and the column below is 35 - 32 = 3.
                    for (; nRowCount * nBase + nBase + nMin <= i; nRowCount++) { }    // 行番号を抽出
                    nRowNo = nRowCount;
                    nColumnNo = (i - nMin) - (nRowNo) * nBase;
                    ((DataGridViewDisableButtonCell)dataGridView.Rows[nRowNo].Cells[nColumnNo]).Enabled = false;
                    ((DataGridViewDisableButtonCell)dataGridView.Rows[nRowNo].Cells[nColumnNo]).ReadOnly = true;
                    // Reset so the next locked number counts its row from 0 again.
                    nRowCount = 0;
                }
            }
            // Applies the starting text, colours the cells and writes the canonical comma form
            // back to the configuration.
            setOnOffTextToGrid();
            // The dialog gets the same flags, locked numbers and bounds that the grid uses.
            formSDT.blNumber = blNum;
            formSDT.aUnEnableNumber = aUnEnableNum;
            formSDT.Max = nMax;
            formSDT.Min = nMin;
            formSDT.Base = nBase;

            // A protected definition cannot change. The grid becomes read-only, the KeyDown
            // handler wired in InitializeComponent is removed so Space no longer toggles, and
            // every context menu item is disabled.
            if (bProtectFlg)
            {
                dataGridView.ReadOnly = true;
                dataGridView.KeyDown -= new KeyEventHandler(dataGridView_KeyDown);
                oNOFFToolStripMenuItem.Enabled = false;
                batchOnToolStripMenuItem.Enabled = false;
                batchOffToolStripMenuItem.Enabled = false;
                toolStripMenuItem_Input.Enabled = false;
            }
        }

        /// <summary>
        /// 構造化定義のテキストボックスによる表示設定をチェックする
        /// </summary>
        /// <param name="szStr">文字列</param>
        /// <param name="aNum">Num値リスト</param>
        /// <returns>true(成功) or false(失敗)</returns>
        private bool checkText(string szStr, ref long[] aNum)
        {
            // Validates szStr and, through the base-specific parsers, returns in aNum every
            // selected number, with each range expanded. An empty text passes and leaves aNum as
            // it was, which is null when called from setOnOffTextToGrid. Format is checked before
            // bounds, and the first failing check returns false.
            bool blRet = false;
            if (szStr.Length == 0)
            {
                return true;
            }
            if (szStr[szStr.Length - 1] == ',')    // 最後に','を追加すると動作しないため、削除する.
            {
                szStr = szStr.Substring(0, szStr.Length - 1);
            }
            // 16進数値の処理
            if (nBase == 16)
            {
                // 各設定値が,と-で区切られているかをチェック
                if (!checkRangeFormat16(szStr, ref aNum))
                {
                    return blRet;
                }
                // 各設定値がNumberの最大値・最小値に収まっているか
                if (!checkRangeFormatMinMax16(szStr))
                {
                    return blRet;
                }

            }
            else    // 10進数値の処理
            {
                // 各設定値が,と-で区切られているかをチェック
                if (!checkRangeFormat(szStr, ref aNum))
                {
                    return blRet;
                }
                // 各設定値がNumberの最大値・最小値に収まっているか
                if (!checkRangeFormatMinMax(szStr))
                {
                    return blRet;
                }
            }
            return true;
        }

        /// <summary>
        /// 文字列の内容に沿ってボタンをON/OFFにする.
        /// </summary>
        private void setOnOffTextToGrid()
        {
            // Stays null for an empty text, which leaves every flag off.
            long[] aNum = null;
            int nCount = 0;
            // On invalid text nothing changes: flags, colours and the stored configuration keep
            // their previous state.
            if (!checkText(szText, ref aNum))
            {
                return;
            }
            for (int i = 0; i < blNum.Length; i++)  // 全て未選択状態に
            {
                blNum[i] = false;
            }
            // 設定値が存在すれば, 指定した場所をオレンジに変更
            if (aNum != null)
            {
                for (int i = 0; i < aNum.Length; i++)
                {
                    // Maps each number to its flag by subtracting nMin; e.g. with nMin 16, number
                    // 20 sets blNum[4].
                    blNum[aNum[i] - nMin] = true;
                }
                // Locked numbers named in the text are turned back off, so text cannot switch them
                // on.
                foreach (int nNum in aUnEnableNum)
                {
                    if (Array.IndexOf(aNum, (long)nNum) != -1)
                    {
                        blNum[nNum - nMin] = false;
                    }
                }
            }
            // Walks the cells in the same row-major order as blNum, with nCount as the number's
            // index; the break leaves the remainder cells past the last number unstyled.
            foreach (DataGridViewRow row in dataGridView.Rows)     // ボタンの色を変更
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (blNum.Length <= nCount)
                    {
                        break;
                    }
                    if (blNum[nCount])
                    {
                        cell.Style.BackColor = Color.Orange;
                        cell.Style.SelectionBackColor = Color.Peru;
                    }
                    else
                    {
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = Color.Silver;
                    }
                    nCount++;
                }
            }
            // エラーが無い場合は, formに保存する. (図表への保存時に値を提供)
            saveStructureDefinitionData();
        }

        /// <summary>
        /// 文字列が16進数かを判定を行う
        /// </summary>
        /// <param name="szStr">判定対象の文字列</param>
        /// <returns>true(16進数) or false(non-16進数)</returns>
        private bool checkHexString(string szStr)
        {
            // 文字列の中から、1つでもnon-16進数があったらfalse
            foreach (char c in szStr.ToCharArray())
            {
                // Accepts 0-9 and a-f in either case; an empty string passes.
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 16進数値の文字列が正常な構造の判定を行う。
        /// </summary>
        /// <param name="szStr">判定対象の文字列</param>
        /// <returns>true(正常) or false(異常)</returns>
        private bool checkRangeFormat16(string szStr, ref long[] aSelectNum)
        {
            // Any parse exception, such as a non-hex single value or a number too large for Int32,
            // makes the check fail.
            try
            {
                bool blRet = true;
                long nTmpx = 0;
                long nTmpy = 0;
                long[] aPrm;
                long[] aKeepNumX;
                ArrayList aTmpNum = new ArrayList();
                ArrayList aTmpNumBK = new ArrayList();
                // Matches each x-y range; \w lets any word characters through, so both ends are
                // checked as hex before conversion.
                Regex regex = new Regex(@",?(?<x>\w+)-(?<y>\w+)\W*", RegexOptions.IgnoreCase);
                Match match = regex.Match(szStr);

                // "-"区切りの設定値ができているか判定
                while (match.Success)
                {
                    if (!checkHexString(match.Groups["x"].Value) || !checkHexString(match.Groups["y"].Value))
                    {
                        blRet = false;
                        break;
                    }
                    nTmpx = Convert.ToInt32(match.Groups["x"].Value, 16);  // 文字を整数に変換
                    nTmpy = Convert.ToInt32(match.Groups["y"].Value, 16);  // 文字を整数に変換
                    // Ranges must rise strictly, so "5-5" or "9-3" fails.
                    if (nTmpx >= nTmpy)    // 文字列の左側は右側より小さくなければならない
                    {
                        blRet = false;
                        break;
                    }
                    // Each range is expanded into every number it covers; e.g. "A-C" adds 10, 11
                    // and 12.
                    for (long j = nTmpx; j <= nTmpy; j++)   // 前回値取得のため使用
                    {
                        aTmpNum.Add(j);
                    }
                    match = match.NextMatch();
                    // Endpoints are kept in pairs, start then end, for the overlap checks below.
                    aTmpNumBK.Add(nTmpx);
                    aTmpNumBK.Add(nTmpy);
                }
                aPrm = (long[])aTmpNumBK.ToArray(typeof(long));
                aTmpNumBK.Clear();   // arraylistを一時保管のためにクリア

                // ","区切りの設定値をアレイに保存
                regex = new Regex(@"(^|,)(?<x>\w+)(?=($|,))", RegexOptions.IgnoreCase);  // -を別処理にする分の正規表現
                match = regex.Match(szStr);
                while (match.Success)
                {
                    nTmpx = Convert.ToInt32(match.Groups["x"].Value, 16);
                    aTmpNumBK.Add(nTmpx);
                    match = match.NextMatch();
                }

                // 残りの設定値をソートする
                aTmpNumBK.Sort();
                // Sorting puts a repeated single number next to its twin, so one pass finds
                // duplicates.
                aKeepNumX = (long[])aTmpNumBK.ToArray(typeof(long));

                aTmpNum.AddRange(aTmpNumBK);
                // The result is the expanded ranges in input order followed by the sorted singles;
                // it is set before the overlap checks, so it is filled even when they fail.
                aSelectNum = (long[])aTmpNum.ToArray(typeof(long));

                // 単独同士が重複していないかのチェック
                for (int i = 0; i < aKeepNumX.Length - 1; i++)
                {
                    if (aKeepNumX[i] == aKeepNumX[i + 1])
                    {
                        blRet = false;
                        return blRet;
                    }
                }
                // 範囲選択と単選択の重複が無いかのチェック
                for (int i = 0; i < (aPrm.Length / 2); i++)
                {
                    // 範囲選択X, Yの間に, 単独指定したものが存在しないか
                    foreach (long j in aKeepNumX)
                    {
                        // A single number inside any range, ends included, fails; e.g. "1-5,3".
                        if ((aPrm[2 * i] <= j) && (aPrm[2 * i + 1] >= j))
                        {
                            blRet = false;
                            return blRet;
                        }
                    }
                    // Compares range i with each endpoint of every later range; e.g. "1-5,4-8"
                    // fails because 4 lies in 1..5.
                    for (int j = 2 * i + 2; j < aPrm.Length; j++)
                    {
                        // 別の範囲指定と被っていないか
                        if ((aPrm[2 * i] <= aPrm[j]) && (aPrm[2 * i + 1] >= aPrm[j]))
                        {
                            blRet = false;
                            return blRet;
                        }
                    }
                }
                return blRet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 設定値に16進数値のMAX・MINを超えた値が設定されていないかを判定する
        /// </summary>
        /// <param name="szStr">判定対象の文字列</param>
        /// <returns>true(MAX・MINを超えていない) or false(MAX・MINを超えている)</returns>
        private bool checkRangeFormatMinMax16(string szStr)
        {
            bool blRet = true;
            int nTmp;
            // Matches every number, including both ends of a range, optionally after a comma or
            // '-'.
            Regex regex = new Regex(@",?-?(?<x>\w+)\W*", RegexOptions.IgnoreCase);
            Match match = regex.Match(szStr);
            while (match.Success)
            {
                if (!checkHexString(match.Groups["x"].Value))
                {
                    blRet = false;
                    break;
                }
                nTmp = Convert.ToInt32(match.Groups["x"].Value, 16);  // 文字を整数に変換
                // Numbers are compared as integers against the inclusive bounds; e.g. with bounds
                // 0 to 255, "100" (256) fails.
                if (nTmp > nMax || nTmp < nMin)
                {
                    blRet = false;
                    break;
                }
                match = match.NextMatch();
            }
            return blRet;
        }

        /// <summary>
        /// 10進数値の文字列が正常な構造の判定を行う。
        /// </summary>
        /// <param name="szStr">判定対象の文字列</param>
        /// <returns>true(正常) or false(異常)</returns>
        private bool checkRangeFormat(string szStr, ref long[] aSelectNum)
        {
            // Any parse exception, such as a number too large for int.Parse, makes the check fail.
            try
            {
                bool blRet = true;
                long nTmpx;
                long nTmpy;
                long[] aPrm;
                long[] aKeepNumX;
                ArrayList aTmpNum = new ArrayList();
                ArrayList aTmpNumBK = new ArrayList();
                // Decimal form of the hex range pattern. Here aKeepNumX receives the range
                // endpoints and aPrm the sorted singles, the reverse of the hex method's use of
                // those names.
                Regex regex = new Regex(@",?(?<x>\d+)-(?<y>\d+)\D*", RegexOptions.IgnoreCase);
                Match match = regex.Match(szStr);

                // "-"区切りの設定値ができているか判定
                while (match.Success)
                {
                    nTmpx = int.Parse(match.Groups["x"].Value);  // 文字を整数に変換
                    nTmpy = int.Parse(match.Groups["y"].Value);  // 文字を整数に変換
                    if (nTmpx >= nTmpy)    // 文字列の左側は右側より小さくなければならない
                    {
                        blRet = false;
                        break;
                    }
                    // Each range is expanded; e.g. "3-5" adds 3, 4 and 5.
                    for (long j = nTmpx; j <= nTmpy; j++)   // 前回値取得のため使用
                    {
                        aTmpNum.Add(j);
                    }
                    match = match.NextMatch();
                    aTmpNumBK.Add(nTmpx);
                    aTmpNumBK.Add(nTmpy);
                }
                aKeepNumX = (long[])aTmpNumBK.ToArray(typeof(long));
                aTmpNumBK.Clear();   // arraylistを一時保管のためにクリア

                // ","区切りの設定値をアレイに保存
                regex = new Regex(@"(^|,)(?<x>\d+)(?=($|,))", RegexOptions.IgnoreCase);  // -を別処理にする分の正規表現
                match = regex.Match(szStr);
                while (match.Success)
                {
                    nTmpx = long.Parse(match.Groups["x"].Value);
                    aTmpNumBK.Add(nTmpx);
                    match = match.NextMatch();
                }

                // 残りの設定値をソートする
                aTmpNumBK.Sort();
                aPrm = (long[])aTmpNumBK.ToArray(typeof(long));

                aTmpNum.AddRange(aTmpNumBK);
                aSelectNum = (long[])aTmpNum.ToArray(typeof(long));

                // 単独同士が重複していないかのチェック
                for (int i = 0; i < aPrm.Length - 1; i++)
                {
                    if (aPrm[i] == aPrm[i + 1])
                    {
                        blRet = false;
                        return blRet;
                    }
                }
                // 範囲選択と単選択の重複が無いかのチェック
                for (int i = 0; i < (aKeepNumX.Length / 2); i++)
                {

                    // 範囲選択X, Yの間に, 単独指定したものが存在しないか
                    foreach (long j in aPrm)
                    {
                        // A single number inside any range, ends included, fails.
                        if ((aKeepNumX[2 * i] <= j) && (aKeepNumX[2 * i + 1] >= j))
                        {
                            blRet = false;
                            return blRet;
                        }
                    }
                    // Compares range i with each endpoint of every later range; e.g. "10-20,15-30"
                    // fails.
                    for (int j = 2 * i + 2; j < aKeepNumX.Length; j++)
                    {
                        // 別の範囲指定と被っていないか
                        if ((aKeepNumX[2 * i] <= aKeepNumX[j]) && (aKeepNumX[2 * i + 1] >= aKeepNumX[j]))
                        {
                            blRet = false;
                            return blRet;
                        }
                    }
                }
                return blRet;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 設定値に10進数値のMAX・MINを超えた値が設定されていないかを判定する
        /// </summary>
        /// <param name="szStr">判定対象の文字列</param>
        /// <returns>true(MAX・MINを超えていない) or false(MAX・MINを超えている)</returns>
        private bool checkRangeFormatMinMax(string szStr)
        {
            bool blRet = true;
            // When nMax equals nMin, no number is checked and the text passes.
            if (nMax != nMin)
            {
                int nTmp;
                Regex regex = new Regex(@",?-?(?<x>\d+)\D*", RegexOptions.IgnoreCase);
                Match match = regex.Match(szStr);
                while (match.Success)
                {
                    // TryParse fails on a number beyond Int32, which fails the check.
                    if (!int.TryParse(match.Groups["x"].Value, out nTmp))  // 文字を整数に変換
                    {
                        blRet = false;
                        break;
                    }
                    if (nTmp > nMax || nTmp < nMin)
                    {
                        blRet = false;
                        break;
                    }
                    match = match.NextMatch();
                }
            }
            else
            {
                blRet = true;
            }

            return blRet;
        }

        /// <summary>
        /// グリッドの設定値変更
        /// </summary>
        private void OnOffGrid()
        {
            // i tracks number - nMin as cells are visited row-major, matching blNum.
            int i = 0;
            ArrayList datalist = new ArrayList();
            foreach (DataGridViewRow row in dataGridView.Rows)     // ONOFFと色を反対に
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Stops before the disabled remainder cells, so their empty values are never
                    // parsed.
                    if (blNum.Length <= i)
                    {
                        break;
                    }
                    // Only selected, unlocked cells flip; the cell label is parsed back with
                    // nBase, so "0A" gives 10 in base 16.
                    if (cell.Selected && Array.IndexOf(aUnEnableNum, Convert.ToInt32(cell.Value.ToString(), nBase)) == -1)
                    {
                        blNum[i] = !blNum[i];
                        if (blNum[i])
                        {
                            cell.Style.BackColor = Color.Orange;
                            cell.Style.SelectionBackColor = Color.Peru;
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                            cell.Style.SelectionBackColor = Color.Silver;
                        }
                    }
                    // Every ON number, selected or not, goes into datalist in ascending order, so
                    // the text lists the whole selection.
                    if (blNum[i])
                    {
                        datalist.Add(i + nMin);
                    }
                    i++;
                }
            }
            setGridToTextSave(datalist);
            // エラーが無い場合は, formに保存する. (図表への保存時に値を提供)
            saveStructureDefinitionData();
        }

        /// <summary>
        /// Works like OnOffGrid, but sets every selected, unlocked cell to flg instead of flipping
        /// it, then rebuilds the text and saves it.
        /// </summary>
        private void batchOnOff(bool flg)
        {
            int i = 0;
            ArrayList datalist = new ArrayList();
            foreach (DataGridViewRow row in dataGridView.Rows)     // 選択中のONOFFと色を一括設定
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (blNum.Length <= i)
                    {
                        break;
                    }
                    if (cell.Selected && Array.IndexOf(aUnEnableNum, Convert.ToInt32(cell.Value.ToString(), nBase)) == -1)
                    {
                        blNum[i] = flg;
                        if (blNum[i])
                        {
                            cell.Style.BackColor = Color.Orange;
                            cell.Style.SelectionBackColor = Color.Peru;
                        }
                        else
                        {
                            cell.Style.BackColor = Color.White;
                            cell.Style.SelectionBackColor = Color.Silver;
                        }
                    }
                    if (blNum[i])
                    {
                        datalist.Add(i + nMin);
                    }
                    i++;
                }
            }
            setGridToTextSave(datalist);
            // エラーが無い場合は, formに保存する. (図表への保存時に値を提供)
            saveStructureDefinitionData();
        }

        /// <summary>
        /// グリッドの表示状態をテキストへ反映
        /// </summary>
        private void setGridToText()
        {
            // Refills aSetNum with every ON number in ascending order.
            aSetNum.Clear();
            for (int i = 0; i < blNum.Length; i++)  // データ作成
            {
                if (blNum[i])
                {
                    aSetNum.Add(i + nMin);
                }
            }
        }

        /// <summary>
        /// グリッドの表示状態をテキストへ反映 (前回値に従って表示する)
        /// </summary>
        /// <param name="array">グリッドで設定した値</param>
        private void setGridToText(ArrayList array)
        {
            // Builds the compact form shown in the dialog: runs of three or more consecutive
            // numbers become x-y, and others are comma-separated. Trace [1,2,3,5]: "1"; then 2 has
            // both neighbours, so "-" is added; 3 closes the run; then ",5" gives "1-3,5". [1,2]
            // gives "1,2".
            string szFormat = "";
            int nCount = 0;
            bool blComma = false;
            if (nBase == 16)
            {
                // Hex without padding, e.g. 10 is written as A.
                szFormat = "{0:X}";
            }
            else
            {
                szFormat = "{0:D}";
            }
            szText = "";
            foreach (int nTmp in array)
            {
                // A number with both neighbours present lies inside a run: only the first such
                // number writes '-', and the rest add nothing.
                if (array.Contains(nTmp + 1) && array.Contains(nTmp - 1))
                {
                    if (!blComma)
                    {
                        szText += "-";
                    }
                    blComma = true;
                }
                else if (blComma)
                {
                    // The first number after a run's interior is its end.
                    szText += string.Format(szFormat, nTmp);
                    blComma = false;
                }
                else
                {
                    // Puts a comma before every number except the first.
                    if (nCount != 0 && nCount != array.Count)
                    {
                        szText += ",";
                    }
                    szText += string.Format(szFormat, nTmp);
                }
                nCount++;
            }
        }

        /// <summary>
        /// グリッドの表示状態をテキストへ反映
        /// </summary>
        /// <param name="array">グリッドで設定した値をソートしたもの</param>
        private void setGridToTextSave(ArrayList array)
        {
            // Writes the plain comma list with no ranges; e.g. [10, 11, 12] in base 16 gives
            // "A,B,C", and an empty list gives an empty string.
            string szFormat = "";
            szText = "";

            if (nBase == 16)
            {
                szFormat = "{0:X}";
            }
            else
            {
                szFormat = "{0:D}";
            }
            {
                foreach (int nTmp in array)
                {
                    szText = szText + string.Format(szFormat, nTmp) + ",";
                }
            }
            if (szText.Length != 0)
            {
                // Drops the trailing comma left by the loop.
                szText = szText.Substring(0, szText.Length - 1);
            }
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Space toggles the selected cells; this handler is removed in protected mode.
            if (e.KeyCode != Keys.Space)
            {
                return;
            }
            OnOffGrid();
        }

        /// <summary>
        /// グリッドから離れたときに背景色を戻す
        /// </summary>
        private void dataGridView_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the default selection colour to Silver when the current row is left.
            dataGridView.DefaultCellStyle.SelectionBackColor = Color.Silver;
        }

        /// <summary>
        /// 設定値適用ボタン
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Re-applies szText to the grid.
            setOnOffTextToGrid();
        }

        private void oNOFFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOffGrid();
        }

        private void batchOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            batchOnOff(true);
        }

        private void batchOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            batchOnOff(false);
        }

        private void toolStripMenuItem_Input_Click(object sender, EventArgs e)
        {
            // Rebuilds the compact text from the current flags, so the dialog opens on the current
            // selection.
            setGridToText();
            setGridToText(aSetNum);
            formSDT.ConfText = szText;
            if (formSDT.ShowDialog(this) == DialogResult.OK)
            {
                // The edited text is applied only on OK; if it fails the checks, the grid and
                // stored configuration stay as they were.
                szText = formSDT.ConfText;
                setOnOffTextToGrid();
            }
        }

        private void saveStructureDefinitionData()
        {
            // Rebuilds szText as a plain comma list from blNum and stores it in the szData of the
            // first configuration entry of tab nTabNo under node; it needs node and nTabNo from
            // makeFormStructureDefinition.
            setGridToText();
            setGridToTextSave(aSetNum);
            CconfigFileReader.getTagProperty(node).aTabList[nTabNo].aConfList[0].szData = szText;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and its context menu with four items, applies texts and layout from
        /// resources, and wires RowLeave, KeyDown and each menu item's Click. Protected mode
        /// removes the KeyDown wiring made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StructureDefinition));
            this.dataGridView = new DataGridView();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.oNOFFToolStripMenuItem = new ToolStripMenuItem();
            this.batchOnToolStripMenuItem = new ToolStripMenuItem();
            this.batchOffToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem_Input = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridView
            //
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.StandardTab = true;
            this.dataGridView.RowLeave += new DataGridViewCellEventHandler(this.dataGridView_RowLeave);
            this.dataGridView.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.oNOFFToolStripMenuItem,
                this.batchOnToolStripMenuItem,
                this.batchOffToolStripMenuItem,
                this.toolStripMenuItem_Input});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            //
            // oNOFFToolStripMenuItem
            //
            this.oNOFFToolStripMenuItem.Name = "oNOFFToolStripMenuItem";
            resources.ApplyResources(this.oNOFFToolStripMenuItem, "oNOFFToolStripMenuItem");
            this.oNOFFToolStripMenuItem.Click += new EventHandler(this.oNOFFToolStripMenuItem_Click);
            //
            // batchOnToolStripMenuItem
            //
            this.batchOnToolStripMenuItem.Name = "batchOnToolStripMenuItem";
            resources.ApplyResources(this.batchOnToolStripMenuItem, "batchOnToolStripMenuItem");
            this.batchOnToolStripMenuItem.Click += new EventHandler(this.batchOnToolStripMenuItem_Click);
            //
            // batchOffToolStripMenuItem
            //
            this.batchOffToolStripMenuItem.Name = "batchOffToolStripMenuItem";
            resources.ApplyResources(this.batchOffToolStripMenuItem, "batchOffToolStripMenuItem");
            this.batchOffToolStripMenuItem.Click += new EventHandler(this.batchOffToolStripMenuItem_Click);
            //
            // toolStripMenuItem_Input
            //
            this.toolStripMenuItem_Input.Name = "toolStripMenuItem_Input";
            resources.ApplyResources(this.toolStripMenuItem_Input, "toolStripMenuItem_Input");
            this.toolStripMenuItem_Input.Click += new EventHandler(this.toolStripMenuItem_Input_Click);
            //
            // StructureDefinition
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "StructureDefinition";
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
