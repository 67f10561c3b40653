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
    /// 文件管理：左侧手机目录树，右侧文件列表
    /// </summary>
    public partial class NewFileManager : OpaqueForm
    {
        UnInstallMessageBox uim;
        TianjiaUserControl tjuc;//导入文件ui
        FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

        public NewFileManager()
        {
            InitializeComponent();
            uim = new UnInstallMessageBox();
            uim.Dt = DeleteType.DeleteFile;
            uim.FilePath = new List<DeleteItem>();
            uim.RefreshEvent += new EventHandler(uim_RefreshEvent);
            tjuc = new TianjiaUserControl();
            tjuc.Setguanliqufen("5");
            tjuc.SetTitleName("导入文件");
        }

        private void NewFileManager_Load(object sender, EventArgs e)
        {
            this.Pan_Left.BackgroundImage = StaticImageTools.BackgroundImage;
            this.Pan_Top.BackgroundImage = StaticImageTools.PanTopBackgroundImage;
            this.TB_Import.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Export.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_NewDir.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rename.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Delete.UpdateImage(StaticImageTools.TopButton, 25);
            this.TB_Rest.UpdateImage(StaticImageTools.redo_black, 25);
            //目录树皮肤：画每个节点前都要用到
            this.treeView1.ImagePlus = StaticImageTools.SmallLeftImage;
            this.treeView1.ImageMinus = StaticImageTools.BigLeftImage;
            this.treeView1.ImageFolder = StaticImageTools.TaskmanagerFile;
            this.treeView1.LeftImageSelcected = this.treeView1.MidImageSelcected = this.treeView1.RightImageSelcected = StaticImageTools.TreeNodeSelected;
            this.treeView1.LeftImageOver = this.treeView1.MidImageOver = this.treeView1.RightImageOver = StaticImageTools.TreeNodeSelected;
            this.treeView1.LeftImageDown = this.treeView1.MidImageDown = this.treeView1.RightImageDown = StaticImageTools.TreeNodeSelected;
            this.treeView1.SetTreeFontColor(System.Drawing.Color.FromArgb(134, 133, 131));

            this.tjuc.Tm = (this.Owner as MainForm).taskManagerEx1;
            //导入完成的文件加入列表
            this.tjuc.Tm.TaskCompleteEvent += new TaskManagerEx.TaskCompleteHandle(Tm_TaskCompleteEvent);

            if (!AdbHelper.iffindCard)
                AdbHelper.FindSdCard();
            TreeNode root = this.treeView1.Nodes.Add(AdbHelper.SdCard.Path, "SD卡");
            root.Tag = AdbHelper.SdCard;
            this.treeView1.SelectedNode = root;
        }

        /// <summary>
        /// 当前目录
        /// </summary>
        private AdbHelper.Directory NowDir
        {
            get { return this.treeView1.SelectedNode.Tag as AdbHelper.Directory; }
        }

        /// <summary>
        /// 读取目录：子目录进目录树，子目录和文件进列表（名称、大小、时间）
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            AdbHelper.Directory dir = e.Node.Tag as AdbHelper.Directory;
            if (AdbHelper.selectedadc.ClientNetType == NetType.Wifi)
                AdbHelper.ReadFileByPath_Wifi(dir);
            else
                AdbHelper.ReadFileByPath(dir);
            e.Node.Nodes.Clear();
            this.listView1.Items.Clear();
            foreach (AdbHelper.Directory d in dir.Dirlist)
            {
                e.Node.Nodes.Add(d.Path, d.Name).Tag = d;
                ListViewItem lvi = this.listView1.Items.Add(d.Path, d.Name, -1);
                lvi.SubItems.Add("文件夹");
                lvi.SubItems.Add(d.Time);
                lvi.Tag = d;
            }
            foreach (AdbHelper.File f in dir.Filelist)
            {
                ListViewItem lvi = this.listView1.Items.Add(f.Path, f.Name, -1);
                lvi.SubItems.Add(AdbHelper.GetSizeByString(f.Length));
                lvi.SubItems.Add(f.Time);
                lvi.Tag = f;
            }
            e.Node.Expand();
        }

        private void TB_Rest_Click(object sender, EventArgs e)
        {
            treeView1_AfterSelect(this.treeView1, new TreeViewEventArgs(this.treeView1.SelectedNode));
        }

        private void Tm_TaskCompleteEvent(OperateInfo oi)
        {
            if (oi.ft == FileType.File)
                this.BeginInvoke(new EventHandler(TB_Rest_Click), this, EventArgs.Empty);
        }

        /// <summary>
        /// 双击：目录则打开，文件则取到电脑上用系统程序打开
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = this.listView1.SelectedItems[0];
            if (lvi.Tag is AdbHelper.Directory)
            {
                this.treeView1.SelectedNode = this.treeView1.SelectedNode.Nodes[lvi.Name];
                return;
            }
            string local = SettingTools.Configration.Savepath + "\\File\\" + AdbHelper.selectedadc.Id + "\\" + lvi.Text;
            (this.Owner as MainForm).taskManagerEx1.FileOpen(local, lvi.Name, FileType.File);
        }

        private void TB_NewDir_Click(object sender, EventArgs e)
        {
            //a dialog shown modal is disposed by its caller (Mono's finalizer would lay out its owner after GDI+ is gone)
            using (NewDirForm ndf = new NewDirForm(NowDir.Path))
            {
                ndf.ShowDialog();
                if (!ndf.Ifclose)
                    TB_Rest_Click(sender, e);
            }
        }

        private void TB_Rename_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择您要重命名的文件！", "重命名");
                return;
            }
            using (ReFileNameForm rfnf = new ReFileNameForm(this.listView1.SelectedItems[0].Name))
            {
                rfnf.ShowDialog();
                if (!rfnf.Ifclose)
                    TB_Rest_Click(sender, e);
            }
        }

        private void TB_Delete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.SelectedItems)
            {
                this.uim.FilePath.Add(new DeleteItem(item.Name));
            }
            if (this.uim.FilePath.Count == 0)
            {
                MessageBox.Show("请选择您要删除的文件！", "删除");
                return;
            }
            this.uim.ShowDialog();
        }

        /// <summary>
        /// 删除完成：重读当前目录
        /// </summary>
        private void uim_RefreshEvent(object sender, EventArgs e)
        {
            this.uim.FilePath.Clear();
            TB_Rest_Click(sender, e);
        }

        /// <summary>
        /// 导入：电脑上的文件放进当前目录
        /// </summary>
        private void TB_Import_Click(object sender, EventArgs e)
        {
            this.tjuc.SaveDirPath = NowDir.Path;
            this.tjuc.ShowDialog();
        }

        /// <summary>
        /// 导出：选中的文件取到电脑上的文件夹
        /// </summary>
        private void TB_Export_Click(object sender, EventArgs e)
        {
            List<ListViewItem> files = new List<ListViewItem>();
            foreach (ListViewItem item in this.listView1.SelectedItems)
            {
                if (item.Tag is AdbHelper.File)
                    files.Add(item);
            }
            if (files.Count == 0)
            {
                MessageBox.Show("请选择您要导出的文件！", "导出");
                return;
            }
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            foreach (ListViewItem item in files)
            {
                string dest = this.folderBrowserDialog1.SelectedPath + "\\" + item.Text;
                (this.Owner as MainForm).taskManagerEx1.FilePull(dest, item.Name, FileType.File);
            }
        }
    }
}
