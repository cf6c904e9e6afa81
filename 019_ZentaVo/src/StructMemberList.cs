/*
 * An ArrayList of StructMember that describes a structure, or an array once MakeArray fills it
 * with one member per index. Set2ndDimension nests copies of another list in each element to form
 * a two-dimensional layout. CalculateSize adds up member sizes and packs bit-sized members into
 * units of 16. Members, not Count, bounds these loops, so it must match the items present.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZentaVo
{
	///----------------------------------------------------------------------
	/// <summary>
	/// SX2006/  7/12	case 5
	/// </summary>

	public class StructMemberList : System.Collections.ArrayList
	{
		private bool	m_bResolved;
		private bool	m_bStruct;
		private int		m_iDataDefNo;
		private int		m_iFlatAddr;
		private string	m_strName;
		private int		m_iMembers;
		private int		m_iSize;
		private int		m_iArrayIndexStart;
		private int		m_iArrayIndexEnd;
		private int		m_iItemDataDefNo;

		public StructMemberList()			// Constructor
		{
			m_bResolved = false;
			m_bStruct   = true;
		}

		public void MakeArray()
		{
			m_bStruct = false;
			// For example, indices 1 to 3 give three members named "[1]", "[2]" and "[3]" at
			// offsets 0, s and 2s, where s is the element's data size.
			m_iMembers = m_iArrayIndexEnd - m_iArrayIndexStart + 1;
			for ( int i = m_iArrayIndexStart ; i <= m_iArrayIndexEnd ; i++ ) {
				StructMember nsm = new StructMember();
				nsm.Name = "[" + i.ToString() + "]";
				nsm.DataDefNo = m_iItemDataDefNo;
				nsm.Offset = VarTypes.GetDataSize( nsm.DataDefNo ) * ( i - m_iArrayIndexStart );
				this.Add( nsm );
			}
		}

		public void Set2ndDimension( StructMemberList lstStMember )
		{
			int	iStSize = lstStMember.Size;

			for( int i = 0 ; i < m_iMembers ; i++ ) {
				StructMember stm = (StructMember) this[ i ];
				stm.Set2ndDimension( lstStMember );
				// Offsets restart at 0 with a stride of lstStMember.Size, so that list's
				// CalculateSize must run first to set it.
				stm.Offset = iStSize * i;
			}
			m_bResolved = true;
		}

		public int CalculateSize()
		{
			int		iNumOfBits = 0;
			int		iSize = 0;
			for( int i = 0 ; i < m_iMembers ; i++ ) {
				StructMember stm = (StructMember) this[ i ];
				int	iSizeMember = stm.CalculateSize();
				// A size with bit 0x8000 set is a bit count held in the low 12 bits, and these are
				// summed apart from the whole-unit sizes.
				if ( ( iSizeMember & 0x8000 ) != 0 ) {
					iNumOfBits += ( iSizeMember & 0x0FFF );
				}
				else {
					iSize += iSizeMember;
				}
			}
			// With whole units present, the bits are rounded up into extra units: sizes 2 and 3
			// bits give 2 plus 1, which is 3.
			if ( iSize != 0 ) {
				iSize += iNumOfBits / 16;
				if ( iNumOfBits % 16 != 0 ) {
					iSize++;
				}
			}
			else {
				// With only bit members, 20 bits give 2 units, while 5 bits stay a bit size,
				// 0x8005, so an enclosing list can pack them in turn.
				iSize = iNumOfBits / 16;
				if ( iSize == 0 ) {
					iSize = 0x8000 | iNumOfBits;
				}
				else if ( iNumOfBits % 16 != 0 ) {
					iSize++;
				}
			}
			m_iSize = iSize;

			return m_iSize;
		}

		// Enum˙R
		public bool Resolved
		{
			get { return m_bResolved; }
			set { m_bResolved = value; }
		}

		public bool Struct
		{
			get { return m_bStruct; }
		}

		public string Name
		{
			set	{	m_strName = value;	}
			get	{	return m_strName;	}
		}

		public int DataDefNo
		{
			set	{	m_iDataDefNo = value;	}
			get	{	return m_iDataDefNo;	}
		}

		public int FlatAddr
		{
			set	{	m_iFlatAddr = value;	}
			get	{	return m_iFlatAddr;	}
		}

		public int Members
		{
			set	{	m_iMembers = value;	}
			get	{	return m_iMembers;	}
		}

		public int Size
		{
			set	{	m_iSize = value;	}
			get	{	return m_iSize;	}
		}

		public int ArrayIndexStart
		{
			set	{	m_iArrayIndexStart = value;	}
			get	{	return m_iArrayIndexStart;	}
		}

		public int ArrayIndexEnd
		{
			set	{	m_iArrayIndexEnd = value;	}
			get	{	return m_iArrayIndexEnd;	}
		}

		public int ItemDataDefNo
		{
			set	{	m_iItemDataDefNo = value;	}
			get	{	return m_iItemDataDefNo;	}
		}
	}
}
