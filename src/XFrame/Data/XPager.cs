namespace XFrame.Data
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class XPager
    {
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 当前页码，从1开始
        /// </summary>
        public int PageIndex { get; set; }
    }
}
