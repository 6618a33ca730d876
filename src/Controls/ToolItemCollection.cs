/*
 * Keeps the owner toolbar's child controls in step with the list: inserting or removing a group
 * adds or removes its control, and the toolbar then lays out again.
 */
using System.Collections.ObjectModel;

namespace XFrame.Win.Controls
{
    /// <summary>
    /// 工具栏分组集合：加入的分组显示在工具栏中，按加入顺序从上到下排列
    /// </summary>
    public class ToolItemCollection : Collection<ToolItem>
    {
        private ToolBar m_owner;

        public ToolItemCollection(ToolBar owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, ToolItem item)
        {
            base.InsertItem(index, item);
            m_owner.Controls.Add(item);
            m_owner.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            // The control is removed before the list entry, because this[index] no longer refers
            // to the item after the base removal.
            m_owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            m_owner.PerformLayout();
        }

        protected override void ClearItems()
        {
            // Each group's control is detached from the toolbar before the list is emptied.
            foreach (ToolItem item in this)
            {
                m_owner.Controls.Remove(item);
            }
            base.ClearItems();
        }
    }
}
