/*
 * Encodes text with a named encoding, hashes it with MD5 and renders the 16-byte digest as 32
 * lowercase hex characters.
 */
using System.Text;

namespace ToolKitsLib.Encrypt
{
    /// <summary>
    /// MD5加密
    /// </summary>
    public class MD5
    {
        /// <summary>
        /// 按指定编码取文本的字节，返回其MD5的32位小写十六进制串
        /// </summary>
        public static string MD5Str(string text, string encodingName)
        {
            // An unknown encoding name throws here, and the same text gives different digests
            // under different encodings.
            byte[] bytes = Encoding.GetEncoding(encodingName).GetBytes(text);
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder strBuilder = new StringBuilder();
                foreach (byte b in md5.ComputeHash(bytes))
                {
                    // x2 pads each byte to two digits, so 0x0A becomes 0a.
                    strBuilder.Append(b.ToString("x2"));
                }
                return strBuilder.ToString();
            }
        }
    }
}
