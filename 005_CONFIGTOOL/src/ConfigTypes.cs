namespace CONFIGTOOL
{
    /// <summary>Node types of the configuration file that the external interface (CexternalIF) walks.</summary>
    public class CconfigModule
    {
        public static class st_NODE_TYPE
        {
            public const int NA = (int)Program.NAType.NAUNIT;
            public const int SLOT = (int)Program.NAType.SLOT;
            public const int TLINK = (int)Program.NAType.IPU;
            public const int RIO = (int)Program.NAType.HAZARD_WEAPON;
            public const int RIM = (int)Program.NAType.PSL_B;
            public const int SLOTIOM = (int)Program.NAType.IOM;
            public const int SLOTIO = (int)Program.NAType.IPU2;
            public const int DIO = (int)Program.NAType.IPU2IOM;
            public const int DIRECTIPU_NA = (int)Program.NAType.DIP2;
        }
    }

    /// <summary>Node and module types of the I/O group setting.</summary>
    public static class CMakeConfigData
    {
        /// <summary>Direction of an I/O group: input or output.</summary>
        public const int TS_IN = 0;
        public const int TS_OUT = 1;
        public const int TVI_RESOURCE = 50;
        public const int TVE_ES = 51;
        public const int TVI_TERMINAL = 52;
        public const int TVI_CH = 53;
        public const int TVI_IPU2IO = (int)Program.NAType.IPU2IOM;
        public const int TVE_DIO = (int)Program.NAType.DIP;

        /// <summary>Module types that take part in the I/O group setting.</summary>
        public enum ParamID
        {
            eMDID_OPEN = 60,
            eMDID_PRIORITY_SLAVE = 61,
            eMDID_PRIORITY_SLAVE_SPH = 62,
            eMDID_REMOTE_MONI = 63,
        }
    }

    /// <summary>
    /// Special items of a structure definition (Special in the catalogue), as Form1's edits number
    /// them: the RAM areas 10 to 13 summed into the total 14, the switches 16, 24 and 25.
    /// </summary>
    public enum EStructureType
    {
        Meta = 10, Remark = 11, File = 12, Backup = 13, TotalWordNum = 14, FSCOperationSetting = 16, E0Response = 24, OffDelay = 25,
    }

    /// <summary>Modules whose slot opens a configurator workbook.</summary>
    public enum enumEM2_IP_MODULE_TYPE
    {
        IP_OPIOI = (int)Program.NAType.IPU2,
        IP_DIPU2 = (int)Program.NAType.DIP2,
    }

    /// <summary>The two backup areas of DATAAREA.INI.</summary>
    public enum EBackupAreaMode { current = 0, standard = 1 }

    /// <summary>Number bases of the catalogue's values.</summary>
    public enum EValueBase { HexNum = 16 }

    /// <summary>How a selection is saved: its text, or its index.</summary>
    public enum ESaveType { stringType = 0, intType = 1 }

    public static class EnumConfig
    {
        /// <summary>ES bus numbers; the normal system has none.</summary>
        public enum LocalSx { NORMAL_SYSTEM = -1, ES_BUS0 = 0, ES_BUS1 = 1 }
    }

    /// <summary>Return codes of the RAS reads.</summary>
    public enum RC { ERR_BASE = 0xFFFF }
}
