namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026E_0013 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026E_0013", resourceCulture);
            }
        }

        internal static string PLC_ONL_IDS_DRAS_SYSALH_026F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026F_0012 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026F_0012", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026F_0013 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026F_0013", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026F_0014 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026F_0014", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_026F_0015 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_026F_0015", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0290 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0290", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_02A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_02A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_02A_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_02A_0001", resourceCulture);
            }
        }

        internal static string PLC_ONL_IDS_DRAS_SYSALH_0360_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0360_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0360_1_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0360_1_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0011", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0020 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0020", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0101 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0101", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0102 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0102", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0102_DTL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0102_DTL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0105 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0105", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0106 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0106", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_167_0107 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_167_0107", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_168 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_168", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_168_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_168_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_175 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_175", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_BUS_ERRINF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_BUS_ERRINF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CLR_SCTNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CLR_SCTNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CLRE_SCTNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CLRE_SCTNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CNCT_CNT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CNCT_CNT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_18 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_18", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_19_4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1C_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1C_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1F_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_1F_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_20 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_20", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_21 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_21", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_22 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_0161_22", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_016D_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_016D_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE_016D_011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE_016D_011", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0000", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0000_T {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0000_T", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0001_T {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0001_T", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0002_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0002_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0002_ESX1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0002_ESX1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0002_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0002_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0002_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0002_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0005 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0005", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0006 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0006", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0007 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0007", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0008 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0008", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009_00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009_02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009_03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0009_FE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0009_FE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000A1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000A1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000B_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000B_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000B_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000B_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000B_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000B_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE000F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE000F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0010 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0010", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0011", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0012 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0012", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0013 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0013", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0100 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0100", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0200 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0200", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0400 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0400", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0800 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_0800", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_2000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_2000", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_4000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_4000", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0015_8000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0015_8000", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0016 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0016", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0016_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0016_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0016_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0016_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0016_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0016_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0017 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0017", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0017_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0017_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0017_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0017_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0017_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0017_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0018 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0018", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0019 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0019", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0020 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0020", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0020_0082 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0020_0082", resourceCulture);
            }
        }

        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0021 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0021", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0022 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0022", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0022_0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0022_0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0022_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0022_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE00221 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE00221", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0023 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0023", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0023_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0023_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0023_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0023_02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE00231 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE00231", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0024 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0024", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0024_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0024_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0025 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0025", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0025_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0025_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0030 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0030", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0030_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0030_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0030_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0030_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0030_3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0030_3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0031 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0031", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0031_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0031_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0032 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0032", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0040 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0040", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE0048_0031_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CODE6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CODE6", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CPU_WSITCH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CPU_WSITCH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_CPUNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_CPUNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DEF_PRCNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DEF_PRCNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DISAGREEMENT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DISAGREEMENT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL", resourceCulture);
            }
        }
    }
}
