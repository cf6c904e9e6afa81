/*
 * Mirrors the COM POU collection as a list of PouWrapper items, each holding one COM POU and a
 * VariablesWrapper for its variables. Variable and group operations arrive with a POU name, are
 * resolved by a linear name search and forwarded to that POU's VariablesWrapper. Create and Delete
 * act on the collection reached through the owning project and keep the list in step only after
 * the COM call succeeds. Convert changes a POU in place. Update discards all wrappers and rebuilds
 * them from the stored collection, and Dispose releases children before the collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ExpertIF
{
    public class PousWrapper : System.Collections.Generic.List<PouWrapper>, System.IDisposable
    {
        private readonly ProjectWrapper _ProjectWrapper;

        private ADELib.Pous _Pous;

        public PousWrapper()
        {
        }
        
        /// <summary>
        /// Only this overload sets _ProjectWrapper, without which Create, Delete and Convert return
        /// false; both set _Pous, which Update needs.
        /// </summary>
        public PousWrapper(ADELib.Pous pous, ProjectWrapper projectW)
            : this()
        {
            _ProjectWrapper = projectW;
            _Pous = pous;
            
            foreach (ADELib.Pou pou in pous)
            {
                var item = new PouWrapper(pou, projectW);
                Add(item);
            }
        }

        /// <summary>
        /// Items built here use the single-argument PouWrapper overload, which accepts a POU
        /// without variables.
        /// </summary>
        public PousWrapper(ADELib.Pous pous)
        {
            _Pous = pous;

            foreach (ADELib.Pou pou in _Pous)
            {
                var item = new PouWrapper(pou);
                Add(item);
            }
        }

        ~PousWrapper()
        {
            Dispose();
        }

        /// <summary>
        /// Wrappers are disposed and the list cleared before the COM collection is released, so a
        /// repeated call finds no items.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear(); // Clear out the collection

            if (_Pous != null)
            {
                ComObjects.Release(_Pous);
            }
        }

        /// <summary>
        /// Linear search that returns the first POU whose Name equals the argument exactly, or
        /// null. The forwarding methods at the end of the class use this result unchecked, so an
        /// unknown POU name throws NullReferenceException there.
        /// </summary>
        public PouWrapper this[string name]
        {
            get
            {
                foreach (var item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
               
                return null;
            }
        }

        /// <summary>
        /// Creates the POU through the project's Pous collection rather than _Pous and passes every
        /// argument through, with omitted optional ones as null.
        /// </summary>
        public bool Create(string name, PouWrapper.AdeObjectType type, PouWrapper.AdePouLanguage language, string returnType = null, string plcType = null, string processorType = null)
        {
            if (_ProjectWrapper == null)
            {
                return false;
            }
            try
            {
                ADELib.Pous pous = _ProjectWrapper._Project.Pous;
                ADELib.Pou pou = pous.Create(name, type, language, returnType, plcType, processorType);

                // When plcType is null or empty, a fixed default PLC type string is written to the
                // new POU, so it never stays without one.
                if (string.IsNullOrEmpty(plcType))
                {
                    pou.PlcType = "MICREXSX";
                }

                // The wrapper is appended only when no COMException occurred. Other exception
                // types propagate and add nothing.
                var item = new PouWrapper(pou, _ProjectWrapper);
                
                Add(item);
            }
            catch (COMException e)
            {
               return false;
            }
            return true;
        }

        public bool Delete(string name)
        {
            if (_ProjectWrapper == null)
            {
                return false;
            }
            try
            {
                ADELib.Pous pous = _ProjectWrapper._Project.Pous;
                // The COM POU is fetched by name before the wrapper. A COMException from this
                // lookup returns false.
                ADELib.Pou dstPou = pous.Item(name);
                // Only COMException is caught. If no wrapper has this name, item is null and the
                // next statement throws NullReferenceException.
                var item = this[name];

                // The COM object is deleted first. The wrapper is disposed and removed from the
                // list only when that deletion succeeds.
                if (!item.Delete(dstPou))
                {
                    return false;
                }

                item.Dispose();
                Remove(item);
            }
            catch (COMException e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the named POU in place to the FBD language and leaves the same wrapper in the
        /// list. The wrapper is looked up only to call its Convert method, which acts on srcPou.
        /// </summary>
        public bool Convert(string sourcePouName)
        {
            if (_ProjectWrapper == null)
            {
                return false;
            }
            try
            {
                ADELib.Pous pous = _ProjectWrapper._Project.Pous;
                ADELib.Pou srcPou = pous.Item(sourcePouName);
                var item = this[sourcePouName];

                if (!item.Convert(srcPou))
                {
                    return false;
                }
            }
            catch (COMException e)
            {
                return false;
            }
            return true;
        }

        internal PouWrapper GetPou(string pouName)
        {
            return this[pouName];
        }

        /// <summary>
        /// Rebuilds from _Pous, the collection given at construction, rather than from the
        /// project's Pous that Create uses. The rebuilt items use the single-argument constructor
        /// and hold no project. Wrappers read before the call are disposed and must not be used
        /// afterwards.
        /// </summary>
        internal void Update()
        {
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear();

            foreach (ADELib.Pou pou in _Pous)
            {
                var item = new PouWrapper(pou);
                Add(item);
            }
        }

        /// <summary>
        /// The PlcType setter writes straight through to the COM POU.
        /// </summary>
        internal void SetPlcType(string dstPouName, string plctype)
        {
            this[dstPouName].PlcType = plctype;
        }

        internal bool DeleteLocalVariable(string dstPouName, string variableName)
        {
            return this[dstPouName].DeleteLocalVariable(variableName);
        }

        internal bool DeleteVariableGroup(string dstPouName, string groupName)
        {
            return this[dstPouName].DeleteVariableGroup(groupName);
        }

        internal bool CreateVariableGroup(string dstPouName, string groupName)
        {
            return this[dstPouName].CreateVariableGroup(groupName);
        }

        internal bool CreateVariable(string dstPouName, string fbParameterName, string datatype, VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
        {
            return this[dstPouName].CreateVariable(fbParameterName, datatype, adeVariableBlockType, groupName, comment);
        }

        internal VariablesWrapper GetPouVariables(string pouName, string groupName)
        {
            return this[pouName].GetPouVariables(groupName);
        }

        internal bool CreateLocalVariable(string pouName, string fbParameterName, string dataType, VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
        {
            return this[pouName].CreateLocalVariable(fbParameterName, dataType, adeVariableBlockType, groupName, comment);
        }
    }

    /// <summary>
    /// Wraps one COM POU. Name, PouType and PlcType read or write the COM object on each access,
    /// while PouLanguage is a field copied once at construction.
    /// </summary>
    public class PouWrapper : System.IDisposable
    {
        #region Ade Variables

        #region AdeObjectType

        /// <summary>
        /// PouType casts the COM value straight into this enum, so these numbers must match the
        /// values the COM side returns.
        /// </summary>
        public enum AdeObjectType
        {
            adeOtProject = 1,
            adeOtLibraries = 2,
            adeOtPous = 5,
            adeOtFunctionBlock = 6,
            adeOtProgram = 7,
            adeOtConfiguration = 13,
            adeOtResource = 14,
            adeOtProgramInstance = 19,
            adeOtTask = 20,
            adeOtFunction = 24,
            adeOtHardware = 26,
            adeOtLibrary = 31,
            adeOtDataTypes = 41,
            adeOtFbInstance = 44,
            adeOtVariables = 252,
            adeOtApplication = 253,
            adeOtVariable = 254
        }

        #endregion

        #region AdePouLanguage

        /// <summary>
        /// Filled by casting the COM PouLanguage at construction, so these values must match the
        /// COM enumeration.
        /// </summary>
        public enum AdePouLanguage
        {
            adePlIl = 1,
            adePlSt = 2,
            adePlFbd = 3,
            adePlLd = 4,
            adePlSfc = 5,
            adePlMsfc = 6
        }

        #endregion

        #endregion

        private readonly ProjectWrapper MyProject;

        private ADELib.Pou _Pou;

        public string Name
        {
            get
            {
                return _Pou.Name;
            }
        }

        public AdeObjectType PouType
        {
            get
            {
                return (AdeObjectType)_Pou.PouType;
            }
        }

        public VariablesWrapper VariablesWrapper { get; set; }

        /// <summary>
        /// Set from the COM object only in the constructors. Assigning PouLanguage changes only
        /// this field, not the POU.
        /// </summary>
        private AdePouLanguage _PouLanguage;
        public AdePouLanguage PouLanguage
        {
            get { return _PouLanguage; }
            set { _PouLanguage = value; }
        }

        public string PlcType
        {
            get { return _Pou.PlcType; }
            set { _Pou.PlcType = value; }
        }
        #region Initializers
        public PouWrapper()
        {
        }

        public PouWrapper(ADELib.Pou pou, ProjectWrapper projectW)
        {
            MyProject = projectW;
            _Pou = pou;

            // Unlike the single-argument overload, this one does not check Variables for null.
            VariablesWrapper = new VariablesWrapper(_Pou.Variables);
            PouLanguage = (AdePouLanguage)pou.PouLanguage;
            // PlcType's setter writes to _Pou, so this statement reads the COM value and writes
            // the same value back.
            PlcType = pou.PlcType;
        }

        public PouWrapper(ADELib.Pou pou)
        {
            _Pou = pou;
            // VariablesWrapper stays null for a POU without variables, and the variable methods
            // below then throw NullReferenceException.
            if (_Pou.Variables != null)
            {
                VariablesWrapper = new VariablesWrapper(_Pou.Variables);
            }
            PouLanguage = (AdePouLanguage)_Pou.PouLanguage;
        }
        #endregion
        ~PouWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            if (VariablesWrapper != null)
            {
                VariablesWrapper.Dispose();
            }

            if (_Pou != null)
            {
                ComObjects.Release(_Pou);
            }
        }

        /// <summary>
        /// Deletes the POU passed in, not _Pou. A COMException becomes false.
        /// </summary>
        public bool Delete(ADELib.Pou pou)
        {
            try
            {
                pou.Delete();
            }
            catch (COMException e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the given POU to FBD, the only target language used here. A COMException
        /// becomes false.
        /// </summary>
        public bool Convert(ADELib.Pou pou)
        {
            try
            {
                pou.Convert(ADELib.AdePouLanguage.adePlFbd);
            }
            catch (COMException e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only for function blocks. Programs and functions give false.
        /// </summary>
        public bool IsFB
        {
            get
            {
                return PouType == PouWrapper.AdeObjectType.adeOtFunctionBlock;
            }
        }

        public bool DeleteLocalVariable(string variableName)
        {
            return VariablesWrapper.DeleteLocalVariable(variableName);
        }

        public bool DeleteVariableGroup(string groupName)
        {
            return VariablesWrapper.DeleteVariableGroup(groupName);
        }

        public bool CreateVariableGroup(string groupName)
        {
            return VariablesWrapper.CreateVariableGroup(groupName);
        }

        public bool CreateVariable(string fbParameterName, string datatype, VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
        {
            return VariablesWrapper.CreateVariable(fbParameterName, datatype, adeVariableBlockType, groupName, comment);
        }

        internal VariablesWrapper GetPouVariables(string groupName)
        {
            return VariablesWrapper.GetPouVariables(groupName);
        }

        /// <summary>
        /// Makes the same VariablesWrapper.CreateVariable call as CreateVariable.
        /// </summary>
        internal bool CreateLocalVariable(string fbParameterName, string dataType, VariableWrapper.AdeVariableBlockType adeVariableBlockType, string groupName, string comment)
        {
            return VariablesWrapper.CreateVariable(fbParameterName, dataType, adeVariableBlockType, groupName, comment);
        }
    }
}
