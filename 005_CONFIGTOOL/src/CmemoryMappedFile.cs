using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;

namespace CONFIGTOOL
{
    /// <summary>
    /// The memory block shared with WRL, the RAS reader that talks to the controller. The tool
    /// writes its requests (wTool* fields), WRL its answers (wMwt* fields) with the RAS data read.
    /// The block lives in a file of the temporary folder named after the map name, so both
    /// programs map the same memory; a mutex of the same name guards each access.
    /// </summary>
    public class CmemoryMappedFile
    {
        /// <summary>wMwtCondition: what WRL is doing.</summary>
        public enum CONDITIONS { WAITING = 0, SAVE_IN_PROGRESS = 1, END = 2, TERMINATED = 3 }
        /// <summary>wMwtCondition: WRL asks the tool to save the RAS file named in stFilePath.</summary>
        public enum WRL_TO_TOOL_CONDITION { FILE_UPDATED = 4 }
        /// <summary>wMwtStatus of a read that succeeded.</summary>
        public enum STATUSCODES { SUCCESS_END = 0 }
        /// <summary>wMode of a RAS block read: the RAS number, slot and size as set.</summary>
        public enum MWMODE { PRESET = 2 }
        /// <summary>wToolCondition of a RAS block read.</summary>
        public enum TOOLCONDITIONS { WAITING = 0, SAVE_REQUEST = 1, TERMINATED = 2 }
        /// <summary>wToolCondition of an SM/SD block read, and the tool's shutdown.</summary>
        public enum TOOL_TO_WRL_CONDITION { WAITING = 0, READING_REQUEST = 1, READING_RECEIVED = 2, SHUTDOWN = 3 }
        /// <summary>wMode of an SM/SD block read: from the resource (CPU) or the memory card.</summary>
        public enum TOOL_TO_WRL_SMSD_OPERATION_MODE { RESOURCE = 0, CARD = 1 }
        public enum TOOL_TO_WRL_CONNECT_TYPE { CPU = 0 }
        public enum TOOL_TO_WRL_CONNECT_ID { CPU = 0 }
        /// <summary>wToolRasNo of an SM/SD block read (no RAS number has it).</summary>
        public enum TOOL_TO_WRL_READING_REQUEST { READ_SMSD_BLOCK = 0xFFFF }

        /// <summary>The largest RAS data block, in bytes.</summary>
        public const int RAS_DATA_SIZE = 12200;
        private const int PATH_CHARS = 260;
        private const int OFFSET_DATA = 40;
        private const int OFFSET_PATH = OFFSET_DATA + RAS_DATA_SIZE;
        /// <summary>The size of the shared block.</summary>
        public const int SIZE = OFFSET_PATH + PATH_CHARS * 2;

        public struct SharedData
        {
            public ushort wMode;
            public ushort wMwtRasNo;
            public ushort wMwtRasSize;
            public ushort wMwtCondition;
            public ushort wMwtStatus;
            public ushort wToolRasNo;
            public ushort wToolRasSize;
            public ushort wToolCondition;
            public ushort wConnectID;
            public ulong wToolRasSlotNo;
            public ulong wMwtRasSlotNo;
            public byte byMethodOfConnect;
            public byte byToolRasHistory;
            public byte byMwtRasHistory;
            public byte[] byRasData;
            public string stFilePath;
        }

        private readonly string m_szName;
        private MemoryMappedFile m_file;
        private MemoryMappedViewAccessor m_view;
        private Mutex m_mutex;

        public CmemoryMappedFile(string name)
        {
            m_szName = name;
        }

        /// <summary>The file that holds the block of this name.</summary>
        public static string BlockPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".mmf");
        }

        public void CreateMemory(string name)
        {
            m_file = MemoryMappedFile.CreateFromFile(BlockPath(name), FileMode.OpenOrCreate, null, SIZE, MemoryMappedFileAccess.ReadWrite);
            m_mutex = new Mutex(false, "CONFIGTOOL_" + name);
        }

        public void OpenMapView()
        {
            m_mutex.WaitOne();
            m_view = m_file.CreateViewAccessor(0, SIZE);
        }

        public void CloseMapView()
        {
            if (m_view != null)
            {
                m_view.Dispose();
                m_view = null;
            }
            m_mutex.ReleaseMutex();
        }

        public void releaseMutex()
        {
            try
            {
                m_mutex.ReleaseMutex();
            }
            catch (ApplicationException)
            {
                // Not held by this thread.
            }
        }

        public SharedData ReadMemoryData()
        {
            return Read(m_view);
        }

        public void WriteMemoryData(SharedData data)
        {
            Write(m_view, data);
        }

        /// <summary>The block's layout: nine words, two slot numbers, three bytes, the RAS data (with
        /// its length, 0xFFFF for none) and the file path (UTF-16, NUL-padded).</summary>
        public static SharedData Read(UnmanagedMemoryAccessor view)
        {
            SharedData d = new SharedData();
            d.wMode = view.ReadUInt16(0);
            d.wMwtRasNo = view.ReadUInt16(2);
            d.wMwtRasSize = view.ReadUInt16(4);
            d.wMwtCondition = view.ReadUInt16(6);
            d.wMwtStatus = view.ReadUInt16(8);
            d.wToolRasNo = view.ReadUInt16(10);
            d.wToolRasSize = view.ReadUInt16(12);
            d.wToolCondition = view.ReadUInt16(14);
            d.wConnectID = view.ReadUInt16(16);
            d.wToolRasSlotNo = view.ReadUInt64(18);
            d.wMwtRasSlotNo = view.ReadUInt64(26);
            d.byMethodOfConnect = view.ReadByte(34);
            d.byToolRasHistory = view.ReadByte(35);
            d.byMwtRasHistory = view.ReadByte(36);
            ushort length = view.ReadUInt16(38);
            if (length != 0xFFFF)
            {
                d.byRasData = new byte[Math.Min((int)length, RAS_DATA_SIZE)];
                view.ReadArray(OFFSET_DATA, d.byRasData, 0, d.byRasData.Length);
            }
            byte[] path = new byte[PATH_CHARS * 2];
            view.ReadArray(OFFSET_PATH, path, 0, path.Length);
            d.stFilePath = Encoding.Unicode.GetString(path).TrimEnd('\0');
            return d;
        }

        public static void Write(UnmanagedMemoryAccessor view, SharedData d)
        {
            view.Write(0, d.wMode);
            view.Write(2, d.wMwtRasNo);
            view.Write(4, d.wMwtRasSize);
            view.Write(6, d.wMwtCondition);
            view.Write(8, d.wMwtStatus);
            view.Write(10, d.wToolRasNo);
            view.Write(12, d.wToolRasSize);
            view.Write(14, d.wToolCondition);
            view.Write(16, d.wConnectID);
            view.Write(18, d.wToolRasSlotNo);
            view.Write(26, d.wMwtRasSlotNo);
            view.Write(34, d.byMethodOfConnect);
            view.Write(35, d.byToolRasHistory);
            view.Write(36, d.byMwtRasHistory);
            int length = d.byRasData == null ? 0xFFFF : Math.Min(d.byRasData.Length, RAS_DATA_SIZE);
            view.Write(38, (ushort)length);
            if (d.byRasData != null)
                view.WriteArray(OFFSET_DATA, d.byRasData, 0, length);
            byte[] path = new byte[PATH_CHARS * 2];
            if (d.stFilePath != null)
                Encoding.Unicode.GetBytes(d.stFilePath, 0, Math.Min(d.stFilePath.Length, PATH_CHARS - 1), path, 0);
            view.WriteArray(OFFSET_PATH, path, 0, path.Length);
        }
    }
}
