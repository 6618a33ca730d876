/*
 * Binds a date range control to the range reader, which handles each side with the shared date
 * picker reader, so an unchecked side reads as null.
 */
using System.Windows.Forms;
using XFrame.Win.Controls;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 日期区间输入输出工具类
    /// </summary>
    public class IO4DatePeriod : IO4Period<DatePeriod, DateTimePicker>
    {
        private static IO4DatePeriod m_instance = new IO4DatePeriod();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4DatePeriod Instance
        {
            get { return m_instance; }
        }

        public IO4DatePeriod()
            : base(IO4DateTimePicker.Instance)
        {
        }
    }
}
