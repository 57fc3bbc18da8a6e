/*
 * Static helpers for packing and unpacking binary buffers and for text conversions. Readers pull
 * integers, NUL-terminated text and marshalled structs out of a byte array at a given index. The
 * ValueToArray overloads write values either at a fixed index or at a ref offset that each call
 * advances, so successive calls lay fields end to end. Integer bytes follow BitConverter, so their
 * order is the machine's. Other helpers parse and format hex strings, read and write bit fields
 * inside integers, count seconds since the Unix epoch, fetch random bytes and fit encoded strings
 * into fixed-length fields.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;

namespace MIROZA.SolleTro
{
    //常用函数库
    public class Utils
    {

        public static string ByteArrayToString(byte[] src, int startIndex, int size)
        {
            // Scans at most size bytes from startIndex and cuts the length at the first zero byte,
            // so the text stops at a NUL terminator; for example bytes 41 42 00 43 with size 4
            // decode only the first two bytes.
            for (int i = 0; i < size; i++)
            {
                if (src[startIndex + i] == 0)
                {
                    size = i;
                    break;
                }
            }
            // With no zero byte the full size is decoded with Encoding.Default, so the number of
            // characters depends on that encoding, not on size.
            return Encoding.Default.GetString(src, startIndex, size);
        }


        public static byte[] GetSubArray(byte[] srcArray, int start, int size)
        {
            // Returns a separate copy of size bytes starting at start; Buffer.BlockCopy throws if
            // start plus size runs past the source.
            byte[] data = new byte[size];
            Buffer.BlockCopy(srcArray, start, data, 0, size);
            return data;
        }

        public static UInt16 ByteArrayToUInt16(byte[] src, int startIndex)
        {
            // The two bytes are copied out before conversion, and BitConverter reads them in
            // machine order, so on a little-endian machine bytes 34 12 give 0x1234.
            byte[] bytes = new byte[2];
            Buffer.BlockCopy(src, startIndex, bytes, 0, 2);
            return BitConverter.ToUInt16(bytes, 0);
        }

        public static UInt32 ByteArrayToUInt32(byte[] src, int startIndex)
        {
            byte[] bytes = new byte[4];
            Buffer.BlockCopy(src, startIndex, bytes, 0, 4);
            return BitConverter.ToUInt32(bytes, 0);
        }

        public static Int32 ByteArrayToInt32(byte[] src, int startIndex)
        {
            // Unlike the unsigned readers, this converts straight from the source array without a
            // copy; the same four bytes give the same result either way.
            return BitConverter.ToInt32(src, startIndex);
        }

        public static UInt64 ByteArrayToUInt64(byte[] src, int startIndex)
        {
            byte[] bytes = new byte[8];
            Buffer.BlockCopy(src, startIndex, bytes, 0, 8);
            return BitConverter.ToUInt64(bytes, 0);
        }

        public static Int64 ByteArrayToInt64(byte[] src, int startIndex)
        {
            return BitConverter.ToInt64(src, startIndex);
        }

        #region  定位存储

        public static void ValueToArray(byte[] dstArray, int startIndex, byte value)
        {
            // The fixed-index overloads write at startIndex and leave position tracking to the
            // caller; each integer overload writes exactly its type's width in BitConverter order.
            dstArray[startIndex] = value;
        }


        public static void ValueToArray(byte[] dstArray, int startIndex, UInt16 value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, startIndex, 2);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, Int16 value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, startIndex, 2);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, UInt32 value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, startIndex, 4);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, Int32 value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, startIndex, 4);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, UInt64 value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, startIndex, 8);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, byte [] value)
        {
            // Copies the whole of value; a destination too short for startIndex plus value.Length
            // makes BlockCopy throw.
            Buffer.BlockCopy(value, 0, dstArray, startIndex, value.Length);
        }

        public static void ValueToArray(byte[] dstArray, int startIndex, string str)
        {
            // Writes the Encoding.Default bytes of str with no terminator or padding, so the byte
            // count comes from the encoding rather than str.Length, and bytes after it in dstArray
            // keep their old contents.
            byte[] val = Encoding.Default.GetBytes(str);
            Buffer.BlockCopy(val, 0, dstArray, startIndex, val.Length);
        }

        #endregion
        #region  流式封装
        public static void ValueToArray(byte[] dstArray, byte value, ref int offset)
        {
            // The streaming overloads write at offset and then advance it by the bytes written, so
            // writing a byte, a UInt16 and a UInt32 from offset 0 places them at 0, 1 and 3 and
            // leaves offset at 7.
            dstArray[offset] = value;
            offset++;
        }


        public static void ValueToArray(byte[] dstArray, UInt16 value, ref int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, offset, 2);
            offset += 2;
        }

        public static void ValueToArray(byte[] dstArray, Int16 value, ref int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, offset, 2);
            offset += 2;
        }

        public static void ValueToArray(byte[] dstArray, UInt32 value, ref int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, offset, 4);
            offset += 4;
        }

        public static void ValueToArray(byte[] dstArray, Int32 value, ref int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, offset, 4);
            offset += 4;
        }

        public static void ValueToArray(byte[] dstArray, UInt64 value, ref int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, dstArray, offset, 8);
            offset += 8;
        }

        public static void ValueToArray(byte[] dstArray, byte[] value, ref int offset)
        {
            Buffer.BlockCopy(value, 0, dstArray, offset, value.Length);
            offset += value.Length;
        }

        public static void ValueToArray(byte[] dstArray, byte[] value, ref UInt32 offset)
        {
            // Same as the int-offset array writer, but the offset is a UInt32 that is cast to int
            // for the copy.
            Buffer.BlockCopy(value, 0, dstArray, (int)offset, value.Length);
            offset += Convert.ToUInt32(value.Length);
        }

        //指定偏移值
        public static void ValueToArray(byte[] dstArray, byte[] value, int fixOffset, ref int offset)
        {
            // Copies all of value but advances offset by fixOffset instead of value.Length,
            // reserving a fixed-width slot; with fixOffset 16 and a 5-byte value, offset moves by
            // 16 and the other 11 bytes keep what dstArray already held.
            Buffer.BlockCopy(value, 0, dstArray, offset, value.Length);
            offset += fixOffset;
        }


        #endregion


        //十六进制字符串转UINT32
        public static UInt32 StrHexToUint32(string s)
        {
            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                //去掉开始符
                s = s.Substring(2);
            }
            // Only a leading 0x or 0X is stripped; Parse throws FormatException on other non-hex
            // characters and OverflowException when the value does not fit in 32 bits.
            return UInt32.Parse(s, System.Globalization.NumberStyles.HexNumber);
        }

        //字符串转成16进制ARR,
        public static byte[] StrHexArrToBytes(string s)
        {
            // Spaces are removed before the prefix check, so "0x 1A 2B" becomes "1A2B".
            s = s.Replace(" ", "");

            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                //去掉开始符
                s = s.Substring(2);
            }

            // An odd digit count gets a leading zero so digits pair from the right: "ABC" becomes
            // "0ABC" and yields bytes 0A and BC.
            if (s.Length % 2 > 0)
            {
                //字符串长度为单数, 开始插入0
                s = s.Insert(0, "0");
                
            }

            byte[] buffer = new byte[s.Length / 2];
            int byteIndex = 0;
            for (int i = 0; i < s.Length; i += 2)
            {
                // A pair that is not valid hex is skipped, but byteIndex has already been
                // incremented, so that byte stays 0 and later bytes keep their positions.
                try
                {
                    buffer[byteIndex++] = System.Convert.ToByte(s.Substring(i, 2), 16);
                }
                catch (Exception)
                { 
                    
                }
            }
            return buffer;
        }

        public static UInt32 StrHexArrToUint32(string s)
        {
            s = s.Replace(" ", "");

            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                //去掉开始符
                s = s.Substring(2);
            }

            // Convert.ToUInt32 with base 16 throws on non-hex characters and on a value wider than
            // eight digits.
            return System.Convert.ToUInt32(s, 16);
        }

        /// <summary>
        /// 将字符串转换成10进制格式
        /// xid使用
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] StrDecToBytes(string s)
        {
            byte[] buffer = new byte[s.Length];
            for (int i = 0; i < s.Length; i ++)
            {
                // Each character becomes one byte holding its decimal digit value, so "409" gives
                // bytes 4, 0, 9; a non-digit character makes Convert.ToByte throw.
                buffer[i] = System.Convert.ToByte(s[i].ToString());                
            }
            return buffer;
        }

        //字符串转换为int32 , 使用十六进制解析
        public static Int32 StrHexArrToInt32(string s)
        {
            s = s.Replace(" ", "");
            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                //去掉开始符
                s = s.Substring(2);
            }

            // Base-16 Convert.ToInt32 treats eight digits as a two's-complement value, so
            // "FFFFFFFF" returns -1.
            return System.Convert.ToInt32(s, 16);
        }


        //把byte数组转换成十六进制的字符串,forma格式"00 00 "
        public static string byteArrayHexToString(byte[] arrByte)
        {
            StringBuilder sb = new StringBuilder();
            
            try
            {
                for (int i = 0; i < arrByte.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits followed by a space, including
                    // after the last byte, so {0x0A, 0xFF} gives "0A FF ". A null array throws
                    // inside the try, and the catch leaves an empty string.
                    sb.Append(Convert.ToString(arrByte[i], 16).ToUpper().PadLeft(2, '0'));
                    sb.Append(" ");
                }
            }
            catch
            { 
            
            }

            return sb.ToString();

        }

        //byte转成字符串，无间隙
        public static string byteArrayHexToStrWithoutSpace(byte[] arrByte)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arrByte.Length; i++)
            {
                // Same digits with no separators: {0x0A, 0xFF} gives "0AFF".
                sb.Append(Convert.ToString(arrByte[i], 16).ToUpper().PadLeft(2, '0'));
                
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将bool的标志转成byte
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public static byte boolFlagToByte(bool enabled)
        {
            if (enabled)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// 将byte标志转成byte
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public static bool byteFlagToBool(byte enabled)
        {
            // Only exactly 1 maps to true; 2 or any other non-zero value maps to false.
            if (enabled == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// byte转成16进制格式输出 ,无空格
        /// </summary>
        /// <param name="by"></param>
        /// <returns></returns>
        public static string ByteToHexStrLow(byte[] by)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < by.Length; i++)
            {
                // The x2 format gives two lowercase digits per byte, so 0x0A becomes "0a".
                sb.Append(by[i].ToString("x2"));//小写
            }

            return sb.ToString();
        }


        /// <summary>
        /// byte转10进制字符串,去掉个开始的3字节
        /// </summary>
        /// <param name="by"></param>
        /// <returns></returns>
        public static string bytetoDecStr(byte[] by)
        {
            string str = string.Empty;
            try
            {
                // Starts at index 3, so the first three bytes never appear; with {9, 9, 9, 1, 20}
                // the result is "1 20 ", and an array of three bytes or fewer gives an empty
                // string.
                for (int i = 3; i < by.Length; i++)
                {
                    str += by[i].ToString() + " ";
                }
            }
            catch
            {
                // A null array lands here and also yields an empty string.
                str = "";
            }
            return str;            
        }

        /// <summary>
        /// 获得hex字符串的长度 ,String.Length带空格
        /// </summary>
        public static int getHexstrLenght(string s)
        {
            s = s.Replace(" ", "");

            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                //去掉开始符
                s = s.Substring(2);
            }

            // Counts hex digits after removing spaces and a leading 0x, so "0x 1A 2B" gives 4; for
            // an even count, half of it is the length of the array that StrHexArrToBytes returns.
            return s.Length;
        }

        /// <summary>
        /// 设置位
        /// </summary>
        /// <param name="value"></param>
        /// <param name="offset"></param>
        /// <param name="width"></param>
        /// <param name="bits"></param>
        /// <returns></returns>
        public static int SetValueOfBit(int value, int offset, int width, byte bits)
        {
            // mask holds width ones; for example, width 3 and offset 4 clear bits 4 to 6 before
            // bits is ORed in.
            int mask = (int)Math.Pow(2, width) - 1;
            value = value & ~(mask << offset);          //先将原始字段清零

            // bits is not masked to width, so any of its bits above width spill into neighbouring
            // fields.
            return value | (bits << offset);
        }

        public static uint SetValueOfBit(UInt32 value, int offset, int width, int bits)
        {
            // Does the same clear-then-OR on a UInt32 through int arithmetic; for value 0xFF,
            // offset 4, width 4 and bits 3, the mask 0xF clears the field to 0x0F, then ORing 0x30
            // gives 0x3F.
            int mask = (int)Math.Pow(2, width) - 1;
            value = value & (UInt32)~(mask << offset);          //先将原始字段清零
            return (uint)((int)value | (bits << offset));
        }

        public static int GetValueOfBit(int value, int offset, int width)
        {
            // Moves the field down to bit 0 and keeps its low width bits, so value 0xAB with
            // offset 4 and width 4 returns 0xA. The int shift is arithmetic, so a negative value
            // read with width 32 keeps the copied sign bits.
            value = value >> offset;
            int mask = -1;
            // -1 shifted left by width leaves zeros in the low width bits. A shift of 32 would be
            // taken mod 32 and mask out every bit, so width 32 keeps the whole value.
            if (width < 32)
                value = value & ~(mask << width);
            return value;
        }

        public static uint GetValueOfBit(uint value, int offset, int width)
        {
            // The uint shift fills high bits with zeros; the mask is built from int -1 and then
            // cast to UInt32.
            value = value >> offset;
            int mask = -1;
            if (width < 32)
                value = value & (UInt32)(~(mask << width));
            return value;
        }

        public static void SetValueOfBit(ref int value, int offset, int width, byte bits)
        {
            // Same computation as the returning byte overload, with the result written back
            // through the ref parameter.
            int mask = (int)Math.Pow(2, width) - 1;
            value = value & ~(mask << offset);          //先将原始字段清零
            value = value | (bits << offset);
        }

        public static int SetValueOfBit(int value, int offset, int width, int bits)
        {
            int mask = (int)Math.Pow(2, width) - 1;
            value = value & ~(mask << offset);          //先将原始字段清零

            return value | (bits << offset);
        }

        #region stuct bytes 
        /// <summary>
        /// return the stuct size
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetStuctSize(Type type)
        {
            // Marshal.SizeOf gives the marshalled size, which follows the type's layout and
            // packing and can differ from the managed size; the struct converters below use the
            // same count.
            return System.Runtime.InteropServices.Marshal.SizeOf(type);
        }

        public static UInt32 GetStructSize_Uint32(Type type)
        {
            return Convert.ToUInt32(System.Runtime.InteropServices.Marshal.SizeOf(type));
        }

        /// <summary>
        /// Converts a byte array into an instance of type type.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            // Null input, or an array shorter than the marshalled size, returns null instead of
            // throwing; bytes beyond that size are ignored.
            if (bytes == null)
                return null;
            // Get the size of the array, in bytes
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);

            // If the byte array is too short, give up.
            if (size > bytes.Length)
            {
                return null;
            }

            // Allocate some memory and copy the bytes from the array into
            // unmanaged space from there, take that pointer and use it 
            // create an instance of Type.
            IntPtr storage = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, storage, size);
            object ret = System.Runtime.InteropServices.Marshal.PtrToStructure(storage, type);
            // PtrToStructure has already built a managed object from the block, so the unmanaged
            // memory can be released before returning.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(storage);

            //返回结果
            return ret;
        }

        /// <summary>
        /// Converts given struct parameter into byte format ,
        /// </summary>
        /// <param name="structObj"></param>
        /// <returns></returns>
        public static byte[] StructToBytes(object structObj)
        {
            // Marshals structObj into a freshly allocated block and copies it out, giving exactly
            // Marshal.SizeOf bytes; false tells StructureToPtr not to free prior contents, since
            // the block holds none. BytesToStuct with the same type reverses this.
            int size = System.Runtime.InteropServices.Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.StructureToPtr(structObj, structPtr, false);
            System.Runtime.InteropServices.Marshal.Copy(structPtr, bytes, 0, size);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        /// <summary>
        /// Converts a byte array into an instance of the struct type , offset
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object BytesToStuct(byte[] bytes, Type type, ref int offset)
        {
            // Get the size of the array, in bytes
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);

            // If the byte array is too short, give up.
            if (size > bytes.Length - offset)
            {
                // offset is left unchanged when null is returned.
                return null;
            }

            // Allocate some memory and copy the bytes from the array into
            // unmanaged space from there, take that pointer and use it 
            // create an instance of Type.
            IntPtr storage = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // Reading starts at offset, which then advances by the struct size, so repeated calls
            // read records back to back; an 8-byte struct read at 0 and then at 8 leaves offset at
            // 16.
            System.Runtime.InteropServices.Marshal.Copy(bytes, offset, storage, size);
            object ret = System.Runtime.InteropServices.Marshal.PtrToStructure(storage, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(storage);

            //增加偏移
            offset += size;
            //返回结果
            return ret;
        }
        #endregion


        /// <summary>
        /// 取得byte中的字符串，去除包含空格
        /// </summary>
        /// <param name="buffer"></param>
        public static string GetStrOfBufferDelSpace(byte[] buffer)
        {
            // Decodes the whole buffer with Encoding.Default and removes every NUL character,
            // including ones between pieces of text; ordinary spaces are kept.
            return System.Text.Encoding.Default.GetString(buffer).Replace("\0", "");
        }


        #region get time & time span - 取得时间戳

        public static ulong GetTimeSpan()
        {
            //先创建出基准时间
            System.DateTime time_start = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            // The epoch is turned into local time and subtracted from the local current time, and
            // the ulong cast drops the fractional seconds.
            TimeSpan toNow = DateTime.Now.Subtract(time_start);
            return (ulong)toNow.TotalSeconds;
        }

        public static ulong GetTimeSpan(DateTime dt)
        {
            //先创建出基准时间
            System.DateTime time_start = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            // dt's Kind is not consulted, so a UTC value is subtracted as if it were local time.
            TimeSpan toNow = dt.Subtract(time_start);
            return (ulong)toNow.TotalSeconds;
        }

        #endregion


        /// <summary>
        /// 获得两个字符串截出来的中间那段
        /// </summary>
        /// <param name="s1">要匹配的前一个字符串</param>
        /// <param name="s2">要匹配的后一个字符串</param>
        /// <param name="data">带匹配的字符串</param>
        /// <returns></returns>
        public static string SplitStr(string s1, string s2, string data)
        {
            try
            {
                // Takes the text after the first s1 match up to the first s2 after it; a missing
                // s2 throws, and the catch returns "".
                int start = data.IndexOf(s1) + s1.Length;
                // If s1 is absent, IndexOf returns -1 and the search starts at s1.Length - 1 from
                // the beginning of data; Trim strips whitespace around the result.
                return data.Substring(start, data.IndexOf(s2, start) - start).Trim();
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 获得指定长度的随机数
        /// </summary>
        /// <param name="lenght"></param>
        /// <returns></returns>
        public static byte[] getRnadNum(int lenght)
        {
            byte[] data = new byte[lenght];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(data);
            // The random bytes are also written to the console as dash-separated hex.
            Console.WriteLine(BitConverter.ToString(data));
            return data;
        }

        //获得一个随机数
        public static UInt32 GetRandNum_Uint32()
        {
            // Four random bytes are read in BitConverter order, so any UInt32 value can result.
            return BitConverter.ToUInt32(getRnadNum(4), 0);
        }


        public static SizeF GetFontSize(string s, Font font, Graphics g)
        {
            SizeF size = g.MeasureString(s, font);
            // g is disposed after measuring, so the caller hands over ownership of g and must not
            // use it again.
            g.Dispose();
            return size;


        }


        #region GB2312编码UTF8编码

        /// <summary>
        /// 固定长度字段，超过长度截取
        /// </summary>
        /// <param name="s"></param>
        /// <param name="lenght"></param>
        /// <returns></returns>
        public static byte[] PackStr(string str, int lenght)
        {
            byte[] buffer = new byte[lenght];
            byte[] val = System.Text.Encoding.UTF8.GetBytes(str);

            // Encodes as UTF-8 into a zero-filled buffer of exactly lenght bytes; shorter text is
            // zero-padded, and longer text is cut at lenght bytes, which can split a multi-byte
            // character. When the encoded length equals lenght, the else branch fills the buffer
            // with no trailing zero.
            if (val.Length < buffer.Length)
            {
                //正常拷贝
                Buffer.BlockCopy(val, 0, buffer, 0, val.Length);
            }
            else
            {
                //拷贝到自身长度，超出为截断
                Buffer.BlockCopy(val, 0, buffer, 0, buffer.Length);
            }
            return buffer;
        }

        public static byte[] PackStr_GB2312(string str, int lenght)
        {
            byte[] buffer = new byte[lenght];
            // Same fixed-length packing with the GB2312 code page; Math.Min makes the same
            // pad-or-truncate choice in one copy, and GetEncoding throws if the runtime cannot
            // supply that code page.
            byte[] val = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);
            Buffer.BlockCopy(val, 0, buffer, 0, Math.Min(val.Length, buffer.Length));
            return buffer;
        }

        #endregion

    }
}
