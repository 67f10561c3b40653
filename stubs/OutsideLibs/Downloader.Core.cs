// Stand-in for the Downloader.Core library: an HTTP download of FileURL into DownloadPath, written first to
// DownloadPath + ".br" and renamed when complete, reporting progress, errors and completion by events.
using System;
using System.IO;
using System.Net;

namespace Downloader.Core
{
    public class DownloadProgressEventArgs : EventArgs
    {
        public DownloadProgressEventArgs(long bytesRead, long totalBytes, string message)
        {
            BytesRead = bytesRead;
            TotalBytes = totalBytes;
            Message = message;
        }

        public long BytesRead { get; private set; }
        public long TotalBytes { get; private set; }
        public string Message { get; private set; }
    }

    public class DownloadErrorEventArgs : EventArgs
    {
    }

    public class DownloadCompleteEventArgs : EventArgs
    {
        public DownloadCompleteEventArgs(bool isSuccessfull, bool isAborted)
        {
            IsSuccessfull = isSuccessfull;
            IsAborted = isAborted;
        }

        public bool IsSuccessfull { get; private set; }
        public bool IsAborted { get; private set; }
    }

    public class Downloader
    {
        private volatile bool aborted;

        public string DownloadPath { get; set; }
        public string FileURL { get; set; }
        public string LoginUsername { get; set; }
        public string LoginPassword { get; set; }
        public string ProxyURL { get; set; }

        public event EventHandler<DownloadProgressEventArgs> DownloadProgressChanged;
        public event EventHandler<DownloadErrorEventArgs> DownloadError;
        public event EventHandler<DownloadCompleteEventArgs> DownloadCompleted;

        /// <summary>
        /// Stops a running TryDownload; it then reports completion with IsAborted set.
        /// </summary>
        public void AbortDownload()
        {
            aborted = true;
        }

        /// <summary>
        /// Downloads FileURL to DownloadPath on the calling thread.
        /// </summary>
        public void TryDownload()
        {
            aborted = false;
            string partPath = DownloadPath + ".br";
            bool success = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(FileURL);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(partPath, FileMode.Create, FileAccess.Write))
                {
                    long total = response.ContentLength;
                    long read = 0;
                    byte[] buffer = new byte[64 * 1024];
                    int n;
                    while (!aborted && (n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, n);
                        read += n;
                        OnProgress(new DownloadProgressEventArgs(read, total, "Downloading"));
                    }
                    success = !aborted;
                }
                if (success)
                {
                    if (File.Exists(DownloadPath))
                    {
                        File.Delete(DownloadPath);
                    }
                    File.Move(partPath, DownloadPath);
                }
            }
            catch (Exception)
            {
                success = false;
                EventHandler<DownloadErrorEventArgs> error = DownloadError;
                if (error != null)
                {
                    error(this, new DownloadErrorEventArgs());
                }
            }
            EventHandler<DownloadCompleteEventArgs> completed = DownloadCompleted;
            if (completed != null)
            {
                completed(this, new DownloadCompleteEventArgs(success, aborted));
            }
        }

        private void OnProgress(DownloadProgressEventArgs e)
        {
            EventHandler<DownloadProgressEventArgs> progress = DownloadProgressChanged;
            if (progress != null)
            {
                progress(this, e);
            }
        }
    }
}
