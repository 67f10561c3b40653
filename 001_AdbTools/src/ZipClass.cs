using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace AdbTools
{
    /// <summary>
    /// zip 压缩与解压
    /// </summary>
    public class ZipClass
    {
        /// <summary>
        /// 把文件压入 zip（文件放在包的根目录）
        /// </summary>
        /// <param name="zippath">zip 路径</param>
        /// <param name="level">压缩级别 0-9</param>
        /// <param name="blocksize">每次读取的字节数</param>
        /// <param name="files">要压缩的文件</param>
        public static bool ZipFile(string zippath, int level, int blocksize, params string[] files)
        {
            try
            {
                using (ZipOutputStream zos = new ZipOutputStream(System.IO.File.Create(zippath)))
                {
                    zos.SetLevel(level);
                    byte[] buffer = new byte[blocksize];
                    foreach (string file in files)
                    {
                        ZipEntry ze = new ZipEntry(Path.GetFileName(file));
                        ze.DateTime = DateTime.Now;
                        zos.PutNextEntry(ze);
                        using (FileStream fs = System.IO.File.OpenRead(file))
                        {
                            int n;
                            while ((n = fs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                zos.Write(buffer, 0, n);
                            }
                        }
                    }
                    zos.Finish();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解压 zip 到目录
        /// </summary>
        /// <param name="zippath">zip 路径</param>
        /// <param name="dirpath">解压目录</param>
        /// <param name="err">出错信息</param>
        public static bool UnZipFile(string zippath, string dirpath, out string err)
        {
            err = string.Empty;
            try
            {
                if (!System.IO.Directory.Exists(dirpath))
                {
                    System.IO.Directory.CreateDirectory(dirpath);
                }
                FastZip fz = new FastZip();
                fz.ExtractZip(zippath, dirpath, null);
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
    }
}
