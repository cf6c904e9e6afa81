namespace CONFIGTOOL.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0002", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0004", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0005 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0005", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0006 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0006", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0007 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0007", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_INF_H {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_INF_H", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_INPUT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_INPUT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_MTYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_MTYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_OUTPUT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_OUTPUT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_SMINF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_SMINF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_SXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_SXNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_TYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_TYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_S_UNITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_S_UNITNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_SYD_UNITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_SYD_UNITNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MDL_SYS_UNITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MDL_SYS_UNITNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MEM_ADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MEM_ADD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MICROCODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MICROCODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_MICROCODE_L {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_MICROCODE_L", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N02D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N02D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N03D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N03D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N04D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N04D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N05D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N05D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N06D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N06D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D01_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D01_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D01_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D01_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D01_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D01_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D02_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D02_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D02_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D02_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D02_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D02_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D03_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D03_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D03_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D03_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D03_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D03_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D04_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D04_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D04_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D04_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D04_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D04_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D05_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D05_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D05_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D05_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D05_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D05_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D06_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D06_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D06_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D06_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D06_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D06_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D07_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D07_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D07_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D07_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D07_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D07_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0D2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0D2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D0F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D0F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D20 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D20", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1001D21 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1001D21", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1002D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1002D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1003D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1003D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D14_14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D14_14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D14_15 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D14_15", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D14_1E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D14_1E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D14_28 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D14_28", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004D14_29 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004D14_29", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1004DFF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1004DFF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1005D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1005D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1005DFF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1005DFF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1010D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1010D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1011D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1011D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1011D1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1011D1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1012D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1012D00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D01_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D01_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D15 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D15", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1048D16 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1048D16", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N1050D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N1050D12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D15 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D15", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D16 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D16", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D17 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D17", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D18 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D18", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D19 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D19", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D20 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D20", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D21 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D21", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D22 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D22", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D23 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D23", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D24 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D24", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D25 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D25", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D26 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D26", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D27 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D27", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D28 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D28", resourceCulture);
            }
        }
    }
}
