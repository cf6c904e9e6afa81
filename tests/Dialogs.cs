using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Suite.Tests
{
    // Answers the modal message boxes that a job shows, in order, by clicking the named button;
    // records each box's text. Runs on the calling (UI) thread through a WinForms timer.
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<string> _answers;
        private readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public Dialogs(params string[] answers)
        {
            _answers = new Queue<string>(answers);
            _timer.Tick += delegate { Answer(); };
            _timer.Start();
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.Tag as string == "answered")
                    continue;
                string want = _answers.Count > 0 ? _answers.Dequeue() : "OK";
                // Mono's message box draws its text itself and keeps it in a private field.
                var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                f.Tag = "answered";
                Button b = AllControls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == want);
                if (b != null)
                    b.PerformClick();
                else
                    f.Close();
                return;
            }
        }

        private static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control g in AllControls(child))
                    yield return g;
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
