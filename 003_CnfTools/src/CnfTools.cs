/*
 * Reads a numeric mode from the first command-line argument and passes the other positional
 * arguments to either a configuration-tool object or a config-convert object. If parsing fails,
 * values keep their defaults: mode 0, false and 0. Only a negative result becomes the process exit
 * code. Modes 4, 6 and 7 never assign a result, and neither does an unmatched mode, so they exit
 * with 0.
 */
namespace CnfTools
{
    using System;
	using System.Windows.Forms;

    //*-----------------------------------------------------------------------------
    // クラス
    //*-----------------------------------------------------------------------------
    internal static class CnfTools
    {
        //*-------------------------------------------------------------------------
        //*  説明   ： エントリポイント
        //*  パラメータ : コマンドライン引数
        //*-------------------------------------------------------------------------
        [STAThread]
        private static void Main(string[] args)
        {
            // Stays 0 unless a mode assigns it, and 0 means success at exit.
            long lRslt = 0;
			long lProcMode = 0;
			CONFIGTOOL.Cdll oCdll = new CONFIGTOOL.Cdll();
			// Shared by several modes. Every mode that parses it reads it from args[4], and text
			// that does not parse as a boolean gives false.
			bool bUpService = false;

			//モード指定
			long.TryParse(args[0], out lProcMode);

			//モード別に処理を分ける
			switch(lProcMode)
			{
				//デバイスパラメータ変換
				case 0:
				{
					//引数の型変換
					ulong uElectronicSerialLan = 0;
					ulong uElectronicSerialEtcNet = 0;
					// This mode reads indices up to 10, so it needs at least eleven arguments.
					bool.TryParse( args[4] , out bUpService ); 
					// A serial that does not parse is passed on as 0.
					ulong.TryParse( args[7] , out uElectronicSerialLan ); 
					ulong.TryParse( args[8] , out uElectronicSerialEtcNet ); 
					//初期化処理
					oCdll.setCountry( args[1] );
					lRslt = oCdll.runRasMode( args[2], args[3], bUpService, args[5], args[6], uElectronicSerialLan, uElectronicSerialEtcNet , args[9], args[10]);
                    break;
                }

				//型式ファイル生成
				case 1:
				{
					// This mode reads indices up to 8, so it needs at least nine arguments.
					ConfigConvert.CConfigConvert ins = new ConfigConvert.CConfigConvert();
					//初期化処理
					lRslt = ins.init(args[1], args[2], args[3], args[4], args[5], args[6]);

					//型式ファイル変換
					if (lRslt >= 0)
					{
						lRslt = ins.run(args[7], args[8]);
					}
                    // run is skipped when init fails, so the failure code of init is kept.
                    break;
                }

				//ネットワークスキャンリスト生成
				case 2:
				{
					//引数の型変換
					ulong uCSVExportRowLimit = 0;
					bool.TryParse( args[4] , out bUpService ); 					
					// Text that does not parse gives a limit of 0.
					ulong.TryParse( args[7] , out uCSVExportRowLimit ); 
					//初期化処理
					oCdll.setCountry( args[1] );
					// The same layout as modes 0 and 5: country, catalogue, configuration,
					// protect, application, revision, number.
					lRslt = oCdll.run( args[2], args[3], bUpService, args[5] , args[6], uCSVExportRowLimit);
                    break;
                }

				//バイナリーファイル変換テスト
				case 4:
				{
					ConfigConvert.CConfigConvert ins = new ConfigConvert.CConfigConvert();
					// Uses fixed paths and ignores the init result, so run is called even if init
					// fails.
					ins.init(@"C:\PlantVariableTool\productInformation081.xml", @"C:\PlantVariableTool\新しいフォルダー\mg_\C\C_SX", @"C:\PlantVariableTool\新しいフォルダー\mg_\C\C_SX\R\R_U1_256NE\ESBus0", @"", @"", "081");
					//バイナリーファイル変換
					String appPath = System.IO.Directory.GetCurrentDirectory();
					// The DLL is found from the current working directory, and the second argument
					// is a fully qualified class name.
					ins.run(appPath + @"\CPlantVariableBinaryConvert.dll" , "ConfigConvert.Expert.CPCConfigRASBinaryConvert");
                    break;
                }    
                               
				//FDL->プロダクトファイル
				case 5:
				{
					//引数の型変換
					ulong uCopyUnitType = 0;
					bool.TryParse( args[4] , out bUpService ); 
					ulong.TryParse( args[7] , out uCopyUnitType ); 
					//初期化処理
					oCdll.setCountry( args[1] );
					// Calls the same run method as mode 2, with one extra fixed folder path as the
					// last argument.
					lRslt = oCdll.run( args[2], args[3], bUpService, args[5] , args[6], uCopyUnitType , @"C:\D300win");
                    break;
                }
												
				//プロダクトファイル更新
				case 6:
				{
					//引数の型変換
					ulong uCopyUnitType2 = 0;
					bool.TryParse( args[4] , out bUpService ); 					
					ulong.TryParse( args[6] , out uCopyUnitType2 ); 
					//初期化処理					
					oCdll.setCountry( args[1] );
					// The same args[1] is used both as the country and as the reader's argument.
					oCdll.productInfoFileReader(args[1]);	
					break;
				}

				//リバースパラメータ生成のみ
				case 7:
				{
					//引数の型変換
					ulong uCopyUnitType3 = 0;
					bool.TryParse( args[4] , out bUpService ); 
					ulong.TryParse( args[6] , out uCopyUnitType3 ); 
					//初期化処理
					oCdll.setCountry( args[1] );
					oCdll.productInfoFileReader(args[1]);	
					break;
				}
            } // end of switch-case

			if (lRslt < 0)
			{
				// The negative result is narrowed to int for the exit code.
				Environment.ExitCode = (int)lRslt;
			}
        }
    }
}
