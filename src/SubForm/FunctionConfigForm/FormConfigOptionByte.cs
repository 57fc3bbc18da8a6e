/*
 * Builds an editor for a chip model's option bytes and moves their values between the page, the
 * OptionByte structure and byte lists read from HEX files. IcModelChange rebuilds the page from
 * the current model's OP_IC_Type, and AddRegister adds one titled panel per register. Each
 * register keeps the same slot in three parallel lists: defaults, txbList and descList. Typing in
 * a value box goes through SyncRegister to the bit-field editors. GetOptionByte reads the page,
 * ShowOptionByte writes values back by address, and ConvertOptionByte merges file bytes into the
 * page's registers.
 */
using MIROZA.ControlUser;
using MIROZA.EntityClass;
using MIROZA.FWInfo;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using MIROZA.SubForm.ControlAbout;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    /// <summary>
    /// 选项字节：按当前型号的 OP_IC_Type 为每个选项字节建一个 PanelTitle，
    /// 标题栏里是字节值文本框，内容是各位段的 ShowOpBitDesc
    /// </summary>
    public partial class FormConfigOptionByte : Form
    {
        /// <summary>
        /// OptionByte.OptionBytes 的长度
        /// </summary>
        private const int MaxCount = 32;

        private MainForm main;
        private GlobalInfo globalInfo;
        private OP_IC_Type opType;
        private IcModel shownModel;
        //每个选项字节：地址和默认值、值文本框、位段编辑
        private List<OptionByteModel> defaults = new List<OptionByteModel>();
        private List<TextBox> txbList = new List<TextBox>();
        private List<List<ShowOpBitDesc>> descList = new List<List<ShowOpBitDesc>>();

        public FormConfigOptionByte(MainForm main)
        {
            InitializeComponent();
            this.main = main;
            this.globalInfo = main.GlobalInfo;
        }

        #region 建立页面
        /// <summary>
        /// 按 globalInfo.CurrentIcModel 重建页面，值为选项字节的默认值，不使能
        /// </summary>
        public void IcModelChange()
        {
            // Disposing a child removes it from flp_Op.Controls, so the loop runs over a copied
            // list rather than the live collection.
            foreach (Control c in flp_Op.Controls.Cast<Control>().ToList())
                c.Dispose();
            flp_Op.Controls.Clear();
            defaults.Clear();
            txbList.Clear();
            descList.Clear();

            // The page is empty when there is no model, the model has no OpType, or OpInfo is null
            // or has no matching name. In that case the checkbox and file button stay disabled.
            opType = null;
            IcModel model = globalInfo.CurrentIcModel;
            shownModel = model;
            if (model != null && !string.IsNullOrEmpty(model.OpType) && globalInfo.OpInfo != null)
                opType = globalInfo.OpInfo.Find(o => o.Name == model.OpType);

            cb_OptionByte.Checked = false;
            cb_OptionByte.Enabled = opType != null;
            btn_AddOpFile.Enabled = opType != null;
            lab_OpType.Text = opType == null ? "" : opType.Name;
            if (opType == null) return;

            // Take(MaxCount) keeps the register count within the 32-slot OptionBytes array that
            // GetOptionByte allocates.
            foreach (OP_Register reg in opType.Registers.Take(MaxCount))
                AddRegister(reg);
        }

        private void AddRegister(OP_Register reg)
        {
            // This index is the register's slot in all three lists. It stays valid only because
            // all three lists are appended together below.
            int index = txbList.Count;
            OptionByteModel obm = new OptionByteModel();
            obm.Addr = Utils.StrHexArrToUint32(reg.Addr);
            obm.Value = Utils.StrHexArrToUint32(reg.Value);

            PanelTitle panel = new PanelTitle();
            panel.Width = 600;
            Label lab = new Label();
            lab.AutoSize = true;
            lab.Left = 8;
            lab.Top = 10;
            // The address is shown as 8 uppercase hex digits. For example, address 0x800 gives
            // "0x00000800".
            lab.Text = reg.Name + "  0x" + Convert.ToString(obm.Addr, 16).ToUpper().PadLeft(8, '0');
            panel.Panel_Top.Controls.Add(lab);
            // Tag 为默认值文本，ShowOpBitDesc 按它的位数补零显示
            TextBox tb = new TextBox();
            tb.Left = 280;
            tb.Top = 6;
            tb.Width = 100;
            tb.Tag = reg.Value;
            tb.Text = FormatValue(tb, obm.Value);
            tb.KeyPress += ControlCheck.Hex_KeyPress;
            panel.Panel_Top.Controls.Add(tb);

            int groupY = 5;
            List<ShowOpBitDesc> descs = new List<ShowOpBitDesc>();
            foreach (bit_band band in reg.BitBands)
            {
                // groupY is passed by ref, and each bit-field editor moves it down. After the loop
                // it holds the content height used for the panel's size.
                ShowOpBitDesc desc = new ShowOpBitDesc(panel, band, tb, obm, ref groupY);
                desc.RefreshRb();
                descs.Add(desc);
            }
            panel.SetPanelControlHeight(groupY);
            panel.MaxHegiht = groupY + panel.Panel_Top.Height;
            // IsExpand 为 false 时显示全部位段
            panel.IsExpand = false;

            defaults.Add(obm);
            txbList.Add(tb);
            descList.Add(descs);
            // The handler is attached only after this register is in all three lists, because
            // SyncRegister looks them up by index. It passes Focused so that bit displays are
            // redrawn only for user typing.
            tb.TextChanged += (s, e) => SyncRegister(index, tb.Focused);
            flp_Op.Controls.Add(panel);
        }

        /// <summary>
        /// 每个 ShowOpBitDesc 保存自己的选项字节副本：值文本框变化后全部更新，
        /// 用户直接在文本框输入时（refresh）同时刷新位段显示
        /// </summary>
        private void SyncRegister(int index, bool refresh)
        {
            uint value;
            // Empty, non-hex or over-8-digit text does not parse, so the change is ignored and the
            // bit editors keep the last valid value.
            if (!TryParseHex(txbList[index].Text, out value)) return;
            OptionByteModel obm = defaults[index];
            obm.Value = value;
            foreach (ShowOpBitDesc desc in descList[index])
            {
                desc.RefreshObm(obm);
                if (refresh)
                    desc.RefreshRb();
            }
        }

        private void SetRegisterValue(int index, uint value)
        {
            // SyncRegister is called directly with refresh true. This redraws the bit displays
            // even when the box is not focused or the text did not change, since no TextChanged
            // event fires then.
            txbList[index].Text = FormatValue(txbList[index], value);
            SyncRegister(index, true);
        }

        private static string FormatValue(TextBox tb, uint value)
        {
            // The cast selects Convert.ToString's base-16 overload and keeps values above
            // 0x7FFFFFFF positive. For example, 0x5A with a pad width of 4 gives "005A".
            return Convert.ToString((long)value, 16).ToUpper().PadLeft(Utils.getHexstrLenght(Convert.ToString(tb.Tag)), '0');
        }

        private static bool TryParseHex(string s, out uint value)
        {
            // AllowHexSpecifier accepts bare hex digits only, so a "0x" prefix fails to parse.
            return uint.TryParse(s.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
        }
        #endregion

        #region 读取和显示
        /// <summary>
        /// 当前页面的选项字节；文本框内容不合法时取默认值
        /// </summary>
        internal OptionByte GetOptionByte()
        {
            OptionByte ob = new OptionByte();
            // Enable is set only when the box is checked and at least one register exists.
            ob.Enable = ConvertValue.BoolFlagToByte(cb_OptionByte.Checked && txbList.Count > 0);
            ob.Name = Utils.PackStr(opType == null ? "" : opType.Name, 32);
            ob.Count = (byte)txbList.Count;
            // The array is always MaxCount long. Slots past Count keep their element type's
            // default.
            ob.OptionBytes = new OptionByteModel[MaxCount];
            for (int i = 0; i < txbList.Count; i++)
            {
                // Unparsable text leaves the value from defaults[i].
                ob.OptionBytes[i] = defaults[i];
                uint value;
                if (TryParseHex(txbList[i].Text, out value))
                    ob.OptionBytes[i].Value = value;
            }
            return ob;
        }

        /// <summary>
        /// 显示选项字节，按地址对应到当前页面的选项字节，其余保持不变
        /// </summary>
        internal void ShowOptionByte(OptionByte optionByte)
        {
            // 同步镜像文件配置时型号可能已换，先按当前型号重建页面
            if (shownModel != globalInfo.CurrentIcModel)
                IcModelChange();
            // The checkbox can be checked only when the page has registers.
            cb_OptionByte.Checked = ConvertValue.ByteFlagToBool(optionByte.Enable) && txbList.Count > 0;
            if (optionByte.OptionBytes == null) return;
            // The loop is bounded by both Count and the array length, so a Count larger than the
            // array cannot index past its end.
            for (int i = 0; i < optionByte.Count && i < optionByte.OptionBytes.Length; i++)
            {
                // Entries are matched by address, not position. Addresses not on the page are
                // skipped, and a repeated address is applied in order, so the last one wins.
                int index = defaults.FindIndex(d => d.Addr == optionByte.OptionBytes[i].Addr);
                if (index >= 0)
                    SetRegisterValue(index, optionByte.OptionBytes[i].Value);
            }
        }

        /// <summary>
        /// 把文件中逐字节的选项字节（低地址在低位）合并到当前页面的选项字节上，
        /// 有字节落在某个选项字节内时使能；页面本身不变
        /// </summary>
        internal OptionByte ConvertOptionByte(List<OptionByteModel> bytes)
        {
            // Starting from the page's values means register bytes absent from the file keep their
            // page values.
            OptionByte ob = GetOptionByte();
            if (bytes == null) return ob;
            int width = GetOpAddrWidth();
            bool found = false;
            for (int k = 0; k < ob.Count; k++)
            {
                uint addr = ob.OptionBytes[k].Addr;
                foreach (OptionByteModel fileByte in bytes)
                {
                    // A file byte belongs to a register when addr <= byte address < addr + width.
                    if (fileByte.Addr < addr || fileByte.Addr >= addr + width) continue;
                    // The offset becomes a bit position. For example, with register address 0x100
                    // and a byte at 0x102, the call gets start bit (0x102-0x100)*8 = 16 and length
                    // 8.
                    ob.OptionBytes[k].Value = Utils.SetValueOfBit(ob.OptionBytes[k].Value, (int)(fileByte.Addr - addr) * 8, 8, (int)fileByte.Value);
                    found = true;
                }
            }
            // Any matched byte turns Enable on, even if the checkbox is off.
            if (found)
                ob.Enable = 1;
            return ob;
        }

        /// <summary>
        /// 每个选项字节地址的字节数，至少为 1
        /// </summary>
        internal int GetOpAddrWidth()
        {
            // A zero or negative AddrWidth is treated as 1 byte.
            return opType == null ? 1 : Math.Max(1, opType.AddrWidth);
        }
        #endregion

        #region 从文件读取
        private void btn_AddOpFile_Click(object sender, EventArgs e)
        {
            List<FirmWareInfoObj> list = new List<FirmWareInfoObj>();
            ApplicationStatus status = FileAddOrDel.AddOptionByte(globalInfo, ref list, globalInfo.CurrentIcModel);
            // A cancel returns silently. A file with no option bytes is logged in red, and any
            // other failure or empty result goes to TipInfo.
            if (status == ApplicationStatus.CMD_STATUS_CANCEL) return;
            if (status == ApplicationStatus.CMD_FILE_NONE_OP)
            {
                globalInfo.LogInfo.LogInfo(ControlShowValue.CMD_FILE_NONE_OP, Color.Red);
                return;
            }
            if (status != ApplicationStatus.CMD_STATUS_OK || list.Count == 0)
            {
                ApplicationConstant.TipInfo(status, globalInfo);
                return;
            }
            // Only the first file in the list is applied.
            ApplyOptionByte(list[0].UserAddOptionByte);
        }

        /// <summary>
        /// 应用从文件读出的逐字节选项字节：合并到页面上显示并使能
        /// </summary>
        internal void ApplyOptionByte(List<OptionByteModel> bytes)
        {
            // The raw file bytes are stored in globalInfo before the merged values are shown on
            // the page.
            globalInfo.UserAddOptionByte = bytes;
            ShowOptionByte(ConvertOptionByte(bytes));
            globalInfo.LogInfo.LogInfo(ControlShowValue.Log_AddOp, Color.Blue);
        }
        #endregion
    }
}
