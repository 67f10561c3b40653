// Stand-in for the Android Debug Bridge (tools/adb.exe): answers the adb command lines the program
// sends (devices, install, uninstall, shell getprop/pm/ls/mkdir/am, push, pull, forward, start-server,
// kill-server) from the phone folders (see Common/Phone.cs). Replies go to stdout in the old adb/toolbox
// formats the program parses; errors go to stderr.
// `forward tcp:<port> tcp:10000` starts tools/PhoneServer.exe (the companion app) for that phone on
// 127.0.0.1:<port>, in place of any earlier one started for that port; `forward --remove tcp:<port>`
// and kill-server stop it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace PhoneStandIn
{
    public static class Adb
    {
        static TextWriter Out;

        public static int Main(string[] args)
        {
            Out = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false));
            try
            {
                return Run(new List<string>(args));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return 1;
            }
            finally
            {
                Out.Flush();
            }
        }

        static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }

        static int Run(List<string> args)
        {
            string serial = null;
            if (args.Count >= 2 && args[0] == "-s")
            {
                serial = args[1];
                args.RemoveRange(0, 2);
            }
            if (args.Count == 0)
            {
                return Fail("adb: usage: no command");
            }
            string cmd = args[0];
            args.RemoveAt(0);
            switch (cmd)
            {
                case "devices":
                    Out.Write("List of devices attached\n");
                    foreach (Phone ph in Phone.All())
                    {
                        string state = ph.GetProp("phone.state");
                        Out.Write(ph.Serial + "\t" + (state == "" ? "device" : state) + "\n");
                    }
                    Out.Write("\n");
                    return 0;
                case "start-server":
                    return 0;
                case "kill-server":
                    Forward.StopAll();
                    return 0;
            }
            if (cmd.StartsWith("wait-for-"))
            {
                return Fail("adb: unknown state " + cmd.Substring(9));
            }
            Phone p = null;
            string err = Select(serial, ref p);
            if (err != null)
            {
                return Fail(err);
            }
            switch (cmd)
            {
                case "install":
                    return Install(p, args);
                case "uninstall":
                    if (args.Count == 0)
                    {
                        return Fail("adb: usage: uninstall requires an argument");
                    }
                    Out.Write(p.Uninstall(args[args.Count - 1]) + "\n");
                    return 0;
                case "shell":
                    return Shell(p, args);
                case "push":
                    return Push(p, args);
                case "pull":
                    return Pull(p, args);
                case "forward":
                    return Forward.Start(p, args);
            }
            return Fail("adb: unknown command " + cmd);
        }

        static string Select(string serial, ref Phone p)
        {
            List<Phone> all = Phone.All();
            if (serial != null)
            {
                p = all.Find(x => x.Serial == serial);
                if (p == null)
                {
                    return "error: device '" + serial + "' not found";
                }
            }
            else if (all.Count == 0)
            {
                return "error: no devices/emulators found";
            }
            else if (all.Count > 1)
            {
                return "error: more than one device/emulator";
            }
            else
            {
                p = all[0];
            }
            string state = p.GetProp("phone.state");
            if (state != "" && state != "device")
            {
                return "error: device " + state;
            }
            return null;
        }

        static int Install(Phone p, List<string> args)
        {
            bool replace = false;
            bool? onSd = null;
            string apk = null;
            foreach (string a in args)
            {
                if (a == "-r") replace = true;
                else if (a == "-s") onSd = true;
                else if (a == "-f") onSd = false;
                else if (a.StartsWith("-")) { }
                else apk = a;
            }
            if (apk == null)
            {
                return Fail("adb: install requires an argument");
            }
            apk = Phone.LocalPath(apk);
            if (!System.IO.File.Exists(apk))
            {
                return Fail("adb: cannot stat '" + apk + "': No such file or directory");
            }
            Out.Write("\tpkg: /data/local/tmp/" + Path.GetFileName(apk) + "\n");
            Out.Write(p.Install(apk, replace, onSd) + "\n");
            return 0;
        }

        static int Shell(Phone p, List<string> args)
        {
            if (args.Count == 0)
            {
                return Fail("adb: interactive shell is not offered by this stand-in");
            }
            string c = args[0];
            List<string> rest = args.GetRange(1, args.Count - 1);
            if (c == "getprop" && rest.Count > 0)
            {
                Out.Write(p.GetProp(rest[0]) + "\r\n");
                return 0;
            }
            if (c == "pm" && rest.Count > 0)
            {
                switch (rest[0])
                {
                    case "path":
                        string apk = rest.Count > 1 ? p.FindApp(rest[1]) : null;
                        if (apk != null)
                        {
                            Out.Write("package:" + p.Device(apk) + "\r\n");
                        }
                        return 0;
                    case "list":
                        foreach (string pkg in p.Packages())
                        {
                            Out.Write("package:" + pkg + "\r\n");
                        }
                        return 0;
                    case "setInstallLocation":
                        if (rest.Count > 1 && (rest[1] == "0" || rest[1] == "1" || rest[1] == "2"))
                        {
                            p.SetProp("pm.install_location", rest[1]);
                            return 0;
                        }
                        Out.Write("Error: invalid install location\r\n");
                        return 0;
                }
            }
            if (c == "ls")
            {
                return Ls(p, rest);
            }
            if (c == "mkdir" && rest.Count > 0)
            {
                string dev = Phone.DevicePath(rest[rest.Count - 1]);
                string local = p.Local(dev);
                if (System.IO.Directory.Exists(local) || System.IO.File.Exists(local))
                {
                    Out.Write("mkdir failed for " + dev + ", File exists\r\n");
                }
                else if (!p.Writable(dev))
                {
                    Out.Write("mkdir failed for " + dev + ", Read-only file system\r\n");
                }
                else if (!System.IO.Directory.Exists(Path.GetDirectoryName(local)))
                {
                    Out.Write("mkdir failed for " + dev + ", No such file or directory\r\n");
                }
                else
                {
                    System.IO.Directory.CreateDirectory(local);
                }
                return 0;
            }
            if (c == "am" && rest.Count > 2 && rest[0] == "start" && rest[1] == "-n")
            {
                string component = rest[2];
                string pkg = component.Split('/')[0];
                if (p.FindApp(pkg) == null)
                {
                    Out.Write("Error: Activity class {" + component + "} does not exist.\r\n");
                    return 0;
                }
                p.SetProp("phone.activity", component);
                Out.Write("Starting: Intent { cmp=" + component + " }\r\n");
                return 0;
            }
            Out.Write(c + ": not found\r\n");
            return 0;
        }

        // Old toolbox `ls -l`: 6 columns for folders, 7 for files.
        static int Ls(Phone p, List<string> rest)
        {
            string dev = "/";
            foreach (string a in rest)
            {
                if (!a.StartsWith("-"))
                {
                    dev = a;
                }
            }
            dev = Phone.DevicePath(dev);
            string local = p.Local(dev);
            if (System.IO.File.Exists(local))
            {
                Out.Write(FileLine(local) + "\r\n");
                return 0;
            }
            if (!System.IO.Directory.Exists(local))
            {
                Out.Write(dev + ": No such file or directory\r\n");
                return 0;
            }
            List<string> names = new List<string>();
            foreach (string e in System.IO.Directory.GetFileSystemEntries(local))
            {
                names.Add(e);
            }
            names.Sort(StringComparer.Ordinal);
            foreach (string e in names)
            {
                if (System.IO.Directory.Exists(e))
                {
                    string owner = dev.StartsWith("/sdcard") ? "system   sdcard_rw" : "root     root";
                    Out.Write("drwxrwxr-x " + owner + "          " + Stamp(System.IO.Directory.GetLastWriteTime(e)) + " " + Path.GetFileName(e) + "\r\n");
                }
                else if (dev != "/")
                {
                    Out.Write(FileLine(e) + "\r\n");
                }
            }
            return 0;
        }

        static string FileLine(string f)
        {
            FileInfo fi = new FileInfo(f);
            return "-rwxrwxr-x system   sdcard_rw " + fi.Length.ToString().PadLeft(8) + " " + Stamp(fi.LastWriteTime) + " " + fi.Name;
        }

        static string Stamp(DateTime t)
        {
            return t.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        static int Push(Phone p, List<string> args)
        {
            if (args.Count < 2)
            {
                return Fail("adb: push requires an argument");
            }
            string src = Phone.LocalPath(args[0]);
            string dev = Phone.DevicePath(args[1]);
            if (!System.IO.File.Exists(src) && !System.IO.Directory.Exists(src))
            {
                return Fail("adb: error: cannot stat '" + src + "': No such file or directory");
            }
            string target = p.Local(dev);
            if (System.IO.Directory.Exists(target))
            {
                dev = dev.TrimEnd('/') + "/" + Path.GetFileName(src);
                target = p.Local(dev);
            }
            if (!p.Writable(dev))
            {
                Out.Write("failed to copy '" + src + "' to '" + dev + "': Read-only file system\n");
                return 1;
            }
            long size = Phone.Size(src);
            long free = dev.StartsWith("/sdcard") ? p.SdFree : p.DataFree;
            if (size > free)
            {
                Out.Write("failed to copy '" + src + "' to '" + dev + "': No space left on device\n");
                return 1;
            }
            DateTime t0 = DateTime.Now;
            Copy(src, target);
            Console.Error.WriteLine(Rate(size, t0));
            return 0;
        }

        static int Pull(Phone p, List<string> args)
        {
            if (args.Count < 1)
            {
                return Fail("adb: pull requires an argument");
            }
            string dev = Phone.DevicePath(args[0]);
            string src = p.Local(dev);
            string dst = Phone.LocalPath(args.Count > 1 ? args[1] : ".");
            if (!System.IO.File.Exists(src) && !System.IO.Directory.Exists(src))
            {
                return Fail("remote object '" + dev + "' does not exist");
            }
            if (System.IO.Directory.Exists(dst))
            {
                dst = Path.Combine(dst, Path.GetFileName(src));
            }
            DateTime t0 = DateTime.Now;
            Copy(src, dst);
            Console.Error.WriteLine(Rate(Phone.Size(src), t0));
            return 0;
        }

        static void Copy(string src, string dst)
        {
            if (System.IO.File.Exists(src))
            {
                string parent = Path.GetDirectoryName(Path.GetFullPath(dst));
                System.IO.Directory.CreateDirectory(parent);
                System.IO.File.Copy(src, dst, true);
                return;
            }
            System.IO.Directory.CreateDirectory(dst);
            foreach (string e in System.IO.Directory.GetFileSystemEntries(src))
            {
                Copy(e, Path.Combine(dst, Path.GetFileName(e)));
            }
        }

        static string Rate(long bytes, DateTime t0)
        {
            double s = Math.Max(0.001, (DateTime.Now - t0).TotalSeconds);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} KB/s ({1} bytes in {2:0.000}s)", (long)(bytes / 1024 / s), bytes, s);
        }
    }

    // The forwarded port: one PhoneServer process per local port, its id kept in tools/forward-<port>.pid.
    static class Forward
    {
        static string ServerExe
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(Forward).Assembly.Location), "PhoneServer.exe"); }
        }

        static string PidFile(string port)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Forward).Assembly.Location), "forward-" + port + ".pid");
        }

        public static int Start(Phone p, List<string> args)
        {
            if (args.Count == 2 && args[0] == "--remove" && args[1].StartsWith("tcp:"))
            {
                Stop(args[1].Substring(4));
                return 0;
            }
            if (args.Count < 2 || !args[0].StartsWith("tcp:") || !args[1].StartsWith("tcp:"))
            {
                return Fail("adb: usage: forward tcp:<local> tcp:<remote>");
            }
            string port = args[0].Substring(4);
            if (args[1] != "tcp:10000")
            {
                return Fail("error: cannot forward to " + args[1] + ": nothing listens there on the phone");
            }
            Stop(port);
            Process s = new Process();
            s.StartInfo.FileName = ServerExe;
            s.StartInfo.Arguments = "\"" + p.Dir + "\" " + port;
            s.StartInfo.UseShellExecute = false;
            // Own pipes for the server, so that it keeps none of the caller's open.
            s.StartInfo.RedirectStandardInput = true;
            s.StartInfo.RedirectStandardOutput = true;
            s.StartInfo.RedirectStandardError = true;
            s.Start();
            string ready = s.StandardOutput.ReadLine();
            if (ready != "ready")
            {
                return Fail("error: cannot bind 'tcp:" + port + "': " + s.StandardError.ReadToEnd());
            }
            System.IO.File.WriteAllText(PidFile(port), s.Id.ToString());
            return 0;
        }

        static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }

        static void Stop(string port)
        {
            string file = PidFile(port);
            if (!System.IO.File.Exists(file))
            {
                return;
            }
            int pid;
            if (int.TryParse(System.IO.File.ReadAllText(file).Trim(), out pid))
            {
                try
                {
                    // Only a PhoneServer this adb started (the id may have been reused since).
                    string cmdline = System.IO.File.ReadAllText("/proc/" + pid + "/cmdline");
                    if (cmdline.Contains("PhoneServer.exe"))
                    {
                        Process old = Process.GetProcessById(pid);
                        old.Kill();
                        old.WaitForExit(5000);
                    }
                }
                catch
                {
                }
            }
            System.IO.File.Delete(file);
        }

        public static void StopAll()
        {
            string dir = Path.GetDirectoryName(typeof(Forward).Assembly.Location);
            foreach (string f in System.IO.Directory.GetFiles(dir, "forward-*.pid"))
            {
                string name = Path.GetFileNameWithoutExtension(f);
                Stop(name.Substring("forward-".Length));
            }
        }
    }
}
