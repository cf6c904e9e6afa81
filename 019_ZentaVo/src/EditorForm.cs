using System;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// The parameter editor of one POU (an MDI child of MainForm, named "EditorForm" and titled with
	/// the POU's name, as MainForm finds it): one row per displayed parameter of each instance, in
	/// the columns of the user CSV (VarInfList.MakeUserCSVLine). The value and the changeable mark
	/// are edited in place (a value out of its range is refused by VarTypes' check); Read takes
	/// the values from the controller, Write sends them after its question, and the tuning column
	/// opens the instance's tuning window.
	/// </summary>
	public class EditorForm : Form
	{
		private const int c_iNumOfStrings = 3;
		private const int c_iColValue = 5;
		private const int c_iColChangeable = 7;
		private const int c_iColTuning = 10;
		private static string r_strMsgCaption = "";
		private static string r_strGridFormat = "";
		private static string r_strMessStartWrite = "";

		private readonly MainForm m_frmMain;
		private SDIList m_listSDI;
		private readonly ToolStrip toolStrip = new ToolStrip();
		private readonly ToolStripButton btnRead = new ToolStripButton("読出") { Name = "btnRead" };
		private readonly ToolStripButton btnWrite = new ToolStripButton("書込") { Name = "btnWrite" };
		private readonly DataGridView grid = new DataGridView
		{
			Name = "grid", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
			RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect,
		};

		/// <summary>The caption, the grid's column format ("|"-separated titles, a leading &lt;, ^ or &gt; the alignment) and the text asked before a write.</summary>
		public static bool Initialize(int iCount, params string[] strList)
		{
			if (iCount != c_iNumOfStrings)
			{
				return false;
			}
			r_strMsgCaption = strList[0];
			r_strGridFormat = strList[1];
			r_strMessStartWrite = strList[2];
			return true;
		}

		public EditorForm(MainForm frmMain, SDIList listSDI)
		{
			m_frmMain = frmMain;
			Name = "EditorForm";
			Text = listSDI.FBName;
			Width = 900;
			Height = 400;
			foreach (string strTitle in r_strGridFormat.Split('|'))
			{
				string strName = strTitle.TrimStart('<', '^', '>');
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { Name = strName, HeaderText = strName, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable };
				grid.Columns.Add(column);
			}
			grid.Columns[c_iColValue].ReadOnly = false;
			grid.Columns[c_iColChangeable].ReadOnly = false;
			grid.CellEndEdit += new DataGridViewCellEventHandler(grid_CellEndEdit);
			grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
			toolStrip.Items.AddRange(new ToolStripItem[] { btnRead, btnWrite });
			btnRead.Click += new EventHandler(btnRead_Click);
			btnWrite.Click += new EventHandler(btnWrite_Click);
			Controls.Add(grid);
			Controls.Add(toolStrip);
			Update(listSDI);
		}

		/// <summary>Shows the values the list holds now.</summary>
		public void Update(SDIList listSDI)
		{
			m_listSDI = listSDI;
			grid.Rows.Clear();
			for (int iInstance = 0; iInstance < listSDI.Count; iInstance++)
			{
				VarInfList lstVarInf = (VarInfList)listSDI[iInstance];
				for (int i = 1; i <= lstVarInf.Count; i++)
				{
					VarInf varInf = lstVarInf.GetItem(i - 1);
					if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(varInf.BlockType)))
					{
						int iRow = grid.Rows.Add(VarTypes.SplitCSV(lstVarInf.MakeUserCSVLine(i)));
						grid.Rows[iRow].Tag = new object[] { iInstance, varInf.Name };
					}
				}
			}
		}

		private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			object[] tag = (object[])grid.Rows[e.RowIndex].Tag;
			int iInstance = (int)tag[0];
			string strName = (string)tag[1];
			string strValue = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			if (c_iColValue == e.ColumnIndex)
			{
				// A refused value (VarTypes' check says why) puts the cell back.
				if (!m_listSDI.UpdateData(iInstance, strName, ref strValue))
				{
					strValue = ((VarInfList)m_listSDI[iInstance]).GetItemByParamName(strName).ParamValue;
				}
				grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strValue;
			}
			else
			{
				m_listSDI.MakeChangeable(iInstance, strName, strValue);
			}
			m_frmMain.SetPrjModified();
		}

		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && c_iColTuning == e.ColumnIndex)
			{
				m_frmMain.MakeTuningForm((VarInfList)m_listSDI[(int)((object[])grid.Rows[e.RowIndex].Tag)[0]]);
			}
		}

		private void btnRead_Click(object sender, EventArgs e)
		{
			foreach (VarInfList lstVarInf in m_listSDI)
			{
				if (lstVarInf.Visible && !m_frmMain.XferRead(lstVarInf))
				{
					break;
				}
			}
			Update(m_listSDI);
		}

		private void btnWrite_Click(object sender, EventArgs e)
		{
			grid.EndEdit();
			if (DialogResult.OK != MessageBox.Show(r_strMessStartWrite, r_strMsgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
			{
				return;
			}
			foreach (VarInfList lstVarInf in m_listSDI)
			{
				if (lstVarInf.Visible && m_frmMain.m_SxIf.WriteValidate(lstVarInf, false) < 0)
				{
					break;
				}
			}
			Update(m_listSDI);
		}
	}
}
