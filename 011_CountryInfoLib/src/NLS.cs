/*
 * Converts between locale codes and culture names in both directions. Each lookup first matches
 * the field it expects, then the other field, so either form of input is accepted. Matching is
 * exact string equality, and the first match wins. ToCultureName falls back to the current
 * thread's UI culture, and ToCountryNo falls back to "001".
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CountryInfoLib
{
    public class NLSList : List<NLS>
    {
        /// <summary>引数countryNoに対応するカルチャー名を返す。未定義の場合はシステムの表示言語のカルチャー名を返す。</summary>
        /// <param name="countryNo"></param>
        /// <returns></returns>
        internal String ToCultureName(String countryNo)
        {
            // countryNoからの検索
            foreach (NLS cNLS in this)
            {
                if (cNLS.CountryNo == countryNo)
                {
                    return cNLS.CultureName;
                }
            }
            // cultureNameからの検索
            // 引数にはカルチャー文字列の'ja-JP'が渡されることもあるため考慮する
            foreach (NLS cNLS in this)
            {
                // A culture name passed in comes back unchanged; for example "ja-JP" returns
                // "ja-JP".
                if (cNLS.CultureName == countryNo)
                {
                    return cNLS.CultureName;
                }
            }

            // ない場合はシステムの表示言語に対応するカルチャー名を返却する
            return System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
        }

        internal String ToCountryNo(String cultureName)
        {
            // cultureNameからの検索
            foreach (NLS c in this)
            {
                if (c.CultureName == cultureName)
                {
                    return c.CountryNo;
                }
            }
            // CountryNoからの検索
            // 引数には国番号の文字列が渡されることもあるため考慮する
            foreach (NLS c in this)
            {
                if (c.CountryNo == cultureName)
                {
                    // A code passed in comes back unchanged; for example "081" returns "081".
                    return c.CountryNo;
                }
            }
            // Unmatched input such as "fr-FR" falls back to the code of the first default locale.
            return CONST.COUNTRY_NO_001;
        }
    }

    /// <summary>NationalLanguageSupport(NLS)要素クラス。</summary>
    public class NLS
    {
        [XmlAttributeAttribute("CountryNo")]
        public String CountryNo { get; set; }

        [XmlAttributeAttribute("CultureName")]
        public String CultureName { get; set; }
    }
}
