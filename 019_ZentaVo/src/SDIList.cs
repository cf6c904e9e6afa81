using System;
using System.Collections;
using System.Windows.Forms;

using SxLib;

namespace ZentaVo {
    /// <summary>
    /// データインスタンスと、同一のコードインスタンスが参照している他のデータインスタンスを
    /// 格納する
    /// </summary>
    public class SDIList : ArrayList {

        #region 定数

        // ローカライズ用文字列取得に使用
        private const int c_iNumOfStrings = 2;

        #endregion

        #region 定義済みリソース文字列

        private static string r_strMsgCaption;

        /// <summary>
        /// エラーメッセージ：存在しない機能－ブロック
        /// </summary>
        private static string r_strErrNoSuchInstance;

        #endregion

        #region 変数定義

        /// <summary>
        /// プロジェクトに含まれる機能－ブロック名
        /// </summary>
        private string m_strFBName;

        /// <summary>
        /// コードインスタンス番号
        /// </summary>
        private string m_strCodeInstance;

        /// <summary>
        /// true の場合は、リストに現れる可能性がある
        /// </summary>
        private bool m_bVisible;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strFBName">プロジェクトに含まれる機能－ブロック名</param>
        /// <param name="strCodeInstance">コードインスタンス番号</param>
        public SDIList(string strFBName, string strCodeInstance ) {
            // Each entry of this list is a VarInfList, one per data instance sharing this code
            // instance.
            m_strFBName         = strFBName;
            m_strCodeInstance   = strCodeInstance;
            m_bVisible = true;
        }

        /// <summary>
        /// ローカライズ用文字列の受領
        /// </summary>
        /// <param name="iCount">文字列の数</param>
        /// <param name="strList">文字列</param>
        public static bool Initialize ( int iCount, params string[] strList ) {

            bool bRes = false;

            if ( iCount == c_iNumOfStrings ) {
                r_strMsgCaption               = strList[0];               
                r_strErrNoSuchInstance        = strList[1];
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// プロジェクトに含まれる機能－ブロック名
        /// </summary>
        public string FBName {
            get { return m_strFBName; }
        }

        /// <summary>
        /// コードインスタンス番号
        /// </summary>
        public string CodeInstance {
            get { return m_strCodeInstance; }
        }

        /// <summary>
        /// true の場合は、リストに現れる可能性がある
        /// </summary>
        public bool Visible {
            get { return m_bVisible; }
            // Setting Visible also pushes the value to every VarInfList already in the list; lists
            // added later keep their own value.
            set {
                SetVisible(value);
                m_bVisible = value;
            }
        }

        /// <summary>
        /// 絶対パスのインスタンス名で、ZentaVo 用データリスト ( VarInfList ) を取得する
        /// </summary>
        /// <param name="strAbsInstanceName">絶対パスのインスタンス名</param>
        /// <returns>指定の絶対パスのインスタンス名が示す VarInfList</returns>
        public VarInfList GetItemByAbsInstanceName(string strAbsInstanceName) {
            return GetItemByAbsInstanceName(strAbsInstanceName, false);
        }

        /// <summary>
        /// 絶対パスのインスタンス名で、ZentaVo 用データリスト ( VarInfList ) を取得する
        /// </summary>
        /// <param name="strAbsInstanceName">絶対パスのインスタンス名</param>
        /// <param name="bSilent">エラーメッセージ表示抑制フラグ</param>
        /// <returns>指定の絶対パスのインスタンス名が示す VarInfList</returns>
        public VarInfList GetItemByAbsInstanceName(string strAbsInstanceName, bool bSilent) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                if ( vList.AbsInstanceName == strAbsInstanceName ) {
                    return vList;
                }
            }

            if ( !bSilent ) {
                string str = string.Format( r_strErrNoSuchInstance, strAbsInstanceName, m_strFBName);
                MessageBox.Show(str, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return null;
        }

        /// <summary>
        /// インスタンス名で、ZentaVo 用データリスト ( VarInfList ) を取得する
        /// </summary>
        /// <param name="strInstanceName">インスタンス名</param>
        /// <returns>指定の絶対パスのインスタンス名が示す VarInfList</returns>
        public VarInfList GetItemByInstanceName(string strInstanceName) {
            return GetItemByInstanceName(strInstanceName, false);
        }

        /// <summary>
        /// インスタンス名で、ZentaVo 用データリスト ( VarInfList ) を取得する
        /// </summary>
        /// <param name="strInstanceName">インスタンス名</param>
        /// <param name="bSilent">エラーメッセージ表示抑制フラグ</param>
        /// <returns>指定の絶対パスのインスタンス名が示す VarInfList</returns>
        public VarInfList GetItemByInstanceName(string strInstanceName, bool bSilent) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                // Matches only the part after the last '.', so two instances with the same last
                // name in different paths return the first one found.
                string[] strParts = vList.AbsInstanceName.Split('.');
                if ( strParts[ strParts.Length - 1 ] == strInstanceName ) {
                    return vList;
                }
            }

            if ( !bSilent ) {
                string str = string.Format( r_strErrNoSuchInstance, strInstanceName, m_strFBName);
                MessageBox.Show(str, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return null;
        }

        /// <summary>
        /// 全ての VarInfList に対して、FB コメントを設定する
        /// </summary>
        /// <param name="strFBComment">FB コメント</param>
        public void SetFBComment(string strFBComment) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                vList.Comment = strFBComment;
            }
        }

        /// <summary>
        /// 全ての VarInfList に対して、パネルの種類を設定する
        /// </summary>
        /// <param name="strPanelType">パネルの種類</param>
        public void SetPanelType(string strPanelType) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                vList.PanelType = strPanelType;
            }
        }

        /// <summary>
        /// 全ての VarInfList のジェネリックインスタンスに対して、パラメータのコメントを設定する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strParamComment">パラメータのコメント</param>
        public void SetParamComment(string strParamName, string strParamComment) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                vList.SetComment(strParamName, strParamComment);
            }
        }

        /// <summary>
        /// 全ての VarInfList のジェネリックインスタンスに対して、パラメータの変更可否を設定する
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strChangeable">パラメータの変更可否('Y' or 'N')</param>
        public void SetChangeable(string strParamName, string strChangeable) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                vList.SetChangeable(strParamName, strChangeable);
            }
        }

        /// <summary>
        /// 全ての VarInfList に対して、表示・非表示を設定する
        /// </summary>
        /// <param name="bVisible">表示可の場合は true</param>
        public void SetVisible(bool bVisible) {
            for ( int i=0; i<Count; i++ ) {
                VarInfList vList = (VarInfList)this[i];
                vList.Visible = bVisible;
            }
        }

        /// <summary>
        /// 先頭の VarInfList にパラメータ名が含まれているかどうか調べる
        /// </summary>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="bQuitRequest">プログラムの終了を求めている場合は true</param>
        /// <returns>先頭の VarInfList にパラメータ名が含まれていたら true</returns>
        public bool IsContained(string strParamName, ref bool bQuitRequest) {
            // Only the first VarInfList is checked, on the basis that all lists here share one
            // code instance and so the same variable names; an empty list throws.
            VarInfList varInfLst = (VarInfList)this[0];
            bool bRes = varInfLst.IsContained(strParamName, ref bQuitRequest);
            return bRes;
        }

        /// <summary>
        /// インデックス番号とパラメータ名で指定されたジェネリックインスタンスの値設定情報を、
        /// 新しい値に変更し、plc のデータも変更する
        /// </summary>
        /// <param name="iInstanceNo">インデックス番号</param>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strParamValue">パラメータ値</param>
        /// <returns>処理に成功した場合は true</returns>
        public bool UpdateData(int iInstanceNo, string strParamName, ref string strParamValue) {
            // The index must be a valid position in this list; otherwise the indexer throws.
            VarInfList varInfList = (VarInfList)this[iInstanceNo];
            return ( varInfList.SetNewParamValue(strParamName, ref strParamValue) );
        }

        /// <summary>
        /// インデックス番号とパラメータ名で指定されたジェネリックインスタンスの変更可否情報に、
        /// 新しい値を設定する
        /// </summary>
        /// <param name="iInstanceNo">インデックス番号</param>
        /// <param name="strParamName">パラメータ名</param>
        /// <param name="strChangeable">パラメータの変更可否('Y' or 'N')</param>
        public void MakeChangeable(int iInstanceNo, string strParamName, string strChangeable) {
            VarInfList varInfList = (VarInfList)this[iInstanceNo];
            varInfList.SetChangeable(strParamName, strChangeable);
        }

    }
}
