/*
 * Turns the word arrays read through RasFiles into ModuleInfList objects that describe a module
 * configuration. Each ModuleInf is filled through ModuleDB after the database is loaded from the
 * path RasFiles supplies. The defined list comes straight from CONFIG file kind 1, walked record
 * by record. The actual list merges status words from RAS file 44, type words from RAS file 45 and
 * the CONFIG file kind 0 records, then fills numbering gaps from the status-derived modules. Where
 * a remote I/O master has slaves, it is followed by its slave stations and, behind each interface
 * slave, by its expansion stations. Failures come back as false with a message code in strMSG.
 */
using SxRas;

namespace SxConfig
{
    /// <summary>コンフィグ情報の処理</summary>
    public class Config
    {
        /// <summary>リモートＩＯ関係のエレメント数</summary>
        private const int c_iModConfWords = 3;

        //--------------------------------------------------
        // フィールド

        /// <summary>ＲＡＳファイルのセット</summary>
        private RasFiles m_RasFiles;

        /// <summary>モジュールＤＢ</summary>
        private ModuleDB m_ModuleDB;

        /// <summary>コンストラクタ</summary>
        public Config(RasFiles RasFiles, ModuleDB ModDB)
        {
            // Both objects are only stored; each list-building call later reads files through the
            // first and loads and queries the second.
            m_RasFiles = RasFiles;
            m_ModuleDB = ModDB;
        }

        /// <summary>定義コンフィグＲＡＳ情報のモジュールリスト生成</summary>
        public bool MakeDefinedModuleList(out ModuleInfList lstMInf, ref string strMSG)
        {
            lstMInf = null;
            // Passing true makes MakeModuleInfs read CONFIG kind 1 with its header at word 6;
            // after a parse error lstMInf may hold a partly built list, after a read error it
            // stays null.
            return MakeModuleInfs(true, out lstMInf, ref strMSG);
        }

        /// <summary>実構成情報のモジュールリスト生成</summary>
        public bool MakeActualModuleList(out ModuleInfList lstMInf, ref string strMSG)
        {
            lstMInf = null;
            // The actual list goes through MakeModuleInfs2, which combines the status and type RAS
            // files with CONFIG kind 0 instead of reading the records alone.
            bool bRet = MakeModuleInfs2(out lstMInf, ref strMSG);
            return bRet;
        }

        /// <summary>フォーカスのあるＣＰＵのモジュールタイプを返す</summary>
        public bool GetCpuModuleType(int iCpuNo, out ModuleType mtCPU, ref string strMSG)
        {
            ushort[] wStatus = null;

            mtCPU = null;

            // RAS file 45 holds one type word per SxNo; MakeModuleInfs2 reads the same file and
            // indexes it the same way.
            if (! m_RasFiles.ReadRASFile(45, 0, out wStatus, ref strMSG))
            {
                return false;
            }

            // A 256-word table is indexed from the top by CPU number, so iCpuNo 0 reads word 254
            // and iCpuNo 1 word 253, the same number ConfigUtil.GetCpuSxNo gives for non-SPB CPUs;
            // any other length falls back to the first word.
            if (wStatus.Length == 256)
            {
                mtCPU = new ModuleType(wStatus[254 - iCpuNo]);
            }
            else
            {
                mtCPU = new ModuleType(wStatus[0]);
            }

            return true;
        }

        //--------------------------------------------------
        // プライベートメソッド

        /// <summary>モジュールリスト生成</summary>
        private bool MakeModuleInfs(bool bDefinition, out ModuleInfList lstModuleInf, ref string strMSG)
        {
            lstModuleInf = null;

            // パラメータエリアCONFIGの取得
            ushort[] Config = null;
            // Kind 1 is the defined configuration and kind 0 the one MakeModuleInfs2 also reads;
            // the two layouts put the header at different word offsets below.
            int iRASFileKind = bDefinition? 1: 0;
            if (! m_RasFiles.ReadCONFIGFile(iRASFileKind, out Config, ref strMSG))
            {
                return false;
            }

            // モジュールDBがロードできるか？
            if (! m_ModuleDB.LoadModuleDB(m_RasFiles.GetModuleDBPath(), ref strMSG))
            {
                return false;
            }

            // コンフィグ情報の解析
            int iModCnt     = (bDefinition)? Config[6] & 255: Config[1] & 255;
            // The header word holds the record count in its low byte and a second count in its
            // high byte, at word 6 for the defined file and word 1 otherwise, with records
            // starting on the next word; for example 0x0204 gives iModCnt 4.
            int iModHeaders = (bDefinition)? Config[6] >> 8: Config[1] >> 8;
            int iIx         = (bDefinition)? 7: 2;          // 始めのエレメントは飛ばす
            // iCnt counts every three-word record consumed, slaves and expansion stations
            // included, so iModCnt bounds the total number of records rather than the direct
            // modules alone.
            int iCnt        = 0;
            
            lstModuleInf = new ModuleInfList();
	
            ModuleInf mif = null;

            try
            {

                while (iCnt < iModCnt)
                {
	                // Each record is three words: the first holds flags in its low byte and a
	                // number in its high byte, the second is the present-situation word handed to
	                // ModuleInf, and the high byte of the third counts the entries that follow.
	                int iFlagToM    = Config[iIx] & 255;
	                int iSxNo       = Config[iIx] >> 8;
                    ushort iModulePresentSituation    = Config[iIx + 1];
	                int iRmpioSlave = Config[iIx + 2] >> 8;

                    mif = new ModuleInf(iSxNo, iModulePresentSituation);
                    // Flag bit 0x80 marks the module as defined to exist; for example a flag byte
                    // 0x83 gives Existence.Yes and, for a master, MasterNo 3.
                    mif.ExistenceDefinition = (((iFlagToM & 128) != 0)? ModuleInf.Existence.Yes: ModuleInf.Existence.No);
                    if (mif.Cpu)
                    {
                        // CpuType is recorded on the database before GetModule and before the
                        // BOARD test below, so both see the type of the most recent CPU record.
                        m_ModuleDB.CpuType = mif.CPUType;
                    }
                    m_ModuleDB.GetModule(bDefinition, mif);

	                if (mif.RemoteIOMaster)	
    	            {
        		        // Only the low five bits form the master number, so it ranges from 0 to
        		        // 31.
        		        mif.MasterNo = iFlagToM & 31;
                        mif.SlaveModules = iRmpioSlave;
                        // C-DFTでは常設Ⅰ／ＯマスタＬ０３の下に常設なし、ユーザDEFで定義した増設Ⅰ／ＯマスタＬ０３が存在する
                        if (m_ModuleDB.CpuType == ModuleType.CpuType.BOARD)
                        {
                            // The extra entry uses SxNo 255 and module type 128 and is inserted at
                            // position 1, right after the first list entry and ahead of the master
                            // added below; if the list is still empty the insert throws and the
                            // catch reports the configuration as collapsed.
                            ModuleInf dummyMdi = new ModuleInf(255, iModulePresentSituation);
                            dummyMdi.ModuleType = 128;
                            m_ModuleDB.GetModule(bDefinition, dummyMdi);
                            lstModuleInf.Insert(1, dummyMdi);
                        }
                    }
                    lstModuleInf.Add(mif);		
	                iCnt++;
	
	                // A master's slave records follow it in the array, so the index must step past
	                // the master record before the slave loop reads.
	                if (mif.RemoteIOMaster)	
	                {	
        		        iIx = iIx + c_iModConfWords;
        		        // Flag bit 0x20 means one more three-word record follows the master; it is
        		        // skipped and iModCnt lowered by one so the count still matches, e.g. flag
        		        // 0xA1 skips six words in total.
        		        if ((iFlagToM & 32) != 0)
        		        {
        			        iIx = iIx + c_iModConfWords;	
        			        iModCnt--;
        		        }
        		
        		        for (int i = 0; i<iRmpioSlave; i++)
        		        {
        			        int iFlagToS    = Config[iIx] & 255;
        			        ushort iModulePresentSituation2    = Config[iIx + 1];
        			        int iRmpioInterface = Config[iIx + 2] >> 8;
        			        // Slave entries keep the master's SxNo and take their slave number
        			        // from the high byte of their own first word.
        			        ModuleInf mif2 = new ModuleInf(mif.SxNo, iModulePresentSituation2);
                            mif2.ExistenceDefinition = (((iFlagToS & 128) != 0)? ModuleInf.Existence.Yes: ModuleInf.Existence.No);
                            mif2.MasterNo = mif.MasterNo;
                            mif2.SlaveNo = Config[iIx] >> 8;
                            mif2.RemoteIO = true;
                            mif2.Aggregate = false;
                            m_ModuleDB.GetRemoteModule(bDefinition, mif, mif2);
                            // Records are consumed and counted whether or not the master has
                            // slaves, so the index stays aligned; HasSlaves only decides whether
                            // the entry appears in the list.
                            if (mif.HasSlaves)
                            {
                                lstModuleInf.Add(mif2);
                            }
        			        iCnt ++;
        			        iIx = iIx + c_iModConfWords;
        			
        			        if (mif2.RemoteIOInterface)
        			        {
        				        // Expansion station records are read only behind a slave that is
        				        // an interface; for any other slave the count in its third word is
        				        // not used.
        				        for (int j = 0; j < iRmpioInterface; j++)
        				        {
            				        int iModuleSlotNo         = Config[iIx] >> 8;
            				        ushort iModulePresentSituation3        = Config[iIx + 1];	
            				        ModuleInf mif3 = new ModuleInf(mif2.SxNo, iModulePresentSituation3);
                                    // Expansion stations inherit existence and master number from
                                    // their slave and are flagged Aggregate, unlike slave entries,
                                    // which have Aggregate false.
                                    mif3.ExistenceDefinition = mif2.ExistenceDefinition;
                                    mif3.MasterNo = mif2.MasterNo;
                                    mif3.SlaveNo = iModuleSlotNo;
                                    mif3.RemoteIO = true;
                                    mif3.Aggregate = true;
                                    m_ModuleDB.GetRemoteModule(bDefinition, mif, mif3);
                                    if (mif.HasSlaves)
                                    {
                                        lstModuleInf.Add(mif3);
                                    }
            				        iCnt ++;
            				        iIx = iIx + c_iModConfWords;
            			        }
            		        }
        		        }
	                }
                    else
                    {
                        // A module that is not a master occupies exactly one record.
                        iIx = iIx + c_iModConfWords;
                    }
                }

            }
            catch
            {
                // Any exception while walking the records, such as reading past the end of Config
                // because the counts exceed the data, ends the parse; the code names UD for the
                // defined file or BUS for the actual one, and lstModuleInf keeps what was built so
                // far.
                strMSG = "??ERR_"+(bDefinition? "UD": "BUS")+"_CONFIG_COLLAPSED";
                return false;
            }

            return true;
        }

        /// <summary>モジュールリスト生成</summary>
        private bool MakeModuleInfs2(out ModuleInfList lstModuleInf, ref string strMSG)
        {
            // This upper bound is used only when filling SxNos in front of the lowest configured
            // module.
            const int c_iSx_OffLimit	= 239;

            lstModuleInf = null;

            // パラメータエリアCONFIGの取得
            ushort[] Config = null;
            if (! m_RasFiles.ReadCONFIGFile(0, out Config, ref strMSG))
            {
                return false;
            }

            ushort[] Status = null;
            // RAS file 44 supplies one status word per SxNo and RAS file 45 one type word per
            // SxNo; both are indexed by the same number below.
            if (! m_RasFiles.ReadRASFile(44, 0, out Status, ref strMSG))
            {
                return false;
            }

            ushort[] Status2 = null;
            if (! m_RasFiles.ReadRASFile(45, 0, out Status2, ref strMSG))
            {
                return false;
            }

            // モジュールDBがロードできるか？
            if (! m_ModuleDB.LoadModuleDB(m_RasFiles.GetModuleDBPath(), ref strMSG))
            {
                return false;
            }

            // コンフィグ情報の解析
            int iModCnt         = Config[1] & 255;
            int iOptModExCnt    = Config[1] >> 8;
            // The header and record layout match the kind 0 branch of MakeModuleInfs: record count
            // in the low byte of word 1, records from word 2.
            int iIx             = 2;
            int iCnt            = 0;

            // 収集情報テーブルの作成
            System.Collections.Generic.List<ModuleStatausWithSXN> moduleStatusList = new System.Collections.Generic.List<ModuleStatausWithSXN>();
            // sxNoList gathers the SxNos of configured modules that exist, and later fixes where
            // gap filling starts.
            System.Collections.Generic.List<int> sxNoList  = new System.Collections.Generic.List<int>();

            ModuleInf mif = null;
            // NewModulInf holds every present module built from status alone, in ascending SxNo;
            // it is the source for all gap filling and the fallback result.
            ModuleInfList NewModulInf = new ModuleInfList();
            lstModuleInf = new ModuleInfList();

            // コンフィグとモジュール機種定義からモジュールリスト生成
            try
            {

                int sx = 0;

                // 存在するモジュールのステータスをリストに詰め替える
                for (sx = 0; sx < Status.Length; sx++)
                {
                    ModuleStatus ms = new ModuleStatus(Status[sx]);
                    if (ms.Exists)
                    {
                        moduleStatusList.Add(new ModuleStatausWithSXN(sx, ms));
                    }
                }
    
                // CPUのタイプを先に登録
                foreach (ModuleStatausWithSXN msSXN in moduleStatusList)
                {
                    int sxNo = msSXN.SxNo;
                    ModuleType mType = new ModuleType(Status2[sxNo]);
                    if (mType.Cpu)
                    {
                        m_ModuleDB.CpuType = mType.CPUType;
                    }
                }

                // ①SxNo毎に掃く
                // 存在するモジュールを追加する
                foreach (ModuleStatausWithSXN msSXN in moduleStatusList)
                {
                    int sxNo = msSXN.SxNo;
                    // A type word with a zero high byte has 0xFF written into that byte, e.g.
                    // 0x0012 becomes 0xFF12; the change is made in Status2 itself.
                    if (((int)Status2[sxNo] & 0xFF00) == 0x0000)
                    {
                        Status2[sxNo] |= 0xFF00;
                    }
                    
                    mif = new ModuleInf(sxNo, Status2[sxNo]);
                    m_ModuleDB.GetModule(false, mif);
                    mif.ModuleStatus = msSXN.Status;
                    // Modules found only through status are marked as not defined; a configured
                    // module found later reuses this same object.
                    mif.ExistenceDefinition = ModuleInf.Existence.No;
                    NewModulInf.Add(mif);
                }

                // ②コンフィグ定義されているモジュールを追加

                // パラメータエリアの添字が、コンフィグ定義されたモジュールの最大個数分だけ掃く
                // iIx は１個あたり３つづつ進める
                while (iCnt < iModCnt)
                {
                    int iFlagToM                    = Config[iIx] & 255;
                    int iSxNo                       = Config[iIx] >> 8;
                    ushort iModulePresentSituation  = Config[iIx + 1];
                    int iRmpioSlave                 = Config[iIx + 2] >> 8;

                    // A configured module reuses the status-derived object when one has that SxNo;
                    // otherwise it is built from the record, takes its status from RAS file 44 and
                    // is marked Ignore.
                    mif = GetModInfBySx(NewModulInf, iSxNo);
                    if (mif == null)
                    {
                        mif = new ModuleInf(iSxNo, iModulePresentSituation);
                        m_ModuleDB.GetModule(false, mif);
                        mif.ModuleStatus = new ModuleStatus(Status[iSxNo]);
                        mif.ExistenceDefinition = ModuleInf.Existence.Ignore;              
                    }


                    // Only existing modules enter the result, but the record is still walked so
                    // the index advances correctly.
                    if (mif.ModuleStatus.Exists)
                    {
                        lstModuleInf.Add(mif);
                        sxNoList.Add(mif.SxNo);
                    }

                    if (mif.RemoteIOMaster)
                    {
                        // This is set after GetModInfBySx, which may have reset MasterNo to -1 on
                        // the same object.
                        mif.MasterNo        = iFlagToM & 31;
                        mif.SlaveModules    = iRmpioSlave;
                        if (m_ModuleDB.CpuType == ModuleType.CpuType.BOARD)
                        {
                            ModuleInf dummyMdi = new ModuleInf(255, iModulePresentSituation);
                            dummyMdi.ModuleType = 128;
                            m_ModuleDB.GetModule(false, dummyMdi);
                            // The extra entry is added only for a master that exists, and lands at
                            // position 1 as in MakeModuleInfs.
                            if (mif.ModuleStatus.Exists)
                            {
                                lstModuleInf.Insert(1, dummyMdi);
                            }
                        }
                    }

                    iCnt++;

                    if (mif.RemoteIOMaster)
                    {
                        iIx = iIx + c_iModConfWords;

                        if ((iFlagToM & 32) != 0)
                        {
                            iIx = iIx + c_iModConfWords;
                            iModCnt--;
                        }

                        for (int i = 0; i < iRmpioSlave; i++)
                        {
                            int iFlagToS                                = Config[iIx] & 255;
                            ushort iModulePresentSituation2             = Config[iIx + 1];
                            int iRmpioInterface                         = Config[iIx + 2] >> 8;

                            ModuleInf mif2  = new ModuleInf(mif.SxNo, iModulePresentSituation2);
                            mif2.ExistenceDefinition = (((iFlagToS & 128) != 0)? ModuleInf.Existence.Yes: ModuleInf.Existence.No);
                            mif2.MasterNo = mif.MasterNo;
                            mif2.SlaveNo = Config[iIx] >> 8;
                            mif2.RemoteIO = true;
                            mif2.Aggregate = false;
                            m_ModuleDB.GetRemoteModule(false, mif, mif2);
                            // A slave or expansion entry is listed only if its master has slaves
                            // and exists; its records are consumed either way.
                            if (mif.HasSlaves)
                            {
                                if (mif.ModuleStatus.Exists)
                                {
                                    lstModuleInf.Add(mif2);
                                }
                            }
                            iCnt++;
                            iIx = iIx + c_iModConfWords;

                            if (mif2.RemoteIOInterface)
                            {
                                // iRmpioInterface は子局に接続しているIO増設局の個数
                                for (int j = 0; j < iRmpioInterface; j++)
                                {
                                    int iModuleSlotNo           = Config[iIx] >> 8;
                                    ushort iModulePresentSituation3      = Config[iIx + 1];	
                                    ModuleInf mif3 = new ModuleInf(mif2.SxNo, iModulePresentSituation3);
                                    mif3.ExistenceDefinition = mif2.ExistenceDefinition;
                                    mif3.MasterNo = mif2.MasterNo;
                                    mif3.SlaveNo = iModuleSlotNo;
                                    mif3.RemoteIO = true;
                                    mif3.Aggregate = true;
                                    m_ModuleDB.GetRemoteModule(false, mif, mif3);
                                    if (mif.HasSlaves)
                                    {
                                        if (mif.ModuleStatus.Exists)
                                        {
                                            lstModuleInf.Add(mif3);
                                        }
                                    }
                                    iCnt++;
                                    iIx = iIx + c_iModConfWords;
                                }
                            }
                        }
                    }
                    else
                    {
                        iIx = iIx + c_iModConfWords;
                    }
                }

                // ③存在するのにコンフィグ定義に無いモジュールを追加
                // リストが空の場合は、収集情報から作成したリストをそのまま使う

                if (lstModuleInf.Count == 0)
                {
                    lstModuleInf = NewModulInf;
                }
                else
                {

                    int Ix = 0;

                    sxNoList.Sort();
                    // When the lowest configured SxNo lies between 2 and 238, present modules
                    // numbered from 1 up to it are inserted in front of it; each insert goes at
                    // the current position of that SxNo, so lowest 4 with status modules 1 and 3
                    // gives 1, 3, 4. SxNo 0 is never inserted here.
                    if ((sxNoList[0] > 1) && (sxNoList[0] < c_iSx_OffLimit))     // 最初のsx番地より前の不足分を挿入する
                    {
                        for (sx = 1; sx < sxNoList[0]; sx++)
                        {
                            mif = GetModInfBySx(NewModulInf, sx);
                            if (mif != null)
                            {
                                Ix = GetModInfIxBySx(lstModuleInf, sxNoList[0]);
                                lstModuleInf.Insert(Ix, mif);
                                Ix++;
                            }
                        }
                    }

                    // 局番最大値とその配列位置を格納するデータ
                    int iSxMax = 0;
                    int iSxMaxIx = 0;
                    // Adjacent entries are compared and a gap is filled only when both are direct
                    // modules; for example 5 followed by 9, with status modules 6 and 8, gives 5,
                    // 6, 8, 9. A pair whose second number is lower or equal inserts nothing.
                    for (int ix = 0; ix < lstModuleInf.Count; ix++)
                    {
                        Ix = ix + 1;
                        mif = lstModuleInf[ix];
                        if (IsDirectModuleNotCpuComm(mif))
                        {
                            SetSxMax(ref iSxMax, ref iSxMaxIx, mif.SxNo, ix);

                            // 最後の要素ならループを抜ける
                            if (ix + 1 == lstModuleInf.Count)
                            {
                                break;
                            }
                            
                            // 次の配列位置のモジュールを取得する
                            ModuleInf mif2 = lstModuleInf[ix + 1];         
                            if (IsDirectModuleNotCpuComm(mif2))
                            {
                                SetSxMax(ref iSxMax, ref iSxMaxIx, mif2.SxNo, ix + 1);

                                int sxInterval = mif2.SxNo - mif.SxNo;
                                if (sxInterval != 1)
                                {
                                    // 間のSxNoのモジュールを、NewModulInfからIxの位置に挿入する
                                    for (sx = mif.SxNo + 1; sx < mif2.SxNo; sx++)
                                    {
                                        mif = GetModInfBySx(NewModulInf, sx);
                                        if (mif != null)
                                        {
                                        lstModuleInf.Insert(Ix, mif);
                                        Ix++;
                                        }
                                    }
                                    // The scan resumes past the inserted modules; the loop's own
                                    // increment then lands on the upper neighbour.
                                    ix = Ix - 1;
                                }
                            }
                        }
                    }

                    // 最大局番より後のモジュールを末尾に追加する
                    foreach (ModuleInf Imif in NewModulInf)
                    {
                        // Present direct modules numbered above iSxMax are appended in ascending
                        // SxNo; with no direct module in the result, iSxMax stays 0 and every
                        // direct status module above 0 is appended.
                        mif = Imif;
                        if (IsDirectModuleNotCpuComm(mif))
                        {
                            if (mif.SxNo > iSxMax)
                            {
                                lstModuleInf.Add(mif);          // 終端処理
                            }
                        }
                    }
                }
                
            }
            catch
            {
                // Only the BUS code is produced here, since this routine reads only the actual
                // configuration.
                strMSG = "??ERR_BUS_CONFIG_COLLAPSED";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 配列から、指定されたsxNoのモジュールが存在したら返す。
        /// RMPIO_MASTERの場合は、マスタ番号を-1にする。
        /// </summary>
        private ModuleInf GetModInfBySx(ModuleInfList lstMDI, int iSxNo)
        {
            // Returns the first entry with that SxNo, or null; an RMPIO_MASTER match gets MasterNo
            // -1 on the shared object, so the change shows in every list that holds it.
            ModuleInf modulInf = null;

            for ( int i = 0 ; i < lstMDI.Count ; i++ )
                if ( lstMDI[i].SxNo == iSxNo )
                {
                    modulInf = lstMDI[i];
                    if (modulInf.NodeKind == "RMPIO_MASTER")
                    {
                        modulInf.MasterNo = -1;
                    }
                    break;
                }

            return modulInf;
        }

        /// <summary>
        /// 配列から、指定されたsxNoの配列位置を返す。
        /// </summary>
        private int GetModInfIxBySx(ModuleInfList lstMDI, int iSxNo)
        {
            // Returns the first matching position, or -1 when the SxNo is absent.
            int iIx = -1;

            for ( int i = 0 ; i < lstMDI.Count ; i++ )
                if ( lstMDI[ i ].SxNo == iSxNo )
                {
                    iIx = i;
                    break;
                }

            return iIx;
        }

        private bool IsDirectModuleNotCpuComm(ModuleInf mdi)
        {
            // Remote I/O masters always count as direct; other modules count unless their kind is
            // CPU or COMM or begins with RMPIO.
            if (mdi.RemoteIOMaster)
            {
                return true;
            }

            return ((mdi.NodeKind != "CPU")
                    && (mdi.NodeKind != "COMM")
                    && (!mdi.NodeKind.StartsWith("RMPIO")));
        }
        
        private void SetSxMax(ref int iSxMax, ref int iSxMaxIx, int iSxNew, int iSxNewIx)
        {
            // Only a strictly greater number replaces the maximum, so with equal SxNos the first
            // position is kept.
            if (iSxNew > iSxMax)
            {
                iSxMax = iSxNew;
                iSxMaxIx = iSxNewIx;
            }
        }

        private string MakeErrMsg(ModuleInf ModInf)
        {
            // Both codes are written as at least two uppercase hex digits, e.g. TypeCode 0x1A and
            // RepresentCode 5 give ??ERR_NO_MODULE_DEF,0x1A,0x05.
            return "??ERR_NO_MODULE_DEF,0x"
                + ModInf.TypeCode.ToString("X2") + ",0x"
                + ModInf.RepresentCode.ToString("X2");
        }
    }


    /// <summary>SxNo付きのモジュールステータスデータ</summary>
    public class ModuleStatausWithSXN
    {
        /// <summary>番号</summary>
        private int m_iSxNo;

        /// <summary>モジュールステータス</summary>
        private ModuleStatus m_ModStat;

        /// <summary>コンストラクタ</summary>
        public ModuleStatausWithSXN(int iSxNo, ModuleStatus mds)
        {
            // Keeps the SxNo of a status word together with its decoded status, so later passes
            // can read the type word at the same index of RAS file 45.
            m_iSxNo = iSxNo;
            m_ModStat = mds;
        }

        /// <summary>ＳｘＮｏ</summary>
        public int SxNo
        {
            get{ return m_iSxNo; }
        }

        /// <summary>モジュールステータス</summary>
        public ModuleStatus Status
        {
            get{ return m_ModStat; }
        }
    }
}
