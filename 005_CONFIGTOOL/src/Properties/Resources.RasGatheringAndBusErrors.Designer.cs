namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_ES_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_ES_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_SPC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_SPC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X40 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X40", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X4F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X4F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X50 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X50", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X55 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X55", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X56 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X56", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X57 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X57", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X58 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X58", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X59 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X59", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X59_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X59_ESX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X59_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X59_SPM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X5F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X5F", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X60 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X60", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X80 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X80", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_X801 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_X801", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XC0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XC0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XD0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XD0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XD7 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XD7", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XD8 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XD8", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XDB {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XDB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XDC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XDC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XDD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XDD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XDE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XDE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XDF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XDF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XE0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XE0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XXX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XXX", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_MODULE_XXX_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_MODULE_XXX_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_GATHER_UNIT_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_GATHER_UNIT_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_HIGH_PG_MEM_ERROR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_HIGH_PG_MEM_ERROR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_HIGH_PG_POU_BOOT_SIZE_OVER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_HIGH_PG_POU_BOOT_SIZE_OVER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_00_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_00_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_01_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_01_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_02_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_02_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_03_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_03_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_04_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_04_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_05_MASKED {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_KBUS_RETRY_COUNTER_INFO_05_MASKED", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_NO_SUPPORT_MSG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_NO_SUPPORT_MSG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0001_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0001_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0004_1_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0004_1_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0004_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0004_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0005_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0005_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0006_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0006_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0007_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0007_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_004D_0008_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_004D_0008_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_5", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_6", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE01_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE01_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE02_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE02_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRADDCODE04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRCODE01_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRCODE01_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRCODE02_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRCODE02_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_ERRTYPE_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_ERRTYPE_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_NOTIME_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_NOTIME_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_OTHERR_TIME_STN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_OTHERR_TIME_STN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_OFF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_OFF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_ON {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_ON", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_RESERVE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_RESERVE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_RUN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_RUN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_RUN1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_RUN1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_TIME {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_TIME", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_POWEROFF_TIME1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_POWEROFF_TIME1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_ALH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_ALH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_DATAOVER {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_DATAOVER", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_FCSERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_FCSERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_FORMATERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_FORMATERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_IOERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_IOERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_IOPULL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_IOPULL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_LINKNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_LINKNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_PPROTCOLERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_PPROTCOLERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_REMORT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_REMORT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_RESERVE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_RESERVE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_RESERVE2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_RESERVE2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_SEIJYOU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_SEIJYOU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_SENDERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_SENDERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_REMORTSLV_SLVNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_REMORTSLV_SLVNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_ALH {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_ALH", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_API {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_API", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_CPU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_CPU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_ESBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_ESBUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_KBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_KBUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_PRO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_PRO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_RUN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_RUN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_SLV {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_SLV", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_STOP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_STOP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_SXBUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_SXBUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_RESCPU_TERM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_RESCPU_TERM", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SAVE_INDENT1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SAVE_INDENT1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SAVE_INDENT2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SAVE_INDENT2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SAVE_RASHISTORY {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SAVE_RASHISTORY", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SAVE_RASKIND {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SAVE_RASKIND", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SAVE_TITLESTR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SAVE_TITLESTR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SPM_INF_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SPM_INF_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO05", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO07", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO09", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO10", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO11", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO12", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUS_INFO13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUS_INFO13", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_CPU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_CPU", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_CPU1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_CPU1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_ESX_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_ESX_NO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_ESX_NO1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_ESX_NO1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SXBUSMODULE_FATAL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SXBUSMODULE_FATAL", resourceCulture);
            }
        }
    }
}
