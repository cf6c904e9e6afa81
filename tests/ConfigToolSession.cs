using System;
using System.Linq;
using System.Windows.Forms;
using CONFIGTOOL;

namespace Suite.Tests
{
    // Starts CONFIGTOOL's editor the way the engineering tool does (Cdll.run) and works its window
    // from WinForms timers on the same thread: the script runs once Form1 is shown, the dialogs it
    // opens are answered in order through Dialogs, and the window is closed after the script.
    internal sealed class ConfigToolSession
    {
        public readonly Dialogs Dialogs;
        public Form1 Form;
        public long Result;
        private Exception _error;

        public ConfigToolSession(params object[] answers)
        {
            Dialogs = new Dialogs(answers) { Skip = f => f is Form1 };
        }

        public static ConfigToolSession Run(string config, bool protect, Action<ConfigToolSession> script, ulong mode = 0, params object[] answers)
        {
            ConfigToolSession s = new ConfigToolSession(answers);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form1 f1 = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (f1 == null || !f1.Visible)
                    return;
                timer.Stop();
                s.Form = f1;
                try
                {
                    script(s);
                }
                catch (Exception e)
                {
                    s._error = e;
                }
                f1.Close();
            };
            timer.Start();
            using (s.Dialogs)
            {
                s.Result = new Cdll().run(mode, ConfigToolTests.Catalogue, config, protect, "Expert", "4.0.0", 1, 1);
            }
            timer.Dispose();
            if (s._error != null)
                throw new Exception("script failed", s._error);
            return s;
        }

        public T Get<T>(string name) where T : class
        {
            return FormDriver.Get<T>(Form, name);
        }

        public TreeView Tree { get { return Get<TreeView>("treeView"); } }

        public TreeNode Select(params string[] path)
        {
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (string p in path)
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(p));
                nodes = node.Nodes;
            }
            Tree.SelectedNode = node;
            Application.DoEvents();
            return node;
        }

        public void Click(string menuItem)
        {
            Get<ToolStripItem>(menuItem).PerformClick();
            Application.DoEvents();
        }
    }
}
