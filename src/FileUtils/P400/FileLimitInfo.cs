using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件的使用限制：参数隐藏、绑定设备SN、描述、密码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FileLimitInfo
    {
        //参数隐藏标志 1:隐藏
        public byte ConfigIsRead;
        //密码模式 0:无 1:设备密码 2:自定义
        public byte FileEncryptionEnable;
        //密码长度
        public byte PasswordLenght;
        //密码，每字节一位十进制数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] FilePassWord;
        //绑定方式 0..3
        public byte BindMark;
        //远程SN数量
        public byte RemoteSerialNum;
        //文件编号
        public UInt32 FileNo;
        //文件描述
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] FileDesc;
        //远程SN列表 1000 x 24字节
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24000)]
        public byte[] RemotlSerialNumList;
        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132)]
        public byte[] NA4;
    }
}
