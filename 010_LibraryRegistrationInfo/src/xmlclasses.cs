/*
 * Defines the object model that XmlSerializer maps to and from several XML files, along with one
 * RegistrationXml class per file that saves and loads it. The files are a config holding user and
 * default languages, a list of FB kind names, a single library with its FBs and referenced
 * libraries, a collection of libraries, and a table of system and I/O languages. Each Save passes
 * its root object to a private Serialize that overwrites the file as UTF-8 without a byte order
 * mark, and each Load deserializes into a ref argument; the I/O and serializer failures they catch
 * come back as int result codes rather than exceptions. The two library loaders first read the
 * root FormatVersion attribute with XmlDocument and refuse newer files, while the config and
 * language loaders create and save defaults when the file is absent. FB, FBs and AlarmTerminal
 * carry the clone and merge logic used to combine an FB list with one read from XML.
 */
namespace LibraryRegistrationInfo {
    /// <summary>
    /// Holds the localized texts of an alarm's abnormal contents; the Serializable mark lets
    /// BinaryFormatter copy it as part of a larger graph.
    /// </summary>
    [System.Serializable()]
    public class AbnormalContents {
        /// <summary>
        /// XmlElement on a list property writes each Text as a sibling &lt;Text&gt; element
        /// directly under the owner, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Text")]
        public TextList Text {get;set;}

        /// <summary>
        /// Starting with an empty list means Text is never null on a freshly built instance.
        /// </summary>
        public AbnormalContents() {
            Text = new TextList();
        }
    }

    /// <summary>
    /// One alarm code with its localized abnormal contents, plus two XmlIgnore properties that
    /// exist only at run time and are never written to or read from the file.
    /// </summary>
    [System.Serializable()]
    public class AlarmSetting {
        [System.Xml.Serialization.XmlAttribute("AlarmCode")]
        public string AlarmCode {get;set;}

        [System.Xml.Serialization.XmlElement("AbnormalContents")]
        public AbnormalContents AbnormalContents {get;set;}

        /// <summary>
        /// Filled only by Clone(language) with the text for one language; other constructions leave
        /// it null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string DisplayAbnormalContents {get;set;}

        public AlarmSetting() {
            AlarmCode = string.Empty;
            AbnormalContents = new AbnormalContents();
            // IsValidAlarmCode starts true, so a new or deserialized setting counts as valid in
            // AlarmTerminal.Valid until something sets it false; XmlSerializer runs this
            // constructor and never touches the ignored property.
            IsValidAlarmCode = true;
        }

        /// <summary>
        /// Copies the code and validity flag but shares the same AbnormalContents object, so
        /// editing texts through the clone changes the source as well; DisplayAbnormalContents is
        /// not carried over.
        /// </summary>
        internal AlarmSetting Clone() {
            AlarmSetting setting = new AlarmSetting();
            setting.AlarmCode = this.AlarmCode;
            setting.AbnormalContents = this.AbnormalContents;
            setting.IsValidAlarmCode = this.IsValidAlarmCode;
            return setting;
        }

        /// <summary>
        /// The display text comes from the TextList string indexer, which appends an empty Text for
        /// a missing language to the shared list, so the source gains that entry and the clone
        /// shows an empty string. IsValidAlarmCode is not copied here, so the clone keeps true from
        /// the constructor.
        /// </summary>
        internal AlarmSetting Clone(string language) {
            AlarmSetting setting = new AlarmSetting();
            setting.AlarmCode = this.AlarmCode;
            setting.AbnormalContents = this.AbnormalContents;
            setting.DisplayAbnormalContents = this.AbnormalContents.Text[language].Value;
            return setting;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool IsValidAlarmCode {get;set;}
    }

    /// <summary>
    /// Ordered list of alarm settings with list-wide clone and validity helpers.
    /// </summary>
    [System.Serializable()]
    public class AlarmTerminal : System.Collections.Generic.List<AlarmSetting> {
        public AlarmTerminal() {
        }

        /// <summary>
        /// Builds a new list of per-element clones; the AlarmSetting objects are distinct, but each
        /// one still shares AbnormalContents with its source.
        /// </summary>
        public AlarmTerminal Clone() {
            AlarmTerminal terminals = new AlarmTerminal();
            foreach(AlarmSetting alarmSetting in this) {
                terminals.Add(alarmSetting.Clone());
            }
            return terminals;
        }

        /// <summary>
        /// Same as Clone() but every element also resolves its display text for the given language,
        /// which can add empty entries to the shared text lists.
        /// </summary>
        public AlarmTerminal Clone(string language) {
            AlarmTerminal terminals = new AlarmTerminal();
            foreach(AlarmSetting alarmSetting in this) {
                terminals.Add(alarmSetting.Clone(language));
            }
            return terminals;
        }

        /// <summary>
        /// ANDs every element's IsValidAlarmCode without stopping early; for example [true, false,
        /// true] gives false, and an empty list gives true.
        /// </summary>
        public bool Valid {
            get {
                bool valid = true;
                foreach(AlarmSetting alarmSetting in this) {
                    valid &= alarmSetting.IsValidAlarmCode;
    }
                return valid;
            }
        }
    }

    /// <summary>
    /// Root of the config file; XmlSerializer writes &lt;Config version="..."&gt; with &lt;User&gt;
    /// and &lt;Default&gt; children, each holding SystemLanguage and IOLanguage elements.
    /// </summary>
    public class Config {
        [System.Xml.Serialization.XmlAttribute("version")]
        public string version { get; set; }
        public User User { get; set; }
        public Default Default { get; set; }
    }

    /// <summary>
    /// Languages stored under the &lt;User&gt; element.
    /// </summary>
    public class User {
        public string SystemLanguage { get; set; }
        public string IOLanguage { get; set; }
    }

    /// <summary>
    /// Languages stored under the &lt;Default&gt; element; Create fills them with the same values
    /// as User.
    /// </summary>
    public class Default {
        public string SystemLanguage { get; set; }
        public string IOLanguage { get; set; }
    }

    /// <summary>
    /// Reads and writes Config, returning ConfigRegistration.ResultID values cast to int.
    /// </summary>
    public class ConfigRegistrationXml {
        // 設定ファイル仕様バージョン
        private const float VERSION = 1.00f;

        /// <summary>
        /// Passes the object unchanged to Serialize and returns its result code.
        /// </summary>
        public int Save(string xmlPath, Config config) {
            Config root = config;
            
            return this.Serialize(xmlPath, root);
        }

        /// <summary>
        /// Opens the file in one try block and writes it in a second one, so an open failure and a
        /// write failure map to different result codes.
        /// </summary>
        private int Serialize(string xmlPath, Config root) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamWriter writer = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Config));
            try {
                // 先にディレクトリ作成
                string dirname = System.IO.Path.GetDirectoryName(xmlPath);
                // The directory is created first because StreamWriter cannot create missing
                // folders; without this, a new path would fail with DirectoryNotFoundException,
                // which is an IOException and would become SAVE_FAILED_XML.
                if (! System.IO.Directory.Exists(dirname)) {
                    System.IO.Directory.CreateDirectory(dirname);
                }
                // append false truncates any existing file, and UTF8Encoding(false) omits the byte
                // order mark.
                writer = new System.IO.StreamWriter(xmlPath, false, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (writer != null) {
                    writer.Close();
                }
                return (int)ConfigRegistration.ResultID.SAVE_FAILED_XML;
            }
            try {
                // XmlSerializer reports errors raised while writing as InvalidOperationException;
                // these become ALREADY_USED_BY_OTHER_PROCESSES_XML, and so does an IOException
                // from the close that follows.
                serializer.Serialize(writer, root);
                // Close flushes the buffered XML to the file, so the output is complete only once
                // this line has run.
                writer.Close();
            } catch (System.InvalidOperationException) {
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (System.IO.IOException) {
                    return (int)ConfigRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
                }
                return (int)ConfigRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
            }
            return (int)ConfigRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// When the file is missing, defaults for defaultLanguage are created and saved, and
        /// SUCCEEDED is returned whatever Save reports. Otherwise obj is replaced only after a
        /// successful deserialize, so every failure path leaves the caller's object as it was.
        /// </summary>
        public int Load(string xmlPath, ref Config obj, string defaultLanguage) {
            if ( ! System.IO.File.Exists(xmlPath) ) {
                // 読み込むファイルが存在しなければ、初期値を設定して保存する
                Create(ref obj, defaultLanguage);
                Save(xmlPath, obj);
                return (int)ConfigRegistration.ResultID.SUCCEEDED;
            }

            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamReader reader = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Config));
            try {
                // The missing-file case has already returned, so an IOException here comes from
                // opening an existing file, such as a sharing violation, and becomes
                // READ_FAILED_XML.
                reader = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)ConfigRegistration.ResultID.READ_FAILED_XML;
            }
            try {
                // Malformed XML or a root element other than <Config> makes XmlSerializer throw
                // InvalidOperationException, which becomes INVALID_TYPE_XML.
                obj = (Config)serializer.Deserialize(reader);
            } catch (System.InvalidOperationException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)ConfigRegistration.ResultID.INVALID_TYPE_XML;
            }
            if (reader != null) {
                reader.Close();
            }

            return (int)ConfigRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// Replaces obj with a new Config whose User and Default both use defaultLanguage as system
        /// and I/O language, with version set from VERSION formatted to two decimals, so 1.00f
        /// becomes "1.00".
        /// </summary>
        public void Create(ref Config obj, string defaultLanguage) {
            User user = new User() {
                SystemLanguage = defaultLanguage,
                IOLanguage = defaultLanguage,
            };
            Default defaults = new Default() {
                SystemLanguage = defaultLanguage,
                IOLanguage = defaultLanguage,
            };

            obj = new Config();
            obj.version = VERSION.ToString("0.00");
            obj.User = user;
            obj.Default = defaults;
        }
    }

    /// <summary>
    /// Localized description of an FB, stored as &lt;Text&gt; elements per language.
    /// </summary>
    [System.Serializable()]
    public class Discription {
        [System.Xml.Serialization.XmlElement("Text")]
        public TextList Text {get;set;}

        public Discription() {
            Text = new TextList();
        }
    }

    /// <summary>
    /// One function block entry. Scalar fields are XML attributes, child objects are elements, and
    /// the XmlIgnore properties hold run-time state only.
    /// </summary>
    [System.Serializable()]
    public class FB {
        /// <summary>
        /// FBType starts as "User", so an FB read from XML without an FBType attribute keeps this
        /// value.
        /// </summary>
        private const string DEFAULT_FB_TYPE = "User";
        [System.Xml.Serialization.XmlElement("FBKind")]
        public Kind FBKind {get;set;}

        [System.Xml.Serialization.XmlAttribute("FBName")]
        public string FBName {get;set;}

        [System.Xml.Serialization.XmlAttribute("LibraryName")]
        public string LibraryName {get;set;}

        /// <summary>
        /// StepCount and UserFbSize are kept as strings and written verbatim as attributes; nothing
        /// here parses them as numbers.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("StepCount")]
        public string StepCount {get;set;}

        [System.Xml.Serialization.XmlAttribute("UserFbSize")]
        public string UserFbSize {get;set;}

        [System.Xml.Serialization.XmlAttribute("FBType")]
        public string FBType {get;set;}

        [System.Xml.Serialization.XmlElement("Function")]
        public Function Function {get;set;}

        [System.Xml.Serialization.XmlElement("Discription")]
        public Discription Discription {get;set;}

        /// <summary>
        /// With no XmlElement attribute, this property is written as an element named Terminals.
        /// </summary>
        public Terminals Terminals {get;set;}

        /// <summary>
        /// Delegates to Terminals.Clone, so how deep the copy goes is decided by that class.
        /// </summary>
        public Terminals CloneTerminals() {
            return this.Terminals.Clone();
        }

        public Terminals CloneTerminals(string language) {
            return this.Terminals.Clone(language);       
        }

        /// <summary>
        /// Set true by FBs.MergeNonExpert for FBs that exist only in the XML list; Clone resets it
        /// to false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool NoActualSituation {get;set;}

        /// <summary>
        /// Composite format string that FBNameForDisplay fills with FBName; it is empty by default
        /// and after Clone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string ErrorTextFormat {get; set;}

        public FB() {
            FBKind = new Kind();
            FBName = string.Empty;
            LibraryName = string.Empty;
            StepCount = string.Empty;
            UserFbSize = string.Empty;
            FBType = DEFAULT_FB_TYPE;
            Function = new Function();
            Discription = new Discription();
            Terminals = new Terminals();
            ErrorTextFormat = string.Empty;
        }

        /// <summary>
        /// Overwrites only LibraryName; called for every FB by FBs.UpdateLibraryName.
        /// </summary>
        internal void UpdateLibraryName(string SelectedLibraryName) {
            LibraryName = SelectedLibraryName;
        }

        /// <summary>
        /// Returns a new FB with copied scalar fields that shares the same FBKind, Function,
        /// Discription and Terminals objects, so later changes to those children show through both
        /// FBs. The run-time flag and format string are reset rather than copied.
        /// </summary>
        public FB Clone() {
            FB srcfb = new FB();
            srcfb.FBKind = this.FBKind;
            srcfb.FBName = this.FBName;
            srcfb.LibraryName = this.LibraryName;
            srcfb.StepCount = this.StepCount;
            srcfb.UserFbSize = this.UserFbSize;
            srcfb.FBType = this.FBType;
            srcfb.Function = this.Function;
            srcfb.Discription = this.Discription;
            srcfb.Terminals = this.Terminals;
            srcfb.NoActualSituation = false;
            srcfb.ErrorTextFormat = string.Empty;
            return srcfb;
        }

        /// <summary>
        /// Takes scalar fields and child references from srcFB but merges Terminals in place
        /// through Terminals.Merge, keeping this FB's own Terminals object; NoActualSituation is
        /// left unchanged.
        /// </summary>
        internal void Merge(FB srcFB) {
            this.FBKind = srcFB.FBKind;
            this.FBName = srcFB.FBName;
            this.LibraryName = srcFB.LibraryName;
            this.StepCount = srcFB.StepCount;
            this.UserFbSize = srcFB.UserFbSize;
            this.FBType = srcFB.FBType;
            this.Function = srcFB.Function;
            this.Discription = srcFB.Discription;
            this.Terminals.Merge(srcFB.Terminals);
            this.ErrorTextFormat = srcFB.ErrorTextFormat;
        }

        /// <summary>
        /// Identical to Merge except that terminals are combined with Terminals.MergeNonExpert.
        /// </summary>
        internal void MergeNonExpert(FB srcFB) {
            this.FBKind = srcFB.FBKind;
            this.FBName = srcFB.FBName;
            this.LibraryName = srcFB.LibraryName;
            this.StepCount = srcFB.StepCount;
            this.UserFbSize = srcFB.UserFbSize;
            this.FBType = srcFB.FBType;
            this.Function = srcFB.Function;
            this.Discription = srcFB.Discription;
            this.Terminals.MergeNonExpert(srcFB.Terminals);
            this.ErrorTextFormat = srcFB.ErrorTextFormat;
        }

        /// <summary>
        /// Fills {0} in ErrorTextFormat with FBName; for example format "{0} *" and FBName "Fb1"
        /// give "Fb1 *", while the default empty format gives an empty string.
        /// </summary>
        public string FBNameForDisplay {
            get {
                return string.Format(this.ErrorTextFormat, this.FBName);
            }
        }
        
        /// <summary>
        /// Returns the matching Terminal object found by Terminals.ContainsKey, not a bool.
        /// </summary>
        public Terminal ContainsTerminal(string key) {
            return this.Terminals.ContainsKey(key);
        }

        /// <summary>
        /// FB validity is entirely whatever Terminals.Valid reports.
        /// </summary>
        public bool Valid {
            get {
                return Terminals.Valid;
            }
        }
    }

    /// <summary>
    /// Localized kind name of an FB; FBs.ExistsFbKind compares against every language entry here.
    /// </summary>
    [System.Serializable()]
    public class Kind {
        [System.Xml.Serialization.XmlElement("Text")]
        public TextList Text {get;set;}

        public Kind() {
            Text = new TextList();
        }
    }

    /// <summary>
    /// Root of the FB kind file; each name is written as a sibling &lt;FBKind&gt; element under
    /// &lt;FBKinds&gt;.
    /// </summary>
    public class FBKinds {
        [System.Xml.Serialization.XmlElement("FBKind")]
        public System.Collections.Generic.List<FBKind> FBKind { get; set; }

        public FBKinds() {
            FBKind = new System.Collections.Generic.List<FBKind>();
        }

        /// <summary>
        /// Linear search using string ==, an exact case-sensitive comparison, that returns true on
        /// the first match.
        /// </summary>
        public bool Contains(string key) {
            foreach (FBKind obj in FBKind) {
                if (obj.FBKindName == key) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// XmlText makes the name the element's text content, as in &lt;FBKind&gt;name&lt;/FBKind&gt;.
    /// </summary>
    public class FBKind {
        [System.Xml.Serialization.XmlText]
        public string FBKindName { get; set; }

        public FBKind() {
            FBKindName = string.Empty;
        }
    }

    /// <summary>
    /// Reads and writes FBKinds; unlike the config loader it neither creates a missing directory
    /// nor supplies defaults.
    /// </summary>
    public class FBKindsRegistrationXml {
        public int Save(string path, FBKinds fbkinds) {
            FBKinds root = fbkinds;

            return this.Serialize(path, root);
        }

        /// <summary>
        /// A failure to open the file returns FBKindRegistration.SAVE_FAILED_XML, while the
        /// remaining codes come from XmlRegistration.ResultID.
        /// </summary>
        private int Serialize(string path, FBKinds root) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamWriter writer = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(FBKinds));
            try {
                writer = new System.IO.StreamWriter(path, false, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (writer != null) {
                    writer.Close();
                }
                return (int)FBKindRegistration.ResultID.SAVE_FAILED_XML;
            }
            try {
                serializer.Serialize(writer, root);
                writer.Close();
            } catch (System.InvalidOperationException) {
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (System.IO.IOException) {
                    return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
                }
                return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// There is no existence check, so a missing file raises FileNotFoundException, which is an
        /// IOException, and returns READ_FAILED_XML; obj changes only on success.
        /// </summary>
        public int Load(string xmlPath, ref FBKinds obj) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamReader reader = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(FBKinds));
            try {
                reader = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)XmlRegistration.ResultID.READ_FAILED_XML;
            }
            try {
                obj = (FBKinds)serializer.Deserialize(reader);
            } catch (System.InvalidOperationException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            if (reader != null) {
                reader.Close();
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }
    }

    /// <summary>
    /// List of FBs that is written as repeated &lt;FB&gt; elements, with lookup, merge, per-library
    /// replacement and deep-copy helpers.
    /// </summary>
    [System.Serializable()]
    public class FBs {
        [System.Xml.Serialization.XmlElement("FB")]
        public System.Collections.Generic.List<FB> FBList {get;set;}

        public FBs() {
            FBList = new System.Collections.Generic.List<FB>();
        }

        /// <summary>
        /// Gives every FB in the list the same library name.
        /// </summary>
        public void UpdateLibraryName(string SelectedLibraryName) {
            foreach (FB fb in FBList) {
                fb.UpdateLibraryName(SelectedLibraryName);
            }
        }
    
        /// <summary>
        /// Linear search on FBName that returns the first match or null.
        /// </summary>
        public FB ContainsKey(string fbName) {
            foreach (FB fb in FBList) {
                if (fb.FBName.Equals(fbName)) {
                    return fb;
                }
            }
            return null;
        }

        private FB ContainsKey(string libraryName, string fbName) {
            foreach (FB fb in FBList) {
                if (fb.LibraryName == libraryName && fb.FBName == fbName) {
                    return fb;
                }
            }
            return null;
        }

        /// <summary>
        /// For each FB in this list that has a namesake in xmlFBs, pulls values from it with
        /// FB.Merge. FBs without a match stay untouched, and FBs that exist only in xmlFBs are
        /// ignored here, unlike in MergeNonExpert.
        /// </summary>
        public void Merge(FBs xmlFBs) {
            foreach (FB motionFB in FBList) {
                FB xmlFB = xmlFBs.ContainsKey(motionFB.FBName);
                if (xmlFB != null) {
                    motionFB.Merge(xmlFB);
                }
            }
        }
        
        /// <summary>
        /// Merges namesakes with FB.MergeNonExpert, then appends clones of FBs that exist only in
        /// xmlFBs; for example this [A] and xml [A, B] become [A merged, B clone with
        /// NoActualSituation true].
        /// </summary>
        public void MergeNonExpert(FBs xmlFBs) {
            foreach (FB motionFB in FBList) {
                FB xmlFB = xmlFBs.ContainsKey(motionFB.FBName);
                if (xmlFB != null) {
                    motionFB.MergeNonExpert(xmlFB);
                }
            }
            // Add FBs that are in xmlFBs but not in this list, marked as having no actual definition.
            {
                // Additions are gathered first and appended after the scan, so each lookup sees
                // only the FBs present before this step; as a result, two xml FBs sharing a name
                // that is absent here are both appended.
                System.Collections.Generic.List<FB> NoRegistrationFBList = new System.Collections.Generic.List<FB>();
                foreach (FB xmlFB in xmlFBs.FBList) {
                    FB motionFB = this.ContainsKey(xmlFB.FBName);
                    if (motionFB == null) {
                        // The clone shares its child objects, Terminals included, with the FB in
                        // xmlFBs.
                        FB targetFB = xmlFB.Clone();
                        targetFB.NoActualSituation = true;
                        NoRegistrationFBList.Add(targetFB);
                    }
                }
                if(NoRegistrationFBList.Count > 0) { 
                    FBList.AddRange(NoRegistrationFBList);
                }
            }
        }

        /// <summary>
        /// FB種別が存在するか判定します。判定対象FBKindsInfo.xmlにてすべてのケースをカバーした場合にトゥルーを返却しますが、本関数では処理の高速化のため、最初の判定でtrueを返却します。
        /// </summary>
        /// <param name="fbkind"></param>
        /// <returns></returns>
        public bool ExistsFbKind(string fbkind) {
            // Compares fbkind against every language's text of every FB's kind, so a match in any
            // language counts.
            foreach (FB fb in FBList) {
                for (int i = 0; i < fb.FBKind.Text.Count; i++) {
                    if (fb.FBKind.Text[i].Value == fbkind) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 同一ライブラリ名称単位でFBを更新する
        /// </summary>
        /// <param name="src"></param>
        public void UpdatePerLibrary(FBs src) {

            // A null source, a null list or an empty list leaves this list unchanged.
            if (src == null) {
                return;
            }
            if (src.FBList == null) {
                return;
            }
            if (src.FBList.Count == 0) {
                return;
            }
            
            // Only the first source FB's LibraryName selects what to remove, but every source FB
            // is appended regardless of its own LibraryName.
            string key = src.FBList[0].LibraryName;
            // Matches are collected before removal because removing from FBList while enumerating
            // it with foreach would throw InvalidOperationException.
            System.Collections.Generic.List<FB> gettedFBList = new System.Collections.Generic.List<FB>();
            foreach (FB fb in FBList) {
                if (fb.LibraryName == key) {
                    gettedFBList.Add(fb);
                }
            }
            
            // 検索結果オブジェクト削除
            if (gettedFBList.Count > 0) {
                foreach (FB fb in gettedFBList) {
                    FBList.Remove(fb);
                } 
            }

            // 同一ライブラリ名称を保持するFBを追加
            foreach (FB fb in src.FBList)
            {
                // The source FB objects themselves are added, not copies. Example: [A(L1), B(L2),
                // C(L1)] updated with [D(L1)] becomes [B, D], with the new FBs at the end.
                FBList.Add(fb);
            }
        }

        /// <summary>
        /// Produces a full deep copy by round-tripping through BinaryFormatter in memory, unlike
        /// FB.Clone. Every object reachable from this list must be marked Serializable, as FB,
        /// Kind, Function, Discription, TextList and Text are, or Serialize throws
        /// SerializationException.
        /// </summary>
        public FBs Clone()
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                //BinaryFormatterを作成
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                //シリアル化して、メモリ ストリームに格納
                formatter.Serialize(stream, this);

                //ストリームの位置を先頭にする
                stream.Position = 0;

                //逆シリアル化して返す (オブジェクトの型を適切に変換する必要あり)
                return (FBs)formatter.Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// Localized function text of an FB.
    /// </summary>
    [System.Serializable()]
    public class Function {
        [System.Xml.Serialization.XmlElement("Text")]
        public TextList Text {get;set;}

        public Function() {
            Text = new TextList();
        }
    }

    /// <summary>
    /// Reads and writes the Libraries collection file, with a format-version check on load.
    /// </summary>
    public class LibrariesRegistrationXml {
        // ライブラリ仕様バージョン
        private const float VERSION = 1.00f;


        /// <summary>
        /// Stamps "1.00" onto the caller's object before writing, so that object is changed even
        /// when the write then fails; Load accepts this value because it is not greater than
        /// VERSION.
        /// </summary>
        public int Save(string path, Libraries libraries) {
            libraries.FormatVersion = "1.00";
            return this.Serialize(path, libraries);
        }

        /// <summary>
        /// Result codes come from both LibraryRegistration.ResultID and XmlRegistration.ResultID.
        /// </summary>
        private int Serialize(string path, Libraries libraries) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamWriter writer = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Libraries));
            try {
                writer = new System.IO.StreamWriter(path, false, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (writer != null) {
                    writer.Close();
                }
                return (int)LibraryRegistration.ResultID.SAVE_FAILED_XML;
            }
            try {
                serializer.Serialize(writer, libraries);
                writer.Close();
            } catch (System.InvalidOperationException) {
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (System.IO.IOException) {
                    return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
                }
                return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// Runs in this order: existence check, opening the reader, reading the version with
        /// XmlDocument, comparing it to VERSION, then deserializing through the reader opened
        /// earlier.
        /// </summary>
        public int Load(string xmlPath, ref Libraries obj) {
            if (System.IO.File.Exists(xmlPath) == false) {
                return (int)LibraryRegistration.ResultID.XML_NOT_FOUND;
            }

            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamReader reader = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Libraries));
            try {
                reader = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)LibraryRegistration.ResultID.READ_FAILED_XML;
            }

            // バージョン取得(バージョン取得のみのため、XmlDocument Read追加)
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With a null resolver, no external DTD or entity references are fetched while the
            // document is loaded only to read its version.
            doc.XmlResolver = null;
            try {
                doc.Load(xmlPath);
            } catch (System.Xml.XmlException) {
                reader.Close();
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            // Matches only a root <Libraries> element that carries FormatVersion; a missing
            // attribute or a different root gives INVALID_TYPE_XML.
            System.Xml.XmlNodeList nodes = doc.SelectNodes("/Libraries[@FormatVersion]");
            if (nodes.Count == 0) {
                reader.Close();
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            float formatVersion;
            // The invariant culture makes "1.00" parse the same under any system decimal
            // separator; an unparsable value leaves formatVersion at 0, which passes the check
            // below.
            float.TryParse(nodes.Item(0).Attributes["FormatVersion"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out formatVersion);
            // Only newer files are rejected: "1.10" parses to 1.1, which exceeds 1.00 and gives
            // VERSION_MISMATCH, while "1.00" and older values go on to deserialize.
            if (formatVersion > VERSION) {
                reader.Close();
                return (int)LibraryRegistration.ResultID.VERSION_MISMATCH;
            }

            try {
                // The reader has not been consumed yet, because XmlDocument loaded the file on its
                // own, so deserialization starts at the beginning of the file.
                obj = (Libraries)serializer.Deserialize(reader);
            } catch (System.InvalidOperationException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            if (reader != null) {
                reader.Close();
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }
    }
    
    /// <summary>
    /// A library with Name and FormatVersion attributes, a &lt;ReferenceLibraries&gt; element
    /// wrapping &lt;ReferenceLibrary&gt; items, and an &lt;FBs&gt; element wrapping &lt;FB&gt;
    /// items.
    /// </summary>
    public class Library {

        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name {get;set;}
 
        [System.Xml.Serialization.XmlAttribute("FormatVersion")]
        public string FormatVersion {get;set;}

        public ReferenceLibraries ReferenceLibraries {get;set;}
 
        public FBs FBs {get;set;}

        public Library() {
            this.Name = string.Empty;
            this.FormatVersion = string.Empty;
            this.ReferenceLibraries = new ReferenceLibraries();
            this.FBs = new FBs();
        }
    }

    /// <summary>
    /// Root of the library collection file, holding each library as a sibling &lt;Library&gt;
    /// element.
    /// </summary>
    public class Libraries {

        public Libraries() {
            FormatVersion = string.Empty;
            LibraryList = new System.Collections.Generic.List<Library>();
        }

        [System.Xml.Serialization.XmlAttribute("FormatVersion")]
        public string FormatVersion {get;set;}

        [System.Xml.Serialization.XmlElement("Library")]
        public System.Collections.Generic.List<Library> LibraryList {get;set;}

        /// <summary>
        /// Returns the first library whose Name equals libraryName, or null.
        /// </summary>
        public Library ContainsKey(string libraryName) {
            foreach(Library library in LibraryList) {
                if (library.Name.Equals(libraryName)) {
                    return library;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the first library with the same Name at its current position, or appends when
        /// there is none; for example [L1, L2] updated with a new L2 keeps the order [L1, L2'].
        /// </summary>
        public void UpdateLibrary(Library library) {
            for(int i = 0; i < LibraryList.Count; i++) {
                if(LibraryList[i].Name == library.Name) {
                    LibraryList[i] = null;
                    LibraryList[i] = library;
                    return;
                }
            }
            LibraryList.Add(library);
        }
    }

    /// <summary>
    /// Wrapper for the libraries an FB library refers to.
    /// </summary>
    public class ReferenceLibraries {

        [System.Xml.Serialization.XmlElement("ReferenceLibrary")]
        public System.Collections.Generic.List<ReferenceLibrary> ReferenceLibraryList {get;set;}

        public ReferenceLibraries() {
            ReferenceLibraryList = new System.Collections.Generic.List<ReferenceLibrary>();
        }
    
        /// <summary>
        /// Returns the first entry whose LibraryName equals libraryName, or null.
        /// </summary>
        public ReferenceLibrary ContainsKey(string libraryName) {
            foreach (ReferenceLibrary referenceLibrary in ReferenceLibraryList) {
                if (referenceLibrary.LibraryName.Equals(libraryName)) {
                    return referenceLibrary;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Only LibraryName is stored in XML; LibraryPath and LibraryFullName are run-time values that
    /// start empty after loading.
    /// </summary>
    public class ReferenceLibrary {

        [System.Xml.Serialization.XmlAttribute("LibraryName")]
        public string LibraryName {get;set;}

        [System.Xml.Serialization.XmlIgnore()]
        public string LibraryPath {get;set;}

        [System.Xml.Serialization.XmlIgnore()]
        public string LibraryFullName {get;set;}

        public ReferenceLibrary() {
            LibraryName = string.Empty;
            LibraryPath = string.Empty;
            LibraryFullName = string.Empty;
        }
    }

    /// <summary>
    /// One localized string, written as &lt;Text Language="code"&gt;value&lt;/Text&gt;.
    /// </summary>
    [System.Serializable()]
    public class Text {
        //言語
        [System.Xml.Serialization.XmlAttribute("Language")]
        public string Language {get;set;}
        //値
        [System.Xml.Serialization.XmlText]
        public string Value {get;set;}

        public Text () {
            Language = string.Empty;
            Value = string.Empty;
        }

        public Text (string Language, string value) {
            this.Language = Language;
            this.Value = value;
        }
    }

    /// <summary>
    /// List of per-language texts with a lookup by language code.
    /// </summary>
    [System.Serializable()]
    public class TextList : System.Collections.Generic.List<Text> {
        /// <summary>
        /// Reading a language that is not present appends a new empty Text for it, so a lookup
        /// changes the list; for example a list holding only ja-JP grows from one to two entries
        /// after this["en-US"] is read.
        /// </summary>
        public new Text this[string key] {
            get {
                foreach(Text t in this) {
                    if (t.Language == key) {
                        return t;
                    }
                }
                Text text = new Text(key, string.Empty);
                Add(text);
                return text;
            }
        }
    }
    /// <summary>
    /// Root of the language file, mapping each system language code to the I/O languages offered
    /// under it.
    /// </summary>
    public class Languages {
        [System.Xml.Serialization.XmlElement("SystemLanguage")]
        public System.Collections.Generic.List<SystemLanguageIOList> SystemLanguage {get;set;}

        /// <summary>
        /// Returns the live IOLanguage list of the first entry whose code matches, not a copy, or
        /// null when none matches.
        /// </summary>
        public System.Collections.Generic.List<IOLanguage> this[string code] {
            get {
                for(int i = 0; i < SystemLanguage.Count; i++) {
                    if (SystemLanguage[i].code == code) {
                        return SystemLanguage[i].IOLanguage;
                    }
                }
                return null;
            }
        }

        public Languages() {
            SystemLanguage = new System.Collections.Generic.List<SystemLanguageIOList>();
        }
    }

    /// <summary>
    /// One system language with the I/O languages listed for it.
    /// </summary>
    public class SystemLanguageIOList {
        //システムの言語種別
        [System.Xml.Serialization.XmlAttribute("code")]
        public string code { get; set; }

        //I/Oの言語リスト
        [System.Xml.Serialization.XmlElement("IOLanguage")]
        public System.Collections.Generic.List<IOLanguage> IOLanguage { get; set; }

        public SystemLanguageIOList() {
            code = string.Empty;
            IOLanguage = new System.Collections.Generic.List<IOLanguage>();
        }
    }

    /// <summary>
    /// An I/O language code with its display name; with no constructor, both stay null until they
    /// are set or read from XML.
    /// </summary>
    public class IOLanguage {
        //言語コード
        [System.Xml.Serialization.XmlAttribute("code")]
        public string code { get; set; }

        //言語名
        [System.Xml.Serialization.XmlAttribute("name")]
        public string name { get; set; }
    }

    /// <summary>
    /// Reads and writes Languages and builds the default table when the file is missing.
    /// </summary>
    public class LanguagesRegistrationXml {
        /// <summary>
        /// 言語コード
        /// </summary>
        private const string LANGUAGE_CODE_EN_US = "en-US";
        private const string LANGUAGE_CODE_JA_JP = "ja-JP";
        private const string LANGUAGE_CODE_ZH_CN = "zh-CN";

        /// <summary>
        /// en-US 英語表記
        /// </summary>
        private const string LANGUAGE_EN_US_NAME_EN_US = "English (United States)";

        /// <summary>
        /// en-US 日本語表記
        /// </summary>
        private const string LANGUAGE_EN_US_NAME_JA_JP = "Japanese (Japan)";

        /// <summary>
        /// en-US 中国語表記
        /// </summary>
        private const string LANGUAGE_EN_US_NAME_ZH_CN = "Chinese (Simplified, PRC)";

        /// <summary>
        /// ja-JP 英語表記
        /// </summary>
        private const string LANGUAGE_JA_JP_NAME_EN_US = "英語 (アメリカ合衆国)";

        /// <summary>
        /// ja-JP 日本語表記
        /// </summary>
        private const string LANGUAGE_JA_JP_NAME_JA_JP = "日本語 (日本)";

        /// <summary>
        /// ja-JP 中国語表記
        /// </summary>
        private const string LANGUAGE_JA_JP_NAME_ZH_CN = "中文-簡体字(中華人民共和国)";

        /// <summary>
        /// Passes the object unchanged to Serialize.
        /// </summary>
        public int Save(string xmlPath, Languages language) {
            Languages root = language;

            return this.Serialize(xmlPath, root);
        }

        /// <summary>
        /// Every result here comes from LanguageRegistration.ResultID; no directory is created
        /// before writing.
        /// </summary>
        private int Serialize(string xmlPath, Languages root) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamWriter writer = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Languages));
            try {
                writer = new System.IO.StreamWriter(xmlPath, false, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (writer != null) {
                    writer.Close();
                }
                return (int)LanguageRegistration.ResultID.SAVE_FAILED_XML;
            }
            try {
                serializer.Serialize(writer, root);
                writer.Close();
            } catch (System.InvalidOperationException) {
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (System.IO.IOException) {
                    return (int)LanguageRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
                }
                return (int)LanguageRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
            }
            return (int)LanguageRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// A missing file is replaced by the defaults from Create, written out, and reported as
        /// SUCCEEDED whatever Save returns; otherwise obj changes only on a successful deserialize.
        /// </summary>
        public int Load(string xmlPath, ref Languages obj) {
            if ( ! System.IO.File.Exists(xmlPath) ) {
                // 読み込むファイルが存在しなければ、初期値を設定して保存する
                Create(ref obj);
                Save(xmlPath, obj);
                return (int)LanguageRegistration.ResultID.SUCCEEDED;
            }
            
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamReader reader = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Languages));
            try {
                reader = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)LanguageRegistration.ResultID.READ_FAILED_XML;
            }
            try {
                obj = (Languages)serializer.Deserialize(reader);
            } catch (System.InvalidOperationException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)LanguageRegistration.ResultID.INVALID_TYPE_XML;
            }
            if (reader != null) {
                reader.Close();
            }

            return (int)LanguageRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// Builds two system-language entries, en-US and ja-JP, each listing en-US, ja-JP and zh-CN
        /// as I/O languages with names written in that system language; zh-CN gets no
        /// system-language entry of its own.
        /// </summary>
        public void Create(ref Languages obj) {
            obj = new Languages();
            SystemLanguageIOList languages;
            {
                languages = new SystemLanguageIOList();
                IOLanguage item;

                languages.code = LANGUAGE_CODE_EN_US;
                // 英語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_EN_US;
                    item.name = LANGUAGE_EN_US_NAME_EN_US;
                    languages.IOLanguage.Add(item);
                }
                // 日本語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_JA_JP;
                    item.name = LANGUAGE_EN_US_NAME_JA_JP;
                    languages.IOLanguage.Add(item);
                }
                // 中国語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_ZH_CN;
                    item.name = LANGUAGE_EN_US_NAME_ZH_CN;
                    languages.IOLanguage.Add(item);
                }
                obj.SystemLanguage.Add(languages);
            }
            {
                languages = new SystemLanguageIOList();
                IOLanguage item;

                languages.code = LANGUAGE_CODE_JA_JP;
                // 英語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_EN_US;
                    item.name = LANGUAGE_JA_JP_NAME_EN_US;
                    languages.IOLanguage.Add(item);
                }
                // 日本語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_JA_JP;
                    item.name = LANGUAGE_JA_JP_NAME_JA_JP;
                    languages.IOLanguage.Add(item);
                }
                // 中国語
                {
                    item = new IOLanguage();
                    item.code = LANGUAGE_CODE_ZH_CN;
                    item.name = LANGUAGE_JA_JP_NAME_ZH_CN;
                    languages.IOLanguage.Add(item);
                }
                obj.SystemLanguage.Add(languages);
            }
        }
    }

    /// <summary>
    /// Reads and writes a single Library file holding the FBs and references of one library.
    /// </summary>
    public class MotionLibraryRegistrationXml {
        // ライブラリ仕様バージョン
        private const float VERSION = 1.00f;


        /// <summary>
        /// fbs must contain at least one FB, because the library name is taken from the first FB;
        /// an empty list throws ArgumentOutOfRangeException. The version is fixed at "1.00".
        /// </summary>
        public int Save(string path, FBs fbs, ReferenceLibraries referenceLibraries) {
            Library root = new Library();
            root.Name = fbs.FBList[0].LibraryName;
            root.FormatVersion = "1.00";
            root.ReferenceLibraries = referenceLibraries;
            root.FBs = fbs;

            return this.Serialize(path, root);
        }

        /// <summary>
        /// Same open-then-write pattern as the other Serialize methods, with the root element
        /// &lt;Library&gt;.
        /// </summary>
        private int Serialize(string path, Library root) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamWriter writer = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Library));
            try {
                writer = new System.IO.StreamWriter(path, false, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (writer != null) {
                    writer.Close();
                }
                return (int)LibraryRegistration.ResultID.SAVE_FAILED_XML;
            }
            try {
                serializer.Serialize(writer, root);
                writer.Close();
            } catch (System.InvalidOperationException) {
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (System.IO.IOException) {
                    return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
                }
                return (int)XmlRegistration.ResultID.ALREADY_USED_BY_OTHER_PROCESSES_XML;
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }

        /// <summary>
        /// There is no existence check, so a missing file returns READ_FAILED_XML from the reader's
        /// IOException. The version is then read and checked against VERSION before deserializing,
        /// as in LibrariesRegistrationXml.Load.
        /// </summary>
        public int Load(string xmlPath, ref Library obj) {
            System.Xml.Serialization.XmlSerializer serializer;
            System.IO.StreamReader reader = null;

            serializer = new System.Xml.Serialization.XmlSerializer(typeof(Library));
            try {
                reader = new System.IO.StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            } catch (System.IO.IOException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)LibraryRegistration.ResultID.READ_FAILED_XML;
            }

            // バージョン取得(バージョン取得のみのため、XmlDocument Read追加)
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            try {
                doc.Load(xmlPath);
            } catch (System.Xml.XmlException) {
                reader.Close();
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            // Requires a root <Library> element that carries FormatVersion.
            System.Xml.XmlNodeList nodes = doc.SelectNodes("/Library[@FormatVersion]");
            if (nodes.Count == 0) {
                reader.Close();
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            float formatVersion;
            // An unparsable version leaves 0 and passes the check, while anything above 1.00
            // returns VERSION_MISMATCH.
            float.TryParse(nodes.Item(0).Attributes["FormatVersion"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out formatVersion);
            if (formatVersion > VERSION) {
                reader.Close();
                return (int)LibraryRegistration.ResultID.VERSION_MISMATCH;
            }

            try {
                obj = (Library)serializer.Deserialize(reader);
            } catch (System.InvalidOperationException) {
                if (reader != null) {
                    reader.Close();
                }
                return (int)XmlRegistration.ResultID.INVALID_TYPE_XML;
            }
            if (reader != null) {
                reader.Close();
            }
            return (int)XmlRegistration.ResultID.SUCCEEDED;
        }
    }

    /// <summary>
    /// Plain pair of a language code and its display name, both empty by default.
    /// </summary>
    public class SystemLanguage {
        public SystemLanguage() {
            Code = string.Empty;
            Name = string.Empty;
        }
        /// <summary>
        /// 言語コード
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 言語名
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// Plain list of SystemLanguage with no members of its own.
    /// </summary>
    public class SystemLanguageList : System.Collections.Generic.List<SystemLanguage> {

    }
}
