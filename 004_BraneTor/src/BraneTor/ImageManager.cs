using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AdbTools;
using GarviLin;
using TaskManager;
using TianjiaWindowsFormsControl;

namespace BraneTor
{
    /// <summary>
    /// 图片管理：左侧相册目录，右侧缩略图
    /// </summary>
    public partial class ImageManager : OpaqueForm
    {
        /// <summary>
        /// 手机上的相册目录 → 目录中的图片
        /// </summary>
        Dictionary<string, ImageDic> ImageDiclist = new Dictionary<string, ImageDic>();
        List<TitileButton> albumButtons = new List<TitileButton>();
        string nowAlbum = "";
        UnInstallMessageBox uim;
        TianjiaUserControl tjuc;//添加图片ui
        FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

        public ImageManager()
        {
            InitializeComponent();
            uim = new UnInstallMessageBox();
            uim.Dt = DeleteType.DeleteFile;
            uim.FilePath = new List<DeleteItem>();
            uim.RefreshEvent += new EventHandler(uim_RefreshEvent);
            tjuc = new TianjiaUserControl();
            tjuc.Setguanliqufen("4");
            tjuc.SetTitleName("添加图片");
        }

        private void ImageManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.TB_AddImage.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_DownLoadFile.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            this.ListV_Image.VBar = this.vScrollBar_Items;
            this.vScrollBar_Items.SetDefaultImage();

            this.tjuc.Tm = (this.Owner as MainForm).taskManagerEx1;
            //添加完成的图片加入列表
            this.tjuc.Tm.TaskCompleteEvent += new TaskManagerEx.TaskCompleteHandle(Tm_TaskCompleteEvent);
            this.searchBox.AddSeachButClick(new EventHandler(searchBox_Click));
            TB_Rest_Click(this, EventArgs.Empty);
        }

        private void Tm_TaskCompleteEvent(OperateInfo oi)
        {
            if (oi.ft == FileType.Picture)
                this.BeginInvoke(new EventHandler(TB_Rest_Click), this, EventArgs.Empty);
        }

        /// <summary>
        /// 刷新：遍历存储卡的目录，有图片的目录即是相册
        /// </summary>
        private void TB_Rest_Click(object sender, EventArgs e)
        {
            if (!AdbHelper.iffindCard)
                AdbHelper.FindSdCard();
            this.ImageDiclist.Clear();
            this.ListV_Image.Items.Clear();
            this.ImageList.Images.Clear();
            foreach (TitileButton tb in this.albumButtons)
            {
                this.Pan_Left.Controls.Remove(tb);
                tb.Dispose();
            }
            this.albumButtons.Clear();
            ReadImageDir(AdbHelper.SdCard.Path);

            foreach (ImageDic dic in this.ImageDiclist.Values)
            {
                TitileButton tb = new TitileButton();
                tb.BackColor = Color.Transparent;
                tb.DrawText = dic.Name + " (" + dic.ImageCount + ")";
                tb.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                tb.ForeColor = Color.FromArgb(134, 133, 131);
                tb.ForeColorBeSelect = Color.White;
                tb.Location = new Point(15, 29 + this.albumButtons.Count * 26);
                tb.Size = new Size(176, 24);
                tb.State1 = 0;
                tb.State2 = 1;
                tb.State3 = 2;
                tb.State4 = 3;
                tb.Textpoint = new Point(20, 5);
                tb.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
                tb.SelectedState = 3;
                tb.Tag = dic.Dicpaht;
                tb.Click += new EventHandler(TB_Album_Click);
                this.Pan_Left.Controls.Add(tb);
                this.albumButtons.Add(tb);
            }
            if (!this.ImageDiclist.ContainsKey(this.nowAlbum))
                this.nowAlbum = this.albumButtons.Count > 0 ? this.albumButtons[0].Tag.ToString() : "";
            ShowAlbum(this.nowAlbum);
        }

        /// <summary>
        /// 读取一个目录里的图片（先取到电脑上做缩略图），再读它的子目录
        /// </summary>
        private void ReadImageDir(string path)
        {
            AdbHelper.Directory dir = new AdbHelper.Directory(System.IO.Path.GetFileName(path), "");
            dir.Path = path;
            if (AdbHelper.selectedadc.ClientNetType == NetType.Wifi)
                AdbHelper.ReadFileByPath_Wifi(dir);
            else
                AdbHelper.ReadFileByPath(dir);
            foreach (AdbHelper.File f in dir.Filelist)
            {
                string type = System.IO.Path.GetExtension(f.Name).ToLower().TrimStart('.');
                if (type != "png" && type != "jpg" && type != "bmp" && type != "gif" && type != "jpeg" && type != "wbmp")
                    continue;
                Imageitem item = new Imageitem();
                item.Datapath = f.Path;
                item.DataLocalPath = SettingTools.Configration.Savepath + "\\Image\\" + AdbHelper.selectedadc.Id + f.Path.Replace('/', '\\');
                item.Size = f.Length;
                item.Type = type;
                item.WriteTime = f.Time;
                try
                {
                    if (!System.IO.File.Exists(item.DataLocalPath))
                        AdbHelper.PullFile(item.Datapath, item.DataLocalPath);
                    using (System.IO.FileStream fs = System.IO.File.OpenRead(item.DataLocalPath))
                    using (Bitmap b = new Bitmap(fs))
                    {
                        this.ImageList.Images.Add(new Bitmap(b, this.ImageList.ImageSize));
                    }
                    item.Index = this.ImageList.Images.Count - 1;
                }
                catch
                {
                    continue;
                }
                ImageDic dic;
                if (!this.ImageDiclist.TryGetValue(path, out dic))
                {
                    dic = new ImageDic();
                    dic.Dicpaht = path;
                    dic.Name = dir.Name;
                    dic.ImageList = new List<Imageitem>();
                    this.ImageDiclist.Add(path, dic);
                }
                dic.ImageList.Add(item);
                dic.ImageCount = dic.ImageList.Count;
            }
            foreach (AdbHelper.Directory d in dir.Dirlist)
            {
                ReadImageDir(d.Path);
            }
        }

        private void AddItem(Imageitem item)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Name = item.Datapath;
            lvi.Text = System.IO.Path.GetFileNameWithoutExtension(item.Datapath);
            lvi.ImageIndex = item.Index;
            lvi.Tag = item;
            this.ListV_Image.Items.Add(lvi);
        }

        /// <summary>
        /// 显示一个相册
        /// </summary>
        private void ShowAlbum(string path)
        {
            this.nowAlbum = path;
            foreach (TitileButton tb in this.albumButtons)
            {
                tb.Beselect = tb.Tag.ToString() == path;
                tb.Invalidate();
            }
            this.ListV_Image.Items.Clear();
            if (this.ImageDiclist.ContainsKey(path))
                foreach (Imageitem item in this.ImageDiclist[path].ImageList)
                    AddItem(item);
            this.ListV_Image.HideScrollBar();
        }

        private void TB_Album_Click(object sender, EventArgs e)
        {
            ShowAlbum((sender as TitileButton).Tag.ToString());
        }

        /// <summary>
        /// 搜索：在所有相册中按文件名查找
        /// </summary>
        private void searchBox_Click(object sender, EventArgs e)
        {
            this.ListV_Image.Items.Clear();
            foreach (ImageDic dic in this.ImageDiclist.Values)
                foreach (Imageitem item in dic.ImageList)
                    if (System.IO.Path.GetFileName(item.Datapath).ToLower().Contains(this.searchBox.GetText) || string.IsNullOrEmpty(this.searchBox.GetText))
                        AddItem(item);
            this.ListV_Image.HideScrollBar();
        }

        /// <summary>
        /// 添加：电脑上的图片放进当前相册
        /// </summary>
        private void TB_AddImage_Click(object sender, EventArgs e)
        {
            this.tjuc.SaveDirPath = this.nowAlbum != "" ? this.nowAlbum : AdbHelper.SdCard.Path + "/" + SettingTools.Configration.WallPaperSaveDir;
            this.tjuc.ShowDialog();
        }

        private void TB_Delete_Click(object sender, EventArgs e)
        {
            //取消的删除不留下
            this.uim.FilePath.Clear();
            foreach (ListViewItem item in this.ListV_Image.SelectedItems)
            {
                this.uim.FilePath.Add(new DeleteItem(item.Name));
            }
            if (this.uim.FilePath.Count == 0)
            {
                MessageBox.Show("请选择您要删除的图片！", "删除");
                return;
            }
            this.uim.ShowDialog();
        }

        /// <summary>
        /// 删除完成：重读相册
        /// </summary>
        private void uim_RefreshEvent(object sender, EventArgs e)
        {
            this.uim.FilePath.Clear();
            TB_Rest_Click(sender, e);
        }

        private void TB_DownLoadFile_Click(object sender, EventArgs e)
        {
            if (this.ListV_Image.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一张图片！", "保存");
                return;
            }
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            foreach (ListViewItem lvi in this.ListV_Image.SelectedItems)
            {
                string dest = this.folderBrowserDialog1.SelectedPath + "\\" + System.IO.Path.GetFileName(lvi.Name);
                (this.Owner as MainForm).taskManagerEx1.FilePull(dest, lvi.Name, FileType.Picture);
            }
        }

        /// <summary>
        /// 双击：取到电脑上用系统程序打开
        /// </summary>
        private void ListV_Image_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = this.ListV_Image.GetItemAt(e.X, e.Y);
            if (lvi == null)
                return;
            Imageitem item = lvi.Tag as Imageitem;
            (this.Owner as MainForm).taskManagerEx1.FileOpen(item.DataLocalPath, item.Datapath, FileType.Picture);
        }
    }
}
