/*
 * Status codes returned by command and file operations and written to logs by name; each member
 * after CMD_STATUS_OK takes the next integer from 1, so inserting or reordering a member renumbers
 * every member after it.
 */
namespace MIROZA
{
    /// <summary>
    /// 指令/文件操作的返回状态，日志中以名称输出
    /// </summary>
    public enum ApplicationStatus
    {
        CMD_STATUS_OK = 0,
        CMD_STATUS_TIMEOUT,
        CMD_STATUS_TASKRUN,
        CMD_SEND_ERROR,
        CMD_STAUS_ERROR,
        CMD_STATUS_CANCEL,
        CMD_SENDFILE_CHECK_ERROR,
        CMD_SENDFILE_ADDR_RANGE_ERROR,
        CMD_SENDFILE_ADDR_OVERLAP_ERROR,
        CMD_SENDFILE_LOAD_ELF_ERROR,
        CMD_SENDFILE_LOAD_DEA_ERROR,
        CMD_SENDFILE_USER_ELF_OVERLAP_ERROR,
        CMD_SENDFILE_USER_ELF_RANGE_ERROR,
        CMD_LEGAL_RANAGE_NULL,
        CMD_FILEADDRRANGE_ERROR,
        CMD_FILEADD_DATA_NULL,
        CMD_SENDFILE_NONE,
        CMD_FILE_SUFFIX_ERROR,
        CMD_FILE_NONE_OP,
        CMD_SN_NULL,
        CMD_PARAMETER_ERROR,
        CMD_DEV_CLOSE,
        CMD_DEV_NONE,
        CMD_DEV_BootLoader,
        CMD_DEV_APP,
        CMD_DEV_INITBOOLTLADER_ERR,
        CMD_SW_GETFWDATA_NET_ERR,
        /// <summary>
        /// Successed, below, shares the value 0, so turning the number 0 back into a name can give
        /// either CMD_STATUS_OK or Successed.
        /// </summary>
        CMD_ERROR_UNKNOW,

        /// <summary>
        /// 与 CMD_STATUS_OK 同值（文件添加成功的另一写法）
        /// </summary>
        Successed = CMD_STATUS_OK,
    }
}
