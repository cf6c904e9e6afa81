/*
 * Defines a DataGridView button column whose cell template is DataGridViewDisableButtonCell, plus
 * an empty class with only a constructor.
 */
using System.Windows.Forms;

namespace CONFIGTOOL
{
    class CDataGridViewDisableButtonColumn
    {
        public CDataGridViewDisableButtonColumn()
        {

        }
    }
    //ボタンが無効なDataGridViewButtonColumn
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }
}
