/*
 * Defines a grid column for numeric cells that carries unsigned maximum, minimum, increment and
 * tag settings and accepts only a numeric cell as its template.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    public class CustomDataGridViewNumericColumn : DataGridViewColumn
    {
        /// <summary>
        /// Unsigned fields mean none of these settings can be negative.
        /// </summary>
        private uint _maximum;
        private uint _minimum;
        private uint _increment;
        private string _tag = string.Empty;

        public CustomDataGridViewNumericColumn()
        {
            // The grid clones this template for each new row, so the column's cells are numeric
            // cells by default.
            this.CellTemplate = new CustomDataGridViewNumericCell();
        }

        public uint Maximum
        {
            get { return this._maximum; }
            set { this._maximum = value; }
        }

        public uint Minimum
        {
            get { return this._minimum; }
            set { this._minimum = value; }
        }

        public uint Increment
        {
            get { return this._increment; }
            set { this._increment = value; }
        }

        public string TagToShow
        {
            get { return this._tag; }
            set { this._tag = value; }
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null passes; otherwise the cell's runtime type must be
                // CustomDataGridViewNumericCell or one of its base types.
                if ((value != null) && !value.GetType().IsAssignableFrom(typeof(CustomDataGridViewNumericCell)))
                {
                    throw new System.InvalidCastException("Must be a CustomDataGridViewNumericCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
