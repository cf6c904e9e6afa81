/*
 * Turns a set of binary system-definition (sysdef) files into one configuration XML file. init
 * stores the output path and builds an in-memory XML root, and run then recreates the file on
 * disk. run next lets each enabled sysdef converter parse its file into one shared CNATreeView,
 * finalises the node data and saves the tree. The order of the converters matters: sysdef 70 runs
 * first, because its revision decides the direct IPU2 handling later on, and sysdef 18 runs only
 * after adjustAllNodeInfo. Each failing step returns its own negative code, though some codes are
 * reused.
 */
using CONFIGTOOL;
using ConfigConvert.Common;
using ConfigConvert.NetworkAdapter;
using System.IO;
using System.Xml;

namespace ConfigConvert.Expert
{
  public class CExpertBinaryConvert : CConfigConvertDll
  {
    /// <summary>
    /// Positions in m_SysdefList; SYSDEF_NUM is the count of eight, and run uses the same positions
    /// as literals (0 is 18, 3 is 70, 5 is 78, 7 is 80).
    /// </summary>
    protected enum SYSDEF_LIST
    {
      SYSDEF18,
      SYSDEF21,
      SYSDEF42,
      SYSDEF70,
      SYSDEF77,
      SYSDEF78,
      SYSDEF7C,
      SYSDEF80,
      SYSDEF_NUM
    }

    /// <summary>
    /// One run flag per SYSDEF_LIST position; the constructor sets all eight to true, and
    /// subclasses may clear some.
    /// </summary>
    protected bool[] m_SysdefList;

    private XmlDocument m_pConfigXml;

    /// <summary>
    /// Built by plain concatenation in init, so DestPath must already end with a path separator.
    /// </summary>
    private string m_ConfigXmlPath;

    public CExpertBinaryConvert()
    {
      this.m_SysdefList = new bool[8];
      for (int i = 0; i < 8; i++)
      {
        this.m_SysdefList[i] = true;
      }
    }

    protected override void setMsgList()
    {
      CConvertMsgInfoMng.SetMsgList(new CConvertExpertMsgList());
    }

    public override bool init(string SourcePath, string DestPath, string CallAplName, string CallAplRevision)
    {
      base.init(SourcePath, DestPath, CallAplName, CallAplRevision);
      this.m_ConfigXmlPath = DestPath + "configuration.xml";
      if (!this.createConfigXml(this.m_ConfigXmlPath))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Builds a fresh document with a single TOP root element and always returns true.
    /// </summary>
    public bool createConfigXml(string ConfigPath)
    {
      this.m_pConfigXml = new XmlDocument();
      XmlNode node2 = this.m_pConfigXml.CreateElement("TOP");
      this.m_pConfigXml.AppendChild(node2);
      return true;
    }

    public override long run()
    {
      long num = 0L;
      CNATreeView nATreeView = new CNATreeView();
      CSysdefBinaryConvert cSysdefBinaryConvert = null;
      bool directIPU = false;
      // The on-disk file is recreated before any converter runs; if that fails, run stops with -1.
      num = this.initConfigXmlFile();
      if (num < 0L)
      {
        return -1L;
      }
      // Sysdef 70 runs first; a revision of 2 or more sets directIPU, which later goes to the
      // sysdef 18 converter and triggers the node rearrangement near the end.
      if (this.m_SysdefList[3])
      {
        CSysdef70BinaryConvert cSysdef70BinaryConvert = new CSysdef70BinaryConvert();
        cSysdef70BinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdef70BinaryConvert.AllParse();
        if (num < 0L)
        {
          return -2L;
        }
        directIPU = (cSysdef70BinaryConvert.m_Rivision >= 2u);
      }
      if (this.m_SysdefList[5])
      {
        cSysdefBinaryConvert = new CSysdef78BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -3L;
        }
      }
      if (this.m_SysdefList[1])
      {
        cSysdefBinaryConvert = new CSysdef21BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -4L;
        }
      }
      // The loop body runs at most once, and only when the tree already has at least one top-level
      // node; it breaks at once if the 77 flag is off, and otherwise runs the 77 converter and
      // breaks.
      foreach (CConvertNode item in nATreeView.Nodes)
      {
        if (!this.m_SysdefList[4])
        {
          break;
        }
        cSysdefBinaryConvert = new CSysdef77BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -5L;
        }
        break;
      }
      if (this.m_SysdefList[6])
      {
        cSysdefBinaryConvert = new CSysdef7CBinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -3L;
        }
      }
      if (this.m_SysdefList[2])
      {
        cSysdefBinaryConvert = new CSysdef42BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -6L;
        }
      }
      if (this.m_SysdefList[7])
      {
        cSysdefBinaryConvert = new CSysdef80BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -6L;
        }
      }
      // Node data is adjusted only after every earlier converter has filled the tree, and before
      // sysdef 18 parses.
      if (!nATreeView.adjustAllNodeInfo())
      {
        return -7L;
      }
      if (this.m_SysdefList[0])
      {
        cSysdefBinaryConvert = new CSysdef18BinaryConvert();
        cSysdefBinaryConvert.init(nATreeView, this.m_SourcePath, this.m_DestPath);
        ((CSysdef18BinaryConvert)cSysdefBinaryConvert).m_bIsDirectIPU2 = directIPU;
        // The direct IPU2 flag is set before parsing; if sysdef 70 was skipped, the flag stays
        // false.
        num = cSysdefBinaryConvert.AllParse();
        if (num < 0L)
        {
          return -8L;
        }
      }
      // setAllProperty runs on the whole tree before the direct IPU2 rearrangement below.
      if (!nATreeView.setAllProperty())
      {
        return -9L;
      }

      if (directIPU)  // ダイレクトIPU2の処理
      {
          for (int i = 0; i < nATreeView.Nodes.Count; i++)
          {
              CConvertNode pNANode = (CConvertNode)(nATreeView.Nodes[i]);

              // A top-level node with model code 147 is removed and replaced by the first child of
              // its first child, which is appended at the end of the list.
              if (pNANode.RepresentativeModelCode == 147)
              {
                  // いま見ているリモートIOはキャンセル
                  nATreeView.Nodes.Remove(pNANode);

                  // リモートIO直下のIPU2Nodeを取ってNATreeViewに付けなおす
                  // 1slotに1つしかない想定
                  pNANode = (CConvertNode)pNANode.Nodes[0]; //CRemoteIOMasterNode
                  pNANode = (CConvertNode)pNANode.Nodes[0]; //CIPU2TLinkNode
                  nATreeView.Nodes.Add(pNANode);
                  // Remove shifts the later nodes down one place, so i is stepped back to look at
                  // that slot again; e.g. with [A(147), B], A is removed, G is appended giving [B,
                  // G], and B is checked next at i = 0.
                  i--;
              }
          }
      }

      /* ファイルのアップデート */
      CsaveConfigFile cCsv = new CsaveConfigFile();
      // run returns the status of the last converter that ran, or the initConfigXmlFile status if
      // none ran.
      cCsv.saveConfigurationXML(this.m_ConfigXmlPath, nATreeView);
      return num;
    }

    /// <summary>
    /// Deletes any existing file, then calls createConfigFile with the caller name and revision
    /// from CfileReader.getConfXML(), then deleteConfigFile; a negative result from either call is
    /// returned as it is.
    /// </summary>
    protected long initConfigXmlFile()
    {
      long num = 0L;
      Cdll cdll = new Cdll();
      if (File.Exists(this.m_ConfigXmlPath))
      {
        File.Delete(this.m_ConfigXmlPath);
      }
      num = cdll.createConfigFile(this.m_ConfigXmlPath, CfileReader.getConfXML().szCallAplName, CfileReader.getConfXML().szCallAplRevision, 0u, "");
      if (num < 0L)
      {
        return num;
      }
      num = cdll.deleteConfigFile(this.m_ConfigXmlPath, 0u);
      if (num < 0L)
      {
        return num;
      }
      return num;
    }
  }
}
