using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Grid column whose cells show the progress of an operation as a bar.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        public DataGridViewProgressColumn()
            : base(new DataGridViewProgressCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Only progress cells may stand in this column.
                if (value != null && !(value is DataGridViewProgressCell))
                {
                    throw new InvalidCastException("Cell template must be a DataGridViewProgressCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Grid cell drawing a progress bar. Value is the percentage done (0 - 100); the bar carries
    /// Message when one is set, otherwise the percentage. A failed operation is drawn in the error
    /// colour.
    /// </summary>
    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        #region Private Fields
        private string mMessage = string.Empty;
        private bool mFailed;
        #endregion

        public DataGridViewProgressCell()
        {
            ValueType = typeof(int);
        }

        #region Public properties
        /// <summary>
        /// Percentage done, 0 - 100; values outside are cut to the range.
        /// </summary>
        [DefaultValue(0)]
        public int ProgressValue
        {
            get
            {
                int lValue = 0;
                if (Value != null && Value != DBNull.Value)
                {
                    lValue = Convert.ToInt32(Value);
                }
                return Math.Max(0, Math.Min(100, lValue));
            }
            set { Value = Math.Max(0, Math.Min(100, value)); }
        }

        /// <summary>
        /// Text written on the bar instead of the percentage; empty writes the percentage.
        /// </summary>
        public string Message
        {
            get { return mMessage; }
            set
            {
                mMessage = value ?? string.Empty;
                ToolTipText = mMessage;
                Invalidate();
            }
        }

        /// <summary>
        /// Marks the operation as failed: the bar turns to the error colour.
        /// </summary>
        public bool Failed
        {
            get { return mFailed; }
            set
            {
                mFailed = value;
                Invalidate();
            }
        }
        #endregion

        public override object Clone()
        {
            DataGridViewProgressCell lCell = (DataGridViewProgressCell)base.Clone();
            lCell.mMessage = mMessage;
            lCell.mFailed = mFailed;
            return lCell;
        }

        public override object DefaultNewRowValue
        {
            get { return 0; }
        }

        private void Invalidate()
        {
            if (DataGridView != null && RowIndex >= 0 && ColumnIndex >= 0)
            {
                DataGridView.InvalidateCell(this);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Background and border as any cell, then the bar and its text instead of the value.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            int lPercent = 0;
            if (value != null && value != DBNull.Value)
            {
                lPercent = Math.Max(0, Math.Min(100, Convert.ToInt32(value)));
            }

            Rectangle lBar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
            if (lBar.Width <= 0 || lBar.Height <= 0)
                return;

            using (Brush lBackBrush = new SolidBrush(Color.White))
            {
                graphics.FillRectangle(lBackBrush, lBar);
            }
            Rectangle lDone = new Rectangle(lBar.X, lBar.Y, lBar.Width * lPercent / 100, lBar.Height);
            if (lDone.Width > 0)
            {
                using (Brush lDoneBrush = new SolidBrush(mFailed ? Color.IndianRed : Color.MediumSeaGreen))
                {
                    graphics.FillRectangle(lDoneBrush, lDone);
                }
            }
            graphics.DrawRectangle(Pens.SteelBlue, lBar);

            string lText = string.IsNullOrEmpty(mMessage) ? string.Format("{0} %", lPercent) : mMessage;
            TextRenderer.DrawText(graphics, lText, cellStyle.Font, lBar, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
