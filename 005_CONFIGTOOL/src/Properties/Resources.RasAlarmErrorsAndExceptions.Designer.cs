namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_MDLDEF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_MDLDEF", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_NUM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_NUM", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_ESX", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_NA", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_DMDL_SXBUS_SPM", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_ADDRESS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_ADDRESS", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_BITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_BITNO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_BYTE_ADDRESS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_BYTE_ADDRESS", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_DATA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_DATA", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_DATA_LINK_SIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_DATA_LINK_SIZE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_M_SIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_M_SIZE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_MALSIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_MALSIZE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_MDL_CNT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_MDL_CNT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_MSIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_MSIZE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_MSIZE16 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_MSIZE16", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_MTYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_MTYPE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_OFSADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_OFSADD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_DENO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_DENO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_ECNT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_ECNT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_ENO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_ENO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_NENO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PG_NENO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PRCNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PRCNO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_PRCNOSW {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_PRCNOSW", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_RASNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_RASNO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_RUN_MODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_RUN_MODE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_RUNSGNL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_RUNSGNL", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_S_SIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_S_SIZE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_SEGADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_SEGADD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_CHARACTER_SETTING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_CHARACTER_SETTING", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_SX_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_SX_NO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_TACT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_TACT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_TSKSY05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_TSKSY05", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_TSKSYCL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_TSKSYCL", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_TYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_TYPE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_UNITNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_UNITNO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_UROMCD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_UROMCD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR_WDT_TIM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR_WDT_TIM", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERR512_WADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERR512_WADD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERRCNCT_CNT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERRCNCT_CNT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERRHW_TYPEA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERRHW_TYPEA", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ERRHW_TYPEB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ERRHW_TYPEB", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_ESBUS_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_ESBUS_NO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DATAABORT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DATAABORT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DEVICEBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DEVICEBUS", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL_MEM_DP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL_MEM_DP", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL_MEM_FM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_DYNDBL_MEM_FM", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_FACTOR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_FACTOR", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET00", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET01", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET02", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET03", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET04", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_NET05", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_PRIFETTIABORT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_PRIFETTIABORT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_SOFTWARE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_SOFTWARE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_UNDEFINED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXCEPTION_UNDEFINED", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_EXECUTION_LANGUAGE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_EXECUTION_LANGUAGE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_FAILSOFT_MODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_FAILSOFT_MODE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_FLASH_MEMORY {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_FLASH_MEMORY", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_FLASH_MEMORY_CARD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_FLASH_MEMORY_CARD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_FUNCKIND {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_FUNCKIND", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_FUNCKIND2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_FUNCKIND2", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_FB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_FB", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_SFB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_SFB", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_VAR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INFTYPE_VAR", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INICPU_SXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INICPU_SXNO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INIT_IROMCD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INIT_IROMCD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INTERMEDIATE_LANGUAGE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INTERMEDIATE_LANGUAGE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INTREG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INTREG", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_INTREG1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_INTREG1", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_IOTIMEUP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_IOTIMEUP", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_00", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_01", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_02", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_03", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_04", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_05", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_06", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_FFFF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_01_FFFF", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_ACT_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_ACT_00", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_ACT_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_ACT_01", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_01", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_02", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_03", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_04", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_05", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_06", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_07", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_08", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_02_STAGE_09", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_03", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_03_FORMAT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_03_FORMAT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_04", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_04_FORMAT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_04_FORMAT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_05", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_05_FORMAT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_05_FORMAT", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_06", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_07", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_08", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_09", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_10", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_11", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_EMPTY {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_K_BUS_ACCESS_EMPTY", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_KBUS_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_KBUS_NO", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_L0A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_L0A", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_L0B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_L0B", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_L0C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_L0C", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_L0D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_L0D", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LC_CMD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LC_CMD", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LC_MODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LC_MODE", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LC_STA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LC_STA", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LC_STA_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LC_STA_2", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0000 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0000", resourceCulture);
            }
        }
        internal static string PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_LIGHT_0001", resourceCulture);
            }
        }
    }
}
