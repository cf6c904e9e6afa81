/*
 * A grid text-box column that uses a NumTextBoxCell as its cell template, set when the column is
 * built. The CellTemplate override only passes through to the base property.
 */
using System.Windows.Forms;

namespace CONFIGTOOL
{
    using System.Windows.Forms;

    public class NumTextBoxColumn : DataGridViewTextBoxColumn
    {
        public NumTextBoxColumn() : base()
        {
            var tmp = new NumTextBoxCell();
            this.CellTemplate = tmp;
        }


        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
            NumTextBoxColumn col = base.Clone() as NumTextBoxColumn;
            // Copies MaxInputLength onto the clone, so a copied column keeps the same input limit
            // as this one.
            col.MaxInputLength = this.MaxInputLength;
            return col;
        }

    }
}
