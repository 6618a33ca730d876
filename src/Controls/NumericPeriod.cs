/*
 * A numeric range control; both boxes are widened to the full decimal range, so any decimal value
 * can be shown without being clamped.
 */
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 数值区间：起止两个数值框，文本为空的一侧表示未填
    /// </summary>
    public class NumericPeriod : PeriodControl<NumericUpDown>
    {
        public NumericPeriod()
        {
            From.Maximum = To.Maximum = decimal.MaxValue;
            From.Minimum = To.Minimum = decimal.MinValue;
        }
    }
}
