/*
 * Holds one device's inclusive address range; size counts both ends, so 0x1000 to 0x1FFF gives
 * 0x1000.
 */
using System;

namespace MIROZA.FileUtils.P400
{
    struct AddrRanage
    {
        //设备ID
        public int id;
        //起始地址
        public UInt32 minAddr;
        //结束地址
        public UInt32 maxAddr;
        //地址标识，暂不用
        public string addrInfo;
        //计算总大小
        public UInt32 size()
        {
            return maxAddr - minAddr + 1;
        }
    }
}
