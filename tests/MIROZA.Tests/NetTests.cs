/*
 * Runs stubs/download_server.py as a local HTTP process, routes web requests through it, and then
 * tests the program's download code directly on its forms and helpers without starting the main
 * window. NetServer starts the script once, reads the port from the script's first output line,
 * and sets WebRequest.DefaultWebProxy so the program's download URLs reach the files under
 * stubs/server. Tests compare downloaded data with those files through Bytes. The error tests
 * point the proxy at a port with no listener and restore it afterwards.
 */
using MIROZA.EntityClass;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.SubForm.OtherForm;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MIROZA.Tests
{
    /// <summary>
    /// stubs/download_server.py on a free loopback port, used as the process's web proxy.
    /// </summary>
    public class NetServer : IDisposable
    {
        /// <summary>
        /// Folder of served files, laid out by request path. For example, Bytes(P400 +
        /// "IcPack/HC32.apkg") reads the file at that path under stubs/server.
        /// </summary>
        public readonly string Root;
        public readonly int Port;
        private readonly Process process;
        /// <summary>
        /// Captured when the fixture is built so Dispose can put the process-wide proxy back.
        /// </summary>
        private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;

        public NetServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test output folder toward the root until a folder holding
            // stubs/download_server.py is found.
            while (!File.Exists(Path.Combine(dir, "stubs", "download_server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            Root = Path.Combine(dir, "stubs", "server");
            // Port 0 lets the script pick a free port. The script path is quoted in case it
            // contains spaces.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "download_server.py") + "\" --port 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(psi);
            // Blocks until the script prints its first line. The port is the text after the last
            // colon, so a line ending in ":41823" gives 41823.
            string line = process.StandardOutput.ReadLine();
            Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
            // Every WebRequest using the default proxy now goes to the script, whatever host its
            // URL names.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
        }

        public byte[] Bytes(string path)
        {
            return File.ReadAllBytes(Path.Combine(Root, path));
        }

        public void Dispose()
        {
            // The proxy is restored before the process is killed.
            WebRequest.DefaultWebProxy = oldProxy;
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Tests here replace WebRequest.DefaultWebProxy, which is process-wide, so the collection
    /// turns off parallel runs.
    /// </summary>
    [CollectionDefinition("Net", DisableParallelization = true)]
    public class NetCollection : ICollectionFixture<NetServer> { }

    [Collection("Net")]
    public class NetTests
    {
        /// <summary>
        /// Path prefix shared by the program's download URLs and the folders under Root.
        /// </summary>
        private const string P400 = "downloads.example/Prod/DLoader/P400/";
        private readonly NetServer server;

        public NetTests(NetServer server)
        {
            this.server = server;
        }

        #region helpers
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "miroza_net_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static object Call(object o, string method)
        {
            // Invoke gets null arguments, so this fits only methods without parameters.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, null);
        }

        private static int ClosedPort()
        {
            // Binding to port 0 makes the system pick a free port, which is then released. The
            // tests use it as a proxy that refuses connections.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static T Ctl<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too. It throws when no control has the name, because [0]
            // indexes an empty array.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The firmware update page of a hardware-01 device, its version list filled from the
        /// server as FormFwUpdate_Load fills it when online.
        /// </summary>
        private static FormFwUpdate NewFwUpdate()
        {
            ParameterConfigObj device = new ParameterConfigObj();
            // Hardware version 1 selects the FW01 firmware files on the server.
            device._fwVer.hardVer = 1;
            FormFwUpdate form = new FormFwUpdate { ParameterConfigObj = device, Global = new GlobalInfo() };
            form.GetNetInfo();
            // GetNetInfo fills FWVerInfo. The combo must hold those versions before GetFwData or
            // the download button reads it.
            Ctl<ComboBox>(form, "cmb_VerInfo").Items.AddRange(form.FWVerInfo.ToArray());
            return form;
        }

        /// <summary>
        /// Picks dir in the next folder dialog (Mono's own dialog form) and presses OK, then closes
        /// the message box that follows.
        /// </summary>
        private static void AnswerFolderDialog(string dir)
        {
            // A Forms timer ticks on the message loop, so it keeps firing while the dialog runs
            // modally on the test thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                FolderBrowserDialog dlg = f.GetType().GetField("owner", bf)?.GetValue(f) as FolderBrowserDialog;
                // A visible form without a FolderBrowserDialog owner is taken as the message box
                // shown after saving. It is closed, and disposing the timer stops further ticks.
                if (dlg == null) { timer.Dispose(); f.Close(); return; }
                // Sets the path the dialog returns, then presses its OK button through a private
                // field.
                dlg.SelectedPath = dir;
                ((Button)typeof(FolderBrowserDialog).GetField("okButton", bf).GetValue(dlg)).PerformClick();
            };
            timer.Start();
        }
        #endregion

        #region jobs
        [Fact]
        public void LicenceNames_OnlineAreCachedEncrypted_AndReadBackOffline()
        {
            string dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "IcPack"));
            // Built without running the constructor, so no window is created. Only the
            // licenseInfos list that the methods fill is set.
            MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // Stops the finalizer from running on a form whose constructor never ran.
            GC.SuppressFinalize(main);
            List<LicenseInfo> list = new List<LicenseInfo>();
            typeof(MainForm).GetField("licenseInfos", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, list);
            // ID and text of each licence, in server order.
            string[] expected = { "0=DEMO-M0", "1=DEMO-M3", "2=DEMO-M4", "5=DEMO-RF" };
            string cwd = Environment.CurrentDirectory;
            try
            {
                // The methods read and write IcPack/LicenseInfo.bin relative to the current
                // directory.
                Environment.CurrentDirectory = dir;
                Call(main, "GetLicestStr");
                Assert.Equal(expected, list.Select(l => l.LicenseID + "=" + l.LicenseStr));
                byte[] cache = File.ReadAllBytes(Path.Combine(dir, "IcPack", "LicenseInfo.bin"));
                Assert.DoesNotContain("DEMO", Encoding.UTF8.GetString(cache));

                list.Clear();
                // Reading the cache alone must give the same list.
                Call(main, "GetLicenseOfLocal");
                Assert.Equal(expected, list.Select(l => l.LicenseID + "=" + l.LicenseStr));

                // online but the list cannot be fetched: the cache is read, not overwritten
                list.Clear();
                // With no listener on this port, the fetch fails.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ClosedPort());
                Call(main, "GetLicestStr");
                Assert.Equal(expected, list.Select(l => l.LicenseID + "=" + l.LicenseStr));
                Assert.Equal(cache, File.ReadAllBytes(Path.Combine(dir, "IcPack", "LicenseInfo.bin")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                // Sets a proxy to the script's port again, because later tests need it.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            }
        }

        [Fact]
        public void PackManager_ListsServerPacksOnce_AndDownloadsOneWithProgress()
        {
            GlobalInfo g = new GlobalInfo();
            // A local pack at version 1, so the server entry shows local version 1 and newest 3.
            // HC32, absent locally, gets 0.
            g.LocalPackFileVer = new List<PackFileVerInfo> { new PackFileVerInfo { Name = "NovaChip", Ver = 1 } };
            using (FormPackVerManagement form = new FormPackVerManagement(g, null))
            {
                Call(form, "GetNetInfo");
                // pack A has two UpdateInfo lines on the server and is listed once
                Assert.Equal(new[] { "NovaChip 1 3", "HC32 0 3" }, g.NetPackFileVer.Select(p => p.Name + " " + p.Ver + " " + p.NewVer));
                Assert.Equal(new[] { "新增型号", "修正烧录算法" }, g.NetPackFileVer[0].UpdateInfo);

                // Forces the form's handle to exist before the progress updates arrive.
                IntPtr handle = form.Handle;
                UpdateBar bar = (UpdateBar)typeof(FormPackVerManagement).GetField("updateBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                byte[] data = RemoteFileAPI.GetUrlFileToBytes(g.NetPackFileVer[1].Url, null, bar);
                // Lets queued progress updates reach the bar before its value is checked.
                Application.DoEvents();
                Assert.Equal(server.Bytes(P400 + "IcPack/HC32.apkg"), data);
                Assert.Equal(100, Ctl<ProgressBar>(form, "deviceUpgradeProgressBar").Value);
            }
        }

        [Fact]
        public void FwUpdate_ListsVersions_AndFetchesNewestOrChosenHistoryVersion()
        {
            using (FormFwUpdate form = NewFwUpdate())
            {
                Assert.Equal(new[] { "2.1.0", "2.0.5", "1.9.8" }, form.FWVerInfo);
                Assert.Equal(2, form.FWUpdateInfo.Count);
                Ctl<ComboBox>(form, "cmb_VerInfo").SelectedIndex = 1;
                IntPtr handle = form.Handle;

                List<byte> buffer = new List<byte>();
                // With history unchecked, the newest version 2.1.0 is fetched even though index 1
                // is selected.
                Assert.Equal(ApplicationStatus.CMD_STATUS_OK, form.GetFwData(ref buffer));
                Assert.Equal(server.Bytes(P400 + "P400HistoryVer/2.1.0/FW01.p400fw"), buffer.ToArray());

                Ctl<CheckBox>(form, "cb_IshistoryVer").Checked = true;
                // With history checked, the selected index 1, which is 2.0.5, is fetched instead.
                Assert.Equal(ApplicationStatus.CMD_STATUS_OK, form.GetFwData(ref buffer));
                Assert.Equal(server.Bytes(P400 + "P400HistoryVer/2.0.5/FW01.p400fw"), buffer.ToArray());
            }
        }

        /// <summary>下载固件 with 版本回滚 unchecked saves the newest version under its own name.</summary>
        [Fact]
        public void FwUpdate_DownloadButton_SavesFetchedVersionUnderItsName()
        {
            using (FormFwUpdate form = NewFwUpdate())
            {
                // Index 2 is 1.9.8, yet the saved file is 2.1.0 because rollback is off.
                Ctl<ComboBox>(form, "cmb_VerInfo").SelectedIndex = 2;

                string dir = TempDir();
                // Set up before the click, because the handler shows the dialog modally and
                // returns only after it closes.
                AnswerFolderDialog(dir);
                // The click handler is private, so it is invoked by reflection with a null sender.
                typeof(FormFwUpdate).GetMethod("btn_DownLoadFw_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "FW01_2.1.0.p400fw" }, Directory.GetFiles(dir).Select(Path.GetFileName));
                Assert.Equal(server.Bytes(P400 + "P400HistoryVer/2.1.0/FW01.p400fw"), File.ReadAllBytes(Path.Combine(dir, "FW01_2.1.0.p400fw")));
            }
        }

        [Fact]
        public void SoftwareUpdate_ShowsNewerServerVersion_AndDownloadsIt()
        {
            using (FormSoftworeUpdate form = new FormSoftworeUpdate())
            {
                form.GetNetInfo();
                Assert.Equal("20220119", Ctl<Label>(form, "lab_CurVer").Text);
                Assert.Equal("20220301", Ctl<Label>(form, "lab_NewVer").Text);
                Assert.Contains("修正固件升级进度显示", Ctl<TextBox>(form, "txb_UpdateLog").Text);
                // Download is enabled when the server version is newer than the current one.
                Assert.True(Ctl<Button>(form, "btn_DownLoad").Enabled);

                string dir = TempDir();
                // The result is a message string, and success begins with this prefix.
                Assert.StartsWith("下载完", form.DownLoadSoftware(dir));
                Assert.Equal(server.Bytes(P400 + "P400Software/MIROZA_20220301.zip"), File.ReadAllBytes(Path.Combine(dir, "MIROZA_20220301.zip")));
            }
        }

        [Fact]
        public void FwDownLoad_SavesChosenVersionToFolder()
        {
            using (FormFwDownLoad form = new FormFwDownLoad { Global = new GlobalInfo() })
            {
                form.GetNetInfo();
                ComboBox cmb = Ctl<ComboBox>(form, "cmb_VerInfo");
                // The download page lists the same versions, in server order.
                Assert.Equal(new object[] { "2.1.0", "2.0.5", "1.9.8" }, cmb.Items.Cast<object>());
                cmb.SelectedIndex = 2;
                // Hardware version 1 and version 1.9.8 make the saved name FW01_1.9.8.p400fw.
                Ctl<TextBox>(form, "txb_HwVer").Text = "1";

                string dir = TempDir();
                Assert.StartsWith("下载完", form.DownLoadFw(dir));
                Assert.Equal(server.Bytes(P400 + "P400HistoryVer/1.9.8/FW01.p400fw"), File.ReadAllBytes(Path.Combine(dir, "FW01_1.9.8.p400fw")));
            }
        }

        [Fact]
        public void AboutUs_ShowsNameAndVersionDate()
        {
            using (FormAboutUs form = new FormAboutUs())
            {
                Assert.Equal("MIROZA", Ctl<Label>(form, "lab_Name").Text);
                Assert.Equal("2022-01-19", Ctl<Label>(form, "lab_Ver").Text);
            }
        }
        #endregion

        #region error paths
        [Fact]
        public void MissingServerFile_IsReportedNotThrown()
        {
            string errorMsg = string.Empty;
            // A failed fetch returns null and puts the HTTP status into errorMsg, instead of
            // throwing.
            Assert.Null(RemoteFileAPI.GetUrlFileToBytes("http://" + P400 + "none.txt", ref errorMsg));
            Assert.Contains("404", errorMsg);
            // The line-list reader returns an empty array on the same failure.
            Assert.Empty(new GetFileApi().getUrlFileToStringArrayThread("http://" + P400 + "none.txt"));

            using (FormFwDownLoad form = new FormFwDownLoad())
            {
                form.GetNetInfo();
                // No file exists for hardware version 7f, so the download reports 404 and writes
                // nothing to the folder.
                Ctl<TextBox>(form, "txb_HwVer").Text = "7f";
                string dir = TempDir();
                Assert.Contains("404", form.DownLoadFw(dir));
                Assert.Empty(Directory.GetFiles(dir));
            }
        }

        [Fact]
        public void NoNetwork_IsReportedNotThrown()
        {
            int closedPort = ClosedPort();
            // Saved and restored in finally, since the proxy is shared by every test in the
            // collection.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", closedPort);
                Assert.Null(RemoteFileAPI.GetUrlFileToBytes("http://" + P400 + "pack.txt", null, null));
                Assert.Empty(new GetFileApi().getUrlFileToStringArrayThread("http://" + P400 + "pack.txt"));
                using (FormSoftworeUpdate form = new FormSoftworeUpdate())
                {
                    form.GetNetInfo();
                    // With no network, the page shows the failure in its state label and keeps
                    // download disabled.
                    Assert.Equal("网络异常", Ctl<Label>(form, "lab_State").Text);
                    Assert.False(Ctl<Button>(form, "btn_DownLoad").Enabled);
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
        #endregion
    }
}
