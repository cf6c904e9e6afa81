/*
 * Turns one fault record into an HTML message for the CPU types that
 * HFFormatterFactory.CreateFormatter maps to this class (SPH200, SPH2000, SPB and BOARD). Word 0
 * of the record is a flag mask, and words 1 to 3 supply the lookup factors. Mask bits 4 to 15
 * choose which of words 4 to 15 become message parameters. LoadDB fills the HffDB format table and
 * the HfdDB title table that Format then queries; while those tables are empty, Format returns
 * NoMessageDef. Format hands the texts it finds and the parameters to
 * HFFormatterFactory.SubstituteParams.
 */
using System;
using System.IO;

using SxRas;

namespace SxHFF
{
    class HFF1 : IHFFormatter
    {
        private const string c_strHFdDB = @"HFDDB.xml";

        private HffDB m_HffDB;
        private HfdDB m_HfdDB;

        private ModuleType.CpuType m_enCpuType;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="enCpuType">CPUéÌï „édl</param>
        public HFF1(ModuleType.CpuType enCpuType)
        {
            m_HffDB = new HffDB();
            m_HfdDB = new HfdDB();

            m_enCpuType = enCpuType;
        }

        /// <summary>
        /// HFDìô IMAGEÉtÉHÉãÉ_Çê›íË
        /// </summary>
        /// <param name="strPath"></param>
        public bool LoadDB(string strPath, ref string strMSG)
        {
            if (!m_HffDB.LoadDB(strPath, ref strMSG))
            {
                return false;
            }

            // The title table is always read from HFDDB.xml in the folder of the format file; it
            // is left untouched when the format load has already failed.
            string strPath2 = Path.Combine(
                Path.GetDirectoryName(strPath), c_strHFdDB);

            return m_HfdDB.LoadDB(strPath2, ref strMSG);
        }

        /// <summary>
        /// ï\é¶Ç∑ÇÈHTMLï∂éöóÒÇçÏê¨
        /// </summary>
        /// <param name="usHFArray"></param>
        /// <param name="dt"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public HFFormatterFactory.FormatError Format(
            ushort[] usHFArray, DateTime dt, out string strResult, HFFormatterFactory.LoaderDisplayMode enLMode)
        {
            strResult = null;

            // Flags check (bit0~3)
            int[] iFactors = new int[3];
            // Example: mask 0x0034 sets bit 2, so word 2 becomes the second factor. It clears bit
            // 3, so the third factor is 0 and is left out of the query. After the shift by four it
            // keeps words 4 and 5 as the two parameters. Only indexes whose flag bit is set are
            // read, so the record needs at least that many words.
            ushort usParamFlags = usHFArray[0];

            // FAILURE_ID
            iFactors[0] = usHFArray[1]; 

            // FACTOR1_2
            iFactors[1] = (usParamFlags & 0x0004) == 0 ? 0 : usHFArray[2]; 

            // FACTOR1_3
            iFactors[2] = (usParamFlags & 0x0008) == 0 ? 0 : usHFArray[3]; 

            ushort[] usFParams = new ushort[12];
            usParamFlags >>= 4;

            int iFParamsIx = 0;

            // 12âÒÇ‹ÇÌÇ∑
            for (int i = 4; i < 16; i++)
            {
                if ((usParamFlags & 0x0001) == 0x0001)
                {
                    usFParams[iFParamsIx++] = usHFArray[i];
                }
                usParamFlags >>= 1;
            }
            // Only the filled slots are passed on, so usParams may be empty but is never null
            // here.
            ushort[] usParams = new ushort[iFParamsIx];
            Array.Copy(usFParams, usParams, iFParamsIx);

            HFFormatterFactory.FormatError enError = HFFormatterFactory.FormatError.NoError;

            // DBÇ©ÇÁï∂éöóÒÇåüçıÅAParms4êÆå`Ç…ïœä∑ÇµÇƒÇ‹Ç∑
            string[] strTexts;
            // When no row matches, NoMessageDef is returned with strResult null.
            if (m_HffDB.GetMessage_1(iFactors, out strTexts))
            {
                //HFDDBÇÃÉpÉâÉÅÅ[É^ÇÃï∂éöóÒç\ãzçÏÇËÇ‹Ç∑
                //ï∂éöóÒçÏê¨ÉÅÉbÉZÅ[ÉWÇ…,ã befor FAILURE_TEXT

                string strFailureDefText;

                if (!m_HfdDB.GetText(iFactors[0], out strFailureDefText))
                {
                    return HFFormatterFactory.FormatError.NoMessageDef;
                }

                // GetMessage_1 leaves slot 0 empty; the HfdDB title fills it before the HTML is
                // built.
                strTexts[0] = strFailureDefText;

                if (!HFFormatterFactory.SubstituteParams(
                    enLMode, strTexts, usParams, dt, out strResult))
                {
                    enError =HFFormatterFactory.FormatError.Inconsistency;
                }
            }
            else
            {
                enError = HFFormatterFactory.FormatError.NoMessageDef;
            }
            return enError;
        }
    }
}
