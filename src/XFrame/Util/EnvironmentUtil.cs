/*
 * Exposes the running application's base directory, read from the current AppDomain.
 */
using System;

namespace XFrame.Util
{
    /// <summary>
    /// 运行环境工具
    /// </summary>
    public static class EnvironmentUtil
    {
        /// <summary>
        /// 应用程序所在目录
        /// </summary>
        public static string FolderPath4App
        {
            // Test helpers build the logs and Config/Menu.config paths from this value.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
