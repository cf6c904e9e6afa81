/*
 * Holds the bare file names of the system definition tables and related pattern and configuration
 * files as compile-time string constants. Callers build full paths by joining a directory with one
 * of these names, as Sysdef02Accessor does with FILE_SYSDEF02. Most names are SYSDEF followed by
 * two uppercase hex digits and the .BDF or .DAT extension, and the two format strings produce that
 * form for any number. The class keeps no state, its constructor does nothing, and every member is
 * reached through the type name.
 */
namespace SysdefineLib
{
    /// =======================================================================
    /// <summary>
    ///  システム情報定義ファイルの定数定義クラス
    /// </summary>
    /// =======================================================================
    public class SysdefineConst
    {
        //各種システム情報定義テーブル
        public const string    FILE_SYSDEF01            = "SYSDEF01.BDF";          // タイミング共通部
        /// <summary>
        /// Sysdef02Accessor joins this name to its directory with Path.Combine. Because it is a
        /// const, the string is copied into each referencing assembly at build time, so changing it
        /// requires those assemblies to be rebuilt.
        /// </summary>
        public const string    FILE_SYSDEF02            = "SYSDEF02.BDF";          // タイミング共通部（２）
        public const string    FILE_SYSDEF03            = "SYSDEF03.BDF";          // テスト条件共通部（１）
        public const string    FILE_SYSDEF04            = "SYSDEF04.BDF";          // テスト条件共通部（２）
        public const string    FILE_SYSDEF05            = "SYSDEF05.BDF";          // テスト条件共通部（３）
        public const string    FILE_SYSDEF06            = "SYSDEF06.BDF";          // テスト条件共通部（４）
        public const string    FILE_SYSDEF07            = "SYSDEF07.BDF";          // 交流部
        public const string    FILE_SYSDEF08            = "SYSDEF08.BDF";          // フェイル検出制御

        public const string    FILE_SYSDEF10            = "SYSDEF10.BDF";          // リレー制御
        public const string    FILE_SYSDEF11            = "SYSDEF11.BDF";          // ハンドシェーク制御情報(注文書２より）
        public const string    FILE_SYSDEF12            = "SYSDEF12.BDF";
        public const string    FILE_SYSDEF13            = "SYSDEF13.BDF";
        public const string    FILE_SYSDEF14            = "SYSDEF14.BDF";

        /// <summary>
        /// This class declares no constant for suffixes 15 and 16; formatting FILE_SYSDEFXX with
        /// 0x15 or 0x16 produces those names.
        /// </summary>
        public const string    FILE_SYSDEF17            = "SYSDEF17.BDF";
        public const string    FILE_SYSDEF18            = "SYSDEF18.BDF";          // ＪＴＡＧ部
        public const string    FILE_SYSDEF19            = "SYSDEF19.BDF";          // ＪＴＡＧ部２
        public const string    FILE_SYSDEF1A            = "SYSDEF1A.BDF";          // ＦＦＣ部１
        public const string    FILE_SYSDEF1B            = "SYSDEF1B.BDF";          // ＦＦＣ部２
        public const string    FILE_SYSDEF1C            = "SYSDEF1C.BDF";			//uM1C15MU独自拡張
        public const string    FILE_SYSDEF1D            = "SYSDEF1D.BDF";          // （１０ｎｓ以下用可変Ｌｔ
                                                                                    //   １０ｎｓテーブル追加）

        public const string    FILE_SYSDEF20            = "SYSDEF20.BDF";          // S39格納領域

        /// <summary>
        /// The trailing descriptions repeat across 28 to 31, but each constant still names a
        /// distinct file, told apart only by its two-digit suffix.
        /// </summary>
        public const string    FILE_SYSDEF28            = "SYSDEF28.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF29            = "SYSDEF29.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF2A            = "SYSDEF2A.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF2B            = "SYSDEF2B.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF2C            = "SYSDEF2C.BDF";
        public const string    FILE_SYSDEF2D            = "SYSDEF2D.BDF";
        public const string    FILE_SYSDEF2E            = "SYSDEF2E.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF2F            = "SYSDEF2F.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF30            = "SYSDEF30.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF31            = "SYSDEF31.BDF";          // VARP1アドレステーブル定義
        public const string    FILE_SYSDEF40            = "SYSDEF40.BDF";          // S33格納領域  特定テスト処理で使用
                                                        //   → ９データ付Ｃ／Ｌ用交流ＦＣＧ格納領域へ変更
        public const string    FILE_SYSDEF41            = "SYSDEF41.BDF";

        public const string    FILE_SYSDEF48            = "SYSDEF48.BDF";          // サバ／サイクルＳ０／ＳＩ情報テーブル

        public const string    FILE_SYSDEF49            = "SYSDEF49.BDF";
        /// <summary>
        /// The suffix in each constant name matches the hex digits inside its string, here 4A
        /// through 4F.
        /// </summary>
        public const string    FILE_SYSDEF4A            = "SYSDEF4A.BDF"; // CHARGE/DISCHARGE対応ＦＦＣ //
        public const string    FILE_SYSDEF4B            = "SYSDEF4B.BDF"; // 拡張定義追加 
        public const string    FILE_SYSDEF4C            = "SYSDEF4C.BDF";
        public const string    FILE_SYSDEF4D            = "SYSDEF4D.BDF"; // CHAGE/DISCHARGE対応ＦＩＣ
        public const string    FILE_SYSDEF4E            = "SYSDEF4E.BDF"; // CHAGE/DISCHARGE時のCLSパターンを格納
        public const string    FILE_SYSDEF4F            = "SYSDEF4F.BDF"; // CHAGE/DISCHARGE時のCLKフラグを紐つける
        public const string    FILE_SYSDEF50            = "SYSDEF50.BDF";
        public const string    FILE_SYSDEF51            = "SYSDEF51.BDF"; // Charge / Discharge 対応ＦＬＧ部


        public const string    FILE_SYSDEF52            = "SYSDEF52.BDF"; // Charge / Discharge 対応ＦＰＸ部
        public const string    FILE_SYSDEF53            = "SYSDEF53.BDF"; // OSCICLE SYNCHRO

        public const string    FILE_SYSDEF54   = "SYSDEF54.BDF"; // PGU Charge / Discharge 対応ＦＯＳ部 uM1P02C5_PFG用
        public const string    FILE_SYSDEF55   = "SYSDEF55.BDF"; // ESPIN load address for PGU vector
        public const string    FILE_SYSDEF56   = "SYSDEF56.BDF"; // PGFILDのAddress set用
        public const string    FILE_SYSDEF57   = "SYSDEF57.BDF"; // SYSDEF57 Wait(Hold)信号制御システム追加
        public const string    FILE_SYSDEF60   = "SYSDEF60.BDF"; // uM1P21B1 add coompresion setting
        public const string    FILE_SYSDEF61   = "SYSDEF61.BDF"; // uM1P21B1 add coompresion setting

        /// <summary>
        /// These constants are declared after the 5x and 6x names, so declaration order is not
        /// numeric order; find a table by its name, not by its position in the class.
        /// </summary>
        public const string    FILE_SYSDEF0A    = "SYSDEF0A.BDF";
        public const string    FILE_SYSDEF0C    = "SYSDEF0C.BDF";

        /// <summary>
        /// The suffixes 88 to 8D form a run of six consecutive values, as do 98 to 9D below.
        /// </summary>
        public const string    FILE_SYSDEF88    = "SYSDEF88.BDF";
        public const string    FILE_SYSDEF89    = "SYSDEF89.BDF";
        public const string    FILE_SYSDEF8A    = "SYSDEF8A.BDF";
        public const string    FILE_SYSDEF8B    = "SYSDEF8B.BDF";
        public const string    FILE_SYSDEF8C    = "SYSDEF8C.BDF";
        public const string    FILE_SYSDEF8D    = "SYSDEF8D.BDF";

        public const string    FILE_SYSDEF98    = "SYSDEF98.BDF";
        public const string    FILE_SYSDEF99    = "SYSDEF99.BDF";
        public const string    FILE_SYSDEF9A    = "SYSDEF9A.BDF";
        public const string    FILE_SYSDEF9B    = "SYSDEF9B.BDF";
        public const string    FILE_SYSDEF9C    = "SYSDEF9C.BDF";
        public const string    FILE_SYSDEF9D    = "SYSDEF9D.BDF";

        /// <summary>
        /// B0 is declared before A8, which is another place where declaration order does not follow
        /// numeric order.
        /// </summary>
        public const string    FILE_SYSDEFA0    = "SYSDEFA0.BDF";

        public const string    FILE_SYSDEFB0    = "SYSDEFB0.BDF";

        /// <summary>
        /// A8 to AF is a run of eight consecutive suffixes, and B8 to BF below is another.
        /// </summary>
        public const string    FILE_SYSDEFA8    = "SYSDEFA8.BDF";
        public const string    FILE_SYSDEFA9    = "SYSDEFA9.BDF";
        public const string    FILE_SYSDEFAA    = "SYSDEFAA.BDF";
        public const string    FILE_SYSDEFAB    = "SYSDEFAB.BDF";
        public const string    FILE_SYSDEFAC    = "SYSDEFAC.BDF";
        public const string    FILE_SYSDEFAD    = "SYSDEFAD.BDF";
        public const string    FILE_SYSDEFAE    = "SYSDEFAE.BDF";
        public const string    FILE_SYSDEFAF    = "SYSDEFAF.BDF";

        public const string    FILE_SYSDEFB8    = "SYSDEFB8.BDF";
        public const string    FILE_SYSDEFB9    = "SYSDEFB9.BDF";
        public const string    FILE_SYSDEFBA    = "SYSDEFBA.BDF";
        public const string    FILE_SYSDEFBB    = "SYSDEFBB.BDF";
        public const string    FILE_SYSDEFBC    = "SYSDEFBC.BDF";
        public const string    FILE_SYSDEFBD    = "SYSDEFBD.BDF";
        public const string    FILE_SYSDEFBE    = "SYSDEFBE.BDF";
        public const string    FILE_SYSDEFBF    = "SYSDEFBF.BDF";





        // I/OGメモリパターン格納データファイル定義
        public const string    FILE_SYSIOG18    = "SYSIOG18.DEF";
        /// <summary>
        /// The SYSIOG names use the .DEF extension instead of .BDF. Their suffixes 18 to 1D match
        /// those of FILE_SYSDEF18 through FILE_SYSDEF1D.
        /// </summary>
        public const string    FILE_SYSIOG19    = "SYSIOG19.DEF";
        public const string    FILE_SYSIOG1A    = "SYSIOG1A.DEF";
        public const string    FILE_SYSIOG1B    = "SYSIOG1B.DEF";
        public const string    FILE_SYSIOG1C    = "SYSIOG1C.DEF";
        public const string    FILE_SYSIOG1D    = "SYSIOG1D.DEF";

        /// <summary>
        /// 8D and 9D repeat the last suffix of the SYSDEF 88 to 8D and 98 to 9D runs, with the
        /// SYSIOG prefix.
        /// </summary>
        public const string    FILE_SYSIOG8D    = "SYSIOG8D.DEF";
        public const string    FILE_SYSIOG9D    = "SYSIOG9D.DEF";

        // SFB用データファイル
        public const string    FILE_SFBMAP      = "SFBMAP.BDF";

        // SYSCNF定義用
        public const string    FILE_SYSCNFIG    = "SYSCNFIG.DEF";

        // 特殊定義ファイル名生成用
        public const string    FILE_SYSDEFXX    = "SYSDEF{0:X2}.BDF";
        // 特殊パターンファイル名生成用
        public const string    FILE_SYSDEF18_DAT    = "SYSDEF18.DAT";
        /// <summary>
        /// The .DAT constants cover only suffixes 18 to 1C, so a 1D or any other .DAT name has to
        /// come from FILE_SYSDEFXX_DAT.
        /// </summary>
        public const string    FILE_SYSDEF19_DAT    = "SYSDEF19.DAT";
        public const string    FILE_SYSDEF1A_DAT    = "SYSDEF1A.DAT";
        public const string    FILE_SYSDEF1B_DAT    = "SYSDEF1B.DAT";
        public const string    FILE_SYSDEF1C_DAT    = "SYSDEF1C.DAT";
        /// <summary>
        /// The {0:X2} format writes the argument in uppercase hex padded to two digits. Formatting
        /// with 0x1D gives "SYSDEF1D.DAT", 10 gives "SYSDEF0A.DAT", and 0x100 gives the three-digit
        /// "SYSDEF100.DAT". The .BDF pattern FILE_SYSDEFXX works the same way, so 0x0A reproduces
        /// FILE_SYSDEF0A.
        /// </summary>
        public const string    FILE_SYSDEFXX_DAT    = "SYSDEF{0:X2}.DAT";

        // MB5097N用定義
        public const string    FILE_SYSCNF0A    = "SYSCNF0A.DEF";
        /// <summary>
        /// These names share the .DEF extension with FILE_SYSCNFIG, but they take a two-digit hex
        /// suffix in place of the IG ending.
        /// </summary>
        public const string    FILE_SYSCNF0B    = "SYSCNF0B.DEF";

        // ＨＤＭＯン１６ビット領域定義
        public const string    FILE_PGFILD      = "PGFILD.DAT";

        // ＨＤＭＯン１６ビット変化点領域定義
        public const string    FILE_PGFILD_CHG      = "PGFILD_CHG.DAT";




        /// -----------------------------------------------------------------------
        /// <summary>
        ///     SysdefineConstクラスのインスタンスを初期化します
        /// </summary>
        /// -----------------------------------------------------------------------
        public SysdefineConst()
        {
        }
    }
}
