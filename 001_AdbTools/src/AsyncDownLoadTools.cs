using System;
using System.Net;

namespace AdbTools
{
    /// <summary>
    /// 下载文件
    /// </summary>
    public static class AsyncDownLoadTools
    {
        //下载到指定路径，成功返回 true
        public static bool DowloadFile(string url, string savepath)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url, savepath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
