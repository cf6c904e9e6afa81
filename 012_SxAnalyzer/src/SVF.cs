/*
 * Four analyzers that each produce their result from one message lookup and add a CPU failure mark
 * in ConfigUtil. PSAnalyzer always marks the CPU heavy. MISCAnalyzer and MEMAnalyzer mark it heavy
 * or light according to the trace's HeavyFailure flag. These three raise FailureCount after
 * marking, whether or not a message was found. USRAnalyzer instead derives its message ID and a
 * reason number from the word and bit of the trace address, and raises FailureCount only when the
 * message is found.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public class PSAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer ;
        private RasFiles m_RasFiles ;
        private MessageDB m_MDB ;

        private ConfigUtil m_ConfigUtil;
        public PSAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool b;
            b = RasAnalyzerFactory.GetFMSG(m_SMTracer.CurrentAddr.FailureID,
                m_SMTracer.HeavyFailure,
                m_MDB, out lstFMSG, ref strMSG);
            // The CPU is marked heavy whatever the flag says; the old count goes to the mark, and
            // then the count rises.
            m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount++);
            return b;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
    }
    public class MISCAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer ;
        private RasFiles m_RasFiles ;
        private MessageDB m_MDB ;

        private ConfigUtil m_ConfigUtil;
        public MISCAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool b;
            b = RasAnalyzerFactory.GetFMSG(m_SMTracer.CurrentAddr.FailureID,
                m_SMTracer.HeavyFailure,
                m_MDB, out lstFMSG, ref strMSG);
            // FailureCount rises whether or not the lookup found a message.
            if (m_SMTracer.HeavyFailure)
                m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount++);
            else
                m_ConfigUtil.SetLightFailureOnCPU(m_ConfigUtil.FailureCount++);
            return b;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
    }
    public class MEMAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer;
        private RasFiles m_RasFiles;
        private MessageDB m_MDB;

        private ConfigUtil m_ConfigUtil;
        public MEMAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool b;
            b = RasAnalyzerFactory.GetFMSG(m_SMTracer.CurrentAddr.FailureID,
                m_SMTracer.HeavyFailure,
                m_MDB, out lstFMSG, ref strMSG);
            // As in MISCAnalyzer, the mark follows the flag and the count rises even when no
            // message is found.
            if (m_SMTracer.HeavyFailure)
                m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount++);
            else
                m_ConfigUtil.SetLightFailureOnCPU(m_ConfigUtil.FailureCount++);
            return b;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
    }
    /// <summary>
    /// With no access modifier the class is internal, so it can be created only inside this
    /// assembly, as the factory does.
    /// </summary>
    class USRAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer ;
        private RasFiles m_RasFiles ;
        private MessageDB m_MDB ;

        private ConfigUtil m_ConfigUtil;
        public USRAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            RasAddr rcd = m_SMTracer.CurrentAddr;

            int iFID = 0, iReason = 0;
            // Words 14..16 give FID 0xE0 with a heavy CPU mark, e.g. word 15 bit 2 gives reason
            // 18. Other words give FID 0x120 with the reason counted from word 18, e.g. word 19
            // bit 0 gives reason 16.
            if (14 <= rcd.WordOffset && rcd.WordOffset <= 16)
            {
                iFID = 0xE0;
                iReason = (rcd.WordOffset - 14) * 16 + rcd.Bit;
                // The mark uses the current count; the count is raised only in RegisterMessage, so
                // a missing message leaves it unchanged.
                m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount);
            }
            else
            {
                iFID = 0x120;
                iReason = (rcd.WordOffset - 18) * 16 + rcd.Bit;
                m_ConfigUtil.SetLightFailureOnCPU(m_ConfigUtil.FailureCount);
            }
        
            bool bRet = RegisterMessage(iFID, iReason, out lstFMSG, ref strMSG);

            return bRet;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
        /// <summary>
        /// The reason is passed as the only message parameter, in decimal. On failure, lstFMSG
        /// stays null and strMSG holds the not-found text.
        /// </summary>
        private bool RegisterMessage(int iFID, int iReason, out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            string[] s = { iReason.ToString() };
            bool bRet = false;
            strMSG = "??ERR_NO_MESSAGE_DEF,0x" + iFID.ToString("X4");

            lstFMSG = null;
            FailureMessage fmsg = null;
            m_MDB.GetMessage(iFID, m_SMTracer.HeavyFailure, out fmsg, s);
            if (fmsg != null)
            {
                lstFMSG = new List<FailureMessage>();
                lstFMSG.Add(fmsg);

                bRet = true;
                strMSG = null;
                m_ConfigUtil.FailureCount++;
            }
            return bRet;
        }
    }
}
