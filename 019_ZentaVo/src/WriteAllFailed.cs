/*
 * A fixed dialog lists POU names under a message label with an OK button. Callers can replace the
 * label through Title and add each name with SetItem before showing it. The list is sorted, allows
 * no selection, and OK returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZentaVo
{
	/// <summary>
	/// WriteAllFailed の概要の説明です。
	/// </summary>
	public class WriteAllFailed : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ListBox lstBoxPOUs;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WriteAllFailed()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The list starts empty, so it holds only names added later.
			lstBoxPOUs.Items.Clear();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WriteAllFailed));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lstBoxPOUs = new System.Windows.Forms.ListBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(56, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(200, 24);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "下記のPOUで、書込みに失敗しました。詳細はログファイルを確認してください。";
			// 
			// lstBoxPOUs
			// 
			this.lstBoxPOUs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstBoxPOUs.BackColor = System.Drawing.SystemColors.Control;
			this.lstBoxPOUs.ItemHeight = 12;
			this.lstBoxPOUs.Location = new System.Drawing.Point(16, 88);
			this.lstBoxPOUs.Name = "lstBoxPOUs";
			this.lstBoxPOUs.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstBoxPOUs.Size = new System.Drawing.Size(256, 40);
			this.lstBoxPOUs.Sorted = true;
			this.lstBoxPOUs.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 40);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(96, 56);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.AcceptButton = this.btnOK;
			// 
			// WriteAllFailed
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 138);
			this.ControlBox = false;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lstBoxPOUs);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WriteAllFailed";
			this.ShowInTaskbar = false;
			this.Text = "SXパラメータユーティリティ";
			this.ResumeLayout(false);

		}
		#endregion

		public string Title
		{
			get
			{
				return this.lblTitle.Text;
			}
			set
			{
				this.lblTitle.Text = value;
			}
		}
		
		/// <summary>
		/// Names appear in sorted order, not in the order they are added.
		/// </summary>
		public void SetItem(string strPOU)
		{
			this.lstBoxPOUs.Items.Add(strPOU);
		}
	}
}
