namespace LibraryRegistrationInfo {

#if true
    [System.Serializable]
    public class Terminal {
        #region AdeVariableBlockType

        public enum AdeVariableBlockType {
            adeVarBlockVar = 1,           // Ętópó[ĩgulçĪ¾AĪ[ĩIčbgN
            adeVarBlockVarInput = 2,           // üÍŋ­đjĪ¾ÅűĨzbgóÕĖ čbgN 
            adeVarBlockVarOutput = 3,           // oÍŋ­ėjĪūŨÍAčbgN 
            adeVarBlockVarInOut = 4,           // üoÍŋ­éjĪüoÍ̘ūÆÅőønÜ čbgN 
            adeVarBlockVarExternal = 5,           // OēųĖ čbgN 
            adeVarBlockVarGlobal = 6,           // [Jijĸۏ̉ŋ­đژÏūÆÅőønÜ čbgN
            adeVarBlockVarAccess = 7,           // ŋ­ĖÎąķų¯tânéŋ­ 
            adeVarBlockVarAuto = 8,           // ŋ­ĖÃûýűûęépó[ĩgĪ¾AĪ[ĩIčbgN 
            adeVarBlockVarAlias = 9,           // Aliasĩwčpŋ­ĖŌÅAųŪ_éŋÉéŋ­đ 
            // wčéąÆđðķíÈąÆ 
            adeVarBlockVarExternalPg = 10,          // Ę[ÃOējPGųĖ čbgN 
            adeVarBlockVarGlobalPg = 11,          // [ÃĢaáwčkv[Jijđcļé[Ï èbgN 
            adeVarBlockVarExternalFb = 12,          // Ę[ÃOējMAųĖ čbgN 
            adeVarBlockVarGlobalFb = 13,               // Ę[Ã[Ï istĢaáwčkvacĻĖ č bgN
            // The names MotionFBManager uses. Declared after the names above, so the XML text of
            // a shared value stays the first name; RETAIN and Ctrl are block types of their own.
            In = adeVarBlockVarInput,
            VIN = adeVarBlockVarInput,
            VOUT = adeVarBlockVarOutput,
            VINOUT = adeVarBlockVarInOut,
            GLOBAL = adeVarBlockVarGlobal,
            RETAIN = 14,
            Ctrl = 15
        }
        #endregion
        [System.Xml.Serialization.XmlAttribute("BlockType")]
        public AdeVariableBlockType BlockType { get; set; }

        [System.Xml.Serialization.XmlAttribute("TerminalName")]
        public string TerminalName { get; set; }   // ŋ­lṁįHubTerminalOAubN`FbNĖÆÛļŌśčéÉépĖCpeBüų
       

        [System.Xml.Serialization.XmlAttribute("DataType")]
        public string DataType { get; set; }       // £g{bNX^Cvp

        [System.Xml.Serialization.XmlAttribute("LowerLimit")]
        public string LowerLimit { get; set; }    //A­lẂÌš

        [System.Xml.Serialization.XmlAttribute("UpperLimit")]
        public string UpperLimit { get; set; }     //A­lẂÌšįjLj

        [System.Xml.Serialization.XmlIgnore]
        public string ErrorTextFormat { get; set; }
        //ŋ­oįÅĨdlçļŹņéŋ­jF"{0}"Op[hLĪP"{1}"L¸èååąÍóLøÅÍĸŋÜšņA
        //ūĖ \[XMDīĪQņ]


        public string DisplayTerminalName { get; set; } //eK·}bNXĩ­FstringrLd

        [System.Xml.Serialization.XmlElement("Unit")]
        public Unit Unit { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string DisplayUnit { get; set; }

        [System.Xml.Serialization.XmlElement("Discription")]
        public Discription Discription { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string DisplayDiscription { get; set; }

        public string TerminalNameForDisplay {
            get { return string.Format(ErrorTextFormat, TerminalName); }
        }  //ŲVĪÚąĖHubTerminalOĖóā\¸ééīŲVĪ

        //ëNZ
        internal Terminal Clone() {
            Terminal ret = new Terminal();
            ret.BlockType = this.BlockType;
            ret.TerminalName = this.TerminalName;
            ret.DataType = this.DataType;
            ret.LowerLimit = this.LowerLimit;
            ret.UpperLimit = this.UpperLimit;
            ret.DisplayTerminalName = this.DisplayTerminalName;
            ret.Unit = this.Unit;
            ret.Discription = this.Discription;
            ret.AlarmTerminalDiagnosisExecution = this.AlarmTerminalDiagnosisExecution;
            ret.AlarmTerminal = this.AlarmTerminal;
            ret.NoEntity = this.NoEntity;
            ret.ErrorTextFormat = this.ErrorTextFormat;
            return ret;
        }
        internal Terminal Clone(string language) {
            Terminal ret = new Terminal();
            ret.BlockType = this.BlockType;
            ret.TerminalName = this.TerminalName;
            ret.DataType = this.DataType;
            ret.LowerLimit = this.LowerLimit;
            ret.UpperLimit = this.UpperLimit;
            ret.DisplayTerminalName = this.DisplayTerminalName;
            ret.Unit = this.Unit;
            ret.DisplayUnit = this.Unit.Text[language].Value;
            ret.Discription = this.Discription;
            ret.DisplayDiscription = this.Discription.Text[language].Value;
            ret.AlarmTerminalDiagnosisExecution = this.AlarmTerminalDiagnosisExecution;
            ret.AlarmTerminal = this.AlarmTerminal;
            ret.NoEntity = this.NoEntity;
            ret.ErrorTextFormat = this.ErrorTextFormat;
            return ret;
        }
        //}[W
        internal void Merge(Terminal src) {
            this.BlockType = src.BlockType;
            this.TerminalName = src.TerminalName;
            this.DataType = src.DataType;
            this.LowerLimit = src.LowerLimit;
            this.UpperLimit = src.UpperLimit;
            this.DisplayTerminalName = src.DisplayTerminalName;
            this.Unit = src.Unit;
            this.Discription = src.Discription;
            this.AlarmTerminalDiagnosisExecution = src.AlarmTerminalDiagnosisExecution;
            this.AlarmTerminal = src.AlarmTerminal;
            this.NoEntity = src.NoEntity;
            this.ErrorTextFormat = src.ErrorTextFormat;
        }
        internal void MergeNonExpert(Terminal src) {
            this.TerminalName = src.TerminalName;
            this.LowerLimit = src.LowerLimit;
            this.UpperLimit = src.UpperLimit;
            this.Unit = src.Unit;
            this.Discription = src.Discription;
            this.AlarmTerminalDiagnosisExecution = src.AlarmTerminalDiagnosisExecution;
            this.AlarmTerminal = src.AlarmTerminal;
            this.NoEntity = src.NoEntity;
            this.ErrorTextFormat = src.ErrorTextFormat;
        }

        public Terminal() {
            // [Ɯl
            this.BlockType = AdeVariableBlockType.adeVarBlockVar;
            this.TerminalName = string.Empty;
            this.DataType = string.Empty;
            this.LowerLimit = string.Empty;
            this.UpperLimit = string.Empty;
            this.DisplayTerminalName = string.Empty;
            this.Unit = new Unit();
            this.DisplayUnit = string.Empty;
            this.Discription = new Discription();
            this.DisplayDiscription = string.Empty;
            this.AlarmTerminalDiagnosisExecution = false;
            this.AlarmTerminal = new AlarmTerminal();

            this.IsValidLowerLimit = true;
            this.IsValidUpperLimit = true;
        }

        [System.Xml.Serialization.XmlAttribute("AlarmTerminalDiagnosisExecution")]
        public bool AlarmTerminalDiagnosisExecution { get; set; }

        public AlarmTerminal AlarmTerminal { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool NoEntity { get; set; }  //XLz

        [System.Xml.Serialization.XmlIgnore]
        public bool IsValidUpperLimit { get; set; }  //ŧland`FbNÉOsæĢbl[WâÆęvµÄ éĐ
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValidLowerLimit { get; set; }  //ŧland`FbNÉOsæĢbl[WâÆęvµÄ éĐ

        [System.Xml.Serialization.XmlIgnore]
        public bool Valid {
            get {
                return AlarmTerminal.Valid && !NoEntity && IsValidUpperLimit && IsValidLowerLimit && IsValidAlarmTerminalDiagnosisExecution;
            }
        }
        public bool IsValidAlarmTerminal {
            get { return AlarmTerminal.Valid; }
        }
        public bool IsValidAlarmTerminalDiagnosisExecution {
            get {
                // [ąæüÍŋ­Ėęļ.IŋÂæúÆęvķð 
                //TerminalOOpíķü{
                if (IsInputTerminal) {
                    //Trueļpearing
                    if (AlarmTerminalDiagnosisExecution) {
                        return false;
                    }
                   //Dm\‚æüÍOȚ
                } else {
                    return true;
                }
                return true;
            }
        }


        public bool IsInputTerminal {
            get { return BlockType == AdeVariableBlockType.adeVarBlockVarInput; }
        }

        public bool IsBOOL {
            get { return DataType.Trim().ToUpper() == "BOOL"; }
        }
    }

    [System.Serializable()]
    public class Terminals : System.Collections.Generic.List<Terminal> {
        //"ShÅÍÍpcŧpi[poCgAŧlÛ¯Čļt


        internal Terminals Clone() {
            Terminals ret = new Terminals();
            foreach (Terminal xi in this) {
                ret.Add(xi.Clone());
            }
            return ret;
        }
        internal Terminals Clone(string language) {
            Terminals ret = new Terminals();
            foreach (Terminal xi in this) {
                ret.Add(xi.Clone(language));
            }
            return ret;
        }
        internal void Merge(Terminals srcTerminals) {
            foreach (Terminal item in this) {
                Terminal src = srcTerminals.ContainsKey(item.TerminalName);
                if (src != null) {
                    item.Merge(src);
                }
            }
        }


        //«tOÈķBó
        //ŋ­Mč[ĖķĘéŋ­ą¨Dm©įtO­čÄÄ¢čAĶK{ûýĖćéŋ­­čÄéÆĮÂä
        //===>@@éķ¶áîŧ©

        //paƩXgóÅÍ­čÄĒÆßépălŋ­Mč[ð©l·éŠĖc
        internal void MergeNonExpert(Terminals srcTerminals) {
            foreach (Terminal item in this) {
                Terminal src = srcTerminals.ContainsKey(item.TerminalName);
                if (src != null) {
                    item.MergeNonExpert(src);
                }
            }
            {
                Terminals temp = new Terminals();
                foreach (Terminal item in srcTerminals) {
                    Terminal existing = this.ContainsKey(item.TerminalName);
                    if (existing == null) { //thisĀmĪķ čÆ»-`ashąÎ®HHH
                        Terminal t = item.Clone();
                        t.NoEntity = true;  //TerminalOĐČķçęÄ¢ķAĪģŪčgÉÄéąÆð¢·O
                        temp.Add(t);
                        //Mč[ķĘête|ŋ­ð
                    }
                }
                if (temp.Count > 0) {
                    this.AddRange(temp);
                }
            }
        }

        internal Terminal ContainsKey(string key) {    //NUMBERśķSĪ(@̇Þķž°ŌŲ)
            foreach (Terminal x in this) {
                if (x.TerminalName == key) return x;
            }
            return null;
        }

        public bool Valid {  //Ųā\¸é
            get {
                bool ret = true;
                foreach (Terminal t in this) {
                    ret &= t.Valid;
                }
                return ret;
            }
        }
        public bool Error {  //a°é
            get { return !Valid; }
        }
    }

    [System.Serializable()]
    public class Unit {
        //"ShÅÍÍpcŧp
        //weĖQ
        public Unit() {
            this.Text = new TextList();
        }
        [System.Xml.Serialization.XmlElement("Text")]
        public TextList Text { get; set; }
    }
#endif
}
