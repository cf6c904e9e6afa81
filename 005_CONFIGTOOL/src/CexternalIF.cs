/*
 * Edits an XML configuration file that describes a tree of Node elements (NA, TLINK, SLOT,
 * SLOTIOM, SLOTIO, RIO, DIO and RIM types), each told apart by a Type attribute and numbered by a
 * No child. Most public methods share one pattern. They load the file through
 * CfileReader.loadDocument and locate one target node with one of the three lookup helpers. They
 * then add, change or remove IOGroup, Syukutai or Implement children below it and write the whole
 * document back to the same path, returning 0, or return -1 without saving when the target is
 * missing. Flag strings passed in are read one character at a time as digits, at positions
 * computed from the No values of the nodes being visited. setIOGroup alone works on a document the
 * caller already holds and leaves saving to the caller; the class keeps no state between calls.
 */
#define LIB_FILE
using System;
using System.Xml;

namespace CONFIGTOOL
{
    ///--CLASS---------------------------------------------------------------------
    /// <summary>
    ///		CexternalIF
    /// </summary>
    /// <remarks>
    ///		概要：　外部への共通API
    /// </remarks>
    ///----------------------------------------------------------------------------
    internal class CexternalIF
    {
        #region -- Constant --

        private const int MAX_NA_NUM = 1;
        private const int MAX_SLOT_NUM = 6;
        private const int MAX_LINE_NUM = 2;
        private const int MAX_LINE_RIM_NUM = 32;
        /// <summary>
        /// Stride setIOGroupList uses to place a RIO's block in the In and Out lists: a RIM under a
        /// RIO sits at RIO No × 16 + RIM No, e.g. RIO 2 and RIM 3 give position 35.
        /// </summary>
        private const int MAX_RIO_NUM = 16;

        #endregion

        #region -- Public Method --

        ///******************************************************************************
        ///*						指定ノードを取得
        ///******************************************************************************
        /// <summary>
        /// 指定ノードを取得
        /// </summary>
        /// <param name="xmlRoot">rootXML</param>
        /// <param name="ulNaNo">NA番号</param>
        /// <returns>draw図形Node</returns>
        public System.Xml.XmlElement getTargetNaNode(XmlElement xmlRoot, UInt64 ulNaNo)
        {
            // Returns the first NA-type Node in document order, at any depth below xmlRoot, whose
            // No text equals the decimal form of ulNaNo, or null when none matches. Every NA node
            // visited before a match must have a No child for the comparison to run.
            XmlElement xmlTergetNode = null;
            XmlNodeList xmlNodeP;

            // The type constant is concatenated into the XPath, so the Type attribute must hold
            // its text form; "//" from self reaches descendant Node elements at every depth but
            // not xmlRoot itself.
            xmlNodeP = xmlRoot.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.NA + "']");
            for (int i = 0; i < xmlNodeP.Count; i++)
            {
                // The comparison is on exact text, and UInt64.ToString gives plain digits with no
                // padding, so a No written as "01" does not match 1.
                if (ulNaNo.ToString() == ((XmlElement)xmlNodeP[i]).SelectSingleNode("No").InnerText)
                {
                    xmlTergetNode = (XmlElement)xmlNodeP[i];
                    break;
                }                
            }

            return xmlTergetNode;
        }


        ///******************************************************************************
        ///*						指定ノードを取得
        ///******************************************************************************
        /// <summary>
        /// 指定ノードを取得
        /// </summary>
        /// <param name="xmlRoot">rootXML</param>
        /// <param name="ulNaNo">NA番号</param>
        /// <returns>draw図形Node</returns>
        public System.Xml.XmlElement getTargetNode(XmlElement xmlRoot, UInt64 ulNaNo)
        {
            // Unlike getTargetNaNode, only direct Node children of xmlRoot are searched and their
            // Type is not checked, so the first child of any type whose No text equals ulNaNo is
            // returned, or null when none matches.
            XmlElement xmlTergetNode = null;
            XmlNodeList xmlNodeP;

            xmlNodeP = xmlRoot.SelectNodes("child::Node");
            for (int i = 0; i < xmlNodeP.Count; i++)
            {
                if (ulNaNo.ToString() == ((XmlElement)xmlNodeP[i]).SelectSingleNode("No").InnerText)
                {
                    xmlTergetNode = (XmlElement)xmlNodeP[i];
                    break;
                }
            }

            return xmlTergetNode;
        }


        ///******************************************************************************
        ///*						指定ノードを取得
        ///******************************************************************************
        /// <summary>
        /// 指定ノードを取得
        /// </summary>
        /// <param name="xmlRoot">rootXML</param>
        /// <param name="ulNo">番号</param>
        /// <param name="nType">ノード種別</param>
        /// <returns>draw図形Node</returns>
        public System.Xml.XmlElement getTargetTypeNode(XmlElement xmlRoot, UInt64 ulNo, int nType)
        {
            // Searches descendant Node elements of the given type in document order and returns
            // the first whose No is either the decimal form of ulNo or the literal "-1", or null
            // when none qualifies.
            XmlElement xmlTergetNode = null;
            XmlNodeList xmlNodeP;

            // nType is inserted as a number, so it must equal the Type attribute's text exactly.
            xmlNodeP = xmlRoot.SelectNodes("self::node()//Node[@Type='" + nType + "']");
            for (int i = 0; i < xmlNodeP.Count; i++)
            {
                string strNo = ((XmlElement)xmlNodeP[i]).SelectSingleNode("No").InnerText;
                // A node whose No is "-1" matches any requested number and is returned as soon as
                // it is reached, even if a node with the exact number comes later; the DirectIPUII
                // methods call this with 0.
                if (strNo =="-1" || ulNo.ToString() == strNo)
                {
                    xmlTergetNode = (XmlElement)xmlNodeP[i];
                    break;
                }
            }            

            return xmlTergetNode;
        }


        ///******************************************************************************
        ///*						対象NAのIOGroup設定確認
        ///******************************************************************************
        /// <summary>
        /// 対象NAのIOGroup設定確認
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <param name="szInList">受信リスト</param>
        /// <param name="szOutList">送信リスト</param>
        /// <param name="szInIOMList">IOM受信リスト</param>
        /// <param name="szOutIOMList">IOM送信リスト</param>
        /// <param name="nLv">タスクレベル</param>
        /// <returns>成否</returns>
        public Int64 setIOGroupList(string szConfigPath,
                                    UInt64 ulNaNo,
                                    string szInList,
                                    string szOutList,
                                    string szInIOMList,
                                    string szOutIOMList,
                                    int nLv)
        {
            // Writes In and Out flags for one task level onto every RIM found under the NA's
            // TLINK/SLOT/SLOTIOM path, taking each flag from a digit string. RIMs under a RIO read
            // szInList and szOutList; RIMs directly under a SLOTIOM read szInIOMList and
            // szOutIOMList. Returns -1 with nothing saved when no NA has that number.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            // The file is reloaded on every call, so changes saved by earlier calls are seen and
            // nothing is cached between calls.
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            XmlElement xmlTlink = null;
            XmlElement xmlRim = null;
            XmlElement xmlSyukutai = null;
            XmlElement xmlIn = null;
            XmlElement xmlOut = null;
            string szCol;

            xmlNa = getTargetNaNode(xmlRoot, ulNaNo);
            if (xmlNa == null)
            {
                return -1;
            }

            XmlNodeList xmlTlinkL;
            XmlNodeList xmlSlotL = null;
            XmlNodeList xmlRimL = null;
            XmlNodeList xmlInOutL = null;
            XmlElement xmlSlot = null;
            XmlElement xmlRio = null;
            string szTmp;
            int nTLinkNo = 0;
            int nRIMNo = 0;
            int nIn = 0;
            int nOut = 0;
            int nIndex = 0;
            int nIndexTmp = 0;

            // Only TLINKs that are direct children of the NA are walked, and the slot path below
            // is fixed to SLOT then SLOTIOM, so RIMs under SLOTIO/DIO branches are not touched
            // here.
            xmlTlinkL = xmlNa.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.TLINK + "']");

            for (int i = 0; i < xmlTlinkL.Count; i++)
            {
                xmlTlink = (XmlElement)xmlTlinkL[i];

                // Slot情報取得
                xmlSlotL = xmlTlink.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOT + "']" + 
                                                "/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOTIOM + "']");

                for (int j = 0; j < xmlSlotL.Count; j++)
                {                    
                    xmlSlot = (XmlElement)xmlSlotL[j];
                    // The union returns RIO and RIM children together in document order, and the
                    // Type check below decides which pair of lists each one reads.
                    xmlInOutL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIO + "'] | " + 
                                                    "self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                    
                    for (int k = 0; k < xmlInOutL.Count; k++)
                    {
                        xmlRio = (XmlElement)xmlInOutL[k];
                        xmlRim = (XmlElement)xmlRio.SelectSingleNode("self::node()/No");
                        szTmp = xmlRim.InnerText;
                        nRIMNo = System.Convert.ToInt32(szTmp);

                        if (xmlRio.Attributes["Type"].Value == CconfigModule.st_NODE_TYPE.RIO.ToString())
                        {                            
                            xmlSyukutai = (XmlElement)xmlRio.SelectSingleNode("self::node()/No");
                            szTmp = xmlSyukutai.InnerText;
                            // nTLinkNo is read from the same No node as above, so it holds the
                            // RIO's own number, which becomes the block number for that RIO's
                            // RIMs.
                            nTLinkNo = System.Convert.ToInt32(szTmp);

                            xmlRimL = xmlRio.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");

                            for (int l = 0; l < xmlRimL.Count; l++)
                            { 
                                xmlRim = (XmlElement)xmlRimL[l];
                                xmlIn = (XmlElement)xmlRim.SelectSingleNode("self::node()/No");
                                szTmp = xmlIn.InnerText;
                                nIn = System.Convert.ToInt32(szTmp);
                                // Position = RIM No + RIO No × MAX_RIO_NUM; e.g. RIO No 1 and RIM
                                // No 4 read character 20 of both szInList and szOutList, so both
                                // strings must be at least that long.
                                nIn += (nTLinkNo * MAX_RIO_NUM);
                                nIndex = nIn;

                                //入力リスト確認
                                char chIn = szInList[nIndex];
                                // Each character is converted on its own, so a flag is one digit
                                // 0–9; any other character makes Convert.ToInt32 throw
                                // FormatException before the save, leaving the file unchanged.
                                nIn = System.Convert.ToInt32(chIn.ToString());                            

                                //出力リスト確認
                                char chOut = szOutList[nIndex];
                                nOut = System.Convert.ToInt32(chOut.ToString());

                                //IOM保存
                                szCol = "self::node()/IOGroup[@TaskLv='" + nLv + "']";
                                // An existing IOGroup for the same TaskLv is reused and
                                // overwritten, so repeated calls keep one IOGroup per level under
                                // each RIM instead of adding duplicates.
                                xmlIn = (XmlElement)xmlRim.SelectSingleNode(szCol);

                                if (xmlIn == null)
                                {
                                    xmlIn = doc.CreateElement("IOGroup");
                                    xmlIn = (XmlElement)xmlRim.AppendChild(xmlIn);
                                }

                                xmlIn.SetAttribute("TaskLv", nLv.ToString());
                                xmlIn.SetAttribute("In", nIn.ToString());
                                xmlIn.SetAttribute("Out", nOut.ToString());
                            }
                        }
                        else if (xmlRio.Attributes["Type"].Value == CconfigModule.st_NODE_TYPE.RIM.ToString())
                        {
                            xmlIn = (XmlElement)xmlRio.SelectSingleNode("self::node()/No");
                            szTmp = xmlIn.InnerText;
                            nIn = System.Convert.ToInt32(szTmp);
                            // A RIM directly under a SLOTIOM uses its own No as the position in
                            // the IOM lists, with no block offset; e.g. RIM No 7 reads character
                            // 7.
                            nIndex = nIn;

                            // 入力
                            char chIn = szInIOMList[nIndex];
                            nIn = System.Convert.ToInt32(chIn.ToString());

                            // 出力
                            char chOut = szOutIOMList[nIndex];
                            nOut = System.Convert.ToInt32(chOut.ToString());

                            //IOM保存
                            szCol = "self::node()/IOGroup[@TaskLv='" + nLv + "']";
                            xmlIn = (XmlElement)xmlRio.SelectSingleNode(szCol);

                            if (xmlIn == null)
                            {
                                xmlIn = doc.CreateElement("IOGroup");
                                xmlIn = (XmlElement)xmlRio.AppendChild(xmlIn);
                            }

                            xmlIn.SetAttribute("TaskLv", nLv.ToString());
                            xmlIn.SetAttribute("In", nIn.ToString());
                            xmlIn.SetAttribute("Out", nOut.ToString());
                        }                        
                    }

                    nIndexTmp++;
                }
            }

            // The whole document is written back over szConfigPath only after every RIM has been
            // processed; an exception part way through leaves the file as it was.
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象NAのIOGroup設定削除
        ///******************************************************************************
        /// <summary>
        /// 対象NAのIOGroup設定削除
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <param name="nLv">タスクレベル</param>
        /// <returns>成否</returns>
        public Int64 deleteIOGroupList(string szConfigPath,
                                       UInt64 ulNaNo,
                                       int nLv)
        {
            // Removes every IOGroup whose TaskLv equals nLv anywhere below the target, including
            // direct children, and leaves other levels in place. The target comes from
            // getTargetNode, so it must be a direct child of the root with that No, whatever its
            // type; -1 and no save when none exists.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            string szCol;

            xmlNa = getTargetNode(xmlRoot, ulNaNo);
            if (xmlNa == null)
            {
                return -1;
            }
            
            szCol = "self::node()//IOGroup[@TaskLv='" + nLv + "']";
            XmlNodeList iomL = xmlNa.SelectNodes(szCol);
            XmlElement iom = null;

            for (int i = 0; i < iomL.Count; i++)
            {
                iom = (XmlElement)iomL[i];
                // Each element is detached from its own parent, so matches at any depth are
                // removed the same way.
                iom.ParentNode.RemoveChild(iom);
            }
            
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象NAの取得情報設定
        ///******************************************************************************
        /// <summary>
        /// 対象NAの取得情報設定
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        ///　<params name="ulNaNo">実装NA-No</params>
        ///　<params name="szHaKey">SyukutaiList</params>
        /// <returns>成否</returns>
        public Int64 setSyukutaiList(string szConfigPath,
                                     UInt64 ulNaNo,
                                     string szNaList,
                                     string szSlotList,
                                     string szRIMList,
                                     string szSlotOnOffList)
        {
            // Marks the components chosen by the digit strings by making sure each has a Syukutai
            // child; a digit of 1 adds the element if it is missing, and any other digit leaves
            // the component as it is. Nothing is removed here, so a component marked earlier keeps
            // its Syukutai even when its digit is now 0; deleteSyukutaiList clears them. The
            // target is a direct child of the root found by No; -1 and no save when missing.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNode = null;
            XmlElement xmlTLink = null;
            XmlElement xmlSlot = null;
            XmlElement xmlRIM = null;
            XmlElement xmlEl = null;
            XmlElement xmlCon = null;
            XmlNodeList nodeTLinkL = null;      // TLINK リスト
            XmlNodeList nodeSlotL = null;       // SLOT リスト
            XmlNodeList conL = null;            // 各コンポのリスト
            XmlNodeList rimL = null;            // RIM リスト
            string strTmp, strWk;
            int nTLink = 0;
            int nSlot = 0;
            int nLink;  
            int nSlotOn;
            int nRIMNo = 0;
            int nDIONo = 0;
            int nRIMIndex = 0;

            xmlNode = getTargetNode(xmlRoot, ulNaNo);
            if (xmlNode == null)
            {
                return -1;
            }
            // ulNaNo becomes zero-based for szNaList: NA No 1 reads character 0. With No 0 the
            // unsigned decrement wraps and the index is out of range, so this path needs NA
            // numbers from 1.
            ulNaNo--;

            // NAコンポーネントの抽出
            char chNa = szNaList[(int)ulNaNo];
            // A digit of 1 marks the NA itself; this position does not depend on the TLINK walk
            // below.
            nLink = System.Convert.ToInt32(chNa.ToString());
            if (nLink == 1)
            {
                strTmp = "self::node()/Syukutai";
                xmlEl = (XmlElement)xmlNode.SelectSingleNode(strTmp);
                // An existing Syukutai is kept, so calling again with the same strings adds
                // nothing new.
                if (xmlEl == null)
                {
                    xmlEl = doc.CreateElement("Syukutai");
                    xmlEl = (XmlElement)xmlNode.AppendChild(xmlEl);
                }
            }

            //NAによって処理を場合分け
            if (xmlNode.Attributes["Type"].Value == CconfigModule.st_NODE_TYPE.NA.ToString())
            {
                // TLINKコンポーネントの抽出
                nodeTLinkL = xmlNode.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.TLINK + "']");

                for (int i = 0; i < nodeTLinkL.Count; i++)
                {
                    xmlTLink = (XmlElement)nodeTLinkL[i];

                    // TLINKのNo取得(保存時に位置特定に利用)
                    xmlEl = (XmlElement)xmlTLink.SelectSingleNode("self::node()/No");
                    strWk = xmlEl.InnerText;
                    nTLink = System.Convert.ToInt32(strWk);

                    nTLink--; // 配列の添え字にあわせるために-1が必要

                    // TLINKコンポーネントの抽出
                    char chTLink;
                    // szSlotOnOffList is length-checked and may be shorter than the TLINK numbers;
                    // szSlotList below has no such check and must cover every TLINK No.
                    if (szSlotOnOffList.Length > nTLink)
                    {
                        // サーバコンポの場合
                        //   TLINK(12本分)未実装スロットの場合は、0がセットされている
                        chTLink = szSlotOnOffList[nTLink];
                        nSlotOn = System.Convert.ToInt32(chTLink.ToString());
                    }
                    else
                    {
                        // コンソールコンポの場合
                        //  （TLINKの使用フラグ設定はない)
                        nSlotOn = 0;
                    }

                    // TLINKコンポーネントの抽出
                    char chTLk = szSlotList[nTLink];		// TLINKの実装が列、未実装が0
                    // A digit of 1 marks the TLINK itself; whether its slots are walked, and along
                    // which path, depends only on nSlotOn.
                    nLink = System.Convert.ToInt32(chTLk.ToString());
                    if (nLink == 1)
                    {
                        strTmp = "self::node()/Syukutai";
                        xmlEl = (XmlElement)xmlTLink.SelectSingleNode(strTmp);
                        if (xmlEl == null)
                        {
                            xmlEl = doc.CreateElement("Syukutai");
                            xmlEl = (XmlElement)xmlTLink.AppendChild(xmlEl);
                        }
                    }

                    //RIOがあるのか確認してからCGの取得行なう
                    if (nSlotOn == 0)
                    {
                        // SLOTコンポーネントの抽出
                        nodeSlotL = xmlTLink.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOT + "']" +
                                                         "/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOTIOM + "']");

                        // When the TLINK's on/off digit is 0, or the list is too short to hold it,
                        // the SLOT/SLOTIOM path is walked, and RIO and RIM positions here are
                        // their No values directly, with no per-TLINK offset.
                        for (int j = 0; j < nodeSlotL.Count; j++)
                        {
                            xmlSlot = (XmlElement)nodeSlotL[j];

                            // RIOコンポーネントの抽出
                            conL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIO + "']");

                            for (int k = 0; k < conL.Count; k++)
                            {
                                xmlCon = (XmlElement)conL[k];

                                // RIOのNo取得(保存時に位置特定に利用)
                                xmlEl = (XmlElement)xmlCon.SelectSingleNode("self::node()/No");
                                strWk = xmlEl.InnerText;
                                // The RIO's No is its position in szRIMList; e.g. RIO No 12 reads
                                // character 12.
                                nRIMNo = System.Convert.ToInt32(strWk);

                                // RIOコンポーネントの抽出
                                char chRIM = szRIMList[nRIMNo];
                                nLink = System.Convert.ToInt32(chRIM.ToString());
                                if (nLink == 1)
                                {
                                    strTmp = "self::node()/Syukutai";
                                    xmlEl = (XmlElement)xmlCon.SelectSingleNode(strTmp);
                                    if (xmlEl == null)
                                    {
                                        xmlEl = doc.CreateElement("Syukutai");
                                        xmlEl = (XmlElement)xmlCon.AppendChild(xmlEl);
                                    }

                                    //RIOのMODULEがFTLかどうか判定
                                    if (xmlCon.SelectSingleNode("Module").InnerText == "FTL")
                                    {
                                        // RIMs below a RIO are visited only when the RIO itself is
                                        // marked and its Module text is exactly "FTL"; they use
                                        // the same szRIMList, indexed by RIM No alone.
                                        rimL = xmlCon.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                                        for (int l = 0; l < rimL.Count; l++)
                                        {
                                            xmlRIM = (XmlElement)rimL[l];

                                            // RIMのNo取得(保存時に位置特定に利用)
                                            xmlEl = (XmlElement)xmlRIM.SelectSingleNode("self::node()/No");
                                            strWk = xmlEl.InnerText;
                                            nRIMNo = System.Convert.ToInt32(strWk);

                                            // RIMコンポーネントの抽出
                                            char chDIM = szRIMList[nRIMNo];
                                            nLink = System.Convert.ToInt32(chDIM.ToString());
                                            if (nLink == 1)
                                            {
                                                strTmp = "self::node()/Syukutai";
                                                xmlEl = (XmlElement)xmlRIM.SelectSingleNode(strTmp);
                                                if (xmlEl == null)
                                                {
                                                    xmlEl = doc.CreateElement("Syukutai");
                                                    xmlEl = (XmlElement)xmlRIM.AppendChild(xmlEl);
                                                }
                                            }   //RIM取得処理終了
                                        }   //RIM Nodeの処理終了
                                    }   //FTL判定処理終了
                                }   //RIO取得処理終了
                            }   //RIO Nodeの処理終了

                            // RIMコンポーネントの抽出
                            conL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");

                            // RIMs mounted directly in the SLOTIOM are checked in a second pass
                            // after its RIOs, again with their No as the position.
                            for (int k = 0; k < conL.Count; k++)
                            {
                                xmlCon = (XmlElement)conL[k];

                                // RIMのNo取得(保存時に位置特定に利用)
                                xmlEl = (XmlElement)xmlCon.SelectSingleNode("self::node()/No");
                                strWk = xmlEl.InnerText;
                                nRIMNo = System.Convert.ToInt32(strWk);

                                // RIMコンポーネントの抽出
                                char chRIM = szRIMList[nRIMNo];
                                nLink = System.Convert.ToInt32(chRIM.ToString());
                                if (nLink == 1)
                                {
                                    strTmp = "self::node()/Syukutai";
                                    xmlEl = (XmlElement)xmlCon.SelectSingleNode(strTmp);
                                    if (xmlEl == null)
                                    {
                                        xmlEl = doc.CreateElement("Syukutai");
                                        xmlEl = (XmlElement)xmlCon.AppendChild(xmlEl);
                                    }
                                }
                            }

                            nSlot++;
                        }

                        // SLOT処理終了

                        nRIMIndex += 64; // RIO--->SLOTに移って-> SLOT_RIO番号(0-63)へ繰越
                                         // +rioNo*8 + RIM_No で決める
                    }
                    else
                    {
                        // ONになっているSLOTを取得
                        nodeSlotL = xmlTLink.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOTIO + "']" +
                                                         "/Node[@Type='" + CconfigModule.st_NODE_TYPE.DIO + "']");

                        // When the on/off digit is nonzero the SLOTIO/DIO path is walked instead,
                        // and positions carry the per-TLINK offset nRIMIndex.
                        for (int j = 0; j < nodeSlotL.Count; j++)
                        {
                            xmlSlot = (XmlElement)nodeSlotL[j];

                            // DIOのNo取得(保存時に位置特定に利用)
                            xmlEl = (XmlElement)xmlSlot.SelectSingleNode("self::node()/No");
                            strWk = xmlEl.InnerText;
                            nDIONo = System.Convert.ToInt32(strWk);

                            // RIMコンポーネントの抽出
                            conL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");

                            for (int k = 0; k < conL.Count; k++)
                            {
                                xmlCon = (XmlElement)conL[k];

                                // RIMのNo取得(保存時に位置特定に利用)
                                xmlEl = (XmlElement)xmlCon.SelectSingleNode("self::node()/No");
                                strWk = xmlEl.InnerText;
                                // Position = DIO No × 8 + RIM No + nRIMIndex. nRIMIndex grows by
                                // 64 after every TLINK visited on either path, counted in document
                                // order rather than by TLINK No, so for the third TLINK visited
                                // (offset 128), DIO No 2 and RIM No 5 read character 149.
                                nRIMNo = System.Convert.ToInt32(strWk);

                                // RIMコンポーネントの抽出
                                char chRIM = szRIMList[(nDIONo * 8) + nRIMNo + nRIMIndex];
                                nLink = System.Convert.ToInt32(chRIM.ToString());
                                if (nLink == 1)
                                {
                                    strTmp = "self::node()/Syukutai";
                                    xmlEl = (XmlElement)xmlCon.SelectSingleNode(strTmp);
                                    if (xmlEl == null)
                                    {
                                        xmlEl = doc.CreateElement("Syukutai");
                                        xmlEl = (XmlElement)xmlCon.AppendChild(xmlEl);
                                    }
                                }
                            }
                        }

                        // オフラインSLOT処理終了
                        nRIMIndex += 64; // RIO--->SLOTに移って-> SLOT_RIO番号(0-63)へ繰越
                    }
                    // TLINK処理終了
                }
            }
            else if (xmlNode.Attributes["Type"].Value == CconfigModule.st_NODE_TYPE.DIRECTIPU_NA.ToString())
            {
                // DIOコンポーネントの抽出
                nodeSlotL = xmlNode.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.DIO + "']");

                // A DIRECTIPU_NA has DIO nodes directly below it and no TLINK loop, so nRIMIndex
                // is still 0 and the position is DIO No × 8 + RIM No; e.g. DIO No 3 and RIM No 1
                // read character 25.
                for (int i = 0; i < nodeSlotL.Count; i++)
                {
                    xmlSlot = (XmlElement)nodeSlotL[i];

                    // DIOのNo取得(保存時に位置特定に利用)
                    xmlEl = (XmlElement)xmlSlot.SelectSingleNode("self::node()/No");
                    strWk = xmlEl.InnerText;
                    nDIONo = System.Convert.ToInt32(strWk);

                    // RIMコンポーネントの抽出
                    conL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");

                    for (int k = 0; k < conL.Count; k++)
                    {
                        xmlCon = (XmlElement)conL[k];

                        // RIMのNo取得(保存時に位置特定に利用)
                        xmlEl = (XmlElement)xmlCon.SelectSingleNode("self::node()/No");
                        strWk = xmlEl.InnerText;
                        nRIMNo = System.Convert.ToInt32(strWk);

                        char chRIM = szRIMList[(nDIONo * 8) + nRIMNo + nRIMIndex];
                        nLink = System.Convert.ToInt32(chRIM.ToString());
                        if (nLink == 1)
                        {
                            strTmp = "self::node()/Syukutai";
                            xmlEl = (XmlElement)xmlCon.SelectSingleNode(strTmp);
                            if (xmlEl == null)
                            {
                                xmlEl = doc.CreateElement("Syukutai");
                                xmlEl = (XmlElement)xmlCon.AppendChild(xmlEl);
                            }
                        }
                    }
                }
                
                nRIMIndex += 64; 
            }       // NA以外処理終了
            
            // All markers are written in one save at the end; an exception from a short string or
            // a non-digit character leaves the file unchanged.
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象NAのSyukutaiList削除
        ///******************************************************************************
        /// <summary>
        /// 対象NAのSyukutaiList削除
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <returns>成否</returns>
        public Int64 deleteSyukutaiList(string szConfigPath,
                                       UInt64 ulNaNo)
        {
            // Removes every Syukutai element below the target, including one directly under it,
            // undoing setSyukutaiList and setting every component back to unmarked. The target is
            // the root's direct child with that No, of any type; -1 and no save when it is
            // missing.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;

            xmlNa = getTargetNode(xmlRoot, ulNaNo);
            if (xmlNa == null)
            {
                return -1;
            }

            string szCol;
            szCol = "self::node()//Syukutai";
            XmlNodeList syukutaiL = xmlNa.SelectNodes(szCol);
            XmlElement syukutai = null;

            for (int i = 0; i < syukutaiL.Count; i++)
            {
                syukutai = (XmlElement)syukutaiL[i];
                syukutai.ParentNode.RemoveChild(syukutai);
            }
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						実装モジュールを一括設定
        ///******************************************************************************
        /// <summary>
        /// 実装モジュールを一括設定
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <returns>成否</returns>
        public Int64 setMountAllModule(string szConfigPath,
                                       UInt64 ulNaNo)
        {
            // Sets Implement to True on the target and on every descendant whose model the product
            // information marks as implementable, then saves. The target is found with
            // getTargetNode as a direct child of the root; -1 and no save when it is missing.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;

            xmlNa = getTargetNode(xmlRoot, ulNaNo);
            if (xmlNa == null)
            {
                return -1;
            }

            // The helper edits only the in-memory document; the save below makes the changes
            // persistent.
            setMountAllModule(doc, xmlNa);

            doc.Save(szConfigPath);
            return 0;
        }

        /// <summary>
        /// 実装モジュールを一括設定
        /// </summary>
        /// <remarks>実装可能モジュールを再帰的に実装モジュール（TRUE）とする</remarks>
        /// <param name="doc"></param>
        /// <param name="xmlNode"></param>
        private void setMountAllModule(XmlDocument doc, XmlElement xmlNode)
        {
            // Handles the start node first, then every descendant Node through one XPath query, so
            // every depth is covered without recursion. Descendants without a Model child are
            // skipped. Nodes whose model is not implementable are left unchanged rather than set
            // to False.
            XmlElement xmlModule;

            XmlNode node;
            node = xmlNode.SelectSingleNode("Model");
            // The start node must have a Model child; SelectSingleNode returns null otherwise and
            // reading InnerText throws.
            string moduleName = node.InnerText;
            // Implementability comes from the product information lookup keyed by the Model text,
            // not from anything in the XML.
            bool bImplement = CproductInfoFileReader.searchProductModule(moduleName).bImplementable;
            if (bImplement == true)       // 自ノードが実装可能かどうか判定
            {
                string szCol;
                szCol = "self::node()/Implement";
                xmlModule  = (XmlElement)xmlNode.SelectSingleNode(szCol);
                // An existing Implement is reused; AppendChild then moves it to the end of the
                // node's children instead of duplicating it, while a new one is simply appended.
                if (xmlModule == null)
                {
                    xmlModule = doc.CreateElement("Implement");
                }
                // Convert.ToString(true) writes "True", the exact text setUnMountAllModule
                // searches for.
                xmlModule.InnerText = System.Convert.ToString(true);
                xmlNode.AppendChild(xmlModule);
            }

            XmlNodeList xmlNodeL;

            // self::node()//Node yields all descendant Node elements in document order but not the
            // start node, which is why it is handled separately above.
            xmlNodeL = xmlNode.SelectNodes("self::node()//Node");
            foreach (XmlElement xmlChildNode in xmlNodeL)
            {
                if (null != (node = xmlChildNode.SelectSingleNode("Model")))         // モデル定義を持っているノード
                {
                    moduleName = node.InnerText;
                    bImplement = CproductInfoFileReader.searchProductModule(moduleName).bImplementable;
                    if (bImplement == true)       // 自ノードが実装可能かどうか判定
                    {
                        string szCol;
                        szCol = "self::node()/Implement";
                        xmlModule = (XmlElement)xmlChildNode.SelectSingleNode(szCol);
                        if (xmlModule == null)
                        {
                            xmlModule = doc.CreateElement("Implement");
                        }
                        xmlModule.InnerText = System.Convert.ToString(true);
                        xmlChildNode.AppendChild(xmlModule);
                    }
                }
            }
        }

        ///******************************************************************************
        ///*						実装モジュールを一括解除
        ///******************************************************************************
        /// <summary>
        /// 実装モジュールを一括解除
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <returns>成否</returns>
        public Int64 setUnMountAllModule(string szConfigPath,
                                         UInt64 ulNaNo)
        {
            // Sets to False every Implement below the target whose text is exactly "True",
            // including the target's own; other spellings are not matched. The target is found via
            // getTargetNode; -1 and no save when it is missing.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            XmlElement xmlModule = null;

            xmlNa = getTargetNode(xmlRoot, ulNaNo);
            if (xmlNa == null)
            {
                return -1;
            }

            string szCol = "self::node()//Implement[text()='" + System.Convert.ToString(true) + "']";
            XmlNodeList xmlNodeList = xmlNa.SelectNodes(szCol);
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                xmlModule = (XmlElement)xmlNodeList[i];
                // Elements are changed in place, not removed, so each keeps its position and
                // setMountAllModule reuses it later.
                xmlModule.InnerText = System.Convert.ToString(false);
            }

            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象NAの情報更新
        ///******************************************************************************
        /// <summary>
        /// 対象NAのNo,UserName,Implementを更新
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulOldNaNo">旧NA番号</param>
        /// <param name="ulNewNaNo">新NA番号</param>
        /// <param name="szUserName">NAのユーザー名</param>
        /// <returns>成否</returns>
        public Int64 updateNaInfo(string szConfigPath,
                                    UInt64 ulOldNaNo,
                                    UInt64 ulNewNaNo,
                                    string szUserName,
                                    bool bDmy)
        {
            // Rewrites No, UserName and Implement of the NA found by its old number, creating any
            // of the three that is missing, then saves. The lookup is getTargetNaNode, so the NA
            // may sit at any depth, unlike in the getTargetNode-based methods. bDmy is stored as
            // "True" or "False". If the new number equals another NA's, later lookups return
            // whichever comes first in document order.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            XmlNode node = null;
            XmlElement xmlElement = null;

            xmlNa = getTargetNaNode(xmlRoot, ulOldNaNo);
            if (xmlNa == null)
            {
                return -1;
            }

            // Only a direct No child is read or written; No elements deeper in the NA's subtree
            // are not touched.
            node = xmlNa.SelectSingleNode("self::node()/No");
            if (node != null)
            {           
                node.InnerText = System.Convert.ToString(ulNewNaNo);
            }
            else
            {
                // A created element is appended after the NA's existing children.
                xmlElement = doc.CreateElement("No");
                xmlElement.InnerText = System.Convert.ToString(ulNewNaNo);
                xmlNa.AppendChild(xmlElement);

            }
            node = xmlNa.SelectSingleNode("self::node()/UserName");
            if (node != null)
            {           
                node.InnerText = szUserName;
            }
            else
            {
                xmlElement = doc.CreateElement("UserName");
                xmlElement.InnerText = szUserName;
                xmlNa.AppendChild(xmlElement);
            }

            node = xmlNa.SelectSingleNode("self::node()/Implement");
            if (node != null)
            {           
                node.InnerText = System.Convert.ToString(bDmy);
            }
            else
            {
                xmlElement = doc.CreateElement("Implement");
                xmlElement.InnerText = System.Convert.ToString(bDmy);
                xmlNa.AppendChild(xmlElement);
            }
            
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象NAのIOGroup設定削除
        ///******************************************************************************
        /// <summary>
        /// 対象NAのIOGroup設定削除
        /// </summary>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNo">対象番号</param>
        /// <param name="nLv">タスクレベル</param>
        /// <param name="nType">ノード種別</param>
        /// <returns>成否</returns>
        public Int64 deleteIOGroupList(string szConfigPath,
                                       UInt64 ulNo,
                                       int nLv,
                                       int nType)
        {
            // Same removal as the other deleteIOGroupList overload, but the target is any
            // descendant Node of type nType found by getTargetTypeNode, so a node whose No is "-1"
            // matches whatever ulNo is given.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            string szCol;

            xmlNa = getTargetTypeNode(xmlRoot, ulNo, nType);
            if (xmlNa == null)
            {
                return -1;
            }
            
            szCol = "self::node()//IOGroup[@TaskLv='" + nLv + "']";
            XmlNodeList iomL = xmlNa.SelectNodes(szCol);
            XmlElement iom = null;

            for (int i = 0; i < iomL.Count; i++)
            {
                iom = (XmlElement)iomL[i];
                iom.ParentNode.RemoveChild(iom);
            }
            
            doc.Save(szConfigPath);
            return 0;
        }


        ///******************************************************************************
        ///*						対象IOMのIOGroup設定
        ///******************************************************************************
        /// <summary>
        /// 対象IOMのIOGroup設定
        /// </summary>
        /// <param name="doc">configドキュメント</param>
        /// <param name="szConfigPath">configパス</param>
        /// <param name="ulNaNo">対象NA番号</param>
        /// <param name="nLv">タスクレベル</param>
        /// <param name="nInFlg">受信フラグ</param>
        /// <param name="nOutFlg">送信フラグ</param>
        /// <param name="ulTLinkNo">親ノード番号</param>
        /// <param name="nIONo">IO番号</param>
        /// <param name="szInBitStr">受信ビット</param>
        /// <param name="szOutBitStr">送信ビット</param>
        /// <param name="nSlotNo">スロット番号</param>
        /// <param name="nNodeType">ノード種別</param>
        /// <returns>成否</returns>
        public Boolean setIOGroup(XmlDocument doc,
                                    string szConfigPath,
                                    UInt64 ulNaNo,
                                    int nLv,
                                    int nInFlg,
                                    int nOutFlg,
                                    UInt64 ulTLinkNo,
                                    int nIONo,
                                    string szInBitStr,
                                    string szOutBitStr,
                                    UInt16 nSlotNo,
                                    UInt16 nNodeType)
        {
            // Finds one component inside an already loaded document and writes a single IOGroup on
            // it carrying In, Out, InBit and OutBit for task level nLv. Nothing is saved, so the
            // caller must save doc. The result is true whether or not a component was found.
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlIOGroup = null;
            XmlNode xmlNa = null;
            XmlNodeList xmlTlinkL = null;
            XmlNode xmlTlink = null;
            XmlNode xmlParent = null;
            XmlNode xmlChild = null;
            XmlNodeList xmlParentL = null;
            XmlNodeList xmlChildL = null;
            XmlNode xmlNo = null;
            XmlNode xmlSave = null;
            int nParentNo = 0;
            int nIONo2 = 0;
            string szCol;
            string strTmp;
            bool bFlg = false;

            // A DIRECTIPU_NA is looked up by type, where a No of "-1" matches any number; every
            // other node type looks up an NA by number. The branches below need this NA to be
            // found.
            if (nNodeType == CconfigModule.st_NODE_TYPE.DIRECTIPU_NA)
            {
                xmlNa = getTargetTypeNode(xmlRoot, ulNaNo, nNodeType);
            }
            else
            {
                xmlNa = getTargetNaNode(xmlRoot, ulNaNo);
            }

            //RIOとSLOTIOM配下のRIM
            if (nNodeType == CconfigModule.st_NODE_TYPE.SLOT)
            {
                // For SLOT, candidate parents are every RIO and every RIM directly under a
                // SLOTIOM, at any depth, in document order.
                xmlParentL = xmlNa.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.RIO + "'] | " +
                                               "self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOTIOM + "']/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                for (int i = 0; i < xmlParentL.Count; i++)
                {
                    xmlParent = xmlParentL[i];
                    xmlNo = xmlParent.SelectSingleNode("self::node()/No");
                    strTmp = xmlNo.InnerText;
                    nParentNo = System.Convert.ToInt32(strTmp);

                    // An nIONo of -1 selects the parent itself: the first parent whose No equals
                    // ulTLinkNo gets the IOGroup; e.g. ulTLinkNo 3 with nIONo -1 writes on the
                    // parent numbered 3.
                    if (nIONo == -1 && (int)ulTLinkNo == nParentNo)
                    {
                        xmlSave = xmlParent;
                        bFlg = true;
                        break;
                    }

                    // Otherwise only parents whose No equals ulTLinkNo are searched, for a RIM
                    // whose No equals nIONo; e.g. ulTLinkNo 3 with nIONo 5 writes on RIM 5 under
                    // parent 3.
                    if (nIONo != -1 && (int)ulTLinkNo != nParentNo)
                    {
                        continue;
                    }

                    // RIMs are searched at any depth below the parent, not only among its direct
                    // children.
                    xmlChildL = xmlParent.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                    for (int j = 0; j < xmlChildL.Count; j++)
                    {
                        xmlChild = xmlChildL[j];
                        xmlNo = xmlChild.SelectSingleNode("self::node()/No");
                        strTmp = xmlNo.InnerText;
                        nIONo2 = System.Convert.ToInt32(strTmp);
                        if (nIONo == nIONo2)
                        {
                            xmlSave = xmlChild;
                            bFlg = true;
                            break;
                        }
                    }

                    // bFlg stops the outer loop once the inner loop has matched, so the first
                    // match in document order wins.
                    if (bFlg == true)
                    {
                        break;
                    }
                }
            }
            else if (nNodeType == CconfigModule.st_NODE_TYPE.SLOTIO)
            {
                //指定スロットのDIO
                xmlTlinkL = xmlNa.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.TLINK + "']");
                // For SLOTIO, nSlotNo first selects a TLINK by No; it must match one, because the
                // DIO search below starts from it.
                for (int i = 0; i < xmlTlinkL.Count; i++)
                {
                    // nSlotNo's decimal text must equal the TLINK's No text exactly.
                    if (nSlotNo.ToString() == ((XmlElement)xmlTlinkL[i]).SelectSingleNode("No").InnerText)
                    {
                        xmlTlink = (XmlElement)xmlTlinkL[i];
                        break;
                    }
                }

                // Within that TLINK, DIOs are the parents, and the same rules for -1, parent
                // number and RIM number apply.
                xmlParentL = xmlTlink.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.DIO + "']");
                for (int i = 0; i < xmlParentL.Count; i++)
                {
                    xmlParent = xmlParentL[i];
                    xmlNo = xmlParent.SelectSingleNode("self::node()/No");
                    strTmp = xmlNo.InnerText;
                    nParentNo = System.Convert.ToInt32(strTmp);

                    if (nIONo == -1 && (int)ulTLinkNo == nParentNo)
                    {
                        xmlSave = xmlParent;
                        bFlg = true;
                        break;
                    }

                    if (nIONo != -1 && (int)ulTLinkNo != nParentNo)
                    {
                        continue;
                    }

                    xmlChildL = xmlParent.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                    for (int j = 0; j < xmlChildL.Count; j++)
                    {
                        xmlChild = xmlChildL[j];
                        xmlNo = xmlChild.SelectSingleNode("self::node()/No");
                        strTmp = xmlNo.InnerText;
                        nIONo2 = System.Convert.ToInt32(strTmp);
                        if (nIONo == nIONo2)
                        {
                            xmlSave = xmlChild;
                            bFlg = true;
                            break;
                        }
                    }

                    if (bFlg == true)
                    {
                        break;
                    }
                }
            }
            else if (nNodeType == CconfigModule.st_NODE_TYPE.DIRECTIPU_NA)
            {
                //DIO
                xmlParentL = xmlNa.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.DIO + "']");
                // For DIRECTIPU_NA, the DIOs anywhere below the NA are the parents, with the same
                // selection rules.
                for (int i = 0; i < xmlParentL.Count; i++)
                {
                    xmlParent = xmlParentL[i];
                    xmlNo = xmlParent.SelectSingleNode("self::node()/No");
                    strTmp = xmlNo.InnerText;
                    nParentNo = System.Convert.ToInt32(strTmp);

                    if (nIONo == -1 && (int)ulTLinkNo == nParentNo)
                    {
                        xmlSave = xmlParent;
                        bFlg = true;
                        break;
                    }

                    if (nIONo != -1 && (int)ulTLinkNo != nParentNo)
                    {
                        continue;
                    }

                    xmlChildL = xmlParent.SelectNodes("self::node()//Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                    for (int j = 0; j < xmlChildL.Count; j++)
                    {
                        xmlChild = xmlChildL[j];
                        xmlNo = xmlChild.SelectSingleNode("self::node()/No");
                        strTmp = xmlNo.InnerText;
                        nIONo2 = System.Convert.ToInt32(strTmp);
                        if (nIONo == nIONo2)
                        {
                            xmlSave = xmlChild;
                            bFlg = true;
                            break;
                        }
                    }

                    if (bFlg == true)
                    {
                        break;
                    }
                }
            }

            //該当IOM有り
            if (bFlg == true)
            {
                // An IOGroup with the same TaskLv is reused and all five attributes are
                // overwritten, so each component keeps one per level from this method; any other
                // nNodeType never sets bFlg and writes nothing.
                szCol = "self::node()/IOGroup[@TaskLv='" + nLv + "']";
                xmlIOGroup = (XmlElement)xmlSave.SelectSingleNode(szCol);

                if (xmlIOGroup == null)
                {
                    xmlIOGroup = doc.CreateElement("IOGroup");
                    // A new IOGroup is appended as the last child of the chosen component.
                    xmlIOGroup = (XmlElement)xmlSave.AppendChild(xmlIOGroup);
                }

                xmlIOGroup.SetAttribute("TaskLv", nLv.ToString());
                xmlIOGroup.SetAttribute("In", nInFlg.ToString());
                xmlIOGroup.SetAttribute("Out", nOutFlg.ToString());
                // InBit and OutBit are stored exactly as given, with no check on their content.
                xmlIOGroup.SetAttribute("InBit", szInBitStr);
                xmlIOGroup.SetAttribute("OutBit", szOutBitStr);
            }
            
            return true;
        }

        #region DirectIPUII(追加)
        #region DirectIPUII NA設定
        /*------------------------------------------
        * DirectIPUII NA IOPリストの状態を保存する
        *-----------------------------------------*/
        public Int64 setSyukutaiListDirectIPUII(string szConfigPath, string szSlotList, string szRIMList)
        {
            // Marks components of the DIRECTIPU_NA found with number 0 (a No of "-1" also matches)
            // by adding Syukutai children wherever the digit strings hold 1; nothing is removed.
            // Returns -1 with nothing saved when no such NA exists.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNode = null;
            XmlElement xmlSlot = null;
            XmlElement xmlRIO = null;
            XmlElement xmlRIM = null;
            XmlElement xmlEl = null;
            XmlNodeList nodeSlotL = null;       // SLOT リスト
            XmlNodeList rimL = null;            // 各コンポのリスト
            XmlNodeList dioL = null;            // 各コンポのリスト
            string strTmp;
            int nSlot = 0;
            int nLink;  
            int nRIONo = 0;
            int nDIONo = 0;
            int nRIMIndex = 0;

            // NA取得
            xmlNode = getTargetTypeNode(xmlRoot, 0, CconfigModule.st_NODE_TYPE.DIRECTIPU_NA);
            if (xmlNode == null)
            {
                return -1;
            }

            // SLOTコンポーネントの抽出(Server)
            nodeSlotL = xmlNode.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.TLINK + "']");

            // IOPのNo取得
            for (int i = 0; i < nodeSlotL.Count; i++)
            {
                xmlSlot = (XmlElement)nodeSlotL[i];

                xmlEl = (XmlElement)xmlSlot.SelectSingleNode("self::node()/No");
                strTmp = xmlEl.InnerText;
                nSlot = System.Convert.ToInt32(strTmp);
                // TLINK numbers are one-based: TLINK No 1 reads character 0 of szSlotList.
                nSlot--;

                //SLOT取得
                char chTLink = szSlotList[nSlot];
                nLink = System.Convert.ToInt32(chTLink.ToString());
                // A digit of 1 marks the TLINK itself; the DIO walk below runs either way.
                if (nLink == 1)
                {
                    strTmp = "self::node()/Syukutai";
                    xmlEl = (XmlElement)xmlSlot.SelectSingleNode(strTmp);
                    if (xmlEl == null)
                    {
                        xmlEl = doc.CreateElement("Syukutai");
                        xmlEl = (XmlElement)xmlSlot.AppendChild(xmlEl);
                    }
                }
                //DIO取得
                rimL = xmlSlot.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.SLOTIO + "']" +
                                                        "/Node[@Type='" + CconfigModule.st_NODE_TYPE.DIO + "']");

                for (int j = 0; j < rimL.Count; j++)
                {
                    xmlRIO = (XmlElement)rimL[j];

                    xmlEl = (XmlElement)xmlRIO.SelectSingleNode("self::node()/No");
                    strTmp = xmlEl.InnerText;
                    // nRIONo holds the DIO's No, and nDIONo below holds the RIM's No.
                    nRIONo = System.Convert.ToInt32(strTmp);
                    
                    dioL = xmlRIO.SelectNodes("self::node()/Node[@Type='" + CconfigModule.st_NODE_TYPE.RIM + "']");
                    for (int k = 0; k < dioL.Count; k++)
                    {
                        //RIM取得
                        xmlRIM = (XmlElement)dioL[k];

                        xmlEl = (XmlElement)xmlRIM.SelectSingleNode("self::node()/No");
                        strTmp = xmlEl.InnerText;
                        nDIONo = System.Convert.ToInt32(strTmp);

                        // Position = DIO No × 8 + RIM No + nRIMIndex, with 64 added per TLINK;
                        // e.g. in the second TLINK, DIO No 1 and RIM No 3 read character 75. Each
                        // TLINK's block stays within its 64 positions while both numbers are 0–7.
                        char chTLink2 = szRIMList[(nRIONo * 8) + nDIONo + nRIMIndex];
                        nLink = System.Convert.ToInt32(chTLink2.ToString());
                        if (nLink == 1)
                        {
                            strTmp = "self::node()/Syukutai";
                            xmlEl = (XmlElement)xmlRIM.SelectSingleNode(strTmp);
                            if (xmlEl == null)
                            {
                                xmlEl = doc.CreateElement("Syukutai");
                                xmlEl = (XmlElement)xmlRIM.AppendChild(xmlEl);
                            }
                        }
                    }
                }   

                // The offset advances by the order in which TLINKs appear in the document, not by
                // their No.
                nRIMIndex += 64;                       // RIO--->SLOTに移って-> SLOT_RIO番号(0-63)へ繰越
            }
            
            doc.Save(szConfigPath);
            return 0;
        }
        #endregion

        #region DirectIPUII NA削除
        /*------------------------------------------
        * DirectIPUII NA IOPリストの状態を削除する
        *-----------------------------------------*/
        public Int64 deleteSyukutaiListDirectIPUII(string szConfigPath)
        {
            // Removes every Syukutai below the DIRECTIPU_NA found with number 0, including its
            // own, undoing setSyukutaiListDirectIPUII; -1 and no save when none is found.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;

            xmlNa = getTargetTypeNode(xmlRoot, 0, CconfigModule.st_NODE_TYPE.DIRECTIPU_NA);
            if (xmlNa == null)
            {
                return -1;
            }

            string szCol;

            //NAの設定は削除
            szCol = "self::node()//Syukutai";
            XmlNodeList syukutaiL = xmlNa.SelectNodes(szCol);
            XmlElement syukutai = null;

            for (int i = 0; i < syukutaiL.Count; i++)
            {
                syukutai = (XmlElement)syukutaiL[i];
                syukutai.ParentNode.RemoveChild(syukutai);
            }

            doc.Save(szConfigPath);
            return 0;
        }
        #endregion
        #region DirectIPUII 実装モジュールを一括設定
        /*-------------------------- 
        *  実装モジュールを一括設定-
        *-------------------------*/
        public Int64 setMountAllModuleDirectIPUII(string szConfigPath)
        {
            // Same as the public setMountAllModule, but the target is the DIRECTIPU_NA found by
            // getTargetTypeNode with number 0 instead of a root child found by number.
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;

            xmlNa = getTargetTypeNode(xmlRoot, 0, CconfigModule.st_NODE_TYPE.DIRECTIPU_NA);
            if (xmlNa == null)
            {
                return -1;
            }

            // The shared helper marks the NA and its implementable descendants in memory; only the
            // save below writes them to the file.
            setMountAllModule(doc, xmlNa);

            doc.Save(szConfigPath);
            return 0;
        }
        #endregion
        #region DirectIPUII 実装モジュールを一括解除
        /*---------------------------
        * 実装モジュールを一括解除　-
        *--------------------------*/
        public Int64 setUnMountAllModuleDirectIPUII(string szConfigPath)
        {
            // Same as setUnMountAllModule for the DIRECTIPU_NA found with number 0, turning every
            // "True" Implement below it, its own included, to "False".
            System.IO.FileInfo fi = new System.IO.FileInfo(szConfigPath);
            XmlDocument doc = CfileReader.loadDocument(fi);
            XmlElement xmlRoot = doc.DocumentElement;
            XmlElement xmlNa = null;
            XmlElement xmlModule = null;

            // NAノード取得
            xmlNa = getTargetTypeNode(xmlRoot, 0, CconfigModule.st_NODE_TYPE.DIRECTIPU_NA);
            if (xmlNa == null)
            {
                return -1;
            }

            // 実装モジュールOFF
            string szCol = "self::node()//Implement[text()='" + System.Convert.ToString(true) + "']";
            XmlNodeList xmlNodeList = xmlNa.SelectNodes(szCol);
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                xmlModule = (XmlElement)xmlNodeList[i];
                xmlModule.InnerText = System.Convert.ToString(false);
            }

            doc.Save(szConfigPath);
            return 0;
        }
        #endregion
        #endregion
        #endregion
    }
}
