/*
 * Reports a failure from one SM trace word, chosen by the heavy flag, by turning its lowest set
 * bit into a message ID. The CPU is marked and FailureCount raised before the lookup.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public class SXBAnalyzer : IRasAnalyzer
    {
        private SMTracer m_SMTracer ;
        private RasFiles m_RasFiles ;
        private MessageDB m_MDB ;

        private ConfigUtil m_ConfigUtil;
        public SXBAnalyzer(SMTracer smt, RasFiles rfs, MessageDB mdb)
        {
            m_SMTracer = smt;
            m_RasFiles = rfs;
            m_MDB = mdb;
        }
        public bool Analyze(out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            // The word number chosen here serves both as the SM offset that is read and as the
            // high part of the message ID.
            int iSPHSM = m_SMTracer.HeavyFailure ? RasConsts.I10_SPH_SM_NM : RasConsts.I11_SPH_SM_OTH;
            int iFID = (iSPHSM << 4); //SPH_SMTrace<Type>1+|+BIT+

            BitField bf = m_SMTracer.GetSMValue(iSPHSM);


            if (m_SMTracer.HeavyFailure)
                m_ConfigUtil.SetHeavyFailureOnCPU(m_ConfigUtil.FailureCount++);
            else
                m_ConfigUtil.SetLightFailureOnCPU(m_ConfigUtil.FailureCount++);

            // Only the lowest set bit counts: word W with bit 3 gives the ID W*16 + 3. With no bit
            // set, the address's own failure ID is looked up instead.
            for (int i = 0; i < RasConsts.BIT_COUNT_WORD; i++)
            {
                if (bf.TstBit(i))
                {
                    iFID |= i;
                    return RasAnalyzerFactory.GetFMSG(iFID, m_SMTracer.HeavyFailure, m_MDB, out lstFMSG, ref strMSG);
                }
            }

            return RasAnalyzerFactory.GetFMSG(m_SMTracer.CurrentAddr.FailureID, 
                m_SMTracer.HeavyFailure,
                m_MDB, out lstFMSG, ref strMSG);
        }
        public ConfigUtil CFU
        {
            get { return m_ConfigUtil; }
            set { m_ConfigUtil = value; }
        }
    }
}
