using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZentaVo;

namespace Suite.Tests
{
    // Starts 019 ZentaVo's main window as its Main does, in the Japanese culture that its file-time
    // check assumes, and works it through steps posted from a thread (as ConfigToolSession does):
    // the script once the window shows, the dialogs answered in order, then the window closed.
    internal sealed class ZentaVoSession
    {
        public readonly Dialogs Dialogs = new Dialogs() { Skip = f => f is MainForm, Default = f => "No" };
        public MainForm Form;

        /// <summary>
        /// The windows of this test host go to an X server of its own (on a free display, ending
        /// when the host lets it go), so that the pointer that the tests move (xdotool) meets no
        /// window of the other tests, and theirs none of these.
        /// </summary>
        static ZentaVoSession()
        {
            int display = 300;
            while (System.IO.File.Exists("/tmp/.X" + display + "-lock"))
                display++;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("Xvfb", ":" + display + " -screen 0 1280x1024x24 -nolisten tcp -terminate") { UseShellExecute = false });
            for (int i = 0; i < 100 && !System.IO.File.Exists("/tmp/.X11-unix/X" + display); i++)
                Thread.Sleep(50);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
        }

        /// <summary>Runs the script with a fresh settings file (in the user's application data) holding these lines.</summary>
        public static ZentaVoSession Run(Action<ZentaVoSession> script, params string[] settings)
        {
            string data = TestDir.Make();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", data);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(data, "ZentaVo"));
            System.IO.File.WriteAllLines(System.IO.Path.Combine(data, "ZentaVo", "ZentaVo.env"), settings);
            ZentaVoSession s = new ZentaVoSession();
            s.Dialogs.Stop();
            Exception error = null;
            string hung = null;
            bool started = false;
            DateTime end = DateTime.Now.AddSeconds(30);
            // The steps run in the culture of the thread that posts them, so the default changes too.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ja-JP");
            System.Threading.Timer pump = new System.Threading.Timer(delegate
            {
                MainForm f = s.Form;
                if (f == null || !f.IsHandleCreated || f.IsDisposed)
                    return;
                f.BeginInvoke((MethodInvoker)delegate
                {
                    if (DateTime.Now > end)
                    {
                        hung = hung ?? string.Join(", ", Application.OpenForms.Cast<Form>().Select(o => o.GetType().Name + " '" + o.Text + "'"));
                        foreach (Form o in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            o.Dispose();
                        return;
                    }
                    s.Dialogs.Answer();
                    if (started || !f.Visible)
                        return;
                    started = true;
                    try
                    {
                        script(s);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    f.Close();
                });
            }, null, 100, 100);
            try
            {
                using (s.Dialogs)
                using (s.Form = new MainForm())
                    Application.Run(s.Form);
            }
            finally
            {
                pump.Dispose();
                Thread.CurrentThread.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
            if (hung != null)
                throw new Exception("hung with " + hung + " after " + string.Join("; ", s.Dialogs.Texts), error);
            if (error != null)
                throw new Exception("script failed", error);
            if (s.Dialogs.Errors.Count > 0)
                throw new Exception("a dialog's answer failed", s.Dialogs.Errors[0]);
            return s;
        }

        public T Get<T>(string name) where T : class
        {
            return FormDriver.Get<T>(Form, name);
        }

        public void Click(string menuItem)
        {
            Get<MenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>An answer for Mono's file dialog: the file name typed, then its button.</summary>
        public static Action<Form> File(string path, string button)
        {
            return f =>
            {
                Dialogs.AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Dialogs.AllControls(f).OfType<Button>().First(b => b.Text == button).PerformClick();
            };
        }
    }
}
