/*
 * Lets the user edit a programmer configuration with a basic part and an advanced part made of
 * optional functions, and converts between the form controls and the BasicConfig and AdviceConfig
 * structures. The Init methods fill combo boxes from ControlValue lists. The Show methods push a
 * structure into the controls, and the Get methods read the controls back, validating through
 * ReadNum and ReadUid and reporting each bad field through Refuse. Get methods keep reading after
 * a bad field, so one call logs every refusal and leaves the caller's status at
 * CMD_PARAMETER_ERROR. Loaded CEA and BootCode file data live in the shared GlobalInfo, which both
 * the file buttons and the advanced validation use.
 */
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using MIROZA.SubForm.ControlAbout;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    /// <summary>
    /// 功能配置：基本配置（BasicConfig）和高级配置（AdviceConfig）
    /// 只检查已使能功能的输入，未使能功能中不合法的数字按 0 保存
    /// </summary>
    public partial class FormConfig : Form
    {
        /// <summary>
        /// Kept from the constructor; its GlobalInfo is where globalInfo comes from.
        /// </summary>
        private MainForm main;
        /// <summary>
        /// Shared state holding the current IC model, the loaded CEA and BootCode data and the
        /// logger that Refuse writes to; when null, the file setters only update their text boxes.
        /// </summary>
        private GlobalInfo globalInfo;

        public FormConfig(MainForm main)
        {
            InitializeComponent();
            this.main = main;
            this.globalInfo = main.GlobalInfo;

            // EditRandom.RefreshValue 会修改容器高度，必须先设置容器
            editRandom_function.setContainer(gb_Random);

            // Keystroke filter for the fields that the Get methods parse as decimal; ReadNum still
            // checks the whole text when it reads them.
            foreach (TextBox tb in new TextBox[] { txb_ProgrameTimesMax, txb_AutoStartProgrameTime, txb_AutoStartProgrameRescan,
                txb_JumpModelCurrent, txb_JumpModelAims, txb_JumpModelTime, txb_RollingCodeLength, txb_RollingCodeStepVal,
                txb_CustomDataLength, txb_UidLenght, txb_UidOffsetStart, txb_UidOffsetEnd, txb_CeaTimeOut,
                txb_CeaParT0, txb_CeaParT1, txb_CeaParT2, txb_CeaParT3, txb_CeaSize, txb_CeaRamSize, txb_BootCodeTimeOut })
                tb.KeyPress += ControlCheck.Dec_KeyPress;
            // Hex keystroke filter for the address, value, parameter and UID range fields that
            // ReadNum or ReadUid parse as hex.
            foreach (TextBox tb in new TextBox[] { txb_RollingCodeStartAddr, txb_RollingCodeInitialVal, txb_CustomDataStartAddr,
                txb_UidPwdStartAddr, txb_UidRangeStart, txb_UidRangeEnd, txb_CeaPar0, txb_CeaPar1, txb_CeaPar2, txb_CeaPar3,
                txb_CeaAddr, txb_BootCodeCacheAddr, txb_BootCodeStartAddr })
                tb.KeyPress += ControlCheck.Hex_KeyPress;

            // The basic option lists depend on the IC model, so without a current model these
            // combo boxes stay empty until InitControlValueBasic is called with a pack.
            if (globalInfo != null && globalInfo.CurrentIcModel != null)
                InitControlValueBasic(globalInfo.CurrentIcModel.IcModelPack);
            // Order matters: the advanced combo boxes need their items before
            // RestoreConvertValueAdvice selects values through ShowAdvice.
            InitControlValueAdvice();
            // Also clears any CEA and BootCode file held in globalInfo, since it ends with
            // SetCeaFile(null) and SetBootCodeFile(null).
            RestoreConvertValueAdvice();
        }

        #region 初始化
        /// <summary>
        /// 按型号的列表下标填充基本配置的下拉框，并恢复默认值
        /// </summary>
        internal void InitControlValueBasic(IcModelPackStruct pack)
        {
            // Each pack field is used as an index that picks this model's option list from
            // ControlValue, e.g. pack.Erase picks which erase-method list is shown; SetItems then
            // selects its first entry.
            SetItems(cmb_FlashEraseMethod, ControlValue.eraseList[pack.Erase]);
            SetItems(cmb_NeedCheck, ControlValue.checkTypeList[pack.CheckType]);
            SetItems(cmb_ReadProtctionLevel, ControlValue.readProteceList[pack.ReadProtectLevel]);
            SetItems(cmb_SwdSpeed, ControlValue.swdSpeedList[pack.SwdSpeed]);
            SetItems(cmb_VoltageLevel, ControlValue.voltageList[pack.Voltage]);
            // These three lists are the same for every model.
            SetItems(cmb_AutoRunAfterPrograme, ControlValue.autoRunList);
            SetItems(cmb_MachineSignal, ControlValue.machineSignalList);
            SetItems(cmb_AutoStartProgrameModel, ControlValue.resetList);

            // Defaults: readout protection removal, data encryption, the program count limit and
            // auto start are off, while the buzzer and LED are on.
            cb_AutoRemoveReadProt.Checked = false;
            cb_Buzzer.Checked = true;
            cb_Led.Checked = true;
            cb_BurnDataEncryption.Checked = false;
            cb_ProgrameTimesEnable.Checked = false;
            txb_ProgrameTimesMax.Text = "1000";
            cb_AutoStartProgrameEnabled.Checked = false;
            txb_AutoStartProgrameTime.Text = "1000";
            txb_AutoStartProgrameRescan.Text = "1000";
            txb_CheckValue.Text = "0";
            // Setting Checked only raises CheckedChanged when the value changes, so the enabled
            // state of the dependent fields is synced explicitly here.
            RefreshBasicEnable();
        }

        /// <summary>
        /// 填充高级配置的下拉框（语言切换后重建列表项），选中第一项
        /// </summary>
        internal void InitControlValueAdvice()
        {
            SetItems(cmb_JumpModelModel, ControlValue.jumpModleList);
            SetItems(cmb_RollingCodeBigEnable, ControlValue.endianList);
            SetItems(cmb_CustomDataBigEnable, ControlValue.endianList);
            SetItems(cmb_UidPwdLen, ControlValue.uIDPwdLenList);
            SetItems(cmb_UidMode, ControlValue.endianList);
            SetItems(cmb_UidAlgorithm, ControlValue.algorithmList);
            SetItems(cmb_BootCodeModel, ControlValue.BootCodeModelList);
        }

        /// <summary>
        /// 高级配置恢复默认值：全部功能关闭，清除 CEA 和 BootCode 文件
        /// </summary>
        internal void RestoreConvertValueAdvice()
        {
            // Defaults go through ShowAdvice like a loaded configuration; only the non-zero
            // defaults are set below, and every Enable flag stays zero.
            AdviceConfig advice = new AdviceConfig();
            advice.JumpModel.Name = new byte[42];
            advice.JumpModel.Time = 10;
            advice.RollingCode.Length = 4;
            advice.RollingCode.StepVal = 1;
            advice.CustomData.Length = 4;
            advice.UidEncryption.UidPwdLen = 4;
            advice.UidEncryption.UidConstant = new byte[24];
            advice.UidRanage.UidLenght = 12;
            // Offset end 11 is the last byte of the default 12-byte UID.
            advice.UidRanage.UidOffsetEnd = 11;
            advice.UidRanage.UidRangeStart = new byte[16];
            // The default range spans all 0x00 to all 0xFF; with length 12 only the first 12 bytes
            // of each bound are shown.
            advice.UidRanage.UidRangeEnd = Enumerable.Repeat((byte)0xFF, 16).ToArray();
            advice.Random.RandomNums = new RandomNumModel[10];
            advice.Cea.TimeOut = 10;
            advice.BootCode.TimeOut = 10;
            ShowAdvice(advice);
            editRandom_function.InitRandomNums();
            SetCeaFile(null);
            SetBootCodeFile(null);
        }

        /// <summary>
        /// Replaces a combo box's items with the list's elements and selects the first; clearing
        /// first keeps repeated calls from duplicating items, and an empty list leaves the box with
        /// no selection.
        /// </summary>
        private static void SetItems<T>(ComboBox cmb, List<T> list) where T : ControlParameter
        {
            cmb.Items.Clear();
            cmb.Items.AddRange(list.ToArray());
            if (cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
        }
        #endregion

        #region 基本配置
        /// <summary>
        /// 读取基本配置；fwList 用于计算校验值，可为 null（校验值为 0）
        /// 输入错误时 status 为 CMD_PARAMETER_ERROR，错误写入日志
        /// </summary>
        internal BasicConfig GetBasicConfig(List<FirmWareInfoObj> fwList, ref ApplicationStatus status)
        {
            // Flags are stored as bytes via BoolFlagToByte, and combo choices as the value
            // GetComboBoxValue returns for the selected item.
            BasicConfig basic = new BasicConfig();
            basic.AutoRemoveReadProt = ConvertValue.BoolFlagToByte(cb_AutoRemoveReadProt.Checked);
            basic.FlashEraseMethod = ConvertValue.GetComboBoxValue(cmb_FlashEraseMethod);
            basic.NeedCheck = ConvertValue.GetComboBoxValue(cmb_NeedCheck);
            basic.ReadProtctionLevel = ConvertValue.GetComboBoxValue(cmb_ReadProtctionLevel);
            basic.SwdSpeed = ConvertValue.GetComboBoxValue(cmb_SwdSpeed);
            basic.VoltageLevel = ConvertValue.GetComboBoxValue(cmb_VoltageLevel);
            basic.AutoRunAfterPrograme = ConvertValue.GetComboBoxValue(cmb_AutoRunAfterPrograme);
            basic.Buzzer = ConvertValue.BoolFlagToByte(cb_Buzzer.Checked);
            basic.Led = ConvertValue.BoolFlagToByte(cb_Led.Checked);
            basic.BurnDataEncryption = ConvertValue.BoolFlagToByte(cb_BurnDataEncryption.Checked);
            basic.MachineSignal = ConvertValue.GetComboBoxValue(cmb_MachineSignal);
            basic.ProgrameTimesEnable = ConvertValue.BoolFlagToByte(cb_ProgrameTimesEnable.Checked);
            // The count limit must be 1..uint.MaxValue only while its checkbox is ticked; when it
            // is off, a bad value is saved as 0 with no log entry.
            basic.ProgrameTimesMax = ReadNum(txb_ProgrameTimesMax, lab_ProgrameTimesMax, false, 1, uint.MaxValue, cb_ProgrameTimesEnable.Checked, ref status);
            basic.AutoStartProgrameEnabled = ConvertValue.BoolFlagToByte(cb_AutoStartProgrameEnabled.Checked);
            basic.AutoStartProgrameModel = ConvertValue.GetComboBoxValue(cmb_AutoStartProgrameModel);
            // Start delay and rescan interval share the 0..65535 range and are checked only when
            // auto start is enabled.
            basic.AutoStartProgrameTime = ReadNum(txb_AutoStartProgrameTime, lab_AutoStartProgrameTime, false, 0, 65535, cb_AutoStartProgrameEnabled.Checked, ref status);
            basic.AutoStartProgrameRescan = ReadNum(txb_AutoStartProgrameRescan, lab_AutoStartProgrameRescan, false, 0, 65535, cb_AutoStartProgrameEnabled.Checked, ref status);
            // Uses the check method just read from the combo box, so the stored value is computed
            // for the method that is saved.
            basic.CheckValue = GetCheckValue(fwList, basic.NeedCheck);
            return basic;
        }

        /// <summary>
        /// 校验值：校验方式为 CRC32-MPEG-2（2）时是全部固件数据按顺序连接后的 CRC，为 checksum（3）时是字节累加和
        /// </summary>
        private static uint GetCheckValue(List<FirmWareInfoObj> fwList, byte needCheck)
        {
            // No firmware list, or any method other than 2 or 3, gives 0.
            if (fwList == null || (needCheck != 2 && needCheck != 3)) return 0;
            // Buffers are joined in list order, so reordering fwList changes the CRC.
            List<byte> data = new List<byte>();
            foreach (FirmWareInfoObj fw in fwList)
                data.AddRange(fw.FwDataBuffer);
            if (needCheck == 2)
                return CRC32.GetCRC32Mpeg(data.ToArray());
            // Plain byte sum, e.g. bytes 01 and FF give 0x100; in the default unchecked context it
            // wraps modulo 2^32, which takes more than about 16.8 million 0xFF bytes.
            uint sum = 0;
            foreach (byte d in data)
                sum += d;
            return sum;
        }

        /// <summary>
        /// Inverse of GetBasicConfig: pushes each field into its control, and shows the stored
        /// check value without recomputing it.
        /// </summary>
        internal void ShowBasicConfig(BasicConfig basic)
        {
            cb_AutoRemoveReadProt.Checked = ConvertValue.ByteFlagToBool(basic.AutoRemoveReadProt);
            ConvertValue.SelectIndex(cmb_FlashEraseMethod, basic.FlashEraseMethod);
            ConvertValue.SelectIndex(cmb_NeedCheck, basic.NeedCheck);
            ConvertValue.SelectIndex(cmb_ReadProtctionLevel, basic.ReadProtctionLevel);
            ConvertValue.SelectIndex(cmb_SwdSpeed, basic.SwdSpeed);
            ConvertValue.SelectIndex(cmb_VoltageLevel, basic.VoltageLevel);
            ConvertValue.SelectIndex(cmb_AutoRunAfterPrograme, basic.AutoRunAfterPrograme);
            cb_Buzzer.Checked = ConvertValue.ByteFlagToBool(basic.Buzzer);
            cb_Led.Checked = ConvertValue.ByteFlagToBool(basic.Led);
            cb_BurnDataEncryption.Checked = ConvertValue.ByteFlagToBool(basic.BurnDataEncryption);
            ConvertValue.SelectIndex(cmb_MachineSignal, basic.MachineSignal);
            cb_ProgrameTimesEnable.Checked = ConvertValue.ByteFlagToBool(basic.ProgrameTimesEnable);
            txb_ProgrameTimesMax.Text = basic.ProgrameTimesMax.ToString();
            cb_AutoStartProgrameEnabled.Checked = ConvertValue.ByteFlagToBool(basic.AutoStartProgrameEnabled);
            ConvertValue.SelectIndex(cmb_AutoStartProgrameModel, basic.AutoStartProgrameModel);
            txb_AutoStartProgrameTime.Text = basic.AutoStartProgrameTime.ToString();
            txb_AutoStartProgrameRescan.Text = basic.AutoStartProgrameRescan.ToString();
            // Shown as uppercase hex without padding, e.g. 256 becomes "100", unlike the 8-digit
            // ToHex used for addresses.
            txb_CheckValue.Text = Convert.ToString(basic.CheckValue, 16).ToUpper();
            RefreshBasicEnable();
        }

        /// <summary>
        /// A field is editable only while its feature's checkbox is ticked, matching the check flag
        /// ReadNum gets for the same fields.
        /// </summary>
        private void RefreshBasicEnable()
        {
            txb_ProgrameTimesMax.Enabled = cb_ProgrameTimesEnable.Checked;
            cmb_AutoStartProgrameModel.Enabled = cb_AutoStartProgrameEnabled.Checked;
            txb_AutoStartProgrameTime.Enabled = cb_AutoStartProgrameEnabled.Checked;
            txb_AutoStartProgrameRescan.Enabled = cb_AutoStartProgrameEnabled.Checked;
        }

        /// <summary>
        /// CheckedChanged handler shared by the basic checkboxes.
        /// </summary>
        private void cb_Basic_CheckedChanged(object sender, EventArgs e)
        {
            RefreshBasicEnable();
        }
        #endregion

        #region 高级配置
        /// <summary>
        /// 读取高级配置，数组均为结构体中的固定长度；选项字节由选项字节页面提供，这里为空
        /// 输入错误时 status 为 CMD_PARAMETER_ERROR，错误写入日志
        /// </summary>
        internal AdviceConfig GetAdviceConfig(ref ApplicationStatus status)
        {
            // Each function block below follows one pattern: its checkbox sets Enable and the flag
            // on, so only enabled functions can refuse input.
            AdviceConfig advice = new AdviceConfig();
            bool on;

            //跳转烧录
            on = cb_JumpModel.Checked;
            advice.JumpModel.Enable = ConvertValue.BoolFlagToByte(on);
            advice.JumpModel.Model = ConvertValue.GetComboBoxValue(cmb_JumpModelModel);
            advice.JumpModel.Current = ReadNum(txb_JumpModelCurrent, lab_JumpModelCurrent, false, 0, 255, on, ref status);
            advice.JumpModel.Aims = ReadNum(txb_JumpModelAims, lab_JumpModelAims, false, 0, 255, on, ref status);
            advice.JumpModel.Time = ReadNum(txb_JumpModelTime, lab_JumpModelTime, false, 0, 65535, on, ref status);
            // Length is counted in UTF-8 bytes, not characters, so 14 characters of three bytes
            // each already reach the 42-byte limit.
            int nameLen = Encoding.UTF8.GetByteCount(txb_JumpModelName.Text.Trim());
            if (on && (nameLen == 0 || nameLen > 42))
                Refuse(lab_JumpModelName, "1~42 Byte", ref status);
            // The name is packed even when the function is off or the name was refused.
            advice.JumpModel.Name = Utils.PackStr(txb_JumpModelName.Text.Trim(), 42);

            //滚码
            on = cb_RollingCode.Checked;
            advice.RollingCode.Enable = ConvertValue.BoolFlagToByte(on);
            // The byte cast loses nothing because the range is 1..4 and a rejected value reads as
            // 0.
            advice.RollingCode.Length = (byte)ReadNum(txb_RollingCodeLength, lab_RollingCodeLength, false, 1, 4, on, ref status);
            advice.RollingCode.BigEnable = ConvertValue.GetComboBoxValue(cmb_RollingCodeBigEnable);
            advice.RollingCode.StartAddr = ReadNum(txb_RollingCodeStartAddr, lab_RollingCodeStartAddr, true, 0, uint.MaxValue, on, ref status);
            advice.RollingCode.InitialVal = ReadNum(txb_RollingCodeInitialVal, lab_RollingCodeInitialVal, true, 0, uint.MaxValue, on, ref status);
            advice.RollingCode.StepVal = ReadNum(txb_RollingCodeStepVal, lab_RollingCodeStepVal, false, 1, uint.MaxValue, on, ref status);

            //自定义数据
            on = cb_CustomData.Checked;
            advice.CustomData.Enable = ConvertValue.BoolFlagToByte(on);
            advice.CustomData.BigEnable = ConvertValue.GetComboBoxValue(cmb_CustomDataBigEnable);
            advice.CustomData.Length = (byte)ReadNum(txb_CustomDataLength, lab_CustomDataLength, false, 1, 255, on, ref status);
            advice.CustomData.StartAddr = ReadNum(txb_CustomDataStartAddr, lab_CustomDataStartAddr, true, 0, uint.MaxValue, on, ref status);

            //UID加密
            on = cb_UidEncryption.Checked;
            advice.UidEncryption.UidEncryptionEnabled = ConvertValue.BoolFlagToByte(on);
            advice.UidEncryption.UidPwdLen = ConvertValue.GetComboBoxValue(cmb_UidPwdLen);
            advice.UidEncryption.UidMode = ConvertValue.GetComboBoxValue(cmb_UidMode);
            advice.UidEncryption.UidAlgorithm = ConvertValue.GetComboBoxValue(cmb_UidAlgorithm);
            advice.UidEncryption.UidPwdStartAddr = ReadNum(txb_UidPwdStartAddr, lab_UidPwdStartAddr, true, 0, uint.MaxValue, on, ref status);
            // A fresh zero array on each call; it stays zero when the function is off or reading
            // the UID control fails.
            advice.UidEncryption.UidConstant = new byte[24];
            if (on)
            {
                try
                {
                    // GetUid 每次返回同一个缓冲区，复制一份
                    Array.Copy(uidShow_Constant.GetUid(), advice.UidEncryption.UidConstant, 24);
                }
                catch (Exception)
                {
                    // Any exception from GetUid or the copy, such as a source shorter than 24
                    // bytes, becomes a refusal instead of propagating.
                    Refuse(lab_UidConstant, "12 Byte HEX", ref status);
                }
            }

            //UID范围
            on = cb_UidRange.Checked;
            advice.UidRanage.UidRangeEnable = ConvertValue.BoolFlagToByte(on);
            // 1..16 bytes, the size of the arrays ReadUid returns.
            advice.UidRanage.UidLenght = (byte)ReadNum(txb_UidLenght, lab_UidLenght, false, 1, 16, on, ref status);
            // Highest byte offset, e.g. length 12 allows offsets 0..11; Math.Max keeps it at 0
            // when the length was rejected and read as 0.
            int last = Math.Max(advice.UidRanage.UidLenght - 1, 0);
            advice.UidRanage.UidOffsetStart = (byte)ReadNum(txb_UidOffsetStart, lab_UidOffsetStart, false, 0, (uint)last, on, ref status);
            // The lower bound is the start offset just read, so an end before the start is
            // refused; if the start was rejected it is 0 and any end up to last passes.
            advice.UidRanage.UidOffsetEnd = (byte)ReadNum(txb_UidOffsetEnd, lab_UidOffsetEnd, false, advice.UidRanage.UidOffsetStart, (uint)last, on, ref status);
            // Both bounds are read with the UID length from above, so changing the length needs
            // hex text of the new length.
            advice.UidRanage.UidRangeStart = ReadUid(txb_UidRangeStart, lab_UidRangeStart, advice.UidRanage.UidLenght, on, ref status);
            advice.UidRanage.UidRangeEnd = ReadUid(txb_UidRangeEnd, lab_UidRangeEnd, advice.UidRanage.UidLenght, on, ref status);

            //随机数
            on = cb_Random.Checked;
            List<RandomNumModel> nums = editRandom_function.GetRandomNums();
            advice.Random.Enable = ConvertValue.BoolFlagToByte(on);
            // At most 10 entries are kept, the size of the fixed RandomNums array; further entries
            // from the editor are dropped.
            advice.Random.Count = (byte)Math.Min(nums.Count, 10);
            advice.Random.RandomNums = new RandomNumModel[10];
            // Slots past Count keep their default value.
            nums.CopyTo(0, advice.Random.RandomNums, 0, advice.Random.Count);
            // When enabled, at least one number is needed and every kept length must be 1..4096;
            // entries dropped by the cap of 10 are not checked.
            if (on && (advice.Random.Count == 0 || advice.Random.RandomNums.Take(advice.Random.Count).Any(n => n.Lenght < 1 || n.Lenght > 4096)))
                Refuse(gb_Random, ControlShowValue.ArrayLenght + " 1~4096", ref status);

            //选项字节
            advice.OptionByte.Name = new byte[32];
            advice.OptionByte.OptionBytes = new OptionByteModel[32];

            //CEA
            on = cb_Cea.Checked;
            advice.Cea.Enable = ConvertValue.BoolFlagToByte(on);
            // CEA and BootCode timeouts must be at least 1, the four ParT values are 0..255, and
            // the Par, address and size fields take any uint.
            advice.Cea.TimeOut = ReadNum(txb_CeaTimeOut, lab_CeaTimeOut, false, 1, 65535, on, ref status);
            advice.Cea.ParT0 = ReadNum(txb_CeaParT0, lab_CeaParT0, false, 0, 255, on, ref status);
            advice.Cea.ParT1 = ReadNum(txb_CeaParT1, lab_CeaParT1, false, 0, 255, on, ref status);
            advice.Cea.ParT2 = ReadNum(txb_CeaParT2, lab_CeaParT2, false, 0, 255, on, ref status);
            advice.Cea.ParT3 = ReadNum(txb_CeaParT3, lab_CeaParT3, false, 0, 255, on, ref status);
            advice.Cea.Par0 = ReadNum(txb_CeaPar0, lab_CeaPar0, true, 0, uint.MaxValue, on, ref status);
            advice.Cea.Par1 = ReadNum(txb_CeaPar1, lab_CeaPar1, true, 0, uint.MaxValue, on, ref status);
            advice.Cea.Par2 = ReadNum(txb_CeaPar2, lab_CeaPar2, true, 0, uint.MaxValue, on, ref status);
            advice.Cea.Par3 = ReadNum(txb_CeaPar3, lab_CeaPar3, true, 0, uint.MaxValue, on, ref status);
            advice.Cea.Addr = ReadNum(txb_CeaAddr, lab_CeaAddr, true, 0, uint.MaxValue, on, ref status);
            advice.Cea.Size = ReadNum(txb_CeaSize, lab_CeaSize, false, 0, uint.MaxValue, on, ref status);
            advice.Cea.RamSize = ReadNum(txb_CeaRamSize, lab_CeaRamSize, false, 0, uint.MaxValue, on, ref status);
            // Enabling CEA also needs loaded file data, i.e. a non-empty CeaData set by
            // SetCeaFile.
            if (on && (globalInfo.CeaData == null || globalInfo.CeaData.Count == 0))
                Refuse(gb_Cea, ControlShowValue.Log_File_None, ref status);

            //BootCode
            on = cb_BootCode.Checked;
            advice.BootCode.Enable = ConvertValue.BoolFlagToByte(on);
            advice.BootCode.EndEnable = ConvertValue.GetComboBoxValue(cmb_BootCodeModel);
            advice.BootCode.CacheAddr = ReadNum(txb_BootCodeCacheAddr, lab_BootCodeCacheAddr, true, 0, uint.MaxValue, on, ref status);
            advice.BootCode.StartAddr = ReadNum(txb_BootCodeStartAddr, lab_BootCodeStartAddr, true, 0, uint.MaxValue, on, ref status);
            advice.BootCode.TimeOut = ReadNum(txb_BootCodeTimeOut, lab_BootCodeTimeOut, false, 1, 65535, on, ref status);
            if (on && (globalInfo.BootCodeData == null || globalInfo.BootCodeData.Count == 0))
                Refuse(gb_BootCode, ControlShowValue.Log_File_None, ref status);

            return advice;
        }

        /// <summary>
        /// Inverse of GetAdviceConfig; null arrays for the name, UID constant, UID range and random
        /// numbers are tolerated, and enable states are refreshed last.
        /// </summary>
        internal void ShowAdvice(AdviceConfig advice)
        {
            cb_JumpModel.Checked = ConvertValue.ByteFlagToBool(advice.JumpModel.Enable);
            ConvertValue.SelectIndex(cmb_JumpModelModel, advice.JumpModel.Model);
            txb_JumpModelCurrent.Text = advice.JumpModel.Current.ToString();
            txb_JumpModelAims.Text = advice.JumpModel.Aims.ToString();
            txb_JumpModelTime.Text = advice.JumpModel.Time.ToString();
            // Decodes the packed name as UTF-8 and drops NUL padding, e.g. "ABC" followed by 39
            // zero bytes shows as "ABC".
            txb_JumpModelName.Text = advice.JumpModel.Name == null ? "" : Encoding.UTF8.GetString(advice.JumpModel.Name).Replace("\0", "");

            cb_RollingCode.Checked = ConvertValue.ByteFlagToBool(advice.RollingCode.Enable);
            txb_RollingCodeLength.Text = advice.RollingCode.Length.ToString();
            ConvertValue.SelectIndex(cmb_RollingCodeBigEnable, advice.RollingCode.BigEnable);
            txb_RollingCodeStartAddr.Text = ToHex(advice.RollingCode.StartAddr);
            txb_RollingCodeInitialVal.Text = ToHex(advice.RollingCode.InitialVal);
            txb_RollingCodeStepVal.Text = advice.RollingCode.StepVal.ToString();

            cb_CustomData.Checked = ConvertValue.ByteFlagToBool(advice.CustomData.Enable);
            ConvertValue.SelectIndex(cmb_CustomDataBigEnable, advice.CustomData.BigEnable);
            txb_CustomDataLength.Text = advice.CustomData.Length.ToString();
            txb_CustomDataStartAddr.Text = ToHex(advice.CustomData.StartAddr);

            cb_UidEncryption.Checked = ConvertValue.ByteFlagToBool(advice.UidEncryption.UidEncryptionEnabled);
            ConvertValue.SelectIndex(cmb_UidPwdLen, advice.UidEncryption.UidPwdLen);
            ConvertValue.SelectIndex(cmb_UidMode, advice.UidEncryption.UidMode);
            ConvertValue.SelectIndex(cmb_UidAlgorithm, advice.UidEncryption.UidAlgorithm);
            txb_UidPwdStartAddr.Text = ToHex(advice.UidEncryption.UidPwdStartAddr);
            // A null constant is shown as 24 zero bytes.
            uidShow_Constant.SetUid(advice.UidEncryption.UidConstant ?? new byte[24]);

            cb_UidRange.Checked = ConvertValue.ByteFlagToBool(advice.UidRanage.UidRangeEnable);
            txb_UidLenght.Text = advice.UidRanage.UidLenght.ToString();
            txb_UidOffsetStart.Text = advice.UidRanage.UidOffsetStart.ToString();
            txb_UidOffsetEnd.Text = advice.UidRanage.UidOffsetEnd.ToString();
            // Only the first UidLenght bytes of each 16-byte bound are displayed.
            txb_UidRangeStart.Text = UidToHex(advice.UidRanage.UidRangeStart, advice.UidRanage.UidLenght);
            txb_UidRangeEnd.Text = UidToHex(advice.UidRanage.UidRangeEnd, advice.UidRanage.UidLenght);

            cb_Random.Checked = ConvertValue.ByteFlagToBool(advice.Random.Enable);
            // EditRandom 直接修改传入的列表，每次给一个新列表
            List<RandomNumModel> nums = new List<RandomNumModel>();
            if (advice.Random.RandomNums != null)
                nums.AddRange(advice.Random.RandomNums.Take(Math.Min(advice.Random.Count, advice.Random.RandomNums.Length)));
            editRandom_function.SetRandomNums(nums);

            cb_Cea.Checked = ConvertValue.ByteFlagToBool(advice.Cea.Enable);
            txb_CeaTimeOut.Text = advice.Cea.TimeOut.ToString();
            txb_CeaParT0.Text = advice.Cea.ParT0.ToString();
            txb_CeaParT1.Text = advice.Cea.ParT1.ToString();
            txb_CeaParT2.Text = advice.Cea.ParT2.ToString();
            txb_CeaParT3.Text = advice.Cea.ParT3.ToString();
            txb_CeaPar0.Text = ToHex(advice.Cea.Par0);
            txb_CeaPar1.Text = ToHex(advice.Cea.Par1);
            txb_CeaPar2.Text = ToHex(advice.Cea.Par2);
            txb_CeaPar3.Text = ToHex(advice.Cea.Par3);
            txb_CeaAddr.Text = ToHex(advice.Cea.Addr);
            txb_CeaSize.Text = advice.Cea.Size.ToString();
            txb_CeaRamSize.Text = advice.Cea.RamSize.ToString();

            cb_BootCode.Checked = ConvertValue.ByteFlagToBool(advice.BootCode.Enable);
            ConvertValue.SelectIndex(cmb_BootCodeModel, advice.BootCode.EndEnable);
            txb_BootCodeCacheAddr.Text = ToHex(advice.BootCode.CacheAddr);
            txb_BootCodeStartAddr.Text = ToHex(advice.BootCode.StartAddr);
            txb_BootCodeTimeOut.Text = advice.BootCode.TimeOut.ToString();
            // Needed because setting the checkboxes above only raises CheckedChanged when their
            // value changes.
            RefreshAdviceEnable();
        }

        /// <summary>
        /// 功能的使能框控制同一分组内其他控件
        /// </summary>
        private void RefreshAdviceEnable()
        {
            foreach (CheckBox cb in new CheckBox[] { cb_JumpModel, cb_RollingCode, cb_CustomData, cb_UidEncryption, cb_UidRange, cb_Random, cb_Cea, cb_BootCode })
            {
                // Relies on each function checkbox sitting in its own container: every other
                // control in that parent follows the checkbox, e.g. unticking cb_Cea disables all
                // its siblings.
                foreach (Control c in cb.Parent.Controls)
                {
                    if (c != cb)
                        c.Enabled = cb.Checked;
                }
            }
        }

        /// <summary>
        /// CheckedChanged handler shared by the function checkboxes.
        /// </summary>
        private void cb_Advice_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAdviceEnable();
        }
        #endregion

        #region CEA / BootCode 文件
        private void btn_CeaFile_Click(object sender, EventArgs e)
        {
            // A cancelled dialog gives null and leaves the current file unchanged.
            string path = SelectFile();
            if (path != null)
                SetCeaFile(path);
        }

        private void btn_BootCodeFile_Click(object sender, EventArgs e)
        {
            string path = SelectFile();
            if (path != null)
                SetBootCodeFile(path);
        }

        /// <summary>
        /// Single file of any extension; null means the dialog was cancelled.
        /// </summary>
        private static string SelectFile()
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "*.*|*.*";
            fd.Multiselect = false;
            return fd.ShowDialog() == DialogResult.OK ? fd.FileName : null;
        }

        /// <summary>
        /// 读入 CEA 文件；CeaPath 为文件名（镜像文件中保存 42 字节），path 为 null 时清除
        /// </summary>
        internal void SetCeaFile(string path)
        {
            // The text box shows the full path, while globalInfo keeps only the file name and the
            // file's bytes.
            txb_CeaFile.Text = path ?? "";
            // Without globalInfo only the displayed path changes and no file is read.
            if (globalInfo == null) return;
            globalInfo.CeaPath = path == null ? "" : Path.GetFileName(path);
            // The whole file is read now; a null path clears the data, so an enabled CEA function
            // is then refused in GetAdviceConfig.
            globalInfo.CeaData = path == null ? null : new List<byte>(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 读入 BootCode 文件，规则同 SetCeaFile
        /// </summary>
        internal void SetBootCodeFile(string path)
        {
            txb_BootCodeFile.Text = path ?? "";
            if (globalInfo == null) return;
            globalInfo.BootCodePath = path == null ? "" : Path.GetFileName(path);
            globalInfo.BootCodeData = path == null ? null : new List<byte>(File.ReadAllBytes(path));
        }
        #endregion

        #region 输入转换
        /// <summary>
        /// 读取十进制或十六进制（可带 0x）数字；check 为 true 时空值或超出 [min, max] 被拒绝
        /// </summary>
        private uint ReadNum(TextBox tb, Control lab, bool hex, uint min, uint max, bool check, ref ApplicationStatus status)
        {
            // Example: hex "0x1F" loses its prefix and parses as 31, while decimal "1F" fails.
            string s = tb.Text.Trim();
            if (hex && (s.StartsWith("0x") || s.StartsWith("0X")))
                s = s.Substring(2);
            uint v;
            // NumberStyles.None accepts digits only, so a sign, inner spaces or group separators
            // fail; AllowHexSpecifier takes hex digits without a prefix. A parse failure and an
            // out-of-range value are handled alike.
            if (uint.TryParse(s, hex ? NumberStyles.AllowHexSpecifier : NumberStyles.None, CultureInfo.InvariantCulture, out v)
                && v >= min && v <= max)
                return v;
            // When the field's function is off, errors are silent; the range is shown in hex for
            // hex fields, e.g. "00000000~FFFFFFFF (HEX)", and in decimal otherwise, e.g.
            // "0~65535".
            if (check)
                Refuse(lab, hex ? ToHex(min) + "~" + ToHex(max) + " (HEX)" : min + "~" + max, ref status);
            // Any rejected input is stored as 0, whether or not it was refused.
            return 0;
        }

        /// <summary>
        /// UID：恰好 len 字节的十六进制，存入 16 字节数组的开头
        /// </summary>
        private byte[] ReadUid(TextBox tb, Control lab, int len, bool check, ref ApplicationStatus status)
        {
            // Always 16 bytes, zero past len, and all zero when the text is rejected.
            byte[] uid = new byte[16];
            string s = tb.Text.Replace(" ", "");
            // Spaces are removed before the check, so "01 02" is taken as 0102; len*2 is given as
            // both bounds, e.g. 24 digits for a 12-byte UID.
            if (ControlCheck.checkHexNumberValue(s, len * 2, len * 2))
                Array.Copy(Utils.StrHexArrToBytes(s), uid, len);
            else if (check)
                Refuse(lab, len + " Byte HEX", ref status);
            return uid;
        }

        /// <summary>
        /// 拒绝一个输入：状态改为 CMD_PARAMETER_ERROR，日志写出项目名（lab 的文字）和允许的范围
        /// </summary>
        private void Refuse(Control lab, string range, ref ApplicationStatus status)
        {
            // Only ever sets the error state and never resets it, so the caller sets status before
            // calling a Get method.
            status = ApplicationStatus.CMD_PARAMETER_ERROR;
            // Example: label "Time:" with range "0~65535" logs the error text followed by "：Time
            // 0~65535" in red; this needs globalInfo and its logger.
            globalInfo.LogInfo.LogInfo(ControlShowValue.CMD_PARAMETER_ERROR + "：" + lab.Text.TrimEnd('：', ':') + "  " + range, Color.Red);
        }

        private static string ToHex(uint v)
        {
            // Eight uppercase digits, e.g. 0x1F becomes "0000001F".
            return Convert.ToString(v, 16).ToUpper().PadLeft(8, '0');
        }

        private static string UidToHex(byte[] uid, int len)
        {
            if (uid == null) return "";
            // Shows at most len bytes, fewer if the array is shorter, as uppercase hex without
            // spaces.
            return Utils.byteArrayHexToStrWithoutSpace(uid.Take(Math.Min(len, uid.Length)).ToArray()).ToUpper();
        }
        #endregion
    }
}
