/*
 * Drives a WinForms progress bar and its percent label from any thread by marshalling each update
 * through the owner control's Invoke.
 */
using System;
using System.Windows.Forms;

namespace MIROZA.USBHID.USBOperat
{
    /// <summary>
    /// 进度条与百分比标签；可在工作线程调用，经所属窗体的 Invoke 转到界面线程
    /// </summary>
    public class UpdateBar
    {
        private readonly Control owner;
        private readonly ProgressBar progressBar;
        private readonly Label label;

        public UpdateBar(Control owner, ProgressBar progressBar, Label label)
        {
            this.owner = owner;
            this.progressBar = progressBar;
            this.label = label;
        }

        /// <summary>
        /// percent 超出进度条范围时取边界值（标签同样显示边界值）
        /// </summary>
        public void UpdateProgressBar(int percent)
        {
            Action action = () =>
            {
                // The value is clamped to the bar's range. On a 0–100 bar, 130 shows 100 and -5
                // shows 0.
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percent));
                label.Text = progressBar.Value.ToString() + "%";
            };
            // Once the owner is disposed, updates are dropped, so a worker that reports after the
            // form closes does nothing.
            if (owner.IsDisposed)
                return;
            // Invoke blocks the worker until the UI thread has applied the value.
            if (owner.InvokeRequired)
                owner.Invoke(action);
            else
                action();
        }
    }
}
