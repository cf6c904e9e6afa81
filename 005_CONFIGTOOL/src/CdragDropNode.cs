/*
 * Lets the user move nodes of the configuration TreeView by drag and drop, checking each drop
 * against the product rules in CproductInfoFileReader. setDragDropTreeView must run first: it
 * hooks the three handlers and stores the Form1 used after a move. treeView_ItemDrag starts the
 * drag and blocks in DoDragDrop while treeView_DragOver highlights valid targets.
 * treeView_DragDrop then inserts a clone of the dragged node, as the target's child or as its
 * sibling, and numbers it through setNo. When DoDragDrop reports Move, ItemDrag removes the
 * original node and refreshes the form's settings, so every refused drop must end with the effect
 * None.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CONFIGTOOL.Properties;
using System.Drawing;

namespace CONFIGTOOL
{
    public class CdragDropNode
    {
        /// <summary>
        /// Form1 given to setDragDropTreeView; the drag handler calls it after each completed move,
        /// so it must be set before any drag starts.
        /// </summary>
        private Form1 form;
        /// <summary>
        /// Sort kind of the module under which the clone is placed; the drop handler sets it and
        /// passes it to setNo.
        /// </summary>
        private int nSort;
        /// <summary>
        /// TreeViewにドラッグドロップイベントを設定する
        /// </summary>
        /// <param name="treeView">TreeView</param>
        public void setDragDropTreeView(TreeView treeView,Form1 f)
        {
            // AllowDrop is required for DragOver and DragDrop to fire on this tree.
            treeView.AllowDrop = true;
            treeView.ItemDrag += new ItemDragEventHandler(treeView_ItemDrag);
            treeView.DragOver += new DragEventHandler(treeView_DragOver);
            treeView.DragDrop += new DragEventHandler(treeView_DragDrop);
            form = f;
        }

        /// <summary>
        /// TreeViewでドラッグアイテムの開始時するイベント
        /// </summary>
        /// <param name="sender">イベント発生もと</param>
        /// <param name="e">イベントデータ</param>
        public void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // Selecting and focusing the node first makes it the visible selection as the drag
            // begins.
            tree.SelectedNode = (TreeNode)e.Item;
            tree.Focus();

            //ドラッグを開始する
            TreeNode node;
            // DoDragDrop returns only after the drop or cancel, by which time treeView_DragDrop
            // has already run; the result is the effect that handler left, which is Move when a
            // clone was inserted.
            DragDropEffects dde = tree.DoDragDrop(e.Item, DragDropEffects.All);
            if ((dde & DragDropEffects.Move) == DragDropEffects.Move)
            {
                // The parent is captured before Remove detaches the node, and it is null when the
                // dragged node was at the top level.
                node = ((TreeNode)e.Item).Parent;
                //ドロップ先に移動
                // The node removes itself: the tree's root collection holds it only at the top level
                // (Mono's Nodes.Remove leaves a node of another collection in place).
                ((TreeNode)e.Item).Remove();

                CconfigFileReader.getTagModule(node);
                // SelectedNode is the clone that the drop handler selected, so these form updates
                // apply to the node at its new place.
                form.setIOGropuPasteDrop(tree.SelectedNode);
                form.setSpecialIDPasteDrop(tree.SelectedNode);
                                //リトライ設定
                form.setNoRetry(tree.SelectedNode);
            }
            else
            {
                // Reached for a refused drop and also for a drag that was cancelled or released
                // outside the tree, since both end without Move.
                MessageBox.Show(Resources.Error_Drop,Resources.ToolName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// DragOverイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        public void treeView_DragOver(object sender, DragEventArgs e)
        {
            //ドラッグされているデータがTreeNodeか調べる
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // DoDragDrop offers All, so Move is allowed for drags started in this tree.
                if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                {
                    //Moveならそのまま
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    //Moveでなければ受け付けない
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                //TreeNodeでなければ受け付けない
                e.Effect = DragDropEffects.None;
            }

            //マウスカーソルの位置下ノードを選択する
            if (e.Effect != DragDropEffects.None)
            {
                TreeView tree = (TreeView)sender;

                // e.X and e.Y are screen coordinates and must be converted to client coordinates
                // before GetNodeAt.
                TreeNode dropHighlightNode = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
                TreeNode dragNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                // Dropping a node onto itself, or onto any of its descendants, would
                // create a cycle, so those targets are refused.
                if (dropHighlightNode != null && dropHighlightNode != dragNode
                    && IsDescendantNode(dragNode, dropHighlightNode) == false)
                {
                    //選択されているノードと異なるなら
                    //選択されているノードを変更
                    if (dropHighlightNode.IsSelected == false)
                    {
                        // Selecting the node under the cursor is what highlights the current drop
                        // target.
                        tree.SelectedNode = dropHighlightNode;
                    }
                }
                else
                {
                    // A position with no node under the cursor is refused as well.
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// DragDropイベント
        /// </summary>
        /// <param name="sender">イベント発生もと</param>
        /// <param name="e">イベントデータ</param>
        public void treeView_DragDrop(object sender, DragEventArgs e)
        {
            CconfigFileReader reader = new CconfigFileReader();
            CproductInfoFileReader info = new CproductInfoFileReader();
            // Start number for setNo; only its nSort 0 branch reads it, so children there are
            // numbered from 0.
            int nIndex = 0;
            TreeNode cloneNode = null;

            try
            {
                if (e.Data.GetDataPresent(typeof(TreeNode)) == true)
                {
                    TreeView tree = (TreeView)sender;
                    TreeNode dragNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                    TreeNode dropTargetNode = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));

                    // Module of the drop target; its nSort decides the numbering when the clone
                    // becomes the target's child.
                    CproductInfoFileReader.SproductModule source
                        = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(dropTargetNode));

                    bool boolRet = false;

                    //--------------------------------------
                    //兄弟ノードに挿入するか親子ノードへの挿入か
                    //--------------------------------------
                    //挿入対象の製品情報検索
                    CproductInfoFileReader.SproductModule target
                        = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(dragNode));
                    // Only dragged modules whose nPotision is -1 go on to the placement checks.
                    if (target.nPotision != -1)
                    {
                        //Configファイルから引っ張って来たNode
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    //親子の確認
                    if (info.canInsert(CconfigFileReader.getTagModel(dropTargetNode)) == false)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                    // If the dragged node already sits under the target as child or grandchild,
                    // only the slot-aware parent/child rule is checked; otherwise the target must
                    // accept the model and still have room. If neither applies, boolRet stays
                    // false and the sibling path is tried.
                    if (IsChildNode(dropTargetNode, dragNode) == true)
                    {
                        if (CproductInfoFileReader.isParentChildNode(
                            CconfigFileReader.getTagSlotNo(dropTargetNode),
                            CconfigFileReader.getTagModel(dropTargetNode),
                            CconfigFileReader.getTagModel(dragNode)) == true)
                        {
                            boolRet = true;
                        }
                        else
                        {
                            boolRet = false;
                        }
                    }
                    else if ( CproductInfoFileReader.isInsertableNodeModel(
                                dropTargetNode,
                                CconfigFileReader.getTagModel(dropTargetNode),
                                CconfigFileReader.getTagModel(dragNode)) == true )
                    {
                        boolRet = info.isInsartableNodesNum(dropTargetNode);
                    }

                    nSort = source.nSort;

                    if (dropTargetNode != null && dropTargetNode != dragNode 
                        && IsDescendantNode(dragNode,dropTargetNode) == false
                        && boolRet == true)
                    {
                        // A clone is inserted and the original left in place; the drag handler
                        // removes the original once this handler ends with Move.
                        cloneNode = (TreeNode)dragNode.Clone();

                        //drop targetに挿入(子ノード化)
                        int nPot = CconfigFileReader.getNewInsertPotision(cloneNode, dropTargetNode,0);
                        // Position 0 is only a hint; getNewInsertPotision chooses the final index
                        // among the target's children, and setNo then numbers the clone relative
                        // to the target itself.
                        dropTargetNode.Nodes.Insert(nPot, cloneNode);

                        tree.SelectedNode = cloneNode;

                        //No割当
                        setNo(dropTargetNode, dragNode, cloneNode, nSort, nIndex, 0);

                        //正常な変更キャッシュ
                        reader.succeedData(cloneNode);
                        //specialID設定
                        reader.setSpecialID(cloneNode.Parent,cloneNode);
                        //overlay設定
                        reader.setIconOverlay(CconfigFileReader.getTagType(cloneNode), cloneNode);
                        //リトライ設定
                        reader.loopSetNoRetry(cloneNode);
                        form.writeRightArea();
                    }
                    else if(boolRet == false)
                    {
                        // nSort 4 is checked with the slot number rule. When it passes and the
                        // target has a parent, the parent checks below are also applied.
                        if (nSort == 4)
                        {
                            //スロット型
                            boolRet = CproductInfoFileReader.isInsertableSlotNo(
                                    CconfigFileReader.getTagSlotNo(dropTargetNode),
                                    CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(dragNode)));
                        }
                        else
                        {
                            // Otherwise the target's parent must accept the dragged model for the
                            // node to become a sibling.
                            boolRet = CproductInfoFileReader.isInsertableNodeModel(
                                dropTargetNode.Parent,
                                CconfigFileReader.getTagModel(dropTargetNode.Parent),
                                CconfigFileReader.getTagModel(dragNode));
                        }

                        // When the target has a parent, the parent is checked again, and a dragged
                        // node from a different parent must also pass the parent's node-count
                        // check.
                        if (dropTargetNode.Parent != null && boolRet == true)
                        {
                            if (IsChildNode(dropTargetNode.Parent, dragNode) == true)
                            {
                                //dragNodeの親が同じ場合
                                //親子の確認
                                boolRet = CproductInfoFileReader.isInsertableNodeModel(
                                dropTargetNode.Parent,
                                CconfigFileReader.getTagModel(dropTargetNode.Parent),
                                CconfigFileReader.getTagModel(dragNode));
                            }
                            else
                            {
                                //親子の確認
                                boolRet = CproductInfoFileReader.isInsertableNodeModel(
                                dropTargetNode.Parent,
                                CconfigFileReader.getTagModel(dropTargetNode.Parent),
                                CconfigFileReader.getTagModel(dragNode));
                                if (boolRet == true)
                                {
                                    //Nodeの数の確認
                                    boolRet = info.isInsartableNodesNum(dropTargetNode.Parent);
                                }
                            }
                        }

                        if (boolRet == true)
                        {
                            // A sibling is numbered by the parent's module, so source and nSort
                            // are refreshed from the parent.
                            source = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(dropTargetNode.Parent));

                            nSort = source.nSort;

                            cloneNode = (TreeNode)dragNode.Clone();

                            //目標ノードの親に挿入(兄弟ノード化)
                            int nPot = CconfigFileReader.getNewInsertPotision(cloneNode, dropTargetNode.Parent, dropTargetNode.Index + 1);
                            dropTargetNode.Parent.Nodes.Insert(nPot, cloneNode);

                            // The setNo call that follows passes nTargetType 1, so numbering is
                            // done relative to target.Parent.
                            tree.SelectedNode = cloneNode;

                            //No割当
                            setNo(dropTargetNode, dragNode, cloneNode, nSort, nIndex, 1);

                            //正常な変更キャッシュ
                            reader.succeedData(cloneNode);
                            //specialID設定
                            reader.setSpecialID(cloneNode.Parent,cloneNode);
                            //リトライ設定
                            reader.loopSetNoRetry(cloneNode);
                            //overlay設定
                            reader.setIconOverlay(CconfigFileReader.getTagType(cloneNode), cloneNode);
                            form.writeRightArea();
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        // Reached when the checks passed but the target is the dragged node itself
                        // or one of its descendants.
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception)
            {
                // A half-finished insert is undone and None is set, so the drag handler keeps the
                // original node and shows the warning.
                if (cloneNode != null && cloneNode.TreeView != null)
                {
                    cloneNode.Remove();
                }
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// node配下のノードに暗黙知フラグを立てる
        /// </summary>
        /// <param name="node">再帰対象</param>
        private TreeNode loopImpleSet(TreeNode node)
        {
            //NodeListの取得
            foreach (TreeNode tempNode in node.Nodes)
            {
                //再帰
                //暗黙知フラグの設定
                CconfigFileReader.setImplement(tempNode, true);
                // Depth first: every descendant gets Implement true, the node passed in does not,
                // and that node is returned.
                loopImpleSet(tempNode);
            }

            return node;
        }

        /// <summary>
        /// ノードが子ノードかどうか調査
        /// </summary>
        /// <param name="parentNode">親ノード</param>
        /// <param name="childNode">子ノード</param>
        /// <returns>子ノードならtrue、それ以外false</returns>
        private bool IsChildNode(TreeNode parentNode, TreeNode childNode)
        {
            // Looks only two levels up: with A > B > C, both B and C count as children of A, but a
            // node below C does not.
            if (childNode.Parent == parentNode)
            {
                //childNodeのParentがparentNodeならtrue
                return true;
            }
            else
            {
                if(childNode.Parent != null)
                {
                    if (childNode.Parent.Parent == parentNode)
                    {
                        return true;
                    }
                }
                else
                {
                    // Only reached when parentNode is not null, since a null parent would have
                    // matched above.
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// True when ancestorNode appears anywhere above node; node itself does not count, so
        /// callers test equality separately.
        /// </summary>
        private bool IsDescendantNode(TreeNode ancestorNode, TreeNode node)
        {
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
            {
                if (p == ancestorNode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// target is the drop target, source the original dragged node (still attached, so
        /// source.Parent is its old container), clnNode the inserted clone and nNo the start value;
        /// nTargetType 0 uses target as the container and 1 uses its parent.
        /// </summary>
        public void setNo(TreeNode target, TreeNode source, TreeNode clnNode, int nSort, int nNo, int nTargetType)
        {
            TreeNode tTargetNode = new TreeNode();
            if(nTargetType == 0)
            {
                tTargetNode = target;
            }
            else if(nTargetType == 1)
            {
                tTargetNode = target.Parent;
            }

            // nSort 0 renumbers every child of the container in order from nNo; e.g. three
            // children with nNo 0 get 0, 1 and 2.
            if (nSort == 0)
            {
                foreach (TreeNode node in tTargetNode.Nodes)
                {
                    CconfigFileReader.setTagNo(node, nNo);
                    CconfigFileReader.setNodeText(nNo, node);
                    nNo++;
                }
            }
            else if(nSort == 5 || nSort == 6)
            {
                // For nSort 5 or 6, numbering starts at the container's own No, so a container
                // numbered 10 with three children gives 10, 11 and 12.
                nNo = CconfigFileReader.getTagNo(tTargetNode);
                foreach (TreeNode node in tTargetNode.Nodes)
                {
                    CconfigFileReader.setTagNo(node, nNo);
                    CconfigFileReader.setNodeText(nNo, node);
                    nNo++;
                }
            }
            else
            {
                // Other sorts keep the clone's No unless it lies outside the container's child
                // range; then the clone keeps its offset from the old container's minimum. E.g.
                // old minimum 0, clone No 2 and new range 8 to 15 give 8 + 2 - 0 = 10.
                if ( (CproductInfoFileReader.getChildNoMin(tTargetNode) > CconfigFileReader.getTagNo(clnNode))
                    || (CproductInfoFileReader.getChildNoMax(tTargetNode) < CconfigFileReader.getTagNo(clnNode)) )
                {
                    nNo = CproductInfoFileReader.getChildNoMin(tTargetNode) + CconfigFileReader.getTagNo(clnNode) - CproductInfoFileReader.getChildNoMin(source.Parent);
                    CconfigFileReader.setTagNo(clnNode, nNo);
                    CconfigFileReader.setNodeText(nNo, clnNode);
                }
            }


            // The clone's own module then decides: nSort 5 or 6 renumbers the clone's children
            // starting from the clone's No.
            nSort = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(clnNode)).nSort;
            if (nSort == 5 || nSort == 6)
            {
                nNo = CconfigFileReader.getTagNo(clnNode);
                foreach (TreeNode node in clnNode.Nodes)
                {
                    CconfigFileReader.setTagNo(node, nNo);
                    CconfigFileReader.setNodeText(nNo, node);
                    nNo++;
                }
            }
        }
        /// <summary>
        /// Node配下に何も設定されていないNodeの個数を返す
        /// </summary>
        /// <param name="target">対象リストビュー</param>
        /// <param name="nIndex">最初にドロップしたNo</param>
        /// <returns>NodeでModelが設定されていない数</returns>
        private int getNewPotision(TreeNode source, TreeNode target, int nIndex)
        {
            // Counts target's children whose module nNo is -1 and returns the larger of that count
            // and nIndex; e.g. two such children and nIndex 1 give 2.
            int nNuSetNodes = 0;
            foreach (TreeNode node in target.Nodes)
            {
                if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node)).nNo == -1)
                {
                    //ドロップ不可ノード
                    nNuSetNodes++;
                }
            }

            if(nNuSetNodes > nIndex)
            {
                nIndex = nNuSetNodes;
            }

            return nIndex;
        }
    }
}
