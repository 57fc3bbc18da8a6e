namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormFwUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFwUpdate));
            this.cb_UpdateLocal = new System.Windows.Forms.CheckBox();
            this.cmb_VerInfo = new System.Windows.Forms.ComboBox();
            this.cb_IshistoryVer = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txb_UpdateLog = new System.Windows.Forms.TextBox();
            this.upgradeProgressLabel = new System.Windows.Forms.Label();
            this.startDeviceFwUpgradeBtn = new System.Windows.Forms.Button();
            this.deviceUpgradeProgressBar = new System.Windows.Forms.ProgressBar();
            this.bg_UpdateFw = new System.ComponentModel.BackgroundWorker();
            this.btn_DownLoadFw = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_UpdateLocal
            // 
            this.cb_UpdateLocal.AutoSize = true;
            this.cb_UpdateLocal.Location = new System.Drawing.Point(5, 46);
            this.cb_UpdateLocal.Name = "cb_UpdateLocal";
            this.cb_UpdateLocal.Size = new System.Drawing.Size(96, 16);
            this.cb_UpdateLocal.TabIndex = 49;
            this.cb_UpdateLocal.Text = "本地固件升级";
            this.cb_UpdateLocal.UseVisualStyleBackColor = true;
            // 
            // cmb_VerInfo
            // 
            this.cmb_VerInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_VerInfo.Enabled = false;
            this.cmb_VerInfo.FormattingEnabled = true;
            this.cmb_VerInfo.Location = new System.Drawing.Point(115, 12);
            this.cmb_VerInfo.Name = "cmb_VerInfo";
            this.cmb_VerInfo.Size = new System.Drawing.Size(106, 20);
            this.cmb_VerInfo.TabIndex = 46;
            // 
            // cb_IshistoryVer
            // 
            this.cb_IshistoryVer.AutoSize = true;
            this.cb_IshistoryVer.Location = new System.Drawing.Point(5, 12);
            this.cb_IshistoryVer.Name = "cb_IshistoryVer";
            this.cb_IshistoryVer.Size = new System.Drawing.Size(72, 16);
            this.cb_IshistoryVer.TabIndex = 45;
            this.cb_IshistoryVer.Text = "版本回滚";
            this.cb_IshistoryVer.UseVisualStyleBackColor = true;
            this.cb_IshistoryVer.CheckedChanged += new System.EventHandler(this.cb_IshistoryVer_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txb_UpdateLog);
            this.groupBox1.Location = new System.Drawing.Point(5, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 214);
            this.groupBox1.TabIndex = 44;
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
            // upgradeProgressLabel
            // 
            this.upgradeProgressLabel.AutoSize = true;
            this.upgradeProgressLabel.Location = new System.Drawing.Point(314, 80);
            this.upgradeProgressLabel.Name = "upgradeProgressLabel";
            this.upgradeProgressLabel.Size = new System.Drawing.Size(17, 12);
            this.upgradeProgressLabel.TabIndex = 42;
            this.upgradeProgressLabel.Text = "0%";
            // 
            // startDeviceFwUpgradeBtn
            // 
            this.startDeviceFwUpgradeBtn.Location = new System.Drawing.Point(256, 12);
            this.startDeviceFwUpgradeBtn.Name = "startDeviceFwUpgradeBtn";
            this.startDeviceFwUpgradeBtn.Size = new System.Drawing.Size(75, 23);
            this.startDeviceFwUpgradeBtn.TabIndex = 40;
            this.startDeviceFwUpgradeBtn.Text = "开始升级";
            this.startDeviceFwUpgradeBtn.UseVisualStyleBackColor = true;
            this.startDeviceFwUpgradeBtn.Click += new System.EventHandler(this.startDeviceFwUpgradeBtn_Click);
            // 
            // deviceUpgradeProgressBar
            // 
            this.deviceUpgradeProgressBar.Location = new System.Drawing.Point(4, 78);
            this.deviceUpgradeProgressBar.Name = "deviceUpgradeProgressBar";
            this.deviceUpgradeProgressBar.Size = new System.Drawing.Size(290, 14);
            this.deviceUpgradeProgressBar.TabIndex = 39;
            // 
            // bg_UpdateFw
            // 
            this.bg_UpdateFw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_UpdateFw_DoWork);
            this.bg_UpdateFw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg_UpdateFw_ProgressChanged);
            this.bg_UpdateFw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_UpdateFw_RunWorkerCompleted);
            // 
            // btn_DownLoadFw
            // 
            this.btn_DownLoadFw.Location = new System.Drawing.Point(256, 43);
            this.btn_DownLoadFw.Name = "btn_DownLoadFw";
            this.btn_DownLoadFw.Size = new System.Drawing.Size(75, 21);
            this.btn_DownLoadFw.TabIndex = 50;
            this.btn_DownLoadFw.Text = "下载固件";
            this.btn_DownLoadFw.UseVisualStyleBackColor = true;
            this.btn_DownLoadFw.Click += new System.EventHandler(this.btn_DownLoadFw_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(705, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "label1";
            // 
            // FormFwUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 1422);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_DownLoadFw);
            this.Controls.Add(this.cb_UpdateLocal);
            this.Controls.Add(this.cmb_VerInfo);
            this.Controls.Add(this.cb_IshistoryVer);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.upgradeProgressLabel);
            this.Controls.Add(this.startDeviceFwUpgradeBtn);
            this.Controls.Add(this.deviceUpgradeProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFwUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固件升级";
            this.Load += new System.EventHandler(this.FormFwUpdate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cb_UpdateLocal;
        private System.Windows.Forms.ComboBox cmb_VerInfo;
        private System.Windows.Forms.CheckBox cb_IshistoryVer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txb_UpdateLog;
        private System.Windows.Forms.Label upgradeProgressLabel;
        private System.Windows.Forms.Button startDeviceFwUpgradeBtn;
        private System.Windows.Forms.ProgressBar deviceUpgradeProgressBar;
        private System.ComponentModel.BackgroundWorker bg_UpdateFw;
        private System.Windows.Forms.Button btn_DownLoadFw;
        private System.Windows.Forms.Label label1;
    }
}
