using System;
using System.Collections.Generic;

namespace AdbTools
{
    // 手机文件树：声明在 AdbHelper 内部，免得与 System.IO.File/Directory、TaskManager.FileType 重名
    public static partial class AdbHelper
    {
        public enum FileType
        {
            Dir,
            F
        }

        public abstract class AdbObj
        {
            private string name;
            private string time;
            public string Path;

            protected AdbObj(string name, string time)
            {
                this.name = name;
                this.time = time;
            }

            public string Name
            {
                get { return name; }
            }

            public string Time
            {
                get { return time; }
            }

            public abstract FileType Ft { get; }
        }

        public class Directory : AdbObj
        {
            public List<Directory> Dirlist = new List<Directory>();
            public List<File> Filelist = new List<File>();

            public Directory(string name, string time)
                : base(name, time)
            {
            }

            public override FileType Ft
            {
                get { return FileType.Dir; }
            }
        }

        public class File : AdbObj
        {
            private string length;

            public File(string name, string time, string length)
                : base(name, time)
            {
                this.length = length;
            }

            public string Length
            {
                get { return length; }
            }

            public override FileType Ft
            {
                get { return FileType.F; }
            }
        }
    }
}
