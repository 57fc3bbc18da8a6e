/*
 * Downloads a URL into a byte array, and reports whether the machine has a connection through the
 * Windows wininet call. Both public download overloads feed into the private reader. One hands the
 * failure text back through a ref string; the other writes it in red to an UpdateLogInfo and can
 * drive an UpdateBar while bytes arrive. Any exception from creating the request, getting the
 * response or reading is caught and becomes a null result, with the URL and the exception message
 * as the reason.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 服务器文件下载与网络状态。请求走 WebRequest 的默认代理（Mono 读取 http_proxy）；
    /// 404 或无网络时返回 null 并给出原因，不抛出异常。
    /// </summary>
    internal static class RemoteFileAPI
    {
        #region 网络状态
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);

        /// <summary>
        /// 是否已连接网络
        /// </summary>
        public static bool InternetGetConnectedState()
        {
            // Both arguments are passed as 0, and only the returned bool is used.
            return InternetGetConnectedState(0, 0);
        }
        #endregion

        #region 下载
        /// <summary>
        /// 下载文件，失败返回 null，errorMsg 为失败原因
        /// </summary>
        public static byte[] GetUrlFileToBytes(string url, ref string errorMsg)
        {
            // A null bar means no progress updates are made.
            return GetUrlFileToBytes(url, ref errorMsg, null);
        }

        /// <summary>
        /// 下载文件并显示进度（可在工作线程调用），失败返回 null，原因写入日志
        /// </summary>
        public static byte[] GetUrlFileToBytes(string url, UpdateLogInfo logInfo, UpdateBar updateBar)
        {
            string errorMsg = string.Empty;
            // errorMsg stays empty on success, and it is logged only when the result is null and a
            // log was given.
            byte[] data = GetUrlFileToBytes(url, ref errorMsg, updateBar);
            if (data == null && logInfo != null)
                logInfo.LogInfo(errorMsg, Color.Red);
            return data;
        }

        private static byte[] GetUrlFileToBytes(string url, ref string errorMsg, UpdateBar updateBar)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    // ContentLength is -1 when the server sends no length. The total > 0 check
                    // below then skips progress instead of producing a negative or meaningless
                    // percentage.
                    long total = response.ContentLength;
                    byte[] buffer = new byte[4096];
                    int len;
                    while ((len = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, len);
                        if (updateBar != null && total > 0)
                            updateBar.UpdateProgressBar((int)(ms.Length * 100 / total));
                    }
                    // The whole buffer is copied out before the using blocks dispose the streams.
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                // WebException: 404、无网络、代理不可达；UriFormatException: 地址错误
                errorMsg = url + " " + ex.Message;
                return null;
            }
        }
        #endregion
    }
}
