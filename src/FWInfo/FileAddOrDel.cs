/*
 * Turns a firmware file that the user picks or drops into FirmWareInfoObj entries appended to the
 * caller's list, each with a data buffer, a CRC32 and an address range. AddFile picks a loader
 * from the uppercased extension. BIN files take their start address and range from a dialog. HEX
 * and S19 files are parsed into address-sorted records, which SplitFile groups into contiguous
 * segments and option-byte values; they are then added segment by segment or merged into one image
 * padded with the fill byte. The GetAddrRange overloads decide how a range is found, and a failure
 * returns a status without removing entries already appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using MIROZA.FileUtils.P400;
using MIROZA.EntityClass;
using MIROZA.SolleTro;
using MIROZA.SubForm.OtherForm;
using System.Drawing;

namespace MIROZA.FWInfo
{
    class FileAddOrDel
    {

        /// <summary>
        /// Shows a single-selection open dialog limited to .hex, .bin and .s19. On OK, path
        /// receives the chosen file and true is returned; otherwise path stays empty and false is
        /// returned.
        /// </summary>
        public static bool GetFirewarePath(ref string path)
        {
            path = "";
            OpenFileDialog fd = new OpenFileDialog();
            // Only sets the dialog's initial file name; the selection itself decides the result.
            fd.FileName = Application.StartupPath;
            fd.Filter = "固件选择|*.hex;*.bin;*.s19;";
            fd.Multiselect = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                path = fd.FileName;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取选项字节的文件路径
        /// </summary>
        /// <param name="path">选项字节文件的路径</param>
        /// <returns></returns>
        public static bool GetOpFilePath(ref string path)
        {
            path = "";
            OpenFileDialog fd = new OpenFileDialog();
            fd.FileName = Application.StartupPath;
            // Same flow as GetFirewarePath, but .bin is not offered because option bytes are only
            // taken from addressed HEX or S19 records.
            fd.Filter = "选项字节|*.hex;*.s19;";
            fd.Multiselect = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                path = fd.FileName;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The extension is uppercased before it is matched against the FileConstant values, so
        /// .hex and .HEX both map to HEX. A path without an extension gives an empty string, and it
        /// falls to ERROR like any unlisted suffix.
        /// </summary>
        public static FwFileType getExtension(string filePath)
        {
            switch (Path.GetExtension(filePath).ToUpper())
            {
                case FileConstant.ATKS_EXTENSION:
                    return FwFileType.ATKS;
                case FileConstant.BELMEZA_EXTENSION:
                    return FwFileType.BELMEZA;
                case FileConstant.BIN_EXTENSION:
                    return FwFileType.BIN;
                case FileConstant.HEX_EXTENSION:
                    return FwFileType.HEX;
                case FileConstant.S19_EXTENSION:
                    return FwFileType.S19;
                default:
                    return FwFileType.ERROR;
            }
        }

        /// <summary>
        /// Lets the user enter a BIN image's start address and range in FormGetFwStartAddr. On OK
        /// both ref values are copied out; on any other result they are left as passed and CANCEL
        /// is returned. The using block disposes the form in both cases.
        /// </summary>
        public static ApplicationStatus getStartAddr(GlobalInfo globalInfo, ref UInt32 startAddr, ref AddrRanage range)
        {
            using (FormGetFwStartAddr startAddrForm = new FormGetFwStartAddr(globalInfo))
            {
                if (startAddrForm.ShowDialog() == DialogResult.OK)
                {
                    startAddr = startAddrForm.StartAddr;
                    range = startAddrForm.Ranage;
                    return ApplicationStatus.CMD_STATUS_OK;
                }
                else
                    return ApplicationStatus.CMD_STATUS_CANCEL;
            }
        }

        /// <summary>
        /// Routes the lookup for [minAddr, maxAddr] in order. The FLM list is used when the
        /// manufacturer pack's IsSupportElf flag is set, the user dialog when CheckAddrOverlapOfROM
        /// reports overlapping ROM ranges, and otherwise the first configured range that contains
        /// both bounds. The merged HEX/S19 path calls this overload for the whole image span.
        /// </summary>
        public static ApplicationStatus GetAddrRange(GlobalInfo globalInfo, UInt32 minAddr, UInt32 maxAddr, ref AddrRanage range)
        {
            if (ConvertValue.ByteFlagToBool(globalInfo.CurrentIcManuf.IcManufactorPack.IsSupportElf))
            {
                return GetAddrRangeOfFlm(globalInfo, minAddr, maxAddr, ref range);
            }
            else
            {
                if (AddrCheck.CheckAddrOverlapOfROM(globalInfo) == ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR)
                {
                    return GetAddrRangeOfN76E(globalInfo, minAddr, maxAddr, ref range);
                }
                else
                {
                    return GetAddrRangeOfCus(globalInfo, minAddr, maxAddr, ref range);
                }
            }
        }

        /// <summary>
        /// Same routing as the four-argument overload, except that with overlapping ROM ranges and
        /// isGetAddrRanage true it returns OK without touching range. AddFileOfHexOrS19 passes true
        /// after the first segment, so the range chosen once in the dialog is reused for later
        /// segments. The FLM and containment branches ignore the flag and match each segment on its
        /// own.
        /// </summary>
        public static ApplicationStatus GetAddrRange(GlobalInfo globalInfo, UInt32 minAddr, UInt32 maxAddr, bool isGetAddrRanage, ref AddrRanage range)
        {
            if (ConvertValue.ByteFlagToBool(globalInfo.CurrentIcManuf.IcManufactorPack.IsSupportElf))
            {
                return GetAddrRangeOfFlm(globalInfo, minAddr, maxAddr, ref range);
            }
            else
            {
                if (AddrCheck.CheckAddrOverlapOfROM(globalInfo) == ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR)
                {
                    if (isGetAddrRanage)
                        return ApplicationStatus.CMD_STATUS_OK;
                    return GetAddrRangeOfN76E(globalInfo, minAddr, maxAddr, ref range);
                }
                else
                {
                    return GetAddrRangeOfCus(globalInfo, minAddr, maxAddr, ref range);
                }
            }
        }

        /// <summary>
        /// 获取可用的地址范围信息，没有重叠
        /// </summary>
        /// <param name="minAddr"></param>
        /// <param name="maxAddr"></param>
        /// <returns></returns>
        public static ApplicationStatus GetAddrRangeOfCus(GlobalInfo globalInfo, UInt32 minAddr, UInt32 maxAddr, ref AddrRanage range)
        {
            // Ranges defined for the IC model take precedence; the ROM ranges are loaded only when
            // the model defines none.
            List<AddrRanage> ranageList = new List<AddrRanage>();
            ranageList.AddRange(AddrCheck.LoadIcmodelFwRange(globalInfo));
            if (ranageList.Count == 0)
                ranageList.AddRange(AddrCheck.LoadROMRange(globalInfo));
            if (ranageList.Count == 0)
            {
                globalInfo.LogInfo.LogInfo("获取可用的地址范围信息错误，无可用地址范围信息", Color.Red);
                return ApplicationStatus.CMD_LEGAL_RANAGE_NULL;
            }
            // The first range that contains both bounds wins, so list order decides between nested
            // ranges. With 0x0-0xFFFF listed before 0x8000-0x8FFF, a request for 0x8000-0x80FF
            // gets 0x0-0xFFFF. A segment that straddles two adjacent ranges matches neither.
            for (int addrIndex = 0; addrIndex < ranageList.Count; addrIndex++)
            {
                if (ranageList[addrIndex].minAddr <= minAddr && ranageList[addrIndex].maxAddr >= maxAddr)
                {
                    range = ranageList[addrIndex];
                    return ApplicationStatus.CMD_STATUS_OK;
                }
            }
            // The bounds are logged in lowercase hex without a prefix, e.g. 8000-80ff.
            globalInfo.LogInfo.LogInfo("非法地址范围" + Convert.ToString(minAddr, 16) + "-" + Convert.ToString(maxAddr, 16), Color.Red);
            return ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR;
        }

        /// <summary>
        /// 获取可用的地址范围信息，地址重叠时候出现
        /// </summary>
        /// <param name="minAddr"></param>
        /// <param name="maxAddr"></param>
        /// <returns></returns>
        public static ApplicationStatus GetAddrRangeOfN76E(GlobalInfo globalInfo, UInt32 minAddr, UInt32 maxAddr, ref AddrRanage range)
        {
            // Refuses with CMD_LEGAL_RANAGE_NULL before any dialog opens when neither the IC model
            // nor the ROM defines a range.
            List<AddrRanage> ranageList = new List<AddrRanage>();
            ranageList.AddRange(AddrCheck.LoadIcmodelFwRange(globalInfo));
            if (ranageList.Count == 0)
                ranageList.AddRange(AddrCheck.LoadROMRange(globalInfo));
            if (ranageList.Count == 0)
            {
                globalInfo.LogInfo.LogInfo("获取可用的地址范围信息错误，无可用地址范围信息", Color.Red);
                return ApplicationStatus.CMD_LEGAL_RANAGE_NULL;
            }
            using (FormGetAddrRange rangeForm = new FormGetAddrRange(globalInfo))
            {
                // Closing the window without OK cancels the add; range is then left untouched.
                if (rangeForm.ShowDialog() != DialogResult.OK)
                    return ApplicationStatus.CMD_STATUS_CANCEL;
                range = rangeForm.Ranage;
            }
            return ApplicationStatus.CMD_STATUS_OK;
        }

        /// <summary>
        /// 获取可用的地址范围信息，flm用专用方法
        /// </summary>
        /// <param name="minAddr"></param>
        /// <param name="maxAddr"></param>
        /// <returns></returns>
        public static ApplicationStatus GetAddrRangeOfFlm(GlobalInfo globalInfo, UInt32 minAddr, UInt32 maxAddr, ref AddrRanage range)
        {
            // Unlike the other lookups, there is no ROM fallback and no separate empty-list
            // message: an empty FLM list matches nothing and ends in
            // CMD_SENDFILE_ADDR_RANGE_ERROR. Matching uses the first range that contains both
            // bounds, as in GetAddrRangeOfCus.
            List<AddrRanage> ranageList = AddrCheck.LoadFLMRange(globalInfo);
            for (int addrIndex = 0; addrIndex < ranageList.Count; addrIndex++)
            {
                if (ranageList[addrIndex].minAddr <= minAddr && ranageList[addrIndex].maxAddr >= maxAddr)
                {
                    range = ranageList[addrIndex];
                    return ApplicationStatus.CMD_STATUS_OK;
                }
            }
            globalInfo.LogInfo.LogInfo("非法地址范围" + Convert.ToString(minAddr, 16) + "-" + Convert.ToString(maxAddr, 16), Color.Red);
            return ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR;
        }

        /// <summary>
        /// bin文件
        /// </summary>
        /// <returns></returns>
        public static ApplicationStatus AddFile(GlobalInfo globalInfo, ref List<FirmWareInfoObj> fwObjList, IcModel icModel)
        {
            // The BELMEZA and ATKS cases fall through with CMD_ERROR_UNKNOW; an ERROR extension
            // also returns that value here.
            ApplicationStatus sta = ApplicationStatus.CMD_ERROR_UNKNOW;
            string filePath = "";
            // A cancelled dialog returns CANCEL before any parsing, leaving fwObjList unchanged.
            if (!GetFirewarePath(ref filePath))
                return ApplicationStatus.CMD_STATUS_CANCEL;
            FwFileType fwFileType = getExtension(filePath);
            // HEX and S19 share one loader because both parse into the same address-sorted
            // FileDataStruct records.
            switch (fwFileType)
            {
                case FwFileType.BIN:
                    sta = AddFileOfBin(globalInfo, icModel, filePath, fwFileType, ref fwObjList);
                    break;
                case FwFileType.HEX:
                    sta = AddFileOfHexOrS19(icModel, filePath, fwFileType, globalInfo, ref fwObjList);
                    break;
                case FwFileType.S19:
                    sta = AddFileOfHexOrS19(icModel, filePath, fwFileType, globalInfo, ref fwObjList);
                    break;
                case FwFileType.BELMEZA:
                    break;
                case FwFileType.ATKS:
                    break;
            }
            return sta;
        }

        /// <summary>
        /// 添加一个固件，不弹出对话框，文件拖放时用
        /// </summary>
        /// <returns></returns>
        public static ApplicationStatus AddFile(GlobalInfo globalInfo, ref List<FirmWareInfoObj> fwObjList, IcModel icModel, string filePath)
        {
            ApplicationStatus sta = ApplicationStatus.CMD_ERROR_UNKNOW;
            // Unlike the dialog overload, an unrecognised extension returns CMD_FILE_SUFFIX_ERROR,
            // while BELMEZA and ATKS still return CMD_ERROR_UNKNOW.
            FwFileType fwFileType = getExtension(filePath);
            switch (fwFileType)
            {
                case FwFileType.BIN:
                    sta = AddFileOfBin(globalInfo,icModel, filePath, fwFileType, ref fwObjList);
                    break;
                case FwFileType.HEX:
                    sta = AddFileOfHexOrS19(icModel, filePath, fwFileType, globalInfo, ref fwObjList);
                    break;
                case FwFileType.S19:
                    sta = AddFileOfHexOrS19(icModel, filePath, fwFileType, globalInfo, ref fwObjList);
                    break;
                case FwFileType.BELMEZA:
                    break;
                case FwFileType.ATKS:
                    break;
                default:
                    return ApplicationStatus.CMD_FILE_SUFFIX_ERROR;
            }
            return sta;
        }

        /// <summary>
        /// 添加多个文件，文件拖放时用
        /// </summary>
        /// <param name="globalInfo"></param>
        /// <param name="icModel"></param>
        /// <param name="filePaths"></param>
        /// <returns></returns>
        public static ApplicationStatus AddFile(GlobalInfo globalInfo, ref List<FirmWareInfoObj> fwObjList, IcModel icModel, string[] filePaths)
        {
            // With an empty array the loop never runs and CMD_ERROR_UNKNOW is returned.
            ApplicationStatus sta = ApplicationStatus.CMD_ERROR_UNKNOW;
            for (int i = 0; i < filePaths.Length; i++)
            {
                sta = AddFile(globalInfo, ref fwObjList, icModel, filePaths[i]);
                // Stops at the first file whose status is not OK and returns that status. Files
                // added before it stay in fwObjList, and later files are not tried.
                if (sta != ApplicationStatus.CMD_STATUS_OK)
                    return sta;
            }
            return sta;
        }

        /// <summary>
        /// Adds only the option-byte segments of a HEX or S19 file and drops its program data. A
        /// file with no records in the IC model's option-byte window yields CMD_FILE_NONE_OP.
        /// </summary>
        public static ApplicationStatus AddOptionByte(GlobalInfo globalInfo, ref List<FirmWareInfoObj> fwObjList, IcModel icModel)
        {
            string filePath = "";
            // The option-byte dialog offers only HEX and S19; any type other than HEX is parsed as
            // S19.
            if (!GetOpFilePath(ref filePath))
                return ApplicationStatus.CMD_STATUS_CANCEL;
            FwFileType fwFileType = getExtension(filePath);
            return AddFileOfHexOfS19_Op(icModel, filePath, fwFileType, globalInfo, ref fwObjList);
        }

        /// <summary>
        /// Builds the entry from the whole file. Size and space size are both the file length, and
        /// address and range come from the start-address dialog rather than from the file. Nothing
        /// is appended if that dialog is cancelled.
        /// </summary>
        private static ApplicationStatus AddFileOfBin(GlobalInfo globalInfo,IcModel icModel, string filePath, FwFileType fwFileType, ref List<FirmWareInfoObj> fwObjList)
        {
            ApplicationStatus sta = ApplicationStatus.CMD_ERROR_UNKNOW;
            FileInfo fileInfo = new FileInfo(filePath);
            FirmWareInfoObj fwObj = new FirmWareInfoObj();
            fwObj.FileType = fwFileType;	
            fwObj.FwDirPath = Path.GetDirectoryName(filePath);
            fwObj.FwFileName = Path.GetFileName(filePath);
            fwObj.FwDate = Utils.GetTimeSpan();
            fwObj.FwSize = (uint)fileInfo.Length;
            fwObj.FwFullPath = filePath;
            fwObj.FwSpaceSize = fwObj.FwSize;
            UInt32 startAddr = 0;
            AddrRanage range = new AddrRanage();
            sta = getStartAddr(globalInfo, ref startAddr, ref range);
            if (sta != ApplicationStatus.CMD_STATUS_OK)
                return sta;
            // The chosen range's id is stored as the firmware type, and the range itself is kept
            // alongside the typed start address.
            fwObj.FwType = Convert.ToByte(range.id);
            fwObj.FwStartAddr = startAddr;
            fwObj.AddrRanage = range;
            fwObj.FwDataBuffer = FileParsing.GetByteOfBin(filePath);
            // The CRC covers exactly the bytes read back from the file.
            fwObj.CRC32 = CRC32.GetCRC32Mpeg(fwObj.FwDataBuffer);
            fwObjList.Add(fwObj);
            return ApplicationStatus.CMD_STATUS_OK;
        }

        private static ApplicationStatus AddFileOfHexOrS19(IcModel icModel, string filePath, FwFileType fwFileType, GlobalInfo globalInfo,ref List<FirmWareInfoObj> fwObjList)
        {
            ApplicationStatus sta = ApplicationStatus.CMD_STATUS_OK;
            List<FileDataStruct> fileDataList = new List<FileDataStruct>();

            // Any type other than HEX is parsed as S19; AddFile only calls this method for those
            // two types.
            if (fwFileType == FwFileType.HEX)
                fileDataList = FileParsing.GetDataOfHex(filePath);
            else
                fileDataList = FileParsing.GetDataOfS19(filePath);

            // A file that fails to parse (null) or has no data records is refused before any
            // dialog opens.
            if (fileDataList == null || fileDataList.Count == 0)
                return ApplicationStatus.CMD_FILEADD_DATA_NULL;
            List<FwData> fwDataList = new List<FwData>();
            List<OptionByteModel> optionByteList = new List<OptionByteModel>();
            FirmWareInfoObj fwObj = new FirmWareInfoObj();
            // SplitFile empties fileDataList and replaces both ref lists. fwDataList receives the
            // address-ascending contiguous segments, and optionByteList the byte values found in
            // the IC model's option-byte window.
            SplitFile(fileDataList, icModel, ref fwDataList, ref optionByteList);
            // The split prompt is created for every file but shown only when there are no option
            // bytes and more than one segment, because || and && short-circuit. With option bytes
            // present, the file is always added segment by segment.
            MyUSB_HID.FormFileSplitTip fileSplitTip = new MyUSB_HID.FormFileSplitTip(globalInfo);
            if (optionByteList.Count > 0 || (fwDataList.Count > 1 && fileSplitTip.ShowDialog() == DialogResult.OK))  //有选项字节数据或者需要拆分
            {
                AddrRanage tempRange = new AddrRanage();
                bool isHaveSelect = false;//标志早已选择地址范围，无需二次选择
                // Each segment becomes its own entry, whose buffer holds only that segment's bytes
                // and whose bounds set start and size. For example, a segment 0x8000-0x80FF gives
                // size 0x100.
                for (int i = 0; i < fwDataList.Count; i++)
                {

                    // Only program segments look up a range. Option-byte segments take whatever
                    // tempRange holds from the last program segment before them, or the new
                    // AddrRanage if they come first.
                    if (!fwDataList[i].isOptionByteData) //弹出地址范围添加窗口
                    {
                        sta = GetAddrRange(globalInfo, fwDataList[i].minAddr, fwDataList[i].maxAddr, isHaveSelect, ref tempRange);
                        // A failure or cancel here returns at once; entries for earlier segments
                        // are already appended and stay in fwObjList.
                        if (sta != ApplicationStatus.CMD_STATUS_OK)
                            return sta;
                        // After the first lookup, this flag tells GetAddrRange to keep tempRange
                        // when ROM ranges overlap, so that dialog appears once per file.
                        isHaveSelect = true;
                    }
                    fwObj = new FirmWareInfoObj();
                    if (fwDataList[i].isOptionByteData)
                        fwObj.UserAddOptionByte = optionByteList;
                    fwObj.FileType = fwFileType;
                    fwObj.FwDirPath = Path.GetDirectoryName(filePath);
                    fwObj.IsOptionByte = fwDataList[i].isOptionByteData;
                    fwObj.FwStartAddr = fwDataList[i].minAddr;
                    fwObj.FwSpaceSize = fwDataList[i].maxAddr - fwDataList[i].minAddr + 1;
                    fwObj.FwSize = fwObj.FwSpaceSize;
                    fwObj.FwFullPath = filePath;
                    fwObj.FwFileName = Path.GetFileName(filePath);
                    fwObj.FwDataBuffer = fwDataList[i].fwDataBuffer.ToArray();
                    fwObj.CRC32 = CRC32.GetCRC32Mpeg(fwObj.FwDataBuffer);
                    fwObj.AddrRanage = tempRange;
                    fwObjList.Add(fwObj);
                }
                return ApplicationStatus.CMD_STATUS_OK;
            }
            else //不拆分或者拆分后仅一个整段类型，整体查找
            {
                // This path builds one image from the first segment's start to the last segment's
                // end. Segments are ascending, so the span is last.maxAddr - first.minAddr + 1,
                // and spans over 0x10000000 bytes (256 MiB) are refused before anything is
                // allocated.
                if (fwDataList[fwDataList.Count - 1].maxAddr - fwDataList[0].minAddr + 1 > 0x10000000)
                {
                    MessageBox.Show("地址范围跨度过大,能拆分建议拆分,否则无法加载");
                    return ApplicationStatus.CMD_FILEADDRRANGE_ERROR;
                }
                byte[] buffer = new byte[fwDataList[fwDataList.Count - 1].maxAddr - fwDataList[0].minAddr + 1];
                // Gaps between segments keep globalInfo.FillByte. For example, segments
                // 0x08000000-0x080000FF and 0x08000200-0x080002FF give a 0x300-byte buffer: the
                // second segment is copied at offset 0x200, and bytes 0x100-0x1FF stay fill.
                buffer = Enumerable.Repeat(globalInfo.FillByte,buffer.Length).ToArray();
                fwObj = new FirmWareInfoObj();
                fwObj.FileType = fwFileType;
                fwObj.FwDirPath = Path.GetDirectoryName(filePath);
                fwObj.FwDate = Utils.GetTimeSpan();
                fwObj.FwStartAddr = fwDataList[0].minAddr;
                fwObj.FwSpaceSize = Convert.ToUInt32(buffer.Length);
                fwObj.FwSize = fwObj.FwSpaceSize;
                fwObj.FwFileName = Path.GetFileName(filePath);
                for (int i = 0; i < fwDataList.Count; i++)
                {
                    // Each segment lands at its address minus the image start, so file addresses
                    // map one-to-one onto buffer offsets.
                    System.Buffer.BlockCopy(fwDataList[i].fwDataBuffer.ToArray(),0,
                        buffer,Convert.ToInt32( fwDataList[i].minAddr - fwDataList[0].minAddr), fwDataList[i].fwDataBuffer.Count());
                }
                fwObj.FwDataBuffer = buffer;
                fwObj.CRC32 = CRC32.GetCRC32Mpeg(fwObj.FwDataBuffer);
                AddrRanage tempRange = new AddrRanage();
                // The range lookup covers the whole merged span, and the entry is appended only if
                // the lookup succeeds.
                sta = GetAddrRange(globalInfo, fwDataList[0].minAddr, fwDataList[fwDataList.Count-1].maxAddr, ref tempRange);
                if (sta == ApplicationStatus.CMD_STATUS_OK)
                    fwObj.AddrRanage = tempRange;
                else
                    return sta;
                fwObjList.Add(fwObj);
                return ApplicationStatus.CMD_STATUS_OK;
            }
        }

        private static ApplicationStatus AddFileOfHexOfS19_Op(IcModel icModel, string filePath, FwFileType fwFileType, GlobalInfo globalInfo, ref List<FirmWareInfoObj> fwObjList)
        {
            ApplicationStatus sta = ApplicationStatus.CMD_STATUS_OK;
            List<FileDataStruct> fileDataList = new List<FileDataStruct>();

            if (fwFileType == FwFileType.HEX)
                fileDataList = FileParsing.GetDataOfHex(filePath);
            else
                fileDataList = FileParsing.GetDataOfS19(filePath);

            // Only a parse failure is refused here; an empty record list gives no segments and
            // ends in CMD_FILE_NONE_OP.
            if (fileDataList == null)
                return ApplicationStatus.CMD_FILEADD_DATA_NULL;
            List<FwData> fwDataList = new List<FwData>();
            List<OptionByteModel> optionByteList = new List<OptionByteModel>();
            FirmWareInfoObj fwObj = new FirmWareInfoObj();
            SplitFile(fileDataList, icModel, ref fwDataList, ref optionByteList);
            if (optionByteList.Count > 0)  //有选项字节数据
            {
                // No range lookup is made, so every option-byte entry gets this
                // default-constructed tempRange.
                AddrRanage tempRange = new AddrRanage();
                for (int i = 0; i < fwDataList.Count; i++)
                {
                    // Program segments are skipped, so only the file's option-byte data is added.
                    if (!fwDataList[i].isOptionByteData)
                    {
                        continue;
                    }
                    fwObj = new FirmWareInfoObj();
                    fwObj.UserAddOptionByte = optionByteList;
                    fwObj.FileType = fwFileType;
                    fwObj.FwDirPath = Path.GetDirectoryName(filePath);
                    fwObj.IsOptionByte = fwDataList[i].isOptionByteData;
                    fwObj.FwStartAddr = fwDataList[i].minAddr;
                    fwObj.FwSpaceSize = fwDataList[i].maxAddr - fwDataList[i].minAddr + 1;
                    fwObj.FwSize = fwObj.FwSpaceSize;
                    fwObj.FwFullPath = filePath;
                    fwObj.FwFileName = Path.GetFileName(filePath);
                    fwObj.FwDataBuffer = fwDataList[i].fwDataBuffer.ToArray();
                    fwObj.CRC32 = CRC32.GetCRC32Mpeg(fwObj.FwDataBuffer);
                    fwObj.AddrRanage = tempRange;
                    fwObjList.Add(fwObj);
                }
                return ApplicationStatus.CMD_STATUS_OK;
            }
            else
            {
                return ApplicationStatus.CMD_FILE_NONE_OP;
            }
        }

        /// <summary>
        /// Walks the address-sorted records and closes a segment wherever the next record does not
        /// start right after the previous one. For example, records at 0x0000 (16 bytes), 0x0010
        /// (16) and 0x0100 (16) give 0x0000-0x001F and 0x0100-0x010F. Consumed records are removed,
        /// so the caller's list ends empty, and both ref lists are replaced. Records inside the IC
        /// model's option-byte window mark their segment as option-byte data and are also decoded
        /// byte by byte.
        /// </summary>
        private static ApplicationStatus SplitFile(List<FileDataStruct> data,IcModel icModel,ref List<FwData> fwList,ref List<OptionByteModel> optionByteList)
        {
            fwList = new List<FwData>();
            optionByteList = new List<OptionByteModel>();
            FwData fd = new FwData();
            OptionByteModel optionByte = new OptionByteModel();
            int i = 0;
            while (data.Count > 0)
            {
                // i indexes within the current segment, and i == 0 means a new segment starts at
                // data[0].
                if (i == 0)
                {
                    fd.minAddr = data[i].addr;
                }
                fd.fwDataBuffer.AddRange(data[i].dataBuffer);
                // An OptionByteMaxAddr of 0 turns option-byte detection off completely.
                if (icModel.IcModelPack.OptionByteMaxAddr!=0)
                {
                    if (i < data.Count && data[i].addr <= icModel.IcModelPack.OptionByteMaxAddr && data[i].addr >= icModel.IcModelPack.OptionByteMinAddr)
                    {
                        fd.isOptionByteData = true;
                        //选项字节数据解析
                        for (int m = 0; m < data[i].data.Length / 2; m++)
                        {
                            // Each pair of hex characters is one byte, placed at the record
                            // address plus its index. For example, a record at 0x4800 with text
                            // AA55 gives 0x4800=0xAA and 0x4801=0x55.
                            char h = data[i].data[2 * m];
                            char l = data[i].data[2 * m + 1];
                            optionByte = new OptionByteModel();
                            optionByte.Addr = Convert.ToUInt32(data[i].addr + m);
                            optionByte.Value = Convert.ToUInt32(h.ToString()+l.ToString(),16);
                            optionByteList.Add(optionByte);
                        }
                    }
                }
                i++;
                // After the last record, the open segment is closed and all records removed. That
                // leaves data empty and i at 0, so the gap check below is skipped and the loop
                // ends.
                if (i == data.Count)
                {
                    fd.maxAddr = data[i - 1].addr + data[i - 1].dataLenght - 1;
                    fwList.Add(fd);
                    data.RemoveRange(0, i);
                    i = 0;
                    fd = new FwData();
                }
                // A gap fails this equality, and so does an overlap or a duplicate address; either
                // way the segment is closed at the previous record's end.
                if (i > 0 && data[i - 1].addr + data[i - 1].dataLenght != data[i].addr)
                {
                    if (icModel.IcModelPack.OptionByteMaxAddr != 0)
                    {
                        if (fd.minAddr <= icModel.IcModelPack.OptionByteMaxAddr && fd.minAddr >= icModel.IcModelPack.OptionByteMinAddr)//往外扩
                        {
                            if (data[i].addr <= fd.minAddr && data[i].addr >= fd.maxAddr)
                            {
                                continue;
                            }
                        }
                    }
                    fd.maxAddr = data[i - 1].addr + data[i - 1].dataLenght - 1;
                    if (!fd.isOptionByteData)
                        fwList.Add(fd);
                    else
                    {
                        // An option-byte segment stays open across a gap while the next record is
                        // still inside the window. Its bytes are concatenated without padding, so
                        // offsets in its buffer stop matching addr - minAddr.
                        if (i<data.Count && data[i].addr <= icModel.IcModelPack.OptionByteMaxAddr && data[i].addr >= icModel.IcModelPack.OptionByteMinAddr)//往外扩
                        {
                            continue;
                        }
                        fwList.Add(fd);
                    }
                    // Removing the consumed records and resetting i makes data[0] the start of the
                    // next segment.
                    data.RemoveRange(0, i);
                    i = 0;
                    fd = new FwData();
                }
            }
            return ApplicationStatus.CMD_STATUS_OK;
        }
    }
}
