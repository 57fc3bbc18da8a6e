/*
 * Upgrades the firmware of a USB HID device from a form, using either a local .p400fw file or a
 * remote image whose version list is fetched when the form loads. The start button launches a
 * BackgroundWorker whose worker thread gets the image, switches the device into its bootloader,
 * announces the transfer and its size, then streams the image as checksummed packages, each split
 * into HID reports and acknowledged before the next. The caller must set GetOrSetParameter,
 * ParameterConfigObj, ManageHid, Main and Global before use. Load must run first, because it
 * builds the progress helper that the transfer and the completion handler both call.
 */
using MIROZA.SolleTro;
using MIROZA.USBHID.P400;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    /// <summary>
    /// 固件更新界面
    /// </summary>
    public partial class FormFwUpdate : System.Windows.Forms.Form
    {
        /// <summary>
        /// 获取或设置参数模块
        /// </summary>
        public GetOrSetParameter GetOrSetParameter { get => getOrSetParameter; set => getOrSetParameter = value; }
        /// <summary>
        /// 设备参数对象
        /// </summary>
        public ParameterConfigObj ParameterConfigObj { get => parameterConfigObj; set => parameterConfigObj = value; }

        /// <summary>
        /// 硬件通信管理模块
        /// </summary>
        public ManageHid ManageHid { get => manageHid; set => manageHid = value; }
        /// <summary>
        /// 主界面共享
        /// </summary>
        public MainForm Main { set => main = value; }
        /// <summary>
        /// 软件全局信息
        /// </summary>
        public GlobalInfo Global { get => global; set => global = value; }

        // 获取参数模块
        private GetOrSetParameter getOrSetParameter;
        // 设备参数对象
        private ParameterConfigObj parameterConfigObj;
        // 硬件通信管理模块
        private ManageHid manageHid;
        // 主界面共享
        private MainForm main;
        //软件全局信息
        private GlobalInfo global;

        // 更新进度条
        private UpdateBar updateBar;
        //固件路径
        string fwPath = string.Empty;

        /// <summary>
        /// Filled by GetNetInfo from the remote version list; nothing else in this form reads it.
        /// </summary>
        string NewestVersion = string.Empty;
        /// <summary>
        /// FWUpdateInfo becomes the change log shown on load, and FWVerInfo becomes the version
        /// list in cmb_VerInfo. All three lists are cleared at the start of each GetNetInfo call,
        /// so a repeated fetch does not duplicate entries.
        /// </summary>
        public List<string> UpdateInfo = new List<string>();
        public List<string> FWUpdateInfo = new List<string>();
        public List<string> FWVerInfo = new List<string>();

        public FormFwUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 开始下载器固件传输
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startDeviceFwUpgradeBtn_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so a second click during an upgrade only logs a message.
            if (bg_UpdateFw.IsBusy)
            {
                global.LogInfo.LogInfo("正在执行", Color.Red);
                return;
            }
            // In local mode the image path must be chosen here on the UI thread; fwPath is later
            // read by GetFwData on the worker thread. Cancelling the dialog returns without
            // starting the worker.
            if (cb_UpdateLocal.Checked)
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.FileName = Application.StartupPath;//设置文件名
                openFile.Filter = "固件选择|*.p400fw";
                openFile.Multiselect = false;
                if (openFile.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fwPath = openFile.FileName;
            }
            bg_UpdateFw.RunWorkerAsync();
        }

        
        /// <summary>
        /// 更新固件线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bg_UpdateFw_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so disabling the main form is marshalled through
            // Invoke; this keeps the user from issuing other device commands during the transfer.
            // The returned ApplicationStatus becomes e.Result for the completion handler.
            main.Invoke(new Action(() => { main.Enabled = false; }));
            e.Result = processDeviceUpgrade();
        }

        /// <summary>
        /// 更新进度条发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bg_UpdateFw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// 下载器固件更新后线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bg_UpdateFw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The checks run in order, so e.Result is only cast when no exception escaped DoWork.
            // The success message appears only when the progress bar reached 100, and the bar is
            // then reset to 0 for a later run.
            if (e.Error != null)
                MessageBox.Show("下载器固件传输失败 " + e.Error.Message);
            else if ((ApplicationStatus)e.Result != ApplicationStatus.CMD_STATUS_OK)
                MessageBox.Show("下载器固件传输失败 " + e.Result.ToString());
            else if(deviceUpgradeProgressBar.Value == 100)
            {
                MessageBox.Show("下载器固件传输完毕，等待设备更新完成再使用");
                updateBar.UpdateProgressBar(0);
            }
            // This runs on the UI thread, so the main form is re-enabled directly, in every
            // branch.
            main.Enabled = true;
        }

        /// <summary>
        /// 完整的下载器固件更新过程
        /// 1、将设备切换到升级模式
        /// 2、开始发送固件
        /// 3、发送固件包大小
        /// 4、下载数据包
        /// 5、停止发送固件
        /// </summary>
        /// <returns></returns>
        public ApplicationStatus processDeviceUpgrade()        {
            // Each step runs only if the previous one returned CMD_STATUS_OK, and the first
            // failing status is returned unchanged. The image is fetched before the device leaves
            // normal mode, so a missing file or network error never leaves it stranded in the
            // bootloader. The HID connection is closed only after a complete, acknowledged
            // transfer.
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;

            List<byte> buffer = new List<byte>();
            status = GetFwData(ref buffer);
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return  status;
            }
            status = IntoBootloader();
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return status;
            }
            //设备请求进入升级
            status = getOrSetParameter.EnterDeviceUpgradeMode();
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return status;
            }
            //开始发送固件
            status = getOrSetParameter.StartDeviceUpgradeTransFirmware();
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return status;
            }
            // The size sent to the device is the byte length of exactly the array that
            // DownDataToDev then streams.
            byte[] dataBuff = buffer.ToArray();
            //发送文件大小
            status = getOrSetParameter.SendDeviceUpdgradeFirewareSize(Convert.ToUInt32(dataBuff.Length));
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return status;
            }
            //开始传输固件
            status = DownDataToDev(dataBuff);
            if (status != ApplicationStatus.CMD_STATUS_OK)            {
                return status;
            }
            manageHid.Close();
            return status;
        }
        public ApplicationStatus IntoBootloader()
        {
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            // The bootloader flag is read from parameterConfigObj after each status query. If it
            // is already set, the method returns at once without switching.
            status = getOrSetParameter.GetDeviceStatus();
            if (status != ApplicationStatus.CMD_STATUS_OK)
            {
                return status;
            }
            if (SolleTro.ConvertValue.ByteFlagToBool(parameterConfigObj._deviceInBootLoader.Enable))
            {
                return status;
            }
            else
            {
                status = getOrSetParameter.SetDeviceStatusInBootLoader();
                if (status != ApplicationStatus.CMD_STATUS_OK)
                {
                    return status;
                }
                // After the switch request the device re-enumerates, so the method waits 500 ms
                // and then makes up to 10 attempts. Each attempt rescans HID devices, waits
                // another 500 ms and, once a device is open, queries its status. It succeeds as
                // soon as the bootloader flag is set; after the tenth attempt it returns
                // CMD_DEV_INITBOOLTLADER_ERR.
                int retry = 0;
                Thread.Sleep(ApplicationConstant.TIMEOUT_500);
                while (retry < 10)
                {
                    retry+=1;
                    //重新扫描设备(同 btn_Refresh 的后台扫描；升级中主窗体已禁用，PerformClick 不会触发)
                    ManageHid.ScanningHIDDev();
                    Thread.Sleep(ApplicationConstant.TIMEOUT_500);
                    if (!ManageHid.isOpen)
                    {
                        global.LogInfo.LogInfo("设备进入Bootloader，重新连接中......" + retry.ToString(), Color.Black);
                    }
                    else
                    {
                        status = getOrSetParameter.GetDeviceStatus();
                        if (status != ApplicationStatus.CMD_STATUS_OK)
                        {
                            global.LogInfo.LogInfo("获取设备状态" + retry.ToString(), Color.Red);
                        }
                        else if (SolleTro.ConvertValue.ByteFlagToBool(parameterConfigObj._deviceInBootLoader.Enable))
                        {
                            return status;
                        }
                    }
                }
                return ApplicationStatus.CMD_DEV_INITBOOLTLADER_ERR;
            }
        }
        public ApplicationStatus GetFwData(ref List<byte> buffer)
        {
            // The whole image is read into memory and handed back through the ref parameter, which
            // replaces the caller's list.
            if (cb_UpdateLocal.Checked)
            {
                buffer = File.ReadAllBytes(fwPath).ToList();
            }
            else
            {
                string url = string.Empty;
                // An empty version list means the fetch at load time failed or returned nothing,
                // so no image address can be built.
                if (cmb_VerInfo.Items.Count == 0) { global.LogInfo.LogInfo("网络异常", Color.Red); return ApplicationStatus.CMD_SW_GETFWDATA_NET_ERR; }
                // The combo box and checkbox belong to the UI thread, so the address is built
                // inside Invoke. With rollback checked, the selected version is padded to two
                // characters with '0'; otherwise the first listed version is used. The hardware
                // version is written in hex and padded, so 10 becomes "0a".
                this.Invoke(new Action(() => {
                    if (cb_IshistoryVer.Checked)
                        url = "http://firmware.example/Prod/DLoader/P400/P400HistoryVer//" + cmb_VerInfo.Text.PadLeft(2, '0') + "//FW" + Convert.ToString(parameterConfigObj._fwVer.hardVer, 16).PadLeft(2, '0') + ".p400fw";
                    else
                        url = "http://firmware.example/Prod/DLoader/P400/P400HistoryVer//" + cmb_VerInfo.Items[0].ToString() + "//FW" + Convert.ToString(parameterConfigObj._fwVer.hardVer, 16).PadLeft(2, '0') + ".p400fw";

                }
                ));
                string errorMsg = string.Empty;
                // A null result signals failure, with the reason in errorMsg.
                byte[] fwData = RemoteFileAPI.GetUrlFileToBytes(url, ref errorMsg);
                if (fwData == null)
                {
                    global.LogInfo.LogInfo("获取固件失败" + errorMsg , Color.Red);
                    return ApplicationStatus.CMD_SW_GETFWDATA_NET_ERR;

                }
                buffer = fwData.ToList();
            }
            return ApplicationStatus.CMD_STATUS_OK;
        }

        public ApplicationStatus DownDataToDev(byte[] dataBuffer)
        {
            ApplicationStatus status = ApplicationStatus.CMD_ERROR_UNKNOW;
            uint writeCount = 0;
            // The package count is allCount / FW_PKG_SIZE, plus one more when a remainder exists.
            // For example, with a package size of 1024 and a 2500-byte image there are 2 full
            // packages plus 1 partial package of 452 bytes. An empty image sends no packages and
            // goes straight to the end-of-transfer command.
            int allCount = dataBuffer.Length;
            int partialPack = 1;
            //包传输完毕
            if(allCount % ApplicationConstant.FW_PKG_SIZE == 0)
                partialPack = 0;
            int resendCount = 0;
            for (int i=0; i < allCount / ApplicationConstant.FW_PKG_SIZE + partialPack; )
            {
                
                CMDFIlePackInfo packInfo = new CMDFIlePackInfo();
                // Package numbers are 1-based. The checksum is the plain sum of the package's
                // bytes and is sent with its size before the data itself.
                packInfo.Packet_Num = (uint)(i+1);
                //大于包大小取包大小，否则返回实际大小
                if (allCount - ApplicationConstant.FW_PKG_SIZE * i > ApplicationConstant.FW_PKG_SIZE)
                    packInfo.Package_Size = ApplicationConstant.FW_PKG_SIZE;
                else
                packInfo.Package_Size = (uint)(allCount - ApplicationConstant.FW_PKG_SIZE * i);
                for(int j = 0; j < packInfo.Package_Size; j++)
                {
                    packInfo.Package_CheckSum += dataBuffer[ApplicationConstant.FW_PKG_SIZE * i + j];
                }
                System.Diagnostics.Debug.WriteLine("发送数据包包信息" + i);
                status = getOrSetParameter.SendDeviceUpgradeFirmwareDataPkgInfo(packInfo.Package_Size, packInfo.Package_CheckSum,packInfo.Packet_Num);
                if (status != ApplicationStatus.CMD_STATUS_OK)
                {
                    return status;
                }
                Console.WriteLine("发送数据包信息" + status.ToString());
                // The package is sent as fixed-size HID reports. The last report of a short
                // package is copied into a freshly zeroed array, so its tail is sent as zeros. The
                // status of each report write is overwritten; only the acknowledgement below
                // decides the outcome.
                int remaining = Convert.ToInt32(packInfo.Package_Size);
                int subPackageCount = 0;
                while(remaining > 0)
                {
                    byte[] report = new byte[CMDFrame.ReportSize];
                    if(remaining >= CMDFrame.ReportSize)
                    Buffer.BlockCopy(dataBuffer, ApplicationConstant.FW_PKG_SIZE * i + CMDFrame.ReportSize * subPackageCount, report, 0, CMDFrame.ReportSize);
                    else
                        Buffer.BlockCopy(dataBuffer, ApplicationConstant.FW_PKG_SIZE * i + CMDFrame.ReportSize * subPackageCount, report, 0, remaining);
                    status = ManageHid.sendUsbDataByBytesofFile(report, CMDFrame.ReportSize);
                    remaining -= CMDFrame.ReportSize;
                    writeCount += CMDFrame.ReportSize;
                    subPackageCount += 1;
                }
                // On acknowledgement the loop advances and reports progress as packages done times
                // 100 divided by the total, for example 2 of 3 gives 66. Otherwise i stays
                // unchanged, so the same package is rebuilt and resent.
                status = ManageHid.waitForResp(ApplicationConstant.TIMEOUT_2000);
                if (status == ApplicationStatus.CMD_STATUS_OK)
                {
                    System.Diagnostics.Debug.WriteLine(i + " " + (allCount / ApplicationConstant.FW_PKG_SIZE + partialPack) + " " + i * 100 / (allCount / ApplicationConstant.FW_PKG_SIZE + partialPack));
                    i++;
                    resendCount = 0;
                    Console.WriteLine("校验成功");
                    updateBar.UpdateProgressBar(i * 100 / (allCount / ApplicationConstant.FW_PKG_SIZE + partialPack));
                }
                else
                {
                    writeCount -= CMDFrame.ReportSize;
                    // The counter resets after every acknowledged package, so the transfer stops
                    // only after six consecutive failures of the same package.
                    resendCount += 1;
                    if (resendCount > 5)
                    {
                        Console.WriteLine("校验失败 5");
                        return ApplicationStatus.CMD_SENDFILE_CHECK_ERROR;

                    }
                    Console.WriteLine("校验失败 " + resendCount);
                }
            }
            //传输完毕，退出回复重启信息
            return getOrSetParameter.EndDeviceUpgradeTransFirmware();
        }

        /// <summary>
        /// This Windows API call reports whether the machine has a network connection, and it gates
        /// the remote version fetch on load.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);


        public void GetNetInfo()
        {
            FWUpdateInfo.Clear();
            UpdateInfo.Clear();
            FWVerInfo.Clear();
            string[] lines = null;
            GetFileApi getFileApi = new GetFileApi();
            // Lines starting with NewestVersion or HistoryVer keep the trimmed text after the
            // first '='. FWUpdateInfo lines are passed to Utils.SplitStr with "=" and ";". All
            // other lines are ignored.
            lines = getFileApi.getUrlFileToStringArrayThread("http://firmware.example/Prod/DLoader/P400/FwP400Version.txt");
            foreach (string line in lines)
            {

                if (line.StartsWith("NewestVersion"))
                {
                    NewestVersion = line.Substring(line.IndexOf("=") + 1).Trim();
                    continue;
                }
                if (line.StartsWith("FWUpdateInfo"))
                {
                    FWUpdateInfo.Add(Utils.SplitStr("=", ";", line));
                }
                else if (line.StartsWith("HistoryVer"))
                {
                    FWVerInfo.Add(line.Substring(line.IndexOf("=") + 1).Trim());
                }


            }
        }

        private void FormFwUpdate_Load(object sender, EventArgs e)
        {
            // The progress helper must exist before any upgrade, because DownDataToDev and the
            // completion handler both call it.
            updateBar = new UpdateBar(this, deviceUpgradeProgressBar, upgradeProgressLabel);
            if (InternetGetConnectedState(0, 0))
            {
                GetNetInfo();
                for (int i = 0; i < FWUpdateInfo.Count; i++)
                    txb_UpdateLog.Text += FWUpdateInfo[i] + "\r\n";
                // Selecting the first entry makes the combo box show the same version that
                // non-rollback mode uses from Items[0].
                cmb_VerInfo.Items.AddRange(FWVerInfo.ToArray());
                if (cmb_VerInfo.Items.Count > 0)
                    cmb_VerInfo.SelectedIndex = 0;
            }
        }

        private void cb_IshistoryVer_CheckedChanged(object sender, EventArgs e)
        {
            // The version list can only be changed while rollback is selected; otherwise the first
            // listed version is used.
            cmb_VerInfo.Enabled = cb_IshistoryVer.Checked;
        }

        /// <summary>
        /// The image is fetched synchronously on the UI thread, using the same version rule and
        /// address pattern as GetFwData but without padding the version. It is saved only, not sent
        /// to the device. The file name joins the hex hardware version and the version, for example
        /// FW0a_ followed by the version.
        /// </summary>
        private void btn_DownLoadFw_Click(object sender, EventArgs e)
        {
            if (cmb_VerInfo.Items.Count == 0) { global.LogInfo.LogInfo("网络异常", Color.Red); return; }
            string ver = cb_IshistoryVer.Checked ? cmb_VerInfo.Text : cmb_VerInfo.Items[0].ToString();
            string urlFw = "http://firmware.example/Prod/DLoader/P400/P400HistoryVer//" + ver + "//FW" + Convert.ToString(parameterConfigObj._fwVer.hardVer, 16).PadLeft(2, '0') + ".p400fw";
            string errorMsg = string.Empty;
            byte[] fwData = RemoteFileAPI.GetUrlFileToBytes(urlFw, ref errorMsg);
            if (fwData == null)
            {
                global.LogInfo.LogInfo("获取数据失败" + errorMsg, Color.Red);
                return;

            }
            else
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                if (folder.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string newFile = folder.SelectedPath + "//FW" + Convert.ToString(parameterConfigObj._fwVer.hardVer, 16).PadLeft(2, '0') + "_" + ver + ".p400fw";
                File.WriteAllBytes(newFile, fwData);
                MessageBox.Show("下载完 保存路径" + newFile);
            }
            return;
        }
    }
}
