/*
 * Wraps an ADE project and builds the wrapper tree beneath it: POUs, libraries and hardware, each
 * only when the project exposes it. Most members route a request to one of these three
 * sub-wrappers by configuration, resource, task, POU or library name, so callers work with names
 * instead of COM objects. Dispose frees the three sub-wrappers before it releases the project COM
 * object. Members that route to a sub-wrapper dereference it directly, so that part of the project
 * must have been present at construction.
 */
using System;
using ADELib;
using System.Runtime.InteropServices;
using System.Text;

namespace ExpertIF
{
  public class ProjectWrapper : IDisposable
  {
    #region Properties
    public PousWrapper PousWrapper { get; set; }
    /// <summary>
    /// The setter is private, so the COM project is set only by the constructor; collection
    /// wrappers reach it through this property to navigate the hardware.
    /// </summary>
    internal Project _Project { get; private set; }
    public LibrariesWrapper LibrariesWrapper { get; set; }
    public HardwareWrapper HardwareWrapper { get; set; }
    /// <summary>
    /// Read from the COM project on each access, not cached.
    /// </summary>
    public bool IsCompiled { get { return _Project.IsCompiled; } }
    #endregion Properties

    public ProjectWrapper() { }

    public ProjectWrapper(Project project)
      : this()
    {
      _Project = project;

      if (_Project.Pous != null)
      {
        // Only the POU wrapper receives this project; the library and hardware wrappers are built
        // without it.
        PousWrapper = new PousWrapper(_Project.Pous, this);
      }
      if (_Project.Libraries != null)
      {
        LibrariesWrapper = new LibrariesWrapper(_Project.Libraries);
      }
      if (_Project.Hardware != null)
      {
        HardwareWrapper = new HardwareWrapper(_Project.Hardware);
      }
    }

    /// <summary>
    /// This class has no finalizer, so the project COM object is released only through an explicit
    /// Dispose.
    /// </summary>
    public void Dispose()
    {
      if (PousWrapper != null)
      {
        PousWrapper.Dispose();
      }
      if (LibrariesWrapper != null)
      {
        LibrariesWrapper.Dispose();
      }
      if (HardwareWrapper != null)
      {
        HardwareWrapper.Dispose();
      }
      if (_Project != null)
      {
        ComObjects.Release(_Project);
      }
    }

    internal PouWrapper GetPou(string pouName)
    {
      return PousWrapper.GetPou(pouName);
    }

    /// <summary>
    /// Refreshes all three sub-wrappers in a fixed order and throws if any of them was not created.
    /// </summary>
    internal void Update()
    {
      PousWrapper.Update();
      LibrariesWrapper.Update();
      HardwareWrapper.Update();
    }

    internal TasksWrapper GetTasks(string configName, string resourceName)
    {
      return HardwareWrapper.GetTasks(configName, resourceName);
    }

    internal string GetResourcePath(string configName, string resourceName)
    {
      return HardwareWrapper.GetResourcePath(configName, resourceName);
    }

    internal ProgramInstancesWrapper GetProgramInstances(string configName, string resourceName, string taskName)
    {
      return HardwareWrapper.GetProgramInstances(configName, resourceName, taskName);
    }

    internal LibraryWrapper GetLibrary(string libraryName)
    {
      return LibrariesWrapper.GetLibrary(libraryName);
    }

    internal bool DeleteLibrary(string libraryName)
    {
      return LibrariesWrapper.Delete(libraryName);
    }

    internal bool AddLibrary(string dstFileName)
    {
      return LibrariesWrapper.Add(dstFileName);
    }

    internal VariableGroupWrapper GetGlobalVariableGroup(string configName, string resourceName, string groupName)
    {
      return HardwareWrapper.GetGlobalVariableGroup(configName, resourceName, groupName);
    }

    internal VariableGroupsWrapper GetVariableGroups(string configName, string resourceName)
    {
      return HardwareWrapper.GetVariableGroups(configName, resourceName);
    }

    internal VariablesWrapper GetPouVariables(string pouName, string groupName)
    {
      return PousWrapper.GetPouVariables(pouName, groupName);
    }

    internal bool DeleteVariableGroup(string configName, string resourceName, string groupName)
    {
      return HardwareWrapper.DeleteVariableGroup(configName, resourceName, groupName);
    }

    internal bool CreateVariableGroup(string configName, string resourceName, string groupName)
    {
      return HardwareWrapper.CreateVariableGroup(configName, resourceName, groupName);
    }

    /// <summary>
    /// Only the hardware part is dumped; POUs and libraries are left out.
    /// </summary>
    internal string ToDump()
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Project");
      sb.AppendLine(HardwareWrapper.ToDump());
      return sb.ToString();
    }

    internal bool DeleteProgramInstance(string configName, string resourceName, string taskName, string programInstanceName)
    {
      return HardwareWrapper.DeleteProgramInstance(configName, resourceName, taskName, programInstanceName);
    }

    internal bool CreateProgramInstance(string configName, string resourceName, string taskName, string programInstanceName
      , string programType)
    { 
      return HardwareWrapper.CreateProgramInstance(configName, resourceName, taskName, programInstanceName, programType);
    }

    internal bool CreateLocalVariable(string pouName, string fbParameterName, string dataType
      , VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
    {
      return PousWrapper.CreateLocalVariable(pouName, fbParameterName, dataType, adeVariableBlockType, groupName, comment);
    }

    internal bool DeleteLocalVariable(string pouName, string variableName)
    {
      return PousWrapper.DeleteLocalVariable(pouName, variableName);
    }
  }
}
