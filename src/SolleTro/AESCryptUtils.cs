/*
 * Encrypts and decrypts byte arrays with AES, using a key string's UTF8 bytes as the key. Encrypt
 * draws a fresh IV on each call and prepends it to the ciphertext. Decrypt splits the first 16
 * bytes back off as the IV, so it reads only Encrypt's output made with the same key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// AES-CBC（PKCS7）加解密，用于本地授权列表缓存。
    /// 输出 = 16 字节随机 IV + 密文；key 的 UTF8 字节须为 16/24/32 字节（MD5 十六进制串为 32）。
    /// </summary>
    public static class AESCryptUtils
    {
        public static byte[] Encrypt(byte[] data, string key)
        {
            using (Aes aes = Aes.Create())
            {
                // The Key setter throws CryptographicException unless the UTF8 byte length is 16,
                // 24 or 32.
                aes.Key = Encoding.UTF8.GetBytes(key);
                // A fresh random IV per call makes identical data and key encrypt to different
                // output each time.
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] cipher = enc.TransformFinalBlock(data, 0, data.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return result;
                }
            }
        }

        /// <summary>
        /// Encrypt 的逆运算；数据或密钥不对时抛出 CryptographicException
        /// </summary>
        public static byte[] Decrypt(byte[] data, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                byte[] iv = new byte[16];
                // Input shorter than 16 bytes makes this copy throw ArgumentException.
                Buffer.BlockCopy(data, 0, iv, 0, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    // Only the bytes after the IV are ciphertext, e.g. a 48-byte input decrypts
                    // its last 32 bytes.
                    return dec.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }
    }
}
