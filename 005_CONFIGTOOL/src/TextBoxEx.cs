/*
 * A TextBox that limits its whole content by Shift_JIS byte count and can also restrict input to a
 * set of permitted characters. WndProc intercepts typed characters and pastes. OnChar blocks a
 * character by marking it handled. OnPaste filters clipboard text through the permitted set, trims
 * it to the remaining byte budget, and inserts it over the selection. ProcessCmdKey keeps certain
 * key combinations out of the base command-key handling.
 */
namespace CONFIGTOOL
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// Characters allowed for input; null or an empty array means every character is allowed.
        /// </summary>
        private char[] _PermitChars;
        public char[] PermitChars
        {
            get { return _PermitChars; }
            set { _PermitChars = value; }
        }

        /// <summary>
        /// Upper bound on the whole text, measured in Shift_JIS bytes rather than in characters.
        /// </summary>
        private int _MaxByteLength;
        public virtual  int MaxByteLength 
        {
            get
            {
                return _MaxByteLength;
            }
            set
            {
                if (_MaxByteLength != value)
                {
                    _MaxByteLength = value;
                }
            }

        }

        public TextBoxEx()
        {
            this.PermitChars = new char[0];
            
            this.MaxByteLength = 65535;
            
        }

        protected override void WndProc(ref Message m)
        {
            const int
                WM_PASTE = 0x0302,
                WM_CHAR = 0x0102;
            switch (m.Msg)
            {
                case WM_CHAR:
                    // Each typed character goes through OnChar first; if OnChar marks it handled,
                    // the message is dropped and the base control never inserts the character.
                    KeyPressEventArgs kpe = new KeyPressEventArgs((char)(int)m.WParam);
                    OnChar(kpe);
                    if (kpe.Handled)
                    {
                        return;
                    }
                    if (this.PermitChars != null && this.PermitChars.Length > 0 && kpe.Handled)
                    {
                        return;
                    }
                    break;
                case WM_PASTE:
                    // The custom paste runs when the character limit could exceed the byte limit,
                    // or when a permitted set exists; otherwise the native paste runs. Example:
                    // MaxLength 10 and MaxByteLength 16 give 20 > 16, so the custom path trims the
                    // pasted text.
                    if (this.MaxLength*2 > this.MaxByteLength)
                    {
                        OnPaste(new EventArgs());
                        return;
                    }
                    else if (this.PermitChars != null && this.PermitChars.Length > 0)
                    {
                        OnPaste(new EventArgs());
                        return;
                    }
                    break;

            }
            // Characters that were not handled, and native pastes, continue through normal
            // processing.
            base.WndProc(ref m);
        }

        protected virtual void OnChar(KeyPressEventArgs e)
        {
            // Control characters such as backspace skip both checks, so editing keys keep working.
            if(char.IsControl(e.KeyChar))
            {
                return;
            }
            // 入力した文字のバイト数が最大値を超える場合、入力できないように
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // 入力前の文字数
            int currentCount = enc.GetByteCount(this.Text);
            // 入力文字数
            int inputByteCount = enc.GetByteCount(e.KeyChar.ToString());
            // 選択中の文字数
            int selectedByteCount = enc.GetByteCount(this.SelectedText);

            // 入力後の文字数
            if (currentCount + inputByteCount - selectedByteCount > this.MaxByteLength)
            {
                // Typing replaces the selected text, so its bytes are subtracted. Example: limit
                // 10, text of 8 bytes, nothing selected. A 2-byte full-width character gives 10
                // and is accepted; a further letter gives 11 and is blocked.
                e.Handled = true;
                return;
            }
            else
            {
                // The permitted-set check runs only after the byte check passes.
                if (!HasPermitChars(e.KeyChar, this.PermitChars))
                {
                    e.Handled = true;
                }
            }
        }

        protected virtual void OnPaste(EventArgs e)
        {
            // Only plain text on the clipboard is used; anything else leaves the box unchanged.
            string text = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
            if (text != null)
            {
                text = GetPermitedString(text, this.PermitChars);
            }
            else
            {
                return;
            }

            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            
            var temp = text.ToString();

            // 貼り付け前の文字数
            int pasteByteCount = enc.GetByteCount(this.Text);
            // クリップボードに保存されている文字列の文字数
            int pasteByteCount2 = enc.GetByteCount(temp);
            
            // テキストボックスで選択中の文字列の文字数
            int nowSelectByteCount = enc.GetByteCount(this.SelectedText);

            // 貼り付け許可文字数  maxLength - (貼り付け前の文字数 - 選択中の文字数)
            int pasteValidByteCount = MaxByteLength - (pasteByteCount - nowSelectByteCount);

            // 許可文字数が0以下の場合、貼り付けない
            if (pasteValidByteCount <= 0)
            {
                // No room remains, even after allowing for the selection that the paste would
                // replace.
                return;
            }
            else if (pasteValidByteCount >= pasteByteCount2)
            {
                // Assigning SelectedText replaces the selection, or inserts at the caret when
                // nothing is selected.
                this.SelectedText = text;
            }
            else
            {
                // Each character takes at least one byte, so at most the remaining byte count in
                // characters can fit; trailing characters are then dropped until the bytes fit.
                // Example: room 5 and text of three 2-byte characters. Start with 3 characters (6
                // bytes), then drop one to get 4 bytes.
                var rtn = text.Substring(0, Math.Min(pasteValidByteCount, text.Length));
                while (enc.GetByteCount(rtn) > pasteValidByteCount)
                {
                    rtn = rtn.Substring(0, rtn.Length - 1);
                }
                this.SelectedText = rtn;
            }
        }

        /// <summary>
        /// Linear scan of the set; a null or empty set permits every character.
        /// </summary>
        private static bool HasPermitChars(char chTarget, char[] chPermits)
        {
            if (chPermits == null || chPermits.Length == 0)
            {
                return true;
            }
            foreach (char chPermit in chPermits)
            {
                if (chTarget == chPermit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the permitted characters of the string in their original order.
        /// </summary>
        private static string GetPermitedString(string stTarget, char[] chPermits)
        {
            string stReturn = String.Empty;
            foreach (char chTarget in stTarget)
            {
                if (HasPermitChars(chTarget, chPermits))
                {
                    stReturn += chTarget;
                }
            }
            return stReturn;
        }



        /// <summary>
        /// Returning false skips base.ProcessCmdKey. These combinations are then reported as
        /// unprocessed and go on to the control's normal key handling, instead of any command-key
        /// handling further up the parent chain.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            Keys kc = (keyData & Keys.KeyCode);           //押されたキーコード取得
            Keys modkey = (keyData & Keys.Modifiers);     //修飾キー押下状態取得

            //キー毎処理

            if (modkey == Keys.Control)     //Ctrlキー押下
            {
                switch (kc)
                {
                    case Keys.A:
                        // Ctrl+A is consumed here after all text is selected.
                        this.SelectAll();         //全選択
                        return true;    //キーイベントを処理したことを通知
                    case Keys.B:
                    case Keys.W:
                    case Keys.Y:

                    case Keys.C:                        //コピー
                    case Keys.Insert:                   //コピー
                    case Keys.V:                        //貼り付け
                    case Keys.X:                        //切り取り
                    case Keys.Z:                        //元に戻す
                        return false;   //通知しない
                }
            }
            else if (modkey == Keys.Shift)              //Shiftキー押下
            {
                switch (kc)
                {
                    case Keys.Insert:                   //貼り付け
                    case Keys.Delete:                   //切り取り
                        return false;   //通知しない
                }
            }
            else if (modkey == Keys.Alt)                //Altキー押下
            {
                if (kc == Keys.Back)                    //元に戻す
                {
                    return false;   //通知しない
                }
            }
            else
            {
                // Escape and F1–F24 pressed with no modifier also bypass the base handling.
                switch (kc)
                {
                    case Keys.Escape:
                    case Keys.F1:
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F7:
                    case Keys.F8:
                    case Keys.F9:
                    case Keys.F10:
                    case Keys.F11:
                    case Keys.F12:
                    case Keys.F13:
                    case Keys.F14:
                    case Keys.F15:
                    case Keys.F16:
                    case Keys.F17:
                    case Keys.F18:
                    case Keys.F19:
                    case Keys.F20:
                    case Keys.F21:
                    case Keys.F22:
                    case Keys.F23:
                    case Keys.F24:
                        return false;       //通知しない
                }
            }
            // Modifiers are compared exactly. Ctrl+Shift+V therefore matches no branch's key list
            // and reaches the base handler.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
