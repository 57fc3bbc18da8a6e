using MIROZA.USBHID.P400;
using System;
using System.Text;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// P400 命令层：每个方法发一条64字节命令帧，等应答，结果写入 ParameterConfigObj
    /// </summary>
    public class GetOrSetParameter
    {
        private readonly ManageHid manageHid;
        private readonly ParameterConfigObj parameterConfigObj;

        /// <summary>
        /// logInfo 未使用（命令结果由调用方输出），保留参数与调用方一致
        /// </summary>
        public GetOrSetParameter(ManageHid manageHid, ParameterConfigObj parameterConfigObj, UpdateLogInfo logInfo)
        {
            this.manageHid = manageHid;
            this.parameterConfigObj = parameterConfigObj;
        }

        #region 读设备信息
        /// <summary>
        /// 设备状态：是否在Bootloader中
        /// </summary>
        public ApplicationStatus GetDeviceStatus()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_STATUS, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
                parameterConfigObj._deviceInBootLoader.Enable = data[0];
            return status;
        }

        /// <summary>
        /// 固件版本（3字节）和硬件版本（1字节）
        /// </summary>
        public ApplicationStatus GetFirmWareVersion()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_VERSION, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
            {
                Buffer.BlockCopy(data, 0, parameterConfigObj._fwVer.fwVer, 0, 3);
                parameterConfigObj._fwVer.hardVer = data[3];
            }
            return status;
        }

        public ApplicationStatus GetProductSN()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_PRODUCT_SN, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
                Buffer.BlockCopy(data, 0, parameterConfigObj._productSN.productSN, 0, 12);
            return status;
        }

        /// <summary>
        /// 授权位图（48字节）
        /// </summary>
        public ApplicationStatus GetLience()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_LICENCE, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
                Buffer.BlockCopy(data, 0, parameterConfigObj._lienceData.licenceData, 0, 48);
            return status;
        }

        /// <summary>
        /// 随机SN（24字节）
        /// </summary>
        public ApplicationStatus GetRandonSeriesNumber()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_RANDOM_SN, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
                Buffer.BlockCopy(data, 0, parameterConfigObj._deviceRadonSeriesNumber.deviceRandomSeriesNumber, 0, 24);
            return status;
        }

        /// <summary>
        /// 密码模式（1字节）和密码（12字节）
        /// </summary>
        public ApplicationStatus GetDevPasswardState()
        {
            byte[] data;
            ApplicationStatus status = Command(CMDFrame.GET_PASSWORD_STATE, null, out data);
            if (status == ApplicationStatus.CMD_STATUS_OK)
            {
                parameterConfigObj._devPasswardState.PasswardModel = data[0];
                Buffer.BlockCopy(data, 1, parameterConfigObj._devPasswardState.PasswardStateInfo, 0, 12);
            }
            return status;
        }
        #endregion

        #region 模式切换（应答后设备断开，下次扫描以新模式出现）
        public ApplicationStatus SetDeviceStatusInBootLoader()
        {
            byte[] data;
            return Command(CMDFrame.TO_BOOTLOADER, null, out data);
        }

        public ApplicationStatus SetDeviceStatusInAPP()
        {
            byte[] data;
            return Command(CMDFrame.TO_APP, null, out data);
        }
        #endregion

        #region 固件升级（Bootloader中）
        public ApplicationStatus EnterDeviceUpgradeMode()
        {
            byte[] data;
            return Command(CMDFrame.UPGRADE_ENTER, null, out data);
        }

        public ApplicationStatus StartDeviceUpgradeTransFirmware()
        {
            byte[] data;
            return Command(CMDFrame.UPGRADE_START, null, out data);
        }

        public ApplicationStatus SendDeviceUpdgradeFirewareSize(uint size)
        {
            byte[] data;
            return Command(CMDFrame.UPGRADE_SIZE, BitConverter.GetBytes(size), out data);
        }

        /// <summary>
        /// 数据包信息；之后发包数据，再用 ManageHid.waitForResp 等校验结果
        /// </summary>
        public ApplicationStatus SendDeviceUpgradeFirmwareDataPkgInfo(uint size, uint checkSum, uint packetNum)
        {
            byte[] data;
            return Command(CMDFrame.UPGRADE_PKG, PackageInfo(size, checkSum, packetNum), out data);
        }

        /// <summary>
        /// 传输结束，设备保存固件后重启到应用程序
        /// </summary>
        public ApplicationStatus EndDeviceUpgradeTransFirmware()
        {
            byte[] data;
            return Command(CMDFrame.UPGRADE_END, null, out data);
        }
        #endregion

        #region 镜像文件下载
        /// <summary>
        /// 开始发送镜像文件：长度和文件名（UTF-8，最多56字节）
        /// </summary>
        public ApplicationStatus StartSendBelmeza(uint length, string name)
        {
            byte[] nameBytes = Encoding.UTF8.GetBytes(name ?? string.Empty);
            byte[] payload = new byte[4 + Math.Min(nameBytes.Length, CMDFrame.CmdPayloadMax - 4)];
            BitConverter.GetBytes(length).CopyTo(payload, 0);
            Buffer.BlockCopy(nameBytes, 0, payload, 4, payload.Length - 4);
            byte[] data;
            return Command(CMDFrame.IMAGE_START, payload, out data);
        }

        public ApplicationStatus SendBelmezaPkg(uint size, uint checkSum, uint packetNum)
        {
            byte[] data;
            return Command(CMDFrame.IMAGE_PKG, PackageInfo(size, checkSum, packetNum), out data);
        }

        public ApplicationStatus EndSendBelmeza()
        {
            byte[] data;
            return Command(CMDFrame.IMAGE_END, null, out data);
        }
        #endregion

        #region 授权
        /// <summary>
        /// 发送授权文件：分段（偏移2字节 + 最多58字节数据），最后由结束命令取设备的判定
        /// </summary>
        public ApplicationStatus SendLicence(byte[] licence)
        {
            byte[] data;
            ApplicationStatus status = ApplicationStatus.CMD_PARAMETER_ERROR;
            const int chunk = CMDFrame.CmdPayloadMax - 2;
            for (int offset = 0; offset < licence.Length; offset += chunk)
            {
                byte[] payload = new byte[2 + Math.Min(chunk, licence.Length - offset)];
                BitConverter.GetBytes((ushort)offset).CopyTo(payload, 0);
                Buffer.BlockCopy(licence, offset, payload, 2, payload.Length - 2);
                status = Command(CMDFrame.LICENCE_DATA, payload, out data);
                if (status != ApplicationStatus.CMD_STATUS_OK)
                    return status;
            }
            if (status != ApplicationStatus.CMD_STATUS_OK)
                return status;
            return Command(CMDFrame.LICENCE_END, BitConverter.GetBytes((ushort)licence.Length), out data);
        }
        #endregion

        private static byte[] PackageInfo(uint size, uint checkSum, uint packetNum)
        {
            byte[] payload = new byte[12];
            BitConverter.GetBytes(size).CopyTo(payload, 0);
            BitConverter.GetBytes(checkSum).CopyTo(payload, 4);
            BitConverter.GetBytes(packetNum).CopyTo(payload, 8);
            return payload;
        }

        /// <summary>
        /// 发命令并取应答数据
        /// </summary>
        private ApplicationStatus Command(byte cmd, byte[] payload, out byte[] data)
        {
            data = null;
            byte[] answer;
            ApplicationStatus status = manageHid.Transfer(CMDFrame.Build(cmd, payload), ApplicationConstant.TIMEOUT_1000, out answer);
            if (status == ApplicationStatus.CMD_STATUS_OK)
                data = CMDFrame.Payload(answer);
            return status;
        }
    }
}
