using System;
using System.Windows.Forms;
namespace XFrame.Win.Controls
{
    /// <summary>
    /// Data for the header checkbox click: the column clicked and the checkbox's new state after
    /// the toggle.
    /// </summary>
    public class DataGridViewCheckboxHeaderEventArgs : EventArgs
    {
        private int _columnIndex = 0;
        /// <summary>
        /// Gets or sets the index of the column.
        /// </summary>
        /// <value>The index of the column.</value>
        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        private bool _checkedState = false;
        /// <summary>
        /// Gets or sets a value indicating whether [state checked].
        /// </summary>
        /// <value><c>true</c> if [state checked]; otherwise, <c>false</c>.</value>
        public bool CheckedState
        {
            get { return _checkedState; }
            set { _checkedState = value; }
        }
    }
}
