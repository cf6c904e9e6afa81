using System;
using System.Runtime.InteropServices;

namespace ZentaVo
{
	/// <summary>
	/// The code of one variable in the controller, as the controller link (DciLib) takes it: CPU,
	/// memory type, data type, the 24-bit address (low, middle, high byte) and the bit number. Its
	/// text is fixed-width (two hex digits a field, 14 in all), so codes are sent joined with no
	/// separator.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class ICode
	{
		public byte m_byCpu;
		public byte m_byMemType;
		public byte m_byDataType;
		public byte m_byAddrL;
		public byte m_byAddrM;
		public byte m_byAddrH;
		public byte m_byBitNo;

		public void Copy(ICode src)
		{
			m_byCpu = src.m_byCpu;
			m_byMemType = src.m_byMemType;
			m_byDataType = src.m_byDataType;
			m_byAddrL = src.m_byAddrL;
			m_byAddrM = src.m_byAddrM;
			m_byAddrH = src.m_byAddrH;
			m_byBitNo = src.m_byBitNo;
		}

		public int GetFlatAddr()
		{
			return m_byAddrL | (m_byAddrM << 8) | (m_byAddrH << 16);
		}

		public void FromFlatAddr(int iAddr)
		{
			m_byAddrL = (byte)iAddr;
			m_byAddrM = (byte)(iAddr >> 8);
			m_byAddrH = (byte)(iAddr >> 16);
		}

		public override string ToString()
		{
			return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}", m_byCpu, m_byMemType, m_byDataType, m_byAddrL, m_byAddrM, m_byAddrH, m_byBitNo);
		}
	}

	/// <summary>Data type codes of ICode.m_byDataType (VarTypes.TranslateDataType's coding).</summary>
	public enum VarDataType : byte
	{
		DT_Hex = 3,
		DT_RealTime = 14,
		DT_Binary = 15,
	}
}

namespace SxLib
{
}
