namespace XFrame.Win.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Properties/Resources.resx
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("XFrame.Win.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 查找类似 程序已经在运行中！ 的本地化字符串。
        /// </summary>
        internal static string IS_EXECUTE_TIP
        {
            get { return ResourceManager.GetString("IS_EXECUTE_TIP"); }
        }
    }
}
