/*
 * Runs ffmpeg.exe from the application folder as a child process to convert a video file, and
 * reports progress and outcome through a BackgroundWorker and its DoWorkEventArgs. Each Convert
 * overload validates the paths, writes a failure value to the event args' Result and returns
 * early, or builds ffmpeg arguments and blocks the worker thread until ffmpeg exits or two hours
 * pass. While ffmpeg runs, ReadFFmpegOutput receives its stderr lines, takes the total length from
 * the header and the current position from status lines, and reports rising percentages through
 * the worker. CancelConvert and PauseConvert act on the process and event args stored by the most
 * recent Convert call, so that call must come first. Duration, CurrentTime and Progress are
 * static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using AdbTools;

namespace MP4_Converter
{
    /// <summary>
    /// One instance tracks one ffmpeg run at a time: Worker, Et and p are overwritten by each
    /// Convert call, and the cancel and pause methods act on whichever run set them last.
    /// </summary>
    public class NewConvertDLL
    {
        /// <summary>
        /// Total input length in seconds, set by ParseDuration from ffmpeg's stderr; 0 means not
        /// yet known or unreadable. Convert does not reset it, so a previous run's value stays
        /// until a new Duration line arrives.
        /// </summary>
        public static double Duration = 0;
        /// <summary>
        /// Latest encoded position in seconds from ParseCurrentTime; ReadFFmpegOutput divides it by
        /// Duration to get the progress fraction.
        /// </summary>
        public static double CurrentTime = 0;


        /// <summary>
        /// Kept in a field so ReadFFmpegOutput, which only gets the stderr line, can call
        /// ReportProgress; ReportProgress throws unless the worker's WorkerReportsProgress is true.
        /// </summary>
        private BackgroundWorker Worker;
        /// <summary>
        /// The current run's DoWorkEventArgs: Convert writes a failure value or exception message
        /// to its Result, and CancelConvert sets its Cancel.
        /// </summary>
        private DoWorkEventArgs Et;
        /// <summary>
        /// The running ffmpeg process, null before the first Convert and after a run has finished,
        /// failed in the catch block or been paused.
        /// </summary>
        private Process p;
        /// <summary>
        /// Highest fraction (0 to 1) reported so far; ReadFFmpegOutput reports a new percentage
        /// only when it exceeds this.
        /// </summary>
        private static double Progress = 0;           //进度
        private static string strOutPut = "";

        public NewConvertDLL()
        {
        }

        /// <summary>
        /// 视频转换
        /// </summary>
        /// <param name="inputFile">源视频路径</param>
        /// <param name="outputFile">转换后的路径</param>
        /// <param name="nXResolution">转换后的视频 行分辨率</param>
        /// <param name="nYResolution">转换后的视频 列分辨率</param>
        /// <param name="formatsign">转化方式，0：快速，1：质量</param>
        /// <param name="worker">线程</param>
        /// <param name="e">参数</param>
        public void Convert(string inputFile, string outputFile, int nXResolution, int nYResolution, int formatsign, BackgroundWorker worker, DoWorkEventArgs e)
        {

            // Stored before validation, so even an early return leaves ReadFFmpegOutput and
            // CancelConvert pointing at this run's worker and args.
            Worker = worker;
            Et = e;
            string strFile = inputFile;
            string outFile = outputFile;
            // Every check below reports failure by putting a StaticConstantWordage value in
            // Et.Result and returning without throwing; the BackgroundWorker passes that value to
            // its completion handler.
            if (!File.Exists(strFile))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_GetFilePath;
                return;
            }

            // outputFile must be non-null: Trim on null throws, and this check sits before the try
            // block.
            if (string.IsNullOrEmpty(outFile.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            // For a bare name such as "out.mp4" GetDirectoryName returns an empty string and
            // Directory.Exists returns false, so a path with a folder is required.
            string strFilePath = Path.GetDirectoryName(outputFile);
            if (!Directory.Exists(strFilePath))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            // Rejects outputs ending in a separator, e.g. "C:\\videos\\", for which GetFileName
            // returns an empty string even though the folder exists.
            strFilePath = Path.GetFileName(outputFile);
            if (string.IsNullOrEmpty(strFilePath.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheckInFileName;
                return;
            }

            // Resetting here lets the increase-only check in ReadFFmpegOutput start from zero for
            // this run.
            Progress = 0;

            // 120 * 1000 * 60 = 7,200,000 ms, the limit given to WaitForExit below.
            int iExitP = (60 * 2) * 1000 * 60;//设置超时2小时
            try
            {
                string strCommand = "";               //命令行参数  
                // Assigned to the field rather than a local so CancelConvert and PauseConvert can
                // end this process from another thread while this one is blocked waiting.
                p = new Process();
                p.StartInfo.CreateNoWindow = true;        // 不显示进程窗口
                // ffmpeg.exe, and for the libx264 modes libx264-fast.ffpreset, are looked up
                // beside the application's executable.
                p.StartInfo.FileName = (Application.StartupPath + "\\ffmpeg.exe");    //返回exe路径
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;//设置DOS窗口的状态
                // Process only redirects streams when UseShellExecute is false.
                p.StartInfo.UseShellExecute = false;
                // ffmpeg writes its header, the Duration line and the running frame/time status
                // lines to stderr, so stderr is the stream fed to ReadFFmpegOutput.
                p.StartInfo.RedirectStandardError = true;
                p.ErrorDataReceived += new DataReceivedEventHandler(ReadFFmpegOutput);

                // The Y value is written first: nXResolution 320 with nYResolution 240 gives
                // "240x320" for the -s option.
                string m_strSise = nYResolution.ToString() + "x" + nXResolution.ToString();

                // The MP4 test has no dot, unlike the others, so any name ending in those letters,
                // in any case, takes this branch. formatsign 0 uses libx264 with the preset file
                // and ffmpeg's default frame rate; any other value uses mpeg4 video, mono 8000 Hz
                // audio at 12200 b/s, quality scale 6 and 29.97 fps.
                if (outputFile.ToUpper().EndsWith("MP4"))     //按扩展名来判定欲转换成何种格式
                {
                    if (formatsign == 0)
                    {
                        string sLibx264FastPreset = Application.StartupPath + "\\libx264-fast.ffpreset";
                        strCommand = " -i \"" + inputFile + "\" -vcodec libx264 -fpre \"" + sLibx264FastPreset + "\" -s " + m_strSise + " -ab 32000 -y  \"" + outputFile + "\"";
                    }
                    else
                        strCommand = "-i \"" + inputFile + "\" -y -vcodec mpeg4  -ab 12200 -ar 8000 -ac 1  -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                }
                else if (outputFile.ToUpper().EndsWith(".FLV"))   //flash文件
                {
                    // No codec is named for .FLV, so ffmpeg uses the container's default codecs,
                    // with audio resampled to 22050 Hz.
                    strCommand = "-i \"" + inputFile + "\" -y -ab 56 -ar 22050  -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";

                }
                else if (outputFile.ToUpper().EndsWith(".MKV"))
                    strCommand = "-i \"" + inputFile + "\" -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".AVI"))
                    strCommand = "-i \"" + inputFile + "\" -f avi -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".3GP"))
                    strCommand = "-i \"" + inputFile + "\" -y -f 3gp -vcodec mpeg4 -ab 12200 -ar 8000 -ac 1  -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".RM"))
                    strCommand = "-i \"" + inputFile + "\" -f rm -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".MOV"))
                    strCommand = "-i \"" + inputFile + "\" -f mov -y  -ab 12800 -ar 8000 -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".WMV"))
                    strCommand = "-i \"" + inputFile + "\" -f asf -y  -ab 12800 -ar 8000 -qscale 6 -r 29.97 -s " + m_strSise + " \"" + outputFile + "\"";
                // If no extension above matched, strCommand is still empty and ffmpeg is started
                // with no arguments.
                p.StartInfo.Arguments = strCommand;

                // Start returns false when no new process resource was started; a missing
                // ffmpeg.exe throws instead and is handled by the catch block.
                if (p.Start() == false)
                {
                    p.Close();
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeProOpenFail;
                    return;
                }

                // Begins the asynchronous reads that raise ErrorDataReceived once per stderr line
                // on a thread-pool thread; it is only valid after Start with stderr redirected.
                p.BeginErrorReadLine();
                // Returns when FFmpeg exits or when the 2-hour limit is reached, whichever comes
                // first. Once it has exited, WaitForExit() also waits for the last stderr lines, so
                // none reaches ReportProgress after the worker has completed.
                if (p.WaitForExit(iExitP)) p.WaitForExit();

                // Reached only when the time limit passed. If CloseMainWindow returns false, the
                // run is marked failed and ffmpeg is killed; if it returns true, execution goes on
                // to the exit-code check without further waiting.
                if (p.HasExited == false)
                {
                    if (!p.CloseMainWindow())
                    {
                        Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                        p.Kill();
                        return;

                    }
                }

                // FFmpeg ending with an error (a corrupt input, a missing codec) is a failed
                // conversion. Otherwise 100 is reported only when no cancel has been requested, so a
                // cancelled run does not show as complete.
                if (p.HasExited && p.ExitCode != 0)
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                else if (Worker.CancellationPending == false)
                    Worker.ReportProgress(100);

                // Clearing p after Close and Dispose makes CancelConvert and PauseConvert do
                // nothing once this run is over.
                p.Close();
                p.Dispose();
                p = null;

            }
            catch (Exception ex)
            {
                // Any exception from setup, Start or waiting lands here, and its message becomes
                // the worker's result in place of a StaticConstantWordage value.
                p.Close();
                p.Dispose();
                p = null;
                Et.Result = ex.Message;
            }
        }

        /// <summary>
        /// 这个转换没有设置转换转换后的分辨率大小。直接按原始分辨率输出
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="outputFile"></param>
        /// <param name="formatsign"></param>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        public void Convert(string inputFile, string outputFile, int formatsign, BackgroundWorker worker, DoWorkEventArgs e)
        {

            Worker = worker;
            Et = e;
            string strFile = inputFile;
            string outFile = outputFile;
            if (!File.Exists(strFile))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_GetFilePath;
                return;
            }

            if (string.IsNullOrEmpty(outFile.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            string strFilePath = Path.GetDirectoryName(outputFile);
            if (!Directory.Exists(strFilePath))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            strFilePath = Path.GetFileName(outputFile);
            if (string.IsNullOrEmpty(strFilePath.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheckInFileName;
                return;
            }

            Progress = 0;

            int iExitP = (60 * 2) * 1000 * 60;//设置超时2小时
            try
            {
                string strCommand = "";               //命令行参数  
                p = new Process();
                p.StartInfo.CreateNoWindow = true;        // 不显示进程窗口
                p.StartInfo.FileName = (Application.StartupPath + "\\ffmpeg.exe");    //返回exe路径
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;//设置DOS窗口的状态
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardError = true;
                p.ErrorDataReceived += new DataReceivedEventHandler(ReadFFmpegOutput);
                // Same argument sets as the sized overload but without -s, so ffmpeg keeps the
                // input's frame size.
                if (outputFile.ToUpper().EndsWith("MP4"))     //按扩展名来判定欲转换成何种格式
                {
                    if (formatsign == 0)
                    {
                        string sLibx264FastPreset = Application.StartupPath + "\\libx264-fast.ffpreset";
                        strCommand = " -i \"" + inputFile + "\" -vcodec libx264 -fpre \"" + sLibx264FastPreset + "\"  -ab 32000 -y  \"" + outputFile + "\"";
                    }
                    else
                        strCommand = "-i \"" + inputFile + "\" -y -vcodec mpeg4  -ab 12200 -ar 8000 -ac 1  -qscale 6 -r 29.97   \"" + outputFile + "\"";
                }
                else if (outputFile.ToUpper().EndsWith(".FLV"))   //flash文件
                {
                    strCommand = "-i \"" + inputFile + "\" -y -ab 56 -ar 22050  -qscale 6 -r 29.97   \"" + outputFile + "\"";

                }
                else if (outputFile.ToUpper().EndsWith(".MKV"))
                    strCommand = "-i \"" + inputFile + "\" -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97   \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".AVI"))
                    strCommand = "-i \"" + inputFile + "\" -f avi -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97   \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".3GP"))
                    strCommand = "-i \"" + inputFile + "\" -y -f 3gp -vcodec mpeg4 -ab 12200 -ar 8000 -ac 1  -qscale 6 -r 29.97   \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".RM"))
                    strCommand = "-i \"" + inputFile + "\" -f rm -y  -ab 128000 -ar 8000 -qscale 6 -r 29.97   \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".MOV"))
                    strCommand = "-i \"" + inputFile + "\" -f mov -y  -ab 12800 -ar 8000 -qscale 6 -r 29.97   \"" + outputFile + "\"";
                else if (outputFile.ToUpper().EndsWith(".WMV"))
                    strCommand = "-i \"" + inputFile + "\" -f asf -y  -ab 12800 -ar 8000 -qscale 6 -r 29.97   \"" + outputFile + "\"";

                p.StartInfo.Arguments = strCommand;

                if (p.Start() == false)
                {
                    p.Close();
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeProOpenFail;
                    return;
                }

                p.BeginErrorReadLine();
                p.WaitForExit(iExitP);

                if (p.HasExited == false)
                {
                    if (!p.CloseMainWindow())
                    {
                        Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                        p.Kill();
                        return;

                    }
                }

                // If ffmpeg is still running here because CloseMainWindow returned true at the
                // time limit, the first test is false and 100 is reported unless cancellation is
                // pending.
                if (p.HasExited && p.ExitCode != 0)
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                else if (Worker.CancellationPending == false)
                    Worker.ReportProgress(100);

                p.Close();
                p.Dispose();
                p = null;

            }
            catch (Exception ex)
            {
                p.Close();
                p.Dispose();
                p = null;
                Et.Result = ex.Message;
            }
        }



        /// <summary>
        /// 这个主要是给视频预览时候转换视频使用的
        /// </summary>
        /// <param name="inputFile"></param>
        /// <param name="outputFile"></param>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        public void Convert(string inputFile, string outputFile,  BackgroundWorker worker, DoWorkEventArgs e)
        {

            Worker = worker;
            Et = e;
            string strFile = inputFile;
            string outFile = outputFile;
            if (!File.Exists(strFile))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_GetFilePath;
                return;
            }

            // Here an empty output path reports the same constant as a missing input file.
            if (string.IsNullOrEmpty(outFile.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_GetFilePath;
                return;
            }

            string strFilePath = Path.GetDirectoryName(outputFile);
            if (!Directory.Exists(strFilePath))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheclOutFilePath;
                return;
            }

            strFilePath = Path.GetFileName(outputFile);
            if (string.IsNullOrEmpty(strFilePath.Trim()))
            {
                Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_CheckInFileName;
                return;
            }

            outFile = outFile.Replace(Path.GetExtension(outFile), ".jpg");

            // This overload does not reset Progress, so ReadFFmpegOutput's increase-only check
            // continues from the previous run's highest fraction.
            int iExitP = (60 * 2) * 1000 * 60;//设置超时2小时
            try
            {
                string strCommand = "";               //命令行参数  
                p = new Process();
                p.StartInfo.CreateNoWindow = true;        // 不显示进程窗口
                p.StartInfo.FileName = (Application.StartupPath + "\\ffmpeg.exe");    //返回exe路径
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;//设置DOS窗口的状态
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardError = true;
                p.ErrorDataReceived += new DataReceivedEventHandler(ReadFFmpegOutput);

                string sLibx264FastPreset = Application.StartupPath + "\\libx264-fast.ffpreset";
                // Whatever the output extension, this conversion uses libx264 with the fast preset
                // at a fixed 320x240 frame size and ffmpeg's default audio settings, writing to
                // outputFile.
                strCommand = " -i \"" + inputFile + "\" -vcodec libx264 -fpre \"" + sLibx264FastPreset + "\" -s 320x240  -y  \"" + outputFile + "\"";

                p.StartInfo.Arguments = strCommand;

                if (p.Start() == false)
                {
                    p.Close();
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeProOpenFail;
                    return;
                }

                p.BeginErrorReadLine();
                p.WaitForExit(iExitP);

                if (p.HasExited == false)
                {
                    if (!p.CloseMainWindow())
                    {
                        p.Kill();
                        Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                        return;
                    }
                }

                if (p.HasExited && p.ExitCode != 0)
                    Et.Result = AdbTools.StaticConstantWordage.CDLL_Debug_ChangeFail;
                else if (Worker.CancellationPending == false)
                    Worker.ReportProgress(100);

                p.Close();
                p.Dispose();
                p = null;

            }
            catch (Exception ex)
            {
                p.Close();
                p.Dispose();
                p = null;
                Et.Result = ex.Message;
            }
        }



        /// <summary>
        /// 取消转换
        /// </summary>
        public void CancelConvert()
        {
            // Sets Et.Cancel so that the BackgroundWorker completion reports the run as cancelled,
            // then ends FFmpeg. Convert itself closes p once WaitForExit returns.
            if (p != null)
            {
                Et.Cancel = true;
                p.Kill();
            }
        }



        /// <summary>
        /// 暂停转换
        /// </summary>
        public void PauseConvert()
        {
            // Ends ffmpeg outright instead of suspending it, and unlike CancelConvert leaves
            // Et.Cancel unchanged; p is closed and cleared here rather than in Convert.
            if (p != null)
            {
                p.Kill();
                p.Close();
                p = null;
            }
        }

        /// <summary>
        /// Called on a thread-pool thread for each stderr line while Convert is blocked in
        /// WaitForExit. Substring tests sort lines into three kinds: the header with the total
        /// length, the status line with frame and time, and a closing line with "Avg QP" and
        /// "size".
        /// </summary>
        private void ReadFFmpegOutput(object sender, DataReceivedEventArgs outLine)
        {
            // Data is null when the stream ends; that and empty lines are ignored.
            if (!string.IsNullOrEmpty(outLine.Data))
            {
                strOutPut = outLine.Data;

                // Any line containing "Duration" is parsed, while one containing only "start" is
                // parsed only while Duration is 0. A line ParseDuration cannot read sets Duration
                // back to 0.
                if (strOutPut.Contains("Duration") || (strOutPut.Contains("start") && Duration == 0))           //先把总时间读出来
                {
                    Duration = ParseDuration(strOutPut);
                }
                else if (strOutPut.Contains("frame") && strOutPut.Contains("time") && !strOutPut.Contains("frametime"))                  //一定要是frame，有的是frametime,表示转到第几毫秒，
                {
                    double TempProgress = 0;
                    CurrentTime = ParseCurrentTime(strOutPut);
                    // The ratio is rounded to two decimals by formatting and parsing back: 134.655
                    // / 269.31 = 0.5 gives 0.5, and 268 / 269.31 ≈ 0.9951 gives 1.
                    TempProgress = System.Convert.ToDouble((CurrentTime / Duration).ToString("0.00"));
                    // Only fractions strictly between 0 and 1 that exceed the last reported one
                    // are sent, so this path only moves the percentage forward: 0.5 after 0.3
                    // reports 50.
                    if ((TempProgress < 1) && (TempProgress > 0) && (TempProgress > Progress))
                    {
                        Progress = TempProgress;
                        Worker.ReportProgress((int)(Progress * 100));
                    }
                    // A rounded 0.99 or 1 reports 100, so the 268-second line above already
                    // reports 100 before encoding ends.
                    if (TempProgress == 0.99 || TempProgress == 1)
                    {
                        Worker.ReportProgress(100);
                    }
                }
                else if (strOutPut.Contains("Avg QP") && (strOutPut.Contains("size")))
                {
                    // A line containing both "Avg QP" and "size" also reports 100.
                    Worker.ReportProgress(100);
                }
            }
        }

        /// <summary>
        /// 切割总时间
        /// </summary>
        /// <param name="strDuration"></param>
        /// <returns></returns>
        private double ParseDuration(string strDuration)
        {
            double lresult = 0;
            string strTempDuration = strDuration;
            // Example: "  Duration: 00:04:29.31, start: 0.000000, bitrate: 512 kb/s" is cut at the
            // first comma and has its spaces removed, giving "Duration:00:04:29.31". Splitting on
            // ':' gives ["Duration","00","04","29.31"], so the result is 0*3600 + 4*60 + 29.31 =
            // 269.31 seconds.
            // A line without a comma, or without hh:mm:ss before it ("Duration: N/A, ..." for an
            // input of unknown length), gives 0: the length is unknown.
            if (strTempDuration.IndexOf(',') < 0)
                return 0;
            strTempDuration = strTempDuration.Remove(strTempDuration.IndexOf(','));
            strTempDuration = strTempDuration.Replace(" ", "");
            //Duration:00:04: 29.31,start: 0.000000,
            string[] temp = strTempDuration.Split(':');
            if (temp.Length < 4)
                return 0;
            string shour = temp[1];
            string sminutes = temp[2];
            string sseconds = temp[3];
            // System.Convert is named in full because this class's own methods are called Convert;
            // the conversion uses the current culture's decimal separator.
            lresult = System.Convert.ToDouble(shour) * 60 * 60;
            lresult += System.Convert.ToDouble(sminutes) * 60;
            lresult += System.Convert.ToDouble(sseconds);
            return lresult;
        }

        /// <summary>
        /// 切割当前时间
        /// </summary>
        /// <param name="strCurrentTime"></param>
        /// <returns></returns>
        private double ParseCurrentTime(string strCurrentTime)
        {
            double lresult = 0;
            string strTempCurrentTime = strCurrentTime;
            // Takes the text after "time=" up to "bitrate", removes the spaces and parses what is
            // left as ffmpeg's hh:mm:ss.cc or as plain seconds. "time=00:00:12.34 bitrate=..."
            // and "time=12.34 bitrate=..." give 12.34. A line with no "bitrate" returns 0.
            strTempCurrentTime = strTempCurrentTime.Substring(strTempCurrentTime.IndexOf("time=") + 5);
            if (strTempCurrentTime.IndexOf("bitrate") < 0)
            {
                return 0;
            }
            strTempCurrentTime = strTempCurrentTime.Remove(strTempCurrentTime.IndexOf("bitrate"));
            strTempCurrentTime = strTempCurrentTime.Replace(" ", "");
            lresult = strTempCurrentTime.Contains(":") ? TimeSpan.Parse(strTempCurrentTime, System.Globalization.CultureInfo.InvariantCulture).TotalSeconds : System.Convert.ToDouble(strTempCurrentTime);
            return lresult;
        }
    }


}
