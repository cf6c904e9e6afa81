/*
 * Mirrors a COM resource collection as a list of ResourceWrapper items and routes requests for one
 * resource to it by name. Each routing method looks up the resource with the string indexer and
 * calls straight into the result. resourceName must therefore match a listed resource, or the call
 * throws a NullReferenceException. Dispose, which the finalizer also runs, disposes every
 * resource, clears the list and releases the COM collection. ToDump joins the dump of each
 * resource under a Resources heading.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ExpertIF
{
  using System.Runtime.InteropServices;
  using System.IO;
  using ADELib;

  public class ResourcesWrapper : List<ResourceWrapper>, IDisposable
  {
    private readonly ProjectWrapper MyProject;
    private ADELib.Resources _Resources;

    #region ctor

    public ResourcesWrapper()
      : base()
    {
    }
    /// <summary>
    /// Keeps the COM collection together with its owning project.
    /// </summary>
    public ResourcesWrapper(ADELib.Resources resources, ProjectWrapper projectW) 
      : this()
    {
      MyProject = projectW;
      _Resources = resources;
      // The cast exposes the COM enumerator; resources built here keep a link to the project.
      foreach (ADELib.Resource res in (ADELib._Resources)resources)
      {
        ResourceWrapper resW = new ResourceWrapper(res,projectW);
        this.Add(resW);
      }
    }

    /// <summary>
    /// Resources wrapped here get no project, so their tasks and program instances have none
    /// either.
    /// </summary>
    public ResourcesWrapper(ADELib.Resources resources)
    {
      _Resources = resources;
      foreach (ADELib.Resource res in (ADELib._Resources)resources)
      {
        ResourceWrapper resW = new ResourceWrapper(res);
        this.Add(resW);
      }
    } 
    #endregion ctor
    #region Dtor
    ~ResourcesWrapper()
    {
      Dispose();
    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
      foreach (ResourceWrapper res in this)
      {
        res.Dispose();
      }
      // Clear runs after the loop, so the loop can still enumerate the items it disposes.
      Clear();
      if (_Resources != null)
      {
        ComObjects.Release(_Resources);
      }
    } 
    #endregion Dtor
    #region Index
    /// <summary>
    /// Returns the first resource whose Name matches exactly, or null.
    /// </summary>
    public ResourceWrapper this[string name]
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
    internal string GetResourcePath(string resourceName)
    {
      return this[resourceName].Path;
    }

    internal TasksWrapper GetTasks(string resourceName)
    {
      return this[resourceName].TasksWrapper;
    }

    internal TaskWrapper GetTask(string resourceName, string taskName)
    {
      return this[resourceName].GetTask(taskName);
    }

    internal ProgramInstancesWrapper GetProgramInstances(string resourceName, string taskName)
    {
      return this[resourceName].GetProgramInstances(taskName);
    }

    internal VariableGroupWrapper GetGlobalVariableGroup(string resourceName, string groupName)
    {
      return this[resourceName].GetGlobalVariableGroup(groupName);
    }

    internal VariableGroupsWrapper GetVariableGroups(string resourceName)
    {
      return this[resourceName].GetVariableGroups();
    }

    internal bool DeleteVariableGroup(string resourceName, string groupName)
    {
      return this[resourceName].DeleteVariableGroup(groupName);
    }

    internal bool CreateVariableGroup(string resourceName, string groupName)
    {
      return this[resourceName].CreateVariableGroup(groupName);
    }

    internal string ToDump()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Resources");
      foreach (ResourceWrapper res in this)
      {
        sb.AppendLine(res.ToDump());
      }
      return sb.ToString();
    }

    internal bool DeleteProgramInstance(string resourceName, string taskName, string programInstanceName)
    {
      return this[resourceName].DeleteProgramInstance(taskName, programInstanceName);
    }
    internal bool CreateProgramInstance(string resourceName, string taskName, string programInstanceName, string programType)
    {
      return this[resourceName].CreateProgramInstance(taskName, programInstanceName, programType);
    } 
    #endregion Methods
  }
}
