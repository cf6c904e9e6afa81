using System;
using System.Linq;
using System.Windows.Forms;
using CONFIGTOOL;

namespace Suite.Tests
{
    // Starts CONFIGTOOL's editor the way the engineering tool does (Cdll.run, or the given start) and works its window
    // through steps posted to it: the script runs once Form1 is shown, the dialogs it opens are
    // answered in order through Dialogs, and the window is closed after the script.
    internal sealed class ConfigToolSession
    {
        public readonly Dialogs Dialogs;
        public Form1 Form;
        public long Result;
        /// <summary>How many more times the window is closed when a close is refused.</summary>
        public int Closes;
        private Exception _error;

        public ConfigToolSession()
        {
            // Unless a test answers otherwise, the definition check's error list at closing is accepted.
            Dialogs = new Dialogs() { Skip = f => f is Form1, Default = f => f is Form3 ? "Close with errors" : "OK" };
        }

        public static ConfigToolSession Run(string config, bool protect, Action<ConfigToolSession> script, ulong mode = 0, Func<long> start = null)
        {
            ConfigToolSession s = new ConfigToolSession();
            s.Dialogs.Stop();
            bool started = false;
            string hung = null;
            DateTime end = DateTime.Now.AddSeconds(20);
            // WinForms timers stop firing once the editor's own dialogs have come and gone under
            // Mono, so a thread posts each step to the window instead: the script once the window
            // shows, the answers to dialogs, and after 20 seconds, a failure naming the forms still
            // open, which are then closed.
            MethodInvoker step = delegate
            {
                Form1 f1 = s.Form;
                if (DateTime.Now > end)
                {
                    if (hung == null)
                        hung = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        f.Close();
                    return;
                }
                s.Dialogs.Answer();
                if (started && s.Closes > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && !(f is Form1)))
                {
                    // Closing was refused (back to editing): the window is closed again.
                    s.Closes--;
                    f1.Close();
                }
                if (started || !f1.Visible)
                    return;
                started = true;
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
            System.Threading.Timer pump = new System.Threading.Timer(delegate
            {
                Form1 f1 = s.Form ?? (s.Form = Application.OpenForms.OfType<Form1>().FirstOrDefault());
                if (f1 != null && f1.IsHandleCreated && !f1.IsDisposed)
                    f1.BeginInvoke(step);
            }, null, 100, 100);
            using (s.Dialogs)
            {
                s.Result = start != null ? start() : new Cdll().run(mode, ConfigToolTests.Catalogue, config, protect, "Expert", "4.0.0", 1, 1);
            }
            pump.Dispose();
            if (s._error == null && s.Dialogs.Errors.Count > 0)
                s._error = s.Dialogs.Errors[0];
            if (hung != null)
                throw new Exception("hung with " + hung + " after " + string.Join("; ", s.Dialogs.Texts), s._error);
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
                node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.Contains(p));
                if (node == null)
                    throw new ArgumentException(p + " is not among " + string.Join(", ", nodes.Cast<TreeNode>().Select(n => n.Text)));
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
