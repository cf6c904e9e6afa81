/*
 * Holds the message-format table HFFMT in an in-memory DataSet. Each row carries a failure ID, two
 * FACTOR1 and four FACTOR3 key columns, a PARAM_FLAGS mask, and three texts: FAILURE_TEXT,
 * FAILURE_DATA and DATA_FORMAT. Rows are filled from XML by LoadDB or by the Add overloads and
 * written back by SaveDB. GetMessage_1 matches rows by FAILURE_ID and the FACTOR1 columns.
 * GetMessage_3 matches by the FACTOR3 columns and also returns the row's failure ID and parameter
 * mask. Both return the texts in slots 1 to 3 of a four-slot array and leave slot 0 for the
 * caller's title.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;

namespace SxHFF
{
    public class HffDB
    {
        /// <summary>
        /// The only member; its HFFMT table is created in the constructor and reused by every load.
        /// </summary>
        private DataSet m_dsHFF;

        /// <summary>
        /// constructor
        /// </summary>
        public HffDB()
        {
            m_dsHFF = new DataSet();
            DataColumn col;

            DataTable dt = new DataTable("HFFMT");

            col = new DataColumn("FAILURE_ID", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR1_1", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR1_2", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR3_1", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR3_2", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR3_3", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FACTOR3_4", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("PARAM_FLAGS", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FAILURE_TEXT", Type.GetType("System.String"));
            dt.Columns.Add(col);

            col = new DataColumn("FAILURE_DATA", Type.GetType("System.String"));
            dt.Columns.Add(col);

            col = new DataColumn("DATA_FORMAT", Type.GetType("System.String"));
            dt.Columns.Add(col);

            m_dsHFF.Tables.Add(dt);
        }

        /// <summary>
        /// DataTableÇï‘Ç∑
        /// </summary>
        public DataTable Table
        {
            // Returns the live table inside the DataSet, so changes made through it affect later
            // lookups.
            get
            {
                return m_dsHFF.Tables["HFFMT"];
            }
        }

        /// <summary>
        /// HFFDBÇì«ÇÒÇ≈ê›íË
        /// </summary>
        /// <param name="strPath">HFFDBÉtÉ@ÉCÉãÉpÉX</param>
        /// <param name="strMSG">ÉGÉâÅ[ÇÃéû</param>
        /// <returns>DBí«â¡OK/NG</returns>
       public bool LoadDB(string strPath, ref string strMSG)
        {
            bool bResult = true;
            Clear();

            try
            {
                // IgnoreSchema keeps the table built in the constructor and skips the schema stored
                // in the file, and Clear runs first so a reload replaces the rows instead of adding to them.
                m_dsHFF.ReadXml(strPath, XmlReadMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// HFFDBÇï€ë∂
        /// </summary>
        /// <param name="strPath">HFFDBÉtÉ@ÉCÉãÉpÉX</param>
        /// <param name="strMSG">ÉGÉâÅ[ÇÃéû</param>
        /// <returns>DBí«â¡OK/NG</returns>
        public bool SaveDB(string strPath, ref string strMSG)
        {
            bool bResult = true;

            try
            {
                m_dsHFF.WriteXml(strPath, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// HFFDBÇÕèâä˙âª
        /// </summary>
        public void Clear()
        {
            DataTable dt = m_dsHFF.Tables["HFFMT"];
            dt.Clear();
        }

        /// <summary>
        /// HFFÉÅÉbÉZÅ[ÉWÇí«â¡
        /// </summary>
        /// <param name="strData">HFFÉÅÉbÉZÅ[ÉW</param>
        public void Add(string strData)
        {
            char[] seps = { ',' };

            // Field layout: fields 0 to 7 are the ID, the six factors and PARAM_FLAGS in Parse
            // form, field 8 is FAILURE_TEXT, and fields 9 and 10 are the optional FAILURE_DATA and
            // DATA_FORMAT. Empty fields are removed by the split, so a blank field shifts the
            // later ones down.
            string[] saData = strData.Split(seps, StringSplitOptions.RemoveEmptyEntries);

            DataTable dt = m_dsHFF.Tables["HFFMT"];

            DataRow dr = dt.NewRow();   // DataRow with structure

            dr["FAILURE_ID"] = Parse(saData[0]);
            dr["FACTOR1_1"] = Parse(saData[1]);
            dr["FACTOR1_2"] = Parse(saData[2]);
            dr["FACTOR3_1"] = Parse(saData[3]);
            dr["FACTOR3_2"] = Parse(saData[4]);
            dr["FACTOR3_3"] = Parse(saData[5]);
            dr["FACTOR3_4"] = Parse(saData[6]);
            dr["PARAM_FLAGS"] = Parse(saData[7]);
            dr["FAILURE_TEXT"] = saData[8];

            // Only the first nine fields are required; with exactly nine, both optional texts stay
            // DBNull.
            if (saData.Length >= 10)
            {
                dr["FAILURE_DATA"] = saData[9];
                // DATA_FORMAT is set only when exactly eleven fields remain; more fields leave it
                // unset.
                if (saData.Length == 11)
                {
                    dr["DATA_FORMAT"] = saData[10];
                }
            }

            dt.Rows.Add(dr);
        }

        // äOïîÇÉfÅ[É^ÉeÅ[ÉuÉãèÓïÒÇ≈Ç∑
        public void Add(string[] strData)
        {
            DataTable dt = m_dsHFF.Tables["HFFMT"];
            DataRow dr = dt.NewRow();

            // Elements 0 to 9 must exist. Element 10 is read only when element 9 is not empty, and
            // an empty element 9 leaves both FAILURE_DATA and DATA_FORMAT unset.
            dr["FAILURE_ID"] = Parse(strData[0]);
            dr["FACTOR1_1"] = Parse(strData[1]);
            dr["FACTOR1_2"] = Parse(strData[2]);
            dr["FACTOR3_1"] = Parse(strData[3]);
            dr["FACTOR3_2"] = Parse(strData[4]);
            dr["FACTOR3_3"] = Parse(strData[5]);
            dr["FACTOR3_4"] = Parse(strData[6]);
            dr["PARAM_FLAGS"] = Parse(strData[7]);
            dr["FAILURE_TEXT"] = strData[8];

            if (strData[9] != "")
            {
                dr["FAILURE_DATA"] = strData[9];
                if (strData[10] != "")
                {
                    dr["DATA_FORMAT"] = strData[10];
                }
            }

            dt.Rows.Add(dr);
        }

        /// <summary>
        /// HFFÉÅÉbÉZÅ[ÉWÇÉpÉâÉÅÅ[É^ÇÇªÇÁÇ¶Ç»ÇËÇÁÅ[Ç¢Å[ÇÃåè
        /// </summary>
        /// <param name="iFactors">factor array</param>
        /// <param name="strTexts">Ç‚ÇÁÇÍÇÈÇ‡Ç∆</param>
        /// <returns>true/false È‰KânéûÇ∂Ç·Çå©Ç¬ÇØÇƒÇÈ</returns>
        public bool GetMessage_1(int[] iFactors, out string[] strTexts)
        {
            bool bResult = false;
            strTexts = null;

            StringBuilder sb = new StringBuilder();

            int iFactor1 = iFactors[0];
            sb.Append("FAILURE_ID=" + iFactor1.ToString());

            // Factor i is matched against column FACTOR1_i. Zero factors are left out, so any
            // value in that column, null included, matches. Example: {5, 3, 0} gives FAILURE_ID=5
            // AND FACTOR1_1=3.
            for (int i = 1; i < iFactors.Length; i++)
            {
                if (iFactors[i] != 0)
                {
                    sb.Append(" AND FACTOR1_" + i.ToString() + "=" + iFactors[i].ToString());
                }
            }

            string strWhere = sb.ToString();

            DataRow[] drs = m_dsHFF.Tables["HFFMT"].Select(strWhere);

            // When several rows match, only the first returned one is used.
            if (drs.Length > 0)
            {
                // Slot 0 stays null for the title the formatter puts there. Slots 2 and 3 stay
                // null when the row has no FAILURE_DATA or DATA_FORMAT.
                strTexts = new string[4];
                strTexts[1] = (string)drs[0]["FAILURE_TEXT"];  

                if (drs[0]["FAILURE_DATA"] != DBNull.Value)        
                {
                    strTexts[2] = (string)drs[0]["FAILURE_DATA"]; 
                }

                if (drs[0]["DATA_FORMAT"] != DBNull.Value)
                {
                    strTexts[3] = (string)drs[0]["DATA_FORMAT"];
                }

                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// HFFÉÅÉbÉZÅ[ÉWÇParms4åoÇ¢Ç»ÇËÇÁÅ[Ç¢Å[ÇÃåè
        /// </summary>
        /// <param name="iFactors">factor array</param>
        /// <param name="iParamFlags">Ç‚ÇÁÇÍÇÈÇ‡Ç∆</param>
        /// <param name="strTexts">Ç‚ÇÁÇÍÇÈÇ‡Ç∆</param>
        /// <returns>true/false È‰KânéûÇ∂Ç·Çå©Ç¬ÇØÇƒÇÈ</returns>
        public bool GetMessage_3(
            int[] iFactors, out int iFailureID, out int iParamFlags, out string[] strTexts)
        {
            bool bResult = false;
            iParamFlags = 0;
            iFailureID = 0;
            strTexts = null;

            StringBuilder sb = new StringBuilder();

            int iFactor3 = iFactors[0];
            sb.Append("FACTOR3_1=" + iFactor3.ToString());

            // Factor i is matched against column FACTOR3_(i+1). The first factor is always
            // matched, and zero factors after it are left out. Example: {0x10, 3, 0, 0} gives
            // FACTOR3_1=16 AND FACTOR3_2=3.
            for (int i = 1; i < iFactors.Length; i++)
            {
                if (iFactors[i] != 0)
                {
                    sb.Append(" AND FACTOR3_" + (i + 1).ToString() + "=" + iFactors[i].ToString());
                }
            }

            string strWhere = sb.ToString();

            DataRow[] drs = m_dsHFF.Tables["HFFMT"].Select(strWhere);

            if (drs.Length > 0)
            {
                // Unlike GetMessage_1, this returns the row's FAILURE_ID and PARAM_FLAGS, because
                // the caller's key contains no failure ID and the caller needs both values.
                iFailureID = (int)drs[0]["FAILURE_ID"]; 
                iParamFlags = (int)drs[0]["PARAM_FLAGS"];  
                strTexts = new string[4];

                strTexts[1] = (string)drs[0]["FAILURE_TEXT"];   

                if (drs[0]["FAILURE_DATA"] != DBNull.Value)     
                {
                    strTexts[2] = (string)drs[0]["FAILURE_DATA"];  
                }

                if (drs[0]["DATA_FORMAT"] != DBNull.Value)      
                {
                    strTexts[3] = (string)drs[0]["DATA_FORMAT"];
                }

                bResult = true;
            }
            return bResult;
        }

        private object Parse(string strValue)
        {
            // Blank input gives DBNull. Otherwise the two leading characters are skipped and the
            // rest is read as hex, so 0x10 gives 16.
            strValue = strValue.Trim();

            if (strValue == "")
            {
                return DBNull.Value;
            }

            return int.Parse(strValue.Substring(2), NumberStyles.AllowHexSpecifier);
        }
    }
}
