/*
 * Builds a list of IcManufactor objects by walking a root directory of manufacturer folders, each
 * holding series folders with .pdsc package descriptions. GetIcInfo makes one manufacturer per
 * top-level folder, resolvPath finds the .pdsc files one level down, and resolveXml loads each
 * file and passes the package/devices children to resolveDevices. Each family node becomes an
 * IcSerial, and processor, memory and algorithm children under family, subFamily and device are
 * gathered into copied lists, so inner levels inherit what outer levels declared before them. The
 * fields icSerialID, icModelID and deaList are shared running state between these calls: two
 * counters reset per file and per family, and the .dea names of the current folder. A missing .dea
 * or algorithm file shows a message box and calls Application.Exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using System.Windows.Forms;

namespace MIROZA.FileUtils.XMLFile
{
    public class XMLFileResolve
    {
        /// <summary>
        /// Next model ID; it is incremented for every device in a family, including devices inside
        /// subFamilies, and reset to 0 after each family in resolveDevices.
        /// </summary>
        private UInt16 icModelID = 0;
        /// <summary>
        /// Next series ID within one .pdsc file; resolvPath resets it to 0 after each file is
        /// parsed.
        /// </summary>
        private UInt16 icSerialID = 0;
        /// <summary>
        /// Names of the .dea files in the folder of the .pdsc being parsed; resolveDea refills it
        /// for each family and CheckDea searches it.
        /// </summary>
        List<string> deaList = new List<string>();

        /// <summary>
        /// 获取芯片信息
        /// </summary>
        public List<IcManufactor> GetIcInfo(string path = "program_algorithm_files")
        {
            List<IcManufactor> icManufactorList = new List<IcManufactor>();
            // Each immediate subdirectory of path is one manufacturer. The default path is
            // relative, so it resolves against the current working directory, and a missing
            // directory makes GetDirectories throw.
            string[] directoryList = Directory.GetDirectories(path);

            IcManufactor icManuf = new IcManufactor();
            for(int index = 0; index < directoryList.Count(); index ++)
            {
                Console.WriteLine(Path.GetFileName(directoryList[index]));

                //当前制造商目录名，作为制造商名称解析
                string manufactorName = Path.GetFileName(directoryList[index]);
                icManuf = new IcManufactor();
                icManuf.SetName(manufactorName);
                // resolvPath appends every series found under this manufacturer folder to
                // icManuf.IcSerials.
                resolvPath(directoryList[index], ref icManuf);
                icManufactorList.Add(icManuf);
            }
 
            return icManufactorList;
        }

        /// <summary>
        /// 解析路径
        /// </summary>
        private void resolvPath(string path, ref IcManufactor icManuf)
        {
 
            // Only files directly inside each series subfolder are read; files in the manufacturer
            // folder itself or in deeper folders are not.
            string[] directoryList = Directory.GetDirectories(path);

            for (int index = 0; index < directoryList.Count(); index++)
            {
                DirectoryInfo dinfo = new DirectoryInfo(directoryList[index]);
                FileInfo[] fileinfoArr = dinfo.GetFiles();
                foreach (FileInfo finfo in fileinfoArr)
                {
                    // The extension is lowercased before the test, so .PDSC and .pdsc are both
                    // accepted.
                    if (finfo.Extension.ToLower().Contains(".pdsc"))
                    {
                        resolveXml(finfo.FullName, ref icManuf); //解析pdsc文件
                        icSerialID = 0; //解析下一个系列芯片时系列ID回归0
                    }
                }
            }
        }

        /// <summary>
        /// 解析xml
        /// </summary>
        private void resolveXml(string path, ref IcManufactor icManuf)
        {
            XmlDocument xmlDoc = new XmlDocument();
            //忽略xml文件中的注释
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;//忽略文档里面的注释
            // The reader is disposed as soon as the whole document has loaded into xmlDoc.
            using (XmlReader reader = XmlReader.Create(path, settings))
                xmlDoc.Load(reader);

            //开始解析devices节点
            XmlNode xmlNDevices = xmlDoc.SelectSingleNode("package").SelectSingleNode("devices");
            // A missing package or devices element leaves a null node here and throws
            // NullReferenceException.
            resolveDevices(xmlNDevices.ChildNodes, path, ref icManuf);
        }

        /// <summary>
        /// 解析devices节点
        /// </summary>
        private void resolveDevices(XmlNodeList x_devices, string path, ref IcManufactor icManuf)
        {
            List<IcSerial> icSerialList = new List<IcSerial>();
            foreach (XmlNode xnode in x_devices)
            {
                // Every child is cast to XmlElement, so a text or CDATA child would throw
                // InvalidCastException; ignoring comments in the reader settings keeps comment
                // nodes from reaching this cast.
                XmlElement xe = (XmlElement)xnode;

                if (xe.Name == "family") //family节点，表示一个系列的芯片
                {
                    IcSerial icSerial = new IcSerial();

                    IcSerialPackStruct icSerialStruct = new IcSerialPackStruct();
                    icSerialStruct.IcSerialName = Utils.PackStr(xe.GetAttribute("Dfamily"), 30);
                    // Post-increment: the first family in a file gets ID 0, the next gets 1, and
                    // so on.
                    icSerialStruct.IcSerialID = icSerialID++;
                    // The stored file name is the name of the folder holding the .pdsc, e.g.
                    // Vendor/SeriesA/x.pdsc gives SeriesA.
                    icSerialStruct.IcSerialFileName = Utils.PackStr(Path.GetFileName(Path.GetDirectoryName(path)), 30);

                    string deaName = string.Empty;
                    // The .pdsc folder is rescanned for every family, clearing and refilling the
                    // shared deaList.
                    if (!resolveDea(path, ref deaList))//要求包含dea文件
                    {
                        MessageBox.Show("缺少DEA算法" + xe.GetAttribute("Dfamily"));
                        // Application.Exit returns to its caller, so this return ends only this
                        // method and the loops in resolvPath and GetIcInfo keep running.
                        Application.Exit();
                        return;
                    }
                    // The default is the first .dea in directory listing order. CheckDea replaces
                    // it with the first file whose name contains the Dfamily text; with no match
                    // the first file stays.
                    deaName = deaList[0];
                    CheckDea(xe.GetAttribute("Dfamily"), ref deaName);
                    icSerial.IcSerialPack = icSerialStruct;
                    // The chosen .dea name is the default that each subFamily and device may
                    // narrow further.
                    resolveFamily(xnode.ChildNodes, path, deaName, ref icSerial);

                    icSerialList.Add(icSerial);
                    // Model IDs restart for each family, so two families in one file can each have
                    // a model 0.
                    icModelID = 0; //芯片型号ID从0重新开始
                }

            }
            icManuf.IcSerials.AddRange(icSerialList);
        }

        /// <summary>
        /// 解析family节点
        /// </summary>
        private void resolveFamily(XmlNodeList x_family, string path, string dea, ref IcSerial icSerial)
        {
            List<IcModel> icModels = new List<IcModel>();

            //从父节点继承的属性
            List<IRAM> iRamList = new List<IRAM>();
            List<IROM> iRomList = new List<IROM>();
            List<ElfFileInFo> elfList = new List<ElfFileInFo>();
            // Core comes from the latest non-empty Dcore; a device read before any processor node
            // gets an empty core.
            string dcore = string.Empty;
            string deaName = dea;

            foreach (XmlNode xnode in x_family)
            {
                // Reset for every node, so a .dea match made for one subFamily or device does not
                // carry over to the next.
                deaName = dea;
                XmlElement xe = (XmlElement)xnode;
                
                switch(xe.Name)
                {
                    case "processor":
                        {
                            //本系列芯片的内核
                            string core;
                            // GetAttribute returns an empty string for a missing attribute, so the
                            // Length test is what filters out an absent Dcore.
                            if ((core = xe.GetAttribute("Dcore")) != null)
                            {
                                if (core.Length > 0)
                                {
                                    dcore = core;
                                }
                            }
                        }
                        break;
                    case "subFamily":
                        {
                            // The DsubFamily text narrows the family's .dea choice for this
                            // subFamily only.
                            CheckDea(xe.GetAttribute("DsubFamily"), ref deaName);
                            //子系列芯片
                            resolveSubFamily(xnode.ChildNodes, dcore, iRamList, iRomList, elfList, path, deaName, ref icModels);
                        } break;
                    case "algorithm":
                        //详细的device节点会包含多个同树状添加ElfFileInfo
                        resolveAlgorithm(xe, path, ref elfList);
                        break;
                    case "memory":
                        // Family-level memory is added to the lists that following subFamily and
                        // device nodes inherit.
                        resolveMemory(xe, ref iRamList, ref iRomList);
                        break;
                    case "device":
			            //芯片型号
                        IcModel icModel = new IcModel();
                        icModel.SetDcore(dcore);
                        // The counter is shared with resolveSubFamily, so IDs continue across
                        // direct devices and subFamily devices of the same family.
                        icModel.SetIcModelID(icModelID++);
                        icModel.SetIcModelName(xe.GetAttribute("Dname"));
                        // Matching uses icModel.ToString(); if no .dea name contains that text,
                        // the family's choice is kept.
                        CheckDea(icModel.ToString(), ref deaName);
                        icModel.SetDeaNameStruct(deaName);

                        // resolveDevice copies the inherited lists, adds the device's own entries
                        // and appends the result to the model.
                        resolveDevice(xnode.ChildNodes, iRamList, iRomList, elfList, path, ref icModel);
                        icModels.Add(icModel);

                        // An algorithm whose start equals a ROM region's start takes the ROM size
                        // when the ROM is larger. For example, start 0x08000000 with size 0x10000
                        // and a ROM of size 0x20000 becomes size 0x20000. A smaller ROM never
                        // shrinks it.
                        for (int i = 0; i < icModel.ElfList.Count; i++)
                        {
                            for (int j = 0; j < icModel.IRomList.Count; j++)
                            {
                                if (icModel.IRomList[j].StartAddr == icModel.ElfList[i].Start) 
                                {
                                    if (icModel.IRomList[j].Size > icModel.ElfList[i].Size)
                                    {
                                        // Only Size changes; every other field is copied from the
                                        // existing entry.
                                        icModel.ElfList[i] = new ElfFileInFo
                                        {
                                            Id = icModel.ElfList[i].Id,
                                            Path = icModel.ElfList[i].Path,
                                            Start = icModel.ElfList[i].Start,
                                            Size = icModel.IRomList[j].Size,
                                            Type = icModel.ElfList[i].Type
                                        };
                                    }
                                }                               
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Models are appended in XML order, with devices parsed inside subFamilies added to
            // the same icModels list.
            icSerial.IcModels.AddRange(icModels);
        }

        /// <summary>
        /// 解析subFamily
        /// </summary>
        private void resolveSubFamily(XmlNodeList x_subFamily, string dcore, List<IRAM> iRams, List<IROM> iRoms, List<ElfFileInFo> elfs, string path, string dea, ref List<IcModel> icModels)
        {
            List<IRAM> iRamList = new List<IRAM>();
            List<IROM> iRomList = new List<IROM>();
            List<ElfFileInFo> elfList = new List<ElfFileInFo>();
            // These copies keep memory and algorithms declared inside this subFamily out of the
            // family's lists and out of sibling subFamilies.
            iRamList.AddRange(iRams);
            iRomList.AddRange(iRoms);
            elfList.AddRange(elfs);

            string deaName = dea;
            foreach (XmlNode xnode in x_subFamily)
            {
                deaName = dea;
                XmlElement xe = (XmlElement)xnode;
                switch(xe.Name)
                {
                    case "processor":
                        {
                            //本系列芯片的内核
                            string core;
                            if ((core = xe.GetAttribute("Dcore")) != null)
                            {
                                if (core.Length > 0)
                                {
                                    // This changes only the local parameter, so the family's dcore
                                    // is unaffected.
                                    dcore = core;
                                }
                            }
                        }
                        break;
                    case "device":
                        {
                            //芯片型号
                            IcModel icModel = new IcModel();
                            icModel.SetDcore(dcore);
                            // The counter is shared with the family, so IDs continue after the
                            // family-level devices.
                            icModel.SetIcModelID(icModelID++);
                            icModel.SetIcModelName(xe.GetAttribute("Dname"));
                            CheckDea(icModel.ToString(), ref deaName);
                            icModel.SetDeaNameStruct(deaName);

                            resolveDevice(xnode.ChildNodes, iRamList, iRomList, elfList, path, ref icModel);
                            icModels.Add(icModel);
                            // This is the same widening as at family level: an algorithm starting
                            // at a ROM start takes the ROM size if that is bigger.
                            for (int i = 0; i < icModel.ElfList.Count; i++)
                            {
                                for (int j = 0; j < icModel.IRomList.Count; j++)
                                {
                                    if (icModel.IRomList[j].StartAddr == icModel.ElfList[i].Start)
                                    {
                                        if (icModel.IRomList[j].Size > icModel.ElfList[i].Size)
                                        {
                                            icModel.ElfList[i] = new ElfFileInFo
                                            {
                                                Id = icModel.ElfList[i].Id,
                                                Path = icModel.ElfList[i].Path,
                                                Start = icModel.ElfList[i].Start,
                                                Size = icModel.IRomList[j].Size,
                                                Type = icModel.ElfList[i].Type
                                            };
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case "memory":
                        resolveMemory(xe, ref iRamList, ref iRomList);
                        break;
                    case "algorithm":
                        resolveAlgorithm(xe, path, ref elfList);
                        break;

                    case "DsubFamily":
                        {
                            CheckDea(xe.GetAttribute("Dname"), ref deaName);
                        }
                        break;
                        
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 解析devices节点
        /// </summary>
        private void resolveDevice(XmlNodeList x_device, List<IRAM> iRams, List<IROM> iRoms, List<ElfFileInFo> elfs, string path, ref IcModel icModel)
        {
            // Copies again, so a device's own memory and algorithms reach only this model.
            List<IRAM> iRamList = new List<IRAM>();
            List<IROM> iRomList = new List<IROM>();
            List<ElfFileInFo> elfList = new List<ElfFileInFo>();
            iRamList.AddRange(iRams);
            iRomList.AddRange(iRoms);
            elfList.AddRange(elfs);
            foreach (XmlNode xnode in x_device)
            {
                XmlElement xe = (XmlElement)xnode;
                switch(xe.Name)
                {
                    case "processor":
                        {
                            string core;
                            if ((core = xe.GetAttribute("Dcore")) != null)
                            {
                                if (core.Length > 0)
                                {
                                    // A device-level processor overrides the inherited core for
                                    // this model only.
                                    icModel.SetDcore(core);
                                }
                            }
                        }
                        break;
                    case "memory":
                        resolveMemory(xe, ref iRamList, ref iRomList);
                        break;
                    case "algorithm":
                        resolveAlgorithm(xe, path, ref elfList);
                        break;
                    default:
                        break;
                }
            }
            // Inherited entries come first, then the device's own entries, in XML order.
            icModel.IRamList.AddRange(iRamList);
            icModel.IRomList.AddRange(iRomList);
            icModel.ElfList.AddRange(elfList);
        }

        /// <summary>
        /// 解析algorithm节点
        /// </summary>
        private void resolveAlgorithm(XmlElement xe_algorithm, string path, ref List<ElfFileInFo> elfList)
        {

            string algPath = xe_algorithm.GetAttribute("name");
            string algName= string.Empty;
            // Only the last path segment of name is kept. '/' is the separator when it appears
            // after the first character, otherwise '\\' is; e.g. Flash/ABC.FLM gives ABC.FLM.
            if(algPath.IndexOf('/')>0)
                algName = xe_algorithm.GetAttribute("name").Split('/').Last();
            else
                algName = xe_algorithm.GetAttribute("name").Split('\\').Last();

            // The algorithm file is looked up directly beside the .pdsc, whatever folders name
            // contained.
            string algFile = Path.GetDirectoryName(path) + "\\" + algName;

            if (!File.Exists(algFile))
            {
                Console.WriteLine("未找到文件 " + algFile);
                MessageBox.Show("未找到文件 " + algFile);
                // Execution continues after Exit, so the return only skips adding this algorithm.
                Application.Exit();
                return;
            }
            else
            {
                //芯片类型内核仅包含Flash、EEPROM类型
                ElfFileInFo elf = new ElfFileInFo();
                elf.Path = Utils.PackStr(algName, 50);
                // start and size are hex attribute text converted by Utils.StrHexToUint32.
                elf.Start = Utils.StrHexToUint32(xe_algorithm.GetAttribute("start"));
                elf.Size = Utils.StrHexToUint32(xe_algorithm.GetAttribute("size"));
                // Missing "default" counts as 0; non-numeric text throws FormatException.
                elf.Id = (xe_algorithm.GetAttribute("default") != "") ? Convert.ToInt32(xe_algorithm.GetAttribute("default")) : 0;

                //分析FLM内容
                FLM flmFile = new FLM(algFile);
                // The FLM file is parsed to get the type stored in elf.Type.
                flmFile.Parse();
                elf.Type = flmFile.fWType;
                elfList.Add(elf);
            }
        }

        /// <summary>
        /// 查找路径下的dea文件，添加到列表，返回是否找到
        /// </summary>
        private bool resolveDea(string path, ref List<string> deaList)
        {
           // Searches only the top level of the folder that contains the .pdsc file.
           DirectoryInfo dinfo = new DirectoryInfo(Path.GetDirectoryName(path));
           FileInfo[] fileinfoArr = dinfo.GetFiles();
           // Cleared first, so the list holds only this folder's .dea names and is empty when
           // false is returned.
           deaList.Clear();
           foreach (FileInfo finfo in fileinfoArr)
           {
               if (finfo.Extension.ToLower().Contains(".dea"))
               {
                   // Only file names are stored, not full paths.
                   deaList.Add(finfo.Name);
               }
           }
           return deaList.Count > 0;
        
        }

        /// <summary>
        /// 通过芯片名字或者系列名字查找dea文件
        /// </summary>
        private bool CheckDea(string name, ref string dea)
        {
            // The first name in listing order that contains name as a case-sensitive substring
            // wins, e.g. F103 matches XF103C8.dea. An empty name, such as from an absent
            // attribute, matches the first file.
            foreach (string deaFile in deaList)
            {
                if (deaFile.Contains(name)) //Dname内容比dea文件更加详细
                {
                    dea = deaFile;
                    System.Diagnostics.Debug.WriteLine("++++++++++++++++++" + name + " dea" + dea);
                    return true;
                }
            }
             System.Diagnostics.Debug.WriteLine("----------------------------" + name + " dea" + dea);
            // On no match, dea is left as passed in, so the caller keeps its earlier choice.
            return false;
        }

        /// <summary>
        /// 解析memory节点
        /// </summary>
        private void resolveMemory(XmlElement xe_memory, ref List<IRAM> iRamList, ref List<IROM> iRomList)
        {

            // An element counts as RAM if id or name contains IRAM or access contains rw. This
            // test is independent of the ROM test below, so an element such as name IROM1 with
            // access rw lands in both lists.
            if (xe_memory.GetAttribute("id").Contains("IRAM")
                || (xe_memory.GetAttribute("access").Contains("rw"))
                || xe_memory.GetAttribute("name").Contains("IRAM"))
            {
                //RAM
                IRAM iRam = new IRAM();
                // Id prefers the id attribute, falls back to name, and keeps its default when both
                // are empty.
                if (xe_memory.GetAttribute("id") != "")
                {
                    iRam.Id = Utils.PackStr(xe_memory.GetAttribute("id"), 14);
                }
                else if(xe_memory.GetAttribute("name") != "")
                {
                    iRam.Id = Utils.PackStr(xe_memory.GetAttribute("name"), 14);
                }
                iRam.StartAddr = Utils.StrHexToUint32(xe_memory.GetAttribute("start"));
                iRam.Size = Utils.StrHexToUint32(xe_memory.GetAttribute("size"));
                // default is parsed as decimal and is 0 when absent; non-numeric text throws
                // FormatException.
                iRam.Def = (xe_memory.GetAttribute("default") != "") ? Convert.ToInt32(xe_memory.GetAttribute("default")) : 0;
                iRamList.Add(iRam);
            }

            // ROM is recognised by IROM in id or name, FLASH in name, or rx in access.
            if(xe_memory.GetAttribute("id").Contains("IROM")
                || xe_memory.GetAttribute("name").Contains("FLASH")//cks32f003x6_cks32f003x4.pdsc文件中名称为FLASH
                || xe_memory.GetAttribute("name").Contains("IROM")
                || (xe_memory.GetAttribute("access").Contains("rx")))//GD32F3033.pdsc文件中没有名称，名称在属性access中，目前仅此一个特例
            {
                //ROM
                IROM iRom = new IROM();
                // Same Id rule as for RAM: id first, then name.
                if (xe_memory.GetAttribute("id") != "")
                {
                    iRom.Id = Utils.PackStr(xe_memory.GetAttribute("id"), 14);
                }
                else if(xe_memory.GetAttribute("name") != "")
                {
                    iRom.Id = Utils.PackStr(xe_memory.GetAttribute("name"), 14);
                }
                iRom.StartAddr = Utils.StrHexToUint32(xe_memory.GetAttribute("start"));
                iRom.Size = Utils.StrHexToUint32(xe_memory.GetAttribute("size"));
                // As for RAM, a missing default counts as 0.
                iRom.Def = (xe_memory.GetAttribute("default") != "") ? Convert.ToInt32(xe_memory.GetAttribute("default")) : 0;
                iRomList.Add(iRom);
            }   
        }
     
    }
}
