/*
 * Converts a RadioButton between its Checked state and Y/N text values, exposed through one shared
 * instance.
 */
using System;
using System.Windows.Forms;
using XFrame.Win.Util;

namespace XFrame.Win.IO4UI {
    public class IO4RadioButton : IInputOutput<RadioButton> {

        private static IO4RadioButton m_instance = new IO4RadioButton();
        public static IO4RadioButton Instance { get { return m_instance; } }

        public object GetValue(RadioButton control) {
            return control.Checked ? "Y" : "N";
        }

        /// <summary>
        /// The check ignores case: "1" or "Y" checks, "0" or "N" unchecks, and anything else, such
        /// as "yes" or empty, leaves Checked as it is.
        /// </summary>
        public void SetValue(RadioButton control, object value) {
            string val = XFrame.Util._c.IfNull(value).ToUpper();
            if (val == "1" || val == "Y") {
                control.Checked = true;
            }
            else if (val == "0" || val == "N") {
                control.Checked = false;
            }
        }

        public void ClearValue(RadioButton control) {
            SetValue(control, "N");
        }

        /// <summary>
        /// Locking disables the button, so the user cannot change it.
        /// </summary>
        public void Lock(RadioButton control, bool locked) {
            control.Enabled = !locked;
        }
    }
}
