/*
 * Holds failure messages in one table, FMSG, keyed by a failure ID and filled from an XML file or
 * from comma-separated lines. A lookup is turned into a FailureMessage object, and GetMessage can
 * also fill placeholders in the stored text from caller-supplied strings. Whether a failure is
 * heavy is not stored here; the caller passes it in and it is copied into the result.
 */
using System;
using System.Data;

namespace SxRas
{
    public class MessageDB
    {
        DataSet m_dsMSG;
        public MessageDB()
        {
            m_dsMSG = new DataSet();
            DataColumn dcol;

            DataTable dtMsgTable = new DataTable("FMSG");
            dcol = new DataColumn("FAILURE_ID", System.Type.GetType("System.Int32"));
            dtMsgTable.Columns.Add(dcol);
            dcol = new DataColumn("FAILURE_MESSAGE", System.Type.GetType("System.String"));
            dtMsgTable.Columns.Add(dcol);
            m_dsMSG.Tables.Add(dtMsgTable);
        }

        public bool LoadMessageDB(string strPath, ref string strMSG)
        {
            bool bRtn = true;
            Clear();
            try
            {
                // IgnoreSchema makes the read use the FMSG columns built in the constructor, so a
                // schema written by SaveMessageDB does not replace them. The table was already
                // emptied by Clear.
                m_dsMSG.ReadXml(strPath, System.Data.XmlReadMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            return bRtn;
        }

        public bool SaveMessageDB(string strPath, ref string strMSG)
        {
            bool bRtn = true;
            try
            {
                m_dsMSG.WriteXml(strPath, System.Data.XmlWriteMode.WriteSchema);
            }
            catch(Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            return bRtn;
        }

        public void Clear()
        {
            DataTable dt = m_dsMSG.Tables["FMSG"];
            dt.Clear();
        }

        /// <summary>
        /// The first field loses its first two characters and is parsed as hex, so "0x2A,Overheat"
        /// stores ID 42 with the text "Overheat". Any text after a second comma is dropped.
        /// </summary>
        public void Add(string strData)
        {
            string[] strTmp = strData.Split(',');
            DataTable dt = m_dsMSG.Tables["FMSG"];
            DataRow dr;
            dr = dt.NewRow();
            dr["FAILURE_ID"] = Int32.Parse(strTmp[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["FAILURE_MESSAGE"] = strTmp[1];
            dt.Rows.Add(dr);
        }

        public void Add(string[] strData)
        {
            DataTable dt = m_dsMSG.Tables["FMSG"];
            DataRow dr;
            dr = dt.NewRow();
            dr["FAILURE_ID"] = Int32.Parse(strData[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["FAILURE_MESSAGE"] = strData[1];
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Uses the first row with a matching ID. When none exists, objFMSG stays null and the
        /// result is false.
        /// </summary>
        public bool GetMessage(int iFID, bool bHeavy, out FailureMessage objFMSG)
        {
            bool bRtn = false;
            objFMSG = null;
            string strCond = "FAILURE_ID=" + iFID.ToString();
            DataRow[] dr = m_dsMSG.Tables["FMSG"].Select(strCond);
            if (dr.Length > 0)
            {
                objFMSG = new FailureMessage((string)dr[0]["FAILURE_MESSAGE"], iFID, bHeavy);
                bRtn = true;
            }
            return bRtn;
        }
        public bool GetMessage(int iFID, bool bHeavy, out FailureMessage objFMSG, string[] strParams)
        {
            bool bRtn = false;
            objFMSG = null;
            string strCond = "FAILURE_ID=" + iFID.ToString();
            DataRow[] dr = m_dsMSG.Tables["FMSG"].Select(strCond);
            if (dr.Length > 0)
            {
                // The string array fills the numbered placeholders in order, so "Slot {0} error
                // {1}" with {"3","E1"} becomes "Slot 3 error E1". A placeholder with no matching
                // element throws FormatException, which is not caught here.
                string strMsg = String.Format((string)dr[0]["FAILURE_MESSAGE"], strParams);
                objFMSG = new FailureMessage(strMsg, iFID, bHeavy);
                bRtn = true;
            }
            return bRtn;
        }

    }
    /// <summary>
    /// Read-only result of a lookup: the message text, the failure ID and the heavy flag supplied
    /// by the caller.
    /// </summary>
    public class FailureMessage
    {
        string m_strFMSG;
        int m_FID;
        bool m_bHeavyFailure;
        public FailureMessage(string strFMSG, int iFID, bool bHeavy)
        {
            m_strFMSG = strFMSG;
            m_FID = iFID;
            m_bHeavyFailure = bHeavy;
        }
        public string Message
        {
            get { return m_strFMSG; }
        }
        public int ID
        {
            get { return m_FID; }
        }
        public bool HeavyFailure
        {
            get { return m_bHeavyFailure; }
        }
        public override string ToString()
        {
            return m_strFMSG;
        }
    }
}
