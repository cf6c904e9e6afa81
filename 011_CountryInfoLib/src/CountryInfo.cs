/*
 * Models the CountryInfo.xml settings and reads and writes them with XmlSerializer. The settings
 * are a mapping between locale codes and culture names, per-language display names, and a font
 * family per locale. CountryInfo hands its lookups to NLSList and FontSettingList.
 * CountryInfoAccessor.Load fills a caller's object and reports an XmlErrorCodeCountryInfo value as
 * an int. MakeDefaultFile writes the CreateDefault values to DefaultPath when no file exists, then
 * reads the file back, and falls back to the in-memory defaults on any failure.
 */
using System;
using System.Xml.Serialization;

namespace CountryInfoLib
{
    /// <summary>CountryInfo.xmlのルート要素クラス。</summary>
    public class CountryInfo
    {
        /// <summary>NationalLanguageSupport要素クラス。１つ以上。</summary>
        public NLSList NLSList { get; set; }

        /// <summary>CountryName要素クラス。１つ以上。</summary>
        public CountryName CountryName { get; set; }

        /// <summary>FontSetting要素クラス。１つ以上。</summary>
        public FontSettingList FontSettingList { get; set; }

        /// <summary>国番号からカルチャー名を取得。対象ロケールが未定義の場合はUIカルチャー名を返却。</summary>
        /// <param name="countryNo"></param>
        /// <returns></returns>
        public string ToCultureName(String countryNo)
        {
            // A deserialized file with no NLSList element leaves this property null, and the call
            // then throws NullReferenceException.
            return this.NLSList.ToCultureName(countryNo);
        }

        /// <summary>カルチャー名から国番号を取得。対象言語圏が未定義の場合は'001'を返却。</summary>
        /// <param name="cultureName"></param>
        /// <returns></returns>
        public string ToCountryNo(String cultureName)
        {
            // Input that matches neither a culture name nor a code gives "001", for example
            // "fr-FR".
            return this.NLSList.ToCountryNo(cultureName);
        }

        /// <summary>使用言語別フォントファミリを取得。</summary>
        /// <param name="countryNo"></param>
        /// <returns></returns>
        public String GetFontFamily(String countryNo)
        {
            // An unmatched code gives "Arial", so the caller always gets a font name unless the
            // list itself is null.
            return this.FontSettingList.GetFontFamily(countryNo);
        }
    }

    /// <summary>
    /// Load and Serialize return these values cast to int, and the numbers follow declaration
    /// order, with NORMAL as 0; reordering members changes the codes callers compare against.
    /// </summary>
    public enum XmlErrorCodeCountryInfo
    {
        NORMAL,             // CountryInfo.xmlの読み込み正常終了
        CANNOT_OPEN_FILE,   // CountryInfo.xmlのファイルオープン失敗
        FAILED_DESERIALIZE, // CountryInfo.xmlのデシリアライズ失敗
        CANNOT_SAVE_FILE,   // CountryInfo.xmlのファイル復元失敗
        DISK_SPACE_IS_SHORT,// CountryInfo.xml復元にてディスクエラー
        VERSION_FAILED,     // バージョン認証失敗
    }

    /// <summary>CountryInfo.xmlの読み書きクラス。</summary>
    public class CountryInfoAccessor
    {
        /// <summary>デフォルトでアクセスするCountryInfo.xmlのファイルパス。</summary>
        public String DefaultPath
        {
            get
            {
                // With the library in C:\App\bin the result is
                // C:\App\bin\..\..\CDGEDB\CountryInfo.xml; Path.Combine leaves the ".." segments
                // unresolved and the separators are Windows-style.
                return System.IO.Path.Combine(this.ResolvePath("..\\..\\CDGEDB"), "CountryInfo.xml");
            }
        }

        /// <summary>デフォルトのCountryInfo値。読み込むべきCountryInfo.xmlがない場合に使用する。</summary>
        public static readonly CountryInfo DefaultCountryInfo = CreateDefault();

        /// <summary>CountryInfo.xmlの読み込み。</summary>
        /// <param name="xmlPath">CountryInfo.xmlのファイルパス</param>
        /// <returns>処理結果コード</returns>
        public int Load(String xmlPath, ref CountryInfo obj)
        {
            // Each call builds a new serializer. Failures map to result codes: an IOException on
            // open (missing file or directory included) gives CANNOT_OPEN_FILE, and malformed XML
            // or XML that does not fit CountryInfo gives FAILED_DESERIALIZE. Other exception types
            // propagate to the caller.
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(CountryInfo));

            System.IO.StreamReader sr = null;
            try
            {
                // The reader stays open through the well-formedness check below, and only
                // Deserialize consumes it, so it is closed on each return path.
                sr = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            }
            catch (System.IO.IOException)
            {
                if (sr != null) sr.Close();
                return (int)XmlErrorCodeCountryInfo.CANNOT_OPEN_FILE;
            }

            // The file is parsed a second time, by path, only to test that it is well-formed XML;
            // an XmlException here returns before deserialization is attempted.
            System.Xml.XmlDocument cXmlDoc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // during the check.
            cXmlDoc.XmlResolver = null;
            try
            {
                cXmlDoc.Load(xmlPath);
            }
            catch (System.Xml.XmlException)
            {
                sr.Close();
                return (int)XmlErrorCodeCountryInfo.FAILED_DESERIALIZE;
            }

            try
            {
                // obj is replaced only on success; on FAILED_DESERIALIZE the caller's object is
                // left as passed in.
                obj = (CountryInfo)serializer.Deserialize(sr);
            }
            catch (System.InvalidOperationException)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                return (int)XmlErrorCodeCountryInfo.FAILED_DESERIALIZE;
            }

            if (sr != null)
            {
                sr.Close();
            }
            return (int)XmlErrorCodeCountryInfo.NORMAL;
        }

        /// <summary>CountryInfo.xmlへの書き込み。</summary>
        /// <param name="xmlPath">CountryInfo.xmlの格納ファイルパス</param>
        /// <param name="root">XMLにしたい値</param>
        /// <returns>処理結果コード</returns>
        int Serialize(String xmlPath, CountryInfo root)
        {
            // Writes root over xmlPath. An IOException on opening gives CANNOT_SAVE_FILE, and an
            // InvalidOperationException from the serializer gives DISK_SPACE_IS_SHORT.
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(CountryInfo));

            #region CountryInfo.xmlを開く
            System.IO.StreamWriter writer = null;
            try
            {
                // Append is false, so an existing file is truncated, and the text is written as
                // UTF-8 without a byte-order mark.
                writer = new System.IO.StreamWriter(xmlPath, false, new System.Text.UTF8Encoding(false));
            }
            catch (System.IO.IOException)
            {
                if (writer != null) writer.Close();
                return (int)XmlErrorCodeCountryInfo.CANNOT_SAVE_FILE;
            }
            #endregion

            #region CountryInfo.xmlに出力する
            try
            {
                serializer.Serialize(writer, root);
                // Close flushes the buffered text, and the file holds the full document only after
                // this call.
                writer.Close();
            }
            catch (System.InvalidOperationException)
            {
                // The writer is closed on failure as well, and either outcome of the close reports
                // DISK_SPACE_IS_SHORT.
                try
                {
                    if (writer != null)
                    {
                        writer.Close();
                    }
                }
                catch (System.IO.IOException)
                {
                    return (int)XmlErrorCodeCountryInfo.DISK_SPACE_IS_SHORT;
                }
                return (int)XmlErrorCodeCountryInfo.DISK_SPACE_IS_SHORT;
            }
            #endregion

            return (int)XmlErrorCodeCountryInfo.NORMAL;
        }

        #region Support
        /// <summary>デフォルトのCountryInfo.xmlファイルがなければ作成します</summary>
        public void MakeDefaultFile(string path, ref CountryInfo result)
        {
            // The defaults are built new on each call, so result never shares objects with the
            // static DefaultCountryInfo.
            CountryInfo cCountryInfo = CreateDefault();

            try
            {
                // ファイルが存在しなければ作ります
                if (!System.IO.File.Exists(this.DefaultPath))
                {
                    // This is the CDGEDB folder that DefaultPath points into.
                    string directory = System.IO.Path.GetDirectoryName(this.DefaultPath);

                    // ディレクトリが存在しなければ作ります
                    if (!System.IO.Directory.Exists(directory))
                    {
                        System.IO.Directory.CreateDirectory(directory);
                    }

                    // ファイルにシリアライズします
                    this.Serialize(this.DefaultPath, cCountryInfo);
                }

                // ファイルを取得できるかチェックします
                CountryInfo cInObj = new CountryInfo();
                // The file is read back even when it already existed; an existing file is never
                // overwritten, so its contents take precedence over the built-in defaults.
                int iRetCode = Load(this.DefaultPath, ref cInObj);
                if (iRetCode == (int)XmlErrorCodeCountryInfo.NORMAL)
                {
                    result = cInObj;
                }
                else
                {
                    // Any non-NORMAL code from Load means the caller gets the in-memory defaults
                    // instead of the file.
                    result = cCountryInfo;
                }
            }
            catch
            {
                // An exception from directory creation, serialization or loading also leaves
                // result set to the built-in defaults.
                result = cCountryInfo;
            }
        }

        /// <summary>デフォルトのCountryInfo値を取得します</summary>
        /// <returns></returns>
        private static CountryInfo CreateDefault()
        {
            // The entries are added in the order 001, 081, 086; lookups return the first match, so
            // order decides the result if codes repeat.
            CountryInfo cCountryInfo = new CountryInfo();

            #region NLSList 1 つ以上の NationalLanguageSupport (NLS) 要素。
            NLSList cNLSList = new NLSList();
            cNLSList.Add(new NLS { CountryNo = CONST.COUNTRY_NO_001, CultureName = CONST.CULTURE_NAME_001 });
            cNLSList.Add(new NLS { CountryNo = CONST.COUNTRY_NO_081, CultureName = CONST.CULTURE_NAME_081 });
            cNLSList.Add(new NLS { CountryNo = CONST.COUNTRY_NO_086, CultureName = CONST.CULTURE_NAME_086 });
            cCountryInfo.NLSList = cNLSList;
            #endregion

            #region Name 1 つ以上の言語名要素。
            // Each NameList is keyed by the language being named and holds that language's name
            // written in the 001 and 081 languages; no list has a 086-language text.
            CountryName cCountryName = new CountryName();
            NameList cNameList001 = new NameList();
            cNameList001.CountryNo = CONST.COUNTRY_NO_001;
            cNameList001.Add(new Name { CountryNo = CONST.COUNTRY_NO_001, Text = CONST.COUNTRY_NO_001_TEXT_001 });
            cNameList001.Add(new Name { CountryNo = CONST.COUNTRY_NO_081, Text = CONST.COUNTRY_NO_001_TEXT_081 });
            cCountryName.Add(cNameList001);

            NameList cNameList081 = new NameList();
            cNameList081.CountryNo = CONST.COUNTRY_NO_081;
            cNameList081.Add(new Name { CountryNo = CONST.COUNTRY_NO_001, Text = CONST.COUNTRY_NO_081_TEXT_001 });
            cNameList081.Add(new Name { CountryNo = CONST.COUNTRY_NO_081, Text = CONST.COUNTRY_NO_081_TEXT_081 });
            cCountryName.Add(cNameList081);

            NameList cNameList086 = new NameList();
            cNameList086.CountryNo = CONST.COUNTRY_NO_086;
            cNameList086.Add(new Name { CountryNo = CONST.COUNTRY_NO_001, Text = CONST.COUNTRY_NO_086_TEXT_001 });
            cNameList086.Add(new Name { CountryNo = CONST.COUNTRY_NO_081, Text = CONST.COUNTRY_NO_086_TEXT_081 });
            cCountryName.Add(cNameList086);

            cCountryInfo.CountryName = cCountryName;
            #endregion

            #region FontSetting 1 つ以上の FontSetting 要素。
            FontSettingList cFontSettingList = new FontSettingList();
            cFontSettingList.Add(new FontSetting { CountryNo = CONST.COUNTRY_NO_001, FontFamily = CONST.FONT_FAMILY_001 });
            cFontSettingList.Add(new FontSetting { CountryNo = CONST.COUNTRY_NO_081, FontFamily = CONST.FONT_FAMILY_081 });
            cFontSettingList.Add(new FontSetting { CountryNo = CONST.COUNTRY_NO_086, FontFamily = CONST.FONT_FAMILY_086 });
            cCountryInfo.FontSettingList = cFontSettingList;
            #endregion

            return cCountryInfo;
        }

        #region PCのファイルパスを算出
        /// <summary>
        /// PCのファイルパスを算出
        /// </summary>
        /// <param name="path">Assemblyからの相対パス</param>
        /// <returns>絶対パス</returns>
        private string ResolvePath(string path)
        {
            // CountryInfo.dllからの絶対パスを求める
            System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
            // This is the location of the assembly running this code, which is the library's own
            // DLL, not the host executable.
            string entryLocation = ass.Location;
            string result = System.IO.Path.GetDirectoryName(entryLocation);
            // The relative path is appended to the folder without normalization.
            return System.IO.Path.Combine(result, path);
        }
        #endregion
        #endregion
    }
}
