/*
 * A dialog for placing a BIN firmware image: the user picks a range from AddrCheck.GetAddrRanges
 * and types a hex start address. The address is refilled with the range minimum whenever the
 * choice changes. OK validates the address against the chosen range and only then sets StartAddr,
 * Ranage and DialogResult OK; bad input shows a message and keeps the dialog open. Cancel leaves
 * both properties at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using MIROZA.SubForm.ControlAbout;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// BIN 固件：选择所属地址范围并输入起始地址，确定后 DialogResult 为 OK
    /// </summary>
    public partial class FormGetFwStartAddr : Form
    {
        private List<AddrRanage> ranges;

        /// <summary>
        /// 输入的起始地址
        /// </summary>
        public UInt32 StartAddr { get; private set; }

        /// <summary>
        /// 选择的地址范围
        /// </summary>
        internal AddrRanage Ranage { get; private set; }

        public FormGetFwStartAddr(GlobalInfo globalInfo)
        {
            InitializeComponent();
            LanguageSet.SetFormLanguage(this);
            // The designer's MaxLength of 8 hex digits keeps the typed value within UInt32.
            txb_StartAddr.KeyPress += ControlCheck.Hex_KeyPress;
            // 可用范围与 HEX/S19 查找范围时相同
            ranges = AddrCheck.GetAddrRanges(globalInfo);
            foreach (AddrRanage range in ranges)
                cmb_Range.Items.Add(range.addrInfo + " " + AddrCheck.RangeText(range));
            if (cmb_Range.Items.Count > 0)
                cmb_Range.SelectedIndex = 0;
        }

        private void cmb_Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 默认起始地址为所选范围的起始地址
            txb_StartAddr.Text = Convert.ToString(ranges[cmb_Range.SelectedIndex].minAddr, 16).PadLeft(8, '0').ToUpper();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Reached only when the range list is empty, since the constructor otherwise selects
            // the first item.
            if (cmb_Range.SelectedIndex < 0)
            {
                MessageBox.Show(ControlShowValue.Log_GetAddrRange_Err);
                return;
            }
            AddrRanage range = ranges[cmb_Range.SelectedIndex];
            string text = txb_StartAddr.Text.Trim();
            // 起始地址须在所选范围内，否则提示并留在本窗口
            if (!ControlCheck.checkHexNumberValue(text, 1, 8) ||
                Convert.ToUInt32(text, 16) < range.minAddr || Convert.ToUInt32(text, 16) > range.maxAddr)
            {
                MessageBox.Show(ControlShowValue.Log_AddrRange_Err + " 0x" + text);
                return;
            }
            StartAddr = Convert.ToUInt32(text, 16);
            Ranage = range;
            DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
