/*
 * Writes the configuration tree shown in a TreeView to the XML configuration file, and patches
 * single values in that file. saveConfigurationXML and saveConfigurationXMLMulti both call
 * makeConfigurationXML, which writes a FileInfo block and then one nested Node element per tree
 * node through writeXML and recursiveNode. writeXML adds each node's properties, IPU2 I/O data and
 * I/O groups. Both save methods call IsDirectIpu2 first, because makeFileInfoXml reads the
 * m_bIsDirectIpu2 flag it sets when writing the Revision. saveConfigurationXML also keeps
 * top-level Node elements of other programs from the previous file, while changeErrorFlag and
 * saveFormSize edit an already saved file in place.
 */
using System;
using System.Text;

using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.IO;

using System.Threading;

namespace CONFIGTOOL
{
  /// <summary>
  /// editXmlNode is static, so it is shared by every instance. The Node search loops store the
  /// matching element in it, and changeErrorFlag then edits that element.
  /// </summary>
  public class CsaveConfigFile
  {
    /// <summary>
    /// Used only by setIPU2IOMData to look up the list index of the I/O type setting.
    /// </summary>
    CconfigFileReader cfr = new CconfigFileReader();
    
    /*---------------------------------------------------------------------------------------------------------*/
    /* XML                                                                                                     */
    /*---------------------------------------------------------------------------------------------------------*/
    static private XmlElement editXmlNode = null;
    
    //IPU2===================================
    private          bool    m_bIsDirectIpu2 = false;
    //IPU2=================================== 
    public void saveConfigurationXML(string szFilePath, TreeView treeView)
    {
        //IPU2===================================
        IsDirectIpu2(treeView);
        //IPU2=================================== 
        CconfigFileReader.NodeInfo nodeInf = new CconfigFileReader.NodeInfo();
        // The tag of the first top-level tree node supplies the No that identifies the program
        // being saved, so the tree must have at least one node. That program's Node element is
        // replaced by freshly written content, and every other top-level Node of the old file is
        // carried over. Example: an old file with Nodes numbered 1, 2 and 3, and a tree whose
        // first node has No 2, ends up with the tree's Nodes followed by the old Nodes 1 and 3.
        nodeInf = (CconfigFileReader.NodeInfo)treeView.Nodes[0].Tag;


        //編集前の構成情報の読み込み
        XmlDocument xmlDoc = new XmlDocument();
        // A null resolver stops Load from fetching any external DTD or entity the file refers to.
        // Every load in this class uses the same setting.
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(szFilePath);
        XmlElement root = xmlDoc.DocumentElement;

        XmlElement element = null;

        //編集前のXML情報から、編集するノードを探しておく
        XmlNodeList nodeList = root.SelectNodes("Node"); //選んだノード以外の情報を消さないようにしないと・・・
        // The relative path Node selects only direct children of the root, so nested Node elements
        // are never compared. Every such element must have a No child, because its InnerText is
        // read directly. When several elements match, the last one is kept.
        for (int i = 0; i < nodeList.Count; i++)
        {
            if (nodeInf.No.ToString() == ((XmlElement)nodeList[i]).SelectSingleNode("No").InnerText)
            {
                //編集するノードのXMLを取っておく
                editXmlNode = (XmlElement)nodeList[i];
            }
        }

        //更新
        MemoryStream fs = new MemoryStream();
        // The new XML is built in memory first, so the file on disk is overwritten only after
        // makeConfigurationXML has finished. If it throws, the old file stays as it was.
        XmlTextWriter xmlWriter = new XmlTextWriter(fs, Encoding.GetEncoding("UTF-8"));
        xmlWriter.Formatting = Formatting.Indented;
        // makeConfigurationXML closes the writer in its finally block, so the stream is flushed
        // before its bytes are written to the file.
        makeConfigurationXML(xmlWriter, nodeInf.No, treeView);
        // MemoryStream.ToArray still returns the written bytes after the writer has closed the
        // stream.
        File.WriteAllBytes(szFilePath, fs.ToArray());


        //編集前の情報を保管しておく
        //再度編集前のXMLをロード

        //再度編集前のXMLをロード
        xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        // The freshly written file is reloaded so that the old Node elements, still held by
        // nodeList from the first document, can be imported into it.
        xmlDoc.Load(szFilePath);
        //ルート取得
        root = xmlDoc.DocumentElement;
        // The loop skips the edited program's Node by the same No comparison, so that Node is not
        // duplicated. ImportNode with deep set to true copies each element and all its descendants
        // into the new document. AppendChild places it after the generated height and width
        // elements.
        for (int i = 0; i < nodeList.Count; i++)
        {
            //編集対象のノードは、このとき追加しない
            if (nodeInf.No.ToString() != ((XmlElement)nodeList[i]).SelectSingleNode("No").InnerText)
            {
                element = (XmlElement)nodeList[i];
                XmlNode node = xmlDoc.ImportNode(element, true);
                root.AppendChild(node);
            }
        }
        xmlDoc.Save(szFilePath);
    }

    /// <summary>
    /// Writes the whole document: an xml root holding FileInfo, then one Node element per top-level
    /// tree node with its subtree nested inside. It ends with a fixed height of 500 and width of
    /// 900, which saveFormSize can later overwrite.
    /// </summary>
    public void makeConfigurationXML(XmlWriter xmlWriter, int code, TreeView treeView)
    {
      CconfigFileReader.NodeInfo nodeInf = new CconfigFileReader.NodeInfo();
      TreeNodeCollection nodes = treeView.Nodes;
      try
      {
          // Passing false emits the XML declaration with standalone set to no.
          xmlWriter.WriteStartDocument(false);
        xmlWriter.WriteStartElement("xml");

        //FileInfo新規作成
        //----------
        makeFileInfoXml(xmlWriter);
        //----------

        foreach (TreeNode node in nodes)
        {
          xmlWriter.WriteStartElement("Node");
          writeXML(node, xmlWriter);
          recursiveNode(node, xmlWriter);
          xmlWriter.WriteEndElement();
        }

        //サイズ
        xmlWriter.WriteStartElement("height");
        xmlWriter.WriteString("500");
        xmlWriter.WriteEndElement();
        xmlWriter.WriteStartElement("width");
        xmlWriter.WriteString("900");
        xmlWriter.WriteEndElement();

        xmlWriter.WriteEndElement();
      }
      finally
      {
        // The XmlTextWriter passed by the callers also closes its underlying stream when closed.
        // This happens both on success and when an exception is thrown.
        xmlWriter.Close();
      }
    }

    /// <summary>
    /// Works depth-first: each child's Node element is opened, filled by writeXML, and given its
    /// own children recursively before it is closed, so the XML nesting mirrors the tree.
    /// </summary>
    private void recursiveNode(TreeNode treeNode, XmlWriter xmlWriter)
    {
      foreach (TreeNode node in treeNode.Nodes)
      {
        xmlWriter.WriteStartElement("Node");
        writeXML(node, xmlWriter);
        recursiveNode(node, xmlWriter);
        xmlWriter.WriteEndElement();
      }
    }

    private void writeXML(TreeNode treeNode, XmlWriter xmlWriter)
    {
      CconfigFileReader.NodeInfo nodeInf = (CconfigFileReader.NodeInfo)treeNode.Tag;

      // Type is written first because an attribute can only be added after WriteStartElement and
      // before any child content.
      xmlWriter.WriteAttributeString("Type", "", nodeInf.Type.ToString());
      xmlWriter.WriteStartElement("UserName");
      xmlWriter.WriteString(nodeInf.UserName);
      xmlWriter.WriteEndElement();
      xmlWriter.WriteStartElement("Module");
      xmlWriter.WriteString(nodeInf.Module);
      xmlWriter.WriteEndElement();
      xmlWriter.WriteStartElement("Model");
      xmlWriter.WriteString(nodeInf.Model);
      xmlWriter.WriteEndElement();
      // SFC action and transition nodes are saved without a No element, and every other node type
      // gets one.
      if ((nodeInf.Type != (int)CconfigFileReader.NODE_TYPE.TREETYPE_SFC_ACTION)
       && (nodeInf.Type != (int)CconfigFileReader.NODE_TYPE.TREETYPE_SFC_TRANSIT))
      {
        xmlWriter.WriteStartElement("No");
        xmlWriter.WriteString(nodeInf.No.ToString());
        xmlWriter.WriteEndElement();
      }
      xmlWriter.WriteStartElement("Expand");
      xmlWriter.WriteString(nodeInf.IsExpand.ToString());
      xmlWriter.WriteEndElement();
      // Only top-level nodes carry ErrorFlag and Language. The ErrorFlag value comes from the
      // configuration returned by CfileReader.getConfXML, not from the node.
      if (treeNode.Parent == null) // root
      {
        CfileReader.Sxml pobjXmlFile = CfileReader.getConfXML();

        xmlWriter.WriteStartElement("ErrorFlag");
        xmlWriter.WriteString(pobjXmlFile.byErrorFlag.ToString());
        xmlWriter.WriteEndElement();

        //Load時に言語切り替えて、保存した.xmlを開くと、
        //Save再接続されないため、ここでも現在の言語を保存しておく必要あり。
        writeLanguagefXML(xmlWriter);

      }

      writePropertyXML(treeNode, xmlWriter);

      //IPU2===================================
      setIPU2IOMData(treeNode, nodeInf, xmlWriter);
      //IPU2=================================== 

      //ユーザ実装処理をIPUに適用するか？

      //flagを保存する
      xmlWriter.WriteStartElement("Implement");

      xmlWriter.WriteString(nodeInf.Implement.ToString());

      xmlWriter.WriteEndElement();

      if (nodeInf.IOGroup != null)
      {
        // Writes one IOGroup element per array entry, with every value as an attribute. A null or
        // empty array writes no IOGroup.
        for (int i = 0; i < nodeInf.IOGroup.Length; i++)
        {
          xmlWriter.WriteStartElement("IOGroup");

          xmlWriter.WriteAttributeString("TaskLv", "", nodeInf.IOGroup[i].IOlv.ToString()); ;
          xmlWriter.WriteAttributeString("In", "", nodeInf.IOGroup[i].IOin.ToString());
          xmlWriter.WriteAttributeString("Out", "", nodeInf.IOGroup[i].IOout.ToString());
          xmlWriter.WriteAttributeString("InBit", "", nodeInf.IOGroup[i].InBitStr);
          xmlWriter.WriteAttributeString("OutBit", "", nodeInf.IOGroup[i].OutBitStr);

          xmlWriter.WriteEndElement();
        }
      }

      // Syukutai is saved as an empty element, and its presence alone stands for true.
      if (nodeInf.Syukutai == true)
      {
        xmlWriter.WriteStartElement("Syukutai");
        xmlWriter.WriteEndElement();
      }
    }


    /// <summary>
    /// ユーザ設定情報をXMLに保存
    /// </summary>
    /// <param name="treeNode"></param>
    /// <param name="xmlWriter"></param>
    private void writePropertyXML(TreeNode treeNode, XmlWriter xmlWriter)
    {
        // Nothing is written for a property whose tab list is null. Otherwise the output is a
        // Property element holding PageNum, then one PageConf per tab (id, DataNum) containing one
        // DataConf per setting (id, data). Each tab's aConfList must be non-null.
        CfileReader.Smodule property = CconfigFileReader.getTagProperty(treeNode);
        
        if (property.aTabList == null)
        {
            //RF SYSTEM以外のプログラム
            return;
        }
        else
        {
            xmlWriter.WriteStartElement("Property");
            xmlWriter.WriteStartElement("PageNum");
            xmlWriter.WriteString(property.nPageNum.ToString());
            xmlWriter.WriteEndElement();
            foreach (CfileReader.StabData tabData in property.aTabList)
            {
                xmlWriter.WriteStartElement("PageConf");
                xmlWriter.WriteAttributeString("id", "", tabData.nId.ToString());
                xmlWriter.WriteAttributeString("DataNum", "", tabData.nDataNum.ToString());
                foreach (CfileReader.SconfData confData in tabData.aConfList)
                {
                    xmlWriter.WriteStartElement("DataConf");
                    xmlWriter.WriteAttributeString("id", "", confData.nId.ToString());
                    xmlWriter.WriteAttributeString("data", "", confData.szData.ToString());
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }
    }

    /// <summary>
    /// 保存時にも言語をきちんと保存するようにした。
    /// </summary>
    /// <param name="xmlWriter"></param>
    private void writeLanguagefXML(XmlWriter xmlWriter)
    {
        xmlWriter.WriteStartElement("Language");
        // Only the exact UI culture names en-US and ja-JP map to a code, and any other culture
        // writes an empty Language element. makeFileInfoXml uses the same mapping.
        if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
        {
            xmlWriter.WriteString("001");
        }
        else if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
        {
            xmlWriter.WriteString("081");
        }
        else
        {
            // error
            xmlWriter.WriteString("");
        }
        xmlWriter.WriteEndElement();
    }

    /// <summary>
    /// ErrorFlagの内容を変更する
    /// </summary>
    /// <param name="szFilePath"></param>
    /// <param name="treeView"></param>
    public void changeErrorFlag(string szFilePath, TreeView treeView)
    {
        // Rewrites only the ErrorFlag text of the saved program's Node, using the current value
        // from CfileReader.getConfXML, and saves the rest of the file unchanged. The first tree
        // node's No selects which element to change.
        CconfigFileReader.NodeInfo nodeInf = (CconfigFileReader.NodeInfo)treeView.Nodes[0].Tag;

        //編集前の構成情報の読み込み
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(szFilePath);
        XmlElement root = xmlDoc.DocumentElement;

        //編集前のXML情報から、編集するノードを探しておく
        XmlNodeList nodeList = root.SelectNodes("//Node"); //選んだノード以外の情報を消さないようにしないと・・・
        // The path //Node finds Node elements at any depth, unlike the direct-child search in
        // saveConfigurationXML. The last match is kept.
        for (int i = 0; i < nodeList.Count; i++)
        {
            // A Node that has no No child is skipped, because SelectSingleNode returns null.
            if ((((XmlElement)nodeList[i]).SelectSingleNode("No") != null)
             && (nodeInf.No.ToString() == ((XmlElement)nodeList[i]).SelectSingleNode("No").InnerText))
            {
                //編集するノードのXMLを取っておく
                editXmlNode = (XmlElement)nodeList[i];
            }
        }

        // The matched Node must contain an ErrorFlag element, which writeXML writes only for
        // top-level tree nodes.
        CfileReader.Sxml pobjXmlFile = CfileReader.getConfXML();

        //構成情報更新
        editXmlNode.SelectSingleNode("ErrorFlag").InnerText = pobjXmlFile.byErrorFlag.ToString();

        xmlDoc.Save(szFilePath);
    }

    public void saveConfigurationXMLMulti(string szFilePath, TreeView treeView)
    {

        // Replaces the whole file with the current tree. Unlike saveConfigurationXML, no Node
        // elements from the old file are kept.
        CconfigFileReader.NodeInfo nodeInf = (CconfigFileReader.NodeInfo)treeView.Nodes[0].Tag;

        //IPU2===================================
        IsDirectIpu2(treeView);
        //IPU2=================================== 

        //編集前の構成情報の読み込み
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        // The existing file is still loaded first, so Load throws and nothing is overwritten when
        // the file is missing or not well-formed.
        xmlDoc.Load(szFilePath);
        XmlElement root = xmlDoc.DocumentElement;

        XmlNodeList nodeList = root.SelectNodes("Node");
        //更新
        FileStream fs = new FileStream(szFilePath, FileMode.Create, FileAccess.Write);
        // Unlike saveConfigurationXML, output goes straight to the file opened with
        // FileMode.Create, which truncates it at once. If generation throws, the file does not
        // keep its old content.
        XmlTextWriter xmlWriter = new XmlTextWriter(fs, Encoding.GetEncoding("UTF-8"));
        xmlWriter.Formatting = Formatting.Indented;
        makeConfigurationXML(xmlWriter, nodeInf.No, treeView);
        // makeConfigurationXML has already closed this stream through the writer, and closing it
        // again has no effect.
        fs.Close();

    }

    /// <summary>
    /// フォーム画面のサイズを保存すうｒ
    /// XMLに、フォーム画面のサイズをheight,widthのタグで埋め込み
    /// </summary>
    /// <param name="szFilePath">保存先</param>
    /// <param name="nHeight">画面サイズ</param>
    /// <param name="nWidth">画面サイズ</param>
    public void saveFormSize(string szFilePath, int nHeight, int nWidth)
    {

        // XML情報よみこみ
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(szFilePath);
        XmlElement root = xmlDoc.DocumentElement;


        XmlNode node;
        // height and width are looked up only as direct children of the root. Each one is updated
        // in place when present and appended as a new element otherwise, so a file lacking them
        // gains them here. For example, nHeight 500 becomes the text 500.
        if (root.SelectSingleNode("height") != null)
        {
            root.SelectSingleNode("height").InnerText = Convert.ToString(nHeight);
        }
        else
        {
            node = xmlDoc.CreateNode(XmlNodeType.Element, "height", "");
            node.InnerText = Convert.ToString(nHeight);
            root.AppendChild(node);
        }

        if (root.SelectSingleNode("width") != null)
        {
            root.SelectSingleNode("width").InnerText = Convert.ToString(nWidth);
        }
        else
        {
            node = xmlDoc.CreateNode(XmlNodeType.Element, "width", "");
            node.InnerText = Convert.ToString(nWidth);
            root.AppendChild(node);
        }

        xmlDoc.Save(szFilePath);

    }




    /// <summary>
    /// 各プログラムのFileInfoを書く
    /// </summary>
    /// <param name="xmlWriter"></param>
    public void makeFileInfoXml(XmlWriter xmlWriter)
    {
      // Revision is 2 when IsDirectIpu2 has found a direct IPU2 program file among the top-level
      // nodes, and 1 otherwise, so IsDirectIpu2 must run before this method.
      xmlWriter.WriteStartElement("FileInfo");

      //MasterRevision
      xmlWriter.WriteStartElement("Revision");

      //IPU2===================================
          if (m_bIsDirectIpu2 == true)
          {
              xmlWriter.WriteString("2");
          }
          else
          {
              xmlWriter.WriteString("1");
          }
      //IPU2=================================== 

      xmlWriter.WriteEndElement();


      //MakeAplicationList
      xmlWriter.WriteStartElement("MakeAplicationList");

      bool isFind = false;


      // alName and alList are parallel lists: entry i of each forms one MakeAplication element.
      ArrayList alName = new ArrayList();
      ArrayList alList = new ArrayList();
      // Entries are copied from the loaded configuration's MakeAplicationList, dropping any whose
      // Name or Revision attribute is missing or empty. An entry whose name matches the calling
      // application takes its current revision instead. Example: loaded entries A rev 1 and B rev
      // 3, with calling application B rev 4, give A 1, B 4. With calling application C rev 2, they
      // give A 1, B 3, C 2.
      if ((CfileReader.getConfXML()).MakeAplicationListNode != null)
      {
          XmlNodeList aplListNode = CfileReader.getConfXML().MakeAplicationListNode.SelectNodes("MakeAplication");
          for (int i = 0; i < aplListNode.Count; i++)
          {
              string workName = "";
              string workRevision = "";

              XmlNode aplNode = aplListNode[i];
              XmlAttribute xmlAttr;
              xmlAttr = aplNode.Attributes["Name"];
              if (xmlAttr != null)
              {
                  workName = xmlAttr.Value;
              }
              xmlAttr = aplNode.Attributes["Revision"];
              if (xmlAttr != null)
              {
                  workRevision = xmlAttr.Value;
              }
              if ((workName.Length > 0) && (workRevision.Length > 0))
              {
                  if (CfileReader.getConfXML().szCallAplName == workName)
                  {
                      workRevision = CfileReader.getConfXML().szCallAplRevision;
                      isFind = true;
                  }
                  alName.Add(workName);
                  alList.Add(workRevision);
              }
          }
      }
      // When no loaded entry named the calling application, including when the list node is
      // absent, the calling application is added at the end with its current revision.
      if (isFind == false)
      {
          alName.Add(CfileReader.getConfXML().szCallAplName);
          alList.Add(CfileReader.getConfXML().szCallAplRevision);
      }

      for (int i = 0; i < alName.Count; i++)
      {
          xmlWriter.WriteStartElement("MakeAplication");
          xmlWriter.WriteAttributeString("Name", (string)alName[i]);
          xmlWriter.WriteAttributeString("Revision", (string)alList[i]);
          xmlWriter.WriteEndElement();
      }

      xmlWriter.WriteEndElement();

      //Load時に言語切り替えて、保存した.xmlを開くと、
      //Save再接続されないため、ここでも現在の言語を保存しておく必要あり。

      xmlWriter.WriteStartElement("Language");
      if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
      {
          xmlWriter.WriteString("001");
      }
      else if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
      {
          xmlWriter.WriteString("081");
      }
      else
      {
          // error
          xmlWriter.WriteString("");
      }
      xmlWriter.WriteEndElement();

      xmlWriter.WriteEndElement();

    }

    //IPU2===================================
    /// <summary>
    /// IPU2のIOM情報をxmlファイルに書き込み
    /// </summary>
    /// <param name="treeNode"></param>
    /// <param name="ni"></param>
    /// <param name="xmlWriter"></param>
    private void setIPU2IOMData(TreeNode treeNode, CconfigFileReader.NodeInfo ni, XmlWriter xmlWriter)
    {
        // Writes I/O size data only for NP module nodes whose grandparent is a special program
        // file node or a direct IPU2 program file node. Every other node returns before anything
        // is written.
        if (ni.Type != (int)CconfigFileReader.NODE_TYPE.TREETYPE_NP_MODULE)
        {
            return;
        }
        if (treeNode.Parent == null)
        {
            return;
        }
        else
        {
            if (treeNode.Parent.Parent == null)
            {
                return;
            }
        }
        if ((CconfigFileReader.getTagType(treeNode.Parent.Parent) != (int)CconfigFileReader.NODE_TYPE.TREETYPE_SPECIALPROGRAMFILE)
         && (CconfigFileReader.getTagType(treeNode.Parent.Parent) != (int)CconfigFileReader.NODE_TYPE.TREETYPE_SPECIALPROGRAMFILE_DIRECT_IPU2))
        {
            return;
        }

        CfileReader.Smodule property = ni.Property;
        CproductInfoFileReader.SproductModule stProductModuleInfo;

        // The module is looked up by its model, and its ipuData supplies the I/O category and word
        // lengths used below.
        stProductModuleInfo = CproductInfoFileReader.searchProductModule(ni.Model);

        //IO/Mのデータ型取得
        int nTypeArrayID = cfr.getIDtoArrayID(
            (int)CfileReader.Smodule.MODULE_IO_SET.MODULE_IO_SET_TYPE,
            property.aTabList[0].aConfList);

        // The type setting is read from the first tab before the category is checked, so every
        // qualifying node needs a property with at least one tab. Category 1 is written as analog.
        // Category 0 is written as digital or analog depending on the setting. Any other category
        // writes nothing.
        if (stProductModuleInfo.ipuData.nIOcategory == 1) //アナログ
        {
            //点数カテゴリー
            xmlWriter.WriteStartElement("IOcategory");
            xmlWriter.WriteString(((int)(CconfigFileReader.IO_CATEGORY_CAPABILITY.IO_CATEGORY_ANALOG)).ToString());
            xmlWriter.WriteEndElement();
            // Models beginning APL get the unscaled word lengths and a Pulse type, regardless of
            // the setting. The model must be at least three characters long.
            if (stProductModuleInfo.szModel.Substring(0, 3) == "APL")
            {
                #region APL
                //I/O PC ワードサイズ   アプリケーションの場合も為
                //---------------------------------------------------

                //ワードサイズ
                xmlWriter.WriteStartElement("WordLength");
                xmlWriter.WriteAttributeString("input", stProductModuleInfo.ipuData.nInputWordLength.ToString());
                xmlWriter.WriteAttributeString("output", stProductModuleInfo.ipuData.nOutputWordLength.ToString());
                xmlWriter.WriteEndElement();

                //データ設定
                xmlWriter.WriteStartElement("IO_Type0");
                xmlWriter.WriteStartElement("Pulse");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                #endregion
                return;
            }
            else
            {
                // nTypeArrayID is -1 when no setting has the type ID, and an index at or past the
                // end of the list is handled the same way. Both cases write unscaled lengths and
                // AnalogBinary, the same as the value 0.
                if ((nTypeArrayID == -1) || (property.aTabList[0].aConfList.Length < nTypeArrayID + 1))
                {
                    // データ設定され項目が無い場合はIO/Mの種別をAnalog/Binary扱いとする
                    #region データ設定項目なし
                    //I/O PC ワードサイズ   アプリケーションの場合も
                    //---------------------------------------------------

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    xmlWriter.WriteAttributeString("input", stProductModuleInfo.ipuData.nInputWordLength.ToString());
                    xmlWriter.WriteAttributeString("output", stProductModuleInfo.ipuData.nOutputWordLength.ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("AnalogBinary"); ;
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    #endregion
                    return;
                }

                //データ設定されている値によって設定を変える
                if (property.aTabList[0].aConfList[nTypeArrayID].szData == "0")
                {
                    //Binaryを選択している
                    #region Binaryを選択している
                    //I/O PC ワードサイズ   アプリケーションの場合も
                    //---------------------------------------------------

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    xmlWriter.WriteAttributeString("input", stProductModuleInfo.ipuData.nInputWordLength.ToString());
                    xmlWriter.WriteAttributeString("output", stProductModuleInfo.ipuData.nOutputWordLength.ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("AnalogBinary"); ;
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    #endregion
                    return;
                }
                else
                {
                    #region Floatを選択している
                    //I/O PC ワードサイズ   アプリケーションの場合も
                    //---------------------------------------------------

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    // Any setting value other than 0 doubles both word lengths and selects
                    // AnalogFP. For example, an input length of 4 is written as 8.
                    xmlWriter.WriteAttributeString("input", (stProductModuleInfo.ipuData.nInputWordLength * 2).ToString());
                    xmlWriter.WriteAttributeString("output", (stProductModuleInfo.ipuData.nOutputWordLength * 2).ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("AnalogFP"); ;
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    #endregion
                    return;
                }
            }
        }
        else
        {
            if (stProductModuleInfo.ipuData.nIOcategory == 0)
            {
                // For digital modules, a missing setting and the value 0 produce the same output:
                // digital category, unscaled lengths and a Degital type.
                if ((nTypeArrayID == -1) || (property.aTabList[0].aConfList.Length < nTypeArrayID + 1))
                {
                    //点数カテゴリー
                    xmlWriter.WriteStartElement("IOcategory");
                    xmlWriter.WriteString(((int)(CconfigFileReader.IO_CATEGORY_CAPABILITY.IO_CATEGORY_DIGITAL)).ToString());
                    xmlWriter.WriteEndElement();

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    xmlWriter.WriteAttributeString("input", stProductModuleInfo.ipuData.nInputWordLength.ToString());
                    xmlWriter.WriteAttributeString("output", stProductModuleInfo.ipuData.nOutputWordLength.ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("Degital");
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    return;
                }

                //データ設定されている値によって設定を変える
                if (property.aTabList[0].aConfList[nTypeArrayID].szData == "0")
                {
                    //DigitalⅠ、Ⅲを選択している
                    //点数カテゴリー
                    xmlWriter.WriteStartElement("IOcategory");
                    xmlWriter.WriteString(((int)(CconfigFileReader.IO_CATEGORY_CAPABILITY.IO_CATEGORY_DIGITAL)).ToString());
                    xmlWriter.WriteEndElement();

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    xmlWriter.WriteAttributeString("input", stProductModuleInfo.ipuData.nInputWordLength.ToString());
                    xmlWriter.WriteAttributeString("output", stProductModuleInfo.ipuData.nOutputWordLength.ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("Degital");
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
                else
                {
                    //DigitalⅡを選択している
                    //点数カテゴリー
                    xmlWriter.WriteStartElement("IOcategory");
                    xmlWriter.WriteString(((int)(CconfigFileReader.IO_CATEGORY_CAPABILITY.IO_CATEGORY_ANALOG)).ToString());
                    xmlWriter.WriteEndElement();

                    //ワードサイズ
                    xmlWriter.WriteStartElement("WordLength");
                    // Any other value switches to the analog category and multiplies both word
                    // lengths by 32, so an input length of 2 is written as 64. It then lists both
                    // the AnalogBinary and ContinuousPulse types.
                    xmlWriter.WriteAttributeString("input", (stProductModuleInfo.ipuData.nInputWordLength * 32).ToString());
                    xmlWriter.WriteAttributeString("output", (stProductModuleInfo.ipuData.nOutputWordLength * 32).ToString());
                    xmlWriter.WriteEndElement();

                    //データ設定 (連続パルスに設定するようにする)
                    xmlWriter.WriteStartElement("IO_Type0");
                    xmlWriter.WriteStartElement("AnalogBinary"); ;
                    xmlWriter.WriteEndElement();
                    //規定値としてはPulse幅選択機能追加で自身のパルス長を使用出来るContinuousPulseを使用する
                    xmlWriter.WriteStartElement("ContinuousPulse"); ;
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
            }

        }

    }

    /// <summary>
    /// IPU2のハンドラかどうか
    /// </summary>
    /// <param name="treeView"></param>
    private void IsDirectIpu2(TreeView treeView)
    {
        // Only the top-level nodes are checked, and the flag is set on the first match. This
        // method never sets the flag back to false.
        foreach (TreeNode node in treeView.Nodes)
        {
            if (CconfigFileReader.getTagType(node) == (int)CconfigFileReader.NODE_TYPE.TREETYPE_SPECIALPROGRAMFILE_DIRECT_IPU2)
            {
                m_bIsDirectIpu2 = true;
                break;
            }
        }
    }
    //IPU2=================================== 

  }
}
