/*
 * Chooses the analyzer for the traced RAS address and provides the single-message lookup that most
 * analyzers use.
 */
using System;
using System.Collections.Generic;
using SxRas;

namespace SxAnalyzer
{
    public class RasAnalyzerFactory
    {
        /// <summary>
        /// Dispatches on CurrentAddr.RasAnalyzerType, and a type not listed returns null. The
        /// analyzer is returned without CFU set, and every Analyze dereferences it, so the caller
        /// must assign CFU first.
        /// </summary>
        public static IRasAnalyzer CreateAnalyzer(SMTracer smt, RasFiles rfs,MessageDB mdb)
        {
            IRasAnalyzer ana = null;

            switch (smt.CurrentAddr.RasAnalyzerType)
            {
                case RasConsts.RasAnalyzerType.CPU:
                    ana = new CPUAnalyzer(smt,rfs,mdb);
                    break;
                case RasConsts.RasAnalyzerType.PowerSupply:
                    ana = new PSAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.MEMmodule:
                    ana = new MEMAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.SXbus:
                    ana = new SXBAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.Application:
                    ana = new APPAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.Modules:
                    ana = new MODAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.Others:
                    ana = new MISCAnalyzer(smt, rfs, mdb);
                    break;
                case RasConsts.RasAnalyzerType.USRInterrupt:
                    ana = new USRAnalyzer(smt, rfs, mdb);
                    break;
            }
            return ana;
        }
        /// <summary>
        /// On success, returns true with a one-element list and a null strMSG. Otherwise lstFMSG is
        /// null and strMSG names the ID in four hex digits, e.g. 0x161 gives
        /// "??ERR_NO_MESSAGE_DEF,0x0161".
        /// </summary>
        public static bool GetFMSG(int iFID, bool bHeavy, MessageDB MDB, 
                                   out List<FailureMessage> lstFMSG, ref String strMSG)
        {
            bool bRet = false;
            strMSG = "??ERR_NO_MESSAGE_DEF,0x" + iFID.ToString("X4");

            lstFMSG = null;
            FailureMessage fmsg = null;
            MDB.GetMessage(iFID, bHeavy, out fmsg);
            if (fmsg != null)
            {
                lstFMSG = new List<FailureMessage>();
                lstFMSG.Add(fmsg);

                bRet = true;
                strMSG = null;
            }
            return bRet;
        }
    }
}
