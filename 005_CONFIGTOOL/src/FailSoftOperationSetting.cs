/*
 * Lets the user choose which modules of a configuration tree carry the Syukutai flag, using a
 * two-pane selector. makeSyukutaiTreeView stores the configuration TreeView and a mode, and copies
 * candidate nodes into the left pane. It then calls makeSyukutaiTree, which copies each left-pane
 * root holding a flagged node into the right pane, pruned to its flagged branches, and then
 * recomputes folder-level flags through adjustSyukutaiSetting. The four buttons set or clear flags
 * on node tags, write each tag back to the configuration node found by Tag identity, and rebuild
 * or empty the right pane. The buttons depend on m_cTreeView, so makeSyukutaiTreeView must run
 * first; m_aSyukutaiNode records source nodes already copied so they are not copied twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// Holds the left candidate tree, the right tree of flagged branches and the button column
    /// between them; the Syukutai flags themselves are read from and written to the Tag objects of
    /// the configuration tree passed to makeSyukutaiTreeView.
    /// </summary>
    public class FailSoftOperationSetting : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Right pane showing flagged branches; its contents are regenerated from the left pane by
        /// makeSyukutaiTree or cleared by the bulk buttons, never edited node by node.
        /// </summary>
        private TreeView treeView_FailSoft;
        /// <summary>
        /// Left pane of candidate nodes, filled by makeSyukutaiTreeView and its helpers; its nodes
        /// are clones that keep the source node's Tag, which is how searchNode maps them back to
        /// configuration nodes.
        /// </summary>
        private TreeView treeView;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer1;
        private Button buttonInsert;
        private Button buttonRemove;
        private Button buttonRemoveAll;
        private Button buttonInsertAll;


        //  縮退運転設定対象モジュール一覧
        private List<TreeNode> m_aSyukutaiNode;
        //  コールツリー
        private TreeView m_cTreeView = null;

        /// <summary>
        /// ES名
        /// </summary>
        private int m_nEsNo = 0;

        // this.treeView2の縮退モジュール一覧
        private List<TreeNode> m_aTV2Node = new List<TreeNode>();

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control: the left tree fills splitContainer1.Panel1, and
        /// splitContainer1.Panel2 holds splitContainer2 with a fixed 55-pixel button column and the
        /// right tree. The Name properties of the two trees are treeView2 and treeView1, not the
        /// field names, and each button's &amp; marks its Alt-key mnemonic.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView_FailSoft = new System.Windows.Forms.TreeView();
            this.treeView = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.buttonInsertAll = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView2
            // 
            this.treeView_FailSoft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_FailSoft.Location = new System.Drawing.Point(0, 0);
            this.treeView_FailSoft.Name = "treeView2";
            this.treeView_FailSoft.Size = new System.Drawing.Size(172, 215);
            this.treeView_FailSoft.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView1";
            this.treeView.Size = new System.Drawing.Size(180, 215);
            this.treeView.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.AutoScrollMinSize = new System.Drawing.Size(50, 0);
            this.splitContainer2.Panel1.Controls.Add(this.buttonInsert);
            this.splitContainer2.Panel1.Controls.Add(this.buttonRemove);
            this.splitContainer2.Panel1.Controls.Add(this.buttonRemoveAll);
            this.splitContainer2.Panel1.Controls.Add(this.buttonInsertAll);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeView_FailSoft);
            this.splitContainer2.Size = new System.Drawing.Size(231, 215);
            this.splitContainer2.SplitterDistance = 55;
            this.splitContainer2.TabIndex = 0;
            // 
            // buttonInsert
            // 
            this.buttonInsert.Location = new System.Drawing.Point(5, 35);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(45, 23);
            this.buttonInsert.TabIndex = 10;
            this.buttonInsert.Text = ">(&A)";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(5, 128);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(45, 23);
            this.buttonRemove.TabIndex = 9;
            this.buttonRemove.Text = "<(&R)";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Location = new System.Drawing.Point(5, 157);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(45, 23);
            this.buttonRemoveAll.TabIndex = 12;
            this.buttonRemoveAll.Text = "<<(&N)";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonInsertAll
            // 
            this.buttonInsertAll.Location = new System.Drawing.Point(5, 64);
            this.buttonInsertAll.Name = "buttonInsertAll";
            this.buttonInsertAll.Size = new System.Drawing.Size(45, 23);
            this.buttonInsertAll.TabIndex = 11;
            this.buttonInsertAll.Text = ">>(&M)";
            this.buttonInsertAll.UseVisualStyleBackColor = true;
            this.buttonInsertAll.Click += new System.EventHandler(this.buttonInsertAll_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(415, 215);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 4;
            // 
            // FailSoftOperationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FailSoftOperationSetting";
            this.Size = new System.Drawing.Size(415, 215);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FailSoftOperationSetting()
        {
            // Must come before the Resize hook, because resize reads splitContainer1, which is
            // created here.
            InitializeComponent();
            // Keeps the two trees at roughly equal widths whenever the control is resized.
            this.Resize += new EventHandler(resize);
            m_aSyukutaiNode = new List<TreeNode>();
        }

        /// <summary>
        /// Centres the outer splitter on the space left after the 55-pixel button column: for a
        /// width of 415, (415 - 55) / 2 = 180, the same value the designer sets as
        /// SplitterDistance.
        /// </summary>
        private void resize(object sender, EventArgs e)
        {
            int offset = (int)(splitContainer1.Width);
            offset -= 55;
            offset /= 2;
            // The upper bound is the last distance that still leaves Panel2MinSize plus the
            // splitter inside the width; out-of-range values are skipped instead of assigned, for
            // example a width of 40 gives (40 - 55) / 2 = -7, below any non-negative
            // Panel1MinSize, so nothing changes.
            if (offset < splitContainer1.Panel1MinSize ||
                offset > splitContainer1.Width - splitContainer1.Panel2MinSize - splitContainer1.SplitterWidth) {
                return;
            }
            splitContainer1.SplitterDistance = offset;
        }

        #region 縮退モジュール関連

        /// <summary>
        /// 縮退設定可能ノード生成
        /// </summary>
        /// <param name="configTreeView"></param>
        public void makeSyukutaiTreeView(TreeView configTreeView, int type)
        {
            //機器構成からコールツリー作成
            CproductInfoFileReader.SproductModule pModule = new CproductInfoFileReader.SproductModule();
            // Stored for the button handlers and adjustSyukutaiSetting, which write flags back
            // into this tree; it must stay the tree the left-pane clones came from, or searchNode
            // returns null.
            m_cTreeView = configTreeView;
            // m_nEsNo also selects the branch in recursiveMakeSyukutaiTreeView, so it is set
            // before any recursion: -1 walks the whole tree, 0 uses two searched subtrees, and 1
            // or any other value adds nothing.
            m_nEsNo = type;
            // Only the left pane is cleared here; m_aSyukutaiNode is not, so source nodes recorded
            // by an earlier call still count as recorded in the Contains checks of later calls.
            treeView.Nodes.Clear();
            switch (type)
            {
                //全体
                case -1:
                    // Each root is either copied whole, when its module has bSyukutai set, or
                    // searched below for candidates.
                    foreach (TreeNode node in configTreeView.Nodes)
                    {
                        //	機種取得
                        pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node));
                        if (pModule.bSyukutai) {
                            treeView.Nodes.Add((TreeNode)node.Clone());
                        } else {
                            recursiveMakeSyukutaiTreeView(node);
                        }
                    }
                    break;
                //演算部
                case 0:
                    {
                        CconfigFileReader configFileReader = new CconfigFileReader();
                        // configTreeView needs at least one root here, since both searches start
                        // at Nodes[0]; when either subtree is not found, that step is skipped.
                        TreeNode kidouTree = configFileReader.searchTreeNode(configTreeView.Nodes[0], 14);
                        if(kidouTree != null)
                        {
                            recursiveMakeSyukutaiTreeView(kidouTree);
                        }
                        // The type-1 subtree is handled after the recursive pass, so nodes that
                        // pass recorded in m_aSyukutaiNode are not copied again by
                        // isContainRemoteIO.
                        TreeNode syoriTree = configFileReader.searchTreeNode(configTreeView.Nodes[0], 1);
                        if(syoriTree != null)
                        {
                            isContainRemoteIO(syoriTree);
                        }
                    }
                    break;
                //入出力部
                case 1:
                    break;
            }
            treeView.ExpandAll();
            // Builds the right pane from the flags already present in the configuration tags.
            makeSyukutaiTree();
            treeView_FailSoft.ExpandAll();
        }

        /// <summary>
        /// ツリー全体から縮退可能モジュール生成（再帰処理）
        /// </summary>
        /// <param name="node"></param>
        private void recursiveMakeSyukutaiTreeView(TreeNode node)
        {
            CproductInfoFileReader.SproductModule pModule;
            TreeNode tmpTree = null;

            // In both modes a node that gets copied is not descended into, so each copied subtree
            // appears once as a root of the left pane.
            switch (m_nEsNo) {
                //全体
                case -1:
                    foreach (TreeNode child in node.Nodes) {
                        //機種取得
                        pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                        // In whole-tree mode, modules of type 1 and 14 are skipped together with
                        // their whole subtrees.
                        if (pModule.nType == 1 ||
                            pModule.nType == 14){
                            continue;
                        }
                        //分散型共通機器
                        if (pModule.bSyukutai) {
                            // addSyukutaiNode returns a pruned copy, so the source tree is left
                            // untouched.
                            tmpTree = addSyukutaiNode(child);
                            treeView.Nodes.Add(tmpTree);
                        } else {
                            //DPWSG（親機）配下
                            if (pModule.nType == 26 &&
                                child.Nodes != null) {
                                tmpTree = addSyukutaiNode(child);
                                treeView.Nodes.Add(tmpTree);
                                continue;
                            }
                            // Neither a candidate nor a type-26 node: keep looking further down.
                            recursiveMakeSyukutaiTreeView(child);
                        }
                    }
                    break;
                //演算部
                case 0:
                    //ツリー下部よりサーチ
                    foreach (TreeNode child in node.Nodes) {
                        //機種取得
                        pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                        //分散型共通機器
                        if (pModule.bSyukutai) {
                            // A type-1 candidate goes through addNA, which copies and prunes it;
                            // afterwards all its descendants, though not the node itself, are
                            // recorded so later checks skip them.
                            if (pModule.nType == 1)
                            {
                                addNA(child);
                                m_aSyukutaiNode.AddRange(getAllNode(child));
                            }
                            else
                            {
                                // Other candidates are copied only when not already recorded, and
                                // their descendants are recorded after the copy.
                                if (!m_aSyukutaiNode.Contains(child)) {
                                    tmpTree = addSyukutaiNode(child);
                                    treeView.Nodes.Add(tmpTree);
                                    m_aSyukutaiNode.AddRange(getAllNode(child));
                                }
                            }
                        } else if (pModule.nType == 20) {
                            // Type-20 modules are copied even without bSyukutai, and without the
                            // already-recorded check.
                            tmpTree = addSyukutaiNode(child);
                            treeView.Nodes.Add(tmpTree);
                            m_aSyukutaiNode.AddRange(getAllNode(child));
                        } else {
                            //DPWSG（親機）配下
                            if (pModule.nType == 26 &&
                                child.Nodes != null &&
                                !m_aSyukutaiNode.Contains(child)) {
                                // A type-26 node not yet recorded is copied like a candidate and
                                // not descended into.
                                tmpTree = addSyukutaiNode(child);
                                treeView.Nodes.Add(tmpTree);
                                m_aSyukutaiNode.AddRange(getAllNode(child));
                                continue;
                            }
                            recursiveMakeSyukutaiTreeView(child);
                        }
                    }
                    break;
                //入出力部
                case 1:
                    break;
            }
        }

        /// <summary>
        /// 縮退モジュールバインド用ノード生成
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private TreeNode addSyukutaiNode(TreeNode node)
        {
            // Starts from a clone with its children removed and rebuilds them: candidate children
            // are cloned with their whole subtree, the rest come back through
            // recursiveAddSyukutaiNode.
            TreeNode tmpTree = (TreeNode)node.Clone();
            TreeNode tree = null;
            tmpTree.Nodes.Clear();

            CproductInfoFileReader.SproductModule pModule;
            foreach (TreeNode child in node.Nodes)
            {
                pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                if (pModule.bSyukutai)
                {
                    tmpTree.Nodes.Add((TreeNode)child.Clone());
                    continue;
                }
                tree = recursiveAddSyukutaiNode(child);

                //  入出力部を縮退対象とする場合、排他のため上位のフォルダは上位に登録しない。
                if(tree != null)
                {
                    
                    // A returned copy whose tag type is 11 is not added itself; its children are
                    // attached directly under tmpTree, one level higher.
                    if(CconfigFileReader.getTagType(tree) == 11)
                    {
                        foreach(TreeNode wkNode in tree.Nodes)
                        {
                            tmpTree.Nodes.Add(wkNode);
                        }
                    }
                    else
                    {
                        tmpTree.Nodes.Add(tree);
                    }
                }
            }
            // The copy is returned even if it ends up with no children.
            return tmpTree;
        }

        /// <summary>
        /// 縮退モジュールバインド用ノード生成(再帰処理）
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private TreeNode recursiveAddSyukutaiNode(TreeNode node)
        {
            // Same rebuild as addSyukutaiNode, except that type-26 children are passed back to
            // addSyukutaiNode, so the type-11 flattening applies beneath them; this level does not
            // check for type 11 itself.
            TreeNode tmpTree = (TreeNode)node.Clone();
            tmpTree.Nodes.Clear();
            TreeNode tree = null;

            CproductInfoFileReader.SproductModule pModule;
            foreach (TreeNode child in node.Nodes)
            {
                pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(child));
                //縮退モジュールノードならば登録
                if (pModule.bSyukutai)
                {
                    tmpTree.Nodes.Add((TreeNode)child.Clone());
                    continue;
                }
                else if (pModule.nType == 26) {
                    tmpTree.Nodes.Add(addSyukutaiNode(child));
                    continue;
                }
                // A non-candidate child is kept as a copy even when nothing below it is a
                // candidate, because this method returns a node for every input.
                tree = recursiveAddSyukutaiNode(child);
                if (tree != null)
                {
                    tmpTree.Nodes.Add(tree);
                }
            }
            return tmpTree;
        }


        /// <summary>
        ///NA1の直下に縮退対象のUnitがないか確認
        /// </summary>
        /// <param name="naNode"></param>
        /// <returns></returns>
        private bool addNA(TreeNode naNode)
        {
            int loop;
            // Adds the copy to the left pane first and then prunes it in place; the source tree is
            // not changed, and the copy stays in the pane even if all its children are pruned
            // away.
            TreeNode transNode = (TreeNode)naNode.Clone();
            treeView.Nodes.Add(transNode);
            CproductInfoFileReader.SproductModule pmodule;
            bool bUnitAdd = false;
            bool bContainSyukutaiFlag = false;

            // The index advances only when a child is kept, because Remove shifts the following
            // children down one place, so the same slot is examined again after a removal.
            for (int nodeCnt = 0; nodeCnt < transNode.Nodes.Count;) {
                bUnitAdd = false;
                //UnitがないNAは無視
                if (transNode.Nodes[nodeCnt].Nodes.Count == 0) {
                    // A child without children of its own is dropped.
                    transNode.Nodes[nodeCnt].Remove();
                    continue;
                } else {
                    //Unitの下に何があるか
                    loop = CconfigFileReader.getTagType(transNode.Nodes[nodeCnt].Nodes[0]);
                    // Only the first grandchild's tag type decides the case; a type other than 3
                    // or 7 leaves bUnitAdd false, so the child is removed below.
                    switch (loop) {
                        //通常Unit
                        //Link部の下に常駐ユニットを載せているかもしれないので
                        //下の階層まで見る
                        case 3:
                            // Walks the children of the first grandchild and keeps one when a unit
                            // under it has szTlinkCodeCategory equal to "1" or has any child of
                            // its own.
                            for (int linkCnt = 0; linkCnt < transNode.Nodes[nodeCnt].Nodes[0].Nodes.Count;) {
                                TreeNode linkunitnode = transNode.Nodes[nodeCnt].Nodes[0].Nodes[linkCnt];
                                //初期化
                                bContainSyukutaiFlag = false;

                                //何かしら下にぶら下がっているならば登録対象
                                foreach (TreeNode unitnode in linkunitnode.Nodes) {
                                    pmodule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(unitnode));
                                    if (pmodule.ipuData.szTlinkCodeCategory == "1")
                                    {
                                        bContainSyukutaiFlag = true;
                                        //Unitを登録
                                        bUnitAdd = true;
                                        break;
                                    }
                                    //nodeには全て下の階層に何かしら存在しているので上位判定チェックをいれず削除しない
                                    foreach (TreeNode child in unitnode.Nodes)
                                    {
                                        // This loop only tests whether unitnode has at least one
                                        // child; it exits on the first.
                                        bContainSyukutaiFlag = true;
                                        //Unitを登録
                                        bUnitAdd = true;
                                        break;
                                    }
                                }
                                //下位ノードがない場合は無視
                                if (!bContainSyukutaiFlag) {
                                    // Removed without advancing linkCnt, for the same shifting
                                    // reason as the outer loop.
                                    linkunitnode.Remove();
                                } else {
                                    ++linkCnt;
                                }
                                //初期化
                                bContainSyukutaiFlag = false;
                            }

                            break;
                        //二重化Unit
                        case 7:
                            // For each child of the first grandchild, its children are removed
                            // from the front until a type-6 node is met; that node and any after
                            // it stay, and a child with no type-6 node is removed entirely.
                            for (int nodeCnt2 = 0; nodeCnt2 < transNode.Nodes[nodeCnt].Nodes[0].Nodes.Count;) {
                                bContainSyukutaiFlag = false;
                                for (int nodeCnt3 = 0; nodeCnt3 < transNode.Nodes[nodeCnt].Nodes[0].Nodes[nodeCnt2].Nodes.Count;) {
                                    loop = CconfigFileReader.getTagType(transNode.Nodes[nodeCnt].Nodes[0].Nodes[nodeCnt2].Nodes[nodeCnt3]);
                                    //常駐ユニットの場合は登録確定
                                    if (loop == 6) {
                                        bContainSyukutaiFlag = true;
                                        //Unitを登録
                                        bUnitAdd = true;
                                        ++nodeCnt3;
                                        break;
                                    }
                                    //常駐ユニットでない場合
                                    transNode.Nodes[nodeCnt].Nodes[0].Nodes[nodeCnt2].Nodes[nodeCnt3].Remove();
                                }
                                if (!bContainSyukutaiFlag) {
                                    //常駐ユニットがなかった場合は削除
                                    transNode.Nodes[nodeCnt].Nodes[0].Nodes[nodeCnt2].Remove();
                                } else {
                                    //常駐ユニットがあった場合は切り替わり階層に移行(LinkUnitFolderからLink#Unitへ)
                                    ++nodeCnt2;
                                }
                            }
                            break;
                        //不明
                        default:
                            break;
                    }
                    //Unitを登録されなかった場合は削除
                    if (!bUnitAdd) {
                        // When nothing under this child was kept, the child is removed and the
                        // index stays; otherwise the index moves on.
                        transNode.Nodes[nodeCnt].Remove();
                    } else {
                        //Node登録できるものは次に移行
                        ++nodeCnt;
                    }

                }
            }
            // The result is always false, and recursiveMakeSyukutaiTreeView ignores it.
            return false;
        }

        /// <summary>
        /// リモートIO関連登録処理
        /// </summary>
        /// <param name="naNode"></param>
        /// <returns></returns>
        private bool isContainRemoteIO(TreeNode naNode)
        {
            // Copies into the left pane only the path down to each qualifying unit: naNode, the
            // child, that child's first grandchild, the link unit and the unit, each cloned
            // without children and added once, tracked through m_aSyukutaiNode.
            int loop;
            int loop2;
            TreeNode transNode;
            TreeNode foldertransNode = null;
            TreeNode linktransNode = null;
            TreeNode linkfoldertransNode = null;
            TreeNode linkunittransNode = null;
            CproductInfoFileReader.SproductModule pmodule;

            foreach (TreeNode nextLevelNode in naNode.Nodes) {
                // Children without children are skipped; the first grandchild's tag type picks the
                // case.
                if (nextLevelNode.Nodes.Count != 0) {
                    loop = CconfigFileReader.getTagType(nextLevelNode.Nodes[0]);

                    switch (loop) {
                        //線路の下にUnitが有る場合
                        case 3:
                            foreach (TreeNode linkunitnode in nextLevelNode.Nodes[0].Nodes) {

                                foreach (TreeNode unitnode in linkunitnode.Nodes) {
                                    //縮退モジュールか判定
                                    pmodule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(unitnode));
                                    // A unit qualifies when its category is "1"; otherwise it
                                    // qualifies by having at least one child, handled in the else
                                    // branch.
                                    if (pmodule.ipuData.szTlinkCodeCategory == "1")
                                    {
                                        // Each level is cloned only the first time it is seen, and
                                        // its clone is kept in a local as the parent for the next
                                        // level; the Add calls on foldertransNode,
                                        // linkfoldertransNode and linkunittransNode need that
                                        // parent to have been cloned earlier in this same call,
                                        // since these locals start null.
                                        if (!m_aSyukutaiNode.Contains(naNode)) {
                                            m_aSyukutaiNode.Add(naNode);
                                            transNode = (TreeNode)naNode.Clone();
                                            transNode.Nodes.Clear();
                                            treeView.Nodes.Add(transNode);
                                            foldertransNode = transNode;
                                        }

                                        if (!m_aSyukutaiNode.Contains(nextLevelNode)) {
                                            m_aSyukutaiNode.Add(nextLevelNode);
                                            transNode = (TreeNode)nextLevelNode.Clone();
                                            transNode.Nodes.Clear();
                                            foldertransNode.Nodes.Add(transNode);
                                            linktransNode = transNode;

                                            // The first grandchild is recorded and cloned together
                                            // with the child, with no Contains check of its own.
                                            m_aSyukutaiNode.Add(nextLevelNode.Nodes[0]);
                                            transNode = (TreeNode)nextLevelNode.Nodes[0].Clone();
                                            transNode.Nodes.Clear();
                                            linktransNode.Nodes.Add(transNode);
                                            linkfoldertransNode = transNode;
                                        }

                                        if (!m_aSyukutaiNode.Contains(linkunitnode)) {
                                            m_aSyukutaiNode.Add(linkunitnode);
                                            transNode = (TreeNode)linkunitnode.Clone();
                                            transNode.Nodes.Clear();
                                            linkfoldertransNode.Nodes.Add(transNode);
                                            linkunittransNode = transNode;
                                        }

                                        if (!m_aSyukutaiNode.Contains(unitnode)) {
                                            m_aSyukutaiNode.Add(unitnode);
                                            linkunittransNode.Nodes.Add((TreeNode)unitnode.Clone());
                                        }
                                    } else {
                                        // Runs once per child of the unit, but after the first
                                        // pass every Contains check is true, so the path is added
                                        // once.
                                        foreach (TreeNode child in unitnode.Nodes) {
                                            if (!m_aSyukutaiNode.Contains(naNode)) {
                                                m_aSyukutaiNode.Add(naNode);
                                                transNode = (TreeNode)naNode.Clone();
                                                transNode.Nodes.Clear();
                                                treeView.Nodes.Add(transNode);
                                                foldertransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(nextLevelNode)) {
                                                m_aSyukutaiNode.Add(nextLevelNode);
                                                transNode = (TreeNode)nextLevelNode.Clone();
                                                transNode.Nodes.Clear();
                                                foldertransNode.Nodes.Add(transNode);
                                                linktransNode = transNode;

                                                m_aSyukutaiNode.Add(nextLevelNode.Nodes[0]);
                                                transNode = (TreeNode)nextLevelNode.Nodes[0].Clone();
                                                transNode.Nodes.Clear();
                                                linktransNode.Nodes.Add(transNode);
                                                linkfoldertransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(linkunitnode)) {
                                                m_aSyukutaiNode.Add(linkunitnode);
                                                transNode = (TreeNode)linkunitnode.Clone();
                                                transNode.Nodes.Clear();
                                                linkfoldertransNode.Nodes.Add(transNode);
                                                linkunittransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(unitnode)) {
                                                m_aSyukutaiNode.Add(unitnode);
                                                linkunittransNode.Nodes.Add((TreeNode)unitnode.Clone());
                                            }

                                        }
                                    }
                                }



                            }
                            break;
                        //線路配下が二重化の場合の処理
                        case 7:
                            // Same path building for the duplicated layout, where a unit qualifies
                            // by having tag type 6 rather than by its module data.
                            foreach (TreeNode doubleLinkUnitnode in nextLevelNode.Nodes[0].Nodes) {
                                foreach (TreeNode Unitnode in doubleLinkUnitnode.Nodes) {
                                    loop2 = CconfigFileReader.getTagType(Unitnode);
                                    switch (loop2) {
                                        //常駐ユニットを見つけた場合処理
                                        case 6:
                                            if (!m_aSyukutaiNode.Contains(naNode)) {
                                                m_aSyukutaiNode.Add(naNode);
                                                transNode = (TreeNode)naNode.Clone();
                                                transNode.Nodes.Clear();
                                                treeView.Nodes.Add(transNode);
                                                foldertransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(nextLevelNode)) {
                                                m_aSyukutaiNode.Add(nextLevelNode);
                                                transNode = (TreeNode)nextLevelNode.Clone();
                                                transNode.Nodes.Clear();
                                                foldertransNode.Nodes.Add(transNode);
                                                linktransNode = transNode;

                                                m_aSyukutaiNode.Add(nextLevelNode.Nodes[0]);
                                                transNode = (TreeNode)nextLevelNode.Nodes[0].Clone();
                                                transNode.Nodes.Clear();
                                                linktransNode.Nodes.Add(transNode);
                                                linkfoldertransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(doubleLinkUnitnode)) {
                                                m_aSyukutaiNode.Add(doubleLinkUnitnode);
                                                transNode = (TreeNode)doubleLinkUnitnode.Clone();
                                                transNode.Nodes.Clear();
                                                linkfoldertransNode.Nodes.Add(transNode);
                                                linkunittransNode = transNode;
                                            }

                                            if (!m_aSyukutaiNode.Contains(Unitnode)) {
                                                m_aSyukutaiNode.Add(Unitnode);
                                                linkunittransNode.Nodes.Add((TreeNode)Unitnode.Clone());
                                            }

                                            break;
                                    }
                                }
                            }
                            break;
                        default:
                            // Any other first-grandchild type ends the whole method, so later
                            // children of naNode are not examined.
                            return false;
                    }
                }
            }

            // The result is always false, and makeSyukutaiTreeView ignores it.
            return false;

        }

        #endregion 縮退モジュール関連

        #region 転送元ツリーから縮退ツリーへノード作成

        /// <summary>
        /// 縮退転送ツリー生成
        /// </summary>
        private void makeSyukutaiTree()
        {
            // The right pane is built entirely from the left pane's current flags;
            // adjustSyukutaiSetting runs only afterwards, so it does not affect this build.
            treeView_FailSoft.Nodes.Clear();
            foreach (TreeNode node in treeView.Nodes)
            {
                recursivemakeSyukutaiTree(node);
            }
            adjustSyukutaiSetting();
        }

        /// <summary>
        /// 縮退転送ツリー生成(再帰処理)
        /// </summary>
        /// <param name="node"></param>
        private void recursivemakeSyukutaiTree(TreeNode node)
        {
            CconfigFileReader.NodeInfo tagInfo = (CconfigFileReader.NodeInfo)node.Tag;
            // Refreshed on every call, because earlier calls in the same build may already have
            // added roots to the right pane.
            m_aTV2Node = new List<TreeNode>();
            m_aTV2Node.AddRange(getAllNode(treeView_FailSoft));

            // At the first flagged node on a path, the whole left-pane root containing it is
            // copied and pruned, and the walk stops descending there; unflagged nodes are
            // descended into.
            if (tagInfo.Syukutai) {
                TreeNode root = node;

                while (root.Parent != null) {
                    root = root.Parent;
                }

                //縮退対象のTreeがある場合
                foreach (TreeNode wkNode in m_aTV2Node) {
                    // Compares Tag references, so a root is added at most once: when flagged nodes
                    // sit in two branches of one root, the second one found returns here.
                    if (wkNode.Tag == root.Tag) {
                        return;
                    }
                }

                // The clone is pruned, not the left-pane root, so the left pane keeps every node.
                TreeNode trimTree = (TreeNode)root.Clone();

                //縮退対象でないノードは下位ノードがなければ削除する
                recursiveRemoveNonSyukutaiNode(trimTree);

                //縮退対象のTreeがない場合
                treeView_FailSoft.Nodes.Add(trimTree);
            } else {
                foreach (TreeNode child in node.Nodes) {
                    recursivemakeSyukutaiTree(child);
                }
            }
        }

        ///<summary>
        ///縮退対象ではないノードの削除
        /// </summary>
        /// <param name="node"></param>
        private bool recursiveRemoveNonSyukutaiNode(TreeNode node)
        {
            // Returns whether any flagged node remains below node: a flagged child is kept with
            // its whole subtree, an unflagged leaf is removed, and an unflagged branch is pruned
            // recursively and removed if nothing flagged is left in it.
            bool bIsSyukutaiRes = false;
            bool bTmpSyukutaiRes = false;

            int Loop = 0;

            //子が存在しない場合は存在しないことを返す。
            if (node.Nodes.Count == 0) {
                // A leaf passed in reports nothing flagged below it; its own flag is not
                // consulted.
                return bIsSyukutaiRes;
            }

            CconfigFileReader.NodeInfo tagInfo;
            // After each removal Loop steps back so the node shifted into the slot is checked; for
            // children A (flagged), B (unflagged leaf) and C (unflagged, with a flagged
            // grandchild), A sets the result, B is removed and Loop returns to 1, C is kept, and
            // true is returned.
            for (Loop = 0; Loop < node.Nodes.Count; ++Loop) {
                tagInfo = (CconfigFileReader.NodeInfo)node.Nodes[Loop].Tag;
                if (tagInfo.Syukutai) {
                    bIsSyukutaiRes = true;
                    continue;
                }

                //子がる場合
                if (node.Nodes[Loop].Nodes.Count > 0) {
                    bTmpSyukutaiRes = recursiveRemoveNonSyukutaiNode(node.Nodes[Loop]);
                    //子配下に縮退が存在していなかった場合はNode削除
                    if (bTmpSyukutaiRes == false) {
                        node.Nodes.Remove(node.Nodes[Loop]);
                        --Loop;
                    } else {
                        bIsSyukutaiRes = true;
                    }
                } else {
                    node.Nodes.Remove(node.Nodes[Loop]);
                    --Loop;
                }
            }
            return bIsSyukutaiRes;
        }
        #endregion 転送元ツリーから縮退ツリーへノード作成

        #region ツリー操作関連

        /// <summary>
        /// ツリーを全て取得する
        /// </summary>
        /// <returns></returns>
        private List<TreeNode> getAllNode(TreeView treeView)
        {
            // Returns every node of the view in depth-first pre-order, roots included: each node
            // comes before its descendants, and those come before its next sibling.
            List<TreeNode> ret = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes) {
                ret.Add(node);
                ret.AddRange(recursiveGetAllNode(node));
            }
            return ret;
        }

        /// <summary>
        /// ツリーを全て取得する
        /// </summary>
        /// <returns></returns>
        private List<TreeNode> getAllNode(TreeNode node)
        {
            // Unlike the TreeView overload, the starting node itself is left out; only its
            // descendants are returned, in the same pre-order.
            List<TreeNode> ret = new List<TreeNode>();
            foreach (TreeNode child in node.Nodes) {
                ret.Add(child);
                ret.AddRange(recursiveGetAllNode(child));
            }
            return ret;
        }

        /// <summary>
        /// Same walk as getAllNode(TreeNode); each level builds a new list that its caller copies
        /// into its own.
        /// </summary>
        private List<TreeNode> recursiveGetAllNode(TreeNode node)
        {
            List<TreeNode> ret = new List<TreeNode>();
            foreach (TreeNode child in node.Nodes) {
                ret.Add(child);
                ret.AddRange(recursiveGetAllNode(child));
            }
            return ret;
        }

        #endregion ツリー操作

        #region 委譲イベント

        /// <summary>
        /// 縮退選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null) {
                return;
            }
            // Works on a clone of the selection; the clone keeps the Tag, so setSyukutai can still
            // find the matching configuration node through searchNode.
            TreeNode selectNode = (TreeNode)treeView.SelectedNode.Clone();

            CproductInfoFileReader.SproductModule pModule = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(selectNode));
            // A leaf whose module lacks bSyukutai is refused; a non-candidate with children is
            // accepted, and setSyukutai then flags only the candidates below it.
            if (!pModule.bSyukutai && selectNode.Nodes.Count <= 0) {
                MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Children of a type-27 node are refused, in line with recursivesetSyukutai, which
            // does not descend below type 27.
            if (treeView.SelectedNode.Parent != null &&
                CconfigFileReader.getTagType(treeView.SelectedNode.Parent) == 27) {
                MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Flags are set before the rebuild because makeSyukutaiTree reads them.
            setSyukutai(selectNode, true);
            makeSyukutaiTree();
            treeView_FailSoft.ExpandAll();
        }

        /// <summary>
        /// Flags every candidate reachable from the left-pane roots, except below type-27 nodes,
        /// and then rebuilds the right pane.
        /// </summary>
        private void buttonInsertAll_Click(object sender, EventArgs e)
        {
            treeView_FailSoft.Nodes.Clear();
            foreach (TreeNode node in treeView.Nodes) {
                setSyukutai(node, true);
            }
            makeSyukutaiTree();
            treeView_FailSoft.ExpandAll();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (treeView_FailSoft.SelectedNode == null) {
                return;
            }
            // Same checks as buttonInsert_Click, applied to the right-pane selection.
            if ((!CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(treeView_FailSoft.SelectedNode)).bSyukutai) && (treeView_FailSoft.SelectedNode.Nodes.Count <= 0)) {
                MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (treeView_FailSoft.SelectedNode.Parent != null &&
                CconfigFileReader.getTagType(treeView_FailSoft.SelectedNode.Parent) == 27) {
                MessageBox.Show(Properties.Resources.Error_NonSyukutaiModule, Properties.Resources.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The right-pane node is used directly; it is a clone too, so its Tag still identifies
            // the configuration node.
            setSyukutai(treeView_FailSoft.SelectedNode, false);
            makeSyukutaiTree();
            treeView_FailSoft.ExpandAll();
        }

        /// <summary>
        /// Clears every flag reachable from the left-pane roots, except below type-27 nodes; the
        /// right pane is only emptied, not rebuilt, but adjustSyukutaiSetting still recomputes
        /// folder-level flags.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            treeView_FailSoft.Nodes.Clear();
            foreach (TreeNode node in treeView.Nodes) {
                setSyukutai(node, false);
            }
            adjustSyukutaiSetting();
            treeView_FailSoft.ExpandAll();
        }

        /// <summary>
        /// Depth-first pre-order search of treeView for the first node whose Tag is the same object
        /// as node.Tag (== on object compares references), returning null when none matches; node
        /// may belong to another TreeView, and if node.Tag is null the first node with a null Tag
        /// is returned.
        /// </summary>
        private TreeNode searchNode(TreeNode node, TreeView treeView)
        {

            TreeNode retNode;
            TreeNode tmpRetNode;
            foreach (TreeNode traverseNode in treeView.Nodes) {
                //オブジェクトで判定
                if (traverseNode.Tag == node.Tag) {
                    retNode = traverseNode;
                    return retNode;
                }
                //下位のNodeに存在するか探索
                tmpRetNode = recursivesetsearchNode(traverseNode, node);

                if (tmpRetNode != null) {
                    retNode = tmpRetNode;
                    return retNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search limited to the descendants of node, not node itself.
        /// </summary>
        private TreeNode recursivesetsearchNode(TreeNode node, TreeNode sNode)
        {

            TreeNode retNode;
            TreeNode tmpRetNode;

            foreach (TreeNode traverseNode in node.Nodes) {
                //オブジェクトで判定
                if (traverseNode.Tag == sNode.Tag) {
                    retNode = traverseNode;
                    return retNode;
                }
                //下位のNodeに存在するか探索
                tmpRetNode = recursivesetsearchNode(traverseNode, sNode);

                if (tmpRetNode != null) {
                    retNode = tmpRetNode;
                    return retNode;
                }
            }
            return null;
        }

        private void setSyukutai(TreeNode node, bool bSyukutai)
        {
            // A null node is ignored; otherwise its whole subtree is updated.
            if (node == null) {
                return;
            }
            recursivesetSyukutai(node, bSyukutai);
        }

        private void recursivesetSyukutai(TreeNode node, bool bSyukutai)
        {
            CconfigFileReader.NodeInfo tag = (CconfigFileReader.NodeInfo)node.Tag;

            // Candidates take the requested flag and non-candidates are cleared; either way the
            // tag is assigned back to the configuration node with the same Tag, so node must come
            // from a tree cloned from m_cTreeView or searchNode returns null.
            if (CproductInfoFileReader.searchProductModule(tag.Model).bSyukutai) {
                tag.Syukutai = bSyukutai;
                searchNode(node, m_cTreeView).Tag = tag;
            } else {
                tag.Syukutai = false;
                searchNode(node, m_cTreeView).Tag = tag;
            }

            //DPWSG
            if (tag.Type == 27) {
                // A type-27 node is itself updated, but its children keep whatever flags they had.
                return;
            }

            for (int loop = 0; loop < node.Nodes.Count; loop++) {
                recursivesetSyukutai(node.Nodes[loop], bSyukutai);
            }

        }

        /// <summary>
        /// Returns true for a node without children; otherwise each child is checked with
        /// recursiveCheckChildNodeSyukutai and the first false result is returned.
        /// </summary>
        private bool checkChildNodeSyukutai(TreeNode node)
        {
            bool bRet = false;

            if (node.Nodes.Count == 0) {
                return true;
            }

            foreach (TreeNode child in node.Nodes) {
                bRet = recursiveCheckChildNodeSyukutai(child);
                if (!bRet) {
                    return bRet;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns false as soon as a child has bSyukutai set but its flag cleared, or a child's
        /// own check fails; a node without children returns false because bRet starts false and the
        /// loop does not run.
        /// </summary>
        private bool recursiveCheckChildNodeSyukutai(TreeNode node)
        {
            bool bRet = false;
            CconfigFileReader.NodeInfo tag;
            CproductInfoFileReader.SproductModule cPM;

            foreach (TreeNode child in node.Nodes) {
                tag = (CconfigFileReader.NodeInfo)child.Tag;
                cPM = CproductInfoFileReader.searchProductModule(tag.Model);
                if(tag.Syukutai == false && cPM.bSyukutai == true)
                {
                    return bRet;
                }
                bRet = recursiveCheckChildNodeSyukutai(child);
                if (!bRet) {
                    return bRet;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 縮退設定を調整（親に対し全ての子が縮退可能ならば親も）
        /// </summary>
        private void adjustSyukutaiSetting()
        {
            // Recomputes folder-level flags across the configuration tree; nodes are taken in
            // pre-order, so flag changes that later iterations make to a type-1 node's descendants
            // are not seen by that node's own adjustment.
            int checkCnt = 0;
            bool emptyFolder = false;
            TreeNode changeFlgNode;
            List<TreeNode> tNode = new List<TreeNode>();
            tNode.AddRange(getAllNode(m_cTreeView));

            foreach (TreeNode checknode in tNode) {
                if (CconfigFileReader.getTagType(checknode) == 1) {
                    // searchNode looks up a node of m_cTreeView in m_cTreeView itself, so it
                    // yields checknode or the first node sharing its Tag.
                    changeFlgNode = searchNode(checknode, m_cTreeView);
                    emptyFolder = false;
                    for (checkCnt = 0; checkCnt < changeFlgNode.Nodes.Count; ++checkCnt) {
                        TreeNode childnode = changeFlgNode.Nodes[checkCnt];
                        // A child without children has its tag's flag cleared.
                        if (childnode.Nodes.Count == 0) {
                            CconfigFileReader.NodeInfo info = (CconfigFileReader.NodeInfo)childnode.Tag;
                            info.Syukutai = false;
                            continue;
                        }
                        // emptyFolder is set to true here, when at least one child has children of
                        // its own; each such child is adjusted with bEnableFlg true.
                        emptyFolder = true;
                        TreeNode checkchildnode = childnode.Nodes[0];
                        adjustSyukutaiSetting(true, childnode);
                    }
                    // If every child was a leaf, the node is flagged outright; otherwise its flag
                    // is recomputed from its descendants with type-2 leaves left out of the
                    // counts.
                    if (!emptyFolder) {
                        CconfigFileReader.NodeInfo tag = (CconfigFileReader.NodeInfo)changeFlgNode.Tag;
                        tag.Syukutai = true;
                    } else {
                        adjustSyukutaiSetting(false, changeFlgNode);
                    }
                } else if (CconfigFileReader.getTagType(checknode) == 20) {
                    // A type-20 node without children is cleared; otherwise its flag is recomputed
                    // with every descendant counted.
                    changeFlgNode = searchNode(checknode, m_cTreeView);
                    if (changeFlgNode.Nodes.Count == 0) {
                        CconfigFileReader.NodeInfo tag = (CconfigFileReader.NodeInfo)changeFlgNode.Tag;
                        tag.Syukutai = false;
                        continue;
                    } else {
                        adjustSyukutaiSetting(true, changeFlgNode);
                    }
                }
            }
        }

        /// <summary>
        /// 縮退設定を調整（親に対し全ての子が縮退可能ならば親も）
        /// </summary>
        /// <param name="bEnableFlg"></param>
        /// <param name="masterNode"></param>
        private bool adjustSyukutaiSetting(bool bEnableFlg, TreeNode masterNode)
        {
            // Counts, over every descendant of masterNode, how many have module bSyukutai set
            // (showCnt) and how many are flagged (checkCnt), then sets masterNode's flag from the
            // comparison; with bEnableFlg false, type-2 leaves are left out of both counts.
            int checkCnt = 0;
            int showCnt = 0;

            List<TreeNode> aNode = new List<TreeNode>();
            aNode.AddRange(getAllNode(masterNode));

            CconfigFileReader.NodeInfo tag;
            CproductInfoFileReader.SproductModule cPM;
            foreach (TreeNode node in aNode) {
                tag = (CconfigFileReader.NodeInfo)node.Tag;
                cPM = CproductInfoFileReader.searchProductModule(tag.Model);
                if (!bEnableFlg && tag.Type == 2 && node.Nodes.Count == 0) {
                    continue;
                }
                if (cPM.bSyukutai) {
                    ++showCnt;
                }
                if (tag.Syukutai) {
                    ++checkCnt;
                }
            }
            // No descendants: the node is flagged if its module is a candidate and otherwise left
            // as it was.
            if (aNode.Count == 0) {
                cPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(masterNode));
                if (cPM.bSyukutai) {
                    tag = (CconfigFileReader.NodeInfo)masterNode.Tag;
                    tag.Syukutai = true;
                }
            } else if (showCnt == checkCnt) {
                //全ての子が縮退可能
                cPM = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(masterNode));
                // Equal totals flag a candidate node and leave a non-candidate unchanged; with
                // three candidate descendants and three flagged, 3 == 3 sets the flag, but with
                // two flagged the totals differ and the next branch clears it.
                if (cPM.bSyukutai) {
                    tag = (CconfigFileReader.NodeInfo)masterNode.Tag;
                    tag.Syukutai = true;
                }
            } else {
                // Unequal totals clear the flag whatever the module.
                tag = (CconfigFileReader.NodeInfo)masterNode.Tag;
                tag.Syukutai = false;
            }
            // The result is always true, and both callers ignore it.
            return true;
        }
        #endregion 委譲イベント

    }
}
