/*
 * Loads coexistence rules from an XML document and checks a TreeView against them.
 * makeCannotCoexistList appends one CcannotCoexistData per CannotCoexist element. For each rule,
 * checkCoexist searches the whole tree depth-first for a node whose tag model equals the rule's
 * Model. If one is found, it searches the whole tree again for any node whose model is in
 * ModelList. A hit adds one error entry that pairs the first Model node with the rule. Only rules
 * of kind All reach the second search, and node models always come from
 * CconfigFileReader.getTagModel.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    #region CcannotCoexistList
    public class CcannotCoexistList : List<CcannotCoexistData>
    {
        #region sCannotCoexistErrorData

        /// <summary>
        /// 不正なツリー構造照合データ構造
        /// </summary>
        public struct sCannotCoexistErrorData
        {
            /// <summary>
            /// This is the node that matched data.Model, the first one in pre-order, not the node
            /// that matched ModelList.
            /// </summary>
            public TreeNode cannotCoexistNode;      // 不正関係のノード
            public CcannotCoexistData data;			// 照合データ
        }
        #endregion

        #region Initialize

        /// <summary>
        /// 初期化
        /// </summary>
        public CcannotCoexistList()
            : base()
        {
        }
        #endregion

        #region Method
        #region makeCannotCoexistList

        /// <summary>
        /// cannotCoexistData.xmlからのCcannotCoexistDataの生成
        /// </summary>
        /// <param name="doc"></param>
        public void makeCannotCoexistList(XmlDocument doc)
        {
            XmlElement root = doc.DocumentElement;
            // The XPath finds CannotCoexist elements at any depth below the root, in document
            // order, so rules are kept and checked in file order.
            XmlNodeList nodeList = root.SelectNodes("self::node()//CannotCoexist");
            foreach (XmlElement el in nodeList)
            {
                CcannotCoexistData data = new CcannotCoexistData();
                data.fileReader(el);
                // Existing entries are never cleared, so loading a second document appends its
                // rules and loading the same one twice duplicates them.
                Add(data);
            }
        }
        #endregion
        #region checkCoexist

        /// <summary>
        /// Returns at most one error per rule. An empty list means no All rule found both its Model
        /// and a ModelList entry in the tree.
        /// </summary>
        public List<sCannotCoexistErrorData> checkCoexist(TreeView tree)
        {
            List<sCannotCoexistErrorData> errorList = new List<sCannotCoexistErrorData>();

            foreach (CcannotCoexistData data in this)
            {
				bool first = false;
				TreeNode node = null;
				// Root nodes are searched in order and the loop stops at the first match, so node
				// holds the first Model match in pre-order across the whole forest.
				foreach (TreeNode node1 in tree.Nodes)
				{
					if(firstCheckTree( node1, data, out node))
					{
						first = true;
						break;
					}
				}
                if (first)
                {
                    //対象照合データの１ノードが存在する場合
                    switch( data.Type)
                    {
                        case CcannotCoexistData.TypeKind.Tree:                                                      // 階層単位(将来用)
                            break;
                        case CcannotCoexistData.TypeKind.Sibiling:                                                  // 兄弟単位(将来用)
                            break;
                        case CcannotCoexistData.TypeKind.All:
                            // The second search restarts from every root and does not depend on
                            // where the first match was. For example, with Model "X" and ModelList
                            // {"X"}, a single X node satisfies both searches and is reported.
                            foreach (TreeNode node2 in tree.Nodes)
                            {
                                if (secondCheckTree(node2, data))
                                {
                                    // 2ノード目が有無に関わらずエラー
                                    sCannotCoexistErrorData errorData = new sCannotCoexistErrorData();
                                    errorData.cannotCoexistNode = node;
                                    errorData.data = data;
                                    errorList.Add(errorData);
                                    // Breaking after the first ModelList hit keeps each rule to a
                                    // single error entry.
                                    break;
                                }
                            }
                            break;
                    }
                }
            }

            return errorList;
        }
        #endregion

        #region firstCheckTree

        /// <summary>
        /// 対象照合データのノードが存在するかのチェック
        /// </summary>
        /// <returns></returns>
        private bool firstCheckTree(TreeNode node, CcannotCoexistData cannotCoexistData, out TreeNode cannotCoexistNode)
        {
            // Cleared first so callers get null when nothing matches. The recursive call below
            // also overwrites it, so the out value is meaningful only on a true return.
            cannotCoexistNode = null;
            if( isCannotCoexistModel( node, cannotCoexistData))
            {
                cannotCoexistNode = node;
                return true;
            }
            // Each child is tested here and then passed to recursiveFirstCheckTree, which tests
            // only that child's descendants, so no node is tested twice.
            foreach (TreeNode node1 in node.Nodes)
            {
                if( isCannotCoexistModel( node1, cannotCoexistData))
                {
                    cannotCoexistNode = node1;
                    return true;
                }
                if (recursiveFirstCheckTree(node1, cannotCoexistData, out cannotCoexistNode))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region recursiveFirstCheckTree

        /// <summary>
        /// 対象照合データのノードが存在するかのチェック
        /// </summary>
        /// <returns></returns>
        private bool recursiveFirstCheckTree(TreeNode node, CcannotCoexistData cannotCoexistData, out TreeNode cannotCoexistNode)
        {
            // Same contract as firstCheckTree, except the given node itself is not tested, only
            // its descendants.
            cannotCoexistNode = null;
            foreach (TreeNode node1 in node.Nodes)
            {
                if (isCannotCoexistModel(node1, cannotCoexistData))
                {
                    cannotCoexistNode = node1;
                    return true;
                }
                // Depth first: a match deep inside an earlier child's subtree wins over a later
                // sibling.
                if( recursiveFirstCheckTree( node1, cannotCoexistData, out cannotCoexistNode))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region secondCheckTree
        /// <summary>
        /// ２回目のチェック
        /// </summary>
        /// <param name="node"></param>
        /// <param name="cannotCoexistData"></param>
        /// <returns></returns>
        private bool secondCheckTree(TreeNode node, CcannotCoexistData cannotCoexistData)
        {
            // Same pre-order walk as firstCheckTree, but it matches against ModelList and returns
            // only whether a match exists.
            switch( cannotCoexistData.Type)
            {
                case CcannotCoexistData.TypeKind.All:								// すべてのチルドレン
                    if (isCannotCoexistModelList(node, cannotCoexistData))
                    {
                        return true;
                    }
                    // The children-then-recursion split mirrors firstCheckTree, so each descendant
                    // is tested once.
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        if (isCannotCoexistModelList(node1, cannotCoexistData))
                        {
                            return true;
                        }
                        if( recursiveSecondCheckTree( node1, cannotCoexistData))
                        {
                            return true;
                        }
                    }
                    break;
                case CcannotCoexistData.TypeKind.Tree:                              // 階層単位(将来用)
                    break;
                case CcannotCoexistData.TypeKind.Sibiling:                          // 兄弟単位(将来用)
                    break;
            }
            return false;
        }
        #endregion
        #region recursiveSecondCheckTree

        private bool recursiveSecondCheckTree(TreeNode node, CcannotCoexistData cannotCoexistData)
        {
            switch( cannotCoexistData.Type)
            {
                case CcannotCoexistData.TypeKind.All:								// すべてのチルドレン
                    // Tests only descendants of node; the caller has already tested node itself.
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        if (isCannotCoexistModelList(node1, cannotCoexistData))
                        {
                            return true;
                        }
                        if( recursiveSecondCheckTree( node1, cannotCoexistData))
                        {
                            return true;
                        }
                    }
                    break;
                case CcannotCoexistData.TypeKind.Tree:                              // 階層単位(将来用)
                    break;
                case CcannotCoexistData.TypeKind.Sibiling:                          // 兄弟単位(将来用)
                    break;
            }
            return false;
        }
        #endregion
        #region isCannotCoexistModel

        /// <summary>
        /// 登録済みモデルとノードのＴＡＧ情報とのチェック
        /// </summary>
        /// <param name="node"></param>
        /// <param name="cannotCoexistData"></param>
        /// <returns></returns>
        private bool isCannotCoexistModel( TreeNode node, CcannotCoexistData cannotCoexistData)
        {
            // String == is an exact, case-sensitive comparison of the node's tag model with Model.
            if( CconfigFileReader.getTagModel( node) == cannotCoexistData.Model)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region isCannotCoexistModelList

        /// <summary>
        /// 登録済みモデルリストとノードのＴＡＧ情報とのチェック
        /// </summary>
        /// <param name="node"></param>
        /// <param name="cannotCoexistData"></param>
        /// <returns></returns>
        private bool isCannotCoexistModelList(TreeNode node, CcannotCoexistData cannotCoexistData)
        {
            // Array.IndexOf uses string equality, so this is an exact match against any ModelList
            // entry, including any spaces left by the comma split.
            if (Array.IndexOf( cannotCoexistData.ModelList, CconfigFileReader.getTagModel(node)) >= 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
    #endregion
}
