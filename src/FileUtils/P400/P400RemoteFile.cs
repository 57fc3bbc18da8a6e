/*
 * Builds and reads an encrypted programming image. Pack checks the firmware address ranges held in
 * the shared GlobalInfo, picks the flash algorithms and HC32 RAM code that the firmware needs, and
 * works out the table offsets. It then writes a plain header, an encrypted body and random padding
 * to disk. The body holds the serialized P400FileModel, then the info tables from PackAllFileInfo,
 * then the payloads from PackAllFileData, and both must keep the section order whose offsets
 * InitPackFileInfo computes. Pars undoes the header and decryption steps and keeps the model for
 * GetP400FileModel.
 */
using MIROZA.SolleTro;
using MIROZA.EntityClass;
using MIROZA.EntityClass.HC32FileOperate;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using MIROZA.FWInfo;
using System.Drawing;
using MIROZA.FileUtils.P400;

namespace MIROZA.FileUtils.P400 
{
    class P400RemoteFile
    {
        private const string Format_String = "BELMEZA-PROG-FILE";             //格式头 最大
        private const int File_Ver = 1;                              //版本号
       private const  int fileInfoOffset = 8192;                     //p400文件信息偏移
        /// <summary>
        /// Appended to the file name in Pack, so the output path is the folder, a backslash, the
        /// name and this extension.
        /// </summary>
        public const string suffix= ".apgf";

         /// <summary>
         /// Rebuilt by every Pack and replaced by Pars; its Randoms are the key material passed to
         /// the encrypt and decrypt routines, which is why the header itself stays unencrypted.
         /// </summary>
         private FileTop fileTop;                //统一管理文件信息的顶层
         /// <summary>
         /// Filled either by Pack through InitP400FileModel or by Pars from decrypted bytes;
         /// GetP400FileModel hands back whichever of the two ran last.
         /// </summary>
         private P400FileModel fileModel;        //File的数据内容
         private GlobalInfo globalInfo = null;   //存储其他页面信息
         /// <summary>
         /// 初始化信息变量
         /// </summary>
         /// <param name="globalInfo"></param>
         public P400RemoteFile(GlobalInfo globalInfo)
         {
                 this.globalInfo = globalInfo;
             
         }

         /// <summary>
         /// 获取file的具体实体保存的值
         /// </summary>
         /// <returns></returns>
         public P400FileModel GetP400FileModel()
         {
             return fileModel;
         }

         public unsafe ApplicationStatus Pack(string path ,string filename)
         {
             // Validation runs first, so a failure returns before any GlobalInfo list is cleared
             // or any file is written.
             ApplicationStatus status = CheckInfo();
             if(status!=ApplicationStatus.CMD_STATUS_OK)return status;
             // These three steps rebuild UserElfFileList and Hc32RamCodeFileInfos. They must run
             // before InitP400FileModel because the counts of those lists set the table sizes and
             // offsets.
             FilterElfFileInfo();
             RemoveRepeatElf();
             FilterHc32RamCodeInfo();

             fileTop =InitFileTop();
             InitP400FileModel();
             List<byte> fileBuffer = new List<byte>();
             fileBuffer.AddRange(Utils.StructToBytes(fileModel));
             fileBuffer.AddRange(PackAllFileInfo());
             // Logs the body length so far plus 512, the position in the finished file where
             // payload data starts if the header takes the 512 bytes that Pars skips.
             globalInfo.LogInfo.DebugInfo("PackAllFileInfo  ：" + (fileBuffer.Count + 512).ToString(), Color.Red);
             fileBuffer.AddRange(PackAllFileData());
             
             byte[] fileDataSection = fileBuffer.ToArray();
             byte[] randoms = fileTop.Randoms;
            
             // Both arrays are pinned so the native routine gets stable pointers. The body is
             // encrypted in place, which is why fileDataSection is written out below and the old
             // fileBuffer is cleared.
             fixed (byte* fileSection = fileDataSection)
             {
                 fixed (byte* pRandoms = randoms)
                 {
                     P400Encryption.belmeza_prog_file_encryptt(pRandoms, fileSection, Convert.ToUInt32(fileDataSection.Length), 512u);//文件加密 
                 }
             }
             fileBuffer.Clear();//清除原有fileBuffer 填充加密后的数据
             // The header goes in front unencrypted so Pars can read Randoms before it decrypts.
             fileBuffer.AddRange(Utils.StructToBytes(fileTop));
             fileBuffer.AddRange(fileDataSection);
             // 1024 random bytes trail the encrypted body, and no offset in the tables points at
             // them.
             fileBuffer.AddRange(MIROZA.SolleTro.Utils.getRnadNum(1024));
             // WriteAllBytes replaces any existing file with the same name.
             System.IO.File.WriteAllBytes(path + "\\"+filename +suffix, fileBuffer.ToArray());
             globalInfo.LogInfo.LogInfo(path + "\\" + filename + suffix);
             globalInfo.LogInfo.LogInfo("生成文件完成");
             return ApplicationStatus.CMD_STATUS_OK;
         }
         /// <summary>
         /// 检测烧录的固件  是否满足  芯片的 要求地址
         /// </summary>
         /// <returns></returns>
         public ApplicationStatus CheckInfo()
         {
             ApplicationStatus applicationStatus = ApplicationStatus.CMD_STATUS_OK;

             string result = string.Empty;
             // An empty firmware list fails before any address work is done.
             if (globalInfo.FwList.Count == 0)
             {
                 globalInfo.LogInfo.LogInfo("文件为空\r\n", Color.Red);
                 return ApplicationStatus.CMD_SENDFILE_NONE;
             }
             // An empty allowed-range list returns its own status instead of reaching the range
             // check.
             List<AddrRanage> legalRanges = AddrCheck.GetAddrRanges(globalInfo);
             if (legalRanges.Count == 0)
             {
                 globalInfo.LogInfo.LogInfo("可用范围为空", Color.Red);
                 return ApplicationStatus.CMD_LEGAL_RANAGE_NULL;
             }
             List<AddrRanage> fwRanges = new List<AddrRanage>();
             fwRanges.AddRange(AddrCheck.LoadAddrRanageList(globalInfo));
             // Firmware ranges are first checked against the allowed ranges, then against each
             // other. The result text carries the detail that is appended to the log line.
             applicationStatus = AddrCheck.CheckAddrRange(fwRanges, legalRanges, ref result);
             if (applicationStatus != ApplicationStatus.CMD_STATUS_OK)
             {
                 globalInfo.LogInfo.LogInfo(applicationStatus.ToString() + result, Color.Red);
                 return applicationStatus;
             }
             globalInfo.LogInfo.LogInfo("地址范围正常");

             applicationStatus = AddrCheck.CheckAddrOverlap(fwRanges, ref result);
             if (applicationStatus != ApplicationStatus.CMD_STATUS_OK)
             {
                 globalInfo.LogInfo.LogInfo(applicationStatus.ToString() + " " + result, Color.Red);
                 return applicationStatus;
             }
             globalInfo.LogInfo.LogInfo("地址重叠校验正常");
             return ApplicationStatus.CMD_STATUS_OK;
         }
         /// <summary>
         /// 筛选算法
         /// </summary>
         public void FilterElfFileInfo()
         {
             List<AddrRanage> fwRanges = new List<AddrRanage>();
             fwRanges.AddRange(AddrCheck.LoadAddrRanageList(globalInfo));
             // Clearing first means each Pack rebuilds the algorithm list instead of appending to
             // the one from a previous run.
             globalInfo.UserElfFileList.Clear();
             List<ElfFileInFo> matches = new List<ElfFileInFo>();
             ElfFileInFo fwElf;

             for (int i = 0; i < fwRanges.Count; i++)
             {
                 // A probe entry built from the range's start address and size serves as the
                 // FindAll predicate.
                 fwElf = new ElfFileInFo(fwRanges[i].minAddr, fwRanges[i].size());
                 matches = globalInfo.UserSelectFileList.FindAll(fwElf.FindElfOfFw);//在控件list中查找对应的flm算法

                 if (matches.Count <= 0)
                 {
                     // The current IC model's full algorithm list is searched only when the
                     // user-selected list has no match.
                     AgainFilterElfFileInfo(fwElf, ref matches); //若未在 添加的list中找到 再去 总数据 Elf中查找
                 }
                 if (matches.Count == 0)
                 {
                     // A range with no algorithm is skipped. It is logged only when it carries
                     // addrInfo text, so ranges without that text are dropped silently.
                     if (fwRanges[i].addrInfo != null && fwRanges[i].addrInfo.Length >0)
                     {
                         globalInfo.LogInfo.LogInfo("查找算法错误" + fwRanges[i].addrInfo, Color.Red);
                     }
                     continue;
                 }
                 // Only the first match is used. It is added unless an entry already chosen
                 // satisfies its FindElfOfFw, so two ranges served by the same algorithm add it
                 // once.
                 List<ElfFileInFo> filterList = globalInfo.UserElfFileList.FindAll(matches[0].FindElfOfFw);//数据的算法中是否找到的对应的算法

                 if (filterList.Count > 0)
                 {
                     continue;
                 }
                 globalInfo.LogInfo.LogInfo("筛选算法" + matches[0].ToString());
                 globalInfo.UserElfFileList.Add(matches[0]);
             }
             globalInfo.LogInfo.LogInfo("筛选算法完成");
         }
         public void AgainFilterElfFileInfo(ElfFileInFo find, ref List<ElfFileInFo> matches)
         {
             // Searches a copy of the model's ElfList and reassigns the caller's list by ref, so
             // the caller sees only this result, which may be empty.
             List<ElfFileInFo> modelElfs = new List<ElfFileInFo>();
             modelElfs.AddRange(globalInfo.CurrentIcModel.ElfList);
             matches = modelElfs.FindAll(find.FindElfOfFw);
         
         }
         /// <summary>
         /// 去除重复的算法
         /// </summary>
         /// <returns></returns>
         public bool RemoveRepeatElf()
         {
             // Entry j is removed when entry i starts at or before it and ends at or after it, so
             // j's span lies inside i's. Example: i from 0x0000 to 0x1000 and j from 0x0800 to
             // 0x1000 drops j, and with identical spans the later one goes. Only later entries are
             // removed, so an earlier entry nested inside a later one stays.
             for (int i = 0; i < globalInfo.UserElfFileList.Count; i++)
             {
                 for (int j = i + 1; j < globalInfo.UserElfFileList.Count; j++)
                 {
                     if ((globalInfo.UserElfFileList[i].Start <= globalInfo.UserElfFileList[j].Start)
                         && !(globalInfo.UserElfFileList[i].MaxAddr < globalInfo.UserElfFileList[j].MaxAddr))
                     {
                         globalInfo.UserElfFileList.RemoveAt(j);
                         globalInfo.LogInfo.LogInfo("去除重复算法", Color.Red);
                         // After each removal the scan restarts from the first entry through
                         // recursion, because the indexes have shifted. The method returns true in
                         // every case.
                         return RemoveRepeatElf();
                     }
                 }
             }
             globalInfo.LogInfo.LogInfo("算法重复验证完成");
             return true;
         }
         public void FilterHc32RamCodeInfo()
         {
            // Cleared up front so that a non-HC32 chip ends with zero RAM code entries and an
            // empty RAM code table.
            globalInfo.Hc32RamCodeFileInfos.Clear();
            if(globalInfo.CurrentIcManuf.ToString()!="HC32")return;

            for (int j = 0; j < globalInfo.Hc32RamCodeFileList.Count; j++)
            {
                // The stored path bytes are decoded with the system default encoding, and NUL
                // padding is removed before splitting.
                string path = Encoding.Default.GetString(globalInfo.Hc32RamCodeFileList[j].Info.Path).Replace("\0", "");
                string[] nameParts = path.Split('_');
                // A file is kept when the text before its first underscore equals the model's
                // RamCodeVer string. For example, a path "V2_boot" matches when RamCodeVer prints
                // as "V2". Every matching file is kept, not only the first one.
                if (nameParts[0] == globalInfo.CurrentIcModel.Hc32RamCode.RamCodeVer.ToString())
                {
                    globalInfo.Hc32RamCodeFileInfos.Add(globalInfo.Hc32RamCodeFileList[j]);
                    globalInfo.LogInfo.LogInfo("查找ramCode"+ globalInfo.Hc32RamCodeFileList[j].ToString());
                }
            }
             globalInfo.LogInfo.LogInfo("查找ramCode完成");
         }
        private P400.FileTop InitFileTop()
         {
             P400.FileTop header = new P400.FileTop();
             header.CheckSum = 0;
             header.FileFormatStr = Utils.PackStr(Format_String, 20);
             header.FileVer = File_Ver;
             // These 256 random bytes become the cipher key material, so two Packs of the same
             // input give different encrypted bodies.
             header.Randoms = Utils.getRnadNum(256);
             header.GenerateDatetime =Utils.PackStr(DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss"),20);//20
             header.Na1 = Utils.getRnadNum(80);
             header.NA2 = Utils.getRnadNum(128);
             return header;
         }
         /// <summary>
         /// 烧录 文件结构 数据 不带顶层
         /// </summary>
         private void InitP400FileModel()
         {
             // AdviceConfig must be set before the last line, because InitPackFileInfo reads
             // fileModel.AdviceConfig.
             fileModel.FileLimitInfo = globalInfo.FileLimitInfo;
             fileModel.IcInfo = globalInfo.GetIcInfo();
             fileModel.BasicConfig = globalInfo.BasicConfig;
             fileModel.AdviceConfig = globalInfo.AdviceConfig;
             fileModel.PackFileInfo = InitPackFileInfo();
         }
        /// <summary>
        /// 烧录文件的 地址偏移
        /// </summary>
        /// <returns></returns>
         private PackFileInfo InitPackFileInfo()
         {
            // Offsets count from the start of the file: the header and the model come first, then
            // the info tables in the order FW, FLM, DEA, CEA, BootCode, RAM code. Example with
            // three firmware files, FileTop size T, model size M and FwFileInfo size F:
            // UserFw.FileOffset is T+M and Flm.FileOffset is T+M+3F.
            uint offset = Utils.GetStructSize_Uint32(typeof(P400FileModel))+Utils.GetStructSize_Uint32(typeof(FileTop));

             PackFileInfo packFileInfo = new PackFileInfo();

             packFileInfo.UserFw = new FileInfoTopModel();
             packFileInfo.UserFw.FileNum = Convert.ToUInt32(globalInfo.FwList.Count());
             packFileInfo.UserFw.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(FwFileInfo)));
             packFileInfo.UserFw.FileOffset = offset;
             offset += Convert.ToUInt32(Utils.GetStuctSize(typeof(FwFileInfo)) * globalInfo.FwList.Count);
             int flmCount=globalInfo.UserElfFileList.Count;

             packFileInfo.Flm = new FileInfoTopModel();
             packFileInfo.Flm.FileNum = Convert.ToUInt32(flmCount);
             packFileInfo.Flm.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(FLMFileInfo)));
             packFileInfo.Flm.FileOffset = offset;
             offset += Convert.ToUInt32(Utils.GetStuctSize(typeof(FLMFileInfo)) * flmCount);

             packFileInfo.Dea = new FileInfoTopModel();
             // Exactly one DEA entry is always reserved.
             packFileInfo.Dea.FileNum = 1;
             packFileInfo.Dea.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(DEAFileInfo)));
             packFileInfo.Dea.FileOffset = offset;
             offset += Convert.ToUInt32(Utils.GetStuctSize(typeof(DEAFileInfo)));

             // The CEA enable value doubles as the entry count. The offset still moves by one
             // entry whether CEA is on or off, which matches the placeholder that PackAllFileInfo
             // writes when it is off.
             int ceaCount = fileModel.AdviceConfig.Cea.Enable;
             packFileInfo.Cea = new FileInfoTopModel();
             packFileInfo.Cea.FileNum = Convert.ToUInt32(ceaCount);
             packFileInfo.Cea.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(CEAFileInfo)));
             packFileInfo.Cea.FileOffset = offset;
             offset += packFileInfo.Cea.FileInfoSize;

             // BootCode follows the same rule as CEA: its enable value is the count, and one entry
             // slot is always reserved.
             int bootCodeCount = fileModel.AdviceConfig.BootCode.Enable;
             packFileInfo.BootCode = new FileInfoTopModel();
             packFileInfo.BootCode.FileNum = Convert.ToUInt32(bootCodeCount);
             packFileInfo.BootCode.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(BootCodeFileInfo)));
             packFileInfo.BootCode.FileOffset = offset;
             offset += packFileInfo.BootCode.FileInfoSize;


             int ramCodeCount = globalInfo.Hc32RamCodeFileInfos.Count;
             packFileInfo.Hc32RamCode = new FileInfoTopModel();
             packFileInfo.Hc32RamCode.FileNum = Convert.ToUInt32(ramCodeCount);
             // Unlike the other sections, FileInfoSize here is the whole table length, entry size
             // times count. PackAllFileInfo adds it to FileOffset to find where the data region
             // begins.
             packFileInfo.Hc32RamCode.FileInfoSize = Convert.ToUInt32(Utils.GetStuctSize(typeof(Hc32RamCodeInfo)) * ramCodeCount);
             packFileInfo.Hc32RamCode.FileOffset = offset;
             offset += Convert.ToUInt32(Utils.GetStuctSize(typeof(Hc32RamCodeInfo)) * ramCodeCount);

             packFileInfo.Na1 = Utils.getRnadNum(952);
             return packFileInfo;
         }

         /// <summary>
         /// 烧录文件的文件去信息
         /// </summary>
         /// <returns></returns>
         private byte[] PackAllFileInfo()
         {
             List<byte> fileInfoBinArray = new List<byte>();

             // Data starts right after the last info table, the end of the RAM code table. Each
             // Get...Info call writes the current data offset into its entry and then moves it
             // forward by its own data length; GetRamCodeInfo does not, so it is moved here.
             uint dataOffset = fileModel.PackFileInfo.Hc32RamCode.FileInfoSize + fileModel.PackFileInfo.Hc32RamCode.FileOffset;


              // Entries are written in the same section order as the offsets in InitPackFileInfo
              // and the payloads in PackAllFileData. Reordering any section breaks the offsets
              // stored in every entry after it.
              for (int index = 0; index < globalInfo.FwList.Count; index++)//添加用户信息固件
              {
                     fileInfoBinArray.AddRange(globalInfo.FwList[index].GetFwFileInfoBuffer(ref dataOffset));
              }
             foreach (ElfFileInFo elfInfo in globalInfo.UserElfFileList)  //添加算法信息
             {
                 fileInfoBinArray.AddRange(globalInfo.GetFLMFileInfo(elfInfo, ref dataOffset));
             }
             fileInfoBinArray.AddRange(globalInfo.GetDEAFileInfo(ref dataOffset)); //添加DEA信息
             // With CEA off, 50 zero bytes hold its table slot and dataOffset does not move,
             // because PackAllFileData writes no CEA data in that case. The slot is one
             // CEAFileInfo wide, so this placeholder keeps later offsets aligned only while that
             // struct is 50 bytes.
             if(Convert.ToBoolean(fileModel.AdviceConfig.Cea.Enable))
             fileInfoBinArray.AddRange(globalInfo.GetCeaBuffer(ref dataOffset));//cea信息
             else
             {
                 fileInfoBinArray.AddRange(new byte[50]);
             }
             // BootCode uses the same 50-byte placeholder and leaves dataOffset unchanged when it
             // is disabled.
             if (Convert.ToBoolean(fileModel.AdviceConfig.BootCode.Enable))
             {
                 fileInfoBinArray.AddRange(globalInfo.GetBootCodeFileInfoBuffer(ref dataOffset));//BootCode信息
             }
             else
             {
                 fileInfoBinArray.AddRange(new byte[50]);
             }

             foreach (Hc32RamCodeFileInfo info in globalInfo.Hc32RamCodeFileInfos)
             {
                 fileInfoBinArray.AddRange(globalInfo.GetRamCodeInfo(info, ref dataOffset));
                 dataOffset += Convert.ToUInt32(info.Data.Length);
             }

             return fileInfoBinArray.ToArray();
         }

         /// <summary>
         /// 烧录文件的文件存储的固件或者算法的内容数据
         /// </summary>
         /// <returns></returns>
       private  byte[] PackAllFileData()
         {
             List<byte> fileDataBinArray = new List<byte>();

             // Payloads follow the same section order as the info tables. Each firmware
             // contributes its FwDataBuffer as stored.
             for (int index = 0; index < globalInfo.FwList.Count; index++)
             {
                     fileDataBinArray.AddRange(globalInfo.FwList[index].FwDataBuffer);
             }
             foreach (ElfFileInFo info in globalInfo.UserElfFileList)
                 fileDataBinArray.AddRange(globalInfo.GetFLMOfPackFile(info));
            // Logs the combined length of the firmware and algorithm data, which is where DEA data
            // starts relative to the data region.
            globalInfo.LogInfo.DebugInfo("实际位置："+fileDataBinArray.Count.ToString(), Color.Red);
             // DEA data is always written, matching the single DEA entry that is always reserved.
             fileDataBinArray.AddRange(globalInfo.GetDeaOfPackFile());

             // CEA and BootCode data appear only when enabled, which is why their info entries
             // advance dataOffset only in that case.
             if(Convert.ToBoolean(fileModel.AdviceConfig.Cea.Enable))
             fileDataBinArray.AddRange(globalInfo.CeaData);

             if (Convert.ToBoolean(fileModel.AdviceConfig.BootCode.Enable))
                 fileDataBinArray.AddRange(globalInfo.BootCodeData);

             foreach (Hc32RamCodeFileInfo info in globalInfo.Hc32RamCodeFileInfos)
                 fileDataBinArray.AddRange(info.Data);

             return fileDataBinArray.ToArray();
         }
        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <returns></returns>
         public unsafe ApplicationStatus Pars(string filepath)
         {
             byte[] fileBinData = File.ReadAllBytes(filepath);
             int startpos = 0;
             // The whole file is read into memory, and the leading FileTop-sized block is parsed
             // as the plain header.
             fileTop = (FileTop)Utils.BytesToStuct(fileBinData, typeof(FileTop), ref startpos);

             // Everything after the first 512 bytes, trailing padding included, is decrypted in
             // place with the header's Randoms. This lines up with Pack only when FileTop
             // serializes to exactly 512 bytes.
             byte[] fileDataSection = Utils.GetSubArray(fileBinData, 512, fileBinData.Length - 512);
             byte[] randoms = fileTop.Randoms;
             fixed (byte* fileSection = fileDataSection)
             {
                 fixed (byte* pRandoms = randoms)
                 {
                     P400Encryption.belmeza_prog_file_decrypt(pRandoms, fileSection, Convert.ToUInt32(fileDataSection.Length), 512u);//文件解密 
                 }
             }
            // Only the model at the start of the decrypted body is read; the info tables and
            // payloads after it are left unparsed.
            fileModel = (P400FileModel)Utils.BytesToStuct(fileDataSection, typeof(P400FileModel));
             return ApplicationStatus.CMD_STATUS_OK;
         }
        ~P400RemoteFile()
         {
             // Runs only when the garbage collector finalizes the object; it releases nothing and
             // just writes a debug trace.
             System.Diagnostics.Debug.WriteLine("P400RemoteFile释放");
     }
    }
}
