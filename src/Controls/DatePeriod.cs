/*
 * A date range control whose two pickers show check boxes, start unchecked and use the short date
 * format, so both sides begin with no value.
 */
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 日期区间：起止两个日期框，复选框未勾选的一侧表示未填
    /// </summary>
    public class DatePeriod : PeriodControl<DateTimePicker>
    {
        public DatePeriod()
        {
            From.ShowCheckBox = To.ShowCheckBox = true;
            From.Checked = To.Checked = false;
            From.Format = To.Format = DateTimePickerFormat.Short;
        }
    }
}
