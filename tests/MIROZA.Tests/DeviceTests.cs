/*
 * Runs the P400 command layer end to end against the simulated device, comparing what each command
 * writes into the parameter object with the values in stubs/p400_device.txt. Each test opens the
 * device in app mode through ManageHid and issues GetOrSetParameter commands. File transfers go
 * through SendPackets, which splits data into 4096-byte packets sent as 64-byte reports and
 * resends a packet after a checksum error. Copies the device saves under stubs/received are read
 * back and deleted. Mode switches drop and re-find the HID link, form tests reach private members
 * by reflection, and simulator environment variables are cleared in finally blocks.
 */
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.SubForm.OtherForm;
using MIROZA.USBHID.P400;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MIROZA.Tests
{
    /// <summary>
    /// The P400 jobs through ManageHid and GetOrSetParameter against the device stand-in
    /// (stubs/lib on LD_LIBRARY_PATH; the simulated device reads stubs/p400_device.txt and saves
    /// what it receives under stubs/received/).
    /// </summary>
    [Collection("P400 device")]
    public class DeviceTests : IDisposable
    {
        const ApplicationStatus OK = ApplicationStatus.CMD_STATUS_OK;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test starts with its own link,
        /// parameter object and command object.
        /// </summary>
        ManageHid hid = new ManageHid();
        ParameterConfigObj par = new ParameterConfigObj();
        /// <summary>
        /// Commands store what the device answers in par, which is why assertions read par after
        /// each call.
        /// </summary>
        GetOrSetParameter cmd;

        public DeviceTests()
        {
            cmd = new GetOrSetParameter(hid, par, null);
        }

        public void Dispose()
        {
            // Closes the link after every test, whatever mode the test left the device in.
            hid.Close();
        }

        #region helpers
        static string StubsDir()
        {
            // Walks up from the output directory one parent at a time until a folder holds
            // stubs/p400_sim.c. GetDirectoryName returns null past the root, which ends the loop.
            for (string d = AppDomain.CurrentDomain.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "stubs", "p400_sim.c")))
                    return Path.Combine(d, "stubs");
            throw new DirectoryNotFoundException("stubs");
        }

        static string DeviceValue(string key)
        {
            // Takes the first line starting with "key=" and returns the trimmed text after the
            // '='. First throws if the key is absent, failing the test.
            return File.ReadAllLines(Path.Combine(StubsDir(), "p400_device.txt"))
                .First(l => l.StartsWith(key + "=")).Substring(key.Length + 1).Trim();
        }

        static byte[] RandomBytes(int n, int seed)
        {
            byte[] b = new byte[n];
            // A fixed seed gives the same bytes on every run, so a failure can be repeated.
            new Random(seed).NextBytes(b);
            return b;
        }

        /// <summary>
        /// Opens the device in app mode (switching back if a test left it in the bootloader).
        /// </summary>
        void OpenInApp()
        {
            // The scan must find the device, and GetDeviceStatus fills _deviceInBootLoader, which
            // the next check reads.
            Assert.True(hid.ScanningHIDDev());
            Assert.Equal(OK, cmd.GetDeviceStatus());
            // Enable 1 means bootloader, as SwitchMode's flag checks show.
            if (par._deviceInBootLoader.Enable == 1)
                SwitchMode(cmd.SetDeviceStatusInAPP, 0);
        }

        /// <summary>
        /// Sends a mode command; the device drops and is found again on the next scan in the new mode.
        /// </summary>
        void SwitchMode(Func<ApplicationStatus> command, byte bootFlag)
        {
            Assert.Equal(OK, command());
            // The mode command makes the device drop off, so the link has to close before a rescan
            // can find it in the new mode.
            WaitClosed();
            Assert.True(hid.ScanningHIDDev());
            Assert.Equal(OK, cmd.GetDeviceStatus());
            // Confirms the device came back in the requested mode: 0 for app, 1 for bootloader.
            Assert.Equal(bootFlag, par._deviceInBootLoader.Enable);
        }

        void WaitClosed()
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 10 ms for at most 3 s.
            while (hid.isOpen && sw.ElapsedMilliseconds < 3000)
                Thread.Sleep(10);
            Assert.False(hid.isOpen);
        }

        /// <summary>
        /// The packet loop of FormRemotrFileP400/FormFwUpdate.DownDataToDev: header, 64-byte reports,
        /// waitForResp; a checksum error resends the packet. Returns the number of resends.
        /// </summary>
        int SendPackets(byte[] data, Func<uint, uint, uint, ApplicationStatus> header)
        {
            // Ceiling division: 10000 bytes gives (10000 + 4095) / 4096 = 3 packets.
            int resent = 0, count = (data.Length + 4095) / 4096;
            // i only advances on an OK reply, so a rejected packet is sent again with the same
            // number and checksum.
            for (int i = 0; i < count;)
            {
                // A fresh header for each attempt restarts the checksum at zero.
                CMDFIlePackInfo info = new CMDFIlePackInfo();
                info.Packet_Num = (uint)(i + 1);
                // The last packet takes the remainder: 10000 - 2 * 4096 = 1808.
                info.Package_Size = (uint)Math.Min(4096, data.Length - 4096 * i);
                // The checksum is the plain sum of this packet's bytes only.
                for (int j = 0; j < info.Package_Size; j++)
                    info.Package_CheckSum += data[4096 * i + j];
                // The header with size, checksum and 1-based number must be sent before the
                // packet's reports.
                Assert.Equal(OK, header(info.Package_Size, info.Package_CheckSum, info.Packet_Num));
                for (int off = 0; off < info.Package_Size; off += 64)
                {
                    byte[] report = new byte[64];
                    // A short tail is zero-padded. For 1808 = 28 * 64 + 16, the last report
                    // carries 16 data bytes and 48 zeros.
                    Buffer.BlockCopy(data, 4096 * i + off, report, 0, Math.Min(64, (int)info.Package_Size - off));
                    Assert.Equal(OK, hid.sendUsbDataByBytesofFile(report, 64));
                }
                // One reply per packet, after all of its reports.
                ApplicationStatus status = hid.waitForResp(2000);
                if (status == OK)
                    i++;
                else
                {
                    // The only reply accepted besides OK is a checksum error, and more than five
                    // resends fail the test.
                    Assert.Equal(ApplicationStatus.CMD_SENDFILE_CHECK_ERROR, status);
                    Assert.True(++resent <= 5);
                }
            }
            return resent;
        }

        /// <summary>
        /// SendBELMEZAFile: encrypt in place, start, packets, end; returns the device's saved copy.
        /// </summary>
        byte[] SendImage(byte[] image, string name, out int resent)
        {
            // Encryption works in place, so a clone keeps the caller's plain image for comparison
            // with the device's saved copy.
            byte[] sent = (byte[])image.Clone();
            CMDEncryptDecode.dataPkgEncriptionWithFrameSizeAlign(sent);
            Assert.Equal(OK, cmd.StartSendBelmeza((uint)sent.Length, name));
            resent = SendPackets(sent, cmd.SendBelmezaPkg);
            Assert.Equal(OK, cmd.EndSendBelmeza());
            // The device saves the upload as the given name plus ".apgf".
            string saved = Path.Combine(StubsDir(), "received", name + ".apgf");
            byte[] result = File.ReadAllBytes(saved);
            // Deleting the copy keeps later runs from reading a stale file.
            File.Delete(saved);
            return result;
        }
        #endregion

        [Fact]
        public void Connect_ReadsDeviceInfo_AndDisconnects()
        {
            bool? lastEvent = null;
            // lastEvent stays null until the link raises IsOpenChange, so the next assertions
            // prove the event fired.
            hid.IsOpenChange += (s, e) => lastEvent = e.isOpen;
            OpenInApp();
            Assert.True(lastEvent);

            Assert.Equal(OK, cmd.GetFirmWareVersion());
            string[] fw = DeviceValue("fw_version").Split('.');
            // Version parts are parsed as ints, dropping leading zeros: "1.02.3" in the file must
            // show as "V1.2.3".
            Assert.Equal("V" + string.Join(".", fw.Select(int.Parse)), par._fwVer.GetFwVer());
            // hw_version is stored as hex text.
            Assert.Equal(Convert.ToByte(DeviceValue("hw_version"), 16), par._fwVer.hardVer);
            Assert.Equal(OK, cmd.GetProductSN());
            Assert.Equal(DeviceValue("product_sn").ToUpper(), par._productSN.ToString());
            Assert.Equal(OK, cmd.GetLience());
            // The licence bytes are compared as uppercase hex with no separators.
            Assert.Equal(DeviceValue("licence").ToUpper(), BitConverter.ToString(par._lienceData.licenceData).Replace("-", ""));

            // The link is open here, so this toggle closes it, raises the event with false and
            // makes later commands return CMD_DEV_CLOSE.
            hid.OpenOrCloseDev();
            Assert.False(hid.isOpen);
            Assert.False(lastEvent);
            Assert.Equal(ApplicationStatus.CMD_DEV_CLOSE, cmd.GetDeviceStatus());
        }

        [Fact]
        public void ToBootloaderAndBack_ReconnectsInEachMode_WithNewRandomSN()
        {
            OpenInApp();
            Assert.Equal(OK, cmd.GetRandonSeriesNumber());
            string before = par._deviceRadonSeriesNumber.ToString();
            // 48 hex digits, that is 24 bytes.
            Assert.Matches("^[0-9A-F]{48}$", before);
            Assert.Equal(OK, cmd.GetRandonSeriesNumber());
            // Two reads in one session give the same value.
            Assert.Equal(before, par._deviceRadonSeriesNumber.ToString());

            SwitchMode(cmd.SetDeviceStatusInBootLoader, 1);
            Assert.Equal(OK, cmd.GetFirmWareVersion());
            // In the bootloader the firmware version still answers, but the product SN command
            // returns CMD_DEV_BootLoader.
            Assert.Equal(ApplicationStatus.CMD_DEV_BootLoader, cmd.GetProductSN());

            SwitchMode(cmd.SetDeviceStatusInAPP, 0);
            Assert.Equal(OK, cmd.GetRandonSeriesNumber());
            // After the round trip through the bootloader the random SN is different.
            Assert.NotEqual(before, par._deviceRadonSeriesNumber.ToString());
        }

        [Fact]
        public void SendImageFile_DeviceSavesWhatWasSent()
        {
            OpenInApp();
            byte[] image = RandomBytes(10000, 1);   // packets of 4096, 4096 and 1808 bytes
            int resent;
            Assert.Equal(image, SendImage(image, "device_test_image", out resent));
            // With no noise set, every packet is accepted on the first try.
            Assert.Equal(0, resent);
        }

        [Fact]
        public void ChecksumError_PacketIsResent()
        {
            OpenInApp();
            // With this variable set, the 9000-byte transfer is expected to need exactly one
            // resend and still arrive intact.
            Environment.SetEnvironmentVariable("P400_SIM_NOISE", "2");
            try
            {
                byte[] image = RandomBytes(9000, 2);
                int resent;
                Assert.Equal(image, SendImage(image, "device_test_noise", out resent));
                Assert.Equal(1, resent);
            }
            finally
            {
                // Cleared in finally so later tests run without noise even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("P400_SIM_NOISE", null);
            }
        }

        [Fact]
        public void PasswordState_IsReadForPasswordMode1()
        {
            OpenInApp();
            Assert.Equal(OK, cmd.GetDevPasswardState());
            Assert.Equal(byte.Parse(DeviceValue("password_mode")), par._devPasswardState.PasswardModel);
            Assert.Equal(DeviceValue("password").ToUpper(), BitConverter.ToString(par._devPasswardState.PasswardStateInfo).Replace("-", ""));
        }

        [Fact]
        public void LicencePage_ShowsNamedChips_AndTheDeviceRefusesTheLicence()
        {
            OpenInApp();
            string file = Path.Combine(Path.GetTempPath(), "device_test.lic");
            // 200 random bytes serve as a licence file that the device is expected to refuse.
            File.WriteAllBytes(file, RandomBytes(200, 4));
            GlobalInfo g = new GlobalInfo();
            using (FormLincense form = new FormLincense(g, hid, cmd, par))
            {
                g.LogInfo = new UpdateLogInfo(form, new RichTextBox());
                // as MainForm.btn_License_Click hands over its parsed licence names
                form.LicenseInfos = new List<LicenseInfo> { new LicenseInfo { LicenseID = 1, LicenseStr = "DEMO-M3" } };
                // Reading Handle creates the window, so the private handlers invoked below run
                // against live controls.
                IntPtr handle = form.Handle;
                form.GetType().GetMethod("RefreshDevInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                // The chip box must list the name handed over in LicenseInfos.
                Assert.Equal("ID 0  DEMO-M3  ", form.Controls.Find("txb_Chips", true)[0].Text);

                form.Controls.Find("txb_LicenseFile", true)[0].Text = file;
                form.GetType().GetMethod("btn_SendLicense_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // After sending the file, the result label must show the refusal text.
                Assert.Equal("设备拒绝了该授权文件", form.Controls.Find("lab_Result", true)[0].Text);
            }
            File.Delete(file);
            // The refused licence leaves the device connected and answering.
            Assert.Equal(OK, cmd.GetDeviceStatus());
        }

        [Fact]
        public void UpgradeCommand_InAppMode_IsRejected()
        {
            OpenInApp();
            // The upgrade command is rejected with CMD_DEV_APP while the device runs in app mode.
            Assert.Equal(ApplicationStatus.CMD_DEV_APP, cmd.EnterDeviceUpgradeMode());
        }

        [Fact]
        public void NoDevice_ScanFails_AndCommandsReturnAtOnce()
        {
            // With this variable set, the scan finds no device.
            Environment.SetEnvironmentVariable("P400_SIM_ABSENT", "1");
            try
            {
                Assert.False(hid.ScanningHIDDev());
                Stopwatch sw = Stopwatch.StartNew();
                Assert.Equal(ApplicationStatus.CMD_DEV_CLOSE, cmd.GetDeviceStatus());
                Assert.Equal(ApplicationStatus.CMD_DEV_CLOSE, hid.waitForResp(2000));
                // Both calls return CMD_DEV_CLOSE at once; neither waits out the 2000 timeout.
                Assert.True(sw.ElapsedMilliseconds < 1000);
            }
            finally
            {
                Environment.SetEnvironmentVariable("P400_SIM_ABSENT", null);
            }
        }

        [Fact]
        public void StalledPacket_TimesOut_AndTheResendIsAccepted()
        {
            OpenInApp();
            byte[] image = RandomBytes(4096, 5);
            Assert.Equal(OK, cmd.StartSendBelmeza((uint)image.Length, "device_test_stall"));
            uint sum = 0;
            foreach (byte b in image)
                sum += b;
            // Announces one full 4096-byte packet with a valid checksum.
            Assert.Equal(OK, cmd.SendBelmezaPkg(4096, sum, 1));
            for (int i = 0; i < 10; i++)
                hid.sendUsbDataByBytesofFile(new byte[64], 64);
            // The incomplete packet gets no reply, so the wait ends with a timeout.
            Assert.Equal(ApplicationStatus.CMD_STATUS_TIMEOUT, hid.waitForResp(800));
            // The full packet is then resent with the same number and accepted without a checksum
            // error.
            Assert.Equal(0, SendPackets(image, cmd.SendBelmezaPkg));
            Assert.Equal(OK, cmd.EndSendBelmeza());
            File.Delete(Path.Combine(StubsDir(), "received", "device_test_stall.apgf"));
        }
        [Fact]
        public void FwUpdatePage_FromLocalFile_FindsTheBootloaderWhileMainIsDisabled_AndRestartsInApp()
        {
            OpenInApp();
            byte[] fw = RandomBytes(6000, 7);
            string file = Path.Combine(Path.GetTempPath(), "device_page_test.p400fw");
            File.WriteAllBytes(file, fw);
            using (MainForm main = new MainForm())
            using (FormFwUpdate page = new FormFwUpdate { ManageHid = hid, GetOrSetParameter = cmd, ParameterConfigObj = par, Global = new GlobalInfo() })
            {
                IntPtr h = main.Handle;
                h = page.Handle;
                page.Main = main;
                page.Global.LogInfo = new UpdateLogInfo(page, new RichTextBox());
                // Sets the private progress helper on the page, built from its own private
                // progress bar and label.
                page.GetType().GetField("updateBar", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page,
                    new UpdateBar(page, (ProgressBar)TestForms.Priv(page, "deviceUpgradeProgressBar"), (Label)TestForms.Priv(page, "upgradeProgressLabel")));
                ((CheckBox)TestForms.Priv(page, "cb_UpdateLocal")).Checked = true;
                // Points the page at the local firmware file through its private fwPath field.
                page.GetType().GetField("fwPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, file);
                // as bg_UpdateFw_DoWork: the main window is disabled while the page re-finds the device
                main.Enabled = false;
                // The upgrade must finish with OK even though the main window is disabled.
                Assert.Equal(OK, page.processDeviceUpgrade());
            }
            File.Delete(file);
            // A short pause before the rescan checks that the device has come back.
            Thread.Sleep(200);
            Assert.True(hid.ScanningHIDDev());
            Assert.Equal(OK, cmd.GetDeviceStatus());
            // The device must be back in app mode after the upgrade.
            Assert.Equal(0, par._deviceInBootLoader.Enable);
            string saved = Path.Combine(StubsDir(), "received", "firmware.p400fw");
            // The device saves the firmware as firmware.p400fw, whatever the local file is called,
            // and its bytes must match the plain file.
            Assert.Equal(fw, File.ReadAllBytes(saved));
            File.Delete(saved);
        }

        /// <summary>
        /// 开始升级 with no version list (offline at load): the worker's failure is shown in a
        /// message box and the main window is enabled again.
        /// </summary>
        [Fact]
        public void FwUpdatePage_UpgradeWithoutVersionList_ShowsTheFailure()
        {
            string shown = null;
            using (MainForm main = new MainForm())
            using (FormFwUpdate page = new FormFwUpdate { ParameterConfigObj = par, Global = new GlobalInfo(), Main = main })
            {
                IntPtr h = main.Handle;
                h = page.Handle;
                page.Global.LogInfo = new UpdateLogInfo(page, new RichTextBox());
                // Captures the message box text instead of showing a dialog.
                TestForms.AnswerMessage(text => shown = text);
                page.GetType().GetMethod("startDeviceFwUpgradeBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                Stopwatch sw = Stopwatch.StartNew();
                // Pumps window messages for up to 10 s until the message appears and the main
                // window is enabled again.
                while ((shown == null || !main.Enabled) && sw.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.True(main.Enabled);
            }
            // The message must name the CMD_SW_GETFWDATA_NET_ERR status.
            Assert.Equal("下载器固件传输失败 CMD_SW_GETFWDATA_NET_ERR", shown);
        }

        [Fact]
        public void ImagePage_BindingAndPasswordMode1_TakeTheDevicesRandomSNAndPassword()
        {
            OpenInApp();
            GlobalInfo g = new GlobalInfo { ParameterConfigObj = par };
            // Blank configs give the page settings objects to read without loading any from disk.
            g.BasicConfig = TestForms.Blank<BasicConfig>();
            g.AdviceConfig = TestForms.Blank<AdviceConfig>();
            using (MainForm main = new MainForm())
            using (FormRemotrFileP400 page = new FormRemotrFileP400(main, g, cmd, hid))
            {
                IntPtr h = page.Handle;
                // An empty snList leaves the device's own random SN as the only binding source.
                page.GetType().GetField("snList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new string[0]);
                ((CheckBox)TestForms.Priv(page, "cb_BindDev")).Checked = true;
                ((ComboBox)TestForms.Priv(page, "cmb_PasswordModel")).SelectedIndex = 1;
                ApplicationStatus status = OK;
                // status is passed by ref and must still be OK afterwards.
                FileLimitInfo info = page.GetFileLimitInfo(ref status);
                Assert.Equal(OK, status);
                Assert.Equal(1, info.BindMark);
                // The SN is copied before the re-read so both values can be compared.
                byte[] rsn = (byte[])par._deviceRadonSeriesNumber.deviceRandomSeriesNumber.Clone();
                Assert.Equal(OK, cmd.GetRandonSeriesNumber());
                // A fresh read gives the same random SN that the page used.
                Assert.Equal(par._deviceRadonSeriesNumber.deviceRandomSeriesNumber, rsn);
                // The first 24 bytes of the binding list hold the device's random SN.
                Assert.Equal(rsn, info.RemotlSerialNumList.Take(24));
                Assert.Equal(byte.Parse(DeviceValue("password_mode")), info.FileEncryptionEnable);
                // With password mode 1 the file takes the device's password bytes.
                Assert.Equal(DeviceValue("password").ToUpper(), BitConverter.ToString(info.FilePassWord).Replace("-", ""));
            }
        }
    }
}
