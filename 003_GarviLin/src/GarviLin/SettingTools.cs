/*
 * Holds the program's settings in one shared instance reached through Configration, which creates
 * it on first access. The constructor runs GetSetting. If SetConfig.xml exists in the
 * application's startup folder, GetSetting reads it; otherwise it fills the fields from the
 * Defaul* properties. SaveSetting writes the current values back to that same file, one element
 * per setting under root, so a later GetSetting restores them. Proxy settings are written and read
 * only while SetProxy is true, and Rinstall is never written to the file.
 */
using System;
using System.Xml;

namespace GarviLin
{
    /// <summary>
    /// 保存  和 初始化  设置
    /// </summary>
    public class SettingTools
    {
        #region 字段
        /// <summary>
        /// Backing instance for Configration; it stays null until the first read.
        /// </summary>
        private static SettingTools st;
        private bool openStarHelper;
        private CloseType closeToClose;
        //保存路径
        private string savepath;
        private string audioSaveDir;
        private string vedioSaveDir;
        private string wallPaperSaveDir;
        private string eBookSaveDir;
       //设置网络参数
        private bool setProxy;
        private string proxyServer;
        private string proxyPort;
        private string proxyUser;
        private string proxyPassPort;
        //安装软件时覆盖安装(adb install -r)，只在本次运行中有效
        private bool rinstall;
        #endregion
        #region 属性定义
        /// <summary>
        /// Creates the instance lazily, and its constructor loads settings from disk; every later
        /// read returns that same object.
        /// </summary>
        public static SettingTools Configration
        {
            get
            {
                if (null == st)
                {
                    st = new SettingTools();
                }
                return st;
            }
            
        }

        public bool OpenStarHelper
        {
            get { return openStarHelper; }
            set { openStarHelper = value; }
        }

        public CloseType CloseToClose
        {
            get { return closeToClose; }
            set { closeToClose = value; }
        }
        public string Savepath
        {
            get { return savepath; }
            set { savepath = value; }
        }
        public string AudioSaveDir
        {
            get { return audioSaveDir; }
            set { audioSaveDir = value; }
        }
        public string VedioSaveDir
        {
            get { return vedioSaveDir; }
            set { vedioSaveDir = value; }
        }
        public string WallPaperSaveDir
        {
            get { return wallPaperSaveDir; }
            set { wallPaperSaveDir = value; }
        }
        public string EBookSaveDir
        {
            get { return eBookSaveDir; }
            set { eBookSaveDir = value; }
        }


       
        public bool SetProxy
        {
            get { return setProxy; }
            set { setProxy = value; }
        }
        public string ProxyServer
        {
            get { return proxyServer; }
            set { proxyServer = value; }
        }
        public string ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }
        public string ProxyUser
        {
            get { return proxyUser; }
            set { proxyUser = value; }
        }
        public string ProxyPassPort
        {
            get { return proxyPassPort; }
            set { proxyPassPort = value; }
        }
        public bool Rinstall
        {
            get { return rinstall; }
            set { rinstall = value; }
        }
        





        /// <summary>
        /// The Defaul* values are computed on each read, and GetSetting uses them only when no file
        /// exists; no defaults are given for the proxy strings or Rinstall, so in that case they
        /// stay null or false.
        /// </summary>
        public bool DefaulOpenStarHelper
        {
            get { return true; }
        }

        public CloseType DefaulCloseToClose
        {
            get { return CloseType.Nothing; }
        }
        public string DefaulSavepath
        {
            // Appends a forward-slash subfolder name to the common application data folder;
            // nothing here checks that the folder exists or creates it.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/BraneTor"; }
        }
        public string DefaulAudioSaveDir
        {
            get { return "Audio"; }
        }
        public string DefaulVedioSaveDir
        {
            get { return "Vedio"; }
        }
        public string DefaulWallPaperSaveDir
        {
            get { return "wallPaper"; }
        }
        public string DefaulEBookSaveDir
        {
            get { return "JalletoEbook"; }
        }


       
        public bool DefaulSetProxy
        {
            get { return false; }
        }
        #endregion
        #region 构造函数 public SettingTools()
        /// <summary>
        /// Because the constructor is public, new SettingTools() also loads settings from disk, but
        /// it gives an instance separate from the one Configration returns.
        /// </summary>
        public SettingTools()
        {
            GetSetting();
        }
        #endregion
        #region 保存  public void SaveSetting()
        /// <summary>
        /// 保存  便于每次 重启  程序 的时候 保留上次设置的结果
        /// </summary>
        public void SaveSetting()
        {
            XmlDocument xdoc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration is appended before root so that it stays the first node of the
            // document.
            xmldecl = xdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xdoc.AppendChild(xmldecl);

            XmlElement xe2 = xdoc.CreateElement("root");
            XmlElement p1 = xdoc.CreateElement("AudioSaveDir");
            p1.InnerText = this.AudioSaveDir;
            xe2.AppendChild(p1);
            XmlElement p2 = xdoc.CreateElement("CloseToClose");
            // Enum and bool values are stored with ToString (for example True or False), which is
            // the same text that Enum.Parse and bool.Parse read back in GetSetting.
            p2.InnerText = this.CloseToClose.ToString();
            xe2.AppendChild(p2);
            XmlElement p3 = xdoc.CreateElement("EBookSaveDir");
            p3.InnerText = this.EBookSaveDir;
            xe2.AppendChild(p3);
            XmlElement p4 = xdoc.CreateElement("OpenStarHelper");
            p4.InnerText = this.OpenStarHelper.ToString();
            xe2.AppendChild(p4);
            XmlElement p5 = xdoc.CreateElement("Savepath");
            p5.InnerText = this.Savepath;
            xe2.AppendChild(p5);
            XmlElement p6 = xdoc.CreateElement("SetProxy");
            p6.InnerText = this.SetProxy.ToString();
            xe2.AppendChild(p6);
          
          
            XmlElement p7 = xdoc.CreateElement("VedioSaveDir");
            p7.InnerText = this.VedioSaveDir;
            xe2.AppendChild(p7);
            XmlElement p8 = xdoc.CreateElement("WallPaperSaveDir");
            p8.InnerText = this.WallPaperSaveDir;
            xe2.AppendChild(p8);
          
         
            // Proxy elements are left out when SetProxy is false; GetSetting matches this by
            // reading them only when SetProxy loads as true.
            if (this.SetProxy)
            {
                XmlElement p9 = xdoc.CreateElement("ProxyServer");
                p9.InnerText = this.ProxyServer;
                xe2.AppendChild(p9);
                XmlElement p10 = xdoc.CreateElement("ProxyUser");
                p10.InnerText = this.ProxyUser;
                xe2.AppendChild(p10);
                XmlElement p11 = xdoc.CreateElement("ProxyPort");
                p11.InnerText = this.ProxyPort;
                xe2.AppendChild(p11);
                XmlElement p12 = xdoc.CreateElement("ProxyPassPort");
                p12.InnerText = this.ProxyPassPort;
                xe2.AppendChild(p12);
            }
            
            

            // root is attached only after all its children are built; Save overwrites any existing
            // SetConfig.xml at the path GetSetting reads.
            xdoc.AppendChild(xe2);
            xdoc.Save(System.Windows.Forms.Application.StartupPath + "\\SetConfig.xml");
        }
        #endregion

        #region 获取得出路径 public void GetSetting()
        public void GetSetting()
        {
            // This path must match the one in SaveSetting, or saved settings would never be found.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\SetConfig.xml"))
            {
                XmlDocument xdoc = new XmlDocument(); 
                //加载xml文档
                xdoc.Load(System.Windows.Forms.Application.StartupPath + "\\SetConfig.xml");
                // Each lookup expects its element to exist: SelectSingleNode returns null for a
                // missing element, so reading InnerText then throws and construction fails.
                AudioSaveDir = xdoc.SelectSingleNode("root/AudioSaveDir").InnerText;
                // Enum.Parse throws if the stored text is not the name of a CloseType member.
                CloseToClose =(CloseType)Enum.Parse(typeof(CloseType) , xdoc.SelectSingleNode("root/CloseToClose").InnerText);
                EBookSaveDir = xdoc.SelectSingleNode("root/EBookSaveDir").InnerText;
                // bool.Parse accepts only true or false, in any letter case, and throws on any
                // other text.
                OpenStarHelper = bool.Parse(xdoc.SelectSingleNode("root/OpenStarHelper").InnerText);
                Savepath = xdoc.SelectSingleNode("root/Savepath").InnerText;
                SetProxy = bool.Parse(xdoc.SelectSingleNode("root/SetProxy").InnerText);
                VedioSaveDir = xdoc.SelectSingleNode("root/VedioSaveDir").InnerText;
                WallPaperSaveDir = xdoc.SelectSingleNode("root/WallPaperSaveDir").InnerText;
                // When SetProxy is false, the four proxy fields keep the values they already held,
                // which is null on the first load.
                if (SetProxy)
                {
                    ProxyServer = xdoc.SelectSingleNode("root/ProxyServer").InnerText;
                    ProxyUser = xdoc.SelectSingleNode("root/ProxyUser").InnerText;
                    ProxyPort = xdoc.SelectSingleNode("root/ProxyPort").InnerText;
                    ProxyPassPort = xdoc.SelectSingleNode("root/ProxyPassPort").InnerText;
                }
            }
            else
            {
                // With no file, the defaults fill every persisted field except the proxy strings,
                // and nothing is written to disk until SaveSetting is called.
                AudioSaveDir = DefaulAudioSaveDir;
                CloseToClose = DefaulCloseToClose;
                EBookSaveDir = DefaulEBookSaveDir;
                OpenStarHelper = DefaulOpenStarHelper;
                Savepath = DefaulSavepath;

                SetProxy = DefaulSetProxy;
               
                VedioSaveDir = DefaulVedioSaveDir;
                WallPaperSaveDir = DefaulWallPaperSaveDir;

            }
        }

        #endregion

       
    }
}
