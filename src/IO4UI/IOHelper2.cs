namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// IO帮助类
    /// </summary>
    internal class IOHelper2 : IInputOutput
    {
        private IO4NumericPeriod m_io_1 = new IO4NumericPeriod();
        private IO4DatePeriod m_io_2 = new IO4DatePeriod();
        private IO4DataGridView m_io_3 = new IO4DataGridView();
        private IO4ComboBox m_io_4 = new IO4ComboBox();
        private IO4Label m_io_5 = new IO4Label();
        private IO4TextBox m_io_6 = new IO4TextBox();

        private IO4ListBox m_io_7 = new IO4ListBox();
        private IO4CheckedListBox m_io_8 = new IO4CheckedListBox();

        private IO4RadioButton m_io_9 = new IO4RadioButton();
        private IO4NumericUpDown m_io_10 = new IO4NumericUpDown();
        private IO4DateTimePicker m_io_11 = new IO4DateTimePicker();

        private IO4CheckBox m_io_12 = new IO4CheckBox();
        public object GetValue(System.Windows.Forms.Control control)
        {
            if (control is XFrame.Win.Controls.NumericPeriod) //数值区间
            {
                return m_io_1.GetValue((XFrame.Win.Controls.NumericPeriod)control);
            }
            else if (control is XFrame.Win.Controls.DatePeriod) //日期区间
            {
                return m_io_2.GetValue((XFrame.Win.Controls.DatePeriod)control);
            }
            else if (control is System.Windows.Forms.DataGridView) //数据网格
            {
                return m_io_3.GetValue((System.Windows.Forms.DataGridView)control);
            }
            else if (control is System.Windows.Forms.ComboBox) //组合框
            {
                return m_io_4.GetValue((System.Windows.Forms.ComboBox)control);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                return m_io_5.GetValue((System.Windows.Forms.Label)control);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                return m_io_6.GetValue((System.Windows.Forms.TextBox)control);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                return m_io_8.GetValue((System.Windows.Forms.CheckedListBox)control);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                return m_io_7.GetValue((System.Windows.Forms.ListBox)control);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                return m_io_9.GetValue((System.Windows.Forms.RadioButton)control);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                return m_io_10.GetValue((System.Windows.Forms.NumericUpDown)control);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                return m_io_11.GetValue((System.Windows.Forms.DateTimePicker)control);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                return m_io_12.GetValue((System.Windows.Forms.CheckBox)control);
            }
            return null;
        }

        public void SetValue(System.Windows.Forms.Control control, object value)
        {
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_io_1.SetValue((XFrame.Win.Controls.NumericPeriod)control, value);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_io_2.SetValue((XFrame.Win.Controls.DatePeriod)control, value);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_io_3.SetValue((System.Windows.Forms.DataGridView)control, value);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_io_4.SetValue((System.Windows.Forms.ComboBox)control, value);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_io_5.SetValue((System.Windows.Forms.Label)control, value);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_io_6.SetValue((System.Windows.Forms.TextBox)control, value);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                m_io_8.SetValue((System.Windows.Forms.CheckedListBox)control, value);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_io_7.SetValue((System.Windows.Forms.ListBox)control, value);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_io_9.SetValue((System.Windows.Forms.RadioButton)control, value);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_io_10.SetValue((System.Windows.Forms.NumericUpDown)control, value);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_io_11.SetValue((System.Windows.Forms.DateTimePicker)control, value);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                m_io_12.SetValue((System.Windows.Forms.CheckBox)control, value);
            }
        }

        public void ClearValue(System.Windows.Forms.Control control)
        {
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_io_1.ClearValue((XFrame.Win.Controls.NumericPeriod)control);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_io_2.ClearValue((XFrame.Win.Controls.DatePeriod)control);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_io_3.ClearValue((System.Windows.Forms.DataGridView)control);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_io_4.ClearValue((System.Windows.Forms.ComboBox)control);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_io_5.ClearValue((System.Windows.Forms.Label)control);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_io_6.ClearValue((System.Windows.Forms.TextBox)control);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                m_io_8.ClearValue((System.Windows.Forms.CheckedListBox)control);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_io_7.ClearValue((System.Windows.Forms.ListBox)control);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_io_9.ClearValue((System.Windows.Forms.RadioButton)control);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_io_10.ClearValue((System.Windows.Forms.NumericUpDown)control);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_io_11.ClearValue((System.Windows.Forms.DateTimePicker)control);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                m_io_12.ClearValue((System.Windows.Forms.CheckBox)control);
            }
        }

        public void Lock(System.Windows.Forms.Control control, bool locked)
        {
            if (control is XFrame.Win.Controls.NumericPeriod)//数值区间
            {
                 m_io_1.Lock((XFrame.Win.Controls.NumericPeriod)control, locked);
            }
            else if (control is XFrame.Win.Controls.DatePeriod)//日期区间
            {
                m_io_2.Lock((XFrame.Win.Controls.DatePeriod)control, locked);
            }
            else if (control is System.Windows.Forms.DataGridView)//数据网格
            {
                m_io_3.Lock((System.Windows.Forms.DataGridView)control, locked);
            }
            else if (control is System.Windows.Forms.ComboBox)//组合框
            {
                m_io_4.Lock((System.Windows.Forms.ComboBox)control, locked);
            }
            else if (control is System.Windows.Forms.Label) //标签
            {
                m_io_5.Lock((System.Windows.Forms.Label)control, locked);
            }
            else if (control is System.Windows.Forms.TextBox) //文本框
            {
                m_io_6.Lock((System.Windows.Forms.TextBox)control, locked);
            }
            else if (control is System.Windows.Forms.CheckedListBox) //多选列表框
            {
                m_io_8.Lock((System.Windows.Forms.CheckedListBox)control, locked);
            }
            else if (control is System.Windows.Forms.ListBox) //列表框
            {
                m_io_7.Lock((System.Windows.Forms.ListBox)control, locked);
            }
            else if (control is System.Windows.Forms.RadioButton) //单选按钮
            {
                m_io_9.Lock((System.Windows.Forms.RadioButton)control, locked);
            }
            else if (control is System.Windows.Forms.NumericUpDown) //数值框
            {
                m_io_10.Lock((System.Windows.Forms.NumericUpDown)control, locked);
            }
            else if (control is System.Windows.Forms.DateTimePicker) //日期框
            {
                m_io_11.Lock((System.Windows.Forms.DateTimePicker)control, locked);
            }
            else if (control is System.Windows.Forms.CheckBox) //复选按钮
            {
                m_io_12.Lock((System.Windows.Forms.CheckBox)control, locked);
            }
        }
    }
}
