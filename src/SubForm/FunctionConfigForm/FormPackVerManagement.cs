/*
 * Fetches a remote list of chip resource packs, shows each pack's local and newest version in the
 * grid, and downloads the chosen pack on a background worker before offering a restart. On load,
 * GetNetInfo parses the remote text lines into globalInfo.NetPackFileVer and RefreshInfo builds
 * one grid row per entry, storing the entry in the row's Tag. A click in the button column copies
 * that Tag into verInfo and starts bg_DownLoad, whose DoWork reads verInfo to build the download
 * URL and local path. Selecting a row prints that entry's update notes to the log.
 */
using MIROZA.SolleTro;
using MIROZA.EntityClass;
using MIROZA.USBHID.USBOperat;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    public partial class FormPackVerManagement : Form
    {
        GlobalInfo globalInfo;
        UpdateLogInfo LogInfo;
        UpdateBar updateBar;
        ManageHid manageHid;
        /// <summary>
        /// Written by the click handler only when the worker is idle, then read by DoWork, so it
        /// cannot change during a download.
        /// </summary>
        PackFileVerInfo verInfo;//下载中的文件信息
        public FormPackVerManagement(GlobalInfo globalInfo,ManageHid manageHid)
        {
            InitializeComponent();

            LogInfo = globalInfo.LogInfo;
            updateBar = new UpdateBar(this, deviceUpgradeProgressBar, upgradeProgressLabel);
            this.globalInfo = globalInfo;
            ControlStyle.InitDataGeidViewStyle(dgv_PackFile);
            this.manageHid = manageHid;
        }
        //获取文件版本信息
        private void FormPackVerManagement_Load(object sender, EventArgs e)
        {
            GetNetInfo();
            RefreshInfo();
        }

        private void GetNetInfo()
        {
            // The list lives on globalInfo, so it is cleared first to avoid keeping entries from
            // an earlier load.
            globalInfo.NetPackFileVer.Clear();
            GetFileApi getfileApi = new GetFileApi();
            string[] lines = getfileApi.getUrlFileToStringArrayThread(ApplicationConstant.PackFileVerInfo);
            // An empty result is only logged; the loop then adds nothing and the grid stays empty.
            if (lines.Length == 0) LogInfo.LogInfo("网络异常", Color.Red);
            PackFileVerInfo info=null;
            foreach(string line in lines)
            {
                // An "ic" line starts a new entry named by the text after the first "="; for
                // "ic1=ABC" the name is "ABC" and the URL is PackFileURL + "//ABC" + Suffix_Pack.
                if(line.StartsWith("ic"))
                {
                    info = new PackFileVerInfo();
                    info.Name = line.Substring(line.IndexOf("=")+1).Trim();
                    info.Url = ApplicationConstant.PackFileURL + "//"+info.Name+ApplicationConstant.Suffix_Pack;
                }
                if(line.StartsWith("UpdateInfo"))
                {
                    // An entry enters the list on its first UpdateInfo line; an entry with none is
                    // never listed.
                    if(info != null)
                    {
                        info.UpdateInfo.Add(Utils.SplitStr("=", ";", line));
                        info.Ver = globalInfo.GetLocalPackFileVer(info.Name);
                       // The Contains check stops each further note line of the same entry from
                       // adding it again.
                       if (!globalInfo.NetPackFileVer.Contains(info)) globalInfo.NetPackFileVer.Add(info);
                    }
                }
                else if(line.StartsWith("Ver"))
                {
                    // NewVer is set on the same object already in the list, so a "Ver=3" line may
                    // come before or after the notes and still yields 3.
                    info.NewVer = Convert.ToInt32(line.Substring(line.IndexOf("=") + 1).Trim());
                }
            }
        }
        //刷新数据
        private void RefreshInfo()
        {
            // Row i matches list index i because the grid starts empty and rows are appended in
            // order.
            for(int i = 0;i<globalInfo.NetPackFileVer.Count;i++)
            {
                dgv_PackFile.Rows.Add();
                dgv_PackFile.Rows[i].Tag = globalInfo.NetPackFileVer[i];
                dgv_PackFile.Rows[i].Cells[0].Value = globalInfo.NetPackFileVer[i].Name;
                dgv_PackFile.Rows[i].Cells[1].Value = globalInfo.NetPackFileVer[i].Ver;
                dgv_PackFile.Rows[i].Cells[2].Value = globalInfo.NetPackFileVer[i].NewVer;
                DataGridViewButtonCell buttonCell = dgv_PackFile.Rows[i].Cells[3] as DataGridViewButtonCell;
                // Equal versions make the button read-only with the up-to-date text; local version
                // 0 shows "下载", and anything else, e.g. 2 against 3, shows "更新".
                buttonCell.ReadOnly= globalInfo.NetPackFileVer[i].Ver ==globalInfo.NetPackFileVer[i].NewVer;
                if( globalInfo.NetPackFileVer[i].Ver ==globalInfo.NetPackFileVer[i].NewVer)
                    dgv_PackFile.Rows[i].Cells[3].Value = "已是最新版本";
                else if (globalInfo.NetPackFileVer[i].Ver == 0)
                    dgv_PackFile.Rows[i].Cells[3].Value = "下载";
                else
                    dgv_PackFile.Rows[i].Cells[3].Value = "更新";
               
            }
        }

        private void dgv_FileList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgv_PackFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the button column counts; the header row has index -1.
            if (e.ColumnIndex != 3 || e.RowIndex < 0) return;
            if(bg_DownLoad.IsBusy)
            {
                // verInfo still points to the running download, so the message names that pack.
                LogInfo.LogInfo(verInfo.Name+"等待上一个下载完再操作", Color.Red);
            }
            else
            {
                verInfo = dgv_PackFile.Rows[e.RowIndex].Tag as PackFileVerInfo;
                // The decision uses the status text written by RefreshInfo, not the version
                // numbers.
                if(dgv_PackFile.Rows[e.RowIndex].Cells[3].Value.ToString() == "已是最新版本")
                {
                    LogInfo.LogInfo(verInfo.Name + "已是最新版本,无需更新，有问题联系技术支持", Color.Red);
                }else  bg_DownLoad.RunWorkerAsync();
            }
        }

        private void bg_DownLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            string baseDir = Path.GetFullPath(ApplicationConstant.LocalPackFilePath);
            // The full path must stay inside the pack folder, so a name that resolves elsewhere,
            // such as one holding "..", is rejected before any download.
            string path = Path.GetFullPath(Path.Combine(baseDir, verInfo.Name + ApplicationConstant.Suffix_Pack));
            if (!path.StartsWith(baseDir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                LogInfo.LogInfo("下载失败" + verInfo.Name, Color.Red);
                return;
            }
            //下载
            LogInfo.LogInfo(verInfo.Name+"开始下载......");
            // Progress goes to the bar through updateBar; null means the download failed.
            byte[] data = RemoteFileAPI.GetUrlFileToBytes(verInfo.Url,LogInfo,updateBar);
            if(data == null)
            {
                LogInfo.LogInfo("下载失败" + verInfo.Name, Color.Red);
            }
            else
            {
                if (!Directory.Exists(ApplicationConstant.LocalPackFilePath))
                {
                    Directory.CreateDirectory(ApplicationConstant.LocalPackFilePath);
                }
                File.WriteAllBytes( path,data);
                //是否重新启动软件
                if (System.Windows.Forms.MessageBox.Show("下载完成，数据包需要软件重启生效，点击确定软件将立即重启,也可取消稍后重启", "提示",MessageBoxButtons.OKCancel, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly)== System.Windows.Forms.DialogResult.OK) //如果点击“确定”按钮 
                {
                    //关闭USB
                    if (manageHid.isOpen)
                    {
                        // The device is closed before the application exits.
                        manageHid.OpenOrCloseDev();
                    }
                    //退出与重启放到界面线程(工作线程里退出会在界面线程绘制时释放窗体)
                    this.Invoke((MethodInvoker)delegate
                    {
                        Application.Exit();
                        System.Diagnostics.Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    });
                }
                else
                {
                    LogInfo.LogInfo("下载完成，重启软件生效",Color.Green);
                } 
            }
            

        }

       
        //更新日志
        private void dgv_PackFile_SelectionChanged(object sender, EventArgs e)
        {
            // Rows can be selected during RefreshInfo before their Tag is set, hence both guards.
            if (dgv_PackFile.SelectedRows.Count == 0) return;
            PackFileVerInfo info = dgv_PackFile.SelectedRows[0].Tag as PackFileVerInfo;
            if (info == null) return;
            // Clearing means the notes replace any earlier messages, download logs included.
            LogInfo.Clear();
            LogInfo.LogInfo(info.Name+"更新信息",Color.Blue);
            for(int i = 0;i<info.UpdateInfo.Count;i++)
            {
                LogInfo.LogInfo(info.UpdateInfo[i], Color.Black);
            }
        }

    }
}
