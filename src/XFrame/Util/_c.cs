/*
 * Converts loose values to strings, booleans and integers, turning null and DBNull into empty text
 * first.
 */
using System;

namespace XFrame.Util
{
    /// <summary>
    /// 值转换工具
    /// </summary>
    public static class _c
    {
        /// <summary>
        /// null与DBNull转为""，其他取其文本
        /// </summary>
        public static string IfNull(object value)
        {
            return _v.IsNull(value) ? "" : value.ToString();
        }

        public static string ToString(object value)
        {
            return IfNull(value);
        }

        /// <summary>
        /// true、1、Y（不分大小写）为真，其他为假
        /// </summary>
        public static bool ToBoolean(object value)
        {
            string val = IfNull(value).Trim().ToUpper();
            // The check is trimmed and case-insensitive: " yes " is true, while "no" or "2" are
            // false.
            return val == "TRUE" || val == "1" || val == "Y";
        }

        /// <summary>
        /// 不是整数时返回0
        /// </summary>
        public static int ToInt(object value)
        {
            int result;
            // For example, " 42 " gives 42, while "4.2", empty text or text that overflows int
            // gives 0.
            return int.TryParse(IfNull(value).Trim(), out result) ? result : 0;
        }
    }
}
