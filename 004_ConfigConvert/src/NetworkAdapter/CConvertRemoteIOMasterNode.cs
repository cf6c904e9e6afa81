/*
 * Remote I/O master node whose setProperty first lets the base class copy the I/O groups. It then
 * picks a routine by RepresentativeModelCode that writes this node's settings as text into fixed
 * entries of the NodeInfo property tabs. The PE, FLnet and DPCS routines set NodeInfo.No from
 * NodeNo and turn bits 0–63 of m_IndividualConfDef into a comma list of hex numbers. FLnet and
 * DPCS also serialize the send and receive block lists, using this node's product definition to
 * turn receive data offsets into list positions. DirectIPU2 adds one value read from the
 * grandparent network-adapter node. The tabs, the BitArray and the block lists a routine uses must
 * already be set, since this class creates none of them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CONFIGTOOL;
using ConfigConvert.Common;

namespace ConfigConvert.NetworkAdapter
{
    public class CConvertRemoteIOMasterNode : CConvertNode
    {
        /// <summary>
        /// Module type key passed, together with RepresentativeModelCode, to searchProductModule in
        /// the FLnet and DPCS routines.
        /// </summary>
        protected const int m_ModuleType = 250;

        public ushort AutoReStart { get; set; }
        public ushort NodeNo { get; set; }
        /// <summary>
        /// Read at indexes 0–63, so it must hold at least 64 bits for the PE, FLnet and DPCS
        /// routines.
        /// </summary>
        public BitArray m_IndividualConfDef { get; set; }
        public int m_HighSpeed1AreaBlockNo { get; set; }
        public int m_HighSpeed1SendBlockCount { get; set; }
        public int m_HighSpeed2AreaBlockNo { get; set; }
        public int m_HighSpeed2SendBlockCount { get; set; }
        public int m_LowSpeed1AreaBlockNo { get; set; }
        public int m_LowSpeed1SendBlockCount { get; set; }
        public int m_LowSpeed2AreaBlockNo { get; set; }
        public int m_LowSpeed2SendBlockCount { get; set; }
        public int m_Area1BlockNo { get; set; }
        public int m_Area1SendBlockCount { get; set; }
        public int m_Area2BlockNo { get; set; }
        public int m_Area2SendBlockCount { get; set; }
        public ushort FLnetVersion { get; set; }

        public ushort ParamFlag { get; set; }
        public uint IPAddress { get; set; }
        public uint SubnetMask { get; set; }
        public byte TokenMonitoringTime { get; set; }
        public byte MinFrameInterval { get; set; }
        public string NodeName { get; set; }
        public string SendBlockDefStr { get; set; }
        public string ReceiveBlockDefStr { get; set; }
        public ushort OperatingCondition { get; set; }
        public List<SendBlockDef> SendBlockDefList { get; set; }
        public List<ReceiveBlockDef> ReceiveBlockDefList { get; set; }

        /// <summary>
        /// One send block, serialized as a comma-separated triple of its three fields.
        /// </summary>
        public struct SendBlockDef
        {
            public ushort BlockNo;
            public ushort TransmissionCycle;
            public ushort DataSize;

            /// <summary>
            /// Copies each field of the given block.
            /// </summary>
            public SendBlockDef(SendBlockDef data)
            {
                BlockNo = data.BlockNo;
                TransmissionCycle = data.TransmissionCycle;
                DataSize = data.DataSize;
            }
        }

        /// <summary>
        /// One receive block, serialized as five comma-separated values; its DataOffset is written
        /// as a list position, not as its value.
        /// </summary>
        public struct ReceiveBlockDef
        {
            public ushort BlockNo;
            public ushort SourceNo;
            public ushort SourceBlockNo;
            public ushort DataSize;
            public ushort DataOffset;

            public ReceiveBlockDef(ReceiveBlockDef data)
            {
                BlockNo = data.BlockNo;
                SourceNo = data.SourceNo;
                SourceBlockNo = data.SourceBlockNo;
                DataSize = data.DataSize;
                DataOffset = data.DataOffset;
            }
        }

        /// <summary>
        /// Only the base flags are applied.
        /// </summary>
        public override bool adjustNodeInfo()
        {
            base.adjustNodeInfo();
            //変換処理はなし

            return true;
        }

        /// <summary>
        /// Calls the base first, so IOGroup is copied whatever the model.
        /// </summary>
        public override bool setProperty()
        {
            base.setProperty();
            // IPU and Extended_IPU share the IPU routine, and DirectIPU2 runs that routine before
            // adding its own entry. The three inverter codes and any unlisted code write nothing
            // beyond the base class. It returns true in every case.
            switch ((CConvertRemoteIOMasterDefine.TYPE)RepresentativeModelCode)
            {
                case CConvertRemoteIOMasterDefine.TYPE.IPU:
                case CConvertRemoteIOMasterDefine.TYPE.Extended_IPU:
                    setPropertyIPU();
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.PowerElectronics:
                    setPropertyPE();
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.DPCS:
                    setPropertyDPCS();
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.FLnet:
                    setPropertyFLnet();
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.DirectIPU2:
                    setPropertyIPU();
                    setPropertyDirectIPU2();
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.InverterM100:
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.InverterM500:
                    break;
                case CConvertRemoteIOMasterDefine.TYPE.InverterM600:
                    break;
            }

            return true;
        }
        
        /// <summary>
        /// Writes only AutoReStart into entry 0 of tab 0.
        /// </summary>
        protected bool setPropertyIPU()
        {
            int tabIdx = 0;
            int dataIdx = 0;

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.AutoReStart.ToString();

            return true;
        }

        protected bool setPropertyPE()
        {
            int tabIdx = 0;
            int dataIdx = 0;

            string strIndividualConfDef = "";
            // Each set bit i adds i in hex, counted from zero; e.g. bits 0 and 10 give "0,A" once
            // the trailing comma is removed below. With no bits set, the text stays empty.
            for (int i = 0; i <= 63; i++)
            {
                if (this.m_IndividualConfDef.Get(i))
                {
                    strIndividualConfDef = strIndividualConfDef + String.Format("{0:X}", i) + ",";
                }
            }

            if (strIndividualConfDef.Length > 0)
            {
                strIndividualConfDef = strIndividualConfDef.Substring(0, strIndividualConfDef.Length - 1);
            }

            NodeInfo.No = this.NodeNo;
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strIndividualConfDef;
            tabIdx++;//動作設定タブ

            // Tab 1 entries 0–7 alternate start block number and send block count for high-speed
            // 1, high-speed 2, low-speed 1 and low-speed 2.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_HighSpeed1AreaBlockNo.ToString();
            dataIdx++;//高速1エリア開始ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_HighSpeed1SendBlockCount.ToString();
            dataIdx++;//高速1エリア送信ブロック数
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_HighSpeed2AreaBlockNo.ToString();
            dataIdx++;//高速2エリア開始ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_HighSpeed2SendBlockCount.ToString();
            dataIdx++;//高速2エリア送信ブロック数
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_LowSpeed1AreaBlockNo.ToString();
            dataIdx++;//低速1エリア開始ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_LowSpeed1SendBlockCount.ToString();
            dataIdx++;//低速1エリア送信ブロック数
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_LowSpeed2AreaBlockNo.ToString();
            dataIdx++;//低速2エリア開始ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_LowSpeed2SendBlockCount.ToString();


            return true;
        }

        protected bool setPropertyFLnet()
        {
            int tabIdx = 0;
            int dataIdx = 0;

            string strIndividualConfDef = "";
            string strSendBlockDef = "";
            // Looked up once and used only to convert the receive-block offsets.
            CproductInfoFileReader.SproductModule pSproduct
                = CproductInfoFileReader.searchProductModule((byte)m_ModuleType, RepresentativeModelCode);


            // Unlike the PE routine, the numbers here are one-based, so bits 0 and 10 give "1,B".
            for (int i = 0; i <= 63; i++)
            {
                if (this.m_IndividualConfDef.Get(i))
                {
                    strIndividualConfDef = strIndividualConfDef + String.Format("{0:X}", (i + 1)) + ",";
                }
            }

            if (strIndividualConfDef.Length > 0)
            {
                strIndividualConfDef = strIndividualConfDef.Substring(0, strIndividualConfDef.Length - 1);
            }

            NodeInfo.No = this.NodeNo;

            // Entries 0–4 take single bits of OperatingCondition in the order bit 0, 1, 2, 7, 6,
            // each as "0" or "1"; e.g. 0x85 gives "1","0","1","1","0". Entry 5 then takes
            // FLnetVersion.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = (this.OperatingCondition & 0x1).ToString();
            dataIdx++;//通信帯域自動認識機能の切替え
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x2) >> 1).ToString();
            dataIdx++;//伝送容量の切替え
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x4) >> 2).ToString();
            dataIdx++;//エリア2追加設定
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x80) >> 7).ToString();
            dataIdx++;//ネットワーク内リモート局用トークン値機能
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x40) >> 6).ToString();
            dataIdx++;//Master局シミュレーションに異常発生時の動作
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.FLnetVersion.ToString();
            dataIdx++;//FL-net（OPCN-2）DIOバージョン選択
            // Entries 6 and 7 take bits 0 and 1 of ParamFlag.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = (this.ParamFlag & 0x1).ToString();
            dataIdx++;//IPアドレスとルータ設定
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.ParamFlag & 0x2) >> 1).ToString();
            dataIdx++;//IP同報通信プロトコル

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = CConvertFunc.makeIPAddressStr(this.IPAddress);
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData.Substring(0, NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData.LastIndexOf('.') + 1);
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData += "***";
            dataIdx++;//ローカルIPアドレス
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = CConvertFunc.makeIPAddressStr(this.SubnetMask);
            dataIdx++;//ネットマスク

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.TokenMonitoringTime.ToString();
            dataIdx++;//トークン監視時間
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.MinFrameInterval.ToString();
            dataIdx++;//最小フレーム間隔
            // Entry 12 takes NodeName as it stands, which may be null.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.NodeName;


            tabIdx++;//動作設定タブ


            dataIdx = 0;
            // Tab 1 entries 0–3 hold m_Area1BlockNo, m_Area1SendBlockCount, m_Area2BlockNo and
            // m_Area2SendBlockCount.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_Area1BlockNo.ToString();
            dataIdx++;//通常エリア先頭ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_Area1SendBlockCount.ToString();
            dataIdx++;//通常エリア送信ブロック数
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_Area2BlockNo.ToString();
            dataIdx++;//リフレッシュエリア先頭ブロック番号
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = this.m_Area2SendBlockCount.ToString();

            tabIdx++;//動作設定以外


            // Entry 0 of tab 2 holds the individual list, entry 0 of tab 3 the send blocks and
            // entry 0 of tab 4 the receive blocks; dataIdx stays 0 from here on.
            dataIdx = 0;
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strIndividualConfDef;
            tabIdx++;//送信ブロック設定



            // Each block adds BlockNo, TransmissionCycle and DataSize; e.g. (1,10,32) and
            // (2,20,64) give "1,10,32,2,20,64". An empty list gives an empty string.
            for (int i = 0; i < this.SendBlockDefList.Count; i++)
            {
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].BlockNo + ",";
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].TransmissionCycle + ",";
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].DataSize + ",";
            }

            if (strSendBlockDef.Length > 0)
            {
                strSendBlockDef = strSendBlockDef.Substring(0, strSendBlockDef.Length - 1);
            }

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strSendBlockDef;
            tabIdx++;//受信ブロック設定


            //受信ブロック設定
            strSendBlockDef = "";
            for (int i = 0; i < this.ReceiveBlockDefList.Count; i++)
            {
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].BlockNo + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].SourceNo + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].SourceBlockNo + ",";
                // DataOffset is stored as the position of its decimal text among the aSelectItem
                // values of aCombiData element 3, in entry 0 of the product definition's tab 4,
                // the same tab being written. For example, items "0","16","32" with offset 32 give
                // 2, and an offset not in the list gives -1.
                strSendBlockDef = strSendBlockDef + Array.IndexOf(pSproduct.property.aTabList[tabIdx].aConfList[0].aCombiData[3].aSelectItem, this.ReceiveBlockDefList[i].DataOffset.ToString()) + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].DataSize + ",";
            }

            if (strSendBlockDef.Length > 0)
            {
                strSendBlockDef = strSendBlockDef.Substring(0, strSendBlockDef.Length - 1);
            }

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strSendBlockDef;



            return true;
        }

        /// <summary>
        /// DPCS layout: tab 0 entries 0 and 1 take bits 1 and 2 of OperatingCondition, tab 1 takes
        /// the one-based individual list, tab 2 the send blocks and tab 3 the receive blocks.
        /// Serialization matches the FLnet routine.
        /// </summary>
        protected bool setPropertyDPCS()
        {
            int tabIdx = 0;
            int dataIdx = 0;

            string strIndividualConfDef = "";
            string strSendBlockDef = "";
            CproductInfoFileReader.SproductModule pSproduct
                = CproductInfoFileReader.searchProductModule((byte)m_ModuleType, RepresentativeModelCode);


            // Builds the same one-based hex list as the FLnet routine.
            for (int i = 0; i <= 63; i++)
            {
                if (this.m_IndividualConfDef.Get(i))
                {
                    strIndividualConfDef = strIndividualConfDef + String.Format("{0:X}", (i + 1)) + ",";
                }
            }

            if (strIndividualConfDef.Length > 0)
            {
                strIndividualConfDef = strIndividualConfDef.Substring(0, strIndividualConfDef.Length - 1);
            }

            NodeInfo.No = this.NodeNo;

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x2) >> 1).ToString();
            dataIdx++;//リフレッシュエリア設定
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((this.OperatingCondition & 0x4) >> 2).ToString();
            dataIdx++;//マスタ局シミュレーション有効時の動作
            tabIdx++;//動作設定タブ


            dataIdx = 0;
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strIndividualConfDef;
            tabIdx++;//送信ブロック設定

            for (int i = 0; i < this.SendBlockDefList.Count; i++)
            {
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].BlockNo + ",";
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].TransmissionCycle + ",";
                strSendBlockDef = strSendBlockDef + this.SendBlockDefList[i].DataSize + ",";
            }

            if (strSendBlockDef.Length > 0)
            {
                strSendBlockDef = strSendBlockDef.Substring(0, strSendBlockDef.Length - 1);
            }

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strSendBlockDef;
            tabIdx++;//受信ブロック設定


            //受信ブロック設定
            strSendBlockDef = "";
            for (int i = 0; i < this.ReceiveBlockDefList.Count; i++)
            {
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].BlockNo + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].SourceNo + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].SourceBlockNo + ",";
                // Here the offsets are looked up in tab 3 of the product definition, matching the
                // tab being written.
                strSendBlockDef = strSendBlockDef + Array.IndexOf(pSproduct.property.aTabList[tabIdx].aConfList[0].aCombiData[3].aSelectItem, this.ReceiveBlockDefList[i].DataOffset.ToString()) + ",";
                strSendBlockDef = strSendBlockDef + this.ReceiveBlockDefList[i].DataSize + ",";
            }

            if (strSendBlockDef.Length > 0)
            {
                strSendBlockDef = strSendBlockDef.Substring(0, strSendBlockDef.Length - 1);
            }

            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = strSendBlockDef;
            return true;
        }

        /// <summary>
        /// Writes the grandparent's SystemConfigurationIPU2 into tab 1, at an entry position that
        /// getIDtoArrayID derives from ID 1 rather than at a fixed index. setProperty runs it after
        /// setPropertyIPU.
        /// </summary>
        protected bool setPropertyDirectIPU2()
        {
            int dataIdx = 1;
            int tabIdx = 1;

            CconfigFileReader configReader = new CconfigFileReader();
            // The list searched is tab 1's, because dataIdx still holds 1 when it is used as the
            // tab index.
            dataIdx = configReader.getIDtoArrayID(dataIdx, NodeInfo.Property.aTabList[dataIdx].aConfList);//ID確認
            // Parent.Parent must be a CConvertNANode: a missing parent or grandparent throws
            // NullReferenceException, and any other node type throws InvalidCastException.
            NodeInfo.Property.aTabList[tabIdx].aConfList[dataIdx].szData = ((CConvertNANode)this.Parent.Parent).SystemConfigurationIPU2.ToString();

            return true;
        }
    }
}
