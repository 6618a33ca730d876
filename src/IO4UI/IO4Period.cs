/*
 * Adapts a range control to a two-item list by handing each side to a single-control reader
 * supplied at construction; the date and numeric range readers pass in their own side readers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using XFrame.Win.Controls;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 区间输入输出工具类：值为起止两项的List&lt;object&gt;，未填的一侧为null；两侧由单个控件的工具读写
    /// </summary>
    public abstract class IO4Period<T, TSide> : IInputOutput<T>
        where T : PeriodControl<TSide>
        where TSide : Control, new()
    {
        private IInputOutput<TSide> m_side;

        protected IO4Period(IInputOutput<TSide> side)
        {
            m_side = side;
        }

        #region IInputOutput接口实现

        public object GetValue(T control)
        {
            // The list always has two items, start then end, and each is null when that side is
            // empty; for example, [5, null] for a numeric range with only the start filled.
            return new List<object> { m_side.GetValue(control.From), m_side.GetValue(control.To) };
        }

        /// <summary>
        /// 第一项为起始，第二项为截止，缺少或为null的一侧清空
        /// </summary>
        public void SetValue(T control, object value)
        {
            IList vals = value as IList;
            // A value that is not a list counts as null, so both sides clear; a one-item list sets
            // only the start and clears the end.
            m_side.SetValue(control.From, vals != null && vals.Count > 0 ? vals[0] : null);
            m_side.SetValue(control.To, vals != null && vals.Count > 1 ? vals[1] : null);
        }

        public void ClearValue(T control)
        {
            // Clearing goes through SetValue with null, so each side's own reader decides what
            // empty means.
            SetValue(control, null);
        }

        public void Lock(T control, bool locked)
        {
            // Locks the whole range control, both sides at once.
            control.Enabled = !locked;
        }
        #endregion
    }
}
