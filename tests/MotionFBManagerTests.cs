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
            public readonly Dialogs Dialogs = new Dialogs();
            public Form Form;

            public Session()
            {
                string dir = TestDir.Make();
                Config = SysconfigSample.Write(Directory.CreateDirectory(Path.Combine(dir, "M_Config1")).FullName);
                ProjectFile = Project(dir);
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
                Form = new MotionFBManagerForm(new CommandLineArgs(Args(protect)), country);
                bool done = false;
                Thread answers = new Thread(() =>
                {
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!done && DateTime.Now < end)
                    {
                        Thread.Sleep(50);
                        try { Form.BeginInvoke((MethodInvoker)Dialogs.Answer); } catch (InvalidOperationException) { }
                    }
                    if (!done)
                        Form.BeginInvoke((MethodInvoker)delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); });
                }) { IsBackground = true };
                Form.Shown += delegate
                {
                    answers.Start();
                    Form.BeginInvoke((MethodInvoker)delegate
                    {
                        try { script(this); } catch (Exception e) { error = e; }
                        Form.Close();
                    });
                };
                Application.Run(Form);
                done = true;
                if (error != null)
                    throw new Exception("script failed", error);
                Assert.Empty(Dialogs.Errors);
            }

            public DataGridView Grid { get { return FormDriver.Get<DataGridView>(Form, "StationDataGridView"); } }

            public string[] Row(int i)
            {
                return Grid.Rows[i].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => ((string)c.Value).TrimEnd((char)0)).ToArray();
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
                fbs.CurrentCell = fbs.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Value as string == fb)).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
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
    }
}
