using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// The controller link settings: the communication settings file given to DciConnectConfig and
	/// whether long commands are limited in size (0x500 bytes, else no limit). They are kept in the
	/// project when EnvSaveToPrj is set (the ppj's Env block).
	/// </summary>
	public class SxSettingForm : Form
	{
		private const int c_iLimitedDataSize = 0x500;
		private readonly TextBox txtConfig = new TextBox { Name = "txtConfig", Location = new Point(150, 12), Width = 220 };
		private readonly CheckBox chkLimit = new CheckBox { Name = "chkLimit", Text = "通信データサイズを制限する (0x500)", Location = new Point(12, 44), AutoSize = true };
		private readonly CheckBox chkSaveToPrj = new CheckBox { Name = "chkSaveToPrj", Text = "プロジェクトに保存する", Location = new Point(12, 72), AutoSize = true, Enabled = false };
		private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(214, 104), DialogResult = DialogResult.OK };
		private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(295, 104), DialogResult = DialogResult.Cancel };

		/// <summary>Empty for the link's default settings.</summary>
		public string ConnectConfig = "";
		public int DataSize = c_iLimitedDataSize;

		public bool EnvSaveToPrj
		{
			set { chkSaveToPrj.Checked = value; }
		}

		public SxSettingForm()
		{
			Text = "PLC通信設定";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(382, 140);
			Controls.AddRange(new Control[] { new Label { Text = "通信設定ファイル", Location = new Point(12, 15), AutoSize = true }, txtConfig, chkLimit, chkSaveToPrj, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			btnOK.Click += delegate
			{
				ConnectConfig = txtConfig.Text;
				DataSize = chkLimit.Checked ? c_iLimitedDataSize : 0;
			};
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			txtConfig.Text = ConnectConfig;
			chkLimit.Checked = DataSize != 0;
		}
	}
}
