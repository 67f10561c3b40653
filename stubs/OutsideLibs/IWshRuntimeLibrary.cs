// Stand-in for the COM library IWshRuntimeLibrary (Windows Script Host Object Model), as plain classes:
// WshShellClass.CreateShortcut gives a shortcut whose Save() writes the .lnk file (Shell Link binary format:
// header, then name, relative path, working directory and icon location as Unicode strings).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private const int HasName = 0x4, HasRelativePath = 0x8, HasWorkingDir = 0x10, HasIconLocation = 0x40, IsUnicode = 0x80;

        public WshShortcut(string fullName)
        {
            FullName = fullName;
            WindowStyle = 1;
        }

        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            string iconPath = IconLocation;
            int iconIndex = 0;
            if (!string.IsNullOrEmpty(iconPath) && iconPath.LastIndexOf(',') > 0)
            {
                int comma = iconPath.LastIndexOf(',');
                int.TryParse(iconPath.Substring(comma + 1).Trim(), out iconIndex);
                iconPath = iconPath.Substring(0, comma).Trim();
            }
            int flags = IsUnicode;
            if (!string.IsNullOrEmpty(Description)) flags |= HasName;
            if (!string.IsNullOrEmpty(TargetPath)) flags |= HasRelativePath;
            if (!string.IsNullOrEmpty(WorkingDirectory)) flags |= HasWorkingDir;
            if (!string.IsNullOrEmpty(iconPath)) flags |= HasIconLocation;

            using (BinaryWriter w = new BinaryWriter(new FileStream(FullName, FileMode.Create), Encoding.Unicode))
            {
                w.Write(0x4C);                                                  // HeaderSize
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray()); // LinkCLSID
                w.Write(flags);                                                 // LinkFlags
                w.Write(File.Exists(TargetPath) ? 0x20 : 0x10);                 // FileAttributes: archive or directory
                w.Write(new byte[24]);                                          // creation, access, write times
                w.Write(File.Exists(TargetPath) ? (int)new FileInfo(TargetPath).Length : 0);
                w.Write(iconIndex);
                w.Write(WindowStyle);                                           // ShowCommand
                w.Write((short)0);                                              // HotKey
                w.Write(new byte[10]);                                          // reserved
                WriteString(w, flags & HasName, Description);
                WriteString(w, flags & HasRelativePath, TargetPath);
                WriteString(w, flags & HasWorkingDir, WorkingDirectory);
                WriteString(w, flags & HasIconLocation, iconPath);
                w.Write(0);                                                     // TerminalBlock
            }
        }

        private static void WriteString(BinaryWriter w, int flag, string s)
        {
            if (flag == 0)
            {
                return;
            }
            w.Write((short)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
