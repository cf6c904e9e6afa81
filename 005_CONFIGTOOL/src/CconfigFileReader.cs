/*
 * Builds a WinForms TreeView from an XML configuration file and keeps the per-node data that the
 * rest of the tool edits, searches and checks. makeTree picks the starting Node element and reads
 * the form size, ErrorFlag, revision, language and application revision (awRevision). makeRootNode
 * and the recursive makeNode then turn each element into a TreeNode whose Tag holds a NodeInfo
 * built from the XML and the product catalogue (CproductInfoFileReader). The remaining helpers do
 * four jobs: they read and write NodeInfo fields, work out free placement numbers by collecting
 * the numbers already taken (getArrayFullNo) and scanning a range, find slot, IOM, IPU and power
 * nodes by number, and send overlay icons through form1.TreeViewOverlay. The static form1 (set by
 * setForm), node, awRevision, oldErrorNo and form size fields are shared by every instance, and
 * rsd must be loaded for a resource before IOGroup defaults are built per enabled task level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

namespace CONFIGTOOL
{
	//CfileReader継承のlowfileクラス(フォーマット:XML)
	public class CconfigFileReader : CfileReader
	{

		/// <summary>Node types of program trees (beside the module node types of Program.NAType).</summary>
		public enum NODE_TYPE
		{
			TREETYPE_NP_MODULE = 100, TREETYPE_SFC_ACTION = 101, TREETYPE_SFC_TRANSIT = 102,
			TREETYPE_SPECIALPROGRAMFILE = 103, TREETYPE_SPECIALPROGRAMFILE_DIRECT_IPU2 = 104,
		}

		/// <summary>I/O category written to the configuration: 1 is analog (IOcategory).</summary>
		public enum IO_CATEGORY_CAPABILITY { IO_CATEGORY_DIGITAL = 0, IO_CATEGORY_ANALOG = 1 }

		#region 定数

		/// <summary>
		/// リリース用のバージョン情報から抜いたリビジョン番号の配列
		/// </summary>
		const int REVISION_LENGTH = 4;
		#endregion

		#region static メンバー変数
		#region private

		/// <summary>
		/// メインフォーム
		/// </summary>
		private static Form1 form1;

		/// <summary>
		/// 最後に作成したルートノード
		/// </summary>
		private static TreeNode node;

		/// <summary>
		/// 製品情報から取得した標準プロパティ
		/// </summary>
		private static Smodule stModule;

		/// <summary>
		/// 前回の配置番号エラー情報
		/// </summary>
		private static int[,] oldErrorNo;

		/// <summary>
		/// リリース用のバージョン情報一時保存配列
		/// </summary>
		private static ushort[] awRevision = new ushort[REVISION_LENGTH];

		/// <summary>
		/// フォームの縦のサイズ
		/// </summary>
		public static int nFormHeight = -1; //-1は標準値

		/// <summary>
		/// フォームの横のサイズ
		/// </summary>
		public static int nFormWidth = -1; //-1は標準値
		#endregion
		#endregion
		#region public

		/// <summary>
		/// CONFIGTOOLに関するSysDataを読み取る処理を持つクラス
		/// </summary>
		private CreadSysData rsd = new CreadSysData();

		/// <summary>
		/// リソースファイルから読み取った名前を保管する配列
		/// </summary>
		public string[] m_aSzResName { get; set; }
		#endregion

		/// <summary>
		/// 製品情報ファイル読み込みクラス
		/// </summary>
		private static CproductInfoFileReader pfr = new CproductInfoFileReader();

		#region メソッド
		#region publicメソッド

		/// <summary>
		/// form1を持ってくるメソッド
		/// </summary>
		/// <param name="f">form1</param>
		public void setForm(Form1 f)
		{
			// The field is static, so the last call made through any instance wins. The overlay
			// methods and searchTreeNode(int) all dereference form1, so this call has to come
			// before any of them.
			form1 = f;
		}

		/// <summary>
		/// xmlファイルからツリー情報を作り出すメソッド
		/// </summary>
		/// <param name="szFilePath">対象ファイルパス</param>
		/// <param name="nNo">ノード番号</param> 
		/// <param name="nNodeType">ノードタイプ</param>
		/// <param name="treeView">対象ツリー</param>
		/// <returns>成功・失敗</returns>
		public bool makeTree(String szFilePath, int nNo, int nNodeType, TreeView treeView)
		{
			//実行モードが生成系コネクタなら、処理の初めにリソース名をセットしておく
			if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.generator)
			{
				// In generator mode the resource names are read from the configuration directory
				// before parsing starts, so m_aSzResName is filled and rsd already holds the
				// enabled task levels when IOGroup defaults are built later. The 64 is passed as
				// given.
				rsd.m_szConfigPath = Program.AppSetting.ConfigDir;
				rsd.m_szResName = Program.AppSetting.RessourceName;
				rsd.findResName(rsd.m_szConfigPath, 64);
				m_aSzResName = rsd.m_aSzResName;
				rsd.getEnableTaskLevel();
			}

			// Every failure inside this block becomes a message box and a false return: a missing
			// file, malformed XML, a missing required element that surfaces as
			// NullReferenceException, or a value that does not parse. Nothing is rethrown to the
			// caller.
			try
			{
				FileInfo info = new FileInfo(szFilePath);
				XmlDocument doc = loadDocument(info);

				XmlElement root = doc.DocumentElement; ;
				XmlElement nodeLoc = null;
				// A document with no root element is reported through the private
				// NullXmlException, so it gets the same config-file message as other structural
				// errors.
				if (root == null)
				{
					//root nodeは存在しないとき
					throw new NullXmlException();
				}

				//高さ
				if (root.SelectSingleNode("height") != null && !String.IsNullOrEmpty(root.SelectSingleNode("height").InnerText))
				{
					// height and width are optional children of the root. When one is present and
					// not empty, it overwrites the static nFormHeight or nFormWidth that
					// setFormSize reads later. Non-numeric text makes int.Parse throw, which fails
					// the whole load. An absent element leaves the previous value, initially -1,
					// in place.
					nFormHeight = int.Parse(root.SelectSingleNode("height").InnerText);
				}

				//幅
				if (root.SelectSingleNode("width") != null && !String.IsNullOrEmpty(root.SelectSingleNode("width").InnerText))
				{
					nFormWidth = int.Parse(root.SelectSingleNode("width").InnerText);
				}

				//XMLからノードリストを取ってくる
				XmlNodeList nodeList = root.SelectNodes("Node");

				//rootノード
				if ((nNo == -1) && (nNodeType == -1))
				{
					// The element is selected by the two keys. If both are -1, the first top-level
					// Node is taken; with no Node at all the indexer yields null. If only
					// nNodeType is -1, the No child is matched. If only nNo is -1, the Type
					// attribute is matched. Otherwise both must match. When nothing matches,
					// nodeLoc stays null, and the ErrorFlag lookup below throws
					// NullReferenceException, which is reported as a config error.
					nodeLoc = (XmlElement)nodeList[0];
				}
				//指定ノード
				else if (nNodeType == -1)
				{
					//moduleノードの子ノードを探してif文で条件分岐
					foreach (XmlElement nodeTemp in nodeList)
					{
						// The comparison is textual, so a No written as "05" does not match 5.
						// Every top-level Node scanned here needs a No child, or the search throws
						// and the load fails.
						if (nodeTemp.SelectSingleNode("No").InnerText == nNo.ToString())
						{
							nodeLoc = nodeTemp;
							break;
						}
					}
				}
				else if (nNo == -1)
				{
					foreach (XmlElement nodeTemp in nodeList)
					{
						// Type is an attribute of the element, while No is a child element; the
						// combined branch below checks both forms.
						if (nodeTemp.Attributes["Type"].Value == nNodeType.ToString())
						{
							nodeLoc = nodeTemp;
							break;
						}
					}
				}
				else
				{
					foreach (XmlElement nodeTemp in nodeList)
					{
						if ((nodeTemp.SelectSingleNode("No").InnerText == nNo.ToString()) && (nodeTemp.Attributes["Type"].Value == nNodeType.ToString()))
						{
							nodeLoc = nodeTemp;
							break;
						}
					}
				}

				// ErrorFlag is taken from the selected Node element, but FileInfo and the
				// application list are read from the document root.
				XmlNode nodeErrorFlag = nodeLoc.SelectSingleNode("ErrorFlag");//error flag

				XmlNode fileInfo = root.SelectSingleNode("FileInfo");//fileInfo
				//revisionと呼ばれる変数
				String revision = "2";
				//Languageと呼ばれる変数
				String language = "";
				// Gives the default language code from the UI culture: en-US gives "001", and
				// every other culture, ja-JP included, gives "081". A FileInfo/Language element
				// overrides it, and a FileInfo/Revision element overrides the default revision
				// "2".
				if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
				{
					language = "001";
				}
				else if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
				{
					language = "081";
				}
				else
				{
					language = "081";
				}

				if (fileInfo != null)
				{
					//Revision
					XmlNode nodeRev = fileInfo.SelectSingleNode("Revision");
					if (nodeRev != null)
					{
						revision = nodeRev.InnerText;
					}
					//Language
					XmlNode nodeLang = fileInfo.SelectSingleNode("Language");
					if (nodeLang != null)
					{
						language = nodeLang.InnerText;
					}
				}

				byte nErrorFlag = 0;

				/*エラーフラグの確認*/
				if (nodeErrorFlag != null)
				{
					// ErrorFlag must be an integer from 0 to 255. Larger or non-numeric text
					// throws and fails the load, and a missing element leaves the flag at 0.
					nErrorFlag = byte.Parse(nodeErrorFlag.InnerText);
				}
				// The error flag, revision and language are stored in the base reader before the
				// application list is set and read back through getConfXML.
				setSXML(nErrorFlag, revision, language);

				/*バージョン情報取得*/
				if (fileInfo != null)
				{
					// The revision taken next is the Revision attribute of the first
					// MakeAplication child of the stored list, so that element and attribute must
					// be present for the load to succeed.
					setMakeAplicationNodeList(fileInfo.SelectSingleNode("MakeAplicationList"));
				}

				//バージョン情報
				String strRevision = getConfXML().MakeAplicationListNode.SelectNodes("MakeAplication")[0].Attributes["Revision"].Value;
				//リビジョン情報の4桁を配列へ代入する
				String[] strRev1 = strRevision.Split(new Char[2] { '.', '.' });
				//配列(リビジョン情報).長さが4以外場合は何もしない
				if (strRev1.Length == REVISION_LENGTH)
				{
					for (int i = 0; i < strRev1.Length; i++)
					{
						awRevision[i] = ushort.Parse(strRev1[i]);
					}
				}

				//CBIM-CBIMF-CM3Fのノード構造に対応する為、gg-mini.exe使用時は特別対応
				if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.ggmini
					|| Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.gggate
					|| Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.multiple)
				{
					// In ggmini, gggate and multiple modes, every top-level Node becomes its own
					// root and the node chosen above is replaced. All other modes build one root
					// from the selected node.
					foreach (XmlNode nodes in nodeList)
					{
						nodeLoc = (XmlElement)nodes;
						makeRootNode(treeView, nodeLoc);
					}
				}
				else
				{
					makeRootNode(treeView, nodeLoc);
				}
			}
			catch (NullXmlException)
			{
				// Each handler reports and returns false. The finally block still runs afterwards,
				// so any roots already added remain in the TreeView.
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(Properties.Resources.ConfigFile + Properties.Resources.FileNotFound, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (Exception)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				// finally runs on success and on failure alike. Whatever part of the tree was
				// added is expanded according to the IsExpand flags read from the file.
				setNodeExpandForTree(treeView);
			}

			// makeRootNode reports its own failures with a message box, and its bool result does
			// not change this return value.
			return true;
		}

		/// <summary>
		/// xmlファイルからツリー情報を作り出すメソッド
		/// </summary>
		/// <param name="szFilePath">対象ファイルパス</param>
		/// <param name="ulNaNo">ノード番号</param> 
		/// <param name="treeView">対象ツリー</param>
		/// <returns>成功・失敗</returns>
		public bool makeTree(String szFilePath, UInt64 ulNaNo, TreeView treeView)
		{
			//実行モードが生成系コネクタなら、処理の初めにリソース名をセットしておく
			if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.generator)
			{
				// Performs the same generator-mode preparation as the other overload: resource
				// names and enabled task levels are loaded before the file is read.
				rsd.m_szConfigPath = Program.AppSetting.ConfigDir;
				rsd.m_szResName = Program.AppSetting.RessourceName;
				rsd.findResName(rsd.m_szConfigPath, 64);
				m_aSzResName = rsd.m_aSzResName;
				rsd.getEnableTaskLevel();
			}

			try
			{
				FileInfo info = new FileInfo(szFilePath);
				XmlDocument doc = loadDocument(info);

				XmlElement root = doc.DocumentElement; ;
				XmlElement nodeLoc = null;
				if (root == null)
				{
					//root nodeは存在しないとき
					throw new NullXmlException();
				}

				//高さ
				if (root.SelectSingleNode("height") != null && !String.IsNullOrEmpty(root.SelectSingleNode("height").InnerText))
				{
					nFormHeight = int.Parse(root.SelectSingleNode("height").InnerText);
				}

				//幅
				if (root.SelectSingleNode("width") != null && !String.IsNullOrEmpty(root.SelectSingleNode("width").InnerText))
				{
					nFormWidth = int.Parse(root.SelectSingleNode("width").InnerText);
				}

				//XMLからノードリストを取ってくる
				XmlNodeList nodeList = root.SelectNodes("Node");
				//rootノード
				if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.generator)
				{
					// Here the start element comes from the execution mode rather than from caller
					// keys. Generator takes the first Node of type S_BOARD_EXTRA_AIO, cpu takes
					// the first RACK, ggmini takes the first Node of any type, and every other
					// mode takes the NAUNIT whose No equals ulNaNo.
					foreach (XmlElement nodeTemp in nodeList)
					{
						if (nodeTemp.Attributes["Type"].Value == ((int)Program.NAType.S_BOARD_EXTRA_AIO).ToString())
						{
							nodeLoc = nodeTemp;
							break;
						}
					}
				}
				else if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.cpu)
				{
					foreach (XmlElement nodeTemp in nodeList)
					{
						if (nodeTemp.Attributes["Type"].Value == ((int)Program.NAType.RACK).ToString())
						{
							nodeLoc = nodeTemp;
							break;
						}
					}
				}
				else if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.ggmini)
				{
					foreach (XmlElement nodeTemp in nodeList)
					{
						nodeLoc = nodeTemp;
						break;
					}
				}
				else
				{
					foreach (XmlElement nodeTemp in nodeList)
					{
						// ulNaNo is compared as text with the No child, and the Type attribute is
						// checked only after the number matches. With no match, nodeLoc stays null
						// and the ErrorFlag lookup fails the load.
						if ((ulNaNo.ToString() == ((XmlElement)nodeTemp).SelectSingleNode("No").InnerText))
						{
							if (nodeTemp.Attributes["Type"].Value == ((int)Program.NAType.NAUNIT).ToString())
							{
								nodeLoc = nodeTemp;
								break;
							}
						}
					}
				}

				XmlNode nodeErrorFlag = nodeLoc.SelectSingleNode("ErrorFlag");//error flag

				XmlNode fileInfo = root.SelectSingleNode("FileInfo");//fileInfo
				//revisionと呼ばれる変数
				String revision = "2";
				//Languageと呼ばれる変数
				String language = "";
				if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
				{
					language = "001";
				}
				else if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
				{
					language = "081";
				}
				else
				{
					language = "081";
				}

				if (fileInfo != null)
				{
					//Revision
					XmlNode nodeRev = fileInfo.SelectSingleNode("Revision");
					if (nodeRev != null)
					{
						revision = nodeRev.InnerText;
					}
					//Language
					XmlNode nodeLang = fileInfo.SelectSingleNode("Language");
					if (nodeLang != null)
					{
						language = nodeLang.InnerText;
					}
				}

				byte nErrorFlag = 0;

				/*エラーフラグの確認*/
				if (nodeErrorFlag != null)
				{
					nErrorFlag = byte.Parse(nodeErrorFlag.InnerText);
				}
				// Rebuilds the same state as the first overload: the flag, revision and language
				// are stored before the application list is read back.
				setSXML(nErrorFlag, revision, language);

				/*バージョン情報取得*/
				if (fileInfo != null)
				{
					setMakeAplicationNodeList(fileInfo.SelectSingleNode("MakeAplicationList"));
				}

				//バージョン情報
				String strRevision = getConfXML().MakeAplicationListNode.SelectNodes("MakeAplication")[0].Attributes["Revision"].Value;
				//リビジョン情報の4桁を配列へ代入する
				String[] strRev1 = strRevision.Split(new Char[2] { '.', '.' });
				//配列(リビジョン情報).長さが4以外場合は何もしない
				if (strRev1.Length == REVISION_LENGTH)
				{
					for (int i = 0; i < strRev1.Length; i++)
					{
						awRevision[i] = ushort.Parse(strRev1[i]);
					}
				}

				//CBIM-CBIMF-CM3Fのノード構造に対応する為、gg-mini.exe使用時は特別対応
				if (Program.AppSetting.ExecuteMode == (ulong)Program.EXECUTEMODE.ggmini)
				{
					// In this overload only ggmini builds one root per top-level Node. gggate and
					// multiple use the single element chosen above.
					foreach (XmlNode nodes in nodeList)
					{
						nodeLoc = (XmlElement)nodes;
						makeRootNode(treeView, nodeLoc);
					}
				}
				else
				{
					makeRootNode(treeView, nodeLoc);
				}
			}
			catch (NullXmlException)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(Properties.Resources.ConfigFile + Properties.Resources.FileNotFound, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (Exception)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				setNodeExpandForTree(treeView);
			}
			return true;
		}
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// ルートノード作成
		/// </summary>
		/// <param name="treeView">CONFIGTOOL_TreeView</param>
		/// <param name="xmlNode">対象ノード</param>
		/// <returns>xmlファイル読み込み正常第判定</returns>
		private bool makeRootNode(TreeView treeView, XmlElement xmlNode)
		{
			try
			{
				// Builds the top TreeNode from one Node element, attaches it to the TreeView and
				// then builds its whole subtree. The same catalogue entry drives both the text and
				// the tooltip.
				NodeInfo nOdi = new NodeInfo();
				XmlNodeList childList = xmlNode.SelectNodes("Node");
				nOdi = getNodeInfo(nOdi, xmlNode);

				CproductInfoFileReader.SproductModule prInfo = CproductInfoFileReader.searchProductModule(nOdi.Model);

				// The static node field is overwritten on each call, so after a multi-root load it
				// refers to the last root built.
				node = new TreeNode();

				// The text is set from the NodeInfo and catalogue entry before the node joins the
				// TreeView.
				setNodeText(node, prInfo, nOdi);

				treeView.Nodes.Add(node);

				// The image is recomputed from Type and Implement here; it gives the same index
				// that getNodeInfo cached in nOdi.Image.
				node.ImageIndex = getImage(nOdi.Type, nOdi.Implement);
				node.SelectedImageIndex = getImage(nOdi.Type, nOdi.Implement);
				node.Tag = nOdi;

				// setNodeToolTipText reads node.Tag, so it can only run after the Tag assignment
				// above.
				setNodeToolTipText(node, prInfo);

				// The revision fix-up is applied to the root before its children are created, and
				// makeNode applies it to each child in turn.
				adjustmentProperty(node);

				// Each child element goes through makeNode, which recurses to any depth. An
				// exception partway through leaves the nodes already added in the tree and is
				// reported by the handlers below.
				foreach (XmlElement childNodes in childList)
				{
					XmlElement child = childNodes;

					makeNode(child, node);
				}
			}
			catch (NullXmlException)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(Properties.Resources.ConfigFile + Properties.Resources.FileNotFound, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (Exception)
			{
				MessageBox.Show(Properties.Resources.ErrorConfigFileMessage, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				// Expansion is applied to the whole TreeView after each root, so in multi-root
				// loads the earlier roots are visited again.
				setNodeExpandForTree(treeView);
			}
			return true;
		}

		/// <summary>
		/// 属性情報の整理
		/// </summary>
		/// <param name="node">ノード</param>
		private static void adjustmentProperty(TreeNode node)
		{
			//バージョン情報を読み取る
			if (awRevision[0] <= 3 && awRevision[1] <= 6 && awRevision[2] <= 6)
			{
				if (getTagType(node) == (int)Program.NAType.NAUNIT)
				{
					NodeInfo nOdi = (NodeInfo)node.Tag;
					CproductInfoFileReader.searchProductModule(nOdi.Model);
					// For NAUNIT nodes, the first setting on the second property page is forced to
					// "0" when the second setting there is "0", and to "1" otherwise. The node's
					// Property needs at least two pages with two settings each, or the indexing
					// throws into the caller's handler.
					if (nOdi.Property.aTabList[1].aConfList[1].szData == "0")
					{
						nOdi.Property.aTabList[1].aConfList[0].szData = "0";
					}
					else
					{
						nOdi.Property.aTabList[1].aConfList[0].szData = "1";
					}
					// NodeInfo is a reference type, so the change is already visible through the
					// Tag; this line stores the same object again.
					node.Tag = nOdi;

				}
			}
		}

		/// <summary>
		/// 再帰的なXML読み込み処理
		/// </summary>
		/// <param name="xmlNode">xmlNode</param>
		/// <param name="node">node</param>
		private void makeNode(XmlElement xmlNode, TreeNode node)
		{

			// Works depth-first: each element becomes a child TreeNode under node, gets the
			// revision fix-up, and then its own Node children are attached below it in document
			// order.
			TreeNode nodeDetail = makeModuleNode(xmlNode, node);

			adjustmentProperty(nodeDetail);

			XmlNodeList childList = xmlNode.SelectNodes("Node");


			foreach (XmlElement childNodes in childList)
			{
				XmlElement child = (XmlElement)childNodes;
				makeNode(child, nodeDetail);
			}
		}

		/// <summary>
		/// ノード作成
		/// </summary>
		/// <param name="xmlNode">XmlElement型の引数</param>
		/// <param name="node">TreeNode型の引数</param>
		/// <returns></returns>
		private TreeNode makeModuleNode(XmlElement xmlNode, TreeNode node)
		{
			NodeInfo nOdi = new NodeInfo();

			nOdi = getNodeInfo(nOdi, xmlNode);

			CproductInfoFileReader.SproductModule prInfo = CproductInfoFileReader.searchProductModule(nOdi.Model);

			TreeNode nMake;

			// The display depends on the catalogue entry, tested in this order. SIGNAGE_MODULENAME
			// shows the user name. A code name equal to the NotUsed resource marks the node as
			// unplaced. A SLOT node or SIGNAGE_TYPECODE shows the type code. Anything else uses
			// NodeTextFormat with number, user name and type code.
			if (prInfo.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_MODULENAME)
			{
				nMake = new TreeNode(nOdi.UserName);
				nMake.ToolTipText = nOdi.UserName;
			}
			else if (prInfo.szCodeName == Properties.Resources.NotUsed)
			{
				// -1 is the "no number" value: setNodeText shows such a node without a number, and
				// the default branch of getArrayFullNo does not reserve it.
				nOdi.No = -1;
				nMake = new TreeNode(String.Format(Properties.Resources.NodeTextFormat_Slot, nOdi.UserName, nOdi.TypeCode));
				nMake.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, nOdi.Module, nOdi.UserName, nOdi.TypeCode);
			}
			else if (nOdi.Type == (int)Program.NAType.SLOT || prInfo.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_TYPECODE)
			{
				nMake = new TreeNode(nOdi.TypeCode);
				nMake.ToolTipText = String.Format(Properties.Resources.NodeTextFormat_Slot, nOdi.Module, nOdi.TypeCode);
			}
			else
			{
				nMake = new TreeNode(String.Format(Properties.Resources.NodeTextFormat, nOdi.No, nOdi.UserName, nOdi.TypeCode));

				nMake.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, nOdi.Module, nOdi.UserName, nOdi.TypeCode);
			}
			// Child nodes use the image index cached in NodeInfo by getNodeInfo, while
			// makeRootNode recomputes it.
			nMake.ImageIndex = nOdi.Image;
			nMake.SelectedImageIndex = nOdi.Image;
			nMake.Tag = nOdi;
			// The child is attached to the given parent here and returned, so makeNode can hang
			// the grandchildren under it.
			node.Nodes.Add(nMake);

			return nMake;
		}

		/// <summary>
		/// ノードタグに格納する情報をXMLから取得するメソッド（プロパティ情報も含む）
		/// </summary>
		/// <param name="ndi">NodeInfo型(ノード情報)</param>
		/// <param name="xmlNode">xmlElement型(XMLから取り出した生の情報)</param>
		/// <returns>NodeInfo型(ノード情報)</returns>
		private NodeInfo getNodeInfo(NodeInfo ndi, XmlElement xmlNode)
		{
			//Type
			ndi.Type = int.Parse(xmlNode.Attributes["Type"].Value);


			// -----
			//ユーザー名
			if (xmlNode.SelectSingleNode("UserName") != null)
			{
				// The fields are filled in a fixed order: the Type attribute (a required integer),
				// the optional UserName and Module, the required Model, the type code from the
				// catalogue, then No, Implement, properties, image, Expand, Syukutai and IOGroup.
				// A missing optional element keeps the constructor's empty string.
				ndi.UserName = xmlNode.SelectSingleNode("UserName").InnerText;
			}

			//モジュール名
			if (xmlNode.SelectSingleNode("Module") != null)
			{
				ndi.Module = xmlNode.SelectSingleNode("Module").InnerText;
			}

			//製品品型名
			ndi.Model = xmlNode.SelectSingleNode("Model").InnerText;

			//型コード
			ndi.TypeCode = CproductInfoFileReader.searchProductModule(ndi.Model).szTypeCode;
			//No
			if (xmlNode.SelectSingleNode("No") != null)
			{
				// No is optional and defaults to 0 here, not to the constructor's -1. For SLOT
				// nodes it is also copied into SlotNo, which getTagSlotNo returns for every node
				// below that slot.
				ndi.No = int.Parse(xmlNode.SelectSingleNode("No").InnerText);
			}
			else
			{
				ndi.No = 0;
			}

			//ノードタイプはスロット
			if (ndi.Type == (int)Program.NAType.SLOT)
			{
				ndi.SlotNo = ndi.No;
			}

			//Implement
			if (xmlNode.SelectSingleNode("Implement") != null)
			{
				// Implement is true only for a case-insensitive "true". Any other text, or a
				// missing element, gives false and overrides the constructor's true.
				int check = String.Compare(xmlNode.SelectSingleNode("Implement").InnerText, "true", true);
				if (check == 0)
				{
					ndi.Implement = true;
				}
				else
				{
					ndi.Implement = false;
				}
			}
			else
			{
				ndi.Implement = false;
			}


			//プロパティ
			stModule = CproductInfoFileReader.searchProperty(ndi.Model);

			//プロパティが空出ない場合、標準プロパティを設置する
			if (stModule.aTabList != null)
			{
				// Only a model whose catalogue entry has a tab list gets properties. A new Smodule
				// is built from the catalogue entry, and if the element has a Property child,
				// setProperty overlays the saved values. Otherwise the constructor's default
				// Property stays.
				ndi.Property = new CfileReader.Smodule(stModule);
				//XMLにプロパティが存在するかどうかを確認する。
				if (xmlNode.SelectSingleNode("Property") != null)
				{
					ndi.Property = setProperty(xmlNode.SelectSingleNode("Property"), ndi.Property);
				}
			}

			//画像
			ndi.Image = getImage(ndi.Type, ndi.Implement);

			//Expand(唯一boolで返すせいでデータが欠損する。。。)
			if (xmlNode.SelectSingleNode("Expand") != null)
			{
				// IsExpand is written only when Expand exists. Without it the constructor's true
				// stays, so nodes lacking the element open after loading.
				int boo = String.Compare(xmlNode.SelectSingleNode("Expand").InnerText, "true", true);
				if (boo == 0)
				{
					ndi.IsExpand = true;
				}
				else
				{
					ndi.IsExpand = false;
				}
			}

			//Syukutai(ノードが存在する場合はtrue)
			if (xmlNode.SelectSingleNode("Syukutai") != null)
			{
				// Syukutai is a presence flag: any Syukutai element sets true, whatever its text.
				ndi.Syukutai = true;
			}
			else
			{
				ndi.Syukutai = false;
			}
			// -----

			//IOGroup
			XmlNodeList IOGroupNode = xmlNode.SelectNodes("IOGroup");
			// Builds one IOGroup per IOGroup element. TaskLv, In and Out are required integer
			// attributes; InBit and OutBit are optional and stay "" when absent. CPUNo and EsNo
			// are not read from the file and keep the constructor's 0.
			ndi.IOGroup = new IOGroup[IOGroupNode.Count];
			for (int i = 0; i < IOGroupNode.Count; i++)
			{
				ndi.IOGroup[i] = new IOGroup();
				if (IOGroupNode[i] != null)
				{
					ndi.IOGroup[i].IOlv = int.Parse(IOGroupNode[i].Attributes["TaskLv"].Value);
					ndi.IOGroup[i].IOin = int.Parse(IOGroupNode[i].Attributes["In"].Value);
					ndi.IOGroup[i].IOout = int.Parse(IOGroupNode[i].Attributes["Out"].Value);
					if (IOGroupNode[i].Attributes["InBit"] != null)
					{
						ndi.IOGroup[i].InBitStr = IOGroupNode[i].Attributes["InBit"].Value;
					}
					if (IOGroupNode[i].Attributes["OutBit"] != null)
					{
						ndi.IOGroup[i].OutBitStr = IOGroupNode[i].Attributes["OutBit"].Value;
					}
				}
			}


			return ndi;
		}

		private Smodule setProperty(XmlNode node, Smodule stProperty)
		{
			// The saved values are written into a copy made by copySmodule, and that copy is
			// returned as the node's Property.
			Smodule property = copySmodule(stProperty);

			int i = 0;  //ページ
			// Pages and DataConf entries are walked by position: i for the page and j for the
			// entry. The saved value goes to the entry on page i whose nId equals the id
			// attribute, which may be at another position than j.
			foreach (XmlNode pageNode in node.SelectNodes("PageConf"))
			{
				int j = 0; //データ名
				foreach (XmlNode dataNode in pageNode.SelectNodes("DataConf"))
				{
					if (dataNode.Attributes["data"] != null)
					{
						//IDからプロパティ配列番号を取得する
						int nIdx = int.Parse(dataNode.Attributes["id"].Value);
						// The id attribute is required whenever data is present. getIDtoArrayID
						// returns -1 when no entry on page i has that id. The continue below then
						// also skips the j++ and the retouch step, so j stays on the same template
						// entry for the next DataConf.
						nIdx = getIDtoArrayID(nIdx, property.aTabList[i].aConfList);
						if (nIdx == -1)
						{
							continue;
						}

						property.aTabList[i].aConfList[nIdx].szData = dataNode.Attributes["data"].Value;
						//プロパティの選択リストの場合、文字列で保存されていたリストは数値に変える。
						if (property.aTabList[i].aConfList[nIdx].szType == Properties.Resources.Selection && 
							property.aTabList[i].aConfList[nIdx].nSaveType != 1)
						{
							// For selection settings not saved as an index (nSaveType other than
							// 1), the saved text is replaced by its position in aSelectItem. For
							// example, items {"A","B","C"} with saved "B" give "1", and a text not
							// in the list gives "-1".
							property.aTabList[i].aConfList[nIdx].szData = Array.IndexOf(property.aTabList[i].aConfList[nIdx].aSelectItem, property.aTabList[i].aConfList[nIdx].szData).ToString();
						}

						//保存してあるプロパティに現在のプロパティ選択リストの選択数が足りない場合、デフォルトを利用する。
						if (property.aTabList[i].aConfList[nIdx].szType == Properties.Resources.Selection &&
							(property.aTabList[i].aConfList[nIdx].nSelectNum < int.Parse(property.aTabList[i].aConfList[nIdx].szData) ||
							int.Parse(property.aTabList[i].aConfList[nIdx].szData) < 0))
						{
							// A selection index below 0, or greater than nSelectNum, falls back to
							// szDefaultVal. With nSelectNum 3, an index of 4 or -1 is replaced,
							// while 3 is kept because the test is strictly greater. Non-numeric
							// data makes int.Parse throw.
							property.aTabList[i].aConfList[nIdx].szData = property.aTabList[i].aConfList[nIdx].szDefaultVal;
						}
					}
					else
					{
						stProperty.aTabList[i].aConfList[j].szData = "";
					}

					//エリアタイプのプロパティを修正する。
					retouchSpecialDataConfig(ref property.aTabList[i].aConfList[j], property.aTabList[i]);

					// Both counters stop at the template's entry and page counts, so extra
					// DataConf or PageConf elements in the file are ignored.
					j++;
					if (stProperty.aTabList[i].aConfList.Length <= j) break;
				}
				i++;
				if (property.aTabList.Length <= i) break;
			}
			return property;
		}


		/// <summary>
		/// プロパティの名前から対応した数値型で上げるメソッド
		/// ※プロパティ番号
		/// </summary>
		/// <param name="szDataName">プロパティの名前</param>
		/// <param name="aConfData">プロパティ構造体配列</param>
		/// <returns>対応した数値型プロパティ番号</returns>
		public static int getID(String szDataName, SconfData[] aConfData)
		{
			// Linear search by name that returns the nId of the first match. 0 is returned both
			// when nothing matches and when the match's id is 0.
			for (int i = 0; i < aConfData.Length; i++)
			{
				if (aConfData[i].szDataName == szDataName)
				{
					return aConfData[i].nId;
				}
			}
			return 0;
		}

		/// <summary>
		/// プロパティの名前から対応した数値型で上げるメソッド
		/// ※プロパティ配列番号
		/// </summary>
		/// <param name="nIdx">プロパティの名前</param>
		/// <param name="aConfData">プロパティ構造体配列</param>
		/// <returns>対応した数値型プロパティ番号</returns>
		public static int getID(int nIdx, SconfData[] aConfData)
		{
			// Counts how many of the first nIdx entries have bIndicate set. For example, flags
			// {true,false,true,true} with nIdx 3 give 2. nIdx equal to the length counts every
			// entry, and a larger nIdx returns 0.
			int nId = 0;
			if (nIdx > aConfData.Length)
			{
				return 0;
			}
			for (int i = 0; i < nIdx; i++)
			{
				if (aConfData[i].bIndicate)
				{
					nId++;
				}
			}
			return nId;
		}

		/// <summary>
		/// プロパティの名前から対応した数値型で上げるメソッド
		/// ※プロパティ配列番号
		/// </summary>
		/// <param name="szDataName">プロパティ名</param>
		/// <param name="aConfData">プロパティ構造体配列</param>
		/// <returns>対応した数値型プロパティ番号</returns>
		public int getArrayID(String szDataName, SconfData[] aConfData)
		{
			// Returns the array position of the first entry with the given name. A miss also
			// returns 0, the same as a match at the first position.
			for (int i = 0; i < aConfData.Length; i++)
			{
				if (aConfData[i].szDataName == szDataName)
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// IDからプロパティ配列番号を取得するメソッド
		/// </summary>
		/// <param name="nID">プロパティ番号</param>
		/// <param name="aConfData">プロパティ構造体配列</param>
		/// <returns>プロパティ配列番号</returns>
		public int getIDtoArrayID(int nID, SconfData[] aConfData)
		{
			// Unlike getArrayID, a miss returns -1; setProperty relies on this to skip ids that
			// the current template does not have.
			for (int i = 0; i < aConfData.Length; i++)
			{
				if (aConfData[i].nId == nID)
				{
					return i;
				}
			}
			return -1;
		}


		/// <summary>
		/// プロパティのタブID（※タブ名から変更可能）からプロパティタブ配列を
		/// 取得するメソッド
		/// </summary>
		/// <param name="nID">プロパティID</param>
		/// <param name="aTabData">プロパティ構造体配列</param>
		/// <returns>プロパティ配列情報</returns>
		public int getPageIDtoArrayID(int nID, StabData[] aTabData)
		{
			// A null tab list and an unmatched page id both return -1.
			if (aTabData == null)
			{
				return -1;
			}
			for (int i = 0; i < aTabData.Length; i++)
			{
				if (aTabData[i].nId == nID)
				{
					return i;
				}
			}

			return -1;
		}



		/// <summary>
		/// ノードから画像取得メソッド
		/// </summary>
		/// <param name="type">ノードタイプ</param>
		/// <param name="bImplement">実装の有無</param>
		/// <returns>番号</returns>
		public static int getImage(int type, bool bImplement)
		{
			// Maps a node type and its implementation state to an image-list index. Most types
			// have a pair, such as SLOT giving 2 when not implemented and 3 when implemented. Some
			// ignore bImplement, such as RACK giving 19. Any type not listed gives -1.
			switch (type)
			{
			case (int)Program.NAType.NAUNIT:
			case (int)Program.NAType.MODULE_UNIT_NETM:
				if (!bImplement) return 0;
				return 1;
			case (int)Program.NAType.SLOT:
			case (int)Program.NAType.HAZARD_WEAPON:
				if (!bImplement) return 2;
				return 3;
			case (int)Program.NAType.IOM:
			case (int)Program.NAType.IPU:
			case (int)Program.NAType.IPU2:
			case (int)Program.NAType.PSL_B:
				if (!bImplement) return 4;
				return 5;
			case (int)Program.NAType.SERVERMODULE:
			case (int)Program.NAType.POWER_NETWORK:
				if (!bImplement) return 6;
				return 7;
			case (int)Program.NAType.M3150S:
			case (int)Program.NAType.TCPIP:
				if (!bImplement) return 8;
				return 9;
			case (int)Program.NAType.SHAREDMEMORY:
			case (int)Program.NAType.ENSERVER:
			case (int)Program.NAType.REALMEMORY:
			case (int)Program.NAType.SLAVE_PINJACK:
				if (!bImplement) return 14;
				return 15;
			case (int)Program.NAType.POW_B:
			case (int)Program.NAType.MEM_NETM:
				return 16;
			case (int)Program.NAType.POW_B_IOM:
			case (int)Program.NAType.OAIA:
			case (int)Program.NAType.HIC:
				return 17;
			case (int)Program.NAType.S_BOARD_EXTRA_AIO:
				return 18;
			case (int)Program.NAType.RACK:
				return 19;
			case (int)Program.NAType.NEWSERVER:
				return 20;
			case (int)Program.NAType.ENSERVERLOADER:
				if (!bImplement) return 21;
				// For this type the implemented image is 32 rather than the index after 21.
				return 32;
			case (int)Program.NAType.AIP:
			case (int)Program.NAType.DIP:
				if (!bImplement) return 22;
				return 23;
			case (int)Program.NAType.IPU2IOM:
				if (!bImplement) return 24;
				return 25;
			case (int)Program.NAType.IAIO:
				return 26;
			case (int)Program.NAType.PSL_A:
			case (int)Program.NAType.DUALDRIVER_HMR:
			case (int)Program.NAType.UVA:
				if (!bImplement) return 27;
				return 28;
			case (int)Program.NAType.DIP2:
				return 31;
			default:
				return -1;
			}
		}


		/// <summary>
		/// アイコンを重ね合わせるメソッド
		/// </summary>
		/// <param name="type">ノードタイプ</param>
		/// <param name="node">ノード</param>
		public void setIconOverlay(int type, TreeNode node)
		{
			// arr is the argument pair for form1.TreeViewOverlay: element 0 is the node and
			// element 1 is an NAImages overlay index.
			object[] arr = new object[2];
			arr[0] = (object)node;
			Smodule sM;
			switch (type)
			{
			   case (int)Program.NAType.ENSERVERLOADER:
				   if (node.Parent == null)
				   {
					   return;
				   }
				   // A loader whose parent model is exactly "Input terminal" gets NOT_DEFINED, and
				   // one under "Output terminal" gets NOT_DEFINED_UP. A loader under any other
				   // parent, or a root loader, gets no overlay.
				   if (getTagModel(node.Parent) == "Input terminal")
				   {
					   arr[1] = (object)(int)Program.NAImages.NOT_DEFINED;
					   //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
					   form1.TreeViewOverlay(arr);
				   }
				   else if (getTagModel(node.Parent) == "Output terminal")
				   {
					   arr[1] = (object)(int)Program.NAImages.NOT_DEFINED_UP;
					   //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
					   form1.TreeViewOverlay(arr);
				   }
				   break;
			   case (int)Program.NAType.IAIO:
				   sM = getTagProperty(node);
				   // For IAIO, the hardware setting at T_HARDWARE/D_HARDWARE chooses the overlay:
				   // "0" gives NOT_DEFINED and any other value gives NOT_DEFINED_UP. Types not
				   // listed in this switch are left unchanged.
				   if (sM.aTabList[(int)Program.PConf.T_HARDWARE].aConfList[(int)Program.PConf.D_HARDWARE].szData == "0")
				   {
					   arr[1] = (object)(int)Program.NAImages.NOT_DEFINED;
					   //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
					   form1.TreeViewOverlay(arr);
				   }
				   else
				   {
					   arr[1] = (object)(int)Program.NAImages.NOT_DEFINED_UP;
					   //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
					   form1.TreeViewOverlay(arr);
				   }
				   break;
			}
		}


		/// <summary>
		/// タグ情報から番号を取得するメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>-1(エラー)・数値</returns>
		public static int getTagNo(TreeNode node)
		{
			// The Tag accessors share a pattern: a null node gives a default (-1 here), and
			// otherwise the Tag is cast to NodeInfo. A Tag of another type throws
			// InvalidCastException, and a null Tag throws NullReferenceException when the field is
			// read.
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.No;
			}
			return -1;
		}

		/// <summary>
		/// ノードからユーザ名を取得するメソッド
		/// ノードが存在しないとき
		/// nullを戻す。
		/// </summary>
		/// <param name="node">ツリービューで選ばれたノード</param>
		/// <returns>ユーザー名</returns>
		public static String getTagUserName(TreeNode node)
		{
			// A null node gives null rather than an empty string.
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.UserName;
			}
			return null;
		}

		/// <summary>
		/// タグ情報にユーザー名をセットするメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="szUserName">ユーザー名</param>
		public static void setTagUserName(TreeNode node, String szUserName)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				// NodeInfo is a reference type, so the change reaches the Tag without
				// reassignment. The node's displayed text is not refreshed here; setNodeText does
				// that.
				ndi = (NodeInfo)node.Tag;
				ndi.UserName = szUserName;
			}
		}

		/// <summary>
		/// ノードからモジュール名名を取得するメソッド
		/// ノードが存在しないとき
		/// nullを戻す。
		/// </summary>
		/// <param name="node">ツリービューで選ばれたノード</param>
		/// <returns>モジュール名</returns>
		public static String getTagModule(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.Module;
			}
			return null;
		}

		/// <summary>
		/// ノードからノードタイプを取得するメソッド
		/// ノードが存在しないとき
		/// エラーである0を戻す。
		/// </summary>
		/// <param name="node">ツリービューで選ばれたノード</param>
		/// <returns>ノードタイプ</returns>
		public static int getTagType(TreeNode node)
		{
			// A null node gives 0, so a caller comparing the result with a real type code gets a
			// mismatch.
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.Type;
			}
			return 0;
		}

		/// <summary>
		/// ノードから品型名を取得するメソッド
		/// ノードが存在しないとき
		/// nullを戻す。
		/// </summary>
		/// <param name="node">ツリービューで選ばれたノード</param>
		/// <returns>品型名</returns>
		public static String getTagModel(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.Model;
			}
			return null;
		}

		/// <summary>
		/// ノードから型コードを取得するメソッド
		/// ノード情報がない場合nullを戻す。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns></returns>
		public static String getTagTypeCode(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				return ndi.TypeCode;
			}
			return null;
		}

		/// <summary>
		/// タグ情報からスロット番号を取得するメソッド
		/// ノードが存在しない場合
		/// 0を戻す。
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public static int getTagSlotNo(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
            if (node != null)
            {
                // Walks up from node, itself included, to the nearest SLOT or PSL_B. For example,
                // a module two levels below slot 2 returns that slot's SlotNo. If the root is
                // reached without finding either, the root's own SlotNo is returned.
                int type = getTagType(node);
                while (type != (int)Program.NAType.SLOT && type != (int)Program.NAType.PSL_B)
                {
                    if (node.Parent == null)
                    {
                        break;
                    }
                    node = node.Parent;
                    type = getTagType(node);
                }

				//PSL-Bの場合は、1を返す
				if (type == (int)Program.NAType.PSL_B)
				{
					// Any node at or below a PSL_B reports slot 1, whatever SlotNo that node
					// holds.
					return 1;
				}

                ndi = (NodeInfo)node.Tag;
                return ndi.SlotNo;
            }
            return 0;
		}

		/// <summary>
		/// タグ情報にスロット番号をセットするメソッド
		/// ノードが存在しない場合
		/// 動作終了
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="nSlotNo">スロット番号</param>
		public static void setTagSlotNo(TreeNode node, int nSlotNo)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				ndi.SlotNo = nSlotNo;
			}
		}

		/// <summary>
		/// ノードからプロパティ情報を取得するメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>プロパティー構造体配列</returns>
		public static Smodule getTagProperty(TreeNode node)
		{
			// Unlike the other accessors there is no null check, so a null node throws.
			NodeInfo ndi = (NodeInfo)node.Tag;
			return ndi.Property;
		}

		/// <summary>
		/// プロパティ情報を取得するメソッド
		/// ノードのタグ情報に"Property"が存在しない場合
		/// エラーである""戻す
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>プロパティ情報</returns>
		public static String getPropertyStr(TreeNode node)
		{
			NodeInfo ndi = (NodeInfo)node.Tag;
			// Joins every setting value in page order, then entry order, each one quoted and
			// followed by a comma. For example, values 1 and ABC give "1","ABC", with a trailing
			// comma. Values are not escaped. A node without a tab list gives "".
			String szStr = "";
			if (ndi.Property.aTabList == null)
			{
				return szStr;
			}
			for (int i = 0; i < ndi.Property.aTabList.Length; i++)
			{
				for (int j = 0; j < ndi.Property.aTabList[i].aConfList.Length; j++)
				{

					szStr += "\"" + ndi.Property.aTabList[i].aConfList[j].szData + "\",";

				}
			}
			return szStr;
		}

		/// <summary>
		/// タグ情報に番号をセットするメソッド
		/// ノードが存在しない場合動作終了
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="no">登録番号情報</param>
		public static void setTagNo(TreeNode node, int no)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				ndi.No = no;
				// The Tag is stored again after the change; since NodeInfo is a reference type,
				// this is the same object.
				node.Tag = ndi;
			}
		}

		/// <summary>
		/// ノードの実装状態を更新するメソッド
		/// ノードが存在しない場合、動作終了
		/// </summary>
		/// <param name="node">対象ノード</param>
		public static void setImplement(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();

			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				// Toggles the state without consulting the catalogue's bImplementable, unlike the
				// overload below, and then refreshes both image indexes so the icon matches.
				ndi.Implement = !ndi.Implement;
				ndi.Image = getImage(ndi.Type, ndi.Implement);
				node.ImageIndex = ndi.Image;
				node.SelectedImageIndex = ndi.Image;
			}
		}

		/// <summary>
		/// ノードの実装状態を更新するメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="bImplement">実装・未実装情報</param>
		public static void setImplement(TreeNode node, bool bImplement)
		{
			if (node != null)
			{
				NodeInfo ndi = (NodeInfo)node.Tag;
				bool bImplementable;
				CproductInfoFileReader.SproductModule prInfo = CproductInfoFileReader.searchProductModule(ndi.Model);
				bImplementable = prInfo.bImplementable;

				// Setting false is always allowed. Setting true happens only when the catalogue
				// marks the model implementable; otherwise the call changes nothing.
				if ((bImplementable) || (!bImplement))
				{
					ndi.Implement = bImplement;
					ndi.Image = getImage(ndi.Type, ndi.Implement);
					node.ImageIndex = ndi.Image;
					node.SelectedImageIndex = ndi.Image;
				}
			}
		}

		/// <summary>
		/// ノードから実装情報を取得する
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>実装・未実装情報</returns>
		public static bool getImplement(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				// A null node reports false.
				return ndi.Implement;
			}
			return false;
		}

		/// <summary>
		/// 展開・未展開情報を取得する
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <returns>展開・未展開状態</returns>
		public static bool getIsExpand(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				// A null node reports false, so setNodeExpandForTreeRecursive leaves it closed.
				return ndi.IsExpand;
			}
			return false;
		}

		/// <summary>
		/// 指定モジュールの展開・未展開を更新する。
		/// </summary>
		/// <param name="node">対象ノード</param>
		public static void setIsExpand(TreeNode node)
		{
			NodeInfo ndi = new NodeInfo();
			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				// Copies the live TreeView state into NodeInfo, the reverse of what
				// setNodeExpandForTreeRecursive does when loading.
				ndi.IsExpand = node.IsExpanded;
				node.Tag = ndi;
			}
		}

		/// <summary>
		/// ノード番号を格納しているノードを探索し、一番後に配置してある番号を返すメソッド
		/// </summary>
		/// <param name="node">ノード番号を格納しているノードを探索する親ノード</param>
		/// <returns>ノード番号・エラー時-1</returns>
		public static int getLastNodeNo(TreeNode node)
		{
			// A node with a parent reads the number of its own last child; a root reads its own
			// number. A non-root node with no children has a null LastNode, so getTagNo returns
			// -1.
			if (node.Parent != null)
			{
				node = node.LastNode;
			}
			return getTagNo(node);
		}

		/// <summary>
		/// 任意のノードノ子ノードから空いている番号を探すメソッド
		/// </summary>
		/// <param name="pNode">検索対象の親ノード</param>
		/// <returns>空番号</returns>
		public static int searchEmptyNo(TreeNode pNode)
		{
			// Assumes the children are ordered by number starting at 0, and returns the first
			// position whose number differs from its index. For example, numbers 0, 1, 3 give 2.
			// Numbers 0, 1, 2 also give 2, the last index. With no children the result is -1.
			int nEmptyNo = -1;

			foreach (TreeNode node in pNode.Nodes)
			{
				nEmptyNo++;
				if (nEmptyNo != getTagNo(node))
				{
					return nEmptyNo;
				}
			}
			return nEmptyNo;
		}

		/// <summary>
		/// No.が重複していないかどうかのチェックを行うメソッド
		/// </summary>
		/// <param name="pNode">親ノード</param>
		/// <param name="nSetNo">検査対象ノード</param>
		/// <returns>判定結果（True：被りなし/False：被りあり）</returns>
		public static bool isNotDuplicateNo(TreeNode pNode, int nSetNo)
		{
			if (pNode.Nodes.Count == 0)
			{
				return true;
			}

			// Collects the numbers of all children. A number counts as a duplicate only if it
			// occurs at least twice, so a single occurrence, such as the node's own number,
			// passes. For example, with {0,2,2} the check gives false for 2 and true for 0.
			int[] nNumbers = new int[pNode.Nodes.Count];

			for (int i = 0; i < nNumbers.Length; i++)
			{
				nNumbers[i] = getTagNo(pNode.Nodes[i]);
			}

			//先頭位置と終端位置が一致しない場合は、
			//対象値が同一要素内に存在するため、被りありと判定
			if (Array.IndexOf(nNumbers, nSetNo) != -1 && Array.IndexOf(nNumbers, nSetNo) != Array.LastIndexOf(nNumbers, nSetNo))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 任意のノードに新しい型コード情報を更新させるメソッド
		///（プロパティも新型コードに従って変更する）
		/// </summary>
		/// <param name="node">任意のノード</param>
		/// <param name="newModule">新型コード情報</param>
		/// <param name="newProperty">新型コードから取得したプロパティ情報</param>
		public static void setNewModel(TreeNode node, CproductInfoFileReader.SproductModule newModule, Smodule newProperty)
		{
			NodeInfo ndi = new NodeInfo();

			if (node != null)
			{
				ndi = (NodeInfo)node.Tag;
				// Model and type code change first. If either the old or the new property set has
				// no tab list, the new set is taken as it is, with no values carried over.
				ndi.Model = newModule.szModel;
				ndi.TypeCode = newModule.szTypeCode;

				//タグ情報内部の既存プロパティ
				Smodule obList = ndi.Property; //旧設定情報

                if (newProperty.aTabList == null || obList.aTabList == null)
				{
					ndi.Property = newProperty;
					return;
				}

				//旧設定情報のページ数
				for (int i = 0; i < obList.aTabList.Length; i++)
				{
					//旧設定情報のページ内のデータノードの数
					for (int j = 0; j < obList.aTabList[i].aConfList.Length; j++)
					{
						// For each old setting, the first new setting with the same szDataName, on
						// any page, takes over the old value, unless it is not editable. bDone
						// stops the page loop once a name has been matched.
						bool bDone = false;
						//新規情報のページ数
						for (int k = 0; k < newProperty.aTabList.Length; k++)
						{
							//新規情報のページ内のデータノードの数
							for (int l = 0; l < newProperty.aTabList[k].aConfList.Length; l++)
							{
								//属性名が一致した場合プロパティ情報を更新する
								if (obList.aTabList[i].aConfList[j].szDataName == newProperty.aTabList[k].aConfList[l].szDataName)
								{
									bDone = true;
									if (newProperty.aTabList[k].aConfList[l].bEditable == false)
									{
										break;
									}

									//新規ｺｰﾄﾞからもコピーしてくる場合
									if (newProperty.aTabList[k].aConfList[l].szType == Properties.Resources.Selection)
									{
										int nNewSelect;
										if (!int.TryParse(obList.aTabList[i].aConfList[j].szData, out nNewSelect))
										{
											break;
										}
										// Selection values are carried by item text, not by index.
										// If old index 2 points at "X", the new value is the index
										// of "X" in the new list. The value is dropped when "X" is
										// missing there, or when the old value is not a number.
										if (Array.IndexOf(newProperty.aTabList[k].aConfList[l].aSelectItem, obList.aTabList[i].aConfList[j].aSelectItem[nNewSelect]) == -1)
										{
											break;
										}

										newProperty.aTabList[k].aConfList[l].szData = Array.IndexOf(newProperty.aTabList[k].aConfList[l].aSelectItem, obList.aTabList[i].aConfList[j].aSelectItem[nNewSelect]).ToString();
										break;
									}

									newProperty.aTabList[k].aConfList[l].szData = obList.aTabList[i].aConfList[j].szData;
									break;
								}
							}
							if (bDone)
							{
								break;
							}
						}
					}
				}
				// newProperty, holding the values copied above, becomes the node's Property.
				ndi.Property = newProperty;
			}
		}

		public static void setIOGroupDefault(TreeNode node)
		{
			if (node != null)
			{
				// The node's IOGroup list is replaced by the catalogue's groups for its model, or
				// set to null when the catalogue has none.
				CproductInfoFileReader.SproductModule pm = CproductInfoFileReader.searchProductModule(getTagModel(node));
				NodeInfo ndi = (NodeInfo)node.Tag;
				if (pm.aIoGroup != null)
				{
					ndi.IOGroup  = new IOGroup[pm.aIoGroup.Length];
					// The node gets its own copies of the product's groups, so changes to these
					// groups do not reach the product data.
					for (int i = 0; i < pm.aIoGroup.Length; i++)
					{
						ndi.IOGroup[i] = new IOGroup { IOin = pm.aIoGroup[i].IOin, IOout = pm.aIoGroup[i].IOout, IOlv = pm.aIoGroup[i].IOlv, InBitStr = pm.aIoGroup[i].InBitStr, OutBitStr = pm.aIoGroup[i].OutBitStr, EsNo = pm.aIoGroup[i].EsNo, CPUNo = pm.aIoGroup[i].CPUNo };
					}
				}
				else
				{
					ndi.IOGroup = null;
				}
			}
		}

		public void setNoRetryPD(TreeNode node)
		{

			// Works out a node's placement number again after it has moved under a new parent.
			// Nothing happens for a root, and nothing happens unless the node or its parent is
			// MODULE_UNIT_NETM or the parent's catalogue sort is terminal, term_option or
			// option24.
			if (node.Parent == null)
			{
				return;
			}

			//リトライ対象のノード情報を取得
			TreeNode pNode = node.Parent;
			int nType = getTagType(node);
			int pType = getTagType(pNode);
			CproductInfoFileReader.SproductModule data = CproductInfoFileReader.searchProductModule(getTagModel(pNode));
			int nSort = data.nSort;

			//接続不可能モジュール上の配置以外
			if ((nType != (int)Program.NAType.MODULE_UNIT_NETM) &&
				(pType != (int)Program.NAType.MODULE_UNIT_NETM) &&
				(nSort != (int)Program.XMLSORT.SRT_terminal) &&
				(nSort != (int)Program.XMLSORT.SRT_term_option) &&
				(nSort != (int)Program.XMLSORT.SRT_option24))
			{
				return;
			}
			int nNo = getTagNo(node);

			if (nType == (int)Program.NAType.MODULE_UNIT_NETM)
			{
				// MODULE_UNIT_NETM nodes keep their number. Slot 1 or 2 combined with number 0 or
				// 1 picks one of four Line resources as the user name; any other combination keeps
				// the name. The tooltip and text are then refreshed.
				if ((getTagSlotNo(pNode) == 1) && (nNo == 0))
				{
					setTagUserName(node, Properties.Resources.Line0);
				}
				else if ((getTagSlotNo(pNode) == 1) && (nNo == 1))
				{
					setTagUserName(node, Properties.Resources.Line1);
				}
				else if ((getTagSlotNo(pNode) == 2) && (nNo == 0))
				{
					setTagUserName(node, Properties.Resources.Line2);
				}
				else if ((getTagSlotNo(pNode) == 2) && (nNo == 1))
				{
					setTagUserName(node, Properties.Resources.Line3);
				}

				NodeInfo ndi = (NodeInfo)node.Tag;

				//ツールチップ
				node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, ndi.Module, ndi.UserName, ndi.TypeCode);

				//ノードの再描画
				setNodeText(nNo, node);
				return;
			}
			else if (pType == (int)Program.NAType.MODULE_UNIT_NETM)
			{
				// Children of a MODULE_UNIT_NETM parent are moved in steps of 32 into the parent's
				// child range. For example, with a range of 32 to 63, number 5 becomes 37 and
				// number 70 becomes 38.
				int nchildMIN = CproductInfoFileReader.getChildNoMin(pNode, data);
				int nchildMAX = CproductInfoFileReader.getChildNoMax(pNode, data);

				if (nNo < nchildMIN)
				{
					for (; nNo < nchildMIN; nNo += 32) ;//do nothing
				}
				else if (nNo > nchildMAX)
				{
					for (; nNo > nchildMAX; nNo -= 32) ;//do nothing
				}
			}
			else if (nSort == (int)Program.XMLSORT.SRT_option24)
			{
				// option24 parents number their children by position among siblings, starting at
				// 0.
				nNo = node.Index;
			}
			else if ((nSort == (int)Program.XMLSORT.SRT_terminal) || (nSort == (int)Program.XMLSORT.SRT_term_option))
			{
				// Terminal parents number their children consecutively. The first child takes the
				// parent's own number, and each later child takes the previous sibling's number
				// plus 1; for example, a parent numbered 4 gives 4, 5 and 6.
				if (node.PrevNode == null)
				{
					nNo = getTagNo(pNode);
				}
				else
				{
					nNo = getTagNo(node.PrevNode) + 1;
				}
			}

			//ノードの再描画
			setTagNo(node, nNo);
			// The number is stored before the redraw, and setNodeText shows it according to the
			// node type.
			setNodeText(nNo, node);
		}

		/// <summary>
		/// 再配置メソッド（引数有りバージョン）
		/// </summary>
		/// <param name="node">再配置対象ノード</param>
		/// <param name="pNode">再配置対象ノードの親ノード</param>
		/// <param name="pData">親ノードの製品情報</param>
		public void setNoRetry(TreeNode node, TreeNode pNode, CproductInfoFileReader.SproductModule pData)
		{
			if (node.Parent == null)
			{
				return;
			}

			//リトライ対象のノード情報を取得
			int nType = getTagType(node);
			// Follows the same rules as setNoRetryPD. The difference is that the parent's type and
			// sort come from pData supplied by the caller, so loopSetNoRetry looks up the parent
			// once for all of its children.
			int pType = pData.nType;
			int nSort = pData.nSort;

			if ((nType != (int)Program.NAType.MODULE_UNIT_NETM)
				&& (pType != (int)Program.NAType.MODULE_UNIT_NETM)
				&& (nSort != (int)Program.XMLSORT.SRT_terminal)
				&& (nSort != (int)Program.XMLSORT.SRT_term_option)
				&& (nSort != (int)Program.XMLSORT.SRT_option24))
			{
				return;
			}
			int nNo = getTagNo(node);

			if (nType == (int)Program.NAType.MODULE_UNIT_NETM)
			{
				if ((getTagSlotNo(pNode) == 1) && (nNo == 0))
				{
					setTagUserName(node, Properties.Resources.Line0);
				}
				else if ((getTagSlotNo(pNode) == 1) && (nNo == 1))
				{
					setTagUserName(node, Properties.Resources.Line1);
				}
				else if ((getTagSlotNo(pNode) == 2) && (nNo == 0))
				{
					setTagUserName(node, Properties.Resources.Line2);
				}
				else if ((getTagSlotNo(pNode) == 2) && (nNo == 1))
				{
					setTagUserName(node, Properties.Resources.Line3);
				}

				NodeInfo ndi = (NodeInfo)node.Tag;

				//ツールチップ
				node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, ndi.Module, ndi.UserName, ndi.TypeCode);

				//ノードの再描画
				setNodeText(nNo, node);
				return;
			}
			else if (pType == (int)Program.NAType.MODULE_UNIT_NETM)
			{
				int nchildMIN = CproductInfoFileReader.getChildNoMin(pNode, pData);
				int nchildMAX = CproductInfoFileReader.getChildNoMax(pNode, pData);

				if (nNo < nchildMIN)
				{
					for (; nNo < nchildMIN; nNo += 32) ;//do nothing
				}
				else if (nNo > nchildMAX)
				{
					for (; nNo > nchildMAX; nNo -= 32) ;//do nothing
				}
			}
			else if (nSort == (int)Program.XMLSORT.SRT_option24)
			{
				nNo = node.Index;
			}
			else if ((nSort == (int)Program.XMLSORT.SRT_terminal) || (nSort == (int)Program.XMLSORT.SRT_term_option))
			{
				if (node.PrevNode == null)
				{
					nNo = getTagNo(pNode);
				}
				else
				{
					nNo = getTagNo(node.PrevNode) + 1;
				}
			}

			//ノードの再描画
			setTagNo(node, nNo);
			setNodeText(nNo, node);
		}

		/// <summary>
		/// 配置ずれ（ノードの一致していないずれ）を修正する
		/// </summary>
		/// <param name="node">親ノード</param>
		public void loopSetNoRetry(TreeNode node)
		{
			if (node.Nodes != null)
			{
				// Processes the subtree in pre-order: each child is renumbered with its parent's
				// catalogue data before its own children are visited. Terminal numbering reads
				// PrevNode, and siblings are handled in order, so each one sees its predecessor's
				// new number.
				CproductInfoFileReader.SproductModule data = CproductInfoFileReader.searchProductModule(getTagModel(node));
				//メソッド内ループ
				foreach (TreeNode cNode in node.Nodes)
				{
					setNoRetry(cNode, node, data);
					loopSetNoRetry(cNode);
				}
			}
		}

		/// <summary>
		/// 兄弟ノードの配置情報が被るかどうか
		/// </summary>
		/// <param name="node">確認対象の子ﾉｰﾄﾞ</param>
		/// <param name="nNewNo">新規の配置情報</param>
		public static bool isEmptySibilingNo(TreeNode node, int nNewNo)
		{
			//ルード肯定
			if (node.Parent == null)
			{
				return true;
			}

			//重複を調べるために、兄弟ノードの配置情報の
			//取得・絞り込み・配列格納する
			ArrayList nodeNoList = new ArrayList();

			int nSiblingMax = CproductInfoFileReader.getChildNoMax(node.Parent);
			int nSiblingMin = CproductInfoFileReader.getChildNoMin(node.Parent);

			// The result is true when nNewNo is not among the numbers getArrayFullNo collects for
			// the parent. A root always passes.
			nodeNoList = getArrayFullNo(node.Parent);

			//指定の番号はすでに配置済みかどうかを検査
			if (nodeNoList.Contains(nNewNo))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 自分の子ノードに被るかどうか
		/// </summary>
		/// <param name="pnode">確認対象の親ﾉｰﾄﾞ</param>
		/// <param name="nNewNo">新規の配置情報</param>
		public static bool isEmptyChildNo(TreeNode pnode, int nNewNo, CproductInfoFileReader.SproductModule data)
		{
			//重複を調べるために、兄弟ノードの配置情報の
			//取得・絞り込み・配列格納する
			ArrayList nodeNoList = new ArrayList();

			// The number is checked against what getArrayFullNo(pnode, data) collects for pnode;
			// the result is true when it is not found.
			nodeNoList = getArrayFullNo(pnode, data);

			//指定の番号はすでに配置済みかどうかを検査
			if (nodeNoList.Contains(nNewNo))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 自分の子ノードに被るかどうか
		/// </summary>
		/// <param name="node">確認対象の子ﾉｰﾄﾞ</param>
		/// <param name="nNewNo">新規の配置情報</param>
		public static bool isEmptyChildNo(TreeNode node, int nNewNo)
		{
			//ルート肯定
			if (node.Parent == null)
			{
				return true;
			}

			//重複を調べるために、兄弟ノードの配置情報の
			//取得・絞り込み・配列格納する
			ArrayList nodeNoList = new ArrayList();

			// The number is checked against the numbers collected with node itself as the parent.
			nodeNoList = getArrayFullNo(node);

			//指定の番号はすでに配置済みかどうかを検査
			if (nodeNoList.Contains(nNewNo))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 次に兄弟に被らない番号を取得する
		/// </summary>
		/// <param name="node">対象の子ノード</param>
		/// <returns>番号</returns>
		public static int getNextSibilingNo(TreeNode node)
		{

			//ルート肯定
			if (node.Parent == null)
			{
				return -1;
			}

			ArrayList nodeNoList = new ArrayList();

			//兄弟ノードの番号の最大値と最小値を取得する
			int nSiblingMax = CproductInfoFileReader.getChildNoMax(node.Parent);
			// Returns the lowest number in the parent's catalogue child range that is not yet
			// taken. For example, a range of 0 to 3 with 0 and 1 taken gives 2. A full range, or a
			// root, gives -1.
			int nSiblingMin = CproductInfoFileReader.getChildNoMin(node.Parent);

			//番号情報群をnodeNoListに取得する
			nodeNoList = getArrayFullNo(node.Parent);

			//最大値と最小値の範囲で存在しない番号を指定する
			for (int i = nSiblingMin; i <= nSiblingMax; i++)
			{
				if (!nodeNoList.Contains(i))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// 次に未設定の自分の子ノードにない番号を取得する。
		/// マイナス値が返る場合は、eroer。
		/// それ以外プラス値なら成功。
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <returns>番号</returns>
		public static int getNextChildNo(TreeNode node)
		{

			ArrayList nodeNoList = new ArrayList();

			// 子ノードの番号エリア最大値、最小値の取得する
			int nMax = CproductInfoFileReader.getChildNoMax(node);
			// Scans the node's own child range upward and returns the first number not already
			// collected, or -1.
			int nMin = CproductInfoFileReader.getChildNoMin(node);

			// 子ノードの番号群を取得する
			nodeNoList = getArrayFullNo(node);

			//被っていない番号を探す求める
			for (int i = nMin; i <= nMax; i++)
			{  //子ノードが入れない番号を除外した番号の取得の判定を行う
				if (!nodeNoList.Contains(i))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// 次に配置できる自分の子ノードと兄弟ノードに番号と被らない番号を取得する。
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <returns>番号</returns>
		public static int getNextChildNo(TreeNode pNode, TreeNode node)
		{
			ArrayList nodeNoList = new ArrayList();

			// 子ノードの番号エリア最大値、最小値の取得する
			int nMax = CproductInfoFileReader.getChildNoMax(pNode);
			// Starts from pNode's child range and narrows it by the limits node's catalogue entry
			// sets relative to pNode, where those limits are not -1. It then skips node's
			// forbidden band and the numbers its siblings hold. For example, a range of 0 to 15
			// narrowed to 4 to 15, with band 4 to 7 and 8 taken, gives 9.
			int nMin = CproductInfoFileReader.getChildNoMin(pNode);

			//自分ノードの子ノード、兄弟の影響を取得する
			CproductInfoFileReader.SproductModule data = CproductInfoFileReader.searchProductModuleType(getTagModel(node), getTagType(node));
			int nChSibMax = CproductInfoFileReader.getNoMax(data, pNode);
			int nChSibMin = CproductInfoFileReader.getNoMin(data, pNode);
			//自分ノードの不可能エリアを取得する
			int nErrMax = CproductInfoFileReader.getErrorNoMax(data, node);
			int nErrMin = CproductInfoFileReader.getErrorNoMin(data, node);

			// 子ノードの番号群を取得する
			nodeNoList = getArrayFullNo(pNode, node);

			//対象ノードに影響がある場合は匹敵に番号の影響を合わせる
			if (nChSibMax != -1)
			{
				if (nMax > nChSibMax)
				{
					nMax = nChSibMax;
				}
			}
			if (nChSibMin != -1)
			{
				if (nMin < nChSibMin)
				{
					nMin = nChSibMin;
				}
			}

			//被っていない番号を探す求める
			if (nErrMax != -1)
			{
				// nErrMin is used only when the catalogue gives a forbidden band, which is
				// signalled by nErrMax being other than -1.
				for (int i = nMin; i <= nMax; i++)
				{  //子ノードが入れない番号を除外した番号の取得の判定を行う
					if (i < nErrMin || i > nErrMax)
					{
						if (!nodeNoList.Contains(i))
						{
							return i;
						}
					}
				}
			}
			else
			{
				for (int i = nMin; i <= nMax; i++)
				{  //子ノードが入れない番号を除外した番号の取得の判定を行う
					if (!nodeNoList.Contains(i))
					{
						return i;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// 番号を含む配列番号群を出力する
		/// </summary>
		/// <param name="node">自分の子ノード</param>
		/// <param name="data">自分のモジュールのデータ情報</param>
		/// <returns>配列番号群</returns>
		public static ArrayList getArrayFullNo(TreeNode node, CproductInfoFileReader.SproductModule data)
		{
			// Collects the numbers already taken around node, using the rule given by the sort of
			// node's own catalogue entry. The list may contain duplicates, and callers only test
			// it for membership.
			ArrayList noList = new ArrayList();

			//親ノードがない場合は、何も処理を行わない
			if (node.Parent == null)
			{
				return noList;
			}

			// 自分ノードと同じもジュールを子に持つ場合
			string szIOType = "";
			CproductInfoFileReader.SproductModule prData = CproductInfoFileReader.searchProductModuleType(getTagModel(node), getTagType(node));
			// indpend sort: collects the numbers of grandchildren of node's parent (children of
			// node and of its siblings) whose code name equals data's code name.
			if (prData.nSort == (int)Program.XMLSORT.SRT_indpend)
			{
				//　自分の子ノードに同じものが繋がっている場合
				if (node.Parent == null)
				{
					return null;
				}

				foreach (TreeNode pnode in node.Parent.Nodes)
				{
					foreach (TreeNode cnode in pnode.Nodes)
					{
						if (CproductInfoFileReader.searchProductModuleType(getTagModel(cnode), getTagType(cnode)).szCodeName == data.szCodeName)
						{
							noList.Add(getTagNo(cnode));
						}
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_hazard)
			{
				// 　兄弟同士のハザードノードがある場合
				foreach (TreeNode pnode in node.Nodes)
				{
					// hazard sort: collects node's children, but a HAZARD_WEAPON child contributes
					// its own children's numbers instead of its own number.
					if (getTagType(pnode) == (int)Program.NAType.HAZARD_WEAPON)
					{
						foreach (TreeNode cnode in pnode.Nodes)
						{
							noList.Add(getTagNo(cnode));
						}
						continue;
					}
					noList.Add(getTagNo(pnode));
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_depend)
			{
				//　兄弟の配置エリアが固定されている場合
				foreach (TreeNode pnode in node.Nodes)
				{
					// depend sort: collects only those children of node whose code name equals
					// data's code name.
					if (CproductInfoFileReader.searchProductModuleType(getTagModel(pnode), getTagType(pnode)).szCodeName == data.szCodeName)
					{
						noList.Add(getTagNo(pnode));
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_unlimited)
			{
				//　兄弟の配置エリアが無制限の場合
				foreach (TreeNode pnode in node.Nodes)
				{
					// unlimited sort: each child adds its number and then recurses, so the rule
					// applied below depends on each child's own sort.
					noList.Add(getTagNo(pnode));
					noList.AddRange(getArrayFullNo(pnode, prData));
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_Ext_IOM) // 拡張モードで動作するIOM。
			{
				//親が拡張モードか
				int nExt = CproductInfoFileReader.searchProductModule(getTagModel(node.Parent)).nExt;
				int nNoIOM;
				int nLength;
				if (nExt != (int)Program.NAAttitude.EXTENSION)
				{
					//IOM の領域を追加
					nNoIOM = getTagNo(node);
					nLength = pfr.getIOWordSize(node); //IOM ワードサイズ
					for (int i = 0; i < nLength; i++)
					{
						noList.Add(nNoIOM + i);
					}
				}

				//IOMの子ノードを領域として追加する
				if (node.Nodes.Count == 0)
				{
					noList.Add(getTagNo(node));
				}
				else
				{
					foreach (TreeNode cNode in node.Nodes)
					{
						noList.Add(getTagNo(cNode));

						//拡張モード確認
						if (nExt == (int)Program.NAAttitude.EXTENSION)
						{
							noList.Add(getTagNo(cNode));
						}
						else
						{
							//IOMの長さ分を追加
							nNoIOM = getTagNo(cNode);
							noList.Add(nNoIOM);
							nLength = pfr.getIOWordSize(cNode); //IOM ワードサイズ
							for (int i = 0; i < nLength; i++)
							{
								noList.Add(nNoIOM + i);
							}
						}
					}
				}
			}
			else
			{
				//指定モジュールの子ノードが存在するか判定
				prData = new CproductInfoFileReader.SproductModule();

				//最低限ありえる兄弟の情報と追加したい情報を
				//自分の子ノードのリストに格納する
				foreach (TreeNode cNode in node.Nodes)
				{
					//自分の兄弟の情報
					prData = CproductInfoFileReader.searchProductModule(getTagModel(cNode));

					int nChildNo = 0;
					int nWordSum = 0;
					bool bOutputFlag = false;

					//自分の兄弟に配置した番号を格納する
					if (getTagNo(cNode) != -1)
					{
						noList.Add(getTagNo(cNode));
					}

					//自分の兄弟ノードが子ノードを有している場合
					if (prData.nSort == (int)Program.XMLSORT.SRT_term_option)
					{
						//端子モジュールの子ノード分の番号を確保する
						nChildNo = getTagNo(cNode);
						for (int i = 0; i < cNode.Nodes.Count - 1; i++)
						{
							nChildNo++;
							noList.Add(nChildNo);
						}
					}
					else if (getTagModule(cNode) == "IPU")
					{
						nChildNo = getTagNo(cNode);

						foreach (TreeNode csubNode in cNode.Nodes)
						{
							prData = CproductInfoFileReader.searchProductModule(getTagModel(csubNode));
							// Word lengths of the IPU's sub-modules add up in order. When the sum
							// exceeds 16, a new number starts with that module's words. An input
							// module that follows an output module also starts a new number. For
							// example, three input modules of 8, 8 and 4 words reserve No and
							// No+1.
							nWordSum += prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
							szIOType = prData.ipuData.szType;

							//16ワードを超えた場合は次の番号を使用する
							if (nWordSum > 16)
							{
								nWordSum = prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
								bOutputFlag = false;
								nChildNo++;
								noList.Add(nChildNo);
							}

							//出力の後に入力が来た場合は次の番号を使用する
							if (!bOutputFlag && szIOType == Properties.Resources.Output)
							{
								bOutputFlag = true;
							}
							else if (bOutputFlag && szIOType == Properties.Resources.Input)
							{
								nWordSum = prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
								bOutputFlag = false;
								nChildNo++;
								noList.Add(nChildNo);
							}
						}
					}
				}
			}
			return noList;
		}

		/// <summary>
		/// 番号を含む配列番号群を出力する
		/// </summary>
		/// <param name="node">親ノード</param>
		/// <returns>配列番号群</returns>
		public static ArrayList getArrayFullNo(TreeNode node)
		{
			// A variant that takes node itself as the parent. It differs from the overload with
			// module data in four ways: indpend collects every grandchild without a code-name
			// filter, depend sort falls into the default branch, unlimited recursion uses this
			// overload, and the Ext_IOM branch needs a parent and also adds node's own number.
			ArrayList noList = new ArrayList();

			// 自分ノードと同じもジュールを子に持つ場合
			string szIOType = "";
			CproductInfoFileReader.SproductModule prData = CproductInfoFileReader.searchProductModuleType(getTagModel(node), getTagType(node));
			if (prData.nSort == (int)Program.XMLSORT.SRT_indpend)
			{
				//　自分の子ノードに同じものが繋がっている場合
				if (node.Parent == null)
				{
					return null;
				}
				foreach (TreeNode pnode in node.Parent.Nodes)
				{
					foreach (TreeNode cnode in pnode.Nodes)
					{
						noList.Add(getTagNo(cnode));
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_hazard)
			{
				// 　兄弟同士のハザードノードがある場合
				foreach (TreeNode pnode in node.Nodes)
				{
					if (getTagType(pnode) == (int)Program.NAType.HAZARD_WEAPON)
					{
						foreach (TreeNode cnode in pnode.Nodes)
						{
							noList.Add(getTagNo(cnode));
						}
						continue;
					}
					noList.Add(getTagNo(pnode));
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_unlimited)
			{
				//　兄弟の配置エリアが無制限の場合
				foreach (TreeNode pnode in node.Nodes)
				{
					noList.Add(getTagNo(pnode));
					noList.AddRange(getArrayFullNo(pnode));
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_Ext_IOM) // 拡張モードで動作するIOM。
			{
				//親ノードがない場合は何もしない
				if (node.Parent == null) return null;

				//IOM が 拡張モードか
				int nExt = CproductInfoFileReader.searchProductModule(getTagModel(node.Parent)).nExt;
				int nNoIOM;
				int nLength;
				if (nExt != (int)Program.NAAttitude.EXTENSION)
				{
					//IOM の領域を追加
					nNoIOM = getTagNo(node);
					nLength = pfr.getIOWordSize(node); //IOM ワードサイズ
					for (int i = 0; i < nLength; i++)
					{
						noList.Add(nNoIOM + i);
					}
				}

				//IOM の子ノードを領域として追加する
				foreach (TreeNode cNode in node.Nodes)
				{
					noList.Add(getTagNo(cNode));

					//IOM が 拡張モードか
					if (nExt == (int)Program.NAAttitude.EXTENSION)
					{
						noList.Add(getTagNo(cNode));
					}
					else
					{
						//IOM の領域を追加
						nNoIOM = getTagNo(cNode);
						noList.Add(nNoIOM);
						nLength = pfr.getIOWordSize(cNode); //IOM ワードサイズ
						for (int i = 0; i < nLength; i++)
						{
							noList.Add(nNoIOM + i);
						}
					}
				}
				// Ext_IOM in this overload always ends with node's own number in the list, whether
				// or not it has children.
				if (!noList.Contains(getTagNo(node)))
				{
					noList.Add(getTagNo(node));
				}
			}
			else
			{
				//指定モジュールの子ノードが存在するか判定
				prData = new CproductInfoFileReader.SproductModule();

				//最低限ありえる兄弟の情報と追加したい情報を
				//自分の子ノードのリストに格納する
				foreach (TreeNode cNode in node.Nodes)
				{
					//自分の兄弟の情報
					prData = CproductInfoFileReader.searchProductModule(getTagModel(cNode));

					int nChildNo = 0;
					int nWordSum = 0;
					bool bOutputFlag = false;

					if (getTagNo(cNode) != -1)
					{
						noList.Add(getTagNo(cNode));
					}

					if (prData.nSort == (int)Program.XMLSORT.SRT_term_option)
					{
						//端子モジュールの子ノード分の番号を確保する
						nChildNo = getTagNo(cNode);
						for (int i = 0; i < cNode.Nodes.Count - 1; i++)
						{
							nChildNo++;
							noList.Add(nChildNo);
						}
					}
					else if (getTagModule(cNode) == "IPU")
					{
						nChildNo = getTagNo(cNode);

						foreach (TreeNode csubNode in cNode.Nodes)
						{
							prData = CproductInfoFileReader.searchProductModule(getTagModel(csubNode));
							nWordSum += prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
							szIOType = prData.ipuData.szType;

							//16ワードを超えた場合は次の番号を使用する
							if (nWordSum > 16)
							{
								nWordSum = prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
								bOutputFlag = false;
								nChildNo++;
								noList.Add(nChildNo);
							}

							//出力の後に入力が来た場合は次の番号を使用する
							if (!bOutputFlag && szIOType == Properties.Resources.Output)
							{
								bOutputFlag = true;
							}
							else if (bOutputFlag && szIOType == Properties.Resources.Input)
							{
								nWordSum = prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
								bOutputFlag = false;
								nChildNo++;
								noList.Add(nChildNo);
							}
						}
					}
				}
			}
			return noList;
		}

		/// <summary>
		/// 兄弟への配置を無視する番号保存配列を得るメソッド(特別バージョン)
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="pNode">親ノード</param>
		/// <returns>番号保存配列</returns>
		public static ArrayList getArrayFullNo(TreeNode pNode, TreeNode node)
		{
			// Collects the numbers taken among pNode's children while leaving node itself out, so
			// a node being moved or renumbered does not block its own number. The rule is chosen
			// by pNode's catalogue sort.
			ArrayList noList = new ArrayList();

			/*
			 * 番号事項判定基準
			 */
			// 自分ノードと同じもジュールを子に持つ場合
			string szCodeName = "";
			string szIOType = "";
			CproductInfoFileReader.SproductModule prData = CproductInfoFileReader.searchProductModuleType(getTagModel(pNode), getTagType(pNode));
			if (prData.nSort == (int)Program.XMLSORT.SRT_indpend)
			{
				//　自分の子ノードに同じものが繋がっている場合
				if (pNode.Parent == null)
				{
					return null;
				}

				//指定ノードの情報を取得
				szCodeName = CproductInfoFileReader.searchProductModuleType(getTagModel(node), getTagType(node)).szCodeName;
				foreach (TreeNode ppNode in pNode.Parent.Nodes)
				{
					foreach (TreeNode nNode in ppNode.Nodes)
					{
						// indpend: collects the grandchildren of pNode's parent that share node's
						// code name, other than node itself.
						if ((nNode != node) && (szCodeName == CproductInfoFileReader.searchProductModuleType(getTagModel(nNode), getTagType(nNode)).szCodeName))
						{
							noList.Add(getTagNo(nNode));
						}
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_hazard)
			{
				// 　兄弟同士のハザードノードがある場合
				foreach (TreeNode ppNode in pNode.Nodes)
				{
					if (getTagType(ppNode) == (int)Program.NAType.HAZARD_WEAPON)
					{
						foreach (TreeNode nNode in ppNode.Nodes)
						{
							if (node != nNode)
							{
								noList.Add(getTagNo(nNode));
							}
						}
						continue;
					}
					if (node != ppNode)
					{
						noList.Add(getTagNo(ppNode));
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_depend)
			{
				//　兄弟の配置エリアが固定されている場合
				prData = new CproductInfoFileReader.SproductModule();
				prData = CproductInfoFileReader.searchProductModuleType(getTagModel(node), getTagType(node));


				foreach (TreeNode ppNode in pNode.Nodes)
				{
					// depend: collects siblings with node's code name, other than node itself.
					if ((CproductInfoFileReader.searchProductModuleType(getTagModel(ppNode), getTagType(ppNode)).szCodeName == prData.szCodeName) && (node != ppNode))
					{
						noList.Add(getTagNo(ppNode));
					}
				}
			}
			else if (prData.nSort == (int)Program.XMLSORT.SRT_unlimited)
			{
				//　兄弟の配置エリアが無制限の場合
				foreach (TreeNode ppNode in pNode.Nodes)
				{
					// unlimited: each other sibling adds its number and all numbers collected
					// below it.
					if (node != ppNode)
					{
						noList.Add(getTagNo(ppNode));
						noList.AddRange(getArrayFullNo(ppNode));
					}
				}
			}
			else
			{
				//指定モジュールの子ノードが存在するか判定
				prData = new CproductInfoFileReader.SproductModule();


				//最低限ありえる兄弟の情報と追加したい情報を
				//自分の子ノードのリストに格納する
				foreach (TreeNode nNode in pNode.Nodes)
				{
					//重ねて追加をしない（基準は自分自身のnode（TreeNode型））
					int nChildNo = 0;
					int nWordSum = 0;
					bool bOutputFlag = false;

					if (node != nNode)
					{
						noList.Add(getTagNo(nNode));

						// Default rule: an FTL sibling reserves one extra number for each of its
						// children after the first. An IPU sibling packs its sub-modules by word
						// sum as in the other overloads. In this overload, an input following an
						// output starts a new number without resetting the word sum.
						if (getTagModule(nNode) == "FTL")
						{
							//端子モジュールの子ノード分の番号を確保する
							nChildNo = getTagNo(nNode);
							int nCount = nNode.Nodes.Count - 1;
							for (int i = 0; i < nCount; i++)
							{
								nChildNo++;
								noList.Add(nChildNo);
							}
						}
						else if (getTagModule(nNode) == "IPU")
						{
							nChildNo = getTagNo(nNode);

							foreach (TreeNode csubNode in nNode.Nodes)
							{
								prData = CproductInfoFileReader.searchProductModule(getTagModel(csubNode));
								nWordSum += prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
								szIOType = prData.ipuData.szType;

								//16ワードを超えた場合は次の番号を使用する
								if (nWordSum > 16)
								{
									nWordSum = prData.ipuData.nInputWordLength + prData.ipuData.nOutputWordLength;
									bOutputFlag = false;
									nChildNo++;
									noList.Add(nChildNo);
								}

								//出力の後に入力が来た場合は次の番号を使用する
								if (!bOutputFlag && szIOType == Properties.Resources.Output)
								{
									bOutputFlag = true;
								}
								else if (bOutputFlag && szIOType == Properties.Resources.Input)
								{
									bOutputFlag = false;
									nChildNo++;
									noList.Add(nChildNo);
								}
							}
						}

					}
				}
			}
			return noList;
		}


		/// <summary>
		/// 空いている番号を返すメソッド
		/// </summary>
		/// <param name="node">親ノード</param>
		/// <param name="data">自分のモジュールのデータ情報</param>
		/// <param name="min">最底限のエリアの番号</param>
		/// <param name="max">最大限のエリアの番号</param>
		/// <returns>番号・空きなしの場合は最低番号</returns>
		public static int getEmptyNoMinMax(TreeNode node, CproductInfoFileReader.SproductModule data, int min, int max)
		{
			//対象モジュールの過程で排除された番号を保持してくるための配列
			ArrayList noList = getArrayFullNo(node);

			// Returns the lowest number from min to max that is neither collected under node nor
			// inside the catalogue's forbidden band for it. When none is free, min is returned
			// even though it is taken or forbidden.
			int nErrmax = CproductInfoFileReader.getErrorNoMax(data, node);
			int nErrmin = CproductInfoFileReader.getErrorNoMin(data, node);

			if (nErrmax != -1)
			{
				for (int i = min; i <= max; i++)
				{
					if (i < nErrmin || i > nErrmax)
					{
						if (!noList.Contains(i))
						{
							return i;
						}
					}
				}
			}
			else
			{
				for (int i = min; i <= max; i++)
				{
					if (!noList.Contains(i))
					{
						return i;
					}
				}
			}

			//空きなしの場合、最低番号が戻される
			return min;

		}

		/// <summary>
		/// 空いている番号を返すメソッド
		/// </summary>
		/// <param name="pNode">親ノード</param>
		/// <param name="node">対象ノード</param>
		/// <param name="min">最底限のエリアの番号</param>
		/// <param name="max">最大限のエリアの番号</param>
		/// <returns>番号・空きなしの場合は最低番号</returns>
		public static int getEmptyNoMinMax(TreeNode pNode, TreeNode node, int min, int max)
		{
			//兄弟ノードの過程で排除された番号を保持してくるための配列
			ArrayList noList = getArrayFullNo(pNode, node);

			// Returns the lowest number from min to max that no sibling of node holds. When every
			// number is taken, min is returned anyway.
			for (int i = min; i <= max; i++)
			{
				if (!noList.Contains(i))
				{
					return i;
				}
			}

			//空きなしの場合、最低番号が戻される
			return min;

		}

		/// <summary>
		/// 指定ノードのテキストを再描画する
		/// </summary>
		/// <param name="nNo">ノード番号</param>
		/// <param name="node">ツリーノード</param>
		public static void setNodeText(int nNo, TreeNode node)
		{
			// Redraws the text from the Tag. SLOT nodes show the model name. An unnumbered (-1) or
			// NotUsed node shows its name and type code. Any other node shows nNo, which can
			// differ from the stored number, together with name and type code.
			CproductInfoFileReader.SproductModule sPM = CproductInfoFileReader.searchProductModule(getTagModel(node));

			if (getTagType(node) == (int)Program.NAType.SLOT)
			{
				node.Text = getTagModel(node);
				return;
			}

			if (getTagNo(node) == -1 || sPM.szCodeName == Properties.Resources.NotUsed)
			{
				node.Text = String.Format(Properties.Resources.NodeTextFormat_Slot, getTagUserName(node), getTagTypeCode(node));
				return;
			}

			node.Text = String.Format(Properties.Resources.NodeTextFormat, nNo.ToString(), getTagUserName(node), getTagTypeCode(node));
		}

		/// <summary>
		/// 指定スロットのノードを再描画をする。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="sPM">製品型名情報</param>
		/// <param name="ndi">ノード情報</param>
		public void setNodeText(TreeNode node, CproductInfoFileReader.SproductModule sPM, NodeInfo ndi)
		{
			// Used while building the tree. The order is module-name signage, then NotUsed, then
			// slot or type-code signage, then numbered text. The slot test here uses the catalogue
			// type, while the tooltip method uses the node's Type.
			if (sPM.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_MODULENAME)
			{
				node.Text = ndi.UserName;
				return;
			}
			if (sPM.szCodeName == Properties.Resources.NotUsed)
			{
				node.Text = String.Format(Properties.Resources.NodeTextFormat_Slot, ndi.UserName, ndi.TypeCode);
				return;
			}
			if (sPM.nType == (int)Program.NAType.SLOT || sPM.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_TYPECODE)
			{
				node.Text = sPM.szTypeCode;
				return;
			}

			node.Text = String.Format(Properties.Resources.NodeTextFormat, ndi.No, ndi.UserName, ndi.TypeCode);
		}

		/// <summary>
		/// 指定スロットのノードのツールチップを再描画をする。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="sPM">製品型名情報</param>
		public void setNodeToolTipText(TreeNode node, CproductInfoFileReader.SproductModule sPM)
		{
			// The Tag must already hold the NodeInfo, which is why makeRootNode calls this after
			// setting node.Tag.
			NodeInfo ndi = (NodeInfo)node.Tag;
			if (sPM.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_MODULENAME)
			{
				node.ToolTipText = ndi.UserName;
				return;
			}
			if (sPM.szCodeName == Properties.Resources.NotUsed)
			{
				node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, ndi.Module, ndi.UserName, ndi.TypeCode);
				return;
			}
			if (ndi.Type == (int)Program.NAType.SLOT || sPM.nNodeSignage == (int)Program.XML_NODE_SIGNAGE.SIGNAGE_TYPECODE)
			{
				node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat_Slot, ndi.Module, ndi.TypeCode);
				return;
			}

			node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, ndi.Module, ndi.UserName, ndi.TypeCode);
		}

		/// <summary>
		/// 編集時にフォームの高さを調節するメソッド
		/// </summary>
		/// <param name="form">対象フォーム</param>
		public void setFormSize(Form form)
		{
			// Only positive sizes from the last loaded file are applied; the default -1 leaves the
			// form as it is.
			if (nFormHeight > 0)
			{
				form.Height = nFormHeight;
			}
			if (nFormWidth > 0)
			{
				form.Width = nFormWidth;
			}
		}

		/// <summary>
		/// ノード展開状態を設置する
		/// </summary>
		/// <param name="treeView">ツリービュー</param>
		public static void setNodeExpandForTree(TreeView treeView)
		{
			// Only expands: nodes whose IsExpand is false are left as they are, not collapsed.
			TreeNodeCollection nodes = treeView.Nodes;
			foreach (TreeNode node in nodes)
			{
				setNodeExpandForTreeRecursive(node);
			}
		}

		/// <summary>
		/// ツリービューの展開状態設置からトリーノードにアクセスする再起メソッド
		/// </summary>
		/// <param name="treeNode">ノード</param>
		public static void setNodeExpandForTreeRecursive(TreeNode treeNode)
		{
			if (getIsExpand(treeNode))
			{
				treeNode.Expand();
			}
			foreach (TreeNode node in treeNode.Nodes)
			{
				setNodeExpandForTreeRecursive(node);
			}

		}

		/// <summary>
		/// ノード展開状態を更新する
		/// </summary>
		/// <param name="treeView">ツリービュー</param>
		public static void setNodeExpand(TreeView treeView)
		{
			// Saves the TreeView's current expanded state into every NodeInfo in the tree, root by
			// root.
			TreeNodeCollection nodes = treeView.Nodes;
			foreach (TreeNode node in nodes)
			{
				setNodeExpandRecursive(node);
			}
		}

		/// <summary>
		/// ツリーノードの展開状態を更新する再起メソッド
		/// </summary>
		/// <param name="treeNode">ノード</param>
		public static void setNodeExpandRecursive(TreeNode treeNode)
		{
			setIsExpand(treeNode);
			foreach (TreeNode node in treeNode.Nodes)
			{
				setNodeExpandRecursive(node);
			}
		}

		/// <summary>
		/// 親からデータを継承するメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		public void succeedData(TreeNode node)
		{
			// Passes the Syukutai and implemented flags from ancestors down to node and its whole
			// subtree, with the catalogue deciding which models may take each flag.
			TreeNode pNode = node;
			NodeInfo ndi = (NodeInfo)node.Tag;
			NodeInfo ndiP = new NodeInfo();
			CproductInfoFileReader.SproductModule prInfo = CproductInfoFileReader.searchProductModule(ndi.Model);
			bool bImplement = false;
			bool bSyukutai = false;

			//親継承チェック
			while (!(bImplement && bSyukutai))
			{
				// Climbs toward the root until both flags have been found or there are no more
				// ancestors. Each flag becomes true if any ancestor has it.
				if (pNode.Parent == null)
				{
					break;
				}
				pNode = pNode.Parent;
				ndiP = (NodeInfo)pNode.Tag;
				if ((!bSyukutai) && (ndiP.Syukutai))
				{
					bSyukutai = true;
				}
				if ((!bImplement) && (ndiP.Implement))
				{
					bImplement = true;
				}
			}

			//直接の親を確認する
			pNode = node.Parent;
			// node must have a parent at this point, because the direct parent's NodeInfo is read
			// without a check. A POWER_NETWORK direct parent cancels the inherited Syukutai.
			ndiP = (NodeInfo)pNode.Tag;
			if (ndiP.Type == (int)Program.NAType.POWER_NETWORK)
			{
				bSyukutai = false;
			}

			// Under an FTL parent without Syukutai, the node's flag is cleared. Otherwise it is
			// set only when inherited and allowed by the catalogue, and it is never cleared.
			if ((ndiP.Module == "FTL") && (!ndiP.Syukutai))
			{
				ndi.Syukutai = false;
			}
			else if ((bSyukutai == true) && (prInfo.bSyukutai == true))
			{
				ndi.Syukutai = true;
			}
			// Implementation is forced on when inherited and allowed. It is forced off for
			// SINGLE-unit models with no implemented ancestor. In all other cases it is left
			// unchanged.
			if ((bImplement == true) && (prInfo.bImplementable == true))
			{
				setImplement(node, bImplement);
			}
			else if ((prInfo.nSingleImp == (int)Program.XMLImplementUnit.SINGLE) && (bImplement == false))
			{
				setImplement(node, false);
			}

			// For implementable models, the flag passed down is the node's own resulting state, so
			// an unimplemented node hides an implemented ancestor from its children.
			if (prInfo.bImplementable == true)
			{
				bImplement = getImplement(node);
			}

			succeedDataRecursion(node, bSyukutai, bImplement);

			node.Tag = ndi;
		}

		/// <summary>
		/// データ継承の再帰処理
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="bSyukutai">縮退モードと思われる新情報</param>
		/// <param name="bImplement">実装モードと思われる新情報</param>
		public void succeedDataRecursion(TreeNode node, bool bSyukutai, bool bImplement)
		{
			CproductInfoFileReader.SproductModule prInfo = new CproductInfoFileReader.SproductModule();

			// Applies the same rules to every descendant, with two differences: Syukutai is only
			// ever set, never cleared, and the FTL and POWER_NETWORK exceptions are not checked.
			foreach (TreeNode cnode in node.Nodes)
			{
				NodeInfo ndi = (NodeInfo)cnode.Tag;

				prInfo = CproductInfoFileReader.searchProductModule(ndi.Model);

				if (bSyukutai && prInfo.bSyukutai)
				{
					ndi.Syukutai = bSyukutai;
				}
				if (bImplement && prInfo.bImplementable)
				{
					setImplement(cnode, bImplement);
				}
				else if ((prInfo.nSingleImp == (int)Program.XMLImplementUnit.SINGLE) && (bImplement == false))
				{
					setImplement(cnode, false);
				}

				// Each implementable child's own state becomes the flag for its children, while a
				// non-implementable child passes the parent's flag through unchanged.
				bool bChildImplement = bImplement;
				if (prInfo.bImplementable == true)
				{
					bChildImplement = getImplement(cnode);
				}

				cnode.Tag = ndi;

				succeedDataRecursion(cnode, bSyukutai, bChildImplement);
			}
		}
		#endregion

		#region IOモジュールのためのメソッド群

		/// <summary>
		/// 指定したツリーノードの番号を検索する
		/// </summary>
		/// <param name="nNo">番号</param>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>ツリーノード</returns>
		public static TreeNode searchNoIOMNode(int nNo, int nSlotNo)
		{
			// The path runs from the first NAUNIT under Form1.m_rootNode to its slot child nSlotNo
			// (1-based), and then to the slot's first module, whose type decides how nNo is split.
			CconfigFileReader cnr = new CconfigFileReader();
			TreeNode root = cnr.searchTreeNode(Form1.m_rootNode, (int)Program.NAType.NAUNIT);
			if (root == null)
			{
				return null;
			}
			// nSlotNo must be at least 1; the count check here guards only the upper end.
			if (root.Nodes.Count < nSlotNo)
			{
				return null;
			}

			root = root.Nodes[nSlotNo - 1];

			if (root.Nodes == null)
			{
				return null;
			}
			if (root.Nodes.Count < 1)
			{
				return null;
			}
			root = root.Nodes[0];
			int nType = getTagType(root);
			if (root.Nodes == null)
			{
				return null;
			}

			// Under an IOM, slot 1 uses the IOM's first child for numbers below 32 and the second
			// child otherwise, while slot 2 switches at 96. The number then splits into module
			// nNo/16 and point nNo%16. For example, 37 in slot 1 goes to the second child, module
			// 2, point 5.
			if (nType == (int)Program.NAType.IOM)
			{
				if (nSlotNo == 1)
				{
					if (nNo < 32)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}
				else if (nSlotNo == 2)
				{
					if (nNo < 96)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}

				if (root.Nodes != null)
				{
					//IOMの下のモジュール
					int nNo0 = nNo / 16;
					int nNo1 = nNo % 16;
					foreach (TreeNode nNode in root.Nodes)
					{
						if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
						{
							foreach (TreeNode npNode in nNode.Nodes)
							{
								if (getTagNo(npNode) == nNo1)
								{
									return npNode;
								}
							}
						}
					}
				}
			}
			else if (nType == (int)Program.NAType.IPU)
			{
				// Under an IPU the split is by 8, so 21 means module 2, point 5. No first-level
				// choice is made.
				int nNo1 = nNo % 8;
				int nNo0 = nNo / 8;
				foreach (TreeNode nNode in root.Nodes)
				{
					if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
					{
						foreach (TreeNode npNode in nNode.Nodes)
						{
							if (getTagNo(npNode) == nNo1)
							{
								return npNode;
							}
						}
					}
				}
			}

			//検索対象無し
			return null;
		}

		/// <summary>
		/// 指定したユニットノード配下から番号のツリーノードを検索する
		/// </summary>
		/// <param name="naNode">ユニットノード</param>
		/// <param name="nNo">番号</param>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>ツリーノード</returns>
		public static TreeNode searchNoIOMNode(TreeNode naNode, int nNo, int nSlotNo)
		{
			// Performs the same search as the overload above, but starts from the given unit node
			// rather than the first NAUNIT in the tree.
			if (naNode == null)
			{
				return null;
			}
			if (naNode.Nodes.Count < nSlotNo)
			{
				return null;
			}

			TreeNode root = naNode.Nodes[nSlotNo - 1];

			if (root.Nodes == null)
			{
				return null;
			}
			if (root.Nodes.Count < 1)
			{
				return null;
			}
			root = root.Nodes[0];
			int nType = getTagType(root);
			if (root.Nodes == null)
			{
				return null;
			}

			if (nType == (int)Program.NAType.IOM)
			{
				if (nSlotNo == 1)
				{
					if (nNo < 32)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}
				else if (nSlotNo == 2)
				{
					if (nNo < 96)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}

				if (root.Nodes != null)
				{
					//IOMの下のモジュール
					int nNo0 = nNo / 16;
					int nNo1 = nNo % 16;
					foreach (TreeNode nNode in root.Nodes)
					{
						if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
						{
							foreach (TreeNode npNode in nNode.Nodes)
							{
								if (getTagNo(npNode) == nNo1)
								{
									return npNode;
								}
							}
						}
					}
				}
			}
			else if (nType == (int)Program.NAType.IPU)
			{
				int nNo1 = nNo % 8;
				int nNo0 = nNo / 8;
				foreach (TreeNode nNode in root.Nodes)
				{
					if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
					{
						foreach (TreeNode npNode in nNode.Nodes)
						{
							if (getTagNo(npNode) == nNo1)
							{
								return npNode;
							}
						}
					}
				}
			}

			//検索対象無し
			return null;
		}

        /// <summary>
        /// 検索対象の下のノードから IOM を直接登録したIPUノードの番号を検索する
        /// </summary>
        /// <param name="dIPU2Node">IPUノード</param>
        /// <param name="nNo">番号</param>
        /// <returns>ツリーノード</returns>
        public static TreeNode searchNoDirectIPU2IOMNode(TreeNode dIPU2Node, int nNo)
        {
            // Searches two levels below the given node using the by-8 split: 13 means the child
            // numbered 1 and its child numbered 5.
            if (dIPU2Node == null)
            {
                return null;
            }

            if (dIPU2Node.Nodes == null)
            {
                return null;
            }


            int nNo1 = nNo % 8;
            int nNo0 = nNo / 8;
            foreach (TreeNode nNode in dIPU2Node.Nodes)
            {
                if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
                {
                    foreach (TreeNode npNode in nNode.Nodes)
                    {
                        if (getTagNo(npNode) == nNo1)
                        {
                            return npNode;
                        }
                    }
                }
            }

            //検索対象無し
            return null;
        }

        /// <summary>
        /// IOMの下の正論理反転設定の行ノードを検索する。
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <param name="nSlotNo">スロット番号</param>
        /// <returns>ツリーノード</returns>
        public static TreeNode searchNoRIOMNode(int nNo, int nSlotNo)
        {
            // Follows the same path as searchNoIOMNode, but the whole number is matched. Under an
            // IOM, an FTL module's children are checked first and then the module itself; under an
            // IPU, only the modules directly below are matched.
            CconfigFileReader cnr = new CconfigFileReader();
            TreeNode root = cnr.searchTreeNode(Form1.m_rootNode, (int)Program.NAType.NAUNIT);
            if (root == null)
            {
                return null;
            }
            if (root.Nodes.Count < nSlotNo)
            {
                return null;
            }

            root = root.Nodes[nSlotNo - 1];

            if (root.Nodes == null)
            {
                return null;
            }
            if (root.Nodes.Count < 1)
            {
                return null;
            }
            root = root.Nodes[0];
            int nType = getTagType(root);
            if (root.Nodes == null)
            {
                return null;
            }

            if (nType == (int)Program.NAType.IOM)
            {
                if (nSlotNo == 1)
                {
                    if (nNo < 32)
                    {
                        root = root.Nodes[0];
                    }
                    else
                    {
                        if (root.Nodes.Count < 2)
                        {
                            return null;
                        }
                        root = root.Nodes[1];
                    }
                }
                else if (nSlotNo == 2)
                {
                    if (nNo < 96)
                    {
                        root = root.Nodes[0];
                    }
                    else
                    {
                        if (root.Nodes.Count < 2)
                        {
                            return null;
                        }
                        root = root.Nodes[1];
                    }
                }

                if (root.Nodes != null)
                {
                    //IOMの下のモジュール
                    foreach (TreeNode nNode in root.Nodes)
                    {
                        if (getTagModule(nNode) == "FTL")
                        {
                            //巻き取りユニットの下に正論理反転ノードがあるとき
                            foreach (TreeNode nNode1 in nNode.Nodes)
                            {
                                if (getTagNo(nNode1) == nNo)
                                {
                                    return nNode1;
                                }
                            }
                        }
                        if (getTagNo(nNode) == nNo)
                        {
                            return nNode;
                        }
                    }
                }
            }
            else if (nType == (int)Program.NAType.IPU)
            {
                foreach (TreeNode nNode in root.Nodes)
                {
                    if (getTagNo(nNode) == nNo)
                    {
                        return nNode;
                    }
                }
            }

            //検索対象無し
            return null;

        }

        /// <summary>
        /// 配置番号を入力して、番号ノードを返すメソッド
        /// </summary>
        /// <param name="nNo">配置番号</param>
        /// <param name="nSlotNo">スロット番号</param>
		public static TreeNode searchNoNode(int nNo, int nSlotNo)
		{
			// Like searchNoIOMNode, but under an IOM it stops one level higher and matches the
			// whole number on the IOM's modules. Under an IPU it finds module nNo/8 first and then
			// the child numbered nNo%8.
			CconfigFileReader cnr = new CconfigFileReader();
			TreeNode root = cnr.searchTreeNode(Form1.m_rootNode, (int)Program.NAType.NAUNIT);
			int nType;
			bool bFound = false;

			if (root == null)
			{
				return null;
			}

			if (root.Nodes.Count < nSlotNo)
			{
				return null;
			}

			root = root.Nodes[nSlotNo - 1];

			//スロット下のNAユニット数
			if (root.Nodes == null)
			{
				return null;
			}
			if (root.Nodes.Count < 1)
			{
				return null;
			}
			root = root.Nodes[0];
			nType = getTagType(root);
			if (root.Nodes == null)
			{
				return null;
			}

			//NA_IOモジュールならば、ラックを表したツリーノードからの
			//行き先を探すこととなる
			if (nType == (int)Program.NAType.IOM)
			{
				//NA_IOモジュールの下の情報だと見て行いい範囲かレベル分け
				if (nSlotNo == 1) //スロット番号 1
				{
					if (nNo < 32)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}
				else if (nSlotNo == 2) //スロット番号 2
				{
					if (nNo < 96)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}

				if (root.Nodes != null)
				{
					foreach (TreeNode nNode in root.Nodes)
					{
						if (getTagNo(nNode) == nNo)
						{
							return nNode;
						}
					}
				}
			}
			else if (nType == (int)Program.NAType.IPU)
			{
				//上位番号のノードを探す
				int nNo0 = nNo / 8;
				foreach (TreeNode nNode in root.Nodes)
				{
					if (getTagNo(nNode) == nNo0)
					{
						root = nNode;
						bFound = true;
						break;
					}
				}
				// If no IPU module has the upper number, the search ends here rather than looking
				// at the remainder.
				if (!bFound)
				{
					return null;
				}

				//下位番号のノードを探す
				nNo %= 8;
				foreach (TreeNode nNode in root.Nodes)
				{
					if (getTagNo(nNode) == nNo)
					{
						return nNode;
					}
				}
			}

			//検索対象無し
			return null;
		}

		/// <summary>
		/// パワーノードを検索する
		/// </summary>
		/// <param name="nBaseNo">基幹となる配置番号</param>
		/// <param name="nPos">パワーノードの位置</param>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>検索対象</returns>
		public static TreeNode searchPowNode(int nBaseNo, int nPos, int nSlotNo)
		{
			// Finds the nPos-th POW_B child, counting from 0, of the IPU module numbered nBaseNo
			// in the given slot. Slots whose first module is not an IPU give null.
			CconfigFileReader cnr = new CconfigFileReader();
			TreeNode root = cnr.searchTreeNode(Form1.m_rootNode, (int)Program.NAType.NAUNIT);
			int nType;
			int nAry = 0;

			if (root == null)
			{
				return null;
			}

			if (root.Nodes.Count < nSlotNo)
			{
				return null;
			}

			root = root.Nodes[nSlotNo - 1];

			//スロット下のNAユニット数
			if (root.Nodes == null)
			{
				return null;
			}
			if (root.Nodes.Count < 1)
			{
				return null;
			}
			root = root.Nodes[0];
			nType = getTagType(root);
			if (root.Nodes == null)
			{
				return null;
			}

			if (nType == (int)Program.NAType.IPU)
			{//If node is IPU
				//get IOM index
				foreach (TreeNode nNode in root.Nodes)
				{
					if (getTagNo(nNode) == nBaseNo)
					{
						root = nNode;
						break;
					}
				}

				//get IPU power module pin number
				foreach (TreeNode nNode in root.Nodes)
				{
					if (getTagType(nNode) == (int)Program.NAType.POW_B)
					{
						// nAry counts the POW_B children seen so far, so nPos 1 returns the second
						// one and other child types are not counted.
						if (nAry == nPos)
						{
							return nNode;
						}
						else
						{
							nAry++;
						}
					}
				}
			}
			else
			{
				return null;
			}

			//検索対象無し
			return null;
		}

		/// <summary>
		/// 指定ノード配下からパワーノードを検索する
		/// </summary>
		/// <param name="rootNode">検索起点ノード</param>
		/// <param name="nType">起点ノードの種別</param>
		/// <param name="nBaseNo">基幹となる配置番号</param>
		/// <param name="nPos">パワーノードの位置</param>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>検索対象</returns>
		public static TreeNode searchPowNode(TreeNode rootNode, int nType, int nBaseNo, int nPos, int nSlotNo)
		{
			// nType says what rootNode is. An NAUNIT is followed through slot nSlotNo to its first
			// module, which must be an IPU. A PSL_B is searched directly for the module numbered
			// nBaseNo. Other types give null.
			int nModuleType;
			int nAry = 0;

			if (rootNode == null)
			{
				return null;
			}

			switch (nType)
			{
			case (int)Program.NAType.NAUNIT:
				if (rootNode.Nodes.Count < nSlotNo)
				{
					return null;
				}

				rootNode = rootNode.Nodes[nSlotNo - 1];

				//スロット下のNAユニット数
				if (rootNode.Nodes == null)
				{
					return null;
				}

				if (rootNode.Nodes.Count < 1)
				{
					return null;
				}

				rootNode = rootNode.Nodes[0];
				nModuleType = getTagType(rootNode);

				if (rootNode.Nodes == null)
				{
					return null;
				}

				if (nModuleType == (int)Program.NAType.IPU)
				{//If node is IPU
					//get IOM index
					foreach (TreeNode nNode in rootNode.Nodes)
					{
						if (getTagNo(nNode) == nBaseNo)
						{
							rootNode = nNode;
							break;
						}
					}

					//get IPU power module pin number
					foreach (TreeNode nNode in rootNode.Nodes)
					{
						if (getTagType(nNode) == (int)Program.NAType.POW_B)
						{
							if (nAry == nPos)
							{
								return nNode;
							}
							else
							{
								nAry++;
							}
						}
					}

				}
				else
				{
					return null;
				}
				break;
			case (int)Program.NAType.PSL_B:
				//PSL-B 配下から検索する
				if (rootNode.Nodes == null)
				{
					return null;
				}

				//Get IOM or IPU Nos
				foreach (TreeNode nNode in rootNode.Nodes)
				{
					if (getTagNo(nNode) == nBaseNo)
					{
						rootNode = nNode;
						break;
					}
				}

				//Get POW pin node
				foreach (TreeNode nNode in rootNode.Nodes)
				{
					if (getTagType(nNode) == (int)Program.NAType.POW_B)
					{
						if (nAry == nPos)
						{
							return nNode;
						}
						else
						{
							nAry++;
						}
					}
				}

				break;
			}
			return null;
		}

		public static TreeNode searchNoIOMNode(int rootType, int nNo, int nSlotNo)
		{
			// The starting point is the first node of rootType that searchTreeNode(int) finds in
			// form1's TreeView; the path below then follows searchNoIOMNode.
			CconfigFileReader cnr = new CconfigFileReader();
			TreeNode root = cnr.searchTreeNode(rootType);
			if (root == null)
			{
				return null;
			}

			if (root.Nodes.Count < nSlotNo)
			{
				return null;
			}

			root = root.Nodes[nSlotNo - 1];

			//スロット下のNAユニット数
			if (root.Nodes == null)
			{
				return null;
			}
			if (root.Nodes.Count < 1)
			{
				return null;
			}
			root = root.Nodes[0];
			int nType = getTagType(root);
			if (root.Nodes == null)
			{
				return null;
			}

			if (nType == (int)Program.NAType.IOM)
			{
				if (nSlotNo == 1)
				{
					if (nNo < 32)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}
				else if (nSlotNo == 2)
				{
					if (nNo < 96)
					{
						root = root.Nodes[0];
					}
					else
					{
						if (root.Nodes.Count < 2)
						{
							return null;
						}
						root = root.Nodes[1];
					}
				}

				if (root.Nodes != null)
				{
					//IOMの下のモジュール
					int nNo0 = nNo / 16;
					int nNo1 = nNo % 16;
					foreach (TreeNode nNode in root.Nodes)
					{
						if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
						{
							foreach (TreeNode npNode in nNode.Nodes)
							{
								if (getTagNo(npNode) == nNo1)
								{
									return npNode;
								}
							}
						}
					}
				}
			}
			else if (nType == (int)Program.NAType.IPU)
			{
				int nNo1 = nNo % 8;
				int nNo0 = nNo / 8;
				foreach (TreeNode nNode in root.Nodes)
				{
					if ((getTagNo(nNode) == nNo0) && (nNode.Nodes != null))
					{
						foreach (TreeNode npNode in nNode.Nodes)
						{
							if (getTagNo(npNode) == nNo1)
							{
								return npNode;
							}
						}
					}
				}
			}

			//検索対象無し
			return null;
		}
		#endregion

		#region オーバーレイを設定するメソッド群
		/// <summary>
		/// slotへの重ね合わせメソッド
		/// </summary>
		/// <param name="errorSlotNo">エラー番号配列</param>
		public static void setNodeOverlayIcon(int[] errorSlotNo)
		{
			// Does nothing without a root or with fewer than six root children. Index 0 of
			// errorSlotNo belongs to the root itself. Index i belongs to the first child of root
			// child i-1, and is skipped when that child has no children.
			if (Form1.m_rootNode == null)
			{
				return;
			}
			if (Form1.m_rootNode.Nodes.Count < 6)
			{
				return;
			}

			TreeNode node;
			bool bEvt;

			for (int i = 0; i < errorSlotNo.Length; i++)
			{
				bEvt = false;

				if (i == 0)
				{
					node = Form1.m_rootNode;
					bEvt = true;
				}
				else
				{
					node = Form1.m_rootNode.Nodes[i - 1];
					if ((node.Nodes != null) && (node.Nodes.Count > 0))
					{
						node = node.Nodes[0];
						bEvt = true;
					}
				}

				Object[] arr = new Object[2];
				arr[0] = (Object)node;
				if (bEvt)
				{
					// A value equal to MODULE_UNIT_NETM, MEM_NETM or OAIA2 is sent as that
					// overlay. Any other value, 0 included, is sent as NOT_USED.
					if (errorSlotNo[i] == (int)Program.NAImages.MODULE_UNIT_NETM)
					{
						arr[1] = (Object)(int)Program.NAImages.MODULE_UNIT_NETM;
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						form1.TreeViewOverlay(arr);
					}
					else if (errorSlotNo[i] == (int)Program.NAImages.MEM_NETM)
					{
						arr[1] = (Object)(int)Program.NAImages.MEM_NETM;
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						form1.TreeViewOverlay(arr);
					}
					else if (errorSlotNo[i] == (int)Program.NAImages.OAIA2)
					{
                        arr[1] = (Object)(int)Program.NAImages.OAIA2;
                        //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
                        form1.TreeViewOverlay(arr);
					}
					else
					{
						arr[1] = (Object)(int)Program.NAImages.NOT_USED;
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						form1.TreeViewOverlay(arr);
					}
				}

			}
		}

		/// <summary>
		/// 配置番号エラーを検査して変化があった場合は赤丸マーク取得する
		/// </summary>
		/// <param name="errorNo">エラーエリア番号情報</param>
		public static void setNodeOverlayIcon(int[,] errorNo)
		{
			TreeNode node;
			int nType;

			// Only entries whose value changed since the previous call, kept in oldErrorNo, are
			// redrawn. On the first call, every non-zero entry is drawn. Row i is slot i+1 and
			// column j is the placement number.
			if (oldErrorNo != null)
			{
				for (int i = 0; i < errorNo.GetLength(0); i++)
				{
					nType = getSlotNodeType(i + 1);
					for (int j = 0; j < errorNo.GetLength(1); j++)
					{
						if (errorNo[i, j] != oldErrorNo[i, j])
						{
							node = null;
							if (nType == (int)Program.NAType.IOM)
							{
								// For an IOM in slot 2 the column is offset by 64 before
								// searchNoNode is called.
								if (i == 1)
								{ //観察するスロット番号が 2 の場合
									node = searchNoNode((j + 64), (i + 1));
								}
								else
								{ //観察するスロット番号が 1 の場合
									node = searchNoNode(j, (i + 1));
								}

							}
							else if (nType == (int)Program.NAType.IPU)
							{
								node = searchNoNode(j, (i + 1));
							}
							if (node != null)
							{
								//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
								object[] arr = new object[2];
								arr[0] = node;
								arr[1] = (object)errorNo[i, j];
								form1.TreeViewOverlay(arr);
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < errorNo.GetLength(0); i++)
				{
					nType = getSlotNodeType(i + 1);
					for (int j = 0; j < errorNo.GetLength(1); j++)
					{
						if (errorNo[i, j] != 0)
						{
							node = null;
							if (nType == (int)Program.NAType.IOM)
							{
								//観察するスロット番号が 2 の場合
								if (i == 1)
								{
									node = searchNoNode((j + 64), (i + 1));
								}
								//観察するスロット番号が 1 の場合
								else
								{
									node = searchNoNode(j, (i + 1));
								}

							}
							else if (nType == (int)Program.NAType.IPU)
							{
								node = searchNoNode(j, (i + 1));
							}
							if (node != null)
							{
								//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
								object[] arr = new object[2];
								arr[0] = node;
								arr[1] = (object)errorNo[i, j];
								form1.TreeViewOverlay(arr);
							}
						}
					}
				}
			}
			// The caller's array is kept by reference, so changing it after this call also changes
			// what the next call compares against.
			oldErrorNo = errorNo;
		}

		/// <summary>
		/// 配置番号のエラーを設定する（IPUスロットの場合の場合を想定）
		/// </summary>
		/// <param name="slotNo">スロット番号</param>
		/// <param name="errorNo">エラー配置番号</param>
		public static void setPowNodeOverlayIcon(int slotNo, int[] errorNo)
		{
			TreeNode node;
			// Applies only to IPU slots. Entry i belongs to the POW_B at position i%2 of module
			// i/2, so entry 5 is the second POW_B of module 2. Zero entries are also sent, with
			// value 0.
			int nType = getSlotNodeType(slotNo);

            object[] arr = new object[2];
			if (nType == (int)Program.NAType.IPU)
			{
				for (int i = 0; i < errorNo.Length; i++)
				{
					if (errorNo[i] != 0)
					{
						node = null;
						node = searchPowNode(i / 2, i % 2, slotNo);
						if (node != null)
						{
							//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
							arr[0] = node;
							arr[1] = (object)errorNo[i];
							form1.TreeViewOverlay(arr);

						}
					}
					else
					{
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						node = null;
						node = searchPowNode(i / 2, i % 2, slotNo);
						if (node != null)
						{
							arr[0] = node;
							arr[1] = 0;
							form1.TreeViewOverlay(arr);

						}
					}
				}

			}

		}

		public static void setPowNodeOverlayIcon(TreeNode rootNode, int nType, int slotNo, int[] errorNo)
		{
			TreeNode node;
			// For an NAUNIT, the IPU check reads slot slotNo of the first NAUNIT under
			// Form1.m_rootNode, while the search itself starts at rootNode. For a PSL_B, every
			// entry is sent with no type check.
			int nModuleType = getSlotNodeType(slotNo);
			Object[] arr = new Object[2];


			switch (nType)
			{

			case (int)Program.NAType.NAUNIT:
				if (nModuleType == (int)Program.NAType.IPU)
				{
					for (int i = 0; i < errorNo.Length; i++)
					{
						if (errorNo[i] != 0)
						{
							node = null;
							node = searchPowNode(rootNode, nType, i / 2, i % 2, slotNo);
							if (node != null)
							{
								//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
								arr[0] = node;
								arr[1] = (object)errorNo[i];
								form1.TreeViewOverlay(arr);

							}
						}
						else
						{
							//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
							node = null;
							node = searchPowNode(rootNode, nType, i / 2, i % 2, slotNo);
							if (node != null)
							{
								arr[0] = node;
								arr[1] = 0;
								form1.TreeViewOverlay(arr);

							}
						}
					}
				}
				break;
			case (int)Program.NAType.PSL_B:
				for (int i = 0; i < errorNo.Length; i++)
				{
					if (errorNo[i] != 0)
					{
						node = null;
						node = searchPowNode(rootNode, nType, i / 2, i % 2, slotNo);
						if (node != null)
						{
							//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
							arr[0] = node;
							arr[1] = (object)errorNo[i];
							form1.TreeViewOverlay(arr);

						}
					}
					else
					{
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						node = null;
						node = searchPowNode(rootNode, nType, i / 2, i % 2, slotNo);
						if (node != null)
						{
							arr[0] = node;
							arr[1] = 0;
							form1.TreeViewOverlay(arr);

						}
					}
				}
				break;
			}
		}

		/// <summary>
		/// IOMのノードアイコンを設定する
		/// </summary>
		/// <param name="rootNode">起点ノード</param>
		/// <param name="nType">起点ノードの種別</param>
		/// <param name="errorNo">エラー配置番号情報</param>
		public static void setIOMOverlayIcon(TreeNode rootNode, int nType, int[] errorNo)
		{
			TreeNode node;
			// For an NAUNIT, indexes 0 to 1023 are slot 1 and 1024 to 2047 are slot 2, so errorNo
			// needs 2048 entries. IOM slots pass the index straight to the search, while IPU slots
			// first convert it to a slot-local number.
			int slotNo = 1;
			int nModuleType;
			int nNo1;
			int nNo0;

			switch (nType)
			{

			case (int)Program.NAType.NAUNIT:
				nModuleType = getSlotNodeType(rootNode, slotNo);
				//正論理反転機能のある IOM を探索、見ていく
				for (int i = 0; i < 2048; i++)
				{
					//スロット番号の切り替えタイミング
					if (i == 1024)
					{
						slotNo = 2;
						nModuleType = getSlotNodeType(rootNode, slotNo);
					}
					node = null;
					if (nModuleType == (int)Program.NAType.IOM)
					{
						node = searchNoIOMNode(rootNode, i, slotNo);
					}
					else if (nModuleType == (int)Program.NAType.IPU)
					{
						nNo0 = i;
						if (slotNo == 2)
							nNo0 -= 1024;

						// The slot-local index is read in blocks of 16, and only positions 0 to 7
						// of each block are used. For example, local 37 is block 2, position 5,
						// and is searched as number 21.
						nNo1 = nNo0 % 16;
						if (nNo1 <= 7)
						{
							nNo0 = (nNo0 / 16) * 8;
							node = searchNoIOMNode(rootNode, (nNo0 + nNo1), slotNo);
						}
					}
					if (node != null)
					{
						//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
						object[] arr = new object[2];
						arr[0] = node;
						arr[1] = (object)errorNo[i];
						form1.TreeViewOverlay(arr);
					}
				}

				break;
			case (int)Program.NAType.PSL_B:
				// For a PSL_B, errorNo needs 512 entries, converted with the same block-of-16 rule
				// and searched directly below rootNode.
				for (int i = 0; i < 512; i++)
				{
					nNo1 = i % 16;
					if (nNo1 <= 7)
					{
						node = null;
						nNo0 = i;
						nNo0 = (nNo0 / 16) * 8;
						node = searchNoDirectIPU2IOMNode(rootNode, (nNo0 + nNo1));
						if (node != null)
						{
							//onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
							object[] arr = new object[2];
							arr[0] = node;
							arr[1] = (object)errorNo[i];
							form1.TreeViewOverlay(arr);
						}
					}
				}
				break;
			}
			
		}

        /// <summary>
        /// IOM設定の正論理反転設定の行ノードアイコンを設定する。
        /// </summary>
        /// <param name="errorNo">エラー配置番号情報（0: エラー無し / 2: エラー）</param>
        /// <param name="nMasterNo">IOMマスタ設定値</param>
        public static void setRIOMasterOverlayIcon(int[] errorNo, int nMasterNo)
        {
            TreeNode node;
            object[] arr = new object[2];

            //正論理反転機能のある IOM を探索、見ていく
            for (int i = 0; i < errorNo.Length; i++)
            {
                node = null;
                node = searchNoRIOMNode(i, nMasterNo);
                if (node != null)
                {
                    //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
                    arr[0] = node;
                    arr[1] = (object)errorNo[i];
                    form1.TreeViewOverlay(arr);
                }
            }
            
        }

        /// <summary>
        /// 直結 IPU 配下のIOMノードアイコンを設定する。
        /// </summary>
        /// <param name="errorNo">エラー配置番号情報（0: エラー無し / 2: エラー）</param>
        public static void setDirectIPU2OverlayIcon(int[] errorNo)
        {
            TreeNode node;

            // Searches below slot 1 of the first PSL_B in form1's TreeView, taking entry i as
            // placement number i.
            for (int i = 0; i < errorNo.Length; i++)
            {
                node = null;
                node = searchNoIOMNode((int)Program.NAType.PSL_B, i, 1);
                if (node != null)
                {
                    //onNodeAddedイベントが発生して、条件に合致している場合は引数入りデリゲートを呼び出す
                    object[] arr = new object[2];
                    arr[0] = node;
                    arr[1] = (object)errorNo[i];
                    form1.TreeViewOverlay(arr);
                }
            }
        }

        #endregion

        #region 配置の決定をするメソッド群
        public void setSpecialID(TreeNode pNode, TreeNode node)
		{
			// Applies only to an M3150S placed under an FTL module. The FTL setting named by the
			// HOLDdefinition resource is copied into the M3150S setting whose nId is 30000. Other
			// parent and child pairs are ignored.
			if ((getTagModule(pNode) == "FTL") && (getTagType(node) == (int)Program.NAType.M3150S))
			{
				Smodule ftlData = getTagProperty(pNode);
				Smodule m3150sData = getTagProperty(node);

				//FTLの長さを獲得
				string szHOLDdefinition = "";
				foreach (var page in ftlData.aTabList)
				{
					foreach (var data in page.aConfList)
					{
						if (data.szDataName == Properties.Resources.HOLDdefinition)
						{
							szHOLDdefinition = data.szData;
							break;
						}
					}
				}

				//獲得したデータを追加するメソッド
				foreach (StabData page in m3150sData.aTabList)
				{
					for (int i = 0; i < page.aConfList.Length; i++)
					{
						if (page.aConfList[i].nId == 30000)
						{
							page.aConfList[i].szData = szHOLDdefinition;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// 配置位置を探索するメソッド
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public static int getNewInsertPotision(TreeNode source, TreeNode target, int nIndex)
		{
			// Returns the child index where source goes under target. POW_B goes to 1. POW_B_IOM
			// goes to 3 when target already has exactly two POW_B children, and to 2 otherwise.
			// Any other type is moved past the children whose catalogue nNo is -1; for example,
			// three such children and nIndex 1 give 3.
			int nType = getTagType(source);
			int nNAUnitNo = 0;
			if (nType == (int)Program.NAType.POW_B)
			{
				nIndex = 1;
			}
			else if (nType == (int)Program.NAType.POW_B_IOM)
			{
				foreach (TreeNode tNode in target.Nodes)
				{
					if (getTagType(tNode) == (int)Program.NAType.POW_B)
					{
						nNAUnitNo++;
					}
				}
				if (nNAUnitNo == 2)
				{
					nIndex = 3;
				}
				else
				{
					nIndex = 2;
				}

			}
			else
			{
				foreach (TreeNode nNode in target.Nodes)
				{
					if (CproductInfoFileReader.searchProductModule(getTagModel(nNode)).nNo == -1)
					{
						nNAUnitNo++;
					}
				}
				if (nNAUnitNo > nIndex)
				{
					nIndex = nNAUnitNo;
				}
			}
			return nIndex;
		}

		public static int getInsertPotisionFix(TreeNode source, TreeNode target)
		{
			// Fixed positions only: POW_B and POW_B_IOM follow the same rules as above, OAIA goes
			// to 1, and -1 means no fixed position for other types.
			int nIndx = -1;
			int nType = getTagType(source);
			int nNAunitNo = 0;
			if (nType == (int)Program.NAType.POW_B)
			{
				nIndx = 1;
			}
			else if (nType == (int)Program.NAType.POW_B_IOM)
			{
				foreach (TreeNode tNode in target.Nodes)
				{
					if (getTagType(tNode) == (int)Program.NAType.POW_B)
					{
						nNAunitNo++;
					}
				}
				if (nNAunitNo == 2)
				{
					nIndx = 3;
				}
				else
				{
					nIndx = 2;
				}
			}
			else if (nType == (int)Program.NAType.OAIA)
			{			
				nIndx = 1;
			}
			return nIndx;
		}
		#endregion

		#region NA Unit設定値を変更
		public static void NARedundancy(NodeInfo ni, Form1 f)
		{
			//縮退構造変更 デュアル設定
			if (ni.Type != (int)Program.NAType.NAUNIT)
			{
				return;
			}
			if (ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_NA].szData == "1")
			{
				ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].aSelectItem = Properties.Resources.NA_TL_configuration_Dual.Split(new char[] { ',' });
				if (ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].szData == "0")
				{
					ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].szData = "1";
				}
				ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].bEditable = true;
			}
			else
			{
				ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].aSelectItem = CproductInfoFileReader.searchProperty(ni.Model).aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].aSelectItem;
				ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].szData = "0";
				ni.Property.aTabList[(int)Program.PConf.T_CONFIG_NA].aConfList[(int)Program.PConf.D_CONFIG_DUAL].bEditable = false;
			}
			f.rewriteListView((int)Program.PConf.T_CONFIG_NA);
		}
		#endregion 

		public static int getIOMparentType(TreeNode node)
		{
			// For an M3150S, a SERVERMODULE parent maps to IOM and a HAZARD_WEAPON parent maps to
			// IPU. Any other parent, a root, or another node type gives 0.
			if (getTagType(node) != (int)Program.NAType.M3150S)
			{
				return 0;
			}
			if (node.Parent == null)
			{
				return 0;
			}
			if (getTagType(node.Parent) == (int)Program.NAType.SERVERMODULE)
            {
                return (int)Program.NAType.IOM;
            }
            if (getTagType(node.Parent) == (int)Program.NAType.HAZARD_WEAPON)
            {
                return (int)Program.NAType.IPU;
            }
            return 0;
		}

		/// <summary>
		/// スロット下のIOモジュールまたはIOモジュールが繋がっているIPUノード種別を取得する
		/// </summary>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>検索結果</returns>
		public static int getSlotNodeType(int nSlotNo)
		{
			CconfigFileReader cfr = new CconfigFileReader();
			// Returns the type of the first module in slot nSlotNo of the first NAUNIT in the
			// tree, or -1 when the slot is empty. With no NAUNIT at all, getTagType(null) is 0, so
			// the result is also -1.
			TreeNode ignNode = cfr.searchTreeNode(Form1.m_rootNode, (int)Program.NAType.NAUNIT);
			if (getTagType(ignNode) == (int)Program.NAType.NAUNIT)
			{
				ignNode = ignNode.Nodes[nSlotNo - 1];
				if (ignNode.Nodes.Count > 0)
				{
					return getTagType(ignNode.Nodes[0]);
				}
			}
			return -1;

		}

		/// <summary>
		/// スロット下のIOモジュールまたはIOモジュールが繋がっているIPUノード種別を取得する
		/// </summary>
		/// <param name="nSlotNo">スロット番号</param>
		/// <returns>検索結果</returns>
		public static int getSlotNodeType(TreeNode naNode, int nSlotNo)
		{
			// Does the same as above, but starts from a given unit node instead of searching the
			// tree for one.
			if (getTagType(naNode) == (int)Program.NAType.NAUNIT)
			{
				TreeNode ignNode = naNode.Nodes[nSlotNo - 1];
				if (ignNode.Nodes.Count > 0)
				{
					return getTagType(ignNode.Nodes[0]);
				}
			}
			return -1;

		}

		#region 内部ツリーから検索するメソッド(1件目のみ)
		/// <summary>
		/// 対象ノードを検索する。
		/// rootを上位ノードの指定は任意である。
		/// </summary>
		/// <param name="root">上位ノード(検索対象)</param>
		/// <param name="type">ノードタイプ</param>
		/// <returns>見つけたnodeの内容</returns>
		public TreeNode searchTreeNode(TreeNode root, int type)
		{
			TreeNode node = null;

			// A pre-order, depth-first search that returns the first node of the given type, root
			// included, or null.
			if (getTagType(root) == type)
			{
				return root;
			}

			foreach (TreeNode rNode in root.Nodes)
			{
				node = searchTreeNodeRecursive(rNode, type);

				if (node != null)
				{
					//見つけた
					return node;
				}
			}
			return null;
		}

		/// <summary>
		/// searchTreeNode()観察用ルーチン
		/// </summary>
		/// <param name="node">rootの子供に触れる</param>
		/// <param name="type">観察したいノードタイプ</param>
		/// <returns>ノード情報</returns>
		private TreeNode searchTreeNodeRecursive(TreeNode node, int type)
		{
			TreeNode nodePN = null;

			if (getTagType(node) == type)
			{
				return node;
			}

			foreach (TreeNode rNode in node.Nodes)
			{
				// Each child is tested before the recursion tests it again, which leaves the
				// pre-order visiting order unchanged.
				if (getTagType(rNode) == type)
				{
					return rNode;
				}
				nodePN = searchTreeNodeRecursive(rNode, type);

				if (nodePN != null)
				{
					//見つけた
					return nodePN;
				}
			}
			return null;
		}

		/// <summary>
		/// 対象ノードを検索する
		/// rootを上位ノードの指定は任意である。
		/// </summary>
		/// <param name="reaf">下位ノード(検索対象)</param>
		/// <param name="type">ノードタイプ</param>
		/// <returns></returns>
		public TreeNode searchTreeNodeUpper(TreeNode reaf, int type)
		{
			TreeNode node = null;

			// Walks from reaf up through its ancestors and returns the nearest node of the given
			// type, reaf included, or null.
			if (getTagType(reaf) == type)
			{
				return reaf;
			}
			node = reaf.Parent;
			while (node != null)
			{
				if (getTagType(node) == type)
				{
					return node;
				}
				node = node.Parent;
			}

			//発見できなかった
			return null;
		}
		#endregion

		#region 内部ツリーから検索するメソッド(番号で情報を指定する場合を想定する)
		/// <summary>
		/// slot番号を指定して、slotに格納してある内容の1つめを返すメソッド
		/// </summary>
		/// <param name="view">ビューアノード</param>
		/// <param name="type">取得したいタイプ</param>
		/// <param name="no">slot番号</param>
		/// <returns>slot番号に格納している内容</returns>
		public TreeNode searchTreeNode(TreeView view, int type, int no)
		{
			TreeNode node = null;

			// Tries each top-level node in turn; the first match found wins.
			foreach (TreeNode rNode in view.Nodes)
			{
				node = searchTreeNode(rNode, type, no);

				if (node != null)
				{
					//見つけた
					return node;
				}
			}
			return null;
		}

		/// <summary>
		/// 上位ノードを指定して一致したノードを検索する。
		/// </summary>
		/// <param name="root">上位ノード</param>
		/// <param name="type">ノードタイプ</param>
		/// <param name="no">slot番号</param>
		/// <returns>slot番号に格納している内容</returns>
		public TreeNode searchTreeNode(TreeNode root, int type, int no)
		{
			TreeNode node = null;

			if ((getTagType(root) == type) && (getTagNo(root) == no))
			{
				return CconfigFileReader.node;
			}

			// Below the root, a node has to match both the type and the number.
			foreach (TreeNode rNode in root.Nodes)
			{
				node = searchTreeNodeRecursive(rNode, type, no);
				if (node != null)
				{
					//見つけた
					return node;
				}
			}
			return null;
		}

		/// <summary>
		/// serchTreeNodeのコアルーチン
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="type">タイプ</param>
		/// <param name="no">番号</param>
		/// <returns>slot番号に格納している内容</returns>
		private TreeNode searchTreeNodeRecursive(TreeNode node, int type, int no)
		{
			TreeNode nodePN = null;

			if ((getTagType(node) == type) && (getTagNo(node) == no))
			{
				return node;
			}

			foreach (TreeNode rNode in node.Nodes)
			{
				if ((getTagType(rNode) == type) && (getTagNo(rNode) == no))
				{
					return rNode;
				}
				nodePN = searchTreeNodeRecursive(rNode, type, no);
				if (nodePN != null)
				{
					//見つけた
					return nodePN;
				}
			}
			return nodePN;
		}
		#endregion

		/// <summary>
		/// 指定したノードタイプのノードをform1.treeViewから検索するメソッド
		/// </summary>
		/// <param name="type">タイプ</param>
		/// <returns>ノード情報</returns>
		public TreeNode searchTreeNode(int type)
		{
			TreeNode node = null;

			// Searches form1's TreeView, so setForm must have been called first.
			foreach (TreeNode root in form1.treeView.Nodes)
			{
				if (getTagType(root) == type)
				{
					return CconfigFileReader.node;
				}

				foreach (TreeNode rNode in root.Nodes)
				{
					node = searchTreeNodeRecursive(rNode, type);

					if (node != null)
					{
						//見つけた
						return node;
					}
				}
			}
			return null;
		}



		#region ツリー情報の書き出した配列を返すメソッド
		/// <summary>
		/// 自ノード以下の全ノードを配列で返す
		/// </summary>
		/// <param name="root">自ノード</param>
		/// <returns>ノード配列</returns>
		public TreeNode[] getAllTreeNode(TreeNode root)
		{
			// Builds a pre-order list with root first. For example, a root with children A (which
			// has child B) and C gives root, A, B, C.
			ArrayList allNodeList = new ArrayList();
			allNodeList.Add(root);
			foreach (TreeNode node in root.Nodes)
			{
				allNodeList.AddRange(getAllTreeNodeRecursive(node));
			}
			return (TreeNode[])allNodeList.ToArray(typeof(TreeNode));
		}

		/// <summary>
		/// ツリー情報をすべて返す配列情報を再起的動作で生成
		/// </summary>
		/// <param name="node">自ノード下限</param>
		/// <returns>現在配置情報配列</returns>
		public ArrayList getAllTreeNodeRecursive(TreeNode node)
		{
			ArrayList allNodeList = new ArrayList();
			allNodeList.Add(node);
			foreach (TreeNode cNode in node.Nodes)
			{
				allNodeList.AddRange(getAllTreeNodeRecursive(cNode));
			}
			return allNodeList;
		}
		#endregion

		#region ノードと配置情報に基づいた一面POWのUI再描画を返すメソッド

		/// <summary>
		/// 親ノードの種別に応じてユーザー名を固定する
		/// </summary>
		/// <param name="nType">対象ノード型</param>
		/// <param name="szUserName">ユーザー名</param>
		/// <param name="nPType">親ノード型</param>
		/// <returns>固定したかどうか</returns>
		public bool getUserNameFix(int nType, ref String szUserName, int nPType)
		{
			// Applies only at the top, where the parent type is -1, or under HAZARD_WEAPON. POW_B
			// and POW_B_IOM get fixed names from resources and the method returns true; otherwise
			// szUserName is left untouched.
			if ((nPType == -1) || (nPType == (int)Program.NAType.HAZARD_WEAPON))
			{
				if (nType == (int)Program.NAType.POW_B)
				{
					szUserName = Properties.Resources.POWB;
					return true;
				}
				else if (nType == (int)Program.NAType.POW_B_IOM)
				{
					szUserName = Properties.Resources.BIMB;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 親ノードを調べて、該当モジュールのタイプを返すメソッド
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>モジュールタイプ</returns>
		public int getParentType(TreeNode node)
		{
			// If the node's own type is one of the anchor types, that type is returned. Otherwise
			// the type of the nearest ancestor that is NA_S, NAUNIT, RACK, ENSERVERLOADER, IPU2 or
			// PSL_B is returned, or the root's type when none is found. S_BOARD_EXTRA_AIO counts
			// only for the node itself.
			int type = getTagType(node);
			if ((type == (int)Program.NAType.S_BOARD_EXTRA_AIO)
				|| (type == (int)Program.NAType.NA_S)
				|| (type == (int)Program.NAType.NAUNIT)
				|| (type == (int)Program.NAType.RACK)
				|| (type == (int)Program.NAType.ENSERVERLOADER)
                || (type == (int)Program.NAType.IPU2)
				|| (type == (int)Program.NAType.PSL_B)
				)
			{
				return type; //該当モジュールのタイプを返す
			}

			do
			{
				if (node.Parent == null)
				{
					return type;
				}
				node = node.Parent;
				type = getTagType(node);
			} while ((type != (int)Program.NAType.NA_S)
				&& (type != (int)Program.NAType.NAUNIT)
				&& (type != (int)Program.NAType.RACK)
				&& (type != (int)Program.NAType.ENSERVERLOADER)
				&& (type != (int)Program.NAType.IPU2)
				&& (type != (int)Program.NAType.PSL_B)
				);

			return type;
		}

		/// <summary>
		/// slave-iom のデータ取得
		/// </summary>
		/// <param name="treeNode"></param>
		/// <param name="nIOType"></param>
		/// <param name="szIOType0"></param>
		/// <param name="nInput"></param>
		/// <param name="nOutput"></param>
		public void getIPU2IOData(TreeNode treeNode,ref int nIOType,ref String[] szIOType0, ref int nInput, ref int nOutput)
		{
			// Fills the word counts and I/O type names for an M3150S whose grandparent is an IPU
			// or a PSL_B. For any other node the ref arguments are left untouched.
			NodeInfo ndi = (NodeInfo)treeNode.Tag;

			if (ndi.Type != (int)Program.NAType.M3150S)
			{
				return;
			}

			if (treeNode.Parent == null)
			{
				return;
			}

			if (treeNode.Parent.Parent == null)
			{
				return;
			}

			if (!(getTagType(treeNode.Parent.Parent) == (int)Program.NAType.IPU)
				&& !(getTagType(treeNode.Parent.Parent) == (int)Program.NAType.PSL_B) )
			{//skip if IOM is not under IPU
				return;
			}

			Smodule sm = ndi.Property;
			CproductInfoFileReader.SproductModule info = CproductInfoFileReader.searchProductModule(ndi.Model);
			
			// The first-page setting with id 2 chooses the mode. If that id is missing or out of
			// range, the catalogue's base word lengths are used.
			int nID = getIDtoArrayID(2, sm.aTabList[0].aConfList);

			switch (info.ipuData.nIOcategory)
			{
			case (int)Program.IpuUnitType.PULSE:
				nIOType = (int)Program.IpuUnitType.PULSE;
				// Pulse modules whose model starts with APL always use the base lengths and the
				// single type Pulse. Substring(0,3) requires the model to have at least three
				// characters.
				if (info.szModel.Substring(0,3) == "APL")
				{
					nInput = info.ipuData.nInputWordLength;
					nOutput = info.ipuData.nOutputWordLength;

					szIOType0 = new String[] { "Pulse" };
				}
				else if ((nID == -1) || (sm.aTabList[0].aConfList.Length < nID + 1))
				{
					nInput = info.ipuData.nInputWordLength;
					nOutput = info.ipuData.nOutputWordLength;

					szIOType0 = new String[] { "AnalogBinary" };

				}
				else
				{
					if (sm.aTabList[0].aConfList[nID].szData == "0")
				{
					nInput = info.ipuData.nInputWordLength;
					nOutput = info.ipuData.nOutputWordLength;

					szIOType0 = new String[] { "AnalogBinary" };
				}
				else
				{
					// A setting other than "0" doubles the word lengths, so 4 input words become
					// 8.
					nInput = info.ipuData.nInputWordLength * 2; //アナログfp
					nOutput = info.ipuData.nOutputWordLength * 2;//アナログfp

					szIOType0 = new String[] { "AnalogFP" };
				}
					break;
				}
				break;
			case (int)Program.IpuUnitType.BINARY:
				nIOType = (int)Program.IpuUnitType.BINARY;

				if ((nID == -1) || (sm.aTabList[0].aConfList.Length < nID + 1))
				{
					nInput = info.ipuData.nInputWordLength;
					nOutput = info.ipuData.nOutputWordLength;

					szIOType0 = new String[] { "Degital" };

				}
				else
				{


				if (sm.aTabList[0].aConfList[nID].szData == "0")
				{
					nInput = info.ipuData.nInputWordLength;
					nOutput = info.ipuData.nOutputWordLength;

					szIOType0 = new String[] { "Degital" };
				}
				else
				{
					// In the non-zero mode binary modules multiply both lengths by 32, so 1 word
					// becomes 32. I/O categories not listed leave the ref arguments unchanged.
					nInput = info.ipuData.nInputWordLength * 32;
					nOutput = info.ipuData.nOutputWordLength * 32;

					szIOType0 = new String[] { "AnalogBinary", "ContinuousPulse" };
				}

				}
				break;
			}
		}

		#endregion
		#region 入出力系ワード長

		private void getBitLen(TreeNode node, CproductInfoFileReader.SproductModule moduleData, ref int nInputBlen, ref int nOutputBlen)
		{
			// Uses the catalogue's bit lengths. Only when both are 0 are the word lengths read and
			// multiplied by TO_WORD_BIT.
			nInputBlen = moduleData.ipuData.nInputBitLength;
			nOutputBlen = moduleData.ipuData.nOutputBitLength;

			//ビットの数が0ならばワード数で取得する
			if ((nInputBlen == 0) && (nOutputBlen == 0))
			{
				getWordLen(node, moduleData, ref nInputBlen, ref nOutputBlen);
				nInputBlen *= (int)Program.NABit.TO_WORD_BIT;
				nOutputBlen *= (int)Program.NABit.TO_WORD_BIT;
			}
		}

		/// <summary>
		/// 入出力系ワード長を読み取る（ビットではない）
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="moduleData">設定モジュール情報</param>
		/// <param name="nInputWlen">入力ワード長</param>
		/// <param name="nOutputWlen">出力ワード長</param>
		public void getWordLen(TreeNode node, CproductInfoFileReader.SproductModule moduleData, ref int nInputWlen, ref int nOutputWlen)
		{
			//処理が止まるといけないので-1で初期化しておく
			nInputWlen = -1;
			nOutputWlen = -1;

			//属性情報を格納する変数
			Smodule moduleProperty;

			//親の親のノード種別
			int nIOuParentType = -1;

			//ページ番号を取得する。
			if (moduleData.wordInput.nPageConf != -1)
			{
				//属性情報を取得する
				moduleProperty = getTagProperty(node);

				//指定モジュールのプロパティ情報から入力系を取ってくる
				int nNoPage;
				// When the catalogue points at a property page for input words, both lengths come
				// from the node's settings, found by page and entry id. A selection setting holds
				// an index into aSelectItem, whose text is the word count; for example, index 1
				// over {"2","4","8"} gives 4. A non-numeric index returns with -1 still in place.
				int nNoData;

				//入力系
				if (moduleData.wordInput.nPageConf != -1)
				{
					nNoPage = getPageIDtoArrayID(moduleData.wordInput.nPageConf, moduleProperty.aTabList);
					nNoData = getIDtoArrayID(moduleData.wordInput.nDataConf, moduleProperty.aTabList[nNoPage].aConfList);

					if (moduleProperty.aTabList[nNoPage].aConfList[nNoData].szType == Properties.Resources.Selection)
					{
						if (!int.TryParse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].szData, out nInputWlen))
						{
							return;
						}
						nInputWlen = int.Parse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].aSelectItem[nInputWlen]);
					}
					else
					{
						nInputWlen = int.Parse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].szData);
					}
				}
				else
				{
					nInputWlen = 0;
				}

				//出力系
				if (moduleData.wordOutput.nPageConf != -1)
				{
					// Output uses its own page and entry ids; when the catalogue gives no output
					// page, the output length is 0.
					nNoPage = getPageIDtoArrayID(moduleData.wordOutput.nPageConf, moduleProperty.aTabList);
					nNoData = getIDtoArrayID(moduleData.wordOutput.nDataConf, moduleProperty.aTabList[nNoPage].aConfList);

					if (moduleProperty.aTabList[nNoPage].aConfList[nNoData].szType == Properties.Resources.Selection)
					{
						if (!int.TryParse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].szData, out nOutputWlen))
						{
							return;
						}
						nOutputWlen = int.Parse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].aSelectItem[nOutputWlen]);
					}
					else
					{
						nOutputWlen = int.Parse(moduleProperty.aTabList[nNoPage].aConfList[nNoData].szData);
					}
				}
				else
				{
					nOutputWlen = 0;
				}

			}

			//ページ番号を持っていない場合
			else
			{
				// With no property page, a node whose grandparent is an IPU gets its lengths from
				// getIPU2IOData; only an M3150S is filled there, so other nodes keep -1. Every
				// other node takes the catalogue's ipuData lengths.
				if (node.Parent != null)
				{
					if (node.Parent.Parent != null)
					{
						nIOuParentType = getTagType(node.Parent.Parent);
					}
				}

                
				if (nIOuParentType == (int)Program.NAType.IPU)
				{//I/O module on slave IPU

					CconfigFileReader cfr = new CconfigFileReader();

					int nSlvWordNum = 0;
					string[] szSlvWordType = new string[1];

					cfr.getIPU2IOData(node, ref nSlvWordNum, ref szSlvWordType, ref nInputWlen, ref nOutputWlen);

					
				}
				else
				{//node is under IOM
					nInputWlen = moduleData.ipuData.nInputWordLength;
					nOutputWlen = moduleData.ipuData.nOutputWordLength;
				}
			}
		}

		/// <summary>
		/// SysDataから有効タスクレベルを読み取る
		/// </summary>
		/// <param name="szConfigPath">設定フォルダパス</param>
		/// <param name="szResName">リソース名</param>
		public void readSysDataEnableTaskLevel(string szConfigPath,string szResName)
		{
			// Points rsd at a configuration folder and resource, and reloads the enabled task
			// levels that the IOGroup methods query.
			rsd.m_szConfigPath = szConfigPath;
			rsd.m_szResName = szResName;
			rsd.getEnableTaskLevel();
		}

		#endregion

		#region IOGroupの情報を設定した配列を返すメソッド

		/// <summary>
		/// ノードタグのIOGroup情報設定メソッド
		/// </summary>
		/// <param name="node">対象ノード</param>
		public void setDefaultIOGroup(TreeNode node)
		{

			// Decides which CPU numbers the node's IOGroups are built for. A node under an NA_S
			// ancestor gets groups for the nearest RACK's number, with EsNo 0. Any other node gets
			// groups for every RACK in the tree, once with EsNo 0 and once with EsNo 1.
			int nin = 0;
			int nout = 0;
			int nCPUNo = -1;
			List<int> aCpuNos = new List<int>();
			TreeNode targetNode = node;
			TreeNode[] arrNodes = getAllTreeNode(Form1.m_rootNode);
			
			//関連のあるノード配下かどうかを探す。
			while (targetNode != null)
			{
				if (getTagType(targetNode) == (int)Program.NAType.NA_S)
				{
					nCPUNo = 0;
					break;
				}
				targetNode = targetNode.Parent;
			}

			String szResName;
			
			//ノード情報を取得する（骨格的情報）
			CproductInfoFileReader.SproductModule data = CproductInfoFileReader.searchProductModule(getTagModel(node));
			
			//入出力のビット情報を取得する。
			getBitLen(node, data, ref nin, ref nout);


			//acceptable node situation
			if (nCPUNo != -1)
			{
				//CPUUnitを取得するための諸用
				int targetCPUNo = 0;
				targetNode = node;
				while (targetNode != null)
				{
					if (getTagType(targetNode) == (int)Program.NAType.RACK)
					{
						targetCPUNo = getTagNo(targetNode);
						szResName = getTagUserName(targetNode);
						// The enabled levels are reloaded for the RACK's user name before the
						// groups for that CPU are built.
						rsd.m_szResName = szResName;
						rsd.getEnableTaskLevel();

						break;
					}
					targetNode = targetNode.Parent;
				}

				setDefaultIOGroup(node, data, nin, nout, targetCPUNo, nCPUNo);
                return;
            }
            //unaccpetable node situation      
            foreach (TreeNode naunit in arrNodes)
            {
                if (getTagType(naunit) == (int)Program.NAType.RACK)
                {
                    aCpuNos.Add(getTagNo(naunit));
                }
            }
            //２つ以上のCPU No を入力しても処理を行う
            foreach (int nCPU in aCpuNos)
            {
                // The levels are reloaded for each RACK in turn, so each CPU is checked against
                // its own resource.
                szResName = getTagUserName(searchTreeNode(Form1.m_rootNode, (int)Program.NAType.RACK, nCPU));
                rsd.m_szResName = szResName;
                rsd.getEnableTaskLevel();
                

                setDefaultIOGroup(node, data, nin, nout, nCPU, 0);
                setDefaultIOGroup(node, data, nin, nout, nCPU, 1);
            }

		}

		/// <summary>
		/// IOGroupを入力する入出力系モジュールのIOGroup情報を更新する
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="data">一致データ</param>
		/// <param name="nIn">入力ビット情報</param>
		/// <param name="nOut">出力ビット情報</param>
		/// <param name="nCPUNo">CPUNo</param>
		/// <param name="nEsNo">設備No</param>
		public void setDefaultIOGroup(TreeNode node, CproductInfoFileReader.SproductModule data, int nIn, int nOut, int nCPUNo, int nEsNo)
		{
			// Nothing is done when the module has no bits, or when its catalogue lacks the IOGroup
			// flag and the parent is not POWER_NETWORK. Task levels are handled in the order 1 to
			// 5, then 0, each only if rsd reports it enabled for nEsNo.
			if (nIn == 0 && nOut == 0)
			{
				//入出力がないので行わない。
				return;
			}
			if (!data.bIOgroup && getTagType(node.Parent) != (int)Program.NAType.POWER_NETWORK)
			{//load data if node is iom or power network
				return;
			}

			NodeInfo ndi = (NodeInfo)node.Tag;

			int i = 0;
			IOGroup[] IO;

			//有効レベルを確認してIO情報をセットしていく。
			if (rsd.getEnableTaskLevel(1, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 1, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					// Groups are matched by level and CPU only, not by EsNo, so the EsNo 1 pass
					// finds the groups the EsNo 0 pass added. A missing group is appended, and a
					// group whose bit strings have the wrong length is rebuilt with zero bits.
					i = getLevelIOGroupID(ndi.IOGroup, 1, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 1, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 1, nCPUNo, nEsNo);
						}
					}
				}
			}

			if (rsd.getEnableTaskLevel(2, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 2, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					i = getLevelIOGroupID(ndi.IOGroup, 2, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 2, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 2, nCPUNo, nEsNo);
						}
					}
				}
			}

			if (rsd.getEnableTaskLevel(3, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 3, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					i = getLevelIOGroupID(ndi.IOGroup, 3, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 3, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 3, nCPUNo, nEsNo);
						}
					}
				}
			}

			if (rsd.getEnableTaskLevel(4, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 4, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					i = getLevelIOGroupID(ndi.IOGroup, 4, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 4, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 4, nCPUNo, nEsNo);
						}
					}
				}
			}

			if (rsd.getEnableTaskLevel(5, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 5, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					i = getLevelIOGroupID(ndi.IOGroup, 5, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 5, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 5, nCPUNo, nEsNo);
						}
					}
				}
			}

			if (rsd.getEnableTaskLevel(0, nEsNo))
			{
				if (ndi.IOGroup == null)
				{ //ノード情報のIOGroupに対応情報が書き込まれていない場合

					ndi.IOGroup = new IOGroup[1];
					ndi.IOGroup[0] = makeDefaultIOGroupData(nIn, nOut, 0, nCPUNo, nEsNo);
				}
				else
				{//ノード情報のIOGroupに既に情報がある場合
					i = getLevelIOGroupID(ndi.IOGroup, 0, nCPUNo);
					if (i == -1)
					{ //対象Lvと一致するものがない
						//情報を格納する
						IO = ndi.IOGroup;
						Array.Resize<IOGroup>(ref IO, ndi.IOGroup.Length + 1);
						IO[IO.Length - 1] = makeDefaultIOGroupData(nIn, nOut, 0, nCPUNo, nEsNo);
						ndi.IOGroup = IO;
					}
					else
					{//一致する
						if (!checkIOGroupSize(ndi.IOGroup[i], nIn, nOut))
						{
							ndi.IOGroup[i] = makeDefaultIOGroupData(nIn, nOut, 0, nCPUNo, nEsNo);
						}
					}
				}
			}
		}

		/// <summary>
		/// 任意のIOGroupの配列の指定番号から、指定有効レベル、CPU番号が一致する
		/// 配列番号を返す
		/// </summary>
		/// <param name="aIoGroup">IOGroup情報</param>
		/// <param name="level">検索有効レベル</param>
		/// <param name="cpuNo">検索CPU番号</param>
		/// <returns>指定番号失敗時-1を返す。</returns>
		private int getLevelIOGroupID(IOGroup[] aIoGroup, int level, int cpuNo)
		{
			// A null array and a failed search both return -1; the first group matching both level
			// and CPU wins.
			if (aIoGroup == null)
			{
				return -1;
			}

			for (int i = 0; i < aIoGroup.Length; i++)
			{
				if (aIoGroup[i].IOlv == level && aIoGroup[i].CPUNo == cpuNo)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 指定箇所のIOGroupに対して入出力情報の初期化を行う
		/// </summary>
		/// <param name="nIn">入力モジュール情報</param>
		/// <param name="nOut">出力モジュール情報</param>
		/// <param name="level">IO有効階層情報</param>
		/// <param name="nCPUNo">CPU番号情報</param>
		/// <param name="nEsNo">設備番号情報</param>
		private IOGroup makeDefaultIOGroupData(int nIn, int nOut, int level, int nCPUNo, int nEsNo)
		{
			// Both bit strings are zeros. Their length is the bit total nIn+nOut rounded up to a
			// whole number of TO_WORD_BIT words, then divided by TO_NIBBLE. IOin and IOout start
			// at 0.
			return new IOGroup { IOlv = level, IOin = 0, IOout = 0, InBitStr = new String('0', ((((nIn + nOut) + (int)(Program.NABit.TO_WORD_BIT - 1)) / (int)Program.NABit.TO_WORD_BIT) * (int)Program.NABit.TO_WORD_BIT) / (int)Program.NABit.TO_NIBBLE), OutBitStr = new String('0', ((((nIn + nOut) + (int)(Program.NABit.TO_WORD_BIT - 1)) / (int)Program.NABit.TO_WORD_BIT) * (int)Program.NABit.TO_WORD_BIT) / (int)Program.NABit.TO_NIBBLE), CPUNo = nCPUNo, EsNo = nEsNo };
		}

		/// <summary>
		/// IOGroup情報の配列サイズを検査するメソッド
		/// </summary>
		/// <param name="ioGroup">検索対象入出力配置情報</param>
		/// <param name="nIn">入力モジュール</param>
		/// <param name="nOut">出力モジュール</param>
		/// <returns>サイズが一致しない場合falseを返す。</returns>
		private bool checkIOGroupSize(IOGroup ioGroup, int nIn, int nOut)
		{
			// Each string must be exactly (nIn+nOut)/TO_NIBBLE characters long, using integer
			// division; otherwise the group counts as the wrong size.
			if (ioGroup.InBitStr.Length != (nIn + nOut) / (int)Program.NABit.TO_NIBBLE)
			{
				return false;
			}
			if (ioGroup.OutBitStr.Length != (nIn + nOut) / (int)Program.NABit.TO_NIBBLE)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// ノードタグのIOGroup情報リセットメソッド
		/// </summary>
		/// <param name="root">対象ノード</param>
		public void setIOGroupDefaultSet(TreeNode root)
		{
			// Collects every RACK number below root. For each one, the enabled levels are reloaded
			// under that RACK's user name and the whole tree is walked, adding the groups missing
			// for that CPU.
			TreeNode[] arrNodes = getAllTreeNode(root);

			//ありえる配置の番号から探し出してくる
			List<int> aCpuNos = new List<int>();
			foreach (TreeNode naUnitNo in arrNodes)
			{
				if (getTagType(naUnitNo) == (int)Program.NAType.RACK)
				{
					aCpuNos.Add(getTagNo(naUnitNo));
				}
			}

			String szResName;

			foreach (int nCPU in aCpuNos)
			{
				szResName = getTagUserName(searchTreeNode(root, (int)Program.NAType.RACK, nCPU));
				rsd.m_szResName = szResName;
				rsd.getEnableTaskLevel();

				setIOGroupDefaultRecursive(root, nCPU);
			}

		}

		/// <summary>
		/// ノードタグのIOGroup情報設定再帰メソッド
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="cpuNo">CPUNo</param>
		private void setIOGroupDefaultRecursive(TreeNode node, int cpuNo)
		{
			//CPU番号で処理を分ける。
			if (getTagType(node) == (int)Program.NAType.NA_S)
			{
				// An NA_S subtree is visited only for the CPU of its nearest RACK ancestor, or CPU
				// 0 when there is none, so it never gets groups for other CPUs.
				int targetCPUNo = 0;
				TreeNode targetNode = node.Parent;
				while (targetNode != null)
				{
					if (getTagType(targetNode) == (int)Program.NAType.RACK)
					{
						targetCPUNo = getTagNo(targetNode);
						break;
					}
					targetNode = targetNode.Parent;
				}
				if (cpuNo != targetCPUNo)
				{
					return;
				}
			}

			List<IOGroup> buffer = addIOGroup(node, cpuNo);

			//control of NA-IO
			if (buffer.Count != 0)
			{
				// New groups are placed ahead of the node's existing ones, and a null list counts
				// as empty.
				buffer.AddRange(((NodeInfo)node.Tag).IOGroup ?? new IOGroup[0]);
				((NodeInfo)node.Tag).IOGroup = buffer.ToArray();
			}

			foreach (TreeNode nNode in node.Nodes)
			{
				setIOGroupDefaultRecursive(nNode, cpuNo);
			}
		}

		/// <summary>
		/// ノードタグのCPU情報除去メソッド
		/// </summary>
		/// <param name="root">対象ノード</param>
		/// <param name="cpuNo">CPU番号情報</param>
		public void deleteIOGroupCPUNo(TreeNode root, int cpuNo)
		{
			TreeNode[] arrNodes = getAllTreeNode(root);
			deleteIOGroupCPUNoRecursive(root,cpuNo);
		}

		/// <summary>
		/// deleteIOGroupCPUNo()再帰メソッド
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="cpuNo">CPU番号情報</param>
		private void deleteIOGroupCPUNoRecursive(TreeNode node, int cpuNo)
		{
			bool b = false;
			NodeInfo ni = (NodeInfo)node.Tag;
			List<IOGroup> buffer = new List<IOGroup>();

			//ヌルじゃない
			if (ni.IOGroup != null && ni.IOGroup.Length > 0)
			{
				buffer.AddRange(ni.IOGroup);
				// Removes every group with that CPU number from the node and all its descendants.
				// Items are removed from a copy while the original array is enumerated, which
				// avoids changing the collection being iterated. A node with no match keeps its
				// array.
				foreach (IOGroup io in ni.IOGroup)
				{
					if (io.CPUNo == cpuNo)
					{
						b = true;
						buffer.Remove(io);
					}
				}

				if (b)
				{
					ni.IOGroup = buffer.ToArray();
					node.Tag = ni;
				}
			}
			foreach (TreeNode nNode in node.Nodes)
			{
				deleteIOGroupCPUNoRecursive(nNode, cpuNo);
			}
		}

		/// <summary>
		/// IOGroup情報追加メソッド
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="nCPUNo">CPU番号情報</param>
		private List<IOGroup> addIOGroup(TreeNode node, int nCPUNo)
		{
			IOGroup[] ioGroup = ((NodeInfo)node.Tag).IOGroup;
			List<IOGroup> retList = new List<IOGroup>();

			CproductInfoFileReader.SproductModule data = CproductInfoFileReader.searchProductModule(getTagModel(node));

			if (!data.bIOgroup)
			{
				return retList;
			}
			bool bCheck = false;
			int nin = 0;
			int nout = 0;

			//対象lvの確認をする処理
			for (int i = 0; i < 6; i++)
			{
				for (int a = 0; a < 2; a++)
				{
					if (rsd.getEnableTaskLevel(i, a))
					{
						bCheck = false;
						foreach (IOGroup io in ioGroup ?? new IOGroup[0])
						{
							if (io.IOlv == i && io.CPUNo == nCPUNo)
							{
								bCheck = true;
								break;
							}
						}
						if (bCheck)
						{
							break;
						}

						//その時のノードに登録されている
						getBitLen(node, data, ref nin, ref nout);

						retList.Add(makeDefaultIOGroupData(nin, nout, i, nCPUNo, a));
						break;
					}
				}
			}
			return retList;
		}
		#endregion

        #region DIP2の入出力数を設定する。
        /// <summary>
        /// 空いているライン番号を取ってくる
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <param name="pageID">プロパティのページ番号</param>
        /// <param name="dataID">プロパティのデータ番号</param>
        public int getEmptyLineNo(TreeNode node, int pageID, int dataID)
        {
            int i = 0;

            TreeNode buf = node;
            List<int> nLinenoList = new List<int>();
            List<TreeNode> nodeList = new List<TreeNode>();

            Smodule property = getTagProperty(node);
            // The candidate range is the drMin to drMax bounds of the given setting on the node
            // itself.
            int nModuleMax = (int)property.aTabList[pageID].aConfList[dataID].drMax;
            int nModuleMin = (int)property.aTabList[pageID].aConfList[dataID].drMin;

            //対象ノードが出るまで親へ進む
            while (true)
            {
                // Climbs to the nearest ENSERVERLOADER or S_BOARD_EXTRA_AIO, the node included.
                // Without one, buf becomes null and the type test throws.
                if (getTagType(buf) == (int)Program.NAType.ENSERVERLOADER || getTagType(buf) == (int)Program.NAType.S_BOARD_EXTRA_AIO)
                {
                    break;
                }
                buf = buf.Parent;
            }
            nodeList = getAllNode(buf);
            
            //取り出したノードをすべて見る
            foreach (TreeNode nLinenode in nodeList)
            {
                //ノードのプロパティを取ってくる
                property = getTagProperty(nLinenode);
                if (property.aTabList != null)
                {
                    //プロパティの情報（各ページ配下内の値）をすべて確認する
                    foreach (StabData page in property.aTabList)
                    {
                        foreach (SconfData data in page.aConfList)
                        {
                            // Every numeric DIP_LINE setting on any descendant of that ancestor
                            // counts as taken, including the node's own.
                            if (data.nSpecial == (int)Program.NASpecialAttribute.DIP_LINE) //データの特殊属性がライン番号の場合
                            {
                                if (int.TryParse(data.szData, out i))
                                {
                                    nLinenoList.Add(i);
                                }
                            }
                        }
                    }
                }
            }
            //プロパティのデータの取りうる範囲から空いている番号を取ってくる
            for (i = nModuleMin; i <= nModuleMax; i++)
            {
                if (!nLinenoList.Contains(i)) //既にある場合判定
                {
                    return i;
                }
            }
            return nModuleMin;
        }

        /// <summary>
        /// 各階層による、
        /// 親の子に繋がっているノードのリスト化。
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>ノードリスト</returns>
        public List<TreeNode> getAllNode(TreeNode node)
        {
            // Lists all descendants in pre-order, excluding node itself, unlike getAllTreeNode,
            // which puts the start node first.
            List<TreeNode> nodeList = new List<TreeNode>();
            foreach (TreeNode cNode in node.Nodes)
            {
                nodeList.Add(cNode);
                nodeList.AddRange(recursiveGetAllNode(cNode));
            }
            return nodeList;
        }

        /// <summary>
        /// 指定のノードの
        /// 子に繋がっているノードをリスト化し返す。
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>ノードリスト</returns>
        private List<TreeNode> recursiveGetAllNode(TreeNode node)
        {
            List<TreeNode> nodeList = new List<TreeNode>();
            foreach (TreeNode cNode in node.Nodes)
            {
                nodeList.Add(cNode);
                nodeList.AddRange(recursiveGetAllNode(cNode));
            }
            return nodeList;
        }
        
        #endregion
		#endregion

		#region 内部クラス

		/// <summary>
		/// ノードのタグに格納する情報
		/// </summary>
		public class NodeInfo
		{
			/// <summary>
			/// The Tag payload of every tree node; all the helpers above cast Tag to this type. As
			/// a reference type, its setters change the one object that the node holds.
			/// </summary>
			protected int no;
			protected string userName;
			protected string module;
			protected string model;
			protected string typeCode;
			protected int slotNo;
			protected bool implement;
			protected int image;
			protected CfileReader.Smodule property;
			protected bool isExpand;
			protected bool bSyukutai;
			protected IOGroup[] aIOGroup;
			protected int type;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public NodeInfo()
			{
				// Defaults are no number (-1), implemented, expanded, and no IOGroup. getNodeInfo
				// changes No to 0 and Implement to false when the XML lacks them.
				no = -1;
				userName = "";
				module = "";
				model = "";
				typeCode = "";
				slotNo = 0;
				implement = true;
				image = 0;
				property = CfileReader.getSmodule();
				isExpand = true;
				bSyukutai = false;
				aIOGroup = null;
				type = 0;
			}

			/// <summary>
			/// 番号
			/// </summary>
			public int No
			{
				get { return no; }
				set { no = value; }
			}

			/// <summary>
			/// ユーザー名
			/// </summary>
			public string UserName
			{
				get { return userName; }
				set { userName = value; }
			}

			/// <summary>
			/// モジュール名
			/// </summary>
			public string Module
			{
				get { return module; }
				set { module = value; }
			}

			/// <summary>
			/// 品型名
			/// </summary>
			public string Model
			{
				get { return model; }
				set { model = value; }
			}

			/// <summary>
			/// 型コード
			/// </summary>
			public string TypeCode
			{
				get { return typeCode; }
				set { typeCode = value; }
			}

			/// <summary>
			/// スロット番号
			/// </summary>
			public int SlotNo
			{
				get { return slotNo; }
				set { slotNo = value; }
			}

			/// <summary>
			/// 実装状態
			/// </summary>
			public bool Implement
			{
				get { return implement; }
				set { implement = value; }
			}

			/// <summary>
			/// 画像番号
			/// </summary>
			public int Image
			{
				get { return image; }
				set { image = value; }
			}

			/// <summary>
			/// プロパティ情報
			/// </summary>
			public CfileReader.Smodule Property
			{
				get { return property; }
				set { property = value; }
			}

			/// <summary>
			/// 展開状態
			/// </summary>
			public bool IsExpand
			{
				get { return isExpand; }
				set { isExpand = value; }
			}

			/// <summary>
			/// 縮退状態
			/// </summary>
			public bool Syukutai
			{
				get { return bSyukutai; }
				set { bSyukutai = value; }
			}

			/// <summary>
			/// IOGroup情報
			/// </summary>
			public IOGroup[] IOGroup
			{
				get { return aIOGroup; }
				set { aIOGroup = value; }
			}

			/// <summary>
			/// ノードタイプ
			/// </summary>
			public int Type
			{
				get { return type; }
				set { type = value; }
			}
		}

		/// <summary>
		/// 入出力グループ情報
		/// </summary>
		public class IOGroup
		{
			/// <summary>
			/// One I/O group for a task level (IOlv), CPU and EsNo. The In and Out counts come from
			/// the file, and the bit strings are strings of characters whose length
			/// makeDefaultIOGroupData sets from the module's bit total.
			/// </summary>
			protected int nIOin;
			protected int nIOout;
			protected int nIOlv;
			protected string szInBitStr;
			protected string szOutBitStr;
			protected int nEsNo;
			protected int nCPUNo;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public IOGroup()
			{
				nIOin = 0;
				nIOout = 0;
				nIOlv = 0;
				szInBitStr = "";
				szOutBitStr = "";
				nEsNo = 0;
				nCPUNo = 0;
			}

			/// <summary>
			/// 入力
			/// </summary>
			public int IOin
			{
				get { return nIOin; }
				set { nIOin = value; }
			}

			/// <summary>
			/// 出力
			/// </summary>
			public int IOout
			{
				get { return nIOout; }
				set { nIOout = value; }
			}

			/// <summary>
			/// タスクレベル
			/// </summary>
			public int IOlv
			{
				get { return nIOlv; }
				set { nIOlv = value; }
			}

			/// <summary>
			/// 入力ビット文字列
			/// </summary>
			public string InBitStr
			{
				get { return szInBitStr; }
				set { szInBitStr = value; }
			}

			/// <summary>
			/// 出力ビット文字列
			/// </summary>
			public string OutBitStr
			{
				get { return szOutBitStr; }
				set { szOutBitStr = value; }
			}

			/// <summary>
			/// 設備番号
			/// </summary>
			public int EsNo
			{
				get { return nEsNo; }
				set { nEsNo = value; }
			}

			/// <summary>
			/// CPU番号
			/// </summary>
			public int CPUNo
			{
				get { return nCPUNo; }
				set { nCPUNo = value; }
			}
		}

		/// <summary>
		/// XMLのルートノードが存在しない場合の例外
		/// </summary>
		private class NullXmlException : Exception
		{
			/// <summary>
			/// Thrown only by makeTree when the document has no root element, so that its handler
			/// can show the config-file message.
			/// </summary>
			public NullXmlException()
			{
			}
		}
		#endregion
	} 
}
