#pragma warning disable 1591

namespace CONFIGTOOL.Properties {
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to W32.ADDR_Recipe_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D29 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W34.ADDR_Lot_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D30 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W36.ADDR_Job_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D31 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W38.ADDR_Product_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D32 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W3A.ADDR_SLOT_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D33 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W40.ADDR_Carrier_id.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D40 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W44.ADDR_Data_Time.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D44 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W44.ADDR_Data_Time.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N10D44_ACC_ADR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N10D44_ACC_ADR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W58.860_RESERVED.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N11D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N11D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W5C.ADDR_Active_Device.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N11D1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N11D1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W96.CH1_Capacity_Main-1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W98.CH1_Capacity_Main-2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W9A.CH1_Capacity_Sub-1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W9C.CH1_Capacity_Sub-2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W9E.CH2_Capacity_Main-1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W100.CH2_Capacity_Main-2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W102.CH2_Capacity_Sub-1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W104.CH2_Capacity_Sub-2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W106.CH3_Capacity_Main_1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D09 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W108.CH3_Capacity_Main-2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N20D0A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N20D0A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W12E.ADDR_Cassette_State.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N30D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N30D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W15A.ADDR_Link_State.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N40D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N40D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W15C.ADDR_Software_Version1.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N40D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N40D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W15E.ADDR_Software_Version2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N40D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N40D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W160.ADDR_Software_Version3.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N40D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N40D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W162.ADDR_Hand_Mapping.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N40D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N40D05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1A0.ADDR_ID_Reader_Type.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1A2.ADDR_Device_Option.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1A4.ADDR_USER_SW_OPT_1_ (SYSTTEM Option Software bit program 1 修改).
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1BB.ADDR_USER_SW_OPT_1_ (SYSTTEM Option Software bit program 1 修改).
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D03_42 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D03_42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1C2.ADDR_Sys_Option_4E.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D03_4E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D03_4E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1A6.ADDR_Software_Option2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1A8.ADDR_Software_Option3.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N50D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N50D05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1CC.ADDR_Level_1_Zero.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N58D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N58D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1CE.ADDR_Level_1_Slot.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N58D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N58D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1D0.ADDR_Level_2_Ctrl_Delay.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N58D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N58D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E2.ADDR_Teaching_Offset_R_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E4.ADDR_Teaching_Offset_Z_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W27E.ADDR_Teaching_Offset_Z_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D02_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D02_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E6.ADDR_Teaching_Offset_U_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W282.ADDR_Teaching_Offset_U_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D03_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D03_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2C2.ADDR_Teaching_Offset_U_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D03_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D03_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E8.ADDR_Teaching_Offset_D_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W284.ADDR_Teaching_Offset_D_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D04_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D04_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2C4.ADDR_Teaching_Offset_D_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D04_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D04_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1EA.ADDR_Teaching_Offset_J_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W286.ADDR_Teaching_Offset_J_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D05_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D05_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2C6.ADDR_Teaching_Offset_J_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D05_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D05_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E4,5,6,8,A_ADDR_Teaching_Offset xxxx.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W282,4,6,8,A_ADDR_Teaching_Offset xxxx_ESX.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D2_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D2_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E4,5,6,8,A_ADDR_Teaching_Offset xxxx .
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E4,5,6,8,A_ADDR_Teaching_Offset xxxx .
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W282,4,6,8,A_ADDR_Teaching_Offset xxxx_ESX.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D4_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D4_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2C2,4,6,8,A_ADDR_Teaching_Offset xxxx.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 282,4,6,8,A_ADDR_Teaching_Offset xxxx_ESX.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D5_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D5_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1E4,5,6,8,A_ADDR_Teaching_Offset xxxx .
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N61D6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N61D6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F0.ADDR_Jig_Teach_Offset_R_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N62D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N62D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2D8.ADDR_Jig_Teach_Offset_R_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N62D00_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N62D00_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N62D00_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N62D00_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F2.ADDR_Jig_Teach_Offset_T_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N63D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N63D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2DA.ADDR_Jig_Teach_Offset_T_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N63D00_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N63D00_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N63D00_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N63D00_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F4.ADDR_Jig_Right_Lift_offset.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N64D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N64D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F5.ADDR_Jig_Left_Lift_offset.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N64D1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N64D1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2DD.ADDR_Jig_Left_Lift_offset.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N64D1_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N64D1_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N64D1_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N64D1_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F6.ADDR_TB_Z_Error_Check_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2DE.ADDR_TB_Z_Error_Check_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D01_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D01_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D01_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D01_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1F8.ADDR_RB_T_Error_Check_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2E0.ADDR_RB_T_Error_Check_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D02_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D02_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D02_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D02_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1FA.ADDR_Map_Teach_Sensor_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2E2.ADDR_Map_Teach_Sensor_Value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D03_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D03_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1FC.ADDR_TA_Z_Turn.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2E4.ADDR_TA_Z_Turn.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D04_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D04_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1FC.ADDR_TA_Channel_Z_Point.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D04_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D04_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2CC.ADDR_TA_Z_Turn.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D04_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D04_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W1FE.ADDR_TA_Stage_Top_off_Set.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D05 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W200.ADDR_J_Axis_Move.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2E6.ADDR_J_Axis_Move.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D06_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D06_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D06_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D06_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W202.ADDR_ESX_Down_Left_Right.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D07 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2E8.ADDR_ESX_Down_Left_Right.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D07_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D07_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D07_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D07_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W204.ADDR_ESX_Down_Right_Left.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W2C0.CH1_ADDR_ESX_Down_Left_Right.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N65D4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N65D4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W37C.ADDR_ESKY_Channel_No.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N70D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N70D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W40E.ADDR_CH1_PRE_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W416.ADDR_CH1_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W41E.ADDR_CH2_PRE_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D10 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W426.ADDR_CH2_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D11 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W42E.ADDR_CH3_PRE_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D12 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W436.ADDR_CH3_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D13 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W43E.ADDR_CH4_PRE_PRC_nsp.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D14 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W446.ADDR_CH4_PRC_nsp.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D15 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W42C.ADDR_CH3-4_PRE_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W45E.ADDR_CH1_PRE_PRC2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D20 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W446.ADDR_CH2_PRC2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D21 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W43C.ADDR_Utility_Channel_#.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W47E.ADDR_CH3_PRE_PRC2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D30 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W466.ADDR_CH3_PRC2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D31 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W48E.ADDR_CH4_PRE_PRC2_NSP.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D32 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W496.ADDR_CH4_PRC2_NSP.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D33 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W44C.ADDR_CH3-4_PRE_PRC2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W45E.ADDR_CH2_PRE_PRC.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N80D5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N80D5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W463.ADDR_Elapsed_Time_For_Pick.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_N90D00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_N90D00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4B0.ADDR_ID_ReadCheck.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4B2.ADDR_SCREEN_OPT_2.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4B4.ADDR_CASSETTE_#.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4B6.ADDR_Teaching_Supple.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4CE.ADDR_Map Wfer Count.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4D0.ADDR_Search_AL_Angle.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W4D2.ADDR_Search_AL_Speed.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NA0D7 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NA0D7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W18C.ADDR_Bus_No_R_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NABUS_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NABUS_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W180.ADDR_Bus_Slot_No_R_Axis.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NABUS_SLOT_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NABUS_SLOT_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0002 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0003 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0004 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0005 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0006 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0010 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0011 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0020 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0030 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0040 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adapter Info.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0050 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teaching Addr Busy.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0058 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latched Teaching Data Check.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0060 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latched Teaching Data D Axis Check.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0060_ESX {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0060_ESX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latched Teaching Data R Axis Check.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0060_NA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0060_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latched Teaching Data J Axis Check.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0060_SPM {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0060_SPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OCR Input.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0070 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0080 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search AL Data.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0090 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME00A0 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME00A0", resourceCulture);
            }
        }
    }
}
