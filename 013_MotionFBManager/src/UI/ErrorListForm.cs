/*
 * Shows a list of errors with a warning icon and a single OK button. The caller passes
 * object/message pairs to the constructor, and the form reads them only when it loads, turning
 * each pair into one list entry. The layout and texts come from the form's resources, and the OK
 * button, Enter and Esc all close it.
 */
namespace MotionFBManager.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// エラー一覧を表示するフォーム
    /// </summary>
    public class ErrorListForm : Form
    {
        private IContainer components;
        private Label MessageLabel;
        private PictureBox ErrorPictureBox;
        private Button OKButton;
        private ListBox ErrorListBox;
        /// <summary>
        /// This sequence is not read until the form loads, so a lazy sequence reflects its contents
        /// at that time.
        /// </summary>
        private readonly IEnumerable<KeyValuePair<string, string>> _errors;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errors">The errors shown: the object (a station number, a name) and its message.</param>
        public ErrorListForm(IEnumerable<KeyValuePair<string, string>> errors)
        {
            this._errors = errors;
            this.InitializeComponent();
        }

        /// <summary>
        /// フォームのイベント ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントのパラメータ。</param>
        private void ErrorListForm_Load(object sender, EventArgs e)
        {
            // The bitmap matches the picture box size, and the warning icon is drawn at its own
            // size in the top-left corner.
            Bitmap bitmap = new Bitmap(this.ErrorPictureBox.Width, this.ErrorPictureBox.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawIcon(SystemIcons.Warning, 0, 0);
            this.ErrorPictureBox.Image = bitmap;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("StationNo"));
            dataTable.Columns.Add(new DataColumn("ErrorText"));
            foreach (KeyValuePair<string, string> error in this._errors)
            {
                // The key fills both columns. For example, key "12" and message "timeout" give the
                // value "12" and the shown text "12 : timeout". Duplicate keys become separate
                // rows.
                dataTable.Rows.Add(error.Key, error.Key + " : " + error.Value);
            }
            // The empty data member binds the table itself rather than a member of it.
            BindingSource dataSource = new BindingSource(dataTable, string.Empty);
            this.ErrorListBox.DisplayMember = "ErrorText";
            this.ErrorListBox.ValueMember = "StationNo";
            this.ErrorListBox.DataSource = dataSource;
        }

        /// <summary>
        /// ＯＫボタンのイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントのパラメータ。</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OK is both the accept and the cancel button, so Enter and Esc both click it, and the
        /// dialog result is Cancel either way.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorListForm));
            this.MessageLabel = new Label();
            this.ErrorPictureBox = new PictureBox();
            this.OKButton = new Button();
            this.ErrorListBox = new ListBox();
            ((ISupportInitialize)this.ErrorPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            resources.ApplyResources(this.MessageLabel, "MessageLabel");
            this.MessageLabel.Name = "MessageLabel";
            // 
            // ErrorPictureBox
            // 
            resources.ApplyResources(this.ErrorPictureBox, "ErrorPictureBox");
            this.ErrorPictureBox.Name = "ErrorPictureBox";
            this.ErrorPictureBox.TabStop = false;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = DialogResult.Cancel;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // ErrorListBox
            // 
            resources.ApplyResources(this.ErrorListBox, "ErrorListBox");
            this.ErrorListBox.FormattingEnabled = true;
            this.ErrorListBox.Name = "ErrorListBox";
            // 
            // ErrorListForm
            // 
            this.AcceptButton = this.OKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.Controls.Add(this.ErrorListBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ErrorPictureBox);
            this.Controls.Add(this.MessageLabel);
            this.Name = "ErrorListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ErrorListForm_Load);
            ((ISupportInitialize)this.ErrorPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
