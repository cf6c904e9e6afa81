/*
 * Reads the module status table and the module type table for the traced history entry and reports
 * failed modules. When the trace is heavy, the first heavily failed module of a qualifying kind is
 * reported alone and Analyze returns at once; if none qualifies, the normal scan follows. The
 * normal scan checks every existing, non-normal module. Light failures produce light or heavy
 * messages by module kind, and remote I/O masters are expanded into per-remote power messages read
 * from SM words. Every mark uses the current FailureCount, and each message found raises it.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public class MODAnalyzer : IRasAnalyzer
    {
        /// <summary>
        /// Entries scanned per table: 256 normally, only the first nine when the CPU type is SPB.
        /// </summary>
        private const int c_iDataCount_SPH = 0x100; //256
        private const int c_iDataCount_SPB = 9 ;
        /// <summary>
        /// Remote master status begins at SM word 128, and each master takes 16 words: eight status
        /// words followed by eight error words. Example: master index 2 starts at 160, with status
        /// at 160..167 and errors at 168..175.
        /// </summary>
        private const int c_iRemoteMastersOffset = 0x80;  //128
        private const int c_iRemoteMasters = 8;
        private const int c_iRemoteIOWordsPerMaster = 8;
        private SMTracer m_SMTracer ;
        private RasFiles m_RasFiles ;
        private MessageDB m_MDB ;
        /// <summary>
        /// Must be assigned through CFU before Analyze, which uses it throughout.
        /// </summary>
        private ConfigUtil m_ConfigUtil;
        public MODAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        /// <summary>
        /// lstFMSG is created empty up front. A failed file read therefore returns false with an
        /// empty list, while a scan that finds nothing returns false with null.
        /// </summary>
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool b = false;
            lstFMSG = new List<FailureMessage>();

            int nIndexHist = m_SMTracer.History;
            UInt16[] usSourceMod = null;
            b = m_RasFiles.ReadRASFile(RasConsts.I44_SOURCE_MOD, nIndexHist, out usSourceMod, ref strMSG);
            if (!b)
                return false;
            UInt16[] usDupModType = null;
            b = m_RasFiles.ReadRASFile(RasConsts.I45_DUP_MOD_TYPE, nIndexHist, out usDupModType, ref strMSG);
            if (!b)
                return false;

            //SPBの場合、0-8だけチェック
            int iDataCount = c_iDataCount_SPH;
            if (m_ConfigUtil.CpuModuleType.CPUType == ModuleType.CpuType.SPB)
                iDataCount = c_iDataCount_SPB;

            // Bit 5 of the trace address decides which kinds qualify below. When it is set, I/O
            // modules and remote I/O masters qualify, plus SPB CPUs in the heavy scan; when it is
            // clear, common modules qualify.
            bool isCommonErr = (m_SMTracer.CurrentAddr.Bit == 5);
            bool bRxTx = false;
            //Heavy エラーNoを探す
            int iFID = 0;
            // Only the first heavily failed module that qualifies is marked and reported, and
            // Analyze returns immediately with that result.
            if (m_SMTracer.HeavyFailure)
            {
                for (int i = 0; i < iDataCount; i++)
                {
                    ModuleStatus ms = new ModuleStatus(usSourceMod[i]);
                    if (!ms.HeavyFailure)
                        continue;

                    ModuleType mt = new ModuleType(usDupModType[i]);
                    bool bCPU = mt.Cpu && mt.CPUType == ModuleType.CpuType.SPB;
                    // && binds tighter than ||, so this reads (I/O, master or SPB CPU, and bit 5
                    // set) or (common module and bit 5 clear).
                    bRxTx = (mt.IOModule || mt.RemoteIOMaster || bCPU) && isCommonErr
                         || mt.CommonModule && !isCommonErr;
                    if (bRxTx)
                    {
                        m_ConfigUtil.SetHeavyFailure(i, m_ConfigUtil.FailureCount);
                        iFID = GetDirectModHFID();
                        b = RegisterMessage(iFID, i, lstFMSG, ref strMSG);
                        return b;
                    }
                }
            }

            //Non_Heavy 情報を収集
            for (int i = 0; i < iDataCount; i++)
            {
                ModuleStatus ms = new ModuleStatus(usSourceMod[i]);
                if (!ms.Exists)
                    continue;
                if (ms.Normal)
                    continue;

                ModuleType mt = new ModuleType(usDupModType[i]);
                if (ms.LightFailure)
                {
                    if (isCommonErr)
                    {
                        if (mt.RemoteIOMaster && ms.RemoteFailure)
                        {
                            // The master is marked light before any detail is gathered, so it
                            // stays marked even when the per-remote steps below are skipped.
                            m_ConfigUtil.SetLightFailure(i, m_ConfigUtil.FailureCount, false);

                            // Per-remote details are read only when History is not above 0,
                            // configuration is available and the master index is known.
                            if (m_SMTracer.History > 0)
                                continue;

                            //Heavy On IO Here *** Take care the two below line codes.
                            if (m_ConfigUtil.NoConfigAvailable)
                                continue;

                            int iIoMasterIndex = m_ConfigUtil.GetIoMasterNo(i);
                            if (iIoMasterIndex == -1)
                                continue;

                            int iRemoteMstStatusOffset = c_iRemoteMastersOffset + 16 * iIoMasterIndex;

                            // Only error words with some bit set are examined. For each set error
                            // bit, the matching status bit chooses a power-on message with a light
                            // mark or a power-off message with a heavy mark on that remote.
                            for (int iMst = 0; iMst < c_iRemoteIOWordsPerMaster; iMst++)
                            {
                                BitField bfRemoteMstSts = m_SMTracer.GetSMValue(iRemoteMstStatusOffset + iMst);
                                BitField bfRemoteMstErrSts = m_SMTracer.GetSMValue(iRemoteMstStatusOffset + iMst + c_iRemoteIOWordsPerMaster);
                                if (bfRemoteMstErrSts.Value == 0)
                                    continue;

                                for (int iRIOMst = 0; iRIOMst < RasConsts.BIT_COUNT_WORD; iRIOMst++)
                                {
                                    if (!bfRemoteMstErrSts.TstBit(iRIOMst))
                                        continue;

                                    // Counts bits across the master's eight words, e.g. word 1 bit
                                    // 3 gives BIT_COUNT_WORD + 3.
                                    int iRemoteIODataNo = RasConsts.BIT_COUNT_WORD * iMst + iRIOMst;

                                    if (bfRemoteMstSts.TstBit(iRIOMst))
                                    {
                                        iFID = RasConsts.I2048_MDL_PWR_ON;
                                        m_ConfigUtil.SetLightFailure(i, iRemoteIODataNo, m_ConfigUtil.FailureCount);
                                    }
                                    else
                                    {
                                        iFID = RasConsts.I2176_MDL_PWR_OFF;
                                        m_ConfigUtil.SetHeavyFailure(i, iRemoteIODataNo, m_ConfigUtil.FailureCount);
                                    }

                                    string[] strParam = { m_ConfigUtil.GetPortNoText(i), m_ConfigUtil.GetMdlTypeText(i), m_ConfigUtil.GetRemoteNoText(i, iRemoteIODataNo) };
                                    b = RegisterMessage(iFID, strParam, lstFMSG, ref strMSG);
                                    // A message missing from the database stops the whole scan
                                    // with false.
                                    if (!b) return false;
                                }
                            }
                        }
                        else if (mt.IOModule || mt.RemoteIOMaster)
                        {
                            // A light failure on an I/O module or master still gets the heavy
                            // message and mark when the trace itself is heavy.
                            if (!m_SMTracer.HeavyFailure)
                            {
                                iFID = RasConsts.I832;
                                m_ConfigUtil.SetLightFailure(i, m_ConfigUtil.FailureCount);
                            }
                            else
                            {
                                iFID = GetDirectModHFID();
                                m_ConfigUtil.SetHeavyFailure(i, m_ConfigUtil.FailureCount);
                            }
                            b = RegisterMessage(iFID, i, lstFMSG, ref strMSG);
                            if (!b) return false;
                        }
                    }
                    else
                    {
                        if (mt.CommonModule)
                        {
                            if (!m_SMTracer.HeavyFailure)
                            {
                                iFID = RasConsts.I833;
                                m_ConfigUtil.SetLightFailure(i, m_ConfigUtil.FailureCount);
                            }
                            else
                            {
                                iFID = GetDirectModHFID();
                                m_ConfigUtil.SetHeavyFailure(i, m_ConfigUtil.FailureCount);
                            }
                            b = RegisterMessage(iFID, i, lstFMSG, ref strMSG);
                            if (!b) return false;
                        }
                    }
                }
                else
                {
                    // Non-normal modules without a light failure use the same kind rule as the
                    // heavy scan, without the SPB CPU case, and are always reported heavy.
                    bRxTx = (mt.IOModule || mt.RemoteIOMaster) && isCommonErr
                         || mt.CommonModule && !isCommonErr;
                    if (bRxTx)
                    {
                        m_ConfigUtil.SetHeavyFailure(i, m_ConfigUtil.FailureCount);
                        iFID = GetDirectModHFID();
                        b = RegisterMessage(iFID, i, lstFMSG, ref strMSG);
                        if (!b) return false;
                    }
                }
            }
            // strMSG is cleared even when nothing was found; an empty result becomes null and
            // false.
            strMSG = null;
            if (lstFMSG.Count == 0)
            {
                lstFMSG = null;
                return false;
            }
            return true;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
        /// <summary>
        /// I1089 is chosen only when the CPU has no heavy failure but does have a light one and I/O
        /// is degenerated; every other case gives I1088.
        /// </summary>
        private int GetDirectModHFID()
        {
            int iFID = RasConsts.I1088;
            if (!m_SMTracer.CpuHeavyFailure)
            {
                if (m_SMTracer.CpuLightFailure && m_SMTracer.IoDegenerated)
                {
                    iFID = RasConsts.I1089;
                }
            }
            return iFID;
        }

        /// <summary>
        /// Sets strMSG to the not-found text first, e.g. FID 832 gives
        /// "??ERR_NO_MESSAGE_DEF,0x0340". Only a found message clears it, is added to the list and
        /// raises FailureCount. iSxNo receives the module index and supplies the port text.
        /// </summary>
        private bool RegisterMessage(int iFID, int iSxNo, List<FailureMessage> lstFMSG, ref String strMSG)
        {
            string[] s = { m_ConfigUtil.GetPortNoText(iSxNo) };
            bool bRet = false;
            strMSG = "??ERR_NO_MESSAGE_DEF,0x" + iFID.ToString("X4");

            FailureMessage fmsg = null;
            m_MDB.GetMessage(iFID, m_SMTracer.HeavyFailure, out fmsg, s);
            if (fmsg != null)
            {
                lstFMSG.Add(fmsg);

                bRet = true;
                strMSG = null;
                m_ConfigUtil.FailureCount++;
            }
            return bRet;
        }
        /// <summary>
        /// Works like the overload above, except that the caller supplies the message parameters.
        /// </summary>
        private bool RegisterMessage(int iFID, string[] strParams, List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool bRet = false;
            strMSG = "??ERR_NO_MESSAGE_DEF,0x" + iFID.ToString("X4");

            FailureMessage fmsg = null;
            m_MDB.GetMessage(iFID, m_SMTracer.HeavyFailure, out fmsg, strParams);
            if (fmsg != null)
            {
                lstFMSG.Add(fmsg);

                bRet = true;
                strMSG = null;
                m_ConfigUtil.FailureCount++;
            }
            return bRet;
        }
    }
}
