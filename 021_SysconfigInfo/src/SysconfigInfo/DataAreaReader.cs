/*
 * Reads settings from a DATAAREA.INI file in a given directory. Per-memory-area Begin, Width,
 * Limit and ATLimit values come from sections named after a MemoryKind, and limits and feature
 * switches come from the Profile and DataType sections. Nearly every member is static and takes
 * the ini object. Each returns a fixed fallback (0, 1, an empty string or a named default) when
 * that object is null or the key is absent, so callers can pass the null that CreateDataareaFile
 * gives for a missing file. Integer keys are parsed by TCustomIniFile.ReadInteger, which strips
 * ";" comments and accepts "0x" hex. Some keys are read as strings and parsed here as hex, float
 * or leading digits. The instance form holds one opened file, forwards Width, Limit and MaxSize to
 * the static getters, and releases the file in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using CommonLib;

namespace SysconfigInfo
{
    /// <summary>
    /// An instance owns at most one opened ini object, created in the constructor and released in
    /// Dispose. Everything else is reachable without an instance.
    /// </summary>
    public class DataAreaReader : IDisposable
    {
        #region 型定義

        /// <summary>
        /// Each value selects an ini section through GetMemorySectionName. mkSM has no case of its
        /// own there and reaches the "SM" section through the default branch.
        /// </summary>
        public enum MemoryKind
        {
            mkHM,
            mkM,
            mkRM,
            mkRMEX,
            mkSM,
            mkFM,
            mkSFM,
            mkMultiM,
            mkMultiRM,
            mkHiSpeedFM,
            mkHiSpeedSFM,
            mkNRMFM,
            mkNRMSFM,
            mkSMEs0,
            mkSMEs1,
            mkSTEs0,
            mkSTEs1,
            mkMMM,
        }

        /// <summary>
        /// Each value selects a Support* key in the DataType section through
        /// GetDataTypeSectionName. GetDataType reads it with a fallback of 1.
        /// </summary>
        public enum DataType
        {
            typeBOOL,
            typeINT,
            typeDINT,
            typeUINT,
            typeUDINT,
            typeREAL,
            typeTIME,
            typeDATE,
            typeTOD,
            typeDT,
            typeSTRING,
            typeWORD,
            typeDWORD
        }

        #endregion

        #region 定数定義
        /// <summary>
        /// Key names in the Profile section. They are read through GetProfileValue as integers or
        /// through GetProfileString as raw text.
        /// </summary>
        const string SECTION_PROFILE = "Profile";
        const string KEY_PROCESSOR_TYPE = "Processortype";
        const string KEY_MAXNUMOFTASKPG = "MaxNumOfTaskPGs";
        const string KEY_MAXNUMOFPG = "MaxNumOfPGs";
        const string KEY_MAXNUMOFFB = "MaxNumOfFBs";
        const string KEY_MAXNUMOFFC = "MaxNumOfFCs";
        const string KEY_MAXSIZE_OF_POU = "MaxSizeOfPouCode";
        const string KEY_MAXSIZE_OF_POU_64K = "MaxSizeOfPouCode64k";
        const string KEY_MAXSIZE_OF_ALLCODE = "MaxSizeOfAllCode";
        const string KEY_SXBUS_SM_ADDRESS = "Sxbus_SM_Address";
        const string KEY_INSTANCE_DATA_SIZE = "MaxInstanceDataSize";
        const string KEY_MAXDATAMEMORY = "MaxDataMemory";
        const string KEY_ENABLE_LONG_INITFILE = "EnableLongInitFile";
        const string KEY_FBSFB_CLEAR = "FBSFBClear";
        const string KEY_CALENDAR_NOT_INCLUDE = "CalendarNotInclude";
        const string KEY_SCI_CH1 = "SCI_CH1_Type";
        const string KEY_SCI_CH2 = "SCI_CH2_Type";
        const string KEY_MAXTASKCYCLIC = "MaxTaskCyclic";
        const string KEY_MINTASKCYCLIC = "MinTaskCyclic";
        const string KEY_UNITTASKCYCLIC = "UnitTaskCyclic";
        const string KEY_TASK05MSVER = "Task05msVer";
        const string KEY_MAXSIZE_OF_USERDEF_POU = "MaxSizeOfUserDefPou";

        /// <summary>
        /// Fallbacks for the float task-cycle getters, returned when the key is absent or its text
        /// does not parse as a float.
        /// </summary>
        const float DEFAULT_MAXTASKCYCLIC = 32000.0f;
        const float DEFAULT_MINTASKCYCLIC = 1.0f;
        const float DEFAULT_UNITTASKCYCLIC = 1.0f;
        const int DEFAULT_MAXSIZE_OF_USERDEF_POU = 8192;

        const string KEY_N1 = "N1";
        const string KEY_MULTICPUOFFSET = "MultiCPUAddress";
        const string KEY_SPH2000_OLD_FORMAT = "SPH2000_OldFormat";
        const string KEY_HRETAINMODE_FORMAT = "HRetainMode";
        const string KEY_ESX0SMCPUADDRESS = "ESXSMCPUAddress";
        const string KEY_ESX1SMCPUADDRESS = "ESX1SMCPUAddress";
        const string KEY_SHARECPUADDRESS = "ShareCPUAddress";
        const string KEY_ESXIQCPUADDRESS = "ESXIQCPUAddress";

        const string KEY_FUNCTION_IEC_TO_C = "FunctionIECtoC";
        const string KEY_HIGHSPEED_POU_AREA = "HighSpeedPOUArea";
        const string KEY_HIGHSPEED_POU_AREA_SIZE = "HighSpeedPOUAreaSize";
        const int DEFAULT_MAXSIZE_OF_HIGHSPEED_POU_AREA = 229376;
        const string KEY_MAX_SIZE_C_LANGUAGE_PACKAGE = "MaxSizeOfClanguagePackage";

        const string KEY_MAX_NUM_OF_ZIP_SECTOR = "MaxNumOfZipSector";
        const string KEY_MAX_SIZE_OF_ZIP_PER_SECTOR = "MaxSizeOfZipPerSector";
        const string KEY_ENABLE_DOWNLOAD_CHANGE_ZIPFILE = "EnableDownloadChangeZipFile";
        const string KEY_USE_C_LANGUAGE = "UseClanguage"; //-----> Cコードを使用する
        const string KEY_USE_C_LANGUAGE_LIBRALY_FB = "UseCLanguageLibraryFB"; //-----> FB_Cファイル出力可
        const string KEY_ESX1_USE_C_LANGUAGE = "ESX1UseClanguage";  //-----> 1系でCコードを使用する
        const string KEY_ESX1_USE_C_LANGUAGE_LIBRALY_FB = "ESX1UseCLanguageLibraryFB"; //-----> FB_Cファイル出力可
        const string KEY_MAXSIZE_OF_ALLCODE_WHEN_USING_C_LANGUAGE = "MaxSizeOfAllCodeWhenUsingCLanguage";
        const string KEY_USE_C_LANGUAGE_FW_VERSION = "UseClanguageFWVersion";   //Cコードを使用するプロジェクトのFWバージョン
        #endregion 

        #region 変数宣言
        /// <summary>
        /// Null when the file did not exist at construction or after Dispose. The instance getters
        /// still work then and return 0 through the static null checks.
        /// </summary>
        private TMemIniFile _dataarea = null;
        #endregion

        #region DATAAREA.INI操作
        /// <summary>
        /// If Path.Combine throws, for example on a null directory, the empty string is returned
        /// and CreateDataareaFile then yields null instead of propagating the exception.
        /// </summary>
        public static string GetFilename(string directory)
        {
            try
            {
                return Path.Combine(directory, "DATAAREA.INI");
            }
            catch
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Opens the file only after File.Exists confirms it, so a missing file gives null rather
        /// than an exception. The returned object is not kept here, so a caller using it directly
        /// must dispose it.
        /// </summary>
        public static TMemIniFile CreateDataareaFile(string directory)
        {
            string filename = GetFilename(directory);
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename)) 
            {
                return new TMemIniFile(filename);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 内部メモリアドレス取得
        //! Base アドレス取得
        public static uint GetValue(TCustomIniFile dataarea, MemoryKind kind, string key)
        {
            if (dataarea == null)
            {
                return 0;
            }
            int value = dataarea.ReadInteger(GetMemorySectionName(kind), key, 0);
            return (uint)value;
        }
        /// <summary>
        /// Each Begin_* getter through GetBeginO forwards one fixed key to GetValue. They share its
        /// null-file and missing-key result of 0.
        /// </summary>
        public static uint GetBeginT(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_T);
        }
        public static uint GetBeginA(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_A);
        }
        public static uint GetBeginC(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_C);
        }
        public static uint GetBeginD(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_D);
        }
        public static uint GetBeginP(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_P);
        }
        public static uint GetBeginA1(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_A1);
        }
        public static uint GetBeginA2(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_A2);
        }
        public static uint GetBeginA3(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_A3);
        }
        public static uint GetBeginA4(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_A4);
        }
        public static uint GetBeginCopy(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_COPY);
        }
        public static uint GetBeginO(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetValue(dataarea, kind, KEY_BEGIN_O);
        }


        //! Width取得
        public static uint GetWidth(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetWidth(dataarea, GetMemorySectionName(kind));
        }

        public static uint GetWidth(TCustomIniFile dataarea, string Section)
        {
            if(dataarea == null)
            {
                return 0;
            }
            int value = dataarea.ReadInteger(Section, KEY_WIDTH, 0);
            return (uint)value;
        }

        //! Limit取得
        public static uint GetLimit(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetLimit(dataarea, GetMemorySectionName(kind));
        }

        /// <summary>
        /// Reads the plain "Begin" key with a fallback of 0, so a missing key cannot be told apart
        /// from a real 0 here. GetMemoryMaxSize uses -1 to tell them apart.
        /// </summary>
        public static uint GetBegin(TCustomIniFile dataarea, MemoryKind kind)
        {
            if (dataarea == null)
            {
                return 0;
            }
            int value = dataarea.ReadInteger(GetMemorySectionName(kind), KEY_BEGIN, 0);
            return (uint)value;
        }
        public static uint GetLimit(TCustomIniFile dataarea, string Section)
        {
            if(dataarea == null)
            {
                return 0;
            }
            int value = dataarea.ReadInteger(Section, KEY_LIMIT, 0);
            return (uint)value;
        }

        public static uint GetMemoryMaxSize(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetMemoryMaxSize(dataarea, GetMemorySectionName(kind));
        }

        /// <summary>
        /// Adds Begin and Width from the same section. Either key missing, or negative, leaves the
        /// result 0, because both reads fall back to -1 and are checked with 0 &lt;=. Example:
        /// Begin=0x1000 and Width=0x200 give 0x1200, which is 4608.
        /// </summary>
        public static uint GetMemoryMaxSize(TCustomIniFile dataarea, string Section)
        {
            uint size = 0;
            if (dataarea != null)
            {
                int begin = dataarea.ReadInteger(Section, KEY_BEGIN, -1);
                if( 0 <= begin )
                {
                    int width = dataarea.ReadInteger(Section, KEY_WIDTH, -1);
                    if( 0 <= width )
                    {
                        // The sum is taken in int before the cast. Two large non-negative values
                        // whose sum passes int.MaxValue wrap in unchecked arithmetic before
                        // becoming uint.
                        size = (uint)(begin + width);
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// Never returns null. It gives string.Empty for a null file or a missing key, which lets
        /// the string-parsing getters below call IndexOf, Trim and ToCharArray without checks.
        /// </summary>
        public static string GetProfileString(TCustomIniFile dataarea ,string key)
        {
            if (dataarea == null)
            {
                return string.Empty;
            }

            return dataarea.ReadString(SECTION_PROFILE, key, string.Empty);
        }

        /// <summary>
        /// defaultValue is returned for a null file, a missing key, or text that ReadInteger cannot
        /// parse. A trailing ";" comment on the value is stripped before parsing.
        /// </summary>
        public static int GetProfileValue(TCustomIniFile dataarea , string key,int defaultValue)
        {
            if (dataarea == null)
            {
                return defaultValue;
            }

            return dataarea.ReadInteger(SECTION_PROFILE, key, defaultValue);

        }

        public static string GetProcesserType(TCustomIniFile dataarea)
        {
            return GetProfileString(dataarea, KEY_PROCESSOR_TYPE);
        }

        /// <summary>
        /// These Profile getters cast the int to uint with a fallback of 0, so an absent key gives
        /// 0 and a negative entry wraps to a large unsigned value.
        /// </summary>
        public static uint GetMaxTaskPG(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXNUMOFTASKPG , 0);
        }

        public static uint GetMaxPG(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXNUMOFPG, 0);
        }

        public static uint GetMaxFB(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXNUMOFFB, 0);
        }

        public static uint GetMaxFCT(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXNUMOFFC, 0);
        }

        public static uint GetMaxPouCodeSize(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXSIZE_OF_POU, 0);
        }

        public static uint GetMaxPouCodeSize64k(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXSIZE_OF_POU_64K, 0);
        }

        public static uint GetMaxAllCodeSize(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXSIZE_OF_ALLCODE, 0);
        }

        public static uint GetMaxInstanceDataSize(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_INSTANCE_DATA_SIZE, 0);
        }

        public static uint GetMaxDataMemorySize(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXDATAMEMORY, 0);
        }

        public static uint GetSxbusSMAddress(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_SXBUS_SM_ADDRESS, 0);
        }

        public static uint GetMultiCpuOffSet(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MULTICPUOFFSET, 0);
        }

        /// <summary>
        /// Unlike most Profile flags this one falls back to 1, so an absent key counts as nonzero.
        /// </summary>
        public static uint GetSPH2000OldFormat(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_SPH2000_OLD_FORMAT, 1);
        }
        public static bool IsHiRetainMode(TCustomIniFile dataarea)
        {
            // True only when HRetainMode is nonzero and SPH2000_OldFormat is explicitly 0. If the
            // format key is absent it reads as 1, so HRetainMode=1 alone still gives false.
            return ((GetProfileValue(dataarea, KEY_HRETAINMODE_FORMAT, 0) != 0) && (GetSPH2000OldFormat(dataarea) == 0));

        }

        public static uint GetESX0SMCPUAddress(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_ESX0SMCPUADDRESS, 0);
        }
        public static uint GetESX1SMCPUAddress(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_ESX1SMCPUADDRESS, 0);
        }
        public static uint GetShareCPUAddress(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_SHARECPUADDRESS, 0);
        }
        public static uint GetESXIQCPUAddress(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_ESXIQCPUADDRESS, 0);
        }


        //! 長文字列対応
        public static uint GetLongInitialFile(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_ENABLE_LONG_INITFILE, 0);
        }

        //! FBリセット対応
        public static int GetFBSFBClear(TCustomIniFile dataarea)
        {
            int retsfb;
            int errsfb = -1;
            string wrksfb;

            //取り出して.
            wrksfb = GetProfileString(dataarea, KEY_FBSFB_CLEAR);

            //';'以降を捨てる
            if (0 < (wrksfb.IndexOf(";")))
            {
                wrksfb = wrksfb.Remove(wrksfb.IndexOf(";"));
            }

            //16進数表記を付加して、トリム
            wrksfb = "0x" + wrksfb.Trim();

            //Strign→int変換　※コンバートの仕様上Charの先頭に0xがあると16進数として処理して
            //くれる。
            try
            {
                // Convert.ToInt32 with base 16 accepts a leading "0x". Prefixing it here means a
                // value written with or without "0x" in the file both convert, except that one
                // already prefixed becomes "0x0x..." and fails.
                retsfb = Convert.ToInt32(wrksfb, 16);
            }
            catch
            {
                retsfb = errsfb;
            }

            return retsfb;
        }
        /// <summary>
        /// Maps each kind to the literal section name used in the ini file. Every per-area getter
        /// that takes a MemoryKind goes through here.
        /// </summary>
        public static string GetMemorySectionName(MemoryKind kind)
        {
            switch (kind)
            {
                case MemoryKind.mkHM: return MEMORY_HM;
                case MemoryKind.mkM: return MEMORY_M;
                case MemoryKind.mkRM: return MEMORY_RM;
                case MemoryKind.mkRMEX: return MEMORY_RMEX;
                case MemoryKind.mkFM: return MEMORY_FM;
                case MemoryKind.mkSFM: return MEMORY_SFM;
                case MemoryKind.mkMultiM:return MEMORY_MM;
                case MemoryKind.mkMultiRM: return MEMORY_MRM;
                case MemoryKind.mkHiSpeedFM: return MEMORY_HFM;
                case MemoryKind.mkHiSpeedSFM: return MEMORY_HSFM;
                case MemoryKind.mkSMEs0: return MEMORY_SM_ES0;
                case MemoryKind.mkSMEs1: return MEMORY_SM_ES1;
                case MemoryKind.mkSTEs0: return MEMORY_ST0;
                case MemoryKind.mkSTEs1: return MEMORY_ST1;
                case MemoryKind.mkMMM: return MEMORY_MMM;
                case MemoryKind.mkNRMFM: return MEMORY_NRMFM;
                case MemoryKind.mkNRMSFM: return MEMORY_NRMSFM;
                // Reached by mkSM and by any value outside the enum, so an out-of-range kind reads
                // the "SM" section instead of failing.
                default: return MEMORY_SM;
            }
        }
        const string MEMORY_HM = "HM";
        const string MEMORY_M = "M";
        const string MEMORY_RM = "RM";
        const string MEMORY_RMEX = "RM_EX";
        const string MEMORY_FM = "FM";
        const string MEMORY_SFM = "SFM";
        const string MEMORY_SM = "SM";
        const string MEMORY_MM = "MM";
        const string MEMORY_MRM = "MRM";
        const string MEMORY_HFM = "HFM";
        const string MEMORY_HSFM = "HSFM";
        const string MEMORY_SM_ES0 = "SM_ES0";
        const string MEMORY_SM_ES1 = "SM_ES1";
        const string MEMORY_ST0 = "ST0";
        const string MEMORY_ST1 = "ST1";
        const string MEMORY_MMM = "MMM";
        const string MEMORY_NRMFM = "NRMFM";
        const string MEMORY_NRMSFM = "NRMSFM";

        /// <summary>
        /// Keys looked up inside a memory-area section, not in Profile. Begin, Width and Limit are
        /// shared by the generic getters, and the Begin_* keys each have their own getter.
        /// </summary>
        const string KEY_WIDTH = "Width";
        const string KEY_LIMIT = "Limit";
        const string KEY_BEGIN = "Begin";
        const string KEY_AT_LIMIT = "ATLimit";
        const string KEY_BEGIN_T = "Begin_T";
        const string KEY_BEGIN_A = "Begin_A";
        const string KEY_BEGIN_C = "Begin_C";
        const string KEY_BEGIN_D = "Begin_D";
        const string KEY_BEGIN_O = "Begin_O";
        const string KEY_BEGIN_P = "Begin_P";
        const string KEY_BEGIN_A1 = "Begin_A1";
        const string KEY_BEGIN_A2 = "Begin_A2";
        const string KEY_BEGIN_A3 = "Begin_A3";
        const string KEY_BEGIN_A4 = "Begin_A4";
        const string KEY_BEGIN_COPY = "Begin_Copy";

        public static uint GetCalendarNotInclude(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_CALENDAR_NOT_INCLUDE, 0);
        }

        /// <summary>
        /// The text is parsed as hex digits without a "0x" prefix, and surrounding whitespace is
        /// allowed, so "1A" gives 26. Text that is not hex, or is above FFFF, makes ushort.Parse
        /// throw; there is no fallback. An empty value or a missing key gives 0.
        /// </summary>
        public static uint GetSciCh1Type(TCustomIniFile dataarea)
        {
            string wrk = GetProfileString(dataarea, KEY_SCI_CH1);
            if (!string.IsNullOrEmpty(wrk))
            {
                return ushort.Parse(wrk, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                return 0;
            }

        }

        public static uint GetSciCh2Type(TCustomIniFile dataarea)
        {
            string wrk = GetProfileString(dataarea, KEY_SCI_CH2);
            if (!string.IsNullOrEmpty(wrk))
            {
                return ushort.Parse(wrk, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Uses float.TryParse with the current culture's number format, so the decimal separator
        /// written in the file must match that culture. Empty or unparsable text gives 32000.
        /// </summary>
        public static float GetMaxTaskCyclic(TCustomIniFile dataarea)
        {
            string s = GetProfileString(dataarea, KEY_MAXTASKCYCLIC);
            float retValue;
            if (float.TryParse(s, out retValue))
            {
                return retValue;
            }
            else
            {
                return DEFAULT_MAXTASKCYCLIC;
            }

        }
        /// <summary>
        /// Same parse-or-default pattern as GetMaxTaskCyclic, falling back to 1.0 when the key is
        /// absent or not a float.
        /// </summary>
        public static float GetMinTaskCyclic(TCustomIniFile dataarea)
        {
            string s = GetProfileString(dataarea, KEY_MINTASKCYCLIC);
            float retValue;
            if (float.TryParse(s, out retValue))
            {
                return retValue;
            }
            else
            {
                return DEFAULT_MINTASKCYCLIC;
            }

        }
        /// <summary>
        /// Same pattern again, with a fallback of 1.0.
        /// </summary>
        public static float GetUnitTaskCyclic(TCustomIniFile dataarea)
        {
            string s = GetProfileString(dataarea, KEY_UNITTASKCYCLIC);
            float retValue;
            if (float.TryParse(s, out retValue))
            {
                return retValue;
            }
            else
            {
                return DEFAULT_UNITTASKCYCLIC;
            }

        }

        /// <summary>
        /// Returns the raw text, with no parsing or comment stripping. It is empty when the file or
        /// key is missing.
        /// </summary>
        public static string GetAllowTaskCycle05Ver(TCustomIniFile dataarea)
        {
            return GetProfileString(dataarea, KEY_TASK05MSVER);
        }

        /// <summary>
        /// Falls back to DEFAULT_MAXSIZE_OF_USERDEF_POU (8192) rather than 0 when the key is absent
        /// or unparsable.
        /// </summary>
        public static uint GetMaxSizeOfUserDefPou(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXSIZE_OF_USERDEF_POU, DEFAULT_MAXSIZE_OF_USERDEF_POU);
        }

        /// <summary>
        /// Returns the int unchanged. Unlike the uint getters, a negative entry stays negative.
        /// </summary>
        public static int GetRedunN1(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_N1, 0);
        }


        #region DataArea for Library

        /// <summary>
        /// Keys in the DataType section, one per DataType value, chosen by GetDataTypeSectionName.
        /// </summary>
        const string KEY_BOOL = "SupportBOOL";
        const string KEY_INT = "SupportINT";
        const string KEY_DINT = "SupportDINT";
        const string KEY_UINT = "SupportUINT";
        const string KEY_UDINT = "SupportUDINT";
        const string KEY_REAL = "SupportREAL";
        const string KEY_TIME = "SupportTIME";
        const string KEY_DATE = "SupportDATE";
        const string KEY_TOD = "SupportTOD";
        const string KEY_DT = "SupportDT";
        const string KEY_STRING = "SupportSTRING";
        const string KEY_WORD = "SupportWORD";
        const string KEY_DWORD = "SupportDWORD";

        const string SECTION_DATATYPE = "DataType";


        /// <summary>
        /// Like the other static getters this one tolerates a null file;
        /// a missing key or file defaults to 1, meaning supported.
        /// </summary>
        public static int GetDataType(TCustomIniFile dataarea, DataType type)
        {
            if (dataarea == null)
            {
                return 1;
            }
            // A value that ReadInteger cannot parse also gives 1, the same as a missing key.
            return dataarea.ReadInteger(SECTION_DATATYPE, GetDataTypeSectionName(type), 1);
        }

        /// <summary>
        /// Returns the key name inside the DataType section, not a section name. Any value outside
        /// the enum gives "".
        /// </summary>
        private static string GetDataTypeSectionName(DataType type)
        {
            switch (type)
            {
                case DataType.typeBOOL: return KEY_BOOL;
                case DataType.typeINT: return KEY_INT;
                case DataType.typeDINT: return KEY_DINT;
                case DataType.typeUINT: return KEY_UINT;
                case DataType.typeUDINT: return KEY_UDINT;
                case DataType.typeREAL: return KEY_REAL;
                case DataType.typeTIME: return KEY_TIME;
                case DataType.typeDATE: return KEY_DATE;
                case DataType.typeTOD: return KEY_TOD;
                case DataType.typeDT: return KEY_DT;
                case DataType.typeSTRING: return KEY_STRING;
                case DataType.typeWORD: return KEY_WORD;
                case DataType.typeDWORD: return KEY_DWORD;
                default: return "";
            }
        }
        #endregion

        /// <summary>
        /// A missing file leaves _dataarea null instead of throwing. Later instance calls then
        /// return 0.
        /// </summary>
        public DataAreaReader(string directory)
        {
            _dataarea = CreateDataareaFile(directory);
        }

        /// <summary>
        /// Clearing the field makes a second Dispose call do nothing. Getters called after Dispose
        /// see null and return 0.
        /// </summary>
        public void Dispose()
        {
            if( _dataarea != null )
            {
                _dataarea.Dispose();
                _dataarea = null;
            }
        }
        /// <summary>
        /// These instance getters pass the held file to the matching static overloads, so their
        /// fallbacks are the same.
        /// </summary>
        public uint GetWidth(MemoryKind kind)
        {
            return GetWidth(_dataarea, kind);
        }
        public uint GetLimit(MemoryKind kind)
        {
            return GetLimit(_dataarea,kind);
        }
        public uint GetMemoryMaxSize(MemoryKind kind)
        {
            return GetMemoryMaxSize(_dataarea,kind);
        }

        //本来はETPUが使用する定数ですが、標準ライブラリと共有するため、こちらにおきます。
        public static uint GetFunctionIECtoC(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_FUNCTION_IEC_TO_C, 0);
        }
        public static uint GetHighSpeedPOUArea(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_HIGHSPEED_POU_AREA, 0);
        }
        public static uint GetHighSpeedPOUAreaSize(TCustomIniFile dataarea)
        {
            // Falls back to DEFAULT_MAXSIZE_OF_HIGHSPEED_POU_AREA when the key is absent or
            // unparsable.
            return (uint)GetProfileValue(dataarea, KEY_HIGHSPEED_POU_AREA_SIZE, DEFAULT_MAXSIZE_OF_HIGHSPEED_POU_AREA);
        }

        public static int GetMaxSizeOfClanguagePackage(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_MAX_SIZE_C_LANGUAGE_PACKAGE, 0);
        }

        /// <summary>
        /// Falls back to 2 when the key is absent.
        /// </summary>
        public static uint GetMaxNumOfZipSector(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAX_NUM_OF_ZIP_SECTOR, 2);
        }

        public static uint GetMaxSizeOfZipPerSector(TCustomIniFile dataarea)
        {
            // Falls back to 0x10000 when the key is absent.
            return (uint)GetProfileValue(dataarea, KEY_MAX_SIZE_OF_ZIP_PER_SECTOR, 0x10000);
        }

        /// <summary>
        /// Falls back to 1 rather than 0 when the key is absent, so only an explicit entry changes
        /// the result.
        /// </summary>
        public static int GetEnableDownloadChangeZipFile(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_ENABLE_DOWNLOAD_CHANGE_ZIPFILE, 1);
        }

        //C言語対応 Cコードを使用するか
        public static int GetUseClanguage(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_USE_C_LANGUAGE, 0);
        }
        //C言語対応 FB_Cファイル出力の使用可否
        public static int GetUseCLanguageLibraryFB(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_USE_C_LANGUAGE_LIBRALY_FB, 0);
        }
        //C言語対応 1系でCコード出力を行うか
        public static int GetESX1UseClanguage(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_ESX1_USE_C_LANGUAGE, 0);
        }
        //C言語対応 1系でFB_Cファイル出力を行うか
        public static int GetESX1UseCLanguageLibraryFB(TCustomIniFile dataarea)
        {
            return GetProfileValue(dataarea, KEY_ESX1_USE_C_LANGUAGE_LIBRALY_FB, 0);
        }
        //C言語対応 C言語使用時の全コードサイズ上限
        public static uint GetMaxAllCodeSizeWhenUsingCLanguage(TCustomIniFile dataarea)
        {
            return (uint)GetProfileValue(dataarea, KEY_MAXSIZE_OF_ALLCODE_WHEN_USING_C_LANGUAGE, 0);
        }
        //Cコードを使用するプロジェクトのFWバージョン
        public static string GetUseClanguageFWVersionText(TCustomIniFile dataarea)
        {
            List<char> cList = new List<char>();
            string tempstr = GetProfileString(dataarea, KEY_USE_C_LANGUAGE_FW_VERSION);

            //文字列から先頭の数値部分のみを取り出す。
            foreach (char cTemp in tempstr.ToCharArray())
            {
                if (cTemp < '0' || cTemp > '9')
                {
                    break;
                }
                cList.Add(cTemp);
            }

            return new string(cList.ToArray());
        }
        /// <summary>
        /// Same pattern as GetLimit but for the ATLimit key: 0 when the file or key is missing, and
        /// a negative value wraps when cast to uint.
        /// </summary>
        public static uint GetATLimit(TCustomIniFile dataarea, MemoryKind kind)
        {
            return GetATLimit(dataarea, GetMemorySectionName(kind));
        }
        public static uint GetATLimit(TCustomIniFile dataarea, string Section)
        {
            if (dataarea == null)
            {
                return 0;
            }
            int value = dataarea.ReadInteger(Section, KEY_AT_LIMIT, 0);
            return (uint)value;
        }
        #endregion
    }
}
