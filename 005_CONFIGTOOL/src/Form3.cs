using System;
using System.Drawing;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    /// <summary>
    /// The error list shown when the configuration is closed with definition errors. Its
    /// ErrorFlag tells Form1 what to do: 100 closes with the errors, -1 goes back to editing.
    /// </summary>
    public class Form3 : Form
    {
        public const int ERROR_ACCEPTED = 100;
        public const int CLOSE_CANCELLED = -1;

        private readonly ListView m_listView = new ListView();

        public int ErrorFlag { get; private set; }

        public Form3()
        {
            ErrorFlag = CLOSE_CANCELLED;
            Text = "Definition check";
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterParent;
            m_listView.View = View.Details;
            m_listView.FullRowSelect = true;
            m_listView.Columns.Add("ID", 80);
            m_listView.Columns.Add("Model", 140);
            m_listView.Columns.Add("Error", 320);
            m_listView.SetBounds(8, 8, 544, 244);
            m_listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button accept = new Button { Name = "acceptButton", Text = "Close with errors", Width = 140 };
            Button back = new Button { Name = "backButton", Text = "Back to editing", Width = 140 };
            accept.SetBounds(264, 262, 140, 28);
            back.SetBounds(412, 262, 140, 28);
            accept.Anchor = back.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            accept.Click += delegate { ErrorFlag = ERROR_ACCEPTED; Close(); };
            back.Click += delegate { ErrorFlag = CLOSE_CANCELLED; Close(); };
            Controls.AddRange(new Control[] { m_listView, accept, back });
            AcceptButton = back;
        }

        /// <summary>Fills the list as Form1's error list shows it: ID in binary, model, message.</summary>
        public void showForm3(CconfChecker.SerrorData[] errors)
        {
            m_listView.Items.Clear();
            foreach (CconfChecker.SerrorData error in errors)
            {
                ListViewItem item = new ListViewItem(Convert.ToString(error.byID, 2).PadLeft(7, '0'));
                item.SubItems.Add(error.szErrorModel);
                item.SubItems.Add(error.szErrorMessage);
                m_listView.Items.Add(item);
            }
            // As Form1's list: each column as wide as its content, so no message is cut.
            m_listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
    }
}
