using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using GarviLin;
using TaskManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The download store (J17) and the task manager (J18): install links handed to MainForm's handler through
    /// WebPage's browser, against the stand-in store (out/tools/StoreServer.exe on a free loopback port, serving a
    /// temporary folder) and the stand-in phone. The store's address is the setting SoftStoreUrl with that port.
    /// </summary>
    public class StoreTests : IDisposable
    {
        private readonly string store = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N"));
        private readonly string save = Path.Combine(Path.GetTempPath(), "save-" + Guid.NewGuid().ToString("N"));
        private readonly string oldSave = SettingTools.Configration.Savepath;
        private readonly Process server;
        private readonly Uri storeUrl;

        public StoreTests()
        {
            Directory.CreateDirectory(store);
            SettingTools.Configration.Savepath = save;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            UriBuilder ub = new UriBuilder(ConfigurationManager.AppSettings["SoftStoreUrl"]);
            ub.Port = port;
            storeUrl = ub.Uri;
            server = StartStore(store, port);
        }

        /// <summary>Starts the stand-in store as the README does: out/tools/StoreServer.exe &lt;folder&gt; &lt;port&gt;.</summary>
        internal static Process StartStore(string folder, int port)
        {
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "StoreServer.exe"),
                "\"" + folder + "\" " + port);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process server = Process.Start(psi);
            Assert.Equal("ready", server.StandardOutput.ReadLine());
            return server;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            SettingTools.Configration.Savepath = oldSave;
            Directory.Delete(store, true);
            try { Directory.Delete(save, true); } catch { }
        }

        /// <summary>Puts an item into the store: its install XML and its file.</summary>
        private byte[] Item(string id, string cls, string name, string type, string file, byte[] data, string pic = "")
        {
            File.WriteAllBytes(Path.Combine(store, file), data);
            File.WriteAllText(Path.Combine(store, id + ".xml"), "<main><class>" + cls + "</class><name>" + name + "</name><type>" + type
                + "</type><down_url>" + file + "</down_url><pic>" + pic + "</pic><size>" + data.Length + "</size></main>");
            return data;
        }

        private static byte[] Noise(int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            return data;
        }

        /// <summary>Opens the store page and follows the item's install link in it, as the browser hands it to MainForm.</summary>
        private void Install(BraneTorWindow w, string id)
        {
            w.Click("Tb_WebDownLoad");
            string page = new WebClient().DownloadString(storeUrl);
            string href = "/helper/install/id/" + id + "/";
            Assert.Contains(href, page);
            WebBrowser browser = w.Main.wb.webBrowser1;
            typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(browser, new object[] { new WebBrowserNavigatingEventArgs(new Uri(storeUrl, href), "") });
        }

        /// <summary>The task manager's one task, once it has ended (finished or failed; a download that goes on to the phone ends there).</summary>
        private static OperateInfo EndedTask(BraneTorWindow w)
        {
            ListViewEx lv = w.Main.taskManagerEx1.TP.listViewEx;
            Func<OperateInfo> oi = () => (OperateInfo)lv.Items[0].Tag;
            Assert.True(BraneTorWindow.WaitFor(() => lv.Items.Count == 1 && (oi().isFinished && !(oi().GoOnWorking && oi().type == OperateType.Operate_DownLoad)
                || oi().isFailed), 90000), "the task did not end");
            return (OperateInfo)lv.Items[0].Tag;
        }

        [Fact]
        public void AppItem_IsDownloadedAndInstalledOnThePhone()
        {
            string src = Path.Combine(store, "src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "AndroidManifest.xml"), "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" "
                + "package=\"com.example.store\" android:versionCode=\"1\" android:versionName=\"1.0\"><application android:label=\"Store\" /></manifest>");
            ProcessStartInfo psi = new ProcessStartInfo("aapt", "package -f -M \"" + Path.Combine(src, "AndroidManifest.xml")
                + "\" -I /usr/share/android-framework-res/framework-res.apk -F \"" + Path.Combine(src, "app.apk") + "\"");
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();
            Item("1", "soft", "商店应用", "apk", "app.apk", File.ReadAllBytes(Path.Combine(src, "app.apk")));
            using (TestPhone phone = new TestPhone("STORE1"))
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                Install(w, "1");
                OperateInfo oi = EndedTask(w);
                Assert.False(oi.isFailed, oi.et.ToString());
                Assert.Equal(OperateType.install, oi.type);
                Assert.True(File.Exists(Path.Combine(save, "Download", "商店应用-1.apk")));
                Assert.True(File.Exists(phone.Local("/data/app/com.example.store-1.apk")));
            }
        }

        [Fact]
        public void SongItem_IsDownloadedAndPushedIntoThePhonesAudioFolder()
        {
            //a few MB: the bar moves many times while the window paints
            byte[] song = Item("2", "audio", "歌曲", "mp3", "song.mp3", Noise(8 << 20));
            using (TestPhone phone = new TestPhone("STORE1"))
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                Install(w, "2");
                //the bar's progress comes to the window's own thread, not the download's or the push's
                ListViewEx lv = w.Main.taskManagerEx1.TP.listViewEx;
                Assert.True(BraneTorWindow.WaitFor(() => lv.Items.Count == 1, 30000));
                int ui = System.Threading.Thread.CurrentThread.ManagedThreadId, elsewhere = 0;
                ((OperateInfo)lv.Items[0].Tag).pWord.TaskProgress += delegate { if (System.Threading.Thread.CurrentThread.ManagedThreadId != ui) elsewhere++; };
                OperateInfo oi = EndedTask(w);
                Assert.False(oi.isFailed, oi.et.ToString());
                Assert.Equal(song, File.ReadAllBytes(phone.Local("/sdcard/" + SettingTools.Configration.AudioSaveDir + "/歌曲.mp3")));
                Assert.Equal(100, oi.pWord.NowIndex);
                Assert.Equal(0, elsewhere);
                //the file name, drawn at the top of the bar's cell, is not under the bar
                Rectangle cell = oi.lvi.SubItems[1].Bounds;
                Assert.False(oi.pWord.Bounds.IntersectsWith(new Rectangle(cell.X + 5, cell.Y + 5, cell.Width, oi.lvi.ListView.Font.Height)));
            }
        }

        [Fact]
        public void EbookItem_IsZippedWithItsCoverAndLandsInThePhonesEbookFolders()
        {
            Item("3", "ebook", "小说", "txt", "book.txt", System.Text.Encoding.UTF8.GetBytes("第一章"), "cover.png");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "menu", "ebook.png"), Path.Combine(store, "cover.png"));
            using (TestPhone phone = new TestPhone("STORE1"))
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                Install(w, "3");
                OperateInfo oi = EndedTask(w);
                Assert.False(oi.isFailed, oi.et.ToString());
                //the phone's card ignores the case of folder names
                string book = Directory.GetFiles(phone.SdCard, "小说.txt", SearchOption.AllDirectories).Single();
                string cover = Directory.GetFiles(phone.SdCard, "小说.png", SearchOption.AllDirectories).Single();
                Assert.Equal("第一章", File.ReadAllText(book));
                Assert.Equal("jalletoebook", Path.GetFileName(Path.GetDirectoryName(book)).ToLowerInvariant());
                Assert.Equal("jalletoebookimage", Path.GetFileName(Path.GetDirectoryName(cover)).ToLowerInvariant());
                Assert.Equal("/sdcard/jalletoebookimage/小说.png", oi.pic.ToLowerInvariant());
            }
        }

        [Fact]
        public void ItemMissingItsFile_WithNoPhoneAndDownloadOnly_FailsAndRetryDownloadsIt()
        {
            using (TestPhone phone = new TestPhone("STORE1"))
            {
                Directory.Delete(phone.Dir, true);
                using (BraneTorWindow w = BraneTorWindow.Start(null))
                {
                    //no phone: ShowMessageBox asks; the test answers "download only"
                    Timer answer = new Timer();
                    answer.Interval = 200;
                    answer.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f is ShowMessageBox)
                            {
                                answer.Stop();
                                Control b = (Control)typeof(ShowMessageBox).GetField("Tb_DownLoad", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
                                return;
                            }
                        }
                    };
                    answer.Start();
                    byte[] song = Item("4", "audio", "晚到的歌", "mp3", "late.mp3", Noise(2000));
                    File.Move(Path.Combine(store, "late.mp3"), Path.Combine(store, "late.mp3.away"));
                    Install(w, "4");
                    answer.Dispose();
                    OperateInfo oi = EndedTask(w);
                    Assert.True(oi.isFailed);
                    Assert.Equal(ErrorType.下载失败, oi.et);

                    //the file is back in the store: a click on the row's retry text restarts the download
                    File.Move(Path.Combine(store, "late.mp3.away"), Path.Combine(store, "late.mp3"));
                    ListViewEx lv = w.Main.taskManagerEx1.TP.listViewEx;
                    ListViewItem row = lv.Items[0];
                    int x = row.SubItems[1].Bounds.Right - 35, y = row.SubItems[2].Bounds.Bottom - 10;
                    //the prompt and the retry text, drawn along the bottom of the bar's cell, are not under the bar
                    Rectangle cell = row.SubItems[1].Bounds;
                    Assert.False(oi.pWord.Bounds.IntersectsWith(new Rectangle(cell.X, cell.Bottom - 20, cell.Width, 20)));
                    MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { press });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { press });
                    Assert.True(BraneTorWindow.WaitFor(() => oi.isFinished, 30000), "the retried download did not finish");
                    Assert.False(oi.isFailed);
                    Assert.Equal(song, File.ReadAllBytes(Path.Combine(save, "Download", "晚到的歌-4.mp3")));

                    //"clear" takes the finished task out of the list
                    Control clear = (Control)typeof(TaskPanel).GetField("btn_clear", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w.Main.taskManagerEx1.TP);
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clear, new object[] { EventArgs.Empty });
                    Assert.Empty(lv.Items);
                    Assert.Equal(0, w.Main.taskManagerEx1.GetUnfinishedTaskCount());
                }
            }
        }
    }
}
