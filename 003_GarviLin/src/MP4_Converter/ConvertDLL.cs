/*
 * Wraps ffmpeg.exe from the application folder to read a media file's length and to transcode a
 * video to MPEG-4 at a given size, reporting progress through a BackgroundWorker. GetTotalTime
 * runs ffmpeg synchronously with only an input, reads all of stderr and turns the Duration line
 * into an h:m:s string. Convert checks the paths, then starts ffmpeg with asynchronous stderr
 * reading. ReadFFmpegOutput parses the first Duration line into seconds and turns each frame/time
 * status line into a percentage that only rises. Results and failures go back through
 * DoWorkEventArgs.Result, and CancelConvert kills the process only while Convert is running.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using AdbTools;

namespace MP4_Converter
{
    /// <summary>
    /// 从MP4unet.cs中提取出来的音频视频转换类
    /// </summary>
    public class ConvertDLL
    {
        #region 成员变量
        /// <summary>
        /// Static, so shared by every instance; Convert resets it to 0, and ReadFFmpegOutput fills
        /// it in seconds from the first Duration line only while it is still 0.
        /// </summary>
        static double Duration = 0;         //全部时间长度
        /// <summary>
        /// Seconds reached so far, parsed from the latest frame/time status line.
        /// </summary>
        static double CurrentTime = 0;      //当前时间长度
        /// <summary>
        /// Fraction from 0 to 1 of the last reported progress; ReadFFmpegOutput reports only when a
        /// new value exceeds it, so the bar never moves backwards.
        /// </summary>
        static double Progress = 0;         //视频转换进度

        /// <summary>
        /// Both are set by Convert and read later by ReadFFmpegOutput and CancelConvert, so those
        /// two depend on a Convert call having stored them first.
        /// </summary>
        BackgroundWorker Worker = null;
        DoWorkEventArgs Et = null;
        /// <summary>
        /// Conversion process; non-null from its creation in Convert until the release at the end
        /// of Convert, which is what CancelConvert checks.
        /// </summary>
        Process p;
        /// <summary>
        /// Separate process field for GetTotalTime, so a duration query does not overwrite the
        /// conversion process.
        /// </summary>
        Process pt;
        string strOutPut = "";              //输出的字符串
        /// <summary>
        /// Milliseconds: 7,200,000 / 1000 / 3600 = 2 hours, the wait limit in both GetTotalTime and
        /// Convert.
        /// </summary>
        static int TIME_OUT = 7200000;       //FFmpeg超时时间,2小时
        /// <summary>
        /// Set to true once the conversion process has been waited for; after that ReadFFmpegOutput
        /// ignores any further stderr lines.
        /// </summary>
        static bool isOver = false;         //视频转换是否完成
        string TotalTime = "";              //音视频文件总时间
        #endregion

        #region 公共方法
        /// <summary>
        /// 查询媒体文件的总时间
        /// </summary>
        /// <param name="inputFile">媒体文件（视频或者音频文件）</param>
        /// <returns>文件的总时间（总时间就是媒体文件的总时间）</returns>
        public string GetTotalTime(string inputFile)
        {
            // A missing file returns an empty string without running ffmpeg.
            if (!File.Exists(inputFile))
            {
                return "";
            }
            try
            {
                #region 设置参数并且启动FFmpeg
                string param = "";

                //设置转换进程
                pt = new Process();
                pt.StartInfo.CreateNoWindow = true;
                pt.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
                pt.StartInfo.WorkingDirectory = Application.StartupPath;
                pt.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pt.StartInfo.UseShellExecute = false;
                // ffmpeg writes its stream information to standard error, so only that stream is
                // redirected and read.
                pt.StartInfo.RedirectStandardError = true;

                //设置转换参数
                param = " -i \"" + inputFile + "\"";

                //启动FFmpeg进行转换
                pt.StartInfo.Arguments = param;
                if (!pt.Start())
                {
                    pt.Close();
                    pt.Dispose();
                    pt = null;
                    return "";
                }

                // Reads all of stderr before waiting, which keeps ffmpeg from blocking on a full
                // pipe during the wait; this local hides the strOutPut field.
                string strOutPut = pt.StandardError.ReadToEnd();

                //等待退出
                pt.WaitForExit(TIME_OUT);
                if (!pt.HasExited)
                {
                    // If ffmpeg is still running after the timeout and CloseMainWindow reports
                    // false, the process is killed and an empty string returned.
                    if (!pt.CloseMainWindow())
                    {
                        pt.Kill();
                        return "";
                    }
                }
                #endregion

                #region 释放资源
                pt.Close();
                pt.Dispose();
                pt = null;
                #endregion

                // Returns an empty string when the output contains neither "Duration" nor "start".
                return FindFileDuration(strOutPut);
            }
            catch (Exception)
            {
            }
            // Reached only after an exception; releases the process if one was created.
            if (pt != null)
            {
                pt.Close();
                pt.Dispose();
                pt = null;
            }
            return "";
        }
        /// <summary>
        /// 查询文件大小
        /// </summary>
        /// <param name="inputFile">文件名</param>
        /// <returns>文件大小（单位M）</returns>
        public string GetFileSize(string inputFile)
        {
            FileInfo fileInfo = new FileInfo(inputFile);
            // Bytes to megabytes with two decimals, e.g. 5,242,880 bytes gives 5.00 and the string
            // "5.00M"; FileInfo.Length throws if the file does not exist.
            return (fileInfo.Length / (1024 * 1024.0)).ToString("0.00") + "M";
        }
        #endregion

        #region 转换之公共方法

        /// <summary>
        /// 转换（别名）
        /// </summary>
        /// <param name="inputFile">输入路径</param>
        /// <param name="outputFile">输出路径</param>
        /// <param name="nXResolution">宽</param>
        /// <param name="nYResolution">高</param>
        /// <param name="worker">BackgroundWorker</param>
        /// <param name="e">DoWorkEventArgs</param>
        public void Convert(string inputFile, string outputFile, int nXResolution, int nYResolution, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Stores the worker and event args for the output handler and CancelConvert, then
            // resets the shared static state so the previous run's Duration and progress do not
            // carry over.
            this.Worker = worker;
            this.Et = e;
            Progress = 0;
            Duration = 0;
            isOver = false;

            string input = inputFile;
            string output = outputFile;

            #region 判断某些文件路径转化参数是否为空
            // Checks run in order (input exists, output non-blank, output folder exists, output
            // file name non-blank); each failure puts a message into Et.Result and returns before
            // ffmpeg starts.
            if (!File.Exists(input))
            {
                
                Et.Result = StaticConstantWordage.CDLL_Debug_GetFilePath;
                return;
            }
            else if (string.IsNullOrEmpty(output.Trim()))
            {
                
                Et.Result = StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            if (!Directory.Exists(Path.GetDirectoryName(outputFile)))
            {
                
                Et.Result = StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }
            if (string.IsNullOrEmpty(Path.GetFileName(outputFile).Trim()))
            {
               
                Et.Result = StaticConstantWordage.CDLL_Debug_CheckInFileName;
                return;
            }
            #endregion

            output = output.Replace(Path.GetExtension(output), ".jpg");

            try
            {
                #region 设置参数并且启动FFmpeg
                string param = "";

                //设置进程
                p = new Process();
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardError = true;
                // Attached before Start so no stderr line is missed once BeginErrorReadLine
                // begins.
                p.ErrorDataReceived += new DataReceivedEventHandler(ReadFFmpegOutput);

                // For example 320 and 240 give "320x240" for ffmpeg's -s option; -y in the
                // arguments lets ffmpeg overwrite an existing output file.
                string resolution = nXResolution.ToString() + "x" + nYResolution.ToString();

                //设置参数
                param = " -i \"" + inputFile + "\" -vcodec mpeg4  -s " + resolution + " -y  \"" + outputFile + "\"";

                //启动FFmpeg进行转换
                p.StartInfo.Arguments = param;
                // If Start returns false the open-failure message becomes the result and no
                // conversion runs.
                if (!p.Start())
                {
                    p.Close();

                    Et.Result = StaticConstantWordage.CDLL_Debug_ChangeProOpenFail;
                    return;
                }

                // Starts asynchronous reading of stderr; without it ReadFFmpegOutput is never
                // called.
                p.BeginErrorReadLine();

                //等待退出
                p.WaitForExit(TIME_OUT);

                // 点击Cancel 按钮强制停止后台线程
                if (!p.HasExited)
                {
                    // Still running after the two-hour wait: CloseMainWindow is tried first, and
                    // when it reports false the failure message is stored and the process killed.
                    if (!p.CloseMainWindow())
                    {
                        Et.Result = StaticConstantWordage.CDLL_Debug_ChangeFail;
                        p.Kill();
                        return;
                    }
                }

                #endregion
                // Set before the final report so late output lines no longer change the progress.
                isOver = true;

                //如果任务未取消，则转换100%
                if (!Worker.CancellationPending)
                {
                    // Skipped only when the worker's CancellationPending is set, which
                    // CancelConvert does not set itself; ReportProgress requires
                    // WorkerReportsProgress on the worker.
                    Worker.ReportProgress(100);
                }
            }
            catch (Exception ex)
            {
                // Any exception's message becomes the result.
                Et.Result = ex.Message;
            }

            #region 释放资源
            // Runs after normal completion and after an exception, but not after the returns
            // inside the try.
            p.Close();
            p.Dispose();
            p = null;
            #endregion
        }

        public void Convert(string inputFile, string outputFile, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Defaults the output size to 320x240.
            this.Convert(inputFile, outputFile, 320, 240, worker, e);
        }

        public void CancelConvert()
        {
            if (p != null)
            {
                // Marks the DoWork result as cancelled and resets progress; killing ffmpeg makes
                // the WaitForExit in Convert return so Convert can finish.
                Et.Cancel = true;
                Progress = 0;
                p.Kill();
            }
        }

        public void PauseConvert()
        {
            // Does nothing; the notes inside explain why.
            if (p != null)
            {
                //FFmpeg还不支持暂停操作
                //1、发送Endl会停掉进程
                //2、回车请求关键帧之后又相当于重新精确定位了
            }
        }
        #endregion

        #region 转换之具体方法
        /// <summary>
        /// 用户读FFmpeg输出
        /// </summary>
        /// <param name="sender">执行FFmpeg转换的Process</param>
        /// <param name="outLine"></param>
        private void ReadFFmpegOutput(object sender, DataReceivedEventArgs outLine)
        {
            // Empty lines, and every line once isOver is set, are ignored.
            if (!string.IsNullOrEmpty(outLine.Data) && !isOver)
            {
                strOutPut = outLine.Data;

                #region 如果输出为插入电影的，则读取其中的总时间和当前时间
                if ((strOutPut.Contains("Duration")) || (strOutPut.Contains("start")))
                {
                    // Only the first Duration/start line sets the total; later such lines fall
                    // through to the frame check.
                    if (Duration == 0)
                    {
                        Duration = ParseDuration(strOutPut);
                        return;
                    }
                }
                #endregion

                //frame=  234 fps= 27 q=31.0 size=     602kB time=00:00:09.36 bitrate= 526.8kbits/ 
                //frame= 5173 fps=  0 q=28.0 Lsize=    3951kB time=00:03:27.43 bitrate= 156.1kbits/s dup=0 drop=0 

                #region 如果输出为转换过程的，则显示当前的时间
                if (strOutPut.Contains("frame") && strOutPut.Contains("time") && !strOutPut.Contains("frametime"))
                {
                    double tempValue = 0;

                    //读取当前时间
                    CurrentTime = ParseCurrentTime(strOutPut);
                    // The ratio is rounded to two places through a string, e.g. 9.36 s of 207.43 s
                    // gives 0.0451, then 0.05, reported as 5.
                    tempValue = System.Convert.ToDouble((CurrentTime / Duration).ToString("0.00"));

                    // Only values in (0, 1] that exceed the previous Progress are reported, so
                    // zero, overshoot and repeats are dropped.
                    if (tempValue <= 1 && tempValue > 0)
                    {
                        if (tempValue > Progress)
                        {
                            Progress = tempValue;
                            Worker.ReportProgress((int)(Progress * 100));
                        }
                    }
                    return;
                }
                #endregion

                //另外一种表示已经完成的信息的捕捉方式
                //[libx264 @ 030cfbb0] frame I:1     Avg QP:27.80  size: 19181
                //[libx264 @ 030cfbb0] frame P:72    Avg QP:23.52  size:  5830
                //[libx264 @ 030cfbb0] frame B:73    Avg QP:18.48  size:   392
                //[libx264 @ 030cfbb0] consecutive B-frames:  1.9%  0.0%  2.5% 95.6%
                //[libx264 @ 030cfbb0] mb I  I16..4: 20.1%  0.0% 79.9%
                //[libx264 @ 030cfbb0] mb P  I16..4:  6.1%  0.0%  0.5%  P16..4: 31.4% 15.3%  4.0%  0.0%  0.0%    skip:42.7%
                //[libx264 @ 030cfbb0] mb B  I16..4:  2.6%  0.0%  0.2%  B16..8: 28.8%  2.0%  0.0%  direct: 4.1%  skip:62.3%  L0: 33.0% L1: 55.2% BI: 11.8%
                //[libx264 @ 030cfbb0] 8x8 transform intra:3.0% inter:15.2%
                //[libx264 @ 030cfbb0] coded y,uvDC,uvAC intra: 23.9% 5.8% 2.3% inter: 2.5% 2.2% 0.3%
                //[libx264 @ 030cfbb0] i16 v,h,dc,p: 60% 15%  9% 17%
                //[libx264 @ 030cfbb0] i8 v,h,dc,ddl,ddr,vr,hd,vl,hu: 24% 20% 24%  5%  7%  5%  7%  4%  4%
                //[libx264 @ 030cfbb0] i4 v,h,dc,ddl,ddr,vr,hd,vl,hu: 17% 18% 22%  5%  6%  7%  5%  7% 12%
                //[libx264 @ 030cfbb0] i8c dc,h,v,p: 36% 21% 25% 18%
                //[libx264 @ 030cfbb0] Weighted P-Frames: Y:20.8% UV:18.1%
                //[libx264 @ 030cfbb0] ref P L0: 48.2%  8.3% 32.3% 10.9%  0.2%
                //[libx264 @ 030cfbb0] ref B L0: 84.2% 11.3%  4.5%
                //[libx264 @ 030cfbb0] ref B L1: 94.4%  5.6%
                //[libx264 @ 030cfbb0] kb/s:372.34
                else if (strOutPut.Contains("Avg QP") && strOutPut.Contains("size"))
                {
                    // x264's closing summary lines contain "Avg QP" and "size" and are taken as
                    // completion, reported as 100.
                    Worker.ReportProgress(100);
                }
            }
        }

        /// <summary>
        /// 输出的转换视频的详细信息中，查询视频的总长度
        /// </summary>
        /// <param name="strOutPut">转换视频的详细信息</param>
        private string FindFileDuration(string strOutPut)
        {
            string strResult = strOutPut;

            //Duration: 00:00:30.10, start: 0.000000, bitrate: 2100 kb/s
            if ((strResult.Contains("Duration")) || (strResult.Contains("start")))
            {
                // Example: "Duration: 00:00:30.10, start: ..." loses the text before Duration and
                // from the first comma on, then its spaces, giving "Duration:00:00:30.10";
                // splitting on ':' yields hour "00", minute "00", second "30.10".
                strResult = strResult.Remove(0, strResult.IndexOf("Duration"));
                strResult = strResult.Remove(strResult.IndexOf(','));
                strResult = strResult.Replace(" ", "");
                string[] tempOutput = strResult.Split(':');
                string hour = tempOutput[1];
                string minute = tempOutput[2];
                string second = tempOutput[3];
                TotalTime = hour + ":";
                TotalTime += minute + ":";
                // The "00" format rounds seconds to whole numbers, so 30.10 gives "00:00:30" and
                // 30.6 would give "31"; the result is also kept in TotalTime.
                TotalTime += System.Convert.ToDouble(second).ToString("00");
                return TotalTime;
            }
            return "";
        }

        /// <summary>
        /// 解析输出的详细信息中，原视频的总长度
        /// </summary>
        /// <param name="strDuration"></param>
        /// <returns></returns>
        private double ParseDuration(string strDuration)
        {
            double totalDuration = 0;

            string strResult = strDuration;
            // Nothing before "Duration" is cut here; removing spaces turns "  Duration:
            // 00:03:27.43, start: ..." into "Duration:00:03:27.43", so the label lands at index 0
            // and the hour at index 1.
            strResult = strResult.Remove(strResult.IndexOf(','));
            strResult = strResult.Replace(" ", "");
            string[] tempOutput = strResult.Split(':');
            string hour = tempOutput[1];
            string minute = tempOutput[2];
            string second = tempOutput[3];

            // Example: 0 * 3600 + 3 * 60 + 27.43 = 207.43 seconds.
            totalDuration = System.Convert.ToDouble(hour) * 60 * 60;
            totalDuration += System.Convert.ToDouble(minute) * 60;
            totalDuration += System.Convert.ToDouble(second);

            return totalDuration;
        }

        /// <summary>
        /// 解析输出的详细信息中，当前转换到的时间
        /// </summary>
        /// <param name="strCurrentTime"></param>
        /// <returns></returns>
        private double ParseCurrentTime(string strCurrentTime)
        {
            double currentTime = 0;

            string strResult = strCurrentTime;
            // Example: from "... time=00:00:09.36 bitrate= 526.8kbits/" the text after "time=" up
            // to "bitrate", without spaces, is "00:00:09.36".
            strResult = strResult.Substring(strResult.IndexOf("time=") + 5);
            // A line without "bitrate" yields 0, which the caller's range check then skips.
            if (strResult.IndexOf("bitrate") < 0)
            {
                return 0;
            }
            strResult = strResult.Remove(strResult.IndexOf("bitrate"));
            strResult = strResult.Replace(" ", "");

            // Text with a colon is parsed as a TimeSpan (9.36 seconds in the example); text
            // without one is read as a plain number of seconds.
            currentTime = strResult.Contains(":") ? TimeSpan.Parse(strResult, CultureInfo.InvariantCulture).TotalSeconds : System.Convert.ToDouble(strResult);

            return currentTime;
        }

        #endregion
    }
}
