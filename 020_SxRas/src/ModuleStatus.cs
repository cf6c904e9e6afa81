using System;

namespace SxRas {
	/// <summary>
	/// Decodes one 16-bit module status word. Bits 6-7 hold the state code listed on m_iStatus.
	/// </summary>
	public class ModuleStatus
	{
		/// <summary>
		/// ビット情報
		/// </summary>
		private BitField  m_bfValue;

		/// <summary>
		/// 実装／ステータスの状態を示す値
		/// 0:設定なし 1:重故障 2:正常 3:軽故障
		/// </summary>
		private int m_iStatus;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="usValue">
		/// ユニットステータス情報
		/// </param>
		public ModuleStatus(UInt16 usValue)
		{
			m_bfValue = new BitField(usValue);
			// Read once here. The later property checks all use this cached code.
			m_iStatus = m_bfValue.TstMultiBit(6, 2);
		}

		/// <summary>
		/// ユニットの実装状態に関する判定を行う[{true}:実装あり/{false}:実装なし]
		/// </summary>
		public bool Exists
		{
			// An all-ones word means no module is installed. Such a word still decodes a status
			// code of 3, so LightFailure is true for it.
			get { return (m_bfValue.Value != 0xFFFF); }
		}

		/// <summary>
		/// ユニットが正常状態かどうかの判定を行う
		/// </summary>
		public bool Normal
		{
			get { return (m_iStatus == 2); }
		}

		/// <summary>
		/// ユニットが重故障がどうかの判定を行う
		/// </summary>
		public bool HeavyFailure
		{
			get { return (m_iStatus == 1); }
		}

		/// <summary>
		/// ユニットが軽故障がどうかの判定を行う
		/// </summary>
		public bool LightFailure
		{
			get { return (m_iStatus == 3); }
		}

		/// <summary>
		/// ユニットが軽故障で、かつ新種別であるかどうかの判定を行う
		/// </summary>
		public bool RemoteFailure
		{
			// Requires both the light-failure code and the low six bits equal to 0x1E.
			get { return (this.LightFailure && m_bfValue.TstMultiBit(0, 6) == 0x1E); }
		}

		/// <summary>
		/// 引数で指定された値の位置のビットの値を調べ、設定されていればtrue、されていなければfalseを返す。
		/// </summary>
		/// <param name="iBit">
		/// ビット情報(iBitが15ならBit15、iBitが0ならBit0の値を参照する)
		/// </param>
		public bool TstBit(int iBit)
		{
			return m_bfValue.TstBit(iBit);
		}

		/// <summary>
		/// 指定したビット位置から何ビットか、ビットの値を調べ整数値を得る。
		/// </summary>
		/// <param name="iStartBit">
		/// ビット情報(iStartBitが15でiCountが4ならBit15～Bit14)
		/// </param>
		/// <param name="iCount">
		/// 調べたいビット数(1～16)
		/// </param>
		public int TstMultiBit(int iStartBit, int iCount)
		{
			return m_bfValue.TstMultiBit(iStartBit, iCount);
		}
	}
}
