using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace AdbTools
{
    /// <summary>
    /// 把使用统计（事件、日志、软件列表）发到统计地址（TjUrl），发不出去时不影响操作
    /// </summary>
    public class HttpTools
    {
        private string cid;
        private string version;
        private string mac;
        private string url;

        public HttpTools(string cid, string version, string mac, string url)
        {
            this.cid = cid;
            this.version = version;
            this.mac = mac;
            this.url = url;
        }

        //记录一条操作日志
        public void AddLog(string key)
        {
            Send("log", key);
        }

        //发送事件
        public void GetEvent(string name)
        {
            Send("event", name);
        }

        //发送手机软件列表
        public void SendSoftList(string list)
        {
            Send("softlist", list);
        }

        private void Send(string type, string value)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            string data = "cid=" + HttpUtility.UrlEncode(cid ?? "") + "&ver=" + HttpUtility.UrlEncode(version ?? "")
                + "&mac=" + HttpUtility.UrlEncode(mac ?? "") + "&type=" + type + "&value=" + HttpUtility.UrlEncode(value ?? "");
            ThreadPool.QueueUserWorkItem(delegate(object o)
            {
                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                        wc.UploadData(url, "POST", Encoding.UTF8.GetBytes(data));
                    }
                }
                catch
                {
                }
            });
        }
    }
}
