/*
 * Parses the main system configuration file: a 12-byte little-endian header followed by module
 * records read until the end of the file. SysconfigAccessor owns a SysconfigFile that
 * LoadFromSysconfigFile fills and returns. The header and item classes read themselves from the
 * stream and report success through a Result value instead of throwing. SysconfigItem also
 * classifies a record by its ModuleKind and ModuleRepresent codes, and SyscnfInfoAccessor uses
 * that to choose the modules whose ES files it loads. The header and item readers are virtual, so
 * SyscnfESAccessor reuses these classes with its own layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SysconfigInfo
{
    public class SysconfigAccessor
    {
        #region 定数リファレンス

        // モジュール情報のバイト数
        private const int SIZE_NAME_BUF = 64; // モジュール名バッファサイズ
        private const int SIZE_MODULE_ITEM_BUF = 70; // モジュール 1個あたりのバッファサイズ

        #endregion // 定数リファレンス 以上

        /// <summary>
        /// The single file object that LoadFromSysconfigFile fills; calling that method again on
        /// the same accessor appends to its Items.
        /// </summary>
        private SysconfigFile _sysconfig;

        public SysconfigAccessor()
        {
            _sysconfig = new SysconfigFile();
        }

        public SysconfigFile Sysconfig
        {
            get { return _sysconfig; }
            set { _sysconfig = value; }
        }

        // システム構成定義ファイルを読み込む
        internal SysconfigFile LoadFromSysconfigFile(string configurationFile)
        {
            try
            {
                if (File.Exists(configurationFile))
                {
                    FileStream fileStream = new FileStream(configurationFile, FileMode.Open, FileAccess.Read);
                    _sysconfig.Header.LoadHeaderFromStream(fileStream);
                    // A header failure ends the load here, with its result as the file result and
                    // no records read.
                    if (_sysconfig.Header.Result != SYS_CONF_RESULT.OK)
                    {
                        _sysconfig.SysconfResult = _sysconfig.Header.Result;
                        fileStream.Close();
                        return _sysconfig;
                    }
                    // Records start at offset 12, right after the header.
                    fileStream.Position = _sysconfig.Header.SIZE_HEADER;
                    SysconfigItem item;
                    while (fileStream.Position < fileStream.Length)
                    {
                        // Each constructor reads one record and advances the stream. The first
                        // failing record ends the loop with its result, while earlier records stay
                        // in Items.
                        item = new SysconfigItem(fileStream);
                        if (item.Result == SYS_CONF_RESULT.OK)
                        {
                            _sysconfig.Items.Add(item);
                        }
                        else
                        {
                            _sysconfig.SysconfResult = item.Result;
                            break;
                        }
                    }
                    fileStream.Close();
                }
                else
                {
                    _sysconfig.SysconfResult = SYS_CONF_RESULT.FILE_NOT_FOUND;
                }
            }
            catch
            {
                // Any exception, including one from opening the file, gives CANNOT_READ_FILE;
                // Items may already hold records read before the exception.
                _sysconfig.SysconfResult = SYS_CONF_RESULT.CANNOT_READ_FILE;
            }
            return _sysconfig;
        }

        // SysConfig.definitionファイルクラス
        public class SysconfigFile
        {
            private SysconfigHeader _sysconfigHeader;
            private List<SysconfigItem> _sysconfigItems;
            /// <summary>
            /// Starts as OK and changes only when the file is missing, cannot be read, or has a bad
            /// header or record.
            /// </summary>
            private SYS_CONF_RESULT _sysconfResult;

            // コンストラクタ
            public SysconfigFile()
            {
                _sysconfigHeader = new SysconfigHeader();
                _sysconfigItems = new List<SysconfigItem>();
                _sysconfResult = SYS_CONF_RESULT.OK;
            }

            // ヘッダ
            public SysconfigHeader Header
            {
                get { return _sysconfigHeader; }
                set { _sysconfigHeader = value; }
            }
            public List<SysconfigItem> Items
            {
                get { return _sysconfigItems; }
                set { _sysconfigItems = value; }
            }
            public SYS_CONF_RESULT SysconfResult
            {
                get { return _sysconfResult; }
                set { _sysconfResult = value; }
            }
        }

        // SysConfig.definition ヘッダクラス
        public class SysconfigHeader
        {
            /// <summary>
            /// Protected so SyscnfESHeader can fill these fields using its own layout and reuse the
            /// properties below.
            /// </summary>
            protected UInt16 _versionCheckCode;
            protected UInt32 _fileVersion;
            protected UInt16 _systemNodeNo; // システムノード数
            protected UInt16 _moduleInfoNo; // モジュール数
            protected UInt16 _slModuleNo; // シングルループモジュール数
            protected UInt16 _slTactTime; // シングルループタクト
            protected SYS_CONF_RESULT _result;

            public SysconfigHeader()
            {
            }

            #region メソッド
            // ヘッダを構造体へ読み込む。
            internal virtual void LoadHeaderFromStream(Stream stream)
            {
                try
                {
                    byte[] headerBuf = new byte[SIZE_HEADER];
                    // Always rewinds to offset 0, whatever the caller's position, and reads
                    // SIZE_HEADER bytes, which is 12 here.
                    stream.Position = 0;
                    stream.Read(headerBuf, 0, SIZE_HEADER);
                    this._versionCheckCode = (ushort)(headerBuf[0] | ((uint)headerBuf[1] << 8));
                    // Bytes are combined low byte first; for example, 01 00 00 00 gives a version
                    // of 1.
                    this._fileVersion = (uint)(headerBuf[2] | ((uint)headerBuf[3] << 8) | ((uint)headerBuf[4] << 16) | ((uint)headerBuf[5] << 24));
                    this._systemNodeNo = (ushort)(headerBuf[6] | ((uint)headerBuf[7] << 8));
                    // In this format the module count and the single-loop module count are single
                    // bytes at offsets 8 and 9, so the tact time sits at offsets 10–11.
                    this._moduleInfoNo = (ushort)(headerBuf[8]);
                    this._slModuleNo = (ushort)(headerBuf[9]);
                    this._slTactTime = (ushort)(headerBuf[10] | ((uint)headerBuf[11] << 8));
                    this._result = SYS_CONF_RESULT.OK;
                }
                catch
                {
                    this._result = SYS_CONF_RESULT.HEADDER_ERROR;
                }
            }
            #endregion // メソッド

            #region プロパティ
            public UInt16 VersionCheckCode
            {
                get { return _versionCheckCode; }
                set { _versionCheckCode = value; }
            }
            public UInt32 FileVersion
            {
                get { return _fileVersion; }
                set { _fileVersion = value; }
            }
            public UInt16 SystemNodeNo
            {
                get { return _systemNodeNo; }
                set { _systemNodeNo = value; }
            }
            public UInt16 ModuleInfoNo
            {
                get { return _moduleInfoNo; }
                set { _moduleInfoNo = value; }
            }
            public UInt16 SLModuleNo
            {
                get { return _slModuleNo; }
                set { _slModuleNo = value; }
            }
            public UInt16 SLTactTime
            {
                get { return _slTactTime; }
                set { _slTactTime = value; }
            }
            /// <summary>
            /// Virtual, so each header type sets both its read buffer size and the offset where
            /// records begin.
            /// </summary>
            public virtual int SIZE_HEADER
            {
                get { return 12; }
            }
            /// <summary>
            /// Read-only and set only by LoadHeaderFromStream, so a header that was never loaded
            /// reports the default, OK.
            /// </summary>
            public SYS_CONF_RESULT Result
            {
                get { return _result; }
            }
            #endregion // プロパティ

        }	// SysconfigHeader 以上

        // Syscnf モジュール情報クラス
        public class SysconfigItem
        {
            protected byte _nodeKind;
            protected String _name;
            protected UInt16 _rasNo;
            protected UInt16 _linkNo;
            protected byte _moduleKind;
            protected byte _moduleRepresent;
            protected UInt16 _dataInputWordNo;
            protected UInt16 _dataOutputWordNo;

            protected Int64 _streamPosition;

            protected SYS_CONF_RESULT _result;

            #region コンストラクタ
            /// <summary>
            /// The constructor reads straight away through the virtual reader, so a derived class's
            /// override runs before that derived class's constructor body.
            /// </summary>
            public SysconfigItem(FileStream fileStream)
            {
                this.LoadItemFromStream(fileStream);
            }
            #endregion // コンストラクタ 以上

            #region メソッド
            /// <summary>
            /// Consumes 71 bytes per record: a node kind byte, a 64-byte name, then six single
            /// bytes (RAS, link, module kind, represent, and input and output word counts), each
            /// widened into its field.
            /// </summary>
            internal virtual void LoadItemFromStream(Stream stream)
            {
                try
                {
                    _streamPosition = stream.Position;

                    // システムノード区分
					this._nodeKind = (byte)stream.ReadByte();
                    // モジュール名
                    byte[] tmpBuffer_1 = new byte[65];
                    // The buffer is 65 bytes but 64 are read, so the last byte stays zero; the
                    // decoded name keeps NUL padding, which SyscnfInfoAccessor strips.
                    stream.Read(tmpBuffer_1, 0, SIZE_NAME_BUF);
                    this._name = EncodingManager.CurrentEncoding.GetString(tmpBuffer_1);
                    
					// Read as a single byte, unlike the word-sized fields of ES records, so the
					// value ranges from 0 to 255.
					this._rasNo = (byte)stream.ReadByte();

					this._linkNo = (byte)stream.ReadByte();
					
                    this._moduleKind = (byte)stream.ReadByte();
                    this._moduleRepresent = (byte)stream.ReadByte();

					this._dataInputWordNo = (byte)stream.ReadByte();

					this._dataOutputWordNo = (byte)stream.ReadByte();

					this._result = SYS_CONF_RESULT.OK;
                }
                catch
                {
                    this._result = SYS_CONF_RESULT.DATA_ERROR;
                }
            }
            #endregion // メソッド 以上

            #region プロパティ
            public byte NodeKind
            {
                get { return _nodeKind; }
            }
            public String ModuleName
            {
                get { return _name; }
            }
            public UInt16 RasNo
            {
                get { return _rasNo; }
            }
            public UInt16 LinkNo
            {
                get { return _linkNo; }
            }
            public byte ModuleKind
            {
                get { return _moduleKind; }
            }
            public byte ModuleRepresent
            {
                get { return _moduleRepresent; }
            }
            public UInt16 DataInputWordNo
            {
                get { return _dataInputWordNo; }
            }
            public UInt16 DataOutputWordNo
            {
                get { return _dataOutputWordNo; }
            }
            public Int64 StreamPosition
            {
                get { return _streamPosition; }
            }
            public SYS_CONF_RESULT Result
            {
                get { return _result; }
            }
            #endregion // プロパティ
            #region モジュール種別判定メソッド
            /// <summary>
            /// サーボモドュールかどうか判定して返す
            /// </summary>
            /// <returns>サーボモジュールであれば true を返し、それ以外なら false を返します。</returns>
            public bool IsServoModule()
            {
                // モジュール種別
                if (this.ModuleKind != 176)
                {
                    return false;
                }
                // A servo needs ModuleKind 176 and one of these five represent codes; for example,
                // kind 176 with represent 35 returns false.
                int[] servoRepresents ={ 32, 33, 34, 36, 37 };
                foreach (int servoRepresent in servoRepresents)
                {
                    if (servoRepresent == this.ModuleRepresent)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// CPUモジュールかどうか判定して返す
            /// </summary>
            /// <returns>CPUモジュールであれば true を返し、それ以外なら false を返します。</returns>
            public bool IsCpuModule()
            {
                // CPU modules are those with ModuleKind 224; HasESXBus and HasESX1Bus check this
                // first.
                return (this.ModuleKind == 224);
            }
            /// <summary>
            /// 拡張スキャンをサポートしているCPUモジュールかどうか判定して返す
            /// </summary>
            /// <returns>拡張スキャンに対応しているCPUモジュールであれば true を、それ以外なら false を返します。</returns>
            public bool HasESXBus
            {
                get
                {
                    if (this.IsCpuModule())
                    {
                        // Four represent codes qualify for the first extended scan. HasESX1Bus
                        // accepts only the first two of them, so every module with a second
                        // extended scan also has the first.
                        switch (this.ModuleRepresent)
                        {
                            case 201: // MP930PD
                            case 205: // MP930PL
                            case 208: // MP930PD(Backの EEをSCM)
                            case 213: // MP930PL(Backの EEをSCM)
                                return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// 第2拡張スキャンをサポートしているCPUモジュールかどうか判定して返す
            /// </summary>
            /// <returns>第2拡張スキャンに対応しているCPUモジュールであれば true を、それ以外なら false を返します</returns>
            public bool HasESX1Bus
            {
                get
                {
                    if (this.IsCpuModule())
                    {
                        switch (this.ModuleRepresent)
                        {
                            case 201: // MP930PD
                            case 205: // MP930PL
                                return true;
                        }
                    }
                    return false;
                }
            }
            #endregion //モジュール種別判定メソッド
        }	// SysconfigItem 以上
    }
}
