/*
 * In-place editors for ListView cells: each nested control is laid over one subitem, starts with
 * that cell's text, and reports the edited value through its FinishInput event. Every editor
 * follows the same path. The constructor records the first subitem's text as Path, the cell text
 * as NewName, and ID and Row, then positions itself over the cell and takes focus. Return or
 * losing focus finishes with the current input, and Escape finishes with the cell text captured at
 * construction. A finished flag lets only the first of these raise the event, and a handler must
 * be subscribed before editing ends because the stored delegate is invoked without a null check.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CONFIGTOOL.Properties;
using System.Drawing;

namespace CONFIGTOOL
{
/// <summary>
/// Holds no state; its constructor is empty and all behaviour sits in the nested editor classes.
/// </summary>
public class ClistViewEditer
{
    public ClistViewEditer()
    {
    }

    /// <summary>
    /// Drop-down-list editor for cells whose value is picked from a fixed set; besides the text it
    /// reports the picked entry's position in the caller's array.
    /// </summary>
    public class ListViewInputCombobox : ComboBox
    {
        /// <summary>
        /// selectIndex is an index into the constructor's Items array, empty entries included, not
        /// into the visible drop-down list.
        /// </summary>
        public class InputEventArgs : EventArgs
        {
            public int selectIndex;
            public int ID;
            public int Row;
            public Keys Key = new Keys();

            public string Path = "";

            public string NewName = "";
        }

        public delegate void InputEventHandler(object sender, InputEventArgs e);

        private InputEventHandler _InputEventHandler;

        public event InputEventHandler FinishInput
        {
            add
            {
                _InputEventHandler += value;
            }
            remove
            {
                _InputEventHandler -= value;
            }
        }

        /// <summary>
        /// One instance per editor: the constructor fills it and Finish completes NewName and
        /// selectIndex before handing this same object to the handlers.
        /// </summary>
        private InputEventArgs args = new InputEventArgs();

        /// <summary>
        /// Set by the first call to Finish, which makes later Return, Escape or focus-loss calls
        /// no-ops, so a focus loss after Return does not raise the event a second time.
        /// </summary>
        private bool finished;

        public ListViewInputCombobox(ListView parent, ListViewItem item, int subitem_index, string[] Items, int id, int row)
        {
            // Path is always the first column's text, whichever column is edited; NewName starts
            // as the cell's own text and is what Escape hands back.
            args.Path = item.SubItems[0].Text;
            args.NewName = item.SubItems[subitem_index].Text;
            args.ID = id;
            args.Row = row;

            // The x offset is the sum of the widths of the columns before the edited one, plus 2
            // per column; with widths 100 and 80 and subitem_index 2, left = 102 + 82 = 184.
            int	left = 0;
            for (int i = 0; i < subitem_index; i++) {
                left += parent.Columns[i].Width + 2;
            }

            int	W, H;
            // The editor is 2 pixels narrower and 4 pixels shorter than the cell and sits 1 pixel
            // above the item's Y position.
            W = item.SubItems[subitem_index].Bounds.Size.Width-2;
            H = item.SubItems[subitem_index].Bounds.Height-4;

            Parent = parent;
            Size = new Size(W, H);
            Left = left;
            Top  = (int)(item.Position.Y)-1;
            // The full array, empty strings included, is kept for the index lookup in Finish,
            // while only non-empty entries enter the drop-down; with {"A", "", "B"} the list shows
            // A and B, and choosing B reports selectIndex 2.
            this.aItemString = new string[Items.Length];
            Items.CopyTo(this.aItemString, 0);
            for (int i = 0; i < Items.Length; i++){
                if (!string.IsNullOrEmpty(Items[i])) {
                    base.Items.Add(Items[i]);
                }
            }

            Text = item.SubItems[subitem_index].Text;

            LostFocus += new System.EventHandler(this.textbox_LostFocus);
            ImeMode = ImeMode.NoControl;
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);

            // DropDownList lets the user only pick listed entries, not type free text.
            DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            Focus();
        }

        /// <summary>
        /// Empty text maps to selectIndex 0 and the first displayed item. Otherwise the last
        /// matching position in aItemString wins, and text found nowhere leaves selectIndex at its
        /// earlier value, which starts at 0.
        /// </summary>
        private void Finish(string new_name)
        {
            if (!finished)
            {
                finished = true;
                if (string.IsNullOrEmpty(new_name)) {
                    args.selectIndex = 0;
                    // Items here is the ComboBox's own list of non-empty entries, not the
                    // constructor's array.
                    new_name = Items[0].ToString();
                } else {
                    for (int i = 0; i < aItemString.Length; i++) {
                        if (aItemString[i] == new_name){
                            args.selectIndex = i;
                        }
                    }
                }
                // Hidden before the event is raised, so the editor is no longer visible while
                // handlers run.
                Hide();
                args.NewName = new_name;
                _InputEventHandler(this, args);
            }
        }

        private string[] aItemString;

        /// <summary>
        /// Every key is stored, so Key in the event holds the last key pressed, or Keys.None if
        /// focus was lost before any key.
        /// </summary>
        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            args.Key = e.KeyCode;
            if (e.KeyCode == Keys.Return) Finish(Text);
            if (e.KeyCode == Keys.Escape) Finish(args.NewName);
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            Finish(Text);
        }
    }

    /// <summary>
    /// Single-line text editor whose length and allowed characters come from the cell's
    /// configuration record.
    /// </summary>
    public class ListViewInputBox : TextBoxEx
    {
        public class InputEventArgs : EventArgs
        {
            public int ID;
            public int Row;
            public Keys Key = new Keys();

            public string Path = "";

            public string NewName = "";
        }

        /// <summary>
        /// nDigit, szForm, nBase and szKind from this record set the input limits in the
        /// constructor.
        /// </summary>
        public CfileReader.SconfData confData;
        public delegate void InputEventHandler(object sender, InputEventArgs e);

        private InputEventHandler _InputEventHandler;

        public event InputEventHandler FinishInput
        {
            add
            {
                _InputEventHandler += value;
            }
            remove
            {
                _InputEventHandler -= value;
            }
        }

        private InputEventArgs args = new InputEventArgs();

        private bool finished;

        public ListViewInputBox(ListView parent, ListViewItem item, int subitem_index, CfileReader.SconfData data, int id, int row)
        {
            args.Path = item.SubItems[0].Text;
            args.NewName = item.SubItems[subitem_index].Text;
            args.ID = id;
            args.Row = row;

            confData = data;

            int	left = 0;
            for (int i = 0; i < subitem_index; i++) {
                left += parent.Columns[i].Width + 2;
            }

            int	W, H;
            W = item.SubItems[subitem_index].Bounds.Size.Width-2;
            H = item.SubItems[subitem_index].Bounds.Height-4;

            Parent = parent;
            Size = new Size(W, H);
            Left = left;
            Top  = (int)item.Position.Y-1;

            Text = item.SubItems[subitem_index].Text;

            LostFocus += new System.EventHandler(this.textbox_LostFocus);
            ImeMode = ImeMode.NoControl;
            Multiline = false;
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);

            // nDigit caps both the character count and the byte count of the input.
            MaxLength = confData.nDigit;
            MaxByteLength = confData.nDigit;

            // Numeric values accept hexadecimal digits in either case when nBase is 16 and decimal
            // digits for any other base; the matching KeyPress handler drops every other key
            // except backspace.
            if (data.szForm == Resources.NumericValue) {
                if (confData.nBase == 16) {
                    PermitChars = new char[]
                    {
                        '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                        'A', 'B', 'C', 'D', 'E', 'F',
                        'a', 'b', 'c', 'd', 'e', 'f'
                    };
                    KeyPress += new KeyPressEventHandler(this.textbox_KeyPressH);
                    }
                else {
                    PermitChars = new char[]
                    {
                        '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'
                    };
                    KeyPress += new KeyPressEventHandler(this.textbox_KeyPressD);
                }
            }
            // Strings are unrestricted unless their kind is a range specification, which adds ','
            // and '-' to the digits of the base, allowing input such as "1-3,7".
            if (data.szForm == Resources.String) {
                PermitChars = null;
                if (confData.szKind == Resources.RangeSpecification) {
                   if (confData.nBase == 16) {
                        PermitChars = new char[]
                        {
                            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                            'A', 'B', 'C', 'D', 'E', 'F',
                            'a', 'b', 'c', 'd', 'e', 'f', ',', '-'
                        };
                        KeyPress += new KeyPressEventHandler(this.textbox_KeyPressStr_RangeSpecificationBase16);
                   } else {
                        PermitChars = new char[]
                        {
                            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '-'
                        };
                        KeyPress += new KeyPressEventHandler(this.textbox_KeyPressStr_RangeSpecification);
                   }
               }
            }
            Focus();
        }

        /// <summary>
        /// Raises FinishInput with the given text as typed; no check against the base or range
        /// happens here.
        /// </summary>
        private void Finish(string new_name)
        {
            if (!finished)
            {
                finished = true;
                Hide();
                args.NewName = new_name;
                _InputEventHandler(this, args);
            }
        }

        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            args.Key = e.KeyCode;
            if (e.KeyCode == Keys.Return) Finish(Text);
            if (e.KeyCode == Keys.Escape) Finish(args.NewName);
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            Finish(Text);
        }

        /// <summary>
        /// Setting Handled drops the character, so only '0' to '9' and backspace (char 8) reach the
        /// text.
        /// </summary>
        private void textbox_KeyPressD(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                 e.KeyChar != 8) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hexadecimal filter: 0-9, A-F, a-f and backspace pass.
        /// </summary>
        private void textbox_KeyPressH(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                (e.KeyChar < 'A' || 'F' < e.KeyChar) &&
                (e.KeyChar < 'a' || 'f' < e.KeyChar) &&
                 e.KeyChar != 8) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Decimal range filter: digits, '-', ',' and backspace pass.
        /// </summary>
        private void textbox_KeyPressStr_RangeSpecification(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                 e.KeyChar != '-' &&
                 e.KeyChar != ',' &&
                 e.KeyChar != 8) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hexadecimal range filter: hex digits of either case, '-', ',' and backspace pass.
        /// </summary>
        private void textbox_KeyPressStr_RangeSpecificationBase16(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                (e.KeyChar < 'A' || 'F' < e.KeyChar) &&
                (e.KeyChar < 'a' || 'f' < e.KeyChar) &&
                 e.KeyChar != '-' &&
                 e.KeyChar != ',' &&
                 e.KeyChar != 8) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Dotted-address filter: digits, '.' and backspace pass.
        /// </summary>
        private void textbox_KeyPressIP(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                 e.KeyChar != '.' &&
                 e.KeyChar != 8) {
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Address editor built on IPAddressBox; it ends the edit on Leave and PreviewKeyDown rather
    /// than LostFocus and KeyDown.
    /// </summary>
    public class ListViewIPAddress : IPAddressBox
    {
        public class InputEventArgs : EventArgs
        {
            public int ID;
            public int Row;
            public Keys Key = new Keys();

            public string Path = "";

            public string NewName = "";
        }

        public CfileReader.SconfData confData;
        public delegate void InputEventHandler(object sender, InputEventArgs e);

        private InputEventHandler _InputEventHandler;

        public event InputEventHandler FinishInput
        {
            add
            {
                _InputEventHandler += value;
            }
            remove
            {
                _InputEventHandler -= value;
            }
        }

        private InputEventArgs args = new InputEventArgs();

        private bool finished;

        public ListViewIPAddress(ListView parent, ListViewItem item, int subitem_index, CfileReader.SconfData data, int id, int row)
        {
            args.Path = item.SubItems[0].Text;
            args.NewName = item.SubItems[subitem_index].Text;
            args.ID = id;
            args.Row = row;

            confData = data;

            int	left = 0;
            for (int i = 0; i < subitem_index; i++) {
                left += parent.Columns[i].Width + 2;
            }

            int	W, H;
            W = item.SubItems[subitem_index].Bounds.Size.Width-2;
            H = item.SubItems[subitem_index].Bounds.Height-4;

            Parent = parent;
            Size = new Size(W, H);
            Left = left;
            Top  = (int)item.Position.Y-1;

            Text = item.SubItems[subitem_index].Text;

            Leave += new System.EventHandler(this.textbox_LostFocus);
            ImeMode = ImeMode.NoControl;
            Multiline = false;
            // PreviewKeyDown sees Return and Escape before KeyDown processing.
            PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textbox_KeyDown);

            MaxLength = confData.nDigit;

            Focus();
        }

        private void Finish(string new_name)
        {
            if (!finished)
            {
                finished = true;
                Hide();
                if (new_name == "0.0.0.0") {
                    new_name = "";
                }
                args.NewName = new_name;
                _InputEventHandler(this, args);
            }
        }

        private void textbox_KeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            args.Key = e.KeyCode;
            if (e.KeyCode == Keys.Return) Finish(Text);
            if (e.KeyCode == Keys.Escape) Finish(args.NewName);
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            Finish(Text);
        }
    }

    /// <summary>
    /// Variant built on C3IPAddressBox, whose value is written with setText and read with getText
    /// instead of Text.
    /// </summary>
    public class ListView3IPAddress : C3IPAddressBox
    {
        public class InputEventArgs : EventArgs
        {
            public int ID;
            public int Row;
            public Keys Key = new Keys();

            public string Path = "";

            public string NewName = "";
        }

        public CfileReader.SconfData confData;
        public delegate void InputEventHandler(object sender, InputEventArgs e);

        private InputEventHandler _InputEventHandler;

        public event InputEventHandler FinishInput
        {
            add
            {
                _InputEventHandler += value;
            }
            remove
            {
                _InputEventHandler -= value;
            }
        }

        private InputEventArgs args = new InputEventArgs();

        private bool finished;

        public ListView3IPAddress(ListView parent, ListViewItem item, int subitem_index, CfileReader.SconfData data, int id, int row)
        {
            args.Path = item.SubItems[0].Text;
            args.NewName = item.SubItems[subitem_index].Text;
            args.ID = id;
            args.Row = row;

            confData = data;

            int	left = 0;
            for (int i = 0; i < subitem_index; i++) {
                left += parent.Columns[i].Width + 2;
            }

            int	W, H;
            W = item.SubItems[subitem_index].Bounds.Size.Width-2;
            // Unlike the other editors, this one keeps the full cell height.
            H = item.SubItems[subitem_index].Bounds.Size.Height;

            Parent = parent;
            Size = new Size(W, H);
            Left = left;
            Top  = (int)item.Position.Y-1;

            setText(item.SubItems[subitem_index].Text);

            Leave += new System.EventHandler(this.textbox_LostFocus);
            ImeMode = ImeMode.NoControl;
            PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textbox_KeyDown);

            // Each of the three inner edit controls gets the same handler, so Return or Escape
            // pressed inside any part ends the edit.
            numTextBoxEditingControl1.PreviewKeyDown += this.textbox_KeyDown;
            numTextBoxEditingControl2.PreviewKeyDown += this.textbox_KeyDown;
            numTextBoxEditingControl3.PreviewKeyDown += this.textbox_KeyDown;

            Focus();
        }

        private void Finish(string new_name)
        {
            if (!finished)
            {
                finished = true;
                Hide();
                args.NewName = new_name;
                _InputEventHandler(this, args);
            }
        }

        private void textbox_KeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            args.Key = e.KeyCode;
            if (e.KeyCode == Keys.Return) Finish(getText());
            if (e.KeyCode == Keys.Escape) Finish(args.NewName);
        }

        private void textbox_LostFocus(object sender, EventArgs e)
        {
            Finish(getText());
        }
    }

    /// <summary>
    /// Numeric editor bounded by drMax and drMin, with its own length check on typed text.
    /// </summary>
    public class ListViewNumericUpDown : NumericUpDown
    {
        public class InputEventArgs : EventArgs
        {
            public int ID;
            public int Row;
            public Keys Key = new Keys();

            public string Path = "";

            public string NewName = "";
        }

        public CfileReader.SconfData confData;
        public delegate void InputEventHandler(object sender, InputEventArgs e);

        private InputEventHandler _InputEventHandler;

        public event InputEventHandler FinishInput
        {
            add
            {
                _InputEventHandler += value;
            }
            remove
            {
                _InputEventHandler -= value;
            }
        }

        private InputEventArgs args = new InputEventArgs();

        private bool finished;

        public ListViewNumericUpDown(ListView parent, ListViewItem item, int subitem_index, CfileReader.SconfData data, int id, int row)
        {
            args.Path = item.SubItems[0].Text;
            args.NewName = item.SubItems[subitem_index].Text;
            args.ID = id;
            args.Row = row;

            confData = data;

            int	left = 0;
            for (int i = 0; i < subitem_index; i++) {
                left += parent.Columns[i].Width + 2;
            }

            int	W, H;
            W = item.SubItems[subitem_index].Bounds.Size.Width-2;
            H = item.SubItems[subitem_index].Bounds.Height-4;

            Parent = parent;
            Size = new Size(W, H);
            Left = left;
            Top  = (int)item.Position.Y-1;

            // The limits come from drMax and drMin. They are set before the cell text, as setting
            // them rewrites the text part on this runtime.
            Maximum = (decimal)data.drMax;
            Minimum = (decimal)data.drMin;
            // Controls[1] is the text part; the cell text is written there directly.
            Controls[1].Text = item.SubItems[subitem_index].Text;

            Leave += new System.EventHandler(this.numericUpDown_LostFocus);
            ImeMode = ImeMode.NoControl;
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_KeyDown);
            Focus();
            // Hooked last, after the cell text is written and focus taken, so the initial text
            // does not pass through the length check.
            Controls[1].TextChanged += new System.EventHandler(this.numericUpDown_TextChanged);
        }

        private void Finish(string new_name)
        {
            if (!finished)
            {
                finished = true;
                Hide();
                args.NewName = new_name;
                _InputEventHandler(this, args);
            }
        }

        private void numericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            args.Key = e.KeyCode;
            if (e.KeyCode == Keys.Return) Finish(CheckedText());
            if (e.KeyCode == Keys.Escape) Finish(args.NewName);
        }

        private void numericUpDown_LostFocus(object sender, EventArgs e)
        {
            Finish(CheckedText());
        }

        // Text outside Minimum/Maximum falls back to the last accepted Value.
        private string CheckedText()
        {
            decimal v;
            // With Minimum 0 and Maximum 100, text "150" returns the current Value, while text
            // that does not parse, such as "" or "abc", is returned as typed.
            if (decimal.TryParse(Controls[1].Text, out v) && (v < Minimum || v > Maximum)) {
                return Value.ToString();
            }
            return Controls[1].Text;
        }

        //  値制限有りの場合、桁数制限が効かないので独自に桁数制限処理をする
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            // The empty catch swallows failures from empty or non-numeric text, values beyond
            // Int32, and values the Value setter rejects as outside Minimum..Maximum; Value then
            // stays unchanged.
            if (this.Focused) {
                try {
                    string  szText = Controls[1].Text;

                    // The limit is the character count of Maximum: Maximum 255 allows 3
                    // characters, so a fourth digit reverts the text to Value.
                    if (szText.ToString().Length > Maximum.ToString().Length) {
                        //  (例)[5] -> [55] に変更された場合
                        Controls[1].Text = Value.ToString();
                    }
                    //  入力された文字（数字のみ）で、Value を更新する
                    Value = (decimal)Int32.Parse(Controls[1].Text);
                }
                catch {
                }
            }
        }
    }
}
}
