/*
 * Static front end for reading, writing, clearing and locking WinForms control values, plus focus
 * and position helpers. The value methods reject a null control and pass everything else to one
 * lazily created IInputOutput, an IOHelper2 that picks a handler by control type.
 * FocusFirstControl walks a control tree to focus the first enabled input in a TableLayoutPanel
 * grid. GetControlPosition adds up offsets to give a control's place on its form.
 */
using System.Windows.Forms;
using System.Drawing;
using XFrame.Util;
using XFrame.Win.IO4UI;
namespace XFrame.Win.Util
{
    /// <summary>
    /// 读写类
    /// </summary>
    public static class IOUtil
    {
        #region ===================内部数据定义===================

        private static IInputOutput _IOHelper = null;

        public static IInputOutput IOHelper
        {
            get
            {
                // Created on first access and shared by every caller afterwards.
                if (_v.IsNull(_IOHelper))
                {
                    _IOHelper = new XFrame.Win.IO4UI.IOHelper2();
                }
                return _IOHelper;
            }
        }

        #endregion ============================================

        #region ===================属性IOUtil===================

        /// <summary>
        /// 获得控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static object GetValue(Control control)
        {
            // A null control gives null here, the same result as an unsupported control type.
            if (_v.IsNotNull(control))
            { 
                return IOHelper.GetValue(control);
            }
            return null;
        }

        /// <summary>
        /// 获得控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static string GetString(Control control)
        {
            return _c.ToString(GetValue(control));
        }


        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="value"></param>
        public static void SetValue(Control control, object value)
        {
            if (_v.IsNotNull(control))
            {
                IOHelper.SetValue(control, value);
            }
        }

        /// <summary>
        /// 清空控件值
        /// </summary>
        /// <param name="control"></param>
        public static void ClearValue(Control control)
        {
            if (_v.IsNotNull(control))
            {
                IOHelper.ClearValue(control);
            } 
        }
        public static void Lock(Control control, bool locked)
        {
            if (_v.IsNotNull(control))
            {
                IOHelper.Lock(control, locked);
            } 
        }

        /// <summary>
        /// 焦点到第一个控件
        /// </summary>
        /// <param name="parent"></param>
        public static bool FocusFirstControl(Control parent)
        {
            // Only cells of a TableLayoutPanel can receive focus. Other containers are just
            // searched through their child controls, so an input placed directly on a plain Panel
            // is never focused.
            bool RET = false;
            if (parent is TableLayoutPanel)
            {
                TableLayoutPanel panel = (TableLayoutPanel)parent;

                // Cells are visited row by row, left to right, by grid position rather than by the
                // order controls were added. For example, in a two-column grid, column 1 of row 0
                // is tried before column 0 of row 1.
                for (int i = 0; i < panel.RowCount; i++)
                {
                    for (int j = 0; j < panel.ColumnCount; j++)
                    {
                        Control ctrl = panel.GetControlFromPosition(j, i);
                        if (_v.IsNotNull(ctrl) && ctrl.Enabled)
                        {
                            // Disabled cells are skipped entirely. ComboBox, DateTimePicker and
                            // other unlisted types are searched for children instead of focused,
                            // so an enabled ComboBox in the first cell is passed over.
                            if ((ctrl is TextBox) || (ctrl is CheckBox) || (ctrl is CheckedListBox) ||
                                (ctrl is RadioButton) || (ctrl is ListBox) || (ctrl is NumericUpDown))
                            {
                                ctrl.Focus();
                                // Set even if Focus could not take focus, and it ends both loops.
                                RET = true;
                            }
                            else
                            {

                                RET = FocusFirstControl(ctrl);
                            }
                            if (RET)
                            {
                                break;
                            }
                        }
                    }
                    if (RET)
                    {
                        break;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in parent.Controls)
                {
                     RET = FocusFirstControl(ctrl);
                    if (RET)
                    {
                        break;
                    }
                }
            }
            return RET;
        }

        public static Point GetControlPosition(System.Windows.Forms.Control control)
        {
            int top = 0;
            int left = 0;
            Form owner = control.FindForm();
            // Adds each Top and Left up the parent chain until the form, giving a point in the
            // form's client coordinates. For example, a button at (10, 5) in a panel at (20, 30)
            // yields (30, 35), and the form itself yields (0, 0).
            while (control != owner)
            {
                top += control.Top;
                left += control.Left;
                control = control.Parent;
            }
            return new Point(left, top);
        }

        #endregion ============================================
    }

    
}
