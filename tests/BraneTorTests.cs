using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdbTools;
using BraneTor;
using GarviLin;
using USBClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window of BraneTor as Program.Main builds it, for the tests of its screens.
    /// <code>
    /// using (TestPhone phone = new TestPhone())
    /// using (BraneTorWindow w = BraneTorWindow.Start(phone))   // null: no phone plugged in
    /// {
    ///     w.Main ... ; w.Field&lt;SoftManager&gt;("sm") ; w.Click("Tb_SoftManager") ; BraneTorWindow.WaitFor(() => ...)
    /// }
    /// </code>
    /// With a phone, Start returns once BasePage has connected it (AdbHelper.iffindClient, the companion app installed,
    /// SdCard and ClientPrememorry filled) and MainForm.timer1 has enabled the screen buttons. Dispose closes the window
    /// and removes the port forward; the phone itself is the caller's to dispose.
    /// </summary>
    public sealed class BraneTorWindow : IDisposable
    {
        public readonly MainForm Main;
        private readonly TestPhone phone;

        private BraneTorWindow(MainForm main, TestPhone phone)
        {
            Main = main;
            this.phone = phone;
        }

        public static BraneTorWindow Start(TestPhone phone)
        {
            if (phone != null)
            {
                //BasePage forwards AdbHelper.PORT: a free one, so no other forward is in the way
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                AdbHelper.PORT = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
            }
            AdbHelper.iffindClient = false;
            //as Program.Main: Program.os, then new MainForm(), shown by Application.Run
            Program.os = Environment.OSVersion;
            MainForm main = new MainForm();
            main.Show();
            BraneTorWindow w = new BraneTorWindow(main, phone);
            if (phone != null)
            {
                Assert.True(WaitFor(() => AdbHelper.iffindClient && w.Field<TitileButton>("Tb_SoftManager").Enabled, 60000), "the phone was not connected");
            }
            else
            {
                WaitFor(() => !w.Field<TitileButton>("Tb_SoftManager").Enabled, 5000);
            }
            return w;
        }

        /// <summary>Pumps the window's messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A private field of MainForm (a screen such as "bp", "sm", or a control such as "Tb_SoftManager").</summary>
        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Main);
        }

        /// <summary>Clicks one of MainForm's buttons.</summary>
        public void Click(string button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(button), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void Dispose()
        {
            //the USB watcher of the static MainForm.USBPort must not call into a closed window
            MainForm.USBPort.USBDeviceChanged -= (USBClass.USBDeviceEventHandler)Delegate.CreateDelegate(typeof(USBClass.USBDeviceEventHandler), Main, "USBPort_USBDeviceChanged");
            Main.taskManagerEx1.TP.Close();
            Main.Close();
            Application.DoEvents();
            if (phone != null)
            {
                //adb names a phone that is plugged in: an unplugged one is plugged back to remove its forward
                if (!Directory.Exists(phone.Dir))
                {
                    TestPhone.Add(phone.Root, phone.Serial);
                }
                ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "adb.exe"),
                    "-s " + phone.Serial + " forward --remove tcp:" + AdbHelper.PORT);
                psi.UseShellExecute = false;
                psi.RedirectStandardError = true;
                using (Process p = Process.Start(psi))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
            }
            AdbHelper.iffindClient = false;
        }
    }

    /// <summary>
    /// Reaching into the screens and answering the dialogs a job opens, for the tests of BraneTor's screens (using static Tests.Ui).
    /// </summary>
    public static class Ui
    {
        /// <summary>A field of o or of one of its base classes.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Once a form of the given type opens (a modal dialog of the job), runs act on it.</summary>
        public static void Answer(string typeName, Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        t.Stop();
                        //a test that fails must not leave the dialog open
                        System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
                        close.Interval = 90000;
                        close.Tick += delegate { close.Stop(); f.Close(); };
                        close.Start();
                        act(f);
                        return;
                    }
                }
            };
            t.Start();
        }
    }

    /// <summary>
    /// BraneTor's main window: start-up, connecting a phone, losing it.
    /// </summary>
    public class BraneTorTests : IDisposable
    {
        private readonly TestPhone phone = new TestPhone("BRANETOR1");

        public void Dispose()
        {
            phone.Dispose();
        }

        [Fact]
        public void MainWindow_HasEveryScreenAndEachLeftButtonBringsItsScreenToTheFront()
        {
            Directory.Delete(phone.Dir, true);
            using (BraneTorWindow w = BraneTorWindow.Start(null))
            {
                Control formPanel = w.Field<Control>("FormPanel");
                Assert.Equal(0, formPanel.Controls.GetChildIndex(w.Field<BasePage>("bp")));
                string[,] buttons = {
                    { "Tb_SoftManager", "sm" }, { "TB_FileManager", "fm" }, { "TB_ImageManager", "im" }, { "TB_SoundManager", "sum" },
                    { "TB_EbookManager", "ebook" }, { "Tb_WebDownLoad", "wb" }, { "TB_BasePage", "bp" } };
                for (int i = 0; i < buttons.GetLength(0); i++)
                {
                    OpaqueForm screen = w.Field<OpaqueForm>(buttons[i, 1]);
                    Assert.Same(formPanel, screen.Parent);
                    w.Click(buttons[i, 0]);
                    Assert.Equal(0, formPanel.Controls.GetChildIndex(screen));
                    Assert.True(screen.Visible, buttons[i, 1]);
                }
            }
        }

        [Fact]
        public void PluggedInPhone_IsConnectedByTheHomeScreen()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                Assert.Equal("BRANETOR1", AdbHelper.selectedadc.AdbId);
                Assert.Equal("Test Phone", AdbHelper.selectedadc.Model);
                Assert.True(File.Exists(phone.Local("/data/app/com.jalleto-1.apk")));
                Assert.True(AdbHelper.iffindCard);
                Assert.Equal("512MB", AdbHelper.ClientPrememorry.strmsum);
                Assert.Equal("2G", AdbHelper.ClientPrememorry.strsdsum);
                foreach (string b in new string[] { "Tb_SoftManager", "TB_FileManager", "TB_ImageManager", "TB_SoundManager", "TB_EbookManager" })
                {
                    Assert.True(w.Field<TitileButton>(b).Enabled, b);
                }
            }
        }

        [Fact]
        public void UnpluggedPhone_SendsTheWindowHomeAndLosesTheClient()
        {
            using (BraneTorWindow w = BraneTorWindow.Start(phone))
            {
                w.Click("TB_FileManager");
                Assert.Equal(FormType.FileManager, w.Main.ft);

                Directory.Delete(phone.Dir, true);

                Assert.True(BraneTorWindow.WaitFor(() => !w.Field<TitileButton>("Tb_SoftManager").Enabled, 30000));
                Assert.False(AdbHelper.iffindClient);
                Assert.Equal(FormType.BasePage, w.Main.ft);
                Assert.Null(AdbHelper.selectedadc);
                Assert.Null(AdbHelper.SdCard);
                Assert.Single(System.Linq.Enumerable.OfType<EBookManager>(w.Field<Control>("FormPanel").Controls));
            }
        }
    }
}
