/*
 * Parses a configuration XML document into nested value-type records (module, tabs, items,
 * combination columns) and keeps the results in static fields shared by every caller, together
 * with file-level revision and language data. loadDocument opens and parses a file. MakeProperty
 * then walks a root node's PageConf and DataConf elements, filling the static scratch records
 * stTab and stConf. Each item passes through retouchSpecialDataProduct before it is stored in the
 * static stModule, which MakeProperty returns. Both retouch methods take limits from the shared
 * rdaml object, and readDataAreaMem is the only method here that hands rdaml a DATAAREA.INI path,
 * built from szConfigPath. copySmodule gives callers an independent copy of a module, and
 * retouchSpecialDataConfig adjusts a tab's items in place after a value changes.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;

namespace CONFIGTOOL
{
    /// <summary>
    /// テーブル設定ツールの「XMLファイル」を読み込み
    /// 各メッセージの情報を取得
    /// </summary>
    public class CfileReader
    {
        // --------------------------------------------
        // 構造体定義
        // --------------------------------------------
        /// <summary>
        /// XMLモジュール情報定義
        /// </summary>
        public struct Smodule
        {

            /// <summary>IDs of the property items of an I/O module.</summary>
            public enum MODULE_IO_SET { MODULE_IO_SET_TYPE = 1 }

            /// <summary>
            /// generateWindow引数用タブ数
            /// </summary>
            public int nPageNum;
            /// <summary>
            /// スロット単位のステーション幅
            /// </summary>
            public int nSlotWidth;
            /// <summary>
            /// タブ情報構造体の配列
            /// </summary>
            public StabData[] aTabList;

            /// <summary>
            /// 構造体のディープコピーを行います。
            /// </summary>
            /// <param name="data"></param>
            public Smodule(Smodule data)
            {
                nPageNum = data.nPageNum;
                nSlotWidth = data.nSlotWidth;
                if (data.aTabList != null)
                {
                    // Clone on a struct array copies each element's fields, so the new array is
                    // separate. Each StabData inside it still shares its aConfList and
                    // aConbinationColumns arrays with the source, which is why copySmodule
                    // rebuilds those levels.
                    aTabList = (StabData[])data.aTabList.Clone();
                }
                else
                {
                    aTabList = null;
                }
            }
        }

        /// <summary>
        /// タブ情報構造体
        /// </summary>
        public struct StabData
        {

            /// <summary>
            /// タブ番号（XMLに記述されている順番で採番）
            /// 指定条件
            /// </summary>
            public int nId;
            /// <summary>
            /// タブページの名前
            /// </summary>
            public string szTabName;
            /// <summary>
            /// ページのアイテム数
            /// 指定条件
            /// </summary>
            public int nDataNum;
            /// <summary>
            /// コンビネーションデータのクラス名
            /// 指定条件。
            /// </summary>
            public string szClassName;
            /// <summary>
            /// 特殊データのタイプ
            /// </summary>
            public string szType;
            /// <summary>
            /// 再配置した欄の格納リスト。
            /// </summary>
            public string[] aConbinationColumns;
            /// <summary>
            /// コンフィグ情報構造体の配列
            /// </summary>
            public SconfData[] aConfList;
            /// <summary>
            /// 特殊データの場合の何業務件数設定かの判定値
            /// </summary>
            public int nSpecial;
            /// <summary>
            /// テンポラリ表示の使用有無。
            /// </summary>
            public bool bIndicate;

            /// <summary>
            /// 構造体のディープコピーを行います。
            /// </summary>
            /// <param name="data"></param>
            public StabData(StabData data)
            {
                nId = data.nId;									// window表示時のページ番号
                szTabName = data.szTabName;						// ページ名
                nDataNum = data.nDataNum;						// window表示時の行数

                szClassName = data.szClassName;
                szType = data.szType;							// 構成ページのタイプ
                // A null list stays null rather than becoming empty. MakeProperty leaves it null
                // unless a CombinationData item on the page sets it.
                if (data.aConbinationColumns != null)
                {												// 再配置した欄の格納リスト
                    aConbinationColumns = (string[])data.aConbinationColumns.Clone();
                }
                else
                {
                    aConbinationColumns = null;
                }

                if (data.aConfList != null)
                {
                    // The cloned SconfData elements are field copies, so their own arrays (select
                    // items, combination data, unEditable numbers) are still shared with the
                    // source items.
                    aConfList = (SconfData[])data.aConfList.Clone();// コンフィグ情報構造体の配列
                }
                else
                {
                    aConfList = null;
                }
                nSpecial = data.nSpecial;
                bIndicate = data.bIndicate;
            }
        }

        /// <summary>
        /// コンフィグ情報構造体
        /// </summary>
        public struct SconfData
        {
            /// <summary>
            /// 項目番号
            /// </summary>
            public int nId;
            /// <summary>
            /// データ項目名
            /// </summary>
            public string szDataName;
            /// <summary>
            /// 備考（Dataと合わせてwindowに表示）
            /// </summary>
            public string szComment;
            /// <summary>
            /// セルの表示設定
            /// GenerateWindow.Sconfdata.szTypeと対
            /// </summary>
            public string szType;

            /// <summary>
            /// 項目番号（または8進数で現す場合は行番号）を省く場合にtrue
            /// </summary>
            public bool bOmit;
            /// <summary>
            /// 入力データのケタ数
            /// </summary>
            public int nDigit;						// (プロダクト用削除)
            /// <summary>
            /// 文字入力使用有無開
            /// </summary>
            public string szKind;

            /// <summary>
            /// 入力値の形式
            /// </summary>
            public string szForm;						// (プロダクト用削除)
            /// <summary>
            /// 入力の上限値
            /// </summary>
            public double drMax;
            /// <summary>
            /// 入力の下限値
            /// </summary>
            public double drMin;
            /// <summary>
            /// 表示データを数値文字列変換する基数（通常デフォルトは10）
            /// </summary>
            public int nBase;
            /// <summary>
            /// 選択リストの選択肢数
            /// </summary>
            public int nSelectNum;
            /// <summary>
            /// 選択リストの一覧群
            /// </summary>
            public string[] aSelectItem;
            /// <summary>
            /// 特殊データの選択としての数値を含む選択肢。
            /// 処理データの確保用
            /// </summary>
            public string[] aCombinationItem;
            /// <summary>
            /// デフォルト設定値
            /// </summary>
            public string szDefaultVal;

            /// <summary>
            /// データ値（表示用データ）
            /// 書き込まれるデータ</summary>
            public string szData;

            /// <summary>
            /// セルの表示有無
            /// </summary>
            public bool bIndicate;					// (プロダクト用削除)
            /// <summary>
            /// テーブル設定を書くのに有効な列(true:有効 false:無効)
            /// </summary>
            public bool bEditable;
            /// <summary>
            /// テーブル設定を書くのに無効な列の番号
            /// </summary>
            public int[] aUnEditableNum;
            /// <summary>
            /// 特殊データの場合の環境条件の参照の有無
            /// </summary>
            public int nSpecial;
            /// <summary>
            /// コンビネーションデータのメンバー分の情報格納構造体を
            /// SconfDataに含めて取得する。
            /// </summary>
            public SCombiData[] aCombiData;
            /// <summary>
            /// 再配置の元になる特殊データの数値の格納
            /// </summary>
            public int nLength;
            /// <summary>
            /// テーブル設定対応特殊データの編集アイテム数
            /// </summary>
            public int nEditItemNum;

            /// <summary>
            /// 各項目のウィンドウでの表示順を設定します。
            /// (プロダクト用追加)
            /// </summary>
            public int nRow;

            /// <summary>
            /// 各項目の保存データ形式。
            /// </summary>
            public int nSaveType;

            /// <summary>
            /// 構造体のディープコピーを行います。
            /// </summary>
            /// <param name="data"></param>
            public SconfData(SconfData data)
            {
                nId = data.nId;						// window表示時のページ番号
                szDataName = data.szDataName;   // ページ名
                szComment = data.szComment;		// Comment文字列
                szType = data.szType;				// Type

                bOmit = data.bOmit;					// true:行表示省略 false:行表示
                nDigit = data.nDigit;				// 特殊データはページ数だけ書く。
                szKind = data.szKind;				// 文字入力欄使用
                szForm = data.szForm;				// 特殊データはページ数だけ書く。
                drMax = data.drMax;
                drMin = data.drMin;
                nBase = data.nBase;
                nSelectNum = data.nSelectNum;

                // Clone copies string references. This is enough because strings are immutable:
                // replacing an element in the copy leaves the source unchanged.
                if (data.aCombinationItem != null)
                {
                    aCombinationItem = (string[])data.aCombinationItem.Clone();
                }
                else
                {
                    aCombinationItem = null;
                }

                if (data.aSelectItem != null)
                {
                    aSelectItem = (string[])data.aSelectItem.Clone();
                }
                else
                {
                    aSelectItem = null;
                }
                szDefaultVal = data.szDefaultVal;
                szData = data.szData;

                bIndicate = data.bIndicate;
                bEditable = data.bEditable;
                // Unlike the other arrays in this constructor, this one is assigned directly, so
                // the copy and the source refer to the same int array.
                aUnEditableNum = data.aUnEditableNum;

                nSpecial = data.nSpecial;
                // SCombiData elements are copied by value through Clone, but each element's
                // aSelectItem array is still shared with the source column.
                if (data.aCombiData != null)
                {
                    aCombiData = (SCombiData[])data.aCombiData.Clone();
                }
                else
                {
                    aCombiData = null;
                }
                nLength = data.nLength;

                nEditItemNum = data.nEditItemNum;

                nRow = data.nRow;
                nSaveType = data.nSaveType;
            }
        }

        /// <summary>
        /// コンビネーションデータ情報構造体
        /// </summary>
        public struct SCombiData
        {
            /// <summary>
            /// 項目番号
            /// </summary>
            public int nId;
            /// <summary>
            /// 不整合検証用項目名
            /// </summary>
            public string szName;
            /// <summary>
            /// セルの表示設定
            /// GenerateWindow.Sconfdata.szTypeと対
            /// </summary>
            public string szType;
            /// <summary>
            /// テーブル設定を書くのに有効な列(true:有効 false:無効)
            /// </summary>
            public bool bEditable;
            /// <summary>
            /// 選択リストの一覧群
            /// </summary>
            public string[] aSelectItem;
            /// <summary>
            /// 選択リストの選択肢数
            /// </summary>
            public int nSelectNum;
            /// <summary>
            /// 入力データのケタ数
            /// </summary>
            public int nSaveType;
            /// <summary>
            /// 入力値の形式
            /// </summary>
            public string szForm;
            /// <summary>
            /// 入力の上限値
            /// </summary>
            public double drMax;
            /// <summary>
            /// 入力の下限値
            /// </summary>
            public double drMin;
            /// <summary>
            /// 入力データのケタ数
            /// </summary>
            public int nDigit;
            /// <summary>
            /// 保存アドレス
            /// </summary>
            public string szAddress;
            /// <summary>
            /// 保存データのバイナリベースでの格納場所のアドレスからの差。
            /// </summary>
            public int nDifference;
            /// <summary>
            /// 保存データの特殊条件を含めるかの判定値。
            /// コンビネーションデータではSconfData構造体には
            /// 含まれない。
            /// </summary>
            public int nSpecial;

            /// <summary>
            /// 構造体のディープコピーを行います。
            /// </summary>
            /// <param name="data"></param>
            public SCombiData(SCombiData data)
            {
                nId = data.nId;
                szName = data.szName;
                szType = data.szType;
                bEditable = data.bEditable;
                if (data.aSelectItem != null)
                {										
                    // Cloning lets the copy's choice slots be replaced without touching the source
                    // column.
                    aSelectItem = (string[])data.aSelectItem.Clone();
                }
                else
                {
                    aSelectItem = null;
                }
                nSelectNum = data.nSelectNum;
                nSaveType = data.nSaveType;

                szForm = data.szForm;
                drMax = data.drMax;
                drMin = data.drMin;
                nDigit = data.nDigit;
                szAddress = data.szAddress;
                nDifference = data.nDifference;
                nSpecial = data.nSpecial;
            }
        }

        /// <summary>
        /// XMLファイル情報構造体
        /// </summary>
        public struct Sxml
        {
            /// <summary>
            /// XMLファイルのリビジョン
            /// </summary>
            public string szRevision;
            /// <summary>
            /// XMLファイルの言語情報
            /// </summary>
            public string szLanguage;
            /// <summary>
            /// XMLファイルの内容についてのエラー情報
            /// </summary>
            public byte byErrorFlag;
            /// <summary>
            /// 呼び出し側アプリケーションの名称。
            /// 現在はリビジョン記載を許可しているMakeAplication
            /// にのみ記入可能
            /// </summary>
            public string szCallAplName;
            /// <summary>
            /// MakeProject.exe側が確認したリビジョン情報。
            /// </summary>
            public string szCallAplRevision;

            /// <summary>
            /// MakeApplicationのXMLNodeリストの情報。
            /// MakeApplication制御情報の読み込み用。
            /// </summary>
            public XmlNode MakeAplicationListNode;
        }

        /// <summary>
        /// 各ファイルのPath
        /// </summary>
        public static string szConfigPath
        {
            // Static and null until set. readDataAreaMem does nothing while it is null or empty.
            get;
            set;
        }
        
        /// <summary>
        /// エラー情報の設定
        /// </summary>
        public static void setSXML(byte b)
        {
            // Only the error flag changes. Revision, language and the other Sxml fields keep their
            // earlier values.
            stXML.byErrorFlag = b;
        }

        public static void setSXML(byte by,string szRevision,string szLanguage)
        {
            // Sets the flag, revision and language together, overwriting any language stored by
            // readConfXML or setCountry.
            stXML.byErrorFlag = by;
            stXML.szRevision = szRevision;
            stXML.szLanguage = szLanguage;
        }

        /// <summary>
        /// 呼び出し側アプリケーションの名称と、リビジョン情報の保存用
        /// </summary>
        /// <param name="szCallAplName">呼び出し側アプリケーション名称</param>
        /// <param name="szCallAplRevision">呼び出し側リビジョン情報</param>
        public static void setCallAplInfo(string szCallAplName,string szCallAplRevision)
        {
            // Both values live in the static stXML. szCallAplRevision is what
            // getMakeAplicationInfo returns when no MakeAplication list node has been stored.
            stXML.szCallAplName = szCallAplName;
            stXML.szCallAplRevision = szCallAplRevision;
        }

        /// <summary>
        /// MakeApplicationのXMLNodeリストのプロパティ。
        /// </summary>
        /// <param name="MakeAplicationListNode"></param>
        public static void setMakeAplicationNodeList(XmlNode MakeAplicationListNode)
        {
            // Only the node reference is stored, so getMakeAplicationInfo sees later changes to
            // its children. Passing null makes that method fall back to the caller revision.
            stXML.MakeAplicationListNode = MakeAplicationListNode;
        }

        /// <summary>
        /// MakeAplicationのリビジョン情報を取得する。
        /// 情報が無い場合は呼び出し側のリビジョン情報を返す。
        /// </summary>
        /// <param name="szAplName">MakeAplication(システムIDリスト)もしくは
        /// MakeApplication(アプリケーションIDリスト)</param>
        /// <param name="szRevison">リビジョン情報を返す</param>
        /// <returns>処理成功でTrue.</returns>
        public static bool getMakeAplicationInfo(string szAplName,out string szRevison)
        {
            // With no stored list, the lookup cannot fail. It returns true with the caller's
            // revision, which is null if setCallAplInfo was never called.
            if (stXML.MakeAplicationListNode == null)
            {
                szRevison = stXML.szCallAplRevision;
                return true;
            }
            
            // The XPath is relative to the stored node, so only its direct children named
            // MakeAplication are examined.
            XmlNodeList nodeList = stXML.MakeAplicationListNode.SelectNodes("MakeAplication");
            for (int i=0;i<nodeList.Count;i++)
            {
                XmlNode node = nodeList[i];
                XmlAttribute attributeName = node.Attributes["Name"];
                // Entries without a Name attribute are skipped instead of throwing.
                if (attributeName == null)
                {
                    continue;
                }
                if (attributeName.Value == szAplName)
                {
                    XmlAttribute attributeRevision = node.Attributes["Revision"];
                    // A matching entry without a Revision attribute does not end the search, so a
                    // later entry with the same Name can still supply one.
                    if (attributeRevision != null)
                    {
                        szRevison = attributeRevision.Value;
                        return true;
                    }
                }
            }
            // Reached when the list is empty or no entry has both a matching Name and a Revision.
            // With entries Name=A Revision=2 and Name=B, asking for B gives an empty string and
            // false.
            szRevison = "";
            return false;
        }

        /// <summary>
        /// 取得された最新のモジュール情報を返す
        /// </summary>
        /// <returns></returns>
        public static Smodule getSmodule()
        {
            // Builds a default-initialized module: nPageNum and nSlotWidth are 0 and aTabList is
            // null. It does not read the static stModule, which getModule and MakeProperty return.
            Smodule moduleValue = new Smodule();

            return moduleValue;
        }

        /// <summary>
        /// XMLファイルから各ノード情報をXmlDocumentとして取得
        /// </summary>
        /// <param name="file">対象のXMLファイル</param>
        /// <returns>各XMLModuleDoc情報から読み取った各メッセージ情報</returns>
        public static XmlDocument  loadDocument(FileInfo file)
        {
           //Document情報を取得できるかどうか確認
            XmlDocument document;
            // A missing file is reported before any reader is opened, using the resource message
            // formatted with the FileInfo.
            if(file.Exists)
            {
                XmlReaderSettings rdSettings = new XmlReaderSettings();
                // With CheckCharacters, the reader throws on characters outside the range XML
                // allows.
                rdSettings.CheckCharacters = true;
                // If the reader raises a validation event, this handler throws the event's
                // exception, which ends the load.
                rdSettings.ValidationEventHandler +=
                    new System.Xml.Schema.ValidationEventHandler((object sender, ValidationEventArgs e)=>
                    {
                        throw e.Exception;
                    });

                // The using block disposes the reader, releasing the file, whether Load succeeds
                // or throws.
                using (XmlReader xRd = XmlReader.Create(file.FullName, rdSettings))
                {
                    //XmlDocumentのインスタンス化ファイルからロードする
                    document = new XmlDocument();
 
                    try
                    {
                        // A load failure goes to the caller, so no empty document is taken for
                        // the file's data.
                        document.Load(xRd);
                     }
                    catch (System.Exception)
                    {
                        // A bare throw keeps the original stack trace. The exception leaves only
                        // after the reader has been disposed.
                        throw;
                    }
                }
            }
            else
            {
                throw new FileNotFoundException(String.Format(Properties.Resources.ErrorNoXMLFile, file),
                    file.FullName);
            }
            // Reached only when the file existed and Load finished, so document is always assigned
            // here.
            return document;
        }

        /// <summary>
        /// メッセージ情報を呼び出し側に返す
        /// </summary>
        /// <returns></returns>
        public Smodule getModule()
        {
            // Returns a copy of the static struct, but its aTabList is the same array MakeProperty
            // built. Changes made to elements through the returned value are therefore seen by
            // later calls.
            return stModule;
        }

        /// <summary>
        /// 各ノードリスト情報からXMLModuleからロードした情報を取得して格納用構造体に格納する
        /// </summary>
        /// <param name="node">ルートノード</param>
        public static Smodule MakeProperty(XmlNode node)
        {
            //ページ数を取得
            stModule.nPageNum = int.Parse(node.SelectSingleNode("PageNum").InnerText);
            // The tab array is sized by PageNum, not by the number of PageConf elements. Extra
            // PageConf elements overflow it and throw, and missing ones leave default StabData
            // entries with null lists at the end. Each call allocates a new array, so modules
            // returned earlier keep their old one.
            stModule.aTabList = new StabData[stModule.nPageNum];

            //pagelistノードを取得（ここは条後でforeachで回して条件分岐させる部分となる）
            int i;
            // k is the next free slot in aTabList. j numbers the editable items of the current
            // page for nRow.
            int k = 0, j;
            XmlNode pageConf;
            // n is the next free slot in the current page's aConfList.
            int n;
            XmlNode dataConf;
            SCombiData combiRealData;

            // Pages are stored in document order. The id attribute is kept in nId but does not
            // choose the slot.
            foreach (XmlNode xNode in node.SelectNodes("PageConf"))
            {
                j = 0;
                // A fresh StabData per page resets szClassName, szType, nSpecial and
                // aConbinationColumns, which are set only when the page's items call for them.
                stTab = new StabData();
                stTab.nId = int.Parse(xNode.Attributes["id"].Value);
                stTab.szTabName = xNode.Attributes["TabName"].Value;
                // id, TabName and DataNum are required. A missing attribute throws
                // NullReferenceException, and non-numeric text throws FormatException from
                // int.Parse.
                stTab.nDataNum = int.Parse(xNode.Attributes["DataNum"].Value);
                if (xNode.Attributes["special"] != null)
                {
                    // special is optional; without it nSpecial stays 0.
                    stTab.nSpecial = int.Parse(xNode.Attributes["special"].Value);
                }
                // Pages are shown by default. Only an Indicate value equal to False, ignoring
                // case, hides a page; any other text, such as No, leaves it shown.
                stTab.bIndicate = true;
                if (xNode.Attributes["Indicate"] != null)
                {
                    i = string.Compare(xNode.Attributes["Indicate"].Value, "False", true);
                    if (i == 0)
                    {
                        stTab.bIndicate = false;
                    }
                }

                // Sized by DataNum, so more DataConf elements than DataNum throw
                // IndexOutOfRangeException, and fewer leave default items at the end.
                stTab.aConfList = new SconfData[stTab.nDataNum];			// コンフィグ構造体格納変数用配列の初期化

                n = 0;
                //-------Page内に戻す
                stTab.aConbinationColumns = null;
                foreach (XmlNode xDataNode in xNode.SelectNodes("DataConf"))
                {
                    dataConf = xDataNode;

                    // stConf is replaced for every item, so no field carries over from the
                    // previous item on the page.
                    stConf = new SconfData();
                    stConf.nId = int.Parse(dataConf.Attributes["id"].Value);
                    // An item with id 0 clears the page's class name. A later SpecialData item on
                    // the same page sets it again.
                    if (stConf.nId == 0)
                    {
                        stTab.szClassName = null;
                    }
                    // DataNameの配列は、0:ページ40:セル名左
                    stConf.szDataName = dataConf.SelectSingleNode("DataName").InnerText;
                    // コメントの配列は、0:備考
                    stConf.szComment = "";
                    // The DataName, Comment, Type and Default elements are all required. A missing
                    // one makes SelectSingleNode return null, and reading InnerText then throws.
                    stConf.szComment = dataConf.SelectSingleNode("Comment").InnerText;
                    // タイプの配列は、0:Type
                    stConf.szType = "";
                    stConf.szType = dataConf.SelectSingleNode("Type").InnerText;

                    // Conditionの配列は、0:ページのセル数 1:最大値 2:最小値 3:最大桁数 4:小数点桁数 5:数値入力時のデフォルト値
                    i = string.Compare(dataConf.SelectSingleNode("Condition").Attributes["omit"].Value, "true", true);
                    // The Condition element and its omit attribute are required. omit is true only
                    // for the text true in any case; any other text means false.
                    if (i == 0)
                    {
                        stConf.bOmit = true;
                    }
                    else
                    {
                        stConf.bOmit = false;
                    }

                    // The optional Condition special attribute selects a case in both retouch
                    // methods. When it is missing, nSpecial stays 0.
                    if (dataConf.SelectSingleNode("Condition").Attributes["special"] != null)
                    {
                        stConf.nSpecial = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["special"].Value);
                    }

                    // Defalutの配列は、0:デフォルト設定値
                    stConf.szDefaultVal = dataConf.SelectSingleNode("Default").InnerText;
                    // The shown value starts as the default text. retouchSpecialDataProduct may
                    // replace it for Backup and TotalWordNum items.
                    stConf.szData = stConf.szDefaultVal;

                    // Type text is compared with resource strings exactly, case included. A type
                    // matching none of them leaves only the common fields set.
                    if (stConf.szType == Properties.Resources.TextInput)
                    {									// タイプが数値入力ビューの時
                        // digit and form are required for text input. A form that is neither
                        // NumericValue nor String keeps only these two values.
                        stConf.nDigit = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["digit"].Value);			// 値の桁数取得
                        stConf.szForm = dataConf.SelectSingleNode("Condition").Attributes["form"].Value;						// 値のタイプ取得
                        if (stConf.szForm == Properties.Resources.NumericValue)
                        {
                            stConf.nBase = 10;
                            // base defaults to 10 and is also the radix for max and min below.
                            // Convert.ToInt32 accepts only 2, 8, 10 or 16 and throws
                            // ArgumentException for others; with base 16, max FF gives 255.
                            if (dataConf.SelectSingleNode("Condition").Attributes["base"] != null)
                            {
                                stConf.nBase = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["base"].Value);
                            }
                            stConf.drMax = Convert.ToInt32(dataConf.SelectSingleNode("Condition").Attributes["max"].Value, stConf.nBase);				// 値の最大値取得
                            stConf.drMin = Convert.ToInt32(dataConf.SelectSingleNode("Condition").Attributes["min"].Value, stConf.nBase);				// 値の最小値取得
                        }
                        if (stConf.szForm == Properties.Resources.String)
                        {
                            if (dataConf.SelectSingleNode("Condition").Attributes["kind"] != null)
                            {
                                stConf.szKind = dataConf.SelectSingleNode("Condition").Attributes["kind"].Value;
                            }
                            // A String item of range kind reads base, max and min only when
                            // present. It parses max and min as decimal doubles whatever the base,
                            // so base 16 with max 10 stores 10, not 16.
                            if (stConf.szKind == Properties.Resources.RangeSpecification)
                            {
                                //metaで値の範囲の指定に対応したため不要だが、
                                //バージョン保障のために備えて入れておく。
                                stConf.nBase = 10;
                                if (dataConf.SelectSingleNode("Condition").Attributes["base"] != null)
                                {
                                    stConf.nBase = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["base"].Value);
                                }
                                if (dataConf.SelectSingleNode("Condition").Attributes["max"] != null)
                                {
                                    stConf.drMax = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["max"].Value);
                                }
                                if (dataConf.SelectSingleNode("Condition").Attributes["min"] != null)
                                {
                                    stConf.drMin = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["min"].Value);
                                }
                            }
                        }
                    }

                    if (stConf.szType == Properties.Resources.Selection)
                    {										// タイプが選択リスト
                        // length is stored as given and is not checked against item. An item value
                        // of a,b,c gives three choices even if length says 2.
                        stConf.nSelectNum = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["length"].Value);		// 選択肢数
                        stConf.aSelectItem = dataConf.SelectSingleNode("Condition").Attributes["item"].Value.Split(',');			// 選択リスト情報

                        // Without saveType, the item falls back to ESaveType.intType.
                        if (dataConf.SelectSingleNode("Condition").Attributes["saveType"] != null)
                        {
                            stConf.nSaveType = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["saveType"].Value);
                        }
                        else
                        {
                            stConf.nSaveType = (int)ESaveType.intType;
                        }
                        
                        stConf.szData = stConf.szDefaultVal;
                    }
                    if (stConf.szType == Properties.Resources.SpinBox)
                    {
                        // SpinBox requires digit, max and min, and parses max and min as decimal
                        // doubles regardless of base. base defaults to 10.
                        stConf.nDigit = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["digit"].Value);
                        stConf.drMax = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["max"].Value);
                        stConf.drMin = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["min"].Value);
                        stConf.nBase = 10;
                        if (dataConf.SelectSingleNode("Condition").Attributes["base"] != null)
                        {
                            stConf.nBase = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["base"].Value);
                        }
                    }
                    if (stConf.szType == Properties.Resources.CombinationData)
                    {
                        // Columns and the tab type are written to the page record, so the last
                        // CombinationData item read on a page decides them.
                        stTab.aConbinationColumns = dataConf.SelectSingleNode("Condition").Attributes["Columns"].Value.Split(',');
                        stTab.szType = Properties.Resources.CombinationData;

                        stConf.nEditItemNum = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["editItemNum"].Value);
                        stConf.nLength = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["length"].Value);
                        // The column array is sized by the number of Column children, and each
                        // column is stored at the index given by its id, so ids must run from 0 to
                        // count minus 1. With three columns, ids 0, 1 and 2 fill every slot. An id
                        // of 3 throws, and a repeated id overwrites an earlier column and leaves
                        // another slot at its default.
                        stConf.aCombiData = new SCombiData[dataConf.SelectNodes("Column").Count];
                        foreach (XmlNode xColDataNode in dataConf.SelectNodes("Column"))
                        {
                            combiRealData = new SCombiData();
                            combiRealData.nId = int.Parse(xColDataNode.Attributes["id"].Value);

                            // DataName is optional for a column; without it szName stays null.
                            if (xColDataNode.SelectSingleNode("DataName") != null)
                            {
                                combiRealData.szName = xColDataNode.SelectSingleNode("DataName").InnerText;
                            }
                            combiRealData.szType = xColDataNode.SelectSingleNode("Type").InnerText;

                            // Each column needs a Condition element, because its attributes are
                            // read without a null check on the element. The attributes themselves
                            // are optional, and missing ones leave 0 or null.
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["form"] != null)
                            {
                                combiRealData.szForm = xColDataNode.SelectSingleNode("Condition").Attributes["form"].Value;
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["max"] != null)
                            {
                                combiRealData.drMax = double.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["max"].Value);
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["min"] != null)
                            {
                                combiRealData.drMin = double.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["min"].Value);
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["digit"] != null)
                            {
                                combiRealData.nDigit = int.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["digit"].Value);
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["address"] != null)
                            {
                                combiRealData.szAddress = xColDataNode.SelectSingleNode("Condition").Attributes["address"].Value;
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["difference"] != null)
                            {
                                combiRealData.nDifference = int.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["difference"].Value);
                            }
                            if (xColDataNode.SelectSingleNode("Condition").Attributes["special"] != null)
                            {
                                combiRealData.nSpecial = int.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["special"].Value);
                            }
                            // A Selection column requires length and item. Without saveType, its
                            // nSaveType stays 0, whereas a Selection item falls back to
                            // ESaveType.intType.
                            if (combiRealData.szType == Properties.Resources.Selection)
                            {				// タイプが選択リスト
                                combiRealData.nSelectNum = int.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["length"].Value);		// 選択肢数
                                combiRealData.aSelectItem = xColDataNode.SelectSingleNode("Condition").Attributes["item"].Value.Split(',');			// 選択リスト情報
                                if (xColDataNode.SelectSingleNode("Condition").Attributes["saveType"] != null)
                                {
                                    combiRealData.nSaveType = int.Parse(xColDataNode.SelectSingleNode("Condition").Attributes["saveType"].Value);		// 保存タイプ
                                }
                                
                            }
                            // Editable
                            i = string.Compare(xColDataNode.SelectSingleNode("Editable").InnerText, "true", true);
                            // A column's Editable element is required. Only the text true, in any
                            // case, makes the column editable.
                            if (i == 0)
                            {
                                combiRealData.bEditable = true;
                            }
                            else
                            {
                                combiRealData.bEditable = false;
                            }

                            stConf.aCombiData[combiRealData.nId] = combiRealData;
                        }
                    }
                    // The Class element is required for SpecialData items and becomes the page's
                    // class name.
                    if (stConf.szType == Properties.Resources.SpecialData)
                    {
                        stTab.szClassName = dataConf.SelectSingleNode("Class").InnerText;
                    }
                    if (stConf.szType == Properties.Resources.StructureDefinition)
                    {
                        // A structure definition requires base, max and min in its Condition. base
                        // decides how max, min and unEnable are parsed.
                        stTab.szType = stConf.szType;

                        // conditionの数値進数のみXMLから読み、その数値が10進数か16進数かは
                        // stConf.nBase変数に格納し、他の読み込みと変わらず。
                        stConf.nBase = int.Parse(dataConf.SelectSingleNode("Condition").Attributes["base"].Value);

                        string[] unEditbleList = null;
                        // unEnable is an optional comma-separated list; without it aUnEditableNum
                        // stays null.
                        if (dataConf.SelectSingleNode("Condition").Attributes["unEnable"] != null)
                        {
                            unEditbleList = dataConf.SelectSingleNode("Condition").Attributes["unEnable"].Value.Split(',');
                            stConf.aUnEditableNum = new int[unEditbleList.Length];
                        }
                        
                        string buf;
                        // Only base 16 is handled specially: max 1F gives 31, and each unEnable
                        // entry is converted with EValueBase.HexNum as the radix. Any other base,
                        // including 8, parses the values as decimal.
                        if (stConf.nBase == 16)
                        {
                            buf = dataConf.SelectSingleNode("Condition").Attributes["max"].Value;
                            stConf.drMax = Convert.ToInt32(buf, stConf.nBase);
                            buf = dataConf.SelectSingleNode("Condition").Attributes["min"].Value;
                            stConf.drMin = Convert.ToInt32(buf, stConf.nBase);

                            if (unEditbleList != null)
                            {
                                for (int idx = 0; idx < unEditbleList.Length; idx++)
                                {
                                    stConf.aUnEditableNum[idx] = Convert.ToInt32(unEditbleList[idx], (int)EValueBase.HexNum);
                                }
                            }
                        }
                        else
                        {
                            // double.Parse and int.Parse use the current culture's number format
                            // here, and malformed text throws FormatException.
                            stConf.drMax = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["max"].Value);
                            stConf.drMin = double.Parse(dataConf.SelectSingleNode("Condition").Attributes["min"].Value);

                            if (unEditbleList != null)
                            {
                                for (int k3 = 0; k3 < unEditbleList.Length; k3++)
                                {
                                    stConf.aUnEditableNum[k3] = int.Parse(unEditbleList[k3]);
                                }
                            }
                        }
                    }
                    //metaにより強制上書き 2011.10.25
                    if (stConf.szType == Properties.Resources.FailSoftOperation)
                    {
                        // These two types only set the page type. As with the other branches that
                        // write stTab.szType, the last such item on a page decides it.
                        stTab.szType = stConf.szType;
                    }
                    if (stConf.szType == Properties.Resources.IOGroupOperationSetting)
                    {
                        stTab.szType = stConf.szType;
                    }
                    // 配列「Indicate」は、0:セルの表示有無
                    i = string.Compare(dataConf.SelectSingleNode("Indicate").InnerText, "true", true);
                    // The Indicate element is required. Only the text true, in any case, shows the
                    // cell; anything else hides it.
                    if (i == 0)
                    {
                        stConf.bIndicate = true;
                    }
                    else
                    {
                        stConf.bIndicate = false;
                    }
                    // Editable is optional and defaults to true. When present, only the text true,
                    // in any case, keeps the item editable.
                    stConf.bEditable = true;
                    if (dataConf.SelectSingleNode("Editable") != null)
                    {
                        // 配列「Editable」は、0:Config表示有無
                        i = string.Compare(dataConf.SelectSingleNode("Editable").InnerText, "true", true);
                        if (i == 0)
                        {
                            stConf.bEditable = true;
                        }
                        else
                        {
                            stConf.bEditable = false;
                        }
                    }
                    // Editable items get consecutive row numbers per page, starting at 0 in
                    // document order, and non-editable ones keep nRow 0. For editable, fixed,
                    // editable the rows are 0, 0, 1, so nRow alone does not tell a fixed item from
                    // the first editable one.
                    if (stConf.bEditable)
                    {
                        stConf.nRow = j;
                        j = j + 1;
                    }

                    // 特殊処理用菓子外部出力データ
                    // 外部出力データ
                    retouchSpecialDataProduct(ref stConf);

                    // The item has already passed through retouchSpecialDataProduct, so the stored
                    // value carries the limits and data set for its special code. Assigning the
                    // struct copies it into the slot, so resetting stConf for the next item does
                    // not change stored items.
                    stTab.aConfList[n] = stConf;
                    n++;
                }
                // The tab is copied into the module's array, but its aConfList array is shared by
                // reference with that stored copy.
                stModule.aTabList[k++] = stTab;
            }
            // Returns a copy of the static module, but the tab array inside it is the same object
            // stModule holds until the next call.
            return stModule;
        }

        /// <summary>
        /// モジュール情報構造体のディープコピーを行います。
        /// </summary>
        /// <param name="stProperty">コピー元のモジュール情報</param>
        /// <returns>コピーしたモジュール情報</returns>
        public static Smodule copySmodule(Smodule stProperty)
        {
            // The constructor already clones aTabList one level. The array is rebuilt below so
            // each tab also gets its own aConfList and items.
            Smodule moduleCopy = new Smodule(stProperty);
            // A module with no tab array, such as one from getSmodule, is returned with only its
            // counts copied.
            if (stProperty.aTabList == null)
            {
                return moduleCopy;
            }

            StabData[] aTabCopy = new StabData[stProperty.aTabList.Length];
            for (int t = 0; t < stProperty.aTabList.Length; t++)
            {
                // Every tab must have a non-null aConfList. A default tab, as MakeProperty leaves
                // when there are fewer PageConf elements than PageNum, makes the Length access
                // throw.
                SconfData[] aConfCopy = new SconfData[stProperty.aTabList[t].aConfList.Length];
                for (int c = 0; c < aConfCopy.Length; c++)
                {
                    // Each item is copied with its constructor, which clones its select,
                    // combination and column arrays one level.
                    aConfCopy[c] = new SconfData(stProperty.aTabList[t].aConfList[c]);
                }
                // The tab constructor clones aConfList, but that clone is replaced by aConfCopy,
                // whose items were copied one by one.
                StabData tabCopy = new StabData(stProperty.aTabList[t]);
                tabCopy.aConfList = aConfCopy;
                aTabCopy[t] = tabCopy;
            }
            moduleCopy.aTabList = aTabCopy;
            return moduleCopy;
        }

        /// <summary>
        /// Metaデータに適合しない処理のためのデータ更新処理
        /// </summary>
        /// <param name="conf"></param>
        public static void retouchSpecialDataProduct( ref SconfData conf)
        {
            // Special codes not listed here leave the item unchanged. MakeProperty calls this for
            // every item before storing it.
            switch (conf.nSpecial)
            {
                case (int)EStructureType.Meta:
                    // The range starts at 0 and its upper bound comes from rdaml. nDigit is the
                    // length of the bound's text, so a maximum of 4096 gives 4 digits.
                    conf.drMin = 0;
                    conf.drMax = rdaml.getMAWordNum();
                    conf.nDigit = conf.drMax.ToString().Length;
                    break;
                case (int)EStructureType.Remark:
                    conf.drMin = 0;
                    conf.drMax = rdaml.getRMAWordNum();
                    conf.nDigit = conf.drMax.ToString().Length;
                    break;
                case (int)EStructureType.File:
                    conf.drMin = 0;
                    // The File bound adds two counts from rdaml; for example, 1000 and 24 give a
                    // maximum of 1024 and 4 digits.
                    conf.drMax = rdaml.getFMAWordNum() + rdaml.getHFMAWordNum();
                    conf.nDigit = conf.drMax.ToString().Length;
                    break;
                case (int)EStructureType.Backup:
                    conf.drMin = 0;
                    conf.drMax = rdaml.getBackupSize((int)EBackupAreaMode.current) +
                                 rdaml.getBackupSize((int)EBackupAreaMode.standard);
                    conf.nDigit = conf.drMax.ToString().Length;
                    // Backup is the only range case that also writes the bound as the item's data,
                    // replacing the default text set in MakeProperty.
                    conf.szData = conf.drMax.ToString();
                    break;
           
                case (int)EStructureType.TotalWordNum:
                    // TotalWordNum keeps its range and only shows the total from rdaml as text.
                    conf.szData = rdaml.getTotalWordNum().ToString();
                    break;
            }
        }

        /// <summary>
        /// Metaデータに適合しない処理のためのデータ更新処理
        /// </summary>
        /// <param name="conf"></param>
        public static void retouchSpecialDataConfig(ref SconfData conf, StabData tab)
        {
            int idx,nsum,tmp;
            // tab is passed by value, but aConfList is an array reference, so the changes below
            // land in the caller's array. conf is passed by ref and is changed directly.
            switch (conf.nSpecial)
            {
                case (int)EStructureType.Backup:
                    // Recomputes the same sum that retouchSpecialDataProduct uses as the Backup
                    // maximum, and shows it as the item's data.
                    conf.szData = (rdaml.getBackupSize((int)EBackupAreaMode.current) +
                                     rdaml.getBackupSize((int)EBackupAreaMode.standard)).ToString();
                    break;

                case (int)EStructureType.TotalWordNum:
                    // Adds the data of every item in the tab whose special code lies numerically
                    // between Meta and Backup inclusive, skipping text that is not an integer. For
                    // data 100, 200 and abc the sum is 300, shown as 300 / T, where T is the total
                    // from rdaml.
                    nsum = 0;
                    foreach (SconfData item in tab.aConfList)
                    {
                        if ((item.nSpecial >= (int)EStructureType.Meta && item.nSpecial <= (int)EStructureType.Backup))
                        {
                            if (int.TryParse(item.szData, out tmp) == true)
                            {
                                nsum = nsum + tmp;
                            }
                        }
                    }
                    conf.szData = nsum.ToString() + " / " +
                                rdaml.getTotalWordNum().ToString();
                    break;

                case (int)EStructureType.FSCOperationSetting://metaにより強制上書き 2011.10.25
                    // Only the exact text 0 triggers this. Every other editable item of the tab,
                    // compared by nId, is locked and reset to its default. Items already locked
                    // are left as they are, and this method re-enables nothing when the value
                    // changes back.
                    if (conf.szData == "0")
                    {
                        for (idx = 0; idx < tab.aConfList.Length; idx++)
                        {
                            if (tab.aConfList[idx].bEditable == true && conf.nId != tab.aConfList[idx].nId)
                            {
                                tab.aConfList[idx].bEditable = false;
                                tab.aConfList[idx].szData = tab.aConfList[idx].szDefaultVal;
                            }
                        }
                    }
                    break;

                // metaにより強制上書き
                case (int)EStructureType.E0Response:
                // E0Response and OffDelay share this branch and trigger on the exact text 1, with
                // the same locking and reset.
                case (int)EStructureType.OffDelay:
                    if (conf.szData == "1")
                    {
                        for (idx = 0; idx < tab.aConfList.Length; idx++)
                        {
                            if (tab.aConfList[idx].bEditable == true && conf.nId != tab.aConfList[idx].nId)
                            {
                                tab.aConfList[idx].bEditable = false;
                                tab.aConfList[idx].szData = tab.aConfList[idx].szDefaultVal;
                            }
                        }

                    }
                    break;

                // Other codes, including Meta, Remark and File, are not changed here.
                default:
                    break;
            }
        }

        /// <summary>
        /// リードデータエリアメモリ確保データの更新
        /// </summary>
        public static void readDataAreaMem()
        {
            // Without a configuration path nothing is passed to rdaml, which keeps whatever it
            // held before.
            if (string.IsNullOrEmpty(szConfigPath))
            {
                return;
            }

            string szPath;

            // The file is looked up as R\DATAAREA.INI under the configuration path.
            szPath = Path.Combine(szConfigPath, "R");
            szPath = Path.Combine(szPath, "DATAAREA.INI");

            rdaml.readDataAreaIniData(szPath);
        }

        // --------------------------------------------
        // private 変数定義
        // --------------------------------------------
        private static Smodule stModule = new Smodule();		// メッセージ情報取得用構造体
        /// <summary>
        /// stTab and stConf are scratch records reused by MakeProperty. After a call they hold the
        /// last page and item parsed.
        /// </summary>
        private static StabData stTab = new StabData();    // 読み込みデータ格納用構造体
        private static SconfData stConf = new SconfData();     // 読み込みデータ格納用構造体
        /// <summary>
        /// Holds revision, language, error and caller data for the file. The setters write it, and
        /// getMakeAplicationInfo and getConfXML read it.
        /// </summary>
        private static Sxml stXML = new Sxml();
        /// <summary>
        /// One shared reader whose counts feed the Meta, Remark, File, Backup and TotalWordNum
        /// cases of both retouch methods.
        /// </summary>
        private static CtefReadDataAreaMem rdaml = new CtefReadDataAreaMem();


        /// <summary>
        /// 各ノードリスト情報からデバッグモードかどうかを表すModeを取得
        /// Mode0がデバッグモードなしを表す
        /// </summary>
        /// <param name="szCnfPath"></param>
        /// <param name="szResName"></param>
        private ushort readDebugMode(String szCnfPath, String szResName)
        {
            String szPath;

            //szCnfPath = C:\DLCONF
            //szSetName = RES1
            szPath = Path.Combine(szCnfPath, @"R\" + szResName + @"\ESBus0\R");
            // Each resource has its own DATAAREA.INI, found under the resource folder's ESBus0\R
            // subfolder.
            szPath = Path.Combine(szPath, "DATAAREA.INI");

            // GetPrivateProfileInt returns the given default 0 when the Debug section or Mode key
            // is absent or the file cannot be read, so a missing file reads as mode 0.
            return (ushort)NativeMethods.GetPrivateProfileInt("Debug", "Mode", 0, szPath);
        }

        /// <summary>
        /// 言語情報ノードからデータ情報を取得用構造体stLの情報を取得する
        /// </summary>
        /// <param name="node"></param>
        public static void readConfXML(XmlNode node)
        {
            // The Language element is required; the other stXML fields keep their values.
            stXML.szLanguage = node.SelectSingleNode("Language").InnerText;			// 言語取得
        }

        /// <summary>
        /// 言語情報の取得データの更新用
        /// </summary>
        /// <param name="szCountry"></param>
        public void setCountry(string szCountry)
        {
            // Although this is an instance method, it writes the static stXML, so the language
            // changes for every caller.
            stXML.szLanguage = szCountry;
        }
        
        /// <summary>
        /// 言語情報を返す
        /// </summary>
        /// <returns></returns>
        public static Sxml getConfXML()
        {
            // Returns a copy of the struct, but the MakeAplicationListNode inside it still refers
            // to the stored XmlNode.
            return stXML;
        }
    }
}
