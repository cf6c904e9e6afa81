namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FC_D_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FC_D_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FC_F_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FC_F_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FCT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FCT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FLAME_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FLAME_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FRAMEERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FRAMEERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_FRAMESIZE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_FRAMESIZE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_GR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_GR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_HIP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_HIP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_ICODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_ICODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_LOCK_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_LOCK_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_MEMTYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_MEMTYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_0E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_0E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_0E_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_0E_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_STN2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_MEMTYPE_STN2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_NOREADY_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_NOREADY_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_OTH_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_OTH_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_PG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_PG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_PGNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_PGNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_POU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_POU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_RAM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_RAM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_RAM_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_RAM_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_RCVERR_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_RCVERR_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_RCVFC_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_RCVFC_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_RESERVE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_RESERVE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_ROUTE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_ROUTE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_SNDFC_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_SNDFC_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TASK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TASK", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TASK_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TASK_04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TIME_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TIME_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TIMEOUT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TIMEOUT_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TIMEOUT_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TIMEOUTR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TIMEOUTR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_TRNSTOP_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_TRNSTOP_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_APIERR_UNLOCK_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_APIERR_UNLOCK_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_API_NUMBER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_API_NUMBER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_API_TYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_API_TYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_INSTANCE_SIZE_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_INSTANCE_SIZE_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_MOUNTING_FB_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_MOUNTING_FB_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_NO_FB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_NO_FB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_NO_PACKAGE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_NO_PACKAGE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_FORMAT_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_FORMAT_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_VERSION_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_FILE_VERSION_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_PACKAGE_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_PACKAGE_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_REPORT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_REPORT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_SUM_CHECK_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_SUM_CHECK_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_OBJ_TARGET_CPU_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_OBJ_TARGET_CPU_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_API_FIND_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_API_FIND_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_API_VER_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_API_VER_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DEPEND_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DEPEND_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DEPEND_NUMBER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DEPEND_NUMBER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DISAGREEMENT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_DISAGREEMENT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_PACKAGE_VER_DISAGREEMENT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_PACKAGE_VER_DISAGREEMENT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_SYSTEM_API_FIND_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_SYSTEM_API_FIND_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_CLAN_SYSTEM_API_VERSION_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_CLAN_SYSTEM_API_VERSION_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_COMMCHANNEL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_COMMCHANNEL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_COMMCHANNEL_STS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_COMMCHANNEL_STS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_DRAS_COMMPARAM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_DRAS_COMMPARAM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_ERRLOG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_ERRLOG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_ESX_KIND09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_5", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_FLINFO_6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_FLINFO_6", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_HIS_NUM_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_HIS_NUM_00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_HIS_NUM_0X {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_HIS_NUM_0X", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND001 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND001", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND011", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND02_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND02_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND02_SPM_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND02_SPM_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND031 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND031", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND04_SPB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND04_SPB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND04_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND04_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND08_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND08_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND08_SPM_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND08_SPM_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND09_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND09_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND09_SPM_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND09_SPM_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND14", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_KIND15 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_KIND15", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_5", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NETINFO_6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NETINFO_6", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_NODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_NODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_OCCUR_TIME {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_OCCUR_TIME", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RAS22 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RAS22", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RAS25 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RAS25", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RAS26 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RAS26", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RAS37 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RAS37", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RAS4E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RAS4E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RUN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RUN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RUN_FL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RUN_FL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RUN1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RUN1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RUN2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RUN2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DETAILS_RUN3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DETAILS_RUN3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_DIVIDE_LINE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_DIVIDE_LINE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ERRCOUNTTOTAL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ERRCOUNTTOTAL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ERRRATE01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ERRRATE01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ERRRATE01_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ERRRATE01_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ERRRATE01_SPM_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ERRRATE01_SPM_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ERRRATE02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ERRRATE02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESBUS_INFO02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESBUS_INFO02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESBUS_INFO03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESBUS_INFO03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESBUS_INFO04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESBUS_INFO04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESX_ERROR_STATUS2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESX_ERRRATE01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESX_ERRRATE01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_ESX_ERRRATE02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_ESX_ERRRATE02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_ALL_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_ALL_SPM", resourceCulture);
            }
        }
    }
}
