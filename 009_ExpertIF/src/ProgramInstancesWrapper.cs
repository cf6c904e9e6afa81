/*
 * Mirrors a COM program-instance collection as a list of ProgramInstanceWrapper items, one for
 * each element present when the list is built. Lookups go by name through the string indexer.
 * Every successful create or delete changes both the COM side and this list, so the two stay in
 * step. The configuration-based Create and Delete walk from the project's hardware down to a named
 * task, while the name-only overloads act on the stored collection. Dispose disposes each item,
 * empties the list and then releases the COM collection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using ADELib;
  using System.IO;


  public class ProgramInstancesWrapper : List<ProgramInstanceWrapper>, IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.ProgramInstances _ProgramInstances;

    #region ctor
    public ProgramInstancesWrapper()
      : base()
    {
    }

    /// <summary>
    /// Keeps the COM collection together with its owning project.
    /// </summary>
    public ProgramInstancesWrapper(ADELib.ProgramInstances programInstances, ProjectWrapper projectW)
      : this()
    {
      MyProject = projectW;
      _ProgramInstances = programInstances;
      // The cast to _ProgramInstances exposes the COM enumerator that foreach uses; each element
      // becomes a wrapper tied to the same project.
      foreach (ADELib.ProgramInstance prog in (ADELib._ProgramInstances)programInstances)
      {
        ProgramInstanceWrapper progW = new ProgramInstanceWrapper(prog,projectW);
        Add(progW);
      }
    }

    /// <summary>
    /// MyProject stays null on this path, so the configuration-based Create and Delete return
    /// false.
    /// </summary>
    public ProgramInstancesWrapper(ADELib.ProgramInstances programInstances)
    {
      this._ProgramInstances = programInstances;
      foreach (ADELib.ProgramInstance prog in (ADELib._ProgramInstances)_ProgramInstances)
      {
        ProgramInstanceWrapper progW = new ProgramInstanceWrapper(prog);
        Add(progW);
      }
    }
    #endregion ctor

    #region Dtor
    ~ProgramInstancesWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      // Items are disposed before Clear, so their COM objects are released while they can still be
      // reached.
      foreach (ProgramInstanceWrapper prog in this)
      {
        prog.Dispose();
      }
      Clear();
      if (_ProgramInstances != null)
      {
        ComObjects.Release(_ProgramInstances);
      }
    } 
    #endregion Dtor

    #region Index
    /// <summary>
    /// Linear scan that returns the first wrapper whose Name equals name, or null when none
    /// matches; the comparison is ordinal and case-sensitive.
    /// </summary>
    public ProgramInstanceWrapper this[string name]
    {
      get
      {
        for (int i = 0; i < this.Count; i++)
        {
          if (this[i].Name == name)
          {
            return this[i];
          }
        }
        return null;
      }
    }
    #endregion Index

    #region Methods
    public bool Create(string configurationName, string resourceName, string taskName, string name, string programType)
    {
      if (MyProject == null)
      {
        return false;
      }
      try
      {
        // Walks Configurations, Resources and Tasks by name; a COMException from any of these
        // lookups or from the create yields false.
        Configuration config = MyProject._Project.Hardware.Configurations.Item(configurationName);
        Resource resource = config.Resources.Item(resourceName);
        Task Task = resource.Tasks.Item(taskName);
        ProgramInstances ProgramInstances = Task.ProgramInstances;
        ProgramInstance programInstance = ProgramInstances.Create(name, programType);
        ProgramInstanceWrapper proI = new ProgramInstanceWrapper(programInstance,MyProject);
        // The wrapper is added only after the COM create succeeds, so a failed create leaves the
        // list unchanged.
        Add(proI);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    public bool Delete(string configurationName, string resourceName, string taskName, string name)
    {
      if (MyProject == null)
      {
        return false;
      }
      try
      {
        Configuration config = MyProject._Project.Hardware.Configurations.Item(configurationName);
        Resource resource = config.Resources.Item(resourceName);
        Task Task = resource.Tasks.Item(taskName);
        ProgramInstance progInstance = Task.ProgramInstances.Item(name);
        // The name must also be listed here; the COM instance found above is the one that gets
        // deleted.
        ProgramInstanceWrapper prog = this[name];
        if (!prog.Delete(progInstance))
        {
          return false;
        }
        // Dispose and Remove run only after a successful delete, so a failed delete keeps the
        // wrapper listed.
        prog.Dispose();
        Remove(prog);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Lookup by name only; an unknown name returns false.
    /// </summary>
    public bool Delete(string programInstanceName)
    {
      try
      {
        ProgramInstanceWrapper prog = this[programInstanceName];
        // A COM delete that returns false also keeps the wrapper in the list.
        if (prog == null || !prog.Delete()) return false;
        prog.Dispose();
        Remove(prog);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    public bool Create(string programInstanceName, string programType)
    {
      try
      {
        // Creates directly on the stored collection, so this works without a project.
        ProgramInstance proI = _ProgramInstances.Create(programInstanceName, programType);
        ProgramInstanceWrapper progIW = new ProgramInstanceWrapper(proI);
        Add(progIW);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    internal bool DeleteProgramInstance(string programInstanceName)
    {
      ProgramInstanceWrapper pi = this[programInstanceName];
      // A missing instance counts as success here, unlike Delete(string), which returns false for
      // it.
      if (pi == null)
      {
        return true;
      }
      if (!pi.Delete())
      {
        return false;
      }
      pi.Dispose();
      Remove(pi);
      return true;
    }

    internal bool CreateProgramInstance(string programInstanceName, string programType)
    {
      return Create(programInstanceName, programType);
    } 
    #endregion Methods
    
  }
}
