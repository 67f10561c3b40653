using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using clsMCIPlay;
using GarviLin;
using TianjiaWindowsFormsControl;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The music/video manager and the e-book manager inside MainForm, against the stand-in phone.
    /// </summary>
    public class SoundEbookTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("SOUNDBOOK1");
        private readonly string work = Path.Combine(Path.GetTempPath(), "soundbook-" + Guid.NewGuid().ToString("N"));
        private BraneTorWindow w;

        public SoundEbookTests()
        {
            Directory.CreateDirectory(work);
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

        /// <summary>A short mp3 made by ffmpeg, with title and artist tags.</summary>
        private string Song(string devicePath, string title, string artist, int seconds)
        {
            string local = phone.Local(devicePath);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            Ffmpeg("-f lavfi -i sine=frequency=440:duration=" + seconds + " -metadata title=\"" + title + "\" -metadata artist=\"" + artist + "\" -y \"" + local + "\"");
            return local;
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>Where c's X window stands among its siblings on screen, bottom first (Mono's Handle is the inner of its two windows).</summary>
        private static int Stacking(Control c)
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero), root, whole, parent, children;
            int n;
            XQueryTree(d, c.Handle, out root, out whole, out children, out n);
            XQueryTree(d, whole, out root, out parent, out children, out n);
            XQueryTree(d, parent, out root, out parent, out children, out n);
            IntPtr[] siblings = new IntPtr[n];
            Marshal.Copy(children, siblings, 0, n);
            XCloseDisplay(d);
            return Array.IndexOf(siblings, whole);
        }

        private static void Ffmpeg(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-v quiet " + args);
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }

        private SoundListControl Sound()
        {
            w = BraneTorWindow.Start(phone);
            w.Click("TB_SoundManager");
            SoundListControl slc = Get<SoundListControl>(w.Field<SoundManager>("sum"), "soundListControl1");
            return slc;
        }

        /// <summary>Ticks a row's box, or unticks it when ticked.</summary>
        private static void CheckRow(ListViewPr lv, int row)
        {
            ListViewPr.RowTag rt = (ListViewPr.RowTag)lv.Items[row].Tag;
            rt.CheckBoxState = !rt.CheckBoxState;
            lv.Items[row].Tag = rt;
        }

        private string Book(string name, string cover, int daysOld)
        {
            string local = phone.Local("/sdcard/jalletoEbook/" + name);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            File.WriteAllText(local, "第一章 " + name);
            File.SetLastWriteTime(local, DateTime.Now.AddDays(-daysOld));
            if (cover != null)
            {
                string pic = phone.Local("/sdcard/jalletoEbookImage/" + cover);
                Directory.CreateDirectory(Path.GetDirectoryName(pic));
                using (Bitmap b = new Bitmap(70, 90))
                {
                    b.Save(pic, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            return local;
        }

        private EBookManager Ebook()
        {
            w = BraneTorWindow.Start(phone);
            w.Click("TB_EbookManager");
            return w.Field<EBookManager>("ebook");
        }

        private static ListView Books(EBookManager ebm)
        {
            return Get<ListView>(ebm, "ListV_Ebook");
        }

        private static string Cache(string folder, string name)
        {
            return Path.Combine(SettingTools.Configration.Savepath.Replace('\\', '/'), folder, AdbHelper.selectedadc.Id, name);
        }

        // ---- music and video ----

        [Fact]
        public void MusicList_ShowsNameSingerLengthSizeAndRingMarks()
        {
            Song("/sdcard/Music/晴天.mp3", "晴天", "周杰伦", 2);
            Song("/sdcard/ringtones/bell.mp3", "bell", "Ring Maker", 1);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2, 30000));
            ListViewItem song = slc.listViewPr1.Items[0];
            Assert.Equal("晴天", song.SubItems[2].Text);
            Assert.Equal("周杰伦", song.SubItems[8].Text);
            Assert.Equal("/sdcard/Music/晴天.mp3", song.SubItems[9].Text);
            Assert.Equal(AdbHelper.GetSizeByString(new FileInfo(phone.Local("/sdcard/Music/晴天.mp3")).Length.ToString()), song.SubItems[10].Text);
            Assert.StartsWith("00:00:0", song.SubItems[7].Text);
            Assert.False(((ListViewPr.RowTag)song.Tag).RingShow);
            Assert.True(((ListViewPr.RowTag)slc.listViewPr1.Items[1].Tag).RingShow);
        }

        [Fact]
        public void MountedCard_IsScannedOnThePcDisk()
        {
            string disk = Path.Combine(work, "disk") + "/";
            Directory.CreateDirectory(disk + "jalleto_download/helper/music");
            File.Copy(Song("/sdcard/Music/a.mp3", "a", "b", 1), disk + "jalleto_download/helper/music/disc.mp3");
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 30000));
            AdbHelper.selectedadc.clientSDCardState = SDCardState.PC_NoSdMount;
            AdbHelper.SdCard.Path = disk;
            try
            {
                Click(Get<Control>(w.Field<SoundManager>("sum"), "TB_Rest"));
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2 && slc.listViewPr1.Items[1].SubItems[2].Text == "disc", 30000));
            }
            finally
            {
                AdbHelper.selectedadc.clientSDCardState = SDCardState.PC_SDMount;
            }
        }

        [Fact]
        public void Search_FindsBySingerAndShowsNotFound()
        {
            Song("/sdcard/Music/one.mp3", "one", "Alice", 1);
            Song("/sdcard/Music/two.mp3", "two", "Bob", 1);
            Song("/sdcard/Music/three.mp3", "three", "Christina Aguilera", 1);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 3, 30000));
            SearchBox sb = Get<SearchBox>(w.Field<SoundManager>("sum"), "searchBox");
            sb.GetText = "BOB";
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 5000));
            Assert.Equal("two", slc.listViewPr1.Items[0].SubItems[2].Text);
            //a singer's name of more than 12 characters is searched in full
            sb.GetText = "AGUILERA";
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1 && slc.listViewPr1.Items[0].SubItems[2].Text == "three", 5000));
            sb.GetText = "nobody";
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 0 && slc.Lab_SerachInfo.Visible, 5000));
        }

        [Fact]
        public void Play_PullsTheSongAndPlaysPausesSkipsAndStopsWhenTheScreenCloses()
        {
            Song("/sdcard/Music/p1.mp3", "p1", "x", 3);
            Song("/sdcard/Music/p2.mp3", "p2", "x", 2);
            foreach (string n in new[] { "p1.mp3", "p2.mp3" })
            {
                File.Delete(Cache("Music", n));
            }
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2, 30000));
            //the pointer on row 0 shows its play button, on screen above the list's own item area
            slc.listViewPr1.mouseMovein = 0;
            Call(slc, "listViewPr1_MouseMove");
            Application.DoEvents();
            Control play = slc.listViewPr1.GetEmbeddedControl(1, 0, DockStyle.Fill);
            Assert.True(play.Visible);
            Assert.True(Stacking(play) > Stacking(Get<Control>(slc.listViewPr1, "item_control")));
            slc.listViewPr1.mouseMovein = 0;
            Click(slc.listViewPr1.GetEmbeddedControl(1, 0, DockStyle.Fill));
            Assert.True(BraneTorWindow.WaitFor(() => Get<clsMCI>(slc, "cm").mc.state == clsMCI.State.Playing, 30000));
            Assert.True(File.Exists(Cache("Music", "p1.mp3")));
            string length = Get<Label>(slc, "Lab_AllPo").Text;
            Assert.NotEqual("00:00:00", length);
            Assert.True(BraneTorWindow.WaitFor(() => Get<Label>(slc, "Lab_NowPosition").Text != "00:00:00" && Get<Control>(slc, "Tb_PressBar").Left > 10, 5000));

            Click(Get<Control>(slc, "Tb_Stop"));
            Assert.Equal(clsMCI.State.Paused, Get<clsMCI>(slc, "cm").mc.state);
            Click(Get<Control>(slc, "Tb_Stop"));
            Assert.Equal(clsMCI.State.Playing, Get<clsMCI>(slc, "cm").mc.state);

            Call(slc, "Pan_SoundBar_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 9, 5, 0));
            Assert.Equal(2u, Get<uint>(slc, "soundstaly"));

            Click(Get<Control>(slc, "Tb_NextSong"));
            Assert.True(BraneTorWindow.WaitFor(() => Get<Label>(slc, "lb_playfileSdpath").Text == "/sdcard/Music/p2.mp3" && Get<clsMCI>(slc, "cm").mc.state == clsMCI.State.Playing, 30000));
            Assert.NotEqual(length, Get<Label>(slc, "Lab_AllPo").Text);

            w.Click("TB_BasePage");
            Assert.Equal(clsMCI.State.Stopped, Get<clsMCI>(slc, "cm").mc.state);
        }

        [Fact]
        public void Rename_RenamesTheSongOnThePhone()
        {
            Song("/sdcard/Music/old.mp3", "old", "x", 1);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 30000));
            //a double-click on the title opens the edit box over the row
            Rectangle title = slc.listViewPr1.Items[0].SubItems[2].Bounds;
            Call(slc.listViewPr1, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, title.X + 5, title.Y + 5, 0));
            TextBox box = slc.listViewPr1.EditText;
            Application.DoEvents();
            Assert.True(box.Visible && box.Parent == slc.listViewPr1 && Stacking(box) > Stacking(Get<Control>(slc.listViewPr1, "item_control")));
            Assert.Equal("old", box.Text);
            box.Text = "新歌";
            //Return commits: the file on the phone is renamed at once
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.False(box.Visible);
            Assert.True(File.Exists(phone.Local("/sdcard/Music/新歌.mp3")));
            Assert.False(File.Exists(phone.Local("/sdcard/Music/old.mp3")));
            Assert.Equal("/sdcard/Music/新歌.mp3", slc.listViewPr1.Items[0].SubItems[9].Text);
            Assert.Equal("/sdcard/Music/新歌.mp3", slc.SoundList[0].Path);
        }

        [Fact]
        public void AfterASearch_NextCloseAndRenameActOnTheShownRows()
        {
            Song("/sdcard/Music/a1.mp3", "a1", "x", 1);
            Song("/sdcard/Music/b1.mp3", "b1", "x", 2);
            Song("/sdcard/Music/b2.mp3", "b2", "x", 2);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 3, 30000));
            Get<SearchBox>(w.Field<SoundManager>("sum"), "searchBox").GetText = "b";
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2, 5000));
            //the first shown row plays, then the next shown row (a message box, had one come, is closed)
            slc.listViewPr1.mouseMovein = 0;
            Click(slc.listViewPr1.GetEmbeddedControl(1, 0, DockStyle.Fill));
            Assert.True(BraneTorWindow.WaitFor(() => Get<clsMCI>(slc, "cm").mc.state == clsMCI.State.Playing, 30000));
            System.Windows.Forms.Timer box = new System.Windows.Forms.Timer { Interval = 100 };
            box.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MessageBoxForm") { f.Close(); return; } };
            box.Start();
            Click(Get<Control>(slc, "Tb_NextSong"));
            box.Stop();
            Assert.True(BraneTorWindow.WaitFor(() => Get<Label>(slc, "lb_playfileSdpath").Text == "/sdcard/Music/b2.mp3" && Get<clsMCI>(slc, "cm").mc.state == clsMCI.State.Playing, 30000));
            //closing the player resets the playing row's button
            Click(Get<Control>(slc, "Tb_PlayerClose"));
            Assert.False(Get<Control>(slc, "Pan_Player").Visible);
            Assert.False(slc.listViewPr1.GetEmbeddedControl(1, 1, DockStyle.Fill).Visible);
            //renaming the first shown row renames b1, and the hidden a1 keeps its path
            Rectangle title = slc.listViewPr1.Items[0].SubItems[2].Bounds;
            Call(slc.listViewPr1, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, title.X + 5, title.Y + 5, 0));
            slc.listViewPr1.EditText.Text = "renamed";
            Call(slc.listViewPr1.EditText, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.True(File.Exists(phone.Local("/sdcard/Music/renamed.mp3")));
            Assert.Equal("/sdcard/Music/a1.mp3", slc.SoundList[0].Path);
            Assert.Equal("/sdcard/Music/renamed.mp3", slc.SoundList[1].Path);
        }

        [Fact]
        public void Delete_RemovesTheCheckedSongFromPhoneAndList()
        {
            Song("/sdcard/Music/keep.mp3", "keep", "x", 1);
            Song("/sdcard/Music/gone.mp3", "gone", "x", 1);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2, 30000));
            //a cancelled delete is forgotten
            CheckRow(slc.listViewPr1, 1);
            Answer("UnInstallMessageBox", f => Call(f, "TB_Cancel_Click", null, EventArgs.Empty));
            Click(Get<Control>(w.Field<SoundManager>("sum"), "TB_Delete"));
            CheckRow(slc.listViewPr1, 1);
            CheckRow(slc.listViewPr1, 0);
            Answer("UnInstallMessageBox", f => Call(f, "TB_OK_Click", null, EventArgs.Empty));
            Click(Get<Control>(w.Field<SoundManager>("sum"), "TB_Delete"));
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 10000));
            Assert.False(File.Exists(phone.Local("/sdcard/Music/gone.mp3")));
            Assert.True(File.Exists(phone.Local("/sdcard/Music/keep.mp3")));
            Assert.Equal("keep", slc.listViewPr1.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void Export_PullsTheCheckedSongToTheChosenFolder()
        {
            string song = Song("/sdcard/Music/out.mp3", "out", "x", 1);
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 30000));
            CheckRow(slc.listViewPr1, 0);
            SoundManager sum = w.Field<SoundManager>("sum");
            Get<FolderBrowserDialog>(sum, "folderBrowserDialog1").SelectedPath = work;
            Answer("DialogForm", f => { f.DialogResult = DialogResult.OK; });
            Click(Get<Control>(sum, "TB_Export"));
            string dest = Path.Combine(work, "out.mp3");
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(dest), 10000));
            Assert.Equal(File.ReadAllBytes(song), File.ReadAllBytes(dest));
        }

        /// <summary>Adds one local file through the add dialog, as the file picker would, and confirms.</summary>
        private void AddThroughDialog(string table, string pathColumn, string file, Action<TianjiaUserControl> options)
        {
            Answer("TianjiaUserControl", f =>
            {
                DataTable dt = (DataTable)typeof(TianjiaUserControl).GetField(table, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                dt.Rows.Add();
                dt.Rows[0][pathColumn] = file;
                DataGridView dgv = Get<DataGridView>(f, "dgvYingyongliebiao");
                dgv.DataSource = dt;
                if (table != "dtEbook")
                {
                    Call(f, "NewThreadCopyInfo", 0);
                }
                dgv[0, 0].Value = "True";
                if (options != null)
                {
                    options((TianjiaUserControl)f);
                }
                Call(f, "btnQueding_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void AddMusic_PushesIntoTheAudioFolderAndTheSongAppears()
        {
            string local = Path.Combine(work, "added.mp3");
            Ffmpeg("-f lavfi -i sine=frequency=300:duration=2 -metadata title=Tagged -metadata artist=Me -y \"" + local + "\"");
            SoundListControl slc = Sound();
            Assert.True(BraneTorWindow.WaitFor(() => !Get<Control>(slc, "waitControl1").Visible, 30000));
            string shown = null;
            AddThroughDialog("dtYinyueguanli", "Yinyuemingpath", local, f => shown = Get<DataGridView>(f, "dgvYingyongliebiao")[1, 0].Value + "/" + Get<DataGridView>(f, "dgvYingyongliebiao")[2, 0].Value);
            Click(Get<Control>(w.Field<SoundManager>("sum"), "TB_Add"));
            Assert.Equal("Tagged/Me", shown);
            string pushed = phone.Local("/sdcard/" + SettingTools.Configration.AudioSaveDir + "/added.mp3");
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1, 30000));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(pushed));
            Assert.Equal("/sdcard/" + SettingTools.Configration.AudioSaveDir + "/added.mp3", slc.listViewPr1.Items[0].SubItems[9].Text);
            Assert.Equal("Me", slc.listViewPr1.Items[0].SubItems[8].Text);
        }

        [Fact]
        public void AddVideo_ConvertsWithFfmpegThenPushesAndTheVideoAppears()
        {
            string local = Path.Combine(work, "clip.avi");
            Ffmpeg("-f lavfi -i testsrc=duration=1:size=160x120:rate=10 -y \"" + local + "\"");
            SoundListControl slc = Sound();
            SoundManager sum = w.Field<SoundManager>("sum");
            Click(Get<Control>(sum, "TB_Video"));
            AddThroughDialog("dtShipinguanli", "Wenjianmingchengpath", local, f =>
            {
                Get<CheckBox>(f, "ckshifouzhuanma").Checked = true;
                Get<ComboBox>(f, "cmbfenbianlv").SelectedIndex = 2;
            });
            Click(Get<Control>(sum, "TB_Add"));
            string pushed = phone.Local("/sdcard/" + SettingTools.Configration.VedioSaveDir + "/clip.mp4");
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Cast().Exists(i => i.SubItems[9].Text.EndsWith("/clip.mp4")), 60000));
            Assert.True(File.Exists(pushed));
        }

        [Fact]
        public void AddVideo_AtTheFirstSizeChoice_ArrivesWithThePhonesScreenSize()
        {
            string local = Path.Combine(work, "screen.avi");
            Ffmpeg("-f lavfi -i testsrc=duration=1:size=160x120:rate=10 -y \"" + local + "\"");
            SoundListControl slc = Sound();
            SoundManager sum = w.Field<SoundManager>("sum");
            Click(Get<Control>(sum, "TB_Video"));
            AddThroughDialog("dtShipinguanli", "Wenjianmingchengpath", local, f => Get<CheckBox>(f, "ckshifouzhuanma").Checked = true);
            Click(Get<Control>(sum, "TB_Add"));
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Cast().Exists(i => i.SubItems[9].Text.EndsWith("/screen.mp4")), 60000));
            //phone.screen 800*480 (<H>*<W>): a 480x800 screen, landscape width first
            string pushed = phone.Local("/sdcard/" + SettingTools.Configration.VedioSaveDir + "/screen.mp4");
            Assert.Equal("800,480", VideoConverterTests.Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + pushed + "\""));
        }

        [Fact]
        public void AddVideo_ThatFfmpegCannotDecode_FailsAndIsNotSent()
        {
            //an avi whose video codec (fourcc QQQQ) ffmpeg has no decoder for: ffmpeg creates the output file, then ends with an error
            string local = Path.Combine(work, "nocodec.avi");
            Ffmpeg("-f lavfi -i testsrc=duration=1:size=160x120:rate=10 -vcodec mpeg4 -y \"" + local + "\"");
            System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
            File.WriteAllBytes(local, latin1.GetBytes(latin1.GetString(File.ReadAllBytes(local)).Replace("FMP4", "QQQQ")));
            Sound();
            SoundManager sum = w.Field<SoundManager>("sum");
            Click(Get<Control>(sum, "TB_Video"));
            AddThroughDialog("dtShipinguanli", "Wenjianmingchengpath", local, f =>
            {
                Get<CheckBox>(f, "ckshifouzhuanma").Checked = true;
                Get<ComboBox>(f, "cmbfenbianlv").SelectedIndex = 2;
            });
            Click(Get<Control>(sum, "TB_Add"));
            Func<TaskManager.OperateInfo> task = () => (TaskManager.OperateInfo)w.Main.taskManagerEx1.TP.listViewEx.Items[0].Tag;
            Assert.True(BraneTorWindow.WaitFor(() => task().isFailed || task().isFinished, 60000));
            Assert.Equal(ErrorType.转换操作失败, task().et);
            Assert.False(File.Exists(phone.Local("/sdcard/" + SettingTools.Configration.VedioSaveDir + "/nocodec.mp4")));
        }

        [Fact]
        public void AddVideo_LargerThan2GB_IsCountedInTheTotal()
        {
            string big = Path.Combine(work, "big.avi");
            using (FileStream fs = File.Create(big))
            {
                fs.SetLength(2200000000L);
            }
            Sound();
            SoundManager sum = w.Field<SoundManager>("sum");
            Click(Get<Control>(sum, "TB_Video"));
            string footer = null;
            Answer("TianjiaUserControl", f =>
            {
                DataTable dt = (DataTable)typeof(TianjiaUserControl).GetField("dtShipinguanli", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                dt.Rows.Add();
                dt.Rows[0]["Wenjianmingchengpath"] = big;
                Get<DataGridView>(f, "dgvYingyongliebiao").DataSource = dt;
                Call(f, "NewThreadCopyInfo", 0);
                footer = Get<Label>(f, "lbbeizhu").Text;
                Call(f, "btnQuxiao_Click", null, EventArgs.Empty);
            });
            Click(Get<Control>(sum, "TB_Add"));
            Assert.Contains(StaticConstantWordage.TU_lbbeizhu2 + AdbHelper.GetSizeByString("2200000000") + StaticConstantWordage.TU_lbbeizhu3, footer);
        }

        // ---- e-books ----

        [Fact]
        public void EbookList_ShowsAllAndRecentlyAddedWithCovers()
        {
            Book("新书.txt", "新书.jpg", 0);
            Book("旧书.txt", null, 30);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 2, 30000), books.Items.Count + Get<TitileButton>(ebm, "TB_EbookAll").DrawText);
            Assert.Equal("全部 (2)", Get<TitileButton>(ebm, "TB_EbookAll").DrawText);
            Assert.Equal("最近添加 (1)", Get<TitileButton>(ebm, "TB_EbookLast").DrawText);
            Assert.True(File.Exists(Cache("jalletoEbookImage", "新书.jpg")));
            Click(Get<Control>(ebm, "TB_EbookLast"));
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1 && books.Items[0].Text == "新书", 30000));
        }

        [Fact]
        public void EmptyPhone_ShowsNoBooks()
        {
            EBookManager ebm = Ebook();
            Assert.True(BraneTorWindow.WaitFor(() => Directory.Exists(phone.Local("/sdcard/jalletoEbookImage")) && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            Assert.Empty(Books(ebm).Items.Cast());
            Assert.Equal("全部", Get<TitileButton>(ebm, "TB_EbookAll").DrawText);
        }

        [Fact]
        public void EbookSearch_FiltersByName()
        {
            Book("alpha.txt", null, 0);
            Book("beta.txt", null, 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 2 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            SearchBox sb = Get<SearchBox>(ebm, "searchBox");
            sb.GetText = "BET";
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1, 5000));
            Assert.Equal("beta", books.Items[0].Text);
        }

        [Fact]
        public void AddEbook_PushesTheBookAndItAppearsOnRefresh()
        {
            string local = Path.Combine(work, "added.txt");
            File.WriteAllText(local, "新的一本书");
            EBookManager ebm = Ebook();
            Assert.True(BraneTorWindow.WaitFor(() => Get<Control>(ebm, "Pan_Top").Enabled && Directory.Exists(phone.Local("/sdcard/jalletoEbook")), 30000));
            //the dialog shows whole: its buttons lie inside it
            bool whole = false;
            AddThroughDialog("dtEbook", "Ebookpath", local, f => whole = Array.TrueForAll(new[] { "Tb_AddFile", "Tb_Ok", "Tb_Canel", "Tb_Close" },
                b => f.ClientRectangle.Contains(Get<Control>(f, b).Bounds)));
            Click(Get<Control>(ebm, "TB_AddEbook"));
            Assert.True(whole);
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(phone.Local("/sdcard/jalletoEbook/added.txt")), 30000));
            Click(Get<Control>(ebm, "TB_Rest"));
            Assert.True(BraneTorWindow.WaitFor(() => Books(ebm).Items.Count == 1 && Books(ebm).Items[0].Text == "added", 30000));
        }

        [Fact]
        public void DeleteEbook_RemovesBookAndCover()
        {
            Book("del.txt", "del.jpg", 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            books.Items[0].Selected = true;
            Answer("UnInstallMessageBox", f => Call(f, "TB_OK_Click", null, EventArgs.Empty));
            Click(Get<Control>(ebm, "TB_Delete"));
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 0, 10000));
            Assert.False(File.Exists(phone.Local("/sdcard/jalletoEbook/del.txt")));
            Assert.False(File.Exists(phone.Local("/sdcard/jalletoEbookImage/del.jpg")));
        }

        [Fact]
        public void ExportEbook_PullsTheSelectedBook()
        {
            string book = Book("exp.txt", null, 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            books.Items[0].Selected = true;
            Get<FolderBrowserDialog>(ebm, "folderBrowserDialog1").SelectedPath = work;
            Answer("DialogForm", f => { f.DialogResult = DialogResult.OK; });
            Click(Get<Control>(ebm, "TB_DownLoadFile"));
            string dest = Path.Combine(work, "exp.txt");
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(dest), 10000));
            Assert.Equal(File.ReadAllText(book), File.ReadAllText(dest));
        }

        [Fact]
        public void OpenEbook_PullsTheBookForTheDesktop()
        {
            Book("open.txt", null, 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            string cached = Cache("jalletoEbook", "open.txt");
            File.Delete(cached);
            Rectangle r = books.Items[0].Bounds;
            Call(books, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(cached), 10000));
        }

        [Fact]
        public void RenameEbook_RenamesBookOnThePhone()
        {
            Book("before.txt", "before.jpg", 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            books.Items[0].Selected = true;
            string shown = null;
            Answer("MessageBoxForm", f => { shown = f.Text; f.Close(); });
            //Mono's label box hands the name over with the Return's line break
            Call(books, "OnAfterLabelEdit", new LabelEditEventArgs(0, "after\n"));
            Assert.Equal("重命名", shown);
            Assert.True(File.Exists(phone.Local("/sdcard/jalletoEbook/after.txt")));
            Assert.True(File.Exists(phone.Local("/sdcard/jalletoEbookImage/after.jpg")));
            Assert.Equal("/sdcard/jalletoEbook/after.txt", books.Items[0].Name);
            Assert.Equal("after", books.Items[0].Text);
        }

        [Fact]
        public void RenameEbook_AfterASearch_RenamesThatBookAndTheOtherStillOpens()
        {
            Book("alpha.txt", null, 0);
            Book("beta.txt", null, 0);
            EBookManager ebm = Ebook();
            ListView books = Books(ebm);
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 2 && Get<Control>(ebm, "Pan_Top").Enabled, 30000));
            SearchBox sb = Get<SearchBox>(ebm, "searchBox");
            sb.GetText = "BET";
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 1, 5000));
            books.Items[0].Selected = true;
            Answer("MessageBoxForm", f => f.Close());
            Call(books, "OnAfterLabelEdit", new LabelEditEventArgs(0, "gamma\n"));
            Assert.True(File.Exists(phone.Local("/sdcard/jalletoEbook/gamma.txt")));
            sb.GetText = "";
            Assert.True(BraneTorWindow.WaitFor(() => books.Items.Count == 2, 5000));
            ListViewItem alpha = null;
            foreach (ListViewItem i in books.Items)
                if (i.Text == "alpha") alpha = i;
            string cached = Cache("jalletoEbook", "alpha.txt");
            File.Delete(cached);
            Rectangle r = alpha.Bounds;
            Call(books, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            Assert.True(BraneTorWindow.WaitFor(() => File.Exists(cached), 10000));
        }
    }

    internal static class ListExtensions
    {
        public static List<ListViewItem> Cast(this ListView.ListViewItemCollection items)
        {
            List<ListViewItem> l = new List<ListViewItem>();
            foreach (ListViewItem i in items)
            {
                l.Add(i);
            }
            return l;
        }
    }
}
