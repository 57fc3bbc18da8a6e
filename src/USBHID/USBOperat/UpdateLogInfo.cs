/*
 * Appends coloured lines to a RichTextBox from any thread. Every overload ends in LogInfo(text,
 * Color), which passes its work through RunOnUi so the box is touched only on its owner's UI
 * thread. Clear takes the same route.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 日志输出到 RichTextBox；可在工作线程调用，经所属窗体的 Invoke 转到界面线程。
    /// 每次调用追加一行。
    /// </summary>
    public class UpdateLogInfo
    {
        private readonly Control owner;
        private readonly RichTextBox richTextBox;

        public UpdateLogInfo(Control owner, RichTextBox richTextBox)
        {
            this.owner = owner;
            this.richTextBox = richTextBox;
        }

        #region 日志
        public void LogInfo(string text)
        {
            LogInfo(text, Color.Black);
        }

        /// <summary>
        /// isOk 为 false（指令返回错误）时以红色输出
        /// </summary>
        public void LogInfo(string text, bool isOk)
        {
            LogInfo(text, isOk ? Color.Black : Color.Red);
        }

        public void LogInfo(string text, Color color)
        {
            RunOnUi(() =>
            {
                // The caret moves to the end with an empty selection before the colour is set.
                // This way the colour applies only to the text appended next and not to existing
                // text.
                richTextBox.SelectionStart = richTextBox.TextLength;
                richTextBox.SelectionLength = 0;
                richTextBox.SelectionColor = color;
                richTextBox.AppendText(text + "\r\n");
                // The box's default colour is restored, so later text without an explicit colour
                // is not tinted by this line's colour.
                richTextBox.SelectionColor = richTextBox.ForeColor;
                richTextBox.ScrollToCaret();
            });
        }

        /// <summary>
        /// 调试信息，只在 DEBUG 编译时输出
        /// </summary>
        [Conditional("DEBUG")]
        public void DebugInfo(string text, Color color)
        {
            // Without DEBUG defined, calls to DebugInfo are removed at the call site, and their
            // arguments are not evaluated either.
            LogInfo(text, color);
        }

        public void Clear()
        {
            RunOnUi(() => richTextBox.Clear());
        }
        #endregion

        private void RunOnUi(Action action)
        {
            // Nothing happens when either the owner or the box is disposed, for example when a
            // worker logs after the window has closed.
            if (owner.IsDisposed || richTextBox.IsDisposed)
                return;
            if (owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }
    }
}
