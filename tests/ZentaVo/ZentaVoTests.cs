using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZentaVo;
using Xunit;

namespace Suite.Tests
{
    // 019 ZentaVo, started as its Main starts it, on a copy of the sample compiler output in
    // stubs/samples/zentavo, with the controller link stand-in (stubs/dcilib).
    public class ZentaVoTests
    {
        private static readonly string Samples = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/samples/zentavo"));

        private static string Project()
        {
            string dir = TestDir.Make();
            foreach (string f in Directory.GetFiles(Samples, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, f.Substring(Samples.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            return dir;
        }

        private static string[] Tree(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Tree(n.Nodes))).ToArray();
        }

        /// <summary>File → New on the sample, saved as Sample.ppj beside it.</summary>
        private static string NewProject(ZentaVoSession t, string dir)
        {
            string ppj = Path.Combine(dir, "Sample.ppj");
            t.Dialogs.Add(ZentaVoSession.File(Path.Combine(dir, "Sample.mwt"), "Open"), ZentaVoSession.File(ppj, "Save"));
            t.Click("miNew");
            return ppj;
        }

        [Fact]
        public void StartsWithItsMenusTreePanelAndTheControllerConnected()
        {
            string[] menus = null;
            int connection = -1;
            bool tree = false;
            ZentaVoSession.Run(t =>
            {
                menus = t.Form.Menu.MenuItems.Cast<MenuItem>().Where(m => m.Visible).Select(m => m.Text).ToArray();
                tree = t.Get<TreeView>("m_treePrj").Visible;
                connection = t.Get<SxInterface>("m_SxIf").ConnectionID;
            });
            Assert.Equal(new[] { "ファイル(&F)", "編集(&E)", "ツール(&T)", "ウィンドウ(&W)", "ヘルプ(&H)" }, menus);
            Assert.True(tree);
            Assert.True(connection >= 0);
        }

        [Fact]
        public void NewBuildsTheTreeSaveAsWritesTheProjectOpenReadsItBackAndCloseAsksToSave()
        {
            string dir = Project(), ppj = null;
            string[] tree = null, reopened = null, closed = null;
            ZentaVoSession s = ZentaVoSession.Run(t =>
            {
                ppj = NewProject(t, dir);
                tree = Tree(t.Get<TreeView>("m_treePrj").Nodes);
                t.Dialogs.Add(ZentaVoSession.File(ppj, "Open"));
                t.Click("miOpen");
                reopened = Tree(t.Get<TreeView>("m_treePrj").Nodes);
                t.Form.SetPrjModified();
                File.Delete(ppj);
                t.Dialogs.Add("Yes");
                t.Click("miClose");
                closed = Tree(t.Get<TreeView>("m_treePrj").Nodes);
            });
            Assert.Equal(new[] { "Sample.mwt", "Config1", "Res1", "DEFAULT", "Main", "MainInst", "MotorCtl", "Motor1", "Motor2" }, tree);
            Assert.Equal(tree, reopened);
            Assert.Empty(closed);
            // Yes to the question saved the project again.
            Assert.Equal(4, s.Dialogs.Texts.Count);
            Assert.Contains("DEFAULT.MainInst.Motor2", File.ReadAllText(ppj));
        }

        // A project that fails to open leaves none open: Save is off, so nothing is written over it.
        [Fact]
        public void OpenOfABrokenProjectLeavesNoneToSave()
        {
            string dir = Project(), broken = Path.Combine(dir, "Broken.ppj");
            bool save = true;
            ZentaVoSession.Run(t =>
            {
                NewProject(t, dir);
                File.WriteAllText(broken, "broken");
                t.Dialogs.Add(ZentaVoSession.File(broken, "Open"), "OK");
                t.Click("miOpen");
                t.Get<MenuItem>("miFile").PerformSelect();
                save = t.Get<MenuItem>("miSave").Enabled;
            });
            Assert.False(save);
            Assert.Equal("broken", File.ReadAllText(broken));
        }

        [Fact]
        public void ExportWritesACsvPerPouImportReadsItBackAndAnUnknownPouStops()
        {
            string dir = Project(), param = TestDir.Make();
            string exported = null;
            ZentaVoSession s = ZentaVoSession.Run(t =>
            {
                NewProject(t, dir);
                t.Dialogs.Add("Yes", "OK");
                t.Click("miExport");
                exported = File.ReadAllText(Path.Combine(param, "MotorCtl.CSV"));
                File.WriteAllText(Path.Combine(param, "MotorCtl.CSV"), exported.Replace("Motor1,VAR INPUT,Speed,,", "Motor1,VAR INPUT,Speed,1500,"));
                t.Dialogs.Add(ZentaVoSession.File(Path.Combine(param, "MotorCtl.CSV"), "Open"), "OK");
                t.Click("miInport");
                File.WriteAllText(Path.Combine(param, "Other.CSV"), exported.Replace("MotorCtl", "PumpCtl"));
                t.Dialogs.Add(ZentaVoSession.File(Path.Combine(param, "Other.CSV"), "Open"), "OK");
                t.Click("miInport");
                t.Click("miSave");
            }, "ParamFolder=" + param);
            Assert.StartsWith("N0,POU名称,インスタンス名", exported);
            Assert.Contains("1,MotorCtl,DEFAULT.MainInst.Motor1,VAR INPUT,Speed,,INT", exported);
            Assert.Contains(s.Dialogs.Texts, m => m.Contains("PumpCtl"));
            // The value imported for Motor1 is in the project saved after it.
            Assert.Contains(",1500,", File.ReadAllText(Path.Combine(dir, "Sample.ppj")));
        }

        [Fact]
        public void SettingsDialogsAboutWindowMenuAndTheTreeFoldButton()
        {
            string dir = Project(), param = TestDir.Make();
            string config = null, version = null, windows = null, fold = null;
            int connection = -1, folded = 0, width = 0;
            ZentaVoSession.Run(t =>
            {
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "txtParam").Text = param; FormDriver.Click(f, "btnOK"); }));
                t.Click("miFolder");
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "txtConfig").Text = "Other.ini"; FormDriver.Click(f, "btnOK"); }));
                t.Click("miPLC");
                config = t.Form.m_frmSx.ConnectConfig;
                connection = t.Get<SxInterface>("m_SxIf").ConnectionID;
                t.Dialogs.Add((Action<Form>)(f => { version = FormDriver.Get<Label>(f, "lblVersion").Text; ((Button)f.AcceptButton).PerformClick(); }));
                t.Click("miAbout");

                NewProject(t, dir);
                t.Get<MenuItem>("miSelectFB").MenuItems[0].PerformClick();
                // The Window menu lists the open editors when it opens.
                typeof(MenuItem).GetMethod("OnPopup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(t.Get<MenuItem>("miWindow"), new object[] { EventArgs.Empty });
                windows = string.Join(",", t.Get<MenuItem>("miWindow").MenuItems.Cast<MenuItem>().Select(m => m.Text));

                Panel tree = t.Get<Panel>("pnlTrV");
                width = tree.Width;
                t.Get<Button>("btnTrVShrink").PerformClick();
                folded = tree.Width;
                fold = t.Get<Button>("btnTrVShrink").Text;
            });
            Assert.Contains("ParamFolder=" + param, File.ReadAllLines(EnvSet.FilePath));
            Assert.Equal("Other.ini", config);
            Assert.True(connection >= 0);
            Assert.False(string.IsNullOrEmpty(version));
            Assert.Contains("&1 Main", windows);
            Assert.True(folded < width);
            Assert.Equal("+", fold);
        }

        /// <summary>Types a value into a cell of the editor's grid, as a user does.</summary>
        private static void Type(DataGridView grid, int row, int col, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        private static string[] Column(DataGridView grid, int col)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        [Fact]
        public void EditorEditsAValueRefusesOneOutOfRangeWritesAndReadAllReadsItBack()
        {
            string dir = Project();
            string[] before = null, read = null, edited = null, after = null;
            ZentaVoSession s = ZentaVoSession.Run(t =>
            {
                NewProject(t, dir);
                // Edit → POU select → MotorCtl (the second POU).
                t.Get<MenuItem>("miSelectFB").MenuItems[1].PerformClick();
                Form editor = t.Form.MdiChildren.Single(f => f.Name == "EditorForm");
                DataGridView grid = FormDriver.Get<DataGridView>(editor, "grid");
                before = Column(grid, 5);
                FormDriver.Get<ToolStripButton>(editor, "btnRead").PerformClick();
                read = Column(grid, 5);
                t.Dialogs.Add("OK");
                Type(grid, 0, 5, "99999");
                Type(grid, 0, 5, "1500");
                Type(grid, 5, 5, "2.5");
                edited = Column(grid, 5);
                t.Dialogs.Add("OK");
                FormDriver.Get<ToolStripButton>(editor, "btnWrite").PerformClick();
            });
            Assert.All(before, v => Assert.Equal("", v));
            Assert.All(read, v => Assert.Equal("0", v));
            Assert.Equal(new[] { "1500", "0", "0", "0", "0", "2.5", "0", "0" }, edited);
            Assert.Contains(s.Dialogs.Texts, m => m.Contains("99999"));
            Assert.Contains("書込を実行します。", s.Dialogs.Texts);
            // The operation log (on by default) has the change, in the project's log folder.
            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "Sample_Log", "MotorCtl.log")), l => l.Contains("DEFAULT.MainInst.Motor1,Speed") && l.Contains(",1500,"));
            // The controller (stubs/dcilib, kept for the process) holds the values written: a new
            // project's Edit → Read All reads them.
            ZentaVoSession.Run(t =>
            {
                NewProject(t, Project());
                t.Get<MenuItem>("miSelectFB").MenuItems[1].PerformClick();
                t.Dialogs.Add("OK");
                t.Click("miReadAll");
                after = Column(FormDriver.Get<DataGridView>(t.Form.MdiChildren.Single(), "grid"), 5);
            });
            Assert.Equal(edited, after);
        }

        [Fact]
        public void WriteAllSendsEveryInstanceAndRebuildKeepsValuesAndComments()
        {
            string dir = Project(), param = TestDir.Make();
            string[] written = null, rebuilt = null, comments = null;
            string ppj = null, failed = null;
            ZentaVoSession s = ZentaVoSession.Run(t =>
            {
                ppj = NewProject(t, dir);
                // A comment for Speed, given through Export and Import.
                t.Dialogs.Add("Yes", "OK");
                t.Click("miExport");
                string csv = Path.Combine(param, "MotorCtl.CSV");
                File.WriteAllText(csv, File.ReadAllText(csv).Replace("1,MotorCtl,,VAR INPUT,Speed,,INT,,,", "1,MotorCtl,,VAR INPUT,Speed,,INT,,Set point,"));
                t.Dialogs.Add(ZentaVoSession.File(csv, "Open"), "OK");
                t.Click("miInport");
                t.Get<MenuItem>("miSelectFB").MenuItems[1].PerformClick();
                DataGridView grid = FormDriver.Get<DataGridView>(t.Form.MdiChildren.Single(), "grid");
                Type(grid, 4, 5, "77");
                // The instance whose other values, still empty, differ from what the controller
                // reads back after the write is listed as failed.
                t.Dialogs.Add("OK", (Action<Form>)(f => { failed = string.Join(",", FormDriver.Get<ListBox>(f, "lstBoxPOUs").Items.Cast<object>()); FormDriver.Click(f, "btnOK"); }));
                t.Click("miWriteAll");
                written = Column(grid, 5);
                // File → Rebuild: saved first (OK), re-read from the compiler output, saved and reopened.
                t.Dialogs.Add("OK");
                t.Click("miReconfig");
                t.Get<MenuItem>("miSelectFB").MenuItems[1].PerformClick();
                rebuilt = Column(FormDriver.Get<DataGridView>(t.Form.MdiChildren.Single(), "grid"), 5);
                comments = Column(FormDriver.Get<DataGridView>(t.Form.MdiChildren.Single(), "grid"), 8);
            }, "ParamFolder=" + param);
            Assert.Equal("MotorCtl", failed);
            Assert.Equal("77", written[4]);
            // Rebuild kept the value set, and the values the write's check read back.
            Assert.Equal("77", rebuilt[4]);
            Assert.Equal("0000", rebuilt[6]);
            Assert.Equal("Set point", comments[0]);
            Assert.Contains("DEFAULT.MainInst.Motor2", File.ReadAllText(ppj));
        }

        [Fact]
        public void ACommunicationErrorIsLoggedInTheProjectsLogFolder()
        {
            string dir = Project();
            ZentaVoSession.Run(t =>
            {
                NewProject(t, dir);
                // Communication settings that do not exist: the link is lost, and Read All fails.
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "txtConfig").Text = Path.Combine(dir, "missing.ini"); FormDriver.Click(f, "btnOK"); }));
                t.Click("miPLC");
                t.Dialogs.Add("OK", "OK");
                t.Click("miReadAll");
            });
            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "Sample_Log", "CommError.log")), l => l.Contains("Read") && l.Contains("CommErrorCode="));
        }

        /// <summary>
        /// Clicks the control (at its centre unless a point is given) with the X server's pointer,
        /// as a user does, then types the text given and Enter; the window works meanwhile.
        /// </summary>
        private static void UserClick(Control c, System.Drawing.Point? at = null, string text = null)
        {
            // The main window is moved onto the screen (each new one opens further down), and a
            // control beyond the workspace's edge is brought into it, as a user scrolls the
            // workspace (the tuning window is wider than the workspace beside the tree).
            Form child = c.FindForm();
            if (child.IsMdiChild)
            {
                child.MdiParent.Location = System.Drawing.Point.Empty;
                Control workspace = child.Parent;
                int left = workspace.PointToClient(c.PointToScreen(System.Drawing.Point.Empty)).X;
                if (left + c.Width > workspace.ClientSize.Width)
                    child.Left -= left + c.Width - workspace.ClientSize.Width + 8;
                else if (left < 0)
                    child.Left -= left - 8;
            }
            System.Drawing.Point p = c.PointToScreen(at ?? new System.Drawing.Point(c.Width / 2, c.Height / 2));
            string args = string.Format("mousemove {0} {1} click 1", p.X, p.Y) + (text == null ? "" : " sleep 0.5 type " + text + " && xdotool key Return");
            using (System.Diagnostics.Process x = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "-c \"xdotool " + args + "\"") { UseShellExecute = false }))
                while (!x.HasExited)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>The point of a cell of the tuning grid: its columns are 1200, 800, 1000 and 700 twips wide.</summary>
        private static System.Drawing.Point Cell(AxMSFlexGridLib.AxMSFlexGrid grid, int row, int col)
        {
            int h = grid.Font.Height + 4;
            return new System.Drawing.Point(new[] { 40, 106, 166, 223 }[col], row * h + h / 2);
        }

        [Fact]
        public void TuneSetsAValueSamplesTheGraphAndSavesTheSamples()
        {
            string dir = Project(), param = TestDir.Make(), csv = Path.Combine(param, "samples.CSV");
            string[] values = null, set = null;
            string again = null;
            int samples = 0, unsaved = 0;
            ZentaVoSession.Run(t =>
            {
                NewProject(t, dir);
                // The tree's Tune command on the instance Motor1.
                TreeView tree = t.Get<TreeView>("m_treePrj");
                tree.SelectedNode = AllNodes(tree.Nodes).First(n => n.Text == "Motor1");
                Application.DoEvents();
                MenuItem tune = ((Menu)tree.ContextMenu).MenuItems.Cast<MenuItem>().Last();
                tune.PerformClick();
                Form tuning = t.Form.MdiChildren.Single(f => f is TuningForm);
                var grid = FormDriver.Get<AxMSFlexGridLib.AxMSFlexGrid>(tuning, "axMSFlexGrid1");
                Application.DoEvents();
                values = Enumerable.Range(1, 4).Select(r => grid.get_TextMatrix(r, 1)).ToArray();
                // Speed gets 300 and graph 1, typed into the grid's cells; then Set writes, checks
                // and reads back.
                UserClick(grid, Cell(grid, 1, 1), "300");
                UserClick(grid, Cell(grid, 1, 3), "1");
                // The same graph number typed again on its own row is kept.
                UserClick(grid, Cell(grid, 1, 3), "1");
                again = grid.get_TextMatrix(1, 3);
                t.Dialogs.Add("OK");
                UserClick(FormDriver.Get<Button>(tuning, "btnSet"));
                set = Enumerable.Range(1, 4).Select(r => grid.get_TextMatrix(r, 1)).ToArray();
                // Start sampling every second for a while, then stop and save the samples.
                FormDriver.Get<NumericUpDown>(tuning, "updSample").Value = 1;
                UserClick(FormDriver.Get<Button>(tuning, "btnRestart"));
                DateTime end = DateTime.Now.AddSeconds(3.5);
                while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                UserClick(FormDriver.Get<Button>(tuning, "btnStop"));
                samples = (int)typeof(TuningForm).GetField("m_iDataCount", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tuning);
                t.Dialogs.Add(ZentaVoSession.File(csv, "Save"));
                UserClick(FormDriver.Get<Button>(tuning, "btnSave"));
                // Sampled anew and saved twice while it runs (the second time to the same file),
                // then a sample more: that one is still unsaved, for closing to ask about.
                Action<double> sample = seconds =>
                {
                    DateTime until = DateTime.Now.AddSeconds(seconds);
                    while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                };
                t.Dialogs.Add("No");
                UserClick(FormDriver.Get<Button>(tuning, "btnRestart"));
                sample(3.5);
                t.Dialogs.Add(ZentaVoSession.File(Path.Combine(param, "again.CSV"), "Save"));
                UserClick(FormDriver.Get<Button>(tuning, "btnSave"));
                sample(2.0);
                t.Dialogs.Add("Cancel");
                UserClick(FormDriver.Get<Button>(tuning, "btnSave"));
                sample(1.3);
                UserClick(FormDriver.Get<Button>(tuning, "btnStop"));
                unsaved = (int)typeof(TuningForm).GetField("m_iDataCountNotSaved", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tuning);
            }, "ParamFolder=" + param);
            Assert.True(unsaved > 0, unsaved.ToString());
            Assert.Equal("1", again);
            // Opening read the values (a new project holds none; other tests may have written some).
            Assert.All(values, v => Assert.NotEqual("", v));
            Assert.Equal(new[] { "300", "0", "0", "0" }, set);
            Assert.True(samples >= 2, samples.ToString());
            // The saved samples: the graphed name, then one value a sample, moving about 300.
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("Speed", lines[0]);
            Assert.Equal(samples, lines.Length - 1);
            Assert.All(lines.Skip(1), l => Assert.InRange(double.Parse(l, System.Globalization.CultureInfo.InvariantCulture), 289.0, 311.0));
        }

        [Fact]
        public void TuningCursorMeasureAndGraphSettingsSavedToThePtdAndTheProject()
        {
            string dir = Project(), param = TestDir.Make(), ptd = Path.Combine(param, "Panel1.ptd");
            string ppj = null, anchored = null, measured = null, header = null, restored = null;
            string[] saved = null;
            int cursor0 = 0, cursor1 = 0;
            ZentaVoSession.Run(t =>
            {
                ppj = NewProject(t, dir);
                TreeView tree = t.Get<TreeView>("m_treePrj");
                tree.SelectedNode = AllNodes(tree.Nodes).First(n => n.Text == "Motor2");
                Application.DoEvents();
                ((Menu)tree.ContextMenu).MenuItems.Cast<MenuItem>().Last().PerformClick();
                Form tuning = t.Form.MdiChildren.Single(f => f is TuningForm);
                var grid = FormDriver.Get<AxMSFlexGridLib.AxMSFlexGrid>(tuning, "axMSFlexGrid1");
                var graph = FormDriver.Get<AxRalvaRel.AxGraphCtl>(tuning, "axGraphCtl1");
                UserClick(grid, Cell(grid, 2, 3), "1");
                FormDriver.Get<NumericUpDown>(tuning, "updSample").Value = 1;
                UserClick(FormDriver.Get<Button>(tuning, "btnRestart"));
                DateTime end = DateTime.Now.AddSeconds(3.5);
                while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                UserClick(FormDriver.Get<Button>(tuning, "btnStop"));
                // Measure anchors at the cursor; the cursor buttons move it and the difference shows.
                UserClick(FormDriver.Get<Button>(tuning, "btnMeasurement"));
                anchored = FormDriver.Get<Label>(tuning, "lblMeasurement").Text;
                cursor0 = graph.CursorPos;
                UserClick(FormDriver.Get<Button>(tuning, "btnRight"));
                UserClick(FormDriver.Get<Button>(tuning, "btnRight"));
                cursor1 = graph.CursorPos;
                measured = FormDriver.Get<Label>(tuning, "lblMeasurement").Text;
                // Graph settings: samples taken are not kept (No), then the panel file is named.
                Action<Form> fileOrNo = f =>
                {
                    if (Dialogs.AllControls(f).OfType<ComboBox>().Any())
                        ZentaVoSession.File(ptd, "Save")(f);
                    else
                        Dialogs.AllControls(f).OfType<Button>().First(b => b.Text == "No").PerformClick();
                };
                t.Dialogs.Add(fileOrNo, fileOrNo);
                UserClick(FormDriver.Get<Button>(tuning, "btnPanelSet"));
                t.Click("miSave");
                // Reopened on a panel file that names a variable the grid lacks: the others and
                // the period are still restored.
                header = grid.get_TextMatrix(0, 3);
                saved = File.ReadAllLines(ptd);
                File.WriteAllLines(ptd, new[] { "Speed,Gone,Mode,Actual", "0,2,0,1", saved[2], "2" });
                tuning.Close();
                ((Menu)tree.ContextMenu).MenuItems.Cast<MenuItem>().Last().PerformClick();
                Form reopened = t.Form.MdiChildren.Single(f => f is TuningForm);
                grid = FormDriver.Get<AxMSFlexGridLib.AxMSFlexGrid>(reopened, "axMSFlexGrid1");
                restored = grid.get_TextMatrix(0, 3) + " " + grid.get_TextMatrix(4, 3) + " " + FormDriver.Get<NumericUpDown>(reopened, "updSample").Value;
            }, "ParamFolder=" + param);
            Assert.Equal("0", anchored);
            Assert.Equal(cursor0 + 2, cursor1);
            Assert.Equal("4.00", measured);
            // The panel: the names, the graph numbers (Gain on graph 1), the scales and the period.
            Assert.Equal(new[] { "Speed,Gain,Mode,Actual", "0,1,0,0" }, saved.Take(2));
            Assert.Equal("1", saved[3]);
            Assert.Equal(header + " 1 2", restored);
            string project = File.ReadAllText(ppj).Replace("\r\n", "\n");
            string motor2 = project.Substring(project.IndexOf("DEFAULT.MainInst.Motor2"));
            Assert.Contains("\nPanel1\n", motor2.Substring(0, motor2.IndexOf("====")));
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }
    }
}
