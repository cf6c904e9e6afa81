/*
 * Appends operation records as text lines to one log file per POU, kept in a "<project>_Log"
 * folder beside the project file. Initialize sets shared static strings: the dialog caption and
 * the words written for success and failure. MakeLogDirectory must succeed first, because
 * OpenLogFile refuses to open anything while the folder path is empty. Each Log call checks the
 * MakeLog setting on the main form, opens or reuses the file named after the POU, writes "datetime
 * text" and flushes. I/O failures show a message box with a code and return false.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;		// MessageBox

namespace ZentaVo
{
	///-----------------------------------------------------------------------
	///<summary>
	///OpLog
	///</summary>
	///<remarks>
	///SX2006/  7/12	case 5
	///</remarks>
	///
	public class OpLog
	{
		private const string		c_strLogExt = ".log";
		/// <summary>
		/// Initialize stores the strings only when the caller passes exactly this count.
		/// </summary>
		private const int			c_iNumOfStrings = 3;
		private static string		r_strMsgCaption;
		private static string		r_strSuccess;
		private static string		r_strFailure;

		private MainForm			m_frmMain;
		private FileStream			m_FS;
		private StreamWriter		m_SW;
		private StringBuilder		m_SB;
		private bool				m_bOpened;
		private string				m_strLogDir;


///-----------------------------------------------------------------------
/// Constructor/Destructor
///
		public OpLog(MainForm frmMain)
		{
			m_frmMain = frmMain;
			m_FS = null;
			m_SW = null;
			m_SB = new StringBuilder();
			m_bOpened = false;
			m_strLogDir = "";
		}

///-----------------------------------------------------------------------
/// Function Initialize ľÓüöÉXÉgÉäÉďÉOí~^åľŚĻAåĺč\
///

		public static bool Initialize( int iCount , params string[] strList )				// case 5
		{
			bool	bRet = false;

			// Only the count argument is checked and strList is read at indices 0 to 2; any other
			// count leaves the static strings unchanged and returns false.
			if (iCount == c_iNumOfStrings) {
				r_strMsgCaption = strList[0];
				r_strSuccess    = strList[1];
				r_strFailure    = strList[2];
				bRet = true;
			}
			return bRet;
		}

		private bool LogDirAvailable()
		{
			// An empty path means MakeLogDirectory has not yet succeeded on this instance.
			return (m_strLogDir != "") ? true : false;
		}

		public bool MakeLogDirectory( string strPrjFilePath )
		{
			string			strPrjPath = Path.GetDirectoryName( strPrjFilePath );
			string			strPrjName = Path.GetFileNameWithoutExtension( strPrjFilePath );
			string			strLogName = strPrjName + "_Log";
			// For example, "C:\Prj\Line1.prj" gives the folder "C:\Prj\Line1_Log".
			string			strLogDir  = Path.Combine( strPrjPath , strLogName );
			DirectoryInfo	dirInfo = new DirectoryInfo( strLogDir );
			bool			bRet = true;

			// An existing folder is accepted as is; if creation fails, m_strLogDir keeps its
			// earlier value.
			if ( !dirInfo.Exists ) {
				try {
					System.IO.Directory.CreateDirectory( strLogDir );
				}
				catch ( Exception e) {
					bRet = false;
					MessageBox.Show( e.Message + " (EX0601)" , r_strMsgCaption );
				}
			}
			if ( bRet ) {
			    m_strLogDir = strLogDir;
			}
			return bRet;
		}

		public bool OpenLogFile( string strPouName )
		{
			if ( !LogDirAvailable() ) {
				return false;
			}

			string FileName = Path.Combine( m_strLogDir , strPouName ) + c_strLogExt;
			// If the same file is already open it is reused; a different POU name closes the
			// current file first, so at most one log file is held at a time.
			if ( m_bOpened ) {
				if ( m_FS.Name == FileName ) {
					return true;
				}
				CloseLogFile();
			}

			bool bRet = true;

			try {
			   // Append mode creates the file or extends it, FileShare.Read lets other readers
			   // open it meanwhile, and Encoding.Default writes in the system ANSI code page.
			   m_FS = new FileStream( FileName , FileMode.Append , FileAccess.Write , FileShare.Read );
			   m_SW = new StreamWriter( m_FS , Encoding.Default );
			}

			catch ( Exception e ) {
				MessageBox.Show( e.Message + " (EX0602)" , r_strMsgCaption );
				// Closes whichever of the pair was created before the exception, so no handle
				// stays open after a failed open.
				if ( m_SW != null ) m_SW.Close();
				if ( m_FS != null ) m_FS.Close();
				m_SW = null;
				m_FS = null;
				bRet = false;
			}
			// The flag follows the result, so a failed open leaves the object in the closed state.
			m_bOpened = bRet;
			return bRet;
		}

		public void CloseLogFile()
		{
			if ( m_SW != null ) m_SW.Close();
			if ( m_FS != null ) m_FS.Close();
			m_SW = null;
			m_FS = null;
			m_bOpened = false;
		}

		/// <summary>
		/// Builds one comma-separated record for item iIndex: FB name, instance, variable name,
		/// variable type, data type, old value, new value and status. The status is the CommError
		/// text when it is not empty, otherwise the success or failure word. An empty strDT falls
		/// back to the item's DateChanged, and the line goes to the file named after the FB.
		/// </summary>
		public bool Log( VarInfList lstVarInf , int iIndex , string strDT )
		{
			StringBuilder	sbLog = new StringBuilder();
			VarInf			vi = lstVarInf.GetItem( iIndex );
			string			strLog;

			sbLog.Append( lstVarInf.FBName );
			sbLog.Append( "," );
			sbLog.Append( lstVarInf.AbsInstanceName );
			sbLog.Append( "," );
			sbLog.Append( vi.Name );
			sbLog.Append( "," );
			sbLog.Append( VarTypes.TranslateVarType( vi.BlockType ) );
			sbLog.Append( "," );
			sbLog.Append( VarTypes.TranslateDataType( vi.ICode.m_byDataType ) );
			sbLog.Append( "," );
			sbLog.Append( vi.ParamValueOld );
			sbLog.Append( "," );
			sbLog.Append( vi.ParamValue );
			sbLog.Append( "," );

			strLog = vi.CommError;

			if ( strLog == "" ) {
				strLog = ( vi.ChangeSuccess ) ? r_strSuccess : r_strFailure;
			}
			sbLog .Append( strLog );

			string	strDateTime = ( strDT == "" ) ? vi.DateChanged : strDT;

			return Log( sbLog.ToString() , strDateTime , lstVarInf.FBName );
		}

		/// <summary>
		/// Writes a line such as "Write FB,Instance CommErrorCode=5", stamped with the current
		/// time, to "CommError.log".
		/// </summary>
		public bool CommErrLog( VarInfList lstVarInf , bool bWrite , int iResult )
		{
			StringBuilder	sbLog = new StringBuilder();

			sbLog.Append( (bWrite) ? "Write " : "Read " );
			sbLog.Append( lstVarInf.FBName );
			sbLog.Append( "," );
			sbLog.Append( lstVarInf.AbsInstanceName );
			sbLog.Append( " CommErrorCode=" );
			sbLog.Append( iResult.ToString() );

			string strDateTime = VarTypes.GetCurrentDT();

			return Log( sbLog.ToString() , strDateTime , "CommError" );
		}

		public bool Log( string strLog , string strDT , string strPOUName )
		{
			// When logging is turned off, this returns false without opening any file.
			if ( ! m_frmMain.m_EnvSet.MakeLog ) {
				return false;
			}

			if( !OpenLogFile( strPOUName ) ) {
			    return false;
			}
 

			bool bRet = true;

			try {
			    // Flushing after each line pushes every record to the file at once, so a reader
			    // that shares the file sees it while it stays open.
			    m_SW.WriteLine( strDT + " " + strLog );
			    m_SW.Flush();
			}
			catch ( Exception e) {
				MessageBox.Show( e.Message + " (EX0603)" , r_strMsgCaption );
				bRet = false;
			}
			return bRet;
		}

		/// <summary>
		/// The setter only changes the flag that OpenLogFile tests; it does not open or close any
		/// file.
		/// </summary>
		public bool Opened
		{
			get {return m_bOpened;}
			set {m_bOpened = value;}
		}
	}
}
