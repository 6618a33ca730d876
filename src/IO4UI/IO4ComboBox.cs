/*
 * Maps a combo box to a single value. With ValueMember set, it reads and writes SelectedValue from
 * the bound data; otherwise it works on the displayed text. Empty input always goes to ClearValue,
 * which removes the selection and, for editable styles, also blanks the text.
 */
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 组合框输入输出工具类：设置了ValueMember时读写SelectedValue，否则读写文本
    /// </summary>
    public class IO4ComboBox : IInputOutput<ComboBox>
    {
        private static IO4ComboBox m_instance = new IO4ComboBox();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4ComboBox Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(ComboBox control)
        {
            if (_v.IsNotEmpty(control.ValueMember))
            {
                // A bound combo returns SelectedValue even when nothing is selected, rather than
                // falling back to its text.
                return control.SelectedValue;
            }
            return control.Text;
        }

        public void SetValue(ComboBox control, object value)
        {
            if (_v.IsEmpty(value))
            {
                ClearValue(control);
            }
            else if (_v.IsNotEmpty(control.ValueMember))
            {
                control.SelectedValue = value;
            }
            else
            {
                // 下拉列表只能选中已有的项目
                control.SelectedIndex = control.FindStringExact(_c.IfNull(value));
                // Editable styles also take the raw text, so a value that is not in the list still
                // appears; when FindStringExact returns -1, the selection is cleared first.
                if (control.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    control.Text = _c.IfNull(value);
                }
            }
        }

        public void ClearValue(ComboBox control)
        {
            // -1 removes the selection. A DropDownList has no free text, so only editable styles
            // get their text blanked.
            control.SelectedIndex = -1;
            if (control.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                control.Text = "";
            }
        }

        public void Lock(ComboBox control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
