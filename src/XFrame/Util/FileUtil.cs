/*
 * Thin wrappers over System.IO path and file calls; ReadFile returns "" for a missing file instead
 * of throwing.
 */
using System.IO;

namespace XFrame.Util
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtil
    {
        public static string CombinePath(string path1, string path2)
        {
            // When path2 is rooted, Path.Combine returns path2 alone.
            return Path.Combine(path1, path2);
        }

        /// <summary>
        /// 读取文本文件，文件不存在时返回""
        /// </summary>
        public static string ReadFile(string fileName)
        {
            if (!ExistsFile(fileName))
            {
                return "";
            }
            return File.ReadAllText(fileName);
        }

        public static bool ExistsFile(string fileName)
        {
            return File.Exists(fileName);
        }
    }
}
