/*
 * Reads the binary file for sysdef number 120, one remote-IO master slot per file, and applies it
 * to the shared tree. Parse reads a NASlotActHeader, whose eight words give a hold bit mask, and
 * then a TLinkMasterActDef. It then reads m_TLinkCount device records whose layout depends on the
 * master's RepresentativeModelCode. For 147, each record is a TLinkCommonActInfo followed by a
 * record chosen by the T-Link node's TLinkKind; for 148 or 178, each record is an IPU2ActInfo for
 * an IO node. Records are read back to back, so each struct's size decides where the next one
 * starts.
 */
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace ConfigConvert.Expert
{
  public class CSysdef78BinaryConvert : CSysdefBinaryConvert
  {
    /// <summary>
    /// Sixteen bytes of fixed fields, then eight 16-bit words at offset 16 that Parse turns into
    /// the hold bit mask.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct NASlotActHeader
    {
      [FieldOffset(0)]
      internal ushort m_SysDefNo;

      [FieldOffset(2)]
      internal ushort m_AllSize;

      [FieldOffset(4)]
      internal uint m_Rivision;

      [FieldOffset(8)]
      internal ushort m_NANo;

      [FieldOffset(10)]
      internal byte m_RasNo;

      [FieldOffset(11)]
      internal byte m_SlotNo;

      [FieldOffset(12)]
      internal ushort m_UniqeActDefSize;

      [FieldOffset(14)]
      internal ushort m_Rsv1;

      [FieldOffset(16)]
      internal fixed ushort m_RemoteIOMasterCommonActDef[8];
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct TLinkMasterActDef
    {
      [FieldOffset(0)]
      internal ushort m_SystemConfig;

      [FieldOffset(2)]
      internal ushort m_AutoReStart;

      [FieldOffset(4)]
      internal fixed uint m_GroupSyukutai[4];

      [FieldOffset(36)]
      internal ushort m_TLinkCount;

      [FieldOffset(38)]
      internal ushort m_Rsv1;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct TLinkCommonActInfo
    {
      [FieldOffset(0)]
      internal ushort m_TLinkNo;

      [FieldOffset(2)]
      internal ushort m_IOCategory;
    }

    /// <summary>
    /// Read for devices of kind KIND_IPU; the 16-byte check list at offset 8 makes the record 24
    /// bytes long.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct IPU1ActInfo
    {
      [FieldOffset(0)]
      internal ushort m_Rsv1;

      [FieldOffset(2)]
      internal byte m_IODplx;

      [FieldOffset(3)]
      internal byte m_Rsv2;

      [FieldOffset(4)]
      internal ushort m_InnerSyukutai;

      [FieldOffset(5)]
      internal byte m_Rsv3;

      [FieldOffset(6)]
      internal ushort m_IOCOunt;

      [FieldOffset(7)]
      internal byte m_Rsv4;

      [FieldOffset(8)]
      internal fixed byte m_ShoutDownCheckList[16];
    }

    /// <summary>
    /// Only the first word is used, as an IO category bit list; the rest is reserved and is read
    /// only so the offset moves past it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct FTLActInfo
    {
      [FieldOffset(0)]
      internal ushort m_FTUIOCategoryList;

      [FieldOffset(2)]
      internal ushort m_Rsv1;

      [FieldOffset(4)]
      internal ushort m_Rsv2;

      [FieldOffset(6)]
      internal ushort m_Rsv3;

      [FieldOffset(8)]
      internal uint m_Rsv4;

      [FieldOffset(12)]
      internal uint m_Rsv5;

      [FieldOffset(16)]
      internal uint m_Rsv6;

      [FieldOffset(20)]
      internal uint m_Rsv7;
    }

    /// <summary>
    /// Every field is reserved; the record is read only to move past its 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct TKActInfo
    {
      [FieldOffset(0)]
      internal ushort m_Rsv1;

      [FieldOffset(2)]
      internal ushort m_Rsv2;

      [FieldOffset(4)]
      internal ushort m_Rsv3;

      [FieldOffset(6)]
      internal ushort m_Rsv4;

      [FieldOffset(8)]
      internal uint m_Rsv5;

      [FieldOffset(12)]
      internal uint m_Rsv6;

      [FieldOffset(16)]
      internal uint m_Rsv7;

      [FieldOffset(20)]
      internal uint m_Rsv8;
    }

    /// <summary>
    /// One record per IO node for masters with code 148 or 178, found by m_NodeNO and m_IONO.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct IPU2ActInfo
    {
      [FieldOffset(0)]
      internal byte m_IONO;

      [FieldOffset(1)]
      internal byte m_NodeNO;

      [FieldOffset(2)]
      internal ushort m_IOCategory;

      [FieldOffset(4)]
      internal ushort m_IO_Type0;

      [FieldOffset(6)]
      internal ushort m_IO_Type1;

      [FieldOffset(8)]
      internal ushort m_Rsv1;

      [FieldOffset(10)]
      internal uint m_Rsv2;

      [FieldOffset(14)]
      internal uint m_Rsv3;

      [FieldOffset(18)]
      internal uint m_Rsv4;

      [FieldOffset(22)]
      internal uint m_Rsv5;
    }

    public CSysdef78BinaryConvert()
    {
      this.m_SysDefNo = 120;
      this.m_SysDefCnt = 4;
      this.m_ResourceFolderFlg = true;  //Resourceフォルダに相対パスでつなげるかどうか
      this.m_NoFile = true;
    }

    protected override long Parse(string SysDefFilePath)
    {
      long num = 0L;
      NASlotActHeader structHeader;
      TLinkMasterActDef structure;
      TLinkCommonActInfo structure2;
      IPU1ActInfo structure3;
      FTLActInfo structure4;
      TKActInfo structure5;
      IPU2ActInfo structure6;
      BitArray pBitArray;
      int StartIndx = 0;
      CConvertNode node = null;
      byte[] date = System.IO.File.ReadAllBytes(SysDefFilePath);
      structHeader = default(NASlotActHeader);
      StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structHeader);
      // The header's eight hold words become the bit mask that is checked for each T-Link below.
      this.makeNASlotActHeader(structHeader, out pBitArray);
      structure = default(TLinkMasterActDef);
      StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure);
      // If no remote-IO master exists for this NA and slot, parsing ends with 0 and the rest of
      // the file is not read.
      if (!this.makeTLinkMasterActDef(structHeader.m_NANo, structHeader.m_SlotNo, structure))
      {
        return 0L;
      }

      //RemoteIOのModelによって読み方を変える
      CConvertRemoteIOMasterNode ridm = (CConvertRemoteIOMasterNode)this.m_pTreeView.getRemoteIOMasterNode(structHeader.m_NANo, structHeader.m_SlotNo);
      int i;
      // A master with any other model code reads no device records, and Parse still returns 0.
      if (ridm.RepresentativeModelCode == 147) 
      {

        //RemoteIOで接続されている機器それぞれに対して読み込みを行う
        for (i = 0; i < structure.m_TLinkCount; i++)
        {
            structure2 = default(TLinkCommonActInfo);
            StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure2);
            // File T-Link numbers count within the slot; adding 64 per earlier slot makes them
            // unique per NA, e.g. slot 3 with file number 5 gives 5 + 2 * 64 = 133.
            structure2.m_TLinkNo += (ushort)((structHeader.m_SlotNo - 1) * 64);
            node = this.m_pTreeView.getTLinkNode(structHeader.m_NANo, structure2.m_TLinkNo);
            // The modulo turns the number back into the slot position (133 % 64 = 5); a set bit
            // marks the T-Link and every IO child below it as held.
            if (pBitArray.Get(structure2.m_TLinkNo % 64))
            {
                ((CConvertTLinkNode)node).Hold = true;
                foreach (CConvertIONode item in node.Nodes)
                {
                    item.Hold = true;
                }
            }
            this.makeTLinkCommonActInfo(structure2, (CConvertTLinkNode)node);
            switch (((CConvertTLinkNode)node).TLinkKind)  // 機器の種類によって読み方を切り替え
            {
                // Each kind reads a record of its own layout and then sets a fixed model name on
                // the node.
                case (byte)KIND_TLINK.KIND_IPU:
                    structure3 = default(IPU1ActInfo);
                    StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure3);
                    this.makeIPU1Info(structure3, (CConvertTLinkNode)node);
                    node.ModelName = "ATLMA-30";
                    break;

                case (byte)KIND_TLINK.KIND_FTL:
                    structure4 = default(FTLActInfo);
                    StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure4);
                    this.makeFTLInfo(structure4, (CConvertTLinkNode)node);
                    node.ModelName = "FTL";
                    break;

                case (byte)KIND_TLINK.KIND_TOKAIKIKO:
                    structure5 = default(TKActInfo);
                    StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure5);
                    this.makeTKInfo(structure5, (CConvertTLinkNode)node);
                    node.ModelName = "";
                    break;

                default:
                    // An unknown kind stops parsing with -1, since its record layout, and so the
                    // next offset, is unknown.
                    return -1L;
            }
        }
      }
      else if (ridm.RepresentativeModelCode == 148 ||  ridm.RepresentativeModelCode == 178)
      {
        //RemoteIOで接続されている機器それぞれに対して読み込みを行う
        for (i = 0; i < structure.m_TLinkCount; i++)
        {
            structure6 = default(IPU2ActInfo);
            StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure6);
            // IPU2 records find their node by NA, slot, node number and IO number, not by T-Link
            // number, and the node is cast to CConvertIPU2IONode.
            node = this.m_pTreeView.getIONode(structHeader.m_NANo, structHeader.m_SlotNo, structure6.m_NodeNO, structure6.m_IONO);
            this.makeIPU2Info(structure6, (CConvertIPU2IONode)node);
        }
      }

      // Returns 0 once every record has been read.
      return num;
    }

    /// <summary>
    /// Converts the eight 16-bit hold words into a BitArray; always returns true.
    /// </summary>
    private unsafe bool makeNASlotActHeader(NASlotActHeader pNASlotActHeader, out BitArray pBitArray)
    {
      pBitArray = CConvertFunc.changeWordBitArray(pNASlotActHeader.m_RemoteIOMasterCommonActDef, 8);
      return true;
    }

    /// <summary>
    /// Stores the system configuration word on the NA node, in SystemConfiguration for code 147 or
    /// SystemConfigurationIPU2 for 148 and 178, and stores the auto-restart setting on the master;
    /// returns false only when no master is found.
    /// </summary>
    private bool makeTLinkMasterActDef(ushort NaNo, ushort SlotNo, TLinkMasterActDef pTLinkMasterActDef)
    {
      //RemoteIONode設定
      CConvertNANode cConvertNANode = (CConvertNANode)this.m_pTreeView.getNANode(NaNo);
      CConvertRemoteIOMasterNode ridm = (CConvertRemoteIOMasterNode)this.m_pTreeView.getRemoteIOMasterNode(NaNo,SlotNo);
      if(ridm==null)
      {
        return false;
      }

      if (ridm.RepresentativeModelCode == 147)
      {
          cConvertNANode.SystemConfiguration = pTLinkMasterActDef.m_SystemConfig;
      }
      else if (ridm.RepresentativeModelCode == 148 || ridm.RepresentativeModelCode == 178)
      {
          cConvertNANode.SystemConfigurationIPU2 = pTLinkMasterActDef.m_SystemConfig;
      }

      ridm.AutoReStart = pTLinkMasterActDef.m_AutoReStart;
      return true;
    }

    private bool makeTLinkCommonActInfo(TLinkCommonActInfo pTLinkCommonActInfo, CConvertTLinkNode pTLinkTreeNode)
    {
      pTLinkTreeNode.IOCategory = pTLinkCommonActInfo.m_IOCategory;
      return true;
    }

    /// <summary>
    /// The check list is copied element by element into a new 16-byte array, because a fixed buffer
    /// cannot be assigned to a byte[] directly.
    /// </summary>
    private unsafe bool makeIPU1Info(IPU1ActInfo pIPU1ActInfo, CConvertTLinkNode pTLinkTreeNode)
    {
      pTLinkTreeNode.IODplx = pIPU1ActInfo.m_IODplx;
      pTLinkTreeNode.InnerSyukutai = pIPU1ActInfo.m_InnerSyukutai;
      pTLinkTreeNode.ShutCheckList = new byte[16];
      for (int i = 0; i < 16; i++)
      {
        pTLinkTreeNode.ShutCheckList[i] = pIPU1ActInfo.m_ShoutDownCheckList[i];
      }
      return true;
    }

    private unsafe bool makeFTLInfo(FTLActInfo pFTLActInfo, CConvertTLinkNode pTLinkTreeNode)
    {
      // Passes the address of the single word so the word-to-bits helper can be reused with a
      // count of one word.
      pTLinkTreeNode.FTUIOCategoryList = CConvertFunc.changeWordBitArray(&pFTLActInfo.m_FTUIOCategoryList, 1);
      return true;
    }

    /// <summary>
    /// Nothing from this record is stored; reading it only moves the offset past it.
    /// </summary>
    private bool makeTKInfo(TKActInfo pTKActInfo, CConvertTLinkNode pTLinkTreeNode)
    {
      return true;
    }

    /// <summary>
    /// IOMduplex is 1 when the M_DUPLEX bit of IO type 0 is set and 0 otherwise; both type words
    /// are also kept whole.
    /// </summary>
    private bool makeIPU2Info(IPU2ActInfo pIPU2ActInfo, CConvertIPU2IONode pIOTreeNode)
    {
        pIOTreeNode.IOCategory = pIPU2ActInfo.m_IOCategory;
        if ((pIPU2ActInfo.m_IO_Type0 & (ushort)IO2_PROPATY.M_DUPLEX) != (ushort)0)
        {
            pIOTreeNode.IOMduplex = (byte)1;
        }
        else
        {
            pIOTreeNode.IOMduplex = (byte)0;
        }
        pIOTreeNode.IOType0 = pIPU2ActInfo.m_IO_Type0;
        pIOTreeNode.IOType1 = pIPU2ActInfo.m_IO_Type1;
        return true;
    }
  }
}
