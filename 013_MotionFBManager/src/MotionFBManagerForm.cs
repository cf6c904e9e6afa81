using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CountryInfoLib;
using ExpertIF;
using MotionFBManager.Properties;
using MotionFBManager.UI;
using SysconfigInfo;

namespace MotionFBManager
{
    /// <summary>
    /// メイン画面: the stations of the configuration with their motion FBs. It opens the dialogs
    /// that add, change and delete a station's FB, set its parameters and the parameter areas, and
    /// registers ("user expansion") the list into the engineering tool's project.
    /// </summary>
    public class MotionFBManagerForm : Form
    {
        /// <summary>The saved motion FB list and the FB parameter file, in the configuration folder.</summary>
        internal const string MOTION_FB_LIST_FILE = "MotionFBList.xml";
        internal const string FB_PARAMETER_FILE = "FBParameter.xml";
        /// <summary>The POU and resource variable groups that registration writes into.</summary>
        private const string VARIABLE_GROUP = "MotionFB";

        private readonly CommandLineArgs _cmd;
        private readonly CountryInfo _countryInfo;
        private MotionFBList _motionFBList = new MotionFBList();
        private bool _isModified;

        private DataGridView StationDataGridView;
        private TreeView PouTreeView;
        private ToolStripMenuItem RegisterMenuItem, ExitMenuItem, AddMenuItem, ChangeMenuItem, DeleteMenuItem, ParameterMenuItem, AreaMenuItem;

        public MotionFBManagerForm(CommandLineArgs cmdLineArgs, CountryInfo countryInfo)
        {
            _cmd = cmdLineArgs;
            _countryInfo = countryInfo;
            InitializeComponent();
            DataGridViewDnDHelper dnd = new DataGridViewDnDHelper(StationDataGridView);
            dnd.PreviewRowDragDrop += (from, to) => !_cmd.isWriteProtect;
            dnd.RowDragDrop += StationRowDragDrop;
            LoadStations();
            ShowStations();
        }

        private void InitializeComponent()
        {
            Text = Resources.APPLICATION_NAME;
            ClientSize = new Size(900, 420);
            StationDataGridView = new DataGridView
            {
                Name = "StationDataGridView", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
            };
            StationDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "BusType", HeaderText = Resources.UI_DISP_NAME_BUS_TYPE });
            foreach (string[] column in new[] {
                new[] { "StationNo", Resources.UI_DISP_NAME_STATION_NO }, new[] { "ServoName", Resources.UI_DISP_NAME_SERVO_NAME },
                new[] { "ResourceName", Resources.UI_DISP_NAME_RESOURCE_NAME }, new[] { "TaskName", Resources.UI_DISP_NAME_TASK_NAME },
                new[] { "FBName", Resources.UI_DISP_NAME_FB_NAME }, new[] { "FBInstanceName", Resources.UI_DISP_NAME_FB_INSTANCE_NAME },
                new[] { "DstPouName", Resources.UI_DISP_NAME_DST_POU_NAME }, new[] { "DstSheetName", Resources.UI_DISP_NAME_DST_SHEET_NAME } })
                StationDataGridView.Columns.Add(column[0], column[1]);
            StationDataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) (Selected != null && Selected.IsUndefined ? AddMenuItem : ChangeMenuItem).PerformClick(); };

            MenuStrip menu = new MenuStrip();
            RegisterMenuItem = new ToolStripMenuItem(Resources.UI_MENU_REGISTER, null, RegisterMenuItem_Click) { Name = "RegisterMenuItem" };
            ExitMenuItem = new ToolStripMenuItem(Resources.UI_MENU_EXIT, null, (s, e) => Close()) { Name = "ExitMenuItem" };
            AddMenuItem = new ToolStripMenuItem(Resources.UI_MENU_ADD_FB, null, AddMenuItem_Click) { Name = "AddMenuItem" };
            ChangeMenuItem = new ToolStripMenuItem(Resources.UI_MENU_CHANGE_FB, null, ChangeMenuItem_Click) { Name = "ChangeMenuItem" };
            DeleteMenuItem = new ToolStripMenuItem(Resources.UI_MENU_DELETE_FB, null, DeleteMenuItem_Click) { Name = "DeleteMenuItem" };
            ParameterMenuItem = new ToolStripMenuItem(Resources.UI_MENU_FB_PARAMETER, null, ParameterMenuItem_Click) { Name = "ParameterMenuItem" };
            AreaMenuItem = new ToolStripMenuItem(Resources.UI_MENU_PARAMETER_AREA, null, AreaMenuItem_Click) { Name = "AreaMenuItem" };
            menu.Items.Add(new ToolStripMenuItem(Resources.UI_MENU_FILE, null, RegisterMenuItem, new ToolStripSeparator(), ExitMenuItem));
            menu.Items.Add(new ToolStripMenuItem(Resources.UI_MENU_EDIT, null, AddMenuItem, ChangeMenuItem, DeleteMenuItem, new ToolStripSeparator(), ParameterMenuItem, AreaMenuItem));
            // The project's POUs, by kind (the folder opens and closes with the root).
            PouTreeView = new TreeView { Name = "PouTreeView", Dock = DockStyle.Left, Width = 200, ImageList = new ImageList() };
            foreach (Icon icon in new[] { Resources.FolderClose, Resources.FolderOpen, Resources.Pg, Resources.Fb, Resources.Function })
                PouTreeView.ImageList.Images.Add(icon.ToBitmap());
            PouTreeView.AfterExpand += (s, e) => e.Node.ImageIndex = e.Node.SelectedImageIndex = 1;
            PouTreeView.AfterCollapse += (s, e) => e.Node.ImageIndex = e.Node.SelectedImageIndex = 0;
            Controls.Add(StationDataGridView);
            Controls.Add(PouTreeView);
            Controls.Add(menu);
            MainMenuStrip = menu;

            // 書き込み禁止: every change is masked, as the dialogs mask theirs.
            foreach (ToolStripMenuItem item in new[] { RegisterMenuItem, AddMenuItem, ChangeMenuItem, DeleteMenuItem, AreaMenuItem })
                item.Enabled = !_cmd.isWriteProtect;
        }

        private string ListPath
        {
            get { return Path.Combine(_cmd.configPath, MOTION_FB_LIST_FILE); }
        }

        /// <summary>
        /// The stations of the configuration's SYSCNFIG.DEF and ES bus files, merged with the saved
        /// list: a saved station keeps its place and its FB, one whose station the configuration no
        /// longer holds is shown as an error, and a station not saved yet is added without an FB.
        /// </summary>
        private void LoadStations()
        {
            // The project that the engineering tool has open is the one the dialogs read.
            ApplicationWrapper app = new ApplicationWrapper();
            PousWrapper pous = new PousWrapper();
            if (new ExpertIF.ExpertIF().GetApplication(_cmd.projectPath, ref app) != (int)ErrorCode.Success)
                MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
            else
            {
                ShowPous(app);
                pous = app.PROJECTWRAPPER.PousWrapper;
            }
            Stations syscnfStations = new Stations();
            new SysCnfDefCollector().Collect(_cmd.configPath, new StationsDataGenerator(syscnfStations));
            if (File.Exists(ListPath) && new MotionFBListAccessor().Load(ListPath, ref _motionFBList) != 0)
                MsgUtility.ShowOkError(Resources.UI_MESSAGE_FAILED_TO_OPEN_MOTION_FB_LIST);
            foreach (Station station in _motionFBList.Stations)
            {
                if (station.BusType != 2 && syscnfStations[station.StationNo] == null)
                    station.Status = (int)Station.StatusType.Error;
                // A POU that the project holds was registered before: registration updates it.
                if (pous[station.DstPouName] != null)
                    station.RegistPou = (int)Station.RegistPouType.Exist;
            }
            foreach (Station station in syscnfStations)
            {
                if (_motionFBList.Stations[station.StationNo] == null)
                    _motionFBList.Stations.Add(station);
            }
        }

        private void ShowStations()
        {
            int current = StationDataGridView.CurrentRow != null ? StationDataGridView.CurrentRow.Index : 0;
            StationDataGridView.Rows.Clear();
            foreach (Station s in _motionFBList.Stations)
            {
                Image icon = s.BusType == 2 ? Resources.VirtualServoIcon : s.BusType == 0 ? Resources.SXBusIcon : Resources.ESXBusIcon;
                int row = StationDataGridView.Rows.Add(icon, s.DispStationNo, s.ServoName, s.ResourceName, s.TaskName, s.FBName, s.FBInstanceName, s.DstPouName, s.DstSheetName);
                StationDataGridView.Rows[row].Tag = s;
            }
            if (StationDataGridView.Rows.Count > 0)
                StationDataGridView.CurrentCell = StationDataGridView[1, Math.Min(current, StationDataGridView.Rows.Count - 1)];
        }

        /// <summary>The POU tree: programs, function blocks and functions under the root.</summary>
        private void ShowPous(ApplicationWrapper app)
        {
            PouTreeView.Nodes.Clear();
            TreeNode root = PouTreeView.Nodes.Add("Root", Resources.UI_DISP_POU_TREE_ROOT, 0, 0);
            foreach (PouWrapper pou in app.PROJECTWRAPPER.PousWrapper)
            {
                int image = pou.PouType == PouWrapper.AdeObjectType.adeOtProgram ? 2 : pou.PouType == PouWrapper.AdeObjectType.adeOtFunctionBlock ? 3 : 4;
                root.Nodes.Add(pou.Name, pou.Name, image, image);
            }
            root.Expand();
        }

        private Station Selected
        {
            get { return StationDataGridView.CurrentRow == null ? null : (Station)StationDataGridView.CurrentRow.Tag; }
        }

        /// <summary>The list follows the rows moved by drag and drop.</summary>
        private void StationRowDragDrop(int from, int to)
        {
            _motionFBList.Stations.Clear();
            foreach (DataGridViewRow row in StationDataGridView.Rows)
                _motionFBList.Stations.Add((Station)row.Tag);
            _isModified = true;
        }

        /// <summary>Opens FBRelationForm on the station; true when it was confirmed with OK.</summary>
        private bool Relate(Station station, FBRelationForm.TransactionMode mode)
        {
            StationNameCreator nameCreator = new StationNameCreator(_motionFBList.Stations, _motionFBList.FBInstanceNumber, _motionFBList);
            using (FBRelationForm form = new FBRelationForm(_motionFBList.Stations, station, _cmd, _countryInfo, mode, nameCreator))
                return form.ShowDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// Adds an FB: a station without one takes it, a station that has one gets another row for
        /// the new FB (a virtual axis when nothing is selected).
        /// </summary>
        private void AddMenuItem_Click(object sender, EventArgs e)
        {
            Station selected = Selected;
            Station station = selected != null && selected.IsUndefined ? selected : selected != null ? new Station(selected) : new Station();
            if (!Relate(station, FBRelationForm.TransactionMode.REGIST))
                return;
            if (station != selected)
                _motionFBList.Stations.Insert(selected == null ? _motionFBList.Stations.Count : _motionFBList.Stations.IndexOf(selected) + 1, station);
            _isModified = true;
            ShowStations();
        }

        private void ChangeMenuItem_Click(object sender, EventArgs e)
        {
            Station station = Selected;
            if (station == null || station.IsUndefined)
                return;
            if (!Relate(station, FBRelationForm.TransactionMode.MODIFY))
                return;
            _isModified = true;
            ShowStations();
        }

        /// <summary>
        /// Deletes the FB of the selected row: the row goes when its station has another row (or no
        /// station behind it), else the station stays without an FB.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            Station station = Selected;
            if (station == null || station.IsUndefined)
                return;
            if (station.BusType == 2 || station.Status == (int)Station.StatusType.Error || !_motionFBList.Stations.StationNoIsOnlyOne(station.StationNo))
                _motionFBList.Stations.Remove(station);
            else
            {
                // An ES station keeps the resource of its bus, as the configuration names it.
                string resource = station.ResourceName;
                station.BackToTheFirstStartUp();
                if (station.BusType != 0)
                    station.ResourceName = resource;
            }
            _isModified = true;
            ShowStations();
        }

        private void ParameterMenuItem_Click(object sender, EventArgs e)
        {
            Station station = Selected;
            if (station == null || station.IsUndefined)
                return;
            // The library texts are looked up by culture name ("ja-JP").
            using (FBParameterForm form = new FBParameterForm(station, _countryInfo.ToCultureName(_cmd.szCountry), _cmd.isWriteProtect))
                form.ShowDialog(this);
            // The dialog stores the checked values into the station and closes without a result.
            _isModified |= !_cmd.isWriteProtect;
        }

        private void AreaMenuItem_Click(object sender, EventArgs e)
        {
            SyscnfInfo syscnfInfo = new SyscnfInfoAccessor().getSyscnfInfo(_cmd.configPath);
            using (FBParameterAssignmentSettingForm form = new FBParameterAssignmentSettingForm(_motionFBList.FBParameterSettings, _cmd.configName, syscnfInfo.Conf, _motionFBList.Stations))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                _motionFBList.FBParameterSettings = form.Settings;
            }
            _isModified = true;
        }

        /// <summary>
        /// ユーザ展開: after the confirmation, the registration runs in the progress dialog against
        /// the engineering tool's project; it ends by saving the list and the FB parameter file.
        /// </summary>
        private void RegisterMenuItem_Click(object sender, EventArgs e)
        {
            if (!MsgUtility.ConfirmQuestion(Resources.UI_MESSAGE_REGISTER_CONFIRM))
                return;
            // The tool's application with the project it has open.
            ApplicationWrapper app = new ApplicationWrapper();
            switch ((ErrorCode)new ExpertIF.ExpertIF().GetApplication(ref app))
            {
                case ErrorCode.CANNOT_CONNECT:
                    MsgUtility.ShowOkWaring(Resources.UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT);
                    return;
                case ErrorCode.CANNOT_OPEN_PRJ:
                    MsgUtility.ShowOkError(Resources.UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND);
                    return;
            }
            StationGroupList groups = new StationGroupList();
            groups.Grouping(_motionFBList.Stations);
            _errors.Clear();
            bool success;
            using (ProgressDialogForm progress = new ProgressDialogForm(Register, app, groups, Font.FontFamily.Name))
            {
                progress.ShowDialog(this);
                success = progress.IsSuccessRegistration;
            }
            if (!success)
            {
                using (ErrorListForm errors = new ErrorListForm(_errors))
                    errors.ShowDialog(this);
                return;
            }
            _isModified = false;
            ShowStations();
            app.Update();
            ShowPous(app);
            MsgUtility.ShowOkInfomation(Resources.UI_MESSAGE_REGISTRATION_END);
        }

        private readonly List<KeyValuePair<string, string>> _errors = new List<KeyValuePair<string, string>>();

        /// <summary>Records a failed step with the name of its object; the registration stops.</summary>
        private bool Fail(string message, string name)
        {
            _errors.Add(new KeyValuePair<string, string>(name, message));
            return false;
        }

        /// <summary>
        /// The registration (ProgressDialogForm's executeFunction): one UpdateProgress per step, in
        /// the order the dialog plans them.
        /// </summary>
        private bool Register(ProgressDialogForm dialog, ApplicationWrapper app, StationGroupList groups, string fontFamily)
        {
            string configName = _cmd.configName;
            foreach (StationGroup group in groups)
            {
                // POU: imported from the group's program as PLCopen XML, with its FB instances and
                // the body that calls them. One that the project holds (registered before) goes
                // first, with its program instance, so that it comes out as the stations now are.
                string xml = Path.Combine(_cmd.configPath, group.DstPouName + ".xml");
                if (app.GetPou(group.DstPouName) != null && !(app.DeleteProgramInstance(configName, group.ResourceName, group.TaskName, group.DstPouName)
                        && app.PROJECTWRAPPER.PousWrapper.Delete(group.DstPouName))
                    || !new PLCopenXmlConverter().Execute(xml, group, fontFamily) || !app.Import(xml))
                    return Fail(Resources.UI_MESSAGE_POU_CONVERSION_FAILED, group.DstPouName);
                app.Update();
                dialog.UpdateProgress();
                // ローカル変数: the station's parameters, declared external in the POU.
                foreach (Station station in group)
                {
                    foreach (Terminal terminal in station.Terminals)
                    {
                        if (string.IsNullOrEmpty(terminal.DataType))
                            continue;
                        if (!app.GetPou(group.DstPouName).CreateVariable(terminal.FBParameterName, terminal.DataType, VariableWrapper.AdeVariableBlockType.adeVarBlockVarExternal, VARIABLE_GROUP, terminal.Comment))
                            return Fail(Resources.UI_MESSAGE_LOCAL_VARIABLE_REGISTRATION_FAILED, terminal.FBParameterName);
                    }
                    dialog.UpdateProgress();
                }
                // タスク: a new one is created through the tool's command channel, a fixed-cycle
                // task ("ES0_FIXED_CYCLE" on an ES bus).
                string taskType = group.TaskPrefix == string.Empty ? FBRelationForm.TASK_TYPE : group.TaskPrefix + "_" + FBRelationForm.TASK_TYPE;
                if (group[0].RegistTask == (int)Station.RegistTaskType.New && app.GetTasks(configName, group.ResourceName)[group.TaskName] == null
                    && (int)app.CreateTask(configName, group.ResourceName, group.TaskName, taskType) != 0)
                    return Fail(Resources.UI_MESSAGE_TASK_REGISTRATION_FAILED, group.TaskName);
                app.Update();
                dialog.UpdateProgress();
                // プログラムインスタンス of the POU in the task, its only one.
                ProgramInstancesWrapper instances = app.GetProgramInstances(configName, group.ResourceName, group.TaskName);
                if (instances == null || !instances.Create(group.DstPouName, group.DstPouName))
                    return Fail(Resources.UI_MESSAGE_PROGRAM_INSTANCE_REGISTRATION_FAILED, group.DstPouName);
                dialog.UpdateProgress();
                foreach (Station station in group)
                {
                    if (!string.IsNullOrEmpty(station.LibraryName))
                    {
                        // The library sits beside the library lists when the project lacks it.
                        if (app.GetLibrary(station.LibraryName) == null
                            && !app.AddLibrary(new Utility().ResolvePath(Path.Combine(@"..\..\CDGEDB", station.LibraryName + ".mlk"))))
                            return Fail(Resources.UI_MESSAGE_LIBRARY_REGISTRATION_FAILED, station.LibraryName);
                        dialog.UpdateProgress();
                    }
                    // グローバル変数: the parameters in the resource's group.
                    VariablesWrapper globals = app.PROJECTWRAPPER.HardwareWrapper.ConfigurationsWrapper[configName].ResourcesWrapper[group.ResourceName].VariablesWrapper;
                    foreach (Terminal terminal in station.Terminals)
                    {
                        if (!string.IsNullOrEmpty(terminal.DataType) && !(globals.DeleteLocalVariable(terminal.FBParameterName)
                            && globals.CreateVariable(terminal.FBParameterName, terminal.DataType, VariableWrapper.AdeVariableBlockType.adeVarBlockVarGlobal, VARIABLE_GROUP, terminal.Comment)))
                            return Fail(Resources.UI_MESSAGE_GLOBAL_VARIABLE_REGISTRATION_FAILED, terminal.FBParameterName);
                    }
                    dialog.UpdateProgress();
                    // FBインスタンス: the import declared it. The station's POU and task are now
                    // the project's.
                    station.Status = (int)Station.StatusType.Registered;
                    station.RegistPou = (int)Station.RegistPouType.Exist;
                    station.RegistTask = (int)Station.RegistTaskType.Exist;
                    dialog.UpdateProgress();
                }
            }
            if (new MotionFBListAccessor().Save(ListPath, _motionFBList) != 0)
                return Fail(Resources.UI_MESSAGE_DISK_ERROR, ListPath);
            dialog.UpdateProgress();
            Variables variables = new Variables();
            foreach (Station station in _motionFBList.Stations)
                foreach (Terminal terminal in station.Terminals)
                    if (!string.IsNullOrEmpty(terminal.FBParameterName))
                        variables.Variable.Add(new Variable { Name = terminal.FBParameterName });
            string parameterPath = Path.Combine(_cmd.configPath, FB_PARAMETER_FILE);
            if (new VariablesAccessor().Save(parameterPath, variables) != 0)
                return Fail(Resources.UI_MESSAGE_DISK_ERROR, parameterPath);
            dialog.UpdateProgress();
            return true;
        }

        /// <summary>Quitting with changes asks first; No quits without them.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!_isModified || _cmd.isWriteProtect)
                return;
            switch (MessageBox.Show(this, Resources.UI_MESSAGE_DISCARDS_QUIT, Resources.APPLICATION_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    if (new MotionFBListAccessor().Save(ListPath, _motionFBList) != 0)
                    {
                        MsgUtility.ShowOkError(Resources.UI_MESSAGE_DISK_ERROR);
                        e.Cancel = true;
                    }
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// The bits a terminal of this data type takes in the parameter area: 1 for BOOL, 32 for
        /// the 32-bit types, 1040 for STRING and 16 for the others.
        /// </summary>
        internal static int getBitSize(string dataType)
        {
            switch (dataType)
            {
                case "BOOL":
                    return 1;
                case "DINT":
                case "UDINT":
                case "REAL":
                case "TIME":
                case "DWORD":
                case "DATE":
                case "TOD":
                case "TIME_OF_DAY":
                case "DT":
                case "DATE_AND_TIME":
                    return 32;
                case "STRING":
                    return 1040;
                default:
                    return 16;
            }
        }
    }
}
