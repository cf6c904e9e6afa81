/*
 * Holds one row read from IR.LDI: two numeric instance numbers plus a name and a dotted instance
 * path, ordered by code instance and then data instance so an ArrayList of them can be sorted.
 */
using System;
using System.Windows.Forms;

namespace ZentaVo
{
	public class IrLdi : IComparable
	{
		private int m_iCodeInstance;
		private int m_iDataInstance;
		private String m_strFBName;
		private String m_strAbsInstanceName;

		public IrLdi(String strCodeInstance, String strDataInstancd, String strFBName, String strAbsInstanceName)
		{
			m_iCodeInstance	= Convert.ToInt32(strCodeInstance);
			m_iDataInstance = Convert.ToInt32(strDataInstancd);
			m_strFBName		= strFBName;
			m_strAbsInstanceName = strAbsInstanceName;
		}

		/// <summary>
		/// Compares numerically, e.g. (3, 10) sorts before (12, 1) because 3 &lt; 12, and (3, 2)
		/// sorts before (3, 10).
		/// </summary>
		public int CompareTo(object obj)
		{
			IrLdi x = (IrLdi)obj;

			if (m_iCodeInstance < x.m_iCodeInstance)
			{
				return -1;
			}
			if (m_iCodeInstance > x.m_iCodeInstance)
			{
				return 1;
			}
			if (m_iDataInstance < x.m_iDataInstance)
			{
				return -1;
			}
			if (m_iDataInstance > x.m_iDataInstance)
			{
				return 1;
			}
			return 0;

		}
		public String CodeInstance
		{
			get
			{
				// Formats as five zero-padded digits, e.g. 42 becomes "00042".
				return m_iCodeInstance.ToString("D5");
			}
			set
			{
				m_iCodeInstance	= Convert.ToInt32(value);
			}
		}
		public String DataInstance
		{
			get
			{
				return m_iDataInstance.ToString("D5");
			}
			set
			{
				m_iDataInstance = Convert.ToInt32(value);
			}
		}
		public String FBName
		{
			get
			{
				return m_strFBName;
			}
			set
			{
				m_strFBName = value;
			}
		}
		public String AbsInstanceName
		{
			get
			{
				return m_strAbsInstanceName;
			}
			set
			{
				m_strAbsInstanceName = value;
			}
		}
	}

}
