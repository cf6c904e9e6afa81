/*
 * Works on the caller's EnvSet directly: the constructor copies each stored value into its
 * control, and btnOK_Click copies them back, sets EnvChanged and calls Save. Cancel and closing
 * the window write nothing, because btnOK_Click is the only code that touches m_EnvSet after
 * construction. Both buttons close the dialog through their DialogResult, so under ShowDialog the
 * caller gets OK or Cancel back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// The folder settings (the engineering tool's projects, the parameter files) and the transfer
	/// and log options of EnvSet; OK keeps them in its file and marks them changed.
	/// </summary>
	public class EnvForm : Form
	{
		/// <summary>
		/// The object being edited in place; after OK, the caller's own reference already holds the
		/// new values.
		/// </summary>
		private readonly EnvSet m_EnvSet;
		private readonly TextBox txtD300Win = new TextBox { Name = "txtD300Win", Location = new Point(170, 12), Width = 260 };
		private readonly TextBox txtParam = new TextBox { Name = "txtParam", Location = new Point(170, 42), Width = 260 };
		private readonly CheckBox chkSaveToPrj = new CheckBox { Name = "chkSaveToPrj", Text = "設定をプロジェクトに保存する", Location = new Point(12, 74), AutoSize = true };
		private readonly CheckBox chkMakeLog = new CheckBox { Name = "chkMakeLog", Text = "操作ログを作成する", Location = new Point(12, 100), AutoSize = true };
		private readonly CheckBox chkRealNoChk = new CheckBox { Name = "chkRealNoChk", Text = "日時型の書込結果を確認しない", Location = new Point(12, 126), AutoSize = true };
		private readonly CheckBox chkNoChkAfterWrite = new CheckBox { Name = "chkNoChkAfterWrite", Text = "書込後に読み出して確認しない", Location = new Point(12, 152), AutoSize = true };
		/// <summary>
		/// The delay can range from 0 ms (NumericUpDown's default Minimum) to 10000 ms.
		/// </summary>
		private readonly NumericUpDown numDelay = new NumericUpDown { Name = "numDelay", Location = new Point(170, 180), Maximum = 10000, Width = 80 };
		private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(274, 214), DialogResult = DialogResult.OK };
		private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(355, 214), DialogResult = DialogResult.Cancel };

		public EnvForm(EnvSet env)
		{
			m_EnvSet = env;
			Text = "フォルダ設定";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(442, 250);
			Controls.AddRange(new Control[]
			{
				new Label { Text = "プロジェクトフォルダ", Location = new Point(12, 15), AutoSize = true }, txtD300Win,
				new Label { Text = "パラメータフォルダ", Location = new Point(12, 45), AutoSize = true }, txtParam,
				chkSaveToPrj, chkMakeLog, chkRealNoChk, chkNoChkAfterWrite,
				new Label { Text = "書込後の待ち時間 (ms)", Location = new Point(12, 182), AutoSize = true }, numDelay, btnOK, btnCancel,
			});
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			txtD300Win.Text = env.D300WinFolder;
			txtParam.Text = env.ParamFolder;
			chkSaveToPrj.Checked = env.EnvSaveToPrj;
			chkMakeLog.Checked = env.MakeLog;
			chkRealNoChk.Checked = env.RealNoChk;
			chkNoChkAfterWrite.Checked = env.NoChkAfterWrite;
			// Clamped because setting Value above Maximum throws; a stored 15000, for example,
			// shows as 10000, and pressing OK saves 10000.
			numDelay.Value = Math.Min(numDelay.Maximum, env.RAW_Delay);
			// Only OK gets a handler, so Cancel relies on its DialogResult alone.
			btnOK.Click += new EventHandler(btnOK_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_EnvSet.D300WinFolder = txtD300Win.Text;
			m_EnvSet.ParamFolder = txtParam.Text;
			m_EnvSet.EnvSaveToPrj = chkSaveToPrj.Checked;
			m_EnvSet.MakeLog = chkMakeLog.Checked;
			m_EnvSet.RealNoChk = chkRealNoChk.Checked;
			m_EnvSet.NoChkAfterWrite = chkNoChkAfterWrite.Checked;
			// DecimalPlaces is left at 0, so Value is always whole and the cast loses nothing.
			m_EnvSet.RAW_Delay = (int)numDelay.Value;
			// Set on every OK, even when no value differs from what was loaded.
			m_EnvSet.EnvChanged = true;
			m_EnvSet.Save();
		}
	}
}
