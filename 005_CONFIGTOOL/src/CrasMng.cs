/*
 * Reads RAS and SM data from a device through a memory-mapped file shared with a separate WRL
 * process, and reflects the results as icons in the form's tree view. The constructor opens the
 * shared memory, loads the failure-diagnosis file and records up to two root tree nodes whose tag
 * type is 1 or 36. ChooseThreads(1) starts a loop that rereads the SM image, redraws icons when it
 * changed, then takes the head of a locked queue of RAS requests, reads each entry and passes the
 * result to the form. Every read is a handshake: wait until the peer is not busy, write a
 * READING_REQUEST, poll until the reply echoes the request, then write READING_RECEIVED. Each
 * status poll also handles the peer's file-saved notice and its shutdown condition 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Threading;
using System.IO;
using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
    public class CrasMng
    {
        /// <summary>
        /// One queued batch of RAS reads. The copy constructor shares the same rasData list rather
        /// than copying it, so results written into the list are seen by every copy of the batch.
        /// </summary>
        public struct SreadRasList
        {
            public TreeNode node;
            public int nTabNo;
            public int nCnt;
            /// <summary>
            /// Reference shared between the queued entry and the copy writeCmd works on; writeCmd
            /// relies on this reference to recognise its own entry when removing it.
            /// </summary>
            public List<SreadRasData> rasData;
            public SreadRasList(SreadRasList data)
            {
                this.node = data.node;
                this.nTabNo = data.nTabNo;
                this.nCnt = data.nCnt;
                this.rasData = data.rasData;
            }
        };
        public List<SreadRasData> aReadRasList { get; set; }
        //複数行分のreadRasリストのリスト
        public List<SreadRasList> aReadRasListList { get; set; }

        /// <summary>
        /// One RAS read request and its result. wRtn and abyRasData are filled in by readDetailRas
        /// or SaveRas after the read.
        /// </summary>
        public struct SreadRasData
        {
            public ushort wMode;
            public ushort wRasNo;
            public ushort wRasSize;
            public byte byRasHistory;
            public byte byMethodOfConnect;
            public ushort wConnectID;
            public ushort wPrefix;
            public ushort wRtn;
            public byte[] abyRasData;
            /// <summary>
            /// Unlike SreadRasList, this copy clones abyRasData, so the new value does not share
            /// its byte buffer with the source.
            /// </summary>
            public SreadRasData(SreadRasData data)
            {
                this.wMode = data.wMode;
                this.wRasNo = data.wRasNo;
                this.wRasSize = data.wRasSize;
                this.byRasHistory = data.byRasHistory;
                this.byMethodOfConnect = data.byMethodOfConnect;
                this.wConnectID = data.wConnectID;
                this.wPrefix = data.wPrefix;
                this.wRtn = data.wRtn;
                if (data.abyRasData != null) {
                    this.abyRasData = (byte[])data.abyRasData.Clone();
                }
                else {
                    this.abyRasData = null;
                }
            }
        };

        //DLLより取得する通信プロトコルエラーコード
        public const int PLC_ONL_PROTOCOL_OK = 0;
        const int PLC_ONL_PROTOCOL_ERR = -1;
        const int PLC_ONL_PROTOCOL_STATUS_ERR = -2;
        const int PLC_ONL_PROTOCOL_GENERATION_ERR = -3;
        const int PLC_ONL_PROTOCOL_TRANSMIT_ERR = -4;
        const int PLC_ONL_PROTOCOL_RECEIVE_ERR = -5;
        const int PLC_ONL_PROTOCOL_GETRECEIVEDDATA_ERR = -6;
        const int PLC_ONL_PROTOCOL_TIMEOUT = -7;
        const int PLC_ONL_PROTOCOL_ABORT = -8;
        /// <summary>
        /// Total attempts per entry, including the first: retry counts 0 to 4, so one entry gets at
        /// most five calls to readDetailedRas.
        /// </summary>
        const int RAS_READ_RETRY_COUNT = 5;

        //メモリマップトファイルのオブジェクト
        private CmemoryMappedFile mmf;

        //失敗診断情報を読みこみ、情報を表示するクラス
        public CFailureDiagnosis fd;

        //n:n通信時対応用
        public byte m_byConnectType;
        public ushort m_wConnectID;

        //エラーメッセージ用
        public int m_nErrorFlag;
        //失敗診断情報ファイルのパス取得用
        public string m_szRASfilePath = "";

        //OFFボタン監視値
        private volatile bool bShouldStop;

        public int nReadRequest;
        public int nSaveCancelRequest;

        public Thread ReadRasThread;
        public Thread SaveRasThread;

        //ポーリング間隔
        private int m_poolingTime;
        /// <summary>
        /// Milliseconds; every Sleep in the handshake and status loops waits this long between
        /// polls of the shared memory.
        /// </summary>
        public int PoolingTime
        {
            set { m_poolingTime = value; }
            get { return m_poolingTime; }
        }
        //ポーリング間隔
        public int sleepTime { get; set; }

        /// <summary>
        /// Set to false at the start of each handshake and to true only when a reply has been
        /// accepted and acknowledged.
        /// </summary>
        private bool m_bComSucsess;
        //read/writeに成功したかどうか
        public bool ComSucsess
        {
            set { m_bComSucsess = value; }
            get { return m_bComSucsess; }
        }

        /// <summary>
        /// Holds wMwtStatus from the last handshake, including failed ones; readDetailRas and
        /// SaveRas report it in place of the -1 result.
        /// </summary>
        private int m_nErrorStatus;
        public int ErrorStatus
        {
            set { m_nErrorStatus = value; }
            get { return m_nErrorStatus; }
        }

        //リードするRASの変数
        public bool bReadNA { set; get; }
        public bool bReadSX0 { set; get; }
        public bool bReadSX1 { set; get; }
        public bool bReadDirectIPU2 { set; get; }
        public bool bSetPowIcon { set; get; }
        public bool bSetPowIcon2 { set; get; }

        public ushort[] m_ResRasData = new ushort[512];
        /// <summary>
        /// Word image of the NA SM area filled by readSM: word 0 carries the status byte, and words
        /// 512 to 1023 hold the config and error bit blocks for the two nodes.
        /// </summary>
        public ushort[] m_ResRasNAData = new ushort[4608];
        public ushort[] m_ResRasSX0Data = new ushort[16384];
        public ushort[] m_ResRasSX1Data = new ushort[16384];

        /// <summary>
        /// Previous snapshots; readSMsetIcon compares the fresh NA image with m_OldResRasNAData and
        /// copies it over only when they differ, so icons are redrawn only on change.
        /// </summary>
        private ushort[] m_OldResRasData = new ushort[512];
        private ushort[] m_OldResRasNAData = new ushort[4608];
        private ushort[] m_OldResRasSX0Data = new ushort[16384];
        private ushort[] m_OldResRasSX1Data = new ushort[16384];

        public ushort m_dw_CPU_Module_Type;

        //フォーム参照
        public Form1 form1;

        //ノードファイル
        private CconfigFileReader m_configFileReader;

        //IOMOverlayVew用ノード
        public int[] m_NodeTypeList;
        public TreeNode[] m_NodeList;

        /// <summary>
        /// Word offsets inside m_ResRasNAData. Each node owns a 256-word stride, and its error
        /// block starts 128 words after its config block: node 0 uses 512 and 640, node 1 uses 768
        /// and 896.
        /// </summary>
        public const int SM_ADDRESS_NA_CONFIG_INFO = 512;
        public const int SM_ADDRESS_NA_ERROR_INFO = 640;

        /// <summary>
        /// Size requested per block read. readSM asks for this much at a time until 4608 has been
        /// consumed.
        /// </summary>
        private const ushort READ_SM_MAXSIZE = 242;
        private const ulong PLC_SPH3000MM_ES0_SM_OFFSET = 0x0100000;
        private const ulong PLC_SPH3000MM_ES1_SM_OFFSET = 0x0200000;
        private const ushort PLC_SPH3000MM_ES_SM_SIZE = 0x1200;
        private const ulong PLC_SPH3000MM_NA_SM_OFFSET = 0x0300000;
        /// <summary>
        /// Also used as the length of SM_Dat, which holds one entry per bit: 2 nodes × 128 words ×
        /// 16 bits = 4096.
        /// </summary>
        private const int PLC_SPH3000MM_NA_SM_SIZE = 0x1000;


        
        /// <summary>
        /// Leaves the shared memory, the queue and the node tables unset, so the reading and queue
        /// methods cannot be used on an instance built this way.
        /// </summary>
        public CrasMng()
        {
        }

        /// <summary>
        /// Fixed setup order: the shared memory must exist before CFailureDiagnosis gets it. The
        /// RAS file read must run before PoolingTime is copied from fd, because that value comes
        /// from the file.
        /// </summary>
        public CrasMng(string szMMFname, string szFilePath2, Form1 form)
        {
            this.aReadRasListList = new List<SreadRasList>();
            m_nErrorFlag = 0;
            mmf = new CmemoryMappedFile(szMMFname);
            mmf.CreateMemory(System.Convert.ToString(szMMFname));

            fd = new CFailureDiagnosis(mmf, this);
            bool bReadResult = fd.rasFileReader(System.Convert.ToString(szFilePath2));
            m_configFileReader = new CconfigFileReader();
            m_configFileReader.setForm(form);
            //失敗診断情報ファイルが存在しない場合
            if (!bReadResult)
            {
                // 100 marks a failed read of the failure-diagnosis file. Construction still
                // continues, so the instance remains usable for the tree scan below.
                m_nErrorFlag = 100;
            }

            //szFilePath2ファイルの中のPoolingTimeの値をとっている
            m_poolingTime = fd.PoolingTime;

            //SreadRas変数のReadTypeListを初期化
            m_NodeTypeList = new int[2];
            m_NodeList = new TreeNode[2];
            // Both slots start empty (-1 and null); readSMsetIcon skips any slot still at -1.
            for (int i = 0; i < 2; ++i)
            {
                m_NodeTypeList[i] = -1;
                m_NodeList[i] = null;
            }
            for (int i = 0; i < 2; ++i)
            {
                // Only the first two root nodes are examined. With fewer roots the constructor
                // stops here, leaving the remaining slots empty.
                if (form.treeView.Nodes.Count <= i)
                {
                    return;
                }
                int nTagType = CconfigFileReader.getTagType(form.treeView.Nodes[i]);
                if (nTagType == 1 ||
                    nTagType == 36)
                {
                    int nNo = CconfigFileReader.getTagNo(form.treeView.Nodes[i]);
                    // The node's own tag number picks the slot, not its position: a node numbered
                    // 2 that is found first still goes into index 1.
                    if (nNo <= 2)
                    {
                        m_NodeTypeList[nNo - 1] = nTagType;
                        m_NodeList[nNo - 1] = form.treeView.Nodes[i];
                    }
                }
            }
        }

        /// <summary>
        /// ライン立ち上げソフトにおいて、読み込みスレッドを呼び出す
        /// </summary>
        public void ChooseThreads(int threadNumber)
        {
            int nThreadNumber = threadNumber;
            // Only 1 starts a thread. Any other number does nothing, and ReadRasThread keeps its
            // previous value.
            switch (nThreadNumber)
            {
                case 1:
                    ReadRasThread = new Thread(writeCmd);
                    ReadRasThread.Start();
                    break;

                default:
                    break;
            }
        }

        public void RequestStop()
        {
            // The field is volatile, so the writeCmd loop sees the change on its next pass; the
            // current pass still runs to the end, including any batch it is reading.
            bShouldStop = true;
        }

        /// <summary>
        /// 立ち上げソフトにおいて、スレッドをキルする
        /// </summary>
        public void stopThreads()
        {
            // Abort followed by Join waits for the read loop to actually finish. The save thread
            // is only aborted and is not waited for.
            if (ReadRasThread != null && ReadRasThread.IsAlive)
            {
                ReadRasThread.Abort();
                ReadRasThread.Join();
            }
            if (SaveRasThread != null && SaveRasThread.IsAlive)
            {
                SaveRasThread.Abort();
            }
        }

        private void writeCmd()
        {
            // Each pass first refreshes SM icons, then handles at most one queued batch, so icon
            // updates keep running while requests are waiting.
            while (!bShouldStop)
            {
                readSMsetIcon();

                //更新用情報があれば、更新する
                SreadRasList cmd = new SreadRasList();
                bool bHasCmd = false;
                // Only the peek happens under the lock. The batch is read with the lock released,
                // so the UI can still add to or clear the queue during a long read.
                lock (thisLock)
                {
                    if (this.aReadRasListList.Count != 0)
                    {
                        cmd = aReadRasListList[0];
                        bHasCmd = true;
                    }
                }
                if (bHasCmd)
                {
                    readDetailRas(cmd);
                    lock (thisLock)
                    {
                        // Removes the head only if it is still the same batch. If the queue was
                        // cleared or replaced during the read, the new head is left in place.
                        if (this.aReadRasListList.Count != 0 && ReferenceEquals(this.aReadRasListList[0].rasData, cmd.rasData))
                        {
                            this.aReadRasListList.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RASの保存用スレッド
        /// </summary>
        public void SaveRas()
        {
            ushort rtn = (ushort)RC.ERR_BASE;
            // Works on the queue head without taking thisLock and does not remove it. Results are
            // written into the shared rasData list and no form refresh is triggered.
            SreadRasList cmd = aReadRasListList[0];
            int count = cmd.rasData.Count;
            int retry = 0;
            for (int i = 0; i < count; i++)
            {
                retry = 0;
                SreadRasData read = cmd.rasData[i];

                // Two bytes per word. If every attempt fails, this zero-filled buffer is what gets
                // stored as the result.
                byte[] GetRasData = new byte[cmd.rasData[i].wRasSize * 2];
                while (retry < RAS_READ_RETRY_COUNT)
                {   //読み出し失敗時にRAS_READ_RETRY_COUNT回リトライする
                    rtn = (ushort)readDetailedRas(cmd.rasData[i].wMode, cmd.rasData[i].wRasNo, cmd.rasData[i].wRasSize, cmd.rasData[i].byMethodOfConnect, cmd.rasData[i].wConnectID, cmd.rasData[i].byRasHistory, (byte)cmd.rasData[i].wPrefix, ref GetRasData);
                    if (rtn == 0)
                    {
                        break;
                    }
                    retry++;
                }
                // The short result is cast to ushort, so a protocol error of -1 is stored as 65535
                // unless a non-zero peer status replaces it.
                read.wRtn = rtn;
                //通信エラー時はDLLが返すエラー番号ではなく、プロトコルエラー番号
                if (rtn != 0 && m_nErrorStatus != 0)
                {
                    read.wRtn = (ushort)m_nErrorStatus;
                }
                read.abyRasData = new byte[GetRasData.Length];
                GetRasData.CopyTo(read.abyRasData, 0);
                cmd.rasData[i] = read;
            }
        }

        /// <summary>
        /// Removes the head unconditionally and throws ArgumentOutOfRangeException when the queue
        /// is empty.
        /// </summary>
        public void removeReadRasListList()
        {
            lock (thisLock)
            {
                this.aReadRasListList.RemoveAt(0);
            }
        }
        public void clearReadRasListList()
        {
            lock (thisLock)
            {
                this.aReadRasListList.Clear();
            }
        }
        public void addReadRasListList(SreadRasList rasList)
        {
            lock (thisLock)
            {
                this.aReadRasListList.Add(rasList);
            }
        }
        /// <summary>
        /// Guards aReadRasListList for writeCmd and the add, remove and clear methods. SaveRas
        /// reads the head without it.
        /// </summary>
        public object thisLock = new Object();

        private void readSMsetIcon()
        {
            // flg becomes 1 only when the status byte or a config/error word has changed since the
            // last redraw; otherwise nothing is drawn.
            int flg = 0;
            byte stInf;

            int status = 0;
            int offset = 0;
            int wSMDataMask = 0;
            int[] SM_Dat = new int[PLC_SPH3000MM_NA_SM_SIZE];
            readSM();

            if ((bReadNA) || (bReadDirectIPU2))
            {
                if (flg != 1 && m_OldResRasNAData != null)
                {
                    flg = (NativeMethods.LOBYTE(m_ResRasNAData[0]) == NativeMethods.LOBYTE(m_OldResRasNAData[0])) ? 0 : 1;
                    if (flg != 1)
                    {
                        // The inclusive range 512 to 1023 covers both nodes' config and error
                        // blocks: 640 + 256 + 127 = 1023 is node 1's last error word.
                        flg = arrayCmp(m_ResRasNAData, m_OldResRasNAData, SM_ADDRESS_NA_CONFIG_INFO, SM_ADDRESS_NA_ERROR_INFO + 256 + 127);
                    }
                }
            }

            if (flg == 1)
            {
                if ((bReadNA) || (bReadDirectIPU2))
                {
                    int SM_StartAddr, SM_OffsetAddrE;
                    status = 0;
                    // Snapshot is taken before drawing, so the same data does not trigger another
                    // redraw on the next pass.
                    m_ResRasNAData.CopyTo(m_OldResRasNAData, 0);
                    stInf = NativeMethods.LOBYTE(m_ResRasNAData[0]);
                    // Status from bits 2 and 3 of the low byte: both set gives 4, only value 4
                    // gives 2, only value 8 gives 3, neither leaves 0. For example, 0x0C gives 4
                    // and 0x08 gives 3.
                    if ((stInf & 12) == 12)
                        status = 4;
                    else
                        if ((stInf & 4) == 4)
                            status = 2;
                        else
                            if ((stInf & 8) == 8)
                                status = 3;


                    for (int i = 0; i < 2; ++i)
                    {
                        if (m_NodeTypeList[i] != -1)
                        {
                            setIcon(m_NodeList[i], status);

                            SM_StartAddr = SM_ADDRESS_NA_CONFIG_INFO + i * 256;
                            SM_OffsetAddrE = SM_ADDRESS_NA_ERROR_INFO + i * 256;

                            // One SM_Dat entry per bit, lowest bit first. offset is not reset
                            // between nodes, so node 0 fills entries 0 to 2047 and node 1 fills
                            // 2048 to 4095.
                            for (int k = 0; k < 128; k++)
                            {
                                wSMDataMask = 1;
                                for (int j = 0; j < 16; j++)
                                {
                                    // Config and error both set gives 3, error set without config
                                    // gives 2, and anything without the error bit gives 0.
                                    if (((m_ResRasNAData[k + SM_StartAddr] & wSMDataMask) != 0) && ((m_ResRasNAData[k + SM_OffsetAddrE] & wSMDataMask) != 0))
                                    {
                                        SM_Dat[offset] = 3;
                                    }
                                    else if (((m_ResRasNAData[k + SM_StartAddr] & wSMDataMask) == 0) && ((m_ResRasNAData[k + SM_OffsetAddrE] & wSMDataMask) != 0))
                                    {
                                        SM_Dat[offset] = 2;
                                    }
                                    else
                                    {
                                        SM_Dat[offset] = 0;
                                    }
                                    wSMDataMask <<= 1;
                                    offset++;
                                }
                            }
                            CconfigFileReader.setIOMOverlayIcon(m_NodeList[i], m_NodeTypeList[i], SM_Dat);
                            // Type 1 nodes get power-error icons 1 and/or 2 according to the
                            // bSetPowIcon flags. Type 36 nodes always get icon 81.
                            if (m_NodeTypeList[i] == 1)
                            {
                                if (bSetPowIcon)
                                {
                                    fd.setPowErrorIcon(m_NodeList[i], m_NodeTypeList[i], 1);
                                }
                                if (bSetPowIcon2)
                                {
                                    fd.setPowErrorIcon(m_NodeList[i], m_NodeTypeList[i], 2);
                                }
                            }
                            else if (m_NodeTypeList[i] == 36)
                            {
                                fd.setPowErrorIcon(m_NodeList[i], m_NodeTypeList[i], 81);
                            }
                        }
                    }

                }
            }
        }

            /// <summary>
            /// 異常リセット対象のRAS情報を読み出す
            /// </summary>
        public void readDetailRas(SreadRasList readData)
        {
            ushort rtn = (ushort)RC.ERR_BASE;
            int count = readData.rasData.Count;
            int retry = 0;
            for (int i = 0; i < count; i++)
            {
                // Refreshes SM icons after every 20 entries, at i = 20, 40, and so on, so the tree
                // stays current during a long batch.
                if ((i != 0) && ((i % 20) == 0))
                {
                    readSMsetIcon();
                }
                retry = 0;
                SreadRasData read = readData.rasData[i];

                // Allocated new for each entry. readDetailedRas replaces it on success, and on
                // total failure the zero-filled buffer is kept.
                byte[] GetRasData = new byte[readData.rasData[i].wRasSize * 2];
                while (retry < RAS_READ_RETRY_COUNT)
                {   //読み出し失敗時にRAS_READ_RETRY_COUNT回リトライする
                    rtn = (ushort)readDetailedRas(readData.rasData[i].wMode, readData.rasData[i].wRasNo, readData.rasData[i].wRasSize, readData.rasData[i].byMethodOfConnect, readData.rasData[i].wConnectID, readData.rasData[i].byRasHistory, (byte)readData.rasData[i].wPrefix, ref GetRasData);
                    if (rtn == 0)
                    {
                        break;
                    }
                    retry++;
                }
                read.wRtn = rtn;
                //通信エラー時はDLLが返すエラー番号ではなく、プロトコルエラー番号
                if (rtn != 0 && m_nErrorStatus != 0)
                {
                    read.wRtn = (ushort)m_nErrorStatus;
                }
                read.abyRasData = new byte[GetRasData.Length];
                GetRasData.CopyTo(read.abyRasData, 0);
                // read is a struct copy, so the result only reaches the caller's list through this
                // write-back into the shared rasData list.
                readData.rasData[i] = read;
            }
            object worker = readData;
            // The batch is handed to the form boxed as object, even when entries failed; each
            // entry's wRtn tells which ones did.
            form1.OnDlgRefreshWorker(worker);
        }

        /***
         * ツリーノードにアイコンをセットする
         * param : node ノード
         * param : TypeFlg 0:エラーなし/1:過電圧/2:ヒューズ断
         * ***/
        public void setIcon(TreeNode node, int TypeFlg)
        {
            object[] param = new object[2];
            param[0] = node; param[1] = TypeFlg;
            // Marshals node and flag to the form as a two-element array in the order node, flag;
            // TreeViewOverlay handles the actual drawing.
            form1.TreeViewOverlay(param);
        }


        /***
         * ツリーノードにアイコンをセットする
         * param : node ノード
         * param : TypeFlg 0:エラーなし/1:過電圧/2:ヒューズ断
         * ***/
        public void setIcon(byte mode, int nType, int nNo, int TypeFlg)
        {
            object[] param = new object[2];
            param[1] = TypeFlg;
            // Mode 0 finds the node by type alone and mode 1 by type and number. Any other mode
            // returns without drawing.
            switch (mode)
            {
                case 0:
                    param[0] = m_configFileReader.searchTreeNode(Form1.m_rootNode, nType);
                    form1.TreeViewOverlay(param);
                    break;
                case 1:
                    param[0] = m_configFileReader.searchTreeNode(Form1.m_rootNode, nType, nNo);
                    form1.TreeViewOverlay(param);
                    break;
                default:
                    return;
            }
        }

        /*****
        *
        * short配列を比較し、一致していなければ1を返し、一致していれば0を返す
        *      更新判定用
        * 
        * ****/
        public int arrayCmp(ushort[] array1, ushort[] array2, int start, int end)
        {
            // end is inclusive, and the scan stops at the first difference. Both arrays must be at
            // least end + 1 long.
            for (int i = start; i <= end; i++)
            {
                if (array1[i] != array2[i])
                {
                    return 1;
                }
            }
            return 0;
        }

        /*****
        *
        * byte配列を比較し、一致していなければ1を返し、一致していれば0を返す
        *      更新判定用
        * 
        * ****/
        private int arrayCmp(byte[] array1, byte[] array2, int start, int end)
        {
            for (int i = start; i <= end; i++)
            {
                if (array1[i] != array2[i])
                {
                    return 1;
                }
            }
            return 0;
        }

        /****
        /* SMのデータを読み出す。
        * 
        * 
        * ***/
        public void readSM()
        {
            ushort totalSize = 0;
            ushort rSize = 0;
            short ret = 0;
            ulong address = 0;
            ushort size = SM_ADDRESS_NA_CONFIG_INFO;
            ushort readResourceSize = READ_SM_MAXSIZE;
            int j = 0;
            byte[] data = new byte[1];
            // 32768-byte staging buffer. Decoding below reads the first 9216 bytes, two per word
            // for 4608 words.
            byte[] getData = new byte[32768];
            int offset = 0;
            //ZM-742(A)用

            if ((bReadNA) || (bReadDirectIPU2))
            {
                address = PLC_SPH3000MM_NA_SM_OFFSET;
                size = 4608;
                totalSize = 0;
                offset = 0;
                // Ends when the remaining size reaches 0 or one chunk has failed 10 times in a
                // row. A successful chunk resets j to 0 before the next one.
                while ((size > 0) && (j < 10))
                {
                    j = 0;
                    while (j < 10)
                    {
                        ret = readResourceRas(0, address, readResourceSize, ref data, ref rSize);
                        if (ret == 0)
                        {
                            System.Buffer.BlockCopy(data, 0, getData, totalSize, rSize);
                            // The last chunk overshoots and is clamped. 4608 = 19 × 242 + 10, so
                            // the 20th chunk gives 10 − 242 < 0 and size becomes 0; totalSize then
                            // ends at 4840.
                            long sizeTmp = size - rSize;
                            if (sizeTmp < 0)
                            {
                                size = 0;
                            }
                            else
                            {
                                size = (ushort)sizeTmp;
                            }
                            // Address advances by half the returned size, so a 242 reply moves it
                            // on by 121.
                            address += (ulong)(rSize / 2);
                            totalSize += rSize;
                            break;
                        }
                        j++;
                    }
                }
                // Decoding depends only on the last call's result. If the final chunk failed,
                // m_ResRasNAData keeps its old values and readSMsetIcon sees no change.
                if (ret == 0)
                {
                    for (int i = 0; i < m_ResRasNAData.Length; i++)
                    {
                        // Little-endian: the first byte is the low byte. Bytes 0x34, 0x12 become
                        // 0x1234.
                        m_ResRasNAData[i] = (ushort)(getData[offset] + (getData[offset + 1] << 8));
                        offset += 2;
                    }
                }
            }
        }

        /*******************************************************************
        ** ブロックリードプロトコルで取得したRASを出力する ***
        * @param ushort memoryType
        メモリ種  0：SM、1：SD
        * @param ulong address
        先頭アドレス
        * @param ushort size
        読出しサイズ
        * @param ref byte[] data
        読み出し結果
        * @return
        * -1 通信エラー
        * 0  正常時
        * ******************************************************************/
        public short readResourceRas(ushort memoryType, ulong address, ushort size, ref byte[] data, ref ushort getSize)
        {
            bool Success = false;
            CmemoryMappedFile.SharedData sd = new CmemoryMappedFile.SharedData();
            int count = 0;

            // Each checkMMFstatus call may itself poll up to 10 times, so both wait loops can take
            // many polling intervals before giving up.
            sd = checkMMFstatus();
            m_bComSucsess = false;
            //Conditionが0:待機中 or 2:終了になるまで相手が確認応答を返すまでポーリング
            while (count < 10)
            {
                count++;
                // Condition 1 means the peer is still busy. Writing only once it has left that
                // state keeps a new request from overwriting one in progress.
                if (sd.wMwtCondition != 1)
                {
                    //RASの読み出し要求を通知する
                    //検索するメモリの種類
                    sd.wMode = (ushort)CmemoryMappedFile.TOOL_TO_WRL_SMSD_OPERATION_MODE.RESOURCE;
                    sd.byMethodOfConnect = (byte)CmemoryMappedFile.TOOL_TO_WRL_CONNECT_TYPE.CPU;
                    sd.wConnectID = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONNECT_ID.CPU;
                    sd.wToolRasNo = (ushort)CmemoryMappedFile.TOOL_TO_WRL_READING_REQUEST.READ_SMSD_BLOCK;
                    //取得先頭アドレス
                    sd.wToolRasSlotNo = address;
                    //取得サイズ 242 × 2byte
                    sd.wToolRasSize = size;
                    //要求中かどうか WRLでの処理中
                    sd.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.READING_REQUEST;

                    mmf.OpenMapView();
                    mmf.WriteMemoryData(sd);
                    mmf.CloseMapView();
                    //読み出し要求完了
                    Success = true;
                    break;
                }
                System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                sd = checkMMFstatus();
            }
            // The peer never became free within 10 polls. Its status is kept in m_nErrorStatus and
            // the caller gets -1.
            if (!Success)
            {
                //待機中にならなかった
                m_nErrorStatus = sd.wMwtStatus;
                return PLC_ONL_PROTOCOL_ERR;
            }
            //受け取りチェック
            Success = false;
            count = 0;
            sd = checkMMFstatus();
            //RAS情報取得完了待ち
            while (count < 10)
            {
                count++;
                // The reply must echo the requested size and address, so a leftover reply to an
                // earlier block read is not taken as this one.
                if ((sd.wMwtCondition != 1) && //待機中になっている
                    (sd.wMwtStatus == PLC_ONL_PROTOCOL_OK) && //ステータスエラーはない
                        sd.byRasData != null &&
                        sd.wMwtRasSize == size &&
                        sd.wMwtRasSlotNo == address
                    )
                {
                    Success = true;
                    break;
                }
                System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                sd = checkMMFstatus();
            }
            //エラーメッセージ変数に通信プロトコルエラーを格納する
            m_nErrorStatus = sd.wMwtStatus;
            if (!Success)
            {
                //取得に失敗した
                return PLC_ONL_PROTOCOL_ERR;
            }
            // Acknowledging with READING_RECEIVED lets the peer know the reply was consumed before
            // the next request is written.
            sd.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.READING_RECEIVED;
            mmf.OpenMapView();
            mmf.WriteMemoryData(sd);
            mmf.CloseMapView();
            data = new byte[sd.byRasData.Length];
            sd.byRasData.CopyTo(data, 0);
            // Reports the size echoed by the peer, which the checks above have already required to
            // equal the requested size.
            getSize = sd.wMwtRasSize;
            m_bComSucsess = true;
            return PLC_ONL_PROTOCOL_OK;
        }


        /*******************************************************************
         * ブロックリードプロトコルで取得したRASを出力する ***
         * @param ushort wMode		CPUか他ボードの切替
         * @param ushort rasNo		しらべるRAS
         * @param ushort size		読出しサイズ
         * @param ref byte[] data	読み出し結果
         * @return
         * -1 通信エラー
         * 0  正常時
         * ******************************************************************/
        public short readDetailedRas(ushort wMode, ushort rasNo, ushort size, byte MethodOfConnect, ushort ConnectID, byte History, byte Prefix, ref byte[] data)
        {

            bool Success = false;
            CmemoryMappedFile.SharedData sd = new CmemoryMappedFile.SharedData();
            int count = 0;

            sd = checkMMFstatus();
            m_bComSucsess = false;
            //Conditionが0:待機中 or 2:終了になるまで相手が確認応答を返すまでポーリング
            while (count < 10)
            {
                count++;
                if (sd.wMwtCondition != 1)
                {
                    //RASの読み出し要求を通知する
                    //検索するメモリの種類
                    sd.wMode = wMode;
                    sd.byMethodOfConnect = MethodOfConnect;
                    sd.wConnectID = ConnectID;
                    //要求RAS番号
                    sd.wToolRasNo = rasNo;
                    //要求サイズ
                    sd.wToolRasSize = size;
                    // Card reads set 0x10 above the prefix: Prefix 3 is sent as 0x13. All other
                    // modes send the prefix unchanged.
                    if (wMode == (ushort)CmemoryMappedFile.TOOL_TO_WRL_SMSD_OPERATION_MODE.CARD)
                    {
                        sd.wToolRasSlotNo = (ushort)(0x10 | Prefix);
                    }
                    else
                    {
                        sd.wToolRasSlotNo = Prefix;
                    }
                    sd.byToolRasHistory = History;
                    //要求中かどうか WRLでの処理中
                    sd.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.READING_REQUEST;

                    mmf.OpenMapView();
                    mmf.WriteMemoryData(sd);
                    mmf.CloseMapView();
                    //読み出し要求完了
                    Success = true;
                    break;
                }
                System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                sd = checkMMFstatus();
            }
            if (!Success)
            {
                //待機中にならなかった
                m_nErrorStatus = sd.wMwtStatus;
                return PLC_ONL_PROTOCOL_ERR;
            }
            //受け取りチェック
            count = 0;
            Success = false;
            sd = checkMMFstatus();
            //RAS情報取得完了待ち
            while (count < 10)
            {
                count++;
                // Each empty branch falls through to the sleep and re-poll, so only a free peer
                // with OK status and a matching reply ends the loop early.
                if (sd.wMwtCondition == 1) //WRL処理中
                {
                }
                else if (sd.wMwtStatus != CrasMng.PLC_ONL_PROTOCOL_OK)  //ステータスエラー
                {
                }
                //以下はステータスエラーでない前提のブロック
                else if (sd.byRasData != null && sd.wMwtRasNo == rasNo && sd.byMwtRasHistory == History)
                {
                    // The size is checked only for RAS number 44; any other number is accepted
                    // once the number and history match.
                    if ((sd.wMwtRasSize == size) || (rasNo != 44))
                    {
                        Success = true;
                        break;
                    }
                }
                System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                sd = checkMMFstatus();
            }

            //エラーメッセージ変数に通信プロトコルエラーを格納する
            m_nErrorStatus = sd.wMwtStatus;
            if (!Success)
            {
                //取得に失敗した
                return PLC_ONL_PROTOCOL_ERR;
            }

            // Reads a fresh snapshot before acknowledging, so the write-back starts from the
            // current shared state, not from the polling copy.
            sd = checkMMFstatus();
            //WRL処理完了を応答する
            sd.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.READING_RECEIVED;

            mmf.OpenMapView();
            mmf.WriteMemoryData(sd);
            mmf.CloseMapView();
            //結果を返す

            data = new byte[sd.byRasData.Length];
            // Copies exactly size × 2 bytes into a buffer sized to the reply, so the reply must
            // hold at least that many bytes. Any extra bytes stay zero.
            Buffer.BlockCopy(sd.byRasData, 0, data, 0, size * 2);
            m_bComSucsess = true;
            return PLC_ONL_PROTOCOL_OK;
        }

        /**
         * @return
         * RASファイルパスを返却
         * 
         * */
        public string getFilePath()
        {
            return m_szRASfilePath;
        }

        /**
        * @return
        * RASファイ・ル内のタイトルを取得
        * 
        * */
        public Boolean getRasBaseData(int nRasNo, int nExKindNo, ref string szTitle)
        {
            CFailureDiagnosis.SrasData rasData = fd.getRasData(nRasNo, nExKindNo);

            // A RAS with no title is treated as not shown: szTitle is left unchanged and the
            // result is false.
            if (!String.IsNullOrEmpty(rasData.szTitle))
            {
                szTitle = rasData.szTitle;
                return rasData.bIndicate;
            }
            return false;
        }

        /**
         * 
         * @return
         * WRL側からのメモリマップドファイル終了状態通知を確認する
         * 
         * */
        public CmemoryMappedFile.SharedData checkMMFstatus()
        {
            CmemoryMappedFile.SharedData sharedData = new CmemoryMappedFile.SharedData();
            int count = 0;
            try
            {
                // Reads up to 10 snapshots and stops early when the peer is idle (0) or finished
                // (2). After 10 busy reads the last snapshot is returned anyway.
                while (count < 10)
                {
                    mmf.OpenMapView();
                    sharedData = mmf.ReadMemoryData();
                    mmf.CloseMapView();
                    count++;

                    //WRLからの失敗要因ファイルの保存指示を確認する
                    saveRasData(sharedData);

                    //WRル側が終了Coditionになっていないか確認する
                    if (sharedData.wMwtCondition == 0 ||
                        sharedData.wMwtCondition == 2)
                    {
                        break;
                    }
                    else if (sharedData.wMwtCondition == 3)
                    {
                        // The window's thread is ended first: on the reading thread, stopThreads
                        // ends the caller itself.
                        Cdll.StopThread();
                        stopThreads();
                        Form1.stopWRLthread();
                        break;
                    }
                    // Condition 1 (busy) and unknown values wait one polling interval before the
                    // next read.
                    Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                    continue;
                }
            }
            catch (ThreadAbortException) { }
            catch (System.Threading.AbandonedMutexException)
            {
                // The peer died while holding the mutex; releasing it lets later map reads
                // proceed. The snapshot returned is whatever was read last.
                mmf.releaseMutex();
            }
            catch (Exception) { }

            // Every call records the path from the latest snapshot, so getFilePath returns
            // whatever the peer wrote most recently.
            m_szRASfilePath = sharedData.stFilePath;
            return sharedData;
        }

        /**
         * 
         * @return
         * WRL側からのメモリマップドファイル終了状態通知を確認する
         * SPHからの監視を目的とするため変数は制限なしで
         * 
         * */
        public CmemoryMappedFile.SharedData checkMMFstatus(int nRasNo)
        {
            CmemoryMappedFile.SharedData sharedData = new CmemoryMappedFile.SharedData();
            int count = 0;
            try
            {
                while (count < 10)
                {
                    mmf.OpenMapView();
                    sharedData = mmf.ReadMemoryData();
                    mmf.CloseMapView();
                    count++;

                    //WRLからの失敗要因ファイルの保存指示を確認する
                    saveRasData(sharedData);

                    //WRル側が終了Coditionになっていないか確認する
                    if (sharedData.wMwtCondition == 0 ||
                        sharedData.wMwtCondition == 2)
                    {
                        // Unlike the overload above, an idle peer ends the wait only with OK
                        // status and the expected RAS number. Condition 3 here does not call
                        // stopThreads.
                        if (sharedData.wMwtStatus == CrasMng.PLC_ONL_PROTOCOL_OK &&
                            sharedData.wMwtRasNo == nRasNo)
                        {
                            break;
                        }
                    }
                    else if (sharedData.wMwtCondition == 3)
                    {
                        Cdll.StopThread();
                        Form1.stopWRLthread();
                        break;
                    }
                    Thread.Sleep(new TimeSpan(0, 0, 0, 0, m_poolingTime));
                    continue;
                }
            }
            catch (ThreadAbortException) { }
            catch (System.Threading.AbandonedMutexException)
            {
                mmf.releaseMutex();
            }
            catch (Exception) { }

            return sharedData;
        }

        /**
         * 
         * @return
         *　WRL側が生成した失敗要因ファイル保存指示を確認する
         * 
         * */
        public void saveRasData(CmemoryMappedFile.SharedData sharedData)
        {
            // Only FILE_UPDATED triggers a save, and only for a non-empty rooted path; relative
            // paths are ignored.
            if (sharedData.wMwtCondition == (ushort)CmemoryMappedFile.WRL_TO_TOOL_CONDITION.FILE_UPDATED)
            {
                if ((!String.IsNullOrEmpty(sharedData.stFilePath)) && Path.IsPathRooted(sharedData.stFilePath))
                    Form1.callSaveRasWorker((string)sharedData.stFilePath, this);
            }
        }

        /***
         * 
         *  例外エラーはキャッチして突破する。動作させ続けたい。
         * 
         * ***/
        public void loopSaveCheck()
        {
            // Repeats immediately, without sleeping, only when the read throws. The first read
            // that succeeds ends the loop whether or not a path was found.
            while (true)
            {
                try
                {
                    mmf.OpenMapView();
                    CmemoryMappedFile.SharedData sharedData = mmf.ReadMemoryData();
                    mmf.CloseMapView();

                    //WRLからの失敗要因ファイルの保存指示を確認する
                    if ((!String.IsNullOrEmpty(sharedData.stFilePath)) && Path.IsPathRooted(sharedData.stFilePath))
                        Form1.callSaveRasWorker((string)sharedData.stFilePath, this);
                }
                catch (ThreadAbortException)
                {
                    continue;
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    mmf.releaseMutex();
                    continue;
                }
                catch (Exception)
                {
                    continue;
                }
                break;
            }
        }

        /**
         * @return
         * 終了系ボタン押下時にWRLに終了を通知する
         * 
         * */
        public void setExitStatus()
        {
            try
            {
                // Starting from a fresh snapshot keeps the other shared fields as the peer left
                // them; only the request fields are zeroed and SHUTDOWN is set.
                CmemoryMappedFile.SharedData sharedData = checkMMFstatus();
                sharedData.wToolRasNo = 0;
                sharedData.wToolRasSize = 0;
                sharedData.wToolRasSlotNo = 0;
                sharedData.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.SHUTDOWN;
                mmf.OpenMapView();
                mmf.WriteMemoryData(sharedData);
                mmf.CloseMapView();
            }
            catch
            {
            }
        }
        /**
        * @return
        * XMLファイルvalidation処理
        * 
        * */
        public static XmlDocument loadDocument(FileInfo file)
        {
            XmlDocument doc;

            if (file.Exists)
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CheckCharacters = true;
                // Any validation event is rethrown from the handler, so Load stops at the first
                // issue instead of collecting them.
                settings.ValidationEventHandler += (sender, e) =>
                {
                    throw e.Exception;
                };


                using (XmlReader reader = XmlReader.Create(file.FullName, settings))
                {
                    doc = new XmlDocument();
                    doc.Load(reader);

                }
            }
            else
            {
                // A missing file is reported as FileNotFoundException, with a message built from
                // the ErrorNoXMLFile resource and the file.
                throw new FileNotFoundException(String.Format(Properties.Resources.ErrorNoXMLFile, file), file.FullName);
            }
            return doc;
        }
    }
}
