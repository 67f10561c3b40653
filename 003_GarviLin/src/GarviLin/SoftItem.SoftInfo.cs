namespace GarviLin
{
    /// <summary>
    /// SoftListControl / UnInstallMessageBox 把 SoftItem 当作软件信息来用的成员
    /// </summary>
    public partial class SoftItem
    {
        /// <param name="location">位置（移动操作的文字）</param>
        /// <param name="size">文件大小（字节数的文字）</param>
        public SoftItem(string _softname, string location, string _apkName, string size)
            : this(_softname, size, string.Empty, _apkName, false)
        {
            this.Size = size;
            this.Location = location;
        }

        /// <summary>
        /// 软件大小（字节数的文字），不是控件的大小
        /// </summary>
        public new string Size { get; set; }
        /// <summary>
        /// 软件所在位置的文字，不是控件的位置
        /// </summary>
        public new string Location { get; set; }
        public string Version { get; set; }
        public string VersionCode { get; set; }
        public string Key_md5 { get; set; }
        public string Path { get; set; }
        public string SoftType { get; set; }
        public string UpdateStatus { get; set; }
        public int Index { get; set; }
        public bool IsUninstall { get; set; }
    }
}
