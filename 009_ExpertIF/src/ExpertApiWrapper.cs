/*
 * Wraps the ADELib COM object model in disposable .NET classes arranged as a tree:
 * ApplicationWrapper holds a ProjectWrapper, HardwareWrapper holds a ConfigurationsWrapper list,
 * and each ConfigurationWrapper holds a ResourcesWrapper. Queries and edits name their target by
 * configuration, resource, task or group. Each collection level picks a child by that name and
 * forwards the remaining arguments down. Compiling, worksheet changes and task creation go around
 * the object model instead: they open a WindowMessage session, send one space-separated command
 * string and return its numeric result. Dispose walks the same tree, disposing children before
 * handing each wrapped COM object to ComObjects.Release, and every finalizer falls back to
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using ADELib;
using System.Text;
using Microsoft.Win32;
using ADEAPPMNGLib;

namespace ExpertIF
{
    /// <summary>
    /// Root of the wrapper tree. Most instance members need PROJECTWRAPPER, which is set only when
    /// the wrapped application reports an open project at construction, or when a caller assigns
    /// the property.
    /// </summary>
    public class ApplicationWrapper : IDisposable
    {
        #region DDECompileResult
        
        /// <summary>
        /// Named result codes with explicit values, so reordering the members changes no value. The
        /// four codes from 252 to 255 have the same names and values in all three enums.
        /// </summary>
        public enum DDECompileResult
        {
           ddeSuccess = 0,
            ddeLibraryChangedNotCompiled = 4,
            ddeResourceDoesntAnyTasks = 5,
            ddeTaskDoesntAnyPrograms = 6,

            ddeMULTIPROGOnline = 252,
            ddeNoProjectOpen = 253,
            ddeNestedCommand = 254,
            ddeSyntaxError = 255
        }

        

        #endregion

        #region DDEConvertPOUResult

        public enum DDEConvertPOUResult
        {
            ddeSuccess = 0,
            ddePouProtected = 4,
            ddeFlagNotSet = 5,
            ddeLanguageNotSupport = 8,
            ddePouNotExist = 9,
            ddeGlobalProcessProgress = 10,
            ddeCompilerRunOrPouProtected = 11,
            ddePouNotCompiled = 12,
            ddeCopyingPouDataFailed = 13,

            ddeConversionAddinNotRegisterd = 249,
            ddeMULTIPROGOnline = 252,
            ddeNoProjectOpen = 253,
            ddeNestedCommand = 254,
            ddeSyntaxError = 255
        
        }

        #endregion

        #region DDEInsertResult

        public enum DDEInsertResult 
        {
            ddeSuccess = 0,
            ddeNoPouName = 1,
            ddeNewWSNameFound = 2,
            ddeLanguageInvalid = 3,
            ddeInsertFailed = 5,
            ddeIECFileImportFailed = 6,

            ddeCloseDialogAndRtryDDEService = 250,

            ddeMULTIPROGOnline = 252,
            ddeNoProjectOpen = 253,
            ddeNestedCommand = 254,
            ddeSyntaxError = 255
        
        }

        #endregion

        /// <summary>
        /// Command words that start the strings sent through WindowMessage. The arguments follow,
        /// each separated by a single space.
        /// </summary>
        private const string COMPILE_PROJECT = "CompileProject";
        private const string CHANGE_CODE_WS = "ChangeCodeWS";

        /// <summary>
        /// The wrapped COM application. It is null after the parameterless constructor; Import then
        /// returns false and Dispose skips the release.
        /// </summary>
        private readonly ADELib._Application __Application;

        public ProjectWrapper PROJECTWRAPPER { get; set; }

        public ApplicationWrapper()
        {
        }

        /// <summary>
        /// If no project is open, PROJECTWRAPPER stays null and every method that forwards to it
        /// throws NullReferenceException.
        /// </summary>
        public ApplicationWrapper(ADELib._Application appli)
        {
            __Application = appli;

            if (__Application.IsProjectOpen())
            {
                PROJECTWRAPPER = new ProjectWrapper(__Application.ActiveProject);
            }
        }

        /// <summary>
        /// The finalizer calls Dispose, which can then run after child wrappers were already
        /// finalized; an explicit Dispose suppresses the finalizer.
        /// </summary>
        ~ApplicationWrapper()
        {
            Dispose();
        }


        public void Dispose()
        {
            // Suppressing first means a Dispose that throws part-way is not run again by the
            // finalizer.
            GC.SuppressFinalize(this);
            // The project tree is disposed before the application object itself is released.
            if (PROJECTWRAPPER != null)
            {
                PROJECTWRAPPER.Dispose();
            }

            if (__Application != null)
            {
                ComObjects.Release(__Application);
            }
        }

        #region Instance members

        /// <summary>
        /// Intended values for CompileProject's compileMode argument. The method inserts any string
        /// it is given unchanged.
        /// </summary>
        public const string COMPILE_MODE_MAKE = "Make";
        public const string COMPILE_MODE_BUILD = "Build";
        /// <summary>
        /// Opens a WindowMessage session and sends "CompileProject Make" when compileMode is
        /// "Make". It then closes the session and returns Request's result. If Initiate reports
        /// failure, nothing is sent and -9 is returned.
        /// </summary>
        public nint CompileProject(string compileMode)
        {
            var message = string.Empty;
            var wm = new WindowMessage();
            if (wm.Initiate())
            {
                message = COMPILE_PROJECT + " " + compileMode;

                var result = wm.Request(message);

                wm.Terminate();

                // nint and IntPtr are the same type, so the cast keeps Request's value as it is.
                return (IntPtr)result;
            }

            return (IntPtr)(-9);
        }

        /// <summary>
        /// Uses the same Initiate, Request and Terminate sequence as CompileProject, and also
        /// returns -9 when Initiate fails.
        /// </summary>
        public nint InsertCodeWorksheet(string pouName, string oldWorkSheetName, string newWorkSheetName)
        {
            var message = string.Empty;
            var wm = new WindowMessage();
            if (wm.Initiate())
            {
                // With pouName "Main", oldWorkSheetName "Code" and newWorkSheetName "New Code",
                // this builds: ChangeCodeWS Main ST Code "New Code". Only the new name is wrapped
                // in quotes. "ST" is a fixed token placed between the POU name and the old
                // worksheet name.
                message = CHANGE_CODE_WS + " " + pouName + " ST " + oldWorkSheetName + " \"" + newWorkSheetName + "\"";

                var result = wm.Request(message);

                wm.Terminate();

                return (IntPtr)result;
            }

            return (IntPtr)(-9);
        }

        /// <summary>
        /// Uses the same session pattern as CompileProject and returns -9 when Initiate fails.
        /// </summary>
        public nint CreateTask(string configurationName, string resourceName, string taskName, string taskType)
        {
            var message = string.Empty;
            var wm = new WindowMessage();
            if (wm.Initiate())
            {
                // Arguments are joined unquoted. Configuration "C1", resource "R1", task "T1" and
                // type "X" give: CreateTask C1 R1 T1 X.
                message = "CreateTask " + configurationName + " " + resourceName + " " + taskName + " " + taskType;

                var result = wm.Request(message);

                wm.Terminate();

                return (IntPtr)result;
            }
            
            return (IntPtr)(-9);
        }

        /// <summary>
        /// Takes the import/export entry keyed "plc_open_xml_import", creates a "filename"
        /// attribute holding fileName on it, then executes it.
        /// </summary>
        public bool Import(string fileName)
        {
            try
            {
                ADELib.ImportExport importExport = ((ADELib._ImportExports)__Application.ImportExports).Item("plc_open_xml_import");
                ((ADELib._ImportExportAttributes)importExport.Attributes).Create("filename", fileName);
                ((ADELib._ImportExport)importExport).Execute();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method and the others down to the end of the region forward directly to
        /// PROJECTWRAPPER. None of them checks it for null first.
        /// </summary>
        public PouWrapper GetPou(string pouName)
        {
            return PROJECTWRAPPER.GetPou(pouName);
        }

        public void Update()
        {
            PROJECTWRAPPER.Update();
        }

        public TasksWrapper GetTasks(string configName, string resourceName)
        {
            return PROJECTWRAPPER.GetTasks(configName, resourceName);
        }

        public string GetResourcePath(string configName, string resourceName)
        {
            return PROJECTWRAPPER.GetResourcePath(configName, resourceName);
        }

        public ProgramInstancesWrapper GetProgramInstances(string configName, string resourceName, string taskName)
        {
            return PROJECTWRAPPER.GetProgramInstances(configName, resourceName, taskName);
        }

        public LibraryWrapper GetLibrary(string libraryName)
        {
            return PROJECTWRAPPER.GetLibrary(libraryName);
        }

        public bool DeleteLibrary(string libraryName)
        {
            return PROJECTWRAPPER.DeleteLibrary(libraryName);
        }

        public bool AddLibrary(string dstFileName)
        {
            return PROJECTWRAPPER.AddLibrary(dstFileName);
        }

        public VariableGroupWrapper GlobalVariableGroup(string configName, string resourceName, string groupName)
        {
            return PROJECTWRAPPER.GetGlobalVariableGroup(configName, resourceName, groupName);
        }

        public VariableGroupsWrapper GetVariableGroups(string configName, string resourceName)
        {
            return PROJECTWRAPPER.GetVariableGroups(configName, resourceName);
        }

        public VariablesWrapper GetPouVariables(string pouName, string groupName)
        {
            return PROJECTWRAPPER.GetPouVariables(pouName, groupName);
        }

        public bool DeleteVariableGroup(string configName, string resourceName, string groupName)
        {
            return PROJECTWRAPPER.DeleteVariableGroup(configName, resourceName, groupName);
        }

        public bool CreateVariableGroup(string configName, string resourceName, string groupName)
        {
            return PROJECTWRAPPER.CreateVariableGroup(configName, resourceName, groupName);
        }
        
        /// <summary>
        /// Builds a plain-text outline: the heading "Application" followed by the project's own
        /// dump. It throws if no project wrapper is set.
        /// </summary>
        public string ToDump()
        {
            var result = new StringBuilder();

            result.AppendLine("Application");
            result.AppendLine(PROJECTWRAPPER.ToDump());

            return result.ToString();
        }

        public bool DeleteProgramInstance(string configName, string resourceName, string taskName, string programInstanceName)
        {
            return PROJECTWRAPPER.DeleteProgramInstance(configName, resourceName, taskName, programInstanceName);
        }

        public bool CreateProgramInstance(string configName, string resourceName, string taskName, string programInstanceName, string programType)
        {
            return PROJECTWRAPPER.CreateProgramInstance(configName, resourceName, taskName, programInstanceName, programType);
        }
        
        public bool CreateLocalVariable(string pouName, string fbParameterName, string dataType, VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
        {
            return PROJECTWRAPPER.CreateLocalVariable(pouName, fbParameterName, dataType, adeVariableBlockType, groupName, comment);
        }

        public bool DeleteLocalVariable(string pouName, string variableName)
        {
            return PROJECTWRAPPER.DeleteLocalVariable(pouName, variableName);
        }
        #endregion

 
        /// <summary>
        /// Static, so one value is shared by every ApplicationWrapper instance.
        /// </summary>
        public static bool LazyInitialize { get; set; }
    }

    /// <summary>
    /// A list of ConfigurationWrapper items taken from the COM collection once, at construction.
    /// HardwareWrapper.Update replaces the whole list to pick up later changes.
    /// </summary>
    public class ConfigurationsWrapper : System.Collections.Generic.List<ConfigurationWrapper>, IDisposable
    {
        /// <summary>
        /// Set only by the two-argument constructor.
        /// </summary>
        private readonly ProjectWrapper MyProject;

        private ADELib.Configurations _Configurations;

        public ConfigurationsWrapper()
        {
        }

        /// <summary>
        /// Keeps the COM collection together with its owning project.
        /// </summary>
        public ConfigurationsWrapper(ADELib.Configurations configurations, ProjectWrapper projectW)
            :this()
        {
            MyProject = projectW;
            _Configurations = configurations;
            
            // Each child receives the same project, so the two-argument chain carries the project
            // down to the ResourcesWrapper level.
            foreach (ADELib.Configuration ADEConfiguration in configurations)
            {
                var item = new ConfigurationWrapper(ADEConfiguration, projectW);
                Add(item);
            }
        }

        /// <summary>
        /// Builds its children through the single-argument overloads, so no ConfigurationWrapper
        /// created here holds a project reference.
        /// </summary>
        public ConfigurationsWrapper(ADELib.Configurations configurations)
        {
            _Configurations = configurations;

            foreach (ADELib.Configuration ADEConfiguration in _Configurations)
            {
                var item = new ConfigurationWrapper(ADEConfiguration);
                Add(item);
            }
        }

        ~ConfigurationsWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // Children are disposed and the list is cleared before the COM collection is released.
            // A second Dispose therefore finds no children left to dispose.
            foreach (var item in this)
            {
                item.Dispose();
            }

            // Clear out the collection
            Clear();

            if (_Configurations != null)
            {
                ComObjects.Release(_Configurations);
            }
        }

        /// <summary>
        /// Linear search that returns the first configuration whose Name equals the argument under
        /// string ==, which is ordinal and case-sensitive. Returns null when none matches. Each
        /// comparison reads Name from the COM object.
        /// </summary>
        public ConfigurationWrapper this[string name]
        {
            get
            {
                for (int idx = 0; idx < Count; idx++)
                {
                    var item = base[idx];

                    if (item.Name == name)
                    {
                        return item;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The forwarding methods below use the lookup result unchecked. An unknown configName
        /// makes this[configName] null, and the call throws NullReferenceException.
        /// </summary>
        internal TasksWrapper GetTasks(string configName, string resourceName)
        {
            return this[configName].GetTasks(resourceName);
        }

        internal string GetResourcePath(string configName, string resourceName)
        {
            return this[configName].GetResourcePath(resourceName);
        }

        internal ProgramInstancesWrapper GetProgramInstances(string configName, string resourceName, string taskName)
        {
            return this[configName].GetProgramInstances(resourceName, taskName);
        }

        internal VariableGroupWrapper GetGlobalVariableGroup(string configName, string resourceName, string groupName)
        {
            return this[configName].GetGlobalVariableGroup(resourceName, groupName);
        }

        internal VariableGroupsWrapper GetVariableGroups(string configName, string resourceName)
        {
            return this[configName].GetVariableGroups(resourceName);
        }

        internal bool DeleteVariableGroup(string configName, string resourceName, string groupName)
        {
            return this[configName].DeleteVariableGroup(resourceName, groupName);
        }

        internal bool CreateVariableGroup(string configName, string resourceName, string groupName)
        {
            return this[configName].CreateVariableGroup(resourceName, groupName);
        }

        internal string ToDump()
        {
            var result = new StringBuilder();
            
            result.AppendLine("Configrations");

            foreach (var configuration in this)
            {
                 // Each configuration dump already ends in a newline and AppendLine adds another,
                 // so consecutive configurations are separated by a blank line.
                 result.AppendLine(configuration.ToDump());
            }

            return result.ToString();
        }

        internal bool DeleteProgramInstance(string configName, string resourceName, string taskName, string programInstanceName)
        {
            return this[configName].DeleteProgramInstance(resourceName, taskName, programInstanceName);
        }

        internal bool CreateProgramInstance(string configName, string resourceName, string taskName, string programInstanceName, string programType)
        {
            return this[configName].CreateProgramInstance(resourceName, taskName, programInstanceName, programType);
        }
    }

    /// <summary>
    /// Wraps one COM configuration together with the ResourcesWrapper built from its resources.
    /// Every task, resource and variable-group request for this configuration is forwarded to that
    /// ResourcesWrapper.
    /// </summary>
    public class ConfigurationWrapper : IDisposable
    {
        private readonly ProjectWrapper MyProject;

        private ADELib.Configuration _Config;

        public ResourcesWrapper ResourcesWrapper { get; set; }

        /// <summary>
        /// Name and Path read the COM object on every access; nothing is cached.
        /// </summary>
        public string Name
        {
            get
            {
                return _Config.Name;
            }
        }

        public string Path
        {
            get
            {
                return _Config.Path;
            }
        }

        public ConfigurationWrapper()
        {
        }

        /// <summary>
        /// Stores the COM configuration together with its owning project.
        /// </summary>
        public ConfigurationWrapper(ADELib.Configuration configuRation, ProjectWrapper projectW)
            :this()
        {
            MyProject = projectW;
            _Config = configuRation;
            // Unlike the single-argument overload, this one does not check Resources for null.
            ResourcesWrapper = new ResourcesWrapper(configuRation.Resources, projectW);
        }

        /// <summary>
        /// ResourcesWrapper stays null when the configuration reports no resources. The forwarding
        /// methods and ToDump then throw NullReferenceException.
        /// </summary>
        public ConfigurationWrapper(ADELib.Configuration config)
        {
            _Config = config;
            if (_Config.Resources != null)
            {
                ResourcesWrapper = new ResourcesWrapper(_Config.Resources);
            }
        }

        ~ConfigurationWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // Resources are disposed before the configuration object is released.
            if (ResourcesWrapper != null)
            {
                ResourcesWrapper.Dispose();
            }

            if (_Config != null)
            {
                ComObjects.Release(_Config);
            }
        }

        internal TaskWrapper GetTask(string resourceName, string taskName)
        {
            return ResourcesWrapper.GetTask(resourceName, taskName);
        }

        internal TasksWrapper GetTasks(string resourceName)
        {
            return ResourcesWrapper.GetTasks(resourceName);
        }

        internal string GetResourcePath(string resourceName)
        {
            return ResourcesWrapper.GetResourcePath(resourceName);
        }

        internal ProgramInstancesWrapper GetProgramInstances(string resourceName, string taskName)
        {
            return ResourcesWrapper.GetProgramInstances(resourceName, taskName);
        }

        internal VariableGroupWrapper GetGlobalVariableGroup(string resourceName, string groupName)
        {
            return ResourcesWrapper.GetGlobalVariableGroup(resourceName, groupName);
        }

        internal VariableGroupsWrapper GetVariableGroups(string resourceName)
        {
            return ResourcesWrapper.GetVariableGroups(resourceName);
        }

        internal bool DeleteVariableGroup(string resourceName, string groupName)
        {
            return ResourcesWrapper.DeleteVariableGroup(resourceName, groupName);
        }

        internal bool CreateVariableGroup(string resourceName, string groupName)
        {
            return ResourcesWrapper.CreateVariableGroup(resourceName, groupName);
        }

        internal string ToDump()
        {
            var result = new StringBuilder();

            result.AppendLine("Configration");

            result.AppendLine(Name);
            result.AppendLine(Path);
            // Writes the heading, name and path on separate lines, then the resources dump.
            result.AppendLine(ResourcesWrapper.ToDump());

            return result.ToString();
        }

        internal bool DeleteProgramInstance(string resourceName, string taskName, string programInstanceName)
        {
            return ResourcesWrapper.DeleteProgramInstance(resourceName, taskName, programInstanceName);
        }

        internal bool CreateProgramInstance(string resourceName, string taskName, string programInstanceName, string programType)
        {
            return ResourcesWrapper.CreateProgramInstance(resourceName, taskName, programInstanceName, programType);
        }
    }

    /// <summary>
    /// Wraps the COM hardware object and the configuration list beneath it, forwarding every named
    /// lookup to that list.
    /// </summary>
    public class HardwareWrapper : IDisposable
    {
        private readonly ProjectWrapper MyProject;

        private ADELib.Hardware _Hardware;

        public ConfigurationsWrapper ConfigurationsWrapper { get; set; }

        private VariablesWrapper VariablesWrapper { get; set; }

        public HardwareWrapper()
        {
        }

        /// <summary>
        /// Keeps the hardware object together with its owning project.
        /// </summary>
        public HardwareWrapper(ADELib.Hardware hardware, ProjectWrapper projectW)
            :this()
        {
            MyProject = projectW;
            _Hardware = hardware;
            // Passes the project down, so every ConfigurationWrapper built here gets it.
            ConfigurationsWrapper = new ConfigurationsWrapper(hardware.Configurations, projectW);
        }

        public HardwareWrapper(ADELib.Hardware hardware)
        {
            _Hardware = hardware;
            if (_Hardware.Configurations != null)
            {
                ConfigurationsWrapper = new ConfigurationsWrapper(_Hardware.Configurations);
            }
        }

        ~HardwareWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            if (ConfigurationsWrapper != null)
            {
                ConfigurationsWrapper.Dispose();
            }

            if (_Hardware != null)
            {
                ComObjects.Release(_Hardware);
            }
        }

        /// <summary>
        /// Disposes the current list before rebuilding it from _Hardware.Configurations, so
        /// configuration wrappers taken before the call must not be used afterwards. The rebuilt
        /// list uses the overload without a project. After Update, its configurations hold no
        /// project reference even if this object was built with one. The first statement throws if
        /// ConfigurationsWrapper is null.
        /// </summary>
        internal void Update()
        {
            ConfigurationsWrapper.Dispose();
            ConfigurationsWrapper = new ConfigurationsWrapper(_Hardware.Configurations);
        }

        internal TasksWrapper GetTasks(string configName, string resourceName)
        {
            return ConfigurationsWrapper.GetTasks(configName, resourceName);
        }

        internal string GetResourcePath(string configName, string resourceName)
        {
            return ConfigurationsWrapper.GetResourcePath(configName, resourceName);
        }

        internal ProgramInstancesWrapper GetProgramInstances(string configName, string resourceName, string taskName)
        {
            return ConfigurationsWrapper.GetProgramInstances(configName, resourceName, taskName);
        }

        internal VariableGroupWrapper GetGlobalVariableGroup(string configName, string resourceName, string groupName)
        {
            return ConfigurationsWrapper.GetGlobalVariableGroup(configName, resourceName, groupName);
        }

        internal VariableGroupsWrapper GetVariableGroups(string configName, string resourceName)
        {
            return ConfigurationsWrapper.GetVariableGroups(configName, resourceName);
        }

        internal bool DeleteVariableGroup(string configName, string resourceName, string groupName)
        {
            return ConfigurationsWrapper.DeleteVariableGroup(configName, resourceName, groupName);
        }

        internal bool CreateVariableGroup(string configName, string resourceName, string groupName)
        {
            return ConfigurationsWrapper.CreateVariableGroup(configName, resourceName, groupName);
        }

        /// <summary>
        /// Writes the heading "Hardware" followed by the configurations dump. It throws if
        /// ConfigurationsWrapper is null.
        /// </summary>
        internal string ToDump()
        {
            var result = new StringBuilder();

            result.AppendLine("Hardware");
            result.AppendLine(ConfigurationsWrapper.ToDump());

            return result.ToString();
        }

        internal bool DeleteProgramInstance(string configName, string resourceName, string taskName, string programInstanceName)
        {
            return ConfigurationsWrapper.DeleteProgramInstance(configName, resourceName, taskName, programInstanceName);
        }

        internal bool CreateProgramInstance(string configName, string resourceName, string taskName, string programInstanceName, string programType)
        {
            return ConfigurationsWrapper.CreateProgramInstance(configName, resourceName, taskName, programInstanceName, programType);
        }
    }

    /// <summary>
    /// Holder for a value produced on demand. Inside namespace ExpertIF, the name Lazy&lt;T&gt;
    /// resolves to this class rather than System.Lazy&lt;T&gt;, even with the using System
    /// directive.
    /// </summary>
    public class Lazy<T>
    {
        #region Delegates

        /// <summary>
        /// Produces the value. Initialize calls it at most once per instance, because Initialized
        /// is set in a finally block even when the delegate throws.
        /// </summary>
        public delegate T Initializer();

        #endregion

        #region Fields

        private readonly Lazy<T>.Initializer _Initializer;
        private T _Value;
        #endregion

        #region Initializers

        /// <summary>
        /// Leaves the initializer null. The first read of Value then only marks the instance
        /// initialized and returns default(T), unless a value was assigned first.
        /// </summary>
        public Lazy()
        {
        }

        /// <summary>
        /// Protected, so outside code can supply an initializer only through the (bool,
        /// Initializer) constructor or a subclass.
        /// </summary>
        protected Lazy(Lazy<T>.Initializer initializer) : this()
        {
            if (initializer == null)
            {
                throw new ArgumentNullException("initializer");
            }
            this._Initializer = initializer;
        }

        /// <summary>
        /// With lazy set to false, the initializer runs here during construction, outside the lock.
        /// Any exception it throws escapes the constructor.
        /// </summary>
        public Lazy(bool lazy, Lazy<T>.Initializer initializer) : this(initializer)
        {
            if (!lazy)
            {
                this.Initialize();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Set once the initializer has run, so another thread never reads default(T) while it
        /// runs; an initializer that throws is never retried and Value then returns default(T).
        /// </summary>
        public bool Initialized { get; private set; }

        public T Value
        {
            get
            {
                // Initialized is checked once without the lock and again inside Initialize while
                // the lock is held. Two threads that both see false still run the initializer only
                // once, and later reads skip the lock entirely.
                if (!this.Initialized)
                {
                    lock (this)
                    {
                        this.Initialize();
                    }
                }
                return this._Value;
            }
            set
            {
                // Assigning marks the instance initialized, so the initializer never runs after a
                // value has been set.
                this.Initialized = true;
                this._Value = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reached only while holding the lock on this instance, or from the constructor before any
        /// other thread can see the object.
        /// </summary>
        private void Initialize()
        {
            if (!this.Initialized)
            {
                try
                {
                    if (this._Initializer != null)
                    {
                        // _Value is stored before the finally block sets Initialized.
                        this._Value = this._Initializer();
                    }
                }
                finally
                {
                    this.Initialized = true;
                }
            }
        }
        #endregion
    }
}
