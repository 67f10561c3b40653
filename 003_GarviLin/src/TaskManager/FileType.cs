namespace TaskManager
{
    /// <summary>
    /// 任务的文件类型。MainForm 用 FT_* 的名字、EBookManager 用 ebook 称呼同样的值。
    /// </summary>
    public enum FileType
    {
        File,
        FileDownload,
        Image,
        Audio,
        Video,
        Software,
        Game,
        WifiSoftware,
        Ebook,
        Picture = Image,
        ebook = Ebook,
        FT_file = File,
        FT_download = FileDownload,
        FT_wallpaper = Image,
        FT_audio = Audio,
        FT_video = Video,
        FT_InstallSoftware = Software,
        FT_InstallSoftwareWifi = WifiSoftware,
        FT_EBook = Ebook
    }
}
