// Stand-in for the engineering tool's COM automation (ADELib, ADEAPPMNGLib) that ExpertIF (009)
// drives; the tool is a host program and is not rebuilt here. Only the members 009 calls exist.
// The tool "runs" while the environment variable ADE_TOOL is set (to any value). Its project is an XML model in the project file itself: configurations
// with resources (processor type, tasks with program instances, global variable groups), POUs
// (type, language, worksheets, local variable groups, the body an import brings) and libraries; a
// task created also gets its task file in the configuration's folder. Every change is written
// back to the file, so a later read, a test or a person sees it. The tool also answers the
// command channel that ExpertIF.WindowMessage uses: a window of class AdeCommandWindow that takes
// the command text by WM_COPYDATA (CompileProject, ChangeCodeWS, CreateTask).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ADEAPPMNGLib
{
    public interface ApplicationManager
    {
        object GetApplication(string componentId);
    }

    public class ApplicationManagerClass : ApplicationManager
    {
        public object GetApplication(string componentId)
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ADE_TOOL")))
                throw new COMException("The engineering tool " + componentId + " is not running.");
            return ADELib.ApplicationClass.Running;
        }
    }
}

namespace ADELib
{
    public enum AdeConfirmRule { AdeConfirmRuleYesToAll = 1, AdeConfirmRuleNoToAll = 2 }
    public enum AdePouLanguage { adePlIl = 1, adePlSt = 2, adePlFbd = 3, adePlLd = 4, adePlSfc = 5, adePlMsfc = 6 }
    public enum AdeObjectType { adeOtFunctionBlock = 6, adeOtProgram = 7, adeOtFunction = 24 }
    public enum AdeVariableBlockType
    {
        adeVarBlockVar = 1, adeVarBlockVarInput, adeVarBlockVarOutput, adeVarBlockVarInOut, adeVarBlockVarExternal,
        adeVarBlockVarGlobal, adeVarBlockVarAccess, adeVarBlockVarAuto, adeVarBlockVarAlias, adeVarBlockVarExternalPg,
        adeVarBlockVarGlobalPg, adeVarBlockVarExternalFb, adeVarBlockVarGlobalFb
    }

    public interface _Application
    {
        bool IsProjectOpen();
        Project ActiveProject { get; }
        bool OpenProject(string path, AdeConfirmRule rule);
        void Quit(AdeConfirmRule rule);
        object ImportExports { get; }
    }
    public interface _ImportExports { ImportExport Item(string name); }
    public interface ImportExport { object Attributes { get; } }
    public interface _ImportExport { void Execute(); }
    public interface _ImportExportAttributes { void Create(string name, string value); }
    public interface Project
    {
        void Close(AdeConfirmRule rule);
        bool IsCompiled { get; }
        Pous Pous { get; }
        Libraries Libraries { get; }
        Hardware Hardware { get; }
    }
    public interface Hardware { Configurations Configurations { get; } }
    public interface Pous : IEnumerable
    {
        Pou Create(string name, object type, object language, object returnType, object plcType, object processorType);
        Pou Item(object name);
    }
    public interface Pou
    {
        string Name { get; }
        AdeObjectType PouType { get; }
        string PlcType { get; set; }
        AdePouLanguage PouLanguage { get; }
        Variables Variables { get; }
        void Delete();
        void Convert(AdePouLanguage language);
    }
    public interface Libraries : IEnumerable { Library Add(string path); }
    public interface Library { string FullName { get; } string Name { get; } string Path { get; } void Remove(); }
    public interface Configurations : IEnumerable { Configuration Item(object name); }
    public interface Configuration { string Name { get; } string Path { get; } Resources Resources { get; } }
    public interface _Resources : IEnumerable { }
    public interface Resources : _Resources { Resource Item(object name); }
    public interface Resource { string Name { get; } string Path { get; } string ProcessorType { get; } Tasks Tasks { get; } Variables Variables { get; } }
    public interface _Tasks : IEnumerable { }
    public interface Tasks : _Tasks { Task Create(string name, string type); Task Item(object name); }
    public interface Task { string Name { get; } string Type { get; } ProgramInstances ProgramInstances { get; } void Delete(); }
    public interface _ProgramInstances : IEnumerable { }
    public interface ProgramInstances : _ProgramInstances { ProgramInstance Create(string name, string type); ProgramInstance Item(object name); }
    public interface ProgramInstance { string Name { get; } string Type { get; } void Delete(); }
    public interface Variables : IEnumerable { int Count { get; } VariableGroups Groups { get; } Variable Create(string name, string dataType, AdeVariableBlockType blockType, string comment); }
    public interface VariableGroups : IEnumerable { VariableGroup Item(object name); VariableGroup Create(string name); }
    public interface VariableGroup { string Name { get; } Variables Variables { get; } void Delete(); }
    public interface Variable { string Name { get; } string DataType { get; } AdeVariableBlockType BlockType { get; } string Comment { get; } void Delete(); }

    /// <summary>The running tool; at most one project is open.</summary>
    public class ApplicationClass : _Application, _ImportExports, ImportExport, _ImportExport, _ImportExportAttributes
    {
        public static readonly ApplicationClass Running = new ApplicationClass();
        private ProjectClass _project;
        private string _importFile;

        private ApplicationClass()
        {
            CommandWindow.Open(this);
        }

        public bool IsProjectOpen() { return _project != null; }
        public Project ActiveProject { get { return _project; } }

        public bool OpenProject(string path, AdeConfirmRule rule)
        {
            if (!File.Exists(path))
                return false;
            _project = new ProjectClass(path, this);
            return true;
        }

        internal void Closed() { _project = null; }
        public void Quit(AdeConfirmRule rule) { _project = null; }
        public object ImportExports { get { return this; } }
        ImportExport _ImportExports.Item(string name)
        {
            if (name != "plc_open_xml_import")
                throw new COMException("No import " + name);
            return this;
        }
        object ImportExport.Attributes { get { return this; } }
        void _ImportExportAttributes.Create(string name, string value) { if (name == "filename") _importFile = value; }

        /// <summary>Adds the POUs of a PLCopen XML file, with their language and local variables.</summary>
        void _ImportExport.Execute()
        {
            if (_project == null || _importFile == null)
                throw new COMException("Nothing to import");
            XNamespace ns = "http://www.plcopen.org/xml/tc6.xsd";
            foreach (XElement pou in XDocument.Load(_importFile).Descendants(ns + "pou"))
            {
                string type = (string)pou.Attribute("pouType");
                XElement body = pou.Element(ns + "body");
                AdePouLanguage lang = body != null && body.Element(ns + "FBD") != null ? AdePouLanguage.adePlFbd : AdePouLanguage.adePlSt;
                Node created = (Node)_project.Pous.Create((string)pou.Attribute("name"),
                    type == "functionBlock" ? AdeObjectType.adeOtFunctionBlock : type == "function" ? AdeObjectType.adeOtFunction : AdeObjectType.adeOtProgram,
                    lang, null, null, null);
                foreach (XElement v in pou.Descendants(ns + "localVars").Elements(ns + "variable"))
                {
                    XElement t = v.Element(ns + "type");
                    XElement d = t == null ? null : t.Elements().FirstOrDefault();
                    string dataType = d == null ? "" : d.Name.LocalName == "derived" ? (string)d.Attribute("name") : d.Name.LocalName;
                    created.Variables.Create((string)v.Attribute("name"), dataType, AdeVariableBlockType.adeVarBlockVar, "");
                }
                // The body (the FB calls of an FBD network or the ST text) is kept as the file has it.
                if (body != null)
                    created.Add(new XElement(body));
            }
        }

        /// <summary>A command of the command channel; the answer is the DDE result code.</summary>
        internal int Command(string command)
        {
            if (_project == null)
                return 253;
            string[] w = command.Split(' ');
            if (w[0] == "CompileProject" && w.Length == 2)
            {
                _project.Element.SetAttributeValue("Compiled", "true");
                _project.Save();
                return 0;
            }
            if (w[0] == "ChangeCodeWS" && w.Length >= 5)
            {
                XElement pou = _project.Element.Elements("Pou").FirstOrDefault(p => (string)p.Attribute("Name") == w[1]);
                if (pou == null)
                    return 9;
                XElement ws = pou.Elements("Worksheet").FirstOrDefault(x => (string)x.Attribute("Name") == w[3]);
                if (ws == null)
                    pou.Add(ws = new XElement("Worksheet"));
                ws.SetAttributeValue("Name", string.Join(" ", w.Skip(4)).Trim('"'));
                ws.SetAttributeValue("Language", w[2]);
                _project.Save();
                return 0;
            }
            if (w[0] == "CreateTask" && w.Length == 5)
            {
                try { _project.Hardware.Configurations.Item(w[1]).Resources.Item(w[2]).Tasks.Create(w[3], w[4]); }
                catch (COMException) { return 5; }
                return 0;
            }
            return 255;
        }
    }

    /// <summary>The open project, over its XML model.</summary>
    public class ProjectClass : Project, Hardware
    {
        private readonly string _path;
        private readonly ApplicationClass _app;
        internal readonly XDocument Document;
        internal XElement Element { get { return Document.Root; } }

        internal ProjectClass(string path, ApplicationClass app)
        {
            _path = path;
            _app = app;
            Document = XDocument.Load(path);
        }

        internal void Save() { Document.Save(_path); }
        internal string Folder { get { return System.IO.Path.GetDirectoryName(_path); } }
        public void Close(AdeConfirmRule rule) { _app.Closed(); }
        public bool IsCompiled { get { return (bool?)Element.Attribute("Compiled") ?? false; } }
        public Pous Pous { get { return new Node(this, Element, "Pou"); } }
        public Libraries Libraries { get { return new Node(this, Element, "Library"); } }
        public Hardware Hardware { get { return this; } }
        public Configurations Configurations { get { return new Node(this, Element, "Configuration"); } }
    }

    /// <summary>
    /// One element of the model: an object (POU, library, configuration, resource, task, program
    /// instance, variable group, variable), or, with a child name, the collection of its children
    /// of that kind.
    /// </summary>
    public class Node : Pous, Pou, Libraries, Library, Configurations, Configuration, Resources, Resource, Tasks, Task,
        ProgramInstances, ProgramInstance, Variables, VariableGroups, VariableGroup, Variable
    {
        private readonly ProjectClass _project;
        private readonly XElement _e;
        private readonly string _kind;

        internal Node(ProjectClass project, XElement element, string kind = null)
        {
            _project = project;
            _e = element;
            _kind = kind;
        }

        private string Attr(string name) { return (string)_e.Attribute(name) ?? ""; }
        private Node Child(XElement e) { return new Node(_project, e); }
        private Node Kids(string kind) { return new Node(_project, _e, kind); }

        // Collections; the variables of a POU or resource are those of all its groups.
        private System.Collections.Generic.IEnumerable<XElement> Kind()
        {
            return _kind == "Variable" && _e.Name != "Group" ? _e.Elements("Group").Elements("Variable") : _e.Elements(_kind);
        }

        public IEnumerator GetEnumerator()
        {
            return Kind().Select(Child).ToList().GetEnumerator();
        }

        private Node Item(object name)
        {
            XElement e = Kind().FirstOrDefault(x => (string)x.Attribute("Name") == (string)name);
            if (e == null)
                throw new COMException(_kind + " " + name + " does not exist.");
            return Child(e);
        }

        private Node Create(string name, params object[] attributes)
        {
            if (_e.Elements(_kind).Any(x => (string)x.Attribute("Name") == name))
                throw new COMException(_kind + " " + name + " already exists.");
            XElement e = new XElement(_kind, new XAttribute("Name", name));
            for (int i = 0; i < attributes.Length; i += 2)
                if (attributes[i + 1] != null)
                    e.SetAttributeValue((string)attributes[i], attributes[i + 1]);
            _e.Add(e);
            _project.Save();
            return Child(e);
        }

        internal void Add(XElement child)
        {
            _e.Add(child);
            _project.Save();
        }

        private void Delete()
        {
            _e.Remove();
            _project.Save();
        }

        public int Count { get { return Kind().Count(); } }
        Pou Pous.Item(object name) { return Item(name); }
        Configuration Configurations.Item(object name) { return Item(name); }
        Resource Resources.Item(object name) { return Item(name); }
        Task Tasks.Item(object name) { return Item(name); }
        ProgramInstance ProgramInstances.Item(object name) { return Item(name); }
        VariableGroup VariableGroups.Item(object name) { return Item(name); }

        Pou Pous.Create(string name, object type, object language, object returnType, object plcType, object processorType)
        {
            Node pou = Create(name, "Type", (int)type, "Language", (int)language, "ReturnType", returnType, "PlcType", plcType, "ProcessorType", processorType);
            pou._e.Add(new XElement("Worksheet", new XAttribute("Name", name)));
            _project.Save();
            return pou;
        }
        Library Libraries.Add(string path)
        {
            if (!File.Exists(path))
                throw new COMException("Library file " + path + " does not exist.");
            return Create(System.IO.Path.GetFileNameWithoutExtension(path), "Path", path);
        }
        Task Tasks.Create(string name, string type)
        {
            Node task = Create(name, "Type", type);
            // The tool keeps each task of a resource in a task file beside the others:
            // <configuration>\R\<resource>\<task>.set.
            string folder = System.IO.Path.Combine(Child(_e.Parent).Path, "R", Attr("Name"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(System.IO.Path.Combine(folder, name + ".set"), "TASK " + name + "\r\nTYPE := " + type + "\r\n");
            return task;
        }
        ProgramInstance ProgramInstances.Create(string name, string type) { return Create(name, "Type", type); }
        VariableGroup VariableGroups.Create(string name) { return Create(name); }
        Variable Variables.Create(string name, string dataType, AdeVariableBlockType blockType, string comment)
        {
            // The variables of a POU or resource without a group go into its first group.
            if (_kind == "Variable" && _e.Name != "Group")
            {
                XElement group = _e.Element("Group") ?? new XElement("Group", new XAttribute("Name", "Default"));
                if (group.Parent == null)
                    _e.Add(group);
                return new Node(_project, group, "Variable").Create(name, "DataType", dataType, "BlockType", (int)blockType, "Comment", comment);
            }
            return Create(name, "DataType", dataType, "BlockType", (int)blockType, "Comment", comment);
        }

        // Objects
        public string Name { get { return Attr("Name"); } }
        public string FullName { get { return Attr("Path"); } }
        public string Path
        {
            get
            {
                if (_e.Name == "Library")
                    return Attr("Path");
                return _e.Attribute("Path") != null ? Attr("Path")
                    : System.IO.Path.Combine(_e.Name == "Resource" ? Child(_e.Parent).Path : _project.Folder, Name);
            }
        }
        public string ProcessorType { get { return Attr("ProcessorType"); } }
        public string Type { get { return Attr("Type"); } }
        public string DataType { get { return Attr("DataType"); } }
        public string Comment { get { return Attr("Comment"); } }
        public AdeVariableBlockType BlockType { get { return (AdeVariableBlockType)(int)_e.Attribute("BlockType"); } }
        public AdeObjectType PouType { get { return (AdeObjectType)(int)_e.Attribute("Type"); } }
        public AdePouLanguage PouLanguage { get { return (AdePouLanguage)(int)_e.Attribute("Language"); } }
        public string PlcType
        {
            get { return Attr("PlcType"); }
            set
            {
                // The file is written only when the value changes (a reader sets back what it read).
                if (Attr("PlcType") == (value ?? ""))
                    return;
                _e.SetAttributeValue("PlcType", value);
                _project.Save();
            }
        }
        public Variables Variables { get { return Kids("Variable"); } }
        public VariableGroups Groups { get { return Kids("Group"); } }
        public Resources Resources { get { return Kids("Resource"); } }
        public Tasks Tasks { get { return Kids("Task"); } }
        public ProgramInstances ProgramInstances { get { return Kids("ProgramInstance"); } }
        void Pou.Delete() { Delete(); }
        void Task.Delete() { Delete(); }
        void ProgramInstance.Delete() { Delete(); }
        void VariableGroup.Delete() { Delete(); }
        void Variable.Delete() { Delete(); }
        void Library.Remove() { Delete(); }
        void Pou.Convert(AdePouLanguage language)
        {
            _e.SetAttributeValue("Language", (int)language);
            _project.Save();
        }
    }

    /// <summary>
    /// The tool's command window: a window of class AdeCommandWindow, made through the Windows API,
    /// whose window procedure runs the command text that WM_COPYDATA brings.
    /// </summary>
    internal static class CommandWindow
    {
        private const int WM_COPYDATA = 0x004A;
        private delegate IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct WNDCLASS
        {
            public int style;
            public WndProc lpfnWndProc;
            public int cbClsExtra, cbWndExtra;
            public IntPtr hInstance, hIcon, hCursor, hbrBackground;
            public string lpszMenuName, lpszClassName;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll")] private static extern ushort RegisterClassA(ref WNDCLASS wc);
        [DllImport("user32.dll")]
        private static extern IntPtr CreateWindowExA(int exStyle, string className, string windowName, int style, int x, int y,
            int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);
        [DllImport("user32.dll")] private static extern IntPtr DefWindowProcA(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        private static WndProc _proc;
        private static ApplicationClass _app;

        internal static void Open(ApplicationClass app)
        {
            _app = app;
            _proc = Proc;
            WNDCLASS wc = new WNDCLASS { lpfnWndProc = _proc, lpszClassName = "AdeCommandWindow" };
            RegisterClassA(ref wc);
            CreateWindowExA(0, "AdeCommandWindow", "", 0, 0, 0, 0, 0, new IntPtr(-3), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        private static IntPtr Proc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg != WM_COPYDATA)
                return DefWindowProcA(hwnd, msg, wParam, lParam);
            COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
            return new IntPtr(_app.Command(Marshal.PtrToStringUni(cds.lpData, cds.cbData / 2).TrimEnd('\0')));
        }
    }
}
