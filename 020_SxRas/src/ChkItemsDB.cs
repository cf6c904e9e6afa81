/*
 * Keeps two in-memory tables in one DataSet: CHKITEMS links a failure ID to check IDs, and
 * ITEMDEFS gives each check ID a message and an optional extension text. Rows come either from XML
 * files through the load methods, which empty the target table first, or from comma-separated
 * lines through the Add methods. GetCheckItems then joins the two tables and turns the checks for
 * one failure into a numbered list of ChkItem objects.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SxRas
{
    public class ChkItemsDB
    {
        const string c_strChkItemsDB = "CHKITEMS.XML";
        DataSet m_dsCHK;

        /// <summary>
        /// Builds the fixed column layout for both tables. The XML load and save calls and every
        /// Add method rely on these table and column names.
        /// </summary>
        public ChkItemsDB()
        {
            m_dsCHK = new DataSet();
            DataColumn dcol;

            DataTable dtChkItems = new DataTable("CHKITEMS");
            m_dsCHK.Tables.Add(dtChkItems);

            dcol = new DataColumn("FAILURE_ID", System.Type.GetType("System.Int32"));
            dtChkItems.Columns.Add(dcol);

            dcol = new DataColumn("CHK_ID", System.Type.GetType("System.Int32"));
            dtChkItems.Columns.Add(dcol);

            DataTable dtItemDefs = new DataTable("ITEMDEFS");
            m_dsCHK.Tables.Add(dtItemDefs);

            dcol = new DataColumn("CHK_ID", System.Type.GetType("System.Int32"));
            dtItemDefs.Columns.Add(dcol);

            dcol = new DataColumn("CHK_MSG", System.Type.GetType("System.String"));
            dtItemDefs.Columns.Add(dcol);

            dcol = new DataColumn("CHK_EXT", System.Type.GetType("System.String"));
            dtItemDefs.Columns.Add(dcol);
        }

        public bool LoadChkItemsDB(string strPath, ref string strMSG)
        {
            bool bRtn = LoadDB(strPath, "CHKITEMS", ref strMSG);
            return bRtn;
        }
        public bool LoadItemsDefsDB(string strPath, ref string strMSG)
        {
            bool bRtn = LoadDB(strPath, "ITEMDEFS", ref strMSG);
            return bRtn;
        }
        /// <summary>
        /// Shared by both public loaders. The table is cleared before reading, so its old rows are
        /// gone even when ReadXml fails. A failure comes back as false, with the exception text in
        /// strMSG.
        /// </summary>
        bool LoadDB(string strPath, string strTbl, ref string strMSG)
        {
            bool bRtn = true;
            Clear(strTbl);
            try
            {
                m_dsCHK.Tables[strTbl].ReadXml(strPath);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            return bRtn;
        }


        public bool SaveChkItemsDB(string strPath, ref string strMSG)
        {
            bool bRtn = SaveDB(strPath, "CHKITEMS", ref strMSG);
            return bRtn;
        }
        public bool SaveItemDefsDB(string strPath, ref string strMSG)
        {
            bool bRtn = SaveDB(strPath, "ITEMDEFS", ref strMSG);
            return bRtn;
        }
        bool SaveDB(string strPath, string strTbl, ref string strMSG)
        {
            bool bRtn = true;
            try
            {
                // Writing the schema along with the rows keeps the column definitions in the file.
                m_dsCHK.Tables[strTbl].WriteXml(strPath, System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bRtn = false;
            }
            return bRtn;
        }

        public void Clear()
        {
            Clear("CHKITEMS");
            Clear("ITEMDEFS");
        }
        void Clear(string strTbl)
        {
            DataTable dt = m_dsCHK.Tables[strTbl];
            dt.Clear();
        }
        /// <summary>
        /// Each field has its first two characters dropped and the rest parsed as hexadecimal, so
        /// the line "0x1A,0x05" adds FAILURE_ID 26 with CHK_ID 5. Fields past the second are
        /// ignored, and a field that is not hex throws FormatException.
        /// </summary>
        public void Add_CheckItems(string strData)
        {
            string[] strTmp = strData.Split(',');
            DataTable dt = m_dsCHK.Tables["CHKITEMS"];
            DataRow dr;
            dr = dt.NewRow();
            dr["FAILURE_ID"] = Int32.Parse(strTmp[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["CHK_ID"] = Int32.Parse(strTmp[1].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dt.Rows.Add(dr);
        }
        /// <summary>
        /// Uses the same parsing as the string overload, applied to fields that are already split.
        /// </summary>
        public void Add_CheckItems(string[] strData)
        {
            DataTable dt = m_dsCHK.Tables["CHKITEMS"];
            DataRow dr;
            dr = dt.NewRow();
            dr["FAILURE_ID"] = Int32.Parse(strData[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["CHK_ID"] = Int32.Parse(strData[1].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dt.Rows.Add(dr);
        }
        /// <summary>
        /// The line is split on every comma, so a message cannot hold a comma. In "0x05,Check
        /// fuse,Unit A" the message is "Check fuse" and the extension is "Unit A", and any fourth
        /// field is dropped. With only two fields, CHK_EXT stays DBNull.
        /// </summary>
        public void Add_ItemDefs(string strData)
        {
            string[] strTmp = strData.Split(',');
            DataTable dt = m_dsCHK.Tables["ITEMDEFS"];
            DataRow dr;
            dr = dt.NewRow();
            dr["CHK_ID"] = Int32.Parse(strTmp[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["CHK_MSG"] = strTmp[1];
            if (strTmp.Length >= 3)
            {
                dr["CHK_EXT"] = strTmp[2];
            }
            dt.Rows.Add(dr);
        }
        public void Add_ItemDefs(string[] strData)
        {
            DataTable dt = m_dsCHK.Tables["ITEMDEFS"];
            DataRow dr;
            dr = dt.NewRow();
            dr["CHK_ID"] = Int32.Parse(strData[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            dr["CHK_MSG"] = strData[1];
            if (strData.Length >= 3)
            {
                dr["CHK_EXT"] = strData[2];
            }
            dt.Rows.Add(dr);
        }
        /// <summary>
        /// For each CHKITEMS row with the given failure ID, looks up the first ITEMDEFS row with
        /// the same check ID and prefixes its message with a running number. Check IDs with no
        /// definition are skipped without using up a number, so checks 10, 11 and 12, where 11 is
        /// undefined, give "1. ..." and "2. ...". The list is never null, and the result is true
        /// only if at least one item was added.
        /// </summary>
        public bool GetCheckItems( int iFailureID, out List<ChkItem> lstChkItems )
        {
            bool bRtn = false;
            lstChkItems = new List<ChkItem>();
            string strCond = "FAILURE_ID=" + iFailureID.ToString();
            DataRow[] dr_CHKS = m_dsCHK.Tables["CHKITEMS"].Select(strCond);
            int iLine = 1;
            foreach (DataRow dr_CHK in dr_CHKS)
            {
                int iCHK_ID = (int)dr_CHK["CHK_ID"];
                string strCHKdef = "CHK_ID=" + iCHK_ID.ToString();
                DataRow[] dr_DEFS=m_dsCHK.Tables["ITEMDEFS"].Select(strCHKdef);
                if (dr_DEFS.Length == 0) continue;
                string strChkMsg = iLine.ToString() + ". " + (string)dr_DEFS[0]["CHK_MSG"];
                // The "as string" conversion turns a DBNull extension into null instead of
                // throwing, unlike the cast used for the message.
                string strChkExt = dr_DEFS[0]["CHK_EXT"] as string;
                ChkItem chkItem = new ChkItem(strChkMsg, strChkExt);
                lstChkItems.Add(chkItem);
                iLine++;
                bRtn = true;
            }
            return bRtn;
        }
    }
    /// <summary>
    /// Immutable pair of a numbered check message and its extension text, which may be null.
    /// ToString returns the message.
    /// </summary>
    public class ChkItem
    {
        string m_strChkMSG;
        string m_strChkEXT;
        public ChkItem(string strChkMSG, string strChkEXT)
        {
            m_strChkMSG = strChkMSG;
            m_strChkEXT = strChkEXT;
        }
        public string Message
        {
            get { return m_strChkMSG; }
        }
        public string Extension
        {
            get { return m_strChkEXT; }
        }
        public override string ToString()
        {
            return m_strChkMSG;
        }
    }
}
