/*
 * A WinForms user control for assigning configuration-tree modules to input and output I/O groups,
 * one task level of a resource at a time. makeIOGroupTreeView copies the modules that can carry an
 * I/O group from the configuration tree into treeView1. makeIOGroupTree then builds treeViewIn and
 * treeViewOut from the nodes whose NodeInfo.IOGroup entries match the level selected in
 * comboBox_level and m_nCPUNo. The buttons add, clear or edit those entries through
 * recursiveSetIOGroup and the bit dialogs, write the NodeInfo back to the configuration node with
 * the same Tag, and rebuild the affected tree. Allocation bits are kept as hex strings built by
 * setBit, and the levels offered come from the resource's task files read in the constructor.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;


namespace CONFIGTOOL
{
	/// <summary>
	/// ＩＯグループ設定
	/// </summary>
	public class IOGroupSetting : System.Windows.Forms.UserControl
	{
		//-----------------------------------------------------------------
		// コントロールごとの定義
		//-----------------------------------------------------------------
		CreadSysData rsd = new CreadSysData();
		/// <summary>
		/// Shared reader used for default I/O group creation, for turning page and item IDs into
		/// array indexes in getWordLen, and for the task-level read in the constructor.
		/// </summary>
		CconfigFileReader cfr = new CconfigFileReader();
		#region 数值定义
		/// <summary>ＩＯグループ設定データエントリ</summary>
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH2000		= "NP1PM";				//0x000
		/// <summary>
		/// isSHP3000 compares this string with the start of the CPU node's model string to set
		/// m_bSPH3000M.
		/// </summary>
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000		= "NP1PU";				//0x001
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH2000_48	= "NP1PM-48";			//0x002
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000M		= "NP1PU2";				//0x003
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000MG	= "NP1PU1";				//0x004
		private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000PN	= "NP1PUP";				//0x005
		private const string psDATAAREA_ENTRY_PROCTYPE_SPM2000		= "NP0PM";				//0x100
		private const string psDATAAREA_ENTRY_PROCTYPE_SPM3000		= "NP0PU";				//0x101
		private const string psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH	= "CSH1PU1A-";			//0x102


		/// <summary>出力モジュールのビット位置</summary>
		private const byte PLC_SYS_DPIO_CHKOUTPUTBIT   =	7;
		/// <summary>入力モジュールのビット位置</summary>
		private const byte PLC_SYS_DPIO_CHKINPUTBIT    =	56;
		/// <summary>ＩＯモジュール判断</summary>
		private const byte PLC_SYS_DPIO_CHECKIOTYPE    =	0xC0;
		/// <summary>ＤＩＯモジュール</summary>
		private const byte PLC_SYS_DPIO_DIOMODULE	   =	0x00;
		/// <summary>ＡＩＯモジュール</summary>
		private const byte PLC_SYS_DPIO_AIOMODULE	   =	0x40;


		/// <summary>ﾀｽｸ名格納用ﾊﾞｯﾌｧｻｲｽﾞ</summary>
		private const int   PLC_SYS_TASKNAMEBUFLEN = 64;


		/// <summary>ﾌｧｲﾙ名検索ﾊﾟｽ</summary>
		private const string psFndDr_ResPath_D3 = @"R\*.*";
		/// <summary>
		/// Search pattern relative to the configuration path. findFirstTaskName fills {0} with the
		/// resource name and passes it to Directory.GetFiles, so only the .set files of that
		/// resource folder are listed.
		/// </summary>
		private const string psFndDr_TaskPath_D3 = @"R\{0:G}\*.set";
		/// <summary>ﾌｧｲﾙ名ﾃﾝﾌﾟﾚｰﾄ</summary>
		private const string psFndDr_ResPath_NSX = @"RES\*.*";
		private const string psFndDr_TaskPath_NSX = @"RES\{0:G}\*.set";
		/// <summary>
		/// makeFNameTaskSet fills {0} with the resource name and {1} with the task name, then
		/// combines the result with the configuration path.
		/// </summary>
		private const string psFNM_TaskName_D3 = @"R\{0:G}\{1:G}.SET";

		/// <summary>優先度(0)</summary>
		private const byte  byTask_0Level      = 0x00;
		/// <summary>優先度(1)</summary>
		private const byte  byTask_1Level      = 0x01;
		/// <summary>優先度(2)</summary>
		private const byte  byTask_2Level      = 0x02;
		/// <summary>優先度(3)</summary>
		private const byte  byTask_3Level      = 0x03;
		/// <summary>優先度(P)</summary>
		private const byte  byTask_PLevel      = 0x50;

		/// <summary>ファイル名作成フラグ(ﾌﾟﾗｲｵﾘﾃｨ)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_P	= 0;
		/// <summary>ファイル名作成フラグ(ﾀｽｸ0)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_0	= 1;
		/// <summary>ファイル名作成フラグ(ﾀｽｸ1)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_1	= 2;
		/// <summary>ファイル名作成フラグ(ﾀｽｸ2)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_2	= 3;
		/// <summary>ファイル名作成フラグ(ﾀｽｸ3)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_3	= 4;
		/// <summary>ファイル名作成フラグ(ﾀｽｸ4)</summary>
		private const int PLC_SYS_MKFNAME_IOMASK_4	= 5;

		/// <summary>状態変化リストインデックス</summary>
		/// <remarks>ﾌﾟﾗｲｵﾘﾃｨｯﾀｽｸ</remarks>
		private const int		MODE_IN = 0;
		/// <summary>状態変化リストインデックス</summary>
		/// <remarks>ﾀｽｸ0</remarks>
		private const int		MODE_OUT = 1;

		/// <summary>最大文字数</summary>
		private const UInt64 _MAX_PATH = 260;

		/// <summary>1資源内のﾀｽｸﾚﾍﾞﾙ数</summary>
		private const int PLC_SYS_1RES_TASKLVLNUM = 6;

		#endregion 数值定义

		#region 变量定义

		/// <summary>
		/// Level-usage flags for levels 0 to 5, combined across Es numbers. getTaskData sets the
		/// entry for each task's priority, and sets index 5 for every task it reads.
		/// </summary>
		bool[] m_bLevel = new bool[6];
		/// <summary>
		/// Level-usage flags indexed [level, Es column]. Column 1 is used when rsd reports the task
		/// file as SPH3000M, and column 0 otherwise.
		/// </summary>
		bool[,] m_bLevelSPH3000M = new bool[6, 2];
		/// <summary>
		/// Level flags indexed [Es row, level], the reverse order of m_bLevelSPH3000M.
		/// getEnableTaskLevel() fills this table and setSelectLevelComboBox reads it to fill the
		/// level combo.
		/// </summary>
		bool[,] m_bLevelEnable = new bool[2, 6];
		/// <summary>
		/// 構成ツリー
		/// </summary>
		TreeView cTreeView;


		/// <summary>
		/// Scope passed as the constructor's type. With -1 the whole configuration is scanned per
		/// resource, with 0 only the CPU's Es group and the remote devices are used, and with 1
		/// makeIOGroupTreeView adds nothing.
		/// </summary>
		int m_nEsNo;

		/// <summary>
		/// Es number written into new IOGroup entries and shown in level names. In resource scope
		/// it is parsed from the selected combo text.
		/// </summary>
		int m_nEditEsNo;

		/// <summary>
		/// Every IOGroup lookup in this control matches CPUNo against this value.
		/// </summary>
		int m_nCPUNo;

		#endregion 変数定義

		#region 変数定義(資源のﾀｽｸの一時格納用)
		/// <summary>ﾌｧｲﾙ名</summary>
		private string m_szFname;
		/// <summary>work</summary>
		private string m_szWorkBuf;
		/// <summary>ﾀｽｸ名</summary>
		private string m_szTaskName;
		/// <summary>ﾌｧｲﾙ名(絶対ﾊﾟｽ格納用)</summary>
		private string m_pszFName;
		/// <summary>ﾌﾟﾛﾌｧｲﾙの場所</summary>
		private string m_szConfigPath;
		/// <summary>現在ﾌｫｰｶｽのあるResName</summary>
		private string m_szResName;
		/// <summary>各レベルIndexを格納する配列</summary>
		private List<int> m_aLevelList;

		/// <summary>
		/// ＩＯグループNodeリスト
		/// </summary>
		private List<TreeNode> m_aTV2Node;

		/// <summary>
		/// ＩＯグループNodeリスト
		/// </summary>
		private List<TreeNode> m_aIOGroupNode;

		/// <summary>
		/// 親機がSPH3000Mかどうか
		/// </summary>
		private bool m_bSPH3000M;
		#endregion

		//-----------------------------------------------------------------
		// メソッド(public)
		//-----------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IOGroupSetting()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IOGroupSetting(int type, string szConfigPath , string szResName , TreeNode CPUNode , int cpuNo)
		{

			// The path and resource name must be stored before getEnableTaskLevel runs, because
			// that call reads the task files through them. At that point m_nEditEsNo still holds
			// its default 0, so only Es row 0 of m_bLevelEnable is filled and
			// setSelectLevelComboBox lists that row alone.
			m_szConfigPath = szConfigPath;
			m_szResName = szResName;

			m_nEsNo = type;
			m_nCPUNo = cpuNo;

			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			//IOリスト用のItemリスト
			m_aIOGroupNode = new List<TreeNode>();

			//ﾀｽｸﾚﾍﾞﾙ使用区分を取得する
			getEnableTaskLevel();

			//使用出来るitemのみ表示
			setSelectLevelComboBox();

			//初期値は0に設定する
			comboBox_level.SelectedIndex = 0;

			//資源またはプライオリティスレーブ管理以外からの選択だったら標準設定ボタンスを表示しない
			if ((m_nEsNo == -1) && (m_nCPUNo != 0))
			{
                // In resource scope with a nonzero CPU number the standard button stays disabled.
                // Otherwise it is enabled only when the first listed level is level 0.
                buttonStandard.Enabled = false;
			}
			else
			{
				//初期選択レベルが0であれば標準ボタンを活性
                if (m_aLevelList[comboBox_level.SelectedIndex] == 0)
                {
                    buttonStandard.Enabled = true;
                }
                else
                {
                    buttonStandard.Enabled = false;
                }
			}

			// m_nEditEsNo is set only after the combo has been filled, so the level list built
			// above used its default value.
			if (m_nEsNo == -1)
			{
				//資源の場合、選択不可
				int intTest = 0;
				// The third character of the combo item text is taken as the Es number. If that
				// character is not a digit, m_nEditEsNo keeps its previous value. Example: an item
				// with '1' at index 2 gives m_nEditEsNo = 1.
				if (int.TryParse(comboBox_level.Items[comboBox_level.SelectedIndex].ToString().Substring(2, 1), out intTest))
				{
					m_nEditEsNo = intTest;
				}
			}
			else
			{
				// Outside resource scope the edited Es number is fixed to the type argument.
				m_nEditEsNo = m_nEsNo;
			}

			cfr.readSysDataEnableTaskLevel(szConfigPath, szResName);

			//   親機がSPH3000Mかどうか
			m_bSPH3000M = isSHP3000(CconfigFileReader.getTagModel(CPUNode));

			// On Resize, resizeForm re-centres the button pairs. makeIOGroupTreeView also calls it
			// once before it builds the trees.
			this.Resize += new EventHandler(resize);
		}

		void resize(Object sender, EventArgs e)
		{
			resizeForm();
		}

		#endregion コンストラクタ

		/// <summary>
		/// ＩＯグループ設定のツリーを作る
		/// </summary>
		/// <param name="configTreeView">構成ツリー</param>
		public void makeIOGroupTreeView(TreeView configTreeView)
		{
			// Places the buttons for the current panel height before the trees are filled.
			resizeForm();

			// The configuration tree is kept so that later edits can find the original node by Tag
			// through searchNode and write NodeInfo back. Every button handler depends on this
			// call having run first.
			cTreeView = configTreeView;
			treeView1.Nodes.Clear();
			CproductInfoFileReader.SproductModule ModuleData;
			CconfigFileReader searchclass;
			TreeNode CPUNode;
			TreeNode riemoteNode;

			switch (m_nEsNo)
			{
				// Resource scope. A top-level node whose module carries an I/O group is cloned
				// whole, and Clone copies its entire subtree. Any other top-level node is searched
				// with recursiveMakeIOGroupTreeView.
				case -1:
					//最上位ノードごとにIOグループを持つか調べる
					foreach (TreeNode resourcenode in configTreeView.Nodes)
					{
						ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(resourcenode));

						if (ModuleData.bIOgroup == true)
						{
							treeView1.Nodes.Add((TreeNode)resourcenode.Clone());
						}
						else
						{
							recursiveMakeIOGroupTreeView(resourcenode);
						}
					}
					break;
				// Es scope. The modules come from the Es group of CPU m_nCPUNo under the first
				// top-level node. The second top-level node is scanned by isContainRemoteIO, which
				// adds its own copies to treeView1.
				case 0:
					//サーチ用の初期化
					searchclass = new CconfigFileReader();
					//グループノードを取得
					//ツリー表示の一番初め（0番目）は資源（１番目はリモートデバイス）なので
					//[0]部分を指定（searchTreeNodeは検索対象があればそのNodeを指定）
					CPUNode = searchclass.searchTreeNode(configTreeView.Nodes[0], 0, m_nCPUNo);

					//資源の中に含まれるEsグループのNodeを検索
					TreeNode esGroupNode = searchclass.searchTreeNode(CPUNode, (int)CMakeConfigData.TVE_ES);

					if (esGroupNode != null)
					{
						recursiveMakeIOGroupTreeView(esGroupNode);
					}

					//最上位ノードの順番は、上から：資源ユーザ名、CPU、リモートデバイス
					riemoteNode = searchclass.searchTreeNode(configTreeView.Nodes[0], 1);

					if (riemoteNode != null)
					{
						isContainRemoteIO(riemoteNode);
					}
					break;
				// Type 1 adds nothing, so treeView1 and both I/O trees end up empty.
				case 1:
					break;
			}

			//最終的に、亲机内的IO模块和接线块自动生成树
			treeView1.ExpandAll();
			//输入和输出树的生成
			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			// Both the input and the output trees are built from treeView1 after it is complete,
			// because makeIOGroupTree walks the root nodes of treeView1.
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);
			//亲机内的IO树被展开
			treeViewIn.ExpandAll();
			treeViewOut.ExpandAll();


		}

		/// <summary>
		/// 指定NodeからIOグループを持つNodeを取得してツリーを作る
		/// </summary>
		/// <param name="node">検索対象のNode</param>
		private void recursiveMakeIOGroupTreeView(TreeNode node)
		{

			CproductInfoFileReader.SproductModule ModuleData;

			TreeNode newNode = null;

			// Every qualifying node found here becomes a separate root of treeView1, and the nodes
			// above it are not copied.
			switch (m_nEsNo)
			{
				// Resource scope skips both priority-slave module types, subtree and all. A module
				// with an I/O group that is not a remote monitor, or an OPEN module, becomes a
				// root built by addIOGroupNode. Any other module is searched deeper.
				case -1:
					// recursive search with nood , add NodeList
					foreach (TreeNode childNode in node.Nodes)
					{
						ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode));
						if ((ModuleData.nType != (int)CMakeConfigData.ParamID.eMDID_PRIORITY_SLAVE)
							&& (ModuleData.nType != (int)CMakeConfigData.ParamID.eMDID_PRIORITY_SLAVE_SPH)
							)
						{
							if ((ModuleData.bIOgroup == true) && (ModuleData.nType != (int)CMakeConfigData.ParamID.eMDID_REMOTE_MONI))
							{
								newNode = addIOGroupNode(childNode, ModuleData);
								treeView1.Nodes.Add(newNode);
							}
							else if (ModuleData.nType == (int)CMakeConfigData.ParamID.eMDID_OPEN)
							{
								newNode = addIOGroupNode(childNode, ModuleData);
								treeView1.Nodes.Add(newNode);
							}
							else
							{
								recursiveMakeIOGroupTreeView(childNode);
							}
						}
					}
					break;
				// Es scope. Priority slaves with an I/O group go through addNA, which prunes their
				// NA slots. Modules whose nType is 20 are added only when addIOGroupNode kept at
				// least one child. OPEN modules are always added.
				case 0:
					// recursive search with nood , add NodeList
					foreach (TreeNode childNode in node.Nodes)
					{
						ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode));
						if (ModuleData.bIOgroup)
						{
							if (ModuleData.nType == (int)CMakeConfigData.ParamID.eMDID_PRIORITY_SLAVE)
							{
								addNA(childNode);
							}
							else
							{
                                newNode = addIOGroupNode(childNode, ModuleData);
								treeView1.Nodes.Add(newNode);
							}
							
						}
						else if (ModuleData.nType == 20)
						{
							newNode = addIOGroupNode(childNode, ModuleData);
							//remoteIO OPEN対応
							//直下のIOがなければツリーに追加しない
							if (newNode.Nodes != null && newNode.Nodes.Count >= 1)
							{
								treeView1.Nodes.Add(newNode);
							}
						}
						else if (ModuleData.nType == (int)CMakeConfigData.ParamID.eMDID_OPEN)
						{
							newNode = addIOGroupNode(childNode, ModuleData);
							treeView1.Nodes.Add(newNode);
						}
						else
						{
							recursiveMakeIOGroupTreeView(childNode);
						}
					}
					break;
				// Other scope values add nothing.
				default:
					break;
			}
		}

		/// <summary>
		/// IOグループが設定できるNodeを追加
		/// </summary>
		/// <param name="node">親ノード</param>
		/// <param name="data">モジュールデータ</param>
		/// <returns>結果</returns>
		private TreeNode addIOGroupNode(TreeNode node, CproductInfoFileReader.SproductModule data)
		{
			// Clone copies the whole subtree, so the children are cleared and only the selected
			// ones are added back.
			TreeNode iONode = (TreeNode)node.Clone();
			TreeNode arrenegeNode = null;

			iONode.Nodes.Clear();

			CproductInfoFileReader.SproductModule ModuleData;
			// For a non-OPEN module, direct children with an I/O group are copied whole and other
			// children are reduced by recursiveAddIOGroupNode. A reduced child whose tag type is
			// 11 is flattened: its children go into iONode in its place.
			if (data.nType != (int)CMakeConfigData.ParamID.eMDID_OPEN)
			{
				foreach (TreeNode child in node.Nodes)
				{
					ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));

					if (ModuleData.bIOgroup)
					{
						iONode.Nodes.Add((TreeNode)child.Clone());
					}
					else
					{
						arrenegeNode = recursiveAddIOGroupNode(child);
						if (arrenegeNode != null)
						{
							if (CconfigFileReader.getTagType(arrenegeNode) == 11)
							{
								foreach (TreeNode terminalNode in arrenegeNode.Nodes)
								{
									iONode.Nodes.Add(terminalNode);
								}
								// continue skips adding the flattened container itself.
								continue;
							}

							iONode.Nodes.Add(arrenegeNode);
						}
					}
				}
			}
			else
			{
				//OPENのIOグループは直下しかありえない
				foreach (TreeNode childNode in node.Nodes)
				{
					ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode));
					if (ModuleData.bIOgroup)
					{
						iONode.Nodes.Add((TreeNode)childNode.Clone());
					}
					//直下の値がない場合ツリーを拡張しない
					else if (childNode.Nodes != null && childNode.Nodes.Count != 0)
					{
						// A direct child without an I/O group is still kept, with its whole
						// subtree, when it has children.
						iONode.Nodes.Add((TreeNode)childNode.Clone());
					}
				}

			}
			return iONode;
		}

		/// <summary>
		/// IOグループが設定できるNodeを追加
		/// </summary>
		/// <param name="node">親ノード</param>
		/// <returns>結果</returns>
		private TreeNode addIOGroupNode(TreeNode node)
		{
			// Works like the two-argument overload, but without the OPEN and tag-type-11 handling.
			// Each child is either copied whole or reduced recursively.
			TreeNode iONode = (TreeNode)node.Clone();

			TreeNode arrenegeNode = null;

			iONode.Nodes.Clear();

			CproductInfoFileReader.SproductModule ModuleData;


			foreach (TreeNode child in node.Nodes)
			{
				ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));

				if (ModuleData.bIOgroup)
				{
					iONode.Nodes.Add((TreeNode)child.Clone());
				}
				else
				{
					arrenegeNode = recursiveAddIOGroupNode(child);
					if (arrenegeNode != null)
					{
						iONode.Nodes.Add(arrenegeNode);
					}
				}
			}
			return iONode;
		}

		/// <summary>
		/// 指定NodeからIOグループを持つNodeを取得してツリーを作る
		/// </summary>
		/// <param name="node">検索対象のNode</param>
		/// <returns>結果</returns>
		private TreeNode recursiveAddIOGroupNode(TreeNode node)
		{
			// The result is always a clone, with no children when no descendant qualifies. The
			// callers' null checks therefore let every branch through.
			TreeNode allNode = (TreeNode)node.Clone();

			TreeNode arrenegeNode = null;

			allNode.Nodes.Clear();

			CproductInfoFileReader.SproductModule ModuleData;

			// recursive search with nood , add NodeList
			foreach (TreeNode childNode in node.Nodes)
			{
				ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode));

				if (ModuleData.bIOgroup)
				{
					allNode.Nodes.Add((TreeNode)childNode.Clone());
				}
				else if (ModuleData.nType == (int)CMakeConfigData.ParamID.eMDID_OPEN)
				{
					allNode.Nodes.Add(addIOGroupNode(childNode, ModuleData));
				}
				else
				{
					arrenegeNode = recursiveAddIOGroupNode(childNode);
					if (arrenegeNode != null)
					{
						allNode.Nodes.Add(arrenegeNode);
					}

				}
			}
			return allNode;
		}

		/// <summary>
		/// リモートIOから抽出したノードを設定する
		/// </summary>
		/// <param name="naNode"></param>
		/// <returns></returns>
		private bool addNA(TreeNode naNode)
		{
			int type1, type2;

			// The priority-slave node is cloned and added to treeView1 first. All the pruning
			// below works on that clone, not on the configuration node.
			TreeNode NANoede = (TreeNode)naNode.Clone();
			treeView1.Nodes.Add(NANoede);

			CproductInfoFileReader.SproductModule ModuleData;

			bool m = false;
			bool m2 = false;
			int i = 0;


			// i advances only when the slot at i is kept. Remove shifts the later slots down, so
			// the same index is examined again.
			while (i < NANoede.Nodes.Count)
			{
				m = false;
				//ここで子以下のＮＡスロットにあたる「Model_ノードネーム」が消えてしまう
				if (NANoede.Nodes[i].Nodes.Count == 0)
				{
					NANoede.Nodes[i].Remove();
				}
				else
				{
					//Model_eslot_XXXノードの子の種類を判断して、自身を削除するか自身を削除して子ノードを繰り上げするか決定する
					type1 = CconfigFileReader.getTagType(NANoede.Nodes[i].Nodes[0]);
					switch (type1)
					{
						case (int)CMakeConfigData.TVI_TERMINAL:					//Ｍｏｄｅｌ＿ｅＳｌｏｔ＿ｘｘｘ
							// Each terminal under the slot's first child is kept only when one of
							// its modules has tlink category "1" or has any child node. m records
							// that at least one terminal survived.
							foreach (TreeNode TerminalNode in NANoede.Nodes[i].Nodes[0].Nodes)
							{
								m2 = false;
								foreach (TreeNode Ipu2ioNode in TerminalNode.Nodes)
								{
									ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(Ipu2ioNode));
									//親機が提供しているモジュール
									if (ModuleData.ipuData.szTlinkCodeCategory == "1")
									{
										m2 = true;
										m = true;
										break;
									}
									//子ビットがあるものもすべて表示するようにと言う仕様変更に伴う対応
									foreach (TreeNode BitNode in Ipu2ioNode.Nodes)
									{
										m2 = true;
										m = true;
										break;
									}
								}
								//子ＩＰＵ２ＩＯのＣＨが存在しない（つまり、すべてのＣＨが親機提供モジュールではない）
								if (m2 == false)
								{
									TerminalNode.Remove();
								}
								m2 = false;
							}
							break;

						case (int)CMakeConfigData.TVI_IPU2IO:					//Ｍｏｄｅｌ＿ｅＳｌｏｔ＿ｘｘｘ＿ｉＳｌｏｔ＿ｙｙｙ
							// For each unit under the slot's first child, non-CH children at the
							// front are removed until the first TVI_CH node is met. A unit with no
							// CH node at all is removed and k stays the same; otherwise k moves to
							// the next unit. Nodes after the first CH node are left as they are.
							int k = 0;
							while (k < NANoede.Nodes[i].Nodes[0].Nodes.Count)
							{
								m2 = false;
								int j = 0;
								while (j < NANoede.Nodes[i].Nodes[0].Nodes[k].Nodes.Count)
								{
									type2 = CconfigFileReader.getTagType(NANoede.Nodes[i].Nodes[0].Nodes[k].Nodes[j]);
									if (type2 == (int)CMakeConfigData.TVI_CH)
									{
										m2 = true;
										m = true;
										break;
									}
									else
									{
										NANoede.Nodes[i].Nodes[0].Nodes[k].Nodes[j].Remove();
									}
								}
								if (m2 == false)
								{
									NANoede.Nodes[i].Nodes[0].Nodes[k].Remove();
								}
								else
								{
									k++;
								}
							}
							break;

						default:
							//NAスロット以下に「ishot_0~3のどれかのTreeNode」は含まれていないと判断する
							NANoede.Nodes[i].Remove();
							// continue bypasses the m check below. That check would otherwise
							// remove the node that has just moved into index i.
							continue;
					}
					//表示対象の子ノードがなければ
					if (m == false)
					{
						//自身を削除する
						NANoede.Nodes[i].Remove();
					}
					else
					{
						//ノード数の取得のため、iをインクリメント
						i++;
					}
				}
			}

			// Returns false in every case, and the caller does not use the result.
			return false;
		}

		/// <summary>
		/// NAモジュールを含むか判別する
		/// </summary>
		/// <param name="naNode"></param>
		/// <returns></returns>
		private bool isContainRemoteIO(TreeNode naNode)

		{
			int type1, type2;

			TreeNode t;

			TreeNode terminalNode = null;
			TreeNode ipu2ioNode = null;
			TreeNode chNode = null;
			TreeNode chSysNode = null;


			CproductInfoFileReader.SproductModule ModuleData;

			// For the remote-device node, builds a copy in treeView1 holding only the chains
			// naNode, NA slot, its first child, terminal or unit, module, down to each qualifying
			// module. m_aIOGroupNode records which configuration nodes already have a copy, so
			// each copy is made once. terminalNode, ipu2ioNode, chNode and chSysNode hold the copy
			// last created at each depth, and later modules attach under them.
			foreach (TreeNode NANoede in naNode.Nodes)
			{
				if (NANoede.Nodes.Count != 0)
				{
					// Only the first child of an NA slot decides which layout applies.
					type1 = CconfigFileReader.getTagType(NANoede.Nodes[0]);
					switch (type1)
					{
						//ＮＡスロット下に「Model_XXX_eslot_XXX_ishot_YYY」のTreeNodeがあれば
						case (int)CMakeConfigData.TVI_TERMINAL:
							foreach (TreeNode Terminal2Node in NANoede.Nodes[0].Nodes)
							{
								foreach (TreeNode Terminal3Node in Terminal2Node.Nodes)
								{
									ModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(Terminal3Node));

									// A module qualifies when its tlink category is "1". Otherwise
									// it qualifies when it has at least one child; the else loop
									// repeats for each child, but the Contains checks keep the
									// copies single.
									if (ModuleData.ipuData.szTlinkCodeCategory == "1")
									{
										if (!m_aIOGroupNode.Contains(naNode))
										{
											m_aIOGroupNode.Add(naNode);
											t = (TreeNode)naNode.Clone();
											t.Nodes.Clear();
											treeView1.Nodes.Add(t);
											terminalNode = t;
										}
										// When a slot is met for the first time, its first child
										// is registered and copied as well. This sets chNode for
										// every later terminal of the same slot.
										if (!m_aIOGroupNode.Contains(NANoede))
										{
											m_aIOGroupNode.Add(NANoede);
											t = (TreeNode)NANoede.Clone();
											t.Nodes.Clear();
											terminalNode.Nodes.Add(t);
											ipu2ioNode = t;

											m_aIOGroupNode.Add(NANoede.Nodes[0]);
											t = (TreeNode)NANoede.Nodes[0].Clone();
											t.Nodes.Clear();
											ipu2ioNode.Nodes.Add(t);
											chNode = t;
										}
										if (!m_aIOGroupNode.Contains(Terminal2Node))
										{
											m_aIOGroupNode.Add(Terminal2Node);
											t = (TreeNode)Terminal2Node.Clone();
											t.Nodes.Clear();
											chNode.Nodes.Add(t);
											chSysNode = t;
										}
										if (!m_aIOGroupNode.Contains(Terminal3Node))
										{
											m_aIOGroupNode.Add(Terminal3Node);
											chSysNode.Nodes.Add((TreeNode)Terminal3Node.Clone());
										}
									}
									else
									{
										foreach (TreeNode BitNode in Terminal3Node.Nodes)
										{
											if (!m_aIOGroupNode.Contains(naNode))
											{
												m_aIOGroupNode.Add(naNode);
												t = (TreeNode)naNode.Clone();
												t.Nodes.Clear();
												treeView1.Nodes.Add(t);
												terminalNode = t;
											}
											if (!m_aIOGroupNode.Contains(NANoede))
											{
												m_aIOGroupNode.Add(NANoede);
												t = (TreeNode)NANoede.Clone();
												t.Nodes.Clear();
												terminalNode.Nodes.Add(t);
												ipu2ioNode = t;

												m_aIOGroupNode.Add(NANoede.Nodes[0]);
												t = (TreeNode)NANoede.Nodes[0].Clone();
												t.Nodes.Clear();
												ipu2ioNode.Nodes.Add(t);
												chNode = t;
											}
											if (!m_aIOGroupNode.Contains(Terminal2Node))
											{
												m_aIOGroupNode.Add(Terminal2Node);
												t = (TreeNode)Terminal2Node.Clone();
												t.Nodes.Clear();
												chNode.Nodes.Add(t);
												chSysNode = t;
											}
											if (!m_aIOGroupNode.Contains(Terminal3Node))
											{
												m_aIOGroupNode.Add(Terminal3Node);
												chSysNode.Nodes.Add((TreeNode)Terminal3Node.Clone());
											}
										}
									}
								}
							}

							break;

						//ＮＡスロット下に「Model_XXX_eslot_XXX_ishot_YYY_ishot_ZZZ」のTreeNodeがあれば
						case (int)CMakeConfigData.TVI_IPU2IO:

							foreach (TreeNode Ipu2ioNode2 in NANoede.Nodes[0].Nodes)
							{
								foreach (TreeNode Ipu2ioNode3 in Ipu2ioNode2.Nodes)
								{
									type2 = CconfigFileReader.getTagType(Ipu2ioNode3);
									// In the unit layout, a child qualifies when its tag type is
									// TVI_CH.
									if (type2 == (int)CMakeConfigData.TVI_CH)
									{
										if (!m_aIOGroupNode.Contains(naNode))
										{
											m_aIOGroupNode.Add(naNode);
											t = (TreeNode)naNode.Clone();
											t.Nodes.Clear();
											treeView1.Nodes.Add(t);
											terminalNode = t;
										}
										if (!m_aIOGroupNode.Contains(NANoede))
										{
											m_aIOGroupNode.Add(NANoede);
											t = (TreeNode)NANoede.Clone();
											t.Nodes.Clear();
											terminalNode.Nodes.Add(t);
											ipu2ioNode = t;

											m_aIOGroupNode.Add(NANoede.Nodes[0]);
											t = (TreeNode)NANoede.Nodes[0].Clone();
											t.Nodes.Clear();
											ipu2ioNode.Nodes.Add(t);
											chNode = t;
										}
										if (!m_aIOGroupNode.Contains(Ipu2ioNode2))
										{
											m_aIOGroupNode.Add(Ipu2ioNode2);
											t = (TreeNode)Ipu2ioNode2.Clone();
											t.Nodes.Clear();
											chNode.Nodes.Add(t);
											chSysNode = t;
										}
										if (!m_aIOGroupNode.Contains(Ipu2ioNode3))
										{
											m_aIOGroupNode.Add(Ipu2ioNode3);
											chSysNode.Nodes.Add((TreeNode)Ipu2ioNode3.Clone());
										}
									}
								}
							}

							break;

						default:
							// A slot whose first child matches neither layout ends the whole scan
							// at once, and the later slots are not examined.
							return false;
					}
				}
			}
			return false;
		}


		//-----------------------------------------------------------------
		// メソッド(private)
		//-----------------------------------------------------------------
		/// <summary>
		/// iｏグループ設定ツリーを作る
		/// </summary>
		/// <param name="mode">0：入力　1：出力</param>
		private void makeIOGroupTree(int mode)
		{

			//入力なら入力用を初期化する、出力なら出力用のやつを初期化する

			if (mode == (int)CMakeConfigData.TS_IN)
			{
				// The target tree is cleared first. This way, the duplicate check in
				// recursivemakeIOGroupTree only sees roots added during this pass.
				treeViewIn.Nodes.Clear();
			}
			else
			{
				treeViewOut.Nodes.Clear();
			}


			// Every root of treeView1 is searched. A root is added to the target tree at most
			// once, however many of its nodes match.
			foreach (TreeNode node in treeView1.Nodes)
			{
				recursivemakeIOGroupTree(node, mode);
			}

		}

		/// <summary>
		/// IOグループが設定されているNodeを探して入力または出力のツリーを作る
		/// </summary>
		/// <param name="node">検索対象のNode</param>
		/// <param name="mode">0：入力　1：出力</param>
		private void recursivemakeIOGroupTree(TreeNode node, int mode)
		{
			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
			TreeNode t;

			// The task level is read from m_aLevelList at the combo's selected index, not from the
			// index itself. The combo must have a selection.
			int level = m_aLevelList[comboBox_level.SelectedIndex];
			bool flg = false;

			// m_aTV2Node is rebuilt on every call from the current contents of the target tree.
			// This is how a root that was already added in this pass is detected.
			m_aTV2Node = new List<TreeNode>();

			if (mode == (int)CMakeConfigData.TS_IN)
			{
				m_aTV2Node.AddRange(getAllNode(treeViewIn));
			}
			else
			{
				m_aTV2Node.AddRange(getAllNode(treeViewOut));
			}


			//IOグループにデータが入っているか
			if (pNode.IOGroup != null)
			{
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					// Only the first entry matching both level and CPU is looked at. The loop
					// breaks there whatever that entry's in and out flags are.
					if ((ioGroup.IOlv == level) && (ioGroup.CPUNo == m_nCPUNo))
					{
						if ((mode == (int)CMakeConfigData.TS_IN) && (ioGroup.IOin != 0))
						{
							flg = true;
							break;
						}
						else if ((mode == (int)CMakeConfigData.TS_OUT) && (ioGroup.IOout != 0))
						{
							flg = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
			}

			//入っていたら
			if (flg)
			{
				// On a match, the whole treeView1 root containing the node is cloned and pruned,
				// not just the node itself. The Tag comparison below stops the same root from
				// being added twice.
				t = node;
				//Nodeの親がなくなるまで
				while (t.Parent != null)
				{
					t = t.Parent;
				}

				foreach (TreeNode node2 in m_aTV2Node)
				{
					if (node2.Tag == t.Tag)
					{
						return;
					}
				}

				//最上位Nodeの複製を作る
				TreeNode iONode = (TreeNode)t.Clone();

				//IOグループが設定されていないNodeを削除する
				recursiveRemoveNonIOGroupNode(iONode, mode);

				//入力グループ、または出力グループのツリーに追加する
				if ((mode == (int)CMakeConfigData.TS_IN))
				{
					treeViewIn.Nodes.Add(iONode);
				}
				else
				{
					treeViewOut.Nodes.Add(iONode);
				}
			}
			//入っていなかったら
			else
			{
				// Without a match, the children are searched. A matching descendant adds its own
				// root once.
				foreach (TreeNode childNode in node.Nodes)
				{
					recursivemakeIOGroupTree(childNode, mode);
				}
			}
		}


		/// <summary>
		/// IOグループが設定されていないNodeを削除するメソッド
		/// </summary>
		/// <param name="node"></param>
		/// <param name="mode"></param>
		/// <returns>IOグループが設定されたNodeを含むかどうか</returns>
		private bool recursiveRemoveNonIOGroupNode(TreeNode node, int mode)
		{
			// Returns whether any node below this one matched, so the caller can drop subtrees
			// that did not. The node passed in is never removed, since only its children are
			// examined.
			bool returnValue = false;
			bool isChild = false;
			CconfigFileReader.NodeInfo pNode;
			bool flg = false;

			int nLevel = m_aLevelList[comboBox_level.SelectedIndex];

			//子ノードがなければ終了
			if (node.Nodes.Count == 0)
			{
				return returnValue;
			}

			//再帰
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				// The same first-match rule as recursivemakeIOGroupTree decides whether this child
				// is flagged for the current level, CPU and direction.
				pNode = (CconfigFileReader.NodeInfo)node.Nodes[i].Tag;
				//入っていたら
				if (pNode.IOGroup != null)
				{
					foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
					{
						if ((ioGroup.IOlv == nLevel) && (ioGroup.CPUNo == m_nCPUNo))
						{
							if ((mode == (int)CMakeConfigData.TS_IN) && (ioGroup.IOin != 0))
							{
								flg = true;
								break;
							}
							else if ((mode == (int)CMakeConfigData.TS_OUT) && (ioGroup.IOout != 0))
							{
								flg = true;
								break;
							}
							else
							{
								break;
							}
						}
					}
				}

				//含まれていたら
				if (flg)
				{
					// A matching child is kept with all its descendants, without pruning below it.
					flg = false;
					returnValue = true;
				}
				//含まれない、且つ子要素がある
				else if (node.Nodes[i].Nodes.Count > 0)
				{
					//再帰
					isChild = recursiveRemoveNonIOGroupNode(node.Nodes[i], mode);
					if (!isChild)
					{
						node.Nodes.Remove(node.Nodes[i]);
						// Decrementing i after a Remove keeps the index on the node that moved
						// into the removed position.
						i--;
					}
					else
					{
						returnValue = true;
					}
					flg = false;
				}
				else
				{
					// Leaf children without a match are removed.
					node.Nodes.Remove(node.Nodes[i]);
					i--;
				}
			}
			return returnValue;
		}


		/// <summary>
		/// Flattens every node of the view in pre-order: each root, followed by all of its
		/// descendants.
		/// </summary>
		private List<TreeNode> getAllNode(TreeView treeView)
		{
			List<TreeNode> NodeList = new List<TreeNode>();
			foreach (TreeNode node in treeView.Nodes)
			{
				NodeList.Add(node);
				NodeList.AddRange(recursiveGetAllNode(node));
			}
			return NodeList;
		}

		/// <summary>
		/// The same flattening for the descendants of node. The node itself is not included.
		/// </summary>
		private List<TreeNode> getAllNode(TreeNode node)
		{
			List<TreeNode> NodeList = new List<TreeNode>();
			foreach (TreeNode childNode in node.Nodes)
			{
				NodeList.Add(childNode);
				NodeList.AddRange(recursiveGetAllNode(childNode));
			}
			return NodeList;
		}
		private List<TreeNode> recursiveGetAllNode(TreeNode node)
		{
			List<TreeNode> NodeList = new List<TreeNode>();
			foreach (TreeNode childNode in node.Nodes)
			{
				NodeList.Add(childNode);
				NodeList.AddRange(recursiveGetAllNode(childNode));
			}
			return NodeList;
		}
		/// <summary>
		/// IOGroupを持っているNodeに、IOｸﾞﾙｰﾌﾟ(入力もしくは出力)にﾁｪｯｸを入れる
		/// </summary>
		/// <param name="node">親Node</param>
		/// <param name="mode">モード(入：0  出：1)</param>
		/// <param name="bIOGroup">チェック時：true</param>
		/// <returns>なし</returns>
		private void setIOGroup(TreeNode node, int mode, bool bIOGroup, bool bSelect)
		{
			if (node == null)
			{
				return;
			}
			recursiveSetIOGroup(node, mode, bIOGroup, bSelect);

		}

		/// <summary>
		/// This form treats the node as the one the user selected (bSelect true). The recursion
		/// passes false for every descendant.
		/// </summary>
		private void setIOGroup(TreeNode node, int mode, bool bIOGroup)
		{
			if (node == null)
			{
				return;
			}
			recursiveSetIOGroup(node, mode, bIOGroup, true);

		}

		private void recursiveSetIOGroup(TreeNode node, int mode, bool bIOGroup, bool bSelect)
		{
			bool flg = false;
			bool flg2 = false;
			int i = 0;
			int nIntemp = 0;
			int nIn = 0;
			int nOut = 0;

			// The level and m_nCPUNo choose which IOGroup entry of each node is edited.
			int level = m_aLevelList[comboBox_level.SelectedIndex];

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
            CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNode.Model);
			bool bLimitChk = true;

			// canSetIOGroupSelectNodeOut may warn the user, or ask for confirmation, and return
			// false. In that case neither this node nor any of its descendants is changed.
			if (!canSetIOGroupSelectNodeOut(node, moduleInfo, mode, bIOGroup, bSelect))
			{
				return;
			}

			// nIn and nOut are the module's input and output bit counts. They size every hex
			// string written below, at one hex digit per 4 bits.
			getBitLen(node, moduleInfo, ref nIn, ref nOut);

			if (bIOGroup)
			{
				//子要素にIOグループが入っていない
				if (pNode.IOGroup == null)
				{
					// When adding to a node with no entries, the shared reader is first asked to
					// create default entries for the current CPU and Es numbers.
					cfr.setDefaultIOGroup(node, moduleInfo, nIn, nOut, m_nCPUNo, m_nEditEsNo);
				}
				//子要素はあるが、空である
				else if (pNode.IOGroup.Length == 0)
				{
					cfr.setDefaultIOGroup(node, moduleInfo, nIn, nOut, m_nCPUNo, m_nEditEsNo);
				}
			}

			//出力のみのモジュールを入力に選択した場合
			if (bSelect && bIOGroup && (mode == (int)CMakeConfigData.TS_IN) && (nIn == 0) && (nOut != 0))
			{
				setIOGroupSelectNodeOut(node, mode, bIOGroup);
				for (int childNum = 0; childNum < node.Nodes.Count; childNum++)
				{
					recursiveSetIOGroup(node.Nodes[childNum], mode, bIOGroup, false);
				}
				return;
			}

			//チェックを入れる機能
			if (pNode.IOGroup != null)
			{
				// Finds this node's entry for the level and CPU. nIntemp holds its index, and the
				// last match wins because the loop does not break. flg2 notes that the matching
				// entry already has the opposite direction flagged.
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					//レベル＆CPUNOの一致
					if ((ioGroup.IOlv == level) && (ioGroup.CPUNo == m_nCPUNo))
					{
						if (ioGroup.IOin != 0 && mode == (int)CMakeConfigData.TS_OUT)
						{
							flg2 = true;
						}
						if (ioGroup.IOout != 0 && mode == (int)CMakeConfigData.TS_IN)
						{
							flg2 = true;
						}
						nIntemp = i;
						flg = true;
					}

					i++;
				}
			}

			//配置面・スロット面のビット数が０でなく
			if ((nIn != 0) || (nOut != 0))
			{
				if (bIOGroup)
				{
					//IOグループのチェックが入っていたら
					if (flg)
					{
						//配置編の入力もしくは出力モードに応じて設定ビットON
						if (mode == (int)CMakeConfigData.TS_IN && nIn != 0)
						{
							pNode.IOGroup[nIntemp].IOin = 1;
						}
						else if (mode == (int)CMakeConfigData.TS_OUT && nOut != 0)
						{
							pNode.IOGroup[nIntemp].IOout = 1;
						}
						else if ((nIn != 0) && (nOut != 0))
						{
							if (mode == (int)CMakeConfigData.TS_IN)
							{
								pNode.IOGroup[nIntemp].IOin = 1;
							}
							else if (mode == (int)CMakeConfigData.TS_OUT)
							{
								pNode.IOGroup[nIntemp].IOout = 1;
							}
						}

						//ビットを立てる
						if (bLimitChk)
						{
							// setBit fills this direction's allocation string with the bits that
							// are free in the other direction.
							pNode.IOGroup[nIntemp] = setBit(pNode.IOGroup[nIntemp], mode, nIn, nOut);
						}
					}
					//IOグループのチェックが入っていなければ
					else
					{
						// When there is no entry for the level yet, a new entry carrying the
						// level, Es and CPU numbers is appended, or the array is created.
						CconfigFileReader.IOGroup[] tmp;

						//データ対応（1ノードに複数のレベル情報が登録されている場合を考慮）
						if (pNode.IOGroup != null)
						{
							tmp = pNode.IOGroup;
							// Array.Resize allocates a new array, so tmp must be stored back into
							// pNode.IOGroup at the end of this branch.
							Array.Resize<CconfigFileReader.IOGroup>(ref tmp, pNode.IOGroup.Length + 1);
							tmp[tmp.Length - 1] = new CconfigFileReader.IOGroup();
							tmp[tmp.Length - 1].IOlv = level;
							tmp[tmp.Length - 1].EsNo = m_nEditEsNo;
							tmp[tmp.Length - 1].CPUNo = m_nCPUNo;
						}
						else
						{
							tmp = new CconfigFileReader.IOGroup[1];
							tmp[0] = new CconfigFileReader.IOGroup();
							tmp[0].IOlv = level;
							tmp[0].EsNo = m_nEditEsNo;
							tmp[0].CPUNo = m_nCPUNo;
							pNode.IOGroup = tmp;
						}

						//配置編の入力もしくは出力モードと、スロット編のビット数位置に対して１の設定を行う。
						//既（変数nIｎ,nOut）に設定値が「０」以外のものは行わない
						if (mode == (int)CMakeConfigData.TS_IN && nIn != 0 && !flg2)
						{
							tmp[tmp.Length - 1].IOin = 1;
						}
						else if (mode == (int)CMakeConfigData.TS_OUT && nOut != 0 && !flg2)
						{
							tmp[tmp.Length - 1].IOout = 1;
						}
						else if ((nIn != 0) && (nOut != 0))
						{
							if (mode == (int)CMakeConfigData.TS_IN)
							{
								tmp[tmp.Length - 1].IOin = 1;
							}
							else if (mode == (int)CMakeConfigData.TS_OUT)
							{
								tmp[tmp.Length - 1].IOout = 1;
							}
						}

						//ビットを立てる
						tmp[tmp.Length - 1] = setBit(tmp[tmp.Length - 1], mode, nIn, nOut);
						pNode.IOGroup = tmp;			//<--データ対応のところ、ここで登録しないとおかしなことになる

					}
					// Writes the edited NodeInfo onto the configuration node found through Tag.
					// Tag is compared with ==, which compares object references, so the lookup
					// relies on Clone sharing the same Tag object.
					searchNode(node, cTreeView).Tag = pNode;
				}
			}

			//bIOgroupが入っていなければＩＯグループのチェックビットを０にする
			if (!bIOGroup)
			{
				//データが登録しているか。
				if (flg)
				{
					//入力なら
					if (mode == (int)CMakeConfigData.TS_IN)
					{
						//チェックビットを未設定にする
						pNode.IOGroup[nIntemp].IOin = 0;
						// Clearing a direction also replaces its string with (nIn+nOut)/4 zeros.
						// Example: 16 input and 16 output bits give 8 zeros.
						pNode.IOGroup[nIntemp].InBitStr = new string('0', (nIn + nOut) / 4);

					}
					//出力なら
					else if (mode == (int)CMakeConfigData.TS_OUT)
					{
						//チェックビットを未設定にする
						pNode.IOGroup[nIntemp].IOout = 0;
						pNode.IOGroup[nIntemp].OutBitStr = new string('0', (nIn + nOut) / 4);
					}
					deleteIOGroup(ref pNode);
					searchNode(node, cTreeView).Tag = pNode;
				}


			}

			// Children are always visited with bSelect false, whether adding or removing.
			for (int childNum = 0; childNum < node.Nodes.Count; childNum++)
			{
				recursiveSetIOGroup(node.Nodes[childNum], mode, bIOGroup, false);
			}

		}


		/// <summary>
		///「プライオリティ＆同一ＣＰＵ」同一ポイント割付設定時の
		///割り付けビットでＦ（標準設定）を行う仕様のもの
		/// </summary>
		/// <param name="node"></param>
		/// <param name="mode"></param>
		/// <param name="bIOGroup"></param>
		/// <returns></returns>
		private bool setIOGroupSelectNode(TreeNode node, int mode, bool bIOGroup)
		{

			// Only additions are handled; removal returns false at once.
			if (!bIOGroup)
			{
				return false;
			}

			bool flg = false;
			int intemp = 0;
			int i = 0;
			int nIn, nOut;
			nIn = 0;
			nOut = 0;
			int level = m_aLevelList[comboBox_level.SelectedIndex];

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
			CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNode.Model);

			//出力モジュールか？エラーチェック
			if (moduleInfo.ipuData.szType != "output")
			{
				return false;
			}

			//ＩＯグループ項目があるか。
			if (pNode.IOGroup != null)
			{
				//個数分GO
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					// An entry with the opposite direction flagged stops the operation with a
					// warning that names that entry's level. This check covers every entry,
					// whatever its level or CPU.
					if (mode == (int)CMakeConfigData.TS_OUT && ioGroup.IOin != 0)
					{
						string s11 = "";
						if (ioGroup.IOlv == 0)
						{
							s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, m_nEditEsNo);
						}
						else
						{
							s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, m_nEditEsNo, (ioGroup.IOlv - 1));
						}

						MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG46, node.Text, s11),
							Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						return false;
					}
					else if (mode == (int)CMakeConfigData.TS_IN && ioGroup.IOout != 0)
					{
						string s11 = "";
						if (ioGroup.IOlv == 0)
						{
							s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, m_nEditEsNo);
						}
						else
						{
							s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, m_nEditEsNo, (ioGroup.IOlv - 1));
						}

						MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG45, node.Text, s11),
							Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					else if (ioGroup.IOlv == level)
					{
						intemp = i;
						flg = true;
					}
					i++;
				}
			}

			//ＩＯグループを持っているか
			if (moduleInfo.bIOgroup)
			{
				//IOグループのチェックが入っていたら
				if (bIOGroup)
				{
					getBitLen(node, moduleInfo, ref nIn, ref nOut);
					//中身があったら
					if (flg)
					{

						//配置編の入力もしくは出力モードに応じて設定ビットON
						if (mode == (int)CMakeConfigData.TS_IN)
						{
							pNode.IOGroup[intemp].IOin = 1;
							// setBit is given nOut as the input width and 0 as the output width,
							// so the module's whole output width is allocated on the chosen side.
							pNode.IOGroup[intemp] = setBit(pNode.IOGroup[intemp], mode, nOut, 0);
						}
						if (mode == (int)CMakeConfigData.TS_OUT)
						{
							pNode.IOGroup[intemp].IOout = 1;
							pNode.IOGroup[intemp] = setBit(pNode.IOGroup[intemp], mode, 0, nOut);
						}

						// The CPU and Es numbers of the edited entry are overwritten with the
						// current ones.
						pNode.IOGroup[intemp].CPUNo = m_nCPUNo;
						pNode.IOGroup[intemp].EsNo = m_nEditEsNo;
					}
					//中身がなければ新しく作る
					else
					{
						CconfigFileReader.IOGroup[] tmp;

						//データ対応（1ノードに複数のレベル情報が登録されている場合を考慮）
						if (pNode.IOGroup != null)
						{
							tmp = pNode.IOGroup;
							Array.Resize<CconfigFileReader.IOGroup>(ref tmp, pNode.IOGroup.Length + 1);
							tmp[tmp.Length - 1] = new CconfigFileReader.IOGroup();
							tmp[tmp.Length - 1].IOlv = level;
						}
						else
						{
							tmp = new CconfigFileReader.IOGroup[1];
							tmp[0] = new CconfigFileReader.IOGroup();
							pNode.IOGroup = tmp;
						}
						//配置編の入力もしくは出力モードに応じて設定ビットON
						if (mode == (int)CMakeConfigData.TS_IN)
						{
							tmp[tmp.Length - 1].IOin = 1;
							tmp[tmp.Length - 1] = setBit(tmp[tmp.Length - 1], mode, nOut, 0);
						}
						else if (mode == (int)CMakeConfigData.TS_OUT)
						{
							tmp[tmp.Length - 1].IOout = 1;
							tmp[tmp.Length - 1] = setBit(tmp[tmp.Length - 1], mode, 0, nOut);
						}
						tmp[tmp.Length - 1].CPUNo = m_nCPUNo;
						tmp[tmp.Length - 1].EsNo = m_nEditEsNo;
						pNode.IOGroup = tmp;			//<--データ対応のところ、ここで登録しないとおかしなことになる


					}
					searchNode(node, cTreeView).Tag = pNode;
				}
			}
			return true;
		}


		/// <summary>
		/// 「プライオリティ＆同一ＣＰＵ」同一ポイント割付設定時の
		/// 割り付けビット反転処理
		/// </summary>
		/// <param name="node"></param>
		/// <param name="mode"></param>
		/// <param name="bIOGroup"></param>
		/// <returns></returns>
		private bool setIOGroupSelectNodeOut(TreeNode node, int mode, bool bIOGroup)
		{
			if (!bIOGroup)
			{
				return false;
			}
			bool flg = false;
			int intemp = 0;
			int i = 0;
			int nIn, nOut;
			nIn = 0;
			nOut = 0;
			int level = m_aLevelList[comboBox_level.SelectedIndex];

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
			CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNode.Model);

			// Entries are matched on both level and CPU, and no conflict is checked here. In the
			// shown path, recursiveSetIOGroup calls this only after canSetIOGroupSelectNodeOut has
			// passed.
			getBitLen(node, moduleInfo, ref nIn, ref nOut);

			if (pNode.IOGroup != null)
			{
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					//選択したレベルとCPUNOが合った時に
					if (ioGroup.IOlv == level && ioGroup.CPUNo == m_nCPUNo)
					{
						intemp = i;
						flg = true;
					}
					i++;
				}
			}

			//ＩＯグループを持っているか。
			if (moduleInfo.bIOgroup)
			{
				//IOグループのチェックが入っていたら
				if (bIOGroup)
				{
					getBitLen(node, moduleInfo, ref nIn, ref nOut);
					//中身があったら
					if (flg)
					{

						//配置編の入力もしくは出力モードに応じて設定ビットON
						if (mode == (int)CMakeConfigData.TS_IN)
						{
							pNode.IOGroup[intemp].IOin = 1;
							// The input allocation is sized by the output bit count, so an
							// output-only module can be placed in an input group.
							pNode.IOGroup[intemp] = setBit(pNode.IOGroup[intemp], mode, nOut, 0);
						}
						if (mode == (int)CMakeConfigData.TS_OUT)
						{
							pNode.IOGroup[intemp].IOout = 1;
							pNode.IOGroup[intemp] = setBit(pNode.IOGroup[intemp], mode, 0, nOut);
						}

						pNode.IOGroup[intemp].CPUNo = m_nCPUNo;
						pNode.IOGroup[intemp].EsNo = m_nEditEsNo;
					}
					//中身がなければ新しく作る
					else
					{
						CconfigFileReader.IOGroup[] tmp;

						//データ対応（1ノードに複数のレベル情報が登録されている場合を考慮）
						if (pNode.IOGroup != null)
						{
							tmp = pNode.IOGroup;
							Array.Resize<CconfigFileReader.IOGroup>(ref tmp, pNode.IOGroup.Length + 1);
							tmp[tmp.Length - 1] = new CconfigFileReader.IOGroup();
							tmp[tmp.Length - 1].IOlv = level;
						}
						else
						{
							tmp = new CconfigFileReader.IOGroup[1];
							tmp[0] = new CconfigFileReader.IOGroup();
							pNode.IOGroup = tmp;
						}
						//配置編の入力もしくは出力モードに応じて設定ビットON
						if (mode == (int)CMakeConfigData.TS_IN)
						{
							tmp[tmp.Length - 1].IOin = 1;
							tmp[tmp.Length - 1] = setBit(tmp[tmp.Length - 1], mode, nOut, 0);
						}
						else if (mode == (int)CMakeConfigData.TS_OUT)
						{
							tmp[tmp.Length - 1].IOout = 1;
							tmp[tmp.Length - 1] = setBit(tmp[tmp.Length - 1], mode, 0, nOut);
						}
						tmp[tmp.Length - 1].CPUNo = m_nCPUNo;
						tmp[tmp.Length - 1].EsNo = m_nEditEsNo;
						pNode.IOGroup = tmp;			//<--データ対応のところ、ここで登録しないとおかしなことになる


					}
					searchNode(node, cTreeView).Tag = pNode;
				}
			}
			return true;
		}

		/// <summary>
		/// 「プライオリティ＆同一ＣＰＵ」同一ポイント割付設定時の
		/// 割り付けビットチェック
		/// </summary>
		/// <param name="node"></param>
		/// <param name="mode"></param>
		/// <param name="bIOGroup"></param>
		/// <returns></returns>
		private bool canSetIOGroupSelectNodeOut(TreeNode node, CproductInfoFileReader.SproductModule moduleData, int mode, bool bIOGroup, bool bSelect)
		{
			if (!bIOGroup)
			{
				// Removals are always allowed.
				return true;
			}
			int j = 0;
			int nIn, nOut;
			nIn = 0;
			nOut = 0;
			int level = m_aLevelList[comboBox_level.SelectedIndex];

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
			getBitLen(node, moduleData, ref nIn, ref nOut);
			// getBit accumulates the other direction's bytes with OR across all of this CPU's
			// entries.
			ushort[] getBit = new ushort[nOut];
			bool isBitOn = true;

			if (nOut == 0)
			{
				// Modules without output bits can always be assigned.
				return true;
			}

			if (mode == (int)CMakeConfigData.TS_IN)
			{
				// A module with no input bits that is reached as a descendant, rather than
				// selected directly, is never put on the input side.
				if (!bSelect && nIn == 0)
				{
					return false;
				}
			}

			//IOグループにデータが登録しているか
			if (pNode.IOGroup != null)
			{
				//１つづつチェック
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					// Entries of other CPUs are ignored. Each remaining entry is checked on its
					// own, and any one of them can refuse the assignment.
					if (ioGroup.CPUNo != m_nCPUNo)
					{
						j++;
						continue;
					}
					//出力に登録しようとしていて、既に入力が登録されているとき
					if (mode == (int)CMakeConfigData.TS_OUT && ioGroup.IOin != 0)
					{
						// When assigning output over existing input, the first nIn/4 hex digits of
						// InBitStr are skipped and the rest is read two digits at a time. isBitOn
						// turns true when any byte is not 0xff, that is, when some bit is still
						// free. Example: nIn 0 and InBitStr "ffff" leave isBitOn false, so the
						// assignment is refused.
						isBitOn = false;
						string chk = ioGroup.InBitStr;
						chk = chk.Remove(0, nIn / 4);
						int len = chk.Length;
						int loopCnt = 0;
						for (int i = 0; i < len; i += 2)
						{
							getBit[loopCnt] |= (ushort)Convert.ToUInt16(chk.Substring(0, 2), 16);
							if (getBit[loopCnt] != 0xff)
							{
								isBitOn = true;
							}
							loopCnt++;

							chk = chk.Remove(0, 2);
						}
					}
					//入力に登録しようとしていて、既に出力が登録されているとき
					if (mode == (int)CMakeConfigData.TS_IN && ioGroup.IOout != 0 && nIn == 0)
					{
						// The same scan over OutBitStr applies when a module without input bits is
						// assigned to the input side.
						isBitOn = false;
						string chk = ioGroup.OutBitStr;
						chk = chk.Remove(0, nIn / 4);
						int len = chk.Length;
						int loopCnt = 0;
						for (int i = 0; i < len; i += 2)
						{
							getBit[loopCnt] |= (ushort)Convert.ToUInt16(chk.Substring(0, 2), 16);
							if (getBit[loopCnt] != 0xff)
							{
								isBitOn = true;
							}
							loopCnt++;

							chk = chk.Remove(0, 2);
						}
					}
					//ビットの空きがない場合はトラップ
					if (mode == (int)CMakeConfigData.TS_OUT)
					{
						// isBitOn starts true and only the scans above clear it, so entries
						// without the opposite direction flagged always pass.
						if (isBitOn == false)
						{
							string s11 = "";
							if (ioGroup.IOlv == 0)
							{
								s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, m_nEditEsNo);
							}
							else
							{
								s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, m_nEditEsNo, (ioGroup.IOlv - 1));
							}

							MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG46, node.Text, s11),
							Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							return false;
						}
					}
					else
					{
						if (isBitOn == false)
						{
							string s11 = "";
							if (ioGroup.IOlv == 0)
							{
								s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, m_nEditEsNo);
							}
							else
							{
								s11 = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, m_nEditEsNo, (ioGroup.IOlv - 1));
							}

							MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG45, node.Text, s11),
								Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							return false;
						}
					}
					//出力のみのモジュールで入力が既に登録されている時
					if (mode == (int)CMakeConfigData.TS_OUT)
					{
						// An output-only module that already has input flagged, and still has free
						// bits, needs the user's confirmation. Answering No refuses the
						// assignment.
						if (isBitOn && ioGroup.IOin != 0 && nIn == 0)
						{
							DialogResult result = MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG44, node.Text),
								Properties.Resources.ToolName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

							if (result == DialogResult.No)
							{
								return false;
							}
						}
					}
					j++;
				}//foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
			}//if (pNode.IOGroup != null)

			return true;
		}
		/// <summary>
		/// 同一路線Nodeを探す
		/// </summary>
		/// <param name="node">捜索対象のNode</param>
		/// <param name="treeView">TreeView</param>
		/// <returns>もし見つかっていたらNodeを返す。見つからなかったらnullを返す。</returns>
		private TreeNode searchNode(TreeNode node, TreeView treeView)
		{
			// Depth-first search for the first node whose Tag is the same object as node.Tag.
			// Returns null when there is none.
			foreach (TreeNode t in treeView.Nodes)
			{
				if (t.Tag == node.Tag)
				{
					return t;
				}
				else
				{
					TreeNode ret = recursivesetsearchNode(t, node);
					if (ret != null)
					{
						return ret;
					}
				}
			}
			return null;

		}


		/// <summary>
		/// 探す関数の再帰関数
		/// </summary>
		/// <param name="node">つなげる親のノード</param>
		/// <param name="sNode">捜索対象のNode</param>
		/// <returns>もし見つかっていたらNodeを返す。見つからなかったらnullを返す。</returns>
		private TreeNode recursivesetsearchNode(TreeNode node, TreeNode sNode)
		{
			//親のTreeNodeのタグが、検索対象TreeNodeのタグと等しかった場合
			foreach (TreeNode t in node.Nodes)
			{
				if (t.Tag == sNode.Tag)
				{
					return t;
				}
				else
				{
					TreeNode ret = recursivesetsearchNode(t, sNode);
					if (ret != null)
					{
						return ret;
					}
				}
			}
			return null;
		}



		//-----イベント群
		#region イベント
		/// <summary>
		/// イベント：ボタン押下
		/// </summary>
		/// <remarks></remarks>
		private void buttonInsertIn_Click(object sender, EventArgs e)
		{
			if (treeView1.SelectedNode == null)
			{
				return;
			}

			TreeNode selectIn = treeView1.SelectedNode;
			int nIn = 0;
			int nOut = 0;

			CproductInfoFileReader.SproductModule pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(selectIn));

			// The bit lengths decide whether the selection can carry an I/O group at all.
			getBitLen(selectIn, pModule, ref nIn, ref nOut);

			//ビット数も子ノードもない
			if ((nIn == 0) && (nOut == 0) && (selectIn.Nodes.Count <= 0))
			{
				// A node with no bits and no children cannot hold an allocation, so the user is
				// warned and nothing changes.
				MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Adds the selection and all its descendants to the input side for the current level,
			// then rebuilds only the input tree.
			setIOGroup(selectIn, (int)CMakeConfigData.TS_IN, true);
			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			treeViewIn.ExpandAll();
		}

		/// <summary>
		/// 入力ツリーを一件削除するイベント
		/// </summary>
		private void buttonRemoveIn_Click(object sender, EventArgs e)
		{
			if (treeViewIn.SelectedNode == null)
			{
				return;
			}

			int nIn = 0;
			int nOut = 0;

			CproductInfoFileReader.SproductModule pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeViewIn.SelectedNode));

			getBitLen(treeViewIn.SelectedNode, pModule, ref nIn, ref nOut);

			if ((nIn == 0) && (nOut == 0) && (treeViewIn.SelectedNode.Nodes.Count <= 0))
			{
				MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Removal starts from the node selected in treeViewIn. Its Tag is shared with the
			// configuration node, which lets searchNode write the result back.
			setIOGroup(treeViewIn.SelectedNode, (int)CMakeConfigData.TS_IN, false);
			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			treeViewIn.ExpandAll();
		}

		#endregion イベント
		#region イベント
		/// <summary>
		/// 出力挿入ボタン押下イベント
		/// </summary>
		/// <remarks>ツリーノード選択（treeView1.SelectedNode）してなければ何もしない</remarks>
		private void buttonInsertOut_Click(object sender, EventArgs e)
		{
			if (treeView1.SelectedNode == null)
			{
				return;
			}

			TreeNode selectIn = treeView1.SelectedNode;
			int nIn = 0;
			int nOut = 0;

			CproductInfoFileReader.SproductModule pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(selectIn));

			getBitLen(selectIn, pModule, ref nIn, ref nOut);

			if ((nIn == 0) && (nOut == 0) && (selectIn.Nodes.Count <= 0))
			{
				MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Adds the selection and its descendants on the output side, then rebuilds only the
			// output tree.
			setIOGroup(selectIn, (int)CMakeConfigData.TS_OUT, true);
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);
			treeViewOut.ExpandAll();
		}

		/// <summary>
		/// 出力ツリーを一件削除するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>出力のツリーノード選択（treeViewOut.SelectedNode）してなければ何もしない</remarks>
		private void buttonRemoveOut_Click(object sender, EventArgs e)
		{
			if (treeViewOut.SelectedNode == null)
			{
				return;
			}

			int nIn = 0;
			int nOut = 0;

			CproductInfoFileReader.SproductModule pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeViewOut.SelectedNode));

			getBitLen(treeViewOut.SelectedNode, pModule, ref nIn, ref nOut);

			if ((nIn == 0) && (nOut == 0) && (treeViewOut.SelectedNode.Nodes.Count <= 0))
			{
				MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Clears the output flag of the selection and its descendants for the current level
			// and CPU.
			setIOGroup(treeViewOut.SelectedNode, (int)CMakeConfigData.TS_OUT, false);
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);
			treeViewOut.ExpandAll();
		}


		/// <summary>
		///「取消」ボタン押下イベント
		/// </summary>
		/// <remarks></remarks>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Clears both directions for every node in treeView1 at the current level and CPU,
			// then rebuilds both trees.
			foreach (TreeNode node in treeView1.Nodes)
			{
				setIOGroup(node, (int)CMakeConfigData.TS_IN, false);
				setIOGroup(node, (int)CMakeConfigData.TS_OUT, false);
			}

			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);
			treeViewIn.ExpandAll();
			treeViewOut.ExpandAll();
		}

		#endregion イベント

		/// <summary>
		/// サイズ変更
		/// </summary>
		private void resizeForm()
		{
			int size = this.buttonInsertIn.Size.Height;
			int start = this.panel_buttonIn.Height;


			// Centres a pair of buttons vertically: two button heights plus an 8-pixel gap.
			// Example: a panel 100 high with buttons 23 high gives (100 - 8 - 46) / 2 = 23, so the
			// buttons sit at y 23 and y 54.
			int count = (start - 8 - 2 * size) / 2;


			buttonInsertIn.Location = new Point(2, count);
			buttonRemoveIn.Location = new Point(2, count + size + 8);
			// The output pair uses the offsets computed from panel_buttonIn's height.
			buttonInsertOut.Location = new Point(2, count);
			buttonRemoveOut.Location = new Point(2, count + size + 8);

		}

		/// <summary>
		/// イベント：標準ボタン
		/// </summary>
		/// <remarks>すべてのﾓｼﾞｭｰﾙをIOGroupにﾁｪｯｸをつける</remarks>

		private void buttonStandard_Click(object sender, EventArgs e)
		{
			//ノードにIOグループチェックを入れる
			foreach (TreeNode priority in treeView1.Nodes)
			{
				// bSelect false makes each root behave like a descendant.
				// canSetIOGroupSelectNodeOut then refuses input for modules without input bits,
				// instead of taking the special path for a selected module.
				setIOGroup(priority, (int)CMakeConfigData.TS_IN, true, false);
				setIOGroup(priority, (int)CMakeConfigData.TS_OUT, true, false);
			}

			//入力ツリーを作る

			makeIOGroupTree((int)CMakeConfigData.TS_IN);

			//出力ツリーを作る

			makeIOGroupTree((int)CMakeConfigData.TS_OUT);



			treeViewIn.ExpandAll();
			treeViewOut.ExpandAll();
		}


		/// <summary>
		/// モジュールのビットの長さを取得する
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="moduleData">モジュールデータ</param>
		/// <param name="nInputBlen">ビットの長さ入</param>
		/// <param name="nOutputBlen">ビットの長さ出</param>
		/// <returns></returns>
		private void getBitLen(TreeNode node, CproductInfoFileReader.SproductModule moduleData, ref int nInputBlen, ref int nOutputBlen)
		{
			// The lengths start from the product data's bit lengths. They are replaced when the
			// module has word-size settings, or when both lengths are 0.
			nInputBlen = moduleData.ipuData.nInputBitLength;

			nOutputBlen = moduleData.ipuData.nOutputBitLength;



			// When both word sizes are configurable, they are read from the node's properties in
			// words and converted to bits. Example: 2 input words and 1 output word give 32 and 16
			// bits.
			if ((moduleData.wordInput.nPageConf != -1) &&
				   (moduleData.wordOutput.nPageConf != -1))

			{
				getWordLen(node, moduleData, ref nInputBlen, ref nOutputBlen);
				nInputBlen = nInputBlen * 16;
				nOutputBlen = nOutputBlen * 16;
				return;
			}

			//入力と出力が両方とも０であれば
			if ((nInputBlen == 0) && (nOutputBlen == 0))
			{
				//モジュールの種類がdioだったら
				if (moduleData.nType == (int)CMakeConfigData.TVE_DIO)
				{
					//カテゴリコードでワードサイズを取得するモジュールだったら
					if ((moduleData.byModuleCategoryCode & 0xCC) == 0xCC)
					{
						// Category codes where (code & 0xCC) equals 0xCC are sized in words as
						// well.
						getWordLen(node, moduleData, ref nInputBlen, ref nOutputBlen);
						nInputBlen = nInputBlen * 16;
						nOutputBlen = nOutputBlen * 16;
						return;
					}
					//DIOモジュールだったら
					else if ((moduleData.byModuleCategoryCode & PLC_SYS_DPIO_CHECKIOTYPE)
						== PLC_SYS_DPIO_DIOMODULE)
					{
						// The input size comes from bits 3 to 5 (mask 56, shifted right by 3) and
						// the output size from bits 0 to 2 (mask 7), each mapped through its
						// table. Example: code 0x0A gives input field 1, which is 8 bits, and
						// output field 2, which is 16 bits.
						int intemp2 = (moduleData.byModuleCategoryCode & PLC_SYS_DPIO_CHKINPUTBIT) >> 3;
						switch (intemp2)
						{
							case 0:
								nInputBlen = 0;
								break;
							case 1:
								nInputBlen = 8;
								break;
							case 2:
								nInputBlen = 16;
								break;
							case 3:
								nInputBlen = 24;
								break;
							case 4:
								nInputBlen = 32;
								break;
							case 5:
								nInputBlen = 48;
								break;
							case 6:
								nInputBlen = 56;
								break;
							default:

								nInputBlen = 64;
								break;
						}

						intemp2 = moduleData.byModuleCategoryCode & PLC_SYS_DPIO_CHKOUTPUTBIT;
						switch (intemp2)
						{
							case 0:
								nOutputBlen = 0;
								break;
							case 1:
								nOutputBlen = 8;
								break;
							case 2:
								nOutputBlen = 16;
								break;
							case 3:
								nOutputBlen = 24;
								break;
							case 4:
								nOutputBlen = 32;
								break;
							case 5:
								nOutputBlen = 48;
								break;
							case 6:
								nOutputBlen = 56;
								break;
							default:
								nOutputBlen = 64;
								break;
						}
					}
					//AIOモジュールだったら
					else if ((moduleData.byModuleCategoryCode &
						PLC_SYS_DPIO_AIOMODULE) == PLC_SYS_DPIO_AIOMODULE)
					{
						// Any other code with bit 6 set uses the same fields, with sizes doubling
						// from 16 to 1024 bits. Example: code 0x4A gives 16 input bits and 32
						// output bits.
						int intemp2 = (moduleData.byModuleCategoryCode & 0x38) >> 3;
						switch (intemp2)
						{
							case 0:
								nInputBlen = 0;
								break;
							case 1:
								nInputBlen = 16;
								break;
							case 2:
								nInputBlen = 32;
								break;
							case 3:
								nInputBlen = 64;
								break;
							case 4:
								nInputBlen = 128;
								break;
							case 5:
								nInputBlen = 256;
								break;
							case 6:
								nInputBlen = 512;
								break;
							case 7:
								nInputBlen = 1024;
								break;
						}
						switch (moduleData.byModuleCategoryCode & 0x07)
						{
							case 0:
								nOutputBlen = 0;
								break;
							case 1:
								nOutputBlen = 16;
								break;
							case 2:
								nOutputBlen = 32;
								break;
							case 3:
								nOutputBlen = 64;
								break;
							case 4:
								nOutputBlen = 128;
								break;
							case 5:
								nOutputBlen = 256;
								break;
							case 6:
								nOutputBlen = 512;
								break;
							case 7:
								nOutputBlen = 1024;
								break;

						}


					}
					//コードが判別されない場合
					else
					{

						// Category codes not recognised above fall back to word sizes.
						getWordLen(node, moduleData, ref nInputBlen, ref nOutputBlen);
						nInputBlen = nInputBlen * 16;
						nOutputBlen = nOutputBlen * 16;
						return;
					}

				}

				// ワードモジュールだったら
				else
				{

					// Non-DIO modules with no bit lengths are sized in words.
					getWordLen(node, moduleData, ref nInputBlen, ref nOutputBlen);
					nInputBlen = nInputBlen * 16;
					nOutputBlen = nOutputBlen * 16;
					return;
				}
			}
			return;
		}

		/// <summary>
		/// ワードサイズを取得する。
		/// </summary>
		/// <param name="node">ツリーの選択状況データ</param>
		/// <param name="moduleData">モジュールデータ</param>
		/// <param name="nInputWlen">入力時ワードモジュールにあるワードサイズ</param>
		/// <param name="nOutputWlen">出力時ワードモジュールにあるワードサイズ</param>
		/// <returns></returns>
		private void getWordLen(TreeNode node, CproductInfoFileReader.SproductModule moduleData, ref int nInputWlen, ref int nOutputWlen)
		{
			//戻り値の初期化
			nInputWlen = -1;
			// An output stays -1 when its value cannot be determined.
			nOutputWlen = -1;

			//ローカル変数を初期化
			CfileReader.Smodule pModule;
			//データ初期化
			int nType = -1;

			//ワードサイズの設定項目があれば、プロパティから取り出す
			if (moduleData.wordInput.nPageConf != -1)
			{
				// The page and item IDs from the product data are turned into array indexes into
				// the node's property tabs by cfr.
				pModule = CconfigFileReader.getTagProperty(node);

				int arrayInNum, arrayInClm;
				if (moduleData.wordInput.nPageConf != -1)
				{
					arrayInNum = cfr.getPageIDtoArrayID(moduleData.wordInput.nPageConf, pModule.aTabList);
					arrayInClm = cfr.getIDtoArrayID(moduleData.wordInput.nDataConf, pModule.aTabList[arrayInNum].aConfList);
					// For a selection item, szData is the index of the chosen entry, and the size
					// is that entry's text. For any other item, szData is the size itself.
					// Example: szData "1" with entries {"4","8"} gives 8.
					if (pModule.aTabList[arrayInNum].aConfList[arrayInClm].szType == Properties.Resources.Selection)
					{
						if (!int.TryParse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].szData, out nInputWlen))
						{
							// A selection index that is not a number returns at once. The input is
							// then 0 (the TryParse result) and the output is still -1.
							return;
						}

						nInputWlen = int.Parse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].aSelectItem[nInputWlen]);
					}
					else
					{
						nInputWlen = int.Parse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].szData);
					}
				}else
				{
					nInputWlen = 0;
				}

				if (moduleData.wordOutput.nPageConf != -1)
				{
					arrayInNum = cfr.getPageIDtoArrayID(moduleData.wordOutput.nPageConf, pModule.aTabList);
					arrayInClm = cfr.getIDtoArrayID(moduleData.wordOutput.nDataConf, pModule.aTabList[arrayInNum].aConfList);
					if (pModule.aTabList[arrayInNum].aConfList[arrayInClm].szType == Properties.Resources.Selection)
					{
						if (!int.TryParse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].szData, out nOutputWlen))
						{
							return;
						}

						nOutputWlen = int.Parse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].aSelectItem[nOutputWlen]);
					}
					else
					{
						nOutputWlen = int.Parse(pModule.aTabList[arrayInNum].aConfList[arrayInClm].szData);
					}
				}else
				{
					nOutputWlen = 0;
				}
				
				return;
			}

			//選択ノードの二つ上のツリーノードの種類を取得する
			if (node.Parent != null)
			{
				// Without word-size settings, the tag type of the node's grandparent decides the
				// source of the sizes.
				if (node.Parent.Parent != null)
				{
					nType = CconfigFileReader.getTagType(node.Parent.Parent);
				}
			}

			//水平分割用ユニットだったら
			if (nType == (int)CMakeConfigData.TVI_IPU2IO)
			{
				CconfigFileReader get_io2data = new CconfigFileReader();
				int ioType = 0;
				string[] szInstanceName = new string[1];
				// Under an IPU2IO unit, the word sizes come from getIPU2IOData.
				get_io2data.getIPU2IOData(node, ref ioType, ref szInstanceName, ref nInputWlen, ref nOutputWlen);
				return;
			}
			//水平分割用ユニットでなければ
			nInputWlen = moduleData.ipuData.nInputWordLength;
			nOutputWlen = moduleData.ipuData.nOutputWordLength;
		}


		/// <summary>
		/// Inputのボタン
		/// </summary>
		/// <remarks>
		/// モジュールに応じてFormIOGroupDOBIT、FormIOGroupAOWEX、FormIOGroupINREFで
		/// 入力の割り付けビットを設定する。
		/// </remarks>
		private void buttonInput_Click(object sender, EventArgs e)
		{
			TreeNode selectNode = null;
			if (treeViewIn.SelectedNode == null)
			{
				return;
			}

			selectNode = treeViewIn.SelectedNode;
			int nIntemp = 0;
			int instance = 0;
			int nInputWOffset = 0;
			int outlen = 0;

			int level = m_aLevelList[comboBox_level.SelectedIndex];

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)selectNode.Tag;
			CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNode.Model);

			// The input length is the offset of the part being edited, and the output length is
			// its width. Strings hold nInputWOffset/4 hex digits that are kept, followed by
			// outlen/4 digits that the dialogs edit.
			getBitLen(selectNode, moduleInfo, ref nInputWOffset, ref outlen);

			//ビットサイズが０なら設定するＩＯグループがない
			if (outlen == 0)
			{
				// Modules without output bits have nothing to edit here.
				return;
			}
			FormIOGroupINREF dlgIOG;		// IOｸﾞﾙｰﾌﾟ設定ボタン

			// Up to 64 sixteen-bit words of taken bits (iGmask) and of current allocation (bit)
			// are gathered from the entries.
			ushort[] iGmask = new ushort[PLC_SYS_TASKNAMEBUFLEN];				// 条件ﾏｽｸ格納用配列
			ushort[] bit = new ushort[PLC_SYS_TASKNAMEBUFLEN];				// 割り付けﾋﾞｯﾄ格納用配列
			bool condition = false;

			string szConditionNode = "";
			string szConditionIoNode = "";

			//nullじゃない場合（リストに入っている場合
			if (pNode.IOGroup != null)
			{
				//１つずつﾁｪｯｸをかける
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					// Entries of other CPUs are skipped but still counted, so instance stays the
					// index into pNode.IOGroup.
					if (ioGroup.CPUNo != m_nCPUNo)
					{
						instance++;
						continue;
					}


					if (ioGroup.IOout != 0)
					{
						string szTemp = ioGroup.OutBitStr;
						// Pads with zeros to a multiple of 4 hex digits. A length that is already
						// a multiple gets four more zeros, since 4 - 0 = 4. Example: "abc" becomes
						// "abc0".
						szTemp = szTemp + new string('0', (4 - szTemp.Length % 4));
						szTemp = szTemp.Substring(nInputWOffset / 4, szTemp.Length - nInputWOffset / 4);
						int len = szTemp.Length;
						int loopCnt = 0;
						for (int i = 0; i < len; i += 4)
						{
							// Each 4 hex digits become one 16-bit word, OR-ed into iGmask so that
							// bits allocated on the output side are marked taken. szConditionNode
							// names the first entry that contributes a taken bit, for use in the
							// warning.
							iGmask[loopCnt] |= (ushort)Convert.ToUInt16(szTemp.Substring(0, 4), 16);
							if (iGmask[loopCnt] != 0 && szConditionNode == "")
							{
								if (ioGroup.IOlv == 0)
								{
									szConditionNode = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, m_nEditEsNo);
								}
								else
								{
									szConditionNode = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, m_nEditEsNo, (ioGroup.IOlv - 1));
								}
							}
							loopCnt++;
							szTemp = szTemp.Remove(0, 4);
						}

					}
					// The entry of the selected level supplies the current input allocation in
					// bit[]. Its padded string is kept in szConditionIoNode, so the leading offset
					// digits can be reused when the string is rebuilt.
					if (ioGroup.IOlv == level)
					{
						nIntemp = instance;
						if (ioGroup.IOin != 0)
						{
							string szTemp = ioGroup.InBitStr;
							szTemp = szTemp + new string('0', (4 - szTemp.Length % 4));
							szConditionIoNode = szTemp;
							szTemp = szTemp.Substring(nInputWOffset / 4, szTemp.Length - nInputWOffset / 4);
							int len = szTemp.Length;
							int loopCnt = 0;
							for (int i = 0; i < len; i += 4)
							{
								bit[loopCnt] |= (ushort)Convert.ToUInt16(szTemp.Substring(0, 4), 16);
								loopCnt++;
								szTemp = szTemp.Remove(0, 4);
							}

						}
					}
					instance++;
				}
			}
			//空きビットがあるか
			int l;
			// condition becomes true when some 16-bit word within outlen is not 0xFFFF, that is,
			// when it has a free bit. Example: outlen 32 checks iGmask[0] and iGmask[1].
			for (l = 0; l < outlen / 16; l++)
			{
				if (iGmask[l] != 65535)
				{
					condition = true;
					break;
				}
			}

			//空きビットがなければ
			if (!condition)
			{
				MessageBox.Show(String.Format(Properties.Resources.PLC_SYS_IDS_SYSMSG45, selectNode.Text, szConditionNode),
					Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//モジュールの種類に応じて開くフォームを変える
			string szModuleCategory = moduleInfo.szModuleCategory;
			// The default case is listed first but still runs only for categories other than
			// "PIO".
			switch (szModuleCategory)
			{
				default:
					//outlenはモジュールのビット数
					condition = false;
					for (l = 0; l < outlen / 16; l++)
					{
						if (bit[l] != 0)
						{
							condition = true;
							break;
						}
					}
					// The dialog is told whether any bit is already allocated. Its OK and execute
					// choices set all outlen bits to 'f' or to '0'. Example: outlen 16 gives
					// "ffff".
					dlgIOG = new FormIOGroupINREF(condition);
					dlgIOG.ShowDialog(this);
					dlgIOG.Dispose();

					if (dlgIOG.m_bOK && dlgIOG.m_bExecute)
					{
						pNode.IOGroup[nIntemp].InBitStr = szConditionIoNode.Substring(0, nInputWOffset / 4) + new string('f', outlen / 4);
					}
					else if (dlgIOG.m_bOK && !dlgIOG.m_bExecute)
					{
						pNode.IOGroup[nIntemp].InBitStr = szConditionIoNode.Substring(0, nInputWOffset / 4) + new string('0', outlen / 4);
					}
					break;
				case "PIO":

					// A PIO module whose top two category bits are 0 opens the bit dialog. One
					// with bit 6 set opens the word dialog. Any other code gets the all-or-nothing
					// dialog.
					if ((moduleInfo.byModuleCategoryCode & PLC_SYS_DPIO_CHECKIOTYPE) == 0)
					{
						//outlenはモジュールのビット数
						FormIOGroupDOBIT dlgIOG2 = new FormIOGroupDOBIT(outlen, iGmask, bit, m_bSPH3000M);
						dlgIOG2.ShowDialog(this);
						dlgIOG2.Dispose();
						if (dlgIOG2.m_bOK)
						{
							string tmp = dlgIOG2.m_szOut;
							bool out_flag = false;

							// The input flag is cleared when every hex digit returned by the
							// dialog is 0.
							for (; !string.IsNullOrEmpty(tmp); tmp = tmp.Remove(0, 1))
							{
								if (Convert.ToUInt16(tmp.Substring(0, 1), 16) != 0)
								{
									out_flag = true;
									break;
								}
							}
							if (nInputWOffset > 0)
							{
								// The kept leading digits of the previous string are put back in
								// front of the dialog result.
								dlgIOG2.m_szOut = szConditionIoNode.Substring(0, nInputWOffset / 4) + dlgIOG2.m_szOut;
							}
							if (!out_flag)
							{
								pNode.IOGroup[nIntemp].IOin = 0;
							}
							pNode.IOGroup[nIntemp].InBitStr = dlgIOG2.m_szOut;
						}
					}
					else if ((moduleInfo.byModuleCategoryCode & PLC_SYS_DPIO_AIOMODULE)
						== PLC_SYS_DPIO_AIOMODULE)
					{
						FormIOGroupAOWEX dlgIOG3 = new FormIOGroupAOWEX(outlen / 16, iGmask, bit);
						dlgIOG3.ShowDialog(this);
						dlgIOG3.Dispose();
						if (dlgIOG3.m_bOK)
						{
							if (nInputWOffset > 0)
							{
								dlgIOG3.m_szOut = szConditionIoNode.Substring(0, nInputWOffset / 4) + dlgIOG3.m_szOut;
							}
							// For the word dialog, a result with no 'f' digit counts as nothing
							// allocated. This relies on lowercase digits.
							if (dlgIOG3.m_szOut.IndexOf('f') == -1)
							{
								pNode.IOGroup[nIntemp].IOin = 0;
							}
							pNode.IOGroup[nIntemp].InBitStr = dlgIOG3.m_szOut;
						}
					}
					else
					{
						condition = false;
						for (l = 0; l < outlen / 16; l++)
						{
							if (bit[l] != 0)
							{
								condition = true;
								break;
							}
						}
						dlgIOG = new FormIOGroupINREF(condition);
						dlgIOG.ShowDialog(this);
						dlgIOG.Dispose();

						if (dlgIOG.m_bOK && dlgIOG.m_bExecute)
						{
							pNode.IOGroup[nIntemp].InBitStr = szConditionIoNode.Substring(0, nInputWOffset / 4) + new string('f', outlen / 4);
						}
						else if (dlgIOG.m_bOK && !dlgIOG.m_bExecute)
						{
							pNode.IOGroup[nIntemp].InBitStr = szConditionIoNode.Substring(0, nInputWOffset / 4) + new string('0', outlen / 4);
						}
					}
					break;
			}

			// After any dialog, the NodeInfo is written back to the configuration node and the
			// input tree is rebuilt.
			deleteIOGroup(ref pNode);
			searchNode(selectNode, cTreeView).Tag = pNode;
			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			treeViewIn.ExpandAll();

		}


		/// <summary>
		/// Outputのボタン
		/// </summary>
		/// <remarks></remarks>
		private void buttonDetail_Click(object sender, EventArgs e)
		{
			TreeNode selectNode = null;
			if (treeViewOut.SelectedNode == null)
			{
				return;
			}

			selectNode = treeViewOut.SelectedNode;

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)selectNode.Tag;
			CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNode.Model);

			// Modules without an I/O group have nothing to edit.
			if (!moduleInfo.bIOgroup)
			{
				return;
			}
			int nIntemp = 0;
			int instance = 0;
			int outlen = 0;
			int nOutputWOffset = 0;

			int level = m_aLevelList[comboBox_level.SelectedIndex];
			// The input length is the offset and the output length is the width. The input
			// allocations of this CPU's entries mark bits as taken.
			getBitLen(selectNode, moduleInfo, ref nOutputWOffset, ref outlen);

			ushort[] iGmask = new ushort[PLC_SYS_TASKNAMEBUFLEN];				// 条件ﾏｽｸ格納用配列
			ushort[] bit = new ushort[PLC_SYS_TASKNAMEBUFLEN];				// 割り付けﾋﾞｯﾄ格納用配列

			if (null != pNode.IOGroup)
			{
				foreach (CconfigFileReader.IOGroup ioGroup in pNode.IOGroup)
				{
					if (ioGroup.CPUNo != m_nCPUNo)
					{
						instance++;
						continue;
					}

					if (ioGroup.IOin != 0)
					{
						string szTemp = ioGroup.InBitStr;
						szTemp = szTemp + new string('0', (4 - szTemp.Length % 4));
						szTemp = szTemp.Substring(nOutputWOffset / 4, szTemp.Length - nOutputWOffset / 4);
						int len = szTemp.Length;
						int loopCnt = 0;
						for (int i = 0; i < len; i += 4)
						{
							iGmask[loopCnt] |= (ushort)Convert.ToUInt16(szTemp.Substring(0, 4), 16);
							loopCnt++;
							szTemp = szTemp.Remove(0, 4);
						}

					}

					if (ioGroup.IOlv == level)
					{
						nIntemp = instance;
						if (ioGroup.IOout != 0)
						{
							string szTemp = ioGroup.OutBitStr;
							szTemp = szTemp + new string('0', (4 - szTemp.Length % 4));
							szTemp = szTemp.Substring(nOutputWOffset / 4, szTemp.Length - nOutputWOffset / 4);
							int len = szTemp.Length;
							int loopCnt = 0;
							for (int i = 0; i < len; i += 4)
							{
								bit[loopCnt] |= (ushort)Convert.ToUInt16(szTemp.Substring(0, 4), 16);
								loopCnt++;
								szTemp = szTemp.Remove(0, 4);
							}

						}
					}

					instance++;

				}

			}

			// Only DIO modules open a dialog. Other module types skip the switch, and their
			// NodeInfo is written back unchanged.
			switch (moduleInfo.nType)
			{
				case (int)CMakeConfigData.TVE_DIO:
					if ((moduleInfo.byModuleCategoryCode & PLC_SYS_DPIO_CHECKIOTYPE) == 0)
					{
						FormIOGroupDOBIT dlgIOG2 = new FormIOGroupDOBIT(outlen, iGmask, bit, m_bSPH3000M);
						dlgIOG2.ShowDialog(this);
						dlgIOG2.Dispose();
						if (dlgIOG2.m_bOK)
						{
							string tmp = dlgIOG2.m_szOut;
							bool out_flag = false;
							for (; !string.IsNullOrEmpty(tmp); tmp = tmp.Remove(0, 1))
							{
								if (Convert.ToUInt16(tmp.Substring(0, 1), 16) != 0)
								{
									out_flag = true;
									break;
								}
							}
							if (!out_flag)
							{
								pNode.IOGroup[nIntemp].IOout = 0;
							}
							if (nOutputWOffset > 0)
							{
								// Unlike the input side, the offset part is refilled with zeros
								// rather than with the previous digits.
								dlgIOG2.m_szOut = new string('0', nOutputWOffset / 4) + dlgIOG2.m_szOut;
							}
							pNode.IOGroup[nIntemp].OutBitStr = dlgIOG2.m_szOut;
						}
					}
					else if ((moduleInfo.byModuleCategoryCode & PLC_SYS_DPIO_AIOMODULE)
						== PLC_SYS_DPIO_AIOMODULE)
					{
						FormIOGroupAOWEX dlgIOG3 = new FormIOGroupAOWEX(outlen / 16, iGmask, bit);
						dlgIOG3.ShowDialog(this);
						dlgIOG3.Dispose();
						if (dlgIOG3.m_bOK)
						{
							if (dlgIOG3.m_szOut.IndexOf('f') == -1)
							{
								pNode.IOGroup[nIntemp].IOout = 0;
							}
							if (nOutputWOffset > 0)
							{
								dlgIOG3.m_szOut = new string('0', nOutputWOffset / 4) + dlgIOG3.m_szOut;
							}
							pNode.IOGroup[nIntemp].OutBitStr = dlgIOG3.m_szOut;
						}
					}
					break;
			}
			deleteIOGroup(ref pNode);
			searchNode(selectNode, cTreeView).Tag = pNode;
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);
			treeViewOut.ExpandAll();
		}



		/// <summary>
		/// 入力を割り付けビットと割り付けビットっでスロット面には足りないビットに０で足して
		/// 足らない部分にｆを足して配置面割り付けビットと足あわせる
		/// 出力は上記の逆
		/// </summary>
		/// <param name="ioGroup"></param>
		/// <param name="mode"></param>
		/// <param name="nIn"></param>
		/// <param name="nOut"></param>
		/// <returns></returns>
		private CconfigFileReader.IOGroup setBit(CconfigFileReader.IOGroup ioGroup,
			int mode,
			int nIn,
			int nOut)
		{
			string szCalcBin = "";
			string szOutCalce = "";
			string szIn = "";
			string szOut = "";

			//単純に入力配置面、出力スロット面の値を取得しただけ
			if (!string.IsNullOrEmpty(ioGroup.InBitStr))
			{
				szIn = ioGroup.InBitStr;
			}

			if (!string.IsNullOrEmpty(ioGroup.OutBitStr))
			{
				szOut = ioGroup.OutBitStr;
			}



			// Input mode with an existing output string: input bit i (for i < nIn) is set where
			// the output bit at the same position is 0, and positions from nIn up are 0. Example:
			// nIn 8, nOut 8 and OutBitStr "0f00" give binary 1111000000000000, which is "f000".
			if (mode == (int)CMakeConfigData.TS_IN)
			{
				if (!string.IsNullOrEmpty(szOut))
				{
					szIn = szIn.Remove(0, nIn / 4);
					szOut = convertHexToBinary(szOut);
					for (int i = 0; i < (nIn + nOut); i++)
					{
						//Inが与えられて0だったら
						if ((i < nIn) && (Convert.ToInt32(szOut.Substring(0, 1), 16) == 0))
						{
							szCalcBin += "1";
						}
						else
						{
							szCalcBin += "0";

						}
						szOut = szOut.Remove(0, 1);
					}
					szCalcBin = convertBinaryToHex(szCalcBin);
				}
				else
				{
					//入力配置面とスロット面のビット数を足した分ビットを立てる。
					for (int i = 0; i < (nIn + nOut); i++)
					{
						//入力配置面であれば
						if (i < nIn)
						{
							szCalcBin += "1";
						}
						//スロット面（ここまでくるとこうなっている）
						else
						{
							szCalcBin += "0";
						}
						szOutCalce += "0";
					}

					szCalcBin = convertBinaryToHex(szCalcBin);
					szOutCalce = convertBinaryToHex(szOutCalce);
				}

				ioGroup.InBitStr = szCalcBin;
				// The other direction's string is filled only when it was empty.
				if (string.IsNullOrEmpty(ioGroup.OutBitStr))
				{
					ioGroup.OutBitStr = szOutCalce;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(szIn))
				{
					// Output mode with an existing input string: output bit i (for i >= nIn) is
					// set where the input bit at i is 0. Example: nIn 8, nOut 8 and InBitStr
					// "ff00" give "00ff".
					szIn = convertHexToBinary(szIn);
					for (int i = 0; i < (nIn + nOut); i++)
					{
						if ((i >= nIn) && (Convert.ToInt32(szIn.Substring(0, 1), 16) == 0))
						{
							szOutCalce += "1";
						}
						else
						{
							szOutCalce += "0";

						}
						szIn = szIn.Remove(0, 1);
					}
					szOutCalce = convertBinaryToHex(szOutCalce);
				}
				else
				{
					// Without an input string, the first nOut bits are set and the string is then
					// reversed, so the set bits end up at the end. Example: nIn 8, nOut 8 give
					// 1111111100000000, reversed, which is "00ff".
					for (int i = 0; i < (nIn + nOut); i++)
					{
						if (i < nOut)
						{
							szOutCalce += "1";
						}
						else
						{
							szOutCalce += "0";
						}
						szCalcBin += "0";
					}
					szOutCalce = Reverse(szOutCalce);
					szCalcBin = convertBinaryToHex(szCalcBin);
					szOutCalce = convertBinaryToHex(szOutCalce);
				}

				ioGroup.OutBitStr = szOutCalce;
				if (string.IsNullOrEmpty(ioGroup.InBitStr))
				{
					ioGroup.InBitStr = szCalcBin;
				}
			}

			// Both strings are left-padded with '0' to a multiple of 4 hex digits. Example: "ff"
			// becomes "00ff".
			if (ioGroup.InBitStr.Length % 4 != 0)
			{
				ioGroup.InBitStr = new string('0', (4 - ioGroup.InBitStr.Length % 4)) + ioGroup.InBitStr;
			}

			if (ioGroup.OutBitStr.Length % 4 != 0)
			{
				ioGroup.OutBitStr = new string('0', (4 - ioGroup.OutBitStr.Length % 4)) + ioGroup.OutBitStr;
			}

			return ioGroup;
		}


		/// <summary>
		/// 使用できる優先度ごとにデフォルトのIOグループを追加する
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="nIn">入力編のビット値</param>
		/// <param name="nOut">出力編のビット値</param>
		/// <returns></returns>

		private void setDefaultIOGroup(TreeNode node, int nIn, int nOut)
		{
			// Appends a zero-filled entry for each enabled level, 1 to 5 and then 0, that the node
			// does not yet have. pNode.IOGroup must not be null, because its Length is read.
			if ((nIn == 0) && (nOut == 0))
			{
				return;
			}

			CconfigFileReader.NodeInfo pNode = (CconfigFileReader.NodeInfo)node.Tag;
			int level;

			//1優先度(標準)設定処理
			if (getEnableTaskLevel(1, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 1);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 1);
					pNode.IOGroup = aIOGroup;
				}
			}

			//2優先度(標準)設定処理
			if (getEnableTaskLevel(2, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 2);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 2);
					pNode.IOGroup = aIOGroup;
				}
			}

			//3優先度(標準)設定処理
			if (getEnableTaskLevel(3, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 3);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 3);
					pNode.IOGroup = aIOGroup;
				}
			}

			//4優先度(標準)設定処理
			if (getEnableTaskLevel(4, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 4);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 4);
					pNode.IOGroup = aIOGroup;
				}
			}
			//5優先度(標準)設定処理
			if (getEnableTaskLevel(5, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 5);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 5);
					pNode.IOGroup = aIOGroup;
				}
			}

			//0優先度(標準)設定処理
			if (getEnableTaskLevel(0, m_nEditEsNo))
			{
				level = getLevelIOGroupID(pNode.IOGroup, 0);
				if (level == -1)
				{
					CconfigFileReader.IOGroup[] aIOGroup;
					aIOGroup = pNode.IOGroup;
					Array.Resize<CconfigFileReader.IOGroup>(ref aIOGroup, pNode.IOGroup.Length + 1);
					aIOGroup[aIOGroup.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 0);
					pNode.IOGroup = aIOGroup;
				}
			}
		}


		private int getLevelIOGroupID(CconfigFileReader.IOGroup[] aIoGroup, int level)
		{
			// Returns the index of the first entry with the given level, whatever its CPU or Es
			// number, or -1 when there is none.
			for (int i = 0; i < aIoGroup.Length; i++)
			{
				if (aIoGroup[i].IOlv == level)
				{
					return i;
				}
			}

			return -1;
		}

		#region データ登録に新規追加する処理
		//データ登録に新規追加する処理
		private CconfigFileReader.IOGroup makeDefaultIOGroupData(int nIn, int nOut, int level)
		{
			// Both strings get (nIn+nOut)/4 zeros, one hex digit per 4 bits. Example: 16 and 8
			// bits give 6 zeros. CPUNo keeps its default value.
			CconfigFileReader.IOGroup tmp = new CconfigFileReader.IOGroup
			{
				IOlv = level,
				IOin = 0,
				IOout = 0,
				InBitStr = new string('0', (nIn + nOut) / 4),
				OutBitStr = new string('0', (nIn + nOut) / 4),
				EsNo = m_nEditEsNo,
			};
			return tmp;
		}

		#endregion データ登録に新規追加する処理
		#region データ登録から削除する処理
		private void deleteIOGroup(ref CconfigFileReader.NodeInfo NodeInfo)
		{
			return;
		}
		#endregion データ登録から削除する処理
		#region 引数の文字列を逆順にして返す処理
		private static string Reverse(string sz)
		{
			// Used by setBit to move the set bits of a fresh output allocation to the end of the
			// string.
			char[] a = sz.ToCharArray();
			Array.Reverse(a);
			return new string(a);
		}
		#endregion 引数の文字列を逆順にして返す処理
		#region .net4.0に対応していなかった処理を補う処理
		/// <summary>
		/// 2進数文字列から16進数文字列に変換
		/// </summary>
		/// <param name="szBinary"></param>
		/// <returns>変換値</returns>
		private string convertBinaryToHex(string szBinary)
		{
			string szHex = "";
			string szTemp = "";
			// Binary digits are taken in chunks of 64 through Int64, each chunk giving 16 hex
			// digits. The last chunk is padded to length/4 digits. Convert.ToString produces
			// lowercase digits. Example: "0000111100000000" is 3840, giving "f00", which is padded
			// to "0f00".
			int nLength = szBinary.Length / 4;

			while (!string.IsNullOrEmpty(szBinary))
			{
				if (szBinary.Length > PLC_SYS_TASKNAMEBUFLEN)
				{
					szTemp = Convert.ToString(Convert.ToInt64(szBinary.Substring(0, PLC_SYS_TASKNAMEBUFLEN), 2), 16);
					szTemp = szTemp.PadLeft(16, '0');
					szHex += szTemp;
					szBinary = szBinary.Remove(0, PLC_SYS_TASKNAMEBUFLEN);
				}
				else
				{
					szTemp = Convert.ToString(Convert.ToInt64(szBinary, 2), 16);
					szTemp = szTemp.PadLeft(szBinary.Length / 4, '0');
					szHex += szTemp;
					szBinary = null;
				}
			}

			return szHex.PadLeft(nLength, '0');

		}

		/// <summary>
		/// 16進数文字列から2進数文字列に変換
		/// </summary>
		/// <param name="szHex"></param>
		/// <returns>変換値</returns>
		private string convertHexToBinary(string szHex)
		{
			string szBinary = "";
			string szTemp = "";
			// The inverse conversion: 16 hex digits at a time become 64 binary digits, and the
			// last part is padded to 4 binary digits per hex digit. Example: "0f00" becomes
			// "0000111100000000".
			int nLength = szHex.Length * 4;
			while (!string.IsNullOrEmpty(szHex))
			{
				if (szHex.Length > 16)
				{
					szTemp = Convert.ToString(Convert.ToInt64(szHex.Substring(0, 16), 16), 2);
					szTemp = szTemp.PadLeft(PLC_SYS_TASKNAMEBUFLEN, '0');
					szBinary += szTemp;
					szHex = szHex.Remove(0, 16);
				}
				else
				{
					szTemp = Convert.ToString(Convert.ToInt64(szHex, 16), 2);
					szTemp = szTemp.PadLeft(szHex.Length * 4, '0');
					szBinary += szTemp;
					szHex = null;
				}
			}

			return szBinary.PadLeft(nLength, '0');
		}
		#endregion

		#region 変数定義を取得する処理SPH3000



		/// <summary>
		/// 指定した優先度とEsNoのﾀｽｸﾚﾍﾞﾙ使用区分を返す
		/// </summary>
		/// <param name="wLvlNmbr">優先度</param>
		/// <param name="nEsNo">EsNo</param>
		/// <returns>結果</returns>

		private bool getEnableTaskLevelSPH3000M(int wLvlNmbr, int nEsNo)
		{
			// The index order is [level, Es column]. The level must be 0 to 5 and the Es column 0
			// or 1.
			return m_bLevelSPH3000M[wLvlNmbr, nEsNo];
		}

		/// <summary>
		/// 指定した優先度のﾀｽｸﾚﾍﾞﾙ使用区分を返す
		/// </summary>
		/// <param name="wLvlNmbr">優先度</param>
		/// <returns>結果</returns>

		private bool getEnableTaskLevel(int wLvlNmbr)
		{
			return m_bLevel[wLvlNmbr];
		}



		private bool getEnableTaskLevel(int wLvlNmbr, int nEsNo)
		{

			// Resource scope (-1) reads the combined table; any other value reads that Es column.
			if (nEsNo == -1)
			{
				return m_bLevel[wLvlNmbr];
			}
			else
			{
				return getEnableTaskLevelSPH3000M(wLvlNmbr, nEsNo);
			}
		}

		/// <summary>
		/// cmbの中身は最終的にこっちで決定する
		/// </summary>


		private bool setSelectLevelComboBox()
		{
			bool ret = true;
			int n3000Mindex;
			string ADDMessage;
			const int GROUP_MAX = 6;
			comboBox_level.Items.Clear();

			// m_aLevelList is filled in step with comboBox_level.Items, so combo index k maps to
			// the task level m_aLevelList[k]. Every handler that reads the level depends on this.
			m_aLevelList = new List<int>();
			//ビット割付マルチタスク機能
			for (n3000Mindex = 0; n3000Mindex < 2; n3000Mindex++)
			{
				for (ushort i = 0; i < GROUP_MAX; i++)
				{
					if (m_bLevelEnable[n3000Mindex, i])
					{
						int nEsnumber;
						// In resource scope, both Es rows are listed, and each item names its own
						// row as the Es number. Otherwise only row 0 is listed, labelled with
						// m_nEditEsNo, and the loop ends after that row.
						if (m_nEditEsNo == -1)
						{
							nEsnumber = n3000Mindex;
						}
						else
						{
							nEsnumber = m_nEditEsNo;
						}

						m_aLevelList.Add(i);

						// Level 0 uses one name format; level i above 0 uses the other with i - 1.
						// Example: with levels 0 and 2 enabled for Es 0, the second item is
						// formatted with (0, 1).
						if (i == 0)
						{
							ADDMessage = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_PLVL_3000M, nEsnumber);
						}
						else
						{
							ADDMessage = String.Format(Properties.Resources.PLC_SYS_IDS_IOGDLG_0LVL_3000M, nEsnumber, (i - 1));
						}

						comboBox_level.Items.Add(ADDMessage);
					}
				}
				if (m_nEditEsNo != -1)
				{
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// ﾀｽｸﾚﾍﾞﾙ使用区分を取得する
		/// </summary>
		/// <returns>取得の成功、失敗(ﾀｽｸ設定をしていない)】</returns>

		private bool getEnableTaskLevel()
		{
			// Copies the per-Es level flags gathered by findTaskLebel into the rows of
			// m_bLevelEnable. Returns true when any level is enabled in row 0 or row 1. The flag
			// tables are only ever set to true, never reset.
			bool ret = false;
			//ﾀｽｸが見つかったか？
			if (findTaskLebel(m_szConfigPath, m_szResName))
			{
				for (ushort i = 0; i < PLC_SYS_1RES_TASKLVLNUM; i++)
				{
					if (m_nEditEsNo == -1)
					{
						m_bLevelEnable[0, i] = getEnableTaskLevelSPH3000M(i, 0);
						m_bLevelEnable[1, i] = getEnableTaskLevelSPH3000M(i, 1);
					}
					else
					{
						m_bLevelEnable[0, i] = getEnableTaskLevelSPH3000M(i, m_nEditEsNo);
					}

					if (m_bLevelEnable[0, i] ||
						m_bLevelEnable[1, i])
					{
						ret = true;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// プロジェクトファイルから、ﾀｽｸﾚﾍﾞﾙの使用区分を取得する
		/// </summary>
		/// <param name="pszPath">資源名取得実行するﾊﾟｽ</param>
		/// <param name="pszResName">資源名を格納する変数</param>
		/// <returns>取得の成功、失敗(ﾀｽｸ設定をしていない)】</returns>
		private bool findTaskLebel(string pszPath, string pszResName)
		{
			// Runs findFirstTaskName for its effect of filling the level tables. The value
			// returned here is true in every case.
			bool ret = true;
			findFirstTaskName(pszPath, pszResName, ref m_szTaskName, PLC_SYS_TASKNAMEBUFLEN);
			return ret;
		}

		/// <summary>
		/// プロジェクトファイルからﾀｽｸﾃﾞｰﾀを取得する
		/// </summary>
		/// <param name="pszPath">資源名取得実行するﾊﾟｽ</param>
		/// <param name="pszResName">資源名</param>
		/// <param name="pszTaskName">ﾀｽｸ名</param>
		/// <returns>取得の成功、失敗(ﾀｽｸ設定をしていない)】</returns>
		private bool getTaskData(string pszPath, string pszResName, string pszTaskName)
		{
			// The file path is built as <path>\R\<resource>\<task>.SET before the file is read.
			if (!makeFNameTaskSet(pszPath, pszResName, pszTaskName, ref m_szFname, _MAX_PATH))
			{
				return false;
			}

			// ﾀｽｸﾃﾞｰﾀを読み込む
			if (!rsd.readTaskFileData(m_szFname))
			{
				// An unreadable task file changes no flag, but still counts as success.
				return true;
			}

			// Task priority 0 to 3 marks level 1 to 4. P, or any other value, marks level 0. Level
			// 5 is marked for every task read. Example: priority 0x02 marks m_bLevel[3],
			// m_bLevel[5] and m_bLevelSPH3000M[3, column].
			switch (rsd.getPriority())
			{
				case byTask_3Level:
					m_bLevel[4] = true;
					m_bLevel[5] = true;

					if (rsd.m_bSPH3000M)
					{
						//3000M
						m_bLevelSPH3000M[4, 1] = true;
					}
					else
					{
						m_bLevelSPH3000M[4, 0] = true;
					}
					break;
				case byTask_2Level:
					m_bLevel[3] = true;
					m_bLevel[5] = true;

					if (rsd.m_bSPH3000M)
					{
						//3000M
						m_bLevelSPH3000M[3, 1] = true;
					}
					else
					{
						m_bLevelSPH3000M[3, 0] = true;
					}
					break;
				case byTask_1Level:
					m_bLevel[2] = true;
					m_bLevel[5] = true;

					if (rsd.m_bSPH3000M)
					{
						//3000M
						m_bLevelSPH3000M[2, 1] = true;
					}
					else
					{
						m_bLevelSPH3000M[2, 0] = true;
					}
					break;
				case byTask_0Level:
					m_bLevel[1] = true;
					m_bLevel[5] = true;

					if (rsd.m_bSPH3000M)
					{
						//3000M
						m_bLevelSPH3000M[1, 1] = true;
					}
					else
					{
						m_bLevelSPH3000M[1, 0] = true;
					}
					break;
				case byTask_PLevel:
				default:
					m_bLevel[0] = true;
					m_bLevel[5] = true;

					if (rsd.m_bSPH3000M)
					{
						//3000M
						m_bLevelSPH3000M[0, 1] = true;
					}
					else
					{
						m_bLevelSPH3000M[0, 0] = true;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// ﾌｧｲﾙ名作成(ﾌﾟﾛﾌｧｲより[資源ｺﾝﾌｨｸﾞ/任意名.SET]作成）
		/// </summary>
		/// <param name="pszPath">絶対ﾊﾟｽ</param>
		/// <param name="pszResName">資源名格納場所</param>
		/// <param name="pszTaskName">ﾀｽｸ名</param>
		/// <param name="pszFName">格納用</param>
		/// <param name="dwSize">格納ｻｲｽﾞ</param>
		/// <returns>true：正常、false：異常</returns>
		private bool makeFNameTaskSet(string pszPath, string pszResName, string pszTaskName, ref string pszFName, UInt64 dwSize)
		{
			bool ret = false;

			// Both the base path and the combined length must stay under dwSize, which is 260
			// here; otherwise pszFName is emptied and false is returned. Example: a 250-character
			// path plus a 15-character name gives 265, which fails.
			if ((UInt64)pszPath.Length < dwSize)
			{
				pszFName = pszPath;

				m_pszFName = String.Format(psFNM_TaskName_D3, pszResName, pszTaskName);
				// 右端に '\' ないので絶対ﾊﾟｽ ﾄﾚﾗｽで確認可

				if (((UInt64)(m_pszFName.Length + pszPath.Length)) < dwSize)
				{
					pszFName = Path.Combine(pszFName, m_pszFName);
					ret = true;
				}
				else
				{
					pszFName = "";
				}
			}
			else
			{
				pszFName = "";
			}
			return ret;

		}

		/// <summary>
		/// ﾌﾙﾊﾟｽで検索し最初のﾀｽｸ名を取得
		/// </summary>
		/// <param name="pszPath"></param>
		/// <param name="pszResName"></param>
		/// <param name="pszTaskName"></param>
		/// <param name="dwBufSize">ﾊﾞｯﾌｧｻｲｽﾞ</param>
		/// <returns>0:見つからない、1：見つかった、-1：ﾊﾞｯﾌｧｽｻｲｽﾞ不足</returns>
		private short findFirstTaskName(string pszPath, string pszResName, ref string pszTaskName, UInt64 dwBufSize)
		{
			short ret = 0;

			m_szWorkBuf = String.Format(psFndDr_TaskPath_D3, pszResName);
			// ﾀｽｸｸﾞﾙｰﾌﾟﾌｧｲﾙのみ(*.set)
			string[] szResName;

			try
			{
				// Any exception from the file search returns 0.
				szResName = Directory.GetFiles(pszPath, m_szWorkBuf);
			}
			catch
			{
				return ret;
			}

			//見つからない場合はここで終了
			if (szResName == null)
			{
				return ret;
			}

			// Every .set file accepted by rsd.chkTaskName is read through getTaskData, so all
			// tasks of the resource add their levels. ret reflects the last accepted file.
			foreach (string fileCheck in szResName)
			{
				//配列に入っている値をよむ
				m_szWorkBuf = fileCheck;


				// ﾏｽｸでｸﾞﾙｰﾌﾟﾌｧｲﾙのみ取得
				if (rsd.chkTaskName(pszResName, ref m_szWorkBuf))
				{
					// 取得成功
					if ((UInt64)(m_szWorkBuf.Length) < dwBufSize)
					{
						// pszTaskName is m_szTaskName passed by reference from findTaskLebel, so
						// the name stored here is the one getTaskData receives below.
						pszTaskName = m_szWorkBuf;
						ret = 1;
					}

					// ﾊﾞｯﾌｧｻｲｽﾞ不足
					else
					{
						// Names of 64 characters or more are not stored and give -1.
						ret = -1;
					}

					if (!getTaskData(pszPath, pszResName, m_szTaskName))
					{
						ret = -1;
					}

				}
			}
			return ret;
		}

		/// <summary>
		/// イベント：レベル選択
		/// </summary>
		/// <remarks>選択したレベルでツリーを作り直す</remarks>

		private void comboBox_level_SelectionChangeCommitted(object sender, EventArgs e)
		{

			//TreeViewに情報を持たせます。
			makeIOGroupTree((int)CMakeConfigData.TS_IN);
			// Rebuilding the trees needs only the level and the CPU number, so it can come before
			// m_nEditEsNo is updated below.
			makeIOGroupTree((int)CMakeConfigData.TS_OUT);

			//レベルが０だったら
			if (m_aLevelList[comboBox_level.SelectedIndex] == 0)
			{
				//標準ボタンを押せるように
				buttonStandard.Enabled = true;
			}
			else
			{
				//標準ボタンを押せないように
				buttonStandard.Enabled = false;
			}

			if (m_nEsNo == -1)
			{
				//資源の場合、選択不可
				int nEditEsNo = 0;
				// The Es number is parsed from the selected item text in the same way as in the
				// constructor.
				if (int.TryParse(comboBox_level.Items[comboBox_level.SelectedIndex].ToString().Substring(2, 1), out nEditEsNo))
				{
					m_nEditEsNo = nEditEsNo;
				}
			}
		}
		#endregion

		private bool isSHP3000(string szModel)
		{
			// The model must be at least as long as the prefix for Substring to succeed. Any model
			// starting with the prefix matches. Example: "NP1PUP" starts with "NP1PU", so it
			// returns true.
			if (psDATAAREA_ENTRY_PROCTYPE_SPH3000.Equals(szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000.Length)))
			{
				return true;
			}
			return false;
		}

		public IOGroupSetting(TreeNode root, string szConfigPath)
		{

			// This constructor does not call InitializeComponent; it only scans nodes. It walks
			// all descendants of root. At the first I/O-group module whose entries exist but have
			// no flag set, it asks the user once, runs setDefIOGroup over the whole list on Yes,
			// and ends the scan whatever the answer. Modules with no entries are passed over.
			List<TreeNode> lNodelist = getAllNode(root);

			m_szConfigPath = szConfigPath;

			//IOグループが何も設定されてなかったら標準設定
			foreach (TreeNode node in lNodelist)
			{
				CconfigFileReader.NodeInfo pNodeInfo = (CconfigFileReader.NodeInfo)node.Tag;

				CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNodeInfo.Model);

				if (moduleInfo.bIOgroup)
				{

					//IOグループに何も入っていなかったら。
					bool bLimitChk = false;
					if (pNodeInfo.IOGroup != null)
					{
						foreach (CconfigFileReader.IOGroup ioGroup in pNodeInfo.IOGroup)
						{
							if (ioGroup.IOin != 0 || ioGroup.IOout != 0)
							{
								bLimitChk = true;
								break;
							}
						}
						if (!bLimitChk)
						{
							DialogResult res = MessageBox.Show(Properties.Resources.PLC_SYS_IDS_MSG_MDLDLG35,
								Properties.Resources.ToolName,
								MessageBoxButtons.YesNo, MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);
							if (res != DialogResult.Yes)
							{
								break;
							}
							setDefIOGroup(lNodelist);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// IOグループが設定されていないNodeに標準のIOグループを設定する
		/// </summary>
		/// <param name="aNodeList"></param>
		private void setDefIOGroup(List<TreeNode> aNodeList)
		{
			CconfigFileReader.NodeInfo pNodeInfo;
			int firstCpuNum = 1;
			TreeNode resNode = null;
			// Picks the resource node with the lowest tag number. The first resource found is
			// taken, and any later one with a smaller number replaces it. firstCpuNum ends up as
			// that number.
			foreach (TreeNode node in aNodeList)
			{
				if (CconfigFileReader.getTagType(node) == (int)CMakeConfigData.TVI_RESOURCE)
				{
					int idx = CconfigFileReader.getTagNo(node);
					if (null == resNode || idx < firstCpuNum)
					{
						resNode = node;
						firstCpuNum = idx;
					}
				}
			}
			// The chosen resource's user name decides whose task files give the levels.
			m_szResName = CconfigFileReader.getTagUserName(resNode);

			getEnableTaskLevel();
			// Nothing is set unless level 0 of Es row 0 is enabled.
			if (!m_bLevelEnable[0, 0])
			{
				return;		//割り込みなくて終了！
			}


			int nIn = 0, nOut = 0, nTmp = 0, nLevelCnt = 0;
			foreach (TreeNode node in aNodeList)
			{
				bool LimitChk = false;
				pNodeInfo = (CconfigFileReader.NodeInfo)node.Tag;
				if (pNodeInfo.IOGroup != null)
				{
					nLevelCnt = 0;
					nTmp = 0;
					// For each node whose entries have no flag set, nTmp becomes the index of its
					// level-0 entry for that CPU, or stays 0 when there is none.
					foreach (CconfigFileReader.IOGroup ioGroup in pNodeInfo.IOGroup)
					{
						if (ioGroup.IOin != 0 || ioGroup.IOout != 0)
						{
							LimitChk = true;
							break;
						}
						else if (ioGroup.CPUNo == firstCpuNum && ioGroup.IOlv == 0)
						{
							nTmp = nLevelCnt;
						}
						nLevelCnt++;
					}
					if (!LimitChk)
					{
						CproductInfoFileReader.SproductModule moduleInfo = CproductInfoFileReader.searchProductModule(pNodeInfo.Model);

						if (moduleInfo.bIOgroup)
						{
							getBitLen(node, moduleInfo, ref nIn, ref nOut);

							// Input is set first, then output from the new input string, so the
							// output takes the bits the input left free. Example: nIn 8, nOut 8,
							// both strings "0000" give InBitStr "ff00" and then OutBitStr "00ff".
							pNodeInfo.IOGroup[nTmp] = setBit(pNodeInfo.IOGroup[nTmp], (int)CMakeConfigData.TS_IN, nIn, nOut);
							pNodeInfo.IOGroup[nTmp] = setBit(pNodeInfo.IOGroup[nTmp], (int)CMakeConfigData.TS_OUT, nIn, nOut);
							// Flags are set only for directions the module actually has bits for.
							if (nIn > 0){
								pNodeInfo.IOGroup[nTmp].IOin = 1;
							}
							if (nOut > 0){
								pNodeInfo.IOGroup[nTmp].IOout = 1;
							}
							node.Tag = pNodeInfo;
						}
					}
				}
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel_upper;
		private System.Windows.Forms.Button buttonInput;
		private System.Windows.Forms.Label labelInput;
		/// <summary>
		/// Enabled only while the selected level is 0. In resource scope with a nonzero CPU number
		/// it starts disabled.
		/// </summary>
		private System.Windows.Forms.Button buttonStandard;
		/// <summary>
		/// Its items are in step with m_aLevelList. Changing the selection rebuilds both trees.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_level;
		private System.Windows.Forms.Label labelLevel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// Source tree of modules that can take an I/O group. Its nodes are clones that share Tag
		/// with the configuration tree.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button buttonInsertIn;
		private System.Windows.Forms.Button buttonInsertOut;
		private System.Windows.Forms.Button buttonRemoveIn;
		private System.Windows.Forms.Button buttonRemoveOut;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonDetail;
		private System.Windows.Forms.Label labelOutput;
		/// <summary>
		/// Holds roots of treeView1 that have an entry flagged for input at the current level and
		/// CPU, pruned down to the flagged nodes.
		/// </summary>
		private System.Windows.Forms.TreeView treeViewIn;
		/// <summary>
		/// Holds roots of treeView1 that have an entry flagged for output at the current level and
		/// CPU, pruned in the same way.
		/// </summary>
		private System.Windows.Forms.TreeView treeViewOut;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		/// <summary>
		/// Its height drives the vertical placement of both button pairs in resizeForm.
		/// </summary>
		private System.Windows.Forms.Panel panel_buttonIn;
		private System.Windows.Forms.Panel panel_buttonOut;
		private System.Windows.Forms.Label labelIOlist;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the tree nodes and NodeInfo objects
			// are left to their owners.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOGroupSetting));
			this.panel_upper = new System.Windows.Forms.Panel();
			this.buttonInput = new System.Windows.Forms.Button();
			this.labelInput = new System.Windows.Forms.Label();
			this.buttonStandard = new System.Windows.Forms.Button();
			this.labelIOlist = new System.Windows.Forms.Label();
			this.comboBox_level = new System.Windows.Forms.ComboBox();
			this.labelLevel = new System.Windows.Forms.Label();
			this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel_buttonIn = new System.Windows.Forms.Panel();
			this.buttonInsertIn = new System.Windows.Forms.Button();
			this.buttonRemoveIn = new System.Windows.Forms.Button();
			this.panel_buttonOut = new System.Windows.Forms.Panel();
			this.buttonInsertOut = new System.Windows.Forms.Button();
			this.buttonRemoveOut = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonDetail = new System.Windows.Forms.Button();
			this.labelOutput = new System.Windows.Forms.Label();
			this.treeViewIn = new System.Windows.Forms.TreeView();
			this.treeViewOut = new System.Windows.Forms.TreeView();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panel_upper.SuspendLayout();
			this.tableLayoutPanelAll.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel_buttonIn.SuspendLayout();
			this.panel_buttonOut.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_upper
			// 
			this.panel_upper.Controls.Add(this.buttonInput);
			this.panel_upper.Controls.Add(this.labelInput);
			this.panel_upper.Controls.Add(this.buttonStandard);
			this.panel_upper.Controls.Add(this.labelIOlist);
			this.panel_upper.Controls.Add(this.comboBox_level);
			this.panel_upper.Controls.Add(this.labelLevel);
			resources.ApplyResources(this.panel_upper, "panel_upper");
			this.panel_upper.Name = "panel_upper";
			// 
			// buttonInput
			// 
			resources.ApplyResources(this.buttonInput, "buttonInput");
			this.buttonInput.Name = "buttonInput";
			this.buttonInput.UseVisualStyleBackColor = true;
			this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
			// 
			// labelInput
			// 
			resources.ApplyResources(this.labelInput, "labelInput");
			this.labelInput.Name = "labelInput";
			// 
			// buttonStandard
			// 
			resources.ApplyResources(this.buttonStandard, "buttonStandard");
			this.buttonStandard.Name = "buttonStandard";
			this.buttonStandard.UseVisualStyleBackColor = true;
			this.buttonStandard.Click += new System.EventHandler(this.buttonStandard_Click);
			// 
			// labelIOlist
			// 
			resources.ApplyResources(this.labelIOlist, "labelIOlist");
			this.labelIOlist.Name = "labelIOlist";
			// 
			// comboBox_level
			// 
			this.comboBox_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_level.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_level, "comboBox_level");
			this.comboBox_level.Name = "comboBox_level";
			this.comboBox_level.SelectionChangeCommitted += new System.EventHandler(this.comboBox_level_SelectionChangeCommitted);
			// 
			// labelLevel
			// 
			resources.ApplyResources(this.labelLevel, "labelLevel");
			this.labelLevel.Name = "labelLevel";
			// 
			// tableLayoutPanelAll
			// 
			resources.ApplyResources(this.tableLayoutPanelAll, "tableLayoutPanelAll");
			this.tableLayoutPanelAll.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanelAll.Controls.Add(this.panel_upper, 0, 0);
			this.tableLayoutPanelAll.Controls.Add(this.buttonCancel, 0, 2);
			this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.treeView1, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.panel_buttonIn, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.panel_buttonOut, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// panel_buttonIn
			// 
			this.panel_buttonIn.Controls.Add(this.buttonInsertIn);
			this.panel_buttonIn.Controls.Add(this.buttonRemoveIn);
			resources.ApplyResources(this.panel_buttonIn, "panel_buttonIn");
			this.panel_buttonIn.Name = "panel_buttonIn";
			// 
			// buttonInsertIn
			// 
			resources.ApplyResources(this.buttonInsertIn, "buttonInsertIn");
			this.buttonInsertIn.Name = "buttonInsertIn";
			this.buttonInsertIn.UseVisualStyleBackColor = true;
			this.buttonInsertIn.Click += new System.EventHandler(this.buttonInsertIn_Click);
			// 
			// buttonRemoveIn
			// 
			resources.ApplyResources(this.buttonRemoveIn, "buttonRemoveIn");
			this.buttonRemoveIn.Name = "buttonRemoveIn";
			this.buttonRemoveIn.UseVisualStyleBackColor = true;
			this.buttonRemoveIn.Click += new System.EventHandler(this.buttonRemoveIn_Click);
			// 
			// panel_buttonOut
			// 
			this.panel_buttonOut.Controls.Add(this.buttonInsertOut);
			this.panel_buttonOut.Controls.Add(this.buttonRemoveOut);
			resources.ApplyResources(this.panel_buttonOut, "panel_buttonOut");
			this.panel_buttonOut.Name = "panel_buttonOut";
			// 
			// buttonInsertOut
			// 
			resources.ApplyResources(this.buttonInsertOut, "buttonInsertOut");
			this.buttonInsertOut.Name = "buttonInsertOut";
			this.buttonInsertOut.UseVisualStyleBackColor = true;
			this.buttonInsertOut.Click += new System.EventHandler(this.buttonInsertOut_Click);
			// 
			// buttonRemoveOut
			// 
			resources.ApplyResources(this.buttonRemoveOut, "buttonRemoveOut");
			this.buttonRemoveOut.Name = "buttonRemoveOut";
			this.buttonRemoveOut.UseVisualStyleBackColor = true;
			this.buttonRemoveOut.Click += new System.EventHandler(this.buttonRemoveOut_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.treeViewIn, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.treeViewOut, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonDetail);
			this.panel2.Controls.Add(this.labelOutput);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// buttonDetail
			// 
			resources.ApplyResources(this.buttonDetail, "buttonDetail");
			this.buttonDetail.Name = "buttonDetail";
			this.buttonDetail.UseVisualStyleBackColor = true;
			this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
			// 
			// labelOutput
			// 
			resources.ApplyResources(this.labelOutput, "labelOutput");
			this.labelOutput.Name = "labelOutput";
			// 
			// treeViewIn
			// 
			resources.ApplyResources(this.treeViewIn, "treeViewIn");
			this.treeViewIn.Name = "treeViewIn";
			// 
			// treeViewOut
			// 
			resources.ApplyResources(this.treeViewOut, "treeViewOut");
			this.treeViewOut.Name = "treeViewOut";
			// 
			// treeView1
			// 
			resources.ApplyResources(this.treeView1, "treeView1");
			this.treeView1.Name = "treeView1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// IOGroupSetting
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelAll);
			this.Name = "IOGroupSetting";
			this.panel_upper.ResumeLayout(false);
			this.panel_upper.PerformLayout();
			this.tableLayoutPanelAll.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panel_buttonIn.ResumeLayout(false);
			this.panel_buttonOut.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
