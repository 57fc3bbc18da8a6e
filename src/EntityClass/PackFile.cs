/*
 * Loads every *.apkg file in one folder, unpacking each with ZipHelper and deserializing it as an
 * IcPackData, then appends its manufacturers, option types, FLM and DEA files and RamCode files to
 * the shared lists and records its name and version. A second call appends to the same lists
 * instead of replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MIROZA.EntityClass.HC32FileOperate;
using MIROZA.EntityClass.PackFileIcInfo;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 读取芯片包文件夹下所有 *.apkg，合并各包内容
    /// </summary>
    internal class PackFile
    {
        public List<IcManufactor> IcManufactors = new List<IcManufactor>();

        public List<OP_IC_Type> OpList = new List<OP_IC_Type>();

        public List<ElFFile> ElfFileList = new List<ElFFile>();

        public List<ElFFile> DeaFileList = new List<ElFFile>();

        public List<PackFileVerInfo> PackFileVerInfos = new List<PackFileVerInfo>();

        public List<Hc32RamCodeFileInfo> Hc32RamCodeFileList = new List<Hc32RamCodeFileInfo>();

        /// <summary>
        /// 解析芯片包文件夹。dir 可带结尾分隔符（如 "IcPack\"），Mono 下不能直接列出这种路径
        /// 不存在的文件夹得到空列表；读不出或不是 gzip 的文件跳过
        /// </summary>
        public void ParsFiles(string dir)
        {
            // Trailing separators are removed, so "IcPack\" and "IcPack" name the same folder.
            string folder = dir.TrimEnd('\\', '/');
            if (!Directory.Exists(folder))
                return;

            string[] files = Directory.GetFiles(folder, "*.apkg");
            // An ordinal, case-insensitive sort fixes the load order, so entries from
            // earlier-named packages come first in every list.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                byte[] xml;
                try
                {
                    xml = ZipHelper.Decompress(File.ReadAllBytes(file));
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException)
                {
                    Console.WriteLine("PackFile " + file + " " + e.Message);
                    // Only I/O and invalid-data errors skip a file; any other exception leaves the
                    // method.
                    continue;
                }
                IcPackData pack = XmlSerializerManagement.Deserialize_from_xml(xml, typeof(IcPackData)) as IcPackData;
                // A file that does not deserialize adds nothing, not even a version entry.
                if (pack == null)
                    continue;

                IcManufactors.AddRange(pack.IcManufactors);
                OpList.AddRange(pack.OpList);
                ElfFileList.AddRange(pack.FlmFiles);
                DeaFileList.AddRange(pack.DeaFiles);
                Hc32RamCodeFileList.AddRange(pack.Hc32RamCodeFiles);
                PackFileVerInfos.Add(new PackFileVerInfo { Name = pack.Name, Ver = pack.Ver });
            }
        }
    }
}
