using System.Drawing;

namespace XFrame.Win.Controls
{
    public enum PanelStyle
    {
        Default = 0,

        Aqua = 1,

        None = 2
    }

    public enum ColorScheme
    {
        Professional = 0,

        Custom = 1
    }

    /// <summary>
    /// Common appearance settings for panels. CaptionHeight is read-only, so each implementation
    /// computes it itself.
    /// </summary>
    public interface IPanel
    {
        /// <summary>
        /// 面板样式
        /// </summary>
        PanelStyle PanelStyle { get; set; }

        /// <summary>
        /// 颜色风格
        /// </summary>
        ColorScheme ColorScheme { get; set; }

        /// <summary>
        /// 背景图片
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// 标题高度
        /// </summary>
        int CaptionHeight { get; }

        /// <summary>
        /// 标题字体
        /// </summary>
        Font CaptionFont { get; set; }

        /// <summary>
        /// 标题渐变始
        /// </summary>
        Color ColorCaptionGradientBegin { get; set; }

        /// <summary>
        /// 标题渐变中
        /// </summary>
        Color ColorCaptionGradientMiddle { get; set; }

        /// <summary>
        /// 标题渐变尾
        /// </summary>
        Color ColorCaptionGradientEnd { get; set; }

        /// <summary>
        /// 是否有边框线
        /// </summary>
        bool ShowBorder { get; set; }


    }
}
