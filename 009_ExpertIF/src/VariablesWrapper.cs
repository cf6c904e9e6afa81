/*
 * Wraps a COM variable collection as a list of VariableWrapper objects, one per variable, and lets
 * callers create, delete and look up variable groups by name. VariablesWrapper fills itself from
 * the COM collection when constructed, and finds groups by a linear name search over its Groups
 * collection. Group lookups return new wrappers around that group's own variables. Each wrapper
 * holds one COM object, and disposing a list wrapper disposes its items before passing its own
 * object to ComObjects.Release.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ExpertIF
{
    /// <summary>
    /// The variables of a resource (global) or of a POU (local), kept in named variable groups.
    /// </summary>
    public class VariablesWrapper : List<VariableWrapper>, IDisposable
    {
        /// <summary>
        /// COM collection that this list mirrors; every group operation goes through it.
        /// </summary>
        private readonly ADELib.Variables _Variables;

        public VariablesWrapper(ADELib.Variables variables)
        {
            _Variables = variables;
            // Fills the list at once so it reflects the COM collection as soon as construction
            // ends.
            Update();
        }

        public VariablesWrapper(ADELib.Variables variables, ProjectWrapper projectW)
            : this(variables)
        {
        }

        ~VariablesWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Suppresses the finalizer first so the collector does not run Dispose a second time
            // after an explicit call.
            GC.SuppressFinalize(this);
            // Items are disposed before Clear, while the list still references them.
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear();
            if (_Variables != null)
            {
                ComObjects.Release(_Variables);
            }
        }

        private void Update()
        {
            // Clearing first makes repeated calls rebuild the list instead of appending
            // duplicates.
            Clear();
            foreach (ADELib.Variable variable in _Variables)
            {
                Add(new VariableWrapper(variable));
            }
        }

        /// <summary>
        /// Exact, case-sensitive string comparison that returns the first match, or null when no
        /// group has that name; callers treat null as "group missing".
        /// </summary>
        private ADELib.VariableGroup FindGroup(string groupName)
        {
            foreach (ADELib.VariableGroup group in _Variables.Groups)
            {
                if (group.Name == groupName)
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>Creates the variable in the group, creating the group first if it is new.</summary>
        public bool CreateVariable(string name, string dataType, VariableWrapper.AdeVariableBlockType blockType, string groupName, string comment)
        {
            try
            {
                // Reuses an existing group of that name and creates one only when FindGroup
                // returns null. For example, with no group "G1", a call for variable "x" in "G1"
                // creates "G1" first and then "x" inside it.
                ADELib.VariableGroup group = FindGroup(groupName) ?? _Variables.Groups.Create(groupName);
                // Appends the new variable without re-reading the COM collection; the block type
                // is cast by its numeric value.
                Add(new VariableWrapper(group.Variables.Create(name, dataType, (ADELib.AdeVariableBlockType)blockType, comment)));
            }
            catch (COMException)
            {
                // Any COM failure turns into false, and the variable is not added to the list,
                // though a group created just before may remain.
                return false;
            }
            return true;
        }

        public bool CreateVariableGroup(string groupName)
        {
            try
            {
                // Does not check for an existing name, so a duplicate shows up only as false, if
                // the library throws COMException.
                _Variables.Groups.Create(groupName);
            }
            catch (COMException)
            {
                return false;
            }
            return true;
        }

        /// <summary>Deletes the group with its variables; a group that does not exist is no error.</summary>
        public bool DeleteVariableGroup(string groupName)
        {
            ADELib.VariableGroup group = FindGroup(groupName);
            if (group == null)
            {
                // A missing group counts as success, so deleting the same group twice returns true
                // both times.
                return true;
            }
            try
            {
                group.Delete();
            }
            catch (COMException)
            {
                return false;
            }
            // Rebuilds the list from the COM collection because the deleted group's variables went
            // with it.
            Update();
            return true;
        }

        public bool DeleteLocalVariable(string variableName)
        {
            VariableWrapper variable = Find(v => v.Name == variableName);
            if (variable == null)
            {
                return true;
            }
            if (!variable.Delete())
            {
                return false;
            }
            // Removes the variable from the list only after the COM delete succeeded, so a failure
            // leaves the list unchanged.
            Remove(variable);
            return true;
        }

        public VariableGroupWrapper GetGlobalVariableGroup(string groupName)
        {
            ADELib.VariableGroup group = FindGroup(groupName);
            // Each call builds a fresh wrapper, and disposing it is left to the caller.
            return group == null ? null : new VariableGroupWrapper(group);
        }

        public VariableGroupsWrapper GetVariableGroups()
        {
            return new VariableGroupsWrapper(_Variables.Groups);
        }

        public VariablesWrapper GetPouVariables(string groupName)
        {
            ADELib.VariableGroup group = FindGroup(groupName);
            return group == null ? null : new VariablesWrapper(group.Variables);
        }

        internal string ToDump()
        {
            StringBuilder sb = new StringBuilder();
            // Writes a header line, then one "Name : DataType" line per variable, for example
            // "Speed : INT".
            sb.AppendLine("Variables");
            foreach (VariableWrapper variable in this)
            {
                sb.AppendLine(variable.Name + " : " + variable.DataType);
            }
            return sb.ToString();
        }
    }

    public class VariableWrapper : IDisposable
    {
        /// <summary>The tool's variable block types.</summary>
        public enum AdeVariableBlockType
        {
            /// <summary>
            /// These numbers are cast to and from ADELib.AdeVariableBlockType by value, so each
            /// must equal the library's value.
            /// </summary>
            adeVarBlockVar = 1,
            adeVarBlockVarInput = 2,
            adeVarBlockVarOutput = 3,
            adeVarBlockVarInOut = 4,
            adeVarBlockVarExternal = 5,
            adeVarBlockVarGlobal = 6,
            adeVarBlockVarAccess = 7,
            adeVarBlockVarAuto = 8,
            adeVarBlockVarAlias = 9,
            adeVarBlockVarExternalPg = 10,
            adeVarBlockVarGlobalPg = 11,
            adeVarBlockVarExternalFb = 12,
            adeVarBlockVarGlobalFb = 13
        }

        private readonly ADELib.Variable _Variable;

        public VariableWrapper(ADELib.Variable variable)
        {
            _Variable = variable;
        }

        ~VariableWrapper()
        {
            Dispose();
        }

        public string Name { get { return _Variable.Name; } }
        public string DataType { get { return _Variable.DataType; } }
        /// <summary>
        /// A library value outside 1 to 13 still converts, but it matches no named member.
        /// </summary>
        public AdeVariableBlockType BlockType { get { return (AdeVariableBlockType)_Variable.BlockType; } }
        public string Comment { get { return _Variable.Comment; } }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            if (_Variable != null)
            {
                ComObjects.Release(_Variable);
            }
        }

        internal bool Delete()
        {
            try
            {
                _Variable.Delete();
            }
            catch (COMException)
            {
                // A COM failure is reported as false, so DeleteLocalVariable keeps the variable in
                // its list.
                return false;
            }
            return true;
        }
    }

    public class VariableGroupWrapper : IDisposable
    {
        private readonly ADELib.VariableGroup _Group;

        public VariableGroupWrapper(ADELib.VariableGroup group)
        {
            _Group = group;
            // Reads all of the group's variables during construction.
            VariablesWrapper = new VariablesWrapper(group.Variables);
        }

        ~VariableGroupWrapper()
        {
            Dispose();
        }

        public string Name { get { return _Group.Name; } }
        public VariablesWrapper VariablesWrapper { get; private set; }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // Disposes the nested variables before the group object is released.
            VariablesWrapper.Dispose();
            ComObjects.Release(_Group);
        }
    }

    public class VariableGroupsWrapper : List<VariableGroupWrapper>, IDisposable
    {
        public VariableGroupsWrapper(ADELib.VariableGroups groups)
        {
            // Each group wrapper reads its variables at once, so construction walks every variable
            // of every group.
            foreach (ADELib.VariableGroup group in groups)
            {
                Add(new VariableGroupWrapper(group));
            }
        }

        public void Dispose()
        {
            // Disposes each group wrapper and empties the list; this class holds no COM object of
            // its own to release.
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear();
        }
    }
}
