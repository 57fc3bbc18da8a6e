/*
 * Hashes a string's UTF8 bytes with MD5 and returns the 16-byte digest as 32 hex characters, which
 * is the UTF8 length AESCryptUtils accepts as a 256-bit key.
 */
using System.Security.Cryptography;
using System.Text;

namespace MIROZA.SolleTro
{
    public static class MD5Utils
    {
        /// <summary>
        /// 字符串（UTF8）的 MD5，32 位小写十六进制
        /// </summary>
        public static string CreateMD5Hash(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Utils.ByteToHexStrLow(md5.ComputeHash(Encoding.UTF8.GetBytes(s)));
            }
        }
    }
}
