/*
 * Checks text entered for a PLC variable against its declared data type. For range settings it
 * also checks that a setting lies between a lower and an upper limit. Type names are trimmed and
 * upper-cased and mapped to a MnemLib DataShape, and the converter that SxDataConverterFactory
 * creates for that shape parses the text into a raw uint. STRING bypasses the converter and is
 * limited only by length. The two IsBool methods accept only the texts that XBConverter lists for
 * off and on.
 */
using MnemLib;


namespace MotionFBManager
{
    /// <summary>
    /// データレンジ文字列の解析クラス
    /// </summary>
    /// <remarks>
    /// 注意：mnemと対応していないので、注意して改変する事、コードを統一する事
    /// </remarks>
    internal class DataRangeParser
    {
        /// <summary>
        /// Largest allowed STRING length, shared by both IsValid overloads; 64 characters pass and
        /// 65 fail.
        /// </summary>
        public static int SX_STRING_MAX_LENGTH = 64;

        /// <summary>
        /// 有効な文字の確認
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool IsValid(string datatype, string text)
        {
            // A null type becomes empty, so it falls to the default shape None below.
            string datatypeTrim = datatype == null ? string.Empty : datatype.Trim().ToUpper();
            string textTrim = text == null ? string.Empty : text.Trim().ToUpper();

            if (datatypeTrim == "STRING")
            {
                // The length check uses the raw text, not the trimmed copy, so leading and
                // trailing spaces count toward the limit; null text is accepted.
                if (text != null && text.Length > SX_STRING_MAX_LENGTH)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }

            DataShape datashape = DataShape.None;
            // The type name "DT" selects shape DM, while shape DT is used for "TIME". The two
            // spellings on each alias line are interchangeable, and unrecognised names map to
            // None.
            switch (datatypeTrim)
            {
                case "BOOL":
                    datashape = MnemLib.DataShape.XB;
                    break;

                case "INT":
                    datashape = MnemLib.DataShape.WI;
                    break;

                case "DINT":
                    datashape = MnemLib.DataShape.DI;
                    break;

                case "UINT":
                    datashape = MnemLib.DataShape.WU;
                    break;

                case "UDINT":
                    datashape = MnemLib.DataShape.DU;
                    break;

                case "REAL":
                    datashape = MnemLib.DataShape.DR;
                    break;

                case "TIME":
                    datashape = MnemLib.DataShape.DT;
                    break;

                case "DATE":
                    datashape = MnemLib.DataShape.DD;
                    break;

                case "TIME_OF_DAY":
                case "TOD":
                    datashape = MnemLib.DataShape.DH;
                    break;

                case "DATE_AND_TIME":
                case "DT":
                    datashape = MnemLib.DataShape.DM;
                    break;

                case "WORD":
                    datashape = MnemLib.DataShape.WB;
                    break;

                case "DWORD":
                    datashape = MnemLib.DataShape.DB;
                    break;

                default:
                    datashape = MnemLib.DataShape.None;
                    break;
            }

            SxDataConverter convertdata = SxDataConverterFactory.Create(datashape);
            // When the factory returns null, the text is rejected instead of being parsed.
            if (convertdata == null)
            {
                return false;
            }
            uint Val = 0;
            // Only whether the text parses matters here; the raw value written to Val is
            // discarded.
            return convertdata.TryParse(textTrim, out Val);
        }

        /// <summary>
        /// 有効な文字の確認
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="upText"></param>
        /// <param name="lowText"></param>
        /// <param name="settingText"></param>
        /// <returns></returns>
        public bool IsValid(string datatype, string upText, string lowText, string settingText)
        {
            string datatypeTrim = datatype == null ? string.Empty : datatype.Trim().ToUpper();
            string upTextTrim = upText == null ? string.Empty : upText.Trim().ToUpper();
            string lowTextTrim = lowText == null ? string.Empty : lowText.Trim().ToUpper();
            string settingTextTrim = settingText == null ? string.Empty : settingText.Trim().ToUpper();

            if (datatypeTrim == "STRING")
            {
                // For STRING only the setting's raw length is checked; the upper and lower limit
                // texts are not examined.
                if (settingText != null && settingText.Length > SX_STRING_MAX_LENGTH)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }

            DataShape datashape = DataShape.None;
            switch (datatypeTrim)
            {
                case "BOOL":
                    datashape = DataShape.XB;
                    break;

                case "INT":
                    datashape = DataShape.WI;
                    break;

                case "DINT":
                    datashape = DataShape.DI;
                    break;

                case "UINT":
                    datashape = DataShape.WU;
                    break;

                case "UDINT":
                    datashape = DataShape.DU;
                    break;

                case "REAL":
                    datashape = DataShape.DR;
                    break;

                case "TIME":
                    datashape = DataShape.DT;
                    break;

                case "DATE":
                    datashape = DataShape.DD;
                    break;

                case "TIME_OF_DAY":
                case "TOD":
                    datashape = DataShape.DH;
                    break;

                case "DATE_AND_TIME":
                case "DT":
                    datashape = DataShape.DM;
                    break;

                case "WORD":
                    datashape = DataShape.WB;
                    break;

                case "DWORD":
                    datashape = DataShape.DB;
                    break;

                default:
                    datashape = DataShape.None;
                    break;
            }

            SxDataConverter convertdata = SxDataConverterFactory.Create(datashape);
            if (convertdata == null)
            {
                return false;
            }

            uint UpVal = 0;
            uint LowVal = 0;
            uint settingVal = 0;

            // All three texts must parse with the same converter before any comparison, and the
            // first failure returns false.
            if (!convertdata.TryParse(upTextTrim, out UpVal))
            {
                return false;
            }
            if (!convertdata.TryParse(lowTextTrim, out LowVal))
            {
                return false;
            }
            if (!convertdata.TryParse(settingTextTrim, out settingVal))
            {
                return false;
            }

            // The comparison depends on the type because the converter yields raw uint bits.
            // Signed and floating types must be turned back into numbers before the greater-than
            // and less-than tests compare the right values.
            switch (datatypeTrim)
            {
                case "INT":
                case "DINT":
                    // Limits go through the converter's own text form and long.Parse, while the
                    // setting is cast straight to int. For DINT, raw 0xFFFFFFFF therefore becomes
                    // -1, so a range of -5 to 5 accepts it.
                    long UpValSignInt = long.Parse(convertdata.ToString(UpVal));
                    long LowValSignInt = long.Parse(convertdata.ToString(LowVal));
                    long settingValSignInt = (int)settingVal;

                    if ((LowValSignInt > settingValSignInt) || (settingValSignInt > UpValSignInt))
                    {
                        return false;
                    }
                    break;

                case "REAL":
                    // Real values are compared as doubles taken from the converter's text form,
                    // never as raw bit patterns.
                    double UpValSignReal = double.Parse(convertdata.ToString(UpVal));
                    double LowValSignReal = double.Parse(convertdata.ToString(LowVal));
                    double settingValSignReal = double.Parse(convertdata.ToString(settingVal));

                    if ((LowValSignReal > settingValSignReal) || (settingValSignReal > UpValSignReal))
                    {
                        return false;
                    }
                    break;

                // Every other type compares its raw uint values widened to long. For example, UINT
                // with lower 10 and upper 100 rejects a setting of 150.
                default:
                    long upper = UpVal;
                    long lower = LowVal;
                    long setting = settingVal;

                    if ((lower > setting) || (setting > upper))
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// BOOL値の下限が有効な値か
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool IsBoolLowerLimit(string text)
        {
            // Input is trimmed and upper-cased, then compared exactly with each entry of
            // XBConverter.OFF_TEXT; null input becomes empty.
            string textTrim = text == null ? string.Empty : text.Trim().ToUpper();

            foreach (string val in XBConverter.OFF_TEXT)
            {
                if (textTrim == val)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// BOOL値の上限が有効な値か
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool IsBoolUpperLimit(string text)
        {
            // Uses the same matching as IsBoolLowerLimit, but against XBConverter.ON_TEXT.
            string textTrim = text == null ? string.Empty : text.Trim().ToUpper();

            foreach (string val in XBConverter.ON_TEXT)
            {
                if (textTrim == val)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
