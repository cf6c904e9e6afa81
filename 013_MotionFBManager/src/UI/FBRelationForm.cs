/*
 * Binds one station (axis) to a motion function block, a resource, a cyclic task and a program
 * language, and writes the choices back into the Station object it was given. On Load it fills the
 * station combo from sysconf and the resource combo from sysconf plus the Expert project. It fills
 * the task controls from the resource's taskset and sysdef files and the FB grid from two library
 * XML files, then applies write protection last so it overrides any enabling done before it.
 * dspTask sets _tasksetFileList, _TactTime and _TactUnit each time a resource is chosen, and
 * checkTask reads them later; _fbDataTable holds the grid rows that GetSelectedFB and the checkbox
 * handler work on. OK runs the station, resource, task and FB checks in that order, may ask for
 * confirmation on conflicts with other stations, then updates the Station and closes with
 * DialogResult.OK.
 */
using CountryInfoLib;
using DataGridViewAutoFilter;
using ExpertIF;
using LibraryRegistrationInfo;
using MotionFBManager.Properties;
using RegisterLibraryToExpert;
using SysconfigInfo;
using SysdefInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TasksetInfo;

namespace MotionFBManager.UI
{
    public partial class FBRelationForm : Form
    {
        #region Constant

        /// <summary>
        /// Column names used both for the FB DataTable columns and for the grid columns bound to
        /// them, so a DataPropertyName and a Cells[...] lookup resolve to the same name; the
        /// literal "LibraryName" in the DefaultView sort must equal COL_LIBRARY_NAME.
        /// </summary>
        private const string COL_SELECT = "Select";                 //no
        private const string COL_FUNCTION = "Function";             //機能
        private const string COL_FB_TYPE = "FBType";                //FBタイプ
        private const string COL_FB_KIND = "FBKind";                //種別
        private const string COL_FB_NAME = "FBName";                //FB名
        private const string COL_LIBRARY_NAME = "LibraryName";      //ライブラリ名
        private const string COL_STEP_COUNT = "StepCount";          //ステップ数
        private const string COL_USER_FB_SIZE = "UserFbSize";       //ユーザFBサイズ
        private const string COL_DISCRIPTION = "Discription";       //説明

        /// <summary>
        /// Worksheet name prefixes: CreatePOU_WorkSheetName uses SX for bus type 0 and ESX for any
        /// other bus type.
        /// </summary>
        private const string BUS_TYPE_SX = "SX";
        private const string BUS_TYPE_ESX = "ESX";
        /// <summary>
        /// Columns of the resource combo's table; the filter string in dispResourceNameCombo spells
        /// "ResourceName" literally, so it must stay equal to COL_RESOURCE_NAME.
        /// </summary>
        private const string COL_RESOURCE_NAME = "ResourceName";
        private const string COL_RESOURCE = "Resource";
        private const string COL_ESBus = "ESBus";
        /// <summary>
        /// Default new-task name for a resource without an ES bus; with an ES bus dspTask builds
        /// the bus name, "_" and TASK_NAME_ES_BUS, e.g. "ES0_MFX", which fits the 7-byte limit of
        /// ValidateTaskName.
        /// </summary>
        private const string TASK_NAME = "M_FIXED";
        private const string TASK_NAME_ES_BUS = "MFX";
        /// <summary>
        /// Matched with IndexOf, so any task type that contains this text is listed as an existing
        /// task, not only an exact match.
        /// </summary>
        internal const string TASK_TYPE = "FIXED_CYCLE";          //「FIXED_CYCLE」、または、「FIXED_CYCLE」を含むタスク種別が対象
        private const int MAX_POU = 1000;

        /// <summary>
        /// Columns of the existing-task table, added in the order name, priority, interval; the
        /// handlers read priority and interval by ItemArray positions 1 and 2, so reordering the
        /// Add calls breaks them.
        /// </summary>
        private const string COL_NAME_TASK_NAME = "TaskName";
        private const string COL_NAME_TASK_INTERVAL = "TaskInterval";
        private const string COL_NAME_TASK_PRIORITY = "TaskPriority";

        /// <summary>
        /// Sub-folder names under a resource directory where dspTask reads the sysdef data of ES
        /// bus 0 or 1.
        /// </summary>
        private const string ESBus0 = "ESBus0";
        private const string ESBus1 = "ESBus1";

        #endregion

        #region Type

        /// <summary>
        /// 呼び出し元の処理モード
        /// </summary>
        public enum TransactionMode : int
        {
            /// <summary>
            /// REGIST is also the value the first constructor leaves in _TransactionMode, because
            /// that constructor never assigns it.
            /// </summary>
            REGIST = 0,
            MODIFY = 1,
        }

        /// <summary>
        /// Predicate that tells UIMaskWriteProtect which controls to disable.
        /// </summary>
        private delegate bool isIgnoreWriteProtectDelegate(Control c);

        #endregion

        #region Parameter

        // PLCOpen情報
        private string _languageCode;

        // 軸構成用パラメータ
        private Stations _stations = null;
        /// <summary>
        /// The station being edited; the form reads its saved values to preselect controls, and
        /// OKButton_Click overwrites its fields in place, so the caller sees the result through the
        /// same object.
        /// </summary>
        private Station _station;

        // FBライブラリ用パラメータ
        private Regex _IsFloatRegex = new Regex(@"\A[0-9]+(\.[0-9]*)?\z");
        /// <summary>
        /// Matches any Basic Latin character other than letters, digits and underscore, such as a
        /// space, '-' or '.'; characters outside Basic Latin are not caught here and are left to
        /// the byte-length check.
        /// </summary>
        private Regex _regexInvalidChars = new Regex(@"[\p{IsBasicLatin}-[0-9A-Za-z_]]");
        /// <summary>
        /// Matches two or more underscores in a row, a trailing underscore, or a leading digit, so
        /// "A__B", "TASK_" and "1TASK" are all rejected.
        /// </summary>
        private Regex _regexTasknameRule = new Regex(@"_{2,}|_\z|\A[0-9]");
        /// <summary>
        /// User libraries from FBLibraries.xml and system libraries from SysFBLibraries.xml;
        /// dispFBTab replaces both on every call, and getTerminals looks the selected FB up in
        /// them.
        /// </summary>
        private LibraryRegistrationInfo.Libraries _libraries;
        private LibraryRegistrationInfo.Libraries _sysLibraries;

        // コマンドライン指定パラメータ
        private string _configPath;
        /// <summary>
        /// _configPath is the configuration folder read by the sysconf collectors and under which
        /// dspTask finds R/&lt;resource&gt;; _configName selects the configuration inside the
        /// Expert project.
        /// </summary>
        private string _configName;

        // 周期タスク情報
        private TasksetInfo.TasksetFileList _tasksetFileList;
        // バストサイクル情報（ms単位）
        private float _TactTime;
        /// <summary>
        /// Set by dspTask for the current resource and read by checkTask: _TactTime is the bus
        /// cycle from the sysdef data, and _TactUnit is the step a cyclic interval must be a
        /// multiple of (0.5 without an ES bus, 0.125 with one).
        /// </summary>
        private float _TactUnit;

        // コマンドライン指定パラメータ(ひな形(ST時のみ))
        private CommandLineArgs _CommandLineArgs;

        // 国コード
        private CountryInfoLib.CountryInfo _CountryInfo;

        // トランザクションモード
        private readonly TransactionMode _TransactionMode;

        // 登録情報格納データベース
        ServoComboData _ServoComboData;

        /// <summary>
        /// Builds the POU name and the FB instance name in OKButton_Click; only the second
        /// constructor sets it.
        /// </summary>
        private StationNameCreator _StationNameCreator;

        /// <summary>
        /// When true, UIMaskWriteProtect disables the editing controls after Load, and the checkbox
        /// handler ignores clicks.
        /// </summary>
        private bool _isWriteProtect;

        /// <summary>
        /// Unsorted table behind the FB grid; the grid shows it through its sorted DefaultView,
        /// while GetSelectedFB and the checkbox handler iterate this table directly.
        /// </summary>
        private DataTable _fbDataTable;

        #endregion

        #region Method

        #region Initialize

        /// <summary>
        /// Stores the arguments only: _CommandLineArgs, _CountryInfo and _StationNameCreator stay
        /// null and _TransactionMode stays REGIST unless the second constructor sets them. The
        /// controls exist after InitializeComponent but are filled only in FBRelationForm_Load.
        /// </summary>
        public FBRelationForm(
            Stations stations, 
            Station station,
            String languageCode, 
            String configPath,
            String configName,
            bool isWriteProtect)
        {
            InitializeComponent();

            _stations = stations;
            _station = station;

            _languageCode = languageCode;

            _configPath = configPath;
            _configName = configName;

            _isWriteProtect = isWriteProtect;
        }

        /// <summary>
        /// The chained constructor runs first, so InitializeComponent and the shared fields are set
        /// before these four; the country code, paths and write-protect flag all come from the
        /// command-line arguments.
        /// </summary>
        public FBRelationForm(
            Stations stations,
            Station station,
            CommandLineArgs cmd,
            CountryInfoLib.CountryInfo country,
            TransactionMode mode,
            StationNameCreator nameCreator)
            : this(stations, station, cmd.szCountry, cmd.configPath, cmd.configName, cmd.isWriteProtect)
        {
            _CommandLineArgs = cmd;
            _CountryInfo = country;
            _TransactionMode = mode;
            _StationNameCreator = nameCreator;
        }

        /// <summary>
        /// 保護状態ならコントロールをする
        /// </summary>
        /// <param name="parent">画面のコントロール</param>
        private void UIMaskWriteProtect(Control parent, isIgnoreWriteProtectDelegate isWriteProtect)
        {
            // Nothing changes when the form is not write-protected.
            if (_isWriteProtect)
            {
                // Walks every child, including containers such as tab pages and group boxes, and
                // recurses into each one so nested controls are reached; the recursion happens
                // whether or not the child itself was disabled.
                foreach (Control c in parent.Controls)
                {
                    if (isWriteProtect(c))
                    {
                        c.Enabled = false; ;
                    }

                    // Grid columns are made read-only on every DataGridView, whatever the
                    // predicate says, which also locks the FB grid's check column.
                    if (c is DataGridView)
                    {
                        DataGridView dgv = (DataGridView)c;
                        foreach (DataGridViewColumn dgvc in dgv.Columns)
                        {
                            dgvc.ReadOnly = true;
                        }
                    }

                    UIMaskWriteProtect(c, isWriteProtect);
                }
            }
        }

        /// <summary>
        /// Order matters: InitRegistTab and InitFBTab enable some controls (the station combo, the
        /// language radios, the task inputs), and the write-protect mask runs after them so it has
        /// the final say.
        /// </summary>
        private void FBRelationForm_Load(object sender, EventArgs e)
        {
            // 初期化
            InitForm();

            // 登録情報の初期化
            InitRegistTab();

            // FBタブの初期化
            if (!InitFBTab())
            {
                // A failed library load closes the dialog without setting DialogResult to OK, so
                // the caller does not take the station as updated.
                Close();
            }

            // ButtonBase covers buttons, radio buttons and check boxes, so the language and
            // task-mode radios are disabled as well; only Cancel stays usable so the dialog can
            // still be closed.
            UIMaskWriteProtect(this, (c) => { return ((c is ButtonBase && c != ButtonCancel) || c is TextBox || c is ComboBox); });
        }

        /// <summary>
        /// 呼び出し元に応じて、フォームの初期化を行います。
        /// </summary>
        private void InitForm()
        {
            // In MODIFY mode the station combo starts disabled, but InitRegistTab enables it again
            // when the saved station is not in the list.
            switch (_TransactionMode)
            {
                case TransactionMode.MODIFY:
                    Text = Resources.UI_FBRELATIONFORM_TEXT_CHANGE;
                    ServoComboBox.Enabled = false;
                    break;
                default:
                    Text = Resources.UI_FBRELATIONFORM_TEXT_ADDITION;
                    ServoComboBox.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 登録情報の初期化
        /// </summary>
        private void InitRegistTab()
        {
            // STAコンボボックスを初期化する
            InitServoComboBox();

            // 指定されたSTAが既登録ならそのSTAを選択する
            ServoComboBox.SelectedValue = _station.StationNo;

            // 指定されたSTAが未登録ならコンボボックスを有効にする
            if (ServoComboBox.SelectedValue == null)
            {
                // SelectedValue stays null when no item has this StationNo, e.g. a station no
                // longer present in sysconf, so the user must pick another one even in MODIFY
                // mode.
                ServoComboBox.Enabled = true; //SERVOCOMBOBOXを有効にする
            }

            // プログラム言語を選択する
            switch ((Station.ProgramLanguageType) _station.ProgramLanguage)
            {
                // The radios follow the saved language; any other value leaves LD, which the
                // designer checks by default.
                case Station.ProgramLanguageType.LD:
                    LDRadioButton.Checked = true;
                    break;
                case Station.ProgramLanguageType.ST:
                    STRadioButton.Checked = true;
                    break;
            }

            // リソースのコンボボックス初期化
            if ( dispResourceNameCombo(_configName) )
            {
                // リソース名を選択
                ResourceNameComboBox.SelectedIndex = -1;
                // SelectedIndex was reset to -1 just above, so nothing stays selected when neither
                // branch finds a match, e.g. a saved name absent from the list, or several
                // candidates and no saved name.
                if (string.IsNullOrEmpty(_station.ResourceName))
                {
                    // 保存内容に無い場合は登録可能なリソースが1つならそれを選択表示する
                    if (ResourceNameComboBox.Items.Count == 1)
                    {
                        // Exactly one candidate resource is chosen automatically; with several,
                        // the user has to choose.
                        ResourceNameComboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    // 保存内容がある場合は保存情報を優先して表示する
                    ResourceNameComboBox.SelectedValue = _station.ResourceName;
                }

                // リソース情報が無い場合はタスク情報自体が無い
                if (!string.IsNullOrEmpty(ResourceNameComboBox.Text))
                {
                    // リソースに登録されているタスク情報を検索して一覧する
                    int result = dspTask(ResourceNameComboBox.Text, (Station.RegistTaskType)_station.RegistTask);
                    // A non-zero result is a taskset or sysdef result code returned by dspTask.
                    if (result != 0)
                    {
                        // タスク情報の登録に失敗した。
                        MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_TASK_REGISTRATION_FAILED);
                    }
                    else
                    {
                        // タスク名を選択する
                        switch ((Station.RegistTaskType)_station.RegistTask)
                        {
                            // dspTask has just filled the new-task fields with defaults; the saved
                            // name, priority and interval replace them here, but only when a task
                            // name was saved.
                            case Station.RegistTaskType.New:

                                if (!string.IsNullOrEmpty(_station.TaskName))
                                {
                                    NewTaskNameTextBox.Text = _station.TaskName;
                                    NewPriorityComboBox.Text = _station.TaskPriority;
                                    NewTaskIntervalTextBox.Text = _station.TaskInterval;
                                    // Leaves the existing-task list on its first entry, so
                                    // switching to the Exist mode shows a task.
                                    if (ExistingTaskNameComboBox.Items.Count > 0)
                                    {
                                        ExistingTaskNameComboBox.SelectedIndex = 0;
                                    }
                
                                }
                                break;

                            case Station.RegistTaskType.Exist:
                            default:
                                ExistingTaskNameComboBox.Text = _station.TaskName;              // 存在タスク
                                // The interval and priority shown are the chosen task's.
                                if (ExistingTaskNameComboBox.SelectedItem != null)
                                {
                                    // SelectionChangeCommitted fires only for user changes, so the
                                    // handler is called directly to copy the matched task's
                                    // priority and interval into the labels.
                                    ExistingTaskNameComboBox_SelectionChangeCommitted(ExistingTaskNameComboBox, EventArgs.Empty);
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // No resource is selected, or the saved one was not found: every task input is
                    // disabled and its values cleared, so the user must pick a resource first,
                    // which re-enables the radios through
                    // ResourceNameComboBox_SelectionChangeCommitted.
                    NewTaskRadioButton.Enabled = false;         // 新規登録
                    NewTaskNameTextBox.Enabled = false;             // タスク名
                    NewPriorityComboBox.Enabled = false;            // 優先度
                    NewTaskIntervalTextBox.Enabled = false;         // 時間

                    ExistingTaskRadioButton.Enabled = false;        // 登録済みタスクから選択
                    ExistingTaskNameComboBox.Enabled = false;       // 登録済みタスク

                    NewTaskIntervalTextBox.Text = string.Empty;
                    ExistingPriorityLabel.Text = string.Empty;
                    ExistingIntervalLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// サーボ選択のコンボボックスの生成
        /// </summary>
        private void InitServoComboBox()
        {
            // A repeated call drops the previous list before a new one is built.
            if( _ServoComboData != null )
            {
                //
                // リクエスト #2202  [UT]#2127再現:ドラッグアンドドロップを行ったFBが、異なるSTAおよびポジションで登録される
                //
                _ServoComboData.Clear();
                _ServoComboData = null;
            }
            _ServoComboData = new ServoComboData();
            // The virtual axis always comes first, with station number "-1" and bus type 2;
            // CreatePOU_WorkSheetName treats any non-zero bus type as ESX, so its sheet name
            // starts with "ESX-1_".
            _ServoComboData.Add( new ServoComboDataItem() { StationNo = (-1).ToString(), DisplayStationNo = Resources.UI_VIRTUAL_AXIS, BusType = 2, IsVirtual = true } );

            ServoComboDataGenerator gene = new ServoComboDataGenerator( _ServoComboData );
            SysCnfDefCollector collector = new SysCnfDefCollector();
            // Collects from the sysconf data under _configPath through a generator built on
            // _ServoComboData, the same list that is bound below.
            collector.Collect( _configPath, gene );

            // 1.normalization combo box
            ServoComboBox.DataSource     = _ServoComboData;
            // Shows DisplayStationNo but uses StationNo as the value, so the SelectedValue
            // assignment in InitRegistTab matches by station number string.
            ServoComboBox.DisplayMember  = "DisplayStationNo";
            ServoComboBox.ValueMember    = "StationNo";
        }

        /// <summary>
        /// FBタブの初期化
        /// </summary>
        private bool InitFBTab()
        {
            // FBタブの初期化
            if (!dispFBTab(_languageCode))
            {
                // Propagates a library load failure so that FBRelationForm_Load closes the form.
                return false;
            }

            // 指定されたFB名を選択する
            if (_station.FBName != "")
            {
                // Rows are searched in display order, i.e. sorted by library name; setting
                // CurrentCell moves the grid's current row, which raises RowEnter and updates the
                // description label. The check itself was already set by dispFBDataGridView.
                foreach (DataGridViewRow row in FBDataGridView.Rows)
                {
                    if (row.Cells[COL_FB_NAME].Value.ToString() == _station.FBName)
                    {
                        FBDataGridView.CurrentCell = row.Cells[COL_SELECT];
                        break;
                    }
                }

                // 初期化済み、または、POU作成済みの場合は、フォームの軸構成情報に設定された言語を選択する（FBライブラリでの設定は無視）
                if (_station.Status == 1 | _station.RegistPou == 1)
                {
                    // For a station already initialized or with a POU already created, both
                    // language radios are enabled and the saved language is selected again; the
                    // single '|' evaluates both comparisons.
                    LDRadioButton.Enabled = true;
                    STRadioButton.Enabled = true;

                    switch ((Station.ProgramLanguageType) _station.ProgramLanguage)
                    {
                        case Station.ProgramLanguageType.LD:
                            LDRadioButton.Checked = true;
                            break;
                        case Station.ProgramLanguageType.ST:
                            STRadioButton.Checked = true;
                            break;
                    }
                }
            }

            // Returns true even when the saved FB name matches no row; the user then has to tick
            // one before OK succeeds.
            return true;
        }

        #endregion //Initialize

        #region Ok

        /// <summary>
        /// [OK]ボタンをクリック時の動作
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Servo comboboxの選択
            if (!CheckSelectedStationNo())
            {
                // Each check shows its own message, so returning here keeps the dialog open for
                // correction.
                return;
            }

            // Resouce comboboxの選択
            if (!CheckSelectedResourceName())
            {
                return;
            }

            // Check Task
            if (!checkTask())
            {
                // checkTask also connects to the Expert project and validates the task name,
                // priority and interval.
                return;
            }

            // Check Fb
            DataRow row = GetSelectedFB();
            // GetSelectedFB returns the first ticked row in the unsorted table, or null when none
            // is ticked.
            if (row == null)
            {
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_FB_UN_SELECTED);
                // Please Select FB
                return;
            }

            // プログラム言語
            _station.ProgramLanguage = GetProgramLanguage();

            // リソース名
            _station.ResourceName = ResourceNameComboBox.Text;

            // タスク情報
            GetTaskSettings();

            // POU生成情報
            string dstSheetName = CreatePOU_WorkSheetName(row);
            string dstPouName = string.Empty;
            dstPouName = _station.MakePouName();
            // The name from _StationNameCreator is the one stored in DstPouName and compared with
            // the other stations below.
            dstPouName = _StationNameCreator.MakeDstPouName(_station);

            // すでに同じ名前のPOUがあって、FBが違うプログラム言語のものなら上書きしていいか再確認する
            bool isMisMatch = true;

            // Scans every station in _stations: a conflict is an entry with the same POU name but
            // a different language, or one with the same task name but a different priority or
            // interval string. Example: an entry using M_FIXED with priority "1" while this one
            // uses "2" sets isMisMatch to false.
            foreach (Station s in _stations)
            {
                if (s.DstPouName == dstPouName && s.ProgramLanguage != GetProgramLanguage())
                {
                    isMisMatch = false;
                }

                // 登録されたタスクと同じタスク名の情報の不一致チェック
                if (s.TaskName == _station.TaskName)
                {
                    if (s.TaskPriority != _station.TaskPriority)
                    {
                        isMisMatch = false;
                    }

                    if (s.TaskInterval != _station.TaskInterval)
                    {
                        isMisMatch = false;
                    }
                }
            }

            // isMisMatch being false means a conflict was found, and the user is asked; answering
            // No returns with the dialog still open, though ProgramLanguage, ResourceName and the
            // task fields were already written to _station above.
            if( isMisMatch == false )
            {
                if (!MsgUtility.ConfirmQuestion(Resources.UI_MESSAGE_MISMATCH_OVERWRITE_CONFIRM))
                {
                    //確認事項
                    // システムで利用できるPOU、タスクの上限に合致する(LD 1000/ST 1000)
                    // 同一リソース内で、同一名のタスクを使用していて、優先度やタスク時間が不一致である
                    return;
                }
            }

            // 新規登録のFBかSTAまたはFB名を変更されたかチェック
            ServoComboDataItem stationNo = GetSelectedStationNo();
            // The selected station is read again from sysconf only for its servo name; a null
            // result leaves ServoName empty.
            Station syscnfStation = GetStationFromSyscnf(stationNo.StationNo);
            
            // Computed before StationNo and FBName are overwritten below, because it compares the
            // old values with the new ones: a station never given an instance number (0), a
            // changed station number or a changed FB name all need a new instance name. Example:
            // switching the FB from A to B on the same station makes it true.
            bool IsAxisChange = _station.FBInstanceNumber == 0 || _station.StationNo != stationNo.StationNo || _station.FBName != row[COL_FB_NAME].ToString();

            _station.StationNo = stationNo.StationNo;
            _station.BusType = stationNo.BusType;
            _station.ServoName = syscnfStation != null ? syscnfStation.ServoName : string.Empty;

            _station.FBName = row[COL_FB_NAME].ToString();
            _station.LibraryName = row[COL_LIBRARY_NAME].ToString();
            _station.Discription = row[COL_DISCRIPTION].ToString();

            _station.DstPouName = dstPouName;
            _station.DstSheetName = dstSheetName;
            uint instanceNumber;

            // Otherwise the station keeps its existing instance name and number.
            if (IsAxisChange)
            {
                _station.FBInstanceName = _StationNameCreator.MakeFbInstanceName(_station, out instanceNumber);
                _station.FBInstanceNumber = instanceNumber;
            }

            // ステータスと必須引数テーブルを初期化する
            _station.Status = (int)Station.StatusType.Unregistered;
            // Saving resets the station to unregistered with a new POU and clears the error flags,
            // so it must be registered again. getTerminals runs after the instance number update
            // because each terminal's parameter name ends with that number.
            _station.RegistPou = (int)Station.RegistPouType.New;
            _station.Terminals = getTerminals(ref _libraries, _languageCode, row);
            _station.IsErrorResource = false;
            _station.IsErrorTask = false;
            _station.IsErrorFBName = false;

            // Setting DialogResult tells the caller the station was updated; Cancel and the
            // title-bar close leave it at Cancel.
            DialogResult = DialogResult.OK;
            Close();
            return;
        }

        private bool CheckSelectedStationNo()
        {
            // -1 means nothing is selected, which can happen when the saved station was missing
            // from the list.
            if (ServoComboBox.SelectedIndex == -1)
            {
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_SERVO_UN_SELECTED);
                // Please Select Servo
                return false;
            }

            return true;
        }

        private bool CheckSelectedResourceName()
        {
            // -1 happens when the saved resource was not found among several candidates, or when
            // no resource qualified at all.
            if (ResourceNameComboBox.SelectedIndex == -1)
            {
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_RESOURCE_UN_SELECTED);
                // Please Select Resource
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the task part of the form against the Expert project; it returns false after
        /// showing a message, or after the user declines the bus-cycle question.
        /// </summary>
        private bool checkTask()
        {
            // A new Expert connection is made on each call; a connection or project-open failure
            // stops OK with a message, while other codes proceed.
            ExpertIF.ExpertIF _expertIF = new ExpertIF.ExpertIF();
            ApplicationWrapper _ApplicationWrapper = new ApplicationWrapper();
            switch ((ErrorCode)_expertIF.GetApplication(ref _ApplicationWrapper))
            {
                case ErrorCode.CANNOT_CONNECT:
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
                    // connect to expert
                    return false;
                case ErrorCode.CANNOT_OPEN_PRJ:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND);
                    // プロジェクトファイル(*.zap13)を開けませんでした。
                    return false;
            }

            // リソース名・タスク名
            string[] strResoureTask = ResourceNameComboBox.Text.Split(':');
            // A combo entry like "R1 : ES0" splits at ':' into the resource "R1" and the ES bus
            // "ES0"; a name without ':' uses the whole text as the resource.
            string resourceName = strResoureTask[0].Trim();
            string esBusName = string.Empty;
            string fixedCycleName = string.Empty;
            if (strResoureTask.Length == 2)
            {
                esBusName = strResoureTask[1].Trim();
                fixedCycleName = esBusName + "_" + TASK_TYPE;
            }
            string taskName = string.Empty;
            // The task name is taken from the input that matches the checked radio.
            if (NewTaskRadioButton.Checked == true)
            {
                taskName = NewTaskNameTextBox.Text;
            }
            else
            {
                taskName = ExistingTaskNameComboBox.Text;
            }

            // Rejected names: empty ones, names with Basic Latin punctuation or spaces, names
            // breaking the underscore and digit rules, and names longer than 7 bytes.
            if (!ValidateTaskName(taskName))
            {
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_TASK_NAME_NOT_SPECIFIED);
                return false;
            }

            // Looks the task up in the project's resource; a null result is taken to mean there is
            // no task of that name.
            ResourcesWrapper resources = _ApplicationWrapper.PROJECTWRAPPER.HardwareWrapper.ConfigurationsWrapper[_configName].ResourcesWrapper;
            TaskWrapper _taskWrapper = resources[resourceName].TasksWrapper[taskName];
            // An existing task is accepted as it is when it was chosen from the list, but a new
            // task may not reuse an existing name.
            if ( _taskWrapper != null)
            {
                // プロジェクトに同名のタスクがあった場合
                if (NewTaskRadioButton.Checked == true)
                {
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_TASK_NAME_ALREADY_REGISTERD);
                    return false;
                }
                return true;
            }

            // Reaching here means the name is not in the project: a new task goes on to the
            // priority and interval checks, while the Exist mode cannot go on with a task the
            // project lacks.
            if (NewTaskRadioButton.Checked == true)
            {
                // 新規登録の場合

                // 入力された優先度に該当する周期タスクが、すでに定義されているか確認する
                byte perser = 0;
                // Warns when the entered priority equals that of a cyclic taskset file already
                // defined for the resource; the message is shown once for each matching file.
                foreach (TasksetFile tasksetFile in _tasksetFileList.TasksetFiles)
                {
                    if (byte.TryParse(NewPriorityComboBox.Text, out perser))
                    {
                        if (tasksetFile.TaskPriority == perser)
                        {
                            MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_PRIORITY_DUPLICATE);
                        }
                    }
                }

                // 周期タスクの時間とバスサイクルを比較する
                if( ! _IsFloatRegex.IsMatch( NewTaskIntervalTextBox.Text ) )
                {
                    // The regex accepts only digits with an optional decimal part, so "-1", ".5"
                    // and "1e3" fail here before any parsing, while "2." passes.
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_CYCLICK_NOT_VALID);
                    return false;
                }

                float cyclikTaskTimeMs;
                if (float.TryParse(NewTaskIntervalTextBox.Text, out cyclikTaskTimeMs))
                {
                    // バス周期で割りきれない周期タスクは処理を行わない。
                    // ただし、32sまでは、小数点値は入力できないので何もしていないけど・・・
                    if (cyclikTaskTimeMs % _TactUnit != 0.0 || cyclikTaskTimeMs <= 0 || cyclikTaskTimeMs > (float)32000)
                    {
                        // The interval must be positive, at most 32000 ms, and an exact multiple
                        // of _TactUnit. Example with _TactUnit 0.5: 1.5 passes and 0.75 leaves
                        // 0.25 and is rejected; with 0.125 on an ES bus, 0.75 passes.
                        MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_CYCLICK_NOT_VALID);
                        return false;
                    }

                    // バス周期で割りきれる周期タスクで、SXバスの場合は次のメッセージを表示する。
                    if (cyclikTaskTimeMs % _TactTime != 0)
                    {
                        // A multiple of the unit that is not a multiple of the bus cycle is
                        // accepted only after a Yes. Example: with _TactTime 1.0, an interval of
                        // 1.5 leaves 0.5 and the question is asked, while 2.0 goes through without
                        // it.
                        string strQuestion = string.Format( Resources.UI_MESSAGE_CYCLICK_NOT_MATCH_BUS_TACT, _TactTime);
                        //周期タスク時間は、バス周期xx.x[ms]の整数倍の値を設定してください\nこのまま登録を続けますか？
                        if (!MsgUtility.ConfirmWaringYesNo(strQuestion))
                        {
                            return false;
                        }
                    }
                }

            }
            else
            {
                // 登録済みタスクから選択の場合
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_TASK_NAME_NOT_REGISTERED);
                return false;
            }

            return true;
        }

        private bool ValidateTaskName(string name)
        {
            // 入力されていない。
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            // 英数字、'_'以外のベーシックラテン文字は利用できない。
            if (_regexInvalidChars.IsMatch(name))
            {
                return false;
            }

            // '__'を含む名前、'_'で終わる名前、数字で始まる名前は利用できません。
            if (_regexTasknameRule.IsMatch(name))
            {
                return false;
            }

            try
            {
                // タスク名称は、７バイト以下。
                Encoding enc = (Encoding)Encoding.Default.Clone();
                // Clone is needed because Encoding.Default is read-only; the exception fallback
                // makes characters the system code page cannot represent throw, which is caught
                // below and rejects the name instead of counting a replacement character.
                enc.EncoderFallback = new EncoderExceptionFallback();
                byte[] bytes = enc.GetBytes(name);
                // Example: "M_FIXED" and "ES0_MFX" are 7 bytes and pass, "M_FIXED1" is 8 and
                // fails; in a double-byte code page each double-byte character counts as 2.
                if (bytes.Length > 7)
                {
                    return false;
                }
            }
            catch (EncoderFallbackException)
            {
                return false;
            }
            return true;
        }

        #endregion

        private DataRow GetSelectedFB()
        {
            foreach (DataRow row in _fbDataTable.Rows)
            {
                // true.Equals avoids a cast, so DBNull and false are both skipped; if several rows
                // are true, the first one in table order wins.
                if (true.Equals(row[COL_SELECT]))
                {
                    return row;
                }
            }
            return null;
        }

        private int GetProgramLanguage()
        {
            if (LDRadioButton.Checked == true)
            {
                return (int)Station.ProgramLanguageType.LD;
            }
            if (STRadioButton.Checked == true)
            {
                return (int)Station.ProgramLanguageType.ST;
            }
            // Falls back to LD when neither radio is checked.
            return (int)Station.ProgramLanguageType.LD;
        }

        /// <summary>
        /// For a new task the three values come from the inputs; for an existing task the interval
        /// and priority come from the labels filled by the combo handler, so they match the listed
        /// task.
        /// </summary>
        private void GetTaskSettings()
        {
            if (NewTaskRadioButton.Checked == true)
            {
                _station.TaskName = NewTaskNameTextBox.Text;
                _station.TaskInterval = NewTaskIntervalTextBox.Text;
                _station.TaskPriority = NewPriorityComboBox.Text;
                _station.RegistTask = (int)Station.RegistTaskType.New;
            }
            else
            {
                _station.TaskName = ExistingTaskNameComboBox.Text;
                _station.TaskInterval = ExistingIntervalLabel.Text;
                _station.TaskPriority = ExistingPriorityLabel.Text;
                _station.RegistTask = (int)Station.RegistTaskType.Exist;
            }
        }

        private string CreatePOU_WorkSheetName(DataRow row)
        {
            string busType = string.Empty;

            // Workシート名：(バス種別文字)(STA)_(FB名)
            string strBusType = string.Empty;
            ServoComboDataItem selectedStation = GetSelectedStationNo();
            // Bus type 0 is SX; every other value, including the virtual axis's 2, gives ESX.
            if (selectedStation.BusType == 0) //sxの場合
            {
                strBusType = BUS_TYPE_SX;
            }
            else                        //esxの場合
            {
                strBusType = BUS_TYPE_ESX;
            }

            // Dots in the station number become underscores. Example: bus type 0, station "1.5"
            // and FB "MC_Move" give "SX1_5_MC_Move".
            string pou_worksheetName = strBusType + selectedStation.StationNo.Replace(".", "_") + "_" + row[COL_FB_NAME].ToString();
            return pou_worksheetName;
        }

        private bool checkPOU(string pouName)
        {
            // Returns false with a message when the Expert project cannot be reached or already
            // holds a POU whose name equals pouName exactly, case included.
            ExpertIF.ExpertIF _expertIF = new ExpertIF.ExpertIF();
            ApplicationWrapper _ApplicationWrapper = new ApplicationWrapper();
            switch ((ErrorCode)_expertIF.GetApplication(ref _ApplicationWrapper))
            {
                case ErrorCode.CANNOT_CONNECT:
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
                    return false;
                case ErrorCode.CANNOT_OPEN_PRJ:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND);
                    return false;
            }

            // 既存ファイルチェック
            foreach (PouWrapper pouW in _ApplicationWrapper.PROJECTWRAPPER.PousWrapper)
            {
                if (pouW.Name.Equals(pouName) == true)
                {
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_POU_EXIST);
                    return false;
                }
            }

            return true;
        }

        private ServoComboDataItem GetSelectedStationNo()
        {
            // Null when nothing is selected; OKButton_Click calls this only after
            // CheckSelectedStationNo has passed.
            return ServoComboBox.SelectedItem as ServoComboDataItem;
        }

        private Station GetStationFromSyscnf(string stationNo)
        {
            // Rebuilds the whole station list from sysconf on each call and returns the entry for
            // stationNo through the collection's indexer.
            Stations stations = new Stations();
            StationsDataGenerator gene = new StationsDataGenerator(stations);
            SysCnfDefCollector collector = new SysCnfDefCollector();
            collector.Collect(_configPath, gene);

            return stations[stationNo];
        }

        #region Close

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region FBライブラリ

        /// <summary>
        /// Returns false after a message when either library file cannot be used; on success it
        /// rebuilds the FB grid from both files.
        /// </summary>
        private bool dispFBTab(String languageCode)
        {
            // FBライブラリ
            Utility _Utility = new Utility();
            LibraryRegistrationInfo.LibrariesRegistrationXml _LibrariesRegistrationXml = new LibraryRegistrationInfo.LibrariesRegistrationXml();

            _libraries = new LibraryRegistrationInfo.Libraries();
            // Both library files are read from a CDGEDB folder through Utility.ResolvePath; only
            // the three listed error codes stop the load, and any other result continues.
            int result = _LibrariesRegistrationXml.Load(_Utility.ResolvePath(@"..\..\CDGEDB\FBLibraries.xml"), ref _libraries);
            switch ((XmlErrorCode)result)
            {
                case XmlErrorCode.CANNOT_OPEN_FILE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case XmlErrorCode.FAILED_DESERIALIZE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case XmlErrorCode.VERSION_FAILED:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION, Resources.UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
            }

            // The system libraries go through the same checks, with a different subject in the
            // messages.
            _sysLibraries = new LibraryRegistrationInfo.Libraries();
            result = _LibrariesRegistrationXml.Load(_Utility.ResolvePath(@"..\..\CDGEDB\SysFBLibraries.xml"), ref _sysLibraries);
            switch ((XmlErrorCode)result)
            {
                case XmlErrorCode.CANNOT_OPEN_FILE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION , Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case XmlErrorCode.FAILED_DESERIALIZE:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE, Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
                case XmlErrorCode.VERSION_FAILED:
                    MsgUtility.ShowOkWaring(string.Format(Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION, Resources.UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO));
                    return false;
            }

            // 国コードに変換する。
            ConvertToCountryCode(ref _libraries, _CountryInfo);
            // Language codes in the freshly loaded libraries are converted in place before
            // CreateFBLibrariesList looks texts up by languageCode; since both objects are
            // reloaded on every call, each one is converted only once.
            ConvertToCountryCode(ref _sysLibraries, _CountryInfo);

            FBLibrariesList _FBLibrariesList = new FBLibrariesList();

            List<string> languageList;
            // User library FBs come first, then system ones; the grid later sorts them by library
            // name.
            _FBLibrariesList = CreateFBLibrariesList(ref _libraries, ref _sysLibraries, languageCode, out languageList);
            dispFBDataGridView(_FBLibrariesList);

            return true;
        }

        private void ConvertToCountryCode(ref LibraryRegistrationInfo.Libraries libraries, CountryInfoLib.CountryInfo country)
        {
            // Walks every FB of every library and rewrites the Language of each kind, function and
            // description text, and of each terminal's unit and description texts, through
            // country.ToCountryNo.
            foreach (Library library in libraries.LibraryList)
            {
                foreach (FB fb in library.FBs.FBList)
                {
                    foreach (Text text in fb.FBKind.Text)
                    {
                        text.Language = country.ToCountryNo(text.Language);
                    }
                    foreach (Text text in fb.Function.Text)
                    {
                        text.Language = country.ToCountryNo(text.Language);
                    }
                    foreach (Text text in fb.Discription.Text)
                    {
                        text.Language = country.ToCountryNo(text.Language);
                    }
                    foreach (LibraryRegistrationInfo.Terminal term in fb.Terminals)
                    {
                        foreach (Text text in term.Unit.Text)
                        {
                            text.Language = country.ToCountryNo(text.Language);
                        }
                        foreach (Text text in term.Discription.Text)
                        {
                            text.Language = country.ToCountryNo(text.Language);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid's columns and the _fbDataTable rows from the given list.
        /// </summary>
        private void dispFBDataGridView(FBLibrariesList fbLibrariesList)
        {
            // Unbinding and clearing the columns first lets the grid be rebuilt from scratch, e.g.
            // after an import.
            FBDataGridView.DataSource = null;
            FBDataGridView.Columns.Clear();

            bool check;
            DataTable dataTable = new DataTable();
            // Select is typed bool so the checkbox column binds to it; StepCount and UserFbSize
            // are int, so their string values from the library must parse as integers, and empty
            // values are stored as DBNull.
            dataTable.Columns.Add(new DataColumn(COL_SELECT, typeof(bool)));
            dataTable.Columns.Add(new DataColumn(COL_FUNCTION));
            dataTable.Columns.Add(new DataColumn(COL_FB_TYPE));
            dataTable.Columns.Add(new DataColumn(COL_FB_KIND));
            dataTable.Columns.Add(new DataColumn(COL_FB_NAME));
            dataTable.Columns.Add(new DataColumn(COL_LIBRARY_NAME));
            dataTable.Columns.Add(new DataColumn(COL_STEP_COUNT, typeof(int)));
            dataTable.Columns.Add(new DataColumn(COL_USER_FB_SIZE, typeof(int)));
            dataTable.Columns.Add(new DataColumn(COL_DISCRIPTION));
            foreach (FBSpecificationData fbSpecificationData in fbLibrariesList.Item)
            {
                // The check starts true for every FB whose name equals the station's saved FB
                // name; if the same name exists in two libraries both rows start checked and
                // GetSelectedFB takes the first.
                if (fbSpecificationData.FBName == _station.FBName)
                {
                    check = true;
                }
                else
                {
                    check = false;
                }

                object stepCount;
                if (!string.IsNullOrEmpty(fbSpecificationData.StepCount) == true)
                {
                    stepCount = fbSpecificationData.StepCount;
                }
                else
                {
                    stepCount = DBNull.Value;
                }

                object userFbSize;
                if (!string.IsNullOrEmpty(fbSpecificationData.UserFbSize) == true)
                {
                    userFbSize = fbSpecificationData.UserFbSize;
                }
                else
                {
                    userFbSize = DBNull.Value;
                }
                DataRow row = dataTable.NewRow();
                // The ItemArray order must follow the column Add calls above.
                row.ItemArray = new object[] {
                                        check,
                                        fbSpecificationData.Function,  // 機能
                                        fbSpecificationData.FBType,    // FBタイプ
                                        fbSpecificationData.FBKind,    // 種別
                                        fbSpecificationData.FBName,    // FB名
                                        fbSpecificationData.LibraryName, //ライブラリ名
                                        stepCount, //ステップ数
                                        userFbSize,  //ユーザFBサイズ
                                        fbSpecificationData.Discription // 説明
                };
                dataTable.Rows.Add(row);
            }
            // Kept for GetSelectedFB and the checkbox handler.
            _fbDataTable = dataTable;

            // DBを登録順でなく、ライブラリ名でソートして、表示用DBに登録
            DataView dv = dataTable.DefaultView;
            // The BindingSource below binds through DefaultView, so the grid shows rows sorted by
            // library name while _fbDataTable keeps load order.
            dv.Sort = "LibraryName ASC";

            BindingSource bindingSource = new BindingSource(dataTable, string.Empty);
            // Columns are created by hand so each gets its header text, width and filter header;
            // their Name values are what other methods index Cells by.
            FBDataGridView.AutoGenerateColumns = false;
            FBDataGridView.DataSource = bindingSource;

            // The check column is the only editable one and is added first, which
            // FBDataGridView_CellContentClick relies on when it tests ColumnIndex 0.
            DataGridViewCheckBoxColumn cSelect = new DataGridViewCheckBoxColumn();
            cSelect.Name = COL_SELECT;
            cSelect.DataPropertyName = COL_SELECT;
            cSelect.HeaderText = "";
            cSelect.MinimumWidth = 20;
            cSelect.Width = 20;
            cSelect.ReadOnly = false;
            cSelect.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            FBDataGridView.Columns.Add(cSelect);

            DataGridViewAutoFilterTextBoxColumn cFunction = new DataGridViewAutoFilterTextBoxColumn();
            cFunction.Name = COL_FUNCTION;
            cFunction.DataPropertyName = COL_FUNCTION;
            cFunction.HeaderText = Resources.UI_DISP_NAME_FUNCTION;
            cFunction.MinimumWidth = 150;
            cFunction.Width = 150;
            cFunction.ReadOnly = true;
            cFunction.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            FBDataGridView.Columns.Add(cFunction);

            DataGridViewAutoFilterTextBoxColumn cFBType = new DataGridViewAutoFilterTextBoxColumn();
            cFBType.Name = COL_FB_TYPE;
            cFBType.DataPropertyName = COL_FB_TYPE;
            cFBType.HeaderText = Resources.UI_DISP_NAME_FB_TYPE;
            cFBType.MinimumWidth = 85;
            cFBType.Width = 85;
            cFBType.ReadOnly = true;
            FBDataGridView.Columns.Add(cFBType);

            DataGridViewAutoFilterTextBoxColumn cFBKind = new DataGridViewAutoFilterTextBoxColumn();
            cFBKind.Name = COL_FB_KIND;
            cFBKind.DataPropertyName = COL_FB_KIND;
            cFBKind.HeaderText = Resources.UI_DISP_NAME_FB_KIND;
            cFBKind.MinimumWidth = 100;
            cFBKind.Width = 100;
            cFBKind.ReadOnly = true;
            FBDataGridView.Columns.Add(cFBKind);

            DataGridViewAutoFilterTextBoxColumn cFBName = new DataGridViewAutoFilterTextBoxColumn();
            cFBName.Name = COL_FB_NAME;
            cFBName.DataPropertyName = COL_FB_NAME;
            cFBName.HeaderText = Resources.UI_DISP_NAME_FB_NAME;
            cFBName.MinimumWidth = 100;
            cFBName.Width = 100;
            cFBName.ReadOnly = true;
            FBDataGridView.Columns.Add(cFBName);

            DataGridViewAutoFilterTextBoxColumn cLibraryName = new DataGridViewAutoFilterTextBoxColumn();
            cLibraryName.Name = COL_LIBRARY_NAME;
            cLibraryName.DataPropertyName = COL_LIBRARY_NAME;
            cLibraryName.HeaderText = Resources.UI_DISP_NAME_LIBRARY_NAME;
            cLibraryName.MinimumWidth = 150;
            cLibraryName.Width = 150;
            cLibraryName.ReadOnly = true;
            FBDataGridView.Columns.Add(cLibraryName);

            DataGridViewTextBoxColumn cStepCount = new DataGridViewTextBoxColumn();
            cStepCount.Name = COL_STEP_COUNT;
            cStepCount.DataPropertyName = COL_STEP_COUNT;
            cStepCount.HeaderText = Resources.UI_DISP_NAME_STEP_COUNT;
            cStepCount.MinimumWidth = 85;
            cStepCount.Width = 85;
            cStepCount.ReadOnly = true;
            FBDataGridView.Columns.Add(cStepCount);

            DataGridViewTextBoxColumn cUserFbSize = new DataGridViewTextBoxColumn();
            cUserFbSize.Name = COL_USER_FB_SIZE;
            cUserFbSize.DataPropertyName = COL_USER_FB_SIZE;
            cUserFbSize.HeaderText = Resources.UI_DISP_NAME_USER_FB_SIZE;
            cUserFbSize.MinimumWidth = 85;
            cUserFbSize.Width = 85;
            cUserFbSize.ReadOnly = true;
            cUserFbSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FBDataGridView.Columns.Add(cUserFbSize);

            DataGridViewAutoFilterTextBoxColumn cDiscription = new DataGridViewAutoFilterTextBoxColumn();
            cDiscription.Name = COL_DISCRIPTION;
            cDiscription.DataPropertyName = COL_DISCRIPTION;
            cDiscription.HeaderText = Resources.UI_DISP_NAME_DISCRIPTION;
            cDiscription.MinimumWidth = 100;
            cDiscription.Width = 100;
            // The description column is hidden but still read by DispDescriptionLabel, whose guard
            // waits until this column exists.
            cDiscription.Visible = false;
            cDiscription.ReadOnly = true;
            FBDataGridView.Columns.Add(cDiscription);
            // Rows grow to fit wrapped text, such as long function names.
            FBDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        }

        private FBLibrariesList CreateFBLibrariesList(
            ref LibraryRegistrationInfo.Libraries libraries,
            ref LibraryRegistrationInfo.Libraries sysLibraries, 
            string languageCode,
            out List<string> languageList)
        {
            // Each FB becomes one entry: its function, kind and description are the texts for
            // languageCode taken through the Text collection's indexer, and name, library, counts
            // and type are copied as they are.
            FBLibrariesList fbLibrariesList = new FBLibrariesList();
            languageList = new List<string>();

            foreach (Library library in libraries.LibraryList)
            {
                foreach (FB fb in library.FBs.FBList)
                {
                    FBSpecificationData fbSpecificationData = new FBSpecificationData();
                    fbSpecificationData.Function = fb.Function.Text[languageCode].Value;
                    fbSpecificationData.FBKind = fb.FBKind.Text[languageCode].Value;
                    fbSpecificationData.FBName = fb.FBName;
                    fbSpecificationData.LibraryName = fb.LibraryName;
                    fbSpecificationData.StepCount = fb.StepCount;
                    fbSpecificationData.UserFbSize = fb.UserFbSize;
                    fbSpecificationData.FBType = fb.FBType;
                    fbSpecificationData.Discription = fb.Discription.Text[languageCode].Value;
                    fbLibrariesList.Item.Add(fbSpecificationData);

                    // 言語一覧
                    foreach (Text text in fb.Function.Text)
                    {
                        // Collects each language code found among the function texts, without
                        // duplicates.
                        if (!languageList.Contains(text.Language))
                        {
                            languageList.Add(text.Language);
                        }
                    }
                }
            }


            // System library FBs are added after the user ones in the same way.
            foreach (Library sysLibrary in sysLibraries.LibraryList)
            {
                foreach (FB fb in sysLibrary.FBs.FBList)
                {
                    FBSpecificationData fbSpecificationData = new FBSpecificationData();
                    fbSpecificationData.Function = fb.Function.Text[languageCode].Value;
                    fbSpecificationData.FBKind = fb.FBKind.Text[languageCode].Value;
                    fbSpecificationData.FBName = fb.FBName;
                    fbSpecificationData.LibraryName = fb.LibraryName;
                    fbSpecificationData.StepCount = fb.StepCount;
                    fbSpecificationData.UserFbSize = fb.UserFbSize;
                    fbSpecificationData.FBType = fb.FBType;
                    fbSpecificationData.Discription = fb.Discription.Text[languageCode].Value;
                    fbLibrariesList.Item.Add(fbSpecificationData);

                    // 言語一覧
                    foreach (Text text in fb.Function.Text)
                    {
                        if (!languageList.Contains(text.Language))
                        {
                            languageList.Add(text.Language);
                        }
                    }
                }
            }

            return fbLibrariesList;
        }

        #endregion

        // 言語変更
        private void LanguageComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the FB list for _languageCode and then refreshes the description of the
            // current row, if there is one.
            dispFBTab(_languageCode);
            if (FBDataGridView.CurrentRow == null)
            {
                return;
            }

            DispDescriptionLabel(FBDataGridView.CurrentRow.Index);
        }

        private void FBDataGridView_BindingContextChanged(object sender, EventArgs e)
        {
            // Skips the event while the grid is unbound, such as when dispFBDataGridView sets
            // DataSource to null.
            if (FBDataGridView.DataSource == null)
            {
                return;
            }

            foreach (DataGridViewColumn dgvc in FBDataGridView.Columns)
            {
                // Text columns get a filtering header cell built from the old one and the culture
                // for _languageCode; the checkbox column and the two numeric columns keep plain
                // headers.
                if (dgvc.Name != COL_SELECT && dgvc.Name != COL_USER_FB_SIZE && dgvc.Name != COL_STEP_COUNT)
                {
                    dgvc.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(dgvc.HeaderCell, _CountryInfo.ToCultureName(_languageCode));
                    if (dgvc.Name == COL_LIBRARY_NAME)
                    {
                        // Shows the ascending glyph because the data view is already sorted by
                        // library name.
                        dgvc.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
            }
        }

        /// <summary>
        /// 行をフォーカスした場合に行われるイベント
        /// FBタブの説明ラベルを入力された行の説明を設定する。
        /// </summary>
        private void FBDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cancel(スペース)キーなどで、rowIndexが-1で呼び出されるので、
            // 例外をはくのを防ぐために即時リターンする。            
            if (e.RowIndex < 0)
            {
                return;
            }

            // FBタブの説明ラベルを入力された行の説明を設定する。
            this.SuspendLayout();
            // Suspending layout avoids re-layout while the label text changes; Refresh then
            // repaints it at once.
            DispDescriptionLabel(e.RowIndex);
            this.ResumeLayout();

            // 画面の表示を更新する。
            FBDescriptionLabel.Refresh();
        }

        private void DispDescriptionLabel(int rowIndex)
        {
            // Mono's grid enters the first bound row while its columns are still being added.
            if (!FBDataGridView.Columns.Contains(COL_DISCRIPTION))
                return;
            // A DBNull description is shown as an empty string.
            FBDescriptionLabel.Text = FBDataGridView.Rows[rowIndex].Cells[COL_DISCRIPTION].Value.ToString();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            // An empty path means the file dialog was cancelled.
            string path = GetProjectPath();
            if (path == string.Empty)
            {
                return;
            }

            //一時的に副プロセスへの登録を行う。
            RegisterLibraryToExpert.RegisterLibraryToExpert _RegisterLibraryToExpert = new RegisterLibraryToExpert.RegisterLibraryToExpert();
            // Registers the chosen library file with the Expert side through
            // RegisterLibraryToExpert, using the form as owner and its title.
            _RegisterLibraryToExpert.Execute(this, this.Text, path, _languageCode);

            // 登録処理が終わると、登録したもので分け再構築する。
            dispFBTab(_languageCode);
            // The rebuilt list checks only the rows that match the station's saved FB name, so a
            // box ticked before the import is cleared.
            if (FBDataGridView.CurrentRow == null)
            {
                return;
            }

            DispDescriptionLabel(FBDataGridView.CurrentRow.Index);
        }

        /// <summary>
        /// プロジェクトファイルのパスを取得する。
        /// </summary>
        private string GetProjectPath()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Resources.UI_OPEN_LIBRARY_PROJECT;
            ofd.Filter = Resources.UI_OPEN_FILTER;

            // Only a confirmed dialog with a file name yields a path, trimmed of surrounding
            // spaces.
            if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName.Length > 0)
            {
                return ofd.FileName.Trim();
            }
            return string.Empty;
        }

        private void FBDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored when write-protected; the columns are read-only then as well.
            if (_isWriteProtect)
            {
                return;
            }

            // Column 0 is the Select checkbox. Every other row in the table is unchecked so that
            // only the clicked row can stay checked; the clicked row's own value is changed by the
            // grid's edit, not here.
            if (e.ColumnIndex == 0)
            {
                // The grid row maps to its DataRow through DataBoundItem, which is needed because
                // the sorted view's order differs from _fbDataTable's.
                DataRow row = ((DataRowView)FBDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                foreach (DataRow r in _fbDataTable.Rows)
                {
                    if (r != row)
                    {
                        r[COL_SELECT] = false;
                    }
                }
            }
        }

        /// <summary>
        /// リソース選択のActionHandler
        /// </summary>
        private void ResourceNameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // An empty text, i.e. no resource chosen, disables both task-mode radios.
            bool result = !string.IsNullOrEmpty(ResourceNameComboBox.Text);

            // 新規登録の入力を有効化する
            NewTaskRadioButton.Enabled = result;
            ExistingTaskRadioButton.Enabled = result;

            // タスク名のコントロールを再フォーカスする
            if (!ExistingTaskRadioButton.Checked)
            {
                // Reloads the tasks for the new resource and keeps the current New or Exist
                // choice; the new-task name, priority and interval are reset to that resource's
                // defaults.
                dspTask(ResourceNameComboBox.Text, Station.RegistTaskType.New);
            }
            else
            {
                dspTask(ResourceNameComboBox.Text, Station.RegistTaskType.Exist);
            }
        }

        private void ExistingTaskNameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Reads priority and interval by position from the row dspTask built, whose columns
            // are name, priority and interval.
            DataRowView drv = (DataRowView)ExistingTaskNameComboBox.SelectedItem;
            ExistingPriorityLabel.Text = drv.Row.ItemArray[1].ToString();
            ExistingIntervalLabel.Text = drv.Row.ItemArray[2].ToString();
        }

        /// <summary>
        /// [新規登録]がチェックされた時
        /// [新規登録]を選んだので[既存のタスク]は選択不可
        /// </summary>
        private void NewTaskRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only for the radio that became checked; the one being unchecked raises its own
            // event, which then does nothing.
            if (NewTaskRadioButton.Checked == true)
            {
                NewTaskNameTextBox.Enabled = true;
                NewPriorityComboBox.Enabled = true;
                NewTaskIntervalTextBox.Enabled = true;

                ExistingTaskNameComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// [既存のタスク]がチェックされた時
        /// [既存のタスク]を選んだので[新規登録]は選択不可
        /// </summary>
        private void ExistingTaskRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the handler above: the existing-task combo is enabled and the new-task
            // inputs are disabled.
            if (ExistingTaskRadioButton.Checked == true)
            {
                NewTaskNameTextBox.Enabled = false;
                NewPriorityComboBox.Enabled = false;
                NewTaskIntervalTextBox.Enabled = false;

                ExistingTaskNameComboBox.Enabled = true;
            }
        }


        /// <summary>
        /// リソースのコンボボックス初期化処理
        /// </summary>
        /// <returns></returns>
        private bool dispResourceNameCombo(string configName)
        {
            // Sysconf is read first; a missing file, or a header, data or read error, stops with a
            // message and false, and InitRegistTab then leaves the resource and task controls as
            // they are.
            SyscnfInfoAccessor syscnfInfoAccessor = new SyscnfInfoAccessor();
            SyscnfInfo syscnfInfo = syscnfInfoAccessor.getSyscnfInfo(_configPath);
            switch (syscnfInfo.SysconfigInfoResult)
            {
                case SYS_CONF_RESULT.FILE_NOT_FOUND:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_SYSCONF_FILE_NOT_FOUND);
                    return false;
                case SYS_CONF_RESULT.HEADDER_ERROR:
                case SYS_CONF_RESULT.DATA_ERROR:
                case SYS_CONF_RESULT.CANNOT_READ_FILE:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_SYSCONF_CANNOT_READ_FILE);
                    return false;
            }

            // Each row holds the display name, the plain resource name and the ES bus label; the
            // combo uses the display name as both text and value, and that display name is also
            // the form saved into Station.ResourceName.
            DataTable dataTable = new DataTable(@"ResourceTable");
            dataTable.Columns.Add(COL_RESOURCE_NAME, typeof(string));
            dataTable.Columns.Add(COL_RESOURCE, typeof(string));
            dataTable.Columns.Add(COL_ESBus, typeof(string));

            ExpertIF.ExpertIF _expertIF = new ExpertIF.ExpertIF();
            ApplicationWrapper _ApplicationWrapper = new ApplicationWrapper();
            // The project is then opened through Expert to enumerate the resources of the
            // configuration named configName.
            switch ((ErrorCode)_expertIF.GetApplication(ref _ApplicationWrapper))
            {
                case ErrorCode.CANNOT_CONNECT:
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
                    return false;
                case ErrorCode.CANNOT_OPEN_PRJ:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND);
                    return false;
            }

            // リソースコンボボックス
            ConfigurationWrapper _configurationWrapper = _ApplicationWrapper.PROJECTWRAPPER.HardwareWrapper.ConfigurationsWrapper[configName];

            foreach (ResourceWrapper resourceW in _configurationWrapper.ResourcesWrapper)
            {
                // A resource is listed only if its processor type is in SupportPLCTypes and
                // sysconf also declares it, once for each of its parameter areas (RM): an ES bus's
                // area as "R1 : ES0", as the ES stations and the parameter areas name it.
                if (Settings.Default.SupportPLCTypes.Contains(resourceW.ProcessorType))
                {
                    foreach (SyscnfInfo.ResourceProcessorType area in syscnfInfo.Conf.ResourceProcessorTypes.FindAll(r => r.ResourceName == resourceW.Name
                        && r.MemoryType == DataAreaReader.GetMemorySectionName(DataAreaReader.MemoryKind.mkRM)))
                    {
                        // An area without an ES bus number lists the resource under its bare name;
                        // with one, the prefix and bus number follow the resource name after " :
                        // ".
                        string esBus = string.IsNullOrEmpty(area.ESBusNo) ? string.Empty : Resources.ES_BUS_TASK_PREFIX + area.ESBusNo;
                        string name = esBus == string.Empty ? resourceW.Name : resourceW.Name + " : " + esBus;
                        // Duplicate names are skipped. Single quotes are doubled for the filter
                        // expression, so R'1 becomes 'R''1'. "ResourceName" must match COL_RESOURCE_NAME.
                        DataRow[] searchresult = dataTable.Select("ResourceName = '" + name.Replace("'", "''") + "'");
                        if (searchresult.Length == 0)
                        {
                            DataRow row = dataTable.NewRow();
                            row[COL_RESOURCE_NAME] = name;
                            row[COL_RESOURCE] = resourceW.Name;
                            row[COL_ESBus] = esBus;
                            dataTable.Rows.Add(row);
                        }
                    }
                }
            }

            // リソースコンボボックスにソースを適用
            ResourceNameComboBox.DataSource = dataTable;
            ResourceNameComboBox.DisplayMember = COL_RESOURCE_NAME;
            ResourceNameComboBox.ValueMember = COL_RESOURCE_NAME;

            return true;
        }

        /// <summary>
        /// Builds the terminal table for the chosen FB from the loaded library data, naming each
        /// parameter after the station's current FB instance number.
        /// </summary>
        private Terminals getTerminals(
                ref LibraryRegistrationInfo.Libraries libraries,
                string languageCode,
                DataRow row)
        {
            Terminals terminals = new Terminals();
            Library library = new Library();
            FB fb = new FB();

            // FW-type FBs come from the system libraries, looked up under an empty library name;
            // all others come from the user library named in the row. ContainsKey here returns the
            // matching Library and FB objects.
            if (row[COL_FB_TYPE].ToString() != @"FW")
            {
                library = _libraries.ContainsKey(row[COL_LIBRARY_NAME].ToString());
                fb = library.FBs.ContainsKey(row[COL_FB_NAME].ToString());
            }
            else
            {
                library = _sysLibraries.ContainsKey(string.Empty);
                fb = library.FBs.ContainsKey(row[COL_FB_NAME].ToString());
            }

            foreach (LibraryRegistrationInfo.Terminal term in fb.Terminals)
            {
                MotionFBManager.Terminal terminal = new MotionFBManager.Terminal();
                terminal.TerminalName = term.TerminalName;
                terminal.DataType = term.DataType;
                terminal.BlockType = term.BlockType;
                // Each parameter name is the terminal name plus the instance number, e.g. "Axis_3"
                // for terminal "Axis" and number 3; setting values start empty, and the comment
                // takes the display name.
                terminal.FBParameterName = term.TerminalName + "_" + _station.FBInstanceNumber.ToString();
                terminal.SettingValue = string.Empty;
                terminal.Comment = term.DisplayTerminalName;

                terminals.Add(terminal);
            }
            return terminals;
        }

        /// <summary>
        /// Fills the task controls for a resource and sets _tasksetFileList, _TactUnit and
        /// _TactTime for checkTask; it returns 0 on success or a taskset or sysdef result code.
        /// </summary>
        private int dspTask(string resouceName, Station.RegistTaskType taskMode)
        {
            // An empty resource name does nothing and reports success.
            if (string.IsNullOrEmpty(resouceName))
            {
                // TaskComboBoxが無かった場合とプロジェクトに登録タスクが無い場合の動作
                return 0;
            }

            // リソース名・ビュー
            string[] stringArray = resouceName.Split(':');
            // "R1 : ES0" gives the resource "R1" and the view "ES0"; without ':' the view is
            // empty, which means no ES bus.
            string resourceName = stringArray[0].Trim();
            string viewName = string.Empty;
            if (stringArray.Length == 2)
            {
                viewName = stringArray[1].Trim();
            }

            // 取得したカレントのリソース名のコンフィグフォルダのパスを作成する。 
            // format example c://workspace/demo_prj/M_Config1/R/M_1/
            string resourceDirPath = Path.Combine(_configPath, @"R");
            resourceDirPath = Path.Combine(resourceDirPath, resourceName);

            TasksetInfoAccessor tasksetInfoAccessor = new TasksetInfoAccessor();
            // The list replaces _tasksetFileList even when loading fails, and checkTask's priority
            // check reads it later.
            _tasksetFileList = tasksetInfoAccessor.getTasksetFileList(resourceDirPath, TasksetInfoAccessor.TaskTypeSelect.CYCLIC);
            // ERROR_NO_ITEM, i.e. no cyclic task yet, is treated as success.
            if (_tasksetFileList.TasksetResult != TASK_SET_RESULT.SUCCESS && _tasksetFileList.TasksetResult != TASK_SET_RESULT.ERROR_NO_ITEM)
            {
                return (int)_tasksetFileList.TasksetResult;
            }

            // 新規登録の場合

            // タスク名に初期セットする値（SXバスとESバスで異なる）
            if (string.IsNullOrEmpty(viewName))
            {
                NewTaskNameTextBox.Text = TASK_NAME;  // タスク名
            }
            else
            {
                // ES bus default, e.g. "ES0_MFX" for view "ES0".
                NewTaskNameTextBox.Text = viewName + "_" + TASK_NAME_ES_BUS;
            }

            // 空きのタスク優先度を入力します。
            NewPriorityComboBox.Items.Clear();
            // The list always offers priorities 0 to 3.
            string[] items = new string[]{ 
                0.ToString(),
                1.ToString(),
                2.ToString(),
                3.ToString()  };
            NewPriorityComboBox.Items.AddRange(items);

            bool flag = false;
            // Picks the first TaskPriority value, in Enum.GetValues order, that no cyclic taskset
            // file uses. Example: files using 0 and 1 give "2", if the enum holds 2.
            foreach (TaskPriority priority in Enum.GetValues(typeof(TaskPriority)))
            {
                flag = false;
                foreach (TasksetFile tasksetFile in _tasksetFileList.TasksetFiles)
                {
                    if (tasksetFile.TaskPriority == (byte)priority)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag == false)
                {
                    NewPriorityComboBox.Text = ((byte)priority).ToString();
                    break;
                }
            }

            // flag is true only when the loop ended with every value already in use.
            if (flag == true)
            {
                // 空きがない場合は、"0"を初期値とする。
                NewPriorityComboBox.Text = @"0";
            }

            string searchPath = string.Empty;
            if (string.IsNullOrEmpty(viewName))
            {
                // Without an ES bus the sysdef data is read from the configuration folder itself.
                searchPath = _configPath;   // SXバスの場合
                _TactUnit = 0.5f;           // SXバスの場合の周期単位
            }
            else
            {
                // ESXバスの場合
                // format example c://workspace/demo_prj/M_Config1/R/M_1/ESBus0
                if (viewName == "ES0")
                {
                    // Any view name other than "ES0" is read from the ESBus1 folder.
                    searchPath = Path.Combine(resourceDirPath, ESBus0);
                }
                else
                {
                    searchPath = Path.Combine(resourceDirPath, ESBus1);
                }
                _TactUnit = 0.125f;           // ESXバスの場合の周期単位

            }

            SysdefInfo.Sysdef02Accessor Sysdef02Accessor = new Sysdef02Accessor(searchPath);
            // A sysdef error returns its code after the task name and priority defaults have
            // already been set above.
            if (Sysdef02Accessor.SysdefResult != SYS_DEF_RESULT.OK)
            {
                return (int)Sysdef02Accessor.SysdefResult;
            }

            // マスタバスサイクルをミリ秒からセットする。
            NewTaskIntervalTextBox.Text = Sysdef02Accessor.TactTime.ToString();
            // The bus cycle becomes the default interval and is stored for the multiple check in
            // checkTask.
            _TactTime = Sysdef02Accessor.TactTime;

            // テーブルを新規作成する。
            // 説明：
            // 登録済みタスクから選択コンボボックスは、フィルタ処理後で表示するので、
            // フィルタ用データテーブルを新規作成するのにつかい、
            // 抽出したDBを初期のDBに戻したら、フィルタ済みのDBとのやり取りがおかしくなる。
            DataTable dataTable = new DataTable(@"TasksetTable");
            dataTable.Columns.Add(COL_NAME_TASK_NAME, typeof(string));
            dataTable.Columns.Add(COL_NAME_TASK_PRIORITY, typeof(string));
            dataTable.Columns.Add(COL_NAME_TASK_INTERVAL, typeof(string));

            // 取得したテーブルをパースして、タスク一覧コンボボックスを生成する。
            if (_tasksetFileList.TasksetFiles.Count > 0)
            {
                foreach (TasksetFile tasksetFile in _tasksetFileList.TasksetFiles)
                {
                    // Only cyclic tasks whose type contains FIXED_CYCLE are offered.
                    if (tasksetFile.TaskType.IndexOf(TASK_TYPE) >= 0)
                    {
                        DataRow row = dataTable.NewRow();
                        row[COL_NAME_TASK_NAME] = tasksetFile.TaskName;
                        row[COL_NAME_TASK_PRIORITY] = tasksetFile.TaskPriority;
                        row[COL_NAME_TASK_INTERVAL] = tasksetFile.TaskInterval;
                        dataTable.Rows.Add(row);
                    }
                }
            }

            if (dataTable.Rows.Count > 0)
            {
                ExistingTaskNameComboBox.DataSource = dataTable;
                ExistingTaskNameComboBox.DisplayMember = COL_NAME_TASK_NAME;
                ExistingTaskNameComboBox.ValueMember = COL_NAME_TASK_NAME;

                // The first task is selected and its priority and interval are copied to the
                // labels directly, since a programmatic selection does not raise
                // SelectionChangeCommitted.
                ExistingTaskNameComboBox.SelectedIndex = 0;
                DataRowView drv = (DataRowView)ExistingTaskNameComboBox.SelectedItem;
                ExistingPriorityLabel.Text = drv.Row.ItemArray[1].ToString();
                ExistingIntervalLabel.Text = drv.Row.ItemArray[2].ToString();
            }
            else
            {
                // With no matching task the combo is unbound and the labels cleared, so
                // GetTaskSettings in the Exist mode would read empty strings.
                ExistingTaskNameComboBox.DataSource = null;
                ExistingTaskNameComboBox.DisplayMember = string.Empty;
                ExistingTaskNameComboBox.ValueMember = string.Empty;

                ExistingTaskNameComboBox.SelectedIndex = -1;

                ExistingPriorityLabel.Text = string.Empty;
                ExistingIntervalLabel.Text = string.Empty;
            }

            // オプションで呼び出されていたら、新規登録かがけコマンドにしたがってタスクの経路を変更する。
            switch ((Station.RegistTaskType)taskMode)
            {
                // Checking a radio raises its CheckedChanged handler, which enables the matching
                // inputs; checking one that is already checked raises nothing.
                case Station.RegistTaskType.New:
                    NewTaskRadioButton.Checked = true;
                    break;

                case Station.RegistTaskType.Exist:
                default:
                    ExistingTaskRadioButton.Checked = true;
                    break;
            }

            // 0 means success, the same value returned for an empty resource name.
            return 0;
        }

        #endregion //Method
    }
}
