/*
 * Maps a list box selection to a comma-joined string of item display texts, and back again.
 * Matching uses GetItemText, so the value is what each item displays, not the item object itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// 列表框输入输出工具类：值为选中项目文本，多个以逗号分隔
    /// </summary>
    public class IO4ListBox : IInputOutput<ListBox>
    {
        private static IO4ListBox m_instance = new IO4ListBox();
        /// <summary>
        /// 获取实例
        /// </summary>
        public static IO4ListBox Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(ListBox control)
        {
            List<string> vals = new List<string>();
            foreach (object item in control.SelectedItems)
            {
                vals.Add(control.GetItemText(item));
            }
            // No selection gives ""; three selected items showing A, B and C give "A,B,C".
            return string.Join(",", vals.ToArray());
        }

        /// <summary>
        /// 选中文本出现在逗号列表中的项目，其他项目取消选中
        /// </summary>
        public void SetValue(ListBox control, object value)
        {
            // Null becomes "", which splits into one empty entry and selects only an item whose
            // text is empty. The parts are not trimmed, so "A, B" matches "A" and " B".
            List<string> vals = new List<string>(_c.IfNull(value).Split(','));
            control.ClearSelected();
            for (int i = 0; i < control.Items.Count; i++)
            {
                // Every item whose text is listed gets selected, including duplicates. In
                // single-selection mode, only the last match stays selected.
                if (vals.Contains(control.GetItemText(control.Items[i])))
                {
                    control.SetSelected(i, true);
                }
            }
        }

        public void ClearValue(ListBox control)
        {
            control.ClearSelected();
        }

        public void Lock(ListBox control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion
    }
}
