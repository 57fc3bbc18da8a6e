namespace MIROZA.SubForm.ControlAbout
{
    /// <summary>
    /// 控件显示值枚举实现，方便修改控件里面的显示值
    /// </summary>
    class ControlShowValue
    {
        /// <summary>
        /// 语言类型
        /// </summary>
        public static int languageType { get { return (int)ApplicationConstant.language; } }

        /// <summary>
        /// 擦除模式 不擦除
        /// </summary>
        public static string NotErasure { get { return new string[] { "不擦除", "None", "不擦除" }[languageType]; } }
        /// <summary>
        /// 擦除模式 块
        /// </summary>
        public static string BlockErase { get { return new string[] { "块擦除", "Sector", "塊擦除" }[languageType]; } }
        /// <summary>
        /// 擦除模式 整片
        /// </summary>
        public static string FullErasure { get { return new string[]{"全片擦除","Chip","全片擦除"}[languageType]; } }
        /// <summary>
        /// 擦除模式 BANK1
        /// </summary>
        public static string BANKErasure1 { get { return new string[] { "智能块擦除", "BANK1", "智能塊擦除" }[languageType]; } }
        /// <summary>
        /// 擦除模式 BANK2
        /// </summary>
        public static string BANKErasure2 { get { return new string[] { "智能全片擦除", "BANK2", "智能全片擦除" }[languageType]; } }
        /// <summary>
        /// 烧录数据大小端模式-小端
        /// </summary>
        public static string SmallEndMode { get { return new string[] { "小端模式", "Small End Mode", "小端模式" }[languageType]; } }
        /// <summary>
        /// 烧录数据大小端模式-大端
        /// </summary>
        public static string LargeEndModel { get { return new string[] { "大端模式", "Large End Model", "大端模式" }[languageType]; } }
        /// <summary>
        /// SWD烧录速度：速度等级1
        /// </summary>
        public static string HighSpeed { get { return new string[] { "高速", "High", "高速" }[languageType]; } }
        /// <summary>
        /// SWD烧录速度：速度等级2
        /// </summary>
        public static string MediumSpeed { get { return new string[] { "中速", "Medium", "中速" }[languageType]; } }
        /// <summary>
        /// SWD烧录速度：速度等级3
        /// </summary>
        public static string LowSpeed { get { return new string[] { "低速", "Low", "低速" }[languageType]; } }
        /// <summary>
        /// SWD烧录速度：速度等级4
        /// </summary>
        public static string SuperHighSpeed { get { return new string[] { "超高速", "Ultra High", "超高速" }[languageType]; } }
        /// <summary>
        /// SWD烧录速度：速度等级5
        /// </summary>
        public static string SuperLowSpeed { get { return new string[] { "超低速", "Ultra Low", "超低速" }[languageType]; } }
        /// <summary>
        /// 有读保护
        /// </summary>
        public static string HaveReadProtect { get { return new string[] { "有读保护", "Enable", "有讀保護" }[languageType]; } }
        /// <summary>
        /// 无读保护
        /// </summary>
        public static string NoneReadProtect { get { return new string[] { "无读保护", "Disable", "無讀保護" }[languageType]; } }
        /// <summary>
        /// 无校验表示
        /// </summary>
        public static string NoneCheck { get { return new string[] { "无校验", "None", "無校驗" }[languageType]; } }
        /// <summary>
        /// 全校验
        /// </summary>
        public static string CheckALL { get { return new string[] { "逐个比较", "Check ALL", "逐個比較" }[languageType]; } }
        /// <summary>
        /// mpeg2校验模式
        /// </summary>
        public static string CRC32_MPEG_2 { get { return new string[] { "CRC32-MPEG-2", "CRC32-MPEG-2", "CRC32-MPEG-2" }[languageType]; } }
        /// <summary>
        /// 校验模式 checksum算法
        /// </summary>
        public static string Checksum { get { return new string[] { "checksum", " checksum", " checksum" }[languageType]; } }

        /// <summary>
        /// 校验模式 FLM
        /// </summary>
        public static string FLMCheck { get { return new string[] { "FLM比较", "FLM Compare", "FLM比較" }[languageType]; } }
        
        /// <summary>
        /// 外部触发源
        /// </summary>
        public static string ExternalInput { get { return new string[] { "参考Vext", "Input", "參考Vext" }[languageType]; } }
        /// <summary>
        /// 软件触发
        /// </summary>
        public static string SoftWareTrigger { get { return new string[] { "ID扫描", " ", "ID掃描" }[languageType]; } }
        /// <summary>
        /// 软件触发(需要复位线触发) 
        /// </summary>
        public static string SoftWareTriggerAndReset { get { return new string[] { "ID掃描（通過複位線複位）", "ID Scan (via Reset Line)", "" }[languageType]; } }
        /// <summary>
        /// 驱动器检测到VDD电压后开始触发工作
        /// </summary>
        public static string HardWareTrigger { get { return new string[] { "电平触发", "Level Trigger", "電平觸發" }[languageType]; } }

        /// <summary>
        /// 带硬复位复位模式
        /// </summary>
        public static string HardReset { get { return new string[] { "带硬复位", "Hard Reset", "帶硬複位" }[languageType]; } }
        /// <summary>
        /// 不带硬复位模式
        /// </summary>
        public static string NoHardReset { get { return new string[] { "不带硬复位", " Reset", "不帶硬複位" }[languageType]; } }

        /// <summary>
        /// 用户自定义数据加密
        /// </summary>
        public static string CustomerEncryptionConstant { get { return new string[] { "常数", "常数", "常數" }[languageType]; } }
        /// <summary>
        /// 用户自定义数据加密
        /// </summary>
        public static string CustomerEncryptionRandomnumber { get { return new string[] { "随机数", "随机数", "隨機數" }[languageType]; } }

        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle0 { get { return new string[] { "不跳转", "不跳转", "不跳轉" }[languageType]; } }
        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle1 { get { return new string[] { "人工确认跳转", "跳转", "跳轉" }[languageType]; } }
        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle2 { get { return new string[] { "检测到芯片后跳转", "Jump on Chip Detect", "檢測到芯片後跳轉" }[languageType]; } }
        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle3 { get { return new string[] { "等待指定时间跳转", "Jump after Delay", "等待指定時間跳轉" }[languageType]; } }
        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle4 { get { return new string[] { "跳转10秒后执行", "Run 10s after Jump", "跳轉10秒後執行" }[languageType]; } }
        /// <summary>
        /// 跳转烧录功能
        /// </summary>
        public static string JumpModle5 { get { return new string[] { "跳转15秒后执行", "Run 15s after Jump", "跳轉15秒後執行" }[languageType]; } }

        /// <summary>
        /// 烧录结束自动执行功能
        /// </summary>
        public static string AutoRunNo { get { return new string[] { "无操作", "None", "無操作" }[languageType]; } }
        /// <summary>
        /// 烧录结束自动执行功能
        /// </summary>
        public static string AutoRun_SwReset { get { return new string[] { "软件复位", "Software Reset", "軟件複位" }[languageType]; } }
        /// <summary>
        /// 烧录结束自动执行功能
        /// </summary>
        public static string AutoRun_HwReset { get { return new string[] { "硬件复位", "Hardware Reset", "硬件複位" }[languageType]; } }
        /// <summary>
        /// 烧录结束自动执行功能
        /// </summary>
        public static string AutoRun_PowerUpReset { get { return new string[] { "断电复位", "Power-Cycle Reset", "斷電複位" }[languageType]; } }
        /// <summary>
        /// 烧录结束自动执行功能
        /// </summary>
        public static string AutoRun_PowerOff { get { return new string[] { "关闭电源输出", "Turn Off Power Output", "關閉電源輸出" }[languageType]; } }

        /// <summary>
        /// 密码模式
        /// </summary>
        public static string PasswordModeNo { get { return new string[] { "不启用密码", "No Password", "不啓用密碼" }[languageType]; } }
        /// <summary>
        /// 密码模式
        /// </summary>
        public static string PasswordModeDevPassWord { get { return new string[] { "使用设备开机密码", "Device Power-On Password", "使用設備開機密碼" }[languageType]; } }
        /// <summary>
        /// 密码模式
        /// </summary>
        public static string PasswordModeCustom { get { return new string[] { "自定义密码", "Custom Password", "自定義密碼" }[languageType]; } }

        /// <summary>
        /// 启动模式
        /// </summary>
        public static string BootCodeModel0 { get { return new string[] { "运行完继续烧录", "Continue After Run", "運行完繼續燒錄" }[languageType]; } }
        /// <summary>
        /// 启动模式
        /// </summary>
        public static string BootCodeModel1 { get { return new string[] { "启动后结束烧录", "Finish After Start", "啟動後結束燒錄" }[languageType]; } }
        /// <summary>
        /// 启动模式
        /// </summary>
        public static string BootCodeModel2 { get { return new string[] { "运行完结束烧录", "Finish After Run", "運行完結束燒錄" }[languageType]; } }


        /// <summary>
        /// 未连接设备 "连接设备"
        /// </summary>
        public static string ConnDev { get { return new string[] { "连接设备", "Connect", "連接設備" }[languageType]; } }
        /// <summary>
        /// 已连接设备 "断开设备"
        /// </summary>
        public static string DisDev { get { return new string[] { "断开设备", "Disconnect", "斷開設備" }[languageType]; } }
        /// <summary>
        /// 左侧菜单栏 "芯片选择"
        /// </summary>
        public static string ChipSelect { get { return new string[] { "芯片选择", "Chip Selection", "芯片選擇" }[languageType]; } }
        /// <summary>
        /// 左侧菜单栏 "功能配置"
        /// </summary>
        public static string FunctionConfig { get { return new string[] { "功能配置", "Function Config", "功能配置" }[languageType]; } }
        /// <summary>
        /// 左侧菜单栏 "固件选择"
        /// </summary>
        public static string FwSelect { get { return new string[] { "固件选择", "Firmware Selection", "固件選擇" }[languageType]; } }
        /// <summary>
        /// 左侧菜单栏 "选项字节"
        /// </summary>
        public static string Ob { get { return new string[] { "选项字节", "Option Bytes", "選項字節" }[languageType]; } }
        /// <summary>
        /// 左侧菜单栏 "烧写算法"
        /// </summary>
        public static string ProAlgorithm { get { return new string[] { "烧写算法", "Programming Algorithm", "燒寫算法" }[languageType]; } }
        /// <summary>
        /// 菜单顶栏 "镜像文件"
        /// </summary>
        public static string MirrorFile { get { return new string[] { "镜像文件", "Image File", "鏡像文件" }[languageType]; } }
        /// <summary>
        /// 菜单顶栏 "芯片资源包管理"
        /// </summary>
        public static string ChipPackManagement { get { return new string[] { "芯片资源包管理", "Chip Pack Management", "芯片資源包管理" }[languageType]; } }

        /// <summary>
        /// 菜单顶栏 "新增芯片支持"
        /// </summary>
        public static string AddChipSupport { get { return new string[] { "新增芯片支持", "Add Chip Support", "新增芯片支持" }[languageType]; } }

        /// <summary>
        /// 菜单顶栏 "软件更新"
        /// </summary>
        public static string SoftwareUpdate { get { return new string[] { "软件更新", "Software Update", "軟件更新" }[languageType]; } }
        /// <summary>
        /// 菜单顶栏 "关于我们"
        /// </summary>
        public static string AboutUs { get { return new string[] { "关于我们", "About Us", "關于我們" }[languageType]; } }

        /// <summary>
        /// 固件离线包下载 
        /// </summary>
        public static string FwDataPcakDownLoad {get { return new string[] { "固件离线包下载", "Offline Firmware Pack Download", "固件离线包下载" }[languageType]; } }

        /// <summary>
        /// 随机数段
        /// </summary>
        public static string RanddomNums { get { return new string[] { "随机数段", "Random Segments", "隨機數段" }[languageType]; } }
        /// <summary>
        /// 起始地址
        /// </summary>
        public static string StartAddr { get { return new string[] { "起始地址", "Start", "起始地址" }[languageType]; } }
        /// <summary>
        /// 数组长度
        /// </summary>
        public static string ArrayLenght { get { return new string[] { "数组长度", "Length", "數組長度" }[languageType]; } }
        /// <summary>
        /// 结束地址
        /// </summary>
        public static string EndAddr { get { return new string[] { "结束地址", "End", "結束地址" }[languageType]; } }
        /// <summary>
        /// 删除
        /// </summary>
        public static string Del { get { return new string[] { "删除", "Delete", "刪除" }[languageType]; } }
        /// <summary>
        /// 添加一段
        /// </summary>
        public static string AddAGroup { get { return new string[] { "添加一段", "Add Segment", "添加壹段" }[languageType]; } }

        /// <summary>
        /// 地址
        /// </summary>
        public static string Addr { get { return new string[] { "地址", "Address: ", "地址" }[languageType]; } }
        #region ATK客户端日志信息


        #region 加载ELF自动配置算法
        /// <summary>
        /// 提示：FLM查找数据
        /// </summary>
        public static string Log_FLM_Select { get { return new string[] { "FLM查找数据：", "FLM lookup: ", "FLM查找數據：" }[languageType]; } }
        /// <summary>
        /// 提示：DEA查找数据
        /// </summary>
        public static string Log_DEA_Select { get { return new string[] { "DEA查找数据：", "DEA lookup: ", "DEA查找數據：" }[languageType]; } }
        /// <summary>
        /// 提示：烧写算法查找错误
        /// </summary>
        public static string Log_Algorithm_Select_Err { get { return new string[] { "烧写写算法查找错误", " programming algorithm lookup failed", "燒寫寫算法查找錯誤" }[languageType]; } }
        /// <summary>
        /// 提示：DEA算法查找错误
        /// </summary>
        public static string Log_DEA_Select_Err { get { return new string[] { "DEA算法查找错误", " DEA algorithm lookup failed", "DEA算法查找錯誤" }[languageType]; } }
        /// <summary>
        /// 提示：筛选算法
        /// </summary>
        public static string Log_Algorithm_Filter { get { return new string[] { "筛选算法", "Filtered algorithm: ", "篩選算法" }[languageType]; } }
        /// <summary>
        /// 提示：文件里面的芯片型号为空
        /// </summary>
        public static string Log_NoneSelectIC { get { return new string[] { "未找到文件里面的芯片型号,镜像文件损坏或软件配套封装文件丢失", "Chip model not found in the file: the image file is damaged or the package files are missing", "未找到文件裏面的芯片型號,鏡像文件損壞或軟件配套封裝文件丟失" }[languageType]; } }
        /// <summary>
        /// 提示：获取可用的地址范围信息错误，无可用地址范围信息
        /// </summary>
        public static string Log_GetAddrRange_Err { get { return new string[] { "获取可用的地址范围信息错误，无可用地址范围信息", "Failed to get the usable address range: no range available", "獲取可用的地址範圍信息錯誤，無可用地址範圍信息" }[languageType]; } }
        /// <summary>
        /// 提示：非法地址范围
        /// </summary>
        public static string Log_AddrRange_Err { get { return new string[] { "非法地址范围", "Invalid address range", "非法地址範圍" }[languageType]; } }
        /// <summary>
        /// 提示：生成文件完成
        /// </summary>
        public static string Log_GenerateFile_OK { get { return new string[] { "生成文件完成", "File generated", "生成文件完成" }[languageType]; } }
        /// <summary>
        /// 提示：文件为空
        /// </summary>
        public static string Log_File_None { get { return new string[] { "文件为空", "File is empty", "文件為空" }[languageType]; } }
        /// <summary>
        /// 提示：可用范围为空
        /// </summary>
        public static string Log_UsableAddrRange_None { get { return new string[] { "可用范围为空", "Usable range is empty", "可用範圍為空" }[languageType]; } }
        /// <summary>
        /// 提示：地址范围正常
        /// </summary>
        public static string Log_AddrRange_OK { get { return new string[] { "地址范围正常", "Address range OK", "地址範圍正常" }[languageType]; } }
        /// <summary>
        /// 提示：地址重叠校验正常
        /// </summary>
        public static string Log_AddrRange_Overlap_OK { get { return new string[] { "地址重叠校验正常", "Address overlap check OK", "地址重疊校驗正常" }[languageType]; } }
        /// <summary>
        /// 提示：查找算法错误
        /// </summary>
        public static string Log_FLM_Select_Err { get { return new string[] { "查找算法错误", "Algorithm lookup failed", "查找算法錯誤" }[languageType]; } }
        /// <summary>
        /// 提示：筛选算法完成
        /// </summary>
        public static string Log_FLM_Select_OK { get { return new string[] { "筛选算法完成", "Algorithm filtering done", "篩選算法完成" }[languageType]; } }
        /// <summary>
        /// 提示：去除重复算法完成
        /// </summary>
        public static string Log_FLM_Remove_Repeat { get { return new string[] { "去除重复算法完成", "Duplicate algorithms removed", "去除重復算法完成" }[languageType]; } }
        /// <summary>
        /// 提示：算法重复验证完成
        /// </summary>
        public static string Log_FLM_Checked_Repeat { get { return new string[] { "算法重复验证完成", "Algorithm duplicate check done", "算法重復驗證完成" }[languageType]; } }

        #endregion

        /// <summary>
        /// 初始化完成
        /// </summary>
        public static string Log_Init_OK { get { return new string[] { "初始化完成", "Initialization done", "初始化完成" }[languageType]; } }
        /// <summary>
        /// 当前芯片信息为空
        /// </summary>
        public static string Log_Ic_None { get { return new string[] { "当前芯片信息为空", "Current chip info is empty", "當前芯片信息為空" }[languageType]; } }
        /// <summary>
        /// 固件操作完成 返回信息中 "Dev SN :"
        /// </summary>
        public static string Log_Onle_SN { get { return new string[] { "唯一SN", "Unique SN", "唯一SN" }[languageType]; } }
        /// <summary>
        /// 固件操作完成 返回信息中 "RemoteFile SN :"
        /// </summary>
        public static string Log_Remote_SN { get { return new string[] { "远程SN", "Remote SN", "遠程SN" }[languageType]; } }

        /// <summary>
        /// 刷新版本
        /// </summary>
        public static string Log_Refresh_Ver { get { return new string[] { "刷新版本", "Refresh version", "刷新版本" }[languageType]; } }

        /// <summary>
        /// 支持芯片数："+ count
        /// </summary>
        public static string Log_Support_IC { get { return new string[] { "支持芯片", "Supported chips", "支持芯片" }[languageType]; } }
        /// <summary>
        /// 提示：设备未连接
        /// </summary>
        public static string Log_Dev_NoneConn { get { return new string[] { "设备未连接", "Device not connected", "設備未連接" }[languageType]; } }
        /// <summary>
        /// 芯片型号发生修改 需要重新配置参数
        /// </summary>
        public static string Log_ICModelChange_Tip { get { return new string[] { "芯片型号修改，需要重新配置参数", "Chip model changed, please reconfigure the parameters", "芯片型號修改，需要重新配置參數" }[languageType]; } }

        /// <summary>
        /// 检查文件是否存在"
        /// </summary>
        public static string Log_CheckFile_Exist { get { return new string[] { "检查文件是否存在", "Check whether the file exists", "檢查文件是否存在" }[languageType]; } }
        /// <summary>
        /// "添加选项字节"
        /// </summary>
        public static string Log_AddOp { get { return new string[] { "添加选项字节", "Add option bytes", "添加選項字節" }[languageType]; } }
        /// <summary>
        /// "固件里面有以上选项字节数据，请根据需要在OB选项字节功能栏里面进行设置"
        /// </summary>
        public static string Log_OpInFw { get { return new string[] { "固件里面有以上选项字节数据，请根据需要在OB选项字节功能栏里面进行设置", "The firmware contains the option byte data above; set it as needed on the OB option byte page", "固件裏面有以上選項字節數據，請根據需要在OB選項字節功能欄裏面進行設置" }[languageType]; } }
        /// <summary>
        /// "正在执行中"
        /// </summary>
        public static string Log_Busy { get { return new string[] { "正在执行中", "Operation in progress", "正在執行中" }[languageType]; } }
        /// <summary>
        /// "设备进入Bootloader，重新连接中......"
        /// </summary>
        public static string Log_DevInBootload { get { return new string[] { "设备进入Bootloader，重新连接中......", "Device entered Bootloader, reconnecting......", "設備進入Bootloader，重新連接中......" }[languageType]; } }
        /// <summary>
        /// "获取固件失败"
        /// </summary>
        public static string Log_GetFw_Fail { get { return new string[] { "获取固件失败", "Failed to get firmware", "獲取固件失敗" }[languageType]; } }
        /// <summary>
        /// "文件路径不存在"
        /// </summary>
        public static string Log_FilePath_None { get { return new string[] { "文件路径不存在", "File path does not exist", "文件路徑不存在" }[languageType]; } }
        /// <summary>
        /// "文件名不能为空" 
        /// </summary>
        public static string Log_FileName_Null { get { return new string[] { "文件名不能为空", "File name cannot be empty", "文件名不能為空" }[languageType]; } }
        /// <summary>
        /// "获取密码错误"
        /// </summary>
        public static string Log_GetPassword_Err { get { return new string[] { "获取密码错误", "Failed to get password", "獲取密碼錯誤" }[languageType]; } }

        /// <summary>
        /// "该文件配置被隐藏了，无法查看"
        /// </summary>
        public static string Log_File_Config_Hide { get { return new string[] { "该文件配置被隐藏了，无法查看", "The configuration of this file is hidden and cannot be viewed", "该文件配置被隐藏了，无法查看" }[languageType]; } }
        #endregion

        #region 操作指令返回值解析信息
        /// <summary>
        /// "指令正常"
        /// </summary>
        public static string CMD_STATUS_OK { get { return new string[] { "指令正常", "Command OK", "指令正常" }[languageType]; } }
        /// <summary>
        /// "指令超时"
        /// </summary>
        public static string CMD_STATUS_TIMEOUT { get { return new string[] { "指令超时", "Command timed out", "指令超時" }[languageType]; } }
        /// <summary>
        /// "正在执行发送任务 上一条指令发送未完成"
        /// </summary>
        public static string CMD_STATUS_TASKRUN { get { return new string[] { "正在执行发送任务 上一条指令发送未完成", "Send task in progress, previous command not finished", "正在執行發送任務 上一條指令發送未完成" }[languageType]; } }
        /// <summary>
        /// "发送指令失败"
        /// </summary>
        public static string CMD_SEND_ERROR { get { return new string[] { "发送指令失败", "Failed to send command", "發送指令失敗" }[languageType]; } }
        /// <summary>
        /// "指令返回的状态码不对 非0"
        /// </summary>
        public static string CMD_STAUS_ERROR { get { return new string[] { "指令返回的状态码不对 非0", "Command returned a non-zero status code", "指令返回的狀態碼不對 非0" }[languageType]; } }
        /// <summary>
        /// "取消操作"
        /// </summary>
        public static string CMD_STATUS_CANCEL { get { return new string[] { "取消操作", "Operation cancelled", "取消操作" }[languageType]; } }



        /// <summary>
        /// "发送文件校验失败"
        /// </summary>
        public static string CMD_SENDFILE_CHECK_ERROR { get { return new string[] { "发送文件校验失败", "File send check failed", "發送文件校驗失敗" }[languageType]; } }

        /// <summary>
        /// "地址范围校验失败 有地址不在烧写范围内  "
        /// </summary>
        public static string CMD_SENDFILE_ADDR_RANGE_ERROR { get { return new string[] { "地址范围校验失败 有地址不在烧写范围内", "Address range check failed: some addresses are outside the programming range", "地址範圍校驗失敗 有地址不在燒寫範圍內" }[languageType]; } }
        /// <summary>
        /// "地址校验出现重叠了  "
        /// </summary>
        public static string CMD_SENDFILE_ADDR_OVERLAP_ERROR { get { return new string[] { "地址校验出现重叠了", "Address check found overlapping addresses", "地址校驗出現重疊了" }[languageType]; } }
        /// <summary>
        /// "加载ELF烧写算法异常 "
        /// </summary>
        public static string CMD_SENDFILE_LOAD_ELF_ERROR { get { return new string[] { "加载ELF烧写算法异常", "Failed to load the ELF programming algorithm", "加載ELF燒寫算法異常" }[languageType]; } }
        /// <summary>
        /// "加载自定义烧写算法异常 "
        /// </summary>
        public static string CMD_SENDFILE_LOAD_DEA_ERROR { get { return new string[] { "加载自定义烧写算法异常", "Failed to load the custom programming algorithm", "加載自定義燒寫算法異常" }[languageType]; } }

        /// <summary>
        /// "用户添加的烧写算法文件地址重叠 "
        /// </summary>
        public static string CMD_SENDFILE_USER_ELF_OVERLAP_ERROR { get { return new string[] { "用户添加的烧写算法文件地址重叠", "User-added programming algorithm files have overlapping addresses", "用戶添加的燒寫算法文件地址重疊" }[languageType]; } }

        /// <summary>
        /// "用户添加的烧写算法文件地址范围和软件自带的范围冲突 "
        /// </summary>
        public static string CMD_SENDFILE_USER_ELF_RANGE_ERROR { get { return new string[] { "用户添加的烧写算法文件地址范围和软件自带的范围冲突", "User-added programming algorithm address range conflicts with the built-in range", "用戶添加的燒寫算法文件地址範圍和軟件自帶的範圍沖突" }[languageType]; } }

        /// <summary>
        /// "可用地址范围为null"
        /// </summary>
        public static string CMD_LEGAL_RANAGE_NULL { get { return new string[] { "可用地址范围为null", "Usable address range is null", "可用地址範圍為null" }[languageType]; } }
        /// <summary>
        /// "用户固件地址范围异常"
        /// </summary>
        public static string CMD_FILEADDRRANGE_ERROR { get { return new string[] { "用户固件地址范围异常", "User firmware address range error", "用戶固件地址範圍異常" }[languageType]; } }
        /// <summary>
        /// "添加文件异常，解析文件数据出错，文件数据格式可能有问题"
        /// </summary>
        public static string CMD_FILEADD_DATA_NULL { get { return new string[] { "添加文件异常，解析文件数据出错，文件数据格式可能有问题", "Failed to add file: error parsing the file data, the file format may be wrong", "添加文件異常，解析文件數據出錯，文件數據格式可能有問題" }[languageType]; } }
        /// <summary>
        /// "没有选择固件"
        /// </summary>
        public static string CMD_SENDFILE_NONE { get { return new string[] { "没有选择固件", "No firmware selected", "沒有選擇固件" }[languageType]; } }
        /// <summary>
        /// 固件格式后缀错误"
        /// </summary>
        public static string CMD_FILE_SUFFIX_ERROR { get { return new string[] { "固件格式后缀错误", "Wrong firmware file extension", "固件格式後綴錯誤" }[languageType]; } }
        /// <summary>
        /// 文件里面没有选项字节数据"
        /// </summary>
        public static string CMD_FILE_NONE_OP { get { return new string[] { "文件里面没有选项字节数据", "No option byte data in the file", "文件裏面沒有選項字節數據" }[languageType]; } }
        /// <summary>
        /// "远程SN为null"
        /// </summary>
        public static string CMD_SN_NULL { get { return new string[] { "远程SN为null", "Remote SN is null", "遠程SN為null" }[languageType]; } }

        /// <summary>
        /// "参数错误 指令写入的参数个数和偏移信息不对"
        /// </summary>
        public static string CMD_PARAMETER_ERROR { get { return new string[] { "参数错误", "Parameter error", "參數錯誤" }[languageType]; } }
        /// <summary>
        /// "USB设备断开连接"
        /// </summary>
        public static string CMD_DEV_CLOSE { get { return new string[] { "USB设备断开连接", "USB device disconnected", "USB設備斷開連接" }[languageType]; } }

        /// <summary>
        /// "没有识别到设备"
        /// </summary>
        public static string CMD_DEV_NONE { get { return new string[] { "没有识别到设备", "No device detected", "沒有識別到設備" }[languageType]; } }
        /// <summary>
        /// "设备处于APP状态"
        /// </summary>
        public static string CMD_DEV_BootLoader { get { return new string[] { "设备处于APP状态", "Device is in APP mode", "設備處於APP狀態" }[languageType]; } }
        /// <summary>
        /// "设备处于BootLoader状态"
        /// </summary>
        public static string CMD_DEV_APP { get { return new string[] { "设备处于BootLoader状态", "Device is in BootLoader mode", "設備處於BootLoader狀態" }[languageType]; } }
        /// <summary>
        /// "进入bootloader失败"
        /// </summary>
        public static string CMD_DEV_INITBOOLTLADER_ERR { get { return new string[] { "进入bootloader失败", "Failed to enter bootloader", "進入bootloader失敗" }[languageType]; } }

        /// <summary>
        /// "软件获取服务器固件数据失败"
        /// </summary>
        public static string CMD_SW_GETFWDATA_NET_ERR { get { return new string[] { "软件获取服务器固件数据失败", "Failed to get firmware data from the server", "軟件獲取服務器固件數據失敗" }[languageType]; } }
        /// <summary>
        /// "未知异常"
        /// </summary>
        public static string CMD_ERROR_UNKNOW { get { return new string[] { "未知异常", "Unknown error", "未知異常" }[languageType]; } }

        #endregion

        #region 配置信息

        /// <summary>
        /// "芯片型号"
        /// </summary>
        public static string Cfg_IcModelName { get { return new string[] { "芯片型号", "Chip Model: ", "芯片型號" }[languageType]; } }

        /// <summary>
        /// "【镜像文件使用限制信息】"
        /// </summary>
        public static string Cfg_FileLimitInfo { get { return new string[] { "【镜像文件使用限制信息】", "[Image File Usage Limits]", "【鏡像文件使用限製信息】" }[languageType]; } }
        /// <summary>
        /// "文件密码:"
        /// </summary>
        public static string Cfg_FileEncryptionEnable { get { return new string[] { "文件密码：", "File Password: ", "文件密碼：" }[languageType]; } }
        /// <summary>
        /// "文件注释："
        /// </summary>
        public static string Cfg_FileDesc { get { return new string[] { "文件注释：", "File Comment: ", "文件註釋：" }[languageType]; } }
        /// <summary>
        /// "设备SN"
        /// </summary>
        public static string Cfg_DevSN { get { return new string[] { "设备SN", "Device SN", "設備SN" }[languageType]; } }
        /// <summary>
        /// "该镜像文件需要与指定设备配套使用！！！"
        /// </summary>
        public static string Cfg_FileTip { get { return new string[] { "该镜像文件需要与指定设备配套使用！！！", "This image file must be used with the specified device!!!", "該鏡像文件需要與指定設備配套使用！！！" }[languageType]; } }


        /// <summary>
        /// "【基础配置信息】"
        /// </summary>
        public static string Cfg_BasicConfig { get { return new string[] { "【基础配置信息】", "[Basic Configuration]", "【基礎配置信息】" }[languageType]; } }
        /// <summary>
        /// "自动解除保护"
        /// </summary>
        public static string Cfg_AutoRemoveReadProt { get { return new string[] { "自动解除保护：", "Auto Remove Protection: ", "自動解除保護：" }[languageType]; } }
        /// <summary>
        /// "擦除方式"
        /// </summary>
        public static string Cfg_FlashEraseMethod { get { return new string[] { "擦除方式：", "Erase Mode: ", "擦除方式：" }[languageType]; } }
        /// <summary>
        /// "校验方式"
        /// </summary>
        public static string Cfg_NeedCheck { get { return new string[] { "校验方式：", "Verify Mode: ", "校驗方式：" }[languageType]; } }
        /// <summary>
        /// "设置保护等级"
        /// </summary>
        public static string Cfg_ReadProtctionLevel { get { return new string[] { "设置保护等级：", "Protection Level: ", "設置保護等級：" }[languageType]; } }
        /// <summary>
        /// "烧录速度等级"
        /// </summary>
        public static string Cfg_SwdSpeed { get { return new string[] { "烧录速度等级：", "Programming Speed: ", "燒錄速度等級：" }[languageType]; } }
        /// <summary>
        /// "输出电压等级"
        /// </summary>
        public static string Cfg_VoltageLevel { get { return new string[] { "输出电压等级：", "Output Voltage: ", "輸出電壓等級：" }[languageType]; } }

        /// <summary>
        /// "烧录完毕复位"
        /// </summary>
        public static string Cfg_AutoRunAfterPrograme { get { return new string[] { "烧录完毕复位：", "Reset After Programming: ", "燒錄完畢復位：" }[languageType]; } }
        /// <summary>
        /// "蜂鸣器" 
        /// </summary>
        public static string Cfg_Buzzer { get { return new string[] { "蜂鸣器：", "Buzzer: ", "蜂鳴器：" }[languageType]; } }
        /// <summary>
        /// "LED:"
        /// </summary>
        public static string Cfg_Led { get { return new string[] { "LED：", "LED: ", "LED：" }[languageType]; } }
        /// <summary>
        /// "烧录时数据加密传输到芯片："
        /// </summary>
        public static string Cfg_BurnDataEncryption { get { return new string[] { "烧录时数据加密传输到芯片：", "Encrypt Data Sent to Chip: ", "燒錄時數據加密傳輸到芯片：" }[languageType]; } }
        /// <summary>
        /// "机台信号模式"
        /// </summary>
        public static string Cfg_MachineSignal { get { return new string[] { "机台信号模式：", "Machine Signal Mode: ", "機臺信號模式：" }[languageType]; } }
        /// <summary>
        /// "编程次数限制使能"
        /// </summary>
        public static string Cfg_ProgrameTimesEnable { get { return new string[] { "编程次数限制使能：", "Programming Count Limit: ", "編程次數限製使能：" }[languageType]; } }
        /// <summary>
        /// "最大烧录次数"
        /// </summary>
        public static string Cfg_ProgrameTimesMax { get { return new string[] { "最大烧录次数：", "Max Programming Count: ", "最大燒錄次數：" }[languageType]; } }
        /// <summary>
        /// "自动烧录功能使能"
        /// </summary>
        public static string Cfg_AutoStartProgrameEnabled { get { return new string[] { "自动烧录功能使能：", "Auto Programming: ", "自動燒錄功能使能：" }[languageType]; } }
        /// <summary>
        /// "自动烧录模式"
        /// </summary>
        public static string Cfg_AutoStartProgrameModel { get { return new string[] { "自动烧录模式：", "Auto Programming Mode: ", "自動燒錄模式：" }[languageType]; } }
        /// <summary>
        /// "烧录前等待时间"
        /// </summary>
        public static string Cfg_AutoStartProgrameTime { get { return new string[] { "烧录前等待时间：", "Wait Before Programming: ", "燒錄前等待時間：" }[languageType]; } }
        /// <summary>
        /// "烧录后等待时间"
        /// </summary>
        public static string Cfg_AutoStartProgrameRescan { get { return new string[] { "烧录后等待时间：", "Wait After Programming: ", "燒錄後等待時間：" }[languageType]; } }
        /// <summary>
        /// "校验" 
        /// </summary>
        public static string Cfg_CheckValue { get { return new string[] { "校验", "Checksum", "校驗" }[languageType]; } }

        /// <summary>
        /// "【高级功能信息】"
        /// </summary>
        public static string Cfg_AdviceConfig { get { return new string[] { "【高级功能信息】", "[Advanced Functions]", "【高級功能信息】" }[languageType]; } }
        /// <summary>
        /// "跳转烧录功能"
        /// </summary>
        public static string Cfg_JumpModel { get { return new string[] { "跳转烧录功能：", "Jump Programming: ", "跳轉燒錄功能：" }[languageType]; } }
        /// <summary>
        /// "跳转模式"
        /// </summary>
        public static string Cfg_JumpModelModel { get { return new string[] { "跳转模式：", "Jump Mode: ", "跳轉模式：" }[languageType]; } }
        /// <summary>
        /// "当前镜像文件的跳转编号"
        /// </summary>
        public static string Cfg_JumpModelCurrent { get { return new string[] { "当前镜像文件的跳转编号", "Current Image Jump No.: ", "當前鏡像文件的跳轉編號" }[languageType]; } }
        /// <summary>
        /// "要跳转的镜像编号"
        /// </summary>
        public static string Cfg_JumpModelAims { get { return new string[] { "要跳转的镜像编号", "Target Image No.: ", "要跳轉的鏡像編號" }[languageType]; } }
        /// <summary>
        /// "跳转时间设置",
        /// </summary>
        public static string Cfg_JumpModelTime { get { return new string[] { "跳转时间设置", "Jump Time: ", "跳轉時間設置" }[languageType]; } }
        /// <summary>
        /// "要跳转烧录的镜像文件的文件名"
        /// </summary>
        public static string Cfg_JumpModelName { get { return new string[] { "要跳转烧录的镜像文件的文件名：", "Target Image File Name: ", "要跳轉燒錄的鏡像文件的文件名：" }[languageType]; } }


        /// <summary>
        /// "滚码写入：",
        /// </summary>
        public static string Cfg_RollingCode { get { return new string[] { "滚码写入：", "Rolling Code: ", "滾碼寫入：" }[languageType]; } }
        /// <summary>
        /// "使能配置项"
        /// </summary>
        public static string Cfg_Enable { get { return new string[] { "使能：", "Enable: ", "使能：" }[languageType]; } }
        /// <summary>
        /// "长度配置项" 
        /// </summary>
        public static string Cfg_Length { get { return new string[] { "长度：", "Length: ", "長度：" }[languageType]; } }
        /// <summary>
        /// "端序配置项",
        /// </summary>
        public static string Cfg_BigEnable { get { return new string[] { "端序：", "Endianness: ", "端序：" }[languageType]; } }
        /// <summary>
        /// "地址配置项",
        /// </summary>
        public static string Cfg_Addr { get { return new string[] { "地址：", "Address: ", "地址：" }[languageType]; } }
        /// <summary>
        /// "初始值配置项",
        /// </summary>
        public static string Cfg_InitialVal { get { return new string[] { "初始值：", "Initial Value: ", "初始值：" }[languageType]; } }
        /// <summary>
        /// "增量值配置项",
        /// </summary>
        public static string Cfg_StepVal { get { return new string[] { "增量值：", "Increment: ", "增量值：" }[languageType]; } }

        /// <summary>
        /// "自定义数据写入",
        /// </summary>
        public static string Cfg_CustomData { get { return new string[] { "自定义数据写入：", "Custom Data: ", "自定義數據寫入：" }[languageType]; } }
        /// <summary>
        /// "UID加密算法",
        /// </summary>
        public static string Cfg_UidEncryption { get { return new string[] { "UID加密算法：", "UID Encryption: ", "UID加密算法：" }[languageType]; } }
        /// <summary>
        /// "算法编号：",
        /// </summary>
        public static string Cfg_UidAlgorithm { get { return new string[] { "算法编号：", "Algorithm No.: ", "算法編號：" }[languageType]; } }
        /// <summary>
        /// "常量:",
        /// </summary>
        public static string Cfg_Constant { get { return new string[] { "常量：", "Constant: ", "常量：" }[languageType]; } }
        /// <summary>
        /// "指定UID范围烧录",
        /// </summary>
        public static string Cfg_UidRanage { get { return new string[] { "指定UID范围烧录：", "UID Range Programming: ", "指定UID範圍燒錄：" }[languageType]; } }
        /// <summary>
        /// "UID长度",
        /// </summary>
        public static string Cfg_UidLenght { get { return new string[] { "UID长度：", "UID Length: ", "UID長度：" }[languageType]; } }
        /// <summary>
        /// "比对起始字节偏移量",
        /// </summary>
        public static string Cfg_UidOffsetStart { get { return new string[] { "比对起始字节偏移量：", "Compare Start Byte Offset: ", "比對起始字節偏移量：" }[languageType]; } }
        /// <summary>
        /// "比对结束字节偏移量"
        /// </summary>
        public static string Cfg_UidOffsetEnd { get { return new string[] { "比对结束字节偏移量：", "Compare End Byte Offset: ", "比對結束字節偏移量：" }[languageType]; } }
        /// <summary>
        /// "起始UID"
        /// </summary>
        public static string Cfg_UidRangeStart { get { return new string[] { "起始UID：", "Start UID: ", "起始UID：" }[languageType]; } }
        /// <summary>
        /// "结束UID"
        /// </summary>
        public static string Cfg_UidRangeEnd { get { return new string[] { "结束UID：", "End UID: ", "結束UID：" }[languageType]; } }
        /// <summary>
        /// "随机数填充"
        /// </summary>
        public static string Cfg_Random { get { return new string[] { "随机数填充：", "Random Fill: ", "隨機數填充：" }[languageType]; } }
        /// <summary>
        /// "随机数填充配置信息段数目:"
        /// </summary>
        public static string Cfg_RandomCount { get { return new string[] { "随机数填充配置信息段数目：", "Random Fill Segments: ", "隨機數填充配置信息段數目：" }[languageType]; } }


        /// <summary>
        /// "【选项字节】"
        /// </summary>
        public static string Cfg_OptionByte { get { return new string[] { "【选项字节】", "[Option Bytes]", "【選項字節】 " }[languageType]; } }
        /// <summary>
        /// "子系列"
        /// </summary>
        public static string Cfg_OptionByteName { get { return new string[] { "子系列：", "Subseries: ", "子系列：" }[languageType]; } }
        /// <summary>
        /// "选项字节信息段数目:"
        /// </summary>
        public static string Cfg_OptionByteCount { get { return new string[] { "选项字节信息段数目：", "Option Byte Segments: ", "選項字節信息段數目：" }[languageType]; } }
        /// <summary>
        /// "值配置项"
        /// </summary>
        public static string Cfg_Value { get { return new string[] { "值：", " Value: ", "值：" }[languageType]; } }



        /// <summary>
        /// CAE自定义算法加密
        /// </summary>
        public static string Cfg_Cea { get { return new string[] { "CAE自定义加密算法加密：", "CAE Custom Encryption: ", "CAE自定義加密算法加密：" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法超时时间
        /// </summary>
        public static string Cfg_CeaTimeOut { get { return new string[] { "算法执行的超时时间，单位：秒：", "Algorithm Timeout (s): ", "算法執行的超時時間，單位：秒：" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法参数0类型
        /// </summary>
        public static string Cfg_CeaParT0 { get { return new string[] { "参数0类型", "Parameter 0 Type: ", "參數0類型" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法参数1类型
        /// </summary>
        public static string Cfg_CeaParT1 { get { return new string[] { "参数1类型", "Parameter 1 Type: ", "參數1類型" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法参数2类型
        /// </summary>
        public static string Cfg_CeaParT2 { get { return new string[] { "参数2类型", "Parameter 2 Type: ", "參數2類型" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法参数3类型
        /// </summary>
        public static string Cfg_CeaParT3 { get { return new string[] { "参数3类型", "Parameter 3 Type: ", "參數3類型" }[languageType]; } }
        /// <summary>
        /// CAE自定义算法参数0
        /// </summary>
        public static string Cfg_CeaPar0 { get { return new string[] { "参数0：", "Parameter 0: ", "參數0" }[languageType]; } }
        /// <summary>
        /// "参数1：",
        /// </summary>
        public static string Cfg_CeaPar1 { get { return new string[] { "参数1：", "Parameter 1: ", "參數1" }[languageType]; } }
        /// <summary>
        /// "参数2：",
        /// </summary>
        public static string Cfg_CeaPar2 { get { return new string[] { "参数2：", "Parameter 2: ", "參數2" }[languageType]; } }
        /// <summary>
        /// "参数3：",
        /// </summary>
        public static string Cfg_CeaPar3 { get { return new string[] { "参数3：", "Parameter 3: ", "參數3" }[languageType]; } }
        /// <summary>
        /// "数据烧录地址",
        /// </summary>
        public static string Cfg_CeaAddr { get { return new string[] { "数据烧录地址", "Data Address: ", "數據燒錄地址" }[languageType]; } }
        /// <summary>
        /// "数据烧录大小",
        /// </summary>
        public static string Cfg_CeaSize { get { return new string[] { "数据烧录大小", "Data Size: ", "數據燒錄大小" }[languageType]; } }
        /// <summary>
        /// "需要内存大小",
        /// </summary>
        public static string Cfg_CeaRamSize { get { return new string[] { "需要内存大小", "Required RAM Size: ", "需要內存大小" }[languageType]; } }

        /// <summary>
        /// 引导运行用户代码
        /// </summary>
        public static string Cfg_BootCode { get { return new string[] { "引导运行用户临时代码：", "Run User Temporary Code: ", "引導運行用戶臨時代碼" }[languageType]; } }
        /// <summary>
        /// "缓存地址"
        /// </summary>
        public static string Cfg_BootCodeCacheAddr { get { return new string[] { "缓存地址：", "Cache Address: ", "緩存地址：" }[languageType]; } }
        /// <summary>
        /// "启动地址"
        /// </summary>
        public static string Cfg_BootCodeStartAddr { get { return new string[] { "启动地址：", "Start Address: ", "啟動地址：" }[languageType]; } }
        /// <summary>
        /// "模式"
        /// </summary>
        public static string Cfg_BootCodeModel { get { return new string[] { "模式：", "Mode: ", "模式" }[languageType]; } }
        /// <summary>
        /// "超时时间（S）："
        /// </summary>
        public static string Cfg_BootCodeTimeOut { get { return new string[] { "超时时间（S）：", "Timeout (s): ", "超時時間（S）：" }[languageType]; } }
        /// <summary>
        /// "文件："
        /// </summary>
        public static string Cfg_BootCodeFile { get { return new string[] { "文件：", "File: ", "文件" }[languageType]; } }
        #endregion 
    }
}
