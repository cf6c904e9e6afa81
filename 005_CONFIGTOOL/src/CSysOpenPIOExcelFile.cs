/*
 * Prepares a per-slot Excel workbook for an I/O module and starts Excel on a configurator
 * workbook. setData must run first: it stores the folders and resource name, picks a country code
 * from the UI culture and reads Excel's path from the registry. openPIOExe drives the rest.
 * isExist sets the shared szDuplicateFileName that writeOPIOSysIni and create both read, so it has
 * to come first; the template is then copied over that file when the file is new or the user
 * agrees. Finally exec rewrites OCIRES.INI, probes the PLC through the OCI DLL (asking whether to
 * go on if nothing answers) and launches Excel.
 */
using System;
using System.Threading;
using System.IO;   // File-IoDataクラスを使用するために使用
using System.Text;  // File-IoDataクラスを使用するために使用
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CONFIGTOOL
{
    public class CSysOpenPIOExcelFile
    {
        #region 定義定数

        /// <summary>
        /// {0:G} takes either the country code or the slot number: country "081" gives the template
        /// PrjView081.xls in the execute folder, and slot 3 gives the copy PrjView3.xls in the
        /// configuration folder.
        /// </summary>
        private const string EXCEL_FILENAME_BYNUMBER = "PrjView{0:G}.xls";
        /// <summary>
        /// Per-slot copy name for IP_DIPU2 modules; slot 3 gives PrjView3_DIPU2.xls, so it never
        /// collides with the IP_OPIOI copy of the same slot.
        /// </summary>
        private const string EXCEL_FILENAME_DIPU2_BYNUMBER = "PrjView{0:G}_DIPU2.xls";
        private const string EXCEL_FILENAME_BYCOUNTRY = "PrjView{0:G}.xls";

        #endregion
        /// <summary>
        /// DLLのロード
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal extern static IntPtr LoadLibraryEx(string lpLibFileName, IntPtr hFile, uint dwFlags);
        /// <summary>
        /// CharSet.Ansi matches the Win32 GetProcAddress, which takes only an ANSI name; isConnect
        /// uses it first to check the exports and then to bind each one to a delegate.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        /// <summary>
        /// isConnect frees each loaded handle on both of its return paths.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);

        #region delegate定義
        private delegate int FpOciInit(string sz, int long1, int long2);

        private delegate int FpOciExit();

        private delegate int FpOciOpen(string sz1, string sz2, string sz3, string sz4, ref UInt16 us);

        private delegate int FpOciClose(UInt16 us);

        /// <summary>
        /// The callee writes the state through the ref argument; isConnect reads only the state
        /// field.
        /// </summary>
        private delegate int FpOciGetState(UInt16 channel, ref PlcOnlState ptrState);

        private delegate Int16 FpSciComm(Int32 comChannel, ref byte pbyEndInfomation, byte bySequentialNo, byte byMethodOfConnect, UInt16 wConnectID, byte byCmmd, byte byMode, UInt64 dwPassWord, ref SDetailRasCommandData InData, UInt16 wSendDataLength, byte byInterLockCode, UInt16 wDataLength, ref SDetailRasRecieveData OutData, ref byte pbyStatus, ref UInt16 pwBytesInData);
        #endregion delegate定義

        #region DLL
        /// <summary>
        /// Both DLL names are joined to the D300 folder passed to isConnect, the second one
        /// including a subfolder.
        /// </summary>
        const string szOciDllName = "Oci32_21.dll";
        const string szSciDllName = "Plc\\Micrexsx\\Sph.dll";
        const UInt32 DONT_RESOLVE_DLL_REFERENCES = 0x00000001;
        const UInt32 LOAD_LIBRARY_AS_DATAFILE = 0x00000002;
        /// <summary>
        /// With an absolute path, this flag makes Windows search for the DLL's own dependencies in
        /// that DLL's folder first, so the D300 folder need not be on the search path.
        /// </summary>
        const UInt32 LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

        /// <summary>
        /// Read from &lt;config&gt;\r\&lt;resource&gt;\ by makeOciInifile.
        /// </summary>
        const string szDataareaFileName = "DataArea.INI";

        #region OCI通信

        /// <summary>
        /// Exact decorated export names; any other spelling makes hasAllProcs fail, and isConnect
        /// then reports no connection.
        /// </summary>
        const string szFunctionNameInit = "_ociInit32Ex@12";    // OCI通信初期化関数の名前
        const string szFunctionNameExit = "_ociExit32@0";        // OCI通信終了関数の名前
        const string szFunctionNameOpen = "_ociOpenComChannel@20";       // OCI通信開始関数の名前
        const string szFunctionNameClose = "_ociCloseComChannel@4";      // OCI通信チャネルクローズ関数の名前
        const string szFunctionNameGetState = "_ociGetPlcState@8";      // PLC状態取得関数の名前

        /// <summary>
        /// Section and key in DataArea.INI that hold the processor type copied into OCIRES.INI.
        /// </summary>
        const string szDataareaSenction = "Profile";
        const string szDataareaProcessorTypeKeyword = "ProcessorType";

        /// <summary>
        /// OCIRES.INI is written next to DataArea.INI, with ResourceProcType fixed to MICREXSX and
        /// ProcessorType copied over.
        /// </summary>
        const string szOCIFileName = "OCIRES.INI";
        const string szOCISenction = "Parameters";
        const string szOCIResProcTypeKeyword = "ResourceProcType";
        const string szOCIResProcType = "MICREXSX";

        const string szOCIProcessorTypeKeyword = "ProcessorType";
        // PLC動作状態情報
        const UInt32 PLC_START_COLD = 0x00000001;
        const UInt32 PLC_START_WARM = 0x00000002;
        const UInt32 PLC_START_HOT = 0x00000003;
        /// <summary>
        /// Only this value is tested: a state equal to timeout counts as not connected, and any
        /// other state counts as connected.
        /// </summary>
        const UInt32 PLC_STATE_TIMEOUT = 0x00000000;
        const UInt32 PLC_STATE_ON = 0x00000001;
        const UInt32 PLC_STATE_RUN = 0x00000002;
        const UInt32 PLC_STATE_STOP = 0x00000003;
        const UInt32 PLC_STATE_HALT = 0x00000004;

        /// <summary>
        /// Filled by the state query through a ref argument, so its field layout must match what
        /// the export writes.
        /// </summary>
        private struct PlcOnlState
        {
            public int state;   // byte byState → int state
            public int debug;   // byte byDebug → int debug
            public Int64 reserved;            // 拡張バイト，"0"のみ可

            public PlcOnlState(PlcOnlState data)
            {
                this.state = data.state;
                this.debug = data.debug;
                this.reserved = data.reserved;
            }
        }
        #endregion

        #region SCI通信

        /*-----------------------*/
        /*---- 定数定義        ----*/
        /*-----------------------*/

        // 詳細ＲＡＳコマンド詳細
        const byte byDetailRasCmd = 0x40;    // 14229:RAS command

        // 詳細ＲＡＳコマンド詳細(mode)
        const byte byDetailRasMode = 0x00;   // 14229:RAS command mode

        // PLCモジュール情報
        const byte PLC_SYS_RMMST_MDKIND_XCS = 0xD5;
        const byte PLC_SYS_RMMST_TYPE_XCS = 0xE0;
        /// <summary>
        /// Written to OPIOSysView.ini as strings: IP_OPIOI gets Node 8 with BimAMax and BimBMax 7,
        /// and IP_DIPU2 gets Node 16 with 15.
        /// </summary>
        const string NODE_NUM_IPU2 = "8";
        const string NODE_NUM_DIRECTIPU2 = "16";
        const string BIMMAX_NUM_IPU2 = "7";
        const string BIMMAX_NUM_DIRECTIPU2 = "15";

        /// <summary>
        /// Explicit offsets fix the 8-byte layout of a RAS request, whatever the field order or
        /// packing.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 8)]
        private struct SDetailRasCommandData
        {
            [FieldOffsetAttribute(0)]
            public byte byKind;
            [FieldOffsetAttribute(1)]
            public byte byZero1;
            [FieldOffsetAttribute(2)]
            public UInt16 wAddres;
            [FieldOffsetAttribute(4)]
            public UInt16 wSize;
            [FieldOffsetAttribute(6)]
            public byte byHistrory;
            [FieldOffsetAttribute(7)]
            public byte byZero2;

            public SDetailRasCommandData(SDetailRasCommandData data)
            {
                this.byKind = data.byKind;
                this.byZero1 = data.byZero1;
                this.wAddres = data.wAddres;
                this.wSize = data.wSize;
                this.byHistrory = data.byHistrory;
                this.byZero2 = data.byZero2;
            }
        }
        /// <summary>
        /// Module kind and type sit at bytes 4 and 5 of the reply and overlap the dummy field that
        /// starts at byte 0.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 6)]
        private struct SDetailRasRecieveData
        {
            [FieldOffsetAttribute(4)]
            public byte byModuleKind;
            [FieldOffsetAttribute(5)]
            public byte byModuleType;
            [FieldOffsetAttribute(0)]
            public UInt64 dwDummy;  // ２バイト境界位置の規格化用ダミー

            public SDetailRasRecieveData(SDetailRasRecieveData data)
            {
                this.byModuleKind = data.byModuleKind;
                this.byModuleType = data.byModuleType;
                this.dwDummy = data.dwDummy;
            }
        }

        /// <summary>
        /// The only export required from the second DLL; if it is missing, isConnect returns false.
        /// </summary>
        const string szFunctionNameComm = "_plcOnlCommunicatePlc@60";        // PLC通信関数の名前
        #endregion
        #endregion

        #region PCConfiguratorパス情報
        /// <summary>
        /// Excel's install folder is read from the Path value of this App Paths subkey under HKLM,
        /// and excel.exe is then appended to it.
        /// </summary>
        const string szExcelKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
        const string szExcelExe = "excel.exe";
        const string szPCConfiguratorIni = "OPIOSysView.ini";
        /// <summary>
        /// Command-line tail for Excel; the workbook path is quoted so that spaces in it survive.
        /// </summary>
        const string szPCConfiguratorCmd = "-e \"{0:G}\"";
        /// <summary>
        /// Configurator workbook that Excel opens, chosen by country code, e.g.
        /// PCConfigView001.xls.
        /// </summary>
        const string szPCConfiguratorXls = "PCConfigView{0:G}.xls";

        /// <summary>
        /// Sections and keys of OPIOSysView.ini; writeOPIOSysIni writes most of them, and exec
        /// writes ResourceName.
        /// </summary>
        const string PCCONFIGURATORINI_DEFAULTSECTION = "Default";
        const string PCCONFIGURATORINI_FILENAMEKEYWORD = "Filename";

        const string PCCONFIGURATORINI_D300SECTION = "D300win";
        const string PCCONFIGURATORINI_RESOURCEKEYWORD = "ResourceName";
        const string PCCONFIGURATORINI_NOKEYWORD = "SxNumber";

        const string PCCONFIGURATORINI_RASSECTION = "RAS";
        const string PCCONFIGURATORINI_NODEKEYWORD = "Node";
        const string PCCONFIGURATORINI_LINEKEYWORD = "Line";
        const string PCCONFIGURATORINI_VENDORPATHKEYWORD = "VendorPath";
        const string PCCONFIGURATORINI_DIRECTIPUIIWORD = "DirectIPUII";

        const string PCCONFIGURATORINI_BIMAMAX = "BimAMax";
        const string PCCONFIGURATORINI_BIMBMAX = "BimBMax";

        /// <summary>
        /// VendorPath value; country 081 gives \VendorView\081.
        /// </summary>
        private const string PATH_VENDERVIEWXXX = "\\VendorView\\{0:G}";

        // プロトコル
        private const byte PLC_ONL_PROTOCOL_INTRA_PHYSICAL = 0x7D;
        // 高速通信プロトコルの通信データ固定長のサイズ
        // 140percent規格化対応のため容量が増えたのでここでの制約は外す
        private const int PLC_ONL_COMDATASIZE_MIN = 104;
        private const int PLC_ONL_COMDATASIZE_MAX = 492;  // 通信データ固定長に_JP_WPS_SLF_OCIﾄｸｼﾞ_MAX_COMDATASIZE\(384)を足した値
        #endregion


        #region メンバ変数
        /// <summary>
        /// Slot number stored by openPIOExe.
        /// </summary>
        private int nSlotNo;
        /// <summary>
        /// Full path of excel.exe, set by setData; exec passes it to CreateProcess, so setData must
        /// run first.
        /// </summary>
        private string szExcelPath;
        /// <summary>
        /// Full path of the per-slot copy. isExist sets it and create and writeOPIOSysIni read it;
        /// it is null until isExist has run.
        /// </summary>
        private string szDuplicateFileName;  // 複製先ファイル名
        private string szD300Path = "";
        private string szConfigPath = "";
        private string szExecutePath = "";
        /// <summary>
        /// Country code used in template and vendor names; "001" until setData picks one from the
        /// UI culture.
        /// </summary>
        private string m_szCountry = "001";
        private string szResName = "";
        #endregion
        #region コンストラクタ
        public CSysOpenPIOExcelFile()
        {
        }
        #endregion

        #region パブリック
        /// <summary>
        /// Must run before the other public methods: it stores the folders and resource name, maps
        /// the UI culture to a country code and resolves Excel's path.
        /// </summary>
        public void setData(string szD300Path, string szConfigPath, string szExecutePath, string szResName)
        {
            this.szD300Path = szD300Path;
            this.szConfigPath = szConfigPath;
            this.szExecutePath = szExecutePath;
            this.szResName = szResName;

            // Only ja-JP selects "081"; en-US and every other culture, e.g. de-DE, get "001" and
            // so use the 001 templates.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                this.m_szCountry = "001";
            }
            else if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
            {
                this.m_szCountry = "081";
            }
            else
            {
                this.m_szCountry = "001";
            }

            string szEexcelKeyPath = Path.Combine(szExcelKey, szExcelExe);
            // Requires the excel.exe App Paths key, with a Path value, to exist under HKLM.
            RegistryKey RegistryPath = Registry.LocalMachine.OpenSubKey(szEexcelKeyPath);
            szExcelPath = (string)RegistryPath.GetValue("Path");
            RegistryPath.Close();
            szExcelPath = Path.Combine(szExcelPath, szExcelExe);
        }

        /// <summary>
        /// Copies the country template over the file named by the last isExist call, overwriting
        /// it. Returns 0 on success and -1 if the copy throws, e.g. when the template is absent or
        /// Excel holds the target open.
        /// </summary>
        public int create(int nNumber)
        {
            int nResult = 0;
            string szSrcFilePath = string.Format(EXCEL_FILENAME_BYNUMBER, this.m_szCountry);
            szSrcFilePath = Path.Combine(szExecutePath,szSrcFilePath);

            try
            {
                File.Copy(szSrcFilePath, szDuplicateFileName, true);
            }
            catch (System.Exception)
            {
                nResult = -1;
            }

            return nResult;
        }

        // 既存プロジェクト存在チェック
        public bool isExist(int nNumber, int nType)
        {
            // Besides answering, this sets szDuplicateFileName as a side effect, and create and
            // writeOPIOSysIni depend on it.
            bool bResult = false;
            switch (nType)
            {
                case (int)enumEM2_IP_MODULE_TYPE.IP_OPIOI:
                {
                    this.szDuplicateFileName = string.Format(EXCEL_FILENAME_BYNUMBER, nNumber);
                    break;
                }
                case (int)enumEM2_IP_MODULE_TYPE.IP_DIPU2:
                {
                    this.szDuplicateFileName = string.Format(EXCEL_FILENAME_DIPU2_BYNUMBER, nNumber);
                    break;
                }
                // For any other type the earlier name is kept and combined again with the
                // configuration folder.
                default:
                    break;
            }
            // Example: slot 3, IP_DIPU2 and folder C:\Cfg give C:\Cfg\PrjView3_DIPU2.xls.
            this.szDuplicateFileName = Path.Combine(szConfigPath, szDuplicateFileName);
            if (File.Exists(szDuplicateFileName) == true)
            {
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region プライベート
        /// <summary>
        /// The order matters: isExist names the copy, writeOPIOSysIni records that name, create
        /// copies the template and exec launches Excel. Always returns true.
        /// </summary>
        public bool openPIOExe(int nNumber, int nType)
        {
            this.nSlotNo = nNumber;   // 開くモジュールスロット番号
            DialogResult result;

            bool bResult = isExist(nNumber, nType);
            // The ini is written whether or not the user later keeps the existing workbook.
            this.writeOPIOSysIni(nNumber, nType);

            // An existing copy is replaced by the template only on Yes; on No it is kept and Excel
            // still starts.
            if (bResult == true)
            {
                result = MessageBox.Show(CONFIGTOOL.Properties.Resources.MSG_INITIALIZE, CONFIGTOOL.Properties.Resources.ToolName,
                          MessageBoxButtons.YesNo);
                   
                if (result == DialogResult.Yes)
                {
                    // エクセル複製処理
                    create(nNumber);
                }
                else
                {
                    // 何もせず抜ける
                }
            }
            else
            {
                // エクセル複製処理
                create(nNumber);
            }
            // The slot number is passed both as the Sx number and as the file number.
            exec(this.szResName, nNumber, nNumber,nType);

            return true;
        }

        /// <summary>
        /// Returns false for a zero handle, i.e. a DLL that failed to load, and stops at the first
        /// name that is not exported.
        /// </summary>
        private static bool hasAllProcs(IntPtr hMod, params string[] szNames)
        {
            if (hMod == IntPtr.Zero)
            {
                return false;
            }
            foreach (string szName in szNames)
            {
                if (GetProcAddress(hMod, szName) == IntPtr.Zero)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when init, open and state query all succeed and the state is not a
        /// timeout. A missing DLL or export makes it free the libraries and return false.
        /// </summary>
        public bool isConnect(string szD300Path, string szConfigName, string szResName, int nSxNumber)
        {
            bool bResult = false;

            string szPath = "";

            // Both DLLs are loaded from the D300 folder and freed before the method returns, so
            // each call loads them again.
            szPath = Path.Combine(szD300Path, szOciDllName);
            IntPtr hMod1 = LoadLibraryEx(szPath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
            szPath = Path.Combine(szD300Path, szSciDllName);
            IntPtr hMod2 = LoadLibraryEx(szPath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);

            // Because every export is checked here, each GetProcAddress below returns non-zero,
            // and GetDelegateForFunctionPointer never gets a null pointer.
            if (!hasAllProcs(hMod1, szFunctionNameInit, szFunctionNameExit, szFunctionNameOpen, szFunctionNameClose, szFunctionNameGetState) ||
                !hasAllProcs(hMod2, szFunctionNameComm))
            {
                if (hMod1 != IntPtr.Zero)
                {
                    FreeLibrary(hMod1);
                }
                if (hMod2 != IntPtr.Zero)
                {
                    FreeLibrary(hMod2);
                }
                return false;
            }

            IntPtr hProc = GetProcAddress(hMod1, szFunctionNameInit);
            FpOciInit ociInit = (FpOciInit)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpOciInit));

            hProc = GetProcAddress(hMod1,szFunctionNameExit);
            FpOciExit ociExit = (FpOciExit)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpOciExit));

            hProc = GetProcAddress(hMod1,szFunctionNameOpen);
            FpOciOpen ociOpen = (FpOciOpen)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpOciOpen));

            hProc = GetProcAddress(hMod1,szFunctionNameClose);
            FpOciClose ociClose = (FpOciClose)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpOciClose));

            hProc = GetProcAddress(hMod1,szFunctionNameGetState);
            FpOciGetState ociGetState = (FpOciGetState)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpOciGetState));

            hProc = GetProcAddress(hMod2,szFunctionNameComm);
            FpSciComm sciComm = (FpSciComm)Marshal.GetDelegateForFunctionPointer(hProc, typeof(FpSciComm));

            int intRet;                                // DLL 返戻値
            ushort pus;                                // OCI通信チャネル番号

            // Nothing else runs unless init returns 0, and exit is called only after a successful
            // init.
            intRet = ociInit("", -1, -1);
            // 0xFFFF is set before the open call, which writes the channel number through the ref
            // argument.
            pus = 0xFFFF;
            if (intRet == 0)
            {
                string szResDir = szConfigName;

                // The resource folder name is the last path segment: C:\Prj\Cfg\Res1 gives Res1,
                // while a trailing backslash gives an empty name.
                szResDir = szResDir.Substring(szResDir.LastIndexOf("\\") + 1);

                // ｵｰﾌﾟﾝ
                String szWorkingDir = szConfigName;
                // The working folder is two levels up from the configuration path: C:\Prj\Cfg\Res1
                // gives C:\Prj.
                szWorkingDir = Directory.GetParent(szWorkingDir).ToString();
                szWorkingDir = Directory.GetParent(szWorkingDir).ToString();

                intRet = ociOpen(szWorkingDir, szResDir, szResName, "", ref pus);
                if (intRet == 0)
                {
                    PlcOnlState State;                       // PLC動作状態情報

                    State = new PlcOnlState();

                    // 状態取得
                    intRet = ociGetState(pus, ref State);
                    // Connected only when the query returns 0 and the state is not timeout; on,
                    // run, stop and halt all count as connected.
                    if ((intRet == 0) &&
                        (State.state != PLC_STATE_TIMEOUT))
                    {
                        bResult = true;
                    }
                    else
                    {
                        intRet = -1;
                    }

                    // 終了
                    ociClose(pus);
                }
                else
                {
                    intRet = -1;
                }
                // The channel is closed before exit, and exit runs even when the open failed.
                intRet = ociExit();
            }
            // Freed only after exit, because the delegates point into these modules.
            FreeLibrary(hMod1);
            FreeLibrary(hMod2);

            return ( bResult );
        }
        /// <summary>
        /// The per-slot workbook path is not on Excel's command line; the Filename key that
        /// writeOPIOSysIni put in the ini carries it.
        /// </summary>
        public void exec(string szResoueseName, int nSxNumber, int nNumber, int nType)
        {
            string szIni = this.szExecutePath;
            string szFilePath = string.Empty;

            // The same OPIOSysView.ini in the execute folder that writeOPIOSysIni fills.
            szIni = Path.Combine(szIni, szPCConfiguratorIni);

            // 起動前にリソース名を変更しておく
            makeOciInifile(this.szConfigPath,szResoueseName);

            // Excelを開く前にD300がつながっているか確認する。
            if (isConnect(this.szD300Path, this.szConfigPath, szResoueseName, nSxNumber) == false)
            {
                DialogResult result;

                result = MessageBox.Show(CONFIGTOOL.Properties.Resources.PLC_SYS_IDS_OPENPIO_NOT_CONNECT_EPH, CONFIGTOOL.Properties.Resources.ToolName,
                              MessageBoxButtons.OKCancel);
                // Cancel stops before Excel starts; OK starts Excel even though no PLC answered.
                if ( result == DialogResult.Cancel )
                {
                    return;
                }
            }

            STARTUP_INFO startup_info = new STARTUP_INFO();
            PROCESS_INFO process_info = new PROCESS_INFO();

            switch (nType)
            {
                case (int)enumEM2_IP_MODULE_TYPE.IP_OPIOI:
                {
                        szFilePath = string.Format(EXCEL_FILENAME_BYNUMBER, nNumber);
                        break;
                }
                case (int)enumEM2_IP_MODULE_TYPE.IP_DIPU2:
                {
                        szFilePath = string.Format(EXCEL_FILENAME_DIPU2_BYNUMBER, nNumber);
                        break;
                }
            }

            szFilePath = Path.Combine(szConfigPath, szFilePath);
            // Excel起動
            WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_RESOURCEKEYWORD, szResoueseName, szIni);

            // CreateProcess needs cb set to the structure's size; the other fields stay zero, so
            // Windows uses its defaults.
            startup_info.cb = Marshal.SizeOf(startup_info);
            string szPCConfiguratorCmdPath;
            // Example: country 081 and execute folder C:\Tool give -e
            // "C:\Tool\PCConfigView081.xls".
            szPCConfiguratorCmdPath = string.Format(szPCConfiguratorXls, this.m_szCountry);
            szPCConfiguratorCmdPath = Path.Combine(szExecutePath,szPCConfiguratorCmdPath);
            szPCConfiguratorCmdPath = string.Format(szPCConfiguratorCmd, szPCConfiguratorCmdPath);

            // 第一引数に起動するEXE（パス付きファイル名）、
            // 第二引数にコマンドラインの文字列
            CreateProcess(szExcelPath, "\"" + szExcelPath + "\" " + szPCConfiguratorCmdPath,
                        IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, null, ref startup_info, ref process_info);
        }
        #region OCI
        // OPIOリソースパラメータファイル
        public void makeOciInifile(string szConfigName, string szResName)
        {
            // Example: folder C:\Cfg and resource Res1 give C:\Cfg\r\Res1\DataArea.INI.
            string szFilePath = Path.Combine(szConfigName, "r");
            szFilePath = Path.Combine(szFilePath, szResName);
            szFilePath = Path.Combine(szFilePath, szDataareaFileName);
            // The capacity of 24 is passed as the buffer size, so at most 23 characters of the
            // processor type are read.
            StringBuilder sb = new StringBuilder(24);

            uint zSz;

            zSz = GetPrivateProfileString(szDataareaSenction,
                                    szDataareaProcessorTypeKeyword,
                                    "",
                                    sb,
                                    Convert.ToUInt32(sb.Capacity),
                                    szFilePath);
            // GetPrivateProfileString returns the number of characters copied. A missing file,
            // section or key, or an empty value, therefore gives 0 and leaves OCIRES.INI
            // untouched.
            if (zSz != 0)
            {
                szFilePath = Path.Combine(szConfigName, "r");
                szFilePath = Path.Combine(szFilePath, szResName);
                szFilePath = Path.Combine(szFilePath, szOCIFileName);

                // WritePrivateProfileString creates the file or section if needed and replaces
                // keys that already exist.
                WritePrivateProfileString(szOCISenction, szOCIResProcTypeKeyword, szOCIResProcType, szFilePath);
                WritePrivateProfileString(szOCISenction, szOCIProcessorTypeKeyword, sb.ToString(), szFilePath);
            }
        }
        #endregion

        #region OPIOSys.iniファイル読み書き
        // OPIOSys.ini書込
        public void writeOPIOSysIni(int nLineNo,int nType)
        {
            // Requires isExist to have run, so that szDuplicateFileName holds the copy's full
            // path.
            string szIni = Path.Combine(szExecutePath, szPCConfiguratorIni);
            // Backslashes are doubled before writing: C:\Cfg\PrjView3.xls is stored as
            // C:\\Cfg\\PrjView3.xls.
            string strTmp = szDuplicateFileName.Replace("\\", "\\\\");

            switch (nType)
            {
                // IPUⅡ
                case (int)enumEM2_IP_MODULE_TYPE.IP_OPIOI:
                {
                    WritePrivateProfileString(PCCONFIGURATORINI_RASSECTION, PCCONFIGURATORINI_NODEKEYWORD, NODE_NUM_IPU2, szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_DIRECTIPUIIWORD, "0", szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_BIMAMAX, BIMMAX_NUM_IPU2, szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_BIMBMAX, BIMMAX_NUM_IPU2, szIni);
                    break;
                }
                // DirectIPUⅡ
                case (int)enumEM2_IP_MODULE_TYPE.IP_DIPU2:
                {
                    WritePrivateProfileString(PCCONFIGURATORINI_RASSECTION, PCCONFIGURATORINI_NODEKEYWORD, NODE_NUM_DIRECTIPU2, szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_DIRECTIPUIIWORD, "1", szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_BIMAMAX, BIMMAX_NUM_DIRECTIPU2, szIni);
                    WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_BIMBMAX, BIMMAX_NUM_DIRECTIPU2, szIni);
                    break;
                }
                // For other types the type-specific keys are not written, so values left by an
                // earlier call stay in the ini.
                default:
                    break;
            }


            // D300win Section
            WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_NOKEYWORD, "0", szIni);
            // Line gets the slot number from openPIOExe, while SxNumber is always written as 0.
            WritePrivateProfileString(PCCONFIGURATORINI_D300SECTION, PCCONFIGURATORINI_LINEKEYWORD, nLineNo.ToString(), szIni);

            // Default Section
            WritePrivateProfileString(PCCONFIGURATORINI_DEFAULTSECTION, PCCONFIGURATORINI_FILENAMEKEYWORD, strTmp, szIni);
            // VendorPath follows the country code, e.g. \VendorView\001.
            WritePrivateProfileString(PCCONFIGURATORINI_DEFAULTSECTION, PCCONFIGURATORINI_VENDORPATHKEYWORD, string.Format(PATH_VENDERVIEWXXX, this.m_szCountry), szIni);
        }
        #endregion
        #endregion
        #region 使用API
        // プロセス情報
        public struct PROCESS_INFO
        {
            /// <summary>
            /// Mirrors the Win32 PROCESS_INFORMATION layout; CreateProcess fills in the new
            /// process's handles and IDs.
            /// </summary>
            public IntPtr hProcess;
            public IntPtr hThread;
            public int dwProcessId;
            public int dwThreadId;
        }

        // スタートアップ情報
        public struct STARTUP_INFO
        {
            /// <summary>
            /// Mirrors the Win32 STARTUPINFO layout; cb must hold its marshalled size, which exec
            /// sets before the call.
            /// </summary>
            public int cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public int dwX;
            public int dwY;
            public int dwXSize;
            public int dwYSize;
            public int dwXCountChars;
            public int dwYCountChars;
            public int dwFillAttribute;
            public int dwFlags;
            public short wShowWindow;
            public short cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        // プロセス起動
        [DllImport("KERNEL32.DLL")]
        public static extern int CreateProcess(
            string lpApplicationName,       // name of executable module
            string lpCommandLine,           // command line string
            IntPtr lpProcessAttribute,      // SD  
            IntPtr lpThreadAttributes,      // SD  
            bool bInheritHandles,           // handle inheritance option  
            int dwCreationFlags,            // creation flags  
            IntPtr lpEnvironment,           // new environment block  
            string lpCurrentDirectory,      // current directory name  
            ref STARTUP_INFO si,            // startup information 
            ref PROCESS_INFO pi             // process information  
            );

        // iniファイル読込
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        // iniファイル書き込み
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        #endregion

    }
}
