using System;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    static class Program
    {
        /// <summary>
        /// Assigned nowhere in this class, so AppSetting stays null unless another part of the
        /// program sets this field first.
        /// </summary>
        public static CAppSetting m_appSetting ;
        public static CAppSetting AppSetting
        {
            get { return m_appSetting; }
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
