using System;
using System.Data;
using System.Text;

namespace SxRas {
	/// <summary>
	/// Keeps module, icon, remote master/slave and text tables for XML load and save. MDL_TYPES
	/// lives in a separate DataSet, so it is neither written nor read with the XML file.
	/// </summary>
	public class ModuleDB
	{
		/// <summary>
		/// 一時的に使われるデータセット
		/// </summary>
		private DataSet m_dsMDLTMP;

		/// <summary>
		/// 本体を格納するデータセット
		/// </summary>
		private DataSet m_dsMODULE;

		/// <summary>
		/// 表示をHEX表記しているかどうかのフラグ
		/// {true}:表示をHEX表記している、{false}:表示をHEX表記していない
		/// </summary>
		private bool m_bHexNotation;

		/// <summary>
		/// CPUの種別を示すModuleType.CpuType列挙型の値
		/// </summary>
		private ModuleType.CpuType m_enCpuType;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ModuleDB()
		{
			// 内部的な臨時利用のテーブル作成
			m_dsMDLTMP = new DataSet();
			// The table schemas are built here, so the Add* methods and Select filters work before
			// any file is loaded.
			m_dsMODULE = new DataSet();

			DataColumn dc;
			DataTable dt = new DataTable("MDL_TYPES");

			dc = new DataColumn("MDL_TYPE_TITLE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("NAME", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MDL_TYPE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MDL_TYPE_ENABLE", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMDLTMP.Tables.Add(dt);


			// アイコンテーブル
			dt = new DataTable("ICONS");
	
			dc = new DataColumn("NODE_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("ICON", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMODULE.Tables.Add(dt);


			// RM親モジュール情報テーブル
			dt = new DataTable("RM_MASTERS");

			dc = new DataColumn("TYPE_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("REPRESENT_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TEXT_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("HAS_SLAVES", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMODULE.Tables.Add(dt);


			// RM子モジュール情報テーブル
			dt = new DataTable("RM_SLAVES");
		
			dc = new DataColumn("NODE_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MASTER_REPRESENT_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TYPE_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("REPRESENT_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TEXT_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMODULE.Tables.Add(dt);


			// テキストテーブル
			dt = new DataTable("TEXTS");
			
			dc = new DataColumn("TEXT_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TEXT", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("ITEMS", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("SYS_DEF", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMODULE.Tables.Add(dt);


			// モジュール情報テーブル
			dt = new DataTable("MODULES");
			
			dc = new DataColumn("NAME", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MDL_TYPE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("CPU_TYPE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("NODE_KIND", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("SUB_DB", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("TYPE_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("REPRESENT_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MDL_TYPE_ENABLE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("REMOTE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("AGGREGATE", Type.GetType("System.String"));
			dt.Columns.Add(dc);
			dc = new DataColumn("MASTER_REPRESENT_CODE", Type.GetType("System.String"));
			dt.Columns.Add(dc);

			m_dsMODULE.Tables.Add(dt);
		}

		/// <summary>
		/// 番号の表記を切り替える。
		/// {true}:16進数表示、{false}:10進数表示
		/// </summary>
		public bool HexNotation
		{
			get { return m_bHexNotation; }
			set { m_bHexNotation = value; }
		}

		/// <summary>
		/// CPUの種別を設定/取得する。
		/// </summary>
		public ModuleType.CpuType CpuType
		{
			get { return m_enCpuType; }
			set { m_enCpuType = value; }
		}

		/// <summary>
		/// DBファイルからDataSetを作る。
		/// </summary>
		/// <param name="strPath">パス</param>
		/// <param name="strMSG">
		/// {false}時呼び出し側で{MessageBox.Show}するメッセージ
		/// </param>
		/// <returns>処理結果</returns>
		public bool LoadModuleDB(string strPath, ref string strMSG)
		{
			bool result = true;

			// Rows are cleared first so a reload does not append to old data. MDL_TYPES is cleared
			// too and must be refilled by the caller.
			Clear();
			try {
				m_dsMODULE.ReadXml(strPath, XmlReadMode.IgnoreSchema);
			} catch (Exception ex) {
				// The tables may hold partial data when reading fails.
				strMSG = ex.Message;
				result = false;
			}

			return result;
		}

		/// <summary>
		/// 本データベースの保存をする。
		/// </summary>
		/// <param name="strPath">パス</param>
		/// <param name="strMSG">
		/// {false}時呼び出し側で{MessageBox.Show}するメッセージ
		/// </param>
		/// <returns>処理結果</returns>
		public bool SaveModuleDB(string strPath, ref string strMSG)
		{
			bool result = true;

			try {
				// Only m_dsMODULE is written, so MDL_TYPES rows added through AddMdlTypes are lost
				// on reload.
				m_dsMODULE.WriteXml(strPath, XmlWriteMode.WriteSchema);
			} catch (Exception ex) {
				strMSG = ex.Message;
				result = false;
			}

			return result;
		}

		/// <summary>
		/// 本データベースのデータの初期化をする。
		/// </summary>
		public void Clear()
		{
			DataTable dt;

			dt = m_dsMDLTMP.Tables["MDL_TYPES"];
			dt.Clear();

			dt = m_dsMODULE.Tables["ICONS"];
			dt.Clear();

			dt = m_dsMODULE.Tables["RM_MASTERS"];
			dt.Clear();

			dt = m_dsMODULE.Tables["RM_SLAVES"];
			dt.Clear();

			dt = m_dsMODULE.Tables["TEXTS"];
			dt.Clear();

			dt = m_dsMODULE.Tables["MODULES"];
			dt.Clear();
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// MDL_TYPES(一時テーブル)に設定する。
		/// 
		/// strData[0] : MDL_TYPE_TITLE
		/// strData[1] : NAME
		/// strData[2] : MDL_TYPE
		/// strData[3] : MDL_TYPE_ENABLE
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddMdlTypes(string [] strData)
		{
			DataTable dt = m_dsMDLTMP.Tables["MDL_TYPES"];
			DataRow dr = dt.NewRow();

			dr["MDL_TYPE_TITLE"] = strData[0];
			dr["NAME"] = strData[1];
			dr["MDL_TYPE"] = strData[2];
			dr["MDL_TYPE_ENABLE"] = strData[3];

			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// ICONSに設定する。
		/// 
		/// strData[0] : NODE_KIND
		/// strData[1] : ICON
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddIcons(string[] strData)
		{
			DataTable dt = m_dsMODULE.Tables["ICONS"];
			DataRow dr = dt.NewRow();

			dr["NODE_KIND"] = strData[0];
			dr["ICON"] = strData[1];

			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// RM_MASTERSに設定する。
		/// 
		/// strData[0] : TYPE_CODE
		/// strData[1] : REPRESENT_CODE
		/// strData[2] : TEXT_KIND
		/// strData[3] : HAS_SLAVES
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddRmMasters(string[] strData)
		{
			DataTable dt = m_dsMODULE.Tables["RM_MASTERS"];
			DataRow dr = dt.NewRow();

			dr["TYPE_CODE"] = strData[0];

			// A null code leaves the cell DBNull. GetRmMaster prefers such a row as the wildcard
			// when several rows share a TYPE_CODE.
			if (strData[1] != null) {
				dr["REPRESENT_CODE"] = strData[1];
			}

			dr["TEXT_KIND"] = strData[2];
			dr["HAS_SLAVES"] = strData[3];

			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// RM_SLAVESに設定する。
		/// 
		/// strData[0] : NODE_KIND
		/// strData[1] : MASTER_REPRESENT_CODE
		/// strData[2] : TYPE_CODE
		/// strData[3] : REPRESENT_CODE
		/// strData[4] : TEXT_KIND
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddRmSlaves(string[] strData)
		{
			DataTable dt = m_dsMODULE.Tables["RM_SLAVES"];
			DataRow dr = dt.NewRow();

			dr["NODE_KIND"] = strData[0];
			dr["MASTER_REPRESENT_CODE"] = strData[1];
			// Null codes stay DBNull, so the row acts as a wildcard for lookups that omit that
			// key.
			if (strData[2] != null) {
				dr["TYPE_CODE"] = strData[2];
			}
			if (strData[3] != null) {
				dr["REPRESENT_CODE"] = strData[3];
			}
			dr["TEXT_KIND"] = strData[4];

			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// TEXTSに設定する。
		/// 
		/// strData[0] : TEXT_KIND
		/// strData[1] : TEXT
		/// strData[2] : ITEMS
		/// strData[3] : SYS_DEF
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddTexts(string[] strData)
		{
			DataTable dt = m_dsMODULE.Tables["TEXTS"];
			DataRow dr = dt.NewRow();

			dr["TEXT_KIND"] = strData[0];
			dr["TEXT"] = strData[1];
			if (strData[2] != null) {
				dr["ITEMS"] = strData[2];
			}
			if (strData[3] != null) {
				dr["SYS_DEF"] = strData[3];
			}

			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 配列の要素数から、引数のデータセットに内容を登録する。
		///
		/// MODULESに設定する。
		/// 
		/// strData[0] : NAME
		/// strData[1] : MDL_TYPE
		/// strData[2] : TYPE_CODE
		/// strData[3] : REPRESENT_CODE
		/// strData[4] : CPU_TYPE
		/// strData[5] : NODE_KIND
		/// strData[6] : REMOTE
		/// strData[7] : AGGREGATE
		/// strData[8] : SUB_DB
		/// strData[9] : MASTER_REPRESENT_CODE
		///
		/// </summary>
		/// <param name="strData">
		/// 要素数から登録するデータがまとめた配列を指す
		/// </param>
		public void AddModules(string[] strData)
		{
			DataTable dt = m_dsMODULE.Tables["MODULES"];
			DataRow dr = dt.NewRow();

			dr["NAME"] = strData[0];
			dr["MDL_TYPE"] = strData[1];
			dr["TYPE_CODE"] = strData[2];
			dr["REPRESENT_CODE"] = strData[3];
			dr["CPU_TYPE"] = strData[4];
			dr["NODE_KIND"] = strData[5];
			dr["REMOTE"] = strData[6];
			dr["AGGREGATE"] = strData[7];
			dr["SUB_DB"] = strData[8];
			if (strData[9] != null) {
				dr["MASTER_REPRESENT_CODE"] = strData[9];
			}

			// Without a matching MDL_TYPES row, NAME and MDL_TYPE keep the caller's values and the
			// type suffix stays off. AddMdlTypes must therefore run before AddModules.
			dr["MDL_TYPE_ENABLE"] = "0";

			string [] strDataOut = null;

			// strData[1] is used as the MDL_TYPE_TITLE key. When found, it replaces NAME, MDL_TYPE
			// and the enable flag.
			if (GetMdlType(strData[1], out strDataOut)) {
				dr["NAME"] = strDataOut[0];
				dr["MDL_TYPE"] = strDataOut[1];
				dr["MDL_TYPE_ENABLE"] = strDataOut[2];
			}
			dt.Rows.Add(dr);
		}

		/// <summary>
		/// 引数のデータセットを検索する。
		///
		/// 検索条件は、一時テーブルのフィールド名：MDL_TYPE_TITLEが渡ってきたstrMdlTypeTitleと
		/// 一致の場合。
		/// 
		/// strDataOut[0] : NAME
		/// strDataOut[1] : MDL_TYPE
		/// strDataOut[2] : MDL_TYPE_ENABLE
		///
		/// </summary>
		/// <param name="strMdlTypeTitle">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="strDataOut">
		///　出力を出す配列
		/// </param>
		/// <returns>処理結果</returns>
		private bool GetMdlType(string strMdlTypeTitle, out string[] strDataOut)
		{
			strDataOut = new string[3];
			
			// The key is placed verbatim inside quotes in a DataTable.Select expression.
			string strFilter = "MDL_TYPE_TITLE='" + strMdlTypeTitle + "'";
			DataRow[] DR = m_dsMDLTMP.Tables["MDL_TYPES"].Select(strFilter);

			if (DR.Length > 0) {
				// The first matching row wins when titles repeat.
				strDataOut[0] = (string)DR[0]["NAME"];
				strDataOut[1] = (string)DR[0]["MDL_TYPE"];
				strDataOut[2] = (string)DR[0]["MDL_TYPE_ENABLE"];
				
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// 引数のデータセットを検索し、一致済の値を返す。
		///
		/// 検索条件は、アイコンテーブルのフィールド名：NODE_KINDが渡ってきたstrNodeKindと
		/// 一致の場合。
		/// 
		/// </summary>
		/// <param name="strNodeKind">
		/// アイコンテーブルを検索するキーの文字列
		/// </param>
		public string GetIcon(string strNodeKind)
		{
			string strFilter = "NODE_KIND='" + strNodeKind + "'";
			DataRow[] DR = m_dsMODULE.Tables["ICONS"].Select(strFilter);

			if (DR.Length > 0) {
				return (string)DR[0]["ICON"];
			} else {
				return null;
			}
		}

		/// <summary>
		/// 引数のデータセットを検索し、一致済の値を返す。
		///
		/// RM親モジュール情報テーブルを検索
		///
		/// 検索条件は、以下の二通りである
		///
		/// (1)フィールド名：TYPE_CODEが渡ってきたstrData[0]の値、REPRESENTが渡ってきたstrData[1]の値が一致の場合
		/// (2)フィールド名：TYPE_CODEが渡ってきたstrData[0]の値で、REPRESENTがNULLの場合
		/// 
		/// </summary>
		/// <param name="strData">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="strTextKind">
		///　テキストの表記
		/// </param>
		/// <param name="bHasSlaves">
		///　子の存在有無
		///  {true} : 存在する
		///  {false} : 存在しない
		/// </param>
		public bool GetRmMaster(string[] strData, out string strTextKind, out bool bHasSlaves)
		{
			strTextKind = null;
			bHasSlaves = false;

			StringBuilder strbFilter = new StringBuilder();

			strbFilter.Append("TYPE_CODE='" + strData[0] + "'");
			// A null second key omits the REPRESENT_CODE condition, so all rows with that
			// TYPE_CODE match.
			if (strData[1] != null) {
				strbFilter.Append(" AND REPRESENT_CODE='" + strData[1] + "'");
			}
			string strFilter = strbFilter.ToString();

			DataRow[] DR = m_dsMODULE.Tables["RM_MASTERS"].Select(strFilter);

			if (DR.Length > 0) {
				// A single match is returned whether or not its REPRESENT_CODE is set.
				if (DR.Length == 1) {
					strTextKind = (string)DR[0]["TEXT_KIND"];
					// HAS_SLAVES is true only for the exact string "1".
					bHasSlaves = ((string)DR[0]["HAS_SLAVES"] == "1" ? true:false);
					return true;
				} else {
					// With several matches, only the wildcard row (DBNull REPRESENT_CODE) is
					// taken. Several matches without one give false.
					foreach (DataRow drOut in DR) {
						if (drOut["REPRESENT_CODE"] == System.DBNull.Value) {
							strTextKind = (string)drOut["TEXT_KIND"];
							bHasSlaves = ((string)drOut["HAS_SLAVES"] == "1" ? true : false);
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 引数のデータセットを検索し、一致済の値を返す。
		///
		/// RM子モジュール情報テーブルを検索
		///
		/// 検索条件は、以下の三通り
		///
		/// (1)初めの五項目が引数で一致した場合
		/// (2)初めの五項目が引数で一致かつ、REPRESENT_CODEがNULLの場合
		/// (3)初めの五項目が引数で一致かつ、TYPE_CODEがNULLの場合
		///
		/// なお、上記(2)と(3)はそれぞれのデータが一致の場合
		///
		/// (1)初めの五項目が引数で一致した場合
		/// strData[0]  : NODE_KIND
		/// strData[1]  : MASTER_REPRESENT_CODE
		/// strData[2]  : TYPE_CODE
		/// strData[3]  : REPRESENT_CODE
		/// 
		/// 
		/// </summary>
		/// <param name="strData">
		///　子データDBを検索するキーの文字列
		/// </param>
		/// <param name="strTextKind">
		///　テキストの表記
		/// </param>
		public bool GetRmSlave(string[] strData, out string strTextKind)
		{
			strTextKind = null;

			StringBuilder strbFilter = new StringBuilder();

			string strFilter = "NODE_KIND='" + strData[0] + "' AND MASTER_REPRESENT_CODE='" + strData[1] + "'";
			strbFilter.Append(strFilter);
			// Null TYPE_CODE or REPRESENT_CODE keys drop that condition and widen the match.
			if (strData[2] != null) {
				strbFilter.Append(" AND TYPE_CODE='" + strData[2] + "'");
			}
			if (strData[3] != null) {
				strbFilter.Append(" AND REPRESENT_CODE='" + strData[3] + "'");
			}
			
			strFilter = strbFilter.ToString();

			DataRow[] DR = m_dsMODULE.Tables["RM_SLAVES"].Select(strFilter);

			if (DR.Length > 0) {
				if (DR.Length == 1) {
					strTextKind = (string)DR[0]["TEXT_KIND"];
					return true;
				} else {
					// Several matches resolve to the row with DBNull REPRESENT_CODE, or to false.
					foreach (DataRow drOut in DR) {
						if (drOut["REPRESENT_CODE"] == System.DBNull.Value) {
							strTextKind = (string)drOut["TEXT_KIND"];
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 引数のデータセットを検索し、一致済の値を返す。
		///
		/// TEXTSを検索する。
		///
		/// 検索条件は、フィールド名：TEXT_KINDが渡ってきたstrData[0]と一致の場合
		/// 
		/// strTextOut[0] : TEXT
		/// strTextOut[1] : ITEMS
		/// 
		/// </summary>
		/// <param name="strData">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="strTextOut">
		/// 出力を出す配列
		/// </param>
		public bool GetText(string[] strData, out string[] strTextOut)
		{
			strTextOut = new string[2];

			string strFilter = "TEXT_KIND='" + strData[0] + "'";
			DataRow[] DR = m_dsMODULE.Tables["TEXTS"].Select(strFilter);

			if (DR.Length > 0) {
				// A single TEXT_KIND match is used regardless of SYS_DEF. Only duplicates are told
				// apart by comparing SYS_DEF with strData[1].
				if (DR.Length == 1) {
					strTextOut[0] = (string)DR[0]["TEXT"];
					if (DR[0]["ITEMS"] != System.DBNull.Value) {
						strTextOut[1] = (string)DR[0]["ITEMS"];
					}
					return true;
				} else {
					foreach (DataRow drOut in DR) {
						string strSysDef = drOut["SYS_DEF"] as string;
						if (strSysDef == strData[1]) {
							strTextOut[0] = (string)drOut["TEXT"];
							if (drOut["ITEMS"] != System.DBNull.Value) {
								strTextOut[1] = (string)drOut["ITEMS"];
							}
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 表示したいモジュールのキーをもとに、構造体の各値を取得する。
		///
		/// {文字列配列strData[]の中身}
		/// strData[0]  : TYPE_CODE
		/// strData[1]  : REPRESENT_CODE
		/// strData[2]  : REMOTE
		/// strData[3]  : AGGREGATE
		/// strData[4]  : CPU_TYPE
		/// strData[5]  : SYS_DEF(本体フラグ)
		/// strData[6]  : MASTER_REPRESENT_CODE
		/// 
		/// strDataOut[0]  : NODE_KIND
		/// strDataOut[1]  : ICON
		/// strDataOut[2]  : TEXT
		/// strDataOut[3]  : HAS_SLAVES({true}: 存在する, {false} : 存在しない)
		///
		/// </summary>
		/// <param name="strData">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="iSxOrUnitOrLink">
		/// SX, Unit, Linkの表示を制御するためのフラグ
		/// </param>
		/// <param name="strDataOut">
		/// 出力を出す配列
		/// </param>
		public void GetModule(string[] strData, int iSxOrUnitOrLink, out string[] strDataOut)
		{
			strDataOut = new string[4];
			string strSysDef = strData[5];
			string strMasterRepCode = strData[6];

			StringBuilder strbFilter = new StringBuilder();
			// strData[4] is appended as a raw expression, not a quoted value. MakeArguments builds
			// it as a CPU_TYPE condition that also allows 'ANY'.
			strbFilter.Append("TYPE_CODE='" + strData[0] + "' AND REPRESENT_CODE='" + strData[1]
				+ "' AND REMOTE='" + strData[2] + "' AND AGGREGATE='" + strData[3] + "' AND " + strData[4]);

			// 元がRMUの場合
			if ((strData[1] == "0xFF") && (strMasterRepCode != null)) {
				// Only when the representative code is 0xFF and a master code was given is the row
				// also narrowed to that master.
				strbFilter.Append(" AND MASTER_REPRESENT_CODE='" + strMasterRepCode + "'");
			}

			string strFilter = strbFilter.ToString();

			DataRow[] DR = m_dsMODULE.Tables["MODULES"].Select(strFilter);

			string strMdlType = null;
			string strMdlTypeEnable = null;
			bool bHasSlaves = false;
			bool bSuccess = false;

			string[] strDataArr = null;
			string strNodeKind = null;
			string strTextKind = null;
			string strNodeText = null;
			string strName = null;
			string strSubDB = null;
			string strTypeCode = null;
			string strRepCode = null;

			int i;
			if (DR.Length > 0) {
				// 子モジュールの存在する親モジュール以外が、二つ以上重複することは考えられない
				if (DR.Length > 1) {
					// 子モジュールが存在する親モジュールを特定する
					for (i = 0; i < DR.Length; ++i) {
						// Takes the first row whose NODE_KIND is not OTHER2. If every row is
						// OTHER2, the values of the last row remain.
						strName = (string)DR[i]["NAME"];
						strMdlType = (string)DR[i]["MDL_TYPE"];
						strMdlTypeEnable = (string)DR[i]["MDL_TYPE_ENABLE"];

						strNodeKind = (string)DR[i]["NODE_KIND"];
						strSubDB = (string)DR[i]["SUB_DB"];
						strTypeCode = (string)DR[i]["TYPE_CODE"];
						strRepCode = (string)DR[i]["REPRESENT_CODE"];

						// 親モジュールの探索時点でRMUではあることが確実のため、
						// NODE_KINDがOTHER2(RM0002[2])かどうかは特に気にしなくてよい
						if (strNodeKind != "OTHER2") {
							break;
						}
					}
				} else {
					strName = (string)DR[0]["NAME"];
					strMdlType = (string)DR[0]["MDL_TYPE"];
					strMdlTypeEnable = (string)DR[0]["MDL_TYPE_ENABLE"];

					strNodeKind = (string)DR[0]["NODE_KIND"];
					strSubDB = (string)DR[0]["SUB_DB"];
					strTypeCode = (string)DR[0]["TYPE_CODE"];
					strRepCode = (string)DR[0]["REPRESENT_CODE"];
				}

				// 対象がMASTERの場合
				if (strSubDB == "MASTER") {
					// A 0xFF representative code is left null, so GetRmMaster searches by
					// TYPE_CODE only.
					strDataArr = new string[2];
					strDataArr[0] = strTypeCode;

					if (strRepCode != "0xFF") {
						strDataArr[1] = strRepCode;
					}

					bSuccess = GetRmMaster(strDataArr, out strTextKind, out bHasSlaves);
					// HAS_SLAVES is filled only on this path. On other paths strDataOut[3] stays
					// null.
					strDataOut[3] = (bHasSlaves ? "1" : "0");
					// 対象がSLAVEの場合
				} else if (strSubDB == "SLAVE") {
					strDataArr = new string[4];
					strDataArr[0] = strNodeKind;
					strDataArr[1] = strMasterRepCode;

					// NODE_KINDが[RM0001]で表記するタイプで、TYPE_CODEの値が0なら
					// TYPE_CODE、REPRESENT_CODEの値をできる限り取得する。
					// 
					// [RM0016]を表示する場合、"0x01"の表記の方が表示は綺麗になるが、
					// 実際、RM0016を表していても"0x00"と表記されるものが出てくるため、
					// 正しくDB参照が出来ない問題(RASアナライザよりアプリケーション写経につき、
					// 何かしらこの問題に理由があるのか？注意)により、何もせず付け足し分の
					// STRING. EMPTYで処理する。
					if (strNodeKind == "RMPIO_AGGR") {
						// Only for RMPIO_AGGR are the type and representative codes narrowed. All
						// other slave kinds match on node kind and master code alone.
						if (strTypeCode != "0x00") {
							strDataArr[2] = strTypeCode;
						}
						if (strRepCode != "0xFF") {
							strDataArr[3] = strRepCode;
						}
					}

					bSuccess = GetRmSlave(strDataArr, out strTextKind);

				} else {
					// Non-remote modules use their node kind directly as the text key.
					strTextKind = strNodeKind;
					bSuccess = true;
				}
			}

			if (!bSuccess) {
				// No row, or a failed master/slave lookup, falls back to the NOENTRY kind for both
				// icon and text.
				strNodeKind = strTextKind = "NOENTRY";
			}

			strDataOut[0] = strNodeKind;
			strDataOut[1] = GetIcon(strNodeKind); ;

			strDataArr = new string[2];
			strDataArr[0] = strTextKind;
			strDataArr[1] = strSysDef;
			
			string [] strNodeTextOut = null;
			// The result is not checked. If no text is found, strNodeTextOut[0] stays null and
			// null text is returned.
			GetText(strDataArr, out strNodeTextOut);

			strNodeText = strNodeTextOut[0];
			if (strNodeTextOut[1] != null) {
				// ITEMS is a ';'-separated list that fills {0}, {1}, … in TEXT in order. An
				// unknown item leaves its slot null, which formats as empty.
				string [] strNodeTextParseArray = strNodeTextOut[1].Split(';');
				string [] strNodeTextParseData = new string[strNodeTextParseArray.Length];

				for (i = 0; i < strNodeTextParseArray.Length; ++i) {
					switch (strNodeTextParseArray[i]) {
						case "CPU":
							strNodeTextParseData[i] = MakeCpuNo(iSxOrUnitOrLink, m_bHexNotation);
							break;
						case "SX":
						case "UNIT":
						case "LINK":
							strNodeTextParseData[i] = MakeSxNo(iSxOrUnitOrLink, m_bHexNotation);
							break;
						case "TEXT":
							strNodeTextParseData[i] = MakeText(strName, strMdlType, strMdlTypeEnable);
							break;
						default:
							break;
					}
				}

				strDataOut[2] = String.Format(strNodeText, strNodeTextParseData);
			} else {
				strDataOut[2] = strNodeText;
			}
		}

		/// <summary>
		/// 表示したいモジュールのキーをもとに、構造体の各値を取得する。
		///
		/// {構造体文字配列ModuleInf}の中身
		///
		///　　要素	概要	IN/OUT
		///
		///　　NodeKind	表示種別[ユニット名で出す場合はNOENTRY(アナライザ用語)	OUT
		/// 　　NodeText	表示テキスト	OUT
		/// 　　NodeIcon	表示アイコン	OUT
		/// 　　
		/// 　　SxNo	SX番号[null:SXない] (ソンゴク名)(Unit, Linkにも使用)	IN
		/// 　　SlaveNo	スロット番号[null:ない](ソンゴク名)	IN
		/// 　　
		/// 　　TypeCode	モジュラ情報下2桁[null:対象外](ソンゴク名)	
		/// 　　RepresentCode	スロット番号[null:一致かASTERISK(-1=no))](ソンゴク名)	
		/// 　　RemoteIO	リモートフラグ	
		/// 　　Aggregate	集約フラグ	
		/// 　　
		/// 　　HasSlaves	子を持つか（親の場合）(RM0002[0でtrue])	OUT
		/// 
		/// {文字列配列strData[]の中身}
		/// strData[0]  : TYPE_CODE
		/// strData[1]  : REPRESENT_CODE
		/// strData[2]  : REMOTE
		/// strData[3]  : AGGREGATE
		/// strData[4]  : CPU_TYPE
		/// strData[5]  : SYS_DEF(本体フラグ)
		/// strData[6]  : MASTER_REPRESENT_CODE
		/// 
		/// strDataOut[0]  : NODE_KIND
		/// strDataOut[1]  : ICON
		/// strDataOut[2]  : TEXT
		/// strDataOut[3]  : HAS_SLAVES({true}: 存在する, {false} : 存在しない)
		///
		/// </summary>
		/// <param name="bSysDef">
		/// 本体フラグ
		/// </param>
		/// <param name="ModInf">
		/// 子データDBを検索するキーの文字列
		/// </param>
		public void GetModule(bool bSysDef, ModuleInf ModInf)
		{
			// The master code 0 is passed here. It only reaches the filter when RemoteIO is true,
			// because MakeArguments otherwise leaves index 6 null.
			string[] strArgument = MakeArguments(bSysDef, ModInf.RemoteIO, ModInf.Aggregate, ModInf.TypeCode, ModInf.RepresentCode, 0);

			string[] strDataOut = null;
			GetModule(strArgument, ModInf.SxNo, out strDataOut);

			ModInf.NodeKind = strDataOut[0];
			ModInf.NodeIcon = strDataOut[1];
			ModInf.NodeText = strDataOut[2];
			// HasSlaves is updated only for MASTER rows. Otherwise the caller's value is kept.
			if (strDataOut[3] != null) {
				ModInf.HasSlaves = (strDataOut[3] == "1" ? true : false);
			}
		}

		/// <summary>
		/// 表示したいモジュールのキーをもとに、構造体の各値を取得する。
		///
		/// {構造体文字配列ModuleInf}の中身
		///
		///　　要素	概要	IN/OUT
		///
		///　　NodeKind	表示種別[ユニット名で出す場合はNOENTRY(アナライザ用語)	OUT
		/// 　　NodeText	表示テキスト	OUT
		/// 　　NodeIcon	表示アイコン	OUT
		/// 　　
		/// 　　SlostNo	スロット番号[null:ない]　RMUの場合。 (ソンゴク名)(Unit, Linkにも使用)	IN
		/// 　　
		/// 　　TypeCode	モジュラ情報下2桁[null:対象外](ソンゴク名)	
		/// 　　RepresentCode	スロット番号[null:一致かASTERISK(-1=no))](ソンゴク名)	
		/// 　　RemoteIO	リモートフラグ	
		/// 　　Aggregate	集約フラグ	
		/// 　　
		///
		/// {文字列配列strData[]の中身}
		/// strData[0]  : TYPE_CODE
		/// strData[1]  : REPRESENT_CODE
		/// strData[2]  : REMOTE
		/// strData[3]  : AGGREGATE
		/// strData[4]  : CPU_TYPE
		/// strData[5]  : SYS_DEF(本体フラグ)
		/// strData[6]  : MASTER_REPRESENT_CODE
		/// 
		/// strDataOut[0]  : NODE_KIND
		/// strDataOut[1]  : ICON
		/// strDataOut[2]  : TEXT
		///
		/// </summary>
		/// <param name="bSysDef">
		/// 本体フラグ
		/// </param>
		/// <param name="ModInfMaster">
		/// NODE_KINDがRM0001[モジュラタイプがRM0001以外の時に指定しな値で)(HAS_SLAVES==true)
		/// </param>
		/// <param name="ModInf">
		/// 子データDBを検索するキーの文字列
		/// </param>
		public void GetRemoteModule(bool bSysDef, ModuleInf ModInfMaster, ModuleInf ModInf)
		{
			string[] strArgument = MakeArguments(bSysDef, ModInf.RemoteIO, ModInf.Aggregate, ModInf.TypeCode, ModInf.RepresentCode, ModInfMaster.RepresentCode);

			string[] strDataOut = null;
			// The slot number, not the SX number, fills the CPU/SX/UNIT/LINK placeholders.
			GetModule(strArgument, ModInf.SlaveNo, out strDataOut);

			ModInf.NodeKind = strDataOut[0];
			ModInf.NodeIcon = strDataOut[1];
			ModInf.NodeText = strDataOut[2];
		}

		/// <summary>
		/// 引数の値を元に、GetModuleメソッドへ渡す配列を作る
		///
		/// </summary>
		/// <param name="bSysDef">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="bRemote">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="bAggregate">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="iTypeCode">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="iRepresentCode">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="iMasterRepCode">
		/// 子モジュールの場合にのみ
		/// </param>
		public string[] MakeArguments(bool bSysDef, bool bRemote, bool bAggregate, int iTypeCode, int iRepresentCode, int iMasterRepCode)
		{
			// Index 6 stays null for non-remote modules, which keeps the master-code condition out
			// of GetModule's filter.
			string[] strArgument = new string[7];

			strArgument[0] = Int2Hex(iTypeCode);
			strArgument[1] = Int2Hex(iRepresentCode);
			strArgument[2] = Bool2Str(bRemote);
			strArgument[3] = Bool2Str(bAggregate);
			if (m_enCpuType == ModuleType.CpuType.SPB) {
				strArgument[4] = "(CPU_TYPE='SPB' OR CPU_TYPE='ANY')";
			} else if (m_enCpuType == ModuleType.CpuType.BOARD) {
				strArgument[4] = "(CPU_TYPE='BOARD' OR CPU_TYPE='ANY')";
			} else {
				// Any CPU type other than SPB or BOARD is treated as SPH.
				strArgument[4] = "(CPU_TYPE='SPH' OR CPU_TYPE='ANY')";
			}
			
			strArgument[5] = (bSysDef ? "1" : "0");
			if (bRemote) {
				strArgument[6] = Int2Hex(iMasterRepCode);
			}

			return strArgument;
		}

		/// <summary>
		/// CPUのラベル名の作成
		///
		/// CPUの行番号(ex:AFH, BFH)をHEX表記する場合、[0x???]の文字列を生成する。
		/// 
		/// CPUの行番号(ex:AFH, BFH)をDEC表記する場合、[?????]の文字列を生成する。
		///
		/// ?は数字の文字
		///
		/// </summary>
		/// <param name="iSxNo">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="bHex">
		///　表記の最終形態(HEX表記であれば0x??が、DEC表記であれば?がつく)
		/// </param>
		private string MakeCpuNo(int iSxNo, bool bHex)
		{
			string formatSpecifier = (bHex ? "X2" : "D");

			// The number counts down from 0xFE. For example, 0x10 gives "EE" in hex or "238" in
			// decimal.
			return (0xFE - iSxNo).ToString(formatSpecifier);
		}

		/// <summary>
		/// SXのラベル名の作成
		///
		/// SXの行番号(ex:60H,61H)をHEX表記する場合、[0x???]の文字列を生成する。
		/// 
		/// SXの行番号(ex:60H,61H)をDEC表記する場合、[?????]の文字列を生成する。
		///
		/// ?は数字の文字
		///
		/// </summary>
		/// <param name="iSxNo">
		/// 子データDBを検索するキーの文字列
		/// </param>
		/// <param name="bHex">
		///　表記の最終形態(HEX表記であれば0x??が、DEC表記であれば?がつく)
		/// </param>
		private string MakeSxNo(int iSxNo, bool bHex)
		{
			string formatSpecifier = (bHex ? "X2" : "D");

			// "X2" pads to at least two digits without a 0x prefix. For example, 5 gives "05" and
			// 300 gives "12C".
			return iSxNo.ToString(formatSpecifier);
		}

		/// <summary>
		/// 引数のstrNameと引数の値がNONE「欠番」ならば、ノードテキストを取得する。
		///
		/// 本メソッドのポイントはモジュール名の「欠番」について、
		/// 
		/// いかに記述されているか読み取りべきである。この場合
		/// 
		/// "NONE"
		/// 
		/// というように分析されている。
		/// 
		/// 上記に該当する場合にはNodeTextの値である。
		///
		/// つまり、REMOTE I/O I/F SPとある場合、REMOTE I/O I/F SPを返す。
		/// </summary>
		/// <param name="strName">
		/// 子データDBを検索するキーの文字列、名前
		/// </param>
		/// <param name="strNdlType">
		/// 子データDBを検索するキーの文字列、モジュールタイプ
		/// </param>
		/// <param name="strMdlTypeEnable">
		/// 子データDBを検索するキーの文字列、必要と否
		/// </param>
		private string MakeText(string strName, string strNdlType, string strMdlTypeEnable)
		{
			string strText = "";

			// A module named "NONE" yields an empty string. The type is appended only when the
			// enable flag is "1", e.g. "NAME : TYPE".
			if (strName != "NONE") {
				strText = strName;
				if (strMdlTypeEnable == "1") {
					strText = strText + " : " + strNdlType;
				}
			}
			return strText;
		}

		/// <summary>
		/// HEXをINTに変換する
		/// </summary>
		/// <param name="strHex">
		/// 変換したいHEXデータ部を指す
		/// </param>
		public static int Hex2Int(string strHex)
		{
			// Expects a two-character prefix such as "0x", which is dropped unchecked. For
			// example, "0x1A" gives 26, and a string shorter than 2 throws.
			return int.Parse(strHex.Trim().Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
		}

		/// <summary>
		/// INTを0x付きの16進数、主に2桁の表記に変換
		/// </summary>
		/// <param name="iValue">
		/// 変換したいデータで数を指す
		/// </param>
		public static string Int2Hex(int iValue)
		{
			// iValueを2桁までの16進数表記した値の文字列にする
			return "0x" + iValue.ToString("X2");
		}

		/// <summary>
		/// BOOEANをstring型に変換する
		/// {true} : "1"に変換
		/// {false} : "0"に変換
		/// </summary>
		/// <param name="bValue">
		/// 変換したい論理型(論理値)
		/// </param>
		private static string Bool2Str(bool bValue)
		{
			return (bValue ? "1" : "0");
		}
	}
}
