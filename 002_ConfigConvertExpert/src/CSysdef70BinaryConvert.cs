/*
 * Reads a binary system-definition file into memory and walks it front to back, turning each
 * fixed-layout record into a node in the converter's tree view. A header gives the number of
 * top-level module records, and each module record gives the number of slot records that follow
 * it. Each slot record gives the number of child records that follow. Their layout and parent node
 * depend on the slot module's representative model code, and each child gives the number of I/O
 * records after it. Parse keeps one running byte offset, so records must appear in exactly this
 * nested order. The private helpers create and attach nodes, copy record fields onto them and look
 * up product data; a failed lookup makes Parse stop with a negative result.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using CONFIGTOOL;


namespace ConfigConvert.Expert
{
    public class CSysdef70BinaryConvert : CSysdefBinaryConvert
    {
        /// <summary>
        /// Revision value copied from the file header by Parse; each Parse call overwrites it.
        /// </summary>
        public UInt32 m_Rivision;

        /// <summary>
        /// Fixes the inherited definition number, count and folder flag for this converter before
        /// any Parse call.
        /// </summary>
        public CSysdef70BinaryConvert()
        {
            m_SysDefNo = 112;
            m_SysDefCnt = 1;
            m_ResourceFolderFlg = true;
        }

        /// <summary>
        /// File header at byte 0, a 16-byte explicit layout. Parse reads only the 32-bit revision
        /// at offset 4 and the module-record count at offset 8; the other fields are read into the
        /// struct but not used here.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NAHeader
        {
            [FieldOffset(0)]
            internal UInt16 m_SysDefNo;
            [FieldOffset(2)]
            internal UInt16 m_AllSize;
            [FieldOffset(4)]
            internal UInt32 m_Rivision;
            [FieldOffset(8)]
            internal UInt16 m_NACount;
            [FieldOffset(10)]
            internal UInt16 m_Rsv1;
            [FieldOffset(12)]
            internal UInt16 m_Rsv2;
            [FieldOffset(14)]
            internal UInt16 m_Rsv3;
        };

        /// <summary>
        /// One top-level module record. m_SlotCount is the number of NASlotInfo records that follow
        /// it directly in the file.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NAModuleInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_NaNo;
            [FieldOffset(4)]
            internal Byte m_ModuleCategoryCode;
            [FieldOffset(5)]
            internal Byte m_RepresentativeModelCode;
            [FieldOffset(6)]
            internal UInt16 m_SlotCount;
            [FieldOffset(8)]
            internal UInt16 m_Rsv1;
            [FieldOffset(10)]
            internal UInt16 m_Rsv2;
            [FieldOffset(12)]
            internal UInt16 m_Size;
            [FieldOffset(14)]
            internal UInt16 m_Rsv3;
        };

        /// <summary>
        /// One slot record. m_ModuleCount is the number of child records that follow it; they are
        /// read only when the slot module's model code is 147, 148 or 178.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NASlotInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_SlotNo;
            [FieldOffset(4)]
            internal Byte m_ModuleCategoryCode;
            [FieldOffset(5)]
            internal Byte m_RepresentativeModelCode;
            [FieldOffset(6)]
            internal UInt16 m_ModuleCount;
            [FieldOffset(8)]
            internal UInt16 m_InputWordNum;
            [FieldOffset(10)]
            internal UInt16 m_OutputWordNum;
            [FieldOffset(12)]
            internal UInt16 m_Size;
            [FieldOffset(14)]
            internal UInt16 m_Rsv3;
        };

        /// <summary>
        /// Child record of a slot. m_IONum is the number of I/O records that follow it. The same
        /// layout is used for both the 147 branch and the 148/178 branch.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct TLinkInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_TLinkNo;
            [FieldOffset(4)]
            internal UInt16 m_TLinkKind;
            [FieldOffset(6)]
            internal UInt16 m_IONum;
            [FieldOffset(8)]
            internal UInt16 m_InputWordNum;
            [FieldOffset(10)]
            internal UInt16 m_OutputWordNum;
            [FieldOffset(12)]
            internal UInt16 m_Size;
            [FieldOffset(14)]
            internal UInt16 m_Rsv3;
        };

        [StructLayout(LayoutKind.Explicit)]
        internal struct IPU2Info
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_NodeNo;
            [FieldOffset(4)]
            internal UInt16 m_RIOKind;
            [FieldOffset(6)]
            internal UInt16 m_IONum;
            [FieldOffset(8)]
            internal UInt16 m_InputWordNum;
            [FieldOffset(10)]
            internal UInt16 m_OutputWordNum;
            [FieldOffset(12)]
            internal UInt16 m_Size;
            [FieldOffset(14)]
            internal UInt16 m_Rsv;
        };

        /// <summary>
        /// I/O record read under a TLink record in the model-code-147 branch.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct IOInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_IONo;
            [FieldOffset(4)]
            internal UInt16 m_IPUKind;
            [FieldOffset(6)]
            internal UInt16 m_Rsv1;
            [FieldOffset(8)]
            internal UInt16 m_InputWordNum;
            [FieldOffset(10)]
            internal UInt16 m_OutputWordNum;
            [FieldOffset(12)]
            internal UInt16 m_Rsv2;
            [FieldOffset(14)]
            internal UInt16 m_Rsv3;
        };

        /// <summary>
        /// I/O record read in the model-code-148/178 branch. Unlike IOInfo, bytes 12 to 15 hold one
        /// 32-bit kind value, and a zero kind means no node is created for the record.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct IPU2IOInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SystemCtlInfo;
            [FieldOffset(2)]
            internal UInt16 m_IONo;
            [FieldOffset(4)]
            internal UInt16 m_Rsv1;
            [FieldOffset(6)]
            internal UInt16 m_Rsv2;
            [FieldOffset(8)]
            internal UInt16 m_InputWordNum;
            [FieldOffset(10)]
            internal UInt16 m_OutputWordNum;
            [FieldOffset(12)]
            internal UInt32 m_IPU2Kind;
        };

        /// <summary>
        /// Returns 0 on success, or -1 to -4 naming the stage that failed: module, slot,
        /// TLink/base, or I/O. Nodes attached before a failure stay in the tree.
        /// </summary>
        protected override Int64 Parse(String SysDefFilePath)
        {
            Int64 retInt64 = 0;

            CConvertNode pNATreeNode = null;
            CConvertNode pSlotTreeNode = null;
            CConvertNode pSlotModuleTreeNode = null;
            CConvertNode pTLinkTreeNode = null;
            CConvertNode pIONode = null;

            NAHeader NAHeaderInfo;
            NAModuleInfo NAModuleInfoInfo;
            NASlotInfo NASlotInfoInfo;
            TLinkInfo TLinkInfoInfo;
            IOInfo IOInfoInfo;
            IPU2IOInfo IPU2IOInfoInfo;

            Int32 offset = 0;
            Int32 curOffset = 0;

            // The whole file is loaded at once; every record is then decoded from this array at
            // the running offset.
            Byte[] array = File.ReadAllBytes(SysDefFilePath);

            NAHeaderInfo = new NAHeader();
            // The value returned by BinaryToStruct is treated as the number of bytes consumed, and
            // offset advances by it after every record.
            curOffset = CConvertFunc.BinaryToStruct<NAHeader>(array, offset, ref NAHeaderInfo);
            offset += curOffset;
            
            m_Rivision = NAHeaderInfo.m_Rivision;
            for (int i = 0; i < NAHeaderInfo.m_NACount; i++)
            {
                NAModuleInfoInfo = new NAModuleInfo();
                curOffset = CConvertFunc.BinaryToStruct<NAModuleInfo>(array, offset, ref NAModuleInfoInfo);
                offset += curOffset;
                
                // Module nodes have no parent, so they are added at the root of the tree view.
                pNATreeNode = connectTreeNodeInfo<CConvertNANode>(null);
                if (!makeNANodeInfo(NAModuleInfoInfo, pNATreeNode))
                    return -1;

                for (int j = 0; j < NAModuleInfoInfo.m_SlotCount; j++)
                {
                    NASlotInfoInfo = new NASlotInfo();
                    curOffset = CConvertFunc.BinaryToStruct<NASlotInfo>(array, offset, ref NASlotInfoInfo);
                    offset += curOffset;
                    
                    // An existing slot node for this module number and slot number is reused; a
                    // new one is created under the module node only when none exists.
                    // pNATreeNode.No must already be set by makeNANodeInfo.
                    pSlotTreeNode = m_pTreeView.getSlotNode(pNATreeNode.No, (Int32)(NASlotInfoInfo.m_SlotNo));

                    if (pSlotTreeNode == null)
                        pSlotTreeNode = connectTreeNodeInfo<CConvertNode>(pNATreeNode);

                    // Besides filling the slot node, this creates the module node beneath it and
                    // returns that node through the out parameter.
                    if (!makeSlotNodeInfo(NAModuleInfoInfo, NASlotInfoInfo, pSlotTreeNode, out pSlotModuleTreeNode))
                        return -2;

                    // For model code 148, bit 0x80 of the module node's control info is copied
                    // down to the slot's module node.
                    if (pSlotModuleTreeNode.RepresentativeModelCode == 148 &&
                        (pNATreeNode.SystemCtlInfo & 128) > 0)
                        pSlotModuleTreeNode.SystemCtlInfo = (UInt16)(pSlotModuleTreeNode.SystemCtlInfo | 128);

                    // For any model code other than 147, 148 or 178, no child records are read, so
                    // the next slot record is decoded right after this one.
                    if (pSlotModuleTreeNode.RepresentativeModelCode == 147)
                    {
                        for (int k = 0; k < NASlotInfoInfo.m_ModuleCount; k++)
                        {
                            TLinkInfoInfo = new TLinkInfo();
                            curOffset = CConvertFunc.BinaryToStruct<TLinkInfo>(array, offset, ref TLinkInfoInfo);
                            offset += curOffset;
                            
                            // Slot numbers are treated as 1-based, and each slot gets its own
                            // block of 64 TLink numbers. Example: slot 3 with TLinkNo 5 becomes 5
                            // + 2*64 = 133.
                            TLinkInfoInfo.m_TLinkNo = (UInt16)(TLinkInfoInfo.m_TLinkNo + ((NASlotInfoInfo.m_SlotNo - 1) * 64));

                            if (!makeTLinkInfo(NASlotInfoInfo, TLinkInfoInfo, pNATreeNode, out pTLinkTreeNode))
                                return -3;

                            for (int m = 0; m < TLinkInfoInfo.m_IONum; m++)
                            {
                                IOInfoInfo = new IOInfo();
                                curOffset = CConvertFunc.BinaryToStruct<IOInfo>(array, offset, ref IOInfoInfo);
                                offset += curOffset;
                                
                                // The slot number is passed so that makeIOInfo can apply the same
                                // 64-per-slot numbering to I/O numbers.
                                if (!makeIOInfo(NASlotInfoInfo.m_SlotNo, IOInfoInfo, pTLinkTreeNode, out pIONode))
                                    return -4;
                            }
                        }
                        // Only the most recently created TLink node is checked. If its control
                        // info has bit 0x80, that bit is set on the slot's module node.
                        if ((pTLinkTreeNode != null) && ((pTLinkTreeNode.SystemCtlInfo & 128) > 0))
                            pSlotModuleTreeNode.SystemCtlInfo = (UInt16)(pSlotModuleTreeNode.SystemCtlInfo | 128);
                    }
                    else if (pSlotModuleTreeNode.RepresentativeModelCode == 148 ||
                             pSlotModuleTreeNode.RepresentativeModelCode == 178)
                    {
                        // In this branch, child records hang directly under the slot's module node
                        // rather than under line nodes, and TLinkNo is kept as read, without the
                        // per-slot offset.
                        for (int k = 0; k < NASlotInfoInfo.m_ModuleCount; k++)
                        {
                            TLinkInfoInfo = new TLinkInfo();
                            curOffset = CConvertFunc.BinaryToStruct<TLinkInfo>(array, offset, ref TLinkInfoInfo);
                            offset += curOffset;

                            if (!makeBaseInfo(NASlotInfoInfo, TLinkInfoInfo, pSlotModuleTreeNode, out pTLinkTreeNode))
                                return -3;

                            for (int m = 0; m < TLinkInfoInfo.m_IONum; m++)
                            {
                                IPU2IOInfoInfo = new IPU2IOInfo();
                                curOffset = CConvertFunc.BinaryToStruct<IPU2IOInfo>(array, offset, ref IPU2IOInfoInfo);
                                offset += curOffset;

                                // m is the entry's index within its parent record's I/O list and
                                // is stored as the node's position.
                                if (!makeIPU2Info(NASlotInfoInfo.m_SlotNo, IPU2IOInfoInfo, pTLinkTreeNode, (UInt16)m, out pIONode))
                                    return -4;
                            }
                        }
                    }
                }
            }

            return retInt64;
        }

        /// <summary>
        /// Creates a node of type T and adds it at the root when the parent is null, or under the
        /// parent otherwise. Every node gets a new NodeInfo as its Tag, and the make* helpers cast
        /// that Tag back to NodeInfo.
        /// </summary>
        private T connectTreeNodeInfo<T>(TreeNode pParentTreeNode) where T : CConvertNode, new()
        {
            CconfigFileReader.NodeInfo pNodeInfo = new CconfigFileReader.NodeInfo();
            T pTreeNode = default(T);
            pTreeNode = new T();

            if (pParentTreeNode == null)
            {
                m_pTreeView.Nodes.Add((TreeNode)pTreeNode);
            }
            else
            {
                ((TreeNode)pParentTreeNode).Nodes.Add((TreeNode)pTreeNode);
            }

            pTreeNode.Tag = pNodeInfo;

            return pTreeNode;
        }

        /// <summary>
        /// Copies the record's control info and codes onto the node, then looks up the product by
        /// category and model code. On a miss it reports error 6 with the model code first and the
        /// category second, both as two-digit hex (148 gives "0x94"), and returns false. On a hit
        /// it sets the module number on the node and its NodeInfo and registers the node with
        /// appendNA.
        /// </summary>
        private Boolean makeNANodeInfo(NAModuleInfo pNAModuleInfo, CConvertNode pTreeNode)
        {
            CproductInfoFileReader.SproductModule productModule;
            CconfigFileReader.NodeInfo pNodeInfo = (CconfigFileReader.NodeInfo)pTreeNode.Tag;
            pTreeNode.SystemCtlInfo = pNAModuleInfo.m_SystemCtlInfo;
            pTreeNode.RepresentativeModelCode = pNAModuleInfo.m_RepresentativeModelCode;
            pTreeNode.ModuleCategoryCode = pNAModuleInfo.m_ModuleCategoryCode;

            productModule = CproductInfoFileReader.searchProductModule(pTreeNode.ModuleCategoryCode, pTreeNode.RepresentativeModelCode);
            // A null model string in the returned product is how a failed lookup shows.
            if (productModule.szModel == null)
            {
                String[] val = new String[2];
                val[0] = String.Format("0x{0:X2}", pTreeNode.RepresentativeModelCode);
                val[1] = String.Format("0x{0:X2}", pTreeNode.ModuleCategoryCode);
                CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR_MSG, 6, val);
                return false;
            }

            pTreeNode.No = (Int32)pNAModuleInfo.m_NaNo;
            pNodeInfo.No = (Int32)pNAModuleInfo.m_NaNo;
            pTreeNode.setProductNodeInfo(productModule, pTreeNode.No);
            m_pTreeView.appendNA(pTreeNode);
            return true;
        }

        /// <summary>
        /// Fills an existing or new slot node and creates its module node. The slot's product is
        /// found by the model string its NodeInfo already holds, not by codes from the record.
        /// Failure reports error 7 and returns false with a null out node.
        /// </summary>
        private Boolean makeSlotNodeInfo(NAModuleInfo pNAModuleInfo, NASlotInfo pNASlotInfo, CConvertNode pSlotTreeNode, out CConvertNode pSlotModuleTreeNode)
        {
            CproductInfoFileReader.SproductModule productModule;
            CconfigFileReader.NodeInfo pSlotNodeInfo = (CconfigFileReader.NodeInfo)pSlotTreeNode.Tag;
            CconfigFileReader.NodeInfo pNodeInfo = null;
            CconfigFileReader.NodeInfo pLINENodeInfo = null;
            String model;
            CConvertNode pLineTreeNode = null;
            pSlotTreeNode.SystemCtlInfo = pNASlotInfo.m_SystemCtlInfo;
            model = pSlotTreeNode.NodeInfo.Model;

            productModule = CproductInfoFileReader.searchProductModule(model);
            if (productModule.szModel == null)
            {
                pSlotModuleTreeNode = null;
                CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR_MSG, 7, model);
                return false;
            }

            // For a product marked not implementable, masking with 127 keeps only the low seven
            // bits, so 0x0181 becomes 0x01 and bit 0x80 is dropped.
            if (!productModule.bImplementable)
                pSlotTreeNode.SystemCtlInfo = (UInt16)(pSlotTreeNode.SystemCtlInfo & 127);
            
            pSlotNodeInfo.No = (Int32)pNASlotInfo.m_SlotNo;
            pSlotTreeNode.No = (Int32)pNASlotInfo.m_SlotNo;
            pSlotTreeNode.setProductNodeInfo(productModule, pSlotTreeNode.No);

            // The slot's module node is always created as a remote I/O master node under the slot
            // node.
            pSlotModuleTreeNode = connectTreeNodeInfo<CConvertRemoteIOMasterNode>(pSlotTreeNode);
            pNodeInfo = (CconfigFileReader.NodeInfo)pSlotModuleTreeNode.Tag;
           
            pSlotModuleTreeNode.SystemCtlInfo = pNASlotInfo.m_SystemCtlInfo;
            pSlotModuleTreeNode.RepresentativeModelCode = pNASlotInfo.m_RepresentativeModelCode;
            pSlotModuleTreeNode.ModuleCategoryCode = pNASlotInfo.m_ModuleCategoryCode;

            productModule = CproductInfoFileReader.searchProductModule(pSlotModuleTreeNode.ModuleCategoryCode, pSlotModuleTreeNode.RepresentativeModelCode);
            // On this second lookup failure the out node has already been created and attached.
            // Error 8 lists the category first and the model code second.
            if (productModule.szModel == null)
            {
                String[] val = new String[2];
                val[0] = String.Format("0x{0:X2}", pSlotModuleTreeNode.ModuleCategoryCode);
                val[1] = String.Format("0x{0:X2}", pSlotModuleTreeNode.RepresentativeModelCode);
                CConvertMsgInfoMng.SetMsgInfo(CConvertMsgInfoMng.MSG_TYPE.ERROR_MSG, 8, val);
                return false;
            }

            // The module node's number is 0 unless the product type is TGA_CODE, in which case it
            // takes the parent module's number.
            pNodeInfo.No = 0;
            pSlotModuleTreeNode.No = 0;
            if (productModule.nType == (Int32)CproductInfoFileReader.EproductType.TGA_CODE)
            {
                pNodeInfo.No = (Int32)pNAModuleInfo.m_NaNo;
                pSlotModuleTreeNode.No = (Int32)pNAModuleInfo.m_NaNo;
            }

            pSlotModuleTreeNode.setProductNodeInfo(productModule, pSlotModuleTreeNode.No);

            //TransPUの場合、ライン名称に接尾語を付けます。
            if (pSlotTreeNode.RepresentativeModelCode == 147)
            {
                switch (pSlotNodeInfo.No)
                {
                    case 1://BaseU or 1:N
                        //InごとにLine名称変更
                        pLineTreeNode = m_pTreeView.getLineNode((Int32)pNAModuleInfo.m_NaNo, (Int32)pNASlotInfo.m_SlotNo, 0);
                        pLINENodeInfo = (CconfigFileReader.NodeInfo)pLineTreeNode.Tag;
                        // getLineNode with index 0 and then 1 fetches the two line nodes; each
                        // name is extended in place through its NodeInfo.
                        pLINENodeInfo.UserName = pLINENodeInfo.UserName + pLINENodeInfo.No.ToString();
                        //OutごとにLine名称変更
                        pLineTreeNode = m_pTreeView.getLineNode((Int32)pNAModuleInfo.m_NaNo, (Int32)pNASlotInfo.m_SlotNo, 1);
                        pLINENodeInfo = (CconfigFileReader.NodeInfo)pLineTreeNode.Tag;
                        pLINENodeInfo.UserName = pLINENodeInfo.UserName + pLINENodeInfo.No.ToString();
                        break;
                    case 2://concentartor
                        //InごとにLine名称変更
                        pLineTreeNode = m_pTreeView.getLineNode((Int32)pNAModuleInfo.m_NaNo, (Int32)pNASlotInfo.m_SlotNo, 0);
                        pLINENodeInfo = (CconfigFileReader.NodeInfo)pLineTreeNode.Tag;
                        pLINENodeInfo.UserName = pLINENodeInfo.UserName + (pLINENodeInfo.No + 2).ToString();
                        //OutごとにLine名称変更
                        pLineTreeNode = m_pTreeView.getLineNode((Int32)pNAModuleInfo.m_NaNo, (Int32)pNASlotInfo.m_SlotNo, 1);
                        pLINENodeInfo = (CconfigFileReader.NodeInfo)pLineTreeNode.Tag;
                        pLINENodeInfo.UserName = pLINENodeInfo.UserName + (pLINENodeInfo.No + 2).ToString();
                        break;
                    default:
                        break;
                }
            }

            return true;
        }

        private Boolean makeTLinkInfo(NASlotInfo pNASlotInfo, TLinkInfo pTLinkInfo, CConvertNode pNATreeNode, out CConvertNode pTLinkTreeNode)
        {
            Int32 nLINE = ((pTLinkInfo.m_TLinkNo % 64) < 32) ? 0 : 1;
            CconfigFileReader.NodeInfo pTLinkNodeInfo = null;
            CConvertNode pTreeNode = m_pTreeView.getLineNode(pNATreeNode.No, (Int32)pNASlotInfo.m_SlotNo, nLINE);
            pTLinkTreeNode = connectTreeNodeInfo<CConvertTLinkNode>(pTreeNode);
            pTLinkNodeInfo = (CconfigFileReader.NodeInfo)pTLinkTreeNode.Tag;
            
            pTLinkTreeNode.SystemCtlInfo = pTLinkInfo.m_SystemCtlInfo;
            pTLinkTreeNode.No = (Int32)pTLinkInfo.m_TLinkNo;
            pTLinkNodeInfo.No = (Int32)pTLinkInfo.m_TLinkNo;
            ((CConvertTLinkNode)pTLinkTreeNode).TLinkKind = pTLinkInfo.m_TLinkKind;
            ((CConvertTLinkNode)pTLinkTreeNode).InputWordNum = pTLinkInfo.m_InputWordNum;
            ((CConvertTLinkNode)pTLinkTreeNode).OutputWordNum = pTLinkInfo.m_OutputWordNum;

            m_pTreeView.appendTLink(pTLinkTreeNode);
            return true;
        }

        /// <summary>
        /// The parent must be a CConvertTLinkNode, because its TLinkKind is read through a cast.
        /// Only for REMOT_IO_MASTER is the I/O number shifted into the slot's 64-number block; for
        /// example, IONo 2 in slot 2 becomes 66. The record is a copy, so the shift does not touch
        /// the caller's struct. Always returns true.
        /// </summary>
        private Boolean makeIOInfo(UInt16 SlotNo, IOInfo pIOInfo, CConvertNode pTLinkTreeNode, out CConvertNode pIOTreeNode)
        {
            CconfigFileReader.NodeInfo pIONodeInfo = null;
            pIOTreeNode = connectTreeNodeInfo<CConvertIONode>(pTLinkTreeNode);
            pIONodeInfo = (CconfigFileReader.NodeInfo)pIOTreeNode.Tag;
            
            pIOTreeNode.SystemCtlInfo = pIOInfo.m_SystemCtlInfo;
            UInt16 kind = ((CConvertTLinkNode)pTLinkTreeNode).TLinkKind;
            switch (kind)
            {
                case (UInt16)CSysdefInfoFileReader.TLinkKind.REMOT_IO_MASTER:
                                    pIOInfo.m_IONo = (UInt16)(pIOInfo.m_IONo + ((SlotNo - 1) * 64));
                    break;
                default:
                    break;
            }
            pIOTreeNode.No = (Int32)pIOInfo.m_IONo;
            pIONodeInfo.No = (Int32)pIOInfo.m_IONo;
            pIOTreeNode.SystemCtlInfo = pIOInfo.m_SystemCtlInfo;
            
            ((CConvertIONode)pIOTreeNode).IPUKind = pIOInfo.m_IPUKind;
            ((CConvertIONode)pIOTreeNode).InputWordNum = pIOInfo.m_InputWordNum;
            ((CConvertIONode)pIOTreeNode).OutputWordNum = pIOInfo.m_OutputWordNum;

            return true;
        }

        /// <summary>
        /// Works like makeTLinkInfo, but attaches the node directly under the node it is given (the
        /// slot's module node, when called from Parse). It does no line lookup and no renumbering,
        /// resets IPU2Kind to 0, and does not call appendTLink.
        /// </summary>
        private Boolean makeBaseInfo(NASlotInfo pNASlotInfo, TLinkInfo pTLinkInfo, CConvertNode pNATreeNode, out CConvertNode pTLinkTreeNode)
        {
            CconfigFileReader.NodeInfo pTLinkNodeInfo = null;

            pTLinkTreeNode = connectTreeNodeInfo<CConvertTLinkNode>(pNATreeNode);

            pTLinkNodeInfo = (CconfigFileReader.NodeInfo)pTLinkTreeNode.Tag;

            pTLinkTreeNode.SystemCtlInfo = pTLinkInfo.m_SystemCtlInfo;
            pTLinkTreeNode.No = (Int32)pTLinkInfo.m_TLinkNo;
            pTLinkNodeInfo.No = (Int32)pTLinkInfo.m_TLinkNo;

            ((CConvertTLinkNode)pTLinkTreeNode).TLinkKind = pTLinkInfo.m_TLinkKind;
            ((CConvertTLinkNode)pTLinkTreeNode).InputWordNum = pTLinkInfo.m_InputWordNum;
            ((CConvertTLinkNode)pTLinkTreeNode).OutputWordNum = pTLinkInfo.m_OutputWordNum;

            ((CConvertTLinkNode)pTLinkTreeNode).IPU2Kind = 0;

            return true;
        }

        /// <summary>
        /// A record with kind 0 creates no node and leaves the out node null, yet still returns
        /// true, because Parse has already consumed its bytes. Position keeps the index from the
        /// record list, so gaps can appear: with entries 0, 1 and 2 where entry 1 has kind 0, nodes
        /// are made at positions 0 and 2.
        /// </summary>
        private Boolean makeIPU2Info(UInt16 SlotNo, IPU2IOInfo pIPU2Info, CConvertNode pTLinkTreeNode, UInt16 possition, out CConvertNode pIPU2TreeNode)
        {
            CconfigFileReader.NodeInfo pIPU2NodeInfo = null;
            pIPU2TreeNode = null;
            if (pIPU2Info.m_IPU2Kind != 0)
            {
                pIPU2TreeNode = connectTreeNodeInfo<CConvertIPU2IONode>(pTLinkTreeNode);

                pIPU2NodeInfo = (CconfigFileReader.NodeInfo)pIPU2TreeNode.Tag;

                pIPU2TreeNode.SystemCtlInfo = pIPU2Info.m_SystemCtlInfo;
                pIPU2TreeNode.No = (Int32)pIPU2Info.m_IONo;
                pIPU2NodeInfo.No = (Int32)pIPU2Info.m_IONo;

                ((CConvertIPU2IONode)pIPU2TreeNode).Possition = possition;
                ((CConvertIPU2IONode)pIPU2TreeNode).IPU2Kind = pIPU2Info.m_IPU2Kind;
                ((CConvertIPU2IONode)pIPU2TreeNode).InputWordNum = pIPU2Info.m_InputWordNum;
                ((CConvertIPU2IONode)pIPU2TreeNode).OutputWordNum = pIPU2Info.m_OutputWordNum;
            }
            // No failure path exists here, so Parse's -4 check never triggers for this branch.
            return true;
        }
    }
}
