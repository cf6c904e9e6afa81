/*
 * Reads an ES bus configuration file into a SyscnfESFile: a 14-byte little-endian header, then
 * fixed 82-byte module records read until the end of the file. The accessor owns one SyscnfESFile,
 * and LoadSyscnfESFile fills and returns that same instance, so loading twice with one accessor
 * appends the second file's items to the first; SyscnfInfoAccessor therefore creates a new
 * accessor for each file. The header and item classes derive from SysconfigAccessor's header and
 * item classes and override their stream readers, reusing the base fields. Outcomes are reported
 * through SyscnfESFileResult, not through exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SysconfigInfo
{
    public class SyscnfESAccessor
    {
        /// <summary>
        /// The single result object that LoadSyscnfESFile fills and returns; a caller can use the
        /// setter to swap in another target before loading.
        /// </summary>
        private SyscnfESFile _syscnfES;

        // コンストラクタ
        public SyscnfESAccessor()
        {
            _syscnfES = new SyscnfESFile();
        }

        public SyscnfESFile SyscnfES
        {
            get { return _syscnfES; }
            set { _syscnfES = value; }
        }

        // SyscnfES ファイルを読み込む
        internal SyscnfESFile LoadSyscnfESFile(string resourceFile)
        {
            try
            {
                // A missing file is reported as FILE_NOT_FOUND without throwing; any exception
                // while opening or reading becomes CANNOT_READ_FILE in the catch below.
                if (File.Exists(resourceFile))
                {
                    FileStream fileStream = new FileStream(resourceFile, FileMode.Open, FileAccess.Read);
                    // The header reader rewinds to offset 0 itself and reads SIZE_HEADER bytes, so
                    // the stream's position before this call does not matter.
                    _syscnfES.Header.LoadHeaderFromStream(fileStream);
                    // Records start right after the header, at offset 14 for this format because
                    // SIZE_HEADER is overridden; the base header uses 12.
                    fileStream.Position = _syscnfES.Header.SIZE_HEADER;
                    // Each SyscnfESItem constructor consumes one 82-byte record and advances the
                    // stream, so the loop ends when the position reaches the length; for example,
                    // a 178-byte file holds 14 + 2 × 82 bytes, which is two items.
                    while (fileStream.Position < fileStream.Length)
                    {
                        SyscnfESItem item = new SyscnfESItem(fileStream);
                        if (item.Result == SYS_CONF_RESULT.OK)
                        {
                            _syscnfES.Items.Add(item);
                        }
                        else
                        {
                            // The first failed record's result becomes the file result and reading
                            // stops; any records already added stay in Items.
                            _syscnfES.SyscnfESFileResult = item.Result;
                            break;
                        }
                    }
                    fileStream.Close();
                }
                else
                {
                    _syscnfES.SyscnfESFileResult = SYS_CONF_RESULT.FILE_NOT_FOUND;
                }
            }
            catch
            {
                _syscnfES.SyscnfESFileResult = SYS_CONF_RESULT.CANNOT_READ_FILE;
            }
            // The same instance is returned on success and on failure, so callers must check
            // SyscnfESFileResult before using Items.
            return _syscnfES;
        }
        
        // Syscnf.esファイルクラス
        public class SyscnfESFile
        {
            private SyscnfESHeader _syscnfESFileHeader;
            private List<SyscnfESItem> _syscnfESFileItems;
            /// <summary>
            /// Starts as OK and is changed only when the file is missing, cannot be read, or a
            /// record fails.
            /// </summary>
            private SYS_CONF_RESULT _syscnfESFileResult;

            // コンストラクタ
            public SyscnfESFile()
            {
                _syscnfESFileHeader = new SyscnfESHeader();
                _syscnfESFileItems = new List<SyscnfESItem>();
                _syscnfESFileResult = SYS_CONF_RESULT.OK;
            }

            // ヘッダ
            public SyscnfESHeader Header
            {
                get { return _syscnfESFileHeader; }
                set { _syscnfESFileHeader = value; }
            }
            public List<SyscnfESItem> Items
            {
                get { return _syscnfESFileItems; }
                set { _syscnfESFileItems = value; }
            }
            public SYS_CONF_RESULT SyscnfESFileResult
            {
                get { return _syscnfESFileResult; }
                set { _syscnfESFileResult = value; }
            }
        }

        /// <summary>
        /// Header with the same fields as the base header, but 14 bytes long, because the module
        /// count and single-loop module count are stored here as 16-bit words instead of single
        /// bytes.
        /// </summary>
        public class SyscnfESHeader : SysconfigAccessor.SysconfigHeader
        {
            public SyscnfESHeader()
                : base()
            {
            }

            internal override void LoadHeaderFromStream(Stream stream)
            {
                try
                {
                    // Sized from the overridden SIZE_HEADER, so this buffer holds 14 bytes.
                    byte[] headerBuf = new byte[SIZE_HEADER];
                    stream.Position = 0;
                    stream.Read(headerBuf, 0, SIZE_HEADER);
                    // Fields are little-endian with the low byte first; for example, bytes 0x34
                    // then 0x12 give 0x1234. The four-byte version at offsets 2–5 is built the
                    // same way.
                    this._versionCheckCode = (ushort)(headerBuf[0] | ((uint)headerBuf[1] << 8));
                    this._fileVersion = (uint)(headerBuf[2] | ((uint)headerBuf[3] << 8) | ((uint)headerBuf[4] << 16) | ((uint)headerBuf[5] << 24));
                    this._systemNodeNo = (ushort)(headerBuf[6] | ((uint)headerBuf[7] << 8));
                    this._moduleInfoNo = (ushort)(headerBuf[8] | ((uint)headerBuf[9] << 8));
                    this._slModuleNo = (ushort)(headerBuf[10] | ((uint)headerBuf[11] << 8));
                    this._slTactTime = (ushort)(headerBuf[12] | ((uint)headerBuf[13] << 8));
                    this._result = SYS_CONF_RESULT.OK;
                }
                catch
                {
                    // A failure here is reported as DATA_ERROR, whereas the base header reports
                    // HEADDER_ERROR.
                    this._result = SYS_CONF_RESULT.DATA_ERROR;
                }
            }

            public override int SIZE_HEADER
            {
                get { return 14; }
            }
        }	// SyscnfESHeader 以上

        // Syscnf モジュール情報クラス
        public class SyscnfESItem : SysconfigAccessor.SysconfigItem
        {
            private byte _dmy;
            private UInt16 _line;
            /// <summary>
            /// Kept as a struct field so LoadItemFromStream can assign its nested bytes in place;
            /// the Unit property getter returns a copy.
            /// </summary>
            private Unit _unit;
            private byte _moduleKindRsv;
            private byte _moduleRepresentRsv;

            // コンストラクタ
            public SyscnfESItem(FileStream fileStream)
                : base(fileStream)
            {
            }

            /// <summary>
            /// Consumes one 82-byte record: node kind and a dummy byte, a 64-byte name, three
            /// little-endian words (RAS, link, line), two message-ID bytes, four module kind and
            /// represent bytes, then input and output word counts as words. The base constructor
            /// calls it through the virtual method, so it runs before the derived constructor body.
            /// </summary>
            internal override void LoadItemFromStream(Stream stream)
            {
                try
                {
                    // Records where this record began, exposed through StreamPosition.
                    _streamPosition = stream.Position;

                    this._nodeKind = (byte)stream.ReadByte();
                    this._dmy = (byte)stream.ReadByte();
                    // The buffer is 65 bytes but only 64 are read, so the last byte stays zero and
                    // the decoded name carries trailing NUL characters.
                    byte[] tmpBuffer_1 = new byte[65];
                    stream.Read(tmpBuffer_1, 0, 64);
                    this._name = EncodingManager.CurrentEncoding.GetString(tmpBuffer_1);

                    byte[] tmpBuffer_2 = new byte[2];
                    stream.Read(tmpBuffer_2, 0, 2);
                    this._rasNo = (UInt16)(tmpBuffer_2[0] | ((uint)tmpBuffer_2[1] << 8));

                    byte[] tmpBuffer_3 = new byte[2];
                    stream.Read(tmpBuffer_3, 0, 2);
                    this._linkNo = (UInt16)(tmpBuffer_3[0] | ((uint)tmpBuffer_3[1] << 8));

                    byte[] tmpBuffer_4 = new byte[2];
                    stream.Read(tmpBuffer_4, 0, 2);
                    this._line = (UInt16)(tmpBuffer_4[0] | ((uint)tmpBuffer_4[1] << 8));

                    // These two bytes fill the message-ID view of Unit, which shares its storage
                    // with _unitNum, so the pair can also be read as one 16-bit value.
                    this._unit._stMsgID._msgID = (byte)stream.ReadByte();
                    this._unit._stMsgID._msgIDRsv = (byte)stream.ReadByte();

                    this._moduleKind = (byte)stream.ReadByte();
                    this._moduleRepresent = (byte)stream.ReadByte();
                    this._moduleKindRsv = (byte)stream.ReadByte();
                    this._moduleRepresentRsv = (byte)stream.ReadByte();

                    byte[] tmpBuffer_5 = new byte[2];
                    stream.Read(tmpBuffer_5, 0, 2);
                    this._dataInputWordNo = (UInt16)(tmpBuffer_5[0] | ((uint)tmpBuffer_5[1] << 8));

                    tmpBuffer_5 = new byte[2];
                    stream.Read(tmpBuffer_5, 0, 2);
                    this._dataOutputWordNo = (UInt16)(tmpBuffer_5[0] | ((uint)tmpBuffer_5[1] << 8));

                    // Set to OK only when every read above completed without an exception.
                    this._result = SYS_CONF_RESULT.OK;
                }
                catch
                {
                    this._result = SYS_CONF_RESULT.DATA_ERROR;
                }
            }

            public byte Dmy
            {
                get { return _dmy; }
                set { _dmy = value; }
            }
            public UInt16 Line
            {
                get { return _line; }
                set { _line = value; }
            }
            public Unit Unit
            {
                get { return _unit; }
                set { _unit = value; }
            }
            public byte ModuleKindRsv
            {
                get { return _moduleKindRsv; }
                set { _moduleKindRsv = value; }
            }
            public byte ModuleRepresentRsv
            {
                get { return _moduleRepresentRsv; }
                set { _moduleRepresentRsv = value; }
            }
        }

        /// <summary>
        /// The explicit layout puts _stMsgID and _unitNum at offset 0, so both views share the same
        /// two bytes; on little-endian hardware, _msgID 0x05 with _msgIDRsv 0x01 reads as _unitNum
        /// 0x0105.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct Unit
        {
            [System.Runtime.InteropServices.FieldOffset(0)]
            public stMsgID _stMsgID;

            [System.Runtime.InteropServices.FieldOffset(0)]
            public UInt16 _unitNum;

            public struct stMsgID
            {
                public byte _msgID;
                public byte _msgIDRsv;
            }
        }
    }
}
