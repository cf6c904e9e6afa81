/*
 * Constants for the built-in CountryInfo defaults, keyed by the locale codes 001, 081 and 086: the
 * culture name, font family and language-name texts that CreateDefault uses for each code.
 */
using System;

namespace CountryInfoLib
{
    public class CONST
    {
        // ロケールのコード値
        public const String COUNTRY_NO_001 = "001";
        public const String COUNTRY_NO_081 = "081";
        public const String COUNTRY_NO_086 = "086";

        // 言語カルチャー名
        public const String CULTURE_NAME_001 = "en-US";
        public const String CULTURE_NAME_081 = "ja-JP";
        public const String CULTURE_NAME_086 = "zh-CN";

        // フォントフェイス
        public const String FONT_FAMILY_001 = "Arial";
        public const String FONT_FAMILY_081 = "ＭＳ ゴシック";
        public const String FONT_FAMILY_086 = "Arial";

        // 言語名
        public const String COUNTRY_NO_001_TEXT_001 = "English (United States)";
        public const String COUNTRY_NO_001_TEXT_081 = "英語 (アメリカ合衆国)";
        public const String COUNTRY_NO_081_TEXT_001 = "Japanese (Japan)";
        public const String COUNTRY_NO_081_TEXT_081 = "日本語 (日本)";
        public const String COUNTRY_NO_086_TEXT_001 = "Chinese (Simplified, PRC)";
        public const String COUNTRY_NO_086_TEXT_081 = "中文-簡体字(中華人民共和国)";
    }
}
