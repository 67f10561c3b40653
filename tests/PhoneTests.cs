using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AdbTools;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A fresh stand-in phone for a test: a phone folder &lt;temp&gt;/phones-&lt;guid&gt;/&lt;serial&gt;/ (its sdcard/ is
    /// the phone's /sdcard), ADB_PHONES pointed at its parent for out/tools/adb.exe, AdbHelper.selectedadc
    /// set to it. Forward() runs AdbHelper.ForwardPort (on a free port, AdbHelper.PORT, so that the
    /// companion server answers on 127.0.0.1) and sets AdbHelper.hostName. Dispose stops that server and
    /// puts everything back.
    /// </summary>
    public sealed class TestPhone : IDisposable
    {
        public readonly string Serial;
        public readonly string Root;
        public readonly string Dir;
        private readonly string oldPhones = Environment.GetEnvironmentVariable("ADB_PHONES");
        private readonly int oldPort = AdbHelper.PORT;
        private bool forwarded;

        // Mono gives the test AppDomain a BaseDirectory without the trailing '/' that .NET Framework
        // gives (and that a program started from its own folder has); the code appends "tools\adb.exe"
        // and "jalletoPC.apk" to it.
        static TestPhone()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
            {
                setup.ApplicationBase += "/";
            }
        }

        public TestPhone(string serial = "TESTPHONE1")
        {
            Serial = serial;
            Root = Path.Combine(Path.GetTempPath(), "phones-" + Guid.NewGuid().ToString("N"));
            Dir = Add(Root, serial);
            Environment.SetEnvironmentVariable("ADB_PHONES", Root);
            AdbHelper.selectedadc = new AnDroidClient();
            AdbHelper.selectedadc.AdbId = serial;
            AdbHelper.selectedadc.Id = serial;
        }

        /// <summary>Makes one more phone folder in root (a second phone on the same PC).</summary>
        public static string Add(string root, string serial)
        {
            string dir = Path.Combine(root, serial);
            foreach (string sub in new string[] { "sdcard/DCIM", "sdcard/Music", "sdcard/download", "data/app", "data/local/tmp", "data/contacts", "data/sms", "system" })
            {
                Directory.CreateDirectory(Path.Combine(dir, sub));
            }
            File.WriteAllLines(Path.Combine(dir, "phone.prop"), new string[] {
                "ro.serialno=" + serial, "ro.product.model=Test Phone", "ro.product.brand=testbrand",
                "ro.build.version.release=2.3.6", "ro.build.version.sdk=10", "phone.state=device",
                "phone.imei=350000000000001", "phone.screen=800*480",
                "phone.data.size=" + (512L << 20), "phone.sdcard.size=" + (2048L << 20), "pm.install_location=0" });
            return dir;
        }

        public string SdCard
        {
            get { return Path.Combine(Dir, "sdcard"); }
        }

        /// <summary>The file in the phone folder for a device path such as /sdcard/DCIM/a.jpg.</summary>
        public string Local(string devicePath)
        {
            return Path.Combine(Dir, devicePath.TrimStart('/', '\\').Replace('\\', '/'));
        }

        /// <summary>Writes a file into the phone folder (device path) and gives back its bytes.</summary>
        public byte[] Put(string devicePath, int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            Directory.CreateDirectory(Path.GetDirectoryName(Local(devicePath)));
            File.WriteAllBytes(Local(devicePath), data);
            return data;
        }

        public void SetProp(string key, string value)
        {
            List<string> lines = new List<string>(File.ReadAllLines(Path.Combine(Dir, "phone.prop")));
            lines.RemoveAll(l => l.StartsWith(key + "="));
            lines.Add(key + "=" + value);
            File.WriteAllLines(Path.Combine(Dir, "phone.prop"), lines.ToArray());
        }

        public void Forward()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            AdbHelper.PORT = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            AdbHelper.hostName = IPAddress.Loopback.ToString();
            AdbHelper.ForwardPort();
            forwarded = true;
        }

        public void Dispose()
        {
            if (forwarded)
            {
                ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "adb.exe"),
                    "-s " + Serial + " forward --remove tcp:" + AdbHelper.PORT);
                psi.UseShellExecute = false;
                Process.Start(psi).WaitForExit();
            }
            AdbHelper.PORT = oldPort;
            AdbHelper.selectedadc = null;
            AdbHelper.SdCard = null;
            AdbHelper.iffindCard = false;
            Environment.SetEnvironmentVariable("ADB_PHONES", oldPhones);
            try { Directory.Delete(Root, true); } catch { }
        }
    }

    /// <summary>
    /// The phone jobs of AdbHelper, as the program calls them, against the stand-in phone
    /// (tools/adb.exe, the companion server, apktool/aapt.exe).
    /// </summary>
    public class PhoneTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone();
        private readonly string apk = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jalletoPC.apk");

        public void Dispose()
        {
            phone.Dispose();
        }

        [Fact]
        public void GetClient_FindsEveryPhoneWithItsModel()
        {
            TestPhone.Add(phone.Root, "TESTPHONE2");
            List<AnDroidClient> list = AdbHelper.GetClient();
            Assert.Equal(new[] { "TESTPHONE1", "TESTPHONE2" }, list.ConvertAll(c => c.AdbId).ToArray());
            Assert.Equal("Test Phone", list[0].Model);
        }

        [Fact]
        public void GetClient_SkipsAnOfflinePhone()
        {
            phone.SetProp("phone.state", "offline");
            Assert.Empty(AdbHelper.GetClient());
        }

        [Fact]
        public void InstallAndUninstall_StoreAndRemoveTheApk()
        {
            Assert.Equal(ErrorType.Noting, AdbHelper.install(apk));
            Assert.True(File.Exists(phone.Local("/data/app/com.jalleto-1.apk")));
            Assert.True(AdbHelper.FindApk("com.jalleto"));
            Assert.Equal(ErrorType.Noting, AdbHelper.Uninstall("com.jalleto"));
            Assert.False(File.Exists(phone.Local("/data/app/com.jalleto-1.apk")));
            Assert.False(AdbHelper.FindApk("com.jalleto"));
        }

        [Fact]
        public void Install_TwiceWithoutReplace_IsRefused()
        {
            AdbHelper.install(apk);
            Assert.Equal(ErrorType.该软件已经安装过, AdbHelper.install(apk));
        }

        [Fact]
        public void IsLastVersion_ComparesTheInstalledCompanionApp()
        {
            phone.Forward();
            AdbHelper.GetCurrentClientVersion();
            Assert.False(AdbHelper.IsLastVersion());
            AdbHelper.InstallJalletoPc();
            Assert.True(AdbHelper.IsLastVersion());
        }

        [Fact]
        public void ReadFileByPath_ListsRootCardAndFolder()
        {
            phone.Put("/sdcard/DCIM/my photo.jpg", 1234);
            AdbHelper.ReadRoot(ref Unused);
            AdbHelper.Directory card = AdbHelper.root.Dirlist.Find(d => d.Name == "sdcard");
            AdbHelper.ReadFileByPath(card);
            AdbHelper.Directory dcim = card.Dirlist.Find(d => d.Name == "DCIM");
            AdbHelper.ReadFileByPath(dcim);
            Assert.Equal("\\sdcard/DCIM", dcim.Path);
            Assert.Equal("my photo.jpg", dcim.Filelist[0].Name);
            Assert.Equal("1234", dcim.Filelist[0].Length);
        }

        private static ErrorType Unused;

        [Fact]
        public void FindSdCard_GivesTheCardPath()
        {
            phone.Forward();
            Assert.True(AdbHelper.FindSdCard());
            Assert.Equal("/sdcard", AdbHelper.SdCard.Path);
        }

        [Fact]
        public void FindSdCard_NoCard_IsFalse()
        {
            Directory.Delete(phone.SdCard, true);
            phone.Forward();
            Assert.False(AdbHelper.FindSdCard());
        }

        [Fact]
        public void GETmemory_ReadsCardSizeAndMusic()
        {
            phone.Put("/sdcard/Music/a.mp3", 300000);
            phone.Forward();
            Assert.True(AdbHelper.GETmemory());
            Assert.Equal(2048L << 20, AdbHelper.ClientPrememorry.sdsum);
            Assert.Equal(300000, AdbHelper.ClientPrememorry.sdmu);
            Assert.Equal((2048L << 20) - 300000, AdbHelper.ClientPrememorry.sdfree);
        }

        [Fact]
        public void PullFile_BringsBackTheSameBytes()
        {
            byte[] data = phone.Put("/sdcard/DCIM/p.jpg", 100000);
            phone.Forward();
            string local = Path.Combine(phone.Root, "pc", "p.jpg");
            Assert.Equal(ErrorType.Noting, AdbHelper.PullFile("/sdcard/DCIM/p.jpg", local));
            Assert.Equal(data, File.ReadAllBytes(local));
        }

        [Fact]
        public void PushFile_StoresTheSameBytesInThePhoneFolder()
        {
            string local = Path.Combine(phone.Root, "v.mp4");
            byte[] data = new byte[70000];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(local, data);
            phone.Forward();
            AdbHelper.PushFile("/sdcard/Vedio/v.mp4", local, "v.mp4");
            Assert.Equal(data, File.ReadAllBytes(phone.Local("/sdcard/Vedio/v.mp4")));
        }

        [Fact]
        public void DeleteFileItem_RemovesTheFile()
        {
            phone.Put("/sdcard/download/x.apk", 10);
            phone.Forward();
            Assert.Equal(ErrorType.Noting, AdbHelper.DeleteFileItem("/sdcard/download/x.apk"));
            Assert.False(File.Exists(phone.Local("/sdcard/download/x.apk")));
        }
    }
}
