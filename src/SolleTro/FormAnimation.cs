/*
 * Calls user32 AnimateWindow to grow a window from its center when shown and shrink it to its
 * center when hidden, each over 200 ms.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// 窗体打开/关闭动画（user32 AnimateWindow，从中心展开/收缩）。
    /// 非 Windows 系统（Mono）没有 user32，直接跳过。
    /// </summary>
    public static class FormAnimation
    {
        private const int AW_HIDE = 0x00010000;
        private const int AW_ACTIVATE = 0x00020000;
        /// <summary>
        /// AW_CENTER is OR-ed with the show or hide flag: opening passes 0x00020010 and closing
        /// passes 0x00010010.
        /// </summary>
        private const int AW_CENTER = 0x00000010;
        private const int AnimateTime = 200;

        [DllImport("user32.dll")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        public static void OpenFornAW_ACTIVATE_CENTER(IntPtr h)
        {
            // The platform check keeps the P/Invoke from running where user32.dll is absent, where
            // the call would throw DllNotFoundException.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AnimateWindow(h, AnimateTime, AW_ACTIVATE | AW_CENTER);
        }

        public static void CloseFormAW_HIDE_CENTER(IntPtr h)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AnimateWindow(h, AnimateTime, AW_HIDE | AW_CENTER);
        }
    }
}
