/*
 * Controls the top-level window of another process, identified by its process ID, through the
 * Win32 EnableWindow and ShowWindow calls. The caller sets ProcessID and then calls
 * GetHWndFromPID, which searches the processes with the fixed name for that ID. Disable, Enable
 * and Hide return early while the handle is still -1. TerminateProcess uses the same name-and-ID
 * search to kill the process.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SxDiag {
  class ParentWin {
    //----------------------------------------
    //  Externals.
    //----------------------------------------
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern
              int      EnableWindow( int ihWnd, int iEnabled );
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    public static extern
              int      ShowWindow( int ihWnd, int iCmdShow );

    //----------------------------------------
    //  Attributes.
    //----------------------------------------
    int  m_ihWnd  = -1;
    /// <summary>
    /// Zero until set. It is only compared against process IDs, so if nothing matches, the handle
    /// keeps its previous value.
    /// </summary>
    int  m_iPid   = 0;

    //----------------------------------------
    //  Construction.
    //----------------------------------------
    internal ParentWin() {
    }

    //----------------------------------------
    //  Properties.
    //----------------------------------------
    internal int HWnd {
      get { return m_ihWnd; }
      set { m_ihWnd = value; }
    }
    internal int ProcessID {
      get { return m_iPid; }
      set { m_iPid = value; }
    }

    //----------------------------------------
    //  Operations.
    //----------------------------------------
    internal void
    GetHWndFromPID () {
      const string STR_PROC_NAME = "SxDiagStt";
      Process[] procs = Process.GetProcessesByName( STR_PROC_NAME );

      foreach ( Process p in procs ) {
        if ( p.Id == m_iPid ) {
          // A process without a main window reports a zero handle, so HWnd becomes 0, not -1, and
          // the -1 guards below do not skip.
          m_ihWnd = p.MainWindowHandle.ToInt32();
        }
      }
    }

    internal void
    TerminateProcess () {
      const string STR_PROC_NAME = "SxDiagStt";
      Process[] procs = Process.GetProcessesByName( STR_PROC_NAME );

      foreach ( Process p in procs ) {
        if ( p.Id == m_iPid ) {
          p.Kill();
        }
      }
    }

    internal void
    Disable() {
      if ( -1 == m_ihWnd ) {
        return;
      }
      // A value of 0 blocks input to the window. Enable passes 1 to restore it.
      ParentWin.EnableWindow( m_ihWnd, 0 );
    }

    internal void
    Enable() {
      if ( -1 == m_ihWnd ) {
        return;
      }
      ParentWin.EnableWindow( m_ihWnd, 1 );
    }

    internal void
    Hide() {
      if ( -1 == m_ihWnd ) {
        return;
      }
      // A command value of 0 hides the window.
      ParentWin.ShowWindow( m_ihWnd, 0 );
    }

    internal void
    Close() {
      return;
    }
  }
}
