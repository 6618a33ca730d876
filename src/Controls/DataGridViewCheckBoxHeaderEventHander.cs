/*
 * Declares the handler signature for DataGridViewCheckboxHeaderEventArgs notifications.
 */
using System.Windows.Forms;
using XFrame.Data;
using XFrame.Util;

namespace XFrame.Win.Controls
{
    public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, DataGridViewCheckboxHeaderEventArgs e);
}
