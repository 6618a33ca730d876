/*
 * Draws a vertical accordion. Groups added through ToolBarGroups become child controls stacked
 * from top to bottom. The layout pass gives each group its caption height, plus all the height
 * left over if the group is expanded. ToolItem reads the caption colours from here when it paints,
 * and ToolItem.Expand calls PerformLayout here so the stack is recomputed after a group opens or
 * closes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 折叠式工具栏：分组的标题从上到下排列，只有一个分组展开并占满剩余高度
    /// </summary>
    public class ToolBar : Control
    {
        private ToolItemCollection m_groups;
        private ColorScheme m_colorScheme = ColorScheme.Professional;
        private Color m_gradientBackground = Color.Empty;

        public ToolBar()
        {
            m_groups = new ToolItemCollection(this);
            // ResizeRedraw repaints the whole gradient when the size changes, and double buffering
            // avoids flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 分组
        /// </summary>
        public ToolItemCollection ToolBarGroups
        {
            get { return m_groups; }
        }

        /// <summary>
        /// 颜色风格：Professional取系统工具栏的颜色，Custom由背景色生成标题颜色
        /// </summary>
        public ColorScheme ColorScheme
        {
            get { return m_colorScheme; }
            // Invalidate(true) also repaints the child groups, because their caption colours
            // depend on the scheme.
            set { m_colorScheme = value; Invalidate(true); }
        }

        /// <summary>
        /// 背景渐变尾色，Color.Empty为纯色背景
        /// </summary>
        public Color GradientBackground
        {
            get { return m_gradientBackground; }
            set { m_gradientBackground = value; Invalidate(); }
        }

        /// <summary>
        /// 标题渐变始
        /// </summary>
        internal Color CaptionColorBegin
        {
            get { return m_colorScheme == ColorScheme.Professional ? ProfessionalColors.ToolStripGradientBegin : ControlPaint.LightLight(BackColor); }
        }

        /// <summary>
        /// 标题渐变尾
        /// </summary>
        internal Color CaptionColorEnd
        {
            // The Custom end colour darkens each channel to seven eighths; for example, R 200
            // becomes 175.
            get { return m_colorScheme == ColorScheme.Professional ? ProfessionalColors.ToolStripGradientEnd : Color.FromArgb(BackColor.R * 7 / 8, BackColor.G * 7 / 8, BackColor.B * 7 / 8); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Falls back to the plain background when there is no gradient colour or when the
            // client area is empty, because a gradient brush cannot be built from a zero-sized
            // rectangle.
            if (m_gradientBackground.IsEmpty || Width <= 0 || Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, m_gradientBackground, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        /// <summary>
        /// 收起的分组只显示标题，展开的分组占满余下的高度
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // The free height is the client height minus every caption; for example, a height of
            // 300 with three 25-pixel captions leaves 225 for the expanded group.
            int free = ClientSize.Height;
            foreach (ToolItem item in m_groups)
            {
                free -= item.CaptionHeight;
            }
            int top = 0;
            foreach (ToolItem item in m_groups)
            {
                // When the captions alone overflow, free is negative and is clamped to zero, so
                // the expanded group shows only its caption. Collapsed groups always get just
                // their caption height.
                int height = item.CaptionHeight + (item.Expand ? System.Math.Max(free, 0) : 0);
                item.SetBounds(0, top, ClientSize.Width, height);
                top += height;
            }
        }
    }
}
