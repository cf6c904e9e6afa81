/*
 * Edits a three-part dotted address in one control made of three borderless number fields with two
 * dot labels docked between them. setText spreads a dotted string over the fields, and getText
 * joins them back with a fixed fourth part.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// The three-field address box ("a.b.c") beside the four-field IPAddressBox: three number
    /// fields separated by dots.
    /// </summary>
    public class C3IPAddressBox : UserControl
    {
        protected NumTextBoxEditingControl numTextBoxEditingControl1 = new NumTextBoxEditingControl();
        protected NumTextBoxEditingControl numTextBoxEditingControl2 = new NumTextBoxEditingControl();
        protected NumTextBoxEditingControl numTextBoxEditingControl3 = new NumTextBoxEditingControl();

        public C3IPAddressBox()
        {
            BackColor = SystemColors.Window;
            NumTextBoxEditingControl[] fields = { numTextBoxEditingControl1, numTextBoxEditingControl2, numTextBoxEditingControl3 };
            // WinForms docks the last-added control first, so adding from field 3 down to field 1
            // lays them out from left to right as 1 . 2 . 3.
            for (int i = fields.Length - 1; i >= 0; i--)
            {
                fields[i].BorderStyle = BorderStyle.None;
                fields[i].MaxLength = 3;
                fields[i].TextAlign = HorizontalAlignment.Center;
                fields[i].Dock = DockStyle.Left;
                fields[i].Width = 30;
                Controls.Add(fields[i]);
                if (i > 0)
                    Controls.Add(new Label { Text = ".", Dock = DockStyle.Left, Width = 8 });
            }
        }

        public void setText(string text)
        {
            // A missing part leaves its field empty, and any fourth part, such as the "***" that
            // getText appends, is dropped. For example, "10.2.3.***" fills the fields with 10, 2
            // and 3.
            string[] parts = (text ?? "").Split('.');
            numTextBoxEditingControl1.Text = parts.Length > 0 ? parts[0].Trim() : "";
            numTextBoxEditingControl2.Text = parts.Length > 1 ? parts[1].Trim() : "";
            numTextBoxEditingControl3.Text = parts.Length > 2 ? parts[2].Trim() : "";
        }

        public string getText()
        {
            // The fourth part is the fixed "***" that the definition check expects (isIPaddress3).
            return numTextBoxEditingControl1.Text + "." + numTextBoxEditingControl2.Text + "." + numTextBoxEditingControl3.Text + ".***";
        }
    }
}
