using System;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    public class ClipboardEventArgs : EventArgs
    {
        public ClipboardEventArgs(string text)
        {
            Text = text;
        }

        /// <summary>The clipboard's text after the change.</summary>
        public string Text { get; private set; }
    }

    /// <summary>
    /// Tells the form when the clipboard's text changes, so the paste commands follow it. The
    /// clipboard is looked at while the form is active.
    /// </summary>
    public class CclipboardViewer
    {
        private readonly Form m_form;
        private readonly Timer m_timer = new Timer { Interval = 500 };
        private string m_szLast;

        public event cbEventHandler ClipboardHandler;

        public CclipboardViewer(Form form)
        {
            m_form = form;
            m_timer.Tick += delegate { Check(); };
            m_form.Activated += delegate { m_timer.Start(); Check(); };
            m_form.Deactivate += delegate { m_timer.Stop(); };
            m_form.FormClosed += delegate { m_timer.Dispose(); };
        }

        private void Check()
        {
            string text;
            try
            {
                text = Clipboard.ContainsText() ? Clipboard.GetText() : null;
            }
            catch (Exception)
            {
                return;
            }
            if (text != m_szLast)
            {
                m_szLast = text;
                if (ClipboardHandler != null)
                    ClipboardHandler(this, new ClipboardEventArgs(text));
            }
        }
    }
}
