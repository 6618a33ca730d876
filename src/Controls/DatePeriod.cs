using System;
using System.Drawing;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 日期区间：起止两个日期框，复选框未勾选的一侧表示未填
    /// </summary>
    public class DatePeriod : UserControl
    {
        private DateTimePicker m_from = new DateTimePicker();
        private DateTimePicker m_to = new DateTimePicker();
        private Label m_split = new Label();

        public DatePeriod()
        {
            m_from.ShowCheckBox = m_to.ShowCheckBox = true;
            m_from.Checked = m_to.Checked = false;
            m_from.Format = m_to.Format = DateTimePickerFormat.Short;
            m_from.Dock = DockStyle.Left;
            m_to.Dock = DockStyle.Fill;
            m_split.Dock = DockStyle.Left;
            m_split.Width = 16;
            m_split.Text = "~";
            m_split.TextAlign = ContentAlignment.MiddleCenter;
            // 后加入的控件先停靠，起始日期框在最左侧
            this.Controls.Add(m_to);
            this.Controls.Add(m_split);
            this.Controls.Add(m_from);
            this.Size = new Size(200, m_from.Height);
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTimePicker From
        {
            get { return m_from; }
        }

        /// <summary>
        /// 截止日期
        /// </summary>
        public DateTimePicker To
        {
            get { return m_to; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_from.Width = Math.Max((ClientSize.Width - m_split.Width) / 2, 0);
        }
    }
}
