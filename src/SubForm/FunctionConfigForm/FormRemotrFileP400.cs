/*
 * Builds, inspects and sends P400 image files for a connected device. Generation:
 * btn_GenerateFile_Click checks the folder and name and copies the SN lines into snList.
 * bgWork_GenerateFile then runs GenerateFile back on the UI thread through Invoke. GenerateFile
 * fills a FileLimitInfo from the form, globalInfo and device queries, stores it in
 * globalInfo.FileLimitInfo and calls remoteFile.Pack. Sending: btn_SendFile_Click stores
 * belmezaFilePath and starts bgWork_SendFile, which sends a start command, checksummed packets and
 * an end command, moving the progress bar through updateBar. btn_ParsFile_Click parses an existing
 * image and can copy its settings into globalInfo and the main form.
 */
using MIROZA.SolleTro;
using MIROZA.FileUtils.P400;
using MIROZA.SubForm.ControlAbout;
using MIROZA.USBHID.P400;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    public partial class FormRemotrFileP400 : Form
    {
        GlobalInfo globalInfo;
        MIROZA.USBHID.USBOperat.GetOrSetParameter getOrSetParameter;
        /// <summary>
        /// The ParameterConfigObj taken from globalInfo in the constructor; device queries made
        /// through getOrSetParameter are read back from it, such as the random serial number and
        /// password state.
        /// </summary>
        ParameterConfigObj parObj;
        /// <summary>
        /// Packs an image in GenerateFile, after globalInfo.FileLimitInfo has been replaced, and
        /// parses one in btn_ParsFile_Click.
        /// </summary>
        P400RemoteFile remoteFile;
        MIROZA.USBHID.USBOperat.ManageHid manageHid;
        MainForm main;
        /// <summary>
        /// Stays null until the Load handler creates it; DownDataToDev calls it after each accepted
        /// packet.
        /// </summary>
        UpdateBar updateBar;
        /// <summary>
        /// Set on the UI thread in btn_GenerateFile_Click before the worker starts, and read by
        /// GetFileLimitInfo.
        /// </summary>
        string[] snList;
        /// <summary>
        /// Copied from the path box before bgWork_SendFile starts, so the worker never reads the
        /// text box itself.
        /// </summary>
        string belmezaFilePath;


        public FormRemotrFileP400(MainForm main,GlobalInfo globalInfo, MIROZA.USBHID.USBOperat.GetOrSetParameter getOrSetParameter, MIROZA.USBHID.USBOperat.ManageHid manageHid)
        {
            this.InitializeComponent();
            this.globalInfo = globalInfo;
            parObj = globalInfo.ParameterConfigObj;

            this.getOrSetParameter = getOrSetParameter;
            this.main = main;
            this.manageHid = manageHid;
            remoteFile = new P400RemoteFile(globalInfo);

            // Must run after InitializeComponent, because it fills the combo box that the designer
            // code creates.
            InitControl();
            
        }

        /// <summary>
        /// Selects index 0 before subscribing to SelectedIndexChanged, so the handler does not run
        /// at start. The password box keeps the disabled state set by the designer, which matches
        /// index 0.
        /// </summary>
        private void InitControl()
        {
            cmb_PasswordModel.Items.Clear();
            cmb_PasswordModel.Items.AddRange(SubForm.ControlAbout.ControlValue.passwordModel.ToArray());
            cmb_PasswordModel.SelectedIndex = 0;
            cmb_PasswordModel.SelectedIndexChanged += Cmb_PasswordModel_SelectedIndexChanged;

            //限制
            txb_password.TextChanged += MIROZA.SolleTro.ControlCheck.Dev12_TextChange;
            txb_FileDesc.TextChanged += MIROZA.SolleTro.ControlCheck.Lenght64_TextChange;
        }

        private void Cmb_PasswordModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the entry at index 2 allows typing a password. GetFileLimitInfo copies the
            // typed digits only when the combo value is 0x02.
            txb_password.Enabled = cmb_PasswordModel.SelectedIndex == 2;
        }

        /// <summary>
        /// Appends to the SN box instead of replacing it, so loading two files joins their lines.
        /// Each line gets "\r\n", which leaves a trailing empty line that btn_GenerateFile_Click
        /// drops.
        /// </summary>
        private void btn_LoadFileOfDevSN_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "示例科技脱机下载器SN文本文件|*.txt;";
            openFile.Multiselect = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                txt_filePath.Text = openFile.FileName;
                // Reads the file with the system's default ANSI code page.
                string[] lines = System.IO.File.ReadAllLines(openFile.FileName, System.Text.Encoding.Default);
                for (int i = 0; i < lines.Length; i++)
                {
                    rtb_DevSN.AppendText(lines[i] + "\r\n");
                }
            }
        }

        private void btn_ClearSN_Click(object sender, EventArgs e)
        {
            rtb_DevSN.Clear();
        }

        /// <summary>
        /// Both defaults are overwritten from the text boxes on every generate click.
        /// </summary>
        string filePath = "";
        string fileName = "belmeza";

        private void btn_SelectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
                txb_FilePath.Text = folder.SelectedPath;
        }

        private void btn_GenerateFile_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a previous generation is still queued or running.
            if (bgWork_GenerateFile.IsBusy)
                return;
            // Clears the log first so that the validation messages below start on an empty log.
            globalInfo.LogInfo.Clear();
            fileName = txb_fileName.Text;
            filePath = txb_FilePath.Text;
            // An empty path box also fails Directory.Exists, so a missing folder choice stops here
            // before the name check.
            if (!Directory.Exists(filePath))
            {
                globalInfo.LogInfo.LogInfo(ControlShowValue.Log_FilePath_None);
                return;
            }
            else if (fileName == null || fileName.Length == 0)
            {
                globalInfo.LogInfo.LogInfo(ControlShowValue.Log_FileName_Null);
                return;
            }

            // The SN lines are copied here on the UI thread before the worker starts. A box that
            // ends with a newline (as after loading a file) gives an empty last line, dropped here.
            snList = rtb_DevSN.Lines;
            if (snList.Length > 0 && snList[snList.Length - 1].Length == 0)
                snList = snList.Take(snList.Length - 1).ToArray();
            bgWork_GenerateFile.RunWorkerAsync();
       
         }
        

        /// <summary>
        /// The worker does no work off the UI thread. GenerateFile reads controls and may show
        /// message boxes, so the whole job is marshalled back through Invoke, and the form stays
        /// busy until it ends.
        /// </summary>
        private void bgWork_GenerateFile_DoWork(object sender, DoWorkEventArgs e)
        {
            //显示限制
            this.Invoke(new Action(() =>
            {
                ApplicationStatus status = GenerateFile();
                ApplicationConstant.TipInfo(status, globalInfo);
                globalInfo.LogInfo.LogInfo("执行完");
            }));
        }
        /// <summary>
        /// globalInfo.FileLimitInfo is replaced even when the status is not OK. Pack is only
        /// reached when building the limit info succeeded.
        /// </summary>
        private ApplicationStatus GenerateFile()
        {
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            globalInfo.FileLimitInfo = GetFileLimitInfo(ref status);
            if (status != ApplicationStatus.CMD_STATUS_OK)
                return status;
            return remoteFile.Pack(filePath, fileName);
        }

        /// <summary>
        /// Returns the FileLimitInfo even on failure, with status set through the ref argument. The
        /// caller must check status, not the returned object, to know whether the fields are
        /// complete.
        /// </summary>
        internal MIROZA.FileUtils.P400.FileLimitInfo GetFileLimitInfo(ref ApplicationStatus status)
        {
            status = ApplicationStatus.CMD_STATUS_OK;
            FileLimitInfo fileLimitInfo = new FileLimitInfo();//参数隐藏标志
            fileLimitInfo.ConfigIsRead = ConvertValue.BoolFlagToByte(cb_hideConfig.Checked);

            //远程SN列表 24000个字节的Buff
            fileLimitInfo.RemotlSerialNumList = new byte[24000];
            // The 24000-byte serial list starts as random bytes. Each SN line then overwrites one
            // 24-byte slot, giving room for 1000 slots.
            fileLimitInfo.RemotlSerialNumList = Utils.getRnadNum(24000);
            fileLimitInfo.FileDesc = Utils.PackStr(txb_FileDesc.Text, 64);
            // Convert.ToByte throws an OverflowException when there are more than 255 SN lines.
            fileLimitInfo.RemoteSerialNum = Convert.ToByte(snList.Count());

            fileLimitInfo.NA4 = Utils.getRnadNum(128 + 4);

            //远程文件没有的时候：0:解除绑定，  1：单设备，2：滚动码，3:多设备   =====远程文件存在的时候： 0:等价远程文件不存在，1：只有远程文件，2：SWD滚动码，3：只有远程文件
            for (int i = 0; i < snList.Length; i++)
            {
                // Line i goes to offset i * 24, so the third line (i = 2) lands at byte 48. This
                // runs for every line before CheckSN validates them, and also when remote file
                // mode is off.
                Utils.ValueToArray(fileLimitInfo.RemotlSerialNumList, i * 24, Utils.StrHexArrToBytes(snList[i]));
            }

            
            
            // In remote file mode CheckSN must pass. Two or more SNs give BindMark 0x03 and
            // exactly one gives 0x01.
            if (cb_RemoteFile.Checked)
            {
                if (!CheckSN(snList))
                {
                    status = ApplicationStatus.CMD_SN_NULL;
                    return fileLimitInfo;
                }
                if (snList.Length > 1)
                    fileLimitInfo.BindMark = 0x03;//多设备
                else if (snList.Length == 1)
                    fileLimitInfo.BindMark = 0x01;//单设备绑定
            }
            else
            {
                // No rolling code, password index 0, no device binding and no programming-times
                // limit give BindMark 0x00, and the device is not queried. Any one of these being
                // set leads to reading the device random serial number.
                if (!Convert.ToBoolean(globalInfo.AdviceConfig.RollingCode.Enable) 
                    && cmb_PasswordModel.SelectedIndex == 0
                    && !cb_BindDev.Checked
                    && !Convert.ToBoolean(globalInfo.BasicConfig.ProgrameTimesEnable))
                {
                    fileLimitInfo.BindMark = 0x00;
                }
                else
                {
                    //读取设备随机SN
                    status = getOrSetParameter.GetRandonSeriesNumber();
                    if (status != ApplicationStatus.CMD_STATUS_OK)
                    {
                        // status keeps the failed query result, so GenerateFile returns it and
                        // Pack is skipped.
                        MessageBox.Show(ApplicationConstant.TipInfo(status));
                        return fileLimitInfo;
                    }
                    // The device's random serial number is written from offset 0, over the start
                    // of the first SN slot.
                    Utils.ValueToArray(fileLimitInfo.RemotlSerialNumList, 0, parObj._deviceRadonSeriesNumber.deviceRandomSeriesNumber);
                    // Rolling code with neither binding nor a programming-times limit marks a
                    // rolling-code file (0x02). For example, rolling code together with the bind
                    // box checked falls to 0x01.
                    if (Convert.ToBoolean(globalInfo.AdviceConfig.RollingCode.Enable) && (!cb_BindDev.Checked 
                        && !Convert.ToBoolean(globalInfo.BasicConfig.ProgrameTimesEnable)))
                    {
                        fileLimitInfo.BindMark = 0x02;//生成的是滚动码文件
                    }
                    else
                    {
                        fileLimitInfo.BindMark = 0x01;
                    }
                }
            }

            // This runs on the UI thread here, so Invoke executes the delegate at once.
            this.Invoke(new Action(() =>
            {
                fileLimitInfo.FileEncryptionEnable = ConvertValue.GetComboBoxValue(cmb_PasswordModel);
            }));

            // The 12 password bytes stay zero unless the mode is 0x01 or 0x02.
            fileLimitInfo.PasswordLenght = 12;
            fileLimitInfo.FilePassWord = new byte[12];
            if (fileLimitInfo.FileEncryptionEnable == 0x01)
            {
                // Mode 0x01 takes both the mode and the first 12 password bytes from the device's
                // password state. This replaces the combo value.
                status = getOrSetParameter.GetDevPasswardState();
                if (status != ApplicationStatus.CMD_STATUS_OK)
                {
                    globalInfo.LogInfo.LogInfo("获取密码错误" + ApplicationConstant.TipInfo(status));
                    return fileLimitInfo;
                }
                    

                fileLimitInfo.FileEncryptionEnable = globalInfo.ParameterConfigObj._devPasswardState.PasswardModel;
                fileLimitInfo.FilePassWord = Utils.GetSubArray(globalInfo.ParameterConfigObj._devPasswardState.PasswardStateInfo, 0, 12);
            }
            else if (fileLimitInfo.FileEncryptionEnable == 0x02)
            {
                this.Invoke(new Action(() =>
                {
                    // The digits fill the 12-byte field from the start; a shorter password keeps zeros after it.
                    Utils.ValueToArray(fileLimitInfo.FilePassWord, 0, Utils.StrDecToBytes(txb_password.Text));
                }));
            }

            // Uses whatever random serial number parObj already holds. When BindMark 0x00 skipped
            // the device query, that value comes from an earlier query, if any.
            fileLimitInfo.FileNo = GetFileNo(parObj._deviceRadonSeriesNumber.deviceRandomSeriesNumber);
            return fileLimitInfo;
        }



        /// <summary>
        /// Shows a message and returns false on an empty list. It also returns false on the first
        /// line that is not exactly 48 hex characters (24 bytes), naming that line with a 1-based
        /// number.
        /// </summary>
        bool CheckSN(string[] snList)
        {
            if (snList.Count() == 0)
            {
                MessageBox.Show("远程SN不能为空");
                return false;
            }
            for (int i = 0; i < snList.Length; i++)
            {
                if (!ControlCheck.checkHexNumberValue(snList[i], 48, 48))
                {
                    MessageBox.Show("远程SN为24个字节十六进制数据，检查第" + (i + 1).ToString() + "行数据\r\n" + snList[i]);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 计算文件编号
        /// </summary>
        /// <param name="remteSerialNum"></param>
        /// <returns></returns>
        public static uint GetFileNo(byte[] remteSerialNum)
        {
            // XORs the 32-bit words at byte offsets 0, 4 and 20, so the array must hold at least
            // 24 bytes. For example, words 1, 2 and 4 give 1 ^ 2 ^ 4 = 7.
            uint UID_1 = Utils.ByteArrayToUInt32(remteSerialNum, 0);
            uint UID_2 = Utils.ByteArrayToUInt32(remteSerialNum, 4);
            uint UID_3 = Utils.ByteArrayToUInt32(remteSerialNum, 20);
            return UID_2 ^ UID_1 ^ UID_3;
        }

        private void btn_ParsFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.FileName = Application.StartupPath;
            openFile.Filter = "镜像文件选择|*.apgf";
            openFile.Multiselect = false;

            if (openFile.ShowDialog() != DialogResult.OK)
                return;

            // Clears the config view before parsing, so only the chosen file's settings are shown.
            globalInfo.ConfigInfo.Clear();//清除原始信息
            remoteFile.Pars(openFile.FileName);


            // A file whose ConfigIsRead flag is set has hidden settings. Only a red notice is
            // logged and nothing is synced.
            if (ConvertValue.ByteFlagToBool(remoteFile.GetP400FileModel().FileLimitInfo.ConfigIsRead))
            {
                globalInfo.ConfigInfo.LogInfo("镜像文件："+ openFile.FileName + ":" + ControlShowValue.Log_File_Config_Hide, System.Drawing.Color.Red);
            }
            else
            {
                ConfigShowUtil.ShowP400FileModelConfig(remoteFile.GetP400FileModel(), globalInfo);
                if (cb_SyncConfig.Checked)
                {
                    if (ConvertValue.ByteFlagToBool(remoteFile.GetP400FileModel().FileLimitInfo.ConfigIsRead))
                    {
                        globalInfo.ConfigInfo.LogInfo(ControlShowValue.Log_File_Config_Hide, System.Drawing.Color.Red);
                    }
                    else
                    {
                        // Syncing copies the advice, basic and IC settings into globalInfo, sets
                        // the password mode from the file, and then asks the main form to refresh.
                        // If the combo selection changes, its handler updates the password box
                        // too.
                        globalInfo.AdviceConfig = remoteFile.GetP400FileModel().AdviceConfig;
                        globalInfo.BasicConfig = remoteFile.GetP400FileModel().BasicConfig;
                        globalInfo.IcInfo = remoteFile.GetP400FileModel().IcInfo;
                        ConvertValue.SelectIndex(cmb_PasswordModel, remoteFile.GetP400FileModel().FileLimitInfo.FileEncryptionEnable);
                        main.RefreshConfig();
                    }
                }
            }

           

        }



        private void btn_LoadBELMEZAFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.FileName = Application.StartupPath;
            openFile.Filter = "固件选择|*.apgf";
            openFile.Multiselect = false;
            if (openFile.ShowDialog() != DialogResult.OK)
                return;
            // Only the path is stored here; the file is read when sending.
            txb_BELMEZAFilePath.Text = openFile.FileName;
        }

        private void btn_SendFile_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a send is in progress.
            if (bgWork_SendFile.IsBusy)
                return;
            if (txb_BELMEZAFilePath.Text == null || txb_BELMEZAFilePath.Text.TrimEnd().Length == 0)
            {
                // A blank or whitespace-only path returns silently, without logging anything.
                return;
            }
            belmezaFilePath = txb_BELMEZAFilePath.Text;
            bgWork_SendFile.RunWorkerAsync();
        }


        /// <summary>
        /// Runs on the worker thread and reads the whole image into memory before anything is sent.
        /// </summary>
        private ApplicationStatus SendBELMEZAFile()
        {
            byte[] imageBytes = File.ReadAllBytes(belmezaFilePath);
            //发送时进行加密
            MIROZA.USBHID.P400.CMDEncryptDecode.dataPkgEncriptionWithFrameSizeAlign(imageBytes);

            // Start, packets and end must go in this order. Any failure returns before
            // EndSendBelmeza is sent.
            ApplicationStatus status = getOrSetParameter.StartSendBelmeza((uint)imageBytes.Length,Path.GetFileNameWithoutExtension(belmezaFilePath));//获取数据发送状态
            if (status != ApplicationStatus.CMD_STATUS_OK)
                return status;

            // imageBytes is the encrypted array, and its length is the one announced to
            // StartSendBelmeza.
            status = DownDataToDev(imageBytes);//发送文件到设备中

            if (status != ApplicationStatus.CMD_STATUS_OK)
                return status;
            status = getOrSetParameter.EndSendBelmeza();
            if (status != ApplicationStatus.CMD_STATUS_OK)
                return status;

            return ApplicationStatus.CMD_STATUS_OK;
        }


        /// <summary>
        /// dataBuffer:需要传输的数据，加密后的数据
        /// </summary>
        /// <param name="dataBuffer"></param>
        /// <returns></returns>
        public ApplicationStatus DownDataToDev(byte[] dataBuffer)
        {
            // Stays CMD_ERROR_UNKNOW when no packet is sent.
            ApplicationStatus status = ApplicationStatus.CMD_ERROR_UNKNOW;

            CMDFIlePackInfo packInfo;
            uint writeCount = 0;

            //需要下载文件总大小
            int size = dataBuffer.Length;
            //总的数据包数量
            int partialPack = 1;

            // partialPack adds one packet for a partial remainder. An empty buffer gives zero packets,
            // and the initial CMD_ERROR_UNKNOW is returned.
            if (size % ApplicationConstant.FW_PKG_SIZE == 0)
                partialPack = 0;
            int checkSumErrors = 0;

            //需要发送的数据包数量
            var packTotal = size / ApplicationConstant.FW_PKG_SIZE + partialPack;

            // With a package size of P, a buffer of 2P + 5 bytes gives 2 full packets plus 1
            // partial one, so packTotal is 3 and the last packet carries 5 bytes.
            for (int packIndex = 0; packIndex < packTotal;)
            {
                packInfo = new CMDFIlePackInfo();
                // Packet numbers sent to the device count from 1.
                packInfo.Packet_Num = (uint)packIndex + 1;
                //最后一个数据包，计算剩余数据大小
                if ((size - (ApplicationConstant.FW_PKG_SIZE * packIndex)) > ApplicationConstant.FW_PKG_SIZE)
                    packInfo.Package_Size = ApplicationConstant.FW_PKG_SIZE;
                else
                    packInfo.Package_Size = (uint)(size - (ApplicationConstant.FW_PKG_SIZE * packIndex));


                // The checksum is the sum of this packet's bytes. Each pass builds a new packInfo,
                // so a resent packet computes its checksum afresh.
                for (int cnt = 0; cnt < packInfo.Package_Size; cnt++)
                    packInfo.Package_CheckSum += dataBuffer[ApplicationConstant.FW_PKG_SIZE * packIndex + cnt];

                Debug.WriteLine("发送数据包包信息" + packIndex.ToString());
                // A rejected packet header ends the transfer at once, without a retry.
                status = getOrSetParameter.SendBelmezaPkg(packInfo.Package_Size, packInfo.Package_CheckSum,packInfo.Packet_Num);
                if (status != ApplicationStatus.CMD_STATUS_OK)
                    return status;
                Console.WriteLine("发送数据包信息" + status.ToString());

                // The packet goes out as ReportSize-byte reports. A packet of 2 * ReportSize + 10
                // bytes takes three reports, and the last holds 10 data bytes followed by zeros
                // from the new array.
                int remaining = Convert.ToInt32(packInfo.Package_Size);
                int reportIndex = 0;
                while (remaining > 0)
                {
                    byte[] report = new byte[CMDFrame.ReportSize];
                    if (remaining < CMDFrame.ReportSize)//最后一个
                        Buffer.BlockCopy(dataBuffer, ApplicationConstant.FW_PKG_SIZE * packIndex + CMDFrame.ReportSize * reportIndex, report, 0, remaining);
                    else
                        Buffer.BlockCopy(dataBuffer, ApplicationConstant.FW_PKG_SIZE * packIndex + CMDFrame.ReportSize * reportIndex, report, 0, CMDFrame.ReportSize);

                    status = manageHid.sendUsbDataByBytesofFile(report, CMDFrame.ReportSize);

                    remaining -= CMDFrame.ReportSize;
                    writeCount += CMDFrame.ReportSize;
                    reportIndex++;
                }

                // The result of this wait, not of the report writes, decides whether the packet is
                // accepted.
                status = manageHid.waitForResp(ApplicationConstant.TIMEOUT_2000);

                // packIndex advances only on a good response. Otherwise the same packet, header
                // included, is sent again.
                if (status == ApplicationStatus.CMD_STATUS_OK)
                {

                    Debug.WriteLine((packIndex * 100 / packTotal).ToString()+"------"+ packIndex.ToString());
                    packIndex++;
                    checkSumErrors = 0;
                    Console.WriteLine("校验成功");
                    // Progress is taken after the increment, so three packets report 33, 66 and
                    // 100.
                    updateBar.UpdateProgressBar(packIndex * 100/ packTotal);
                }
                else
                {
                    writeCount -= CMDFrame.ReportSize;
                    checkSumErrors++;
                    // The counter resets after every accepted packet. The sixth failed response in
                    // a row for the same packet ends the transfer with CMD_SENDFILE_CHECK_ERROR.
                    if (checkSumErrors > 5)
                    {
                        Console.WriteLine("校验失败 5");
                        return ApplicationStatus.CMD_SENDFILE_CHECK_ERROR;
                    }
                    Console.WriteLine("校验失败 " + checkSumErrors.ToString());
                }
            }

            // After the last accepted packet this is CMD_STATUS_OK.
            return status;
        }

        private void bgWork_SendFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception thrown here is not caught; it reaches RunWorkerCompleted as e.Error,
            // and e.Result is then not read.
            e.Result = SendBELMEZAFile();
            
        }

        private void bgWork_SendFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A file that cannot be read ends the worker with its exception; a failed send
            // returns its status, which is logged like the generate step's.
            if (e.Error != null)
                globalInfo.LogInfo.LogInfo(e.Error.Message, false);
            else
                ApplicationConstant.TipInfo((ApplicationStatus)e.Result, globalInfo);
            Debug.WriteLine("执行完了");
        }

        private void FormRemotrFileP400_Load(object sender, EventArgs e)
        {
            // Created only once the form loads, because DownDataToDev needs it to report progress.
            updateBar = new UpdateBar(this, progressbar_download, lab_bar);
        }

        /// <summary>
        /// The SN box and its load and clear buttons are enabled only in remote file mode.
        /// </summary>
        private void cb_RemoteFile_CheckedChanged(object sender, EventArgs e)
        {
            rtb_DevSN.Enabled = cb_RemoteFile.Checked;
            btn_LoadFileOfDevSN.Enabled = cb_RemoteFile.Checked;
            btn_ClearSN.Enabled = cb_RemoteFile.Checked;
        }
    }
}
