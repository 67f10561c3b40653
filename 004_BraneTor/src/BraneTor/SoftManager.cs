using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AdbTools;
using GarviLin;
using TaskManager;
using TianjiaWindowsFormsControl;

namespace BraneTor
{
    /// <summary>
    /// 软件管理：左侧按类型切换，右侧为软件列表
    /// </summary>
    public partial class SoftManager : OpaqueForm
    {
        public SoftManager()
        {
            InitializeComponent();
            //卸载软件
            uim = new UnInstallMessageBox();
            uim.Dt = DeleteType.Uninstall;
            uim.RefreshEvent += new EventHandler(uim_RefreshEvent);
            //安装软件
            tjuc = new TianjiaUserControl();
            tjuc.Setguanliqufen("1");
            tjuc.SetTitleName("安装软件");
            tjuc.Load += new EventHandler(tjuc_Load);

            this.softListControl1.DefaultIco = StaticImageTools.ApkInstall;
            this.softListControl1.TbClick = new EventHandler(softListControl1_TbClick);
            this.softListControl1.TbMoveApp = new EventHandler(softListControl1_TbMoveApp);
        }

        UnInstallMessageBox uim;
        TianjiaUserControl tjuc;//安装软件ui
        Thread threadGetSoft;

        private void SoftManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.searchBox.AddSeachButClick(new EventHandler(searchBox_Click));
            this.TB_Install.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_UnInstall.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            foreach (TitileButton tb in new TitileButton[] { TB_User, TB_System, TB_Update, TB_Move })
            {
                tb.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
                tb.SelectedState = 3;
            }
            this.tjuc.Tm = (this.Owner as MainForm).taskManagerEx1;
            TB_Nav_Click(TB_User, EventArgs.Empty);
        }

        /// <summary>
        /// 左侧导航：用户软件、系统软件、可更新、可移动
        /// </summary>
        private void TB_Nav_Click(object sender, EventArgs e)
        {
            foreach (TitileButton tb in new TitileButton[] { TB_User, TB_System, TB_Update, TB_Move })
            {
                tb.Beselect = tb == sender;
                tb.Invalidate();
            }
            if (sender == TB_User)
                this.softListControl1.SetSoftListType("User");
            else if (sender == TB_System)
                this.softListControl1.SetSoftListType("System");
            else if (sender == TB_Update)
                this.softListControl1.SetSoftListType("Update");
            else
                this.softListControl1.SetSoftListType("Move");
            TB_Rest_Click(sender, e);
        }

        /// <summary>
        /// 刷新：重新读取手机上的软件（上一次读取结束后再开始）
        /// </summary>
        private void TB_Rest_Click(object sender, EventArgs e)
        {
            Thread last = threadGetSoft;
            threadGetSoft = new Thread(new ParameterizedThreadStart(GetSoftList));
            threadGetSoft.IsBackground = true;
            threadGetSoft.Start(last);
        }

        /// <summary>
        /// 线程：读取手机上的软件包名，按包名取得安装位置和路径，把安装包取到本机后加入列表
        /// </summary>
        private void GetSoftList(object o)
        {
            try
            {
                if (o != null)
                {
                    (o as Thread).Join();
                }
                //Mono: the handle exists a moment before the thread that makes it is known; until
                //then InvokeRequired is false and Invoke would clear the list here, beside the
                //window's own layout of it
                while (!this.IsHandleCreated || !this.InvokeRequired)
                {
                    Thread.Sleep(100);
                }
                this.Invoke(new EventHandler(ClearList));
                //连接不到手机
                if (!AdbHelper.iffindClient || AdbHelper.selectedadc == null)
                {
                    return;
                }
                string type = this.softListControl1.listViewPr1.SoftListType;
                int systemCount = 0;
                int otherCount = 0;
                foreach (string apkname in AdbHelper.ShowInstalled())
                {
                    //又开始了新的读取
                    if (threadGetSoft != Thread.CurrentThread)
                    {
                        return;
                    }
                    string xml = "getinstalledappInfo:" + apkname;
                    AdbHelper.Connect(AdbHelper.hostName, ref xml, 50000);
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    try
                    {
                        xdoc.LoadXml(xml);
                    }
                    catch
                    {
                        continue;
                    }
                    XmlNode xn = xdoc.SelectSingleNode("response/body/item/app_path");
                    if (xn == null)
                    {
                        continue;
                    }
                    //系统软件在 /system 下
                    bool system = xn.InnerText.StartsWith("/system/");
                    if (system)
                        systemCount++;
                    else
                        otherCount++;
                    //可更新软件要从服务器得到，这里没有
                    if (type == "Update" || system != (type == "System"))
                    {
                        continue;
                    }
                    string apkpath = ApkPath(apkname);
                    if (AdbHelper.PullFile(xn.InnerText, apkpath) == ErrorType.Noting)
                    {
                        this.softListControl1.AddSoftItem(apkpath);
                    }
                }
                this.softListControl1.SystemCount = systemCount;
                this.softListControl1.OtherCount = otherCount;
                this.softListControl1.UpdateCount = 0;
                this.Invoke(new EventHandler(ShowCount));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取到本机的安装包路径
        /// </summary>
        private string ApkPath(string apkname)
        {
            return SettingTools.Configration.Savepath + "/APK/" + AdbHelper.selectedadc.Id + "/" + apkname + ".apk";
        }

        private void ClearList(object sender, EventArgs e)
        {
            this.softListControl1.listViewPr1.ItemClear();
            this.softListControl1.SoftList.Clear();
            this.softListControl1.SelectedItems.Clear();
            this.softListControl1.SearchItems.Clear();
            this.softListControl1.Lab_SerachInfo.Hide();
            this.softListControl1.Panel_Items.Controls.Clear();
        }

        /// <summary>
        /// 左侧显示各类软件的个数
        /// </summary>
        private void ShowCount(object sender, EventArgs e)
        {
            this.TB_User.DrawText = "用户软件 (" + this.softListControl1.OtherCount + ")";
            this.TB_System.DrawText = "系统软件 (" + this.softListControl1.SystemCount + ")";
            this.TB_Update.DrawText = "可更新软件 (" + this.softListControl1.UpdateCount + ")";
            this.TB_Move.DrawText = "可移动软件 (" + this.softListControl1.OtherCount + ")";
            this.Pan_Left.Invalidate(true);
            if (this.softListControl1.SoftList.Count == 0)
            {
                this.softListControl1.Lab_SerachInfo.Show();
                this.softListControl1.Lab_SerachInfo.BringToFront();
            }
        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void searchBox_Click(object sender, EventArgs e)
        {
            this.softListControl1.SearchSoft(this.searchBox.GetText);
        }

        /// <summary>
        /// 列表中显示的软件（搜索后为搜索结果）
        /// </summary>
        private SoftItem ItemOfRow(ListViewItem lvi)
        {
            if (this.softListControl1.SearchItems.Count > 0)
                return this.softListControl1.SearchItems[lvi.Index];
            return this.softListControl1.SoftList[lvi.Index];
        }

        /// <summary>
        /// 安装按钮
        /// </summary>
        private void TB_Install_Click(object sender, EventArgs e)
        {
            //第一次显示时列表在 Load 里建好后再设置表头
            if (this.tjuc.IsHandleCreated)
                this.tjuc.SetdgvYingyongliebiaoHeader();
            this.tjuc.ShowDialog();
        }

        private void tjuc_Load(object sender, EventArgs e)
        {
            this.tjuc.SetdgvYingyongliebiaoHeader();
        }

        /// <summary>
        /// 卸载选中的软件
        /// </summary>
        private void TB_UnInstall_Click(object sender, EventArgs e)
        {
            if (this.softListControl1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择您要卸载的软件！", "卸载");
                return;
            }
            this.uim.ListforUnIstall = new List<SoftItem>(this.softListControl1.SelectedItems);
            this.uim.ShowDialog();
        }

        /// <summary>
        /// 一行的卸载按钮
        /// </summary>
        private void softListControl1_TbClick(object sender, EventArgs e)
        {
            this.uim.ListforUnIstall = new List<SoftItem>(new SoftItem[] { ItemOfRow(sender as ListViewItem) });
            this.uim.ShowDialog();
        }

        private void uim_RefreshEvent(object sender, EventArgs e)
        {
            TB_Rest_Click(sender, e);
        }

        /// <summary>
        /// 导出选中软件的安装包
        /// </summary>
        private void TB_Export_Click(object sender, EventArgs e)
        {
            if (this.softListControl1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择您要导出的软件！", "导出");
                return;
            }
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            foreach (SoftItem si in this.softListControl1.SelectedItems)
            {
                string dest = folderBrowserDialog1.SelectedPath + "\\" + Path.GetFileName(si.Path);
                (this.Owner as MainForm).taskManagerEx1.FilePull(dest, si.Path, FileType.Software);
            }
        }

        /// <summary>
        /// 在手机内存和SD卡之间移动软件：用取到本机的安装包覆盖安装到另一处
        /// </summary>
        private void softListControl1_TbMoveApp(object sender, EventArgs e)
        {
            ListViewItem lvi = sender as ListViewItem;
            SoftItem si = ItemOfRow(lvi);
            lvi.SubItems[6].Text = StaticConstantWordage.SM_Moving;
            this.softListControl1.listViewPr1.Invalidate();
            Thread th = new Thread(new ParameterizedThreadStart(MoveApp));
            th.IsBackground = true;
            th.Start(new object[] { si, lvi });
        }

        private void MoveApp(object o)
        {
            SoftItem si = (o as object[])[0] as SoftItem;
            ListViewItem lvi = (o as object[])[1] as ListViewItem;
            bool toSD = si.Location == StaticConstantWordage.SM_MoveToSD;
            if (AdbHelper.install("-r " + (toSD ? "-s" : "-f") + " \"" + ApkPath(si.ApkName) + "\"") == ErrorType.Noting)
            {
                si.Location = toSD ? StaticConstantWordage.SM_MoveToRom : StaticConstantWordage.SM_MoveToSD;
            }
            this.Invoke(new MethodInvoker(delegate
            {
                lvi.SubItems[6].Text = si.Location;
                this.softListControl1.listViewPr1.Invalidate();
            }));
        }
    }
}
