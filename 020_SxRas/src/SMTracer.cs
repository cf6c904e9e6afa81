/*
 * Walks a RAS data area bit by bit, following set bits through an address table until it reaches a
 * terminal failure entry. Fwd scans forward from the current address: a clear bit moves to the
 * next bit. A set bit is looked up in the SMDictionary, and the walk either descends, pushing the
 * current address on a stack, or stops at a terminal address. Rew pops that stack to resume after
 * an earlier set bit once a branch is used up, and Trace alternates the two. LoadDictionary must
 * run before Trace, since an empty table leaves every set bit without an entry.
 */
using System.Collections.Generic;

namespace SxRas {
    public class SMTracer
    {
        /// <summary>
        /// 判定・AND判定で成立したFIまたはTKのアドレスを保持するスタック
        /// </summary>
        private Stack<int> m_stkDecision;

        /// <summary>
        /// 判定・AND判定・親FI・TKアドレステーブルクラスのインスタンス
        /// </summary>
        private SMDictionary m_dictDecision;

        /// <summary>
        /// 診察データエリアをあらわす配列
        /// </summary>
        private ushort[] m_RasDataArray;

        /// <summary>
        /// 重故障かどうかのフラグ
        /// true:重故障、false:軽故障
        /// </summary>
        private bool m_bHeavyFailure;

        /// <summary>
        /// CPUの履歴情報
        /// </summary>
        private int m_iHistory;

        /// <summary>
        /// トレースの開始アドレス
        /// </summary>
        private RasAddr m_raStart;

        /// <summary>
        /// トレースの終了アドレス
        /// </summary>
        private RasAddr m_raEnd;

        /// <summary>
        /// ビットポインタ相当
        /// </summary>
        private RasAddr m_raCurrent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="RasDataArray">
        /// 全診察データエリアに相当する配列
        /// </param>
        /// <param name="raStart">
        /// トレースの開始アドレス
        /// </param>
        /// <param name="raEnd">
        /// トレースの終了アドレス
        /// </param>
        public SMTracer(ushort[] RasDataArray, RasAddr raStart, RasAddr raEnd)
        {
            m_RasDataArray = RasDataArray;
            m_dictDecision = new SMDictionary();
            // Holds the RawValue of each address whose set bit was followed, so Rew can resume
            // after it with its extra-word count intact.
            m_stkDecision = new Stack<int>();
            m_raStart = raStart;
            m_raEnd = raEnd;
            // m_raCurrent starts as the same object as raStart. RasAddr.Next changes it in place,
            // so the caller's start address advances too, until m_raCurrent is replaced by a
            // lookup or a pop.
            m_raCurrent = raStart;
            m_bHeavyFailure = false;
        }

        /// <summary>
        /// アドレス・FIまたはTK枝番のテキストファイルを
        /// プログラム保有のメモリーにロードする。
        /// </summary>
        /// <param name="strDictionaryFile">
        /// アドレス対応テーブルファイルのパス
        /// </param>
        /// <param name="strMSG">
        /// {false}時呼び出し側で{MessageBox.Show}するメッセージ
        /// </param>
        /// <returns>処理成否</returns>
        public bool LoadDictionary(string strDictionaryFile, ref string strMSG)
        {
            return m_dictDecision.LoadDict(strDictionaryFile, ref strMSG);
        }

        /// <summary>
        /// トレースを実行する。
        /// </summary>
        /// <param name="bNext">
        /// 次の行から実行するかどうか
        /// {true}  次の行(UI表示中の最深部の次の行)
        /// {false} 最深部の同じ行
        /// </param>
        public int Trace(bool bNext)
        {
            int retval;

            // With bNext, the search resumes one position past the last result. If no next
            // position exists and the stack is empty, nothing is left to search and 0 is returned.
            if (bNext) {
                if (!m_raCurrent.Next()) {
                    if (!Rew()) return 0;
                }
            }

            retval = 0;
            // Result codes: 1 when a terminal address was reached (now in CurrentAddr); a negative
            // number when a set bit has no table entry; 0 when the search ran out or reached the
            // end address.
            while (true) {
                retval = Fwd();
                if (retval < 0) break;
                if (retval > 0) break;
                if (!Rew()) break;
                // Compares Value, so the analyzer type and extra-word bits play no part in the end
                // check.
                if ((m_raCurrent.Value == m_raEnd.Value)) break;
            }

            return retval;
        }

        /// <summary>
        /// 指定された診察データエリアの値を{BitField}型で取り出して
        /// 返す。
        /// </summary>
        /// <param name="iWordOffset">
        /// 診察データエリアの先頭から1語単位で数えた番号(語アドレス)
        /// </param>
        public BitField GetSMValue(int iWordOffset)
        {
            // An offset outside the array throws IndexOutOfRangeException.
            BitField bfOut = new BitField(m_RasDataArray[iWordOffset]);
            return bfOut;
        }

        /// <summary>
        /// 重故障かどうか(true:重故障、false:軽故障)を返す。
        /// </summary>
        public bool HeavyFailure
        {
            get {
                return m_bHeavyFailure;
            }
        }

        /// <summary>
        /// カレントアドレスを返す。
        /// </summary>
        public RasAddr CurrentAddr
        {
            get {
                return m_raCurrent;
            }
        }

        /// <summary>
        /// 診察データエリアの配列のポインタを返す。
        /// </summary>
        public ushort[] SMArray
        {
            get {
                return m_RasDataArray;
            }
        }

        /// <summary>
        /// CPUの履歴情報を設定/返す。
        /// </summary>
        public int History
        {
            get {
                return m_iHistory;
            }
            set {
                m_iHistory = value;
            }
        }

        /// <summary>
        /// 装置内HSL縮退が発生しているかどうかを返す。
        /// </summary>
        public bool IoDegenerated
        {
            get {
                // Reads bit 13 of word 0. For example, a word 0 of 0x2004 makes IoDegenerated and
                // CpuHeavyFailure true and CpuLightFailure false.
                return ((m_RasDataArray[0] & (1 << 13)) != 0);
            }
        }

        /// <summary>
        /// CPU重故障が発生しているかどうかを返す。
        /// </summary>
        public bool CpuHeavyFailure
        {
            get {
                return ((m_RasDataArray[0] & (1 << 2)) != 0);
            }
        }

        /// <summary>
        /// CPU軽故障が発生しているかどうかを返す。
        /// </summary>
        public bool CpuLightFailure
        {
            get {
                return ((m_RasDataArray[0] & (1 << 3)) != 0);
            }
        }


        /// <summary>
        /// 故障発見方向にトレースを実行する。
        /// </summary>
        private int Fwd()
        {
            int retval = 0;

            while (true) {
                retval = 0;
                // Runs before each step, so HeavyFailure reflects the last word in the 2 to 5
                // range that the walk passed through.
                SetFailureLevel();
                // Reaching the end address returns 0 without testing its bit.
                if ((m_raCurrent.Value == m_raEnd.Value)) {
                    return 0;
                }
                BitField bfOut = new BitField(m_RasDataArray[m_raCurrent.WordOffset]);
                if (bfOut.TstBit(m_raCurrent.Bit)) {
                    RasAddr raAddrNext = new RasAddr(0);
                    try {
                        raAddrNext = m_dictDecision.GetNextRA(m_raCurrent);
                    } catch (KeyNotFoundException) {
                        // The negated masked address tells the caller which set bit had no entry.
                        retval = -m_raCurrent.Value;
                        break;
                    }
                    // A terminal address (non-zero analyzer type) is not pushed, so a later
                    // Trace(true) advances from it rather than from its parent.
                    if (raAddrNext.Terminal) {
                        retval = 1;
                        m_raCurrent = raAddrNext;
                        break;
                    }
                    m_stkDecision.Push(m_raCurrent.RawValue);
                    m_raCurrent = raAddrNext;
                } else if (!m_raCurrent.Next()) {
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// 判定・AND判定・親FI・末端FIもしくはTKアドレステーブル
        /// クラスのインスタンスの中で現在の読み取り位置を巻き戻す。
        /// </summary>
        private bool Rew()
        {
            while (m_stkDecision.Count > 0)
            {
                // Rebuilding from RawValue keeps the extra-word count, so Next can cross into the
                // following word. For example, at bit 15 with 2 extra words, adding 0xFFE1 gives
                // the next word, bit 0, with 1 extra word left.
                m_raCurrent = new RasAddr(m_stkDecision.Pop());
                // An address that cannot advance is dropped, and the next older one is tried.
                if (m_raCurrent.Next()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// トレースを行う際に、その時点でのアドレス(カレントアドレス)が
        /// 「CPU重故障RASエリアの中の重故障診察結果集約情報エリアの中にあるのか」
        /// 「CPU軽故障RASエリアの中の軽故障診察結果集約情報エリアの中にあるのか」を
        /// 調べ、フラグ値を設定・書き換えする。
        /// </summary>
        private void SetFailureLevel()
        {
            // Words 2 and 3 set the heavy flag and words 4 and 5 clear it; any other word leaves
            // it as it was.
            if ((m_raCurrent.WordOffset == 2) || (m_raCurrent.WordOffset == 3)) {
                m_bHeavyFailure = true;
            } else if ((m_raCurrent.WordOffset == 4) || (m_raCurrent.WordOffset == 5)) {
                m_bHeavyFailure = false;
            }
        }

    }
}
