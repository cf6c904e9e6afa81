namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_ERR_PASSWORD_JYOUTYOU_CPU_CLEAR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PASSWORD_JYOUTYOU_CPU_CLEAR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_PC_NOT_TERM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PC_NOT_TERM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_PC_RUNINNG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PC_RUNINNG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_SETPOVER_MON_RUN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_SETPOVER_MON_RUN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_GC_EXE_NORMAL_END {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_GC_EXE_NORMAL_END", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_IS_RELEASE_LOOP_BACK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_IS_RELEASE_LOOP_BACK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_LOADER_DOWNLOAD_HISTORY_WRITE_FAILED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_LOADER_DOWNLOAD_HISTORY_WRITE_FAILED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_LVPASSWORD_CUSTOMIZE_DLG_CAPTION {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_LVPASSWORD_CUSTOMIZE_DLG_CAPTION", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_LVPASSWORD_LV_LABEL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_LVPASSWORD_LV_LABEL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_MAIL_DRAS_TITLE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_MAIL_DRAS_TITLE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_MEM_LOAD_NORMAL_END {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_MEM_LOAD_NORMAL_END", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_MEM_LOADING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_MEM_LOADING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_MONITOR_CHK_PRJ_MATCH_INVALID {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_MONITOR_CHK_PRJ_MATCH_INVALID", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PACKAGE1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PACKAGE1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PACKAGE2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PACKAGE2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_CUSTOMIZE_DEFFERENT_SECURITY_VERSION {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_CUSTOMIZE_DEFFERENT_SECURITY_VERSION", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_CUSTOMIZE_ERR_PC_NOT_TERM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_CUSTOMIZE_ERR_PC_NOT_TERM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_CUSTOMIZE_PROGRAMSIZE_OVER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_CUSTOMIZE_PROGRAMSIZE_OVER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_DEFFERENT_SECURITY_VERSION {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_DEFFERENT_SECURITY_VERSION", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_DISAGREE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_DISAGREE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_DISAGREE1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_DISAGREE1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_DISAGREE2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_DISAGREE2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_NOT_EQUAL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_NOT_EQUAL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PASSWORD_RANGE_OVER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PASSWORD_RANGE_OVER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_PLC_DOWNLOAD_HISTORY_WRITE_FAILED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_PLC_DOWNLOAD_HISTORY_WRITE_FAILED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_FILE_NOT_FOUND_DEFINE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_FILE_NOT_FOUND_DEFINE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_READING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_READING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_REMOTE_DETAIL_MSG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_REMOTE_DETAIL_MSG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_ANY_SELECT03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_ANY_SELECT03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_COMINFO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_COMINFO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_CPU_SELECT10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_CPU_SELECT10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_NETWORK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_NETWORK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TAB_SELECT_REMOTE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TAB_SELECT_REMOTE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_TIMEOUT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_RAS_UN_DEFINE_RAS_STRING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_RAS_UN_DEFINE_RAS_STRING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_SPH3000M_ESX0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_SPH3000M_ESX0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_SPH3000M_ESX1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_SPH3000M_ESX1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_SPH3000M_SX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_SPH3000M_SX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_SPH3000MGH_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_SPH3000MGH_NA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_TRANS_ER_CPU_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_TRANS_ER_CPU_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_TRANS_ER_KEY_RUN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_TRANS_ER_KEY_RUN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_TRANS_ER_KEY_STOP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_TRANS_ER_KEY_STOP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_TRANS_ER_NO_CPU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_TRANS_ER_NO_CPU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYS0C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYS0C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYS14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYS14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSB0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSB0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSB8 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSB8", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSB9 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSB9", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSBF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSBF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSC0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSC0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSD8 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSD8", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_SYSE8 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_SYSE8", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_TSK0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_TSK0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_TSK1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_TSK1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_TSK2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_TSK2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_TSK3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_TSK3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_FILE_TSKDEF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_FILE_TSKDEF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_HIGHSPEED_POUAREA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_HIGHSPEED_POUAREA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_PG_NG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_PG_NG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_ATT_NG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_ATT_NG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_ATT_OK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_ATT_OK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_NG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_NG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_NOFILE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_NOFILE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_NOLD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_NOLD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_NOLDPOU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_NOLDPOU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_NOPLC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_NOPLC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_OK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_OK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_POUINFO_NG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_POUINFO_NG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_POUINFO_OK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_POUINFO_OK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_SIZENG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_SIZENG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_SIZEOK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_SIZEOK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_TIME_NG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_TIME_NG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_TIME_OK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_TIME_OK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_TIMEOLDLD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_TIMEOLDLD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_VERIFY_RESULT_TIMEOLDPLC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_VERIFY_RESULT_TIMEOLDPLC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_WARNING_DOWNLOAD_COMPILE_NOT_SUCCEED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_WARNING_DOWNLOAD_COMPILE_NOT_SUCCEED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_MSG_DLOAD_HISTORY_DOWNLOAD {
            get {
                return ResourceManager.GetString("PLC_ONL_MSG_DLOAD_HISTORY_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_MSG_DLOAD_HISTORY_UPLOAD {
            get {
                return ResourceManager.GetString("PLC_ONL_MSG_DLOAD_HISTORY_UPLOAD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_SMP_ERR_CYCLEVALUE_125MS {
            get {
                return ResourceManager.GetString("PLC_ONL_SMP_ERR_CYCLEVALUE_125MS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_10 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_11 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_12 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_13 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_14 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_15 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_15", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_16 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_16", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_17 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_17", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_18 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_18", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_1C {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_1C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_1D {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_1D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_1E {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_1E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_20 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_20", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_21 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_21", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_22 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_22", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_23 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_23", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_26 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_26", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_28 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_28", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_29 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_29", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_2A {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_2A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_2B {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_2B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_2F {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_2F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_33 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_33", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_40 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_40", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_41 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_41", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_42 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_42", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_43 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_43", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_44 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_44", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_45 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_45", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_47 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_47", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_48 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_48", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_49 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_49", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_4A {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_4A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_4B {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_4B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_4E {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_4E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_4F {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_4F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_60 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_60", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_61 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_61", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_62 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_62", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_63 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_63", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_80 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_80", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_81 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_81", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_82 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_82", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_84 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_84", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_85 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_85", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_86 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_86", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_87 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_87", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_A0 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_A0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_A2 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_A2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_A4 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_A4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_A5 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_A5", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_AA {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_AA", resourceCulture);
            }
        }
    }
}
