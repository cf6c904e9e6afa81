/*
 * Maps locale codes to font family names. FontSettingList scans its entries in order and returns
 * the FontFamily of the first entry whose CountryNo equals the argument.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CountryInfoLib
{
    /// <summary>FontSetting要素クラス。</summary>
    public class FontSetting
    {
        /// <summary>ロケールコード</summary>
        [XmlAttributeAttribute("CountryNo")]
        public String CountryNo { get; set; }

        /// <summary>フォントフェイス</summary>
        [XmlAttributeAttribute("FontFamily")]
        public String FontFamily { get; set; }
    }

    /// <summary>FontSetting要素リスト。</summary>
    public class FontSettingList : List<FontSetting>
    {
        /// <summary>引数として渡されたロケールでのフォントフェースを取得します。未定義の場合はデフォルトフェース（Arial）返却</summary>
        /// <param name="countryNo"></param>
        /// <returns></returns>
        public String GetFontFamily(String countryNo)
        {
            foreach (FontSetting cFontSetting in this)
            {
                //リソースのコード値とフォントフェイスのコード値の一致検証
                if (cFontSetting.CountryNo == countryNo)
                {
                    return cFontSetting.FontFamily;
                }
            }
            // This is reached for an empty list or an unmatched code; for example "044" yields
            // "Arial".
            return "Arial";
        }
    }
}
