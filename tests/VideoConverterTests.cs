using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// VideoConverter.exe: the main window as Program.Main opens it, driven through its handlers.
    /// </summary>
    public class VideoConverterTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "vct-" + Guid.NewGuid().ToString("N"));
        private readonly VideoConverter.MainForm form;
        private readonly string oldSavepath = GarviLin.SettingTools.Configration.Savepath;

        public VideoConverterTests()
        {
            Directory.CreateDirectory(dir);
            // converted files go to Savepath\VedioSaveDir
            GarviLin.SettingTools.Configration.Savepath = dir;
            // as Program.Main: new MainForm(), shown by Application.Run
            form = new VideoConverter.MainForm();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Call("bt_StopTran_Click");
            Pump(() => !Busy, 20);
            form.Close();
            Application.DoEvents();
            GarviLin.SettingTools.Configration.Savepath = oldSavepath;
            Directory.Delete(dir, true);
        }

        /// <summary>Pumps the window's messages until the condition holds.</summary>
        private static void Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static Form FindForm(string name)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Name == name) return f;
            return null;
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Calls a handler of the window (a button's click with no arguments).</summary>
        private static object Call(object o, string method, params object[] args)
        {
            if (args.Length == 0) args = new object[] { o, EventArgs.Empty };
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private object Call(string method, params object[] args)
        {
            return Call(form, method, args);
        }

        private DataGridView Grid { get { return (DataGridView)Field(form, "dgv_Files"); } }

        private string Cell(int row, int col)
        {
            return Convert.ToString(Grid.Rows[row].Cells[col].Value);
        }

        private bool Busy { get { return ((BackgroundWorker)Field(form, "bw_Convert")).IsBusy; } }

        private string MakeVideo(string name, int seconds)
        {
            string path = Path.Combine(dir, name);
            Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=" + seconds + ":size=320x240:rate=25 -f lavfi -i sine=duration=" + seconds + " -shortest -y \"" + path + "\"");
            return path;
        }

        internal static string Run(string exe, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(exe, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output.Trim();
            }
        }

        private string OutPath(string input)
        {
            return Path.Combine(dir, GarviLin.SettingTools.Configration.VedioSaveDir, Path.GetFileNameWithoutExtension(input) + ".mp4");
        }

        [Fact]
        public void ConvertsTheListOneAfterAnotherToTheChosenDevice()
        {
            string a = MakeVideo("a.avi", 2);
            string b = MakeVideo("b.mkv", 2);
            Call("bt_iphone_Click");
            Call("AddFiles", (object)new string[] { a, b });
            Call("bt_StartTran_Click");
            Pump(() => !Busy, 120);

            string size = ConfigurationManager.AppSettings["IphoneSize"].Replace('x', ',');
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal("100%", Cell(i, 2));
                string output = OutPath(i == 0 ? a : b);
                Assert.Equal(output, ((string)Grid.Rows[i].Tag).Replace('\\', '/'));
                Assert.Equal(size, Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + output + "\""));
            }
        }

        [Fact]
        public void StopEndsTheRunningConversion()
        {
            string a = MakeVideo("long.avi", 120);
            Call("AddFiles", (object)new string[] { a });
            Call("bt_StartTran_Click");
            Pump(() => Cell(0, 2) != "0%", 60);
            Call("bt_StopTran_Click");
            Pump(() => !Busy, 20);

            Assert.Equal("已停止", Cell(0, 2));
            Assert.Null(Grid.Rows[0].Tag);
            Assert.True(((Control)Field(form, "bt_StartTran")).Enabled);
        }

        [Fact]
        public void AVideoOfUnknownLengthConverts_AVideoFfmpegCannotDecodeFails()
        {
            // a raw H.264 stream: ffmpeg prints "Duration: N/A"
            string raw = Path.Combine(dir, "raw.h264");
            Run("ffmpeg", "-v error -f lavfi -i testsrc=duration=1:size=320x240:rate=25 -c:v libx264 -y \"" + raw + "\"");
            // an avi whose video codec (fourcc QQQQ) ffmpeg has no decoder for: ffmpeg creates the output file, then ends with an error
            string avi = MakeVideo("nocodec.avi", 1);
            System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
            File.WriteAllBytes(avi, latin1.GetBytes(latin1.GetString(File.ReadAllBytes(avi)).Replace("FMP4", "QQQQ")));
            Call("AddFiles", (object)new string[] { raw, avi });
            Call("bt_StartTran_Click");
            Pump(() => !Busy, 60);

            Assert.Equal("100%", Cell(0, 2));
            Assert.Equal(OutPath(raw), ((string)Grid.Rows[0].Tag).Replace('\\', '/'));
            Assert.Equal(AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail, Cell(1, 2));
            Assert.Null(Grid.Rows[1].Tag);
        }

        [Fact]
        public void MissingInputIsReportedInItsRow()
        {
            Call("AddFiles", (object)new string[] { Path.Combine(dir, "none.avi") });
            Call("bt_StartTran_Click");
            Pump(() => !Busy, 20);

            Assert.Equal(AdbTools.StaticConstantWordage.CDLL_Debug_GetFilePath, Cell(0, 2));
            Assert.Null(Grid.Rows[0].Tag);
        }

        [Fact]
        public void ATextFileAmongVideosFails_TheVideosAreConvertedAndAllSentIntoThePhonesVideoFolder()
        {
            using (TestPhone phone = new TestPhone("VCPHONE1"))
            {
                string a = MakeVideo("clip.avi", 1);
                string notes = Path.Combine(dir, "notes.txt");
                File.WriteAllText(notes, "not a video");
                string b = MakeVideo("clip2.mkv", 1);
                Call("AddFiles", (object)new string[] { a, notes, b });
                Call("bt_StartTran_Click");
                Pump(() => !Busy, 60);
                Assert.Equal(AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail, Cell(1, 2));
                Assert.Null(Grid.Rows[1].Tag);
                // the program forwards the companion port itself: give it a free one
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                AdbTools.AdbHelper.PORT = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                try
                {
                    // the phone picker: OK on the phone it lists
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                    t.Interval = 200;
                    t.Tick += delegate
                    {
                        Form spf = FindForm("SelectPhoneForm");
                        if (spf != null && spf.Visible)
                        {
                            t.Stop();
                            Call(spf, "But_Ok_Click");
                        }
                    };
                    t.Start();
                    Call("bt_Send_Click");
                    t.Stop();
                    Pump(() => ((Control)Field(form, "bt_Send")).Enabled && FindForm("messageFrom") == null, 60);

                    foreach (string v in new string[] { a, b })
                    {
                        string sent = phone.Local("/sdcard/" + GarviLin.SettingTools.Configration.VedioSaveDir + "/" + Path.GetFileName(OutPath(v)));
                        Assert.Equal(File.ReadAllBytes(OutPath(v)), File.ReadAllBytes(sent));
                    }
                }
                finally
                {
                    ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "adb.exe"),
                        "-s VCPHONE1 forward --remove tcp:" + AdbTools.AdbHelper.PORT);
                    psi.UseShellExecute = false;
                    Process.Start(psi).WaitForExit();
                    AdbTools.AdbHelper.hostName = null;
                }
            }
        }
    }
}
