namespace SxRas {
	/// <summary>
	/// Packs an address into one int. Bits 16-31 hold the word offset, 8-15 the analyzer type, 4-7
	/// the extra-word count and 0-3 the bit number.
	/// </summary>
	public class RasAddr
	{
		/// <summary>
		/// アドレス(語アドレス情報・RAS解析器種別・追加語数・ビットアドレス)をあらわす整数
		/// </summary>
		private int m_iAddr;

		/// <summary>
		/// 本クラスを初期化する。
		/// </summary>
		/// <param name="iAddr">
		/// 初期化に使用する値
		/// </param>
		public RasAddr(int iAddr)
		{
			m_iAddr = iAddr;
		}

		/// <summary>
		/// 本クラスを初期化する。
		/// </summary>
		/// <param name="iWordOffset">
		/// 語アドレス情報
		/// </param>
		/// <param name="iBit">
		/// ビットアドレス
		/// </param>
		public RasAddr(int iWordOffset, int iBit)
		{
			// Leaves the type and extra-word fields zero, so the address is non-terminal and
			// cannot run past bit 15 of its word.
			m_iAddr = (iWordOffset << 16) | iBit;
		}

		/// <summary>
		/// 本クラスを初期化する。
		/// </summary>
		/// <param name="iWordOffset">
		/// 語アドレス情報
		/// </param>
		/// <param name="iBit">
		/// ビットアドレス
		/// </param>
		/// <param name="iExtraWords">
		/// 追加語数
		/// </param>
		/// <param name="iRasAnalyzerType">
		/// RAS解析器種別
		/// </param>
		public RasAddr(int iWordOffset, int iBit, int iExtraWords, int iRasAnalyzerType)
		{
			m_iAddr = (iWordOffset << 16) | (iRasAnalyzerType << 8) | (iExtraWords << 4) | iBit;
		}

		/// <summary>
		/// 次のビットなりワードなりへ進める
		/// </summary>
		public bool Next()
		{
			bool bRetVal = false;

			if (Bit < 15) {
				m_iAddr += 1;
				bRetVal = true;
			} else if (RemainingWords > 0) {
				// Adding 0xFFE1 moves to the next word, decrements the extra-word count and resets
				// the bit to 0, leaving the type unchanged. For example, word 2, 1 extra word, bit
				// 15 becomes word 3, 0 extra words, bit 0.
				m_iAddr += 65504 + 1; //0xFFE0 + 1
				bRetVal = true;
			} else {
				// ビットアドレスが最大で追加語数が0の場合は次ビットへ送ることができない
			}

			return bRetVal;
		}

		/// <summary>
		/// 初期化に使われたアドレスの値を取得する。
		/// </summary>
		public int RawValue
		{
			get { return m_iAddr; }
		}

		/// <summary>
		/// 追加語数とRAS解析器種別を除いた値を取得する。
		/// </summary>
		public int Value
		{
			// Keeps only the word and bit. This is the key form used by the dictionary and by
			// end-address comparisons.
			get { return (int)(m_iAddr & 0xFFFF000FL); }
		}

		/// <summary>
		/// ビットアドレスを取得する。
		/// </summary>
		public int Bit
		{
			get { return m_iAddr & 0xF; } 
		}

		/// <summary>
		/// 語アドレス情報を取得する。
		/// </summary>
		public int WordOffset
		{
			get {
				// The cast sign-extends, so words 0x8000 and above come out negative.
				short s_iWordOffset = (short)(m_iAddr >> 16);
				return s_iWordOffset;
			}
		}

		/// <summary>
		/// 追加語数をを取得する。
		/// </summary>
		public int RemainingWords
		{
			get { return ((m_iAddr >> 4) & 0xF); }
		}

		/// <summary>
		/// RAS解析器種別をを取得する。
		/// </summary>
		public int RasAnalyzerType
		{
			get { return ((m_iAddr >> 8) & 0xFF); }
		}

		/// <summary>
		/// 故障IDを取得する。
		/// </summary>
		public int FailureID
		{
			// Bits 12 and up are included, which covers the upper half of the analyzer-type field.
			// For example, 0x00021203 gives 0x21 + 3 = 36.
			get { return ((m_iAddr >> 12) + (m_iAddr & 0xF)); }
		}

		/// <summary>
		/// アドレスの値がこれ以上たどれない終端かどうかを示す値を取得する。
		/// </summary>
		public bool Terminal
		{
			get { return (this.RasAnalyzerType != 0) ;}
		}
	}
}
