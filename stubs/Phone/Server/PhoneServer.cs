// Stand-in for the companion app on the phone (package com.jalleto): the TCP server the PC talks to on
// port 10000. Every reply is worked out from the phone folder (see Common/Phone.cs), and commands that
// change the phone change that folder.
// Start: PhoneServer.exe <phone folder> [<port>] (adb.exe starts it for `adb -s <serial> forward tcp:<port> tcp:10000`;
// started by hand it plays a phone on Wi-Fi, reached at 127.0.0.1). It listens on 127.0.0.1 only,
// writes "ready" on stdout once it listens, and runs until it is stopped.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace PhoneStandIn
{
    public static class PhoneServer
    {
        static Phone phone;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !System.IO.File.Exists(Path.Combine(Phone.LocalPath(args[0]), "phone.prop")))
            {
                Console.Error.WriteLine("usage: PhoneServer.exe <phone folder> [<port>]");
                return 2;
            }
            phone = new Phone(Phone.LocalPath(args[0]));
            int port = args.Length > 1 ? int.Parse(args[1]) : 10000;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.Out.WriteLine("ready");
            Console.Out.Flush();
            while (true)
            {
                Socket s = listener.AcceptSocket();
                Thread t = new Thread(Serve);
                t.IsBackground = true;
                t.Start(s);
            }
        }

        static void Serve(object o)
        {
            Socket s = (Socket)o;
            try
            {
                string line = ReadLine(s);
                if (line != null)
                {
                    int i = line.IndexOf(':');
                    string cmd = i < 0 ? line : line.Substring(0, i);
                    string arg = i < 0 ? "" : line.Substring(i + 1);
                    Dispatch(s, cmd.Trim(), arg);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    s.Shutdown(SocketShutdown.Both);
                }
                catch
                {
                }
                s.Close();
            }
        }

        static string ReadLine(Socket s)
        {
            List<byte> bytes = new List<byte>();
            byte[] b = new byte[1];
            while (s.Receive(b) == 1)
            {
                if (b[0] == '\n')
                {
                    return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
                }
                bytes.Add(b[0]);
            }
            return bytes.Count == 0 ? null : Encoding.UTF8.GetString(bytes.ToArray());
        }

        static byte[] ReadExact(Socket s, long n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int k = s.Receive(buf, got, (int)Math.Min(n - got, 65536), SocketFlags.None);
                if (k <= 0)
                {
                    throw new IOException("closed");
                }
                got += k;
            }
            return buf;
        }

        static byte[] BE(long v, int size)
        {
            byte[] b = size == 8 ? BitConverter.GetBytes(v) : BitConverter.GetBytes((int)v);
            Array.Reverse(b);
            return b;
        }

        // F4: 4-byte big-endian length and the UTF-8 text, in one send.
        static void SendF4(Socket s, string text)
        {
            byte[] payload = Encoding.UTF8.GetBytes(text);
            byte[] all = new byte[4 + payload.Length];
            BE(payload.Length, 4).CopyTo(all, 0);
            payload.CopyTo(all, 4);
            s.Send(all);
        }

        static string X(string text)
        {
            return SecurityElement.Escape(text ?? "");
        }

        static void Dispatch(Socket s, string cmd, string arg)
        {
            switch (cmd)
            {
                case "GetIMEI":
                    SendF4(s, phone.Serial + ":" + phone.GetProp("ro.product.brand") + ":" + phone.GetProp("ro.product.model") + ":" + phone.GetProp("ro.build.version.release"));
                    break;
                case "GetVersion":
                    {
                        string apk = phone.FindApp("com.jalleto");
                        ApkInfo info = apk == null ? null : Phone.ReadApk(apk);
                        SendF4(s, info == null ? "" : info.VersionName);
                    }
                    break;
                case "ShowNotification":
                    phone.SetProp("phone.notification", "com.jalleto");
                    break;
                case "CancelNotification":
                    phone.SetProp("phone.notification", "");
                    break;
                case "CloseActivity":
                    phone.SetProp("phone.activity", "");
                    break;
                case "ScreenSize":
                    SendF4(s, phone.GetProp("phone.screen"));
                    break;
                case "GetNum":
                    {
                        byte[] all = new byte[12];
                        BitConverter.GetBytes(Phone.Count(phone.ContactsDir)).CopyTo(all, 0);
                        BitConverter.GetBytes(Phone.Count(phone.SmsDir)).CopyTo(all, 4);
                        BitConverter.GetBytes(phone.Packages().Count).CopyTo(all, 8);
                        s.Send(all);
                    }
                    break;
                case "GETmemory":
                    {
                        string data = Path.Combine(phone.Dir, "data");
                        long[] v = {
                            phone.DataFree, phone.DataTotal, Phone.SizeOfKind(data, Phone.VideoExt), Phone.SizeOfKind(data, Phone.AudioExt),
                            phone.SdFree, phone.SdTotal, Phone.SizeOfKind(phone.SdCardDir, Phone.VideoExt), Phone.SizeOfKind(phone.SdCardDir, Phone.AudioExt) };
                        byte[] all = new byte[64];
                        for (int i = 0; i < 8; i++)
                        {
                            BE(v[i], 8).CopyTo(all, i * 8);
                        }
                        s.Send(all);
                    }
                    break;
                case "GetFileStructure":
                    SendF4(s, FileStructure(arg));
                    break;
                case "GetSDCardPath":
                    SendF4(s, phone.HasSdCard ? "/sdcard" : "NO SDCARD");
                    break;
                case "Delete":
                    SendF4(s, Delete(arg) ? "true" : "false");
                    break;
                case "GetFile":
                    GetFile(s, arg);
                    break;
                case "WriteFile":
                    WriteFile(s, arg, false);
                    break;
                case "WriteEbook":
                    WriteFile(s, arg, true);
                    break;
                case "CreatDir":
                    SendF4(s, CreatDir(arg));
                    break;
                case "InstallWifiAPK":
                    {
                        string local = phone.Local(arg);
                        if (System.IO.File.Exists(local))
                        {
                            phone.Install(local, true, null);
                        }
                    }
                    break;
                case "UNInstallWifiAPK":
                    foreach (string pkg in arg.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        phone.Uninstall(pkg);
                    }
                    break;
                case "GetIcon":
                    GetIcon(s, arg);
                    break;
                case "GetContactNum":
                    s.Send(BE(Phone.Count(phone.ContactsDir), 4));
                    break;
                case "getAudio":
                    GetAudio(s);
                    break;
                case "Rename":
                    SendF4(s, Rename(arg, false));
                    break;
                case "RenameEbook":
                    SendF4(s, Rename(arg, true));
                    break;
                case "GetEbook":
                    SendF4(s, Ebooks(false));
                    break;
                case "GetEbookLast":
                    SendF4(s, Ebooks(true));
                    break;
                case "getinstalledappInfo":
                    SendF4(s, AppInfo(arg));
                    break;
                case "GetPerssion":
                    SendF4(s, Permissions(arg));
                    break;
                case "AppRemove":
                    {
                        StringBuilder sb = new StringBuilder("<response><body>");
                        foreach (string pkg in phone.Packages())
                        {
                            sb.Append("<path>" + X(pkg) + "</path>");
                        }
                        SendF4(s, sb.Append("</body></response>").ToString());
                    }
                    break;
                case "ResumeContact":
                    Resume(s, arg, phone.ContactsDir, ".txt");
                    break;
                case "ResumeMMS":
                    Resume(s, arg, phone.SmsDir, ".bin");
                    break;
                default:
                    SendF4(s, "");
                    break;
            }
        }

        static string Stamp(DateTime t, string format)
        {
            return t.ToString(format, CultureInfo.InvariantCulture);
        }

        static string FileStructure(string path)
        {
            string dev = Phone.DevicePath(path);
            string local = phone.Local(dev);
            StringBuilder sb = new StringBuilder("<response>");
            if (System.IO.Directory.Exists(local))
            {
                List<string> entries = new List<string>(System.IO.Directory.GetFileSystemEntries(local));
                entries.Sort(StringComparer.Ordinal);
                foreach (string e in entries)
                {
                    bool isFile = System.IO.File.Exists(e);
                    if (isFile && dev == "/")
                    {
                        continue;
                    }
                    string name = Path.GetFileName(e);
                    string childDev = (dev == "/" ? "" : dev) + "/" + name;
                    DateTime time = isFile ? System.IO.File.GetLastWriteTime(e) : System.IO.Directory.GetLastWriteTime(e);
                    sb.Append("<File><isfile>" + (isFile ? "true" : "false") + "</isfile><name>" + X(name) + "</name><path>" + X(childDev) + "</path>"
                        + "<canRead>true</canRead><canWrite>" + (phone.Writable(childDev) ? "true" : "false") + "</canWrite>"
                        + "<isHidden>" + (name.StartsWith(".") ? "true" : "false") + "</isHidden>"
                        + "<length>" + (isFile ? new FileInfo(e).Length : 0) + "</length><time>" + Stamp(time, "yyyy-MM-dd HH:mm:ss") + "</time></File>");
                }
            }
            return sb.Append("</response>").ToString();
        }

        static bool Delete(string path)
        {
            string dev = Phone.DevicePath(path);
            string local = phone.Local(dev);
            if (!phone.Writable(dev) || dev == "/sdcard")
            {
                return false;
            }
            if (System.IO.File.Exists(local))
            {
                System.IO.File.Delete(local);
                return true;
            }
            if (System.IO.Directory.Exists(local))
            {
                System.IO.Directory.Delete(local, true);
                return true;
            }
            return false;
        }

        static void GetFile(Socket s, string path)
        {
            string local = phone.Local(path);
            if (!System.IO.File.Exists(local))
            {
                s.Send(BE(0, 8));
                return;
            }
            using (FileStream fs = new FileStream(local, FileMode.Open, FileAccess.Read))
            {
                byte[] head = BE(fs.Length, 8);
                byte[] buf = new byte[65536];
                int n = fs.Read(buf, 0, buf.Length);
                byte[] first = new byte[8 + n];
                head.CopyTo(first, 0);
                Array.Copy(buf, 0, first, 8, n);
                s.Send(first);
                while ((n = fs.Read(buf, 0, buf.Length)) > 0)
                {
                    s.Send(buf, n, SocketFlags.None);
                }
            }
        }

        // WriteFile:<path> (8-byte length follows), WriteFile:<dir>/<name>:<length>, WriteEbook:<dir>/<name>:<length>
        static void WriteFile(Socket s, string arg, bool ebook)
        {
            int colon = arg.LastIndexOf(':');
            long len;
            if (colon < 0 || !long.TryParse(arg.Substring(colon + 1), NumberStyles.None, CultureInfo.InvariantCulture, out len))
            {
                // Variant A: ack, 8-byte length, data, ack.
                string target = phone.Local(arg);
                s.Send(new byte[] { 0 });
                long n = BitConverter.ToInt64(Reverse(ReadExact(s, 8)), 0);
                byte[] data = ReadExact(s, n);
                if (phone.Writable(arg))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
                    System.IO.File.WriteAllBytes(target, data);
                }
                s.Send(new byte[] { phone.Writable(arg) ? (byte)0 : (byte)4 });
                return;
            }
            string dev = Phone.DevicePath(arg.Substring(0, colon));
            string name = dev.Substring(dev.LastIndexOf('/') + 1);
            string dir = dev.Substring(0, dev.LastIndexOf('/'));
            byte status = 0;
            string local = phone.Local(dev);
            if (name == "" || name.IndexOfAny(new char[] { '\\', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                status = 3;
            }
            else if (!phone.Writable(dev))
            {
                status = 4;
            }
            else if (len > phone.SdFree)
            {
                status = 2;
            }
            else if (System.IO.File.Exists(local) && new FileInfo(local).Length == len)
            {
                status = 1;
            }
            s.Send(new byte[] { status });
            if (status != 0 || len == 0)
            {
                return;
            }
            // Same name, other content: stored under a free name, name(1).ext, ...
            for (int i = 1; System.IO.File.Exists(local); i++)
            {
                dev = dir + "/" + Path.GetFileNameWithoutExtension(name) + "(" + i + ")" + Path.GetExtension(name);
                local = phone.Local(dev);
            }
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(local));
            string part = local + ".part";
            try
            {
                using (FileStream fs = new FileStream(part, FileMode.Create))
                {
                    byte[] buf = new byte[65536];
                    long got = 0;
                    while (got < len)
                    {
                        int k = s.Receive(buf, 0, (int)Math.Min(buf.Length, len - got), SocketFlags.None);
                        if (k <= 0)
                        {
                            throw new IOException("cancelled");
                        }
                        fs.Write(buf, 0, k);
                        got += k;
                    }
                }
            }
            catch
            {
                System.IO.File.Delete(part);
                throw;
            }
            System.IO.File.Move(part, local);
            if (!ebook)
            {
                SendF4(s, dev);
                return;
            }
            SendF4(s, UnpackEbook(local, dev));
            s.Send(new byte[] { 0 });
        }

        static byte[] Reverse(byte[] b)
        {
            Array.Reverse(b);
            return b;
        }

        // The e-book zip: the text goes to /sdcard/jalletoEbook, a picture to /sdcard/jalletoEbookImage.
        static string UnpackEbook(string zip, string zipDev)
        {
            string book = "";
            string pic = "";
            try
            {
                using (ZipArchive za = ZipFile.OpenRead(zip))
                {
                    foreach (ZipArchiveEntry e in za.Entries)
                    {
                        if (e.Name == "")
                        {
                            continue;
                        }
                        string ext = Path.GetExtension(e.Name).ToLowerInvariant();
                        bool image = ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp";
                        string dev = "/sdcard/" + (image ? "jalletoEbookImage/" : "jalletoEbook/") + e.Name;
                        string local = phone.Local(dev);
                        System.IO.Directory.CreateDirectory(Path.GetDirectoryName(local));
                        e.ExtractToFile(local, true);
                        System.IO.File.SetLastWriteTime(local, DateTime.Now);
                        if (image)
                        {
                            pic = dev;
                        }
                        else
                        {
                            book = dev;
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                return zipDev;
            }
            System.IO.File.Delete(zip);
            return book + ";" + pic;
        }

        static string CreatDir(string path)
        {
            string dev = Phone.DevicePath(path);
            string local = phone.Local(dev);
            if (System.IO.Directory.Exists(local))
            {
                return "文件夹已存在";
            }
            if (!phone.Writable(dev))
            {
                return "没有该目录读写权限";
            }
            System.IO.Directory.CreateDirectory(local);
            return "创建成功";
        }

        static void GetIcon(Socket s, string package)
        {
            string apk = phone.FindApp(package);
            ApkInfo info = apk == null ? null : Phone.ReadApk(apk);
            byte[] icon = new byte[0];
            if (info != null && info.Icon != "")
            {
                try
                {
                    using (ZipArchive za = ZipFile.OpenRead(apk))
                    {
                        ZipArchiveEntry e = za.GetEntry(info.Icon);
                        if (e != null)
                        {
                            MemoryStream ms = new MemoryStream();
                            using (Stream st = e.Open())
                            {
                                st.CopyTo(ms);
                            }
                            icon = ms.ToArray();
                        }
                    }
                }
                catch (InvalidDataException)
                {
                }
            }
            byte[] all = new byte[8 + icon.Length];
            BE(icon.Length, 8).CopyTo(all, 0);
            icon.CopyTo(all, 8);
            s.Send(all);
        }

        // Duration (ms) and tags of an audio file, read with ffprobe.
        static Dictionary<string, string> Probe(string file)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "ffprobe";
                p.StartInfo.Arguments = "-v quiet -show_entries format=duration:format_tags=title,artist,album -of default=noprint_wrappers=1 \"" + file + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.StandardOutputEncoding = Encoding.UTF8;
                p.Start();
                p.ErrorDataReceived += delegate { };
                p.BeginErrorReadLine();
                foreach (string line in p.StandardOutput.ReadToEnd().Split('\n'))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        d[line.Substring(0, i).Replace("TAG:", "").ToLowerInvariant()] = line.Substring(i + 1).Trim();
                    }
                }
                p.WaitForExit();
            }
            catch
            {
            }
            return d;
        }

        static void GetAudio(Socket s)
        {
            List<string> files = new List<string>();
            if (phone.HasSdCard)
            {
                foreach (string f in System.IO.Directory.GetFiles(phone.SdCardDir, "*", SearchOption.AllDirectories))
                {
                    if (Array.IndexOf(Phone.AudioExt, Path.GetExtension(f).ToLowerInvariant()) >= 0)
                    {
                        files.Add(f);
                    }
                }
            }
            files.Sort(StringComparer.Ordinal);
            List<byte> all = new List<byte>(BE(files.Count, 4));
            foreach (string f in files)
            {
                Dictionary<string, string> tags = Probe(f);
                string v;
                double sec;
                long ms = tags.TryGetValue("duration", out v) && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out sec) ? (long)(sec * 1000) : 0;
                string dev = phone.Device(f);
                string folders = Path.GetDirectoryName(dev).ToLowerInvariant();
                string xml = "<response><body><Audio>"
                    + "<title>" + X(tags.TryGetValue("title", out v) ? v : Path.GetFileNameWithoutExtension(f)) + "</title>"
                    + "<artist>" + X(tags.TryGetValue("artist", out v) ? v : "<unknown>") + "</artist>"
                    + "<data>" + X(dev) + "</data><duration>" + ms + "</duration>"
                    + "<album>" + X(tags.TryGetValue("album", out v) ? v : "") + "</album>"
                    + "<size>" + new FileInfo(f).Length + "</size>"
                    + "<is_ring>" + (folders.Contains("/ringtones") ? "true" : "false") + "</is_ring>"
                    + "<is_notification>" + (folders.Contains("/notifications") ? "true" : "false") + "</is_notification>"
                    + "<Alarm>" + (folders.Contains("/alarms") ? "true" : "false") + "</Alarm>"
                    + "</Audio></body></response>";
                byte[] payload = Encoding.UTF8.GetBytes(xml);
                all.AddRange(BE(payload.Length, 4));
                all.AddRange(payload);
            }
            s.Send(all.ToArray());
        }

        static string Rename(string arg, bool ebook)
        {
            int i = arg.IndexOf(':');
            if (i < 0)
            {
                return "重命名失败";
            }
            string oldDev = Phone.DevicePath(arg.Substring(0, i));
            string newDev = Phone.DevicePath(arg.Substring(i + 1));
            string oldLocal = phone.Local(oldDev);
            string newLocal = phone.Local(newDev);
            if (!System.IO.File.Exists(oldLocal) && !System.IO.Directory.Exists(oldLocal))
            {
                return "重命名失败，文件不存在";
            }
            if (System.IO.File.Exists(newLocal) || System.IO.Directory.Exists(newLocal))
            {
                return "重命名失败，文件已存在";
            }
            if (!phone.Writable(oldDev) || !phone.Writable(newDev))
            {
                return "重命名失败，没有该目录读写权限";
            }
            if (System.IO.Directory.Exists(oldLocal))
            {
                System.IO.Directory.Move(oldLocal, newLocal);
            }
            else
            {
                System.IO.File.Move(oldLocal, newLocal);
            }
            if (ebook)
            {
                // The cover has the book's name.
                string pic = Cover(Path.GetFileNameWithoutExtension(oldLocal));
                if (pic != null)
                {
                    System.IO.File.Move(pic, Path.Combine(Path.GetDirectoryName(pic), Path.GetFileNameWithoutExtension(newLocal) + Path.GetExtension(pic)));
                }
            }
            return "重命名成功";
        }

        static string Cover(string bookName)
        {
            string dir = phone.Local("/sdcard/jalletoEbookImage");
            if (System.IO.Directory.Exists(dir))
            {
                foreach (string f in System.IO.Directory.GetFiles(dir))
                {
                    if (Path.GetFileNameWithoutExtension(f) == bookName)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        // All books, or those of the last 7 days.
        static string Ebooks(bool last)
        {
            string dir = phone.Local("/sdcard/jalletoEbook");
            List<string> books = new List<string>();
            if (System.IO.Directory.Exists(dir))
            {
                books.AddRange(System.IO.Directory.GetFiles(dir));
            }
            books.Sort(StringComparer.Ordinal);
            List<string> recent = books.FindAll(b => System.IO.File.GetLastWriteTime(b) > DateTime.Now.AddDays(-7));
            List<string> shown = last ? recent : books;
            if (shown.Count == 0)
            {
                return "电子书为空";
            }
            StringBuilder sb = new StringBuilder("<response><body><EbookCount><AllCount>" + books.Count + "</AllCount><LastCount>" + recent.Count + "</LastCount></EbookCount>");
            foreach (string b in shown)
            {
                string pic = Cover(Path.GetFileNameWithoutExtension(b));
                string ext = Path.GetExtension(b).ToLowerInvariant();
                sb.Append("<Ebook><name>" + X(Path.GetFileName(b)) + "</name><ebookpath>" + X(phone.Device(b)) + "</ebookpath>"
                    + "<imagepath>" + (pic == null ? "" : X(phone.Device(pic))) + "</imagepath><length>" + new FileInfo(b).Length + "</length>"
                    + "<uploadtime>" + Stamp(System.IO.File.GetLastWriteTime(b), "yyyy-MM-dd HH:mm:ss") + "</uploadtime>"
                    + "<type>" + (ext == ".txt" ? "text/plain" : ext == ".pdf" ? "application/pdf" : ext == ".epub" ? "application/epub+zip" : "application/octet-stream") + "</type></Ebook>");
            }
            return sb.Append("</body></response>").ToString();
        }

        // Where an installed app is: the text the PC shows for the card (StaticConstantWordage.SM_Soft_Location_SD), else the phone memory.
        public const string LocationSd = "SD卡";
        public const string LocationPhone = "手机内存";

        static string AppInfo(string package)
        {
            string apk = phone.FindApp(package);
            ApkInfo info = apk == null ? null : Phone.ReadApk(apk);
            if (info == null)
            {
                return "<response><body></body></response>";
            }
            string md5;
            using (System.Security.Cryptography.MD5 h = System.Security.Cryptography.MD5.Create())
            using (FileStream fs = System.IO.File.OpenRead(apk))
            {
                md5 = BitConverter.ToString(h.ComputeHash(fs)).Replace("-", "").ToLowerInvariant();
            }
            return "<response><body><item><location>" + (apk.EndsWith(".asec") ? LocationSd : LocationPhone) + "</location>"
                + "<vercode>" + X(info.VersionCode) + "</vercode><app_path>" + X(phone.Device(apk)) + "</app_path><key_md5>" + md5 + "</key_md5></item></body></response>";
        }

        // Android's dangerous permissions (those the user is warned of).
        static readonly string[] Dangerous = {
            "READ_CONTACTS", "WRITE_CONTACTS", "GET_ACCOUNTS", "READ_CALENDAR", "WRITE_CALENDAR", "READ_SMS", "SEND_SMS", "RECEIVE_SMS",
            "RECEIVE_MMS", "RECEIVE_WAP_PUSH", "CALL_PHONE", "READ_PHONE_STATE", "READ_CALL_LOG", "WRITE_CALL_LOG", "PROCESS_OUTGOING_CALLS",
            "ADD_VOICEMAIL", "USE_SIP", "ACCESS_FINE_LOCATION", "ACCESS_COARSE_LOCATION", "CAMERA", "RECORD_AUDIO", "BODY_SENSORS",
            "READ_EXTERNAL_STORAGE", "WRITE_EXTERNAL_STORAGE" };

        static string Permissions(string package)
        {
            string apk = phone.FindApp(package);
            ApkInfo info = apk == null ? null : Phone.ReadApk(apk);
            if (info == null)
            {
                return "";
            }
            List<string> parts = new List<string>();
            foreach (string perm in info.Permissions)
            {
                string shortName = perm.Substring(perm.LastIndexOf('.') + 1);
                parts.Add(shortName + ":" + perm + ":" + (Array.IndexOf(Dangerous, shortName) >= 0 ? "1" : "0"));
            }
            return string.Join(",", parts.ToArray());
        }

        // ResumeContact:<N> / ResumeMMS:<N>: clears the old records, ack, then N records (4-byte little-endian length + data), each acked, then a last ack.
        static void Resume(Socket s, string arg, string dir, string ext)
        {
            int n;
            int.TryParse(arg.Trim(), out n);
            // the phone's own records go first (Recovery shows "deleting" until this ack)
            foreach (string f in System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir) : new string[0])
            {
                System.IO.File.Delete(f);
            }
            s.Send(new byte[] { 0 });
            for (int i = 0; i < n; i++)
            {
                byte[] head = new byte[4];
                int got = 0;
                while (got < 4)
                {
                    int k = s.Receive(head, got, 4 - got, SocketFlags.None);
                    if (k <= 0)
                    {
                        break;
                    }
                    got += k;
                }
                if (got < 4)
                {
                    break;
                }
                byte[] data = ReadExact(s, BitConverter.ToInt32(head, 0));
                phone.AddRecord(dir, data, ext);
                s.Send(new byte[] { 0 });
            }
            s.Send(new byte[] { 0 });
        }
    }
}
