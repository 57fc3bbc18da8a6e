/*
 * Main window of a desktop tool that talks to a USB HID device and shows one configuration page at
 * a time inside Panel_Content. MainForm_Load builds the shared GlobalInfo, the HID manager and the
 * parameter accessor. A background worker then parses the chip package files under IcPack and
 * loads the license name list, either downloaded or from an encrypted local cache. When that
 * finishes, InitSubForm creates the child pages and InitLanguage applies the saved language. Menu
 * buttons copy values from one page into globalInfo before OpenForm embeds the next page, and
 * device open/close events trigger RefreshInfo. On closing, chip info and basic config are
 * serialized into application settings, which InitSubForm reads back on the next start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using MIROZA.FileUtils.P400;
using MIROZA.EntityClass;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.USBHID.USBOperat;
using MIROZA.EntityClass.PackFileIcInfo;
using MIROZA.SolleTro;
using System.Drawing.Drawing2D;
using MIROZA.Properties;
using MIROZA.SubForm.ControlAbout;
using MIROZA.SubForm.OtherForm;

namespace MIROZA
{
    public partial class MainForm : Form
    {
        #region 字段属性
        /// <summary>
        /// Shared state created in MainForm_Load and handed to the child pages: package lists,
        /// current chip model, configs and the two log writers. It stays null until Load runs, and
        /// every handler that dereferences it relies on that.
        /// </summary>
        private GlobalInfo globalInfo;
        public GlobalInfo GlobalInfo { get => globalInfo; set => globalInfo = value; }
        /// <summary>
        /// HID connection. Its isOpen flag gates the device commands below, and its IsOpenChange
        /// event is routed to DevStateChange.
        /// </summary>
        private ManageHid manageHid;
        /// <summary>
        /// Device command sender built over manageHid and parameterConfigObj. After each call the
        /// form reads the reply fields from parameterConfigObj, for example _fwVer after
        /// GetFirmWareVersion.
        /// </summary>
        private GetOrSetParameter getOrSetParameter;
        private ParameterConfigObj parameterConfigObj;
        /// <summary>
        /// ID-to-chip-name pairs filled by ParsLicense. The same list instance is handed to each
        /// FormLincense, and ParsLicense clears and refills it in place rather than replacing it.
        /// </summary>
        List<LicenseInfo> licenseInfos;

        /// <summary>
        /// Menu button currently drawn with its pressed "down" image. The hover handlers skip this
        /// button so that its pressed image is not overwritten.
        /// </summary>
        private Button CurrentBtn;
        /// <summary>
        /// Set by Activated and cleared by Deactivate. btn_Set_MouseEnter pops the settings menu
        /// only while this is true.
        /// </summary>
        private bool isActive = false;

        /// <summary>
        /// These pages are created once in InitSubForm after package parsing and are null until
        /// then. Each field instance is reused by OpenForm, so a page keeps what the user entered
        /// between visits.
        /// </summary>
        private FormConfig formConfig;
        private FormConfigOptionByte formConfigOptionByte;
        private FormFileSelect formFileSelect;
        private FormFlmConfig formFlmConfig;
        private FormIcSelect formIcSelect;
        private FormRemotrFileP400 formRemotrFileP400;
        private FormPackVerManagement formPackVerManagement;
        #endregion
        #region 初始化窗体
        public MainForm()
        {
            InitializeComponent();
            // Index 0 is the only item the designer adds to this list.
            cmb_devModel.SelectedIndex = 0;
            // Dragging is wired both here on the form and, by the designer, on the title panel.
            // Both routes share mouseDownPoint.
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            this.MouseMove += new MouseEventHandler(Form_MouseMove);
            licenseInfos = new List<LicenseInfo>();

            // With double buffering, UserPaint and AllPaintingInWmPaint, the gradient in OnPaint
            // is drawn into an off-screen buffer in one pass. ResizeRedraw makes a resize repaint
            // the whole client area.
            this.DoubleBuffered = true; //设置本窗体
            SetStyle(ControlStyles.UserPaint, true); //自行绘制
            SetStyle(ControlStyles.ResizeRedraw, true); //调整大小时重绘
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //双缓冲

        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            lab_Ad.Text = "<br>";
            TimeSpan _ts = DateTime.Now - new DateTime(2017, 10, 22);

            // The same parameterConfigObj instance must be given to globalInfo and to
            // GetOrSetParameter. Device replies written through one are then read through the
            // other.
            parameterConfigObj = new ParameterConfigObj();
            globalInfo = new GlobalInfo();
            globalInfo.ParameterConfigObj = parameterConfigObj;
            // LogInfo and ConfigInfo are separate writer objects, but both are bound to
            // rtb_LogInfo.
            globalInfo.LogInfo = new UpdateLogInfo(this, rtb_LogInfo);
            globalInfo.ConfigInfo = new UpdateLogInfo(this, rtb_LogInfo);
            manageHid = new ManageHid();
            // The log writer is handed to manageHid before any device activity, so its messages
            // appear in the same box.
            manageHid.SetUpdateLogInfo(globalInfo.LogInfo);
            //事件订阅
            manageHid.IsOpenChange += new EventHandler<DevStateEventArgs>(DevStateChange);
            getOrSetParameter = new GetOrSetParameter(manageHid, parameterConfigObj, globalInfo.LogInfo);
            InitMenuEvent();

            // Started last, after the HID manager and the parameter object are wired up, because
            // the worker reads globalInfo and logs through globalInfo.LogInfo. It starts once the form
            // is shown: under Mono, a form disabled and re-enabled before its first showing stays dead.
            this.Shown += delegate { bg_ParsIcFile.RunWorkerAsync(); };
        }
        /// <summary>
        /// Fills the whole form, from its top-left corner to its bottom-right, with a gradient that
        /// runs from grey 240 to grey 204. Any exception from the drawing is ignored so that
        /// base.OnPaint still runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {


                Color startColor = Color.FromArgb(255, 240, 240, 240);
                Color endColor = Color.FromArgb(255, 204, 204, 204);

                Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);

                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }
            catch (Exception ex) { }
            base.OnPaint(e);
        }

        private void InitMenuEvent()
        {
            // Each menu button gets two Click handlers: its own from the designer, then
            // btn_Menu_Click from here, which run in that order. Image resources are named from
            // the button Tag, for example Tag "IC" with "down.png" gives
            // "MIROZA.Image.ICdown.png".
            CurrentBtn = btn_SelectIC;
            string _path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + "down.png";
            CurrentBtn.BackgroundImage = GetImage(_path);
            btn_SelectIC.Click += new EventHandler(btn_Menu_Click);
            btn_SelectIC.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_SelectIC.MouseLeave += new EventHandler(btn_Menu_MouseLeave);


            // The same three handlers go on all six menu buttons. Only each button's Tag differs,
            // and it selects the image set.
            btn_ConfigForm.Click += new EventHandler(btn_Menu_Click);
            btn_ConfigForm.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_ConfigForm.MouseLeave += new EventHandler(btn_Menu_MouseLeave);

            btn_FwSelectForm.Click += new EventHandler(btn_Menu_Click);
            btn_FwSelectForm.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_FwSelectForm.MouseLeave += new EventHandler(btn_Menu_MouseLeave);

            btn_OptionByteForm.Click += new EventHandler(btn_Menu_Click);
            btn_OptionByteForm.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_OptionByteForm.MouseLeave += new EventHandler(btn_Menu_MouseLeave);

            btn_ElfForm.Click += new EventHandler(btn_Menu_Click);
            btn_ElfForm.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_ElfForm.MouseLeave += new EventHandler(btn_Menu_MouseLeave);

            btn_RemoteFilrForm.Click += new EventHandler(btn_Menu_Click);
            btn_RemoteFilrForm.MouseEnter += new EventHandler(btn_Menu_MouseEnter);
            btn_RemoteFilrForm.MouseLeave += new EventHandler(btn_Menu_MouseLeave);

        }
        #endregion
        #region 事件处理 
        private void OnIsOpenChangeEvent(bool isOpen)
        {
            // Writes the new open state to the console only.
            Console.WriteLine(isOpen.ToString());
        }
        /// <summary>
        /// Runs on a worker thread. UI work is sent through Invoke, while the parsing and the
        /// license load run here off the UI thread.
        /// </summary>
        private void bg_ParsIcFile_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                // The form stays disabled while the package lists in globalInfo are being
                // replaced. RunWorkerCompleted enables it again.
                this.Enabled = false;
            }));
            PackFile packFile = new PackFile();
            // The relative path resolves against the process working directory.
            packFile.ParsFiles(@"IcPack\");
            globalInfo.IcManufList = packFile.IcManufactors;
            globalInfo.OpInfo = packFile.OpList;
            globalInfo.PackFileElfList = packFile.ElfFileList;
            globalInfo.DeaFileList = packFile.DeaFileList;
            globalInfo.LocalPackFileVer = packFile.PackFileVerInfos;
            globalInfo.Hc32RamCodeFileList = packFile.Hc32RamCodeFileList;
            // With no connection, only the encrypted cache is read. Otherwise GetLicestStr
            // downloads the list and falls back to the cache itself when the download returns
            // nothing.
            if (!RemoteFileAPI.InternetGetConnectedState())
            {
                globalInfo.LogInfo.LogInfo("网络连接异常", Color.Red);
                GetLicenseOfLocal();
            }
            else
                GetLicestStr();

        }

        /// <summary>
        /// Runs after DoWork has filled globalInfo. InitSubForm must come first because the pages
        /// read those lists, and InitLanguage must follow because SetLanguage touches every page.
        /// </summary>
        private void bg_ParsIcFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.Enabled = true;
                InitSubForm();
                InitLanguage();
            }));

            globalInfo.LogInfo.LogInfo("初始化完成");
        }
        /// <summary>
        /// 功能配置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ConfigForm_Click(object sender, EventArgs e)
        {
            // No chip chosen yet. btn_Menu_Click, which also runs on this click, makes the same
            // check, so the pressed-button image does not change either.
            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            OpenForm(formConfig);
            lab_Tilte.Text = ControlShowValue.FunctionConfig;
        }
        /// <summary>
        /// 固件选择按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FwSelectForm_Click(object sender, EventArgs e)
        {
            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            // Copies the current algorithm file list from the algorithm page into globalInfo
            // before the file selection page is shown.
            globalInfo.UserSelectFileList = formFlmConfig.GetAllElfFileInfo();
            OpenForm(formFileSelect);
            OpenForm(formFileSelect);
            lab_Tilte.Text = ControlShowValue.FwSelect;
        }
        /// <summary>
        /// 选项字节选择按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OptionByteForm_Click(object sender, EventArgs e)
        {
            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            // Refreshes the algorithm file list in globalInfo before the option byte page opens.
            globalInfo.UserSelectFileList = formFlmConfig.GetAllElfFileInfo();
            OpenForm(formConfigOptionByte);
            lab_Tilte.Text = ControlShowValue.Ob;
        }
        /// <summary>
        /// 烧写算法按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ElfForm_Click(object sender, EventArgs e)
        {
            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            OpenForm(formFlmConfig);
            lab_Tilte.Text = ControlShowValue.ProAlgorithm;
        }
        /// <summary>
        /// 镜像文件按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_RemoteFilrForm_Click(object sender, EventArgs e)
        {

            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            // Takes a full snapshot into globalInfo before the image-file page opens: chip info,
            // firmware list, advanced and basic config, option bytes and algorithm files.
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            globalInfo.IcInfo = globalInfo.GetIcInfo();
            // FwList must be assigned here because GetBasicConfig below takes it as input.
            globalInfo.FwList = formFileSelect.FwObjList;
            AdviceConfig adviceConfig = formConfig.GetAdviceConfig(ref status);
            // A non-OK status stops the handler before the page opens. IcInfo and FwList stay
            // updated, but the later fields keep their previous values.
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            globalInfo.AdviceConfig = adviceConfig;
            BasicConfig basicConfig = formConfig.GetBasicConfig(globalInfo.FwList, ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            globalInfo.BasicConfig = basicConfig;
            globalInfo.SetOptionByte(formConfigOptionByte.GetOptionByte());

            globalInfo.UserSelectFileList = formFlmConfig.GetAllElfFileInfo();


            OpenForm(formRemotrFileP400);
            lab_Tilte.Text = ControlShowValue.MirrorFile;
        }
        /// <summary>
        /// 选择芯片按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SelectIC_Click(object sender, EventArgs e)
        {
            if (globalInfo.CurrentIcModel == null)
            {
                globalInfo.LogInfo.LogInfo("当前芯片信息为空", Color.Red);
                return;
            }
            // Stores the same configuration snapshot as the image-file handler before going back
            // to chip selection. A non-OK status stops it at the same points.
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            globalInfo.IcInfo = globalInfo.GetIcInfo();
            globalInfo.FwList = formFileSelect.FwObjList;
            AdviceConfig adviceConfig = formConfig.GetAdviceConfig(ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            globalInfo.AdviceConfig = adviceConfig;
            BasicConfig basicConfig = formConfig.GetBasicConfig(globalInfo.FwList, ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            globalInfo.BasicConfig = basicConfig;
            globalInfo.SetOptionByte(formConfigOptionByte.GetOptionByte());

            // Recomputes the address ranges on the chip page before it is shown.
            formIcSelect.RefreshAddrRange();

            OpenForm(formIcSelect);
            lab_Tilte.Text = ControlShowValue.ChipSelect;
        }
        /// <summary>
        /// 固件包管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_icVer_Click(object sender, EventArgs e)
        {
            // Opens the shared package management page only when InternetGetConnectedState reports
            // a connection. Otherwise it only shows a message box.
            if (!RemoteFileAPI.InternetGetConnectedState())
            {
                MessageBox.Show("网络异常");
                return;
            }
            OpenForm(formPackVerManagement);
        }
        /// <summary>
        /// 打开状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevStateChange(object sender, DevStateEventArgs e)
        {
            // Raised by manageHid when the connection opens or closes. Each UI update goes through
            // Invoke, so it runs on the UI thread whichever thread raised the event.
            string _path = string.Empty;
            if (e.isOpen == true)
            {
                this.Invoke(new Action(() =>
                {

                    btn_Connect.Text = "断开设备";
                    btn_ConnectDev.Text = ControlShowValue.DisDev;
                }));
                // The button icon is read from an embedded resource: the "打开" icon when the device
                // is open and the "关闭" icon when it is closed.
                _path = "MIROZA.Image.打开.ico";
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    btn_Connect.Text = "连接设备";
                    btn_ConnectDev.Text = ControlShowValue.ConnDev;
                }));
                _path = "MIROZA.Image.关闭.ico";
            }
            this.Invoke(new Action(() =>
            {
                btn_ConnectDev.Image = GetImage(_path);
            }));
            Console.WriteLine("设备断连触发...");
            // Runs on the thread that raised the event. RefreshInfo returns at once when the
            // device is closed.
            RefreshInfo();
        }
        private void bgWork_Cmd_DoWork(object sender, DoWorkEventArgs e)
        {


        }
        #endregion
        #region 设备打开后操作
        private void bgWork_RefreshDev_DoWork(object sender, DoWorkEventArgs e)
        {
            // ScanningHIDDev runs off the UI thread, and its return value is placed in e.Result.
            e.Result = manageHid.ScanningHIDDev();
        }

        private void bgWork_RefreshDev_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


        }


        /// <summary>
        /// 刷新设备信息
        /// </summary>
        private void RefreshInfo()
        {
            // Queries the device in a fixed order: status, then version, then serial number, then
            // license. Each step reads its reply from parameterConfigObj after the
            // getOrSetParameter call.
            if (!manageHid.isOpen) return;
            ApplicationStatus refresh_status = getOrSetParameter.GetDeviceStatus();

            // If the status query fails, nothing else is requested and no label changes.
            if (refresh_status != ApplicationStatus.CMD_STATUS_OK)
                return;

            //刷新版本
            refresh_status = getOrSetParameter.GetFirmWareVersion();
            globalInfo.LogInfo.LogInfo("刷新版本 " + refresh_status);
            if (refresh_status == ApplicationStatus.CMD_STATUS_OK)
            {
                this.Invoke(new Action(() =>
                {

                    lab_FwVer.Text = "固件版本:" + parameterConfigObj._fwVer.GetFwVer();
                    lab_HwVer.Text = "硬件版本:" + parameterConfigObj._fwVer.GetHwVer();
                }));
            }
            // In bootloader mode only the version labels are refreshed. The serial number, license
            // label and log lines below are skipped.
            if (ConvertValue.ByteFlagToBool(parameterConfigObj._deviceInBootLoader.Enable)) return;
            //刷新唯一SN
            refresh_status = getOrSetParameter.GetProductSN();
            globalInfo.LogInfo.LogInfo("唯一SN " + refresh_status);
            if (refresh_status == ApplicationStatus.CMD_STATUS_OK)
            {
                this.Invoke(new Action(() =>
                {
                    txb_ProductSN.Text = parameterConfigObj._productSN.ToString();
                }));

            }
            //刷新授权
            refresh_status = getOrSetParameter.GetLience();
            globalInfo.LogInfo.LogInfo("Lience" + refresh_status);
            // Stays empty when GetLience fails, and the label below is still rewritten, then
            // showing no chips.
            string strLince = string.Empty;
            if (refresh_status == ApplicationStatus.CMD_STATUS_OK)
            {
                for (int i = 0; i < licenseInfos.Count; i++)
                {
                    int id = licenseInfos[i].LicenseID;
                    // Each license byte holds four IDs at two bits apiece, and only the lower bit
                    // of each pair is tested. For example, ID 9 gives byte 9/4 = 2 and shift
                    // (9%4)*2 = 2, so bit 2 of licenceData[2] is tested.
                    if (((parameterConfigObj._lienceData.licenceData[id / 4] >> ((id % 4) * 2)) & 0x01) > 0)
                    {
                        strLince += licenseInfos[i].LicenseStr.Trim() + " ";
                    }
                }

            }
            this.Invoke(new Action(() =>
            {
                lab_Lience.Text = "已支持芯片：" + strLince;
            }));
            globalInfo.LogInfo.LogInfo("唯一SN:" + parameterConfigObj._productSN.ToString(), Color.Blue);
            globalInfo.LogInfo.LogInfo("支持芯片：\r\n" + strLince, Color.Blue);


        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // second click during a scan does nothing.
            if (bgWork_RefreshDev.IsBusy)
                return;
            bgWork_RefreshDev.RunWorkerAsync();
        }
        private void openDeviceBtn_Click(object sender, EventArgs e)
        {

            // Acts as a toggle. A closed device starts a background scan, and an open device is
            // passed to OpenOrCloseDev.
            if (!manageHid.isOpen)
            {
                if (bgWork_RefreshDev.IsBusy)
                    return;
                bgWork_RefreshDev.RunWorkerAsync();
            }
            else
            {
                manageHid.OpenOrCloseDev();
            }
        }
        /// <summary>
        /// 打开设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Connect_Click(object sender, EventArgs e)
        {

            // Same toggle as openDeviceBtn_Click, for the connect button the designer hides.
            if (!manageHid.isOpen)
            {
                if (bgWork_RefreshDev.IsBusy)
                    return;
                bgWork_RefreshDev.RunWorkerAsync();
            }
            else
            {
                manageHid.OpenOrCloseDev();
            }
        }
        /// <summary>
        /// 刷新唯一SN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_RefreshProductSN_Click(object sender, EventArgs e)
        {
            // Device commands are sent only while the HID connection is open.
            if (!manageHid.isOpen)
            {
                globalInfo.LogInfo.LogInfo("设备未连接", Color.Red);
                return;
            }
            ApplicationStatus refresh_status = getOrSetParameter.GetProductSN();
            globalInfo.LogInfo.LogInfo("唯一SN" + refresh_status);
            if (refresh_status != ApplicationStatus.CMD_STATUS_OK) return;
            txb_ProductSN.Text = parameterConfigObj._productSN.ToString();


        }
        /// <summary>
        /// 刷新netSN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_RefreshRandonSN_Click(object sender, EventArgs e)
        {
            if (!manageHid.isOpen)
            {
                globalInfo.LogInfo.LogInfo("设备未连接", Color.Red);
                return;
            }
            // Asks the device for its remote serial number, shows it and logs it. Nothing changes
            // when the status is not OK.
            ApplicationStatus refresh_status = getOrSetParameter.GetRandonSeriesNumber();
            globalInfo.LogInfo.LogInfo("远程SN " + refresh_status);
            if (refresh_status != ApplicationStatus.CMD_STATUS_OK) return;
            txb_RandonSN.Text = parameterConfigObj._deviceRadonSeriesNumber.ToString();
            globalInfo.LogInfo.LogInfo("远程SN:\r\n" + parameterConfigObj._deviceRadonSeriesNumber.ToString(), Color.Blue);

        }
        /// <summary>
        /// 更新芯片支持
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_License_Click(object sender, EventArgs e)
        {
            if (!manageHid.isOpen)
            {
                globalInfo.LogInfo.LogInfo("设备未连接", Color.Red);
                return;
            }
            // The content panel will no longer show the current menu page, so the current button
            // falls back to its normal image. CurrentBtn itself is not changed.
            string _path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(_path);
            // A new license page is built on each click and receives the shared licenseInfos list.
            FormLincense formLincense = new FormLincense(globalInfo, manageHid, getOrSetParameter, parameterConfigObj);
            formLincense.LicenseInfos = licenseInfos;
            lab_Tilte.Text = ControlShowValue.AddChipSupport;
            OpenForm(formLincense);
        }
        #endregion

        #region 窗体事件
        private void btn_CopyDevSN_Click(object sender, EventArgs e)
        {
            // Copies the serial number text box contents to the clipboard.
            Clipboard.SetDataObject(txb_ProductSN.Text);
        }

        private void btn_CopyRandonSN_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(txb_RandonSN.Text);
        }

        private void btn_RefreshVer_Click(object sender, EventArgs e)
        {
            // Sends the version request directly and updates both labels only on an OK status.
            ApplicationStatus refresh_status = getOrSetParameter.GetFirmWareVersion();
            globalInfo.LogInfo.LogInfo("刷新版本" + refresh_status);
            if (refresh_status == ApplicationStatus.CMD_STATUS_OK)
            {
                lab_FwVer.Text = "固件版本:" + parameterConfigObj._fwVer.GetFwVer();
                lab_HwVer.Text = "硬件版本:" + parameterConfigObj._fwVer.GetHwVer();
            }
        }
        #endregion

        private void pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so the settings are saved as with a normal
            // close.
            Application.Exit();
        }

        private void btn_Flod_Click(object sender, EventArgs e)
        {
            string _imgPath = string.Empty;
            // Any height above 75 counts as expanded. For example, 210 collapses to 75 and shows
            // the "下" image, while 75 or less expands to 210 and shows the "上" image.
            if (panel_Dev.Height > 75)
            {
                panel_Dev.Height = 75;
                _imgPath = "MIROZA.bin.x86.Debug.下.png";
            }
            else
            {
                panel_Dev.Height = 210;
                _imgPath = "MIROZA.bin.x86.Debug.上.png";
            }
            btn_Flod.BackgroundImage = GetImage(_imgPath);

        }
        /// <summary>
        /// 固件升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UpdateFw_Click(object sender, EventArgs e)
        {
            if (!manageHid.isOpen)
            {
                globalInfo.LogInfo.LogInfo("设备未连接", Color.Red);
                return;
            }
            // Restores the current menu button's normal image, because the firmware update page
            // replaces its page.
            string path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(path);
            // A new update page per click. It receives the form, the HID objects and globalInfo
            // through properties before OpenForm shows it.
            FormFwUpdate update = new FormFwUpdate();
            update.Main = this;
            update.GetOrSetParameter = getOrSetParameter;
            update.ManageHid = manageHid;
            update.ParameterConfigObj = parameterConfigObj;
            update.Global = globalInfo;
            lab_Tilte.Text = "固件升级";
            OpenForm(update);
        }
        private void btn_UpdateSoftware_Click(object sender, EventArgs e)
        {
            // A new software update page is built on each click.
            FormSoftworeUpdate softwareUpdate = new FormSoftworeUpdate();
            lab_Tilte.Text = ControlShowValue.SoftwareUpdate;
            string path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(path);
            OpenForm(softwareUpdate);
        }

        private void btn_FwDataDownLoad_Click(object sender, EventArgs e)
        {
            // A new download page per click, given globalInfo. CurrentBtn's image is not changed
            // here.
            FormFwDownLoad fwDownLoad = new FormFwDownLoad();
            fwDownLoad.Global = globalInfo;
            lab_Tilte.Text = ControlShowValue.FwDataPcakDownLoad;
            OpenForm(fwDownLoad);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends the command that switches the device into bootloader mode.
            getOrSetParameter.SetDeviceStatusInBootLoader();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Sends the command that switches the device back to application mode.
            getOrSetParameter.SetDeviceStatusInAPP();

        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Repeats the whole startup load: the form is disabled, packages are parsed again, and
            // completion runs InitSubForm, which creates all pages again and so discards their
            // current contents.
            bg_ParsIcFile.RunWorkerAsync();
        }

        private void btn_ClearLog_Click(object sender, EventArgs e)
        {
            // Clears the log through the LogInfo writer.
            globalInfo.LogInfo.Clear();
        }

        private void btn_ClearConfig_Click(object sender, EventArgs e)
        {
            // Clears through the ConfigInfo writer, which is bound to the same rtb_LogInfo box.
            globalInfo.ConfigInfo.Clear();
        }

        /// <summary>
        /// 关于我们
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 关于我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new about page per click. The current menu button's image is reset because its
            // page is replaced.
            FormAboutUs aboutUs = new FormAboutUs();
            lab_Tilte.Text = ControlShowValue.AboutUs;
            string path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(path);
            OpenForm(aboutUs);
        }

        private void 芯片资源包管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(path);
            // Uses a local page instance, separate from the formPackVerManagement field that
            // SetLanguage relabels.
            FormPackVerManagement formPackVerManagement = new FormPackVerManagement(globalInfo, manageHid);
            lab_Tilte.Text = ControlShowValue.ChipPackManagement;
            OpenForm(formPackVerManagement);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            // Opens the forum address with the default handler through Process.Start.
            Process.Start("http://www.forum.example");
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            // Opens the vendor site address with the default handler through Process.Start.
            Process.Start("http://www.vendor.example");
        }

        private void lab_Ad_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Settings are saved only when a chip model is chosen, so closing before that
                // leaves the previous save untouched.
                if (globalInfo.CurrentIcModel != null)
                {
                    ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
                    // The chip info struct is stored as raw bytes, which ReadIcInfo turns back
                    // into an IcInfo on the next start.
                    Settings.Default.IcinfoData = Utils.StructToBytes(globalInfo.GetIcInfo());


                    BasicConfig basicConfig = formConfig.GetBasicConfig(globalInfo.FwList, ref status);
                    // A failed config read stores null, so ReadBasicConfig skips restoring on the
                    // next start.
                    if (status != ApplicationStatus.CMD_STATUS_OK) Settings.Default.BasicData = null;
                    else
                        Settings.Default.BasicData = Utils.StructToBytes(basicConfig);
                    // Stored as an int; InitLanguage checks its range when reading it back.
                    Settings.Default.LanguageType = (int)ApplicationConstant.language;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Repaints after a size change so the gradient is drawn to the new bounds.
            Refresh();
        }

        private void hook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            try
            {
                // Hides the settings menu when a left or right click lands outside the form.
                // e.Location is converted to client coordinates and checked against the client
                // rectangle.
                if (e.Clicks > 0)
                {
                    //判断是否为左键或右键  
                    if (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        if (!this.IsDisposed)
                        {
                            //判断 当前鼠标是否在窗体区域内 不在就关闭提示窗体  
                            if (!this.ClientRectangle.Contains(this.PointToClient(e.Location)))
                            {
                                this.contextMenuStrip_Other.Visible = false;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void btn_Menu_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Shows the hover image only on buttons that are not current. For example, Tag "OB"
            // gives "MIROZA.Image.OBup.png".
            if (btn != CurrentBtn)
            {
                string path = "MIROZA.Image." + btn.Tag?.ToString() + "up.png";
                btn.BackgroundImage = GetImage(path);
            }
        }

        private void btn_Menu_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Restores the normal image when the mouse leaves, again skipping the pressed button.
            if (btn != CurrentBtn)
            {
                string path = "MIROZA.Image." + btn.Tag?.ToString() + ".png";
                btn.BackgroundImage = GetImage(path);
            }

        }

        /// <summary>
        /// Runs after each menu button's own Click handler. It does not know whether that handler
        /// returned early on a config status, so the clicked button becomes current either way once
        /// a chip model is set.
        /// </summary>
        private void btn_Menu_Click(object sender, EventArgs e)
        {
            if (globalInfo.CurrentIcModel == null) return;
            // The previous button gets its normal image first, then the clicked button becomes
            // CurrentBtn and gets its "down" image.
            string path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + ".png";
            CurrentBtn.BackgroundImage = GetImage(path);
            Button btn = sender as Button;
            CurrentBtn = btn;
            path = "MIROZA.Image." + CurrentBtn.Tag?.ToString() + "down.png";
            btn.BackgroundImage = GetImage(path);
        }
        /// <summary>
        /// A resource name with no matching embedded file makes GetManifestResourceStream return
        /// null, and Image.FromStream then throws. The stream stays open, as the image needs it
        /// while it lives.
        /// </summary>
        private Image GetImage(string path)
        {
            // Looks up the name in the entry assembly's embedded resources. The name must match
            // the embedded name, which is built from the root namespace, the folder path with
            // dots, and the file name.
            Assembly asm = Assembly.GetEntryAssembly();
            Stream stream = asm.GetManifestResourceStream(path);
            return Image.FromStream(stream);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        private void btn_Set_MouseEnter(object sender, EventArgs e)
        {
            // Hover pops the menu only while the window is active, so passing over an inactive
            // window does not open it.
            if (!isActive) return;
            Button btn = sender as Button;
            contextMenuStrip_Other.Visible = true;
            // Shows the menu just right of the button and 70 pixels above its top.
            contextMenuStrip_Other.Show(btn, new Point(btn.Width, -70));

        }

        private void btn_Set_MouseLeave(object sender, EventArgs e)
        {
        }

        private void contextMenuStrip_Other_MouseEnter(object sender, EventArgs e)
        {
        }

        private void contextMenuStrip_Other_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Unlike hover, a click shows the menu whether or not the window is active.
            contextMenuStrip_Other.Visible = true;
            contextMenuStrip_Other.Show(btn, new Point(btn.Width, -70));

        }
        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            Process.Start("http://shop.example");

        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Losing focus also hides the settings menu.
            isActive = false;
            contextMenuStrip_Other.Visible = false;
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            isActive = true;
        }

        #region 语言切换与子窗体




        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the global language, ticks only this item and rebuilds all texts. The other two
            // language handlers do the same for their own language.
            ApplicationConstant.language = LanguageType.Language_Chinese;
            中文ToolStripMenuItem.Checked = true;
            英文ToolStripMenuItem.Checked = false;
            中文繁体ToolStripMenuItem.Checked = false;
            SetLanguage();
        }
        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationConstant.language = LanguageType.Langeuage_English;
            中文ToolStripMenuItem.Checked = false;
            英文ToolStripMenuItem.Checked = true;
            中文繁体ToolStripMenuItem.Checked = false;
            SetLanguage();
        }

        private void 中文繁体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationConstant.language = LanguageType.Langeuage_ChineseX;
            中文ToolStripMenuItem.Checked = false;
            英文ToolStripMenuItem.Checked = false;
            中文繁体ToolStripMenuItem.Checked = true;
            SetLanguage();
        }

        private void SetLanguage()
        {
            // Runs before any ControlShowValue text is read below.
            ControlValue.Init();
            // The connect button text depends on the live connection state, so it is chosen here
            // rather than by the generic relabel.
            btn_ConnectDev.Text = manageHid.isOpen ? ControlShowValue.DisDev : ControlShowValue.ConnDev;
            // Relabels this form and each stored page. All pages must already exist, which holds
            // once InitSubForm has run.
            LanguageSet.SetFormLanguage(this);
            LanguageSet.SetFormLanguage(formConfig);
            LanguageSet.SetFormLanguage(formConfigOptionByte);
            LanguageSet.SetFormLanguage(formFileSelect);
            LanguageSet.SetFormLanguage(formFlmConfig);
            LanguageSet.SetFormLanguage(formIcSelect);
            LanguageSet.SetFormLanguage(formRemotrFileP400);
            LanguageSet.SetFormLanguage(formPackVerManagement);
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            // The current config values are read out before the config controls are re-initialised
            // and are shown again afterwards. A non-OK status returns before the title is updated.
            AdviceConfig adviceConfig = formConfig.GetAdviceConfig(ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            BasicConfig basicConfig = formConfig.GetBasicConfig(globalInfo.FwList, ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK) return;
            formConfig.InitControlValueBasic(globalInfo.CurrentIcModel.IcModelPack);
            formConfig.InitControlValueAdvice();
            formConfig.ShowBasicConfig(basicConfig);
            formConfig.ShowAdvice(adviceConfig);
            formConfig.editRandom_function.RefreshLanguage();

            // Option bytes are captured, the page is rebuilt for the chip, and the captured values
            // are shown again.
            OptionByte optionByte = formConfigOptionByte.GetOptionByte();
            formConfigOptionByte.IcModelChange();
            formConfigOptionByte.ShowOptionByte(optionByte);

            SetTitleLanguage();

        }
        /// <summary>
        /// 标题栏动态语言切换
        /// </summary>
        private void SetTitleLanguage()
        {

            // OpenForm clears the panel before adding a page, so index 0 is the page on display.
            // An empty panel would make this index throw. Pages not listed below keep their
            // current title.
            Control page = Panel_Content.Controls[0];
            if (page is FormConfig)
            {
                lab_Tilte.Text = ControlShowValue.FunctionConfig;
            }
            else if (page is FormConfigOptionByte)
            {
                lab_Tilte.Text = ControlShowValue.Ob;
            }
            else if (page is FormFileSelect)
            {
                lab_Tilte.Text = ControlShowValue.FwSelect;
            }
            else if (page is FormFlmConfig)
            {
                lab_Tilte.Text = ControlShowValue.ProAlgorithm;
            }
            else if (page is FormIcSelect)
            {
                lab_Tilte.Text = ControlShowValue.ChipSelect;
            }
            else if (page is FormRemotrFileP400)
            {
                lab_Tilte.Text = ControlShowValue.MirrorFile;
            }
            else if (page is FormPackVerManagement)
            {
                lab_Tilte.Text = ControlShowValue.ChipPackManagement;
            }
            else if (page is FormAboutUs)
            {
                lab_Tilte.Text = ControlShowValue.AboutUs;
            }
            else if (page is FormLincense)
            {
                lab_Tilte.Text = ControlShowValue.AddChipSupport;
            }
            else if (page is FormSoftworeUpdate)
            {
                lab_Tilte.Text = ControlShowValue.SoftwareUpdate;
            }
        }

        private void InitLanguage()
        {
            // Accepts only saved values within the first-to-last enum range. Anything else, such
            // as 0 from a fresh settings file outside that range, falls back to simplified
            // Chinese.
            if (Settings.Default.LanguageType >= (int)LanguageType.Language_Chinese && Settings.Default.LanguageType <= (int)LanguageType.Langeuage_ChineseX)
                ApplicationConstant.language = (LanguageType)Settings.Default.LanguageType;
            else
                ApplicationConstant.language = LanguageType.Language_Chinese;
            switch (ApplicationConstant.language)
            {
                case LanguageType.Language_Chinese:
                    中文ToolStripMenuItem.Checked = true;
                    break;
                case LanguageType.Langeuage_English:
                    英文ToolStripMenuItem.Checked = true;
                    break;
                case LanguageType.Langeuage_ChineseX:
                    中文繁体ToolStripMenuItem.Checked = true;
                    break;
                default:
                    中文ToolStripMenuItem.Checked = true;
                    break;
            }
            SetLanguage();
        }
        private void InitSubForm()
        {

            // The algorithm page is built first because FormIcSelect takes it in its constructor.
            // The other pages receive this form for callbacks.
            formFlmConfig = new FormFlmConfig(globalInfo);
            formIcSelect = new FormIcSelect(this, formFlmConfig);
            formConfig = new FormConfig(this);
            formConfigOptionByte = new FormConfigOptionByte(this);
            formFileSelect = new FormFileSelect(this);

            formRemotrFileP400 = new FormRemotrFileP400(this, globalInfo, getOrSetParameter, manageHid);
            formPackVerManagement = new FormPackVerManagement(globalInfo, manageHid);
            // The chip page is shown first. IcModelChange then runs with isChangeSerial still
            // true, so the config page is initialised for the current chip before any saved values
            // are shown.
            OpenForm(formIcSelect);
            IcModelChange();
            if (ReadIcInfo())
                formIcSelect.ShowIcInfo(globalInfo.IcInfo);
            if (ReadBasicConfig())
                formConfig.ShowBasicConfig(globalInfo.BasicConfig);
        }
        private bool ReadIcInfo()
        {
            // Null means nothing was saved, for example on first run or after closing without a
            // chosen chip.
            if (Settings.Default.IcinfoData == null) return false;
            globalInfo.IcInfo = (IcInfo)Utils.BytesToStuct(Settings.Default.IcinfoData, typeof(IcInfo));
            return true;
        }
        private bool ReadBasicConfig()
        {
            if (Settings.Default.BasicData == null) return false;
            // Overwrites the config chosen in IcModelChange with the saved one, which
            // ShowBasicConfig then displays.
            globalInfo.BasicConfig = (BasicConfig)Utils.BytesToStuct(Settings.Default.BasicData, typeof(BasicConfig));
            return true;
        }
        private void OpenForm(Form objFrm)
        {
            try
            {
                // Controls.Clear removes the previous page without disposing it, so stored pages
                // can be shown again later.
                Panel_Content.Controls.Clear();
                // TopLevel must be false before Parent is set. WinForms refuses to parent a
                // top-level form.
                objFrm.TopLevel = false;
                // Maximized with no border, the page fills the content panel.
                objFrm.WindowState = FormWindowState.Maximized;
                objFrm.FormBorderStyle = FormBorderStyle.None;
                objFrm.Parent = Panel_Content;
                objFrm.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine("MainForm=>OpenForm" + ex.ToString());
            }
        }


        public void IcModelChange()
        {
            // Clears the log on every call, before the guards below.
            globalInfo.LogInfo.Clear();
            globalInfo.LogInfo.LogInfo("芯片型号修改，需要重新配置参数");
            if (formFlmConfig == null) return;
            if (globalInfo.CurrentIcModel == null) return;
            if (formConfig == null) return;
            formFlmConfig.ShowAddrRange();
            formConfigOptionByte.IcModelChange();
            // When the chip series is unchanged, the stored configs are shown again. After a
            // series change, the controls are rebuilt for the new chip's IcModelPack, defaults are
            // restored, and the results are read back into globalInfo.
            if (isChangeSerial == false)
            {
                formConfig.ShowBasicConfig(globalInfo.BasicConfig);
                formConfig.ShowAdvice(globalInfo.AdviceConfig);
            }
            else
            {
                formConfig.InitControlValueBasic(globalInfo.CurrentIcModel.IcModelPack);
                formConfig.RestoreConvertValueAdvice();
                ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
                AdviceConfig adviceConfig = formConfig.GetAdviceConfig(ref status);
                // An early return on a failed status leaves isChangeSerial true, so the next call
                // takes the rebuild path again.
                if (status != ApplicationStatus.CMD_STATUS_OK) return;
                globalInfo.AdviceConfig = adviceConfig;
                BasicConfig basicConfig = formConfig.GetBasicConfig(globalInfo.FwList, ref status);
                if (status != ApplicationStatus.CMD_STATUS_OK) return;
                globalInfo.BasicConfig = basicConfig;
            }
            isChangeSerial = false;
        }
        /// <summary>
        /// Starts true, so the first IcModelChange rebuilds the controls.
        /// </summary>
        private bool isChangeSerial = true; //用于区分基本配置和高级配置是否发布变化 用于决定是否需要刷新高级配置信息
        public void IcSerialChange()
        {
            if (formFlmConfig == null) return;
            if (globalInfo.CurrentIcModel == null) return;
            if (formConfig == null) return;
            // Only sets the flag; the next IcModelChange acts on it.
            isChangeSerial = true;
        }

        public void RefreshConfig()
        {
            // Shows every page again from the values currently held in globalInfo. Option bytes
            // come from AdviceConfig.OptionByte.
            formIcSelect.ShowIcInfo(globalInfo.IcInfo, false);
            formConfig.InitControlValueBasic(globalInfo.CurrentIcModel.IcModelPack);
            formConfig.RestoreConvertValueAdvice();
            formConfig.ShowBasicConfig(globalInfo.BasicConfig);
            formConfig.ShowAdvice(globalInfo.AdviceConfig);
            formConfigOptionByte.ShowOptionByte(globalInfo.AdviceConfig.OptionByte);

        }

        public void RefreshOptionByte()
        {

            formConfigOptionByte.IcModelChange();
        }
        internal OptionByte ConvertOptionByte()
        {
            // Passes the option bytes the user added, held in globalInfo, to the option byte page
            // for conversion.
            return formConfigOptionByte.ConvertOptionByte(globalInfo.UserAddOptionByte);
        }
        internal int GetOpAddrWidth()
        {
            return formConfigOptionByte.GetOpAddrWidth();
        }

        #endregion

        /// <summary>
        /// mouseDownPoint is the grab position in client coordinates captured on MouseDown. Moving
        /// the form by the difference keeps that spot under the cursor. For example, mouseDownPoint
        /// (10,5) and a cursor at (14,5) move the form 4 pixels right.
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window.
            if (e.Button == MouseButtons.Left)
            {
                if (mouseDownPoint != e.Location)
                {
                    this.Location = new Point(this.Location.X + (e.Location.X - mouseDownPoint.X), this.Location.Y + (e.Location.Y - mouseDownPoint.Y));
                    // DoEvents lets the window repaint while it is being dragged.
                    Application.DoEvents();
                }
            }
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPoint = e.Location;
        }
        /// <summary>
        /// The downloaded list is parsed first and then cached encrypted under IcPack, so that
        /// GetLicenseOfLocal can rebuild the list when the next start has no network. Lines are
        /// rejoined with "\r\n". A failed download (empty result) reads the cache instead of
        /// overwriting it with an empty list.
        /// </summary>
        private void GetLicestStr()
        {
            GetFileApi getFileApi = new GetFileApi();
            // An empty array marks a failed download.
            string[] content = getFileApi.getUrlFileToStringArrayThread("http://www.downloads.example/ZenraRio/IxsaZa/P400/LicenseStr.txt");
            if (content.Length == 0)
            {
                GetLicenseOfLocal();
                return;
            }
            ParsLicense(content);
            string strContent = "";
            for (int i = 0; i < content.Length; i++)
                strContent += content[i] + "\r\n";
            // Encoding.Default is the system ANSI code page. GetLicenseOfLocal decodes with the
            // same encoding, so the cache reads back correctly only under the same code page.
            byte[] datas = Encoding.Default.GetBytes(strContent);
            datas = AESCryptUtils.Encrypt(datas, MD5Utils.CreateMD5Hash("LICENSE_CACHE_KEY_PLACEHOLDER"));
            // Overwrites the previous cache on each successful download.
            File.WriteAllBytes(@"IcPack//LicenseInfo.bin", datas);
        }

        private void GetLicenseOfLocal()
        {
            try
            {
                byte[] datas1 = File.ReadAllBytes(@"IcPack//LicenseInfo.bin");
                datas1 = AESCryptUtils.Decrypt(datas1, MD5Utils.CreateMD5Hash("LICENSE_CACHE_KEY_PLACEHOLDER"));
                string str1 = Encoding.Default.GetString(datas1);
                // Splitting on '\n' alone leaves a trailing '\r' on each line. The ID part is
                // trimmed in ParsLicense, and the empty element after the last line matches no ID.
                string[] content = str1.Split('\n');
                ParsLicense(content);
            }
            catch
            {
                // A missing or undecryptable cache shows a message box and logs. licenseInfos is
                // left as it was.
                MessageBox.Show("检查文件是否存在IcPack//LicenseInfo.bin");
                globalInfo.LogInfo.LogInfo("检查文件是否存在", Color.Red);
            }
        }

        /// <summary>
        /// Each line has the form "ID=name;". For example, "9=abc;" gives ID 9, with the name taken
        /// by SplitStr from between "=" and ";".
        /// </summary>
        private void ParsLicense(string[] str)
        {
            licenseInfos.Clear();
            foreach (var item in str)
            {
                // A line without '=' yields the whole trimmed line as the ID text and matches only
                // when that line is a bare number.
                string idText = item.Split('=')[0].Trim();
                // Only IDs 0 to 191 written in plain decimal match, since the text is compared
                // with i.ToString(). "09" is not accepted, and a repeated ID adds a second entry.
                for (int i = 0; i < 192; i++)
                {
                    if (idText == i.ToString())
                    {
                        licenseInfos.Add(new LicenseInfo
                        {
                            LicenseID = i,
                            LicenseStr = Utils.SplitStr("=", ";", item),
                        });
                    }
                }
            }

        }

        #region 通过拖拽标题栏移动窗体
        /// <summary>
        /// Holds the grab point captured on MouseDown. It stays at (-10,-10) until the first press.
        /// </summary>
        Point mouseDownPoint = new Point(-10, -10);
        #endregion
    }
}
