/*
 * Reports a CPU failure: looks up the message for the current failure ID, then marks the CPU
 * heavily failed whatever the HeavyFailure flag says.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public class CPUAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer;
        private RasFiles m_RasFiles;
        private MessageDB m_MDB;

        private ConfigUtil m_ConfigUtil;
        public CPUAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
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

            // The post-increment passes the current FailureCount to the mark and then raises it,
            // e.g. the mark gets 4 and the count becomes 5.
            m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount++);
            return b;
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
    }

}
