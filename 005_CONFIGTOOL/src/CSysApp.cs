/*
 * Classifies a controller by the text prefix of its CPU type or model string and reports which
 * series and kind it belongs to. The string overload only answers yes or no. The TreeNode overload
 * reads the model from the node's tag through CconfigFileReader.getTagModel and, on a match, also
 * fills an SSeriesInfo passed by ref. isSPH3000M calls the TreeNode overload and tests the series
 * it reported. No state is kept between calls, and every decision is a Substring prefix comparison
 * against the constants below.
 */
using System;

namespace CONFIGTOOL
{
    class CSysApp
    {
        #region NP-OFF-UNIT INI file key definition
        private const string DATAAREAINI = "DataArea.ini";
        #endregion

        #region Constant
        /// <summary>
        /// Prefixes matched against the start of the input string. The four base prefixes for
        /// SPH2000, SPH3000, SPM2000 and SPM3000 are each five characters long and all differ, so
        /// at most one of them can match a given string. The longer prefixes pick a variant once a
        /// base prefix has matched.
        /// </summary>
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH2000 = "NP1PM";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH2000_48 = "NP1PM-48";     //V4.10
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000 = "NP1PU";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPM2000 = "NP0PM";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPM3000 = "NP0PU";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000M = "NP1PU2";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000PN = "NP1PUP";
        private const string psDATAAREA_ENTRY_PROCTYPE_SPH3000MG = "NP1PU1";
        //Ether対応
        private const string psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH = "CSH1PU1A-";
        #endregion

        #region Struct
        /// <summary>
        /// Result of the TreeNode overload of IsSXXEROSeries. nSeries holds a SXXEROSeriesInfo
        /// value and nKind holds a KindInfo value, both cast to int. bType and bEther are only ever
        /// set to true there, so any field the matched branch does not touch keeps whatever the
        /// caller put in.
        /// </summary>
        public struct SSeriesInfo
        {
            public int nSeries;
            public bool bType;
            public bool bEther;
            public int nKind;
        }
        #endregion
        #region Enum
        public enum KindInfo
        {
            eKind3000 = 0,
            eKind3000PN = 1,
            eKind3000MM = 10,
            eKind3000MG = 11,
            eKind3000MGH = 12,
        }


        /// <summary>
        /// A newly created SSeriesInfo has nSeries 0, which equals eNoSXXERO.
        /// </summary>
        public enum SXXEROSeriesInfo
        {
            eNoSXXERO = 0,
            eSPH2000 = 1,
            eSPH3000,
            eSPH3000M,
        }
        #endregion

        public CSysApp() { }


        /// <summary>
        /// Returns true when szCpuType starts with any of the four base prefixes, or when it is
        /// longer than the Ether prefix and starts with it. The four base checks always run, so the
        /// string must be at least five characters long or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool IsSXXEROSeries(string szCpuType)
        {
            bool bret = false;
            int nSPH2000 = -1;
            int nSPH3000 = -1;
            int nSPM2000 = -1;
            int nSPM3000 = -1;

            if (szCpuType.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH2000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH2000))
            {
                nSPH2000 = 0;
            }
            if (szCpuType.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH3000))
            {
                nSPH3000 = 0;
            }
            if (szCpuType.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM2000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM2000))
            {
                nSPM2000 = 0;
            }
            if (szCpuType.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM3000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM3000))
            {
                nSPM3000 = 0;
            }
            if ((nSPH2000 == 0) || (nSPH3000 == 0) || (nSPM2000 == 0) || (nSPM3000 == 0))
            {//SXXEROのサーミス情報が取得できる
                bret = true;
            }
            else
            {//Ether対応
                // The length test is strictly greater, so the string must carry at least one
                // character after the Ether prefix, and a string equal to the prefix alone returns
                // false. The && stops Substring from running on shorter strings.
                if ((szCpuType.Length > psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH.Length) &&
                    (szCpuType.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH)))
                {//SXXEROのサーミス情報が取得できる
                    bret = true;
                }
            }
            return bret;
        }
        /// <summary>
        /// Uses the same prefix tests as the string overload, applied to the model read from the
        /// node's tag. A match also records series, kind and type in pstSeriesInfo, which the
        /// caller then reads.
        /// </summary>
        public bool IsSXXEROSeries(System.Windows.Forms.TreeNode node, ref SSeriesInfo pstSeriesInfo)
        {
            string szModel = CconfigFileReader.getTagModel(node);
            bool bret = false;
            int nSPH2000 = -1;
            int nSPH3000 = -1;
            int nSPM2000 = -1;
            int nSPM3000 = -1;

            if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH2000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH2000))
            {
                nSPH2000 = 0;
            }
            if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH3000))
            {
                nSPH3000 = 0;
            }
            if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM2000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM2000))
            {
                nSPM2000 = 0;
            }
            if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM3000.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM3000))
            {
                nSPM3000 = 0;
            }
            if ((nSPH2000 == 0) || (nSPH3000 == 0) || (nSPM2000 == 0) || (nSPM3000 == 0))
            {//SXXEROのサーミス情報が取得できる
                bret = true;
                if (nSPH2000 == 0)
                {
                    pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH2000);
                    // NP1PM-48 also starts with NP1PM, so it lands in this branch, but bType is
                    // set only for the other NP1PM models. This test takes eight characters, so
                    // the model must be at least that long here.
                    if (!szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH2000_48.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH2000_48))//V4.10
                    {
                        pstSeriesInfo.bType = true;
                    }
                }
                else if (nSPM2000 == 0)
                {
                    // The SPM2000 prefix is reported as the SPH2000 series, and nKind and bType
                    // are left as the caller passed them.
                    pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH2000);
                }
                else if (nSPM3000 == 0)
                {
                    // The SPM3000 prefix is reported as SPH3000 of kind eKind3000, with bType set.
                    pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000);
                    pstSeriesInfo.nKind = (int)(KindInfo.eKind3000);
                    pstSeriesInfo.bType = true;
                }
                else if (nSPH3000 == 0)
                {
                    // NP1PU2 gives eSPH3000M with kind eKind3000MM, NP1PU1 gives eSPH3000M with
                    // kind eKind3000MG, and anything else starting NP1PU stays eSPH3000. Each test
                    // takes six characters, so a model here must be at least six characters long.
                    if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000M.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH3000M))
                    {
                        pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000M);
                        pstSeriesInfo.nKind = (int)(KindInfo.eKind3000MM);
                    }
                    else if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000MG.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH3000MG))
                    {
                        pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000M);
                        pstSeriesInfo.nKind = (int)(KindInfo.eKind3000MG);
                    }
                    else
                    {
                        pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000);
                        pstSeriesInfo.nKind = (int)(KindInfo.eKind3000);
                        // Only the NP1PUP variant changes nKind to eKind3000PN, and its series
                        // stays eSPH3000.
                        if (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPH3000PN.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPH3000PN))
                        {
                            bret = true;
                            pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000);
                            pstSeriesInfo.bType = true;
                            pstSeriesInfo.nKind = (int)(KindInfo.eKind3000PN);
                        }
                    }
                    // Every model in the SPH3000 branch leaves with bType true, whichever variant
                    // matched.
                    pstSeriesInfo.bType = true;
                }
            }
            else
            {//Ether対応
                // This is reached only when none of the four base prefixes matched. A model such
                // as CSH1PU1A- followed by at least one more character is reported as the SPH3000M
                // series with kind eKind3000MGH, and both bType and bEther are set.
                if ((szModel.Length > psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH.Length) &&
                    (szModel.Substring(0, psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH.Length).Equals(psDATAAREA_ENTRY_PROCTYPE_SPM3000MGH)))
                {
                    bret = true;
                    pstSeriesInfo.bType = true;
                    pstSeriesInfo.bEther = true;
                    pstSeriesInfo.nSeries = (int)(SXXEROSeriesInfo.eSPH3000M);
                    pstSeriesInfo.nKind = (int)(KindInfo.eKind3000MGH);
                }
            }
            return bret;
        }

        /// <summary>
        /// Returns true for models that the TreeNode overload reports as eSPH3000M: those starting
        /// NP1PU2, NP1PU1 or the Ether prefix. A fresh SSeriesInfo is used, so nothing from the
        /// caller affects the test.
        /// </summary>
        public bool isSPH3000M(System.Windows.Forms.TreeNode node)
        {
            bool bRet = false;
            CSysApp.SSeriesInfo info = new CSysApp.SSeriesInfo();
            if (IsSXXEROSeries(node, ref info))
            {
                if (info.nSeries == (int)(CSysApp.SXXEROSeriesInfo.eSPH3000M))
                {//3000Mの場合
                    bRet = true;
                }
            }
            return bRet;
        }

    }
}
