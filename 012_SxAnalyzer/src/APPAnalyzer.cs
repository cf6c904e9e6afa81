/*
 * Turns the current application failure into a message and records it in the configuration state
 * shared through ConfigUtil. Analyze looks the message up first. It then marks the CPU heavy or
 * light with the current FailureCount, and for failure ID 0x161 it also compares two module lists
 * taken from ConfigUtil. The comparison marks every listed module as failed and then clears the
 * marks on entries that match, so only unmatched or differing modules keep the mark. FailureCount
 * is raised once at the end, so all marks from one call share a single number.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public class APPAnalyzer : IRasAnalyzer
    {
        private const int c_iModConfWords = 3; //256 * 3 word
        private SMTracer m_SMTracer;
        private RasFiles m_RasFiles;
        private MessageDB m_MDB;

        /// <summary>
        /// The constructor leaves this unset; CFU must be assigned before Analyze, which
        /// dereferences it on every call.
        /// </summary>
        private ConfigUtil m_ConfigUtil;
        public APPAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        /// <summary>
        /// Returns only whether the message lookup succeeded; the configuration marks are made even
        /// when it fails. Example: with FailureCount 4, the CPU mark and any module marks use 4,
        /// and the count is 5 on return.
        /// </summary>
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool bRet;

            lstFMSG = null;
            bRet = RasAnalyzerFactory.GetFMSG(m_SMTracer.CurrentAddr.FailureID,
                m_SMTracer.HeavyFailure,
                m_MDB, out lstFMSG, ref strMSG);

            if (m_SMTracer.HeavyFailure)
                m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount);
            else
                m_ConfigUtil.SetLightFailureOnCPU(m_ConfigUtil.FailureCount);

            if (m_SMTracer.CurrentAddr.FailureID == 0x161)
            {
                CompareModuleInfs(m_ConfigUtil.ModuleInfList);
            }
            m_ConfigUtil.FailureCount++;

            return bRet;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
        /// <summary>
        /// Reads index 1 as the defined modules and index 0 as the actual ones, and uses the
        /// current FailureCount for every mark it adds or removes.
        /// </summary>
        private void CompareModuleInfs(ModuleInfList[] lstModuleInf)
        {
            if (m_ConfigUtil.NoDefinedConfig || m_ConfigUtil.NoActualConfig)
                return;

            int iDefCount = lstModuleInf[1].Count;
            int iActCount = lstModuleInf[0].Count;
            int iMaxCount = Math.Max(iDefCount, iActCount);

            //SX0はCPUのみのコンフィグ情報なので、Exist SX includes SX0
            //SX0の場合はコンフィグまかなくて良い、SX1分だけを正規化できること（ある・なし、何がある）
            //ただし、IO系はもっと詳しく調べないといけないが。
            ModuleInf miCPU = null;
            // The defined CPU whose number equals CpuNoOnFocus is kept for the comparison below;
            // if several match, the last one wins. Every other definition that says the module
            // exists is marked failed and flagged absent until a match clears it.
            foreach (ModuleInf miDef in lstModuleInf[1])
            {
                if (miDef.Cpu && miDef.CpuNo == m_ConfigUtil.CpuNoOnFocus)
                    miCPU = miDef;
                else if (miDef.ExistenceDefinition == ModuleInf.Existence.Yes) //ActualはあるはずのないIODefault
                {
                    miDef.AddConfigFailure(m_ConfigUtil.FailureCount);       //Report Add
                    miDef.Exist = false;
                }
            }

            // Every actual module starts out marked failed and flagged present; the next loop
            // clears the marks of those that find a match.
            foreach (ModuleInf miAct in lstModuleInf[0])
            {
                miAct.AddConfigFailure(m_ConfigUtil.FailureCount);       //Report Add
                miAct.Exist = true;
            }

            // The focused CPU is judged by representation code alone: equal codes clear its mark,
            // different codes keep it, and with no defined CPU it stays marked.
            foreach (ModuleInf miAct in lstModuleInf[0])
            {
                if (miAct.Cpu && miAct.CpuNo == m_ConfigUtil.CpuNoOnFocus)
                {
                    if (miCPU != null)
                    {
                        if (miAct.RepresentCode != miCPU.RepresentCode)
                        {
                            miAct.AddConfigFailure(m_ConfigUtil.FailureCount);
                            miAct.Exist = true;
                        }
                        else
                        {
                            miAct.RemoveFailure(m_ConfigUtil.FailureCount);
                        }
                    }
                    continue;
                }
                ModuleInf miDef;
                // Other modules are matched through FindModule. An RMPIO_MASTER with no match
                // keeps its own mark but clears the marks of its slaves in both lists.
                if (FindModule(lstModuleInf, miAct, out miDef))
                {
                    // Only a definition that says the module exists clears the failure. Other
                    // matches keep their mark.
                    if (miDef.ExistenceDefinition == ModuleInf.Existence.Yes)//Act should be Null or Zero
                    {
                        miDef.RemoveFailure(m_ConfigUtil.FailureCount);
                        miAct.RemoveFailure(m_ConfigUtil.FailureCount);
                        continue;
                    }
                }
                else if (miAct.NodeKind == "RMPIO_MASTER")
                {
                    //調査のためにあるスレーブがエミュレートでもあったままにして置く
                    RemoveFailureOnRMPIO(lstModuleInf, miAct.SxNo);
                }
            }
        }
        /// <summary>
        /// In each list, only the first entry with the given SxNo is examined, and the list is left
        /// alone unless that entry is a remote I/O master with slaves. Otherwise the marks on the
        /// slave entries that follow are cleared, and the master keeps its own mark.
        /// </summary>
        private void RemoveFailureOnRMPIO(ModuleInfList[] lstModuleInf, int iSxNo)
        {
            ///Find RemtoeIOMaster has 実装S/Ws
            int n = 0;
            while (n <= 1)
            {
                bool bFound = false;
                int iCount = lstModuleInf[n].Count;
                int iMstPos = 0;

                for (int i = 0; i < iCount; i++)
                {
                    ModuleInf mi = lstModuleInf[n][i];
                    if (mi.SxNo != iSxNo)
                        continue;
                    if (!mi.RemoteIOMaster)
                        break;
                    if (!mi.HasSlaves)
                        break;
                    iMstPos = i;
                    bFound = true;
                    break;
                }

                if (bFound)
                {
                    // Starts after the master, and stops at the first entry that is not a slave.
                    for (int i = iMstPos + 1; i < iCount; i++)
                    {
                        ModuleInf mi = lstModuleInf[n][i];
                        if (IsRMPIO(mi) == false)
                            break;
                        mi.RemoveFailure(m_ConfigUtil.FailureCount);
                    }
                }

                n++;
            }
        }
        /// <summary>
        /// True for any node kind beginning with RMPIO except RMPIO_MASTER itself, e.g. RMPIO_AGGR.
        /// </summary>
        private bool IsRMPIO(ModuleInf mi)
        {
            if (mi.NodeKind.StartsWith("RMPIO"))
            {
                if (mi.NodeKind != "RMPIO_MASTER")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Type codes must always agree. For a DIRCTPIO or RMPIO_AGGR actual entry, a
        /// representation code of 0xff matches any defined code; otherwise the two codes must be
        /// equal.
        /// </summary>
        private bool IsSameModule(ModuleInf miDef, ModuleInf miActual)
        {
            if (miDef.TypeCode != miActual.TypeCode)
                return false;
            if (miActual.NodeKind == "DIRCTPIO" || miActual.NodeKind == "RMPIO_AGGR")
            {
                if (miActual.RepresentCode == 0xff)
                {
                    return true;
                }
            }

            if (miDef.RepresentCode != miActual.RepresentCode)
                return false;

            return true;
        }
        /// <summary>
        /// Scans only the defined list (index 1) and returns the first entry that fits; miFound
        /// stays null when none does.
        /// </summary>
        private bool FindModule(ModuleInfList[] lstModuleInf, ModuleInf miToFind, out ModuleInf miFound)
        {
            miFound = null;
            int iCount = lstModuleInf[1].Count;
            for (int i = 0; i < iCount; i++)
            {
                ModuleInf miDef = lstModuleInf[1][i];
                if (miDef.SxNo != miToFind.SxNo)
                    continue;
                if (IsSameModule(miDef, miToFind) == false)
                    continue;
                if (miDef.RemoteIO != miToFind.RemoteIO)
                    continue;
                // A MasterNo of -1 on the sought module skips the master number check against a
                // defined remote I/O master.
                if (miDef.RemoteIOMaster)
                {
                    if (miToFind.MasterNo != -1)
                    {
                        if (miDef.MasterNo != miToFind.MasterNo)
                            continue;
                    }
                }
                // Remote I/O entries must match on both master and slave numbers.
                if (miDef.RemoteIO)
                {
                    if (miDef.MasterNo != miToFind.MasterNo)
                        continue;
                    if (miDef.SlaveNo != miToFind.SlaveNo)
                        continue;
                }
                miFound = miDef;
                return true;
            }
            return false;
        }
    }

}
