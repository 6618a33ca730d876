/*
 * Maps a date picker to a nullable date: a check box that is shown but unchecked means no value,
 * and setting a value checks the box so that it reads back. Empty input clears the picker, which
 * unchecks it when the box is shown and otherwise sets it to today.
 */
using System;
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 日期框输入输出工具类：显示复选框且未勾选时值为null
    /// </summary>
    public class IO4DateTimePicker : IInputOutput<DateTimePicker>
    {
        private static IO4DateTimePicker m_instance = new IO4DateTimePicker();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4DateTimePicker Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(DateTimePicker control)
        {
            if (control.ShowCheckBox && !control.Checked)
            {
                return null;
            }
            return control.Value;
        }

        public void SetValue(DateTimePicker control, object value)
        {
            if (_v.IsEmpty(value))
            {
                ClearValue(control);
                return;
            }
            // Convert.ToDateTime accepts DateTime values or text it can parse; any other input
            // throws.
            control.Value = Convert.ToDateTime(value);
            // Checking the box after assigning the value makes the date readable again when the
            // picker has a check box.
            control.Checked = true;
        }

        /// <summary>
        /// 有复选框时取消勾选，否则取今天
        /// </summary>
        public void ClearValue(DateTimePicker control)
        {
            // A picker without a check box can't be empty, so today stands for a cleared value.
            if (control.ShowCheckBox)
            {
                control.Checked = false;
            }
            else
            {
                control.Value = DateTime.Today;
            }
        }

        public void Lock(DateTimePicker control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
