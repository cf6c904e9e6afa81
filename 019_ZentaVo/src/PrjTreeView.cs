/*
 * Builds the project tree from the folder layout under the project directory: a root node, a
 * CONFIG node for each subfolder of "C", and a RES node for each subfolder of a config's "R".
 * VarEnum.Enumerate fills each resource with its content. The tree can be saved as a
 * "level,text,type|" string and rebuilt from one, and POU and instance nodes are greyed by
 * visibility and resource count. PrjRoot must be set before MakeNewTree; ResourceCount and
 * DefaultResource are updated while the tree is built.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Text;

namespace ZentaVo
{
	///----------------------------------------------------------------------------
	/// <summary>
	/// ľÍ÷§çX̂gÉäü[ÉRÉďÉgÉçÅ[Éď  2003/07/01
	/// </summary>
	/// <remarks>
	///SX2003 Developer Program
	/// PrjTreeView: Project Tree View
	/// SX2006/  7/12	case 5
	/// </remarks>

	public class PrjTreeView : System.Windows.Forms.TreeView
	{
		private string		m_strPrjRoot;
		private int			m_iResourceCount;		// ResŹĹŹIâ╗ 2003/06/11
		private MainForm	m_frmMain;				// ResŹĹŹIâ╗ 2003/06/11
		private VarEnum		m_DefaultResource;		// ResŹĹŹIâ╗ 2003/06/11


		// Constructor
		public PrjTreeView( MainForm frmMain )		// ResŹĹŹIâ╗ 2003/06/11
		{
			m_frmMain = frmMain;
			// The add order fixes the indices that PrjTreeNode uses: 0 closed folder, 1 open
			// folder, 2 and 3 green folders, 4 program, 5 FB, 6 instance, 7 global variables.
			this.ImageList = new System.Windows.Forms.ImageList();
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "folder_c.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "folder_o.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "ClsdFoldGreen.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "OpenFoldGreen.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "program.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "fbd1.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "fbinst.ico" ) );
			this.ImageList.Images.Add( new Bitmap( this.GetType() , "Globvar.ico" ) );
			m_iResourceCount = 0;			// ľIëIResŹĹńĽ 2003/06/11
		}				



		public bool MakeNewTree()
		{
			bool	bRet = false;			// Res ŹĹŹIâ╗ÉF 2003/06/11
			// The count is reset because AddResourceNodes increments it, and AddFBNodes takes the
			// first resource as default only while it is zero.
			m_iResourceCount = 0;			// Res ŹĹŹIâ╗ÉF 2003/06/11
			PrjTreeNode	tnRoot = MakeTreeNodes();
			// On failure the nodes already shown stay untouched.
			if ( tnRoot != null ) {
				AttachNodes( tnRoot );
				bRet = true;
			}
			return bRet;
		}

		public void AttachNodes( PrjTreeNode tnRoot )
		{
			this.BeginUpdate();
			this.Nodes.Clear();
			this.Nodes.Add( tnRoot );
			this.EndUpdate();
		}

		public PrjTreeNode MakeTreeNodes()
		{
			// For example, PrjRoot "D:\Work\Line1.prj" gives the root text "Line1.prj", and
			// configs are read from "D:\Work\Line1\C".
			string strPrjName  = Path.GetFileName ( m_strPrjRoot );
			string strPrjTitle = Path.GetFileNameWithoutExtension( m_strPrjRoot );
			string strPrjPath  = Path.GetDirectoryName( m_strPrjRoot );
			string strProjDir  = Path.Combine( strPrjPath , strPrjTitle );
			string strConfigDir= Path.Combine( strProjDir , "C" );

			PrjTreeNode	tn = new PrjTreeNode( strPrjName , strPrjPath , "ROOT" );
			if ( AddConfigNodes( tn , strConfigDir ) ) {
				return tn;
			}
			return null;
		}

		// ľŹ›ļĄcÅ[ÉfÅ[É^ŹŃťĒäO̘gÉäü[ÉRÉďÉgÉçÅ[ÉďżĚŹIŹ╣öĽŹŹģŐH 2003/07/01
		public void DeleteTree()
		{
			this.BeginUpdate();
			this.Nodes.Clear();
			this.EndUpdate();
		}

		// Res of tn.Path[0].FirstNode.FirstNode
		public string GetResourceNodeText()
		{
			// Returns the text of the first RES under the first CONFIG, or null if either is
			// missing; at least one root node must exist, or Nodes[0] throws.
			PrjTreeNode	CfgNode = (PrjTreeNode)this.Nodes[0].FirstNode;
			PrjTreeNode	Resource;
			if ( CfgNode == null ) {
				Resource = null;
			}
			else {
				Resource = (PrjTreeNode)CfgNode.FirstNode;
			}
			if ( Resource == null ) {
				return( null );
			}
			return( Resource.Text );
		}

		private PrjTreeNode FindResNode( PrjTreeNode pjTn , string strRes )
		{
			// ÉLÉÉÉďÉZÉŹ†XĹIĎXónĹŹIĎXŹ╣éŐńĽ̋Eťhîă 2003/09/02
			foreach( PrjTreeNode pjTnLoop in pjTn.Nodes ) {
				if ( strRes == pjTnLoop.Text && "RES" == pjTnLoop.NodeType ) {
					return( pjTnLoop );
				}
				PrjTreeNode	pjNode = FindResNode( pjTnLoop , strRes );
				if ( pjNode != null ) {
					return pjNode;
				}
			}
			return( null );
		}

		public string SaveTreeAsString()
		{
			StringBuilder  sbStr = new StringBuilder();
			// The root is written as level 0 and its children from level 1, e.g.
			// "0,Prj,ROOT|1,Cfg,CONFIG|2,Res,RES|3,...|", with every record ending in '|'.
			sbStr.Append( "0," );
			sbStr.Append( this.Nodes[0].Text );
			sbStr.Append( ",ROOT|" );
			foreach( PrjTreeNode tn in this.Nodes ) {
			    ScanNodes( sbStr , tn , 1 );
			}
			return sbStr.ToString();
		}

		public string SaveTreeAsString( string strRes )
		{
			// strRes must name an existing RES node; the output holds only that resource's CONFIG
			// parent and the resource's subtree, with levels counted on from 3.
			PrjTreeNode	resNode   = FindResNode( (PrjTreeNode)this.Nodes[0] , strRes );
			PrjTreeNode	configNode= (PrjTreeNode)resNode.Parent;
			StringBuilder  sbStr = new StringBuilder();
			sbStr.Append( "0," );
			sbStr.Append( this.Nodes[0].Text );
			sbStr.Append( ",ROOT|"   );
			sbStr.Append( "1," );
			sbStr.Append( configNode.Text );
			sbStr.Append( ",CONFIG|" );
			sbStr.Append( "2," );
			sbStr.Append( resNode   .Text );
			sbStr.Append( ",RES|"    );
			ScanNodes( sbStr , resNode , 3 );
		    return sbStr.ToString();
		}

		/// <summary>
		/// Pre-order depth-first, writing each child as "level,text,type|" before its own children.
		/// </summary>
		private void ScanNodes( StringBuilder sb , PrjTreeNode tnx , int iLevel )
		{
			foreach ( PrjTreeNode tn in tnx.Nodes ) {
				sb.Append( iLevel.ToString() );
				sb.Append( "," );
				sb.Append( tn.Text );
				sb.Append( "," );
				sb.Append( tn.NodeType );
				sb.Append( "|" );
				ScanNodes( sb , tn , iLevel + 1 );
			}
		}

		public void UpdateNodeStatus( VarEnum ve )
		{
			foreach ( PrjTreeNode tn in this.Nodes ) {
				ScanNodes2( tn , ve );
		    }
		}

		private void ScanNodes2( PrjTreeNode tnx , VarEnum ve )
		{
			// ľŹĆéýÓĒAľŹćHŹsćLsĹIĽ̋ÍŇťĒä 2003/09/02
			foreach ( PrjTreeNode tn in tnx.Nodes ) {
				SDIList	li = null;
				Color 	iFore = new Color();
				bool	bFlg = true;

				// iFore is created fresh for each node and only ROOT reads into it, so POU and
				// instance nodes get Color.Empty, which makes them use the tree's own text colour.
				if ( "ROOT" == tn.NodeType ) {
					iFore = tn.ForeColor;
				}
				else if ( "FB"       == tn.NodeType
				       || "PROG"     == tn.NodeType
				       || "GLOBALVAR"== tn.NodeType ) {
			//FB Instance POU
					if ( ve != null ) {
						li = ve.GetSDIList( tn.Text );
						// A POU stays normal only if its SDI list is visible and the settings show
						// it; with no VarEnum, bFlg stays true.
						bFlg = li.Visible && m_frmMain.m_EnvSet.PouDisplayed( tn.Text );
					}
					// Unless exactly one resource was counted, every POU node is greyed whatever
					// its visibility.
					if ( bFlg && m_iResourceCount == 1 ) {
						tn.ForeColor = iFore;
					}
					else {
						tn.ForeColor = SystemColors.GrayText;
					}
				}
				else if ( "INSTANCE" == tn.NodeType )
				{
			//FB Instance POU
					PrjTreeNode tnParent = (PrjTreeNode) tn.Parent;
					if ( ve != null ) {
						li = ve.GetSDIList( tnParent.Text );
						VarInfList	lstVinf = li.GetItemByInstanceName( tn.Text );
						// The parent POU was coloured before this node, because recursion visits a
						// node before its children, so a greyed POU also greys its instances.
						bFlg = lstVinf.Visible && tn.Parent.ForeColor == iFore;
					}

					if ( bFlg && m_iResourceCount == 1 ) {
						tn.ForeColor = iFore;
					}
					else {
						tn.ForeColor = SystemColors.GrayText;
					}
				}
				ScanNodes2( tn , ve );
			}
		}

		// Delphi TStringList,TreeNodesĂŤ ǪŔÓ£Ę¶ĎÍ
		public void RestoreTreeFromString( string strTree , VarEnum ve )
		{
			this.BeginUpdate();
			this.Nodes.Clear();
			string	strD = strTree;
			string[] strTT= strD.Split('|');
			// The trailing '|' leaves an empty last element, which this bound skips.
			int iSize = strTT.Length - 1;
			int iLevelOld = 0;
			PrjTreeNode	tnOld = new PrjTreeNode( "" , "NONE" , "" );
			for( int i = 0 ; i < iSize ; i++ ) {
				string strTmp = strTT[i];
				string[] str = strTmp.Split(',');
				int	iLevel = System.Convert.ToInt32( str[0] );
				PrjTreeNode tnNew = new PrjTreeNode( str[1] , "NONE" , str[2] );
				if ( iLevel == 0 ) {
					this.Nodes.Add( tnNew );
					tnOld = tnNew;
					iLevelOld = iLevel;
				}
				else {
					PrjTreeNode	tnDad = GetParent( iLevel , iLevelOld , tnOld );
					tnDad.Nodes.Add( tnNew );
					tnOld = tnNew;
					iLevelOld = iLevel;
					// In the saved layout, level 2 holds the RES nodes.
					if ( iLevelOld == 2 ) {
						tnOld.VEnum = ve;
					}
				}
			}
			this.EndUpdate();
		}

		/// <summary>
		/// A deeper target means the previous node is the parent, and an equal level means its
		/// parent. A shallower target climbs up: from current 3 to target 1, the tests 1&lt;=3,
		/// 1&lt;=2 and 1&lt;=1 climb three times to the level-0 node. Each record is assumed to be
		/// at most one level deeper than the one before it.
		/// </summary>
		private PrjTreeNode GetParent( int iTargetLevel , int iCurrentLevel , PrjTreeNode tn )
		{
			if ( iTargetLevel > iCurrentLevel ) {
				return tn;
			}
			else if ( iTargetLevel == iCurrentLevel ) {
				return (PrjTreeNode) tn.Parent;
			}
			else {
				PrjTreeNode	node = tn;
				while( iTargetLevel <= iCurrentLevel-- ) {
					node = (PrjTreeNode) node.Parent;
				}
				return node;
			}
		}

		private bool AddConfigNodes( PrjTreeNode tn , string strConfigDir )
		{
			// ľÉfÉBÉĺé╠▒ĺ╠▒ĺ╬Ź XĹI 2003/07/21
			DirectoryInfo	dirInfo = new DirectoryInfo( strConfigDir );

			DirectoryInfo[]	diChild;				//ľDirectoryInfoĹIsĹIěĐĄ 2003/08/12
			// Program Filesä^ĻÜé}2se`éĎéĻ͏Ş 2004/07/30
			try {
				// Any exception while listing folders, such as a missing or unreadable folder,
				// fails the whole build.
				diChild = dirInfo.GetDirectories();
			}
			catch {
				return false;
			}

			bool	bRet = true;			// ResŹĹŹIâ╗ÉF 2003/06/11
			// The loop stops at the first config whose resources fail. A config with no resource
			// folders still succeeds, and a missing "C" folder is handled by the catch above.
			foreach ( DirectoryInfo di in diChild ) {
				PrjTreeNode	tnChild = new PrjTreeNode( di.Name , di.FullName , "CONFIG" );
				string strResDir = Path.Combine( di.FullName , "R" );
				tn.Nodes.Add( tnChild );
				bRet = AddResourceNodes( tnChild , strResDir );
				if ( ! bRet ) {
					break;
				}
			}
			return bRet;
		}

		private bool AddResourceNodes( PrjTreeNode tn , string strResDir )
		{
			// ľÉfÉBÉĺé╠▒ĺ╠▒ĺ╬Ź XĹI 2003/07/21
			DirectoryInfo	dirInfo = new DirectoryInfo( strResDir );

			DirectoryInfo[]	diChild;				//ľDirectoryInfoĹIsĹIěĐĄ 2003/08/12
			// Program Filesä^ĻÜé}2se`éĎéĻ͏Ş 2004/07/30
			try {
				diChild = dirInfo.GetDirectories();
			}
			catch {
				return false;
			}

			bool	bRet = true;			// ResŹĹŹIâ╗ÉF 2003/06/11
			foreach ( DirectoryInfo di in diChild ) {
				PrjTreeNode	tnChild = new PrjTreeNode( di.Name , di.FullName , "RES" );
				tn.Nodes.Add( tnChild );

				// Enumerate receives the resource folder with a trailing backslash.
				bRet = AddFBNodes( tnChild , di.FullName + "\\" );
				if ( ! bRet ) {
					break;
				}
				// Only resources that enumerated successfully are counted.
				m_iResourceCount++;			// ResŹĹŹIâ÷zPÇÜé 2003/06/11
			}
			return bRet;
		}

		private bool AddFBNodes( PrjTreeNode tn , string strResDir )
		{
			bool	bRet = false;			// ResŹĹŹIâ÷ÉQāHâĽŠČÉF 2003/06/11
			VarEnum	ve = new VarEnum( m_frmMain );		// ResŹĹŹIâ÷ÉQāHâĽŠČÉF 2003/06/11
			// A resource is accepted only when Enumerate finds at least one item. The first
			// accepted one becomes DefaultResource, since the count is still zero at that point.
			if ( ve.Enumerate( strResDir , tn ) > 0 ) {
				tn.VEnum = ve;
				bRet =true;
				if ( m_iResourceCount == 0 ) {				// ResŹĹŹIâ÷ÉQāHâĽŠČÉF 2003/06/11
					m_DefaultResource = ve;					// ResŹĹŹIâ÷ÉQāHâĽŠČÉF 2003/06/11
				}
			}
			return bRet;
		}

		public string PrjRoot
		{
			set {m_strPrjRoot = value;}
			get {return m_strPrjRoot;}
		}

		public int ResourceCount			// ResŹĹŹIâ÷ 2003/06/11
		{
			get {return m_iResourceCount;}
			set {m_iResourceCount = value;}
		}

		public VarEnum DefaultResource		// ResŹĹŹIâ÷ÉQāHâĽŠČÉF 2003/06/11
		{
			get {return m_DefaultResource;}
		}
	}
}
