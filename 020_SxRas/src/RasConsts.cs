namespace SxRas
{
    /// <summary>
    /// Numbers shared by the RAS analyzers: RAS block numbers, SM word offsets and failure IDs
    /// (word * 16 + bit of the diagnosis area).
    /// </summary>
    public static class RasConsts
    {
        public const int BIT_COUNT_WORD = 16;

        // SM words holding the SX bus failure detail, for a heavy and for a light failure.
        public const int I10_SPH_SM_NM = 10;
        public const int I11_SPH_SM_OTH = 11;

        // RAS blocks read beside the SM area: each Sx station's status and its module type.
        public const int I44_SOURCE_MOD = 0x2C;
        public const int I45_DUP_MOD_TYPE = 0x2D;

        // Failure IDs that the module analyzer reports.
        public const int I832 = 832;
        public const int I833 = 833;
        public const int I1088 = 1088;
        public const int I1089 = 1089;
        public const int I2048_MDL_PWR_ON = 2048;
        public const int I2176_MDL_PWR_OFF = 2176;

        /// <summary>
        /// The analyzer a terminal entry of the diagnosis dictionary (.dic) names: the type field
        /// of its child address (1 to 15; 0 is a non-terminal entry).
        /// </summary>
        public static class RasAnalyzerType
        {
            public const int CPU = 1;
            public const int PowerSupply = 2;
            public const int MEMmodule = 3;
            public const int SXbus = 4;
            public const int Application = 5;
            public const int Modules = 6;
            public const int Others = 7;
            public const int USRInterrupt = 8;
        }
    }
}
