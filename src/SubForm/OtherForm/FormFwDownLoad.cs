/*
 * Lets the user fetch a firmware offline package. On load, the device's hardware version fills the
 * text box, and the version list and update log are read from a remote text file. Clicking
 * download asks for a folder, builds a remote path from the chosen version and the hardware
 * version, and writes the returned bytes to a local file. The status label shows either the
 * network error text or the message returned by DownLoadFw.
 */
using MIROZA.SolleTro;
using MIROZA.USBHID.USBOperat;
using System;
using System.IO;
using System.Windows.Forms;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// 固件离线包下载：从 FwP400Version.txt 选择版本，下载 FW&lt;硬件版本&gt;.p400fw 到文件夹
    /// </summary>
    public partial class FormFwDownLoad : Form
    {
        /// <summary>
        /// 软件全局信息（构造后赋值，加载时读取已连接设备的硬件版本）
        /// </summary>
        public GlobalInfo Global { get; set; }

        public FormFwDownLoad()
        {
            InitializeComponent();
        }

        private void FormFwDownLoad_Load(object sender, EventArgs e)
        {
            // Skipped when Global was never assigned, which leaves the box empty. hardVer is shown
            // as hex padded to two digits, so 5 becomes "05" and 0x1A becomes "1a".
            if (Global != null && Global.ParameterConfigObj != null)
                txb_HwVer.Text = Convert.ToString(Global.ParameterConfigObj._fwVer.hardVer, 16).PadLeft(2, '0');
            GetNetInfo();
        }

        /// <summary>
        /// 读取 FwP400Version.txt：HistoryVer=版本 填入列表，FWUpdateInfo=说明; 填入更新记录
        /// </summary>
        internal void GetNetInfo()
        {
            // Clearing first lets a repeated call rebuild the list and log instead of appending
            // duplicates.
            cmb_VerInfo.Items.Clear();
            txb_UpdateLog.Text = string.Empty;
            string[] lines = new GetFileApi().getUrlFileToStringArrayThread(ApplicationConstant.InfoPath_P400);
            foreach (string line in lines)
            {
                // FWUpdateInfo is tested before HistoryVer, and lines matching neither prefix are
                // ignored. For a HistoryVer line, everything after the first "=" is taken and
                // trimmed, so "HistoryVer= 1.2" adds "1.2".
                if (line.StartsWith("FWUpdateInfo"))
                    txb_UpdateLog.Text += Utils.SplitStr("=", ";", line) + "\r\n";
                else if (line.StartsWith("HistoryVer"))
                    cmb_VerInfo.Items.Add(line.Substring(line.IndexOf("=") + 1).Trim());
            }
            // An empty list means nothing usable came back, so the network error text is shown and
            // DownLoadFw will refuse.
            if (cmb_VerInfo.Items.Count > 0)
                cmb_VerInfo.SelectedIndex = 0;
            else
                lab_State.Text = "网络异常";
        }

        private void btn_DownLoad_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Cancelling the folder dialog leaves the previous status text unchanged.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            lab_State.Text = DownLoadFw(dialog.SelectedPath);
        }

        /// <summary>
        /// 下载所选版本的固件到 folder//FW&lt;硬件版本&gt;_&lt;版本&gt;.p400fw，返回结果提示
        /// </summary>
        internal string DownLoadFw(string folder)
        {
            // With nothing selected, the method returns the same network error text without making
            // any request.
            if (cmb_VerInfo.SelectedIndex < 0)
                return "网络异常";
            // The box can be edited by hand, so the text is trimmed and padded again; typing 5
            // gives "05".
            string hwVer = txb_HwVer.Text.Trim().PadLeft(2, '0');
            // The URL is joined with "//" as FwURL_P400 // version // FwName + hw + suffix.
            string url = ApplicationConstant.FwURL_P400 + "//" + cmb_VerInfo.Text + "//" + ApplicationConstant.FwName + hwVer + ApplicationConstant.Suffix_P400Fw;
            string errorMsg = string.Empty;
            byte[] fwData = RemoteFileAPI.GetUrlFileToBytes(url, ref errorMsg);
            // A null result counts as failure, and whatever the callee placed in errorMsg through
            // ref is appended.
            if (fwData == null)
                return "获取数据失败" + errorMsg;
            // The saved name adds "_" + version, so different versions can sit in one folder.
            // WriteAllBytes overwrites any file that already has the same name.
            string newFile = Path.Combine(folder, ApplicationConstant.FwName + hwVer + "_" + cmb_VerInfo.Text + ApplicationConstant.Suffix_P400Fw);
            File.WriteAllBytes(newFile, fwData);
            return "下载完 保存路径" + newFile;
        }
    }
}
