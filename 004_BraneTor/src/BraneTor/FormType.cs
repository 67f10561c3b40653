namespace BraneTor
{
    /// <summary>
    /// 主窗体工作区当前显示的页面
    /// </summary>
    public enum FormType
    {
        BasePage,
        SoftManager,
        FileManager,
        ImageManager,
        SoundManager,
        EBookManager,
        DownLoad
    }
}
