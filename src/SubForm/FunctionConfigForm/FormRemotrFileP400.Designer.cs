namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormRemotrFileP400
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
            this.cb_hideConfig = new System.Windows.Forms.CheckBox();
            this.lab_State = new System.Windows.Forms.Label();
            this.btn_SendFile = new System.Windows.Forms.Button();
            this.group_ATKS = new System.Windows.Forms.GroupBox();
            this.btn_ClearSN = new System.Windows.Forms.Button();
            this.rtb_DevSN = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_RemoteFile = new System.Windows.Forms.CheckBox();
            this.txt_filePath = new System.Windows.Forms.TextBox();
            this.btn_LoadFileOfDevSN = new System.Windows.Forms.Button();
            this.txb_password = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_PasswordModel = new System.Windows.Forms.ComboBox();
            this.cb_BindDev = new System.Windows.Forms.CheckBox();
            this.gb_GenerateFile = new System.Windows.Forms.GroupBox();
            this.txb_FileDesc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txb_fileName = new System.Windows.Forms.TextBox();
            this.btn_GenerateFile = new System.Windows.Forms.Button();
            this.btn_SelectPath = new System.Windows.Forms.Button();
            this.txb_FilePath = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.bgWork_GenerateFile = new System.ComponentModel.BackgroundWorker();
            this.btn_ParsFile = new System.Windows.Forms.Button();
            this.cb_SyncConfig = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressbar_download = new System.Windows.Forms.ProgressBar();
            this.lab_bar = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_LoadBELMEZAFile = new System.Windows.Forms.Button();
            this.txb_BELMEZAFilePath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bgWork_SendFile = new System.ComponentModel.BackgroundWorker();
            this.group_ATKS.SuspendLayout();
            this.gb_GenerateFile.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_hideConfig
            // 
            this.cb_hideConfig.AutoSize = true;
            this.cb_hideConfig.Location = new System.Drawing.Point(12, 20);
            this.cb_hideConfig.Name = "cb_hideConfig";
            this.cb_hideConfig.Size = new System.Drawing.Size(120, 16);
            this.cb_hideConfig.TabIndex = 130;
            this.cb_hideConfig.Text = "隐藏部分配置信息";
            this.cb_hideConfig.UseVisualStyleBackColor = true;
            // 
            // lab_State
            // 
            this.lab_State.AutoSize = true;
            this.lab_State.Location = new System.Drawing.Point(729, 15);
            this.lab_State.Name = "lab_State";
            this.lab_State.Size = new System.Drawing.Size(77, 12);
            this.lab_State.TabIndex = 129;
            this.lab_State.Text = "测试状态显示";
            // 
            // btn_SendFile
            // 
            this.btn_SendFile.Location = new System.Drawing.Point(507, 51);
            this.btn_SendFile.Name = "btn_SendFile";
            this.btn_SendFile.Size = new System.Drawing.Size(87, 23);
            this.btn_SendFile.TabIndex = 128;
            this.btn_SendFile.Text = "发送文件";
            this.btn_SendFile.UseVisualStyleBackColor = true;
            this.btn_SendFile.Click += new System.EventHandler(this.btn_SendFile_Click);
            // 
            // group_ATKS
            // 
            this.group_ATKS.Controls.Add(this.btn_ClearSN);
            this.group_ATKS.Controls.Add(this.rtb_DevSN);
            this.group_ATKS.Controls.Add(this.label3);
            this.group_ATKS.Controls.Add(this.label2);
            this.group_ATKS.Controls.Add(this.cb_RemoteFile);
            this.group_ATKS.Controls.Add(this.txt_filePath);
            this.group_ATKS.Controls.Add(this.btn_LoadFileOfDevSN);
            this.group_ATKS.Location = new System.Drawing.Point(5, 11);
            this.group_ATKS.Name = "group_ATKS";
            this.group_ATKS.Size = new System.Drawing.Size(600, 212);
            this.group_ATKS.TabIndex = 127;
            this.group_ATKS.TabStop = false;
            // 
            // btn_ClearSN
            // 
            this.btn_ClearSN.Enabled = false;
            this.btn_ClearSN.Location = new System.Drawing.Point(507, 178);
            this.btn_ClearSN.Name = "btn_ClearSN";
            this.btn_ClearSN.Size = new System.Drawing.Size(87, 23);
            this.btn_ClearSN.TabIndex = 18;
            this.btn_ClearSN.Text = "清空";
            this.btn_ClearSN.UseVisualStyleBackColor = true;
            this.btn_ClearSN.Click += new System.EventHandler(this.btn_ClearSN_Click);
            // 
            // rtb_DevSN
            // 
            this.rtb_DevSN.Enabled = false;
            this.rtb_DevSN.Location = new System.Drawing.Point(6, 88);
            this.rtb_DevSN.Name = "rtb_DevSN";
            this.rtb_DevSN.Size = new System.Drawing.Size(495, 113);
            this.rtb_DevSN.TabIndex = 12;
            this.rtb_DevSN.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "远程SN(一行一个远程SN)：\r\n";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "选择txt文件（txt文本一行一个远程SN）：\r\n";
            // 
            // cb_RemoteFile
            // 
            this.cb_RemoteFile.AutoSize = true;
            this.cb_RemoteFile.Location = new System.Drawing.Point(5, 0);
            this.cb_RemoteFile.Name = "cb_RemoteFile";
            this.cb_RemoteFile.Size = new System.Drawing.Size(96, 16);
            this.cb_RemoteFile.TabIndex = 0;
            this.cb_RemoteFile.Text = "远程文件配置";
            this.cb_RemoteFile.UseVisualStyleBackColor = true;
            this.cb_RemoteFile.CheckedChanged += new System.EventHandler(this.cb_RemoteFile_CheckedChanged);
            // 
            // txt_filePath
            // 
            this.txt_filePath.Location = new System.Drawing.Point(6, 45);
            this.txt_filePath.Name = "txt_filePath";
            this.txt_filePath.ReadOnly = true;
            this.txt_filePath.Size = new System.Drawing.Size(495, 21);
            this.txt_filePath.TabIndex = 0;
            // 
            // btn_LoadFileOfDevSN
            // 
            this.btn_LoadFileOfDevSN.Enabled = false;
            this.btn_LoadFileOfDevSN.Location = new System.Drawing.Point(507, 43);
            this.btn_LoadFileOfDevSN.Name = "btn_LoadFileOfDevSN";
            this.btn_LoadFileOfDevSN.Size = new System.Drawing.Size(87, 23);
            this.btn_LoadFileOfDevSN.TabIndex = 1;
            this.btn_LoadFileOfDevSN.Text = "加载";
            this.btn_LoadFileOfDevSN.UseVisualStyleBackColor = true;
            this.btn_LoadFileOfDevSN.Click += new System.EventHandler(this.btn_LoadFileOfDevSN_Click);
            // 
            // txb_password
            // 
            this.txb_password.Enabled = false;
            this.txb_password.Location = new System.Drawing.Point(393, 18);
            this.txb_password.Name = "txb_password";
            this.txb_password.Size = new System.Drawing.Size(179, 21);
            this.txb_password.TabIndex = 135;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(216, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 134;
            this.label1.Text = "文件密码";
            // 
            // cmb_PasswordModel
            // 
            this.cmb_PasswordModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_PasswordModel.FormattingEnabled = true;
            this.cmb_PasswordModel.Location = new System.Drawing.Point(275, 18);
            this.cmb_PasswordModel.Name = "cmb_PasswordModel";
            this.cmb_PasswordModel.Size = new System.Drawing.Size(112, 20);
            this.cmb_PasswordModel.TabIndex = 133;
            // 
            // cb_BindDev
            // 
            this.cb_BindDev.AutoSize = true;
            this.cb_BindDev.Location = new System.Drawing.Point(138, 20);
            this.cb_BindDev.Name = "cb_BindDev";
            this.cb_BindDev.Size = new System.Drawing.Size(72, 16);
            this.cb_BindDev.TabIndex = 0;
            this.cb_BindDev.Text = "绑定设备";
            this.cb_BindDev.UseVisualStyleBackColor = true;
            // 
            // gb_GenerateFile
            // 
            this.gb_GenerateFile.Controls.Add(this.txb_FileDesc);
            this.gb_GenerateFile.Controls.Add(this.label7);
            this.gb_GenerateFile.Controls.Add(this.label4);
            this.gb_GenerateFile.Controls.Add(this.txb_password);
            this.gb_GenerateFile.Controls.Add(this.txb_fileName);
            this.gb_GenerateFile.Controls.Add(this.btn_GenerateFile);
            this.gb_GenerateFile.Controls.Add(this.btn_SelectPath);
            this.gb_GenerateFile.Controls.Add(this.label1);
            this.gb_GenerateFile.Controls.Add(this.cmb_PasswordModel);
            this.gb_GenerateFile.Controls.Add(this.txb_FilePath);
            this.gb_GenerateFile.Controls.Add(this.label9);
            this.gb_GenerateFile.Controls.Add(this.cb_hideConfig);
            this.gb_GenerateFile.Controls.Add(this.cb_BindDev);
            this.gb_GenerateFile.Location = new System.Drawing.Point(5, 229);
            this.gb_GenerateFile.Name = "gb_GenerateFile";
            this.gb_GenerateFile.Size = new System.Drawing.Size(600, 139);
            this.gb_GenerateFile.TabIndex = 126;
            this.gb_GenerateFile.TabStop = false;
            this.gb_GenerateFile.Text = "生成文件";
            // 
            // txb_FileDesc
            // 
            this.txb_FileDesc.Location = new System.Drawing.Point(69, 48);
            this.txb_FileDesc.Name = "txb_FileDesc";
            this.txb_FileDesc.Size = new System.Drawing.Size(432, 21);
            this.txb_FileDesc.TabIndex = 123;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 136;
            this.label7.Text = "文件注释：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 129;
            this.label4.Text = "文件名：";
            // 
            // txb_fileName
            // 
            this.txb_fileName.Location = new System.Drawing.Point(69, 104);
            this.txb_fileName.Name = "txb_fileName";
            this.txb_fileName.Size = new System.Drawing.Size(432, 21);
            this.txb_fileName.TabIndex = 123;
            // 
            // btn_GenerateFile
            // 
            this.btn_GenerateFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_GenerateFile.Location = new System.Drawing.Point(507, 103);
            this.btn_GenerateFile.Name = "btn_GenerateFile";
            this.btn_GenerateFile.Size = new System.Drawing.Size(87, 23);
            this.btn_GenerateFile.TabIndex = 4;
            this.btn_GenerateFile.Text = "生成文件";
            this.btn_GenerateFile.UseVisualStyleBackColor = true;
            this.btn_GenerateFile.Click += new System.EventHandler(this.btn_GenerateFile_Click);
            // 
            // btn_SelectPath
            // 
            this.btn_SelectPath.Location = new System.Drawing.Point(507, 75);
            this.btn_SelectPath.Name = "btn_SelectPath";
            this.btn_SelectPath.Size = new System.Drawing.Size(87, 23);
            this.btn_SelectPath.TabIndex = 3;
            this.btn_SelectPath.Text = "选择保存路径";
            this.btn_SelectPath.UseVisualStyleBackColor = true;
            this.btn_SelectPath.Click += new System.EventHandler(this.btn_SelectPath_Click);
            // 
            // txb_FilePath
            // 
            this.txb_FilePath.Location = new System.Drawing.Point(69, 76);
            this.txb_FilePath.Name = "txb_FilePath";
            this.txb_FilePath.ReadOnly = true;
            this.txb_FilePath.Size = new System.Drawing.Size(432, 21);
            this.txb_FilePath.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "路径：";
            // 
            // bgWork_GenerateFile
            // 
            this.bgWork_GenerateFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_GenerateFile_DoWork);
            // 
            // btn_ParsFile
            // 
            this.btn_ParsFile.Location = new System.Drawing.Point(170, 31);
            this.btn_ParsFile.Name = "btn_ParsFile";
            this.btn_ParsFile.Size = new System.Drawing.Size(162, 23);
            this.btn_ParsFile.TabIndex = 131;
            this.btn_ParsFile.Text = "查看镜像文件配置";
            this.btn_ParsFile.UseVisualStyleBackColor = true;
            this.btn_ParsFile.Click += new System.EventHandler(this.btn_ParsFile_Click);
            // 
            // cb_SyncConfig
            // 
            this.cb_SyncConfig.AutoSize = true;
            this.cb_SyncConfig.Location = new System.Drawing.Point(12, 35);
            this.cb_SyncConfig.Name = "cb_SyncConfig";
            this.cb_SyncConfig.Size = new System.Drawing.Size(144, 16);
            this.cb_SyncConfig.TabIndex = 132;
            this.cb_SyncConfig.Text = "查看并同步配置到界面";
            this.cb_SyncConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_SyncConfig);
            this.groupBox1.Controls.Add(this.btn_ParsFile);
            this.groupBox1.Location = new System.Drawing.Point(5, 462);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 72);
            this.groupBox1.TabIndex = 136;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查看镜像文件信息";
            // 
            // progressbar_download
            // 
            this.progressbar_download.Location = new System.Drawing.Point(69, 52);
            this.progressbar_download.Name = "progressbar_download";
            this.progressbar_download.Size = new System.Drawing.Size(404, 21);
            this.progressbar_download.TabIndex = 130;
            // 
            // lab_bar
            // 
            this.lab_bar.Location = new System.Drawing.Point(463, 55);
            this.lab_bar.Name = "lab_bar";
            this.lab_bar.Size = new System.Drawing.Size(41, 17);
            this.lab_bar.TabIndex = 131;
            this.lab_bar.Text = "100%";
            this.lab_bar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 129;
            this.label5.Text = "发送进度:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.progressbar_download);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lab_bar);
            this.groupBox2.Controls.Add(this.btn_LoadBELMEZAFile);
            this.groupBox2.Controls.Add(this.btn_SendFile);
            this.groupBox2.Controls.Add(this.txb_BELMEZAFilePath);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(5, 374);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 82);
            this.groupBox2.TabIndex = 137;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "发送文件";
            // 
            // btn_LoadBELMEZAFile
            // 
            this.btn_LoadBELMEZAFile.Location = new System.Drawing.Point(507, 20);
            this.btn_LoadBELMEZAFile.Name = "btn_LoadBELMEZAFile";
            this.btn_LoadBELMEZAFile.Size = new System.Drawing.Size(87, 23);
            this.btn_LoadBELMEZAFile.TabIndex = 3;
            this.btn_LoadBELMEZAFile.Text = "加载镜像文件";
            this.btn_LoadBELMEZAFile.UseVisualStyleBackColor = true;
            this.btn_LoadBELMEZAFile.Click += new System.EventHandler(this.btn_LoadBELMEZAFile_Click);
            // 
            // txb_BELMEZAFilePath
            // 
            this.txb_BELMEZAFilePath.Location = new System.Drawing.Point(69, 22);
            this.txb_BELMEZAFilePath.Name = "txb_BELMEZAFilePath";
            this.txb_BELMEZAFilePath.ReadOnly = true;
            this.txb_BELMEZAFilePath.Size = new System.Drawing.Size(432, 21);
            this.txb_BELMEZAFilePath.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "路径：";
            // 
            // bgWork_SendFile
            // 
            this.bgWork_SendFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_SendFile_DoWork);
            this.bgWork_SendFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_SendFile_RunWorkerCompleted);
            // 
            // FormRemotrFileP400
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1457, 1061);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lab_State);
            this.Controls.Add(this.group_ATKS);
            this.Controls.Add(this.gb_GenerateFile);
            this.Name = "FormRemotrFileP400";
            this.Text = "FormRemotrFileP400";
            this.Load += new System.EventHandler(this.FormRemotrFileP400_Load);
            this.group_ATKS.ResumeLayout(false);
            this.group_ATKS.PerformLayout();
            this.gb_GenerateFile.ResumeLayout(false);
            this.gb_GenerateFile.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cb_hideConfig;
        private System.Windows.Forms.Label lab_State;
        private System.Windows.Forms.Button btn_SendFile;
        private System.Windows.Forms.GroupBox group_ATKS;
        private System.Windows.Forms.Button btn_ClearSN;
        private System.Windows.Forms.RichTextBox rtb_DevSN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_filePath;
        private System.Windows.Forms.Button btn_LoadFileOfDevSN;
        private System.Windows.Forms.GroupBox gb_GenerateFile;
        private System.Windows.Forms.TextBox txb_fileName;
        private System.Windows.Forms.Button btn_GenerateFile;
        private System.Windows.Forms.Button btn_SelectPath;
        private System.Windows.Forms.TextBox txb_FilePath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cb_BindDev;
        private System.Windows.Forms.CheckBox cb_RemoteFile;
        private System.ComponentModel.BackgroundWorker bgWork_GenerateFile;
        private System.Windows.Forms.Button btn_ParsFile;
        private System.Windows.Forms.CheckBox cb_SyncConfig;
        private System.Windows.Forms.ComboBox cmb_PasswordModel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_password;
        private System.Windows.Forms.Label lab_bar;
        private System.Windows.Forms.ProgressBar progressbar_download;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_LoadBELMEZAFile;
        private System.Windows.Forms.TextBox txb_BELMEZAFilePath;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.BackgroundWorker bgWork_SendFile;
        private System.Windows.Forms.TextBox txb_FileDesc;
        private System.Windows.Forms.Label label7;
    }
}
