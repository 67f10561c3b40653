using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using GarviLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ApkInstallHelper.exe's two windows, created as Program.Main creates them, against the stand-in
    /// phones (tools/adb.exe, apktool/aapt.exe). The apks are built here with Debian's aapt.
    /// </summary>
    public class ApkInstallHelperTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("PHONE1");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "apkih-" + Guid.NewGuid().ToString("N"));

        private readonly List<Exception> uiErrors = new List<Exception>();

        public ApkInstallHelperTests()
        {
            Directory.CreateDirectory(dir);
            // An exception on the UI thread would otherwise open Mono's modal error dialog.
            Application.ThreadException += OnUiError;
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

        private string MakeApk(string package, string label, string version, int iconSize, params string[] permissions)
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
            using (Bitmap b = new Bitmap(iconSize, iconSize))
            {
                // Noise, so that the apk's size follows the icon's.
                Random r = new Random(iconSize);
                for (int x = 0; x < iconSize; x++)
                    for (int y = 0; y < iconSize; y++) b.SetPixel(x, y, Color.FromArgb(r.Next()));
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

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs the message loop until done() holds; every message box shown meanwhile is answered
        /// and given back as "caption: text".
        /// </summary>
        private List<string> Pump(Func<bool> done)
        {
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        boxes.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                        f.Close();
                    }
                }
            };
            t.Start();
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            t.Stop();
            Assert.Empty(uiErrors);
            Assert.True(done());
            return boxes;
        }

        /// <summary>As Program.Main with an argument: the statistics object, then the window with "&lt;path&gt; ".</summary>
        private static global::ApkInstallHelper.ApkInstallHelper OpenSingle(string apk)
        {
            typeof(global::ApkInstallHelper.ApkInstallHelper).Assembly.GetType("ApkInstallHelper.Program").GetField("ht").SetValue(null,
                new HttpTools(ConfigurationManager.AppSettings["Cid"], ConfigurationManager.AppSettings["Ver"], ActivedStat.GetNetCardMacAddress(), ConfigurationManager.AppSettings["TjUrl"]));
            global::ApkInstallHelper.ApkInstallHelper form = new global::ApkInstallHelper.ApkInstallHelper(apk + " ");
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void SingleApk_ShowsNameVersionAndPermissions_AndInstallsIt()
        {
            string apk = MakeApk("com.example.demo", "Demo", "1.2.3", 48, "android.permission.INTERNET", "android.permission.CAMERA");
            global::ApkInstallHelper.ApkInstallHelper form = OpenSingle(apk);

            Assert.Equal("Demo", ((Label)Field(form, "Lab_Softname")).Text);
            Assert.Contains("1.2.3", ((Control)Field(form, "Lb_SoftInfo")).Text);
            // Each permission is a bold title and a text; the dangerous one comes first.
            List<string> titles = new List<string>();
            foreach (Control c in ((Panel)Field(form, "Pan_Permission")).Controls)
            {
                if (c is Label && c.Font.Bold) titles.Add(c.Text);
            }
            Assert.Equal(new[] { "使用摄像头", "访问网络" }, titles.ToArray());

            ((Button)Field(form, "But_Install")).PerformClick();
            List<string> boxes = Pump(() => form.IsDisposed);

            Assert.Equal(new[] { StaticConstantWordage.AI_MT_Result + ": " + StaticConstantWordage.Com_InstallSuccess }, boxes.ToArray());
            Assert.True(File.Exists(phone.Local("/data/app/com.example.demo-1.apk")));
        }

        [Fact]
        public void SingleApk_WhenTheFirstTryFails_UninstallsThePackageAndInstallsAgain()
        {
            // An older copy sits on a full card, where a reinstall would have to go.
            string old = MakeApk("com.example.demo", "Demo", "1.0", 16);
            Directory.CreateDirectory(phone.Local("/sdcard/.android_secure"));
            File.Copy(old, phone.Local("/sdcard/.android_secure/com.example.demo-1.asec"));
            phone.SetProp("phone.sdcard.size", new FileInfo(old).Length.ToString());
            string apk = MakeApk("com.example.demo", "Demo", "2.0", 200);
            global::ApkInstallHelper.ApkInstallHelper form = OpenSingle(apk);

            ((Button)Field(form, "But_Install")).PerformClick();
            List<string> boxes = Pump(() => form.IsDisposed);

            Assert.Equal(new[] { StaticConstantWordage.AI_MT_Result + ": " + StaticConstantWordage.Com_InstallSuccess }, boxes.ToArray());
            Assert.False(File.Exists(phone.Local("/sdcard/.android_secure/com.example.demo-1.asec")));
            Assert.True(File.Exists(phone.Local("/data/app/com.example.demo-1.apk")));
        }

        [Fact]
        public void Batch_InstallsTwoApksOnTwoPhones_AndCountsThem()
        {
            string second = TestPhone.Add(phone.Root, "PHONE2");
            // The first phone has no card: installing there must not ask for one.
            Directory.Delete(phone.SdCard, true);
            string[] apks = { MakeApk("com.example.one", "One", "1.0", 48), MakeApk("com.example.two", "Two", "2.0", 48) };
            global::ApkInstallHelper.InstallManager form = new global::ApkInstallHelper.InstallManager();
            form.Show();
            SelectPhoneSimple phones = (SelectPhoneSimple)Field(form, "selectPhoneSimple1");
            Control list = phones.Controls[0];
            Pump(() => list.Controls.Count == 2 && list.Controls[0] is CheckBox);
            ((CheckBox)list.Controls[1]).Checked = true;
            // The files the "add files" dialog gives back.
            form.GetType().GetMethod("AddNewRowForApkItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { apks });
            Pump(() => !((Thread)Field(form, "ThreadCopy")).IsAlive);

            TitileButton ok = (TitileButton)Field(form, "Tb_Ok");
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ok, new object[] { EventArgs.Empty });
            Assert.Equal(StaticConstantWordage.AI_Over, ok.DrawText);
            List<string> boxes = Pump(() => ok.DrawText == StaticConstantWordage.AI_Tb_Ok);

            Assert.Empty(boxes);
            Assert.Equal("4", ((Label)Field(form, "Lab_SumInstallItems")).Text);
            Assert.Equal(4, ((ProgressBar)Field(form, "Pb_InstallProgress")).Value);
            foreach (object line in ((ListBox)Field(form, "Lb_InstallInfo")).Items)
            {
                Assert.Contains(StaticConstantWordage.AI_info_Success + "2/2" + StaticConstantWordage.AI_info_fail + "0" + StaticConstantWordage.AI_info_OK, (string)line);
            }
            // Installed on each phone where the phone chooses (location 0, automatic): into its memory.
            foreach (string p in new[] { phone.Dir, second })
            {
                Assert.True(File.Exists(Path.Combine(p, "data/app/com.example.one-1.apk")));
                Assert.True(File.Exists(Path.Combine(p, "data/app/com.example.two-1.apk")));
            }
            form.Close();
        }
    }
}
