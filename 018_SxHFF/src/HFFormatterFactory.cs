/*
 * Creates formatters and builds the HTML that both of them share. CreateFormatter picks a
 * formatter by CPU type, and GetDateTime turns three record words into a DateTime.
 * SubstituteParams assembles the page: a title row with the time stamp, a subtitle, and an
 * optional parameter section. That section comes from a DATA_FORMAT spec list, which
 * TranslateFormat splits on ';' and TranslateEachFormat renders one spec at a time. Each spec
 * consumes one or more words through a shared index, and CnvToString and ExpandEnum render single
 * values. LoadStyle and SetStaticText fill the two static fields that the page head and the
 * !IC_ADDR format read; those fields are null until then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using SxRas;

namespace SxHFF
{
    public class HFFormatterFactory
    {
        /// <summary>
        /// Only the !SX value format in CnvToString reads this mode; every other path just passes
        /// it along.
        /// </summary>
        public enum LoaderDisplayMode
        {
            Expert,         // HEXÇ≈ï\é¶(ÉGÉLÉXÉpÅ[Ég)
            Standard_SX,    // SXì˙éûHEXï\é¶(ÉXÉ^ÉìÉ_Å[Éh)
            Standard_F,    // DEC ï\é¶(ÉXÉ^ÉìÉ_Å[Éh)
        }

        /// <summary>
        /// Result of IHFFormatter.Format. NoMessageDef means no format row or no title was found.
        /// Inconsistency means some parameter spec could not be rendered, although the HTML is
        /// still produced in that case.
        /// </summary>
        public enum FormatError
        {
            NoError,
            NoMessageDef,   // ÉIÉuÉWÉFÉNÉgè¨å^ÇÃíËã`Ç™å©Ç¬Ç©ÇÁÇ»Ç¢
            Inconsistency,  // Å[Ç†ÇÍÅ`ÇËÇ∑Ç¨
        }

        /// <summary>
        /// Holds the whole style file wrapped in a STYLE element once LoadStyle succeeds. While it
        /// is null the page head gets no styles, since StringBuilder.Append ignores null.
        /// </summary>
        public static string s_strStyles;     // StyleíËã`
        /// <summary>
        /// Filled by SetStaticText; slot 0 is the text shown for an !IC_ADDR value of 0 or 0xFFFF.
        /// </summary>
        public static string[] s_strTexts;

        /// <summary>
        /// HFFÇÃê∂ê¨
        /// </summary>
        /// <param name="enCpuType">CPUéÌï </param>
        /// <returns>HFFÇÃê∂ê¨</returns>
        public static IHFFormatter CreateFormatter(ModuleType.CpuType enCpuType)
        {
            // CPU types not listed below return null.
            IHFFormatter fmt = null;

            switch(enCpuType)
            {
                case ModuleType.CpuType.SPH200:
                case ModuleType.CpuType.SPH2000:
                case ModuleType.CpuType.SPB:
                case ModuleType.CpuType.BOARD:
                    fmt = new HFF1(enCpuType);
                    break;
                case ModuleType.CpuType.SPH300:
                    fmt = new HFF3(enCpuType);
                    break;
            }

            return fmt;
        }

        /// <summary>
        /// HFFÇ©ÇÁdatetimeåˆèoÇµ
        /// </summary>
        /// <param name="usHFTime"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(ushort[] usHFTime)
        {
            // HFFÇÃç≈å„ÇÃÇÕsecond
            uint uiSec = (uint)usHFTime[1] << 16 | usHFTime[0];

            // ticks
            long tick = (long)uiSec * 10000000 + (long)usHFTime[2] * 10000;

            // DateTimeÇÕ1/1/1970 GMTìzÇÃ
            tick += (new DateTime(1970, 1, 1)).Ticks;

            // Word 1 is the high half and word 0 the low half of a seconds count; word 2 adds
            // milliseconds at 10,000 ticks each, and the sum is offset from 1970-01-01. Example:
            // {0x0001, 0x0000, 500} gives 1970-01-01 00:00:01.500.
            DateTime dt = new DateTime(tick);

            return dt;
        }

        /// <summary>
        /// ï∂éöóÒÇë„ì¸
        /// </summary>
        /// <param name="strTexts"></param>
        public static void SetStaticText(string[] strTexts)
        {
            // The array itself is copied, so later changes to the caller's array do not reach
            // s_strTexts.
            int iLen = strTexts.Length;

            s_strTexts = new string[iLen];
            Array.Copy(strTexts, s_strTexts, iLen);
        }

        /// <summary>
        /// ò_óùçÏê¨ÉÅÉbÉZÅ[ÉWÇÃÉpÉâÉÅÅ[É^ÇÇªÇÁÇ¶ÅAå„èàóùÇéwéÆÇ…ï\é¶ÇâBÅB
        /// </summary>
        /// <param name="enLMode"></param>
        /// <param name="strTexts"></param>
        /// <param name="usParams"></param>
        /// <param name="dt"></param>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public static bool SubstituteParams(
            LoaderDisplayMode enLMode, string[] strTexts, ushort[] usParams, DateTime dt, out string strResult)
        {
            // strTexts needs four slots: 0 is the title, 1 the subtitle text, 2 the composite
            // format for the parameters, and 3 the DATA_FORMAT spec list.
            string strExParams = null;   // âÒòHÇ∑ÇÈÇŸÇ«ÇÃÉpÉâÉÅÅ[É^ÇÕÇ»Ç≠
            bool bResult = true;

            // Without parameters or a spec list, strExParams stays null and bResult stays true.
            // Otherwise the rendered values fill placeholders {0}, {1} and so on of strTexts[2] in
            // order, with the string array serving as the argument array. After that, the <TD_R>,
            // <TD_C>, <TD_S> and <TABLE_S> shorthand is expanded into real tags with CSS classes.
            if (usParams != null && (strTexts[3]) != null)
            {
                string[] strVParams;

                // âÿåÛèÓïÒêÆå`
                bResult = TranslateFormat(enLMode, strTexts[3], usParams, out strVParams);

                // ò_óùçÏê¨ÉÅÉbÉZÅ[ÉWÇí«â¡
                strExParams = string.Format(
                    strTexts[2],    // âòçÏê¨ÉÅÉbÉZÅ[ÉX
                    strVParams);    // âÿåÛèÓïÒ

                // TABLEÇégópÇ∑ÇÈèÍçá
                strExParams = strExParams.Replace("<TD_R>", "<TD class=\"right\">");
                strExParams = strExParams.Replace("<TD_C>", "<TD class=\"center\">");
                strExParams = strExParams.Replace("<TD_S>", "<TD class=\"List\">");
                strExParams = strExParams.Replace("<TABLE_S>", "<TABLE>");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML><HEAD>");
            sb.Append(s_strStyles);
            sb.Append("</HEAD><BODY><TABLE class=\"Title\"><TR><TD class=\"Title\">");
            sb.Append(strTexts[0]);   // HFFMTì‡ÇÃFAILURE_TEXT   
            sb.Append("</TD><TD class=\"DateTime\">");
            sb.Append(CnvToSxDTString(dt));
            sb.Append("</TD></TR></TABLE>");

            // A subtitle of exactly NONE prints as a blank; this also writes back into the
            // caller's array.
            if (strTexts[1] == "NONE")
            {
                strTexts[1] = " ";
            }

            sb.Append("<P class=\"Subtitle\">");
            sb.Append(strTexts[1]);   // HFFMTì‡ÇÃFAILURE_DATA
            sb.Append("</P>");

            if (strExParams != null)
            {
                sb.Append(strExParams);       // ò_óùçÏê¨ÉÅÉbÉZÅ[ÉW
            }

            sb.Append("</BODY></HTML>");
            // The HTML is returned even when bResult is false; failed specs show up in it as ****.
            strResult = sb.ToString();

            return bResult;
        }

        // HFFMTì‡ÇÃFAILURE_DATAÇâÒòHÇµÅACharactorêîç\ñ¢Ç≈CSSÇìKópÇ≥ÇπÇÈ
        private static bool TranslateFormat(
            LoaderDisplayMode enLMode, string strText, ushort[] usParams, out string[] strParams)
        {
            // All specs append to one builder and advance one shared index into usParams, so each
            // spec starts at the first word after those its predecessors used.
            StringBuilder sb = new StringBuilder();
            int iParamsIx = 0;

            string[] strFormats = strText.Split(new char[] { ';' });

            bool bResult = true;

            foreach (string strFormat in strFormats)
            {
                // A failed spec does not stop the loop; the remaining specs still render, and the
                // method reports false.
                if (!TranslateEachFormat(enLMode, strFormat, usParams, ref iParamsIx, sb))
                {
                    bResult = false;
                }
            }

            string strExParams = sb.ToString();
            // Every rendered value ends with a comma, so splitting on commas with empty entries
            // removed yields the argument list. Example: X4;D with {0x1A, 7} builds 0x001A,7, and
            // gives {0x001A, 7}.
            strParams = strExParams.Split(
                new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            return bResult;
        }

        private static bool TranslateEachFormat(
            LoaderDisplayMode enLMode, string strFormat, 
            ushort[] usParams, ref int iParamsIx, StringBuilder sb)
        {
            // !PACKED
            string strToNumberFormat = null;

            // !ICODE,!LMH
            ulong ulParam=0;
            uint uiParam=0;

            // !PACKED !ICODE
            ushort usParamH = 0;
            ushort usParamL = 0;

            // Markers are tested in this order: !PACKED, _LH, _LMH, !ICODE, '*', {ENUM, then a
            // plain format. The first match decides, so a spec holding several markers is handled
            // by the earliest branch.
            strFormat = strFormat.Trim();

            bool bResult = true;

            try
            {
                // !PACKED_n(hi lo) splits one word at bit n and renders both halves; the split is
                // at bit 8 when no count follows the underscore.
                if (strFormat.StartsWith("!PACKED"))
                {
                    // with shift count
                    int iFmtIx1 = strFormat.IndexOf('(');

                    int iFmtIx2 = strFormat.IndexOf(' ');

                    // with Enum Hex
                    int enumpos2 = strFormat.IndexOf("{ENUM");

                    // When the high part is an {ENUM...} whose entries contain spaces, the
                    // separator moves to the "} " that closes it. The brace is cut off here, but
                    // that does no harm because ExpandEnum trims a trailing brace anyway.
                    if (enumpos2 != -1 && enumpos2 < iFmtIx2)
                    {
                        iFmtIx2 = strFormat.IndexOf("} ", enumpos2);
                    }

                    int iFmtOffset2 = strFormat.IndexOf(')');

                    int iFmtOffsetRadix = strFormat.IndexOf('_');

                    string strFormatHi = strFormat.Substring(
                        iFmtIx1 + 1, iFmtIx2 - iFmtIx1 - 1).Trim();

                    string strFormatLo = strFormat.Substring(
                        iFmtIx2 + 1, iFmtOffset2 - iFmtIx2 - 1).Trim();

                    // An underscore at index 7 sits right after !PACKED, so the digits up to '('
                    // are the shift count.
                    if (iFmtOffsetRadix == 7)
                    {
                        string strRadix = strFormat.Substring(
                            iFmtOffsetRadix + 1, iFmtIx1 - iFmtOffsetRadix - 1);

                        int iShift = int.Parse(strRadix);
                        SplitWord(usParams[iParamsIx], iShift, out usParamH, out usParamL);
                    }
                    else
                    {
                        SplitWord(usParams[iParamsIx], 8, out usParamH, out usParamL);
                    }
                    // Example: !PACKED_4(D X2) with word 0x00A5 splits into 0x00A and 0x5 and
                    // appends 0x05, then 10,. The low part is always emitted before the high part.
                    if (strFormatLo.StartsWith("{ENUM"))
                    {
                        sb.Append(
                            ExpandEnum(enLMode, strFormatLo, usParamL));
                    }
                    else
                    {
                        sb.Append(
                            CnvToString(enLMode, strFormatLo, usParamL));
                    }

                    sb.Append(",");

                    if (strFormatHi.StartsWith("{ENUM"))
                    {
                        sb.Append(
                            ExpandEnum(enLMode, strFormatHi, usParamH));
                    }
                    else
                    {
                        sb.Append(
                            CnvToString(enLMode, strFormatHi, usParamH));
                    }

                    sb.Append(",");

                    iParamsIx++;
                }
                else if (strFormat.Contains("_LH"))
                {
                    // ö≥Ç…ñﬂÇ∑ÇΩÇﬂÇ…H,L Ç ìÇÍë÷Ç¶É
                    uiParam = MakeUint32(usParams[iParamsIx + 1], usParams[iParamsIx]);
                    // The text before the underscore is a .NET numeric format for a 32-bit value
                    // built with the first word as the low half and the second word as the high
                    // half. Example: X8_LH with {0x5678, 0x1234} gives 0x12345678.
                    strToNumberFormat = strFormat.Substring(0, strFormat.IndexOf('_')).Trim();

                    if (strToNumberFormat[0] == 'X')
                    {
                        sb.Append("0x");
                    }

                    sb.Append(uiParam.ToString(strToNumberFormat));
                    sb.Append(",");

                    iParamsIx += 2;
                }
                else if (strFormat.Contains("_LMH"))
                {
                    // ö≥Ç…ñﬂÇ∑ÇΩÇﬂÇ…H,M,L Ç ìÇÍë÷Ç¶É
                    ulParam = MakeUint64(usParams[iParamsIx + 2], usParams[iParamsIx + 1], usParams[iParamsIx]);
                    // Three words in low, middle, high order form a value of up to 48 bits.
                    // Example: X12_LMH with {0x0003, 0x0002, 0x0001} gives 0x000100020003.
                    strToNumberFormat = strFormat.Substring(0, strFormat.IndexOf('_')).Trim();

                    if (strToNumberFormat[0] == 'X')
                    {
                        sb.Append("0x");
                    }

                    sb.Append(ulParam.ToString(strToNumberFormat));
                    sb.Append(",");

                    iParamsIx += 3;
                }
                else if (strFormat.Contains("!ICODE"))
                {
                    // The text after the first underscore selects the layout: M_2000, MDB, or
                    // anything else.
                    strToNumberFormat = strFormat.Substring(strFormat.IndexOf('_') + 1);

                    if (strToNumberFormat == "M_2000")
                    {
                        // In the M_2000 layout, the high byte of word 1 prints as X2, and its low
                        // byte placed above word 0 forms a 24-bit X6 value. Example: {0x3456,
                        // 0xAB12} gives 0xAB,0x123456.
                        SplitWord(usParams[iParamsIx + 1], 8, out usParamH, out usParamL);

                        sb.Append(CnvToString(enLMode, "X2", usParamH));
                        sb.Append(",");

                        uiParam = MakeUint32(usParamL, usParams[iParamsIx]);
                        sb.Append(CnvToString(enLMode, "X6", uiParam));

                        iParamsIx += 2;
                    }
                    else
                    {
                        SplitWord(usParams[iParamsIx], 8, out usParamH, out usParamL);

                        sb.Append(CnvToString(enLMode, "X2", usParamL));
                        sb.Append(",");

                        // The MDB layout prints the high byte of word 0, then the low byte of word
                        // 2 placed above word 1 as X6, then the high byte of word 2 in decimal. It
                        // uses three words.
                        if (strToNumberFormat == "MDB")
                        {
                            sb.Append(CnvToString(enLMode, "X2", usParamH));
                            sb.Append(",");

                            SplitWord(usParams[iParamsIx + 2], 8, out usParamH, out usParamL);

                            uiParam = MakeUint32(usParamL, usParams[iParamsIx + 1]);
                            sb.Append(CnvToString(enLMode, "X6", uiParam));
                            sb.Append(",");

                            sb.Append(CnvToString(enLMode, "D", usParamH));
                            iParamsIx += 3;
                        }
                        else
                        {
                            // for ICサーバー
                            usParamL = (ushort)(usParams[iParamsIx + 1] << 8 | usParamH);
                            // Together with the line above, this yields (word1 << 8) | (word0 >>
                            // 8) as a 24-bit value. Example: {0x7F01, 0x1234} gives 0x01,0x12347F.
                            usParamH = (ushort)(usParams[iParamsIx + 1] >> 8);

                            uiParam = MakeUint32(usParamH, usParamL);
                            sb.Append(CnvToString(enLMode, "X6", uiParam));

                            iParamsIx += 2;
                        }
                    }

                    sb.Append(",");
                }
                else if (strFormat.Contains("*"))
                {
                    int iMulIdx = strFormat.IndexOf('*');
                    strToNumberFormat = strFormat.Substring(0, iMulIdx).Trim();
                    string strMultiply = strFormat.Substring(iMulIdx + 1);

                    // A spec of the form format*factor scales one word before printing. A spec
                    // starting with F multiplies as a double and always prints one decimal. Other
                    // specs multiply as uint and go through CnvToString with the prefix as format.
                    // Examples: F*0.5 with 3 gives 1.5, and D*10 with 7 gives 70.
                    if (strFormat[0] == 'F')  // èkè¨ê´ñ@
                    {
                        double d = usParams[iParamsIx];
                        d *= double.Parse(strMultiply);
                        sb.Append(d.ToString("F1"));
                    }
                    else
                    {
                        uiParam = usParams[iParamsIx];
                        uiParam *= uint.Parse(strMultiply);
                        sb.Append(CnvToString(enLMode, strToNumberFormat, uiParam));
                    }

                    sb.Append(",");

                    iParamsIx++;
                }
                else if (strFormat.StartsWith("{ENUM"))
                {
                    sb.Append(ExpandEnum(enLMode, strFormat, usParams[iParamsIx]));
                    sb.Append(",");

                    iParamsIx++;
                }
                else
                {
                    // Anything else goes to CnvToString, either as a special code or as a .NET
                    // numeric format for one word.
                    sb.Append(
                        CnvToString(enLMode, strFormat, usParams[iParamsIx]));

                    sb.Append(",");

                    iParamsIx++;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing word or an unparsable spec, yields a **** entry
                // and a false result. iParamsIx is not advanced past the failing spec, and any
                // text appended before the failure stays.
                sb.Append("****");
                sb.Append(",");
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Returns usH in bits 16 to 31 and usL in bits 0 to 15.
        /// </summary>
        private static uint MakeUint32(ushort usH, ushort usL)
        {
            uint uiLH = usH;

            uiLH = uiLH << 16;
            uiLH = uiLH | (uint)usL;

            return uiLH;
        }

        /// <summary>
        /// usH lands in bits 32 to 47, so the result never exceeds 48 bits.
        /// </summary>
        private static ulong MakeUint64(ushort usH, ushort usM, ushort usL)
        {
            ulong ulLMH = usH;

            ulLMH = ulLMH << 32;
            ulLMH = ulLMH | MakeUint32(usM, usL);

            return ulLMH;
        }

        /// <summary>
        /// usWordL keeps the low iShift bits and usWordH the bits above them. Example: 0xABCD with
        /// a shift of 4 gives 0xABC and 0xD.
        /// </summary>
        private static void SplitWord(
            ushort usWord, int iShift, out ushort usWordH, out ushort usWordL)
        {
            uint uiWord = usWord;
            uint uiMask = ~(uint.MaxValue << iShift);

            usWordH = (ushort)(uiWord >> iShift);
            usWordL = (ushort)(uiWord & uiMask);
        }

        /// <summary>
        /// Any string that is not one of the special codes below is used as a .NET numeric format,
        /// with a 0x prefix when it starts with X. Codes that set bPrinted to false build the text
        /// themselves.
        /// </summary>
        private static string CnvToString(LoaderDisplayMode enLMode, string strFormat, uint uiParam)
        {
            string strCnvParam = null;

            string strNValueHead = null;
            string strNValueFmt = null;

            bool bPrinted = true;

            switch (strFormat)
            {
                // Decimal unless the mode is Standard_SX, which prints unpadded hex with a 0x
                // prefix.
                case "!SX":      // 16bit &  SXéûçè˙â¡HEX
                    strNValueHead = "";
                    strNValueFmt = "D";
                    if (enLMode == HFFormatterFactory.LoaderDisplayMode.Standard_SX)
                    {
                        strNValueHead = "0x";
                        strNValueFmt = "X";
                    }
                    break;
                case "!WA":      // 16bitî{êîéw íË(HEXÇ≈âÒòH)
                    strNValueHead = "0x";
                    strNValueFmt = "X4";
                    break;
                case "!BA":      // 16bitî{êîéw íË(DECÇ≈âÒòH)
                    strNValueHead = "";
                    strNValueFmt = "D";
                    break;
                // Counts half seconds: 3 gives 1.5, while 0 prints 1.0 rather than 0.0.
                case "!TACT":    // 16bit& 1/2sec 
                    bPrinted = false;
                    if (uiParam == 0)
                    {
                        strCnvParam = "1.0";
                    }
                    else
                    {
                        double dSecond = 0.5 * uiParam;
                        strCnvParam = dSecond.ToString("F1");
                    }
                    break;
                case "!NZ_D":    // DEC & NIL Å® ï∂éö
                    bPrinted = false;
                    if (uiParam == 0)
                    {
                        strCnvParam = "****";
                    }
                    else
                    {
                        strCnvParam = uiParam.ToString("D");
                    }
                    break;
                case "!IC_ADDR":
                    bPrinted = false;
                    // Values 0 and 0xFFFF show s_strTexts[0], so SetStaticText has to have run.
                    // Otherwise the exception ends up as **** in TranslateEachFormat.
                    if ((uiParam == 0) || (uiParam == 0xFFFF))
                    {
                        strCnvParam = s_strTexts[0];
                    }
                    else
                    {
                        strCnvParam = "0x" +
                            uiParam.ToString("X4");
                    }
                    break;
                default:
                    // Example: X4 with 26 gives 0x001A, and D3 gives 026.
                    strNValueHead = (strFormat[0] == 'X') ? "0x" : "";
                    strNValueFmt = strFormat;
                    break;

            }
            if (bPrinted)
            {
                strCnvParam = strNValueHead + uiParam.ToString(strNValueFmt);
            }

            return strCnvParam;
        }

        // to resolve !ENUM change the string from expand
        // {ENUM_W_4|TYPE1 MODE1|TYPE2 MODE2|TYPE3 MODE3}
        // W:Character D:Decimal B:Bit(OR)
        private static string ExpandEnum(LoaderDisplayMode enLMode, string strFormat, ushort usParam)
        {
            // The header before the first '|' splits on '_' into a mode and a count. The names
            // come after it, with the closing brace trimmed, split on '|'. Mode B lists the names
            // of set bits among the lowest count bits. RMTN picks name 1 or name 0 by bit 7 and
            // appends the low seven bits in decimal. W appends the name at the value's index when
            // the value is below count. Any other mode returns null, which StringBuilder.Append
            // treats as nothing.
            string strCnvParam = null;

            char[] delimiterChars = { '_' };
            string strSEnumc = strFormat.Substring(0, strFormat.IndexOf('|'));
            string[] words = strSEnumc.Split(delimiterChars);
            string strEnumMode = words[1];
            int iMaxen = int.Parse(words[2]);

            StringBuilder sb = new StringBuilder();
            int bits = (int)usParam;

            char[] trimChars = { '}' };
            string strCModes = strFormat.Substring(strFormat.IndexOf('|') + 1).TrimEnd(trimChars);
            char[] delimitor = { '|' };
            string[] strmodes = strCModes.Split(delimitor);

            if (strEnumMode == "B")
            {
                sb.Append(": 0x");
                sb.Append(usParam.ToString("X4"));
                sb.Append("<UL>");
                // Example: {ENUM_B_3|A|B|C} with 5 gives ": 0x0005<UL><LI>A</LI><LI>C</LI></UL>".
                for (int i = 0; i < iMaxen; i++)
                {
                    if ((bits & 1) == 1)
                    {
                        sb.Append("<LI>");
                        sb.Append(strmodes[i]);
                        sb.Append("</LI>");
                    }
                    bits >>= 1;
                }
                sb.Append("</UL>");
                strCnvParam = sb.ToString();
            }
            else if (strEnumMode == "RMTN")
            {
                // Example: 0x85 gives name 1 followed by " 5", and 0x05 gives name 0 followed by "
                // 5".
                if ((usParam & 0x80) != 0)
                {
                    sb.Append(strmodes[1]);
                }
                else
                {
                    sb.Append(strmodes[0]);
                }
                sb.Append(" ");

                usParam &= 0x7F;
                sb.Append(usParam.ToString("D"));
                strCnvParam = sb.ToString();
            }
            else if (strEnumMode == "W")
            {
                string head = "0x" + usParam.ToString("X2");

                // Example: {ENUM_W_4|...} with 2 gives 0x02: followed by name 2, while 9 gives
                // just 0x09.
                if (bits < iMaxen)
                {
                    strCnvParam = head + ": " + strmodes[usParam];
                }
                else
                {
                    strCnvParam = head;
                }
            }

            return strCnvParam;
        }

        // HFF'sDateTime
        private static string CnvToSxDTString(DateTime dt)
        {
            // Example: 1970-01-01 00:00:01.500 prints as 1970-01-01-00:00:01.500.
            string strSecond = dt.ToString("yyyy-MM-dd-HH:mm:ss");

            return strSecond + "." + dt.Millisecond.ToString("D3");
        }

        /// <summary>
        /// Reads the file with the system default encoding. On failure, s_strStyles keeps its
        /// previous value and strMSG gets the exception message. An opened reader is closed in the
        /// finally block.
        /// </summary>
        public static bool LoadStyle(string strPath, ref string strMSG)
        {
            bool bResult = true;

            StreamReader sr = null;
            string strStyles = null;   // StyleíËã`

            try
            {
                sr = new StreamReader(strPath, Encoding.Default);

                strStyles = sr.ReadToEnd();

                s_strStyles = "<STYLE>" + strStyles + "</STYLE>";
            }
            catch (Exception ex)
            {
                strMSG = ex.Message;
                bResult = false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return bResult;
        }
    }
}
