// Stand-in for the USBClassLibrary library (USB device arrival/removal from WM_DEVICECHANGE). No USB device events
// reach a program here: USBClass raises USBDeviceChanged for a WM_DEVICECHANGE arrival/removal message passed to
// ProcessWindowsMessage.
// While someone listens, it also looks once a second at the stand-in phones (stubs/Phone: the folders with a phone.prop
// under $ADB_PHONES, else <install folder>/phones) and raises USBDeviceChanged when one is plugged in or out (a folder
// comes or goes, or its phone.state changes), as USB would. CheckIfDriverInstalled is false for a phone folder whose
// phone.prop holds phone.driver=none (a phone plugged in without its driver).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace USBClassLibrary
{
    public class USBClass
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        public delegate void USBDeviceEventHandler(object sender, EventArgs e);

        private USBDeviceEventHandler usbDeviceChanged;
        private Thread watcher;

        public event USBDeviceEventHandler USBDeviceChanged
        {
            add
            {
                lock (this)
                {
                    usbDeviceChanged += value;
                    if (watcher == null)
                    {
                        watcher = new Thread(WatchPhones);
                        watcher.IsBackground = true;
                        watcher.Start();
                    }
                }
            }
            remove
            {
                lock (this)
                {
                    usbDeviceChanged -= value;
                }
            }
        }

        // The plugged-in stand-in phones: "serial=state" of each phone folder.
        private static string PhonesRoot()
        {
            string root = Environment.GetEnvironmentVariable("ADB_PHONES");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phones");
            }
            return root;
        }

        private static string PhonesNow()
        {
            string root = PhonesRoot();
            List<string> list = new List<string>();
            try
            {
                foreach (string dir in Directory.GetDirectories(root))
                {
                    string prop = Path.Combine(dir, "phone.prop");
                    if (File.Exists(prop))
                    {
                        string state = "";
                        foreach (string line in File.ReadAllLines(prop))
                        {
                            if (line.StartsWith("phone.state="))
                            {
                                state = line.Substring(12).Trim();
                            }
                        }
                        list.Add(Path.GetFileName(dir) + "=" + state);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            list.Sort(StringComparer.Ordinal);
            return string.Join(";", list.ToArray());
        }

        private void WatchPhones()
        {
            string last = PhonesNow();
            while (true)
            {
                Thread.Sleep(1000);
                string now = PhonesNow();
                if (now != last)
                {
                    last = now;
                    OnUSBDeviceChanged();
                }
            }
        }

        public class DeviceProperties
        {
            public string DeviceProduct;
            public string DeviceSerialNumber;
            public string DiskName;
            public string HardID;
            public string InstanceID;
        }

        /// <summary>
        /// Windows asks here whether a driver is installed for the device. Linux reaches a phone over adb with no
        /// driver; a stand-in phone whose phone.prop holds phone.driver=none plays a phone whose driver is missing.
        /// </summary>
        public static bool CheckIfDriverInstalled(string hardId, string deviceSerialNumber)
        {
            string prop = Path.Combine(PhonesRoot(), deviceSerialNumber ?? "", "phone.prop");
            return !File.Exists(prop) || Array.IndexOf(File.ReadAllLines(prop), "phone.driver=none") < 0;
        }

        public void ProcessWindowsMessage(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                int ev = (int)(long)m.WParam;
                if (ev == DBT_DEVICEARRIVAL || ev == DBT_DEVICEREMOVECOMPLETE)
                {
                    OnUSBDeviceChanged();
                }
            }
        }

        /// <summary>
        /// Raises USBDeviceChanged: a phone was plugged in or out.
        /// </summary>
        private void OnUSBDeviceChanged()
        {
            USBDeviceEventHandler handler = usbDeviceChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
