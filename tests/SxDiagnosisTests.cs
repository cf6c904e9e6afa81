using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SxAnalyzer;
using SxConfig;
using SxHFF;
using SxRas;
using Xunit;

namespace Suite.Tests
{
    // 016, 012 and 018 over the sample controller and the data that ships with SxDiag (017).
    public class SxDiagnosisTests
    {
        internal sealed class Result
        {
            public ConfigUtil Util;
            public List<FailureMessage> Messages = new List<FailureMessage>();
            public List<string> Errors = new List<string>();
            public string Text { get { return string.Join("|", Messages.Select(m => m.Message)); } }
        }

        private static RasFiles Files(string rasData)
        {
            RasFiles files = new RasFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SxDiag.exe"), "001");
            files.SetRasDataDir(rasData);
            return files;
        }

        // The diagnosis as SxDiag runs it: module lists, then each traced diagnosis bit to its analyzer.
        internal static Result Diagnose(ushort[] sm = null)
        {
            RasFiles files = Files(SxSample.Write(TestDir.Make(), sm));
            Result r = new Result();
            r.Util = new ConfigUtil(new Config(files, new ModuleDB()), 0, new ModuleType(0x81E0), false, false);
            string[] msgs;
            Assert.True(r.Util.Initialize("", out msgs));
            ConfigUtil.SetStaticText(new[] { "D", "SX", "Station ", "Unknown" });
            string m = "";
            MessageDB mdb = new MessageDB();
            Assert.True(mdb.LoadMessageDB(files.GetMDBPath(ModuleType.CpuType.SPH300), ref m));
            ushort[] data;
            files.ReadRASFile(0x20, 0, out data, ref m);
            SMTracer tracer = new SMTracer(data, new RasAddr(0, 2), new RasAddr(0, 4));
            Assert.True(tracer.LoadDictionary(files.GetDictionaryPath(ModuleType.CpuType.SPH300), ref m));
            int index;
            for (bool next = false; (index = tracer.Trace(next)) != 0; next = true)
            {
                if (index < 0)
                {
                    r.Errors.Add("no entry " + new RasAddr(-index).WordOffset + "-" + new RasAddr(-index).Bit);
                    continue;
                }
                IRasAnalyzer analyzer = RasAnalyzerFactory.CreateAnalyzer(tracer, files, mdb);
                analyzer.CFU = r.Util;
                List<FailureMessage> list;
                string s = "";
                if (analyzer.Analyze(out list, ref s))
                    r.Messages.AddRange(list);
                else if (s != null)
                    r.Errors.Add(s);
                r.Util = analyzer.CFU;
            }
            return r;
        }

        private static ModuleInf Module(ModuleInfList list, int sx)
        {
            return list.First(x => x.SxNo == sx);
        }

        [Fact]
        public void ConfigBuildsBothListsAndTreesShowTheMarks()
        {
            Result r = Diagnose();
            ModuleInfList actual = r.Util.ModuleInfList[0], defined = r.Util.ModuleInfList[1];
            Assert.Equal(new[] { 254, 1, 2, 3, 5, 6 }, defined.Select(x => x.SxNo).ToArray());
            Assert.Contains(4, actual.Select(x => x.SxNo));
            Assert.DoesNotContain(5, actual.Select(x => x.SxNo));
            Assert.Equal("I/O module : SX2 : Type : NP1X3206-W", Module(defined, 2).NodeText);
            Assert.Equal("CPU : CPU0 : Type : NP1PS-32", Module(defined, 254).NodeText);

            int config = r.Messages.FindIndex(x => x.ID == 353);
            TreeView def = new TreeView(), act = new TreeView();
            new ConfigTree(defined).MakeTree(def, new[] { "System", "Option bus" }, config);
            new ConfigTree(actual).MakeTree(act, new[] { "System", "Option bus" }, config);
            TreeNode[] defNodes = def.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            TreeNode[] actNodes = act.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            // Defined but missing: a configuration error drawn red; present but not defined: blue;
            // present as defined: no mark, and never drawn as not installed.
            Assert.Equal(System.Drawing.Color.Red, defNodes.Single(n => n.Text.Contains("SX5")).ForeColor);
            Assert.Equal(System.Drawing.Color.Blue, actNodes.Single(n => n.Text.Contains("SX4")).ForeColor);
            TreeNode di6 = actNodes.Single(n => n.Text.Contains("SX6"));
            Assert.NotEqual(System.Drawing.Color.Blue, di6.ForeColor);
            Assert.Equal(26, di6.ImageIndex);                       // PIO, unmarked for this failure
            Assert.All(actNodes, n => Assert.NotEqual(4, (n.ImageIndex - 1) % 5));

            int heavy = r.Messages.FindIndex(x => x.Message == "Power supply failure");
            new ConfigTree(defined).MakeTree(def, new[] { "System", "Option bus" }, heavy);
            TreeNode cpu = def.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("CPU"));
            Assert.Equal(System.Drawing.Color.Yellow, cpu.BackColor);

            int light = r.Messages.FindIndex(x => x.ID == 832);
            new ConfigTree(defined).MakeTree(def, new[] { "System", "Option bus" }, light);
            Assert.Equal(26 + 2, def.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("SX6")).ImageIndex);

            // CPU 1 has neither a type word nor a module: its type stays unknown, for SxDiag to refuse.
            ConfigUtil cpu1 = new ConfigUtil(new Config(Files(SxSample.Write(TestDir.Make())), new ModuleDB()), 1, new ModuleType(0), false, false);
            string[] msgs;
            cpu1.Initialize("", out msgs);
            Assert.Equal(ModuleType.CpuType.NOT_DEFINED, cpu1.CpuModuleType.CPUType);
        }

        [Fact]
        public void EachAnalyzerGivesItsMessage()
        {
            Result r = Diagnose();
            Assert.Empty(r.Errors);
            string[] expected = {
                "CPU failure (watchdog)", "Power supply failure", "Memory module failure",
                "Module heavy failure (SX2)", "Module heavy failure (SX1)",
                "The module configuration differs from its definition", "Application stopped",
                "User heavy failure, reason 3", "Battery voltage low", "SX bus retry",
                "Remote station Station 4 failure, power on (SX3 NP1L-RM1)",
                "Remote station Station 16 power off (SX3 NP1L-RM1)",
                "I/O module light failure (SX6)", "User light failure, reason 1" };
            foreach (string e in expected)
                Assert.Contains(e, r.Text);
            Assert.True(r.Messages.Single(x => x.ID == 32).HeavyFailure);
            Assert.False(r.Messages.Single(x => x.ID == 64).HeavyFailure);
        }

        [Fact]
        public void HeavySxBusFaultAndMissingEntriesAreReported()
        {
            ushort[] sm = SxSample.Sm();
            sm[2] = SxSample.Bits(3, 10);   // SX bus, and a bit the dictionary lacks
            sm[4] = 0;
            sm[10] = SxSample.Bits(2);
            Result r = Diagnose(sm);
            Assert.Equal("SX bus transmission error", r.Messages.Single().Message);
            Assert.Equal(new[] { "no entry 2-10" }, r.Errors);
        }

        [Fact]
        public void HeavyFailureRecordBecomesHtml()
        {
            string m = "";
            string c = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "001");
            Assert.True(HFFormatterFactory.LoadStyle(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hff.css"), ref m));
            DateTime when = HFFormatterFactory.GetDateTime(new ushort[] { 0xF100, 0x6553, 250, 0 });

            IHFFormatter hff3 = HFFormatterFactory.CreateFormatter(ModuleType.CpuType.SPH300);
            Assert.True(hff3.LoadDB(Path.Combine(c, "HFFDB3.xml"), ref m));
            ushort[] rec = new ushort[16];
            rec[0] = 3; rec[4] = 0x1234; rec[5] = 7;
            string html;
            Assert.Equal(HFFormatterFactory.FormatError.NoError, hff3.Format(rec, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));
            Assert.Contains("CPU stopped by a hardware fault", html);
            Assert.Contains("Watchdog timer", html);
            Assert.Contains("0x1234", html);
            Assert.Contains("<TD class=\"right\">7</TD>", html);
            rec[0] = 7;
            Assert.Equal(HFFormatterFactory.FormatError.NoMessageDef, hff3.Format(rec, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));
            // A record that no format row matches has no message either.
            rec[0] = 5;
            Assert.Equal(HFFormatterFactory.FormatError.NoMessageDef, hff3.Format(rec, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));

            IHFFormatter hff1 = HFFormatterFactory.CreateFormatter(ModuleType.CpuType.SPH200);
            Assert.True(hff1.LoadDB(Path.Combine(c, "HFFDB1.xml"), ref m));
            ushort[] rec1 = new ushort[16];
            rec1[0] = 0x0030; rec1[1] = 1; rec1[4] = 0xABCD; rec1[5] = 12;
            Assert.Equal(HFFormatterFactory.FormatError.NoError, hff1.Format(rec1, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));
            Assert.Contains("0xABCD", html);
            rec1[1] = 9;
            Assert.Equal(HFFormatterFactory.FormatError.NoMessageDef, hff1.Format(rec1, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));
            rec1[1] = 5;
            Assert.Equal(HFFormatterFactory.FormatError.NoMessageDef, hff1.Format(rec1, when, out html, HFFormatterFactory.LoaderDisplayMode.Standard_F));
        }
    }
}
