using System;

namespace AdbTools
{
    /// <summary>
    /// 操作结果（Noting、NoError、Ok、正常 都表示成功）
    /// </summary>
    public enum ErrorType
    {
        Noting = 0,
        NoError = Noting,
        Ok = Noting,
        正常 = Noting,
        异常结束,
        该软件已经安装过,
        卸载失败,
        安装失败,
        失去客户端连接,
        没有该目录读写权限,
        下载失败,
        文件已存在,
        文件为空,
        文件异常,
        手机内存不足,
        手机版本过低,
        您的手机缺少该apk所需的地图服务,
        请检查输入文件名,
        请检查输入文件路径,
        请检查输出文件路径,
        请等待连机,
        转换操作失败,
        转换进程启动失败,
        未知异常
    }

    /// <summary>
    /// 手机连接状态
    /// </summary>
    public enum ClientType
    {
        Normal,
        Offline,
        Client_Connected,
        Client_Diaendar,
        Client_Undriver
    }

    /// <summary>
    /// 手机连接方式（Wifi、wlan、WPB 都是无线）
    /// </summary>
    public enum NetType
    {
        Usb = 0,
        Wifi = 1,
        wlan = Wifi,
        WPB = Wifi
    }

    /// <summary>
    /// SD卡状态：在手机上读写（PC_SDMount、Have、Unz、Removable），
    /// 或已作为磁盘挂到电脑上（PC_NoSdMount、NoHive、Disc、Internal）
    /// </summary>
    public enum SDCardState
    {
        PC_SDMount = 0,
        Have = PC_SDMount,
        Unz = PC_SDMount,
        Removable = PC_SDMount,
        PC_NoSdMount = 1,
        NoHive = PC_NoSdMount,
        Disc = PC_NoSdMount,
        Internal = PC_NoSdMount
    }

    /// <summary>
    /// 统计日志的关键字
    /// </summary>
    public enum KeyClass
    {
        APK_Install,
        Launch_FileManager,
        Launch_MobileInstall,
        Launch_VideoConverter,
        Transmit,
        install
    }
}
