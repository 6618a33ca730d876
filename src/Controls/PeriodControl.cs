/*
 * Hosts two controls of the same type side by side, with a "~" label between them. From and To
 * expose each side so that value readers can handle it on its own. Docking places the pieces, and
 * OnResize keeps the start side at half of the width the label leaves free.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 区间控件：起止两个输入控件，中间以"~"分隔，各占一半宽度
    /// </summary>
    public class PeriodControl<T> : UserControl where T : Control, new()
    {
        private T m_from = new T();
        private T m_to = new T();
        private Label m_split = new Label();

        public PeriodControl()
        {
            m_from.Dock = DockStyle.Left;
            m_to.Dock = DockStyle.Fill;
            m_split.Dock = DockStyle.Left;
            m_split.Width = 16;
            m_split.Text = "~";
            m_split.TextAlign = ContentAlignment.MiddleCenter;
            // 后加入的控件先停靠，起始控件在最左侧
            this.Controls.Add(m_to);
            this.Controls.Add(m_split);
            this.Controls.Add(m_from);
            // The height follows the start control's default height; the width of 200 is only a
            // starting size that the resize handler splits.
            this.Size = new Size(200, m_from.Height);
        }

        /// <summary>
        /// 起始
        /// </summary>
        public T From
        {
            get { return m_from; }
        }

        /// <summary>
        /// 截止
        /// </summary>
        public T To
        {
            get { return m_to; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Example: a client width of 200 gives (200-16)/2 = 92 for From, and the docked To
            // side fills the other 92. Max stops a negative width when the control is narrower
            // than the label.
            m_from.Width = Math.Max((ClientSize.Width - m_split.Width) / 2, 0);
        }
    }
}
