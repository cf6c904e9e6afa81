/*
 * Works out which controller series a resource's DataArea.INI describes, and builds a memory-area
 * record from the same file, reading it in both cases through DataAreaReader. IsSXSeries gets the
 * ProcessorType string and maps it to a pair of a coarse series and a finer kind, using substring
 * tests run in a fixed order. getMemoryInfo reads the processor type plus the begin, width and AT
 * limit values for the requested memory kind. It copies them, with the caller's identifiers, into
 * a new ResourceProcessorType. Neither method keeps state, and each call creates its own ini
 * object through CreateDataareaFile.
 */
using System;
using System.Linq;
using SysconfigInfo;
using CommonLib;
using static SysconfigInfo.SyscnfInfo;
using System.Windows.Forms;

namespace SysconfigInfo
{
    /// <summary>
    /// データエリア情報アクセスクラス
    /// </summary>
    public class DataAreaAccessor
    {
        /// <summary>
        /// SX系列の選定
        /// </summary>
        public enum SXSeries
        {
            /// <summary>
            /// Coarse family returned as Item1 by IsSXSeries; several kinds fold into one family,
            /// for example SPH3000MM, SPH3000MG and SPM3000MGH all map to SPH3000M, and SPM2000
            /// maps to SPH2000.
            /// </summary>
            OTHER,
            SPH300,
            SPH300EX,
            SPH2000,
            SPH3000,
            SPH3000M,
        }

        /// <summary>
        /// SX系列の判定
        /// </summary>
        public enum SXSeriesKind
        {
            OTHER,              // 不明, 該当なし
            SPH300,             // ProcessorType=NP1PS
            SPH300EX,           // ProcessorType=NP1PS-74D
            SPH2000,            // ProcessorType=NP1PM
            SPH3000,            // ProcessorType=NP1PU
            SPH2000_48,         // ProcessorType=NP1PM-48
            SPH3000MM,          // ProcessorType=NP1PU2
            SPH3000MG,          // ProcessorType=NP1PU1
            SPH3000PN,          // ProcessorType=NP1PUP
            SPM2000,            // ProcessorType=NP0PM
            SPM3000,            // ProcessorType=NP0PU
            SPM3000MGH,         // ProcessorType=CSH1PU1A-
        }

        /// <summary>
        /// DataArea.INI ファイルの [ProcessorOutline] 内の ProcessorType 値の判定。
        /// </summary>
        private const string DATAAREA_ENTRY_PROCTYPE_SPH300 = "NP1PS";                      // SPH300 系
        /// <summary>
        /// Several of these values contain another as a substring: NP1PS-74D contains NP1PS,
        /// NP1PM-48 contains NP1PM, and NP1PU2, NP1PU1 and NP1PUP contain NP1PU. This is why
        /// IsSXSeries tests the longer ones first.
        /// </summary>
        private const string DATAAREA_ENTRY_PROCTYPE_SPH300EX = "NP1PS-74D";                // SPH300 系
        private const string DATAAREA_ENTRY_PROCTYPE_SPH2000 = "NP1PM";                     // SPH2000 系
        private const string DATAAREA_ENTRY_PROCTYPE_SPH3000 = "NP1PU";                     // SPH3000 系
        private const string DATAAREA_ENTRY_PROCTYPE_SPH2000_48 = "NP1PM-48";               // SPH2000 系か?
        private const string DATAAREA_ENTRY_PROCTYPE_SPH3000M = "NP1PU2";                   // SPH3000M 系か?
        private const string DATAAREA_ENTRY_PROCTYPE_SPH3000MG = "NP1PU1";                  // SPH3000MG 系か?
        private const string DATAAREA_ENTRY_PROCTYPE_SPH3000PN = "NP1PUP";                  // プロフィバス系か?
        private const string DATAAREA_ENTRY_PROCTYPE_SPM2000 = "NP0PM";                     // SPM2000
        private const string DATAAREA_ENTRY_PROCTYPE_SPM3000 = "NP0PU";                     // SPM3000
        private const string DATAAREA_ENTRY_PROCTYPE_SPM3000MGH = "CSH1PU1A-";              // SPM3000MGH
        /// <summary>
        /// Constructor
        /// </summary>
        public DataAreaAccessor()
        {

        }

        /// <summary>
        /// 指定した <paramref name="resourcePath"/> ディレクトリ上の DataArea.INI ファイルから、
        /// SX 系列の CPU かどうか判定する。
        /// </summary>
        /// <param name="resourcePath">リソースのディレクトリパス</param>
        /// <returns>(SX系列, SX系列の種別)。該当しない場合は (OTHER, OTHER)。</returns>
        /// DataArea.INI -> [ProcessorOutline] ProcessorType の定義を確認し判定する。
        internal CommonLib.Tuple<SXSeries, SXSeriesKind> IsSXSeries(string resourcePath)
        {
            // Starts as (OTHER, OTHER); the same object is returned unchanged when the type is
            // empty or matches nothing, and otherwise both items are overwritten before the early
            // return.
            var ret = CommonLib.Tuple<SXSeries, SXSeriesKind>.Create(SXSeries.OTHER, SXSeriesKind.OTHER);

            TCustomIniFile iniFile = DataAreaReader.CreateDataareaFile(resourcePath);
            string processerType = DataAreaReader.GetProcesserType(iniFile);

            // An empty or null processor type ends the check with (OTHER, OTHER).
            if (String.IsNullOrEmpty(processerType))
            {
                return ret;
            }

            // Each test is an ordinal substring match and the first hit wins, so order matters:
            // NP1PM-48 would also satisfy the NP1PM test further down and be reported as plain
            // SPH2000 if that test came first. The same holds for NP1PU2, NP1PU1 and NP1PUP ahead
            // of NP1PU.
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH2000_48))
            {
                ret.Item1 = SXSeries.SPH2000;
                ret.Item2 = SXSeriesKind.SPH2000_48;
                return ret;
            }
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH3000M))
            {
                ret.Item1 = SXSeries.SPH3000M;
                ret.Item2 = SXSeriesKind.SPH3000MM;
                return ret;
            }

            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH3000MG))
            {
                ret.Item1 = SXSeries.SPH3000M;
                ret.Item2 = SXSeriesKind.SPH3000MG;
                return ret;
            }

            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH3000PN))
            {
                ret.Item1 = SXSeries.SPH3000;
                ret.Item2 = SXSeriesKind.SPH3000PN;
                return ret;
            }

            // SPM models map onto SPH families: NP0PM gives (SPH2000, SPM2000) and NP0PU gives
            // (SPH3000, SPM3000).
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPM2000))
            {
                ret.Item1 = SXSeries.SPH2000;
                ret.Item2 = SXSeriesKind.SPM2000;
                return ret;
            }

            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPM3000))
            {
                ret.Item1 = SXSeries.SPH3000;
                ret.Item2 = SXSeriesKind.SPM3000;
                return ret;
            }

            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPM3000MGH))
            {
                // SPM3000MGH
                ret.Item1 = SXSeries.SPH3000M;
                ret.Item2 = SXSeriesKind.SPM3000MGH;
                return ret;
            }

            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH2000))
            {
                // SPH2000 系
                ret.Item1 = SXSeries.SPH2000;
                ret.Item2 = SXSeriesKind.SPH2000;
                return ret;
            }
            
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH3000))
            {
                // SPH3000 系
                ret.Item1 = SXSeries.SPH3000;
                ret.Item2 = SXSeriesKind.SPH3000;
                return ret;
            }

            // NP1PS-74D must be tested before NP1PS, since any value containing it also contains
            // NP1PS and would otherwise be classed as SPH300.
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH300EX))
            {
                // SPH300EX
                ret.Item1 = SXSeries.SPH300EX;
                ret.Item2 = SXSeriesKind.SPH300EX;
                return ret;
            }
            
            if (processerType.Contains(DATAAREA_ENTRY_PROCTYPE_SPH300))
            {
                // SPH300 系
                ret.Item1 = SXSeries.SPH300;
                ret.Item2 = SXSeriesKind.SPH300;
                return ret;
            }

            // Reached when the value is non-empty but contains none of the listed strings, giving
            // (OTHER, OTHER).
            return ret;
        }

        /// <summary>
        /// DataArea.INI -> ResourceInfo を取得し、
        /// システム情報のデータエリアのメモリ情報を返す。
        /// </summary>
        /// <param name="resourcePath">ファイルのパス</param>
        /// <param name="resourceName">リソース名</param>
        /// <param name="esBusNo">ESバス番号</param>
        /// <param name="stationNo">スロット番号</param>
        /// <returns></returns>
        public ResourceProcessorType getMemoryInfo(string resourcePath, string resourceName, string esBusNo, ushort stationNo, DataAreaReader.MemoryKind kind)
        {
            ResourceProcessorType ret = new ResourceProcessorType();

            TCustomIniFile iniFile = DataAreaReader.CreateDataareaFile(resourcePath);
            // Returns null rather than an empty record when the ini object cannot be created, so
            // callers must check for null before using the result.
            if (iniFile == null)
            {
                return null;
            }

            string processerType = DataAreaReader.GetProcesserType(iniFile);
            string memorySectionName = DataAreaReader.GetMemorySectionName(kind);

            // Begin, width and AT limit come from the section that DataAreaReader picks for kind,
            // as unsigned integers.
            uint begin = DataAreaReader.GetBegin(iniFile, kind);
            uint width = DataAreaReader.GetWidth(iniFile, kind);
            uint atLimit = DataAreaReader.GetATLimit(iniFile, kind);

            ret.ResourceName = resourceName;
            ret.ESBusNo = esBusNo;
            // The station number is stored as text, so station 3 becomes "3"; esBusNo is already a
            // string and is stored unchanged.
            ret.StationNo = stationNo.ToString();
            ret.ProcessorType = processerType;
            ret.MemoryType = memorySectionName;
            ret.Begin = begin;
            ret.Width = width;
            ret.ATLimit = atLimit;

            return ret;
        }
    }
}
