using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using GarviLin;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// BraneTor's home screen and the main window's own jobs, through MainForm as Program.Main builds it:
    /// picking one of several phones, the memory panel, a phone without a driver, restoring a backup,
    /// settings, closing and the tray icon.
    /// </summary>
    public class HomeTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("HOME1");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N"));
        private readonly string setConfig = Path.Combine(Application.StartupPath, "SetConfig.xml");
        private readonly byte[] oldSetConfig;

        public HomeTests()
        {
            Directory.CreateDirectory(dir);
            oldSetConfig = File.Exists(setConfig) ? File.ReadAllBytes(setConfig) : null;
            //the save folder of the jobs: a fresh one
            SettingTools.Configration.Savepath = dir;
            SettingTools.Configration.CloseToClose = CloseType.Nothing;
        }

        public void Dispose()
        {
            if (oldSetConfig != null)
            {
                File.WriteAllBytes(setConfig, oldSetConfig);
            }
            else if (File.Exists(setConfig))
            {
                File.Delete(setConfig);
            }
            //SettingTools.Configration reads SetConfig.xml again
            typeof(SettingTools).GetField("st", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            //the companion server a test connected
            RemoveForward("HOME1");
            RemoveForward("HOME2");
            phone.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>
        /// While a job runs (it may open modal dialogs), answer(form) is called for every open form, and every message box
        /// is answered OK (by a second timer: Mono does not tick a timer again while its handler runs). After 60 s the
        /// modal forms are closed.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Func<Form, bool> answer)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer();
            t.Interval = boxes.Interval = 100;
            DateTime end = DateTime.Now.AddSeconds(60);
            boxes.Tick += delegate
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (DateTime.Now > end && f.Modal)
                    {
                        f.Close();
                    }
                }
            };
            t.Tick += delegate
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f.Visible && f.GetType().Name != "MessageBoxForm" && answer(f) && f.Modal)
                    {
                        f.Close();
                    }
                }
            };
            t.Disposed += delegate { boxes.Stop(); };
            t.Start();
            boxes.Start();
            return t;
        }

        /// <summary>A free local port for the phone's forward (nothing else in the way).</summary>
        private static void FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            AdbHelper.PORT = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
        }

        private static void RemoveForward(string serial)
        {
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "adb.exe"),
                "-s " + serial + " forward --remove tcp:" + AdbHelper.PORT);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
        }

        private string MakeApk(string package)
        {
            string src = Path.Combine(dir, package);
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "AndroidManifest.xml"), "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\""
                + package + "\" android:versionCode=\"1\" android:versionName=\"1.0\"><application android:label=\"" + package + "\" /></manifest>");
            string apk = Path.Combine(src, package + ".apk");
            ProcessStartInfo psi = new ProcessStartInfo("aapt", "package -f -M \"" + Path.Combine(src, "AndroidManifest.xml")
                + "\" -I /usr/share/android-framework-res/framework-res.apk -F \"" + apk + "\"");
            psi.UseShellExecute = false;
            Process.Start(psi).WaitForExit();
            return apk;
        }

        [Fact]
        public void SelectPhone_PickTheSecondOfTwoPhones_ConnectsItAndShowsItsModelBrandAndSystem()
        {
            TestPhone.Add(phone.Root, "HOME2");
            File.AppendAllText(Path.Combine(phone.Root, "HOME2", "phone.prop"),
                "ro.product.model=Other Phone\nro.product.brand=otherbrand\nro.build.version.release=4.0.4\n");
            FreePort();
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                BasePage bp = w.Field<BasePage>("bp");
                SelectPhone sp = Get<SelectPhone>(bp, "selectPhone1");
                Assert.True(BraneTorWindow.WaitFor(() => sp.PList.Count == 2, 20000));
                Assert.False(AdbHelper.iffindClient);

                Call(sp, "pb_2_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));

                Assert.True(BraneTorWindow.WaitFor(() => AdbHelper.iffindClient && w.Field<TitileButton>("Tb_SoftManager").Enabled, 60000));
                Assert.Equal("HOME2", AdbHelper.selectedadc.AdbId);
                Assert.Equal("名称: Other Phone", Get<Label>(bp, "Lab_Model").Text);
                Assert.Equal("品牌: otherbrand", Get<Label>(bp, "Lab_Brand").Text);
                Assert.Equal("系统: Android 4.0.4", Get<Label>(bp, "Lab_System").Text);
            }
        }

        [Fact]
        public void MemoryPanel_HoverOverTheCard_ShowsTheFiguresOfThePhone()
        {
            phone.Put("/sdcard/Music/a.mp3", 300000);
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                w.Click("TB_FileManager");
                Assert.True(w.Field<Control>("Pan_ShowMemory").Visible);

                Call(w.Main, "Pan_Memorry_MouseHover", w.Field<Control>("Pan_Sdcard"), EventArgs.Empty);

                Assert.True(w.Field<Control>("Pan_memory").Visible);
                Assert.Equal(300000, AdbHelper.ClientPrememorry.sdmu);
                Assert.Equal(AdbHelper.GetSizeByString("300000"), w.Field<Label>("Lab_Mu").Text);
                Assert.Equal("2G", w.Field<Label>("Lab_Sum").Text);
            }
        }

        [Fact]
        public void PhoneWithoutDriver_TheDriverDialogInstallsItAndThePhoneConnects()
        {
            File.WriteAllText(Path.Combine(dir, "android_winusb.inf"), "[Version]");
            DriverDialog(store => ZipClass.ZipFile(Path.Combine(store, "HOME1.zip"), 5, 4096, Path.Combine(dir, "android_winusb.inf")), cdm =>
            {
                Assert.True(BraneTorWindow.WaitFor(() => AdbHelper.iffindClient, 60000), "the phone was not connected: "
                    + Get<Label>(cdm, "Lab_Install").Text + " / " + cdm.Visible);
                Assert.False(cdm.Visible);
                Assert.True(File.Exists(Path.Combine(dir, "Driver", "HOME1", "HOME1", "android_winusb.inf")));
                Assert.Equal("HOME1", AdbHelper.selectedadc.AdbId);
            });
        }

        [Fact]
        public void PhoneWithoutDriver_NoDriverOnTheSite_TheDialogSaysSo()
        {
            DriverDialog(store => File.WriteAllText(Path.Combine(store, "OTHER.zip"), "not this phone's"), cdm =>
            {
                Assert.True(BraneTorWindow.WaitFor(() => Get<Label>(cdm, "Lab_Install").Text == "暂时没有对应此型号的手机驱动！", 20000));
                Assert.False(AdbHelper.iffindClient);
                Assert.False(Directory.Exists(Path.Combine(dir, "Driver")));
            });
        }

        /// <summary>
        /// The driver site as the README starts it (the stand-in store on DriverUrl's port, serving a folder that fill
        /// puts drivers into); the phone has no driver, so BraneTor shows the driver dialog, whose 安装 is clicked.
        /// </summary>
        private void DriverDialog(Action<string> fill, Action<ClientDevicesManager> then)
        {
            phone.SetProp("phone.driver", "none");
            string store = Path.Combine(dir, "store");
            Directory.CreateDirectory(store);
            fill(store);
            Process site = StoreTests.StartStore(store, new Uri(System.Configuration.ConfigurationManager.AppSettings["DriverUrl"]).Port);
            FreePort();
            try
            {
                using (BraneTorWindow w = BraneTorWindow.Start(null))
                {
                    ClientDevicesManager cdm = Get<ClientDevicesManager>(w.Field<BasePage>("bp"), "cdm");
                    Assert.True(BraneTorWindow.WaitFor(() => cdm.Visible, 20000), "the driver dialog was not shown");
                    Assert.False(AdbHelper.iffindClient);

                    Click(Get<Control>(cdm, "Tb_Install"));

                    then(cdm);
                }
            }
            finally
            {
                site.Kill();
                site.WaitForExit();
            }
        }

        [Fact]
        public void Recovery_RestoresContactsMessagesAndAppsOfAWrittenBackup()
        {
            //the phone now: one contact, one message, one app
            File.WriteAllText(phone.Local("/data/contacts/000001.txt"), "old contact");
            File.WriteAllText(phone.Local("/data/sms/000001.bin"), "old sms");
            File.Copy(MakeApk("com.example.old"), phone.Local("/data/app/com.example.old-1.apk"));
            //the backup: Savepath\备份\<name>\<name>.xml and its apks
            string backup = Path.Combine(dir, StaticConstantWordage.BP_Tb_Copy, "bk1");
            Directory.CreateDirectory(backup);
            File.Copy(MakeApk("com.example.kept"), Path.Combine(backup, "com.example.kept.apk"));
            File.WriteAllText(Path.Combine(backup, "bk1.xml"), "<root><ContainsCount>2</ContainsCount><SoftCount>1</SoftCount><MessageCount>1</MessageCount>"
                + "<Contains><c>BEGIN:VCARD N:张三 END:VCARD</c><c>BEGIN:VCARD N:Li END:VCARD</c></Contains><messages><m>72,105</m></messages></root>");

            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                bool started = false;
                System.Windows.Forms.Timer t = Answer(f =>
                {
                    if (!(f is Recovery))
                    {
                        return false;
                    }
                    if (!started)
                    {
                        started = true;
                        ListBox list = Get<ListBox>(f, "List_CopyList");
                        Assert.Equal(new object[] { "bk1" }, new System.Collections.ArrayList(list.Items).ToArray());
                        list.SelectedIndex = 0;
                        Click(Get<Control>(f, "Tb_OK"));
                    }
                    if (Get<Label>(f, "Lab_Message").Text == StaticConstantWordage.CM_Finish)
                    {
                        ((Recovery)f).HideDialog();
                    }
                    return false;
                });
                Click(Get<Control>(w.Field<BasePage>("bp"), "TB_Recovery"));
                t.Stop(); t.Dispose();

                string[] contacts = Directory.GetFiles(phone.Local("/data/contacts"));
                Array.Sort(contacts);
                Assert.Equal(new[] { "BEGIN:VCARD N:张三 END:VCARD", "BEGIN:VCARD N:Li END:VCARD" }, Array.ConvertAll(contacts, File.ReadAllText));
                string[] sms = Directory.GetFiles(phone.Local("/data/sms"));
                Assert.Equal(new[] { "Hi" }, Array.ConvertAll(sms, File.ReadAllText));
                Assert.False(File.Exists(phone.Local("/data/app/com.example.old-1.apk")));
                Assert.True(File.Exists(phone.Local("/data/app/com.example.kept-1.apk")));
                Assert.True(File.Exists(phone.Local("/data/app/com.jalleto-1.apk")));
            }
        }

        [Fact]
        public void Settings_SavedFromTheDialog_AreReadBackAtTheNextStart()
        {
            Directory.Delete(phone.Dir, true);
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                string shown = null;
                System.Windows.Forms.Timer t = Answer(f =>
                {
                    if (!(f is Setting))
                    {
                        return false;
                    }
                    shown = Get<TextBox>(f, "Tb_Savepath").Text;
                    Get<TextBox>(f, "Tb_AudioSaveDir").Text = "MyAudio";
                    Get<RadioButton>(f, "Rb_Close").Checked = true;
                    Get<CheckBox>(f, "Cb_SetProxy").Checked = true;
                    Get<TextBox>(f, "Tb_ProxyServer").Text = "127.0.0.1";
                    Get<TextBox>(f, "Tb_ProxyPort").Text = "3128";
                    Get<Button>(f, "But_OK").PerformClick();
                    return false;
                });
                w.Field<ToolStripMenuItem>("设置ToolStripMenuItem").PerformClick();
                t.Stop(); t.Dispose();
                Assert.Equal(dir, shown);
            }
            SettingTools next = new SettingTools();
            Assert.Equal(dir, next.Savepath);
            Assert.Equal("MyAudio", next.AudioSaveDir);
            Assert.Equal(CloseType.CT_Exit, next.CloseToClose);
            Assert.True(next.SetProxy);
            Assert.Equal("127.0.0.1", next.ProxyServer);
            Assert.Equal("3128", next.ProxyPort);
        }

        [Fact]
        public void Close_NoSavedChoice_CloseDialogCancelKeepsTheWindowAndRememberedHideHidesAndIsSaved()
        {
            Directory.Delete(phone.Dir, true);
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                System.Windows.Forms.Timer t = Answer(f =>
                {
                    if (f is CloseDialog)
                    {
                        Click(Get<Control>(f, "Bu_Cancel"));
                    }
                    return false;
                });
                w.Click("Tb_Close");
                t.Stop(); t.Dispose();
                Assert.True(w.Main.Visible);
                Assert.Equal(CloseType.Nothing, SettingTools.Configration.CloseToClose);

                t = Answer(f =>
                {
                    if (f is CloseDialog)
                    {
                        Get<CheckBox>(f, "Cb_Reme").Checked = true;
                        Click(Get<Control>(f, "Bu_OK"));
                    }
                    return false;
                });
                w.Click("Tb_Close");
                t.Stop(); t.Dispose();
                Assert.False(w.Main.Visible);
                Assert.Equal(CloseType.CT_MinToStatusBar, new SettingTools().CloseToClose);
            }
        }

        [Fact]
        public void Close_WithASavedHideChoice_HidesWithoutAsking()
        {
            Directory.Delete(phone.Dir, true);
            SettingTools.Configration.CloseToClose = CloseType.Hide;
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                bool asked = false;
                System.Windows.Forms.Timer t = Answer(f =>
                {
                    asked |= f is CloseDialog;
                    return f is CloseDialog;
                });
                w.Click("Tb_Close");
                t.Stop(); t.Dispose();
                Assert.False(asked);
                Assert.False(w.Main.Visible);
            }
        }

        [Fact]
        public void TrayIcon_ClickHidesAndShowsTheWindowAndOpenRestoresIt()
        {
            Directory.Delete(phone.Dir, true);
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Call(w.Main, "notifyIcon1_MouseClick", null, left);
                Assert.False(w.Main.Visible);
                Call(w.Main, "notifyIcon1_MouseClick", null, left);
                Assert.True(w.Main.Visible);

                w.Main.WindowState = FormWindowState.Minimized;
                w.Main.Hide();
                w.Field<ContextMenuStrip>("contextMenuStrip1").Items[0].PerformClick();
                Assert.True(w.Main.Visible);
                Assert.Equal(FormWindowState.Normal, w.Main.WindowState);
            }
        }
    }
}
