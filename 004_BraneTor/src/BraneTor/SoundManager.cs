using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdbTools;
using GarviLin;
using TaskManager;
using TianjiaWindowsFormsControl;

namespace BraneTor
{
    /// <summary>
    /// 音乐视频管理：左侧音乐/视频，右侧列表与播放器
    /// </summary>
    public partial class SoundManager : OpaqueForm
    {
        UnInstallMessageBox uim;
        TianjiaUserControl tjuc;//添加音乐、视频ui
        System.Threading.Thread threadToGetSound;
        /// <summary>
        /// 添加的类别："2" 音乐，"3" 视频
        /// </summary>
        string guanliqufen = "2";

        public SoundManager()
        {
            InitializeComponent();
            uim = new UnInstallMessageBox();
            uim.Dt = DeleteType.DeleteFile;
            uim.FilePath = new List<DeleteItem>();
            uim.RefreshEvent += new EventHandler(uim_RefreshEvent);
            tjuc = new TianjiaUserControl();
            tjuc.SetTitleName("添加音乐");
        }

        private void SoundManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.searchBox.BackgroundImage = StaticImageTools.SearchboxBackgroundImage;
            this.searchBox.Ico = new System.Drawing.Bitmap(Application.StartupPath + "/images/button/button_seach.png");
            this.searchBox.CancelIco = StaticImageTools.BoxCloseImage;
            this.TB_Add.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            this.TB_Music.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
            this.TB_Music.SelectedState = 3;
            this.TB_Video.UpdateImage(StaticImageTools.TreeNodeSelected, 24);
            this.TB_Video.SelectedState = 3;
            this.TB_Music.Beselect = true;

            this.tjuc.Tm = (this.Owner as MainForm).taskManagerEx1;
            //上传完成的音乐、视频加入列表
            this.tjuc.Tm.TaskCompleteEvent += new TaskManagerEx.TaskCompleteHandle(Tm_TaskCompleteEvent);
            this.searchBox.AddSeachButClick(new EventHandler(searchBox_Click));
            TB_Rest_Click(this, EventArgs.Empty);
        }

        private void Tm_TaskCompleteEvent(OperateInfo oi)
        {
            if (oi.ft == FileType.Audio || oi.ft == FileType.Video)
            {
                this.soundListControl1.UpdateSoundItemAdd(oi);
            }
        }

        /// <summary>
        /// 刷新：线程读取手机音乐（存储卡挂载为电脑磁盘时扫描磁盘）
        /// </summary>
        private void TB_Rest_Click(object sender, EventArgs e)
        {
            if (this.threadToGetSound != null && this.threadToGetSound.IsAlive)
                return;
            this.threadToGetSound = new System.Threading.Thread(new System.Threading.ThreadStart(GetSoundForList));
            this.threadToGetSound.IsBackground = true;
            this.threadToGetSound.Start();
        }

        private void GetSoundForList()
        {
            if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.PC_NoSdMount)
                this.soundListControl1.GetSoundInfoDisc("");
            else
                this.soundListControl1.GetSoundInfo("");
        }

        private void searchBox_Click(object sender, EventArgs e)
        {
            this.soundListControl1.SearchSound(this.searchBox.GetText);
        }

        /// <summary>
        /// 左侧音乐/视频：决定添加、导出的类别
        /// </summary>
        private void TB_Nav_Click(object sender, EventArgs e)
        {
            this.TB_Music.Beselect = sender == this.TB_Music;
            this.TB_Video.Beselect = sender == this.TB_Video;
            this.TB_Music.Invalidate();
            this.TB_Video.Invalidate();
            this.guanliqufen = this.TB_Music.Beselect ? "2" : "3";
            this.tjuc.SetTitleName(this.TB_Music.Beselect ? "添加音乐" : "添加视频");
        }

        private void TB_Add_Click(object sender, EventArgs e)
        {
            this.tjuc.Setguanliqufen(this.guanliqufen);
            if (this.guanliqufen == "3")//视频：第一种分辨率是手机屏幕大小，横屏宽在前（屏幕 480×800 记作 800*480）
            {
                AdbHelper.GetScreenSize();
                this.tjuc.SetRest(AdbHelper.selectedadc.H, AdbHelper.selectedadc.W);
            }
            if (this.tjuc.IsHandleCreated)//首次弹出时由 Load 建表头
                this.tjuc.SetdgvYingyongliebiaoHeader();
            this.tjuc.ShowDialog();
        }

        /// <summary>
        /// 勾选的行（路径在第 9 列）
        /// </summary>
        private List<string> CheckedPaths()
        {
            List<string> paths = new List<string>();
            foreach (ListViewItem item in this.soundListControl1.listViewPr1.Items)
            {
                if (((ListViewPr.RowTag)item.Tag).CheckBoxState)
                    paths.Add(item.SubItems[9].Text);
            }
            return paths;
        }

        private void TB_Delete_Click(object sender, EventArgs e)
        {
            //取消的删除不留下
            this.uim.FilePath.Clear();
            foreach (string path in CheckedPaths())
            {
                this.uim.FilePath.Add(new DeleteItem(path));
            }
            if (this.uim.FilePath.Count == 0)
            {
                MessageBox.Show("请选择您要删除的文件！", "删除");
                return;
            }
            this.uim.ShowDialog();
        }

        /// <summary>
        /// 删除完成：去掉删除成功的行
        /// </summary>
        private void uim_RefreshEvent(object sender, EventArgs e)
        {
            foreach (DeleteItem di in this.uim.FilePath)
            {
                if (!di.Succses)
                    continue;
                this.soundListControl1.SoundList.RemoveAll(s => s.Path == di.Filepath);
            }
            this.uim.FilePath.Clear();
            this.soundListControl1.SearchSound(this.searchBox.GetText);
        }

        private void TB_Export_Click(object sender, EventArgs e)
        {
            List<string> paths = CheckedPaths();
            if (paths.Count == 0)
            {
                MessageBox.Show("请选择您要导出的文件！", "导出");
                return;
            }
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            foreach (string path in paths)
            {
                string dest = this.folderBrowserDialog1.SelectedPath + "\\" + System.IO.Path.GetFileName(path);
                (this.Owner as MainForm).taskManagerEx1.FilePull(dest, path, this.guanliqufen == "2" ? FileType.Audio : FileType.Video);
            }
        }

        /// <summary>
        /// 离开本界面时停止播放
        /// </summary>
        private void SoundManager_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                this.soundListControl1.MuClose();
        }
    }
}
