namespace MotionFBManager.UI
{
	partial class FBParameterAssignmentSettingForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBParameterAssignmentSettingForm));
			this.FBParameterAssignmentSettingDataGridView = new System.Windows.Forms.DataGridView();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.waringLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.FBParameterAssignmentSettingDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// FBParameterAssignmentSettingDataGridView
			// 
			this.FBParameterAssignmentSettingDataGridView.AllowUserToAddRows = false;
			this.FBParameterAssignmentSettingDataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.FBParameterAssignmentSettingDataGridView, "FBParameterAssignmentSettingDataGridView");
			this.FBParameterAssignmentSettingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.FBParameterAssignmentSettingDataGridView.Name = "FBParameterAssignmentSettingDataGridView";
			this.FBParameterAssignmentSettingDataGridView.RowTemplate.Height = 21;
			// 
			// ButtonCancel
			// 
			resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// waringLabel
			// 
			resources.ApplyResources(this.waringLabel, "waringLabel");
			this.waringLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.waringLabel.Name = "waringLabel";
			// 
			// FBParameterAssignmentSettingForm
			// 
			this.AcceptButton = this.OKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.Controls.Add(this.waringLabel);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.FBParameterAssignmentSettingDataGridView);
			this.Name = "FBParameterAssignmentSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FBParameterAssignmentSettingForm_FormClosing);
			this.Load += new System.EventHandler(this.FBParameterAssignmentSettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.FBParameterAssignmentSettingDataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView FBParameterAssignmentSettingDataGridView;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label waringLabel;
	}
}
