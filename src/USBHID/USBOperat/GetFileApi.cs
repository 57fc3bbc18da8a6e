using System;
using System.IO;
using System.Text;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 获取服务器文本文件
    /// </summary>
    internal class GetFileApi
    {
        /// <summary>
        /// 下载文本文件（UTF-8）并按行返回，空行去掉；失败时返回空数组，从不返回 null。
        /// 调用方在工作线程或页面加载时调用，下载在当前线程完成。
        /// </summary>
        public string[] getUrlFileToStringArrayThread(string url)
        {
            string errorMsg = string.Empty;
            byte[] data = RemoteFileAPI.GetUrlFileToBytes(url, ref errorMsg);
            if (data == null)
            {
                Console.WriteLine("GetFileApi=>" + errorMsg);
                return new string[0];
            }
            using (StreamReader reader = new StreamReader(new MemoryStream(data), Encoding.UTF8, true))
            {
                return reader.ReadToEnd().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
