/*
 * Reads an embedded resource as text by its manifest name, and returns "" when the assembly has no
 * such resource.
 */
using System.IO;
using System.Reflection;

namespace XFrame.Util
{
    /// <summary>
    /// 嵌入资源工具
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>
        /// 读取程序集中嵌入资源的文本，资源不存在时返回""
        /// </summary>
        public static string ReadFile(Assembly assembly, string name)
        {
            // A using block allows a null stream; the null check follows inside it.
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return "";
                }
                // StreamReader detects a byte order mark and otherwise reads the text as UTF-8.
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
