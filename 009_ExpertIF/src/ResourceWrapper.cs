/*
 * Wraps one ADE resource. Its name, path and processor type come straight from the COM object, its
 * tasks are wrapped at construction, and its variables sit in a Lazy holder built from a factory.
 * Task and program-instance requests go to the tasks wrapper, variable-group requests go to the
 * variables wrapper, and two count methods read the COM variables directly. Dispose, which the
 * finalizer also runs, frees the tasks wrapper, then the variables wrapper only if it was built,
 * and then the resource itself.
 */
using System;
using System.Text;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using ADELib;
  using System.IO;


  public class ResourceWrapper : IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.Resource _Resource;
    #region Properties
    public string Name
    {
      get
      {
        return _Resource.Name;
      }
    }

    public string Path
    {
      get
      {
        return _Resource.Path;
      }
    }

    public string ProcessorType
    {
      get
      {
        return _Resource.ProcessorType;
      }
    }

    public TasksWrapper TasksWrapper { get; set; }
    /// <summary>
    /// The parameterless constructor gives this a holder with no factory; the other constructors
    /// replace it with one that builds the VariablesWrapper from the resource.
    /// </summary>
    Lazy<VariablesWrapper> _VariablesWrapper;
    public VariablesWrapper VariablesWrapper 
    {
      get { return _VariablesWrapper.Value; }
      set { _VariablesWrapper.Value = value; }
    } 
    #endregion Properties

    #region ctor
    public ResourceWrapper()
    {
      _VariablesWrapper = new Lazy<VariablesWrapper>();
    }
    /// <summary>
    /// Builds a resource wrapper that belongs to the given project.
    /// </summary>
    public ResourceWrapper(ADELib.Resource resource, ProjectWrapper projectW)
      : this()
    {
      MyProject = projectW;
      _Resource = resource;
      TasksWrapper = new TasksWrapper(resource.Tasks, projectW);
      // The factory captures resource and projectW; the mode comes from
      // ApplicationWrapper.LazyInitialize.
      _VariablesWrapper = new Lazy<VariablesWrapper>(ApplicationWrapper.LazyInitialize,
        () => new VariablesWrapper(resource.Variables, projectW));
    } 

    public ResourceWrapper(ADELib.Resource resource)
    {
      _Resource = resource;
      // Unlike the project-bound constructor, this one accepts a resource without tasks and leaves
      // TasksWrapper null.
      if (_Resource.Tasks != null)
      {
        TasksWrapper = new TasksWrapper(_Resource.Tasks);
      }
      _VariablesWrapper = new Lazy<VariablesWrapper>(ApplicationWrapper.LazyInitialize,
        () => {
          // A resource without variables yields a null wrapper, which DeleteVariableGroup and
          // ToDump check for.
          if (_Resource.Variables == null) return null;
          return new VariablesWrapper(_Resource.Variables);
        });
    }
    #endregion ctor

    #region Dtor
    ~ResourceWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      if (TasksWrapper != null)
      {
        TasksWrapper.Dispose();
      }
      // Checking Initialized first keeps Dispose from building the variables wrapper only to
      // dispose it.
      if (_VariablesWrapper.Initialized && _VariablesWrapper.Value != null)
      {
        _VariablesWrapper.Value.Dispose();
      }
      if (_Resource != null)
      {
        ComObjects.Release(_Resource);
      }
    } 
    #endregion Dtor
    #region Methods

    internal TaskWrapper GetTask(string taskName)
    {
      return this.TasksWrapper.GetTask(taskName);
    }

    internal ProgramInstancesWrapper GetProgramInstances(string taskName)
    {
      return TasksWrapper.GetProgramInstances(taskName);
    }

    internal VariableGroupWrapper GetGlobalVariableGroup(string groupName)
    {
      return VariablesWrapper.GetGlobalVariableGroup(groupName);
    }

    internal VariableGroupsWrapper GetVariableGroups()
    {
      return VariablesWrapper.GetVariableGroups();
    }

    internal bool DeleteVariableGroup(string groupName)
    {
      // With no variables there is no group to delete, so this reports success.
      if (VariablesWrapper == null) return true;
      return this.VariablesWrapper.DeleteVariableGroup(groupName);
    }
    internal bool CreateVariableGroup(string groupName)
    {
      return VariablesWrapper.CreateVariableGroup(groupName);
    }

    internal string ToDump()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Resource");
      sb.AppendLine(this.Name);
      sb.AppendLine(this.Path);
      if (VariablesWrapper == null)
      {
        sb.AppendLine("Variables");
        sb.AppendLine("NOTHING");
      }
      else
      {
        sb.AppendLine(VariablesWrapper.ToDump());
      }
      return sb.ToString();
    }

    internal bool DeleteProgramInstance(string taskName, string programInstanceName)
    {
      return this.TasksWrapper.DeleteProgramInstance(taskName,programInstanceName);
    }

    internal bool CreateProgramInstance(string taskName, string programInstanceName, string programType)
    {
      return TasksWrapper.CreateProgramInstance(taskName, programInstanceName, programType);
    }
    #endregion Methods

    /// <summary>
    /// Reads the current count from COM instead of the wrapped variables, so it reflects changes
    /// made after the wrapper was built.
    /// </summary>
    public int VariablesWrapperGetCountDynamic()
    {
      return _Resource.Variables.Count;
    }

    public int VariablesWrapperGetCountDynamicFromGroup(string groupName)
    {
      // Any failure, such as an unknown group name, returns -1 instead of a count.
      try
      {
        return _Resource.Variables.Groups.Item(groupName).Variables.Count;
      }
      catch
      {
        return -1;
      }
    }
  }
}
