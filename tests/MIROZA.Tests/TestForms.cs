using MIROZA.EntityClass;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Utils = MIROZA.SolleTro.Utils;

namespace MIROZA.Tests
{
    /// <summary>
    /// Base of the test classes that work in a temp folder of their own and, where a page needs
    /// it, build the main window with a log box.
    /// </summary>
    public abstract class TestForms : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "miroza_test_" + Guid.NewGuid().ToString("N"));
        protected MainForm main;
        protected RichTextBox log;

        protected TestForms()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            main?.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>The main window and its log box, both with handles, and a GlobalInfo logging there, set as the window's.</summary>
        protected GlobalInfo NewMain()
        {
            main = new MainForm();
            IntPtr h = main.Handle;
            log = new RichTextBox();
            main.Controls.Add(log);
            h = log.Handle;
            GlobalInfo g = new GlobalInfo();
            g.LogInfo = new UpdateLogInfo(main, log);
            main.GlobalInfo = g;
            return g;
        }

        /// <summary>A marshalled struct with every array at its declared length, all zero.</summary>
        internal static T Blank<T>()
        {
            return (T)Utils.BytesToStuct(new byte[Marshal.SizeOf(typeof(T))], typeof(T));
        }

        internal static object Priv(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Hands the next visible form that match accepts to act, once, as soon as it is shown.</summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                timer.Stop();
                timer.Dispose();
                act(f);
            };
            timer.Start();
        }

        /// <summary>Closes the next message box (Mono's MessageBoxForm) once it is shown and hands its text to shown.</summary>
        internal static void AnswerMessage(Action<string> shown)
        {
            WhenShown(x => x.GetType().Name == "MessageBoxForm", f =>
            {
                shown((string)Priv(f, "msgbox_text"));
                f.Close();
            });
        }

        protected static KeyValuePair<uint, byte[]> At(uint addr, byte[] data)
        {
            return new KeyValuePair<uint, byte[]>(addr, data);
        }

        /// <summary>Intel HEX in dir: one type-04 record per block, then its data record.</summary>
        protected string Hex(string name, params KeyValuePair<uint, byte[]>[] blocks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var blk in blocks)
            {
                sb.AppendLine(HexLine(0, 4, new byte[] { (byte)(blk.Key >> 24), (byte)(blk.Key >> 16) }));
                sb.AppendLine(HexLine((ushort)blk.Key, 0, blk.Value));
            }
            sb.AppendLine(":00000001FF");
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        private static string HexLine(ushort addr, byte type, byte[] data)
        {
            byte[] rec = new byte[] { (byte)data.Length, (byte)(addr >> 8), (byte)addr, type }.Concat(data).ToArray();
            byte sum = (byte)(0x100 - rec.Sum(x => x) & 0xFF);
            return ":" + string.Concat(rec.Select(x => x.ToString("X2"))) + sum.ToString("X2");
        }
    }
}
