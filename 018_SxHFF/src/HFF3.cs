/*
 * Formats a fault record for the SPH300 CPU type. The leading nonzero words, up to four, form the
 * factors. A switch on the first factor clears the factors that take no part in the lookup for
 * that category, and HffDB.GetMessage_3 matches the rest. The matched row supplies the failure ID,
 * which selects the HfdDB title, and a PARAM_FLAGS mask whose bit i copies word i of the record
 * (any of words 0 to 15) into the parameter list. The texts and parameters then go to
 * HFFormatterFactory.SubstituteParams, as in the other formatter.
 */
using System;
using System.IO;

using SxRas;

namespace SxHFF
{
    class HFF3 : IHFFormatter
    {
        private const string c_strHFdDB = @"HFDDB.xml";

        private HffDB m_HffDB;
        private HfdDB m_HfdDB;

        private ModuleType.CpuType m_enCpuType;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="enCpuType">CPUéÌï „édl</param>
        public HFF3(ModuleType.CpuType enCpuType)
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

            string strPath2 = Path.Combine(
                Path.GetDirectoryName(strPath), c_strHFdDB);

            return m_HfdDB.LoadDB(strPath2, ref strMSG);
        }

        /// <summary>
        /// í èÌÉÅÉbÉZÅ[ÉWç\ãzóp
        /// </summary>
        /// <param name="usHFArray"></param>
        /// <param name="dt"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public HFFormatterFactory.FormatError Format(
            ushort[] usHFArray, DateTime dt, out string strResult, HFFormatterFactory.LoaderDisplayMode enLMode)
        {
            strResult = null;

            int[] iFactors = new int[4];

            // Reading stops at the first zero word, so a record starting {0x10, 0, 0x07} yields
            // factors {0x10, 0, 0, 0}; factors left at zero are dropped from the query.
            for (int i = 0; i < iFactors.Length; i++)
            {
                if (usHFArray[i] == 0)
                {
                    break;
                }
                iFactors[i] = usHFArray[i];
            }

            // Example: factors {0x10, 0x03, 0x07, 0x02} become {0x10, 0x03, 0, 0}, so the query is
            // FACTOR3_1=16 AND FACTOR3_2=3. Category 0x02 and unlisted categories keep all four
            // factors.
            switch (iFactors[0])
            { 
                case 0x01:
                    // The fourth factor is kept only when the second and third factors are 0x04
                    // and 0x14.
                    if (iFactors[1] != 0x04 || iFactors[2] != 0x14)
                    {
                        iFactors[3] = 0;
                    }
                    break;

                case 0x02:
                    break;

                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x11:
                case 0x30:
                case 0x70:
                case 0x80:
                case 0x90:
                    iFactors[1] = 0;
                    iFactors[2] = 0;
                    iFactors[3] = 0;
                    break;

                case 0x10:
                case 0x20:
                case 0x40:
                case 0x50:
                case 0x58:
                    iFactors[2] = 0;
                    iFactors[3] = 0;
                    break;

                case 0x60:
                    // A second factor of 0x01 or 0x05 keeps the third factor; any other value
                    // drops it.
                    if (iFactors[1] == 0x01 || iFactors[1] == 0x05)
                    {
                        iFactors[3] = 0;
                    }
                    else
                    {
                        iFactors[2] = 0;
                        iFactors[3] = 0;
                    }
                    break;

                default:
                    break;
            }

            HFFormatterFactory.FormatError enError = HFFormatterFactory.FormatError.NoError;

            int iFailureID, iParamFlags;
            string[] strTexts;

            // DBÇ©ÇÁï∂éöóÒÇåüçıÅAParms4êÆå`(íÜç∑ÇµèÛë‘)Ç…ïœä∑ÇµÇƒÇ‹Ç∑
            if (m_HffDB.GetMessage_3(
                iFactors, out iFailureID, out iParamFlags, out strTexts))
            {
                // âÿåÛÇ∑ÇÈïΩï˚ÉpÉâÉÅÅ[É^ÇçÏÇËÇ‹Ç∑
                // with iParamFlags 001 012 xxx of 16bits

                ushort[] usFParams = new ushort[16];
                int iFParamsIx = 0;

                // Example: PARAM_FLAGS 0x0030 copies words 4 and 5. Because bit i indexes the
                // record directly, factor words can also appear as parameters.
                for (int i = 0; i < 16; i++)
                {
                    if ((iParamFlags & 0x0001) == 0x0001)
                    {
                        usFParams[iFParamsIx++] = usHFArray[i];
                    }
                    iParamFlags >>= 1;
                }

                // With no flag set, usParams stays null, and SubstituteParams then leaves out the
                // parameter section.
                ushort[] usParams = null;

                if (iFParamsIx > 0)
                {
                    usParams = new ushort[iFParamsIx];
                    Array.Copy(usFParams, usParams, iFParamsIx);
                }

                string strFailureDefText;

                // When no format row matches, the result is NoMessageDef and strResult stays
                // null.
                if (!m_HfdDB.GetText(iFailureID, out strFailureDefText))
                {
                    return HFFormatterFactory.FormatError.NoMessageDef;
                }

                // The title found by the matched row's failure ID replaces slot 0, which
                // GetMessage_3 leaves empty.
                strTexts[0] = strFailureDefText;

                // ï∂éöóÒÇäÑÇËï‘ÇµÇﬂÇ‚Ç±ÇµÇ¢ÇÃÇ≈Ç∆ÇËÇ‰Ç§
                if (!HFFormatterFactory.SubstituteParams(
                    enLMode, strTexts, usParams, dt, out strResult))
                {
                    enError = HFFormatterFactory.FormatError.Inconsistency;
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
