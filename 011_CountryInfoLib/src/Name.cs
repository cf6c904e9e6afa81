using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CountryInfoLib
{
    /// <summary>Name要素クラス。</summary>
    public class Name
    {
        /// <summary>ロケールコード</summary>
        [XmlAttributeAttribute("CountryNo")]
        public String CountryNo { get; set; }

        /// <summary>言語名</summary>
        [XmlAttributeAttribute("Text")]
        public String Text { get; set; }
    }

    /// <summary>Name要素リスト。</summary>
    public class NameList : List<Name>
    {
        /// <summary>ロケールコード</summary>
        [XmlAttributeAttribute("CountryNo")]
        public String CountryNo { get; set; }
    }
}
