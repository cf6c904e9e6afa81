/*
 * Provides a DataGridView that edits one tabular setting of a configuration tree node and stores
 * it as a single comma-separated string. makeDataGridViewPlus binds the grid to a node and a tab
 * index. Every editing path (cell end edit, paste, delete, CSV import, leaving and validation)
 * ends in saveDataGridViewPlus, which rebuilds the stored string from the rows. checkKey and
 * checkData filter typed, pasted and imported text per column through ColumnChars. A context menu
 * adds copy, paste, delete and CSV import and export, and the Delete, Backspace and Ctrl+V keys
 * follow the enabled state of its items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
	/// <summary>
	/// Declares nothing besides an empty constructor.
	/// </summary>
	class CDataGridViewPlus
	{
		public CDataGridViewPlus()
		{
		}
	}

    public class DataGridViewPlus : System.Windows.Forms.DataGridView
    {
        /// <summary>
        /// 定義文字使用可否
        /// </summary>
        public string[] ColumnChars = new string[0];
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Paste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Export;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Inport;
        private System.Windows.Forms.OpenFileDialog ofd;

        //現在編集しているコントロール。
        private DataGridViewTextBoxEditingControl _editingCtrl;
        //現在編集している列
        private int _editingColumn;
        /// <summary>
        /// Node whose module properties saveDataGridViewPlus reads and writes. makeDataGridViewPlus
        /// sets it and must run before any edit triggers a save.
        /// </summary>
        private System.Windows.Forms.TreeNode node;
        private SaveFileDialog sfd;
        /// <summary>
        /// Used directly as an index into the module's aTabList when saving.
        /// </summary>
        private int nTabNo;
        /// <summary>
        /// Title for error message boxes, taken from the tab name.
        /// </summary>
        private string szMessageTitle = "";

        public DataGridViewPlus()
        {
            this.InitializeComponent();
            // DoubleBuffered is protected on DataGridView, so it is set through reflection to
            // reduce flicker when the grid redraws.
            typeof(DataGridView).GetProperty("DoubleBuffered", 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.NonPublic).SetValue(
                this, true, null);
            this.AllowUserToResizeRows = false;
            this.toolStripMenuItem_Delete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripMenuItem_Delete.ShortcutKeyDisplayString = "Del";
        }

        /// <summary>
        /// DataGridViewPlusを作成
        /// </summary>
        /// <param name="selectNode"></param>
        /// <param name="nSelectTabNo">表示したいタブのIDを指定(ArrayID不可)</param>
        public void makeDataGridViewPlus(TreeNode selectNode, int nSelectTabNo, string szTabName, bool bProtectFlg)
        {
            this.szMessageTitle = szTabName;
            node = selectNode;
            nTabNo = nSelectTabNo;
            // Both dialogs propose the tab name with a .csv extension.
            ofd.FileName = szTabName + ".csv";
            sfd.FileName = szTabName + ".csv";
            // Protected tabs disable the menu items. The Delete/Back and Ctrl+V key handlers
            // follow the enabled state of those items.
            if (bProtectFlg)
            {
                toolStripMenuItem_Paste.Enabled = false;
                toolStripMenuItem_Delete.Enabled= false;
                toolStripMenuItem_Inport.Enabled = false;
            }
        }

        public void cannotSortColumns()
        {
            foreach (DataGridViewColumn col in this.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }
        }

        /// <summary>
        /// A row is written only if at least one editable cell holds non-empty text, and bNoData
        /// becomes true when such a cell is found. Each written row is its 1-based row number
        /// followed by every editable cell's value and a comma. Combo cells with nSaveType 1 store
        /// the item index instead of the text, and null cells give an empty field. Rows have no
        /// other separator, so with two editable columns and data in rows 1 and 3 the result is
        /// "1,A,B,3,C,D". An empty grid stores "".
        /// </summary>
        public void saveDataGridViewPlus()
        {
            DataGridView s = this;
            string szParam ="";
            int nRowCount = 0;
            bool bNoData = false;
            CfileReader.Smodule smodule = CconfigFileReader.getTagProperty(node);
            // The first setting's aCombiData describes the columns in order, so a row must not
            // have more cells than it has entries.
            bool[] bDataEditable = new bool[smodule.aTabList[nTabNo].aConfList[0].aCombiData.Length];
            int j;
            for (j = 0; j < bDataEditable.Length; j++)
            {
                bDataEditable[j] = smodule.aTabList[nTabNo].aConfList[0].aCombiData[j].bEditable;
            }
            foreach (DataGridViewRow row in s.Rows)
            {
                for(j = 0; j < row.Cells.Count; j++)
                {
                    if (row.Cells[j].Value != null && bDataEditable[j] == true && !String.IsNullOrEmpty(row.Cells[j].Value.ToString()))
                    {
                        bNoData = true;
                        break;
                    }
                }
                if (bNoData) 
                {
                    szParam += (nRowCount + 1).ToString() + ",";

                    for (j = 0; j < row.Cells.Count; j++)
                    {
                        if (bDataEditable[j] == true)
                        {
                            if (row.Cells[j].Value != null)
                            {
                                if (smodule.aTabList[nTabNo].aConfList[0].aCombiData[j].nSaveType == 1)
                                {
                                    szParam += ((DataGridViewComboBoxCell)row.Cells[j]).Items.IndexOf(row.Cells[j].Value).ToString();
                                }
                                else
                                {
                                    szParam += row.Cells[j].Value.ToString();
                                }
                            }
                            szParam += ",";
                        }
                    }
                }
                bNoData = false;
                nRowCount++;
            }
            if (szParam.Length != 0)
            {
                // Drops the comma after the last field of the last written row.
                szParam = szParam.Substring(0, szParam.Length - 1);
            }
            smodule.aTabList[nTabNo].aConfList[0].szData = szParam;
        }

		/// <summary>
		/// Builds the context menu and file dialogs and wires up the grid's events. Menu texts and
		/// dialog settings come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridViewPlus));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Inport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Paste,
            this.toolStripMenuItem_Delete,
            this.toolStripSeparator,
            this.toolStripMenuItem_Inport,
            this.toolStripMenuItem_Export});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItem_Copy
            // 
            this.toolStripMenuItem_Copy.Name = "toolStripMenuItem_Copy";
            resources.ApplyResources(this.toolStripMenuItem_Copy, "toolStripMenuItem_Copy");
            this.toolStripMenuItem_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
            // 
            // toolStripMenuItem_Paste
            // 
            this.toolStripMenuItem_Paste.Name = "toolStripMenuItem_Paste";
            resources.ApplyResources(this.toolStripMenuItem_Paste, "toolStripMenuItem_Paste");
            this.toolStripMenuItem_Paste.Click += new System.EventHandler(this.toolStripMenuItem_Paste_Click);
            // 
            // toolStripMenuItem_Delete
            // 
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            resources.ApplyResources(this.toolStripMenuItem_Delete, "toolStripMenuItem_Delete");
            this.toolStripMenuItem_Delete.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // toolStripMenuItem_Inport
            // 
            this.toolStripMenuItem_Inport.Name = "toolStripMenuItem_Inport";
            resources.ApplyResources(this.toolStripMenuItem_Inport, "toolStripMenuItem_Inport");
            this.toolStripMenuItem_Inport.Click += new System.EventHandler(this.toolStripMenuItem_Inport_Click);
            // 
            // toolStripMenuItem_Export
            // 
            this.toolStripMenuItem_Export.Name = "toolStripMenuItem_Export";
            resources.ApplyResources(this.toolStripMenuItem_Export, "toolStripMenuItem_Export");
            this.toolStripMenuItem_Export.Click += new System.EventHandler(this.toolStripMenuItem_Export_Click);
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "csv";
            resources.ApplyResources(this.ofd, "ofd");
            this.ofd.InitialDirectory = "C:\\";
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "csv";
            resources.ApplyResources(this.sfd, "sfd");
            this.sfd.InitialDirectory = "C:\\";
            // 
            // DataGridViewPlus
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 21;
            this.Validated += new System.EventHandler(this.DataGridViewPlus_Validated);
            this.Leave += new System.EventHandler(this.DataGridViewPlus_Leave);
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPlus_CellEndEdit);
            this.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPlus_CellClick);
            this.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridViewPlus_EditingControlShowing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridViewPlus_KeyDown);
            this.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPlus_CellContentClick);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// 編集用のコントロールの表示時に関連付けるイベントハンドラ
        /// </summary>
        private void DataGridViewPlus_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Kept for checkKey and checkData, which use this index to find the column's allowed
            // characters and settings.
            _editingColumn = ((DataGridView)sender).CurrentCellAddress.X;
            try
            {

                // Only text box editors get the character filter. Combo box editors are left as
                // they are.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this._editingCtrl = (DataGridViewTextBoxEditingControl)e.Control;
                    //今回はテキストボックス列のみなので、KeyPress のイベントハンドラを設定する。
                    this._editingCtrl.KeyPress += new KeyPressEventHandler(DataGridViewPlus_CellKeyPress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// セルの値変更時に関連付けるイベントハンドラ
        /// </summary>
        private void DataGridViewPlus_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this._editingCtrl != null)
            {
                // DataGridView reuses its editing control, so the handler is removed here to keep
                // it from being attached again each time a cell is edited.
                this._editingCtrl.KeyPress -= new KeyPressEventHandler(DataGridViewPlus_CellKeyPress);
                this._editingCtrl = null;
            }
            // Every finished cell edit rebuilds the stored setting string.
            saveDataGridViewPlus();
        }

        /// <summary>
        /// 使用可能な文字列だけを入力できる様にする。
        /// </summary>
        private void DataGridViewPlus_CellKeyPress(object sender, KeyPressEventArgs e)
        {
            bool bBack = checkKey(e.KeyChar);
            // Setting Handled to true discards the key.
            e.Handled = bBack;
        }
        /// <summary>
        /// Returns true when the key must be rejected: the current column has a non-empty entry in
        /// ColumnChars and the key is not in it. Backspace (code 8) is always allowed. A column
        /// with an empty entry, or beyond the end of the array, accepts any key. For example, with
        /// "0123456789" for the column, 'A' is rejected and '5' is accepted.
        /// </summary>
        private bool checkKey(char key)
        {
            if (this.ColumnChars.GetType().IsArray && this.ColumnChars.GetLength(0) - 1 >= _editingColumn &&
                this.ColumnChars[_editingColumn] != "" &&
                this.ColumnChars[_editingColumn].IndexOf(key) < 0 &&
                key != 8)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 選択したCellを削除する
        /// </summary>
        private void DataGridViewPlus_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && toolStripMenuItem_Delete.Enabled)
            {
                deleteData();
            }
            else if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V && toolStripMenuItem_Paste.Enabled)
            {
                patseData();
            }
        }

        private void DataGridViewPlus_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 選択したCellをコピーする
        /// </summary>
        private void toolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            if ( GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    //クリップボードにコピーする
                    DataObject dataObject = this.GetClipboardContent();
                    // Only the plain text form (tab-separated cells, one line per row) goes to the
                    // clipboard, the form patseData reads back. Any exception is ignored.
                    DataObject outData = new DataObject();
                    outData.SetText(dataObject.GetText(TextDataFormat.Text));
                    Clipboard.SetDataObject(outData, true);
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// 選択したCellを削除する
        /// </summary>
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            deleteData();
        }

        /// <summary>
        /// クリップボードから貼り付け
        /// </summary>
        private void toolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            patseData();
        }

        /// <summary>
        /// Finds the column through _editingColumn rather than the cell itself, so callers set it
        /// to the target column first. Combo cells accept only text that is one of the column's
        /// items. Text cells first cut the text to MaxInputLength through the ref parameter (for
        /// example, "ABCDE" with a limit of 4 becomes "ABCD"), then reject it if any character
        /// fails checkKey. Any other cell type accepts any text.
        /// </summary>
        private bool checkData(DataGridViewCell cell, ref string szStr)
        {
            DataGridView s = this;
            // EditType is a Type, whose ToString gives the full type name compared here.
            if (cell.EditType.ToString() == "System.Windows.Forms.DataGridViewComboBoxEditingControl")//ComboBox
            {
                if (((DataGridViewComboBoxColumn)s.Columns[_editingColumn]).Items.IndexOf(szStr) < 0)
                {
                    return false;
                }
            }
            else if (cell.EditType.ToString() == "System.Windows.Forms.DataGridViewTextBoxEditingControl" || cell.EditType.ToString() == "CONFIGTOOL.NumTextBoxEditingControl")//TextBox
            {
                if (((DataGridViewTextBoxColumn)s.Columns[_editingColumn]).MaxInputLength < szStr.Length)
                {
                    szStr = szStr.Substring(0, ((DataGridViewTextBoxColumn)s.Columns[_editingColumn]).MaxInputLength);
                }
                char[] szChar = szStr.ToCharArray();
                for (int i = 0; i < szChar.Length; i++ )
                {
                    if (checkKey(szChar[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void patseData()
        {
            DataGridView s = this;
            int nColumnIndex, nRowIndex;
            nColumnIndex = s.CurrentCellAddress.X;
            nRowIndex = s.CurrentCellAddress.Y;
            String str = Clipboard.GetText();
            // Line endings are normalized so the text splits into one item per line, and the empty
            // item left by a trailing newline is dropped.
            str = str.Replace("\r\n", "\n");
            str = str.Replace("\r", "\n");
            string[] items = str.Split('\n');
            if (items.Length > 1 && "".Equals(items[items.Length - 1]))
            {
                Array.Resize(ref items, items.Length - 1);
            }
            ArrayList aRow = new ArrayList();
            ArrayList aColumn = new ArrayList();
            // Collects the distinct selected row and column indexes. After sorting, the smallest
            // of each gives the top-left cell where pasting starts.
            foreach (DataGridViewRow row in s.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Selected && aRow.IndexOf(cell.RowIndex) < 0)
                    {
                        aRow.Add(cell.RowIndex);
                    }
                    if (cell.Selected && aColumn.IndexOf(cell.ColumnIndex) < 0)
                    {
                        aColumn.Add(cell.ColumnIndex);
                    }
                }
            }
            aRow.Sort();
            aColumn.Sort();
            nColumnIndex = (int)aColumn[0];
            nRowIndex = (int)aRow[0];
            int nRow = aRow.Count;
            // The clipboard block is repeated down the selection when the selected row count is a
            // whole multiple of the line count, and pasted once otherwise. For example, 2 lines
            // pasted into 6 selected rows land at the first, third and fifth rows.
            if (nRow % items.GetLength(0) != 0)
            {
                nRow = items.GetLength(0);
            }
            bool bEmptyFlg = true;
            while (nRow > 0)
            {
                for (int i = 0; i <= items.GetLength(0) - 1; i++)
                {
                    // An empty final line is skipped once an earlier line has held text.
                    if (i >= items.GetLength(0) - 1 && "".Equals(items[i]) && bEmptyFlg == false)
                    {
                        break;
                    }
                    if ("".Equals(items[i]) == false)
                    {
                        bEmptyFlg = false;
                    }
                    String[] values = items[i].Split('\t');
                    int j = 0;
                    int nCount = 0;
                    for (j = 0; j <= values.GetLength(0) - 1; j++)
                    {
                        // Cells outside the grid are ignored, so a block wider or taller than the
                        // grid is clipped.
                        if (nColumnIndex + nCount >= 0 && nColumnIndex + nCount < s.ColumnCount && nRowIndex + i >= 0 && nRowIndex + i < s.RowCount)
                        {
                            // A hidden cell uses no value: j steps back so the same value goes to
                            // the next column. A read-only cell, by contrast, uses up its value.
                            if (s[nColumnIndex + nCount, nRowIndex + i].Visible == false)
                            {
                                j--;
                                nCount ++;
                            }
                            else if (s[nColumnIndex + nCount, nRowIndex + i].ReadOnly == true)
                            {
                                nCount ++;
                            }
                            else
                            {
                                _editingColumn = nColumnIndex + nCount;
                                if (s[nColumnIndex + nCount, nRowIndex + i].ReadOnly == false && checkData(s[nColumnIndex + nCount, nRowIndex + i], ref values[j]))
                                {
                                    // A value that fails checkData leaves the cell unchanged.
                                    s[nColumnIndex + nCount, nRowIndex + i].Value = values[j];
                                }
                                nCount ++;
                            }
                        }
                    }
                }
                nRow = nRow - items.GetLength(0);
                nRowIndex = nRowIndex + items.GetLength(0);
            }
            saveDataGridViewPlus();
        }

        /// <summary>
        /// Clears every selected editable cell to an empty string and then saves, so rows that end
        /// up fully empty drop out of the stored string.
        /// </summary>
        private void deleteData()
        {
            foreach (DataGridViewRow row in Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Selected && !cell.ReadOnly)
                    {
                        cell.Value = "";
                    }
                }
            }
            saveDataGridViewPlus();
        }
        /// <summary>
        /// I/O表導入
        /// </summary>
        private void toolStripMenuItem_Inport_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit before the file replaces values.
            this.EndEdit();
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                // A file without a .csv extension is refused with an error message, and nothing is
                // read.
                if (Path.GetExtension(this.ofd.FileName).ToLower() != ".csv")
                {
                    MessageBox.Show(Resources.ErrorFileTypeNotXSL, this.szMessageTitle,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                return ;
            }

            // Exceptions during reading are ignored, and the finally block saves whatever cells
            // were set before the failure.
            try
            {
                ConvertCsvToDataTable(this.ofd.FileName);
            }
            catch
            {
            }
            finally
            {
                saveDataGridViewPlus();
            }
        }
        /// <summary>
        /// I/O表導出
        /// </summary>
        private void toolStripMenuItem_Export_Click(object sender, EventArgs e)
        {
            this.EndEdit();
            if (this.sfd.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetExtension(this.sfd.FileName).ToLower() != ".csv")
                {
                    this.sfd.FileName = this.sfd.FileName + ".csv";
                }
            }
            else
            {
                return;
            }
            
            try
            {
                // Write errors are ignored without any message.
                ConvertDataTableToCsv(this.sfd.FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// DataGridViewPlusの値確定の時に呼ぶイベントハンドラ
        /// </summary>
        private void DataGridViewPlus_Leave(object sender, EventArgs e)
        {
            // Leaving and validation both save, so the stored string matches the grid when focus
            // moves elsewhere.
            saveDataGridViewPlus();
        }
        /// <summary>
        /// DataGridViewPlusの値確定の時に呼ぶイベントハンドラ
        /// </summary>
        private void DataGridViewPlus_Validated(object sender, EventArgs e)
        {
            saveDataGridViewPlus();
        }

        /// <summary>
        /// Csvファイルの内容を新しいDataTableに読み取る
        /// </summary>
        /// <param name="csvPath">csvファイルのパス</param>
        public void ConvertCsvToDataTable(string csvPath)
        {
            //検査用行番号
            int rowCount = 0;
            //csvを読み取る
            int nColumnCount = 0;
            // The file is read as UTF-8 and split on commas, with TextFieldParser handling quoted
            // fields. The first line is a header and is skipped. Each later line fills grid rows
            // from the top, with field n going to column n.
            using (TextFieldParser tfp = new TextFieldParser(csvPath, Encoding.GetEncoding("UTF-8")))
            {
                tfp.TextFieldType = FieldType.Delimited;
                tfp.SetDelimiters(",");
                //一行目をカラム行とする
                tfp.ReadFields();
                //読取りデータだけを追加する
                while (!tfp.EndOfData)
                {
                    string[] rowData = tfp.ReadFields();
                    nColumnCount = 0;
                    foreach (string cellData in rowData)
                    {
                        string szStr = cellData;
                        // Editable cells are emptied first, so a value rejected by checkData
                        // leaves the cell blank rather than keeping its old content. Read-only
                        // cells keep their value but still use up a field. A line with more fields
                        // than there are columns, or more lines than there are grid rows, makes
                        // the indexer throw and stops the import.
                        if (!this.Rows[rowCount].Cells[nColumnCount].ReadOnly)
                        {
                            this.Rows[rowCount].Cells[nColumnCount].Value = "";
                            _editingColumn = nColumnCount;
                            if (checkData(this.Rows[rowCount].Cells[nColumnCount], ref szStr))
                            {
                                this.Rows[rowCount].Cells[nColumnCount].Value = szStr;
                            }
                        }
                        nColumnCount++;
                    }
                    rowCount++;
                }
            }
        }
        /// <summary>
        /// datagridviewの内容をcsvファイルに書き取る
        /// </summary>
        /// <param name="csvPath">csvファイルのパス</param>
        public void ConvertDataTableToCsv(string csvPath)
        {
            Encoding encord = Encoding.GetEncoding("UTF-8");

            // Writes the header texts and then one line per row, with fields separated by commas
            // and lines ended by CRLF, in UTF-8. An existing file is overwritten because append is
            // false. Null cells give an empty field.
            StreamWriter stream = new StreamWriter(csvPath, false, encord);

            int nColumnCount = this.Columns.Count;
            int nColumnLast = nColumnCount - 1;
            int i = 0;


            string csvCell = null;

            //カラム行
            foreach (DataGridViewColumn col in this.Columns)
            {
                csvCell = col.HeaderText.ToString();

                //二重辺を処理
                csvCell = EncloseDoubleQuotesIfNeed(csvCell);
                //書込みCSVファイルに書込む
                stream.Write(csvCell);

                // No comma follows the last column.
                if (nColumnLast > i)
                {
                    stream.Write(',');
                }
                i++;
            }
            //改行
            stream.Write("\r\n");

            i = 0;
            //データ行
            foreach (DataGridViewRow row in this.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null)
                    {
                        csvCell = cell.Value.ToString();

                        //二重辺を処理
                        csvCell = EncloseDoubleQuotesIfNeed(csvCell);
                        //書込みCSVファイルに書込む
                        stream.Write(csvCell);
                    }

                    if (nColumnLast > i)
                    {
                        stream.Write(',');
                    }
                    i++;
                }

                //next row
                i = 0;
                //改行
                stream.Write("\r\n");
            }
            //クローズ
            stream.Close();
        }

        private string EncloseDoubleQuotesIfNeed(string field)
        {
            if (NeedEncloseDoubleQuotes(field))
            {
                return EncloseDoubleQuotes(field);
            }
            return field;
        }

        /// <summary>
        /// Inner quotes are doubled, so a"b is written as "a""b".
        /// </summary>
        private string EncloseDoubleQuotes(string field)
        {
            if (field.IndexOf('"') > -1)
            {
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }

        /// <summary>
        /// Quoting is needed when the field contains a double quote, comma, CR or LF anywhere, or
        /// starts or ends with a space or tab.
        /// </summary>
        private bool NeedEncloseDoubleQuotes(string field)
        {
            return field.IndexOf('"') > -1
                || field.IndexOf(',') > -1
                || field.IndexOf('\r') > -1
                || field.IndexOf('\n') > -1
                || field.StartsWith(" ")
                || field.StartsWith("\t")
                || field.EndsWith(" ")
                || field.EndsWith("\t");
        }

        private void DataGridViewPlus_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
