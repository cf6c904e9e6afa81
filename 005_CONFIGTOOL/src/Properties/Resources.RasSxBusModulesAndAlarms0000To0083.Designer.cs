namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_HENSA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_HENSA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_IFH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_IFH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_IFL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_IFL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_KNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_KNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_MAM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_MAM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_MAM_NONFATAL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_MAM_NONFATAL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_NONFATAL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_NONFATAL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_NOTHING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_NOTHING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_OTHERH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_OTHERH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_OTHERL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_OTHERL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_POWER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_POWER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_PRO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_PRO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_RAM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_RAM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_RESERVE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_RESERVE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_RESERVE_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_RESERVE_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_ROM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_ROM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_ROMW {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_ROMW", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SEIJYOU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SEIJYOU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SETH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SETH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SETL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SETL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SLM1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SLM1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SLM2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SLM2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SLNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SLNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SUB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SUB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_SXBUS_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_TF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_TF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_TIME {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_TIME", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_UNITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_UNITNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_WDT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_WDT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSAL_WDT_INT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSAL_WDT_INT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSAL_WDT_STS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSAL_WDT_STS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0021 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0021", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0021_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0021_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0025 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0025", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0025_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0025_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0025_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0025_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0025_0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0025_0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0025_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0025_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0026 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0026", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0026_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0026_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0026_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0026_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0028_0000_MG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0028_0000_MG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0028_0001_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0028_0001_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0028_0002_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0028_0002_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0028_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0028_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0000_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0000_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0001_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0001_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0002_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0002_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0003_NET {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0003_NET", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0008_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0008_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F02_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F02_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F03_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F03_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F04_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0008_F04_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_0009_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_0009_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_000A_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_000A_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_000B_NET {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_000B_NET", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0029_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0029_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002C_Detaile {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002C_Detaile", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0001_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0001_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0001_SPH2000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0001_SPH2000", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0003_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0003_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0003_ESX1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0003_ESX1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0004_4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0004_4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_002D_0004_MGH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_002D_0004_MGH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_01_ELSE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_01_ELSE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0060_FFFF_04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0061 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0061", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0080 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0080", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0080_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0080_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0000_F01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0000_F01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0001MG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0001MG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0081_0005 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0081_0005", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0003", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0005 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0005", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0006 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0006", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0007 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0007", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0008 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0008", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0009 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0009", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_000F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_000F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0010 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0010", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0011", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0012 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0012", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0013 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0013", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0014 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0014", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0015 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0015", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0016 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0016", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0020 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0020", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0021 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0021", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0022 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0022", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0023 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0023", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0024 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0024", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0025 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0025", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0026 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0026", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0027 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0027", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0028 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0028", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_0029 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_0029", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_002B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_002B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0082_002C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0082_002C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0083 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0083", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0083_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0083_0001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_0083_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_0083_0002", resourceCulture);
            }
        }
    }
}
