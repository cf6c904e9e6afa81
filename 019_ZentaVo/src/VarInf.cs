/*
 * Holds one variable's layout values (relative offset, attribute, type number, block type), its
 * name, comment and parameter value, and status flags set while values are changed. SetNewData and
 * RestoreData give a one-step undo, with the previous value kept in ParamValueOld. Every string
 * starts empty, every number at zero, and each instance creates its own ICode.
 */
using System;

namespace ZentaVo {
  // 変数 1 個分の情報を保持するクラス
  public class VarInf {
    private int m_iRelOffset;
    private int m_iAttribute;
    private int m_iDataDefNo;
    private int m_iBlockType;
    private bool m_bModified;
    private bool m_bChangeSuccess;
    private bool m_bString;
    private string m_strName;
    private string m_strComment;
    private string m_strParamValue;
    private string m_strParamValueOld;
    private string m_strChangeable;
    private string m_strDateChanged;
    private string m_strCommErr;
    private ICode m_ICode;
    public VarInf() {
      m_iRelOffset = 0;
      m_iAttribute = 0;
      m_iDataDefNo = 0;
      m_iBlockType = 0;
      m_bModified = false;
      m_bChangeSuccess = false;
      m_strName = "";
      m_strComment = "";
      m_strParamValue = "";
      m_strParamValueOld = "";
      m_strChangeable = "";
      m_strDateChanged = "";
      m_strCommErr = "";
      m_ICode = new ICode();
      m_bString = false;
    }
    /// <summary>
    /// Keeps only one earlier value: starting from "10", SetNewData("20") stores "10" as the old
    /// value, and a second SetNewData("30") replaces it with "20".
    /// </summary>
    public void SetNewData(string strNewData) {
      m_strParamValueOld = m_strParamValue;
      m_strParamValue = strNewData;
      m_bModified = true;
    }
    /// <summary>
    /// Puts back the value saved by the last SetNewData; Modified is left set.
    /// </summary>
    public void RestoreData() {
      m_strParamValue = m_strParamValueOld;
    }
    public int RelOffset {
      get {
        return m_iRelOffset;
      }
      set {
        m_iRelOffset = value;
      }
    }
    public int Attribute {
      get {
        return m_iAttribute;
      }
      set {
        m_iAttribute = value;
      }
    }
    public int DataDefNo {
      get {
        return m_iDataDefNo;
      }
      set {
        m_iDataDefNo = value;
      }
    }
    public int BlockType {
      get {
        return m_iBlockType;
      }
      set {
        m_iBlockType = value;
      }
    }
    public bool Modified {
      get {
        return m_bModified;
      }
      set {
        m_bModified = value;
      }
    }
    public bool ChangeSuccess {
      get {
        return m_bChangeSuccess;
      }
      set {
        m_bChangeSuccess = value;
      }
    }
    public string Name {
      get {
        return m_strName;
      }
      set {
        m_strName = value;
      }
    }
    public string Comment {
      get {
        return m_strComment;
      }
      set {
        m_strComment = value;
      }
    }
    public string ParamValue {
      get {
        return m_strParamValue;
      }
      set {
        m_strParamValue = value;
      }
    }
    public string ParamValueOld {
      get {
        return m_strParamValueOld;
      }
      set {
        m_strParamValueOld = value;
      }
    }
    public string Changeable {
      get {
        return m_strChangeable;
      }
      set {
        m_strChangeable = value;
      }
    }
    public string DateChanged {
      get {
        return m_strDateChanged;
      }
      set {
        m_strDateChanged = value;
      }
    }
    public string CommError {
      get {
        return m_strCommErr;
      }
      set {
        m_strCommErr = value;
      }
    }
    /// <summary>
    /// Returns the ICode created in the constructor.
    /// </summary>
    public ICode ICode {
      get {
        return m_ICode;
      }
      set {
      }
    }
    public bool IsString {
      get {
        return m_bString;
      }
      set {
        m_bString = value;
      }
    }
  }
}
