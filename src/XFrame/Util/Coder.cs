/*
 * Hashes text with MD5 over its UTF-8 bytes and returns 32 lowercase hex characters; null counts
 * as the empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace XFrame.Util
{
    /// <summary>
    /// 编码工具
    /// </summary>
    public static class Coder
    {
        /// <summary>
        /// 文本（UTF-8）的MD5，32位小写十六进制
        /// </summary>
        public static string EncryptByMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(_c.IfNull(text)));
                StringBuilder result = new StringBuilder();
                foreach (byte b in hash)
                {
                    // x2 pads each byte to two digits, so the byte 10 becomes "0a".
                    result.Append(b.ToString("x2"));
                }
                return result.ToString();
            }
        }
    }
}
