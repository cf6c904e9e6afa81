/*
 * Models a motion FB list that is read from and written to XML with XmlSerializer, and provides an
 * accessor that loads and saves it. The root MotionFBList holds a version, a list of FB parameter
 * settings, a list of stations that each carry their own terminals, and a running FB instance
 * number. Load and Save both raise that number to at least the largest FBInstanceNumber held by
 * any station. Lookups in the list classes scan linearly with string ==, and their getters return
 * the first match or null. The accessor returns 0 on success, 1 or 2 when opening or reading
 * fails, and 3 or 4 when opening or writing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;                       // XmlNodeList, XmlNode, XmlDocument
using System.Xml.Serialization;         // xmlSerializer
using System.Xml.XPath;                 // XPathNavigator
using System.Text.RegularExpressions;   // 正規表現

using LibraryRegistrationInfo;

namespace MotionFBManager
{
    /// <summary>
    /// Root of the XML document. Properties without XmlIgnore are written by XmlSerializer as child
    /// elements, FBInstanceNumber included, so the counter is persisted together with the stations.
    /// </summary>
    public class MotionFBList
    {
        /// <summary>
        /// モーションFBリストバージョン
        /// </summary>
        public MotionFBListVersion MotionFBListVersion { get; set; }
        /// <summary>
        /// FBパラメータの設定
        /// </summary>
        public FBParameterSettings FBParameterSettings { get; set; }
        /// <summary>
        /// ステーション群
        /// </summary>
        public Stations Stations { get; set; }
        /// FBインスタンス番号
        public uint FBInstanceNumber { get; set; }

        /// <summary>
        /// Starts every child non-null so a new list can be filled and saved at once. XmlSerializer
        /// also uses this parameterless constructor, so any element missing from a loaded file
        /// keeps these defaults instead of becoming null.
        /// </summary>
        public MotionFBList()
        {
            MotionFBListVersion = new MotionFBListVersion();
            FBParameterSettings = new FBParameterSettings();
            Stations = new Stations();
        }
    }

    /// <summary>
    /// モーションリストバージョン
    /// </summary>
    public class MotionFBListVersion
    {
        /// <summary>
        /// バージョン文字列
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }

        public MotionFBListVersion()
        {
            // Starts empty; Save replaces it with "1.0.0" before writing.
            version = string.Empty;
        }
    }

    /// <summary>
    /// FBパラメータの設定(現在...内部のFBパラメータの設定)
    /// </summary>
    public class FBParameterSettings : List<FBParameterSetting>
    {
        /// <summary>
        /// Inside these loops, this[i] with an int resolves to List&lt;T&gt;'s own indexer, not to
        /// this string indexer, so there is no recursion. The getter returns the first entry whose
        /// ResourceName matches, or null. The setter replaces every matching entry and adds nothing
        /// when none match. For example, with two entries named "R", reading ["R"] gives the first
        /// entry, while writing ["R"] overwrites both.
        /// </summary>
        public FBParameterSetting this[string resourceName]
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].ResourceName == resourceName)
                    {
                        return this[i];
                    }
                }
                return null;
            }
            set
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].ResourceName == resourceName)
                    {
                        this[i] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first element whose resource name and ES bus number both match exactly, or
        /// null, so callers test the result for null rather than for true.
        /// </summary>
        public FBParameterSetting ContainsKey(string resourceName, string esBusNo)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ResourceName == resourceName && this[i].ESBusNo==esBusNo)
                {
                    return this[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// FBパラメータ
    /// </summary>
    public class FBParameterSetting
    {
        /// <summary>
        /// ステーション番号
        /// </summary>
        [XmlElement("StationNo")]
        public string StationNo { get; set; }
        /// <summary>
        /// モーション構成のリソース名
        /// モーション構成からリソース名を取得してXMLを
        /// 設定する
        /// </summary>
        [XmlElement("ResourceName")]
        public string ResourceName { get; set; }
        /// <summary>
        /// パラメータ１―モーションプロセッサタイプ
        /// </summary>
        [XmlElement("ProcessorType")]
        public string ProcessorType { get; set; }       // 定数リストから指定される
        /// <summary>
        /// パラメータ３-ＥＳバス番号
        /// ESバス名はリソースの内容を参照する
        /// 例:ES1, ES2, ES3
        /// </summary>
        [XmlElement("ESBusNo")]
        public string ESBusNo { get; set; }
        /// <summary>
        /// メモリタイプ
        /// </summary>
        [XmlElement("MemoryType")]
        public string MemoryType { get; set; }
        /// <summary>
        /// メモリ先頭アドレス
        /// </summary>
        [XmlElement("BeginAddress")]
        public string BeginAddress { get; set; }
        /// <summary>
        /// 確保バイト数
        /// </summary>
        [XmlElement("AreaSize")]
        public UInt32 AreaSize { get; set; }

        /// <summary>
        /// Each string starts empty and AreaSize starts at 0, so a serialized default setting
        /// writes empty elements rather than omitting them.
        /// </summary>
        public FBParameterSetting()
        {
            StationNo = string.Empty;
            ResourceName = string.Empty;
            ProcessorType = string.Empty;
            ESBusNo = string.Empty;
            MemoryType = string.Empty;
            BeginAddress = string.Empty;
            AreaSize = 0;
        }
    }
    /// <summary>
    /// ステーション群
    /// </summary>
    public class Stations : List<Station>
    {
        /// ステーション番号
        public Station this[string stationNo]
        {
            // Matches on StationNo alone. The getter returns the first match or null, and the
            // setter overwrites every station with that number, which can be several when one
            // station number has more than one FB instance.
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].StationNo == stationNo)
                    {
                        return this[i];
                    }
                }
                return null;
            }
            set
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].StationNo == stationNo)
                    {
                        this[i] = value;
                    }
                }
            }
        }

        ///  ステーション番号、FBインスタンス名
        public Station this[string stationNo, string fbInstanceName]
        {
            // Requires both StationNo and FBInstanceName to match. Otherwise it behaves like the
            // single-key indexer: first match or null on get, and every match replaced on set.
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].StationNo == stationNo && this[i].FBInstanceName == fbInstanceName)
                    {
                        return this[i];
                    }
                }
                return null;
            }
            set
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].StationNo == stationNo && this[i].FBInstanceName == fbInstanceName)
                    {
                        this[i] = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「ステーション番号」を持つが存在することを確認する。
        /// </summary>
        /// <param name="stationNo">
        /// ステーション番号プロパティ
        /// </param>
        /// <returns>
        /// true  : 「ステーション番号」は存在する
        /// false : 「ステーション番号」は存在しない
        /// </returns>
        internal bool StationNoIsOnlyOne(string stationNo)
        {
            // Counts every station with this number and returns true only when the count is
            // exactly one. For example, with stations "1", "1", "2", asking for "1" gives a count
            // of 2 and returns false, and asking for "3" gives 0 and also returns false.
            int nstate = 0;
            foreach (Station st in this)
            {
                if (st.StationNo == stationNo)
                {
                    ++nstate;
                }
            }
            return nstate == 1 ? true : false;
        }
        /// <summary>
        /// 同じインスタンス番号が存在するか
        /// </summary>
        /// <param name="newStation">
        /// 拡張したStationオブジェクト
        /// </param>
        /// <param name="instNumber">
        /// 参照するのオブジェクトのFBインスタンス番号
        /// </param>
        /// <returns>
        /// true  : 存在する
        /// false : 存在しなかった
        /// </returns>
        internal bool ContainSameFBInstanceNumber(Station newStation, uint instNumber)
        {
            // Compares only each station's FBInstanceNumber with instNumber and returns true at
            // the first equal one. Stations left at the default number 0 make a query for 0 return
            // true.
            foreach (Station station in this)
            {
                if (station.FBInstanceNumber == instNumber)
                {
                    return true;
                }
            }
            return false;
        }

    }

    /// <summary>
    /// ステーションとして登録可能かどうか。光ネット通信モジュールとして
    /// 可能かどうか。その結果を格納する。
    ///  <br/>
    ///  0 : 未登録 1 : ステーションとして登録可能 -1：エラー
    /// </summary>
    public class Station 
    {
        /// <summary>
        /// ProgramLanguage is stored as an int, so LD and ST are compared as 0 and 1.
        /// </summary>
        public enum ProgramLanguageType
        {
            LD,
            ST,
        }
        public enum RegistPouType
        {
            New,
            Exist
        }
        public enum RegistTaskType
        {
            New,
            Exist
        }
        /// <summary>
        /// モーションコントロールのプログラミング言語
        /// </summary>
        public bool IsLD
        {
            get
            {
                // True only when ProgramLanguage is exactly 0. A value other than 0 or 1 makes
                // both IsLD and IsST false.
                return (ProgramLanguage == (int)Station.ProgramLanguageType.LD) ? true : false;
            }
        }
        /// <summary>
        /// モーションコントロールのプログラミング言語
        /// </summary>
        public bool IsST
        {
            get
            {
                return (ProgramLanguage == (int)Station.ProgramLanguageType.ST) ? true : false;
            }
        }
        /// <summary>
        /// Error is -1, and the following members count up from it, so Unregistered is 0 and
        /// Registered is 1. Status stores these as ints.
        /// </summary>
        public enum StatusType
        {                   // ステータスチェック
            Error = -1,     // 未対応エラー
            Unregistered,   // 未実施
            Registered,     // 登録済み
        }

        /// <summary>
        /// ステーション番号
        /// </summary>
        [XmlAttribute("StationNo")]
        public string StationNo { get; set; }
        /// <summary>
        /// リソース名
        /// </summary>
        [XmlAttribute("ResourceName")]
        public string ResourceName { get; set; }
        /// <summary>
        /// タスク
        /// 0:新規、追加
        /// 1:既設定
        /// </summary>
        [XmlAttribute("RegistTask")]
        public int RegistTask { get; set; }
        /// <summary>
        /// タスク名
        /// </summary>
        [XmlAttribute("TaskName")]
        public string TaskName { get; set; }
        /// <summary>
        /// タスク周期
        /// </summary>
        [XmlAttribute("TaskInterval")]
        public string TaskInterval { get; set; }
        /// <summary>
        /// タスク優先度
        /// </summary>
        [XmlAttribute("TaskPriority")]
        public string TaskPriority { get; set; }
        /// <summary>
        /// FBインスタンス名
        /// </summary>
        [XmlAttribute("FBInstanceName")]
        public string FBInstanceName { get; set; }
        /// <summary>
        /// FBインスタンス番号 
        /// </summary>
        [XmlAttribute("FBInstanceNumber")]
        public UInt32 FBInstanceNumber { get; set; }
        /// <summary>
        /// FB名
        /// </summary>
        [XmlAttribute("FBName")]
        public string FBName { get; set; }
        /// <summary>
        /// 登録先POU
        /// </summary>
        [XmlAttribute("DstPouName")]
        public string DstPouName { get; set; }
        /// <summary>
        /// 登録先シート名
        /// </summary>
        [XmlAttribute("DstSheetName")]
        public string DstSheetName { get; set; }
        /// <summary>
        /// Library名
        /// </summary>
        [XmlAttribute("LibraryName")]
        public string LibraryName { get; set; }
        /// <summary>
        /// 接続先サーボ
        /// サーボメーカー、サーボ形式によるサーボ指示の差異で
        /// サーボ指示を表す文字列
        /// </summary>
        public string ServoName { get; set; }
        /// <summary>
        /// バスタイプ
        /// ArteraCOMSCのままにする
        /// </summary>
        public int BusType { get; set; }
        /// <summary>
        /// ソケット:"Sokt"
        /// M-ソケット:"MSkt"
        /// 差込コネクタ:"Conn"
        /// </summary>
        public Terminals Terminals { get; set; }
        /// <summary>
        /// ステーション番号　※「仮軸」対応
        /// </summary>
        public string DispStationNo
        {
            get
            {
                // Error status is checked first, so it wins over BusType 2, which the code labels
                // a virtual axis. Only a station that is neither an error nor BusType 2 shows its
                // raw StationNo.
                if (Status == (int)Station.StatusType.Error)
                {
                    return string.Format(Properties.Resources.UI_ERROR_TEXT_FORMAT_NO_ACTUAL_SITUATION, StationNo);
                }
                else if (BusType == 2)  // 仮軸の場合
                {
                    // 仮想軸
                    return Properties.Resources.UI_VIRTUAL_AXIS;
                }
                else
                {
                    return StationNo;
                }
            }
        }
        /// <summary>
        ///  実リソース名
        /// </summary>
        public string ActualResourceName
        {
            get
            {
                // ResourceName is expected as "resource:bus". For "RES1: ES2", the text before the
                // first colon, trimmed, gives "RES1". Split always returns at least one element,
                // so an empty ResourceName yields an empty name here.
                string[] words = ResourceName.Split(':');
                if (words.Length >= 1)
                {
                    return words[0].Trim();  // 実リソース名
                }
                else
                {
                    return string.Empty;    // 名を解決できなかった。
                }
            }
        }
        /// <summary>
        /// 実ESバス番号
        /// </summary>
        public string ActualESBusNo
        {
            get
            {
                // Takes the trimmed second colon-separated part, which is "ES2" for "RES1: ES2".
                // It is empty when there is no colon, and any parts after a second colon are
                // ignored.
                string[] words = ResourceName.Split(':');
                if (words.Length >= 2)
                {
                    return words[1].Trim();
                }
                else
                {
                    return string.Empty;    // 名を解決できなかった。
                }
            }
        }
        /// <summary>
        /// ESフォルダ名
        /// </summary>
        public string ESBusFolder
        {
            get
            {
                // Replaces every "ES" in the bus number, so "ES2" becomes "ESBus2" and an empty
                // bus number stays empty.
                return ActualESBusNo.Replace("ES", "ESBus");
            }
        }
        /// <summary>
        /// ステータス
        /// </summary>
        /// <remarks>
        /// int型&usingstringsでenum型に置き換えようとした場合
        /// 逆シリアル化時にstringが入らなかった	CLASS
        /// ステーションの状態
        /// 0 : 未登録
        /// 1 : ステーションとして登録可能
        /// -1：光ネット通信モジュールとESバスの割り付け不具合
        /// </remarks>    
        [XmlIgnore]
        public int Status { get; set; }
        /// <summary>
        /// モーションコントロールのプログラミング言語
        /// </summary>
        [XmlIgnore]
        public int ProgramLanguage { get; set; }
        /// <summary>
        /// POUタイプ
        /// 0:新規
        /// 1:既設定
        /// </summary>
        [XmlIgnore]
        public int RegistPou { get; set; }
        /// <summary>
        /// 構成情報
        /// </summary>
        [XmlIgnore]
        public string Discription { get; set; }
        /// <summary>
        /// XmlIgnore members are neither saved nor loaded. After Load, Status, ProgramLanguage,
        /// RegistPou, Discription and these three flags always hold the constructor defaults:
        /// Unregistered, LD, New, empty and false.
        /// </summary>
        [XmlIgnore]
        public bool IsErrorResource { get; set; }
        [XmlIgnore]
        public bool IsErrorTask { get; set; }
        [XmlIgnore]
        public bool IsErrorFBName { get; set; }

        /// <summary>
        /// XmlSerializer creates loaded stations through this constructor, so the values set here
        /// are what the XmlIgnore members hold after deserialization.
        /// </summary>
        public Station()
        {
            StationNo = string.Empty;
            ResourceName = string.Empty;
            TaskName = string.Empty;
            TaskInterval = string.Empty;
            TaskPriority = string.Empty;
            FBInstanceName = string.Empty;
            FBInstanceNumber = 0;
            FBName = string.Empty;
            DstPouName = string.Empty;
            DstSheetName = string.Empty;
            LibraryName = string.Empty;
            ServoName = string.Empty;
            BusType = 0;
            Terminals = new Terminals();
            Status = (int)StatusType.Unregistered;
            ProgramLanguage = (int)ProgramLanguageType.LD;
            RegistPou = (int)RegistPouType.New;
            RegistTask = (int)RegistTaskType.New;
            Discription = string.Empty;
            IsErrorResource = false;
            IsErrorTask = false;
            IsErrorFBName = false;
        }
        /// <summary>
        /// プライマリー（登録済み）データから必要な項目を
        /// 引き継いだ新＆未登録データを作る
        /// </summary>
        /// <param name="brother"></param>
        public Station(Station brother)
            : this()
        {
            // Copies only StationNo, ServoName and BusType, and leaves everything else at its
            // defaults. Terminals becomes a fresh empty list, not one shared with the source
            // station.
            StationNo = brother.StationNo;
            ServoName = brother.ServoName;
            BusType = brother.BusType;
        }
        /// <summary>
        /// Resets the same fields the constructor sets, except StationNo, ServoName and BusType,
        /// which are exactly the fields the copy constructor carries over. Setting FBInstanceNumber
        /// back to 0 removes this station from later maximum scans, but it does not lower
        /// MotionFBList.FBInstanceNumber.
        /// </summary>
        internal void BackToTheFirstStartUp()
        {
            // タスクで使用するリソース名
            ResourceName = string.Empty;
            // 登録済みのタスク一覧から選んだタスク名
            TaskName = string.Empty;
            // 登録済みのタスクから選んだタスク周期、登録予定のタスクの周期ペア
            TaskInterval = string.Empty;
            // 登録済みのタスクから選んだタスク優先度、登録予定のタスクの優先度ペア
            TaskPriority = string.Empty;
            // モーション制御命令インスタンス
            FBInstanceName = string.Empty;
            // 0以外は使用済みインスタンス番号で登録一覧に記載する。
            FBInstanceNumber = 0;
            FBName = string.Empty;
            DstPouName = string.Empty;
            // 登録済みPRG選択で設定されるシート位置
            DstSheetName = string.Empty;
            LibraryName = string.Empty;
            Terminals = new Terminals();
            // ステーションとして登録可能光ネット通信モジュール
            Status = (int)Station.StatusType.Unregistered;
            // モーションコントロールのプログラミング言語
            ProgramLanguage = (int)ProgramLanguageType.LD;
            RegistPou = (int)RegistPouType.New;
            RegistTask = (int)RegistTaskType.New;
            Discription = string.Empty;
            IsErrorResource = false;
            IsErrorTask = false;
            IsErrorFBName = false;
        }
		/// <summary>
		/// 特殊文字を削除した任意の名をつくる。
		/// </summary>
		/// <returns>
		/// 特殊文字を含まないステーション用のPOU文字名
		/// </returns>
		internal string MakePouName()
		{
			// Joins ResourceName and TaskName, then strips every underscore, space and colon. For
			// example, "RES1: ES2" with "Task_1" becomes "RES1ES2Task1". Different inputs can
			// therefore produce the same name.
			string tmp = ResourceName+TaskName;
			foreach (char c in "_ :") {
				tmp = tmp.Replace(c.ToString(), string.Empty);
			}
			return tmp;
		}
        
        /// <summary>
        /// FBNameプロパティにセットされている文字列が未定義かどうか
        /// </summary>

		public bool IsUndefined {
			get {
				// Both a null and an empty FBName count as undefined.
				return string.IsNullOrEmpty(FBName);
			}
		}
	}

	/// <summary>
	/// Station型にTerminals<Terminal>を入れている。
	/// Stationのメンバに値を突っ込んでstationリストに
	/// AddするのでStation自体の初期化はインスタンスで
	/// やる必要がある。
	/// </summary>
	public class Terminals :List<Terminal>
	{
	}
	
	/// <summary>
	/// Every member except Comment is written as an XML attribute. Comment has no attribute, so
	/// XmlSerializer writes it as a child element.
	/// </summary>
	public class Terminal
	{
		/// <summary>
		/// ターミナル名
		/// CheckXmlで取り込んだ未設定の値が入る
		/// </summary>
		[XmlAttribute("TerminalName")]
		public string TerminalName { get; set; }
		
		/// <summary>
		/// データ型
		/// CheckXmlで取り込んだ未設定の値が入る
		/// </summary>
		[XmlAttribute("DataType")]
		public string DataType { get; set; }
		/// <summary>
		/// 入出力区分
		/// </summary>
		[XmlAttribute("BlockType")]
		public LibraryRegistrationInfo.Terminal.AdeVariableBlockType BlockType {
			get; set;
		}
		/// <summary>
		/// FBパラメータ名
		/// </summary>
		[XmlAttribute("FBParameterName")]
		public string FBParameterName { get; set; }
		/// <summary>
		/// 設定値
		/// </summary>
		[XmlAttribute("SettingValue")]
		public string SettingValue { get; set; }
		/// <summary>
		/// コメント
		/// </summary>
		public string Comment { get; set; }
		
		public Terminal()
		{
			TerminalName = string.Empty;
			DataType = string.Empty;
			// A new terminal defaults to the In block type.
			BlockType = LibraryRegistrationInfo.Terminal.AdeVariableBlockType.In;
			FBParameterName = string.Empty;
			SettingValue = string.Empty;
			Comment = string.Empty;
		}
	}
	
	public class MotionFBListAccessor
	{
        /// <summary>
        /// リストをロード
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="obj"></param>
        public int Load(string xmlPath, ref MotionFBList obj)
        {
            // モーションFBリスト
            XmlSerializer serializer = new XmlSerializer(typeof(MotionFBList));
            // Open the file
            StreamReader sr = null;
            try
            {
                // Only IOException is mapped to 1; this includes a missing file or directory.
                // Other failures from the StreamReader constructor propagate to the caller.
                sr = new StreamReader(xmlPath, new UTF8Encoding(false));
            }
            catch(IOException)
            {
                if (sr != null) sr.Close();
                return 1;
            }
            // Direct the XmlSerializer object to serialize the object.
            try
            {
                // XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
                // which becomes 2. Because the assignment is never reached on codes 1 and 2, the
                // caller's obj keeps its previous value.
                obj = (MotionFBList)serializer.Deserialize(sr);
            }
            catch (InvalidOperationException)
            {
                if (sr != null) sr.Close();
                return 2;
            }
            // After the reader is closed, the counter is raised to the highest station number. For
            // example, a file that stores 3 with stations numbered 5 and 2 loads as 5, while a
            // stored 7 stays 7.
            if (sr != null) sr.Close();

            // FBインスタンス番号を取得する
            obj.FBInstanceNumber = Math.Max(obj.FBInstanceNumber, GatMaxFBInstanceNumber(obj.Stations));

            return 0;
        }
        /// <summary>
        /// 新しいファイル名で保存する
        /// </summary>
        /// <param name="path">
        /// 保存するファイルのパスを特定する文字列
        /// </param>
        /// <param name="motionFBList">
        /// モーションFBリスト(保存するXmlドキュメント)
        /// </param>
        /// <returns></returns>
        public int Save(string path, MotionFBList motionFBList)
        {
            MotionFBList motionFBListNode = new MotionFBList();
            MotionFBListVersion node = new MotionFBListVersion();

            // The freshly created object is replaced here by the caller's own object. The version
            // stamp and the counter adjustment below therefore change the caller's MotionFBList,
            // not a copy.
            motionFBListNode = motionFBList;
            node.version = "1.0.0";
            motionFBListNode.MotionFBListVersion = node;
            // FBインスタンス番号を整理しておく。
            motionFBListNode.FBInstanceNumber = Math.Max(motionFBListNode.FBInstanceNumber, GatMaxFBInstanceNumber(motionFBListNode.Stations));
            // 保存実行
            return Serialize(path, motionFBListNode);
        }
        /// <summary>
        /// シリアル化
        /// </summary>
        /// <param name="path"></param>
        /// <param name="root"></param>
        private int Serialize(string path, MotionFBList root)
        {
            XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(MotionFBList));

            // Openをしてみないと書き込み許可が取れているかどうかわからないのでTry～Catchで処理を受ける。
            // ファイルを開く
            StreamWriter sw = null;
            try
            {
                // The false argument overwrites an existing file. Only IOException from opening is
                // mapped to 3.
                sw = new StreamWriter(path, false, new UTF8Encoding(false));
            }
            catch (IOException)
            {
                if (sw != null) sw.Close();
                return 3;
            }
            // シリアル化を実行する。
            try
            {
                // Close flushes the writer. Because the file was already truncated when it was
                // opened, a serialization failure that returns 4 can leave it empty or partly
                // written.
                serializer.Serialize(sw, root);
                sw.Close();
            }
            catch (InvalidOperationException)
            {
                try
                {
                    if (sw != null) sw.Close();
                }
                catch (IOException)
                {
                    return 4;
                }
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// Stationのメンバ変数FBInstanceNumberの最大値を取得
        /// </summary>
        /// <param name="stations"></param>
        /// <returns></returns>
        private static uint GatMaxFBInstanceNumber(Stations stations)
        {
            // Starts at 0, so an empty station list gives 0, and stations numbered 4, 9 and 1 give
            // 9.
            uint fbInstanceNumber = 0;
            foreach (Station song in stations)
            {
                if (song.FBInstanceNumber > fbInstanceNumber)
                {
                    fbInstanceNumber = song.FBInstanceNumber;
                }
            }
            return fbInstanceNumber;
        }
    }
}
