/*
 * Maps a text box to its text; null and DBNull are written as "". Locking makes the box read-only
 * rather than disabled, so its text can still be selected and copied.
 */
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 文本框输入输出工具类
    /// </summary>
    public class IO4TextBox : IInputOutput<TextBox>
    {
        private static IO4TextBox m_instance = new IO4TextBox();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4TextBox Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(TextBox control)
        {
            return control.Text;
        }

        public void SetValue(TextBox control, object value)
        {
            control.Text = _c.IfNull(value);
        }

        public void ClearValue(TextBox control)
        {
            control.Text = "";
        }

        public void Lock(TextBox control, bool locked)
        {
            control.ReadOnly = locked;
        }
        #endregion
    }
}
