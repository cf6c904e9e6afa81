using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CountryInfoLib;
using MotionFBManager;
using Xunit;

namespace Suite.Tests
{
    // 013 MotionFBManager: its main screen as Program.Main opens it with the engineering tool's
    // seven arguments, over a sample configuration (SysconfigSample) and the tool's stand-in
    // (stubs/ADE) holding the project; the dialogs are worked as a user works them.
    public class MotionFBManagerTests
    {
        /// <summary>The project: configuration M_Config1 with the motion CPU's resource.</summary>
        private static string Project(string dir)
        {
            string path = Path.Combine(dir, "demo.zap13");
            new XDocument(new XElement("Project",
                new XElement("Configuration", new XAttribute("Name", "M_Config1"),
                    new XElement("Resource", new XAttribute("Name", SysconfigSample.Cpu), new XAttribute("ProcessorType", "NP1PU2"),
                        new XElement("Task", new XAttribute("Name", "DEFAULT"), new XAttribute("Type", "CYCLIC")))),
                new XElement("Pou", new XAttribute("Name", "MAIN"), new XAttribute("Type", 7), new XAttribute("Language", 2)))).Save(path);
            return path;
        }

        private sealed class Session
        {
            public string Config, ProjectFile;
            // A question that the script does not answer is answered No (quit without saving).
            public readonly Dialogs Dialogs = new Dialogs { Default = f => "No", Skip = f => f is MotionFBManager.UI.ProgressDialogForm };
            public Form Form;

            public Session()
            {
                string dir = TestDir.Make();
                Config = SysconfigSample.Write(Directory.CreateDirectory(Path.Combine(dir, "M_Config1")).FullName);
                ProjectFile = Project(dir);
                // The SX bus cycle: 2 x 0.5 ms.
                File.WriteAllBytes(Path.Combine(Config, "SYSDEF02.BDF"), new byte[] { 0, 0, 0, 0, 2, 0, 0, 0 });
                // The ES buses': 16 x 0.125 ms.
                foreach (string bus in new[] { "ESBus0", "ESBus1" })
                    File.WriteAllBytes(Path.Combine(Config, "R", SysconfigSample.Cpu, bus, "SYSDEF02.BDF"), new byte[] { 0, 0, 0, 0, 16, 0, 0, 0 });
                Dialogs.Stop();
            }

            public string[] Args(bool protect = false)
            {
                return new[] { "MotionFBManager.exe", "0", ProjectFile, Config, "M_Config1", Path.Combine(Config, "node.xml"), "001", protect ? "1" : "0" };
            }

            /// <summary>Opens the main screen, runs the script on it and closes it.</summary>
            public void Run(Action<Session> script, bool protect = false)
            {
                Environment.SetEnvironmentVariable("ADE_TOOL", "1");
                CountryInfo country = new CountryInfo();
                new CountryInfoAccessor().MakeDefaultFile(new CountryInfoAccessor().DefaultPath, ref country);
                Exception error = null;
                // The answers go through a control of this thread: the screen can ask while it opens.
                Control pump = new Control();
                pump.CreateControl();
                bool done = false;
                Thread answers = new Thread(() =>
                {
                    // After 30 seconds every form still open is closed, the script's too. A screen
                    // closed inside a dialog leaves Mono's loop running: 30 seconds later the test
                    // run ends, failed, rather than hang.
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!done)
                    {
                        Thread.Sleep(50);
                        if (DateTime.Now > end.AddSeconds(30))
                        {
                            Console.Error.WriteLine("MotionFBManager's screen did not close; dialogs: " + string.Join(" | ", Dialogs.Texts));
                            Environment.Exit(1);
                        }
                        try
                        {
                            pump.BeginInvoke(DateTime.Now < end ? (MethodInvoker)Dialogs.Answer
                                : delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); });
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                }) { IsBackground = true };
                answers.Start();
                // An exception on the window's thread fails the test.
                ThreadExceptionEventHandler thrown = (o, e) => Dialogs.Errors.Add(e.Exception);
                Application.ThreadException += thrown;
                Form = new MotionFBManagerForm(new CommandLineArgs(Args(protect)), country);
                Form.Shown += delegate
                {
                    Form.BeginInvoke((MethodInvoker)delegate
                    {
                        try { script(this); } catch (Exception e) { error = e; }
                        Form.Close();
                    });
                };
                Application.Run(Form);
                done = true;
                pump.Dispose();
                Application.ThreadException -= thrown;
                if (error != null)
                    throw new Exception("script failed; dialogs: " + string.Join(" | ", Dialogs.Texts), error);
                Assert.Empty(Dialogs.Errors);
            }

            public DataGridView Grid { get { return FormDriver.Get<DataGridView>(Form, "StationDataGridView"); } }

            public string[] Row(int i)
            {
                return Grid.Rows[i].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value as string).ToArray();
            }

            public void Select(int row)
            {
                Grid.CurrentCell = Grid[1, row];
            }

            public void Click(string item)
            {
                FormDriver.Get<ToolStripMenuItem>(Form, item).PerformClick();
            }
        }

        /// <summary>Chooses the first resource (an ES bus's) unless the station's own is chosen, as a user's choice does.</summary>
        private static void ChooseResource(Form f)
        {
            ComboBox resource = FormDriver.Get<ComboBox>(f, "ResourceNameComboBox");
            if (resource.SelectedIndex >= 0)
                return;
            resource.SelectedIndex = 0;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(resource, new object[] { EventArgs.Empty });
        }

        /// <summary>Works FBRelationForm: the resource, a new task, the FB of the list, OK.</summary>
        private static Action<Form> Relation(string task, string interval, string fb)
        {
            return f =>
            {
                ChooseResource(f);
                // No task given: the one chosen on the form stays.
                if (task != null)
                {
                    FormDriver.Get<RadioButton>(f, "NewTaskRadioButton").Checked = true;
                    FormDriver.Get<TextBox>(f, "NewTaskNameTextBox").Text = task;
                    FormDriver.Get<TextBox>(f, "NewTaskIntervalTextBox").Text = interval;
                }
                DataGridView fbs = FormDriver.Get<DataGridView>(f, "FBDataGridView");
                // The check box of the FB's row, as a click sets it.
                ((System.Data.DataRowView)fbs.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FBName"].Value as string == fb).DataBoundItem)["Select"] = true;
                FormDriver.Click(f, "OKButton");
            };
        }

        [Fact]
        public void MainScreenShowsTheStationsOfTheConfiguration()
        {
            Session s = new Session();
            string[][] rows = null;
            string[] pous = null;
            s.Run(t =>
            {
                rows = Enumerable.Range(0, t.Grid.Rows.Count).Select(t.Row).ToArray();
                TreeNode root = FormDriver.Get<TreeView>(t.Form, "PouTreeView").Nodes[0];
                pous = new[] { root.Text }.Concat(root.Nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.ImageIndex)).ToArray();
            });
            // The project's POUs under the root (a program's icon is the third).
            Assert.Equal(new[] { "システム", "MAIN 2" }, pous);
            Assert.Equal(new[] { "3", "SERVO1", "", "", "", "", "", "" }, rows[0]);
            Assert.Contains(rows, r => r[1] == "AMP0A" && r[2] == SysconfigSample.Cpu + " : ES0");
        }

        [Fact]
        public void AnFBIsAddedWithItsParametersRegisteredIntoTheProjectAndShownOnReopening()
        {
            Session s = new Session();
            string[] added = null, pous = null;
            string unit = null;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add(Relation("MTASK", "2", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                added = t.Row(0);
                // The parameters: an out-of-range value is refused with its message, then the
                // value is stored.
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    DataGridView grid = FormDriver.Get<DataGridView>(f, "FBParameterDataGridView");
                    unit = grid.Rows[0].Cells["Unit"].Value + " " + grid.Rows[0].Cells["Comment"].Value;
                    grid.Rows[0].Cells["SettingValue"].Value = "200000";
                    FormDriver.Click(f, "OKButton");
                    grid.Rows[0].Cells["SettingValue"].Value = "500";
                    FormDriver.Click(f, "OKButton");
                }), "OK");
                t.Click("ParameterMenuItem");
                t.Dialogs.Add("Yes", "OK");
                t.Click("RegisterMenuItem");
                pous = FormDriver.Get<TreeView>(t.Form, "PouTreeView").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // A parameter changed, the registration is repeated: the POU is updated.
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    FormDriver.Get<DataGridView>(f, "FBParameterDataGridView").Rows[0].Cells["SettingValue"].Value = "600";
                    FormDriver.Click(f, "OKButton");
                }));
                t.Click("ParameterMenuItem");
                t.Dialogs.Add("Yes", "OK");
                t.Click("RegisterMenuItem");
            });
            // The unit and the description in the language of the country given (001: en-US).
            Assert.Equal("pulse Target position", unit);
            Assert.Contains(added[6], pous);
            Assert.Equal("ユーザ展開を完了しました。", s.Dialogs.Texts.Last());
            Assert.Equal(new[] { "3", "SERVO1", SysconfigSample.Cpu + " : ES0", "MTASK", "MC_MoveAbs", "MC_MoveAbs_1_3" }, added.Take(6));
            XDocument project = XDocument.Load(s.ProjectFile);
            XElement resource = project.Descendants("Resource").Single();
            XElement task = resource.Elements("Task").Single(e => (string)e.Attribute("Name") == "MTASK");
            Assert.Equal(added[6], (string)task.Element("ProgramInstance").Attribute("Type"));
            XElement pou = project.Descendants("Pou").Single(e => (string)e.Attribute("Name") == added[6]);
            // The FB instance is declared once, the library's file is the one its list names.
            Assert.Single(pou.Descendants("Variable"), v => (string)v.Attribute("Name") == "MC_MoveAbs_1_3" && (string)v.Attribute("DataType") == "MC_MoveAbs");
            Assert.Single(resource.Descendants("Variable"), v => (string)v.Attribute("Name") == "Position_1");
            Assert.Equal("MotionLib", (string)project.Root.Element("Library").Attribute("Name"));
            Assert.True(File.Exists((string)project.Root.Element("Library").Attribute("Path")));
            Assert.Contains("Position_1", File.ReadAllText(Path.Combine(s.Config, "FBParameter.xml")));
            Assert.Contains("SettingValue=\"600\"", File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml")));
            // Reopened, the list shows the same and registers again.
            string[] reopened = null;
            s.Run(t =>
            {
                reopened = t.Row(0);
                t.Dialogs.Add("Yes", "OK");
                t.Click("RegisterMenuItem");
            });
            Assert.Equal(added, reopened);
            Assert.Equal("ユーザ展開を完了しました。", s.Dialogs.Texts.Last());
            // A station whose library the registration no longer lists: its parameters say so.
            string list = Path.Combine(s.Config, "MotionFBList.xml");
            File.WriteAllText(list, File.ReadAllText(list).Replace("LibraryName=\"MotionLib\"", "LibraryName=\"Gone\""));
            s.Run(t =>
            {
                t.Select(0);
                // The dialog is there while it loads and warns; it is cancelled once it shows.
                t.Dialogs.Add((Action<Form>)(f => f.Shown += delegate { f.BeginInvoke((MethodInvoker)(() => FormDriver.Click(f, "ButtonCancel"))); }), "OK");
                t.Click("ParameterMenuItem");
            });
            Assert.Contains("該当のモーション制御モジュールが存在しません。", s.Dialogs.Texts);
        }

        /// <summary>Chooses the item of this name in a combo box, as a user's choice does.</summary>
        private static void Choose(Form f, string combo, string column, string name)
        {
            ComboBox box = FormDriver.Get<ComboBox>(f, combo);
            box.SelectedIndex = box.Items.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r[column] == name);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>Works FBRelationForm: the resource named, an existing task, the FB (or the one chosen), OK.</summary>
        private static Action<Form> Existing(string resourceName, string task, string fb)
        {
            return f =>
            {
                Choose(f, "ResourceNameComboBox", "ResourceName", resourceName);
                FormDriver.Get<RadioButton>(f, "ExistingTaskRadioButton").Checked = true;
                Choose(f, "ExistingTaskNameComboBox", "TaskName", task);
                if (fb != null)
                    Relation(null, null, fb)(f);
                else
                    FormDriver.Click(f, "OKButton");
            };
        }

        [Fact]
        public void RegisteringAgainAfterAChangeAStationAddedOrATaskMovedBringsTheProjectUpToDate()
        {
            Session s = new Session();
            // The resource's fixed-cycle task, in a task file as the tool keeps it.
            File.WriteAllText(Path.Combine(s.Config, "R", SysconfigSample.Cpu, "DEFAULT.set"), "TASK DEFAULT\r\nTYPE := FIXED_CYCLE\r\nPRIORITY := 1\r\nINTERVAL := 10\r\n");
            string es0 = SysconfigSample.Cpu + " : ES0", es1 = SysconfigSample.Cpu + " : ES1";
            System.Collections.Generic.List<string> kept = new System.Collections.Generic.List<string>();
            string[][] rows = null;
            s.Run(t =>
            {
                Func<string, int> row = servo => Enumerable.Range(0, t.Grid.Rows.Count).First(i => t.Row(i)[1] == servo);
                Action register = () => { t.Dialogs.Add("Yes", "OK"); t.Click("RegisterMenuItem"); };
                // Station 3 in a new task on ES bus 1's area, the station of ES bus 0 in the existing one.
                t.Select(0);
                t.Dialogs.Add((Action<Form>)(f => { Choose(f, "ResourceNameComboBox", "ResourceName", es1); Relation("MT_A", "2", "MC_MoveAbs")(f); }));
                t.Click("AddMenuItem");
                t.Select(row("AMP0A"));
                t.Dialogs.Add(Existing(es0, "DEFAULT", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                register();
                // Each changed with nothing changed: station 3's task, made by the registration, is an
                // existing one now; each shows its task's interval and priority.
                Action<Form> unchanged = f =>
                {
                    kept.Add(string.Join(" ", new[] { "ExistingTaskNameComboBox", "ExistingIntervalLabel", "ExistingPriorityLabel" }.Select(c => FormDriver.Get<Control>(f, c).Text))
                        + " " + FormDriver.Get<RadioButton>(f, "ExistingTaskRadioButton").Checked);
                    FormDriver.Click(f, "OKButton");
                };
                t.Select(0);
                t.Dialogs.Add(unchanged);
                t.Click("ChangeMenuItem");
                t.Select(row("AMP0A"));
                t.Dialogs.Add(unchanged);
                t.Click("ChangeMenuItem");
                register();
                // A third station, another FB of the ES station, joins its POU; registered twice.
                t.Select(row("AMP0A"));
                t.Dialogs.Add(Existing(es0, "DEFAULT", "MC_Power"));
                t.Click("AddMenuItem");
                register();
                register();
                // Station 3 moves to DEFAULT.
                t.Select(0);
                t.Dialogs.Add(Existing(es1, "DEFAULT", null));
                t.Click("ChangeMenuItem");
                register();
                rows = Enumerable.Range(0, 3).Select(t.Row).ToArray();
                // A station in ST joins station 3's LD POU; the mismatch is accepted.
                t.Select(0);
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<RadioButton>(f, "STRadioButton").Checked = true; Existing(es1, "DEFAULT", "MC_Power")(f); }), "Yes");
                t.Click("AddMenuItem");
                register();
            });
            Assert.Equal(new[] { "MT_A  0 True", "DEFAULT 10 1 True" }, kept);
            Assert.Equal(6, s.Dialogs.Texts.Count(x => x == "ユーザ展開を完了しました。"));
            Assert.Equal("ユーザ展開を完了しました。", s.Dialogs.Texts.Last());
            XDocument project = XDocument.Load(s.ProjectFile);
            XElement resource = project.Descendants("Resource").Single();
            // The ES stations' POU calls and declares each FB once.
            XElement pou = project.Root.Elements("Pou").Single(e => (string)e.Attribute("Name") == rows[1][6]);
            XNamespace plcopen = "http://www.plcopen.org/xml/tc6.xsd";
            Assert.Equal(new[] { rows[1][5], rows[2][5] }, pou.Descendants(plcopen + "block").Select(b => (string)b.Attribute("instanceName")));
            Assert.Single(pou.Descendants("Variable"), v => (string)v.Attribute("Name") == rows[1][5]);
            Assert.Single(pou.Descendants("Variable"), v => (string)v.Attribute("Name") == rows[2][5] && (string)v.Attribute("DataType") == "MC_Power");
            // Station 3's POU runs in DEFAULT only; the task made for it stays, in the ES bus's fixed-cycle form.
            Assert.Equal(new[] { "DEFAULT" }, resource.Descendants("ProgramInstance").Where(i => (string)i.Attribute("Name") == rows[0][6]).Select(i => (string)i.Parent.Attribute("Name")));
            Assert.Equal("ES1_FIXED_CYCLE", (string)resource.Elements("Task").Single(e => (string)e.Attribute("Name") == "MT_A").Attribute("Type"));
            Assert.Equal(2, resource.Element("Task").Elements("ProgramInstance").Count());
            // Its body keeps both: the LD station's block and the ST station's call.
            XElement mixed = project.Root.Elements("Pou").Single(e => (string)e.Attribute("Name") == rows[0][6]);
            Assert.Equal(rows[0][5], (string)mixed.Descendants(plcopen + "block").Single().Attribute("instanceName"));
            Assert.Contains("MC_Power_", mixed.Descendants(plcopen + "ST").Single().Value);
        }

        [Fact]
        public void TheFBIsChangedThenDeletedAndTheListIsSavedOnQuitting()
        {
            Session s = new Session();
            string[] changed = null, deleted = null;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add(Relation("MTASK", "2", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                // Change: the servo stays, the FB becomes the system FB.
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    Assert.False(FormDriver.Get<ComboBox>(f, "ServoComboBox").Enabled);
                    DataGridView fbs = FormDriver.Get<DataGridView>(f, "FBDataGridView");
                    foreach (DataGridViewRow r in fbs.Rows)
                        ((System.Data.DataRowView)r.DataBoundItem)["Select"] = r.Cells["FBName"].Value as string == "MC_Power";
                    FormDriver.Click(f, "OKButton");
                }));
                t.Click("ChangeMenuItem");
                changed = t.Row(0);
                t.Click("DeleteMenuItem");
                deleted = t.Row(0);
                t.Dialogs.Add("Yes");
            });
            Assert.Equal(new[] { "MTASK", "MC_Power", "MC_Power_1_3" }, changed.Skip(3).Take(3));
            Assert.Equal(new[] { "3", "SERVO1", "", "", "", "", "", "" }, deleted);
            Assert.Contains("モーション制御マネージャを終了すると", s.Dialogs.Texts.Last());
            Assert.Contains("StationNo=\"3\"", File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml")));
        }

        [Fact]
        public void FBRelationFormRefusesABadTaskNameATakenOneAnIntervalOffTheBusAndNoFB()
        {
            Session s = new Session();
            string[] row = null;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    ChooseResource(f);
                    FormDriver.Get<RadioButton>(f, "NewTaskRadioButton").Checked = true;
                    TextBox name = FormDriver.Get<TextBox>(f, "NewTaskNameTextBox"), interval = FormDriver.Get<TextBox>(f, "NewTaskIntervalTextBox");
                    foreach (string[] tryIt in new[] { new[] { "1AB", "1" }, new[] { "DEFAULT", "1" }, new[] { "MTASK", "0.3" }, new[] { "MTASK", "1.5" }, new[] { "MTASK", "2" } })
                    {
                        name.Text = tryIt[0];
                        interval.Text = tryIt[1];
                        FormDriver.Click(f, "OKButton");
                    }
                    Relation("MTASK", "2", "MC_MoveAbs")(f);
                }), "OK", "OK", "OK", "No", "OK");
                t.Click("AddMenuItem");
                row = t.Row(0);
            });
            Assert.Equal(new[] { "タスク名が選択されていません。", "指定されたタスクはシステム情報で既に使用されているためタスク名登録できません。" }, s.Dialogs.Texts.Skip(1).Take(2));
            Assert.StartsWith("周期タスクの間隔要求は", s.Dialogs.Texts[3]);
            Assert.StartsWith("手動で変更すると", s.Dialogs.Texts[4]);
            Assert.Equal("モーション制御モジュールが選択されていません。", s.Dialogs.Texts[5]);
            Assert.Equal("MC_MoveAbs", row[4]);
        }

        [Fact]
        public void AnExistingTaskIsChosenFromTheResourcesTaskFiles()
        {
            Session s = new Session();
            File.WriteAllText(Path.Combine(s.Config, "R", SysconfigSample.Cpu, "DEFAULT.SET"), "TYPE := FIXED_CYCLE\r\nPRIORITY := 1\r\nINTERVAL := 10\r\n");
            File.WriteAllText(Path.Combine(s.Config, "R", SysconfigSample.Cpu, "EVENT1.SET"), "TYPE := EVENT\r\nPRIORITY := 2\r\n");
            string[] tasks = null, row = null;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    ChooseResource(f);
                    FormDriver.Get<RadioButton>(f, "ExistingTaskRadioButton").Checked = true;
                    ComboBox existing = FormDriver.Get<ComboBox>(f, "ExistingTaskNameComboBox");
                    tasks = existing.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["TaskName"]).ToArray();
                    existing.SelectedIndex = 0;
                    Relation(null, null, "MC_MoveAbs")(f);
                }));
                t.Click("AddMenuItem");
                row = t.Row(0);
            });
            Assert.Equal(new[] { "DEFAULT" }, tasks);
            Assert.Equal("DEFAULT", row[3]);
        }

        [Fact]
        public void ParameterAreasGetDefaultStartsAndRefuseAnOddAWronglyFormedOrOutOfRangeAddress()
        {
            Session s = new Session();
            // The ES buses' retain areas: words 100 to 999.
            foreach (string bus in new[] { "ESBus0", "ESBus1" })
                File.WriteAllText(Path.Combine(s.Config, "R", SysconfigSample.Cpu, bus, "R", "DATAAREA.INI"), "[Profile]\r\nProcessortype=NP1PU2\r\n[RM]\r\nBegin=100\r\nWidth=900\r\nATLimit=1000\r\n");
            string[] defaults = null, resources = new string[3];
            s.Run(t =>
            {
                // An ES station's FB: the station keeps its bus's resource, which names its area,
                // through the FB's deletion too.
                t.Select(2);
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    resources[0] = FormDriver.Get<ComboBox>(f, "ResourceNameComboBox").Text;
                    Relation(null, null, "MC_MoveAbs")(f);
                }));
                t.Click("AddMenuItem");
                resources[1] = t.Row(2)[2];
                t.Click("DeleteMenuItem");
                resources[2] = t.Row(2)[2];
                t.Select(0);
                t.Dialogs.Add(Relation("MTASK", "2", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    DataGridView grid = FormDriver.Get<DataGridView>(f, "FBParameterAssignmentSettingDataGridView");
                    FBParameterSetting first = (FBParameterSetting)grid.Rows[0].DataBoundItem;
                    defaults = grid.Rows.Cast<DataGridViewRow>().Select(r => ((FBParameterSetting)r.DataBoundItem).ESBusNo + " " + ((FBParameterSetting)r.DataBoundItem).AreaSize + " " + ((FBParameterSetting)r.DataBoundItem).BeginAddress).ToArray();
                    string start = first.BeginAddress.Substring(0, first.BeginAddress.LastIndexOf('.') + 1);
                    foreach (string address in new[] { start + "7", "%MW3.10", start + "2000", start + "100" })
                    {
                        first.BeginAddress = address;
                        FormDriver.Click(f, "OKButton");
                    }
                }), "OK", "OK", "OK");
                t.Click("AreaMenuItem");
            });
            Assert.Equal(Enumerable.Repeat(SysconfigSample.Cpu + " : ES1", 3), resources);
            // The FB's two DWORD parameters take four words from the end of its bus's area.
            Assert.Equal(new[] { "ES0 4 %MW1.0.3.996", "ES1 0 %MW1.1.3.1000" }, defaults);
            Assert.EndsWith("偶数番地のアドレスを入力してください。", s.Dialogs.Texts[3]);
            Assert.Contains("「%MW0」形式", s.Dialogs.Texts[4]);
            Assert.Contains("割付領域が範囲内に収まる値", s.Dialogs.Texts[5]);
            // The valid address is taken: the areas are a change that quitting asks about.
            Assert.Contains("終了すると", s.Dialogs.Texts[6]);
        }

        [Fact]
        public void WriteProtectionMasksEveryChangeAndTheRegistrationFailureListsItsErrors()
        {
            Session s = new Session();
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add(Relation("MTASK", "2", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                // The POU's PLCopen file can't be written (a folder stands in its place): its
                // conversion fails, and the error list shows it.
                Directory.CreateDirectory(Path.Combine(s.Config, t.Row(0)[6] + ".xml"));
                string[] errors = null;
                t.Dialogs.Add("Yes", (Action<Form>)(f =>
                {
                    errors = FormDriver.Get<ListBox>(f, "ErrorListBox").Items.Cast<System.Data.DataRowView>().Select(r => (string)r["ErrorText"]).ToArray();
                    FormDriver.Click(f, "OKButton");
                }));
                t.Click("RegisterMenuItem");
                Assert.Equal(new[] { t.Row(0)[6] + " : 部品化するＰＯＵの変換に失敗しました。" }, errors);
                t.Dialogs.Add("Yes");
            });
            string list = File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml"));
            bool[] enabled = null;
            s.Run(t =>
            {
                enabled = new[] { "AddMenuItem", "ChangeMenuItem", "DeleteMenuItem", "AreaMenuItem", "RegisterMenuItem" }.Select(m => FormDriver.Get<ToolStripMenuItem>(t.Form, m).Enabled).ToArray();
                t.Select(0);
                // The parameters show, read-only.
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    Assert.True(FormDriver.Get<DataGridView>(f, "FBParameterDataGridView").Columns["SettingValue"].ReadOnly);
                    FormDriver.Click(f, "ButtonCancel");
                }));
                t.Click("ParameterMenuItem");
                t.Form.Close();
            }, protect: true);
            Assert.Equal(new bool[5], enabled);
            Assert.Equal(list, File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml")));
        }

        [Fact]
        public void ARowDraggedOntoAnotherMovesItsStationInTheList()
        {
            Session s = new Session();
            string[] order = null;
            s.Run(t =>
            {
                // The last row is pressed and dropped onto the first: the grid's own mouse and drop
                // events, as Mono's drag loop raises them (xdotool drags lose their first drag
                // under Mono now and then).
                System.Drawing.Rectangle from = t.Grid.GetCellDisplayRectangle(2, 2, false), to = t.Grid.GetCellDisplayRectangle(2, 0, false);
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(Control).GetMethod("OnMouseDown", flags).Invoke(t.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, from.X + 10, from.Y + 5, 0) });
                System.Drawing.Point drop = t.Grid.PointToScreen(new System.Drawing.Point(to.X + 10, to.Y + 3));
                typeof(DataGridView).GetMethod("OnDragDrop", flags).Invoke(t.Grid, new object[] { new DragEventArgs(new DataObject(2), 1, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move) });
                order = Enumerable.Range(0, t.Grid.Rows.Count).Select(i => t.Row(i)[1]).ToArray();
                t.Dialogs.Add("Yes");
            });
            Assert.Equal(new[] { "AMP1A", "SERVO1", "AMP0A" }, order);
            string list = File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml"));
            Assert.True(list.IndexOf("AMP1A") < list.IndexOf("SERVO1"));
        }

        [Fact]
        public void TheFBListFiltersByAValueChosenInItsColumnHeader()
        {
            Session s = new Session();
            int before = 0, after = 0;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    FormDriver.Get<TabControl>(f, "RelationTabControl").SelectedTab = FormDriver.Get<TabPage>(f, "FBSelectTabPage");
                    f.Activate();
                    DataGridView fbs = FormDriver.Get<DataGridView>(f, "FBDataGridView");
                    before = fbs.Rows.Count;
                    // A click on the FB type header drops down "(All)", "FW" and "User": "FW" is chosen.
                    int column = fbs.Columns["FBType"].Index;
                    typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(fbs, new object[] { new DataGridViewCellMouseEventArgs(column, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                    ContextMenuStrip menu = FormDriver.Get<ContextMenuStrip>(fbs.Columns[column].HeaderCell, "m_menu");
                    Assert.Equal(new[] { "(All)", "FW", "User" }, menu.Items.Cast<ToolStripItem>().Select(m => m.Text));
                    menu.Items[1].PerformClick();
                    // A click closes the drop-down (and its pointer grab); PerformClick does not.
                    menu.Close();
                    after = fbs.Rows.Count;
                    FormDriver.Click(f, "ButtonCancel");
                }));
                t.Click("AddMenuItem");
            });
            Assert.Equal(2, before);
            Assert.Equal(1, after);
        }

        [Fact]
        public void ImportRegistersAnMlkLibraryAndItsFBsJoinTheList()
        {
            // The install's library folder is the program's CDGEDB, as in the install layout that
            // the README ships: the registry names the install by the path relative to the folder
            // where the program starts (stubs/mwt), whose Art/fb/libraries links to CDGEDB.
            string root = TestDir.Make(), cdgedb = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../CDGEDB"));
            string shipped = (string)XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/registry/LocalMachine/software/microsoft/windows/currentversion/app paths/mwt.exe/values.xml")).Element("value");
            Directory.CreateDirectory(Path.Combine(root, shipped, "Art", "fb"));
            System.Diagnostics.Process.Start("ln", "-s " + cdgedb + " " + Path.Combine(root, shipped, "Art", "fb", "libraries")).WaitForExit();
            TestRegistry.SetMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MWT.EXE", "Path", shipped);
            string started = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            string name = "Lib" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string mlk = RegisterLibraryTests.MakeMlk(TestDir.Make(), name, "FB_X");
            string list = File.ReadAllText(Path.Combine(cdgedb, "FBLibraries.xml"));
            Session s = new Session();
            string[] fbs = null;
            try
            {
                s.Run(t =>
                {
                    t.Select(0);
                    t.Dialogs.Add((Action<Form>)(f =>
                    {
                        // A button of a tab page that is not shown takes no click.
                        FormDriver.Get<TabControl>(f, "RelationTabControl").SelectedTab = FormDriver.Get<TabPage>(f, "FBSelectTabPage");
                        FormDriver.Click(f, "ImportButton");
                        fbs = FormDriver.Get<DataGridView>(f, "FBDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FBName"].Value as string).ToArray();
                        FormDriver.Click(f, "ButtonCancel");
                    }), (Action<Form>)(f =>
                    {
                        // The file dialog: the file name typed, then Open.
                        Dialogs.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = mlk;
                        Dialogs.AllControls(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }), "Yes", "OK");
                    t.Click("AddMenuItem");
                });
            }
            finally
            {
                Environment.CurrentDirectory = started;
                // The program's list is left as it was for the other tests.
                File.WriteAllText(Path.Combine(cdgedb, "FBLibraries.xml"), list);
                File.Delete(Path.Combine(cdgedb, name + ".mlk"));
                if (Directory.Exists(Path.Combine(cdgedb, name)))
                    Directory.Delete(Path.Combine(cdgedb, name), true);
            }
            Assert.Equal(new[] { "FB_X", "MC_MoveAbs", "MC_Power" }, fbs.OrderBy(n => n));
        }

        [Fact]
        public void AWrongNumberOfArgumentsShowsItsErrorAndEnds()
        {
            // On a display of its own: the error box is answered with Enter once it shows, and
            // the program must then end (the script's status is 0).
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../013_MotionFBManager/bin/Debug/net48/MotionFBManager.exe"));
            string script = "mono '" + exe + "' 0 one two & p=$!; for i in $(seq 100); do sleep 0.2; kill -0 $p 2>/dev/null || exit 0; "
                + "for w in $(xdotool search --name MotionFBManager); do xdotool key --window $w Return; done; done; kill $p; exit 1";
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xvfb-run", "-a sh -c \"" + script + "\"") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
