/*
 * Keeps a list of loaded firmware files and mirrors it into a grid of at least 14 rows, one file
 * per row in list order. Files come in through the add button, its context-menu item, or drag and
 * drop, each via FileAddOrDel.AddFile against the current chip model, and are appended before
 * ShowFw redraws. ShowFw pulls option-byte files out of the list, logging their packed words
 * instead of showing them as rows. Deletions drop the tagged objects, then ClearShow blanks every
 * row before ShowFw writes the rest back from row 0, so row index matches list index after each
 * redraw. Each redraw ends by recomputing the CRC and byte-sum label.
 */
using MIROZA.SolleTro;
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.FWInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MIROZA.SubForm.FunctionConfigForm
{
    public partial class FormFileSelect : Form
    {
        /// <summary>
        /// Shared state taken from the main form; it supplies the current chip model, the
        /// option-byte store and the log.
        /// </summary>
        private GlobalInfo globalInfo;

        /// <summary>
        /// Owner form, queried by ShowFw for the option-byte address width.
        /// </summary>
        private MainForm main;

        private IcModel icModel = new IcModel();

        /// <summary>
        /// Files shown in the grid, in display order; each filled row's Tag points at its entry
        /// here.
        /// </summary>
        private List<FirmWareInfoObj> fwObjList = new List<FirmWareInfoObj>();

        private string errorStr = string.Empty;

        internal IcModel IcModel
        {
            get { return icModel; }
            set { icModel = value; }
        }

        internal List<FirmWareInfoObj> FwObjList
        {
            get { return fwObjList; }
            set { fwObjList = value; }
        }
        /// <summary>
        /// Adds 14 blank rows up front; ShowFw adds more only when the list outgrows them. The add
        /// and delete buttons are wired here, while the context menu and drag events are wired in
        /// the designer.
        /// </summary>
        public FormFileSelect(MainForm main)
        {
            InitializeComponent();
            ControlStyle.InitDataGeidViewStyle(dgv_FileList);

            for (int i = 0; i < 14; i++)
            {
                dgv_FileList.Rows.Add();
            }
            this.main = main;
            globalInfo = main.GlobalInfo;
            btn_Add.Click += this.btn_Add_Click;
            btn_Del.Click += this.btn_Del_Click;
            // The empty handler swallows grid value errors, so the grid's default error dialog is
            // not shown.
            dgv_FileList.DataError += this.dgv_FileList_DataError;
            FwObjList = new List<FirmWareInfoObj>();
        }

        private void FormFileSelect_Load(object sender, EventArgs e)
        {
        }

        protected override void OnShown(EventArgs e)
        {
            // Widens the grid from its designer width of 591 to 597 once the form is first shown.
            dgv_FileList.Width = 597;
            base.OnShown(e);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            addFw();
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is handled. Blanking that row alone would leave a
        /// gap, so the grid is fully cleared and redrawn from the shortened list.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (dgv_FileList.SelectedRows.Count == 0) return;
            for (int i = 0; i < dgv_FileList.SelectedRows.Count; i++)
            {
                FwObjList.Remove((FirmWareInfoObj)dgv_FileList.SelectedRows[i].Tag);
                for (int j = 0; j < dgv_FileList.ColumnCount; j++)
                {
                    dgv_FileList.SelectedRows[i].Cells[j].Value = "";
                }
            }
            ClearShow();
            ShowFw();
        }

        private void addFw()
        {
            List<FirmWareInfoObj> addedList = new List<FirmWareInfoObj>();
            ApplicationStatus status = FileAddOrDel.AddFile(globalInfo, ref addedList,
                globalInfo.CurrentIcModel);
            // On any status but Successed the list stays untouched and nothing is redrawn.
            if (status != ApplicationStatus.Successed) return;
            FwObjList.AddRange(addedList);
            ShowFw();
        }

        private void ShowFw()
        {
            cmb_fwRanges.ReadOnly = false;
            int index = 0;
            // A while loop with a manual index because option-byte entries are removed during the
            // walk; the index-- before index++ keeps the entry that slides into this slot from
            // being skipped.
            while (index < FwObjList.Count)
            {
                if (FwObjList[index].IsOptionByte)
                {
                    //显示选项字节到日志
                    globalInfo.UserAddOptionByte = fwObjList[index].UserAddOptionByte;
                    // Each option-byte file overwrites the shared store above, so only the last
                    // one met in the list stays there.
                    List<OptionByteModel> optionByte = new List<OptionByteModel>();
                    OptionByteModel word = default(OptionByteModel);
                    int opWidth = main.GetOpAddrWidth();

                    // Bytes are packed into words of opWidth bytes: an aligned address opens a
                    // word, later bytes inside it fill bits byteNumber*8 upward, and the word is
                    // kept only when its last byte arrives. With opWidth 4, bytes at offsets 0 to
                    // 3 of an aligned address give one word, offset 3 setting bits 24 to 31. A
                    // byte outside the open word is dropped, and a word whose last byte never
                    // comes is not logged.
                    for (int i = 0; i < FwObjList[index].UserAddOptionByte.Count; i++)
                    {
                        if (fwObjList[index].UserAddOptionByte[i].Addr % opWidth == 0)
                        {
                            word.Addr = fwObjList[index].UserAddOptionByte[i].Addr;
                            word.Value = fwObjList[index].UserAddOptionByte[i].Value;
                            // With a width of 1 every aligned byte is already a whole word, so it
                            // is kept at once.
                            if (opWidth == 1)
                            {
                                optionByte.Add(word);
                            }
                        }
                        else if (fwObjList[index].UserAddOptionByte[i].Addr > word.Addr &&
                                 fwObjList[index].UserAddOptionByte[i].Addr < word.Addr + opWidth)
                        {
                            int byteNumber = Convert.ToInt32(fwObjList[index].UserAddOptionByte[i].Addr - word.Addr);
                            word.Value = word.Value.SetValueOfBit(byteNumber * 8, 8,fwObjList[index].UserAddOptionByte[i].Value);
                            if (fwObjList[index].UserAddOptionByte[i].Addr == word.Addr + opWidth - 1)
                            {
                                optionByte.Add(word);
                            }
                        }
                    }

                    for (int i = 0; i < optionByte.Count; i++)
                    {
                        // Address padded to 8 hex digits, value to two hex digits per byte of the
                        // word.
                        globalInfo.LogInfo.LogInfo("选项字节：0x" + Convert.ToString(optionByte[i].Addr, 16).PadLeft(8, '0') +
                                                   "->0x" +
                                                   Convert.ToString(optionByte[i].Value, 16).PadLeft(opWidth*2, '0'),
                            Color.Blue);
                    }
                    globalInfo.LogInfo.LogInfo(
                        fwObjList[index].FwFullPath + "\r\n固件里面有以上选项字节数据，请根据需要在OB选项字节功能栏里面进行设置", Color.Blue);
                    FwObjList.RemoveAt(index);
                    index--;
                }
                else
                {
                    // Rows beyond the initial 14 are added on demand as the list grows.
                    if (index >= dgv_FileList.Rows.Count)
                    {
                        dgv_FileList.Rows.Add();
                    }
                    // The Tag links the row to its object so the delete handlers can remove it
                    // from the list.
                    dgv_FileList.Rows[index].Tag = FwObjList[index];
                    dgv_FileList.Rows[index].Cells[0].Value = index + 1;
                    dgv_FileList.Rows[index].Cells[1].Value = FwObjList[index].FwFileName;
                    dgv_FileList.Rows[index].Cells[2].Value = "0x" + Convert.ToString(FwObjList[index].FwStartAddr, 16).PadLeft(8, '0');
                    dgv_FileList.Rows[index].Cells[3].Value = "0x" + Convert.ToString(FwObjList[index].FwEndAddr, 16).PadLeft(8, '0');
                    dgv_FileList.Rows[index].Cells[4].Value = FwObjList[index].FwSpaceSize.ToString();
                    dgv_FileList.Rows[index].Cells[5].Value = FwObjList[index].AddrRanage.addrInfo;
                }
                index++;
            }
            ShowCheckValue(FwObjList);
        }

        private void ClearShow()
        {
            for (int i = 0; i < dgv_FileList.Rows.Count; i++)
            {
                // A blanked row holds no file, so a later delete on it removes nothing.
                dgv_FileList.Rows[i].Tag = null;
                for (int j = 0; j < dgv_FileList.ColumnCount; j++)
                {
                    dgv_FileList.Rows[i].Cells[j].Value = "";
                }
            }
        }

        /// <summary>
        /// The CRC covers all buffers joined in list order, so reordering files changes it while
        /// the sum does not. Both values print as unpadded lowercase hex.
        /// </summary>
        private void ShowCheckValue(List<FirmWareInfoObj> fwlist)
        {
            UInt32 checkValue = 0;
            List<byte> all = new List<byte>();
            for (int i = 0; i < fwlist.Count; i++)
                all.AddRange(fwlist[i].FwDataBuffer);
            checkValue = CRC32.GetCRC32Mpeg(all.ToArray());
            lab_CheckValue.Text = "CRC:0x" + Convert.ToString(checkValue, 16);

            checkValue = 0;
            for (int i = 0; i < all.Count; i++)
                checkValue += all[i];
            lab_CheckValue.Text += "\r\n\r\nSUM:0x" + Convert.ToString(checkValue, 16);
            // Keeps the label 10 pixels below the grid whatever the grid's height.
            lab_CheckValue.Top = dgv_FileList.Top + dgv_FileList.Height+10;
        }

        private void dgv_FileList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Same remove, blank and redraw sequence as single delete, but over every row; rows added
        /// beyond the first 14 stay in the grid as blank rows.
        /// </summary>
        private void 全部删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_FileList.Rows.Count == 0) return;
            for (int i = 0; i < dgv_FileList.Rows.Count; i++)
            {
                // Rows past the list hold a null Tag; List.Remove just returns false for those.
                FwObjList.Remove((FirmWareInfoObj)dgv_FileList.Rows[i].Tag);
                for (int j = 0; j < dgv_FileList.ColumnCount; j++)
                {
                    dgv_FileList.Rows[i].Cells[j].Value = "";
                }
            }
            ClearShow();
            ShowFw();
        }

        private void dgv_FileList_DragDrop(object sender, DragEventArgs e)
        {
            // DragEnter only allows FileDrop data, so the payload here is the array of dropped
            // paths, turned into strings for AddFile.
            Array dropped = (Array)e.Data.GetData(DataFormats.FileDrop);
            string[] paths = new string[dropped.Length];
            for (int i = 0; i < dropped.Length; i++)
            {
                paths[i] = dropped.GetValue(i).ToString();
            }
            List<FirmWareInfoObj> fwlist = new List<FirmWareInfoObj>();
            // Dropped files are loaded against the chosen chip, like the add button.
            var status = FileAddOrDel.AddFile(globalInfo, ref fwlist, globalInfo.CurrentIcModel, paths);
            if (status != ApplicationStatus.Successed)
            {
                return;
            }
            FwObjList.AddRange(fwlist);
            ShowFw();
        }

        /// <summary>
        /// Only file drops get an effect; any other data gets None, so no drop is offered for it.
        /// </summary>
        private void dgv_FileList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
    }
}
