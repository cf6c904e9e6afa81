/*
 * Runs a tuning window for one instance, listing its displayed variables in a grid with their
 * values, editable parameters and a graph number from 1 to 8, and plotting the numbered rows in a
 * graph control. Initialize must load the fourteen display strings before any form is built. The
 * constructor then fills the grid, restores graph settings from a .ptd file and prepares the
 * graph. Once started, timer2 reads the controller every sampling period, stores up to 900 samples
 * as strings and plots every second one. A cursor and an optional anchor read back samples and
 * time spans, and samples and layout can be saved as CSV and .ptd files.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// TuningForm の概要の説明です。
	/// </summary>
	public class TuningForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private AxRalvaRel.AxGraphCtl axGraphCtl1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblFBName;
		private System.Windows.Forms.Label lblPOUName;
		private System.Windows.Forms.Label lblInstanceName;
		private System.Windows.Forms.Button btnRestart;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLeft;
		private System.Windows.Forms.Button btnRight;
		private System.Windows.Forms.NumericUpDown updSample;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblData1;
		private System.Windows.Forms.Label lblData3;
		private System.Windows.Forms.Label lblData4;
		private System.Windows.Forms.Label lblName1;
		private System.Windows.Forms.Label lblName2;
		private System.Windows.Forms.Label lblName3;
		private System.Windows.Forms.Label lblName4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel pnlScroll;
		private System.Windows.Forms.Panel pnlBase;
		private System.Windows.Forms.Timer timer2;
		private AxMSFlexGridLib.AxMSFlexGrid axMSFlexGrid1;
		private System.Windows.Forms.TextBox txtGridEdit;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label lblName8;
		private System.Windows.Forms.Label lblName7;
		private System.Windows.Forms.Label lblName6;
		private System.Windows.Forms.Label lblName5;
		private System.Windows.Forms.Label lblData8;
		private System.Windows.Forms.Label lblData7;
		private System.Windows.Forms.Label lblData6;
		private System.Windows.Forms.Label lblData5;
		private System.Windows.Forms.Label lblData2;
		private System.Windows.Forms.ComboBox cbScale1;
		private System.Windows.Forms.ComboBox cbScale2;
		private System.Windows.Forms.ComboBox cbScale3;
		private System.Windows.Forms.ComboBox cbScale4;
		private System.Windows.Forms.ComboBox cbScale5;
		private System.Windows.Forms.ComboBox cbScale6;
		private System.Windows.Forms.ComboBox cbScale7;
		private System.Windows.Forms.ComboBox cbScale8;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btnPanelSet;
		private System.Windows.Forms.Button btnDrain;
		private System.Windows.Forms.Button btnStop;

		/// <summary>
		/// Set by the arrow buttons' MouseDown and cleared by MouseUp; timer1_Tick reads them to
		/// auto-repeat the cursor move while a button is held.
		/// </summary>
		bool m_iCurRBtnON = false;
		bool m_iCurLBtnON = false;
		/// <summary>
		/// Shared by both arrow buttons: timer1_Tick counts up to 20 ticks of its 50 ms interval
		/// (about one second) before auto-repeat starts, and MouseUp resets it to 0.
		/// </summary>
		int m_iAutoRepeatStartCnt = 0;
		private System.Windows.Forms.Panel pnlTimeScale;
		private System.Windows.Forms.Label lblTime0;
		private System.Windows.Forms.Label lblTime1;
		private System.Windows.Forms.Label lblTime6;
		private System.Windows.Forms.Label lblTime5;
		private System.Windows.Forms.Label lblTime4;
		private System.Windows.Forms.Label lblTime3;
		private System.Windows.Forms.Label lblTime2;
		private System.Windows.Forms.Label lblTimeUnit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnMeasurement;
		private System.Windows.Forms.Label lblMeasurement;
		private System.Windows.Forms.ImageList imglstForBTN;
		private System.Windows.Forms.Label lblTimeUnit2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 900 samples fill the 15 X divisions of 60 samples each, and timer2_Tick stops sampling
		/// when this count is reached.
		/// </summary>
		const int c_iMaxCount            = 900;  // 最大データ数
		const int c_iXDiv                = 15;   // X軸分割数
		const int c_iCountPerDiv         = 60;   // 1分割当たりのデータ数
		/// <summary>
		/// Each graph point is drawn from every second sample, so the cursor runs from 0 to 450 and
		/// cursor position p reads sample p*2.
		/// </summary>
		const int c_iMaxPos              = c_iMaxCount / 2;  // 最大カーソル位置
		/// <summary>
		/// Scaled readings are plotted against c_iMaxY, the graph's lMaxY: a reading equal to its
		/// row's scale setting maps to 10000.
		/// </summary>
		const int c_iMaxGraphs           = 8;
		const int c_iMaxY                = 10000;
		/// <summary>
		/// Initialize accepts the string set only when exactly this many are passed.
		/// </summary>
		const int c_iNumOfStrings        = 14;   // 必要な文字列の数

        /// <summary>
        /// 表示言語切り替え用文字列
        /// </summary>
		#region <表示言語切り替え用>
		static string r_strMsgCaption;
		/// <summary>
		/// These are all set together by Initialize, in the order of its strList indices, which is
		/// not the order declared here.
		/// </summary>
		static string r_strColumnTitle;
		static string r_strMessQuerySaveData;
		static string r_strMessChangeGraph;        
		static string r_strFilterCSV;
		static string r_strFilterPtd;
		static string r_strErrFileExists;
		static string r_strErrNoSuchFile;
		static string r_strErrCommPLC;
		static string r_strMessStartWrite;
		static string r_strErrInvalidPathChars;
		static string r_strErrNoSuchDir;
		static string r_strSaveData;
		static string r_strSavePtd;
		#endregion

		/// <summary>
		/// m_iDpiX and m_iDpiY come from MainForm.GetDPI and turn the grid's twip values into
		/// pixels, 1440 twips to the inch.
		/// </summary>
		private MainForm m_frmMain;
		private VarInfList m_lstVarInf;
		private int        m_iDpiX;
		private int        m_iDpiY;
		private MSFlexGridLib.ScrollBarsSettings m_ScrollBarStatus;

		/// <summary>
		/// Indexed by displayed grid row minus 1; 0 means the row is not graphed, otherwise 1 to 8
		/// names the trace and the name/data/scale slot (number minus 1).
		/// </summary>
		private int[] m_iGraphNo;
		/// <summary>
		/// One row per sample (up to 900) and one column per graphed grid row, in grid order rather
		/// than graph number order; unset cells hold "".
		/// </summary>
		private string[,] m_strValues;
		private ExtLabel[] m_lblNames;
		private Label[] m_lblData;
		private int    m_iGraphs = 0;
		/// <summary>
		/// True when the cursor points past the last stored sample, so timer2_Tick refreshes the
		/// cursor data labels once that sample arrives.
		/// </summary>
		bool           m_bCursorRangeOut = false;
		private ComboBox[] m_cbScale;

		/// <summary>
		/// The anchor marks a cursor position; while it is on, Measurement shows the time between
		/// it and m_iCursorPos.
		/// </summary>
		private bool m_bAnchorON = false;
		private int m_iAnchorPos = 0;
		private int m_iCursorPos = 0;

		/// <summary>
		/// m_strReadData holds the sampled readings from ReadData2 and m_strReadDataForGrid the
		/// values from ReadData; both are filled in displayed-row order, only up to
		/// m_iDisplayedDataCount entries.
		/// </summary>
		private string[] m_strReadData;
		private string[] m_strReadDataForGrid;

		/// <summary>
		/// m_iDataCount counts stored samples and indexes the next row of m_strValues;
		/// m_iDataCountNotSaved counts samples taken since the last successful CSV write and drives
		/// the save prompt on closing.
		/// </summary>
		int m_iDataCount = 0;
		int m_iDataCountNotSaved = 0;
		/// <summary>
		/// True when at least one row has a graph number; timer2_Tick takes no sample while it is
		/// false.
		/// </summary>
		bool m_bSampleEnabled = false;
		/// <summary>
		/// Number of variables whose attribute is displayed; the grid has this many data rows, rows
		/// 1 through this count.
		/// </summary>
		private int m_iDisplayedDataCount;
		private System.Windows.Forms.ToolTip m_toolTip;

		/// <summary>
		/// Keeps the last chosen CSV path, so a later save whose dialog is cancelled still writes
		/// to it.
		/// </summary>
		private string m_strSavePath;
		private System.Windows.Forms.Label lblPanelName;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Label label10;


        /// <summary>
        /// 初期化
        /// </summary>
		/// <param name="lstVarInf"></param>
		public TuningForm(MainForm frmMain, VarInfList lstVarInf)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The buttons' image list (anchor off, on) has no stream in the resources (Mono writes
			// none), so its two images are blank placeholders made here.
			if (0 == imglstForBTN.Images.Count)
			{
				imglstForBTN.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(8, 8), new System.Drawing.Bitmap(8, 8) });
			}
			// The window title comes from the function-block name of the list.
			Text = lstVarInf.FBName;

			m_frmMain  = frmMain;
			m_lstVarInf = lstVarInf;

			// The sample table must exist before ClearAllData, which writes "" into every cell.
			m_strValues = new string[c_iMaxCount, c_iMaxGraphs];
			ClearAllData();

			// Sized by the full variable count, which is never less than the displayed count that
			// indexes it.
			m_iGraphNo = new int[m_lstVarInf.Count];

			m_strReadData = new string[m_lstVarInf.Count];
			m_strReadDataForGrid = new string[m_lstVarInf.Count];

			for(int i = 0; i < m_lstVarInf.Count; i ++)
			{
				m_iGraphNo[i] = 0;
			}
            
			// Each ExtLabel wraps one designer name label together with the shared tooltip, so
			// long trace names can show their tooltip.
			m_lblNames    = new ExtLabel[c_iMaxGraphs];
			for(int i = 0; i < c_iMaxGraphs; i ++)
			{
				m_lblNames[i] = new ExtLabel();
			}
			m_toolTip = new ToolTip();

			m_lblNames[0].Attach(lblName1, m_toolTip);
			m_lblNames[1].Attach(lblName2, m_toolTip);
			m_lblNames[2].Attach(lblName3, m_toolTip);
			m_lblNames[3].Attach(lblName4, m_toolTip);
			m_lblNames[4].Attach(lblName5, m_toolTip);
			m_lblNames[5].Attach(lblName6, m_toolTip);
			m_lblNames[6].Attach(lblName7, m_toolTip);
			m_lblNames[7].Attach(lblName8, m_toolTip);

			m_lblData = new Label[c_iMaxGraphs];
			m_lblData[0]  = lblData1;
			m_lblData[1]  = lblData2;
			m_lblData[2]  = lblData3;
			m_lblData[3]  = lblData4;
			m_lblData[4]  = lblData5;
			m_lblData[5]  = lblData6;
			m_lblData[6]  = lblData7;
			m_lblData[7]  = lblData8;

			m_cbScale = new ComboBox[c_iMaxGraphs];
			m_cbScale[0]  = cbScale1;
			m_cbScale[1]  = cbScale2;
			m_cbScale[2]  = cbScale3;
			m_cbScale[3]  = cbScale4;
			m_cbScale[4]  = cbScale5;
			m_cbScale[5]  = cbScale6;
			m_cbScale[6]  = cbScale7;
			m_cbScale[7]  = cbScale8;
			for(int i = 0; i < c_iMaxGraphs; i ++)
			{
				// The scale boxes are drop-down lists, so this selects the "10000" item for every
				// trace until a .ptd file sets another.
				m_cbScale[i].Text = "10000";
			}

			m_strSavePath = "";

            pnlScroll.Parent = pnlBase; // pnlBaseの下にpnlScrollがぶら下がるように指定

			// The order matters: InitTitle needs m_toolTip, RestorePanelSettings matches saved
			// names against the grid rows that InitializeGrid writes, and InitGraph reads the
			// graph numbers the restore puts in m_iGraphNo.
			InitTitle();

			InitializeGrid();
			RestorePanelSettings();

			InitGraph();

			m_bAnchorON = false;
			m_iAnchorPos = 0;
			m_iCursorPos = 0;
			lblMeasurement.Text = "";
		}

		/// <summary>
		/// Precondition: strList must hold at least iCount entries, since only iCount is compared
		/// with 14; on a mismatch it returns false and leaves the strings as they were.
		/// </summary>
		public static bool Initialize(int iCount, params string[] strList)
		{
			bool bRet = false;

			if(c_iNumOfStrings == iCount)
			{
				r_strMsgCaption        = strList[ 0];
				r_strColumnTitle       = strList[ 1];
				r_strMessQuerySaveData = strList[ 2];
				r_strFilterCSV         = strList[ 3];
				r_strFilterPtd         = strList[ 4];
				r_strErrFileExists     = strList[ 5];
				r_strErrNoSuchFile     = strList[ 6];
				r_strErrCommPLC        = strList[ 7];
				r_strMessChangeGraph   = strList[ 8];
				r_strMessStartWrite    = strList[ 9];
				r_strErrInvalidPathChars = strList[10];
				r_strErrNoSuchDir      = strList[11];
				r_strSaveData          = strList[12];
				r_strSavePtd           = strList[13];

				bRet                   = true;
			}

			return bRet;
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; it holds the image list and both
			// timers.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TuningForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPanelName = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblInstanceName = new System.Windows.Forms.Label();
			this.lblPOUName = new System.Windows.Forms.Label();
			this.lblFBName = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.lblTime0 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTimeUnit2 = new System.Windows.Forms.Label();
			this.lblMeasurement = new System.Windows.Forms.Label();
			this.btnMeasurement = new System.Windows.Forms.Button();
			this.imglstForBTN = new System.Windows.Forms.ImageList(this.components);
			this.btnRight = new System.Windows.Forms.Button();
			this.btnLeft = new System.Windows.Forms.Button();
			this.pnlTimeScale = new System.Windows.Forms.Panel();
			this.lblTime6 = new System.Windows.Forms.Label();
			this.lblTime5 = new System.Windows.Forms.Label();
			this.lblTime4 = new System.Windows.Forms.Label();
			this.lblTime3 = new System.Windows.Forms.Label();
			this.lblTime2 = new System.Windows.Forms.Label();
			this.lblTime1 = new System.Windows.Forms.Label();
			this.btnStop = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.cbScale6 = new System.Windows.Forms.ComboBox();
			this.cbScale5 = new System.Windows.Forms.ComboBox();
			this.cbScale1 = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lblName8 = new System.Windows.Forms.Label();
			this.lblName7 = new System.Windows.Forms.Label();
			this.lblName6 = new System.Windows.Forms.Label();
			this.lblName5 = new System.Windows.Forms.Label();
			this.lblData8 = new System.Windows.Forms.Label();
			this.lblData7 = new System.Windows.Forms.Label();
			this.lblData6 = new System.Windows.Forms.Label();
			this.lblData5 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnPanelSet = new System.Windows.Forms.Button();
			this.txtGridEdit = new System.Windows.Forms.TextBox();
			this.axMSFlexGrid1 = new AxMSFlexGridLib.AxMSFlexGrid();
			this.btnSet = new System.Windows.Forms.Button();
			this.lblName4 = new System.Windows.Forms.Label();
			this.lblName3 = new System.Windows.Forms.Label();
			this.lblName2 = new System.Windows.Forms.Label();
			this.lblName1 = new System.Windows.Forms.Label();
			this.lblData4 = new System.Windows.Forms.Label();
			this.lblData3 = new System.Windows.Forms.Label();
			this.lblData2 = new System.Windows.Forms.Label();
			this.lblData1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.updSample = new System.Windows.Forms.NumericUpDown();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnRestart = new System.Windows.Forms.Button();
			this.axGraphCtl1 = new AxRalvaRel.AxGraphCtl();
			this.cbScale2 = new System.Windows.Forms.ComboBox();
			this.cbScale3 = new System.Windows.Forms.ComboBox();
			this.cbScale4 = new System.Windows.Forms.ComboBox();
			this.cbScale7 = new System.Windows.Forms.ComboBox();
			this.cbScale8 = new System.Windows.Forms.ComboBox();
			this.lblTimeUnit = new System.Windows.Forms.Label();
			this.pnlBase = new System.Windows.Forms.Panel();
			this.btnDrain = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.pnlScroll.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlTimeScale.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axMSFlexGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updSample)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axGraphCtl1)).BeginInit();
			this.pnlBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.PaleGreen;
			this.panel1.Controls.Add(this.lblPanelName);
			this.panel1.Controls.Add(this.lblFileName);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.lblInstanceName);
			this.panel1.Controls.Add(this.lblPOUName);
			this.panel1.Controls.Add(this.lblFBName);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(952, 60);
			this.panel1.TabIndex = 1;
			// 
			// lblPanelName
			// 
			this.lblPanelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPanelName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblPanelName.Location = new System.Drawing.Point(476, 24);
			this.lblPanelName.Name = "lblPanelName";
			this.lblPanelName.Size = new System.Drawing.Size(164, 16);
			this.lblPanelName.TabIndex = 11;
			this.lblPanelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileName
			// 
			this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblFileName.Location = new System.Drawing.Point(476, 8);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(164, 16);
			this.lblFileName.TabIndex = 10;
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label19.Location = new System.Drawing.Point(376, 28);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(88, 16);
			this.label19.TabIndex = 8;
			this.label19.Text = "調整画面名";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.PaleGreen;
			this.label10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label10.Location = new System.Drawing.Point(320, 10);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(144, 16);
			this.label10.TabIndex = 6;
			this.label10.Text = "データ格納ファイル名";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInstanceName
			// 
			this.lblInstanceName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblInstanceName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblInstanceName.Location = new System.Drawing.Point(132, 24);
			this.lblInstanceName.Name = "lblInstanceName";
			this.lblInstanceName.Size = new System.Drawing.Size(164, 16);
			this.lblInstanceName.TabIndex = 5;
			this.lblInstanceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPOUName
			// 
			this.lblPOUName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPOUName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblPOUName.Location = new System.Drawing.Point(132, 40);
			this.lblPOUName.Name = "lblPOUName";
			this.lblPOUName.Size = new System.Drawing.Size(164, 16);
			this.lblPOUName.TabIndex = 4;
			this.lblPOUName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFBName
			// 
			this.lblFBName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFBName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblFBName.Location = new System.Drawing.Point(132, 8);
			this.lblFBName.Name = "lblFBName";
			this.lblFBName.Size = new System.Drawing.Size(164, 16);
			this.lblFBName.TabIndex = 3;
			this.lblFBName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label3.Location = new System.Drawing.Point(20, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "インスタンス名";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "親インスタンス名";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
			this.label1.Location = new System.Drawing.Point(56, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "ＰＯＵ名";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlScroll
			// 
			this.pnlScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlScroll.BackColor = System.Drawing.Color.PowderBlue;
			this.pnlScroll.Controls.Add(this.lblTime0);
			this.pnlScroll.Controls.Add(this.groupBox1);
			this.pnlScroll.Controls.Add(this.pnlTimeScale);
			this.pnlScroll.Controls.Add(this.btnStop);
			this.pnlScroll.Controls.Add(this.label21);
			this.pnlScroll.Controls.Add(this.label20);
			this.pnlScroll.Controls.Add(this.cbScale6);
			this.pnlScroll.Controls.Add(this.cbScale5);
			this.pnlScroll.Controls.Add(this.cbScale1);
			this.pnlScroll.Controls.Add(this.label15);
			this.pnlScroll.Controls.Add(this.label16);
			this.pnlScroll.Controls.Add(this.label17);
			this.pnlScroll.Controls.Add(this.label18);
			this.pnlScroll.Controls.Add(this.lblName8);
			this.pnlScroll.Controls.Add(this.lblName7);
			this.pnlScroll.Controls.Add(this.lblName6);
			this.pnlScroll.Controls.Add(this.lblName5);
			this.pnlScroll.Controls.Add(this.lblData8);
			this.pnlScroll.Controls.Add(this.lblData7);
			this.pnlScroll.Controls.Add(this.lblData6);
			this.pnlScroll.Controls.Add(this.lblData5);
			this.pnlScroll.Controls.Add(this.label27);
			this.pnlScroll.Controls.Add(this.label28);
			this.pnlScroll.Controls.Add(this.label14);
			this.pnlScroll.Controls.Add(this.label13);
			this.pnlScroll.Controls.Add(this.label12);
			this.pnlScroll.Controls.Add(this.label11);
			this.pnlScroll.Controls.Add(this.panel2);
			this.pnlScroll.Controls.Add(this.lblName4);
			this.pnlScroll.Controls.Add(this.lblName3);
			this.pnlScroll.Controls.Add(this.lblName2);
			this.pnlScroll.Controls.Add(this.lblName1);
			this.pnlScroll.Controls.Add(this.lblData4);
			this.pnlScroll.Controls.Add(this.lblData3);
			this.pnlScroll.Controls.Add(this.lblData2);
			this.pnlScroll.Controls.Add(this.lblData1);
			this.pnlScroll.Controls.Add(this.label9);
			this.pnlScroll.Controls.Add(this.label8);
			this.pnlScroll.Controls.Add(this.label7);
			this.pnlScroll.Controls.Add(this.label6);
			this.pnlScroll.Controls.Add(this.label4);
			this.pnlScroll.Controls.Add(this.updSample);
			this.pnlScroll.Controls.Add(this.btnSave);
			this.pnlScroll.Controls.Add(this.btnRestart);
			this.pnlScroll.Controls.Add(this.axGraphCtl1);
			this.pnlScroll.Controls.Add(this.cbScale2);
			this.pnlScroll.Controls.Add(this.cbScale3);
			this.pnlScroll.Controls.Add(this.cbScale4);
			this.pnlScroll.Controls.Add(this.cbScale7);
			this.pnlScroll.Controls.Add(this.cbScale8);
			this.pnlScroll.Controls.Add(this.lblTimeUnit);
			this.pnlScroll.Location = new System.Drawing.Point(0, 0);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(952, 542);
			this.pnlScroll.TabIndex = 3;
			// 
			// lblTime0
			// 
			this.lblTime0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime0.Location = new System.Drawing.Point(272, 450);
			this.lblTime0.Name = "lblTime0";
			this.lblTime0.Size = new System.Drawing.Size(32, 16);
			this.lblTime0.TabIndex = 48;
			this.lblTime0.Text = "0";
			this.lblTime0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.lblTimeUnit2);
			this.groupBox1.Controls.Add(this.lblMeasurement);
			this.groupBox1.Controls.Add(this.btnMeasurement);
			this.groupBox1.Controls.Add(this.btnRight);
			this.groupBox1.Controls.Add(this.btnLeft);
			this.groupBox1.Location = new System.Drawing.Point(544, 474);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 64);
			this.groupBox1.TabIndex = 61;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "カーソル";
			// 
			// lblTimeUnit2
			// 
			this.lblTimeUnit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTimeUnit2.Location = new System.Drawing.Point(260, 16);
			this.lblTimeUnit2.Name = "lblTimeUnit2";
			this.lblTimeUnit2.Size = new System.Drawing.Size(16, 16);
			this.lblTimeUnit2.TabIndex = 9;
			this.lblTimeUnit2.Text = "秒";
			this.lblTimeUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMeasurement
			// 
			this.lblMeasurement.BackColor = System.Drawing.SystemColors.Control;
			this.lblMeasurement.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblMeasurement.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.lblMeasurement.Location = new System.Drawing.Point(192, 36);
			this.lblMeasurement.Name = "lblMeasurement";
			this.lblMeasurement.Size = new System.Drawing.Size(84, 23);
			this.lblMeasurement.TabIndex = 6;
			this.lblMeasurement.Text = "90000";
			this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnMeasurement
			// 
			this.btnMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMeasurement.BackColor = System.Drawing.SystemColors.Control;
			this.btnMeasurement.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnMeasurement.ImageIndex = 0;
			this.btnMeasurement.ImageList = this.imglstForBTN;
			this.btnMeasurement.Location = new System.Drawing.Point(112, 28);
			this.btnMeasurement.Name = "btnMeasurement";
			this.btnMeasurement.Size = new System.Drawing.Size(75, 32);
			this.btnMeasurement.TabIndex = 5;
			this.btnMeasurement.Text = "測定(&M)";
			this.btnMeasurement.Click += new System.EventHandler(this.btnMeasurement_Click);
			// 
			// imglstForBTN
			// 
			this.imglstForBTN.ImageSize = new System.Drawing.Size(8, 8);
			this.imglstForBTN.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstForBTN.ImageStream")));
			this.imglstForBTN.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnRight
			// 
			this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRight.BackColor = System.Drawing.SystemColors.Control;
			this.btnRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRight.Image")));
			this.btnRight.Location = new System.Drawing.Point(60, 28);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(40, 32);
			this.btnRight.TabIndex = 4;
			this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
			this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseUp);
			this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
			// 
			// btnLeft
			// 
			this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLeft.BackColor = System.Drawing.SystemColors.Control;
			this.btnLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnLeft.Image")));
			this.btnLeft.Location = new System.Drawing.Point(12, 28);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(40, 32);
			this.btnLeft.TabIndex = 3;
			this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
			this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseUp);
			this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
			// 
			// pnlTimeScale
			// 
			this.pnlTimeScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTimeScale.BackColor = System.Drawing.Color.Transparent;
			this.pnlTimeScale.Controls.Add(this.lblTime6);
			this.pnlTimeScale.Controls.Add(this.lblTime5);
			this.pnlTimeScale.Controls.Add(this.lblTime4);
			this.pnlTimeScale.Controls.Add(this.lblTime3);
			this.pnlTimeScale.Controls.Add(this.lblTime2);
			this.pnlTimeScale.Controls.Add(this.lblTime1);
			this.pnlTimeScale.Location = new System.Drawing.Point(288, 446);
			this.pnlTimeScale.Name = "pnlTimeScale";
			this.pnlTimeScale.Size = new System.Drawing.Size(656, 24);
			this.pnlTimeScale.TabIndex = 46;
			this.pnlTimeScale.Resize += new System.EventHandler(this.pnlTimeScale_Resize);
			this.pnlTimeScale.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTimeScale_Paint);
			// 
			// lblTime6
			// 
			this.lblTime6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime6.Location = new System.Drawing.Point(580, 4);
			this.lblTime6.Name = "lblTime6";
			this.lblTime6.Size = new System.Drawing.Size(72, 16);
			this.lblTime6.TabIndex = 59;
			this.lblTime6.Text = "15";
			this.lblTime6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTime5
			// 
			this.lblTime5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime5.Location = new System.Drawing.Point(476, 4);
			this.lblTime5.Name = "lblTime5";
			this.lblTime5.Size = new System.Drawing.Size(72, 16);
			this.lblTime5.TabIndex = 58;
			this.lblTime5.Text = "12.5";
			this.lblTime5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTime4
			// 
			this.lblTime4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime4.Location = new System.Drawing.Point(376, 4);
			this.lblTime4.Name = "lblTime4";
			this.lblTime4.Size = new System.Drawing.Size(72, 16);
			this.lblTime4.TabIndex = 57;
			this.lblTime4.Text = "10";
			this.lblTime4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTime3
			// 
			this.lblTime3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime3.Location = new System.Drawing.Point(272, 4);
			this.lblTime3.Name = "lblTime3";
			this.lblTime3.Size = new System.Drawing.Size(72, 16);
			this.lblTime3.TabIndex = 56;
			this.lblTime3.Text = "7.5";
			this.lblTime3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTime2
			// 
			this.lblTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime2.Location = new System.Drawing.Point(172, 4);
			this.lblTime2.Name = "lblTime2";
			this.lblTime2.Size = new System.Drawing.Size(72, 16);
			this.lblTime2.TabIndex = 55;
			this.lblTime2.Text = "5";
			this.lblTime2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTime1
			// 
			this.lblTime1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTime1.Location = new System.Drawing.Point(68, 4);
			this.lblTime1.Name = "lblTime1";
			this.lblTime1.Size = new System.Drawing.Size(72, 16);
			this.lblTime1.TabIndex = 49;
			this.lblTime1.Text = "2.5";
			this.lblTime1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStop.BackColor = System.Drawing.SystemColors.Control;
			this.btnStop.Location = new System.Drawing.Point(376, 502);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 32);
			this.btnStop.TabIndex = 45;
			this.btnStop.Text = "停止(&P)";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(812, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(60, 16);
			this.label21.TabIndex = 44;
			this.label21.Text = "スケール";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(508, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(60, 16);
			this.label20.TabIndex = 43;
			this.label20.Text = "スケール";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbScale6
			// 
			this.cbScale6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale6.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale6.Location = new System.Drawing.Point(812, 64);
			this.cbScale6.Name = "cbScale6";
			this.cbScale6.Size = new System.Drawing.Size(60, 20);
			this.cbScale6.TabIndex = 42;
			// 
			// cbScale5
			// 
			this.cbScale5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale5.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale5.Location = new System.Drawing.Point(812, 40);
			this.cbScale5.Name = "cbScale5";
			this.cbScale5.Size = new System.Drawing.Size(60, 20);
			this.cbScale5.TabIndex = 41;
			// 
			// cbScale1
			// 
			this.cbScale1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale1.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale1.Location = new System.Drawing.Point(508, 40);
			this.cbScale1.Name = "cbScale1";
			this.cbScale1.Size = new System.Drawing.Size(60, 20);
			this.cbScale1.TabIndex = 39;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label15.Location = new System.Drawing.Point(580, 116);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(16, 16);
			this.label15.TabIndex = 38;
			this.label15.Text = "8";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label16.Location = new System.Drawing.Point(580, 92);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(16, 16);
			this.label16.TabIndex = 37;
			this.label16.Text = "7";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label17.Location = new System.Drawing.Point(580, 68);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 16);
			this.label17.TabIndex = 36;
			this.label17.Text = "6";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label18.Location = new System.Drawing.Point(580, 44);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 16);
			this.label18.TabIndex = 35;
			this.label18.Text = "5";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblName8
			// 
			this.lblName8.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName8.ForeColor = System.Drawing.Color.White;
			this.lblName8.Location = new System.Drawing.Point(604, 116);
			this.lblName8.Name = "lblName8";
			this.lblName8.Size = new System.Drawing.Size(100, 16);
			this.lblName8.TabIndex = 34;
			this.lblName8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName7
			// 
			this.lblName7.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName7.ForeColor = System.Drawing.Color.White;
			this.lblName7.Location = new System.Drawing.Point(604, 92);
			this.lblName7.Name = "lblName7";
			this.lblName7.Size = new System.Drawing.Size(100, 16);
			this.lblName7.TabIndex = 33;
			this.lblName7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName6
			// 
			this.lblName6.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName6.ForeColor = System.Drawing.Color.White;
			this.lblName6.Location = new System.Drawing.Point(604, 68);
			this.lblName6.Name = "lblName6";
			this.lblName6.Size = new System.Drawing.Size(100, 16);
			this.lblName6.TabIndex = 32;
			this.lblName6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName5
			// 
			this.lblName5.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName5.ForeColor = System.Drawing.Color.White;
			this.lblName5.Location = new System.Drawing.Point(604, 44);
			this.lblName5.Name = "lblName5";
			this.lblName5.Size = new System.Drawing.Size(100, 16);
			this.lblName5.TabIndex = 31;
			this.lblName5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblData8
			// 
			this.lblData8.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData8.ForeColor = System.Drawing.Color.Aqua;
			this.lblData8.Location = new System.Drawing.Point(708, 116);
			this.lblData8.Name = "lblData8";
			this.lblData8.Size = new System.Drawing.Size(100, 16);
			this.lblData8.TabIndex = 30;
			this.lblData8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData7
			// 
			this.lblData7.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData7.ForeColor = System.Drawing.Color.Yellow;
			this.lblData7.Location = new System.Drawing.Point(708, 92);
			this.lblData7.Name = "lblData7";
			this.lblData7.Size = new System.Drawing.Size(100, 16);
			this.lblData7.TabIndex = 29;
			this.lblData7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData6
			// 
			this.lblData6.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData6.ForeColor = System.Drawing.Color.Lime;
			this.lblData6.Location = new System.Drawing.Point(708, 68);
			this.lblData6.Name = "lblData6";
			this.lblData6.Size = new System.Drawing.Size(100, 16);
			this.lblData6.TabIndex = 28;
			this.lblData6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData5
			// 
			this.lblData5.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData5.ForeColor = System.Drawing.Color.Red;
			this.lblData5.Location = new System.Drawing.Point(708, 44);
			this.lblData5.Name = "lblData5";
			this.lblData5.Size = new System.Drawing.Size(100, 16);
			this.lblData5.TabIndex = 27;
			this.lblData5.Text = "-1.9554915e+000";
			this.lblData5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(712, 24);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(60, 16);
			this.label27.TabIndex = 26;
			this.label27.Text = "データ";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(604, 24);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(56, 16);
			this.label28.TabIndex = 25;
			this.label28.Text = "名称";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label14.Location = new System.Drawing.Point(276, 116);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 16);
			this.label14.TabIndex = 24;
			this.label14.Text = "4";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label13.Location = new System.Drawing.Point(276, 92);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(16, 16);
			this.label13.TabIndex = 23;
			this.label13.Text = "3";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label12.Location = new System.Drawing.Point(276, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 16);
			this.label12.TabIndex = 22;
			this.label12.Text = "2";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label11.Location = new System.Drawing.Point(276, 44);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 16);
			this.label11.TabIndex = 21;
			this.label11.Text = "1";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.BackColor = System.Drawing.Color.LemonChiffon;
			this.panel2.Controls.Add(this.btnPanelSet);
			this.panel2.Controls.Add(this.txtGridEdit);
			this.panel2.Controls.Add(this.axMSFlexGrid1);
			this.panel2.Controls.Add(this.btnSet);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(272, 542);
			this.panel2.TabIndex = 20;
			// 
			// btnPanelSet
			// 
			this.btnPanelSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPanelSet.BackColor = System.Drawing.SystemColors.Control;
			this.btnPanelSet.Location = new System.Drawing.Point(16, 502);
			this.btnPanelSet.Name = "btnPanelSet";
			this.btnPanelSet.Size = new System.Drawing.Size(75, 32);
			this.btnPanelSet.TabIndex = 4;
			this.btnPanelSet.Text = "ｸﾞﾗﾌ設定(&G)";
			this.btnPanelSet.Click += new System.EventHandler(this.btnPanelSet_Click);
			// 
			// txtGridEdit
			// 
			this.txtGridEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtGridEdit.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.txtGridEdit.ForeColor = System.Drawing.Color.Red;
			this.txtGridEdit.Location = new System.Drawing.Point(86, 214);
			this.txtGridEdit.Name = "txtGridEdit";
			this.txtGridEdit.TabIndex = 3;
			this.txtGridEdit.Text = "";
			this.txtGridEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtGridEdit.Visible = false;
			this.txtGridEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGridEdit_KeyDown);
			this.txtGridEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGridEdit_KeyPress);
			// 
			// axMSFlexGrid1
			// 
			this.axMSFlexGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.axMSFlexGrid1.ContainingControl = this;
			this.axMSFlexGrid1.Location = new System.Drawing.Point(16, 32);
			this.axMSFlexGrid1.Name = "axMSFlexGrid1";
			this.axMSFlexGrid1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMSFlexGrid1.OcxState")));
			this.axMSFlexGrid1.Size = new System.Drawing.Size(250, 414);
			this.axMSFlexGrid1.TabIndex = 2;
			this.axMSFlexGrid1.EnterCell += new System.EventHandler(this.axMSFlexGrid1_Enter);
			// 
			// btnSet
			// 
			this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSet.BackColor = System.Drawing.SystemColors.Control;
			this.btnSet.Location = new System.Drawing.Point(176, 502);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(75, 32);
			this.btnSet.TabIndex = 1;
			this.btnSet.Text = "設定(&U)";
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// lblName4
			// 
			this.lblName4.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName4.ForeColor = System.Drawing.Color.White;
			this.lblName4.Location = new System.Drawing.Point(300, 116);
			this.lblName4.Name = "lblName4";
			this.lblName4.Size = new System.Drawing.Size(100, 16);
			this.lblName4.TabIndex = 19;
			this.lblName4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName3
			// 
			this.lblName3.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName3.ForeColor = System.Drawing.Color.White;
			this.lblName3.Location = new System.Drawing.Point(300, 92);
			this.lblName3.Name = "lblName3";
			this.lblName3.Size = new System.Drawing.Size(100, 16);
			this.lblName3.TabIndex = 18;
			this.lblName3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName2
			// 
			this.lblName2.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName2.ForeColor = System.Drawing.Color.White;
			this.lblName2.Location = new System.Drawing.Point(300, 68);
			this.lblName2.Name = "lblName2";
			this.lblName2.Size = new System.Drawing.Size(100, 16);
			this.lblName2.TabIndex = 17;
			this.lblName2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblName1
			// 
			this.lblName1.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblName1.ForeColor = System.Drawing.Color.White;
			this.lblName1.Location = new System.Drawing.Point(300, 44);
			this.lblName1.Name = "lblName1";
			this.lblName1.Size = new System.Drawing.Size(100, 16);
			this.lblName1.TabIndex = 16;
			this.lblName1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblData4
			// 
			this.lblData4.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData4.ForeColor = System.Drawing.Color.Aqua;
			this.lblData4.Location = new System.Drawing.Point(404, 116);
			this.lblData4.Name = "lblData4";
			this.lblData4.Size = new System.Drawing.Size(100, 16);
			this.lblData4.TabIndex = 15;
			this.lblData4.Text = "123456789012345";
			this.lblData4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData3
			// 
			this.lblData3.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData3.ForeColor = System.Drawing.Color.Yellow;
			this.lblData3.Location = new System.Drawing.Point(404, 92);
			this.lblData3.Name = "lblData3";
			this.lblData3.Size = new System.Drawing.Size(100, 16);
			this.lblData3.TabIndex = 14;
			this.lblData3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData2
			// 
			this.lblData2.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData2.ForeColor = System.Drawing.Color.Lime;
			this.lblData2.Location = new System.Drawing.Point(404, 68);
			this.lblData2.Name = "lblData2";
			this.lblData2.Size = new System.Drawing.Size(100, 16);
			this.lblData2.TabIndex = 13;
			this.lblData2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblData1
			// 
			this.lblData1.BackColor = System.Drawing.SystemColors.ControlText;
			this.lblData1.ForeColor = System.Drawing.Color.Red;
			this.lblData1.Location = new System.Drawing.Point(404, 44);
			this.lblData1.Name = "lblData1";
			this.lblData1.Size = new System.Drawing.Size(100, 16);
			this.lblData1.TabIndex = 12;
			this.lblData1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(408, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 16);
			this.label9.TabIndex = 11;
			this.label9.Text = "データ";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(300, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 10;
			this.label8.Text = "名称";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(276, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.TabIndex = 9;
			this.label7.Text = "カーソル位置データ";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.Location = new System.Drawing.Point(904, 514);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "秒";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(832, 490);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "サンプリング周期";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// updSample
			// 
			this.updSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.updSample.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.updSample.Location = new System.Drawing.Point(840, 506);
			this.updSample.Maximum = new System.Decimal(new int[] {
																	  999,
																	  0,
																	  0,
																	  0});
			this.updSample.Name = "updSample";
			this.updSample.Size = new System.Drawing.Size(64, 26);
			this.updSample.TabIndex = 6;
			this.updSample.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.updSample.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.updSample.ValueChanged += new System.EventHandler(this.updSample_ValueChanged);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(460, 502);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 32);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保存(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnRestart
			// 
			this.btnRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRestart.BackColor = System.Drawing.SystemColors.Control;
			this.btnRestart.Location = new System.Drawing.Point(292, 502);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(75, 32);
			this.btnRestart.TabIndex = 1;
			this.btnRestart.Text = "起動(&R)";
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// axGraphCtl1
			// 
			this.axGraphCtl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.axGraphCtl1.ContainingControl = this;
			this.axGraphCtl1.Enabled = true;
			this.axGraphCtl1.Location = new System.Drawing.Point(288, 144);
			this.axGraphCtl1.Name = "axGraphCtl1";
			this.axGraphCtl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGraphCtl1.OcxState")));
			this.axGraphCtl1.Size = new System.Drawing.Size(624, 298);
			this.axGraphCtl1.TabIndex = 0;
			// 
			// cbScale2
			// 
			this.cbScale2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale2.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale2.Location = new System.Drawing.Point(508, 64);
			this.cbScale2.Name = "cbScale2";
			this.cbScale2.Size = new System.Drawing.Size(60, 20);
			this.cbScale2.TabIndex = 40;
			// 
			// cbScale3
			// 
			this.cbScale3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale3.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale3.Location = new System.Drawing.Point(508, 88);
			this.cbScale3.Name = "cbScale3";
			this.cbScale3.Size = new System.Drawing.Size(60, 20);
			this.cbScale3.TabIndex = 40;
			// 
			// cbScale4
			// 
			this.cbScale4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale4.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale4.Location = new System.Drawing.Point(508, 112);
			this.cbScale4.Name = "cbScale4";
			this.cbScale4.Size = new System.Drawing.Size(60, 20);
			this.cbScale4.TabIndex = 40;
			// 
			// cbScale7
			// 
			this.cbScale7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale7.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale7.Location = new System.Drawing.Point(812, 88);
			this.cbScale7.Name = "cbScale7";
			this.cbScale7.Size = new System.Drawing.Size(60, 20);
			this.cbScale7.TabIndex = 40;
			// 
			// cbScale8
			// 
			this.cbScale8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScale8.Items.AddRange(new object[] {
														  "1",
														  "10",
														  "100",
														  "1000",
														  "10000"});
			this.cbScale8.Location = new System.Drawing.Point(812, 112);
			this.cbScale8.Name = "cbScale8";
			this.cbScale8.Size = new System.Drawing.Size(60, 20);
			this.cbScale8.TabIndex = 40;
			// 
			// lblTimeUnit
			// 
			this.lblTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTimeUnit.Location = new System.Drawing.Point(916, 426);
			this.lblTimeUnit.Name = "lblTimeUnit";
			this.lblTimeUnit.Size = new System.Drawing.Size(25, 16);
			this.lblTimeUnit.TabIndex = 60;
			this.lblTimeUnit.Text = "分";
			this.lblTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlBase
			// 
			this.pnlBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBase.AutoScroll = true;
			this.pnlBase.AutoScrollMinSize = new System.Drawing.Size(760, 440);
			this.pnlBase.BackColor = System.Drawing.Color.PowderBlue;
			this.pnlBase.Controls.Add(this.pnlScroll);
			this.pnlBase.Controls.Add(this.btnDrain);
			this.pnlBase.Location = new System.Drawing.Point(0, 60);
			this.pnlBase.Name = "pnlBase";
			this.pnlBase.Size = new System.Drawing.Size(952, 550);
			this.pnlBase.TabIndex = 4;
			// 
			// btnDrain
			// 
			this.btnDrain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDrain.ForeColor = System.Drawing.Color.PowderBlue;
			this.btnDrain.Location = new System.Drawing.Point(8, 440);
			this.btnDrain.Name = "btnDrain";
			this.btnDrain.Size = new System.Drawing.Size(16, 8);
			this.btnDrain.TabIndex = 6;
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// TuningForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			// The form opens holding pnlBase whole and does not scroll itself: pnlBase scrolls its
			// own content when the window is smaller. (A form that scrolled an anchored panel
			// reaching past its client grew the panel at every layout on this runtime.)
			this.AutoScroll = false;
			this.ClientSize = new System.Drawing.Size(952, 610);
			this.Controls.Add(this.pnlBase);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TuningForm";
			this.Text = "TuningForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TuningForm_Closing);
			this.Load += new System.EventHandler(this.TuningForm_Load);
			this.panel1.ResumeLayout(false);
			this.pnlScroll.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pnlTimeScale.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axMSFlexGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updSample)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axGraphCtl1)).EndInit();
			this.pnlBase.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stops sampling before asking, so no sample arrives while the dialog is open; the close
		/// is never cancelled, so choosing No or cancelling the file dialog discards the unsaved
		/// samples.
		/// </summary>
		private void TuningForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// タイマー停止
			InitTimer(false);
			// 未保存データあり？
			if(0 < m_iDataCountNotSaved)
			{
				// 保存しますか？
				DialogResult iQRet = MessageBox.Show(r_strMessQuerySaveData, r_strMsgCaption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// Any other answer closes without saving.
				if(DialogResult.Yes == iQRet)
				{
					// データ保存
					SaveData();
				}
			}
		}

		/// <summary>
		/// 「ＦＢ名」「親インスタンス名」「インスタンス名」を取得、表示
		/// </summary>
		private void InitTitle()
		{
			// The absolute instance name splits at '.': for "A.B.C" the parent label shows "A.B"
			// and the instance label "C"; a name with no dot leaves the parent empty.
			lblFBName.Text   = m_lstVarInf.FBName;

			// 親インスタンス名
			char[] chSeparator = new char[]{'.'};
			string[] words = m_lstVarInf.AbsInstanceName.Split(chSeparator);
            // 最後の要素以外を"."でつないで親インスタンス名とする
            StringBuilder sb = new StringBuilder();
            int iLPCount = words.Length;
            // The last word is skipped, and a dot is added after each word but the last one
            // appended, so no trailing dot is left.
            for (int i = 0; i < iLPCount - 1; i++)
            {
                sb.Append(words[i]);
                if (i < iLPCount - 2)
                {
                    sb.Append(".");
                }
            }
            MainForm.SetToolTip(m_toolTip, lblPOUName, sb.ToString(), 20);
			MainForm.SetToolTip(m_toolTip, lblInstanceName, words[words.Length-1], 20);
			// The file label shows the default CSV name, the instance path with '.' replaced by
			// '~', as SaveData also uses.
			MainForm.SetToolTip(m_toolTip, lblFileName, m_lstVarInf.AbsInstanceName.Replace('.', '~') + ".CSV", 20);
		}

		/// <summary>
		/// グリッドを初期化
		/// </summary>
		private void InitializeGrid()
		{
			// Column widths are given in twips; the DPI read here turns them into pixels for the
			// grid width and, later, for the editor overlay.
			m_frmMain.GetDPI(ref m_iDpiX, ref m_iDpiY);

			int iWidth    = 0;
			// FormatString sets the header row text of the grid from the localized column title.
			axMSFlexGrid1.FormatString   = 
				r_strColumnTitle;

			axMSFlexGrid1.set_ColWidth(0, 1200);
			// The running total 1000+1000+1000+700 = 3700 twips matches the sum of the four column
			// widths set, 1200+800+1000+700, though not column by column.
			iWidth    += 1000;

			axMSFlexGrid1.set_ColWidth(1, 800);
			iWidth    += 1000;
			
			axMSFlexGrid1.set_ColWidth(2, 1000);
			iWidth    += 1000;
			
			axMSFlexGrid1.set_ColWidth(3, 700);
			iWidth    += 700;
			
			axMSFlexGrid1.set_ColAlignment(0, 1); // 左詰め
			axMSFlexGrid1.set_ColAlignment(1, 7); // 右詰め
			axMSFlexGrid1.set_ColAlignment(2, 1); // 左詰め
			axMSFlexGrid1.set_ColAlignment(3, 7); // 右詰め
			
			// グリッドの幅を調整
			axMSFlexGrid1.Width = iWidth*m_iDpiX/1440 + 3;

			int iVarCount = m_lstVarInf.Count;
			// データ表示属性をみて、表示羅列数計算
			m_iDisplayedDataCount = 0;
			VarInf tgtVarInf;
			for (int i = 0; i < iVarCount; i++)
			{
				tgtVarInf = m_lstVarInf.GetItem(i);
				if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(tgtVarInf.BlockType)))
					m_iDisplayedDataCount++;
			}

			// Row 0 holds the titles and rows 1 to m_iDisplayedDataCount the variables; the one
			// extra row after them is never filled, and the cell-enter handler keeps the editor
			// off it.
			axMSFlexGrid1.Rows = m_iDisplayedDataCount+2;

			int iRow = 1;
			// Only variables whose block type has a displayed attribute get a row, kept in list
			// order; GetDisplayedItem relies on this same order to map a row back to its variable.
			for (int i = 0; i < iVarCount; i++)
			{
				// データ表示属性をみて、データ表示
				tgtVarInf = m_lstVarInf.GetItem(i);
				if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(tgtVarInf.BlockType)))
				{
					axMSFlexGrid1.set_TextMatrix(iRow, 0, tgtVarInf.Name);
					axMSFlexGrid1.set_TextMatrix(iRow, 1, tgtVarInf.ParamValue);
					axMSFlexGrid1.set_TextMatrix(iRow, 2, tgtVarInf.Comment);
					iRow++;
				}
			}

			// スクロールバー状態を保存しておいて
			m_ScrollBarStatus = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
		}

		/// <summary>
		/// グラフコントロールを初期化
		/// </summary>
		private void InitGraph()
		{
			// Turns on the graph's cursor, sets its Y range to c_iMaxY, drops every trace and puts
			// the cursor at 0, then reapplies the graph numbers.
			axGraphCtl1.bCursor   = 1;
			axGraphCtl1.lMaxY     = c_iMaxY;
			axGraphCtl1.ClearAllData();
			axGraphCtl1.CursorPos = 0;

			UpdateGraphSettings();
		}


        /// <summary>
        /// グラフの設定を更新
        /// </summary>
		private void UpdateGraphSettings()
		{
			// Clears all eight slots first, so a slot whose number no row uses any more is left
			// blank and disabled.
			for(int i = 0; i < 8; i ++)
			{
				axGraphCtl1.Enable(i, 0);
				m_lblNames[i].Text = "";
				m_lblData[i].Text  = "";
			}
			// Channel 9 carries the anchor line that SetAnchor draws; it is disabled during the
			// loop and enabled again at the end.
			axGraphCtl1.Enable(9, 0);

			m_bSampleEnabled  = false;
			m_iGraphs = 0;
			// Graph numbers edited in column 3 reach the traces only here, which runs through
			// InitGraph at construction and at restart.
			for (int i = 0; i < m_iDisplayedDataCount; i ++)
			{
				if(0 != m_iGraphNo[i])
				{
					axGraphCtl1.Enable(m_iGraphNo[i], 1);
					m_lblNames[m_iGraphNo[i]-1].Text = axMSFlexGrid1.get_TextMatrix(i+1,0);
					m_lblNames[m_iGraphNo[i]-1].ForeColor =axGraphCtl1.get_clrGraph(m_iGraphNo[i]-1);
					m_iGraphs++;
					m_bSampleEnabled = true;
				}
			}
			axGraphCtl1.Enable(9, 1);
		}

		/// <summary>
        /// カーソル位置データを設定
        /// </summary>
		private void SetCursorPosData()
		{
			// Cursor position p reads sample p*2: position 10 reads sample 20, and position 450
			// gives 900, which is past the table and drops to 899.
			int iIndex = axGraphCtl1.CursorPos * 2;
			if(c_iMaxCount <= iIndex)
			{
				iIndex --;
			}

			// Columns of m_strValues are counted in grid order over graphed rows, the same order
			// timer2_Tick writes them in.
			int iOutIndex = 0;
			try
			{
				for (int i = 0; i < m_iDisplayedDataCount; i ++)
				{
					if(0 != m_iGraphNo[i])
					{
						// Samples not yet taken hold "", so their labels show blank; the empty
						// catch drops any exception and leaves the labels as far as they were
						// filled.
						m_lblData[m_iGraphNo[i]-1].Text = m_strValues[iIndex,iOutIndex++];
						m_lblData[m_iGraphNo[i]-1].ForeColor =axGraphCtl1.get_clrGraph(m_iGraphNo[i]-1);
					}
				}
			} 
			catch
			{
			}
		}

		/// <summary>
		/// タイマー動作を停止／再開
		/// </summary>
		/// <param name="bEnable"></param>
		private void InitTimer(bool bEnable)
		{
			// タイマー動作状態セット
			timer2.Enabled = bEnable;
			// 周期を再設定
			UpdateInterval();
		}

		/// <summary>
		/// 入力周期のチェックを行い、タイマー間隔、時間軸の目盛を再設定
		/// </summary>
		private void UpdateInterval()
		{
			// データ入力周期数値取得
			int iSample = (int)updSample.Value;

			// ０以下なら１、９９９超なら９９９にセット
			if(iSample <= 0)
			{
				// The designer sets the control's maximum to 999 but leaves its minimum at 0, so 0
				// can be entered and is raised to 1 here.
				iSample = 1;
			}
			else if(999 < iSample)
			{
				iSample = 999;
			}
			// 60 samples per division at iSample seconds each make iSample minutes per division;
			// from 60 seconds on the unit becomes hours, e.g. 120 s gives 2 hours per division.
			double dTime = c_iCountPerDiv * iSample / 60.0;
			if(c_iCountPerDiv <= iSample)
			{
				dTime /=  60;
				lblTimeUnit.Text  = "時";
			}
			else
			{
				lblTimeUnit.Text  = "分";
			}
			// The six labels sit every 2.5 divisions, so with dTime 2 they read 5.00, 10.00 and so
			// on up to 30.00, and 30 is the full 15 divisions of the 900 samples.
			lblTime1.Text = (dTime * 5.0 / 2.0).ToString("F2");
			lblTime2.Text = (dTime * 5.0 / 1.0).ToString("F2");
			lblTime3.Text = (dTime * 5.0 / 2.0 * 3.0 / 1.0).ToString("F2");
			lblTime4.Text = (dTime * 5.0 / 1.0 * 2.0 / 1.0).ToString("F2");
			lblTime5.Text = (dTime * 5.0 / 2.0 * 5.0 / 1.0).ToString("F2");
			lblTime6.Text = (dTime * 5.0 / 1.0 * 3.0 / 1.0).ToString("F2");

			// Writing the clamped value back changes it only when the clamp took effect, and that
			// change runs this method once more with the value already in range.
			updSample.Value = iSample;
			// The timer interval is in milliseconds, so a period of 5 gives 5000 ms; the change
			// also applies while sampling runs.
			timer2.Interval = iSample * 1000;

			Measurement();
		}

		/// <summary>
		/// データ格納用配列を全消去、データ入力個数も０に
		/// </summary>
		private void ClearAllData()
		{
			// Called at construction and at restart; it does not touch the graph control, which
			// InitGraph clears.
			m_iDataCount = 0;
			m_iDataCountNotSaved = 0;
			for(int i = 0; i < c_iMaxCount; i ++)
			{
				for(int j = 0; j < c_iMaxGraphs; j ++)
				{
					m_strValues[i,j] = "";
				}
			}
		}
		
		/// <summary>
		/// ファイル名に使えない文字が含まれていないかチェック
		/// </summary>
		/// <param name="strFile">チェックしたいファイル名</param>
		/// <returns></returns>
		private bool CheckFilePath(string strFile, bool bSilent)
		{
            // パスに使えない文字
			char[] chInvalid = new char[]{
				System.IO.Path.AltDirectorySeparatorChar,
				System.IO.Path.DirectorySeparatorChar,
				System.IO.Path.PathSeparator,
				System.IO.Path.VolumeSeparatorChar,
				'*',
				'?'};

			// Besides the characters the platform rejects in paths, any directory, path or volume
			// separator and the wildcards '*' and '?' fail, so only a bare file name passes.
			if(-1 != strFile.IndexOfAny(System.IO.Path.InvalidPathChars) || -1 != strFile.IndexOfAny(chInvalid))
			{
				// With bSilent set, the caller gets false and no message.
				if (!bSilent)
				{
					string strErrMsg = string.Format(r_strErrInvalidPathChars, strFile);
					MessageBox.Show(strErrMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				return false; //処理失敗
			}

			return true;
		}

        /// <summary>
        /// データを保存
        /// </summary>
		private void SaveData()
		{
			saveFileDialog1.Title           = r_strSaveData;
			saveFileDialog1.Filter          = r_strFilterCSV;
			saveFileDialog1.FilterIndex     = 1;
			// The default name is the instance path with '.' replaced by '~', e.g. "A.B.C" gives
			// "A~B~C.CSV", in the parameter folder.
			saveFileDialog1.FileName        = m_lstVarInf.AbsInstanceName.Replace('.', '~') + ".CSV";
			saveFileDialog1.InitialDirectory= m_frmMain.m_EnvSet.ParamFolder;
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.AddExtension    = true;
			if(DialogResult.OK == saveFileDialog1.ShowDialog())
			{
				m_strSavePath = saveFileDialog1.FileName;

				// ファイル名をツールチップ付きで表示
				MainForm.SetToolTip(m_toolTip, lblFileName, System.IO.Path.GetFileName(saveFileDialog1.FileName), 20);
			}

			// When the dialog is cancelled, the path chosen earlier, if any, is still written;
			// before any choice the path is "" and nothing is saved.
			if("" != m_strSavePath)
			{
				SaveDataCore(m_strSavePath);
			}
		}

        /// <summary>
		/// データを保存
        /// </summary>
		private void SaveDataCore(string strPath)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			int iCount = 0;
			// The header lists the names of graphed rows in grid order, which matches the column
			// order of m_strValues.
			for(int i = 0; i < m_iDisplayedDataCount; i ++)
			{
				if(0 != m_iGraphNo[i])
				{
					if(0 < iCount)
					{
						builder.Append(",");
					}
					builder.Append(axMSFlexGrid1.get_TextMatrix(i+1,0));
					iCount ++;
				}
			}
			string strLine = builder.ToString();

            System.IO.StreamWriter cWriter = null;
			try 
			{
                // The file is overwritten, not appended to, using the system default encoding.
                cWriter = new System.IO.StreamWriter(strPath, false, System.Text.Encoding.Default);
                cWriter.WriteLine(strLine);

				builder.Remove(0, builder.Length);
				// Writes one line per stored sample with iCount values, e.g. rows B and E graphed
				// give the header "B,E" and then lines such as "1.5,20".
				for(int i = 0; i < m_iDataCount; i ++)
				{
					int iCount2 = 0;
					for(int j = 0; j < iCount; j ++)
					{
						if(0 < iCount2)
						{
							builder.Append(",");
						}
						builder.Append(m_strValues[i,j]);
						iCount2 ++;
					}
					strLine = builder.ToString();
					builder.Remove(0, builder.Length);

                    cWriter.WriteLine(strLine);
				}
				// Every sample is written, so the closing prompt asks again only for new ones.
				m_iDataCountNotSaved = 0;
			}
			catch (System.Exception exc) 
			{
				// 末尾に"(EX0301)"を追加。ビルド後のバイナリ特定のため
				MessageBox.Show(exc.Message + " (EX0301)", r_strMsgCaption);
			}
			finally 
			{
                if (cWriter != null) cWriter.Close();
			}
		}

		/// <summary>
		/// ファイルにパネル設定を保存する
		/// </summary>
		/// <param name="strPath"></param>
		private void SavePanelSettings(string strPath)
		{

			// The panel name becomes the chosen file name without its extension and goes to the
			// project before the file is written, so it stays set even if the write fails.
			m_lstVarInf.PanelType = System.IO.Path.GetFileNameWithoutExtension(strPath);
			m_frmMain.SavePtdInPrj( m_lstVarInf.FBName, m_lstVarInf.AbsInstanceName, m_lstVarInf.PanelType);

			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			// 変数名
			string strTemp;
			// The four lines written here (all displayed names, their graph numbers, the eight
			// scale texts, the sampling period) are the layout RestorePanelSettings reads back.
			for(int i = 0; i < m_iDisplayedDataCount; i ++)
			{   
				if(0 < i)
				{
					builder.Append(",");
				}
				strTemp = axMSFlexGrid1.get_TextMatrix(i+1,0);
					 builder.Append(strTemp);
			}
			builder.Append("\r\n");

			// グラフ番号
			for(int i = 0; i < m_iDisplayedDataCount; i ++)
			{   
				if(0 < i)
				{
					builder.Append(",");
				}
				// Graph numbers come from the text of grid column 3, with an empty cell written as
				// "0", so a line might read "0,2,0,1".
				strTemp = axMSFlexGrid1.get_TextMatrix(i+1,3);
				if ("" != strTemp)
					 builder.Append(strTemp);
				else
					 builder.Append("0");
			}
			builder.Append("\r\n");

			// スケール
			for(int i = 0; i < 8; i ++)
			{   
				if(0 < i)
				{
					builder.Append(",");
				}
				builder.Append(m_cbScale[i].Text);
			}
			builder.Append("\r\n");

			// 採取周期
			builder.Append(updSample.Value);

			// WriteLine adds the line break after the period, so the file ends with one.
			string strLine = builder.ToString();
			System.IO.StreamWriter cWriter = null;
			try 
			{
				cWriter = new System.IO.StreamWriter(strPath, false, System.Text.Encoding.Default);
				cWriter.WriteLine(strLine);
			}
			catch (System.Exception exc) 
			{
				// 末尾に"(EX0302)"を追加。ビルド後のバイナリ特定のため
				MessageBox.Show(exc.Message + " (EX0302)", r_strMsgCaption);
			}
			finally 
			{
                if (cWriter != null) cWriter.Close();
			}
		}

		/// <summary>
        /// グリッドから名称を探す
		/// </summary>
		/// <param name="strName"></param>
		/// <returns>見つかった行番号、見つからなければ０</returns>
		private int FindNameFromGrid(string strName)
		{
			string strValue;
			// Only data rows 1 to m_iDisplayedDataCount are searched; with duplicate names the
			// first row found wins, and 0 means not found.
			for(int i = 1; i <= m_iDisplayedDataCount; i ++)
			{
				strValue = axMSFlexGrid1.get_TextMatrix(i,0);
				if(strValue == strName)
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// パネルの設定を復元
		/// </summary>
		/// <returns></returns>
		private bool RestorePanelSettings()
		{
			// パネル名がファイルから取得出来ているか
			if (m_lstVarInf.PanelType == null)
				return false;
			// A null or empty panel name means no saved layout, and the grid keeps no graph
			// numbers.
			if ("" == m_lstVarInf.PanelType)
				return false;

			System.IO.DirectoryInfo cDirInfo = new System.IO.DirectoryInfo(m_frmMain.m_EnvSet.ParamFolder);
			if (!cDirInfo.Exists)
			{
				// A missing parameter folder is reported and the defaults stay.
				string strMsg = string.Format(r_strErrNoSuchDir, cDirInfo.FullName);
				MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			MainForm.SetToolTip(m_toolTip, lblPanelName, m_lstVarInf.PanelType, 20);

			string strFile = m_lstVarInf.PanelType;
			if (false == CheckFilePath(strFile, false))
			{				
				// A panel name that is not a bare file name is reported and cleared, so later
				// saves do not reuse it.
				m_lstVarInf.PanelType = "";
				return false;
			}

			// 拡張子を付ける
			strFile = System.IO.Path.ChangeExtension(strFile, ".ptd");
			// Tell tips
			MainForm.SetToolTip(m_toolTip, lblPanelName, m_lstVarInf.PanelType, 20);

			// The name gets the .ptd extension, e.g. "Loop1" becomes "Loop1.ptd" in the parameter
			// folder.
			string strPath = m_frmMain.m_EnvSet.ParamFolder + "\\" + strFile;

			System.IO.FileInfo cFileInfo = new System.IO.FileInfo(strPath);
			if (!cFileInfo.Exists)
			{
				string strMsg = string.Format(r_strErrNoSuchFile, cFileInfo.Name);
				MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return false;
			}
			bool iRet = true;

			// ファイル処理
			System.IO.StreamReader cReader = null;
			try 
			{
				
				// The file must hold the four lines SavePanelSettings writes; a short file makes
				// ReadLine return null, Split then throws, and the catch reports it, with the
				// values read up to that point kept.
				cReader = new System.IO.StreamReader(strPath, System.Text.Encoding.Default);
				string strLine;
                // 変数名を取得
				strLine = cReader.ReadLine();
				string[] cStrNames0 = strLine.Split(',');
                // グラフ番号を取得
				strLine = cReader.ReadLine();
				string[] cStrValues0 = strLine.Split(',');

				int iCount = cStrNames0.Length;
				for(int i = 0; i < iCount; i ++)
				{
					// Only entries with a nonzero graph number are matched to grid rows by name; a
					// name the grid lacks is skipped.
					if("0" != cStrValues0[i])
					{
						int iGridIndex = FindNameFromGrid(cStrNames0[i]);
						if(0 != iGridIndex)
						{
							axMSFlexGrid1.set_TextMatrix(iGridIndex, 3, cStrValues0[i]);
							// A graph number that is not an integer throws here and ends the
							// restore through the catch.
							m_iGraphNo[iGridIndex-1] = System.Convert.ToInt32(cStrValues0[i]);
						}
					}
				}

				// スケールを取得
				strLine = cReader.ReadLine();
				string[] cStrValues1 = strLine.Split(',');
				for(int i = 0; i < 8; i ++)
				{
					// The scale line must hold at least eight fields; each one selects the
					// matching item in its drop-down list.
					m_cbScale[i].Text = cStrValues1[i];
				}

				// 採取周期を取得
				strLine = cReader.ReadLine();
				// 採取周期を設定
				updSample.Value = decimal.Parse(strLine);
			}
			catch (System.Exception exc) 
			{
				// 末尾に"(EX0303)"を追加。ビルド後のバイナリ特定のため
				MessageBox.Show(exc.Message + " (EX0303)", r_strMsgCaption);
				// Any failure while reading is reported with its tag, and the method returns
				// false.
				iRet = false;
			}
			finally 
			{
				if (cReader != null) cReader.Close();
			}
			

			return iRet;
		}

        /// <summary>
        /// グリッドのセルに入ったときの処理
        /// </summary>
		private void axMSFlexGrid1_Enter(object sender, System.EventArgs e)
		{
            // 選択位置のRowColを以下の変数に格納する
			int iRow = axMSFlexGrid1.Row;
			// The grid's EnterCell event runs this each time the current cell changes.
			int iCol = axMSFlexGrid1.Col;
            // Rowが設定範囲を超えていたら・・・
			if(iRow > m_iDisplayedDataCount)
			{
                // 編集コントロールを非表示にし、スクロールバーを表示して終了
				txtGridEdit.Visible = false;
				axMSFlexGrid1.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
				return;
			}
			// Only column 1 (parameter value) and column 3 (graph number) can be edited; every
			// other cell hides the editor and shows the scrollbars again.
			if(1 != iCol && 3 != iCol)
			{
				txtGridEdit.Visible = false;
				axMSFlexGrid1.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
				return;
			}
            // ここまで来るとグリッドにフォーカスを設定する
			axMSFlexGrid1.Focus();

			// 変更不可のパラメータならここで終了
			if(1 == iCol)
			{
				// A parameter value can be edited only when the environment settings accept its
				// Changeable attribute.
				string strChangeable = GetDisplayedItem(iRow).Changeable;
				if(!m_frmMain.m_EnvSet.CheckChangeable(strChangeable))
				{
					txtGridEdit.Visible = false;
					axMSFlexGrid1.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
					return;
				}
			}

			txtGridEdit.Text    = "";
			// The text box is laid over the current cell by turning its twip position into pixels:
			// at 96 DPI a CellTop of 480 twips gives 32 pixels below the grid top, plus 1.
			txtGridEdit.Top     = axMSFlexGrid1.Top  + axMSFlexGrid1.CellTop *m_iDpiY/1440 + 1;
			txtGridEdit.Left    = axMSFlexGrid1.Left + axMSFlexGrid1.CellLeft*m_iDpiX/1440;
			txtGridEdit.Width   = axMSFlexGrid1.CellWidth *m_iDpiX/1440 - 2;
			txtGridEdit.Height  = axMSFlexGrid1.CellHeight*m_iDpiY/1440;
			txtGridEdit.Visible = true;
			txtGridEdit.Focus();
			txtGridEdit.Text    = axMSFlexGrid1.Text;
			txtGridEdit.SelectAll();
			// Scrollbars are turned off while the editor is shown and turned back on wherever it
			// is hidden.
			axMSFlexGrid1.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarNone;
		}

		/// <summary>
		/// The variable in grid row iRow (from 1): the grid holds only the variables whose
		/// attribute is displayed, in list order.
		/// </summary>
		private VarInf GetDisplayedItem(int iRow)
		{
			// Row numbers count displayed variables only: with A shown, B hidden and C shown, row
			// 2 counts down on A and then on C, and gives C, because the decrement runs only for
			// shown items; a row past them gives null.
			for (int i = 0; i < m_lstVarInf.Count; i++)
			{
				VarInf tgtVarInf = m_lstVarInf.GetItem(i);
				if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(tgtVarInf.BlockType)) && --iRow == 0)
				{
					return tgtVarInf;
				}
			}
			return null;
		}

        /// <summary>
        /// txtGridEditでEnterkeyが押された時の処理
        /// </summary>
		private void txtGridEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// bNg marks a rejected graph number, which keeps the editor open on the same cell.
			bool bNg = false;
			// Enter キーが押されたとき
			if( '\r' == e.KeyChar )
			{
                // 選択された範囲を指すRowCol値を変数に格納
				string strValue = txtGridEdit.Text;
				int iRow    = axMSFlexGrid1.Row;

				int iCol    = axMSFlexGrid1.Col;
				// SetNewParamValue may rewrite the text it is given; the cell takes the returned
				// text only when it reports success, and the editor moves on either way.
				if(1 == iCol)
				{
                    // パラメータ値を設定
					if(m_lstVarInf.SetNewParamValue(GetDisplayedItem(iRow).Name, ref strValue))
					{
						// データ格納
						axMSFlexGrid1.Text = strValue;
					}
				}
				else if(3 == iCol)
				{
					// データ採取中でなければ
					if(!timer2.Enabled)
					{
						// Graph numbers change only while timer2 is stopped; during sampling the
						// edit is dropped and the editor moves on.
						axMSFlexGrid1.Text  = strValue.Trim();
						if("" == strValue)						
						{
							// An empty entry removes the row from the graph.
							m_iGraphNo[iRow-1] = 0;
						}
						else
						{
							// 1～8で、他の行と重複しないときだけ配列に格納する
							int iNum = 0;
							try 
							{
								iNum = System.Convert.ToInt32(strValue);
							} 
							catch 
							{
								bNg = true;
							}
							//--------------------------------
							if(1 <= iNum && 8 >= iNum)
							{
								int iExInt32 = System.Convert.ToInt32(strValue);
								for(int i = 0; i < m_lstVarInf.Count; i ++)
								{
									// A number in use by another row is rejected, e.g. entering 2
									// on row 3 while row 1 holds 2; the row's own current number
									// passes.
									if(m_iGraphNo[i] == iExInt32 && i != iRow-1)
									{
										bNg = true;
									}
								}
							}
							else
							{
								bNg = true;
							}
							//--------------------------------
							// エラーなら入力をやり直させる
							if(bNg)
							{
								// On rejection the cell is cleared, the text is selected for
								// retyping and the Enter key is swallowed; m_iGraphNo for the row
								// keeps its earlier value.
								axMSFlexGrid1.Text = "";
								bNg = true;
								txtGridEdit.SelectAll();
								e.Handled = true;
							}
							else
							{
								m_iGraphNo[iRow-1] = System.Convert.ToInt32(strValue);
							}

						}
					}
				}
				// After an accepted entry the editor hides and the selection moves down one row,
				// ready for the next cell.
				if(false == bNg)
				{
					txtGridEdit.Visible = false;
					UpDownCell(true);
					txtGridEdit.Focus();
				}
			}
		}

        /// <summary>
        /// txtGridEditでキーが押された時の処理
        /// </summary>
		private void txtGridEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Up and Down move the grid selection and are marked handled, so the text box does not
			// process them.
			if(Keys.Down == e.KeyCode)
			{
				UpDownCell(true);
				e.Handled = true;
			}
			else if(Keys.Up == e.KeyCode)
			{
				UpDownCell(false);
				e.Handled = true;
			}
			if(e.Handled)
			{
				if(!txtGridEdit.Visible)
				{
					axMSFlexGrid1.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBarBoth;
				}
			}
		}

        /// <summary>
        /// 選択行を１行上下に移すルーチン
        /// </summary>
		private void UpDownCell(bool bDown)
		{
			// The range runs from row 1 to the last grid row, which includes the trailing empty
			// row; the header row 0 is never selected.
			int iLast = axMSFlexGrid1.Rows - 1;
			if(bDown && axMSFlexGrid1.Row < iLast)
			{
				axMSFlexGrid1.Row ++;
			}
			if(!bDown && axMSFlexGrid1.Row > 1)
			{
				axMSFlexGrid1.Row --;
			}
		}

        /// <summary>
        /// グラフのカーソルを左右に１つ移動する
        /// </summary>
		private void MoveCursor(bool bRight)
		{

			// The new position stays within 0 to c_iMaxPos: left at 0 and right at 450 both leave
			// it unchanged.
			int iPos = axGraphCtl1.CursorPos;
			int iNew = iPos;
			if(0 < iPos && !bRight)
			{
				iNew = iPos - 1;
			}
			if(iPos < c_iMaxPos) 
			{
				if(bRight)
				{
					iNew = iPos + 1;
				}
			}
			if(0 >= iNew)
			{
				iNew = 0;
			}
			if(iNew >= c_iMaxPos)
			{
				iNew = c_iMaxPos;
			}
			if(iPos != iNew)
			{
				// The graph control is updated only on a real move, but m_iCursorPos and the
				// labels are refreshed every time.
				axGraphCtl1.CursorPos = iNew;
			}
			m_iCursorPos = iNew;
			Measurement();

			// Position p reads sample p*2, so with 50 samples stored position 30 (sample 60) is
			// out of range, and timer2_Tick refreshes the labels once sample 60 exists.
			m_bCursorRangeOut = iNew * 2 > m_iDataCount;
			SetCursorPosData();
		}

        /// <summary>
        /// ボタン押されたときの振る舞い
        /// </summary>
		private void btnLeft_Click(object sender, System.EventArgs e)
		{
            // カーソルの位置は左へ
			MoveCursor(false);
		}

		//--------▼▲ボタン▼▲--------
		private void btnRight_Click(object sender, System.EventArgs e)
		{
            // カーソルの位置は右へ
			MoveCursor(true);
		}
		/// <summary>
		/// MouseDown only arms auto-repeat; the first one-step move comes from the Click event.
		/// </summary>
		private void btnRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_iCurRBtnON = true;
		}
		private void btnRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Focus goes back to the grid after the button is released.
			axMSFlexGrid1.Focus();

			m_iCurRBtnON = false;
			m_iAutoRepeatStartCnt = 0;
			// The buttons are enabled or disabled against the cursor limits 0 and c_iMaxPos.
			btnRight.Enabled = axGraphCtl1.CursorPos < c_iMaxPos;
			btnLeft.Enabled  = axGraphCtl1.CursorPos > 0;
		}

		private void btnLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_iCurLBtnON = true;
		}
		private void btnLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			axMSFlexGrid1.Focus();

			m_iCurLBtnON = false;
			m_iAutoRepeatStartCnt = 0;
			btnRight.Enabled = axGraphCtl1.CursorPos < c_iMaxPos;
			btnLeft.Enabled  = axGraphCtl1.CursorPos > 0;
		}

		/// <summary>
		/// Runs every 50 ms from construction onward; after 20 ticks of holding a button each
		/// further tick moves the cursor one step, about 20 steps a second.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// 右を押してたら
			if(m_iCurRBtnON)
			{
                // 押されてから20回未満ならカウンタ増加
				if(20 > m_iAutoRepeatStartCnt)
				{
					m_iAutoRepeatStartCnt ++;
				}
					// 20回以上ならオートリピート開始
				else
				{
					MoveCursor(true);
				}
			}
			if(m_iCurLBtnON)
			{
				if(20 > m_iAutoRepeatStartCnt)
				{
					m_iAutoRepeatStartCnt ++;
					// The left button returns after counting, while the right branch falls through
					// to the left check in the same tick.
					return;
				}
				MoveCursor(false);
			}
		}

		private bool ReadData()
		{
			bool bReadSuccessed = false;

            // データを受け取るためのルーチンを呼び出して
			if(m_frmMain.XferRead(m_lstVarInf))
			{
				bReadSuccessed = true;
				int iCnt = 0;

				// Only displayed variables are copied, so index iCnt matches grid row iCnt+1.
				for (int i = 0; i < m_lstVarInf.Count; i++)
				{
					// データ表示属性をみて、グリッドへデータセット
					VarInf tgtVarInf = m_lstVarInf.GetItem(i);
					if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(tgtVarInf.BlockType)))
					{
						// 読み出し値の格納 string[iRow=0.....iDisplayedDataCount-1]
						m_strReadDataForGrid[iCnt] = tgtVarInf.ParamValue;
						iCnt ++;
					}
				}
			}

			return bReadSuccessed;
		}		

		private bool ReadData2()
		{
			// 受け取る値はコンマ区切りの文字列
			StringBuilder strBuffer = new StringBuilder();
			// 戻り値が０以外なら失敗
			if(0 != m_frmMain.m_SxIf.Read2(m_lstVarInf, ref strBuffer))
			{
				// 失敗したら計測止めてメッセージ表示
				InitTimer(false);
				MessageBox.Show(r_strErrCommPLC, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false; //不正終了
			}
			// 読んだデータが空なら全て"0"とする
			string strContentBuf = strBuffer.ToString();
			// An empty reply counts as 0 for every displayed row.
			if("" == strContentBuf)
			{
				for(int i = 0; i < m_iDisplayedDataCount; i ++)
				{
					m_strReadData[i] = "0";
				}
			}
			else
			{
                // スプリッターにかける
				string[] strWords = VarTypes.SplitCSV(strContentBuf);
				// Field i of the reply is taken as the value of grid row i+1; the reply must hold
				// at least m_iDisplayedDataCount fields.
				for(int i = 0; i < m_iDisplayedDataCount; i ++)
				{
					m_strReadData[i] = strWords[i];
				}
			}

			return true;
		}

		private void UpdateGridData()
		{
			// A failed read leaves the grid values as they were.
			if(!ReadData())  // データを受け取る
			{
				return;
			}
			for(int i = 0; i < m_iDisplayedDataCount; i ++)
			{
				// Column 1 holds the parameter values read from the controller.
				axMSFlexGrid1.set_TextMatrix(i+1, 1, m_strReadDataForGrid[i]);
			}
		}

		/// <summary>
		/// Runs every sampling period while sampling; each call stores at most one sample.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{

            // データとして受け取る値が最大値に達したら
			if(c_iMaxCount == m_iDataCount)
			{
				// The tick after the 900th sample stops the timer rather than storing more.
				InitTimer(false);
				return;
			}
			
			// グラフ表示対象がなければ
			if(!m_bSampleEnabled)
			{
				return;
			}

            // データを読み込む
			if(!ReadData2())
			{
				return;
			}

			int iOutIndex = 0;
			int iGradNo;
			// Samples 0, 2, 4 and so on are also plotted, so 900 samples give 450 points, one per
			// cursor position.
			bool bSecondStep = (0 == (m_iDataCount & 1));
			for(int i = 0; i < m_iDisplayedDataCount; i ++)
			{
				iGradNo = m_iGraphNo[i];

				// Only rows with graph numbers 1 to 8 are plotted and stored.
				if( iGradNo  >= 1 && iGradNo <= c_iMaxGraphs)
				{
					if(bSecondStep)
					{
						float fValue = (float)System.Convert.ToDouble(m_strReadData[i]);
						// The reading is scaled to c_iMaxY by its trace's scale, e.g. 50 with
						// scale 100 plots at 5000 and 2.5 with scale 10 at 2500.
						fValue = fValue * c_iMaxY / (float)System.Convert.ToDouble(m_cbScale[iGradNo-1].Text);
						axGraphCtl1.AppendData( iGradNo , fValue);
					}

					// データを格納していく
					m_strValues[m_iDataCount,iOutIndex ++] = m_strReadData[i];
				}
			}
			if(bSecondStep)
			{
				axGraphCtl1.Redraw();
			}
			// After the first sample the labels are filled for the cursor at position 0.
			if(0 == m_iDataCount)
			{
				SetCursorPosData();
			}
			m_iDataCount ++;
			m_iDataCountNotSaved ++;
			// Once the sample the cursor points at has been stored, the labels are refreshed and
			// the flag is cleared.
			if(m_bCursorRangeOut && (2 * axGraphCtl1.CursorPos < m_iDataCount))
			{
				m_bCursorRangeOut = false;
				SetCursorPosData();
			}
		}

		//--------▼▲ボタンと連動した変数の変更▼▲--------
		private void updSample_ValueChanged(object sender, System.EventArgs e)
		{
			// Changing the period also changes the time axis labels and the measurement shown at
			// once.
			UpdateInterval();
		}

		private void btnRestart_Click(object sender, System.EventArgs e)
		{
			axMSFlexGrid1.Focus();

			// 未保存なデータはありませんか
			if(0 < this.m_iDataCount)
			{
				DialogResult iQRet = MessageBox.Show(r_strMessQuerySaveData, r_strMsgCaption,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(DialogResult.Cancel == iQRet)
				{
					return; // キャンセルなので黙ってリターン
				}
				if(DialogResult.Yes == iQRet)
				{
					SaveData(); // 保存プロシージャへ
				}
			}
			// Clearing the data and reinitialising the graph also applies graph numbers edited in
			// the grid, then the anchor is cleared and sampling starts at sample 0.
			ClearAllData();
			InitGraph();

			SetAnchor(false);

			InitTimer(true);

			// ｸﾞﾘｯﾄﾞの値変更不可に戻す
			txtGridEdit.Visible = false;
		}

		private void btnSet_Click(object sender, System.EventArgs e)
		{
			// 書き込みを確認
			DialogResult iQRet
				= MessageBox.Show(r_strMessStartWrite, r_strMsgCaption,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information); 			   
			// Nothing is written if the user cancels.
			if(DialogResult.Cancel == iQRet)
			{
				return;
			}
			axMSFlexGrid1.Focus();

			// 編集用テキストを隠す
			txtGridEdit.Visible = false;
			
			// 値をコントローラに書き込む
			m_frmMain.m_SxIf.WriteValidate(m_lstVarInf, false);

			// スクロールバー状態を保存
			m_ScrollBarStatus = axMSFlexGrid1.ScrollBars;
			// The grid is refreshed from the controller after the write, with the scrollbar
			// setting kept the same across the refresh.
			UpdateGridData();
			// スクロールバー状態を復元
			axMSFlexGrid1.ScrollBars = m_ScrollBarStatus;
		}

		private void TuningForm_Load(object sender, System.EventArgs e)
		{
			// Fills column 1 with the current controller values once the form loads, then shows
			// the scrollbars set in InitializeGrid.
			UpdateGridData();
			// スクロールバー状態を復元
			axMSFlexGrid1.ScrollBars = m_ScrollBarStatus;
		}

		private void btnPanelSet_Click(object sender, System.EventArgs e)
		{
			axMSFlexGrid1.Focus();

			// 未保存なデータはありませんか
			if(0 < this.m_iDataCount)
			{
				DialogResult iQRet = MessageBox.Show(r_strMessChangeGraph, r_strMsgCaption,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(DialogResult.Cancel == iQRet)
				{
					return; // キャンセルなので黙ってリターン
				}
				if(DialogResult.Yes == iQRet)
				{
					// データ採取中ならいったんストップ
					InitTimer(false);
					SaveData(); // 保存プロシージャへ
				}
			}
			axMSFlexGrid1.Focus();

			saveFileDialog1.Title           = r_strSavePtd;
			saveFileDialog1.Filter          = r_strFilterPtd;
			saveFileDialog1.FilterIndex     = 1;
			// The dialog proposes the current panel name with the .ptd extension in the parameter
			// folder.
			saveFileDialog1.FileName        = System.IO.Path.ChangeExtension(m_lstVarInf.PanelType, ".ptd");
			saveFileDialog1.InitialDirectory= m_frmMain.m_EnvSet.ParamFolder;
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.AddExtension    = true;
			if(DialogResult.OK == saveFileDialog1.ShowDialog())
			{
				// SavePanelSettings also makes the chosen file name the new panel name.
				SavePanelSettings(saveFileDialog1.FileName);
				// ファイル名をツールチップ付きで表示
				string strFile = System.IO.Path.GetFileName(saveFileDialog1.FileName);
				MainForm.SetToolTip(m_toolTip, lblPanelName, strFile, 20);
            }

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			axMSFlexGrid1.Focus(); //SetFocus
			// Saves the samples; a cancelled dialog falls back to the previous path, as SaveData
			// does.
			SaveData();
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
            // タイマーストップ
			InitTimer(false);
		}
		
		/// <summary>
		/// Labels are placed every 2.5 of the 15 divisions of the graph width, centred on their
		/// mark; pnlTimeScale and the graph both start at x 288 in the layout, so panel x matches
		/// graph x. With width 624: 624/15 = 41, index 1 gives 41*5/2 = 102, and a 72-pixel label
		/// is placed at 66.
		/// </summary>
		private void MoveTimeLabel(Label lblToMove, int iIndex)
		{
			int iWid = this.axGraphCtl1.Size.Width;			
			int iCount = iWid / c_iXDiv;
			int iX = iCount * 5 * iIndex / 2;
			lblToMove.Location = new Point(iX - (lblToMove.Width / 2), 4);
		}

		private void MoveTimeLabels()
		{
			MoveTimeLabel(lblTime1, 1);
			MoveTimeLabel(lblTime2, 2);
			MoveTimeLabel(lblTime3, 3);
			MoveTimeLabel(lblTime4, 4);
			MoveTimeLabel(lblTime5, 5);
			MoveTimeLabel(lblTime6, 6);
		}

		/// <summary>
		/// The labels are repositioned on every repaint and resize of the time scale panel, so they
		/// follow the graph width.
		/// </summary>
		private void pnlTimeScale_Paint(object sender, PaintEventArgs e)
		{
			MoveTimeLabels();
		}

		private void pnlTimeScale_Resize(object sender, System.EventArgs e)
		{
			MoveTimeLabels();
		}

		/// <summary>
		/// Does nothing unless the anchor is on. Each cursor step is 2 samples, so cursor 40,
		/// anchor 10 and a period of 5 give 30*2*5 = 300 seconds; from a 60-second period the
		/// result is in minutes, e.g. 3600 seconds shows 60.00.
		/// </summary>
		private void Measurement()
		{
			if(m_bAnchorON)
			{
				int iSample = (int)updSample.Value;
				double dTime = System.Math.Abs(m_iCursorPos - m_iAnchorPos) * 2 * iSample;
				if(c_iCountPerDiv <= iSample)
				{
					dTime /=  60;
					lblTimeUnit2.Text  = "分";
				}
				else
				{
					lblTimeUnit2.Text  = "秒";
				}
				lblMeasurement.Text = dTime.ToString("F2");
			}
		}
		private void SetAnchor(bool bAnchorON)
		{
			m_bAnchorON = bAnchorON;
			// The anchor line on channel 9 holds m_iCursorPos+1 points at -100000 and then one at
			// 100000, so the trace sits below the 0 to 10000 range and jumps across it just after
			// the anchor position.
			if(m_bAnchorON)
			{
				btnMeasurement.ImageIndex = 1;
				// アンカー位置に縦線を描く
				for(int i = 0; i < m_iCursorPos; i ++)
				{
					axGraphCtl1.AppendData(9, -100000);
				}
				axGraphCtl1.AppendData(9, -100000);
				axGraphCtl1.AppendData(9, 100000);

				m_iAnchorPos = m_iCursorPos;
				lblMeasurement.Text = "0";
			}
			else
			{
				btnMeasurement.ImageIndex = 0;
				// Turning the anchor off removes channel 9's points and blanks the measurement.
				axGraphCtl1.ClearData(9);
				m_iAnchorPos = 0;
				lblMeasurement.Text = "";
			}

		}

		/// <summary>
		/// Each click toggles the anchor; on sets it at the current cursor position, and restart
		/// turns it off.
		/// </summary>
		private void btnMeasurement_Click(object sender, System.EventArgs e)
		{
			SetAnchor(!m_bAnchorON);
		}
    }
}
