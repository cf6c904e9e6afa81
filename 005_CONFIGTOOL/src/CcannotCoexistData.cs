/*
 * Holds one coexistence rule: a check kind, a single model, and a list of models that must not
 * appear together with it. The constructor sets All, an empty model and no list. fileReader then
 * replaces all three from the Type, Model and ModelList child elements of one XML element.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    #region CcannotCoexistData
    public class CcannotCoexistData
    {
        #region TypeKind
        /// <summary>
        /// チェックタイプ
        /// </summary>
        public enum TypeKind
        {
            All,										// すべてのチルドレンをチェック
            Tree,                                       // 階層単位でチェック
            Sibiling                                    // 兄弟単位でチェック
        };
        #endregion


        #region Property
        #region type

        /// <summary>
        /// チェックタイプ
        /// </summary>
        public TypeKind Type
        {
            get;
            set;
        }
        #endregion

        #region model

        /// <summary>
        /// 同一階層にあってはならないモデル
        /// </summary>
        public string Model
        {
            get;
            set;
        }
        #endregion

        #region modelList

        /// <summary>
        /// 同一階層にあってはならないモデルのリスト
        /// </summary>
        public string[] ModelList
        {
            get;
            set;
        }
        #endregion
        #endregion
        #region Initialize

        /// <summary>
        /// 初期化
        /// </summary>
        public CcannotCoexistData()
        {
            Type = TypeKind.All;
            Model = string.Empty;
            // ModelList stays null until fileReader assigns it, so a rule built only by this
            // constructor has no list to match against.
            ModelList = null;
        }
        #endregion

        #region Method

        /// <summary>
        /// cannotCoexistData.xmlからの読み出し
        /// </summary>
        /// <param name="el"></param>
        public void fileReader(XmlElement el)
        {
            // Enum.Parse needs the Type text to match a member name exactly, such as All or Tree;
            // other text throws, and a missing child element leaves SelectSingleNode returning
            // null.
            Type = (TypeKind)Enum.Parse(typeof(TypeKind), el.SelectSingleNode("Type").InnerText);
            Model = el.SelectSingleNode("Model").InnerText;
            // Splitting on commas keeps surrounding spaces, so "A, B" yields "A" and " B", and
            // later matching compares these entries as exact strings.
            ModelList = el.SelectSingleNode("ModelList").InnerText.Split(',');
        }
        #endregion
    }
    #endregion

}
