using System.Collections;
using System.Collections.Generic;
using XFrame.Win.Controls;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 数值区间输入输出工具类：值为起止两项的List&lt;object&gt;，未填的一侧为null
    /// </summary>
    public class IO4NumericPeriod : IInputOutput<NumericPeriod>
    {
        private static IO4NumericPeriod m_instance = new IO4NumericPeriod();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4NumericPeriod Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(NumericPeriod control)
        {
            return new List<object> { IO4NumericUpDown.Instance.GetValue(control.From), IO4NumericUpDown.Instance.GetValue(control.To) };
        }

        /// <summary>
        /// 第一项为起始值，第二项为截止值，缺少或为null的一侧清空
        /// </summary>
        public void SetValue(NumericPeriod control, object value)
        {
            IList vals = value as IList;
            IO4NumericUpDown.Instance.SetValue(control.From, vals != null && vals.Count > 0 ? vals[0] : null);
            IO4NumericUpDown.Instance.SetValue(control.To, vals != null && vals.Count > 1 ? vals[1] : null);
        }

        public void ClearValue(NumericPeriod control)
        {
            SetValue(control, null);
        }

        public void Lock(NumericPeriod control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
