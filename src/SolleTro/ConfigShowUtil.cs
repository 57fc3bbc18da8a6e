/*
 * Fills the shared configuration text view in globalInfo.ConfigInfo with a readable dump of one
 * P400 file model. The IC model name is written first, then the IC model is looked up from the
 * file's manufacturer, serial and model fields. Its option pack picks which value-to-text list
 * each IC-dependent setting is shown through. Sections then follow in a fixed order: file limits,
 * basic settings, and the advanced features (jump, rolling code, custom data, UID encryption, UID
 * range, random numbers, option bytes, CEA, boot code). Each section heading is blue and each
 * value line is black, and a feature's detail lines appear only when its enable flag is set.
 */
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.SubForm.ControlAbout;
using System;
using System.Drawing;
using System.Text;

namespace MIROZA.SolleTro
{
    /// <summary>
    /// Has a single static method and keeps no state. The output goes into globalInfo.ConfigInfo,
    /// which the caller owns.
    /// </summary>
    internal class ConfigShowUtil
    {
        /// <summary>
        /// 配置信息显示
        /// </summary>
        public static void ShowP400FileModelConfig(P400FileModel fileModel, GlobalInfo globalInfo)
        {
            // The view is cleared first, so each call replaces the previous file's dump instead of
            // adding to it.
            globalInfo.ConfigInfo.Clear();
            //IC信息
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_IcModelName + Encoding.Default.GetString(fileModel.IcInfo.IcModelName).Replace("\0", ""), Color.Black);
            // If no IC model matches these three fields, the method stops after the name line.
            // Nothing else is shown, because the per-IC option lists further down need
            // icModel.IcModelPack.
            IcModel icModel = globalInfo.GetIcModel(fileModel.IcInfo.IcManufacturer, fileModel.IcInfo.IcSerial, fileModel.IcInfo.IcModel);
            if (icModel == null)
            {
                return;
            }
            // The fields of this pack (Erase, CheckType, ReadProtectLevel, SwdSpeed, Voltage) are
            // used as indexes into ControlValue lists. The list at each index supplies the display
            // text for the matching basic setting of this IC.
            IcModelPackStruct icModelPack = icModel.IcModelPack;
            //文件限制信息
            globalInfo.ConfigInfo.LogInfo("");
            // Headings are written in blue and values in black. Calls that give no color use
            // whatever color LogInfo uses by default.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_FileLimitInfo, Color.Blue);
            // The stored byte is used directly as an index into ControlValue.passwordModel. The ?.
            // operator turns a null entry into null, and string concatenation shows null as
            // nothing, so only the label appears.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_FileEncryptionEnable + ControlValue.passwordModel[fileModel.FileLimitInfo.FileEncryptionEnable]?.ToString());
            // The description is decoded as UTF-8, while the IC name and the other text fields use
            // Encoding.Default. Replace strips NUL characters so zero bytes left in the buffer do
            // not show in the text.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_FileDesc + Encoding.UTF8.GetString(fileModel.FileLimitInfo.FileDesc).Replace("\0", ""), Color.Black);
            for (int i = 0; i < fileModel.FileLimitInfo.RemoteSerialNum; i++)
            {
                // Serial numbers are packed back to back, 24 bytes each, and RemoteSerialNum says
                // how many to read. For example, i = 2 takes bytes 48 to 71, which is shown as
                // entry "3:" in hex.
                byte[] serial = Utils.GetSubArray(fileModel.FileLimitInfo.RemotlSerialNumList, i * 24, 24);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_DevSN + (i + 1).ToString() + ":" + Utils.byteArrayHexToString(serial));
            }
            // Any nonzero BindMark counts as set and adds only the blue tip line, with no value.
            if (fileModel.FileLimitInfo.BindMark != 0)
            {
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_FileTip, Color.Blue);
            }
            //基本配置信息
            globalInfo.ConfigInfo.LogInfo("");
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BasicConfig, Color.Blue);
            // ByteFlagToBool turns the stored flag byte into a bool, and bool.ToString() shows it
            // as "True" or "False".
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoRemoveReadProt + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.AutoRemoveReadProt).ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_FlashEraseMethod + ConvertValue.GetControlParameterStrOfValue<EraseModel>(ControlValue.eraseList[icModelPack.Erase], fileModel.BasicConfig.FlashEraseMethod), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_NeedCheck + ConvertValue.GetControlParameterStrOfValue<CheckTypeModel>(ControlValue.checkTypeList[icModelPack.CheckType], fileModel.BasicConfig.NeedCheck), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_ReadProtctionLevel + ConvertValue.GetControlParameterStrOfValue<ReadProtectModel>(ControlValue.readProteceList[icModelPack.ReadProtectLevel], fileModel.BasicConfig.ReadProtctionLevel), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_SwdSpeed + ConvertValue.GetControlParameterStrOfValue<SwdSpeedModel>(ControlValue.swdSpeedList[icModelPack.SwdSpeed], fileModel.BasicConfig.SwdSpeed), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_VoltageLevel + ConvertValue.GetControlParameterStrOfValue<VoltageModel>(ControlValue.voltageList[icModelPack.Voltage], fileModel.BasicConfig.VoltageLevel), Color.Black);
            // Unlike the lines above, auto-run, machine signal and reset mode use one fixed
            // ControlValue list that does not depend on the IC.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoRunAfterPrograme + ConvertValue.GetControlParameterStrOfValue<ControlParameter>(ControlValue.autoRunList, fileModel.BasicConfig.AutoRunAfterPrograme), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Buzzer + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.Buzzer).ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Led + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.Led).ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BurnDataEncryption + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.BurnDataEncryption).ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_MachineSignal + ConvertValue.GetControlParameterStrOfValue<MachineSignalModel>(ControlValue.machineSignalList, fileModel.BasicConfig.MachineSignal), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_ProgrameTimesEnable + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.ProgrameTimesEnable).ToString(), Color.Black);
            // The maximum count is printed as a plain number, whatever the value of
            // ProgrameTimesEnable.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_ProgrameTimesMax + fileModel.BasicConfig.ProgrameTimesMax.ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoStartProgrameEnabled + ConvertValue.ByteFlagToBool(fileModel.BasicConfig.AutoStartProgrameEnabled).ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoStartProgrameModel + ConvertValue.GetControlParameterStrOfValue<ResetModel>(ControlValue.resetList, fileModel.BasicConfig.AutoStartProgrameModel), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoStartProgrameTime + fileModel.BasicConfig.AutoStartProgrameTime.ToString(), Color.Black);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AutoStartProgrameRescan + fileModel.BasicConfig.AutoStartProgrameRescan.ToString(), Color.Black);
            // Convert.ToString(value, 16) gives lowercase hex with no leading zeros. For example,
            // 255 is shown as "0xff".
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CheckValue + "（HEX）：0x" + Convert.ToString(fileModel.BasicConfig.CheckValue, 16), Color.Black);
            //功能选项(高级)
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_AdviceConfig, Color.Blue);
            //跳转到 
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModel + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.JumpModel.Enable).ToString(), Color.Black);
            // The mode, current, target, time and name are listed only when the jump feature is
            // enabled. Otherwise the section is just its enable line.
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.JumpModel.Enable))
            {
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModelModel + ConvertValue.GetControlParameterStrOfValue<ControlParameter>(ControlValue.jumpModleList, fileModel.AdviceConfig.JumpModel.Model), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModelCurrent + fileModel.AdviceConfig.JumpModel.Current.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModelAims + fileModel.AdviceConfig.JumpModel.Aims.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModelTime + fileModel.AdviceConfig.JumpModel.Time.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_JumpModelName + Encoding.Default.GetString(fileModel.AdviceConfig.JumpModel.Name).Replace("\0", ""), Color.Black);
            }
            //滚动码
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_RollingCode, Color.Blue);
            // The same label, Cfg_Enable, is used for the enable line of every advanced section.
            // The blue heading just before it is what tells the sections apart.
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.RollingCode.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.RollingCode.Enable))
            {
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Length + fileModel.AdviceConfig.RollingCode.Length.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BigEnable + ConvertValue.GetControlParameterStrOfValue<EndianModel>(ControlValue.endianList, fileModel.AdviceConfig.RollingCode.BigEnable), Color.Black);
                // ToString("X") gives uppercase hex with no prefix, so 255 is shown as "FF". The
                // custom data and UID addresses use Convert.ToString(..., 16) and would show the
                // same value as "ff".
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Addr + fileModel.AdviceConfig.RollingCode.StartAddr.ToString("X"), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_InitialVal + fileModel.AdviceConfig.RollingCode.InitialVal.ToString("X"), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_StepVal + fileModel.AdviceConfig.RollingCode.StepVal.ToString(), Color.Black);
            }
            //自定义数据
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CustomData, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.CustomData.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.CustomData.Enable))
            {
                // The custom data byte order is shown through the shared endianList. The UID
                // encryption section below does the same with UidMode, under the same
                // Cfg_BigEnable label.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BigEnable + ConvertValue.GetControlParameterStrOfValue<EndianModel>(ControlValue.endianList, fileModel.AdviceConfig.CustomData.BigEnable), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Length + fileModel.AdviceConfig.CustomData.Length.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Addr + Convert.ToString(fileModel.AdviceConfig.CustomData.StartAddr, 16), Color.Black);
            }
            //uid加密
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidEncryption, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.UidEncryption.UidEncryptionEnabled).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.UidEncryption.UidEncryptionEnabled))
            {
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Length + fileModel.AdviceConfig.UidEncryption.UidPwdLen.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BigEnable + ConvertValue.GetControlParameterStrOfValue<EndianModel>(ControlValue.endianList, fileModel.AdviceConfig.UidEncryption.UidMode), Color.Black);
                // The algorithm value is printed as its raw number, with no lookup list.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidAlgorithm + fileModel.AdviceConfig.UidEncryption.UidAlgorithm.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Addr + Convert.ToString(fileModel.AdviceConfig.UidEncryption.UidPwdStartAddr, 16), Color.Black);
                // The UID constant byte array is shown in hex through Utils.byteArrayHexToString.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Constant + Utils.byteArrayHexToString(fileModel.AdviceConfig.UidEncryption.UidConstant), Color.Black);
            }
            //UID范围
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidRanage, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.UidRanage.UidRangeEnable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.UidRanage.UidRangeEnable))
            {
                // The length and the start and end offsets are printed in decimal. The range
                // bounds on the next lines are byte arrays and are shown in hex.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidLenght + fileModel.AdviceConfig.UidRanage.UidLenght.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidOffsetStart + fileModel.AdviceConfig.UidRanage.UidOffsetStart.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidOffsetEnd + fileModel.AdviceConfig.UidRanage.UidOffsetEnd.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidRangeStart + Utils.byteArrayHexToString(fileModel.AdviceConfig.UidRanage.UidRangeStart), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_UidRangeEnd + Utils.byteArrayHexToString(fileModel.AdviceConfig.UidRanage.UidRangeEnd), Color.Black);
            }
            //随机数
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Random, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.Random.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.Random.Enable))
            {
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_RandomCount + fileModel.AdviceConfig.Random.Count.ToString(), Color.Black);
                // The loop runs Count times and reads RandomNums[i] for each pass. Each entry is
                // shown on one line as a hex start address followed by its decimal length.
                for (int i = 0; i < fileModel.AdviceConfig.Random.Count; i++)
                {
                    globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Addr + Convert.ToString(fileModel.AdviceConfig.Random.RandomNums[i].StartAddr, 16) + ControlShowValue.Cfg_Length + fileModel.AdviceConfig.Random.RandomNums[i].Lenght.ToString(), Color.Black);
                }
            }
            //指定option bytes（配置字）
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_OptionByte, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.OptionByte.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.OptionByte.Enable))
            {
                // The option byte name is decoded with Encoding.Default, and its NUL characters
                // are stripped just like the IC and jump names.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_OptionByteName + Encoding.Default.GetString(fileModel.AdviceConfig.OptionByte.Name).Replace("\0", ""), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_OptionByteCount + fileModel.AdviceConfig.OptionByte.Count.ToString(), Color.Black);
                // One line is written per configured option byte, with both the address and the
                // value in lowercase hex. Count sets how many OptionBytes entries are read.
                for (int i = 0; i < fileModel.AdviceConfig.OptionByte.Count; i++)
                {
                    globalInfo.ConfigInfo.LogInfo(ControlShowValue.Addr + Convert.ToString(fileModel.AdviceConfig.OptionByte.OptionBytes[i].Addr, 16) + ControlShowValue.Cfg_Value + Convert.ToString(fileModel.AdviceConfig.OptionByte.OptionBytes[i].Value, 16), Color.Black);
                }
            }
            //CEA
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Cea, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.Cea.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.Cea.Enable))
            {
                // All CEA fields are printed with ToString() in decimal, including Addr, Size and
                // RamSize. This differs from the hex addresses shown in the other sections.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaTimeOut + fileModel.AdviceConfig.Cea.TimeOut.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaParT0 + fileModel.AdviceConfig.Cea.ParT0.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaParT1 + fileModel.AdviceConfig.Cea.ParT1.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaParT2 + fileModel.AdviceConfig.Cea.ParT2.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaParT3 + fileModel.AdviceConfig.Cea.ParT3.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaPar0 + fileModel.AdviceConfig.Cea.Par0.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaPar1 + fileModel.AdviceConfig.Cea.Par1.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaPar2 + fileModel.AdviceConfig.Cea.Par2.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaPar3 + fileModel.AdviceConfig.Cea.Par3.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaAddr + fileModel.AdviceConfig.Cea.Addr.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaSize + fileModel.AdviceConfig.Cea.Size.ToString(), Color.Black);
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_CeaRamSize + fileModel.AdviceConfig.Cea.RamSize.ToString(), Color.Black);
            }
            //BootCode
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BootCode, Color.Blue);
            globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_Enable + ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.BootCode.Enable).ToString(), Color.Black);
            if (ConvertValue.ByteFlagToBool(fileModel.AdviceConfig.BootCode.Enable))
            {
                // These boot code lines give no color argument. The mode text comes from looking
                // up EndEnable in BootCodeModelList. The cache and start addresses are shown in
                // lowercase hex, and the timeout in decimal.
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BootCodeModel + ConvertValue.GetControlParameterStrOfValue<ControlParameter>(ControlValue.BootCodeModelList, fileModel.AdviceConfig.BootCode.EndEnable));
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BootCodeCacheAddr + Convert.ToString(fileModel.AdviceConfig.BootCode.CacheAddr, 16));
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BootCodeStartAddr + Convert.ToString(fileModel.AdviceConfig.BootCode.StartAddr, 16));
                globalInfo.ConfigInfo.LogInfo(ControlShowValue.Cfg_BootCodeTimeOut + fileModel.AdviceConfig.BootCode.TimeOut.ToString());
            }
        }
    }
}
