/*
 * Loads a product-definition XML file into a process-wide static table of SproductModule records,
 * then answers lookups and insertion-eligibility questions against that table for a tree of
 * configured modules. productInfoFileReader must succeed before anything else is called. It parses
 * each selected element through makeProductNodeData and makeIPUdata, optionally merges a chained
 * file named in a FilePathxx element, then fills aProductModule, builds the model-sorted copy
 * aSortProductModule and builds cannotCoexistList. The search methods read those static arrays
 * directly, and most of them return a default SproductModule, whose szModel is null, when nothing
 * matches. The insertion checks combine these records with TreeNode tag data read through
 * CconfigFileReader to decide which models may go under or beside a node and which node numbers
 * are still free.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
    /// <summary>
    /// XML形式のproductファイルを読み込むクラス
    /// </summary>
    public class CproductInfoFileReader : CfileReader
    {

        /// <summary>Product types that are not module node types (Program.NAType).</summary>
        public enum EproductType { TGA_CODE = 42 }


        #region メンバ構造体

        /// <summary>
        /// プロダクトモジュール管理構造体     
        /// </summary>
        public struct SproductModule
        {
            /// <summary>
            /// 追加設定関係(共通)
            /// </summary>
            public int nNo;
            /// <summary>
            /// コード番号
            /// </summary>
            public int nCode;
            /// <summary>
            /// モデル番号
            /// </summary>
            public string szModel;
            /// <summary>
            /// モデルコード
            /// </summary>
            public string szModelCode;
            /// <summary>
            /// モジュールのスロット幅
            /// </summary>
            public int nSlotWidth;
            /// <summary>
            /// モジュールのスロット番号下限値
            /// </summary>
            public int nNoMin;
            /// <summary>
            /// モジュールのスロット番号上限値
            /// </summary>
            public int nNoMax;
            /// <summary>
            /// 実装用エラースロット下限値
            /// </summary>
            public int nErrorNoMin;
            /// <summary>
            /// 実装用エラースロット上限値
            /// </summary>
            public int nErrorNoMax;
            /// <summary>
            /// 子モジュールのノード番号下限値
            /// </summary>
            public int nChildNoMin;
            /// <summary>
            /// 子モジュールのノード番号上限値
            /// </summary>
            public int nChildNoMax;
            /// <summary>
            /// モジュール名
            /// </summary>
            public string szModule;
            /// <summary>
            /// モジュールカテゴリー
            /// </summary>
            public string szModuleCategory;
            /// <summary>
            /// モジュールカテゴリー名
            /// </summary>
            public string szModuleCategoryName;
            /// <summary>
            /// 2重化の文字列
            /// </summary>
            public string szDuplexSet;
            /// <summary>
            /// 消費電力文字列
            /// </summary>
            public string szSpendPower;
            /// <summary>
            /// 外形寸法
            /// </summary>
            public string szSpec;
            /// <summary>
            /// モジュールカテゴリコード(文字列)
            /// </summary>
            public string szModuleCategoryCode;
            /// <summary>
            /// モジュールカテゴリコード情報(byte)
            /// </summary>
            public byte byModuleCategoryCode;
            /// <summary>
            /// 代表型式コード(文字列)
            /// </summary>
            public string szRepresentativeModelCode;
            /// <summary>
            /// 代表型式コード情報(byte)
            /// </summary>
            public byte byRepresentativeModelCode;
            /// <summary>
            /// 必要スロット番号
            /// </summary>
            public int nSlotNo;
            /// <summary>
            /// モジュールが実装可能なスロット番号
            /// </summary>
            public int[] aSlotNo;
            /// <summary>
            /// 生成、セットモード時に生成されるモジュール
            /// </summary>
            public string[] aSet;
            /// <summary>
            /// 生成可能なモジュール
            /// </summary>
            public string[] aConectModule;
            /// <summary>
            /// 置き換え可能なモジュール
            /// </summary>
            public string[] aReplaceModule;
            /// <summary>
            /// モジュールのページ数
            /// </summary>
            public int nPageNum;
            /// <summary>
            /// 実装可能か不可能か
            /// </summary>
            public bool bImplementable;
            /// <summary>
            /// 単体設定可能か不可能か
            /// </summary>
            public int nSingleImp;
            /// <summary>
            /// ソートするタイプ
            /// </summary>
            public int nSort;
            /// <summary>
            /// プロパティの編集フラグ
            /// </summary>
            public bool bPropertyEditable;
            /// <summary>
            /// プロパティ情報
            /// </summary>
            public CfileReader.Smodule property;
            /// <summary>
            /// IPUデータ構造体
            /// </summary>
            public SIPUdata ipuData;
            /// <summary>
            /// IO設定画面項目表示用データ
            /// </summary>
            public CconfigFileReader.IOGroup[] aIoGroup;
            /// <summary>
            /// IOユニットのDIDOのタイプ
            /// </summary>
            public string szDetailType;
            /// <summary>
            /// 取り込みワード数のページと番号情報
            /// </summary>
            public SwordData wordInput;
            /// <summary>
            /// 送信ワード数のページと番号情報
            /// </summary>
            public SwordData wordOutput;
            /// <summary>
            /// 縮退実装するかどうか
            /// falseの場合　BPの共通設定指定なしで実装
            /// </summary>
            public bool bSyukutai;
            /// <summary>
            /// IO設定でページグループ化するかどうか
            /// </summary>
            public bool bIOgroup;
            /// <summary>
            /// タグ設定のタイプ番号
            /// </summary>
            public int nType;
            /// <summary>
            /// 機能情報2段目名称
            /// </summary>
            public string szCodeNameF2;
            /// <summary>
            /// 機能情報名称
            /// </summary>
            public string szCodeName;
            /// <summary>
            /// 障害診断のデータ情報
            /// </summary>
            public SfailureDiagnosisData[] aFDdata;
            /// <summary>
            /// モジュールのポジション情報 IPU-NA用
            /// -1：その他、０：A接点、１：B接点
            /// </summary>
            public int nPotision;
            /// <summary>
            /// モジュールのポジション数（占有数）
            /// </summary>
            public int nPossession;
            /// <summary>
            /// 挿入可能枚数
            /// </summary>
            public int nInsertNum;
            /// <summary>
            /// 削除可能不可能
            /// </summary>
            public bool bDeletable;
            /// <summary>
            /// 拡張タグリンク種別
            /// </summary>
            public byte byConnectType;
            /// <summary>
            /// 拡張タグリンクID
            /// </summary>
            public UInt16 wConnectID;
            /// <summary>
            /// 生成可能なモジュールカテゴリ
            /// </summary>
            public string[] aConect;
            /// <summary>
            /// 置き換え可能なモジュールカテゴリ
            /// </summary>
            public string[] aReplace;
            /// <summary>
            /// モジュールESX用
            /// 0：なし　1：NA　2：NA配下　　3：ポータル　4：IPU(2Slot)
            /// </summary>
            public int nESX;
            /// <summary>
            /// 拡張用 未定
            /// </summary>
            public int nExt;
            /// <summary>
            /// 0:通常　1：IPU-NA　2：ESX
            /// </summary>
            public int nSetMode;
            /// <summary>
            /// モデルカテゴリナンバー
            /// </summary>
            public string szTypeCode;
            /// <summary>
            /// モジュールカテゴリーを使用しているか否か  0:未使用　1:使用
            /// </summary>
            public int nModuleCategoryUsed;
            /// <summary>
            /// ノードサイネージ用
            /// 0:用紙幅　1:残量印刷可能幅　2:残量印刷不可幅
            /// </summary>
            public int nNodeSignage;
            /// <summary>
            /// 使用不可モジュール
            /// </summary>
            public bool bEnable;
            /// <summary>
            /// 特定モジュール非挿入
            /// </summary>
            public SCannnotInsertData? cannnotInsertData;

            /// <summary>
            /// モジュール読込XMLファイルのファイル名
            /// </summary>
            public string szFilePath;

            /// <summary>
            /// コピーコンストラクタ
            /// ディープコピー用
            /// </summary>
            public SproductModule(SproductModule data)
            {
                // Value fields and strings are assigned directly; strings are immutable, so
                // sharing them is harmless. Each array field is replaced by an Array.Clone of the
                // source, so assigning a new element on the copy does not touch the source. The
                // struct-valued members property, ipuData, wordInput and wordOutput are copied by
                // plain assignment, so any arrays held inside property are still shared with the
                // source.
                nNo = data.nNo;
                nCode = data.nCode;
                szModel = data.szModel;
                szModelCode = data.szModelCode;
                nSlotWidth = data.nSlotWidth;
                nNoMin = data.nNoMin;
                nNoMax = data.nNoMax;
                nErrorNoMin = data.nErrorNoMin;
                nErrorNoMax = data.nErrorNoMax;
                nChildNoMin = data.nChildNoMin;
                nChildNoMax = data.nChildNoMax;
                szModule = data.szModule;
                szModuleCategory = data.szModuleCategory;
                szModuleCategoryName = data.szModuleCategoryName;
                szDuplexSet = data.szDuplexSet;
                szSpendPower = data.szSpendPower;
                szSpec = data.szSpec;
                szModuleCategoryCode = data.szModuleCategoryCode;
                byModuleCategoryCode = data.byModuleCategoryCode;
                szRepresentativeModelCode = data.szRepresentativeModelCode;
                byRepresentativeModelCode = data.byRepresentativeModelCode;
                nSlotNo = data.nSlotNo;
                // A null array stays null rather than becoming an empty array. Callers tell "no
                // list given" apart from "empty list" by a null test, for example on aSlotNo in
                // isInsertableSlotNo and on aConectModule in searchInsertModule.
                if (data.aSlotNo != null)
                    aSlotNo = (int[])data.aSlotNo.Clone();
                else
                    aSlotNo = null;
                if (data.aSet != null)
                    aSet = (string[])data.aSet.Clone();
                else
                    aSet = null;
                if (data.aConectModule != null)
                    aConectModule = (string[])data.aConectModule.Clone();
                else
                    aConectModule = null;
                if (data.aReplaceModule != null)
                    aReplaceModule = (string[])data.aReplaceModule.Clone();
                else
                    aReplaceModule = null;
                nPageNum = data.nPageNum;
                bImplementable = data.bImplementable;
                nSingleImp = data.nSingleImp;
                nSort = data.nSort;
                bPropertyEditable = data.bPropertyEditable;
                property = data.property;
                ipuData = data.ipuData;
                szDetailType = data.szDetailType;
                // Clone duplicates only the array's element slots; nothing inside the individual
                // IOGroup entries is copied again here.
                if (data.aIoGroup != null)
                    aIoGroup = (CconfigFileReader.IOGroup[])data.aIoGroup.Clone();
                else
                    aIoGroup = null;
                wordInput = data.wordInput;
                wordOutput = data.wordOutput;
                bSyukutai = data.bSyukutai;
                bIOgroup = data.bIOgroup;
                nType = data.nType;
                szCodeNameF2 = data.szCodeNameF2;
                szCodeName = data.szCodeName;
                // Cloning an array of structs copies each SfailureDiagnosisData value, but the
                // aRasNo array inside each element is still the same object as in the source. Only
                // the SfailureDiagnosisData copy constructor duplicates aRasNo.
                if (data.aFDdata != null)
                    aFDdata = (SfailureDiagnosisData[])data.aFDdata.Clone();
                else
                    aFDdata = null;
                nPotision = data.nPotision;
                nPossession = data.nPossession;
                nInsertNum = data.nInsertNum;
                bDeletable = data.bDeletable;
                byConnectType = data.byConnectType;
                wConnectID = data.wConnectID;
                if (data.aConect != null)
                    aConect = (string[])data.aConect.Clone();
                else
                    aConect = null;
                if (data.aReplace != null)
                    aReplace = (string[])data.aReplace.Clone();
                else
                    aReplace = null;
                nESX = data.nESX;
                nExt = data.nExt;
                nSetMode = data.nSetMode;
                szTypeCode = data.szTypeCode;
                nModuleCategoryUsed = data.nModuleCategoryUsed;
                nNodeSignage = data.nNodeSignage;
                bEnable = data.bEnable;
                // cannnotInsertData is a nullable struct, so this assignment copies both the
                // HasValue state and the Model/Level pair; a null source stays null.
                cannnotInsertData = data.cannnotInsertData;
                szFilePath = data.szFilePath;
            }
        }

        /// <summary>
        /// IPU構成軸データ構造体
        /// </summary>
        public struct SIPUdata
        {
            /// <summary>
            /// IOユニットの種別
            /// </summary>
            public int nIOcategory;
            /// <summary>
            /// TLINKコードカテゴリ
            /// </summary>
            public string szTlinkCodeCategory;
            /// <summary>
            /// IPUワードのタイプ(取込/送信/両方)
            /// </summary>
            public string szType;
            /// <summary>
            /// IPUデータのワード数
            /// </summary>
            public int nWordLength;
            /// <summary>
            /// IPUデータの取込ワード数
            /// </summary>
            public int nInputWordLength;
            /// <summary>
            /// IPUデータの送信ワード数
            /// </summary>
            public int nOutputWordLength;
            /// <summary>
            /// IPUデータの取込ビット数
            /// </summary>
            public int nInputBitLength;
            /// <summary>
            ///  IPUデータの送信ビット数
            /// </summary>
            public int nOutputBitLength;

            /// <summary>
            /// コピーコンストラクタ
            /// ディープコピー用
            /// </summary>
            public SIPUdata(SIPUdata data)
            {
                // Every field is an int or a string, so plain assignment already gives an
                // independent copy.
                nIOcategory = data.nIOcategory;
                szTlinkCodeCategory = data.szTlinkCodeCategory;
                szType = data.szType;
                nWordLength = data.nWordLength;
                nInputWordLength = data.nInputWordLength;
                nOutputWordLength = data.nOutputWordLength;
                nInputBitLength =  data.nInputBitLength;
                nOutputBitLength = data.nOutputBitLength;
            }

        }

        /// <summary>
        /// ワードデータ構造体
        /// </summary>
        public struct SwordData
        {
            /// <summary>
            /// ページ番号
            /// </summary>
            public int nPageConf;
            /// <summary>
            /// データ番号
            /// </summary>
            public int nDataConf;

            /// <summary>
            /// コピーコンストラクタ
            /// ディープコピー用
            /// </summary>
            public SwordData(SwordData data)
            {
                // Both fields are ints, so this is a complete copy.
                nPageConf   = data.nPageConf;
                nDataConf   = data.nDataConf;
            }
        }


        /// <summary>
        /// 障害診断情報の構造体
        /// </summary>
        public struct SfailureDiagnosisData
        {

            /// <summary>
            /// タブの名称
            /// </summary>
            public string szTabName;

            /// <summary>
            /// RASの番号
            /// 10進数で格納する
            /// </summary>
            public int[] aRasNo;

            /// <summary>
            /// 拡張交替時に使用する番号
            /// 10進数で格納する
            /// </summary>
            public int nExKindNo;

            /// <summary>
            /// コピーコンストラクタ
            /// ディープコピー用
            /// </summary>
            public SfailureDiagnosisData(SfailureDiagnosisData data)
            {
                szTabName = data.szTabName;
                // Unlike a Clone of an array of these structs, this constructor duplicates aRasNo,
                // so changing a RAS number on the copy leaves the source unchanged.
                if (data.aRasNo != null)
                    aRasNo = (int[])data.aRasNo.Clone();
                else
                    aRasNo = null;
                nExKindNo = data.nExKindNo;
            }
        }

        /// <summary>
        /// 特定モジュール非挿入 構造体
        /// </summary>
        public struct SCannnotInsertData
        {
            /// <summary>
            /// 型式
            /// </summary>
            public string szModel;
            /// <summary>
            /// 上部の親ノード世代
            /// </summary>
            public int nLevel;

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            public SCannnotInsertData(SCannnotInsertData data)
            {
                // Both fields are values or immutable strings, so the copy is independent.
                szModel = data.szModel;
                nLevel = data.nLevel;
            }

            /// <summary>
            /// Used by makeProductNodeData with the Model and Level children of a CannotInsert
            /// element. searchInsertModuleArray and isInsertableOrSetNodeModel read Level as a
            /// count of generations to climb from the target node.
            /// </summary>
            public SCannnotInsertData(string szModel, int nLevel)
            {
                this.szModel = szModel;
                this.nLevel = nLevel;
            }

        }
        #endregion


        #region メンバ変数
        /// <summary>
        /// プロダクトモジュールの構造体配列
        /// </summary>
        private static SproductModule[] aProductModule = null;

        /// <summary>
        /// プロダクトモジュールの構造体配列
        /// </summary>
        private static SproductModule[] aSortProductModule = null;

        /// <summary>
        /// プロダクトモジュールの構造体 
        /// </summary>
        private static SproductModule stProductModule;


        /// <summary>
        /// ファイルオープン時に使用したもの
        /// </summary>
        private static ArrayList array = null;

        /// <summary>
        /// Holds the outer file's entries while productInfoFileReader calls itself for the file
        /// named in FilePathxx. It is cleared before each use and is never set back to null.
        /// </summary>
        private static ArrayList oldArray = new ArrayList();

        /// <summary>
        /// 同時に選択できないモジュールのリスト
        /// LANカードのバージョン情報
        /// </summary>
        public static CcannotCoexistList cannotCoexistList = null;




        /// <summary>
        /// 課題設定情報のファイルの読み書き構造体を戻す
        /// </summary>
        /// <returns>受取先の構造体配列</returns>
        public static SproductModule[] getProductModule()
        {
            // Returns the shared static array itself, not a copy, so writing to its elements
            // changes what every search method sees. It is null until productInfoFileReader first
            // runs and an empty array while loading is in progress.
            return aProductModule;
        }

        /// <summary>
        /// コンフィグファイルリーダのインスタンス作成
        /// </summary>
        CconfigFileReader cfr = new CconfigFileReader();


        #endregion


        #region メンバメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CproductInfoFileReader()
        {

        }

        /// <summary>
        /// Builds aSortProductModule, the model-ordered copy that searchSortList binary-searches.
        /// It has to run after aProductModule is assigned; otherwise the binary search works on
        /// stale or null data.
        /// </summary>
        public void sortProductModuleList()
        {
            List<SproductModule> ProductModuleList = new List<SproductModule>();

            // AddRange copies the struct values, so sorting the list does not reorder
            // aProductModule, which keeps file order for the linear searches.
            ProductModuleList.AddRange(aProductModule);
            ProductModuleList.Sort(delegate(SproductModule a, SproductModule b)
            {
                // Uses culture-sensitive String.CompareTo, the same comparison searchSortList uses
                // while narrowing. List.Sort is not stable, so when several entries share a model
                // name, file order does not decide which one the binary search lands on.
                return  a.szModel.CompareTo(b.szModel);
            });
            aSortProductModule = ProductModuleList.ToArray();
        }

        /// <summary>
        /// Binary search over aSortProductModule by model name. It returns the matching record, or
        /// a default SproductModule on a miss or an empty table, and throws NullReferenceException
        /// if no load has happened yet.
        /// </summary>
        public static SproductModule searchSortList(String szModel)
        {
            SproductModule ret = new SproductModule();
            // An empty table, for example one left after a failed load, returns the default record
            // without indexing.
            if (aSortProductModule.Length == 0)
            {
                return ret;
            }
            // The search window [indexS, indexE] narrows until indexS is no longer less than
            // indexE. indexS only ever moves to center+1 with center < indexE, so it stays within
            // the array bounds.
            int indexS = 0, indexE = aSortProductModule.Length - 1;
            while (indexS < indexE)
            {
                int center, tmp;
                center = (indexS + indexE) / 2;
                // Example with models {"A","B","C"} searching "C": center 1 gives "B" < "C", so
                // indexS becomes 2; the loop ends and the final check returns entry 2. Searching
                // "BB" follows the same steps but the final check fails, so the default record is
                // returned.
                tmp = aSortProductModule[center].szModel.CompareTo(szModel);
                if (tmp < 0)
                {
                    indexS = center + 1;
                }
                else if (tmp > 0)
                {
                    // indexE may drop below indexS here (for example to -1 when center is 0); the
                    // loop then stops and the remaining candidate at indexS is checked below.
                    indexE = center - 1;
                }
                else
                {
                    return aSortProductModule[center];
                }
            }

            // The final check uses ordinal ==, while the narrowing used culture comparison. A name
            // that only compares equal under culture rules is reported as a miss.
            if (aSortProductModule[indexS].szModel == szModel)
            {
                return aSortProductModule[indexS];
            }
            else
            {
                return ret;
            }

        }


        /// <summary>
        /// XML形式のファイルを読み込む
        /// </summary>
        /// <param name="szFilePath">XMLファイル名 </param>
        /// <returns>読み込み成功:TRUE　失敗:FALSE</returns>
        public bool productInfoFileReader(String szFilePath)
        {
            // A non-null array means a load has already started in this process, so later calls
            // return true at once and ignore szFilePath. The FilePathxx branch below sets array to
            // null before recursing, specifically so that the nested call gets past this check.
            if (array != null)
            {
                //2016/07/6 通常ファイルまたは、拡張交替状態の1つ読み込み時のみ処理する
                return true;
            }
            // The list and aProductModule are reset before parsing. If a later step throws, array
            // stays non-null and aProductModule stays empty, so any later call returns true
            // without reading the file again.
            array = new ArrayList();
            array.Clear();
            aProductModule = (SproductModule[])array.ToArray(typeof(SproductModule));
            
            try
            {
                     // ExecuteMode 7 makes the base-class data-area read run before the XML is
                     // parsed. The null check on AppSetting lets the load run even when no
                     // settings object exists.
                     if (Program.AppSetting != null && Program.AppSetting.ExecuteMode == 7)
                     {
                         CfileReader.readDataAreaMem();
                     }

                //ファイルの読み込み
                //2016/07/07 拡張交替によって構成変更した場合、
                //ファイル名にあるrdtにつけられた数字をxmlでも認識してしまうため
                //フルパスで指定する
                FileInfo fileinfo = new System.IO.FileInfo(szFilePath);//2016/07/06
                // loadDocument comes from CfileReader and receives the FileInfo, so the full path
                // is used. A missing file reaches the FileNotFoundException handler below.
                XmlDocument hd = loadDocument(fileinfo);

                
                // If the document has no root element, DocumentElement is null and the SelectNodes
                // call that follows throws NullReferenceException, which the first handler
                // reports.
                XmlElement hDocEle = (XmlElement)hd.DocumentElement;
                
                
                //対象Key項目を指定
                //タグライブラリから実装先決められたモジュールを取ってくる
                XmlNodeList tagnodes = (XmlNodeList)hDocEle
                    .SelectNodes(
                    "self::node()//NetworkAdapter\r\n" +
                    "                                                | self::node()//Communication \r\n" +
                    "                                                | self::node()//Slot \r\n" +
                    "                                                | self::node()//Communication \r\n" +
                    "                                                | self::node()//Line \r\n" +
                    "                                                | self::node()//IPU \r\n" +
                    "                                                | self::node()//FTL \r\n" +
                    "                                                | self::node()//IOM \r\n" +
                    "                                                | self::node()//RIO \r\n" +
                    "                                                | self::node()//Node"
                    );



                // The XPath union returns each matching descendant element once, in document
                // order, even though Communication is named twice. Elements nested inside other
                // matches, such as a Slot under a Node, are each included, so the table follows
                // file order.
                foreach (XmlElement tagnode in tagnodes)
                {

                    // stProductModule is only a static scratch value. makeProductNodeData receives
                    // it by value and returns the filled copy, which replaces it.
                    stProductModule = new SproductModule();


                    //読み込んだデータを構造体に格納していく
                    stProductModule = makeProductNodeData(tagnode, stProductModule);


                    // ArrayList boxes the struct, so later changes to stProductModule do not
                    // affect the stored entry.
                    array.Add(stProductModule);
                    
                }

                // Only a FilePathxx element directly under the root is recognised. Its text is the
                // path of another product file to merge in.
                if (hDocEle.SelectSingleNode("FilePathxx") != null)
                {
                    // The outer entries are saved before array is nulled, because the nested call
                    // builds a fresh array and would otherwise drop them.
                    oldArray.Clear();
                    oldArray.AddRange(array);
                    // Setting array to null is what lets the nested call get past the early-return
                    // guard at the top of this method.
                    array = null;
                    //2016/07/06 再帰呼び出し
                    productInfoFileReader(hDocEle.SelectSingleNode("FilePathxx").InnerText);
                    // The nested call's return value is not checked. After it returns, array holds
                    // whatever the chained file produced, or an empty list created before its
                    // failing step, and the outer entries are appended after those. The chained
                    // file's modules therefore come first, which decides which entry wins in the
                    // first-match linear searches.
                    array.AddRange(oldArray);
                    
                }
                //2016/07/08 今回は配列にしかしないので
                aProductModule = (SproductModule[])array.ToArray(typeof(SproductModule));

                // Sorting has to follow the array assignment. The nested call has already sorted
                // and built a list for the chained file alone, and this pass overwrites both with
                // the merged result.
                sortProductModuleList();

                // The list is rebuilt from the outer document hd, so in the chained case the
                // nested call's list for the inner document is replaced.
                cannotCoexistList = new CcannotCoexistList();
                cannotCoexistList.makeCannotCoexistList(hd);
            }
            catch (System.NullReferenceException e)
            {
                // A missing required element (NodeType, Model, Module, Implementable, or No when
                // NodeType is 2) or a missing required attribute ends up here, because
                // SelectSingleNode returns null and the following member access throws.
                MessageBox.Show(Resources.ErrorProductFileMessage + " " + e.ToString(),
                            Resources.ToolName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                // Shows the file-not-found message without the exception text and reports failure.
                MessageBox.Show(Resources.ProductFile + Resources.FileNotFound,
                            Resources.ToolName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                return false;
            }
            catch (Exception)
            {
                // Any other failure ends here, for example a FormatException from int.Parse on
                // non-numeric text or an XmlException from malformed XML.
                MessageBox.Show(Resources.ErrorProductFile,
                               Resources.ToolName,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// tagsファイルを読み込んだ後、属性情報を読みこむ
        /// </summary>
        /// <param name="node">tags内の属性にあるタグ</param>
        /// <param name="stPM">モジュール属性構造体のインスタンス</param>
        /// <returns></returns>
        private SproductModule makeProductNodeData(XmlNode node, SproductModule stPM)
        {
            //共通設定データ
            stPM.nType                    = int.Parse(node.SelectSingleNode("NodeType").InnerText);
            // NodeType, Model, Module and Implementable are required, and a missing one throws
            // NullReferenceException. Every other element is optional, and the defaults chosen
            // below are the sentinels the search and range methods test for.
            stPM.szModel                  = node.SelectSingleNode("Model").InnerText;
            stPM.szModule                 = node.SelectSingleNode("Module").InnerText;

            //型式コード
            if (node.SelectSingleNode("TypeCode") != null)
            {
                stPM.szTypeCode = node.SelectSingleNode("TypeCode").InnerText;
            }
            else
            {
                // Without TypeCode, the model name doubles as the type code.
                stPM.szTypeCode = stPM.szModel;
            }
            
            if (node.SelectSingleNode("No") != null)
            {
                stPM.nNo = int.Parse(node.SelectSingleNode("No").InnerText);
            }
            else
            {
                // -100 marks "no No element"; it stays apart from the -1 used as the no-limit
                // sentinel in the range fields.
                stPM.nNo = -100;
            }

            //プロパティが存在すれば処理する
            if (node.SelectSingleNode("Property") != null)
            {
                // The Property subtree is parsed by the base class's MakeProperty. Without it,
                // property stays default and nPageNum stays 0.
                stPM.property = MakeProperty(node.SelectSingleNode("Property"));
                stPM.nPageNum = stPM.property.nPageNum;
            }

            if (node.SelectSingleNode("Set") != null)
            {
                // Split only on ',', with no trimming. "A, B" yields " B", which will not match a
                // model name in the Array.IndexOf checks that use aSet, aConectModule and
                // aReplaceModule.
                stPM.aSet = node.SelectSingleNode("Set").InnerText.Split(new Char[] { ',' });
                
            }
            if (node.SelectSingleNode("ConectModule") != null)
            {
                stPM.aConectModule = node.SelectSingleNode("ConectModule").InnerText.Split(new Char[] { ',' });
            }
            if (node.SelectSingleNode("ReplaceModule") != null)
            {
                //置き換え可能なモジュール
                stPM.aReplaceModule = node.SelectSingleNode("ReplaceModule").InnerText.Split(new Char[] { ',' });
            }
            if (node.SelectSingleNode("SlotWidth") != null)
            {
                // SlotWidth has to be read before ChildNoMax, whose default below is derived from
                // it. Without the element it stays 0.
                stPM.nSlotWidth = int.Parse(node.SelectSingleNode("SlotWidth").InnerText);
            }
            if (node.SelectSingleNode("NoMin") != null)
            {
                stPM.nNoMin = int.Parse(node.SelectSingleNode("NoMin").InnerText);
            }
            else//指定されていない場合、一旦-1とする
            {
                // -1 here is the no-limit sentinel: getNoMin and getNoMax return it unchanged, and
                // isInsartableNodesEmptyNo then skips clamping.
                stPM.nNoMin = -1;
            }
            if (node.SelectSingleNode("NoMax") != null)
            {
                stPM.nNoMax = int.Parse(node.SelectSingleNode("NoMax").InnerText);
            }
            else//指定されていない場合、一旦-1とする
            {
                stPM.nNoMax = -1;
            }
            if (node.SelectSingleNode("ErrorNoMin") != null)
            {
                stPM.nErrorNoMin = int.Parse(node.SelectSingleNode("ErrorNoMin").InnerText);
            }
            else//指定されていない場合、一旦-1とする
            {
                stPM.nErrorNoMin = -1;
            }
            if (node.SelectSingleNode("ErrorNoMax") != null)
            {
                stPM.nErrorNoMax = int.Parse(node.SelectSingleNode("ErrorNoMax").InnerText);
            }
            else//指定されていない場合、一旦-1とする
            {
                stPM.nErrorNoMax = -1;
            }
            if (node.SelectSingleNode("ChildNoMin") != null)
            {
                stPM.nChildNoMin = int.Parse(node.SelectSingleNode("ChildNoMin").InnerText);
            }
            else//指定されていない場合、
            {
                // A missing ChildNoMin means child numbering starts at 0. The ChildNoMax default
                // below depends on this value.
                stPM.nChildNoMin = 0;
            }
            if (node.SelectSingleNode("ChildNoMax") != null)
            {
                stPM.nChildNoMax = int.Parse(node.SelectSingleNode("ChildNoMax").InnerText);
            }
            else//指定されていない場合、モジュールの持つスロット幅から算出
            {
                // Derived from width and start: SlotWidth 8 with ChildNoMin 0 gives 7, SlotWidth 8
                // with ChildNoMin 2 gives 5, and no SlotWidth gives -1.
                stPM.nChildNoMax = stPM.nSlotWidth - stPM.nChildNoMin - 1;
            }

            // Case-insensitive compare, so "TRUE" and "True" both count as true; any other text,
            // including "1", gives false.
            int num = String.Compare(node.SelectSingleNode("Implementable").InnerText, "true", true);
            if (num == 0)
            {
                stPM.bImplementable = true;
            }
            else
            {
                stPM.bImplementable = false;
            }
            if (node.SelectSingleNode("SingleImp") != null)
            {
                stPM.nSingleImp = int.Parse( node.SelectSingleNode("SingleImp").InnerText);
            }
            else//指定されていない場合、
            {
                // A missing SingleImp defaults to 0.
                stPM.nSingleImp = 0;
            }

            if (node.SelectSingleNode("Sort") != null)
            {
                stPM.nSort = int.Parse(node.SelectSingleNode("Sort").InnerText);
            }
            else//指定されていない場合、
            {
                // nSort 5, 6, 7 and 11 select special numbering rules in getNoMax, getNoMin,
                // getChildNoMax, isInsartableNodesNum and getEmptyRIOWordSize; 0 selects none of
                // them.
                stPM.nSort = 0;
            }
            if (node.SelectSingleNode("PropertyEditable") != null)
            {
                num = String.Compare(node.SelectSingleNode("PropertyEditable").InnerText, "true", true);
                if (num == 0)
                {
                    stPM.bPropertyEditable = true;
                }
                else
                {
                    stPM.bPropertyEditable = false;
                }
            }
            else//指定されていない場合、
            {
                // Unlike the other flags, a missing PropertyEditable means editable.
                stPM.bPropertyEditable = true;
            }
            if (node.SelectSingleNode("WordOutput") != null)
            {
                // When WordOutput is present, both DataConf and PageConf attributes are required;
                // a missing one throws NullReferenceException.
                stPM.wordOutput.nDataConf = int.Parse(node.SelectSingleNode("WordOutput").Attributes["DataConf"].Value);
                stPM.wordOutput.nPageConf = int.Parse(node.SelectSingleNode("WordOutput").Attributes["PageConf"].Value);
            }
            else
            {
                // -1 tells getIOWordSize to use ipuData.nOutputWordLength instead of a configured
                // property value.
                stPM.wordOutput.nDataConf = -1;
                stPM.wordOutput.nPageConf = -1;
            }
            if (node.SelectSingleNode("WordInput") != null)
            {
                // Same rules as WordOutput: both attributes are required when the element exists.
                stPM.wordInput.nDataConf = int.Parse(node.SelectSingleNode("WordInput").Attributes["DataConf"].Value);
                stPM.wordInput.nPageConf = int.Parse(node.SelectSingleNode("WordInput").Attributes["PageConf"].Value);
            }
            else
            {
                // -1 makes getIOWordSize fall back to ipuData.nInputWordLength.
                stPM.wordInput.nDataConf = -1;
                stPM.wordInput.nPageConf = -1;
            }
            if (node.SelectSingleNode("Syukutai") != null)
            {
                num = String.Compare(node.SelectSingleNode("Syukutai").InnerText, "true", true);
                if (num == 0)
                {
                    stPM.bSyukutai = true;
                }
                else
                {
                    stPM.bSyukutai = false;
                }
            }
            else//指定されていない場合、
            {
                // A missing Syukutai means false.
                stPM.bSyukutai = false;
            }
            if (node.SelectSingleNode("IOGroup") != null)
            {
                num = String.Compare(node.SelectSingleNode("IOGroup").InnerText, "true", true);
                if (num == 0)
                {
                    stPM.bIOgroup = true;
                }
                else
                {
                    stPM.bIOgroup = false;
                }
            }
            else//指定されていない場合、
            {
                // A missing IOGroup means false.
                stPM.bIOgroup = false;
            }

            if (node.SelectSingleNode("Code") != null)
            {
                // Without Code, nCode keeps the default 0.
                stPM.nCode = int.Parse(node.SelectSingleNode("Code").InnerText);
            }

            if (node.SelectSingleNode("ModelCode") != null)
            {
                stPM.szModelCode = node.SelectSingleNode("ModelCode").InnerText;
            }
            if (node.SelectSingleNode("RepresentativeModelCode") != null)
            {
                stPM.szRepresentativeModelCode = node.SelectSingleNode("RepresentativeModelCode").InnerText;
                // The last character is dropped and the rest is parsed as hex, so "9Ah" gives 154.
                // The cast to byte keeps only the low 8 bits, so "1FFh" becomes 255, and empty
                // text throws from Substring. The byte-based search overloads compare the stored
                // text against "{0:X2}h", so the file text must be two uppercase hex digits
                // followed by one suffix character to be found.
                stPM.byRepresentativeModelCode = (byte)Convert.ToInt32(stPM.szRepresentativeModelCode.Substring(0, stPM.szRepresentativeModelCode.Length - 1), 16);
            }
            if (node.SelectSingleNode("ModuleCategoryCode") != null)
            {
                stPM.szModuleCategoryCode = node.SelectSingleNode("ModuleCategoryCode").InnerText;
                // Same parsing as the representative model code: "D8h" gives 216, and the text
                // itself is what the code searches compare.
                stPM.byModuleCategoryCode = (byte)Convert.ToInt32(stPM.szModuleCategoryCode.Substring(0, stPM.szModuleCategoryCode.Length - 1), 16);
            }
            if (node.SelectSingleNode("ModuleCategory") != null)
            {
                stPM.szModuleCategory = node.SelectSingleNode("ModuleCategory").InnerText;
            }
            if (node.SelectSingleNode("ModuleCategoryName") != null)
            {
                stPM.szModuleCategoryName = node.SelectSingleNode("ModuleCategoryName").InnerText;
            }
            else
            {
                // Without ModuleCategoryName, the category name is the category itself, which may
                // be null if ModuleCategory is missing too.
                stPM.szModuleCategoryName = stPM.szModuleCategory;
            }
            if (node.SelectSingleNode("DetailType") != null)
            {
                stPM.szDetailType = node.SelectSingleNode("DetailType").InnerText;
            }
            if (node.SelectSingleNode("DuplexSet") != null)
            {
                stPM.szDuplexSet = node.SelectSingleNode("DuplexSet").InnerText;
            }
            if (node.SelectSingleNode("SpendPower") != null)
            {
                stPM.szSpendPower = node.SelectSingleNode("SpendPower").InnerText;
            }
            if (node.SelectSingleNode("Spec") != null)
            {
                stPM.szSpec = node.SelectSingleNode("Spec").InnerText;
            }
            if (node.SelectSingleNode("SlotNo") != null)
            {
                // int.Parse accepts surrounding spaces, so "1, 2" becomes {1, 2}, but an empty
                // item such as in "1,,2" throws FormatException. Without SlotNo, aSlotNo stays
                // null, which isInsertableSlotNo treats as "any slot".
                string[] str = node.SelectSingleNode("SlotNo").InnerText.Split(new Char[] { ',' });
                stPM.aSlotNo = new int[str.Length];
                for (int j = 0; j < str.Length; j++)
                {
                    stPM.aSlotNo[j] = int.Parse(str[j]);
                }
            }

            if (node.SelectSingleNode("Potision") != null)
            {
                // -1 is the fallback when Potision is missing.
                stPM.nPotision = int.Parse(node.SelectSingleNode("Potision").InnerText);
            }
            else 
            {
                stPM.nPotision = -1;
            }

            if (node.SelectSingleNode("Possession") != null)
            {
                stPM.nPossession = int.Parse(node.SelectSingleNode("Possession").InnerText);
            }
            else
            {
                // A missing Possession counts as occupying 1 position. That value is summed in
                // isOverSlotWidth and isInsartableNodesNum, and searchInsert0WidthModuleArray
                // accepts only modules whose Possession is 0.
                stPM.nPossession = 1;
            }
            if (node.SelectSingleNode("InsertNum") != null)
            {
                stPM.nInsertNum = int.Parse(node.SelectSingleNode("InsertNum").InnerText);
            }
            else
            {
                // -1 means no limit on how many of this module's type may sit under one node.
                // searchInsert0WidthModuleArray needs nInsertNum > Count, so a -1 module is never
                // offered there.
                stPM.nInsertNum = -1;
            }

            //IPUデータ
            stPM.ipuData = makeIPUdata(node, stPM);


            // For NodeType 2, the No element is required a second time and gives the slot that
            // searchProductSlotModel matches on.
            if (stPM.nType == 2)
            {
                stPM.nSlotNo = int.Parse(node.SelectSingleNode("No").InnerText);
            }

            //RAS情報の取得
            if (node.SelectSingleNode("RAS") != null)
            {
                // Every direct RAS child becomes one SfailureDiagnosisData, in document order.
                XmlNodeList dataNodes = node.SelectNodes("RAS");
            
                stPM.aFDdata = new SfailureDiagnosisData[dataNodes.Count];
            
                for (int Iter = 0; Iter < dataNodes.Count; Iter++)
                {
                    stPM.aFDdata[Iter] = new SfailureDiagnosisData();
                    if (dataNodes[Iter] != null)
                    {
                        // TabName and No attributes are required on every RAS element; a missing
                        // one throws NullReferenceException.
                        stPM.aFDdata[Iter].szTabName = dataNodes[Iter].Attributes["TabName"].Value;

                        // No is a comma list of hex values, for example "1A,FF" becomes {26, 255},
                        // and each value is stored as a decimal int.
                        String[] aTmpNo = dataNodes[Iter].Attributes["No"].Value.Split(new Char[] { ',' });
                        stPM.aFDdata[Iter].aRasNo = new int[aTmpNo.Length];
                        for (int Jter = 0; Jter < aTmpNo.Length; Jter++)
                        {
                            stPM.aFDdata[Iter].aRasNo[Jter] = Convert.ToInt32(aTmpNo[Jter], 16);
                        }


                        //ExKindNoありの場合
                        if (dataNodes[Iter].Attributes["ExKindNo"] != null)
                        {
                            // ExKindNo is also hex; without it the value is -1.
                            stPM.aFDdata[Iter].nExKindNo = Convert.ToInt32(dataNodes[Iter].Attributes["ExKindNo"].
                                Value, 16);
                        }
                        else
                        {
                            stPM.aFDdata[Iter].nExKindNo = -1;
                        }
                    }
                }
            }
                // Without CodeName, the slot-number label resource is used, and szCodeName below
                // is derived from whichever text was chosen.
                if (node.SelectSingleNode("CodeName") != null)
                {
                    stPM.szCodeNameF2 = node.SelectSingleNode("CodeName").InnerText;
                }
                else
                {
                    stPM.szCodeNameF2 = Resources.SlotNoLabel;
                }
                // renameCodeName drops the last character and strips a bracketed part and an
                // ampersand; the NotUsed resource passes through unchanged.
                stPM.szCodeName = renameCodeName(stPM.szCodeNameF2);
                
            // Deletable defaults to true and becomes false only for text other than a
            // case-insensitive "true".
            stPM.bDeletable = true;
            if (node.SelectSingleNode("Deletable") != null)
            {
                num = String.Compare(node.SelectSingleNode("Deletable").InnerText, "true", true);
                if (num == 0)
                {
                    stPM.bDeletable = true;
                }
                else
                {
                    stPM.bDeletable = false;
                }
            }

            if (node.SelectSingleNode("ConnectType") != null)
            {
                // Convert.ToByte with base 16 throws OverflowException for values above FF, unlike
                // the truncating byte casts used for the category codes.
                stPM.byConnectType = Convert.ToByte(node.SelectSingleNode("ConnectType").InnerText, 16);
            }
            if (node.SelectSingleNode("ConnectID") != null)
            {
                // Hex text up to FFFF is accepted; larger values throw OverflowException.
                stPM.wConnectID = Convert.ToUInt16(node.SelectSingleNode("ConnectID").InnerText, 16);
            }
            if (node.SelectSingleNode("Conect") != null)
            {
                // Conect lists category names. getConectCategoryModel expands them into every
                // module whose szModuleCategory matches.
                stPM.aConect = node.SelectSingleNode("Conect").InnerText.Split(new Char[] { ',' });
            }
            if (node.SelectSingleNode("Replace") != null)
            {
                //置き換え可能なモジュールグループ
                stPM.aReplace = node.SelectSingleNode("Replace").InnerText.Split(new Char[] { ',' });
            }
            if (node.SelectSingleNode("ESX") != null)
            {
                stPM.nESX = int.Parse(node.SelectSingleNode("ESX").InnerText);
            }
            else
            {
                // A missing ESX means 0, a value that none of the ESX exclusion rules in
                // searchProductModule, bInsertableType or getReplacableModule ever rejects.
                stPM.nESX = 0;
            }
            //拡張用 モジュールにNo32以降を割り当て
            if (node.SelectSingleNode("Ext") != null)
            {
                stPM.nExt = int.Parse(node.SelectSingleNode("Ext").InnerText);
            }
            else
            {
                // A missing Ext means 0.
                stPM.nExt = 0;
            }
            //セットモード
            if (node.SelectSingleNode("SetMode") != null)
            {
                stPM.nSetMode = int.Parse(node.SelectSingleNode("SetMode").InnerText);
            }
            else
            {
                // A missing SetMode means 0.
                stPM.nSetMode = 0;
            }

            if (node.SelectSingleNode("ModuleCategoryUsed") != null)
            {
                // A value of 1 hides this module from getConectCategoryModel and
                // getReplaceCategoryModel; any other value, including the default 0, keeps it
                // visible.
                stPM.nModuleCategoryUsed = int.Parse(node.SelectSingleNode("ModuleCategoryUsed").InnerText);
            }
            else
            {
                stPM.nModuleCategoryUsed = 0;
            }
            //ノードサイネージ
            if (node.SelectSingleNode("NodeSignage") != null)
            {
                stPM.nNodeSignage = int.Parse(node.SelectSingleNode("NodeSignage").InnerText);
            }
            else
            {
                // A missing NodeSignage means 0.
                stPM.nNodeSignage = 0;
            }

            // Enabled unless an Enable element holds text other than a case-insensitive "true".
            stPM.bEnable = true;
            if (node.SelectSingleNode("Enable") != null)
            {
                num = String.Compare(node.SelectSingleNode("Enable").InnerText, "true", true);
                if (num == 0)
                {
                    stPM.bEnable = true;
                }
                else
                {
                    stPM.bEnable = false;
                }
            }

            if (node.SelectSingleNode("CannotInsert") != null)
            {
                // CannotInsert needs both Model and Level children; a missing one throws
                // NullReferenceException, and non-numeric Level text throws FormatException.
                stPM.cannnotInsertData = new SCannnotInsertData(node.SelectSingleNode("CannotInsert").SelectSingleNode("Model").InnerText,
                                                                          int.Parse(node.SelectSingleNode("CannotInsert").SelectSingleNode("Level").InnerText));
            }

            // The caller receives this modified copy; the struct passed in is unchanged.
            return stPM;
        }

        /// <summary>
        /// IPUデータを作成する
        /// </summary>
        private SIPUdata makeIPUdata(XmlNode node, SproductModule stPM)
        {
            //IPUに関する情報はここから
            SIPUdata ret = new SIPUdata();

            // With an input attribute, both input and output are required and nWordLength stays 0.
            // Without it, the element text is the combined word count, which is split by Type
            // below.
            if (node.SelectSingleNode("WordLength") != null)
            {
                if (node.SelectSingleNode("WordLength").Attributes["input"] != null)
                {
                    ret.nInputWordLength = int.Parse(node.SelectSingleNode("WordLength").Attributes["input"].Value);
                    ret.nOutputWordLength = int.Parse(node.SelectSingleNode("WordLength").Attributes["output"].Value);
                }
                else
                {
                    ret.nWordLength = int.Parse(node.SelectSingleNode("WordLength").InnerText);
                }
                
            }

            // BitLength is read only from attributes; a BitLength element without an input
            // attribute sets nothing.
            if (node.SelectSingleNode("BitLength") != null)
            {
                if (node.SelectSingleNode("BitLength").Attributes["input"] != null)
                {
                    ret.nInputBitLength = int.Parse(node.SelectSingleNode("BitLength").Attributes["input"].Value);
                    ret.nOutputBitLength = int.Parse(node.SelectSingleNode("BitLength").Attributes["output"].Value);
                }
                
            }
            if (node.SelectSingleNode("TlinkCodeCategory") != null)
            {
                ret.szTlinkCodeCategory = node.SelectSingleNode("TlinkCodeCategory").InnerText;

            }

            if (node.SelectSingleNode("Type") != null)
            {
                ret.szType = node.SelectSingleNode("Type").InnerText;
                // A Type equal to the hyphen resource returns immediately, skipping both
                // IOcategory and the word-length split below.
                if (ret.szType == Resources.Hyphen)
                {
                    return ret;//BPの場合
                }
                else if (ret.szType != Resources.Hyphen && ret.szType != Resources.Empty)
                {
                    // Only a Type that is neither the hyphen nor the empty resource reads
                    // IOcategory, with -1 when it is missing. With no Type element, nIOcategory
                    // stays 0, which isInsertableIOCategory treats as the DI/DO group.
                    if (node.SelectSingleNode("IOcategory") != null)
                    {
                        ret.nIOcategory = int.Parse(node.SelectSingleNode("IOcategory").InnerText);
                    }
                    else
                    {
                        ret.nIOcategory = -1;
                    }
                }
            }
            // The split runs only when a combined count was given and no per-direction counts
            // exist. WordLength 16 with the Input resource gives 16/0, with Output gives 0/16, and
            // with InputOutput gives 16/16, not halved. Any other Type leaves both at 0.
            if (ret.nWordLength != 0 && ret.nInputWordLength == 0 && ret.nOutputWordLength == 0)
            {
                if (ret.szType == Resources.Input)
                {
                    ret.nInputWordLength = ret.nWordLength;
                    ret.nOutputWordLength = 0;
                }
                else if (ret.szType == Resources.Output)
                {
                    ret.nInputWordLength = 0;
                    ret.nOutputWordLength = ret.nWordLength;
                }
                else if (ret.szType == Resources.InputOutput)
                {
                    ret.nInputWordLength = ret.nWordLength;
                    ret.nOutputWordLength = ret.nWordLength;
                }

            }

            return ret;
        }

        /// <summary>
        /// 指定したモデル名を持つ構造体を返す
        /// </summary>
        /// <param name="szModel">検索するモデル名　</param>
        /// <returns>指定したモデル名を持つ構造体</returns>
        public static SproductModule searchProductModule(String szModel)
        {
            // Delegates to the binary search on the sorted copy, so it throws before the first
            // load and returns a default record on a miss.
            return searchSortList(szModel);
        }

        /// <summary>
        /// 指定したモデル名と引数で指定したモジュールの種類を持つ構造体を返す
        /// </summary>
        /// <param name="szModel">検索するモデル名</param>
        /// <param name="Type">検索するモジュール種類</param>
        /// <returns>指定したモデル名かつ種類をもつ構造体</returns>
        public static SproductModule searchProductModuleType(String szModel, int Type)
        {
            SproductModule ret = new SproductModule();

            // Linear scan in file order; the first entry matching both model and nType wins,
            // otherwise the default record is returned.
            foreach (SproductModule stPM in aProductModule)
            {
                if (stPM.szModel == szModel && stPM.nType == Type)
                {
                    ret = stPM;
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// 指定したモデル名とESXを持つ構造体を返す
        /// </summary>
        /// <param name="szModel">検索するモデル名</param>
        /// <param name="ESX">NAかそうでないか、ESXかそうでないか等の指定値</param>
        /// <returns>指定したモデル名かつ種類をもつ構造体</returns>
        public static SproductModule searchProductModule(String szModel, int ESX)
        {
            SproductModule ret = new SproductModule();

            // Returns the first entry in file order with this model that is not excluded for the
            // given ESX. ESX 14 skips nESX 1; any ESX other than 14 skips nESX 2; ESX 26 also
            // skips nESX 3; ESX 20 also skips nESX 4. For example, with ESX 26 and two entries of
            // one model with nESX 3 then 0, the second is returned.
            foreach (SproductModule stPM in aProductModule)
            {
                //Modelが対象
                if (stPM.szModel == szModel)
                {
                    //NAの場合
                    if(ESX == 14 && stPM.nESX == 1)
                    {
                    }
                    //ESXでないとき
                    else if (ESX != 14 && stPM.nESX == 2)
                    {
                    }
                    //ESXのとき
                    else if (ESX == 26 && stPM.nESX == 3)
                    {
                    }
                    else if (ESX == 20 && stPM.nESX == 4)
                    {
                    }
                    else
                    {
                        // The default record is returned if every entry with this model is
                        // excluded.
                        ret = stPM;
                        return ret;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したモジュールカテゴリーコードと代表型式コードを持つ構造体を返す
        /// </summary>
        /// <param name="ModuleCategoryCode">検索するモジュールカテゴリーコード</param>
        /// <param name="RepresentativeModelCode">検索する代表型式コード</param>
        /// <returns>指定した内容を持つ構造体</returns>
        public static SproductModule searchProductModule(byte ModuleCategoryCode, byte RepresentativeModelCode)
        {
            SproductModule stPM = new SproductModule();

            //モジュールカテゴリーコードを使い、情報を検索
            string szModuleCategoryCode = String.Format("{0:X2}h", ModuleCategoryCode);
            // The bytes are formatted as two uppercase hex digits plus "h", so 0x9A becomes "9Ah"
            // and 5 becomes "05h". The match is on that exact text, so case and zero padding in
            // the file matter.
            string szRepresentativeModelCode = String.Format("{0:X2}h", RepresentativeModelCode);

            //9AやD8h等の原因で数値型で検索すると上手くいかないので文字列で検索
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.szModuleCategoryCode == szModuleCategoryCode &&
                    stPM2.szRepresentativeModelCode == szRepresentativeModelCode)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }

        /// <summary>
        /// 指定したモジュールカテゴリーコードと代表型式コードに加え、親の情報を持ち
        /// タイプ情報を持つ構造体を返す
        /// </summary>
        /// <param name="pNode">親のノード(この情報からIPUタイプのモジュールは削除することを保証する)</param>
        /// <param name="ModuleCategoryCode">検索するモジュールカテゴリーコード</param>
        /// <param name="RepresentativeModelCode">検索する代表型式コード</param>
        /// <param name="type">指定したモジュールタイプ(-1を指定した場合、除外機能は働かず元のsearchProductModuleになる)</param>
        /// <returns>指定した内容を持つ構造体</returns>
        public static SproductModule searchProductModule(TreeNode pNode, byte ModuleCategoryCode, byte RepresentativeModelCode, int type)
        {
            SproductModule stPM = new SproductModule();

            //モジュールカテゴリーコードを使い、情報を検索
            string szModuleCategoryCode = String.Format("{0:X2}h", ModuleCategoryCode);
            string szRepresentativeModelCode = String.Format("{0:X2}h", RepresentativeModelCode);

            //9AやD8h等の原因で数値型で検索すると上手くいかないので文字列で検索
            SproductModule[] Modules = searchInsertModuleArray(pNode, 0, CconfigFileReader.getTagModel(pNode) );
            foreach (SproductModule stPM2 in Modules)
            {
                if (stPM2.szModuleCategoryCode == szModuleCategoryCode &&
                    stPM2.szRepresentativeModelCode == szRepresentativeModelCode)
                {
                    // A type of -1 accepts the first code match; any other value must equal nType,
                    // and non-matching entries are skipped while the scan continues.
                    if (type == -1)
                    {
                        stPM = stPM2;
                        return stPM;
                    }
                    else
                    {
                        if (type == stPM2.nType)
                        {
                            stPM = stPM2;
                            return stPM;
                        }
                    }
                }
            }
            return stPM;
        }

        /// <summary>
        /// 指定したモジュールカテゴリーコードと代表型式コードに加え、タイプ情報を持つ構造体を返す
        /// </summary>
        /// <param name="ModuleCategoryCode">検索するモジュールカテゴリーコード</param>
        /// <param name="RepresentativeModelCode">検索する代表型式コード</param>
        /// <param name="type">指定したモジュールタイプ</param>
        /// <returns>指定した内容を持つ構造体</returns>
        public static SproductModule searchProductModule(byte ModuleCategoryCode, byte RepresentativeModelCode, int type)
        {
            SproductModule stPM = new SproductModule();

            //モジュールカテゴリーコードを使い、情報を検索
            string szModuleCategoryCode = String.Format("{0:X2}h", ModuleCategoryCode);
            string szRepresentativeModelCode = String.Format("{0:X2}h", RepresentativeModelCode);

            //9AやD8h等の原因で数値型で検索すると上手くいかないので文字列で検索
            foreach (SproductModule stPM2 in aProductModule)
            {
                // All three must match in one entry; the first such entry in file order is
                // returned.
                if (stPM2.szModuleCategoryCode == szModuleCategoryCode &&
                    stPM2.szRepresentativeModelCode == szRepresentativeModelCode &&
                    type == stPM2.nType)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }

        /// <summary>
        /// 指定したモジュールコードを持つ構造体を返す
        /// </summary>
        /// <param name="ModelCode">検索するモジュールのコード番号</param>
        /// <returns>コード番号を持つ構造体</returns>
        public static SproductModule searchProductModule(UInt16 ModelCode)
        {
            SproductModule stPM = new SproductModule();
            // "{0:X2}" pads to at least two uppercase digits with no suffix: 0x1A becomes "1A" and
            // 0x1234 becomes "1234". An entry whose ModelCode text is written with 8 digits is
            // found only by the UInt32 overload.
            String szModelCode = String.Format("{0:X2}", ModelCode);
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.szModelCode == szModelCode)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }

        /// <summary>
        /// 指定したモジュールコードを持つ構造体を返す(16進数8桁表記)
        /// </summary>
        /// <param name="ModelCode">検索するモジュールのコード番号</param>
        /// <returns>コード番号を持つ構造体</returns>
        public static SproductModule searchProductModule(UInt32 ModelCode)
        {
            SproductModule stPM = new SproductModule();
            // "{0:X8}" always gives eight digits, so 0x1A becomes "0000001A"; the ModelCode text
            // has to be written that way to match.
            String szModelCode = String.Format("{0:X8}", ModelCode);
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.szModelCode == szModelCode)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }

        /// <summary>
        /// Returns the first entry in file order whose nType is 1, or the default record.
        /// </summary>
        public static SproductModule searchFirstNAModule()
        {
            SproductModule stPM = new SproductModule();
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.nType == 1)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }

        /// <summary>
        /// 指定したコード番号とタイプ番号を持つ構造体を返す
        /// </summary>
        /// <param name="ModelCode">コード番号（実数で入力してください）</param>
        /// <param name="type">タイプ番号</param>
        /// <returns>コード番号とタイプ番号を持つ構造体</returns>
        public static SproductModule searchCodeTypeModule(UInt32 ModelCode, int type)
        {
            SproductModule stPM = new SproductModule();
            // Same eight-digit formatting as searchProductModule(UInt32), with nType as an extra
            // filter.
            String szModelCode = String.Format("{0:X8}", ModelCode);
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.szModelCode == szModelCode && stPM2.nType == type)
                {
                    stPM = stPM2;
                    return stPM;
                }
            }
            return stPM;
        }


        /// <summary>
        /// 指定した名称(モデル名)の有無を調べる
        /// </summary>
        /// <param name="szModel">存在を調べるモデル名</param>
        /// <returns>指定したモデルの有無 有:TRUE 無:FALSE</returns>
        public static bool isModel(String szModel)
        {
            // Linear scan using ordinal equality on the unsorted table; null before the first load
            // throws NullReferenceException.
            foreach (SproductModule stPM in aProductModule)
            {
                if (stPM.szModel == szModel)
                {
                    //該当モデルがある場合
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 指定したモデルのプロパティ属性を返す
        /// </summary>
        /// <param name="szModel">プロパティ属性を取得するモデル名</param>
        /// <returns></returns>
        public static Smodule searchProperty(String szModel)
        {
            // On a miss, this returns the default property value of the empty record.
            return searchProductModule(szModel).property;
        }

        /// <summary>
        /// 指定したカテゴリの指定したデータアイテムが編集可能かどうかを調べる
        /// </summary>
        /// <param name="stModule">調べるカテゴリ</param>
        /// <param name="tabNo">格納されている配列のデータ番号</param>
        /// <param name="id">探すデータアイテムのID</param>
        /// <returns>編集可能:TRUE　編集不可能:FALSE</returns>
        public static bool isEditable(Smodule stModule, int tabNo, int id)
        {
            // tabNo and id are used as array positions, not matched against tab or item IDs;
            // out-of-range values throw IndexOutOfRangeException.
            return stModule.aTabList[tabNo].aConfList[id].bEditable;
        }

        /// <summary>
        /// スロット番号を指定して、実装しているモジュールの型式番号を取得する
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <returns>モデル名</returns>
        public static String searchProductSlotModel(int slotNo)
        {
            // Only nType 2 entries are considered; their nSlotNo comes from the No element. The
            // empty string stands for "no module at this slot".
            SproductModule stPM = new SproductModule();
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.nType == 2 && stPM2.nSlotNo == slotNo)
                {
                    stPM = stPM2;
                    return stPM.szModel;
                }
            }
            return "";
        }

        /// <summary>
        /// スロット番号を指定して、実装しているモジュールの型式番号を取得する
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <returns>モデル名</returns>
        public static SproductModule[] searchInsertModule(int slotNo, String szModel)
        {
            // A parent model that is not found gives a default record with null aConectModule, so
            // the result is empty.
            SproductModule stPM = searchProductModule(szModel);
            ArrayList tmpModel = new ArrayList();

            if (stPM.aConectModule == null)
            {
                return new SproductModule[0];
            }

            // In this branch aSlotNo is not null-checked. Any module named in an nType 2 parent's
            // ConectModule must carry SlotNo, or Array.IndexOf throws ArgumentNullException.
            if (stPM.nType == 2)
            {
                foreach (SproductModule stPM2 in aProductModule)
                {
                    if (Array.IndexOf(stPM.aConectModule, stPM2.szModel) >= 0 && Array.IndexOf(stPM2.aSlotNo, slotNo) != -1)
                    {
                        tmpModel.Add(stPM2);
                    }
                }
            }
            else
            {
                foreach (SproductModule stPM2 in aProductModule)
                {
                    // Here, modules without SlotNo are skipped instead, because the null test runs
                    // first.
                    if (stPM2.aSlotNo != null && Array.IndexOf(stPM.aConectModule, stPM2.szModel) >= 0 &&
                        Array.IndexOf(stPM2.aSlotNo, slotNo) >= 0)
                    {
                        tmpModel.Add(stPM2);
                    }
                }
            }
            SproductModule[] ret = (SproductModule[])tmpModel.ToArray(typeof(SproductModule));
            return ret;
        }

        /// <summary>
        /// ノード群からスロット番号を指定して、実装しているモジュールの型式番号を取得する
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <returns>モデル名</returns>
        public static SproductModule[] searchInsertModuleArray(TreeNode node, int slotNo, String szModel)
        {
            // Builds the list of modules that may go under node, whose model is szModel, at
            // slotNo. It merges explicitly connectable models, filtered by slot, type, count and
            // TLink rules, with members of connectable categories, then removes entries blocked by
            // CannotInsert rules relative to node's ancestors.
            SproductModule stPM = searchProductModule(szModel);
            List<SproductModule> tmpModel = new List<SproductModule>();
            SproductModule[] ret;
            int Count = 0;
            List<SproductModule> sub = new List<SproductModule>();
            int pCount;
            TreeNode tNode;
            CconfigFileReader cfr = new CconfigFileReader();
            // parentType is passed to bInsertableType to apply the ESX placement rules for each
            // candidate.
            int parentType = cfr.getParentType(node);
            SproductModule[] cTmpModule = null;
            // Category candidates are computed before the early returns, because they are the only
            // result when the module has no ConectModule.
            cTmpModule = getConectCategoryModel(szModel);
            // nType 6 modules never accept children, even if they list connectable models.
            if (stPM.nType == 6)
            {
                return new SproductModule[0];
            }
            // In this path the category candidates are returned as they are, without the
            // bInsertableType and CannotInsert filtering applied further down.
            if (stPM.aConectModule == null)
            {
                if (cTmpModule != null)
                {
                    return cTmpModule;
                }
                return new SproductModule[0];
            }

            if (stPM.nType == 2)
            {

                //ノードの中にIPU1があったら、空ではないと判定することで代用する
                if (node.Nodes.Count > 0)
                {
                    // If any child already has tag type 3, nothing more may be added to an nType 2
                    // node.
                    foreach (TreeNode tNode2 in node.Nodes)
                    {
                        if (CconfigFileReader.getTagType(tNode2) == 3)
                        {
                            return ret = new SproductModule[0];
                        }
                    }
                    // With other children present, type 3 modules are excluded; an empty nType 2
                    // node below accepts them too.
                    foreach (SproductModule stPM2 in aProductModule)
                    {
                        if (Array.IndexOf(stPM.aConectModule, stPM2.szModel) != -1 &&
                            Array.IndexOf(stPM2.aSlotNo, slotNo) != -1 && stPM2.nType != 3)
                        {
                            tmpModel.Add(stPM2);
                        }
                    }
                }
                else
                {
                    foreach (SproductModule stPM2 in aProductModule)
                    {
                        if (Array.IndexOf(stPM.aConectModule, stPM2.szModel) != -1 &&
                            Array.IndexOf(stPM2.aSlotNo, slotNo) != -1)
                        {
                            tmpModel.Add(stPM2);//RIU
                        }
                    }
                }
            }
            else
            {
                foreach (SproductModule stPM2 in aProductModule)
                {
                    // Slot-matched path, taken only when the candidate has SlotNo and slotNo is
                    // nonzero. Otherwise the slot-0 path below applies, which needs node's own tag
                    // slot number to be 0.
                    if (stPM2.aSlotNo != null && slotNo != 0)
                    {
                        if (Array.IndexOf(stPM.aConectModule, stPM2.szModel) != -1 && Array.IndexOf(stPM2.aSlotNo, slotNo) != -1)
                        {
                            // Under an nType 4 parent, every slot-matched candidate also has to
                            // pass isInsertableTLinkSetting, and the InsertNum limit is not
                            // applied.
                            if(stPM.nType == 4)
                            {
                                //挿入可のもものみ追加(コードカテゴリー,設定値にて判断）
                                if (isInsertableTLinkSetting(stPM2.szModel, node))
                                {
                                    tmpModel.Add(stPM2);
                                }
                            }
                            //switchHubの場合（モジュール枚数設定のあるもの）
                            else if (stPM2.nInsertNum != -1)
                            {
                                // Counts existing children whose tag type equals the candidate's
                                // nType. For example, InsertNum 2 with children of types 5, 5 and
                                // 7 gives Count 2 for a type-5 candidate, which is then rejected.
                                Count = 0;
                                foreach (TreeNode cnode in node.Nodes)
                                {
                                    if (CconfigFileReader.getTagType(cnode) == stPM2.nType)
                                    {
                                        Count++;
                                    }
                                }
                                if (Count < stPM2.nInsertNum)
                                {
                                    tmpModel.Add(stPM2);
                                }
                            }
                            else
                            {
                                tmpModel.Add(stPM2);
                            }
                        }
                    }
                    else if (CconfigFileReader.getTagSlotNo(node) == 0 && Array.IndexOf(stPM.aConectModule, stPM2.szModel) != -1 &&
                        bInsertableType(node, parentType,stPM2.nESX)
                        )
                    {
                        //switchHubの場合
                        if (stPM2.nInsertNum != -1)
                        {
                            // Slot-0 path: the node's own tag slot is 0, the model is explicitly
                            // connectable and bInsertableType accepts its nESX. The same InsertNum
                            // count limit then applies as in the slot-matched path.
                            Count = 0;
                            foreach (TreeNode cnode in node.Nodes)
                            {
                                if (CconfigFileReader.getTagType(cnode) == stPM2.nType)
                                {
                                    Count++;
                                }
                            }
                            if (Count < stPM2.nInsertNum)
                            {
                                tmpModel.Add(stPM2);
                            }
                        }
                        else
                        {
                            tmpModel.Add(stPM2);
                        }
                    }
                }
            }
            // Category members are added after filtering by bInsertableType only, with no slot,
            // type or count test. A model that is both explicitly connectable and a category
            // member can appear twice.
            if (cTmpModule != null)
            {
                foreach (SproductModule tmpcTmpModule in cTmpModule)
                {
                    if (bInsertableType(node, parentType, tmpcTmpModule.nESX))
                    {
                        tmpModel.Add(tmpcTmpModule);
                    }
                }
            }
            // For each candidate with a CannotInsert rule, the code climbs Level-1 parents from
            // node: Level 1 checks node itself and Level 3 checks node.Parent.Parent. If the tree
            // ends first, pCount stays above 1 and nothing is removed; Level 0 or below never
            // matches either.
            foreach (SproductModule stPM2 in tmpModel)
            {
                if (stPM2.cannnotInsertData != null)
                {
                    pCount = stPM2.cannnotInsertData.Value.nLevel;
                    tNode = node;
                    while (pCount > 1)
                    {
                        tNode = tNode.Parent;
                        if (tNode == null)
                        {
                            break;
                        }
                        pCount--;
                    }
                    if (pCount == 1 && CconfigFileReader.getTagModel(tNode) == stPM2.cannnotInsertData.Value.szModel)
                    {
                        // Removal is collected separately, because the foreach over tmpModel would
                        // throw if the list changed during enumeration.
                        sub.Add(stPM2);
                    }
                }
            }
            foreach (SproductModule sptPM in sub)
            {
                // List.Remove uses value equality on the struct and removes only the first equal
                // entry each time.
                tmpModel.Remove(sptPM);
            }
            ret = tmpModel.ToArray();
            return ret;
        }


        /// <summary>
        /// Decides from the ESX value whether a module may be placed under a node whose parent type
        /// is nParentType. It returns false for nESX 1 under parent type 14, for nESX 1 under type
        /// 26 when any ancestor reports parent type 14, for nESX 2 when the parent type is not 14,
        /// for nESX 3 under 26 and for nESX 4 under 20; everything else, including nESX 0, is
        /// allowed.
        /// </summary>
        public static bool bInsertableType(TreeNode node,int nParentType,int nESX)
        {
            //NAの場合、挿入不可
            if (nParentType == 14 && nESX == 1)
            {
                return false;
            }
            //ESXのしたNAの場合、NAモジュールチェック
            if (nParentType == 26 && nESX == 1)
            {
                // The walk reassigns only the local node reference and recomputes the parent type
                // at every level until the root.
                CconfigFileReader cfr_tmp = new CconfigFileReader();
                while (node.Parent != null)
                {
                    node = node.Parent;
                    nParentType = cfr_tmp.getParentType(node);
                    //１つ上がNAの場合
                    if (nParentType == 14 && nESX == 1)
                    {
                        return false;
                    }
                }
            }
            //NAのしたではない場合、挿入不可
            if (nParentType != 14 && nESX == 2)
            {
                // nESX 2 is allowed only directly under parent type 14.
                return false;
            }
            if (nParentType == 26 && nESX == 3)
            {
                return false;
            }
            if (nParentType == 20 && nESX == 4)
            {
                return false;
            }
            // Reached when none of the exclusion rules matched.
            return true;
        }

        /// <summary>
        /// ノード群からスロット番号を指定して、実装しているモジュールの型式番号を取得する
        ///  (Slot/popupNodesの2選択だけできるエリア用)
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="szModel">型式番号</param>
        /// <returns>モデル名</returns>
        public static SproductModule[] searchInsert0WidthModuleArray(TreeNode node, int slotNo, String szModel)
        {
            // Variant for nodes that isInsartableNodesNum reports as full. It offers only
            // zero-possession modules with an explicit InsertNum that fit the slot and are listed
            // in ConectModule.
            SproductModule stPM = searchProductModule(szModel);
            ArrayList tmpModel = new ArrayList();
            SproductModule[] ret;
            int Count = 0;
            if (stPM.nType == 6)
            {
                return new SproductModule[0];
            }
            if (stPM.aConectModule == null)
            {
                return new SproductModule[0];
            }

            // nPossession 0 is required, so the candidate takes no width. A module without SlotNo
            // is skipped.
            foreach (SproductModule stPM2 in aProductModule)
            {
                if (stPM2.aSlotNo != null && Array.IndexOf(stPM.aConectModule, stPM2.szModel) != -1 &&
                    Array.IndexOf(stPM2.aSlotNo, slotNo) != -1 && stPM2.nPossession == 0)
                {
                    //switchHubの場合
                    Count = 0;
                    foreach (TreeNode cnode in node.Nodes)
                    {
                        if (CconfigFileReader.getTagType(cnode) == stPM2.nType)
                        {
                            Count++;
                        }
                    }
                    // With the default nInsertNum of -1 this test never passes, so only modules
                    // with an explicit InsertNum are offered. For example, InsertNum 1 allows a
                    // module only while no child of its type exists yet.
                    if (stPM2.nInsertNum > Count)
                    {
                        tmpModel.Add(stPM2);
                    }
                }
            }
            ret = (SproductModule[])tmpModel.ToArray(typeof(SproductModule));
            return ret;
        }

        public SproductModule[] searchInsertChildAndSiblingModuleArray(TreeNode node)
        {
            // Convenience overload that takes the slot number and model from node's own tag.
            return searchInsertChildAndSiblingModuleArray(node, CconfigFileReader.getTagSlotNo(node), CconfigFileReader.getTagModel(node));
        }

        /// <summary>
        /// Combines what may be inserted under node with what may be inserted under its parent, so
        /// a paste can target either a child or a sibling position.
        /// </summary>
        public SproductModule[] searchInsertChildAndSiblingModuleArray(TreeNode node, int slotNo, String szModel)
        {
            //再度chengeModeを押した時のために枠内のモジュール全ての情報を初期化する
            ArrayList code = new ArrayList();

            // canInsert can veto the whole result before any search runs.
            if (!canInsert(szModel))
            {
                return (new SproductModule[0]);
            }

            // A node without free width gets the zero-width search, which offers only modules that
            // take no position.
            bool bInsartable = isInsartableNodesNum(node);
            SproductModule[] Top;
            if (bInsartable)
            {
                Top = searchInsertModuleArray(node, slotNo, szModel);
                code.AddRange(Top);
            }
            else
            {
                Top = searchInsert0WidthModuleArray(node, slotNo, szModel);
                code.AddRange(Top);
            }

            //NodeDataの下が存在する場合のみ足す
            if (node.Parent != null)
            {
                // The parent search reuses slotNo, the node's slot number, together with the
                // parent's model. Results are concatenated without removing duplicates.
                bInsartable = isInsartableNodesNum(node.Parent);
                SproductModule[] Parent;
                if (bInsartable)
                {
                    Parent = searchInsertModuleArray(node.Parent, slotNo, CconfigFileReader.getTagModel(node.Parent));
                    code.AddRange(Parent);
                }
                else
                {
                    Parent = searchInsert0WidthModuleArray(node.Parent, slotNo, CconfigFileReader.getTagModel(node.Parent));
                    code.AddRange(Parent);
                }
            }

            // The returned array holds the node's own candidates first, then the parent's.
            Top = (SproductModule[])code.ToArray(typeof(SproductModule));

            return Top;
        }


        /// <summary>
        /// 構成変更→状態設定画面で使用される置き換え基板が選ばれた時にどっちもまだ使える状態なら
        /// どのモジュールを指定すべきかのコンボボックスの中身を返す
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="ESX">ESX情報</param>
        /// <param name="moduleData">モジュール情報</param>
        /// <param name="pModuleData">親のモジュール情報</param>
        /// <returns></returns>
        public static SproductModule[] getReplacableModule(int slotNo, int ESX, SproductModule moduleData,SproductModule pModuleData)
        {
            // Builds the replacement choices for moduleData under pModuleData. It returns null,
            // not an empty array, when moduleData has no replacement lists or when no candidate
            // survives.
            ArrayList code = new ArrayList();
            //置き換え可能なモジュールを持つか確認
            String[] array = pModuleData.aConectModule;
            SproductModule stPM;
            String[] bArray = moduleData.aReplaceModule;
            // With neither a named ReplaceModule list nor a Replace category list, there is
            // nothing to offer.
            if (bArray == null &&moduleData.aReplace == null)
            {
                return null;
            }
            //個々で指定された置き換え可能なモジュールをArrayListに追加
            if (bArray != null)
            {
                foreach (String szStr in bArray)
                {
                    stPM = new SproductModule();

                    //型式が存在しているものであれば
                    stPM = searchProductModule(szStr, ESX);
                    // Each name is resolved with the ESX-filtered lookup, so a name whose every
                    // entry is excluded for this ESX gives a default record and is skipped here.
                    if (!String.IsNullOrEmpty(stPM.szModel))
                    {
                        // POT Slot0に設置できない機器を「生成可能な型式探索」の対象から除く
                        if (stPM.aSlotNo == null)
                        {
                            // A module without SlotNo is offered without checking the slot number
                            // or the parent's connect list.
                            code.Add(stPM);
                        }
                        //挿入可能でかつそのモデルが接続可能リスト内に入っていたらコンボに表示する
                        else if (array != null && Array.IndexOf(stPM.aSlotNo, slotNo) >= 0 && Array.IndexOf(array, szStr) >= 0)
                        {
                            // Otherwise it has to fit slotNo and be listed by name in the parent's
                            // ConectModule.
                            code.Add(stPM);
                        }
                    }
                }
            }
            //:生成可能モジュールカテゴリーを参照して、そのカテゴリーに属するモジュールをArrayListに追加
            SproductModule[] dataWork = getReplaceCategoryModel(moduleData);
            // getReplaceCategoryModel returns null when moduleData has no Replace list, so this
            // block is skipped.
            if (dataWork != null)
            {
                foreach (SproductModule stPM2 in dataWork)
                {
                    // The same ESX exclusions as searchProductModule(String, int): ESX 14 drops
                    // nESX 1, ESX other than 14 drops nESX 2, ESX 26 drops nESX 3 and ESX 20 drops
                    // nESX 4.
                    if (ESX == 14 && stPM2.nESX == 1)
                    {
                    }
                    //ESXでないとき
                    else if (ESX != 14 && stPM2.nESX == 2)
                    {
                    }
                    //ESXのとき
                    else if (ESX == 26 && stPM2.nESX == 3)
                    {
                    }
                    //POTYPEのとき
                    else if (ESX == 20 && stPM2.nESX == 4)
                    {
                    }
                    else
                    {
                        // Contains compares the boxed structs by value, so a category member
                        // already added by name is not added again. Duplicates among the named
                        // entries themselves are not checked.
                        if (!code.Contains(stPM2))
                        {
                            code.Add(stPM2);
                        }
                    }

                }
            }


            SproductModule[] Top = (SproductModule[])code.ToArray(typeof(SproductModule));
            //何もモジュールが存在しなかった場合
            if (Top.Length == 0)
            {
                // Callers receive null instead of a zero-length array when nothing qualifies.
                Top = null;
            }
            return Top;
        }

        /// <summary>
        /// 構成変更→状態設定画面で使用される置き換え基板が選ばれた時にどっちもまだ使える状態なら
        /// どのモジュールを指定すべきかのコンボボックスの中身を返す
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="szModel">型式</param>
        /// <param name="szPModel">親の型式</param>
        /// <returns></returns>
        public static SproductModule[] getReplacableModule(int slotNo, String szModel, String szPModel)
        {
            // Narrower variant: only the named ReplaceModule list is used, names resolve through
            // the plain model lookup with no ESX filtering, and Replace categories are ignored.
            ArrayList code = new ArrayList();
            SproductModule moduleData = searchProductModule(szModel);
            SproductModule pModuleData = searchProductModule(szPModel);
            //置き換え可能なモジュールを持つか確認
            String[] array = pModuleData.aConectModule;
            SproductModule stPM;

            String[] bArray = moduleData.aReplaceModule;
            // Without a named replacement list, the result is null, even if Replace categories
            // exist.
            if (bArray == null)
            {
                return null;
            }
            //個々で指定された置き換え可能なモジュールをArrayListに追加
            foreach (String szStr in bArray)
            {
                stPM = new SproductModule();

                //型式が存在しているものであれば
                stPM = searchProductModule(szStr);
                // A name not found in the table resolves to a default record with a null model, so
                // it is skipped.
                if (!String.IsNullOrEmpty(stPM.szModel))
                {
                    // POT Slot0に設置できない機器を「生成可能な型式探索」の対象から除く
                    if (stPM.aSlotNo == null)
                    {
                        code.Add(stPM);
                    }
                    //挿入可能でかつそのモデルが接続可能リスト内に入っていたらコンボに表示する
                    else if (array != null && Array.IndexOf(stPM.aSlotNo, slotNo) >= 0 && Array.IndexOf(array, szStr) >= 0)
                    {
                        code.Add(stPM);
                    }
                }
            }


            SproductModule[] Top = (SproductModule[])code.ToArray(typeof(SproductModule));
            //何もモジュールが存在しなかった場合
            if (Top.Length == 0)
            {
                // As in the other overload, no candidates gives null.
                Top = null;
            }
            return Top;
        }
        /// <summary>
        /// 挿入しようとしているモジュールが挿入できるスロット番号か調べる
        /// </summary>
        /// <param name="slotNo"></param>
        /// <param name="stPm"></param>
        /// <returns></returns>
        public static bool isInsertableSlotNo(int slotNo, SproductModule stPm)
        {
            int retno = -1;
            if (stPm.aSlotNo == null)
            {
                // A module without SlotNo fits any slot number.
                return true;
            }
            retno = Array.IndexOf(stPm.aSlotNo, slotNo);
            if (retno != -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 張り付けようとしているモジュールノードの下に指定のノードを子ノードとして挿入できるかどうかを判別する
        /// </summary>
        /// <param name="pasreNode">親の張り付け先ノード</param>
        /// <param name="szPasteModel">親の張り付け先ノードのモデル名</param>
        /// <param name="szCopyModel">判別したいモジュールのノードモデル名</param>
        /// <returns></returns>
        public static bool isInsertableNodeModel(TreeNode pasreNode, String szPasteModel, String szCopyModel)
        {
            Boolean b = false;
            // tmp describes the paste target's model; the copied model must be connectable to it,
            // either by name or through a category.
            SproductModule tmp = searchProductModule(szPasteModel);//うえからコピーしたモジュールのデータを落としてきている

            /* 置き換え可能なモデルを持たなければ、判定はできない */
            if (tmp.aConectModule == null && tmp.aConect == null)
            {
                // With neither a named nor a category connect list, nothing can be pasted under
                // this model.
                return false;
            }

            /* 置き換え可能なモデルの配列に対象の型式が含まれているか調べる */
            if (tmp.aConectModule != null && Array.IndexOf(tmp.aConectModule, szCopyModel) != -1)
            {
                // Being named in ConectModule is not enough: the model must also appear in the
                // full insertion search for the target node at its own tag slot. That search
                // applies slot, count, ESX and CannotInsert rules.
                SproductModule[] subtmp = searchInsertModuleArray(pasreNode,
                    CconfigFileReader.getTagSlotNo(pasreNode), szPasteModel);
                // RIUを考慮
                foreach (SproductModule pM in subtmp)
                {
                    if (pM.szModel == szCopyModel)
                    {
                        b = true;
                        break;
                    }
                }
                if (!b)
                {
                    return false;
                }

                //貼り付け先の下に子ノードがあるかどうか
                if (CconfigFileReader.getTagType(pasreNode) == 2 && pasreNode.Nodes.Count > 0)
                {
                    //RIUかどうか関係なく、両方のスロットを埋めるCPU(IPU)
                    if (searchProductModule(szCopyModel).nType == 3)
                    {
                        // Once an nType 2 target already has children, a module of nType 3 may not
                        // be pasted there.
                        return false;
                    }

                    foreach (TreeNode node in pasreNode.Nodes)
                    {
                        //1台目のIPUであるかどうか調べる
                        if (CconfigFileReader.getTagType(node) == 3)//IPU1
                        {
                            // Nor may anything be pasted once a child with tag type 3 is present.
                            return false;
                        }
                    }
                }

                // A name-listed model that passes these checks is accepted without looking at the
                // category path.
                return true;
            }


            // Category path: reached when the model was not named in ConectModule. It accepts the
            // model if the full insertion search offers it.
            if (tmp.aConect != null)
            {
                SproductModule[] subtmp = searchInsertModuleArray(pasreNode,
                    CconfigFileReader.getTagSlotNo(pasreNode), szPasteModel);
                foreach (SproductModule pM in subtmp)
                {
                    if (pM.szModel == szCopyModel)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 指定したノードが他のノードの下に子ノードまたは兄弟ノードとして挿入できるかどうかを判別する
        /// 子だけでなく兄弟を見るようにした
        /// </summary>
        /// <param name="node">探す基準のノード</param>
        /// <param name="szPasteModel">基準ノードのモデル名</param>
        /// <param name="szCopyModel">判別したいモジュールのノードモデル名</param>
        /// <returns></returns>
        public bool isInsertableOrSetNodeModel(TreeNode node, String szPasteModel, String szCopyModel)
        {
            // Combines a CannotInsert check, the child-and-sibling candidate search for node and
            // the paste target's Set list; the first test that succeeds decides.
            SproductModule parentModule = searchProductModule(szPasteModel);
            SproductModule[] childSiblingModule = searchInsertChildAndSiblingModuleArray(node);
            SproductModule checkModule = searchProductModule(szCopyModel);

            //置き替えモジュールについて
            if (checkModule.cannnotInsertData != null)
            {
                //スロットノードから見て見れるのがNodeNoが上になるので
                //現在注目しているノードから上への世代の探索を3(カードノード)で止める(Levelが1ずれているので3を指定する)
                TreeNode level = node;
                // Climbs Level-1 generations from node, as searchInsertModuleArray does. Level 3
                // compares the model of node.Parent.Parent with the forbidden model.
                int count = checkModule.cannnotInsertData.Value.nLevel;
                while (count > 1)
                {
                    level = level.Parent;
                    if (level == null)
                    {
                        break;
                    }
                    count--;
                }
                // count is 1 only when the climb finished before running out of parents, so a
                // too-short ancestry never blocks the paste.
                if (count == 1)
                {
                    String str = CconfigFileReader.getTagModel(level);
                    if (str == checkModule.cannnotInsertData.Value.szModel)
                    {
                        return false;
                    }
                }
            }


            //挿入しようとしているノードの配下にあるモジュールと比較する
            foreach (SproductModule chSiMo in childSiblingModule)
            {
                // Candidates come from node's own tag slot and model and from its parent, not from
                // szPasteModel.
                if (chSiMo.szModel == szCopyModel)
                {
                    return true;
                }
            }


            //挿入しようとしているモジュールにSet情報がありそのモデルと型式が一致しているか否か判定
            if (parentModule.aSet != null)
            {
                // A model in the target's Set list is also accepted, even when the insertion
                // search does not offer it.
                if (Array.IndexOf(parentModule.aSet, szCopyModel) != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定したノードが他のノードの下に子ノードまたは兄弟ノードとして挿入できるかどうかを判別する
        /// </summary>
        /// <param name="szPasteModel">貼り付け先のモジュールのノードモデル名</param>
        /// <param name="szCopyModel">貼り付ける予定のモジュールのノードモデル名</param>
        /// <returns></returns>
        public static bool isInsertableOrSetNodeModel(String szPasteModel, String szCopyModel)
        {
            // Tree-free check using only the table: the model must be named in ConectModule,
            // belong to a connectable category or be listed in Set.
            SproductModule pModule = searchProductModule(szPasteModel);//貼り付け先のモジュール

            if (pModule.aConectModule != null)
            {
                if (Array.IndexOf(pModule.aConectModule, szCopyModel) != -1)
                {
                    return true;
                }
            }

            //母スロットに生成可能なサブスロットをチェック
            if (pModule.aConect != null)
            {
                // This call looks up the same model again, so with a non-null aConect it returns
                // an array, possibly empty, never null.
                SproductModule[] moduleArray = getConectCategoryModel(szPasteModel);
                foreach (SproductModule module in moduleArray)
                {
                    if (module.szModel == szCopyModel)
                    {
                        return true;
                    }
                }
            }
            //貼り付ける予定のモジュールにSet情報がありその中にコピーするモジュールが含まれているか否かを判定
            if (pModule.aSet != null)
            {
                if (Array.IndexOf(pModule.aSet, szCopyModel) != -1)
                {
                    return true;

                }
            }

            return false;
        }

        /// <summary>
        /// 親子関係を持っているか否かを調べる
        /// タグライブラリーの下に実装できるモジュールを見つけてくる
        /// </summary>
        /// <param name="slotNo">親モジュールが実装されているスロット番号</param>
        /// <param name="szPModel">親モジュールの型式</param>
        /// <param name="szCModel">子モジュールの型式</param>
        /// <returns>親子関係を持つか否か(処理済み)</returns>
        public static bool isParentChildNode(int slotNo, String szPModel, String szCModel)
        {
            // Returns true if any of four routes links the parent model to the child model: a
            // connectable category, a named connect entry whose slot list includes slotNo, a named
            // connect entry at slot 0, or the parent's Set list.
            SproductModule stPPm = searchProductModule(szPModel);
            SproductModule stCPm = searchProductModule(szCModel);
            ArrayList ret = new ArrayList();

            SproductModule[] cTmpModule = null;
            cTmpModule = getConectCategoryModel(szPModel);

            // Category membership alone is enough, whatever the slot number.
            if (cTmpModule != null)
            {
                foreach (SproductModule tmpcTmpModule in cTmpModule)
                {
                    if (tmpcTmpModule.szModel == szCModel)
                    {
                        return true;
                    }
                }
            }
            //タグライブラリーに登録されたmoduleの下にすぐにモジュールが入れられる場合
            if (stPPm.aConectModule != null && stCPm.aSlotNo != null &&
                Array.IndexOf(stPPm.aConectModule, szCModel) != -1 &&
                Array.IndexOf(stCPm.aSlotNo, slotNo) != -1)
            {
                // Reached when the child is named in the parent's ConectModule and lists slotNo in
                // its SlotNo; a child without SlotNo cannot match here.
                return true;
            }

            //タグライブラリーに登録されたmoduleの下にすぐにモジュールが入れられる場合
            //親モジュールが新たに子モジュールとして生成できるかの条件を満たせば
            //このモジュールを生成するように改修を行う
            if (stPPm.aConectModule != null && slotNo == 0 && Array.IndexOf(stPPm.aConectModule, szCModel) != -1)
            {
                // At slot 0 the child's slot list is ignored, and being named in ConectModule is
                // enough.
                return true;
            }

            //生成モジュールリストにモジュールが存在するか否か
            if (stPPm.aSet != null)
            {
                // Models the parent creates in Set mode also count as its children.
                if (Array.IndexOf(stPPm.aSet, szCModel) != -1)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 張り付けるモジュールノードデータをモジュール形式のスロットに単体であれば
        /// 挿入可能かどうかを調べるメソッド
        /// </summary>
        /// <param name="node">張り付けようとしているモジュールノード</param>
        public bool isInsartableNodesNum(TreeNode node)
        {
            // Decides whether node still has room for another child. It returns false when the
            // children already exceed the width, when getArrayFullNo reports as many entries as
            // the width, when sort-5/6 or sort-11 numbering leaves no free number, when type-5 "C"
            // children fill the width in slot widths or when children fill it by possession.
            SproductModule pm_tmp = searchProductModule(CconfigFileReader.getTagModel(node));

            int node_tmp = 0;
            //もし自モジュールがスロット幅に収まっていなければfalse
            if (isOverSlotWidth(pm_tmp, node))
            {
                // Children whose combined possession is more than SlotWidth make the node unusable
                // for further inserts.
                return false;
            }

            if (node.Nodes.Count > 0)
            {

                //対象のモジュールが管理する子ノードの幅より大きければ挿入可能 
                //子ノードが幅にあまりがなかったら挿入不可
                if (pm_tmp.nSlotWidth <= CconfigFileReader.getArrayFullNo(node).Count)
                {
                    // For example, SlotWidth 4 with getArrayFullNo returning 4 entries for node
                    // gives false.
                    return false;
                }

                //子モジュールが複数存在するタイプの場合  既存のIOモジュールの末尾に追加する場合
                //子ノードが1つでも存在すると生成できない
                //共通宣言書Ver1.3 p.94 (4)
                if (pm_tmp.nSort == 5 || pm_tmp.nSort == 6)
                {
                    // 子ブロックの下限値＝子ブロックタグ番号なら挿入不可
                    if (getChildNoMax(node) == CconfigFileReader.getTagNo(node) + node.Nodes.Count - 1)
                    {
                        // Example: tag number 10 with 3 children gives 12. If getChildNoMax also
                        // gives 12, the block's last child number is taken and nothing more fits.
                        return false;
                    }
                    // 前(親ブロック)に空の基板を挿入できないとき、親ブロック領域のすぐ下のスロット番号が空いているか判定
                    if (CconfigFileReader.getArrayFullNo(node.Parent).Contains(CconfigFileReader.getTagNo(node) + node.Nodes.Count))
                    {
                        // With tag number 10 and 3 children, number 13 must not already be used in
                        // the parent's list, because the next child would take it.
                        return false;
                    }
                }
                if (pm_tmp.nSort == 11)//RIO用
                {
                    // RIO numbering: the next free number is the last child's tag number plus its
                    // word size, so tag 20 with size 4 gives 24. The limit starts at
                    // getChildNoMax(node).
                    int max = getChildNoMax(node);
                    int MinNo = CconfigFileReader.getTagNo(node.Nodes[node.Nodes.Count - 1])
                            + getIOWordSize(node.Nodes[node.Nodes.Count - 1]);
                    ArrayList w_tmpList = CconfigFileReader.getArrayFullNo(node.Parent);
                    Dictionary<int, int> pNodesList = new Dictionary<int, int>();
                    foreach (int num in w_tmpList)
                    {
                        // The dictionary collapses duplicate numbers from the parent's list.
                        pNodesList[num] = num;
                    }
                    {
                        int[] arrayW = new int[pNodesList.Values.Count];
                        pNodesList.Values.CopyTo(arrayW, 0);
                        pNodesList.Clear();
                        // The limit becomes the first number, in the dictionary's enumeration
                        // order, that is at least MinNo. With MinNo 24 and numbers 10, 30, 26 in
                        // that order, max becomes 30. If no number qualifies, the getChildNoMax
                        // value stays.
                        foreach (int tmpNum in arrayW)
                        {
                            if ((int)MinNo - 1 < tmpNum)
                            {
                                max = tmpNum;
                                break;
                            }
                        }
                        // At least one free word is needed: max 30 with MinNo 24 passes, while max
                        // 24 gives false.
                        if (max - MinNo < 1)
                        {
                            return false;
                        }
                    }
                }

                //共通宣言書：子モジュールの持つソフト幅の場合
                //対象のIPUがC型かどうか
                if (pm_tmp.nType == 5 && pm_tmp.ipuData.szTlinkCodeCategory == "C")
                {
                    //対象のIPU配下が持つ子ノードのソフト幅情報を足しこむ
                    foreach (TreeNode cNode in node.Nodes)
                    {
                        // For an nType 5 module with TLink category "C", width is counted in child
                        // SlotWidth values. For example, SlotWidth 8 with children of widths 4 and
                        // 4 gives false.
                        node_tmp += searchProductModule(CconfigFileReader.getTagModel(cNode)).nSlotWidth;
                    }

                    //対象のモジュールが摘要されるスロット幅よりも子ノード達が占有するスロット幅が
                    //小さい場合挿入可能にする
                    if (pm_tmp.nSlotWidth <= node_tmp)
                    {
                        return false;
                    }
                }

                //共通宣言書：子モジュールの持つハード幅の場合
                //対象モジュールが幅に収まっているか
                {
                    // Each child's Possession is summed, and missing models add 0. SlotWidth 4
                    // with three children of possession 1 gives 3, which still allows one more; a
                    // fourth makes the sum reach the width and gives false.
                    int pos = 0;
                    foreach (TreeNode cNode in node.Nodes)
                    {
                        //子を構成するモジュールが持つスロットのハード幅(スロット幅)の合計値
                        pos += searchProductModule(CconfigFileReader.getTagModel(cNode)).nPossession;
                    }
                    //モジュールのスロット幅に占有する幅が足りていなかったら挿入不可
                    if (pos >= pm_tmp.nSlotWidth)
                    {
                        return false;
                    }
                }
            }

            // Nodes without children are always insertable here; isOverSlotWidth also returns
            // false for them.
            return true;
        }


        /// <summary>
        /// 貼り付ける予定のモジュールが挿入できるかどうかを判別する
        /// </summary>
        /// <param name="pNode">親ノード（すでに存在しているノード)</param>
        /// <param name="node">挿入しようとしているモジュールのノード（挿入されていない）</param>
        /// <returns></returns>
        public static bool isInsartableNodesEmptyNo(TreeNode pNode, TreeNode node)
        {
            SproductModule stPm_target;
            ArrayList no_tmp = new ArrayList();

            // True when pNode has no children, or when some number in its child range is neither
            // used nor inside the target's error range.
            if (pNode.Nodes.Count > 0)
            {
                //1.親モジュールの子モジュールスロット番号下限値上限値決めを行い、
                //空のスロットを探索する
                //2.親モジュールが予約した幅の中に、空のスロットがあったときだけ、格納する
                no_tmp = CconfigFileReader.getArrayFullNo(pNode);
                // The target model's NoMin/NoMax and ErrorNoMin/ErrorNoMax narrow the parent's
                // child range. -1 in any of them means no limit.
                stPm_target = searchProductModule(CconfigFileReader.getTagModel(node));//ターゲットのモジュール情報の取得
                int maxNo = getNoMax(stPm_target, pNode);
                int minNo = getNoMin(stPm_target, pNode);
                int maxChildNo = getChildNoMax(pNode);
                int minChildNo = getChildNoMin(pNode);
                int maxEror = getErrorNoMax(stPm_target, pNode);
                int minEror = getErrorNoMin(stPm_target, pNode);
                //親モジュールが予約する幅を超えていた場合は、置く良い他位置の置く術がない
                if (maxNo != -1 && maxChildNo > maxNo)
                {
                    // The target's upper limit, when set, caps the parent's child range.
                    maxChildNo = maxNo;
                }

                //子モジュールが子ブロックスロットNo下限値を超えていた場合
                if (minNo != -1 && minChildNo < minNo)
                {
                    // The target's lower limit, when set, raises the start of the range.
                    minChildNo = minNo;
                }

                if (maxEror != -1)
                {
                    // Numbers inside the error range are treated as unusable. For example, with
                    // range 0..7, error range 2..3 and used numbers {0, 1, 4}, 5 is the first free
                    // number, so the result is true.
                    for (int i = minChildNo; i <= maxChildNo; i++)
                    {
                        //負荷状態（実装不可）なタグ番号でないか判定
                        if (minEror > i || maxEror < i)
                        {
                            if (!no_tmp.Contains(i))
                            {
                                return true;
                            }
                        }
                    }

                }
                else
                {
                    for (int i = minChildNo; i <= maxChildNo; i++)
                    {
                        // With no error range, the first number not in use is enough.
                        if (!no_tmp.Contains(i))
                        {
                            return true;
                        }
                    }
                }
            }
            else//挿入先に子ノードが無い場合は挿入できる
            {
                // An empty parent always accepts the insert.
                return true;
            }
            // Every number in the range is either used or blocked.
            return false;
        }


        /// <summary>
        /// 貼り付ける予定のモジュールが挿入できるIOカテゴリに合っているかどうか
        /// </summary>
        /// <param name="szSelectNodeModel">現在取得している親モジュール型式</param>
        /// <param name="szInsertNodeModel">現在取得している挿入対象モジュール型式</param>
        /// <returns></returns>
        public static bool isInsertableIOCategory(string szSelectNodeModel, string szInsertNodeModel)
        {
            SproductModule parentModule = new SproductModule();//張付先
            // A parent model that is not found gives a default record whose nIOcategory is 0, so
            // the DI/DO rule below applies to it.
            parentModule = searchProductModule(szSelectNodeModel);
            SproductModule targetModule = new SproductModule();//取得中モジュール情報を格納(辺数を減らすため)
            targetModule = searchProductModule(szInsertNodeModel);

            // Category 0 accepts DI, DO and EMPTY detail types, and category 1 accepts AI, AO and
            // EMPTY; any other category, including -1, accepts nothing.
            if (parentModule.ipuData.nIOcategory == 0)//DIDO
            {
                if (targetModule.szDetailType == "DI" ||
                    targetModule.szDetailType == "DO" ||
                    targetModule.szDetailType == "EMPTY")
                {
                    return true;
                }
            }
            else if (parentModule.ipuData.nIOcategory == 1)//AIAO
            {
                if (targetModule.szDetailType == "AI" ||
                    targetModule.szDetailType == "AO" ||
                    targetModule.szDetailType == "EMPTY")
                {
                    return true;
                }
            }
            else
            {
                //処理なし
            }
            return false;
        }

        /// <summary>
        /// 挿入可能なTLinkの設定値かどうかの判別
        /// </summary>
        /// <param name="szInsertNodeModel"></param>
        /// <param name="selectNode"></param>
        /// <returns></returns>
        public static bool isInsertableTLinkSetting(string szInsertNodeModel, TreeNode selectNode)
        {
            int Tlinkvalue;

            SproductModule targetModule = new SproductModule();//取得中モジュール情報を格納(辺数を減らすため)
            // Only two target kinds are checked: nType 5 with TLink category "F" and nType 6 with
            // category "1". Every other module is accepted at once.
            targetModule = searchProductModule(szInsertNodeModel);

            //どちらでもないTLink基板Bの場合、制約なし
            if ((targetModule.nType == 5 && targetModule.ipuData.szTlinkCodeCategory == "F")
                ||(targetModule.nType == 6 && targetModule.ipuData.szTlinkCodeCategory == "1"))
            {
                // ok
            }
            else
            {
                return true;
            }

            // 親NAを探す処理
            TreeNode parent = selectNode.Parent;
            // The search for the nearest ancestor with tag type 1 starts at selectNode.Parent, not
            // at selectNode; with no such ancestor the insert is refused.
            while (true)
            {
                //見つからない場合はfalse
                if (parent == null)
                {
                    return false;
                }

                //見つけた場合
                if (CconfigFileReader.getTagType(parent) == 1)
                {
                    break;
                }
                else
                {
                    //親の親を見る
                    parent = parent.Parent;
                }
            }

            //モジュール切り替え時のNAの設定値取得
            Smodule parent_module = CconfigFileReader.getTagProperty(parent);
            //TLnik-Aの場合、チェックする。
            if (targetModule.ipuData.szTlinkCodeCategory != "C" && parent_module.aTabList != null)
            {
                // The ancestor's property has to hold, under a tab with nId 1, an item with nId 0
                // whose value is 0 or 5. Any other integer value falls through to false, and
                // non-numeric text returns false at once.
                foreach (StabData stab in parent_module.aTabList)
                {
                    if (stab.nId == 1)
                    {
                        foreach (SconfData scof in stab.aConfList)
                        {
                            if (scof.nId == 0)//共通宣言書Ver1.5 P41/86 設定項目「TLinkモード」の値に従う
                            {
                                if (!int.TryParse(scof.szData, out Tlinkvalue))
                                {
                                    return false;
                                }
                                else
                                {
                                    if (Tlinkvalue == 0 || Tlinkvalue == 5)
                                    {
                                        return true;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            else //TLINK-B,Cの場合OK
            {
                // Reached when the ancestor's aTabList is null or the category is "C".
                return true;
            }

            return false;
        }

        /// <summary>
        /// ターゲットのIOタイプを持つ文字列を返す
        /// </summary>
        /// <param name="szModel">ターゲットの文字列（型式)</param>
        /// <returns></returns>
        public static String getIOType(String szModel)
        {
            SproductModule stPm = searchProductModule(szModel);
            // Missing models give the default record, whose szType is null.
            return stPm.ipuData.szType;
        }

        /// <summary>
        /// 指定したモデル名のワード長を返す
        /// </summary>
        /// <param name="szModel">ワード長が知りたい任意の型式</param>
        /// <returns>ワード長</returns>
        public static int getWordLength(String szModel)
        {
            SproductModule stPm = searchProductModule(szModel);
            // nWordLength is set only when the WordLength element has no input attribute, so
            // modules with per-direction counts return 0.
            return stPm.ipuData.nWordLength;
        }


        /// <summary>
        /// 送受信ワード数を足した値が指定されたデータ長を超えていないかどうか
        /// </summary>
        /// <param name="nInputWlen">取込ワード数</param>
        /// <param name="nOutputWlen">送信ワード数</param>
        /// <param name="szModel">チェックするモデル</param>
        /// <returns></returns>
        public static bool checkWordLength(String szModel, int nInputWlen, int nOutputWlen)
        {
            return true;
        }

        //コンボボックス周り関数

        /// <summary>
        /// ノード番号の上限を調べる
        /// </summary>
        /// <param name="pm">探したいモジュールデータ</param>
        /// <param name="pNode">貼り付け先ノード</param>
        /// <returns></returns>
        public static int getNoMax(SproductModule pm, TreeNode pNode)
        {
            //上限が-1の場合は、なんのモジュールでも入ることができるので、
            //-1で返す
            int retNo = pm.nNoMax;
            // -1 is passed through unchanged and means no upper limit.
            if (retNo == -1)
            {
                return retNo;
            }

            //pNodeの持つ下限値により、返すスロット番号が変わるものがあるので、もし、
            //もっていたら下限値による値を返す
            SproductModule node = searchProductModule(CconfigFileReader.getTagModel(pNode));//ブロックノード番号
            // Under an nType 4 parent, the limit is offset by the parent's tags: +64 when its slot
            // number is 2 and +32 when its tag number is 1. For example, NoMax 31 at slot 2 with
            // tag number 1 gives 127.
            if (node.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(pNode) == 2)
                {
                    retNo += 64;
                }
                //下限値が1の場合
                if (CconfigFileReader.getTagNo(pNode) == 1)
                {
                    retNo += 32;
                }
            }
            else if (node.nSort == 5 || node.nSort == 6)
            {
                // For sort 5 and 6 parents, the limit comes from the grandparent, recursively.
                retNo = getNoMax(pm, pNode.Parent);
            }
            else if (pm.nType != 21 && node.nSort == 7)
            {
                // For a sort 7 parent, except when pm.nType is 21, the limit is the parent's last
                // number: tag number 8 with SlotWidth 4 gives 11.
                retNo = CconfigFileReader.getTagNo(pNode)
                           + searchProductModule(CconfigFileReader.getTagModel(pNode)).nSlotWidth - 1;
                if (pNode.Nodes.Count > 2 && CconfigFileReader.getTagType(pNode.Nodes[1]) == 21)
                {
                    // If the parent has more than two children and the second has tag type 21, one
                    // number is held back, so 11 becomes 10.
                    retNo--;
                }
                if (pm.nNoMax < retNo)
                {
                    // The module's own NoMax still caps the result, so NoMax 9 turns 10 into 9.
                    retNo = pm.nNoMax;
                }
            }
            return retNo;
        }

        /// <summary>
        /// ノード番号の下限を調べる
        /// </summary>
        /// <param name="pm">探したいモジュールデータ</param>
        /// <param name="pNode">貼り付け先ノード</param>
        /// <returns></returns>
        public static int getNoMin(SproductModule pm, TreeNode pNode)
        {
            //下限が-1の場合は、なんのモジュールでも入ることができるので、
            //-1で返す
            int retNo = pm.nNoMin;
            // -1 is passed through unchanged and means no lower limit.
            if (retNo == -1)
            {
                return retNo;
            }

            //pNodeの持つ下限値により、返すスロット番号が変わるものがあるので、もし、
            //もっていたら下限値による値を返す
            SproductModule node = searchProductModule(CconfigFileReader.getTagModel(pNode));//ブロックノード番号
            
            // The same +64 and +32 offsets from an nType 4 parent's tags as in getNoMax.
            if (node.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(pNode) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(pNode) == 1)
                {
                    retNo += 32;
                }
            }
            else if (node.nSort == 5 || node.nSort == 6)
            {
                // Under a sort 5 or 6 parent, numbering starts at the parent's own tag number.
                retNo = CconfigFileReader.getTagNo(pNode);
            }
            else if (pm.nType != 21 && node.nSort == 7)
            {
                // Under a sort 7 parent, except for pm.nType 21, numbering starts one after the
                // parent's tag number, so tag 8 gives 9.
                retNo = CconfigFileReader.getTagNo(pNode) + 1;
            }
            return retNo;
        }

        /// <summary>
        /// 持つことができるブロックのノード番号の上限を返す
        /// </summary>
        /// <param name="node">探したいブロックのノード</param>
        /// <returns></returns>
        public static int getChildNoMax(TreeNode node)
        {
            int retNo = 0;
            int cNo = 0;

            SproductModule pm = searchProductModule(CconfigFileReader.getTagModel(node));
            // The starting value is the file's ChildNoMax, or its SlotWidth-derived default.
            retNo = pm.nChildNoMax;

            //ネットワークカードの場合
            if (pm.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(node) == 2)
                {
                    retNo += 64;
                }

                if (CconfigFileReader.getTagNo(node) == 1)
                {
                    retNo += 32;
                }
            }
            //子モジュールが複数存在するタイプのモジュールだったら、
            //親ブロックのノード番号より前の情報をきにしない
            else if (pm.nSort == 6)
            {
                // Sort 6 modules take the offsets from their parent's tags instead of their own.
                if (CconfigFileReader.getTagSlotNo(node.Parent) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(node.Parent) == 1)
                {
                    retNo += 32;
                }
            }
            else if (pm.nSort == 5)//子モジュールが複数存在するタイプのモジュールだったら、
            {
                // Sort 5 compares its own tag number with the error upper limit. Below it, the
                // parent's child minimum is added; above it, eNo+1 is added. For example,
                // ChildNoMax 7, eNo 15 and tag number 20 give 23, and with eNo -1 any tag number
                // of 0 or more gives 7.
                cNo = CconfigFileReader.getTagNo(node);
                int eNo = getErrorNoMax(pm, node);
                if (cNo < eNo)
                {
                    retNo += getChildNoMin(node.Parent);
                    return retNo;
                }
                else if (cNo > eNo)
                {
                    retNo += eNo + 1;
                    return retNo;
                }

            }

            // Equal tag number and error limit, or any other sort value, leave the starting value
            // unchanged.
            return retNo;
        }

        /// <summary>
        /// 持つことができるブロックのノード番号の上限を返す
        /// </summary>
        /// <param name="node">探したいブロックのノード</param>
        /// <param name="data">探したいブロックデータ</param>
        /// <returns></returns>
        public static int getChildNoMax(TreeNode node, SproductModule data)
        {
            // Same rules as getChildNoMax(TreeNode), using the supplied record instead of looking
            // up node's model.
            int retNo = data.nChildNoMax;
            int cNo = 0;

            //ネットワークカードの場合
            if (data.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(node) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(node) == 1)
                {
                    retNo += 32;
                }
            }
            //子モジュールが複数存在するタイプのモジュールだったら、
            //親ブロックのノード番号より前の情報をきにしない
            else if (data.nSort == 6)
            {
                if (CconfigFileReader.getTagSlotNo(node.Parent) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(node.Parent) == 1)
                {
                    retNo += 32;
                }
            }
            else if (data.nSort == 5)//子モジュールが複数存在するタイプのモジュールだったら、
            {
                cNo = CconfigFileReader.getTagNo(node);
                int eNo = getErrorNoMax(data, node);
                if (cNo < eNo)
                {
                    retNo += getChildNoMin(node.Parent);
                    return retNo;
                }
                else if (cNo > eNo)
                {
                    retNo += eNo + 1;
                    return retNo;
                }

            }

            return retNo;
        }

        /// <summary>
        /// 持つことができるブロックのノード番号の下限を返す
        /// </summary>
        /// <param name="node">探したいブロックのノード</param>
        /// <returns></returns>
        public static int getChildNoMin(TreeNode node)
        {

            SproductModule pm = searchProductModule(CconfigFileReader.getTagModel(node));
            // The file's ChildNoMin, 0 by default, is the starting value.
            int retNo = pm.nChildNoMin;
            //ネットワークカードの場合
            if (pm.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(node) == 2)
                {
                    retNo += 64;
                }

                if (CconfigFileReader.getTagNo(node) == 1)
                {
                    retNo += 32;
                }
            }
            //子モジュールが複数存在するタイプのモジュールだったら、
            //親ブロックのノード番号を引き継ぐ
            else if (pm.nSort == 5 || pm.nSort == 6)
            {
                // Sort 5 and 6 inherit the parent's child minimum, recursively up the chain.
                retNo = getChildNoMin(node.Parent);
            }
            return retNo;
        }

        /// <summary>
        /// 持つことができるブロックのノード番号の下限を返す
        /// </summary>
        /// <param name="node">探したいブロックのノード</param>
        /// <param name="data">探したいブロックデータ</param>
        /// <returns></returns>
        public static int getChildNoMin(TreeNode node, SproductModule data)
        {

            int retNo = 0;
            // Same rules as getChildNoMin(TreeNode), using the supplied record.
            retNo = data.nChildNoMin;
            //ネットワークカードの場合
            if (data.nType == 4)
            {
                if (CconfigFileReader.getTagSlotNo(node) == 2)
                {
                    retNo += 64;
                }

                if (CconfigFileReader.getTagNo(node) == 1)
                {
                    retNo += 32;
                }
            }
            //子モジュールが複数存在するタイプのモジュールだったら、
            //親ブロックのノード番号を引き継ぐ
            else if (data.nSort == 5 || data.nSort == 6)
            {
                retNo = getChildNoMin(node.Parent);
            }
            return retNo;
        }


        /// <summary>
        /// エラースロットの上限 をとる
        /// </summary>
        /// <param name="pm">探したいブロックデータ</param>
        /// <param name="node">貼り付け先ノード</param>
        /// <returns></returns>
        public static int getErrorNoMax(SproductModule pm, TreeNode node)
        {

            // -1 means no error range and is returned unchanged.
            int retNo = pm.nErrorNoMax;
            TreeNode p_tmp = node;
            Boolean b = false;

            if (retNo == -1)
            {
                return retNo;
            }

            // The search for the first tag-type-4 node starts at node itself, not its parent.
            while (p_tmp != null)
            {
                if (CconfigFileReader.getTagType(p_tmp) == 4)
                {
                    b = true;
                    break;
                }

                p_tmp = p_tmp.Parent;
            }
            // Offsets come from that node: +64 for slot number 2 and +32 for tag number 1, so
            // ErrorNoMax 3 becomes 99 when both apply. Without such an ancestor the file value is
            // returned.
            if (b)
            {
                if (CconfigFileReader.getTagSlotNo(p_tmp) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(p_tmp) == 1)
                {
                    retNo += 32;
                }
            }

            return retNo;
        }


        /// <summary>
        /// エラースロットの下限をとる
        /// </summary>
        /// <param name="pm">探したいブロックデータ</param>
        /// <param name="node">貼り付け先ノード</param>
        /// <returns></returns>
        public static int getErrorNoMin(SproductModule pm, TreeNode node)
        {

            // Mirrors getErrorNoMax for the lower bound, with the same -1 pass-through and the
            // same offsets.
            int retNo = pm.nErrorNoMin;
            TreeNode p_tmp = node;
            Boolean b = false;

            if (retNo == -1)
            {
                return retNo;
            }
            while (p_tmp != null)
            {
                if (CconfigFileReader.getTagType(p_tmp) == 4)
                {
                    b = true;
                    break;
                }

                p_tmp = p_tmp.Parent;
            }
            if (b)
            {

                if (CconfigFileReader.getTagSlotNo(p_tmp) == 2)
                {
                    retNo += 64;
                }
                if (CconfigFileReader.getTagNo(p_tmp) == 1)
                {
                    retNo += 32;
                }
            }
            return retNo;
        }

        /// <summary>
        /// コンボボックスのインデックスを検索する
        /// </summary>
        /// <param name="pProductModule">対象モジュール</param>
        /// <param name="PageID">ページインデックス</param>
        /// <param name="DataID">アイテムインデックス</param>
        /// <param name="Value">選択項目の値</param>
        /// <returns>見つかったインデックス</returns>
        public static String getItemIndex(SproductModule pProductModule, int PageID, int DataID, String Value)
        {
            // PageID and DataID are used as array positions. A value not among the choices gives
            // "-1", and a null aSelectItem makes Array.IndexOf throw ArgumentNullException.
            return Array.IndexOf(pProductModule.property.aTabList[PageID].aConfList[DataID].aSelectItem, Value)
                        .ToString();
        }

        #endregion

        #region プライベート

        /// <summary>
        /// 機能情報名称をRenameする
        /// </summary>
        /// <param name="szTarget"></param>
        /// <returns></returns>
        private String renameCodeName(String szTarget)
        {
            //機能情報、製番5桁が割り当てられていない場合
            if (szTarget == Resources.NotUsed)
            {
                // The NotUsed resource is returned unchanged.
                return szTarget;
            }

            // The last character is always removed, so an empty string throws
            // ArgumentOutOfRangeException.
            szTarget = szTarget.Remove(szTarget.Length - 1);
            int index0 = szTarget.IndexOf("(");
            int index1 = szTarget.IndexOf(")");
            if (index0 != -1 && index1 != -1)
            {
                // The span from the first "(" through the first ")" is removed: "Port(&P):"
                // becomes "Port(&P)" and then "Port". If the first ")" comes before the first "(",
                // length is negative and Remove throws.
                int length = index1 - index0 + 1;
                szTarget = szTarget.Remove(index0, length);
            }

            index0 = szTarget.IndexOf("&");
            if (index0 != -1)
            {
                // Only the first "&" is removed, so "Save &As:" becomes "Save As".
                szTarget = szTarget.Remove(index0, 1);
            }

            return szTarget;
        }

        /// <summary>
        /// モジュールが挿入するスロット幅を超えているか否かをチェックする
        /// </summary>
        /// <param name="stPm"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool isOverSlotWidth(SproductModule stPm, TreeNode node)
        {
            // Returns true only when the children's possession sum exceeds stPm.nSlotWidth; equal
            // counts as not over. For example, width 4 with possessions 2, 2 and 1 gives 5, which
            // is true.
            if (node.Nodes.Count == 0)
            {
                return false;
            }
            SproductModule subStPm = new SproductModule();//取得中モジュール情報を格納(辺数を減らすため)
            int ppos = 0;
            foreach (TreeNode subNode in node.Nodes)
            {
                // A child whose model is not in the table contributes the default Possession of 0.
                subStPm = searchProductModule(CconfigFileReader.getTagModel(subNode));

                ppos += subStPm.nPossession;

            }
            if (ppos > stPm.nSlotWidth)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 設置出来るモジュールカテゴリーを探し型式のリストを提供する
        /// </summary>
        /// <param name="szModel">調査したいモジュールの型式</param>
        /// <returns>設置できるモジュールの型式リスト</returns>
        public static SproductModule[] getConectCategoryModel(String szModel)
        {
            SproductModule stPm = searchProductModule(szModel);//検索対象モジュール
            ArrayList subMo = new ArrayList();//戻り先配列
            // null, not an empty array, means the module has no Conect list or was not found;
            // callers check for null before iterating.
            if (stPm.aConect == null)
            {
                return null;
            }
            foreach (String szConect in stPm.aConect)
            {
                // Results follow the order of Conect, then file order. Modules with
                // ModuleCategoryUsed 1 are left out.
                foreach (SproductModule stPm2 in aProductModule)
                {
                    if (szConect == stPm2.szModuleCategory && stPm2.nModuleCategoryUsed != 1)
                    {
                        subMo.Add(stPm2);
                    }
                }
            }

            SproductModule[] retMo = (SproductModule[])subMo.ToArray(typeof(SproductModule));

            return retMo;
        }

        /// <summary>
        /// 置き換え可能なモジュールカテゴリーを探し型式のリストを提供する
        /// </summary>
        /// <param name="moduleData">調査したいモジュールの情報</param>
        /// <returns>置き換え可能なモジュールの型式リスト</returns>
        public static SproductModule[] getReplaceCategoryModel(SproductModule moduleData)
        {
            ArrayList subMo = new ArrayList();//戻り先配列
            // Same expansion as getConectCategoryModel, applied to the supplied record's Replace
            // list; null means there is none.
            if (moduleData.aReplace == null)
            {
                return null;
            }
            foreach (String szConect in moduleData.aReplace)
            {
                foreach (SproductModule stPm2 in aProductModule)
                {
                    if (szConect == stPm2.szModuleCategory && stPm2.nModuleCategoryUsed != 1)
                    {
                        subMo.Add(stPm2);
                    }
                }
            }

            SproductModule[] retMo = (SproductModule[])subMo.ToArray(typeof(SproductModule));
            return retMo;
        }

        /// <summary>
        /// RIOのワードサイズを送受信データ定義の合計として返す
        /// </summary>
        /// <param name="node">判断するノード</param>
        /// <returns>RIOワードサイズ</returns>
        public int getIOWordSize(TreeNode node)
        {
            int ret = 0;
            int pageNo, dataNo;
            // Word size is input plus output. Each side comes from the node's configured property
            // item when the file gave a page for it, and from the fixed ipuData counts otherwise.
            Smodule stM = CconfigFileReader.getTagProperty(node);
            SproductModule stPm = searchProductModule(CconfigFileReader.getTagModel(node));

            //ページと番号情報取得
            if (stPm.wordInput.nPageConf != -1)
            {
                // Page and data IDs from the file are turned into array positions by
                // CconfigFileReader before indexing. The configured text must be an integer, or
                // int.Parse throws.
                pageNo = cfr.getPageIDtoArrayID(stPm.wordInput.nPageConf, stM.aTabList);
                dataNo = cfr.getIDtoArrayID(stPm.wordInput.nDataConf, stM.aTabList[pageNo].aConfList);
                ret +=
                    int.Parse(
                    stM.aTabList[pageNo].aConfList[dataNo].szData);
            }
            else
            {
                // For example, no WordInput with nInputWordLength 4, plus a WordOutput item
                // holding "8", gives 12.
                ret += stPm.ipuData.nInputWordLength;
            }

            //ページと番号情報取得
            if (stPm.wordOutput.nPageConf != -1)
            {
                pageNo = cfr.getPageIDtoArrayID(stPm.wordOutput.nPageConf, stM.aTabList);
                dataNo = cfr.getIDtoArrayID(stPm.wordOutput.nDataConf, stM.aTabList[pageNo].aConfList);
                ret +=
                    int.Parse(
                    stM.aTabList[pageNo].aConfList[dataNo].szData);
            }
            else
            {
                ret += stPm.ipuData.nOutputWordLength;
            }

            return ret;
        }

        /// <summary>
        /// RIOの余っているワード数を返す
        /// </summary>
        /// <param name="node">RIOのノード</param>
        /// <param name="stPm">RIOのノードのモジュール情報</param>
        /// <returns>余っているワード数</returns>
        public int getEmptyRIOWordSize(TreeNode node, SproductModule stPm)
        {
            // Only sort 11 modules have a free-word count; anything else returns -1.
            if (stPm.nSort == 11)
            {
                int myNo = CconfigFileReader.getTagNo(node);
                int maxNo = getChildNoMax(node);
                int minNo = 0;
                if (node.Nodes.Count != 0)
                {
                    // The next free number is the last child's tag number plus its word size, or
                    // node's own tag number when it has no children.
                    minNo = CconfigFileReader.getTagNo(node.Nodes[node.Nodes.Count - 1])
                            + getIOWordSize(node.Nodes[node.Nodes.Count - 1]);
                }
                else
                {
                    minNo = CconfigFileReader.getTagNo(node);
                }

                ArrayList tmpList = CconfigFileReader.getArrayFullNo(node.Parent);
                Dictionary<int, int> onNodesList = new Dictionary<int, int>();
                foreach (int num in tmpList)
                {
                    // The dictionary collapses duplicate numbers reported for the parent.
                    onNodesList[num] = num;
                }

                {
                    int[] array = new int[onNodesList.Values.Count];
                    onNodesList.Values.CopyTo(array, 0);
                    onNodesList.Clear();

                    foreach (int tmpNum in array)
                    {
                        // rio-rで行きのノードタグ番号＋１で割り込みされる場合に対応
                        if (((int)minNo - 1) < tmpNum && myNo != tmpNum)
                        {
                            maxNo = tmpNum;
                            break;
                        }
                    }
                    // If no number qualifies, the limit stays at getChildNoMax(node).
                    return maxNo - minNo;
                }
            }
            return -1;
        }


        /// <summary>
        /// モデル300番台のものは木に同時に存在できる数は1つであるのでその処理
        /// </summary>
        /// <param name="szTargetModel"></param>
        /// <returns></returns>
        public Boolean canInsert(String szTargetModel)
        {
            //COSMOS-Rの場合、IPU2が二つ出来るのを防ぐため
            if (Program.AppSetting.ExecuteMode == 3)
            {
                //挿入しようとしているノードがIPU2の場合
                if (szTargetModel == "SLOT1" || szTargetModel == "SLOT2")
                {
                    //挿入しようとしているノードにIPU2DirectTypeが実装されていた場合不可とする
                    if (checkIPU2InDirectIPU2())
                    {
                        // Only with ExecuteMode 3 and a target model of exactly "SLOT1" or "SLOT2"
                        // can the insert be refused. Program.AppSetting has to be non-null here.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// IPU2 Direct Mode型のIPUが存在した場合これ以上実装することはできない
        /// </summary>
        /// <returns></returns>
        private bool checkIPU2InDirectIPU2()
        {
            // Only the top-level nodes of the main form's tree are scanned. For each one with tag
            // type 36, searchTreeNode(item, 7) returning a node counts as a match.
            foreach (TreeNode item in Form1.m_myForm.treeView.Nodes)
            {
                if (CconfigFileReader.getTagType(item) == 36)
                {
                    if (cfr.searchTreeNode(item, 7) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
