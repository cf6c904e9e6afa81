/*
 * Reads a binary definition file for one remote I/O master module and copies its action settings
 * onto the matching node of the conversion tree. Parse loads the whole file and reads a fixed
 * header that gives the NA number and slot used to look up the node. It then branches on the
 * module model byte: 149, 154 and 153 each read their own sequence of explicit-layout structs back
 * to back from one running byte cursor. Each branch hands the decoded structs to one make method,
 * which casts the node to CConvertRemoteIOMasterNode and overwrites its fields and block lists.
 * The nested structs mirror the file layout byte for byte, so their FieldOffset values and sizes
 * must match the file format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using System.Threading;
using System.Text;
using System.IO;
using System.Collections;

namespace ConfigConvert.Expert
{
    /// <summary>
    /// Marked unsafe because Parse and makeFLnetActInfo take the address of the first element
    /// inside the buffer-like nested structs and pass raw pointers on.
    /// </summary>
    public unsafe class CSysdef7CBinaryConvert : CSysdefBinaryConvert
    {
        /// <summary>
        /// Count passed to changeWordBitArray with each individual-configuration pointer; 2 * 2
        /// evaluates to 4, and all three module branches reuse this same value.
        /// </summary>
        private const int peIndividualConfDefSize = 2 * 2;

        /// <summary>
        /// Sets four inherited fields to fixed values for this definition type: number 124, count
        /// 4, and both flags true.
        /// </summary>
        public CSysdef7CBinaryConvert()
        {
            m_SysDefNo = 124;
            m_SysDefCnt = 4;
            m_ResourceFolderFlg = true;
            m_NoFile = true;
        }

        /// <summary>
        /// Uses Size, not position, as the read cursor: each BinaryToStruct call reads at offset
        /// Size and its return value is added to Size, so every struct starts where the previous
        /// one ended. The method returns position, which no step changes, so it returns 0 for every
        /// module model.
        /// </summary>
        protected override long Parse(string SysDefFilePath)
        {
            long position = 0;
            int Size = 0;
            CConvertNode ParamNode = null;
            NARIOMastreModuleHeader moduleHeader;
           
            //------------------ここからファイル内にデータを格納する
            byte[] byteData = File.ReadAllBytes(SysDefFilePath);

            // The header is always read first at offset 0, because its NA number, slot and model
            // byte decide which node is updated and how the rest of the file is laid out.
            moduleHeader = new NARIOMastreModuleHeader();
            Size += CConvertFunc.BinaryToStruct<NARIOMastreModuleHeader>(byteData, Size, ref moduleHeader);
            // The node is looked up before the switch so that all three branches update the same
            // tree entry. If the lookup yields null, the first cast-and-assign in the make method
            // throws NullReferenceException.
            ParamNode = m_pTreeView.getRemoteIOMasterNode((int)moduleHeader.m_NANo, (int)moduleHeader.m_SlotNo);
            // A model byte other than 149, 154 or 153 matches no case, so nothing after the header
            // is read and the node keeps its previous values.
            switch (moduleHeader.m_ModuleModel)
            {
                //PE
                case 149:
                    // The PE section is a single 114-byte struct directly after the header, with
                    // no variable-length block arrays.
                    PEActInfo peActStruct;
                    peActStruct = new PEActInfo();
                    Size += CConvertFunc.BinaryToStruct<PEActInfo>(byteData, Size, ref peActStruct);
                    // peActStruct is a local, so its fields can be addressed without fixed.
                    // FixedElementField is the first UInt16 of the 8-byte configuration block at
                    // offset 78, so its address points at the start of the whole block.
                    BitArray pePEconfDefBit = CConvertFunc.changeWordBitArray(&peActStruct.m_IndividualConfDef.FixedElementField, peIndividualConfDefSize);
                    // Only the area offsets and sizes, the configuration bits and the node number
                    // reach the tree. The update modes, cycles and broadcast counts in PEActInfo
                    // are not copied.
                    makePEActInfo(peActStruct, ParamNode, pePEconfDefBit);

                    break;


                //FLNET
                case 154:
                    // The FLNET section has five parts in a fixed order: the action area, a
                    // send-block array, a reception header, a reception-block array and action
                    // area 2. Each array length comes from a count read earlier, so the parts
                    // cannot be read in any other order.
                    FLNetActInfo flnetActStruct;
                    BroadcastTransmissionDataBlockActDef[] flnetBroadcastTransmissionDataBlockActDef;
                    BroadcastReceptionDataBlockActHeader flnetBroadcastReceptionDataBlockActHeader;
                    BroadcastReceptionDataBlockActDef[] flnetBroadcastReceptionDataBlockActDef;
                    FLNetActInfo2 flnetActStruct2;

                    // FLNET　アクション定義エリア
                    flnetActStruct = new FLNetActInfo();
                    // FLNetActInfo spans 40 bytes (last field at offset 38 plus 2). Its
                    // m_SendBlockCount sets how many send definitions follow.
                    Size += CConvertFunc.BinaryToStruct<FLNetActInfo>(byteData, Size, ref flnetActStruct);
                    // FLNET　ブロードキャスト送信データブロックアクション定義 
                    flnetBroadcastTransmissionDataBlockActDef = new BroadcastTransmissionDataBlockActDef[flnetActStruct.m_SendBlockCount];
                    // Each send definition is 8 bytes, so a count of 3 takes 24 bytes. A count of
                    // 0 gives an empty array and leaves the cursor where it was, so the reception
                    // header follows the action area directly.
                    for (int cnt = 0; cnt < flnetActStruct.m_SendBlockCount; cnt++)
                    {
                        Size += CConvertFunc.BinaryToStruct<BroadcastTransmissionDataBlockActDef>(byteData, Size, ref flnetBroadcastTransmissionDataBlockActDef[cnt]);
                    }
                    // FLNET　ブロードキャスト受信データブロックアクション ヘッダブロック
                    flnetBroadcastReceptionDataBlockActHeader = new BroadcastReceptionDataBlockActHeader();
                    Size += CConvertFunc.BinaryToStruct<BroadcastReceptionDataBlockActHeader>(byteData, Size, ref flnetBroadcastReceptionDataBlockActHeader);
                    // FLNET　ブロードキャスト受信データブロックアクション データブロック
                    flnetBroadcastReceptionDataBlockActDef = new BroadcastReceptionDataBlockActDef[flnetBroadcastReceptionDataBlockActHeader.m_SendBlockCount];
                    // The number of reception definitions comes from the reception header's
                    // m_SendBlockCount, not from FLNetActInfo. Each one is 12 bytes. With 2 send
                    // and 3 reception blocks, the section spans 40 + 2×8 + 6 + 3×12 + 106 = 204
                    // bytes after the header.
                    for (int cnt = 0; cnt < flnetBroadcastReceptionDataBlockActHeader.m_SendBlockCount; cnt++)
                    {
                        Size += CConvertFunc.BinaryToStruct<BroadcastReceptionDataBlockActDef>(byteData, Size, ref flnetBroadcastReceptionDataBlockActDef[cnt]);
                    }
                    // FLNET　アクション定義エリア2
                    flnetActStruct2 = new FLNetActInfo2();
                    // Action area 2 is read last because its position depends on both block counts
                    // before it.
                    Size += CConvertFunc.BinaryToStruct<FLNetActInfo2>(byteData, Size, ref flnetActStruct2);
                    // The configuration block in FLNetActInfo2 is 32 bytes at offset 0, but the
                    // same constant used for PE's 8-byte block is passed here.
                    BitArray flnetPEconfDefBit = CConvertFunc.changeWordBitArray(&flnetActStruct2.m_IndividualConfDef.FixedElementField, peIndividualConfDefSize);
                    // Sends every decoded part to makeFLnetActInfo, which replaces the node's send
                    // and receive lists with new ones built from the two arrays.
                    makeFLnetActInfo(flnetActStruct, ParamNode, flnetPEconfDefBit, flnetBroadcastTransmissionDataBlockActDef, flnetBroadcastReceptionDataBlockActHeader, flnetBroadcastReceptionDataBlockActDef, flnetActStruct2);

                    break;


                //DPCS 
                case 153:
                    // DPCS uses the same five-part order as FLNET. Only the first and last structs
                    // differ: DPCSActInfo is 8 bytes and DPCSActInfo2 is 38 bytes, while the block
                    // definitions and reception header reuse the FLNET types.
                    DPCSActInfo dpcsActStruct;
                    BroadcastTransmissionDataBlockActDef[] dpcsBroadcastTransmissionDataBlockActDef;
                    BroadcastReceptionDataBlockActHeader dpcsBroadcastReceptionDataBlockActHeader;
                    BroadcastReceptionDataBlockActDef[] dpcsBroadcastReceptionDataBlockActDef;
                    DPCSActInfo2 dpcsActStruct2;

                    // DPCS　アクション定義エリア
                    dpcsActStruct = new DPCSActInfo();
                    // DPCSActInfo holds only the common-area count and the three broadcast fields.
                    // Its m_SendBlockCount sets the length of the send array read next.
                    Size += CConvertFunc.BinaryToStruct<DPCSActInfo>(byteData, Size, ref dpcsActStruct);
                    // DPCS　ブロードキャスト送信データブロックアクション定義 
                    dpcsBroadcastTransmissionDataBlockActDef = new BroadcastTransmissionDataBlockActDef[dpcsActStruct.m_SendBlockCount];
                    for (int cnt = 0; cnt < dpcsActStruct.m_SendBlockCount; cnt++)
                    {
                        Size += CConvertFunc.BinaryToStruct<BroadcastTransmissionDataBlockActDef>(byteData, Size, ref dpcsBroadcastTransmissionDataBlockActDef[cnt]);
                    }
                    // DPCS　ブロードキャスト受信データブロックアクション ヘッダブロック
                    dpcsBroadcastReceptionDataBlockActHeader = new BroadcastReceptionDataBlockActHeader();
                    Size += CConvertFunc.BinaryToStruct<BroadcastReceptionDataBlockActHeader>(byteData, Size, ref dpcsBroadcastReceptionDataBlockActHeader);
                    // DPCS　ブロードキャスト受信データブロックアクション データブロック
                    dpcsBroadcastReceptionDataBlockActDef = new BroadcastReceptionDataBlockActDef[dpcsBroadcastReceptionDataBlockActHeader.m_SendBlockCount];
                    // As in the FLNET branch, the reception block count comes from the reception
                    // header rather than from the first action struct.
                    for (int cnt = 0; cnt < dpcsBroadcastReceptionDataBlockActHeader.m_SendBlockCount; cnt++)
                    {
                        Size += CConvertFunc.BinaryToStruct<BroadcastReceptionDataBlockActDef>(byteData, Size, ref dpcsBroadcastReceptionDataBlockActDef[cnt]);
                    }
                    // DPCS　アクション定義エリア2
                    dpcsActStruct2 = new DPCSActInfo2();
                    Size += CConvertFunc.BinaryToStruct<DPCSActInfo2>(byteData, Size, ref dpcsActStruct2);
                    // Same pointer technique as PE, applied to the 32-byte block at the start of
                    // DPCSActInfo2.
                    BitArray dpcsPEconfDefBit = CConvertFunc.changeWordBitArray(&dpcsActStruct2.m_IndividualConfDef.FixedElementField, peIndividualConfDefSize);
                    makeDPCSActInfo(dpcsActStruct, ParamNode, dpcsPEconfDefBit, dpcsBroadcastTransmissionDataBlockActDef, dpcsBroadcastReceptionDataBlockActHeader, dpcsBroadcastReceptionDataBlockActDef, dpcsActStruct2);

                    break;
            }

            // position still holds the value it had at the start of the method.
            return position;
        }

        /// <summary>
        /// Converts PE area offsets and sizes from file units into block numbers and block counts
        /// by integer division by 8, following the existing note on the 16-bit NARIO data size. For
        /// example, an offset of 64 becomes block 8, and a size of 20 becomes 2 because the
        /// remainder is dropped. The node is cast on every line, so a node of another type throws
        /// InvalidCastException on the first assignment, before any field changes. The byte node
        /// number widens to UInt16.
        /// </summary>
        private bool makePEActInfo(PEActInfo pPEActInfo, CConvertNode pLBTreeNode, BitArray ConfDefBitList)
        {
            //通信アクションデータ作成
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_HighSpeed1AreaBlockNo = pPEActInfo.m_HighSpeed1Offset / 8; //NARIOデータサイズ:16ビットのため/8
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_HighSpeed1SendBlockCount = pPEActInfo.m_HighSpeed1Size / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_HighSpeed2AreaBlockNo = pPEActInfo.m_HighSpeed2Offset / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_HighSpeed2SendBlockCount = pPEActInfo.m_HighSpeed2Size / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_LowSpeed1AreaBlockNo = pPEActInfo.m_LowSpeed1Offset / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_LowSpeed1SendBlockCount = pPEActInfo.m_LowSpeed1Size / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_LowSpeed2AreaBlockNo = pPEActInfo.m_LowSpeed2Offset / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_LowSpeed2SendBlockCount = pPEActInfo.m_LowSpeed2Size / 8;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_IndividualConfDef = ConfDefBitList;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).NodeNo = (UInt16)pPEActInfo.m_NodeNo;

            // Returns true on every path; errors surface only as exceptions from the casts.
            return true;
        }
        /// <summary>
        /// Unlike PE, FLNET area offsets and sizes are copied without division by 8. The send and
        /// receive lists are replaced by new lists rather than appended to, so parsing the same
        /// module twice leaves one set of entries, not two. The reception header argument is
        /// accepted but not read here.
        /// </summary>
        private bool makeFLnetActInfo(FLNetActInfo pFLNetActInfo, CConvertNode pLBTreeNode,
            BitArray ConfDefBitList, BroadcastTransmissionDataBlockActDef[] pBroadcastTransmissionDataBlockActDef,
            BroadcastReceptionDataBlockActHeader pBroadcastReceptionDataBlockActHeader, BroadcastReceptionDataBlockActDef[] pBroadcastReceptionDataBlockActDef,
            FLNetActInfo2 pFLNetActInfo2)
        {
            // Sized to match the 10-byte NodeNameStruct, so the copy below reads exactly the name
            // field and nothing past it.
            byte[] stringByte = new byte[10];

            //通信アクションデータ作成
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_IndividualConfDef = ConfDefBitList;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_Area1BlockNo = (int)pFLNetActInfo.m_Area1Offset;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_Area1SendBlockCount = (int)pFLNetActInfo.m_Area1Size;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_Area2BlockNo = (int)pFLNetActInfo.m_Area2Offset;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_Area2SendBlockCount = (int)pFLNetActInfo.m_Area2Size;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).NodeNo = (UInt16)pFLNetActInfo2.m_NodeNo;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).OperatingCondition = (UInt16)pFLNetActInfo2.m_OperatingCondition;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).FLnetVersion = (UInt16)pFLNetActInfo2.m_FLnetVersion;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).ParamFlag = (UInt16)pFLNetActInfo2.m_ParamFlag;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).IPAddress = pFLNetActInfo2.m_IPAddress;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).SubnetMask = pFLNetActInfo2.m_SubnetMask;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).TokenMonitoringTime = pFLNetActInfo2.m_TokenMonitoringTime;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).MinFrameInterval = pFLNetActInfo2.m_MinFrameInterval;
            // pFLNetActInfo2 is a value parameter, which C# treats as a fixed variable, so taking
            // the address of its nested field needs no fixed statement.
            byte* nodeNamePtr = &(pFLNetActInfo2.m_NodeName.FixedElementField);
            // Copies all 10 name bytes, including any zero padding, into the managed array before
            // decoding.
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)(nodeNamePtr), stringByte, 0, stringByte.Length);
            // The decoding depends on the current thread's UI culture: only the exact string
            // "ja-JP" selects Shift_JIS; any other culture uses ASCII, which turns bytes above
            // 0x7F into '?'. TrimEnd removes only trailing NUL padding, so a 4-byte name followed
            // by six zero bytes yields a 4-character string, while zeros in the middle of the name
            // are kept.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
            {
                ((CConvertRemoteIOMasterNode)pLBTreeNode).NodeName = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(stringByte).TrimEnd('\0');
            }
            else
            {
                ((CConvertRemoteIOMasterNode)pLBTreeNode).NodeName = System.Text.Encoding.ASCII.GetString(stringByte).TrimEnd('\0');
            }

            ((CConvertRemoteIOMasterNode)pLBTreeNode).SendBlockDefList = new List<CConvertRemoteIOMasterNode.SendBlockDef>();
            {
                // One SendBlockDef per array element in file order. BlockNo, TransmissionCycle and
                // DataSize are copied, and the reserved m_Rsv word is dropped.
                for (int cntchg = 0; cntchg < pBroadcastTransmissionDataBlockActDef.Length; cntchg++)
                {
                    CConvertRemoteIOMasterNode.SendBlockDef sendBlockDef = new CConvertRemoteIOMasterNode.SendBlockDef();
                    sendBlockDef.BlockNo = pBroadcastTransmissionDataBlockActDef[cntchg].m_BlockNo;
                    sendBlockDef.TransmissionCycle = pBroadcastTransmissionDataBlockActDef[cntchg].m_TransmissionCycle;
                    sendBlockDef.DataSize = pBroadcastTransmissionDataBlockActDef[cntchg].m_DataSize;
                    ((CConvertRemoteIOMasterNode)pLBTreeNode).SendBlockDefList.Add(sendBlockDef);
                }
            }

            ((CConvertRemoteIOMasterNode)pLBTreeNode).ReceiveBlockDefList = new List<CConvertRemoteIOMasterNode.ReceiveBlockDef>();
            {
                // One ReceiveBlockDef per element in file order. The source node and block, the
                // data offset and the size are copied, and m_Rsv is dropped. An empty array leaves
                // an empty but non-null list.
                for (int cntchg = 0; cntchg < pBroadcastReceptionDataBlockActDef.Length; cntchg++)
                {
                    CConvertRemoteIOMasterNode.ReceiveBlockDef receiveBlockDef = new CConvertRemoteIOMasterNode.ReceiveBlockDef();
                    receiveBlockDef.BlockNo = pBroadcastReceptionDataBlockActDef[cntchg].m_BlockNo;
                    receiveBlockDef.SourceNo = pBroadcastReceptionDataBlockActDef[cntchg].m_SourceNo;
                    receiveBlockDef.SourceBlockNo = pBroadcastReceptionDataBlockActDef[cntchg].m_SourceBlockNo;
                    receiveBlockDef.DataOffset = pBroadcastReceptionDataBlockActDef[cntchg].m_DataOffset;
                    receiveBlockDef.DataSize = pBroadcastReceptionDataBlockActDef[cntchg].m_DataSize;
                    ((CConvertRemoteIOMasterNode)pLBTreeNode).ReceiveBlockDefList.Add(receiveBlockDef);
                }
            }


            return true;
        }

        /// <summary>
        /// Fills a subset of what the FLNET method sets: configuration bits, node number, operating
        /// condition and the two block lists. Area, address, version and name fields on the node
        /// are not touched, so any earlier values stay. The reception header argument is not read.
        /// </summary>
        private bool makeDPCSActInfo(DPCSActInfo pDPCSActInfo, CConvertNode pLBTreeNode,
            BitArray ConfDefBitList, BroadcastTransmissionDataBlockActDef[] pBroadcastTransmissionDataBlockActDef,
            BroadcastReceptionDataBlockActHeader pBroadcastReceptionDataBlockActHeader, BroadcastReceptionDataBlockActDef[] pBroadcastReceptionDataBlockActDef,
            DPCSActInfo2 pDPCSActInfo2)
        {

            //通信アクションデータ作成
            ((CConvertRemoteIOMasterNode)pLBTreeNode).m_IndividualConfDef = ConfDefBitList;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).NodeNo = (UInt16)pDPCSActInfo2.m_NodeNo;
            ((CConvertRemoteIOMasterNode)pLBTreeNode).OperatingCondition = (UInt16)pDPCSActInfo2.m_OperatingCondition;

            ((CConvertRemoteIOMasterNode)pLBTreeNode).SendBlockDefList = new List<CConvertRemoteIOMasterNode.SendBlockDef>();
            {
                // Builds the send list the same way as the FLNET method, copying the same three
                // fields per block and replacing any previous list.
                for (int cntchg = 0; cntchg < pBroadcastTransmissionDataBlockActDef.Length; cntchg++)
                {
                    CConvertRemoteIOMasterNode.SendBlockDef sendBlockDef = new CConvertRemoteIOMasterNode.SendBlockDef();
                    sendBlockDef.BlockNo = pBroadcastTransmissionDataBlockActDef[cntchg].m_BlockNo;
                    sendBlockDef.TransmissionCycle = pBroadcastTransmissionDataBlockActDef[cntchg].m_TransmissionCycle;
                    sendBlockDef.DataSize = pBroadcastTransmissionDataBlockActDef[cntchg].m_DataSize;
                    ((CConvertRemoteIOMasterNode)pLBTreeNode).SendBlockDefList.Add(sendBlockDef);
                }
            }

            ((CConvertRemoteIOMasterNode)pLBTreeNode).ReceiveBlockDefList = new List<CConvertRemoteIOMasterNode.ReceiveBlockDef>();
            {
                // Builds the receive list the same way as the FLNET method, one entry per file
                // definition in order.
                for (int cntchg = 0; cntchg < pBroadcastReceptionDataBlockActDef.Length; cntchg++)
                {
                    CConvertRemoteIOMasterNode.ReceiveBlockDef receiveBlockDef = new CConvertRemoteIOMasterNode.ReceiveBlockDef();
                    receiveBlockDef.BlockNo = pBroadcastReceptionDataBlockActDef[cntchg].m_BlockNo;
                    receiveBlockDef.SourceNo = pBroadcastReceptionDataBlockActDef[cntchg].m_SourceNo;
                    receiveBlockDef.SourceBlockNo = pBroadcastReceptionDataBlockActDef[cntchg].m_SourceBlockNo;
                    receiveBlockDef.DataOffset = pBroadcastReceptionDataBlockActDef[cntchg].m_DataOffset;
                    receiveBlockDef.DataSize = pBroadcastReceptionDataBlockActDef[cntchg].m_DataSize;
                    ((CConvertRemoteIOMasterNode)pLBTreeNode).ReceiveBlockDefList.Add(receiveBlockDef);
                }
            }


            return true;
        }

        #region 構造体
        #region NARIOマスタモジュールの構造体
        /// <summary>
        /// The 16-byte header at the start of every file. Parse reads only m_NANo and m_SlotNo to
        /// find the node, and m_ModuleModel to choose the branch. The single-byte fields at offsets
        /// 10, 11, 14 and 15 pack two per word.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NARIOMastreModuleHeader
        {
            [FieldOffset(0)]
            internal UInt16 m_SysDefNo;
            [FieldOffset(2)]
            internal UInt16 m_AllSize;
            [FieldOffset(4)]
            internal UInt32 m_Rivision;
            [FieldOffset(8)]
            internal UInt16 m_NANo;
            [FieldOffset(10)]
            internal byte m_RasNo;
            [FieldOffset(11)]
            internal byte m_SlotNo;
            [FieldOffset(12)]
            internal UInt16 m_UniqeActDefSize;
            [FieldOffset(14)]
            internal byte m_ModuleType;
            [FieldOffset(15)]
            internal byte m_ModuleModel;
        }
        #endregion

        #region PE通信アクションデータの構造体
        //Size 114
        [StructLayout(LayoutKind.Explicit, Size = 114)]
        internal struct PEActInfo
        {
            /// <summary>
            /// Four area groups follow, each 16 bytes: six UInt16 fields and a 4-byte reserved
            /// word, starting at offsets 2, 18, 34 and 50.
            /// </summary>
            [FieldOffset(0)]
            internal UInt16 m_CommonAreaCount;
            //高速アリア1
            [FieldOffset(2)]
            internal UInt16 m_HighSpeed1AreaAllSize;
            [FieldOffset(4)]
            internal UInt16 m_HighSpeed1AreaSplitSize;
            [FieldOffset(6)]
            internal UInt16 m_HighSpeed1AreaUpdateMode;
            [FieldOffset(8)]
            internal UInt16 m_HighSpeed1UpdateCycle;
            [FieldOffset(10)]
            internal UInt16 m_HighSpeed1Offset;
            [FieldOffset(12)]
            internal UInt16 m_HighSpeed1Size;
            [FieldOffset(14)]
            internal UInt32 m_Rsv1;
            //高速アリア2
            [FieldOffset(18)]
            internal UInt16 m_HighSpeed2AreaAllSize;
            [FieldOffset(20)]
            internal UInt16 m_HighSpeed2AreaSplitSize;
            [FieldOffset(22)]
            internal UInt16 m_HighSpeed2AreaUpdateMode;
            [FieldOffset(24)]
            internal UInt16 m_HighSpeed2UpdateCycle;
            [FieldOffset(26)]
            internal UInt16 m_HighSpeed2Offset; 
            [FieldOffset(28)]
            internal UInt16 m_HighSpeed2Size;
            [FieldOffset(30)]
            internal UInt32 m_Rsv2;
            //低速アリア1
            [FieldOffset(34)]
            internal UInt16 m_LowSpeed1AreaAllSize;
            [FieldOffset(36)]
            internal UInt16 m_LowSpeed1AreaSplitSize;
            [FieldOffset(38)]
            internal UInt16 m_LowSpeed1AreaUpdateMode;
            [FieldOffset(40)]
            internal UInt16 m_LowSpeed1UpdateCycle;
            [FieldOffset(42)]
            internal UInt16 m_LowSpeed1Offset;
            [FieldOffset(44)]
            internal UInt16 m_LowSpeed1Size;
            [FieldOffset(46)]
            internal UInt32 m_Rsv3;
            //低速アリア2
            [FieldOffset(50)]
            internal UInt16 m_LowSpeed2AreaAllSize;
            [FieldOffset(52)]
            internal UInt16 m_LowSpeed2AreaSplitSize;
            [FieldOffset(54)]
            internal UInt16 m_LowSpeed2AreaUpdateMode;
            [FieldOffset(56)]
            internal UInt16 m_LowSpeed2UpdateCycle;
            [FieldOffset(58)]
            internal UInt16 m_LowSpeed2Offset;
            [FieldOffset(60)]
            internal UInt16 m_LowSpeed2Size;
            [FieldOffset(62)]
            internal UInt32 m_Rsv4;
            //ブロードキャストデータアリア
            [FieldOffset(66)]
            internal UInt16 m_BroadcastMaxSendCount;
            [FieldOffset(68)]
            internal UInt16 m_SendBlockSize;
            [FieldOffset(70)]
            internal UInt16 m_SendBlockCount;
            [FieldOffset(72)]
            internal UInt16 m_m_BroadcastMaxReceiveCount;
            [FieldOffset(74)]
            internal UInt16 m_ReceiveBlockSize;
            [FieldOffset(76)]
            internal UInt16 m_ReceiveBlockCount;
            /// <summary>
            /// The 8-byte configuration block from offset 78 to 86. Parse passes its address to
            /// changeWordBitArray, which turns it into the node's m_IndividualConfDef.
            /// </summary>
            [FieldOffset(78)]
            internal unsafe IndividualConfDefStruct m_IndividualConfDef;
            [FieldOffset(86)]
            internal UInt32 m_Rsv5;
            [FieldOffset(90)]
            internal UInt32 m_Rsv6;
            [FieldOffset(94)]
            internal UInt32 m_Rsv7;
            [FieldOffset(98)]
            internal UInt32 m_Rsv8;
            [FieldOffset(102)]
            internal UInt32 m_Rsv9;
            [FieldOffset(106)]
            internal UInt32 m_Rsv10;
            /// <summary>
            /// The four single bytes at offsets 110 to 113 bring the struct to its declared 114
            /// bytes. Only m_NodeNo is used by makePEActInfo.
            /// </summary>
            [FieldOffset(110)]
            internal byte m_NodeNo;
            [FieldOffset(111)]
            internal byte m_OperatingConditionSetting;
            [FieldOffset(112)]
            internal byte m_LModelCodeDefinition;
            [FieldOffset(113)]
            internal byte m_SModelCodeDefinition;

            /// <summary>
            /// Stands in for a raw 8-byte buffer: Size = 8 reserves the whole block while declaring
            /// only its first UInt16, whose address the code uses as the start of the buffer.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 8)]
            [System.Runtime.CompilerServices.UnsafeValueType]
            public unsafe struct IndividualConfDefStruct
            {
                public UInt16 FixedElementField;
            };
        }
        #endregion


        #region FLNET通信アクションデータの構造体
        /// <summary>
        /// Without an explicit Size, the struct's size is set by its last field, a UInt16 at offset
        /// 38, giving 40 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct FLNetActInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_CommonAreaCount;
            //アリア1
            [FieldOffset(2)]
            internal UInt16 m_Area1AllSize;
            [FieldOffset(4)]
            internal UInt16 m_Area1SplitSize;
            [FieldOffset(6)]
            internal UInt16 m_Area1UpdateMode;
            [FieldOffset(8)]
            internal UInt16 m_Area1UpdateCycle;
            [FieldOffset(10)]
            internal UInt16 m_Area1Offset;
            [FieldOffset(12)]
            internal UInt16 m_Area1Size;
            [FieldOffset(14)]
            internal UInt32 m_Rsv1;

            //アリア2
            [FieldOffset(18)]
            internal UInt16 m_Area2AllSize;
            [FieldOffset(20)]
            internal UInt16 m_Area2SplitSize;
            [FieldOffset(22)]
            internal UInt16 m_Area2UpdateMode;
            [FieldOffset(24)]
            internal UInt16 m_Area2UpdateCycle;
            [FieldOffset(26)]
            internal UInt16 m_Area2Offset;
            [FieldOffset(28)]
            internal UInt16 m_Area2Size;
            [FieldOffset(30)]
            internal UInt32 m_Rsv2;
            
        	//ブロードキャストデータエリア		
            [FieldOffset(34)]
            internal UInt16 m_BroadcastMaxSendCount ;
            [FieldOffset(36)]
            internal UInt16  m_SendBlockSize ;
            /// <summary>
            /// Read by Parse as the length of the send-block array that follows this struct in the
            /// file.
            /// </summary>
            [FieldOffset(38)]
            internal UInt16  m_SendBlockCount ;
        }
        #endregion
        
        #region FLNET通信アクションデータ ブロードキャスト送信データブロックアクション定義
        /// <summary>
        /// One 8-byte send-block record, shared by the FLNET and DPCS branches. The last word is
        /// reserved and not copied to the node.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct BroadcastTransmissionDataBlockActDef
        {
		    [FieldOffset(0)]
		    internal UInt16 m_BlockNo ;
		    [FieldOffset(2)]
		    internal UInt16 m_TransmissionCycle ;
		    [FieldOffset(4)]
		    internal UInt16 m_DataSize ;
		    [FieldOffset(6)]
		    internal UInt16 m_Rsv ;
        };

        #endregion
				
        #region FLNET通信アクションデータ ブロードキャスト受信データブロックアクション定義
        /// <summary>
        /// One 12-byte reception-block record, shared by both broadcast branches. m_DataSize comes
        /// before m_DataOffset in the file, although the make methods assign them in the opposite
        /// order.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct BroadcastReceptionDataBlockActDef
        {
		    [FieldOffset(0)]
            internal UInt16 m_BlockNo ;
		    [FieldOffset(2)]
            internal UInt16 m_SourceNo ;
		    [FieldOffset(4)]
            internal UInt16 m_SourceBlockNo;
		    [FieldOffset(6)]
            internal UInt16 m_DataSize ;
		    [FieldOffset(8)]
            internal UInt16 m_DataOffset ;
		    [FieldOffset(10)]
            internal UInt16 m_Rsv ;
	    };	
        #endregion
        
        #region FLNET通信アクションデータ ブロードキャスト受信データブロックアクション ヘッダブロック
        /// <summary>
        /// A 6-byte header that sits between the two block arrays. Its m_SendBlockCount, despite
        /// the name, gives the number of reception records that follow.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct BroadcastReceptionDataBlockActHeader
        {
		    [FieldOffset(0)]
		    internal UInt16 m_BroadcastMaxSendCount;
		    [FieldOffset(2)]
		    internal UInt16 m_SendBlockSize ;
		    /// <summary>
		    /// Parse reads this value as the length of the reception-block array.
		    /// </summary>
		    [FieldOffset(4)]
            internal UInt16 m_SendBlockCount;
	    };
        #endregion
        
        #region FLNET通信アクションデータ アクション定義エリア2
        //Size 106
        [StructLayout(LayoutKind.Explicit, Size = 106)]
        internal struct FLNetActInfo2
        {
            /// <summary>
            /// The 32-byte configuration block occupies offsets 0 to 31, so the node fields start
            /// at 32.
            /// </summary>
            [FieldOffset(0)]
            internal unsafe IndividualConfDefStruct m_IndividualConfDef;
            [FieldOffset(32)]
            internal byte m_NodeNo;
            [FieldOffset(33)]
            internal byte m_FLnetVersion;
            [FieldOffset(34)]
            internal byte m_ParamFlag;
            [FieldOffset(35)]
            internal byte m_OperatingCondition;
            [FieldOffset(36)]
            internal UInt32 m_IPAddress;
            [FieldOffset(40)]
            internal UInt32 m_SubnetMask;
            [FieldOffset(44)]
            internal byte m_TokenMonitoringTime;
            [FieldOffset(45)]
            internal byte m_MinFrameInterval;
            /// <summary>
            /// The 10-byte name buffer from offset 46 to 55, decoded by makeFLnetActInfo.
            /// m_ModelCode follows at 56, and the 48-byte reservation fills the struct up to 106
            /// bytes.
            /// </summary>
            [FieldOffset(46)]
            internal unsafe NodeNameStruct m_NodeName;
            [FieldOffset(56)]
            internal UInt16 m_ModelCode;
            [FieldOffset(58)]
            internal unsafe ReservationStruct m_Reservation;


            /// <summary>
            /// A 32-byte buffer represented by its first UInt16, using the same technique as the PE
            /// block but four times larger.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 32)]
            [System.Runtime.CompilerServices.UnsafeValueType]
            public unsafe struct IndividualConfDefStruct
            {
                public UInt16 FixedElementField;
            };

            /// <summary>
            /// A 10-byte name buffer represented by its first byte. Its size must equal the length
            /// of the stringByte array in makeFLnetActInfo.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 10)]
            [System.Runtime.CompilerServices.UnsafeValueType]
            public unsafe struct NodeNameStruct
            {
                public byte FixedElementField;
            };

            /// <summary>
            /// A 48-byte reserved area that pads the struct to 106 bytes. The code does not read
            /// it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 48)]
            [System.Runtime.CompilerServices.UnsafeValueType]
            public unsafe struct ReservationStruct
            {
                public UInt16 FixedElementField;
            };
        }
        #endregion

        #region DPCS通信アクションデータの構造体
        /// <summary>
        /// An 8-byte DPCS action area with no area groups, only the common-area count and the three
        /// broadcast fields.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct DPCSActInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_CommonAreaCount; 
            //ブロードキャストデータアリア
            [FieldOffset(2)]
            internal UInt16 m_BroadcastMaxSendCount;
            [FieldOffset(4)]
            internal UInt16 m_SendBlockSize;
            /// <summary>
            /// Read by Parse as the length of the DPCS send-block array.
            /// </summary>
            [FieldOffset(6)]
            internal UInt16 m_SendBlockCount;
        }
        #endregion
        
        #region DPCS通信アクションデータ アクション定義エリア2
        //Size 38
        [StructLayout(LayoutKind.Explicit, Size = 38)]
        internal struct DPCSActInfo2
        {
            /// <summary>
            /// Mirrors the first 36 bytes of the FLNET area 2 layout: a 32-byte configuration
            /// block, then the node number at 32 and the operating condition at 35. The model code
            /// and a reserved byte bring it to 38 bytes.
            /// </summary>
            [FieldOffset(0)]
            internal unsafe IndividualConfDefStruct m_IndividualConfDef;
            [FieldOffset(32)]
            internal byte m_NodeNo;
            [FieldOffset(33)]
            internal byte m_Rsv1;
            [FieldOffset(34)]
            internal byte m_Rsv2;
            [FieldOffset(35)]
            internal byte m_OperatingCondition;
            [FieldOffset(36)]
            internal byte m_ModelCode;
            [FieldOffset(37)]
            internal byte m_Rsv3;
            
            /// <summary>
            /// A 32-byte buffer represented by its first UInt16, matching the FLNET configuration
            /// block, and passed to changeWordBitArray by Parse.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 32)]
            [System.Runtime.CompilerServices.UnsafeValueType]
            public unsafe struct IndividualConfDefStruct
            {
                public UInt16 FixedElementField;
            };
        }
        #endregion
        #endregion

    }

}
