/*
 * Modal prompt for firmware whose data lies in non-contiguous segments. The caller reads
 * DialogResult: OK means split the firmware, and Cancel means pad the gaps. Only the pad path
 * writes globalInfo.FillByte, using whichever radio button is checked, so the caller should read
 * that field only after Cancel. Setting DialogResult closes the modal dialog, and that close runs
 * the closing animation in FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MIROZA.SolleTro;
using MIROZA;
using MIROZA.SubForm.ControlAbout;

namespace MyUSB_HID
{
    public class FormFileSplitTip : Form
    {
        /// <summary>
        /// Shared settings object from the caller; this dialog writes only its FillByte.
        /// </summary>
        private GlobalInfo globalInfo;
        private Label dSkinLabel9;
        private Button btn_OK;
        private Button btn_Cancel;
        private TextBox txb_FillByte;
        private RadioButton rb_Fillcus;
        private RadioButton rb_FillRandom;
        private RadioButton rb_0xFF;
        private RadioButton rb_0x00;
        private System.ComponentModel.IContainer components = null;

        public FormFileSplitTip(GlobalInfo globalInfo)
        {
            InitializeComponent();
           
            this.globalInfo = globalInfo;
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The split choice leaves FillByte unchanged.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (rb_0x00.Checked)
                globalInfo.FillByte = 0x00;
            else if (rb_0xFF.Checked)
                globalInfo.FillByte = 0xFF;
            else if (rb_Fillcus.Checked)
            {
                // The custom value must be one byte of hex; otherwise it is reported and the dialog
                // stays open.
                if (!ControlCheck.checkHexNumberValue(txb_FillByte.Text, 1, 2))
                {
                    MessageBox.Show(ControlShowValue.CMD_PARAMETER_ERROR + "：" + rb_Fillcus.Text + "  1 Byte HEX");
                    return;
                }
                // Parsed as base 16, so the default text "FF" gives 255.
                globalInfo.FillByte = Convert.ToByte(txb_FillByte.Text, 16);
            }
            else if (rb_FillRandom.Checked)
                globalInfo.FillByte = Utils.getRnadNum(1)[0];
            // Assigned only after FillByte is stored, since setting it closes the modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FormFileSplitTip_Load(object sender, EventArgs e)
        {
            FormAnimation.OpenFornAW_ACTIVATE_CENTER(this.Handle);
        }

        private void FormFileSplitTip_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including the one caused by setting DialogResult.
            FormAnimation.CloseFormAW_HIDE_CENTER(this.Handle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileSplitTip));
            this.dSkinLabel9 = new Label();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.txb_FillByte = new TextBox();
            this.rb_Fillcus = new RadioButton();
            this.rb_FillRandom = new RadioButton();
            this.rb_0xFF = new RadioButton();
            this.rb_0x00 = new RadioButton();
            this.SuspendLayout();
            // 
            // dSkinLabel9
            // 
            this.dSkinLabel9.Location = new Point(13, 25);
            this.dSkinLabel9.Name = "dSkinLabel9";
            this.dSkinLabel9.Size = new Size(444, 109);
            this.dSkinLabel9.TabIndex = 9;
            this.dSkinLabel9.Text = "检测到该固件内包含多段不连续的数据，您可以：\r\n\r\n1.选择拆分固件，脱机下载器后续只会烧录固件中的数据到目标芯片中；\r\n\r\n2.也可以选择填充固件，然后选择相应的填充方式对固件中不连续处进行填充，\r\n\r\n脱机下载器后续会将固件数据和填充数据一并烧录到目标芯片中。";
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = Color.DodgerBlue;
            this.btn_OK.FlatAppearance.BorderColor = Color.Black;
            this.btn_OK.FlatStyle = FlatStyle.Flat;
            this.btn_OK.ForeColor = Color.White;
            this.btn_OK.Location = new Point(15, 137);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 23);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.Text = "拆分固件";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = Color.DodgerBlue;
            this.btn_Cancel.FlatAppearance.BorderColor = Color.Black;
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.ForeColor = Color.White;
            this.btn_Cancel.Location = new Point(15, 170);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "填充固件";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // txb_FillByte
            // 
            this.txb_FillByte.Location = new Point(425, 171);
            this.txb_FillByte.Name = "txb_FillByte";
            this.txb_FillByte.Size = new Size(30, 21);
            this.txb_FillByte.TabIndex = 163;
            this.txb_FillByte.Text = "FF";
            // 
            // rb_Fillcus
            // 
            this.rb_Fillcus.AutoSize = true;
            this.rb_Fillcus.Location = new Point(359, 173);
            this.rb_Fillcus.Name = "rb_Fillcus";
            this.rb_Fillcus.Size = new Size(59, 16);
            this.rb_Fillcus.TabIndex = 159;
            this.rb_Fillcus.TabStop = true;
            this.rb_Fillcus.Text = "自定义";
            this.rb_Fillcus.UseVisualStyleBackColor = true;
            // 
            // rb_FillRandom
            // 
            this.rb_FillRandom.AutoSize = true;
            this.rb_FillRandom.Location = new Point(272, 173);
            this.rb_FillRandom.Name = "rb_FillRandom";
            this.rb_FillRandom.Size = new Size(59, 16);
            this.rb_FillRandom.TabIndex = 160;
            this.rb_FillRandom.TabStop = true;
            this.rb_FillRandom.Text = "随机数";
            this.rb_FillRandom.UseVisualStyleBackColor = true;
            // 
            // rb_0xFF
            // 
            this.rb_0xFF.AutoSize = true;
            this.rb_0xFF.Location = new Point(197, 173);
            this.rb_0xFF.Name = "rb_0xFF";
            this.rb_0xFF.Size = new Size(47, 16);
            this.rb_0xFF.TabIndex = 161;
            this.rb_0xFF.TabStop = true;
            this.rb_0xFF.Text = "0xFF";
            this.rb_0xFF.UseVisualStyleBackColor = true;
            // 
            // rb_0x00
            // 
            this.rb_0x00.AutoSize = true;
            this.rb_0x00.Checked = true;
            this.rb_0x00.Location = new Point(122, 173);
            this.rb_0x00.Name = "rb_0x00";
            this.rb_0x00.Size = new Size(47, 16);
            this.rb_0x00.TabIndex = 162;
            this.rb_0x00.TabStop = true;
            this.rb_0x00.Text = "0x00";
            this.rb_0x00.UseVisualStyleBackColor = true;
            // 
            // FormFileSplitTip
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(485, 217);
            this.Controls.Add(this.txb_FillByte);
            this.Controls.Add(this.rb_Fillcus);
            this.Controls.Add(this.rb_FillRandom);
            this.Controls.Add(this.rb_0xFF);
            this.Controls.Add(this.rb_0x00);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.dSkinLabel9);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFileSplitTip";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件拆分提示";
            this.FormClosing += new FormClosingEventHandler(this.FormFileSplitTip_FormClosing);
            this.Load += new EventHandler(this.FormFileSplitTip_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
