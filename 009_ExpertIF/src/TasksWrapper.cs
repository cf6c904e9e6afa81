/*
 * Mirrors a COM task collection as a list of TaskWrapper items, with name lookup plus creation and
 * deletion of tasks and program instances. Update disposes every item and rebuilds the list from
 * the stored COM collection. The program-instance methods call Update first, so they see tasks
 * created since construction. Rebuilt items are wrapped without the project, so after an Update
 * their program-instance wrappers accept only the name-based operations. Dispose, which the
 * finalizer also runs, disposes each task, clears the list and releases the COM collection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using ADELib;
  using System.IO;

  public class TasksWrapper : List<TaskWrapper>, IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.Tasks _Tasks;
    #region ctor

    public TasksWrapper()
      : base()
    {
    }
    public TasksWrapper(ADELib.Tasks tasks, ProjectWrapper projectW)
      : this()
    {
      MyProject = projectW;
      this._Tasks = tasks;
      foreach (ADELib.Task task in (ADELib._Tasks)tasks)
      {
        TaskWrapper taskW = new TaskWrapper(task, projectW);
        this.Add(taskW);
      }
    }

    public TasksWrapper(ADELib.Tasks tasks)
    {
      this._Tasks = tasks;
      foreach (ADELib.Task task in (ADELib._Tasks)_Tasks)
      {
        TaskWrapper taskW = new TaskWrapper(task);
        this.Add(taskW);
      }
    } 
    #endregion ctor

    #region Dtor
    ~TasksWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      foreach (TaskWrapper task in this)
      {
        task.Dispose();
      }
      Clear();
      if (_Tasks != null)
      {
        ComObjects.Release(_Tasks);
      }
    } 
    #endregion Dtor
    #region Index
    public TaskWrapper this[string name]
    {
      get
      {
        for (int i = 0; i < this.Count; i++)
        {
          if (base[i].Name == name)
          {
            return this[i];
          }
        }
        return null;
      }
    } 
    #endregion Index

    #region Methods
    public bool Create(string configurationName, string resourceName, string name, string taskType)
    {
      if (MyProject == null)
      {
        return false;
      }
      try
      {
        // Navigates from the project hardware by configuration and resource name; any COMException
        // on the way yields false.
        Configuration config = MyProject._Project.Hardware.Configurations.Item(configurationName);
        Resource resource = config.Resources.Item(resourceName);
        Tasks Tasks = resource.Tasks;
        Task Task = Tasks.Create(name, taskType);
        TaskWrapper taskW = new TaskWrapper(Task, MyProject);
        // The wrapper is added only after the COM create succeeds.
        Add(taskW);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    public bool Delete(string configurationName, string resourceName, string name)
    {
      if (MyProject == null)
      {
        return false;
      }
      try
      {
        Configuration config = MyProject._Project.Hardware.Configurations.Item(configurationName);
        Resource resource = config.Resources.Item(resourceName);
        Task Task = resource.Tasks.Item(name);
        // The task must also be listed here; the COM task from the lookup above is the one
        // deleted.
        TaskWrapper t = this[name];
        if (!t.Delete(Task))
        {
          return false;
        }
        t.Dispose();
        Remove(t);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    internal TaskWrapper GetTask(string taskName)
    {
      return this[taskName];
    }

    internal void Update()
    {
      foreach (TaskWrapper curTask in this)
      {
        curTask.Dispose();
      }
      Clear();
      // Uses the stored COM collection, so the rebuilt list includes tasks created through
      // Create(taskName, taskType).
      foreach (ADELib.Task task in (ADELib._Tasks)_Tasks)
      {
        TaskWrapper ta = new TaskWrapper(task);
        Add(ta);
      }
    }

    /// <summary>
    /// Only the COM collection gains the task; this list shows it after the next Update.
    /// </summary>
    public bool Create(string taskName, string taskType)
    {
      try
      {
        _Tasks.Create(taskName, taskType);
      }
      catch (COMException exception)
      {
        return false;
      }
      return true;
    }

    internal ProgramInstancesWrapper GetProgramInstances(string taskName)
    {
      // Throws when taskName is not listed, because the indexer then returns null.
      return this[taskName].ProgramInstancesWrapper;
    }

    internal bool DeleteProgramInstance(string taskName, string programInstanceName)
    {
      Update();
      // Every task is searched, so taskName does not narrow the search; the first task that holds
      // the instance is the one changed.
      foreach (TaskWrapper task in this)
      {
        if (task.ProgramInstancesWrapper[programInstanceName] != null)
        {
          return task.DeleteProgramInstance(programInstanceName);
        }
      }
      // When no task holds the instance, the call counts as a success.
      return true;
    }

    internal bool CreateProgramInstance(string taskName, string programInstanceName, string programType)
    {
      // Refreshing first lets a task created since the last rebuild be found by name.
      Update();
      TaskWrapper task = this[taskName];
      if (task == null)
      {
        // Nothing is created for an unknown task.
        return false;
      }
      return task.CreateProgramInstance(programInstanceName, programType);
    } 
    #endregion Methods
  }
}
