namespace SyscnfAccessor
{
    partial class SyscnfAccessorForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SyscnfDataGridView = new System.Windows.Forms.DataGridView();
            this.SysdefFileSelectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SyscnfFilePathTextBox = new System.Windows.Forms.TextBox();
            this.QuitButton = new System.Windows.Forms.Button();
            this.ExecuteButton = new System.Windows.Forms.Button();
            this.SyscnfHeaderListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dspSyscnfComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SyscnfDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // SyscnfDataGridView
            // 
            this.SyscnfDataGridView.AllowUserToAddRows = false;
            this.SyscnfDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SyscnfDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SyscnfDataGridView.Location = new System.Drawing.Point(307, 86);
            this.SyscnfDataGridView.Name = "SyscnfDataGridView";
            this.SyscnfDataGridView.RowTemplate.Height = 21;
            this.SyscnfDataGridView.Size = new System.Drawing.Size(848, 340);
            this.SyscnfDataGridView.TabIndex = 11;
            // 
            // SysdefFileSelectButton
            // 
            this.SysdefFileSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysdefFileSelectButton.Location = new System.Drawing.Point(788, 12);
            this.SysdefFileSelectButton.Name = "SysdefFileSelectButton";
            this.SysdefFileSelectButton.Size = new System.Drawing.Size(75, 23);
            this.SysdefFileSelectButton.TabIndex = 10;
            this.SysdefFileSelectButton.Text = "参照";
            this.SysdefFileSelectButton.UseVisualStyleBackColor = true;
            this.SysdefFileSelectButton.Click += new System.EventHandler(this.SysdefFileSelectButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "システム構成定義ファイル";
            // 
            // SyscnfFilePathTextBox
            // 
            this.SyscnfFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SyscnfFilePathTextBox.Location = new System.Drawing.Point(153, 12);
            this.SyscnfFilePathTextBox.Name = "SyscnfFilePathTextBox";
            this.SyscnfFilePathTextBox.Size = new System.Drawing.Size(629, 19);
            this.SyscnfFilePathTextBox.TabIndex = 8;
            // 
            // QuitButton
            // 
            this.QuitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QuitButton.Location = new System.Drawing.Point(1073, 436);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(75, 23);
            this.QuitButton.TabIndex = 7;
            this.QuitButton.Text = "終了";
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // ExecuteButton
            // 
            this.ExecuteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExecuteButton.Location = new System.Drawing.Point(992, 436);
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Size = new System.Drawing.Size(75, 23);
            this.ExecuteButton.TabIndex = 6;
            this.ExecuteButton.Text = "実行";
            this.ExecuteButton.UseVisualStyleBackColor = true;
            this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
            // 
            // SyscnfHeaderListBox
            // 
            this.SyscnfHeaderListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SyscnfHeaderListBox.FormattingEnabled = true;
            this.SyscnfHeaderListBox.ItemHeight = 12;
            this.SyscnfHeaderListBox.Location = new System.Drawing.Point(12, 86);
            this.SyscnfHeaderListBox.Name = "SyscnfHeaderListBox";
            this.SyscnfHeaderListBox.Size = new System.Drawing.Size(289, 340);
            this.SyscnfHeaderListBox.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(249, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "システム構成定義ファイル(Syscnfig.DEF)ヘッダー部";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(305, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(241, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "システム構成定義ファイル(Syscnfig.DEF)データ部";
            // 
            // dspSyscnfComboBox
            // 
            this.dspSyscnfComboBox.FormattingEnabled = true;
            this.dspSyscnfComboBox.Location = new System.Drawing.Point(153, 37);
            this.dspSyscnfComboBox.Name = "dspSyscnfComboBox";
            this.dspSyscnfComboBox.Size = new System.Drawing.Size(285, 20);
            this.dspSyscnfComboBox.TabIndex = 15;
            this.dspSyscnfComboBox.SelectedIndexChanged += new System.EventHandler(this.dspSyscnfComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "表示対象構成定義";
            // 
            // SyscnfAccessorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 471);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dspSyscnfComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SyscnfHeaderListBox);
            this.Controls.Add(this.SyscnfDataGridView);
            this.Controls.Add(this.SysdefFileSelectButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SyscnfFilePathTextBox);
            this.Controls.Add(this.QuitButton);
            this.Controls.Add(this.ExecuteButton);
            this.Name = "SyscnfAccessorForm";
            this.Text = "システム構成定義ファイル";
            ((System.ComponentModel.ISupportInitialize)(this.SyscnfDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView SyscnfDataGridView;
        private System.Windows.Forms.Button SysdefFileSelectButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SyscnfFilePathTextBox;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Button ExecuteButton;
        private System.Windows.Forms.ListBox SyscnfHeaderListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox dspSyscnfComboBox;
        private System.Windows.Forms.Label label4;
    }
}
