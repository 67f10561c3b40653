// Helper of the aapt stand-in (apktool/aapt.exe): hands the arguments on to
// Debian's program, with Windows '\' paths written with '/'.
using System.Diagnostics;
using System.Text;

namespace PhoneStandIn
{
    public static class Args
    {
        // One command line from the arguments, quoted so that the child gets them unchanged.
        public static string Join(string[] args)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string raw in args)
            {
                string a = raw.Replace('\\', '/');
                if (sb.Length > 0)
                {
                    sb.Append(' ');
                }
                if (a.Length > 0 && a.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
                {
                    sb.Append(a);
                }
                else
                {
                    sb.Append('"').Append(a.Replace("\"", "\\\"")).Append('"');
                }
            }
            return sb.ToString();
        }

        public static Process Start(string program, string[] args, bool output, bool error)
        {
            Process p = new Process();
            p.StartInfo.FileName = program;
            p.StartInfo.Arguments = Join(args);
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = output;
            p.StartInfo.RedirectStandardError = error;
            if (output)
            {
                p.StartInfo.StandardOutputEncoding = Encoding.UTF8;
            }
            if (error)
            {
                p.StartInfo.StandardErrorEncoding = Encoding.UTF8;
            }
            p.Start();
            return p;
        }
    }
}
