/*
 * Holds two module lists for a selected CPU, slot 0 built from the actual configuration and slot 1
 * from the defined one, and answers lookups on them by SxNo and remote number. Initialize must run
 * after construction to build the lists through Config and to settle the CPU type. Lookups use the
 * defined list unless it is missing, and the text methods fall back to the actual list. Failure
 * marks are written into the found ModuleInf, and display texts are cut from its colon-separated
 * NodeText. SetStaticText must be called before any text method reaches its fallback.
 */
using System;
using SxRas;

namespace SxConfig
{

    /// <summary>SxConfig用のサポートクラス</summary>
    public class ConfigUtil
    {
        /// <summary>静的テキスト</summary>
        static string[] s_strTexts;

        //--------------------------------------------------
        // フィールド

        /// <summary>コンフィグクラス</summary>
        private Config m_Config;

        /// <summary>モジュール情報リスト(実構成／定義構成)</summary>
        private ModuleInfList[] m_lstModuleInf;

        /// <summary>フォーカスのあるCPUのＣＰＵ番号</summary>
        private int m_iCpuNoOnFocus;

        /// <summary>フォーカスのあるCPUのモジュールタイプ</summary>
        private ModuleType m_mtCpuOnFocus;

        /// <summary>有効な（使用できる）コンフィグ情報の添字</summary>
        private int m_iValidConfigIx;

        /// <summary>CONFIGファイルの故障情報の数</summary>
        private int m_iFailureCount;

        /// <summary>ＲＡＳ情報／コンフィグ情報ともに存在しないか</summary>
        private bool m_bNoConfigAvailable;

        /// <summary>ＲＡＳ情報が存在しないのか</summary>
        private bool m_bNoActualConfig;

        /// <summary>コンフィグ情報が存在しないのか</summary>
        private bool m_bNoDefinedConfig;

        //--------------------------------------------------
        // コンストラクタ

        public ConfigUtil(Config cfg, int iCpuNoOnFocus, ModuleType mtCpuOnFocus, bool bNoConfigDef, bool bNoActualConfig)
        {
            m_Config         = cfg;
            // Both slots stay null until Initialize builds them.
            m_lstModuleInf    = new ModuleInfList[2];
            m_iCpuNoOnFocus  = iCpuNoOnFocus;
            m_mtCpuOnFocus   = mtCpuOnFocus;
            m_bNoDefinedConfig    = bNoConfigDef;
            m_bNoActualConfig     = bNoActualConfig;
            m_bNoConfigAvailable      = m_bNoDefinedConfig && m_bNoActualConfig;
            // The defined list is preferred and slot 0 is used when it is missing, even when both
            // are missing; in that case m_bNoConfigAvailable blocks the lookups instead.
            m_iValidConfigIx = (m_bNoDefinedConfig)? 0: 1;
        }

        //--------------------------------------------------
        // インスタンスメソッド

        /// <summary>初期化</summary>
        public bool Initialize(string strFMT, out string[] strMSGs)
        {
            // strFMT seeds each message and is restored before each build, so every step's error
            // starts from the same text.
            string strMSG = strFMT;
            strMSGs = new string[2];

            // ＣＰＵタイプ未設定で呼び出された場合，選択中ＣＰＵのタイプを読む
            if (m_mtCpuOnFocus.CPUType == ModuleType.CpuType.NOT_DEFINED)
            {
                if (! m_Config.GetCpuModuleType(m_iCpuNoOnFocus, out m_mtCpuOnFocus, ref strMSG)){
                    strMSGs[0] = strMSG;
                    // On failure the type is replaced by ModuleType(0) so CpuModuleType is not
                    // left null, and the message goes to slot 0.
                    m_mtCpuOnFocus = new ModuleType(0);
                    return false;
                }
            }

            // With neither source available the lists stay null, and this still counts as success.
            if (m_bNoConfigAvailable)
            {
                // コンフィグ情報取得できていない場合
                return true;
            }

            strMSG = strFMT;
            if (! m_bNoActualConfig)
            {
                // A failed build sets the flag, so that list is treated as absent from here on;
                // its message goes to slot 0 for the actual list and slot 1 for the defined one.
                m_bNoActualConfig = !m_Config.MakeActualModuleList(out m_lstModuleInf[0], ref strMSG);
                if (m_bNoActualConfig)
                {
                    strMSGs[0] = strMSG;
                }
            }

            strMSG = strFMT;
            if (! m_bNoDefinedConfig)
            {
                m_bNoDefinedConfig = !m_Config.MakeDefinedModuleList(out m_lstModuleInf[1], ref strMSG);
                if (m_bNoDefinedConfig)
                {
                    strMSGs[1] = strMSG;
                }

            }

            m_bNoConfigAvailable  = m_bNoActualConfig && m_bNoDefinedConfig;
            m_iValidConfigIx = (m_bNoDefinedConfig)? 0: 1;

            if (m_mtCpuOnFocus.CPUType == ModuleType.CpuType.NOT_DEFINED)
            {
                if (m_bNoDefinedConfig && m_bNoActualConfig)
                {
                    return false;
                }

                // The type is still undefined, so the CPU module is looked up in the valid list at
                // the SxNo that GetCpuSxNo gives for a non-SPB type, and that module becomes the
                // focused type.
                int iSxNo = GetCpuSxNo();
                ModuleInf mdi = GetModInf(iSxNo);

                // With no module at that number the type stays NOT_DEFINED, never null.
                if (mdi != null)
                {
                    m_mtCpuOnFocus = mdi;
                }
            }
            // True only when both lists were built; the early return above is the one other
            // success path.
            return ((!m_bNoActualConfig) && (!m_bNoDefinedConfig));
        }

        /// <summary>I/OマスタのI/O局番を返す</summary>
        public int GetIoMasterNo(int iSxNo)
        {
            // Returns -1 when no list is available or no master has that SxNo.
            if (! m_bNoConfigAvailable)
            {
                foreach (ModuleInf mif in m_lstModuleInf[m_iValidConfigIx])
                {
                    if (mif.RemoteIOMaster && (mif.SxNo == iSxNo))
                    {
                        return mif.MasterNo;
                    }
                }
            }
            return -1;
        }

        /// <summary>指定モジュールの故障情報に重故障をマークする</summary>
        public void SetHeavyFailure(int iSxNo, int iFailureListIndex, bool bFocus = true)
        {
            // Nothing happens when no module has the SxNo; an AddFailure second argument of true
            // marks the heavy kind, while the light methods pass false.
            ModuleInf mif = GetModInf(iSxNo);
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, true, false, bFocus);
            }
        }

        /// <summary>指定モジュールの故障情報に警報故障をマークする</summary>
        public void SetLightFailure(int iSxNo, int iFailureListIndex, bool bFocus = true)
        {
            ModuleInf mif = GetModInf(iSxNo);
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, false, false, bFocus);
            }
        }

        /// <summary>指定リモートＩＯの故障情報に重故障をマークする</summary>
        public void SetHeavyFailure(int iSxNo, int iRemoteNo, int iFailureListIndex, bool bFocus = true)
        {
            // The remote overloads resolve through the slave-number search, which may select an
            // aggregate entry instead of the exact slave.
            ModuleInf mif = GetModInf(iSxNo, iRemoteNo);
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, true, false, bFocus);
            }
        }

        /// <summary>指定リモートＩＯの故障情報に警報故障をマークする</summary>
        public void SetLightFailure(int iSxNo, int iRemoteNo, int iFailureListIndex, bool bFocus = true)
        {
            ModuleInf mif = GetModInf(iSxNo, iRemoteNo);
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, false, false, bFocus);
            }
        }

        /// <summary>ＣＰＵモジュールの故障情報に重故障をマークする</summary>
        public void SetHeavyFailureOnCPU(int iFailureListIndex, bool bFocus = true)
        {
            // The CPU is found by the derived SxNo, not by its kind, so a CPU number with no
            // matching entry marks nothing.
            int iSxNo = GetCpuSxNo();
            ModuleInf mif = GetModInf(iSxNo); 
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, true, false, bFocus);
            }
        }

        /// <summary>ＣＰＵモジュールの故障情報に警報故障をマークする</summary>
        public void SetLightFailureOnCPU(int iFailureListIndex, bool bFocus = true)
        {
            int iSxNo = GetCpuSxNo();
            ModuleInf mif = GetModInf(iSxNo);
            if (mif != null)
            {
                mif.AddFailure(iFailureListIndex, false, false, bFocus);
            }
        }

        /// <summary>ＣＰＵモジュールに重故障マークを付ける</summary>
        public void SetHFMarkOnCPU()
        {
            int iSxNo = GetCpuSxNo();
            ModuleInf mif = GetModInf(iSxNo);
            if (mif != null)
            {
                // Only the flag is set; no entry is added to any failure list.
                mif.HeavyFailure = true;
            }
        }

        /// <summary>ＣＰＵモジュールに警報故障マークを付ける</summary>
        public void SetLFMarkOnCPU()
        {
            int iSxNo = GetCpuSxNo();
            ModuleInf mif = GetModInf(iSxNo);
            if (mif != null)
            {
                mif.LightFailure = true;
            }
        }

        /// <summary>【ポート】表示用の文字列を返却する</summary>
        public string GetPortNoText(int iSxNo)
        {
            string strRet = "";

            ModuleInf mif = GetModInf(iSxNo);
            if (mif == null)
            {
                // The actual list is searched only when the valid list has no match.
                mif = GetModInfInActualConfig(iSxNo);
            }

            if (mif != null)
            {
                // The second colon-separated field is returned trimmed, e.g. a NodeText of a : b :
                // c gives b.
                string[] strNodeTextDivided = mif.NodeText.Split(':');
                strRet = strNodeTextDivided[1].Trim();
            }
            else
            {
                // The fallback joins static text 1 with the number, which is formatted using
                // static text 0 as the format string.
                strRet = s_strTexts[1] + iSxNo.ToString(s_strTexts[0]);
            }

            return strRet;
        }

        /// <summary>【子局】表示用の文字列を返却する</summary>
        public string GetRemoteNoText(int iSxNo, int iRemoteNo)
        {
            string strRet = "";

            ModuleInf mif = GetModInf(iSxNo, iRemoteNo);
            if (mif == null)
            {
                mif = GetModInfInActualConfig(iSxNo, iRemoteNo);
            }

            // The SlaveNo check rejects an aggregate entry returned for another remote number,
            // which then gets the fallback built from static texts 2 and 0.
            if ((mif != null) && (mif.SlaveNo == iRemoteNo))
            {
                string[] strNodeTextDivided = mif.NodeText.Split(':');
                strRet = strNodeTextDivided[1].Trim();
            }
            else
            {
                strRet = s_strTexts[2] + iRemoteNo.ToString(s_strTexts[0]);
            }

            return strRet;
        }

        /// <summary>【モジュールタイプ】表示用の文字列を返却する</summary>
        public string GetMdlTypeText(int iSxNo)
        {
            string strRet = "";

            ModuleInf mif = GetModInf(iSxNo);
            if (mif == null)
            {
                mif = GetModInfInActualConfig(iSxNo);
            }

            if (mif != null)
            {
                string[] strNodeTextDivided = mif.NodeText.Split(':');
                // Only a NodeText with exactly four fields yields text, so a found module with any
                // other count gives the empty string; static text 3 is used only when no module is
                // found.
                if (strNodeTextDivided.Length == 4)
                {
                    strRet = strNodeTextDivided[3].Trim();
                }
            }
            else
            {
                strRet = s_strTexts[3];
            }

            return strRet;
        }

        //--------------------------------------------------
        // 静的メソッド

        /// <summary>静的テキストの設定</summary>
        public static void SetStaticText(string[] strTexts)
        {
            // The texts are copied, so later changes to the caller's array do not reach them.
            int iIx = strTexts.Length;
            s_strTexts = new string[iIx];
            Array.Copy(strTexts, s_strTexts, iIx);
        }

        //--------------------------------------------------
        // プロパティ

        /// <summary>モジュール情報リスト</summary>
        public ModuleInfList[] ModuleInfList
        {
            get{ return m_lstModuleInf; }
        }

        /// <summary>コンフィグのモジュール情報リスト</summary>
        public ModuleInfList ValidModuleInfList 
        {
            // This may be null when the list in the valid slot was not built.
            get { return m_lstModuleInf[m_iValidConfigIx]; }
        }

        /// <summary>コンフィグファイルに故障情報がある場合の数を返却する</summary>
        public int FailureCount 
        {
            get { return m_iFailureCount; }
            // The count is only stored here; callers both set and read it.
            set { m_iFailureCount = value; }
        }

        /// <summary>選択ＣＰＵ番号</summary>
        public int CpuNoOnFocus
        {
            get{ return m_iCpuNoOnFocus; }
        }

        /// <summary>選択中ＣＰＵのタイプ</summary>
        public ModuleType CpuModuleType
        {
            get{ return m_mtCpuOnFocus; }
        }

        /// <summary>コンフィグ情報不在状態取得</summary>
        public bool NoDefinedConfig
        {
            get{ return m_bNoDefinedConfig; }
        }

        /// <summary>ＲＡＳ情報不在状態取得</summary>
        public bool NoActualConfig
        {
            get{ return m_bNoActualConfig; }
        }

        /// <summary>コンフィグ情報ＲＡＳ情報ともにない状態取得</summary>
        public bool NoConfigAvailable
        {
            get{ return m_bNoConfigAvailable; }
        }


		//--------------------------------------------------
		// プライベートメソッド

		private int GetCpuSxNo()
		{
			// SPB CPUs sit at SxNo 0 and other CPUs count down from 254, so CPU number 2 maps to
			// 252.
			return ((m_mtCpuOnFocus.CPUType == ModuleType.CpuType.SPB)? 0: (254 - m_iCpuNoOnFocus));
		}

		private ModuleInf GetModInf(int iSxNo)
        {
            if (! m_bNoConfigAvailable)
            {
                // Returns the first entry in the valid list with that SxNo, or null when no list
                // is available or none matches.
                foreach (ModuleInf mif in m_lstModuleInf[m_iValidConfigIx])
                {
                    if (mif.SxNo == iSxNo)
                    {
                        return mif;
                    }
                }
            }
            return null;
        }

        private ModuleInf GetModInf(int iSxNo, int iRemoteNo)
        {
            ModuleInf moduleInf = null;
            if (! m_bNoConfigAvailable)
            {
                foreach (ModuleInf mif in m_lstModuleInf[m_iValidConfigIx])
                {
                    if (mif.SxNo == iSxNo)
                    {
                        // Entries with the SxNo are scanned in list order: an RMPIO or
                        // RMPIO_CAPSULE with the exact slave number is returned at once, while the
                        // latest RMPIO_AGGR is remembered and returned once a larger slave number
                        // appears or the scan ends. For example, slaves RMPIO 1, AGGR 2, AGGR 3
                        // and RMPIO 4 with remote number 3 return AGGR 3 when slave 4 is reached.
                        if (mif.SlaveNo > iRemoteNo)
                        {
                            if (moduleInf != null)
                            {
                                return moduleInf;
                            }
                        }
                        if (mif.NodeKind == "RMPIO_AGGR")
                        {
                            moduleInf = mif;
                        }
                        else if ((mif.NodeKind == "RMPIO") || (mif.NodeKind == "RMPIO_CAPSULE"))
                        {
                            if (mif.SlaveNo == iRemoteNo)
                            {
                                return mif;
                            }
                        }
                    }
                }
                if (moduleInf != null)
                {
                    return moduleInf;
                }
            }
            return null;
        }

        private ModuleInf GetModInfInActualConfig(int iSxNo)
        {
            if (! m_bNoActualConfig)
            {
                // Searches only the actual list in slot 0, which the text methods use as their
                // fallback.
                foreach (ModuleInf mif in m_lstModuleInf[0])
                {
                    if (mif.SxNo == iSxNo)
                    {
                        return mif;
                    }
                }
            }
            return null;
        }

        private ModuleInf GetModInfInActualConfig(int iSxNo, int iRemoteNo)
        {
            if (! m_bNoActualConfig)
            {
                foreach (ModuleInf mif in m_lstModuleInf[0])
                {
                    if ((mif.SxNo == iSxNo) && (mif.SlaveNo == iRemoteNo))
                    {
                        // Masters and interfaces are excluded, so only other entries matching both
                        // numbers are returned.
                        if ((!mif.RemoteIOMaster) && (!mif.RemoteIOInterface))
                        {
                            return mif;
                        }
                    }
                }
            }
            return null;
        }
	}
}
