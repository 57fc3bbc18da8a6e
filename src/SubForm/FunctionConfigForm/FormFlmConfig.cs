/*
 * Lets the user add flash algorithm files and pick one entry per address group. AddElf parses a
 * chosen .FLM file and appends its range info and raw bytes to two lists in the shared GlobalInfo.
 * ShowAddrRange then rebuilds the panel: it merges those user entries with the current IC model's
 * ElfList, groups them with FindElfByAddr, and draws one GroupBox of radio buttons per group. Each
 * button keeps its entry in Tag, and GetAllElfFileInfo reads back the checked ones. Nothing is
 * drawn while CurrentIcModel is null.
 */
using MIROZA.SolleTro;
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    public partial class FormFlmConfig : Form
    {
        private GlobalInfo globalInfo;

        /// <summary>
        /// Every entry considered for display, rebuilt on each ShowAddrRange call.
        /// </summary>
        List<ElfFileInFo> elfListShow = new List<ElfFileInFo>();
        /// <summary>
        /// Entries already placed in a drawn group, so later entries of the same group are skipped.
        /// </summary>
        List<ElfFileInFo> alreadyElfList = new List<ElfFileInFo>();
        /// <summary>
        /// The radio buttons in drawing order; GetAllElfFileInfo reads selections from here.
        /// </summary>
        List<RadioButton> rbList = new List<RadioButton>();

        /// <summary>
        /// Position of the next GroupBox in the panel; ShowAddrRange resets it and ShowRb advances
        /// gbTop after each box.
        /// </summary>
        private int gbLeft = 0;
        private int gbTop = 0;

        public FormFlmConfig(GlobalInfo globalInfo)
        {
            InitializeComponent();

            this.globalInfo = globalInfo;
            ShowAddrRange();
        }

        private void btn_addFlmFile_Click(object sender, EventArgs e)
        {
            AddElf();
            // The redraw runs whatever AddElf returns. On cancel or a failed parse, the panel is
            // rebuilt from unchanged lists.
            ShowAddrRange();
        }

        private void btn_delFlmFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 添加Elf
        /// 通过主界面上的“添加Flm算法” 操作
        /// </summary>
        private ApplicationStatus AddElf()
        {
            ApplicationStatus appStatus = ApplicationStatus.CMD_ERROR_UNKNOW;

            string path = "";
            if (!GetPath(ref path))
                return ApplicationStatus.CMD_STATUS_CANCEL;

            FLM flm = new FLM(path);
            appStatus = flm.Parse();
            // Any status other than OK is passed back and neither GlobalInfo list changes.
            if (appStatus != ApplicationStatus.CMD_STATUS_OK)
                return appStatus;

            ElfFileInFo elfInfo = new ElfFileInFo();
            elfInfo.Start = flm.flm_info.support_addr;
            elfInfo.Size = flm.flm_info.support_size;
            elfInfo.Path = Utils.PackStr(Path.GetFileName(path), 50);
            elfInfo.Type = flm.fWType;
            // Each successful add puts one entry in each list: the info list for display and the
            // file list holding the bytes read from disk, both with the same Path value.
            globalInfo.UserAddElfFileList.Add(elfInfo);
            ElFFile file = new ElFFile();
            file.Data = File.ReadAllBytes(path);
            file.FileInfo = new ElfFileDataInfo() { Path = elfInfo.Path };
            globalInfo.UserAddElfList.Add(file);
            return ApplicationStatus.CMD_STATUS_OK;
        }

        /// <summary>
        /// 获取打开文件的地址
        /// </summary>
        private bool GetPath(ref string path)
        {
            path = "";
            var ofdOpenFile = new OpenFileDialog();
            ofdOpenFile.FileName = Application.StartupPath;
            ofdOpenFile.Filter = "扫写算法|*.FLM;";
            ofdOpenFile.Multiselect = false;
            if (ofdOpenFile.ShowDialog() != DialogResult.OK)
                return false;
            path = ofdOpenFile.FileName;
            return true;

        }

        /// <summary>
        /// 显示地址范围
        /// </summary>
        public void ShowAddrRange()
        {
            if (globalInfo.CurrentIcModel == null)
                return;
            // rbList is emptied along with the panel so GetAllElfFileInfo only sees buttons that
            // are currently drawn.
            rbList.Clear();
            // Clear does not dispose; the old boxes, with their buttons, are disposed here.
            for (int i = panel_AddrGroup.Controls.Count - 1; i >= 0; i--)
                panel_AddrGroup.Controls[i].Dispose();
            panel_AddrGroup.Controls.Clear();

            alreadyElfList.Clear();
            elfListShow.Clear();
            // User-added entries come first, and FindAll keeps list order, so a user-added entry
            // leads its group and becomes the checked button and the box title.
            elfListShow.AddRange(globalInfo.UserAddElfFileList);
            elfListShow.AddRange(globalInfo.CurrentIcModel.ElfList);
            gbLeft = 0;
            gbTop = 12;
            List<ElfFileInFo> rangeGroup = new List<ElfFileInFo>();
            ElfFileInFo elfFile;

            for (int i = 0; i < elfListShow.Count; i++)
            {
                elfFile = elfListShow[i];
                rangeGroup = elfListShow.FindAll(elfFile.FindElfByAddr);
                if (rangeGroup.Count == 0)
                {
                    continue;
                }

                elfFile = rangeGroup[0];
                // If the group's first entry matches anything already drawn, this group was
                // handled at an earlier index. That gives one GroupBox per group rather than one
                // per entry.
                if (alreadyElfList.FindAll(elfFile.FindElfByAddr).Count > 0)
                {
                    continue;
                }

                alreadyElfList.AddRange(rangeGroup);
                ShowRb(rangeGroup);
            }

        }

        /// <summary>
        /// 显示radiobtn
        /// 按GroupBox进行显示
        /// </summary>
        /// <param name="elfList"></param>
        private void ShowRb(List<ElfFileInFo> elfList)
        {
            if (elfList.Count == 0)
                return;

            //创建groupBox控件
            GroupBox groupBox = new GroupBox();
            groupBox.Left = gbLeft;
            groupBox.Top = gbTop;
            // Example: 3 entries give 3*28+20 = 104 px. The first box sits at top 12, and the next
            // starts at 12+104+10 = 126.
            groupBox.Height = elfList.Count * 28 + 20;
            groupBox.Width = 600;
            gbTop += groupBox.Height + 10;
            // Convert.ToString(value, 16) gives bare lowercase hex, so it is padded to 8 digits
            // and uppercased, e.g. 0x8000000 shows as 0x08000000.
            groupBox.Text = "start: 0x" + Convert.ToString(elfList[0].Start, 16).PadLeft(8, '0').ToUpper()
                   + "    size: 0x" + Convert.ToString(elfList[0].Size, 16).PadLeft(8, '0').ToUpper();

            panel_AddrGroup.Controls.Add(groupBox);

            int left = 20;
            int top = 20;

            //创建选框

            for (int i = 0; i < elfList.Count; i++)
            {

                RadioButton rb = new RadioButton();

                rb.AutoSize = true;

                rb.Text = elfList[i].ToString()
             + " 【"
               + "start: 0x" + Convert.ToString(elfList[i].Start, 16).PadLeft(8, '0').ToUpper()
              + " size: 0x" + Convert.ToString(elfList[i].Size, 16).PadLeft(8, '0').ToUpper()
                 + "】";
                rb.Left = left;
                rb.Top = top;
                top += rb.Height + 5;
                rb.Tag = elfList[i];
                groupBox.Controls.Add(rb);
                // Checked is set before the handler is attached, so the initial selection raises
                // no rb_CheckedChanged. Buttons sharing a GroupBox uncheck each other, leaving one
                // checked per box.
                rb.Checked = i == 0;
                rb.CheckedChanged += new EventHandler(rb_CheckedChanged);
                rbList.Add(rb);
            }
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of Checked, both for the button turning on and the one turning
            // off. Each call sets the title from its own Tag.
            RadioButton rb = (RadioButton)sender;
            ElfFileInFo elf = (ElfFileInFo)rb.Tag;
            GroupBox gb = rb.Parent as GroupBox;
            gb.Text = "start: 0x" + Convert.ToString(elf.Start, 16).PadLeft(8, '0').ToUpper()
                    + "    size: 0x" + Convert.ToString(elf.Size, 16).PadLeft(8, '0').ToUpper();
        }

        private void FormFlmConfig_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // The panel and rbList are left as they are, so the drawn buttons and
            // GetAllElfFileInfo's result stay unchanged until ShowAddrRange runs again.
            elfListShow.Clear();
            alreadyElfList.Clear();
            globalInfo.UserAddElfFileList.Clear();
            globalInfo.UserAddElfList.Clear();
        }

        /// <summary>
        /// 获取所有的算法信息
        /// </summary>
        public List<ElfFileInFo> GetAllElfFileInfo()
        {
            // Returns at most one entry per drawn group, in drawing order, and an empty list if
            // nothing is drawn.
            List<ElfFileInFo> elfFileList = new List<ElfFileInFo>();
            for (int i = 0; i < rbList.Count; i++)
            {
                if (rbList[i].Checked)
                    elfFileList.Add((ElfFileInFo)rbList[i].Tag);
            }
            return elfFileList;
        }


    }
}
