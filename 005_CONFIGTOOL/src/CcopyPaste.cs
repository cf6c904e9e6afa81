/*
 * Copies tree nodes, their property values and list-view rows to the clipboard as comma-separated
 * text, and parses that text back. A property copy writes one "name","value" line per item, and
 * pastePropertyItem matches those lines to an existing property set by item name. copyNode writes
 * the selected node and all of its descendants depth-first, one row per node, each row starting
 * with its tree level. pasteNode rebuilds the hierarchy from those levels, checks each placement
 * against the product definitions and inserts the result under the target or its parent. The paste
 * helpers read nSlotNo and nPasteNodeType, so pasteNode sets both before it builds any node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections;
using Microsoft.VisualBasic.FileIO;

namespace CONFIGTOOL
{
    /// <summary>
    /// Nodeのコピーペースを行うIF
    /// </summary>
    public class CcopyPaste
    {
        private const int PROPERTY_ROW_MIN = 2;         //propertyコピー時の配列数

        private const int ROW_DATANAME = 0;             //propertyコピー時の項目名配列
        private const int ROW_DATA = 1;                 //propertyコピー時の値配列
        /// <summary>
        /// A node row holds 8 leading fields (level, type, number, user name, module, model,
        /// implement, syukutai), then 7 IO groups of 7 fields each: 8 + 49 = 57. Property values
        /// therefore start at field 57, and any row shorter than that is rejected.
        /// </summary>
        private const int ROW_NULL_PROPARTY_LEN = 57;   //propertyが空の時の配列

        private const int ROW_LEVEL_NO = 0;             //Nodeコピー時のレベル番号配列
        private const int ROW_MODULE_NO = 4;            //Nodeコピー時の型配列
        private const int ROW_MODEL_NO = 5;             //Nodeコピー時の型配列
        private const int ROW_TYPE_NO = 1;              //Nodeコピー時のタイプ配列

        /// <summary>
        /// Set by pasteNode from the paste destination and copied into every NodeInfo that
        /// setNodeInfo builds.
        /// </summary>
        private int nSlotNo;                            //スロットNo
        /// <summary>
        /// Set by pasteNode before setNodeData runs, because setNodeData passes it to
        /// getUserNameFix.
        /// </summary>
        private int nPasteNodeType;                     //ペーストするNodeのタイプ

        /// <summary>
        /// ListViewItemコピー
        /// </summary>
        /// <param name="listView">対象クラスのリスト</param>
        public void copyListViewItem(ListView[] listView)
        {
            // Builds one CSV line per item across all the given lists, in list order.
            string szCopyBuf = "";

            //コピー対象
            foreach (ListView tmp in listView)
            {
                foreach (ListViewItem item in tmp.Items)
                {
                    //チェクボックスあるかどうかで場合分け
                    if (tmp.CheckBoxes)
                    {
                        // With checkboxes, the line holds the item text and the checked state, for
                        // example "Name","True".
                        szCopyBuf += "\"" + item.Text + "\",\"" + item.Checked.ToString() + "\"";
                    }
                    else
                    {
                        
                        // SubItems[0] is the item's own text, so the loop below starts at 1. It
                        // stops one short of the end so that the last column can be written
                        // without a trailing comma. With three subitems, the line is
                        // "Text","S1","S2".
                        szCopyBuf = szCopyBuf + "\"" + item.Text + "\",";                       //Text設定

                        int i;
                        for (i = 1; i < item.SubItems.Count - 1; i++)                           //SubItemごとの設定
                        {
                            szCopyBuf = szCopyBuf + "\"" + item.SubItems[i].Text + "\",";
                        }
                        szCopyBuf = szCopyBuf + "\"" + item.SubItems[i].Text + "\"";            //最後はコンマはいらないので
                    }

                    szCopyBuf += "\n";                          //改行

                }
            }

            //コピー対象をクリップボードにコピー
            {
                // The text is encoded with the system default code page and offered as a CSV
                // stream. Passing true to SetDataObject keeps the data on the clipboard after the
                // application exits.
                byte[] b = System.Text.Encoding.Default.GetBytes(szCopyBuf);
                MemoryStream ms = new MemoryStream(b);
                DataObject destData = new DataObject(DataFormats.CommaSeparatedValue, ms);

                Clipboard.SetDataObject(destData, true);
            }
        }

        /// <summary>
        /// Property情報をコピー(ARIB値も)
        /// </summary>
        /// <param name="node">対象Node</param>
        public void copyPropertyItem(TreeNode node)
        {
            // Every item of every tab becomes one "name","value" line, which is the layout
            // pastePropertyItem expects.
            CfileReader.Smodule stProperty = CconfigFileReader.getTagProperty(node);
            string szCopyBuf = "";          //コピー情報

            foreach (CfileReader.StabData b in stProperty.aTabList)
            {
                foreach (CfileReader.SconfData a in b.aConfList)
                {
                    szCopyBuf += "\"" + a.szDataName + "\",\"" + a.szData + "\"";   //Text設定
                    szCopyBuf += "\n";                              //改行
                }
            }

            {
                byte[] szBuf = System.Text.Encoding.Default.GetBytes(szCopyBuf);
                MemoryStream ms = new MemoryStream(szBuf);
                DataObject destData = new DataObject(DataFormats.CommaSeparatedValue, ms);

                Clipboard.SetDataObject(destData, true);
            }
        }

        /// <summary>
        /// Property情報をペースト
        /// </summary>
        /// <param name="node">対象Node</param>
        public CfileReader.Smodule pastePropertyItem(TreeNode node,int tabNumMax,CfileReader.Smodule stProperty)
        {
            // If the clipboard holds no CSV stream, szPastData stays empty, the parser reports end
            // of data at once, and stProperty is returned unchanged.
            IDataObject tfkDdata = Clipboard.GetDataObject();
            string szPastData = "";

            if (tfkDdata != null)
            {
                //クリップボードからデータを取得
                {
                    MemoryStream ms = (MemoryStream)tfkDdata.GetData(DataFormats.CommaSeparatedValue);

                    if (ms != null)
                    {
                        StreamReader sr = new StreamReader(ms, System.Text.Encoding.Default);
                        szPastData = sr.ReadToEnd();
                    }
                }
            }

            StringReader reader = new StringReader(szPastData); //ペースト情報
            TextFieldParser parser = new TextFieldParser(reader);
            int i;
            int iValue;
            string[] row;                                       //ペースト情報配列

            //ペースト対象のProduct.xmlデータ取得
            CproductInfoFileReader.SproductModule moduleData = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node));

            int n;
            try
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");

                //末尾まで繰り返す
                while (!parser.EndOfData)
                {
                    row = parser.ReadFields();

                    // Rows with fewer than two fields are skipped. Only the first field (item
                    // name) and the second (value) are used.
                    if (row.Length >= PROPERTY_ROW_MIN)
                    {
                        bool bFound = false;                    //一致項目あり

                        for (n = 0; n < stProperty.aTabList.Length; n++)
                        {
                            for (int j = 0; j < stProperty.aTabList[n].aConfList.Length; j++)
                            {
                                // Only the first tab holding a matching name receives the value,
                                // because bFound ends the tab loop once the match is handled.
                                if (stProperty.aTabList[n].aConfList[j].szDataName == row[ROW_DATANAME])
                                {
                                    bFound = true;

                                    //編集可能項目のみペースト
                                    i = cfr.getArrayID(stProperty.aTabList[n].aConfList[j].szDataName,
                                                       stProperty.aTabList[n].aConfList);

                                    // A read-only item leaves only the inner loop; bFound is
                                    // already true, so the row is dropped without a change.
                                    if (!moduleData.property.aTabList[n].aConfList[i].bEditable)
                                    {
                                        break;
                                    }

                                    //ペースト対象項目がセレクトタイプならば、specに依る
                                    if (stProperty.aTabList[n].aConfList[i].szType == Properties.Resources.Selection)
                                    {
                                        // A selection value is accepted as a numeric index below
                                        // the number of choices, or else as the text of a choice,
                                        // which is stored as its index. With choices
                                        // {"A","B","C"}, "1" stores "1", "B" stores "1", and "5"
                                        // or "D" leaves the item unchanged.
                                        if (int.TryParse(row[ROW_DATA], out iValue) &&
                                            stProperty.aTabList[n].aConfList[i].aSelectItem.Length > iValue)             
                                        {
                                            stProperty.aTabList[n].aConfList[i].szData = iValue.ToString(); //ペーストする情報をセット
                                            //次の項目をペースト
                                            break;
                                        }
                                        else
                                        {
                                            if (Array.IndexOf(stProperty.aTabList[n].aConfList[i].aSelectItem, row[ROW_DATA]) != -1)
                                            {
                                                stProperty.aTabList[n].aConfList[i].szData = Array.IndexOf(stProperty.aTabList[n].aConfList[i].aSelectItem, row[ROW_DATA]).ToString();
                                                break;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (stProperty.aTabList[n].aConfList[i].szType == Properties.Resources.CombinationData)
                                    {
                                        // Combination data is stored as raw text, with no check on
                                        // its format.
                                        stProperty.aTabList[n].aConfList[i].szData = row[ROW_DATA];

                                        break;
                                    }
                                    else
                                    {
                                        stProperty.aTabList[n].aConfList[i].szData = row[ROW_DATA];       //ペーストする情報をセット

                                        //次の項目をペースト
                                        break;
                                    }
                                }
                            }

                            //一致項目があれば次の行へ
                            if (bFound)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closes the parser even if reading a row throws. The exception itself is not
                // caught here.
                if (parser != null)
                {
                    parser.Close();
                }
            }

            return stProperty;

        }
        
        /// <summary>
        /// Nodeのコピーを行う
        /// </summary>
        /// <param name="selectNode">対象Node</param>
        public void copyNode(TreeNode selectNode)
        {
            string szCopyBuf = "";  //コピー情報

            // The Tag must be a NodeInfo, because the type, syukutai flag and IO groups are read
            // from it directly.
            CconfigFileReader.NodeInfo ni = (CconfigFileReader.NodeInfo)selectNode.Tag;

            // Field order: level, type, number, quoted user name, module, model, implement,
            // syukutai, then the IO group fields. pasteNode and setNodeInfo read these by fixed
            // positions.
            szCopyBuf += selectNode.Level + "," + ni.Type + "," + CconfigFileReader.getTagNo(selectNode) + ",\"" +
                         CconfigFileReader.getTagUserName(selectNode) + "\"," +
                         CconfigFileReader.getTagModule(selectNode) + "," +
                         CconfigFileReader.getTagModel(selectNode)+","+
                         CconfigFileReader.getImplement(selectNode) + "," + ni.Syukutai + "," +
                         setIOGroupData(ni);                         //IOGroup

            // The property text follows the IO group fields, so its values begin at field 57.
            szCopyBuf += CconfigFileReader.getPropertyStr(selectNode) + "\n";                           // Property設定・改行

            //再帰的にデータ取得
            szCopyBuf = loopCopyNode(selectNode, szCopyBuf);

            // byte型配列に変換
            byte[] szBuf = System.Text.Encoding.Default.GetBytes(szCopyBuf);
            MemoryStream ms = new MemoryStream(szBuf);
            DataObject destData = new DataObject(DataFormats.CommaSeparatedValue, ms);
            // The text form reaches another editor's process, which this runtime hands no stream.
            destData.SetData(DataFormats.Text, szCopyBuf);

            Clipboard.SetDataObject(destData, true);
        }

        /// <summary>
        /// IOGroup情報をセットする
        /// </summary>
        /// <param name="ni">対象Nodeデータ</param>
        /// <returns>IOGroup情報(CSV)</returns>
        private string setIOGroupData(CconfigFileReader.NodeInfo ni) {

            // Each group writes 7 values, each followed by a comma. Groups up to 7 are padded with
            // empty fields, so the property section always starts at the same column.
            string szBuf = "";      //IO Group情報

            if (ni.IOGroup != null)
            {
                //IOGroup情報設定
                for (int i = 0; i < ni.IOGroup.Length; i++)
                {
                    szBuf += ni.IOGroup[i].IOin + "," + ni.IOGroup[i].IOout + "," + ni.IOGroup[i].IOlv + "," +
                                  ni.IOGroup[i].InBitStr + "," + ni.IOGroup[i].OutBitStr + "," + ni.IOGroup[i].CPUNo + ","+ni.IOGroup[i].EsNo+",";
                }

                //1Slot分の空データを設定
                for (int i = ni.IOGroup.Length; i < 7; i++)
                {
                    // For example, a node with 2 groups writes 14 filled fields and then 5 blank
                    // groups, giving 49 fields in all.
                    szBuf += ",,,,,,,";
                }
            }
            else
            {
                //1Slot分の空データを設定
                for (int i = 0; i < 7; i++)
                {
                    szBuf += ",,,,,,,";
                }
            }

            return szBuf;
        }

        /// <summary>
        /// 対象Node再帰的にコピー
        /// </summary>
        /// <param name="node">対象Node</param>
        /// <param name="sz">コピー情報</param>
        /// <returns>コピー情報</returns>
        private string loopCopyNode(TreeNode node,string sz)
        {
            // Writes each child before the child's own descendants (pre-order), so every parent
            // row comes before its children. The level column lets pasteNode rebuild the tree from
            // this order.
            foreach (TreeNode tn in node.Nodes)
            {
                CconfigFileReader.NodeInfo tni = (CconfigFileReader.NodeInfo)tn.Tag;

                sz += tn.Level + "," + tni.Type + "," + CconfigFileReader.getTagNo(tn) + ",\"" +
                      CconfigFileReader.getTagUserName(tn) + "\"," +
                      CconfigFileReader.getTagModule(tn) + "," +
                      CconfigFileReader.getTagModel(tn)+","+
                      CconfigFileReader.getImplement(tn) + "," + tni.Syukutai + "," +
                      setIOGroupData(tni);                         //IOGroup設定

                sz += CconfigFileReader.getPropertyStr(tn) + "\n";                           // Property設定・改行

                sz = loopCopyNode(tn, sz); //再帰的に処理
            }

            //返却用
            return sz;
        }

        /// <summary>
        /// Node情報をペーストしてTreeNode配置
        /// </summary>
        /// <param name="targetNode"></param>
        /// <param name="treeView"></param>
        public TreeNode pasteNode(TreeNode targetNode, TreeView treeView)
        {
            CproductInfoFileReader cpir = new CproductInfoFileReader();
            // The destination may be changed to the target's parent below, so targetNode and
            // szModel can end up referring to that parent.
            IDataObject tfkDdata = Clipboard.GetDataObject();
            TreeNode pasteNode = new TreeNode();
            int nStartIdx = 0;

            string szPastData = "";

            //ペースト先のModel
            string szModel = CconfigFileReader.getTagModel(targetNode);

            if (tfkDdata != null)
            {
                //クリップボードからデータを取得
                {
                    MemoryStream ms = (MemoryStream)tfkDdata.GetData(DataFormats.CommaSeparatedValue);

                    if (ms != null)
                    {
                        StreamReader sr = new StreamReader(ms, Encoding.Default);
                        szPastData = sr.ReadToEnd();
                    }
                    else
                    {
                        // When no CSV stream is available, the plain-text copy that copyNode also
                        // stores is read instead.
                        szPastData = (string)tfkDdata.GetData(DataFormats.Text) ?? "";
                    }
                }

                StringReader reader = new StringReader(szPastData);
                TextFieldParser parser = new TextFieldParser(reader);

                int n;                              //比較用データ番号配置

                int iPasteRowNum;                   //ペーストデータ番号
                int iRowNoOne;                      //いずれかの列の番号
                int iLevel;                         //チェック用Level
                string[] row;                       //ペースト情報配列
                TreeNode newNode = new TreeNode();   //配置用データ
                TreeNode prevNode;                  //直前に配置したNode

                //ペーストするクラスで、最初のNodeを設定 
                {
                    string szPasteModel;                            //ペーストデータのModel

                    try
                    {
                        parser.TextFieldType = FieldType.Delimited;
                        parser.SetDelimiters(",");

                        row = parser.ReadFields();

                        //最初だけは型チェック
                        if (row.Length < ROW_NULL_PROPARTY_LEN)
                        {
                            return null;
                        }

                        szPasteModel = row[ROW_MODEL_NO];
                        // Field 1 (type) and field 5 (model) select the product definition used
                        // for the first node's checks.
                        int pasteType = int.Parse(row[ROW_TYPE_NO]);

                        //ペーストするデータのレベル
                        CproductInfoFileReader.SproductModule pasteSourceData = 
                                    CproductInfoFileReader.searchProductModuleType(szPasteModel,pasteType);

                        //ペーストする対象のがModel以下ならば貼り付け禁止
                        if (!cpir.canInsert(szModel))
                        {
                            return null;
                        }

                        //指定ノードにペーストする
                        bool bInsertable = CproductInfoFileReader.isInsertableNodeModel(targetNode, szModel, szPasteModel);
                        if (bInsertable)
                        {
                            //同じ種類が既に配置されているかどうかチェック
                            if (pasteSourceData.nNo != -1) 
                            {
                                //今、選択しているNodeで、この型ならばOK
                                if (!cpir.isInsartableNodesNum(targetNode))
                                {
                                    return null;
                                }
                            }
                        }
                        else
                        {
                            //ペースト先の親Nodeの子供にペーストできるかどうか
                            if (!cpir.isInsartableNodesNum(targetNode.Parent) && pasteSourceData.nNo != -1)
                            {
                                return null;
                            }

                            //上記デーブルにペースト可能であれば
                            szModel = CconfigFileReader.getTagModel(targetNode.Parent);
                            bInsertable = CproductInfoFileReader.isInsertableNodeModel(targetNode.Parent, szModel, szPasteModel);
                            if (bInsertable)
                            {
                                //ペースト先の親Nodeを配置配下とする
                                nStartIdx = targetNode.Index + 1;
                                targetNode = targetNode.Parent;
                            }
                        }

                        // These must be set before setNodeInfo and setNodeData run, because both
                        // read them for every pasted node.
                        nPasteNodeType = CconfigFileReader.getTagType(targetNode);      //ペーストするNodeのタイプ確定
                        nSlotNo = CconfigFileReader.getTagSlotNo(targetNode);           //スロットNo確定

                        if (bInsertable)
                        {
                            //ペーストデータのレベル
                            iPasteRowNum = int.Parse(row[ROW_LEVEL_NO]);

                            //その行の情報をNodeに展開
                            CconfigFileReader.NodeInfo ni = setNodeInfo(row);
                            if (ni == null)
                            {
                                return null;
                            }

                            //ペーストする対象を配置するTreeNode取得
                            pasteNode = setNodeData(pasteNode, ni, pasteSourceData, row);

                            if (pasteNode == null)
                            {
                                return null;
                            }

                            //レベルが同じならば、Node数のチェック
                            if (ni.No != -1 && pasteSourceData.nNo != -1)
                            {
                                // A numbered node needs a free number under the destination, or
                                // the paste is refused before anything is added.
                                if (!CproductInfoFileReader.isInsartableNodesEmptyNo(targetNode, pasteNode))
                                {
                                    return null;
                                }
                            }

                            // The first node is attached at once so that later rows can reach the
                            // destination through prevNode.Parent. It is moved to its final index
                            // after the loop.
                            targetNode.Nodes.Add(pasteNode);
                            prevNode = pasteNode;

                            //ペースト対象以下のNodeを配置
                            while (!parser.EndOfData)
                            {
                                iLevel = iPasteRowNum;

                                row = parser.ReadFields();

                                //条件を満たさないとき終了
                                if (row.Length < ROW_NULL_PROPARTY_LEN || string.IsNullOrEmpty(row[ROW_LEVEL_NO]))
                                {
                                    break; 
                                }
                                
                                newNode = new TreeNode();   //配置用データ

                                ni = setNodeInfo(row);

                                // Each later row uses the product definition for its own model and
                                // type.
                                newNode = setNodeData(newNode, ni, 
                                    CproductInfoFileReader.searchProductModuleType(ni.Model,ni.Type),row);
                                if (newNode == null)
                                {
                                    // Every later node hangs below pasteNode, so removing
                                    // pasteNode takes out all of them together.
                                    targetNode.Nodes.Remove(pasteNode);
                                    return null;
                                }

                                //ペーストするデータのレベル
                                iPasteRowNum = int.Parse(row[ROW_LEVEL_NO]);

                                //　データ差を取得
                                if (iPasteRowNum == iLevel)
                                {
                                    //ペースト可能か判定
                                    if (!cpir.isInsertableOrSetNodeModel(
                                            prevNode.Parent,
                                            CconfigFileReader.getTagModel(prevNode.Parent),ni.Model))
                                    {
                                        targetNode.Nodes.Remove(pasteNode);
                                        return null;
                                    }

                                    //兄弟Nodeに配置
                                    prevNode.Parent.Nodes.Add(newNode);
                                }
                                else
                                {
                                    n = iPasteRowNum - iLevel;

                                     //一つ上の階層に配置
                                    if (n == 1)
                                    {
                                        //ペースト可能か判定
                                        if (!cpir.isInsertableOrSetNodeModel(
                                                prevNode,
                                                CconfigFileReader.getTagModel(prevNode),ni.Model))
                                        {
                                            targetNode.Nodes.Remove(pasteNode);
                                            return null;
                                        }

                                        
                                        prevNode.Nodes.Add(newNode);
                                    }
                                    else
                                    {
                                        // Otherwise, ancestors are walked upward until one sits
                                        // exactly one level above the new row. Pasted levels are
                                        // converted to tree depth with tmpNode.Level -
                                        // prevNode.Level + iLevel.
                                        TreeNode tmpNode;
                                        //整合性が取れるまで遡る
                                        tmpNode = prevNode;

                                        do
                                        {
                                            tmpNode = tmpNode.Parent;

                                            if (tmpNode == null)
                                            {
                                                break;      //NUllは弾く
                                            }

                                            //Nodeレベルの取得
                                            iRowNoOne = tmpNode.Level - prevNode.Level + iLevel;
                                            // Example: prevNode at tree depth 3 with pasted level
                                            // 4, new row level 3. The parent at depth 2 gives 3,
                                            // so n = 0. The grandparent at depth 1 gives 2, so n =
                                            // 1, and the node becomes a sibling of prevNode's
                                            // parent.
                                            n = iPasteRowNum - iRowNoOne;

                                        } while (n != 1);

                                        //レベルが合った時のみ、ノード配置追加
                                        if (tmpNode != null)
                                        {
                                            //ペースト可能か判定
                                            if (!cpir.isInsertableOrSetNodeModel(
                                                    tmpNode,
                                                    CconfigFileReader.getTagModel(tmpNode),ni.Model))
                                            {
                                                targetNode.Nodes.Remove(pasteNode);
                                                return null;
                                            }

                                            tmpNode.Nodes.Add(newNode);
                                        }
                                    }
                                }

                                //新規に配置したNodeを直前のNodeに
                                prevNode = newNode;

                            } 

                            // Removing the node and inserting it again places the whole pasted
                            // subtree at the index that getNewInsertPotision computes from
                            // nStartIdx.
                            targetNode.Nodes.Remove(pasteNode);  //いったん最初のNodeを削除
                            targetNode.Nodes.Insert(CconfigFileReader.getNewInsertPotision(pasteNode, targetNode, nStartIdx), pasteNode);        //最初に追加したNodeを挿入位置に配置

                            // These calls come after the final insertion, so pasteNode.Parent is
                            // already the destination when setSpecialID receives it.
                            cfr.setNoRetryPD(pasteNode);    //Pdの時の子Nodeは重複禁止

                            //ペースト先以下のノードは重複禁止
                            cfr.loopSetNoRetry(pasteNode);

                            //追加場所の特殊ID設定
                            cfr.setSpecialID(pasteNode.Parent, pasteNode);

                            cfr.succeedData(pasteNode);

                            treeView.SelectedNode = pasteNode;  //配置後ペーストしたNodeを選択

                            // The result is the node that received the paste, which may be the
                            // parent of the node first passed in.
                            return targetNode;      //ここまで何もなければOK
                        }
                    }
                    catch (Exception e)
                    {
                        // Any parse or index failure ends the paste with null. Nodes added before
                        // the failure are not removed here.
                        return null;
                    }
                    finally
                    {
                        if (parser != null)
                        {
                            parser.Close();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// CSVからNode情報を取り出し
        /// </summary>
        /// <param name="row">1行未分のCSV</param>
        /// <returns>Node情報</returns>
        private CconfigFileReader.NodeInfo setNodeInfo(string[] row) {

            // Rows too short to contain the 57 fixed fields produce no NodeInfo.
            if (row.Length < ROW_NULL_PROPARTY_LEN) {
                return null;
            }

            CconfigFileReader.NodeInfo ni = new CconfigFileReader.NodeInfo();
            ArrayList alNodeInfo = new ArrayList();
            CconfigFileReader.IOGroup iog = new CconfigFileReader.IOGroup();

            try
            {
                // Field 0 (level) is read by the caller, so reading starts at the type in field 1
                // and Dif moves forward one field at a time.
                int Dif = 1;    //Nullチェック時に使用


                //Node情報取得
          
                ni.Type = int.Parse(row[Dif++]); 
                ni.No = int.Parse(row[Dif++]);          //Node番号
                ni.UserName = row[Dif++];               //UserName
                ni.Module = row[Dif++];                 //型
                ni.Model = row[Dif++];                  //機種名
                ni.TypeCode = CproductInfoFileReader.searchProductModule(ni.Model).szTypeCode;                 //タイプコード
                ni.SlotNo = this.nSlotNo;               //SlotNo
                ni.Implement = bool.Parse(row[Dif++]);  //Implement
                ni.Syukutai = bool.Parse(row[Dif++]);   //Syukutai

                // Reads at most 7 groups and stops at the first group whose first field is empty.
                // For example, 2 filled groups fill fields 8–21, field 22 is empty, and IOGroup
                // gets length 2.
                for (int i = 0; i < 7; i++)
                {

                    if (string.IsNullOrEmpty(row[Dif]))
                    {
                        break;
                    }
                    else
                    {
                        iog.IOin = int.Parse(row[Dif++]);             //IO-Linkのin
                        iog.IOout = int.Parse(row[Dif++]);             //IO-Linkのout
                        iog.IOlv = int.Parse(row[Dif++]);             //IO-Linkのlv
                        iog.InBitStr = row[Dif++];          //使用bitのストリング
                        iog.OutBitStr = row[Dif++];          //使用bitのストリング
                        iog.CPUNo = int.Parse(row[Dif++]);              //枠No
                        iog.EsNo = int.Parse(row[Dif++]);
                        alNodeInfo.Add(iog);

                        // A new IOGroup is created after each one is added, so the next group's
                        // values are written to a separate object.
                        iog = new CconfigFileReader.IOGroup();
                    }
                }

                //IOGroup#有の場合は、IOGroup配列に抽出情報を設定
                if (alNodeInfo.Count == 0)
                {
                    ni.IOGroup = null;
                }
                else
                {
                    ni.IOGroup = new CconfigFileReader.IOGroup[alNodeInfo.Count];
                    ni.IOGroup = ((CconfigFileReader.IOGroup[])alNodeInfo.ToArray(typeof(CconfigFileReader.IOGroup)));
                }

     
                ni.Image = CconfigFileReader.getImage(ni.Type, ni.Implement);       //Imageの取得
            }
            catch
            {
            }

            return ni;
        }

        /// <summary>
        ///　Node情報を元にTreeNodeにセットする
        /// </summary>
        /// <param name="node">TreeNode</param>
        /// <param name="ndi">TreeNode情報</param>
        /// <param name="moduleData">Product.xmlのモジュール情報</param>
        /// <param name="row">CSV情報</param>
        /// <returns></returns>
        private TreeNode setNodeData(TreeNode node, CconfigFileReader.NodeInfo ndi, CproductInfoFileReader.SproductModule moduleData, string[] row)
        {
            int selectNo = -1;
            int szDif;
            int dataUnitNum = 0;

            int n,i;        //繰り返し用
            int iValue;

            // Returns null for a model that isProductModel does not recognise, which makes
            // pasteNode abandon the paste.
            bool bChk = CproductInfoFileReader.isModel(ndi.Model);

            if (bChk == false)
            {
                return null;
            }

            //ペースト対象のNode情報
            ndi.Property = CfileReader.copySmodule(CproductInfoFileReader.searchProperty(ndi.Model));

            //ペースト対象のProperty項目数
            if (ndi.Property.aTabList != null)
            {
                foreach (CfileReader.StabData a in ndi.Property.aTabList)
                {
                    foreach (CfileReader.SconfData b in a.aConfList)
                    {
                        //項目数取得
                        dataUnitNum++;
                    }
                }

                //項目数とデータ数が違えば返却
                if (row.Length < dataUnitNum + ROW_NULL_PROPARTY_LEN)
                {
                    return null;
                }
            }

            //Nodeにデータをセット

            //一応、プロパティはモジュールチェンジ部分のみ
            if (row.Length > ROW_NULL_PROPARTY_LEN + 1 && ndi.Property.aTabList != null)
            {
                // szDif advances once per item in tab order, matching the order in which copyNode
                // wrote the property values.
                szDif = ROW_NULL_PROPARTY_LEN;

                for (n = 0; n < ndi.Property.aTabList.Length; n++)
                {
                    for (i = 0; i < ndi.Property.aTabList[n].aConfList.Length; i++)
                    {
                        // Read-only items, except those with nId 30000, take their default value,
                        // and their column is skipped.
                        if (!ndi.Property.aTabList[n].aConfList[i].bEditable && ndi.Property.aTabList[n].aConfList[i].nId != 30000)
                        {
                            //モジュールチェンジ特別時はARIB値はコピー後書き換える
                            ndi.Property.aTabList[n].aConfList[i].szData = ndi.Property.aTabList[n].aConfList[i].szDefaultVal;
                            szDif++;
                        }
                        else
                        {
                            //セレクトの場合は処理を変更
                            if (ndi.Property.aTabList[n].aConfList[i].szType == Properties.Resources.Selection)
                            {
                                //数値なら
                                if (int.TryParse(row[szDif], out selectNo) &&
                                    selectNo < ndi.Property.aTabList[n].aConfList[i].aSelectItem.Length              
                                    && !string.IsNullOrEmpty(ndi.Property.aTabList[n].aConfList[i].aSelectItem[selectNo]))
                                {
                                    ndi.Property.aTabList[n].aConfList[i].szData = row[szDif];
                                }
                                else
                                {
                                    //selectの配列の中にあれば
                                    if (Array.IndexOf(ndi.Property.aTabList[n].aConfList[i].aSelectItem, row[szDif]) != -1)
                                    {
                                        ndi.Property.aTabList[n].aConfList[i].szData = Array.IndexOf(ndi.Property.aTabList[n].aConfList[i].aSelectItem, row[szDif]).ToString();
                                    }
                                    else
                                    {
                                        ndi.Property.aTabList[n].aConfList[i].szData = ndi.Property.aTabList[n].aConfList[i].szDefaultVal;
                                    }

                                }
                                szDif++;
                            }
                            else if (ndi.Property.aTabList[n].aConfList[i].szType == Properties.Resources.NumericValue)
                            {
                                // A value that is not an integer leaves the item's current value,
                                // and the column is still consumed.
                                if (int.TryParse(row[szDif], out iValue))
                                {
                                    ndi.Property.aTabList[n].aConfList[i].szData = row[szDif];
                                }
                                szDif++;
                            }
                            else
                            {
                                ndi.Property.aTabList[n].aConfList[i].szData = row[szDif++];       //設定データ
                            }
                        }
                    }
                }
            }

            // getUserNameFix receives the pasted name by ref. Its rewritten form is used only when
            // the call returns true.
            string originalUserName = ndi.UserName;
            
            //UserName初回のみ追加
            if(cfr.getUserNameFix(ndi.Type,ref originalUserName, this.nPasteNodeType)){

                ndi.UserName = originalUserName;
            }

            node.ImageIndex = ndi.Image;                            //Image設定
            node.SelectedImageIndex = ndi.Image;                    //選択Image設定
            node.Tag = ndi;                                         //Tag情報にNode情報配置
            // Text and tooltip are set last, after the Tag holds the final NodeInfo.
            CconfigFileReader.setNodeText(ndi.No, node);            //Node名称の取得配置

            //ツールチップは型
            node.ToolTipText = String.Format(Properties.Resources.NodeTextFormat, ndi.Module,ndi.UserName,ndi.TypeCode);

            return node;
        }

        /// <summary>
        /// A shared instance for the helper calls made during paste: getArrayID, getUserNameFix,
        /// and the duplicate, special ID and data setup in pasteNode.
        /// </summary>
        private CconfigFileReader cfr = new CconfigFileReader();
    }
}
