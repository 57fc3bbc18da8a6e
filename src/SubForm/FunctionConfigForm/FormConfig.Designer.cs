namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormConfig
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
            this.panel_Config = new System.Windows.Forms.Panel();
            this.flp_Config = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_BasicConfig = new System.Windows.Forms.GroupBox();
            this.gb_JumpModel = new System.Windows.Forms.GroupBox();
            this.gb_RollingCode = new System.Windows.Forms.GroupBox();
            this.gb_CustomData = new System.Windows.Forms.GroupBox();
            this.gb_UidEncryption = new System.Windows.Forms.GroupBox();
            this.gb_UidRange = new System.Windows.Forms.GroupBox();
            this.gb_Cea = new System.Windows.Forms.GroupBox();
            this.gb_BootCode = new System.Windows.Forms.GroupBox();
            this.gb_Random = new System.Windows.Forms.GroupBox();
            this.cb_AutoRemoveReadProt = new System.Windows.Forms.CheckBox();
            this.cb_BurnDataEncryption = new System.Windows.Forms.CheckBox();
            this.lab_FlashEraseMethod = new System.Windows.Forms.Label();
            this.cmb_FlashEraseMethod = new System.Windows.Forms.ComboBox();
            this.lab_NeedCheck = new System.Windows.Forms.Label();
            this.cmb_NeedCheck = new System.Windows.Forms.ComboBox();
            this.lab_ReadProtctionLevel = new System.Windows.Forms.Label();
            this.cmb_ReadProtctionLevel = new System.Windows.Forms.ComboBox();
            this.lab_SwdSpeed = new System.Windows.Forms.Label();
            this.cmb_SwdSpeed = new System.Windows.Forms.ComboBox();
            this.lab_VoltageLevel = new System.Windows.Forms.Label();
            this.cmb_VoltageLevel = new System.Windows.Forms.ComboBox();
            this.lab_AutoRunAfterPrograme = new System.Windows.Forms.Label();
            this.cmb_AutoRunAfterPrograme = new System.Windows.Forms.ComboBox();
            this.lab_MachineSignal = new System.Windows.Forms.Label();
            this.cmb_MachineSignal = new System.Windows.Forms.ComboBox();
            this.cb_Buzzer = new System.Windows.Forms.CheckBox();
            this.cb_Led = new System.Windows.Forms.CheckBox();
            this.cb_ProgrameTimesEnable = new System.Windows.Forms.CheckBox();
            this.lab_ProgrameTimesMax = new System.Windows.Forms.Label();
            this.txb_ProgrameTimesMax = new System.Windows.Forms.TextBox();
            this.cb_AutoStartProgrameEnabled = new System.Windows.Forms.CheckBox();
            this.lab_AutoStartProgrameModel = new System.Windows.Forms.Label();
            this.cmb_AutoStartProgrameModel = new System.Windows.Forms.ComboBox();
            this.lab_AutoStartProgrameTime = new System.Windows.Forms.Label();
            this.txb_AutoStartProgrameTime = new System.Windows.Forms.TextBox();
            this.lab_AutoStartProgrameRescan = new System.Windows.Forms.Label();
            this.txb_AutoStartProgrameRescan = new System.Windows.Forms.TextBox();
            this.lab_CheckValue = new System.Windows.Forms.Label();
            this.txb_CheckValue = new System.Windows.Forms.TextBox();
            this.cb_JumpModel = new System.Windows.Forms.CheckBox();
            this.lab_JumpModelModel = new System.Windows.Forms.Label();
            this.cmb_JumpModelModel = new System.Windows.Forms.ComboBox();
            this.lab_JumpModelCurrent = new System.Windows.Forms.Label();
            this.txb_JumpModelCurrent = new System.Windows.Forms.TextBox();
            this.lab_JumpModelAims = new System.Windows.Forms.Label();
            this.txb_JumpModelAims = new System.Windows.Forms.TextBox();
            this.lab_JumpModelTime = new System.Windows.Forms.Label();
            this.txb_JumpModelTime = new System.Windows.Forms.TextBox();
            this.lab_JumpModelName = new System.Windows.Forms.Label();
            this.txb_JumpModelName = new System.Windows.Forms.TextBox();
            this.cb_RollingCode = new System.Windows.Forms.CheckBox();
            this.lab_RollingCodeLength = new System.Windows.Forms.Label();
            this.txb_RollingCodeLength = new System.Windows.Forms.TextBox();
            this.lab_RollingCodeBigEnable = new System.Windows.Forms.Label();
            this.cmb_RollingCodeBigEnable = new System.Windows.Forms.ComboBox();
            this.lab_RollingCodeStartAddr = new System.Windows.Forms.Label();
            this.txb_RollingCodeStartAddr = new System.Windows.Forms.TextBox();
            this.lab_RollingCodeInitialVal = new System.Windows.Forms.Label();
            this.txb_RollingCodeInitialVal = new System.Windows.Forms.TextBox();
            this.lab_RollingCodeStepVal = new System.Windows.Forms.Label();
            this.txb_RollingCodeStepVal = new System.Windows.Forms.TextBox();
            this.cb_CustomData = new System.Windows.Forms.CheckBox();
            this.lab_CustomDataLength = new System.Windows.Forms.Label();
            this.txb_CustomDataLength = new System.Windows.Forms.TextBox();
            this.lab_CustomDataBigEnable = new System.Windows.Forms.Label();
            this.cmb_CustomDataBigEnable = new System.Windows.Forms.ComboBox();
            this.lab_CustomDataStartAddr = new System.Windows.Forms.Label();
            this.txb_CustomDataStartAddr = new System.Windows.Forms.TextBox();
            this.cb_UidEncryption = new System.Windows.Forms.CheckBox();
            this.lab_UidPwdLen = new System.Windows.Forms.Label();
            this.cmb_UidPwdLen = new System.Windows.Forms.ComboBox();
            this.lab_UidMode = new System.Windows.Forms.Label();
            this.cmb_UidMode = new System.Windows.Forms.ComboBox();
            this.lab_UidAlgorithm = new System.Windows.Forms.Label();
            this.cmb_UidAlgorithm = new System.Windows.Forms.ComboBox();
            this.lab_UidPwdStartAddr = new System.Windows.Forms.Label();
            this.txb_UidPwdStartAddr = new System.Windows.Forms.TextBox();
            this.lab_UidConstant = new System.Windows.Forms.Label();
            this.uidShow_Constant = new MIROZA.ControlUser.UidShow();
            this.cb_UidRange = new System.Windows.Forms.CheckBox();
            this.lab_UidLenght = new System.Windows.Forms.Label();
            this.txb_UidLenght = new System.Windows.Forms.TextBox();
            this.lab_UidOffsetStart = new System.Windows.Forms.Label();
            this.txb_UidOffsetStart = new System.Windows.Forms.TextBox();
            this.lab_UidOffsetEnd = new System.Windows.Forms.Label();
            this.txb_UidOffsetEnd = new System.Windows.Forms.TextBox();
            this.lab_UidRangeStart = new System.Windows.Forms.Label();
            this.txb_UidRangeStart = new System.Windows.Forms.TextBox();
            this.lab_UidRangeEnd = new System.Windows.Forms.Label();
            this.txb_UidRangeEnd = new System.Windows.Forms.TextBox();
            this.cb_Cea = new System.Windows.Forms.CheckBox();
            this.lab_CeaTimeOut = new System.Windows.Forms.Label();
            this.txb_CeaTimeOut = new System.Windows.Forms.TextBox();
            this.lab_CeaParT0 = new System.Windows.Forms.Label();
            this.txb_CeaParT0 = new System.Windows.Forms.TextBox();
            this.lab_CeaPar0 = new System.Windows.Forms.Label();
            this.txb_CeaPar0 = new System.Windows.Forms.TextBox();
            this.lab_CeaParT1 = new System.Windows.Forms.Label();
            this.txb_CeaParT1 = new System.Windows.Forms.TextBox();
            this.lab_CeaPar1 = new System.Windows.Forms.Label();
            this.txb_CeaPar1 = new System.Windows.Forms.TextBox();
            this.lab_CeaParT2 = new System.Windows.Forms.Label();
            this.txb_CeaParT2 = new System.Windows.Forms.TextBox();
            this.lab_CeaPar2 = new System.Windows.Forms.Label();
            this.txb_CeaPar2 = new System.Windows.Forms.TextBox();
            this.lab_CeaParT3 = new System.Windows.Forms.Label();
            this.txb_CeaParT3 = new System.Windows.Forms.TextBox();
            this.lab_CeaPar3 = new System.Windows.Forms.Label();
            this.txb_CeaPar3 = new System.Windows.Forms.TextBox();
            this.lab_CeaAddr = new System.Windows.Forms.Label();
            this.txb_CeaAddr = new System.Windows.Forms.TextBox();
            this.lab_CeaSize = new System.Windows.Forms.Label();
            this.txb_CeaSize = new System.Windows.Forms.TextBox();
            this.lab_CeaRamSize = new System.Windows.Forms.Label();
            this.txb_CeaRamSize = new System.Windows.Forms.TextBox();
            this.btn_CeaFile = new System.Windows.Forms.Button();
            this.txb_CeaFile = new System.Windows.Forms.TextBox();
            this.cb_BootCode = new System.Windows.Forms.CheckBox();
            this.lab_BootCodeModel = new System.Windows.Forms.Label();
            this.cmb_BootCodeModel = new System.Windows.Forms.ComboBox();
            this.lab_BootCodeCacheAddr = new System.Windows.Forms.Label();
            this.txb_BootCodeCacheAddr = new System.Windows.Forms.TextBox();
            this.lab_BootCodeStartAddr = new System.Windows.Forms.Label();
            this.txb_BootCodeStartAddr = new System.Windows.Forms.TextBox();
            this.lab_BootCodeTimeOut = new System.Windows.Forms.Label();
            this.txb_BootCodeTimeOut = new System.Windows.Forms.TextBox();
            this.btn_BootCodeFile = new System.Windows.Forms.Button();
            this.txb_BootCodeFile = new System.Windows.Forms.TextBox();
            this.cb_Random = new System.Windows.Forms.CheckBox();
            this.editRandom_function = new MIROZA.SolleTro.EditRandom();
            this.panel_Config.SuspendLayout();
            this.flp_Config.SuspendLayout();
            this.gb_BasicConfig.SuspendLayout();
            this.gb_JumpModel.SuspendLayout();
            this.gb_RollingCode.SuspendLayout();
            this.gb_CustomData.SuspendLayout();
            this.gb_UidEncryption.SuspendLayout();
            this.gb_UidRange.SuspendLayout();
            this.gb_Cea.SuspendLayout();
            this.gb_BootCode.SuspendLayout();
            this.gb_Random.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Config
            // 
            this.panel_Config.AutoScroll = true;
            this.panel_Config.Controls.Add(this.flp_Config);
            this.panel_Config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Config.Location = new System.Drawing.Point(0, 0);
            this.panel_Config.Name = "panel_Config";
            this.panel_Config.Size = new System.Drawing.Size(800, 600);
            this.panel_Config.TabIndex = 0;
            // 
            // flp_Config
            // 
            this.flp_Config.AutoSize = true;
            this.flp_Config.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flp_Config.Controls.Add(this.gb_BasicConfig);
            this.flp_Config.Controls.Add(this.gb_JumpModel);
            this.flp_Config.Controls.Add(this.gb_RollingCode);
            this.flp_Config.Controls.Add(this.gb_CustomData);
            this.flp_Config.Controls.Add(this.gb_UidEncryption);
            this.flp_Config.Controls.Add(this.gb_UidRange);
            this.flp_Config.Controls.Add(this.gb_Cea);
            this.flp_Config.Controls.Add(this.gb_BootCode);
            this.flp_Config.Controls.Add(this.gb_Random);
            this.flp_Config.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Config.Location = new System.Drawing.Point(0, 0);
            this.flp_Config.Name = "flp_Config";
            this.flp_Config.Size = new System.Drawing.Size(766, 600);
            this.flp_Config.TabIndex = 0;
            this.flp_Config.WrapContents = false;
            // 
            // gb_BasicConfig
            // 
            this.gb_BasicConfig.Controls.Add(this.cb_AutoRemoveReadProt);
            this.gb_BasicConfig.Controls.Add(this.cb_BurnDataEncryption);
            this.gb_BasicConfig.Controls.Add(this.lab_FlashEraseMethod);
            this.gb_BasicConfig.Controls.Add(this.cmb_FlashEraseMethod);
            this.gb_BasicConfig.Controls.Add(this.lab_NeedCheck);
            this.gb_BasicConfig.Controls.Add(this.cmb_NeedCheck);
            this.gb_BasicConfig.Controls.Add(this.lab_ReadProtctionLevel);
            this.gb_BasicConfig.Controls.Add(this.cmb_ReadProtctionLevel);
            this.gb_BasicConfig.Controls.Add(this.lab_SwdSpeed);
            this.gb_BasicConfig.Controls.Add(this.cmb_SwdSpeed);
            this.gb_BasicConfig.Controls.Add(this.lab_VoltageLevel);
            this.gb_BasicConfig.Controls.Add(this.cmb_VoltageLevel);
            this.gb_BasicConfig.Controls.Add(this.lab_AutoRunAfterPrograme);
            this.gb_BasicConfig.Controls.Add(this.cmb_AutoRunAfterPrograme);
            this.gb_BasicConfig.Controls.Add(this.lab_MachineSignal);
            this.gb_BasicConfig.Controls.Add(this.cmb_MachineSignal);
            this.gb_BasicConfig.Controls.Add(this.cb_Buzzer);
            this.gb_BasicConfig.Controls.Add(this.cb_Led);
            this.gb_BasicConfig.Controls.Add(this.cb_ProgrameTimesEnable);
            this.gb_BasicConfig.Controls.Add(this.lab_ProgrameTimesMax);
            this.gb_BasicConfig.Controls.Add(this.txb_ProgrameTimesMax);
            this.gb_BasicConfig.Controls.Add(this.cb_AutoStartProgrameEnabled);
            this.gb_BasicConfig.Controls.Add(this.lab_AutoStartProgrameModel);
            this.gb_BasicConfig.Controls.Add(this.cmb_AutoStartProgrameModel);
            this.gb_BasicConfig.Controls.Add(this.lab_AutoStartProgrameTime);
            this.gb_BasicConfig.Controls.Add(this.txb_AutoStartProgrameTime);
            this.gb_BasicConfig.Controls.Add(this.lab_AutoStartProgrameRescan);
            this.gb_BasicConfig.Controls.Add(this.txb_AutoStartProgrameRescan);
            this.gb_BasicConfig.Controls.Add(this.lab_CheckValue);
            this.gb_BasicConfig.Controls.Add(this.txb_CheckValue);
            this.gb_BasicConfig.Name = "gb_BasicConfig";
            this.gb_BasicConfig.Size = new System.Drawing.Size(760, 280);
            this.gb_BasicConfig.TabIndex = 0;
            this.gb_BasicConfig.TabStop = false;
            this.gb_BasicConfig.Text = "基础配置";
            // 
            // cb_AutoRemoveReadProt
            // 
            this.cb_AutoRemoveReadProt.AutoSize = true;
            this.cb_AutoRemoveReadProt.Location = new System.Drawing.Point(15, 24);
            this.cb_AutoRemoveReadProt.Name = "cb_AutoRemoveReadProt";
            this.cb_AutoRemoveReadProt.TabIndex = 0;
            this.cb_AutoRemoveReadProt.Text = "自动解除保护";
            this.cb_AutoRemoveReadProt.UseVisualStyleBackColor = true;
            // 
            // cb_BurnDataEncryption
            // 
            this.cb_BurnDataEncryption.AutoSize = true;
            this.cb_BurnDataEncryption.Location = new System.Drawing.Point(390, 24);
            this.cb_BurnDataEncryption.Name = "cb_BurnDataEncryption";
            this.cb_BurnDataEncryption.TabIndex = 1;
            this.cb_BurnDataEncryption.Text = "烧录时数据加密传输";
            this.cb_BurnDataEncryption.UseVisualStyleBackColor = true;
            // 
            // lab_FlashEraseMethod
            // 
            this.lab_FlashEraseMethod.AutoSize = true;
            this.lab_FlashEraseMethod.Location = new System.Drawing.Point(15, 54);
            this.lab_FlashEraseMethod.Name = "lab_FlashEraseMethod";
            this.lab_FlashEraseMethod.TabIndex = 2;
            this.lab_FlashEraseMethod.Text = "擦除方式";
            // 
            // cmb_FlashEraseMethod
            // 
            this.cmb_FlashEraseMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FlashEraseMethod.FormattingEnabled = true;
            this.cmb_FlashEraseMethod.Location = new System.Drawing.Point(150, 50);
            this.cmb_FlashEraseMethod.Name = "cmb_FlashEraseMethod";
            this.cmb_FlashEraseMethod.Size = new System.Drawing.Size(200, 20);
            this.cmb_FlashEraseMethod.TabIndex = 3;
            // 
            // lab_NeedCheck
            // 
            this.lab_NeedCheck.AutoSize = true;
            this.lab_NeedCheck.Location = new System.Drawing.Point(390, 54);
            this.lab_NeedCheck.Name = "lab_NeedCheck";
            this.lab_NeedCheck.TabIndex = 4;
            this.lab_NeedCheck.Text = "校验方式";
            // 
            // cmb_NeedCheck
            // 
            this.cmb_NeedCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NeedCheck.FormattingEnabled = true;
            this.cmb_NeedCheck.Location = new System.Drawing.Point(525, 50);
            this.cmb_NeedCheck.Name = "cmb_NeedCheck";
            this.cmb_NeedCheck.Size = new System.Drawing.Size(200, 20);
            this.cmb_NeedCheck.TabIndex = 5;
            // 
            // lab_ReadProtctionLevel
            // 
            this.lab_ReadProtctionLevel.AutoSize = true;
            this.lab_ReadProtctionLevel.Location = new System.Drawing.Point(15, 82);
            this.lab_ReadProtctionLevel.Name = "lab_ReadProtctionLevel";
            this.lab_ReadProtctionLevel.TabIndex = 6;
            this.lab_ReadProtctionLevel.Text = "设置保护等级";
            // 
            // cmb_ReadProtctionLevel
            // 
            this.cmb_ReadProtctionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ReadProtctionLevel.FormattingEnabled = true;
            this.cmb_ReadProtctionLevel.Location = new System.Drawing.Point(150, 78);
            this.cmb_ReadProtctionLevel.Name = "cmb_ReadProtctionLevel";
            this.cmb_ReadProtctionLevel.Size = new System.Drawing.Size(200, 20);
            this.cmb_ReadProtctionLevel.TabIndex = 7;
            // 
            // lab_SwdSpeed
            // 
            this.lab_SwdSpeed.AutoSize = true;
            this.lab_SwdSpeed.Location = new System.Drawing.Point(390, 82);
            this.lab_SwdSpeed.Name = "lab_SwdSpeed";
            this.lab_SwdSpeed.TabIndex = 8;
            this.lab_SwdSpeed.Text = "烧录速度等级";
            // 
            // cmb_SwdSpeed
            // 
            this.cmb_SwdSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SwdSpeed.FormattingEnabled = true;
            this.cmb_SwdSpeed.Location = new System.Drawing.Point(525, 78);
            this.cmb_SwdSpeed.Name = "cmb_SwdSpeed";
            this.cmb_SwdSpeed.Size = new System.Drawing.Size(200, 20);
            this.cmb_SwdSpeed.TabIndex = 9;
            // 
            // lab_VoltageLevel
            // 
            this.lab_VoltageLevel.AutoSize = true;
            this.lab_VoltageLevel.Location = new System.Drawing.Point(15, 110);
            this.lab_VoltageLevel.Name = "lab_VoltageLevel";
            this.lab_VoltageLevel.TabIndex = 10;
            this.lab_VoltageLevel.Text = "输出电压等级";
            // 
            // cmb_VoltageLevel
            // 
            this.cmb_VoltageLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_VoltageLevel.FormattingEnabled = true;
            this.cmb_VoltageLevel.Location = new System.Drawing.Point(150, 106);
            this.cmb_VoltageLevel.Name = "cmb_VoltageLevel";
            this.cmb_VoltageLevel.Size = new System.Drawing.Size(200, 20);
            this.cmb_VoltageLevel.TabIndex = 11;
            // 
            // lab_AutoRunAfterPrograme
            // 
            this.lab_AutoRunAfterPrograme.AutoSize = true;
            this.lab_AutoRunAfterPrograme.Location = new System.Drawing.Point(390, 110);
            this.lab_AutoRunAfterPrograme.Name = "lab_AutoRunAfterPrograme";
            this.lab_AutoRunAfterPrograme.TabIndex = 12;
            this.lab_AutoRunAfterPrograme.Text = "烧录完毕复位";
            // 
            // cmb_AutoRunAfterPrograme
            // 
            this.cmb_AutoRunAfterPrograme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoRunAfterPrograme.FormattingEnabled = true;
            this.cmb_AutoRunAfterPrograme.Location = new System.Drawing.Point(525, 106);
            this.cmb_AutoRunAfterPrograme.Name = "cmb_AutoRunAfterPrograme";
            this.cmb_AutoRunAfterPrograme.Size = new System.Drawing.Size(200, 20);
            this.cmb_AutoRunAfterPrograme.TabIndex = 13;
            // 
            // lab_MachineSignal
            // 
            this.lab_MachineSignal.AutoSize = true;
            this.lab_MachineSignal.Location = new System.Drawing.Point(15, 138);
            this.lab_MachineSignal.Name = "lab_MachineSignal";
            this.lab_MachineSignal.TabIndex = 14;
            this.lab_MachineSignal.Text = "机台信号模式";
            // 
            // cmb_MachineSignal
            // 
            this.cmb_MachineSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MachineSignal.FormattingEnabled = true;
            this.cmb_MachineSignal.Location = new System.Drawing.Point(150, 134);
            this.cmb_MachineSignal.Name = "cmb_MachineSignal";
            this.cmb_MachineSignal.Size = new System.Drawing.Size(200, 20);
            this.cmb_MachineSignal.TabIndex = 15;
            // 
            // cb_Buzzer
            // 
            this.cb_Buzzer.AutoSize = true;
            this.cb_Buzzer.Location = new System.Drawing.Point(390, 136);
            this.cb_Buzzer.Name = "cb_Buzzer";
            this.cb_Buzzer.TabIndex = 16;
            this.cb_Buzzer.Text = "蜂鸣器";
            this.cb_Buzzer.UseVisualStyleBackColor = true;
            // 
            // cb_Led
            // 
            this.cb_Led.AutoSize = true;
            this.cb_Led.Location = new System.Drawing.Point(525, 136);
            this.cb_Led.Name = "cb_Led";
            this.cb_Led.TabIndex = 17;
            this.cb_Led.Text = "LED";
            this.cb_Led.UseVisualStyleBackColor = true;
            // 
            // cb_ProgrameTimesEnable
            // 
            this.cb_ProgrameTimesEnable.AutoSize = true;
            this.cb_ProgrameTimesEnable.Location = new System.Drawing.Point(15, 164);
            this.cb_ProgrameTimesEnable.Name = "cb_ProgrameTimesEnable";
            this.cb_ProgrameTimesEnable.TabIndex = 18;
            this.cb_ProgrameTimesEnable.Text = "编程次数限制";
            this.cb_ProgrameTimesEnable.UseVisualStyleBackColor = true;
            this.cb_ProgrameTimesEnable.CheckedChanged += new System.EventHandler(this.cb_Basic_CheckedChanged);
            // 
            // lab_ProgrameTimesMax
            // 
            this.lab_ProgrameTimesMax.AutoSize = true;
            this.lab_ProgrameTimesMax.Location = new System.Drawing.Point(390, 166);
            this.lab_ProgrameTimesMax.Name = "lab_ProgrameTimesMax";
            this.lab_ProgrameTimesMax.TabIndex = 19;
            this.lab_ProgrameTimesMax.Text = "最大烧录次数";
            // 
            // txb_ProgrameTimesMax
            // 
            this.txb_ProgrameTimesMax.Location = new System.Drawing.Point(525, 162);
            this.txb_ProgrameTimesMax.Name = "txb_ProgrameTimesMax";
            this.txb_ProgrameTimesMax.Size = new System.Drawing.Size(200, 21);
            this.txb_ProgrameTimesMax.TabIndex = 20;
            // 
            // cb_AutoStartProgrameEnabled
            // 
            this.cb_AutoStartProgrameEnabled.AutoSize = true;
            this.cb_AutoStartProgrameEnabled.Location = new System.Drawing.Point(15, 192);
            this.cb_AutoStartProgrameEnabled.Name = "cb_AutoStartProgrameEnabled";
            this.cb_AutoStartProgrameEnabled.TabIndex = 21;
            this.cb_AutoStartProgrameEnabled.Text = "自动烧录";
            this.cb_AutoStartProgrameEnabled.UseVisualStyleBackColor = true;
            this.cb_AutoStartProgrameEnabled.CheckedChanged += new System.EventHandler(this.cb_Basic_CheckedChanged);
            // 
            // lab_AutoStartProgrameModel
            // 
            this.lab_AutoStartProgrameModel.AutoSize = true;
            this.lab_AutoStartProgrameModel.Location = new System.Drawing.Point(390, 194);
            this.lab_AutoStartProgrameModel.Name = "lab_AutoStartProgrameModel";
            this.lab_AutoStartProgrameModel.TabIndex = 22;
            this.lab_AutoStartProgrameModel.Text = "自动烧录模式";
            // 
            // cmb_AutoStartProgrameModel
            // 
            this.cmb_AutoStartProgrameModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoStartProgrameModel.FormattingEnabled = true;
            this.cmb_AutoStartProgrameModel.Location = new System.Drawing.Point(525, 190);
            this.cmb_AutoStartProgrameModel.Name = "cmb_AutoStartProgrameModel";
            this.cmb_AutoStartProgrameModel.Size = new System.Drawing.Size(200, 20);
            this.cmb_AutoStartProgrameModel.TabIndex = 23;
            // 
            // lab_AutoStartProgrameTime
            // 
            this.lab_AutoStartProgrameTime.AutoSize = true;
            this.lab_AutoStartProgrameTime.Location = new System.Drawing.Point(15, 222);
            this.lab_AutoStartProgrameTime.Name = "lab_AutoStartProgrameTime";
            this.lab_AutoStartProgrameTime.TabIndex = 24;
            this.lab_AutoStartProgrameTime.Text = "烧录前等待时间";
            // 
            // txb_AutoStartProgrameTime
            // 
            this.txb_AutoStartProgrameTime.Location = new System.Drawing.Point(150, 218);
            this.txb_AutoStartProgrameTime.Name = "txb_AutoStartProgrameTime";
            this.txb_AutoStartProgrameTime.Size = new System.Drawing.Size(200, 21);
            this.txb_AutoStartProgrameTime.TabIndex = 25;
            // 
            // lab_AutoStartProgrameRescan
            // 
            this.lab_AutoStartProgrameRescan.AutoSize = true;
            this.lab_AutoStartProgrameRescan.Location = new System.Drawing.Point(390, 222);
            this.lab_AutoStartProgrameRescan.Name = "lab_AutoStartProgrameRescan";
            this.lab_AutoStartProgrameRescan.TabIndex = 26;
            this.lab_AutoStartProgrameRescan.Text = "烧录后等待时间";
            // 
            // txb_AutoStartProgrameRescan
            // 
            this.txb_AutoStartProgrameRescan.Location = new System.Drawing.Point(525, 218);
            this.txb_AutoStartProgrameRescan.Name = "txb_AutoStartProgrameRescan";
            this.txb_AutoStartProgrameRescan.Size = new System.Drawing.Size(200, 21);
            this.txb_AutoStartProgrameRescan.TabIndex = 27;
            // 
            // lab_CheckValue
            // 
            this.lab_CheckValue.AutoSize = true;
            this.lab_CheckValue.Location = new System.Drawing.Point(15, 250);
            this.lab_CheckValue.Name = "lab_CheckValue";
            this.lab_CheckValue.TabIndex = 28;
            this.lab_CheckValue.Text = "校验值（HEX）";
            // 
            // txb_CheckValue
            // 
            this.txb_CheckValue.Location = new System.Drawing.Point(150, 246);
            this.txb_CheckValue.Name = "txb_CheckValue";
            this.txb_CheckValue.ReadOnly = true;
            this.txb_CheckValue.Size = new System.Drawing.Size(200, 21);
            this.txb_CheckValue.TabIndex = 29;
            // 
            // gb_JumpModel
            // 
            this.gb_JumpModel.Controls.Add(this.cb_JumpModel);
            this.gb_JumpModel.Controls.Add(this.lab_JumpModelModel);
            this.gb_JumpModel.Controls.Add(this.cmb_JumpModelModel);
            this.gb_JumpModel.Controls.Add(this.lab_JumpModelCurrent);
            this.gb_JumpModel.Controls.Add(this.txb_JumpModelCurrent);
            this.gb_JumpModel.Controls.Add(this.lab_JumpModelAims);
            this.gb_JumpModel.Controls.Add(this.txb_JumpModelAims);
            this.gb_JumpModel.Controls.Add(this.lab_JumpModelTime);
            this.gb_JumpModel.Controls.Add(this.txb_JumpModelTime);
            this.gb_JumpModel.Controls.Add(this.lab_JumpModelName);
            this.gb_JumpModel.Controls.Add(this.txb_JumpModelName);
            this.gb_JumpModel.Name = "gb_JumpModel";
            this.gb_JumpModel.Size = new System.Drawing.Size(760, 112);
            this.gb_JumpModel.TabIndex = 1;
            this.gb_JumpModel.TabStop = false;
            this.gb_JumpModel.Text = "跳转烧录";
            // 
            // cb_JumpModel
            // 
            this.cb_JumpModel.AutoSize = true;
            this.cb_JumpModel.Location = new System.Drawing.Point(15, 24);
            this.cb_JumpModel.Name = "cb_JumpModel";
            this.cb_JumpModel.TabIndex = 0;
            this.cb_JumpModel.Text = "使能";
            this.cb_JumpModel.UseVisualStyleBackColor = true;
            this.cb_JumpModel.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_JumpModelModel
            // 
            this.lab_JumpModelModel.AutoSize = true;
            this.lab_JumpModelModel.Location = new System.Drawing.Point(390, 26);
            this.lab_JumpModelModel.Name = "lab_JumpModelModel";
            this.lab_JumpModelModel.TabIndex = 1;
            this.lab_JumpModelModel.Text = "跳转模式";
            // 
            // cmb_JumpModelModel
            // 
            this.cmb_JumpModelModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_JumpModelModel.FormattingEnabled = true;
            this.cmb_JumpModelModel.Location = new System.Drawing.Point(525, 22);
            this.cmb_JumpModelModel.Name = "cmb_JumpModelModel";
            this.cmb_JumpModelModel.Size = new System.Drawing.Size(200, 20);
            this.cmb_JumpModelModel.TabIndex = 2;
            // 
            // lab_JumpModelCurrent
            // 
            this.lab_JumpModelCurrent.AutoSize = true;
            this.lab_JumpModelCurrent.Location = new System.Drawing.Point(15, 54);
            this.lab_JumpModelCurrent.Name = "lab_JumpModelCurrent";
            this.lab_JumpModelCurrent.TabIndex = 3;
            this.lab_JumpModelCurrent.Text = "当前镜像编号";
            // 
            // txb_JumpModelCurrent
            // 
            this.txb_JumpModelCurrent.Location = new System.Drawing.Point(150, 50);
            this.txb_JumpModelCurrent.Name = "txb_JumpModelCurrent";
            this.txb_JumpModelCurrent.Size = new System.Drawing.Size(200, 21);
            this.txb_JumpModelCurrent.TabIndex = 4;
            // 
            // lab_JumpModelAims
            // 
            this.lab_JumpModelAims.AutoSize = true;
            this.lab_JumpModelAims.Location = new System.Drawing.Point(390, 54);
            this.lab_JumpModelAims.Name = "lab_JumpModelAims";
            this.lab_JumpModelAims.TabIndex = 5;
            this.lab_JumpModelAims.Text = "跳转镜像编号";
            // 
            // txb_JumpModelAims
            // 
            this.txb_JumpModelAims.Location = new System.Drawing.Point(525, 50);
            this.txb_JumpModelAims.Name = "txb_JumpModelAims";
            this.txb_JumpModelAims.Size = new System.Drawing.Size(200, 21);
            this.txb_JumpModelAims.TabIndex = 6;
            // 
            // lab_JumpModelTime
            // 
            this.lab_JumpModelTime.AutoSize = true;
            this.lab_JumpModelTime.Location = new System.Drawing.Point(15, 82);
            this.lab_JumpModelTime.Name = "lab_JumpModelTime";
            this.lab_JumpModelTime.TabIndex = 7;
            this.lab_JumpModelTime.Text = "跳转时间";
            // 
            // txb_JumpModelTime
            // 
            this.txb_JumpModelTime.Location = new System.Drawing.Point(150, 78);
            this.txb_JumpModelTime.Name = "txb_JumpModelTime";
            this.txb_JumpModelTime.Size = new System.Drawing.Size(200, 21);
            this.txb_JumpModelTime.TabIndex = 8;
            // 
            // lab_JumpModelName
            // 
            this.lab_JumpModelName.AutoSize = true;
            this.lab_JumpModelName.Location = new System.Drawing.Point(390, 82);
            this.lab_JumpModelName.Name = "lab_JumpModelName";
            this.lab_JumpModelName.TabIndex = 9;
            this.lab_JumpModelName.Text = "镜像文件名";
            // 
            // txb_JumpModelName
            // 
            this.txb_JumpModelName.Location = new System.Drawing.Point(525, 78);
            this.txb_JumpModelName.Name = "txb_JumpModelName";
            this.txb_JumpModelName.Size = new System.Drawing.Size(200, 21);
            this.txb_JumpModelName.TabIndex = 10;
            // 
            // gb_RollingCode
            // 
            this.gb_RollingCode.Controls.Add(this.cb_RollingCode);
            this.gb_RollingCode.Controls.Add(this.lab_RollingCodeLength);
            this.gb_RollingCode.Controls.Add(this.txb_RollingCodeLength);
            this.gb_RollingCode.Controls.Add(this.lab_RollingCodeBigEnable);
            this.gb_RollingCode.Controls.Add(this.cmb_RollingCodeBigEnable);
            this.gb_RollingCode.Controls.Add(this.lab_RollingCodeStartAddr);
            this.gb_RollingCode.Controls.Add(this.txb_RollingCodeStartAddr);
            this.gb_RollingCode.Controls.Add(this.lab_RollingCodeInitialVal);
            this.gb_RollingCode.Controls.Add(this.txb_RollingCodeInitialVal);
            this.gb_RollingCode.Controls.Add(this.lab_RollingCodeStepVal);
            this.gb_RollingCode.Controls.Add(this.txb_RollingCodeStepVal);
            this.gb_RollingCode.Name = "gb_RollingCode";
            this.gb_RollingCode.Size = new System.Drawing.Size(760, 112);
            this.gb_RollingCode.TabIndex = 2;
            this.gb_RollingCode.TabStop = false;
            this.gb_RollingCode.Text = "滚码写入";
            // 
            // cb_RollingCode
            // 
            this.cb_RollingCode.AutoSize = true;
            this.cb_RollingCode.Location = new System.Drawing.Point(15, 24);
            this.cb_RollingCode.Name = "cb_RollingCode";
            this.cb_RollingCode.TabIndex = 0;
            this.cb_RollingCode.Text = "使能";
            this.cb_RollingCode.UseVisualStyleBackColor = true;
            this.cb_RollingCode.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_RollingCodeLength
            // 
            this.lab_RollingCodeLength.AutoSize = true;
            this.lab_RollingCodeLength.Location = new System.Drawing.Point(390, 26);
            this.lab_RollingCodeLength.Name = "lab_RollingCodeLength";
            this.lab_RollingCodeLength.TabIndex = 1;
            this.lab_RollingCodeLength.Text = "长度（1~4）";
            // 
            // txb_RollingCodeLength
            // 
            this.txb_RollingCodeLength.Location = new System.Drawing.Point(525, 22);
            this.txb_RollingCodeLength.Name = "txb_RollingCodeLength";
            this.txb_RollingCodeLength.Size = new System.Drawing.Size(200, 21);
            this.txb_RollingCodeLength.TabIndex = 2;
            // 
            // lab_RollingCodeBigEnable
            // 
            this.lab_RollingCodeBigEnable.AutoSize = true;
            this.lab_RollingCodeBigEnable.Location = new System.Drawing.Point(15, 54);
            this.lab_RollingCodeBigEnable.Name = "lab_RollingCodeBigEnable";
            this.lab_RollingCodeBigEnable.TabIndex = 3;
            this.lab_RollingCodeBigEnable.Text = "端序";
            // 
            // cmb_RollingCodeBigEnable
            // 
            this.cmb_RollingCodeBigEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RollingCodeBigEnable.FormattingEnabled = true;
            this.cmb_RollingCodeBigEnable.Location = new System.Drawing.Point(150, 50);
            this.cmb_RollingCodeBigEnable.Name = "cmb_RollingCodeBigEnable";
            this.cmb_RollingCodeBigEnable.Size = new System.Drawing.Size(200, 20);
            this.cmb_RollingCodeBigEnable.TabIndex = 4;
            // 
            // lab_RollingCodeStartAddr
            // 
            this.lab_RollingCodeStartAddr.AutoSize = true;
            this.lab_RollingCodeStartAddr.Location = new System.Drawing.Point(390, 54);
            this.lab_RollingCodeStartAddr.Name = "lab_RollingCodeStartAddr";
            this.lab_RollingCodeStartAddr.TabIndex = 5;
            this.lab_RollingCodeStartAddr.Text = "地址（HEX）";
            // 
            // txb_RollingCodeStartAddr
            // 
            this.txb_RollingCodeStartAddr.Location = new System.Drawing.Point(525, 50);
            this.txb_RollingCodeStartAddr.Name = "txb_RollingCodeStartAddr";
            this.txb_RollingCodeStartAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_RollingCodeStartAddr.TabIndex = 6;
            // 
            // lab_RollingCodeInitialVal
            // 
            this.lab_RollingCodeInitialVal.AutoSize = true;
            this.lab_RollingCodeInitialVal.Location = new System.Drawing.Point(15, 82);
            this.lab_RollingCodeInitialVal.Name = "lab_RollingCodeInitialVal";
            this.lab_RollingCodeInitialVal.TabIndex = 7;
            this.lab_RollingCodeInitialVal.Text = "初始值（HEX）";
            // 
            // txb_RollingCodeInitialVal
            // 
            this.txb_RollingCodeInitialVal.Location = new System.Drawing.Point(150, 78);
            this.txb_RollingCodeInitialVal.Name = "txb_RollingCodeInitialVal";
            this.txb_RollingCodeInitialVal.Size = new System.Drawing.Size(200, 21);
            this.txb_RollingCodeInitialVal.TabIndex = 8;
            // 
            // lab_RollingCodeStepVal
            // 
            this.lab_RollingCodeStepVal.AutoSize = true;
            this.lab_RollingCodeStepVal.Location = new System.Drawing.Point(390, 82);
            this.lab_RollingCodeStepVal.Name = "lab_RollingCodeStepVal";
            this.lab_RollingCodeStepVal.TabIndex = 9;
            this.lab_RollingCodeStepVal.Text = "增量值";
            // 
            // txb_RollingCodeStepVal
            // 
            this.txb_RollingCodeStepVal.Location = new System.Drawing.Point(525, 78);
            this.txb_RollingCodeStepVal.Name = "txb_RollingCodeStepVal";
            this.txb_RollingCodeStepVal.Size = new System.Drawing.Size(200, 21);
            this.txb_RollingCodeStepVal.TabIndex = 10;
            // 
            // gb_CustomData
            // 
            this.gb_CustomData.Controls.Add(this.cb_CustomData);
            this.gb_CustomData.Controls.Add(this.lab_CustomDataLength);
            this.gb_CustomData.Controls.Add(this.txb_CustomDataLength);
            this.gb_CustomData.Controls.Add(this.lab_CustomDataBigEnable);
            this.gb_CustomData.Controls.Add(this.cmb_CustomDataBigEnable);
            this.gb_CustomData.Controls.Add(this.lab_CustomDataStartAddr);
            this.gb_CustomData.Controls.Add(this.txb_CustomDataStartAddr);
            this.gb_CustomData.Name = "gb_CustomData";
            this.gb_CustomData.Size = new System.Drawing.Size(760, 84);
            this.gb_CustomData.TabIndex = 3;
            this.gb_CustomData.TabStop = false;
            this.gb_CustomData.Text = "自定义数据写入";
            // 
            // cb_CustomData
            // 
            this.cb_CustomData.AutoSize = true;
            this.cb_CustomData.Location = new System.Drawing.Point(15, 24);
            this.cb_CustomData.Name = "cb_CustomData";
            this.cb_CustomData.TabIndex = 0;
            this.cb_CustomData.Text = "使能";
            this.cb_CustomData.UseVisualStyleBackColor = true;
            this.cb_CustomData.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_CustomDataLength
            // 
            this.lab_CustomDataLength.AutoSize = true;
            this.lab_CustomDataLength.Location = new System.Drawing.Point(390, 26);
            this.lab_CustomDataLength.Name = "lab_CustomDataLength";
            this.lab_CustomDataLength.TabIndex = 1;
            this.lab_CustomDataLength.Text = "长度";
            // 
            // txb_CustomDataLength
            // 
            this.txb_CustomDataLength.Location = new System.Drawing.Point(525, 22);
            this.txb_CustomDataLength.Name = "txb_CustomDataLength";
            this.txb_CustomDataLength.Size = new System.Drawing.Size(200, 21);
            this.txb_CustomDataLength.TabIndex = 2;
            // 
            // lab_CustomDataBigEnable
            // 
            this.lab_CustomDataBigEnable.AutoSize = true;
            this.lab_CustomDataBigEnable.Location = new System.Drawing.Point(15, 54);
            this.lab_CustomDataBigEnable.Name = "lab_CustomDataBigEnable";
            this.lab_CustomDataBigEnable.TabIndex = 3;
            this.lab_CustomDataBigEnable.Text = "端序";
            // 
            // cmb_CustomDataBigEnable
            // 
            this.cmb_CustomDataBigEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CustomDataBigEnable.FormattingEnabled = true;
            this.cmb_CustomDataBigEnable.Location = new System.Drawing.Point(150, 50);
            this.cmb_CustomDataBigEnable.Name = "cmb_CustomDataBigEnable";
            this.cmb_CustomDataBigEnable.Size = new System.Drawing.Size(200, 20);
            this.cmb_CustomDataBigEnable.TabIndex = 4;
            // 
            // lab_CustomDataStartAddr
            // 
            this.lab_CustomDataStartAddr.AutoSize = true;
            this.lab_CustomDataStartAddr.Location = new System.Drawing.Point(390, 54);
            this.lab_CustomDataStartAddr.Name = "lab_CustomDataStartAddr";
            this.lab_CustomDataStartAddr.TabIndex = 5;
            this.lab_CustomDataStartAddr.Text = "地址（HEX）";
            // 
            // txb_CustomDataStartAddr
            // 
            this.txb_CustomDataStartAddr.Location = new System.Drawing.Point(525, 50);
            this.txb_CustomDataStartAddr.Name = "txb_CustomDataStartAddr";
            this.txb_CustomDataStartAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_CustomDataStartAddr.TabIndex = 6;
            // 
            // gb_UidEncryption
            // 
            this.gb_UidEncryption.Controls.Add(this.cb_UidEncryption);
            this.gb_UidEncryption.Controls.Add(this.lab_UidPwdLen);
            this.gb_UidEncryption.Controls.Add(this.cmb_UidPwdLen);
            this.gb_UidEncryption.Controls.Add(this.lab_UidMode);
            this.gb_UidEncryption.Controls.Add(this.cmb_UidMode);
            this.gb_UidEncryption.Controls.Add(this.lab_UidAlgorithm);
            this.gb_UidEncryption.Controls.Add(this.cmb_UidAlgorithm);
            this.gb_UidEncryption.Controls.Add(this.lab_UidPwdStartAddr);
            this.gb_UidEncryption.Controls.Add(this.txb_UidPwdStartAddr);
            this.gb_UidEncryption.Controls.Add(this.lab_UidConstant);
            this.gb_UidEncryption.Controls.Add(this.uidShow_Constant);
            this.gb_UidEncryption.Name = "gb_UidEncryption";
            this.gb_UidEncryption.Size = new System.Drawing.Size(760, 140);
            this.gb_UidEncryption.TabIndex = 4;
            this.gb_UidEncryption.TabStop = false;
            this.gb_UidEncryption.Text = "UID加密";
            // 
            // cb_UidEncryption
            // 
            this.cb_UidEncryption.AutoSize = true;
            this.cb_UidEncryption.Location = new System.Drawing.Point(15, 24);
            this.cb_UidEncryption.Name = "cb_UidEncryption";
            this.cb_UidEncryption.TabIndex = 0;
            this.cb_UidEncryption.Text = "使能";
            this.cb_UidEncryption.UseVisualStyleBackColor = true;
            this.cb_UidEncryption.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_UidPwdLen
            // 
            this.lab_UidPwdLen.AutoSize = true;
            this.lab_UidPwdLen.Location = new System.Drawing.Point(390, 26);
            this.lab_UidPwdLen.Name = "lab_UidPwdLen";
            this.lab_UidPwdLen.TabIndex = 1;
            this.lab_UidPwdLen.Text = "密码长度";
            // 
            // cmb_UidPwdLen
            // 
            this.cmb_UidPwdLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_UidPwdLen.FormattingEnabled = true;
            this.cmb_UidPwdLen.Location = new System.Drawing.Point(525, 22);
            this.cmb_UidPwdLen.Name = "cmb_UidPwdLen";
            this.cmb_UidPwdLen.Size = new System.Drawing.Size(200, 20);
            this.cmb_UidPwdLen.TabIndex = 2;
            // 
            // lab_UidMode
            // 
            this.lab_UidMode.AutoSize = true;
            this.lab_UidMode.Location = new System.Drawing.Point(15, 54);
            this.lab_UidMode.Name = "lab_UidMode";
            this.lab_UidMode.TabIndex = 3;
            this.lab_UidMode.Text = "端序";
            // 
            // cmb_UidMode
            // 
            this.cmb_UidMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_UidMode.FormattingEnabled = true;
            this.cmb_UidMode.Location = new System.Drawing.Point(150, 50);
            this.cmb_UidMode.Name = "cmb_UidMode";
            this.cmb_UidMode.Size = new System.Drawing.Size(200, 20);
            this.cmb_UidMode.TabIndex = 4;
            // 
            // lab_UidAlgorithm
            // 
            this.lab_UidAlgorithm.AutoSize = true;
            this.lab_UidAlgorithm.Location = new System.Drawing.Point(390, 54);
            this.lab_UidAlgorithm.Name = "lab_UidAlgorithm";
            this.lab_UidAlgorithm.TabIndex = 5;
            this.lab_UidAlgorithm.Text = "算法编号";
            // 
            // cmb_UidAlgorithm
            // 
            this.cmb_UidAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_UidAlgorithm.FormattingEnabled = true;
            this.cmb_UidAlgorithm.Location = new System.Drawing.Point(525, 50);
            this.cmb_UidAlgorithm.Name = "cmb_UidAlgorithm";
            this.cmb_UidAlgorithm.Size = new System.Drawing.Size(200, 20);
            this.cmb_UidAlgorithm.TabIndex = 6;
            // 
            // lab_UidPwdStartAddr
            // 
            this.lab_UidPwdStartAddr.AutoSize = true;
            this.lab_UidPwdStartAddr.Location = new System.Drawing.Point(15, 82);
            this.lab_UidPwdStartAddr.Name = "lab_UidPwdStartAddr";
            this.lab_UidPwdStartAddr.TabIndex = 7;
            this.lab_UidPwdStartAddr.Text = "密码地址（HEX）";
            // 
            // txb_UidPwdStartAddr
            // 
            this.txb_UidPwdStartAddr.Location = new System.Drawing.Point(150, 78);
            this.txb_UidPwdStartAddr.Name = "txb_UidPwdStartAddr";
            this.txb_UidPwdStartAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_UidPwdStartAddr.TabIndex = 8;
            // 
            // lab_UidConstant
            // 
            this.lab_UidConstant.AutoSize = true;
            this.lab_UidConstant.Location = new System.Drawing.Point(15, 110);
            this.lab_UidConstant.Name = "lab_UidConstant";
            this.lab_UidConstant.TabIndex = 9;
            this.lab_UidConstant.Text = "常量";
            // 
            // uidShow_Constant
            // 
            this.uidShow_Constant.Location = new System.Drawing.Point(150, 106);
            this.uidShow_Constant.Name = "uidShow_Constant";
            this.uidShow_Constant.Size = new System.Drawing.Size(324, 22);
            this.uidShow_Constant.TabIndex = 10;
            // 
            // gb_UidRange
            // 
            this.gb_UidRange.Controls.Add(this.cb_UidRange);
            this.gb_UidRange.Controls.Add(this.lab_UidLenght);
            this.gb_UidRange.Controls.Add(this.txb_UidLenght);
            this.gb_UidRange.Controls.Add(this.lab_UidOffsetStart);
            this.gb_UidRange.Controls.Add(this.txb_UidOffsetStart);
            this.gb_UidRange.Controls.Add(this.lab_UidOffsetEnd);
            this.gb_UidRange.Controls.Add(this.txb_UidOffsetEnd);
            this.gb_UidRange.Controls.Add(this.lab_UidRangeStart);
            this.gb_UidRange.Controls.Add(this.txb_UidRangeStart);
            this.gb_UidRange.Controls.Add(this.lab_UidRangeEnd);
            this.gb_UidRange.Controls.Add(this.txb_UidRangeEnd);
            this.gb_UidRange.Name = "gb_UidRange";
            this.gb_UidRange.Size = new System.Drawing.Size(760, 140);
            this.gb_UidRange.TabIndex = 5;
            this.gb_UidRange.TabStop = false;
            this.gb_UidRange.Text = "指定UID范围烧录";
            // 
            // cb_UidRange
            // 
            this.cb_UidRange.AutoSize = true;
            this.cb_UidRange.Location = new System.Drawing.Point(15, 24);
            this.cb_UidRange.Name = "cb_UidRange";
            this.cb_UidRange.TabIndex = 0;
            this.cb_UidRange.Text = "使能";
            this.cb_UidRange.UseVisualStyleBackColor = true;
            this.cb_UidRange.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_UidLenght
            // 
            this.lab_UidLenght.AutoSize = true;
            this.lab_UidLenght.Location = new System.Drawing.Point(390, 26);
            this.lab_UidLenght.Name = "lab_UidLenght";
            this.lab_UidLenght.TabIndex = 1;
            this.lab_UidLenght.Text = "UID长度（1~16）";
            // 
            // txb_UidLenght
            // 
            this.txb_UidLenght.Location = new System.Drawing.Point(525, 22);
            this.txb_UidLenght.Name = "txb_UidLenght";
            this.txb_UidLenght.Size = new System.Drawing.Size(200, 21);
            this.txb_UidLenght.TabIndex = 2;
            // 
            // lab_UidOffsetStart
            // 
            this.lab_UidOffsetStart.AutoSize = true;
            this.lab_UidOffsetStart.Location = new System.Drawing.Point(15, 54);
            this.lab_UidOffsetStart.Name = "lab_UidOffsetStart";
            this.lab_UidOffsetStart.TabIndex = 3;
            this.lab_UidOffsetStart.Text = "比对起始字节偏移";
            // 
            // txb_UidOffsetStart
            // 
            this.txb_UidOffsetStart.Location = new System.Drawing.Point(150, 50);
            this.txb_UidOffsetStart.Name = "txb_UidOffsetStart";
            this.txb_UidOffsetStart.Size = new System.Drawing.Size(200, 21);
            this.txb_UidOffsetStart.TabIndex = 4;
            // 
            // lab_UidOffsetEnd
            // 
            this.lab_UidOffsetEnd.AutoSize = true;
            this.lab_UidOffsetEnd.Location = new System.Drawing.Point(390, 54);
            this.lab_UidOffsetEnd.Name = "lab_UidOffsetEnd";
            this.lab_UidOffsetEnd.TabIndex = 5;
            this.lab_UidOffsetEnd.Text = "比对结束字节偏移";
            // 
            // txb_UidOffsetEnd
            // 
            this.txb_UidOffsetEnd.Location = new System.Drawing.Point(525, 50);
            this.txb_UidOffsetEnd.Name = "txb_UidOffsetEnd";
            this.txb_UidOffsetEnd.Size = new System.Drawing.Size(200, 21);
            this.txb_UidOffsetEnd.TabIndex = 6;
            // 
            // lab_UidRangeStart
            // 
            this.lab_UidRangeStart.AutoSize = true;
            this.lab_UidRangeStart.Location = new System.Drawing.Point(15, 82);
            this.lab_UidRangeStart.Name = "lab_UidRangeStart";
            this.lab_UidRangeStart.TabIndex = 7;
            this.lab_UidRangeStart.Text = "起始UID（HEX）";
            // 
            // txb_UidRangeStart
            // 
            this.txb_UidRangeStart.Location = new System.Drawing.Point(150, 78);
            this.txb_UidRangeStart.MaxLength = 32;
            this.txb_UidRangeStart.Name = "txb_UidRangeStart";
            this.txb_UidRangeStart.Size = new System.Drawing.Size(575, 21);
            this.txb_UidRangeStart.TabIndex = 8;
            // 
            // lab_UidRangeEnd
            // 
            this.lab_UidRangeEnd.AutoSize = true;
            this.lab_UidRangeEnd.Location = new System.Drawing.Point(15, 110);
            this.lab_UidRangeEnd.Name = "lab_UidRangeEnd";
            this.lab_UidRangeEnd.TabIndex = 9;
            this.lab_UidRangeEnd.Text = "结束UID（HEX）";
            // 
            // txb_UidRangeEnd
            // 
            this.txb_UidRangeEnd.Location = new System.Drawing.Point(150, 106);
            this.txb_UidRangeEnd.MaxLength = 32;
            this.txb_UidRangeEnd.Name = "txb_UidRangeEnd";
            this.txb_UidRangeEnd.Size = new System.Drawing.Size(575, 21);
            this.txb_UidRangeEnd.TabIndex = 10;
            // 
            // gb_Cea
            // 
            this.gb_Cea.Controls.Add(this.cb_Cea);
            this.gb_Cea.Controls.Add(this.lab_CeaTimeOut);
            this.gb_Cea.Controls.Add(this.txb_CeaTimeOut);
            this.gb_Cea.Controls.Add(this.lab_CeaParT0);
            this.gb_Cea.Controls.Add(this.txb_CeaParT0);
            this.gb_Cea.Controls.Add(this.lab_CeaPar0);
            this.gb_Cea.Controls.Add(this.txb_CeaPar0);
            this.gb_Cea.Controls.Add(this.lab_CeaParT1);
            this.gb_Cea.Controls.Add(this.txb_CeaParT1);
            this.gb_Cea.Controls.Add(this.lab_CeaPar1);
            this.gb_Cea.Controls.Add(this.txb_CeaPar1);
            this.gb_Cea.Controls.Add(this.lab_CeaParT2);
            this.gb_Cea.Controls.Add(this.txb_CeaParT2);
            this.gb_Cea.Controls.Add(this.lab_CeaPar2);
            this.gb_Cea.Controls.Add(this.txb_CeaPar2);
            this.gb_Cea.Controls.Add(this.lab_CeaParT3);
            this.gb_Cea.Controls.Add(this.txb_CeaParT3);
            this.gb_Cea.Controls.Add(this.lab_CeaPar3);
            this.gb_Cea.Controls.Add(this.txb_CeaPar3);
            this.gb_Cea.Controls.Add(this.lab_CeaAddr);
            this.gb_Cea.Controls.Add(this.txb_CeaAddr);
            this.gb_Cea.Controls.Add(this.lab_CeaSize);
            this.gb_Cea.Controls.Add(this.txb_CeaSize);
            this.gb_Cea.Controls.Add(this.lab_CeaRamSize);
            this.gb_Cea.Controls.Add(this.txb_CeaRamSize);
            this.gb_Cea.Controls.Add(this.btn_CeaFile);
            this.gb_Cea.Controls.Add(this.txb_CeaFile);
            this.gb_Cea.Name = "gb_Cea";
            this.gb_Cea.Size = new System.Drawing.Size(760, 252);
            this.gb_Cea.TabIndex = 6;
            this.gb_Cea.TabStop = false;
            this.gb_Cea.Text = "CEA自定义加密算法";
            // 
            // cb_Cea
            // 
            this.cb_Cea.AutoSize = true;
            this.cb_Cea.Location = new System.Drawing.Point(15, 24);
            this.cb_Cea.Name = "cb_Cea";
            this.cb_Cea.TabIndex = 0;
            this.cb_Cea.Text = "使能";
            this.cb_Cea.UseVisualStyleBackColor = true;
            this.cb_Cea.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_CeaTimeOut
            // 
            this.lab_CeaTimeOut.AutoSize = true;
            this.lab_CeaTimeOut.Location = new System.Drawing.Point(390, 26);
            this.lab_CeaTimeOut.Name = "lab_CeaTimeOut";
            this.lab_CeaTimeOut.TabIndex = 1;
            this.lab_CeaTimeOut.Text = "超时时间（秒）";
            // 
            // txb_CeaTimeOut
            // 
            this.txb_CeaTimeOut.Location = new System.Drawing.Point(525, 22);
            this.txb_CeaTimeOut.Name = "txb_CeaTimeOut";
            this.txb_CeaTimeOut.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaTimeOut.TabIndex = 2;
            // 
            // lab_CeaParT0
            // 
            this.lab_CeaParT0.AutoSize = true;
            this.lab_CeaParT0.Location = new System.Drawing.Point(15, 54);
            this.lab_CeaParT0.Name = "lab_CeaParT0";
            this.lab_CeaParT0.TabIndex = 3;
            this.lab_CeaParT0.Text = "参数0类型";
            // 
            // txb_CeaParT0
            // 
            this.txb_CeaParT0.Location = new System.Drawing.Point(150, 50);
            this.txb_CeaParT0.Name = "txb_CeaParT0";
            this.txb_CeaParT0.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaParT0.TabIndex = 4;
            // 
            // lab_CeaPar0
            // 
            this.lab_CeaPar0.AutoSize = true;
            this.lab_CeaPar0.Location = new System.Drawing.Point(390, 54);
            this.lab_CeaPar0.Name = "lab_CeaPar0";
            this.lab_CeaPar0.TabIndex = 5;
            this.lab_CeaPar0.Text = "参数0（HEX）";
            // 
            // txb_CeaPar0
            // 
            this.txb_CeaPar0.Location = new System.Drawing.Point(525, 50);
            this.txb_CeaPar0.Name = "txb_CeaPar0";
            this.txb_CeaPar0.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaPar0.TabIndex = 6;
            // 
            // lab_CeaParT1
            // 
            this.lab_CeaParT1.AutoSize = true;
            this.lab_CeaParT1.Location = new System.Drawing.Point(15, 82);
            this.lab_CeaParT1.Name = "lab_CeaParT1";
            this.lab_CeaParT1.TabIndex = 7;
            this.lab_CeaParT1.Text = "参数1类型";
            // 
            // txb_CeaParT1
            // 
            this.txb_CeaParT1.Location = new System.Drawing.Point(150, 78);
            this.txb_CeaParT1.Name = "txb_CeaParT1";
            this.txb_CeaParT1.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaParT1.TabIndex = 8;
            // 
            // lab_CeaPar1
            // 
            this.lab_CeaPar1.AutoSize = true;
            this.lab_CeaPar1.Location = new System.Drawing.Point(390, 82);
            this.lab_CeaPar1.Name = "lab_CeaPar1";
            this.lab_CeaPar1.TabIndex = 9;
            this.lab_CeaPar1.Text = "参数1（HEX）";
            // 
            // txb_CeaPar1
            // 
            this.txb_CeaPar1.Location = new System.Drawing.Point(525, 78);
            this.txb_CeaPar1.Name = "txb_CeaPar1";
            this.txb_CeaPar1.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaPar1.TabIndex = 10;
            // 
            // lab_CeaParT2
            // 
            this.lab_CeaParT2.AutoSize = true;
            this.lab_CeaParT2.Location = new System.Drawing.Point(15, 110);
            this.lab_CeaParT2.Name = "lab_CeaParT2";
            this.lab_CeaParT2.TabIndex = 11;
            this.lab_CeaParT2.Text = "参数2类型";
            // 
            // txb_CeaParT2
            // 
            this.txb_CeaParT2.Location = new System.Drawing.Point(150, 106);
            this.txb_CeaParT2.Name = "txb_CeaParT2";
            this.txb_CeaParT2.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaParT2.TabIndex = 12;
            // 
            // lab_CeaPar2
            // 
            this.lab_CeaPar2.AutoSize = true;
            this.lab_CeaPar2.Location = new System.Drawing.Point(390, 110);
            this.lab_CeaPar2.Name = "lab_CeaPar2";
            this.lab_CeaPar2.TabIndex = 13;
            this.lab_CeaPar2.Text = "参数2（HEX）";
            // 
            // txb_CeaPar2
            // 
            this.txb_CeaPar2.Location = new System.Drawing.Point(525, 106);
            this.txb_CeaPar2.Name = "txb_CeaPar2";
            this.txb_CeaPar2.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaPar2.TabIndex = 14;
            // 
            // lab_CeaParT3
            // 
            this.lab_CeaParT3.AutoSize = true;
            this.lab_CeaParT3.Location = new System.Drawing.Point(15, 138);
            this.lab_CeaParT3.Name = "lab_CeaParT3";
            this.lab_CeaParT3.TabIndex = 15;
            this.lab_CeaParT3.Text = "参数3类型";
            // 
            // txb_CeaParT3
            // 
            this.txb_CeaParT3.Location = new System.Drawing.Point(150, 134);
            this.txb_CeaParT3.Name = "txb_CeaParT3";
            this.txb_CeaParT3.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaParT3.TabIndex = 16;
            // 
            // lab_CeaPar3
            // 
            this.lab_CeaPar3.AutoSize = true;
            this.lab_CeaPar3.Location = new System.Drawing.Point(390, 138);
            this.lab_CeaPar3.Name = "lab_CeaPar3";
            this.lab_CeaPar3.TabIndex = 17;
            this.lab_CeaPar3.Text = "参数3（HEX）";
            // 
            // txb_CeaPar3
            // 
            this.txb_CeaPar3.Location = new System.Drawing.Point(525, 134);
            this.txb_CeaPar3.Name = "txb_CeaPar3";
            this.txb_CeaPar3.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaPar3.TabIndex = 18;
            // 
            // lab_CeaAddr
            // 
            this.lab_CeaAddr.AutoSize = true;
            this.lab_CeaAddr.Location = new System.Drawing.Point(15, 166);
            this.lab_CeaAddr.Name = "lab_CeaAddr";
            this.lab_CeaAddr.TabIndex = 19;
            this.lab_CeaAddr.Text = "数据烧录地址（HEX）";
            // 
            // txb_CeaAddr
            // 
            this.txb_CeaAddr.Location = new System.Drawing.Point(150, 162);
            this.txb_CeaAddr.Name = "txb_CeaAddr";
            this.txb_CeaAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaAddr.TabIndex = 20;
            // 
            // lab_CeaSize
            // 
            this.lab_CeaSize.AutoSize = true;
            this.lab_CeaSize.Location = new System.Drawing.Point(390, 166);
            this.lab_CeaSize.Name = "lab_CeaSize";
            this.lab_CeaSize.TabIndex = 21;
            this.lab_CeaSize.Text = "数据烧录大小";
            // 
            // txb_CeaSize
            // 
            this.txb_CeaSize.Location = new System.Drawing.Point(525, 162);
            this.txb_CeaSize.Name = "txb_CeaSize";
            this.txb_CeaSize.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaSize.TabIndex = 22;
            // 
            // lab_CeaRamSize
            // 
            this.lab_CeaRamSize.AutoSize = true;
            this.lab_CeaRamSize.Location = new System.Drawing.Point(15, 194);
            this.lab_CeaRamSize.Name = "lab_CeaRamSize";
            this.lab_CeaRamSize.TabIndex = 23;
            this.lab_CeaRamSize.Text = "需要内存大小";
            // 
            // txb_CeaRamSize
            // 
            this.txb_CeaRamSize.Location = new System.Drawing.Point(150, 190);
            this.txb_CeaRamSize.Name = "txb_CeaRamSize";
            this.txb_CeaRamSize.Size = new System.Drawing.Size(200, 21);
            this.txb_CeaRamSize.TabIndex = 24;
            // 
            // btn_CeaFile
            // 
            this.btn_CeaFile.Location = new System.Drawing.Point(15, 217);
            this.btn_CeaFile.Name = "btn_CeaFile";
            this.btn_CeaFile.Size = new System.Drawing.Size(120, 23);
            this.btn_CeaFile.TabIndex = 25;
            this.btn_CeaFile.Text = "选择文件";
            this.btn_CeaFile.UseVisualStyleBackColor = true;
            this.btn_CeaFile.Click += new System.EventHandler(this.btn_CeaFile_Click);
            // 
            // txb_CeaFile
            // 
            this.txb_CeaFile.Location = new System.Drawing.Point(150, 218);
            this.txb_CeaFile.Name = "txb_CeaFile";
            this.txb_CeaFile.ReadOnly = true;
            this.txb_CeaFile.Size = new System.Drawing.Size(575, 21);
            this.txb_CeaFile.TabIndex = 26;
            // 
            // gb_BootCode
            // 
            this.gb_BootCode.Controls.Add(this.cb_BootCode);
            this.gb_BootCode.Controls.Add(this.lab_BootCodeModel);
            this.gb_BootCode.Controls.Add(this.cmb_BootCodeModel);
            this.gb_BootCode.Controls.Add(this.lab_BootCodeCacheAddr);
            this.gb_BootCode.Controls.Add(this.txb_BootCodeCacheAddr);
            this.gb_BootCode.Controls.Add(this.lab_BootCodeStartAddr);
            this.gb_BootCode.Controls.Add(this.txb_BootCodeStartAddr);
            this.gb_BootCode.Controls.Add(this.lab_BootCodeTimeOut);
            this.gb_BootCode.Controls.Add(this.txb_BootCodeTimeOut);
            this.gb_BootCode.Controls.Add(this.btn_BootCodeFile);
            this.gb_BootCode.Controls.Add(this.txb_BootCodeFile);
            this.gb_BootCode.Name = "gb_BootCode";
            this.gb_BootCode.Size = new System.Drawing.Size(760, 140);
            this.gb_BootCode.TabIndex = 7;
            this.gb_BootCode.TabStop = false;
            this.gb_BootCode.Text = "引导运行用户临时代码";
            // 
            // cb_BootCode
            // 
            this.cb_BootCode.AutoSize = true;
            this.cb_BootCode.Location = new System.Drawing.Point(15, 24);
            this.cb_BootCode.Name = "cb_BootCode";
            this.cb_BootCode.TabIndex = 0;
            this.cb_BootCode.Text = "使能";
            this.cb_BootCode.UseVisualStyleBackColor = true;
            this.cb_BootCode.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // lab_BootCodeModel
            // 
            this.lab_BootCodeModel.AutoSize = true;
            this.lab_BootCodeModel.Location = new System.Drawing.Point(390, 26);
            this.lab_BootCodeModel.Name = "lab_BootCodeModel";
            this.lab_BootCodeModel.TabIndex = 1;
            this.lab_BootCodeModel.Text = "模式";
            // 
            // cmb_BootCodeModel
            // 
            this.cmb_BootCodeModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_BootCodeModel.FormattingEnabled = true;
            this.cmb_BootCodeModel.Location = new System.Drawing.Point(525, 22);
            this.cmb_BootCodeModel.Name = "cmb_BootCodeModel";
            this.cmb_BootCodeModel.Size = new System.Drawing.Size(200, 20);
            this.cmb_BootCodeModel.TabIndex = 2;
            // 
            // lab_BootCodeCacheAddr
            // 
            this.lab_BootCodeCacheAddr.AutoSize = true;
            this.lab_BootCodeCacheAddr.Location = new System.Drawing.Point(15, 54);
            this.lab_BootCodeCacheAddr.Name = "lab_BootCodeCacheAddr";
            this.lab_BootCodeCacheAddr.TabIndex = 3;
            this.lab_BootCodeCacheAddr.Text = "缓存地址（HEX）";
            // 
            // txb_BootCodeCacheAddr
            // 
            this.txb_BootCodeCacheAddr.Location = new System.Drawing.Point(150, 50);
            this.txb_BootCodeCacheAddr.Name = "txb_BootCodeCacheAddr";
            this.txb_BootCodeCacheAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_BootCodeCacheAddr.TabIndex = 4;
            // 
            // lab_BootCodeStartAddr
            // 
            this.lab_BootCodeStartAddr.AutoSize = true;
            this.lab_BootCodeStartAddr.Location = new System.Drawing.Point(390, 54);
            this.lab_BootCodeStartAddr.Name = "lab_BootCodeStartAddr";
            this.lab_BootCodeStartAddr.TabIndex = 5;
            this.lab_BootCodeStartAddr.Text = "启动地址（HEX）";
            // 
            // txb_BootCodeStartAddr
            // 
            this.txb_BootCodeStartAddr.Location = new System.Drawing.Point(525, 50);
            this.txb_BootCodeStartAddr.Name = "txb_BootCodeStartAddr";
            this.txb_BootCodeStartAddr.Size = new System.Drawing.Size(200, 21);
            this.txb_BootCodeStartAddr.TabIndex = 6;
            // 
            // lab_BootCodeTimeOut
            // 
            this.lab_BootCodeTimeOut.AutoSize = true;
            this.lab_BootCodeTimeOut.Location = new System.Drawing.Point(15, 82);
            this.lab_BootCodeTimeOut.Name = "lab_BootCodeTimeOut";
            this.lab_BootCodeTimeOut.TabIndex = 7;
            this.lab_BootCodeTimeOut.Text = "超时时间（S）";
            // 
            // txb_BootCodeTimeOut
            // 
            this.txb_BootCodeTimeOut.Location = new System.Drawing.Point(150, 78);
            this.txb_BootCodeTimeOut.Name = "txb_BootCodeTimeOut";
            this.txb_BootCodeTimeOut.Size = new System.Drawing.Size(200, 21);
            this.txb_BootCodeTimeOut.TabIndex = 8;
            // 
            // btn_BootCodeFile
            // 
            this.btn_BootCodeFile.Location = new System.Drawing.Point(15, 105);
            this.btn_BootCodeFile.Name = "btn_BootCodeFile";
            this.btn_BootCodeFile.Size = new System.Drawing.Size(120, 23);
            this.btn_BootCodeFile.TabIndex = 9;
            this.btn_BootCodeFile.Text = "选择文件";
            this.btn_BootCodeFile.UseVisualStyleBackColor = true;
            this.btn_BootCodeFile.Click += new System.EventHandler(this.btn_BootCodeFile_Click);
            // 
            // txb_BootCodeFile
            // 
            this.txb_BootCodeFile.Location = new System.Drawing.Point(150, 106);
            this.txb_BootCodeFile.Name = "txb_BootCodeFile";
            this.txb_BootCodeFile.ReadOnly = true;
            this.txb_BootCodeFile.Size = new System.Drawing.Size(575, 21);
            this.txb_BootCodeFile.TabIndex = 10;
            // 
            // gb_Random
            // 
            this.gb_Random.Controls.Add(this.cb_Random);
            this.gb_Random.Controls.Add(this.editRandom_function);
            this.gb_Random.Name = "gb_Random";
            this.gb_Random.Size = new System.Drawing.Size(760, 102);
            this.gb_Random.TabIndex = 8;
            this.gb_Random.TabStop = false;
            this.gb_Random.Text = "随机数填充";
            // 
            // cb_Random
            // 
            this.cb_Random.AutoSize = true;
            this.cb_Random.Location = new System.Drawing.Point(15, 24);
            this.cb_Random.Name = "cb_Random";
            this.cb_Random.TabIndex = 0;
            this.cb_Random.Text = "使能";
            this.cb_Random.UseVisualStyleBackColor = true;
            this.cb_Random.CheckedChanged += new System.EventHandler(this.cb_Advice_CheckedChanged);
            // 
            // editRandom_function
            // 
            this.editRandom_function.Location = new System.Drawing.Point(90, 14);
            this.editRandom_function.Name = "editRandom_function";
            this.editRandom_function.Size = new System.Drawing.Size(560, 67);
            this.editRandom_function.TabIndex = 1;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel_Config);
            this.Name = "FormConfig";
            this.Text = "FormConfig";
            this.gb_BasicConfig.ResumeLayout(false);
            this.gb_BasicConfig.PerformLayout();
            this.gb_JumpModel.ResumeLayout(false);
            this.gb_JumpModel.PerformLayout();
            this.gb_RollingCode.ResumeLayout(false);
            this.gb_RollingCode.PerformLayout();
            this.gb_CustomData.ResumeLayout(false);
            this.gb_CustomData.PerformLayout();
            this.gb_UidEncryption.ResumeLayout(false);
            this.gb_UidEncryption.PerformLayout();
            this.gb_UidRange.ResumeLayout(false);
            this.gb_UidRange.PerformLayout();
            this.gb_Cea.ResumeLayout(false);
            this.gb_Cea.PerformLayout();
            this.gb_BootCode.ResumeLayout(false);
            this.gb_BootCode.PerformLayout();
            this.gb_Random.ResumeLayout(false);
            this.gb_Random.PerformLayout();
            this.flp_Config.ResumeLayout(false);
            this.panel_Config.ResumeLayout(false);
            this.panel_Config.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Config;
        private System.Windows.Forms.FlowLayoutPanel flp_Config;
        private System.Windows.Forms.GroupBox gb_BasicConfig;
        private System.Windows.Forms.GroupBox gb_JumpModel;
        private System.Windows.Forms.GroupBox gb_RollingCode;
        private System.Windows.Forms.GroupBox gb_CustomData;
        private System.Windows.Forms.GroupBox gb_UidEncryption;
        private System.Windows.Forms.GroupBox gb_UidRange;
        private System.Windows.Forms.GroupBox gb_Cea;
        private System.Windows.Forms.GroupBox gb_BootCode;
        private System.Windows.Forms.GroupBox gb_Random;
        private System.Windows.Forms.CheckBox cb_AutoRemoveReadProt;
        private System.Windows.Forms.CheckBox cb_BurnDataEncryption;
        private System.Windows.Forms.Label lab_FlashEraseMethod;
        private System.Windows.Forms.ComboBox cmb_FlashEraseMethod;
        private System.Windows.Forms.Label lab_NeedCheck;
        private System.Windows.Forms.ComboBox cmb_NeedCheck;
        private System.Windows.Forms.Label lab_ReadProtctionLevel;
        private System.Windows.Forms.ComboBox cmb_ReadProtctionLevel;
        private System.Windows.Forms.Label lab_SwdSpeed;
        private System.Windows.Forms.ComboBox cmb_SwdSpeed;
        private System.Windows.Forms.Label lab_VoltageLevel;
        private System.Windows.Forms.ComboBox cmb_VoltageLevel;
        private System.Windows.Forms.Label lab_AutoRunAfterPrograme;
        private System.Windows.Forms.ComboBox cmb_AutoRunAfterPrograme;
        private System.Windows.Forms.Label lab_MachineSignal;
        private System.Windows.Forms.ComboBox cmb_MachineSignal;
        private System.Windows.Forms.CheckBox cb_Buzzer;
        private System.Windows.Forms.CheckBox cb_Led;
        private System.Windows.Forms.CheckBox cb_ProgrameTimesEnable;
        private System.Windows.Forms.Label lab_ProgrameTimesMax;
        private System.Windows.Forms.TextBox txb_ProgrameTimesMax;
        private System.Windows.Forms.CheckBox cb_AutoStartProgrameEnabled;
        private System.Windows.Forms.Label lab_AutoStartProgrameModel;
        private System.Windows.Forms.ComboBox cmb_AutoStartProgrameModel;
        private System.Windows.Forms.Label lab_AutoStartProgrameTime;
        private System.Windows.Forms.TextBox txb_AutoStartProgrameTime;
        private System.Windows.Forms.Label lab_AutoStartProgrameRescan;
        private System.Windows.Forms.TextBox txb_AutoStartProgrameRescan;
        private System.Windows.Forms.Label lab_CheckValue;
        private System.Windows.Forms.TextBox txb_CheckValue;
        private System.Windows.Forms.CheckBox cb_JumpModel;
        private System.Windows.Forms.Label lab_JumpModelModel;
        private System.Windows.Forms.ComboBox cmb_JumpModelModel;
        private System.Windows.Forms.Label lab_JumpModelCurrent;
        private System.Windows.Forms.TextBox txb_JumpModelCurrent;
        private System.Windows.Forms.Label lab_JumpModelAims;
        private System.Windows.Forms.TextBox txb_JumpModelAims;
        private System.Windows.Forms.Label lab_JumpModelTime;
        private System.Windows.Forms.TextBox txb_JumpModelTime;
        private System.Windows.Forms.Label lab_JumpModelName;
        private System.Windows.Forms.TextBox txb_JumpModelName;
        private System.Windows.Forms.CheckBox cb_RollingCode;
        private System.Windows.Forms.Label lab_RollingCodeLength;
        private System.Windows.Forms.TextBox txb_RollingCodeLength;
        private System.Windows.Forms.Label lab_RollingCodeBigEnable;
        private System.Windows.Forms.ComboBox cmb_RollingCodeBigEnable;
        private System.Windows.Forms.Label lab_RollingCodeStartAddr;
        private System.Windows.Forms.TextBox txb_RollingCodeStartAddr;
        private System.Windows.Forms.Label lab_RollingCodeInitialVal;
        private System.Windows.Forms.TextBox txb_RollingCodeInitialVal;
        private System.Windows.Forms.Label lab_RollingCodeStepVal;
        private System.Windows.Forms.TextBox txb_RollingCodeStepVal;
        private System.Windows.Forms.CheckBox cb_CustomData;
        private System.Windows.Forms.Label lab_CustomDataLength;
        private System.Windows.Forms.TextBox txb_CustomDataLength;
        private System.Windows.Forms.Label lab_CustomDataBigEnable;
        private System.Windows.Forms.ComboBox cmb_CustomDataBigEnable;
        private System.Windows.Forms.Label lab_CustomDataStartAddr;
        private System.Windows.Forms.TextBox txb_CustomDataStartAddr;
        private System.Windows.Forms.CheckBox cb_UidEncryption;
        private System.Windows.Forms.Label lab_UidPwdLen;
        private System.Windows.Forms.ComboBox cmb_UidPwdLen;
        private System.Windows.Forms.Label lab_UidMode;
        private System.Windows.Forms.ComboBox cmb_UidMode;
        private System.Windows.Forms.Label lab_UidAlgorithm;
        private System.Windows.Forms.ComboBox cmb_UidAlgorithm;
        private System.Windows.Forms.Label lab_UidPwdStartAddr;
        private System.Windows.Forms.TextBox txb_UidPwdStartAddr;
        private System.Windows.Forms.Label lab_UidConstant;
        private MIROZA.ControlUser.UidShow uidShow_Constant;
        private System.Windows.Forms.CheckBox cb_UidRange;
        private System.Windows.Forms.Label lab_UidLenght;
        private System.Windows.Forms.TextBox txb_UidLenght;
        private System.Windows.Forms.Label lab_UidOffsetStart;
        private System.Windows.Forms.TextBox txb_UidOffsetStart;
        private System.Windows.Forms.Label lab_UidOffsetEnd;
        private System.Windows.Forms.TextBox txb_UidOffsetEnd;
        private System.Windows.Forms.Label lab_UidRangeStart;
        private System.Windows.Forms.TextBox txb_UidRangeStart;
        private System.Windows.Forms.Label lab_UidRangeEnd;
        private System.Windows.Forms.TextBox txb_UidRangeEnd;
        private System.Windows.Forms.CheckBox cb_Cea;
        private System.Windows.Forms.Label lab_CeaTimeOut;
        private System.Windows.Forms.TextBox txb_CeaTimeOut;
        private System.Windows.Forms.Label lab_CeaParT0;
        private System.Windows.Forms.TextBox txb_CeaParT0;
        private System.Windows.Forms.Label lab_CeaPar0;
        private System.Windows.Forms.TextBox txb_CeaPar0;
        private System.Windows.Forms.Label lab_CeaParT1;
        private System.Windows.Forms.TextBox txb_CeaParT1;
        private System.Windows.Forms.Label lab_CeaPar1;
        private System.Windows.Forms.TextBox txb_CeaPar1;
        private System.Windows.Forms.Label lab_CeaParT2;
        private System.Windows.Forms.TextBox txb_CeaParT2;
        private System.Windows.Forms.Label lab_CeaPar2;
        private System.Windows.Forms.TextBox txb_CeaPar2;
        private System.Windows.Forms.Label lab_CeaParT3;
        private System.Windows.Forms.TextBox txb_CeaParT3;
        private System.Windows.Forms.Label lab_CeaPar3;
        private System.Windows.Forms.TextBox txb_CeaPar3;
        private System.Windows.Forms.Label lab_CeaAddr;
        private System.Windows.Forms.TextBox txb_CeaAddr;
        private System.Windows.Forms.Label lab_CeaSize;
        private System.Windows.Forms.TextBox txb_CeaSize;
        private System.Windows.Forms.Label lab_CeaRamSize;
        private System.Windows.Forms.TextBox txb_CeaRamSize;
        private System.Windows.Forms.Button btn_CeaFile;
        private System.Windows.Forms.TextBox txb_CeaFile;
        private System.Windows.Forms.CheckBox cb_BootCode;
        private System.Windows.Forms.Label lab_BootCodeModel;
        private System.Windows.Forms.ComboBox cmb_BootCodeModel;
        private System.Windows.Forms.Label lab_BootCodeCacheAddr;
        private System.Windows.Forms.TextBox txb_BootCodeCacheAddr;
        private System.Windows.Forms.Label lab_BootCodeStartAddr;
        private System.Windows.Forms.TextBox txb_BootCodeStartAddr;
        private System.Windows.Forms.Label lab_BootCodeTimeOut;
        private System.Windows.Forms.TextBox txb_BootCodeTimeOut;
        private System.Windows.Forms.Button btn_BootCodeFile;
        private System.Windows.Forms.TextBox txb_BootCodeFile;
        private System.Windows.Forms.CheckBox cb_Random;
        internal MIROZA.SolleTro.EditRandom editRandom_function;
    }
}
