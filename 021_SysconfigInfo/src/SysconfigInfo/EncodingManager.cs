using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace SysconfigInfo {
    /// <summary>
    /// Each instance reads the system default locale once, when constructed, and keeps the LCID and
    /// language code fixed after that.
    /// </summary>
    public class EncodingManager {
        private uint _lcid;
        private string _twoLetterISOLanguageName;
        //From WinNls.h
        private uint LOCALE_ILANGUAGE { get { return 0x00000001; } }     // Language ID - LANG_*
        private uint LOCALE_SLANGUAGE { get { return 0x00000002; } }     // localized name of locale, eg "English (United States)"
        private uint LOCALE_SABBREVLANGNAME { get { return 0x00000003; } }     // abbreviated language name, eg "ENU"
        private uint LOCALE_SNATIVELANGNAME { get { return 0x00000004; } }     // native name of language, eg "English (United States)"
        private uint LOCALE_ICOUNTRY { get { return 0x00000005; } }     // country code - CTRY_*
        private uint LOCALE_SCOUNTRY { get { return 0x00000006; } }     // localized name of country, eg "United States"
        private uint LOCALE_SABBREVCTRYNAME { get { return 0x00000007; } }     // abbreviated country name, eg "USA"
        private uint LOCALE_SNATIVECTRYNAME { get { return 0x00000008; } }     // native name of country, eg "United States"
        private uint LOCALE_IDEFAULTLANGUAGE { get { return 0x00000009; } }     // default language id
        private uint LOCALE_IDEFAULTCOUNTRY { get { return 0x0000000A; } }     // default country code
        private uint LOCALE_IDEFAULTCODEPAGE { get { return 0x0000000B; } }     // default oem code page
        private uint LOCALE_FONTSIGNATURE { get { return 0x00000058; } }     // font signature
        private uint LOCALE_SISO639LANGNAME { get { return 0x00000059; } }     // ISO 639 Language Name
        private uint LOCALE_SISO3166CTRYNAME { get { return 0x0000005A; } }     // ISO 3166 Country Name
        private uint LOCALE_SENGLANGUAGE { get { return 0x00001001; } }     // English name of language, eg "English (United States)"
        private uint LOCALE_SENGCOUNTRY { get { return 0x00001002; } }     // English name of country, eg "United States"
        private uint LOCALE_IDEFAULTANSICODEPAGE { get { return 0x00001004; } }    // default ansi code page
        private uint LOCALE_IDEFAULTMACCODEPAGE { get { return 0x00001011; } }     // default mac code page

        /// <summary>
        /// 静的フィールド: アプリケーション全体で利用する文字コード(Encoding)オブジェクト
        /// </summary>
        private static Encoding _currentEnc = new EncodingManager().Get();

        /// <summary>
        /// 静的プロパティ: アプリケーション全体で利用する文字コード
        /// </summary>
        public static Encoding CurrentEncoding {
            // Built once, when the type is first used, so later changes to the system locale are
            // not seen here; a new EncodingManager().Get() reads them again.
            get { return _currentEnc; }
        }

        /// <summary>
        /// OS設定がサポートされているLanguageかをチェックする
        /// </summary>
        /// <returns>
        /// 結果を返す
        /// true:サポートされている
        /// false:サポートされていない
        /// </returns>
        private bool IsSupportedCulture() {
            //もしEnglish、日本語以外の場合は、Defaultで利用
            if (_twoLetterISOLanguageName == "en" || 
                    _twoLetterISOLanguageName == "ja") {
                return true;
            }
            return false;
        }


        /// <summary>
        /// システムの既定のロケールIDを取得
        /// </summary>
        /// <returns>
        /// 結果を返す
        /// LCID
        /// </returns>
        private uint GetLCID() {
            return CommonAPI.WinApi.GetSystemDefaultLCID();
        }

        /// <summary>
        /// Two letter ISO Language Nameを取得
        /// </summary>
        /// <returns>
        /// 結果を返す
        /// Two letter ISO Language Name
        /// </returns>
        private string GetTwoLetterISOLanguageName() {

            // Local情報を取得
            uint lcType = LOCALE_SISO639LANGNAME;
            int bufCount;

            // データ領域を取得
            bufCount = CommonAPI.WinApi.GetLocaleInfo(_lcid, lcType, null, 0);

            // The first call, with no buffer, only asks for the length. The capacity adds one to
            // that count.
            StringBuilder sb = new StringBuilder(bufCount + 1);
            // データを取得
            CommonAPI.WinApi.GetLocaleInfo(_lcid, lcType, sb, bufCount + 1);

            // If the lookup writes nothing, this is empty, and Get falls back to Encoding.Default.
            return sb.ToString();
        }


        /// <summary>
        /// LCIDと言語名を初期化する
        /// </summary>
        private void Initialize() {
            // LCIDを取得
            this._lcid = this.GetLCID();
            // Must run after _lcid is set, because the language lookup reads _lcid.
            this._twoLetterISOLanguageName = this.GetTwoLetterISOLanguageName();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EncodingManager() {
            // Queries the operating system on every construction.
            this.Initialize();
        }

        public uint LCID {
            get { return this._lcid; }
        }
        public string TwoLetterISOLanguageName {
            get { return this._twoLetterISOLanguageName; }
        }

        /// <summary>
        /// OS設定に対応するEncodingオブジェクトを返す
        /// </summary>
        /// <returns></returns>
        public Encoding Get() {

            // English systems get Shift_JIS as well as Japanese ones. The match is exact and
            // case-sensitive, so only "en" and "ja" count.
            if (this.IsSupportedCulture()) {

                // シフトJISで動作する
                return Encoding.GetEncoding("shift_jis");

            } else {

                // 既定の文字コードで動作する
                return Encoding.Default;
            }
        }
    } //public class EncodingManager
} // namespace SysconfigInfo
