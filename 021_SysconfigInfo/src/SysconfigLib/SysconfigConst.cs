namespace SysconfigLib
{
    /// <summary>
    /// システム構成情報ファイルの定数クラス
    /// </summary>
    public class SysconfigConst
    {
        /// <summary>
        /// 汎用ファイル名
        /// </summary>
        public const string FILE_SYSCNFIG = "SYSCNFIG.DEF";

        /// <summary>
        /// S10識別情報ファイル名
        /// </summary>
        public const string FILE_SYSCNF0A = "SYSCNF0A.DEF";

        /// <summary>
        /// Sx識別情報ファイル名
        /// </summary>
        public const string FILE_SYSCNF0B = "SYSCNF0B.DEF";

        /// <summary>
        /// モジュール形式コード情報
        /// </summary>
        public enum ModuleType : byte
        {
            /// <summary>
            /// Several members below share one value (0xB0, 0xD1, 0xD8), so converting such a byte
            /// back to a name gives just one of them.
            /// </summary>
            CODE_00 = 0x00,

            /// <summary>
            /// Special機能モジュール
            /// </summary>
            FuncIO_B0 = 0xB0,

            /// <summary>
            /// Special機能モジュール
            /// </summary>
            Special_B0 = 0xB0,

            /// <summary>
            /// CPU間リンクを除きすべての通信
            /// </summary>
            CommunicationModule_C8 = 0xC8,

            /// <summary>
            /// ネットワーク
            /// </summary>
            OnRemoteCommunicationModule_CC = 0xCC,

            /// <summary>
            /// MELSECNET/H（リモートマスタ機能）
            /// </summary>
            RmMstr_D1 = 0xD1,

            /// <summary>
            /// MELSECNET/H（リモートマスタ機能）
            /// </summary>
            TLL_D1 = 0xD1,

            /// <summary>
            /// MELSECNET/H（リモートマスタ機能）
            /// </summary>
            FTL_D1 = 0xD1,

            /// <summary>
            /// 収集コントローラ
            /// </summary>
            Colct_D8 = 0xD8,

            /// <summary>
            /// MELSECNET/H（リモートマスタ機能内蔵）
            /// </summary>
            RmMstr_D8 = 0xD8,

            /// <summary>
            /// MELSECNET/H拡張（リモートマスタ機能）
            /// </summary>
            RmMstrExt_DA = 0xDA,

            /// <summary>
            /// サポートマスタ機能
            /// </summary>
            SupportMaster = 0xDB,

            /// <summary>
            /// MELSECNET/H（リモートマスタ機能、リモートI/O局機能内蔵）
            /// </summary>
            RmMstrIOExt_DC = 0xDC,

            /// <summary>
            /// 基本CPUモジュール
            /// </summary>
            Cpu_E0 = 0xE0
        }
    }
}
