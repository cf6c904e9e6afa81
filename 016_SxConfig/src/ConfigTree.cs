/*
 * Builds a TreeView hierarchy under one root node from a module list, in list order, so each
 * parent must come before the modules placed under it. Each node is attached to the CPU, I/O
 * master, remote master or remote interface seen most recently, and the placement rules differ for
 * BOARD CPUs. After the walk the tree replaces the view's contents and is fully expanded, and the
 * node with the highest focus priority is scrolled into view.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using SxRas;

namespace SxConfig
{
    /// <summary>ＦＯＣＵＳ－Ｐ用のＴｒｅｅＶｉｅｗのデータ生成</summary>
    /// <remarks>引数で受け取ったＴｒｅｅＶｉｅｗに結果をセットして戻ってくるので、呼出し側で確認してください。</remarks>
    public class ConfigTree
    {

        /// <summary>各ノードにセットするデータ</summary>
        private List<ModuleInf> m_lstModuleInf;

        /// <summary>メインのＣＰＵタイプ</summary>
        private ModuleType.CpuType m_enCPU;

        /// <summary>コンストラクタ</summary>
        public ConfigTree(List<ModuleInf> lstModuleInf)
        {
            // The list is not copied; each MakeTree call reads its current contents.
            m_lstModuleInf = lstModuleInf;
        }

        /// <summary>設備構成を作成する</summary>
        public void MakeTree(TreeView tv, string[] strRoot, int iFailureListIndex)
        {
            // The root wraps a blank ModuleInf with SxNo 0 whose text is the first root string,
            // and it is built with failure index 0 rather than iFailureListIndex.
            ModuleInf module = new ModuleInf(0, 0);
            module.NodeIcon = "ROOT";
            module.NodeText = strRoot[0];
            ConfigTreeNode treeRoot = new ConfigTreeNode(module, 0);
            ConfigTreeNode treeCurrentRemoteMaster = null;
            ConfigTreeNode treeCurrentRemoteIF     = null;
            ConfigTreeNode treeFocused = treeRoot;
            ConfigTreeNode currentCPU     = null;
            ConfigTreeNode currentIOMaster     = null;
            bool waitForIOMaster = false;

            foreach (ModuleInf modInf in m_lstModuleInf)
            {
                if (modInf.Cpu)
                {
                    // m_enCPU follows the latest CPU entry and is kept between calls, so modules
                    // listed before the first CPU are placed by the previous type.
                    m_enCPU = modInf.CPUType;
                }
                ConfigTreeNode rasNode = new ConfigTreeNode(modInf, iFailureListIndex);
                if (m_enCPU == ModuleType.CpuType.BOARD)
                {
                    if (modInf.Cpu)
                    {
                        treeRoot.Nodes.Add(rasNode);
                        currentCPU = rasNode;
                    }
                    else if (modInf.RemoteIO)   //** リモート **
                    {
                        if (modInf.RemoteIOInterface)
                        {
                            // Remote entries hang from the latest master or interface; an
                            // interface becomes the parent of the RMPIO entries that follow, and
                            // remote kinds other than RMPIO and RMPIO_CAPSULE are not placed at
                            // all.
                            treeCurrentRemoteMaster.Nodes.Add(rasNode);
                            treeCurrentRemoteIF = rasNode;
                        }
                        else if (modInf.NodeKind == "RMPIO")
                        {
                            treeCurrentRemoteIF.Nodes.Add(rasNode);
                        }
                        else if (modInf.NodeKind == "RMPIO_CAPSULE")
                        {
                            treeCurrentRemoteMaster.Nodes.Add(rasNode);
                        }
                    }
                    else
                    {
                        if (modInf.NodeKind == "BOARD_OP_BS")
                        {
                            // Only the first BOARD_OP_BS goes under the CPU and becomes the parent
                            // for masters; later ones are left out of the tree.
                            if (!waitForIOMaster)
                            {
                                currentCPU.Nodes.Add(rasNode);
                                currentIOMaster = rasNode;
                                waitForIOMaster = true;
                            }
                        }
                        else if (modInf.RemoteIOMaster)
                        {
                            currentIOMaster.Nodes.Add(rasNode);
                            treeCurrentRemoteMaster = rasNode;
                        }
                        else
                        {
                            currentCPU.Nodes.Add(rasNode);
                        }
                    }
                }
                else
                {
                    if (modInf.RemoteIO)   //** リモート **
                    {
                        if (modInf.RemoteIOInterface)
                        {
                            treeCurrentRemoteMaster.Nodes.Add(rasNode);
                            treeCurrentRemoteIF = rasNode;
                        }
                        else if (modInf.NodeKind == "RMPIO")
                        {
                            treeCurrentRemoteIF.Nodes.Add(rasNode);
                        }
                        else if (modInf.NodeKind == "RMPIO_CAPSULE")
                        {
                            treeCurrentRemoteMaster.Nodes.Add(rasNode);
                        }
                    }
                    else
                    {
                        // For other CPU types every direct module sits under the root, and a
                        // master is remembered as the parent of the remote entries that follow.
                        treeRoot.Nodes.Add(rasNode);
                        if (modInf.RemoteIOMaster)
                        {
                            treeCurrentRemoteMaster = rasNode;
                        }
                    }
                }
                // The test is strictly greater, so the earliest node with the top priority wins,
                // with the root's own priority as the starting value.
                if (rasNode.FocusPriority > treeFocused.FocusPriority)
                {
                    treeFocused = rasNode;
                }
            }

            // BeginUpdate and EndUpdate hold back redrawing while the view's nodes are replaced
            // and expanded.
            tv.BeginUpdate();
            tv.Nodes.Clear();
            tv.Nodes.Add(treeRoot);

            // ツリー展開を行い、フォーカスが当たっているモジュールを見えるように制御
            tv.ExpandAll();

            treeFocused.EnsureVisible();

            tv.EndUpdate();            
        }
    }
}
