using System;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 设备打开状态变化事件参数
    /// </summary>
    public class DevStateEventArgs : EventArgs
    {
        /// <summary>
        /// 设备是否打开
        /// </summary>
        public bool isOpen;
    }
}
