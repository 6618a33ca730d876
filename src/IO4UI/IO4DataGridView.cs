using System.Drawing;
using System.Windows.Forms;
using XFrame.Util;
namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// A grid has no single value to read or write, so only locking does anything; Instance shares
    /// one object, though the public constructor still allows more.
    /// </summary>
    public class IO4DataGridView:IInputOutput<DataGridView>
    {
        private static IO4DataGridView m_instance = new IO4DataGridView();

        public static IO4DataGridView Instance
        {
            get
            {
                return m_instance;
            }
        }

        public IO4DataGridView()
        {
        }

        #region IInputOutput<DataGridView> 成员

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns></returns>
        public object GetValue(DataGridView control)
        {
            return null;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="value">The value.</param>
        public void SetValue(DataGridView control, object value)
        {

        }

        /// <summary>
        /// Clears the value.
        /// </summary>
        /// <param name="control">The control.</param>
        public void ClearValue(DataGridView control)
        {

        }

        /// <summary>
        /// Locks the specified locked.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        public void Lock(DataGridView control, bool locked)        {
            // Locks the whole grid, and greys columns that are locked or already read-only so an
            // editable column stays white only when the grid is unlocked.
            control.ReadOnly = locked;
            foreach (DataGridViewColumn col in control.Columns)
            {
                if (locked || col.ReadOnly)
                { col.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224); }
                else
                    col.DefaultCellStyle.BackColor = Color.White;
            }
        }

        #endregion
    }
}
