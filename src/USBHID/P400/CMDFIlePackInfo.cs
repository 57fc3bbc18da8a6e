using System;

namespace MIROZA.USBHID.P400
{
    /// <summary>
    /// 数据包信息：固件升级和镜像文件下载时每个4096字节数据包的包号、大小和字节和
    /// </summary>
    internal class CMDFIlePackInfo
    {
        /// <summary>
        /// 包号，从1开始
        /// </summary>
        public uint Packet_Num;
        /// <summary>
        /// 包大小，最大4096
        /// </summary>
        public uint Package_Size;
        /// <summary>
        /// 包内各字节之和
        /// </summary>
        public uint Package_CheckSum;
    }

    /// <summary>
    /// The P400 command set and 64-byte frame layout (the only definition in the program).
    /// Command frame (host to device): [0] 0xA5, [1] command, [2] payload length (0..60),
    /// [3..62] payload, [63] byte sum of bytes 0..62.
    /// Answer frame (device to host): [0] 0x5A, [1] command (PKG_ACK after a packet's data),
    /// [2] status, [3] payload length (0..59), [4..62] payload, [63] byte sum of bytes 0..62.
    /// Numbers are little-endian. A packet is announced by a PKG command (size, byte sum, number)
    /// and followed by its bytes in 64-byte reports, the last one zero-padded; the device answers
    /// PKG_ACK with OK or CHECKSUM.
    /// </summary>
    internal static class CMDFrame
    {
        #region 帧格式
        public const int ReportSize = 64;
        public const byte SofCmd = 0xA5;
        public const byte SofAnswer = 0x5A;
        public const int CmdPayload = 3;
        public const int CmdPayloadMax = 60;
        public const int AnswerStatus = 2;
        public const int AnswerLength = 3;
        public const int AnswerPayload = 4;
        #endregion

        #region 命令码
        public const byte GET_STATUS = 0x01;
        public const byte GET_VERSION = 0x02;
        public const byte GET_PRODUCT_SN = 0x03;
        public const byte GET_LICENCE = 0x04;
        public const byte GET_RANDOM_SN = 0x05;
        public const byte GET_PASSWORD_STATE = 0x06;
        public const byte TO_BOOTLOADER = 0x10;
        public const byte TO_APP = 0x11;
        public const byte UPGRADE_ENTER = 0x20;
        public const byte UPGRADE_START = 0x21;
        public const byte UPGRADE_SIZE = 0x22;
        public const byte UPGRADE_PKG = 0x23;
        public const byte UPGRADE_END = 0x24;
        public const byte IMAGE_START = 0x30;
        public const byte IMAGE_PKG = 0x31;
        public const byte IMAGE_END = 0x32;
        public const byte LICENCE_DATA = 0x40;
        public const byte LICENCE_END = 0x41;
        public const byte PKG_ACK = 0x7F;
        #endregion

        #region 应答状态
        public const byte ST_OK = 0;
        public const byte ST_CHECKSUM = 1;
        public const byte ST_REFUSED = 2;
        public const byte ST_PARAM = 3;
        public const byte ST_UNKNOWN = 4;
        public const byte ST_NEED_APP = 5;
        public const byte ST_NEED_BOOT = 6;
        #endregion

        /// <summary>
        /// 组命令帧
        /// </summary>
        public static byte[] Build(byte cmd, byte[] payload)
        {
            byte[] frame = new byte[ReportSize];
            frame[0] = SofCmd;
            frame[1] = cmd;
            if (payload != null)
            {
                frame[2] = (byte)payload.Length;
                Buffer.BlockCopy(payload, 0, frame, CmdPayload, payload.Length);
            }
            frame[ReportSize - 1] = Sum(frame);
            return frame;
        }

        /// <summary>
        /// 应答帧的状态；帧头或校验不对时返回 CMD_ERROR_UNKNOW
        /// </summary>
        public static ApplicationStatus Status(byte[] answer)
        {
            if (answer[0] != SofAnswer || answer[ReportSize - 1] != Sum(answer))
                return ApplicationStatus.CMD_ERROR_UNKNOW;
            switch (answer[AnswerStatus])
            {
                case ST_OK: return ApplicationStatus.CMD_STATUS_OK;
                case ST_CHECKSUM: return ApplicationStatus.CMD_SENDFILE_CHECK_ERROR;
                case ST_REFUSED: return ApplicationStatus.CMD_STAUS_ERROR;
                case ST_PARAM: return ApplicationStatus.CMD_PARAMETER_ERROR;
                case ST_NEED_APP: return ApplicationStatus.CMD_DEV_BootLoader;
                case ST_NEED_BOOT: return ApplicationStatus.CMD_DEV_APP;
                default: return ApplicationStatus.CMD_ERROR_UNKNOW;
            }
        }

        /// <summary>
        /// 应答帧的数据部分
        /// </summary>
        public static byte[] Payload(byte[] answer)
        {
            byte[] data = new byte[Math.Min((int)answer[AnswerLength], ReportSize - 1 - AnswerPayload)];
            Buffer.BlockCopy(answer, AnswerPayload, data, 0, data.Length);
            return data;
        }

        private static byte Sum(byte[] frame)
        {
            byte sum = 0;
            for (int i = 0; i < ReportSize - 1; i++)
                sum += frame[i];
            return sum;
        }
    }
}
