/*
 * Holds one data record from a HEX or S19 file: its absolute start address, its byte count, and
 * its payload as hex text, which dataBuffer converts to bytes anew on each read. The parsers
 * create these, and SplitFile groups them by address.
 */
using System;
using MIROZA.SolleTro;

namespace MIROZA.FWInfo
{
    class FileDataStruct : IComparable
    {
        public UInt32 addr { get; set; }
        public UInt32 dataLenght { get; set; }
        public string data { get; set; }
        public byte[] dataBuffer
        {
            get
            {
                return Utils.StrHexArrToBytes(data);
            }
        }

        public int CompareTo(object obj)
        {
            try
            {
                FileDataStruct other = obj as FileDataStruct;
                if ((addr) > (other.addr))
                {
                    return 0;
                }
                else
                    return 1;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
