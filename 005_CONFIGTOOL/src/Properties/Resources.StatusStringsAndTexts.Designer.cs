namespace CONFIGTOOL.Properties {
    using System;
    
    internal partial class Resources {
        
        internal static string PLC_ONL_STATUS_STRING_AB {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_AB", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_C3 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_C3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_E0 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_E0", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_E1 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_E1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_E2 {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_E2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_STATUS_STRING_FF {
            get {
                return ResourceManager.GetString("PLC_ONL_STATUS_STRING_FF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_USE_SX_TACT_TEXT {
            get {
                return ResourceManager.GetString("PLC_ONL_USE_SX_TACT_TEXT", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_IOGDLG_0LVL_3000M {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_IOGDLG_0LVL_3000M", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_IOGDLG_PLVL_3000M {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_IOGDLG_PLVL_3000M", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_MSG_MDLDLG35 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_MSG_MDLDLG35", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_OPENPIO_NOT_CONNECT_EPH {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_OPENPIO_NOT_CONNECT_EPH", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_RESBACKUPCPU {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_RESBACKUPCPU", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_RESNOTSELECT {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_RESNOTSELECT", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG192 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG192", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG202 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG202", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG44 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG44", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG45 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG45", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG46 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG46", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_SYSMSG69 {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_SYSMSG69", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_TVIEW_ESX2ESIF {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_TVIEW_ESX2ESIF", resourceCulture);
            }
        }
        
        internal static string PLC_SYS_IDS_TVIEW_ESX2ESIF_ESX {
            get {
                return ResourceManager.GetString("PLC_SYS_IDS_TVIEW_ESX2ESIF_ESX", resourceCulture);
            }
        }
        
        internal static string POWA {
            get {
                return ResourceManager.GetString("POWA", resourceCulture);
            }
        }
        
        internal static string POWB {
            get {
                return ResourceManager.GetString("POWB", resourceCulture);
            }
        }
        
        internal static string ProductFile {
            get {
                return ResourceManager.GetString("ProductFile", resourceCulture);
            }
        }
        
        internal static string ProjectFileOverwriteMessage {
            get {
                return ResourceManager.GetString("ProjectFileOverwriteMessage", resourceCulture);
            }
        }
        
        internal static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        internal static string ProtectTitle {
            get {
                return ResourceManager.GetString("ProtectTitle", resourceCulture);
            }
        }
        
        internal static string RangeSpecification {
            get {
                return ResourceManager.GetString("RangeSpecification", resourceCulture);
            }
        }
        
        internal static string RAS_DiagnosisDetailsInformation {
            get {
                return ResourceManager.GetString("RAS_DiagnosisDetailsInformation", resourceCulture);
            }
        }
        
        internal static string RAS_ErrorCom {
            get {
                return ResourceManager.GetString("RAS_ErrorCom", resourceCulture);
            }
        }
        
        internal static string RAS_ErrorOther {
            get {
                return ResourceManager.GetString("RAS_ErrorOther", resourceCulture);
            }
        }
        
        internal static string RAS_ErrorProsess {
            get {
                return ResourceManager.GetString("RAS_ErrorProsess", resourceCulture);
            }
        }
        
        internal static string RAS_ErrorTimeout {
            get {
                return ResourceManager.GetString("RAS_ErrorTimeout", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_B_EXT {
            get {
                return ResourceManager.GetString("RAS_FILE_B_EXT", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_DEFAULT {
            get {
                return ResourceManager.GetString("RAS_FILE_DEFAULT", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_ES0 {
            get {
                return ResourceManager.GetString("RAS_FILE_ES0", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_EXT {
            get {
                return ResourceManager.GetString("RAS_FILE_EXT", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_FE {
            get {
                return ResourceManager.GetString("RAS_FILE_FE", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_NA {
            get {
                return ResourceManager.GetString("RAS_FILE_NA", resourceCulture);
            }
        }
        
        internal static string RAS_FILE_SM {
            get {
                return ResourceManager.GetString("RAS_FILE_SM", resourceCulture);
            }
        }
        
        internal static string RAS_SystemConfiguration {
            get {
                return ResourceManager.GetString("RAS_SystemConfiguration", resourceCulture);
            }
        }
        
        internal static string RAS_SystemConfigurationInformation {
            get {
                return ResourceManager.GetString("RAS_SystemConfigurationInformation", resourceCulture);
            }
        }
        
        internal static string RAS_UserDefinitionComposition {
            get {
                return ResourceManager.GetString("RAS_UserDefinitionComposition", resourceCulture);
            }
        }
        
        internal static string RASError_Condition_Busy {
            get {
                return ResourceManager.GetString("RASError_Condition_Busy", resourceCulture);
            }
        }
        
        internal static string RASError_DataError {
            get {
                return ResourceManager.GetString("RASError_DataError", resourceCulture);
            }
        }
        
        internal static string RASError_StatusError {
            get {
                return ResourceManager.GetString("RASError_StatusError", resourceCulture);
            }
        }
        
        internal static string RASTitle {
            get {
                return ResourceManager.GetString("RASTitle", resourceCulture);
            }
        }
        
        internal static string RemoteIO {
            get {
                return ResourceManager.GetString("RemoteIO", resourceCulture);
            }
        }
        
        internal static string RemoteIO_EN {
            get {
                return ResourceManager.GetString("RemoteIO_EN", resourceCulture);
            }
        }
        
        internal static string RemoteIO_JP {
            get {
                return ResourceManager.GetString("RemoteIO_JP", resourceCulture);
            }
        }
        
        internal static string SaveFailure {
            get {
                return ResourceManager.GetString("SaveFailure", resourceCulture);
            }
        }
        
        internal static string Selection {
            get {
                return ResourceManager.GetString("Selection", resourceCulture);
            }
        }
        
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        internal static string SlotNo {
            get {
                return ResourceManager.GetString("SlotNo", resourceCulture);
            }
        }
        
        internal static string SlotNoLabel {
            get {
                return ResourceManager.GetString("SlotNoLabel", resourceCulture);
            }
        }
        
        internal static string Spec {
            get {
                return ResourceManager.GetString("Spec", resourceCulture);
            }
        }
        
        internal static string SpecialData {
            get {
                return ResourceManager.GetString("SpecialData", resourceCulture);
            }
        }
        
        internal static string SpendPowerLabel {
            get {
                return ResourceManager.GetString("SpendPowerLabel", resourceCulture);
            }
        }
        
        internal static string SpinBox {
            get {
                return ResourceManager.GetString("SpinBox", resourceCulture);
            }
        }
        
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        internal static string StructureDefinition {
            get {
                return ResourceManager.GetString("StructureDefinition", resourceCulture);
            }
        }
        
        internal static string StructureDefinitionTextFormat10 {
            get {
                return ResourceManager.GetString("StructureDefinitionTextFormat10", resourceCulture);
            }
        }
        
        internal static string StructureDefinitionTextFormat16 {
            get {
                return ResourceManager.GetString("StructureDefinitionTextFormat16", resourceCulture);
            }
        }
        
        internal static string SXbus {
            get {
                return ResourceManager.GetString("SXbus", resourceCulture);
            }
        }
        
        internal static string SystemConfiguration {
            get {
                return ResourceManager.GetString("SystemConfiguration", resourceCulture);
            }
        }
        
        internal static string SystemConfiguration_EN {
            get {
                return ResourceManager.GetString("SystemConfiguration_EN", resourceCulture);
            }
        }
        
        internal static string SystemConfiguration_JP {
            get {
                return ResourceManager.GetString("SystemConfiguration_JP", resourceCulture);
            }
        }
        
        internal static string TextInput {
            get {
                return ResourceManager.GetString("TextInput", resourceCulture);
            }
        }
        
        internal static string TLinkNo {
            get {
                return ResourceManager.GetString("TLinkNo", resourceCulture);
            }
        }
        
        internal static string Tool {
            get {
                return ResourceManager.GetString("Tool", resourceCulture);
            }
        }
        
        internal static string ToolName {
            get {
                return ResourceManager.GetString("ToolName", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UserInput {
            get {
                return ResourceManager.GetString("UserInput", resourceCulture);
            }
        }
        
        internal static string USERNAME_STANDBY {
            get {
                return ResourceManager.GetString("USERNAME_STANDBY", resourceCulture);
            }
        }
    }
}
