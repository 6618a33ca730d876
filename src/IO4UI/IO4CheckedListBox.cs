/*
 * Reads and writes a CheckedListBox's checked items as one comma-separated string through a shared
 * singleton, and also declares IOItem, a plain holder of index, class name and control type.
 * GetValue joins the text of the checked items. SetValue checks each item whose text appears in
 * the split list and unchecks the rest, so values round-trip as long as no item text contains a
 * comma.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using XFrame.Util;

namespace XFrame.Win.IO4UI
{
    /// <summary>
    /// Pairs a position with a class name and control type; it only stores the three values.
    /// </summary>
    public class IOItem
    {
        private int m_index = 0;
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        private string m_className = "";
        public string ClassName
        {
            get { return m_className; }
            set { m_className = value; }
        }

        private string m_controlType = "";
        public string ControlType
        {
            get { return m_controlType; }
            set { m_controlType = value; }
        }

        public IOItem(int index, string className, string controlType)
        {
            this.Index = index;
            this.ClassName = className;
            this.ControlType = controlType;
        }
    }

    /// <summary>
    /// CheckedListBox输入输出工具
    /// </summary>
    public class IO4CheckedListBox : IInputOutput<CheckedListBox>
    {
        private static IO4CheckedListBox m_instance = new IO4CheckedListBox();
        /// <summary>
        /// 获取项目
        /// </summary>
        public static IO4CheckedListBox Instance
        {
            get { return m_instance; }
        }

        #region IInputOutput接口实现

        public object GetValue(System.Windows.Forms.CheckedListBox control)
        {
            StringBuilder result = new StringBuilder();
            CheckedListBox.CheckedItemCollection vals = control.CheckedItems;
            for (int i = 0; i < vals.Count; i++)
            {
                // Each value gets a leading comma, and the first one is removed after the loop;
                // checked A and B give ",A,B" and then "A,B", while nothing checked gives empty
                // text.
                result.Append(",").Append(vals[i].ToString());
            }
            if (result.Length > 0)
            {
                result.Remove(0, 1);
            }
            return result.ToString();
        }

        public void SetValue(System.Windows.Forms.CheckedListBox control, object value)
        {
            List<string> vals = new List<string>();
            // Matching compares each item's text from _c.IfNull with the split entries, exact and
            // case-sensitive; the value "A,C" checks A and C and unchecks B.
            vals.AddRange(_c.IfNull(value).Split(','));
            CheckedListBox.ObjectCollection items = control.Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (vals.Contains(_c.IfNull(items[i])))
                {
                    control.SetItemChecked(i, true);
                }
                else
                {
                    control.SetItemChecked(i, false);
                }
            }
        }

        public void ClearValue(System.Windows.Forms.CheckedListBox control)
        {
            // Empty text splits into a single empty entry, so every item with non-empty text ends
            // up unchecked.
            this.SetValue(control, "");
        }

        /// <summary>
        /// A locked control is disabled.
        /// </summary>
        public void Lock(System.Windows.Forms.CheckedListBox control, bool locked)
        {
            control.Enabled = !locked;
        }
        #endregion

    }
}
