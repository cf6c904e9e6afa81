using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Suite.Tests
{
    // Answers the modal message boxes and dialogs that a job shows, in order: a string clicks the
    // named button, an Action<Form> works the dialog itself; records each box's text. Runs on the
    // calling (UI) thread through a WinForms timer. Forms that Skip accepts (a main window shown
    // modally) are left alone.
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<object> _answers;
        public Func<Form, bool> Skip = f => false;
        public Func<Form, object> Default = f => "OK";
        private readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();
        public readonly List<Exception> Errors = new List<Exception>();

        public Dialogs(params object[] answers)
        {
            _answers = new Queue<object>(answers);
            _timer.Tick += delegate { Answer(); };
            _timer.Start();
        }

        public void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.Tag as string == "answered" || Skip(f))
                    continue;
                object want = _answers.Count > 0 ? _answers.Dequeue() : Default(f);
                // Mono's message box draws its text itself and keeps it in a private field.
                var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                f.Tag = "answered";
                // A dialog object shown again (Mono's file dialogs keep their form) is a new question.
                EventHandler shown = null;
                shown = delegate { if (!f.Visible) { f.Tag = null; f.VisibleChanged -= shown; } };
                f.VisibleChanged += shown;
                Action<Form> act = want as Action<Form>;
                Button b = AllControls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == want as string);
                // Posted, not run in the tick: what the answer opens next is answered by this timer too.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        if (act != null)
                            act(f);
                        else if (b != null)
                            b.PerformClick();
                        else
                            f.Close();
                    }
                    catch (Exception e)
                    {
                        Errors.Add(e);
                        f.Close();
                    }
                });
                return;
            }
        }

        /// <summary>Stops the timer, for a caller that calls Answer itself.</summary>
        public void Stop()
        {
            _timer.Stop();
        }

        public void Add(params object[] answers)
        {
            foreach (object a in answers)
                _answers.Enqueue(a);
        }

        internal static IEnumerable<Control> AllControls(Control c)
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
