/*
 * Wraps one ADE program instance COM object, forwarding its name and type and deleting it on
 * request. Dispose, which the finalizer also runs, releases the COM object through
 * ComObjects.Release. Deletion failures come back as false rather than as exceptions.
 */
using System;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using ADELib;
  public class ProgramInstanceWrapper : IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.ProgramInstance _ProgramInstance;

    #region Properties
    public string Name
    {
      get
      {
        return _ProgramInstance.Name;
      }
    }

    public string Type
    {
      get
      {
        return _ProgramInstance.Type;
      }
    }
    #endregion Properties

    #region ctor
    public ProgramInstanceWrapper() : base() { }

    /// <summary>
    /// Stores the COM object together with its owning project.
    /// </summary>
    public ProgramInstanceWrapper(ADELib.ProgramInstance programInstance, ProjectWrapper projectW) : this()
    {
      _ProgramInstance = programInstance;
      MyProject = projectW;
    }

    /// <summary>
    /// Leaves MyProject null; only the instance itself is kept.
    /// </summary>
    public ProgramInstanceWrapper(ADELib.ProgramInstance pgInstance)
    {
      _ProgramInstance = pgInstance;
    }
    #endregion ctor

    #region Dtor
    ~ProgramInstanceWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      // Suppressing finalization first keeps the finalizer from releasing the COM object again
      // after an explicit Dispose.
      GC.SuppressFinalize(this);
      if (_ProgramInstance != null)
      {
        ComObjects.Release(_ProgramInstance);
      }
    } 
    #endregion

    #region Methods
    /// <summary>
    /// Deletes the instance passed in, not the wrapped one; the collection passes the COM object it
    /// looked up by name.
    /// </summary>
    public bool Delete(ADELib.ProgramInstance programInstance)
    {
      try
      {
        programInstance.Delete();
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    internal bool Delete()
    {
      try
      {
        _ProgramInstance.Delete();
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    } 
    #endregion Methods
  }
}
