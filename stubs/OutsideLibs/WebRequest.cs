// Stand-in for the WebRequest library: WebRequestThread.WebRequest(url) does an HTTP GET and returns the reply text,
// or "false" when the request fails.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace WebRequest
{
    public class WebRequestThread
    {
        public static string WebRequest(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "GET";
                request.Timeout = 15000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd().Trim();
                }
            }
            catch (Exception)
            {
                return "false";
            }
        }
    }
}
