/*
 * Reads a system definition binary that holds per-NA degradation and restore mode settings, and
 * attaches each NA's setting to its tree node as a bit array. Parse reads a 12-byte header, then
 * one 8-byte record per NA, and adds each read's result to RealIndex so the records are taken in
 * file order. makeNASyukutaiActInfo converts one record's mode byte and stores the result on the
 * NA node.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using System.Collections;

namespace ConfigConvert.Expert
{
    /// <summary>
    /// システム定義42バイナリの変換を行うCSysdefBinaryConvertクラスのサブクラスです。
    /// </summary>
    public class CSysdef42BinaryConvert : CSysdefBinaryConvert
    {
        #region フィールド部

        /// <summary>
        /// システム定義42システムヘッダ構造体
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NASystemSyukutaiActInfo
        {
            [FieldOffset(0)]
            internal UInt16 m_SysDefNo;
            [FieldOffset(2)]
            internal UInt16 m_AllSize;
            [FieldOffset(4)]
            internal UInt32 m_Rivision;
            /// <summary>
            /// Number of 8-byte NA records after the header; zero means only the header is read.
            /// </summary>
            [FieldOffset(8)]
            internal UInt16 m_NACount;
            [FieldOffset(10)]
            internal UInt16 m_Rsv1;
        }

        /// <summary>
        /// システム定義42NAシステムヘッダ構造体
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct NASyukutaiActInfo
        {
            /// <summary>
            /// One byte at offset 0; byte 1 is not mapped by any field.
            /// </summary>
            [FieldOffset(0)]
            internal byte m_NASize;
            [FieldOffset(2)]
            internal UInt16 m_NANo;
            /// <summary>
            /// Apart from m_NANo, this is the only field of the record that Parse uses.
            /// </summary>
            [FieldOffset(4)]
            internal byte m_SyukutaiActModeInfo;
            [FieldOffset(5)]
            internal byte m_Rsv1;
            [FieldOffset(6)]
            internal UInt16 m_Rsv2;
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// システム定義42クラスのコンストラクタです。
        /// </summary>
        public CSysdef42BinaryConvert()
        {
            m_SysDefNo = 66;
            m_SysDefCnt = 1;
            m_ResourceFolderFlg = true;
        }

        #endregion

        #region オーバーライド関数

        /// <summary>
        /// システム定義42を解析する前処理を行います。
        /// </summary>
        /// <param name="SysDefFilePath">システム定義ファイルパス</param>
        protected override long Parse(string SysDefFilePath)
        {
            // Stays 0; nothing in Parse changes it, and the return value of makeNASyukutaiActInfo
            // is not checked.
            long ret = 0;
            byte[] Binary = File.ReadAllBytes(SysDefFilePath);
            int RealIndex = 0;

            NASystemSyukutaiActInfo NASystemInfo = new NASystemSyukutaiActInfo();

            // システム定義42の構造体を先頭から読む
            RealIndex += CConvertFunc.BinaryToStruct(Binary, RealIndex, ref NASystemInfo);

            // NAの数繰り返す
            for (int i = 0; i < NASystemInfo.m_NACount; i++)
            {
                NASyukutaiActInfo NASyukutaiActInfo = new NASyukutaiActInfo();

                // NA縮退ヘッダを読む
                RealIndex += CConvertFunc.BinaryToStruct(Binary, RealIndex, ref NASyukutaiActInfo);

                // 対象の構成要素をツリーから検索し
                CConvertNode NANode = m_pTreeView.getNANode(NASyukutaiActInfo.m_NANo);
                makeNASyukutaiActInfo(NASyukutaiActInfo, NANode);
            }

            return ret;
        }

        /// <summary>
        /// NA縮退化/縮退復活情報を生成します。
        /// 対象のNAの下に縮退化/縮退復活情報を追加します。
        /// </summary>
        /// <param name="pNASyukutaiActInfo">NA単位の縮退化/縮退復活情報</param>
        /// <param name="pNATreeNode">対象のNAのノード</param>
        /// <returns>true:成功/false:失敗</returns>
        private bool makeNASyukutaiActInfo(NASyukutaiActInfo pNASyukutaiActInfo, CConvertNode pNATreeNode)
        {
            // The mode byte is widened to Int16 and split into two bytes, so on a little-endian
            // machine bits 0 to 7 of the 16-bit BitArray are the mode byte and bits 8 to 15 are
            // zero; for example, 0x05 sets bits 0 and 2. The cast to CConvertNANode throws
            // InvalidCastException for any other node type, and the method always returns true.
            bool ret = true;

            // NA縮退化/縮退復活情報セット
            Byte[] SyukutaiActModeInfo = BitConverter.GetBytes((Int16)pNASyukutaiActInfo.m_SyukutaiActModeInfo);
            ((CConvertNANode)pNATreeNode).NASyukutaiActInfo = new BitArray(SyukutaiActModeInfo);

            return ret;
        }
        #endregion
    }
}
