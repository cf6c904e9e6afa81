/*
 * Reads the binary file for sysdef number 119 and copies per-network-adapter network settings onto
 * NA nodes that are already in the shared tree. Parse reads one NAActHeader and then m_NACount
 * NAActInfo records stored back to back. Each record finds its node by m_NANo, and makeNAActInfo
 * copies the record's fields onto that node one by one.
 */
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using System.IO;
using System.Runtime.InteropServices;

namespace ConfigConvert.Expert
{
  public class CSysdef77BinaryConvert : CSysdefBinaryConvert
  {

    /// <summary>
    /// A 12-byte header: sysdef number, size, revision, record count and a reserved word.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct NAActHeader
    {
      [FieldOffset(0)]
      internal ushort m_SysDefNo;

      [FieldOffset(2)]
      internal ushort m_AllSize;

      [FieldOffset(4)]
      internal uint m_Rivision;

      [FieldOffset(8)]
      internal ushort m_NACount;

      [FieldOffset(10)]
      internal ushort m_Rsv1;
    }

    /// <summary>
    /// Each record is 24 bytes; the size that BinaryToStruct returns moves StartIndx on to the next
    /// record.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct NAActInfo
    {
      [FieldOffset(0)]
      internal ushort n_Size;

      [FieldOffset(2)]
      internal ushort m_NANo;

      [FieldOffset(4)]
      internal uint m_IPAddress;

      [FieldOffset(8)]
      internal uint m_SubnetMask;

      [FieldOffset(12)]
      internal ushort m_OperationalStatusNotificationCycle;

      [FieldOffset(14)]
      internal ushort m_LoaderCommandReceivingTCPPortNumber;

      [FieldOffset(16)]
      internal ushort m_LoaderCommandConnectionTimeoutCycle;

      [FieldOffset(18)]
      internal ushort m_IOTransmitDataUpdateCycle;

      [FieldOffset(20)]
      internal ushort m_SystemCtlInfoSlowNotificationCycle;

      [FieldOffset(22)]
      internal ushort m_BitFlip;
    }

    public CSysdef77BinaryConvert()
    {
      this.m_SysDefNo = 119;
      this.m_SysDefCnt = 1;
      this.m_ResourceFolderFlg = true;
    }

    protected override long Parse(string SysDefFilePath)
    {
      long num = 0L;
      CConvertNode node = null;
      NAActHeader structHeader;
      NAActInfo structure;
      int StartIndx = 0;
      byte[] date = System.IO.File.ReadAllBytes(SysDefFilePath);
      structHeader = default(NAActHeader);
      StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structHeader);
      // A record count of zero leaves the tree untouched.
      for (int i = 0; i < structHeader.m_NACount; i++)
      {
        structure = default(NAActInfo);
        StartIndx += CConvertFunc.BinaryToStruct(date, StartIndx, ref structure);
        // getNANode must return a node for every m_NANo in the file, since makeNAActInfo casts it
        // to CConvertNANode.
        node = this.m_pTreeView.getNANode(structure.m_NANo);
        this.makeNAActInfo(structure, node);
      }
      // Always returns 0, so the caller's negative check never fires from this method.
      return num;
    }

    /// <summary>
    /// The system-control slow notification cycle is stored as RasInfoSlowNotificationCycle; always
    /// returns true.
    /// </summary>
    private bool makeNAActInfo(NAActInfo pNAActInfo, CConvertNode pNATreeNode)
    {
      ((CConvertNANode)pNATreeNode).IPAddress = pNAActInfo.m_IPAddress;
      ((CConvertNANode)pNATreeNode).SubnetMask = pNAActInfo.m_SubnetMask;
      ((CConvertNANode)pNATreeNode).OperationalStatusNotificationCycle = pNAActInfo.m_OperationalStatusNotificationCycle;
      ((CConvertNANode)pNATreeNode).LoaderCommandReceivingTCPPortNumber = pNAActInfo.m_LoaderCommandReceivingTCPPortNumber;
      ((CConvertNANode)pNATreeNode).LoaderCommandConnectionTimeoutCycle = pNAActInfo.m_LoaderCommandConnectionTimeoutCycle;
      ((CConvertNANode)pNATreeNode).IOTransmitDataUpdateCycle = pNAActInfo.m_IOTransmitDataUpdateCycle;
      ((CConvertNANode)pNATreeNode).RasInfoSlowNotificationCycle = pNAActInfo.m_SystemCtlInfoSlowNotificationCycle;
      ((CConvertNANode)pNATreeNode).BitFlip = pNAActInfo.m_BitFlip;
      return true;
    }
  }
}
