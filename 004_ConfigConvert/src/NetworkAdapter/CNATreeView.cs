/*
 * Keeps a tree of CConvertNode items and finds nodes in it by number, from the top-level node down
 * through slot, remote I/O master, line and station levels. Each deeper lookup first resolves the
 * level above it through the shallower lookup, so a missing level at any depth makes every lookup
 * below it return null. The two side lists are filled only through the append methods and are
 * independent of the tree's own Nodes. The two bulk passes visit every node of the tree in
 * pre-order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
    /// <summary>
    /// The tree the SYSDEF converters build: network adapters at the top, then slots, the remote
    /// I/O master of each slot, its lines, T-link stations and I/O stations. The lookups answer
    /// null when the node is not there.
    /// </summary>
    public class CNATreeView : TreeView
    {
        /// <summary>
        /// Holds nodes in insertion order until sortNAList runs; nothing in this class copies tree
        /// nodes into it.
        /// </summary>
        public List<CConvertNode> NANodeList { get; } = new List<CConvertNode>();
        public List<CConvertNode> TLinkNodeList { get; } = new List<CConvertNode>();

        public void appendNA(CConvertNode node)
        {
            NANodeList.Add(node);
        }

        public void appendTLink(CConvertNode node)
        {
            TLinkNodeList.Add(node);
        }

        public void sortNAList()
        {
            // List.Sort is not stable, so entries with equal No may change places with each other.
            NANodeList.Sort((a, b) => a.No.CompareTo(b.No));
        }

        public void sortTLinkList()
        {
            TLinkNodeList.Sort((a, b) => a.No.CompareTo(b.No));
        }

        /// <summary>The node's children in order of their numbers.</summary>
        public List<CConvertNode> sortConvertNode(CConvertNode node)
        {
            // OrderBy is stable, so children with equal numbers keep their tree order; the result
            // is a new list and the tree itself is left unchanged.
            return node.Nodes.OfType<CConvertNode>().OrderBy(n => n.No).ToList();
        }

        private static CConvertNode child(TreeNode parent, int no)
        {
            // A null parent returns null, which lets the lookups chain without their own checks;
            // when two children share a number, the first one in tree order wins.
            return parent == null ? null : parent.Nodes.OfType<CConvertNode>().FirstOrDefault(n => n.No == no);
        }

        private static IEnumerable<CConvertNode> descendants(TreeNode parent)
        {
            foreach (CConvertNode n in parent.Nodes.OfType<CConvertNode>())
            {
                // Each node is yielded before its own descendants, giving depth-first pre-order;
                // parent must not be null.
                yield return n;
                foreach (CConvertNode d in descendants(n))
                {
                    yield return d;
                }
            }
        }

        public CConvertNode getNANode(int na)
        {
            return Nodes.OfType<CConvertNode>().FirstOrDefault(n => n.No == na);
        }

        public CConvertNode getSlotNode(int na, int slot)
        {
            return child(getNANode(na), slot);
        }

        public CConvertNode getRemoteIOMasterNode(int na, int slot)
        {
            CConvertNode slotNode = getSlotNode(na, slot);
            // Returns the first remote I/O master child of the slot, whatever number it carries.
            return slotNode == null ? null : slotNode.Nodes.OfType<CConvertRemoteIOMasterNode>().FirstOrDefault();
        }

        public CConvertNode getLineNode(int na, int slot, int line)
        {
            CConvertNode master = getRemoteIOMasterNode(na, slot);
            if (master == null || line < 0 || line >= master.Nodes.Count)
            {
                return null;
            }
            return master.Nodes[line] as CConvertNode;
        }

        public CConvertNode getTLinkNode(int na, int tlinkNo)
        {
            CConvertNode naNode = getNANode(na);
            // Searches every depth below the adapter, so the first T-link node in pre-order with
            // that number wins, wherever it sits.
            return naNode == null ? null : descendants(naNode).OfType<CConvertTLinkNode>().FirstOrDefault(n => n.No == tlinkNo);
        }

        public CConvertNode getFtlNode(int na, int tlinkNo, int iom)
        {
            return child(getTLinkNode(na, tlinkNo), iom);
        }

        /// <summary>The I/O station io of station node under the slot's master.</summary>
        public CConvertNode getIONode(int na, int slot, int node, int io)
        {
            CConvertNode master = getRemoteIOMasterNode(na, slot);
            if (master == null)
            {
                return null;
            }
            CConvertNode station = descendants(master).FirstOrDefault(n => n.No == node && !(n is CConvertIPU2IONode));
            return child(station, io);
        }

        public bool adjustAllNodeInfo()
        {
            bool result = true;
            // ToList fixes the node set before any call. &= does not short-circuit, so every node
            // is visited even after a failure, and the result is true only if all of them returned
            // true.
            foreach (CConvertNode n in Nodes.OfType<CConvertNode>().SelectMany(n => new[] { n }.Concat(descendants(n))).ToList())
            {
                result &= n.adjustNodeInfo();
            }
            return result;
        }

        public bool setAllProperty()
        {
            bool result = true;
            foreach (CConvertNode n in Nodes.OfType<CConvertNode>().SelectMany(n => new[] { n }.Concat(descendants(n))).ToList())
            {
                result &= n.setProperty();
            }
            return result;
        }
    }
}
