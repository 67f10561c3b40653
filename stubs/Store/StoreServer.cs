// Stand-in for the download store's web server (the store page and its install links, which BraneTor's
// MainForm.webBrowser1_Navigating / DownloadFile read) and for the maker's driver site (the setting DriverUrl,
// which ClientDevicesManager asks through WebDownload.DownloadThread). It serves one folder:
//   <id>.xml   one item of the store: the install XML main/{class,name,type,down_url,pic,size};
//              down_url (';'-list) and pic may name files of the folder by their bare names.
//   <files>    the files the items name.
//   <serial>.zip  the driver of the phone <serial>.
// GET /helper/soft...                  the store page: one install link per item
// GET .../helper/install/.../id/<id>/  the item's XML, its bare file names given as this server's URLs
// GET /files/<name>                    a file of the folder
// GET /dodata/drive/index?hid=<serial> the address of <serial>.zip, or an empty reply when there is none (no driver)
// Start: StoreServer.exe <store folder> [<port>, default 8090]. It listens on 127.0.0.1 only, writes
// "ready" on stdout once it listens, and runs until it is stopped.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace StoreStandIn
{
    public static class StoreServer
    {
        static string folder;
        static string baseUrl;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: StoreServer.exe <store folder> [<port>]");
                return 2;
            }
            folder = Path.GetFullPath(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1]) : 8090;
            baseUrl = "http://127.0.0.1:" + port + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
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
                HttpListenerContext c = listener.GetContext();
                Thread t = new Thread(Serve);
                t.IsBackground = true;
                t.Start(c);
            }
        }

        static void Serve(object o)
        {
            HttpListenerContext c = (HttpListenerContext)o;
            try
            {
                string path = c.Request.Url.AbsolutePath;
                if (path.StartsWith("/files/"))
                {
                    SendFile(c.Response, FileOf(WebUtility.UrlDecode(path.Substring(7))));
                }
                else if (path.Contains("/helper/install"))
                {
                    string[] seg = path.Split('/');
                    string id = null;
                    for (int i = 0; i + 1 < seg.Length; i++)
                    {
                        if (seg[i] == "id")
                        {
                            id = seg[i + 1];
                            break;
                        }
                    }
                    string item = id == null ? null : FileOf(id + ".xml");
                    if (item == null)
                    {
                        Send(c.Response, 404, "text/plain", "no such item");
                    }
                    else
                    {
                        Send(c.Response, 200, "text/xml; charset=utf-8", InstallXml(item));
                    }
                }
                else if (path == "/dodata/drive/index")
                {
                    string zip = FileOf(c.Request.QueryString["hid"] + ".zip");
                    Send(c.Response, 200, "text/plain", zip == null ? "" : ToUrl(Path.GetFileName(zip)));
                }
                else if (path.StartsWith("/helper/soft"))
                {
                    Send(c.Response, 200, "text/html; charset=utf-8", StorePage());
                }
                else
                {
                    Send(c.Response, 404, "text/plain", "not found");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                try { c.Response.Abort(); } catch { }
            }
        }

        // A file directly in the folder, or null.
        static string FileOf(string name)
        {
            if (name == "" || name.IndexOfAny(new char[] { '/', '\\' }) >= 0 || name == "." || name == "..")
            {
                return null;
            }
            string f = Path.Combine(folder, name);
            return File.Exists(f) ? f : null;
        }

        // The item's XML with its bare file names made URLs of this server.
        static string InstallXml(string item)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(item);
            XmlNode down = doc.SelectSingleNode("main/down_url");
            if (down != null)
            {
                string[] urls = down.InnerText.Split(';');
                for (int i = 0; i < urls.Length; i++)
                {
                    urls[i] = ToUrl(urls[i]);
                }
                down.InnerText = string.Join(";", urls);
            }
            XmlNode pic = doc.SelectSingleNode("main/pic");
            if (pic != null)
            {
                pic.InnerText = ToUrl(pic.InnerText);
            }
            return doc.OuterXml;
        }

        static string ToUrl(string s)
        {
            s = s.Trim();
            return s == "" || s.Contains("://") ? s : baseUrl + "files/" + Uri.EscapeDataString(s);
        }

        static string StorePage()
        {
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>下载</title></head><body><ul>\n");
            foreach (string f in Directory.GetFiles(folder, "*.xml"))
            {
                string id = Path.GetFileNameWithoutExtension(f);
                string name = id;
                string cls = "";
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(f);
                    name = doc.SelectSingleNode("main/name").InnerText;
                    cls = doc.SelectSingleNode("main/class").InnerText;
                }
                catch
                {
                    continue;
                }
                sb.Append("<li><a href=\"/helper/install/id/" + Uri.EscapeDataString(id) + "/\">" + WebUtility.HtmlEncode(name)
                    + "</a> (" + WebUtility.HtmlEncode(cls) + ")</li>\n");
            }
            sb.Append("</ul></body></html>");
            return sb.ToString();
        }

        static void Send(HttpListenerResponse r, int status, string type, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            r.StatusCode = status;
            r.ContentType = type;
            r.ContentLength64 = b.Length;
            r.OutputStream.Write(b, 0, b.Length);
            r.Close();
        }

        static void SendFile(HttpListenerResponse r, string file)
        {
            if (file == null)
            {
                Send(r, 404, "text/plain", "no such file");
                return;
            }
            using (FileStream fs = File.OpenRead(file))
            {
                r.StatusCode = 200;
                r.ContentType = "application/octet-stream";
                r.ContentLength64 = fs.Length;
                fs.CopyTo(r.OutputStream);
            }
            r.Close();
        }
    }
}
