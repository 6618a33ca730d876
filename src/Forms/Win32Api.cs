using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XFrame.Win.Forms
{
    /// <summary>
    /// Win32 helpers used to change MDI client frame styles.
    /// </summary>
    class Win32Api
    {
        /// <summary> 窗口常规样式索引 </summary>
        const int GWL_STYLE = (-16);//GetWindowLong 
        /// <summary> 窗口扩展样式索引 </summary>
        const int GWL_EXSTYLE = (-20);
        /// <summary> 定义窗口样式 </summary>
        const int WS_BORDER = 0x00800000;
        /// <summary> 定义窗口扩展样式 </summary>
        const int WS_EX_CLIENTEDGE = 0x00000200;
        /// <summary> 忽略使用cx或cy </summary>
        const UInt32 SWP_NOSIZE = 0x0001;
        /// <summary> 忽略X和Y参数 </summary>
        const UInt32 SWP_NOMOVE = 0x0002;	//ignores x and y
        /// <summary> 保持窗口次序 </summary>
        const UInt32 SWP_NOZORDER = 0x0004;
        /// <summary> 不重绘 </summary>
        const UInt32 SWP_NOREDRAW = 0x0008;
        /// <summary> 不激活窗口 </summary>
        const UInt32 SWP_NOACTIVATE = 0x0010;
        /// <summary> 强制发送WM_NCCALCSIZE消息 </summary>
        const UInt32 SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */
        /// <summary> 显示窗口 </summary>
        const UInt32 SWP_SHOWWINDOW = 0x0040;
        /// <summary> 隐藏窗口 </summary>
        const UInt32 SWP_HIDEWINDOW = 0x0080;
        /// <summary> 丢弃客户区内容 </summary>
        const UInt32 SWP_NOCOPYBITS = 0x0100;
        /// <summary> 不改变拥有者窗口次序 </summary>
        const UInt32 SWP_NOOWNERZORDER = 0x0200;
        /// <summary> 不发送WM_WINDOWPOSCHANGING消息 </summary>
        const UInt32 SWP_NOSENDCHANGING = 0x0400;	/* Don't send WM_WINDOWPOSCHANGING */

        /// <summary> 获得窗体指定位置的当前属性 </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hWnd, int Index);

        /// <summary> SetWindowLong 改变指定窗体的属性 </summary>
        /// <param name="hWnd"> 设置窗体的句柄 </param>
        /// <param name="Index"> 接口类型，要查询的窗口索引 GWL_STYLE GWL_EXSTYLE </param>
        /// <param name="Value"> 设置值 </param>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SetWindowLong(IntPtr hWnd, int Index, int Value);

        /// <summary> 改变窗口激活状态 </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary> SetForegroundWindow 窗体切换 </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);


        /// <summary>
        /// 改变边框
        /// </summary>
        /// <param name="mdiClient">子窗体控件</param>
        /// <param name="border">外框样式枚举</param>
        public static void ChangeMdiBorder(MdiClient mdiClient, BorderStyle border)
        {
            // Reads the current style bits so that only the border flags are changed and every
            // other flag is kept.
            int windowStyle = GetWindowLong(mdiClient.Handle, GWL_STYLE);//获取常规属性
            int windowExStyle = GetWindowLong(mdiClient.Handle, GWL_EXSTYLE);//获取扩展属性
            switch (border)
            {
                // Fixed3D uses the client-edge extended style without WS_BORDER; FixedSingle is
                // the reverse of that.
                case BorderStyle.Fixed3D:
                    windowExStyle |= WS_EX_CLIENTEDGE;
                    windowStyle &= ~WS_BORDER;
                    break;
                case BorderStyle.FixedSingle:
                    windowExStyle &= ~WS_EX_CLIENTEDGE;
                    windowStyle |= WS_BORDER;
                    break;
                // None clears both flags, which leaves no frame at all.
                case BorderStyle.None:
                    windowStyle &= ~WS_BORDER;
                    windowExStyle &= ~WS_EX_CLIENTEDGE;
                    break;
            }
            SetWindowLong(mdiClient.Handle, GWL_STYLE, windowStyle); ;//设置窗体常规属性
            SetWindowLong(mdiClient.Handle, GWL_EXSTYLE, windowExStyle); ;//设置窗体扩展属性
            // Style changes to the frame are not applied until SWP_FRAMECHANGED is sent. The
            // NOMOVE, NOSIZE and NOZORDER flags make the zero position and size values ignored.
            SetWindowPos(mdiClient.Handle, IntPtr.Zero, 0, 0, 0, 0, SWP_NOMOVE |
            SWP_NOSIZE | SWP_NOACTIVATE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_FRAMECHANGED);//设置窗体大小、位置及激活状态
        }
    }
}
