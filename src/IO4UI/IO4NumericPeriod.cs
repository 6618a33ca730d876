/*
 * Binds a numeric range control to the range reader, which handles each side with the shared
 * numeric box reader, so an empty side reads as null.
 */
using System.Windows.Forms;
using XFrame.Win.Controls;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 数值区间输入输出工具类
    /// </summary>
    public class IO4NumericPeriod : IO4Period<NumericPeriod, NumericUpDown>
    {
        private static IO4NumericPeriod m_instance = new IO4NumericPeriod();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4NumericPeriod Instance
        {
            get { return m_instance; }
        }

        public IO4NumericPeriod()
            : base(IO4NumericUpDown.Instance)
        {
        }
    }
}
