/*
 * One member of a structure or array layout: name, offset, bit number, data definition number and
 * size, with an optional nested list for a second dimension. CalculateSize takes the size of the
 * element type, or the nested list's total when a nested list is set.
 */
namespace ZentaVo
{
	///----------------------------------------------------------------------
	/// <summary>
	/// SX2006/  7/12	case 5
	/// </summary>
	/// <remarks>
	/// Constructor🕑e]ÜNU~Am1
	/// </remarks>

	public class StructMember
	{
		private string				m_strName;
		private int					m_iOffset;
		private int					m_iBitNo;
		private int					m_iDataDefNo;
		private int					m_iSize;
		private StructMemberList	m_lstStructMember;

		public StructMember()			// Constructor
		{}

		/// <summary>
		/// Only name, offset, bit number and data definition number are copied; the size and any
		/// nested list are not, so a copy is flat.
		/// </summary>
		public void Copy( StructMember StMember )
		{
			m_strName    = StMember.Name;
			m_iOffset    = StMember.Offset;
			m_iBitNo     = StMember.BitNo;
			m_iDataDefNo = StMember.DataDefNo;
		}

		public void Set2ndDimension( StructMemberList lstStMember )
		{
			// Each call replaces the nested list with fresh copies of the source members. Members
			// is copied too, because StructMemberList.CalculateSize loops over that count and not
			// over Count.
			m_lstStructMember = new StructMemberList();
			for ( int iLoop = 0 ; iLoop < lstStMember.Count ; iLoop++ ) {
				StructMember st = new StructMember();
				st.Copy( (StructMember) lstStMember[ iLoop ] );
				m_lstStructMember.Add( st );
			}
			m_lstStructMember.Members = lstStMember.Members;
		}

		public int CalculateSize()
		{
			if ( m_lstStructMember == null ) {
				m_iSize = VarTypes.GetDataSize( m_iDataDefNo );
			}
			else {
				m_iSize = m_lstStructMember.CalculateSize();
			}
			return m_iSize;
		}


		public string Name
		{
			get {return m_strName;	}
			set {m_strName = value;	}
		}

		public int Offset
		{
			get {return m_iOffset;	}
			set {m_iOffset = value;	}
		}

		public int BitNo
		{
			get {return m_iBitNo;	}
			set {m_iBitNo = value;	}
		}

		public int DataDefNo
		{
			get {return m_iDataDefNo;	}
			set {m_iDataDefNo = value;	}
		}

		public int Size
		{
			get {return m_iSize;	}
			set {m_iSize = value;	}
		}
	}
}
