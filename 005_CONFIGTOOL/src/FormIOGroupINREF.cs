/*
 * Two-option dialog. The caller reads m_bOK to learn whether OK was pressed, and m_bExecute to
 * learn whether radioButton2 was checked at that moment.
 */
using System;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    public partial class FormIOGroupINREF : System.Windows.Forms.Form
    {
        //使用変数
        public bool m_bOK;
        public bool m_bExecute;

        public FormIOGroupINREF()
        {
            InitializeComponent();
            // Inverts whatever value InitializeComponent left, rather than assigning a fixed
            // value.
            this.MaximizeBox = false == this.MaximizeBox;
            this.MinimizeBox = false == this.MinimizeBox;
        }

        /// <summary>
        /// Passing true preselects radioButton2; false leaves the designer's selection.
        /// </summary>
        public FormIOGroupINREF(bool b)
        {
            InitializeComponent();
            if (true == b)
            {
                this.radioButton2.Checked = true;
            }
            this.MaximizeBox = false == this.MaximizeBox;
            this.MinimizeBox = false == this.MinimizeBox;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this.m_bOK = true;
            // m_bExecute is only ever set to true and never reset, so it stays false unless OK is
            // pressed with radioButton2 checked.
            if (true == radioButton2.Checked)
            {
                this.m_bExecute = true;
            }
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
