/*
 * Package name and version, with a download URL, update notes and the newer version found.
 */
using System;
using System.Collections.Generic;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 芯片包版本信息（本地来自芯片包，网络来自 pack.txt）
    /// </summary>
    public class PackFileVerInfo
    {
        public string Name;
        public int Ver;
        public string Url;
        public List<string> UpdateInfo = new List<string>();
        public int NewVer;
    }
}
