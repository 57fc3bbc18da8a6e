/*
 * Turns device command status codes into user-facing text and holds the fixed settings the loader
 * shares: timeouts, a firmware package size, remote download addresses, local file names and file
 * suffixes. Both TipInfo overloads map the same set of ApplicationStatus values to the matching
 * ControlShowValue members. One overload writes that text to the log held by a GlobalInfo
 * instance. The other returns the text to the caller. The static language field is the only
 * mutable state here and is shared by every caller in the process.
 */
namespace MIROZA
{
    using MIROZA.SubForm;
    using System;
    using System.Runtime.CompilerServices;
    using ControlShowValue = MIROZA.SubForm.ControlAbout.ControlShowValue;

    /// <summary>
    /// Every member is a const or static, so the class is used through its type name and never
    /// needs an instance. C# copies const values into each assembly that references them at compile
    /// time, so changing one here only takes effect after those assemblies are rebuilt.
    /// </summary>
    internal class ApplicationConstant
    {
        /// <summary>
        /// Each timeout constant's name spells out its value, so a different value needs a new
        /// constant rather than an edit in place, or call sites would read wrong.
        /// </summary>
        public const int TIMEOUT_500 = 500;
        public const int TIMEOUT_1000 = 1000;
        public const int TIMEOUT_2000 = 2000;
        public const int TIMEOUT_3000 = 3000;
        /// <summary>
        /// 0x1000 is 4096 in decimal.
        /// </summary>
        public const int FW_PKG_SIZE = 0x1000;
        /// <summary>
        /// The entries ending in .txt or .png name single files. FwURL_P400, PackFileURL and
        /// SoftwareURL end in a segment without an extension.
        /// </summary>
        public const string InfoPath_P400 = "http://downloads.example/Prod/DLoader/P400/FwP400Version.txt";
        public const string PackFileVerInfo = "http://downloads.example/Prod/DLoader/P400/pack.txt";
        public const string LinceseInfo = "http://downloads.example/Prod/DLoader/P400/LicenseStr.txt";
        public const string FwURL_P400 = "http://downloads.example/Prod/DLoader/P400/P400HistoryVer";
        public const string PackFileURL = "http://downloads.example/Prod/DLoader/P400/IcPack";
        public const string SoftwareVerInfo = "http://downloads.example/Prod/DLoader/P400/SoftwareVersion.txt";
        public const string SoftwareURL = "http://downloads.example/Prod/DLoader/P400/P400Software";
        public const string Pic1URL = "http://downloads.example/Prod/DLoader/P400/1.png";
        public const string Pic2URL = "http://downloads.example/Prod/DLoader/P400/2.png";
        /// <summary>
        /// Shared, writable process-wide state. Until something assigns it, it holds the default
        /// value of LanguageType, which is the member whose value is 0.
        /// </summary>
        public static LanguageType language;
        /// <summary>
        /// The value ends with a space, so text appended directly after it is already separated.
        /// </summary>
        public const string SoftworeName = "MIROZA ";
        /// <summary>
        /// A relative path, so file APIs resolve it against the process's current working
        /// directory, not against the executable's folder.
        /// </summary>
        public const string LocalPackFilePath = "IcPack";
        /// <summary>
        /// Points inside the folder named by LocalPackFilePath, using a doubled separator between
        /// the folder and the file name.
        /// </summary>
        public const string LocalLicenseData = "IcPack//LicenseInfo.bin";
        public const string key = "YOUR_KEY_HERE";
        public const string FwName = "FW";
        /// <summary>
        /// Each suffix includes its leading dot. It can be joined straight onto a base name, or
        /// compared with the result of Path.GetExtension, which also keeps the dot.
        /// </summary>
        public const string Suffix_Pack = ".apkg";
        public const string Suffix_RemoteFile = ".apgf";
        public const string Suffix_P400Fw = ".p400fw";

        /// <summary>
        /// Computed on every read, returning a new DateTime with Kind Unspecified. The year and day
        /// are written as hex literals and the month as decimal.
        /// </summary>
        public static DateTime dtVer
        {
            get
            {
                return new DateTime(0x7e6, 1, 0x13);
            }
        }

        /// <summary>
        /// Logs the text for a status instead of returning it, and returns nothing to the caller.
        /// Any status other than success goes to global.LogInfo with the same ControlShowValue text
        /// the string overload returns.
        /// </summary>
        public static void TipInfo(ApplicationStatus status, GlobalInfo global)
        {
            // A status value not listed below matches no case and falls out of the switch, so
            // nothing is logged and no error is raised.
            switch (status)
            {
                // Success returns before global is touched, so a null global only works for this
                // case. Every other listed status dereferences global.LogInfo and would throw a
                // NullReferenceException on null.
                case ApplicationStatus.CMD_STATUS_OK:
                    return;

                case ApplicationStatus.CMD_STATUS_TIMEOUT:
                    // Every logging call here passes false as the second argument.
                    global.LogInfo.LogInfo(ControlShowValue.CMD_STATUS_TIMEOUT, false);
                    return;

                case ApplicationStatus.CMD_STATUS_TASKRUN:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_STATUS_TASKRUN, false);
                    return;

                case ApplicationStatus.CMD_SEND_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SEND_ERROR, false);
                    return;

                case ApplicationStatus.CMD_STAUS_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_STAUS_ERROR, false);
                    return;

                case ApplicationStatus.CMD_STATUS_CANCEL:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_STATUS_CANCEL, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_CHECK_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_CHECK_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_ADDR_RANGE_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_ADDR_OVERLAP_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_LOAD_ELF_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_LOAD_ELF_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_LOAD_DEA_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_LOAD_DEA_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_USER_ELF_OVERLAP_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_USER_ELF_OVERLAP_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_USER_ELF_RANGE_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_USER_ELF_RANGE_ERROR, false);
                    return;

                case ApplicationStatus.CMD_LEGAL_RANAGE_NULL:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_LEGAL_RANAGE_NULL, false);
                    return;

                case ApplicationStatus.CMD_FILEADDRRANGE_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_FILEADDRRANGE_ERROR, false);
                    return;

                case ApplicationStatus.CMD_SENDFILE_NONE:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SENDFILE_NONE, false);
                    return;

                case ApplicationStatus.CMD_SN_NULL:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_SN_NULL, false);
                    return;

                case ApplicationStatus.CMD_PARAMETER_ERROR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_PARAMETER_ERROR, false);
                    return;

                case ApplicationStatus.CMD_DEV_CLOSE:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_DEV_CLOSE, false);
                    return;

                case ApplicationStatus.CMD_DEV_NONE:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_DEV_NONE, false);
                    return;

                case ApplicationStatus.CMD_DEV_BootLoader:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_DEV_BootLoader, false);
                    return;

                case ApplicationStatus.CMD_DEV_APP:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_DEV_APP, false);
                    return;

                case ApplicationStatus.CMD_DEV_INITBOOLTLADER_ERR:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_DEV_INITBOOLTLADER_ERR, false);
                    return;

                case ApplicationStatus.CMD_ERROR_UNKNOW:
                    global.LogInfo.LogInfo(ControlShowValue.CMD_ERROR_UNKNOW, false);
                    return;
            }
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        public static string TipInfo(ApplicationStatus status)
        {
            // Maps the same statuses as the logging overload to the same ControlShowValue members.
            // Adding or renaming a status means editing both switches, or the logged text and the
            // returned text will disagree.
            switch (status)
            {
                // Success returns a fixed literal rather than a ControlShowValue member, so its
                // text stays the same whatever ControlShowValue holds.
                case ApplicationStatus.CMD_STATUS_OK:
                    return "OK";

                case ApplicationStatus.CMD_STATUS_TIMEOUT:
                    return ControlShowValue.CMD_STATUS_TIMEOUT;

                case ApplicationStatus.CMD_STATUS_TASKRUN:
                    return ControlShowValue.CMD_STATUS_TASKRUN;

                case ApplicationStatus.CMD_SEND_ERROR:
                    return ControlShowValue.CMD_SEND_ERROR;

                case ApplicationStatus.CMD_STAUS_ERROR:
                    return ControlShowValue.CMD_STAUS_ERROR;

                case ApplicationStatus.CMD_STATUS_CANCEL:
                    return ControlShowValue.CMD_STATUS_CANCEL;

                case ApplicationStatus.CMD_SENDFILE_CHECK_ERROR:
                    return ControlShowValue.CMD_SENDFILE_CHECK_ERROR;

                case ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR:
                    return ControlShowValue.CMD_SENDFILE_ADDR_RANGE_ERROR;

                case ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR:
                    return ControlShowValue.CMD_SENDFILE_ADDR_OVERLAP_ERROR;

                case ApplicationStatus.CMD_SENDFILE_LOAD_ELF_ERROR:
                    return ControlShowValue.CMD_SENDFILE_LOAD_ELF_ERROR;

                case ApplicationStatus.CMD_SENDFILE_LOAD_DEA_ERROR:
                    return ControlShowValue.CMD_SENDFILE_LOAD_DEA_ERROR;

                case ApplicationStatus.CMD_SENDFILE_USER_ELF_OVERLAP_ERROR:
                    return ControlShowValue.CMD_SENDFILE_USER_ELF_OVERLAP_ERROR;

                case ApplicationStatus.CMD_SENDFILE_USER_ELF_RANGE_ERROR:
                    return ControlShowValue.CMD_SENDFILE_USER_ELF_RANGE_ERROR;

                case ApplicationStatus.CMD_LEGAL_RANAGE_NULL:
                    return ControlShowValue.CMD_LEGAL_RANAGE_NULL;

                case ApplicationStatus.CMD_FILEADDRRANGE_ERROR:
                    return ControlShowValue.CMD_FILEADDRRANGE_ERROR;

                case ApplicationStatus.CMD_SENDFILE_NONE:
                    return ControlShowValue.CMD_SENDFILE_NONE;

                case ApplicationStatus.CMD_SN_NULL:
                    return ControlShowValue.CMD_SN_NULL;

                case ApplicationStatus.CMD_PARAMETER_ERROR:
                    return ControlShowValue.CMD_PARAMETER_ERROR;

                case ApplicationStatus.CMD_DEV_CLOSE:
                    return ControlShowValue.CMD_DEV_CLOSE;

                case ApplicationStatus.CMD_DEV_NONE:
                    return ControlShowValue.CMD_DEV_NONE;

                case ApplicationStatus.CMD_DEV_BootLoader:
                    return ControlShowValue.CMD_DEV_BootLoader;

                case ApplicationStatus.CMD_DEV_APP:
                    return ControlShowValue.CMD_DEV_APP;

                case ApplicationStatus.CMD_DEV_INITBOOLTLADER_ERR:
                    return ControlShowValue.CMD_DEV_INITBOOLTLADER_ERR;

                case ApplicationStatus.CMD_ERROR_UNKNOW:
                    return ControlShowValue.CMD_ERROR_UNKNOW;
            }
            // Reached only for values with no case above. They are reported as "OK", so a caller
            // comparing the returned text cannot tell an unlisted status from success.
            return "OK";
        }
    }
}
