/*
 * Single-instance entry point. A named mutex taken from the assembly name makes a second launch
 * close the mutex and exit silently. The first instance validates its command-line arguments, sets
 * the UI culture from the country information, and runs the main form. The finally block releases
 * the mutex on every exit path, including the early return after an argument error.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Xml.Serialization;

using CountryInfoLib;
using ExpertIF;

namespace MotionFBManager
{
	static class Program
	{
		/// <summary>
		/// 二重起動防止
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			string MutexName = new System.Reflection.AssemblyName(
				System.Reflection.Assembly.GetExecutingAssembly().ToString()).Name;
			// 多重起動防止
			bool createdNew;
			// createdNew is false when another process already holds a mutex with this name;
			// ownership is only granted to the creating instance.
			Mutex mutex = new Mutex(true, MutexName, out createdNew);
			if (createdNew == false) {
				mutex.Close();
				return;
			} 
			try {
				// プロジェクトNAVIから引数登録されたデータを取得する。
				CommandLineArgs cmdLineArgs = new CommandLineArgs(Environment.GetCommandLineArgs());
				//検証
				if (cmdLineArgs.IsValid() == false) {
					MsgUtility.ShowOkError(Properties.Resources.ERR_PLUGIN_DEFINITION_FILE);
					return;
				}
                // 「国情報.xml」の取得
                CountryInfo updInfo = new CountryInfo();
                CountryInfoAccessor countryInfoAccessor = new CountryInfoAccessor();
                countryInfoAccessor.MakeDefaultFile(countryInfoAccessor.DefaultPath, ref updInfo);
                // 国情報を取得
                CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(
                    updInfo.ToCultureName(cmdLineArgs.szCountry));
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
				ApplicationWrapper.LazyInitialize = true;
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MotionFBManagerForm(cmdLineArgs, updInfo));
			} finally {
				mutex.ReleaseMutex();
				mutex.Close();
			}
		}
	}
}
