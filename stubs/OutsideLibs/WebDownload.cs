// Stand-in for the WebDownload library: DownloadThread asks the driver server for the driver file of a phone and
// downloads it over HTTP into memory, reporting progress and handing the bytes to CompleteCallback;
// DriverInstaller stands in for the Windows driver install (this system needs no driver for adb).
using System;
using System.IO;
using System.Net;
using System.Text;

namespace WebDownload
{
    public delegate void DownloadCompleteHandler(byte[] dataDownloaded, bool isOk);

    public delegate void DownloadProgressHandler(int bytesSoFar, int totalBytes);

    public class DownloadThread
    {
        private string downloadUrl;
        private volatile bool closeFlg;

        public event DownloadCompleteHandler CompleteCallback;
        public event DownloadProgressHandler ProgressCallback;

        /// <summary>
        /// Asks the server at url for the driver of the device instanceId. Returns the address of the driver file,
        /// or "false" when there is none.
        /// </summary>
        public string GetDriverZip(string url, string instanceId)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url + "hid=" + Uri.EscapeDataString(instanceId ?? ""));
                request.Timeout = 15000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string reply = reader.ReadToEnd().Trim();
                    downloadUrl = reply.Length == 0 ? null : reply;
                    return downloadUrl ?? "false";
                }
            }
            catch (Exception)
            {
                downloadUrl = null;
                return "false";
            }
        }

        public void SetSavePath(string path)
        {
        }

        public void SetDownloadCloseFlg(bool close)
        {
            closeFlg = close;
        }

        /// <summary>
        /// Downloads the file GetDriverZip found. Progress goes to ProgressCallback (totalBytes -1 when the server
        /// sends no length), the bytes to CompleteCallback. A download closed by SetDownloadCloseFlg(true) reports nothing.
        /// </summary>
        public void Download()
        {
            byte[] data = null;
            bool ok = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(downloadUrl);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (MemoryStream output = new MemoryStream())
                {
                    int total = (int)response.ContentLength;
                    byte[] buffer = new byte[64 * 1024];
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        if (closeFlg)
                        {
                            return;
                        }
                        output.Write(buffer, 0, n);
                        DownloadProgressHandler progress = ProgressCallback;
                        if (progress != null)
                        {
                            progress((int)output.Length, total);
                        }
                    }
                    data = output.ToArray();
                    ok = total < 0 || data.Length == total;
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            if (closeFlg)
            {
                return;
            }
            DownloadCompleteHandler complete = CompleteCallback;
            if (complete != null)
            {
                complete(data, ok);
            }
        }
    }

    public class DriverInstaller
    {
        /// <summary>
        /// Windows installs the driver found in driverDir here. Linux talks to a phone over adb without a
        /// driver, so the install succeeds once the driver files are in place.
        /// </summary>
        public bool Install(string driverDir)
        {
            return Directory.Exists(driverDir) && Directory.GetFileSystemEntries(driverDir).Length > 0;
        }
    }
}
