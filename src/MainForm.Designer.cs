namespace MIROZA
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.bg_ParsIcFile = new System.ComponentModel.BackgroundWorker();
            this.Panel_Menu = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_RemoteFilrForm = new System.Windows.Forms.Button();
            this.btn_ElfForm = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_OptionByteForm = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_FwSelectForm = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_SelectIC = new System.Windows.Forms.Button();
            this.btn_ConfigForm = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_RefreshVer = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.Panel_Content = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_FwVer = new System.Windows.Forms.Label();
            this.lab_HwVer = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtb_Tip = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rtb_LogInfo = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip_Log = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空日志信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_CopyRandonSN = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txb_RandonSN = new System.Windows.Forms.TextBox();
            this.btn_License = new System.Windows.Forms.Button();
            this.btn_RefreshRandonSN = new System.Windows.Forms.Button();
            this.btn_RefreshProductSN = new System.Windows.Forms.Button();
            this.btn_CopyDevSN = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txb_ProductSN = new System.Windows.Forms.TextBox();
            this.btn_UpdateFw = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.cmb_devModel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txb_License = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.bgWork_Cmd = new System.ComponentModel.BackgroundWorker();
            this.bgWork_RefreshDev = new System.ComponentModel.BackgroundWorker();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_Dev = new System.Windows.Forms.Panel();
            this.btn_UpdateSoftware = new System.Windows.Forms.Button();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.lab_Lience = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Min = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_ClearLog = new System.Windows.Forms.Button();
            this.btn_ClearConfig = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.芯片资源包管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新增芯片支持ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_Ad = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ConnectDev = new System.Windows.Forms.Button();
            this.lab_Tilte = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_Other = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.芯片资源包管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.新增芯片支持ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.语言ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.英文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文繁体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_FwDataDownLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.软件更新ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于我们ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Flod = new System.Windows.Forms.Button();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.pic_Min = new System.Windows.Forms.PictureBox();
            this.Panel_Menu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip_Log.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip_Other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).BeginInit();
            this.SuspendLayout();
            // 
            // bg_ParsIcFile
            // 
            this.bg_ParsIcFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_ParsIcFile_DoWork);
            this.bg_ParsIcFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_ParsIcFile_RunWorkerCompleted);
            // 
            // Panel_Menu
            // 
            this.Panel_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Panel_Menu.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Menu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel_Menu.Controls.Add(this.btn_Set);
            this.Panel_Menu.Controls.Add(this.label17);
            this.Panel_Menu.Controls.Add(this.label16);
            this.Panel_Menu.Controls.Add(this.label15);
            this.Panel_Menu.Controls.Add(this.label14);
            this.Panel_Menu.Controls.Add(this.label13);
            this.Panel_Menu.Controls.Add(this.label12);
            this.Panel_Menu.Controls.Add(this.btn_RemoteFilrForm);
            this.Panel_Menu.Controls.Add(this.btn_ElfForm);
            this.Panel_Menu.Controls.Add(this.label5);
            this.Panel_Menu.Controls.Add(this.label4);
            this.Panel_Menu.Controls.Add(this.btn_OptionByteForm);
            this.Panel_Menu.Controls.Add(this.label3);
            this.Panel_Menu.Controls.Add(this.btn_FwSelectForm);
            this.Panel_Menu.Controls.Add(this.label2);
            this.Panel_Menu.Controls.Add(this.btn_SelectIC);
            this.Panel_Menu.Controls.Add(this.btn_ConfigForm);
            this.Panel_Menu.Controls.Add(this.label1);
            this.Panel_Menu.Location = new System.Drawing.Point(0, 37);
            this.Panel_Menu.Name = "Panel_Menu";
            this.Panel_Menu.Size = new System.Drawing.Size(70, 603);
            this.Panel_Menu.TabIndex = 2;
            // 
            // btn_Set
            // 
            this.btn_Set.BackColor = System.Drawing.Color.Transparent;
            this.btn_Set.BackgroundImage = global::MIROZA.Properties.Resources.Set1;
            this.btn_Set.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Set.FlatAppearance.BorderSize = 0;
            this.btn_Set.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Set.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Set.ForeColor = System.Drawing.Color.White;
            this.btn_Set.Location = new System.Drawing.Point(11, 546);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(45, 45);
            this.btn_Set.TabIndex = 0;
            this.btn_Set.Tag = "RF";
            this.btn_Set.UseVisualStyleBackColor = false;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            this.btn_Set.MouseEnter += new System.EventHandler(this.btn_Set_MouseEnter);
            this.btn_Set.MouseLeave += new System.EventHandler(this.btn_Set_MouseLeave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(7, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "芯片选择";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(7, 151);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "功能配置";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(7, 231);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "固件配置";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(7, 311);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "选项字节";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(7, 391);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "烧写算法";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(7, 471);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "镜像文件";
            // 
            // btn_RemoteFilrForm
            // 
            this.btn_RemoteFilrForm.BackgroundImage = global::MIROZA.Properties.Resources.RF1;
            this.btn_RemoteFilrForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_RemoteFilrForm.FlatAppearance.BorderSize = 0;
            this.btn_RemoteFilrForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_RemoteFilrForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_RemoteFilrForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RemoteFilrForm.ForeColor = System.Drawing.Color.White;
            this.btn_RemoteFilrForm.Location = new System.Drawing.Point(11, 421);
            this.btn_RemoteFilrForm.Name = "btn_RemoteFilrForm";
            this.btn_RemoteFilrForm.Size = new System.Drawing.Size(45, 45);
            this.btn_RemoteFilrForm.TabIndex = 0;
            this.btn_RemoteFilrForm.Tag = "RF";
            this.btn_RemoteFilrForm.UseVisualStyleBackColor = true;
            this.btn_RemoteFilrForm.Click += new System.EventHandler(this.btn_RemoteFilrForm_Click);
            // 
            // btn_ElfForm
            // 
            this.btn_ElfForm.BackgroundImage = global::MIROZA.Properties.Resources.FLM1;
            this.btn_ElfForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ElfForm.FlatAppearance.BorderSize = 0;
            this.btn_ElfForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_ElfForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_ElfForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ElfForm.ForeColor = System.Drawing.Color.White;
            this.btn_ElfForm.Location = new System.Drawing.Point(11, 341);
            this.btn_ElfForm.Name = "btn_ElfForm";
            this.btn_ElfForm.Size = new System.Drawing.Size(45, 45);
            this.btn_ElfForm.TabIndex = 0;
            this.btn_ElfForm.Tag = "FLM";
            this.btn_ElfForm.UseVisualStyleBackColor = true;
            this.btn_ElfForm.Click += new System.EventHandler(this.btn_ElfForm_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(75, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "烧写算法配置";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(75, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "远程文件";
            // 
            // btn_OptionByteForm
            // 
            this.btn_OptionByteForm.BackgroundImage = global::MIROZA.Properties.Resources.OB1;
            this.btn_OptionByteForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_OptionByteForm.FlatAppearance.BorderSize = 0;
            this.btn_OptionByteForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_OptionByteForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_OptionByteForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OptionByteForm.ForeColor = System.Drawing.Color.White;
            this.btn_OptionByteForm.Location = new System.Drawing.Point(11, 261);
            this.btn_OptionByteForm.Name = "btn_OptionByteForm";
            this.btn_OptionByteForm.Size = new System.Drawing.Size(45, 45);
            this.btn_OptionByteForm.TabIndex = 0;
            this.btn_OptionByteForm.Tag = "OB";
            this.btn_OptionByteForm.UseVisualStyleBackColor = true;
            this.btn_OptionByteForm.Click += new System.EventHandler(this.btn_OptionByteForm_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(75, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "选项字节配置";
            // 
            // btn_FwSelectForm
            // 
            this.btn_FwSelectForm.BackgroundImage = global::MIROZA.Properties.Resources.Fw1;
            this.btn_FwSelectForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_FwSelectForm.FlatAppearance.BorderSize = 0;
            this.btn_FwSelectForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_FwSelectForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_FwSelectForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FwSelectForm.ForeColor = System.Drawing.Color.White;
            this.btn_FwSelectForm.Location = new System.Drawing.Point(11, 181);
            this.btn_FwSelectForm.Name = "btn_FwSelectForm";
            this.btn_FwSelectForm.Size = new System.Drawing.Size(45, 45);
            this.btn_FwSelectForm.TabIndex = 0;
            this.btn_FwSelectForm.Tag = "Fw";
            this.btn_FwSelectForm.UseVisualStyleBackColor = true;
            this.btn_FwSelectForm.Click += new System.EventHandler(this.btn_FwSelectForm_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(75, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "烧写固件选择";
            // 
            // btn_SelectIC
            // 
            this.btn_SelectIC.BackgroundImage = global::MIROZA.Properties.Resources.IC1;
            this.btn_SelectIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_SelectIC.FlatAppearance.BorderSize = 0;
            this.btn_SelectIC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectIC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_SelectIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelectIC.ForeColor = System.Drawing.Color.White;
            this.btn_SelectIC.Location = new System.Drawing.Point(11, 21);
            this.btn_SelectIC.Name = "btn_SelectIC";
            this.btn_SelectIC.Size = new System.Drawing.Size(45, 45);
            this.btn_SelectIC.TabIndex = 0;
            this.btn_SelectIC.Tag = "IC";
            this.btn_SelectIC.UseVisualStyleBackColor = true;
            this.btn_SelectIC.Click += new System.EventHandler(this.btn_SelectIC_Click);
            // 
            // btn_ConfigForm
            // 
            this.btn_ConfigForm.BackgroundImage = global::MIROZA.Properties.Resources.Config1;
            this.btn_ConfigForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ConfigForm.FlatAppearance.BorderSize = 0;
            this.btn_ConfigForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_ConfigForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_ConfigForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ConfigForm.ForeColor = System.Drawing.Color.White;
            this.btn_ConfigForm.Location = new System.Drawing.Point(11, 101);
            this.btn_ConfigForm.Name = "btn_ConfigForm";
            this.btn_ConfigForm.Size = new System.Drawing.Size(45, 45);
            this.btn_ConfigForm.TabIndex = 0;
            this.btn_ConfigForm.Tag = "Config";
            this.btn_ConfigForm.UseVisualStyleBackColor = true;
            this.btn_ConfigForm.Click += new System.EventHandler(this.btn_ConfigForm_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(75, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "功能配置";
            // 
            // btn_RefreshVer
            // 
            this.btn_RefreshVer.Location = new System.Drawing.Point(1263, 88);
            this.btn_RefreshVer.Name = "btn_RefreshVer";
            this.btn_RefreshVer.Size = new System.Drawing.Size(69, 23);
            this.btn_RefreshVer.TabIndex = 17;
            this.btn_RefreshVer.Text = "刷新版本";
            this.btn_RefreshVer.UseVisualStyleBackColor = true;
            this.btn_RefreshVer.Click += new System.EventHandler(this.btn_RefreshVer_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1253, 36);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(79, 34);
            this.button3.TabIndex = 121;
            this.button3.Text = "刷新包";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Panel_Content
            // 
            this.Panel_Content.BackColor = System.Drawing.SystemColors.Control;
            this.Panel_Content.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel_Content.Location = new System.Drawing.Point(76, 75);
            this.Panel_Content.Name = "Panel_Content";
            this.Panel_Content.Size = new System.Drawing.Size(610, 563);
            this.Panel_Content.TabIndex = 116;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1251, 353);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "型号：";
            // 
            // lab_FwVer
            // 
            this.lab_FwVer.AutoSize = true;
            this.lab_FwVer.Location = new System.Drawing.Point(15, 47);
            this.lab_FwVer.Name = "lab_FwVer";
            this.lab_FwVer.Size = new System.Drawing.Size(83, 12);
            this.lab_FwVer.TabIndex = 0;
            this.lab_FwVer.Text = "固件版本：0.0";
            // 
            // lab_HwVer
            // 
            this.lab_HwVer.AutoSize = true;
            this.lab_HwVer.Location = new System.Drawing.Point(134, 48);
            this.lab_HwVer.Name = "lab_HwVer";
            this.lab_HwVer.Size = new System.Drawing.Size(83, 12);
            this.lab_HwVer.TabIndex = 0;
            this.lab_HwVer.Text = "硬件版本：0.0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtb_Tip);
            this.groupBox1.Location = new System.Drawing.Point(1473, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(100, 60);
            this.groupBox1.TabIndex = 117;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示信息";
            this.groupBox1.Visible = false;
            // 
            // rtb_Tip
            // 
            this.rtb_Tip.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_Tip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Tip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Tip.Location = new System.Drawing.Point(3, 17);
            this.rtb_Tip.Name = "rtb_Tip";
            this.rtb_Tip.Size = new System.Drawing.Size(94, 40);
            this.rtb_Tip.TabIndex = 0;
            this.rtb_Tip.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(1476, 241);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(278, 267);
            this.tabControl1.TabIndex = 118;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(270, 238);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "日志信息";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(270, 238);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "配置信息";
            // 
            // rtb_LogInfo
            // 
            this.rtb_LogInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_LogInfo.BackColor = System.Drawing.Color.White;
            this.rtb_LogInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_LogInfo.ContextMenuStrip = this.contextMenuStrip_Log;
            this.rtb_LogInfo.DetectUrls = false;
            this.rtb_LogInfo.Location = new System.Drawing.Point(3, 17);
            this.rtb_LogInfo.Name = "rtb_LogInfo";
            this.rtb_LogInfo.Size = new System.Drawing.Size(306, 408);
            this.rtb_LogInfo.TabIndex = 1;
            this.rtb_LogInfo.Text = "";
            // 
            // contextMenuStrip_Log
            // 
            this.contextMenuStrip_Log.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空日志信息ToolStripMenuItem});
            this.contextMenuStrip_Log.Name = "contextMenuStrip_Log";
            this.contextMenuStrip_Log.Size = new System.Drawing.Size(149, 26);
            // 
            // 清空日志信息ToolStripMenuItem
            // 
            this.清空日志信息ToolStripMenuItem.Name = "清空日志信息ToolStripMenuItem";
            this.清空日志信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.清空日志信息ToolStripMenuItem.Text = "清空日志信息";
            this.清空日志信息ToolStripMenuItem.Click += new System.EventHandler(this.btn_ClearLog_Click);
            // 
            // btn_CopyRandonSN
            // 
            this.btn_CopyRandonSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CopyRandonSN.Location = new System.Drawing.Point(264, 110);
            this.btn_CopyRandonSN.Name = "btn_CopyRandonSN";
            this.btn_CopyRandonSN.Size = new System.Drawing.Size(40, 23);
            this.btn_CopyRandonSN.TabIndex = 16;
            this.btn_CopyRandonSN.Text = "复制";
            this.btn_CopyRandonSN.UseVisualStyleBackColor = true;
            this.btn_CopyRandonSN.Click += new System.EventHandler(this.btn_CopyRandonSN_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "远程SN：";
            // 
            // txb_RandonSN
            // 
            this.txb_RandonSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_RandonSN.BackColor = System.Drawing.Color.White;
            this.txb_RandonSN.Location = new System.Drawing.Point(68, 111);
            this.txb_RandonSN.Name = "txb_RandonSN";
            this.txb_RandonSN.ReadOnly = true;
            this.txb_RandonSN.Size = new System.Drawing.Size(149, 21);
            this.txb_RandonSN.TabIndex = 14;
            // 
            // btn_License
            // 
            this.btn_License.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_License.Location = new System.Drawing.Point(833, 103);
            this.btn_License.Name = "btn_License";
            this.btn_License.Size = new System.Drawing.Size(81, 23);
            this.btn_License.TabIndex = 17;
            this.btn_License.Text = "新增芯片支持";
            this.btn_License.UseVisualStyleBackColor = true;
            this.btn_License.Click += new System.EventHandler(this.btn_License_Click);
            // 
            // btn_RefreshRandonSN
            // 
            this.btn_RefreshRandonSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RefreshRandonSN.Location = new System.Drawing.Point(223, 110);
            this.btn_RefreshRandonSN.Name = "btn_RefreshRandonSN";
            this.btn_RefreshRandonSN.Size = new System.Drawing.Size(40, 23);
            this.btn_RefreshRandonSN.TabIndex = 13;
            this.btn_RefreshRandonSN.Text = "刷新";
            this.btn_RefreshRandonSN.UseVisualStyleBackColor = true;
            this.btn_RefreshRandonSN.Click += new System.EventHandler(this.btn_RefreshRandonSN_Click);
            // 
            // btn_RefreshProductSN
            // 
            this.btn_RefreshProductSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RefreshProductSN.Location = new System.Drawing.Point(223, 76);
            this.btn_RefreshProductSN.Name = "btn_RefreshProductSN";
            this.btn_RefreshProductSN.Size = new System.Drawing.Size(40, 23);
            this.btn_RefreshProductSN.TabIndex = 13;
            this.btn_RefreshProductSN.Text = "刷新";
            this.btn_RefreshProductSN.UseVisualStyleBackColor = true;
            this.btn_RefreshProductSN.Click += new System.EventHandler(this.btn_RefreshProductSN_Click);
            // 
            // btn_CopyDevSN
            // 
            this.btn_CopyDevSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CopyDevSN.Location = new System.Drawing.Point(264, 76);
            this.btn_CopyDevSN.Name = "btn_CopyDevSN";
            this.btn_CopyDevSN.Size = new System.Drawing.Size(40, 23);
            this.btn_CopyDevSN.TabIndex = 13;
            this.btn_CopyDevSN.Text = "复制";
            this.btn_CopyDevSN.UseVisualStyleBackColor = true;
            this.btn_CopyDevSN.Click += new System.EventHandler(this.btn_CopyDevSN_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "产品SN：";
            // 
            // txb_ProductSN
            // 
            this.txb_ProductSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_ProductSN.BackColor = System.Drawing.Color.White;
            this.txb_ProductSN.Location = new System.Drawing.Point(68, 77);
            this.txb_ProductSN.Name = "txb_ProductSN";
            this.txb_ProductSN.ReadOnly = true;
            this.txb_ProductSN.Size = new System.Drawing.Size(149, 21);
            this.txb_ProductSN.TabIndex = 11;
            // 
            // btn_UpdateFw
            // 
            this.btn_UpdateFw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_UpdateFw.Location = new System.Drawing.Point(223, 6);
            this.btn_UpdateFw.Name = "btn_UpdateFw";
            this.btn_UpdateFw.Size = new System.Drawing.Size(81, 25);
            this.btn_UpdateFw.TabIndex = 10;
            this.btn_UpdateFw.Text = "固件升级";
            this.btn_UpdateFw.UseVisualStyleBackColor = true;
            this.btn_UpdateFw.Click += new System.EventHandler(this.btn_UpdateFw_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Refresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_Refresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Refresh.Location = new System.Drawing.Point(1266, 439);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(75, 23);
            this.btn_Refresh.TabIndex = 2;
            this.btn_Refresh.Text = "刷新";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // cmb_devModel
            // 
            this.cmb_devModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_devModel.BackColor = System.Drawing.SystemColors.Window;
            this.cmb_devModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_devModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_devModel.FormattingEnabled = true;
            this.cmb_devModel.Items.AddRange(new object[] {
            "MIROZA"});
            this.cmb_devModel.Location = new System.Drawing.Point(17, 8);
            this.cmb_devModel.Name = "cmb_devModel";
            this.cmb_devModel.Size = new System.Drawing.Size(113, 20);
            this.cmb_devModel.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1177, 281);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "设备型号：";
            this.label6.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(1288, 270);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 121;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1322, 367);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "授权：";
            // 
            // txb_License
            // 
            this.txb_License.Location = new System.Drawing.Point(1288, 299);
            this.txb_License.Multiline = true;
            this.txb_License.Name = "txb_License";
            this.txb_License.ReadOnly = true;
            this.txb_License.Size = new System.Drawing.Size(152, 23);
            this.txb_License.TabIndex = 14;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(1286, 189);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(77, 23);
            this.button7.TabIndex = 17;
            this.button7.Text = "版本";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(1286, 212);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(63, 23);
            this.button6.TabIndex = 17;
            this.button6.Text = "远程SN";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1286, 241);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(66, 23);
            this.button5.TabIndex = 17;
            this.button5.Text = "唯一SN";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // bgWork_Cmd
            // 
            this.bgWork_Cmd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_Cmd_DoWork);
            // 
            // bgWork_RefreshDev
            // 
            this.bgWork_RefreshDev.WorkerSupportsCancellation = true;
            this.bgWork_RefreshDev.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_RefreshDev_DoWork);
            this.bgWork_RefreshDev.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RefreshDev_RunWorkerCompleted);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(34, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(290, 14);
            this.label10.TabIndex = 123;
            this.label10.Text = "正点原子P400脱机下载器配套软件 V1.0.3";
            // 
            // panel_Dev
            // 
            this.panel_Dev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Dev.Location = new System.Drawing.Point(1764, 558);
            this.panel_Dev.Name = "panel_Dev";
            this.panel_Dev.Size = new System.Drawing.Size(71, 32);
            this.panel_Dev.TabIndex = 124;
            // 
            // btn_UpdateSoftware
            // 
            this.btn_UpdateSoftware.Location = new System.Drawing.Point(1787, 158);
            this.btn_UpdateSoftware.Name = "btn_UpdateSoftware";
            this.btn_UpdateSoftware.Size = new System.Drawing.Size(75, 23);
            this.btn_UpdateSoftware.TabIndex = 21;
            this.btn_UpdateSoftware.Text = "软件更新";
            this.btn_UpdateSoftware.UseVisualStyleBackColor = true;
            this.btn_UpdateSoftware.Click += new System.EventHandler(this.btn_UpdateSoftware_Click);
            // 
            // btn_Connect
            // 
            this.btn_Connect.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Connect.Location = new System.Drawing.Point(1147, 158);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Size = new System.Drawing.Size(67, 23);
            this.btn_Connect.TabIndex = 20;
            this.btn_Connect.Text = "连接设备";
            this.btn_Connect.UseVisualStyleBackColor = true;
            this.btn_Connect.Visible = false;
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // lab_Lience
            // 
            this.lab_Lience.ForeColor = System.Drawing.Color.Black;
            this.lab_Lience.Location = new System.Drawing.Point(1109, 217);
            this.lab_Lience.Name = "lab_Lience";
            this.lab_Lience.Size = new System.Drawing.Size(202, 50);
            this.lab_Lience.TabIndex = 18;
            this.lab_Lience.Text = "已支持芯片";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Min);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1011, 35);
            this.panel1.TabIndex = 125;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::MIROZA.Properties.Resources.Close;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(984, 9);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 124;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // btn_Min
            // 
            this.btn_Min.BackgroundImage = global::MIROZA.Properties.Resources.min1;
            this.btn_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Location = new System.Drawing.Point(956, 9);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(20, 20);
            this.btn_Min.TabIndex = 124;
            this.btn_Min.UseVisualStyleBackColor = true;
            this.btn_Min.Click += new System.EventHandler(this.pic_Min_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 122;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1253, 497);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(128, 23);
            this.button1.TabIndex = 126;
            this.button1.Text = "测试进入bootload";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1266, 533);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(145, 33);
            this.button2.TabIndex = 127;
            this.button2.Text = "进入app";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_ClearLog
            // 
            this.btn_ClearLog.Location = new System.Drawing.Point(1480, 543);
            this.btn_ClearLog.Name = "btn_ClearLog";
            this.btn_ClearLog.Size = new System.Drawing.Size(98, 23);
            this.btn_ClearLog.TabIndex = 128;
            this.btn_ClearLog.Text = "清空日志信息";
            this.btn_ClearLog.UseVisualStyleBackColor = true;
            this.btn_ClearLog.Click += new System.EventHandler(this.btn_ClearLog_Click);
            // 
            // btn_ClearConfig
            // 
            this.btn_ClearConfig.Location = new System.Drawing.Point(1584, 543);
            this.btn_ClearConfig.Name = "btn_ClearConfig";
            this.btn_ClearConfig.Size = new System.Drawing.Size(94, 23);
            this.btn_ClearConfig.TabIndex = 128;
            this.btn_ClearConfig.Text = "清空配置信息";
            this.btn_ClearConfig.UseVisualStyleBackColor = true;
            this.btn_ClearConfig.Click += new System.EventHandler(this.btn_ClearConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.toolStripSeparator3,
            this.toolStripStatusLabel1,
            this.toolStripSeparator1,
            this.toolStripStatusLabel2,
            this.toolStripSeparator2,
            this.toolStripStatusLabel3,
            this.toolStripSeparator4,
            this.lab_Ad});
            this.statusStrip1.Location = new System.Drawing.Point(0, 600);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1013, 23);
            this.statusStrip1.TabIndex = 129;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.AutoSize = false;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.芯片资源包管理ToolStripMenuItem,
            this.新增芯片支持ToolStripMenuItem,
            this.软件更新ToolStripMenuItem,
            this.关于我们ToolStripMenuItem});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(70, 21);
            // 
            // 芯片资源包管理ToolStripMenuItem
            // 
            this.芯片资源包管理ToolStripMenuItem.Name = "芯片资源包管理ToolStripMenuItem";
            this.芯片资源包管理ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.芯片资源包管理ToolStripMenuItem.Text = "芯片资源包管理";
            this.芯片资源包管理ToolStripMenuItem.Click += new System.EventHandler(this.芯片资源包管理ToolStripMenuItem_Click);
            // 
            // 新增芯片支持ToolStripMenuItem
            // 
            this.新增芯片支持ToolStripMenuItem.Name = "新增芯片支持ToolStripMenuItem";
            this.新增芯片支持ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.新增芯片支持ToolStripMenuItem.Text = "新增芯片支持";
            this.新增芯片支持ToolStripMenuItem.Click += new System.EventHandler(this.btn_License_Click);
            // 
            // 软件更新ToolStripMenuItem
            // 
            this.软件更新ToolStripMenuItem.Name = "软件更新ToolStripMenuItem";
            this.软件更新ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.软件更新ToolStripMenuItem.Text = "软件更新";
            this.软件更新ToolStripMenuItem.Click += new System.EventHandler(this.btn_UpdateSoftware_Click);
            // 
            // 关于我们ToolStripMenuItem
            // 
            this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
            this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.关于我们ToolStripMenuItem.Text = "关于我们";
            this.关于我们ToolStripMenuItem.Click += new System.EventHandler(this.关于我们ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.IsLink = true;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 18);
            this.toolStripStatusLabel1.Text = "技术论坛";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(56, 18);
            this.toolStripStatusLabel2.Text = "官方网站";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(56, 18);
            this.toolStripStatusLabel3.Text = "官方商城";
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // lab_Ad
            // 
            this.lab_Ad.Name = "lab_Ad";
            this.lab_Ad.Size = new System.Drawing.Size(25, 18);
            this.lab_Ad.Text = "0.0";
            this.lab_Ad.Click += new System.EventHandler(this.lab_Ad_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Location = new System.Drawing.Point(1167, 598);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1, 165);
            this.groupBox2.TabIndex = 130;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.rtb_LogInfo);
            this.groupBox3.Location = new System.Drawing.Point(2, 164);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(312, 428);
            this.groupBox3.TabIndex = 131;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "日志信息";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.cmb_devModel);
            this.panel2.Controls.Add(this.txb_ProductSN);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.lab_HwVer);
            this.panel2.Controls.Add(this.txb_RandonSN);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.btn_ConnectDev);
            this.panel2.Controls.Add(this.btn_RefreshRandonSN);
            this.panel2.Controls.Add(this.btn_UpdateFw);
            this.panel2.Controls.Add(this.btn_CopyRandonSN);
            this.panel2.Controls.Add(this.lab_FwVer);
            this.panel2.Controls.Add(this.btn_RefreshProductSN);
            this.panel2.Controls.Add(this.btn_CopyDevSN);
            this.panel2.Location = new System.Drawing.Point(692, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(318, 596);
            this.panel2.TabIndex = 132;
            // 
            // btn_ConnectDev
            // 
            this.btn_ConnectDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ConnectDev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ConnectDev.FlatAppearance.BorderSize = 0;
            this.btn_ConnectDev.Image = global::MIROZA.Properties.Resources.关闭;
            this.btn_ConnectDev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ConnectDev.Location = new System.Drawing.Point(136, 6);
            this.btn_ConnectDev.Name = "btn_ConnectDev";
            this.btn_ConnectDev.Size = new System.Drawing.Size(81, 25);
            this.btn_ConnectDev.TabIndex = 9;
            this.btn_ConnectDev.Text = "连接设备";
            this.btn_ConnectDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_ConnectDev.UseVisualStyleBackColor = true;
            this.btn_ConnectDev.Click += new System.EventHandler(this.openDeviceBtn_Click);
            // 
            // lab_Tilte
            // 
            this.lab_Tilte.BackColor = System.Drawing.Color.White;
            this.lab_Tilte.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lab_Tilte.Location = new System.Drawing.Point(76, 40);
            this.lab_Tilte.Name = "lab_Tilte";
            this.lab_Tilte.Size = new System.Drawing.Size(610, 35);
            this.lab_Tilte.TabIndex = 133;
            this.lab_Tilte.Text = "芯片选择";
            this.lab_Tilte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip_Other
            // 
            this.contextMenuStrip_Other.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.芯片资源包管理ToolStripMenuItem1,
            this.新增芯片支持ToolStripMenuItem1,
            this.语言ToolStripMenuItem,
            this.btn_FwDataDownLoad,
            this.软件更新ToolStripMenuItem1,
            this.关于我们ToolStripMenuItem1});
            this.contextMenuStrip_Other.Name = "contextMenuStrip_Other";
            this.contextMenuStrip_Other.Size = new System.Drawing.Size(161, 136);
            this.contextMenuStrip_Other.MouseEnter += new System.EventHandler(this.contextMenuStrip_Other_MouseEnter);
            this.contextMenuStrip_Other.MouseLeave += new System.EventHandler(this.contextMenuStrip_Other_MouseLeave);
            // 
            // 芯片资源包管理ToolStripMenuItem1
            // 
            this.芯片资源包管理ToolStripMenuItem1.Name = "芯片资源包管理ToolStripMenuItem1";
            this.芯片资源包管理ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.芯片资源包管理ToolStripMenuItem1.Text = "芯片资源包管理";
            this.芯片资源包管理ToolStripMenuItem1.Click += new System.EventHandler(this.芯片资源包管理ToolStripMenuItem_Click);
            // 
            // 新增芯片支持ToolStripMenuItem1
            // 
            this.新增芯片支持ToolStripMenuItem1.Name = "新增芯片支持ToolStripMenuItem1";
            this.新增芯片支持ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.新增芯片支持ToolStripMenuItem1.Text = "新增芯片支持";
            this.新增芯片支持ToolStripMenuItem1.Click += new System.EventHandler(this.btn_License_Click);
            // 
            // 语言ToolStripMenuItem
            // 
            this.语言ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem,
            this.英文ToolStripMenuItem,
            this.中文繁体ToolStripMenuItem});
            this.语言ToolStripMenuItem.Name = "语言ToolStripMenuItem";
            this.语言ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.语言ToolStripMenuItem.Text = "语言";
            this.语言ToolStripMenuItem.Visible = false;
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.中文ToolStripMenuItem.Text = "中文";
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // 英文ToolStripMenuItem
            // 
            this.英文ToolStripMenuItem.Name = "英文ToolStripMenuItem";
            this.英文ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.英文ToolStripMenuItem.Text = "英文";
            this.英文ToolStripMenuItem.Click += new System.EventHandler(this.英文ToolStripMenuItem_Click);
            // 
            // 中文繁体ToolStripMenuItem
            // 
            this.中文繁体ToolStripMenuItem.Name = "中文繁体ToolStripMenuItem";
            this.中文繁体ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.中文繁体ToolStripMenuItem.Text = "中文繁体";
            this.中文繁体ToolStripMenuItem.Click += new System.EventHandler(this.中文繁体ToolStripMenuItem_Click);
            // 
            // btn_FwDataDownLoad
            // 
            this.btn_FwDataDownLoad.Name = "btn_FwDataDownLoad";
            this.btn_FwDataDownLoad.Size = new System.Drawing.Size(160, 22);
            this.btn_FwDataDownLoad.Text = "固件离线包下载";
            this.btn_FwDataDownLoad.Click += new System.EventHandler(this.btn_FwDataDownLoad_Click);
            // 
            // 软件更新ToolStripMenuItem1
            // 
            this.软件更新ToolStripMenuItem1.Name = "软件更新ToolStripMenuItem1";
            this.软件更新ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.软件更新ToolStripMenuItem1.Text = "软件更新";
            this.软件更新ToolStripMenuItem1.Click += new System.EventHandler(this.btn_UpdateSoftware_Click);
            // 
            // 关于我们ToolStripMenuItem1
            // 
            this.关于我们ToolStripMenuItem1.Name = "关于我们ToolStripMenuItem1";
            this.关于我们ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.关于我们ToolStripMenuItem1.Text = "关于我们";
            this.关于我们ToolStripMenuItem1.Click += new System.EventHandler(this.关于我们ToolStripMenuItem_Click);
            // 
            // btn_Flod
            // 
            this.btn_Flod.BackgroundImage = global::MIROZA.Properties.Resources.下;
            this.btn_Flod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Flod.FlatAppearance.BorderSize = 0;
            this.btn_Flod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Flod.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btn_Flod.Location = new System.Drawing.Point(1658, 72);
            this.btn_Flod.Name = "btn_Flod";
            this.btn_Flod.Size = new System.Drawing.Size(20, 20);
            this.btn_Flod.TabIndex = 19;
            this.btn_Flod.UseVisualStyleBackColor = true;
            this.btn_Flod.Visible = false;
            this.btn_Flod.Click += new System.EventHandler(this.btn_Flod_Click);
            // 
            // pic_Close
            // 
            this.pic_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_Close.Location = new System.Drawing.Point(1401, 42);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(20, 20);
            this.pic_Close.TabIndex = 122;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // pic_Min
            // 
            this.pic_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_Min.Location = new System.Drawing.Point(1391, 126);
            this.pic_Min.Name = "pic_Min";
            this.pic_Min.Size = new System.Drawing.Size(20, 20);
            this.pic_Min.TabIndex = 122;
            this.pic_Min.TabStop = false;
            this.pic_Min.Click += new System.EventHandler(this.pic_Min_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1011, 640);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lab_Tilte);
            this.Controls.Add(this.btn_Connect);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_UpdateSoftware);
            this.Controls.Add(this.panel_Dev);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_Flod);
            this.Controls.Add(this.lab_Lience);
            this.Controls.Add(this.btn_ClearConfig);
            this.Controls.Add(this.btn_ClearLog);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_License);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.pic_Min);
            this.Controls.Add(this.btn_RefreshVer);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.txb_License);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Panel_Content);
            this.Controls.Add(this.Panel_Menu);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "size:1021, 661";
            this.Text = "星翼正点原子P400脱机下载器配套软件V1.0.0.0";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Panel_Menu.ResumeLayout(false);
            this.Panel_Menu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip_Log.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip_Other.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bg_ParsIcFile;
        private System.Windows.Forms.Panel Panel_Menu;
        private System.Windows.Forms.Button btn_RemoteFilrForm;
        private System.Windows.Forms.Button btn_ElfForm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_OptionByteForm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_FwSelectForm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_ConfigForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel Panel_Content;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtb_Tip;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox rtb_LogInfo;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btn_License;
        private System.Windows.Forms.Button btn_CopyRandonSN;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txb_RandonSN;
        private System.Windows.Forms.Button btn_CopyDevSN;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txb_ProductSN;
        private System.Windows.Forms.Button btn_UpdateFw;
        public System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.ComboBox cmb_devModel;
        private System.Windows.Forms.Label lab_HwVer;
        private System.Windows.Forms.Label lab_FwVer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_ConnectDev;
        private System.ComponentModel.BackgroundWorker bgWork_Cmd;
        private System.ComponentModel.BackgroundWorker bgWork_RefreshDev;
        private System.Windows.Forms.Button btn_RefreshRandonSN;
        private System.Windows.Forms.Button btn_RefreshProductSN;
        private System.Windows.Forms.Button btn_RefreshVer;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txb_License;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.PictureBox pic_Min;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel_Dev;
        private System.Windows.Forms.Label lab_Lience;
        private System.Windows.Forms.Button btn_Flod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btn_SelectIC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_Connect;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Min;
        private System.Windows.Forms.Button btn_ClearLog;
        private System.Windows.Forms.Button btn_ClearConfig;
        private System.Windows.Forms.Button btn_UpdateSoftware;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripMenuItem 软件更新ToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Log;
        private System.Windows.Forms.ToolStripMenuItem 清空日志信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 芯片资源包管理ToolStripMenuItem;
        private System.Windows.Forms.Label lab_Tilte;
        private System.Windows.Forms.ToolStripStatusLabel lab_Ad;
        private System.Windows.Forms.ToolStripMenuItem 新增芯片支持ToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Other;
        private System.Windows.Forms.ToolStripMenuItem 芯片资源包管理ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 新增芯片支持ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 软件更新ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 语言ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 英文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文繁体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btn_FwDataDownLoad;
    }
}
