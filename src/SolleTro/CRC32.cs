/*
 * Computes CRC-32/MPEG-2 bit by bit, most significant bit first. Each byte is XORed into the top
 * of the register, which is then shifted eight times, with the polynomial applied whenever a set
 * high bit falls out.
 */
namespace MIROZA.SolleTro
{
    /// <summary>
    /// CRC-32/MPEG-2：多项式 0x04C11DB7，初值 0xFFFFFFFF，不反转，结果不异或
    /// </summary>
    public static class CRC32
    {
        public static uint GetCRC32Mpeg(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= (uint)b << 24;
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x80000000) != 0)
                        crc = (crc << 1) ^ 0x04C11DB7;
                    else
                        crc <<= 1;
                }
            }
            // Empty input leaves the register at its initial 0xFFFFFFFF.
            return crc;
        }
    }
}
