using System;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// The parameter editor of one POU (an MDI child of MainForm, named "EditorForm" and titled with
	/// the POU's name, as MainForm finds it): one row per parameter of each instance, in the
	/// columns of the user CSV (VarInfList.MakeUserCSVLine).
	/// </summary>
	public class EditorForm : Form
	{
		private const int c_iNumOfStrings = 3;
		private static string r_strMsgCaption = "";
		private static string r_strGridFormat = "";
		private static string r_strMessStartWrite = "";

		private readonly MainForm m_frmMain;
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
				grid.Columns.Add(strName, strName);
			}
			Controls.Add(grid);
			Update(listSDI);
		}

		/// <summary>Shows the values the list holds now.</summary>
		public void Update(SDIList listSDI)
		{
			grid.Rows.Clear();
			foreach (VarInfList lstVarInf in listSDI)
			{
				for (int i = 1; i <= lstVarInf.Count; i++)
				{
					if (m_frmMain.m_EnvSet.ParamAttrDisplayed(VarTypes.TranslateVarType(lstVarInf.GetItem(i - 1).BlockType)))
					{
						grid.Rows.Add(VarTypes.SplitCSV(lstVarInf.MakeUserCSVLine(i)));
					}
				}
			}
		}
	}
}
