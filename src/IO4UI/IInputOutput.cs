using System.Windows.Forms;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// Reads, writes, clears and locks a value for any control; implementations choose how by the
    /// control's type.
    /// </summary>
    public interface IInputOutput
    {
        #region ============================================

        /// <summary>
        /// 获得控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        object GetValue(Control control);

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="value"></param>
        void SetValue(Control control, object value);

        /// <summary>
        /// 清空控件值
        /// </summary>
        /// <param name="control"></param>
        void ClearValue(Control control);

        void Lock(Control control, bool locked);

        #endregion ============================================
    }

    /// <summary>
    /// Typed form for one control type; IOHelper2 holds one instance per supported type and casts
    /// before calling.
    /// </summary>
    public interface IInputOutput<T> where T : Control
    {
        #region ============================================

        /// <summary>
        /// 获得控件的值
        /// </summary>
        /// <returns></returns>
        object GetValue(T control);

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="value"></param>
        void SetValue(T control, object value);

        /// <summary>
        /// 清空控件值
        /// </summary>
        void ClearValue(T control);

        void Lock(T control, bool locked);

        #endregion ============================================
    }
    
}
