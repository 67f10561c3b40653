using System.Windows.Forms;
using GarviLin;

namespace BraneTor
{
    /// <summary>
    /// 下载商城页面
    /// </summary>
    public partial class WebPage : OpaqueForm
    {
        public WebPage()
        {
            InitializeComponent();
        }

        private WebBrowserNavigatingEventHandler wbneh;

        /// <summary>
        /// 主窗体处理下载链接的方法，设置后挂到浏览器的 Navigating 上
        /// </summary>
        public WebBrowserNavigatingEventHandler Wbneh
        {
            get { return wbneh; }
            set
            {
                if (wbneh != null)
                {
                    this.webBrowser1.Navigating -= wbneh;
                }
                wbneh = value;
                this.webBrowser1.Navigating += wbneh;
            }
        }

        /// <summary>
        /// 打开页面
        /// </summary>
        public void BeginNavigateWebPage(string url)
        {
            this.webBrowser1.Navigate(url);
        }
    }
}
