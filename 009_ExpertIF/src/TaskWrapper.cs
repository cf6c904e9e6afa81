/*
 * Wraps one ADE task, exposing its name and type and holding a ProgramInstancesWrapper for the
 * instances it runs. Program-instance creates and deletes go to that wrapper. Dispose, which the
 * finalizer also runs, disposes that wrapper before releasing the task COM object.
 */
using System;
using System.Threading.Tasks;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using ADELib;


  public class TaskWrapper : IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.Task _Task;

    #region Properties
    public string Name
    {
      get
      {
        return _Task.Name;
      }
    }

    public ProgramInstancesWrapper ProgramInstancesWrapper { get; set; }

    public string Type
    {
      get
      {
        return _Task.Type;
      }
    } 
    #endregion Properties

    #region ctor
    public TaskWrapper() : base() { }

    /// <summary>
    /// Stores the COM task together with its owning project.
    /// </summary>
    public TaskWrapper(ADELib.Task task, ProjectWrapper projectW) : this()
    {
      MyProject = projectW;
      _Task = task;
      // The project is passed on, so the configuration-based Create and Delete of the instances
      // can navigate the hardware.
      ProgramInstancesWrapper Wrapper = new ProgramInstancesWrapper(task.ProgramInstances,projectW);
      ProgramInstancesWrapper = Wrapper;
    }

    public TaskWrapper(ADELib.Task task)
    {
      _Task = task;
      // A task without program instances leaves ProgramInstancesWrapper null, and the
      // program-instance methods below then throw.
      if (_Task.ProgramInstances != null)
      {
        ProgramInstancesWrapper = new ProgramInstancesWrapper(_Task.ProgramInstances);
      }
    } 
    #endregion ctor

    #region Dtor
    ~TaskWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      if (ProgramInstancesWrapper != null)
      {
        ProgramInstancesWrapper.Dispose();
      }
      if (_Task != null)
      {
        ComObjects.Release(_Task);
      }
    }
    #endregion Dtor
    #region Methods
    /// <summary>
    /// Deletes the task passed in, and a COMException becomes false; disposing and removing the
    /// wrapper is left to the caller.
    /// </summary>
    public bool Delete(ADELib.Task task)
    {
      try
      {
        task.Delete();
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    internal bool DeleteProgramInstance(string programInstanceName)
    {
      return ProgramInstancesWrapper.DeleteProgramInstance(programInstanceName);
    }

    internal bool CreateProgramInstance(string programInstanceName, string programType)
    {
      return ProgramInstancesWrapper.CreateProgramInstance(programInstanceName, programType);
    } 
    #endregion Methods
  }
}
