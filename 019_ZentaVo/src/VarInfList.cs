/*
 * Builds and maintains the variable list for one code/data instance pair, then turns it into text
 * for storage and for users. The static strings must first be supplied through Initialize, because
 * every message box here reads them. MakeList1 reads the SCI map file for the code instance and
 * adds one VarInf per kept record. MakeList2 then reads the SDI map file for the data instance and
 * fills in addresses and CPU numbers by matching records against those entries, so it must run
 * after MakeList1. ExpandStructsAndArrays replaces each struct or array entry with one entry per
 * member, computed from the parent's address, so it depends on the addresses MakeList2 set. The
 * list can be written to the nine-line-header system CSV and read back with FromCSVLines, or
 * formatted as user CSV lines.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SxLib;

namespace ZentaVo {
    /// <summary>
    /// コード/データインスタンスごとに存在する変数リスト
    /// </summary>
    public class VarInfList {

        #region 定数

        // ローカライズ用文字列取得に使用
        private const int c_iNumOfStrings = 6;

        // データ定義番号 1024 以上は構造体または配列を指定している
        private const int c_iDDNForStructAndArray         = 1024;

        // FB 変数の Attribute
        private const int c_iAttrFB = 2;

        #endregion

        #region 定義済みリソース文字列

        /// <summary>
        /// Caption for every message box shown by this class; it stays null until Initialize
        /// succeeds.
        /// </summary>
        private static string r_strMsgCaption;

        /// <summary>
        /// 「はい」
        /// </summary>
        private static string r_strYES;

        /// <summary>
        /// 「いいえ」
        /// </summary>
        private static string r_strNO;

        /// <summary>
        /// エラーメッセージ：コンパイル結果リソース不在
        /// </summary>
        private static string r_strErrNoCompiledRes;

        /// <summary>
        /// 存在しない変数名が指定されていたときの通知メッセージ
        /// </summary>
        private static string r_strErrNoSuchVariable;

        /// <summary>
        /// 存在しないデータ定数番号が指定されていたときの通知メッセージ
        /// </summary>
        private static string r_strErrNoSuchDataDefNo;

        #endregion

        #region 変数定義

        /// <summary>
        /// このコードインスタンスに存在する変数リスト 
        /// </summary>
        private ArrayList m_List;

        /// <summary>
        /// コードインスタンス
        /// </summary>
        private string m_strCodeInstance;

        /// <summary>
        /// データ インスタンス
        /// </summary>
        private string m_strDataInstance;

        /// <summary>
        /// 絶対パスのインスタンス名
        /// </summary>
        private string m_strAbsInstanceName;

        /// <summary>
        /// 機能－ブロック名
        /// </summary>
        private string m_strFBName;

        /// <summary>
        /// 機能－ブロックのコメント
        /// </summary>
        private string m_strComment;

        /// <summary>
        /// 操作パネル形式
        /// </summary>
        private string m_strPanelType;

        /// <summary>
        /// このコードインスタンスが、リストに現れる可能性がある場合は true
        /// </summary>
        private bool m_bVisible;

        /// <summary>
        /// 構造体／配列変数を含んでいる場合は true
        /// </summary>
        private bool m_bStructsOrArrays;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VarInfList() {
            // Leaves AbsInstanceName, FBName, Comment and PanelType null until they are set
            // through their properties or by FromCSVLines.
            m_strCodeInstance = "";
            m_strDataInstance = "";
            m_List = new ArrayList();
            m_bVisible = true;
            m_bStructsOrArrays = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strCodeInstance">コードインスタンス</param>
        public VarInfList(string strCodeInstance, string strDataInstance) {
            // The two instance strings are appended to the map file names by MakeList1 (code
            // instance) and MakeList2 (data instance).
            m_strCodeInstance = strCodeInstance;
            m_strDataInstance = strDataInstance;
            m_List = new ArrayList();
            m_bVisible = true;
            m_bStructsOrArrays = false;
        }

        /// <summary>
        /// ローカライズ用文字列の受領
        /// </summary>
        /// <param name="iCount">文字列の数</param>
        /// <param name="strList">文字列</param>
        public static bool Initialize ( int iCount, params string[] strList ) {

            // Returns false and changes none of the six strings unless exactly six are announced.
            bool bRes = false;

            // The count is passed separately from the array, so a call announcing 6 must also pass
            // at least six strings, or indexing throws IndexOutOfRangeException.
            if ( iCount == c_iNumOfStrings ) {
                r_strMsgCaption                = strList[0];         
                r_strYES                       = strList[1];
                r_strNO                        = strList[2];
                r_strErrNoCompiledRes          = strList[3];
                r_strErrNoSuchVariable         = strList[4];
                r_strErrNoSuchDataDefNo        = strList[5];
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// コードインスタンス
        /// </summary>
        public string CodeInstance {
            get { return m_strCodeInstance; }
        }

        /// <summary>
        /// データインスタンス
        /// </summary>
        public string DataInstance {
            get { return m_strDataInstance; }
        }

        /// <summary>
        /// 絶対パスのインスタンス名
        /// </summary>
        public string AbsInstanceName {
            // SDIList looks entries up by this value, either matching it whole or matching only
            // the text after its last '.'.
            get { return m_strAbsInstanceName; }
            set { m_strAbsInstanceName = value; }
        }

        /// <summary>
        /// 機能－ブロック名
        /// </summary>
        public string FBName {
            get { return m_strFBName; }
            set { m_strFBName = value; }
        }

        /// <summary>
        /// 機能－ブロックのコメント
        /// </summary>
        public string Comment {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        /// <summary>
        /// 操作パネル形式
        /// </summary>
        public string PanelType {
            get { return m_strPanelType; }
            set { m_strPanelType = value; }
        }

        /// <summary>
        /// 変数の数
        /// </summary>
        public int Count {
            // Counts the current entries, so after ExpandStructsAndArrays it is the number of
            // members, not of declared variables.
            get { return m_List.Count; }
        }

        /// <summary>
        /// このコードインスタンスが、リストに現れる可能性がある場合は true
        /// </summary>
        public bool Visible {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        /// <summary>
        /// 構造体／配列変数が含まれているかどうか
        /// </summary>
        public bool StructsOrArrays {
            // Set only by MakeList1. Neither ExpandStructsAndArrays nor FromCSVLines clears or
            // sets it.
            get { return m_bStructsOrArrays; }
        }

        /// <summary>
        /// 変数リストの生成（１）
        ///  SCxxxxxx.MAP
        /// </summary>
        /// <param name="strPathD3W">プロジェクトパス</param>
        /// <param name="iNumOfVars">変数の個数（同時に設定される）</param>
        /// <returns>失敗したら false</returns>
        public unsafe bool MakeList1(string strPathD3W, ref int iNumOfVars) {
            // Layout: three 16-bit header words are skipped, then a 16-bit record count and 32
            // skipped bytes. Each record is 46 bytes: int32 offset, three int16 values, a 32-byte
            // label, and two int16 values.
            bool bRes = true;

            // The path is joined by plain concatenation, so it must end with a separator. For
            // example, "proj\" with code instance "0001" gives "proj\SCI0001.MAP".
            string strSCxxxxxx = strPathD3W + "SCI" + m_strCodeInstance + ".MAP";
            FileInfo finfo = new FileInfo(strSCxxxxxx);
            if ( !finfo.Exists ) {
                MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return(false);
            }

            // FileShare.ReadWrite lets the file open while another process still has it open for
            // writing. The encoding only affects character reads, and only integers and bytes are
            // read here.
            BinaryReader brd = new BinaryReader( File.Open( strSCxxxxxx, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ), System.Text.Encoding.Default );
            try {
                int      iRelOffset  = 0;   // 機能－ブロック先頭からのアドレス
                int      iAttribute  = 0;   // Attribute
                int      iBlockType  = 0;   // ブロック形式
                int      iDataDefNo  = 0;   // データ定数の型番号

                byte     byMemType      = 0;
                byte     byDataType     = 0;

                brd.ReadInt16();
                brd.ReadInt16();
                brd.ReadInt16();

                // The count is signed 16-bit, so a zero or negative value means the loop does
                // nothing.
                int iNoOfCodeLine = brd.ReadInt16();

                // Unlike the SDI file, the SCI header has 32 more bytes before the first record.
                brd.ReadBytes(32);

                for ( int i=0; i<iNoOfCodeLine; i++ ) {
                    iRelOffset = brd.ReadInt32();

                    iAttribute  = brd.ReadInt16();
                    // Memory type and data type are stored as 16-bit values, but only their low
                    // byte is kept.
                    byMemType   = (byte)brd.ReadInt16();
                    byDataType  = (byte)brd.ReadInt16();

                    // The label is a fixed 32-byte, zero-padded field, read in full so the next
                    // record starts at the right position.
                    sbyte[] sybLabel = new sbyte[32];
                    for ( int j=0; j<32; j++ ) {
                        sybLabel[j] = brd.ReadSByte();
                    }

                    iDataDefNo  = brd.ReadInt16();
                    iBlockType  = brd.ReadInt16();

                    // Records with attribute 2 are dropped, but only after all their fields are
                    // read, so the stream stays aligned.
                    if ( c_iAttrFB != iAttribute ) {
                        string strLabel;
                        // The string is taken from the bytes before the first zero byte, decoded
                        // with the system's default ANSI code page.
                        fixed ( sbyte* pt = &sybLabel[0] ) {
                            strLabel = new string(pt);
                        }
                        // Any label containing '@' is left out of the list and is not counted.
                        if ( -1 == strLabel.IndexOf('@') ) {
                            VarInf var = new VarInf();
                            var.RelOffset           = iRelOffset;
                            var.Attribute           = iAttribute;
                            var.Name                = strLabel;
                            var.DataDefNo           = iDataDefNo;
                            var.BlockType           = iBlockType;
                            var.ICode.m_byMemType   = byMemType;
                            var.ICode.m_byDataType  = byDataType;

                            m_List.Add(var);

                            // One such variable is enough to mark the whole list as needing
                            // ExpandStructsAndArrays.
                            if ( var.DataDefNo >= c_iDDNForStructAndArray ) {
                                m_bStructsOrArrays = true;
                            }

                            // Incremented, never reset, so the caller's starting value carries
                            // over. For example, starting at 5 with 3 kept records gives 8.
                            iNumOfVars++;
                        }
                    }
                }
            }
            catch ( Exception ex ) {
                // Any read error, such as a truncated file throwing EndOfStreamException, shows
                // the code EX0501 and returns false. Entries added before the error stay in m_List
                // and in the count.
                MessageBox.Show(ex.Message + " (EX0501)", r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRes = false;
            }
            finally {
                // Closing the reader also closes the underlying file stream, on both success and
                // failure.
                brd.Close();
            }

            return bRes;
        }

        /// <summary>
        /// 変数リストの生成（２）
        ///  SDxxxxxx.MAP
        /// </summary>
        /// <param name="strPathD3W">プロジェクトパス</param>
        /// <returns>失敗したら false</returns>
        public bool MakeList2(string strPathD3W, byte byCPUNo) {
            // Record layout: int32 offset, int16 attribute, one byte memory type and one byte data
            // type. Every record except those with memory type 11 carries six more bytes: three
            // address bytes, a bit number and an int16 type.
            bool bRes = true;

            // Named like the SCI file, but with the prefix "SDI" and the data instance.
            string strSDxxxxxx = strPathD3W + "SDI" + m_strDataInstance + ".MAP";
            FileInfo finfo = new FileInfo(strSDxxxxxx);
            if ( !finfo.Exists ) {
                MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return(false);
            }

            BinaryReader brd = new BinaryReader( File.Open( strSDxxxxxx, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ), System.Text.Encoding.Default );
            try {
                int iBitNo = 0;
                byte byMemType = 0;     //memory type
                byte byDataType = 0;     //data type
                int iTyp = 0;

                brd.ReadInt16();
                brd.ReadInt16();
                brd.ReadInt16();

                int iNoOfCodeLine = brd.ReadInt16();


                // There is no 32-byte skip here, because the records follow the 16-bit count
                // directly.
                for ( int i=0; i<iNoOfCodeLine; i++ ) {
                    int iRelOffset        = brd.ReadInt32();
                    int iAttribute        = brd.ReadInt16();
                    byMemType   = brd.ReadByte();
                    byDataType  = brd.ReadByte();

                    // Memory type 11 records are only 8 bytes long, so nothing more is read for
                    // them.
                    if ( 11 != byMemType ) {
                        // Can only match entries created by MakeList1, so an empty list sends
                        // every record to the skip branch.
                        VarInf var = GetItemByRelOffset(iRelOffset, iAttribute, byMemType, byDataType);
                        if ( var != null ) {
                            // The SDI file's memory and data types overwrite the values read from
                            // the SCI file.
                            var.ICode.m_byMemType    = byMemType;
                            var.ICode.m_byDataType   = byDataType;
                            var.ICode.m_byAddrL      = brd.ReadByte();
                            var.ICode.m_byAddrM      = brd.ReadByte();
                            var.ICode.m_byAddrH      = brd.ReadByte();
                            var.ICode.m_byBitNo      = brd.ReadByte();
                            // For memory type 14, the upper nibble of the high address byte holds
                            // the CPU number. For example, 0x35 gives CPU 3 and high byte 0x05.
                            if ( 14 == var.ICode.m_byMemType ) {
                                var.ICode.m_byCpu        = (byte)(( var.ICode.m_byAddrH & 0xf0 ) >> 4);
                                var.ICode.m_byAddrH      = (byte)(var.ICode.m_byAddrH & 0x0f);
                            }
                            else {
                                // For any other memory type, every matched variable gets the CPU
                                // number the caller passed in.
                                var.ICode.m_byCpu        = byCPUNo;
                            }
                            // Always read for a matched record, even when it doesn't become a
                            // string, so the six trailing bytes are consumed.
                            iTyp = brd.ReadInt16();

                            // 文字列型変数であるかどうかを検査する。文字列変数であればフラグを立てる
                            if ( 65 == iTyp            // CPU メモリ区分が数値レジスタ
                              && 9 == var.ICode.m_byDataType // データ型がバイト文字列
                              && var.DataDefNo < c_iDDNForStructAndArray ) {

                                var.IsString = true;
                            }
                        }

                        else {            //dummy data
                            // An unmatched record's six trailing bytes are skipped, so the next
                            // record is read from the right position.
                            brd.ReadBytes(6);
                        }
                    }
                }
            }
            catch ( Exception ex ) {
                // Errors show the code EX0502 and return false. Variables updated before the
                // failure keep their new address data.
                MessageBox.Show(ex.Message + " (EX0502)", r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRes = false;
            }
            finally {
                brd.Close();
            }

            return bRes;
        }

        /// <summary>
        /// 構造体または配列をメンバ単位で展開する
        /// </summary>
        /// <param name="htTypLst">ハッシュテーブル</param>
        public void ExpandStructsAndArrays(Hashtable htTypLst) {

            // Holds each member entry created during expansion.
            VarInf varPrev = null;

            // The list is edited while it is walked, so i is moved by hand after each insert and
            // removal, as the steps below show.
            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];

                if ( var.DataDefNo >= c_iDDNForStructAndArray ) {
                    // The table must hold a StructMemberList for every data definition number of
                    // 1024 or more found in the list, keyed by that number as a boxed int.
                    StructMemberList memList = (StructMemberList)htTypLst[var.DataDefNo];

                    // Each member becomes its own entry, inserted before the parent, so members
                    // keep their declared order.
                    for ( int j=0; j<memList.Count; j++ ) {
                        StructMember member1 = (StructMember)memList[j];

                        // ネストしている場合
                        if ( member1.DataDefNo >= c_iDDNForStructAndArray ) {
                            // Expansion goes only two levels deep: members of memList2 are added
                            // as they are, with no further lookup.
                            StructMemberList memList2 = (StructMemberList)htTypLst[member1.DataDefNo];

                            for ( int k=0; k<memList2.Count; k++ ) {
                                StructMember member2 = (StructMember)memList2[k];
                                
                                varPrev = new VarInf();

                                // Names are joined with no separator added, so any separator must
                                // already be in the member names.
                                varPrev.Name              = var.Name + member1.Name + member2.Name;
                                varPrev.BlockType         = var.BlockType;
                                varPrev.ICode.m_byCpu  = var.ICode.m_byCpu;
                                varPrev.ICode.m_byMemType = var.ICode.m_byMemType;
                                // The member's data definition number, cut down to a byte, becomes
                                // the entry's data type.
                                varPrev.ICode.m_byDataType= (byte)member2.DataDefNo;

                                // The address is the parent's flat address plus both offsets. For
                                // example, flat address 100, parent offset 8 and child offset 2
                                // give 110, which FromFlatAddr splits back into the three address
                                // bytes.
                                int iAdr = var.ICode.GetFlatAddr();
                                iAdr += member1.Offset  // 親構造体のオフセット
                                     +  member2.Offset; // 子構造体のオフセット 
                                varPrev.ICode.FromFlatAddr(iAdr);

                                varPrev.ICode.m_byBitNo   = (byte)member2.BitNo;

                                // RelOffset, Attribute, DataDefNo, Comment and IsString are not
                                // copied from the parent, so GetItemByRelOffset and
                                // GetItemByDataDefNo won't match these entries the way they
                                // matched the parent.
                                m_List.Insert(i, varPrev);
                                // The insert pushes the parent to i+1, and this step moves i back
                                // onto it. For example, a parent at 3 with two members ends with
                                // the members at 3 and 4, the parent at 5, and i = 5.
                                i++;
                            }
                        }
                        else {
                            varPrev = new VarInf();

                            varPrev.Name              = var.Name + member1.Name;
                            varPrev.BlockType         = var.BlockType;
                            varPrev.ICode.m_byCpu  = var.ICode.m_byCpu;
                            varPrev.ICode.m_byMemType = var.ICode.m_byMemType;
                            varPrev.ICode.m_byDataType= (byte)member1.DataDefNo;

                            int iAdr = var.ICode.GetFlatAddr();
                            iAdr += member1.Offset;
                            varPrev.ICode.FromFlatAddr(iAdr);

                            varPrev.ICode.m_byBitNo   = (byte)member1.BitNo;

                            m_List.Insert(i, varPrev);
                            i++;
                        }
                    }

                    // The parent is then removed at i, and i-- makes the loop's i++ land on the
                    // entry that followed it. Continuing the example, i becomes 4 and the next
                    // pass checks index 5.
                    m_List.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// リストから相対番地を指定して、ジェネリックインスタンスを取得する
        /// </summary>
        /// <param name="iRelOffset">記号の相対番地</param>
        /// <param name="iAttribute">Attribute</param>
        /// <param name="byMemType">MemoryType</param>
        /// <param name="byDataType">DataType</param>
        /// <returns>指定の記号名を表すインスタンス</returns>
        private VarInf GetItemByRelOffset(int iRelOffset, int iAttribute, byte byMemType, byte byDataType) {
            // Returns the first entry matching both offset and attribute. For attribute 0, several
            // variables can share an offset, so the data type must match too.
            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];

                if ( var.RelOffset == iRelOffset 
                  && var.Attribute == iAttribute ) {

                    if ( 0 == iAttribute ) {
                        if ( var.ICode.m_byDataType == byDataType ) return var;
                    }
                    else {
                        return var;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// インデックス指定で、ジェネリックインスタンスを取得する
        /// </summary>
        /// <param name="iIndex">インデックス</param>
        /// <returns>変数インスタンスの参照</returns>
        public VarInf GetItem(int iIndex) {
            // Zero-based, unlike the one-based index that MakeUserCSVLineCore uses.
            return (VarInf)m_List[iIndex];
        }

        /// <summary>
        /// リストからパラメータ名で、ジェネリックインスタンスを取得する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <returns>パラメータ名で指定したジェネリックインスタンス</returns>
        public VarInf GetItemByParamName(string strParamName) {
            return GetItemByParamName(strParamName, false);
        }

        /// <summary>
        /// リストからパラメータ名で、ジェネリックインスタンスを取得する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="bSilent">エラーメッセージ表示抑制フラグ</param>
        /// <returns>パラメータ名で指定したジェネリックインスタンス</returns>
        public VarInf GetItemByParamName(string strParamName, bool bSilent) {
            // Linear search for an exact, case-sensitive name match, returning the first hit.
            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];

                if ( var.Name == strParamName ) {
                    return var;
                }
            }

            // The warning is filled in with the parameter name and FBName, which may still be null
            // if it was never set.
            if ( !bSilent ) {
                string str = string.Format( r_strErrNoSuchVariable, strParamName, m_strFBName) ;
                MessageBox.Show(str, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return null;
        }

        /// <summary>
        /// リストにパラメータ名が含まれているかどうかを検査する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="bQuitReq">プログラムの終了を求めている場合は true</param>
        /// <returns>含まれていたら true</returns>
        public bool IsContained(string strParamName, ref bool bQuitReq) {
            // Cleared first, so it only comes back true when the user answers Yes below.
            bQuitReq = false;

            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];

                if ( var.Name == strParamName ) {
                    return true;
                }
            }

            // On a miss, a Yes/No dialog asks the user, and Yes asks the caller to quit.
            // SDIList.IsContained checks only its first entry this way.
            string str = string.Format( r_strErrNoSuchVariable, strParamName, m_strFBName) ;
            DialogResult res = MessageBox.Show(str, r_strMsgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if ( DialogResult.Yes == res ) {
                bQuitReq = true;
            }

            return false;
        }

        /// <summary>
        /// リストからデータ定義番号で、ジェネリックインスタンスを取得する
        /// </summary>
        /// <param name="iDataDefNo">データ定義番号</param>
        /// <returns>データ定義番号で指定したジェネリックインスタンス</returns>
        public VarInf GetItemByDataDefNo(int iDataDefNo) {
            // Unlike the name lookups, there is no silent option here: a miss always shows a
            // warning.
            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];

                if ( var.DataDefNo == iDataDefNo ) {
                    return var;
                }
            }

            string str = string.Format( r_strErrNoSuchDataDefNo, iDataDefNo.ToString(), m_strFBName);
            MessageBox.Show(str, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return null;
        }

        /// <summary>
        /// ジェネリックインスタンスの ParamValue に入力パラメータの値を格納する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strParamValue">パラメータ値</param>
        public void SetParamValue(string strParamName, string strParamValue) {
            // Stores the value without any range check. The lookup isn't silent, so an unknown
            // name shows a warning.
            VarInf var = GetItemByParamName(strParamName);
            if ( var != null ) {
                var.ParamValue = strParamValue;
            }
        }

        /// <summary>
        /// ジェネリックインスタンスの ParamValue に入力パラメータの新しい値を格納し、
        /// plc のデータも変更する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strParamValue">パラメータ値</param>
        /// <returns>処理に成功した場合は true</returns>
        public bool SetNewParamValue(string strParamName, ref string strParamValue) {
            // Returns false for an unknown name or a value rejected by the range check. In both
            // cases nothing is stored.
            bool bRes = false;

            VarInf var = GetItemByParamName(strParamName);
            if ( var != null ) {
                // String variables skip the range check. For other variables, the value goes to
                // CheckDataRange by ref, so what gets stored is whatever that call leaves in it.
                if ( var.IsString 
                  || true == VarTypes.CheckDataRange(var.ICode.m_byDataType, ref strParamValue) ) {
                    // 文字列型でなければ（整数型の場合）、パラメータの値から前置の「+」を除く
                    if ( !var.IsString ) {
                        // When the trimmed value starts with '+', the sign is dropped. For
                        // example, " +12 " becomes "12". Otherwise the value keeps its untrimmed
                        // form.
                        string strTrimmed = strParamValue.Trim();
                        if ( '+' == strTrimmed[0] ) {
                            strParamValue = strTrimmed.Substring(1, strTrimmed.Length-1);
                        }
                    }

                    // Because strParamValue is a ref parameter, the caller (SDIList.UpdateData)
                    // also sees the adjusted value.
                    var.SetNewData(strParamValue);
                    bRes = true;
                }
            }

            return bRes;
        }

        /// <summary>
        /// ジェネリックインスタンスの Comment に入力パラメータのコメントを格納する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strComment">パラメータのコメント</param>
        public void SetComment(string strParamName, string strComment) {
            // The lookup isn't silent, so SDIList.SetParamComment shows a warning for every list
            // that lacks the name.
            VarInf varInf = GetItemByParamName(strParamName);
            if ( varInf != null ) {
                varInf.Comment = strComment;
            }
        }

        /// <summary>
        /// ジェネリックインスタンスの Changeable に入力パラメータの変更可否情報を格納する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strChangeable">パラメータの変更可否('Y' or 'N')</param>
        public void SetChangeable(string strParamName, string strChangeable) {
            // Same lookup behaviour as SetComment. The 'Y' or 'N' text is stored exactly as given.
            VarInf varInf = GetItemByParamName(strParamName);
            if ( varInf != null ) {
                varInf.Changeable = strChangeable;
            }
        }

        /// <summary>
        /// CSV 形式にして、システムファイルに書き出す
        /// </summary>
        /// <returns>CSV 形式にした文字列</returns>
        public string MakeSystemCSVLines() {
            // Writes a separator line, eight header lines and one line per variable, in the exact
            // order FromCSVLines reads them back.
            StringBuilder sb = new StringBuilder();

            // ヘッダ
            sb.Append("--------\r\n");
            // Each header field goes on its own line, so a value containing a line break would
            // shift every later field when read back.
            sb.Append(m_strCodeInstance+"\r\n");
            sb.Append(m_strDataInstance+"\r\n");
            sb.Append(m_strAbsInstanceName+"\r\n");
            sb.Append(m_strFBName+"\r\n");
            sb.Append(m_strComment+"\r\n");
            sb.Append(m_strPanelType+"\r\n");
            // bool.ToString gives "True" or "False", which FromCSVLines compares against "True".
            sb.Append(m_bVisible.ToString()+"\r\n");
            // Tells FromCSVLines how many variable lines follow.
            sb.Append(m_List.Count.ToString()+"\r\n");

            for ( int i=0; i<m_List.Count; i++ ) {
                VarInf var = (VarInf)m_List[i];
                // Sixteen comma-separated fields per entry; comments and string values are quoted,
                // so only a comma in a name or non-string value would shift the fields on reading.
                sb.Append(var.RelOffset.ToString());
                sb.Append(",");
                sb.Append(var.DataDefNo.ToString());
                sb.Append(",");
                sb.Append(var.BlockType.ToString());
                sb.Append(",");
                sb.Append(var.Name);
                sb.Append(",");
                // A null comment is written as an empty quoted string.
                sb.Append(VarTypes.MakeQuotedString(var.Comment ?? ""));
                sb.Append(",");
                // パラメータ値が文字列型の場合は、ダブルクォーテーションを付ける
                if ( var.IsString ) {                          
                    sb.Append(VarTypes.MakeQuotedString(var.ParamValue));       

                }
                else {
                    sb.Append(var.ParamValue);
                }
                sb.Append(",");
                sb.Append(var.Changeable);
                sb.Append(",");
                // Address, type and bit bytes are written as decimal numbers and parsed back with
                // Convert.ToByte.
                sb.Append(var.ICode.m_byCpu.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byMemType.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byDataType.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byAddrL.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byAddrM.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byAddrH.ToString());
                sb.Append(",");
                sb.Append(var.ICode.m_byBitNo.ToString());
                sb.Append(",");
                sb.Append(var.DateChanged);
                sb.Append(",");
                // Written as "True" or "False", matching the comparison in FromCSVLines.
                sb.Append(var.IsString);
                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// CSV 形式の文字列をインスタンス化する
        /// </summary>
        /// <param name="strCSVLines">CSV 形式の文字列</param>
        public void FromCSVLines(string strCSVLines) {

            // Expects the exact layout from MakeSystemCSVLines. Variables are appended to m_List
            // without clearing it first.
            StringReader sr = new StringReader(strCSVLines);

            // The first line is the separator, so it is read and discarded.
            string str = sr.ReadLine();
            m_strCodeInstance        = sr.ReadLine();
            m_strDataInstance        = sr.ReadLine();
            m_strAbsInstanceName     = sr.ReadLine();
            m_strFBName              = sr.ReadLine();
            m_strComment             = sr.ReadLine();
            m_strPanelType           = sr.ReadLine();

            str = sr.ReadLine();
            // Only the exact text "True" makes the list visible; anything else, including null,
            // gives false.
            m_bVisible               = ( "True" == str ? true : false );
            str = sr.ReadLine();
            // A missing count line is null, which Convert.ToInt32 turns into 0, so no variables
            // are read.
            int iCount                = Convert.ToInt32(str);

            for ( int i=0; i<iCount; i++ ) {
                str = sr.ReadLine();
                // Each line must give at least sixteen fields, with the quoted comment and string
                // values unquoted by SplitCSV.
                string[] props = VarTypes.SplitCSV(str);

                VarInf var = new VarInf();
                var.RelOffset               = Convert.ToInt32(props[0]);
                var.DataDefNo               = Convert.ToInt32(props[1]);
                var.BlockType               = Convert.ToInt32(props[2]);
                var.Name                    = props[3];
                var.Comment                 = props[4];
                var.ParamValue              = props[5];
                var.Changeable              = props[6];
                var.ICode.m_byCpu           = Convert.ToByte(props[7]);
                var.ICode.m_byMemType       = Convert.ToByte(props[8]);
                var.ICode.m_byDataType      = Convert.ToByte(props[9]);
                var.ICode.m_byAddrL         = Convert.ToByte(props[10]);
                var.ICode.m_byAddrM         = Convert.ToByte(props[11]);
                var.ICode.m_byAddrH         = Convert.ToByte(props[12]);
                var.ICode.m_byBitNo         = Convert.ToByte(props[13]);
                var.DateChanged             = props[14];
                // StructsOrArrays is not restored, so it stays at the value it had before this
                // call.
                var.IsString                = ( "True" == props[15] ? true : false );

                m_List.Add(var);
            }
        }

        /// <summary>
        /// ユーザ用 CSV ファイルのフォーマット整形（共通処理）
        /// </summary>
        /// <param name="sb">整形先のオブジェクト</param>
        /// <param name="iNumber">ジェネリックインスタンスのインデックス</param>
        /// <param name="bDefinition">true: 定義情報としてマークする</param>
        private void MakeUserCSVLineCore(ref StringBuilder sb, int iNumber, bool bDefinition) {
            // 正真正銘の機能−ブロック名
            if ( 0 == iNumber ) {
                if ( bDefinition ) {
                    sb.Append( "0,"+ m_strFBName +",,,,,,");
                    string strVisible = ( Visible ? r_strYES : r_strNO );
                    sb.Append( strVisible );
                    sb.Append( "," + m_strComment + ",,," );
                }
                else {
                    // In the instance form, the absolute instance name fills column 3 and the
                    // panel type fills column 11, the last column on variable lines.
                    sb.Append( "0,"+ m_strFBName +","+ m_strAbsInstanceName +",,,,,");
                    string strVisible = ( Visible ? r_strYES : r_strNO );
                    sb.Append( strVisible );
                    sb.Append( "," + m_strComment + ",," + m_strPanelType );
                }

                return;
            }

            // iNumber is one-based here: 1 maps to m_List[0].
            VarInf varInf = (VarInf)m_List[iNumber-1];

            // The first column is the position in the list, so rows filtered out by
            // MakeUserCSVLines leave gaps in the numbering.
            sb.Append( iNumber.ToString() );          // 記入者のメモ
            sb.Append( "," );
            // 定義情報の場合は FB 名だけ 
            sb.Append( m_strFBName );              // 機能-ブロック名
            sb.Append( "," );
            // The definition form leaves the instance name empty but keeps its comma, so the
            // columns line up with the instance form.
            if ( !bDefinition) {
                sb.Append( m_strAbsInstanceName );     // 絶対パスのインスタンス名
            }
            sb.Append( "," );
            sb.Append( VarTypes.TranslateVarType( varInf.BlockType ) );    // 記号名の型
            sb.Append( "," );
            sb.Append( varInf.Name );      // 記号名
            sb.Append( "," );
            // 文字型変数の場合は、データ値にダブルクォーテーションを付ける
            if (!bDefinition) {
                if ( varInf.IsString ) {
                    sb.Append( VarTypes.MakeQuotedString( varInf.ParamValue ) );
                }
                else {
                    sb.Append( varInf.ParamValue );                  // データ値
                }
            }
            sb.Append( "," );
            // 実際は文字列型にはダブルクォーテーションが付いているので、
            // Import 時は、この情報は使用しない。
            if ( varInf.IsString ) {
                // Strings are labelled STRING whatever their stored data type is.
                sb.Append("STRING");
            }
            else {
                sb.Append( VarTypes.TranslateDataType( varInf.ICode.m_byDataType ) );
            }                                                                // データ形式
            sb.Append( "," );
            sb.Append( varInf.Changeable );            // 変更可否
            sb.Append( "," );
            // The comment is written without quoting, unlike in MakeSystemCSVLines.
            sb.Append( varInf.Comment );               // コメント内容
            sb.Append( "," );
            if (!bDefinition) {
                sb.Append( varInf.DateChanged );           // 変更日付
            }
            // Each variable line ends with a comma, giving ten filled columns and an empty
            // eleventh.
            sb.Append( "," );
        }

        /// <summary>
        /// ユーザ用 CSV ファイルのフォーマット整形（ジェネリックインスタンス用）
        /// </summary>
        /// <param name="iNumber">ジェネリックインスタンスのインデックス</param>
        public string MakeUserCSVLine(int iNumber) {
            // Always uses the instance form. An index of 0 returns the function-block line instead
            // of a variable.
            StringBuilder sb = new StringBuilder();

            MakeUserCSVLineCore(ref sb, iNumber, false);

            return ( sb.ToString() );
        }

        /// <summary>
        /// ユーザ用 CSV ファイルのフォーマット整形 (機能－ブロックごとの変数リスト全体）
        /// </summary>
        /// <param name="bDefinition">true: 機能－ブロック定義として出力する</param>
        public string MakeUserCSVLines(bool bDefinition, EnvSet env) {
            // The function-block line is always written. Variable lines are written only when env
            // allows their translated block type.
            StringBuilder sb = new StringBuilder();

            MakeUserCSVLineCore(ref sb, 0, bDefinition);
            sb.Append("\r\n");
                
            int i;
            // Runs from 1 to Count to match the one-based index MakeUserCSVLineCore expects.
            for ( i=1; i<=m_List.Count; i++ ) {
                VarInf varInf = (VarInf)m_List[i-1];

                if ( env.ParamAttrDisplayed( VarTypes.TranslateVarType( varInf.BlockType ) ) ) {
                    MakeUserCSVLineCore(ref sb, i, bDefinition);
                    sb.Append("\r\n");
                }
            }

            return sb.ToString();
        }
    
    }
}
