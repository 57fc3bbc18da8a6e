/*
 * Firmware file types stored as one byte, from BIN = 0 through ERROR = 5.
 */
namespace MIROZA.FWInfo
{
    /// <summary>
    /// 固件文件类型（由扩展名得出，见 FileAddOrDel.getExtension），数值写入镜像文件的固件表
    /// </summary>
    enum FwFileType : byte
    {
        BIN,
        HEX,
        S19,
        BELMEZA,
        ATKS,
        ERROR
    }
}
