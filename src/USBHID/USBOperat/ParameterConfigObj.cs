/*
 * Holds the parameters read from the device as fixed-size fields, one small class per parameter
 * kind, all grouped in ParameterConfigObj. Every array is allocated at its listed size when the
 * object is created, so code that fills them can copy straight into the buffers. The classes with
 * formatting methods turn the raw bytes into display text: the versions get a "V" prefix, and the
 * serial numbers become hex strings.
 */
using MIROZA.SolleTro;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 从设备读到的参数，GetOrSetParameter 在命令成功后写入
    /// </summary>
    public class ParameterConfigObj
    {
        public DevFwVer _fwVer = new DevFwVer();
        public DevBootState _deviceInBootLoader = new DevBootState();
        public DevProductSN _productSN = new DevProductSN();
        public DevLicence _lienceData = new DevLicence();
        public DevRandomSN _deviceRadonSeriesNumber = new DevRandomSN();
        public DevPasswardState _devPasswardState = new DevPasswardState();
    }

    /// <summary>
    /// 固件版本和硬件版本
    /// </summary>
    public class DevFwVer
    {
        public byte[] fwVer = new byte[3];
        public byte hardVer;

        public string GetFwVer()
        {
            // Each part is printed in decimal with no padding. For example, fwVer {1, 2, 10} gives
            // "V1.2.10".
            return "V" + fwVer[0] + "." + fwVer[1] + "." + fwVer[2];
        }

        public string GetHwVer()
        {
            // The hardware version is one byte shown as two uppercase hex digits. For example,
            // 0x05 gives "V05" and 0x1A gives "V1A".
            return "V" + hardVer.ToString("X2");
        }
    }

    /// <summary>
    /// 设备是否在Bootloader中（1：Bootloader，0：应用程序）
    /// </summary>
    public class DevBootState
    {
        public byte Enable;
    }

    /// <summary>
    /// 唯一SN（12字节）
    /// </summary>
    public class DevProductSN
    {
        public byte[] productSN = new byte[12];

        public override string ToString()
        {
            // This uses the same helper as DevRandomSN, so the 12 bytes become 24 hex digits with
            // no separators.
            return Utils.byteArrayHexToStrWithoutSpace(productSN);
        }
    }

    /// <summary>
    /// 随机SN（远程SN，24字节，每次上电更新）
    /// </summary>
    public class DevRandomSN
    {
        public byte[] deviceRandomSeriesNumber = new byte[24];

        /// <summary>
        /// 48位十六进制，与远程SN列表的行格式相同
        /// </summary>
        public override string ToString()
        {
            return Utils.byteArrayHexToStrWithoutSpace(deviceRandomSeriesNumber);
        }
    }

    /// <summary>
    /// 授权位图：每个授权ID占2位，每字节4个ID，共192个
    /// </summary>
    public class DevLicence
    {
        /// <summary>
        /// 48 bytes at 4 IDs of 2 bits each hold the 192 licence IDs.
        /// </summary>
        public byte[] licenceData = new byte[48];
    }

    /// <summary>
    /// 设备密码状态：密码模式和12字节密码
    /// </summary>
    public class DevPasswardState
    {
        public byte PasswardModel;
        public byte[] PasswardStateInfo = new byte[12];
    }
}
