using MIROZA.SolleTro;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// 软件更新：服务器最新版本（SoftwareVersion.txt）与本软件版本日期对比，下载新版本
    /// </summary>
    public partial class FormSoftworeUpdate : Form
    {
        //服务器最新版本，与 dtVer 同格式 yyyyMMdd
        internal string NewestVersion = string.Empty;

        public FormSoftworeUpdate()
        {
            InitializeComponent();
        }

        private void FormSoftworeUpdate_Load(object sender, EventArgs e)
        {
            GetNetInfo();
        }

        #region 版本信息
        /// <summary>
        /// 读取 SoftwareVersion.txt：NewestVersion=yyyyMMdd，UpdateInfo=说明;
        /// </summary>
        internal void GetNetInfo()
        {
            NewestVersion = string.Empty;
            List<string> updateInfo = new List<string>();
            string[] lines = new GetFileApi().getUrlFileToStringArrayThread(ApplicationConstant.SoftwareVerInfo);
            foreach (string line in lines)
            {
                if (line.StartsWith("NewestVersion"))
                    NewestVersion = line.Substring(line.IndexOf("=") + 1).Trim();
                else if (line.StartsWith("UpdateInfo"))
                    updateInfo.Add(Utils.SplitStr("=", ";", line));
            }
            string curVer = ApplicationConstant.dtVer.ToString("yyyyMMdd");
            lab_CurVer.Text = curVer;
            lab_NewVer.Text = NewestVersion;
            txb_UpdateLog.Text = string.Join("\r\n", updateInfo);
            if (NewestVersion == string.Empty)
            {
                lab_State.Text = "网络异常";
                btn_DownLoad.Enabled = false;
                return;
            }
            btn_DownLoad.Enabled = string.CompareOrdinal(NewestVersion, curVer) > 0;
            lab_State.Text = btn_DownLoad.Enabled ? "有新版本" : "已是最新版本";
            ShowPic(pictureBox1, ApplicationConstant.Pic1URL);
            ShowPic(pictureBox2, ApplicationConstant.Pic2URL);
        }

        private void ShowPic(PictureBox pictureBox, string url)
        {
            string errorMsg = string.Empty;
            byte[] pic = RemoteFileAPI.GetUrlFileToBytes(url, ref errorMsg);
            if (pic != null)
                pictureBox.Image = Image.FromStream(new MemoryStream(pic));
        }
        #endregion

        #region 下载
        private void btn_DownLoad_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            lab_State.Text = DownLoadSoftware(dialog.SelectedPath);
        }

        /// <summary>
        /// 下载 P400Software//MIROZA_&lt;版本&gt;.zip 到 folder，返回结果提示
        /// </summary>
        internal string DownLoadSoftware(string folder)
        {
            string name = ApplicationConstant.SoftworeName.Trim() + "_" + NewestVersion + ".zip";
            string errorMsg = string.Empty;
            byte[] data = RemoteFileAPI.GetUrlFileToBytes(ApplicationConstant.SoftwareURL + "//" + name, ref errorMsg);
            if (data == null)
                return "下载失败" + errorMsg;
            string newFile = Path.Combine(folder, name);
            File.WriteAllBytes(newFile, data);
            return "下载完 保存路径" + newFile;
        }
        #endregion
    }
}
