using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CONFIGTOOL;
using Xunit;

namespace Suite.Tests
{
    // 005 CONFIGTOOL's Setting command on an SX bus slot module: the slot's workbook from the
    // template, the configurator's ini files, the controller's online state (stubs/oci), and Excel
    // (stubs/excel) started on the configurator workbook.
    public class ConfigToolSettingTests
    {
        private static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        private sealed class Result
        {
            public string[] Opened, Dialogs;
            public string Workbook, Ini, OciIni;
        }

        /// <summary>
        /// Runs Setting on a module in slot 3 of a new configuration, with the catalogue in a tool
        /// folder two levels below the engineering tool's folder (where the online link's libraries
        /// are), the controller in the given state and the dialogs answered in order.
        /// </summary>
        private static Result Setting(string workbook, string plcState, params object[] answers)
        {
            string root = TestDir.Make(), tool = Path.Combine(root, "tool", "bin");
            Directory.CreateDirectory(Path.Combine(root, "Plc", "Micrexsx"));
            File.Copy(Path.Combine(Repo, "stubs/oci/bin/Oci32_21.dll"), Path.Combine(root, "Oci32_21.dll"));
            File.Copy(Path.Combine(Repo, "stubs/oci/bin/Plc/Micrexsx/Sph.dll"), Path.Combine(root, "Plc", "Micrexsx", "Sph.dll"));
            Directory.CreateDirectory(tool);
            foreach (string f in new[] { "productInfo.xml", "PrjView001.xls", "PCConfigView001.xls" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(tool, f));
            string config = ConfigToolTests.ConfigPath(), project = Path.GetFullPath(Path.Combine(config, "../../../.."));
            Assert.Equal(0, ConfigToolTests.Dll().createConfigFile(config, "Expert", "4.0.0", 1UL, "Station one"));
            Directory.CreateDirectory(Path.Combine(project, "R", "R1"));
            File.Copy(Path.Combine(ConfigToolTests.Sample, "R", "R1", "DATAAREA.INI"), Path.Combine(project, "R", "R1", "DATAAREA.INI"));
            if (workbook != null)
                File.WriteAllText(Path.Combine(project, "PrjView2.xls"), workbook);

            TestRegistry.SetMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\excel.exe", "Path", Path.Combine(Repo, "stubs", "excel"));
            string record = Path.Combine(root, "opened.log");
            Environment.SetEnvironmentVariable("EXCEL_RECORD", record);
            Environment.SetEnvironmentVariable("OCI_PLC_STATE", plcState);
            ConfigToolSession s = ConfigToolSession.Run(config, false, t =>
            {
                ConfigToolEditorTests.Insert(t, ConfigToolEditorTests.Pick("IPU2-1"), "Station", "Slot 3");
                t.Select("Station", "Slot 3", "IPU");
                t.Dialogs.Add(answers);
                t.Click("TV_SettingToolStripMenuItem");
            }, start: () => new Cdll().run(0, Path.Combine(tool, "productInfo.xml"), config, false, "Expert", "4.0.0", 1, 1));
            Environment.SetEnvironmentVariable("OCI_PLC_STATE", null);
            // Excel is started without being waited for.
            for (int i = 0; i < 100 && !File.Exists(record); i++)
                Thread.Sleep(50);
            string ociIni = Directory.GetFiles(Path.Combine(project, "R", "R1"), "OCIRES.INI").Select(File.ReadAllText).SingleOrDefault();
            return new Result
            {
                Opened = File.Exists(record) ? File.ReadAllLines(record) : new string[0],
                Dialogs = s.Dialogs.Texts.Skip(1).Where(d => d != "Definition check").ToArray(),
                Workbook = File.Exists(Path.Combine(project, "PrjView2.xls")) ? File.ReadAllText(Path.Combine(project, "PrjView2.xls")) : null,
                Ini = File.ReadAllText(Path.Combine(tool, "OPIOSysView.ini")),
                OciIni = ociIni,
            };
        }

        [Fact]
        public void SettingCopiesTheTemplateWritesTheIniFilesAndStartsExcel()
        {
            Result r = Setting(null, null);
            Assert.Empty(r.Dialogs);
            Assert.Equal("", r.Workbook);
            Assert.Contains("ResourceName=R1", r.Ini);
            Assert.Contains("Line=2", r.Ini);
            Assert.Contains("PrjView2.xls", r.Ini);
            Assert.Contains("ProcessorType=SPH3000MM", r.OciIni);
            Assert.Single(r.Opened);
            Assert.EndsWith(Path.Combine("tool", "bin", "PCConfigView001.xls"), r.Opened[0]);
        }

        [Theory]
        // A workbook already there: kept, or started again from the (blank) template.
        [InlineData("mine", null, "No", "mine", 1)]
        [InlineData("mine", null, "Yes", "", 1)]
        // The controller does not answer: Cancel stops before Excel starts.
        [InlineData(null, "0", "Cancel", "", 0)]
        [InlineData(null, "0", "OK", "", 1)]
        public void SettingAsksBeforeItReplacesAWorkbookOrGoesOnOffline(string workbook, string plcState, string answer, string kept, int started)
        {
            Result r = Setting(workbook, plcState, answer);
            Assert.Single(r.Dialogs);
            Assert.Equal(kept, r.Workbook);
            Assert.Equal(started, r.Opened.Length);
        }
    }
}
