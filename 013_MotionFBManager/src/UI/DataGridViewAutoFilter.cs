using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataGridViewAutoFilter
{
    /// <summary>A text column whose header filters the grid's rows by one of the column's values.</summary>
    public class DataGridViewAutoFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewAutoFilterTextBoxColumn()
        {
            HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(null, null);
        }
    }

    /// <summary>
    /// A column header that, when clicked, drops down "(All)" and the column's distinct values; the
    /// value chosen filters the grid's BindingSource, together with the choices of the other such
    /// headers of the grid. The "(All)" text follows the culture given.
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private readonly string m_strAll;
        /// <summary>The value the rows are filtered by, null for all.</summary>
        private string m_strSelected;
        /// <summary>The drop-down of the last click.</summary>
        private ContextMenuStrip m_menu;

        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell, string cultureName)
        {
            if (oldHeaderCell != null)
            {
                Value = oldHeaderCell.Value;
                Style = oldHeaderCell.Style;
                ToolTipText = oldHeaderCell.ToolTipText;
            }
            m_strAll = cultureName == "ja-JP" ? "(すべて)" : "(All)";
        }

        /// <summary>The header's clicks come through the grid's header click (Mono sends a header
        /// cell no mouse events of its own).</summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
            {
                DataGridView.ColumnHeaderMouseClick -= ColumnHeaderMouseClick;
                DataGridView.ColumnHeaderMouseClick += ColumnHeaderMouseClick;
            }
        }

        private void ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || DataGridView == null || OwningColumn == null || e.ColumnIndex != ColumnIndex)
            {
                return;
            }
            m_menu = new ContextMenuStrip();
            m_menu.Items.Add(m_strAll, null, delegate { Select(null); });
            foreach (string value in Values())
            {
                string chosen = value;
                m_menu.Items.Add(value, null, delegate { Select(chosen); });
            }
            m_menu.Show(DataGridView, DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false).Location);
        }

        /// <summary>The column's distinct values in the bound list, sorted.</summary>
        private IEnumerable<string> Values()
        {
            BindingSource source = DataGridView.DataSource as BindingSource;
            System.Data.DataTable table = source == null ? null : source.DataSource as System.Data.DataTable;
            if (table == null || !table.Columns.Contains(OwningColumn.DataPropertyName))
            {
                return new string[0];
            }
            return table.Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToString(r[OwningColumn.DataPropertyName])).Distinct().OrderBy(v => v).ToArray();
        }

        /// <summary>Filters the rows by this value (null for all), keeping the other headers' choices.</summary>
        private void Select(string value)
        {
            m_strSelected = value;
            BindingSource source = DataGridView.DataSource as BindingSource;
            if (source == null)
            {
                return;
            }
            source.Filter = string.Join(" AND ", DataGridView.Columns.Cast<DataGridViewColumn>()
                .Select(c => c.HeaderCell as DataGridViewAutoFilterColumnHeaderCell)
                .Where(h => h != null && h.m_strSelected != null)
                .Select(h => string.Format("[{0}] = '{1}'", h.OwningColumn.DataPropertyName, h.m_strSelected.Replace("'", "''"))));
        }
    }
}
