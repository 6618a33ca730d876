/*
 * Singleton that maps a Label's Text to and from values: reads return trimmed text, writes store
 * _c.IfNull(value), clearing empties the text, and locking disables the label.
 */
using System;
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 标签控件输入输出工具类
    /// </summary>
    public class IO4Label : IInputOutput<Label>
    {
        private static IO4Label m_instance = new IO4Label();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4Label Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(System.Windows.Forms.Label control)
        {
            // Because of the trim, a value written with surrounding spaces reads back without
            // them: " a " returns "a".
            return control.Text.Trim();
        }

        public void SetValue(System.Windows.Forms.Label control, object value)
        {
            control.Text = _c.IfNull(value);
        }

        public void ClearValue(System.Windows.Forms.Label control)
        {
            control.Text = "";
        }

        public void Lock(System.Windows.Forms.Label control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
