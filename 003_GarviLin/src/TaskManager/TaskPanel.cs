/*
 * Shows a borderless, topmost task window that lists device jobs and runs each one on a worker
 * thread. The jobs are HTTP downloads, APK installs through adb, file pulls and pushes over a TCP
 * socket or as a disc copy, ffmpeg video conversion, and opening a pulled file. Unless it finds a
 * duplicate, each public File* method builds one list row: a ListViewItem with four empty
 * sub-items, a ProcWithWord progress bar embedded in column 1, and an OperateInfo on the row's
 * Tag. It then queues the job's worker on the ThreadPool. Workers report by writing pWord.NowIndex
 * and the OperateInfo fields (isFailed, et, isFinished, clientPath), and the bar's TaskComplete
 * event marks the row finished and raises TaskCompleteEvent. State shared across jobs is static:
 * cancel flags, the latest adb and ffmpeg processes, the downloader maps, semaphores allowing
 * three pulls and three conversions at once, and locks that run installs and socket pushes one at
 * a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Downloader.Core;
using Microsoft.Win32;
using AdbTools;
using System.ComponentModel.Design.Serialization;
using System.Reflection.Emit;
using Downloader;
using WebDownload;
using GarviLin;

namespace TaskManager
{
    public class TaskPanel : Form
    {
        /// <summary>
        /// Row height in pixels, handed to listViewEx.SetItemHeight in the constructor, so every
        /// row has this height whatever its job.
        /// </summary>
        const int itemHeight = 64;
        const int limitHeight = 300;

        /// <summary>
        /// The task list. Each row's Tag holds the OperateInfo of its job, and column 1 of the row
        /// hosts that job's ProcWithWord bar, so a row, its bar and its job always point at each
        /// other.
        /// </summary>
        public ListViewEx listViewEx;
        /// <summary>
        /// Output folder for converted videos: ConverterFile writes into it, and btn_open_Click
        /// overwrites it before opening it in Explorer. It stays empty until SetSavePath or the
        /// open button runs.
        /// </summary>
        private string m_SavePath = string.Empty;
        /// <summary>
        /// Last non-empty stderr line from ffmpeg, kept by ReadFFmpegOutput while a conversion is
        /// still running.
        /// </summary>
        private string strOutPut = "";
        /// <summary>
        /// Duration text in hh:mm:ss form built by FindFileDuration, which also returns it.
        /// </summary>
        private string TotalTime = "";
        private OperatingSystem os = Environment.OSVersion;
        const int WM_ACTIVATE = 0x0006;
        const int WM_NCACTIVATE = 0x0086;


        private IContainer components;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Button btn_clear;
        private Button btn_open;

        #region 委托事件

        private delegate void UpdateStatusInvoker(bool successfull, bool aborted);
        private delegate void BooleanMethodInvoker(bool value);

        /// <summary>
        /// Signature of RemoveItemEvent, which RemoveItem raises before it stops the job behind the
        /// removed row.
        /// </summary>
        public delegate void RemoveItemHandle(object sender, OperateInfo oi);
        /// <summary>
        /// Signature of TaskCompleteEvent, which TaskComplete raises after it has marked the row
        /// finished and not failed.
        /// </summary>
        public delegate void TaskCompleteHandle(object sender, OperateInfo oi);

        public event RemoveItemHandle RemoveItemEvent;
        public event TaskCompleteHandle TaskCompleteEvent;

        //http
        private ProcWithWord converterpw = null;
        private delegate void ParamMethodInvoker(object sender, long fileSize, long progressValue, string message);
        /// <summary>
        /// One logger for the whole panel. It is created in the constructor, so the static workers
        /// test it for null before each AddLog call.
        /// </summary>
        public static HttpTools httpTools;
        #endregion
        #region 构造+析构

        /// <summary>
        /// Builds the form, labels both buttons, sets up the five columns and the row height, and
        /// creates the HttpTools logger that is shared with AdbHelper.
        /// </summary>
        public TaskPanel()
        {
            InitializeComponent(); 
            btn_clear.Text = StaticConstantWordage.TP_btn_clear;
            btn_open.Text = StaticConstantWordage.TP_btn_open;

            // Keeps the panel above other windows; OnDeactivate hides it again once another window
            // becomes active.
            TopMost = true;

            // init ListView columns
            columnHeader1.Width = 50;
            columnHeader2.Width = 200;
            columnHeader3.Width = 25;
            // Columns 4 and 5 get zero width and stay hidden. The File* methods still add four
            // sub-items to each row so that every column has a cell.
            columnHeader4.Width = 0;
            columnHeader5.Width = 0;
            listViewEx.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2,columnHeader3,columnHeader4,columnHeader5});

            listViewEx.SetItemHeight(itemHeight);

            // Turns the cross-thread check off for every control in the process. This lets
            // ThreadPool workers set bar values and Tags on rows directly; several workers set it
            // again before writing results.
            Control.CheckForIllegalCrossThreadCalls = false;

            // The logger is built from the Cid and TjUrl settings, the product version and the
            // network card's MAC address. AdbHelper.httpTools and the static field refer to the
            // same object.
            AdbHelper.httpTools = httpTools = new HttpTools(ActivedStat.GetSettingString("Cid"), Application.ProductVersion, ActivedStat.GetNetCardMacAddress(), ActivedStat.GetSettingString("TjUrl"));
        }

        ~TaskPanel()
        {
        }
        #endregion
        #region 公有方法

        /// <summary>
        /// 获取任务列表里未操作完的任务个数
        /// </summary>
        /// <returns></returns>
        public int GetUnfinishedTaskCount()
        {
            // Counts rows whose job has isFinished false. Failed rows count as well as rows still
            // running, and an empty list gives 0.
            int count = 0;
            foreach (ListViewItem lvi in listViewEx.Items)
            {
                OperateInfo info = (OperateInfo)lvi.Tag;
                if (!info.isFinished)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// 文件下载
        /// </summary>
        /// <returns></returns>
        public ProcWithWord FileDownload(OperateInfo oi)
        {
            // Adds a download row for an OperateInfo filled by the caller and starts it, or
            // returns null when a matching job is still running or has failed. The downloader is
            // put into both maps before the worker is queued, because DownLoadFileReload looks it
            // up by the OperateInfo.
            ListViewItem lvi = null;
            ListViewItem[] items = null;
            ProcWithWord pword = null;

            OperateInfo oinfo;
            // Duplicate check: each existing row's local path, without its extension, is compared
            // with the new job's. Both paths need a '.', because Remove receives the index of the
            // last dot and an index of -1 would throw.
            foreach (ListViewItem item in listViewEx.Items)
            {
                oinfo = (OperateInfo)item.Tag;

                string localpath = oinfo.localPath.Remove(oinfo.localPath.LastIndexOf("."));//移除拓展名

                string localpath2 = oi.localPath.Remove(oi.localPath.LastIndexOf("."));

                // An ebook is matched by book name instead of file name. With localPath
                // C:\books\123.txt and name Tale, the key becomes C:\books\Tale.
                if (oi.Class == FileType.Ebook)
                {
                    //电子书则按书名比较
                    string dirpath = Path.GetDirectoryName(oi.localPath);
                    localpath2 = Path.Combine(dirpath, oi.name);
                }


                // The test is Contains, not equality. An existing key C:\d\song2 contains a new
                // key C:\d\song, so the new job is refused while that job is unfinished or failed.
                // A match that finished successfully does not block the new row.
                if (localpath.Contains(localpath2))
                {
                    if (!oinfo.isFinished || oinfo.isFailed)//判断是否结束，包含完成判断,包括错误完成和成功完成
                        return null;
                }
            }

            // Builds the row: empty text in column 0 and four empty sub-items, so each of the five
            // columns has a cell.
            lvi = new ListViewItem("");//客户端名列为空
            items = new ListViewItem[1];
            pword = new ProcWithWord();
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");

            // Progress bar setup, repeated in every File* method: 188×15 pixels, a green gradient,
            // percentage text, Sum 100, starting at 0. Its item field links the bar back to its
            // row.
            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            // When the bar raises TaskComplete, TaskComplete marks this row finished and raises
            // TaskCompleteEvent.
            pword.TaskComplete += new EventHandler(TaskComplete);

            // Whatever the caller's OperateInfo held before, the job starts not finished, not
            // failed, not a retry and with no error. It then points at the bar and the row, and
            // the row's Tag points back at it.
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            oi.pWord = pword;
            oi.lvi = lvi;
            oi.et = ErrorType.Noting;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            // The new row is last, so its index is Count - 1 right after AddRange, and the bar is
            // embedded in column 1 of that row.
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);

            // One Downloader per job, with no login and no proxy. Its progress, error and
            // completion events go to the handlers below, which find the job again through
            // mapDownloadToItem.
            Downloader.Core.Downloader downloader = new Downloader.Core.Downloader();
            downloader.DownloadPath = oi.localPath;
            downloader.FileURL = oi.url;
            downloader.LoginPassword = null;
            downloader.LoginUsername = null;
            downloader.ProxyURL = null;
            downloader.DownloadProgressChanged += new EventHandler<DownloadProgressEventArgs>(downloader_DownloadProgressChanged);
            downloader.DownloadError += new EventHandler<DownloadErrorEventArgs>(downloader_DownloadError);
            downloader.DownloadCompleted += new EventHandler<DownloadCompleteEventArgs>(downloader_DownloadCompleted);

            // Both directions are stored. RemoveItem and DownLoadFileReload go from the
            // OperateInfo to the downloader, and the event handlers go from the downloader back to
            // the OperateInfo.
            mapItemToDownload[oi] = downloader;
            mapDownloadToItem[downloader] = oi;
            listViewEx.Refresh();
            
            // TryDownload runs on a pool thread, so the bar is returned at once, before any data
            // arrives.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DownLoadFileReload), oi);
            return pword;
        }

        private void downloader_DownloadProgressChanged(object sender, DownloadProgressEventArgs e)
        {
            // Forwards the event's byte counts and message to UpdateProgress, keeping the
            // downloader as sender for the map lookup.
            UpdateProgress(sender, e.BytesRead, e.TotalBytes, e.Message);
        }

        private void UpdateProgress(object sender, long bytesRead, long totalBytes, string message)
        {
            // Turns byte counts into a 0–100 bar value for the job found through
            // mapDownloadToItem. When either count is 0 or less, as while the size is still
            // unknown, the bar is set back to 0.
            Downloader.Core.Downloader downloder = sender as Downloader.Core.Downloader;
            OperateInfo oi = mapDownloadToItem[downloder] as OperateInfo;

            if (bytesRead > 0 && totalBytes > 0)
            {

                double kbr = bytesRead / 1024;
                double kbt = totalBytes / 1024;

                // Multiplies before dividing so the long division keeps its precision: 524288 of
                // 2097152 bytes gives 52428800 / 2097152 = 25.
                int progressValue = Convert.ToInt32((bytesRead * 100) / totalBytes);

                // RemoveItem sets this map entry to null, so a late event for a removed job
                // changes nothing.
                if (oi != null)
                {
                    oi.pWord.NowIndex = progressValue;
                }
            }
            else
            {
                if (oi != null)
                {
                    oi.pWord.NowIndex = 0;
                }
            }
        }

        private void downloader_DownloadCompleted(object sender, DownloadCompleteEventArgs e)
        {
            DownloadFinished(sender, e.IsSuccessfull, e.IsAborted);
        }

        /// <summary>
        /// Handles the end of a download. On success, a job with GoOnWorking set is reset and
        /// handed to the step its Class calls for (a push, an install or ebook packing); without it
        /// the row is marked done at 100. On failure the job is marked failed with 下载失败, after the
        /// partial .br file is removed when the download was aborted.
        /// </summary>
        private void DownloadFinished(object sender, bool successfull, bool aborted)
        {
            Downloader.Core.Downloader downloader = sender as Downloader.Core.Downloader;
            OperateInfo oi = mapDownloadToItem[downloader] as OperateInfo;

            if (successfull)
            {
                if (oi.GoOnWorking)//下载成功,满足条件则继续操作
                {
                    oi.isFailed = false;
                    oi.et = ErrorType.Noting;
                    oi.pWord.NowIndex = 0;
                    oi.isFinished = false;

                    if (oi.lvi != null && oi.lvi.ListView != null)
                    {
                        oi.lvi.ListView.Refresh();
                    }

                    // Class picks the follow-up step and ft records what kind of push follows.
                    // File and FileDownload have no follow-up step, so those rows stay reset at 0
                    // and unfinished.
                    switch (oi.Class)
                    {
                        case FileType.File:
                        case FileType.FileDownload:
                            {

                            } break;
                        case FileType.Image:
                            {
                                // Image, audio and video take the same path. The row becomes a
                                // filePush job and is pushed on this thread, and the type and ft
                                // set here are what RetryItem uses if the push fails.
                                oi.type = OperateType.filePush;
                                oi.ft = FileType.Image;
                                oi.lvi.Tag = oi;
                                PushFile(oi);
                            }break;

                        case FileType.Audio:
                            {
                                oi.type = OperateType.filePush;
                                oi.ft = FileType.Audio;
                                oi.lvi.Tag = oi;
                                PushFile(oi);
                            }break;
                        case FileType.Video:
                            {
                                oi.type = OperateType.filePush;
                                oi.ft = FileType.Video;
                                oi.lvi.Tag = oi;
                                PushFile(oi);
                            }break;
                        // Software and Game both install through adb on this thread, and both are
                        // recorded with ft Software.
                        case FileType.Software:
                        case FileType.Game:
                            {
                                oi.type = OperateType.install;
                                oi.ft = FileType.Software;
                                oi.lvi.Tag = oi;
                                install(oi);
                            }
                            break;
                        // For WifiSoftware, PushFileUSB creates a download folder on the device
                        // first and, on a WPB network, asks the device to install the file after
                        // the transfer.
                        case FileType.WifiSoftware:
                            {
                                oi.type = OperateType.filePush;
                                oi.ft = FileType.WifiSoftware;
                                oi.lvi.Tag = oi;
                                PushFile(oi);
                            } break;
                        case FileType.Ebook:    //电子书改为线上文本后，电子书需要先打zip压缩包
                            {
                                // Packs the text and the cover into dir\name.zip, and reuses that
                                // zip unchanged if it already exists. Example: localPath
                                // C:\dl\123.tmp with name Tale gives C:\dl\Tale.zip and the text
                                // C:\dl\Tale.txt; a pic URL ending in .jpg gives the cover
                                // C:\dl\Tale.jpg.
                                string dirpath = Path.GetDirectoryName(oi.localPath);

                                string zippath = Path.Combine(dirpath, oi.name + ".zip");
                                if (!File.Exists(zippath))
                                {
                                    //图片保存路径
                                    string savezippath = dirpath + "\\" + oi.name + Path.GetExtension(oi.pic);
                                    string ebookcontent = Path.GetDirectoryName(oi.localPath) + "\\" + oi.name + ".txt";
                                    //local内容复制至content
                                    if (Path.GetFullPath(oi.localPath) != Path.GetFullPath(ebookcontent))
                                    {
                                        // Copied, not moved, so the downloaded file stays where it
                                        // is; the third argument overwrites a leftover copy.
                                        File.Copy(oi.localPath, ebookcontent, true);
                                    }
                                    //资源下载
                                    if (AsyncDownLoadTools.DowloadFile(oi.pic, savezippath) == true)
                                    {
                                        // From here oi.pic holds the local cover path instead of
                                        // its source, and the cover goes into the zip with the
                                        // text.
                                        oi.pic = savezippath;

                                        //续打包含图片
                                        AdbTools.ZipClass.ZipFile(zippath, 9, 100 * 1024, ebookcontent, oi.pic);
                                    }
                                    else
                                    {
                                        //不含图片
                                        AdbTools.ZipClass.ZipFile(zippath, 9, 100 * 1024, ebookcontent);
                                    }



                                    // Only a temporary copy is deleted. When the download already
                                    // was dir\name.txt, it is kept.
                                    if (Path.GetFullPath(oi.localPath) != Path.GetFullPath(ebookcontent))
                                    {
                                        File.Delete(ebookcontent);
                                    }
                                }
                                // From here the job is an ebook push of the zip. RetryItem
                                // recognises this state by ft Ebook and the .zip ending and
                                // re-queues PushFileEbook.
                                oi.localPath = zippath;
                                oi.type = OperateType.filePush;
                                oi.ft = FileType.Ebook;
                                oi.lvi.Tag = oi;
                                PushFileEbook(oi);
                            } break;
                    }
                }
                else
                {
                    // No follow-up step is wanted, so the bar is set to full and the row counts as
                    // finished.
                    oi.pWord.NowIndex = 100;
                    oi.isFinished = true;
                    oi.lvi.Tag = oi;
                }
            }
            else
            {
                // An aborted download leaves its partial data in DownloadPath + .br, which is
                // removed here. Application.DoEvents first processes the pending window messages.
                if (aborted)
                {
                    Application.DoEvents();
                    if (File.Exists(downloader.DownloadPath + ".br"))
                    {
                        File.Delete(downloader.DownloadPath + ".br");
                    }
                }

                // The job stays unfinished and is marked failed, which is the state GoOnWorking()
                // looks for when it retries rows.
                if (oi != null)
                {//下载错误
                    oi.isFailed = true;
                    oi.et = ErrorType.下载失败;
                    oi.isFinished = false;
                    oi.lvi.Tag = oi;
                }
            }
        }

        /// <summary>
        /// Marks the job failed with 下载失败 on a downloader error and repaints the list so the row
        /// shows it; isFinished is not touched. For a row already taken out of the list, only the
        /// flags change.
        /// </summary>
        private void downloader_DownloadError(object sender, DownloadErrorEventArgs e)
        {
            Downloader.Core.Downloader downloader = sender as Downloader.Core.Downloader;
            OperateInfo oi = mapDownloadToItem[downloader] as OperateInfo;

            if (oi != null && oi.lvi != null)
            {
                oi.et = ErrorType.下载失败;
                oi.isFailed = true;
                oi.lvi.Tag = oi;
                if (oi.lvi.ListView != null)
                {
                    oi.lvi.ListView.Invalidate(true);
                }
            }
        }

   
        /// <summary>
        /// 安装
        /// </summary>
        /// <param name="localPath"></param>
        /// <returns></returns>
        public ProcWithWord FileInstall(string localPath)
        {
            // Returns null while an earlier row whose localPath contains this path is unfinished
            // or failed. Otherwise it builds a row the same way as the other File* methods and
            // queues install with a new OperateInfo of type install.
            foreach (ListViewItem lvi in listViewEx.Items)
            {
                OperateInfo info = (OperateInfo)lvi.Tag;
                if (info.localPath.Contains(localPath))
                {
                    if (!info.isFinished || info.isFailed)//判断是否结束，包含完成判断,包括错误完成和成功完成
                        return null;
                }
            }

            ListViewItem lvi2 = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi2.SubItems.Add("");
            lvi2.SubItems.Add("");
            lvi2.SubItems.Add("");
            lvi2.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi2;
            pword.TaskComplete += new EventHandler(TaskComplete);

            // A new job for an APK on the PC: ft Software, no client path, both resolutions 0.
            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.install;
            oi.localPath = localPath;
            oi.clientPath = string.Empty;
            oi.pWord = pword;
            oi.ft = FileType.Software;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi2;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi2.Tag = oi;
            lvi2.ImageIndex = 0;
            items[0] = lvi2;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            // install takes the insobj lock, so queued installs run one after another in whatever
            // order the pool starts them.
            ThreadPool.QueueUserWorkItem(new WaitCallback(install), oi);
            return pword;
        }

        /// <summary>
        /// 提取文件
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="clientPath"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public ProcWithWord FilePull(string localPath, string clientPath, FileType ft)
        {


            // Adds a row that copies clientPath from the device to localPath over the socket
            // through PullFile. No duplicate check is made here.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.filePull;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            // PullFile waits on spPull, so a fourth pull waits until one of the three running
            // pulls ends.
            ThreadPool.QueueUserWorkItem(new WaitCallback(PullFile), oi);
            return pword;
        }

        public ProcWithWord FilePulldisc(string localPath, string clientPath, FileType ft)
        {


            // The same row as FilePull but with type FilePulldisc. PullFiledisc copies clientPath
            // with File.Copy, so here clientPath must be a path the PC can open.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.FilePulldisc;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            ThreadPool.QueueUserWorkItem(new WaitCallback(PullFiledisc), oi);
            return pword;
        }
        /// <summary>
        /// Allows three PullFile runs at a time and starts with all three slots free; each run
        /// returns its slot in its finally block.
        /// </summary>
        static Semaphore spPull = new Semaphore(3, 3);

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="localPath"></param>
        /// <returns></returns>
        public ProcWithWord FilePush(string localPath, string clientPath, FileType ft)
        {
            // Adds a push row from localPath to clientPath and queues PushFile, which picks the
            // socket or the disc route from the selected device's SD card state when it runs.
            // GoOnWorking is false, so GoOnWorking() does not retry a failed push.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.filePush;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            oi.GoOnWorking = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            ThreadPool.QueueUserWorkItem(new WaitCallback(PushFile), oi);
            return pword;
        }

        /// <summary>
        /// 文件上传硬盘
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="clientPath"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public ProcWithWord FilePushdisc(string localPath, string clientPath, FileType ft)
        {
            // A push row of type FilePushdisc. It skips PushFile's check and always copies with
            // PushFiledisc, and retries take the same route.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.FilePushdisc;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            ThreadPool.QueueUserWorkItem(new WaitCallback(PushFiledisc), oi);
            return pword;
        }



        /// <summary>
        /// 电子书
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="clientPath"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public ProcWithWord FilePushEbook(string localPath, string clientPath, FileType ft)
        {
            // An ebook push row: typed filePush like any other push but queued to PushFileEbook.
            // RetryItem sends it back there only while ft is Ebook and localPath ends with .zip;
            // otherwise a retry uses PushFile.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);


            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.filePush;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            oi.GoOnWorking = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            ThreadPool.QueueUserWorkItem(new WaitCallback(PushFileEbook), oi);
            return pword;
        }

        /// <summary>
        /// 文件转换
        /// </summary>
        /// <param name="sPath"></param>
        /// <returns></returns>
        public ProcWithWord FileConverter(string sPath, string dPath, int nXResolution, int nYResolution)
        {
            // Adds a conversion row. localPath is the source video, the file name of clientPath
            // names the output, and the two resolutions go to ffmpeg's -s option. ft is Video, so
            // the converted file is later pushed as a video.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.converter;
            oi.localPath = sPath;
            oi.clientPath = dPath;
            oi.pWord = pword;
            oi.ft = FileType.Video;
            oi.et = ErrorType.Noting;
            oi.XResolution = nXResolution;
            oi.YResolution = nYResolution;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            // ConverterFile is an instance method because it reads m_SavePath and refreshes
            // listViewEx.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ConverterFile), oi);
            return pword;
        }

        public ProcWithWord FileOpen(string localPath, string clientPath, FileType ft)
        {
            // Adds a row that pulls the file and opens it once the pull has filled the bar;
            // OpenFile runs PullFile on its own pool thread. RetryItem has no branch for fileOpen,
            // so retrying such a row resets it but queues nothing.
            ListViewItem lvi = new ListViewItem("");
            ListViewItem[] items = new ListViewItem[1];
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            ProcWithWord pword = new ProcWithWord();

            pword.BackColor = Color.White;
            pword.BeginLinearGradient = Color.FromArgb(139, 196, 89);
            pword.EndLinearGradient = Color.FromArgb(92, 149, 42);
            pword.IndexColor = Color.Red;
            pword.Name = "procWithWord1";
            pword.Pt = PrcType.LinearGradien;
            pword.ShowText = true;
            pword.ShowTextStaly = ShowTextStatly.Prc;
            pword.Size = new Size(188, 15);
            pword.Sum = 100;
            pword.NowIndex = 0;
            pword.item = lvi;
            pword.TaskComplete += new EventHandler(TaskComplete);

            OperateInfo oi = new OperateInfo();
            oi.type = OperateType.fileOpen;
            oi.localPath = localPath;
            oi.clientPath = clientPath;
            oi.pWord = pword;
            oi.ft = ft;
            oi.et = ErrorType.Noting;
            oi.XResolution = 0;
            oi.YResolution = 0;
            oi.lvi = lvi;
            oi.isFinished = false;
            oi.isFailed = false;
            oi.isRetry = false;
            lvi.Tag = oi;
            lvi.ImageIndex = 0;
            items[0] = lvi;
            listViewEx.Items.AddRange(items);
            int rowid = listViewEx.Items.Count - 1;
            listViewEx.AddEmbeddedControl(pword, 1, rowid);
            listViewEx.Refresh();

            ThreadPool.QueueUserWorkItem(new WaitCallback(OpenFile), oi);
            return pword;
        }

        /// <summary>
        /// 设置文件保存路径
        /// </summary>
        /// <param name="path"></param>
        public void SetSavePath(string path)
        {
            // Only stores the folder; ConverterFile reads it when a conversion starts, and
            // btn_open_Click replaces it on each click.
            m_SavePath = path;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// Draws a 1-pixel grey frame because the form has no border. Width - 1 and Height - 1 keep
        /// the right and bottom lines inside the form, since DrawRectangle covers one pixel beyond
        /// its size.
        /// </summary>
        private void TaskPanel_Paint(object sender, PaintEventArgs e)
        {
            // draw border
            Rectangle rt = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            Pen p = new Pen(Color.FromArgb(130, 135, 144), 1);
            e.Graphics.DrawRectangle(p, rt);
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Removes rows whose job is finished or whose bar has reached 100. It walks from the
            // last index down so that each removal leaves the indexes still to be visited
            // unchanged; running and failed rows stay.
            int iItemCount = listViewEx.Items.Count - 1;
            for (int i = iItemCount; i >= 0; i--)
            {
                ListViewItem info = listViewEx.Items[i];
                OperateInfo oi = (OperateInfo)info.Tag;
                if (oi.isFinished || oi.pWord.NowIndex == 100)
                {
                    listViewEx.RemoveItem(i);
                }
            }
        }

        private void TaskPanel_Load(object sender, EventArgs e)
        {
            // The images are set on Load because InitializeComponent leaves all of them null.
            listViewEx.ImageAudio = StaticImageTools.TaskmanagerAudio;
            listViewEx.ImageComplete = StaticImageTools.TaskmanagerComplete;
            listViewEx.ImageFile = StaticImageTools.TaskmanagerFile;
            listViewEx.ImageEbook = StaticImageTools.TaskmanagerEbook;
            listViewEx.ImagePicture = StaticImageTools.Taskmanagerpicture;
            listViewEx.ImageRemoveDown = StaticImageTools.TaskmanagerRemoveDown;
            listViewEx.ImageRemoveNomal = StaticImageTools.TaskmanagerRemoveNormal;
            listViewEx.ImageRemoveOver = StaticImageTools.TaskmanagerRemoveHover;
            listViewEx.ImageSofeware = StaticImageTools.TaskmanagerSofeware;
            listViewEx.ImageVideo = StaticImageTools.TaskmanagerVideo;
            listViewEx.ImageFileDownload = StaticImageTools.TaskmanagerFileDownload;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // The panel hides itself as soon as another window is activated, so it behaves like a
            // pop-up.
            base.Hide();
            base.OnDeactivate(e);
        }


        private void btn_open_Click(object sender, EventArgs e)
        {
            // Sets the save folder to the configured save path plus \Download, creates it if it is
            // missing and opens it in Explorer. This also changes where ConverterFile writes its
            // next output.
            SetSavePath(SettingTools.Configration.Savepath + "\\Download");
            if (m_SavePath != null)
            {
                if (!Directory.Exists(m_SavePath))
                {
                    Directory.CreateDirectory(m_SavePath);
                }

                Process.Start("explorer", m_SavePath);
            }
        }

        /// <summary>
        /// 任务完成回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskComplete(object sender, EventArgs e)
        {
            // Finds the row that holds the bar which raised the event, marks its job finished and
            // not failed, repaints, and raises TaskCompleteEvent with that job. A sender that is
            // not in the list is ignored, and any exception, including one from a handler, is
            // swallowed.
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                int rownum = listViewEx.GetRowByControl((Control)sender);
                if ((rownum >= 0) && (rownum < listViewEx.Items.Count))
                {
                    ListViewItem item = listViewEx.Items[rownum];
                    OperateInfo info = (OperateInfo)item.Tag;
                    info.isFinished = true;
                    info.isFailed = false;
                    item.Tag = info;
                    listViewEx.Refresh();
                    TaskCompleteEvent(sender, info);
                }
            }
            catch {
            }
        }

        /// <summary>
        /// 对item进行删除操作后，相关线程的处理
        /// </summary>
        /// <param name="oi"></param>
        private void RemoveItem(object sender, OperateInfo oi)
        {
            // Runs when the list asks to remove a row. Listeners hear of it first; an unfinished
            // job is then stopped according to its type, and a finished job needs nothing more.
            try
            {
                RemoveItemEvent(sender, oi);

                if (oi.isFinished)
                {
                    return;
                }

                // Conversion and install kill their external process; pull and push set the static
                // cancel flag that every running transfer loop of that kind reads; a download is
                // aborted.
                OperateType type = oi.type;

                if (type == OperateType.converter)
                {
                    //converter
                    if (converterlvi == oi.lvi)
                    {
                        // Progress is reset before the kill because ReadFFmpegOutput only accepts
                        // values above it; left high, the next conversion's bar would not move
                        // until it passed that value. cp and ip are only killed when the removed
                        // row is the latest conversion or install row.
                        if (cp != null && !cp.HasExited)
                        {
                            Progress = 0;
                            cp.Kill();
                            cp = null;
                        }
                    }
                }
                else if (type == OperateType.install)
                {
                    //install
                    if (installlvi == oi.lvi)
                    {
                        if (ip != null && !ip.HasExited)
                        {
                            ip.Kill();
                            ip = null;
                        }
                    }
                }
                else if (type == OperateType.filePull)
                {
                    //filepull
                    isPullCancel = true;
                }
                else if (type == OperateType.filePush)
                {
                    //filepush
                    isPushCancel = true;
                }
                else if (type == OperateType.fileDownload)
                {
                    //fileDownload
                    Downloader.Core.Downloader dl;
                    // The map entries are set to null, not removed, so later events from this
                    // downloader find no OperateInfo in UpdateProgress and
                    // downloader_DownloadError.
                    dl= mapItemToDownload[oi] as Downloader.Core.Downloader;
                    
                    dl.AbortDownload();
                    mapItemToDownload[oi] = null;
                    mapDownloadToItem[dl] = null;
                }
            }
            catch
            {
                // When anything above throws, the current conversion and install processes are
                // killed whichever row was removed.
                if (cp != null)
                {
                    Progress = 0;
                    cp.Kill();
                }

                if (ip != null)
                {
                    ip.Kill();
                }
            }
        }
        #endregion

        public void StopAllOperation()
        {
            // Kills a running adb install, sets the install error to 请等待连机, raises both transfer
            // cancel flags, releases spInstall and repaints. Any exception from these steps is
            // swallowed.
            try
            {
                if (ip != null && !ip.HasExited)
                {
                    ip.Kill();
                    ip = null;
                }
                // ThreadInstallProgress stops on any value other than Noting, and install copies
                // this error into the job when it reads installet afterwards.
                installet = ErrorType.请等待连机;

                isPullCancel = true;
                isPushCancel = true;

                spInstall.ReleaseMutex();

                this.Refresh();
            }
            catch
            {
            }
        }

        public void GoOnWorking()
        {
            // Restarts each failed row whose job has GoOnWorking set, in list order, through
            // RetryItem.
            int count = listViewEx.Items.Count;
            for (int i = 0; i < count; i++)
            {
                ListViewItem lvi = listViewEx.Items[i];
                OperateInfo oi = (OperateInfo)lvi.Tag;
                if (oi.GoOnWorking && oi.isFailed)
                {
                    RetryItem(oi);
                }
            }
        }

        /// <summary>
        /// 重试
        /// </summary>
        /// <param name="oi"></param>
        private void RetryItem(OperateInfo oi)
        {
            // Clears the error, resets the bar to 0, flags the job as a retry and queues the
            // worker that matches its type. The ebook test must come before the plain filePush
            // branch, because both carry type filePush.
            ListViewItem lvi = oi.lvi;

            oi.isFailed = false;
            oi.et = ErrorType.Noting;
            oi.pWord.NowIndex = 0;

            oi.isRetry = true;

            // oi.lvi is the list's own item, so this sets the same Tag again. The row must still
            // be in the list, because Index is -1 once it has been removed.
            listViewEx.Items[oi.lvi.Index].Tag = oi;

            if (oi.type == OperateType.install)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(install), oi);
            }
            else if (oi.type == OperateType.filePull)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PullFile), oi);
            }
            else if (oi.type == OperateType.filePush && oi.ft == FileType.Ebook && oi.localPath.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PushFileEbook), oi);
            }
            else if (oi.type == OperateType.filePush)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PushFile), oi);
            }
            else if (oi.type == OperateType.converter)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(ConverterFile), oi);
            }
            else if (oi.type == OperateType.fileDownload)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(DownLoadFileReload), oi);
            }
            else if (oi.type == OperateType.FilePulldisc)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PullFiledisc), oi);
            }
            else if (oi.type == OperateType.FilePushdisc)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(PushFiledisc), oi);
            }
           
            listViewEx.Refresh();
        }

        private void ResetPos(object sender, EventArgs e)
        {
            // Resizes the panel to the list height plus 36 pixels while keeping its bottom edge
            // fixed, then puts both buttons 30 pixels above the bottom of the client area. Top is
            // computed from the old Bottom before Height changes: Bottom 800 and a list of 128
            // give Top 636 and Height 164.
            btn_open.Hide();
            btn_clear.Hide();
            this.Top = this.Bottom - listViewEx.Height - 36;
            this.Height = listViewEx.Height + 36;
            Point p = btn_open.Location;
            btn_open.Location = new Point(p.X, this.ClientRectangle.Bottom - 30);
            p = btn_clear.Location;
            btn_clear.Location = new Point(p.X, this.ClientRectangle.Bottom - 30);
            btn_open.Show();
            btn_clear.Show();
            this.Refresh();
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 300×100 form, two buttons at y 70, and a 300×64
        /// owner-drawn list in detail view without headers. The list's ResetPos, retry and remove
        /// events are connected to this form's handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_open = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.listViewEx = new TaskManager.ListViewEx();
            this.SuspendLayout();
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(12, 70);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(100, 23);
            this.btn_clear.TabIndex = 1;
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_open
            // 
            this.btn_open.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(135)))), ((int)(((byte)(144)))));
            this.btn_open.Location = new System.Drawing.Point(188, 70);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new System.Drawing.Size(100, 23);
            this.btn_open.TabIndex = 2;
            this.btn_open.UseVisualStyleBackColor = true;
            this.btn_open.Click += new System.EventHandler(this.btn_open_Click);
            // 
            // listViewEx
            // 
            this.listViewEx.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewEx.ImageAudio = null;
            this.listViewEx.ImageComplete = null;
            this.listViewEx.ImageEbook = null;
            this.listViewEx.ImageFile = null;
            this.listViewEx.ImageFileDownload = null;
            this.listViewEx.ImagePicture = null;
            this.listViewEx.ImageRemoveDown = null;
            this.listViewEx.ImageRemoveNomal = null;
            this.listViewEx.ImageRemoveOver = null;
            this.listViewEx.ImageSofeware = null;
            this.listViewEx.ImageVideo = null;
            this.listViewEx.Location = new System.Drawing.Point(0, 0);
            this.listViewEx.MultiSelect = false;
            this.listViewEx.Name = "listViewEx";
            this.listViewEx.OwnerDraw = true;
            this.listViewEx.Size = new System.Drawing.Size(300, 64);
            this.listViewEx.TabIndex = 0;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.View = System.Windows.Forms.View.Details;
            this.listViewEx.ResetPos += new System.EventHandler(this.ResetPos);
            this.listViewEx.RetryItemEvent += new TaskManager.ListViewEx.RetryItemHandle(this.RetryItem);
            this.listViewEx.RemoveItemEvent += new TaskManager.ListViewEx.RemoveItemHandle(this.RemoveItem);
            // 
            // TaskPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.btn_open);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.listViewEx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TaskPanel";
            this.ShowInTaskbar = false;
            this.Text = "TaskPanel";
            this.Load += new System.EventHandler(this.TaskPanel_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TaskPanel_Paint);
            this.ResumeLayout(false);

        }
        #region 其他

        #region 文件安装
        /// <summary>
        /// State of the single install that runs at a time. It is static so the adb output handler
        /// and the progress thread can reach it: the job, its row, its bar, the temporary APK copy
        /// and the error found so far.
        /// </summary>
        static OperateInfo installoi = null;
        static ListViewItem installlvi = null;
        static ProcWithWord installpw = null;
        static string newfilepath = String.Empty;
        static ErrorType installet = ErrorType.Noting;
        static Mutex spInstall = new Mutex();
        /// <summary>
        /// Lock that makes install calls run one after another, so the static fields above always
        /// describe a single job.
        /// </summary>
        static Object insobj = new object();
        /// <summary>
        /// Installs localPath on the selected device with adb and reports through the shared static
        /// fields. While a progress thread moves the bar, adb's output decides the result.
        /// Afterwards an error is copied into the job and logged, or a successful install is
        /// logged.
        /// </summary>
        public static void install(Object o)
        {
            lock (insobj)
            {
                try
                {
                    installoi = (OperateInfo)o;
                    installlvi = installoi.lvi;

                    // Reset on each run so the previous job's error does not carry over into this
                    // one.
                    installet = ErrorType.Noting;

                    installpw = installoi.pWord;

                    // A row that was removed before the install began is skipped, and nothing is
                    // logged.
                    if (installoi.lvi == null || (installoi.lvi != null && installoi.lvi.ListView == null))
                        return;



                    // With no device, the job fails with 请等待连机 and adb is not started.
                    if (!AdbHelper.iffindClient || AdbHelper.selectedadc == null)
                    {
                        //等待连机 
                        installet = ErrorType.请等待连机;
                    }
                    else
                    {
                        installoi.lvi.ListView.Refresh();

                        //nowindex线程
                        newfilepath = string.Empty;
                        // newfilepath is cleared first, so this job never deletes the previous
                        // job's temporary file. The progress thread starts before adb so the bar
                        // moves while adb runs.
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadInstallProgress));
                        thread.IsBackground = true;
                        thread.Start(o);

                        ip = new Process();
                        ip.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"tools\adb.exe";
                        // -s selects the device by its adb id; -r is added when the Rinstall
                        // setting is on.
                        ip.StartInfo.Arguments = "-s " + AdbHelper.selectedadc.AdbId + " ";

                        String PackagePath = installoi.localPath;
                        string install = "install \"";

                        if (SettingTools.Configration.Rinstall)
                        {
                            install = "install -r \"";
                        }

                        // When AdbHelper.CheackStrContainChinese returns false for the package
                        // path, adb gets a copy under a folder in CommonApplicationData with a new
                        // GUID name; otherwise the original path is used. The copy is deleted when
                        // adb ends or earlier, when adb reports Success.
                        if (!AdbHelper.CheackStrContainChinese(PackagePath))
                        {
                            newfilepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\BraneTor\" + Guid.NewGuid().ToString() + ".apk";
                            if (!Directory.Exists(Path.GetDirectoryName(newfilepath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(newfilepath));
                            }

                            File.Copy(PackagePath, newfilepath, true);
                            ip.StartInfo.Arguments += install + newfilepath + "\"";
                        }
                        else
                        {
                          
                            ip.StartInfo.Arguments += install + PackagePath + "\"";
                        }

                        // Redirected output requires UseShellExecute to be false, and no console
                        // window is shown.
                        ip.StartInfo.UseShellExecute = false;
                        ip.StartInfo.RedirectStandardInput = true;
                        ip.StartInfo.RedirectStandardOutput = true;
                        ip.StartInfo.RedirectStandardError = true;
                        ip.StartInfo.CreateNoWindow = true;
                        ip.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        ip.Start();
                        // Lines from both stdout and stderr go to process_OutputDataReceived,
                        // which turns known adb messages into installet.
                        ip.BeginOutputReadLine();
                        ip.BeginErrorReadLine();
                        ip.OutputDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                        ip.ErrorDataReceived += new DataReceivedEventHandler(process_OutputDataReceived);
                        // Waits at most 300000 ms (five minutes). A process still running then is
                        // not killed here.
                        ip.WaitForExit(300000);

                        if (!String.IsNullOrEmpty(newfilepath) && File.Exists(newfilepath))
                        {
                            File.Delete(newfilepath);
                        }

                    }

                    // installet now holds whatever the output handler, the progress thread or
                    // StopAllOperation set. Any value other than Noting fails the row and logs
                    // install_ plus the error name.
                    if (installet != ErrorType.Noting)
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        installoi.et = installet;
                        installoi.isFailed = true;
                        installlvi.Tag = installoi;

                        if (httpTools != null)
                        {
                            httpTools.AddLog(KeyClass.Transmit.ToString() + "|install_" + installet.ToString());
                        }
                    }
                    else
                    {
                        if (httpTools != null)
                        {
                            httpTools.AddLog(KeyClass.install.ToString());
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private static void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Maps one line of adb output to installet, only while no result is set yet. The
            // checks run in the order written and the first match wins. Success sets the bar to
            // 100, deletes the temporary APK and kills adb, which lets the wait in install return.
            try
            {
                if (!String.IsNullOrEmpty(e.Data))
                {
                    if (installet == ErrorType.Noting)
                    {
                        if (e.Data.Contains("INSTALL_FAILED_ALREADY_EXISTS"))
                        {
                            installet = ErrorType.文件已存在;
                        }
                        else if (e.Data.Contains("INSTALL_FAILED_INSUFFICIENT_STORAGE"))
                        {
                            //手机内存不足
                            installet = ErrorType.手机内存不足;
                        }
                        else if (e.Data.Contains("INSTALL_FAILED_OLDER_SDK"))
                        {
                            //手机版本过低
                            installet = ErrorType.手机版本过低;
                        }
                        else if (e.Data.Contains("INSTALL_FAILED"))
                        {
                            //安装失败
                            installet = ErrorType.安装失败;
                        }
                        else if (e.Data.Contains("INSTALL_FAILED_MISSING_SHARED_LIBRARY"))
                        {
                            installet = ErrorType.您的手机缺少该apk所需的地图服务;
                        }
                        else if (e.Data.Contains("INSTALL_FAILED_DEXOPT") || e.Data.Contains("No space left on device"))
                        {
                            installet = ErrorType.手机内存不足;
                        }
                        else if (e.Data.Contains("Success"))
                        {
                            installet = ErrorType.Noting;
                            installpw.NowIndex = 100;

                            if (File.Exists(newfilepath))
                            {
                                File.Delete(newfilepath);
                            }

                            if (ip != null && !ip.HasExited)
                            {
                                ip.Kill();
                                ip = null;
                            }
                        }

                        // Repaints on each line and copies a new error into the job right away
                        // instead of waiting for install to finish.
                        if (installlvi != null && installlvi.ListView != null)
                        {
                            installlvi.ListView.Invalidate(true);
                        }

                        if (installet != ErrorType.Noting)
                        {
                            installoi.et = installet;
                            installoi.isFailed = true;
                            installlvi.Tag = installoi;

                            if (httpTools != null)
                            {
                                httpTools.AddLog(KeyClass.Transmit.ToString() + "|install_" + installet.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private static void ThreadInstallProgress(object o)
        {
            // Runs until the bar passes 99, which Success does by setting 100, or until any error
            // is set.
            while (installpw.NowIndex <= 99 && installet == ErrorType.Noting)
            {
                // At step 99, or once the device is gone, adb is killed and the install fails with
                // 安装失败.
                if (AdbHelper.selectedadc == null || installpw.NowIndex == 99)
                {
                    if (ip != null && !ip.HasExited)
                    {
                        ip.Kill();
                        ip = null;
                    }
                    installet = ErrorType.安装失败;
                    if (installoi != null && installlvi != null)
                    {
                        installoi.et = installet;
                        installoi.isFailed = true;
                        installlvi.Tag = installoi;

                        if (installlvi.ListView != null)
                        {
                            installlvi.ListView.Invalidate(true);
                        }
                    }
                    break;
                }

                // The bar rises by one step at a time, and after step n the thread sleeps n*n/2
                // ms, so it slows down as it goes. The sleeps for steps 1 to 99 add up to 164150
                // ms, so without a Success from adb the install fails after about 164 seconds.
                installpw.NowIndex++;
                Thread.Sleep(installpw.NowIndex * installpw.NowIndex / 2);
            }
        }
        #endregion

        #region 文件拉取
        public static void PullFile(Object o)
        {
            // Copies clientPath from the device to localPath over TCP to AdbHelper.hostName on
            // AdbHelper.PORT. The request is GetFile:path plus a newline; the reply is an 8-byte
            // file length followed by the raw bytes. The finally block records the result and
            // returns the spPull slot, even after an early return.
            spPull.WaitOne();
            OperateInfo oi = (OperateInfo)o;
            String localPath = oi.localPath;
            String clientPath = oi.clientPath;

            //处理pkg.apk
            if (localPath.EndsWith("pkg.apk"))
            {
                // A pkg.apk is named after the device folder that holds it: localPath C:\d\pkg.apk
                // with clientPath /data/app/com.x-1/pkg.apk gives C:\d\com.x-1.apk, which the next
                // step turns into C:\d\com.x.apk.
                localPath = localPath.Substring(0, localPath.LastIndexOf('\\') + 1);
                localPath = localPath + Path.GetFileName(clientPath.Substring(0, clientPath.LastIndexOf('/'))) + ".apk";
            }

            // Replaces every "-1." in the path with ".", wherever it occurs.
            if (localPath.Contains("-1."))
            {
                localPath = localPath.Replace("-1.", ".");
            }

            ProcWithWord pword = oi.pWord;
            ListViewItem lvi = oi.lvi;
            TcpClient tcpClient = null;
            ErrorType et = ErrorType.Noting;
            // The static cancel flag is cleared for this pull; RemoveItem or StopAllOperation sets
            // it to stop the receive loop below.
            isPullCancel = false;
            try
            {
                int count = 0;//错误计数器，超过5次提示错误
                byte[] senddata = null;
                int i = 0;

                // Connects and sends the request again while the first receive returns 0 bytes, up
                // to six attempts: count runs from 0 to 5 before the loop gives up. Each failed
                // connection except the last is closed here; the last one is closed in finally.
                while (true)
                {
                    tcpClient = new TcpClient(AdbHelper.hostName, AdbHelper.PORT);
                    tcpClient.Client.Send(Encoding.UTF8.GetBytes("GetFile:" + clientPath + "\n"));
                    senddata = new byte[8];
                    i = tcpClient.Client.Receive(senddata, 8, SocketFlags.Partial);
                    if (i != 0)
                        break;
                    else
                        if (count++ >= 5)
                        {
                            break;
                        }
                        tcpClient.Close();
                }

                if (0 == i)
                {
                    et = ErrorType.失去客户端连接;
                }
                else
                {
                    // The length arrives most-significant byte first; reversing the 8 bytes lets
                    // BitConverter read it on a little-endian PC.
                    Array.Reverse(senddata);
                    Int64 filelen = BitConverter.ToInt64(senddata, 0);
                    // An empty file is reported as 文件为空. The return still runs the finally block,
                    // which marks the job failed and releases spPull.
                    if (filelen == 0)
                    {
                        tcpClient.Close();
                        et = ErrorType.文件为空;
                        return;
                    }
                    string dirpath = Path.GetDirectoryName(localPath);
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }
                    senddata = new byte[10240];

                    // Data goes to a ".br" file first. A complete pull replaces the target (File.Move
                    // does not overwrite, so it is deleted first); a cancelled or broken one is deleted.
                    string brpath = localPath + ".br";
                    FileStream fs = new FileStream(brpath, FileMode.Create);
                    long recvLength = 0;
                    while (recvLength < filelen)
                    {
                        // Receive returns 0 when the device closes the connection early, and the
                        // job then fails with 失去客户端连接.
                        int length = tcpClient.Client.Receive(senddata);
                        if (length <= 0)
                        {
                            et = ErrorType.失去客户端连接;
                            break;
                        }
                        fs.Write(senddata, 0, length);
                        recvLength += length;
                        // During the transfer the bar stops at 95; the finally block raises it to
                        // Sum (100). Example: 1000 of 2000 bytes shows 47.
                        pword.NowIndex = (int)(recvLength * 95 / filelen);
                        if (isPullCancel)
                            break;
                    }

                    fs.Close();
                    if (isPullCancel || et != ErrorType.Noting)
                    {
                        File.Delete(brpath);
                    }
                    else
                    {
                        if (File.Exists(localPath))
                        {
                            File.Delete(localPath);
                        }

                        File.Move(brpath, localPath);
                    }
                }
            }
            catch
            {
                // Any exception, such as a refused connection or a file in use, ends the job as
                // 异常结束.
                et = ErrorType.异常结束;
            }
            finally
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                }

                if (et != ErrorType.Noting)
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    oi.et = et;
                    oi.isFailed = true;
                    lvi.Tag = oi;
                }
                else
                {
                    // A successful pull fills the bar; a cancelled pull stays where it stopped and
                    // is not marked failed.
                    if (!isPullCancel && pword.NowIndex != 100)
                    {
                        pword.NowIndex = pword.Sum;
                    }
                }

                spPull.Release();
            }
        }

        #endregion
        #region 文件拷贝 unz
        /// <summary>
        /// unz硬盘
        /// </summary>
        /// <param name="o"></param>
        public static void PullFiledisc(Object o)
        {
            // Copies clientPath to localPath on the PC, overwriting the target, and deletes a
            // leftover localPath.br. A missing source fails with 异常结束; an exception from the copy
            // is swallowed and leaves the bar at 20.
            try
            {
                OperateInfo oi = (OperateInfo)o;

                ListViewItem lvi = oi.lvi;
                ProcWithWord pword = oi.pWord;
                pword.NowIndex = 20;

                if (File.Exists(oi.clientPath))
                {

                    File.Copy(oi.clientPath, oi.localPath, true);
                    if (File.Exists(oi.localPath + ".br"))
                        File.Delete(oi.localPath + ".br");
                    pword.NowIndex = 100;
                }
                else
                {
                    oi.et = ErrorType.异常结束;
                    oi.isFailed = true;
                    lvi.Tag = oi;
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// 开始下载任务
        /// </summary>
        public static void DownLoadFileReload(Object o)
        {
            // Starts or restarts a download. For an update job (downType equal to
            // StaticConstantWordage.TM_OperateInfo_DownType_Update) an existing local file is
            // deleted first. The downloader comes from mapItemToDownload, filled by FileDownload
            // before it queued this call; after RemoveItem that entry is null.
            OperateInfo oi = (OperateInfo)o;
            if (File.Exists(oi.localPath) && oi.downType == StaticConstantWordage.TM_OperateInfo_DownType_Update)
            {
                File.Delete(oi.localPath);
            }
            Downloader.Core.Downloader downloder = mapItemToDownload[oi] as Downloader.Core.Downloader;
            downloder.TryDownload();
        }

        #endregion

        #region 拷贝文件 push
        public static void PushFile(Object o)
        {
            // Chooses the push route from the selected device's SD card state: Unz uses the socket
            // push, Disc a file copy. With no device, or any other state, nothing runs and the
            // job's flags stay as they are.
            if (AdbHelper.selectedadc != null)
            {
                if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Unz)
                {
                    PushFileUSB(o);
                }
                else
                {
                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Disc)
                    {
                        PushFiledisc(o);
                    }
                }
            }
        }


        /// <summary>
        /// copy文件至硬盘
        /// </summary>
        /// <param name="o"></param>
        public static void PushFiledisc(Object o)
        {
            // Copies localPath to a target path that APKHelper.CopyFileReSetnameDisc derives from
            // clientPath, creating the folder first. File.Copy is called without overwrite, so an
            // existing target throws; exceptions are only logged and leave the row's flags
            // unchanged. A missing source fails with 异常结束 and is logged.
            try
            {
                OperateInfo oi = (OperateInfo)o;

                ListViewItem lvi = oi.lvi;
                ProcWithWord pword = oi.pWord;
                oi.clientPath = APKHelper.CopyFileReSetnameDisc(oi.clientPath);

                pword.NowIndex = 20;
                if (File.Exists(oi.localPath))
                {
                    if (!System.IO.Directory.Exists(Path.GetDirectoryName(oi.clientPath))) System.IO.Directory.CreateDirectory(Path.GetDirectoryName(oi.clientPath));

                    File.Copy(oi.localPath, oi.clientPath);
                    pword.NowIndex = 100;
                }
                else
                {
                    oi.et = ErrorType.异常结束;
                    if (httpTools != null)
                    {
                        httpTools.AddLog(KeyClass.Transmit.ToString() + "|" + "PushFiledisc" + StaticConstantWordage.TP_AbnormalEnd);
                    }
                    oi.isFailed = true;
                    lvi.Tag = oi;
                }
            }
            catch
            {
                if (httpTools != null)
                {
                    httpTools.AddLog(KeyClass.Transmit.ToString() + "|" + "PushFiledisc");
                }
            }
        }

        private static byte[] ReceiveBlock(Socket socket, int length)
        {
            // Reads length bytes in chunks of up to 4096 and stops early if the peer closes the
            // connection, so the result can be shorter than length. Length 0 returns an empty
            // array; a negative length throws InvalidDataException.
            if (length < 0)
            {
                throw new InvalidDataException();
            }
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] buffer = new byte[4096];
                while (ms.Length < length)
                {
                    // Asks for no more than the bytes still missing, so data after the block stays
                    // in the socket for the next read.
                    int n = socket.Receive(buffer, 0, (int)Math.Min(buffer.Length, length - ms.Length), SocketFlags.Partial);
                    if (n <= 0)
                    {
                        break;
                    }
                    ms.Write(buffer, 0, n);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Shared by PushFileUSB and PushFileEbookUSB, so only one socket push runs at a time and
        /// the static isPushCancel belongs to that push.
        /// </summary>
        private static Object PushObj = new object();
        /// <summary>
        /// usb拷贝
        /// </summary>
        /// <param name="o"></param>
        public static void PushFileUSB(object o)
        {
            // Sends localPath to the device. The request is WriteFile:dir/name:length plus a
            // newline; a one-byte status follows, then the data in 16 KB chunks. The device then
            // answers with a 4-byte length and that many UTF-8 bytes of the path it actually used,
            // which become clientPath.
            lock (PushObj)
            {
                OperateInfo oi = (OperateInfo)o;

                ProcWithWord pword = oi.pWord;
                ListViewItem lvi = oi.lvi;

                string fileName = Path.GetFileName(oi.clientPath);
                // dirPath is clientPath without the file name and the separator before it:
                // /sdcard/music/a.mp3 gives /sdcard/music.
                string dirPath = oi.clientPath.Remove(oi.clientPath.Length - fileName.Length - 1);

                TcpClient tcpClient = null;
                isPushCancel = false;
                ErrorType et = ErrorType.Noting;
                try
                {
                    #region take effect wifi install
                    if (oi.ft == FileType.WifiSoftware && AdbHelper.selectedadc.ClientNetType == NetType.WPB)
                    {
                        String cdStr = "CreatDir:" + AdbHelper.SdCard.Path + @"/download";
                        AdbHelper.Connect(AdbHelper.hostName, ref cdStr, 2000);//先在客户端创建目录
                    }
                    #endregion
                    FileStream fileStream = new FileStream(oi.localPath, FileMode.Open);
                    long fileLength = fileStream.Length;
                    int count = 0;
                    byte[] recvData = null;
                    int i = 0;
                    // Same retry rule as PullFile: at most six attempts while the status read
                    // returns 0 bytes.
                    while (true)
                    {
                        tcpClient = new TcpClient(AdbHelper.hostName, AdbHelper.PORT);

                        tcpClient.Client.Send(Encoding.UTF8.GetBytes("WriteFile:" + dirPath + "/" + fileName + ":" + fileStream.Length.ToString() + "\n"));
                        recvData = new byte[1];
                        i = tcpClient.Client.Receive(recvData);
                        if (i != 0)
                            break;
                        else
                            if (count++ >= 5)
                            {
                                break;
                            }
                            tcpClient.Close();
                    }
                    if (0 == i)
                    {
                        et = ErrorType.失去客户端连接;
                    }
                    else
                    {
                        // Status 0 means go ahead; 1 to 4 name the error the device found; any
                        // other value gives 文件异常.
                        switch (recvData[0])
                        {
                            case 0:
                                {
                                    et = ErrorType.Noting;
                                    // An empty file sends no data and reads no path reply; it
                                    // still counts as a success and the bar is filled in finally.
                                    if (fileLength == 0)
                                    {
                                        break;
                                    }
                                    long sendLength = 0;
                                    while (sendLength < fileLength)
                                    {
                                        recvData = new byte[16384];
                                        int sendDataLength = fileStream.Read(recvData, 0, recvData.Length);
                                        tcpClient.Client.Send(recvData, sendDataLength, SocketFlags.Partial);
                                        sendLength += sendDataLength;


                                        // The integer percentage reaches 100 only once every byte
                                        // has been sent, since sendLength never passes fileLength;
                                        // only then is the path reply read, with a 3 s receive
                                        // timeout. Before that the bar shows the percentage: 16384
                                        // of 32768 bytes shows 50.
                                        if ((int)(sendLength * 100 / fileLength) == 100)
                                        {
                                            #region 返回路径
                                            byte[] recvbyte = new byte[4];
                                            tcpClient.ReceiveTimeout = 3000;
                                            tcpClient.Client.Receive(recvbyte, 4, SocketFlags.Partial);
                                            Array.Reverse(recvbyte);
                                            int pathlen = BitConverter.ToInt32(recvbyte, 0);
                                            recvbyte = ReceiveBlock(tcpClient.Client, pathlen);

                                            oi.clientPath = Encoding.UTF8.GetString(recvbyte);
                                            #endregion
                                            fileStream.Close();
                                        }
                                        else
                                        {
                                            pword.NowIndex = (int)(sendLength * 100 / fileLength);
                                        }
                                        if (isPushCancel)
                                        {
                                            break;
                                        }
                                    }
                                    #region take effect wifi install
                                    // The install request goes out on a new connection and carries
                                    // the path that the device returned.
                                    if (oi.ft == FileType.WifiSoftware && AdbHelper.selectedadc.ClientNetType == NetType.WPB)
                                    {//提前装采用WIFI安装,
                                        String iasStr0 = oi.clientPath;
                                        tcpClient = new TcpClient(AdbHelper.hostName, AdbHelper.PORT);
                                        tcpClient.Client.Send(Encoding.UTF8.GetBytes("InstallWifiAPK:" + iasStr0 + "\n"));
                                    }
                                    #endregion
                                }
                                break;
                            case 1:
                                et = ErrorType.文件已存在;
                                break;
                            case 2:
                                et = ErrorType.手机内存不足;
                                break;
                            case 3:
                                et = ErrorType.请检查输入文件名;
                                break;
                            case 4:
                                et = ErrorType.没有该目录读写权限;
                                break;
                            default:
                                et = ErrorType.文件异常;
                                break;
                        }
                    }

                    tcpClient.Close();
                    fileStream.Close();
                }
                catch
                {
                    if (tcpClient != null)
                    {
                        tcpClient.Close();
                    }
                    et = ErrorType.异常结束;
                }
                finally
                {
                    // Any error fails the job and logs PushFileUSB plus the error name; on success
                    // the bar is filled unless the push was cancelled.
                    if (et != ErrorType.Noting)
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        oi.et = et;
                        oi.isFailed = true;
                        lvi.Tag = oi;
                        if (httpTools != null)
                        {
                            httpTools.AddLog(KeyClass.Transmit.ToString() + "|" + "PushFileUSB" + et.ToString());
                        }
                    }
                    else
                    {
                        if (!isPushCancel && pword.NowIndex != 100)
                        {
                            pword.NowIndex = pword.Sum;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// ebook 拷贝  老USB内存环境下
        /// </summary>
        /// <param name="o"></param>
        public static void PushFileEbook(object o)
        {
            // The same route choice as PushFile, for ebook zips: Unz goes over the socket, Disc
            // unpacks locally, and otherwise nothing runs.
            if (AdbHelper.selectedadc != null)
            {
                if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Unz)
                {
                    PushFileEbookUSB(o);
                }
                else
                {
                    if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Disc)
                    {
                        PushFileEbookDisc(o);
                    }
                }
            }
        }

        /// <summary>
        /// ebook usb拷贝
        /// </summary>
        /// <param name="o"></param>
        public static void PushFileEbookUSB(object o)
        {
            // Works like PushFileUSB but sends WriteEbook and waits up to 10 s for the reply.
            // After the transfer, one more receive waits for data from the device before the
            // connection is closed.
            lock (PushObj)
            {
                OperateInfo oi = (OperateInfo)o;

                ProcWithWord pword = oi.pWord;
                ListViewItem lvi = oi.lvi;

                string fileName = Path.GetFileName(oi.clientPath);
                string dirPath = oi.clientPath.Remove(oi.clientPath.Length - fileName.Length - 1);

                TcpClient tcpClient = null;
                isPushCancel = false;
                ErrorType et = ErrorType.Noting;
                try
                {
                    FileStream fileStream = new FileStream(oi.localPath, FileMode.Open);
                    long fileLength = fileStream.Length;
                    int count = 0;
                    byte[] recvData = null;
                    int i = 0;
                    while (true)
                    {
                        tcpClient = new TcpClient(AdbHelper.hostName, AdbHelper.PORT);

                        tcpClient.Client.Send(Encoding.UTF8.GetBytes("WriteEbook:" + dirPath + "/" + fileName + ":" + fileStream.Length.ToString() + "\n"));
                        recvData = new byte[1];
                        i = tcpClient.Client.Receive(recvData);
                        if (i != 0)
                            break;
                        else
                            if (count++ >= 5)
                            {
                                break;
                            }
                            tcpClient.Close();
                    }
                    if (0 == i)
                    {
                        et = ErrorType.失去客户端连接;
                    }
                    else
                    {
                        switch (recvData[0])
                        {
                            case 0:
                                {
                                    et = ErrorType.Noting;
                                    if (fileLength == 0)
                                    {
                                        break;
                                    }
                                    long sendLength = 0;
                                    while (sendLength < fileLength)
                                    {
                                        recvData = new byte[16384];
                                        int sendDataLength = fileStream.Read(recvData, 0, recvData.Length);
                                        tcpClient.Client.Send(recvData, sendDataLength, SocketFlags.Partial);
                                        sendLength += sendDataLength;


                                        if ((int)(sendLength * 100 / fileLength) == 100)
                                        {
                                            #region 返回路径
                                            byte[] recvbyte = new byte[4];
                                            tcpClient.ReceiveTimeout = 10000;
                                            tcpClient.Client.Receive(recvbyte, 4, SocketFlags.Partial);
                                            Array.Reverse(recvbyte);
                                            int pathlen = BitConverter.ToInt32(recvbyte, 0);
                                            recvbyte = ReceiveBlock(tcpClient.Client, pathlen);

                                            String retStr = Encoding.UTF8.GetString(recvbyte);
                                            // The reply has the form path;cover. With two or more
                                            // parts, clientPath and pic take the first two;
                                            // otherwise pic is cleared and clientPath keeps its
                                            // value.
                                            String[] retArr = retStr.Split(';');
                                            if (retArr.Length >= 2)
                                            {
                                                oi.clientPath = retArr[0];
                                                oi.pic = retArr[1];
                                            }
                                            else
                                            {
                                                oi.pic = "";
                                            }
                                            fileStream.Close();
                                            #endregion

                                        }
                                        else
                                        {
                                            pword.NowIndex = (int)(sendLength * 100 / fileLength);
                                        }
                                        if (isPushCancel)
                                        {
                                            break;
                                        }
                                    }
                                    tcpClient.Client.Receive(recvData);
                                }
                                break;
                            case 1:
                                et = ErrorType.文件已存在;
                                break;
                            case 2:
                                et = ErrorType.手机内存不足;
                                break;
                            case 3:
                                et = ErrorType.请检查输入文件名;
                                break;
                            case 4:
                                et = ErrorType.没有该目录读写权限;
                                break;
                            default:
                                et = ErrorType.文件异常;
                                break;
                        }
                    }

                    tcpClient.Close();
                    fileStream.Close();
                }
                catch
                {
                    if (tcpClient != null)
                    {
                        tcpClient.Close();
                    }
                    et = ErrorType.异常结束;
                }
                finally
                {
                    if (et != ErrorType.Noting)
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        oi.et = et;
                        oi.isFailed = true;
                        lvi.Tag = oi;
                        if (httpTools != null)
                        {
                            httpTools.AddLog(KeyClass.Transmit.ToString() + "|" + "PushFileEbookUSB" + et.ToString());
                        }

                    }
                    else
                    {
                        if (!isPushCancel && pword.NowIndex != 100)
                        {
                            pword.NowIndex = pword.Sum;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 电子书uz硬盘
        /// </summary>
        /// <param name="o"></param>
        public static void PushFileEbookDisc(Object o)
        {
            try
            {
                // Unzips localPath into the folder of clientPath with APKHelper.UnZipEbook, which
                // returns the text and cover paths that become clientPath and pic. Exceptions are
                // only logged, leaving the bar at 20.
                OperateInfo oi = (OperateInfo)o;
                ProcWithWord pword = oi.pWord;
                ListViewItem lvi = oi.lvi;
                string clientpath = "";
                string piPath = "";
                pword.NowIndex = 20;
                APKHelper.UnZipEbook(oi.localPath, Path.GetDirectoryName(oi.clientPath), out clientpath, out piPath);

                oi.clientPath = clientpath;
                oi.pic = piPath;

                pword.NowIndex = 100;
            }
            catch
            {
                if (httpTools != null)
                {
                    httpTools.AddLog(KeyClass.Transmit.ToString() + "|" + "PushFileEbookDisc" + StaticConstantWordage.TP_AbnormalEnd);
                }
            }
        }

        #endregion

        #region 文件打开
        public static void OpenFile(Object o)
        {
            // PullFile runs on this thread, so the check below sees its result; only a bar at
            // exactly 100, meaning a completed pull, opens the file.
            PullFile(o);
            OperateInfo oi = (OperateInfo)o;
            if (oi.pWord != null && oi.pWord.NowIndex == 100)
            {
                AdbHelper.OpenImageFileBySystem(oi.localPath);
            }
        }
        #endregion

        #region 文件转换
        /// <summary>
        /// Set once ffmpeg has ended well; after that ReadFFmpegOutput ignores further lines. Each
        /// conversion clears it when it starts.
        /// </summary>
        static bool isOver = false;
        /// <summary>
        /// ffmpeg timeout in milliseconds: 7200000 ms is two hours.
        /// </summary>
        static int TIME_OUT = 7200000;
        /// <summary>
        /// cp and ip hold the latest ffmpeg and adb processes so RemoveItem and StopAllOperation
        /// can kill them; pt is the ffmpeg started by GetTotalTime.
        /// </summary>
        static Process cp = null;
        static Process ip = null;
        static Process pt = null;
        /// <summary>
        /// One flag for all pulls and one for all pushes. Each transfer clears its flag when it
        /// starts and checks it after every chunk.
        /// </summary>
        static bool isPullCancel = false;
        static bool isPushCancel = false;
        static bool isDownLoadCancel = false;
        /// <summary>
        /// Downloader per OperateInfo and OperateInfo per downloader. A Hashtable returns null for
        /// a missing key, which the null checks in the handlers cover.
        /// </summary>
        static Hashtable mapItemToDownload = new Hashtable();
        static Hashtable mapDownloadToItem = new Hashtable();
        /// <summary>
        /// Row of the latest conversion; RemoveItem compares the removed row with it before killing
        /// cp.
        /// </summary>
        static ListViewItem converterlvi = null;
        /// <summary>
        /// Allows three conversions at a time; each slot is held until the converted file has also
        /// been pushed.
        /// </summary>
        static Semaphore spConverter = new Semaphore(3, 3);
        /// <summary>
        /// Conversion timing in seconds: the input's Duration, the CurrentTime reached, and
        /// Progress as a 0–1 fraction that only grows.
        /// </summary>
        static double Duration = 0.0;
        static double CurrentTime = 0.0;
        static double Progress = 0.0;
        public void ConverterFile(Object o)
        {
            OperateInfo oi = (OperateInfo)o;
            {
                spConverter.WaitOne();
                converterpw = oi.pWord;
                int nXResolution = oi.XResolution;
                int nYResolution = oi.YResolution;
                converterlvi = oi.lvi;

                ErrorType et = ErrorType.Noting;
                Process proc = null;
                isOver = false;
                String sPath = oi.localPath;
                // Example: m_SavePath C:\Save\Download with clientPath /sdcard/v/clip.mp4 gives
                // dPath C:\Save\Download\clip.mp4.
                String dPath = m_SavePath + "\\";
                dPath += Path.GetFileName(oi.clientPath);
                if (!File.Exists(sPath))
                {
                    et = ErrorType.请检查输入文件路径;
                }
                else if (String.IsNullOrEmpty(dPath.Trim()))
                {
                    et = ErrorType.请检查输出文件路径;
                }
                else
                {
                    String outDir = Path.GetDirectoryName(dPath);
                    if (!Directory.Exists(outDir))
                    {
                        et = ErrorType.请检查输出文件路径;
                    }
                    else
                    {
                        String outfilename = Path.GetFileName(dPath);
                        if (String.IsNullOrEmpty(outfilename.Trim()))
                        {
                            et = ErrorType.请检查输入文件名;
                        }
                        else
                        {

                            try
                            {
                                String argument = "";
                                proc = new Process();
                                // cp points at this process so RemoveItem can kill it if the row
                                // is removed.
                                cp = proc;
                                proc.StartInfo.CreateNoWindow = true;
                                proc.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
                                proc.StartInfo.WorkingDirectory = Application.StartupPath;
                                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                proc.StartInfo.UseShellExecute = false;
                                proc.StartInfo.RedirectStandardError = true;
                                proc.ErrorDataReceived += ReadFFmpegOutput;
                                string libx264_fast = Application.StartupPath + "\\libx264-fast.ffpreset";
                                string resolution = nXResolution.ToString() + "x" + nYResolution.ToString();
                                // Produces -i "src" -vcodec mpeg4 -s 480x320 -y "dst" for
                                // resolutions 480 and 320; -y lets ffmpeg overwrite an existing
                                // output file.
                                argument = @" -i """ + sPath + @""" -vcodec mpeg4  -s " + resolution + @" -y  """ + dPath + @"""";



                                proc.StartInfo.Arguments = argument;
                                if (!proc.Start())
                                {
                                    proc.Close();
                                    proc.Dispose();
                                    if (cp == proc) cp = null;
                                    proc = null;
                                    et = ErrorType.转换进程启动失败;
                                }
                                else
                                {
                                    // Progress comes from stderr lines through ReadFFmpegOutput
                                    // while this thread waits up to TIME_OUT.
                                    proc.BeginErrorReadLine();
                                    proc.WaitForExit(TIME_OUT);
                                    // Still running after the timeout with no main window to
                                    // close: the process is killed and the job fails.
                                    if (!proc.HasExited && !proc.CloseMainWindow())
                                    {
                                        //转换操作失败，请重试
                                        et = ErrorType.转换操作失败;
                                        proc.Kill();
                                    }
                                    else if (oi.lvi.ListView == null)
                                    {
                                        // The row was removed and RemoveItem killed ffmpeg: the
                                        // cut-off file is not sent.
                                        et = ErrorType.转换操作失败;
                                    }
                                    else if (proc.HasExited && proc.ExitCode != 0)
                                    {
                                        // ffmpeg ended with an error (a corrupt input, a missing
                                        // codec): whatever it wrote is not sent.
                                        et = ErrorType.转换操作失败;
                                    }
                                    else
                                    {
                                        // isOver stops further progress parsing, and Progress is
                                        // reset for the next conversion.
                                        isOver = true;
                                        Progress = 0;
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                et = ErrorType.未知异常;
                            }
                        }
                    }
                }

                // This conversion's process is always closed and disposed here, and cp is cleared
                // if it still points at it, so RemoveItem finds no process once conversion ends.
                if (proc != null)
                {
                    if (cp == proc) cp = null;
                    proc.Close();
                    proc.Dispose();
                }

                if (et != ErrorType.Noting)
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    oi.et = et;
                    oi.isFailed = true;
                    oi.lvi.Tag = oi;
                }
                else
                {
                    // On success the row is reset to 0 and becomes a push of the converted file:
                    // Unz pushes over the socket with type filePush, Disc copies with type
                    // FilePushdisc. With no device the job fails with 文件异常.
                    Control.CheckForIllegalCrossThreadCalls = false;
                    oi.isFailed = false;
                    oi.et = ErrorType.Noting;
                    oi.pWord.NowIndex = 0;
                    oi.localPath = dPath;
                    oi.isFinished = false;
                    oi.lvi.Tag = oi;
                    listViewEx.Refresh();
                    if (AdbHelper.selectedadc != null)
                    {
                        if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Unz)
                        {
                            oi.type = OperateType.filePush;
                            PushFile(oi);
                        }
                        else
                        {
                            if (AdbHelper.selectedadc != null && AdbHelper.selectedadc.clientSDCardState == SDCardState.Disc)
                            {
                                oi.type = OperateType.FilePushdisc;
                                PushFiledisc(oi);
                            }
                        }
                    }
                    else
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                        oi.et = ErrorType.文件异常;
                        oi.isFailed = true;
                        oi.lvi.Tag = oi;
                    }
                }

                listViewEx.Refresh();
                // The slot is returned only after the push above has finished.
                spConverter.Release();
            }
        }

        private void ReadFFmpegOutput(object sender, DataReceivedEventArgs outLine)
        {
            // Reads ffmpeg's stderr during a conversion. The first line mentioning Duration or
            // start sets Duration while it is still 0; frame= and time= lines give time / Duration
            // rounded to two decimals. A value is kept only in (0, 1] and above the last one,
            // shown as percent minus 1 so the bar stays at 99 or below: 45.25 s of 90.5 s gives
            // 0.50 and 49.
            if (!String.IsNullOrEmpty(outLine.Data))
            {
                if (!isOver)
                {
                    strOutPut = outLine.Data;

                    if (strOutPut.Contains("Duration") || strOutPut.Contains("start"))
                    {
                        if (Duration == 0)
                        {//获取文件时长
                            Duration = ParseDuration(strOutPut);
                            return;
                        }
                    }
                    if (strOutPut.Contains("frame=") && strOutPut.Contains("time="))
                    {
                        double nProgress = 0;
                        CurrentTime = ParseCurrentTime(strOutPut);
                        nProgress = Convert.ToDouble((CurrentTime / Duration).ToString("0.00"));
                        if (nProgress <= 1 && nProgress > 0 && nProgress > Progress)
                        {
                            Progress = nProgress;
                            if (converterpw != null)
                            {
                                converterpw.NowIndex = (int)(Progress * 100) - 1;
                            }
                        }
                    }
                }
            }
        }

        private string FindFileDuration(string strOutPut)
        {
            // Example: "  Duration: 00:01:30.40, start: 0.0" is cut before Duration and at the
            // first comma, loses its spaces and splits at ':' into Duration, 00, 01 and 30.40,
            // giving 00:01:30. A line with neither word gives an empty string.
            string subTotalTime = strOutPut;
            if (subTotalTime.Contains("Duration") || subTotalTime.Contains("start"))
            {
                subTotalTime = subTotalTime.Remove(0, subTotalTime.IndexOf("Duration"));
                subTotalTime = subTotalTime.Remove(subTotalTime.IndexOf(','));
                subTotalTime = subTotalTime.Replace(" ", "");

                string[] arrTime = subTotalTime.Split(':');
                string hour = arrTime[1];
                string minute = arrTime[2];
                string second = arrTime[3];

                TotalTime = hour + ":";
                TotalTime += minute + ":";
                TotalTime += Convert.ToDouble(second).ToString("00");


                return TotalTime;
            }

            return "";
        }

        private double ParseDuration(string strDuration)
        {
            double duration = 0;
            string subTotalTime = strDuration;
            // Example: "  Duration: 00:01:30.50, start: 0.0" loses everything from the first
            // comma, then its spaces, giving "Duration:00:01:30.50". The text after the first ':'
            // splits into 0, 1 and 30.50, giving 90.5 s. A line without a comma, or without
            // hh:mm:ss before it ("Duration: N/A, ..." for an input of unknown length), gives 0.
            if (subTotalTime.IndexOf(',') < 0)
                return 0;
            subTotalTime = subTotalTime.Remove(subTotalTime.IndexOf(','));
            subTotalTime = subTotalTime.Replace(" ", "");
            string[] arrTime = subTotalTime.Substring(subTotalTime.IndexOf(":") + 1).Split(':');
            if (arrTime.Length < 3)
                return 0;
            string hour = arrTime[0];
            string minute = arrTime[1];
            string second = arrTime[2];

            duration = Convert.ToDouble(hour) * 60 * 60;
            duration += Convert.ToDouble(minute) * 60;
            duration += Convert.ToDouble(second);

            return duration;
        }

        private double ParseCurrentTime(string strCurrentTime)
        {
            double currentTime = 0;
            string subCurrentTime = strCurrentTime;
            // Reads the time between "time=" and "bitrate", as ffmpeg's hh:mm:ss.cc or as plain
            // seconds. Example: "size= 512kB time=00:00:04.00 bitrate= 1048.6kbits/s" gives 4.0.
            subCurrentTime = subCurrentTime.Substring(subCurrentTime.IndexOf("time=") + 5);
            subCurrentTime = subCurrentTime.Remove(subCurrentTime.IndexOf("bitrate"));
            subCurrentTime = subCurrentTime.Replace(" ", "");
            currentTime = subCurrentTime.Contains(":") ? TimeSpan.Parse(subCurrentTime, System.Globalization.CultureInfo.InvariantCulture).TotalSeconds : Convert.ToDouble(subCurrentTime);

            return currentTime;
        }

        public string GetTotalTime(String inputFile)
        {
            // Runs ffmpeg -i on a file only to read the header it prints to stderr, and returns
            // the duration as hh:mm:ss through FindFileDuration. It returns an empty string when
            // the file is missing, ffmpeg does not start or exceed the timeout, or anything
            // throws.
            String input = inputFile;
            if (!File.Exists(input))
            {
                return "";
            }

            try
            {
                String argument = "";
                pt = new Process();
                pt.StartInfo.CreateNoWindow = true;
                pt.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
                pt.StartInfo.WorkingDirectory = Application.StartupPath;
                pt.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pt.StartInfo.UseShellExecute = false;
                pt.StartInfo.RedirectStandardError = true;
                argument = " -i \"" + inputFile;
                pt.StartInfo.Arguments = argument;
                if (!pt.Start())
                {
                    pt.Close();
                    return "";
                }

                // All of stderr is read before WaitForExit; the call returns once ffmpeg closes
                // the stream.
                string strOutPut = pt.StandardError.ReadToEnd();
                pt.WaitForExit(TIME_OUT);
                if (!pt.HasExited)
                {
                    if (!pt.CloseMainWindow())
                    {
                        pt.Kill();
                        return "";
                    }
                }

                pt.Close();
                pt.Dispose();
                pt = null;
                return FindFileDuration(strOutPut);
            }
            catch (Exception ex)
            {
                pt.Close();
                pt.Dispose();
                pt = null;
                return "";
            }
        }



        #endregion
        #region 获取文件大小
        public string GetFileSize(string inputFile)
        {
            // Size in mebibytes with two decimals and an M suffix: 5242880 bytes give 5.00M. A
            // missing file throws FileNotFoundException when Length is read.
            System.IO.FileInfo myfile = new System.IO.FileInfo(inputFile);
            string fileSizeString = (myfile.Length / 1048576.00).ToString("0.00") + "M";
            return fileSizeString;
        }

        #endregion

        #endregion
    }
}
