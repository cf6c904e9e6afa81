using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TasksetInfo
{
    public enum TASK_SET_RESULT
    {
        SUCCESS = 0,
        /// <summary>The resource has no task of the kind asked for.</summary>
        ERROR_NO_ITEM = 1,
        /// <summary>The resource folder does not exist.</summary>
        ERROR_NO_FOLDER = 2,
    }

    /// <summary>The priorities of fixed-cycle tasks, from the highest.</summary>
    public enum TaskPriority : byte
    {
        Priority0 = 0,
        Priority1 = 1,
        Priority2 = 2,
        Priority3 = 3,
    }

    /// <summary>One task definition file of a resource (R\&lt;resource&gt;\&lt;task&gt;.SET).</summary>
    public class TasksetFile
    {
        public string TaskName = string.Empty;
        public string TaskType = string.Empty;
        public byte TaskPriority;
        public string TaskInterval = string.Empty;
    }

    public class TasksetFileList
    {
        public TASK_SET_RESULT TasksetResult;
        public List<TasksetFile> TasksetFiles = new List<TasksetFile>();
    }

    /// <summary>
    /// Reads a resource's task definitions, the files that CONFIGTOOL's CreadSysData reads too:
    /// "TYPE := ..." (DEFAULT, FIXED_CYCLE, EVENT, with an ES prefix on some controllers),
    /// "PRIORITY := n" and "INTERVAL := ..." lines, the task named after its file.
    /// </summary>
    public class TasksetInfoAccessor
    {
        public enum TaskTypeSelect
        {
            ALL,
            /// <summary>Fixed-cycle tasks only.</summary>
            CYCLIC,
        }

        private const string TYPE_KEY = "TYPE := ";
        private const string PRIORITY_KEY = "PRIORITY := ";
        private const string INTERVAL_KEY = "INTERVAL := ";
        private const string CYCLIC_TYPE = "FIXED_CYCLE";

        public TasksetFileList getTasksetFileList(string resourceDir, TaskTypeSelect select)
        {
            TasksetFileList list = new TasksetFileList();
            if (!Directory.Exists(resourceDir))
            {
                list.TasksetResult = TASK_SET_RESULT.ERROR_NO_FOLDER;
                return list;
            }
            // The extension is matched without regard to case, as Windows matches it.
            foreach (string path in Directory.GetFiles(resourceDir).Where(f => f.EndsWith(".set", StringComparison.OrdinalIgnoreCase)))
            {
                TasksetFile file = new TasksetFile { TaskName = Path.GetFileNameWithoutExtension(path) };
                foreach (string line in File.ReadAllLines(path, Encoding.Default))
                {
                    string text = line.Trim();
                    string upper = text.ToUpper();
                    if (upper.StartsWith(TYPE_KEY))
                    {
                        file.TaskType = text.Substring(TYPE_KEY.Length).Trim();
                    }
                    else if (upper.StartsWith(PRIORITY_KEY))
                    {
                        byte.TryParse(text.Substring(PRIORITY_KEY.Length).Trim(), out file.TaskPriority);
                    }
                    else if (upper.StartsWith(INTERVAL_KEY))
                    {
                        file.TaskInterval = text.Substring(INTERVAL_KEY.Length).Trim();
                    }
                }
                if (select == TaskTypeSelect.ALL || file.TaskType.ToUpper().Contains(CYCLIC_TYPE))
                {
                    list.TasksetFiles.Add(file);
                }
            }
            list.TasksetResult = list.TasksetFiles.Count > 0 ? TASK_SET_RESULT.SUCCESS : TASK_SET_RESULT.ERROR_NO_ITEM;
            return list;
        }
    }
}
