/*
 * Maps a numeric box to a nullable decimal, treating empty text as no value. Clearing blanks the
 * inner edit box rather than Value, since a numeric box always holds a number. Setting a value
 * clamps it to the range and rewrites the text, so a box that was cleared before shows the number
 * again.
 */
using System;
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 数值框输入输出工具类：文本为空时值为null，超出范围的值取最近的边界
    /// </summary>
    public class IO4NumericUpDown : IInputOutput<NumericUpDown>
    {
        private static IO4NumericUpDown m_instance = new IO4NumericUpDown();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4NumericUpDown Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(NumericUpDown control)
        {
            // 先判断文本，文本为空时读取Value会把文本还原
            if (_v.IsEmpty(control.Text))
            {
                return null;
            }
            return control.Value;
        }

        public void SetValue(NumericUpDown control, object value)
        {
            if (_v.IsEmpty(value))
            {
                ClearValue(control);
                return;
            }
            // Out-of-range input is clamped; for example, 150 with a Maximum of 100 becomes 100.
            // Text that is not numeric makes Convert.ToDecimal throw.
            decimal val = Math.Min(Math.Max(Convert.ToDecimal(value), control.Minimum), control.Maximum);
            control.Value = val;
            // 值未变化时Value不刷新文本，清空后再设同一个值需要写回文本
            control.Text = val.ToString("F" + control.DecimalPlaces);
        }

        public void ClearValue(NumericUpDown control)
        {
            // 直接清空内部文本框：数值框自身的Text在编辑后会把值写回文本
            foreach (Control c in control.Controls)
            {
                // Only the inner text box is cleared, so Value keeps its previous number while the
                // empty Text makes GetValue report null.
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
        }

        public void Lock(NumericUpDown control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
