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
                    // After 30 seconds every form still open is closed, the script's too.
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!done)
                    {
                        Thread.Sleep(50);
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

        /// <summary>Works FBRelationForm: the resource, a new task, the FB of the list, OK.</summary>
        private static Action<Form> Relation(string task, string interval, string fb)
        {
            return f =>
            {
                ComboBox resource = FormDriver.Get<ComboBox>(f, "ResourceNameComboBox");
                resource.SelectedIndex = 0;
                FormDriver.Get<RadioButton>(f, "NewTaskRadioButton").Checked = true;
                FormDriver.Get<TextBox>(f, "NewTaskNameTextBox").Text = task;
                FormDriver.Get<TextBox>(f, "NewTaskIntervalTextBox").Text = interval;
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
            s.Run(t => rows = Enumerable.Range(0, t.Grid.Rows.Count).Select(t.Row).ToArray());
            Assert.Equal(new[] { "3", "SERVO1", "", "", "", "", "", "" }, rows[0]);
            Assert.Contains(rows, r => r[1] == "AMP0A" && r[2] == SysconfigSample.Cpu + " : _ESBus0");
        }

        [Fact]
        public void AnFBIsAddedWithItsParametersRegisteredIntoTheProjectAndShownOnReopening()
        {
            Session s = new Session();
            string[] added = null;
            s.Run(t =>
            {
                t.Select(0);
                t.Dialogs.Add(Relation("MTASK", "1", "MC_MoveAbs"));
                t.Click("AddMenuItem");
                added = t.Row(0);
                // The parameters: an out-of-range value is refused with its message, then the
                // value is stored.
                t.Dialogs.Add((Action<Form>)(f =>
                {
                    DataGridView grid = FormDriver.Get<DataGridView>(f, "FBParameterDataGridView");
                    grid.Rows[0].Cells["SettingValue"].Value = "200000";
                    FormDriver.Click(f, "OKButton");
                    grid.Rows[0].Cells["SettingValue"].Value = "500";
                    FormDriver.Click(f, "OKButton");
                }), "OK");
                t.Click("ParameterMenuItem");
                t.Dialogs.Add("Yes", "OK");
                t.Click("RegisterMenuItem");
            });
            Assert.Equal("ユーザ展開を完了しました。", s.Dialogs.Texts.Last());
            Assert.Equal(new[] { "3", "SERVO1", SysconfigSample.Cpu, "MTASK", "MC_MoveAbs", "MC_MoveAbs_1_3" }, added.Take(6));
            XDocument project = XDocument.Load(s.ProjectFile);
            XElement resource = project.Descendants("Resource").Single();
            XElement task = resource.Elements("Task").Single(e => (string)e.Attribute("Name") == "MTASK");
            Assert.Equal(added[6], (string)task.Element("ProgramInstance").Attribute("Type"));
            XElement pou = project.Descendants("Pou").Single(e => (string)e.Attribute("Name") == added[6]);
            Assert.Contains(pou.Descendants("Variable"), v => (string)v.Attribute("Name") == "MC_MoveAbs_1_3" && (string)v.Attribute("DataType") == "MC_MoveAbs");
            Assert.Contains(resource.Descendants("Variable"), v => (string)v.Attribute("Name") == "Position_1");
            Assert.Contains("Position_1", File.ReadAllText(Path.Combine(s.Config, "FBParameter.xml")));
            Assert.Contains("SettingValue=\"500\"", File.ReadAllText(Path.Combine(s.Config, "MotionFBList.xml")));
            string[] reopened = null;
            s.Run(t => reopened = t.Row(0));
            Assert.Equal(added, reopened);
        }
    }
}
