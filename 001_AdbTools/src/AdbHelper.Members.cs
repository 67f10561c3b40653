using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AdbTools
{
    public static partial class AdbHelper
    {
        public static HttpTools httpTools;
        //SD卡挂到电脑上时的盘符，如 "G:\"
        public static string ClientDiskName = string.Empty;

        //Base64 解码（UTF-8 文本）
        public static string Base64Decode(string s)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }

        //安装程序，reinstall 为真时覆盖安装
        public static ErrorType install(string filepath, bool reinstall)
        {
            if (reinstall)
            {
                return install("-r \"" + filepath + "\"");
            }
            return install(filepath);
        }

        //把手机助手客户端 jalletoPC.apk 装到选中的手机上
        public static void InstallJalletoPc()
        {
            if (selectedadc != null)
            {
                install("-r \"" + AppDomain.CurrentDomain.BaseDirectory + "jalletoPC.apk\"");
            }
        }

        //打开FTP文件管理器
        public static void OpenFtpFileManager()
        {
            try
            {
                Process.Start(Application.StartupPath + "\\FtpFileManager.exe");
            }
            catch
            {
            }
        }

        //获得歌曲标题、歌手、时长（毫秒）、大小，用安装目录的 ffmpeg.exe 读取
        public static void GetSingerName(string file, out string title, out string author, out string duration, out string filesize)
        {
            title = "";
            author = "";
            duration = "0";
            filesize = "0";
            try
            {
                filesize = GetSizeByString(new FileInfo(file).Length.ToString());
                title = Path.GetFileNameWithoutExtension(file);
                Process p = new Process();
                p.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
                p.StartInfo.Arguments = "-i \"" + file + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                string strOuput = p.StandardError.ReadToEnd();
                p.WaitForExit();
                p.Close();
                foreach (string line in strOuput.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string l = line.Trim();
                    int colon = l.IndexOf(':');
                    if (colon < 0)
                    {
                        continue;
                    }
                    string key = l.Substring(0, colon).Trim().ToLower();
                    string value = l.Substring(colon + 1).Trim();
                    if (key == "title" && value != "")
                    {
                        title = value;
                    }
                    else if (key == "artist" && author == "")
                    {
                        author = value;
                    }
                    else if (key == "duration")
                    {
                        TimeSpan ts;
                        if (TimeSpan.TryParse(value.Split(',')[0], System.Globalization.CultureInfo.InvariantCulture, out ts))
                        {
                            duration = ((long)ts.TotalMilliseconds).ToString();
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
