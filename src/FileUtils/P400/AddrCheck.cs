/*
 * Builds lists of inclusive address ranges and compares them. GetAddrRanges takes the chip's legal
 * ranges from the current manufacturer and model, LoadAddrRanageList turns the user firmware list
 * into ranges, and CheckAddrRange and CheckAddrOverlap return a status together with a text
 * listing the offending ranges. All data comes from the GlobalInfo passed in; nothing is cached
 * between calls.
 */
using System;
using System.Collections.Generic;
using MIROZA.EntityClass;
using MIROZA.SolleTro;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 地址范围：当前芯片的可用范围（型号算法范围 / ROM / FLM 算法），用户固件的范围，范围和重叠校验
    /// </summary>
    internal static class AddrCheck
    {
        #region 芯片可用范围
        /// <summary>
        /// 当前芯片的可用范围，选取方式与 FileAddOrDel.GetAddrRange 相同：支持 ELF 的厂商用 FLM
        /// 算法范围，否则用型号的范围，型号没有时用 ROM 范围
        /// </summary>
        internal static List<AddrRanage> GetAddrRanges(GlobalInfo globalInfo)
        {
            // A manufacturer that supports ELF always uses the FLM ranges, even when that list is
            // empty; the ROM fallback applies only to the other branch.
            if (ConvertValue.ByteFlagToBool(globalInfo.CurrentIcManuf.IcManufactorPack.IsSupportElf))
                return LoadFLMRange(globalInfo);
            List<AddrRanage> list = LoadIcmodelFwRange(globalInfo);
            // Only a model with no algorithm entries falls back to its ROM areas.
            if (list.Count == 0)
                list = LoadROMRange(globalInfo);
            return list;
        }

        /// <summary>
        /// 型号定义的烧写范围（芯片包中型号自带的算法范围）
        /// </summary>
        internal static List<AddrRanage> LoadIcmodelFwRange(GlobalInfo globalInfo)
        {
            return ElfRanges(globalInfo.CurrentIcModel.ElfList);
        }

        /// <summary>
        /// 型号的 ROM 范围，addrInfo 为 ROM 名称（如 IROM1）
        /// </summary>
        internal static List<AddrRanage> LoadROMRange(GlobalInfo globalInfo)
        {
            List<AddrRanage> list = new List<AddrRanage>();
            List<IROM> roms = globalInfo.CurrentIcModel.IRomList;
            for (int i = 0; i < roms.Count; i++)
            {
                AddrRanage range = new AddrRanage();
                // The id is the ROM's position in IRomList.
                range.id = i;
                range.minAddr = roms[i].StartAddr;
                // Inclusive end: StartAddr 0x08000000 with Size 0x10000 gives maxAddr 0x0800FFFF.
                range.maxAddr = roms[i].StartAddr + roms[i].Size - 1;
                range.addrInfo = roms[i].Id == null ? "" : Utils.GetStrOfBufferDelSpace(roms[i].Id);
                list.Add(range);
            }
            return list;
        }

        /// <summary>
        /// FLM 算法范围：用户添加的算法在前，型号自带的在后（与 FormFlmConfig 显示的相同）
        /// </summary>
        internal static List<AddrRanage> LoadFLMRange(GlobalInfo globalInfo)
        {
            List<ElfFileInFo> elfs = new List<ElfFileInFo>();
            // Order matters because ElfRanges numbers ranges by position: user algorithms take ids
            // 0, 1, … and the model's algorithms follow.
            elfs.AddRange(globalInfo.UserAddElfFileList);
            elfs.AddRange(globalInfo.CurrentIcModel.ElfList);
            return ElfRanges(elfs);
        }

        private static List<AddrRanage> ElfRanges(List<ElfFileInFo> elfs)
        {
            List<AddrRanage> list = new List<AddrRanage>();
            // Each id is the position in elfs, so the same algorithm can get a different id when
            // the list changes.
            for (int i = 0; i < elfs.Count; i++)
            {
                AddrRanage range = new AddrRanage();
                range.id = i;
                range.minAddr = elfs[i].Start;
                range.maxAddr = elfs[i].MaxAddr;
                range.addrInfo = elfs[i].GetPath();
                list.Add(range);
            }
            return list;
        }
        #endregion

        #region 用户固件范围
        /// <summary>
        /// 用户固件列表的范围，id 为所选范围的 id，addrInfo 为文件名
        /// </summary>
        internal static List<AddrRanage> LoadAddrRanageList(GlobalInfo globalInfo)
        {
            List<AddrRanage> list = new List<AddrRanage>();
            foreach (FirmWareInfoObj fw in globalInfo.FwList)
            {
                AddrRanage range = new AddrRanage();
                // The id is that of the range the firmware was assigned to, not the firmware's
                // position in FwList.
                range.id = fw.AddrRanage.id;
                range.minAddr = fw.FwStartAddr;
                range.maxAddr = fw.FwEndAddr;
                range.addrInfo = fw.FwFileName;
                list.Add(range);
            }
            return list;
        }
        #endregion

        #region 校验
        /// <summary>
        /// 每个固件范围须整体落在某一个可用范围内；result 列出不满足的固件
        /// </summary>
        internal static ApplicationStatus CheckAddrRange(List<AddrRanage> fwRanges, List<AddrRanage> legalRanges, ref string result)
        {
            result = string.Empty;
            foreach (AddrRanage fw in fwRanges)
            {
                // Each firmware must lie inside one single legal range: with legal
                // 0x08000000-0x0801FFFF, firmware 0x08010000-0x08020FFF fails because its end is
                // past 0x0801FFFF. An empty legal list fails every firmware, and an empty firmware
                // list returns OK.
                if (!legalRanges.Exists(l => l.minAddr <= fw.minAddr && l.maxAddr >= fw.maxAddr))
                    result += " " + fw.addrInfo + " " + RangeText(fw);
            }
            return result.Length == 0 ? ApplicationStatus.CMD_STATUS_OK : ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR;
        }

        /// <summary>
        /// 范围两两不得重叠（两端都含）；result 列出重叠的两项
        /// </summary>
        internal static ApplicationStatus CheckAddrOverlap(List<AddrRanage> ranges, ref string result)
        {
            result = string.Empty;
            for (int i = 0; i < ranges.Count; i++)
            {
                for (int j = i + 1; j < ranges.Count; j++)
                {
                    // Inclusive test: 0x1000-0x1FFF and 0x1FFF-0x2FFF overlap on 0x1FFF, while
                    // 0x1000-0x1FFF and 0x2000-0x2FFF do not; with j > i each pair is reported
                    // once.
                    if (ranges[i].minAddr <= ranges[j].maxAddr && ranges[j].minAddr <= ranges[i].maxAddr)
                        result += " " + ranges[i].addrInfo + " " + RangeText(ranges[i]) + " / " + ranges[j].addrInfo + " " + RangeText(ranges[j]);
                }
            }
            return result.Length == 0 ? ApplicationStatus.CMD_STATUS_OK : ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR;
        }

        /// <summary>
        /// 型号的 ROM 范围是否重叠（重叠时添加固件要由用户选择范围）
        /// </summary>
        internal static ApplicationStatus CheckAddrOverlapOfROM(GlobalInfo globalInfo)
        {
            // The text is discarded; callers get only the status.
            string result = string.Empty;
            return CheckAddrOverlap(LoadROMRange(globalInfo), ref result);
        }

        /// <summary>
        /// 范围文本，如 0x08000000-0x0800ffff
        /// </summary>
        internal static string RangeText(AddrRanage range)
        {
            // Lower-case hex padded to 8 digits, so 0x800 prints as 0x00000800.
            return "0x" + Convert.ToString(range.minAddr, 16).PadLeft(8, '0') + "-0x" + Convert.ToString(range.maxAddr, 16).PadLeft(8, '0');
        }
        #endregion
    }
}
