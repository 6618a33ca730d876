/*
 * Starts the application: it enables visual styles, checks whether another copy is already
 * running, and then runs the message loop on the app's main form.
 */
using System;
using System.Windows.Forms;
using XFrame.Win.Util;

namespace XFrame.Win
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            //已经运行时提示并退出
            AppUtil.IsExecuted();
            Application.Run(App.Current<App>().MainForm);
        }
    }
}
