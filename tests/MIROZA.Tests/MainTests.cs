/*
 * Starts the real program in a second AppDomain and drives its main window through a Driver object
 * created inside that domain. The Driver reaches controls by dotted field or property paths and
 * runs each access on the window's UI thread. Each test calls Start, which copies the packs into a
 * per-test working folder, makes that folder current and runs the executable on an STA background
 * thread. Dispose then calls Stop, which ends the message loop before unloading the domain. The
 * constructor points http_proxy at the shared NetServer and XDG_DATA_HOME under the working
 * folder, so state saved at close is found again by a second Start within one test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MIROZA.SubForm.ControlAbout;
using Xunit;

namespace MIROZA.Tests
{
    /// <summary>
    /// The main window as one whole (issue 9). The program's own Main runs in an AppDomain of its
    /// own, so that its entry assembly is MIROZA.exe as at a real start, and the window is driven
    /// from there by field and property names.
    /// </summary>
    public class MainTests : IClassFixture<NetServer>, IDisposable
    {
        /// <summary>
        /// The test output folder. It is the ApplicationBase of the program's domain and holds the
        /// executable and its shipped IcPack folder.
        /// </summary>
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh folder for each test instance, so settings and packs written by one test are not
        /// seen by another.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can restore it, because Start changes the process-wide current
        /// directory.
        /// </summary>
        private readonly string oldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// Set by Start and cleared by Stop. Stop acts only while this is non-null, so the first
        /// test's own Stop followed by Dispose's Stop is harmless.
        /// </summary>
        private AppDomain domain;
        private Driver driver;

        public MainTests(NetServer server)
        {
            // The program reaches the server stand-in through http_proxy, as at a real start.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
            // Settings go to a folder of the test's own, and the program works in a folder that
            // holds a copy of the shipped packs.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(work, "data"));
            // Start copies packs into this folder. Start(false) leaves it empty.
            Directory.CreateDirectory(Path.Combine(work, "IcPack"));
        }

        public void Dispose()
        {
            // The program's domain is unloaded before its working folder is removed. A failed
            // delete is swallowed so cleanup cannot fail the test.
            Stop();
            Directory.SetCurrentDirectory(oldDir);
            try { Directory.Delete(work, true); } catch { }
        }

        /// <summary>
        /// Created inside the program's domain by CreateInstanceAndUnwrap. Being a
        /// MarshalByRefObject, it is called from the test domain through a proxy, so only strings,
        /// ints and bools cross over while every control stays on the program side.
        /// </summary>
        public class Driver : MarshalByRefObject
        {
            /// <summary>
            /// Lets Member and Click reach private fields, properties and handlers of the form
            /// classes.
            /// </summary>
            private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

            /// <summary>
            /// Static so that Exit, arriving on a later proxy call, finds the thread Start made.
            /// Statics are per AppDomain, so each program domain has its own.
            /// </summary>
            private static Thread ui;

            public void Start(string exe)
            {
                // ExecuteAssembly runs the program's Main inside this domain, making the
                // executable the entry assembly. The call returns only when Main does.
                ui = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe));
                // Windows Forms needs a single-threaded apartment for its message loop and
                // dialogs.
                ui.SetApartmentState(ApartmentState.STA);
                // A background thread, so a loop that never ends does not keep the test process
                // alive.
                ui.IsBackground = true;
                ui.Start();
            }

            /// <summary>
            /// Ends the program's message loop, so that the domain unloads with no UI thread left in
            /// a native call.
            /// </summary>
            public void Exit()
            {
                Form f = Main();
                // Application.Exit is posted to the UI thread. With no form open, or no handle,
                // there is nothing to post to.
                if (f != null && f.IsHandleCreated) f.BeginInvoke(new Action(Application.Exit));
                // Waits at most 20 seconds. Stop unloads the domain whether or not the thread has
                // ended.
                ui.Join(20000);
            }

            private static Form Main()
            {
                // The first open form is taken as the main window. It is null before the window
                // appears and after it closes, which WaitLog and WaitClosed rely on.
                return Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            }

            /// <summary>
            /// Walks a dotted path from the main window. For example,
            /// "formIcSelect.cmb_IcModel.Text" reads field formIcSelect, then its field
            /// cmb_IcModel, then the Text property.
            /// </summary>
            private static object Resolve(string chain)
            {
                object o = Main();
                foreach (string name in chain.Split('.'))
                    o = Member(o, name);
                return o;
            }

            private static object Member(object o, string name)
            {
                // Checks each class from the runtime type up to object with DeclaredOnly, so
                // private members declared on base classes are found too. At each level a field
                // wins over a property of the same name.
                for (Type t = o.GetType(); t != null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                    if (f != null) return f.GetValue(o);
                    PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                    if (p != null) return p.GetValue(o);
                }
                // Reached when no level declares the name, such as a mistyped path segment.
                throw new MissingMemberException(o.GetType().Name, name);
            }

            private static object OnUi(Func<object> f)
            {
                // Control.Invoke runs f on the thread owning the main window and hands back its
                // result, so every Resolve happens on the UI thread.
                return Main().Invoke(f);
            }

            public string Get(string chain)
            {
                // Convert.ToString renders any value as text: an int SelectedIndex of 2 becomes
                // "2" and a bool becomes "True" or "False". The tests compare these strings.
                return (string)OnUi(() => Convert.ToString(Resolve(chain)));
            }

            public int ImageHash(string chain)
            {
                // Compares images by the single pixel at (24, 12), not whole bitmaps. The tests
                // only need two images to differ at that point.
                return (int)OnUi(() => ((Bitmap)Resolve(chain)).GetPixel(24, 12).ToArgb());
            }

            public void SetIndex(string chain, int index)
            {
                // Setting SelectedIndex raises the combo's selection-changed event on the UI
                // thread, as a user's choice would.
                OnUi(() => ((ComboBox)Resolve(chain)).SelectedIndex = index);
            }

            public void Click(string chain)
            {
                OnUi(() =>
                {
                    object o = Resolve(chain);
                    // Menu items use PerformClick. Other controls get their protected OnClick
                    // called by reflection, which raises Click through the control's own handlers.
                    if (o is ToolStripItem) ((ToolStripItem)o).PerformClick();
                    else o.GetType().GetMethod("OnClick", All).Invoke(o, new object[] { EventArgs.Empty });
                    // Invoke is given a Func, so the action returns null.
                    return null;
                });
            }

            public bool WaitLog(string text)
            {
                // Polls every 100 ms for up to 300 tries, about 30 seconds, until the text appears
                // in the log box. The handle check keeps Get from calling Invoke on a form whose
                // window does not exist yet.
                for (int i = 0; i < 300; i++)
                {
                    Thread.Sleep(100);
                    Form f = Main();
                    if (f != null && f.IsHandleCreated && Get("rtb_LogInfo.Text").Contains(text)) return true;
                }
                return false;
            }

            /// <summary>Control access from a thread other than the UI thread throws, as under a debugger.</summary>
            public void CheckCrossThreadCalls()
            {
                // This static lives in the program's domain, so it affects only the program's
                // controls from now on.
                Control.CheckForIllegalCrossThreadCalls = true;
            }

            public bool WaitClosed()
            {
                // Waits up to about 10 seconds for the last open form to go away.
                for (int i = 0; i < 100 && Main() != null; i++) Thread.Sleep(100);
                return Main() == null;
            }
        }

        /// <summary>
        /// With withPacks false, IcPack stays empty and the program starts with no pack files.
        /// </summary>
        private Driver Start(bool withPacks = true)
        {
            if (withPacks)
                foreach (string f in Directory.GetFiles(Path.Combine(bin, "IcPack"), "*.apkg"))
                    File.Copy(f, Path.Combine(work, "IcPack", Path.GetFileName(f)), true);
            // Made current before the program starts, so the copied IcPack is found as a relative
            // folder.
            Directory.SetCurrentDirectory(work);
            // The new domain loads the program and test assemblies from the test output folder.
            domain = AppDomain.CreateDomain("MIROZA", null, new AppDomainSetup { ApplicationBase = bin });
            // Driver's assembly is loaded into the new domain and the object comes back as a
            // proxy.
            driver = (Driver)domain.CreateInstanceAndUnwrap(typeof(Driver).Assembly.FullName, typeof(Driver).FullName);
            driver.Start(Path.Combine(bin, "MIROZA.exe"));
            return driver;
        }

        private void Stop()
        {
            if (domain != null)
            {
                driver.Exit();
                // Unloading drops the program's statics, so a following Start begins fresh except
                // for files on disk.
                AppDomain.Unload(domain);
            }
            // Cleared so that Dispose's Stop does nothing after a test has already stopped.
            domain = null;
        }

        [Fact]
        public void Start_ShowsChipPage_AndBringsBackChipAndConfigSavedAtClose()
        {
            Driver drv = Start();
            // Every test waits for this log line before touching controls.
            Assert.True(drv.WaitLog("初始化完成"));
            Assert.Equal(ControlShowValue.ChipSelect, drv.Get("lab_Tilte.Text"));
            Assert.Equal("HC32E101", drv.Get("formIcSelect.cmb_IcModel.Text"));

            // Index 1 in the chip list is the second model, which must be shown again after the
            // restart.
            drv.SetIndex("formIcSelect.cmb_IcModel", 1);
            drv.SetIndex("formConfig.cmb_SwdSpeed", 2);
            // Closed through the window's own button, so the test checks what a user's close
            // saves.
            drv.Click("pic_Close");
            Assert.True(drv.WaitClosed());
            // Stop must come before the second Start, since Start overwrites domain and driver.
            Stop();

            drv = Start();
            Assert.True(drv.WaitLog("初始化完成"));
            Assert.Equal("HC32E102", drv.Get("formIcSelect.cmb_IcModel.Text"));
            Assert.Equal("2", drv.Get("formConfig.cmb_SwdSpeed.SelectedIndex"));
        }

        [Fact]
        public void MenuButtons_OpenTheirPages_TitleAndImagesFollow()
        {
            Driver drv = Start();
            Assert.True(drv.WaitLog("初始化完成"));
            // Image of the config button before any click. At the end it is unselected again and
            // must match this, while the last clicked button must differ.
            int normal = drv.ImageHash("btn_ConfigForm.BackgroundImage");
            string[,] pages = { { "btn_ConfigForm", ControlShowValue.FunctionConfig }, { "btn_FwSelectForm", ControlShowValue.FwSelect },
                { "btn_OptionByteForm", ControlShowValue.Ob }, { "btn_ElfForm", ControlShowValue.ProAlgorithm },
                { "btn_RemoteFilrForm", ControlShowValue.MirrorFile }, { "btn_SelectIC", ControlShowValue.ChipSelect } };
            // Each click must set the title and make that button CurrentBtn. The list ends on
            // btn_SelectIC, so the final checks see that button selected.
            for (int i = 0; i < pages.GetLength(0); i++)
            {
                drv.Click(pages[i, 0]);
                Assert.Equal(pages[i, 1], drv.Get("lab_Tilte.Text"));
                Assert.Equal(pages[i, 0], drv.Get("CurrentBtn.Name"));
            }
            Assert.NotEqual(normal, drv.ImageHash("btn_SelectIC.BackgroundImage"));
            Assert.Equal(normal, drv.ImageHash("btn_ConfigForm.BackgroundImage"));
        }

        [Fact]
        public void MenuButtons_WithNoChip_Refuse()
        {
            // No packs are copied, so the wait is for a different log line than in the other
            // tests.
            Driver drv = Start(false);
            Assert.True(drv.WaitLog("芯片型号修改"));
            drv.Click("btn_ConfigForm");
            Assert.True(drv.WaitLog("当前芯片信息为空"));
            // The refused click leaves CurrentBtn on the chip button.
            Assert.Equal("btn_SelectIC", drv.Get("CurrentBtn.Name"));
        }

        [Fact]
        public void Language_RelabelsPages_AndKeepsEnteredConfig()
        {
            Driver drv = Start();
            Assert.True(drv.WaitLog("初始化完成"));
            drv.SetIndex("formConfig.cmb_SwdSpeed", 1);
            // Read back as text so it can be compared after the relabelling.
            string speed = drv.Get("formConfig.cmb_SwdSpeed.SelectedIndex");
            drv.Click("英文ToolStripMenuItem");
            Assert.Equal("Chip", drv.Get("label17.Text"));
            // Checks only that the label changed from its startup text, not what it became.
            Assert.NotEqual("芯片厂商", drv.Get("formIcSelect.lab_IcManuf.Text"));
            Assert.Equal("Chip Selection", drv.Get("lab_Tilte.Text"));
            Assert.Equal(speed, drv.Get("formConfig.cmb_SwdSpeed.SelectedIndex"));
            // The language items behave as a group: checking one clears the check on another.
            drv.Click("中文繁体ToolStripMenuItem");
            Assert.Equal("True", drv.Get("中文繁体ToolStripMenuItem.Checked"));
            Assert.Equal("False", drv.Get("英文ToolStripMenuItem.Checked"));
        }

        [Fact]
        public void ConnectDevice_ButtonsFollowTheOpenState()
        {
            Driver drv = Start();
            Assert.True(drv.WaitLog("初始化完成"));
            // From here, an off-thread control update on the connect path throws instead of
            // passing unnoticed.
            drv.CheckCrossThreadCalls();
            drv.Click("btn_ConnectDev");
            // The result is kept and asserted after the second click, so the device is closed
            // again even when the wait fails.
            bool refreshed = drv.WaitLog("唯一SN");
            string text = drv.Get("btn_ConnectDev.Text");
            drv.Click("btn_ConnectDev");   // closed again, so that its reader thread ends
            Assert.True(refreshed);
            Assert.Equal(ControlShowValue.DisDev, text);
            Assert.Equal(ControlShowValue.ConnDev, drv.Get("btn_ConnectDev.Text"));
        }

        [Fact]
        public void ClearLog_AndFoldDevicePanel()
        {
            Driver drv = Start();
            Assert.True(drv.WaitLog("初始化完成"));
            drv.Click("btn_ClearLog");
            Assert.Equal("", drv.Get("rtb_LogInfo.Text"));
            drv.Click("btn_Flod");
            // The first click sets the panel to 210 pixels and the second back to 75.
            Assert.Equal("210", drv.Get("panel_Dev.Height"));
            drv.Click("btn_Flod");
            Assert.Equal("75", drv.Get("panel_Dev.Height"));
        }
    }
}
