/*
 * Provides a collapsible panel made of a clickable header strip with a content panel below it.
 * Clicking the header or its arrow picture toggles IsExpand. The IsExpand setter either shrinks
 * the whole control to the header height or sizes it to the header plus an estimate built from the
 * content panel's children, then swaps in a matching triangle bitmap from GetImg. The two bitmaps
 * are drawn on demand, cached in fields and released in Dispose. Wheel events over the content
 * panel scroll it vertically.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MIROZA.ControlUser
{
    public class PanelTitle : UserControl
    {
        private const int foldHeight = 35;

        private int maxHeight;

        /// <summary>
        /// Starts true, but no arrow image is set until IsExpand is first assigned. GetImg reads
        /// this field, so the setter must store the new value before asking for the image.
        /// </summary>
        private bool isExpand = true;

        Panel panel_Top;

        PictureBox pic_Arrow;

        Panel panel_Control;

        /// <summary>
        /// bitDown holds the downward triangle, which is shown while isExpand is true; bitUp holds
        /// the upward one, shown while it is false.
        /// </summary>
        Bitmap bitDown = null;

        Bitmap bitUp = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelTitle()
        {
            InitializeComponent();
            // The wheel handler is attached here in code rather than in InitializeComponent.
            panel_Control.MouseWheel += panel_Control_MouseWheel;
        }

        [System.ComponentModel.Description("是否已折叠"), System.ComponentModel.Category("自定义")]
        public bool IsExpand
        {
            get
            {
                return isExpand;
            }
            set
            {
                isExpand = value;
                // True collapses the control to the header height only. False sizes it to the
                // header plus the estimate from ControlHeight.
                if (value)
                {
                    // AutoSize is switched off so that the explicit Height assignment is not
                    // overridden by automatic sizing.
                    this.AutoSize = false;
                    this.AutoScroll = false;
                    this.Height = panel_Top.Height;
                    pic_Arrow.Image = GetImg();
                    return;
                }
                this.AutoSize = false;
                this.Height = this.panel_Top.Height + ControlHeight();
                pic_Arrow.Image = GetImg();
            }
        }

        /// <summary>
        /// 一个内部方法，返回容器内部元素的总长度
        /// </summary>
        /// <returns></returns>
        private int ControlHeight()
        {
            // Each child adds its height plus a 10-pixel gap. For example, children of 30 and 50
            // give 30+10+50+10 = 100. With no children the result is 0 and the control is
            // header-only.
            int result = 0;
            foreach (Control ctl in panel_Control.Controls)
            {
                result += ctl.Height + 10;
            }
            return result;
        }

        public int MaxHegiht
        {
            get { return maxHeight; }
            set { maxHeight = value; }
        }

        public Panel Panel_Top
        {
            get { return panel_Top; }
        }

        public Panel Panel_Control
        {
            get { return panel_Control; }
        }

        public void SetPanelControlHeight(int height)
        {
            panel_Control.Height = height;
        }

        /// <summary>
        /// Returns the triangle for the current isExpand value. It draws the triangle in ForeColor
        /// on a 24x24 bitmap the first time, or whenever blnRefresh is true, and otherwise reuses
        /// the cached bitmap. A ForeColor change therefore shows only after a refresh.
        /// </summary>
        private Bitmap GetImg(bool blnRefresh = false)
        {
            if (isExpand)
            {
                if (bitDown == null || blnRefresh)
                {
                    bitDown = new Bitmap(24, 24);
                    Graphics g = System.Drawing.Graphics.FromImage(bitDown);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    GraphicsPath path = new GraphicsPath();
                    // Vertices (3,5), (21,5) and (12,19) form a flat top edge with the tip at the
                    // bottom centre.
                    path.AddLine(3, 5, 21, 5);
                    path.AddLine(21, 5, 12, 19);
                    path.AddLine(12, 19, 3, 5);

                    SolidBrush brush = new SolidBrush(this.ForeColor);
                    g.FillPath(brush, path);

                    brush.Dispose();
                    path.Dispose();
                    g.Dispose();

                }
                return bitDown;

            }
            else
            {

                if (bitUp == null || blnRefresh)
                {
                    bitUp = new Bitmap(24, 24);
                    Graphics g = System.Drawing.Graphics.FromImage(bitUp);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    GraphicsPath path = new GraphicsPath();
                    // Mirrors the down triangle, with a flat bottom edge at y=19 and the tip at
                    // (12,5).
                    path.AddLine(3, 19, 21, 19);
                    path.AddLine(21, 19, 12, 5);
                    path.AddLine(12, 5, 3, 19);

                    SolidBrush brush = new SolidBrush(this.ForeColor);
                    g.FillPath(brush, path);

                    brush.Dispose();
                    path.Dispose();
                    g.Dispose();

                }
                return bitUp;
            }
        }

        private void panel_Top_MouseDown(object sender, MouseEventArgs e)
        {
            // This handler and pic_Arrow_Click both flip the state. Clicks on the arrow go to the
            // PictureBox, so one click toggles only once.
            IsExpand = !isExpand;
        }

        private void panel_Control_MouseWheel(object sender, MouseEventArgs e)
        {

            // e.X and e.Y are relative to panel_Control. Both the point and the display rectangle
            // are converted to screen coordinates so the hit test compares like with like.
            Point p = new Point(e.X, e.Y);
            p = panel_Control.PointToScreen(p);

            if (panel_Control.RectangleToScreen(panel_Control.DisplayRectangle).Contains(p))
            {
                // Delta is negative when the wheel turns towards the user, so the scroll offset
                // grows. For example, at scroll value 200 a Delta of -120 gives position 320.
                panel_Control.AutoScrollPosition = new Point(0, this.panel_Control.VerticalScroll.Value - e.Delta);
            }
        }

        private void pic_Arrow_Click(object sender, EventArgs e)
        {
            IsExpand = !isExpand;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The arrows are released after pic_Arrow, which shows one of them, is disposed.
            if (disposing)
            {
                bitDown?.Dispose();
                bitUp?.Dispose();
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Top = new System.Windows.Forms.Panel();
            this.pic_Arrow = new System.Windows.Forms.PictureBox();
            this.panel_Control = new System.Windows.Forms.Panel();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_Top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Top.Controls.Add(this.pic_Arrow);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(435, 35);
            this.panel_Top.TabIndex = 0;
            this.panel_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            // 
            // pic_Arrow
            // 
            this.pic_Arrow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_Arrow.Location = new System.Drawing.Point(396, 4);
            this.pic_Arrow.Name = "pic_Arrow";
            this.pic_Arrow.Size = new System.Drawing.Size(25, 25);
            this.pic_Arrow.TabIndex = 1;
            this.pic_Arrow.TabStop = false;
            this.pic_Arrow.Click += new System.EventHandler(this.pic_Arrow_Click);
            // 
            // panel_Control
            // 
            this.panel_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Control.Location = new System.Drawing.Point(0, 35);
            this.panel_Control.Name = "panel_Control";
            this.panel_Control.Size = new System.Drawing.Size(435, 412);
            this.panel_Control.TabIndex = 1;
            // 
            // PanelTitle
            // 
            this.Controls.Add(this.panel_Control);
            this.Controls.Add(this.panel_Top);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.Name = "PanelTitle";
            this.Size = new System.Drawing.Size(435, 447);
            this.panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Arrow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
