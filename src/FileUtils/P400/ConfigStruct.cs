/*
 * Byte-packed sequential layouts of the basic (30-byte) and advanced (581-byte) configuration
 * blocks. With Pack = 1 every size and offset follows only from field order and field sizes, so
 * adding, removing, resizing or reordering a field moves every later offset and changes the block
 * size. Fixed-length arrays get their length from SizeConst.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 基本配置（镜像文件和 Settings.BasicData 中保存，30 字节）
    /// 选项值为 ControlValue 中对应列表项的 Value，开关为 0/1
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BasicConfig
    {
        public byte AutoRemoveReadProt;
        public byte FlashEraseMethod;
        public byte NeedCheck;
        public byte ReadProtctionLevel;
        public byte SwdSpeed;
        public byte VoltageLevel;
        public byte AutoRunAfterPrograme;
        public byte Buzzer;
        public byte Led;
        public byte BurnDataEncryption;
        public byte MachineSignal;
        public byte ProgrameTimesEnable;
        /// <summary>
        /// Offset 12, just after the twelve one-byte fields at offsets 0 to 11.
        /// </summary>
        public UInt32 ProgrameTimesMax;
        public byte AutoStartProgrameEnabled;
        public byte AutoStartProgrameModel;
        public UInt32 AutoStartProgrameTime;
        /// <summary>
        /// The two auto-start UInt32 fields sit at offsets 18 and 22, and CheckValue follows at 26,
        /// ending the block at 30 bytes.
        /// </summary>
        public UInt32 AutoStartProgrameRescan;
        //固件校验值：CRC32-MPEG-2 或字节累加和（由校验方式决定），其他方式为 0
        public UInt32 CheckValue;
    }

    /// <summary>
    /// 高级配置（镜像文件中保存，581 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdviceConfig
    {
        /// <summary>
        /// Offsets: JumpModel 0, RollingCode 56, CustomData 71, UidEncryption 78, UidRanage 110,
        /// Random 146, OptionByte 228, Cea 518, BootCode 567, giving 567 + 14 = 581 bytes.
        /// </summary>
        public JumpModelCfg JumpModel;
        public RollingCodeCfg RollingCode;
        public CustomDataCfg CustomData;
        public UidEncryptionCfg UidEncryption;
        public UidRangeCfg UidRanage;
        public RandomCfg Random;
        public OptionByte OptionByte;
        public CeaCfg Cea;
        public BootCodeCfg BootCode;
    }

    /// <summary>
    /// 跳转烧录（56 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct JumpModelCfg
    {
        public byte Enable;
        //ControlValue.jumpModleList
        public byte Model;
        /// <summary>
        /// Current, Aims and Time sit at offsets 2, 6 and 10, and Name fills bytes 14 to 55.
        /// </summary>
        public UInt32 Current;
        public UInt32 Aims;
        public UInt32 Time;
        //要跳转的镜像文件名，与文件表中的文件名同长
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] Name;
    }

    /// <summary>
    /// 滚码写入（15 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RollingCodeCfg
    {
        public byte Enable;
        //字节数 1~4
        public byte Length;
        //ControlValue.endianList
        public byte BigEnable;
        /// <summary>
        /// After three one-byte fields, so StartAddr, InitialVal and StepVal sit unaligned at
        /// offsets 3, 7 and 11.
        /// </summary>
        public UInt32 StartAddr;
        public UInt32 InitialVal;
        public UInt32 StepVal;
    }

    /// <summary>
    /// 自定义数据写入（7 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CustomDataCfg
    {
        public byte Enable;
        public byte BigEnable;
        public byte Length;
        /// <summary>
        /// Offset 3 after the three byte fields: 3 + 4 = 7 bytes.
        /// </summary>
        public UInt32 StartAddr;
    }

    /// <summary>
    /// UID 加密（32 字节）；常量为 UidShow 的 24 字节缓冲区，前 12 字节可编辑
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UidEncryptionCfg
    {
        public byte UidEncryptionEnabled;
        //ControlValue.uIDPwdLenList
        public byte UidPwdLen;
        //ControlValue.endianList
        public byte UidMode;
        //ControlValue.algorithmList
        public byte UidAlgorithm;
        /// <summary>
        /// Offset 4 after the four byte fields; the 24-byte constant then fills bytes 8 to 31.
        /// </summary>
        public UInt32 UidPwdStartAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] UidConstant;
    }

    /// <summary>
    /// 指定 UID 范围烧录（36 字节），UID 最长 16 字节
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UidRangeCfg
    {
        public byte UidRangeEnable;
        public byte UidLenght;
        public byte UidOffsetStart;
        public byte UidOffsetEnd;
        /// <summary>
        /// The four byte fields take 0 to 3, then the start UID fills 4 to 19 and the end UID fills
        /// 20 to 35, each 16 bytes whatever UidLenght holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] UidRangeStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] UidRangeEnd;
    }

    /// <summary>
    /// 随机数填充（82 字节），最多 10 段（EditRandom 的行数）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RandomCfg
    {
        public byte Enable;
        /// <summary>
        /// All ten slots are always stored (10 × 8 = 80 bytes after two header bytes), whatever
        /// Count holds.
        /// </summary>
        public byte Count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public RandomNumModel[] RandomNums;
    }

    /// <summary>
    /// 一段随机数：起始地址和长度（8 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RandomNumModel
    {
        /// <summary>
        /// Two UInt32 values, 8 bytes per slot.
        /// </summary>
        public UInt32 StartAddr;
        public UInt32 Lenght;
    }

    /// <summary>
    /// 选项字节（290 字节），最多 32 个
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OptionByte
    {
        public byte Enable;
        //选项字节类型名（OP_IC_Type.Name）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Name;
        /// <summary>
        /// Offset 33, after Enable (0) and the 32-byte name (1 to 32); the 32 entries take 34 to
        /// 289, 32 × 8 = 256 bytes.
        /// </summary>
        public byte Count;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public OptionByteModel[] OptionBytes;
    }

    /// <summary>
    /// 一个选项字节：地址和值（8 字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OptionByteModel
    {
        public UInt32 Addr;
        /// <summary>
        /// Each entry is 8 bytes, address then value, both full UInt32.
        /// </summary>
        public UInt32 Value;
    }

    /// <summary>
    /// CEA 自定义加密算法（49 字节）；Enable 同时是文件表中的 CEA 文件数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CeaCfg
    {
        public byte Enable;
        /// <summary>
        /// After the one Enable byte, twelve UInt32 fields follow unaligned at offsets 1 to 45, for
        /// 1 + 48 = 49 bytes.
        /// </summary>
        public UInt32 TimeOut;
        public UInt32 ParT0;
        public UInt32 ParT1;
        public UInt32 ParT2;
        public UInt32 ParT3;
        public UInt32 Par0;
        public UInt32 Par1;
        public UInt32 Par2;
        public UInt32 Par3;
        public UInt32 Addr;
        public UInt32 Size;
        public UInt32 RamSize;
    }

    /// <summary>
    /// 引导运行用户临时代码（14 字节）；Enable 同时是文件表中的 BootCode 文件数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BootCodeCfg
    {
        public byte Enable;
        //ControlValue.BootCodeModelList
        public byte EndEnable;
        /// <summary>
        /// CacheAddr, StartAddr and TimeOut sit at offsets 2, 6 and 10 after the two byte fields.
        /// </summary>
        public UInt32 CacheAddr;
        public UInt32 StartAddr;
        public UInt32 TimeOut;
    }
}
