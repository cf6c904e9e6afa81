/*
 * Holds the table that maps failure IDs to titles, as an in-memory DataSet with one table, HFDEF,
 * made of an integer FAILURE_ID and a string FAILURE_DEF_TEXT. Rows come from an XML file through
 * LoadDB or one at a time through the Add overloads. SaveDB writes them back with the schema
 * inline. The formatters call GetText with a failure ID to get the title shown at the top of each
 * message.
 */
using System;
using System.Data;
using System.Globalization;

namespace SxHFF
{
    public class HfdDB
    {
        private DataSet m_dsHFD;

        /// <summary>
        /// constructor
        /// </summary>
        public HfdDB()
        {
            m_dsHFD = new DataSet();
            DataColumn col;

            DataTable dt = new DataTable("HFDEF");

            col = new DataColumn("FAILURE_ID", Type.GetType("System.Int32"));
            dt.Columns.Add(col);

            col = new DataColumn("FAILURE_DEF_TEXT", Type.GetType("System.String"));
            dt.Columns.Add(col);

            m_dsHFD.Tables.Add(dt);
        }

        /// <summary>
        /// HFDDBÇì«ÇÒÇ≈ê›íË
        /// </summary>
        /// <param name="strPath">HFDDBÉtÉ@ÉCÉãÉpÉX</param>
        /// <param name="strMSG">ÉGÉâÅ[ÇÃéû</param>
        /// <returns>DBí«â¡OK/NG</returns>
        public bool LoadDB(string strPath, ref string strMSG)
        {
            bool bResult = true;
            // Clearing first means a failed read leaves no rows from an earlier load; the table
            // and its columns stay.
            Clear();

            try
            {
                m_dsHFD.ReadXml(strPath, XmlReadMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// HFDDBÇï€ë∂
        /// </summary>
        /// <param name="strPath">HFDDBÉtÉ@ÉCÉãÉpÉX</param>
        /// <param name="strMSG">ÉGÉâÅ[ÇÃéû</param>
        /// <returns>DBí«â¡OK/NG</returns>
        public bool SaveDB(string strPath, ref string strMSG)
        {
            bool bResult = true;

            try
            {
                // WriteSchema stores the column types with the data, though LoadDB reads with
                // IgnoreSchema and relies on the columns built in the constructor.
                m_dsHFD.WriteXml(strPath, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// HFDDBÇÕèâä˙âª
        /// </summary>
        public void Clear()
        {
            DataTable dt = m_dsHFD.Tables["HFDEF"];
            dt.Clear();
        }

        /// <summary>
        /// HFDÉ^ÉCÉgÉãÇí«â¡
        /// </summary>
        /// <param name="strData">HFDÉ^ÉCÉgÉãÅùname</param>
        public void Add(string strData)
        {
            char[] seps = { ',' };
            // Expects id,text. Empty fields are removed before indexing, and anything after a
            // further comma is dropped.
            string[] saData = strData.Split(seps, StringSplitOptions.RemoveEmptyEntries);

            DataTable dt = m_dsHFD.Tables["HFDEF"];
            DataRow dr = dt.NewRow();   // DataRow with structure

            dr["FAILURE_ID"] = Parse(saData[0]);
            dr["FAILURE_DEF_TEXT"] = saData[1];

            dt.Rows.Add(dr);
        }

        // äOïîÇÉfÅ[É^ÉeÅ[ÉuÉãèÓïÒÇ≈Ç∑
        public void Add(string[] strData)
        {
            DataTable dt = m_dsHFD.Tables["HFDEF"];
            DataRow dr = dt.NewRow();

            // Needs at least two elements; unlike the other overload, nothing is split or
            // filtered.
            dr["FAILURE_ID"] = Parse(strData[0]);
            dr["FAILURE_DEF_TEXT"] = strData[1];

            dt.Rows.Add(dr);
        }

        /// <summary>
        /// HFDÉ^ÉCÉgÉãÇåüçı
        /// </summary>
        /// <param name="iFailureID">HFDÉ^ÉCÉgÉãÅùnamevalue</param>
        /// <param name="strFailureDefText">HFDÉ^ÉCÉgÉãÇê›íË</param>
        /// <returns>true/false È‰KânéûÇ∂Ç·Çå©Ç¬ÇØÇƒÇÈ</returns>
        public bool GetText(int iFailureID, out string strFailureDefText)
        {
            bool bResult = false;
            strFailureDefText = null;

            // The ID goes into the filter in decimal; when several rows match, only the first
            // returned one is used.
            string strWhere = "FAILURE_ID=" + iFailureID.ToString();
            DataRow[] drs = m_dsHFD.Tables["HFDEF"].Select(strWhere);

            if (drs.Length > 0)
            {
                strFailureDefText = (string)drs[0]["FAILURE_DEF_TEXT"];
                bResult = true;
            }
            return bResult;
        }

        private object Parse(string strValue)
        {
            // Blank input becomes DBNull. Otherwise the first two characters, a prefix such as 0x,
            // are skipped and the rest is read as hex. Example: 0x1A gives 26.
            strValue = strValue.Trim();

            if (strValue == "")
            {
                return DBNull.Value;
            }

            return int.Parse(strValue.Substring(2), NumberStyles.AllowHexSpecifier);
        }
    }
}
