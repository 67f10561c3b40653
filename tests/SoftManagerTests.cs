using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using GarviLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BraneTor's app manager (SoftManager, Tb_SoftManager) inside the main window, against a stand-in phone with two user
    /// apps (Camera, Notes), one system app (Settings) and the companion app BasePage installs. The apks are built here
    /// with Debian's aapt.
    /// </summary>
    public class SoftManagerTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("SOFTPHONE1");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "softmanager-" + Guid.NewGuid().ToString("N"));
        private readonly List<Exception> uiErrors = new List<Exception>();
        private readonly string camera;

        public SoftManagerTests()
        {
            Directory.CreateDirectory(dir);
            Application.ThreadException += OnUiError;
            camera = MakeApk("com.example.camera", "Camera", "1.0", "android.permission.CAMERA", "android.permission.INTERNET");
            File.Copy(camera, phone.Local("/data/app/com.example.camera-1.apk"));
            File.Copy(MakeApk("com.example.notes", "Notes", "2.1"), phone.Local("/data/app/com.example.notes-1.apk"));
            Directory.CreateDirectory(phone.Local("/system/app"));
            File.Copy(MakeApk("com.android.settings", "Settings", "2.3.6"), phone.Local("/system/app/com.android.settings.apk"));
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e)
        {
            uiErrors.Add(e.Exception);
        }

        public void Dispose()
        {
            Application.ThreadException -= OnUiError;
            phone.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        private string MakeApk(string package, string label, string version, params string[] permissions)
        {
            string src = Path.Combine(dir, package);
            Directory.CreateDirectory(Path.Combine(src, "res", "drawable"));
            string manifest = "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"" + package
                + "\" android:versionCode=\"1\" android:versionName=\"" + version + "\"><uses-sdk android:minSdkVersion=\"8\" />";
            foreach (string p in permissions)
            {
                manifest += "<uses-permission android:name=\"" + p + "\" />";
            }
            File.WriteAllText(Path.Combine(src, "AndroidManifest.xml"), manifest
                + "<application android:label=\"" + label + "\" android:icon=\"@drawable/icon\" /></manifest>");
            using (Bitmap b = new Bitmap(48, 48))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.FromArgb(package.GetHashCode() | unchecked((int)0xFF000000)));
                }
                b.Save(Path.Combine(src, "res", "drawable", "icon.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            string apk = Path.Combine(dir, package + ".apk");
            ProcessStartInfo psi = new ProcessStartInfo("aapt", "package -f -M \"" + Path.Combine(src, "AndroidManifest.xml") + "\" -S \""
                + Path.Combine(src, "res") + "\" -I /usr/share/android-framework-res/framework-res.apk -F \"" + apk + "\"");
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();
            Assert.True(File.Exists(apk));
            return apk;
        }

        private static void Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            MethodInfo m = null;
            while (m == null)
            {
                m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                t = t.BaseType;
            }
            m.Invoke(o, args);
        }

        /// <summary>Opens the app screen and waits until the user apps (Camera, Notes and the companion app) are listed.</summary>
        private SoftListControl Open(BraneTorWindow w)
        {
            w.Click("Tb_SoftManager");
            SoftListControl slc = Ui.Get<SoftListControl>(w.Field<SoftManager>("sm"), "softListControl1");
            Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 3, 30000), "the user apps were not listed");
            return slc;
        }

        private static ListViewItem Row(SoftListControl slc, string package)
        {
            foreach (ListViewItem lvi in slc.listViewPr1.Items)
            {
                if (lvi.SubItems[3].Text == package)
                {
                    return lvi;
                }
            }
            return null;
        }

        /// <summary>A left click on a row, as ListViewPr gets it.</summary>
        private static void ClickRow(SoftListControl slc, string package)
        {
            Rectangle r = Row(slc, package).Bounds;
            Call(slc.listViewPr1, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 300, r.Y + r.Height / 2, 0));
        }

        /// <summary>A left click at x in a row, as Mono hands it to the list: mouse down, then mouse up.</summary>
        private static void PressInRow(SoftListControl slc, string package, int x)
        {
            Rectangle r = Row(slc, package).Bounds;
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, r.Y + r.Height / 2, 0);
            Call(slc.listViewPr1, "OnMouseDown", e);
            Call(slc.listViewPr1, "OnMouseUp", e);
        }

        [Fact]
        public void List_ShowsEachAppWithItsDetailsAndTheTabCounts()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                SoftManager sm = w.Field<SoftManager>("sm");
                ListViewItem row = Row(slc, "com.example.camera");
                Assert.Equal("Camera", row.SubItems[2].Text);
                Assert.Equal(AdbHelper.GetSizeByString(new FileInfo(camera).Length.ToString()), row.SubItems[4].Text);
                Assert.Equal("1.0", row.SubItems[5].Text);
                Assert.Equal(StaticConstantWordage.SM_MoveToSD, row.SubItems[6].Text);
                Assert.NotNull(Row(slc, "com.jalleto"));
                Assert.True(BraneTorWindow.WaitFor(() => Ui.Get<TitileButton>(sm, "TB_System").DrawText == "系统软件 (1)", 5000));
                Assert.Equal("用户软件 (3)", Ui.Get<TitileButton>(sm, "TB_User").DrawText);
                //the icon comes from the phone (GetIcon)
                string ico = SettingTools.Configration.Savepath + "/ICO/SOFTPHONE1/1.0/com.example.camera.ico";
                Assert.True(BraneTorWindow.WaitFor(() => File.Exists(ico), 5000));

                Call(sm, "TB_Nav_Click", Ui.Get<TitileButton>(sm, "TB_System"), EventArgs.Empty);
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1 && Row(slc, "com.android.settings") != null, 20000));
                Assert.Equal("Settings", Row(slc, "com.android.settings").SubItems[2].Text);
                Assert.Equal("", Row(slc, "com.android.settings").SubItems[6].Text);

                Call(sm, "TB_Nav_Click", Ui.Get<TitileButton>(sm, "TB_Update"), EventArgs.Empty);
                Assert.True(BraneTorWindow.WaitFor(() => slc.Lab_SerachInfo.Visible, 20000));
                Assert.Empty(slc.listViewPr1.Items);
                Assert.Empty(uiErrors);
            }
        }

        [Fact]
        public void Search_MatchesNameOrPackageIgnoringCase()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                SearchBox sb = Ui.Get<SearchBox>(w.Field<SoftManager>("sm"), "searchBox");
                sb.GetText = "CAM";
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1 && Row(slc, "com.example.camera") != null, 5000));
                sb.GetText = "example.NOTES";
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 1 && Row(slc, "com.example.notes") != null, 5000));
                sb.GetText = "nothing";
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 0 && slc.Lab_SerachInfo.Visible, 5000));
                sb.GetText = "";
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 3 && !slc.Lab_SerachInfo.Visible, 5000));
            }
        }

        [Fact]
        public void Install_PutsTheChosenApkOnThePhoneAndInTheList()
        {
            string game = MakeApk("com.example.game", "Game", "3.0");
            string tool = MakeApk("com.example.tool", "Tool", "1.5");
            string footer = null;
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                SoftManager sm = w.Field<SoftManager>("sm");
                //opened and cancelled once; opened again: add two files one after the other (the file dialog gets one apk each time), tick the first row, OK
                Ui.Answer("TianjiaUserControl", delegate (Form tjuc) { Call(Ui.Get<Control>(tjuc, "Tb_Canel"), "OnClick", EventArgs.Empty); });
                Call(sm, "TB_Install_Click", sm, EventArgs.Empty);
                Ui.Answer("TianjiaUserControl", delegate (Form tjuc)
                {
                    DataGridView grid = Ui.Get<DataGridView>(tjuc, "dgvYingyongliebiao");
                    //every row comes ticked: untick 全选 so that only the first row is installed
                    Ui.Click(Ui.Get<Control>(tjuc, "chquanxuan"));
                    foreach (string apk in new[] { game, tool })
                    {
                        Ui.Answer("DialogForm", delegate (Form fd)
                        {
                            object dialog = Ui.Get<object>(fd, "owner");
                            Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = apk;
                            Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                        });
                        Call(Ui.Get<Control>(tjuc, "Tb_AddFile"), "OnClick", EventArgs.Empty);
                        //the row is filled by a worker that writes into the grid on the dialog's thread
                        int row = apk == game ? 0 : 1;
                        BraneTorWindow.WaitFor(() => (row == 0 ? "3.0" : "1.5").Equals(grid.RowCount > row ? grid[3, row].Value : null) && !Ui.Get<bool>(tjuc, "addfileFlg"), 60000);
                    }
                    Thread.Sleep(1000);
                    footer = Ui.Get<Label>(tjuc, "lbbeizhu").Text;
                    bool ticked = false;
                    if (BraneTorWindow.WaitFor(() => "Game".Equals(grid[2, 0].Value), 1000))
                    {
                        Rectangle tick = grid.GetCellDisplayRectangle(0, 0, false);
                        MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, tick.X + tick.Width / 2, tick.Y + tick.Height / 2, 0);
                        Call(grid, "OnMouseDown", press);
                        Call(grid, "OnMouseUp", press);
                        Call(grid, "OnMouseClick", press);
                        ticked = true.Equals(grid[0, 0].EditedFormattedValue);
                    }
                    Call(Ui.Get<Control>(tjuc, ticked ? "Tb_Ok" : "Tb_Canel"), "OnClick", EventArgs.Empty);
                });
                Call(sm, "TB_Install_Click", sm, EventArgs.Empty);
                Assert.True(BraneTorWindow.WaitFor(() => File.Exists(phone.Local("/data/app/com.example.game-1.apk")), 30000));
                //the task manager reports no installs: the refresh button lists it
                Assert.True(BraneTorWindow.WaitFor(() => ((TaskManager.OperateInfo)w.Main.taskManagerEx1.TP.listViewEx.Items[0].Tag).isFinished, 10000));
                Call(sm, "TB_Rest_Click", sm, EventArgs.Empty);
                Assert.True(BraneTorWindow.WaitFor(() => Row(slc, "com.example.game") != null, 30000));
                Assert.Empty(uiErrors);
                Assert.Equal("Game", Row(slc, "com.example.game").SubItems[2].Text);
                Assert.False(File.Exists(phone.Local("/data/app/com.example.tool-1.apk")));
            }
            Assert.Contains(StaticConstantWordage.TU_lbbeizhu2 + AdbHelper.GetSizeByString((new FileInfo(game).Length + new FileInfo(tool).Length).ToString()) + StaticConstantWordage.TU_lbbeizhu3, footer);
        }

        [Fact]
        public void UninstallChecked_RemovesTheAppFromPhoneAndListAndReportsIt()
        {
            HttpListener http = new HttpListener();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/tj/");
            http.Start();
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                AdbHelper.httpTools = new HttpTools("1001", "1.0", "mac", "http://127.0.0.1:" + port + "/tj/");
                IAsyncResult posted = http.BeginGetContext(null, null);
                ClickRow(slc, "com.example.notes");
                Assert.Single(slc.SelectedItems);
                Ui.Answer("UnInstallMessageBox", f => Call(Ui.Get<Control>(f, "TB_OK"), "OnClick", EventArgs.Empty));
                Call(w.Field<SoftManager>("sm"), "TB_UnInstall_Click", this, EventArgs.Empty);

                Assert.False(File.Exists(phone.Local("/data/app/com.example.notes-1.apk")));
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2 && Row(slc, "com.example.notes") == null, 30000));
                Assert.True(posted.AsyncWaitHandle.WaitOne(10000));
                string body = WebUtility.UrlDecode(new StreamReader(http.EndGetContext(posted).Request.InputStream).ReadToEnd());
                Assert.Contains("type=softlist&value=[u]|Notes|com.example.notes|2.1", body);
            }
            http.Stop();
        }

        [Fact]
        public void RowUninstallButton_RemovesThatApp()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                Ui.Answer("UnInstallMessageBox", f => Call(Ui.Get<Control>(f, "TB_OK"), "OnClick", EventArgs.Empty));
                //the uninstall button lies 180 px left of the row's right edge
                PressInRow(slc, "com.example.camera", Row(slc, "com.example.camera").Bounds.Right - 170);
                Assert.False(File.Exists(phone.Local("/data/app/com.example.camera-1.apk")));
                Assert.True(BraneTorWindow.WaitFor(() => slc.listViewPr1.Items.Count == 2 && Row(slc, "com.example.camera") == null, 30000));
            }
        }

        [Fact]
        public void ClickOnARow_ShowsThePermissionsFromThePhone()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                ClickRow(slc, "com.example.camera");
                Assert.True(BraneTorWindow.WaitFor(() => slc.Panel_Items.Controls.Count == 2, 10000));
                Ucquanxian cam = (Ucquanxian)slc.Panel_Items.Controls[0];
                Assert.Equal("CAMERA", Ui.Get<Label>(cam, "lbquanxianName").Text);
                Assert.Equal("android.permi\r\nssion.CAMERA", Ui.Get<Label>(cam, "lbXiangxineirong").Text);
                Assert.True(Ui.Get<PictureBox>(cam, "picJingao").Visible);
                Assert.False(Ui.Get<PictureBox>((Ucquanxian)slc.Panel_Items.Controls[1], "picJingao").Visible);
            }
        }

        [Fact]
        public void Export_PullsTheApkByteForByte()
        {
            string to = Path.Combine(dir, "export");
            Directory.CreateDirectory(to);
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                SoftManager sm = w.Field<SoftManager>("sm");
                ClickRow(slc, "com.example.camera");
                Ui.Get<FolderBrowserDialog>(sm, "folderBrowserDialog1").SelectedPath = to;
                Ui.Answer("DialogForm", f => Ui.Get<Button>(Ui.Get<object>(f, "owner"), "okButton").PerformClick());
                Call(sm, "TB_Export_Click", sm, EventArgs.Empty);
                string apk = Path.Combine(to, "com.example.camera.apk");
                Assert.True(BraneTorWindow.WaitFor(() => File.Exists(apk), 20000));
                Assert.Equal(File.ReadAllBytes(camera), File.ReadAllBytes(apk));
            }
        }

        [Fact]
        public void MoveButton_MovesTheAppToTheCardAndBack()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                SoftListControl slc = Open(w);
                ListViewItem row = Row(slc, "com.example.notes");
                PressInRow(slc, "com.example.notes", row.SubItems[6].Bounds.X + 5);
                Assert.True(BraneTorWindow.WaitFor(() => row.SubItems[6].Text == StaticConstantWordage.SM_MoveToRom, 20000));
                Assert.True(File.Exists(phone.Local("/sdcard/.android_secure/com.example.notes-1.asec")));
                Assert.False(File.Exists(phone.Local("/data/app/com.example.notes-1.apk")));

                PressInRow(slc, "com.example.notes", row.SubItems[6].Bounds.X + 5);
                Assert.True(BraneTorWindow.WaitFor(() => row.SubItems[6].Text == StaticConstantWordage.SM_MoveToSD, 20000));
                Assert.True(File.Exists(phone.Local("/data/app/com.example.notes-1.apk")));
            }
        }
    }
}
