/*
 * Runs the main window of the configuration editor: a device tree on the left, settings tabs for
 * the selected node on the right, and a check-result list below. form1start loads product info and
 * the configuration file into the tree, then enables menus and tool buttons from
 * Program.AppSetting.ExecuteMode and ProtectFlg. Each tree selection rebuilds the right pane,
 * either as editable lists and grids (makeListView) or as diagnostic grids fed through m_rasMng
 * (makeRASview). Inline editors write into m_stModule, and linked items follow through
 * setSpecialID. runRasMode prepares m_rasMng and runs the message loop, worker results return
 * through Invoke, and closing checks the tree and saves it unless protected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using static CONFIGTOOL.ClistViewEditer;

namespace CONFIGTOOL
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// rootノードを保持
        /// </summary>
        public static TreeNode m_rootNode;

        /// <summary>
        /// Static handle to the running form, set by form1start and runRasMode. The static helpers
        /// callSaveRasWorker and callSaveRas reach instance members only through it, so one of
        /// those two methods must have run before they are used.
        /// </summary>
        public static Form1 m_myForm;

        /// <summary>
        /// エラーフラグ用変数
        /// </summary>
        public int m_nErrorFlag;

        /// <summary>
        /// Background thread created in Form1_Shown for modes 2 and 5 only, running
        /// m_rasMng.loopSaveCheck. stopWRLthread and callSaveRasStopThread abort it; in the other
        /// modes it stays null.
        /// </summary>
        public static System.Threading.Thread m_threadWriteRasList;

        /// <summary>
        /// Watches the clipboard and raises ClipboardHandler, which the constructor routes to
        /// onClipBoardChanged so the paste items follow clipboard content even while the form keeps
        /// focus.
        /// </summary>
        private CclipboardViewer clipboardViewer;
        /// <summary>
        /// The one reader instance used for tree building, node searches, icon overlays, numbering
        /// helpers and IO group defaults; form1start gives it this form through setForm before
        /// makeTree runs.
        /// </summary>
        private CconfigFileReader configFileReader;
        private CproductInfoFileReader productInfoFileReader;
        /// <summary>
        /// One slot per entry of m_stModule.aTabList, indexed by tab position in that array and not
        /// by page position in tabControl1. makeListView fills a slot for each shown tab and leaves
        /// skipped or hidden tabs null, which is why rewriteListView checks for null before use.
        /// </summary>
        private ListView[] m_listViewList = null;
        /// <summary>
        /// Controls built by special(); position i is bound to aConfList[i] of the selected tab,
        /// and checkBox_CheckedChanged and textBox_LostFocus copy them back by that same position.
        /// </summary>
        private CheckBox[] checkBox_special = null;
        private TextBox[] textBox_special = null;
        /// <summary>
        /// One grid per diagnostic tab, in the same order as the product's aFDdata array, so
        /// writeRasData can address a value cell by tab number and row number; rasCopy walks all of
        /// them.
        /// </summary>
        private DataGridViewEx[] m_dataGridViewList = null;

        /// <summary>
        /// Settings structure of the selected node, replaced in makeListView with
        /// getTagProperty(node). The editors, special-case rules and the error jump index it as
        /// aTabList[tab].aConfList[item] and write szData into it directly.
        /// </summary>
        private CfileReader.Smodule m_stModule;
        /// <summary>
        /// Row whose value column an inline editor is editing; each FinishInput handler writes the
        /// new text into its second column.
        /// </summary>
        private ListViewItem m_setItem;
        /// <summary>
        /// Tab index that the edit handlers and editSpesialData use to index aTabList and
        /// m_listViewList. It is set from the active list's Name on click or Enter, from obj[2] in
        /// writeRasDataWorker, and from nErrorTabNo in jumpErrorNode.
        /// </summary>
        private int m_nForcustabNum;

        private Form2 form2;
        /// <summary>
        /// True while an inline editor is open. The definition check and FormClosing call Select on
        /// the list first so that the editor finishes before the data is read.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Highest configuration revision this tool edits normally. form1start compares the file's
        /// revision against it and switches a newer or unparsable file to protected view.
        /// </summary>
        private double drMyRevision = Convert.ToDouble("2");
        /// <summary>
        /// Font of the diagnostic grids. writeRasData also measures text with it, so the row
        /// heights it computes only fit if the grids keep this same font.
        /// </summary>
        private Font MS_9 = new Font("MS Gothic", 9);

        /// <summary>
        /// Result of the latest check. errorListView rows are added in this array's order, so
        /// jumpErrorNode uses the selected row's index straight as the array index.
        /// </summary>
        private CconfChecker.SerrorData[] m_errorDataList;
        /// <summary>
        /// Revision code passed to CconfChecker. form1start sets it to 2 after a revision mismatch;
        /// otherwise it keeps its default. Closing and File save skip their work when protected and
        /// this is not 1.
        /// </summary>
        private byte byRevision;
        /// <summary>
        /// Diagnostic data manager. Only runRasMode and runRasModeFailure create it, so closing in
        /// modes 1, 2, 4 and 5 relies on one of them having run.
        /// </summary>
        private CrasMng m_rasMng;

        /// <summary>
        /// Static way to abort the save-check thread from outside the form; it needs
        /// m_threadWriteRasList to have been created by Form1_Shown.
        /// </summary>
        public static void stopWRLthread()
        {
            m_threadWriteRasList.Abort();
        }

        public Form1()
        {
            // The clipboard viewer is created and hooked before InitializeComponent, so clipboard
            // notifications are routed to onClipBoardChanged from the start.
            clipboardViewer = new CclipboardViewer(this);
            clipboardViewer.ClipboardHandler += this.onClipBoardChanged;

            InitializeComponent();
            // Tooltips on tree nodes are switched on here because the designer leaves
            // ShowNodeToolTips at its default.
            treeView.ShowNodeToolTips = true;

            // The module returned by getModule only sizes m_listViewList at construction;
            // makeListView replaces both for every selected node.
            configFileReader = new CconfigFileReader();
            m_stModule = new CfileReader.Smodule();
            m_stModule = configFileReader.getModule();
            // The tab control fills the upper half of the right split so that the settings or
            // diagnostic pages take all space above the error list.
            tabControl1.Dock = DockStyle.Fill;

            //v06.07 addST アイコンをオーバーレイで重ねて表示
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 10, 1);
            // Together with the call above, this registers images 10, 11, 12, 13, 29 and 30 of
            // iconImageList as overlay slots 1 to 6. TreeViewOverlay later selects a slot by its
            // number, and slot 0 removes the overlay.
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 11, 2);
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 12, 3);
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 13, 4);
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 29, 5);
            NativeMethods.ImageList_SetOverlayImage(iconImageList.Handle, 30, 6);
            //初期化
            foreach (ColumnHeader header in this.errorListView.Columns )
            {
                // A ListView column width of -1 sizes each column to its widest item instead of a
                // fixed pixel width.
                header.Width = -1;
            }

            //情報表示領域に見出し表示
            toolStripButton_Delete.Text = Properties.Resources.Delete;
            // Button captions come from the localized resources, so they follow the UI culture
            // chosen in setCountryForm.
            toolStripButton_Insert.Text = Properties.Resources.Insert;
            toolStripButton_Property.Text = Properties.Resources.Property;
            toolStripButton_Implement.Text = Properties.Resources.NoEquipment;
            toolStripButton_NotImplementAll.Text = Properties.Resources.NoEquipmentBatchSetting;
            toolStripButton_ImplementAll.Text = Properties.Resources.NoEquipmentBatchRelease;

            // The Delete key is bound in code to both delete items so that the menus show "Del".
            // Both items are disabled in protected and diagnostic sessions, and a disabled menu
            // item does not run its shortcut.
            TV_DeleteToolStripMenuItem.ShortcutKeys =
                    ((Keys)((Keys.Delete)));
            TV_DeleteToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            DeleteToolStripMenuItem.ShortcutKeys =
                    ((Keys)((Keys.Delete)));
            DeleteToolStripMenuItem.ShortcutKeyDisplayString = "Del";

            // The window title starts as the tool name; form1start may replace it or append a
            // protected-view marker later.
            this.Text = Properties.Resources.ToolName;

            // Array sized from the initial module's page count; makeListView sizes a new one for
            // each selected node.
            m_listViewList = new ListView[m_stModule.nPageNum];

            // Only mode 6 shows the File save item, whose handler is fileSToolStripMenuItem_Click.
            if (Program.AppSetting.ExecuteMode == 6)
            {
                fileSaveToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Entry for the diagnostic session. It builds m_rasMng from Program.AppSetting.MMFname and
        /// obj[1], and returns early with m_nErrorFlag 100 if the manager reports error 100.
        /// Otherwise it sets flags on the manager from the tree and then calls Application.Run, so
        /// the call blocks until the form closes. The tree must already be loaded by form1start,
        /// because Nodes[0] is read.
        /// </summary>
        public void runRasMode(object args)
        {
            object[] obj = (object[])args;

            m_rasMng = new CrasMng(Program.AppSetting.MMFname, Convert.ToString(obj[1]), this);
            // The manager gets a form reference both through its constructor and through form1;
            // both are set before any of its threads start in Form1_Shown.
            m_rasMng.form1 = this;

            // Error flag 100 from the manager is copied to the form and stops setup before the
            // form is ever shown.
            if (m_rasMng.m_nErrorFlag == 100)
            {
                m_nErrorFlag = 100;
                return;
            }

            // The error list is not used in diagnostic sessions, so its panel is collapsed.
            this.horizontalSplitContainer.Panel2Collapsed = true;
            m_myForm = this;
            m_rootNode = treeView.Nodes[0];

            // Modes 2 and 5 run minimized and off the taskbar; Form1_Shown starts the save-check
            // thread for exactly these modes.
            if (Program.AppSetting.ExecuteMode == 2 || Program.AppSetting.ExecuteMode == 5)
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }

            // The lookup with 1 under the root decides bReadNA. Slots 1 and 2 of the same node
            // decide the two power icon flags when getSlotNodeType reports 7 for them.
            TreeNode naNode = configFileReader.searchTreeNode(m_rootNode, 1);
            if (naNode != null)
            {
                m_rasMng.bReadNA = true;
            }
            if (CconfigFileReader.getSlotNodeType(naNode, 1) == 7)
            {
                m_rasMng.bSetPowIcon = true;
            }
            if (CconfigFileReader.getSlotNodeType(naNode, 2) == 7)
            {
                m_rasMng.bSetPowIcon2 = true;
            }

            // A node found by the one-argument lookup with 36 sets bReadDirectIPU2 on the manager.
            TreeNode directIpuNode = configFileReader.searchTreeNode(36);
            if (directIpuNode != null)
            {
                m_rasMng.bReadDirectIPU2 = true;
            }

            // Runs the message loop with this form as the main window; control returns here only
            // after the form has closed.
            System.Windows.Forms.Application.Run(this);
        }

        /// <summary>
        /// Builds the manager without showing the form, only so that it can report its exit status;
        /// the error-100 early return works as in runRasMode.
        /// </summary>
        public void runRasModeFailure(object args)
        {
            object[] obj = (object[])args;

            m_rasMng = new CrasMng(Program.AppSetting.MMFname, Convert.ToString(obj[1]), this);

            if (m_rasMng.m_nErrorFlag == 100)
            {
                m_nErrorFlag = 100;
                return;
            }

            m_rasMng.setExitStatus();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="nNaNo"></param>
        /// <param name="nNodeType"></param>
        public bool form1start(int nNaNo, int nNodeType)
        {
            // Stops with false as soon as the product info or the configuration tree fails to
            // load. All later steps assume both readers are populated and the tree has a root at
            // Nodes[0].
            bool bRet = false;
            productInfoFileReader = new CproductInfoFileReader();

            /* productinfoファイルからデータを取得し、格納 */
            bRet =  productInfoFileReader.productInfoFileReader(Program.AppSetting.ProductInfoPath);
            if (bRet == false)
            {
                return bRet;
            }

            // The reader is given this form before makeTree runs.
            this.configFileReader.setForm(this);

            /* configファイルからデータを取得し、ノードを上記treeViewへ登録 */
            bRet = configFileReader.makeTree(Program.AppSetting.ConfigInfoPath, nNaNo, nNodeType, this.treeView);
            if (bRet == false)
            {
                return bRet;
            }

            /* 画面解像度設定 */
            configFileReader.setFormSize(this);

            //v06.05 add call_application_info読み込みのコール
            CfileReader.setCallAplInfo(Program.AppSetting.CallAplName, Program.AppSetting.CallAplRevision);

            // Revision check, for example: "3" parses to 3.0, which is above 2, so the error is
            // shown and the session becomes protected. "1" passes unchanged. Text that does not
            // parse becomes Double.MaxValue, so it is treated as too new.
            string szConfRevision = CfileReader.getConfXML().szRevision;
            double drConfRevision = 0;
            if (double.TryParse(szConfRevision, out drConfRevision) == false)
            {
                drConfRevision = Double.MaxValue;
            }

            if (drMyRevision < drConfRevision)
            {
                string szKitVersion;
                string szErrorMessage;

                // ビルダチェックシンタックスエラーメッセージを更新
                if (CfileReader.getMakeAplicationInfo(CfileReader.getConfXML().szCallAplName, out szKitVersion))
                {

                    szErrorMessage = string.Format(Properties.Resources.Error_Revision, 
                        CfileReader.getConfXML().szCallAplName,
                        szKitVersion,
                        CfileReader.getConfXML().szCallAplName);
                }
                else
                {
                    szErrorMessage = string.Format(Properties.Resources.Error_Revision_NonMakeApl, CfileReader.getConfXML().szCallAplName);
                }

                MessageBox.Show(szErrorMessage,
                    Properties.Resources.ErrorConfigFile,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // From here on the session is read-only: the blocks below append the
                // protected-view marker to the title, skip drag and drop, and disable every
                // structural edit item.
                Program.AppSetting.ProtectFlg = true;
                this.byRevision = ( Program.AppSetting.ProtectFlg == true ) ? (byte)2 : (byte)1 ;      // ProtectFlgがTrueならば2,Falseならば1
            }

            /* 編集モード:Program.AppSetting.ExecuteMode = 0 */
            if (Program.AppSetting.ExecuteMode == 0)
            {
                // Only mode 0 shows the error list pane.
                this.horizontalSplitContainer.Panel2Collapsed = false;
            }
          
            if (Program.AppSetting.ProtectFlg == true)
            {
                //メニュー、タイトルに「閲覧モード」表示
                this.Text = this.Text + "[" + Properties.Resources.ProtectTitle + "]";
            }

            if(Program.AppSetting.ProtectFlg == false)
            {
                // Editable modes 0 and 3 give both property items a shortcut. LButton, MButton and
                // Back are 1, 4 and 8, which OR to 13, the value of Keys.Return, so the shortcut
                // is Alt+Enter. treeView_KeyDown suppresses the key press for that combination.
                if (Program.AppSetting.ExecuteMode == 0 || Program.AppSetting.ExecuteMode == 3)
                {
                    TV_PropertyToolStripMenuItem.ShortcutKeys =
                        ((Keys)(((Keys.LButton | Keys.MButton)
                                    | Keys.Back)
                                    | Keys.Alt));

                    propertyToolStripMenuItem.ShortcutKeys =
                        ((Keys)(((Keys.LButton | Keys.MButton)
                                    | Keys.Back)
                                    | Keys.Alt));

                    /* ドラッグ＆ドロップモード設定 */
                    CdragDropNode dragDrop = new CdragDropNode();
                    // Drag and drop is attached only in unprotected edit modes, so nodes cannot be
                    // moved in protected or diagnostic sessions.
                    dragDrop.setDragDropTreeView(this.treeView, this);
                }
            }

            if (  Program.AppSetting.ExecuteMode == 1
                || Program.AppSetting.ExecuteMode == 2
                || Program.AppSetting.ExecuteMode == 4
                || Program.AppSetting.ExecuteMode == 5)
            {
                // Modes 1, 2, 4 and 5 take the failure-diagnosis title and lose the definition
                // check, property and bus-setting items, because these sessions show diagnostic
                // data instead of settings.
                this.Text = Properties.Resources.FailureDiagnosis;

                this.DefinitionCheckToolStripMenuItem.Enabled = false;
                this.toolStripButton_Property.Enabled = false;
                this.TV_PropertyToolStripMenuItem.Enabled = false;
                this.propertyToolStripMenuItem.Enabled = false;

                this.TV_SettingToolStripMenuItem.Enabled = false;
                this.settingToolStripMenuItem1.Enabled = false;
            }

            
            if (Program.AppSetting.ProtectFlg == true
	                || Program.AppSetting.ExecuteMode == 1
	                || Program.AppSetting.ExecuteMode == 2
	                || Program.AppSetting.ExecuteMode == 4
	                || Program.AppSetting.ExecuteMode == 5)
            {
                // Any protected or diagnostic session disables insert, delete, paste and every
                // removal item on the toolbar, the Edit menu and the tree menu.
                // treeView_AfterSelect only re-enables them in unprotected edit modes, so this
                // state holds for the whole session.
                this.toolStripButton_Insert.Enabled = false;
                this.toolStripButton_Delete.Enabled = false;
                this.toolStripButton_Implement.Enabled = false;
                this.toolStripButton_NotImplementAll.Enabled = false;
                this.toolStripButton_ImplementAll.Enabled = false;

                this.PasteToolStripMenuItem.Enabled = false;
                this.InsertToolStripMenuItem.Enabled = false;
                this.DeleteToolStripMenuItem.Enabled = false;
                this.NoEquipmentToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;

                this.TV_InsertToolStripMenuItem.Enabled = false;
                this.TV_DeleteToolStripMenuItem.Enabled = false;
                this.TV_PasteToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;
            }

            //v06.07
            //RUTのみ
            if ( Program.AppSetting.ExecuteMode == 6 )
            {
                // Only mode 6 shows the history combo box in the toolbar.
                this.rasHistoryComboBox.Visible = true;
            }

            // The static references are set last, once the tree has a root node.
            m_rootNode = treeView.Nodes[0];
            m_myForm = this;

            return bRet;
        }

        /// <summary>
        /// アイコンオーバレイを再帰的に設定
        /// </summary>
        /// <param name="node">対象ノード</param>
        private void setIconOverlayRecursive(TreeNode node)
        {
            // Applies the overlay for this node from its tag type, then recurses depth first, so a
            // parent always gets its overlay before its children.
            this.configFileReader.setIconOverlay( CconfigFileReader.getTagType(node), node);

            foreach (TreeNode cNode in node.Nodes)
            {
                setIconOverlayRecursive(cNode);
            }
        }

        /// <summary>
        /// 表示言語設定を行う
        /// </summary>
        /// <param name="szCountry">"001" to US; "081" to JP;</param>
        public static void setCountryForm(string szCountry)
        {
            // 起動コンフィグが指定した言語コードに応じて添付リソースを変える
            // http://msdn.microsoft.com/ja-jp/library/system.threading.thread.currentuiculture.aspx
            try
            {
                // "001" selects en-US and "081" selects ja-JP. Any other code leaves the thread's
                // UI culture unchanged, and a failure while creating the culture falls back to
                // ja-JP. Only the calling thread changes, which is why Form1_Shown copies the
                // culture to the thread it starts.
                if ( szCountry == "001" )
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                        = new System.Globalization.CultureInfo("en-US", false);
                }
                else if ( szCountry == "081" )
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture
                        = new System.Globalization.CultureInfo("ja-JP", false);
                }
            }
            catch
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new System.Globalization.CultureInfo("ja-JP", false);
            }
        }

        /// <summary>
        /// 右画面のコンフィグデータを再描画する
        /// </summary>
        public void writeRightArea()
        {
            // Modes 1 and 4 rebuild the diagnostic tabs, and modes 0, 3 and 7 rebuild the settings
            // tabs. Modes 2, 5 and 6 leave the right pane as it is and only return focus to the
            // tree.
            if(Program.AppSetting.ExecuteMode == 1 || Program.AppSetting.ExecuteMode == 4)
            {
                makeRASview(this.treeView.SelectedNode);
            }
            else
                if (Program.AppSetting.ExecuteMode == 0 || Program.AppSetting.ExecuteMode == 3 || Program.AppSetting.ExecuteMode == 7)
                {
                    // Both calls use treeView.SelectedNode, so a node must be selected when this
                    // runs; NARedundancy receives that node's NodeInfo tag.
                    makeListView(this.treeView.SelectedNode);

                    //冗長モード解除
                    CconfigFileReader.NARedundancy((CconfigFileReader.NodeInfo)this.treeView.SelectedNode.Tag, this);
                }
            // Focus goes back to the tree so that arrow keys keep moving the selection after the
            // pane has been rebuilt.
            this.treeView.Focus();
         }

        /// <summary>
        /// 各種情報表示（ボタン、メニュー）をセット
        /// </summary>
        /// <param name="node">ノード情報</param>
        /// <param name="szModel">Productinfoのモデル名</param>
        /// <param name="bParentImp">親階層の取り外し設定</param>
        private void setImpMask(TreeNode node, string szModel, bool bParentImp)
        {
            // Sets the three single-removal items and the six batch items from the product's
            // nSingleImp and bImplementable and from bParentImp, testing in this order. nSingleImp
            // 3 without a removed ancestor keeps batch on, and bImplementable decides the single
            // items. A removed ancestor on a non-root node, or a non-implementable product, turns
            // all off. nSingleImp 2 turns all off, 1 leaves only batch on, and anything else turns
            // all on. Example: nSingleImp 3 with bImplementable false gives single off and batch
            // on; the same product under a removed ancestor gets everything off.
            CproductInfoFileReader.SproductModule stPM = CproductInfoFileReader.searchProductModule(szModel);

            /* 取り外しを設定できない場合PM_IMPLEMENTABLE=3 */
            if (!bParentImp && stPM.nSingleImp == 3)
            {
                if (stPM.bImplementable == false)
                {
                    this.toolStripButton_Implement.Enabled = false;
                    this.NoEquipmentToolStripMenuItem.Enabled = false;
                    this.TV_NoEquipmentToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.toolStripButton_Implement.Enabled = true;
                    this.NoEquipmentToolStripMenuItem.Enabled = true;
                    this.TV_NoEquipmentToolStripMenuItem.Enabled = true;
                }
                this.toolStripButton_ImplementAll.Enabled = true;
                this.toolStripButton_NotImplementAll.Enabled = true;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
            }
            /* 親の取り外しを設定により選択できない場合 */
            else
            if ((bParentImp && node.Parent != null) || stPM.bImplementable == false)
            {
                this.toolStripButton_Implement.Enabled = false;
                this.toolStripButton_ImplementAll.Enabled = false;
                this.toolStripButton_NotImplementAll.Enabled = false;
                this.NoEquipmentToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;
            }
             /* インプリできない場合 */
            else
            if (stPM.nSingleImp == 2)
            {
                this.toolStripButton_Implement.Enabled = false;
                this.toolStripButton_ImplementAll.Enabled = false;
                this.toolStripButton_NotImplementAll.Enabled = false;
                this.NoEquipmentToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = false;
            }
            /* 取り外し一括設定以外できない場合 */
            else
            if (stPM.nSingleImp == 1)
            {
                this.toolStripButton_Implement.Enabled = false;
                this.toolStripButton_ImplementAll.Enabled = true;
                this.toolStripButton_NotImplementAll.Enabled = true;
                this.NoEquipmentToolStripMenuItem.Enabled = false;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentToolStripMenuItem.Enabled = false;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
            }
            /* 全てOKな場合 */
            else
            {
                this.toolStripButton_Implement.Enabled = true;
                this.toolStripButton_ImplementAll.Enabled = true;
                this.toolStripButton_NotImplementAll.Enabled = true;
                this.NoEquipmentToolStripMenuItem.Enabled = true;
                this.NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentBatchSettingToolStripMenuItem.Enabled = true;
                this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Enabled = true;
            }
        }


        // #################################################################
        //  左画面アイテムクリック時の処理
        /// <summary>
        /// 選択ノードを変更した場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs on every selection change. It recomputes the removal state, rebuilds the right
            // pane, then sets the visibility and enabled state of each item of the toolbar, Edit
            // menu and tree menu for the new node.
            bool bImp;
            bool bImp_p = false;
            // The clipboard object is read once here and only tested for null when deciding the
            // paste items.
            IDataObject idat = Clipboard.GetDataObject();
            bool bJudgePaste;
            string szModel = CconfigFileReader.getTagModel(e.Node);
            int nType = CconfigFileReader.getTagType(e.Node);
            CproductInfoFileReader.SproductModule stPM = CproductInfoFileReader.searchProductModule(szModel);
            // bPropertyEditable from the product definition decides whether the property dialog
            // can be opened for this node.
            bool bProperty = stPM.bPropertyEditable;

            {
                // 取り外しの設定を取得
                bImp = CconfigFileReader.getImplement(e.Node);

                //親階層のノードの中にtrueのノードがあるかを確認する
                bImp_p = CconfigFileReader.getImplement(e.Node.Parent);
                // bImp_p starts with the parent's flag, then walks up until an ancestor with the
                // removal flag set is found or the root is reached. The first pass re-reads the
                // parent. Example: root, A (set), B, C selected: B gives false, the loop reads B
                // again and then A, which is true, so C counts as under a removed ancestor.
                TreeNode node = e.Node;
                while (bImp_p == false && node.Parent != null)
                {
                    node = node.Parent;
                    bImp_p = CconfigFileReader.getImplement(node);
                }
            }

            // 右画面出力
            this.writeRightArea();
            // Focus returns to the tree because writeRightArea may have created new controls on
            // the right.
            this.treeView.Focus();

            // deviceタイプならSXbus設定可能
            if (nType == 7 || nType == 36)
            {
                // Types 7 and 36 are exactly the cases runPCconfigurator handles, so only those
                // show the bus-setting items.
                this.TV_SettingToolStripMenuItem.Visible = true;
                this.settingToolStripMenuItem1.Visible = true;
            }
            //SXbus設定が可能なアイテム以外の場合ツールバーを表示しない
            else
            {
                this.TV_SettingToolStripMenuItem.Visible = false;
                this.settingToolStripMenuItem1.Visible = false;
            }

            if (e.Node != null)
            {
                // A leaf hides expand, fold and their separator. A node with children shows expand
                // when collapsed and fold when expanded; treeView_MouseUp repeats the same rule
                // for right clicks.
                if (e.Node.FirstNode == null)
                {
                    this.TV_ExpandToolStripMenuItem.Visible = false;
                    this.TV_FoldToolStripMenuItem.Visible = false;
                    this.tvToolStripSeparator1.Visible = false;
                }
                else
                {
                    this.toolStripSeparator1.Visible = true;
                    if (e.Node.IsExpanded == false)
                    {
                        this.TV_ExpandToolStripMenuItem.Visible = true;
                        this.TV_FoldToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        this.TV_ExpandToolStripMenuItem.Visible = false;
                        this.TV_FoldToolStripMenuItem.Visible = true;
                    }
                }
            }
            else
            {
                this.TV_ExpandToolStripMenuItem.Visible = false;
                this.TV_FoldToolStripMenuItem.Visible = false;
                this.tvToolStripSeparator1.Visible = false;
            }

            // 取り外しチェックに表示
            if (bImp)
            {
                // The removal toggle button mirrors the node's own flag, not that of its
                // ancestors.
                this.toolStripButton_Implement.Checked = true;
            }
            else
            {
                this.toolStripButton_Implement.Checked = false;
            }

            // ここから詳細設定ボタンの表示非表示メニュー
            if (false == bProperty || Program.AppSetting.ExecuteMode == 1 
                    || Program.AppSetting.ExecuteMode == 2 || Program.AppSetting.ExecuteMode == 4 || Program.AppSetting.ExecuteMode == 5)
            {
                // The property items are off when the product does not allow property editing or
                // in any diagnostic mode.
                this.toolStripButton_Property.Enabled = false;
                this.TV_PropertyToolStripMenuItem.Enabled = false;
                this.propertyToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.toolStripButton_Property.Enabled = true;
                this.TV_PropertyToolStripMenuItem.Enabled = true;
                this.propertyToolStripMenuItem.Enabled = true;
            }

            // 挿入、削除の灰色表示
            if (Program.AppSetting.ProtectFlg == false && Program.AppSetting.ExecuteMode != 1 && Program.AppSetting.ExecuteMode != 2
                        && Program.AppSetting.ExecuteMode != 4 && Program.AppSetting.ExecuteMode != 5)
            {
                // Insert, delete, paste and removal state are only recomputed in unprotected edit
                // modes; otherwise they keep the disabled state that form1start set. Insert starts
                // enabled and is turned off below when nothing can be inserted.
                bool bDelete = ISDelitable(e.Node, stPM, nType);

                this.toolStripButton_Insert.Enabled = true;
                this.toolStripButton_Delete.Enabled = bDelete;
                this.InsertToolStripMenuItem.Enabled = true;
                this.DeleteToolStripMenuItem.Enabled = bDelete;
                this.TV_InsertToolStripMenuItem.Enabled = true;
                this.TV_DeleteToolStripMenuItem.Enabled = bDelete;

                //選択ノードの位置をチェックして挿入可能かどうか判別する
                CproductInfoFileReader.SproductModule[] szTagModel = productInfoFileReader.searchInsertChildAndSiblingModuleArray(e.Node);
                // An empty result means no module fits as a child or a sibling of this node, so
                // every insert item is disabled.
                if (szTagModel.Length == 0)
                {
                    this.toolStripButton_Insert.Enabled = false;
                    this.InsertToolStripMenuItem.Enabled = false;
                    this.TV_InsertToolStripMenuItem.Enabled = false;
                }

                // ペーストボタンの灰色表示
                this.PasteToolStripMenuItem.Enabled = false;
                this.TV_PasteToolStripMenuItem.Enabled = false;
                // Paste needs comma-separated data on the clipboard and a node type other than 1.
                // The Edit menu, the tree context menu and setPasteMenuMask apply the same rule.
                if (idat != null && nType != 1)
                {
                    bJudgePaste = Clipboard.ContainsData(DataFormats.CommaSeparatedValue);
                    if (bJudgePaste)
                    {
                        this.PasteToolStripMenuItem.Enabled = true;
                        this.TV_PasteToolStripMenuItem.Enabled = true;
                    }
                }

                // 機器模擬ボタンの灰色表示
                setImpMask(e.Node, szModel, bImp_p);
            }
        }

        //---------------------------------
        // 右画面の出力
        //---------------------------------
        private void EditToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Clipboard content may have changed since the node was selected, so the paste item is
            // rechecked when the Edit menu opens. Protected and diagnostic sessions return early
            // and keep the disabled state from form1start.
            if(Program.AppSetting.ProtectFlg == true || Program.AppSetting.ExecuteMode == 1 || 
                Program.AppSetting.ExecuteMode == 2 || Program.AppSetting.ExecuteMode == 4
                || Program.AppSetting.ExecuteMode == 5)
            {
                return;
            }

            IDataObject idat = Clipboard.GetDataObject();
            int nType = CconfigFileReader.getTagType(treeView.SelectedNode);

            PasteToolStripMenuItem.Enabled = false;
            if (idat != null && nType != 1)
            {
                bool bJudgePaste = Clipboard.ContainsData(DataFormats.CommaSeparatedValue);
                if (bJudgePaste)
                {
                    PasteToolStripMenuItem.Enabled = true;
                }
            }
        }
        private void treeViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same recheck as the Edit menu, here for the tree context menu's paste item just
            // before that menu opens.
            if (Program.AppSetting.ProtectFlg == true ||
                Program.AppSetting.ExecuteMode == 1 ||
                Program.AppSetting.ExecuteMode == 2 ||
                Program.AppSetting.ExecuteMode == 4 ||
                Program.AppSetting.ExecuteMode == 5)
            {
                return;
            }

            IDataObject idat = Clipboard.GetDataObject();
            int nType = CconfigFileReader.getTagType(treeView.SelectedNode);

            TV_PasteToolStripMenuItem.Enabled = false;
            if (idat != null && nType != 1)
            {
                bool bJudgePaste = Clipboard.ContainsData(DataFormats.CommaSeparatedValue);
                if (bJudgePaste)
                {
                    TV_PasteToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 選択ノードが削除可能かどうか判定する
        /// </summary>
        private bool ISDelitable(TreeNode node, CproductInfoFileReader.SproductModule sPM, int nType)
        {
            // A node cannot be deleted when it is the root or the product forbids deletion.
            // Further cases: a type 12 node at index 0; the first type 13 node after the type 12
            // siblings; a type 21 node at index 0; the last type 0 node in the whole tree; a type
            // 11 node holding that last type 0 node; and a type 11 node holding any type 21 node.
            int nSiblingCount = 0;

            if (node.Parent == null || sPM.bDeletable == false)
            {
                return false;
            }

            if (nType == 12 && node.Index == 0)
            {
                return false;
            }

            // nSiblingCount counts the type 12 siblings, so a type 13 node whose index equals that
            // count is blocked. Example: siblings of types 12, 12, 13, 13 give a count of 2, so
            // the type 13 at index 2 cannot be deleted and the one at index 3 can.
            if (nType == 13)
            {
                foreach (TreeNode sibling in node.Parent.Nodes)
                {
                    if (CconfigFileReader.getTagType(sibling) == 12)
                    {
                        nSiblingCount++;
                    }
                }
                if (node.Index == nSiblingCount)
                {
                    return false;
                }
            }
            else if (nType == 21 && node.Index == 0)
            {
                return false;
            }

            if (nType == 0 || nType == 11)
            {
                // Types 0 and 11 count type 0 nodes over the whole tree, not just among the
                // siblings, so the last one anywhere is protected.
                TreeNode[] allNodes = configFileReader.getAllTreeNode(treeView.Nodes[0]);
                int nCpuCount = 0;
                foreach (TreeNode tempNode in allNodes)
                {
                    if (CconfigFileReader.getTagType(tempNode) == 0)
                    {
                        nCpuCount++;
                    }
                }

                // 最後のCPUは削除できない
                if (nCpuCount == 1 && nType == 0)
                {
                    return false;
                }
                if (nCpuCount == 1 && nType == 11 && configFileReader.searchTreeNode(node, 0) != null)
                {
                    return false;
                }
            }

            if (nType == 11 && configFileReader.searchTreeNode(node, 21) != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 故障診断用の表示を作成
        /// </summary>
        /// <param name="node">ノード情報</param>
        private void makeRASview(TreeNode node)
        {
            // Rebuilds the diagnostic pane for a node: one tab and one two-column grid per entry
            // in the product's aFDdata, one row per RAS number, and names filled in now. The value
            // column is filled later through OnDlgRefreshWorker. A product without diagnostic data
            // leaves the tab control empty.
            object[] obj = new object[3];
            CproductInfoFileReader.SproductModule stPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node));

            // Removing the handler before adding it back keeps it attached once per rebuild,
            // however many nodes have been selected before.
            tabControl1.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);
            tabControl1.TabPages.Clear();

            if (stPM.aFDdata != null)
            {
                // The manager's read list is cleared before writeRasDataWorker queues the requests
                // for this node.
                m_rasMng.clearReadRasListList();

                bool bRet;
                string szRasName = "";
                // The grid array is indexed like aFDdata, which is what writeRasData and
                // OnDlgRefreshWorker rely on when they pass a tab number.
                m_dataGridViewList = new DataGridViewEx[stPM.aFDdata.Length];
                int nTabNo = 0;

                tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);

                foreach (CproductInfoFileReader.SfailureDiagnosisData fdData in stPM.aFDdata)
                {
                    TabPage tabPage = new TabPage(fdData.szTabName);
                    tabControl1.TabPages.Add(tabPage);
                    tabControl1.Dock = DockStyle.Fill;

                    m_dataGridViewList[nTabNo] = new DataGridViewEx();
                    // DoubleBuffered is a non-public DataGridView property, so it is set through
                    // reflection; it smooths redrawing while value cells keep changing.
                    typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(m_dataGridViewList[nTabNo], true, null);
                    m_dataGridViewList[nTabNo].Font = MS_9;
                    tabPage.Controls.Add(m_dataGridViewList[nTabNo]);

                    // Column 0 holds the RAS name and column 1 the value written by writeRasData.
                    for (int i = 0; i < 2; i++)
                    {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        m_dataGridViewList[nTabNo].Columns.Add(column);
                    }

                    foreach (int nRasNo in fdData.aRasNo)
                    {
                        // One row is added per RAS number so rows match list positions; rows that
                        // getRasBaseData does not resolve are hidden. Column 1 starts empty and is
                        // filled as reads complete.
                        bRet = m_rasMng.getRasBaseData(nRasNo, fdData.nExKindNo, ref szRasName);
                        string[] row = new string[] { bRet ? szRasName : string.Empty, string.Empty };
                        int nRowIndex = m_dataGridViewList[nTabNo].Rows.Add(row);
                        m_dataGridViewList[nTabNo].Rows[nRowIndex].Visible = bRet;
                    }

                    // The built-in copy is disabled because rasCopy builds its own quoted,
                    // tab-separated text; Ctrl+C reaches it through dataGridView_KeyDown and the
                    // context menu through rasCopyToolStripMenuItem.
                    m_dataGridViewList[nTabNo].ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                    m_dataGridViewList[nTabNo].ContextMenuStrip = RAScontextMenuStrip;
                    m_dataGridViewList[nTabNo].AutoGenerateColumns = false;
                    m_dataGridViewList[nTabNo].AllowUserToAddRows = false;
                    m_dataGridViewList[nTabNo].AllowUserToResizeColumns = false;
                    m_dataGridViewList[nTabNo].AllowUserToResizeRows = false;
                    m_dataGridViewList[nTabNo].CellBorderStyle = DataGridViewCellBorderStyle.None;
                    m_dataGridViewList[nTabNo].KeyDown += new KeyEventHandler(dataGridView_KeyDown);

                    for (int i = 0; i < m_dataGridViewList[nTabNo].Columns.Count; i++)
                    {
                        m_dataGridViewList[nTabNo].Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        m_dataGridViewList[nTabNo].Columns[i].HeaderCell.Value = "";
                        m_dataGridViewList[nTabNo].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // Widths of 180 and 320 are also set as minimums, so AllCells autosizing can
                    // widen a column for long text but never narrow it below these.
                    m_dataGridViewList[nTabNo].Columns[0].Width = 180;
                    m_dataGridViewList[nTabNo].Columns[1].Width = 320;
                    m_dataGridViewList[nTabNo].RowHeadersVisible = false;
                    m_dataGridViewList[nTabNo].ColumnHeadersVisible = false;
                    m_dataGridViewList[nTabNo].Columns[0].MinimumWidth = 180;
                    m_dataGridViewList[nTabNo].Columns[1].MinimumWidth = 320;
                    m_dataGridViewList[nTabNo].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    m_dataGridViewList[nTabNo].Dock = DockStyle.Fill;

                    // 値の列だけ編集（閲覧）状態にする
                    m_dataGridViewList[nTabNo].CellContentDoubleClick += (cellSender, cellArgs) =>
                    {
                        if (cellArgs.ColumnIndex == 1)
                        {
                            ((DataGridView)cellSender).BeginEdit(false);
                        }
                    };
                    // The editing control is made read-only in dataGridView_EditingControlShowing,
                    // so a value cell can be selected and scrolled but its text cannot be changed.
                    m_dataGridViewList[nTabNo].EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView_EditingControlShowing);

                    nTabNo++;
                }

                // writeRasDataWorker unpacks the array as [node, product module, selected tab
                // index] and queues reads only for that tab.
                obj[0] = node;
                obj[1] = stPM;
                obj[2] = tabControl1.SelectedIndex;
                writeRasDataWorker(obj);
            }
        }

        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Every text editor in the grid is read-only without scroll bars. When the only
            // selected cell is in the value column, it becomes multi-line with a vertical scroll
            // bar so that long values can be read in place.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewTextBoxEditingControl textBox = (DataGridViewTextBoxEditingControl)e.Control;

                textBox.ReadOnly = true;
                textBox.ScrollBars = ScrollBars.None;

                if (dataGridView.SelectedCells.Count == 1 && dataGridView.SelectedCells[0].ColumnIndex == 1)
                {
                    textBox.Multiline = true;
                    textBox.ScrollBars = ScrollBars.Vertical;
                }
            }
        }

        //---------------------------------
        // 右ウィンドウ
        public void OnDlgRefreshWorker(object args)
        {
            // Called for each completed read; when called off the UI thread it re-enters itself
            // through Invoke, so everything below runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnDlgRefreshDelegate(OnDlgRefreshWorker), new object[] { args });
                return;
            }
            
            //表示する前にRASデータをゲットしなければならない
            CproductInfoFileReader.SproductModule stPM;
            stPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeView.SelectedNode));

            CrasMng.SreadRasList r = (CrasMng.SreadRasList)args;

            // A result is written only when it belongs to the node still selected and to the
            // focused tab, so results arriving after the user has moved on are dropped.
            if (stPM.aFDdata != null)
            {
                if (treeView.SelectedNode == r.node &&
                    r.nTabNo == m_nForcustabNum)
                {
                    // The raw read data is turned into display text with the tab's nExKindNo, and
                    // only the first string is shown in the row given by r.nCnt.
                    string[] szRasDatas = m_rasMng.fd.getMMFdump(r.rasData, stPM.aFDdata[r.nTabNo].nExKindNo);
                    writeRasData(m_nForcustabNum, r.nCnt, szRasDatas[0]);
                }

                // When the last row of the focused tab arrives, or the manager's list is empty,
                // the whole tab is queued again, so values keep refreshing while the node stays
                // selected. Example: a tab with 5 RAS numbers queues again after the result with
                // nCnt 4.
                if (stPM.aFDdata[m_nForcustabNum].aRasNo.Length - 1 == r.nCnt ||
                    m_rasMng.aReadRasListList.Count == 0)
                {

                    object[] obj = new object[3];
                    obj[0] = treeView.SelectedNode;
                    obj[1] = stPM;
                    obj[2] = tabControl1.SelectedIndex;
                    writeRasDataWorker(obj);
                }
            }
        }

        private void writeRasDataWorker(object args)
        {
            // Queues one read request per RAS number of the chosen tab and stores that tab in
            // m_nForcustabNum, which OnDlgRefreshWorker then uses to filter results. A tab index
            // beyond aFDdata queues nothing.
            object[] obj = (object[])args;
            int nObjCnt = 0;
            TreeNode node = (TreeNode)obj[nObjCnt++];
            CproductInfoFileReader.SproductModule stProductModule = (CproductInfoFileReader.SproductModule)obj[nObjCnt++];

            CproductInfoFileReader.SfailureDiagnosisData f;

            // The request prefix is the node's slot number unless the tab's nExKindNo is set.
            // Example: slot 4 with nExKindNo -1 gives 4, while nExKindNo 2 gives 2 whatever the
            // slot.
            int nTmp = CconfigFileReader.getTagSlotNo(node);
            int cnt = 0;
            m_nForcustabNum = (int)obj[nObjCnt++];

            CrasMng.SreadRasData rasData = new CrasMng.SreadRasData();

            CFailureDiagnosis.SrasData dmpData = new CFailureDiagnosis.SrasData();
            CrasMng.SreadRasList readRasList = new CrasMng.SreadRasList();

            if (stProductModule.aFDdata != null)
            {
                if (stProductModule.aFDdata.Length > m_nForcustabNum)
                {
                    cnt = 0;
                    f = stProductModule.aFDdata[m_nForcustabNum];
                    if (f.nExKindNo != -1)
                    {
                        nTmp = f.nExKindNo;
                    }

                    foreach (int nRasNo in f.aRasNo)
                    {
                        // getRasData supplies the data size for this RAS number, which becomes
                        // wRasSize; the other header fields are fixed values for every request
                        // built here.
                        dmpData = m_rasMng.fd.getRasData(nRasNo, f.nExKindNo);

                        rasData.wMode = 3;
                        rasData.wRasNo = (ushort)nRasNo;
                        rasData.byMethodOfConnect = 155;
                        rasData.wConnectID = 0xfefe;
                        rasData.byRasHistory = 0;
                        rasData.wPrefix = (ushort)nTmp;
                        rasData.wRasSize = (ushort)dmpData.nSize;
                        rasData.abyRasData = new byte[1];

                        // nCnt is the row index the result will be written to, so requests are
                        // counted in the same order as the rows makeRASview added.
                        readRasList.node = node;
                        readRasList.nTabNo = m_nForcustabNum;
                        readRasList.nCnt = cnt;
                        readRasList.rasData = new List<CrasMng.SreadRasData>();
                        readRasList.rasData.Add(rasData);
                        m_rasMng.addReadRasListList(readRasList);

                        ++cnt;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number of lines: the count of Environment.NewLine sequences plus one.
        /// Example with "\r\n": "a\r\nb\r\nc" has length 7 and 3 after removal, so (7 - 3) / 2 + 1
        /// = 3. An empty string gives 1.
        /// </summary>
        public static int CountNewLine(string s)
        {
            string removedText;

            StringBuilder sb = new StringBuilder(s);
            sb = sb.Replace(Environment.NewLine, "");
            removedText = sb.ToString();

            return (s.Length - removedText.Length) / Environment.NewLine.Length + 1;
        }

        private void writeRasData(int dataGridViewNo, int rowNo, string sz)
        {
            // Invoke moves the call onto the UI thread before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new writeRasDataDelegate(writeRasData),
                    new object[] { dataGridViewNo, rowNo, sz });
                return;
            }

            int nBefHeight = m_dataGridViewList[dataGridViewNo].Rows[rowNo].Height;
            m_dataGridViewList[dataGridViewNo].Rows[rowNo].Cells[1].Value = sz;

            int nAftHeight;
            Size s;
            // The row height is the measured text height plus 3 pixels. Example: text measuring 39
            // pixels gives a 42-pixel row.
            s = System.Windows.Forms.TextRenderer.MeasureText(sz, MS_9);
            nAftHeight = s.Height + 3;

            //空白の場合は空白の高さで指定
            if (nAftHeight == 3)
            {
                // Empty text measures 0 high and would give a 3-pixel row, so the height of a
                // single space is used instead.
                nAftHeight = System.Windows.Forms.TextRenderer.MeasureText(" ", MS_9).Height + 3;
            }

            //wclientより高い場合はwclientにあわせる
            if (nAftHeight > m_dataGridViewList[dataGridViewNo].Height)
            {
                // A row is never taller than the grid itself, so one very long value cannot push
                // every other row out of view.
                nAftHeight = m_dataGridViewList[dataGridViewNo].Height;
            }

            // The height is set only when it changes, which avoids a relayout for each refresh
            // that leaves the text size the same.
            if (nBefHeight != nAftHeight)
            {
                m_dataGridViewList[dataGridViewNo].Rows[rowNo].Height = nAftHeight;
            }
        }

        /// <summary>
        /// Only a tab switch made while the tab control has focus queues reads; changes made by
        /// code while focus is elsewhere, such as the rebuild in makeRASview or the jump from the
        /// error list, are ignored here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 自分のタブが選択された時だけコール
            if (!tabControl1.Focused)
            {
                return;
            }

            object[] obj = new object[3];

            //表示する前にRASデータをゲットしなければならない

            TreeNode node = treeView.SelectedNode;
            CproductInfoFileReader.SproductModule stProductModule;
            stProductModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node));
            obj[0] = node;
            obj[1] = stProductModule;
            obj[2] = tabControl1.SelectedIndex;

            writeRasDataWorker(obj);
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C is handled here because built-in clipboard copy is disabled on these grids.
            if (((Control.ModifierKeys & Keys.Control) == Keys.Control) && e.KeyCode == Keys.C)
            {
                rasCopy();
            }
        }

        /// <summary>
        /// リストビューの作成
        /// </summary>
        /// <param name="node">ノード情報</param>
        private void makeListView(TreeNode node)
        {
            new CconfigFileReader();

            // Replaces m_stModule with the selected node's settings and rebuilds every tab page
            // from it. After this, every edit handler that indexes m_stModule or m_listViewList
            // refers to this node.
            m_stModule = CconfigFileReader.getTagProperty(node);

            tabControl1.TabPages.Clear();
            m_listViewList = new ListView[m_stModule.nPageNum];

            for (int i = 0; i < m_stModule.nPageNum; ++i)
            {
                bool bEdit;

                // Only tabs marked for display are built. nSpecial 21 is skipped under a parent of
                // type 14 and 22 under a parent of type 26, and a skipped tab leaves its
                // m_listViewList slot null.
                if (m_stModule.aTabList[i].bIndicate == true)
                {
                    // 定義情報表示の場合を除去
                    if (m_stModule.aTabList[i].nSpecial == 21)
                    {
                        if (configFileReader.getParentType(node.Parent) == 14)
                        { 
                            continue;
                        }
                    }
                    if (m_stModule.aTabList[i].nSpecial == 22)
                    {
                        if (configFileReader.getParentType(node.Parent) == 26)
                        {
                            continue;
                        }
                    }

                    //---------------------
                    // Tabにset
                    //---------------------

                    m_listViewList[i] = new ListView();
                    // A slot gets a fresh list view for every shown tab even when the tab ends up
                    // as a grid or a panel, so list-based code may find a list view that is not on
                    // screen.
                    TabPage tabPage = new TabPage(m_stModule.aTabList[i].szTabName);
                    this.tabControl1.TabPages.Add(tabPage);
                    this.tabControl1.Dock = DockStyle.Fill;

                    // A tab naming a class is built as a panel by reflection, followed, when the
                    // tab has combination columns, by a checked list per combination item; the
                    // last such list becomes m_listViewList[i].
                    if (string.IsNullOrEmpty(m_stModule.aTabList[i].szClassName) == false)
                    {
                        FlowLayoutPanel flp = new FlowLayoutPanel();
                        flp.FlowDirection = FlowDirection.LeftToRight;
                        flp.AutoScroll = true;
                        flp.Dock = DockStyle.Fill;
                        flp.ContextMenuStrip = this.propertyContextMenuStrip;
                        tabPage.Controls.Add(flp);

                        Panel panel = new Panel();
                        panel.Width = flp.Width;
                        panel.Margin = new Padding(0);
                        panel.Padding = new Padding(0);

						// GetMethod without binding flags finds public methods only, which is why
						// special() is public; an unknown name leaves the panel empty.
						Type t = typeof(Form1);
                        MethodInfo Meth = t.GetMethod(m_stModule.aTabList[i].szClassName);
                        if (null != Meth)
                        {
                            Meth.Invoke(this, new object[] { panel, m_stModule.aTabList[i] });
                        }

                        flp.SetFlowBreak(panel, true);
                        flp.Controls.Add(panel);
                        if (m_stModule.aTabList[i].aConbinationColumns != null)
                        {
                            Panel panelCombine = new Panel();
                            for (int k = 0; k < m_stModule.aTabList[i].aConfList.Length; ++k)
                            {
                                if (m_stModule.aTabList[i].aConfList[k].szType == Properties.Resources.CombinationData)
                                {
                                    m_listViewList[i] = makeConbinationList(m_stModule.aTabList[i], i, k);

                                    panelCombine.Controls.Add(m_listViewList[i]);
                                    panelCombine.Height = m_listViewList[i].Height;
                                    panelCombine.Width = flp.Width;
                                    panelCombine.Margin = new Padding(0);
                                    panelCombine.Padding = new Padding(0);
                                }
                            }
                            flp.Controls.Add(panelCombine);
                        }
                    }
                    else
                    {
                        // A combination tab without a class becomes a DataGridViewPlus grid. Its
                        // columns follow the first item's aCombiData: numeric text becomes a
                        // digit-only column limited to nDigit characters, other text becomes a
                        // text column, and selection becomes a combo box column.
                        if (m_stModule.aTabList[i].szType == Properties.Resources.CombinationData)
                        {

                            // The three-element array is replaced when an address column is
                            // parsed, and the address formatting reads index 3, so a grid with an
                            // address column needs four dot-separated parts in szAddress.
                            int[] startAddressArray = new int[3];

                            DataGridViewPlus dataGridViewPlus = new DataGridViewPlus();
                            dataGridViewPlus.Name = "dataGridViewPlus";
                            tabPage.Controls.Add(dataGridViewPlus);
                            dataGridViewPlus.Dock = DockStyle.Fill;

                            string[] setChar = new string[m_stModule.aTabList[i].aConbinationColumns.Length];

                            if (Program.AppSetting.ProtectFlg == true)
                            {
                                dataGridViewPlus.ReadOnly = true;
                            }
                            dataGridViewPlus.makeDataGridViewPlus(node, i, m_stModule.aTabList[i].szTabName, Program.AppSetting.ProtectFlg);


                            // The saved values arrive as one flat comma-separated string, and they
                            // are applied after the columns and rows exist.
                            string[] setItems = m_stModule.aTabList[i].aConfList[0].szData.Split(',');
                            for (int j = 0; j < m_stModule.aTabList[i].aConbinationColumns.Length; ++j)
                            {
                                if (m_stModule.aTabList[i].aConfList[0].aCombiData[j].szType == Properties.Resources.TextInput)
                                {
                                    if (m_stModule.aTabList[i].aConfList[0].aCombiData[j].szForm == Properties.Resources.NumericValue)
                                    {
                                        NumTextBoxColumn numericColumn = new NumTextBoxColumn();
                                        numericColumn.Name = m_stModule.aTabList[i].aConfList[0].aCombiData[j].nId.ToString();
                                        numericColumn.HeaderText = m_stModule.aTabList[i].aConbinationColumns[j];
                                        dataGridViewPlus.Columns.Add(numericColumn);
                                        numericColumn.MaxInputLength = m_stModule.aTabList[i].aConfList[0].aCombiData[j].nDigit;
                                        setChar[j] = "0123456789";
                                    }
                                    else
                                    {
                                        DataGridViewTextBoxColumn textString = new DataGridViewTextBoxColumn();
                                        textString.Name = m_stModule.aTabList[i].aConfList[0].aCombiData[j].nId.ToString();
                                        textString.HeaderText = m_stModule.aTabList[i].aConbinationColumns[j];
                                        dataGridViewPlus.Columns.Add(textString);
                                    }
                                }
                                else
                                    if (m_stModule.aTabList[i].aConfList[0].aCombiData[j].szType == Properties.Resources.Selection)
                                    {
                                        DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                                        combo.Name = m_stModule.aTabList[i].aConfList[0].aCombiData[j].nId.ToString();
                                        combo.HeaderText = m_stModule.aTabList[i].aConbinationColumns[j];
                                        dataGridViewPlus.Columns.Add(combo);
                                        combo.Items.AddRange(m_stModule.aTabList[i].aConfList[0].aCombiData[j].aSelectItem);
                                    }
                                if (m_stModule.aTabList[i].aConfList[0].aCombiData[j].bEditable == false)
                                {
                                    dataGridViewPlus.Columns[j].ReadOnly = true;
                                }
                                if (string.IsNullOrEmpty(m_stModule.aTabList[i].aConfList[0].aCombiData[j].szAddress) == false)
                                {
                                    string[] szAddress = m_stModule.aTabList[i].aConfList[0].aCombiData[j].szAddress.Split('.');
                                    startAddressArray = Array.ConvertAll(szAddress, delegate(string sz) { return int.Parse(sz); });
                                }
                                dataGridViewPlus.cannotSortColumns();
                            }

                            for (int j = 0; j < m_stModule.aTabList[i].aConfList[0].nLength; ++j)
                            {
                                dataGridViewPlus.Rows.Add();
                                for (int k = 0; k < m_stModule.aTabList[i].aConbinationColumns.Length; ++k)
                                {
                                    if (string.IsNullOrEmpty(m_stModule.aTabList[i].aConfList[0].aCombiData[k].szName) == false)
                                    {
                                        dataGridViewPlus.Rows[j].Cells[k].Value = m_stModule.aTabList[i].aConfList[0].aCombiData[k].szName;
                                        if (k == 0)
                                        {
                                            dataGridViewPlus.Rows[j].Cells[k].Value += " " + (j + 1).ToString();
                                        }
                                    }
                                    else
                                        if (string.IsNullOrEmpty(m_stModule.aTabList[i].aConfList[0].aCombiData[k].szAddress) == false)
                                        {
                                            dataGridViewPlus.Rows[j].Cells[k].Value +=
                                                string.Format(Properties.Resources.BlockAddress, startAddressArray[0], startAddressArray[1], startAddressArray[2], startAddressArray[3]);
                                            startAddressArray[3] += m_stModule.aTabList[i].aConfList[0].aCombiData[k].nDifference;
                                        }
                                }
                            }
                            // Values come in groups of a row number and nEditItemNum values, for
                            // example "3,A,B,5,C,D" with nEditItemNum 2. l starts at 1 for each
                            // group, so column 0 never receives data. A read-only column is
                            // skipped by the --k step, so each value lands in the next editable
                            // column. A row number beyond nLength ends that group.
                            int l = 1;
                            for (int j = 0; j < setItems.Length; j += m_stModule.aTabList[i].aConfList[0].nEditItemNum + 1)
                            {
                                if (setItems.Length < j + m_stModule.aTabList[i].aConfList[0].nEditItemNum)
                                {
                                    break;
                                }
                                for (int k = 1; k <= m_stModule.aTabList[i].aConfList[0].nEditItemNum; ++k)
                                {
                                    if (int.Parse(setItems[j]) > m_stModule.aTabList[i].aConfList[0].nLength)
                                    {
                                        break;
                                    }

                                    if (m_stModule.aTabList[i].aConfList[0].aCombiData[l].bEditable == true)
                                    {
                                        int nRowIndex = int.Parse(setItems[j]) - 1;

                                        if (m_stModule.aTabList[i].aConfList[0].aCombiData[l].szType == Properties.Resources.Selection)
                                        {
                                            int nTmp;
                                            // For selection columns with nSaveType 1 the saved
                                            // value is an index. Example: "2" shows aSelectItem[2]
                                            // if 2 is below nSelectNum. Otherwise the saved text
                                            // must be one of the items, and unknown text is
                                            // blanked in setItems.
                                            if (m_stModule.aTabList[i].aConfList[0].aCombiData[l].nSaveType == 1 &&
                                                int.TryParse(setItems[j + k], out nTmp))
                                            {
                                                if (nTmp < m_stModule.aTabList[i].aConfList[0].aCombiData[l].nSelectNum)
                                                {
                                                    dataGridViewPlus.Rows[nRowIndex].Cells[l].Value = m_stModule.aTabList[i].aConfList[0].aCombiData[l].aSelectItem[nTmp];
                                                }
                                            }
                                            else
                                                if (Array.IndexOf( m_stModule.aTabList[i].aConfList[0].aCombiData[l].aSelectItem, setItems[j + k]) != -1)
                                                {
                                                    dataGridViewPlus.Rows[nRowIndex].Cells[l].Value = setItems[j + k];
                                                }
                                                else
                                                {
                                                    setItems[j + k] = "";
                                                }
                                        }
                                        else
                                        {
                                            dataGridViewPlus.Rows[nRowIndex].Cells[l].Value = setItems[j + k];
                                        }
                                    }
                                    else
                                    {
                                        --k;
                                    }
                                    ++l;
                                }
                                l = 1;
                            }
                            // Each column receives its allowed characters, digits for numeric
                            // columns, before saveDataGridViewPlus is called on the grid holding
                            // the loaded values.
                            dataGridViewPlus.ColumnChars = setChar;
                            dataGridViewPlus.saveDataGridViewPlus();
                        }
                        else
                            if (m_stModule.aTabList[i].szType == Properties.Resources.StructureDefinition)
                            {
                                // A structure definition tab hosts its own control, which is built
                                // from the first item of the tab with the node, the tab index and
                                // the protect flag.
                                StructureDefinition StructureDefinitionForm = new StructureDefinition();
                                StructureDefinitionForm.Dock = DockStyle.Fill;
                                tabPage.Controls.Add(StructureDefinitionForm);
                                StructureDefinitionForm.Show();
                                StructureDefinitionForm.BringToFront();
                                StructureDefinitionForm.makeFormStructureDefinition(m_stModule.aTabList[i].aConfList[0], node, i, Program.AppSetting.ProtectFlg);
                            }
                            else
                                if (m_stModule.aTabList[i].szType == Properties.Resources.IOGroupOperationSetting)
                                {
                                    // The IO group tab holds two nested pages with an
                                    // IOGroupSetting each: -1 for the page titled from the SXbus
                                    // resource and 0 for the page titled by ESXbusX formatted with
                                    // 0. Both receive the node and its number.
                                    TabControl tabControl = new TabControl();
                                    tabPage.Controls.Add(tabControl);
                                    tabControl.Dock = DockStyle.Fill;
                                    int nNuber = CconfigFileReader.getTagNo(node);

                                    TabPage tabPage2 = new TabPage(Properties.Resources.SXbus);
                                    tabControl.TabPages.Add(tabPage2);
                                    IOGroupSetting IOGroupSettingForm = new IOGroupSetting(-1, Program.AppSetting.ConfigDir, Program.AppSetting.RessourceName, node, nNuber);
                                    tabPage2.Controls.Add(IOGroupSettingForm);
                                    IOGroupSettingForm.Dock = DockStyle.Fill;
                                    IOGroupSettingForm.makeIOGroupTreeView(treeView);

                                    TabPage tabPage3 = new TabPage(string.Format(Properties.Resources.ESXbusX, 0));
                                    tabControl.TabPages.Add(tabPage3);
                                    IOGroupSetting IOGroupSettingFormE = new IOGroupSetting(0, Program.AppSetting.ConfigDir, Program.AppSetting.RessourceName, node, nNuber);
                                    tabPage3.Controls.Add(IOGroupSettingFormE);
                                    IOGroupSettingFormE.Dock = DockStyle.Fill;
                                    IOGroupSettingFormE.makeIOGroupTreeView(treeView);
                                }
                                else
                                    if (m_stModule.aTabList[i].szType == Properties.Resources.FailSoftOperation)
                                    {
                                        // Fail-soft settings use the same two-page layout, with
                                        // makeSyukutaiTreeView given -1 for the first page and 0
                                        // for the second.
                                        TabControl tabControl = new TabControl();
                                        tabPage.Controls.Add(tabControl);
                                        tabControl.Dock = DockStyle.Fill;

                                        TabPage tabPage2 = new TabPage(Properties.Resources.SXbus);
                                        tabControl.TabPages.Add(tabPage2);
                                        FailSoftOperationSetting FailSoftOperationSettingForm = new FailSoftOperationSetting();
                                        FailSoftOperationSettingForm.makeSyukutaiTreeView(treeView, -1);
                                        tabPage2.Controls.Add(FailSoftOperationSettingForm);
                                        FailSoftOperationSettingForm.Dock = DockStyle.Fill;

                                        TabPage tabPage3 = new TabPage(string.Format(Properties.Resources.ESXbusX, 0));
                                        tabControl.TabPages.Add(tabPage3);
                                        FailSoftOperationSetting FailSoftOperationSettingFormE = new FailSoftOperationSetting();
                                        FailSoftOperationSettingFormE.makeSyukutaiTreeView(treeView, 0);
                                        tabPage3.Controls.Add(FailSoftOperationSettingFormE);
                                        FailSoftOperationSettingFormE.Dock = DockStyle.Fill;
                                    }
                                    else
                                    {
                                        // Any other tab type becomes a plain two-column list of
                                        // item names and values.
                                        tabPage.Controls.Add(m_listViewList[i]);
                                        m_listViewList[i].Dock = DockStyle.Fill;
                                        m_listViewList[i].View = System.Windows.Forms.View.Details;
                                        m_listViewList[i].Columns.Add(Properties.Resources.Item);
                                        m_listViewList[i].Columns.Add(Properties.Resources.Setting);

                                        // Before display each item may be adjusted in m_stModule
                                        // from the parent's type: nSpecial 23 under parent type 26
                                        // is locked to "4", and nSpecial 24 under any parent type
                                        // other than 16 is locked to its default. retouchProperty
                                        // then applies its own rule.
                                        for (int j = 0; j < m_stModule.aTabList[i].nDataNum; ++j)
                                        {
                                            // ノード情報に合わせて設定管理チェックデータを変更
                                            if (node.Parent != null)
                                            {
                                                // 親設定ノードタイプが26の場合は無効
                                                if (m_stModule.aTabList[i].aConfList[j].nSpecial == 23)
                                                {
                                                    if (configFileReader.getParentType(node.Parent) == 26)
                                                    {
                                                        m_stModule.aTabList[i].aConfList[j].bEditable = false;
                                                        m_stModule.aTabList[i].aConfList[j].szData = "4";
                                                    }
                                                }

                                                if (m_stModule.aTabList[i].aConfList[j].nSpecial == 24)
                                                {
                                                    // 切替ノードとみなしていないノードは初期化/無効化を行う
                                                    if (configFileReader.getParentType(node.Parent) != 16)
                                                    {
                                                        m_stModule.aTabList[i].aConfList[j].bEditable = false;
                                                        m_stModule.aTabList[i].aConfList[j].szData = m_stModule.aTabList[i].aConfList[j].szDefaultVal;
                                                    }
                                                }

                                            }

                                            // 冗長設定出力用　設定管理
                                            retouchProperty(node, m_stModule, i, j);

                                            // 表示対象の項目だけ追加
                                            if (m_stModule.aTabList[i].aConfList[j].bIndicate == true )
                                            {
                                                // Only displayed items get a row, so row index and
                                                // item index can differ. Handlers therefore map a
                                                // row back to its item with getArrayID on the row's
                                                // label text.
                                                ListViewItem lv = new ListViewItem();
                                                lv.Text = m_stModule.aTabList[i].aConfList[j].szDataName;

                                                lv.UseItemStyleForSubItems = false;
                                                lv.BackColor = System.Drawing.Color.Gainsboro;

                                                // リストビュー設定設定管理取得
                                                if (m_stModule.aTabList[i].aConfList[j].szType == Properties.Resources.Selection)
                                                {
                                                    // A selection value is stored as an index. Example:
                                                    // "1" with items "Off" and "On" shows "On". A
                                                    // non-numeric or out-of-range value shows an empty
                                                    // cell.
                                                    int nType;
                                                    if (int.TryParse(m_stModule.aTabList[i].aConfList[j].szData, out nType) &&
                                                        nType < m_stModule.aTabList[i].aConfList[j].aSelectItem.Length)
                                                    {
                                                        lv.SubItems.Add(m_stModule.aTabList[i].aConfList[j].aSelectItem[nType]);
                                                    }
                                                    else
                                                    {
                                                        lv.SubItems.Add("");
                                                    }
                                                }
                                                else
                                                {
                                                    lv.SubItems.Add(m_stModule.aTabList[i].aConfList[j].szData);
                                                }

                                                // 設定チェック
                                                bEdit = CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), i, j);
                                                // Editability uses the selected node's properties; a
                                                // non-editable value is drawn dark grey, which
                                                // rewriteListView keeps up to date later.
                                                if (bEdit == false)
                                                {
                                                    lv.SubItems[1].ForeColor = System.Drawing.Color.DarkGray;
                                                }

                                                m_listViewList[i].Items.Add(lv);
                                            }
                                        }

                                        // Click, Enter and key handlers are attached only when
                                        // unprotected, so in protected sessions no inline editor
                                        // can open.
                                        if (Program.AppSetting.ProtectFlg == false)
                                        {
                                            m_listViewList[i].MouseClick += new MouseEventHandler(this.listView_MouseClick);
                                            m_listViewList[i].Enter += new EventHandler(this.listView_Enter);
                                            m_listViewList[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.listView_PreviewKeyDown);
                                        }
                                        m_listViewList[i].HeaderStyle = ColumnHeaderStyle.Nonclickable;
                                        m_listViewList[i].FullRowSelect = true;
                                        m_listViewList[i].LabelEdit = false;
                                        // The list's Name carries its aTabList index as text;
                                        // handlers parse the active control's Name to find which
                                        // tab's data to edit.
                                        m_listViewList[i].Name = i.ToString();
                                        m_listViewList[i].SmallImageList = this.listViewImageList;
                                        m_listViewList[i].ContextMenuStrip = this.propertyContextMenuStrip;
                                        m_listViewList[i].MultiSelect = false;
                                        m_listViewList[i].Columns[0].Width = 230;
                                        m_listViewList[i].Columns[1].Width = 200;
                                    }
                    }
                }
            }
        }

        /*********************************************************************/
        /** リストビューの表示を設定値に合わせて更新する **/
        /*********************************************************************/
        public void rewriteListView(int nTabNo)
        {
            // Returns quietly when there is no list for this tab index. Otherwise it refreshes
            // each row's value text and colour from m_stModule, mapping rows to items by their
            // labels.
            if (m_listViewList == null)
            {
                return;
            }
            if (m_listViewList.Length == 0 ||
                m_listViewList.Length <= nTabNo)
            {
                return;
            }
            if (m_listViewList[nTabNo] == null)
            {
                return;
            }

            bool bEdit;
            int nID;

            for (int i = 0; i < m_listViewList[nTabNo].Items.Count; ++i)
            {
                nID = configFileReader.getArrayID(m_listViewList[nTabNo].Items[i].SubItems[0].Text, m_stModule.aTabList[nTabNo].aConfList);

                // リストビュー設定設定管理取得
                if (m_stModule.aTabList[nTabNo].aConfList[nID].szType == Properties.Resources.Selection)
                {
                    // Unlike makeListView, the index is read with int.Parse here, so the stored
                    // value must be a valid numeric index of aSelectItem when this runs.
                    m_listViewList[nTabNo].Items[i].SubItems[1].Text
                        = m_stModule.aTabList[nTabNo].aConfList[nID].aSelectItem[int.Parse(m_stModule.aTabList[nTabNo].aConfList[nID].szData)];
                }
                else
                {
                    m_listViewList[nTabNo].Items[i].SubItems[1].Text = m_stModule.aTabList[nTabNo].aConfList[nID].szData;
                }

                // 設定チェック
                bEdit = CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), nTabNo, nID);
                if (bEdit == false)
                {
                    m_listViewList[nTabNo].Items[i].SubItems[1].ForeColor = System.Drawing.Color.DarkGray;
                }
                else
                {
                    m_listViewList[nTabNo].Items[i].SubItems[1].ForeColor = System.Drawing.Color.Black;
                }
            }
        }


        /// <summary>
        /// Builds a checked list from a combination item: aConbinationColumns give the headers,
        /// each aCombinationItem is one comma-separated row, and szData holds one flag per row in
        /// the same order. Example: "True,false,TRUE" checks rows 0 and 2, since the match ignores
        /// case. The widths set afterwards need at least three columns.
        /// </summary>
        private ListView makeConbinationList(CfileReader.StabData stTabData, int listIndex, int dataIndex)
        {
            ListView listView = new ListView();
            string[] listArray;
            string[] itemChecked = stTabData.aConfList[dataIndex].szData.Split(',');
            int i;
            listView.Dock = DockStyle.Fill;
            listView.View = System.Windows.Forms.View.Details;
            for (i = 0; i < stTabData.aConbinationColumns.Length; i++)
            {
                listView.Columns.Add(stTabData.aConbinationColumns[i]);
            }

            for (i = 0; i < stTabData.aConfList[dataIndex].aCombinationItem.Length; i++)
            {
                listArray = stTabData.aConfList[dataIndex].aCombinationItem[i].Split(',');
                listView.Items.Add(new ListViewItem(listArray));
                int flag = String.Compare(itemChecked[i], "true", true);
                if (flag == 0)
                {
                    listView.Items[i].Checked = true;
                }
            }

            // The ItemChecked handler is attached after the initial checks are set, so loading the
            // list does not write back into the data.
            if (Program.AppSetting.ProtectFlg == false)
            {
                listView.ItemChecked += new ItemCheckedEventHandler(this.listView_ItemChecked);
            }
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.FullRowSelect = true;
            listView.LabelEdit = true;
            listView.Name = listIndex.ToString();
            listView.SmallImageList = this.listViewImageList;
            listView.ContextMenuStrip = this.propertyContextMenuStrip;
            listView.MultiSelect = false;
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listView.Columns[0].Width = 100;
            listView.Columns[1].Width = 50;
            listView.Columns[2].Width = 50;
            listView.CheckBoxes = true;

            return listView;
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Form.ActiveControl stops at a SplitContainer, which is a container itself, so the
            // loop descends until it reaches the focused control; that control's Name holds the
            // aTabList index. A Name that is not a number stops the update.
            Control cTabName = this.ActiveControl;
            while (cTabName is SplitContainer)
            {
                cTabName = ((SplitContainer)cTabName).ActiveControl;
            }
            if (int.TryParse(cTabName.Name, out m_nForcustabNum))
            {
                int confIndex = 0;
                // If several items are combination data, the last one is used.
                for (int i = 0; i < m_stModule.aTabList[m_nForcustabNum].aConfList.Length; i++)
                {
                    if (m_stModule.aTabList[m_nForcustabNum].aConfList[i].szType == Properties.Resources.CombinationData)
                    {
                        confIndex = i;
                    }
                }
                // Rebuilds the flag list with the same count as before: every flag becomes
                // "False", then each checked index becomes "True". Example: three rows with only
                // row 1 checked give "False,True,False".
                String[] setCheckedIndeces = m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData.Split(',');
                for (int i = 0; i < setCheckedIndeces.Length; i++) setCheckedIndeces[i] = "False";
                foreach (int checkedindex in this.m_listViewList[m_nForcustabNum].CheckedIndices)
                {
                    setCheckedIndeces[checkedindex] = "True";
                }
                m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData = "";
                for (int i = 0; i < setCheckedIndeces.Length; i++) m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData += setCheckedIndeces[i] + ",";
                m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData = m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData.Substring(0, m_stModule.aTabList[m_nForcustabNum].aConfList[confIndex].szData.Length - 1);
            }
        }

        // #################################################################
        //  右画面アイテムクリック時の画面制御１　（特殊アイテムの時の画面表示）
        public void special(System.Windows.Forms.Panel panel, CfileReader.StabData stTabData)
        {
            // Invoked by name through reflection from makeListView, which is why it is public and
            // takes (Panel, StabData). The checkbox is bound to aConfList[0] and the text box to
            // aConfList[1]. textBox_special[0] stays null, and textBox_LostFocus skips it.
            System.Windows.Forms.Label label_memoryType = new System.Windows.Forms.Label();
            label_memoryType.Text = "メモリ種別";
            label_memoryType.Location = new Point(30, 10);
            label_memoryType.AutoSize = true;
            panel.Controls.Add(label_memoryType);

            checkBox_special = new System.Windows.Forms.CheckBox[1];

            checkBox_special[0] = new System.Windows.Forms.CheckBox();
            checkBox_special[0].Location = new Point(10, 10);
            // The compare ignores case, so "true", "True" and "TRUE" all check the box.
            int flag = String.Compare(stTabData.aConfList[0].szData, "true", true);
            if (flag == 0)
            {
                checkBox_special[0].Checked = true;
            }
            else
            {
                checkBox_special[0].Checked = false;
            }
            checkBox_special[0].CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);

            System.Windows.Forms.Label label_addr = new System.Windows.Forms.Label();
            label_addr.Text = "ｱﾄﾞﾚｽ";
            label_addr.Location = new Point(30, 30);
            label_addr.AutoSize = true;
            panel.Controls.Add(label_addr);


            textBox_special = new System.Windows.Forms.TextBox[2];

            textBox_special[1] = new System.Windows.Forms.TextBox();
            textBox_special[1].Text = stTabData.aConfList[1].szData;
            textBox_special[1].Location = new Point(100, 30);
            textBox_special[1].AutoSize = true;
            panel.Controls.Add(textBox_special[1]);
            textBox_special[1].LostFocus += new EventHandler(this.textBox_LostFocus);

            panel.Controls.Add(checkBox_special[0]);
            // Fixed height for the two rows of controls; the flow panel places the panel and
            // breaks the flow after it.
            panel.Height = 70;
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the tab control's selected page as the aTabList index and stores bool.ToString,
            // so the saved text is "True" or "False".
            int tabIndex = tabControl1.SelectedIndex;
            for (int i = 0; i < checkBox_special.Length; i++)
            {
                m_stModule.aTabList[tabIndex].aConfList[i].szData = checkBox_special[i].Checked.ToString();
                Console.WriteLine(m_stModule.aTabList[tabIndex].aConfList[i].szData);
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            // Copies each text box back to the item at the same position; slot 0, which special()
            // never creates, is skipped.
            int tabIndex = tabControl1.SelectedIndex;
            for (int i = 0; i < textBox_special.Length; i++)
            {
                if (textBox_special[i] != null)
                {
                    m_stModule.aTabList[tabIndex].aConfList[i].szData = textBox_special[i].Text;
                    Console.WriteLine(m_stModule.aTabList[tabIndex].aConfList[i].szData);
                }
            }
        }

        // #################################################################
        //  右画面アイテムクリック時の画面制御２ （データを編集する）

        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Finds the tab index from the focused list's Name, then opens the editor only for a
            // left click on a subitem. The item is found by the selected row's label, because
            // hidden items make row and item indexes differ.
            Control cTabName = this.ActiveControl;
            while (cTabName is SplitContainer)
            {
                cTabName = ((SplitContainer)cTabName).ActiveControl;
            }
            int nTabName = int.Parse(cTabName.Name);
            m_nForcustabNum = nTabName;
            ListViewHitTestInfo lvHitTest = m_listViewList[nTabName].HitTest(e.X, e.Y);

            if (lvHitTest.SubItem != null &&
                e.Button == MouseButtons.Left)
            {
                int nId = this.configFileReader.getArrayID(m_listViewList[nTabName].SelectedItems[0].Text, m_stModule.aTabList[nTabName].aConfList);
                int nListRow = lvHitTest.Item.Index;
                callListViewEditor(lvHitTest.Item, nTabName, nId, nListRow);
            }
        }

        // リストビュー上でのキー入力
        private void listView_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            // Enter opens the editor for the selected row, or for the first row when nothing is
            // selected, using the same tab and item lookup as a click.
            if (e.KeyCode == Keys.Return)
            {
                Control cTabName = this.ActiveControl;
                while (cTabName is SplitContainer)
                {
                    cTabName = ((SplitContainer)cTabName).ActiveControl;
                }
                int nTabName = int.Parse(cTabName.Name);
                m_nForcustabNum = nTabName;
                if (m_listViewList[nTabName].SelectedItems.Count == 0)
                {
                    m_listViewList[nTabName].Items[0].Selected = true;
                }

                ListViewItem selectItem = m_listViewList[nTabName].SelectedItems[0];
                int nId = this.configFileReader.getArrayID(m_listViewList[nTabName].SelectedItems[0].Text, m_stModule.aTabList[nTabName].aConfList);
                int nListRow = selectItem.Index;
                callListViewEditor(selectItem, nTabName, nId, nListRow);
            }
        }

        // アイテム設定値エディタ呼び出し
        private void callListViewEditor(ListViewItem item, int nTabNo, int nId, int nRow)
        {
            // Protected sessions return before any state changes. Otherwise delete is disabled
            // while editing, and treeView_AfterSelect recomputes it on the next selection.
            // Non-editable items open nothing.
            if (Program.AppSetting.ProtectFlg == true)
            {
                return;
            }

            toolStripButton_Delete.Enabled = false;
            DeleteToolStripMenuItem.Enabled = false;

            m_setItem = item;
            bool bEdit = CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), nTabNo, nId);
            if (bEdit)
            {
                isEditing = true;            

                // リストビュー設定設定項目（テキストボックス）
                if (m_stModule.aTabList[nTabNo].aConfList[nId].szType == Properties.Resources.TextInput)
                {
                    // The editor class follows the item's szType: text input, selection, four-part
                    // address, three-part address or spin box. Each overlays column 1 of the row
                    // and raises FinishInput when done.
                    ListViewInputBox lvEditor = new ListViewInputBox(m_listViewList[nTabNo], m_setItem, 1, m_stModule.aTabList[nTabNo].aConfList[nId], nId, nRow);
                    lvEditor.FinishInput += new ListViewInputBox.InputEventHandler(input_FinishInput);
                    lvEditor.Show();
                }
                // リストビュー設定設定項目（コンボボックス）
                else
                {
                    if (m_stModule.aTabList[nTabNo].aConfList[nId].szType == Properties.Resources.Selection)
                    {
                        ListViewInputCombobox lvEditor = new ListViewInputCombobox(m_listViewList[nTabNo], m_setItem, 1, m_stModule.aTabList[nTabNo].aConfList[nId].aSelectItem, nId, nRow);
                        lvEditor.FinishInput += new ListViewInputCombobox.InputEventHandler(comboinput_FinishInput); ;
                        lvEditor.Show();
                    }
                    else
                    {
                        // IPアドレス（4桁）の場合
                        if (m_stModule.aTabList[nTabNo].aConfList[nId].szType == Properties.Resources.IPaddress)
                        {
                            ListViewIPAddress lvEditor = new ListViewIPAddress(m_listViewList[nTabNo],m_setItem, 1, m_stModule.aTabList[nTabNo].aConfList[nId], nId, nRow);
                            lvEditor.FinishInput += new ListViewIPAddress.InputEventHandler(input_FinishInput);
                            lvEditor.Show();
                        }
                        // IPアドレス（3桁）の場合
                        else if (m_stModule.aTabList[nTabNo].aConfList[nId].szType == Properties.Resources.IPaddress3)
                        {
                            ListView3IPAddress lvEditor = new ListView3IPAddress(m_listViewList[nTabNo], m_setItem, 1, m_stModule.aTabList[nTabNo].aConfList[nId], nId, nRow);
                            lvEditor.FinishInput += new ListView3IPAddress.InputEventHandler(input_FinishInput);
                            lvEditor.Show();
                        }
                        //スピンボックスの場合
                        else if (m_stModule.aTabList[nTabNo].aConfList[nId].szType == Properties.Resources.SpinBox)
                        {
                            ListViewNumericUpDown lvEditor = new ListViewNumericUpDown(m_listViewList[nTabNo], m_setItem, 1, m_stModule.aTabList[nTabNo].aConfList[nId], nId, nRow);
                            lvEditor.FinishInput += new ListViewNumericUpDown.InputEventHandler(input_FinishInput);
                            lvEditor.Show();
                        }
                   	}
                }
            }
        }

        // リストビュー設定設定値エディタ終えた後の処理（スピンボックス）
        private void input_FinishInput(object sender, ListViewNumericUpDown.InputEventArgs e)
        {
            // Writes the spin box value into the row and into m_stModule, then runs
            // editSpesialData and setSpecialID so that linked items follow.
            isEditing = false;
            m_setItem.SubItems[1].Text = e.NewName;
            m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData = e.NewName;

            // 特殊ケース出力
            editSpesialData(e.ID);
            
            // 一方が可能状態、他方が不能状態に出力
            setSpecialID(treeView.SelectedNode, CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID);

            // 設定エディタ上でEnterされた時は１行下に移動する機能を追加
            if (e.Key == Keys.Return && m_listViewList[m_nForcustabNum].Items.Count > e.Row + 1)
            {
                if (CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID + 1))
                {
                    callListViewEditor(m_listViewList[m_nForcustabNum].Items[e.Row + 1], m_nForcustabNum, e.ID + 1, e.Row + 1);
                }
                else
                {
                    m_listViewList[m_nForcustabNum].Select();
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Selected = true;
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Focused = true;
                }
            }
            else if (e.Key == Keys.Return && (m_listViewList[m_nForcustabNum].Items.Count == e.Row + 1))
            {
                // 最終行でEnterされたときは選択位置を変えない
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
            else if(e.Key != Keys.Return)
            {
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
        }

        // リストビュー設定設定値エディタ終えた後の処理（テキストボックス）
        private void input_FinishInput(object sender, ListViewInputBox.InputEventArgs e)
        {
            // Same sequence as the spin box handler, here for the text box editor, including
            // editSpesialData.
            isEditing = false;
            m_setItem.SubItems[1].Text = e.NewName;
            m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData = e.NewName;

            // 特殊ケース出力
            editSpesialData(e.ID);

            // 一方が可能状態、他方が不能状態に出力
            setSpecialID(treeView.SelectedNode, CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID);

            // 設定エディタ上でEnterされた時は１行下に移動する機能を追加
            if (e.Key == Keys.Return && m_listViewList[m_nForcustabNum].Items.Count > e.Row + 1)
            {
                if (CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID + 1))
                {
                    callListViewEditor(m_listViewList[m_nForcustabNum].Items[e.Row + 1], m_nForcustabNum, e.ID + 1, e.Row + 1);
                }
                else
                {
                    m_listViewList[m_nForcustabNum].Select();
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Selected = true;
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Focused = true;
                }
            }
            else if (e.Key == Keys.Return && (m_listViewList[m_nForcustabNum].Items.Count == e.Row + 1))
            {
                // 最終行でEnterされたときは選択位置を変えない
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
            else if (e.Key != Keys.Return)
            {
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
        }

        // 設定値エディタ終えた後の処理（コンボボックス）
        private void comboinput_FinishInput(object sender, ListViewInputCombobox.InputEventArgs e)
        {
            // The combo editor returns a selection index; the module stores that index as text
            // while the row shows the item text.
            CproductInfoFileReader.SproductModule stPM;
            stPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeView.SelectedNode));
            isEditing = false;
            m_setItem.SubItems[1].Text = e.NewName;
            // The old value is compared before it is overwritten below, so the IO group defaults
            // are reset only on a real change. This happens when the item is the product's input
            // or output word item, or item 2 of tab 0 under a parent of IOM type 7.
            if (stPM.wordInput.nPageConf == m_nForcustabNum &&
                stPM.wordInput.nDataConf == e.ID &&
                m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData != e.selectIndex.ToString())
            {
                    CconfigFileReader.setIOGroupDefault(treeView.SelectedNode);
            }
            else
                if (stPM.wordOutput.nPageConf == m_nForcustabNum &&
                    stPM.wordOutput.nDataConf == e.ID &&
                    m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData != e.selectIndex.ToString())
                {
                    CconfigFileReader.setIOGroupDefault(treeView.SelectedNode);
                }
                else
                    if (CconfigFileReader.getIOMparentType(treeView.SelectedNode) == 7 &&
                        m_nForcustabNum == 0 &&
                        e.ID == 2 &&
                        m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData != e.selectIndex.ToString())
                    {
                        CconfigFileReader.setIOGroupDefault(treeView.SelectedNode);
                    }
            // The new index is stored only after the checks above, then setSpecialID and
            // NARedundancy run on the new value.
            m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData = e.selectIndex.ToString();
            setSpecialID(treeView.SelectedNode, CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID);

            //冗長モード切替時
            CconfigFileReader.NARedundancy((CconfigFileReader.NodeInfo)this.treeView.SelectedNode.Tag, this);

            // 設定エディタ上でEnterされた時は１行下に移動する機能を追加
            if (e.Key == Keys.Return && m_listViewList[m_nForcustabNum].Items.Count > e.Row + 1)
            {
                if (CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID + 1))
                {
                    callListViewEditor(m_listViewList[m_nForcustabNum].Items[e.Row + 1], m_nForcustabNum, e.ID + 1, e.Row + 1);
                }
                else
                {
                    m_listViewList[m_nForcustabNum].Select();
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Selected = true;
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Focused = true;
                }
            }
            else if (e.Key == Keys.Return && (m_listViewList[m_nForcustabNum].Items.Count == e.Row + 1))
            {
                // 最終行でEnterされたときは選択位置を変えない
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
            else if (e.Key != Keys.Return)
            {
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
        }

        
        // リストビュー設定設定値エディタ終えた後の処理（IPアドレス）
        private void input_FinishInput(object sender, ListViewIPAddress.InputEventArgs e)
        {
            // Four-part address editor: the same write and navigation as the text box handler, but
            // editSpesialData is not called here.
            isEditing = false;
            m_setItem.SubItems[1].Text = e.NewName;
            m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData = e.NewName;

            // 一方が可能状態、他方が不能状態に出力
            setSpecialID(treeView.SelectedNode, CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID);


            // 設定エディタ上でEnterされた時は１行下に移動する機能を追加
            if (e.Key == Keys.Return && m_listViewList[m_nForcustabNum].Items.Count > e.Row + 1)
            {
                if (CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID + 1))
                {
                    callListViewEditor(m_listViewList[m_nForcustabNum].Items[e.Row + 1], m_nForcustabNum, e.ID + 1, e.Row + 1);
                }
                else
                {
                    m_listViewList[m_nForcustabNum].Select();
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Selected = true;
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Focused = true;
                }
            }
            else if (e.Key == Keys.Return && (m_listViewList[m_nForcustabNum].Items.Count == e.Row + 1))
            {
                // 最終行でEnterされたときは選択位置を変えない
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
            else if (e.Key != Keys.Return)
            {
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
        }

        // リストビュー設定設定値エディタ終えた後の処理（IPアドレス（３桁））
        private void input_FinishInput(object sender, ListView3IPAddress.InputEventArgs e)
        {
            // Three-part address editor, with the same handling as the four-part one.
            isEditing = false;
            m_setItem.SubItems[1].Text = e.NewName;
            m_stModule.aTabList[m_nForcustabNum].aConfList[e.ID].szData = e.NewName;

            // 一方が可能状態、他方が不能状態に出力
            setSpecialID(treeView.SelectedNode, CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID);

            // 設定エディタ上でEnterされた時は１行下に移動する機能を追加
            if (e.Key == Keys.Return && m_listViewList[m_nForcustabNum].Items.Count > e.Row + 1)
            {
                if (CproductInfoFileReader.isEditable(CconfigFileReader.getTagProperty(treeView.SelectedNode), m_nForcustabNum, e.ID + 1))
                {
                    callListViewEditor(m_listViewList[m_nForcustabNum].Items[e.Row + 1], m_nForcustabNum, e.ID + 1, e.Row + 1);
                }
                else
                {
                    m_listViewList[m_nForcustabNum].Select();
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Selected = true;
                    m_listViewList[m_nForcustabNum].Items[e.Row + 1].Focused = true;
                }
            }
            else if (e.Key == Keys.Return && (m_listViewList[m_nForcustabNum].Items.Count == e.Row + 1))
            {
                // 最終行でEnterされたときは選択位置を変えない
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
            else if (e.Key != Keys.Return)
            {
                m_listViewList[m_nForcustabNum].Select();
                m_listViewList[m_nForcustabNum].Items[e.Row].Selected = true;
                m_listViewList[m_nForcustabNum].Items[e.Row].Focused = true;
            }
        }

        // #####################################################################
        // ここから冗長設定用
        // #####################################################################

        // 式の設定値管理設定
        private bool retouchProperty(TreeNode node, CfileReader.Smodule property, int nTabNo, int nListID)
        {
            // For a type 14 node, item 0 of tab 0 decides which of items 1 and 2 can be edited.
            // Values 1 or 2 reset item 2 to its default and lock it while unlocking item 1; any
            // other value does the reverse. Example: "3" resets and locks item 1 and unlocks item
            // 2. Returns true when the rule applied, so callers refresh the list. int.Parse
            // requires a numeric item 0.
            bool bRet = false;

            if (CconfigFileReader.getTagType(node) == 14 &&
                nTabNo == 0 &&
                nListID == 0)
            {
                int nType = int.Parse(property.aTabList[nTabNo].aConfList[0].szData);

                if (nType == 1 || nType == 2)
                {
                    //局/CPU番号重複対策
                    property.aTabList[nTabNo].aConfList[2].szData = property.aTabList[nTabNo].aConfList[2].szDefaultVal;
                    property.aTabList[nTabNo].aConfList[2].bEditable = false;
                    property.aTabList[nTabNo].aConfList[1].bEditable = true;
                }
                else
                {
                    //切替
                    property.aTabList[nTabNo].aConfList[1].szData = property.aTabList[nTabNo].aConfList[1].szDefaultVal;
                    property.aTabList[nTabNo].aConfList[1].bEditable = false;
                    property.aTabList[nTabNo].aConfList[2].bEditable = true;
                }

                bRet = true;
            }

            return bRet;
        }

        // 一方が可能状態、他方が不能状態に出力
        private void setSpecialID(TreeNode node, CfileReader.Smodule property, int nTabNo, int nListID)
        {
            // Applies every rule tied to the changed item, one after another. Under a node whose
            // module is "FTL", a changed HOLD definition is copied into item nId 30000 of every
            // tab of each direct child.
            if (CconfigFileReader.getTagModule(node) == "FTL" &&
                property.aTabList[nTabNo].aConfList[nListID].szDataName == Properties.Resources.HOLDdefinition)
            {
                foreach (TreeNode tempNode in node.Nodes)
                {
                    CfileReader.Smodule tempModule;
                    tempModule = CconfigFileReader.getTagProperty(tempNode);
                    foreach (CfileReader.StabData tempTabData in tempModule.aTabList)
                    {
                        for (int i = 0; i < tempTabData.aConfList.Length; ++i)
                        {
                            if (tempTabData.aConfList[i].nId == 30000)
                            {
                                tempTabData.aConfList[i].szData = property.aTabList[nTabNo].aConfList[nListID].szData;
                                break;
                            }
                        }
                    }
                }
            }

            // Type 15, tab 3, item 1: item 2 becomes the value divided by 8 rounded up, or 1 for
            // 0. Examples: 20 gives 3, 16 gives 2, 1 gives 1.
            if (CconfigFileReader.getTagType(node) == 15 &&
                nTabNo == 3 &&
                nListID == 1)
            {
                int nLength;
                nLength = int.Parse(property.aTabList[nTabNo].aConfList[nListID].szData);

                if (nLength == 0)
                {
                    property.aTabList[nTabNo].aConfList[2].szData = "1";
                }
                else
                {
                    property.aTabList[nTabNo].aConfList[2].szData = ((nLength + 7) / 8).ToString();
                }

                // 変更したので出力反映
                rewriteListView(nTabNo);
            }

            // 冗長設定出力用　設定管理
            if (retouchProperty(node, property, nTabNo, nListID))
            {
                // 変更したので出力反映
                rewriteListView(nTabNo);
            }

            /****************************************************/
            /** 入出力ワード数が変更された場合 **/
            /****************************************************/
            if (this.m_stModule.aTabList[nTabNo].aConfList[nListID].szType == Properties.Resources.TextInput)
            {
                // A text item that is the product's input or output word count resets the node's
                // IO groups to their defaults through setDefaultIOGroup.
                CproductInfoFileReader.SproductModule stPM;
                stPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeView.SelectedNode));

                int nPageConf = this.m_stModule.aTabList[nTabNo].nId;
                int nDataConf = this.m_stModule.aTabList[nTabNo].aConfList[nListID].nId;

                if (stPM.wordInput.nPageConf == nPageConf &&
                    stPM.wordInput.nDataConf == nDataConf)
                {
                    configFileReader.setDefaultIOGroup(node);
                }
                else if (stPM.wordOutput.nPageConf == nPageConf &&
                    stPM.wordOutput.nDataConf == nDataConf)
                {
                    configFileReader.setDefaultIOGroup(node);
                }
            }

            if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].nSpecial > 0)
            {
                int nElementConf = -1;

                /****************************************************/
                /** 連動する項目へ値を反映する処理 **/
                /****************************************************/
                if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].nSpecial == 1)
                {
                    foreach (CfileReader.SconfData stData in m_stModule.aTabList[m_nForcustabNum].aConfList)
                    {
                        if (stData.nSpecial == 1 &&
                            stData.nId != nListID)
                        {
                            nElementConf = stData.nId;
                            break;
                        }
                    }
                    if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].szType == Properties.Resources.TextInput)
                    {
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData = 
                            m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.Substring(0, m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.LastIndexOf(".") + 1);
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData += m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].szData;

                        m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                    }
                    else if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].szType == Properties.Resources.IPaddress)
                    {
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData = m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].szData.Substring(m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].szData.LastIndexOf(".") + 1);
                        m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                    }
                }
                /****************************************************/
                /** RAM容量計算用 **/
                /****************************************************/
                else if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].nSpecial >= 10 &&
                        this.m_stModule.aTabList[m_nForcustabNum].aConfList[nListID].nSpecial <= 13)
                {
                    // Sums the items with nSpecial 10 to 13 into every nSpecial 14 item, keeping
                    // that item's text from '/' on. Example: 4, 8, 16 and 0 turn "0 /64" into "28
                    // /64". The sum is built in list order, so a 14 item only sees the items
                    // before it, and any non-numeric value stops the update.
                    int nTotalCapacity = 0;
                    int nTmp;
                    nElementConf = 0;

                    foreach (CfileReader.SconfData stData in m_stModule.aTabList[m_nForcustabNum].aConfList)
                    {
                        if (stData.nSpecial >= 10 && stData.nSpecial <= 13)
                        {
                            if (int.TryParse(stData.szData, out nTmp) == false)
                            {
                                return;
                            }
                            nTotalCapacity += nTmp;
                        }
                        if (stData.nSpecial == 14)
                        {
                            string szTmp = this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.Substring(
                                this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.IndexOf( '/'));

                            this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData = nTotalCapacity.ToString() + " " + szTmp;
                            m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                        }
                        nElementConf++;
                    }
                }
                /****************************************************/
                /** 【自動取り込みを行う】：【止めない】の切替対応 **/
                /****************************************************/
                else if (property.aTabList[nTabNo].aConfList[nListID].nSpecial == 16)
                {
                    // nSpecial 16: "0" resets and locks every other item that the product's
                    // default properties mark editable, and any other value unlocks them again.
                    CfileReader.Smodule stProperty;
                    stProperty = CproductInfoFileReader.searchProperty(CconfigFileReader.getTagModel(node));
                    if (property.aTabList[nTabNo].aConfList[nListID].szData == "0")
                    {
                        for(int i = 0; i < property.aTabList[nTabNo].aConfList.Length; i++)
                        {
                            if (stProperty.aTabList[nTabNo].aConfList[i].bEditable == true &&
                                nListID != i)
                            {
                                property.aTabList[nTabNo].aConfList[i].bEditable = false;
                                property.aTabList[nTabNo].aConfList[i].szData = property.aTabList[nTabNo].aConfList[i].szDefaultVal;
                            }
                        }
                    }
                    else
                    {
                        for(int i = 0; i < property.aTabList[nTabNo].aConfList.Length; i++)
                        {
                            if (stProperty.aTabList[nTabNo].aConfList[i].bEditable == true &&
                                nListID != i)
                            {
                                property.aTabList[nTabNo].aConfList[i].bEditable = true;
                            }
                        }
                    }
                    rewriteListView(nTabNo);
                }
                /****************************************************/
                /** 動作復帰モード　：　停止モードの切替対応 **/
                /****************************************************/
                else if (property.aTabList[nTabNo].aConfList[nListID].nSpecial == 24 ||
                         property.aTabList[nTabNo].aConfList[nListID].nSpecial == 25)
                {
                    // nSpecial 24 and 25 follow the same lock and unlock rule, with "1" as the
                    // locking value.
                    CfileReader.Smodule stProperty;
                    stProperty = CproductInfoFileReader.searchProperty(CconfigFileReader.getTagModel(node));
                    if (property.aTabList[nTabNo].aConfList[nListID].szData == "1")
                    { 
                        for(int i = 0; i < property.aTabList[nTabNo].aConfList.Length; i++)
                        {
                            if (stProperty.aTabList[nTabNo].aConfList[i].bEditable == true &&
                                nListID != i)
                            {
                                property.aTabList[nTabNo].aConfList[i].bEditable = false;

                                property.aTabList[nTabNo].aConfList[i].szData = property.aTabList[nTabNo].aConfList[i].szDefaultVal;
                            }
                        }
                    }
                    else
                    {
                        for(int i = 0; i < property.aTabList[nTabNo].aConfList.Length; i++)
                        {
                            if (stProperty.aTabList[nTabNo].aConfList[i].bEditable == true &&
                                nListID != i)
                            {
                                property.aTabList[nTabNo].aConfList[i].bEditable = true;
                            }
                        }
                    }
                    rewriteListView(nTabNo);
                }
                /****************************************************/
                /** アイコンオーバレイの更新 **/
                /****************************************************/
                else if (property.aTabList[nTabNo].aConfList[nListID].nSpecial == 8)
                {
                    // nSpecial 8 only refreshes the node's icon overlay.
                    configFileReader.setIconOverlay(CconfigFileReader.getTagType(node), node);
                }
            }
        }


        /*
         * コピー＆ペースト時に行う特別処理（自機器以下）
         */
        public void setSpecialIDPasteDrop(TreeNode node)
        {
            /* トップメニュー構造情報取得 */
            CfileReader.Smodule stProperty = CconfigFileReader.getTagProperty(node);
            // Re-applies the parent-dependent rules to a node that has just been pasted, dropped
            // or inserted, since its new parent may differ from the old one. stDefModule holds the
            // product defaults used for resets and locks.
            CfileReader.Smodule stDefModule = CproductInfoFileReader.searchProperty(CconfigFileReader.getTagModel(node));
            int nParentType = configFileReader.getParentType(node.Parent);

            if (stProperty.aTabList == null)
            {
                return;
            }

            // A tab with nSpecial 22 under a parent of type 26 is replaced as a whole by the
            // product's default tab.
            for (int i = 0; i < stProperty.aTabList.Length; ++i)
            {
                /* ●親ノードがタイプ26の場合は初期値に戻す */
                if (stProperty.aTabList[i].nSpecial == 22 &&
                    nParentType == 26)
                {
                    stProperty.aTabList[i] = stDefModule.aTabList[i];
                }

                for (int j = 0; j < stProperty.aTabList[i].aConfList.Length; ++j)
                {
                    /* ●親設定ノードタイプが26の場合は無効 */
                    if (stProperty.aTabList[i].aConfList[j].nSpecial == 23)
                    {
                        // nSpecial 23 locks to "4" under a parent of type 26 and is unlocked
                        // anywhere else, so moving a node away from such a parent unlocks it
                        // again.
                        if (nParentType == 26)
                        {
                            stProperty.aTabList[i].aConfList[j].bEditable = false;
                            stProperty.aTabList[i].aConfList[j].szData = "4";
                        }
                        else
                        {
                            stProperty.aTabList[i].aConfList[j].bEditable = true;
                        }
                    }
                    /* ●切替ノード以外では無効 */
                    else if (stProperty.aTabList[i].aConfList[j].nSpecial == 24)
                    {
                        // 切替ノードとみなしていないノードは初期化/無効化を行う
                        if (configFileReader.getParentType(node.Parent) != 16)
                        {
                            stProperty.aTabList[i].aConfList[j].bEditable = false;
                            stProperty.aTabList[i].aConfList[j].szData = stProperty.aTabList[i].aConfList[j].szDefaultVal;
                        }
                        else
                        {
                            stProperty.aTabList[i].aConfList[j].bEditable = true;
                        }

                        // For nSpecial 24, after the parent check, "1" resets and locks every
                        // other default-editable item of the tab and any other value unlocks them.
                        // rewriteListView then refreshes the currently shown list for that tab.
                        stDefModule = CproductInfoFileReader.searchProperty(CconfigFileReader.getTagModel(node));
                        // 一方が可能状態、他方が不能状態に出力
                        if (stProperty.aTabList[i].aConfList[j].szData == "1")
                        {
                            for (int k = 0; k < stProperty.aTabList[i].aConfList.Length; ++k)
                            {
                                if (stDefModule.aTabList[i].aConfList[k].bEditable == true &&
                                    j != k)
                                {
                                    stProperty.aTabList[i].aConfList[k].bEditable = false;
                                    stProperty.aTabList[i].aConfList[k].szData = stProperty.aTabList[i].aConfList[k].szDefaultVal;
                                }
                            }
                        }
                        else
                        {
                            for (int k = 0; k < stProperty.aTabList[i].aConfList.Length; ++k)
                            {
                                if (stDefModule.aTabList[i].aConfList[k].bEditable == true &&
                                    j != k)
                                {
                                    stProperty.aTabList[i].aConfList[k].bEditable = true;
                                }
                            }
                        }
                        rewriteListView(i);
                    }
                    /* ● 空き番号を設定する場合 */
                    else if (stProperty.aTabList[i].aConfList[j].nSpecial == 19)
                    {
                        // nSpecial 19 receives a free line number from getEmptyLineNo for this
                        // node, tab and item.
                        stProperty.aTabList[i].aConfList[j].szData = configFileReader.getEmptyLineNo(node, i, j).ToString();
                    }
                }
            }
        }

        /*
         * コピー＆ペースト時に行う特別処理（IO設定）
         */
        public void setIOGropuPasteDrop(TreeNode node)
        {
            // Walks from the node up to the root. Each type 0 or type 14 ancestor overwrites the
            // number found below it, so the one nearest the root wins. Example: a node under type
            // 0 number 2, itself under type 14 number 1, gives CPU 2 and ESX 1; -1 means none was
            // found.
            int nCPUNo = -1;
            int nESXNo = -1;

            /* IO設定に使用するCPU番号を取得 */
            for (TreeNode tempNode = node; tempNode != null; tempNode = tempNode.Parent)
            {
                if (CconfigFileReader.getTagType(tempNode) == 0)
                {
                    nCPUNo = CconfigFileReader.getTagNo(tempNode);

                }
                else if (CconfigFileReader.getTagType(tempNode) == 14)
                {
                    nESXNo = CconfigFileReader.getTagNo(tempNode);
                }
            }

            // A node without IO groups of its own keeps a filtered copy only under a parent of
            // type 27; otherwise its IO groups are cleared. Children are then handled with the
            // same CPU and ESX numbers.
            if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node)).bIOgroup == false)
            {
                /* 自身がＩＯ設定を有しておらず */
                if (CconfigFileReader.getTagType(node.Parent) != 27)
                {
                    /* 自身の親がＩＯ設定を有していない場合はＩＯ設定初期化 */
                    ((CconfigFileReader.NodeInfo)node.Tag).IOGroup = null;
                }
                else
                {
                    /* 自身の親がＩＯ設定を有している場合は該当するＩＯ設定を選別 */
                    chengeIOGroupData(node, nCPUNo, nESXNo);
                }
            }
            else
            {
                chengeIOGroupData(node, nCPUNo, nESXNo);
            }

            /* 子以下設定を再帰的に行う */
            foreach (TreeNode tempNode in node.Nodes)
            {
                setIOGropuPasteDropRecursive(tempNode, nCPUNo, nESXNo);
            }
        }

        /*
         * コピー＆ペースト時に行う特別処理（IO設定　再帰）
         */
        private void setIOGropuPasteDropRecursive(TreeNode node, int cpuNo, int esxNo)
        {
            // Same decision as in setIOGropuPasteDrop, applied to every descendant with the
            // numbers of the pasted root.
            if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node)).bIOgroup == false)
            {
                /* 自身がＩＯ設定を有しておらず */
                if (CconfigFileReader.getTagType(node.Parent) != 27)
                {
                    /* 自身の親がＩＯ設定を有していない場合はＩＯ設定初期化 */
                    ((CconfigFileReader.NodeInfo)node.Tag).IOGroup = null;
                }
                else
                {
                    /* 自身の親がＩＯ設定を有している場合は該当するＩＯ設定を選別 */
                    chengeIOGroupData(node, cpuNo, esxNo);
                }
            }
            else
            {
                chengeIOGroupData(node, cpuNo, esxNo);
            }

            /* 子以下設定を再帰的に行う */
            foreach (TreeNode tempNode in node.Nodes)
            {
                setIOGropuPasteDropRecursive(tempNode, cpuNo, esxNo);
            }
        }

        /*
         * 該当するCPU番号・ESX番号のＩＯ設定だけを残す
         */
        private void chengeIOGroupData(TreeNode node, int cpuNo, int esxNo)
        {
            // Keeps only the groups that match: with a known CPU number both CPU and ES numbers
            // must match, and with cpuNo -1 only the ES number must. Example with cpuNo 2 and
            // esxNo -1: (2, -1) stays, while (2, 0) and (3, -1) go. The loop reads the original
            // array and removes from a copy, so nothing changes while being walked.
            CconfigFileReader.NodeInfo nodeInfo = (CconfigFileReader.NodeInfo)node.Tag;
            List<CconfigFileReader.IOGroup> ioGroupList = new List<CconfigFileReader.IOGroup>();

            if (nodeInfo.IOGroup != null)
            {
                ioGroupList.AddRange(nodeInfo.IOGroup);

                foreach (CconfigFileReader.IOGroup ioGroup in nodeInfo.IOGroup)
                {
                    if (cpuNo != -1 && ioGroup.CPUNo != cpuNo)
                    {
                        ioGroupList.Remove(ioGroup);
                    }
                    else if (ioGroup.EsNo != esxNo)
                    {
                        ioGroupList.Remove(ioGroup);
                    }
                }

                nodeInfo.IOGroup = ioGroupList.ToArray();
                node.Tag = nodeInfo;
            }

            // Defaults are applied even when the node had no groups.
            configFileReader.setDefaultIOGroup(node);
        }

        /*
         * CPU番号を変更したときの処理
         * 同じ自機器以下のIO設定CPU番号を変更する
         */
        public void setIOGropuCPUNoChange(TreeNode CPUnode, int No, int oldNo)
        {
            // Starts two levels above the given node and changes every IO group CPU number from
            // oldNo to No in all descendants. Example: renaming CPU 1 to 3 rewrites each group
            // with CPUNo 1. Each visited node needs a non-null IOGroup array.
            CPUnode = CPUnode.Parent.Parent;

            foreach (TreeNode tempNode in CPUnode.Nodes)
            {
                //ノードのIOGroup情報を入れる
                CconfigFileReader.IOGroup[] tempIOGroup = ((CconfigFileReader.NodeInfo)tempNode.Tag).IOGroup;

                for (int i = 0; i < tempIOGroup.Length; i++)
                {
                    //CPUNoがもし変更前のやつだったら
                    if (tempIOGroup[i].CPUNo == oldNo)
                    {
                        //変更する
                        tempIOGroup[i].CPUNo = No;
                    }
                }
                ((CconfigFileReader.NodeInfo)tempNode.Tag).IOGroup = tempIOGroup;
                this.setIOGropuCPUNoChangeRec(tempNode, No, oldNo);
            }
        }

        /*
         * CPU番号を変更したときの処理
         * 同じ自機器以下のIO設定CPU番号を変更する
         * 再帰的に行う
         */
        public void setIOGropuCPUNoChangeRec(TreeNode node, int No, int oldNo)
        {
            // Recursive part: the same replacement for each child and then its own children.
            foreach (TreeNode tempNode in node.Nodes)
            {
                //ノードのIOGroup情報を入れる
                CconfigFileReader.IOGroup[] tempIOGroup = ((CconfigFileReader.NodeInfo)tempNode.Tag).IOGroup;
                for (int i = 0; i < tempIOGroup.Length; i++)
                {
                    //CPUNoがもし変更前のやつだったら
                    if (tempIOGroup[i].CPUNo == oldNo)
                    {
                        //変更する
                        tempIOGroup[i].CPUNo = No;
                    }
                }
                ((CconfigFileReader.NodeInfo)tempNode.Tag).IOGroup = tempIOGroup;
                this.setIOGropuCPUNoChangeRec(tempNode, No, oldNo);
            }
        }


        /// <summary>
        /// Text and spin editors call this before setSpecialID, so the pair-link and RAM-sum rules
        /// shown there run a second time with the same result. Here the sum uses int.Parse, so a
        /// non-numeric capacity throws instead of stopping quietly.
        /// </summary>
        private void editSpesialData(int nDataID)
        {
            if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].nSpecial > 0)
            {
                int nElementConf = -1;
				
                /****************************************************/
                /** 連動する項目へ値を反映する処理 **/
                /****************************************************/
                if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].nSpecial == 1)
                {
                    foreach (CfileReader.SconfData stData in m_stModule.aTabList[m_nForcustabNum].aConfList)
                    {
                        if (stData.nSpecial == 1 &&
                            stData.nId != nDataID)
                        {
                            nElementConf = stData.nId;
                            break;
                        }
                    }
                    if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].szType == Properties.Resources.TextInput)
                    {
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData =
                            m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.Substring(0, m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.LastIndexOf(".") + 1);
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData += m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].szData;
                        m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                    }
                    else if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].szType == Properties.Resources.IPaddress)
                    {
                        m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData = m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].szData.Substring(m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].szData.LastIndexOf(".") + 1);
                        m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                    }
                }
                /****************************************************/
                /** RAM容量計算用 **/
                /****************************************************/
                else if (this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].nSpecial >= 10 &&
                        this.m_stModule.aTabList[m_nForcustabNum].aConfList[nDataID].nSpecial <= 13)
                {
                    int nTotalCapacity = 0;
                    nElementConf = 0;

                    foreach (CfileReader.SconfData stData in m_stModule.aTabList[m_nForcustabNum].aConfList)
                    {
                        if (stData.nSpecial >= 10 && stData.nSpecial <= 13)
                        {
                            nTotalCapacity += int.Parse(stData.szData);
                        }
                        if (stData.nSpecial == 14)
                        {
                            string szTmp = this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.Substring(
                                this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData.IndexOf( '/'));

                            this.m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData = nTotalCapacity.ToString() + " " + szTmp;
                            m_listViewList[m_nForcustabNum].Items[nElementConf].SubItems[1].Text = m_stModule.aTabList[m_nForcustabNum].aConfList[nElementConf].szData;
                        }
                        nElementConf++;
                    }
                }
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through Form1_FormClosing, so exiting from the menu gets the same checks
            // and saving as closing the window.
            this.Close();
        }

        /**********************************************/
        /** 左画面ツリービューを展開                   **/
        /**********************************************/
        private void TV_ExpandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ExpandAll opens the whole subtree of the selected node, not just one level.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            treeView.SelectedNode.ExpandAll();
        }

        /**********************************************/
        /** 左画面ツリービューを折りたたむ             **/
        /**********************************************/
        private void TV_FoldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
            {
                return;
            }
            treeView.SelectedNode.Collapse();
        }

        /**********************************************/
        /** 左画面ツリービューへ機器の挿入 　          **/
        /**********************************************/
        private void TV_InsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tree menu items, Edit menu items and toolbar buttons all route to the same private
            // methods, so a change of behaviour belongs in insertNode, deleteNode, settingNode,
            // copyNode, pasteNode and the setDummy methods.
            insertNode();
        }

        /**********************************************/
        /** 左画面ツリービューから機器の削除 　        **/
        /**********************************************/
        private void TV_DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteNode();
        }

        /**********************************************/
        /** 左画面ツリービュー：詳細設定情報表示        **/
        /**********************************************/
        private void TV_PropertyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            settingNode();
        }

        /**********************************************/
        /** 左画面ツリービュー：ノードコピー            **/
        /**********************************************/
        private void TV_CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyNode();
        }

        /**********************************************/
        /** 左画面ツリービュー：ノードペースト          **/
        /**********************************************/
        private void TV_PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pasteNode();
        }

        /**********************************************/
        /** SX-busの対象装置設定                        **/
        /**********************************************/
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both bus-setting items open the external configurator for the selected node;
            // treeView_AfterSelect shows them only for types 7 and 36.
            this.runPCconfigurator();
        }


        /**********************************************/
        /** 機器取り外し設定                            **/
        /**********************************************/
        private void TV_NoEquipmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDummy();
        }

        /**********************************************/
        /** 機器取り外し一括設定　                      **/
        /**********************************************/
        private void TV_NoEquipmentBatchSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDummyAll();
        }

        /**********************************************/
        /** 機器取り外し一括解除　                      **/
        /**********************************************/
        private void TV_NoEquipmentBatchReleaseToolStripMenuItempMenuItem_Click(object sender, EventArgs e)
        {
            setDummyAllClear();
        }

        /**********************************************/
        /** 右画面詳細情報：コンテキスト                **/
        /**********************************************/
        private void propertyContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The property paste item needs an unprotected session and comma-separated clipboard
            // data; unlike the tree paste items, the node type is not checked.
            IDataObject idat = Clipboard.GetDataObject();
            this.Property_PasteToolStripMenuItem.Enabled = false;
            if (idat != null && Program.AppSetting.ProtectFlg != true)
            {
                bool bJudgePaste = Clipboard.ContainsData(DataFormats.CommaSeparatedValue);
                if (bJudgePaste)
                {
                    this.Property_PasteToolStripMenuItem.Enabled = true;
                }
            }
        }

        /**********************************************/
        /** 右画面詳細情報：アイテムコピー              **/
        /**********************************************/
        private void Property_CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selected node's property items through CcopyPaste; pasting reads them
            // back from the clipboard.
            CcopyPaste copyPaste = new CcopyPaste();
            copyPaste.copyPropertyItem(treeView.SelectedNode);
        }

        /**********************************************/
        /** 右画面詳細情報：アイテムペースト            **/
        /**********************************************/
        private void Property_PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDataObject idat = Clipboard.GetDataObject();

            // Pasting is ignored unless the clipboard has comma-separated data. After CcopyPaste
            // has written into m_stModule across nPageNum pages, the pane is rebuilt to show the
            // new values.
            if (idat == null || Clipboard.ContainsData(DataFormats.CommaSeparatedValue) == false)
            {
                return;
            }

            CcopyPaste copyPaste = new CcopyPaste();
            copyPaste.pastePropertyItem(treeView.SelectedNode, m_stModule.nPageNum, m_stModule);

            // 変更されているので表示も変更
            this.writeRightArea();
        }

        /**********************************************/
        /** 右画面エラー情報：コピー                    **/
        /**********************************************/
        private void Error_CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes each selected error row as its columns joined by commas, ending in "\n".
            // Example: "0000101,A1,text\n".
            if (this.errorListView.SelectedItems.Count == 0)
            {
                return;
            }

            string data = "";
            foreach (ListViewItem lvi in this.errorListView.Items)
            {
                if (lvi.Selected)
                {
                    for (int i = 0; i < lvi.SubItems.Count; i++)
                    {
                        data += lvi.SubItems[i].Text + ",";
                    }
                    data = data.Substring(0, data.Length - 1);
                    data += "\n";
                }
            }
            Clipboard.SetText(data);
        }

        /**********************************************/
        /** テーブル情報：コピー                       **/
        /**********************************************/
        private void rasCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rasCopy();
        }

        /**********************************************/
        /** テーブル情報：複数アイテム連続コピー        **/
        /**********************************************/
        private void rasCopy()
        {
            // Collects the selected cells of every diagnostic grid: each value in double quotes
            // followed by a tab, and a newline after each row that had a selected cell. Example:
            // both cells of one row give "\"Name\"\t\"Value\"\t\n". The grids exist only after
            // makeRASview found diagnostic data.
            string szData = "";
            bool bSelect = false;

            foreach (DataGridView dataGridView in this.m_dataGridViewList)
            {
                foreach (DataGridViewRow dataGridViewRow in dataGridView.Rows)
                {
                    foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                    {
                        if (dataGridViewCell.Selected)
                        {
                            bSelect = true;
                            szData += "\"" + dataGridViewCell.Value + "\"\t";
                        }
                    }

                    if (bSelect)
                    {
                        szData += "\n";
                        bSelect = false;
                    }
                }
            }
            Clipboard.SetDataObject(szData);
        }

        /**********************************************/
        /** 右ウィンドウ イベント                      **/
        /**********************************************/
        #region 右ウィンドウ　イベント

        /**********************************************/
        /** 編集：機器削除                             **/
        /**********************************************/
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteNode();
        }

        /**********************************************/
        /** 編集：機器挿入                             **/
        /**********************************************/
        private void InsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            insertNode();
        }


        /**********************************************/
        /** 編集：詳細情報                             **/
        /**********************************************/
        private void propertyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            settingNode();
        }

        /**********************************************/
        /** 編集：機器のコピー                         **/
        /**********************************************/
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyNode();
        }

        /**********************************************/
        /** 編集：機器の貼り付け                       **/
        /**********************************************/
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pasteNode();
        }

        /**********************************************/
        /** 編集：SX-busの対象装置設定                 **/
        /**********************************************/
        private void settingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.runPCconfigurator();
        }


        /**********************************************/
        /** 編集：機器取り外し設定                     **/
        /**********************************************/
        private void NoEquipmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDummy();
        }

        /**********************************************/
        /** 編集：機器取り外し一括設定                 **/
        /**********************************************/
        private void NoEquipmentBatchSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDummyAll();
        }

        /**********************************************/
        /** 編集：機器取り外し一括解除　               **/
        /**********************************************/
        private void NoEquipmentBatchReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setDummyAllClear();
        }

        /**********************************************/
        /** ツール：定義チェック                       **/
        /**********************************************/
        private void DefinitionCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the configuration check and fills the error list in the same order as
            // m_errorDataList. It first ends any inline editing and commits pending
            // DataGridViewPlus cell edits, so the check reads the current values.
            DataGridViewPlus dataGridViewPlus = null;
            Control[] aControl;

            // 入力エリアが生きている場合の対処
            if (isEditing)
            {
                this.m_listViewList[m_nForcustabNum].Select();
            }
            aControl = GetAllControls(this.horizontalSplitContainer.Panel1);
            foreach (Control con in aControl)
            {
                if (con is DataGridViewPlus)
                {
                    dataGridViewPlus = (DataGridViewPlus)con;
                    dataGridViewPlus.EndEdit();
                }
            }

            // エラー検索
            CconfChecker confChecker = new CconfChecker(treeView, byRevision);

            // The checker receives byRevision, the same code that FormClosing and File save pass
            // to their checks.
            m_errorDataList = confChecker.getErrorData();

            // Clear removes the columns as well, so three headerless columns are added back: code,
            // model and message.
            errorListView.Clear();
            errorListView.Columns.Add("");
            errorListView.Columns.Add("");    
            errorListView.Columns.Add("");

            string szMsg = "";
            ListView lv = null;

            for (int i = 0; i < m_errorDataList.Length; i++)
            {

                // The ID is shown in binary, padded to seven digits by PadLeft. Example: 5 becomes
                // "101" and then "0000101".
                szMsg = String.Format("{0:D7}", Convert.ToString(m_errorDataList[i].byID, 2));

                ListViewItem lvi = new ListViewItem(szMsg.PadLeft(7, '0'));
                lvi.SubItems.Add(m_errorDataList[i].szErrorModel);
                lvi.SubItems.Add(m_errorDataList[i].szErrorMessage);
                errorListView.Items.Add(lvi);
            }

            // アイテム色のクリア
            foreach( Control con in aControl)
            {
                if (con is DataGridViewPlus)
                {
                    dataGridViewPlus = (DataGridViewPlus)con;
                    foreach (DataGridViewRow dgvr in dataGridViewPlus.Rows)
                    {
                        dgvr.DefaultCellStyle = null;
                    }
                }
                else if (con is System.Windows.Forms.ListView)
                {
                    lv = (System.Windows.Forms.ListView)con;

                    for (int j = 0; j < lv.Items.Count; ++j)
                    {
                        lv.Items[j].BackColor = System.Drawing.Color.Gainsboro;
                    }
                }
            }

            errorListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            errorListView.Update();
        }

        /// <summary>
        /// Returns the control and all its descendants in depth-first order, parents before
        /// children; the top control itself is left out.
        /// </summary>
        public Control[] GetAllControls(Control top)
        {
            ArrayList list = new ArrayList();
            foreach (Control control in top.Controls)
            {
                list.Add(control);
                list.AddRange(GetAllControls(control));
            }
            return (Control[])list.ToArray(typeof(Control));
        }

        //ジャンプ機能呼び出し
        private void jumpErrorNode()
        {
            // Jumps from the selected error row to its node and item. Entries with ID 0 do not
            // jump, and neither does a node no longer in the tree.
            if (errorListView.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectItem = errorListView.SelectedItems[0];
            int nSelectIndex = selectItem.Index;
            TreeNode node = m_errorDataList[nSelectIndex].ErrorNode;

            bool bNode = false;
            DataGridViewPlus dataGridViewPlus = null;

            //ツリー上に対象ノードがある場合
            bNode = this.searchTreeNode(treeView, node);
            if (bNode == true)
            {
                if (m_errorDataList[nSelectIndex].byID != 0)
                {
                    treeView.Focus();
                    // Setting SelectedNode raises treeView_AfterSelect, which rebuilds the right
                    // pane; the highlighting below therefore works on the new controls.
                    treeView.SelectedNode = node;

                    if (tabControl1.TabPages.Count > 0)
                    {
                        // nErrorTabNo is used as both the page index and the aTabList index.
                        tabControl1.SelectedIndex = m_errorDataList[nSelectIndex].nErrorTabNo;

                        //------------アイテム色のクリア
                        if (m_stModule.aTabList[m_errorDataList[nSelectIndex].nErrorTabNo].szType == Properties.Resources.CombinationData)
                        {
                            //エラータグの該当タブを選択できるようにした
                            TabPage tp = tabControl1.TabPages[m_errorDataList[nSelectIndex].nErrorTabNo];

                            Control[] Controls = tp.Controls.Find("dataGridViewPlus", false);

                            if (Controls.Length > 0)
                            {
                                dataGridViewPlus = (DataGridViewPlus)Controls[0];
                            }

                            if (dataGridViewPlus != null)
                            {
                                foreach (DataGridViewRow dgvr in dataGridViewPlus.Rows)
                                {
                                    dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_listViewList.Length; ++i)
                            {
                                if (m_listViewList[i] != null)
                                {
                                    for (int j = 0; j < m_listViewList[i].Items.Count; ++j)
                                    {
                                        m_listViewList[i].Items[j].BackColor = System.Drawing.Color.Gainsboro;
                                    }
                                }
                            }
                        }
                    }

                    //該当項目を色付けする
                    if (m_errorDataList[nSelectIndex].nErrorItemID != -1)
                    {
                        // m_nForcustabNum must point at the error's tab before callListViewEditor,
                        // because the FinishInput handlers index with it.
                        this.m_nForcustabNum = m_errorDataList[nSelectIndex].nErrorTabNo;
                        if (m_stModule.aTabList[m_errorDataList[nSelectIndex].nErrorTabNo].szType == Properties.Resources.CombinationData)
                        {
                            if (dataGridViewPlus != null)
                            {
                                dataGridViewPlus.Rows[m_errorDataList[nSelectIndex].nErrorRow].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                                dataGridViewPlus.CurrentCell = dataGridViewPlus.Rows[m_errorDataList[nSelectIndex].nErrorRow].Cells[m_errorDataList[nSelectIndex].nErrorColumn];
                                dataGridViewPlus.BeginEdit(true);
                            }
                        }
                        else
                        {
                            m_listViewList[m_errorDataList[nSelectIndex].nErrorTabNo].Items[m_errorDataList[nSelectIndex].nErrorRow].BackColor = System.Drawing.Color.Red;

                            if( m_errorDataList[nSelectIndex].aErrorRowList != null )
                            {
                                foreach (int nRow in m_errorDataList[nSelectIndex].aErrorRowList )
                                {
                                    m_listViewList[m_errorDataList[nSelectIndex].nErrorTabNo].Items[nRow].BackColor = System.Drawing.Color.Red;
                                }
                            }

                            this.callListViewEditor(m_listViewList[m_errorDataList[nSelectIndex].nErrorTabNo].Items[m_errorDataList[nSelectIndex].nErrorRow], m_errorDataList[nSelectIndex].nErrorTabNo,
                                                 m_errorDataList[nSelectIndex].nErrorItemID, m_errorDataList[nSelectIndex].nErrorRow);
                            m_listViewList[m_errorDataList[nSelectIndex].nErrorTabNo].Items[m_errorDataList[nSelectIndex].nErrorRow].Focused = true;
                        }
                    }

                }
            }
        }

        private void errorListView_DoubleClick(object sender, EventArgs e)
        {
            jumpErrorNode();
        }

        private void errorListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter selects the first error when none is selected, then jumps.
            if (e.KeyCode == Keys.Return && errorListView.Items.Count > 0)
            {
                if (this.errorListView.SelectedItems.Count == 0)
                {
                    errorListView.Items[0].Selected = true;
                }
                jumpErrorNode();
            }
        }
        #endregion

        private void ATMakerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CATmaker atMaker = new CATmaker();
            atMaker.copyAT(this.treeView);
        }

        /**********************************************/
        /** ノードコピー                               **/
        /**********************************************/
        private void copyNode()
        {
            // Copies the selected node through CcopyPaste; the paste items become available when
            // the clipboard has comma-separated data.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = treeView.SelectedNode;
            CcopyPaste copyPaste = new CcopyPaste();
            copyPaste.copyNode(node);
        }

        /**********************************************/
        /** ノードペースト                             **/
        /**********************************************/
        private void pasteNode()
        {
            // Pastes the clipboard into the selected node and then, in order: renumbers the
            // selected node among its siblings, re-filters IO groups in mode 7, re-applies
            // parent-dependent rules, redraws overlays on the pasted node, and rebuilds the pane.
            // A failed paste shows a warning and changes nothing else.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = new TreeNode();

            IDataObject idat = Clipboard.GetDataObject();

            if (idat == null || Clipboard.ContainsData(DataFormats.CommaSeparatedValue) == false)
            {
                MessageBox.Show(Properties.Resources.Error_Paste, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            CcopyPaste copyPaste = new CcopyPaste();
            node = copyPaste.pasteNode(treeView.SelectedNode, treeView);
            if (node == null)
            {
                MessageBox.Show(Properties.Resources.Error_Paste, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            int nSlotNo = CconfigFileReader.getTagSlotNo(node);

            /* ノードNo一意付けし直し */
            if (node != null)
            {
                this.setNoRetry(treeView.SelectedNode);
            }

            // ＩＯ設定のまわりの設定処理
            if (Program.AppSetting.ExecuteMode == 7)
            {
                setIOGropuPasteDrop(treeView.SelectedNode);
            }

            // 特殊ケースの出力
            setSpecialIDPasteDrop(treeView.SelectedNode);
            // アイコンオーバレイ
            setIconOverlayRecursive(node);

            // 右画面出力
            makeListView(treeView.SelectedNode);
        }

        public void setNoRetry(TreeNode node)
        {
            // Renumbers the given node's siblings according to the parent product's nSort; the
            // slot number always comes from the parent. nSort 0 numbers the siblings 0, 1, 2 in
            // order, while 5 and 6 count up from the parent's number. Any other nSort only fixes
            // the given node when its number duplicates a sibling's.
            int SlotNo = CconfigFileReader.getTagSlotNo(node.Parent);
            int intNo = 0;

            int nModelNo;
            int nElementConf;
            CproductInfoFileReader.SproductModule stPM;
            CfileReader.Smodule stElementModule;

            CproductInfoFileReader.SproductModule stExParent;
            int nExParentSortType = 0;

            CproductInfoFileReader.SproductModule stModule = CproductInfoFileReader.searchProductModuleType(CconfigFileReader.getTagModel(node), CconfigFileReader.getTagType(node));
            CproductInfoFileReader.SproductModule stParent = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node.Parent));

            //nNoの値を対象データと合わせる
            int nSortType = stParent.nSort;

            //flist uplist deviceの時
            if (nSortType == 0)
            {
                foreach (TreeNode nod in node.Parent.Nodes)
                {
                    CconfigFileReader.setTagSlotNo(nod, SlotNo);
                    CconfigFileReader.setTagNo(nod, intNo);
                    CconfigFileReader.setNodeText(intNo, nod);
                    intNo++;
                }
            }
            else if (nSortType == 5   //spu-station
                   || nSortType == 6 )//esx-baseboard
            {
                // Example for nSort 5 or 6: a parent numbered 10 with three children gives 10, 11
                // and 12.
                intNo = CconfigFileReader.getTagNo(node.Parent);

                foreach (TreeNode nod in node.Parent.Nodes)
                {
                    CconfigFileReader.setTagSlotNo(nod, SlotNo);
                    CconfigFileReader.setTagNo(nod, intNo);
                    CconfigFileReader.setNodeText(intNo, nod);
                    intNo++;
                }
            }
            else if (nSortType == 11) //ISTD
            {
                //----------- 再構成情報チェック
                nModelNo = 0;

                stExParent = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node.Parent.Parent));
                nExParentSortType = stExParent.nExt;

                // nSort 11 counts from the parent's number. A grandparent with nExt 1 steps by
                // one. Otherwise each sibling steps by its input plus output word counts, taken
                // from its settings or, when the product has no setting page, from the product
                // defaults. Example: parent 100 with siblings (4 in, 2 out) and (8 in, 0 out)
                // gives 100 and 106.
                intNo = CconfigFileReader.getTagNo(node.Parent);

                if (nExParentSortType == 1)
                {
                    foreach (TreeNode nod in node.Parent.Nodes)
                    {
                        CconfigFileReader.setTagSlotNo(nod, SlotNo);
                        CconfigFileReader.setTagNo(nod, intNo);
                        CconfigFileReader.setNodeText(intNo, nod);
                        intNo++;
                    }
                }
                else
                {
                    foreach (TreeNode nod in node.Parent.Nodes)
                    {
                        CconfigFileReader.setTagSlotNo(nod, SlotNo);
                        CconfigFileReader.setTagNo(nod, intNo);
                        CconfigFileReader.setNodeText(intNo, nod);

                        nElementConf = 0;
                        stElementModule = CconfigFileReader.getTagProperty(nod);
                        stPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(nod));
                        if (stPM.wordInput.nPageConf != -1)
                        {
                            nModelNo = configFileReader.getPageIDtoArrayID(stPM.wordInput.nPageConf, stElementModule.aTabList);
                            int nWordNo = configFileReader.getIDtoArrayID(stPM.wordInput.nDataConf, stElementModule.aTabList[nModelNo].aConfList);

                            nElementConf += int.Parse(stElementModule.aTabList[nModelNo].aConfList[nWordNo].szData);
                        }
                        else
                        {
                            nElementConf += stPM.ipuData.nInputWordLength;
                        }

                        if (stPM.wordOutput.nPageConf != -1)
                        {
                            nModelNo = configFileReader.getPageIDtoArrayID(stPM.wordOutput.nPageConf, stElementModule.aTabList);
                            int nWordNo = configFileReader.getIDtoArrayID(stPM.wordOutput.nDataConf, stElementModule.aTabList[nModelNo].aConfList);

                            nElementConf += int.Parse(stElementModule.aTabList[nModelNo].aConfList[nWordNo].szData);

                        }
                        else
                        {
                            nElementConf += stPM.ipuData.nOutputWordLength;
                        }

                        intNo += nElementConf;
                    }
                }
            }
            else
                if (CconfigFileReader.getTagNo(node) != -1 && stModule.nNo != -1 &&
                    CconfigFileReader.isNotDuplicateNo(node.Parent, CconfigFileReader.getTagNo(node)) == false)
                {
                    // The duplicate takes the next free child number. Its own children follow it
                    // for nSort 5 or 6, and nSort 11 recurses into its first child.
                    intNo = CconfigFileReader.getNextChildNo(node.Parent, node);

                    CconfigFileReader.setTagNo(node, intNo);
                    CconfigFileReader.setNodeText(intNo, node);

                    nSortType = stModule.nSort;
                    if (nSortType == 5 || nSortType == 6)
                    {
                        intNo = CconfigFileReader.getTagNo(node);

                        foreach (TreeNode nod in node.Nodes)
                        {
                            CconfigFileReader.setTagNo(nod, intNo);
                            CconfigFileReader.setNodeText(intNo, nod);
                            intNo++;
                        }
                    }
                    else if (nSortType == 11)
                        if (node.Nodes.Count != 0)
                        {
                            // 子要素のNoチェックを行う
                            setNoRetry(node.Nodes[0]);
                        }

                    treeView.Update();
                }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In diagnostic modes closing stops the manager's threads and records the exit status
            // without saving. A protected session without byRevision 1 closes without checking or
            // saving. Otherwise the tree is checked, and Form3 may report errors or cancel the
            // close.
            int nErrorFlag;

            // 入力エリアが生きている場合の対処
            if (isEditing)
            {
                // Moving focus to the list ends an open inline editor before the tree is checked.
                this.m_listViewList[m_nForcustabNum].Select();
            }

            // コンフィグデータを更新しないモードの場合はここで終了する
            if (   Program.AppSetting.ExecuteMode == 1 
                || Program.AppSetting.ExecuteMode == 2
                || Program.AppSetting.ExecuteMode == 4
                || Program.AppSetting.ExecuteMode == 5)
            {
                m_rasMng.RequestStop();

                m_rasMng.stopThreads();

                m_rasMng.setExitStatus();

                return;
            }

            // 閲覧モードの場合はチェックを行わずに終了する
            if ( Program.AppSetting.ProtectFlg == true
                && byRevision != 1 )
            {
                return;
            }

            bool bExistNormalStateError = false;
            CconfChecker confChecker = new CconfChecker(treeView, byRevision);
            CsaveConfigFile saveConfigFile = new CsaveConfigFile();
            m_errorDataList = confChecker.getErrorData();

            //展開情報を保存する
            CconfigFileReader.setNodeExpand(this.treeView);


            if (m_errorDataList.Length != 0)
            {
                // 全部が正常な値に関する情報だった場合
                if (m_errorDataList.Length == 1 && m_errorDataList[0].byID == 0)
                {
                    m_nErrorFlag = 0;
                }
                else
                {
                    // 最上位ビットが立っていないエラー情報が登録してある場合はフラグをセットする
                    for (int i = 0; i < m_errorDataList.Length; i++)
                    {
                        // Bit 7 of the ID marks an entry; any entry without it counts as a
                        // normal-state error. Example: 0x85 shifts to 1, while 0x05 shifts to 0
                        // and sets bExistNormalStateError.
                        nErrorFlag = m_errorDataList[i].byID >> 7;
                        if (nErrorFlag != 1)
                        {
                            bExistNormalStateError = true;
                            break;
                        }
                    }

                    // エラー情報が表示されているフォームを表示
                    Form3 f3 = new Form3();
                    // Form3 lists the errors and returns the user's choice in ErrorFlag: 100 keeps
                    // the errors, -1 cancels the close, and any other value is stored as the flag.
                    f3.showForm3(m_errorDataList);
                    f3.ShowDialog(this);
                    f3.Dispose();

                    // コンフィグチェック結果によりエラーフラグをセット
                    if (f3.ErrorFlag == 100)
                    {
                        // With ErrorFlag 100 the flag stays 100 only if a normal-state error
                        // exists; otherwise it becomes 0.
                        if(bExistNormalStateError)
                        {
                            m_nErrorFlag = f3.ErrorFlag;
                        }
                        else
                        {
                            // エラー調査画面に表示されているエラーが
                            // 定数値だけだった場合は、エラー状態なしと扱う
                            m_nErrorFlag = 0;
                        }
                    }
                    else
                    {
                        // 終了ボタンが押された場合はCloseを中断
                        if (f3.ErrorFlag == -1)
                        {
                            e.Cancel = true;
                            return;
                        }

                        m_nErrorFlag = f3.ErrorFlag;
                    }
                }
            }
            else
            {
                m_nErrorFlag = 0;
            }

            // The final flag is handed to setSXML before the save decision.
            CfileReader.setSXML((byte)m_nErrorFlag);

            // コンフィグチェック結果が
            // エラーがない場合或いは正常のエラーが場合保存する
            if (Program.AppSetting.ProtectFlg == false && m_nErrorFlag != 1)
            {
                // Saving happens when unprotected and the flag is not 1. Mode 3 uses the
                // multi-file save; the error messages are written beside the configuration in both
                // cases.
                if (Program.AppSetting.ExecuteMode == 3)
                {
                    saveConfigFile.saveConfigurationXMLMulti(Program.AppSetting.ConfigInfoPath, this.treeView);
                }
                else
                {
                    //アプリケーション終了処理
                    saveConfigFile.saveConfigurationXML(Program.AppSetting.ConfigInfoPath, this.treeView);
                }

                //エラー情報をファイルへ
                confChecker.writeErrorMsgData(Program.AppSetting.ConfigInfoPath);
            }

            // The window size is saved on every close that reaches this point, protected or not.
            saveConfigFile.saveFormSize(Program.AppSetting.ConfigInfoPath, this.Height, this.Width);
        }

        public void formClose()
        {
            // Close runs Form1_FormClosing, so callers get the same checks and saving as the user
            // closing the window.
            this.Close();
        }

        // TreeViewのメニューパレットの処理
        #region TreeViewのメニューパレットの処理
        /**********************************************/
        /** 右ウィンドウ ボタンイベント                **/
        /**********************************************/
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            deleteNode();
        }

        private void toolStripButton_Insert_Click(object sender, EventArgs e)
        {
            insertNode();
        }

        private void toolStripButton_Property_Click(object sender, EventArgs e)
        {
            settingNode();
        }

        private void toolStripButton_Implement_Click(object sender, EventArgs e)
        {
            setDummy();
        }

        private void toolStripButton_NotImplementAll_Click(object sender, EventArgs e)
        {
            this.setDummyAll();
        }

        private void toolStripButton_ImplementAll_Click(object sender, EventArgs e)
        {
            this.setDummyAllClear();
        }
        #endregion

        /**********************************************/
        /** 詳細設定ボタンの処理                        **/
        /**********************************************/
        private void settingNode()
        {
            // Opens Form2 in property mode for the selected node and applies the result only when
            // the dialog reports Form2Close. The removed-ancestor walk starts at the parent, so
            // the node's own flag is not counted.
            int nJudgeno;
            bool bImp_p = false;
            int nPosition;
            TreeNode node = new TreeNode();

            if (treeView.SelectedNode == null)
            {
                return;
            }
            node = treeView.SelectedNode;
            TreeNode nod_save = node.Parent;
            TreeNode nod = nod_save;

            int nSaveno = CconfigFileReader.getTagNo(node);
            form2 = new Form2();

            form2.form1 = this;
            form2.ProtectFlg = Program.AppSetting.ProtectFlg;
            form2.Mode = 1;
            form2.InsertNode = node;
            form2.SelectSlotNo = CconfigFileReader.getTagSlotNo(node);
            form2.SelectModel = CconfigFileReader.getTagModel(node);
            form2.SelectParentModel = CconfigFileReader.getTagModel(node.Parent);
            form2.SelectNo = CconfigFileReader.getTagNo(node);
            form2.SelectImplement = CconfigFileReader.getImplement(node);
            form2.cfr = configFileReader;

            //親階層のノードの中にtrueのノードがあるかを確認する
            if (nod != null)
            {
                bImp_p = CconfigFileReader.getImplement(nod);
                while (bImp_p == false)
                {
                    if (nod.Parent == null)
                    {
                        break;
                    }
                    nod = nod.Parent;
                    bImp_p = CconfigFileReader.getImplement(nod);
                }
            }

            form2.SelectParentImplement = bImp_p;
            form2.SelectModule = CconfigFileReader.getTagModule(node);
            form2.ShowDialog(this);
            form2.Dispose();
            if (form2.Form2Close)
            {
                // The parent product's nSort decides whether a number change also moves the node.
                nJudgeno = CproductInfoFileReader.searchProductModule(form2.SelectParentModel).nSort;
                // ０の場合並び順
                // １の場合端子台
                // ３の場合ＦＬＩＳＴ
                // ４は任意
                // ５はspu
                // ６はesx
                // ８はistd

                int no = form2.SelectNo;
                nPosition = form2.Potision;
                this.treeView.SelectedNode = form2.InsertNode;

                // The dialog's removal flag is applied. Setting it also sets every descendant;
                // clearing it leaves descendants as they are.
                CconfigFileReader.setImplement(node, form2.SelectImplement);

                //機器取り外し設定
                if (form2.SelectImplement)
                {
                    foreach (TreeNode cNode in node.Nodes)
                    {
                        CconfigFileReader.setImplement(cNode, true);
                        loopSetDummyBool(cNode, true);
                    }
                }

                // 番号を変更するとき
                if (nPosition == -1 && nJudgeno == 2)
                {
                    // With no explicit position and parent nSort 2, a clone is reinserted in
                    // number order through insertNodeAtNo and selected. The original node leaves
                    // the tree, so later code that uses node works on the detached copy.
                    TreeNode cloneNode = (TreeNode)node.Clone();
                    node.Remove();
                    insertNodeAtNo(no, cloneNode, nod_save);
                    this.treeView.SelectedNode = cloneNode;
                }

                // A changed number on a product of nType 0 also rewrites the CPU numbers held in
                // IO groups.
                if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node)).nType == 0 && no != nSaveno)
                {
                    /* CPU番号変更があったとき */
                    setIOGropuCPUNoChange(node, no, nSaveno);
                }
                treeView.Update();

                /* ノードを追加したら提携情報を確実に反映 */
                configFileReader.setSpecialID(form2.InsertNode.Parent, form2.InsertNode);

                // 右画面出力
                this.writeRightArea();
                treeView.Focus();
            }
        }

        /**********************************************/
        /** サブフォームによるノードの挿入処理          **/
        /**********************************************/
        private void insertNode()
        {
            // Opens Form2 in insert mode and places the new node from its answer. Nothing happens
            // when no module can be inserted as a child or sibling here.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = new TreeNode();

            node = treeView.SelectedNode;

            // 挿入可能に子階層と同位置の階層を取得
            int insertableTotalNumber = this.productInfoFileReader.searchInsertChildAndSiblingModuleArray(node).Length;

            int insertableFirstChildNumber = 0;
            TreeNode tNode = node.LastNode;
            bool bSibilingFlag = true;
            TreeNode Nod_p = new TreeNode();

            if (insertableTotalNumber == 0)
            {
                return;
            }

            // 子階層へ挿入可能なモジュール数の取得
            insertableFirstChildNumber
                = CproductInfoFileReader.searchInsertModuleArray(node, CconfigFileReader.getTagSlotNo(node), CconfigFileReader.getTagModel(node)).Length;


            form2 = new Form2();
            form2.form1 = this;
            form2.Mode = 0;

            form2.cfr = configFileReader;

            // InsertCategory is 0 when only children fit, 1 when the sibling count limit is
            // reached, and 2 when both children and siblings fit. The suggested numbers follow the
            // same choice.
            if (insertableFirstChildNumber != 0)
            {
                // 子階層のみが挿入可能な場合
                if (insertableTotalNumber == insertableFirstChildNumber)
                {
                    form2.InsertCategory = 0;
                }
                else if (productInfoFileReader.isInsartableNodesNum(node) == false)
                {
                    form2.InsertCategory = 1;
                }
                else
                {
                    form2.InsertCategory = 2;
                }


                if (tNode != null)
                {
                    bSibilingFlag = productInfoFileReader.isInsartableNodesNum(node);
                }

                if (bSibilingFlag)
                {
                    form2.ChildNo = CconfigFileReader.getNextChildNo(node);
                    form2.SelectNo = form2.ChildNo - 1;
                    form2.SiblingNo = CconfigFileReader.getNextSibilingNo(node);
                }
                else
                {
                    form2.ChildNo = 0;
                    form2.SiblingNo = CconfigFileReader.getNextSibilingNo(node);
                    form2.SelectNo = form2.SiblingNo - 1;
                }
            }
            else
            {
                // 同位置とみなして質問しない
                form2.InsertCategory = 1;

                int nModuleSortType = 0;
                nModuleSortType = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node.Parent)).nSort;

                switch (nModuleSortType)
                {
                    case 0: // Flist　及び　UPlist　及び　Device
                        form2.SelectNo = CconfigFileReader.getTagNo(node); // 並び順限定
                        break;
                    case 5: // Flist　の　Station
                    case 6: // ESXの　baseboard　の時
                        form2.SelectNo = CconfigFileReader.getTagNo(node); // 並び順限定
                        break;
                    default:
                        form2.SelectNo = CconfigFileReader.getNextSibilingNo(node) - 1; // 決め打ち
                        break;
                }

                form2.ChildNo = 0;
                form2.SiblingNo = form2.SelectNo + 1;
            }

            form2.SelectSlotNo = CconfigFileReader.getTagSlotNo(node);
            form2.InsertNode = node;
            form2.SelectModel = CconfigFileReader.getTagModel(node);
            if (node.Parent != null)
            {
                form2.SelectParentModel = CconfigFileReader.getTagModel(node.Parent);
            }
            form2.SelectImplement = CconfigFileReader.getImplement(node);

            //親階層のノードの中にtrueのノードがあるかを確認する
            Nod_p = node;
            bool bImp = CconfigFileReader.getImplement(Nod_p);
            while (bImp == false)
            {
                if (Nod_p.Parent == null)
                {
                    break;
                }
                Nod_p = Nod_p.Parent;
                bImp = CconfigFileReader.getImplement(Nod_p);
            }

            form2.SelectParentImplement = bImp;
            form2.SelectModule = CconfigFileReader.getTagModule(node);
            form2.ShowDialog(this);
            form2.Dispose();
            if (form2.Form2Close)
            {
                // The target parent is the chosen node for a child insert and its parent for a
                // sibling insert.
                node = form2.SelectedNode;
                if (form2.IsChildNode == false)
                {
                    node = node.Parent;
                }

                int nJudgeno = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node)).nSort;
                // ０の場合並び順
                // １の場合端子台
                // ３の場合ＦＬＩＳＴ
                // ４は任意
                // ５はspu
                // ６はesx
                // ８はistd

                if (form2.Potision != -1)
                {
                    // An explicit position from the dialog is used as the index.
                    node.Nodes.Insert(form2.Potision, form2.InsertNode);
                }
                else
                {
                    switch (nJudgeno)
                    {
                        case 0:  // Flist　及び　UPlist　及び　Device
                        case 5:  // Station
                        case 6:  // esx-baseboard
                            // For parent nSort 0, 5 or 6 the new node goes in by number, and every
                            // other child numbered at or above it moves up by one. Example:
                            // children 0, 1 and 2 with a new node at 1 become 0, 1 (new), 2 and 3.
                            insertNodeAtNo(form2.SelectNo, form2.InsertNode, node);

                            // 追加より右のノードNoを繰り上げる
                            int nNodeNoCurrent = form2.SelectNo + 1;
                            int nNodeNoOriginal = form2.SelectNo;
                            TreeNodeCollection cNodes = node.Nodes;
                            foreach (TreeNode cNode in cNodes)
                            {
	                            if (CconfigFileReader.getTagNo(cNode) >= form2.SelectNo  &&
                                    cNode != form2.InsertNode)
	                            {
	                                CconfigFileReader.setTagNo(cNode, nNodeNoCurrent);
	                                CconfigFileReader.setNodeText(nNodeNoCurrent, cNode);
	                                nNodeNoCurrent++;
	                                nNodeNoOriginal++;
	                            }
                            }
                            break;

                        default:
                            // For nSort 2 only the consecutive run starting at the new number
                            // moves up. Example: children 0, 1, 2 and 5 with a new node at 1
                            // become 0, 1 (new), 2, 3 and 5.
                            if (nJudgeno == 2) //ISTD
                            {
                                insertNodeAtNo(form2.SelectNo, form2.InsertNode, node);

                                // 追加より右のノードNoを繰り上げる
                                nNodeNoCurrent = form2.SelectNo + 1;
                                nNodeNoOriginal = form2.SelectNo;
                                cNodes = node.Nodes;
                                foreach (TreeNode cNode in cNodes)
                                {
	                                if (CconfigFileReader.getTagNo(cNode) == nNodeNoOriginal  &&
                                        cNode != form2.InsertNode)
	                                {
	                                    CconfigFileReader.setTagNo(cNode, nNodeNoCurrent);
	                                    CconfigFileReader.setNodeText(nNodeNoCurrent, cNode);
	                                    nNodeNoCurrent++;
	                                    nNodeNoOriginal++;
	                                }
                                }
                            }
                            else
                                // 兄弟ノードの直後か最後に挿入する
                                if (form2.IsChildNode == false)
                                {
                                    // Other sorts place the node right after the chosen sibling,
                                    // or at the end for a child insert.
                                    node.Nodes.Insert(form2.SelectedNode.Index + 1, form2.InsertNode);
                                }
                                else
                                {
                                    node.Nodes.Add(form2.InsertNode);
                                }
                            break;
                    }
                }

                /* ノードを追加したら提携情報を確実に反映 */
                configFileReader.setSpecialID(form2.InsertNode.Parent, form2.InsertNode);
                /* ノードを追加したら自身より下のノードの余分な情報を除外 */
                configFileReader.succeedData(form2.InsertNode);
                /* ノードを追加したらアイコンオーバレイ */
                configFileReader.setIconOverlay(CconfigFileReader.getTagType(form2.InsertNode), form2.InsertNode);
                /* ノードを追加したら提携情報を確実に反映 */
                setSpecialIDPasteDrop(form2.InsertNode);

                /* CPUの場合ＩＯ情報を設定する */
                if (CconfigFileReader.getTagType(form2.InsertNode) == 0)
                {
                    // A new type 0 node resets IO group defaults from the root, since other nodes
                    // may now refer to it; any other new node only gets defaults for its own
                    // subtree.
                    configFileReader.setIOGroupDefaultSet(m_rootNode);
                }
                else
                {
                    /* その場合はＩＯ設定をノード以下設定 */
                    configFileReader.setDefaultIOGroup(form2.InsertNode);
                }

                // Selecting the new node raises treeView_AfterSelect, which shows its settings.
                treeView.Update();
                treeView.SelectedNode = form2.InsertNode;
            }
        }

        /**********************************************/
        /** ノードを一意のノードNoにしたがって挿入     **/
        /** 同じ親の子要素のノードNoは重複しない       **/
        /**********************************************/
        private void insertNodeAtNo(int no, TreeNode setNode, TreeNode pNode)
        {
            // Scans the children from the last one backwards and inserts after the last child
            // numbered below no, so the children must already be in number order. Example: numbers
            // 0, 1, 3 with no 2 insert at index 2. With no children, or when every child is at or
            // above no, the node goes first.
            int nodeCount = pNode.Nodes.Count;
            TreeNodeCollection cNodes = pNode.Nodes;

            for (int i = nodeCount - 1; i >= 0; i--)
            {
                if (CconfigFileReader.getTagNo(cNodes[i]) < no)
                {
                    cNodes.Insert(i + 1, setNode);
                    return;
                }
            }
            //一個も子がまだない
            cNodes.Insert(0, setNode);
        }
        #region 	---- 削除ボタンイベント----

        /**********************************************/
        /** サブフォームによるノードの削除処理          **/
        /**********************************************/
        private void deleteNode()
        {
            // The root and an empty selection cannot be deleted; anything else asks for
            // confirmation first.
            if (treeView.SelectedNode == null)
            {
                return;
            }

            // ルートノード削除不可
            if (treeView.SelectedNode == treeView.Nodes[0])
            {
                return;
            }

            TreeNode node = treeView.SelectedNode;
         
            TreeNode pNode = node.Parent;
            // siblings is the parent's collection, so it stays valid after Remove and is used to
            // renumber the remaining children.
            TreeNodeCollection siblings = pNode.Nodes;
            string szTargetModel;

            // 削除対象model
            szTargetModel = CconfigFileReader.getTagModel(node);

            string szMsg = string.Format(Properties.Resources.DeleteMessage, szTargetModel);
			
            var dr = MessageBox.Show(
                    szMsg,
                    Properties.Resources.Delete,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

            // The CPU number is remembered before removal, because the node's tag cannot be
            // reached from the tree once the node is removed.
            int nCPUNo = -1;

            if (dr == DialogResult.Yes)
            {
                if (CconfigFileReader.getTagType(node) == 0)
                {
                    nCPUNo = CconfigFileReader.getTagNo(node);
                }

                /* ノードの削除 */
                node.Remove();

                if (siblings.Count != 0)
                {
                    setNoRetry(siblings[0]);
                }

                /* ＩＯ設定から削除したCPU番号を除く */
                if (nCPUNo != -1)
                {
                    // A deleted type 0 node's number is removed from the IO groups of the whole
                    // tree.
                    configFileReader.deleteIOGroupCPUNo(m_rootNode, nCPUNo);
                }
            }
        }
        #endregion

        /**********************************************/
        /** 機器取り外し設定                            **/
        /**********************************************/
        private void setDummy()
        {
            // Toggles removal on the selected node. It returns without change when the product is
            // not implementable or an ancestor is already removed; the node's own flag is not part
            // of that walk.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = treeView.SelectedNode;
            TreeNode Nod_p = node;
            bool bImp;

            //impがfalseならば機器模擬できない
            string szTargetModel = CconfigFileReader.getTagModel(node);
            CproductInfoFileReader.SproductModule stPM = CproductInfoFileReader.searchProductModule(szTargetModel);

            bool bImpable = stPM.bImplementable;

            if (bImpable == false)
            {
                return;
            }

            //親階層のノードの中にtrueのノードがあるかを確認する
            bool bImp_p = false;
            while (bImp_p == false)
            {
                if (Nod_p.Parent == null)
                {
                    break;
                }
                Nod_p = Nod_p.Parent;
                bImp_p = CconfigFileReader.getImplement(Nod_p);
            }

            if (bImp_p == true)
            {
                return;
            }

            // CFG機器情報部を書き換え
            CconfigFileReader.setImplement(node);

            //設定の取得
            bImp = CconfigFileReader.getImplement(node);
            TreeNodeCollection nods;
            if (bImp == true)
            {
                nods = node.Nodes;
                foreach (TreeNode nod in nods)
                {
                    CconfigFileReader.setImplement(nod, true);
                    loopSetDummyBool(nod, true);
                }
            }

            treeView.Update();

            this.toolStripButton_Implement.Checked = bImp;

        }

        /// <summary>
        /// Sets the flag on every descendant of the node but not on the node itself, so callers set
        /// the node first.
        /// </summary>
        private void loopSetDummyBool(TreeNode node, Boolean b)
        {
            TreeNodeCollection nods = node.Nodes;
            foreach (TreeNode nod in nods)
            {
                CconfigFileReader.setImplement(nod, b);
                loopSetDummyBool(nod, b);
            }
        }

        /**********************************************/
        /** 機器取り外し一括設定　                      **/
        /**********************************************/
        private void setDummyAll()
        {
            // Sets removal on the node and its whole subtree without checking the product or the
            // ancestors.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = treeView.SelectedNode;

            // 設定
            CconfigFileReader.setImplement(node, true);
            foreach (TreeNode cNode in node.Nodes)
            {
                CconfigFileReader.setImplement(cNode, true);
                loopSetDummyBool(cNode, true);
            }

            treeView.Update();

            //設定の取得
            if (CconfigFileReader.getImplement(node))
            {
                this.toolStripButton_Implement.Checked = true;
            }
        }

        /**********************************************/
        /** 機器取り外し一括解除　                      **/
        /**********************************************/
        private void setDummyAllClear()
        {
            // Clears the node and its whole subtree only when the parent is not removed. The
            // toggle button is unchecked in either case.
            if (treeView.SelectedNode == null)
            {
                return;
            }
            TreeNode node = treeView.SelectedNode;

            if (CconfigFileReader.getImplement(node.Parent) == false)
            {

                // 解除
                CconfigFileReader.setImplement(node, false);
                foreach (TreeNode cNode in node.Nodes)
                {
                    CconfigFileReader.setImplement(cNode, false);
                    loopSetDummyBool(cNode, false);
                }
                treeView.Update();
            }

            //設定の取得
            this.toolStripButton_Implement.Checked = false;
        }



        /**********************************************/
        /** 左ツリー:キーイベント                      **/
        /**********************************************/
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ignored without a selection or in protected sessions. Space toggles removal through
            // the toolbar button, so the button's enabled state applies, and PerformClick does
            // nothing on a disabled button.
            if(treeView.SelectedNode == null ||
                Program.AppSetting.ProtectFlg == true)
            {
                return;
            }

            if (e.KeyCode == Keys.Space &&
                CconfigFileReader.getImplement(treeView.SelectedNode.Parent) == false)
            {
                this.toolStripButton_Implement.PerformClick();
                return;
            }

            // Alt+Enter is the property shortcut set in form1start; its key press is suppressed
            // here so the tree does not handle it as input.
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt &&
                e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }

        }


        /**********************************************/
        /** 検索                                      **/
        /**********************************************/
        private bool searchTreeNode(System.Windows.Forms.TreeView tv, TreeNode searchNode)
        {
            // Returns true when the node is a root, a direct child of a root, or found deeper by
            // recursionSearchNode. jumpErrorNode uses it to skip nodes that are no longer in the
            // tree.
            bool flag = false;

            TreeNodeCollection tnc = tv.Nodes;
            foreach (TreeNode tn in tnc)
            {
                if (tn == searchNode)
                {
                    flag = true;
                    break;
                }
                else
                    if (tn.Nodes.IndexOf(searchNode) != -1)
                    {
                        flag = true;
                        break;
                    }
                    //再帰
                    else
                    {
                        flag = recursionSearchNode(tn, searchNode);
                        if (flag == true)
                        {
                            break;
                        }
                    }

            }
            return flag;
        }

        private bool recursionSearchNode(TreeNode nodes, TreeNode errorNode)
        {
            // Checks each child's own children for the node and recurses while not found; once
            // found, the flag stays true for the rest of the loop.
            bool flag = false;

            //関数再帰処理
            TreeNodeCollection tnc = nodes.Nodes;
            foreach (TreeNode tn in tnc)
            {
                if (tn.Nodes.IndexOf(errorNode) != -1)
                {
                    flag = true;
                }
                if (flag == false)
                {
                    flag = recursionSearchNode(tn, errorNode);
                }
            }
            return flag;
        }

        /**********************************************/
        /** 左画面マウスイベント                       **/
        /**********************************************/
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the pointer before the context menu opens, so
            // its items act on that node. Clicking empty space clears the selection and hides
            // expand and fold.
            if (e.Button == MouseButtons.Right)
            {
                treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
                if (treeView.SelectedNode != null)
                {
                    if (treeView.SelectedNode.FirstNode == null)
                    {
                        this.TV_ExpandToolStripMenuItem.Visible = false;
                        this.TV_FoldToolStripMenuItem.Visible = false;
                        this.tvToolStripSeparator1.Visible = false;
                    }
                    else
                    {
                        this.tvToolStripSeparator1.Visible = true;
                        if (treeView.SelectedNode.IsExpanded == false)
                        {
                            this.TV_ExpandToolStripMenuItem.Visible = true;
                            this.TV_FoldToolStripMenuItem.Visible = false;
                        }
                        else
                        {
                            this.TV_ExpandToolStripMenuItem.Visible = false;
                            this.TV_FoldToolStripMenuItem.Visible = true;
                        }
                    }
                }
                else
                {
                    this.TV_ExpandToolStripMenuItem.Visible = false;
                    this.TV_FoldToolStripMenuItem.Visible = false;
                    this.tvToolStripSeparator1.Visible = false;
                }
            }
        }

        // クリップボードChange通知
        private void onClipBoardChanged(object sender, ClipboardEventArgs args)
        {
            // Clipboard changes, focus entering the tree and focus entering a settings list all
            // recompute the paste items.
            setPasteMenuMask();
        }

        private void treeView_Enter(object sender, EventArgs e)
        {
            setPasteMenuMask();
        }

        private void listView_Enter(object sender, EventArgs e)
        {
            setPasteMenuMask();
        }

        /// <summary>
        /// Turns all three paste items off and then turns on only the one that matches the focused
        /// control: a TreeView enables the tree paste items when the node type is not 1, and a
        /// ListView enables the property paste item. Protected sessions and modes 1 and 2 return
        /// before any change.
        /// </summary>
        private void setPasteMenuMask()
        {
            // 閲覧モードの場合はチェックを行わずに終了する
            if (Program.AppSetting.ProtectFlg == true || Program.AppSetting.ExecuteMode == 1 || Program.AppSetting.ExecuteMode == 2)
            {
                return;
            }

            IDataObject idat = Clipboard.GetDataObject();
            Control cr = this.ActiveControl;
            this.PasteToolStripMenuItem.Enabled = false;
            this.TV_PasteToolStripMenuItem.Enabled = false;
            this.Property_PasteToolStripMenuItem.Enabled = false;

            if (idat == null)
            {
                return;
            }

            while (cr is SplitContainer)
            {
                cr = ((SplitContainer)cr).ActiveControl;
            }

            bool bJudgePaste = Clipboard.ContainsData(DataFormats.CommaSeparatedValue);
            if (bJudgePaste)
            {
                if (cr == null)
                {
                    return;
                }

                // The type name is compared as text, so only a plain TreeView or ListView matches;
                // controls derived from them, such as the settings grids, enable nothing.
                if (cr.GetType().ToString() == "System.Windows.Forms.TreeView")
                {
                    if (treeView.SelectedNode == null)
                    {
                        return;
                    }

                    if (CconfigFileReader.getTagType(treeView.SelectedNode) != 1)
                    {
                        this.PasteToolStripMenuItem.Enabled = true;
                        this.TV_PasteToolStripMenuItem.Enabled = true;
                    }
                }
                else if (cr.GetType().ToString() == "System.Windows.Forms.ListView")
                {
                    this.Property_PasteToolStripMenuItem.Enabled = true;
                }
            }
        }

        public void TreeViewOverlay(object args)
        {
            // Takes [node, overlay slot] as an object array. When called off the UI thread it
            // invokes the static overload there; otherwise it calls that overload directly.
            object[] obj = (object[])args;
            int nObjCnt = 0;
            TreeNode node = (TreeNode)obj[nObjCnt++];
            int nOverlay = (int)obj[nObjCnt++];

            if (this.InvokeRequired)
            {
                this.Invoke(new TreeViewOverlayDelegate(Form1.TreeViewOverlay),
                    new object[] { node, nOverlay });
                return;
            }
            TreeViewOverlay(node, nOverlay);
        }

        public static void TreeViewOverlay(TreeNode node, int overlayIndex)
        {
            // The overlay slot goes into bits 8 to 11 of the item state. Example: slot 3 gives
            // 0x300, and slot 0 removes the overlay. The node's handle must exist, so the tree
            // must already be created.
            TVITEM tvItemEx = new TVITEM();
            tvItemEx.mask = 0x0008;             // TVIF_STATE
            tvItemEx.hItem = node.Handle;
            tvItemEx.stateMask = 0x0F00;        // TVIS_OVERLAYMASK
            tvItemEx.state = (uint)(overlayIndex << 8);

            NativeMethods.SendMessage(node.TreeView.Handle,
                                      0x113F,   // TVM_SETITEMW
                                      0,
                                      ref tvItemEx);
        }

        public static void DeleteTreeViewOverlay()
        {
            // Clears overlays from the root and all its descendants; it depends on m_rootNode set
            // by form1start or runRasMode.
            TreeNode pRootNode = m_rootNode;
            TreeViewOverlay(pRootNode, 0);

            foreach (TreeNode node in pRootNode.Nodes)
            {
                DeleteTreeViewOverlayRep(node);
            }
        }

        private static void DeleteTreeViewOverlayRep(TreeNode node)
        {
            TreeViewOverlay(node, 0);

            foreach (TreeNode tempNode in node.Nodes)
            {
                DeleteTreeViewOverlayRep(tempNode);
            }
        }


        public static void callSaveRasWorker(string sz, CrasMng rm)
        {
            // Static relay so code without a form reference can start saving through the stored
            // form.
            m_myForm.callSaveRasStopThread(sz, rm);
        }

        private void callSaveRasStopThread(string sz, CrasMng rm)
        {
            // Runs on the UI thread: it stops the manager's threads and aborts the save-check
            // thread, and the finally block still commits the focused grid and starts the save
            // when stopping fails.
            if (this.InvokeRequired)
            {
                this.Invoke(new callSaveRasStopThreadDelegate(callSaveRasStopThread), new object[] { sz, rm });
                return;
            }

            try
            {
                rm.stopThreads();

                if (m_threadWriteRasList != null && m_threadWriteRasList.IsAlive)
                {
                    m_threadWriteRasList.Abort();
                }
            }
            catch (ThreadAbortException)
            { }
            finally
            {
                if (m_dataGridViewList != null && m_dataGridViewList.Length >= m_nForcustabNum)
                {
                    m_dataGridViewList[m_nForcustabNum].EndEdit();
                }

                callSaveRas(sz, rm);
            }
        }

        public static CsaveRasData m_srd = null;

        /// <summary>
        /// Only the first call starts a save: tree keys are swallowed, the form is disabled, and
        /// CsaveRasData is created. m_srd stays set, so later calls do nothing. An exception
        /// re-enables the form through formRewriteWorker.
        /// </summary>
        public static void callSaveRas(string sz, CrasMng rm)
        {
            try
            {
                if (m_srd == null)
                {
                    m_myForm.treeView.KeyPress += new KeyPressEventHandler(form_KeyPress);
                    m_myForm.treeView.KeyDown += new KeyEventHandler(form_KeyDown);

                    m_myForm.Enabled = false;

                    m_srd = new CsaveRasData(sz, rm);
                }

            }
            catch
            {
                m_myForm.formRewriteWorker();
            }

        }


        // formのみ再描画　だけ使用
        public void formRewriteWorker()
        {
            // Undoes callSaveRas: it re-enables the form, detaches the key blockers and rebuilds
            // the right pane. Removing works because delegates to the same static method compare
            // equal.
            if (this.InvokeRequired)
            {
                this.Invoke(new formRewriteDelegate(formRewriteWorker));
                return;
            }
            this.Enabled = true;

            treeView.KeyPress -= new KeyPressEventHandler(form_KeyPress);
            treeView.KeyDown -= new KeyEventHandler(form_KeyDown);

            // 右側情報を更新
            this.writeRightArea();

        }

        // FormだけCloseをコールする場合に使用
        public void formCloseWorker()
        {
            // Runs on the UI thread through Invoke; formRewriteDelegate fits since both methods
            // take no arguments.
            if (this.InvokeRequired)
            {
                this.Invoke(new formRewriteDelegate(formCloseWorker));
                return;
            }
            // The save disabled the form (callSaveRas), and Mono ignores Close on a disabled form.
            this.Enabled = true;
            this.Close();
        }

        /**********************************************/
        /** 左画面キーイベント                         **/
        /**********************************************/
        private static void form_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Marks every key as handled so the tree ignores keyboard input while a save is
            // running.
            e.Handled = true;
        }

        private static void form_KeyDown(Object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // RAS保存モードの場合RAS検索するスレッドスタート
            if (Program.AppSetting.ExecuteMode == 2 || Program.AppSetting.ExecuteMode == 5)
            {
                // Modes 2 and 5 start the save-check thread here, after the form is shown. It
                // copies this thread's UI culture so localized resources match, and runs
                // single-threaded apartment, as WinForms dialogs and clipboard calls made on a
                // thread require.
                m_threadWriteRasList = new System.Threading.Thread(
                    new ThreadStart(m_rasMng.loopSaveCheck));
                    
               m_threadWriteRasList.CurrentUICulture
                    = System.Threading.Thread.CurrentThread.CurrentUICulture;
                m_threadWriteRasList.SetApartmentState(ApartmentState.STA);
                m_threadWriteRasList.Start();

            }

            if (Program.AppSetting.ExecuteMode == 1 || Program.AppSetting.ExecuteMode == 4)
            {
                // Modes 1 and 4 start the manager's threads with choice 1.
                m_rasMng.ChooseThreads(1);
            }

            // アイコンオーバレイを設定
            if (Program.AppSetting.ExecuteMode == 7)
            {
                // Mode 7 draws overlays over all root trees here because the node handles they
                // need exist only once the tree is shown.
                for (int i = 0; i < treeView.Nodes.Count; i++ )
                {
                    setIconOverlayRecursive(treeView.Nodes[i]);
                }
            }
        }



        private void runPCconfigurator()
        {
            // Opens the external configurator for the selected device. Type 7 passes its slot
            // number minus one, type 36 passes 0, and other types also get 0.
            CSysOpenPIOExcelFile sysOpenPioExcelFile = new CSysOpenPIOExcelFile();
            string szTemp_productInfoFile = Program.AppSetting.ProductInfoPath;
            string szTemp_configFile = Program.AppSetting.ConfigInfoPath;
            string szIOPATH;
            string szNODEPATH = szTemp_productInfoFile;
            string szIOFILE;
            string szNODEFILE;

            //SX-busの場合ターゲット機器情報表示
            int nDeviceType = CconfigFileReader.getTagType(treeView.SelectedNode);
            int nSlotNo = 0;
            switch (nDeviceType)
            {
                case 7:
                    nSlotNo = CconfigFileReader.getTagSlotNo(treeView.SelectedNode) - 1;
                    break;
                case 36:
                    nSlotNo = 0;
                    break;
            }
            // Example: for product info at C:\p\q\r\info.xml, the node file becomes C:\p\q\r and
            // the node path C:\p. For a configuration at C:\a\b\c\d\e\conf.xml, the IO file is the
            // folder name "d" and the IO path is C:\a\b.
            szNODEPATH = Directory.GetParent(szNODEPATH).ToString();
            szNODEFILE = szNODEPATH;
            szNODEPATH = Directory.GetParent(szNODEPATH).ToString();
            szNODEPATH = Directory.GetParent(szNODEPATH).ToString();

            szTemp_configFile = Directory.GetParent(szTemp_configFile).ToString();
            szTemp_configFile = Directory.GetParent(szTemp_configFile).ToString();
            szIOFILE = szTemp_configFile;
            szIOFILE = szIOFILE.Substring(szIOFILE.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            szTemp_configFile = Directory.GetParent(szTemp_configFile).ToString();
            szTemp_configFile = Directory.GetParent(szTemp_configFile).ToString();
            szIOPATH = szTemp_configFile;

            sysOpenPioExcelFile.setData(szNODEPATH, szIOPATH, szNODEFILE, szIOFILE);

            sysOpenPioExcelFile.openPIOExe(nSlotNo, nDeviceType);
        }

        public void rasHistoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void fileSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves as closing does, and the window stays open: the configuration, its error
            // information and the window size; a protected session is not saved, as at closing.
            if (Program.AppSetting.ProtectFlg == true && byRevision != 1)
            {
                // Unlike closing, this always uses the single-file save and does not pass the
                // check result to setSXML.
                return;
            }
            CconfChecker confChecker = new CconfChecker(treeView, byRevision);
            CsaveConfigFile saveConfigFile = new CsaveConfigFile();
            m_errorDataList = confChecker.getErrorData();
            CconfigFileReader.setNodeExpand(this.treeView);
            saveConfigFile.saveConfigurationXML(Program.AppSetting.ConfigInfoPath, this.treeView);
            confChecker.writeErrorMsgData(Program.AppSetting.ConfigInfoPath);
            saveConfigFile.saveFormSize(Program.AppSetting.ConfigInfoPath, this.Height, this.Width);
        }

        private void recurciveSetMigIcon()
        {
        }

        private void setMigIcon(TreeNode node)
        {
        }

        /// <summary>
        /// マウスホイール1回で1行ずつスクロールするDataGridView
        /// </summary>
        public class DataGridViewEx : DataGridView
        {
            public DataGridViewEx()
            {
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                // The wheel delta is divided by the system's lines per notch, so the base class
                // scrolls one row per notch. Example: a delta of 120 with 3 lines becomes 40, and
                // 40 × 3 / 120 = 1 row.
                int nScrollLines = SystemInformation.MouseWheelScrollLines;
                MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta / nScrollLines);
                base.OnMouseWheel(args);
            }
        }

        /// <summary>
        /// Delegate signatures match the methods they marshal through Invoke: OnDlgRefreshWorker,
        /// the static TreeViewOverlay, callSaveRasStopThread, the parameterless form workers and
        /// writeRasData.
        /// </summary>
        private delegate void OnDlgRefreshDelegate(object args);
        private delegate void TreeViewOverlayDelegate(TreeNode node, int overlayIndex);
        private delegate void callSaveRasStopThreadDelegate(string sz, CrasMng rm);
        private delegate void formRewriteDelegate();
        private delegate void writeRasDataDelegate(int dataGridViewNo, int rowNo, string sz);
    }
}
