/*
 * Drives the CONFIGTOOL editor form through ConfigToolSession, which opens a configuration, runs a
 * callback against the form and keeps the dialog texts and the result. Tests queue answers on its
 * Dialogs before the action that shows them, and read the texts back afterwards. Each test creates
 * a fresh configuration in a project folder holding copied task files. It acts through menu
 * clicks, controls looked up by name, and reflection on non-public handlers and fields, then
 * checks both the form's state and the saved XML. Two tests move the real X pointer with xdotool,
 * one of them across two mono processes under xvfb-run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CONFIGTOOL;
using Xunit;

namespace Suite.Tests
{
    // 005 CONFIGTOOL's editor, started through Cdll.run as the engineering tool starts it.
    public class ConfigToolEditorTests
    {
        /// <summary>
        /// Makes a station named "Station one", numbered 1, in a new project; it opens with four
        /// slots and a processing unit.
        /// </summary>
        private static string NewConfig()
        {
            string path = NewProject();
            Assert.Equal(0, ConfigToolTests.Dll().createConfigFile(path, "Expert", "4.0.0", 1UL, "Station one"));
            return path;
        }

        /// <summary>A configuration path in a project that holds the resource's task files.</summary>
        internal static string NewProject()
        {
            // The task folder sits three levels above the configuration's folder, at R/R1.
            string path = ConfigToolTests.ConfigPath();
            // The project's task files, from the sample that ships, give the I/O group page its levels.
            string tasks = Path.Combine(Path.GetDirectoryName(path), "..", "..", "..", "R", "R1");
            Directory.CreateDirectory(tasks);
            // File.Copy throws if a target file already exists, so each call needs a fresh
            // ConfigPath folder.
            foreach (string f in Directory.GetFiles(Path.Combine(ConfigToolTests.Sample, "R", "R1")))
                File.Copy(f, Path.Combine(tasks, Path.GetFileName(f)));
            return path;
        }

        [Fact]
        public void OpensTheConfigurationWithItsTreeAndPages()
        {
            string path = NewConfig();
            string[] tabs = null, tree = null;
            ConfigToolSession.Run(path, false, s =>
            {
                // Flattens two levels: each top node is followed by its direct children, and their
                // texts are collected in that order.
                tree = s.Tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text).ToArray();
                s.Select("Station");
                tabs = s.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
            });
            Assert.Equal(new[] { "Station one", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "Processing unit" }, tree);
            // A station page shows these five tabs, in this order.
            Assert.Equal(new[] { "Network", "Configuration", "Line", "I/O group", "Fail soft" }, tabs);
        }
    
        /// <summary>Selects the parent node and inserts a module through Form2, answered by pick.</summary>
        internal static void Insert(ConfigToolSession t, Action<Form> pick, params string[] parent)
        {
            // The answer is queued before the click, so it is ready when the insert dialog
            // appears.
            t.Select(parent);
            t.Dialogs.Add(pick);
            t.Click("InsertToolStripMenuItem");
        }

        /// <summary>Picks a model (and a number) in Form2 and presses OK.</summary>
        internal static Action<Form> Pick(string model, int no = -1)
        {
            // Selects the first list item whose text equals model; First throws if the catalogue
            // offers no such model. Messages are pumped so the selection handlers run, then the
            // number is set if one is given, and OK is pressed.
            return f =>
            {
                ListView list = FormDriver.Get<ListView>(f, "moduleListView");
                ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == model);
                item.Selected = true;
                Application.DoEvents();
                // The default of -1 leaves the number the dialog proposes.
                if (no >= 0)
                {
                    NumericUpDown num = FormDriver.Get<NumericUpDown>(f, "numericUpDown");
                    // Controls[1] is the NumericUpDown's text part. Setting both the text and
                    // Value keeps them equal, whichever of the two the dialog reads.
                    num.Controls[1].Text = no.ToString();
                    num.Value = no;
                }
                FormDriver.Click(f, "buttonOK");
            };
        }

        private static XElement Node(string path, string model)
        {
            // Reads the saved file, so only what the editor wrote to disk is seen. Returns the
            // first Node anywhere in it with that Model, or null.
            return XDocument.Load(path).Descendants("Node").FirstOrDefault(n => (string)n.Element("Model") == model);
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Calls a public or non-public instance method by name, to reach event handlers the
            // form does not expose. An unknown name makes GetMethod return null, and the call then
            // throws.
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void ProtectModeRefusesEveryEdit()
        {
            string path = NewConfig();
            // The file's text before the session; protect mode must leave it unchanged.
            string before = File.ReadAllText(path);
            bool insert = true, delete = true, edit = true;
            // The second argument true opens the configuration write-protected.
            ConfigToolSession.Run(path, true, t =>
            {
                t.Select("Station");
                insert = t.Get<ToolStripItem>("toolStripButton_Insert").Enabled;
                delete = t.Get<ToolStripItem>("toolStripButton_Delete").Enabled;
                t.Select("Station", "Slot 1");
                t.Click("InsertToolStripMenuItem");
                // An owned form after the click would be the insert dialog; none means the command
                // did nothing.
                edit = t.Form.OwnedForms.Length > 0;
            });
            Assert.False(insert);
            Assert.False(delete);
            Assert.False(edit);
            Assert.Equal(before, File.ReadAllText(path));
        }

        [Fact]
        public void TreeCommandsInsertPropertyCopyPasteNotEquippedAndDelete()
        {
            string path = NewConfig();
            string[] slot1 = null, slot2 = null, afterDelete = null;
            bool expanded = false, folded = true;
            string errors = null;
            // The session is kept so its Result can be read after Exit closes the editor.
            ConfigToolSession s = ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Select("Station", "Slot 1", "DI");
                // The Property dialog renames the module to "Inputs A"; the tree text then
                // contains that name.
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "UserNameTextBox").Text = "Inputs A"; FormDriver.Click(f, "buttonOK"); }));
                t.Click("propertyToolStripMenuItem");
                slot1 = t.Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

                t.Select("Station", "Slot 1", "Inputs");
                t.Click("TV_CopyToolStripMenuItem");
                t.Select("Station", "Slot 2");
                t.Click("TV_PasteToolStripMenuItem");
                slot2 = t.Tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

                t.Select("Station", "Slot 2", "Inputs");
                // The pasted copy is marked not equipped, then deleted; the queued "Yes" confirms
                // the delete.
                t.Click("TV_NoEquipmentToolStripMenuItem");
                t.Select("Station", "Slot 2", "Inputs");
                t.Dialogs.Add("Yes");
                t.Click("TV_DeleteToolStripMenuItem");
                // Only slot 2's copy is deleted, so slot 1 keeps its module and the file holds
                // exactly one DI-16.
                afterDelete = t.Tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

                t.Select("Station");
                // Fold, then expand, on the root, reading IsExpanded after each.
                t.Click("TV_FoldToolStripMenuItem");
                folded = t.Tree.Nodes[0].IsExpanded;
                t.Click("TV_ExpandToolStripMenuItem");
                expanded = t.Tree.Nodes[0].IsExpanded;
                t.Click("DefinitionCheckToolStripMenuItem");
                // Each error row's message is its last subitem.
                errors = string.Join("; ", t.Get<ListView>("errorListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text));
                t.Click("ExitToolStripMenuItem");
            });
            Assert.Equal("No definition errors.", errors);
            // Exit after a clean definition check gives a Result of 0.
            Assert.Equal(0, s.Result);
            Assert.Single(slot1);
            Assert.Contains("Inputs A", slot1[0]);
            Assert.Single(slot2);
            Assert.Contains("Inputs A", slot2[0]);
            Assert.Empty(afterDelete);
            Assert.False(folded);
            Assert.True(expanded);
            Assert.Equal("Inputs A", (string)Node(path, "DI-16").Element("UserName"));
            Assert.Single(XDocument.Load(path).Descendants("Node").Where(n => (string)n.Element("Model") == "DI-16"));
        }

        [Fact]
        public void DefinitionCheckListsErrorsJumpsAndCopies()
        {
            string path = NewConfig();
            XDocument doc = XDocument.Load(path);
            // The station's address is cut to three parts, so the definition check has an error to
            // list.
            doc.Descendants("DataConf").First(d => (string)d.Attribute("data") == "192.168.0.1").SetAttributeValue("data", "192.168.0");
            doc.Save(path);
            string[] errors = null;
            string jumped = null, copied = null;
            ConfigToolSession s = ConfigToolSession.Run(path, false, t =>
            {
                t.Select("Station", "Slot 3");
                t.Click("DefinitionCheckToolStripMenuItem");
                ListView list = t.Get<ListView>("errorListView");
                errors = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
                // The first row is selected and focused, as a user's double-click leaves it,
                // before its handler is called directly.
                list.Items[0].Selected = true;
                list.Items[0].Focused = true;
                Invoke(t.Form, "errorListView_DoubleClick", list, EventArgs.Empty);
                jumped = t.Tree.SelectedNode.Text;
                t.Click("Error_CopyToolStripMenuItem");
                copied = Clipboard.GetText();
                // Closing shows the errors again; the first answer goes back to editing.
                t.Dialogs.Add("Back to editing", "Close with errors");
                t.Closes = 1;
            });
            Assert.NotEmpty(errors);
            Assert.Equal("Station one", jumped);
            Assert.Contains(errors[0], copied);
            // The first definition-check dialog at closing is answered "Back to editing", the
            // second "Close with errors". That second close, made with errors, gives a non-zero
            // Result.
            Assert.Equal(new[] { "Definition check", "Definition check" }, s.Dialogs.Texts);
            Assert.NotEqual(0, s.Result);
        }

        [Fact]
        public void AtMakerCopiesTheIoWordTable()
        {
            string path = NewConfig();
            string table = null;
            ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                // The AT maker puts the I/O word table on the clipboard; the test only checks that
                // it names the inserted model.
                t.Click("ATMakerToolStripMenuItem");
                table = Clipboard.GetText();
            });
            Assert.Contains("DI-16", table);
        }

        [Fact]
        public void SaveInModeSixKeepsTheWindowOpen()
        {
            string path = NewConfig();
            bool visible = false;
            string saved = null;
            ConfigToolSession.Run(path, false, t =>
            {
                // The trailing 6 opens the editor in mode 6, where File Save is available.
                visible = t.Get<ToolStripItem>("fileSaveToolStripMenuItem").Available;
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Click("fileSaveToolStripMenuItem");
                saved = File.ReadAllText(path);
                // Asserted inside the callback: the form is still visible right after the save.
                Assert.True(t.Form.Visible);
            }, 6);
            Assert.True(visible);
            Assert.Contains("DI-16", saved);
            // Opened write-protected, File Save leaves the file as it is, as closing does.
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-1));
            ConfigToolSession.Run(path, true, t => t.Click("fileSaveToolStripMenuItem"), 6);
            // A write time still more than half an hour old means the write-protected save did not
            // touch the file.
            Assert.True(File.GetLastWriteTime(path) < DateTime.Now.AddMinutes(-30));
        }

        [Fact]
        public void ValuesAndModuleTextsHoldThroughTheEditorsAndAReload()
        {
            string path = NewConfig();
            string[] texts = new string[3];
            bool saveShown = true;
            ConfigToolSession.Run(path, false, t =>
            {
                // Without a mode argument, File Save is not available; this is asserted false
                // afterwards.
                saveShown = t.Get<ToolStripItem>("fileSaveToolStripMenuItem").Available;
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                // The module's text is taken after the insert, after the Property dialog closes
                // with OK and no change, and after reopening the file; all three must match.
                texts[0] = t.Select("Station", "Slot 1", "DI").Text;
                t.Dialogs.Add("OK");
                t.Click("propertyToolStripMenuItem");
                texts[1] = t.Select("Station", "Slot 1", "DI").Text;
                t.Select("Station");
                // The spin editor, opened on the scan time and left as it is, keeps its value.
                Edit(t, 2, "Scan time", typeof(ClistViewEditer.ListViewNumericUpDown), c => { });
                t.Click("ExitToolStripMenuItem");
            });
            ConfigToolSession.Run(path, false, t => texts[2] = t.Select("Station", "Slot 1", "DI").Text);
            Assert.False(saveShown);
            Assert.Equal(new[] { "1 DI 16 DI-16", "1 DI 16 DI-16", "1 DI 16 DI-16" }, texts);
            XElement[] pages = Node(path, "NA-100").Element("Property").Elements("PageConf").ToArray();
            // The fourth value on page 2 still reads "10", and the fourth on page 0 reads "0".
            Assert.Equal("10", (string)pages[2].Elements("DataConf").ElementAt(3).Attribute("data"));
            // The copy area words keep their value, not the text that mode 7 shows.
            Assert.Equal("0", (string)pages[0].Elements("DataConf").ElementAt(3).Attribute("data"));
        }

        [Fact]
        public void ModeSevenReadsTheDataAreaAndSetsOverlays()
        {
            string path = NewConfig();
            File.Copy(Path.Combine(ConfigToolTests.Sample, "R", "DATAAREA.INI"), Path.Combine(Path.GetDirectoryName(path), "..", "..", "..", "R", "DATAAREA.INI"));
            // The catalogue, and the data area with it, is read once per process: forget it, as a
            // new start of the program would, before and after.
            Action forget = () =>
            {
                // Resets three statics by reflection: the catalogue reader's cached array,
                // Program.m_appSetting, and the file reader's data-area reader. The last is
                // replaced with a new instance made through its non-public constructor.
                typeof(CproductInfoFileReader).GetField("array", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
                typeof(Cdll).Assembly.GetType("CONFIGTOOL.Program").GetField("m_appSetting", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(null, null);
                typeof(CfileReader).GetField("rdaml", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, Activator.CreateInstance(typeof(Cdll).Assembly.GetType("CONFIGTOOL.CtefReadDataAreaMem"), true));
            };
            // Called before the session, so mode 7 reads the copied DATAAREA.INI, and again after
            // it, so later tests don't see that data area.
            forget();
            string words = null;
            ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("AIO-8"), "Station", "Slot 1");
                t.Select("Station");
                ListView page = t.Get<TabControl>("tabControl1").TabPages[0].Controls.OfType<ListView>().First();
                // Reads the second column of the "Copy area words" row on the station's first tab.
                words = page.Items.Cast<ListViewItem>().First(i => i.Text == "Copy area words").SubItems[1].Text;
            }, 7);
            forget();
            Assert.Equal("100", words);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            // Depth-first, in preorder: each node, then all of its descendants.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }

        private static T Find<T>(Control root) where T : Control
        {
            // First control of type T anywhere under root; throws if there is none.
            return Dialogs.AllControls(root).OfType<T>().First();
        }

        [Fact]
        public void PropertyPagesEditStructureCombinationIoGroupAndFailSoft()
        {
            string path = NewConfig();
            string gridRow2 = null, gridAfterDelete = null, failSoft = null, levels = null;
            ConfigToolSession s = ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Select("Station", "Slot 1", "DI");
                TabControl tabs = t.Get<TabControl>("tabControl1");

                // Structure definition: batch off, then the text-input dialog sets 0-3 and 8.
                StructureDefinition sd = Find<StructureDefinition>(tabs.TabPages[2]);
                // After batch off, the input "0-3,8" is saved as "0,1,2,3,8" on page 2.
                FormDriver.Get<ToolStripItem>(sd, "batchOffToolStripMenuItem").PerformClick();
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "textBox").Text = "0-3,8"; FormDriver.Click(f, "button_OK"); }));
                FormDriver.Get<ToolStripItem>(sd, "toolStripMenuItem_Input").PerformClick();
                Application.DoEvents();

                // Combination grid: copy row 1's values to row 2, then delete row 1's.
                DataGridViewPlus grid = Find<DataGridViewPlus>(tabs.TabPages[1]);
                // Row 1's cells 1 and 2 are selected and copied, then pasted at row 2, cell 1,
                // giving "0-10V,100". Deleting row 1, cell 2 empties it, so the saved rows read
                // "1,0-10V,,2,0-10V,100".
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.Rows[0].Cells[1].Selected = true;
                grid.Rows[0].Cells[2].Selected = true;
                FormDriver.Get<ToolStripItem>(grid, "toolStripMenuItem_Copy").PerformClick();
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[1].Cells[1];
                FormDriver.Get<ToolStripItem>(grid, "toolStripMenuItem_Paste").PerformClick();
                gridRow2 = grid.Rows[1].Cells[1].Value + "," + grid.Rows[1].Cells[2].Value;
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[0].Cells[2];
                grid.Rows[0].Cells[2].Selected = true;
                FormDriver.Get<ToolStripItem>(grid, "toolStripMenuItem_Delete").PerformClick();
                gridAfterDelete = Convert.ToString(grid.Rows[0].Cells[2].Value);

                // The adapter's fail-soft page: insert all, remove one, remove all; its I/O group page lists the project's task levels.
                t.Select("Station");
                // Showing tab 4 and pumping messages lets the fail-soft page build before its
                // buttons are used.
                tabs.SelectedIndex = 4;
                Application.DoEvents();
                FailSoftOperationSetting fs = Find<FailSoftOperationSetting>(tabs.TabPages[4]);
                FormDriver.Click(fs, "buttonInsertAll");
                TreeView failSoftTree = FormDriver.Get<TreeView>(fs, "treeView_FailSoft");
                failSoft = string.Join(",", AllNodes(failSoftTree.Nodes).Select(n => n.Text));
                failSoftTree.SelectedNode = AllNodes(failSoftTree.Nodes).First(n => n.Text.EndsWith("DI-16"));
                FormDriver.Click(fs, "buttonRemove");
                // Insert all lists only the DI-16; removing it empties the tree, and insert all
                // then remove all empties it again, giving "1 DI 16 DI-16;;".
                failSoft += ";" + string.Join(",", AllNodes(failSoftTree.Nodes).Select(n => n.Text));
                FormDriver.Click(fs, "buttonInsertAll");
                FormDriver.Click(fs, "buttonRemoveAll");
                failSoft += ";" + string.Join(",", AllNodes(failSoftTree.Nodes).Select(n => n.Text));
                IOGroupSetting io = Find<IOGroupSetting>(tabs.TabPages[3]);
                levels = string.Join(",", FormDriver.Get<ComboBox>(io, "comboBox_level").Items.Cast<object>());
                t.Click("ExitToolStripMenuItem");
            });
            Assert.Equal("0-10V,100", gridRow2);
            Assert.Equal("", gridAfterDelete);
            Assert.Equal("1 DI 16 DI-16;;", failSoft);
            Assert.Contains("ES0 priority level", levels);
            // The three dialogs shown, in order: the insert dialog, the structure text input, and
            // the definition check on exit.
            Assert.Equal(new[] { "Insert Module", "Structure definition text", "Definition check" }, s.Dialogs.Texts);
            XElement pages = Node(path, "DI-16").Element("Property");
            Assert.Equal("1,0-10V,,2,0-10V,100", (string)pages.Elements("PageConf").ElementAt(1).Element("DataConf").Attribute("data"));
            Assert.Equal("0,1,2,3,8", (string)pages.Elements("PageConf").ElementAt(2).Element("DataConf").Attribute("data"));
        }

        [Fact]
        public void IoGroupPageSetsBitsThroughItsDetailDialogs()
        {
            string path = NewConfig();
            string outputs = null;
            ConfigToolSession s = ConfigToolSession.Run(path, false, t =>
            {
                foreach (string model in new[] { "DIO-16", "AO-4" })
                {
                    // Both modules are inserted into slot 2.
                    Insert(t, Pick(model), "Station", "Slot 2");
                }
                t.Select("Station");
                TabControl tabs = t.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 3;
                Application.DoEvents();
                IOGroupSetting io = Find<IOGroupSetting>(tabs.TabPages[3]);
                // Puts the module in a group list with the given button, then opens its detail dialog.
                Action<string, string, string, string, Action<Form>> group = (model, insert, list, detail, answer) =>
                {
                    // For treeView1, the module is selected and the insert button moves it into
                    // the list. In the list, it is only selected, so that the detail button acts
                    // on it.
                    foreach (string tree in new[] { "treeView1", list })
                    {
                        TreeView view = FormDriver.Get<TreeView>(io, tree);
                        view.SelectedNode = AllNodes(view.Nodes).First(n => n.Text.EndsWith(model));
                        if (tree != list) FormDriver.Click(io, insert);
                    }
                    t.Dialogs.Add(answer);
                    FormDriver.Click(io, detail);
                };
                // Output bits: bit 0 of the digital module is cleared.
                group("DIO-16", "buttonInsertOut", "treeViewOut", "buttonDetail", f => { FormDriver.Get<CheckBox>(f, "button_bit00").Checked = false; FormDriver.Click(f, "button_OK"); });
                // Output words: word 1 of the analog module is cleared.
                group("AO-4", "buttonInsertOut", "treeViewOut", "buttonDetail", f => { FormDriver.Get<CheckBox>(f, "button_bit01").Checked = false; FormDriver.Click(f, "button_OK"); });
                // Input refresh: the digital module's input is given the second choice.
                group("DIO-16", "buttonInsertIn", "treeViewIn", "buttonInput", f => { FormDriver.Get<RadioButton>(f, "radioButton2").Checked = true; FormDriver.Click(f, "button_OK"); });
                TreeView outTree = FormDriver.Get<TreeView>(io, "treeViewOut");
                outTree.SelectedNode = AllNodes(outTree.Nodes).First(n => n.Text.EndsWith("DIO-16"));
                // Removing the digital module from the outputs leaves only AO-4 in that list.
                FormDriver.Click(io, "buttonRemoveOut");
                outputs = string.Join(",", FormDriver.Get<TreeView>(io, "treeViewOut").Nodes.Cast<TreeNode>().Select(n => n.Text));
                t.Click("ExitToolStripMenuItem");
            });
            // Skip(2) passes over the two insert dialogs.
            Assert.Equal(new[] { "Output bits", "Output words", "Input refresh" }, s.Dialogs.Texts.Skip(2).Take(3));
            // At the P level: the digital module's input refers to its output bits (all but bit 0), then its output is removed; the analog module keeps words 0, 2 and 3.
            XElement dio = Node(path, "DIO-16").Elements("IOGroup").Single(g => (string)g.Attribute("TaskLv") == "0");
            Assert.Equal("1,0,ffffffff,00000000", string.Join(",", new[] { "In", "Out", "InBit", "OutBit" }.Select(a => dio.Attribute(a).Value)));
            Assert.True(outputs.Contains("AO-4") && !outputs.Contains("DIO"), outputs);
            // The analog module's output mask keeps words 0, 2 and 3 and clears word 1.
            Assert.Equal("ffff0000ffffffff", (string)Node(path, "AO-4").Elements("IOGroup").Single(g => (string)g.Attribute("TaskLv") == "0").Attribute("OutBit"));
        }

        /// <summary>
        /// Edits a row of a property page in place as a user does: Enter on the page's focused list
        /// opens the row's editor, set gives it the value, and the editor finishes.
        /// </summary>
        private static void Edit(ConfigToolSession t, int tab, string label, Type editor, Action<Control> set)
        {
            // m_listViewList is Form1's non-public array of page lists, indexed by tab.
            ListView page = ((ListView[])typeof(Form1).GetField("m_listViewList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(t.Form))[tab];
            t.Get<TabControl>("tabControl1").SelectedIndex = tab;
            Application.DoEvents();
            page.Items.Cast<ListViewItem>().First(i => i.Text == label).Selected = true;
            page.Focus();
            // The key handler is called with Return, as a keypress on the focused list would call
            // it, to open the row's editor.
            Invoke(t.Form, "listView_PreviewKeyDown", page, new PreviewKeyDownEventArgs(Keys.Return));
            // The last child of the exact editor type is the one just opened.
            Control box = page.Controls.Cast<Control>().Last(c => c.GetType() == editor);
            set(box);
            // Finish is given the editor's text; the three-part address box hands over its value
            // through getText.
            Invoke(box, "Finish", box is C3IPAddressBox ? ((C3IPAddressBox)box).getText() : box.Text);
        }

        [Fact]
        public void InPlaceEditorsSetValuesTheCheckRefusesOneOutOfRangeAndValuesCopy()
        {
            string path = NewConfig();
            string[] errors = null;
            ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Select("Station", "Slot 1", "DI");
                // Filter index 1 is kept. The offset is first set to 150, which the check reports
                // as out of range, then to 42. Both modules save "1" and "42".
                Edit(t, 0, "Filter", typeof(ClistViewEditer.ListViewInputCombobox), c => ((ComboBox)c).SelectedIndex = 1);
                Edit(t, 0, "Offset", typeof(ClistViewEditer.ListViewInputBox), c => c.Text = "150");
                t.Click("DefinitionCheckToolStripMenuItem");
                errors = t.Get<ListView>("errorListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
                Edit(t, 0, "Offset", typeof(ClistViewEditer.ListViewInputBox), c => c.Text = "42");

                // The settings are copied onto a second input module.
                t.Click("Property_CopyToolStripMenuItem");
                Insert(t, Pick("DI-16"), "Station", "Slot 2");
                t.Select("Station", "Slot 2", "DI");
                // Opening the page's context menu enables Paste while the clipboard holds values.
                Invoke(t.Form, "propertyContextMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                t.Click("Property_PasteToolStripMenuItem");
            });
            Assert.Contains(errors, e => e.Contains("out of its range"));
            foreach (XElement di in XDocument.Load(path).Descendants("Node").Where(n => (string)n.Element("Model") == "DI-16"))
                Assert.Equal(new[] { "1", "42" }, di.Element("Property").Element("PageConf").Elements("DataConf").Select(d => (string)d.Attribute("data")));
        }

        [Fact]
        public void AddressAndSpinEditorsSetTheStationsValues()
        {
            string path = NewConfig();
            string[] errors = null;
            ConfigToolSession.Run(path, false, t =>
            {
                t.Select("Station");
                Edit(t, 0, "IP address", typeof(ClistViewEditer.ListViewIPAddress), c => c.Text = "10.0.0.7");
                Edit(t, 2, "Node address", typeof(ClistViewEditer.ListView3IPAddress), c => ((C3IPAddressBox)c).setText("2.3.4"));
                // A spin value above its maximum is held at the maximum.
                Edit(t, 2, "Scan time", typeof(ClistViewEditer.ListViewNumericUpDown), c => c.Text = "250");
                t.Click("DefinitionCheckToolStripMenuItem");
                errors = t.Get<ListView>("errorListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
            });
            Assert.Equal(new[] { "No definition errors." }, errors);
            XElement props = Node(path, "NA-100").Element("Property");
            Assert.Equal("10.0.0.7", (string)props.Elements("PageConf").ElementAt(0).Element("DataConf").Attribute("data"));
            // The node address set as "2.3.4" is saved as "2.3.4.***".
            Assert.Equal(new[] { "2.3.4.***", "100" }, props.Elements("PageConf").ElementAt(2).Elements("DataConf").Skip(2).Select(d => (string)d.Attribute("data")));
        }

        [Fact]
        public void CombinationGridExportsAndImportsCsv()
        {
            string path = NewConfig();
            // The CSV file lives in the configuration's folder.
            string csv = Path.Combine(Path.GetDirectoryName(path), "channels.csv");
            string exported = null;
            ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Select("Station", "Slot 1", "DI");
                TabControl tabs = t.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 1;
                Application.DoEvents();
                DataGridViewPlus grid = Find<DataGridViewPlus>(tabs.TabPages[1]);
                // The file dialog is answered as a user does: the file name typed, then its button.
                Action<string, string> file = (item, button) =>
                {
                    // The file dialog is answered by typing the full path into the first combo box
                    // whose text ends in ".csv", then pressing the named button.
                    t.Dialogs.Add((Action<Form>)(f =>
                    {
                        Dialogs.AllControls(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".csv")).Text = csv;
                        Dialogs.AllControls(f).OfType<Button>().First(b => b.Text == button).PerformClick();
                    }));
                    FormDriver.Get<ToolStripItem>(grid, item).PerformClick();
                };
                file("toolStripMenuItem_Export", "Save");
                exported = File.ReadAllText(csv);
                // The scale 100 becomes 250, and CH 2's empty range and scale are filled in; the
                // import saves "1,0-10V,250,2,4-20mA,300".
                File.WriteAllText(csv, exported.Replace("100", "250").Replace("CH 2,,", "CH 2,4-20mA,300"));
                file("toolStripMenuItem_Inport", "Open");
                t.Click("ExitToolStripMenuItem");
            });
            Assert.StartsWith("Channel,Range,Scale", exported);
            Assert.Contains("CH 1,0-10V,100", exported);
            Assert.Equal("1,0-10V,250,2,4-20mA,300", (string)Node(path, "DI-16").Element("Property").Elements("PageConf").ElementAt(1).Element("DataConf").Attribute("data"));
        }

        [Fact]
        public void NodeCopiedInOneConfigurationPastesIntoAnother()
        {
            string first = NewConfig(), second = NewConfig();
            ConfigToolSession.Run(first, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Select("Station", "Slot 1", "DI");
                t.Dialogs.Add((Action<Form>)(f => { FormDriver.Get<TextBox>(f, "UserNameTextBox").Text = "Inputs A"; FormDriver.Click(f, "buttonOK"); }));
                t.Click("propertyToolStripMenuItem");
                t.Click("ExitToolStripMenuItem");
            });
            // Each configuration is opened by a process of its own, as the engineering tool opens
            // them. The mouse copies the module in the first (Edit > Copy), then in the second,
            // opened over it, selects slot 1, pastes and ends through File > Exit (the windows lie
            // at 22,22 on a display of their own, with no window manager).
            string editor = string.Format("mono CONFIGTOOL.exe '{0}' '{{0}}' false Expert 4.0.0 1 & ", ConfigToolTests.Catalogue);
            // The first editor runs in the background and its process id is kept in a. The script
            // waits for its window, then clicks. The second editor is then started, and the script
            // waits until two windows are visible before clicking in the second. It waits for that
            // second process and finally kills the first.
            string script = string.Format(editor, first) + "a=$!; xdotool search --sync --onlyvisible --name 'System configuration' sleep 8 "
                + "mousemove 118 117 click 1 sleep 1 mousemove 98 36 click 1 sleep 0.5 mousemove 133 133 click 1 sleep 1; " + string.Format(editor, second)
                + "until [ $(xdotool search --onlyvisible --name 'System configuration' | wc -l) -ge 2 ]; do sleep 0.2; done; xdotool sleep 8 mousemove 100 100 click 1 "
                + "sleep 1 mousemove 98 36 click 1 sleep 0.5 mousemove 135 155 click 1 sleep 1 mousemove 51 36 click 1 sleep 0.5 mousemove 84 60 click 1; wait $!; kill $a";
            // timeout 90 bounds the whole script, and xvfb-run -a picks a free display.
            using (Process p = Process.Start(new ProcessStartInfo("timeout", "90 xvfb-run -a bash -c \"" + script + "\"") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false }))
                p.WaitForExit();
            // The pasted module must keep the user name set in the first configuration and sit
            // under SLOT-1.
            XElement pasted = Node(second, "DI-16");
            Assert.Equal("Inputs A", (string)pasted.Element("UserName"));
            Assert.Equal("SLOT-1", (string)pasted.Parent.Element("Model"));
        }

        [Fact]
        public void DragAndDropMovesANodeToAnotherSlot()
        {
            string path = NewConfig();
            string[] slot1 = null, slot2 = null;
            ConfigToolSession.Run(path, false, t =>
            {
                Insert(t, Pick("DI-16"), "Station", "Slot 1");
                t.Form.Activate();
                Application.DoEvents();
                // The mouse drags the module from slot 1 onto slot 2 (xdotool drives the X server's pointer).
                TreeNode from = t.Select("Station", "Slot 1", "DI"), to = t.Select("Station", "Slot 2");
                // Both points lie 10 pixels into each node's bounds at its vertical middle,
                // converted to screen coordinates for xdotool.
                System.Drawing.Point a = t.Tree.PointToScreen(new System.Drawing.Point(from.Bounds.X + 10, from.Bounds.Y + from.Bounds.Height / 2));
                System.Drawing.Point b = t.Tree.PointToScreen(new System.Drawing.Point(to.Bounds.X + 10, to.Bounds.Y + to.Bounds.Height / 2));
                // The drag presses at the source, moves 6 pixels down so the drag starts, and
                // moves over the target 2 pixels below its middle, then onto its middle, before
                // releasing.
                string args = string.Format("mousemove {0} {1} sleep 0.2 mousedown 1 sleep 0.2 mousemove {0} {2} sleep 0.3 mousemove {3} {4} sleep 0.3 mousemove {3} {5} sleep 0.5 mouseup 1", a.X, a.Y, a.Y + 6, b.X, b.Y + 2, b.Y);
                System.Diagnostics.Process mouse = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", args) { UseShellExecute = false });
                // Messages are pumped while xdotool runs, for at most 100 × 50 ms = 5 s, then for
                // 20 × 20 ms more so the drop handlers can finish.
                for (int i = 0; i < 100 && !mouse.HasExited; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                slot1 = t.Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                slot2 = t.Tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                t.Click("ExitToolStripMenuItem");
            });
            Assert.Empty(slot1);
            Assert.Single(slot2);
            Assert.Equal("SLOT-2", (string)Node(path, "DI-16").Parent.Element("Model"));
        }

        [Fact]
        public void DuplicateNumbersRefusedOrFlaggedRenumberAndBatchNotEquipped()
        {
            string path = NewConfig();
            string[] slot1 = null, duplicate = null, renumbered = null;
            bool flagged = false;
            ConfigToolSession inserted = ConfigToolSession.Run(path, false, t =>
            {
                // DI-16 is given number 2 in slot 1.
                Insert(t, Pick("DI-16", 2), "Station", "Slot 1");
                // Insert refuses a number already used in the slot, as Property does; the next number is taken.
                Insert(t, f => { Pick("DO-16", 2)(f); Pick("DO-16", 3)(f); }, "Station", "Slot 1");
                t.Click("ExitToolStripMenuItem");
            });
            Assert.Contains("DO: this number is already used.", inserted.Dialogs.Texts);
            Assert.Equal("3", (string)Node(path, "DO-16").Element("No"));

            // A configuration brought with a number used twice is flagged by the check until renumbered.
            XDocument doc = XDocument.Load(path);
            // DO-16's number is set back to 2 in the saved file, giving two modules in slot 1 that
            // both use number 2.
            doc.Descendants("Node").First(n => (string)n.Element("Model") == "DO-16").SetElementValue("No", "2");
            doc.Save(path);
            ConfigToolSession s = ConfigToolSession.Run(path, false, t =>
            {
                t.Click("DefinitionCheckToolStripMenuItem");
                duplicate = t.Get<ListView>("errorListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
                t.Select("Station", "Slot 1", "DO");
                // The Property dialog renumbers DO-16 to 3, after which the check finds no errors.
                t.Dialogs.Add((Action<Form>)(f => { NumericUpDown n = FormDriver.Get<NumericUpDown>(f, "numericUpDown"); n.Controls[1].Text = "3"; n.Value = 3; FormDriver.Click(f, "buttonOK"); }));
                t.Click("propertyToolStripMenuItem");
                t.Click("DefinitionCheckToolStripMenuItem");
                renumbered = t.Get<ListView>("errorListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToArray();
                slot1 = t.Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

                // Batch not equipped on the station; a slot under it can't be released alone, the station can.
                t.Select("Station");
                t.Click("TV_NoEquipmentBatchSettingToolStripMenuItem");
                t.Select("Station", "Slot 1");
                t.Click("NoEquipmentBatchReleaseToolStripMenuItem");
                // After the slot-level release, getImplement must be true for every node in the
                // tree.
                flagged = AllNodes(t.Tree.Nodes).All(CconfigFileReader.getImplement);
                t.Select("Station");
                t.Click("NoEquipmentBatchReleaseToolStripMenuItem");
            });
            Assert.Equal(2, slot1.Length);
            Assert.Contains(duplicate, e => e.Contains("more than once"));
            Assert.Equal(new[] { "No definition errors." }, renumbered);
            Assert.True(flagged);
            // After the station-level release and the save, every Implement element in the file
            // reads false.
            Assert.All(XDocument.Load(path).Descendants("Implement"), i => Assert.Equal("false", i.Value.ToLower()));
        }
    }
}
