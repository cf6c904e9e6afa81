/*
 * Runs a Windows Forms diagnostic window for a controller. The constructor reads settings from the
 * command line and INI files. Once the form is shown, a one-shot timer creates the data objects
 * and the DCI link. It then calls Analyze, which uses Connect to read RAS blocks and configuration
 * words from the device and write them to files through RasFiles. AnalyzeCommon, Diagnose and
 * Analyze_HF read those files back to build the configuration model, trace failures into the
 * failure list and render heavy-failure detail as HTML. Choosing a failure fills the check-item
 * list and the configuration-tree tabs from the shared m_ConfigUtil and status flags.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SxRas;
using SxConfig;
using SxHFF;
using SxDCI;
using SxAnalyzer;

namespace SxDiag {
	/// <summary>
	/// Holds all diagnostic state in fields, so each phase of Analyze depends on values left by the
	/// one before it.
	/// </summary>
	public class SxDiag : Form {
		#region Private Field

		private const string c_strCpuDictionary = "CPU.dic";

		private const string c_strSxIniFile = "SxComm.ini";

		private const string c_strRasData = "RasData";

		/// <summary>
		/// Words per module entry; Connect writes an empty configuration of 3 * 5 + 1 = 16 zero
		/// words, and AnalyzeCommon treats an all-zero array of exactly that length as "no
		/// configuration".
		/// </summary>
		private const int c_iModConfWords = 3;

		/// <summary>
		/// The focused CPU number is this minus the high byte of the Network ID; for example ID
		/// 0xFE00 gives 254 - 254 = 0 and 0xFD00 gives 1.
		/// </summary>
		private const int c_iCpu0SxNo = 254;

		// HF SPB Register
		private const int c_iHF_SPB = 41013;			// 0xa035

		// HF SPH200 Register
		private const int c_iHF_SPH200 = 41215;			// 0xa0ff

		// HF Default
		private const int c_iHF_Default = 41471;		// 0xa1ff


		private SMTracer m_SMTracer;

		/// <summary>
		/// Filled from RAS block 32 in Diagnose; bits 0x04 and 0x08 of word 0 set the heavy and
		/// light failure marks.
		/// </summary>
		private UInt16[] m_SMDataArray;


		private MessageDB m_MsgDB;

		private ChkItemsDB m_ChkDB;


		private RasFiles m_RasFiles;

		private ModuleDB m_ModuleDB;


		private String m_strConnectConfig;

		private Int32 m_iDataSize;

		private Int32 m_iTimeout;

		/// <summary>
		/// Network ID read as hex from the INI; the default 65024 is 0xFE00, whose high byte 254
		/// gives CPU number 0.
		/// </summary>
		private Int32 m_iSxAndMod;

		private Int32 m_iConnType;

		private UInt32 m_uiExtension;

		/// <summary>
		/// True until the first Analyze finishes its connect step; a failed connection aborts
		/// analysis only while this is set.
		/// </summary>
		private Boolean m_bInitialConnect;


		private DCI m_Dci;

		private Int32 m_iCpuNoOnFocus;

		/// <summary>
		/// Taken from word 0 of RAS block 1, or from ConfigUtil when that word gives an undefined
		/// CPU type; it selects every database and formatter path.
		/// </summary>
		private ModuleType m_mtCpuOnFocus;


		private ConfigUtil m_ConfigUtil;

		private Config m_Config;

		/// <summary>
		/// Set when the defined configuration could not be read or reads back as all zeros; passed
		/// to ConfigUtil.
		/// </summary>
		private Boolean m_bNoConfigDef;

		/// <summary>
		/// Set when ReadConfigDef fails with code 1052; it is also passed to ReadConfig and picks
		/// the ERR_NA_PWD texts.
		/// </summary>
		private Boolean m_bPasswordErr;

		private Boolean m_bNoConfigActual;

		/// <summary>
		/// Set from bit 0x08 of word 2 of RAS block 32; while set, the actual configuration is not
		/// read.
		/// </summary>
		private Boolean m_bSxBusErr;

		private Boolean m_bConnectSuccess;

		/// <summary>
		/// Read from the Simulation key; in simulation no connection is made, and analysis runs on
		/// RAS files already on disk when Simulate is pressed.
		/// </summary>
		private Boolean m_bSimulation;


		private IHFFormatter m_IHFFmt;

		/// <summary>
		/// One heavy-failure timestamp per history slot (four slots); Analyze_HF re-renders only
		/// when the slot's time changes or a redraw is forced.
		/// </summary>
		private System.DateTime[] m_dtHF;

		/// <summary>
		/// History slot used for RAS blocks 33 and 40 and as the index into m_dtHF; timHide_Tick
		/// sets it to 0.
		/// </summary>
		private Int32 m_iHistory;


		private IniFile m_iniFile;

		private String m_strCountry;

		/// <summary>
		/// Standard_F unless DisplayType is present and not "1"; Standard_SX also switches ModuleDB
		/// and tree node numbers to hex.
		/// </summary>
		private HFFormatterFactory.LoaderDisplayMode m_enLoaderMode;

		/// <summary>
		/// Window whose handle comes from the command line; it is disabled while this form is shown
		/// and enabled again on close.
		/// </summary>
		private ParentWin m_ParentWin;

		/// <summary>
		/// Splash window located by process ID; it is hidden on Shown and its process is ended on
		/// close.
		/// </summary>
		private ParentWin m_SplashWin;

		/// <summary>
		/// Construction time, compared in SxDiag_Shown to choose how soon analysis starts.
		/// </summary>
		private System.DateTime m_dtStart;

		/// <summary>
		/// The r_ strings are loaded from resources by InitStrings in SxDiag_Shown; they are null
		/// before that.
		/// </summary>
		private String r_strErrNoSuchFile;

		private String r_strErrCommInit;

		private String r_strErrCommConfig;

		private String r_strErrCommFailed;

		private String r_strErrDicNoData;

		private String r_strErrRas21Inconsistency;

		private String r_strErrNotSupportedCPU;

		private String r_strTnRoot;

		private String r_strTnOptionBus;

		private String r_strStatConnDone;

		private String r_strStatAnalysisDone;

		private String r_strMsgNoFailure;

		private String r_strMsgHeavyFailure;

		private String r_strMsgLightFailure;

		/// <summary>
		/// Four node captions, indexed as in InitStrings; AnalyzeCommon picks entry 0 or 1
		/// depending on the CPU type.
		/// </summary>
		private String[] r_strNodeTexts;

		#endregion Private Field

		#region Constructor and Destructor

		/// <summary>
		/// InitializeComponent must run first because LoadIniSettings sets the visibility of
		/// btnSimulate and lblPLoad.
		/// </summary>
		public SxDiag(String[] args) {
			m_dtStart = System.DateTime.Now;

			// Windows create /////////////////////////////////////////////////
			InitializeComponent();

			// Initialize //////////////////////////////////////////////////////
			LoadIniSettings(args);
		}
		#endregion Constructor and Destructor


		/////////////////////////////////////////////////////////////////////////
		// Initialize

		/**
		 *  @brief  Initialize m_strConnectConfig, m_iTimeout, m_iDataSize, 
		 *              m_iConnType, m_uiExtension and m_iSxAndMod
		 */
		#region Private Method

		private void LoadIniSettings(String[] args) {
			Boolean bIniFile = false;

			m_ParentWin = new ParentWin();
			m_SplashWin = new ParentWin();
			// An argument that ends in ".ini" or contains a backslash only sets a flag; the file
			// later opened is args[0], so the INI path must be the first argument.
			foreach (String strArg in args) {
				String strArgLower = strArg.ToLower();
				if (strArgLower.EndsWith(".ini") || strArgLower.IndexOf('\\') != -1) {
					bIniFile = true;
				}
				else if (strArgLower.StartsWith("spid")) {
					// "spid" is followed by a hex process ID; for example "spid1a2c" gives 0x1A2C
					// = 6700.
					m_SplashWin.ProcessID = Int32.Parse(strArgLower.Substring(4), NumberStyles.AllowHexSpecifier);
					m_SplashWin.GetHWndFromPID();
				}
				else {
					try {
						// Any other argument is a hex window handle, for example "a0" gives 160;
						// if it does not parse, the handle becomes -1.
						m_ParentWin.HWnd = Int32.Parse(strArgLower, NumberStyles.AllowHexSpecifier);
					}
					catch {
						m_ParentWin.HWnd = -1;
					}
				}
			}

			// Default Values
			m_strConnectConfig = "V24COM COM 1 0 38400 8 1 2";
			m_iTimeout = 3000;
			m_iDataSize = 492;
			m_iConnType = 123;
			m_iSxAndMod = 65024;
			m_iCpuNoOnFocus = 0;
			m_uiExtension = 0;
			// Culture is turned into a country code for RasFiles: ja-JP gives "081", zh-CN gives
			// "086", and every other culture gives "001".
			m_strCountry = CultureInfo.CurrentCulture.ToString();
			if (m_strCountry == "ja-JP") {
				m_strCountry = "081";
			}
			else if (m_strCountry == "zh-CN") {
				m_strCountry = "086";
			}
			else {
				m_strCountry = "001";
			}
			m_enLoaderMode = HFFormatterFactory.LoaderDisplayMode.Standard_F;

			// Variables
			String strAccess;
			String strPath = Path.GetDirectoryName(Application.ExecutablePath);
			IniFile IF;
			IniFile SIF;
			String[] strParam;

			// SxDiag.ini in the executable's folder holds the MISC keys; communication settings
			// come from a separate file chosen below.
			m_iniFile = new IniFile(Path.Combine(strPath, "SxDiag.ini"));

			// Simulation
			if (m_iniFile.Read("MISC", "Simulation", out strAccess)) {
				// Only the value "1" turns simulation on; any other value turns it off, and a
				// missing key leaves the field false.
				m_bSimulation = strAccess == "1";
				btnSimulate.Visible = m_bSimulation;
				lblPLoad.Visible = !m_bSimulation;
			}

			// Default Ini File
			if (m_iniFile.Read("MISC", "DefaultParamFile", out strAccess)) {
				IF = new IniFile(Path.Combine(strPath, strAccess));
			}
			else {
				IF = null;
			}

			
			// A file named on the command line wins over DefaultParamFile; with neither, all
			// defaults stay.
			if (bIniFile) {
				SIF = new IniFile(args[0]);
			}
			else if (IF != null) {
				SIF = IF;
			}
			else {
				SIF = null;
			}

			// [Communication]
			if (SIF != null) {
				if (SIF.Read("Communication", "Parameter", out strAccess)) {
					strAccess = strAccess.Trim();
					// The last space-separated token is the timeout and the rest is the connect
					// string; for example "V24COM COM 1 0 38400 8 1 2 5000" gives timeout 5000 and
					// the default connect string.
					strParam = strAccess.Split(' ');
					
					m_strConnectConfig = string.Join(" ", strParam, 0, strParam.Length - 1);
					String timeout = strParam[strParam.Length - 1];
					
					m_iTimeout = Int32.Parse(timeout);
				}

				if (SIF.Read("Communication", "Datasize", out strAccess)) {
					m_iDataSize = Int32.Parse(strAccess);
				}

				// [Network]
				if (SIF.Read("Network", "Kind", out strAccess)) {
					// Kind is hex; "7B" gives the default 123.
					m_iConnType = Int32.Parse(strAccess, NumberStyles.AllowHexSpecifier);
				}
				if (SIF.Read("Network", "ID", out strAccess)) {
					// Also derives the CPU number from the ID's high byte, as c_iCpu0SxNo
					// describes.
					m_iSxAndMod = Int32.Parse(strAccess, NumberStyles.AllowHexSpecifier);
					m_iCpuNoOnFocus = c_iCpu0SxNo - (m_iSxAndMod >> 8);
				}
				//If the "Extension" string is not included in ini file, set the default value
				if (SIF.Read("Network", "Extension", out strAccess)) {
					m_uiExtension = UInt32.Parse(strAccess, NumberStyles.AllowHexSpecifier);
				}

				// [General]
				SIF.Read("General", "Country", out strAccess);
				// A missing DisplayType keeps Standard_F; any value other than "1" selects
				// Standard_SX.
				if (SIF.Read("General", "DisplayType", out strAccess) && strAccess != "1") {
					m_enLoaderMode = HFFormatterFactory.LoaderDisplayMode.Standard_SX;
				}
			}
		}

		private void SaveIniSettings() {
		}
		#endregion Private Method

		/////////////////////////////////////////////////////////////////////////

		/**
		 *  @brief  Initialize string members
		 */
		private void InitStrings() {
			// GetResourceSet with tryParents true falls back to parent cultures when the exact
			// culture has no resources.
			String strLang = CultureInfo.CurrentCulture.ToString();
			ResourceManager RM = new ResourceManager("SxDiag.ResStrings", Assembly.GetExecutingAssembly());
			ResourceSet RS = RM.GetResourceSet(new CultureInfo(strLang), true, true);

			this.Text = RS.GetString("CAPTION");
			lblFailure.Text = RS.GetString("LBL_FAILURE");
			lblCheckItems.Text = RS.GetString("LBL_CHKITEMS");
			lblConfigActual.Text = RS.GetString("LBL_CONFIG_ACTUAL");
			lblConfigDef.Text = RS.GetString("LBL_CONFIG_DEF");
			lblPLoad.Text = RS.GetString("LBL_PLOAD");
			dktpTree1.Text = RS.GetString("TAB_CONFIGTREE");
			dktpTree2.Text = RS.GetString("TAB_CONFIGTREE");
			dktpHtml.Text = RS.GetString("TAB_HF");
			btnClose.Text = RS.GetString("BTN_CLOSE");

			r_strErrNoSuchFile = RS.GetString("ERR_NO_SUCH_FILE");
			r_strErrCommInit = RS.GetString("ERR_COMM_INIT");
			r_strErrCommConfig = RS.GetString("ERR_COMM_CONFIG");
			r_strErrCommFailed = RS.GetString("ERR_COMM_PLC");
			r_strErrDicNoData = RS.GetString("ERR_DIC_NO_DATA");
			r_strErrRas21Inconsistency = RS.GetString("ERR_RAS21_INCONSISTENCY");
			r_strErrNotSupportedCPU = RS.GetString("ERR_NOT_SUPPORTED_CPU");
			r_strTnRoot = RS.GetString("STR_TN_ROOT");
			r_strTnOptionBus = RS.GetString("STR_TN_OPTION_BUS");
			r_strStatConnDone = RS.GetString("STAT_CONNECT_DONE");
			r_strStatAnalysisDone = RS.GetString("STAT_ANALYSIS_DONE");
			r_strMsgNoFailure = RS.GetString("MSG_NO_FAILURE");
			r_strMsgHeavyFailure = RS.GetString("MSG_HEAVY_FAILURE");
			r_strMsgLightFailure = RS.GetString("MSG_LIGHT_FAILURE");

			// Entries 0 and 1 are the direct-port texts, 2 the remote-port text and 3 the
			// module-type text.
			r_strNodeTexts = new String[4];
			r_strNodeTexts[0] = RS.GetString("NODE_TEXT_DIRECT_PORT_NO_S");
			r_strNodeTexts[1] = RS.GetString("NODE_TEXT_DIRECT_PORT_NO_U");
			r_strNodeTexts[2] = RS.GetString("NODE_TEXT_REMOTE_PORT_NO");
			r_strNodeTexts[3] = RS.GetString("NODE_TEXT_MODULE_TYPE");
		}

		private void SxDiag_Load(object sender, EventArgs e) {
		}

		private void SxDiag_Shown(object sender, EventArgs e) {
			// If construction and startup took more than 3 seconds, analysis waits 2000 ms;
			// otherwise it starts after 50 ms so the window can paint first.
			if (System.DateTime.Now.Subtract(m_dtStart).Seconds > 3) {
				timHide.Interval = 2000;
			}
			else {
				timHide.Interval = 50;
			}
			timHide.Enabled = true;
			// Tab pages are removed here and added again for each failure selected in
			// lstFailure_SelectedIndexChanged.
			dktabBottom.TabPages.Clear();
			dktabBottom.Visible = false;
			lblActualNA.Text = lblSysDefNA.Text = lblConfigNA.Text = "";
			lstFailure.Focus();

			// Strings must be loaded here, before the timer tick, because Analyze uses the r_
			// error and status texts.
			InitStrings();
			m_ParentWin.Disable();
			m_SplashWin.Hide();
		}

		private void SxDiag_FormClosed(object sender, FormClosedEventArgs e) {
			SaveIniSettings();
			// The browser is disposed before the parent is enabled again and the splash process is
			// ended.
			webHFF.Dispose();
			
			m_ParentWin.Enable();
			m_SplashWin.TerminateProcess();
		}

		/////////////////////////////////////////////////////////////////////////

		private void timHide_Tick(object sender, EventArgs e) {
			// Disabling first makes the timer fire only once.
			timHide.Enabled = false;

			// These objects are built here rather than in the constructor, so the heavy work runs
			// after the window is visible.
			m_RasFiles = new SxRas.RasFiles(Application.ExecutablePath, m_strCountry);
			m_MsgDB = new SxRas.MessageDB();
			m_ChkDB = new SxRas.ChkItemsDB();
			m_ModuleDB = new SxRas.ModuleDB();
			m_ModuleDB.HexNotation = m_enLoaderMode == HFFormatterFactory.LoaderDisplayMode.Standard_SX;

			m_Config = new Config(m_RasFiles, m_ModuleDB);

			m_bInitialConnect = true;
			// DCI takes every connection value from LoadIniSettings; changing the INI parsing
			// changes what is passed here.
			m_Dci = new DCI(
					m_strConnectConfig,		// strV24Param
					m_iDataSize,			// iSize
					m_iTimeout,				// iTimeout
					m_iConnType,			// iConnType
					m_iSxAndMod,			// iSxAndMod
					m_uiExtension			// usExt
			);

			m_dtHF = new DateTime[4];
			m_iHistory = 0;

			m_mtCpuOnFocus = new ModuleType(0);

			// In simulation nothing is analyzed until Simulate is pressed; otherwise a failed
			// first analysis exits the application.
			if (m_bSimulation) {
				lblPLoad.Visible = false;
				dktabBottom.Visible = true;
			}
			else if (!Analyze(true)) {
				// Close the window
				Application.Exit();
			}
		}

		#region lstFailure Event Method

		/// <summary>
		/// Each list and the tab control light up their caption panel with active-caption colors
		/// while they have focus, and restore it on Leave.
		/// </summary>
		private void lstFailure_Enter(object sender, EventArgs e) {
			pnlFailure.ForeColor = SystemColors.HighlightText;
			pnlFailure.BackColor = SystemColors.ActiveCaption;
		}

		private void lstFailure_Leave(object sender, EventArgs e) {
			pnlFailure.ForeColor = SystemColors.WindowText;
			pnlFailure.BackColor = Control.DefaultBackColor;
		}
		#endregion lstFailure Event Method

		#region lstCheckItems Event Method

		private void lstCheckItems_Enter(object sender, EventArgs e) {
			pnlCheck.ForeColor = SystemColors.HighlightText;
			pnlCheck.BackColor = SystemColors.ActiveCaption;
		}

		private void lstCheckItems_Leave(object sender, EventArgs e) {
			pnlCheck.ForeColor = SystemColors.WindowText;
			pnlCheck.BackColor = Control.DefaultBackColor;
		}
		#endregion lstCheckItems Event Method

		#region dktabBottom Event Method

		private void dktabBottom_Enter(object sender, EventArgs e) {
			pnlTab.ForeColor = SystemColors.HighlightText;
			pnlTab.BackColor = SystemColors.ActiveCaption;
		}

		private void dktabBottom_Leave(object sender, EventArgs e) {
			pnlTab.ForeColor = SystemColors.WindowText;
			pnlTab.BackColor = Control.DefaultBackColor;
		}

		private void dktabBottom_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedTab is null while the tab control has no pages.
			if (dktabBottom.SelectedTab != null) {
				lblTab.Text = dktabBottom.SelectedTab.Text;
			}
		}
		#endregion dktabBottom Event Method

		/////////////////////////////////////////////////////////////////////////
		// UI Event Method

		private void btnClose_Click(object sender, EventArgs e) {
			// Close the window: closing the main form raises FormClosed, which re-enables the parent
			// and ends the launcher (Mono's Application.Exit does not raise it).
			Close();
		}

		private void btnSimulate_Click(object sender, EventArgs e) {
			// Resets the CPU type and configuration flags so AnalyzeCommon works them out again
			// from the files instead of keeping values from the previous run.
			m_mtCpuOnFocus = new ModuleType(0);
			m_bNoConfigActual = m_bNoConfigDef = false;
			if (!Analyze(true)) {
				// Close the window
				Application.Exit();
			}
		}

		/////////////////////////////////////////////////////////////////////////
		// Event Methods
		#region Event Methods

		private void lstFailure_SelectedIndexChanged(object sender, EventArgs e) {
			FailureMessage FM = (FailureMessage)lstFailure.SelectedItem;
			List<ChkItem> CL = null;

			if (FM == null) {
				return;
			}
			
			// The old binding is cleared first, so the list stays empty when GetCheckItems finds
			// no items.
			lstCheckItems.DataSource = null;
			if (m_ChkDB.GetCheckItems(FM.ID, out CL)) {
				// setup items
				lstCheckItems.DisplayMember = "Message";
				lstCheckItems.DataSource = CL;
				lstCheckItems.SelectedIndex = -1;
			}
			dktabBottom.TabPages.Clear();

			// Root and option-bus captions handed to every ConfigTree built below.
			String[] strTag = new String[2];
			strTag[0] = r_strTnRoot;
			strTag[1] = r_strTnOptionBus;

			lblActualNA.Text = lblSysDefNA.Text = lblConfigNA.Text = "";
			lblActualNA.Visible = lblSysDefNA.Visible = lblConfigNA.Visible = false;

			// Failure ID 353 shows the HTML page and side-by-side trees; entry 1 of ModuleInfList
			// is the defined configuration and entry 0 the actual one, matching CONFIG files 1 and
			// 0.
			if (FM.ID == 353) {
				dktabBottom.TabPages.Add(dktpHtml);
				dktabBottom.TabPages.Add(dktpTree2);
				
				ConfigTree configTree = null;

				if (m_ConfigUtil.NoDefinedConfig) {
					lblSysDefNA.Text = GetResourceString(m_bPasswordErr ? "ERR_NA_PWD" : "ERR_NA");
					lblSysDefNA.Visible = true;
				}
				else {
					configTree = new ConfigTree(m_ConfigUtil.ModuleInfList[1]);
					configTree.MakeTree(tvConfigDef, strTag, lstFailure.SelectedIndex);
				}
				
				if (m_ConfigUtil.NoActualConfig) {
					lblActualNA.Text = GetResourceString(m_bSxBusErr ? "ERR_NA_SXBE" : "ERR_NA");
					lblActualNA.Visible = true;
				}
				else {
					configTree = new ConfigTree(m_ConfigUtil.ModuleInfList[0]);
					configTree.MakeTree(tvConfigActual, strTag, lstFailure.SelectedIndex);
				}
			}
			else {			
				// Other failures show the HTML page only when heavy, plus one tree built from the
				// valid module list.
				if (FM.HeavyFailure) {
					dktabBottom.TabPages.Add(dktpHtml);
				}
				dktabBottom.TabPages.Add(dktpTree1);

				// Message order: a password error wins, then a missing definition together with a
				// bus error, then the generic text.
				if (m_ConfigUtil.NoConfigAvailable) {
					lblConfigNA.Visible = true;
					if (m_bPasswordErr) {
						lblConfigNA.Text = GetResourceString("ERR_NA_PWD");
					}
					else if (m_ConfigUtil.NoDefinedConfig && m_bSxBusErr) {
						lblConfigNA.Text = GetResourceString("ERR_NA_SXBE");
					}
					else {
						lblConfigNA.Text = GetResourceString("ERR_NA");
					}
				}
				else {
					ConfigTree configTree = new ConfigTree(m_ConfigUtil.ValidModuleInfList);
					configTree.MakeTree(tvConfig, strTag, lstFailure.SelectedIndex);
				}
			}
			lstFailure.Focus();
			// Safe to read here because at least one tab page was added in both branches.
			lblTab.Text = dktabBottom.SelectedTab.Text;
		}
		#endregion Event Methods

		/// <summary>
		/// Builds a new ResourceManager on each call and returns the string for the current culture
		/// or its parents.
		/// </summary>
		private string GetResourceString(String strID) {
			String strLang = CultureInfo.CurrentCulture.ToString();
			ResourceManager RM = new ResourceManager("SxDiag.ResStrings", Assembly.GetExecutingAssembly());
			ResourceSet RS = RM.GetResourceSet(new CultureInfo(strLang), true, true);
			return RS.GetString(strID);
		}

		/// <summary>
		/// Expects "??KEY,arg1,arg2": the first two characters are dropped to form the resource
		/// key, and the remaining parts fill {0}, {1} and so on. For example
		/// "??ERR_NO_MESSAGE_DEF,0x00A5" formats that resource with "0x00A5". Empty parts are
		/// removed.
		/// </summary>
		private string FormatMSG(String strMSG) {
			Char[] token = { ',' };
			string[] array = strMSG.Split(token, StringSplitOptions.RemoveEmptyEntries);
			string accessKey = array[0].Substring(2);
			string formatString = GetResourceString(accessKey);
			string resourceString = null;
			if (array.Length > 1) {
				string[] args = new string[array.Length - 1];
				Array.ConstrainedCopy(array, 1, args, 0, args.Length);
				resourceString = String.Format(formatString, args);
			}
			else {
				resourceString = formatString;
			}
			return resourceString;
		}
		
		/// <summary>
		/// Reads each block from the device and writes it to a file; the analysis steps later read
		/// these files instead of the returned arrays. Any failed read or write shows a message and
		/// returns false, and the blocks after it are not written.
		/// </summary>
		private Boolean Connect() {
			m_bConnectSuccess = false;
			toolStripStatusLabel1.Text = "";

			String strMessage = null;
			Int32 rc = 0;

			if (!m_Dci.Initialize(out rc)) {
				strMessage = String.Format(r_strErrCommInit, rc.ToString());
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			// The connect step runs only when Initialize succeeded with return code 0; a nonzero
			// code on success skips it.
			if (rc == 0 && !m_Dci.Connect(out rc)) {
				strMessage = String.Format(r_strErrCommConfig, rc.ToString());
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			UInt16[] usData = null;

			// READ-RAS01
			if (!m_Dci.ReadRAS(1, 0, out usData, out rc)) {
				// The labels in these messages are the block numbers in hex: 1 is RAS01, 32 is
				// RAS20, 44 is RAS2C, 45 is RAS2D, 33 is RAS21 and 40 is RAS28.
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS01)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(1, 0, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			// The CPU type from word 0 is given to DCI before the remaining blocks are read.
			m_mtCpuOnFocus = new ModuleType(usData[0]);
			m_Dci.CpuType = m_mtCpuOnFocus.CPUType;

			// READ-RAS20
			if (!m_Dci.ReadRAS(32, 0, out usData, out rc)) {
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS20)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(32, 0, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			// Bit 0x08 of word 2 marks a bus error; it also marks the actual configuration as
			// missing and skips reading it below.
			m_bSxBusErr = (usData[2] & 0x08) != 0;
			m_bNoConfigActual = m_bSxBusErr;

			// READ-RAS2C
			if (!m_Dci.ReadRAS(44, 0, out usData, out rc)) {
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS2C)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(44, 0, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			// READ-RAS2D
			if (!m_Dci.ReadRAS(45, 0, out usData, out rc)) {
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS2D)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(45, 0, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}


			// READ-RAS21
			if (!m_Dci.ReadRAS(33, m_iHistory, out usData, out rc)) {
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS21)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(33, m_iHistory, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			if (!m_Dci.ReadRAS(40, m_iHistory, out usData, out rc)) {
				strMessage = String.Format(r_strErrCommFailed, rc.ToString() + "(RAS28)");
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!m_RasFiles.WriteRASFile(40, m_iHistory, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			// READ-CONFIGDEF
			if (!m_Dci.ReadConfigDef(1, out usData, out rc)) {
				// On either error a zero array of 16 words is written, so AnalyzeCommon later
				// reads it back as "no definition"; code 1052 also sets the password flag.
				if (rc == 1052) {
					m_bPasswordErr = true;
					m_bNoConfigDef = true;
					usData = new UInt16[c_iModConfWords * 5 + 1];
				} else {
					m_bNoConfigDef = true;
					usData = new UInt16[c_iModConfWords * 5 + 1];
				}
			}

			if (!m_RasFiles.WriteCONFIGFile(1, usData, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			// READ-CONFIGACTUAL
			if (!m_bSxBusErr) {
				// When the read fails, a zero array is still written so that CONFIG file 0 exists
				// for AnalyzeCommon.
				if (!m_Dci.ReadConfig(m_bPasswordErr, out usData, out rc)) {
					m_bNoConfigActual = true;
					// Set the default value
					usData = new UInt16[c_iModConfWords * 5 + 1];
				}
				if (!m_RasFiles.WriteCONFIGFile(0, usData, ref strMessage)) {
					MessageBox.Show(this, strMessage, this.Text);
					return false;
				}
			}

			toolStripStatusLabel1.Text = r_strStatConnDone;
			return true;
		}

		/// <summary>
		/// Outside simulation, restores the RAS data folder and connects. A failed connection after
		/// the first run is not fatal, and analysis then uses whatever files are on disk. bRedraw
		/// forces the heavy-failure page to be rebuilt.
		/// </summary>
		private Boolean Analyze(Boolean bRedraw) {
			if (!m_bSimulation) {
				m_RasFiles.RestoreRasDataDir();
				m_bConnectSuccess = Connect();
				if (!m_bConnectSuccess && m_bInitialConnect) {
					return false;
				}
				lblPLoad.Visible = false;
				dktabBottom.Visible = true;
			}
			m_bInitialConnect = false;

			if (!AnalyzeCommon()) {
				return false;
			}

			Boolean bHeavyFailure = false;
			if (!Diagnose(ref bHeavyFailure)) {
				return false;
			}

			// The HTML detail is built only when Diagnose reports a heavy failure; its result is
			// not checked.
			if (bHeavyFailure) {
				Analyze_HF(bRedraw);
			}
			return true;
		}

		private Boolean AnalyzeCommon() {
			//	Default string instance
			String strMessage = r_strErrNoSuchFile;
			String strConfigMessage = r_strErrNoSuchFile;
			String[] astrMessages;
			toolStripStatusLabel1.Text = "";

			// RAS21
			UInt16[] usData;
			UInt16[] usOneHFData;

			// If RAS file 1 is missing, the CPU type from the previous run or from Connect is
			// kept.
			if (m_RasFiles.ReadRASFile(1, 0, out usOneHFData, ref strMessage)) {
				m_mtCpuOnFocus = new ModuleType(usOneHFData[0]);
			}

			m_RasFiles.ReadCONFIGFile(0, out usData, ref strConfigMessage); //Read CONFIG00
			
			// A missing file means no configuration; an array of exactly 16 words that are all
			// zero (the placeholder Connect writes) also counts as missing; any other length
			// leaves the flag as it was.
			if (usData == null) {
				m_bNoConfigActual = true;
			}
			else {
				if (usData.Length == c_iModConfWords * 5 + 1) {
					m_bNoConfigActual = true;
					for (int i = 0; i < usData.Length; i++) {
						if (usData[i] != 0) {
							m_bNoConfigActual = false;
							break;
						}
					}
				}
			}

			m_RasFiles.ReadCONFIGFile(1, out usData, ref strConfigMessage); //Read CONFIG01
			if (usData == null) {
				m_bNoConfigDef = true;
			}
			else {
				if (usData.Length == c_iModConfWords * 5 + 1) {
					m_bNoConfigDef = true;
					for (int i = 0; i < usData.Length; i++) {
						if (usData[i] != 0) {
							m_bNoConfigDef = false;
							break;
						}
					}
				}
			}

			m_ConfigUtil = new ConfigUtil(
				m_Config,
				m_iCpuNoOnFocus,
				m_mtCpuOnFocus,
				m_bNoConfigDef,
				m_bNoConfigActual
			);
			// A failed Initialize with CPU type value 0 ends the analysis; otherwise up to two
			// messages are shown (those starting with "??" are resource keys expanded by
			// FormatMSG) and the analysis goes on.
			if (!m_ConfigUtil.Initialize(strMessage, out astrMessages)) {
				if (m_ConfigUtil.CpuModuleType.Value == 0) {
					MessageBox.Show(this, r_strErrNotSupportedCPU, this.Text);
					return false;
				}
				if (astrMessages[0] != null) {
					strMessage = astrMessages[0].StartsWith("??") ? FormatMSG(astrMessages[0]) : astrMessages[0];
					MessageBox.Show(this, strMessage, this.Text);
				}
				if (astrMessages[1] != null) {
					strMessage = astrMessages[1].StartsWith("??") ? FormatMSG(astrMessages[1]) : astrMessages[1];
					MessageBox.Show(this, strMessage, this.Text);
				}
			}
			// Falls back to the CPU type that ConfigUtil derived from the configuration; if that
			// is also undefined, the CPU is reported as not supported.
			if (m_mtCpuOnFocus.CPUType == ModuleType.CpuType.NOT_DEFINED) {
				m_mtCpuOnFocus = m_ConfigUtil.CpuModuleType;
				if (m_mtCpuOnFocus.CPUType == ModuleType.CpuType.NOT_DEFINED) {
					MessageBox.Show(this, r_strErrNotSupportedCPU, this.Text);
					return false;
				}
			}

			String[] strNodeTexts = new String[4];
			Boolean bHexMode = m_enLoaderMode == HFFormatterFactory.LoaderDisplayMode.Standard_SX;
			if (bHexMode) {
				// Entry 0 is the number format for node texts: "X2" gives two hex digits in SX
				// mode and "D" gives decimal.
				strNodeTexts[0] = "X2";
			}
			else {
				strNodeTexts[0] = "D";
			}
			// SPB and BOARD CPUs use the second direct-port caption, and all other CPU types use
			// the first.
			if (m_mtCpuOnFocus.CPUType == ModuleType.CpuType.SPB || m_mtCpuOnFocus.CPUType == ModuleType.CpuType.BOARD) {
				strNodeTexts[1] = r_strNodeTexts[1];
			}
			else {
				strNodeTexts[1] = r_strNodeTexts[0];
			}
			strNodeTexts[2] = r_strNodeTexts[2];
			strNodeTexts[3] = r_strNodeTexts[3];
			ConfigUtil.SetStaticText(strNodeTexts);

			strMessage = r_strErrNoSuchFile;
			// Both the formatter and its database depend on the CPU type; the style file is shared
			// by all types.
			m_IHFFmt = HFFormatterFactory.CreateFormatter(m_mtCpuOnFocus.CPUType);
			if (!m_IHFFmt.LoadDB(m_RasFiles.GetHFFDBPath(m_mtCpuOnFocus.CPUType), ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			if (!HFFormatterFactory.LoadStyle(m_RasFiles.GetHffStylePath(), ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			String[] texts = new String[1];
			texts[0] = GetResourceString("MSG_COULDNOT_DETERMINE");
			HFFormatterFactory.SetStaticText(texts);

			return true;
		}

		private Boolean Diagnose(ref Boolean bHeavyFailure) {
			//	Default string instance
			String strMessage = r_strErrNoSuchFile;
			// The failure trace runs on RAS block 32 of the current history slot, held in
			// m_SMDataArray for the checks after the loop.
			if (!m_RasFiles.ReadRASFile(32, m_iHistory, out m_SMDataArray, ref strMessage)) {
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			strMessage = null;
			// The message, check-item, item-definition and dictionary files are all chosen by CPU
			// type; any load failure ends the diagnosis.
			if (!m_MsgDB.LoadMessageDB(m_RasFiles.GetMDBPath(m_mtCpuOnFocus.CPUType), ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			strMessage = null;
			if (!m_ChkDB.LoadChkItemsDB(m_RasFiles.GetCDBIPath(m_mtCpuOnFocus.CPUType), ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			strMessage = null;
			if (!m_ChkDB.LoadItemsDefsDB(m_RasFiles.GetCDBDPath(m_mtCpuOnFocus.CPUType), ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			RasAddr paSMState = new RasAddr(0, 2);
			RasAddr paFMState = new RasAddr(0, 4);
			// The tracer walks m_SMDataArray from the two RasAddr start points and uses the
			// dictionary to find each entry.
			m_SMTracer = new SMTracer(m_SMDataArray, paSMState, paFMState);
			strMessage = null;
			if (!m_SMTracer.LoadDictionary(m_RasFiles.GetDictionaryPath(m_mtCpuOnFocus.CPUType), ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}
			m_SMTracer.History = m_iHistory;

			lstFailure.Items.Clear();
			lstFailure.DisplayMember = "Message";

			Boolean bResult = true;
			Boolean bRepeat = false;

			while (true) {
				int index;
				String addrAndBit;

				// A negative result means the dictionary has no entry; its negation is an address
				// shown as word-bit, for example "12-03", and tracing continues. A result of 0
				// ends the loop. A positive result runs an analyzer whose failure messages are
				// appended. bRepeat is false only on the first call.
				index = m_SMTracer.Trace(bRepeat);
				if (index < 0) {
					RasAddr address = new RasAddr(-index);
					addrAndBit = address.WordOffset + "-" + address.Bit.ToString("00");
					strMessage = String.Format(r_strErrDicNoData, addrAndBit);
					MessageBox.Show(this, strMessage, this.Text);
					bRepeat = true;
				}
				else if (index == 0) {
					break;
				}
				else {
					IRasAnalyzer analyzer = RasAnalyzerFactory.CreateAnalyzer(m_SMTracer, m_RasFiles, m_MsgDB);
					analyzer.CFU = m_ConfigUtil;

					List<FailureMessage> FMList = null;
					strMessage = r_strErrNoSuchFile;
					if (analyzer.Analyze(out FMList, ref strMessage)) {
						foreach (FailureMessage FM in FMList) {
							lstFailure.Items.Add(FM);
						}
					}
					else {
						if (strMessage != null) {
							strMessage = strMessage.StartsWith("??") ? FormatMSG(strMessage) : strMessage;
							MessageBox.Show(this, strMessage, this.Text);
						}
					}

					// The analyzer's ConfigUtil is taken back so marks set in one round carry over
					// to the next and to the trees.
					m_ConfigUtil = analyzer.CFU;
					bRepeat = true;
				}
			}

			lstCheckItems.DataSource = null;

			Boolean bLightFailure = false;
			bHeavyFailure = false;

			// Bits 0x04 (heavy) and 0x08 (light) of word 0 can both be set, and each marks the CPU
			// node.
			if ((m_SMDataArray[0] & 0x04) != 0) {
				// Set HF Mask on SXUNIT
				m_ConfigUtil.SetHFMarkOnCPU();
				bHeavyFailure = true;
			}

			if ((m_SMDataArray[0] & 0x08) != 0) {
				// Set LF Mask on SXUNIT
				m_ConfigUtil.SetLFMarkOnCPU();
				bLightFailure = true;
			}

			// With no traced messages, one summary message is added, with heavy taking priority
			// over light and light over none; otherwise any message flagged heavy turns on the
			// heavy result.
			if (lstFailure.Items.Count == 0) {
				if (bHeavyFailure) {
					FailureMessage FM = new FailureMessage(r_strMsgHeavyFailure, 0, true);
					lstFailure.Items.Add(FM);
				}
				else if (bLightFailure) {
					FailureMessage FM = new FailureMessage(r_strMsgLightFailure, 0, false);
					lstFailure.Items.Add(FM);
				}
				else {
					FailureMessage FM = new FailureMessage(r_strMsgNoFailure, 0, false);
					lstFailure.Items.Add(FM);
				}
			}
			else {
				foreach (FailureMessage FM in lstFailure.Items) {
					bHeavyFailure |= FM.HeavyFailure;
				}
			}

			// The list always has an item here; selecting index 0 raises SelectedIndexChanged,
			// which fills the check items and tabs.
			lstFailure.SelectedIndex = 0;
			toolStripStatusLabel1.Text = r_strStatAnalysisDone;
			return bResult;
		}
		
		private Boolean Analyze_HF(Boolean bRedraw)
		{
			//	Default string instance
			String strMessage = r_strErrNoSuchFile;
			UInt16[] oneHFData;
			UInt16[] HFTimeData;

			// Block 33 holds the heavy-failure data and block 40 its time, both for the current
			// history slot.
			if (!m_RasFiles.ReadRASFile(33, m_iHistory, out oneHFData, ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			if (!m_RasFiles.ReadRASFile(40, m_iHistory, out HFTimeData, ref strMessage))
			{
				MessageBox.Show(this, strMessage, this.Text);
				return false;
			}

			Boolean bResult = true;
			HFFormatterFactory.FormatError error;
			DateTime dtHF = HFFormatterFactory.GetDateTime(HFTimeData);
			String strHFHtml = null;

			// Skips rebuilding when this slot's timestamp has not changed and no redraw was asked
			// for.
			if (m_dtHF[m_iHistory] != dtHF || bRedraw)
			{
				m_dtHF[m_iHistory] = dtHF;
				error = m_IHFFmt.Format(oneHFData, dtHF, out strHFHtml, m_enLoaderMode);
				if (error == HFFormatterFactory.FormatError.NoMessageDef)
				{
					// The first data word goes into the message as four hex digits, for example
					// 165 becomes "0x00A5", and the key is expanded through FormatMSG.
					strMessage = "??ERR_NO_MESSAGE_DEF,0x" + oneHFData[0].ToString("X4");
					MessageBox.Show(this, FormatMSG(strMessage), this.Text);
					bResult = false;
				}
				// The HTML is assigned even when the message definition is missing.
				webHFF.DocumentText = strHFHtml;
			}

			return bResult;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Image list entry 0 is the root icon. Entries 1 to 65 come in groups of
		/// five per module kind (plain, HF, LF, LHF, NI), and entry 66 is the option-bus board.
		/// Close is the cancel button, so Escape closes the form. The 5000 ms timer interval set
		/// here is always replaced in SxDiag_Shown.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SxDiag));
			this.btnClose = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblFailure = new System.Windows.Forms.Label();
			this.lstFailure = new System.Windows.Forms.ListBox();
			this.btnSimulate = new System.Windows.Forms.Button();
			this.splitContainerBase = new System.Windows.Forms.SplitContainer();
			this.pnlFailure = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.pnlCheck = new System.Windows.Forms.Panel();
			this.lblCheckItems = new System.Windows.Forms.Label();
			this.lstCheckItems = new System.Windows.Forms.ListBox();
			this.dktabBottom = new System.Windows.Forms.TabControl();
			this.dktpHtml = new System.Windows.Forms.TabPage();
			this.webHFF = new System.Windows.Forms.WebBrowser();
			this.dktpTree1 = new System.Windows.Forms.TabPage();
			this.lblConfigNA = new System.Windows.Forms.Label();
			this.tvConfig = new System.Windows.Forms.TreeView();
			this.dktpTree2 = new System.Windows.Forms.TabPage();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.lblSysDefNA = new System.Windows.Forms.Label();
			this.tvConfigDef = new System.Windows.Forms.TreeView();
			this.lblConfigDef = new System.Windows.Forms.Label();
			this.lblActualNA = new System.Windows.Forms.Label();
			this.tvConfigActual = new System.Windows.Forms.TreeView();
			this.lblConfigActual = new System.Windows.Forms.Label();
			this.pnlTab = new System.Windows.Forms.Panel();
			this.lblTab = new System.Windows.Forms.Label();
			this.lblPLoad = new System.Windows.Forms.Label();
			this.timHide = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1.SuspendLayout();
			this.splitContainerBase.Panel1.SuspendLayout();
			this.splitContainerBase.Panel2.SuspendLayout();
			this.splitContainerBase.SuspendLayout();
			this.pnlFailure.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.pnlCheck.SuspendLayout();
			this.dktabBottom.SuspendLayout();
			this.dktpHtml.SuspendLayout();
			this.dktpTree1.SuspendLayout();
			this.dktpTree2.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.pnlTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(505, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 23);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 601);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(632, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Teal;
			this.imageList1.Images.SetKeyName(0, "ROOT.bmp");
			this.imageList1.Images.SetKeyName(1, "COM.bmp");
			this.imageList1.Images.SetKeyName(2, "COM_HF.bmp");
			this.imageList1.Images.SetKeyName(3, "COM_LF.bmp");
			this.imageList1.Images.SetKeyName(4, "COM_LHF.bmp");
			this.imageList1.Images.SetKeyName(5, "COM_NI.bmp");
			this.imageList1.Images.SetKeyName(6, "CPU.bmp");
			this.imageList1.Images.SetKeyName(7, "CPU_HF.bmp");
			this.imageList1.Images.SetKeyName(8, "CPU_LF.bmp");
			this.imageList1.Images.SetKeyName(9, "CPU_LHF.bmp");
			this.imageList1.Images.SetKeyName(10, "CPU_NI.bmp");
			this.imageList1.Images.SetKeyName(11, "FUNC.bmp");
			this.imageList1.Images.SetKeyName(12, "FUNC_HF.bmp");
			this.imageList1.Images.SetKeyName(13, "FUNC_LF.bmp");
			this.imageList1.Images.SetKeyName(14, "FUNC_LHF.bmp");
			this.imageList1.Images.SetKeyName(15, "FUNC_NI.bmp");
			this.imageList1.Images.SetKeyName(16, "HIKARI.bmp");
			this.imageList1.Images.SetKeyName(17, "HIKARI_HF.bmp");
			this.imageList1.Images.SetKeyName(18, "HIKARI_LF.bmp");
			this.imageList1.Images.SetKeyName(19, "HIKARI_LHF.bmp");
			this.imageList1.Images.SetKeyName(20, "HIKARI_NI.bmp");
			this.imageList1.Images.SetKeyName(21, "IOTRM.bmp");
			this.imageList1.Images.SetKeyName(22, "IOTRM_HF.bmp");
			this.imageList1.Images.SetKeyName(23, "IOTRM_LF.bmp");
			this.imageList1.Images.SetKeyName(24, "IOTRM_LHF.bmp");
			this.imageList1.Images.SetKeyName(25, "IOTRM_NI.bmp");
			this.imageList1.Images.SetKeyName(26, "PIO.bmp");
			this.imageList1.Images.SetKeyName(27, "PIO_HF.bmp");
			this.imageList1.Images.SetKeyName(28, "PIO_LF.bmp");
			this.imageList1.Images.SetKeyName(29, "PIO_LHF.bmp");
			this.imageList1.Images.SetKeyName(30, "PIO_NI.bmp");
			this.imageList1.Images.SetKeyName(31, "POS.bmp");
			this.imageList1.Images.SetKeyName(32, "POS_HF.bmp");
			this.imageList1.Images.SetKeyName(33, "POS_LF.bmp");
			this.imageList1.Images.SetKeyName(34, "POS_LHF.bmp");
			this.imageList1.Images.SetKeyName(35, "POS_NI.bmp");
			this.imageList1.Images.SetKeyName(36, "RMMST.bmp");
			this.imageList1.Images.SetKeyName(37, "RMMST_HF.bmp");
			this.imageList1.Images.SetKeyName(38, "RMMST_LF.bmp");
			this.imageList1.Images.SetKeyName(39, "RMMST_LHF.bmp");
			this.imageList1.Images.SetKeyName(40, "RMMST_NI.bmp");
			this.imageList1.Images.SetKeyName(41, "RMSLV.bmp");
			this.imageList1.Images.SetKeyName(42, "RMSLV_HF.bmp");
			this.imageList1.Images.SetKeyName(43, "RMSLV_LF.bmp");
			this.imageList1.Images.SetKeyName(44, "RMSLV_LHF.bmp");
			this.imageList1.Images.SetKeyName(45, "RMSLV_NI.bmp");
			this.imageList1.Images.SetKeyName(46, "SXUNIT.bmp");
			this.imageList1.Images.SetKeyName(47, "SXUNIT_HF.bmp");
			this.imageList1.Images.SetKeyName(48, "SXUNIT_LF.bmp");
			this.imageList1.Images.SetKeyName(49, "SXUNIT_LHF.bmp");
			this.imageList1.Images.SetKeyName(50, "SXUNIT_NI.bmp");
			this.imageList1.Images.SetKeyName(51, "BOARD_CPU.bmp");
			this.imageList1.Images.SetKeyName(52, "BOARD_CPU_HF.bmp");
			this.imageList1.Images.SetKeyName(53, "BOARD_CPU_LF.bmp");
			this.imageList1.Images.SetKeyName(54, "BOARD_CPU_LHF.bmp");
			this.imageList1.Images.SetKeyName(55, "BOARD_CPU_NI.bmp");
			this.imageList1.Images.SetKeyName(56, "BOARD_EX.bmp");
			this.imageList1.Images.SetKeyName(57, "BOARD_EX_HF.bmp");
			this.imageList1.Images.SetKeyName(58, "BOARD_EX_LF.bmp");
			this.imageList1.Images.SetKeyName(59, "BOARD_EX_LHF.bmp");
			this.imageList1.Images.SetKeyName(60, "BOARD_EX_NI.bmp");
			this.imageList1.Images.SetKeyName(61, "BOARD_OP.bmp");
			this.imageList1.Images.SetKeyName(62, "BOARD_OP_HF.bmp");
			this.imageList1.Images.SetKeyName(63, "BOARD_OP_LF.bmp");
			this.imageList1.Images.SetKeyName(64, "BOARD_OP_LHF.bmp");
			this.imageList1.Images.SetKeyName(65, "BOARD_OP_NI.bmp");
			this.imageList1.Images.SetKeyName(66, "BOARD_OPBUS.bmp");
			// 
			// lblFailure
			// 
			this.lblFailure.AutoSize = true;
			this.lblFailure.Location = new System.Drawing.Point(5, 2);
			this.lblFailure.Name = "lblFailure";
			this.lblFailure.Size = new System.Drawing.Size(40, 12);
			this.lblFailure.TabIndex = 1;
			this.lblFailure.Text = "Failure";
			this.lblFailure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstFailure
			// 
			this.lstFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstFailure.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lstFailure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstFailure.FormattingEnabled = true;
			this.lstFailure.HorizontalScrollbar = true;
			this.lstFailure.ItemHeight = 15;
			this.lstFailure.Location = new System.Drawing.Point(11, 63);
			this.lstFailure.Name = "lstFailure";
			this.lstFailure.Size = new System.Drawing.Size(606, 124);
			this.lstFailure.TabIndex = 0;
			this.lstFailure.Leave += new System.EventHandler(this.lstFailure_Leave);
			this.lstFailure.Enter += new System.EventHandler(this.lstFailure_Enter);
			this.lstFailure.SelectedIndexChanged += new System.EventHandler(this.lstFailure_SelectedIndexChanged);
			// 
			// btnSimulate
			// 
			this.btnSimulate.Location = new System.Drawing.Point(13, 12);
			this.btnSimulate.Name = "btnSimulate";
			this.btnSimulate.Size = new System.Drawing.Size(75, 23);
			this.btnSimulate.TabIndex = 0;
			this.btnSimulate.Text = "Simulate";
			this.btnSimulate.UseVisualStyleBackColor = true;
			this.btnSimulate.Visible = false;
			this.btnSimulate.Click += new System.EventHandler(this.btnSimulate_Click);
			// 
			// splitContainerBase
			// 
			this.splitContainerBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainerBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerBase.Location = new System.Drawing.Point(0, 0);
			this.splitContainerBase.Name = "splitContainerBase";
			this.splitContainerBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerBase.Panel1
			// 
			this.splitContainerBase.Panel1.Controls.Add(this.pnlFailure);
			this.splitContainerBase.Panel1.Controls.Add(this.btnSimulate);
			this.splitContainerBase.Panel1.Controls.Add(this.btnClose);
			this.splitContainerBase.Panel1.Controls.Add(this.lstFailure);
			this.splitContainerBase.Panel1MinSize = 60;
			// 
			// splitContainerBase.Panel2
			// 
			this.splitContainerBase.Panel2.Controls.Add(this.splitContainer1);
			this.splitContainerBase.Size = new System.Drawing.Size(632, 601);
			this.splitContainerBase.SplitterDistance = 201;
			this.splitContainerBase.TabIndex = 0;
			// 
			// pnlFailure
			// 
			this.pnlFailure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlFailure.Controls.Add(this.lblFailure);
			this.pnlFailure.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlFailure.Location = new System.Drawing.Point(3, 43);
			this.pnlFailure.Name = "pnlFailure";
			this.pnlFailure.Size = new System.Drawing.Size(624, 16);
			this.pnlFailure.TabIndex = 8;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pnlCheck);
			this.splitContainer1.Panel1.Controls.Add(this.lstCheckItems);
			this.splitContainer1.Panel1MinSize = 32;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.dktabBottom);
			this.splitContainer1.Panel2.Controls.Add(this.pnlTab);
			this.splitContainer1.Panel2.Controls.Add(this.lblPLoad);
			this.splitContainer1.Panel2MinSize = 150;
			this.splitContainer1.Size = new System.Drawing.Size(632, 396);
			this.splitContainer1.SplitterDistance = 133;
			this.splitContainer1.TabIndex = 2;
			// 
			// pnlCheck
			// 
			this.pnlCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlCheck.Controls.Add(this.lblCheckItems);
			this.pnlCheck.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlCheck.Location = new System.Drawing.Point(3, 6);
			this.pnlCheck.Name = "pnlCheck";
			this.pnlCheck.Size = new System.Drawing.Size(624, 16);
			this.pnlCheck.TabIndex = 9;
			// 
			// lblCheckItems
			// 
			this.lblCheckItems.AutoSize = true;
			this.lblCheckItems.Location = new System.Drawing.Point(7, 2);
			this.lblCheckItems.Name = "lblCheckItems";
			this.lblCheckItems.Size = new System.Drawing.Size(37, 12);
			this.lblCheckItems.TabIndex = 1;
			this.lblCheckItems.Text = "Check";
			this.lblCheckItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstCheckItems
			// 
			this.lstCheckItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstCheckItems.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lstCheckItems.FormattingEnabled = true;
			this.lstCheckItems.HorizontalScrollbar = true;
			this.lstCheckItems.ItemHeight = 15;
			this.lstCheckItems.Location = new System.Drawing.Point(12, 25);
			this.lstCheckItems.Name = "lstCheckItems";
			this.lstCheckItems.Size = new System.Drawing.Size(605, 94);
			this.lstCheckItems.TabIndex = 0;
			this.lstCheckItems.Leave += new System.EventHandler(this.lstCheckItems_Leave);
			this.lstCheckItems.Enter += new System.EventHandler(this.lstCheckItems_Enter);
			// 
			// dktabBottom
			// 
			this.dktabBottom.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.dktabBottom.Controls.Add(this.dktpHtml);
			this.dktabBottom.Controls.Add(this.dktpTree1);
			this.dktabBottom.Controls.Add(this.dktpTree2);
			this.dktabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dktabBottom.Location = new System.Drawing.Point(0, 16);
			this.dktabBottom.Name = "dktabBottom";
			this.dktabBottom.SelectedIndex = 0;
			this.dktabBottom.Size = new System.Drawing.Size(630, 241);
			this.dktabBottom.TabIndex = 5;
			this.dktabBottom.Enter += new System.EventHandler(this.dktabBottom_Enter);
			this.dktabBottom.Leave += new System.EventHandler(this.dktabBottom_Leave);
			this.dktabBottom.SelectedIndexChanged += new System.EventHandler(this.dktabBottom_SelectedIndexChanged);
			// 
			// dktpHtml
			// 
			this.dktpHtml.BackColor = System.Drawing.SystemColors.Control;
			this.dktpHtml.Controls.Add(this.webHFF);
			this.dktpHtml.Location = new System.Drawing.Point(4, 4);
			this.dktpHtml.Margin = new System.Windows.Forms.Padding(0);
			this.dktpHtml.Name = "dktpHtml";
			this.dktpHtml.Size = new System.Drawing.Size(622, 216);
			this.dktpHtml.TabIndex = 0;
			this.dktpHtml.Text = "HFF";
			// 
			// webHFF
			// 
			this.webHFF.AllowWebBrowserDrop = false;
			this.webHFF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.webHFF.IsWebBrowserContextMenuEnabled = false;
			this.webHFF.Location = new System.Drawing.Point(-1, -2);
			this.webHFF.MinimumSize = new System.Drawing.Size(605, 64);
			this.webHFF.Name = "webHFF";
			this.webHFF.Size = new System.Drawing.Size(623, 206);
			this.webHFF.TabIndex = 0;
			this.webHFF.WebBrowserShortcutsEnabled = false;
			// 
			// dktpTree1
			// 
			this.dktpTree1.BackColor = System.Drawing.SystemColors.Control;
			this.dktpTree1.Controls.Add(this.lblConfigNA);
			this.dktpTree1.Controls.Add(this.tvConfig);
			this.dktpTree1.Location = new System.Drawing.Point(4, 4);
			this.dktpTree1.Margin = new System.Windows.Forms.Padding(0);
			this.dktpTree1.Name = "dktpTree1";
			this.dktpTree1.Size = new System.Drawing.Size(622, 216);
			this.dktpTree1.TabIndex = 1;
			this.dktpTree1.Text = "Tree1";
			// 
			// lblConfigNA
			// 
			this.lblConfigNA.AutoSize = true;
			this.lblConfigNA.BackColor = System.Drawing.SystemColors.Window;
			this.lblConfigNA.Location = new System.Drawing.Point(19, 27);
			this.lblConfigNA.Name = "lblConfigNA";
			this.lblConfigNA.Size = new System.Drawing.Size(74, 12);
			this.lblConfigNA.TabIndex = 1;
			this.lblConfigNA.Text = "Not Available";
			// 
			// tvConfig
			// 
			this.tvConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tvConfig.ImageIndex = 0;
			this.tvConfig.ImageList = this.imageList1;
			this.tvConfig.Location = new System.Drawing.Point(6, 12);
			this.tvConfig.MinimumSize = new System.Drawing.Size(300, 72);
			this.tvConfig.Name = "tvConfig";
			this.tvConfig.SelectedImageIndex = 0;
			this.tvConfig.ShowNodeToolTips = true;
			this.tvConfig.Size = new System.Drawing.Size(610, 185);
			this.tvConfig.TabIndex = 0;
			// 
			// dktpTree2
			// 
			this.dktpTree2.Controls.Add(this.splitContainer2);
			this.dktpTree2.Location = new System.Drawing.Point(4, 4);
			this.dktpTree2.Margin = new System.Windows.Forms.Padding(0);
			this.dktpTree2.Name = "dktpTree2";
			this.dktpTree2.Size = new System.Drawing.Size(622, 216);
			this.dktpTree2.TabIndex = 2;
			this.dktpTree2.Text = "Tree2";
			this.dktpTree2.UseVisualStyleBackColor = true;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Panel1.Controls.Add(this.lblSysDefNA);
			this.splitContainer2.Panel1.Controls.Add(this.tvConfigDef);
			this.splitContainer2.Panel1.Controls.Add(this.lblConfigDef);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Panel2.Controls.Add(this.lblActualNA);
			this.splitContainer2.Panel2.Controls.Add(this.tvConfigActual);
			this.splitContainer2.Panel2.Controls.Add(this.lblConfigActual);
			this.splitContainer2.Size = new System.Drawing.Size(622, 216);
			this.splitContainer2.SplitterDistance = 301;
			this.splitContainer2.TabIndex = 0;
			// 
			// lblSysDefNA
			// 
			this.lblSysDefNA.AutoSize = true;
			this.lblSysDefNA.BackColor = System.Drawing.SystemColors.Window;
			this.lblSysDefNA.Location = new System.Drawing.Point(22, 39);
			this.lblSysDefNA.Name = "lblSysDefNA";
			this.lblSysDefNA.Size = new System.Drawing.Size(78, 12);
			this.lblSysDefNA.TabIndex = 2;
			this.lblSysDefNA.Text = " Not Available";
			// 
			// tvConfigDef
			// 
			this.tvConfigDef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tvConfigDef.ImageIndex = 0;
			this.tvConfigDef.ImageList = this.imageList1;
			this.tvConfigDef.Location = new System.Drawing.Point(7, 24);
			this.tvConfigDef.MinimumSize = new System.Drawing.Size(140, 64);
			this.tvConfigDef.Name = "tvConfigDef";
			this.tvConfigDef.SelectedImageIndex = 0;
			this.tvConfigDef.ShowNodeToolTips = true;
			this.tvConfigDef.Size = new System.Drawing.Size(281, 177);
			this.tvConfigDef.TabIndex = 1;
			// 
			// lblConfigDef
			// 
			this.lblConfigDef.AutoSize = true;
			this.lblConfigDef.Location = new System.Drawing.Point(5, 9);
			this.lblConfigDef.Name = "lblConfigDef";
			this.lblConfigDef.Size = new System.Drawing.Size(42, 12);
			this.lblConfigDef.TabIndex = 0;
			this.lblConfigDef.Text = "SysDef";
			// 
			// lblActualNA
			// 
			this.lblActualNA.AutoSize = true;
			this.lblActualNA.BackColor = System.Drawing.SystemColors.Window;
			this.lblActualNA.Location = new System.Drawing.Point(34, 39);
			this.lblActualNA.Name = "lblActualNA";
			this.lblActualNA.Size = new System.Drawing.Size(74, 12);
			this.lblActualNA.TabIndex = 2;
			this.lblActualNA.Text = "Not Available";
			// 
			// tvConfigActual
			// 
			this.tvConfigActual.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tvConfigActual.ImageIndex = 0;
			this.tvConfigActual.ImageList = this.imageList1;
			this.tvConfigActual.Location = new System.Drawing.Point(15, 24);
			this.tvConfigActual.MinimumSize = new System.Drawing.Size(140, 64);
			this.tvConfigActual.Name = "tvConfigActual";
			this.tvConfigActual.SelectedImageIndex = 0;
			this.tvConfigActual.ShowNodeToolTips = true;
			this.tvConfigActual.Size = new System.Drawing.Size(295, 177);
			this.tvConfigActual.TabIndex = 1;
			// 
			// lblConfigActual
			// 
			this.lblConfigActual.AutoSize = true;
			this.lblConfigActual.Location = new System.Drawing.Point(13, 9);
			this.lblConfigActual.Name = "lblConfigActual";
			this.lblConfigActual.Size = new System.Drawing.Size(38, 12);
			this.lblConfigActual.TabIndex = 0;
			this.lblConfigActual.Text = "Actual";
			// 
			// pnlTab
			// 
			this.pnlTab.Controls.Add(this.lblTab);
			this.pnlTab.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTab.Location = new System.Drawing.Point(0, 0);
			this.pnlTab.Name = "pnlTab";
			this.pnlTab.Size = new System.Drawing.Size(630, 16);
			this.pnlTab.TabIndex = 4;
			// 
			// lblTab
			// 
			this.lblTab.AutoSize = true;
			this.lblTab.Location = new System.Drawing.Point(7, 3);
			this.lblTab.Name = "lblTab";
			this.lblTab.Size = new System.Drawing.Size(0, 12);
			this.lblTab.TabIndex = 0;
			// 
			// lblPLoad
			// 
			this.lblPLoad.AutoSize = true;
			this.lblPLoad.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblPLoad.Location = new System.Drawing.Point(191, 90);
			this.lblPLoad.Name = "lblPLoad";
			this.lblPLoad.Size = new System.Drawing.Size(217, 16);
			this.lblPLoad.TabIndex = 3;
			this.lblPLoad.Text = "Program loading in progress . . .";
			this.lblPLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timHide
			// 
			this.timHide.Interval = 5000;
			this.timHide.Tick += new System.EventHandler(this.timHide_Tick);
			// 
			// SxDiag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(632, 623);
			this.Controls.Add(this.splitContainerBase);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(640, 657);
			this.Name = "SxDiag";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SxDiag_FormClosed);
			this.Shown += new System.EventHandler(this.SxDiag_Shown);
			this.Load += new System.EventHandler(this.SxDiag_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainerBase.Panel1.ResumeLayout(false);
			this.splitContainerBase.Panel2.ResumeLayout(false);
			this.splitContainerBase.ResumeLayout(false);
			this.pnlFailure.ResumeLayout(false);
			this.pnlFailure.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.pnlCheck.ResumeLayout(false);
			this.pnlCheck.PerformLayout();
			this.dktabBottom.ResumeLayout(false);
			this.dktpHtml.ResumeLayout(false);
			this.dktpTree1.ResumeLayout(false);
			this.dktpTree1.PerformLayout();
			this.dktpTree2.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.pnlTab.ResumeLayout(false);
			this.pnlTab.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Label lblFailure;
		private System.Windows.Forms.ListBox lstFailure;
		private System.Windows.Forms.Button btnSimulate;
		private System.Windows.Forms.SplitContainer splitContainerBase;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Label lblCheckItems;
		private System.Windows.Forms.ListBox lstCheckItems;
		private System.Windows.Forms.Panel pnlFailure;
		private System.Windows.Forms.Panel pnlCheck;
		private System.Windows.Forms.Timer timHide;
		private System.Windows.Forms.Label lblPLoad;
		private System.Windows.Forms.Panel pnlTab;
		private System.Windows.Forms.Label lblTab;
		private System.Windows.Forms.TabControl dktabBottom;
		/// <summary>
		/// The three tab pages stay referenced here because they are removed from dktabBottom and
		/// added back as each failure is selected.
		/// </summary>
		private System.Windows.Forms.TabPage dktpHtml;
		private System.Windows.Forms.TabPage dktpTree1;
		private System.Windows.Forms.TabPage dktpTree2;
		private System.Windows.Forms.WebBrowser webHFF;
		private System.Windows.Forms.TreeView tvConfig;
		private System.Windows.Forms.Label lblConfigNA;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.TreeView tvConfigDef;
		private System.Windows.Forms.Label lblConfigDef;
		private System.Windows.Forms.TreeView tvConfigActual;
		private System.Windows.Forms.Label lblConfigActual;
		private System.Windows.Forms.Label lblSysDefNA;
		private System.Windows.Forms.Label lblActualNA;
	}
}
