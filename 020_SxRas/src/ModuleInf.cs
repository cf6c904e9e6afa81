/*
 * Holds what is known about one module: its number, type, hardware and software versions, name,
 * display text, icon and kind, its master and slave numbers, and its existence definition. It also
 * keeps a list of failure records keyed by failure-list index, and these drive the heavy and light
 * failure flags. AddFailure sets one of the two flags, and RemoveFailure recomputes them from the
 * records that remain. AddConfigFailure records an entry without touching either flag.
 * ModuleInfList is a plain list of these objects.
 */
using System;
using System.Collections.Generic;

namespace SxRas
{
    /// <summary>
    /// Within this class the name ModuleType refers to the property below, not the base type, so
    /// the base type's nested CpuType has to be written as SxRas.ModuleType.CpuType.
    /// </summary>
    public class ModuleInf : ModuleType
    {
        // The diagnosis code names these values otherwise: Exist and NOT_EXIST (a module defined as
        // present) are Yes; NoExist (defined as absent, or known from the status data only) is No;
        // NoIssue (defined, with no status record) and Dormant (drawn as not installed) are Ignore.
        public enum Existence
        {
            No = 0,
            Yes,
            Ignore
        }
        bool m_bExist;
        bool m_bHeavyFailure;
        bool m_bLightFailure;
        bool m_bRemoteIO;
        bool m_bAggregate;
        bool m_bHasSlaves;
        string m_strModuleName;
        string m_strDescription;
        string m_strIcon;
        string m_strNodeKind;
        Existence m_enExist;
        int m_iHwVersion;
        int m_iSwVersion;
        int m_iSxNo;
        int m_iMasterNo;
        int m_iSlaveNo;
        int m_iSlaveModules;
        ModuleStatus m_ModuleStat;
        /// <summary>
        /// Failure records in insertion order, each with its index and its heavy, config and focus
        /// settings; duplicate indices are not rejected.
        /// </summary>
        List<ModuleFailureStatus> m_lstFailureListIndexes;


        /// <summary>
        /// Builds a fully described module with an empty failure list and a ModuleStatus created
        /// from a fixed initial value.
        /// </summary>
        public ModuleInf(int iSxNo, UInt16 usModType, UInt16 usHwVer, UInt16 usSwVer, string strModName)
            : base(usModType)
        {
            m_iSxNo = iSxNo;
            m_iHwVersion = usHwVer;
            m_iSwVersion = usSwVer;
            m_strModuleName = strModName;
            m_lstFailureListIndexes = new List<ModuleFailureStatus>();
            m_ModuleStat = new ModuleStatus(0x8000);
        }
        /// <summary>
        /// Sets only the number and type and creates the failure list; ModuleStatus stays null and
        /// the strings stay null until they are assigned through the properties.
        /// </summary>
        public ModuleInf(int iSxNo, UInt16 usModType ) 
            : base(usModType)
        {
            m_iSxNo = iSxNo;
            m_lstFailureListIndexes = new List<ModuleFailureStatus>();
        }

        /// <summary>
        /// Write-only; it overwrites the base class field m_usValue after construction.
        /// </summary>
        public UInt16 ModuleType
        {
            set
            {
                m_usValue = value;
            }
        }

        public int HwVersion
        {
            get
            {
                return m_iHwVersion;
            }
            set
            {
                m_iHwVersion = value;
            }
        }
        public int SwVersion
        {
            get
            {
                return m_iSwVersion;
            }
            set
            {
                m_iSwVersion = value;
            }
        }
        public string NodeText
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }
        public string NodeIcon
        {
            get
            {
                return m_strIcon;
            }
            set
            {
                m_strIcon = value;
            }
        }
        public string NodeKind
        {
            get
            {
                return m_strNodeKind;
            }
            set
            {
                m_strNodeKind = value;
            }
        }
        public int SxNo
        {
            get
            {
                return m_iSxNo;
            }
            set
            {
                m_iSxNo = value;
            }
        }
        /// <summary>
        /// For an SPB CPU this is SxNo itself; otherwise it is mirrored as 254 minus SxNo. For
        /// example, SxNo 4 reads as CpuNo 250, and setting CpuNo 250 stores 4 again, because the
        /// mapping is its own inverse.
        /// </summary>
        public int CpuNo
        {
            get
            {
                return ((CPUType == SxRas.ModuleType.CpuType.SPB)? m_iSxNo : 254 - m_iSxNo);
            }
            set
            {
                m_iSxNo = ((CPUType == SxRas.ModuleType.CpuType.SPB) ? value : 254 - value);
            }
        }
        public int MasterNo
        {
            get
            {
                return m_iMasterNo;
            }
            set
            {
                m_iMasterNo = value;
            }
        }
        public int SlaveNo
        {
            get
            {
                return m_iSlaveNo;
            }
            set
            {
                m_iSlaveNo = value;
            }
        }
        public int SlaveModules
        {
            get
            {
                return m_iSlaveModules;
            }
            set
            {
                m_iSlaveModules = value;
            }
        }
        public bool RemoteIO
        {
            get
            {
                return m_bRemoteIO;
            }
            set
            {
                m_bRemoteIO = value;
            }
        }
        public bool Aggregate
        {
            get
            {
                return m_bAggregate;
            }
            set
            {
                m_bAggregate = value;
            }
        }
        public bool HasSlaves
        {
            get
            {
                return m_bHasSlaves;
            }
            set
            {
                m_bHasSlaves = value;
            }
        }
        public bool Exist
        {
            get
            {
                return m_bExist;
            }
            set
            {
                m_bExist = value;
            }
        }
        public bool HeavyFailure
        {
            get
            {
                return m_bHeavyFailure;
            }
            set
            {
                m_bHeavyFailure = value;
            }
        }
        public bool LightFailure
        {
            get
            {
                return m_bLightFailure;
            }
            set
            {
                m_bLightFailure = value;
            }
        }
        public Existence ExistenceDefinition
        {
            get 
            {
                return m_enExist; 
            }
            set 
            {
                m_enExist = value; 
            }

        }
        public ModuleStatus ModuleStatus
        {
            get
            {
                return m_ModuleStat;
            }
            set
            {
                m_ModuleStat = value;
            }
        }
        /// <summary>
        /// Appends a record, then raises the heavy flag if bHeavy is set, or the light flag if not;
        /// this method only sets flags, and only RemoveFailure lowers them.
        /// </summary>
        public void AddFailure(int iFailureListIndex, bool bHeavy, bool bConfigErr, bool bFocus)
        {
            ModuleFailureStatus FailureStat = new ModuleFailureStatus(iFailureListIndex, bHeavy, bConfigErr, bFocus);
            m_lstFailureListIndexes.Add(FailureStat);
            if (bHeavy)
            {
                m_bHeavyFailure = true;
            }
            else
            {
                m_bLightFailure = true;
            }
        }
        public void AddConfigFailure(int iFailureListIndex)
        {
            // Configuration failures go into the same list, so GetFailure and RemoveFailure find
            // them, but the heavy and light flags are left unchanged.
            ModuleFailureStatus FailureStat = new ModuleFailureStatus(iFailureListIndex, false, true, false); //configError時はHeavy、Focusはfalse固定
            m_lstFailureListIndexes.Add(FailureStat);
        }
        /// <summary>
        /// Matches records by FailureListIndex and removes each match found during the scan.
        /// </summary>
        public void RemoveFailure(int iFailureListIndex)
        {
            for (int i = 0; i < m_lstFailureListIndexes.Count; ++ i)
            {
                if (m_lstFailureListIndexes[i].FailureListIndex == iFailureListIndex)
                {
                    ModuleFailureStatus FailureStat = m_lstFailureListIndexes[i];
                    m_lstFailureListIndexes.RemoveAt(i);
                    // Only the flag of the kind the removed record carried is recomputed, from the
                    // records still in the list, so removing a light record leaves the heavy flag
                    // as it was.
                    if (FailureStat.HeavyFailure)
                    {
                        m_bHeavyFailure = m_lstFailureListIndexes.Exists(f => f.HeavyFailure);
                    }
                    if (FailureStat.LightFailure)
                    {
                        m_bLightFailure = m_lstFailureListIndexes.Exists(f => f.LightFailure);
                    }
                    // An empty list clears both flags, including any flag that was set directly
                    // through the HeavyFailure or LightFailure setters.
                    if (m_lstFailureListIndexes.Count == 0)
                    {
                        m_bHeavyFailure = m_bLightFailure = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first record with the given index in insertion order, or null when there is
        /// none.
        /// </summary>
        public ModuleFailureStatus GetFailure(int iFailureListIndex)
        {
            foreach (ModuleFailureStatus FailureStat in m_lstFailureListIndexes)
            {
                if (FailureStat.FailureListIndex == iFailureListIndex)
                {
                    return FailureStat;
                }
            }
            return null;
        }
        
    }

    /// <summary>
    /// Adds no members to List&lt;ModuleInf&gt;; it only gives the collection its own type name.
    /// </summary>
    public class ModuleInfList : List<ModuleInf>
    {
        public ModuleInfList()
        {
        }

    }
}
