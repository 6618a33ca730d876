/*
 * Routes each value operation on a WinForms control to a per-type handler chosen by testing the
 * control's runtime type. GetValue, SetValue, ClearValue and Lock share one chain of tests in the
 * same order, and one handler instance per control kind held for the life of this object. The
 * first matching test wins, so a derived type must be tested before its base. A control matching
 * no test yields null from GetValue and is left untouched by the other three methods.
 */
namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// IO帮助类
    /// </summary>
    internal class IOHelper2 : IInputOutput
    {
        /// <summary>
        /// There is one handler per supported control kind, created with this object and reused for
        /// every call. Any state a handler keeps is therefore shared across all controls of that
        /// kind.
        /// </summary>
        private IO4NumericPeriod m_numericPeriod = new IO4NumericPeriod();
        private IO4DatePeriod m_datePeriod = new IO4DatePeriod();
        private IO4DataGridView m_dataGridView = new IO4DataGridView();
        private IO4ComboBox m_comboBox = new IO4ComboBox();
        private IO4Label m_label = new IO4Label();
        private IO4TextBox m_textBox = new IO4TextBox();

        /// <summary>
        /// The list-box handlers. CheckedListBox derives from ListBox, which is why each method
        /// tests for it first.
        /// </summary>
        private IO4ListBox m_listBox = new IO4ListBox();
        private IO4CheckedListBox m_checkedListBox = new IO4CheckedListBox();

        /// <summary>
        /// Radio buttons and check boxes are separate WinForms types, neither deriving from the
        /// other, so their relative order in the chains does not matter.
        /// </summary>
        private IO4RadioButton m_radioButton = new IO4RadioButton();
        private IO4NumericUpDown m_numericUpDown = new IO4NumericUpDown();
        private IO4DateTimePicker m_dateTimePicker = new IO4DateTimePicker();

        private IO4CheckBox m_checkBox = new IO4CheckBox();
        /// <summary>
        /// Returns whatever the matching handler reports as the control's value; the shape of that
        /// value depends on which handler ran.
        /// </summary>
        public object GetValue(System.Windows.Forms.Control control)
        {
            // The two period controls are tested before every standard type, so they go to their
            // own handlers even if they derive from one of those types.
            if (control is XFrame.Win.Controls.NumericPeriod) //数值区间
            {
                return m_numericPeriod.GetValue((XFrame.Win.Controls.NumericPeriod)control);
            }
            else if (control is XFrame.Win.Controls.DatePeriod) //日期区间
            {
                return m_datePeriod.GetValue((XFrame.Win.Controls.DatePeriod)control);
            }
            else if (control is System.Windows.Forms.DataGridView) //数据网格
            {
                // None of the later standard types derive from DataGridView, so its place in the
                // chain does not change which handler runs.
                return m_dataGridView.GetValue((System.Windows.Forms.DataGridView)control);
            }
            else if (control is System.Windows.Forms.ComboBox) //组合框
            {
                return m_comboBox.GetValue((System.Windows.Forms.ComboBox)control);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                // Label and TextBox share no base below Control, so either order would dispatch
                // the same way.
                return m_label.GetValue((System.Windows.Forms.Label)control);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                return m_textBox.GetValue((System.Windows.Forms.TextBox)control);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                // Must precede the ListBox test; otherwise a CheckedListBox would match ListBox
                // and be read by the plain list handler.
                return m_checkedListBox.GetValue((System.Windows.Forms.CheckedListBox)control);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                return m_listBox.GetValue((System.Windows.Forms.ListBox)control);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                return m_radioButton.GetValue((System.Windows.Forms.RadioButton)control);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                // NumericUpDown and DateTimePicker are likewise unrelated to the types above them.
                // Only the CheckedListBox/ListBox pair and the period controls depend on their
                // position in the chain.
                return m_numericUpDown.GetValue((System.Windows.Forms.NumericUpDown)control);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                return m_dateTimePicker.GetValue((System.Windows.Forms.DateTimePicker)control);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                return m_checkBox.GetValue((System.Windows.Forms.CheckBox)control);
            }
            // Reached for any control kind not listed above, such as a PictureBox or a Panel. It
            // is also reached when the control is null, since no is test matches null.
            return null;
        }

        /// <summary>
        /// Passes value unchanged to the matching handler; an unsupported or null control ignores
        /// the call without error.
        /// </summary>
        public void SetValue(System.Windows.Forms.Control control, object value)
        {
            // Uses the same order as GetValue, so a control is written by the same handler that
            // reads it.
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_numericPeriod.SetValue((XFrame.Win.Controls.NumericPeriod)control, value);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_datePeriod.SetValue((XFrame.Win.Controls.DatePeriod)control, value);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_dataGridView.SetValue((System.Windows.Forms.DataGridView)control, value);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_comboBox.SetValue((System.Windows.Forms.ComboBox)control, value);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_label.SetValue((System.Windows.Forms.Label)control, value);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_textBox.SetValue((System.Windows.Forms.TextBox)control, value);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                // Again ahead of ListBox, so checked lists are written by their own handler.
                m_checkedListBox.SetValue((System.Windows.Forms.CheckedListBox)control, value);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_listBox.SetValue((System.Windows.Forms.ListBox)control, value);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_radioButton.SetValue((System.Windows.Forms.RadioButton)control, value);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_numericUpDown.SetValue((System.Windows.Forms.NumericUpDown)control, value);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_dateTimePicker.SetValue((System.Windows.Forms.DateTimePicker)control, value);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                // A CheckBox value goes to the check box handler. A control that matches neither
                // this nor any earlier type falls out of the method with nothing set.
                m_checkBox.SetValue((System.Windows.Forms.CheckBox)control, value);
            }
        }

        /// <summary>
        /// Dispatches like SetValue: the matching handler decides what an emptied control looks
        /// like, and unsupported or null controls are skipped.
        /// </summary>
        public void ClearValue(System.Windows.Forms.Control control)
        {
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_numericPeriod.ClearValue((XFrame.Win.Controls.NumericPeriod)control);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_datePeriod.ClearValue((XFrame.Win.Controls.DatePeriod)control);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_dataGridView.ClearValue((System.Windows.Forms.DataGridView)control);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_comboBox.ClearValue((System.Windows.Forms.ComboBox)control);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_label.ClearValue((System.Windows.Forms.Label)control);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_textBox.ClearValue((System.Windows.Forms.TextBox)control);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                // Tested before ListBox for the same subclass reason as in GetValue.
                m_checkedListBox.ClearValue((System.Windows.Forms.CheckedListBox)control);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_listBox.ClearValue((System.Windows.Forms.ListBox)control);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_radioButton.ClearValue((System.Windows.Forms.RadioButton)control);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_numericUpDown.ClearValue((System.Windows.Forms.NumericUpDown)control);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_dateTimePicker.ClearValue((System.Windows.Forms.DateTimePicker)control);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                m_checkBox.ClearValue((System.Windows.Forms.CheckBox)control);
            }
        }

        /// <summary>
        /// locked is passed straight to the handler. The same order of tests means locking and
        /// value access always use the same handler for a control.
        /// </summary>
        public void Lock(System.Windows.Forms.Control control, bool locked)
        {
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_numericPeriod.Lock((XFrame.Win.Controls.NumericPeriod)control, locked);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_datePeriod.Lock((XFrame.Win.Controls.DatePeriod)control, locked);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_dataGridView.Lock((System.Windows.Forms.DataGridView)control, locked);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_comboBox.Lock((System.Windows.Forms.ComboBox)control, locked);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_label.Lock((System.Windows.Forms.Label)control, locked);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_textBox.Lock((System.Windows.Forms.TextBox)control, locked);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                // CheckedListBox is tested first here too, so it is locked by its own handler.
                m_checkedListBox.Lock((System.Windows.Forms.CheckedListBox)control, locked);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_listBox.Lock((System.Windows.Forms.ListBox)control, locked);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_radioButton.Lock((System.Windows.Forms.RadioButton)control, locked);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_numericUpDown.Lock((System.Windows.Forms.NumericUpDown)control, locked);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_dateTimePicker.Lock((System.Windows.Forms.DateTimePicker)control, locked);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                m_checkBox.Lock((System.Windows.Forms.CheckBox)control, locked);
            }
        }
    }
}
