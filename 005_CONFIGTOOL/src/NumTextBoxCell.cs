using System;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// A text cell that takes digits only, edited by NumTextBoxEditingControl.
    /// </summary>
    public class NumTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(NumTextBoxEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            NumTextBoxEditingControl box = DataGridView.EditingControl as NumTextBoxEditingControl;
            if (box != null)
            {
                box.MaxLength = MaxInputLength;
                box.Text = initialFormattedValue as string ?? "";
            }
        }
    }

    /// <summary>
    /// A text box that refuses every key but digits and editing keys; also the editing control of
    /// NumTextBoxCell.
    /// </summary>
    public class NumTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
