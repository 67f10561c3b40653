using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using AdbTools;
using Xunit;

namespace Tests
{
    /// <summary>
    /// AdbTools rules the jobs rest on that need no phone. aapt and ffmpeg run as the install folder's
    /// apktool\aapt.exe and ffmpeg.exe.
    /// </summary>
    public class AdbToolsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "adbt-" + Guid.NewGuid().ToString("N"));

        public AdbToolsTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch { }
        }

        private static void Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void GetAPKInfor_ReadsPackageLabelVersionSdkAndIcon()
        {
            Directory.CreateDirectory(Path.Combine(dir, "res", "drawable"));
            Directory.CreateDirectory(Path.Combine(dir, "res", "values"));
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"),
                "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"com.example.demo\" android:versionCode=\"3\" android:versionName=\"1.2\">" +
                "<uses-sdk android:minSdkVersion=\"8\" /><uses-permission android:name=\"android.permission.INTERNET\" />" +
                "<application android:label=\"@string/app_name\" android:icon=\"@drawable/icon\" /></manifest>");
            File.WriteAllText(Path.Combine(dir, "res", "values", "strings.xml"), "<resources><string name=\"app_name\">演示</string></resources>");
            using (Bitmap b = new Bitmap(48, 48))
            {
                b.Save(Path.Combine(dir, "res", "drawable", "icon.png"), ImageFormat.Png);
            }
            string apk = Path.Combine(dir, "demo.apk");
            Run("aapt", "package -f -M \"" + Path.Combine(dir, "AndroidManifest.xml") + "\" -S \"" + Path.Combine(dir, "res")
                + "\" -I /usr/share/android-framework-res/framework-res.apk -F \"" + apk + "\"");

            string package = "", name = "", version = "", sdk = "1";
            string info = APKHelper.GetAPKInfor(apk, ref package, ref name, ref version, ref sdk);

            Assert.Equal("com.example.demo", package);
            Assert.Equal("演示", name);
            Assert.Equal("1.2", version);
            Assert.Equal("8", sdk);
            Assert.Contains("uses-permission:'android.permission.INTERNET'", info);
            using (Bitmap ico = APKHelper.GetIco(apk))
            {
                Assert.Equal(48, ico.Width);
            }
        }

        [Fact]
        public void GetSizeByString_PicksKbMbOrG()
        {
            Assert.Equal("0.5KB", AdbHelper.GetSizeByString("512"));
            Assert.Equal("1.5MB", AdbHelper.GetSizeByString("1572864"));
            Assert.Equal("3G", AdbHelper.GetSizeByString("3221225472"));
        }

        [Fact]
        public void EbookZip_RoundTripsTextAndPicture_AndBadZipIsReported()
        {
            string txt = Path.Combine(dir, "book.txt");
            string pic = Path.Combine(dir, "book.jpg");
            File.WriteAllText(txt, "第一章");
            File.WriteAllBytes(pic, new byte[] { 1, 2, 3, 4 });
            string zip = Path.Combine(dir, "book.zip");
            ZipClass.ZipFile(zip, 9, 100 * 1024, txt, pic);

            string outDir = Path.Combine(dir, "phone");
            string textPath, picPath;
            APKHelper.UnZipEbook(zip, outDir, out textPath, out picPath);
            Assert.Equal(Path.Combine(outDir, "book.txt"), textPath);
            Assert.Equal("第一章", File.ReadAllText(textPath));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(picPath));

            File.WriteAllText(Path.Combine(dir, "bad.zip"), "not a zip");
            string err;
            Assert.False(ZipClass.UnZipFile(Path.Combine(dir, "bad.zip"), Path.Combine(dir, "bad"), out err));
            Assert.NotEqual(string.Empty, err);
        }

        [Fact]
        public void CopyFileReSetnameDisc_GivesAFreeName()
        {
            string target = Path.Combine(dir, "a.mp3");
            Assert.Equal(target, APKHelper.CopyFileReSetnameDisc(target));
            File.WriteAllText(target, "x");
            File.WriteAllText(Path.Combine(dir, "a(1).mp3"), "x");
            Assert.Equal(Path.Combine(dir, "a(2).mp3"), APKHelper.CopyFileReSetnameDisc(target));
        }

        [Fact]
        public void HttpTools_SendsLogToTjUrl_AndSwallowsAnUnreachableUrl()
        {
            new HttpTools("1", "2", "m", "http://127.0.0.1:1/").AddLog("lost");

            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/tj/");
            listener.Start();
            try
            {
                IAsyncResult ar = listener.BeginGetContext(null, null);
                new HttpTools("cid1", "1.0", "mac", "http://127.0.0.1:" + port + "/tj/").AddLog(KeyClass.APK_Install.ToString());
                Assert.True(ar.AsyncWaitHandle.WaitOne(10000));
                HttpListenerContext ctx = listener.EndGetContext(ar);
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                ctx.Response.Close();
                Assert.Contains("cid=cid1", body);
                Assert.Contains("value=APK_Install", body);
            }
            finally
            {
                listener.Close();
            }
            Thread.Sleep(500);
        }

        [Fact]
        public void GetSingerName_ReadsTagsAndDurationInMilliseconds()
        {
            string mp3 = Path.Combine(dir, "song.mp3");
            Run("ffmpeg", "-v quiet -f lavfi -i anullsrc=r=8000:cl=mono -t 2 -metadata title=Song -metadata artist=Singer -y \"" + mp3 + "\"");

            string title, author, duration, size;
            AdbHelper.GetSingerName(mp3, out title, out author, out duration, out size);

            Assert.Equal("Song", title);
            Assert.Equal("Singer", author);
            Assert.InRange(int.Parse(duration), 1900, 2200);
            Assert.Equal(AdbHelper.GetSizeByString(new FileInfo(mp3).Length.ToString()), size);
        }
    }
}
