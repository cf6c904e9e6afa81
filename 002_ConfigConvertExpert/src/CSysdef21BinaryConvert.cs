/*
 * Reads a system definition degradation binary and marks matching nodes of the converter's tree as
 * degraded by setting Syukutai to true. Parse reads a fixed header, then one header per NA giving
 * its NA number, NA flag, slot bit field and remote IO master count, then one slot record per
 * master followed by a bit field whose length depends on the header revision. Every record is read
 * in sequence through RealIndex, so the order of reads must match the file layout exactly. Flags
 * are only set, never cleared, so a node keeps any degradation it already had.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;

using ConfigConvert.Common;
using ConfigConvert.Expert;
using ConfigConvert.NetworkAdapter;

namespace ConfigConvert.Expert
{
    /// <summary>
    /// Sets its system definition number, count and resource folder flag in the constructor and
    /// overrides Parse; m_pTreeView and the other fields it uses come from the base class.
    /// </summary>
    public class CSysdef21BinaryConvert : CSysdefBinaryConvert
    {
        /// <summary>
        /// システム定義２１構造体
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct SyukutaiHeader
        {
            [FieldOffset(0)]
            internal UInt16 m_SysDefNo;
            [FieldOffset(2)]
            internal UInt16 m_AllSize;
            /// <summary>
            /// Revision 2 or later changes each master's bit field from a fixed 16 bytes to the
            /// length stored in RemoteIOMasterSyukutai.m_Rsv1.
            /// </summary>
            [FieldOffset(4)]
            internal UInt32 m_Rivision;
            /// <summary>
            /// Number of NA records after this 12-byte header; zero means Parse reads only the
            /// header.
            /// </summary>
            [FieldOffset(8)]
            internal UInt16 m_NACount;
            [FieldOffset(10)]
            internal UInt16 m_Rsv1;
        }

        /// <summary>
        /// NA縮退ヘッダ構造体
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NASyukutaiHeader
        {
            [FieldOffset(0)]
            internal UInt16 m_Size;
            [FieldOffset(2)]
            internal UInt16 m_NANo;
            /// <summary>
            /// Only the value 1 marks the NA as degraded, and also the master node for model code
            /// 178 masters; any other value leaves them unchanged.
            /// </summary>
            [FieldOffset(4)]
            internal UInt16 m_NASyukutai;
            /// <summary>
            /// Bit n marks slot number n + 1 as degraded.
            /// </summary>
            [FieldOffset(6)]
            internal UInt16 m_SlotSyukutai;
            /// <summary>
            /// Number of 4-byte master records, each followed by its bit field, that come after
            /// this 10-byte header.
            /// </summary>
            [FieldOffset(8)]
            internal UInt16 m_RemoteIOMasterCount;
        }

        /// <summary>
        /// リモートIOマスター縮退構造体
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct RemoteIOMasterSyukutai
        {
            [FieldOffset(0)]
            internal UInt16 m_SlotNo;
            /// <summary>
            /// From revision 2 on, this is the length of the following bit field in 16-bit words;
            /// for example, 4 gives 8 bytes, which is 64 bits.
            /// </summary>
            [FieldOffset(2)]
            internal UInt16 m_Rsv1;
        }

        /// <summary>
        /// システム定義21クラスのコンストラクタです。
        /// </summary>
        public CSysdef21BinaryConvert()
        {
            m_SysDefNo       = 33;
            m_SysDefCnt      = 1;
            m_ResourceFolderFlg = true;
        }

        #region オーバーライド関数

        /// <summary>
        /// システム定義２１を解析する前処理を行います。
        /// </summary>
        /// <param name="SysDefFilePath">システム定義ファイルパス</param>
        protected override unsafe long Parse(string SysDefFilePath)
        {
            long ret = 0;

            byte[] Binary = File.ReadAllBytes(SysDefFilePath);
            // Byte offset of the next unread record; each BinaryToStruct result is added to it so
            // the next read starts right after.
            int RealIndex = 0;

            SyukutaiHeader SyukutaiHdr = new SyukutaiHeader();

            CConvertNode NANode      = null;
            CConvertNode TLinkNode   = null;
            CConvertNode FTLNode     = null;
            CConvertNode SlotNode    = null;

            // システム定義２１の構造体を先頭から読む
            RealIndex += CConvertFunc.BinaryToStruct(Binary, RealIndex, ref SyukutaiHdr);

            // NAの数繰り返す
            for (int i = 0; i < SyukutaiHdr.m_NACount; i++)
            {
                NASyukutaiHeader NASyukutaiHdr = new NASyukutaiHeader();

                // NA縮退ヘッダを読む
                RealIndex += CConvertFunc.BinaryToStruct(Binary, RealIndex, ref NASyukutaiHdr);

                // 対象の構成要素をツリーから検索し
                NANode = m_pTreeView.getNANode(NASyukutaiHdr.m_NANo);

                // 縮退フラグが立っていたら縮退を設定
                if (NASyukutaiHdr.m_NASyukutai == 1) NANode.Syukutai = true;

                // 縮退ビットフィールドをBitArrayに変換
                BitArray blSlotSyukutai = CConvertFunc.changeWordBitArray(&NASyukutaiHdr.m_SlotSyukutai, 1);

                // ツリーの全スロットに対して縮退スロットの数分ループを行い
                // ビットが立っていたら対象スロットを縮退にする
                foreach (CConvertNode slotNode in NANode.Nodes)
                {
                    // Slot numbers start at 1, so slot 3 reads bit 2.
                    if (blSlotSyukutai.Get(slotNode.No - 1) == true)
                        slotNode.Syukutai = true;
                }
                // リモートIOマスター縮退部
                for (int j = 0; j < NASyukutaiHdr.m_RemoteIOMasterCount; j++)
                {
                    RemoteIOMasterSyukutai RemoteIOMasterSyukutai = new RemoteIOMasterSyukutai();

                    // リモートIOマスター縮退情報を構造体に読む
                    RealIndex += CConvertFunc.BinaryToStruct(Binary, RealIndex, ref RemoteIOMasterSyukutai);

                    // リモートIOマスター縮退ビットフィールド情報を退避(デフォルトで16バイト)
                    int fieldinfoLen = 16;

                    // Older revisions always carry 16 bytes, or 128 bits, per master.
                    if (SyukutaiHdr.m_Rivision >= 2)
                    {
                        fieldinfoLen = RemoteIOMasterSyukutai.m_Rsv1 * 2;
                    }

                    byte[] fieldinfo = new byte[fieldinfoLen];
                    // Copying exactly fieldinfoLen bytes and advancing RealIndex past them keeps
                    // the next master or NA record aligned; in the BitArray, bit 0 is the lowest
                    // bit of the first byte, so bit 9 is bit 1 of the second byte.
                    Array.Copy(Binary, RealIndex, fieldinfo, 0, fieldinfoLen);
                    BitArray blRemoteIOMasterSyukutai = new BitArray(fieldinfo);
                    RealIndex += fieldinfoLen;


                    // The master is found by NA number and slot number, and its model code selects
                    // how the bit field maps onto the nodes below it.
                    CConvertNode remoteIOMasterNode = 
                        m_pTreeView.getRemoteIOMasterNode((int)NASyukutaiHdr.m_NANo, 
                                                          (int)RemoteIOMasterSyukutai.m_SlotNo);

                    // For model code 178 the master node itself follows the NA flag; this lookup
                    // uses the same arguments as the one for remoteIOMasterNode.
                    if (remoteIOMasterNode.RepresentativeModelCode == 178)
                    {
                        // LOTを検索
                        SlotNode = m_pTreeView.getRemoteIOMasterNode((int)NASyukutaiHdr.m_NANo,
                                                                     (int)RemoteIOMasterSyukutai.m_SlotNo);
                        // 縮退フラグが立っていたら縮退を設定
                        if (NASyukutaiHdr.m_NASyukutai == 1) SlotNode.Syukutai = true;
                    }

                    // For model code 147, link positions 0 to 127 are tried, and bit k % Length
                    // decides degradation, so with a 64-bit field position 70 reads bit 6.
                    if (remoteIOMasterNode.RepresentativeModelCode == 147)
                    {
                        // TLノードを検索
                        for (int k = 0; k < 128; k++)
                        {
                            TLinkNode = m_pTreeView.getTLinkNode((int)NASyukutaiHdr.m_NANo, k);

                            if (TLinkNode != null)
                            {
                                // 縮退フラグが立っていたら縮退を設定
                                if (blRemoteIOMasterSyukutai.Get(k % blRemoteIOMasterSyukutai.Length) == true)
                                    TLinkNode.Syukutai = true;

                                // FTLの場合はさらにFTLも処理
                                if (TLinkNode.ModelName == "FTL")
                                {
                                    // Each FTL lookup uses the current k and advances k when a
                                    // node is found, so a link at 5 with three FTL nodes found
                                    // checks positions 5, 6 and 7, and the outer loop then resumes
                                    // at 8.
                                    int ftlStart = k;
                                    for (int f = 0; f < TLinkNode.Nodes.Count; f++)
                                    {
                                        FTLNode = m_pTreeView.getFtlNode((int)NASyukutaiHdr.m_NANo,
                                                                         TLinkNode.No,
                                                                         k);
                                        if (FTLNode != null)
                                        {
                                            // 縮退フラグが立っていたら縮退を設定
                                            if (blRemoteIOMasterSyukutai.Get(k % blRemoteIOMasterSyukutai.Length) == true)
                                                FTLNode.Syukutai = true;

                                            k++;
                                        }
                                    }
                                    // Steps back once so the outer loop's k++ lands on the first
                                    // position the FTL nodes did not use.
                                    if (k > ftlStart) k--;
                                }
                            }
                        }
                    }
                    else if (remoteIOMasterNode.RepresentativeModelCode == 148)
                    {
                        // 添字管理（8ノードに合わせて管理）
                        for (int k = 0; k < 8; k++)
                        {
                            // Model code 148 maps node (k, l) of an 8 by 8 grid to bit 8k + l
                            // modulo 64; for example, k = 2 and l = 3 read bit 19.
                            for (int l = 0; l < 8; l++)
                            {
                                CConvertNode ioNode = m_pTreeView.getIONode((int)NASyukutaiHdr.m_NANo,
                                                                            (int)RemoteIOMasterSyukutai.m_SlotNo,
                                                                            k, l);
                                if (ioNode != null && blRemoteIOMasterSyukutai.Get((8 * k + l) % 64) == true)
                                {
                                    ioNode.Syukutai = true;
                                }
                            }
                        }
                    }
                    else if (remoteIOMasterNode.RepresentativeModelCode == 178)
                    {
                        // 添字管理（8ノードに合わせて管理）
                        for (int k = 0; k < 32; k++)
                        {
                            // Positions here run to 255 with no modulo, and BitArray.Get throws
                            // ArgumentOutOfRangeException for any index at or past the field's
                            // length, so the field must hold at least 32 bytes.
                            for (int l = 0; l < 8; l++)
                            {
                                CConvertNode ioNode = m_pTreeView.getIONode((int)NASyukutaiHdr.m_NANo,
                                                                            (int)RemoteIOMasterSyukutai.m_SlotNo,
                                                                            k, l);
                                if (ioNode != null && blRemoteIOMasterSyukutai.Get(8 * k + l) == true)
                                {
                                    ioNode.Syukutai = true;
                                }
                            }
                        }
                    }
                }
            }
            // Always 0; nothing in Parse changes ret.
            return ret;
        }

        #endregion
    }
}
