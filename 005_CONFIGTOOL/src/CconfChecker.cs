/*
 * Sets up the shared part of the checker: constants for tag names and message prefixes, reader
 * objects and error lists held in static fields, a record type for one detected error, and a table
 * that maps error IDs to message text from the project resources. SerrorData carries a byte ID of
 * the same type as the keys of htErrorMessage, so its byID can be used directly to find its
 * message. The message table starts empty for each instance and is filled only by setHash, so a
 * lookup before that call finds nothing. Because the readers and ArrayLists are static, whatever
 * one instance puts in them is seen by every other instance.
 */
using System.Windows.Forms;
using System.Collections;
using System.Resources;

namespace CONFIGTOOL
{
    public partial class CconfChecker
    {
        // <summary>
        // 共通
        // </summary>

        #region 定数宣言（共通）

        // <summary>
        // タグ名
        // </summary>
        private const string TAG_ERRORMSG = "ErrorMsg";        // エラーメッセージファイルのタグ(大項目)
        private const string TAG_MSG = "Msg";                  // エラーメッセージファイルのタグ(小項目)

        // <summary>
        // 文字列描画関係
        // </summary>
        private const string MSG_ERROR001 = "Error:";
        private const string MSG_ERROR081 = "エラー：";

        #endregion
        #region クラス変数（共通）

        // <summary>
        // ファイルリーダ（フォルダ構成：セットアップ / モデル設定）
        // </summary>
        static CfileReader fr = new CfileReader();

        // <summary>
        // プロダクト情報ファイルリーダー
        // </summary>
        static CproductInfoFileReader pfr = new CproductInfoFileReader();

        //*****************************
        // <summary>
        // configファイルリーダー(SPIMCM用)
        // </summary>
        static CconfigFileReader cfr = new CconfigFileReader();
        //*****************************

        // <summary>
        // エラー情報リスト
        // </summary>
        private static ArrayList array = new ArrayList();

        // <summary>
        // IOM番号リスト
        // </summary>
        private static ArrayList aNo = new ArrayList();
        /// <summary>
        /// Both lists are static and untyped, so entries persist across instances and readers must
        /// cast what they take out.
        /// </summary>
        private static ArrayList aIOMno = new ArrayList();

        #endregion
        #region 構造体宣言

        // <summary>
        // error情報
        // </summary>
        public struct SerrorData
        {
            /// <summary>
            /// Kept as a byte because the Hashtable keys are boxed bytes; a boxed int with the same
            /// value would not match, so lookups must cast to byte first.
            /// </summary>
            public byte byID;                                    // error ID
            public string szErrorModel;                          // errorを起こしたモデル名
            public string szErrorMessage;                        // errorメッセージ
            /// <summary>
            /// TreeNode is a reference type, so copying this struct copies the reference and every
            /// copy points at the same node.
            /// </summary>
            public TreeNode ErrorNode;                           // error node
            public int nErrorTabNo;                              // errorのあるページ
            public int nErrorItemID;                             // errorの起こった信号ID
            public int nErrorRow;                                // errorの起こった信号の行番号
            public int nErrorColumn;                             // errorの起こった信号の列番号
            /// <summary>
            /// The array is a reference too: copies of the struct share one row list, and a
            /// default-constructed struct leaves it null.
            /// </summary>
            public int[] aErrorRowList;                          // errorの起こった信号の行番号リスト
        }

        #endregion
        #region メソッド宣言（共通）

        //
        //メッセージハッシュ作成、格納
        //
        private Hashtable htErrorMessage = new Hashtable();
        /// <summary>
        /// Fills the instance table with 39 entries keyed by error ID. Hashtable.Add throws
        /// ArgumentException on a key that is already present, so a second call on the same
        /// instance fails at the first entry, ID 0.
        /// </summary>
        public void setHash()
        {
            // The IDs run without a gap from 0 through 34, each paired with the resource of the
            // same number.
            htErrorMessage.Add((byte)00, CONFIGTOOL.Properties.Resources.ErrorMessage_00);
            htErrorMessage.Add((byte)01, CONFIGTOOL.Properties.Resources.ErrorMessage_01);
            htErrorMessage.Add((byte)02, CONFIGTOOL.Properties.Resources.ErrorMessage_02);
            htErrorMessage.Add((byte)03, CONFIGTOOL.Properties.Resources.ErrorMessage_03);
            htErrorMessage.Add((byte)04, CONFIGTOOL.Properties.Resources.ErrorMessage_04);
            htErrorMessage.Add((byte)05, CONFIGTOOL.Properties.Resources.ErrorMessage_05);
            htErrorMessage.Add((byte)06, CONFIGTOOL.Properties.Resources.ErrorMessage_06);
            htErrorMessage.Add((byte)07, CONFIGTOOL.Properties.Resources.ErrorMessage_07);
            htErrorMessage.Add((byte)08, CONFIGTOOL.Properties.Resources.ErrorMessage_08);
            htErrorMessage.Add((byte)09, CONFIGTOOL.Properties.Resources.ErrorMessage_09);
            htErrorMessage.Add((byte)10, CONFIGTOOL.Properties.Resources.ErrorMessage_10);
            htErrorMessage.Add((byte)11, CONFIGTOOL.Properties.Resources.ErrorMessage_11);
            htErrorMessage.Add((byte)12, CONFIGTOOL.Properties.Resources.ErrorMessage_12);
            htErrorMessage.Add((byte)13, CONFIGTOOL.Properties.Resources.ErrorMessage_13);
            htErrorMessage.Add((byte)14, CONFIGTOOL.Properties.Resources.ErrorMessage_14);
            htErrorMessage.Add((byte)15, CONFIGTOOL.Properties.Resources.ErrorMessage_15);
            htErrorMessage.Add((byte)16, CONFIGTOOL.Properties.Resources.ErrorMessage_16);
            htErrorMessage.Add((byte)17, CONFIGTOOL.Properties.Resources.ErrorMessage_17);
            htErrorMessage.Add((byte)18, CONFIGTOOL.Properties.Resources.ErrorMessage_18);
            htErrorMessage.Add((byte)19, CONFIGTOOL.Properties.Resources.ErrorMessage_19);
            htErrorMessage.Add((byte)20, CONFIGTOOL.Properties.Resources.ErrorMessage_20);
            htErrorMessage.Add((byte)21, CONFIGTOOL.Properties.Resources.ErrorMessage_21);
            htErrorMessage.Add((byte)22, CONFIGTOOL.Properties.Resources.ErrorMessage_22);
            htErrorMessage.Add((byte)23, CONFIGTOOL.Properties.Resources.ErrorMessage_23);
            htErrorMessage.Add((byte)24, CONFIGTOOL.Properties.Resources.ErrorMessage_24);
            htErrorMessage.Add((byte)25, CONFIGTOOL.Properties.Resources.ErrorMessage_25);
            htErrorMessage.Add((byte)26, CONFIGTOOL.Properties.Resources.ErrorMessage_26);
            htErrorMessage.Add((byte)27, CONFIGTOOL.Properties.Resources.ErrorMessage_27);
            htErrorMessage.Add((byte)28, CONFIGTOOL.Properties.Resources.ErrorMessage_28);
            htErrorMessage.Add((byte)29, CONFIGTOOL.Properties.Resources.ErrorMessage_29);
            htErrorMessage.Add((byte)30, CONFIGTOOL.Properties.Resources.ErrorMessage_30);
            htErrorMessage.Add((byte)31, CONFIGTOOL.Properties.Resources.ErrorMessage_31);
            htErrorMessage.Add((byte)32, CONFIGTOOL.Properties.Resources.ErrorMessage_32);
            htErrorMessage.Add((byte)33, CONFIGTOOL.Properties.Resources.ErrorMessage_33);
            htErrorMessage.Add((byte)34, CONFIGTOOL.Properties.Resources.ErrorMessage_34);
            // IDs 35 through 70 get no entry; the Hashtable indexer returns null for a missing
            // key, so a lookup of, say, (byte)50 yields null instead of text.
            htErrorMessage.Add((byte)71, CONFIGTOOL.Properties.Resources.ErrorMessage_71);
            htErrorMessage.Add((byte)72, CONFIGTOOL.Properties.Resources.ErrorMessage_72);
            htErrorMessage.Add((byte)73, CONFIGTOOL.Properties.Resources.ErrorMessage_73);
            // 128 is the largest key here and still fits in a byte, whose range ends at 255; the
            // cast is therefore exact.
            htErrorMessage.Add((byte)128, CONFIGTOOL.Properties.Resources.ErrorMessage_128);
        }
        #endregion
    }
}
