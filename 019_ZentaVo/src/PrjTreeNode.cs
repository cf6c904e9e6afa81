/*
 * A tree node that holds a path and a type string. The type given to the constructor picks the
 * icon index in the owning tree's image list, and a VarEnum can be attached to the node.
 */
using System.Windows.Forms;

namespace ZentaVo
{
	///----------------------------------------------------------------------
	///<summary>
	///TreeView˙Ή<
	///</summary>
	///<remarks>
	///ŹHćLś 2003/07/01
	///PrjTreeNode: TreeView‚÷ł·iYąÖß’
	/// 
	///SX2003 Developer Program
	///SX2006/  7/12	case 5
	///</remarks>
	///

	public class PrjTreeNode : System.Windows.Forms.TreeNode
	{
		private string		m_strPath ;
		private string 		m_strType ;
		private VarEnum		m_VarEnum;

		//ľConstructor P2003/09/02
		public PrjTreeNode( string strName , string strPath ,string strType )
		{
			m_strPath = strPath;
			m_strType = strType;
			this.Text = strName;
			// The indices follow the order in which PrjTreeView adds its icons. ROOT, CONFIG, RES
			// and TASK set only ImageIndex, so their selected icon is the tree's default, and an
			// unknown type keeps both defaults.
			switch( strType ) {
				case "ROOT":
				case "CONFIG":
				case "RES":
					this.ImageIndex = 0;	break; // folder_c
				case "TASK":
					this.ImageIndex = 2;	break; // ClsdFoldGreen
				case "PROG":
					this.ImageIndex = 4;	 // program
					this.SelectedImageIndex = 4;
					break;
				case "FB":
					this.ImageIndex = 5;	// fbd r Change 07/02
					this.SelectedImageIndex = 5;
					break;
				case "INSTANCE":
					this.ImageIndex = 6;	// fbinst
					this.SelectedImageIndex = 6;
					break;
				case "GLOBALVAR":
					this.ImageIndex = 7;	// Globvar
					this.SelectedImageIndex = 7;
					break;
			}
		}

///---------------------------------------------------------------------
/// Property
///

		public string PrjPath
		{ 
			get {return m_strPath;}
		}

		public string NodeType
		{ 
			get {return m_strType;}
		}

		// Gettek∑  2003/06/02
		// Enumerateç’Ż
		public VarEnum VEnum
		{
			get {return m_VarEnum;}
			set {m_VarEnum = value;}
		}
	}
}
