/*
 * Adds a default Node entry to an XML config file, or creates the file when it does not exist yet.
 * Each public createConfigFile overload first chooses between two paths. If the file is missing,
 * writeDefConfig builds a whole new document. Otherwise the overload loads the file and returns 0
 * without writing when a matching Node is already present; if not, writeDefNode renders the new
 * Node into a memory buffer and those text lines are spliced into the file. writeDefNode builds a
 * Node from CproductInfoFileReader data, nests one Node per model in the module's aSet, and adds
 * Property pages through writeDefProperty. Results are 0 for success or for an existing match, and
 * -1 for failure; on the model-based paths rewriteRevision then sets the FileInfo Revision to 2
 * for one module type.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
    /// <summary>
    /// Holds no fields: each call works only from its arguments, the file on disk and
    /// CproductInfoFileReader lookups, so one instance can serve any number of files.
    /// </summary>
    class CcreateConfigFile
    {
        //NaNoOnlyのconfig時NaNo以外/210_Lのconfig
        public long createConfigFile(String szFileName, string szCallAplName, string szCallAplRevision, ulong nNaNo, Byte byModuleCategoryCode, Byte byRepresentativeModelCode, String szUserName)
        {
            // Resolves the model name from the category and representative codes, then takes the
            // model-name path; szModel is the only field of sPM that is used.
            CproductInfoFileReader.SproductModule sPM = CproductInfoFileReader.searchProductModule(byModuleCategoryCode, byRepresentativeModelCode);
            return createConfigFile(szFileName, szCallAplName, szCallAplRevision, nNaNo, sPM.szModel, szUserName);
        }
        //NaNoOnlyのconfig時NaNo以外/210_Lのconfig
        public long createConfigFile(String szFileName,string szCallAplName, string szCallAplRevision,ulong nNaNo, string szModel, String szUserName)
        {
            //ファイルチェック
            if (File.Exists(szFileName) == false)
            {
                // A missing file gets a complete new document (FileInfo, the Node, and window
                // height and width) instead of an insertion, and that method's result is returned
                // as is.
                return writeDefConfig(szFileName, szCallAplName, szCallAplRevision, nNaNo, szModel, szUserName);
            }

            XmlDocument xmlDoc;//操作するXML
            XmlElement root;
            XmlNodeList nodeList;
            //xmlファイルチェック
            
            CproductInfoFileReader.SproductModule szType_In_NaNo
                = CproductInfoFileReader.searchProductModule(szModel);
            XmlElement serch_element = null;

            try
            {
                xmlDoc = new XmlDocument();
                // Clearing the resolver stops Load from fetching any external DTD or entity the
                // file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(szFileName);
                root = xmlDoc.DocumentElement;
                nodeList = root.SelectNodes("Node");
            }
            catch 
            {
                // A file that cannot be read or parsed is left untouched and reported as -1.
                return -1;
            }
            //ガントリー追加のためのチェック
            if (szType_In_NaNo.szCodeName == Resources.NotUsed)
            {
                // Modules whose code name equals Resources.NotUsed are matched by Type alone, so
                // once any Node of that type exists, this method adds no second one, whatever its
                // No.
                for (int n_CNL1 = 0; n_CNL1 < nodeList.Count; n_CNL1++)
                {
                    if (szType_In_NaNo.nType.ToString()
                        == ((XmlElement)nodeList[n_CNL1]).GetAttribute("Type"))
                    {
                        serch_element = (XmlElement)nodeList[n_CNL1];
                        break;
                    }
                }
            }
            else
            {
                // Other modules need both the No text and the Type attribute to match, e.g. nNaNo
                // 3 with nType 12 matches only a Node with Type="12" whose No child reads 3; each
                // Node is expected to have a No child.
                for (int n_CNL = 0; n_CNL < nodeList.Count; n_CNL++)
                {
                    if (nNaNo.ToString()
                        == ((XmlElement)nodeList[n_CNL]).SelectSingleNode("No").InnerText
                        && szType_In_NaNo.nType.ToString()
                        == ((XmlElement)nodeList[n_CNL]).GetAttribute("Type"))
                    {
                        //NaNo、Type共に一致した場合途中でbreak
                        serch_element = (XmlElement)nodeList[n_CNL];
                        break;
                    }
                }
            }

            // A matching Node means the entry already exists: nothing is written and 0 is
            // returned, the same as success.
            if (serch_element != null)
            {
                //想定無し
                return(0);
            }
            //conf書き出し
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // The new Node is rendered into memory first so its text lines can be merged into the
            // existing file without reparsing or reformatting it.
            Stream stream = new MemoryStream();

            try
            {
                XmlWriter xw = XmlWriter.Create(stream, settings);
                // On failure -1 is returned; the finally below still closes the buffer stream.
                if (writeDefNode(xw, szCallAplName, szCallAplRevision, nNaNo, szModel, szUserName) != 0)
                {
                    return -1;
                }
                // Closing the writer flushes its output into the stream before the stream is read
                // back.
                xw.Close();

                //一時Streamの中身読み取り
                stream.Position = 0;
                // The buffer is rewound and read as text; its first line is the XML declaration
                // the writer emits, which must not appear inside the file, so it is dropped.
                StringReader sr = new StringReader(new StreamReader(stream).ReadToEnd());
                sr.ReadLine();//不要

                //データ上書き
                string strLine; // カレント行
                string ret;     //文字列格納
                ret = "";
                // The existing file is rebuilt line by line into ret and then written back in full
                // over the same path.
                StreamReader confReader = new StreamReader(szFileName, System.Text.Encoding.GetEncoding("UTF-8"));
                while ((strLine = confReader.ReadLine()) != null)
                {
                    // Buffered Node lines go just before the line holding </xml>, making the new
                    // Node the root's last child; if no line contains </xml>, the file is written
                    // back with no Node added and 0 is still returned.
                    if (strLine.IndexOf("</xml>") >= 0)
                    {
                        //最終行に挿入
                        while (sr.Peek() > -1)
                        {
                            ret = ret + sr.ReadLine() + Environment.NewLine;
                        }
                    }
                    // The current line is appended after any insertion, so the closing tag follows
                    // the new Node.
                    ret = ret + strLine + Environment.NewLine;
                }
                confReader.Close();
                sr.Close();

                // The false argument means overwrite, so the file becomes exactly ret.
                StreamWriter sw = new StreamWriter(szFileName, false, System.Text.Encoding.GetEncoding("UTF-8"));
                sw.Write(ret);
                sw.Close();

                // Runs only after the rewrite has succeeded, and changes the file only for a
                // module whose nType is 36.
                rewriteRevision(szFileName, szType_In_NaNo);
            }
            finally
            {
                //メモリストリーム開放
                stream.Close();
            }

            return 0;
        }

        //config新規作成用
        /// <summary>
        /// configファイルを新規作成する
        /// </summary>
        /// <param name="confFilePath">書き出し先のパス</param>
        /// <returns>成否​​</returns>
        private long writeDefConfig(String confFilePath,
            string szCallAplName, string szCallAplRevision,
            ulong nNaNo, string szModel, String szUserName)
        {
            FileStream fileStream;
            XmlTextWriter xmlTextWriter;

            // FileMode.Create truncates any file at the path; both callers reach this only when
            // File.Exists has reported the file as absent.
            fileStream = new FileStream(confFilePath, FileMode.Create, FileAccess.Write);
            xmlTextWriter = new XmlTextWriter(fileStream, System.Text.Encoding.GetEncoding("UTF-8"));
            // Indented output puts each start and end tag on its own line, which the line-based
            // search for <xml> and </xml> in createConfigFile depends on.
            xmlTextWriter.Formatting = Formatting.Indented;

            try
            {
                // Passing false writes standalone="no" into the XML declaration.
                xmlTextWriter.WriteStartDocument(false);
                xmlTextWriter.WriteStartElement("xml");
                xmlTextWriter.WriteStartElement("FileInfo");
                // New files always start at Revision 1; rewriteRevision may raise it to 2
                // afterwards.
                xmlTextWriter.WriteStartElement("Revision");
                xmlTextWriter.WriteString("1");
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteStartElement("MakeAplicationList");
                xmlTextWriter.WriteStartElement("MakeAplication");
                xmlTextWriter.WriteAttributeString("Name", szCallAplName);
                xmlTextWriter.WriteAttributeString("Revision", szCallAplRevision);
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("Language");
                // The UI culture picks the Language code: en-US gives 001, ja-JP gives 081, and
                // any other culture gives an empty element; each Node uses the same rule.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    xmlTextWriter.WriteString("001");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    xmlTextWriter.WriteString("081");
                }
                else
                {
                    xmlTextWriter.WriteString("");
                }
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();

                // The Node follows FileInfo, and its result becomes this method's result; height
                // and width are written after it either way.
                long ret = writeDefNode(xmlTextWriter, szCallAplName, szCallAplRevision, nNaNo, szModel, szUserName);

                xmlTextWriter.WriteStartElement("height");
                xmlTextWriter.WriteString("500");
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteStartElement("width");
                xmlTextWriter.WriteString("900");
                xmlTextWriter.WriteEndElement();

                return ret;
            }
            catch 
            {
                // Any writer or lookup exception becomes -1, but the finally still closes the file
                // and runs rewriteRevision.
                return -1;
            }
            finally
            {
                // The writer must be closed before rewriteRevision reopens and saves the same
                // file.
                xmlTextWriter.Close();

                rewriteRevision(confFilePath, CproductInfoFileReader.searchProductModule(szModel));
            }
        }
        /// <summary>
        /// configにデフォルトデータを書き込む
        /// </summary>
        /// <param name="xmlWriter">書き込み対象xml</param>
        /// <returns>成否​​</returns>
        private long writeDefNode(System.Xml.XmlWriter xmlWriter,
            string szCallAplName, string szCallAplRevision,
            ulong nNaNo, string szModel, string szUserName)
        {
            bool boolSyukutai;
            CproductInfoFileReader.SproductModule moduleDate;

            try
            {
                // The module record for szModel supplies Type, Module, the Syukutai flag and the
                // aSet list for the main Node.
                moduleDate = CproductInfoFileReader.searchProductModule(szModel);
                boolSyukutai = moduleDate.bSyukutai;

                // Children of the main Node come in this order: UserName, Module, Model, No,
                // Implement, ErrorFlag, Language, Property, nested Nodes, then Syukutai.
                xmlWriter.WriteStartElement("Node");
                xmlWriter.WriteAttributeString("Type", "", moduleDate.nType.ToString());

                xmlWriter.WriteStartElement("UserName");
                xmlWriter.WriteString(szUserName);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Module");
                xmlWriter.WriteString(moduleDate.szModule);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Model");
                xmlWriter.WriteString(szModel);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("No");
                // No carries the caller's number unchanged.
                xmlWriter.WriteString(nNaNo.ToString());
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Implement");
                xmlWriter.WriteString("false");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("ErrorFlag");
                xmlWriter.WriteString("0");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Language");
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    xmlWriter.WriteString("001");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    xmlWriter.WriteString("081");
                }
                else
                {
                    xmlWriter.WriteString("");
                }
                xmlWriter.WriteEndElement();
                // A module with nPageNum 0 adds no Property element to this Node.
                writeDefProperty(xmlWriter, moduleDate);
                if (moduleDate.aSet != null)
                {
                    // Each aSet entry is a model name whose own module record replaces moduleDate
                    // for the rest of the loop.
                    foreach (string szLine in moduleDate.aSet)
                    {
                        moduleDate = CproductInfoFileReader.searchProductModule(szLine);
                        xmlWriter.WriteStartElement("Node");
                        xmlWriter.WriteAttributeString("Type", "", moduleDate.nType.ToString());
                        xmlWriter.WriteStartElement("No");
                        // A member with no fixed number (-100) takes its adapter's, as the converter numbers it.
                        xmlWriter.WriteString(moduleDate.nNo != -100 ? moduleDate.nNo.ToString() : nNaNo.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("UserName");
                        // Nested Nodes take their UserName from the member's szSpec rather than
                        // the caller's name, and they carry no ErrorFlag or Language element.
                        xmlWriter.WriteString(moduleDate.szSpec);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Model");
                        xmlWriter.WriteString(szLine);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Module");
                        xmlWriter.WriteString(moduleDate.szModule);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Implement");
                        xmlWriter.WriteString("False");
                        xmlWriter.WriteEndElement();
                        writeDefProperty(xmlWriter, moduleDate);
                        // A member's Syukutai element depends on its own record, not on the main
                        // module's record.
                        if (moduleDate.bSyukutai == true)
                        {
                            //収容台
                            xmlWriter.WriteStartElement("Syukutai");
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();//Node END
                    }
                }
                
                // Uses the flag saved before the loop; the main Node's Syukutai element is placed
                // after all nested Nodes.
                if (boolSyukutai == true)
                {
                    //収容台
                    xmlWriter.WriteStartElement("Syukutai");
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();//Node END
                return 0;
            }
            catch
            {
                // Any exception while looking up or writing yields -1.
                return -1;
            }
        }

        //NaNoOnly新規作成用
        /// <summary>
        /// configファイルを新規作成する
        /// </summary>
        /// <returns>成否​​</returns>
        public long createConfigFile(String szFileName, string szCallAplName, string szCallAplRevision, ulong nNaNo, String szUserName)
        {
            //ファイルチェック
            if (File.Exists(szFileName) == false)
            {
                // No model is given on this path, so a new file is built around the first NA
                // module that searchFirstNAModule returns.
                return writeDefConfig(szFileName, szCallAplName, szCallAplRevision, nNaNo, szUserName);
            }

            XmlDocument xmlDoc;//操作するXML
            XmlElement root;
            XmlNodeList nodeList;
            //xmlファイルチェック
            xmlDoc = new XmlDocument();
            // As on the model path, Load resolves no external resources.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(szFileName);
                root = xmlDoc.DocumentElement;
                nodeList = root.SelectNodes("Node");
            }
            catch 
            {
                return -1;
            }

            XmlElement serch_element = null;
            //ガントリー追加のためのチェック
            for (int n_CNL = 0; n_CNL < nodeList.Count; n_CNL++)
            {
                // Matching is by No alone, with no Type check: e.g. nNaNo 5 counts as present if
                // any Node has a No child reading 5.
                if (nNaNo.ToString() == ((XmlElement)nodeList[n_CNL]).SelectSingleNode("No").InnerText)
                {
                    serch_element = (XmlElement)nodeList[n_CNL];
                    break;
                }
            }

            if (serch_element != null)
            {
                //想定無し
                return(0);
            }

            //conf書き出し
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            Stream stream = new MemoryStream();

            try
            {
                System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(stream, settings);
                // This writeDefNode overload picks the first NA module itself instead of taking a
                // model name.
                if (writeDefNode(xw, nNaNo, szUserName) != 0)
                {
                    return -1;
                }
                xw.Close();
 
                //一時Streamの中身読み取り
                stream.Position = 0;
                StringReader sr = new StringReader(new StreamReader(stream).ReadToEnd());
                sr.ReadLine();//不要

                //データ上書き
                string strLine; // カレント行
                string ret;     //文字列格納
                ret = "";
                StreamReader confReader = new StreamReader(szFileName, System.Text.Encoding.GetEncoding("UTF-8"));
                while ((strLine = confReader.ReadLine()) != null)
                {
                    // Here the current line is kept first and the buffered lines follow the line
                    // holding <xml>, so the new Node becomes the root's first child rather than
                    // its last.
                    ret = ret + strLine + Environment.NewLine;
                    if (strLine.IndexOf("<xml>") >= 0)
                    {
                        //<xml>の直後に挿入
                        while (sr.Peek() > -1)
                        {
                            ret = ret + sr.ReadLine() + Environment.NewLine;
                        }
                    }
                }
                confReader.Close();
                sr.Close();

                // The file is replaced whole; no revision rewrite follows on this path.
                StreamWriter sw = new StreamWriter(szFileName, false, System.Text.Encoding.GetEncoding("UTF-8"));
                sw.Write(ret);
                sw.Close();
            }
            finally
            {
                //メモリストリーム開放
                stream.Close();
            }

            return 0;
        }

        //NaNoOnly新規作成用
        /// <summary>
        /// configファイルを新規作成する
        /// </summary>
        /// <param name="confFilePath">書き出し先のパス</param>
        /// <returns>成否​​</returns>
        private long writeDefConfig(String confFilePath,
            string szCallAplName, string szCallAplRevision,
            ulong nNaNo, String szUserName)
        {
            FileStream fileStream;
            XmlTextWriter xmlTextWriter;

            // The header is the same as in the model version, but here no height or width elements
            // are written and the root is ended explicitly.
            fileStream = new FileStream(confFilePath, FileMode.Create, FileAccess.Write);
            xmlTextWriter = new XmlTextWriter(fileStream, System.Text.Encoding.GetEncoding("UTF-8"));
            xmlTextWriter.Formatting = Formatting.Indented;

            try
            {
                xmlTextWriter.WriteStartDocument(false);
                xmlTextWriter.WriteStartElement("xml");
                xmlTextWriter.WriteStartElement("FileInfo");
                xmlTextWriter.WriteStartElement("Revision");
                xmlTextWriter.WriteString("1");
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteStartElement("MakeAplicationList");
                xmlTextWriter.WriteStartElement("MakeAplication");
                xmlTextWriter.WriteAttributeString("Name", szCallAplName);
                xmlTextWriter.WriteAttributeString("Revision", szCallAplRevision);
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteStartElement("Language");
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    xmlTextWriter.WriteString("001");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    xmlTextWriter.WriteString("081");
                }
                else
                {
                    xmlTextWriter.WriteString("");
                }
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();

                // The result comes from the Node writer, while exceptions in the header become -1.
                long ret = writeDefNode(xmlTextWriter, nNaNo, szUserName);

                xmlTextWriter.WriteEndElement();//xml END
                return ret;
            }
            catch 
            {
                return -1;
            }
            finally
            {
                // Only the writer is closed here; this path never changes the Revision.
                xmlTextWriter.Close();
            }
        }

        /// <summary>
        /// configのプロパティ情報を書き込む
        /// </summary>
        /// <param name="xmlWriter">書き込み対象xml</param>
        /// <param name="moduleData">書き込み内容</param>
        /// <returns>成否​​</returns>
        private long writeDefProperty(XmlWriter xmlWriter,CproductInfoFileReader.SproductModule moduleData)
        {
            //ページ数
            int nMaxSize = moduleData.nPageNum;
            int nDataSoze = 0;
            // nPageNum 0 means no pages: nothing is written and 0 is returned.
            if (nMaxSize == 0)
            {
                return 0;
            }
            try
            {
                // Layout is Property, then PageNum, then one PageConf per page holding DataNum
                // DataConf children; e.g. nPageNum 2 with nDataNum 3 and 0 gives PageNum 2, a
                // PageConf with three DataConf, then an empty PageConf.
                xmlWriter.WriteStartElement("Property");
                xmlWriter.WriteStartElement("PageNum");
                xmlWriter.WriteString(nMaxSize.ToString());
                xmlWriter.WriteEndElement();

                for (int i = 0; i < nMaxSize; i++)
                {
                    // aTabList must hold at least nPageNum entries and each aConfList at least its
                    // tab's nDataNum; an index beyond either is caught below and returns -1.
                    nDataSoze = moduleData.property.aTabList[i].nDataNum;
                    //タブ内情報記載
                    xmlWriter.WriteStartElement("PageConf");
                    xmlWriter.WriteAttributeString("id", "", moduleData.property.aTabList[i].nId.ToString());
                    xmlWriter.WriteAttributeString("DataNum", "", nDataSoze.ToString());

                    for (int ii = 0; ii < nDataSoze; ii++)
                    {
                        //項目内情報留意
                        xmlWriter.WriteStartElement("DataConf");
                        xmlWriter.WriteAttributeString("id", "", moduleData.property.aTabList[i].aConfList[ii].nId.ToString());
                        // The data attribute holds the configured default value text for that
                        // item.
                        xmlWriter.WriteAttributeString("data", "", moduleData.property.aTabList[i].aConfList[ii].szDefaultVal);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// configにデフォルトデータを書き込む
        /// </summary>
        /// <param name="xmlWriter">書き込み対象xml</param>
        /// <param name="nNaNo">書き込むNode</param>
        /// <returns>成否​​</returns>
        private long writeDefNode(System.Xml.XmlWriter xmlWriter, ulong nNaNo, string szUserName)
        {
            //最初に表示されているファイルを挿入する
            bool boolSyukutai;
            CproductInfoFileReader.SproductModule moduleDate;
            try
            {
                // The module comes from searchFirstNAModule instead of a model lookup, and its own
                // szModel is written as Model.
                moduleDate = CproductInfoFileReader.searchFirstNAModule();
                boolSyukutai = moduleDate.bSyukutai;

                //モデルにあわせたデータ挿入
                xmlWriter.WriteStartElement("Node");
                xmlWriter.WriteAttributeString("Type", "", moduleDate.nType.ToString());
                xmlWriter.WriteStartElement("UserName");
                xmlWriter.WriteString(szUserName);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Module");
                xmlWriter.WriteString(moduleDate.szModule);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Model");
                xmlWriter.WriteString(moduleDate.szModel);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("No");
                // No uses the caller's number; nested members whose nNo is -100 take it too.
                xmlWriter.WriteString(nNaNo.ToString());
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Implement");
                xmlWriter.WriteString("false");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("ErrorFlag");
                xmlWriter.WriteString("0");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Language");
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    xmlWriter.WriteString("001");
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    xmlWriter.WriteString("081");
                }
                else
                {
                    xmlWriter.WriteString("");
                }
                xmlWriter.WriteEndElement();
                writeDefProperty(xmlWriter, moduleDate);
                // Each model listed in aSet is written as a nested Node inside the main Node.
                if (moduleDate.aSet != null)
                {
                    foreach (string szLine in moduleDate.aSet)
                    {
                        moduleDate = CproductInfoFileReader.searchProductModule(szLine);
                        xmlWriter.WriteStartElement("Node");
                        xmlWriter.WriteAttributeString("Type", "", moduleDate.nType.ToString());
                        xmlWriter.WriteStartElement("No");
                        xmlWriter.WriteString(moduleDate.nNo != -100 ? moduleDate.nNo.ToString() : nNaNo.ToString());
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("UserName");
                        xmlWriter.WriteString(moduleDate.szSpec);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Model");
                        xmlWriter.WriteString(szLine);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Module");
                        xmlWriter.WriteString(moduleDate.szModule);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Implement");
                        xmlWriter.WriteString("False");
                        xmlWriter.WriteEndElement();
                        writeDefProperty(xmlWriter, moduleDate);
                        if (moduleDate.bSyukutai == true)
                        {
                            //収容台
                            xmlWriter.WriteStartElement("Syukutai");
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();//Node END
                    }
                }
                // This tests the main module's flag, saved before moduleDate was reassigned in the
                // loop, as the model overload does.
                if (boolSyukutai == true)
                {
                    //収容台
                    xmlWriter.WriteStartElement("Syukutai");
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();//Node END

                return 0;
            }
            catch 
            {
                return -1;
            }
        }

        

        /// <summary>
        /// リヴィジョン番号を210_Lの場合は2にする
        /// </summary>
        /// <param name="szFilePath">書き込み先</param>
        /// <param name="sPM">対象の製品情報</param>
        private void rewriteRevision(string szFilePath, CproductInfoFileReader.SproductModule sPM)
        {
            // Only a module whose nType is 36 changes the file; other types return without opening
            // it.
            if (sPM.nType != 36)
            {
                return;
            }

            XmlDocument xmlDoc;//操作するXML
            XmlElement root;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(szFilePath);
                root = xmlDoc.DocumentElement;
            }
            catch
            {
                // A file that cannot be loaded is left as it is, and no error is reported.
                return;
            }

            // FileInfoを取得する
            XmlNodeList nl = root.GetElementsByTagName("FileInfo");
            //設定するリビジョン番号
            XmlNodeList nl_Lev = ((XmlElement)nl[0]).GetElementsByTagName("Revision");
            // The file must contain a FileInfo holding a Revision child, and only the first of
            // each is used; that Revision is swapped for a new element holding 2, and Save then
            // rewrites the whole document.
            XmlElement element = xmlDoc.CreateElement("Revision");
            element.InnerText = "2";
            // 最初のFileInfoのRevisionを変更する
            nl.Item(0).ReplaceChild((XmlNode)element, nl_Lev.Item(0));
            // 上書き保存
            xmlDoc.Save(szFilePath);
        }
    }
}
