/*
 * Checks a configuration tree against the product definitions and collects numbered errors into
 * the shared list array, which the constructor then publishes as stErrorData. The constructor
 * first runs the whole-tree checks (coexistence and redundancy agreement). For each root it then
 * records the redundancy flags, checks the model, properties, prerequisite children, slot setting,
 * IO totals and IOM numbering, and passes the root to loopConfCheck, which recurses through the
 * children. Many checks ask containsErrorData about entries added earlier, so the order of the
 * checks decides which repeated errors are suppressed. The setErrorData overloads build one
 * SerrorData each and format its message according to the ID, and writeErrorMsgData later writes
 * the coexistence and redundancy results back into an XML file.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Resources;

namespace CONFIGTOOL
{
    public partial class CconfChecker
    {
        // <summary>
        // 共通
        // </summary>

        #region クラス変数（共通）

        // <summary>
        // error情報
        // </summary>
        private static SerrorData[] stErrorData;

        /// <summary>
        /// Set from the last type-1 node seen by checkNARedundancy, then read by checkBIMNum for
        /// BIM nodes whose parent is not type 36.
        /// </summary>
        private bool m_bRedundancy;

        /// <summary>
        /// Same as m_bRedundancy, but taken from type-36 nodes and used for BIMs under a type-36
        /// parent.
        /// </summary>
        private bool m_bRedundancyDIPU2;

        #endregion
        #region コンストラクタ（共通）

        // <summary>
        // Config情報のエラー判定
        // </summary>
        // <param name="treeView">
        // ツリー情報
        // </param>
        // <param name="byRevision">
        // リビジョン
        // </param>
        public CconfChecker(TreeView treeView, byte byRevision)
        {
            //配列の初期化
            array.Clear();
            //エラーハッシュ
            setHash();

            // Assumes the tree has at least one root node. An empty tree throws
            // ArgumentOutOfRangeException here.
            TreeNode sysNode = treeView.Nodes[0];

            // The first root supplies the node for every entry added outside the per-root loop,
            // and its model names the entry for error 18.
            string szSysModel = CconfigFileReader.getTagModel(sysNode);    // System名(モデル名)

            // A non-zero revision adds error 18 first, ahead of every other check, so it sits at
            // the head of the error list.
            if (byRevision != 0)
            {
                // Item, row and column set to -1 mark an entry that points at a node rather than
                // at a property cell; the structural checks in this class all use that form.
                setErrorData((byte)18, szSysModel, sysNode,
                                    0, -1, -1, -1, new CfileReader.SconfData());
            }

            //同時モデルの組み合わせチェック
            checkCannotCoexist(treeView);

            // 冗長モデルの確認
            checkRedundancy(treeView);

            // 各ノードに対しての処理
            foreach (TreeNode node in treeView.Nodes)
            {
                // nType is not read later in this loop. The per-type checks read the tag
                // themselves.
                int nType = CconfigFileReader.getTagType(node);                // node種別
                // szModel is the root's own model and drives the model check, the property check
                // and the prerequisite check below.
                string szModel = CconfigFileReader.getTagModel(node);          // node類別(モデル名)

                // Must run before loopConfCheck for this root, because the checkBIMNum calls made
                // during recursion read the redundancy flags it sets.
                checkNARedundancy(node);

                // The result is ignored here, so a root with an unknown model still gets the
                // property and structure checks, whereas loopConfCheck skips an unknown child and
                // everything below it.
                checkModel(node, szModel);                                                      // モデル名の存在を確認
                CfileReader.Smodule stProperty = CconfigFileReader.getTagProperty(node);        // node属性の取得
                // A node without tabs has no properties to check, and checkProperty iterates
                // aTabList directly.
                if (stProperty.aTabList != null)
                {
                    checkProperty(node, szModel, stProperty);                                   // ページの設定チェック
                }
                // isParentSetNode receives the root's own model and looks for the models that
                // model requires among the root's children; if one is missing, error 7 goes on the
                // root.
                if (!isParentSetNode(szModel, node))                                            // 前提モデルの存在チェック
                {
                    setErrorData((byte)07, szModel, node,
                                    0, -1, -1, -1, new CfileReader.SconfData());
                }
                // These three return at once unless the root has the type each one handles: 1 for
                // the slot setting, 7 or 36 for the IO total, and 36 for the IOM numbering.
                checkSlotSetting(node);                                                         // スロット設定チェック
                checkIPUIItotalIOSize(node);                                                    // IPU-I/F IO総量チェック
                checkDirectIPU2IOMNo(node);                                                     // IOMNo割り付けチェック
                // Only the root's descendants pass through the child checks, so the root's own
                // slot number, insert position and number range are not checked here.
                loopConfCheck(node);
            }
            // An empty list gets a single ID-0 entry, so callers always receive at least one
            // element. writeErrorMsgData treats a single ID-0 entry as "no errors".
            if (array.Count == 0)
            {
                // This placeholder has no model and zero for tab, item, row and column, which sets
                // it apart from the -1 markers of real node errors.
                setErrorData((byte)00, "", sysNode, 0, 0, 0, 0, new CfileReader.SconfData());
            }
            // Stored in a static field, so the latest constructed checker overwrites the result
            // that every instance returns.
            stErrorData = (SerrorData[])array.ToArray(typeof(SerrorData));
        }

        #endregion
        #region メソッド宣言（共通）

        /// <summary>
        /// ConfigファイルのNodeを回し再帰的にチェックを行う
        /// </summary>
        /// <param name="node"></param>
        private void loopConfCheck(TreeNode node)
        {
            // Walks the children of node depth-first and checks slot numbers, IOM numbering,
            // insert position, counts, ranges and properties, then recurses.
            bool bExist = false;
            // szModel and bExist are reused for every child, and bExist holds several different
            // results in turn.
            string szModel = "";

            int nType;                                           // node種別
            CfileReader.Smodule stProperty;                      // node属性
            CproductInfoFileReader.SproductModule stModuleData;  // モデルデータ
            int nSort;                                           // モデル格納順
            // nValNum and nBefVal serve only the nSort 2 order check and are reset from a child's
            // first grandchild each time that check runs.
            int nValNum = 0;                                     // 今見てるIOM番号
            int nBefVal = 0;                                     // ひとつ前のIOM番号

            // 子ノードに対しての処理
            foreach (TreeNode childNode in node.Nodes)
            {
                // childNode.Parent is always node here, so the parent lookups below read this
                // node's model and its children.
                szModel = CconfigFileReader.getTagModel(childNode);
                nType = CconfigFileReader.getTagType(childNode);
                stProperty = CconfigFileReader.getTagProperty(childNode);
                // Type-2 nodes skip the parent slot-compatibility check.
                if (nType != 2)
                {
                    //**************************
                    // スロット番号の確認
                    //**************************
                    bExist = CproductInfoFileReader.isParentChildNode(
                                         CconfigFileReader.getTagSlotNo(childNode),
                                         CconfigFileReader.getTagModel(childNode.Parent),
                                         szModel);
                    // A child whose slot number and model do not fit the parent's model is error
                    // 6; the string-array overload puts both the child and the parent model into
                    // the message.
                    if (!bExist)
                    {
                        setErrorData((byte)6, szModel, childNode,
                                     0, -1, -1, -1, new string[]{
                                                     CconfigFileReader.getTagModel(childNode.Parent)},
                                     new CproductInfoFileReader.SproductModule());
                    }
                }

                // For anything but a type-4 child, aNo is rebuilt from all of this child's
                // siblings; checkIPU1childNode later reads it for duplicate IOM numbers.
                if (nType != 4)
                {
                    // IOM番号リストを作る
                    aNo = new ArrayList();
                    // The list includes this child's own number, so aNo holds every number at this
                    // level before checkIPU1childNode appends the extra numbers it allocates.
                    foreach (TreeNode brotherNode in childNode.Parent.Nodes)
                    {
                        aNo.Add(CconfigFileReader.getTagNo(brotherNode));
                    }
                }

                // A type-4 child starts a fresh aIOMno. The type-5 and type-6 duplicate checks
                // further down only compare numbers gathered since the last type-4 node.
                if (nType == 4)
                {
                    // aIOMno is replaced only here, so numbers gathered after a type-4 node stay
                    // in it during recursion into deeper levels until the next type-4 node is
                    // visited.
                    aIOMno = new ArrayList();
                }


                //**************************
                // モデル格納順チェック
                //**************************
                bExist = checkModel(childNode, szModel);
                // Only models that exist in the product definitions get the structural checks.
                // Unknown models already got error 17 from checkModel.
                if (bExist == true)
                {
                    // This point is reached only for known models, so stModuleData holds a real
                    // definition for all the checks that follow.
                    stModuleData = CproductInfoFileReader.searchProductModule(szModel);

                        // IPU-ICの時にスロット幅、IOタイプ混在をチェック
                        if (nType == 5)
                        {
                            // A category "C" module checks its own children and takes a single IOM
                            // number, while a category "F" module claims one number per child,
                            // starting at its own number.
                            if (stModuleData.ipuData.szTlinkCodeCategory == "C")
                            {

                                // An empty "C" module skips the child checks below but still has
                                // its own number recorded in aIOMno.
                                if (childNode.Nodes.Count != 0)
                                {
                                    checkSlotWidth(childNode, stModuleData);                    // スロット幅チェック
                                    checkIOcategory(childNode);                                 // 混在チェック

                                    // Errors 14 (mixed category) and 128 (input after output) are
                                    // each raised at most once per module, since both checks
                                    // return on their first hit.
                                    checkIOADMix(childNode);

                                    // 26.7で追加
                                    checkIPU1childNode(childNode, stModuleData);                // 16周期分の割り付けチェック
                                }

                                //子ノードどの値が被らないか確認するため,ここでaIOMnoに格納
                                int nIOMno = CconfigFileReader.getTagNo(childNode);
                                // An existing error 8 on the same node suppresses a second one.
                                // The same guard is used on every duplicate-number check.
                                if (aIOMno.Contains(nIOMno) &&
                                    !containsErrorData((byte)8, childNode))
                                {
                                    //自IOM番号が親ノードの子要素と一致するならエラー
                                    setErrorData((byte)8, CconfigFileReader.getTagModel(childNode), childNode,
                                        0, -1, -1, -1, new CfileReader.SconfData());
                                }
                                // The number is recorded even when it was a duplicate, so a third
                                // copy still matches and is flagged as well.
                                aIOMno.Add(nIOMno);

                            }else if (stModuleData.ipuData.szTlinkCodeCategory == "F")
                            {
                                // The width check runs even when there are no children; an empty
                                // "F" module then also gets error 20.
                                checkSlotWidth(childNode, stModuleData);                        // スロット幅チェック

                                if (childNode.Nodes.Count == 0)
                                {
                                    setErrorData((byte)20, CconfigFileReader.getTagModel(childNode),
                                       childNode, 0, -1, -1, -1, new CfileReader.SconfData());
                                }

                                // Example: parent maximum 15, this IOM number 14 with 3 children
                                // gives 14 + 3 - 1 = 16 > 15, so error 22 is raised.
                                if (CproductInfoFileReader.getChildNoMax(childNode.Parent) <
                                    CconfigFileReader.getTagNo(childNode) + childNode.Nodes.Count - 1)
                                {
                                    setErrorData((byte)22, CconfigFileReader.getTagModel(childNode), childNode,
                                        0, -1, -1, -1, new CfileReader.SconfData());
                                }

                                // IOMno starts at the module's own number and then serves as the
                                // expected number for each child in turn.
                                int IOMno = CconfigFileReader.getTagNo(childNode);
                                // The module's own number is tested but not added to aIOMno,
                                // because its first child is expected to carry that same number
                                // and must not clash with it.
                                if (aIOMno.Contains(IOMno) &&
                                    !containsErrorData((byte)8, childNode))
                                {
                                    //IOMNo重複
                                    setErrorData((byte)8, CconfigFileReader.getTagModel(childNode), childNode,
                                        0, -1, -1, -1, new CfileReader.SconfData());
                                }

                                // The children of an "F" module must number IOMno, IOMno+1 and so
                                // on. A gap gives error 23, unless that child already has error 8.
                                for (int k = 0; k < childNode.Nodes.Count; k++)
                                {
                                    // Child numbers go into the same aIOMno as every other module
                                    // since the last type-4 node, so a number already taken by
                                    // another module's child is also error 8.
                                    int kNo = CconfigFileReader.getTagNo(childNode.Nodes[k]);
                                    if (aIOMno.Contains(kNo) &&
                                        !containsErrorData((byte)8, childNode.Nodes[k]))
                                    {
                                        //IOMNo重複
                                        setErrorData((byte)8, CconfigFileReader.getTagModel(childNode.Nodes[k]), childNode.Nodes[k],
                                            0, -1, -1, -1, new CfileReader.SconfData());
                                    }
                                    else {
                                        // A child number is recorded only if it is not already a
                                        // duplicate.
                                        aIOMno.Add(kNo);
                                    }

                                    if (CconfigFileReader.getTagNo(childNode.Nodes[k]) != IOMno && 
                                        !containsErrorData((byte)8, childNode.Nodes[k]))
                                    {
                                        //IOMNoが連続になっていない場合エラー
                                        setErrorData((byte)23, CconfigFileReader.getTagModel(childNode.Nodes[k]), childNode.Nodes[k],
                                            0, -1, -1, -1, new CfileReader.SconfData());
                                    }
                                    // IOMno is moved up on every child, so the expected number
                                    // stays in step even after a mismatch.
                                    IOMno++;
                                }
                            }

                        }
                        else if (nType == 6 && stModuleData.ipuData.szTlinkCodeCategory == "1")
                        {
                            // IOM番号が格納されているか
                            int IOMno = CconfigFileReader.getTagNo(childNode);
                            // Type-6 modules of category "1" each take a single number from the
                            // same aIOMno that the "C" and "F" modules use, so clashes between
                            // these kinds are caught too.
                            if (aIOMno.Contains(IOMno) &&
                                !containsErrorData((byte)8, childNode))
                            {
                                //IOMNo重複
                                setErrorData((byte)8, CconfigFileReader.getTagModel(childNode), childNode,
                                    0, -1, -1, -1, new CfileReader.SconfData());
                            }
                            // The number is added even when it was a duplicate.
                            aIOMno.Add(IOMno);

                        }
                        else if (nType == 11)
                        {
                            // BIMの台数
                            checkBIMNum(childNode);
                        }
                        // Runs for every known child model; the method itself returns early unless
                        // the node is type 7 or 36.
                        checkIPUIItotalIOSize(childNode);                                           // IPU-I/F IO総量チェック
                        //********************************
                        // 挿入位置が適正かチェック
                        //********************************
                        bExist = CproductInfoFileReader.isInsertableTLinkSetting(szModel, childNode.Parent);
                        // isInsertableTLinkSetting decides from the child's model and the parent
                        // node whether the child may sit in this position.
                        if (!bExist)
                        {
                            setErrorData((byte)13, szModel, childNode,
                                             0, -1, -1, -1, new CfileReader.SconfData());
                        }

                        //***********************
                        // 定義数を超えてないか
                        //***********************
                        bExist = isOverFullNode(szModel, childNode);
                        // isOverFullNode compares this child's slot-occupying children with the
                        // child's own nSlotWidth, so a module is judged by what it holds.
                        if (bExist)
                        {
                            setErrorData((byte)9, szModel, childNode,
                                         0, -1, -1, -1, new CfileReader.SconfData());
                        }

                        //**************************************
                        // 最大最小設置数をオーバしているか
                        //***************************************
                        checkMaxCodeFromParent(CconfigFileReader.getTagModel(childNode.Parent), szModel, childNode);
                        // The word lengths it reads are not compared against anything, so this
                        // call raises no error.
                        checkIOMWordSize(childNode);

                        //IOM番号被り確認
                        if (childNode.Nodes.Count != 0)
                        {
                            // This list is local to the child, so the test here covers only its
                            // direct children, unlike aIOMno, which spans modules and levels.
                            ArrayList aInoutNo = new ArrayList();

                            for (int k = 0; k < childNode.Nodes.Count; k++)
                            {
                                // Type 13 and 12 children and children numbered -1 are left out of
                                // the duplicate test.
                                if (CconfigFileReader.getTagType(childNode.Nodes[k]) != 13 &&
                                    CconfigFileReader.getTagType(childNode.Nodes[k]) != 12 &&
                                    CconfigFileReader.getTagNo(childNode.Nodes[k]) != -1)
                                {
                                    // Example: children numbered 0, 2, 2 give one error 8, on the
                                    // third child.
                                    if (Array.IndexOf(aInoutNo.ToArray(typeof(int)), CconfigFileReader.getTagNo(childNode.Nodes[k])) != -1 &&
                                        !containsErrorData((byte)8, childNode.Nodes[k]))
                                    {
                                        //IOMNo重複
                                        setErrorData((byte)8, CconfigFileReader.getTagModel(childNode.Nodes[k]), childNode.Nodes[k],
                                            0, -1, -1, -1, new CfileReader.SconfData());
                                    }
                                    // Every tested number is kept, so each repeat after the first
                                    // copy is flagged; for example, 1, 1, 1 flags the second and
                                    // the third child.
                                    aInoutNo.Add(CconfigFileReader.getTagNo(childNode.Nodes[k]));
                                }
                            }
                        }

                        ///////////////////////////////////////////////////////////////
                        nSort = stModuleData.nSort;                                                // モデル格納順の取得
                        // With nSort 0, the k-th child must carry number k. Example: numbers 0, 1,
                        // 3 flag the third child with error 23.
                        if (nSort == 0 && childNode.Nodes.Count != 0)
                        {
                            // Every child is compared with its position, type 12 and 13 children
                            // included; nSort values other than 0 and 2 get no order check at all.
                            for (int k = 0; k < childNode.Nodes.Count; k++)
                            {
                                // A child that already holds error 8 or 23, for example from the
                                // "F" module pass above, is not flagged again.
                                if (k != CconfigFileReader.getTagNo(childNode.Nodes[k]) &&
                                    !containsErrorData((byte)8, childNode.Nodes[k]) &&
                                    !containsErrorData((byte)23, childNode.Nodes[k]))
                                {
                                    setErrorData((byte)23, CconfigFileReader.getTagModel(childNode.Nodes[k]), childNode.Nodes[k],
                                        0, -1, -1, -1, new CfileReader.SconfData());
                                }
                            }
                        }
                        else if (nSort == 2 && childNode.Nodes.Count != 0)
                        {
                            // With nSort 2, numbers must strictly increase. The first child sets
                            // the baseline, even if it is type 12 or 13.
                            nValNum= CconfigFileReader.getTagNo(childNode.Nodes[0]);
                            // Type 12 and 13 children after the first are skipped and leave the
                            // running maximum unchanged. Example: 2, 5, 4, 6 flags only the third
                            // child, because the maximum stays 5 and 6 is above it.
                            for (int k = 1; k < childNode.Nodes.Count; k++)
                            {
                                if (CconfigFileReader.getTagType(childNode.Nodes[k]) != 13 &&
                                    CconfigFileReader.getTagType(childNode.Nodes[k]) != 12)
                                {
                                    nBefVal = CconfigFileReader.getTagNo(childNode.Nodes[k]);
                                    // An equal or smaller number gives error 23. The running
                                    // maximum is not updated in that case.
                                    if (nValNum < nBefVal)
                                    {
                                        nValNum = nBefVal;
                                    }
                                    else if( ! containsErrorData( (byte)8, childNode.Nodes[k] ) &&
                                             ! containsErrorData( (byte)23, childNode.Nodes[k] ) )
                                    {
                                         setErrorData((byte)23, CconfigFileReader.getTagModel(childNode.Nodes[k]), childNode.Nodes[k],
                                             0, -1, -1, -1, new CfileReader.SconfData());
                                    }
                                }
                            }
                        }
                   
                    ///////////////////////////////////////////////////////////////
                    //*********************************************
                    // 各node属性に対してのチェック
                    //*********************************************
                    if (stProperty.aTabList != null)
                        {
                            // Each child's properties are checked before recursing, so errors come
                            // out in pre-order.
                            checkProperty(childNode, szModel, stProperty);      
                        }

                        // Only children with known models are recursed into, so nothing below an
                        // unknown model is checked.
                        loopConfCheck(childNode);                        //再帰
                }
            }
        }

        // <summary>
        // 最大値をオーバしていないか
        // </summary>
        // <param name="szModel">
        // モデル名
        // <param name="node">
        // 親ノード
        // </param>
        private bool isOverFullNode(string szModel, TreeNode node)
        {
            // check node begin
            int nCount = node.Nodes.Count;

            // An empty node cannot exceed its slot count.
            if (nCount == 0)
            {
                return false;
            }


            // The node's own definition gives the slot width, while each child below is looked up
            // by its own model.
            CproductInfoFileReader.SproductModule stProduct = CproductInfoFileReader.searchProductModule(szModel);


            // 基板設置数
            int nChildCount = 0;
            
            foreach (TreeNode childNode in node.Nodes)
            {
                // Only children whose model has a non-zero nPossession count toward slot
                // occupancy.
                if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode)).nPossession != 0)
                {
                    nChildCount++;
                }
            }

            // Example: nSlotWidth 4 with 5 occupying children returns true, and the caller raises
            // error 9.
            if (nChildCount > stProduct.nSlotWidth)
            {
                return true;
            }

            return false;
            // check node end
        }

        // <summary>
        // モデル数が制限値内で存在するか
        // </summary>
        // <param name="szModel"></param>
        // <param name="node"></param>
        private bool checkMaxCode(string szModel, TreeNode node)
        {
            // Not called in this class. node.LastNode is null when there are no children.
            int nMaxNo = CconfigFileReader.getTagNo(node.LastNode);
            CproductInfoFileReader.SproductModule stModuleData = CproductInfoFileReader.searchProductModule(szModel);
        
            // Equal values pass: the result is false only when the last child's number or the
            // child count is above nSlotWidth.
            if (nMaxNo > stModuleData.nSlotWidth || node.Nodes.Count > stModuleData.nSlotWidth )
            {
                return false;
            }
            return true;
        }

        // <summary>
        // （親基板から見て）ノードの表す値が定数内に収まっているか
        // </summary>
        // <param name="szPModel"></param>
        // <param name="szModel"></param>
        // <param name="node"></param>
        private void checkMaxCodeFromParent(string szPModel, string szModel, TreeNode node)
        {
            // Each failing step adds one error 10 and returns, so this method adds at most one
            // error 10 per node.
            int nValue = CconfigFileReader.getTagNo(node);
            CproductInfoFileReader.SproductModule stModuleData = CproductInfoFileReader.searchProductModule(szModel);
            int nMax;
            int nMin;
            string szHani;


            //+++++タグ番号自体が制限がかかっているか++++
            if (stModuleData.nNo != -100 && nValue != stModuleData.nNo)
            {
                // An nNo other than -100 pins the node to that single number, and the range text
                // in the message is that number alone.
                szHani = stModuleData.nNo.ToString();
                setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                return;
            }

            // The parent's definition is used only for the type-2 range below.
            CproductInfoFileReader.SproductModule stPModuleData = CproductInfoFileReader.searchProductModule(szPModel);
            // For type-2 nodes the valid range is 1 to the parent's nSlotWidth.
            if (CconfigFileReader.getTagType(node) == 2)                                                   //CPU
            {
                // Example: a parent slot width of 8 accepts 1 to 8, and 0 or 9 gives error 10.
                if (nValue > stPModuleData.nSlotWidth || nValue < 1)
                {
                    szHani = 1 + Properties.Resources.Hani + stPModuleData.nSlotWidth;
                    setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                    return;
                }
            }
            else if (CconfigFileReader.getTagType(node) != 13 &&
                     CconfigFileReader.getTagType(node) != 12 &&
                     stModuleData.nNo != -1)
            {
                // CPU・BIF・CEU以外のモデル
                if (nValue < CproductInfoFileReader.getChildNoMin(node.Parent) ||
                    nValue > CproductInfoFileReader.getChildNoMax(node.Parent))
                {
                    // The range text is the minimum, then Properties.Resources.Hani, then the
                    // maximum, all taken from the parent's child-number limits.
                    szHani = CproductInfoFileReader.getChildNoMin(node.Parent) + Properties.Resources.Hani
                                + CproductInfoFileReader.getChildNoMax(node.Parent);
                    setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                    return;
                }

                // getNoMax of -1 means no per-model range below the parent.
                nMax = CproductInfoFileReader.getNoMax(stModuleData, node.Parent);
                if (nMax != -1)
                {
                    // getNoMin and getNoMax give the limits that apply to this model under this
                    // particular parent.
                    nMin = CproductInfoFileReader.getNoMin(stModuleData, node.Parent);
                    if (nValue > nMax || nValue < nMin)
                    {
                        // When an excluded band exists, the message lists two ranges. Example: min
                        // 0, max 15, excluded 4..7 reads "0~3 or 8~15".
                        if (CproductInfoFileReader.getErrorNoMin(stModuleData, node.Parent) != -1)
                        {

                            szHani = nMin + Properties.Resources.Hani
                                + (CproductInfoFileReader.getErrorNoMin(stModuleData, node.Parent) - 1) + Properties.Resources.Or
                                + (CproductInfoFileReader.getErrorNoMax(stModuleData, node.Parent) + 1) + Properties.Resources.Hani
                                + nMax;
                            setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                            return;
                        }
                        else
                        {
                            szHani = nMin + Properties.Resources.Hani + nMax;
                            setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                            return;
                        }
                    }
                }
            }

            //errorの話
            if (CproductInfoFileReader.getErrorNoMax(stModuleData, node.Parent) != -1)
            {
                // Every node that reached this point is checked here, type 2 included: a number
                // inside getErrorNoMin to getErrorNoMax is error 10. Example: an excluded band of
                // 4 to 7 rejects 5.
                if (nValue >= CproductInfoFileReader.getErrorNoMin(stModuleData, node.Parent) &&
                    nValue <= CproductInfoFileReader.getErrorNoMax(stModuleData, node.Parent))
                {
                    // This message uses getErrorNoMax without +1, unlike the message above.
                    szHani = CproductInfoFileReader.getNoMin(stModuleData, node.Parent) + Properties.Resources.Hani
                        + (CproductInfoFileReader.getErrorNoMin(stModuleData, node.Parent) - 1) + Properties.Resources.Or
                        + CproductInfoFileReader.getErrorNoMax(stModuleData, node.Parent) + Properties.Resources.Hani
                        + CproductInfoFileReader.getNoMax(stModuleData, node.Parent);
                    setErrorData((byte)10, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData(), szHani, stModuleData);
                }
            }
        }

        // <summary>
        // IO種別が混在していないかの判定
        // </summary>
        // <param name="node"></param>
        private void checkIOADMix(TreeNode node)
        {
            // Raises error 128 when an input child comes after an output child. Only the first
            // such child is reported.
            if (node.Nodes.Count == 0)
            {
                return;
            }

            string szChildModel;
            string szIOType = "";
            bool output = false;

            foreach (TreeNode child in node.Nodes)
            {
                szChildModel = CconfigFileReader.getTagModel(child);
                // Children whose kind is neither Input nor Output neither start nor end an output
                // run.
                szIOType = CproductInfoFileReader.getIOType(szChildModel);

                // Example: Output then Input flags the second child, while Input, Output, Output
                // passes.
                if (!output && szIOType == Properties.Resources.Output)
                {
                    output = true;
                }
                else if (output && szIOType == Properties.Resources.Input)
                {
                    setErrorData((byte)128, szChildModel, child, 0, -1, -1, -1, new CfileReader.SconfData());
                    return;
                }
            }
            return;
        }

        // <summary>
        // プロパティチェック
        // </summary>
        // <param name="node"></param>
        // <param name="szModel"></param>
        // <param name="stProperty"></param>
        // <returns></returns>
        private void checkProperty(TreeNode node, string szModel, CfileReader.Smodule stProperty)
        {
            // Checks every property item of a node, tab by tab. Some branches write a normalized
            // value back into szData.
            bool bExist;
            // nTabNo is the tab's position in aTabList, and it is the tab number that every error
            // from this method reports.
            int nTabNo = 0;                                     // ページIDの初期値
            int nErrorItemID = -1;                              // エラーの起こった信号ID
            // Only the combination-data branch assigns it, and it is not reset between items or
            // tabs.
            int nErrorColumn = -1;                              // エラーの起こった信号の列番号
            int[] nEdiableItem;                                 // combinationDataの編集可能項目の配列
            int nNum;
            int nSelfNum;
            int nMax;
            int nPairItemId;
            int nSpecUnitNo;
            // Replaced before each use in the range-specification branches.
            Regex rReg = new Regex("");

            string[] aszData = null;
            int ipVal = 0;                                      // IPアドレスの3進数だったものを一時的に10進数に変換する
            
            // 各ページの処理
            foreach (CfileReader.StabData stPropTab in stProperty.aTabList)
            {
                // nErrorItemID counts only items with bIndicate set, starting at -1 per tab. It
                // gives the row the error points to.
                nErrorItemID = -1;

                // 各信号情報の処理
                foreach (CfileReader.SconfData stConfData in stPropTab.aConfList)
                {
                    bExist = false;
                    if (stConfData.bIndicate)
                    {
                        nErrorItemID++;
                    }

                    // selectionの場合
                    if (stConfData.szType == Properties.Resources.Selection)
                    {
                        // Specials 6 and 5 run only when checkSelect passes, so a bad selection is
                        // reported once as error 5 and nothing more.
                        bExist = checkSelect(stConfData);
                        if (!bExist)
                        {
                            setErrorData((byte)5, szModel, node, nTabNo,                 //selection
                                             stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                        }
                        else if (stConfData.nSpecial == 6)
                        {
                            // Special 6 passes the selected value to the duplex check of this
                            // node's children; that check returns at once unless this node is type
                            // 5.
                            checkIPUIDuplex(node, stConfData.szData);
                        }
                        else if (stConfData.nSpecial == 5)
                        {
                            // Special 5 with value "1" marks a paired unit. An even unit number
                            // pairs with the next one, an odd number with the one before.
                            if (stConfData.szData == 1.ToString())
                            {
                                nSpecUnitNo = CconfigFileReader.getTagNo(node);
                                if (nSpecUnitNo % 2 == 0)
                                {
                                    // Example: unit 4 pairs with 5, and unit 5 pairs with 4.
                                    nSpecUnitNo += 1;
                                }
                                else
                                {
                                    nSpecUnitNo -= 1;
                                }

                                TreeNode targetNode = null;
                                // The partner is found by its number among this node's siblings,
                                // and the first match is taken.
                                foreach (TreeNode sisterNode in node.Parent.Nodes)
                                {
                                    if (CconfigFileReader.getTagNo(sisterNode) == nSpecUnitNo)
                                    {
                                        targetNode = sisterNode;
                                        break;
                                    }
                                }

                                if (targetNode == null)
                                {
                                    // If no sibling has the partner number, error 30 goes on this
                                    // node.
                                    setErrorData((byte)30, szModel, node, 0, -1, -1, -1, stConfData);
                                }
                                else
                                {
                                    CfileReader.Smodule targetProperty = CconfigFileReader.getTagProperty(targetNode);
                                    // A partner with a different model is error 29 on the partner;
                                    // the error is raised once per pair, because either side
                                    // already holding 29 suppresses it.
                                    if (szModel != CconfigFileReader.getTagModel(targetNode) &&
                                        !containsErrorData((byte)29, node) &&
                                        !containsErrorData((byte)29, targetNode))
                                    {
                                        setErrorData((byte)29, CconfigFileReader.getTagModel(targetNode), targetNode, 0, -1, -1, -1, new CfileReader.SconfData());
                                    }
                                    else if (targetProperty.aTabList[nTabNo].aConfList[stConfData.nRow].szData != 1.ToString())
                                    {
                                        // The partner's value is read at this tab index and at
                                        // this item's nRow, so the two nodes are expected to share
                                        // the property layout; a partner whose value is not "1" is
                                        // error 28.
                                        setErrorData((byte)28, CconfigFileReader.getTagModel(targetNode), targetNode, nTabNo,
                                                    stConfData.nId, nErrorItemID, nErrorColumn, new CfileReader.SconfData());
                                    }
                                    else if (! containsErrorData((byte)31, node) && ! isPropertyEqual(node, targetNode))
                                    {
                                        // isPropertyEqual compares every item of both nodes, this
                                        // pairing item included; any difference is error 31 on the
                                        // partner, checked once from this node.
                                        setErrorData((byte)31, CconfigFileReader.getTagModel(targetNode), targetNode, 0, -1, -1, -1,
                                                                new CfileReader.SconfData());
                                    }
                                }
                            }
                        }
                    }
                    // 組み合わせデータの場合
                    else if (stConfData.szType == Properties.Resources.CombinationData)
                    {
                        // nItemValue is the index of the field under test across all records, and
                        // nCountValue numbers the editable columns from 1.
                        int nItemValue = 0;
                        int nCountValue = 1;
                        // A field's column within its record is nItemValue % (nEditItemNum + 1),
                        // and that same index selects the aCombiData entry and the nEdiableItem
                        // slot.
                        aszData = stConfData.szData.Split(',');

                        // Too few comma-separated fields leaves the item loop for this whole tab,
                        // so later items on the tab are not checked.
                        if (aszData.Length < stConfData.nEditItemNum)
                        {
                            break;
                        }
                        // nEdiableItem maps each column to a 1-based editable-column number.
                        // Example: flags F, T, T give 0, 1, 2.
                        nEdiableItem = new int[(stConfData.aCombiData).Length];

                        // 各項目の編集可不可項目の調査
                        foreach (CfileReader.SCombiData excelCombiData in stConfData.aCombiData)
                        {
                            if (excelCombiData.bEditable)
                            {
                                nEdiableItem[nItemValue] = nCountValue;
                                nCountValue++;
                            }
                            nItemValue++;
                        }

                        // データ格納配列をクリアする
                        nItemValue = 0;

                        //項目ごとの判定
                        for (int j = 0; j < aszData.Length; j++)
                        {
                            // j and nItemValue start at 0 and advance together, so item is always
                            // aszData[nItemValue].
                            string item = aszData[j];
                            // item：ひとつの項目
                            if (string.IsNullOrEmpty(item))
                            {
                                // Records repeat every nEditItemNum + 1 fields, and the first
                                // field of each record is its 1-based item number. Example:
                                // nEditItemNum 3, field 6 gives record start 4 and column 2.
                                nErrorItemID = (int.TryParse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))], out nNum)
                                                    ? nNum : nItemValue / (stConfData.nEditItemNum + 1) + 1) - 1;
                                // nErrorColumn is the 1-based editable column; setErrorData maps
                                // it back to the matching aCombiData entry when it builds a range
                                // message.
                                nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                setErrorData((byte)1, szModel, node, nTabNo,
                                                 stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                            }
                            else if (stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].szForm == Properties.Resources.NumericValue)
                            {
                                if (int.TryParse(item, out nNum))
                                {

                                    // A parsed number is written back in canonical form, so "007"
                                    // is stored as "7" by the Join below.
                                    aszData[nItemValue] = nNum.ToString();
                                    // 以下全部spmx用
                                    if (stConfData.nSpecial == 4 &&                         //リンクならば
                                        nItemValue != 0 &&                                   //0番目はスキップ
                                        ((nItemValue + 1) % 5) == 0                          //５つに１回（長さの調査をしたら数値行番号を足す）
                                        && int.TryParse(aszData[nItemValue - 1], out ipVal)) //前の行の値を３進数に変換できた場合
                                    {
                                        //num =10進数に変更後の値
                                        //ipVal = 3進数変換前の値
                                        ipVal = int.Parse(stConfData.aCombiData[(nItemValue - 1) % (stConfData.nEditItemNum + 1)].aSelectItem[ipVal]);
                                        // The special-4 path runs on fields whose index plus one
                                        // is a multiple of five (4, 9, 14 and so on), provided the
                                        // field before parses. That earlier field's value selects
                                        // an entry of its column's aSelectItem, which is parsed as
                                        // a number and kept in nBackup for the message.
                                        int nBackup = ipVal;
                                        // Example: a selected number of 24 and this field's 8 make
                                        // 32, which must not exceed this column's drMax, while
                                        // this field alone must not be below drMin.
                                        ipVal += int.Parse(aszData[nItemValue]);             // 数値行の値を足す

                                        if (ipVal > stConfData.aCombiData[
                                                nItemValue % (stConfData.nEditItemNum + 1)].drMax ||
                                            int.Parse(aszData[nItemValue])                      //もしくは数値行の値が最小値以下ならば
                                            < stConfData.aCombiData[
                                                nItemValue % (stConfData.nEditItemNum + 1)].drMin) //もしくは
                                        {
                                            // Subtracting 1 turns the record's item number into a
                                            // 0-based row; that first field of the record must
                                            // parse here, or int.Parse throws.
                                            nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                            nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                            // For error 2 the upper bound shown is the maximum
                                            // minus the decoded value of the field before, so the
                                            // message gives the largest allowed length.
                                            nBackup = (int)(stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].drMax) - nBackup;
                                            setErrorData((byte)2, szModel, node, nTabNo,
                                                    stConfData.nId, nErrorItemID, nErrorColumn, (int)(stConfData.aCombiData[
                                                nItemValue % (stConfData.nEditItemNum + 1)].drMin), nBackup, stConfData);
                                        }
                                    }
                                    else if (nNum > stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].drMax      //もしくは
                                        || nNum < stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].drMin)       //もしくは
                                    {
                                        nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                        nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                        // This error-2 overload builds the range from the column's
                                        // own drMin and drMax, which it locates through
                                        // nErrorColumn.
                                        setErrorData((byte)2, szModel, node, nTabNo,
                                                         stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                                else
                                {
                                    // 変換できなかった場合
                                    nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                    nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                    // A numeric column whose field does not parse as an int is
                                    // error 3.
                                    setErrorData((byte)3, szModel, node, nTabNo,
                                                     stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                }
                            }
                            else if (stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].szType == Properties.Resources.Selection)
                            {

                                // nSaveType 1 stores a selection as its index. The index must
                                // parse and be below nSelectNum.
                                if (stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].nSaveType == 1)
                                {
                                    int selectNum;
                                    if (!int.TryParse(item, out selectNum))
                                    {
                                        // 保存形式が数値で保存されている信号に範囲外の値が入っている
                                        nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                        nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                        setErrorData((byte)1, szModel, node, nTabNo,
                                                    stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                    else
                                    {
                                        // Example: an nSelectNum of 4 accepts indexes 0 to 3, so 4
                                        // or more is error 1.
                                        if (selectNum >= stConfData.aCombiData[nItemValue % (stConfData.nEditItemNum + 1)].nSelectNum)
                                        {
                                            // 保存形式が数値で保存されている信号に範囲外の値が入っている
                                            nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                            nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                            setErrorData((byte)1, szModel, node, nTabNo,
                                                         stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                        }
                                    }
                                }
                                else if (Array.IndexOf(stConfData.aCombiData[nItemValue
                                                         % (stConfData.nEditItemNum + 1)].aSelectItem, item) == -1)
                                {
                                    // 保存される形が文字列になっている信号に範囲外の値が入っている
                                    nErrorItemID = int.Parse(aszData[nItemValue - (nItemValue % (stConfData.nEditItemNum + 1))]) - 1;
                                    nErrorColumn = nEdiableItem[(nItemValue % (stConfData.nEditItemNum + 1))];
                                    // A column saved as text must equal one of the aSelectItem
                                    // entries exactly, since Array.IndexOf compares strings
                                    // case-sensitively.
                                    setErrorData((byte)1, szModel, node, nTabNo,
                                                     stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                }
                            }

                            // The index advances for every field, empty or failing ones included,
                            // so the column index stays in step with the record layout.
                            nItemValue++;
                        }
                        // The normalized fields are written back through nId, which is taken as
                        // this item's array index.
                        stPropTab.aConfList[stConfData.nId].szData = string.Join(",", aszData);
                    }
                    else if (stConfData.szType == Properties.Resources.TextInput ||
                                stConfData.szType == Properties.Resources.SpinBox)
                    {
                        // checkOmit fails only for an empty value on an item that may not be
                        // omitted.
                        if (!checkOmit(stConfData))
                        {
                            setErrorData((byte)1, szModel, node, nTabNo,         //TextInputやSpinBox
                                             stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                        }
                        else if (stConfData.nSpecial == 2)
                        {
                            // Special 2 is checked only when the value parses; the canonical
                            // number is written back before the earlier item is read.
                            if (int.TryParse(stConfData.szData, out nNum))
                            {
                                //値の設定
                                stPropTab.aConfList[stConfData.nId].szData = nNum.ToString();

                                // Special 2 pairs this item with the item at nId - 1. nPairItemId
                                // keeps this item's value, because nNum is reused next for the
                                // earlier item.
                                nPairItemId = nNum;
                                // An empty earlier item is error 1 reported on that item, with id
                                // nId - 1 and row nErrorItemID - 1.
                                if (string.IsNullOrEmpty(stPropTab.aConfList[stConfData.nId - 1].szData))
                                {
                                    setErrorData((byte)1, szModel, node, nTabNo,        //空白
                                            stConfData.nId - 1, nErrorItemID - 1, nErrorColumn, stConfData);                  
                                }
                                else if (int.TryParse(stPropTab.aConfList[stConfData.nId - 1].szData, out nNum))
                                {
                                    //値の設定
                                    stPropTab.aConfList[stConfData.nId - 1].szData = nNum.ToString();

                                    // Example: drMax 100 and a previous value of 30 give nMax 70,
                                    // so 71 or more is error 24, unless the previous item already
                                    // has error 2.
                                    nMax = (int)(stConfData.drMax) - nNum;
                                    if (nPairItemId > nMax && ! containsErrorData( (byte)2, node, nTabNo, stConfData.nId - 1 ))
                                    {
                                        setErrorData((byte)24, szModel, node, nTabNo,
                                                        stConfData.nId, nErrorItemID, nErrorColumn, 0, nMax, stConfData);
                                    }
                                    
                                }
                            }
                            else if (int.TryParse(stPropTab.aConfList
                                    [stConfData.nId - 1].szData, out nNum))
                            {
                                // Special属性2はどっちかが数値であることが保証されているので、ここを通るとエラー
                                setErrorData((byte)1, szModel, node, nTabNo,        //Sp2
                                                    stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                            }
                        }
                        else if (stConfData.nSpecial == 3)
                        {
                            // Special 3: this value plus the previous value must not exceed the
                            // previous item's drMax + 1.
                            if (int.TryParse(stConfData.szData, out nSelfNum))
                            {
                                //値の設定
                                stPropTab.aConfList[stConfData.nId].szData = nSelfNum.ToString();

                                // Special 3 checks the sum first; only when the sum passes is this
                                // item tested on its own against its drMin and drMax.
                                nPairItemId = nSelfNum;
                                if (int.TryParse(stPropTab.aConfList
                                    [stConfData.nId - 1].szData, out nNum))
                                {
                                    //値の設定
                                    stPropTab.aConfList[stConfData.nId - 1].szData = nNum.ToString();

                                    // Example: previous drMax 127 gives nMax 128. With a previous
                                    // value of 100, this value may be at most 28.
                                    nMax = (int)((stPropTab.aConfList[
                                                       stConfData.nId - 1]).drMax) + 1;
                                    nPairItemId += nNum;
                                    // The sum check is skipped while either item already holds
                                    // error 2 on this tab, so a range error is not reported a
                                    // second time as a sum error.
                                    if (nPairItemId > nMax && 
                                        ! containsErrorData((byte)2, node, nTabNo, stConfData.nId - 1) &&
                                        ! containsErrorData((byte)2, node, nTabNo, stConfData.nId))
                                    {
                                        // The limit shown is nMax - nNum, the most this item may
                                        // hold beside the earlier value.
                                        setErrorData((byte)24, szModel, node, nTabNo,
                                                        stConfData.nId, nErrorItemID, nErrorColumn, 0, nMax - nNum , stConfData);
                                    }
                                    else if (nSelfNum > stConfData.drMax || nSelfNum < stConfData.drMin)
                                    {
                                        // 値が範囲外（上限未満、下限以上でない場合）
                                        setErrorData((byte)2, szModel, node, nTabNo,        //かつ独立しているか
                                                        stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                            }
                            else if (int.TryParse(stPropTab.aConfList
                                    [stConfData.nId - 1].szData, out nNum))
                            {
                                // Special属性2はどっちかが数値であることが保証されているので、ここを通るとエラー
                                setErrorData((byte)1, szModel, node, nTabNo,        //Sp3
                                                    stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                            }
                        }
                        else if (stConfData.nSpecial == 7)
                        {
                            //最終ガード信号の試行後の値
                            if (int.TryParse(stConfData.szData, out nSelfNum))
                            {
                                //値の設定
                                stPropTab.aConfList[stConfData.nId].szData = nSelfNum.ToString();

                                // Special 7 repeats the special-3 sum and range checks, then
                                // combines this value with the next special-7 item on the same
                                // tab.
                                nPairItemId = nSelfNum;
                                //最終試行前の値
                                if (int.TryParse(stPropTab.aConfList
                                    [stConfData.nId - 1].szData, out nNum))
                                {
                                    //値の設定
                                    stPropTab.aConfList[stConfData.nId - 1].szData = nNum.ToString();

                                    nMax = (int)((stPropTab.aConfList[
                                                       stConfData.nId - 1]).drMax) + 1;
                                    // The sum includes the earlier item's value, and nMax is that
                                    // earlier item's drMax plus 1.
                                    nPairItemId += nNum;
                                    if (nPairItemId > nMax && 
                                        ! containsErrorData((byte)2, node, nTabNo, stConfData.nId - 1) &&
                                        ! containsErrorData((byte)2, node, nTabNo, stConfData.nId))
                                    {
                                        setErrorData((byte)24, szModel, node, nTabNo,
                                                        stConfData.nId, nErrorItemID, nErrorColumn, 0, nMax - nNum, stConfData);
                                    }
                                    else if (nSelfNum > stConfData.drMax || nSelfNum < stConfData.drMin)
                                    {
                                        // 値が範囲外（上限未満、下限以上でない場合）
                                        setErrorData((byte)2, szModel, node, nTabNo,        //かつ独立しているか
                                                        stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }

                                    //**********************
                                    //*次の最終ガード値*
                                    //**********************
                                    int index = -1;
                                    // The search is bounded by stPropTab.nDataNum, not by the
                                    // length of aConfList.
                                    for (int i = stConfData.nId + 1; i < stPropTab.nDataNum; i++)
                                    {
                                        // The first later item marked special 7 is this item's
                                        // partner; if there is none, no look-ahead check runs.
                                        if (stPropTab.aConfList[i].nSpecial == 7)
                                        {
                                            index = i;
                                            break;
                                        }
                                    }
                                    if (index != -1)
                                    {
                                        //次の最終ガード値+最終試行後の値
                                        int nBackAndFront = nSelfNum;
                                        // A next value that does not parse counts as 0, so this
                                        // item's value is then compared alone.
                                        if (int.TryParse(stPropTab.aConfList[index].szData, out nNum))
                                        {
                                            nBackAndFront += nNum;
                                        }

                                        //ガード値＋最終試行後の値>128ならエラー
                                        if (nBackAndFront > 128)
                                        {
                                            // Example: this value 100 and a next value of 40 give
                                            // 140, which is error 32; the row-list overload
                                            // carries the next item's row so it can be marked too.
                                            int[] rows = { stPropTab.aConfList[index].nRow };
                                            setErrorData((byte)32, szModel, node, nTabNo, stConfData.nId,
                                                            nErrorItemID, nErrorColumn, rows, stConfData);
                                        }
                                    }
                                }
                            }
                            //以前に、最終ガード信号の試行前の値が含まれていない場合は設定可能
                            else if (int.TryParse(stPropTab.aConfList
                                    [stConfData.nId - 1].szData, out nNum))
                            {
                                // Special属性2はどっちかが数値であることが保証されているので、ここを通るとエラー
                                setErrorData((byte)1, szModel, node, nTabNo,        //Sp3
                                                    stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                            }
                        }
                        else if (stConfData.szData != null && stConfData.szData != "")
                        {
                            // Plain items that hold a value: numeric forms are checked by base,
                            // range-specification strings by pattern, and other forms are not
                            // checked.
                            if (stConfData.szForm == Properties.Resources.NumericValue)
                            {
                                if (stConfData.nBase == 10)
                                {
                                    // A decimal value must parse as an int and fall within drMin
                                    // to drMax; a non-number is error 3 here, while a bad hex
                                    // value below is error 4.
                                    if (int.TryParse(stConfData.szData, out nNum))
                                    {
                                        if (nNum > stConfData.drMax || nNum < stConfData.drMin)
                                        {
                                            // 値が範囲外（上限未満、下限以上でない場合）
                                            setErrorData((byte)2, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                        }
                                    }
                                    else
                                    {
                                        // 値が数値になっていない
                                        setErrorData((byte)3, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                                else if (stConfData.nBase == 16)
                                {
                                    if (checkHexString(stConfData.szData))
                                    {
                                        // checkHexString has already passed, but the value can
                                        // still overflow int, and Convert.ToInt32 would then
                                        // throw.
                                        if (System.Convert.ToInt32(stConfData.szData, 16) > stConfData.drMax
                                         || System.Convert.ToInt32(stConfData.szData, 16) < stConfData.drMin)
                                        {
                                            // 値が範囲外（上限未満、下限以上でない場合）
                                            setErrorData((byte)2, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                        }
                                        else
                                        {
                                            // A valid hex value is zero-padded to nDigit. Example:
                                            // "A" with nDigit 4 becomes "000A".
                                            stPropTab.aConfList[stConfData.nId].szData = stConfData.szData.PadLeft(
                                                                                        stConfData.nDigit, '0');
                                        }
                                    }
                                    else
                                    {
                                        // 値が数値になっていない
                                        setErrorData((byte)4, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                            }
                            else if (stConfData.szForm == Properties.Resources.String &&
                                        stConfData.szKind == Properties.Resources.RangeSpecification)
                            {
                                // Decimal range text such as "1,3-5" must first match the pattern,
                                // then pass checkRangeFormat for order and overlap, and then keep
                                // every number within drMin to drMax; the first failure decides
                                // between error 5 and error 2.
                                if (stConfData.nBase == 10)
                                {
                                    // 範囲指定の保存値
                                    rReg = new Regex(@"^\d+(,\d+|-\d+(,\d+|$))*$");
                                    if (!(rReg.Match(stConfData.szData).Success))
                                    {
                                        // 値が範囲指定の形式でない（1,2-5）
                                        setErrorData((byte)5, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                    else if (!checkRangeFormat(stConfData))
                                    {
                                        // 値が範囲指定の形式でない（1,2-5）
                                        setErrorData((byte)5, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                    else if (!(checkRangeFormatMinMax(stConfData)))
                                    {
                                        // 値が範囲外（上限未満、下限以上でない場合）
                                        setErrorData((byte)2, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                                else if (stConfData.nBase == 16)
                                {
                                    // 範囲指定の保存値
                                    rReg = new Regex(@"^[\da-fA-F]+(,[\da-fA-F]+|-[\da-fA-F]+(,[\da-fA-F]+|$))*$");
                                    // Hex range text goes through the same three steps using the
                                    // hex variants.
                                    if (!(rReg.Match(stConfData.szData).Success))
                                    {
                                        // 値が範囲指定の形式でない（1,2-5）
                                        setErrorData((byte)5, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                    else if (!checkRangeFormat16(stConfData))
                                    {
                                        // 値が範囲指定の形式でない（1,2-5）
                                        setErrorData((byte)5, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                    else if (!(checkRangeFormatMinMax16(stConfData)))
                                    {
                                        // 値が範囲外（上限未満、下限以上でない場合）
                                        setErrorData((byte)2, szModel, node, nTabNo,
                                                                stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                                    }
                                }
                            }
                        }
                    }
                    //IPアドレス
                    else if (stConfData.szType == Properties.Resources.IPaddress)
                    {
                        // isIPaddress requires exactly four dotted parts, each from 0 to 255.
                        bExist = isIPaddress(stConfData.szData);
                        if (!bExist)
                        {
                            setErrorData((byte)5, szModel, node, nTabNo,                 //ip入ってない可能性
                                             stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                        }
                    }
                    //IPアドレス3進数対応
                    else if (stConfData.szType == Properties.Resources.IPaddress3)
                    {
                        string ipaddress3 = stConfData.szData;
                        // isIPaddress3 rewrites its argument, so a local copy is passed in and
                        // stored only on success.
                        bExist = isIPaddress3(ref ipaddress3);
                        if (!bExist)
                        {
                            setErrorData((byte)5, szModel, node, nTabNo,                 //ip入ってない可能性
                                             stConfData.nId, nErrorItemID, nErrorColumn, stConfData);
                        }
                        else
                        {
                            // The converted "a.b.c.***" form is stored. The item is located
                            // through getIDtoArrayID, not through nId directly.
                            stPropTab.aConfList[cfr.getIDtoArrayID(stConfData.nId, stPropTab.aConfList)].szData = ipaddress3;
                        }

                    }
                }//プロパティリストのループEnd
                // Each tab restarts the visible row counter and moves on to the next tab number.
                nErrorItemID = -1;
                nTabNo++;
            }//ページのループEnd
        }//関数End

        /// <summary>
        /// ●IPU-Iのノードについて
        ///  ・IPU-Iに親スロットが２つある場合、スロットの設定のエラーを出す
        /// </summary>
        /// <param name="node">
        /// IPU-1ノード
        /// </param>
        private void checkSlotSetting(TreeNode node)
        {
            // Assumes a type-1 node has at least four children. Fewer children throw
            // ArgumentOutOfRangeException.
            if (CconfigFileReader.getTagType(node) != 1)
            {
                // Children 0 to 3 are read by position, not by their numbers.
                return;
            }

            // Child 1 may be filled only when child 0 is, and child 3 only when child 2 is;
            // otherwise error 12.
            if (node.Nodes[0].Nodes.Count == 0 &&
                node.Nodes[1].Nodes.Count > 0)
            {
                setErrorData((byte)12, CconfigFileReader.getTagModel(node.Nodes[0]), node.Nodes[0],
                                0, -1, -1, -1, new CfileReader.SconfData());
            }
            else if (node.Nodes[0].Nodes.Count > 0 &&
                     node.Nodes[1].Nodes.Count > 0 &&
                     CconfigFileReader.getTagType(node.Nodes[0].Nodes[0]) == 7 &&
                     CconfigFileReader.getTagType(node.Nodes[1].Nodes[0]) == 3)
            {
                // When both are filled, a type-7 first module under child 0 together with a type-3
                // first module under child 1 is error 25.
                setErrorData((byte)25, CconfigFileReader.getTagModel(node.Nodes[0]), node.Nodes[0],
                                0, -1, -1, -1, new CfileReader.SconfData());
            }

            // The second pair is checked independently of the first, so one node can get error 12
            // on both child 0 and child 2.
            if (node.Nodes[2].Nodes.Count == 0 &&
                node.Nodes[3].Nodes.Count > 0)
            {
                setErrorData((byte)12, CconfigFileReader.getTagModel(node.Nodes[2]), node.Nodes[2],
                                0, -1, -1, -1, new CfileReader.SconfData());
                return;
            }

        }


        /// <summary>
        /// Duplex check for a type-5 node. With szData other than "1", any child whose model
        /// resolves as non-single is error 19.
        /// </summary>
        private void checkIPUIDuplex(TreeNode node, string szData)
        {
            if (CconfigFileReader.getTagType(node) != 5)
            {
                return;
            }
            bool bSingle = false;
            string szCurrentModel;
            string szOtherModel;
            TreeNode SisterNode = null;

            // The value "1" turns on the pairing checks for every child; any other value only
            // rejects children that getDuplexModel marks as non-single.
            if (szData != 1.ToString())
            {
                foreach (TreeNode child in node.Nodes)
                {
                    szCurrentModel = CconfigFileReader.getTagModel(child);

                    szOtherModel = getDuplexModel(szCurrentModel, out bSingle);

                    if (!bSingle)
                    {
                        setErrorData((byte)19, CconfigFileReader.getTagModel(child), child, 0, -1, -1, -1, new CfileReader.SconfData());
                    }
                }
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    // 偶数ユニット番号の場合
                    if (CconfigFileReader.getTagNo(child) % 2 == 0)
                    {
                        szCurrentModel = CconfigFileReader.getTagModel(child);

                        // Only bSingle matters here; the returned model name is dropped.
                        getDuplexModel(szCurrentModel, out bSingle);

                        if (bSingle)
                        {
                            // With pairing on, a unit marked single cannot be paired and is error
                            // 33.
                            setErrorData((byte)33, CconfigFileReader.getTagModel(child), child, 0, -1, -1, -1, new CfileReader.SconfData());
                        }
                        else
                        {
                            // The partner must be the same model string, not the A/B counterpart
                            // that getDuplexModel returns.
                            szOtherModel = szCurrentModel;

                            SisterNode = null;
                            foreach (TreeNode sisterNode in node.Nodes)
                            {
                                // An even unit n looks for the sibling numbered n + 1; the first
                                // match is used.
                                if (CconfigFileReader.getTagNo(sisterNode) == CconfigFileReader.getTagNo(child) + 1)
                                {
                                    SisterNode = sisterNode;
                                    break;
                                }
                            }

                            if (SisterNode == null)
                            {
                                // A missing partner is error 30 on the unit itself.
                                setErrorData((byte)30, CconfigFileReader.getTagModel(child), child, 0, -1, -1, -1, new CfileReader.SconfData());
                            }
                            else if (CconfigFileReader.getTagModel(SisterNode) != szOtherModel)
                            {
                                // A partner with a different model string is error 29 on the
                                // partner.
                                setErrorData((byte)29, CconfigFileReader.getTagModel(SisterNode), SisterNode, 0, -1, -1, -1, new CfileReader.SconfData());
                            }
                            else if (! isPropertyEqual(child, SisterNode ) )
                            {
                                //設置数違い
                                setErrorData((byte)31, CconfigFileReader.getTagModel(SisterNode), SisterNode, 0, -1, -1, -1, new CfileReader.SconfData());
                            }
                        }
                    }
                    // 奇数ユニット番号の場合
                    else
                    {
                        szCurrentModel = CconfigFileReader.getTagModel(child);


                        getDuplexModel(szCurrentModel, out bSingle);
                        szOtherModel = szCurrentModel;
                        SisterNode = null;

                        // Odd units are checked only for being single and for having a partner;
                        // the model and property match is done from the even side.
                        if (bSingle)
                        {
                            setErrorData((byte)33, CconfigFileReader.getTagModel(child), child, 0, -1, -1, -1, new CfileReader.SconfData());
                        }
                        else
                        {

                            foreach (TreeNode sisterNode in node.Nodes)
                            {
                                // An odd unit n looks for the sibling numbered n - 1.
                                if (CconfigFileReader.getTagNo(sisterNode) == CconfigFileReader.getTagNo(child) - 1)
                                {
                                    SisterNode = sisterNode;
                                    break;
                                }
                            }

                            if (SisterNode == null)
                            {
                                setErrorData((byte)30, CconfigFileReader.getTagModel(child), child, 0, -1, -1, -1, new CfileReader.SconfData());
                            }
                        }
                    }
                }
            }
        }

        // <summary>
        // IPU-Iのモデル判定
        // </summary>
        // <param name="szModel"></param>
        // <returns></returns>
        private string getDuplexModel(string szModel, out bool bSingle)
        {
            // Returns the model with the letter before the first "-" switched A to B or B to A.
            // bSingle is false only when that letter is B.
            bSingle = true;

            string duplex = szModel;
            // A "-" in first position makes nSipIndex - 1 equal -1, so the indexer throws
            // IndexOutOfRangeException.
            int nSipIndex = szModel.IndexOf("-");
            StringBuilder sb = new StringBuilder(duplex);
            // Without a "-", the model comes back unchanged and bSingle stays true.
            if (nSipIndex < 0)
            {
                return szModel;
            }

            //  DIP-U1

            if (szModel[nSipIndex - 1] == 'A')
            {
                // Only the one character before the first "-" is replaced. Example: "XA-1" gives
                // "XB-1" with bSingle true, and "XB-1" gives "XA-1" with bSingle false.
                sb.Replace("A", "B", nSipIndex - 1, 1);
                duplex = sb.ToString();
            }
            else if (szModel[nSipIndex - 1] == 'B')
            {
                bSingle = false;
                sb.Replace("B", "A", nSipIndex - 1, 1);
                duplex = sb.ToString();
            }

            // Any other letter in that position leaves the model unchanged, with bSingle true.
            return duplex;
        }


        // <summary>
        // IPU-Cの混在判定
        // </summary>
        // <param name="node"></param>
        private void checkIOcategory(TreeNode node)
        {
            // -1 stands for no category seen yet.
            int nIOcategory = -1;
            CproductInfoFileReader.SproductModule stModuleData = new CproductInfoFileReader.SproductModule();
            foreach (TreeNode child in node.Nodes)
            {
                stModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                // Children whose type is Properties.Resources.Empty are ignored. The first
                // non-empty child sets the expected category.
                if (stModuleData.ipuData.szType != Properties.Resources.Empty)
                {
                    if (nIOcategory == -1)
                    {
                        nIOcategory = stModuleData.ipuData.nIOcategory;
                    }
                    else if (nIOcategory != stModuleData.ipuData.nIOcategory)
                    {
                        // Error 14 goes on the first child whose category differs, and the check
                        // then stops.
                        setErrorData((byte)14, stModuleData.szModel, child, 0, -1, -1, -1, new CfileReader.SconfData());
                        return;
                    }
                }
            }
        }

        // <summary>
        // IOMのワード長 確認
        // </summary>
        // <param name="node"></param>
        private void checkIOMWordSize(TreeNode node)
        {

            string szModel = CconfigFileReader.getTagModel(node);
            int nWordlength = -1;
            int nWordlength2 = -1;
            CfileReader.Smodule stProperty;
            CproductInfoFileReader.SproductModule stModleData = CproductInfoFileReader.searchProductModule(szModel);
            // Only category "1" and "F" modules have their word lengths read.
            if (stModleData.ipuData.szTlinkCodeCategory == "1" ||
                stModleData.ipuData.szTlinkCodeCategory == "F")
            {
                stProperty = CconfigFileReader.getTagProperty(node);
                // An nPageConf of -1 means the model has no such word setting.
                if (stModleData.wordInput.nPageConf != -1)
                {
                    // A value that does not parse stops the check quietly. A parsed index outside
                    // aSelectItem throws.
                    if (!int.TryParse(stProperty.aTabList[stModleData.wordInput.nPageConf].aConfList
                            [stModleData.wordInput.nDataConf].szData, out nWordlength))
                    {
                        return;
                    }
                    // The stored value is an index, and the selected aSelectItem text is parsed as
                    // the word length.
                    nWordlength = int.Parse(stProperty.aTabList[stModleData.wordInput.nPageConf].aConfList
                            [stModleData.wordInput.nDataConf].aSelectItem[nWordlength]);
                }
                if (stModleData.wordOutput.nPageConf != -1)
                {
                    if (!int.TryParse(stProperty.aTabList[stModleData.wordOutput.nPageConf].aConfList
                            [stModleData.wordOutput.nDataConf].szData, out nWordlength2))
                    {
                        return;
                    }
                    nWordlength2 = int.Parse(stProperty.aTabList[stModleData.wordOutput.nPageConf].aConfList
                            [stModleData.wordOutput.nDataConf].aSelectItem[nWordlength2]);
        
                }
            }
            
        }

        // <summary>
        // IPU-1：16周期分の割り付けを判定
        // </summary>
        // <param name="node"></param>
        private void checkIPU1childNode(TreeNode node, CproductInfoFileReader.SproductModule sData)
        {
            CproductInfoFileReader.SproductModule stModuleData;
            // wordlength is the number of words one IOM number can hold, and the children fill the
            // numbers in tree order.
            int wordlength = sData.ipuData.nWordLength;
            int sum = 0;
            // IOMno starts at the module's own number and goes up by one for each extra number the
            // children need.
            int IOMno = CconfigFileReader.getTagNo(node);
            string szIOtype = "";

            bool bOutput = false;
            ArrayList aModuleListNo = new ArrayList();
            
            foreach (TreeNode child in node.Nodes)
            {

                stModuleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                sum += stModuleData.ipuData.nInputWordLength + stModuleData.ipuData.nOutputWordLength;
                szIOtype = stModuleData.ipuData.szType;

                // 一周期以上になったら、カウントを1にして、Noを加算する
                if (sum > wordlength)
                {
                    // A child that pushes the sum past wordlength starts the next number with its
                    // own size. Example: with wordlength 16 and children of 8, 8 and 4 words, 16
                    // still fits, then 20 opens number + 1 with a sum of 4.
                    sum = stModuleData.ipuData.nInputWordLength + stModuleData.ipuData.nOutputWordLength;
                    bOutput = false;
                    IOMno++;
                    aModuleListNo.Add(IOMno);
                }

                if (!bOutput && szIOtype == Properties.Resources.Output)
                {
                    bOutput = true;
                }
                else if (bOutput && szIOtype == Properties.Resources.Input)
                {
                    // An input child after an output child also opens the next number and clears
                    // the output state.
                    bOutput = false;
                    IOMno++;
                    aModuleListNo.Add(IOMno);
                }
            }

            // aModuleListNo holds only the extra numbers beyond the module's own; when it is
            // empty, nothing more is checked.
            if (aModuleListNo.Count > 0)
            {
                // The last number used must not pass the parent's maximum; otherwise error 9.
                if (IOMno > CproductInfoFileReader.getChildNoMax(node.Parent))
                {
                    setErrorData((byte)9, CconfigFileReader.getTagModel(node), node,
                                         0, -1, -1, -1, new CfileReader.SconfData());
                }

                foreach (int no in aModuleListNo)
                {
                    // An extra number that a sibling already uses is error 8 on that sibling. A
                    // new one is added to aNo, so later siblings see it.
                    if (aNo.Contains(no))
                    {
                        // Only the first sibling with that number gets the error, and only if it
                        // has no error 8 yet.
                        foreach (TreeNode bro in node.Parent.Nodes)
                        {
                            if (CconfigFileReader.getTagNo(bro) == no && !containsErrorData((byte)8, bro))
                            {
                                //IOM番号重複
                                setErrorData((byte)8, CconfigFileReader.getTagModel(bro), bro, 0, -1, -1, -1,
                                            new CfileReader.SconfData());
                                break;
                            }
                        }
                    }
                    else
                    {
                        //IOM番号記憶
                        aNo.Add(no);
                    }
                }

            }
        }
            

        // <summary>
        // スロット幅のチェック
        // </summary>
        // <param name="node"></param>
        // <param name="sModuleData"></param>
        private void checkSlotWidth(TreeNode node, CproductInfoFileReader.SproductModule sModuleData)
        {
            // isOverSlotWidth decides from the definition and the node, and error 21 goes on the
            // module itself.
            if (CproductInfoFileReader.isOverSlotWidth(sModuleData, node))
            {
                setErrorData((byte)21, CconfigFileReader.getTagModel(node), node,
                    0, -1, -1, -1, new CfileReader.SconfData());
            }
        }

        // <summary>
        // モデルの存在を確認
        // </summary>
        // <param name="node"></param>
        // <param name="szModel"></param>
        // <returns></returns>
        private bool checkModel(TreeNode node, string szModel)
        {
            // Returns whether the model exists. An unknown model is error 17.
            bool result = CproductInfoFileReader.isModel(szModel);

            if (! result)
            {
                setErrorData((byte)17, szModel, node, 0, -1, -1, -1, new CfileReader.SconfData());
            }
            return result;
        }

        // <summary>
        // モデル毎に決められた階層にあるかの確認
        // </summary>
        // <param name="node"></param>
        private void checkImplementSetting(TreeNode node)
        {
            //********************************
            // 親ノードが正しい位置にあるか
            //********************************
            bool bExist = CconfigFileReader.getImplement(node);
            // Children are checked only when the node itself passes getImplement; each failing
            // descendant is error 16.
            if (bExist)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    bExist = CconfigFileReader.getImplement(childNode);
                    if (!bExist)
                    {
                        setErrorData((byte)16, CconfigFileReader.getTagModel(childNode), childNode,
                        0, -1, -1, -1, new CfileReader.SconfData());
                    }
                    // loopCheckImple covers the child's subtree, since the child itself was
                    // checked just above.
                    loopCheckImple(childNode);    //ここから再帰
                }
            }
        }

        // <summary>
        // 親モデルになるモデルのノード設定チェック
        // </summary>
        // <param name="node">
        // チェックするノード
        // </param>
        private void loopCheckImple(TreeNode node)
        {
            bool bExist;
            foreach (TreeNode childNode in node.Nodes)
            {
                bExist = CconfigFileReader.getImplement(childNode);
                if (!bExist)
                {
                    setErrorData((byte)16, CconfigFileReader.getTagModel(childNode), childNode,
                    0, -1, -1, -1, new CfileReader.SconfData());
                }
                loopCheckImple(childNode);
            }
        }

        // <summary>
        // 前提ノードが存在しているかのチェック
        // </summary>
        // <param name="szPModel">
        // 親ノード
        // </param>
        // <param name="pNode">
        // 自ノード
        // </param>
        // <returns></returns>
        private bool isParentSetNode(string szPModel, TreeNode pNode)
        {
            // Each required model in aSet must match a distinct child. Duplicates in aSet need
            // that many matching children.
            CproductInfoFileReader.SproductModule stModuleData = CproductInfoFileReader.searchProductModule(szPModel);
            TreeNode[] checkNode;
            bool bExist = false;

            //該当なしもこのif通過する
            if (stModuleData.aSet != null)
            {
                // checkNode records which child matched each entry, so the Array.IndexOf test
                // keeps one child from being claimed twice; slots without a match stay null.
                checkNode = new TreeNode[stModuleData.aSet.Length];
                for (int nSetNodeCount = 0; nSetNodeCount < stModuleData.aSet.Length; nSetNodeCount++)
                {
                    bExist = false;
                    foreach (TreeNode childNode in pNode.Nodes)
                    {
                        if (stModuleData.aSet[nSetNodeCount] == CconfigFileReader.getTagModel(childNode)
                            && Array.IndexOf(checkNode, childNode) < 0)
                        {
                            checkNode[nSetNodeCount] = childNode;
                            bExist = true;
                            break;
                        }
                    }
                    if (!bExist)
                    {
                        // The first entry without an unclaimed matching child returns false.
                        return false;
                    }
                }
            }
            else
            {
                // A model with no aSet has no prerequisites.
                return true;
            }
            // This is reached only after every entry matched; with an empty aSet the loop never
            // runs and bExist stays false.
            return bExist;
        }

        // <summary>
        // 冗長設定の取得
        // </summary>
        // <param name="node"></param>
        private void checkNARedundancy(TreeNode node)
        {
            // Item 1 on page 1 holding "1" means redundant. Type 1 updates m_bRedundancy and type
            // 36 updates m_bRedundancyDIPU2.
            CconfigFileReader.NodeInfo ninfo = (CconfigFileReader.NodeInfo)node.Tag;
            // Page and item are found by ID through getPageIDtoArrayID and getIDtoArrayID, so
            // their positions in the arrays may differ from node to node.
            int nPageId = 1;
            int nItemId = 1;
            int pageIndex;
            int itemIndex;

            // Other types leave both flags as they were, so a later root of another type reuses
            // the flags from the last type-1 or type-36 root.
            if (ninfo.Type == 1)
            {
                pageIndex = cfr.getPageIDtoArrayID(nPageId, ninfo.Property.aTabList);
                itemIndex = cfr.getIDtoArrayID(nItemId, ninfo.Property.aTabList[pageIndex].aConfList);

                if (ninfo.Property.aTabList[pageIndex].aConfList[itemIndex].szData == "1")
                {
                    m_bRedundancy = true;
                }
                else
                {
                    m_bRedundancy = false;
                }
            }
            else if (ninfo.Type == 36)
            {
                pageIndex = cfr.getPageIDtoArrayID(nPageId, ninfo.Property.aTabList);
                itemIndex = cfr.getIDtoArrayID(nItemId, ninfo.Property.aTabList[pageIndex].aConfList);

                if (ninfo.Property.aTabList[pageIndex].aConfList[itemIndex].szData == "1")
                {
                    m_bRedundancyDIPU2 = true;
                }
                else
                {
                    m_bRedundancyDIPU2 = false;
                }
            }
        }

        /// <summary>
        /// Every type-1 and type-36 node in the tree must agree on the redundancy setting. The
        /// first one that differs is error 72.
        /// </summary>
        private void checkRedundancy(TreeView treeView)
        {
            // bFirst holds the setting of the first type-1 or type-36 node, and bStartFlag marks
            // that none has been seen yet.
            bool bFirst = false;
            bool bSecond = false;
            bool bStartFlag = true;
            List<TreeNode> nodeList = new List<TreeNode>();
            CconfigFileReader.NodeInfo ninfo;
            int nPageId = 1;
            int nItemId = 1;
            // These keep the values of the node being compared at the moment the error is built.
            int pageIndex = 1;
            int itemIndex = 1;
            int itemCount = 0;

            foreach (TreeNode node in treeView.Nodes)
            {
                // getAllTreeNode yields each root's nodes, and all roots are joined in root order,
                // so "first" means first in that order.
                nodeList.AddRange((IEnumerable<TreeNode>)cfr.getAllTreeNode(node));
            }
            foreach (TreeNode node in nodeList)
            {
                ninfo = (CconfigFileReader.NodeInfo)node.Tag;

                if (ninfo.Type == 1)
                {
                    pageIndex = cfr.getPageIDtoArrayID(nPageId, ninfo.Property.aTabList);
                    // The confList lookup uses pageIndex, the array position of page ID 1.
                    itemIndex = cfr.getIDtoArrayID(nItemId, ninfo.Property.aTabList[pageIndex].aConfList);

                    if (ninfo.Property.aTabList[pageIndex].aConfList[itemIndex].szData == "1")
                    {
                        bSecond = true;
                    }
                    else
                    {
                        bSecond = false;
                    }
                }
                else if (ninfo.Type == 36)
                {
                    pageIndex = cfr.getPageIDtoArrayID(nPageId, ninfo.Property.aTabList);
                    itemIndex = cfr.getIDtoArrayID(nItemId, ninfo.Property.aTabList[pageIndex].aConfList);

                    if (ninfo.Property.aTabList[pageIndex].aConfList[itemIndex].szData == "1")
                    {
                        bSecond = true;
                    }
                    else
                    {
                        bSecond = false;
                    }
                }

                if (ninfo.Type == 1 ||
                    ninfo.Type == 36)
                {
                    if (bStartFlag)
                    {
                        bFirst = bSecond;
                        bStartFlag = false;
                    }
                    else
                    {
                        if (bFirst != bSecond)
                        {
                            // itemCount is the visible row of the item, counted up to the item
                            // with ID nItemId.
                            foreach (CfileReader.SconfData confData in ninfo.Property.aTabList[pageIndex].aConfList)
                            {
                                if (confData.nId == nItemId)
                                {
                                    break;
                                }
                                else if (confData.bIndicate)
                                {
                                    itemCount++;
                                }
                            }

                            // The error points at the mismatching node, with pageIndex as its tab
                            // and itemIndex as its item; ID 72 reaches the default case of the
                            // string-array overload with no format arguments.
                            setErrorData((byte)72, "", node, pageIndex, itemIndex, itemCount, -1, new string[0], new CproductInfoFileReader.SproductModule());
                            // Only the first mismatch is reported.
                            break;
                        }
                    }       
                }
            }
        }

        /// <summary>
        /// A BIM node needs children. Type-13 children are the upper IFs, at most two are recorded,
        /// and type-12 children are counted.
        /// </summary>
        private void checkBIMNum(TreeNode node)
        {
            int nNum = 0;
            int nNumCheck = 0;
            TreeNode[] childNode = new TreeNode[2];
            bool bRedudancy;

            // A type-36 parent uses the flag from the last type-36 root, and any other parent uses
            // the one from the last type-1 root.
            if (cfr.getParentType(node) == 36)
            {
                bRedudancy = m_bRedundancyDIPU2;
            }
            else
            {
                bRedudancy = m_bRedundancy;
            }


            // A BIM without children gets error 7 and no further checks.
            if (node.Nodes.Count == 0 )
            {
                setErrorData((byte)07, CconfigFileReader.getTagModel(node), node,
                                0, -1, -1, -1, new CfileReader.SconfData());
                return;
            }

            //+++++判定回数短縮+++
            foreach (TreeNode child in node.Nodes)
            {
                // A third type-13 child stops the loop, so type-12 children that come after it are
                // not counted.
                if (CconfigFileReader.getTagType(child) == 13)
                {
                    if (nNumCheck >= 2)
                    {
                        break;
                    }
                    childNode[nNumCheck] = child;
                    nNumCheck++;
                }
                else if (CconfigFileReader.getTagType(child) == 12)
                {
                    nNum++;
                }
            }

            //判定回数短縮--- 

            // ＢＩＭが設置されていない場合
            if (nNum == 0 || nNumCheck == 0)
            {
                // A BIM with no type-12 child or no type-13 child is error 7; the redundancy
                // checks below still run.
                setErrorData((byte)7, CconfigFileReader.getTagModel(node), node,
                                0, -1, -1, -1, new CfileReader.SconfData());
            }

            // 冗長にも関わらず上IFが２枚設置されていない場合以下のエラー
            if (bRedudancy && nNumCheck < 2)
            {
                // Example: a redundant setting with only one upper IF gives error 26 and returns
                // before the non-redundant check.
                setErrorData((byte)26, CconfigFileReader.getTagModel(node), node,
                                 0, -1, -1, -1, new CfileReader.SconfData());
                return;
            }

            // 非冗長にも関わらず上IFが２枚設置されている場合以下のエラー
            if (!bRedudancy && nNumCheck >= 2)
            {
                // The error goes on the second upper IF, which is surplus in a non-redundant
                // setup.
                setErrorData((byte)27, CconfigFileReader.getTagModel(childNode[1]), childNode[1],
                                 0, -1, -1, -1, new CfileReader.SconfData());
            }
        }

        /// <summary>
        /// Compares the szData of every item, tab by tab and in array order.
        /// </summary>
        private bool isPropertyEqual(TreeNode nodeA, TreeNode nodeB)
        {
            CfileReader.Smodule stPropertyA = CconfigFileReader.getTagProperty(nodeA);
            CfileReader.Smodule stPropertyB = CconfigFileReader.getTagProperty(nodeB);

            // If only one side is null, the Length access below throws NullReferenceException.
            if (stPropertyA.aTabList == null && stPropertyB.aTabList == null)
            {
                return true;
            }
            else if (stPropertyA.aTabList.Length != stPropertyB.aTabList.Length)
            {
                return false;
            }

            // Tabs and items are matched by array position, not by ID.
            for (int tabCount = 0; tabCount < stPropertyA.aTabList.Length; tabCount++)
            {
                CfileReader.StabData stTabA = stPropertyA.aTabList[tabCount];
                CfileReader.StabData stTabB = stPropertyB.aTabList[tabCount];

                if (stTabA.aConfList.Length != stTabB.aConfList.Length)
                {
                    return false;
                }
                for (int itemCount = 0; itemCount < stTabA.aConfList.Length; itemCount++)
                {
                    // Values are compared as ordinal strings, so "7" and "007" count as different.
                    if (stTabA.aConfList[itemCount].szData != stTabB.aConfList[itemCount].szData)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// The constructor calls this for each root; any node other than type 36 returns at once.
        /// </summary>
        private void checkDirectIPU2IOMNo(TreeNode node)
        {
            if (CconfigFileReader.getTagType(node) != 36)
            {
                return;
            }

            CproductInfoFileReader.SproductModule moduleData = new CproductInfoFileReader.SproductModule();
            string szModel = "";
            List<TreeNode> ioNodeList = new List<TreeNode>();
            TreeNode[] aIONodeList;

            foreach (TreeNode dipuNode in node.Nodes)
            {
                foreach (TreeNode ioNode in dipuNode.Nodes)
                {
                    // Nodes numbered -1 carry no number and are left out of the sequence.
                    if (CconfigFileReader.getTagNo(ioNode) != -1)
                    {
                        ioNodeList.Add(ioNode);
                    }
                }
                // The snapshot is taken before sorting. The error node is looked up by the sorted
                // position in the unsorted array, so it may not be the node whose number is out of
                // place.
                aIONodeList = ioNodeList.ToArray();
                // Once sorted, the numbers must run 0, 1, 2 and so on with no gap. Example: 0, 1,
                // 3 fails at position 2 and gives error 73.
                ioNodeList.Sort(delegate(TreeNode a, TreeNode b) { return CconfigFileReader.getTagNo(a) - CconfigFileReader.getTagNo(b); });
                for (int ioNodeCount = 0; ioNodeCount < ioNodeList.Count; ioNodeCount++)
                {
                    if (ioNodeCount != CconfigFileReader.getTagNo(ioNodeList[ioNodeCount]))
                    {
                        szModel = CconfigFileReader.getTagModel(aIONodeList[ioNodeCount]);
                        moduleData = CproductInfoFileReader.searchProductModule(szModel);
                        // Only the first break under each child is reported, through the
                        // string-array overload with no extra text.
                        setErrorData((byte)73, szModel, aIONodeList[ioNodeCount], 0, -1, -1, -1, new string[0], moduleData);
                        break;
                    }
                }
                // Numbering is checked separately under each child of the type-36 node.
                ioNodeList.Clear();
            }
        }

        // <summary>
        // エラーノード情報の格納
        // </summary>
        // <param name="byId">
        // idエラー番号
        // </param>
        // <param name="szModel">
        // エラー原因となるモデル名
        // </param>
        // <param name="nTabNo">
        // エラーのあるページ番号
        // </param>
        // <param name="nItemId">
        // </param>
        // <param name="nColumn">
        // </param>
        private void setErrorData(byte byId, string szModel, TreeNode node, int nTabNo, int nItemId, int nRow, int nColumn,
                                    CfileReader.SconfData stConfData)
        {
            // Builds one entry and appends it to array; the position fields copy the arguments
            // unchanged.
            SerrorData errorData = new SerrorData();
            errorData.byID = byId;
            errorData.szErrorModel = szModel;
            errorData.ErrorNode = node;
            errorData.nErrorTabNo = nTabNo;
            errorData.nErrorItemID = nItemId;
            errorData.nErrorRow = nRow;
            errorData.nErrorColumn = nColumn;

            // Default message from the table. IDs 2, 8, 12 and 18 replace it with formatted text
            // below.
            errorData.szErrorMessage = (string)htErrorMessage[byId];

            string szHani;

            if (byId == 2)
            {
                // Combination columns take the range from the aCombiData entry that is the
                // nColumn-th editable column. Plain items use their own drMin and drMax.
                if (nColumn != -1)
                {
                    // nColumn counts editable columns from 1. Example: with flags F, T, T and an
                    // nColumn of 2, index 2 is selected.
                    int nCombiIndex = nColumn;
                    int nEditCount = 0;
                    for (int i = 0; i < stConfData.aCombiData.Length; i++)
                    {
                        // If no editable column matches, nCombiIndex stays equal to nColumn.
                        if (stConfData.aCombiData[i].bEditable && ++nEditCount == nColumn)
                        {
                            nCombiIndex = i;
                            break;
                        }
                    }
                    szHani = stConfData.aCombiData[nCombiIndex].drMin + Properties.Resources.Hani + stConfData.aCombiData[nCombiIndex].drMax;
                }
                else
                {
                    if (stConfData.nBase == 16)
                    {
                        // Example: 16 to 255 in base 16 shows as "0x10" Hani "0xff".
                        szHani = "0x" + ((int)stConfData.drMin).ToString("x") + Properties.Resources.Hani
                                + "0x" + ((int)stConfData.drMax).ToString("x");
                    }
                    else
                    {
                        // Decimal bounds are written exactly as stored in drMin and drMax.
                        szHani = stConfData.drMin + Properties.Resources.Hani + stConfData.drMax;
                    }
                }
                errorData.szErrorMessage = string.Format(Properties.Resources.ErrorMessage_02, szHani);
            }
            else if (byId == 8)
            {
                // Error 8 names the szCodeName from szModel's definition.
                errorData.szErrorMessage =
                    string.Format(Properties.Resources.ErrorMessage_08,
                    CproductInfoFileReader.searchProductModule(szModel).szCodeName);
            }
            else if (byId == 12)
            {
                // Error 12 puts the model name into the table's text.
                errorData.szErrorMessage =
                    string.Format((string)htErrorMessage[byId], szModel);
            }
            else if (byId == 18)
            {
                // Error 18 names the calling application. A second text is used when
                // getMakeAplicationInfo fails.
                if (CfileReader.getMakeAplicationInfo(CfileReader.getConfXML().szCallAplName, out szHani))
                {
                    // The application name is passed twice, together with the information returned
                    // through szHani.
                    errorData.szErrorMessage = string.Format(Properties.Resources.ErrorMessage_18, CfileReader.getConfXML().szCallAplName, szHani, CfileReader.getConfXML().szCallAplName);
                }
                else
                {
                    errorData.szErrorMessage = string.Format(Properties.Resources.ErrorMessage_18_2, CfileReader.getConfXML().szCallAplName);
                }
            }

            // Entries keep call order, and containsErrorData searches this same list.
            array.Add(errorData);
        }

        // <summary>
        // エラーノード情報の格納（リスト情報）
        // </summary>
        // <param name="byId">
        // idエラー番号
        // </param>
        // <param name="szModel">
        // エラー原因となるモデル名
        // </param>
        // <param name="nTabNo">
        // エラーのあるページ番号
        // </param>
        // <param name="nItemId">
        // </param>
        // <param name="nColumn">
        // </param>
        // <param name="aRowList">
        // </param>
        private void setErrorData(byte byId, string szModel, TreeNode node, int nTabNo, int nItemId, int nRow, int nColumn,
                                    int[] aRowList, CfileReader.SconfData stConfData)
        {
            SerrorData errorData = new SerrorData();
            errorData.byID = byId;
            errorData.szErrorModel = szModel;
            errorData.ErrorNode = node;
            errorData.nErrorTabNo = nTabNo;
            errorData.nErrorItemID = nItemId;
            errorData.nErrorRow = nRow;
            errorData.nErrorColumn = nColumn;

            // This overload keeps the unformatted message and attaches the row list.
            errorData.szErrorMessage = (string)htErrorMessage[byId];
            // checkProperty uses this overload for error 32, passing the row of the next special-7
            // item.
            errorData.aErrorRowList = aRowList;

            array.Add(errorData);
        }

        // <summary>
        // エラーノードのエラーに制約値・スロット数の情報を書加
        // </summary>
        // <param name="byId">
        // idエラー番号
        // </param>
        // <param name="szModel">
        // エラー原因となるモデル名
        // </param>
        // <param name="nTabNo">
        // エラーのあるページ番号
        // </param>
        // <param name="nItemId">
        // </param>
        // <param name="nColumn">
        // </param>
        // <param name="szHani">
        // </param>
        // <param name="moduleData">
        // </param>
        private void setErrorData(byte byId, string szModel, TreeNode node, int nTabNo, int nItemId, int nRow, int nColumn,
                                    CfileReader.SconfData stConfData, string szHani, CproductInfoFileReader.SproductModule moduleData)
        {
            SerrorData errorData = new SerrorData();
            errorData.byID = byId;
            errorData.szErrorModel = szModel;
            errorData.ErrorNode = node;
            errorData.nErrorTabNo = nTabNo;
            errorData.nErrorItemID = nItemId;
            errorData.nErrorRow = nRow;
            errorData.nErrorColumn = nColumn;
            errorData.szErrorMessage = (string)htErrorMessage[byId];

            if (byId == 10)
            {
                // The range text from checkMaxCodeFromParent fills slot {1} and the model's code
                // name fills slot {0}.
                errorData.szErrorMessage = string.Format((string)htErrorMessage[byId], moduleData.szCodeName, szHani);
            }
            array.Add(errorData);
        }

        //
        // エラーノードのエラーに制約値・スロット数の情報を書加(接点ガードチェック用)
        //
        private void setErrorData(byte byId, string szModel, TreeNode node, int nTabNo, int nItemId, int nRow, int nColumn,
                                    int nMin, int nMax, CfileReader.SconfData stConfData)
        {        
            SerrorData errorData = new SerrorData();
            errorData.byID = byId;
            errorData.szErrorModel = szModel;
            errorData.ErrorNode = node;
            errorData.nErrorTabNo = nTabNo;
            errorData.nErrorItemID = nItemId;
            errorData.nErrorRow = nRow;
            errorData.nErrorColumn = nColumn;
            errorData.szErrorMessage = (string)htErrorMessage[byId];

            if (byId == 24)
            {
                // For error 24, nMax is the largest value still allowed for the item.
                errorData.szErrorMessage = string.Format((string)htErrorMessage[byId], nMin, nMax);
            }
            else if (byId == 2)
            {
                // Error 2 here shows nMin to nMax as given; the special-4 fields pass the column
                // minimum and the adjusted maximum.
                string szHani = nMin.ToString() + Properties.Resources.Hani + nMax.ToString();
                errorData.szErrorMessage = string.Format(Properties.Resources.ErrorMessage_02, szHani);
            }
            array.Add(errorData);
        }

        // <summary>
        // エラーノード情報の格納（転記メッセージ用）
        // </summary>
        // <param name="byId">
        // idエラー番号
        // </param>
        // <param name="szModel">
        // エラー原因となるモデル名
        // </param>
        // <param name="nTabNo">
        // エラーのあるページ番号
        // </param>
        // <param name="nItemId">
        // </param>
        // <param name="nColumn">
        // </param>
        // <param name="aSzMsg">
        // </param>
        private void setErrorData(byte byId, string szModel, TreeNode node, int nTabNo, int nItemId, int nRow, int nColumn,
                                    string[] aSzMsg, CproductInfoFileReader.SproductModule moduleData)
        {
            SerrorData errorData = new SerrorData();
            errorData.byID = byId;
            errorData.szErrorModel = szModel;
            errorData.ErrorNode = node;
            errorData.nErrorTabNo = nTabNo;
            errorData.nErrorItemID = nItemId;
            errorData.nErrorRow = nRow;
            errorData.nErrorColumn = nColumn;
            errorData.szErrorMessage = (string)htErrorMessage[byId];

            switch (byId)
            {
                case (byte)2:
                    //制約値
                    string msg = aSzMsg[0] + Properties.Resources.Hani + aSzMsg[1];
                    // aSzMsg[0] and aSzMsg[1] are the lower and the upper bound.
                    errorData.szErrorMessage = string.Format(errorData.szErrorMessage, msg);
                    break;
                // Error 6 names both the child and the parent, using szTypeCode when it is set and
                // the raw model name otherwise.
                case (byte)6:
                    string szModelName = "";
                    string szParentName = "";
                    CproductInfoFileReader.SproductModule moduleDataModel =
                        CproductInfoFileReader.searchProductModule(szModel);
                    CproductInfoFileReader.SproductModule moduleDataParent =
                        CproductInfoFileReader.searchProductModule(aSzMsg[0]);
                    //szmodel
                    if (!string.IsNullOrEmpty(moduleDataModel.szTypeCode))
                    {
                        szModelName = moduleDataModel.szTypeCode;
                    }
                    else
                    {
                        szModelName = szModel;
                    }
                    //親
                    if (!string.IsNullOrEmpty(moduleDataParent.szTypeCode))
                    {
                        szParentName = moduleDataParent.szTypeCode;
                    }
                    else
                    {
                        szParentName = aSzMsg[0];
                    }
                    errorData.szErrorMessage = string.Format(errorData.szErrorMessage, szModelName, szParentName);
                    break;
                // Error 10 expects the range text in aSzMsg[0], with the code name taken from
                // moduleData.
                case (byte)10:
                    errorData.szErrorMessage = string.Format(errorData.szErrorMessage, moduleData.szCodeName, aSzMsg[0]);
                    break;
                default:
                    // Other IDs pass aSzMsg as the format arguments. Error 71 gets the model spec
                    // and the list of models it conflicts with.
                    errorData.szErrorMessage = string.Format(errorData.szErrorMessage, aSzMsg);
                    break;
            }

            array.Add(errorData);
        }

        // <summary>
        // エラーが発生したノードかどうか判定
        // </summary>
        // <param name="byId">
        // エラーID
        // </param>
        // <param name="node">
        // 判定するノード
        // </param>
        private bool containsErrorData(byte byId, TreeNode node)
        {
            // Linear search through every error recorded so far.
            foreach (SerrorData data in array)
            {
                if (data.byID == byId && data.ErrorNode == node)
                {
                    return true;
                }
            }
            return false;
        }

        //
        // エラーが発生したノードかどうか判定（エラーデータにページ番号と信号IDを含んでいる場合）
        //
        private bool containsErrorData(byte byId, TreeNode node, int nTabNo, int nItemID)
        {
            foreach (SerrorData data in array)
            {
                // Tab and item ID must also match, so an error 2 on another item of the same node
                // does not count.
                if (data.byID == byId && data.ErrorNode == node && data.nErrorTabNo == nTabNo && data.nErrorItemID == nItemID)
                {
                    return true;
                }
            }
            return false;
        }
        // <summary>
        // 省略判定
        // </summary>
        // <param name="stConfData"></param>
        // <returns></returns>
        private bool checkOmit(CfileReader.SconfData stConfData)
        {
            // Items with bOmit set always pass.
            if (stConfData.bOmit == false)
            {
                if (stConfData.szData == null || stConfData.szData == "")
                {
                    return false;
                }
            }
            return true;
        }

        // <summary>
        // selection属性チェック
        // </summary>
        // <param name="stConfDataInfo"></param>
        // <returns></returns>
        private bool checkSelect(CfileReader.SconfData stConfData)
        {
            int nNum = -1;
            // A non-numeric value fails. The value may equal aSelectItem.Length and still pass.
            if (!int.TryParse(stConfData.szData, out nNum))
            {
                //選択データは数字で保存していない。
                return false;
            }
            //選択データの数が合わない場合（構築ミス）
            if (stConfData.aSelectItem.Length < nNum)
            {
                return false;
            }

            return true;
        }

        // <summary>
        // 16進数のチェック
        // </summary>
        // <param name="sz"></param>
        // <returns></returns>
        private bool checkHexString(string sz)
        {
            // Uri.IsHexDigit accepts 0 to 9, a to f and A to F.
            Char[] charArr = sz.ToCharArray();

            foreach (Char c in charArr)
            {
                // An empty string passes, since there are no characters to reject.
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }

            return true;
        }

        // <summary>
        // ・形式chk
        // 数字で保存されている場合は、制約char判定は不要
        // 形式
        // 数字で保存されている場合は、制約char判定は不要
        // 形式
        // ４ｲ,5ﾀﾞﾌﾞ,15-46ｾﾝ,102,50-28ｺｴﾃﾞﾓﾖｲ（1<x<y<workReg）
        // Ax,Bx-Cx,**,(,)
        // Ax単独存在,Bx単独存在   Bx-Cをの最小＜Bx<Cx<最大
        // B-C最小＜B<C<最大
        // </summary>
        // <param name="stConfData"></param>
        // <returns></returns>
        private bool checkRangeFormat(CfileReader.SconfData stConfData)
        {
            // Returns false for a reversed range, a repeated single value, a single value inside a
            // range, or a range start inside an earlier range. Example: "1,3-5,4" fails because 4
            // falls in 3-5.
            try
            {
                bool bCheck = true;
                long begin;
                long end;
                long[] setRange;
                long[] setSingular;
                ArrayList aWork = new ArrayList();

                // The first pattern finds each "x-y" pair; begin and end are pushed as a pair, so
                // pair n sits at positions 2n and 2n + 1 of setRange.
                Regex rRange = new Regex(@",?(?<x>\d+)-(?<y>\d+)\D*", RegexOptions.IgnoreCase);
                Match mRegion = rRange.Match(stConfData.szData);
                while (mRegion.Success)
                {

                    // int.Parse throws on overflow. The catch below turns that into false.
                    begin = int.Parse(mRegion.Groups["x"].Value);
                    end = int.Parse(mRegion.Groups["y"].Value);
                    // Example: "5-3" or "4-4" fails here.
                    if (begin >= end)
                    {
                        bCheck = false;
                        break;
                    }
                    mRegion = mRegion.NextMatch();
                    aWork.Add(begin);
                    aWork.Add(end);
                }
                setRange = (long[])aWork.ToArray(typeof(long));
                aWork.Clear();
                // The second pattern takes numbers that stand alone between commas or the string
                // ends, so range ends are not picked up; for example, "1,3-5,7" gives 1 and 7.
                rRange = new Regex(@"(^|,)(?<x>\d+)(?=($|,))", RegexOptions.IgnoreCase);
                mRegion = rRange.Match(stConfData.szData);
                while (mRegion.Success)
                {
                    begin = long.Parse(mRegion.Groups["x"].Value);
                    aWork.Add(begin);
                    mRegion = mRegion.NextMatch();
                }
                if (aWork.Count > 0)
                {
                    // After sorting, any repeat sits next to its twin, so one pass over neighbours
                    // finds every duplicate.
                    aWork.Sort();
                }
                setSingular = (long[])aWork.ToArray(typeof(long));

                for (int count = 0; count < setSingular.Length - 1; count++)
                {
                    if (setSingular[count] == setSingular[count + 1])
                    {
                        bCheck = false;
                        return bCheck;
                    }
                }

                // Each range is compared with every single value and with both ends of every later
                // range. Example: "1-10,5-20" fails because 5 lies in 1-10.
                for (int nRange = 0; nRange < setRange.Length / 2; nRange++)
                {
                    foreach (long single in setSingular)
                    {
                        if (setRange[2 * nRange] <= single &&
                            setRange[2 * nRange + 1] >= single)
                        {
                            bCheck = false;
                            return bCheck;
                        }
                    }
                    for (int mRange = 2 * nRange + 2; mRange < setRange.Length; mRange++)
                    {
                        if (setRange[2 * nRange] <= setRange[mRange] &&
                         setRange[2 * nRange + 1] >= setRange[mRange])
                        {
                            bCheck = false;
                            return bCheck;
                        }
                    }

                }
                return bCheck;
            }
            catch
            {
                // Any exception, such as a number too large for int, gives false.
                return false;
            }
        }

        // <summary>
        // ・最小最大chk
        // </summary>
        // <param name="stConfData"></param>
        // <returns></returns>
        private bool checkRangeFormatMinMax(CfileReader.SconfData stConfData)
        {
            bool bCheck = true;
            // Equal bounds disable the min/max check.
            if (stConfData.drMax != stConfData.drMin)
            {
                // Collects every number, range starts and ends alike, and each must lie in
                // drMin..drMax.
                Regex rRange = new Regex(@",?-?(?<x>\d+)\D*", RegexOptions.IgnoreCase);
                // The pattern picks every run of digits, single values and range ends alike; for
                // example, "2,5-9" yields 2, 5 and 9.
                Match mRegion = rRange.Match(stConfData.szData);
                int nVal;
                while (mRegion.Success)
                {
                    nVal = int.Parse(mRegion.Groups["x"].Value);
                    if (nVal > stConfData.drMax || nVal < stConfData.drMin)
                    {
                        bCheck = false;
                        break;
                    }
                    mRegion = mRegion.NextMatch();
                }
                return bCheck;
            }
            return bCheck;
        }


        /// <summary>
        /// ・形式chk(16進数対応)
        ///   数字で保存されている場合は、制約char判定は不要
        ///   形式
        ///   ４ｲ,5ﾀﾞﾌﾞ,15-46ｾﾝ,102,50-28ｺｴﾃﾞﾓﾖｲ（1<x<y<workReg）
        ///   Ax,Bx-Cx,**,(,)
        ///   Ax単独存在,Bx単独存在   Bx-Cをの最小＜Bx<Cx<最大
        ///   B-C最小＜B<C<最大
        /// </summary>
        /// <param name="stConfData"></param>
        /// <returns></returns>
        private bool checkRangeFormat16(CfileReader.SconfData stConfData)
        {
            try
            {
                bool bCheck = true;
                long begin;
                long end;
                long[] setRange;
                long[] setSingular;
                ArrayList aWork = new ArrayList();

                // \w also matches letters beyond a-f, so each captured side is hex-checked before
                // it is converted.
                Regex rRange = new Regex(@",?(?<x>\w+)-(?<y>\w+)\W*", RegexOptions.IgnoreCase);
                Match mRegion = rRange.Match(stConfData.szData);
                while (mRegion.Success)
                {

                    if (!checkHexString(mRegion.Groups["x"].Value) || !checkHexString(mRegion.Groups["y"].Value))
                    {
                        bCheck = false;
                        break;
                    }
                    // Base 16 reads the text as hex; for example, "1F" is 31.
                    begin = System.Convert.ToInt32(mRegion.Groups["x"].Value, 16);
                    end = System.Convert.ToInt32(mRegion.Groups["y"].Value, 16);

                    if (begin >= end)
                    {
                        bCheck = false;
                        break;
                    }
                    mRegion = mRegion.NextMatch();
                    aWork.Add(begin);
                    aWork.Add(end);
                }
                setRange = (long[])aWork.ToArray(typeof(long));
                aWork.Clear();
                // Single values are converted without a hex check; a non-hex one throws, and the
                // catch returns false.
                rRange = new Regex(@"(^|,)(?<x>\w+)(?=($|,))", RegexOptions.IgnoreCase);
                mRegion = rRange.Match(stConfData.szData);
                while (mRegion.Success)
                {
                    begin = System.Convert.ToInt32(mRegion.Groups["x"].Value, 16);
                    aWork.Add(begin);
                    mRegion = mRegion.NextMatch();
                }
                if (aWork.Count > 0)
                {
                    aWork.Sort();
                }
                setSingular = (long[])aWork.ToArray(typeof(long));

                for (int count = 0; count < setSingular.Length - 1; count++)
                {
                    if (setSingular[count] == setSingular[count + 1])
                    {
                        bCheck = false;
                        return bCheck;
                    }
                }

                for (int nRange = 0; nRange < setRange.Length / 2; nRange++)
                {
                    foreach (long single in setSingular)
                    {
                        if (setRange[2 * nRange] <= single &&
                            setRange[2 * nRange + 1] >= single)
                        {
                            bCheck = false;
                            return bCheck;
                        }
                    }
                    for (int mRange = 2 * nRange + 2; mRange < setRange.Length; mRange++)
                    {
                        if (setRange[2 * nRange] <= setRange[mRange] &&
                         setRange[2 * nRange + 1] >= setRange[mRange])
                        {
                            bCheck = false;
                            return bCheck;
                        }
                    }

                }
                return bCheck;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ・最小最大chk(16進数対応)
        /// </summary>
        /// <param name="stConfData"></param>
        /// <returns></returns>
        private bool checkRangeFormatMinMax16(CfileReader.SconfData stConfData)
        {
            bool bCheck = true;
            if (stConfData.drMax != stConfData.drMin)
            {
                // Works like the decimal version but reads each run of word characters as hex;
                // checkProperty calls it only after the hex pattern has matched.
                Regex rRange = new Regex(@",?-?(?<x>\w+)\W*", RegexOptions.IgnoreCase);
                Match mRegion = rRange.Match(stConfData.szData);
                int nVal;
                while (mRegion.Success)
                {
                    nVal = System.Convert.ToInt32(mRegion.Groups["x"].Value, 16);
                    if (nVal > stConfData.drMax || nVal < stConfData.drMin)
                    {
                        bCheck = false;
                        break;
                    }
                    mRegion = mRegion.NextMatch();
                }
                return bCheck;
            }
            return bCheck;
        }

        // <summary>
        // IPアドレスチェック
        // </summary>
        // <param name="szIPaddress"></param>
        // <returns></returns>
        private bool checkIPaddress(string szIpAddress)
        {
            try
            {
                // Any exception from IPAddress.Parse maps to false.
                IPAddress.Parse(szIpAddress);
                return true;
            }
            catch
            {
                return false;
            }
        }

        // <summary>
        // IPアドレスチェック
        // </summary>
        // <param name="szIPaddress"></param>
        // <returns></returns>
        private bool isIPaddress(string szIPaddress)
        {
            // Exactly three dots are required. Each part must parse as an int from 0 to 255, and
            // an empty part fails.
            int nCount = szIPaddress.Length - szIPaddress.Replace(".".ToString(), "").Length;
            if (nCount != 3)
            {
                return false;
            }

            string[] ipBlock = szIPaddress.Split('.');
            foreach (string ip in ipBlock)
            {
                try
                {
                    int.Parse(ip);
                }
                catch
                {
                    return false;
                }

                if (int.Parse(ip) < 0 || int.Parse(ip) > 255)
                {
                    return false;
                }
            }
            return true;
        }

        // <summary>
        // IPアドレスチェック（spmx）3進数にした！
        // </summary>
        // <param name="szIPaddress"></param>
        // <returns></returns>
        private bool isIPaddress3(ref string szIPaddress)
        {
            // ドットの数判定
            int nCount = szIPaddress.Length - szIPaddress.Replace(".".ToString(), "").Length;
            // Exactly three dots are needed, but only the first three parts are validated, and the
            // fourth is replaced by "***".
            if (nCount != 3)
            {
                return false;
            }

            int TelBlock;
            string[] ipBlock = szIPaddress.Split('.');
            // The ref argument is cleared before validation, so a failing call leaves it partly
            // built.
            szIPaddress = "";

            for (int count = 0; count < 3; count++)
            {
                if (!int.TryParse(ipBlock[count], out TelBlock)) { return false; }
                if (TelBlock < 0 || TelBlock > 255) { return false; }
                // Example: "10.02.3.x" becomes "10.2.3.***".
                szIPaddress = szIPaddress + TelBlock + ".";
            }
            szIPaddress = szIPaddress + "***";

            return true;
        }

        // <summary>
        // registry system　データ登録
        //
        // </summary>
        private void setNoError()
        {
            // The body runs only while stErrorData is null, so the index access throws
            // NullReferenceException.
            if (stErrorData == null)
            {
                stErrorData[0].byID = (byte)0;
                // エラーメッセージ
                stErrorData[0].szErrorMessage = Properties.Resources.ErrorMessage_00;
            }
        }

        // <summary>
        // エラー情報の返却
        // </summary>
        // <returns></returns>
        public SerrorData[] getErrorData()
        {
            // The array from the last constructor run, shared by all instances.
            // chonfCheckFromSysdef does not update it.
            return stErrorData;
        }

        // <summary>
        // IPU-Iノードに対してIO総量を判定
        // </summary>
        // <param name="ipu2Node">
        // IPU-Iノード
        // </param>
        private void checkIPUIItotalIOSize(TreeNode ipu2Node)
        {
            if (CconfigFileReader.getTagType(ipu2Node) != 7 &&
                CconfigFileReader.getTagType(ipu2Node) != 36)
            {
                return;
            }

            int nCount = 0;                     // 占有数のカウンター
            int nIOtotalSize = 0;               // IO総量
            // getIPU2IOData fills unknown[0] with the card kind and supplies useKind and inoutKind
            // for the slot.
            string[] unknown = new string[1];   // IPU-Iオプションカード対象チェック
            int miniIOsize = 0;
            // Type-36 nodes group IOM slots in blocks of 8, and each block may hold at most 128
            // words of mini IO.
            int miniIOUnit = 8;     // ミニIOカードの収納単位
            // iSsegNo counts blocks of eight slots, and the child whose number equals it holds
            // that block's columns.
            int iSsegNo = -1;
            int columnNo = 0;
            int groupMiniSize = 0;
            TreeNode iSsegNode = null;
            TreeNode columnNode = null;
            int useKind = 0;         // IPU-Iオプションカード対象IOM
            int inoutKind = 0;       // IPU-Iオプションカード対象IPU-I
            int maxIOtotalSize = 0;  // IO総量最大値
            int maxCount = 0;        // IOM設定数最大値

            // Type 7: at most 1024 words over 64 slots. Type 36: 2048 words over 128 slots.
            if (CconfigFileReader.getTagType(ipu2Node) == 7)
            {
                maxIOtotalSize = 1024;
                maxCount = 64;
            }
            else
            {
                maxIOtotalSize = 2048;
                maxCount = 128;
                miniIOsize = 128;
            }
            // IOMno runs over every possible slot, filled or not. Example: slot 19 is column 3 of
            // block 2.
            for (int IOMno = 0; IOMno < maxCount; IOMno++)
            {
                // 8の倍数の場合のみ
                if (IOMno % miniIOUnit == 0)
                {
                    // Type 7 leaves miniIOsize at 0, so only type 36 checks a finished block's
                    // mini IO total, which happens when the next block starts. Example: eight
                    // 20-word cards round to 32 each, and 256 > 128 is error 34.
                    if (miniIOsize != 0)
                    {
                        if (miniIOsize < groupMiniSize)
                        {
                            setErrorData((byte)34, CconfigFileReader.getTagModel(ipu2Node),
                                                ipu2Node, 0, -1, -1, -1, new CfileReader.SconfData());
                            return;
                        }
                        groupMiniSize = 0;
                    }
                    iSsegNo++;
                    columnNo = 0;
                    iSsegNode = null;
                    // A block with no child of that number leaves iSsegNode null, and all its
                    // slots then count as empty.
                    foreach (TreeNode node in ipu2Node.Nodes)
                    {
                        if (CconfigFileReader.getTagNo(node) == iSsegNo)
                        {
                            iSsegNode = node;
                            break;
                        }

                    }
                }

                columnNode = null;
                if (iSsegNode != null)
                {
                    foreach (TreeNode node in iSsegNode.Nodes)
                    {
                        // Only a type-6 child with this column number fills the slot.
                        if (CconfigFileReader.getTagNo(node) == columnNo && CconfigFileReader.getTagType(node) == 6)
                        {
                            columnNode = node;
                            break;
                        }
                    }
                }
                if (columnNode == null)
                {
                    // An empty slot adds 16 words only while the running total is still at or
                    // below 16 times the slot number.
                    if (nIOtotalSize <= IOMno * 16)
                    {
                        // Example: at slot 3, a total of 48 adds 16, but a total of 64 adds
                        // nothing.
                        nIOtotalSize += 16;
                    }
                }
                else
                {
                    cfr.getIPU2IOData(columnNode, ref nCount, ref unknown, ref useKind, ref inoutKind);
                    // Ap160はカードによって占有数が違う 05.25
                    if (unknown[0] == "Degital")
                    {
                        // A "Degital" card counts 16 words toward both the total and the block.
                        nIOtotalSize += 16;
                        groupMiniSize += 16;
                    }
                    else
                    {
                        int temp = useKind + inoutKind;
                        // Rounds up to a multiple of 16. Example: 20 becomes 32, and 0 stays 0.
                        temp = (temp + 16 - 1) / 16 * 16;

                        nIOtotalSize += temp;
                        groupMiniSize += temp;
                    }

                    // Reset so that the next slot's values start from zero.
                    useKind = 0;
                    inoutKind = 0;
                }

                // Checked after every slot. Example: type 7 with 64 slots of 16 words each reaches
                // exactly 1024, which passes.
                if (nIOtotalSize > maxIOtotalSize)
                {
                    setErrorData((byte)34, CconfigFileReader.getTagModel(ipu2Node),
                                        ipu2Node, 0, -1, -1, -1, new CfileReader.SconfData());
                    return;
                }

                columnNo++;
            }
        }

        // <summary>
        // IPU-Iノードに対してIO総量を判定2
        // </summary>
        // <param name="ipu2Node">
        // IPU-Iノード
        // </param>
        // <returns></returns>
        private void checkIPUIItotalIOSize2(TreeNode ipu2Node)
        {
            if (CconfigFileReader.getTagType(ipu2Node) != 7)
            {
                return;
            }

            int nIOMdataSum = 0;
            int nIOtotalSize = 0;
            bool flag = false;
            int nCount = 0;   // 占有数のカウンター
            string[] unknown = new string[1];    // IPU-Iオプションカード対象チェック
            int useKind = 0;      // IPU-Iオプションカード対象IOM
            int inoutKind = 0;    // IPU-Iオプションカード対象IPU-I

            // The totals run across all children; each type-6 grandchild adds its rounded word
            // size, the same way a filled slot does in checkIPUIItotalIOSize.
            foreach (TreeNode node in ipu2Node.Nodes)
            {
                foreach (TreeNode columnNode in node.Nodes)
                {
                    if (CconfigFileReader.getTagType(columnNode) == 6)
                    {
                        nIOMdataSum++;
                        flag = true;
                        cfr.getIPU2IOData(columnNode, ref nCount, ref unknown, ref useKind, ref inoutKind);
                        // Ap160はカードによって占有数が違う 05.25
                        if (unknown[0] == "Degital")
                        {
                            nIOtotalSize += 16;
                        }
                        else
                        {
                            int temp = useKind + inoutKind;
                            temp = (temp + 16 - 1) / 16 * 16;

                            nIOtotalSize += temp;
                        }
                        useKind = 0;
                        inoutKind = 0;
                    }
                }

                // オプションカードの最低ワードサイズ
                if (!flag && nIOtotalSize <= nIOMdataSum * 16)
                {
                    // A child with no type-6 grandchild adds 16 words while the total is at or
                    // below 16 times the number of those counted so far.
                    nIOtotalSize += 16;
                }
                flag = false;

                // IPU-Iのワードサイズ
                if (nIOtotalSize > 1024)
                {
                    // The 1024-word limit is checked after each child.
                    setErrorData((byte)34, CconfigFileReader.getTagModel(ipu2Node),
                        ipu2Node, 0, -1, -1, -1, new CfileReader.SconfData());
                    return;
                }


                // Once more than 64 have been counted, the loop stops without an error.
                if (nIOMdataSum > 64)
                {
                    return;
                }
            }
        }

        // <summary>
        // 同時モデルの組み合わせチェック
        // </summary>
        /// <param name="treeView">
        /// ツリー情報
        /// </param>
        private void checkCannotCoexist(TreeView treeView)
        {
                //戻り値：エラーリスト
            List<CcannotCoexistList.sCannotCoexistErrorData> errorData = CproductInfoFileReader.cannotCoexistList.checkCoexist(treeView);
            CproductInfoFileReader.SproductModule module;
            string[] szmsg = new string[2];
            string szModelName="";

            //エラーリストにデータがあったらエラーの格納
            if (errorData.Count > 0)
            {
                foreach (CcannotCoexistList.sCannotCoexistErrorData data in errorData)
                {
                    // The szSpec of the conflicting node's model is the first message argument,
                    // and the joined szSpec list is the second.
                    module= CproductInfoFileReader.searchProductModule(data.data.Model);

                    szmsg[0]=module.szSpec;

                    foreach (string s in data.data.ModelList)
                    {
                        module = CproductInfoFileReader.searchProductModule(s);
                        szModelName = szModelName + module.szSpec + ",";
                    }
                    // Assumes ModelList is not empty. An empty list leaves the string empty and
                    // Substring throws. szModelName is not reset per entry, so each message also
                    // repeats the models from earlier entries.
                    szModelName = szModelName.Substring(0, szModelName.Length - 1);

                    szmsg[1]=szModelName;

                    // setErrorData formats the message at once, so reusing szmsg for the next
                    // entry leaves earlier messages intact.
                    setErrorData((byte)71, CconfigFileReader.getTagModel(data.cannotCoexistNode),
                                data.cannotCoexistNode, 0, -1, -1, -1, szmsg, new CproductInfoFileReader.SproductModule());
                }
            }

            return;
        }

        // <summary>
        // 同時モデルの組み合わせチェック（Sysdefから操作説明書の再表示）
        // </summary>
        /// <param name="treeView">
        /// ツリー情報
        /// </param>
        public void chonfCheckFromSysdef(TreeView treeView)
        {
            //配列の初期化
            array.Clear();
            //エラーハッシュ
            setHash();

            // Only the two whole-tree checks run here; writeErrorMsgData reads array directly, so
            // it sees these results.
            checkCannotCoexist(treeView);

            // 冗長モデルの確認
            checkRedundancy(treeView);
        }

        // <summary>
        // 元から設定ファイルにScanが無いか
        /// </summary>
        /// <returns>
        /// false：Scan設定完了
        /// true：Scan未設定
        /// </returns>
        public bool isConfNode()
        {
            bool bResult = false;

            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver keeps the document from resolving external resources.
            xmlDoc.XmlResolver = null;

            // A load failure is not caught here.
            xmlDoc.Load(Program.m_appSetting.ConfigInfoPath);

            XmlElement xmlRoot = xmlDoc.DocumentElement;

            if (xmlRoot == null)
            {
                return bResult;
            }

            // Only direct Node children of the root count, and any one of them makes the result
            // true.
            XmlNodeList xmlSlots = xmlRoot.SelectNodes("Node");

            // ノードが存在しない場合は終了
            if (xmlSlots.Count == 0)
            {
                return bResult;
            }

            bResult = true;

            return bResult;
        }

        /// <summary>
        /// エラー情報ファイルに情報書き込み
        /// </summary> 
        public bool writeErrorMsgData(string szFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlElement xmlRoot;
            XmlNode xmlMsgRoot;
            XmlNodeList resultNodeList;
            XmlElement xmlNewMsg;
            XmlElement xmlNewFlag;
            bool isCheckFlg =false; ;
            string szNewMsg;
            long resultInt = 0;
            bool bFlg = false;

            try
            {
                xmlDoc.Load(szFilePath);
                xmlRoot = xmlDoc.DocumentElement;
            }
            catch
            {
                // A load failure returns false and leaves the file unchanged.
                return bFlg;
            }
            //msgノードの削除
            xmlMsgRoot = xmlRoot.GetElementsByTagName(TAG_ERRORMSG).Item(0);

            // GetElementsByTagName searches the whole document, so the first TAG_ERRORMSG element
            // anywhere is reused; otherwise a new one is added under the root.
            if (xmlMsgRoot != null)
            {
                // Old messages are cleared, so only this run's messages are kept.
                xmlMsgRoot.RemoveAll();
            }
            else
            {
                xmlMsgRoot = xmlDoc.CreateElement(TAG_ERRORMSG);        // ErrorMsg追加
                xmlRoot.AppendChild(xmlMsgRoot);
            }

            // 信号状態をチェック
            resultNodeList = xmlRoot.SelectNodes("child::Node/ErrorFlag");
            // The flags are the ErrorFlag children of each Node under the root.
            foreach (XmlElement node in resultNodeList)
            {
                // Flag 100 from an earlier run changes the pass rule below. A non-numeric flag
                // throws.
                if (long.Parse(node.InnerText) == 100) // 個別Scan設定未サポートの場合
                {
                    resultInt = 100;
                    break;
                }
            }

            //新たにメッセージを追加
            foreach (SerrorData erroMsg in array)
            {
                // Only IDs 71 and 72, which come from checkCannotCoexist and checkRedundancy, are
                // written as messages.
                if (erroMsg.byID == 71
                    || erroMsg.byID == 72
                    )
                {
                    xmlNewMsg = xmlDoc.CreateElement(TAG_MSG);

                    szNewMsg = erroMsg.szErrorMessage;

                    //先頭の"Error"の削除
                    if (szNewMsg.StartsWith(MSG_ERROR001))
                    {
                        // Drops the six-character "Error:" prefix.
                        szNewMsg = szNewMsg.Remove(0, 6);
                    }
                    else if (szNewMsg.StartsWith(MSG_ERROR081))
                    {
                        szNewMsg = szNewMsg.Remove(0, 4);
                    }

                    xmlNewMsg.InnerText = szNewMsg;
                    xmlMsgRoot.AppendChild(xmlNewMsg);
                    isCheckFlg = true;
                }
            }
            // Without flag 100, the result is true whenever array holds a real error: either one
            // entry with a non-zero ID, or several entries.
            if(resultInt==0){
                //重複の同時の組み合わせチェックのケース
                if (array.Count == 1)
                {
                    // No earlier flag 100: any real error gives true.
                    if (((SerrorData)array[0]).byID != 0)
                    {
                        bFlg = true;
                    }
                }
                else
                {
                    bFlg = true;
                }
            }
            else
            {
                
                // Earlier flag 100: true only when the single entry is ID 0, meaning no errors.
                if ((array.Count == 1) && (((SerrorData)array[0]).byID == 0))
                {
                    bFlg = true;
                }
            }
            if (isCheckFlg)
            {
                //Scanがすでに設定済みの場合
                foreach (XmlElement node in resultNodeList)
                {
                    // Each flag is replaced by a new element rather than edited in place.
                    xmlNewFlag = xmlDoc.CreateElement("ErrorFlag");
                    xmlNewFlag.InnerText = "100";
                    // Any coexistence or redundancy message marks every node flag as 100.
                    node.ParentNode.ReplaceChild(xmlNewFlag, node);
                }
                xmlDoc.Save(szFilePath);

            }
            else
            {
                //元から設定ファイルにScanが無いか
                     if ( array.Count == 1 )
                        {
                            if (((SerrorData)array[0]).byID != 0)
                            {
                                // No 71 or 72 message, and a single real error: the file is not
                                // saved.
                                return bFlg;
                            }
                            else
                            {
                                // With no errors, every flag is reset to 0 and the file is saved.
                                // With several errors, nothing is written.
                                foreach (XmlElement node in resultNodeList)
                                {
                                    xmlNewFlag = xmlDoc.CreateElement("ErrorFlag");
                                    xmlNewFlag.InnerText = "0";
                                    node.ParentNode.ReplaceChild(xmlNewFlag, node);
                                }
                                xmlDoc.Save(szFilePath);
                            }
                        }
             }

            return bFlg;
        }
        #endregion
    }
}
