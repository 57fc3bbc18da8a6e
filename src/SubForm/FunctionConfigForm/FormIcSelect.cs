/*
 * Drives a three-level chip choice and shows the chosen model's address ranges. Choosing a
 * manufacturer fills the series box, and choosing a series fills the model box. Each step selects
 * the first entry, which fires the next handler in turn. Each handler stores its choice in
 * globalInfo. The model handler refreshes the algorithm page first and then the range list. The
 * notifyMain flag keeps MainForm from being told about selections made by the constructor or by
 * ShowIcInfo.
 */
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    /// <summary>
    /// 芯片选择：厂商 -> 系列 -> 型号，并显示所选型号的地址范围
    /// </summary>
    public partial class FormIcSelect : Form
    {
        private MainForm main;
        private GlobalInfo globalInfo;
        private FormFlmConfig formFlmConfig;

        /// <summary>
        /// false 时选择变化不通知主界面（构造时、同步镜像文件时）
        /// </summary>
        private bool notifyMain = false;

        /// <summary>
        /// 构造时建立上下级关系并选中第一个芯片，MainForm.SetLanguage 紧接着就要读 CurrentIcModel
        /// </summary>
        public FormIcSelect(MainForm main, FormFlmConfig formFlmConfig)
        {
            InitializeComponent();
            this.main = main;
            this.globalInfo = main.GlobalInfo;
            this.formFlmConfig = formFlmConfig;

            globalInfo.AdjustmentSuperior();
            cmb_IcManuf.Items.AddRange(globalInfo.IcManufList.ToArray());
            if (cmb_IcManuf.Items.Count > 0)
                cmb_IcManuf.SelectedIndex = 0;
            // From here on, user selections notify MainForm.
            notifyMain = true;
        }

        #region 选择事件
        private void cmb_IcManuf_SelectedIndexChanged(object sender, EventArgs e)
        {
            IcManufactor manuf = cmb_IcManuf.SelectedItem as IcManufactor;
            // A null selected item, from an empty or cleared box, makes the handler return without
            // changing globalInfo.
            if (manuf == null) return;
            globalInfo.CurrentIcManuf = manuf;
            cmb_IcSerial.Items.Clear();
            cmb_IcSerial.Items.AddRange(manuf.IcSerials.ToArray());
            if (cmb_IcSerial.Items.Count > 0)
                cmb_IcSerial.SelectedIndex = 0;
        }

        private void cmb_IcSerial_SelectedIndexChanged(object sender, EventArgs e)
        {
            IcSerial serial = cmb_IcSerial.SelectedItem as IcSerial;
            if (serial == null) return;
            globalInfo.CurrentIcSerial = serial;
            // MainForm is told about the series before the model box is refilled, so at that point
            // CurrentIcModel is still the previous model.
            if (notifyMain)
                main.IcSerialChange();
            cmb_IcModel.Items.Clear();
            cmb_IcModel.Items.AddRange(serial.IcModels.ToArray());
            if (cmb_IcModel.Items.Count > 0)
                cmb_IcModel.SelectedIndex = 0;
        }

        private void cmb_IcModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            IcModel model = cmb_IcModel.SelectedItem as IcModel;
            if (model == null) return;
            globalInfo.CurrentIcModel = model;
            // 算法页先按新型号刷新，地址范围里显示它选中的算法
            formFlmConfig.ShowAddrRange();
            RefreshAddrRange();
            if (notifyMain)
                main.IcModelChange();
        }
        #endregion

        /// <summary>
        /// 选中 IcInfo 描述的芯片（保存的芯片或镜像文件中的芯片）
        /// isChange 为 false 时不通知主界面，由调用者自己刷新配置
        /// </summary>
        internal void ShowIcInfo(IcInfo icInfo, bool isChange = true)
        {
            IcModel model = globalInfo.GetIcModel(icInfo.IcManufacturer, icInfo.IcSerial, icInfo.IcModel);
            if (model == null) return;
            // These comparisons are made before any selection, because the handlers below
            // overwrite CurrentIcSerial and CurrentIcModel.
            bool serialChanged = model.IcSerial != globalInfo.CurrentIcSerial;
            bool modelChanged = model != globalInfo.CurrentIcModel;

            // 逐级选中，中间经过的芯片不通知主界面
            notifyMain = false;
            // Setting an item that is already selected fires no event. A new manufacturer first
            // cascades to its first series and model, which the next two lines then override.
            cmb_IcManuf.SelectedItem = model.IcSerial.IcManufactor;
            cmb_IcSerial.SelectedItem = model.IcSerial;
            cmb_IcModel.SelectedItem = model;
            notifyMain = true;

            // With isChange false, only the boxes and globalInfo change, and MainForm is not
            // called.
            if (!isChange) return;
            if (serialChanged)
                main.IcSerialChange();
            if (modelChanged)
                main.IcModelChange();
        }

        /// <summary>
        /// 刷新当前型号的内核及 ROM/RAM/算法/选项字节地址范围
        /// </summary>
        public void RefreshAddrRange()
        {
            IcModel model = globalInfo.CurrentIcModel;
            lv_AddrRange.Items.Clear();
            if (model == null) return;

            // A null core buffer is shown as an empty string.
            lab_IcCoreValue.Text = Utils.GetStrOfBufferDelSpace(model.IcModelPack.IcModelDcore ?? new byte[0]);
            foreach (IROM rom in model.IRomList)
                AddRangeRow("ROM", Utils.GetStrOfBufferDelSpace(rom.Id ?? new byte[0]), rom.StartAddr, rom.Size);
            foreach (IRAM ram in model.IRamList)
                AddRangeRow("RAM", Utils.GetStrOfBufferDelSpace(ram.Id ?? new byte[0]), ram.StartAddr, ram.Size);
            // The FLM rows come from the algorithm page, which is why ShowAddrRange must run
            // before this method on a model change.
            foreach (ElfFileInFo elf in formFlmConfig.GetAllElfFileInfo())
                AddRangeRow("FLM", elf.ToString(), elf.Start, elf.Size);
            // The option-byte row appears only when the maximum address is non-zero. Its size
            // counts both ends, so min 0x100 and max 0x10F give 0x10.
            if (model.IcModelPack.OptionByteMaxAddr != 0)
                AddRangeRow("OB", model.OpType, model.IcModelPack.OptionByteMinAddr,
                    model.IcModelPack.OptionByteMaxAddr - model.IcModelPack.OptionByteMinAddr + 1);
        }

        private void AddRangeRow(string type, string name, UInt32 start, UInt32 size)
        {
            ListViewItem item = new ListViewItem(type);
            item.SubItems.Add(name);
            // Start and size are both shown as "0x" plus 8 uppercase hex digits.
            item.SubItems.Add("0x" + Convert.ToString(start, 16).PadLeft(8, '0').ToUpper());
            item.SubItems.Add("0x" + Convert.ToString(size, 16).PadLeft(8, '0').ToUpper());
            lv_AddrRange.Items.Add(item);
        }
    }
}
