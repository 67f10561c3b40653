using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace AdbTools
{
    /// <summary>
    /// 文件 MD5 校验
    /// </summary>
    public class MD5Tools
    {
        /// <summary>
        /// 为目录下的全部文件生成 MD5 清单（xml），s 返回清单内容
        /// </summary>
        public static void Creat_FileTree_Md5Xml(string dirpath, string xmlpath, ref string s)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("files");
            xml.AppendChild(root);
            string fullxml = Path.GetFullPath(xmlpath);
            foreach (string file in System.IO.Directory.GetFiles(dirpath, "*", SearchOption.AllDirectories))
            {
                if (Path.GetFullPath(file) == fullxml)
                {
                    continue;
                }
                XmlElement xe = xml.CreateElement("file");
                xe.SetAttribute("path", file.Substring(dirpath.Length).TrimStart('\\', '/'));
                xe.SetAttribute("md5", GetFileMd5(file));
                root.AppendChild(xe);
            }
            xml.Save(xmlpath);
            s = xml.OuterXml;
        }

        //文件的 MD5
        public static string GetFileMd5(string filepath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] hash = md5.ComputeHash(fs);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
