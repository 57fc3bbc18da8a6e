/*
 * A dialog that lists each range from AddrCheck.GetAddrRanges as addrInfo followed by its range
 * text. The picked range is exposed through Ranage. OK sets DialogResult to OK so the caller can
 * then read Ranage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MIROZA.FileUtils.P400;

namespace MIROZA.SubForm.OtherForm
{
    /// <summary>
    /// 芯片 ROM 范围重叠时由用户选择固件所属的地址范围；直接关闭时取消添加
    /// </summary>
    public partial class FormGetAddrRange : Form
    {
        /// <summary>
        /// Kept in the same order as the combo items, so a combo index maps directly to a range.
        /// </summary>
        private List<AddrRanage> ranges;

        /// <summary>
        /// 选择的地址范围
        /// </summary>
        internal AddrRanage Ranage { get; private set; }

        public FormGetAddrRange(GlobalInfo globalInfo)
        {
            InitializeComponent();
            LanguageSet.SetFormLanguage(this);
            // 只在不支持 ELF 的芯片上打开，范围即 FileAddOrDel.GetAddrRangeOfN76E 检查的：型号范围，无则 ROM 范围
            ranges = AddrCheck.GetAddrRanges(globalInfo);
            foreach (AddrRanage range in ranges)
                cmb_Range.Items.Add(range.addrInfo + " " + AddrCheck.RangeText(range));
            if (cmb_Range.Items.Count > 0)
                cmb_Range.SelectedIndex = 0;
        }

        private void cmb_Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex in the constructor fires this handler, so Ranage already holds
            // the first range before any user action. If the list is empty, Ranage keeps its
            // default.
            Ranage = ranges[cmb_Range.SelectedIndex];
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
