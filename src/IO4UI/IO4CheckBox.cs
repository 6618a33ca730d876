/*
 * Reads and writes a check box as a Y/N flag through one shared instance. SetValue accepts 1/Y or
 * 0/N in either case, and it leaves the box untouched for any other value, such as null or "true".
 */
using System;
using System.Windows.Forms;
using XFrame.Win.Util;

namespace XFrame.Win.IO4UI {
    /// <summary>
    /// 复选按钮输入输出工具类，使用一个共享实例
    /// </summary>
    public class IO4CheckBox : IInputOutput<CheckBox> {

        private static IO4CheckBox m_instance = new IO4CheckBox();
        public static IO4CheckBox Instance { get { return m_instance; } }

        public object GetValue(CheckBox control) {
            // Values always come back as "Y" or "N", never as 1 or 0.
            return control.Checked ? "Y" : "N";
        }

        public void SetValue(CheckBox control, object value) {
            string val = XFrame.Util._c.IfNull(value).ToUpper();
            if (val == "1" || val == "Y") {
                control.Checked = true;
            }
            else if (val == "0" || val == "N") {
                control.Checked = false;
            }
        }

        public void ClearValue(CheckBox control) {
            // Clearing means unchecked, reached through the "N" path.
            SetValue(control, "N");
        }

        public void Lock(CheckBox control, bool locked) {
            control.Enabled = !locked;
        }
    }
}
