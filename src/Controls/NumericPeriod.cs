using System;
using System.Drawing;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 数值区间：起止两个数值框，文本为空的一侧表示未填
    /// </summary>
    public class NumericPeriod : UserControl
    {
        private NumericUpDown m_from = new NumericUpDown();
        private NumericUpDown m_to = new NumericUpDown();
        private Label m_split = new Label();

        public NumericPeriod()
        {
            m_from.Maximum = m_to.Maximum = decimal.MaxValue;
            m_from.Minimum = m_to.Minimum = decimal.MinValue;
            m_from.Dock = DockStyle.Left;
            m_to.Dock = DockStyle.Fill;
            m_split.Dock = DockStyle.Left;
            m_split.Width = 16;
            m_split.Text = "~";
            m_split.TextAlign = ContentAlignment.MiddleCenter;
            // 后加入的控件先停靠，起始框在最左侧
            this.Controls.Add(m_to);
            this.Controls.Add(m_split);
            this.Controls.Add(m_from);
            this.Size = new Size(200, m_from.Height);
        }

        /// <summary>
        /// 起始值
        /// </summary>
        public NumericUpDown From
        {
            get { return m_from; }
        }

        /// <summary>
        /// 截止值
        /// </summary>
        public NumericUpDown To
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
