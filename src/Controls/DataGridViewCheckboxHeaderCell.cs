using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// A column header that draws a centred checkbox; Checked only changes what is drawn and does
    /// not tick rows.
    /// </summary>
    public class DataGridViewCheckboxHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool _checked = false;
        private Point _cellLocation = new Point();
        private System.Windows.Forms.VisualStyles.CheckBoxState _cbState =
            System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
        private Point checkBoxLocation;
        private Size checkBoxSize;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DataGridViewCheckboxHeaderCell"/> is checked.
        /// </summary>
        /// <value><c>true</c> if checked; otherwise, <c>false</c>.</value>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        /// <summary>
        /// Occurs when [On check box clicked].
        /// </summary>
        public event DataGridViewCheckBoxHeaderEventHander OnCheckBoxClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewCheckboxHeaderCell"/> class.
        /// </summary>
        public DataGridViewCheckboxHeaderCell()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewCheckboxHeaderCell"/> class.
        /// </summary>
        /// <param name="onCheckClicked">The on check clicked.</param>
        public DataGridViewCheckboxHeaderCell(DataGridViewCheckBoxHeaderEventHander onCheckClicked)
        {
            OnCheckBoxClicked += new DataGridViewCheckBoxHeaderEventHander(onCheckClicked);
        }

        /// <summary>
        /// In a derived class, paints the <see cref="T:System.Windows.Forms.DataGridViewColumnHeaderCell"></see> at the specified location for a specified row index.
        /// </summary>
        /// <param name="graphics">The <see cref="T:System.Drawing.Graphics"></see> used to paint the <see cref="T:System.Windows.Forms.DataGridViewColumnHeaderCell"></see>.</param>
        /// <param name="clipBounds">A <see cref="T:System.Drawing.Rectangle"></see> that specifies the area of the header that is being painted and needs to be refreshed. You do not have to paint within these boundaries, but doing so degrades performance.</param>
        /// <param name="cellBounds">A <see cref="T:System.Drawing.Rectangle"></see> that specifies the bounds of the <see cref="T:System.Windows.Forms.DataGridViewColumnHeaderCell"></see> cardinal coordinates.</param>
        /// <param name="rowIndex">The row index of the cell associated with the <see cref="T:System.Windows.Forms.DataGridViewColumnHeaderCell"></see>. Can be -1 if the <see cref="T:System.Windows.Forms.DataGridViewCell"></see> is not associated with a row.</param>
        /// <param name="dataGridViewElementState">A bitwise combination of <see cref="T:System.Windows.Forms.DataGridViewElementStates"></see> values that specifies the state values for the cell.</param>
        /// <param name="value">The header value to insert into the <see cref="P:System.Windows.Forms.DataGridViewColumnHeaderCell.Value"></see> property to display in
        ///     the header cell.</param>
        /// <param name="formattedValue">The <see cref="P:System.Windows.Forms.DataGridViewCell.FormattedValue"></see> to display in
        ///     the header cell.</param>
        /// <param name="errorText">A <see cref="T:System.String"></see> that describes any error associated with the <see cref="P:System.Windows.Forms.DataGridViewCell.Value"></see> of the
        ///     <see cref="T:System.Windows.Forms.DataGridViewColumnHeaderCell"></see>.</param>
        /// <param name="cellStyle">A <see cref="T:System.Windows.Forms.DataGridViewCellStyle"></see> that contains formatting and style information about the <see cref="T:System.Windows.Forms.DataGridView"></see>.</param>
        /// <param name="advancedBorderStyle">A <see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle"></see> that contains border style information, and indicates which borders, if any, should be painted.</param>
        /// <param name="paintParts">A bitwise combination of the <see cref="T:System.Windows.Forms.DataGridViewPaintParts"></see> values that specifies the parts of the cell that need to be painted.</param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Clears the header text before painting so that no caption appears under the
            // checkbox.
            this.OwningColumn.HeaderCell.Value = string.Empty;
            base.Paint(graphics, clipBounds, cellBounds,
                rowIndex, dataGridViewElementState, value,
                formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);

            Point loc = new Point();

            Size sz = CheckBoxRenderer.GetGlyphSize(graphics,
                System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            // Centres the checkbox in the header, one pixel to the left; for example, a 13-pixel
            // glyph in a 100-wide cell at x=0 gives x=43.
            loc.X = cellBounds.Location.X + cellBounds.Width / 2 - sz.Width / 2 - 1;
            loc.Y = cellBounds.Location.Y + cellBounds.Height / 2 - sz.Height / 2;
            // Saves the cell location and the checkbox rectangle for the click hit test, so a
            // click before the first paint only hits at the origin.
            _cellLocation = cellBounds.Location;
            checkBoxLocation = loc;
            checkBoxSize = sz;

            if (Checked)
                _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            else
                _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
        }

        /// <summary>
        /// Raises the mouse click event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.DataGridViewCellMouseEventArgs"></see> that contains the event data.</param>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The click arrives relative to the cell, so the cell location is added to compare it
            // with the drawn checkbox; the edges count as hits.
            Point p = new Point(e.X + this._cellLocation.X, e.Y + this._cellLocation.Y);
            if (p.X >= this.checkBoxLocation.X && p.X <= this.checkBoxLocation.X + this.checkBoxSize.Width &&
                p.Y >= this.checkBoxLocation.Y && p.Y <= this.checkBoxLocation.Y + this.checkBoxSize.Height && !this.DataGridView.ReadOnly)
            {
                // The state toggles and the cell is repainted even when nobody is subscribed.
                this._checked = !this._checked;
                DataGridViewCheckboxHeaderEventArgs args = new DataGridViewCheckboxHeaderEventArgs();
                args.CheckedState = this._checked;
                args.ColumnIndex = e.ColumnIndex;

                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(this, args);
                }
                this.DataGridView.InvalidateCell(this);
            }
            base.OnMouseClick(e);
        }
    }    
}
