/*
 * Runs CONFIGTOOL's failure diagnosis end to end against a WRL process that answers from
 * sample/controller.txt. Each test makes a fresh configuration and a uniquely named shared block,
 * starts WRL and waits for its "ready" line, then starts Cdll.runRasMode in execute mode 1
 * (window) or 2 (minimised save), either inside a ConfigToolSession, on a separate thread, or
 * through CnfTools. It then checks what the status grids show or what a save wrote to disk. Grids
 * fill after the window opens, so the helpers pump the message loop against a deadline instead of
 * reading once. Every test ends by waiting for WRL to exit, which it does when the tool closes or
 * when it is sent "stop".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CONFIGTOOL;
using Xunit;

namespace Suite.Tests
{
    // 005 CONFIGTOOL's failure diagnosis (execute modes 1 and 2), started through Cdll.runRasMode
    // as the engineering tool starts it, with the WRL stand-in answering from its sample controller.
    public class ConfigToolRasTests
    {
        private static readonly string RasFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "RasDefinition.xml");
        /// <summary>
        /// Climbs four folders up from the test output to reach the WRL build, so this path only
        /// holds while the test output and the stubs folder keep their relative layout.
        /// </summary>
        private static readonly string WrlBin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/WRL/bin/Debug/net48"));

        /// <summary>Starts the WRL stand-in on a new shared block, optionally with a save request.</summary>
        private static Process Wrl(string block, string save = null)
        {
            // The arguments are the block name, the controller file (relative to WorkingDirectory)
            // and, if given, the save folder in quotes so a path with spaces stays one argument.
            // Standard input is redirected so tests can send "save" and "stop" commands later.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "WRL.exe " + block + " sample/controller.txt" + (save == null ? "" : " \"" + save + "\""))
            {
                WorkingDirectory = WrlBin, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            Process p = Process.Start(psi);
            // ReadLine blocks with no timeout until WRL writes its first line. Requiring "ready"
            // makes sure the shared block exists before any diagnosis tries to open it.
            Assert.Equal("ready", p.StandardOutput.ReadLine());
            return p;
        }

        /// <summary>
        /// Returned as a deferred call so a session or a thread decides when the diagnosis starts.
        /// The "Expert", "4.0.0" and 1 arguments are the same ones NewConfig writes into the
        /// configuration.
        /// </summary>
        private static Func<long> Diagnosis(string config, string block, ulong mode)
        {
            return () => new Cdll().runRasMode(ConfigToolTests.Catalogue, config, true, "Expert", "4.0.0", 1, mode, block, RasFile);
        }

        private static string NewConfig()
        {
            string path = ConfigToolTests.ConfigPath();
            // createConfigFile returns 0 on success. NA 1 is created with the user name "Station
            // one".
            Assert.Equal(0, ConfigToolTests.Dll().createConfigFile(path, "Expert", "4.0.0", 1UL, "Station one"));
            return path;
        }

        /// <summary>The value column of a status grid once every row has been read.</summary>
        private static string[] Values(DataGridView grid)
        {
            // The 10-second deadline ends the wait without failing. Rows still unread come back as
            // null, so the caller's assertion reports them instead of the loop hanging.
            DateTime end = DateTime.Now.AddSeconds(10);
            // A row counts as unread while its column-1 cell is null, empty or not a string.
            // DoEvents lets the window's handlers fill those cells on this thread. A grid with no
            // rows returns an empty array at once.
            while (grid.Rows.Cast<DataGridViewRow>().Any(r => string.IsNullOrEmpty(r.Cells[1].Value as string)) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value as string).ToArray();
        }

        private static DataGridView Grid(ConfigToolSession t, int tab)
        {
            TabControl tabs = t.Get<TabControl>("tabControl1");
            // Selecting the tab and pumping messages once lets the page lay out before its first
            // DataGridView is taken.
            tabs.SelectedIndex = tab;
            Application.DoEvents();
            return tabs.TabPages[tab].Controls.OfType<DataGridView>().First();
        }

        [Fact]
        public void StatusGridsFillFromTheReadRasDataAndARefusedReadShowsItsError()
        {
            // The "N" format gives 32 hex digits with no dashes, so each test gets its own block
            // name and no test meets another's block.
            string config = NewConfig(), block = "ras" + Guid.NewGuid().ToString("N");
            string[] status = null, log = null;
            using (Process wrl = Wrl(block))
            {
                ConfigToolSession.Run(config, true, t =>
                {
                    t.Select("Station");
                    status = Values(Grid(t, 0));
                    log = Values(Grid(t, 1));
                }, start: Diagnosis(config, block, 1));
                // Closing the window tells WRL that the tool has shut down.
                Assert.True(wrl.WaitForExit(5000));
            }
            // The first value spans two lines joined by \n. The third row shows the error text of
            // the read that was refused.
            Assert.Equal(new[] { "Power supply failure\nLine A down", "Normal", "RASError Status Error" }, status);
            // Single also requires the log tab to hold exactly one row.
            Assert.Equal("0000: 1234 5678 9ABC DEF0 0001 0002 0003 0004", log.Single());
        }

        /// <summary>Pumps the window's messages until the condition holds (at most 15 seconds).</summary>
        private static void Until(Func<bool> done)
        {
            // On timeout this returns silently, so the caller has to check the condition again
            // itself.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The report and the dump of RAS 20 that a save wrote into its time-stamped folder.</summary>
        private static string[] Saved(string save)
        {
            // The save writes exactly one folder whose name starts with "NA". Single fails if
            // there are none or several.
            string folder = Directory.GetDirectories(save, "NA*").Single();
            // The dump is returned as BitConverter's dash-separated hex, taken from the single
            // file ending in _20.BSM.
            return new[] { File.ReadAllText(Path.Combine(folder, "Res_diag_NA.RAS")), BitConverter.ToString(File.ReadAllBytes(Directory.GetFiles(folder, "*_20.BSM").Single())) };
        }

        [Fact]
        public void MinimisedModeSavesTheRasReportAndDumpsThenCloses()
        {
            string config = NewConfig(), block = "ras" + Guid.NewGuid().ToString("N"), save = TestDir.Make();
            bool minimised = false;
            // The trailing slash is kept in the save path that is passed to WRL.
            using (Process wrl = Wrl(block, save + "/"))
            {
                // The window closes itself once the save is done.
                Thread diagnosis = new Thread(() => Diagnosis(config, block, 2)());
                // Mode 2 runs runRasMode until the window closes itself, so it runs on its own
                // thread while this one watches the open forms.
                diagnosis.Start();
                DateTime end = DateTime.Now.AddSeconds(15);
                // Polling stops once a minimised form is seen, once the diagnosis thread ends, or
                // after 15 seconds.
                while (!minimised && diagnosis.IsAlive && DateTime.Now < end)
                {
                    // The window's thread changes the open forms while this one reads them. Its
                    // minimised state is read from the setting that goes with it (no taskbar
                    // button): without a window manager X reports the window as normal.
                    try
                    {
                        minimised = Application.OpenForms.OfType<Form1>().Any(f => !f.ShowInTaskbar);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    Thread.Sleep(10);
                }
                // A successful Join shows the window closed itself after the save, without any
                // input from the test.
                Assert.True(diagnosis.Join(15000));
                Assert.True(wrl.WaitForExit(5000));
            }
            Assert.True(minimised);
            string[] saved = Saved(save);
            // In the report, the section heading ends in \r\n, while the status value keeps its
            // own \n between its two lines.
            Assert.Contains("[Adapter status]\r\nPower supply failure\nLine A down", saved[0]);
            Assert.Contains("RASError Status Error", saved[0]);
            // Holds the same words as the log line "1234 5678 …", written low byte first: 0x1234
            // is stored as 34-12.
            Assert.Equal("34-12-78-56-BC-9A-F0-DE-01-00-02-00-03-00-04-00", saved[1]);
        }

        [Fact]
        public void RasCopyAndASaveAskedWhileTheWindowShows()
        {
            string config = NewConfig(), block = "ras" + Guid.NewGuid().ToString("N"), save = TestDir.Make();
            string copied = null, after = null;
            using (Process wrl = Wrl(block))
            {
                ConfigToolSession.Run(config, true, t =>
                {
                    t.Select("Station");
                    DataGridView grid = Grid(t, 0);
                    Values(grid);
                    // Only row 1's name and value cells are selected, so the copy holds just that
                    // row.
                    grid.ClearSelection();
                    grid.Rows[1].Cells[0].Selected = true;
                    grid.Rows[1].Cells[1].Selected = true;
                    t.Click("rasCopyToolStripMenuItem");
                    copied = Clipboard.GetText();
                    // The engineering tool asks for a save through WRL; reading goes on after it.
                    wrl.StandardInput.WriteLine("save " + save + "/");
                    // Waits until a save folder exists and the form is enabled again. Only then is
                    // the grid read.
                    Until(() => Directory.GetDirectories(save).Length > 0 && t.Form.Enabled);
                    // Selects tab 0 again and pumps messages, so the value is the one read after
                    // the save.
                    grid = Grid(t, 0);
                    after = Values(grid)[0];
                }, start: Diagnosis(config, block, 1));
                Assert.True(wrl.WaitForExit(5000));
            }
            // The copy quotes each cell, separates cells with tabs and ends the row with a tab and
            // a newline.
            Assert.Equal("\"Line status\"\t\"Normal\"\t\n", copied);
            Assert.Contains("[Error log]", Saved(save)[0]);
            Assert.Equal("Power supply failure\nLine A down", after);
        }

        [Fact]
        public void InputModulesInEverySlotShowTheirStatus()
        {
            string config = NewConfig(), block = "ras" + Guid.NewGuid().ToString("N");
            // The first session runs without diagnosis (false and no start) and only puts a DI-16
            // into slots 1 to 4. The second session then diagnoses that configuration.
            ConfigToolSession.Run(config, false, t =>
            {
                for (int slot = 1; slot <= 4; slot++)
                    ConfigToolEditorTests.Insert(t, ConfigToolEditorTests.Pick("DI-16"), "Station", "Slot " + slot);
            });
            List<string> status = new List<string>();
            using (Process wrl = Wrl(block))
            {
                ConfigToolSession.Run(config, true, t =>
                {
                    for (int slot = 1; slot <= 4; slot++)
                    {
                        // In the tree, the inserted module appears under its slot as "DI 16".
                        t.Select("Station", "Slot " + slot, "DI 16");
                        // Single requires each input module to show exactly one status row.
                        status.Add(Values(Grid(t, 0)).Single());
                    }
                }, start: Diagnosis(config, block, 1));
                Assert.True(wrl.WaitForExit(5000));
            }
            Assert.Equal(Enumerable.Repeat("External power off", 4), status);
        }

        [Fact]
        public void WrlEndingStopsTheDiagnosisAndItsWindow()
        {
            string config = NewConfig(), block = "ras" + Guid.NewGuid().ToString("N");
            using (Process wrl = Wrl(block))
            {
                // CnfTools' mode 0 starts the diagnosis as the engineering tool does (execute mode 1).
                string cnfTools = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_CnfTools/bin/Debug/net48"));
                // Each argument is quoted when joined at the next line, so paths with spaces
                // survive the command line.
                string[] args = { "CnfTools.exe", "0", "001", ConfigToolTests.Catalogue, config, "true", "Expert", "4.0.0", "1", "1", block, RasFile };
                using (Process diagnosis = Process.Start(new ProcessStartInfo("mono", string.Join(" ", args.Select(a => "\"" + a + "\""))) { WorkingDirectory = cnfTools, UseShellExecute = false }))
                {
                    // Once the status memory has been read, the diagnosis is running.
                    using (System.IO.MemoryMappedFiles.MemoryMappedFile file = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateFromFile(CmemoryMappedFile.BlockPath(block), FileMode.Open, null, CmemoryMappedFile.SIZE))
                    using (System.IO.MemoryMappedFiles.MemoryMappedViewAccessor view = file.CreateViewAccessor(0, CmemoryMappedFile.SIZE))
                    {
                        DateTime end = DateTime.Now.AddSeconds(15);
                        // Polls the shared block until wMwtRasNo reads 0xFFFF, or for at most 15
                        // seconds. A timeout is not asserted, and the test goes on to stop WRL
                        // regardless.
                        while (CmemoryMappedFile.Read(view).wMwtRasNo != 0xFFFF && DateTime.Now < end)
                            Thread.Sleep(50);
                    }
                    // After WRL receives "stop", both the CnfTools process and WRL itself must
                    // exit within their timeouts.
                    wrl.StandardInput.WriteLine("stop");
                    Assert.True(diagnosis.WaitForExit(15000));
                }
                Assert.True(wrl.WaitForExit(5000));
            }
        }
    }
}
