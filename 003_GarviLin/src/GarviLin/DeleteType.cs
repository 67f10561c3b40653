namespace GarviLin
{
    /// <summary>
    /// UnInstallMessageBox 的操作类型（EBookManager 写作 Ebook，即 DeleteEbook）
    /// </summary>
    public enum DeleteType
    {
        Uninstall,
        DeleteFile,
        DeleteEbook,
        Ebook = DeleteEbook
    }
}
