/*
 * Reads and writes key values in a Windows INI file through the Win32 profile-string functions,
 * using the file path given at construction. The single-string Read trims the value and treats an
 * empty result as absent. The array Read builds on it by splitting on '|' and dropping empty
 * pieces. The array Write joins trimmed, non-null entries with '|' and passes the result to the
 * single-string Write, so a list written this way reads back as the same list without its empty
 * items.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace SxDiag {
  //***************************************************************************
  //  Class:  IniFile
  //  Decription:
  //    Ini
  //***************************************************************************
  class IniFile {
    /// <summary>
    /// Read buffer capacity in characters; GetPrivateProfileString truncates any longer value to
    /// fit.
    /// </summary>
    const int STR_MAX_LEN = 1024;
    string m_strIniFilePath = null;

    //----------------------------------------
    //  External functions.
    //----------------------------------------
    [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
    public static extern
    int GetPrivateProfileString(
      string  strSection,
      string  strKeyName,
      string  strDefault,
      StringBuilder strReturned,
      int     iBufferSize,
      string  strIniFilePath
    );

    [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
    public static extern
    int WritePrivateProfileString(
      string  strSection,
      string  strKeyName,
      string  strToSet,
      string  strIniFilePath
    );

    //========================================
    //  Construction.
    //========================================
    internal IniFile( string strIniFilePath ) {
      m_strIniFilePath = strIniFilePath;
    }

    //========================================
    //  Operations.
    //========================================
    internal bool Exists() {
      FileInfo iniFile
        = new FileInfo( m_strIniFilePath );
      if ( false == iniFile.Exists ) {
        return false;
      }
      return true;
    }

    internal bool Read( string strSection, string strKeyName, out string strEntry ) {
      StringBuilder strEntry_sbr = new StringBuilder( STR_MAX_LEN );
      // An empty default means a missing key yields an empty string, which the trim check below
      // turns into a false return with a null entry.
      GetPrivateProfileString(
        strSection,
        strKeyName,
        "",
        strEntry_sbr,
        strEntry_sbr.Capacity,
        m_strIniFilePath
      );
      strEntry = strEntry_sbr.ToString();
      if ( null == strEntry ) {
        return  false;
      }
      strEntry = strEntry.Trim();
      // Whitespace-only values count as absent, e.g. "  " trims to "" and returns false.
      if ( "" == strEntry ) {
        strEntry = null;
        return false;
      }
      return  true;
    }

    internal bool Read( string strSection, string strKeyName, out string[] strEntries ) {
      strEntries = null;
      string  strTemp;
      bool    bEntryExists;
      bEntryExists = Read( strSection, strKeyName, out strTemp );
      if ( false == bEntryExists ) {
        return  false;
      }

      char[]  delimiters = { '|' };
      // Pieces are not trimmed: "a||b|" gives {"a","b"}, "a | b" gives {"a "," b"}, and "|||"
      // gives no pieces, so false is returned below.
      strEntries = strTemp.Split( delimiters, StringSplitOptions.RemoveEmptyEntries );
      if ( 0 == strEntries.Length ) {
        strEntries = null;
        return false;
      }
      return  true;
    }

    internal void Write( string strSection, string strKeyName, string strEntry ) {
      WritePrivateProfileString(
        strSection,
        strKeyName,
        strEntry,
        m_strIniFilePath
      );
      return;
    }

    internal void Write( string strSection, string strKeyName, string[] strEntries ) {
      StringBuilder strTemp = new StringBuilder();
      bool    bFirstFlag;

      bFirstFlag = true;
      foreach ( string strEntry in strEntries ) {
        // Null entries are skipped without a separator, so {"x", null, " y "} writes "x|y". Empty
        // strings are not skipped: {"x",""} writes "x|", which reads back as {"x"}.
        if ( null != strEntry ) {
          if ( ! bFirstFlag ) {
            strTemp.Append( "|" );
          }
          strTemp.Append( strEntry.Trim() );
          bFirstFlag = false;
        }
      }

      Write( strSection, strKeyName, strTemp.ToString() );
      return;
    }
  }
}
