using System;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    static class Program
    {
        /// <summary>
        /// Node types: the Type of a configuration node and the NodeType of a product in the
        /// catalogue. Fixed by the numbers the code compares with: 0 rack, 1 network adapter,
        /// 2 slot, 3 IPU, 6 I/O module (M3150S, the type getIPU2IOData reads), 7 IPU2,
        /// 14 internal I/O, 36 direct IPU2. IOM is the I/O master that holds lines, then modules,
        /// then points, as the diagnosis walks it.
        /// </summary>
        public enum NAType
        {
            RACK = 0, NAUNIT = 1, SLOT = 2, IPU = 3, HAZARD_WEAPON = 4, PSL_B = 5, M3150S = 6, IPU2 = 7,
            POW_B = 8, POW_B_IOM = 9, MODULE_UNIT_NETM = 10, PSL_A = 11, IOM = 12, TCPIP = 13, IAIO = 14,
            SERVERMODULE = 15, POWER_NETWORK = 16, SHAREDMEMORY = 17, ENSERVER = 18, REALMEMORY = 19,
            SLAVE_PINJACK = 20, MEM_NETM = 21, OAIA = 22, HIC = 23, S_BOARD_EXTRA_AIO = 24, NEWSERVER = 25,
            ENSERVERLOADER = 26, AIP = 27, DIP = 28, IPU2IOM = 29, DUALDRIVER_HMR = 30, UVA = 31, NA_S = 32,
            DIP2 = 36,
        }

        /// <summary>
        /// How a product's children are numbered (Sort in the catalogue; 0, the default, is none of
        /// these). Fixed by the numbers the code compares with: 5 and 6 the terminals, 11 remote I/O.
        /// </summary>
        public enum XMLSORT
        {
            SRT_indpend = 1, SRT_depend = 2, SRT_hazard = 3, SRT_unlimited = 4, SRT_terminal = 5,
            SRT_term_option = 6, SRT_option24 = 7, SRT_Ext_IOM = 8,
        }

        /// <summary>
        /// Tab (T_) and item (D_) indexes of the property pages of a network adapter: the system
        /// configuration is item 0 of tab 1, where the converter (004) writes it.
        /// </summary>
        public enum PConf
        {
            T_CONFIG_NA = 1, D_CONFIG_NA = 0, D_CONFIG_DUAL = 1, T_HARDWARE = 0, D_HARDWARE = 0,
        }

        /// <summary>Bits in a word and in a nibble.</summary>
        public enum NABit { TO_NIBBLE = 4, TO_WORD_BIT = 16 }

        /// <summary>Overlay images of the tree (ImageList_SetOverlayImage slots 1 to 6).</summary>
        public enum NAImages { NOT_DEFINED = 1, NOT_DEFINED_UP = 2, NOT_USED = 3, MODULE_UNIT_NETM = 4, MEM_NETM = 5, OAIA2 = 6 }

        /// <summary>Execute modes of connectors beside the standard 0 to 7; multiple is mode 3.</summary>
        public enum EXECUTEMODE { multiple = 3, generator = 8, cpu = 9, ggmini = 10, gggate = 11 }

        /// <summary>
        /// How a product's node is named (NodeSignage in the catalogue); 0, the default, is neither:
        /// number, name and type code (NodeTextFormat).
        /// </summary>
        public enum XML_NODE_SIGNAGE { SIGNAGE_MODULENAME = 1, SIGNAGE_TYPECODE = 2 }

        /// <summary>The network adapter's mode (Extension in the catalogue).</summary>
        public enum NAAttitude { STANDARD = 0, EXTENSION = 1 }

        /// <summary>The I/O type of an IPU unit.</summary>
        public enum IpuUnitType { BINARY = 0, PULSE = 1 }

        /// <summary>Whether a product is mounted alone (SingleImplement in the catalogue).</summary>
        public enum XMLImplementUnit { MULTIPLE = 0, SINGLE = 1 }

        /// <summary>Special attribute of a property item (Special in the catalogue).</summary>
        public enum NASpecialAttribute { NONE = 0, DIP_LINE = 9 }

        /// <summary>
        /// Assigned nowhere in this class, so AppSetting stays null unless another part of the
        /// program sets this field first.
        /// </summary>
        public static CAppSetting m_appSetting ;
        public static CAppSetting AppSetting
        {
            get { return m_appSetting; }
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Started by itself, the editor takes Cdll.run's arguments: catalogue, configuration,
            // protect (true/false), calling application, its revision, network adapter number;
            // or, with the execute mode first and the node type last, those of the mode form.
            if (args.Length == 8)
            {
                return (int)new Cdll().run(ulong.Parse(args[0]), args[1], args[2], bool.Parse(args[3]), args[4], args[5],
                                           int.Parse(args[6]), int.Parse(args[7]));
            }
            return (int)new Cdll().run(args[0], args[1], bool.Parse(args[2]), args[3], args[4], ulong.Parse(args[5]));
        }
    }
}
