/*
 * Wraps a 16-bit word so that single bits can be tested, set and cleared by position, and a run of
 * adjacent bits can be read back as a number. Every operation works directly on the public field
 * m_usValue, which Value also exposes.
 */
using System;

namespace SxRas
{
    public class BitField
    {
        public UInt16 m_usValue;

        public BitField()
        {
            m_usValue = 0;
        }

        public BitField(UInt16 usValue)
        {
            m_usValue = usValue;
        }

        public UInt16 Value
        {
            get { return m_usValue; }
            set { m_usValue = value; }
        }

        public void Reset()
        {
            m_usValue = 0;
        }
        public bool TstBit(int iBit)
        {
            UInt16 usBit = (UInt16)(1 << iBit);
            return ((m_usValue & usBit) != 0) ? true : false;
        }
        public void SetBit(int iBit)
        {
            UInt16 usBit = (UInt16)(1 << iBit);
            m_usValue |= usBit;
        }
        public void RstBit(int iBit)
        {
            UInt16 usBit = (UInt16)~(1 << iBit);
            m_usValue &= usBit;
        }

        /// <summary>
        /// Shifts the word right by iStartBit, then keeps only the low iCount bits. For example,
        /// 0x00F4 with start 4 and count 4 gives 0x000F &amp; 0xF = 15.
        /// </summary>
        public int TstMultiBit(int iStartBit, int iCount)
        {
            uint uiValue = (uint)(m_usValue >> iStartBit);
            uint uiAndpat = ~(UInt32.MaxValue << iCount);
            uint uiRtn = uiValue & uiAndpat;
            return (int)uiRtn;
        }
    }
}
