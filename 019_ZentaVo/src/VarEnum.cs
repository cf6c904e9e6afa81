/*
 * Builds and keeps, per function block name, the lists of variables read from a compiled resource
 * folder, and moves that data through a project text file and per-block CSV files. Enumerate fills
 * m_htSCI and m_listSCI from the resource files and reads the CPU number. Only when some list
 * holds structures or arrays does it load TYPLIST.MAP into m_htTypLst, resolve that table and
 * expand the lists with it. OpenProject and SaveProject share one line layout, Reconfigurate
 * copies user settings from an older instance, and Export and Inport write and read CSV.
 * Initialize must set the static message strings before any method here shows a message box.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZentaVo {
  // 変数情報の列挙、プロジェクトの保存・復元、CSV の入出力を行うクラス
  public class VarEnum {
    /// <summary>
    /// Written as the first line of every saved project; OpenProject reads the environment section
    /// only when this number is above 1.
    /// </summary>
    private const string SCHEME_NO = "2";
    /// <summary>
    /// Type numbers at or above this value point to a structure or array entry in m_htTypLst; lower
    /// numbers are elementary types.
    /// </summary>
    public const int c_iDDNForStructAndArray = 1024;
    private const int c_iNumOfStrings = 7;
    private static string r_strMsgCaption;
    private static string r_strCSV_TITLE;
    private static string r_strErrNoCompiledRes;
    private static string r_strErrNoSuchFile;
    private static string r_strErrNoSuchDir;
    private static string r_strErrNoSuchPOU;
    private static string r_strErrFileExists;
    /// <summary>
    /// Maps a function block name to its SDIList. m_listSCI holds the same names and gives the
    /// order used for saving, export and index lookup, so names are added to and removed from both.
    /// </summary>
    public Hashtable m_htSCI;
    public ArrayList m_listSCI;
    private MainForm m_frmMain;
    /// <summary>
    /// Maps a type number to its StructMemberList, filled from TYPLIST.MAP.
    /// </summary>
    private Hashtable m_htTypLst;
    private string m_strPpjFileTime;
    private string m_strD300WinFileTime;
    private string m_strD300WinResPath;
    /// <summary>
    /// CPU number read from SYSDEF10.BDF and passed to each VarInfList when its second list is
    /// built.
    /// </summary>
    private byte m_byCPUNo;

    public VarEnum() {
      m_htSCI = new Hashtable();
      m_listSCI = new ArrayList();
      m_htTypLst = new Hashtable();
    }
    public VarEnum(MainForm frmMain) {
      m_frmMain = frmMain;
      m_htSCI = new Hashtable();
      m_listSCI = new ArrayList();
      m_htTypLst = new Hashtable();
    }
    /// <summary>
    /// Stores the caption, CSV title and error texts in the order assigned below; when iCount is
    /// not 7, nothing is stored and false is returned.
    /// </summary>
    public static bool Initialize(int iCount, params string[] strList) {
      bool bRet = false;
      if (iCount == c_iNumOfStrings) {
        r_strMsgCaption = strList[0];
        r_strCSV_TITLE = strList[1];
        r_strErrNoCompiledRes = strList[2];
        r_strErrNoSuchFile = strList[3];
        r_strErrNoSuchDir = strList[4];
        r_strErrNoSuchPOU = strList[5];
        r_strErrFileExists = strList[6];
        bRet = true;
      }
      return bRet;
    }
    private string GetD300WinFolder() {
      // The trailing backslash lets file names be appended directly, as EnumStructsAndArrays and
      // ReadSysDef10 do with the folder path.
      return m_frmMain.m_EnvSet.D300WinFolder + "\\";
    }
    private string GetParamFolder() {
      return m_frmMain.m_EnvSet.ParamFolder + "\\";
    }
    public string PpjFileTime {
      get {
        return m_strPpjFileTime;
      }
    }
    public string D300WinFileTime {
      get {
        return m_strD300WinFileTime;
      }
    }
    public string D300WinResourcePath {
      get {
        return m_strD300WinResPath;
      }
    }
    public int Enumerate() {
      string strPathD3W = GetD300WinFolder();
      return Enumerate(strPathD3W, null);
    }
    /// <summary>
    /// Returns the number of IrLdiList entries, counting blocks that turned out to have no
    /// variables, or 0 at the first failed step. strPathD3W must end with a separator because file
    /// names are appended to it; with tn null, FindAndRemoveNode removes nothing.
    /// </summary>
    public int Enumerate(string strPathD3W, PrjTreeNode tn) {
      m_htSCI.Clear();
      IrLci lci = new IrLci();
      // The table built here is handed to IrLdiList, so this step has to succeed first.
      if (!lci.MakeHashTable(strPathD3W)) {
        return 0;
      }
      m_strD300WinFileTime = lci.FileTime;
      m_strD300WinResPath = strPathD3W;
      IrLdiList ldil = new IrLdiList(lci);
      if (!ldil.MakeList(strPathD3W, tn)) {
        return 0;
      }
      // The CPU number has to be read before MakeList2 in the loop uses it.
      if (!ReadSysDef10(strPathD3W)) {
        return 0;
      }
      bool bStructsOrArrays = false;
      for (int iLdi = 0; iLdi < ldil.Count; iLdi++) {
        IrLdi ldi = ldil.GetItem(iLdi);
        SDIList sdil;
        // Several entries can share one block name: the first creates the SDIList and later ones
        // add their VarInfList to it.
        if (!m_htSCI.ContainsKey(ldi.FBName)) {
          sdil = new SDIList(ldi.FBName, ldi.CodeInstance);
          m_htSCI.Add(ldi.FBName, sdil);
          m_listSCI.Add(ldi.FBName);
        }
        else {
          sdil = (SDIList)m_htSCI[ldi.FBName];
        }
        VarInfList vil = new VarInfList(ldi.CodeInstance, ldi.DataInstance);
        int nVars = 0;
        if (!vil.MakeList1(strPathD3W, ref nVars)) {
          return 0;
        }
        if (nVars == 0) {
          // 変数の無い FB は一覧とツリーから取り除く
          m_htSCI.Remove(ldi.FBName);
          m_listSCI.Remove(ldi.FBName);
          FindAndRemoveNode(tn, ldi.FBName);
        }
        else {
          if (!vil.MakeList2(strPathD3W, m_byCPUNo)) {
            return 0;
          }
          vil.AbsInstanceName = ldi.AbsInstanceName;
          vil.FBName = ldi.FBName;
          // Remembered so the type map is read only when at least one list needs it.
          bStructsOrArrays = bStructsOrArrays || vil.StructsOrArrays;
          sdil.Add(vil);
        }
      }
      // Sorting comes after all additions and removals, so indices into m_listSCI follow name
      // order.
      m_listSCI.Sort();
      if (!bStructsOrArrays) {
        return ldil.Count;
      }
      if (!EnumStructsAndArrays(strPathD3W)) {
        return 0;
      }
      if (!ResolveStructsAndArrays()) {
        return 0;
      }
      ExpandStructsAndArrays();
      return ldil.Count;
    }
    /// <summary>
    /// Depth-first search below tn for the first node whose Text equals strName. Only that node is
    /// removed and true is returned; false means tn was null or nothing matched. Returning straight
    /// after Remove stops the loop from going on over the changed collection.
    /// </summary>
    private bool FindAndRemoveNode(PrjTreeNode tn, string strName) {
      if (tn == null) {
        return false;
      }
      foreach (PrjTreeNode node in tn.Nodes) {
        if (strName == node.Text) {
          node.Remove();
          return true;
        }
        if (FindAndRemoveNode(node, strName)) {
          return true;
        }
      }
      return false;
    }
    // 構造体・配列の型定義 (TYPLIST.MAP) を読み込む
    private unsafe bool EnumStructsAndArrays(string strPathD3W) {
      bool bRet = true;
      string strFile = strPathD3W + "TYPLIST.MAP";
      FileInfo fi = new FileInfo(strFile);
      if (!fi.Exists) {
        MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      BinaryReader br = new BinaryReader(File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default);
      try {
        // Each record starts with an Int16 type number. With bit 0x8000 set it is a structure: a
        // 32-byte name, an Int16 member count, then the members. With the bit clear it is an
        // array: Int16 start and end index, a 32-byte name and an Int16 item type. Reading runs
        // until the stream ends, which is caught below as the normal exit.
        while (true) {
          StructMemberList typ = new StructMemberList();
          typ.DataDefNo = br.ReadInt16();
          if ((typ.DataDefNo & 0x8000) == 0) {
            typ.ArrayIndexStart = br.ReadInt16();
            typ.ArrayIndexEnd = br.ReadInt16();
          }
          sbyte[] abyName = new sbyte[32];
          for (int iChar = 0; iChar < 32; iChar++) {
            abyName[iChar] = br.ReadSByte();
          }
          fixed (sbyte* pName = &abyName[0]) {
            // The name ends at the first zero byte of the 32-byte field.
            typ.Name = new string(pName);
          }
          if ((typ.DataDefNo & 0x8000) != 0) {
            typ.Members = br.ReadInt16();
            // Removes the structure flag so the key matches the type numbers that members and
            // arrays use to refer to this entry.
            typ.DataDefNo &= 0x7FFF;
          }
          else {
            // 配列
            int iItemDDN = br.ReadInt16();
            typ.ItemDataDefNo = VarTypes.TranslateDataDefNoToDataType(iItemDDN);
            // An array of an elementary item type is complete now; an array of a structure or
            // array waits for ResolveStructsAndArrays.
            typ.Resolved = typ.ItemDataDefNo < c_iDDNForStructAndArray;
            typ.MakeArray();
            if (typ.Resolved) {
              typ.CalculateSize();
            }
            // Hashtable.Add throws on a repeated type number, which falls into the general catch
            // and makes the method return false.
            m_htTypLst.Add(typ.DataDefNo, typ);
            continue;
          }
          // 構造体
          typ.Resolved = true;
          for (int iMem = 0; iMem < typ.Members; iMem++) {
            StructMember mem = new StructMember();
            int iOffset = br.ReadInt32();
            // The low 24 bits hold the byte offset and the top 8 bits the bit number; for example,
            // 0x03000010 gives offset 16 and bit 3.
            mem.Offset = iOffset & 0xFFFFFF;
            mem.BitNo = (iOffset >> 24) & 0xFF;
            for (int iChar = 0; iChar < 32; iChar++) {
              abyName[iChar] = br.ReadSByte();
            }
            fixed (sbyte* pName = &abyName[0]) {
              // The leading dot lets the member name be appended to its parent's name.
              mem.Name = "." + new string(pName);
            }
            int iMemDDN = br.ReadInt16();
            mem.DataDefNo = VarTypes.TranslateDataDefNoToDataType(iMemDDN);
            typ.Add(mem);
            // The structure stays resolved only while every member has an elementary type.
            typ.Resolved = typ.Resolved && mem.DataDefNo < c_iDDNForStructAndArray;
          }
          if (typ.Resolved) {
            typ.CalculateSize();
          }
          m_htTypLst.Add(typ.DataDefNo, typ);
        }
      }
      catch (EndOfStreamException) {
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message + " (EX0401)", r_strMsgCaption);
        bRet = false;
      }
      finally {
        br.Close();
      }
      return bRet;
    }
    /// <summary>
    /// Links each unresolved array to its item type, and each structure member of structure or
    /// array type to that type's entry. A referenced entry that is missing or not resolved makes
    /// the call return false at once.
    /// </summary>
    private bool ResolveStructsAndArrays() {
      foreach (StructMemberList typ in m_htTypLst.Values) {
        if (typ.Resolved) {
          continue;
        }
        if (!typ.Struct) {
          StructMemberList typItem = (StructMemberList)m_htTypLst[typ.ItemDataDefNo];
          if (typItem == null) {
            return false;
          }
          if (!typItem.Resolved) {
            return false;
          }
          typ.Set2ndDimension(typItem);
        }
        else {
          for (int iMem = 0; iMem < typ.Members; iMem++) {
            StructMember mem = (StructMember)typ[iMem];
            if (mem.DataDefNo >= c_iDDNForStructAndArray) {
              StructMemberList typMem = (StructMemberList)m_htTypLst[mem.DataDefNo];
              if (typMem == null) {
                return false;
              }
              if (!typMem.Resolved) {
                return false;
              }
              mem.Set2ndDimension(typMem);
            }
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Hands the finished type table to every VarInfList so it can expand its structure and array
    /// variables.
    /// </summary>
    private void ExpandStructsAndArrays() {
      foreach (SDIList sdil in m_htSCI.Values) {
        for (int iItem = 0; iItem < sdil.Count; iItem++) {
          VarInfList vil = (VarInfList)sdil[iItem];
          vil.ExpandStructsAndArrays(m_htTypLst);
        }
      }
    }
    /// <summary>
    /// Reads the layout SaveProject writes: scheme number, resource file time, resource path and
    /// block count. Each block then has a separator, code instance, name, visible flag and list
    /// count, with each list given as eight lines, a variable count and that many lines. Next come
    /// the tree section and, for a scheme above 1, the environment section. Any read or parse error
    /// shows EX0402 and returns false, leaving what was already read in the tables.
    /// </summary>
    public bool OpenProject(string strPath, PrjTreeView tvPrj) {
      bool bRet = true;
      m_htSCI.Clear();
      FileInfo fi = new FileInfo(strPath);
      if (!fi.Exists) {
        string strMsg = string.Format(r_strErrNoSuchFile, fi.Name);
        MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      // Records the project file's last write time, exposed through PpjFileTime.
      m_strPpjFileTime = fi.LastWriteTime.ToString();
      StreamReader sr = null;
      try {
        sr = new StreamReader(strPath, Encoding.Default);
        string strLine = sr.ReadLine();
        int iScheme = int.Parse(strLine);
        m_strD300WinFileTime = sr.ReadLine();
        m_strD300WinResPath = sr.ReadLine();
        strLine = sr.ReadLine();
        int nFB = Convert.ToInt32(strLine);
        for (int iFB = 0; iFB < nFB; iFB++) {
          // Separator line, read past.
          strLine = sr.ReadLine();
          string strCodeInstance = sr.ReadLine();
          string strFBName = sr.ReadLine();
          strLine = sr.ReadLine();
          // Matches the text that bool.ToString() produced in SaveProject.
          bool bVisible = strLine == "True";
          strLine = sr.ReadLine();
          int nItems = Convert.ToInt32(strLine);
          SDIList sdil = new SDIList(strFBName, strCodeInstance);
          sdil.Visible = bVisible;
          m_htSCI.Add(strFBName, sdil);
          m_listSCI.Add(strFBName);
          for (int iItem = 0; iItem < nItems; iItem++) {
            VarInfList vil = new VarInfList();
            // Rebuilds the block MakeSystemCSVLines wrote, joined with CRLF, so FromCSVLines can
            // parse it; the ninth line gives how many variable lines follow.
            StringBuilder sb = new StringBuilder();
            for (int iLine = 0; iLine < 8; iLine++) {
              sb.Append(sr.ReadLine());
              sb.Append("\r\n");
            }
            strLine = sr.ReadLine();
            sb.Append(strLine);
            sb.Append("\r\n");
            int nVars = Convert.ToInt32(strLine);
            for (int iVar = 0; iVar < nVars; iVar++) {
              sb.Append(sr.ReadLine());
              sb.Append("\r\n");
            }
            vil.FromCSVLines(sb.ToString());
            sdil.Add(vil);
          }
        }
        // Skips the tree section heading; the next line holds the whole tree as one string.
        strLine = sr.ReadLine();
        strLine = sr.ReadLine();
        tvPrj.RestoreTreeFromString(strLine, this);
        // Files of scheme 1 end after the tree.
        if (iScheme > 1) {
          strLine = sr.ReadLine();
          strLine = sr.ReadLine();
          m_frmMain.m_EnvSet.EnvSaveToPrj = strLine == "True";
          // The four settings lines are read only when the project carries its own settings; they
          // are the last lines, so leaving them unread shifts nothing.
          if (m_frmMain.m_EnvSet.EnvSaveToPrj) {
            m_frmMain.m_EnvSet.D300WinFolder = sr.ReadLine();
            m_frmMain.m_EnvSet.ParamFolder = sr.ReadLine();
            m_frmMain.m_frmSx.ConnectConfig = sr.ReadLine();
            m_frmMain.m_frmSx.DataSize = int.Parse(sr.ReadLine());
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message + " (EX0402)", r_strMsgCaption);
        bRet = false;
      }
      finally {
        if (sr != null) {
          sr.Close();
        }
      }
      return bRet;
    }
    /// <summary>
    /// Writes blocks in m_listSCI order, and strRes is passed on when the tree is turned into text.
    /// A missing target folder stops before any file is created; write errors are only shown as
    /// EX0403, as there is no return value.
    /// </summary>
    public void SaveProject(string strPath, string strRes, PrjTreeView tvPrj) {
      string strDir = Path.GetDirectoryName(strPath);
      DirectoryInfo di = new DirectoryInfo(strDir);
      if (!di.Exists) {
        string strMsg = string.Format(r_strErrNoSuchDir, di.FullName);
        MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      StreamWriter sw = null;
      try {
        sw = new StreamWriter(strPath, false, Encoding.Default);
        sw.WriteLine(SCHEME_NO);
        sw.WriteLine(m_strD300WinFileTime);
        sw.WriteLine(m_strD300WinResPath);
        sw.WriteLine(m_listSCI.Count.ToString());
        for (int iFB = 0; iFB < m_listSCI.Count; iFB++) {
          string strFB = (string)m_listSCI[iFB];
          SDIList sdil = (SDIList)m_htSCI[strFB];
          sw.WriteLine("========");
          sw.WriteLine(sdil.CodeInstance);
          sw.WriteLine(sdil.FBName);
          sw.WriteLine(sdil.Visible.ToString());
          sw.WriteLine(sdil.Count.ToString());
          for (int iItem = 0; iItem < sdil.Count; iItem++) {
            VarInfList vil = (VarInfList)sdil[iItem];
            string strLines = vil.MakeSystemCSVLines();
            sw.Write(strLines);
          }
        }
        sw.WriteLine("====TreeInf====");
        string strTree = tvPrj.SaveTreeAsString(strRes);
        sw.WriteLine(strTree);
        sw.WriteLine("====Env====");
        // The four lines after this flag are written even when it is false, while OpenProject
        // reads them only when it is true.
        sw.WriteLine(m_frmMain.m_EnvSet.EnvSaveToPrj.ToString());
        sw.WriteLine(m_frmMain.m_EnvSet.D300WinFolder);
        sw.WriteLine(m_frmMain.m_EnvSet.ParamFolder);
        sw.WriteLine(m_frmMain.m_frmSx.ConnectConfig);
        sw.WriteLine(m_frmMain.m_frmSx.DataSize.ToString());
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message + " (EX0403)", r_strMsgCaption);
      }
      finally {
        if (sw != null) {
          sw.Close();
        }
      }
    }
    // 旧構成のコメント・設定値を新しい構成へ引き継ぐ
    public void Reconfigurate(VarEnum veOld) {
      // This instance holds the fresh enumeration. Blocks, instances matched by AbsInstanceName
      // and variables matched by name that have no counterpart in veOld keep their new values.
      for (int iFB = 0; iFB < m_listSCI.Count; iFB++) {
        string strFB = (string)m_listSCI[iFB];
        SDIList sdilNew = (SDIList)m_htSCI[strFB];
        SDIList sdilOld = (SDIList)veOld.m_htSCI[strFB];
        if (sdilOld == null) {
          continue;
        }
        for (int iItem = 0; iItem < sdilNew.Count; iItem++) {
          VarInfList vilNew = (VarInfList)sdilNew[iItem];
          VarInfList vilOld = sdilOld.GetItemByAbsInstanceName(vilNew.AbsInstanceName, true);
          if (vilOld == null) {
            continue;
          }
          vilNew.Comment = vilOld.Comment;
          vilNew.PanelType = vilOld.PanelType;
          vilNew.Visible = vilOld.Visible;
          for (int iVar = 0; iVar < vilNew.Count; iVar++) {
            VarInf viNew = vilNew.GetItem(iVar);
            VarInf viOld = vilOld.GetItemByParamName(viNew.Name, true);
            if (viOld != null) {
              viNew.Comment = viOld.Comment;
              viNew.ParamValue = viOld.ParamValue;
              viNew.DateChanged = viOld.DateChanged;
              viNew.Changeable = viOld.Changeable;
            }
          }
        }
      }
    }
    /// <summary>
    /// Writes one CSV per block, named after the block, in the parameter folder: the title text, a
    /// header from the first list, then every list's lines. An existing file is overwritten only
    /// after the user answers Yes. Returns true when at least one file was opened and written
    /// without error.
    /// </summary>
    public bool Export() {
      DirectoryInfo di = new DirectoryInfo(GetParamFolder());
      if (!di.Exists) {
        string strMsg = string.Format(r_strErrNoSuchDir, di.FullName);
        MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      bool bExported = false;
      bool bError = false;
      for (int iFB = 0; iFB < m_listSCI.Count; iFB++) {
        string strFB = (string)m_listSCI[iFB];
        SDIList sdil = (SDIList)m_htSCI[strFB];
        string strFile = GetParamFolder() + strFB + ".CSV";
        FileInfo fi = new FileInfo(strFile);
        if (fi.Exists) {
          string strMsg = string.Format(r_strErrFileExists, fi.FullName);
          DialogResult dr = MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
          if (DialogResult.No == dr) {
            continue;
          }
        }
        StreamWriter sw = null;
        // Reset for each file so one failure does not hide later successes.
        bError = false;
        try {
          sw = new StreamWriter(strFile, false, Encoding.Default);
          sw.Write(r_strCSV_TITLE);
          for (int iItem = 0; iItem < sdil.Count; iItem++) {
            VarInfList vil = (VarInfList)sdil[iItem];
            if (iItem == 0) {
              string strHead = vil.MakeUserCSVLines(true, m_frmMain.m_EnvSet);
              sw.Write(strHead);
              sw.Write("\r\n");
            }
            string strLines = vil.MakeUserCSVLines(false, m_frmMain.m_EnvSet);
            sw.Write(strLines);
            sw.Write("\r\n");
          }
        }
        catch (Exception ex) {
          MessageBox.Show(ex.Message + " (EX0404)", r_strMsgCaption);
          bError = true;
        }
        finally {
          if (sw != null) {
            sw.Close();
            // A file counts as exported only when its writer was opened and no exception occurred
            // for it.
            bExported = bExported || !bError;
          }
        }
      }
      return bExported;
    }
    /// <summary>
    /// Reads a CSV in the Export layout. Columns used: 0 row number, 1 block name, 2 instance name,
    /// 4 parameter name, 5 value, 7 changeable mark, 8 comment, 9 date, 10 panel type. An unknown
    /// block name, or a parameter check that reports an error, ends the import with false.
    /// </summary>
    public bool Inport(string strPath) {
      int iBlock = -1;
      FileStream fs = null;
      StreamReader sr = null;
      try {
        fs = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
        sr = new StreamReader(fs, Encoding.Default);
        while (sr.Peek() > 0) {
          string strSkip = "";
          string strLine = sr.ReadLine();
          if (string.Empty == strLine) {
            continue;
          }
          string[] astrCol = VarTypes.SplitCSV(strLine);
          int nCol = astrCol.Length;
          // Skips title and heading rows, whose first column is empty or does not begin with a
          // digit.
          if (nCol > 0 && (string.Empty == astrCol[0] || !char.IsNumber(astrCol[0][0]))) {
            continue;
          }
          // Rows with fewer than six columns lack the value column and are ignored.
          if (nCol < 6) {
            continue;
          }
          if (string.Empty != strSkip && string.Empty != astrCol[2]) {
            if (strSkip == astrCol[2]) {
              continue;
            }
            strSkip = "";
          }
          if (string.Empty != astrCol[1] && !m_htSCI.ContainsKey(astrCol[1])) {
            string strMsg = string.Format(r_strErrNoSuchPOU, astrCol[1]);
            MessageBox.Show(strMsg, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
          }
          SDIList sdil = (SDIList)m_htSCI[astrCol[1]];
          // A row whose first column is "0" opens a new block. iBlock counts these rows across the
          // whole file, so only the rows of the first block (iBlock 0) set block-wide data.
          if ("0" == astrCol[0]) {
            iBlock++;
          }
          if (iBlock == 0) {
            // 先頭ブロック: FB 全体の設定
            if ("0" == astrCol[0]) {
              if (nCol >= 9) {
                sdil.SetFBComment(astrCol[8]);
              }
              if (nCol >= 11) {
                sdil.SetPanelType(astrCol[10]);
              }
              sdil.Visible = true;
              // The block is hidden when column 7 is filled and CheckUnchangeable accepts its
              // text.
              if (nCol >= 8 && string.Empty != astrCol[7] && m_frmMain.m_EnvSet.CheckUnchangeable(astrCol[7])) {
                sdil.Visible = false;
              }
            }
            else {
              bool bError = false;
              // A parameter that is not found is skipped, unless IsContained also sets bError,
              // which ends the import.
              if (!sdil.IsContained(astrCol[4], ref bError)) {
                if (!bError) {
                  continue;
                }
                return false;
              }
              if (nCol >= 8) {
                sdil.SetChangeable(astrCol[4], astrCol[7]);
              }
              if (nCol >= 9) {
                sdil.SetParamComment(astrCol[4], astrCol[8]);
              }
            }
          }
          else if (string.Empty != astrCol[2]) {
            // 以降のブロック: インスタンスごとの設定
            VarInfList vil = sdil.GetItemByAbsInstanceName(astrCol[2]);
            if (vil == null) {
              strSkip = astrCol[2];
            }
            else if ("0" == astrCol[0]) {
              // An instance starts from the block's visibility and can only be hidden further by
              // its own column 7.
              vil.Visible = sdil.Visible;
              if (sdil.Visible && nCol >= 8 && string.Empty != astrCol[7] && m_frmMain.m_EnvSet.CheckUnchangeable(astrCol[7])) {
                vil.Visible = false;
              }
              // An empty panel type keeps the current one.
              if (nCol >= 11 && "" != astrCol[10]) {
                vil.PanelType = astrCol[10];
              }
            }
            else if (string.Empty != astrCol[4]) {
              VarInf vi = vil.GetItemByParamName(astrCol[4], true);
              if (vi != null) {
                vi.ParamValue = astrCol[5];
                // An empty changeable mark keeps the current one.
                if (nCol >= 8 && "" != astrCol[7]) {
                  vi.Changeable = astrCol[7];
                }
                if (nCol >= 10) {
                  vi.DateChanged = astrCol[9];
                }
              }
            }
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message + " (EX0405)", r_strMsgCaption);
      }
      finally {
        if (fs != null) {
          fs.Close();
        }
        if (sr != null) {
          sr.Close();
        }
      }
      return true;
    }
    // SYSDEF10.BDF から CPU 番号を読み込む
    private bool ReadSysDef10(string strPathD3W) {
      bool bRet = true;
      string strFile = strPathD3W + "SYSDEF10.BDF";
      FileInfo fi = new FileInfo(strFile);
      if (!fi.Exists) {
        MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      BinaryReader br = new BinaryReader(File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default);
      try {
        // The file starts with five Int16 values; only the third is kept, narrowed to a byte, and
        // the rest are read past.
        br.ReadInt16();
        br.ReadInt16();
        m_byCPUNo = (byte)br.ReadInt16();
        br.ReadInt16();
        br.ReadInt16();
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message + " (EX0406)", r_strMsgCaption);
        bRet = false;
      }
      finally {
        br.Close();
      }
      return bRet;
    }
    /// <summary>
    /// Indexes the sorted name list, then looks the name up; an index outside m_listSCI makes
    /// ArrayList throw.
    /// </summary>
    public SDIList GetSDIList(int iIndex) {
      string strFB = (string)m_listSCI[iIndex];
      return (SDIList)m_htSCI[strFB];
    }
    /// <summary>
    /// Returns null for an unknown name, as Hashtable does for a missing key.
    /// </summary>
    public SDIList GetSDIList(string strFB) {
      return (SDIList)m_htSCI[strFB];
    }
  }
}
