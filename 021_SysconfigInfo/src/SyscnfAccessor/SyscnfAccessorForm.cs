/*
 * Loads a system configuration definition through SysconfigInfo.SyscnfInfoAccessor and shows it as
 * a header list and a read-only grid. A combo box switches the view between the main SYSCNFIG.DEF
 * data and the ESBus definitions held under each resource. The folder button only fills the path
 * text box. The execute button reads that path, stores the result in _syscnfInfo, builds the combo
 * items and fills both views for the main file. The combo handler then reads _syscnfInfo again,
 * turning the selected item text back into a resource index and an ESBus slot, so the execute
 * button must run before the combo has anything to show.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyscnfAccessor
{
    public partial class SyscnfAccessorForm : Form
    {
        private const int PLC_SYS_CONDAT_MDINFONUMMIN = 1;
        private const int PLC_SYS_CONDAT_MDINFONUMMAX = 255;

        /// <summary>
        /// Each column pairs a Name/DataPropertyName constant with a header title; the
        /// DataPropertyName must match a property name on the row objects in the bound Items list,
        /// or the cells stay empty.
        /// </summary>
        private const string COL_NAME_NODE_KIND = "NodeKind";
        private const string COL_TITLE_NODE_KIND = "ﾉｰﾄﾞ種別";
        private const string COL_NAME_NAME = "ModuleName";
        private const string COL_TITLE_NAME = "名称";
        private const string COL_NAME_RAS_NO = "RasNo";
        private const string COL_TITLE_RAS_NO = "RAS管理番号";
        private const string COL_NAME_LINK_NO = "LinkNo";
        private const string COL_TITLE_LINK_NO = "ｼﾘｱﾙﾘﾝｸ局番/ﾘﾓｰﾄ局番(Tﾘﾝｸ局番)";
        private const string COL_NAME_MODULE_KIND = "ModuleKind";
        private const string COL_TITLE_MODULE_KIND = "ﾓｼﾞｭｰﾙ種別";
        private const string COL_NAME_MODULE_REPRESENT = "ModuleRepresent";
        private const string COL_TITLE_MODULE_REPRESENT = "代表形式";
        private const string COL_NAME_DATA_INPUT_WORD_NO = "DataInputWordNo";
        private const string COL_TITLE_DATA_INPUT_WORD_NO = "入力占有ﾜｰﾄﾞ数/入出力ﾜｰﾄﾞ数";
        private const string COL_NAME_DATA_OUTPUT_WORD_NO = "DataOutputWordNo";
        private const string COL_TITLE_DATA_OUTPUT_WORD_NO = "出力占有ﾜｰﾄﾞ数/ﾘﾓｰﾄﾓｼﾞｭｰﾙ数/ﾓｼﾞｭｰﾙ数";
        /// <summary>
        /// DMY, Line, the message ID pair and the two Rsv columns appear only in the ESBus grid,
        /// which therefore has 14 columns where the main-file grid has 8.
        /// </summary>
        private const string COL_NAME_DMY = "DMY";
        private const string COL_TITLE_DMY = "DMY";
        private const string COL_NAME_LINE = "Line";
        private const string COL_TITLE_LINE = "ﾗｲﾝ実装情報";
        private const string COL_NAME_MSG_ID = "Unit._stMsgId._msgID";
        private const string COL_TITLE_MSG_ID = "ﾒｯｾｰｼﾞID";
        private const string COL_NAME_MSG_ID_RSV = "Unit._stMstId._msgIDRsv";
        private const string COL_TITLE_MSG_ID_RSV = "MsgIDRsv";
        private const string COL_NAME_MODULE_KIND_RSV = "ModuleKindRsv";
        private const string COL_TITLE_MODULE_KIND_RSV = "ModuleKindRsv";
        private const string COL_NAME_MODULE_REPRESENT_RSV = "ModuleRepresentRsv";
        private const string COL_TITLE_MODULE_REPRESENT_RSV = "ModuleRepresentRsv";

        /// <summary>
        /// Set by ExecuteButton_Click and read by the combo handler; it stays null until the first
        /// execute, and the combo box has no items before then.
        /// </summary>
        private SysconfigInfo.SyscnfInfo _syscnfInfo;
        public SyscnfAccessorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick a folder and copies its path into SyscnfFilePathTextBox; the execute
        /// button later passes that text to getSyscnfInfo. If the dialog is cancelled, the text box
        /// keeps its old value.
        /// </summary>
        private void SysdefFileSelectButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // ダイヤログの説明文を指定する
            dialog.Description = "フォルダを選択してください。";
            // Special FolderからたどったFolderにする場合に指定
            dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            // 初期Pathを指定する
            dialog.SelectedPath = "C:\\";
            // Folder作成Buttonの表示指定
            dialog.ShowNewFolderButton = true;
            // Passing this as owner makes the dialog modal to this form.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SyscnfFilePathTextBox.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Reads the definition at the path in the text box, then rebuilds the combo items, the
        /// header list and the grid for the main file. Each press replaces _syscnfInfo, so later
        /// combo selections index into the newly loaded data.
        /// </summary>
        private void ExecuteButton_Click(object sender, EventArgs e)
        {
            SysconfigInfo.SyscnfInfoAccessor _syscnfInfoAccessor = new SysconfigInfo.SyscnfInfoAccessor();
            // The text box content is passed as typed, including an empty string; this class adds
            // no check before the call.
            _syscnfInfo = _syscnfInfoAccessor.getSyscnfInfo(SyscnfFilePathTextBox.Text);
            
            //表示対象構成定義ファイル
            dspSyscnfComboBox.Items.Clear();
            // Item 0 always stands for the main file; the combo handler tests SelectedIndex == 0
            // to pick that view, so nothing may be inserted before it.
            dspSyscnfComboBox.Items.Add("SYSCNFIG.DEF");
            string dspstr = string.Empty;
            // Items are named after the resource index i, not the combo position. A resource with
            // no ESBuses adds no item, so numbers can skip: if resource 0 has none and resource 1
            // has two, the items are "1 : name : ESBus : n : IN側" and "1 : name : ESBus : n :
            // OUT側".
            for (int i = 0; i < _syscnfInfo.Conf.Resources.Count; i++)
            {
                // Up to four ESBuses per resource get an item each; slots 0 and 2 are labelled IN側
                // and slots 1 and 3 OUT側. A fifth or later bus gets no entry.
                if (_syscnfInfo.Conf.Resources[i].ESBuses.Count >= 1)
                {
                    dspstr = string.Empty;
                    // The item text is later split on ':' and fields 0, 3 and 4 are read back, so
                    // this " : " layout and the order of the parts must not change.
                    dspstr = i.ToString();
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ResourceName;
                    dspstr = dspstr + " : " + "ESBus";
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ESBuses[0].ESBusNo;
                    dspstr = dspstr + " : " + "IN側";
                    dspSyscnfComboBox.Items.Add(dspstr);
                }
                if (_syscnfInfo.Conf.Resources[i].ESBuses.Count >= 2)
                {
                    dspstr = string.Empty;
                    dspstr = i.ToString();
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ResourceName;
                    dspstr = dspstr + " : " + "ESBus";
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ESBuses[1].ESBusNo;
                    dspstr = dspstr + " : " + "OUT側";
                    dspSyscnfComboBox.Items.Add(dspstr);
                }
                if (_syscnfInfo.Conf.Resources[i].ESBuses.Count >= 3)
                {
                    dspstr     = string.Empty;
                    dspstr = i.ToString();
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ResourceName;
                    dspstr = dspstr + " : " + "ESBus";
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ESBuses[2].ESBusNo;
                    dspstr = dspstr + " : " + "IN側";
                    dspSyscnfComboBox.Items.Add(dspstr);
                }
                if (_syscnfInfo.Conf.Resources[i].ESBuses.Count >= 4)
                {
                    dspstr = string.Empty;
                    dspstr = i.ToString();
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ResourceName;
                    dspstr = dspstr + " : " + "ESBus";
                    dspstr = dspstr + " : " + _syscnfInfo.Conf.Resources[i].ESBuses[3].ESBusNo;
                    dspstr = dspstr + " : " + "OUT側";
                    dspSyscnfComboBox.Items.Add(dspstr);
                }
            }
            // Clear has left SelectedIndex at -1, so setting 0 changes it and raises
            // SelectedIndexChanged. The handler fills the header list and grid for index 0 at this
            // point, and the steps below then rebuild both with the same content.
            dspSyscnfComboBox.SelectedIndex = 0;

            //syscnf.defのヘッダー部の表示
            SyscnfHeaderListBox.Items.Clear();
            // Each header line is a fixed-width Japanese label plus the value; the list box uses a
            // monospaced font so the colons line up.
            SyscnfHeaderListBox.Items.Add("バージョン管理ファイル識別コード  ：" + _syscnfInfo.Conf.Sysconfig.Header.VersionCheckCode);
            SyscnfHeaderListBox.Items.Add("ファイルバージョン                ：" + _syscnfInfo.Conf.Sysconfig.Header.FileVersion);
            SyscnfHeaderListBox.Items.Add("システム構成ツリー内ノード数      ：" + _syscnfInfo.Conf.Sysconfig.Header.SystemNodeNo);
            SyscnfHeaderListBox.Items.Add("モジュール構成情報数              ：" + _syscnfInfo.Conf.Sysconfig.Header.ModuleInfoNo);
            SyscnfHeaderListBox.Items.Add("SL直結モジュール数                ：" + _syscnfInfo.Conf.Sysconfig.Header.SLModuleNo);
            SyscnfHeaderListBox.Items.Add("シリアルリンクタクト時間（未使用）：" + _syscnfInfo.Conf.Sysconfig.Header.SLTactTime);

            //syscnf.defのデータ部の表示
            SyscnfDataGridView.DataSource = null;
            // DataSource is cleared before Columns.Clear so the grid is no longer bound while its
            // columns are removed.
            SyscnfDataGridView.Columns.Clear();
            
            // An empty data member binds the BindingSource to the Items list itself rather than to
            // a property of it.
            BindingSource bindsg1 = new BindingSource(_syscnfInfo.Conf.Sysconfig.Items, string.Empty);
            // This must be set before DataSource is assigned; otherwise the grid would create a
            // column for every public property of the row type, in addition to the columns added
            // below.
            SyscnfDataGridView.AutoGenerateColumns = false;
            SyscnfDataGridView.DataSource = bindsg1;

            // The eight columns are added by hand in display order; every one is read-only with a
            // width of 100 and a minimum of 20, and the grid already disallows adding rows.
            DataGridViewColumn _dgc;
            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_NODE_KIND;
            _dgc.DataPropertyName = COL_NAME_NODE_KIND;
            _dgc.HeaderText = COL_TITLE_NODE_KIND;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_NAME;
            _dgc.DataPropertyName = COL_NAME_NAME;
            _dgc.HeaderText = COL_TITLE_NAME;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_RAS_NO;
            _dgc.DataPropertyName = COL_NAME_RAS_NO;
            _dgc.HeaderText = COL_TITLE_RAS_NO;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_LINK_NO;
            _dgc.DataPropertyName = COL_NAME_LINK_NO;
            _dgc.HeaderText = COL_TITLE_LINK_NO;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_MODULE_KIND;
            _dgc.DataPropertyName = COL_NAME_MODULE_KIND;
            _dgc.HeaderText = COL_TITLE_MODULE_KIND;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_MODULE_REPRESENT;
            _dgc.DataPropertyName = COL_NAME_MODULE_REPRESENT;
            _dgc.HeaderText = COL_TITLE_MODULE_REPRESENT;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_DATA_INPUT_WORD_NO;
            _dgc.DataPropertyName = COL_NAME_DATA_INPUT_WORD_NO;
            _dgc.HeaderText = COL_TITLE_DATA_INPUT_WORD_NO;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);

            _dgc = new DataGridViewTextBoxColumn();
            _dgc.Name = COL_NAME_DATA_OUTPUT_WORD_NO;
            _dgc.DataPropertyName = COL_NAME_DATA_OUTPUT_WORD_NO;
            _dgc.HeaderText = COL_TITLE_DATA_OUTPUT_WORD_NO;
            _dgc.MinimumWidth = 20;
            _dgc.Width = 100;
            _dgc.ReadOnly = true;
            SyscnfDataGridView.Columns.Add(_dgc);
        }

        /// <summary>
        /// Close ends the form; if it is the main form, this ends the application's message loop.
        /// </summary>
        private void QuitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Index 0 rebuilds the main-file view. Any other index parses the item text made in
        /// ExecuteButton_Click, e.g. "3 : R : ESBus : 0 : OUT側", which splits into "3 ", " R ", "
        /// ESBus ", " 0 ", " OUT側". The handler reads _syscnfInfo without a null check, relying on
        /// the combo being filled only after a load.
        /// </summary>
        private void dspSyscnfComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //表示対象を規定
            if (dspSyscnfComboBox.SelectedIndex == 0)
            {
                //syscnf.defのヘッダー部の表示
                SyscnfHeaderListBox.Items.Clear();
                // Same header lines as ExecuteButton_Click, read from the main Sysconfig header.
                SyscnfHeaderListBox.Items.Add("バージョン管理ファイル識別コード  ：" + _syscnfInfo.Conf.Sysconfig.Header.VersionCheckCode);
                SyscnfHeaderListBox.Items.Add("ファイルバージョン                ：" + _syscnfInfo.Conf.Sysconfig.Header.FileVersion);
                SyscnfHeaderListBox.Items.Add("システム構成ツリー内ノード数      ：" + _syscnfInfo.Conf.Sysconfig.Header.SystemNodeNo);
                SyscnfHeaderListBox.Items.Add("モジュール構成情報数              ：" + _syscnfInfo.Conf.Sysconfig.Header.ModuleInfoNo);
                SyscnfHeaderListBox.Items.Add("SL直結モジュール数                ：" + _syscnfInfo.Conf.Sysconfig.Header.SLModuleNo);
                SyscnfHeaderListBox.Items.Add("シリアルリンクタクト時間（未使用）：" + _syscnfInfo.Conf.Sysconfig.Header.SLTactTime);

                //syscnf.defのデータ部の表示
                SyscnfDataGridView.DataSource = null;
                // The same unbind-then-clear order as in ExecuteButton_Click, so the new binding
                // starts with no columns.
                SyscnfDataGridView.Columns.Clear();

                BindingSource bindsg1 = new BindingSource(_syscnfInfo.Conf.Sysconfig.Items, string.Empty);
                SyscnfDataGridView.AutoGenerateColumns = false;
                // With AutoGenerateColumns already false, only the eight columns added below are
                // shown.
                SyscnfDataGridView.DataSource = bindsg1;

                DataGridViewColumn _dgc;
                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_NODE_KIND;
                _dgc.DataPropertyName = COL_NAME_NODE_KIND;
                _dgc.HeaderText = COL_TITLE_NODE_KIND;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_NAME;
                _dgc.DataPropertyName = COL_NAME_NAME;
                _dgc.HeaderText = COL_TITLE_NAME;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_RAS_NO;
                _dgc.DataPropertyName = COL_NAME_RAS_NO;
                _dgc.HeaderText = COL_TITLE_RAS_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_LINK_NO;
                _dgc.DataPropertyName = COL_NAME_LINK_NO;
                _dgc.HeaderText = COL_TITLE_LINK_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_KIND;
                _dgc.DataPropertyName = COL_NAME_MODULE_KIND;
                _dgc.HeaderText = COL_TITLE_MODULE_KIND;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_REPRESENT;
                _dgc.DataPropertyName = COL_NAME_MODULE_REPRESENT;
                _dgc.HeaderText = COL_TITLE_MODULE_REPRESENT;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_DATA_INPUT_WORD_NO;
                _dgc.DataPropertyName = COL_NAME_DATA_INPUT_WORD_NO;
                _dgc.HeaderText = COL_TITLE_DATA_INPUT_WORD_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_DATA_OUTPUT_WORD_NO;
                _dgc.DataPropertyName = COL_NAME_DATA_OUTPUT_WORD_NO;
                _dgc.HeaderText = COL_TITLE_DATA_OUTPUT_WORD_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);
            }
            //表示対象を他
            else
            {
                // The selected item is the text built in ExecuteButton_Click, so the split fields
                // line up only when ResourceName contains no colon; a colon inside the name would
                // shift fields 3 and 4.
                string str = dspSyscnfComboBox.SelectedItem.ToString();
                string[] dspstr;

                // Splitting on ':' keeps the spaces around each field; the Trim calls below and
                // int.Parse, which accepts leading and trailing white space, both handle them.
                dspstr = str.Split(':');

                //syscnf.defのヘッダー部の表示
                SyscnfHeaderListBox.Items.Clear();
                // For the header, the same ESBuses slot as the grid below is chosen, from the
                // ESBusNo text and the side text.
                int slot = (dspstr[3].Trim() == "0" ? 0 : 2) + (dspstr[4].Trim() == "IN側" ? 0 : 1);
                // dspstr[0] is the resource index with a trailing space, which int.Parse accepts.
                // The header of the chosen ESBus slot is shown, e.g. ESBusNo "1" with OUT側 gives
                // slot 2 + 1 = 3.
                SyscnfHeaderListBox.Items.Add("バージョン管理ファイル識別コード  ：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.VersionCheckCode);
                SyscnfHeaderListBox.Items.Add("ファイルバージョン                ：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.FileVersion);
                SyscnfHeaderListBox.Items.Add("システム構成ツリー内ノード数      ：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.SystemNodeNo);
                SyscnfHeaderListBox.Items.Add("モジュール構成情報数              ：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.ModuleInfoNo);
                SyscnfHeaderListBox.Items.Add("SL直結モジュール数                ：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.SLModuleNo);
                SyscnfHeaderListBox.Items.Add("シリアルリンクタクト時間（未使用）：" + _syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[slot].SyscnfES.Header.SLTactTime);

                //syscnf.defのデータ部の表示
                SyscnfDataGridView.DataSource = null;
                // The grid is unbound and its columns are removed before the ESBus Items list is
                // bound, so no column from the main-file layout remains.
                SyscnfDataGridView.Columns.Clear();
                BindingSource bindsg1;
                // This picks the same slot as the header above. ESBusNo text "0" selects slots 0
                // or 1, and any other number selects 2 or 3; IN側 picks the even slot and OUT側 the
                // odd one. The mapping holds only when the first two buses carry ESBusNo 0 and the
                // next two another number, as the labels from ExecuteButton_Click assume.
                if (dspstr[3].Trim() == "0")
                {
                    if(dspstr[4].Trim() == "IN側")
                    {
                        // e.g. "2 : R : ESBus : 0 : IN側" binds
                        // Resources[2].ESBuses[0].SyscnfES.Items.
                        bindsg1 = new BindingSource(_syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[0].SyscnfES.Items, string.Empty);
                    }
                    else
                    {
                        bindsg1 = new BindingSource(_syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[1].SyscnfES.Items, string.Empty);
                    }
                }
                else
                {
                    if (dspstr[4].Trim() == "IN側")
                    {
                        // e.g. "2 : R : ESBus : 1 : IN側" binds
                        // Resources[2].ESBuses[2].SyscnfES.Items.
                        bindsg1 = new BindingSource(_syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[2].SyscnfES.Items, string.Empty);
                    }
                    else
                    {
                        bindsg1 = new BindingSource(_syscnfInfo.Conf.Resources[int.Parse(dspstr[0])].ESBuses[3].SyscnfES.Items, string.Empty);
                    }

                }
                // As in the main view, this is set before binding, so only the columns added below
                // appear.
                SyscnfDataGridView.AutoGenerateColumns = false;
                SyscnfDataGridView.DataSource = bindsg1;

                // The ESBus grid adds these columns in order: NodeKind, DMY, name, RAS number,
                // link number, line, message ID, MsgIDRsv, module kind, representative form, the
                // two Rsv columns, then the input and output word counts.
                DataGridViewColumn _dgc;
                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_NODE_KIND;
                _dgc.DataPropertyName = COL_NAME_NODE_KIND;
                _dgc.HeaderText = COL_TITLE_NODE_KIND;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_DMY;
                _dgc.DataPropertyName = COL_NAME_DMY;
                _dgc.HeaderText = COL_TITLE_DMY;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_NAME;
                _dgc.DataPropertyName = COL_NAME_NAME;
                _dgc.HeaderText = COL_TITLE_NAME;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_RAS_NO;
                _dgc.DataPropertyName = COL_NAME_RAS_NO;
                _dgc.HeaderText = COL_TITLE_RAS_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_LINK_NO;
                _dgc.DataPropertyName = COL_NAME_LINK_NO;
                _dgc.HeaderText = COL_TITLE_LINK_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_LINE;
                _dgc.DataPropertyName = COL_NAME_LINE;
                _dgc.HeaderText = COL_TITLE_LINE;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                // This DataPropertyName is a dotted path, not a plain property name; whether the
                // cell shows a value depends on how the row objects expose it.
                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MSG_ID;
                _dgc.DataPropertyName = COL_NAME_MSG_ID;
                _dgc.HeaderText = COL_TITLE_MSG_ID;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MSG_ID_RSV;
                _dgc.DataPropertyName = COL_NAME_MSG_ID_RSV;
                _dgc.HeaderText = COL_TITLE_MSG_ID_RSV;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_KIND;
                _dgc.DataPropertyName = COL_NAME_MODULE_KIND;
                _dgc.HeaderText = COL_TITLE_MODULE_KIND;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_REPRESENT;
                _dgc.DataPropertyName = COL_NAME_MODULE_REPRESENT;
                _dgc.HeaderText = COL_TITLE_MODULE_REPRESENT;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_KIND_RSV;
                _dgc.DataPropertyName = COL_NAME_MODULE_KIND_RSV;
                _dgc.HeaderText = COL_TITLE_MODULE_KIND_RSV;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_MODULE_REPRESENT_RSV;
                _dgc.DataPropertyName = COL_NAME_MODULE_REPRESENT_RSV;
                _dgc.HeaderText = COL_TITLE_MODULE_REPRESENT_RSV;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                // The last two columns repeat the word-count columns of the main-file view, so
                // both layouts end the same way.
                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_DATA_INPUT_WORD_NO;
                _dgc.DataPropertyName = COL_NAME_DATA_INPUT_WORD_NO;
                _dgc.HeaderText = COL_TITLE_DATA_INPUT_WORD_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);

                _dgc = new DataGridViewTextBoxColumn();
                _dgc.Name = COL_NAME_DATA_OUTPUT_WORD_NO;
                _dgc.DataPropertyName = COL_NAME_DATA_OUTPUT_WORD_NO;
                _dgc.HeaderText = COL_TITLE_DATA_OUTPUT_WORD_NO;
                _dgc.MinimumWidth = 20;
                _dgc.Width = 100;
                _dgc.ReadOnly = true;
                SyscnfDataGridView.Columns.Add(_dgc);
            }
        }
    }
}
