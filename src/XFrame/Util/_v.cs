/*
 * Emptiness tests used across the framework: null and DBNull both count as null, and a value is
 * empty when it is null or when its ToString text has zero length.
 */
using System;

namespace XFrame.Util
{
    /// <summary>
    /// 值判断工具：null 与 DBNull 都算空值，文本为空也算空
    /// </summary>
    public static class _v
    {
        /// <summary>
        /// 是否为null或DBNull
        /// </summary>
        public static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        public static bool IsNotNull(object value)
        {
            return !IsNull(value);
        }

        /// <summary>
        /// 是否为空：null、DBNull或文本为空
        /// </summary>
        public static bool IsEmpty(object value)
        {
            // Only zero-length text is empty; whitespace such as " " is not.
            return IsNull(value) || value.ToString().Length == 0;
        }

        public static bool IsNotEmpty(object value)
        {
            return !IsEmpty(value);
        }
    }
}
