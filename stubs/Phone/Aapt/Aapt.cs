// Stand-in for the Windows aapt.exe of the install folder (apktool/aapt.exe): hands on to Debian's
// aapt (package aapt) with the same arguments and exit code, and writes its output as the old
// Windows aapt did: CRLF line ends and, in `d badging`, all permissions as uses-permission:'<name>'
// lines one after the other where the first one stood.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace PhoneStandIn
{
    public static class Aapt
    {
        public static int Main(string[] args)
        {
            Process p = Args.Start("aapt", args, true, true);
            p.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) Console.Error.Write(e.Data + "\r\n"); };
            p.BeginErrorReadLine();
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            List<string> lines = new List<string>(text.Replace("\r\n", "\n").Split('\n'));
            if (lines.Count > 0 && lines[lines.Count - 1] == "")
            {
                lines.RemoveAt(lines.Count - 1);
            }
            if (args.Length > 0 && (args[0] == "d" || args[0] == "dump") && args.Length > 1 && args[1] == "badging")
            {
                List<string> perms = new List<string>();
                int at = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string l = lines[i];
                    if (l.StartsWith("uses-permission:") || l.StartsWith("uses-implied-permission:") || l.StartsWith("uses-permission-sdk-23:"))
                    {
                        if (!l.StartsWith("uses-implied-permission:"))
                        {
                            string name = Value(l, "name=");
                            if (name != "" && !perms.Contains(name))
                            {
                                perms.Add(name);
                            }
                        }
                        if (at < 0)
                        {
                            at = i;
                        }
                        lines.RemoveAt(i--);
                    }
                }
                for (int i = 0; i < perms.Count; i++)
                {
                    lines.Insert(at + i, "uses-permission:'" + perms[i] + "'");
                }
            }
            Stream stdout = Console.OpenStandardOutput();
            byte[] bytes = new UTF8Encoding(false).GetBytes(lines.Count == 0 ? "" : string.Join("\r\n", lines.ToArray()) + "\r\n");
            stdout.Write(bytes, 0, bytes.Length);
            stdout.Flush();
            return p.ExitCode;
        }

        static string Value(string line, string key)
        {
            int i = line.IndexOf(key);
            if (i < 0)
            {
                return "";
            }
            int a = line.IndexOf('\'', i);
            int b = a < 0 ? -1 : line.IndexOf('\'', a + 1);
            return b < 0 ? "" : line.Substring(a + 1, b - a - 1);
        }
    }
}
