using System;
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
        private static string NewConfig()
        {
            string path = ConfigToolTests.ConfigPath();
            // The project's task files, from the sample that ships, give the I/O group page its levels.
            string tasks = Path.Combine(Path.GetDirectoryName(path), "..", "..", "..", "R", "R1");
            Directory.CreateDirectory(tasks);
            foreach (string f in Directory.GetFiles(Path.Combine(ConfigToolTests.Sample, "R", "R1")))
                File.Copy(f, Path.Combine(tasks, Path.GetFileName(f)));
            Assert.Equal(0, ConfigToolTests.Dll().createConfigFile(path, "Expert", "4.0.0", 1UL, "NA one"));
            return path;
        }

        [Fact]
        public void OpensTheConfigurationWithItsTreeAndPages()
        {
            string path = NewConfig();
            string[] tabs = null, tree = null;
            ConfigToolSession.Run(path, false, s =>
            {
                tree = s.Tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text).ToArray();
                s.Select("NA");
                tabs = s.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
            });
            Assert.Equal(new[] { "NA one", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "Processing unit" }, tree);
            Assert.Equal(new[] { "Configuration", "Line", "Network", "I/O group", "Fail soft" }, tabs);
        }
    }
}
