/*
 * Defines the packed headers a chip package stores at each level of its hierarchy: a manufacturer,
 * a series and a model. Each header starts with a 16-bit id followed by fixed-size name fields.
 * The manufacturer header adds a license group and a flag for taking addresses from FLM ranges.
 * The model header adds a DEA file name, an option-byte address range and five one-byte default
 * settings.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 芯片厂商头信息（芯片包中保存）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IcManufactorPackStruct
    {
        //厂商ID，各芯片包内唯一
        public UInt16 IcManufactorID;
        //厂商名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] IcManufactorName;
        //授权组
        public UInt16 License;
        //是否按FLM算法范围取地址（1 是）
        public byte IsSupportElf;
    }

    /// <summary>
    /// 芯片系列头信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IcSerialPackStruct
    {
        //系列ID，厂商内唯一
        public UInt16 IcSerialID;
        //系列名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] IcSerialName;
        //来源文件夹名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] IcSerialFileName;
    }

    /// <summary>
    /// 芯片型号头信息
    /// Erase/CheckType/ReadProtectLevel/SwdSpeed/Voltage 为 ControlValue 中对应列表的下标
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IcModelPackStruct
    {
        //型号ID，系列内唯一
        public UInt16 IcModelID;
        //型号名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] IcModelName;
        //内核
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] IcModelDcore;
        //DEA文件名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] DeaName;
        //选项字节地址范围，OptionByteMaxAddr 为 0 表示无选项字节
        public UInt32 OptionByteMinAddr;
        public UInt32 OptionByteMaxAddr;
        /// <summary>
        /// These five bytes are list positions rather than raw settings, so reordering the matching
        /// ControlValue lists changes what stored packages select.
        /// </summary>
        public byte Erase;
        public byte CheckType;
        public byte ReadProtectLevel;
        public byte SwdSpeed;
        public byte Voltage;
    }
}
