using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Runs SxDiag(args) as SxDiag's Main does (Application.ExecutablePath is this program, whose folder
// holds SxDiag's data), answers its message boxes, and once the diagnosis is shown prints what the
// form shows for each failure; then presses Close (or Simulate first, with "simulate" in SXDIAGRUN).
static class SxDiagRun
{
    static Form form;

    static T Get<T>(string name) where T : class
    {
        return (T)typeof(SxDiag.SxDiag).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    static void Tree(string name)
    {
        foreach (TreeNode n in Get<TreeView>(name).Nodes[0].Nodes)
            Console.WriteLine("NODE {0}|{1}|{2}|{3}|{4}", name, n.Text, n.ImageIndex, n.ForeColor.Name, n.BackColor.Name);
    }

    static void Dump()
    {
        ListBox failures = Get<ListBox>("lstFailure");
        Console.WriteLine("STATUS " + Get<StatusStrip>("statusStrip1").Items[0].Text);
        for (int i = 0; i < failures.Items.Count; i++)
        {
            failures.SelectedIndex = i;
            SxRas.FailureMessage fm = (SxRas.FailureMessage)failures.Items[i];
            Console.WriteLine("FAILURE {0}|{1}|{2}", fm.ID, fm.HeavyFailure, fm.Message);
            foreach (object c in Get<ListBox>("lstCheckItems").Items)
                Console.WriteLine("CHECK " + c);
            TabControl tabs = Get<TabControl>("dktabBottom");
            Console.WriteLine("TABS " + string.Join(",", tabs.TabPages.Cast<TabPage>().Select(t => t.Name)));
            if (tabs.TabPages.Contains(Get<TabPage>("dktpHtml")))
                Console.WriteLine("HTML " + Get<WebBrowser>("webHFF").DocumentText);
            foreach (TabPage t in tabs.TabPages)
                foreach (string tv in new[] { "tvConfig", "tvConfigDef", "tvConfigActual" })
                    if (t.Controls.Find(tv, true).Length > 0 && Get<TreeView>(tv).Nodes.Count > 0)
                        Tree(tv);
        }
    }

    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        form = new SxDiag.SxDiag(args);
        Timer timer = new Timer { Interval = 100 };
        bool simulate = Environment.GetEnvironmentVariable("SXDIAGRUN") == "simulate";
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Console.WriteLine("BOX " + (text != null ? text.GetValue(f) : f.Text));
                f.Close();
                return;
            }
            if (simulate && Get<Button>("btnSimulate").Visible)
            {
                simulate = false;
                Console.WriteLine("SIMULATE");
                Get<Button>("btnSimulate").PerformClick();
            }
            else if (Get<ListBox>("lstFailure").Items.Count > 0)
            {
                timer.Stop();
                Dump();
                Get<Button>("btnClose").PerformClick();
            }
        };
        form.Shown += delegate { timer.Start(); };
        Application.Run(form);
        Console.WriteLine("EXIT");
    }
}
