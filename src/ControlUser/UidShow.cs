/*
 * Provides twelve two-character hexadecimal text boxes that together show or edit a 12-byte value.
 * Boxes are found by the name txb_ConstantByte plus their index. Every box shares one KeyPress
 * handler and one TextChanged handler, which filter the input and move focus forward when a box
 * fills or backward on backspace in an empty box. GetUid parses the boxes into the uid field,
 * SetUid fills them from a byte array, and SetEnable limits editing to the first given number of
 * boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MIROZA.ControlUser
{
    public class UidShow : UserControl
    {
        private System.Windows.Forms.TextBox txb_ConstantByte11;
        private System.Windows.Forms.TextBox txb_ConstantByte10;
        private System.Windows.Forms.TextBox txb_ConstantByte9;
        private System.Windows.Forms.TextBox txb_ConstantByte8;
        private System.Windows.Forms.TextBox txb_ConstantByte7;
        private System.Windows.Forms.TextBox txb_ConstantByte6;
        private System.Windows.Forms.TextBox txb_ConstantByte5;
        private System.Windows.Forms.TextBox txb_ConstantByte4;
        private System.Windows.Forms.TextBox txb_ConstantByte3;
        private System.Windows.Forms.TextBox txb_ConstantByte2;
        private System.Windows.Forms.TextBox txb_ConstantByte1;
        private System.Windows.Forms.TextBox txb_ConstantByte0;

        /// <summary>
        /// GetUid only ever writes the first 12 of these 24 bytes, so the rest stay zero. It
        /// returns this same array on every call, so a later call overwrites what an earlier caller
        /// received.
        /// </summary>
        byte[] uid = new byte[24];

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UidShow()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void SetEnableFalse()
        {
            for (int i = 0; i < 12; i++)
            {
                // Find with false searches direct children only, and [0] throws
                // IndexOutOfRangeException if no box has that name.
                TextBox txb = (TextBox)this.Controls.Find("txb_ConstantByte" + i, false)[0];
                txb.Enabled = false;
                txb.Text = "";
            }
        }

        /// <summary>
        /// Clears and disables all twelve boxes, then re-enables the first byteLenght of them. A
        /// byteLenght above 12 makes Find return an empty array at index 12, which throws.
        /// </summary>
        public void SetEnable(bool enable, int byteLenght)
        {
            SetEnableFalse();

            if (!enable) return;

            for (int i = 0; i < byteLenght; i++)
            {
                TextBox txb = (TextBox)this.Controls.Find("txb_ConstantByte" + i, false)[0];
                txb.Enabled = true;
                txb.Text = "";
            }
        }

        private void txb_ConstantByte0_KeyPress(object sender, KeyPressEventArgs e)
        {
            var key = char.ToUpper(e.KeyChar);
            // Handled is set to true, which suppresses the key, for anything other than backspace
            // or a hex digit. Lower-case letters pass because the test uses the upper-case form,
            // but the box keeps the case that was typed.
            e.Handled = ("\x0008" + "0123456789ABCDEF").IndexOf(char.ToUpper(e.KeyChar)) < 0;

            if (key == 0x08)
            {
                TextBox txb = (TextBox)sender;
                // The prefix txb_ConstantByte is 16 characters long, so Substring(16) yields the
                // index, for example 7 from txb_ConstantByte7.
                int index = Convert.ToInt32(txb.Name.Substring(16));
                if (txb.TextLength == 0)
                {
                    // In box 0 this searches for txb_ConstantByte-1, finds nothing, and focus
                    // stays where it is.
                    Control[] ctrls = this.Controls.Find("txb_ConstantByte" + (index - 1), false);
                    if (ctrls != null && ctrls.Length != 0)
                        ctrls[0].Focus();
                }
            }
        }

        private void txb_ConstantByte0_TextChanged(object sender, EventArgs e)
        {
            TextBox txb = (TextBox)sender;
            int index = Convert.ToInt32(txb.Name.Substring(16));
            // Reaching MaxLength (2) moves focus to the next box; from box 11 there is no box 12,
            // so focus stays. SetUid writes two characters per box, so it also triggers this focus
            // move.
            if (txb.TextLength == txb.MaxLength)
            {
                Control[] ctrls = this.Controls.Find("txb_ConstantByte" + (index + 1), false);
                if (ctrls != null && ctrls.Length != 0)
                    ctrls[0].Focus();
            }
        }

        /// <summary>
        /// 获取Uid
        /// </summary>
        /// <returns></returns>
        public byte[] GetUid()
        {
            for (int i = 0; i < 12; i++)
            {
                TextBox txb = (TextBox)this.Controls.Find("txb_ConstantByte" + i, false)[0];

                // Each box is read as base 16: 1f gives 31 and a single A gives 10. An empty box
                // throws, and text that is not hex makes Convert.ToByte throw FormatException.
                if (txb.Text.Trim().Length > 0)
                    uid[i] = Convert.ToByte(txb.Text.Trim(), 16);
                else
                    throw new Exception("空值");
            }
            return uid;
        }

        /// <summary>
        /// 显示Uid
        /// </summary>
        /// <param name="buffer"></param>
        public void SetUid(byte[] buffer)
        {
            for (int i = 0; i < 12; i++)
            {
                TextBox txb = (TextBox)this.Controls.Find("txb_ConstantByte" + i, false)[0];
                // buffer must hold at least 12 bytes. Convert.ToString with base 16 gives
                // lower-case hex with no leading zero, so 10 becomes a and is padded to 0a.
                txb.Text = System.Convert.ToString(buffer[i], 16).PadLeft(2, '0');
            }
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
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txb_ConstantByte11 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte10 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte9 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte8 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte7 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte6 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte5 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte4 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte3 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte2 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte1 = new System.Windows.Forms.TextBox();
            this.txb_ConstantByte0 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txb_ConstantByte11
            // 
            this.txb_ConstantByte11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte11.Location = new System.Drawing.Point(297, 0);
            this.txb_ConstantByte11.MaxLength = 2;
            this.txb_ConstantByte11.Name = "txb_ConstantByte11";
            this.txb_ConstantByte11.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte11.TabIndex = 11;
            this.txb_ConstantByte11.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte10
            // 
            this.txb_ConstantByte10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte10.Location = new System.Drawing.Point(270, 0);
            this.txb_ConstantByte10.MaxLength = 2;
            this.txb_ConstantByte10.Name = "txb_ConstantByte10";
            this.txb_ConstantByte10.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte10.TabIndex = 10;
            this.txb_ConstantByte10.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte9
            // 
            this.txb_ConstantByte9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte9.Location = new System.Drawing.Point(243, 0);
            this.txb_ConstantByte9.MaxLength = 2;
            this.txb_ConstantByte9.Name = "txb_ConstantByte9";
            this.txb_ConstantByte9.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte9.TabIndex = 9;
            this.txb_ConstantByte9.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte8
            // 
            this.txb_ConstantByte8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte8.Location = new System.Drawing.Point(216, 0);
            this.txb_ConstantByte8.MaxLength = 2;
            this.txb_ConstantByte8.Name = "txb_ConstantByte8";
            this.txb_ConstantByte8.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte8.TabIndex = 8;
            this.txb_ConstantByte8.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte7
            // 
            this.txb_ConstantByte7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte7.Location = new System.Drawing.Point(189, 0);
            this.txb_ConstantByte7.MaxLength = 2;
            this.txb_ConstantByte7.Name = "txb_ConstantByte7";
            this.txb_ConstantByte7.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte7.TabIndex = 7;
            this.txb_ConstantByte7.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte6
            // 
            this.txb_ConstantByte6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte6.Location = new System.Drawing.Point(162, 0);
            this.txb_ConstantByte6.MaxLength = 2;
            this.txb_ConstantByte6.Name = "txb_ConstantByte6";
            this.txb_ConstantByte6.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte6.TabIndex = 6;
            this.txb_ConstantByte6.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte5
            // 
            this.txb_ConstantByte5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte5.Location = new System.Drawing.Point(135, 0);
            this.txb_ConstantByte5.MaxLength = 2;
            this.txb_ConstantByte5.Name = "txb_ConstantByte5";
            this.txb_ConstantByte5.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte5.TabIndex = 5;
            this.txb_ConstantByte5.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte4
            // 
            this.txb_ConstantByte4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte4.Location = new System.Drawing.Point(108, 0);
            this.txb_ConstantByte4.MaxLength = 2;
            this.txb_ConstantByte4.Name = "txb_ConstantByte4";
            this.txb_ConstantByte4.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte4.TabIndex = 4;
            this.txb_ConstantByte4.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte3
            // 
            this.txb_ConstantByte3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte3.Location = new System.Drawing.Point(81, 0);
            this.txb_ConstantByte3.MaxLength = 2;
            this.txb_ConstantByte3.Name = "txb_ConstantByte3";
            this.txb_ConstantByte3.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte3.TabIndex = 3;
            this.txb_ConstantByte3.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte2
            // 
            this.txb_ConstantByte2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte2.Location = new System.Drawing.Point(54, 0);
            this.txb_ConstantByte2.MaxLength = 2;
            this.txb_ConstantByte2.Name = "txb_ConstantByte2";
            this.txb_ConstantByte2.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte2.TabIndex = 2;
            this.txb_ConstantByte2.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte1
            // 
            this.txb_ConstantByte1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte1.Location = new System.Drawing.Point(27, 0);
            this.txb_ConstantByte1.MaxLength = 2;
            this.txb_ConstantByte1.Name = "txb_ConstantByte1";
            this.txb_ConstantByte1.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte1.TabIndex = 1;
            this.txb_ConstantByte1.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // txb_ConstantByte0
            // 
            this.txb_ConstantByte0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ConstantByte0.Location = new System.Drawing.Point(0, 0);
            this.txb_ConstantByte0.MaxLength = 2;
            this.txb_ConstantByte0.Name = "txb_ConstantByte0";
            this.txb_ConstantByte0.Size = new System.Drawing.Size(21, 21);
            this.txb_ConstantByte0.TabIndex = 0;
            this.txb_ConstantByte0.TextChanged += new System.EventHandler(this.txb_ConstantByte0_TextChanged);
            this.txb_ConstantByte0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_ConstantByte0_KeyPress);
            // 
            // UidShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txb_ConstantByte11);
            this.Controls.Add(this.txb_ConstantByte10);
            this.Controls.Add(this.txb_ConstantByte9);
            this.Controls.Add(this.txb_ConstantByte8);
            this.Controls.Add(this.txb_ConstantByte7);
            this.Controls.Add(this.txb_ConstantByte6);
            this.Controls.Add(this.txb_ConstantByte5);
            this.Controls.Add(this.txb_ConstantByte4);
            this.Controls.Add(this.txb_ConstantByte3);
            this.Controls.Add(this.txb_ConstantByte2);
            this.Controls.Add(this.txb_ConstantByte1);
            this.Controls.Add(this.txb_ConstantByte0);
            this.Name = "UidShow";
            this.Size = new System.Drawing.Size(324, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
