/*
 * Reads the SYSDEF02.BDF table from a given directory and exposes two values from it: the byte at
 * offset 4 as a tact time and the 16-bit word at offset 6 as mode flags. The path constructor
 * first sets es_Mode from the directory name. It then calls LoadFromFile, which opens the file and
 * hands the stream to LoadFromStream to fill _tactTime and _initialMode. TactTime scales the
 * stored byte by a factor chosen by es_Mode, while NonZeroStart and WaitForTimeoutOnCheck each
 * test one bit of the word. A failed load only changes SysdefResult, so both raw fields stay at
 * zero.
 */
using System;
using System.IO;
using SysdefineLib;

namespace SysdefInfo
{
    /// <summary>
    /// システム情報のSYSDEF02.BDF用クラス
    /// </summary>
    public class Sysdef02Accessor
    {
        #region 定数

        /// <summary>
        /// ファイル読み込みの相対位置[TactTime]
        /// </summary>
        private const long FILE_SEEK_POS_TACTTIME = 0x04;

        /// <summary>
        /// ファイル読み込みの相対位置[InitialMode]
        /// </summary>
        private const long FILE_SEEK_POS_INITMODE = 0x06;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        private const long FILE_SIZE_SYSDEF02 = 0x08;

        /// <summary>
        /// 処理時間チェックにより、「非ゼロスタート」ビットを変更する
        /// </summary>
        private const long MAXK_BIT_NONZERO_START = 0x4000;

        /// <summary>
        /// 処理時間チェックは、タイムアウトを含めた時間にする
        /// </summary>
        private const long MAXK_BIT_WAIT_TIMEOUT  = 0x1000;

        #endregion

        #region 変数

        /// <summary>
        /// タクトタイム
        /// </summary>
        private byte _tactTime;

        /// <summary>
        /// 初期値
        /// </summary>
        private ushort _initialMode;

        /// <summary>
        /// ES7000か判別する
        /// </summary>
        private bool es_Mode;

        /// <summary>
        /// SYSDEF02処理結果
        /// </summary>
        private SYS_DEF_RESULT _sysdefResult;

        #endregion

        #region プロパティ

        /// <summary>
        /// [ReadOnly]タクトタイム(µS)[時間長]
        /// </summary>
        public float TactTime
        {
            get
            {
                // One unit is 0.5 µS normally and 0.125 µS in ES mode, and a stored 0 reads as 1.0
                // in both; for example byte 10 gives 5.0 or 1.25, and byte 255 gives 127.5 or
                // 31.875.
                if(!this.es_Mode)
                {
                    if(_tactTime == 0)
                        return 1.0f;
                    else
                        return (0.5f * _tactTime);
                }
                else
                {
                    if (_tactTime == 0)
                        return 1.0f;
                    else
                        return (0.125f * _tactTime);
                }
            }
        }
        /// <summary>
        /// [ReadOnly]「非ゼロスタート」ビットを処理時間チェックにより変更する
        /// </summary>
        public bool NonZeroStart
        {
            get
            {
                // Example: _initialMode 0x5000 contains both 0x4000 and 0x1000, so NonZeroStart
                // and WaitForTimeoutOnCheck are both true, while 0x1000 alone makes only the
                // latter true.
                return !(0 == (_initialMode & MAXK_BIT_NONZERO_START));
            }
        }

        /// <summary>
        /// [ReadOnly]処理時間チェックは、タイムアウトを含めた時間にする
        /// </summary>
        public bool WaitForTimeoutOnCheck
        {
            get
            {
                return !(0 == (_initialMode & MAXK_BIT_WAIT_TIMEOUT));
            }
        }

        #endregion

        #region 関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Sysdef02Accessor()
        {
            _tactTime    = 0;
            _initialMode = 0;
            this.es_Mode = false;
            _sysdefResult = SYS_DEF_RESULT.OK;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">指定パス</param>
        public Sysdef02Accessor(string path)
        {
            // IndexOf returns -1 when the text is absent and 0 for a match at the very start, so
            // only a match after the first character sets ES mode; a null path throws here before
            // any file access.
            if (0 < path.IndexOf("ESBus0") || 0 < path.IndexOf("ESBus1"))
            {
                this.es_Mode = true;
            }

            string filename = Path.Combine(path, SysdefineConst.FILE_SYSDEF02);

            // A missing file, a file under 8 bytes and a read exception all end as
            // CANNOT_READ_FILE, and FILE_NOT_FOUND is never set; on success the result keeps its
            // default value, OK.
            if (!LoadFromFile(filename))
            {
                _sysdefResult = SYS_DEF_RESULT.CANNOT_READ_FILE;
            }
        }

        /// <summary>
        /// タクトタイムデータ取得
        /// </summary>
        public byte GetTactTimeData()
        {
            // Returns the raw stored byte, without the scaling that TactTime applies.
            return _tactTime;
        }
        /// <summary>
        /// 初期値取得
        /// </summary>
        public ushort GetInitialModeDaata()
        {
            return _initialMode;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// ファイルよりシステム情報を読み込みを行う
        /// </summary>
        /// <param name="filename">開くし</param>
        /// <returns>読み込み結果</returns>
        private bool LoadFromFile(string filename)
        {
            bool bRet = false;
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    // Any exception from opening or reading is caught below and turned into false,
                    // and the using block closes the stream in either case.
                    using(FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        bRet = LoadFromStream(stream);
                    }
                }
                catch
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// ストリームよりシステム情報を読み込みを行う
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>読み込み結果</returns>
        private bool LoadFromStream(Stream stream)
        {
            bool bRet = false;
            // A length of at least 8 bytes guarantees that offsets 4 through 7 exist, so neither
            // read reaches end of stream; the byte at offset 5 is skipped.
            if ((null != stream) && (FILE_SIZE_SYSDEF02 <= stream.Length))
            {
                // タクトタイム読込
                stream.Seek(FILE_SEEK_POS_TACTTIME, SeekOrigin.Begin);
                _tactTime = (byte)stream.ReadByte();

                // 初期値読込
                stream.Seek(FILE_SEEK_POS_INITMODE, SeekOrigin.Begin);
                // Takes the bytes at offsets 6 and 7, in the order StreamEx.ReadWord reads them.
                _initialMode = StreamEx.ReadWord(stream);

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// SYSDEF02処理結果
        /// </summary>
        public SYS_DEF_RESULT SysdefResult
              {
                  get { return _sysdefResult; }
                  set { _sysdefResult = value; }
              }

        #endregion

    }
}
