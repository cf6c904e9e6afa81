/*
 * A fixed-size dialog showing the program's title and a version line that the caller fills in
 * through SetVersion.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>The Help → About box: the program's name and version.</summary>
	public class AboutForm : Form
	{
		/// <summary>
		/// A field, unlike the title label, so that SetVersion can change it after construction;
		/// its text stays empty until then.
		/// </summary>
		private readonly Label lblVersion = new Label { Name = "lblVersion", Location = new Point(12, 40), AutoSize = true };

		public AboutForm()
		{
			Text = "バージョン情報";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 110);
			// Its DialogResult closes the dialog as OK without a Click handler, and AcceptButton
			// lets Enter do the same.
			Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(213, 75), DialogResult = DialogResult.OK };
			Controls.AddRange(new Control[] { new Label { Text = "SXパラメータユーティリティ", Location = new Point(12, 15), AutoSize = true }, lblVersion, btnOK });
			AcceptButton = btnOK;
		}

		public void SetVersion(string strVersion)
		{
			lblVersion.Text = strVersion;
		}
	}
}
