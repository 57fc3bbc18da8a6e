namespace MIROZA.SubForm.OtherForm
{
    partial class FormFwDownLoad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_VerTitle = new System.Windows.Forms.Label();
            this.cmb_VerInfo = new System.Windows.Forms.ComboBox();
            this.lab_HwVerTitle = new System.Windows.Forms.Label();
            this.txb_HwVer = new System.Windows.Forms.TextBox();
            this.btn_DownLoad = new System.Windows.Forms.Button();
            this.lab_State = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txb_UpdateLog = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_VerTitle
            // 
            this.lab_VerTitle.AutoSize = true;
            this.lab_VerTitle.Location = new System.Drawing.Point(5, 15);
            this.lab_VerTitle.Name = "lab_VerTitle";
            this.lab_VerTitle.Size = new System.Drawing.Size(53, 12);
            this.lab_VerTitle.TabIndex = 0;
            this.lab_VerTitle.Text = "固件版本";
            // 
            // cmb_VerInfo
            // 
            this.cmb_VerInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_VerInfo.FormattingEnabled = true;
            this.cmb_VerInfo.Location = new System.Drawing.Point(80, 12);
            this.cmb_VerInfo.Name = "cmb_VerInfo";
            this.cmb_VerInfo.Size = new System.Drawing.Size(106, 20);
            this.cmb_VerInfo.TabIndex = 1;
            // 
            // lab_HwVerTitle
            // 
            this.lab_HwVerTitle.AutoSize = true;
            this.lab_HwVerTitle.Location = new System.Drawing.Point(5, 45);
            this.lab_HwVerTitle.Name = "lab_HwVerTitle";
            this.lab_HwVerTitle.Size = new System.Drawing.Size(53, 12);
            this.lab_HwVerTitle.TabIndex = 2;
            this.lab_HwVerTitle.Text = "硬件版本";
            // 
            // txb_HwVer
            // 
            this.txb_HwVer.Location = new System.Drawing.Point(80, 42);
            this.txb_HwVer.Name = "txb_HwVer";
            this.txb_HwVer.Size = new System.Drawing.Size(106, 21);
            this.txb_HwVer.TabIndex = 3;
            // 
            // btn_DownLoad
            // 
            this.btn_DownLoad.Location = new System.Drawing.Point(256, 12);
            this.btn_DownLoad.Name = "btn_DownLoad";
            this.btn_DownLoad.Size = new System.Drawing.Size(75, 23);
            this.btn_DownLoad.TabIndex = 4;
            this.btn_DownLoad.Text = "下载固件";
            this.btn_DownLoad.UseVisualStyleBackColor = true;
            this.btn_DownLoad.Click += new System.EventHandler(this.btn_DownLoad_Click);
            // 
            // lab_State
            // 
            this.lab_State.AutoSize = true;
            this.lab_State.Location = new System.Drawing.Point(5, 75);
            this.lab_State.Name = "lab_State";
            this.lab_State.Size = new System.Drawing.Size(0, 12);
            this.lab_State.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txb_UpdateLog);
            this.groupBox1.Location = new System.Drawing.Point(5, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 214);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "固件更新记录";
            // 
            // txb_UpdateLog
            // 
            this.txb_UpdateLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txb_UpdateLog.Location = new System.Drawing.Point(3, 17);
            this.txb_UpdateLog.Multiline = true;
            this.txb_UpdateLog.Name = "txb_UpdateLog";
            this.txb_UpdateLog.ReadOnly = true;
            this.txb_UpdateLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txb_UpdateLog.Size = new System.Drawing.Size(327, 194);
            this.txb_UpdateLog.TabIndex = 0;
            // 
            // FormFwDownLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 600);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lab_State);
            this.Controls.Add(this.btn_DownLoad);
            this.Controls.Add(this.txb_HwVer);
            this.Controls.Add(this.lab_HwVerTitle);
            this.Controls.Add(this.cmb_VerInfo);
            this.Controls.Add(this.lab_VerTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFwDownLoad";
            this.Text = "固件离线包下载";
            this.Load += new System.EventHandler(this.FormFwDownLoad_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_VerTitle;
        private System.Windows.Forms.ComboBox cmb_VerInfo;
        private System.Windows.Forms.Label lab_HwVerTitle;
        private System.Windows.Forms.TextBox txb_HwVer;
        private System.Windows.Forms.Button btn_DownLoad;
        private System.Windows.Forms.Label lab_State;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txb_UpdateLog;
    }
}
