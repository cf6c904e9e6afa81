/*
 * Reads the IR.LDI file line by line and keeps a running dotted path of instance names, one per
 * nesting level. For every line whose code instance appears among an IrLci table's values, it
 * stores an IrLdi carrying that path. When a tree node is passed, it also grows a TASK, PROG,
 * INSTANCE and FB node hierarchy beneath it, reusing existing children with the same text. The
 * IrLci must already be filled by MakeHashTable, and Initialize must supply the two message
 * strings. After reading, a Global_Variable entry and node are added and the list is sorted for
 * access through GetItem and Count.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.IO;

namespace ZentaVo
{
	public class IrLdiList
	{
		private const string IR_LDI = "IR.LDI";
		private const int c_iNumOfStrings = 2;
		private static string r_strMsgCaption;
		private static string r_strErrNoCompiledRes;
		private ArrayList m_List;
		private IrLci m_IrLci;

		public IrLdiList(IrLci irlci)
		{
            m_List = new ArrayList();
			m_IrLci = irlci;
		}
		public static bool Initialize(int iCount, params string[] strList)
		{
			{
				bool r = false;
				if (c_iNumOfStrings == iCount)
				{
					r_strMsgCaption = strList[0];
					r_strErrNoCompiledRes = strList[1];
					r = true;
				}
				return r;
			}
		}
        /// <summary>
        /// Builds only the list; with a null node, AddNode returns null and the tree branch is
        /// skipped.
        /// </summary>
        public bool MakeList(string strPathD3W)
		{
			return MakeList(strPathD3W, null);
		}

        /// <summary>
        /// Each call appends to m_List without clearing it; on an exception, entries already added
        /// stay and false is returned.
        /// </summary>
        public bool MakeList(string strPathD3W, PrjTreeNode tn)
		{
			bool bRes = true;

			char[] cTab = { '\t' };

			string strIR_LDI = strPathD3W + IR_LDI;
			FileInfo FI = new FileInfo(strIR_LDI);
			if (!FI.Exists)
			{
				MessageBox.Show(r_strErrNoCompiledRes, r_strMsgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			StreamReader sr;
			sr = new StreamReader(strIR_LDI, Encoding.Default);
			try
			{
				string strLine;

				strLine = sr.ReadLine();				// (*
				if ("(*" != strLine)
				{
					throw new Exception("IR.LDI: Bad file format.");
				}
				do										// Skip comments
				{
					strLine = sr.ReadLine();
					if (null == strLine)
					{
						throw new Exception("IR.LDI: Bad file format.");
					}
				} while ("*)" != strLine);				// *)

				// ast[k] is the instance name at nesting level k, and ast[0] joins the task name
				// (field 7) and instance name (field 5).
				ArrayList ast = new ArrayList();

				PrjTreeNode pnActiveTask;
				PrjTreeNode pnActiveProgInstance;
				PrjTreeNode pnFBInstance;
				PrjTreeNode pnActiveFBInstance;
                pnActiveTask = new PrjTreeNode("", "", "");
                pnActiveProgInstance = new PrjTreeNode("", "", "");
                pnFBInstance = new PrjTreeNode("", "", "");
                pnActiveFBInstance = new PrjTreeNode("", "", "");

				// Level of the last line that added tree nodes; lines filtered out by
				// ContainCodeInstance leave it unchanged.
				int iPrevNestingLevel = 0;
				while (sr.Peek() > 0)
				{
					strLine = sr.ReadLine();
					string[] arrString = strLine.Split(cTab);

					int iCompCntrID0						= 0;
					int iNestingLevel						= System.Convert.ToInt32(arrString[0]);

					if (0 == iNestingLevel)
					{
						ast.Clear();
						string str = arrString[7] + "." + arrString[5];
						ast.Add(str);

						// the ancestors in d3 workspace
						//
                        pnActiveTask = AddNode(tn, arrString[7], "TASK");
                        pnActiveProgInstance = AddNode(pnActiveTask, arrString[6], "PROG");
                        pnActiveFBInstance = AddNode(pnActiveProgInstance, arrString[5], "INSTANCE");

						iPrevNestingLevel = 0;
					}
                    else
                        if (iNestingLevel > 0)
                        {
                            // AST (assembled array of names for FB nodes)
                            //
                            iCompCntrID0 = ast.Count - 1;
                            if (iNestingLevel > iCompCntrID0)
                            {
                                ast.Add(arrString[5]);
                            }
                            else if (iNestingLevel == iCompCntrID0)
                            {
                                ast[iNestingLevel] = arrString[5];
                            }
                            else
                            {
                                // Example: with ast ["T.P","A","B"] and a level 1 line named C,
                                // count-1 is 2, so range (2,1) is removed and ast becomes
                                // ["T.P","C"].
                                ast.RemoveRange(iNestingLevel + 1, iCompCntrID0 - iNestingLevel);
                                ast[iNestingLevel] = arrString[5];
                            }

                            if (null != tn && m_IrLci.ContainCodeInstance(arrString[3]))
                            {
                                // the rest of ancestors in d3 workspace
                                //
                                if (iNestingLevel > iPrevNestingLevel)
                                {
                                    // Deeper line: hang a new FB node and its INSTANCE under the
                                    // current instance, going one step down.
                                    pnFBInstance = AddNode(pnActiveFBInstance, arrString[6], "FB");
                                    pnActiveFBInstance = AddNode(pnFBInstance, arrString[5], "INSTANCE");

                                    iPrevNestingLevel = iNestingLevel;
                                }
                                else if (iNestingLevel == iPrevNestingLevel)
                                {
                                    // Same level: step up from the last FB node to the instance
                                    // holding it, then add a sibling pair.
                                    pnActiveFBInstance = (PrjTreeNode)pnFBInstance.Parent;
                                    pnFBInstance = AddNode(pnActiveFBInstance, arrString[6], "FB");
                                    pnActiveFBInstance = AddNode(pnFBInstance, arrString[5], "INSTANCE");
                                }
                                else
                                {
                                    int iTmp;
                                    // Each level is an FB node plus an INSTANCE node, so two
                                    // parents are climbed per step; going from level 3 to level 1
                                    // gives iTmp 3, and six climbs reach the level 0 instance,
                                    // which receives the new FB.
                                    iTmp = iPrevNestingLevel - iNestingLevel + 1;
                                    for (int i = 0; i < iTmp; i++)
                                    {
                                        pnActiveFBInstance = (PrjTreeNode)pnActiveFBInstance.Parent;
                                        pnActiveFBInstance = (PrjTreeNode)pnActiveFBInstance.Parent;
                                    }

                                    pnFBInstance = AddNode(pnActiveFBInstance, arrString[6], "FB");
                                    pnActiveFBInstance = AddNode(pnFBInstance, arrString[5], "INSTANCE");

                                    iPrevNestingLevel = iNestingLevel;
                                }
                            }
                        }

					// Lines whose code instance is absent from the IrLci values still update ast
					// but add no entry.
					if (m_IrLci.ContainCodeInstance(arrString[3]))
					{
                        StringBuilder strbAIN = new StringBuilder();
						int iCompCntrID = ast.Count - 1;
						// Joins ast with dots, e.g. ["T.P","A","B"] gives "T.P.A.B".
						for( int i = 0; i <= iCompCntrID; i++ )
						{
							strbAIN.Append( ast[i] );
							if( i < iCompCntrID )
							{
								strbAIN.Append( "." );
							}
						}

						IrLdi tmp = new IrLdi(arrString[3], arrString[2], arrString[6], strbAIN.ToString());
						m_List.Add(tmp);
					}

				}
                pnActiveTask = AddNode(tn, "Global_Variable", "GLOBALVAR");

				// Code and data instance 0 put this entry ahead of any entry with a larger code
				// instance after Sort.
				IrLdi tmpGlobal = new IrLdi("00000", "00000", "Global_Variable", "Global_Variable");
				m_List.Add(tmpGlobal);

				m_List.Sort();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + " (EX0201)", r_strMsgCaption);
				bRes = false;
			}
			finally
			{
				sr.Close();
			}

			return bRes;
		}
		public IrLdi GetItem(int iIndex)
		{
			return (IrLdi)m_List[iIndex];
		}
        private PrjTreeNode AddNode(PrjTreeNode tn, string strText, string strNodeType)
		{
			if( null == tn )
			{
                return null;
			}

            // Returns an existing child with the same text, so repeated names merge into one node
            // instead of duplicating.
            foreach (TreeNode pnChild in tn.Nodes)
			{
				if( strText == pnChild.Text )
				{
                    return (PrjTreeNode)pnChild;
				}
			}
            PrjTreeNode pnNew = new PrjTreeNode(strText, "NONE", strNodeType);
			tn.Nodes.Add( pnNew );
			return pnNew;
		}
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}
	}
}
