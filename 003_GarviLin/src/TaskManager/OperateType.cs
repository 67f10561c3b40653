namespace TaskManager
{
    /// <summary>
    /// 任务的操作类型（MainForm 的 Operate_DownLoad 即 fileDownload）
    /// </summary>
    public enum OperateType
    {
        install,
        filePush,
        filePull,
        FilePulldisc,
        FilePushdisc,
        FilePushonly,
        converter,
        fileOpen,
        fileDownload,
        add,
        Operate_DownLoad = fileDownload
    }
}
