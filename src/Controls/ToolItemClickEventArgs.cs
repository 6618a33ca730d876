/*
 * Event data holding one expand flag, set by the constructor and changeable afterwards through
 * Expand by handlers.
 */
using System;
using System.Windows.Forms;

namespace XFrame.Win.Controls
{
    public class ToolItemClickEventArgs : EventArgs
    {
        private bool m_bExpand = false;
        public bool Expand
        {
            get { return m_bExpand; }
            set { m_bExpand = value; }
        }

        public ToolItemClickEventArgs(bool bExpand)
        {
            m_bExpand = bExpand;
        }
    }
}
