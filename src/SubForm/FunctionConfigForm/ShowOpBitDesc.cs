/*
 * Builds, inside the panel's control area, a group box that edits one bit field of an option byte
 * value and keeps a hex text box in step with it. The constructor lays out the group at the
 * vertical position groupY and advances that value, so callers stacking several fields can pass
 * the same ref variable. If the band lists choices, each choice becomes a radio button with a
 * label beside it; otherwise a single hex text box shows the field's current value. Either control
 * writes the field into obm.Value through SetValueOfBit and rewrites tb with the whole value in
 * upper-case hex. RefreshObm swaps the model, and RefreshRb redraws the controls from obm with
 * their handlers detached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.ControlUser;
using MIROZA.SolleTro;


namespace MIROZA.SubForm.FunctionConfigForm
{
    class ShowOpBitDesc
    {
        private GroupBox group = new GroupBox();
        /// <summary>
        /// Kept so that RefreshRb can re-check the buttons after the layout is built.
        /// </summary>
        private List<RadioButton> rbList = new List<RadioButton>();
        private List<Label> labList = new List<Label>();
        /// <summary>
        /// Used only when the band has no Description entries.
        /// </summary>
        private TextBox txb_bit = new TextBox();
        private bit_band band;
        private OptionByteModel obm;
        /// <summary>
        /// Shows the whole option byte value; its Tag sets the padded length of that text.
        /// </summary>
        private TextBox tb;
        PanelTitle panel;

        /// <summary>
        /// The controls are built and added to the panel at once, and groupY comes back advanced
        /// past the new group.
        /// </summary>
        public ShowOpBitDesc(PanelTitle panel, bit_band band, TextBox tb, OptionByteModel obm, ref int groupY)
        {
            this.band = band;
            this.obm = obm;
            this.tb = tb;
            this.panel = panel;
            AddBitDesc( ref groupY);
        }

        private void AddBitDesc(ref int groupY)
        {
            int top = 20;
            int left = 10;
            group.Width = 580;
            group.Text = band.name;

            //创建描述
            LabelTx labDesc = new LabelTx();
            // A null or empty description is written back into band as "", so the band itself is
            // changed.
            if (null == band.Desc || band.Desc.Length == 0)
            {
                band.Desc = "";
            }
            labDesc.Text = band.Desc;
            labDesc.Left = left;
            labDesc.Top = top;
            labDesc.BackColor = System.Drawing.Color.White;
            labDesc.ForeColor = System.Drawing.Color.Green;
            labDesc.AutoSize = false;
            labDesc.Width = group.Width - 20;
            labDesc.BorderStyle = BorderStyle.None;
            labDesc.BackColor = SystemColors.Control;
            this.group.Controls.Add(labDesc);
            top += labDesc.Height;
            group.Height = top;
            if (band.Description.Count > 0)
            {

                for (int j = 0; j < band.Description.Count; j++)
                {
                    RadioButton rb = new RadioButton();
                    rb.AutoSize = true;
                    rb.Text = band.Description[j].Value;
                    // The Tag holds the choice's Value string, which rbBit_CheckedChanged and
                    // RefreshRb parse with StrHexArrToInt32 as the number stored in the field.
                    rb.Tag = band.Description[j].Value;
                    rb.Top = top;
                    rb.Left = left;
                    rb.CheckedChanged += new EventHandler(rbBit_CheckedChanged);
                    this.group.Controls.Add(rb);
                    rbList.Add(rb);
                    LabelTx lb = new LabelTx();
                    lb.Text = band.Description[j].Desc;
                    lb.Left = rb.Left + rb.Width + 10;
                    lb.Top = rb.Top + 2;
                    lb.BackColor = System.Drawing.Color.White;
                    lb.AutoSize = false;
                    lb.Width = group.Width - rb.Width - rb.Left - 20;
                    lb.Height = 23;
                    lb.BorderStyle = BorderStyle.None;
                    lb.BackColor = System.Drawing.Color.FromArgb(215, 255, 255);
                    SizeF size = Utils.GetFontSize(lb.Text, lb.Font, lb.CreateGraphics());
                    // Wrapped text gets one line per label width: 900 px of text in a 300 px label
                    // gives (3 + 1) lines, each (int)(size.Height + 1) high.
                    if (size.Width > lb.Width)
                    {
                        lb.Height = ((int)(size.Width / lb.Width) + 1) * ((int)(size.Height + 1));
                    }
                    top += lb.Height + 3;
                    group.Height = top + 10;
                    group.Controls.Add(lb);
                }
            }
            else
            {
                int width = Utils.StrHexArrToInt32(band.width);
                int offset = Utils.StrHexArrToInt32(band.offset);

                // The field is shown in lower-case hex with no padding.
                txb_bit.Text = Convert.ToString((long)Utils.GetValueOfBit(obm.Value, offset, width), 16);

                txb_bit.Top = top;
                txb_bit.Left = left;
                txb_bit.TextChanged +=new EventHandler(Text_Changed);
                group.Controls.Add(txb_bit);
                group.Height = top + txb_bit.Height + 10;
            }

            group.Left = 5;
            group.Top = groupY;
            // Moves groupY to below this group, with a 5-pixel gap.
            groupY = groupY + group.Height + 5;
            panel.Panel_Control.Controls.Add(group);

        }
        private void Text_Changed(object s, EventArgs e)
        {
            TextBox txb = (TextBox)s;
            int width = Utils.StrHexArrToInt32(band.width);
            int offset = Utils.StrHexArrToInt32(band.offset);

            string input = txb.Text;
            // Empty or blank text returns early and leaves obm unchanged.
            if (input == null || input.Trim().Length == 0)
                return;
            UInt32 value;
            // A non-hex character or more than eight hex digits leaves the option byte as it is.
            if (!UInt32.TryParse(input, System.Globalization.NumberStyles.HexNumber, null, out value))
                return;
            // The value must fit in width bits. With width 3 the most is 7, so typing "12" (0x12 =
            // 18) drops the last character and leaves "1".
            if (value > (Math.Pow(2, width) - 1))
            {
                if (txb.Text.Length > 1)
                {
                    txb.Text = txb.Text.Remove(txb.Text.Length - 1, 1);
                }
                else
                {
                    txb.Text = "0";
                }
                // The trimmed text raises Text_Changed again, and that nested call writes the
                // shortened value; value still holds the oversized one, so it is not written here.
                return;
            }

            obm.Value = Utils.SetValueOfBit(obm.Value, offset, width, (int)value);
            // The text is padded with zeros to the length that getHexstrLenght returns for tb.Tag.
            tb.Text = Convert.ToString((long)obm.Value, 16).ToUpper().PadLeft(Utils.getHexstrLenght(Convert.ToString(tb.Tag)), '0');
        }

        private void rbBit_CheckedChanged(object s, EventArgs e)
        {
            RadioButton rb = (RadioButton)s;
            // Checking one radio button also fires this handler for the button being cleared, so
            // only the newly checked one writes.
            if (!rb.Checked)
                return;
            int width = Utils.StrHexArrToInt32(band.width);
            int offset = Utils.StrHexArrToInt32(band.offset);

            string tag = Convert.ToString(rb.Tag);
            int choice = Utils.StrHexArrToInt32(tag);
            obm.Value = Utils.SetValueOfBit(obm.Value, offset, width, choice);
            // Writes the new value to the console.
            System.Console.WriteLine(Convert.ToString((long)obm.Value, 16));

            tb.Text = Convert.ToString((long)obm.Value, 16).ToUpper().PadLeft(Utils.getHexstrLenght(Convert.ToString(tb.Tag)), '0');
        }

        /// <summary>
        /// Only swaps the reference. The controls still show the old values until RefreshRb runs.
        /// </summary>
        internal void RefreshObm(OptionByteModel obm)
        {
            this.obm = obm;
        }

        public void RefreshRb()
        {
            if (band.Description.Count > 0)
            {
                for (int j = 0; j < rbList.Count; j++)
                {

                    int width = Utils.StrHexArrToInt32(band.width);
                    int offset = Utils.StrHexArrToInt32(band.offset);

               
                    string tag = Convert.ToString(rbList[j].Tag);
                    int choice = Utils.StrHexArrToInt32(tag);
                    // The handler is detached so that setting Checked does not write back into obm
                    // and tb; it is attached again after.
                    rbList[j].CheckedChanged -= rbBit_CheckedChanged;
                    rbList[j].Checked = (choice == Utils.GetValueOfBit(obm.Value, offset, width));
                    rbList[j].CheckedChanged += rbBit_CheckedChanged;
                }
            }
            else
            {

                int width = Utils.StrHexArrToInt32(band.width);
                int offset = Utils.StrHexArrToInt32(band.offset);
                // The handler is detached so that this refresh does not run Text_Changed and write
                // the value back into obm.
                txb_bit.TextChanged -= Text_Changed;
                txb_bit.Text = Convert.ToString((long)Utils.GetValueOfBit(obm.Value, offset, width), 16);
                txb_bit.TextChanged += Text_Changed;
            }
    

          
        }
    }
}
