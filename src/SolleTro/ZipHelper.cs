/*
 * Gzip-compresses and decompresses whole byte arrays in memory with GZipStream. Compression must
 * dispose the gzip stream before reading the memory stream, because disposing writes the final
 * block and footer. Decompress expects gzip-framed input such as CompressBytes produces.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO;

namespace MIROZA.SolleTro
{
    class ZipHelper
    {
        //压缩功能,获得压缩后的值

        /// <summary>
        /// 压缩给定的数据 returns compressed bytes
        /// </summary>
        public static byte[] CompressBytes(byte[] bytes)
        {
            // 压缩。
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream compressionStream = new GZipStream(ms, CompressionMode.Compress))
                {
                    compressionStream.Write(bytes, 0, bytes.Length);
                }
                // ToArray still works after GZipStream has closed the MemoryStream along with
                // itself.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// returns decompressed bytes
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] bytes)
        {
            // 解压。
            using (MemoryStream ms = new MemoryStream(bytes))
            using (GZipStream decompressionStream = new GZipStream(ms, CompressionMode.Decompress))
            using (MemoryStream tempStream = new MemoryStream())
            {
                decompressionStream.CopyTo(tempStream);
                return tempStream.ToArray();
            }

        }
    
    }
}
