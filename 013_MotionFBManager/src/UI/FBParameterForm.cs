/*
 * Shows and edits the control-block parameter settings of one station in a grid, and writes
 * accepted values back into that station's terminals. On load, dispFBParameterData reads the user
 * and system library registries and finds the station's FB definition. CreateParameterList then
 * merges the Ctrl terminals of that definition with the station's current setting values into
 * display rows, and the grid columns are rebuilt over that list. OK checks every non-empty setting
 * value against its data type and limits. It copies values into the station only if all of them
 * pass. Under write protection, UIMaskWriteProtect runs after the grid is built, because the
 * columns it makes read-only exist only then.
 */
namespace MotionFBManager.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using MotionFBManager.Properties;

    /// <summary>
    /// FB設定表示フォーム
    /// </summary>
    public class FBParameterForm : Form
    {

        /// <summary>
        /// TerminalName文字列
        /// </summary>
        private const string COL_TERMINAL_NAME = "TerminalName";

        /// <summary>
        /// DispTerminalName文字列
        /// </summary>
        private const string COL_DISP_TERMINAL_NAME = "DispTerminalName";

        /// <summary>
        /// Unit文字列
        /// </summary>
        private const string COL_UNIT = "Unit";

        /// <summary>
        /// LowerLimit文字列
        /// </summary>
        private const string COL_LOWER_LIMIT = "LowerLimit";
        /// <summary>
        /// UpperLimit文字列
        /// </summary>
        private const string COL_UPPER_LIMIT = "UpperLimit";

        /// <summary>
        /// DataRange文字列
        /// </summary>
        private const string COL_DATA_RANGE = "DataRange";
        /// <summary>
        /// DataType文字列
        /// </summary>
        private const string COL_DATA_TYPE = "DataType";

        /// <summary>
        /// SettingValue文字列
        /// </summary>
        private const string COL_SETTING_VALUE = "SettingValue";

        /// <summary>
        /// Comment文字列
        /// </summary>
        private const string COL_COMMENT = "Comment";

        /// <summary>
        /// ConnectValueName文字列
        /// </summary>
        private const string COL_CONNECT_VALUE_NAME = "ConnectValueName";

        /// <summary>
        /// 言語コード
        /// </summary>
        private string _languageCode;

        /// <summary>
        /// FBパラメータ
        /// </summary>
        private Station _station;

        /// <summary>
        /// ライブラリ登録情報
        /// </summary>
        private LibraryRegistrationInfo.Libraries _libraries;

        /// <summary>
        /// システムライブラリ登録情報
        /// </summary>
        private LibraryRegistrationInfo.Libraries _sysLibraries;

        /// <summary>
        /// 書き込み保護?
        /// </summary>
        private bool _isWriteProtect;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private IContainer components;

        /// <summary>
        /// FBパラメータ一覧
        /// </summary>
        private DataGridView FBParameterDataGridView;

        /// <summary>
        /// OKボタン
        /// </summary>
        private Button OKButton;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private Button ButtonCancel;

        /// <summary>
        /// 読み取り専用列の色
        /// </summary>
        private readonly Color COLOR_COLUMN_READONLY = Color.LightGray;

        /// <summary>
        /// 正常入力時の色
        /// </summary>
        private readonly Color COLOR_COLUMN_FORMAT_COLLECT = Color.White;

        /// <summary>
        /// 入力エラー時の色
        /// </summary>
        private readonly Color COLOR_COLUMN_FORMAT_ERROR = Color.Yellow;

        /// <summary>
        /// Initializes a new instance of the FBParameterForm class.
        /// </summary>
        /// <param name="station">Staionインスタンス</param>
        /// <param name="languageCode">言語コード</param>
        /// <param name="isWriteProtect"> 書き込み保護? </param>
        public FBParameterForm(Station station, string languageCode, bool isWriteProtect)
        {
            // Controls must exist before any field or event handler touches them; Load fires
            // later, when the form is shown.
            this.InitializeComponent();

            // OK writes its results into the terminals of this station object, so the caller sees
            // the changes after the dialog closes.
            this._station = station;
            this._languageCode = languageCode;
            this._isWriteProtect = isWriteProtect;
        }

        /// <summary>
        /// 書き込み保護対象チェック用のDelegate
        /// </summary>
        /// <param name="c">コントロールのタイプ</param>
        /// <returns>チェック結果</returns>
        private delegate bool isIgnoreWriteProtectDelegate(Control c);

        /// <summary>
        /// 書き込み保護にする
        /// </summary>
        /// <param name="parent">UIの親</param>
        /// <param name="isWriteProtect"> 書き込み保護対象の判定 </param>
        private void UIMaskWriteProtect(Control parent, isIgnoreWriteProtectDelegate isWriteProtect)
        {
            // 書き込み保護でない場合は終了
            if (_isWriteProtect == false)
            {
                // Without write protection this is a no-op, and the delegate is never consulted.
                return;
            }

            // UIのコントロールで一つ一つ処理する
            foreach (Control c in parent.Controls)
            {
                // 引数の条件に合致しているか確認
                if (isWriteProtect(c))
                {
                    // Only controls matched by the delegate are disabled; in this form the grid
                    // itself is not matched, so it stays enabled and can still be scrolled.
                    c.Enabled = false;
                }

                // DataGridの場合書き込み禁止処理
                if (c is DataGridView)
                {
                    // Grids are locked column by column whatever the delegate says, so no cell,
                    // including the setting value, can be edited.
                    DataGridView dgv = (DataGridView)c;
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.ReadOnly = true;
                    }
                }

                // コントロールコレクション内にコントロールがある場合は、
                // 再帰処理を行う
                UIMaskWriteProtect(c, isWriteProtect);
            }
        }

        /// <summary>
        /// OKボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">発生したイベント</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // レンジチェック機能用クラス
            DataRangeParser range = new DataRangeParser();

            // レンジチェック実行用引数
            string checkType = string.Empty;
            // These hold one row's values as strings at a time; they are reassigned for every row
            // that has a setting value.
            string checkMax = string.Empty;
            string checkMin = string.Empty;
            string checkSet = string.Empty;
            // Starts true and only ever flips to false, so one bad row blocks the whole save while
            // the remaining rows are still checked and coloured.
            bool isValidRange = true;

            // レンジチェック実施
            for (int i = 0; i < FBParameterDataGridView.RowCount; i++)
            {
                // Each row is reset to white first, so a cell flagged yellow on an earlier OK
                // clears once its value is corrected.
                Color formatColor = COLOR_COLUMN_FORMAT_COLLECT;
                // An empty or null setting value skips the range check and counts as valid; it is
                // later saved as an empty string.
                if (!string.IsNullOrEmpty((string)FBParameterDataGridView[COL_SETTING_VALUE, i].Value))
                {
                    // Type and both limits are read only for rows with a setting value and must be
                    // non-null there, because ToString is called on them directly.
                    checkType = FBParameterDataGridView[COL_DATA_TYPE, i].Value.ToString();
                    checkMax = FBParameterDataGridView[COL_UPPER_LIMIT, i].Value.ToString();
                    checkMin = FBParameterDataGridView[COL_LOWER_LIMIT, i].Value.ToString();
                    checkSet = FBParameterDataGridView[COL_SETTING_VALUE, i].Value.ToString();

                    // Arguments go in the order type, upper limit, lower limit, setting value; a
                    // row whose value fails is marked yellow.
                    if (!range.IsValid(checkType, checkMax, checkMin, checkSet))
                    {
                        formatColor = COLOR_COLUMN_FORMAT_ERROR;
                        isValidRange = false;
                    }
                }
                // The colour is set per cell on the setting value column, so only the offending
                // cells stand out.
                FBParameterDataGridView[COL_SETTING_VALUE, i].Style.BackColor = formatColor;
            }

            // Any failure stops here, before the second loop, so the station is left untouched and
            // the dialog stays open for correction.
            if (isValidRange == false)
            {
                // One warning covers all failing rows; the yellow cells show which ones.
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_INPUT_PARAMETER_RANGE_ERROR);

                // チェックエラーの場合は処理終了
                return;
            }

            // 読み書きのためインデックスを設定
            for (int i = 0; i < FBParameterDataGridView.RowCount; i++)
            {
                // The grid holds the Ctrl terminals only: each row is saved into the station
                // terminal of its hidden terminal name.
                MotionFBManager.Terminal terminal = _station.Terminals.Find(t => t.TerminalName.Equals(FBParameterDataGridView[COL_TERMINAL_NAME, i].Value));
                // Rows whose hidden terminal name matches no station terminal are skipped; Find
                // takes the first match by name. Equals is called on the string name with the
                // cell's object value, so it matches only when the cell holds an equal string.
                if (terminal != null)
                {
                    if (!string.IsNullOrEmpty((string)FBParameterDataGridView[COL_SETTING_VALUE, i].Value))
                    {
                        // The edited text replaces the station's setting value as is; its range
                        // was already checked above.
                        terminal.SettingValue = FBParameterDataGridView[COL_SETTING_VALUE, i].Value.ToString();
                    }
                    else
                    {
                        // A cleared cell clears the stored value too, rather than keeping the old
                        // one.
                        terminal.SettingValue = string.Empty;
                    }

                    // The parameter name is the terminal name joined to the station's FB instance
                    // number, e.g. terminal "Gain" on instance 3 gives "Gain_3". It is rewritten
                    // for every matched row, even when the value is empty.
                    terminal.FBParameterName = FBParameterDataGridView[COL_TERMINAL_NAME, i].Value + "_" + _station.FBInstanceNumber.ToString();
                }
            }

            // Closing follows the write so the caller reads the updated terminals.
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">発生したイベント</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Edits live only in the grid's bound list until OK copies them, so closing here
            // discards them.
            this.Close();
        }

        /// <summary>
        /// 言語コンボボックスの値が変更されたイベント処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">発生したイベント</param>
        private void LanguageComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the whole grid with the language code stored at construction.
            dispFBParameterData(_languageCode);
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">発生したイベント</param>
        private void FBParameterForm_Load(object sender, EventArgs e)
        {
            // If the registries or the FB cannot be loaded, a warning has already been shown;
            // disabling OK keeps the user from saving an empty or partial grid. Masking is not
            // applied on this path.
            if (!dispFBParameterData(_languageCode))
            {
                // The Cancel button is left enabled, so the dialog can still be closed.
                this.OKButton.Enabled = false;
                return;
            }

            // 書き込み保護時には [ButtonCancel] 以外のボタンと
            // テキストボックス、コンボボックスを編集禁止にする
            UIMaskWriteProtect(this, delegate(Control c)
                {
                    // Every button except Cancel counts as a write control, so a protected dialog
                    // can still be dismissed.
                    if (c is ButtonBase && c != this.ButtonCancel)
                    {
                        return true;
                    }

                    // Text and combo boxes anywhere in the control tree are disabled too, since
                    // the mask recurses into child controls.
                    if (c is TextBox || c is System.Windows.Forms.ComboBox)
                    {
                        return true;
                    }

                    // Anything else, the grid included, keeps its enabled state; the grid is
                    // locked by its read-only columns instead.
                    return false;
                }
            );
        }

        /// <summary>
        ///  FBパラメータ表示
        /// </summary>
        /// <param name="languageCode"> 言語コード </param>
        /// <returns> 処理結果  true：正常終了  false：異常終了 </returns>
        private bool dispFBParameterData(string languageCode)
        {
            BindingSource bindingSource;
            DataGridViewColumn col;
            List<string> languageList;
            int result;

            // ライブラリリストを取得
            Utility utility = new Utility();
            LibraryRegistrationInfo.LibrariesRegistrationXml libRegstration = new LibraryRegistrationInfo.LibrariesRegistrationXml();
            // Load fills _libraries through the ref argument and returns an int status that the
            // switch below casts to XmlErrorCode.
            result = libRegstration.Load(utility.ResolvePath(@"..\..\CDGEDB\FBLibraries.xml"), ref _libraries);

            // 処理結果を判定
            switch ((LibraryRegistrationInfo.XmlErrorCode)result)
            {
                // Each failure shows a warning naming the user library registry and returns false,
                // so the caller disables OK.
                case LibraryRegistrationInfo.XmlErrorCode.FILE_NOT_FOUND:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case LibraryRegistrationInfo.XmlErrorCode.FAILED_DESERIALIZE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case LibraryRegistrationInfo.XmlErrorCode.VERSION_FAILED:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                // Every other status, success included, falls through to the system registry load.
                default:
                    // 処理なし
                    break;
            }

            // システムライブラリリストを取得
            result = libRegstration.Load(utility.ResolvePath(@"..\..\CDGEDB\SysFBLibraries.xml"), ref _sysLibraries);

            // 処理結果を判定
            switch ((LibraryRegistrationInfo.XmlErrorCode)result)
            {
                case LibraryRegistrationInfo.XmlErrorCode.FILE_NOT_FOUND:
                    // Same handling as above, but the message names the system library registry.
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION, Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case LibraryRegistrationInfo.XmlErrorCode.FAILED_DESERIALIZE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE, Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case LibraryRegistrationInfo.XmlErrorCode.VERSION_FAILED:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION, Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                default:
                    // 処理なし
                    break;
            }

            // These placeholders are replaced in both branches below before use.
            LibraryRegistrationInfo.Library library = new LibraryRegistrationInfo.Library();
            LibraryRegistrationInfo.FB fb = new LibraryRegistrationInfo.FB();
            LibraryRegistrationInfo.Terminals terminals = new LibraryRegistrationInfo.Terminals();

            // A station with a library name is resolved against the user registry; one without is
            // looked up in the system registry under an empty library key.
            if (!string.IsNullOrEmpty(_station.LibraryName))
            {
                library = _libraries.ContainsKey(_station.LibraryName);
                // With the null-conditional, an unknown library name also yields a null fb, which
                // the check below reports as a missing FB.
                fb = library?.FBs.ContainsKey(_station.FBName);

                // FB名に合致するものがリストにない場合
                if (fb == null)
                {
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_FB_NOT_EXIST);
                    return false;
                }

                terminals = fb.Terminals;
            }
            else
            {
                library = _sysLibraries.ContainsKey(string.Empty);
                fb = library.FBs.ContainsKey(_station.FBName);

                // FB名に合致するものがリストにない場合
                if (fb == null)
                {
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_FB_NOT_EXIST);
                    // In this branch OK is also disabled here, in addition to the caller's own
                    // handling.
                    OKButton.Enabled = false;
                    return false;
                }

                terminals = fb.Terminals;
            }

            // リストの作成
            FBParameterList paramList = CreateParameterList(_station.Terminals, terminals, languageCode, out languageList);

            // DataGridViewを一度クリアして再表示する
            FBParameterDataGridView.DataSource = null;
            // The source is detached and the columns cleared before rebuilding, so repeated calls
            // do not pile up duplicate columns.
            FBParameterDataGridView.Columns.Clear();

            // An empty data member binds the grid directly to the list of display rows.
            bindingSource = new BindingSource(paramList.Terminal, string.Empty);

            // Turning auto-generation off means only the columns added below appear, each bound by
            // its DataPropertyName.
            FBParameterDataGridView.AutoGenerateColumns = false;

            FBParameterDataGridView.DataSource = bindingSource;

            // 端子名
            col = new DataGridViewTextBoxColumn();

            // Column names double as the keys that OKButton_Click uses to index cells, so they
            // must match the COL_ constants.
            col.Name = COL_DISP_TERMINAL_NAME;
            col.DataPropertyName = COL_DISP_TERMINAL_NAME;
            col.HeaderText = Resources.UI_DISP_NAME_TERMINAL_NAME;
            col.MinimumWidth = 100;
            col.Width = 100;
            col.ReadOnly = true;
            // Wrapping lets the two-line name, terminal name and display name split by a newline,
            // show in full.
            col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            FBParameterDataGridView.Columns.Add(col);

            // 単位
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_UNIT;
            col.DataPropertyName = COL_UNIT;
            col.HeaderText = Resources.UI_DISP_NAME_UNIT;
            col.MinimumWidth = 80;
            col.Width = 80;
            col.ReadOnly = true;

            FBParameterDataGridView.Columns.Add(col);

            // データ範囲
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_DATA_RANGE;
            col.DataPropertyName = COL_DATA_RANGE;
            col.HeaderText = Resources.UI_DISP_NAME_DATA_RANGE;
            col.MinimumWidth = 120;
            col.Width = 120;
            col.ReadOnly = true;
            col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The data range text can run to several lines, which is why it wraps and why the rows
            // are made taller below.
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;

            FBParameterDataGridView.Columns.Add(col);

            // データ型
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_DATA_TYPE;
            col.DataPropertyName = COL_DATA_TYPE;
            col.HeaderText = Resources.UI_DISP_NAME_DATA_TYPE;
            col.MinimumWidth = 80;
            col.Width = 80;
            col.ReadOnly = true;

            FBParameterDataGridView.Columns.Add(col);

            // 設定値
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_SETTING_VALUE;
            col.DataPropertyName = COL_SETTING_VALUE;
            col.HeaderText = Resources.UI_DISP_NAME_SETTING_VALUE;
            col.MinimumWidth = 100;
            col.Width = 100;
            // This is the only editable column; all the others are read-only.
            col.ReadOnly = false;

            FBParameterDataGridView.Columns.Add(col);

            // 説明
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_COMMENT;
            col.DataPropertyName = COL_COMMENT;
            col.HeaderText = Resources.UI_DISP_NAME_DISCRIPTION;
            col.MinimumWidth = 100;
            col.Width = 100;
            col.ReadOnly = true;
            col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            FBParameterDataGridView.Columns.Add(col);

            // 端子名（非表示）
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_TERMINAL_NAME;
            col.DataPropertyName = COL_TERMINAL_NAME;
            col.HeaderText = Resources.UI_DISP_NAME_TERMINAL_NAME;
            col.MinimumWidth = 100;
            col.Width = 100;
            // Hidden, but it carries the key that OK uses to find the matching station terminal.
            col.Visible = false;
            col.ReadOnly = true;
            col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            FBParameterDataGridView.Columns.Add(col);

            // 下限値（非表示）
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_LOWER_LIMIT;
            col.DataPropertyName = COL_LOWER_LIMIT;
            col.HeaderText = string.Empty;
            col.MinimumWidth = 100;
            col.Width = 100;
            // The hidden lower and upper limit columns feed the range check in OKButton_Click.
            col.Visible = false;
            col.ReadOnly = true;

            FBParameterDataGridView.Columns.Add(col);

            // 上限値（非表示）
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_UPPER_LIMIT;
            col.DataPropertyName = COL_UPPER_LIMIT;
            col.HeaderText = string.Empty;
            col.MinimumWidth = 100;
            col.Width = 100;
            col.Visible = false;
            col.ReadOnly = true;

            FBParameterDataGridView.Columns.Add(col);

            // ConnectValueName（非表示）
            col = new DataGridViewTextBoxColumn();

            col.Name = COL_CONNECT_VALUE_NAME;
            // Holds the FB parameter name taken from the station terminal, kept hidden alongside
            // the row.
            col.DataPropertyName = COL_CONNECT_VALUE_NAME;
            col.HeaderText = string.Empty;
            col.MinimumWidth = 100;
            col.Width = 100;
            col.Visible = false;
            col.ReadOnly = true;

            FBParameterDataGridView.Columns.Add(col);

            // 行サイズ自動調整
            FBParameterDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Mono sizes a row to its measured text alone, but draws the text a little taller and
            // within the cell's margins, which cut the data range's third line: the rows get 8
            // pixels more, so all three lines show.
            foreach (DataGridViewRow row in FBParameterDataGridView.Rows)
            {
                row.Height += 8;
            }

            // True is returned only after the grid has been fully rebuilt; callers treat false as
            // an unusable form.
            return true;
        }

        /// <summary>
        /// 表示用のリストを生成する
        /// </summary>
        /// <param name="registList">FBライブラリから作成したリスト</param>
        /// <param name="libraryList">ライブラリ登録ファイルのリスト</param>
        /// <param name="languageCode">言語コード</param>
        /// <param name="languageList">表示用リストの言語リスト</param>
        /// <returns>表示用のリスト</returns> 
        private FBParameterList CreateParameterList(Terminals registList, 
            LibraryRegistrationInfo.Terminals libraryList, 
            string languageCode, out List<string> languageList)
        {
            // languageList is created fresh on each call, so it reflects only the terminals passed
            // in.
            FBParameterList rList = new FBParameterList();
            languageList = new List<string>();

            Terminal terminal;
            foreach (var item in libraryList)
            {
                // コントロールコンパイルで使用されているオブジェクトの場合
                if (item.BlockType == LibraryRegistrationInfo.Terminal.AdeVariableBlockType.Ctrl)
                {
                    // A new display row is built only for terminals of the Ctrl block type; all
                    // other block types are left out of the grid.
                    terminal = new Terminal();

                    terminal.TerminalName = item.TerminalName;
                    // Joins the raw terminal name and its display name with a newline, giving the
                    // two-line first column.
                    terminal.DispTerminalName = item.TerminalName + Environment.NewLine + item.DisplayTerminalName;
                    // Unit and comment are picked from the per-language text by languageCode, so
                    // that code must have an entry for every Ctrl terminal.
                    terminal.Unit = item.Unit.Text[languageCode].Value;
                    terminal.LowerLimit = item.LowerLimit;
                    terminal.UpperLimit = item.UpperLimit;
                    terminal.DataType = item.DataType;
                    terminal.Comment = item.Discription.Text[languageCode].Value;
                    foreach (MotionFBManager.Terminal value in registList)
                    {
                        if (terminal.TerminalName.Equals(value.TerminalName))
                        {
                            // The loop does not stop at a match, so if several station terminals
                            // share a name, the last one's value and parameter name win.
                            terminal.SettingValue = value.SettingValue;
                            terminal.ConnectValueName = value.FBParameterName;
                        }
                    }

                    // Rows keep the order of the library definition, not the order of the
                    // station's terminals.
                    rList.Terminal.Add(terminal);

                    // 言語リストを作成
                    foreach (var lang in item.Unit.Text)
                    {
                        // Collects the distinct languages found in unit texts, in the order they
                        // are first met.
                        if (!languageList.Contains(lang.Language))
                        {
                            languageList.Add(lang.Language);
                        }
                    }
                }
            }

            return rList;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base disposal handles
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBParameterForm));
            this.FBParameterDataGridView = new DataGridView();
            this.OKButton = new Button();
            this.ButtonCancel = new Button();
            ((ISupportInitialize)this.FBParameterDataGridView).BeginInit();
            this.SuspendLayout();
            // 
            // FBParameterDataGridView
            // 
            this.FBParameterDataGridView.AllowUserToAddRows = false;
            this.FBParameterDataGridView.AllowUserToDeleteRows = false;
            this.FBParameterDataGridView.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.FBParameterDataGridView, "FBParameterDataGridView");
            this.FBParameterDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FBParameterDataGridView.Name = "FBParameterDataGridView";
            this.FBParameterDataGridView.RowTemplate.Height = 21;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // FBParameterForm
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.FBParameterDataGridView);
            this.Name = "FBParameterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FBParameterForm_Load);
            ((ISupportInitialize)this.FBParameterDataGridView).EndInit();
            this.ResumeLayout(false);
        }
    }
}
