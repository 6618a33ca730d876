using System.Collections;
using System.Collections.Generic;
using XFrame.Win.Controls;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 日期区间输入输出工具类：值为起止两项的List&lt;object&gt;，未填的一侧为null
    /// </summary>
    public class IO4DatePeriod : IInputOutput<DatePeriod>
    {
        private static IO4DatePeriod m_instance = new IO4DatePeriod();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4DatePeriod Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(DatePeriod control)
        {
            return new List<object> { IO4DateTimePicker.Instance.GetValue(control.From), IO4DateTimePicker.Instance.GetValue(control.To) };
        }

        /// <summary>
        /// 第一项为起始日期，第二项为截止日期，缺少或为null的一侧清空
        /// </summary>
        public void SetValue(DatePeriod control, object value)
        {
            IList vals = value as IList;
            IO4DateTimePicker.Instance.SetValue(control.From, vals != null && vals.Count > 0 ? vals[0] : null);
            IO4DateTimePicker.Instance.SetValue(control.To, vals != null && vals.Count > 1 ? vals[1] : null);
        }

        public void ClearValue(DatePeriod control)
        {
            SetValue(control, null);
        }

        public void Lock(DatePeriod control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
