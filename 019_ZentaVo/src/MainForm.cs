/*
 * Main window of an MDI editor that builds a project tree from a .mwt file or loads a saved .ppj,
 * then opens editor and tuning child windows for the POUs and instances chosen in that tree. The
 * constructor first loads every message string and hands groups of them to the static Initialize
 * methods of the other classes, then creates the communication interface, the operation log, the
 * file watcher and the tree. The menu handlers act on the current VarEnum (the active resource)
 * and on m_strPrjPath, while the flags m_bDataLoaded, m_bDataSaved and m_bPrjModified decide which
 * menus are enabled and when a save prompt appears. Selecting a node under a different resource
 * swaps m_VarEnum and rebuilds the POU menu. A FileSystemWatcher only records changes to IR.LCI,
 * and a one-second UI timer later compares timestamps and offers to rebuild the project.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ZentaVo
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu PeterMenu;
		private System.Windows.Forms.StatusBar PeterStatusBar;
		private System.Windows.Forms.MenuItem miNew;
		private System.Windows.Forms.MenuItem miOpen;
		private System.Windows.Forms.MenuItem miClose;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem miCloseAll;
		private System.Windows.Forms.MenuItem miEdit;
		private System.Windows.Forms.MenuItem miTool;
		private System.Windows.Forms.MenuItem miWindow;
		private System.Windows.Forms.MenuItem miEnv;
		private System.Windows.Forms.MenuItem miPLC;
		private System.Windows.Forms.MenuItem miFolder;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miDebug;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Items of the POU selection submenu, rebuilt from scratch by MakeEditWindowMenu whenever
		/// the active resource or its visibility changes.
		/// </summary>
		private MenuItem[] m_miEditWindow;
		private MenuItem menuItem1;
		private MenuItem miSave;
		private MenuItem miSaveAs;
		private MenuItem miExport;
		private MenuItem menuItem4;
		private MenuItem miInport;
		private MenuItem miSelectFB;
		private MenuItem miTest1;
		private MenuItem miAbout;
		private Splitter splitter1;
		private Panel pnlTrV;
		private MenuItem miReconfig;
		private MenuItem menuItem3;
		private StatusBarPanel statusBarPanel1;
		private StatusBarPanel statusBarPanel2;
		/// <summary>
		/// Created in the constructor rather than by the designer, and placed on the status bar so
		/// it stays reachable while the tree panel is shrunk.
		/// </summary>
		private Button btnTrVShrink;
		private MenuItem miHelpOpen;
		private Timer timNotifyFileChange;
		private MenuItem miReadAll;
		private MenuItem miWriteAll;
		/// <summary>
		/// Created by MakePrjTree and docked to fill pnlTrV; the menu handlers read ResourceCount
		/// from it to allow or block saving, import and export.
		/// </summary>
		private PrjTreeView	m_treePrj;
		/// <summary>
		/// Node last chosen by AfterSelect or a mouse press; it stays null until the first
		/// selection and is reset to null by miNew_Click, so GetVarENum and IfResNodeSelected test
		/// for null.
		/// </summary>
		private PrjTreeNode m_tnSelect;
		/// <summary>
		/// Context menu handlers built once in MakePrjTree and reused every time CheckTvSelect
		/// rebuilds the menu.
		/// </summary>
		private EventHandler m_TreeEh_Edit;
		private EventHandler m_TreeEh_Tune;
		private EventHandler m_TreeEh_Save;
		private EventHandler m_TreeEh_SaveAs;

		/// <summary>
		/// All r_str fields are assigned only in LoadResourceStrings, and several of them are also
		/// passed on to other classes through their Initialize calls.
		/// </summary>
		private string	r_strCaption;
		private string	r_strMsgCaption;

		private string	r_strEditForm;
		private string	r_strTuningForm;
		private string	r_strCreateNew;

		private string	r_strCMiEdit;
		private string	r_strCMiTune;
		private string	r_strCMiSaveAs;
		private string	r_strCMiSave;
		
		private string	r_strErrLoadResourceString;
		private string	r_strErrNoSuchInstance;
		private string	r_strErrNoCompiledRes;
		private string	r_strErrNoSuchDataDefNo;

		private string	r_strErrNoSuchVariable;
		private string	r_strErrNoSuchFile;
		private string	r_strErrNoSuchDir;
		private string	r_strErrNoSuchPOU;
		private string	r_strErrFileExists;

		private string	r_strOpenPpj;
		private string	r_strSavePpj;
		private string	r_strOpenMwt;
		private string	r_strOpenCSV;

		private string	r_strFilterPpj;
		private string	r_strFilterMwt;
		private string	r_strFilterCSV;
		private string	r_strFilterPtd;

		private string	r_strErrNoD300WFile;
		private string	r_strErrNoSuchResource;
		private string	r_strErrWriteAll;
		private string	r_strErrSaveBeforeReconfig;
		private string	r_strErrCommPLC;
		private string	r_strErrD300DataErr;

		private string	r_strMessMultipleResource;
		private string	r_strMessStartExport;
		private string	r_strMessEndExport;
		private string	r_strMessEndInport;
		private string	r_strMessQuerySave;
		private string	r_strMessStartReadAll;
		private string	r_strMessStartWriteAll;
		private string	r_strMessSaveBeforeReconfig;
		private string	r_strMessQueryReconfig;
		private string	r_strMessSavePpjForPtd;
		private string	r_strMessStartWrite;

		/// <summary>
		/// Set when any Initialize call fails; MainForm_Load then ends the application after
		/// construction has finished.
		/// </summary>
		private bool	m_bQuit;
		/// <summary>
		/// True while a project is open; it gates the File menu items and the unsaved-project
		/// prompts.
		/// </summary>
		private bool	m_bDataLoaded = false;
		/// <summary>
		/// True right after an open or a save; import and a new tree clear it, which makes
		/// CheckSaved prompt.
		/// </summary>
		private bool	m_bDataSaved = false;
		/// <summary>
		/// Set through SetPrjModified and by CheckSaved when changed environment settings are
		/// stored in the project; a save clears it.
		/// </summary>
		private bool	m_bPrjModified = false;

		private string	m_strVersion;

		/// <summary>
		/// Data of the resource currently worked on; it is replaced by new, open, reopen and
		/// rebuild, and by GetVarENum when the selection moves under another RES node.
		/// </summary>
		private VarEnum	m_VarEnum;
		/// <summary>
		/// Text of the resource node; it is used in the Save As title and passed to SaveProject.
		/// </summary>
		private string	m_strRes;
		/// <summary>
		/// Null means no .ppj has been chosen yet, so miSave_Click falls back to Save As.
		/// </summary>
		private string	m_strPrjPath;

		/// <summary>
		/// Panel width saved before the tree is shrunk and restored on the next click.
		/// </summary>
		private int		m_iTrVWidth;

		//ブロック型(POU)ツリーを収容するパネルの表示・非表示を管理するフラグ
		private bool	m_bTrvShrinked;

		//ファイルチェンジ通知オブジェクト　リソースファイルの時刻変化を検出
		private System.IO.FileSystemWatcher	m_FsWatcher;
		//ファイルチェンジ通知情報
		private System.IO.WatcherChangeTypes	m_enFileChanged;

		//subroutine-overview
		//!SDIウィンドウリスト
		private System.Collections.ArrayList	m_EditWindowList;

		//subroutine-overview
		//!環境設定情報
		public EnvSet	m_EnvSet;

		//subroutine-overview
		//!通信I/Fクラスオブジェクト
		public SxInterface	m_SxIf;

		//subroutine-overview
		//!通信I/F選択画面
		public SxSettingForm	m_frmSx;

		/// <summary>
		/// Folder of the last opened or saved .ppj.
		/// </summary>
		public string		m_strOpenDir;

		public OpLog		m_Log;

		//subroutine-overview
		//!最初のサブメニュー項目ウィンドウメニューの数
		private int	m_iWindowMenuItemsCountInitial;

		private System.ComponentModel.IContainer components;

		//subroutine-overview
		//!コンストラクタ
		public MainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The button sits at (4,4) inside the 40-pixel first status panel and toggles the tree
			// panel width.
			btnTrVShrink = new Button();
			btnTrVShrink.Parent = PeterStatusBar;
			btnTrVShrink.FlatStyle	= FlatStyle.System;
			btnTrVShrink.Location	= new Point(4, 4);
			btnTrVShrink.Name		= "btnTrVShrink";
			btnTrVShrink.Size		= new Size(16, 16);
			btnTrVShrink.Text		= "-";
			btnTrVShrink.Click		+= new EventHandler(btnTrVShrink_Click);

			//文字列リソースの読み込み
			LoadResourceStrings();

			this.Text = r_strCaption;

			//アセンブリ(exeファイル)からバージョン情報の取得
			System.Reflection.Assembly	theApp = System.Reflection.Assembly.GetAssembly(this.GetType());
			// The version of the assembly that holds MainForm is kept as text for the About
			// dialog.
			System.Reflection.AssemblyName	theAppName = theApp.GetName(false);
			System.Version	theVersion = theAppName.Version;
			m_strVersion = theVersion.ToString();

			m_strOpenDir = "";
			m_EditWindowList = new ArrayList();
			m_EnvSet = new EnvSet();
			m_frmSx = new SxSettingForm();
			// The interface receives this form and is initialised at once, before any project is
			// loaded.
			m_SxIf = new SxInterface(this);	//通信I/Fクラスを初期化
			m_SxIf.Init();			//通信I/Fクラスを初期化関数を呼び出し

			// The log object is created here, but SwitchLogFile opens a log folder only once a
			// project path is known.
			m_Log = new OpLog(this);

			//リソースファイル(IR.LCI)の更新を監視するインスタンスを作成
			m_FsWatcher = new System.IO.FileSystemWatcher();
			//IR.LCIファイルのみを監視
			m_FsWatcher.Filter = @"IR.LCI";
			//監視条件はファイルの更新と作成時刻
			m_FsWatcher.NotifyFilter
				= NotifyFilters.CreationTime | NotifyFilters.LastWrite;
			//ファイルに変更があった場合に呼ばれるメソッドを追加
			m_FsWatcher.Changed += OnFileChanged;
			//ファイル変更情報をクリア
			m_enFileChanged = (System.IO.WatcherChangeTypes)0;

			//ウィンドウメニューの初期子アイテム数を保持
			m_iWindowMenuItemsCountInitial = this.miWindow.MenuItems.Count;

			// Built last because the tree view is parented to pnlTrV, which InitializeComponent
			// creates.
			MakePrjTree();
		}

		//subroutine-overview
		//!リソース解放
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; it holds the file-change timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		//subroutine-overview
		// Windows フォーム デザイナ サポートに必要なメソッドです。
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources
				= new System.Resources.ResourceManager(typeof(MainForm));
			this.PeterMenu = new System.Windows.Forms.MainMenu();
			this.miFile = new System.Windows.Forms.MenuItem();
			this.miNew = new System.Windows.Forms.MenuItem();
			this.miOpen = new System.Windows.Forms.MenuItem();
			this.miClose = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.miExport = new System.Windows.Forms.MenuItem();
			this.miInport = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miReconfig = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.miEdit = new System.Windows.Forms.MenuItem();
			this.miSelectFB = new System.Windows.Forms.MenuItem();
			this.miReadAll = new System.Windows.Forms.MenuItem();
			this.miWriteAll = new System.Windows.Forms.MenuItem();
			this.miTool = new System.Windows.Forms.MenuItem();
			this.miEnv = new System.Windows.Forms.MenuItem();
			this.miFolder = new System.Windows.Forms.MenuItem();
			this.miPLC = new System.Windows.Forms.MenuItem();
			this.miWindow = new System.Windows.Forms.MenuItem();
			this.miCloseAll = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.miHelpOpen = new System.Windows.Forms.MenuItem();
			this.miDebug = new System.Windows.Forms.MenuItem();
			this.miTest1 = new System.Windows.Forms.MenuItem();
			this.PeterStatusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.pnlTrV = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.timNotifyFileChange = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// PeterMenu
			// 
			this.PeterMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.miEdit,
            this.miTool,
            this.miWindow,
            this.miHelp,
            this.miDebug});
			// 
			// miFile
			// 
			this.miFile.Index = 0;
			this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miNew,
            this.miOpen,
            this.miClose,
            this.menuItem1,
            this.miSave,
            this.miSaveAs,
            this.menuItem5,
            this.miExport,
            this.miInport,
            this.menuItem3,
            this.miReconfig,
            this.menuItem4,
            this.miExit});
			this.miFile.Text = "ファイル(&F)";
			this.miFile.Select += new System.EventHandler(this.miFile_Select);
			// 
			// miNew
			// 
			this.miNew.Index = 0;
			this.miNew.Text = "新規作成(&N)...";
			this.miNew.Click += new System.EventHandler(this.miNew_Click);
			// 
			// miOpen
			// 
			this.miOpen.Index = 1;
			this.miOpen.Text = "開く(&O)";
			this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
			// 
			// miClose
			// 
			this.miClose.Index = 2;
			this.miClose.Text = "閉じる(&C)";
			this.miClose.Click += new System.EventHandler(this.miClose_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// miSave
			// 
			this.miSave.Index = 4;
			this.miSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.miSave.Text = "保存(&S)";
			this.miSave.Click += new System.EventHandler(this.miSave_Click);
			// 
			// miSaveAs
			// 
			this.miSaveAs.Index = 5;
			this.miSaveAs.Text = "名前を付けて保存(&A)";
			this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 6;
			this.menuItem5.Text = "-";
			// 
			// miExport
			// 
			this.miExport.Index = 7;
			this.miExport.Text = "エクスポート(&E)";
			this.miExport.Click += new System.EventHandler(this.miExport_Click);
			// 
			// miInport
			// 
			this.miInport.Index = 8;
			this.miInport.Text = "インポート(&I)";
			this.miInport.Click += new System.EventHandler(this.miInport_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 9;
			this.menuItem3.Text = "-";
			// 
			// miReconfig
			// 
			this.miReconfig.Index = 10;
			this.miReconfig.Text = "再構築(&R)";
			this.miReconfig.Click += new System.EventHandler(this.miReconfig_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 11;
			this.menuItem4.Text = "-";
			// 
			// miExit
			// 
			this.miExit.Index = 12;
			this.miExit.Text = "終了(&X)";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miEdit
			// 
			this.miEdit.Index = 1;
			this.miEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miSelectFB,
            this.miReadAll,
            this.miWriteAll});
			this.miEdit.Text = "編集(&E)";
			this.miEdit.Select += new System.EventHandler(this.miEdit_Select);
			// 
			// miSelectFB
			// 
			this.miSelectFB.Index = 0;
			this.miSelectFB.Text = "POU選択(&S)";
			// 
			// miReadAll
			// 
			this.miReadAll.Index = 1;
			this.miReadAll.Text = "一括読出(&R)";
			this.miReadAll.Click += new System.EventHandler(this.miReadAll_Click);
			// 
			// miWriteAll
			// 
			this.miWriteAll.Index = 2;
			this.miWriteAll.Text = "一括書込(&W)";
			this.miWriteAll.Click += new System.EventHandler(this.miWriteAll_Click);
			// 
			// miTool
			// 
			this.miTool.Index = 2;
			this.miTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miEnv});
			this.miTool.Text = "ツール(&T)";
			// 
			// miEnv
			// 
			this.miEnv.Index = 0;
			this.miEnv.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFolder,
            this.miPLC});
			this.miEnv.Text = "環境設定(&E)";
			// 
			// miFolder
			// 
			this.miFolder.Index = 0;
			this.miFolder.Text = "フォルダ設定(&F)";
			this.miFolder.Click += new System.EventHandler(this.miFolder_Click);
			// 
			// miPLC
			// 
			this.miPLC.Index = 1;
			this.miPLC.Text = "通信設定(&C)";
			this.miPLC.Click += new System.EventHandler(this.miPLC_Click);
			// 
			// miWindow
			// 
			this.miWindow.Index = 3;
			this.miWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miCloseAll});
			this.miWindow.Text = "ウィンドウ(&W)";
			this.miWindow.Popup += new System.EventHandler(this.miWindow_Popup);
			// 
			// miCloseAll
			// 
			this.miCloseAll.Index = 0;
			this.miCloseAll.Text = "全て閉じる(&L)";
			this.miCloseAll.Click += new System.EventHandler(this.miCloseAll_Click);
			// 
			// miHelp
			// 
			this.miHelp.Index = 4;
			this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miAbout,
            this.miHelpOpen});
			this.miHelp.Text = "ヘルプ(&H)";
			// 
			// miAbout
			// 
			this.miAbout.Index = 0;
			this.miAbout.Text = "バージョン情報(&A)";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// miHelpOpen
			// 
			this.miHelpOpen.Index = 1;
			this.miHelpOpen.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.miHelpOpen.Text = "ヘルプ(&H)";
			this.miHelpOpen.Click += new System.EventHandler(this.miHelpOpen_Click);
			// 
			// miDebug
			// 
			this.miDebug.Index = 5;
			this.miDebug.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miTest1});
			this.miDebug.Text = "Debug";
			this.miDebug.Visible = false;
			// 
			// miTest1
			// 
			this.miTest1.Index = 0;
			this.miTest1.Text = "Test1";
			this.miTest1.Click += new System.EventHandler(this.miTest1_Click);
			// 
			// PeterStatusBar
			// 
			this.PeterStatusBar.Location = new System.Drawing.Point(0, 619);
			this.PeterStatusBar.Name = "PeterStatusBar";
			this.PeterStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
			this.PeterStatusBar.ShowPanels = true;
			this.PeterStatusBar.Size = new System.Drawing.Size(968, 22);
			this.PeterStatusBar.TabIndex = 1;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel1.Width = 40;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			// 
			// pnlTrV
			// 
			this.pnlTrV.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlTrV.Location = new System.Drawing.Point(0, 0);
			this.pnlTrV.Name = "pnlTrV";
			this.pnlTrV.Size = new System.Drawing.Size(300, 619);
			this.pnlTrV.TabIndex = 6;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Location = new System.Drawing.Point(300, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 619);
			this.splitter1.TabIndex = 7;
			this.splitter1.TabStop = false;
			// 
			// timNotifyFileChange
			// 
			this.timNotifyFileChange.Enabled = true;
			this.timNotifyFileChange.Interval = 1000;
			this.timNotifyFileChange.Tick += new System.EventHandler(this.timNotifyFileChange_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(968, 641);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlTrV);
			this.Controls.Add(this.PeterStatusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.PeterMenu;
			this.Name = "MainForm";
			this.Text = "SXパラメータユーティリティ";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.MdiChildActivate += new System.EventHandler(this.MdiChildActivated);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//subroutine-overview
		//!アプリケーションのメイン エントリ ポイントです。
		[STAThread]
		static void Main()
		{
			// Runs the message loop with a single main form; closing it ends the application.
			Application.Run(new MainForm());
		}

		//subroutine-overview
		//!終了判定
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			//リソース文字列のロードに失敗したアプリケーションを終了する
			if (m_bQuit)
			{
				// Exiting from Load rather than from the constructor lets construction finish
				// before the application shuts down.
				Application.Exit();
			}
		}

		//subroutine-overview
		//!文字列リソースの読み込み
		private void LoadResourceStrings()
		{
			//メインウィンドウキャプション

			r_strCaption	= "SXパラメータユーティリティ ";
			// The window caption keeps a trailing space because SetWinCaption appends "[path]" to
			// it, while the message box caption has none.
			r_strMsgCaption	= "SXパラメータユーティリティ";

			//! 編集画面名
			r_strEditForm	= "(編集)";
			//! 調整画面名
			r_strTuningForm	= "(調整)";
			//! 新規
			r_strCreateNew	= "新規";

			//! 編集コンテキストメニュー
			r_strCMiEdit	= "編集(&E)";
			//! 調整コンテキストメニュー
			r_strCMiTune	= "調整(&T)";
			//! 保存(上書き)コンテキストメニュー
			r_strCMiSave	= "保存(&S)";
			//! 名前を付けて保存コンテキストメニュー
			r_strCMiSaveAs	= "名前を付けて保存(&A)";

			r_strErrLoadResourceString = "リソース文字列設定失敗";

			//エラー：指定したPOU名称のD300インスタンスがありません。
			r_strErrNoSuchInstance = "{0} という名前の {1} 形インスタンスは存在しません。";
			//エラー：コンパイルされていないリソースがあります。\r\nD300winプロジェクトファイルを再コンパイルしてください。
			r_strErrNoCompiledRes  = "コンパイルされていないリソースがあります。"
							+ "\r\n"
							+ "『逆コンパイル補助情報を作成する』オプションをONにして、"
							+ "D300winプロジェクトファイルを再コンパイルしてください。";
			//データ名、型、Index ： 指定したD300のデータ名、型、Indexは設定されていません。
			r_strErrNoSuchVariable = "{0} という名前の変数は、{1} に存在しません。";
			//\nData Name ： %s、型：%s、Index：%d
			r_strErrNoSuchDataDefNo = "DataDefNo {0} は、{1} に存在しません。";

			//ファイルを開く際に指定されたファイルが存在しません。
			r_strErrNoSuchFile = "ファイル{0}が、存在しません。\r\nファイル名が正しいかどうか確認してください。";
			//入出力ファイルを開く際に指定されたフォルダが存在しません。確認メッセージ
			r_strErrNoSuchDir  = "フォルダ{0}が、存在しません。\r\nフォルダ名が正しいかどうか確認してください。";
			//ローデータにあるPOU名称がプロジェクトファイルに存在しません。確認メッセージ
			r_strErrNoSuchPOU  = "{0} は、プロジェクト内に存在しません。\r\nインポートを取り消します。";
			//入出力ファイルを開く際に指定されたファイルが存在します。確認メッセージ
			r_strErrFileExists = "ファイル {0} は、既に存在します。\r\n置き換えますか？";

			//プロジェクトファイルを開くダイアログのタイトル
			r_strOpenPpj = "プロジェクトファイルを開く";
			//プロジェクトファイルに保存ダイアログのタイトル
			r_strSavePpj = "プロジェクトファイルに名前を付けて保存 [{0}]";
			//入出力対象プロジェクトのファイルを開くダイアログのタイトル
			r_strOpenMwt = "D300winプロジェクトファイルを選択してください";
			//CSV入力ファイルを開くダイアログのタイトル
			r_strOpenCSV = "インポートするファイルを選択してください";

			//プロジェクトファイルフィルタ
			r_strFilterPpj = "SXパラメータユーティリティ プロジェクトファイル (*.ppj)|*.ppj";
			//入出力対象プロジェクトのファイルフィルタ
			r_strFilterMwt = "D300winプロジェクトファイル (*.mwt)|*.mwt";
			//CSVファイルフィルタ
			r_strFilterCSV = "CSVファイル (*.CSV)|*.CSV";
			//調整画面ファイルCSVファイルフィルタ
			r_strFilterPtd = "調整画面設定ファイル (*.ptd)|*.ptd";

			r_strErrNoD300WFile		= "D300winプロジェクトファイル{0} が、見つかりません。";
			r_strErrNoSuchResource	= "リソース{0} が、見つかりません。" + "\r\n" + "プロジェクトファイルが正しいかどうか確認してください。";
			r_strErrWriteAll		= "下記のPOUで、書込みに失敗しました。詳細はログファイルを確認してください。";
			r_strErrSaveBeforeReconfig = "プロジェクトが未保存です。再構築を中止します。";
			r_strErrCommPLC			= "PLC通信エラーです。" + "\r\n" + "接続を確認してください。";
			r_strErrD300DataErr		= "D300winのデータが異常です。" + "\r\n" + "正しくコンパイルできているかどうか確認してください。";

			r_strMessMultipleResource	= "複数のリソースが存在します。" + "\r\n" + 
											"保存するリソースをツリー上で選択してください。";
			r_strMessStartExport		= "エクスポートを実行しますか？";
			r_strMessEndExport			= "エクスポートが完了しました。";
			r_strMessEndInport			= "インポートが完了しました。";
			r_strMessStartReadAll		= "一括読出を実行します。";
			r_strMessStartWriteAll		= "一括書込を実行します。";
			r_strMessQuerySave			= "プロジェクトを保存しますか？";
			r_strMessSaveBeforeReconfig	= "再構築の前に、プロジェクトを保存してください。" + "\r\n" +
											"再構築を中止する場合はキャンセルをクリックしてください。";
			r_strMessQueryReconfig		= "元になるD300winプロジェクトが変更されています。" + "\r\n" + "データを再構築しますか？";
			r_strMessSavePpjForPtd		= "プロジェクトファイルが存在しません。"
											+ "\r\n"
											+ "プロジェクトファイルを作成（保存）してください。"
											+ "\r\n"
											+ "プロジェクトファイルを作成しないと調整画面名を登録できません。";
			r_strMessStartWrite			= "書込を実行します。";

			//ログメッセージ
			//MainForm
			string[] aryStr = new string[16];

			// Counts failed Initialize calls. aryStr is reused: slot 0 always holds the caption,
			// later slots are overwritten per class, and the first argument tells how many leading
			// slots that call uses, so VarEnum gets slots 0 to 6.
			int iError = 0;

			aryStr[0] = r_strMsgCaption;
			aryStr[1] = "成功";
			aryStr[2] = "失敗";

			if (!OpLog.Initialize(3, aryStr))
			{
				iError ++;
			}

			// Slots 1 and 2 here hold comma-separated word lists.
			aryStr[1] = "有,有り,可,Y,YES,yes";
			aryStr[2] = "無,無し,不可,N,NO,no";
			if (!EnvSet.Initialize(3, aryStr))
			{
				iError ++;
			}

			aryStr[1] = "PLCへの書き込みができませんでした。";
			aryStr[2] = "PLCからの読み出しができませんでした。";
			aryStr[3] = "{0} を変更できませんでした。\r\n変更前 = {1}, 変更後（予定）= {2}, 変更後（実際）= {3}\r\n元の値に戻しますか？";
			aryStr[4] = "{0} の値を元に戻すことができませんでした。\r\n元の値 = {1}, 実際の値 = {2}";
			if (!SxInterface.Initialize(5, aryStr))
			{
				iError ++;
			}

			// IrLci and IrLdiList are given the same two slots.
			aryStr[1] = r_strErrNoCompiledRes;
			if (!IrLci.Initialize(2, aryStr))
			{
				iError ++;
			}

			//IrLdiListはいつ参照されているのかわからない→念のため設定しておく
			if (!IrLdiList.Initialize(2, aryStr))
			{
				iError ++;
			}

			// Slot 1 is a CSV header line ending in a line break.
			aryStr[1] = "N0,POU名称,インスタンス名,入出力,パラメータ名,パラメータ値,データタイプ,設定,説明,変更日時,調整画面\r\n";
			aryStr[2] = r_strErrNoCompiledRes;
			aryStr[3] = r_strErrNoSuchFile;
			aryStr[4] = r_strErrNoSuchDir;
			aryStr[5] = r_strErrNoSuchPOU;
			aryStr[6] = r_strErrFileExists;
			if (!VarEnum.Initialize(7, aryStr))
			{
				iError ++;
			}

			aryStr[1] = "{0} は、正しい {1} 形の値ではありません。";
			if (!VarTypes.Initialize(2, aryStr))
			{
				iError ++;
			}

			aryStr[1] = r_strErrNoSuchInstance;
			if (!SDIList.Initialize(2, aryStr))
			{
				iError ++;
			}

			aryStr[1] = "有";
			aryStr[2] = "無";
			aryStr[3] = r_strErrNoCompiledRes;
			aryStr[4] = r_strErrNoSuchVariable;
			aryStr[5] = r_strErrNoSuchDataDefNo;
			if (!VarInfList.Initialize(6, aryStr))
			{
				iError ++;
			}

			// A pipe-separated column list for EditorForm.
			aryStr[1] = "<No|^POU名称|インスタンス名|入出力|パラメータ名|設定値|データ形|設定|説明|変更日時|調整画面";
			aryStr[2] = r_strMessStartWrite;
			if (!EditorForm.Initialize(3, aryStr))
			{
				iError ++;
			}

			// Column list and dialog texts for TuningForm, filling fourteen slots.
			aryStr[1] = "ﾊﾟﾗﾒｰﾀ名|設定値|説明|ｸﾞﾗﾌNo";
			aryStr[2] = "データを保存しますか？";
			aryStr[3] = r_strFilterCSV;
			aryStr[4] = r_strFilterPtd;
			aryStr[5] = r_strErrFileExists;
			aryStr[6] = r_strErrNoSuchFile;
			aryStr[7] = "PLC通信エラーです。\r\n接続を確認後、起動ボタンを押してください。";
			aryStr[8] = "グラフ設定を変更すると、今まで収集したデータが失われます。\r\n"
						+ "グラフ設定変更前にデータを保存しますか？";
			aryStr[9] = r_strMessStartWrite;
			//調整画面名に無効文字が含まれているメッセージボックスメッセージ
			aryStr[10] = "調整画面名{0} は、ファイル名として無効な文字を含んでいます。";
			aryStr[11] = r_strErrNoSuchDir;
			aryStr[12] = "収集データ 名前を付けて保存";
			aryStr[13] = "調整画面設定 名前を付けて保存";
			if (!TuningForm.Initialize(14, aryStr))
			{
				iError ++;
			}

			//文字列の設定中にエラーがあった場合、エラーを表示して起動を終了する
			if (iError > 0)
			{
				// One combined error is shown however many classes failed, and m_bQuit makes
				// MainForm_Load end the application.
				MessageBox.Show(r_strErrLoadResourceString, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_bQuit = true;
			}
		}

		//subroutine-overview
		//! 終了通知応答
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The log is closed before the save prompt. e.Cancel is never set, so the form closes
			// whatever answer is given.
			m_Log.CloseLogFile();
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			CheckSaved();
		}

		////////////////////////////////////////////////////////////////
		//
		//ログファイルをスイッチする
		//
		//【機能】
		//pptファイル名から、ログフォルダを作成して、ログファイルをスイッチする。
		//
		//【インターフェース】
		//戻り値		：
		//    なし
		//引数  	：
		//string strPath	：パスを含んだpptファイル名
		//
		////////////////////////////////////////////////////////////////
		private void SwitchLogFile(string strPath)
		{
			// An open log is closed first; MakeLogDirectory then prepares the log folder from the
			// project path.
			if (m_Log.Opened)
			{
				m_Log.CloseLogFile();
			}
			m_Log.MakeLogDirectory(strPath);
		}

		//////////////////////
		//    ツリー作成    //
		//////////////////////

		//subroutine-overview
		//!プロジェクトツリー生成
		private void MakePrjTree()
		{
			// The context menu starts empty and is refilled by CheckTvSelect for each selected
			// node type.
			m_treePrj = new PrjTreeView(this);
			m_treePrj.Parent = this.pnlTrV;
			m_treePrj.Dock = DockStyle.Fill;
			m_treePrj.MouseDown += new MouseEventHandler(m_treePrj_MouseDown);
			m_treePrj.AfterSelect += new TreeViewEventHandler(m_treePrj_AfterSelect);
			m_treePrj.AfterExpand += new TreeViewEventHandler(m_treePrj_AfterExpand);
			m_treePrj.AfterCollapse += new TreeViewEventHandler(m_treePrj_AfterCollapse);

			m_TreeEh_Edit	= new EventHandler(m_treePrj_OpenEditForm);
			m_TreeEh_Tune	= new EventHandler(m_treePrj_OpenTuneForm);
			m_TreeEh_Save	= new EventHandler(this.miSave_Click);
			m_TreeEh_SaveAs	= new EventHandler(this.miSaveAs_Click);

			m_treePrj.ContextMenu = new ContextMenu();
		}

		//subroutine-overview
		//! ノードが選ばれたらアイコン表示変更
		private void m_treePrj_AfterSelect(object obj, TreeViewEventArgs tvea)
		{
			// Keyboard or programmatic selection changes also rebuild the context menu and may
			// switch the active resource.
			m_tnSelect = (PrjTreeNode)tvea.Node;
			CheckTvSelect();
		}

		//subroutine-overview
		//! ノードが開いたらアイコン表示変更
		private void m_treePrj_AfterExpand(object obj, TreeViewEventArgs tvea)
		{
			// Image index pairs are 0 closed / 1 open for ROOT, CONFIG and RES nodes and 2 / 3 for
			// TASK nodes; other node types keep their icons.
			PrjTreeNode	tn = (PrjTreeNode)tvea.Node;
			if ("ROOT" == tn.NodeType || "CONFIG" == tn.NodeType || "RES" == tn.NodeType)
			{
				tn.ImageIndex = 1;
				tn.SelectedImageIndex = 1;
				return;
			}
			if ("TASK" == tn.NodeType)
			{
				tn.ImageIndex = 3;
				tn.SelectedImageIndex = 3;
				return;
			}
		}

		//subroutine-overview
		//! ノードが閉じたらアイコン表示変更
		private void m_treePrj_AfterCollapse(object obj, TreeViewEventArgs tvea)
		{
			// Mirror of the expand handler, putting back the closed icons 0 and 2.
			PrjTreeNode	tn = (PrjTreeNode)tvea.Node;
			if ("ROOT" == tn.NodeType || "CONFIG" == tn.NodeType || "RES" == tn.NodeType)
			{
				tn.ImageIndex = 0;
				tn.SelectedImageIndex = 0;
				return;
			}
			if ("TASK" == tn.NodeType)
			{
				tn.ImageIndex = 2;
				tn.SelectedImageIndex = 2;
				return;
			}
		}

		//subroutine-overview
		//! マウスダウンでも選択ノードを更新
		private void m_treePrj_MouseDown(object sender, MouseEventArgs e)
		{
			// Any mouse press over a node selects it, so the context menu is rebuilt for the node
			// under the pointer; a press on empty space changes nothing.
			PrjTreeNode	tn = (PrjTreeNode)m_treePrj.GetNodeAt(e.X, e.Y);
			if (null == tn)
			{
				return;
			}
			m_tnSelect = tn;
			CheckTvSelect();
		}

		/// <summary>
		/// Setting SelectedNode can raise AfterSelect, which calls this method again; because the
		/// menu is cleared first, the repeated pass still leaves one set of items.
		/// </summary>
		private void CheckTvSelect()
		{
			m_treePrj.SelectedNode = (TreeNode)m_tnSelect;
			string nodeType = m_tnSelect.NodeType;
			((Menu)m_treePrj.ContextMenu).MenuItems.Clear();
			switch(nodeType)
			{
				case "FB":
				case "PROG":
					// Nodes drawn in GrayText get no menu entries at all.
					if (SystemColors.GrayText != m_tnSelect.ForeColor)
					{
						((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiEdit, m_TreeEh_Edit);
					}
					break;
				case "INSTANCE":
					if (SystemColors.GrayText != m_tnSelect.ForeColor)
					{
						((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiEdit, m_TreeEh_Edit);
						((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiTune, m_TreeEh_Tune);
					}
					break;
				case "RES":
					// Remembering the resource name here is what lets Save As name and save that
					// resource when several exist.
					m_strRes = m_tnSelect.Text;
					// Plain Save is offered only when the tree holds a single resource, while Save
					// As is always offered for a RES node.
					if (1 == m_treePrj.ResourceCount)
					{
						((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiSave, m_TreeEh_Save);
					}
					((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiSaveAs, m_TreeEh_SaveAs);
					break;
				case "GLOBALVAR":
					if (SystemColors.GrayText != m_tnSelect.ForeColor)
					{
						((Menu)m_treePrj.ContextMenu).MenuItems.Add(r_strCMiEdit, m_TreeEh_Edit);
					}
					break;
				default:
					break;
			}
			// Runs after the menu is built so that m_VarEnum and the POU menu follow the resource
			// that owns the selected node.
			GetVarENum();
		}

		private void m_treePrj_OpenEditForm(object obj, EventArgs ea)
		{
			// For an INSTANCE node the parent's text is used as the POU name, so Edit opens the
			// POU's editor rather than one per instance.
			PrjTreeNode	tn = m_tnSelect;
			if ("INSTANCE" == tn.NodeType)
			{
				tn = (PrjTreeNode)tn.Parent;
			}
			SDIList listSDI = m_VarEnum.GetSDIList(tn.Text);
			CreateEdForm(listSDI);
		}
		
		private void m_treePrj_OpenTuneForm(object obj, EventArgs ea)
		{
			//m_tnSelectは、"INSTANCE"
			PrjTreeNode	tnParent	= (PrjTreeNode)(m_tnSelect.Parent);
			//親ノードの名前からSDIリストを取得
			SDIList	listSDI	= m_VarEnum.GetSDIList(tnParent.Text);
			// The instance entry is looked up by the selected node's text.
			VarInfList	lstVarInf = listSDI.GetItemByInstanceName(m_tnSelect.Text);
			MakeTuningForm(lstVarInf );
		}

		///////////////////
		//    ツリー終   //
		///////////////////

		private void miFile_Select(object sender, System.EventArgs e)
		{
			// Items that need one resource stay disabled when the tree holds several; Rebuild also
			// needs a saved project.
			miClose.Enabled = m_bDataLoaded;
			miSaveAs.Enabled = m_bDataLoaded;
			miSave.Enabled = m_bDataLoaded && (1 == m_treePrj.ResourceCount);
			miExport.Enabled = m_bDataLoaded && (1 == m_treePrj.ResourceCount);
			miInport.Enabled = m_bDataLoaded && (1 == m_treePrj.ResourceCount);
			miReconfig.Enabled = m_bDataLoaded && m_bDataSaved && (1 == m_treePrj.ResourceCount);
		}

		////////////////////////////////////////////////////////////////
		//
		//ウインドウキャプションを設定する
		//
		//【機能】
		//"SXパラメータユーティリティ [", ppjファイル名 + "]" 形式に設定する
		//
		//【インターフェース】
		//戻り値		:
		//    なし
		//
		//引数  	:
		//strCaption : ウインドウキャプションに使う文字列
		//
		////////////////////////////////////////////////////////////////
		private void SetWinCaption(string strCaption)
		{
			// For example a path C:\a.ppj gives the caption prefix, then "[C:\a.ppj]".
			Text = r_strCaption + "[" + strCaption + "]";
		}

		//subroutine-overview
		//! 新規ファイル処理
		private void miNew_Click(object sender, System.EventArgs e)
		{
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			CheckSaved();
			//入出力対象プロジェクトファイルを開くダイアログの表示を決定
			openFileDialog1.Title = r_strOpenMwt;
			//開くファイルのフィルタは、入出力対象プロジェクトの拡張子(*.mwt)
			openFileDialog1.Filter = r_strFilterMwt;
			//ファイルフィルタ名を最初に表示する
			openFileDialog1.FilterIndex = 1;
			//初期ファイル名を未設定にする
			openFileDialog1.FileName = "";
			// The prompt to save the current project comes before this dialog, so cancelling the
			// dialog keeps the current project open.
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.InitialDirectory = m_EnvSet.D300WinFolder;
			if (DialogResult.OK == openFileDialog1.ShowDialog())
			{
				// Child windows are closed only after a file is chosen; a missing file then leaves
				// the project as it was, but with its windows closed.
				CloseAllWindows();

				string	strSelectedFilePath	= openFileDialog1.FileName;
				FileInfo	fi = new FileInfo(strSelectedFilePath);
				if (fi.Exists)
				{
					// PrjRoot must hold the .mwt path before MakeNewTree reads it.
					m_treePrj.PrjRoot = fi.FullName;
					Cursor crs = this.Cursor;
					this.Cursor = Cursors.WaitCursor;
					// Fresh environment and connection settings replace those of the previous
					// project.
					m_EnvSet = new EnvSet();		//環境設定
					m_frmSx  = new SxSettingForm();		//接続設定

					if (m_treePrj.MakeNewTree())
					{
						//POUの表示設定をリセット
						m_EnvSet.ResetPOUSection();
						//ツリーのアイコンを作る
						m_treePrj.UpdateNodeStatus(null);

						// A new tree starts on its default resource, and m_VarEnum and the POU
						// menu follow it.
						m_VarEnum = m_treePrj.DefaultResource;
						m_strRes = m_treePrj.GetResourceNodeText();
						MakeEditWindowMenu();
						m_bDataLoaded = true;
						m_EnvSet.PrjLoaded = m_bDataLoaded;
						m_bDataSaved = false;
						m_treePrj.ExpandAll();
						EnableFsWatch();

						// Clearing the path makes the Save As call below, and any later Save, ask
						// for a file name.
						m_tnSelect	= null;
						m_strPrjPath = null;
						SetWinCaption(r_strCreateNew);

						// Save As is opened at once; if the user cancels it, the project stays
						// unsaved with no path.
						miSaveAs_Click(sender, e);	//名前を付けて保存
					}
					else
					{
						MessageBox.Show(r_strErrD300DataErr, r_strMsgCaption,
						   MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// The wait cursor is restored on both the success and the error branch.
					this.Cursor = crs;
				}
			}
		}

		//subroutine-overview
		//!開く
		private void miOpen_Click(object sender, System.EventArgs e)
		{
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			CheckSaved();
			//プロジェクトファイルを開くダイアログの表示を決定
			openFileDialog1.Title = r_strOpenPpj;
			//開くファイルのフィルタは、プロジェクトの拡張子(*.ppj)
			openFileDialog1.Filter = r_strFilterPpj;
			//ファイルフィルタ名を最初に表示する
			openFileDialog1.FilterIndex = 1;
			//ダイアログ初期位置
			openFileDialog1.InitialDirectory = m_EnvSet.D300WinFolder;
			//初期ファイル名を未設定にする
			openFileDialog1.FileName = "";
			// The tree is cleared and windows are closed only after the user confirms a file.
			openFileDialog1.RestoreDirectory = true;
			if (DialogResult.OK == openFileDialog1.ShowDialog())
			{
				m_treePrj.Nodes.Clear();
				CloseAllWindows();
				m_strPrjPath = openFileDialog1.FileName;
				m_strOpenDir = Path.GetDirectoryName(m_strPrjPath);

				// Each open starts from a new VarEnum and fresh settings, which OpenProject fills
				// from the .ppj.
				m_VarEnum = new VarEnum(this);
				m_EnvSet = new EnvSet();					//環境設定
				m_frmSx  = new SxSettingForm();		//接続設定

				if ( !m_VarEnum.OpenProject(m_strPrjPath, m_treePrj ) )
				{
					// On failure the project counts as not loaded and the POU menu is emptied, but
					// the tree steps after the branch still run.
					m_bDataLoaded = false;
					m_EnvSet.PrjLoaded = m_bDataLoaded;
					m_bDataSaved = false;
					m_strPrjPath = null;
					miSelectFB.MenuItems.Clear();
				}
				else
				{
					//設定を反映して再接続
					m_SxIf.Reconnect();
					m_bDataLoaded = true;
					m_EnvSet.PrjLoaded = m_bDataLoaded;
					m_bDataSaved = true;
					MakeEditWindowMenu();
					m_strRes = m_treePrj.GetResourceNodeText();
					SetWinCaption(openFileDialog1.FileName);
					SwitchLogFile(m_strPrjPath);
					//入出力対象ファイル更新日の確認
					if (!CheckIfFileTimeChanged())
					{
						miClose_Click(null, null);
						return;
					}
					EnableFsWatch();
				}

				// A loaded .ppj always holds a single resource.
				m_treePrj.ResourceCount = 1;
				m_treePrj.UpdateNodeStatus(m_VarEnum);
				m_treePrj.ExpandAll();
			}
		}

		//subroutine-overview
		//!リオープン
		private void ReOpen(string strPath)
		{
			// Reloads a saved .ppj without a dialog, a timestamp check or new environment
			// settings; it is used after a rebuild.
			m_strPrjPath = strPath;
			m_treePrj.Nodes.Clear();
			CloseAllWindows();
			m_strOpenDir = Path.GetDirectoryName(m_strPrjPath);

			m_VarEnum = new VarEnum(this);

			if ( m_VarEnum.OpenProject(m_strPrjPath, m_treePrj ) )
			{
				m_bDataLoaded = true;
				m_EnvSet.PrjLoaded = m_bDataLoaded;
				m_bDataSaved = true;
				MakeEditWindowMenu();
				m_strRes = m_treePrj.GetResourceNodeText();
				SetWinCaption(openFileDialog1.FileName);
				SwitchLogFile(m_strPrjPath);
				EnableFsWatch();
			}
			m_treePrj.UpdateNodeStatus(m_VarEnum);
			m_treePrj.ExpandAll();
		}

		/// <summary>
		/// CheckSaved2 offers to save or cancel, then CheckSaved3 stops the rebuild if the project
		/// is still unsaved, for example when Save As was cancelled.
		/// </summary>
		private void miReconfig_Click(object sender, System.EventArgs e)
		{
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			if (!CheckSaved2())
			{
				return;
			}
			if (!CheckSaved3())
			{
				return;
			}
			//プロジェクトをクローズ
			string sPath = m_VarEnum.D300WinResourcePath;
			// D300WinResourcePath ends in "\", so five cuts drop the empty tail and then four
			// folder levels. For example, "D:\P\Prj\C\R\S\" becomes "D:\P\Prj", and the project
			// file looked for is "D:\P\Prj.mwt". Either separator counts, as the folders of a path
			// read on Linux end in "/".
			int	iEndIndex = 0;
			//mwtまでのパスを作る
			for (int iLoop = 0; iLoop < 5; iLoop ++)
			{
				// A path with fewer than five separators makes LastIndexOfAny return -1, and
				// Substring then throws.
				iEndIndex = sPath.LastIndexOfAny(new char[] { '\\', '/' });
				sPath = sPath.Substring(0, iEndIndex);
			}
			// Windows are closed before the checks below, so even a failed rebuild leaves no child
			// windows open.
			CloseAllWindows();

			string strMwtPath = sPath + @".mwt";
			FileInfo	fi = new FileInfo(strMwtPath);
			if (!fi.Exists)
			{
				string strErr = string.Format(r_strErrNoD300WFile, strMwtPath);
				MessageBox.Show(strErr, r_strMsgCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//プロジェクトフルパスをセット
			m_treePrj.PrjRoot = fi.FullName;

			// The current resource name is read before any nodes are replaced; it picks the
			// matching resource in the new tree.
			string strCurRes = m_treePrj.GetResourceNodeText();
			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			//プロジェクトツリーを作成
			PrjTreeView	treePrj = new PrjTreeView(this);
			treePrj.PrjRoot = fi.FullName;
			PrjTreeNode	tnMwt = treePrj.MakeTreeNodes();
			if (null != tnMwt)
			{
				// Depth-first search of the new tree for a RES node with the same name.
				VarEnum	VarE = FindVarEnum(tnMwt, strCurRes);
				if (null == VarE)
				{
					string strErr = string.Format(r_strErrNoSuchResource, strCurRes);
					MessageBox.Show(strErr, r_strMsgCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					//再構築を実行
					VarE.Reconfigurate(m_VarEnum);
					m_treePrj.ResourceCount = treePrj.ResourceCount;
					// The new nodes replace the displayed ones and the new data becomes current,
					// then it is saved to the existing path and reloaded through ReOpen.
					m_treePrj.AttachNodes(tnMwt);
					m_treePrj.ExpandAll();
					m_VarEnum = VarE;
					//保存
					miSave_Click(sender, e);
					m_treePrj.ResourceCount = 1;
					ReOpen(m_strPrjPath);
				}
			}
			else
			{
				MessageBox.Show(r_strErrD300DataErr, r_strMsgCaption,
				   MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Restores the cursor for the search, error and success paths alike.
			this.Cursor = crs;
		}

		//subroutine-overview
		//!閉じる
		private void miClose_Click(object sender, System.EventArgs e)
		{
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			CheckSaved();
			// The prompt above may save first; afterwards the project counts as closed and the
			// tree and POU menu are emptied.
			m_bDataLoaded = false;
			m_EnvSet.PrjLoaded = m_bDataLoaded;
			m_bDataSaved = false;
			CloseAllWindows();
			m_treePrj.DeleteTree();
			miSelectFB.MenuItems.Clear();
		}

		//subroutine-overview
		//! 上書き保存
		private void miSave_Click(object sender, System.EventArgs e)
		{
			// A project created with New and never named has no path yet, so Save turns into Save
			// As.
			if (null == m_strPrjPath)
			{
				miSaveAs_Click(sender, e);
				return;
			}
			// Saves the current resource, named by m_strRes, to the known path and clears every
			// unsaved marker.
			m_VarEnum.SaveProject(m_strPrjPath, m_strRes, m_treePrj);
			m_bDataSaved = true;
			m_bPrjModified = false;
			m_EnvSet.EnvChanged = false;
			SwitchLogFile(m_strPrjPath);
		}

		//subroutine-overview
		//! 名前を付けて保存
		private void miSaveAs_Click(object sender, System.EventArgs e)
		{
			// With several resources a RES node must be selected, because m_strRes comes from the
			// node CheckTvSelect saw last.
			if (1 < m_treePrj.ResourceCount)
			{
				if ( !IfResNodeSelected())
				{
					MessageBox.Show(r_strMessMultipleResource, r_strMsgCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			//プロジェクトファイルを作成するダイアログの表示を設定
			saveFileDialog1.Title = string.Format(r_strSavePpj,m_strRes);
			//作成するファイルのフィルタはプロジェクトファイルの拡張子(*.ppj)
			saveFileDialog1.Filter = r_strFilterPpj;
			//ファイルフィルタ名を最初に表示する
			saveFileDialog1.FilterIndex = 1;
			//初期ファイル名を未設定にする
			saveFileDialog1.FileName = "";
			//ダイアログ初期位置設定
			saveFileDialog1.InitialDirectory = m_EnvSet.D300WinFolder;
			// OverwritePrompt asks before replacing an existing .ppj, and AddExtension appends the
			// filter's extension when none is typed.
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.AddExtension = true;
			if (DialogResult.OK == saveFileDialog1.ShowDialog())
			{
				string strFile = saveFileDialog1.FileName;
				m_strOpenDir = Path.GetDirectoryName(strFile);
				// After writing, the caption, the log folder, the stored path and the watched
				// folder all switch to the new file.
				m_VarEnum.SaveProject( strFile, m_strRes, m_treePrj);
				m_bDataSaved = true;
				m_bPrjModified = false;
				m_EnvSet.EnvChanged = false;
				SetWinCaption(saveFileDialog1.FileName);
				SwitchLogFile(strFile);
				m_strPrjPath = strFile;
				EnableFsWatch();
				m_bPrjModified = false;
			}
		}

		//subroutine-overview
		//! ファイルのエクスポート処理
		private void miExport_Click(object sender, System.EventArgs e)
		{
			// Asks before exporting; No returns at once.
			DialogResult iInport = MessageBox.Show(r_strMessStartExport, r_strMsgCaption,
													MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if (DialogResult.No == iInport)
			{
				return;
			}

			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			// Only success gets a message here; on false the form shows nothing.
			bool bSuccess = m_VarEnum.Export();

			if (bSuccess)
			{
				MessageBox.Show(r_strMessEndExport, r_strMsgCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			this.Cursor = crs;
		}

		//subroutine-overview
		//! ファイルのインポート処理
		private void miInport_Click(object sender, System.EventArgs e)
		{
			//入力対象ファイルを開くダイアログの表示を決定
			openFileDialog1.Title = r_strOpenCSV;
			//開くファイルのフィルタは、入出力対象の拡張子（*.CSV）
			openFileDialog1.Filter = r_strFilterCSV;
			//ファイルフィルタ名を最初に表示する
			openFileDialog1.FilterIndex = 1;
			//初期ファイル名を未設定にする
			openFileDialog1.FileName = "";
			// Import starts in the parameter folder, not the D300win folder used for projects.
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.InitialDirectory = m_EnvSet.ParamFolder;
			//OKボタンをクリックしたら
			if (DialogResult.OK == openFileDialog1.ShowDialog())
			{
				//カーソル状態をキープ
				Cursor crs = this.Cursor;
				this.Cursor = Cursors.WaitCursor;

				//現在編集してるのウインドウを閉じる
				CloseAllWindows();

				string strPath = openFileDialog1.FileName;

				//インポートファイルのPOU名称はプロジェクトに存在し、メッセージに表示すること。
				//1つでも、lciに存在しないものがあったらアラートをを行う。
				bool	bOut	= m_VarEnum.Inport(strPath);

				m_bDataSaved = false;
				m_treePrj.UpdateNodeStatus(m_VarEnum);
				MakeEditWindowMenu();

				if (bOut)
				{
					MessageBox.Show(r_strMessEndInport, r_strMsgCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				//カーソル状態をキープから戻す
				this.Cursor = crs;
			}
		}

		//subroutine-overview
		//!終了メニュー処理
		private void miExit_Click(object sender, System.EventArgs e)
		{
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			CheckSaved();
			//アプリケーションの終了
			this.Close();
		}

		//subroutine-overview
		//!フォルダ設定
		private void miFolder_Click(object sender, System.EventArgs e)
		{
			// Modal settings dialog owned by this window, given the current environment object.
			EnvForm frmEnv = new EnvForm(m_EnvSet);
			frmEnv.ShowDialog(this);
		}

		//subroutine-overview
		//!PLC通信設定
		private void miPLC_Click(object sender, System.EventArgs e)
		{
			// The save-to-project option is copied into the dialog before it opens; OK marks the
			// environment changed, which CheckSaved counts as a project change when that option is
			// on, and reconnects.
			m_frmSx.EnvSaveToPrj = m_EnvSet.EnvSaveToPrj;
			DialogResult iResult = m_frmSx.ShowDialog(this);
			if (DialogResult.OK == iResult)
			{
				m_EnvSet.EnvChanged = true;
				m_SxIf.Reconnect();
			}
		}

		private void miEdit_Select(object sender, System.EventArgs e)
		{
			// Read All and Write All share the enabled state of POU selection: a non-empty POU
			// menu and a single resource.
			miSelectFB.Enabled = (0 < miSelectFB.MenuItems.Count && 1 == m_treePrj.ResourceCount);
            miReadAll.Enabled = miSelectFB.Enabled;
			miWriteAll.Enabled = miSelectFB.Enabled;
		}

		//subroutine-overview
		//! POU選択サブメニュー押下の処理：対応する編集画面を開く
		private void miSelectFBSubMenu_Click(object sender, System.EventArgs ea)
		{
			//クリックしたメニュー項目の表示名からPOU名称を取り出す
			MenuItem	mi = (MenuItem)sender;
			// Menu texts are built by MakeEditWindowMenu as "&n name", so the text after the first
			// space is the POU name; "&3 FB_A" gives "FB_A".
			string	strTitle = mi.Text;

			SDIList	listSDI = m_VarEnum.GetSDIList(strTitle.Substring(strTitle.IndexOf(' ') + 1));
			CreateEdForm(listSDI);
		}

		/// <summary>
		/// Asks first, then reads every visible item of every displayed POU from the PLC, one SDI
		/// list at a time.
		/// </summary>
		private void miReadAll_Click(object sender, System.EventArgs e)
		{
			DialogResult	ret = MessageBox.Show(r_strMessStartReadAll,
				r_strMsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
			if (DialogResult.Cancel == ret)
			{
				return;
			}
			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			int iLen;
			// m_listSCI holds one entry per POU, and GetSDIList by index returns that POU's list
			// of items.
			int iCount = m_VarEnum.m_listSCI.Count;
			VarInfList	lstVarInf;
			for (int iLoop = 0; iLoop < iCount; iLoop ++)
			{
				SDIList	listSDI = m_VarEnum.GetSDIList(iLoop);
				iLen = listSDI.Count;
				for (int sndLoop = 0; sndLoop < iLen; sndLoop ++)
				{
					lstVarInf = (VarInfList)listSDI[sndLoop];
					if (lstVarInf.Visible && m_EnvSet.PouDisplayed(listSDI.FBName))
					{
						//PLC読み出し
						if (!XferRead(lstVarInf))
						{
							this.Cursor = crs;
							return;
						}
					}
				}
				EditorForm edWin;
				// An open editor for the POU is refreshed after its items are read, even when none
				// of them passed the filter.
				edWin = (EditorForm)this.FindForm("ZentaVo.EditorForm", listSDI.FBName );
				if (null != edWin)
				{
					edWin.Update(listSDI);
				}
			}
			this.Cursor = crs;
		}

		/// <summary>
		/// Asks first, then writes and validates every visible item of every displayed POU,
		/// gathering failures into one dialog.
		/// </summary>
		private void miWriteAll_Click(object sender, System.EventArgs e)
		{
			DialogResult	ret = MessageBox.Show(r_strMessStartWriteAll,
				r_strMsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
			if (DialogResult.Cancel == ret)
			{
				return;
			}
			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			WriteAllFailed dlgFail = new WriteAllFailed();
			dlgFail.Title = r_strErrWriteAll;
			bool	bOut = false;
			
			int iLen;
			int iCount = m_VarEnum.m_listSCI.Count;
			VarInfList	lstVarInf;
			for (int iLoop = 0; iLoop < iCount; iLoop ++)
			{
				SDIList	listSDI = m_VarEnum.GetSDIList(iLoop);
				iLen = listSDI.Count;
				for (int sndLoop = 0; sndLoop < iLen; sndLoop ++)
				{
					lstVarInf = (VarInfList)listSDI[sndLoop];
					if (lstVarInf.Visible && m_EnvSet.PouDisplayed(listSDI.FBName))
					{
						// A negative result stops the run at once without the failure dialog; a
						// positive result records the POU name and continues; zero counts as
						// success.
						int iWriteResult = m_SxIf.WriteValidate(lstVarInf, true);
						//検証エラー
						if (0 > iWriteResult)
						{
							this.Cursor = crs;
							return;
						}
						//書き込みエラー
						if (0 < iWriteResult)
						{
							bOut = true;
							dlgFail.SetItem(lstVarInf.FBName);
						}
					}
				}
			}
			this.Cursor = crs;
			// The failure list appears only after the loop and only if some write failed.
			if (bOut)
			{
				dlgFail.ShowDialog(this);
			}
		}

		/// <summary>
		/// The Window menu is rebuilt on each opening; the designer items before
		/// m_iWindowMenuItemsCountInitial stay, and every entry added by an earlier opening is
		/// removed first.
		/// </summary>
		private void miWindow_Popup(object sender, System.EventArgs e)
		{
			miCloseAll.Enabled = (this.MdiChildren.Length > 0);

			//ウィンドウメニューのアイテム数を、実際の子供アイテム数へ更新する
			int count = miWindow.MenuItems.Count;
			//更新する必要がある
			while (count > m_iWindowMenuItemsCountInitial)
			{
				miWindow.MenuItems.RemoveAt(m_iWindowMenuItemsCountInitial);
				count = miWindow.MenuItems.Count;
			}

			if (this.MdiChildren.Length > 0)
			{
				EventHandler eh = new EventHandler(this.MdiChild_Click);
				// A separator and then one entry per child, numbered from 1, with the editor or
				// tuning suffix chosen by the child's Name; any name other than EditorForm gets
				// the tuning suffix.
				miWindow.MenuItems.Add("-");
				for (int i = 0; i < this.MdiChildren.Length; i ++)
				{
					int j = i + 1;
					string strType
						= ("EditorForm" == this.MdiChildren[i].Name) ? r_strEditForm : r_strTuningForm;
					string title = "&" + j + " " + this.MdiChildren[i].Text + strType;
					miWindow.MenuItems.Add(title, eh);
				}
			}
		}

		private void miCloseAll_Click(object sender, System.EventArgs e)
		{
			CloseAllWindows();
		}

		//マルチドキュメントの名前を押された処理
		private void MdiChild_Click(object sender, System.EventArgs e)
		{
			//クリックしたメニュー項目のインデックスを返す
			MenuItem mi = (MenuItem)sender;
			// Maps the clicked entry back to a child window by its position in the Window menu.
			int index = mi.Index;
			//アクティブにするFORMを決定する
			int vpos = index - (m_iWindowMenuItemsCountInitial + 1);
			this.MdiChildren[vpos].Activate();	//アクティブにする
			//最小化からの状態から戻す
			this.MdiChildren[vpos].WindowState = FormWindowState.Normal;
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			AboutForm	frmAbout = new AboutForm();
			frmAbout.SetVersion(m_strVersion);
			frmAbout.ShowDialog(this);
		}

		/// <summary>
		/// The help file is given by a bare file name with no folder.
		/// </summary>
		private void miHelpOpen_Click(object sender, System.EventArgs e)
		{
			//chmファイルの名前を指定する
			string	helpFile = "ZentaVo.chm";

			//ヘルプファイルを表示する
			Help.ShowHelp(this, helpFile);
		}

		private void miTest1_Click(object sender, System.EventArgs e)
		{
		}

		//subroutine-overview
		//! MDIにあるFORMがアクティブになったことを通知されたときの処理 
		private void MdiChildActivated(object sender, System.EventArgs e)
		{
			//最後のMDIが閉じられた
			if (null == ActiveMdiChild)
			{
				// When the last child closes ActiveMdiChild is null and the text is cleared;
				// otherwise it mirrors the active child's title.
				PeterStatusBar.Text = "";
				return;
			}
			PeterStatusBar.Text = ActiveMdiChild.Text;
		}

		//subroutine-overview
		//! Treeビュー表示／非表示ボタンのクリックイベント
		private void	btnTrVShrink_Click(object sender, System.EventArgs e)
		{
			// Shrinking keeps a 20-pixel strip and stores the old width; the next click restores
			// that width and the button text shows which action comes next.
			if (!m_bTrvShrinked)
			{//表示状態からクリック
				m_iTrVWidth		= pnlTrV.Width;
				pnlTrV.Width	= 20;
				m_bTrvShrinked	= true;
				btnTrVShrink.Text	= "+";
			}
			else
			{//非表示状態からクリック
				pnlTrV.Width	= m_iTrVWidth;
				m_bTrvShrinked	= false;
				btnTrVShrink.Text	= "-";
			}
			//フォーカス設定
			pnlTrV.Focus();
		}

		// Eventハンドラ　一定間隔ごとにファイル変更情報を確認する
		private void timNotifyFileChange_Tick(object sender, System.EventArgs e)
		{
			// FileSystemWatcher events arrive off the UI thread, so OnFileChanged only stores the
			// change type and this UI timer does the checking.
			if (0 != m_enFileChanged)
			{
				//一度タイマを停止してから更新、完了後に再開
				timNotifyFileChange.Enabled = false;
				// The timer stays off while the check may show a dialog and run a rebuild, so
				// ticks cannot re-enter; the flag is cleared afterwards, so changes made during
				// the check are dropped.
				CheckIfFileTimeChanged();
				m_enFileChanged = (System.IO.WatcherChangeTypes)0;
				timNotifyFileChange.Enabled = true;
			}
		}

		//チェンジ通知メソッド
		private void OnFileChanged(object source, System.IO.FileSystemEventArgs e)
		{
			// Only the last change type is kept; any non-zero value triggers one check on the next
			// tick.
			m_enFileChanged = e.ChangeType;
		}

		//subroutine-overview
		//! 編集ウィンドウを作る 
		public EditorForm CreateEdForm(SDIList listSDI)
		{
			// Only one editor exists per POU: an existing window whose title equals FBName is
			// restored and activated instead of opening another.
			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			Form	edWin;
			edWin = FindForm("ZentaVo.EditorForm", listSDI.FBName );
			if (null != edWin)
			{
				//フォームをアクティブにする
				edWin.Activate();
				//最小化からの状態から戻す
				edWin.WindowState = FormWindowState.Normal;
				this.Cursor = crs;
				return null;
			}
			EditorForm	edForm = new EditorForm(this, listSDI);
			edForm.MdiParent = this;
			edForm.Show();
			this.Cursor = crs;
			return null;
		}

		//編集ウィンドーメニュー作成
		//
		private void MakeEditWindowMenu()
		{
			// Two passes with the same filter, visible and displayed POUs, first count the entries
			// so the array is sized exactly, then fill it.
			int	iLen = m_VarEnum.m_listSCI.Count;

			//表示すべき数を求める
			int	iCount = 0;
			int	idx;
			SDIList	listSDI;
			for (idx = 0; idx < iLen; idx ++)
			{
				listSDI = (SDIList)m_VarEnum.GetSDIList((string)m_VarEnum.m_listSCI[idx]);
				if ( !listSDI.Visible )
				{
					continue;
				}

				if (this.m_EnvSet.PouDisplayed(listSDI.FBName))
				{
					iCount ++;
				}
			}

			m_miEditWindow = new MenuItem[iCount];
			EventHandler eh = new EventHandler(this.miSelectFBSubMenu_Click);
			
			int	iIdx = 0;
			for (idx = 0; idx < iLen; idx ++)
			{
				listSDI = (SDIList)m_VarEnum.GetSDIList((string)m_VarEnum.m_listSCI[idx]);
				if ( !listSDI.Visible )
				{
					continue;
				}

				if (this.m_EnvSet.PouDisplayed(listSDI.FBName))
				{
					// The number comes from the POU's position in m_listSCI, not in the menu, so
					// hidden POUs leave gaps: A, B, C with B hidden give "&1 A" and "&3 C".
					int lpos = idx;
					lpos ++;
					string title = "&" + lpos + " "
									+ listSDI.FBName;
					m_miEditWindow[iIdx++] = new MenuItem(title, eh);
				}
			}

			//作成した要素をMENUに追加
			miSelectFB.MenuItems.Clear();
			// The submenu is cleared before the new items are added, so entries are never
			// duplicated.
			miSelectFB.MenuItems.AddRange(m_miEditWindow);
		}


		////////////////////////////////////////////////////////////////
		//
		// 調整ウィンドウを作る
		//
		//【機能】
		//  １．  一度作った調整ウィンドウはもう一度作らない処理を追加
		//
		//    既にある場合は、今ある奴をアクティブにしてreturnする。
		//  ２．  新規に作った場合は、作った画面を返す。
		//
		//【インターフェース】
		//    戻り値	:
		//        なし
		//    引数		:
		//        [VarInfList	lstVarInf	: 調整画面に表示する１タスク分の設定のリスト
		//
		////////////////////////////////////////////////////////////////
		public TuningForm	MakeTuningForm(VarInfList lstVarInf)
		{
			// As with editors, an existing tuning window for the same FBName is brought forward
			// and null is returned; only a newly created window is returned.
			Cursor crs = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			Form	tfWin;
			tfWin = FindForm("ZentaVo.TuningForm", lstVarInf.FBName );
			if (null != tfWin)
			{
				//フォームをアクティブにする
				tfWin.Activate();
				//最小化からの状態から戻す
				tfWin.WindowState = FormWindowState.Normal;
				this.Cursor = crs;
				return null;
			}
			TuningForm	tuneForm = new TuningForm(this, lstVarInf);
			tuneForm.MdiParent = this;
			tuneForm.Show();
			this.Cursor = crs;
			return tuneForm;
		}

		//プロジェクトの未保存オプションを外部から設定
		public void SetPrjModified()
		{
			// Lets child windows mark the project as needing a save; it is cleared on the next
			// save.
			m_bPrjModified = true;
		}

		/// <summary>
		/// Asks whether to save; answering No leaves every flag unchanged.
		/// </summary>
		private void CheckSaved()
		{
			// Environment changes count as project changes only when they are stored in the
			// project.
			m_bPrjModified |= (m_EnvSet.EnvChanged && m_EnvSet.EnvSaveToPrj);
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			if (m_bDataLoaded && !m_bDataSaved || m_bPrjModified)
			{
				DialogResult	iInport = MessageBox.Show(r_strMessQuerySave,
					r_strMsgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (DialogResult.Yes == iInport)
				{
					miSave_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Variant used before a rebuild: OK saves and returns true, Cancel returns false, and
		/// nothing to save also returns true.
		/// </summary>
		private bool CheckSaved2()
		{
			bool bOut = true;
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			if (m_bDataLoaded && !m_bDataSaved || m_bPrjModified)
			{
				DialogResult	iInport = MessageBox.Show(r_strMessSaveBeforeReconfig,
					r_strMsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (DialogResult.OK == iInport)
				{
					miSave_Click(null, null);
				}
				else
				{
					bOut = false;
				}
			}
			return bOut;
		}

		/// <summary>
		/// Returns false with a warning if the project is still unsaved, for example after a
		/// cancelled Save As inside CheckSaved2.
		/// </summary>
		private bool CheckSaved3()
		{
			bool bOut = true;
			//プロジェクトが未保存だった場合、確認ダイアログを表示
			if (m_bDataLoaded && !m_bDataSaved || m_bPrjModified)
			{
				MessageBox.Show(r_strErrSaveBeforeReconfig,
					r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bOut = false;
			}
			return bOut;
		}

		private void CloseAllWindows()
		{
			// Closes whichever child is active until none remain; closing one makes another
			// active.
			while (null != ActiveMdiChild)
			{
				this.ActiveMdiChild.Close();
			}
		}

		/// <summary>
		/// Makes m_VarEnum follow the resource that owns the selected node; the current resource
		/// stays when nothing is selected or the node type is not listed.
		/// </summary>
		private void GetVarENum()
		{
			//プロジェクトオープンしていない
			if (null == m_tnSelect)
			{
				return;
			}

			switch (m_tnSelect.NodeType)
			{
				case "RES":
				case "FB":
				case "PROG":
				case "INSTANCE":
				case "GLOBALVAR":
					{
						break;
					}
				default:
					return;
			}
			//親ツリーを辿ってリソース名の定義されたVarEnumを探す
			PrjTreeNode	tnRes = m_tnSelect;
			if ("RES" != m_tnSelect.NodeType)
			{
				// Walks up parents until a RES node; listed node types always sit under a
				// resource.
				tnRes = (PrjTreeNode)m_tnSelect.Parent;
				//大抵の場合、rootではリソースが分からないのでrootまで上がらなくてok
				while ("RES" != tnRes.NodeType)
				{
					tnRes = (PrjTreeNode)tnRes.Parent;
				}
			}
			//変わっていたら編集メニュー更新
			if ( m_VarEnum != tnRes.VEnum)
			{
				m_VarEnum = tnRes.VEnum;
				if (null != m_VarEnum)
				{
					m_bDataLoaded = true;
					m_EnvSet.PrjLoaded = m_bDataLoaded;
					MakeEditWindowMenu();
				}
			}
		}

		/// <summary>
		/// Pre-order depth-first search: each node is tested before its children, and the first RES
		/// node with the given text wins; null if none matches.
		/// </summary>
		private VarEnum FindVarEnum(PrjTreeNode pjTn, string strRes)
		{
			foreach (PrjTreeNode tnRes in pjTn.Nodes)
			{
				if ((strRes == tnRes.Text) && ("RES" == tnRes.NodeType))
				{
					return tnRes.VEnum;
				}
				VarEnum	VarE = FindVarEnum(tnRes, strRes);
				if (null != VarE)
				{
					return VarE;
				}
			}
			return null;
		}

		//リソースノードが選択されたかを調べる
		private bool IfResNodeSelected()
		{
			// True only for a selected RES node; Save As needs this when several resources exist.
			if (null == m_tnSelect)
			{
				return false;
			}

			if ("RES" != m_tnSelect.NodeType)
			{
				return false;
			}
			return true;
		}

		/////////////////////////////////////////////////////////////////////////////////
		//
		// プロジェクトと、プロジェクトの参照フォルダ（SOURCE/IR.LCI)のファイルの時刻変化を調べる
		//
		/////////////////////////////////////////////////////////////////////////////////
		private bool CheckIfFileTimeChanged()
		{
			//時刻情報をppjから引っ張る
			string	strFileTimeInPpj = m_VarEnum.D300WinFileTime;
			// Compares the resource file time stored in the .ppj with the current IR.LCI time; an
			// empty current time returns false, which makes miOpen_Click close the project.
			string	strResID = m_VarEnum.D300WinResourcePath;
			//入出力対象ファイルはppjに設定されているので、そこから調べなければならない。
			string	strFileTime = IrLci.GetFileTime(strResID);
			if ("" == strFileTime)
			{
				return false;
			}

			//時刻を比較して変化があったら再構築を勧める
			if (!CompareFileTime(strFileTimeInPpj, strFileTime))
			{
				// A different time offers a rebuild; either answer then returns true.
				DialogResult	iInport = MessageBox.Show(r_strMessQueryReconfig,
					r_strMsgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

				if (DialogResult.Yes == iInport)
				{
					miReconfig_Click(null, null);
				}
			}
			return true;
		}

		//リソースファイルの時刻変化の検出を可能にする
		private void EnableFsWatch()
		{
			// The resource path ends with a separator, so one character is cut: "D:\P\Prj\C\R\S\"
			// gives "D:\P\Prj\C\R\S".
			string	strPath = m_VarEnum.D300WinResourcePath;
			//末尾の「\」を除いて設定
			string	strDir = strPath.Substring(0, strPath.Length - 1);
			m_FsWatcher.Path = strDir;
			//ファイル変更情報をクリア
			m_enFileChanged = (System.IO.WatcherChangeTypes)0;
			//変更の検出を可能にする
			m_FsWatcher.EnableRaisingEvents = true;
		}

		//strFileTimeInPpj、strFileTimeは、"年/月/日 時:分:秒"の文字列
		private bool CompareFileTime(string strFileTimeInPpj, string strFileTime)
		{
			// Both strings split on '/', ' ' and ':' into six fields, read as year, month, day,
			// hour, minute and second, so equality is to the second; a non-numeric or missing
			// field throws from int.Parse or the index.
			char[] spliter = { '/', ' ', ':' };
			string[]	strPjTime = strFileTimeInPpj.Split(spliter);
			DateTime	dtPpj = new DateTime(int.Parse(strPjTime[0]), int.Parse(strPjTime[1]),
				int.Parse(strPjTime[2]), int.Parse(strPjTime[3]), int.Parse(strPjTime[4]),
				int.Parse(strPjTime[5]));
			string[]	strNetTime = strFileTime.Split(spliter);
			DateTime	dtNet = new DateTime(int.Parse(strNetTime[0]), int.Parse(strNetTime[1]),
				int.Parse(strNetTime[2]), int.Parse(strNetTime[3]), int.Parse(strNetTime[4]),
				int.Parse(strNetTime[5]));

			//比較結果
			if (0 == DateTime.Compare(dtPpj, dtNet))
			{
				return true;
			}
			return false;
		}

		//ディスプレイ情報取得
		public void GetDPI(ref int iDpiX, ref int iDpiY)
		{
			// Gets a device context for this window, reads two device capabilities into the ref
			// arguments and releases the context.
			int hDC = LibWrapDevCap.GetDC(Handle);

			iDpiX = LibWrapDevCap.GetDeviceCaps(hDC, 88);
			iDpiY = LibWrapDevCap.GetDeviceCaps(hDC, 90);

			LibWrapDevCap.ReleaseDC(Handle, hDC);
		}

		//ウィンドウを、型名、表示名から探す
		private Form FindForm(string strFrmType, string strFrmName)
		{
			// A match needs both the full type name, such as "ZentaVo.EditorForm", and an exact
			// window title; the first match is returned, otherwise null.
			Form[]	frms = MdiChildren;
			int	iCount = MdiChildren.Length;
			for (int iLoop = 0; iLoop < iCount; iLoop ++)
			{
				if (strFrmType == frms[iLoop].GetType().ToString())
				{
					if (frms[iLoop].Text == strFrmName)
					{
						return frms[iLoop];
					}
				}
			}
			return null;			
		}

		//1行分の読出し処理
		public bool XferRead(VarInfList lstVarInf)
		{
			//パラメータタブにある場合、I/Fクラスから設定を読み出す
			StringBuilder	strData = new StringBuilder();
			// Reads one list of values from the PLC into strData; status 32768 returns true with
			// the values unchanged, and any other non-zero status shows the communication error
			// and returns false.
			int	iStatus = m_SxIf.Read(lstVarInf, ref strData);

			if (32768 == iStatus)
			{
				//キャンセルされた
				return true;
			}

			if (0 != iStatus)
			{
				//失敗した
				MessageBox.Show(r_strErrCommPLC, r_strMsgCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			//結果を表に設定する
			string	strPLC = strData.ToString();
			// The CSV holds one field per item whose attribute type is displayed, in list order,
			// so iHit moves only for those: items A shown, B hidden, C shown map fields 0 and 1 to
			// A and C.
			int	iHit	= 0;
			if ("" != strPLC)
			{
				string[]	str = VarTypes.SplitCSV(strPLC);

				for (int iLoop = 0; iLoop < lstVarInf.Count; iLoop ++)
				{
					VarInf viVarInf = (VarInf)lstVarInf.GetItem(iLoop);
					if (!m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(viVarInf.BlockType)))
					{
						continue;
					}
					// An INVALID field still uses up its slot but leaves that item's value as it
					// was.
					if ("<<<<INVALID>>>>" != str[iHit])
					{
						if (viVarInf.IsString)
						{
							// String values drop their first character: a four-character field
							// keeps its last three, and a field of length 0 or 1 becomes empty.
							if (1 < str[iHit].Length)
							{
								viVarInf.ParamValue = str[iHit].Substring(1, str[iHit].Length -1);
							}
							else
							{
								viVarInf.ParamValue = "";
							}
						}
						else
						{
							viVarInf.ParamValue = str[iHit];
						}
					}
					iHit ++;
				}
			}
			return true;
		}

		//! 調整画面名をppjに保存する
		public void SavePtdInPrj(string strPOUName, string strAbsInstanceName, string strPtdName)
		{
			// Writes a tuning screen name into the .ppj for one POU instance; without a saved file
			// it only offers Save As and returns, so the name is not written even after saving.
			bool	bIsNoFile = false;
			if (null != m_strPrjPath)
			{
				FileInfo	fi = new FileInfo(m_strPrjPath);
				if (!fi.Exists)
				{
					bIsNoFile = true;
				}
			}
			else
			{
				bIsNoFile = true;
			}
			DialogResult	iInport;
			if (bIsNoFile)
			{
				iInport = MessageBox.Show(r_strMessSavePpjForPtd, r_strMsgCaption,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				if (DialogResult.OK == iInport)
				{
					miSaveAs_Click(null, null);
				}
				return;
			}

			string	strAll;
			bool	bOut = true;
			// The whole file is copied line by line into memory with one line replaced, then
			// written back over the original.
			StreamReader theFileReader = new StreamReader(m_strPrjPath,
													Encoding.Default);
			StringWriter	sw = new StringWriter();
			try
			{
				bool	bFound = false;
				// A "========" line is followed by two lines, the second being the POU name; once
				// that POU is seen, every later "--------" block is checked for the instance name.
				while (0 < theFileReader.Peek())
				{
					//プロジェクトファイルを1行読み出す
					strAll = theFileReader.ReadLine();
					//読み出した文字列を元に文字列を追加
					sw.WriteLine(strAll);
					//1. POU名称
					//1.1 "========"を探す
					if ("========" == strAll)
					{
						//POU名称を保存ファイルに転記
						strAll = theFileReader.ReadLine();
						sw.WriteLine(strAll);
						//ブロック名を保存ファイルに転記
						strAll = theFileReader.ReadLine();
						sw.WriteLine(strAll);
						//1.5 目標ブロック名を比較する
						if (strPOUName == strAll)
						{
							bFound = true;
						}
					}
					else if (bFound && ("--------" == strAll))
					{//2. インスタンス名存在チェック
						//2.1 "--------"を探す
						//定義タイプを保存ファイルに転記
						strAll = theFileReader.ReadLine();
						sw.WriteLine(strAll);
						//ブロックタイプを保存ファイルに転記
						strAll = theFileReader.ReadLine();
						sw.WriteLine(strAll);
						//インスタンス名を保存ファイルに転記
						strAll = theFileReader.ReadLine();
						// In a matching block the two lines after the instance name are copied,
						// and the third is replaced by strPtdName.
						sw.WriteLine(strAll);
						//2.1 インスタンス名
						if (strAbsInstanceName == strAll)
						{
							//tccno
							strAll = theFileReader.ReadLine();
							sw.WriteLine(strAll);
							//infotcc
							strAll = theFileReader.ReadLine();
							sw.WriteLine(strAll);
							//infott
							//調整画面名を保存データに書き込む
							strAll = theFileReader.ReadLine();
							sw.WriteLine(strPtdName);
						}
					}
				}
			}
			catch (System.Exception e)
			{
				// A read error is shown with code EX0001 and the file is left untouched.
				MessageBox.Show(e.Message + " (EX0001)", r_strMsgCaption);
		        bOut = false;
			}
			finally
			{
				if (theFileReader	!= null)
				{
					theFileReader.Close();
				}
			}

			if (!bOut)
			{
				sw.Close();
				return;
			}

			//保存先にﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙをオープン
			FileStream theFileStream = new FileStream(
				m_strPrjPath, FileMode.Create, FileAccess.Write, FileShare.Read);
			StreamWriter theFileWriter = new StreamWriter(
				theFileStream, Encoding.Default);
			try
			{
				//書き込み
				theFileWriter.Write(sw.ToString());
			}
			catch (System.Exception e)
			{
				// A write error is shown with code EX0002; by then the file has already been
				// truncated.
				MessageBox.Show(e.Message + " (EX0002)", r_strMsgCaption);
			}
			finally
			{
				if (theFileReader	!= null)
				{
					theFileWriter.Close();
					sw.Close();
				}
			}
		}

		//長い文章をラベルに出すときに、ツールチップ表示も行うようにする関数
		public static void SetToolTip(ToolTip tt, Label lbl, string strText, int iMinText)
		{
			//フォント取得
			System.Drawing.Graphics	grf = lbl.CreateGraphics();

			//エリアを格納
			Size sz = grf.MeasureString(strText, lbl.Font).ToSize();

			//ラベルよりも文字が面積が大きい場合
			if (sz.Width > lbl.Width)
			{
				//ラベルの長さから"・・・"の長さを引いた値
				int iThreshold = lbl.Width - grf.MeasureString("・・・",
										lbl.Font).ToSize().Width;

				//文章の幅
				int iTextWidth = sz.Width;

				//テキストの長さを取得
				int iLength = strText.Length;

				//格納変数初期化
				string strWork = "";

				//しきい値以下になるまで文章を1文字ずつ短くする
				while (iThreshold < iTextWidth && 0 <= iLength)
				{
					// Shortens a label's text when it is wider than the label: prefixes are
					// measured one character shorter each time until one fits within the label
					// width minus the width of "・・・", then the ellipsis is added and the full text
					// goes into the tooltip; text that fits clears the tooltip. With a 100-pixel
					// label and a 20-pixel ellipsis, prefixes are cut until one is at most 80
					// pixels.
					strWork = strText.Substring(0, iLength);
					iTextWidth = grf.MeasureString(strWork, lbl.Font).ToSize().Width;
					// The loop also stops once the length passes 0, leaving an empty prefix when
					// no prefix fits.
					iLength --;
				}

				//文章の後ろに、ドットをつける
				lbl.Text = strWork + "・・・";

				//ツールチップに表示する文字列を指定する
				tt.SetToolTip(lbl, strText);
				// Returns here so the tooltip set just above is not cleared by the short-text path
				// below.
				return;
			}

			//ツールチップに表示する文字列を指定する
			tt.SetToolTip(lbl, "");

			//指定した文章をラベルにはり付ける
			lbl.Text = strText;
		}
	}
}
