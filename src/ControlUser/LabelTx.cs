/*
 * A Label with AutoSize off that sets its own height to fit its word-wrapped text at the current
 * width, measuring again when the text or the width changes, while a height set on its own is
 * kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZA.ControlUser
{
    /// <summary>
    /// 自动换行的说明标签：AutoSize 关闭时，宽度或文字变化后高度随换行行数变化
    /// 调用者之后再设置的 Height 照样生效（ShowOpBitDesc 自己计算选项说明的高度）
    /// </summary>
    public class LabelTx : Label
    {
        private int fitWidth = -1;

        public LabelTx()
        {
            AutoSize = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // 只有宽度变化才重新计算，单独设置的 Height 保留
            if (Width != fitWidth)
                FitHeight();
        }

        private void FitHeight()
        {
            if (AutoSize || Width <= 0) return;
            // Recorded before Height is set, so the resize this causes sees an unchanged width and
            // does not measure again.
            fitWidth = Width;
            // Empty text is measured as one space, so an empty label still keeps the height of one
            // line.
            Size size = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = size.Height + Padding.Vertical + 2;
        }
    }
}
