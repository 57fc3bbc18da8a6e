/*
 * Gathers the shared state for one programming session: the chip catalogue and the selected
 * manufacturer, series and model, the configuration records, and several lists of algorithm, DEA,
 * CEA and boot-code data. The Get…Info and Get…Buffer methods build fixed-size header records from
 * this state and return them as bytes. Each header builder that takes a ref offset records that
 * offset as its file's position and advances it by the file size, so the caller gets consecutive
 * positions. The lookup helpers find data blobs by comparing ToString() names, log when nothing
 * matches and return an empty array instead of failing.
 */
using MIROZA.SolleTro;
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.FWInfo;
using MIROZA.SubForm.ControlAbout;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Utils = MIROZA.SolleTro.Utils;
using HC32FileOperate = MIROZA.EntityClass.HC32FileOperate;

namespace MIROZA
{
    public class GlobalInfo
    {
        private List<IcManufactor> icManufList;

        private List<OP_IC_Type> opInfo;

        private IcManufactor currentIcManuf;

        private IcSerial currentIcSerial;

        private IcModel currentIcModel;

        private UpdateLogInfo logInfo;

        private UpdateLogInfo configInfo;

        private ParameterConfigObj parameterConfigObj;

        public string CeaPath { get; set; } = "";


        public string BootCodePath { get; set; } = "";


        private FileLimitInfo fileLimitInfo;

        private IcInfo icInfo;

        private BasicConfig basicConfig;

        private AdviceConfig adviceConfig;

        private PackFileInfo packFileInfo;

        /// <summary>
        /// Option-byte entries added by the user; the constructor starts this as an empty list.
        /// </summary>
        private List<OptionByteModel> userAddOptionByte;

        private List<FirmWareInfoObj> fwList;

        private List<ElfFileInFo> userAddElfFileList;

        private List<ElFFile> userAddElfList;

        /// <summary>
        /// Algorithm images from the pack file. GetFLMOfPackFile searches these before
        /// userAddElfList, so on a name clash the pack file's copy is used.
        /// </summary>
        private List<ElFFile> packFileElfList;

        private List<ElFFile> deaFileList;

        private List<ElfFileInFo> userElfFileList;

        private List<ElfFileInFo> userSelectFileList;

        private List<HC32FileOperate.Hc32RamCodeFileInfo> hc32RamCodeFileInfos;

        /// <summary>
        /// Two separate ram-code lists are kept; only the constructor and the property accessors
        /// touch them here.
        /// </summary>
        private List<HC32FileOperate.Hc32RamCodeFileInfo> hc32RamCodeFileList;

        private List<byte> ceaData;

        private List<byte> bootCodeData;

        /// <summary>
        /// Stored and exposed through FillByte; nothing in this class reads it.
        /// </summary>
        private byte fillByte;

        private List<PackFileVerInfo> localPackFileVer;

        private List<PackFileVerInfo> netPackFileVer;

        internal List<HC32FileOperate.Hc32RamCodeFileInfo> Hc32RamCodeFileList
        {
            get
            {
                return hc32RamCodeFileList;
            }
            set
            {
                hc32RamCodeFileList = value;
            }
        }

        public List<IcManufactor> IcManufList
        {
            get
            {
                return icManufList;
            }
            set
            {
                icManufList = value;
            }
        }


        public IcManufactor CurrentIcManuf
        {
            get
            {
                return currentIcManuf;
            }
            set
            {
                currentIcManuf = value;
            }
        }


        public IcSerial CurrentIcSerial
        {
            get
            {
                return currentIcSerial;
            }
            set
            {
                currentIcSerial = value;
            }
        }


        public IcModel CurrentIcModel
        {
            get
            {
                return currentIcModel;
            }
            set
            {
                currentIcModel = value;
            }
        }


        public UpdateLogInfo LogInfo
        {
            get
            {
                return logInfo;
            }
            set
            {
                logInfo = value;
            }
        }


        public UpdateLogInfo ConfigInfo
        {
            get
            {
                return configInfo;
            }
            set
            {
                configInfo = value;
            }
        }


        public List<OP_IC_Type> OpInfo
        {
            get
            {
                return opInfo;
            }
            set
            {
                opInfo = value;
            }
        }


        public ParameterConfigObj ParameterConfigObj
        {
            get
            {
                return parameterConfigObj;
            }
            set
            {
                parameterConfigObj = value;
            }
        }


        public List<HC32FileOperate.Hc32RamCodeFileInfo> Hc32RamCodeFileInfos
        {
            get
            {
                return hc32RamCodeFileInfos;
            }
            set
            {
                hc32RamCodeFileInfos = value;
            }
        }

        public List<ElFFile> UserAddElfList
        {
            get
            {
                return userAddElfList;
            }
            set
            {
                userAddElfList = value;
            }
        }


        internal IcInfo IcInfo
        {
            get
            {
                return icInfo;
            }
            set
            {
                icInfo = value;
            }
        }


        internal BasicConfig BasicConfig
        {
            get
            {
                return basicConfig;
            }
            set
            {
                basicConfig = value;
            }
        }


        internal AdviceConfig AdviceConfig
        {
            get
            {
                return adviceConfig;
            }
            set
            {
                adviceConfig = value;
            }
        }


        internal PackFileInfo PackFileInfo
        {
            get
            {
                return packFileInfo;
            }
            set
            {
                packFileInfo = value;
            }
        }


        internal List<FirmWareInfoObj> FwList
        {
            get
            {
                return fwList;
            }
            set
            {
                fwList = value;
            }
        }


        public List<ElFFile> PackFileElfList
        {
            get
            {
                return packFileElfList;
            }
            set
            {
                packFileElfList = value;
            }
        }


        public List<ElfFileInFo> UserElfFileList
        {
            get
            {
                return userElfFileList;
            }
            set
            {
                userElfFileList = value;
            }
        }


        public List<ElFFile> DeaFileList
        {
            get
            {
                return deaFileList;
            }
            set
            {
                deaFileList = value;
            }
        }


        public List<byte> CeaData
        {
            get
            {
                return ceaData;
            }
            set
            {
                ceaData = value;
            }
        }


        public List<byte> BootCodeData
        {
            get
            {
                return bootCodeData;
            }
            set
            {
                bootCodeData = value;
            }
        }


        internal FileLimitInfo FileLimitInfo
        {
            get
            {
                return fileLimitInfo;
            }
            set
            {
                fileLimitInfo = value;
            }
        }


        public List<ElfFileInFo> UserAddElfFileList
        {
            get
            {
                return userAddElfFileList;
            }
            set
            {
                userAddElfFileList = value;
            }
        }


        public List<ElfFileInFo> UserSelectFileList
        {
            get
            {
                return userSelectFileList;
            }
            set
            {
                userSelectFileList = value;
            }
        }


        public byte FillByte
        {
            get
            {
                return fillByte;
            }
            set
            {
                fillByte = value;
            }
        }


        internal List<PackFileVerInfo> LocalPackFileVer
        {
            get
            {
                return localPackFileVer;
            }
            set
            {
                localPackFileVer = value;
            }
        }


        internal List<PackFileVerInfo> NetPackFileVer
        {
            get
            {
                return netPackFileVer;
            }
            set
            {
                netPackFileVer = value;
            }
        }


        internal List<OptionByteModel> UserAddOptionByte
        {
            get
            {
                return userAddOptionByte;
            }
            set
            {
                userAddOptionByte = value;
            }
        }

        /// <summary>
        /// Only these lists start out empty. fwList, packFileElfList, deaFileList,
        /// userSelectFileList, ceaData, bootCodeData, icManufList and the current selections stay
        /// null until assigned, and the methods below that read them depend on that assignment.
        /// </summary>
        public GlobalInfo()
        {
            UserElfFileList = new List<ElfFileInFo>();
            UserAddElfFileList = new List<ElfFileInFo>();
            UserAddElfList = new List<ElFFile>();
            UserAddOptionByte = new List<OptionByteModel>();
            localPackFileVer = new List<PackFileVerInfo>();
            netPackFileVer = new List<PackFileVerInfo>();
            hc32RamCodeFileInfos = new List<HC32FileOperate.Hc32RamCodeFileInfo>();
            hc32RamCodeFileList = new List<HC32FileOperate.Hc32RamCodeFileInfo>();
        }

        /// <summary>
        /// Builds the chip descriptor from the three current selections, which must all be set
        /// first. Names are padded or cut to fixed widths (40 for the model name, 30 for the core)
        /// by Utils.PackStr.
        /// </summary>
        internal IcInfo GetIcInfo()
        {
            // The array has a fixed length of ten. Only the first IRamList.Count entries are
            // filled; the rest keep their default values.
            RAM[] rams = new RAM[10];
            for (int i = 0; i < currentIcModel.IRamList.Count; i++)
            {
                rams[i].StartAddr = currentIcModel.IRamList[i].StartAddr;
                rams[i].Size = currentIcModel.IRamList[i].Size;
            }
            return new IcInfo
            {
                IcManufacturer = currentIcManuf.IcManufactorPack.IcManufactorID,
                IcSerial = currentIcSerial.IcSerialPack.IcSerialID,
                IcModel = currentIcModel.IcModelPack.IcModelID,
                IcModelName = Utils.PackStr(currentIcModel.ToString(), 40),
                IcCore = Utils.PackStr(Encoding.Default.GetString(currentIcModel.IcModelPack.IcModelDcore), 30),
                IcRamNum = (byte)currentIcModel.IRamList.Count,
                Rams = rams,
                LincenGroup = Convert.ToUInt16(currentIcManuf.IcManufactorPack.License),
                NA2 = Utils.getRnadNum(96)
            };
        }

        /// <summary>
        /// Writes into the stored adviceConfig, which must have been assigned through AdviceConfig
        /// first.
        /// </summary>
        internal void SetOptionByte(OptionByte op)
        {
            adviceConfig.OptionByte = op;
        }

        /// <summary>
        /// Example: with offset 0x100 and a 2048-byte algorithm, the header records offset 0x100
        /// and the caller's offset becomes 0x900. If no image matches, the size is 0 and the offset
        /// does not move.
        /// </summary>
        internal byte[] GetFLMFileInfo(ElfFileInFo elfInfo, ref uint offset)
        {
            FLMFileInfo fileInfo = default(FLMFileInfo);
            fileInfo.Offset = offset;
            // The path is packed to 42 bytes, the width the header's name field uses.
            fileInfo.FileName = Utils.PackStr(elfInfo.GetPath(), 42);
            byte[] flmData = GetFLMOfPackFile(elfInfo);
            fileInfo.FileSize = Convert.ToUInt32(flmData.Length);
            // The supported flash range is copied from the selected entry, not from the image
            // data.
            fileInfo.SupportAddr = elfInfo.Start;
            fileInfo.SupportSize = elfInfo.Size;
            offset += fileInfo.FileSize;
            logInfo.LogInfo(ControlShowValue.Log_FLM_Select + elfInfo.GetPath() + "  " + flmData.Length);
            return Utils.StructToBytes(fileInfo);
        }

        /// <summary>
        /// Most fields come from currentIcModel.Hc32RamCode rather than from the file, so a model
        /// must be selected. Attr and CheckValue are written as zero. The offset is read here but
        /// not changed.
        /// </summary>
        internal byte[] GetRamCodeInfo(HC32FileOperate.Hc32RamCodeFileInfo ramCodeFile, ref uint offset)
        {
            Hc32RamCodeInfo ramCodeInfo = new Hc32RamCodeInfo
            {
                Offset = offset,
                FileName = Utils.PackStr(ramCodeFile.ToString(), 44),
                FileSize = Convert.ToUInt32(ramCodeFile.Data.Length),
                Ramadd = currentIcModel.Hc32RamCode.RamAdd,
                Attr = 0,
                FlashAddr = currentIcModel.Hc32RamCode.FlashAddr,
                PageCount = Convert.ToUInt16(currentIcModel.Hc32RamCode.PageCount),
                PageSize = Convert.ToUInt16(currentIcModel.Hc32RamCode.PageSize),
                RamLenght = currentIcModel.Hc32RamCode.RamLenght,
                UidAddr = currentIcModel.Hc32RamCode.UidAddr,
                UidLenght = Convert.ToUInt16(currentIcModel.Hc32RamCode.UidLenght),
                CheckValue = 0
            };
            return Utils.StructToBytes(ramCodeInfo);
        }

        /// <summary>
        /// The DEA file is chosen by the current model's DEAName(). The header size comes from
        /// GetDeaOfPackFile, so a missing DEA gives a zero-size entry and leaves the offset where
        /// it was.
        /// </summary>
        internal byte[] GetDEAFileInfo(ref uint offset)
        {
            string deaName = currentIcModel.DEAName();
            DEAFileInfo fileInfo = default(DEAFileInfo);
            fileInfo.Offset = offset;
            fileInfo.FileName = Utils.PackStr(deaName, 42);
            byte[] deaData = GetDeaOfPackFile();
            fileInfo.FileSize = Convert.ToUInt32(deaData.Length);
            offset += fileInfo.FileSize;
            // The selection is logged only for a non-blank name, so models without a DEA add no
            // log line. The debug line below is written in every case.
            if (deaName.Trim().Length > 0)
                logInfo.LogInfo(ControlShowValue.Log_DEA_Select + deaName + "  " + deaData.Length);
            logInfo.DebugInfo("Dea offset" + fileInfo.Offset + " size" + fileInfo.FileSize, Color.Red);
            return Utils.StructToBytes(fileInfo);
        }

        /// <summary>
        /// ceaData must be assigned before the call, because its Count() sets the size. This
        /// builder writes no log.
        /// </summary>
        internal byte[] GetCeaBuffer(ref uint offset)
        {
            CEAFileInfo fileInfo = new CEAFileInfo();
            fileInfo.FileName = Utils.PackStr(CeaPath, 42);
            fileInfo.FileSize = Convert.ToUInt32(ceaData.Count());
            fileInfo.Offset = offset;
            offset += fileInfo.FileSize;
            return Utils.StructToBytes(fileInfo);
        }

        /// <summary>
        /// Same layout as GetCeaBuffer, built from BootCodePath and BootCodeData.
        /// </summary>
        internal byte[] GetBootCodeFileInfoBuffer(ref uint offset)
        {
            BootCodeFileInfo fileInfo = new BootCodeFileInfo
            {
                FileName = Utils.PackStr(BootCodePath, 42),
                FileSize = Convert.ToUInt32(BootCodeData.Count()),
                Offset = offset
            };
            offset += fileInfo.FileSize;
            return Utils.StructToBytes(fileInfo);
        }

        /// <summary>
        /// The match is an exact ToString() comparison. Pack-file images are searched first, then
        /// user-added ones, and the first equal name wins.
        /// </summary>
        internal byte[] GetFLMOfPackFile(ElfFileInFo elfInfo)
        {
            for (int i = 0; i < packFileElfList.Count; i++)
            {
                if (elfInfo.ToString() == packFileElfList[i].ToString())
                {
                    return packFileElfList[i].Data;
                }
            }
            for (int i = 0; i < userAddElfList.Count; i++)
            {
                if (elfInfo.ToString() == userAddElfList[i].ToString())
                {
                    return userAddElfList[i].Data;
                }
            }
            // When nothing matches, an error is logged and an empty array is returned, so callers
            // get a zero length instead of null.
            logInfo.LogInfo(elfInfo.ToString() + ControlShowValue.Log_Algorithm_Select_Err, Color.Red);
            return new byte[0];
        }

        /// <summary>
        /// The lookup works like GetFLMOfPackFile but covers only deaFileList.
        /// </summary>
        internal byte[] GetDeaOfPackFile()
        {
            string deaName = currentIcModel.DEAName();
            for (int i = 0; i < deaFileList.Count; i++)
            {
                if (deaName == deaFileList[i].ToString())
                {
                    return deaFileList[i].Data;
                }
            }
            // A blank or null name means the model has no DEA, so only a named DEA that is missing
            // gets logged.
            if (deaName != null && deaName.Trim().Length > 0)
            {
                logInfo.LogInfo(deaName + ControlShowValue.Log_DEA_Select_Err, Color.Red);
            }
            return new byte[0];
        }

        /// <summary>
        /// Rebuilds userElfFileList from the start. For each firmware region, it finds the
        /// user-selected algorithm files that match the region's start and size through FindElfOfFw
        /// and keeps the first one. Results follow the order of fwList.
        /// </summary>
        public void FilterElfFileInfo()
        {
            userElfFileList.Clear();
            List<ElfFileInFo> matches = new List<ElfFileInFo>();
            for (int i = 0; i < fwList.Count; i++)
            {
                ElfFileInFo toMatch = new ElfFileInFo(fwList[i].FwStartAddr, fwList[i].FwSize);
                matches = userSelectFileList.FindAll(toMatch.FindElfOfFw);
                // A firmware region with no matching selected file adds nothing.
                if (matches.Count <= 0)
                {
                    continue;
                }
                // The chosen file is skipped if something already in the rebuilt list matches it
                // under FindElfOfFw. This way two regions served by the same file add it only
                // once.
                List<ElfFileInFo> chosen = userElfFileList.FindAll(matches[0].FindElfOfFw);
                if (chosen.Count <= 0)
                {
                    logInfo.LogInfo(ControlShowValue.Log_Algorithm_Filter + matches[0].ToString());
                    userElfFileList.Add(matches[0]);
                }
            }
        }

        /// <summary>
        /// The search walks manufacturer, then series, then model, and returns the first model
        /// whose three IDs all match. A manufacturer or series with the right ID but no matching
        /// model does not end the search; later entries are still tried.
        /// </summary>
        public IcModel GetIcModel(ushort icTypeID, ushort icSerialID, ushort icModelID)
        {
            for (int i = 0; i < icManufList.Count; i++)
            {
                if (icManufList[i].IcManufactorPack.IcManufactorID != icTypeID)
                {
                    continue;
                }
                for (int j = 0; j < icManufList[i].IcSerials.Count; j++)
                {
                    if (icManufList[i].IcSerials[j].IcSerialPack.IcSerialID != icSerialID)
                    {
                        continue;
                    }
                    for (int k = 0; k < icManufList[i].IcSerials[j].IcModels.Count; k++)
                    {
                        if (icManufList[i].IcSerials[j].IcModels[k].IcModelPack.IcModelID == icModelID)
                        {
                            return icManufList[i].IcSerials[j].IcModels[k];
                        }
                    }
                }
            }
            // Logs "no IC selected" and returns null, so callers must check the result.
            logInfo.LogInfo(ControlShowValue.Log_NoneSelectIC, Color.Red);
            return null;
        }

        /// <summary>
        /// Sets each series' link to its manufacturer and each model's link to its series. Code
        /// that holds only a model can then reach the entries above it. The links reflect the list
        /// as it was at the last call.
        /// </summary>
        internal void AdjustmentSuperior()
        {
            for (int i = 0; i < IcManufList.Count(); i++)
            {
                IcManufactor icManufactor = IcManufList[i];
                for (int j = 0; j < icManufactor.IcSerials.Count(); j++)
                {
                    IcSerial icSerial = icManufactor.IcSerials[j];
                    icSerial.IcManufactor = icManufactor;
                    for (int k = 0; k < icSerial.IcModels.Count(); k++)
                    {
                        icSerial.IcModels[k].IcSerial = icSerial;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the version of the first entry with this exact name, or 0 when none exists. A 0
        /// therefore also stands for "not present locally".
        /// </summary>
        internal int GetLocalPackFileVer(string name)
        {
            for (int i = 0; i < localPackFileVer.Count; i++)
            {
                if (localPackFileVer[i].Name == name)
                    return localPackFileVer[i].Ver;
            }
            return 0;
        }
    }
}
