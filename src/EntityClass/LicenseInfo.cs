using System;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 授权名称 LicenseStr.txt 中一行 "id=name;"
    /// </summary>
    public class LicenseInfo
    {
        public int LicenseID;
        public string LicenseStr;
    }
}
