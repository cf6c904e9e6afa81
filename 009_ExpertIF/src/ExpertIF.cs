/*
 * Connects to a running ADE application through the ApplicationManager COM object and opens or
 * inspects a project in it. Get_Application builds a component ID from the product name and
 * version in mwt.ini and fetches the application with it. One GetApplication overload wraps the
 * application only when a project is already open. The other keeps the application in
 * _application, opens the given project in the background and wraps its active project into the
 * caller's ApplicationWrapper. CloseProject and QuitApplication act on that stored _application,
 * so the path-based GetApplication must run first. Results are integer codes: Success, 1 when the
 * application lookup throws, and 2 when no project is open or opening fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ADEAPPMNGLib;
using ADELib;
 

namespace ExpertIF
{
  public class ExpertIF
  {
    #region Fields
    /// <summary>
    /// Set only by the path-based GetApplication; GetProject, CloseProject and QuitApplication all
    /// dereference it.
    /// </summary>
    private _Application _application;
    #endregion Fields

    #region Imports
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
    public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
    #endregion Imports

    #region Methods
    /// <summary>
    /// Reads an INI value into a 256-character buffer, so a longer value comes back cut to 255
    /// characters, and a missing key yields lpDefault.
    /// </summary>
    private string GetPrivateProfileString(string appName, string keyName, string lpDefault, string lpFileName)
    {
      StringBuilder sbReturnedString = new StringBuilder(256);

      GetPrivateProfileString(appName, keyName, lpDefault, sbReturnedString, 256, lpFileName);

      return sbReturnedString.ToString();
    }

    public int GetApplication(ref ApplicationWrapper app)
    {
      _Application _App = null;
      ErrorCode ErrApp = (ErrorCode)Get_Application(ref _App);
      if (ErrApp != ErrorCode.Success)
        return (int)ErrApp;

      // Code 2 here means the application was reached but has no open project; the caller's
      // wrapper is left unchanged.
      if (!_App.IsProjectOpen())
        return 2;

      app = new ApplicationWrapper(_App);
      
      return (int)ErrorCode.Success;
    }

    public int GetApplication(string projectPath, ref ApplicationWrapper appWrapper)
    {
      _application = null;
      ErrorCode ErrApp = (ErrorCode)Get_Application(ref _application);
      if (ErrApp != ErrorCode.Success)
        return (int)ErrApp;

      ErrorCode ErrProject = (ErrorCode)GetProject(projectPath, ref appWrapper);
      if (ErrProject != ErrorCode.Success)
        return (int)ErrProject;

      return (int)ErrorCode.Success;
    }

    /// <summary>
    /// appWrpper must already hold an ApplicationWrapper, because only its PROJECTWRAPPER is set,
    /// and _application must have been fetched before this call.
    /// </summary>
    public int GetProject(string projectPath, ref ApplicationWrapper appWrpper)
    {
      ErrorCode ErrOpen = (ErrorCode)OpenProjectInBackGround(projectPath, ref _application);
      if (ErrOpen != ErrorCode.Success)
        return (int)ErrOpen;

      Project p = _application.ActiveProject;

      ProjectWrapper mProject = new ProjectWrapper(p);

      appWrpper.PROJECTWRAPPER = mProject;

      return (int)ErrorCode.Success;
    }

    private int Get_Application(ref _Application application)
    {
      application = null;

      try
      {
        ApplicationManager AppManager = new ApplicationManagerClass();

        // The INI path is relative to the executing assembly: for an assembly in X:\app\bin\x64,
        // Combine gives X:\app\bin\x64\..\..\mwt.ini, which is X:\app\mwt.ini.
        string curAssDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
        string dllDir = System.IO.Path.GetDirectoryName(curAssDir);
        string moduleDefDirectory = System.IO.Path.Combine(dllDir, "..\\..\\mwt.ini");

        string sProduct = GetPrivateProfileString("VERSION", "PRODUCTNAME", "", moduleDefDirectory);
        string sVersion = GetPrivateProfileString("VERSION", "VERSION", "", moduleDefDirectory);
        // With PRODUCTNAME P and VERSION V the ID is "P V"; missing keys give empty parts, but the
        // ID still keeps its space.
        string strAdeComponentID = string.Format("{0} {1}", sProduct, sVersion);

        application = AppManager.GetApplication(strAdeComponentID) as _Application;

      }
      catch (Exception)
      {
        // Any exception, whether from creating the manager or from the lookup, becomes code 1 and
        // leaves application null.
        return 1;
      }
      return (int)ErrorCode.Success;
    }

    private int OpenProjectInBackGround(string projectPath, ref _Application application)
    {
      
      try
      {
        // Yes-to-all answers any confirmation the open raises; a false return and a COMException
        // both map to code 2.
        if (!application.OpenProject(projectPath, AdeConfirmRule.AdeConfirmRuleYesToAll)) return 2;
      }
      catch (COMException)
      {
        return 2;
      }
      return (int)ErrorCode.Success;
    }

    public void CloseProject()
    {
      // No-to-all declines any confirmation raised while closing.
      _application.ActiveProject.Close(AdeConfirmRule.AdeConfirmRuleNoToAll);
    }

    public void QuitApplication()
    {
      _application.Quit(AdeConfirmRule.AdeConfirmRuleNoToAll);
    }
    #endregion Methods

  }

  
}
