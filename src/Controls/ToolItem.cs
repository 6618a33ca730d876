/*
 * A caption-bar group for the accordion toolbar. It paints a gradient caption with its text and a
 * +/- marker, and it places its child content below the caption through DisplayRectangle. A click
 * on the caption expands it. Setting Expand clears the flag on sibling groups in the parent
 * ToolBar and asks that toolbar to lay out again, which resizes the expanded group to fill the
 * free height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 工具栏分组：顶部为标题条，Controls中的内容显示在标题条下方；点击标题展开本分组
    /// </summary>
    public class ToolItem : Control
    {
        private bool m_bExpand = false;

        /// <summary>
        /// 点击标题后触发，参数为新的展开状态
        /// </summary>
        public event EventHandler<ToolItemClickEventArgs> ItemClick;

        public ToolItem(string caption)
        {
            this.Text = caption;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 标题高度
        /// </summary>
        public int CaptionHeight
        {
            // The caption height is the font height plus 12 pixels of padding; a 13-pixel font
            // gives 25.
            get { return Font.Height + 12; }
        }

        /// <summary>
        /// 内容区域在标题条下方
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            // Docked or anchored children lay out inside this rectangle, so they sit below the
            // caption. The height is clamped to zero when the group is only as tall as its
            // caption.
            get { return new Rectangle(0, CaptionHeight, ClientSize.Width, Math.Max(ClientSize.Height - CaptionHeight, 0)); }
        }

        /// <summary>
        /// 是否展开；同一工具栏只展开一个分组
        /// </summary>
        public bool Expand
        {
            get { return m_bExpand; }
            set
            {
                m_bExpand = value;
                ToolBar bar = Parent as ToolBar;
                if (bar != null)
                {
                    if (value)
                    {
                        foreach (ToolItem item in bar.ToolBarGroups)
                        {
                            // Writes the sibling's field rather than its property, so that each
                            // sibling does not start its own layout pass; each one is invalidated
                            // so that its marker redraws.
                            if (item != this && item.m_bExpand)
                            {
                                item.m_bExpand = false;
                                item.Invalidate();
                            }
                        }
                    }
                    // Layout runs on both expand and collapse, so the height that is claimed or
                    // freed gets redistributed.
                    bar.PerformLayout();
                }
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only clicks on the caption strip expand the group. A click on a group that is
            // already expanded keeps it expanded and still raises ItemClick with true.
            if (e.Y < CaptionHeight)
            {
                Expand = true;
                if (ItemClick != null)
                {
                    ItemClick(this, new ToolItemClickEventArgs(Expand));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            // Skips painting at zero width, since the gradient brush needs a non-empty rectangle.
            if (caption.Width <= 0)
            {
                return;
            }
            ToolBar bar = Parent as ToolBar;
            // Outside a ToolBar, the group falls back to the professional toolbar colours.
            Color begin = bar != null ? bar.CaptionColorBegin : ProfessionalColors.ToolStripGradientBegin;
            Color end = bar != null ? bar.CaptionColorEnd : ProfessionalColors.ToolStripGradientEnd;
            using (LinearGradientBrush brush = new LinearGradientBrush(caption, begin, end, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, caption);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, caption.Bottom - 1, Width, caption.Bottom - 1);
            // The text area starts 8 pixels in and stops before the 20-pixel marker column on the
            // right; text that is too long ends with an ellipsis.
            Rectangle text = new Rectangle(8, 0, Width - 28, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // The marker is "-" when expanded and "+" when collapsed, centred in a 16-pixel box
            // that starts 20 pixels from the right edge.
            TextRenderer.DrawText(e.Graphics, m_bExpand ? "-" : "+", Font, new Rectangle(Width - 20, 0, 16, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }
}
