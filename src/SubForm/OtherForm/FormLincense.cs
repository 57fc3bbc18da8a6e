using MIROZA.EntityClass;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// 新增芯片支持：显示设备SN和已支持芯片，向设备发送授权文件
    /// </summary>
    public partial class FormLincense : Form
    {
        GlobalInfo globalInfo;
        ManageHid manageHid;
        GetOrSetParameter getOrSetParameter;
        ParameterConfigObj parameterConfigObj;

        /// <summary>
        /// MainForm 启动时解析的授权名称列表
        /// </summary>
        public List<LicenseInfo> LicenseInfos { get; set; }

        /// <summary>
        /// LicenseInfos is not set here; until the caller sets it, every chip is listed as "ID n".
        /// </summary>
        public FormLincense(GlobalInfo globalInfo, ManageHid manageHid, GetOrSetParameter getOrSetParameter, ParameterConfigObj parameterConfigObj)
        {
            InitializeComponent();
            this.globalInfo = globalInfo;
            this.manageHid = manageHid;
            this.getOrSetParameter = getOrSetParameter;
            this.parameterConfigObj = parameterConfigObj;
        }

        private void FormLincense_Load(object sender, EventArgs e)
        {
            RefreshDevInfo();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            RefreshDevInfo();
        }

        /// <summary>
        /// 读唯一SN、随机SN和授权位图
        /// </summary>
        private void RefreshDevInfo()
        {
            if (!manageHid.isOpen)
            {
                ShowResult("设备未连接", Color.Red);
                return;
            }
            // The three reads run in order and stop at the first status that is not OK. That
            // status is shown, and the text boxes keep their earlier contents.
            ApplicationStatus status = getOrSetParameter.GetProductSN();
            if (status == ApplicationStatus.CMD_STATUS_OK)
                status = getOrSetParameter.GetRandonSeriesNumber();
            if (status == ApplicationStatus.CMD_STATUS_OK)
                status = getOrSetParameter.GetLience();
            if (status != ApplicationStatus.CMD_STATUS_OK)
            {
                ShowResult(ApplicationConstant.TipInfo(status), Color.Red);
                return;
            }
            txb_ProductSN.Text = parameterConfigObj._productSN.ToString();
            txb_RandonSN.Text = parameterConfigObj._deviceRadonSeriesNumber.ToString();
            txb_Chips.Text = SupportedChips(parameterConfigObj._lienceData.licenceData);
        }

        /// <summary>
        /// 授权位图中置位的ID（每ID两位，取低位），名称取自 MainForm 解析的授权列表
        /// </summary>
        private string SupportedChips(byte[] licence)
        {
            StringBuilder text = new StringBuilder();
            // Each byte holds four IDs, two bits each, and only the low bit of a pair counts.
            // Example: id 6 reads byte 1 with shift 4; byte 0 = 0x05 lists IDs 0 and 1.
            for (int id = 0; id < licence.Length * 4; id++)
            {
                if (((licence[id / 4] >> ((id % 4) * 2)) & 0x01) == 0)
                    continue;
                // Find returns the first entry with a matching ID.
                LicenseInfo info = LicenseInfos?.Find(l => l.LicenseID == id);
                text.Append(info == null ? "ID " + id : info.LicenseStr.Trim()).Append("  ");
            }
            return text.ToString();
        }

        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "授权文件|*.*";
            openFile.Multiselect = false;
            if (openFile.ShowDialog() != DialogResult.OK)
                return;
            txb_LicenseFile.Text = openFile.FileName;
        }

        private void btn_SendLicense_Click(object sender, EventArgs e)
        {
            if (!manageHid.isOpen)
            {
                ShowResult("设备未连接", Color.Red);
                return;
            }
            // File.Exists is false for an empty path. A path typed into the editable box is also
            // accepted.
            if (!File.Exists(txb_LicenseFile.Text))
            {
                ShowResult("请选择授权文件", Color.Red);
                return;
            }
            ApplicationStatus status = getOrSetParameter.SendLicence(File.ReadAllBytes(txb_LicenseFile.Text));
            if (status == ApplicationStatus.CMD_STATUS_OK)
            {
                ShowResult("授权成功", Color.Green);
                // The re-read updates the chip list; if it fails, its message replaces the success
                // text.
                RefreshDevInfo();
            }
            else if (status == ApplicationStatus.CMD_STAUS_ERROR)
                ShowResult("设备拒绝了该授权文件", Color.Red);
            else
                ShowResult("授权失败：" + ApplicationConstant.TipInfo(status), Color.Red);
        }

        private void ShowResult(string text, Color color)
        {
            lab_Result.Text = text;
            lab_Result.ForeColor = color;
            globalInfo.LogInfo.LogInfo(text, color);
        }
    }
}
