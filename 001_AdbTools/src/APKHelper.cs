using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace AdbTools
{
    /// <summary>
    /// 读取apk信息（用 apktool\aapt.exe）
    /// </summary>
    public class APKHelper
    {
        //运行 aapt d badging，返回输出
        private static string GetBadging(string apkpath)
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\apktool\\aapt.exe";
            p.StartInfo.Arguments = "d badging \"" + apkpath + "\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            strOuput = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();

            Byte[] ret = System.Text.Encoding.Default.GetBytes(strOuput);
            strOuput = System.Text.Encoding.UTF8.GetString(ret);
            return strOuput;
        }

        //取一行中 key 后面引号里的值，如 versionName='1.0'
        private static string GetValue(string info, string key)
        {
            int nStartIndex = info.IndexOf(key);
            if (nStartIndex == -1)
            {
                return "";
            }
            int nStartIndex1 = info.IndexOf('\'', nStartIndex + key.Length);
            int nLineEnd = info.IndexOf('\n', nStartIndex);
            if (nStartIndex1 == -1 || (nLineEnd != -1 && nStartIndex1 > nLineEnd))
            {
                return "";
            }
            int nEndIndex1 = info.IndexOf('\'', nStartIndex1 + 1);
            if (nEndIndex1 == -1)
            {
                return "";
            }
            return info.Substring(nStartIndex1 + 1, nEndIndex1 - nStartIndex1 - 1);
        }

        /// <summary>
        /// 读取apk的包名、软件名称、版本名称、所需SDK版本，返回 aapt 的全部输出
        /// </summary>
        public static string GetAPKInfor(string apkpath, ref string packageName, ref string softName, ref string versionName, ref string sdkVersion)
        {
            string info = GetBadging(apkpath);
            packageName = GetValue(info, "package: name=");
            versionName = GetValue(info, "versionName=");
            string sdk = GetValue(info, "sdkVersion:");
            if (sdk != "")
            {
                sdkVersion = sdk;
            }
            softName = GetValue(info, "application-label-zh_CN:");
            if (softName == "")
            {
                softName = GetValue(info, "application-label:");
            }
            if (softName == "")
            {
                softName = GetValue(info, "application: label=");
            }
            return info;
        }

        /// <summary>
        /// 取apk中的图标
        /// </summary>
        public static Bitmap GetIco(string apkpath)
        {
            string info = GetBadging(apkpath);
            string icon = "";
            foreach (string line in info.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("application-icon-") || line.StartsWith("application: "))
                {
                    string value = line.StartsWith("application: ") ? GetValue(line, "icon=") : GetValue(line, ":");
                    if (value.EndsWith(".png") || value.EndsWith(".jpg") || value.EndsWith(".gif"))
                    {
                        icon = value;
                    }
                }
            }
            if (icon == "")
            {
                return null;
            }
            ZipFile zf = null;
            try
            {
                zf = new ZipFile(apkpath);
                ZipEntry ze = zf.GetEntry(icon);
                if (ze == null)
                {
                    return null;
                }
                MemoryStream ms = new MemoryStream();
                zf.GetInputStream(ze).CopyTo(ms);
                ms.Position = 0;
                return new Bitmap(ms);
            }
            catch
            {
                return null;
            }
            finally
            {
                if (zf != null)
                {
                    zf.Close();
                }
            }
        }

        /// <summary>
        /// 目标文件已存在时，在文件名后加序号，返回不重名的路径
        /// </summary>
        public static string CopyFileReSetnameDisc(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                return path;
            }
            string dir = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path);
            int i = 1;
            string newpath = path;
            while (System.IO.File.Exists(newpath))
            {
                newpath = Path.Combine(dir, name + "(" + i + ")" + ext);
                i++;
            }
            return newpath;
        }

        /// <summary>
        /// 解压电子书包到目录，给出文本与图片的路径
        /// </summary>
        public static void UnZipEbook(string zippath, string dirpath, out string textpath, out string picpath)
        {
            textpath = "";
            picpath = "";
            if (!System.IO.Directory.Exists(dirpath))
            {
                System.IO.Directory.CreateDirectory(dirpath);
            }
            FastZip fz = new FastZip();
            fz.ExtractZip(zippath, dirpath, null);
            ZipFile zf = new ZipFile(zippath);
            try
            {
                foreach (ZipEntry ze in zf)
                {
                    if (!ze.IsFile)
                    {
                        continue;
                    }
                    string path = Path.Combine(dirpath, ze.Name);
                    if (Path.GetExtension(ze.Name).ToLower() == ".txt")
                    {
                        textpath = path;
                    }
                    else
                    {
                        picpath = path;
                    }
                }
            }
            finally
            {
                zf.Close();
            }
        }
    }
}
