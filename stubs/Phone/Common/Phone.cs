// Stand-in for an Android phone: the phone is a folder on this machine.
// Shared by the stand-in adb (tools/adb.exe) and the stand-in companion app server (tools/PhoneServer.exe).
//
// Where the phones are: the environment variable ADB_PHONES names a folder; each sub-folder holding a
// phone.prop is one phone, the folder name is its serial. Default: <install folder>/phones, where adb
// creates one phone (serial PHONE0001) the first time it finds no such folder.
//
// A phone folder:
//   phone.prop            properties (ro.product.model, ro.product.brand, ro.build.version.release,
//                         ro.build.version.sdk, ro.serialno, phone.state, phone.imei, phone.screen,
//                         phone.data.size, phone.sdcard.size, pm.install_location, ...), key=value lines
//   sdcard/               the storage card, /sdcard on the phone (no folder: no card)
//   data/app/             installed apps, <package>-1.apk (phone memory)
//   sdcard/.android_secure/  installed apps, <package>-1.asec (apps moved to the card)
//   system/app/           system apps, <package>.apk (cannot be uninstalled)
//   data/contacts/        contact records, one file each; data/sms/ short messages, one file each
// A device path /x/y is the file <phone folder>/x/y.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace PhoneStandIn
{
    public class ApkInfo
    {
        public string Package = "";
        public string VersionName = "";
        public string VersionCode = "";
        public string Icon = "";
        public int SdkVersion = 1;
        public List<string> Permissions = new List<string>();
    }

    public class Phone
    {
        public readonly string Serial;
        public readonly string Dir;

        public Phone(string dir)
        {
            Dir = Path.GetFullPath(dir).TrimEnd('/');
            Serial = Path.GetFileName(Dir);
        }

        // ---------- where the phones are ----------

        public static string PhonesRoot
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("ADB_PHONES");
                if (!string.IsNullOrEmpty(env))
                {
                    return Path.GetFullPath(LocalPath(env));
                }
                string exeDir = Path.GetDirectoryName(typeof(Phone).Assembly.Location);
                return Path.GetFullPath(Path.Combine(exeDir, "..", "phones"));
            }
        }

        public static List<Phone> All()
        {
            string root = PhonesRoot;
            if (!System.IO.Directory.Exists(root) && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ADB_PHONES")))
            {
                Create(root, "PHONE0001");
            }
            List<Phone> list = new List<Phone>();
            if (System.IO.Directory.Exists(root))
            {
                List<string> dirs = new List<string>(System.IO.Directory.GetDirectories(root));
                dirs.Sort(StringComparer.Ordinal);
                foreach (string d in dirs)
                {
                    if (System.IO.File.Exists(Path.Combine(d, "phone.prop")))
                    {
                        list.Add(new Phone(d));
                    }
                }
            }
            return list;
        }

        // A new phone: an empty card with the usual folders, 2 GB card, 512 MB phone memory.
        public static Phone Create(string root, string serial)
        {
            string dir = Path.Combine(root, serial);
            System.IO.Directory.CreateDirectory(dir);
            foreach (string sub in new string[] { "sdcard/DCIM", "sdcard/Music", "sdcard/Movies", "sdcard/Pictures", "sdcard/download",
                "data/app", "data/local/tmp", "data/contacts", "data/sms", "system/app" })
            {
                System.IO.Directory.CreateDirectory(Path.Combine(dir, sub));
            }
            Phone p = new Phone(dir);
            if (!System.IO.File.Exists(p.PropFile))
            {
                p.SetProp("ro.serialno", serial);
                p.SetProp("ro.product.model", "Nexus One");
                p.SetProp("ro.product.brand", "google");
                p.SetProp("ro.build.version.release", "2.3.6");
                p.SetProp("ro.build.version.sdk", "10");
                p.SetProp("phone.state", "device");
                p.SetProp("phone.imei", "35" + ((uint)serial.GetHashCode()).ToString("D13").Substring(0, 13));
                p.SetProp("phone.screen", "800*480");
                p.SetProp("phone.data.size", (512L << 20).ToString());
                p.SetProp("phone.sdcard.size", (2048L << 20).ToString());
                p.SetProp("pm.install_location", "0");
            }
            return p;
        }

        // ---------- properties ----------

        public string PropFile
        {
            get { return Path.Combine(Dir, "phone.prop"); }
        }

        public Dictionary<string, string> Props()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (System.IO.File.Exists(PropFile))
            {
                foreach (string line in System.IO.File.ReadAllLines(PropFile, Encoding.UTF8))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && !line.StartsWith("#"))
                    {
                        d[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                    }
                }
            }
            return d;
        }

        public string GetProp(string key)
        {
            string v;
            return Props().TryGetValue(key, out v) ? v : "";
        }

        public void SetProp(string key, string value)
        {
            lock (typeof(Phone))
            {
                SetPropUnlocked(key, value);
            }
        }

        void SetPropUnlocked(string key, string value)
        {
            List<string> lines = System.IO.File.Exists(PropFile) ? new List<string>(System.IO.File.ReadAllLines(PropFile, Encoding.UTF8)) : new List<string>();
            bool found = false;
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].StartsWith(key + "="))
                {
                    lines[i] = key + "=" + value;
                    found = true;
                }
            }
            if (!found)
            {
                lines.Add(key + "=" + value);
            }
            System.IO.File.WriteAllLines(PropFile, lines.ToArray());
        }

        public long GetLong(string key)
        {
            long v;
            return long.TryParse(GetProp(key), out v) ? v : 0;
        }

        // ---------- paths ----------

        // A path the PC code hands over: may begin with '\' and use '\' between names.
        public static string DevicePath(string path)
        {
            string p = (path ?? "").Replace('\\', '/').Trim().Trim('"');
            if (!p.StartsWith("/"))
            {
                p = "/" + p;
            }
            while (p.Contains("//"))
            {
                p = p.Replace("//", "/");
            }
            if (p.Length > 1)
            {
                p = p.TrimEnd('/');
            }
            return p;
        }

        // A local path written Windows-style by the PC code.
        public static string LocalPath(string path)
        {
            return path.Replace('\\', '/');
        }

        // Device path -> file in the phone folder. Each name that is not there as given is also
        // matched against the names there as the PC mangles Chinese (AdbHelper.changeEncodingToSoft).
        public string Local(string devicePath)
        {
            string cur = Dir;
            foreach (string name in DevicePath(devicePath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name == "." )
                {
                    continue;
                }
                if (name == "..")
                {
                    if (cur != Dir)
                    {
                        cur = Path.GetDirectoryName(cur);
                    }
                    continue;
                }
                string next = Path.Combine(cur, name);
                if (!System.IO.File.Exists(next) && !System.IO.Directory.Exists(next) && System.IO.Directory.Exists(cur))
                {
                    foreach (string e in System.IO.Directory.GetFileSystemEntries(cur))
                    {
                        // a phone's card (FAT) ignores the case of names
                        if (string.Equals(Mangle(Path.GetFileName(e)), name, StringComparison.OrdinalIgnoreCase))
                        {
                            next = e;
                            break;
                        }
                    }
                }
                cur = next;
            }
            return cur;
        }

        public string Device(string local)
        {
            string full = Path.GetFullPath(local);
            if (full.Length <= Dir.Length)
            {
                return "/";
            }
            return full.Substring(Dir.Length);
        }

        public static string Mangle(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c >= 0x4e00 && c <= 0x9fff)
                {
                    sb.Append(Encoding.GetEncoding("GB2312").GetString(Encoding.UTF8.GetBytes(c.ToString())));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public string SdCardDir
        {
            get { return Path.Combine(Dir, "sdcard"); }
        }

        public bool HasSdCard
        {
            get { return System.IO.Directory.Exists(SdCardDir); }
        }

        // Only the card and /data/local/tmp can be written from the PC.
        public bool Writable(string devicePath)
        {
            string p = DevicePath(devicePath) + "/";
            return (HasSdCard && p.StartsWith("/sdcard/")) || p.StartsWith("/data/local/tmp/");
        }

        // ---------- sizes ----------

        public static long Size(string path)
        {
            if (System.IO.File.Exists(path))
            {
                return new FileInfo(path).Length;
            }
            long sum = 0;
            if (System.IO.Directory.Exists(path))
            {
                foreach (string f in System.IO.Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    sum += new FileInfo(f).Length;
                }
            }
            return sum;
        }

        public static readonly string[] VideoExt = { ".mp4", ".3gp", ".avi", ".mkv", ".flv", ".mov", ".wmv", ".rm", ".rmvb", ".mpg", ".mpeg", ".webm" };
        public static readonly string[] AudioExt = { ".mp3", ".wav", ".ogg", ".m4a", ".aac", ".amr", ".wma", ".flac", ".mid", ".midi", ".ape" };

        public static long SizeOfKind(string dir, string[] exts)
        {
            long sum = 0;
            if (System.IO.Directory.Exists(dir))
            {
                foreach (string f in System.IO.Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    if (Array.IndexOf(exts, Path.GetExtension(f).ToLowerInvariant()) >= 0)
                    {
                        sum += new FileInfo(f).Length;
                    }
                }
            }
            return sum;
        }

        // Free space of this machine's disk that holds the folder.
        static long DiskFree(string dir)
        {
            try
            {
                return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(dir))).AvailableFreeSpace;
            }
            catch
            {
                return long.MaxValue;
            }
        }

        public long DataTotal
        {
            get { return GetLong("phone.data.size"); }
        }

        public long DataFree
        {
            get { return Math.Max(0, Math.Min(DataTotal - Size(Path.Combine(Dir, "data")), DiskFree(Dir))); }
        }

        public long SdTotal
        {
            get { return HasSdCard ? GetLong("phone.sdcard.size") : 0; }
        }

        public long SdFree
        {
            get { return HasSdCard ? Math.Max(0, Math.Min(SdTotal - Size(SdCardDir), DiskFree(SdCardDir))) : 0; }
        }

        // ---------- apps ----------

        public static string RunAapt(string args)
        {
            Process p = new Process();
            p.StartInfo.FileName = "aapt";
            p.StartInfo.Arguments = args;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.StandardOutputEncoding = Encoding.UTF8;
            p.Start();
            p.ErrorDataReceived += delegate { };
            p.BeginErrorReadLine();
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode == 0 ? s : "";
        }

        static string Quoted(string line, string key)
        {
            int i = line.IndexOf(key);
            if (i < 0)
            {
                return "";
            }
            int a = line.IndexOf('\'', i + key.Length);
            int b = a < 0 ? -1 : line.IndexOf('\'', a + 1);
            return b < 0 ? "" : line.Substring(a + 1, b - a - 1);
        }

        // What Debian's aapt reads from the package; null when it is no apk.
        public static ApkInfo ReadApk(string apk)
        {
            string badging = System.IO.File.Exists(apk) ? RunAapt("d badging \"" + apk + "\"") : "";
            ApkInfo info = new ApkInfo();
            foreach (string line in badging.Split('\n'))
            {
                if (line.StartsWith("package:"))
                {
                    info.Package = Quoted(line, "name=");
                    info.VersionCode = Quoted(line, "versionCode=");
                    info.VersionName = Quoted(line, "versionName=");
                }
                else if (line.StartsWith("sdkVersion:"))
                {
                    int.TryParse(Quoted(line, ":"), out info.SdkVersion);
                }
                else if (line.StartsWith("application-icon-"))
                {
                    info.Icon = Quoted(line, ":");
                }
                else if (line.StartsWith("uses-permission:"))
                {
                    string name = line.Contains("name=") ? Quoted(line, "name=") : Quoted(line, ":");
                    if (name != "" && !info.Permissions.Contains(name))
                    {
                        info.Permissions.Add(name);
                    }
                }
            }
            return info.Package == "" ? null : info;
        }

        public string AppFile(string package, bool onSd)
        {
            return onSd ? Path.Combine(SdCardDir, ".android_secure", package + "-1.asec") : Path.Combine(Dir, "data", "app", package + "-1.apk");
        }

        // The stored apk of an installed package, or null.
        public string FindApp(string package)
        {
            foreach (bool sd in new bool[] { false, true })
            {
                if (System.IO.File.Exists(AppFile(package, sd)))
                {
                    return AppFile(package, sd);
                }
            }
            string sys = Path.Combine(Dir, "system", "app", package + ".apk");
            return System.IO.File.Exists(sys) ? sys : null;
        }

        public List<string> Packages()
        {
            List<string> list = new List<string>();
            foreach (string d in new string[] { Path.Combine(Dir, "data", "app"), Path.Combine(SdCardDir, ".android_secure"), Path.Combine(Dir, "system", "app") })
            {
                if (System.IO.Directory.Exists(d))
                {
                    foreach (string f in System.IO.Directory.GetFiles(d))
                    {
                        string n = Path.GetFileNameWithoutExtension(f);
                        if (n.EndsWith("-1"))
                        {
                            list.Add(n.Substring(0, n.Length - 2));
                        }
                        else if (IsSystemApp(f) && f.EndsWith(".apk") && !list.Contains(n))
                        {
                            list.Add(n);
                        }
                    }
                }
            }
            list.Sort(StringComparer.Ordinal);
            return list;
        }

        // location: null = the phone's setting (pm setInstallLocation: 0 auto, 1 phone, 2 card).
        public string Install(string apk, bool replace, bool? onSd)
        {
            ApkInfo info = ReadApk(apk);
            if (info == null)
            {
                return "Failure [INSTALL_FAILED_INVALID_APK]";
            }
            string old = FindApp(info.Package);
            if (old != null && !replace)
            {
                return "Failure [INSTALL_FAILED_ALREADY_EXISTS]";
            }
            int sdk;
            int.TryParse(GetProp("ro.build.version.sdk"), out sdk);
            if (info.SdkVersion > sdk)
            {
                return "Failure [INSTALL_FAILED_OLDER_SDK]";
            }
            bool sd = onSd ?? (old != null ? old.EndsWith(".asec") : GetProp("pm.install_location") == "2");
            if (sd && !HasSdCard)
            {
                return "Failure [INSTALL_FAILED_MEDIA_UNAVAILABLE]";
            }
            long size = new FileInfo(apk).Length;
            long free = sd ? SdFree : DataFree;
            if (old != null && old.EndsWith(".asec") == sd)
            {
                free += new FileInfo(old).Length;
            }
            if (size > free)
            {
                return "Failure [INSTALL_FAILED_INSUFFICIENT_STORAGE]";
            }
            if (old != null && !IsSystemApp(old))
            {
                System.IO.File.Delete(old);
            }
            string target = AppFile(info.Package, sd);
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
            System.IO.File.Copy(apk, target, true);
            System.IO.Directory.CreateDirectory(Path.Combine(Dir, "data", "data", info.Package));
            return "Success";
        }

        bool IsSystemApp(string apk)
        {
            return Path.GetDirectoryName(apk) == Path.Combine(Dir, "system", "app");
        }

        public string Uninstall(string package)
        {
            string apk = FindApp(package);
            if (apk == null || IsSystemApp(apk))
            {
                return "Failure";
            }
            System.IO.File.Delete(apk);
            string data = Path.Combine(Dir, "data", "data", package);
            if (System.IO.Directory.Exists(data))
            {
                System.IO.Directory.Delete(data, true);
            }
            return "Success";
        }

        // ---------- contacts and messages ----------

        public string ContactsDir
        {
            get { return Path.Combine(Dir, "data", "contacts"); }
        }

        public string SmsDir
        {
            get { return Path.Combine(Dir, "data", "sms"); }
        }

        public static int Count(string dir)
        {
            return System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir).Length : 0;
        }

        public void AddRecord(string dir, byte[] data, string ext)
        {
            lock (typeof(Phone))
            {
                AddRecordUnlocked(dir, data, ext);
            }
        }

        void AddRecordUnlocked(string dir, byte[] data, string ext)
        {
            System.IO.Directory.CreateDirectory(dir);
            int n = Count(dir) + 1;
            while (System.IO.File.Exists(Path.Combine(dir, n.ToString("D6") + ext)))
            {
                n++;
            }
            System.IO.File.WriteAllBytes(Path.Combine(dir, n.ToString("D6") + ext), data);
        }
    }
}
