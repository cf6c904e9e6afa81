/*
 * Reads PLC configuration data from disk: task .SET files under a configuration folder, a binary
 * system definition file and per-model MovementMode.ini limit tables. readTaskFileData scans a
 * task file line by line. It leaves the priority it found in m_byPriority and an ES1 marker in
 * m_bSPH3000M. getAllTask and getTaskData then read that shared state to fill the per-level name
 * and enable tables. m_szConfigPath (set by findResName) and m_szResName must be set before
 * getEnableTaskLevel() rebuilds the tables that the indexed getEnableTaskLevel overloads read. The
 * INI readers build their file path from m_szExecutePath and the model tag of the tree node that
 * CconfigFileReader.searchTreeNodeUpper returns.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using CONFIGTOOL.Properties;
using System.Xml.XPath;

namespace CONFIGTOOL
{
    class CreadSysData
    {
        #region　定数
        /// <summary>
        /// Task type markers matched against upper-cased .SET lines; the three default markers end
        /// the scan as P level, and the ES1 markers also flag the second system.
        /// </summary>
        private const string psRdTask_DefaultType_3000M_ES0 = "TYPE := ES0_DEFAULT";
        private const string psRdTask_FixedCycleType_3000M_ES0 = "TYPE := ES0_FIXED_CYCLE";
        private const string psRdTask_EventType_3000M_ES0 = "TYPE := ES0_EVENT";

        private const string psRdTask_DefaultType_3000M_ES1 = "TYPE := ES1_DEFAULT";
        private const string psRdTask_FixedCycleType_3000M_ES1 = "TYPE := ES1_FIXED_CYCLE";
        private const string psRdTask_EventType_3000M_ES1 = "TYPE := ES1_EVENT";

        /// <summary>
        /// Priority values stored in m_byPriority; 0 to 3 come from PRIORITY lines, 80 marks a
        /// default-type (P level) task.
        /// </summary>
        private const byte byTask_0Level = 0;
        private const byte byTask_1Level = 1;
        private const byte byTask_2Level = 2;
        private const byte byTask_3Level = 3;
        private const byte byTask_PLevel = 80;

        /// <summary>
        /// Slots in m_aszTaskName, m_bLevel and the level axis of the two-dimensional tables: P
        /// first, then levels 0 to 3, and slot 5 as an any-level flag that getTaskData sets
        /// together with each level.
        /// </summary>
        private const int PLC_SYS_TASKIDX_PLVL = 0;     //!< Pレベル格納位置
        private const int PLC_SYS_TASKIDX_0LVL = 1;     //!< 0レベル格納位置
        private const int PLC_SYS_TASKIDX_1LVL = 2;     //!< 1レベル格納位置
        private const int PLC_SYS_TASKIDX_2LVL = 3;     //!< 2レベル格納位置
        private const int PLC_SYS_TASKIDX_3LVL = 4;     //!< 3レベル格納位置
        private const int PLC_SYS_TASKIDX_USE = 5;      //!< いずれかのレベル使用

        public const int PLC_SYS_MKFNAME_IOMASK_P = 0;  //!< P系MASK
        public const int PLC_SYS_MKFNAME_IOMASK_0 = 1;  //!< 常駐0系MASK
        public const int PLC_SYS_MKFNAME_IOMASK_1 = 2;  //!< 常駐1系MASK
        public const int PLC_SYS_MKFNAME_IOMASK_2 = 3;  //!< 常駐2系MASK
        public const int PLC_SYS_MKFNAME_IOMASK_3 = 4;  //!< 常駐3系MASK
        public const int PLC_SYS_MKFNAME_IOMASK_4 = 5;  //!< 常駐4系MASK

        /// <summary>
        /// Size of the per-level tables: the five level slots plus the any-level slot.
        /// </summary>
        private const int PLC_SYS_1RES_TASKLVLNUM = 6;  //!< １リソース当たりのタスクのレベル数


        private const string psRdTask_DefaultType = "TYPE := DEFAULT";

        private const string PLC_COM_SPH3000_HIGH_LIMT_FILE_NAME = "MovementMode.ini";      //!< MovementMode.INIファイル名

        private const int PLC_SYS_CPUMAX_1CONFIG = 8;
        /// <summary>
        /// Selectors for the kind argument of GetLimtTactTime; values 1 to 3 have no case there and
        /// give -1.
        /// </summary>
        private const int PLC_COM_HIGH_LIMIT_TASKNUM = ((int)0x1);
        //!< 最低限動作を行うのに必要なタスク数
        private const int PLC_COM_HIGH_LIMIT_COM_MEM = ((int)0x2);
        //!< 通信で使用するメモリ
        private const int PLC_COM_HIGH_LIMIT_ES_IO_NUM = ((int)0x3);
        //!< ES1回当たりのＩＯ間インバータ数
        private const int PLC_COM_HIGH_LIMIT_MDLNUM = ((int)0x4);
        //!< モジュール数
        private const int PLC_COM_HIGH_LIMIT_INPUT_NUM = ((int)0x5);
        //!< 入力数
        private const int PLC_COM_HIGH_LIMIT_OUTPUT_NUM = ((int)0x6);
        //!< 出力数
        private const int PLC_COM_SPEND_POWER_NUM = ((int)0x7);
        //!< 消費電力
        private const int PLC_COM_HIGH_LIMIT_IN_OUTPUT_ADDNUM = ((int)0x8);
        //!< 入出力合計数
        // 水平間距離制約確認
        private const int PLC_COM_DITANCE_COUNT = ((int)0x9);
        // 光学検出距離制約確認
        private const int PLC_COM_OPTICAL_MAX = ((int)0x0a);


        private const int PLC_SYS_TASKNAMEBUFLEN = 64;  /* タスク名領域 */

        /// <summary>
        /// Search patterns relative to the configuration folder; {0} takes the resource name.
        /// </summary>
        private const string psFndDr_ResPath_D3 = "R\\*.*";
        private const string psFndDr_TaskPath_D3 = "R\\{0:G}\\*.set";
        private const string psFndDr_ResPath_NSX = "RES\\*.*";
        private const string psFndDr_TaskPath_NSX = "RES\\{0:G}\\*.set";

        /// <summary>
        /// Relative task file path, {0} the resource name and {1} the task name, joined under the
        /// configuration folder by makeFNameTaskSet.
        /// </summary>
        private const string psFNM_TaskName_D3 = "R\\{0:G}\\{1:G}.SET";

        /// <summary>
        /// Windows path length limit that makeFNameTaskSet checks built paths against.
        /// </summary>
        const ulong _MAX_PATH = (260);

        public string szConfigFolderPath { get; set; }
        #endregion

        #region　属性
        public bool m_bSPH3000M;
        /// <summary>
        /// First task name found per level slot by getAllTask; slots are filled once and not
        /// cleared between calls, so names from earlier calls stay.
        /// </summary>
        private string[] m_aszTaskName = new string[PLC_SYS_1RES_TASKLVLNUM];
        /// <summary>
        /// Level-used flags filled by getTaskData and read by getEnableTaskLevel(int).
        /// </summary>
        private bool[] m_bLevel = new bool[PLC_SYS_1RES_TASKLVLNUM];
        /// <summary>
        /// Flags indexed [level slot, system]: column 1 when the task file carried an ES1 marker,
        /// otherwise column 0.
        /// </summary>
        private bool[,] m_bLevelSPH3000M = new bool[PLC_SYS_1RES_TASKLVLNUM,2];
        /// <summary>
        /// The same flags indexed [system, level slot], copied by getEnableTaskLevel().
        /// </summary>
        private bool[,] m_bLevelEnable = new bool[2, PLC_SYS_1RES_TASKLVLNUM];
        private string szResourceName;

        /// <summary>
        /// Priority left by the last readTaskFileData call; it keeps its old value when a file
        /// yields none.
        /// </summary>
        private byte m_byPriority;
        private int m_nEsNo;
        private string m_szFname;
        private string m_szWorkBuf;
        private string m_szTaskName;
        public string m_szConfigPath { get; set; }
        private string m_pszFName;
        public string m_szResName { get; set; }

        public string m_szExecutePath { get; set; } //送信側のEXE存在パス
        #endregion

        /// <summary>
        /// Counts the bytes equal to 1 in a block of R\SYSDEF12.BDF that starts at offset 6 and is
        /// byte[2]*2-2 bytes long. Example: byte[2]=5 gives 8 bytes, offsets 6 to 13. A missing
        /// file throws in ReadAllBytes, byte[2]=0 gives a negative array length that throws, and a
        /// file shorter than 6 plus the length makes BlockCopy throw.
        /// </summary>
        public int getRatioSystem()
        {
            string strFilePath = Path.Combine(szConfigFolderPath, "R");
            strFilePath = Path.Combine(strFilePath, "SYSDEF12.BDF");
            int nRet = 0;
            byte[] byBuffer = System.IO.File.ReadAllBytes(strFilePath);
            int num = (((int)byBuffer[2])* 2) - 2;
            byte[] byChk = new byte[num];
            Buffer.BlockCopy(byBuffer, 0x06, byChk, 0, num);
            for (int idx = 0; idx < num; idx++)
            {
                if (byChk[idx] == 1)
                {
                    nRet++;
                }
            }

            return nRet;
        }

        #region 端末設定情報が同じタスクレベルか確認
        /// <summary>
        /// 端末設定情報が同じタスクレベルか確認
        /// </summary>
        /// <param name="nCPUNo"></param>
        /// <param name="wSetBit"></param>
        /// <param name="szResName"></param>
        /// <returns>同じ</returns>
        public bool chkTaskLevel(int nCPUNo, ushort wSetBit, string szResName)
        {
            szResourceName = szResName;
            string sPath;
            if (Resources.PLC_SYS_IDS_RESNOTSELECT.CompareTo(szResourceName) == 0 || Resources.PLC_SYS_IDS_RESBACKUPCPU.CompareTo(szResourceName) == 0)
            {
                return true;
            }

            // Task files are searched in the folder one level above szConfigFolderPath.
            sPath = Directory.GetParent(szConfigFolderPath).ToString(); ;
            bool bRet = false;

            //ファイルを検索してタスク名を取得
            getAllTask(sPath);

            ushort wLevel = 0;
            // A match happens only when wSetBit equals the loop index, so values above 4 return
            // false; getTaskName maps index 4 to the P slot.
            for (int nIdx = 0; nIdx <= PLC_SYS_TASKIDX_3LVL; nIdx++)
            {

                if (wSetBit == wLevel)
                {
                    // Only a slot never filled is null; getAllTask leaves a slot alone when a file
                    // has no readable priority.
                    if (!(getTaskName(nIdx) == null))
                    {
                        bRet = true;
                        break;
                    }
                }
                wLevel++;
            }
            return bRet;
        }

        /// <summary>
        /// Reads each *.SET file directly in r_szPath and stores its bare file name in the slot for
        /// the priority the file yields; the first file found for a slot keeps it. A folder that
        /// cannot be listed ends the method without change.
        /// </summary>
        private void getAllTask(string r_szPath)
        {
            string szTaskName;

            string[] szFileName;
            try
            {
                szFileName = System.IO.Directory.GetFiles(r_szPath, "*.SET");
            }
            catch
            {
                return;
            }

            if (szFileName == null)
            {
                return;
            }

            foreach (string fileName in szFileName)
            {
                szTaskName = fileName;
                // Strips folder and extension, leaving the task name.
                chkTaskName(szResourceName, ref szTaskName);
                //テキストファイルからファイルを読み込んで
                //優先度を獲得
                if (readTaskFileData(fileName) == true)
                {
                    //読み込んだ優先度により、タスク名格納変数に格納/
                    switch (m_byPriority)
                    {
                        case (byTask_0Level):
                            if (string.IsNullOrEmpty(m_aszTaskName[PLC_SYS_TASKIDX_0LVL]))
                            {
                                m_aszTaskName[PLC_SYS_TASKIDX_0LVL] = szTaskName;
                            }
                            break;
                        case (byTask_1Level):
                            if (string.IsNullOrEmpty(m_aszTaskName[PLC_SYS_TASKIDX_1LVL]))
                            {
                                m_aszTaskName[PLC_SYS_TASKIDX_1LVL] = szTaskName;
                            }
                            break;
                        case (byTask_2Level):
                            if (string.IsNullOrEmpty(m_aszTaskName[PLC_SYS_TASKIDX_2LVL]))
                            {
                                m_aszTaskName[PLC_SYS_TASKIDX_2LVL] = szTaskName;
                            }
                            break;
                        case (byTask_3Level):
                            if (string.IsNullOrEmpty(m_aszTaskName[PLC_SYS_TASKIDX_3LVL]))
                            {
                                m_aszTaskName[PLC_SYS_TASKIDX_3LVL] = szTaskName;
                            }
                            break;
                        // Default-type files (priority 80) land in the P slot.
                        case (byTask_PLevel):
                        default:
                            if (string.IsNullOrEmpty(m_aszTaskName[PLC_SYS_TASKIDX_PLVL]))
                            {
                                m_aszTaskName[PLC_SYS_TASKIDX_PLVL] = szTaskName;
                            }
                            break;
                    }
                }
            }

        }
        #endregion

        #region タスクレベル取得
        /// <summary>
        /// タスクレベル取得
        /// </summary>
        public byte getPriority()
        {
            return m_byPriority;
        }

        #endregion

        #region Exファイルからタスクレベル取得
        //------------------------------------------------------------------------------
        //   テキストファイルからタスクレベル取得
        //!  @brief         テキストファイルからタスクレベル抜き出し関数
        //!  draw			テキストから必要なデータ抜き出し兼テキストのデータが問題ないか確認
        //!  @param[in]     呼び出し元で指定したファイルパス+ファイル名
        //!  @return        true : モジュールのパラメータ取得OK
        //               false: モジュールのパラメータ取得NG
        //------------------------------------------------------------------------------
        public bool readTaskFileData (string pszFName)
        {
            // Scans in upper case so keys match in any case, and stops at the first line that is a
            // default-type marker (P level) or a PRIORITY line with 0 to 3. Returns false when no
            // line qualifies; m_byPriority then keeps its previous value. m_bSPH3000M is reset for
            // each file and set only by ES1 lines read up to the stopping line. The file is read
            // with Encoding.Default.
            bool bResult = false;
            bool bLocal = false;

            //3000mは、検索終了条件がDEFAULTを検索時に見つける処理。
            //スタックk数より多く検索ヒットした場合は定義されてる優先度をターミナルがセットしていないのでTaskNameの登録に不具合が出る為
            //３０００ｍ用の設定ありの場合はReturnで終了する

            m_bSPH3000M = false;

            //テキストファイルからデータを読み込む
            //開ける状態だった場合
            StreamReader sr = new StreamReader(pszFName, System.Text.Encoding.Default);

            while (sr.Peek() >= 0)//結果ストリームの末尾に達したかどうか
            {
                //タスク種別を特定するために文字列抜き出し 大文字小文字区別無し
                string sRtnData = sr.ReadLine().ToUpper();

                // On each line the type checks run before the priority check, so a line holding
                // both counts as P level.
                if (sRtnData.IndexOf(psRdTask_DefaultType) >= 0)
                {
                    m_byPriority = byTask_PLevel;
                    bResult = true;
                    break;
                }

                if (sRtnData.IndexOf(psRdTask_DefaultType_3000M_ES0) >= 0)
                {
                    m_byPriority = byTask_PLevel;
                    bResult = true;
                    break;
                }

                // Of the default markers, only the ES1 one sets m_bSPH3000M; ES0 and plain DEFAULT
                // stay on the first system.
                if (sRtnData.IndexOf(psRdTask_DefaultType_3000M_ES1) >= 0)
                {
                    m_bSPH3000M = true;
                    m_byPriority = byTask_PLevel;
                    bResult = true;
                    break;
                }

                // These ES1 types only flag the second system; the scan goes on looking for a
                // priority.
                if (sRtnData.IndexOf(psRdTask_FixedCycleType_3000M_ES1) >= 0 || sRtnData.IndexOf(psRdTask_EventType_3000M_ES1)>=0)
                {
                    m_bSPH3000M = true;
                }


                // A PRIORITY value outside 0 to 3 is ignored and the scan continues with the next
                // line.
                bResult = chkPriority(sRtnData, bLocal);
                if(bResult==true)
                {
                    break;
                }

            }

            //ファイルを閉じる
            sr.Close();


            return bResult;
        }

        //------------------------------------------------------------------------------
        //テキストファイルから優先度チェック関数
        //!  @brief         テキストファイルから優先度チェック
        //!  @param[in]     分割したテキストファイル行
        //!  @param[in]     タスク区分(ローカルタスク/グローバルタスク)
        //!  @param[out]    なし
        //!  @param[in/out] なし
        //!  @return        true:優先度を取得した
        //------------------------------------------------------------------------------
        private bool chkPriority (String rLData, bool bLocal)
        {
            bool bRtn = false;

            const string psRdTask_PriotityType = "PRIORITY := ";

            // The key needs exactly one space on each side of :=, so other spacing is not found.
            int nFindIndex = rLData.IndexOf(psRdTask_PriotityType);

            if (nFindIndex >= 0)
            {
                nFindIndex += psRdTask_PriotityType.Length;

                // A key at the very end of the line, with nothing after it, counts as no priority.
                if (rLData.Length > nFindIndex)
                {
                    // Everything after the key is parsed as an int, so trailing text such as ";"
                    // makes the line count as having no priority. Example: "PRIORITY := 2" gives 2.
                    int nPriority;
                    if (!int.TryParse(rLData.Substring(nFindIndex), out nPriority))
                    {
                        nPriority = -1;
                    }
                    // int.TryParse accepts surrounding spaces and a sign, so "PRIORITY := 2 "
                    // gives 2, while -1 parses but falls to the default case.
                    switch (nPriority)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            m_byPriority = (byte)nPriority;
                            bRtn = true;
                            break;
                        default:
                            break;
                    }
                }

            }

            return bRtn;
        }
        #endregion

        /// <summary>
        /// Replaces pszTaskName with its bare name, e.g. R\RES1\MAIN.SET becomes MAIN;
        /// findFirstTaskName uses the result to accept a file.
        /// </summary>
        public bool chkTaskName(String pszResName, ref String pszTaskName)
        {
            //変数宣言
            bool bResult = false;

            pszTaskName = Path.GetFileNameWithoutExtension(pszTaskName);

            if (pszResName.CompareTo(pszResName) == 0)
            {
                bResult = true;
            }

            return bResult;
        }

        #region 共通タスク名取得
        /// <summary>
        /// Maps a priority of 0 to 3 to its slot in m_aszTaskName; any other value, such as 80 or
        /// 4, reads the P slot.
        /// </summary>
        private string getTaskName(int r_nPriority)
        {
            switch (r_nPriority)
            {
                case byTask_3Level:
                    return (m_aszTaskName[PLC_SYS_TASKIDX_3LVL]);
                case byTask_2Level:
                    return (m_aszTaskName[PLC_SYS_TASKIDX_2LVL]);
                case byTask_1Level:
                    return (m_aszTaskName[PLC_SYS_TASKIDX_1LVL]);
                case byTask_0Level:
                    return (m_aszTaskName[PLC_SYS_TASKIDX_0LVL]);
                default:
                    return (m_aszTaskName[PLC_SYS_TASKIDX_PLVL]);
            }
        }
        #endregion

        #region 帯域時間取得
        /// <summary>
        /// Reads bandwidth times for scan cycle wScanCycle from sections ScanTime00 to ScanTime60
        /// of the model's MovementMode.ini and returns them through the ref parameters. The return
        /// value is true in every case. Missing keys or a missing file read as 0.
        /// </summary>
        public bool getBandwidthTime(TreeNode node, ushort wScanCycle
                                                 , ref ushort pwTc
                                                 , ref ushort pwSyn 
                                                 , ref ushort pwMsg 
                                                 , ref ushort pwSlt )
        {
            string szModelPath;
            string szFilePath;
            string szItemName;

            //帯域時間の用意
            ushort wTc = 0;
            ushort wSyn = 0;
            ushort wMsg = 0;
            ushort wSlt = 0;

            CconfigFileReader cnfFileReader = new CconfigFileReader();
            TreeNode nodeTrgr;

            // The INI path is m_szExecutePath\model\MovementMode.ini, with the model tag taken
            // from the node searchTreeNodeUpper returns.
            nodeTrgr = cnfFileReader.searchTreeNodeUpper(node, 0);
            szModelPath = CconfigFileReader.getTagModel(nodeTrgr);
            //MovementMode.iniファイル格納パスを生成
            szFilePath = string.Format("{0:G}\\{1:G}\\{2:G}", m_szExecutePath, szModelPath, PLC_COM_SPH3000_HIGH_LIMT_FILE_NAME);

            // Each section overwrites TC, MSG and SLT. Only a section with a nonzero value updates
            // SYN and can stop the loop, at the first such section at or after wScanCycle. If
            // nothing stops the loop, TC, MSG and SLT come from ScanTime60 while SYN comes from
            // the last nonzero section.
            for (ushort i = 0; i < 61; i++)
            {
                szItemName = string.Format("ScanTime{0:D2}", i);
                wTc = (ushort)NativeMethods.GetPrivateProfileInt(szItemName, "TC", 0, szFilePath);
                wMsg = (ushort)NativeMethods.GetPrivateProfileInt(szItemName, "MSG", 0, szFilePath);
                wSlt = (ushort)NativeMethods.GetPrivateProfileInt(szItemName, "SLT", 0, szFilePath);

                //0以外が取れた時点でYnchは計算する
                if (wTc != 0 || wMsg != 0 || wSlt != 0)
                {
                    // SYN = Ynch*500 - TC - MSG, with Ynch the section index, or 2 for ScanTime00;
                    // e.g. section 4 with TC 300 and MSG 200 gives 2000 - 500 = 1500. A result
                    // below zero wraps in the ushort cast, e.g. -100 becomes 65436.
                    ushort Ynch_buf;

                    //ifが真の時、Ynch_buf = 検索インデックス、偽の時はYnchは2になる
                    Ynch_buf = (ushort)((i != 0) ? i : 2);

                    //この時点でのWynchは100xCLOCKx5のため
                    wSyn = (ushort)((Ynch_buf * 500) - wTc - wMsg);

                    //指定したCLOCKの行に当たる場合はStop
                    if (wScanCycle <= i)
                    {
                        break;
                    }
                }
            }

            pwTc = wTc;
            pwSyn = wSyn;
            pwMsg = wMsg;
            pwSlt = wSlt;

            return (true);
        }
        #endregion

        #region 拡張ユニット設定最大数取得
        /// <summary>
        /// Reads EX_UNIT/SettingMAX from the MovementMode.ini of szCPUType, giving 8 when the key
        /// is absent. Here the path joins m_szExecutePath and szCPUType without a separator, so
        /// m_szExecutePath must end with one.
        /// </summary>
        public int readExUnitSettingMax(string szCPUType)
        {
            //機種のMovementMode.iniファイル格納パスを生成
            string szFilePath = String.Format("{0:G}{1:G}\\{2:G}", m_szExecutePath, szCPUType, PLC_COM_SPH3000_HIGH_LIMT_FILE_NAME);

            return ((int)NativeMethods.GetPrivateProfileInt("EX_UNIT", "SettingMAX", PLC_SYS_CPUMAX_1CONFIG, szFilePath));
        }
        #endregion

        #region　タクトタイム取得
        /// <summary>
        /// Returns one limit from the model's MovementMode.ini, chosen by kind. For most kinds the
        /// section is named from mode with three decimals: mode 0.5 gives Tact0.500, or SXTact0.500
        /// when bSX is set. Absent keys give 0, and kinds without a case give -1.
        /// </summary>
        public int GetLimtTactTime(TreeNode node
                                            , double mode
                                            , int kind
                                            , int nSrm
                                            , bool bSX
                                            , int nEntrNo)
        {
            CconfigFileReader cnfFileReader = new CconfigFileReader();
            TreeNode nodeTrgr;
            int nRet = -1;
            string szModel;
            string szVal;

            nodeTrgr = cnfFileReader.searchTreeNodeUpper(node, 0);
            szModel = CconfigFileReader.getTagModel(nodeTrgr);

            //MovementMode.iniファイル格納パスを生成
            string szFilePath = string.Format("{0:G}\\{1:G}\\{2:G}", this.m_szExecutePath, szModel, PLC_COM_SPH3000_HIGH_LIMT_FILE_NAME);

            #region タクト分類
            //タクトを特定するために文字列作成
            string szLocate = "Tact" + mode.ToString("F3");

            if(bSX)
            {
                szLocate = "SXTact" + mode.ToString("F3");
            }

            #endregion

            #region　データ取得
            switch (kind)
            {
                // Modes up to 0.375 keep a count per entry under MdlCount_{nEntrNo}; larger modes
                // share a single MdlCount.
                case PLC_COM_HIGH_LIMIT_MDLNUM:
                    {
                        if(mode <= 0.375)
                        {
                            szVal = string.Format("MdlCount_{0:G}", nEntrNo);
                            nRet = (int)NativeMethods.GetPrivateProfileInt(szLocate, szVal, 0, szFilePath);
                        }
                        else
                        {
                            nRet = (int)NativeMethods.GetPrivateProfileInt(szLocate, "MdlCount", 0, szFilePath);
                        }
                    }

                    break;
                case PLC_COM_HIGH_LIMIT_INPUT_NUM:
                    {
                        nRet = (int)NativeMethods.GetPrivateProfileInt(szLocate, "I_Possession", 0, szFilePath);
                    }
                    break;
                case PLC_COM_HIGH_LIMIT_OUTPUT_NUM:
                    {
                        nRet = (int)NativeMethods.GetPrivateProfileInt(szLocate, "O_Possession", 0, szFilePath);
                        // An nSrm of 2 or less halves the output count with integer division, so 7
                        // becomes 3.
                        if(nSrm <= 2)
                        {
                            //V2通信なら半分
                            nRet = nRet / 2;
                        }
                    }
                    break;
                case PLC_COM_SPEND_POWER_NUM:
                    {
                        // Power comes from a fixed section and does not depend on mode or bSX.
                        nRet = (int)NativeMethods.GetPrivateProfileInt("Power", "SpendPower", 0, szFilePath);
                    }
                    break;
                case PLC_COM_HIGH_LIMIT_IN_OUTPUT_ADDNUM:
                    {
                        // Sum of the possibly halved output count and the input count; e.g. 10
                        // outputs, 8 inputs and nSrm 2 give 5 + 8 = 13.
                        nRet = (int)NativeMethods.GetPrivateProfileInt(szLocate, "O_Possession", 0, szFilePath);
                        if (nSrm <= 2)
                        {
                            nRet = nRet / 2;
                        }

                        nRet = nRet + (int)NativeMethods.GetPrivateProfileInt(szLocate, "I_Possession", 0, szFilePath);
                    }
                    break;
                // 水平間距離制限
                case PLC_COM_DITANCE_COUNT:
                    {
                        // Entry 0 asks for the node count; entry n reads Dst_n. Both come from
                        // section Distance.
                        if(nEntrNo == 0)
                        {
                            nRet = (int)NativeMethods.GetPrivateProfileInt("Distance", "NodeCount", 0, szFilePath);
                        }
                        else
                        {
                            szLocate = string.Format("Dst_{0:G}", nEntrNo);
                            nRet = (int)NativeMethods.GetPrivateProfileInt("Distance", szLocate, 0, szFilePath);
                        }
                    }
                    break;

                // 光学検出距離制限
                case PLC_COM_OPTICAL_MAX:
                    {
                        // Defaults to 50 when the key is absent.
                        nRet = (int)NativeMethods.GetPrivateProfileInt("Optical", "SettingMAX", 50, szFilePath);
                    }
                    break;

                default:
                    {
                        nRet = -1;
                    }
                    break;
            }
            #endregion

            return nRet;
        }

        /// <summary>
        /// Follows the tact sections from mode through each section's NextTactTime key and returns
        /// true at the first one whose limit for kind is at least num. It returns false when a
        /// section without NextTactTime is reached first. The chain must end in such a section, or
        /// the loop keeps running. The next mode is parsed with double.Parse, which throws on text
        /// that is not a number.
        /// </summary>
        private bool GetESXTactTimeFromNum(TreeNode node
                                            , double mode
                                            , int kind
                                            , int num
                                            , String TactTime
                                            , int MaxNum
                                            , int nSrm
                                            , bool SX)
        {
            //返り値
            bool ret = false;

            //ファイルが格納されているフォルダパスを生成
            string szFilePath;

            CconfigFileReader cnfFileReader = new CconfigFileReader();
            TreeNode nodeTrgr;
            nodeTrgr = cnfFileReader.searchTreeNodeUpper(node, 0);

            szFilePath = string.Format("{0:G}\\{1:G}\\{2:G}", m_szExecutePath, CconfigFileReader.getTagModel(nodeTrgr), PLC_COM_SPH3000_HIGH_LIMT_FILE_NAME);

            //データ下限値が出てくるまで繰り返し
            while (true)
            {
                #region タクト分類
                //タクトを特定するために文字列作成
                if (SX == true)
                {
                    TactTime = "SXTact" + mode.ToString("F3");
                }
                else
                {
                    TactTime = "Tact" + mode.ToString("F3");
                }

                #endregion

                //indexを元にタクトの最大値を取ってくる
                int iMaxNum = GetLimtTactTime(node, mode, kind, nSrm, SX, 0);


                // Entry 0 is passed, so for the module kind at modes up to 0.375 the limit comes
                // from MdlCount_0.
                MaxNum = iMaxNum;

                if (num <= MaxNum)
                {
                    ret = true;
                    break;
                }
                else
                {
                    System.Text.StringBuilder szNumber = new System.Text.StringBuilder(500);
                    // GetPrivateProfileString returns the count of characters copied, so 0 means
                    // the key is absent or empty.
                    int getSize = (int)NativeMethods.GetPrivateProfileString(TactTime, "NextTactTime", "", szNumber, (uint)szNumber.Capacity, szFilePath);

                    if (getSize <= 0)
                    {
                        //タクトのデータ下限値が取れなかったら終了
                        break;
                    }
                    mode = double.Parse(szNumber.ToString());
                    continue;
                }


            }
            return ret;
        }

        #endregion

        public string[] m_aSzResName { get; set; }
        #region　リソース名検索
        /// <summary>
        /// Lists candidate resource folders under pszPath. It stores in m_aSzResName the names of
        /// those that have subfolders and a full path shorter than dwBufSize. It returns 0 when the
        /// search finds no folder, leaving m_aSzResName unchanged. Otherwise it returns 1, even if
        /// the filter removed every folder. The search pattern depends on m_bSPH3000M as the last
        /// readTaskFileData call left it. pszPath is also kept as m_szConfigPath for
        /// getEnableTaskLevel().
        /// </summary>
        public short findResName(string pszPath, int dwBufSize)
        {
            short sResult = 1;
            string[] szResPath;
            List<string> SzFilePathList = new List<string>();

            m_szConfigPath = pszPath;

            //ファイルが格納されているフォルダパスを生成
            string szFilePath = pszPath;

            if (m_bSPH3000M == false)
            {
                szResPath = System.IO.Directory.GetDirectories(szFilePath, psFndDr_ResPath_D3);
            }
            else//SPH3000Mの場合ファルダが無いので.*で全フォルダ検索で本ツール場所として機能させる
            {
                szResPath = System.IO.Directory.GetDirectories(szFilePath, "*.*");
            }

            //リソース名が一つもなかったら0で終わる
            if (szResPath.Length == 0)
            {
                return 0;
            }

            foreach (string strFilePath in szResPath)
            {
                //フォルダ検索
                string[] strIniFiles = System.IO.Directory.GetDirectories(strFilePath, "*.*");

                if ((strIniFiles.Length > 0) && chkResName(strFilePath) && (strFilePath.Length < dwBufSize))
                {
                    SzFilePathList.Add(System.IO.Path.GetFileName(strFilePath));
                }
            }
            m_aSzResName = new string[SzFilePathList.Count];
            m_aSzResName = SzFilePathList.ToArray();                
           
            return (sResult);
        }

         /// <summary>
         /// Rejects a path only when its parent directory string is exactly . or ..
         /// </summary>
         private bool chkResName(string szPath)
        {
            if ((Path.GetDirectoryName(szPath) != ".") && (Path.GetDirectoryName(szPath) != ".."))
            {
                return(true);
            }

            return (false);
        }

        #endregion

        #region　タスクレベルのタスクとファイルが存在するかの確認
        /// <summary>
        /// Reads the flag getTaskData set for a slot: 0 for P, 1 to 4 for levels 0 to 3, 5 for any
        /// level. Values outside 0 to 5 throw.
        /// </summary>
        public bool getEnableTaskLevel(int wLvlNmbr)
        {
            if (this.m_bLevel[wLvlNmbr])
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// The normal system reads the single-system table; any other nEsNo is used as the system
        /// column (0 or 1) of m_bLevelSPH3000M.
        /// </summary>
        public bool getEnableTaskLevel(int wLvlNmbr,int nEsNo)
        {

            if (nEsNo == (int)EnumConfig.LocalSx.NORMAL_SYSTEM)
            {
                return getEnableTaskLevel(wLvlNmbr);
            }
            else
            {
                return getEnableTaskLevelSPH3000M(wLvlNmbr, nEsNo);
            }
        }

        public bool getEnableTaskLevelSPH3000M(int wLvlNmbr, int nEsNo)
        {
            if (this.m_bLevelSPH3000M[wLvlNmbr,nEsNo])
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Rebuilds the level tables from the task files of m_szResName under m_szConfigPath, then
        /// copies the per-system flags into m_bLevelEnable. It returns true when any slot is set
        /// for either system. For the normal system both ES columns are copied; otherwise only
        /// m_nEsNo's column goes to row 0.
        /// </summary>
        public bool getEnableTaskLevel()
        {
            bool bRtnVal = false;

            // Fresh arrays drop flags left from earlier resources before the task files are read
            // again.
            m_bLevel = new bool[PLC_SYS_1RES_TASKLVLNUM];
            m_bLevelSPH3000M = new bool[PLC_SYS_1RES_TASKLVLNUM, 2];
            m_bLevelEnable = new bool[2, PLC_SYS_1RES_TASKLVLNUM];

            if (findTaskLebel(m_szConfigPath, m_szResName))
            {
                //取得したタスクレベルを確認
                for (ushort wLebel = PLC_SYS_TASKIDX_PLVL; wLebel < PLC_SYS_1RES_TASKLVLNUM; wLebel++)
                {
                    //0-> ES0  , 1-> ES1
                    if (m_nEsNo == (int)EnumConfig.LocalSx.NORMAL_SYSTEM)
                    {
                        m_bLevelEnable[0, wLebel] = getEnableTaskLevelSPH3000M(wLebel,0);
                        m_bLevelEnable[1, wLebel] = getEnableTaskLevelSPH3000M(wLebel, 1);
                    }
                    else
                    {
                        m_bLevelEnable[0, wLebel] = getEnableTaskLevelSPH3000M(wLebel, this.m_nEsNo);
                    }

                    if (m_bLevelEnable[0, wLebel] == true || m_bLevelEnable[1, wLebel] == true)
                    {
                        bRtnVal = true;
                    }

                }
            }


            return bRtnVal;
        }

        /// <summary>
        /// Fills the level tables through findFirstTaskName and returns true whatever that finds.
        /// </summary>
        private bool findTaskLebel(string pszPath, string pszResName)
        {
            bool bResult = true;


            // タスク名最初の1個取得
            findFirstTaskName(pszPath, pszResName, ref m_szTaskName, PLC_SYS_TASKNAMEBUFLEN);

            return bResult;
        }


        /// <summary>
        /// Reads one task file and marks its level in m_bLevel and the any-level slot. It also
        /// marks the ES1 or ES0 column of m_bLevelSPH3000M, chosen by the file's ES1 marker. It
        /// returns false only when the path is too long; a file with no priority returns true
        /// without marking anything.
        /// </summary>
        private bool getTaskData(string pszPath, string pszResName, string pszTaskName)
        {

            if (!makeFNameTaskSet(pszPath, pszResName, pszTaskName, out m_szFname, _MAX_PATH))
            {
                return false;
            }

            if (!readTaskFileData(m_szFname))
            {
                return true;
            }

            switch (getPriority())
            {
                case byTask_3Level:
                    m_bLevel[PLC_SYS_TASKIDX_3LVL] = true;
                    m_bLevel[PLC_SYS_TASKIDX_USE] = true;
                    if (m_bSPH3000M == true)
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_3LVL, 1] = true;
                    }
                    else
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_3LVL, 0] = true;
                    }
                    break;
                case byTask_2Level:
                    m_bLevel[PLC_SYS_TASKIDX_2LVL] = true;
                    m_bLevel[PLC_SYS_TASKIDX_USE] = true;
                    if (m_bSPH3000M == true)
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_2LVL, 1] = true;
                    }
                    else
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_2LVL, 0] = true;
                    }
                    break;
                case byTask_1Level:
                    m_bLevel[PLC_SYS_TASKIDX_1LVL] = true;
                    m_bLevel[PLC_SYS_TASKIDX_USE] = true;
                    if (m_bSPH3000M == true)
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_1LVL, 1] = true;
                    }
                    else
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_1LVL, 0] = true;
                    }
                    break;
                case byTask_0Level:
                    m_bLevel[PLC_SYS_TASKIDX_0LVL] = true;
                    m_bLevel[PLC_SYS_TASKIDX_USE] = true;
                    if (m_bSPH3000M == true)
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_0LVL, 1] = true;
                    }
                    else
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_0LVL, 0] = true;
                    }
                    break;
                // Default-type files (priority 80) mark the P slot.
                default:
                    m_bLevel[PLC_SYS_TASKIDX_PLVL] = true;
                    m_bLevel[PLC_SYS_TASKIDX_USE] = true;
                    if (m_bSPH3000M == true)
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_PLVL, 1] = true;
                    }
                    else
                    {
                        m_bLevelSPH3000M[PLC_SYS_TASKIDX_PLVL, 0] = true;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds pszPath joined with R\{res}\{task}.SET and fails with an empty name when pszPath
        /// alone, or both parts together, reach dwSize. Example: a 200-character folder plus
        /// R\RES1\MAIN.SET (15 characters) gives 215, below 260. The sum does not count the
        /// separator Path.Combine may insert. The relative part is also kept in m_pszFName.
        /// </summary>
        private bool makeFNameTaskSet(string pszPath, string pszResName, string pszTaskName, out string pszFName, ulong dwSize)
        {
            //変数宣言
            bool bResult = false;

            //チェック
            if (pszPath.Length >= (int)dwSize)
            {
                pszFName = "";
                return bResult;
            }

            //データ出力
            pszFName = pszPath;
            m_pszFName = string.Format(psFNM_TaskName_D3, pszResName, pszTaskName);

            //終了
            if ((ulong)(m_pszFName.Length + pszPath.Length) < dwSize)
            {
                pszFName = Path.Combine(pszFName, m_pszFName);

                bResult = true;
            }
            else
            {
                pszFName = "";
                bResult = false;
            }
            return bResult;
        }


        /// <summary>
        /// Goes through each .set file in R\{res} under pszPath and reads it through getTaskData,
        /// so the level tables collect all of them. The caller passes m_szTaskName by ref, so
        /// assigning pszTaskName here updates the name getTaskData reads next. It returns 0 when
        /// nothing is found or the folder cannot be listed. Otherwise the last file sets the
        /// status: 1 when its name fit and was read, -1 when it was too long or unreadable.
        /// </summary>
        private Int16 findFirstTaskName(string pszPath, string pszResName, ref string pszTaskName, ulong dwBufSize)
        {
            //変数宣言
            Int16 sResult = 0;

            // m_szWorkBuf first holds the search pattern, then each file's bare name.
            m_szWorkBuf = string.Format(psFndDr_TaskPath_D3, pszResName);

            string[] szFilePath;
            try
            {
                szFilePath = System.IO.Directory.GetFiles(pszPath, m_szWorkBuf);
            }
            catch
            {
                return sResult;
            }

            if (szFilePath == null)
            {
                return sResult;
            }

            foreach (string strFilePath in szFilePath)
            {
                m_szWorkBuf = strFilePath;
                if (chkTaskName(pszResName, ref m_szWorkBuf))
                {
                    //バッファに入らない
                    if (m_szWorkBuf.Length < (int)dwBufSize)
                    {
                        pszTaskName = m_szWorkBuf;
                        sResult = 1;
                    }
                    else
                    {
                        sResult = -1;
                    }
                    // タスクセットファイル読み込み
                    if (!getTaskData(pszPath, pszResName, m_szTaskName))
                    {
                        sResult = -1;
                        continue;
                    }
                }
            }
            return sResult;
        }
#endregion

    }
}
