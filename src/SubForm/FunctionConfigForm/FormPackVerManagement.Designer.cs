namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormPackVerManagement
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPackVerManagement));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.upgradeProgressLabel = new System.Windows.Forms.Label();
            this.dgv_PackFile = new System.Windows.Forms.DataGridView();
            this.deviceUpgradeProgressBar = new System.Windows.Forms.ProgressBar();
            this.bg_DownLoad = new System.ComponentModel.BackgroundWorker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtb_LogInfo = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PackFile)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.upgradeProgressLabel);
            this.groupBox1.Controls.Add(this.dgv_PackFile);
            this.groupBox1.Controls.Add(this.deviceUpgradeProgressBar);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 560);
            this.groupBox1.TabIndex = 156;
            this.groupBox1.TabStop = false;
            // 
            // upgradeProgressLabel
            // 
            this.upgradeProgressLabel.AutoSize = true;
            this.upgradeProgressLabel.Location = new System.Drawing.Point(577, 534);
            this.upgradeProgressLabel.Name = "upgradeProgressLabel";
            this.upgradeProgressLabel.Size = new System.Drawing.Size(17, 12);
            this.upgradeProgressLabel.TabIndex = 159;
            this.upgradeProgressLabel.Text = "0%";
            // 
            // dgv_PackFile
            // 
            this.dgv_PackFile.AllowUserToAddRows = false;
            this.dgv_PackFile.AllowUserToDeleteRows = false;
            this.dgv_PackFile.AllowUserToResizeRows = false;
            this.dgv_PackFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_PackFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PackFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3});
            this.dgv_PackFile.Location = new System.Drawing.Point(0, 10);
            this.dgv_PackFile.MultiSelect = false;
            this.dgv_PackFile.Name = "dgv_PackFile";
            this.dgv_PackFile.RowHeadersVisible = false;
            this.dgv_PackFile.RowTemplate.Height = 23;
            this.dgv_PackFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PackFile.Size = new System.Drawing.Size(600, 510);
            this.dgv_PackFile.TabIndex = 157;
            this.dgv_PackFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_PackFile_CellClick);
            this.dgv_PackFile.SelectionChanged += new System.EventHandler(this.dgv_PackFile_SelectionChanged);
            // 
            // deviceUpgradeProgressBar
            // 
            this.deviceUpgradeProgressBar.Location = new System.Drawing.Point(12, 532);
            this.deviceUpgradeProgressBar.Name = "deviceUpgradeProgressBar";
            this.deviceUpgradeProgressBar.Size = new System.Drawing.Size(543, 14);
            this.deviceUpgradeProgressBar.TabIndex = 158;
            // 
            // bg_DownLoad
            // 
            this.bg_DownLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_DownLoad_DoWork);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtb_LogInfo);
            this.groupBox2.Location = new System.Drawing.Point(754, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(421, 526);
            this.groupBox2.TabIndex = 157;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "版本记录/更新日志";
            // 
            // rtb_LogInfo
            // 
            this.rtb_LogInfo.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_LogInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_LogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_LogInfo.Location = new System.Drawing.Point(3, 17);
            this.rtb_LogInfo.Name = "rtb_LogInfo";
            this.rtb_LogInfo.Size = new System.Drawing.Size(415, 506);
            this.rtb_LogInfo.TabIndex = 2;
            this.rtb_LogInfo.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(844, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 158;
            this.label1.Text = "label1";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "芯片类型";
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "版本序号";
            this.Column2.Name = "Column2";
            this.Column2.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "最新版本";
            this.Column4.Name = "Column4";
            this.Column4.Width = 120;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.HeaderText = "操作/状态";
            this.Column3.Name = "Column3";
            // 
            // FormPackVerManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 1422);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPackVerManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "芯片资源包管理";
            this.Load += new System.EventHandler(this.FormPackVerManagement_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PackFile)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv_PackFile;
        private System.ComponentModel.BackgroundWorker bg_DownLoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtb_LogInfo;
        private System.Windows.Forms.Label upgradeProgressLabel;
        private System.Windows.Forms.ProgressBar deviceUpgradeProgressBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column3;
    }
}
