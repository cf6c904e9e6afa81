namespace MotionFBManager.UI
{
    partial class FBRelationForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBRelationForm));
            this.OKButton = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.FBSelectTabPage = new System.Windows.Forms.TabPage();
            this.FBDataGridView = new System.Windows.Forms.DataGridView();
            this.FBDescriptionLabel = new System.Windows.Forms.Label();
            this.ImportButton = new System.Windows.Forms.Button();
            this.POUSelectTabPage = new System.Windows.Forms.TabPage();
            this.ServoComboBox = new System.Windows.Forms.ComboBox();
            this.TaskGroupBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ExistingIntervalLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ExistingPriorityLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.NewPriorityComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.NewTaskIntervalTextBox = new System.Windows.Forms.TextBox();
            this.NewTaskNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ExistingTaskRadioButton = new System.Windows.Forms.RadioButton();
            this.NewTaskRadioButton = new System.Windows.Forms.RadioButton();
            this.ExistingTaskNameComboBox = new System.Windows.Forms.ComboBox();
            this.ResourceNameGroupBox = new System.Windows.Forms.GroupBox();
            this.ResourceNameComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LanguageSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.STRadioButton = new System.Windows.Forms.RadioButton();
            this.LDRadioButton = new System.Windows.Forms.RadioButton();
            this.labelStation = new System.Windows.Forms.Label();
            this.RelationTabControl = new System.Windows.Forms.TabControl();
            this.FBSelectTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FBDataGridView)).BeginInit();
            this.POUSelectTabPage.SuspendLayout();
            this.TaskGroupBox.SuspendLayout();
            this.ResourceNameGroupBox.SuspendLayout();
            this.LanguageSelectGroupBox.SuspendLayout();
            this.RelationTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FBSelectTabPage
            // 
            this.FBSelectTabPage.Controls.Add(this.FBDataGridView);
            this.FBSelectTabPage.Controls.Add(this.FBDescriptionLabel);
            this.FBSelectTabPage.Controls.Add(this.ImportButton);
            resources.ApplyResources(this.FBSelectTabPage, "FBSelectTabPage");
            this.FBSelectTabPage.Name = "FBSelectTabPage";
            this.FBSelectTabPage.UseVisualStyleBackColor = true;
            // 
            // FBDataGridView
            // 
            this.FBDataGridView.AllowUserToAddRows = false;
            this.FBDataGridView.AllowUserToDeleteRows = false;
            this.FBDataGridView.AllowUserToOrderColumns = true;
            this.FBDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.FBDataGridView, "FBDataGridView");
            this.FBDataGridView.MultiSelect = false;
            this.FBDataGridView.Name = "FBDataGridView";
            this.FBDataGridView.RowHeadersVisible = false;
            this.FBDataGridView.RowTemplate.Height = 21;
            this.FBDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FBDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FBDataGridView_CellContentClick);
            this.FBDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.FBDataGridView_RowEnter);
            this.FBDataGridView.BindingContextChanged += new System.EventHandler(this.FBDataGridView_BindingContextChanged);
            // 
            // FBDescriptionLabel
            // 
            this.FBDescriptionLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.FBDescriptionLabel, "FBDescriptionLabel");
            this.FBDescriptionLabel.Name = "FBDescriptionLabel";
            // 
            // ImportButton: registers an .mlk library and shows its FBs in the list
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // POUSelectTabPage
            // 
            this.POUSelectTabPage.Controls.Add(this.ServoComboBox);
            this.POUSelectTabPage.Controls.Add(this.TaskGroupBox);
            this.POUSelectTabPage.Controls.Add(this.ResourceNameGroupBox);
            this.POUSelectTabPage.Controls.Add(this.LanguageSelectGroupBox);
            this.POUSelectTabPage.Controls.Add(this.labelStation);
            resources.ApplyResources(this.POUSelectTabPage, "POUSelectTabPage");
            this.POUSelectTabPage.Name = "POUSelectTabPage";
            this.POUSelectTabPage.UseVisualStyleBackColor = true;
            // 
            // ServoComboBox
            // 
            this.ServoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServoComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ServoComboBox, "ServoComboBox");
            this.ServoComboBox.Name = "ServoComboBox";
            // 
            // TaskGroupBox
            // 
            resources.ApplyResources(this.TaskGroupBox, "TaskGroupBox");
            this.TaskGroupBox.Controls.Add(this.label9);
            this.TaskGroupBox.Controls.Add(this.label6);
            this.TaskGroupBox.Controls.Add(this.ExistingIntervalLabel);
            this.TaskGroupBox.Controls.Add(this.label7);
            this.TaskGroupBox.Controls.Add(this.label8);
            this.TaskGroupBox.Controls.Add(this.ExistingPriorityLabel);
            this.TaskGroupBox.Controls.Add(this.label5);
            this.TaskGroupBox.Controls.Add(this.label4);
            this.TaskGroupBox.Controls.Add(this.NewPriorityComboBox);
            this.TaskGroupBox.Controls.Add(this.label3);
            this.TaskGroupBox.Controls.Add(this.NewTaskIntervalTextBox);
            this.TaskGroupBox.Controls.Add(this.NewTaskNameTextBox);
            this.TaskGroupBox.Controls.Add(this.label2);
            this.TaskGroupBox.Controls.Add(this.ExistingTaskRadioButton);
            this.TaskGroupBox.Controls.Add(this.NewTaskRadioButton);
            this.TaskGroupBox.Controls.Add(this.ExistingTaskNameComboBox);
            this.TaskGroupBox.Name = "TaskGroupBox";
            this.TaskGroupBox.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ExistingIntervalLabel
            // 
            resources.ApplyResources(this.ExistingIntervalLabel, "ExistingIntervalLabel");
            this.ExistingIntervalLabel.Name = "ExistingIntervalLabel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ExistingPriorityLabel
            // 
            resources.ApplyResources(this.ExistingPriorityLabel, "ExistingPriorityLabel");
            this.ExistingPriorityLabel.Name = "ExistingPriorityLabel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // NewPriorityComboBox
            // 
            this.NewPriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NewPriorityComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NewPriorityComboBox, "NewPriorityComboBox");
            this.NewPriorityComboBox.Name = "NewPriorityComboBox";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // NewTaskIntervalTextBox
            // 
            resources.ApplyResources(this.NewTaskIntervalTextBox, "NewTaskIntervalTextBox");
            this.NewTaskIntervalTextBox.Name = "NewTaskIntervalTextBox";
            // 
            // NewTaskNameTextBox
            // 
            resources.ApplyResources(this.NewTaskNameTextBox, "NewTaskNameTextBox");
            this.NewTaskNameTextBox.Name = "NewTaskNameTextBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ExistingTaskRadioButton
            // 
            resources.ApplyResources(this.ExistingTaskRadioButton, "ExistingTaskRadioButton");
            this.ExistingTaskRadioButton.Name = "ExistingTaskRadioButton";
            this.ExistingTaskRadioButton.UseVisualStyleBackColor = true;
            this.ExistingTaskRadioButton.CheckedChanged += new System.EventHandler(this.ExistingTaskRadioButton_CheckedChanged);
            // 
            // NewTaskRadioButton
            // 
            resources.ApplyResources(this.NewTaskRadioButton, "NewTaskRadioButton");
            this.NewTaskRadioButton.Name = "NewTaskRadioButton";
            this.NewTaskRadioButton.UseVisualStyleBackColor = true;
            this.NewTaskRadioButton.CheckedChanged += new System.EventHandler(this.NewTaskRadioButton_CheckedChanged);
            // 
            // ExistingTaskNameComboBox
            // 
            this.ExistingTaskNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExistingTaskNameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ExistingTaskNameComboBox, "ExistingTaskNameComboBox");
            this.ExistingTaskNameComboBox.Name = "ExistingTaskNameComboBox";
            this.ExistingTaskNameComboBox.SelectionChangeCommitted += new System.EventHandler(this.ExistingTaskNameComboBox_SelectionChangeCommitted);
            // 
            // ResourceNameGroupBox
            // 
            resources.ApplyResources(this.ResourceNameGroupBox, "ResourceNameGroupBox");
            this.ResourceNameGroupBox.Controls.Add(this.ResourceNameComboBox);
            this.ResourceNameGroupBox.Controls.Add(this.label1);
            this.ResourceNameGroupBox.Name = "ResourceNameGroupBox";
            this.ResourceNameGroupBox.TabStop = false;
            // 
            // ResourceNameComboBox
            // 
            this.ResourceNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResourceNameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ResourceNameComboBox, "ResourceNameComboBox");
            this.ResourceNameComboBox.Name = "ResourceNameComboBox";
            this.ResourceNameComboBox.SelectionChangeCommitted += new System.EventHandler(this.ResourceNameComboBox_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LanguageSelectGroupBox
            // 
            resources.ApplyResources(this.LanguageSelectGroupBox, "LanguageSelectGroupBox");
            this.LanguageSelectGroupBox.Controls.Add(this.STRadioButton);
            this.LanguageSelectGroupBox.Controls.Add(this.LDRadioButton);
            this.LanguageSelectGroupBox.Name = "LanguageSelectGroupBox";
            this.LanguageSelectGroupBox.TabStop = false;
            // 
            // STRadioButton
            // 
            resources.ApplyResources(this.STRadioButton, "STRadioButton");
            this.STRadioButton.Name = "STRadioButton";
            this.STRadioButton.UseVisualStyleBackColor = true;
            // 
            // LDRadioButton
            // 
            resources.ApplyResources(this.LDRadioButton, "LDRadioButton");
            this.LDRadioButton.Checked = true;
            this.LDRadioButton.Name = "LDRadioButton";
            this.LDRadioButton.TabStop = true;
            this.LDRadioButton.UseVisualStyleBackColor = true;
            // 
            // labelStation
            // 
            resources.ApplyResources(this.labelStation, "labelStation");
            this.labelStation.Name = "labelStation";
            // 
            // RelationTabControl
            // 
            resources.ApplyResources(this.RelationTabControl, "RelationTabControl");
            this.RelationTabControl.Controls.Add(this.POUSelectTabPage);
            this.RelationTabControl.Controls.Add(this.FBSelectTabPage);
            this.RelationTabControl.Name = "RelationTabControl";
            this.RelationTabControl.SelectedIndex = 0;
            // 
            // FBRelationForm
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.RelationTabControl);
            this.Name = "FBRelationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FBRelationForm_Load);
            this.FBSelectTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FBDataGridView)).EndInit();
            this.POUSelectTabPage.ResumeLayout(false);
            this.POUSelectTabPage.PerformLayout();
            this.TaskGroupBox.ResumeLayout(false);
            this.TaskGroupBox.PerformLayout();
            this.ResourceNameGroupBox.ResumeLayout(false);
            this.ResourceNameGroupBox.PerformLayout();
            this.LanguageSelectGroupBox.ResumeLayout(false);
            this.LanguageSelectGroupBox.PerformLayout();
            this.RelationTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.TabPage FBSelectTabPage;
        private System.Windows.Forms.DataGridView FBDataGridView;
        private System.Windows.Forms.Label FBDescriptionLabel;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.TabPage POUSelectTabPage;
        private System.Windows.Forms.GroupBox TaskGroupBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ExistingIntervalLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label ExistingPriorityLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox NewPriorityComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox NewTaskNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton ExistingTaskRadioButton;
        private System.Windows.Forms.RadioButton NewTaskRadioButton;
        private System.Windows.Forms.ComboBox ExistingTaskNameComboBox;
        private System.Windows.Forms.GroupBox ResourceNameGroupBox;
        private System.Windows.Forms.ComboBox ResourceNameComboBox;
        private System.Windows.Forms.GroupBox LanguageSelectGroupBox;
        private System.Windows.Forms.RadioButton STRadioButton;
        private System.Windows.Forms.RadioButton LDRadioButton;
        private System.Windows.Forms.Label labelStation;
        private System.Windows.Forms.TabControl RelationTabControl;
        private System.Windows.Forms.ComboBox ServoComboBox;
        private System.Windows.Forms.TextBox NewTaskIntervalTextBox;
        private System.Windows.Forms.Label label1;
    }
}
