namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件正文加解密：以文件头的256字节随机数为密钥的RC4流密码，先丢弃 n 个密钥流字节。
    /// 第 i 个数据字节只与密钥和位置 i 有关，所以解密比加密更长的数据时，前面部分仍然正确。
    /// </summary>
    static unsafe class P400Encryption
    {
        /// <summary>
        /// 文件加密（原地）
        /// </summary>
        public static void belmeza_prog_file_encryptt(byte* randoms, byte* data, uint len, uint n)
        {
            XorKeyStream(randoms, data, len, n);
        }

        /// <summary>
        /// 文件解密（原地）
        /// </summary>
        public static void belmeza_prog_file_decrypt(byte* randoms, byte* data, uint len, uint n)
        {
            XorKeyStream(randoms, data, len, n);
        }

        private static void XorKeyStream(byte* randoms, byte* data, uint len, uint n)
        {
            byte* s = stackalloc byte[256];
            byte t;
            int i, j = 0;
            for (i = 0; i < 256; i++)
                s[i] = (byte)i;
            for (i = 0; i < 256; i++)
            {
                j = (j + s[i] + randoms[i]) & 0xFF;
                t = s[i]; s[i] = s[j]; s[j] = t;
            }
            i = 0;
            j = 0;
            // The first n bytes of the key stream are dropped, then each data byte is XORed with
            // the next one.
            for (uint k = 0; k < n + len; k++)
            {
                i = (i + 1) & 0xFF;
                j = (j + s[i]) & 0xFF;
                t = s[i]; s[i] = s[j]; s[j] = t;
                if (k >= n)
                    data[k - n] ^= s[(s[i] + s[j]) & 0xFF];
            }
        }
    }
}
