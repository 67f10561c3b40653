using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using GarviLin;
using TianjiaWindowsFormsControl;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The file manager and the picture manager inside MainForm, against the stand-in phone.
    /// </summary>
    public class FileImageTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("FILEPHONE1");
        private readonly string work = Path.Combine(Path.GetTempPath(), "fileimage-" + Guid.NewGuid().ToString("N"));
        private BraneTorWindow w;

        public FileImageTests()
        {
            Directory.CreateDirectory(work);
            phone.Put("/sdcard/Documents/notes.txt", 3000);
            phone.Put("/sdcard/Documents/plan.doc", 2048);
            Picture("/sdcard/DCIM/Camera/a1.jpg", Color.Red);
            Picture("/sdcard/DCIM/Camera/a2.png", Color.Green);
            Picture("/sdcard/Pictures/beach.jpg", Color.Blue);
        }

        public void Dispose()
        {
            if (w != null)
            {
                w.Dispose();
            }
            phone.Dispose();
            try { Directory.Delete(work, true); } catch { }
        }

        // ---- helpers ----

        private void Picture(string devicePath, Color c)
        {
            string local = phone.Local(devicePath);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            using (Bitmap b = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(c);
                }
                b.Save(local, devicePath.EndsWith(".png") ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        /// <summary>The file dialog gets a local file and opens it.</summary>
        private static void AnswerFileDialog(string file)
        {
            Answer("DialogForm", fd =>
            {
                object dialog = Get<object>(fd, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        /// <summary>The add dialog: add the file through its file dialog, then OK.</summary>
        private bool addOk;

        private void AnswerAdd(string file)
        {
            Answer("TianjiaUserControl", f =>
            {
                AnswerFileDialog(file);
                Click(Get<Control>(f, "Tb_AddFile"));
                DataGridView dgv = Get<DataGridView>(f, "dgvYingyongliebiao");
                BraneTorWindow.WaitFor(() => dgv.Rows.Count == 1, 10000);
                addOk = Get<Control>(f, "Tb_Ok").Enabled;
                Click(Get<Control>(f, "Tb_Ok"));
                if (f.Visible)
                {
                    f.Close();
                }
            });
        }

        private string Cache(string folder, string devicePath)
        {
            return Path.Combine(SettingTools.Configration.Savepath.Replace('\\', '/'), folder, AdbHelper.selectedadc.Id) + devicePath;
        }

        private NewFileManager Files()
        {
            w = BraneTorWindow.Start(phone);
            w.Click("TB_FileManager");
            NewFileManager fm = w.Field<NewFileManager>("fm");
            Assert.True(BraneTorWindow.WaitFor(() => List(fm).Items.ContainsKey("/sdcard/Documents"), 10000), "the SD card was not listed");
            return fm;
        }

        private static ListView List(NewFileManager fm)
        {
            return Get<ListView>(fm, "listView1");
        }

        /// <summary>Opens the folder as a double-click on its row does.</summary>
        private static void Open(NewFileManager fm, string path)
        {
            ListView lv = List(fm);
            lv.SelectedItems.Clear();
            lv.Items[path].Selected = true;
            Call(fm, "listView1_DoubleClick", lv, EventArgs.Empty);
        }

        private static void Select(ListView lv, string path)
        {
            lv.SelectedItems.Clear();
            lv.Items[path].Selected = true;
        }

        // ---- files ----

        [Fact]
        public void Browse_ShowsTheSdFoldersAsTreeAndAFoldersFilesWithSizeAndDate()
        {
            NewFileManager fm = Files();
            TreeView tree = Get<TreeView>(fm, "treeView1");
            TreeNode root = tree.Nodes[0];
            Assert.Equal("SD卡", root.Text);
            Assert.True(root.Nodes.ContainsKey("/sdcard/DCIM") && root.Nodes.ContainsKey("/sdcard/Documents"));
            Open(fm, "/sdcard/Documents");
            Assert.Same(root.Nodes["/sdcard/Documents"], tree.SelectedNode);
            ListViewItem notes = List(fm).Items["/sdcard/Documents/notes.txt"];
            Assert.Equal("notes.txt", notes.Text);
            Assert.Equal("2.92KB", notes.SubItems[1].Text);
            Assert.Equal(File.GetLastWriteTime(phone.Local("/sdcard/Documents/notes.txt")).ToString("yyyy-MM-dd"), notes.SubItems[2].Text);
            Assert.Equal(2, List(fm).Items.Count);
        }

        [Fact]
        public void NewFolder_IsCreatedOnThePhoneAndShown()
        {
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            string reply = null;
            Answer("NewDirForm", f =>
            {
                Answer("MessageBoxForm", m => { reply = m.Controls.Count > 0 ? m.Text : ""; m.Close(); });
                Get<TextBox>(f, "TB_DirName").Text = "work";
                Get<Button>(f, "But_CreatDir").PerformClick();
            });
            Click(Get<Control>(fm, "TB_NewDir"));
            Assert.NotNull(reply);
            Assert.True(Directory.Exists(phone.Local("/sdcard/Documents/work")));
            Assert.Equal("文件夹", List(fm).Items["/sdcard/Documents/work"].SubItems[1].Text);
            Assert.True(Get<TreeView>(fm, "treeView1").SelectedNode.Nodes.ContainsKey("/sdcard/Documents/work"));
        }

        [Fact]
        public void Rename_RenamesTheFileOnThePhoneAndInTheList()
        {
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            Select(List(fm), "/sdcard/Documents/plan.doc");
            Answer("ReFileNameForm", f =>
            {
                Get<TextBox>(f, "TB_DirName").Text = "plan2.doc";
                Get<Button>(f, "But_CreatDir").PerformClick();
            });
            Click(Get<Control>(fm, "TB_Rename"));
            Assert.True(File.Exists(phone.Local("/sdcard/Documents/plan2.doc")));
            Assert.False(File.Exists(phone.Local("/sdcard/Documents/plan.doc")));
            Assert.True(List(fm).Items.ContainsKey("/sdcard/Documents/plan2.doc"));
            Assert.False(List(fm).Items.ContainsKey("/sdcard/Documents/plan.doc"));
        }

        [Fact]
        public void Delete_RemovesTheFileFromPhoneAndList()
        {
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            Select(List(fm), "/sdcard/Documents/notes.txt");
            Answer("UnInstallMessageBox", f => Call(f, "TB_OK_Click", null, EventArgs.Empty));
            Click(Get<Control>(fm, "TB_Delete"));
            Assert.True(BraneTorWindow.WaitFor(() => !List(fm).Items.ContainsKey("/sdcard/Documents/notes.txt"), 10000));
            Assert.False(File.Exists(phone.Local("/sdcard/Documents/notes.txt")));
            Assert.True(List(fm).Items.ContainsKey("/sdcard/Documents/plan.doc"));
        }

        [Fact]
        public void Import_PushesTheFileIntoTheCurrentFolderAndItAppears()
        {
            string local = Path.Combine(work, "report.pdf");
            File.WriteAllBytes(local, new byte[5000]);
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            AnswerAdd(local);
            Click(Get<Control>(fm, "TB_Import"));
            Assert.True(addOk, "OK stayed disabled");
            Assert.True(BraneTorWindow.WaitFor(() => List(fm).Items.ContainsKey("/sdcard/Documents/report.pdf"), 20000));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(phone.Local("/sdcard/Documents/report.pdf")));
        }

        [Fact]
        public void Export_PullsTheSelectedFileToTheChosenFolder()
        {
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            Select(List(fm), "/sdcard/Documents/notes.txt");
            Get<FolderBrowserDialog>(fm, "folderBrowserDialog1").SelectedPath = work;
            Answer("DialogForm", f => Get<Button>(Get<object>(f, "owner"), "okButton").PerformClick());
            Click(Get<Control>(fm, "TB_Export"));
            string dest = Path.Combine(work, "notes.txt");
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(dest), 10000));
            Assert.Equal(File.ReadAllBytes(phone.Local("/sdcard/Documents/notes.txt")), File.ReadAllBytes(dest));
        }

        [Fact]
        public void Open_PullsTheFileToBeOpenedOnThisComputer()
        {
            NewFileManager fm = Files();
            Open(fm, "/sdcard/Documents");
            string local = Cache("File", "/notes.txt");
            File.Delete(local);
            Open(fm, "/sdcard/Documents/notes.txt");
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(local), 10000));
            Assert.Equal(File.ReadAllBytes(phone.Local("/sdcard/Documents/notes.txt")), File.ReadAllBytes(local));
        }

        // ---- pictures ----

        private ImageManager Pictures()
        {
            w = BraneTorWindow.Start(phone);
            w.Click("TB_ImageManager");
            return w.Field<ImageManager>("im");
        }

        private static ListView Thumbs(ImageManager im)
        {
            return Get<ListView>(im, "ListV_Image");
        }

        private static TitileButton Album(ImageManager im, string path)
        {
            return Get<System.Collections.Generic.List<TitileButton>>(im, "albumButtons").Find(b => path.Equals(b.Tag));
        }

        [Fact]
        public void PictureList_ShowsEachAlbumFolderWithThumbnails()
        {
            ImageManager im = Pictures();
            TitileButton camera = Album(im, "/sdcard/DCIM/Camera");
            Assert.Equal("Camera (2)", camera.DrawText);
            Assert.Equal("Pictures (1)", Album(im, "/sdcard/Pictures").DrawText);
            Assert.Null(Album(im, "/sdcard/Documents"));
            Click(camera);
            ListView lv = Thumbs(im);
            Assert.Equal(new string[] { "a1", "a2" }, new string[] { lv.Items[0].Text, lv.Items[1].Text });
            Bitmap thumb = (Bitmap)lv.LargeImageList.Images[lv.Items[1].ImageIndex];
            Assert.Equal(new Size(90, 90), thumb.Size);
            Assert.Equal(Color.Green.ToArgb(), thumb.GetPixel(45, 45).ToArgb());
        }

        [Fact]
        public void PictureSearch_FindsPicturesOfEveryAlbumByName()
        {
            ImageManager im = Pictures();
            Get<SearchBox>(im, "searchBox").GetText = "beach";
            Call(im, "searchBox_Click", null, EventArgs.Empty);
            Assert.Single(Thumbs(im).Items);
            Assert.Equal("/sdcard/Pictures/beach.jpg", Thumbs(im).Items[0].Name);
        }

        [Fact]
        public void AddPicture_PushesIntoTheShownAlbumAndItAppears()
        {
            string local = Path.Combine(work, "new.png");
            using (Bitmap b = new Bitmap(20, 20))
            {
                b.Save(local, System.Drawing.Imaging.ImageFormat.Png);
            }
            ImageManager im = Pictures();
            Click(Album(im, "/sdcard/Pictures"));
            AnswerAdd(local);
            Click(Get<Control>(im, "TB_AddImage"));
            Assert.True(addOk, "OK stayed disabled");
            Assert.True(BraneTorWindow.WaitFor(() => Thumbs(im).Items.ContainsKey("/sdcard/Pictures/new.png"), 20000));
            Assert.True(File.Exists(phone.Local("/sdcard/Pictures/new.png")));
            Assert.Equal("Pictures (2)", Album(im, "/sdcard/Pictures").DrawText);
        }

        [Fact]
        public void DeletePicture_RemovesItFromPhoneAndAlbum()
        {
            ImageManager im = Pictures();
            Click(Album(im, "/sdcard/DCIM/Camera"));
            //a cancelled delete is forgotten
            Select(Thumbs(im), "/sdcard/DCIM/Camera/a2.png");
            Answer("UnInstallMessageBox", f => Call(f, "TB_Cancel_Click", null, EventArgs.Empty));
            Click(Get<Control>(im, "TB_Delete"));
            Select(Thumbs(im), "/sdcard/DCIM/Camera/a1.jpg");
            Answer("UnInstallMessageBox", f => Call(f, "TB_OK_Click", null, EventArgs.Empty));
            Click(Get<Control>(im, "TB_Delete"));
            Assert.True(BraneTorWindow.WaitFor(() => Album(im, "/sdcard/DCIM/Camera").DrawText == "Camera (1)", 10000));
            Assert.False(File.Exists(phone.Local("/sdcard/DCIM/Camera/a1.jpg")));
            Assert.True(File.Exists(phone.Local("/sdcard/DCIM/Camera/a2.png")));
            Assert.Equal("a2", Thumbs(im).Items[0].Text);
        }

        [Fact]
        public void ExportPicture_PullsItToTheChosenFolder()
        {
            ImageManager im = Pictures();
            Click(Album(im, "/sdcard/Pictures"));
            Select(Thumbs(im), "/sdcard/Pictures/beach.jpg");
            Get<FolderBrowserDialog>(im, "folderBrowserDialog1").SelectedPath = work;
            Answer("DialogForm", f => Get<Button>(Get<object>(f, "owner"), "okButton").PerformClick());
            Click(Get<Control>(im, "TB_DownLoadFile"));
            string dest = Path.Combine(work, "beach.jpg");
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(dest), 10000));
            Assert.Equal(File.ReadAllBytes(phone.Local("/sdcard/Pictures/beach.jpg")), File.ReadAllBytes(dest));
        }

        [Fact]
        public void OpenPicture_PullsItToBeOpenedOnThisComputer()
        {
            ImageManager im = Pictures();
            Click(Album(im, "/sdcard/Pictures"));
            string local = Cache("Image", "/sdcard/Pictures/beach.jpg");
            File.Delete(local);
            ListView lv = Thumbs(im);
            Rectangle r = lv.Items[0].Bounds;
            Call(im, "ListV_Image_MouseDoubleClick", lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(local), 10000));
            Assert.Equal(File.ReadAllBytes(phone.Local("/sdcard/Pictures/beach.jpg")), File.ReadAllBytes(local));
        }
    }
}
