/*
 * Starts the application as a single instance guarded by a named mutex; a second launch brings the
 * running window forward and quits. On OS major version 6 it requires administrator rights and
 * relaunches itself elevated when they are missing. Otherwise it registers the .apk file type,
 * writes an MD5 manifest of the install folder once, and runs MainForm.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Threading;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.IO;




namespace BraneTor
{
    public static class Program
    {
        /// <summary>
        /// Set by the Mutex constructor: true only when this process created the named mutex.
        /// </summary>
        private static bool bflag;

        /// <summary>
        /// Kept in a static field so the handle stays alive while the form runs.
        /// </summary>
        private static Mutex mutex;

        public static OperatingSystem os;
         
        /// <summary>
        /// FindWindow
        /// </summary>
        /// <param name="lpClassName"></param>
        /// <param name="lpWindowName"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// 把退出的进程唤醒
        /// </summary>
        /// <param name="lpClassName"></param>
        /// <param name="nCmdShow"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern bool ShowWindow(IntPtr lpClassName,int nCmdShow);
        
        [STAThread]
        static void Main()
        {
            // Initial ownership is false; ownership is taken by WaitOne below.
            mutex = new Mutex (false, "www.jalleto.com", out bflag); 
            if (!bflag)
            {   
                IntPtr x = FindWindow("WindowsForms10.Window.8.app.0.378734a","宝软网手机助手");   
                // 1 is SW_SHOWNORMAL, which restores the other instance's window if minimized;
                // Application.Exit just lets Main return, as no message loop has started.
                ShowWindow(x,1); 
                Application.Exit(); 
            }
            else{

            mutex.WaitOne();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            os = Environment.OSVersion;
            
            //注册启动 
            if(os.Version.Major == 6)
            {
                //是否具有管理员权限
                WindowsIdentity current = WindowsIdentity.GetCurrent();
                WindowsPrincipal wp = new WindowsPrincipal(current);
                bool b = wp.IsInRole(WindowsBuiltInRole.Administrator);
                // 拥有管理员权限
                if (b)
                {
                    // Registry failures are swallowed so the UI still starts; the non-version-6
                    // branch has no such guard, so a failure there ends startup.
                    try
                    {
                        RegistryHelper.FileTypeRegInfo fileType = new RegistryHelper.FileTypeRegInfo(".apk");
                        fileType.Description = @"安卓手机软件安装包";
                        fileType.ExePath = Application.StartupPath + @"\ApkInstallHelper.exe";
                        fileType.IcoPath = Application.StartupPath + @"\images\Common\Apk.ico";

                        RegistryHelper.FileTypeRegister.RegisterFileType(fileType);
                    }
                    catch
                    {

                    }

                    // Built only when missing, so deleting the file forces a rebuild on next
                    // start; the text returned through sb2 is discarded.
                    string md5sample = Application.StartupPath + @"\FileSample_md5.xml";
                    if (!File.Exists(md5sample))
                    {
                        string sb2 = string.Empty;
                        AdbTools.MD5Tools.Creat_FileTree_Md5Xml(Application.StartupPath, md5sample, ref sb2);
                    }

                    MainForm mf = new MainForm(); 
                    Application.Run(mf);
                }
                else
                {
                    try
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = Application.ExecutablePath;
                        // The runas verb starts a new copy behind an elevation prompt; if the user
                        // declines, Process.Start throws and this copy simply exits.
                        startInfo.Verb = "runas";
                        // Closing the mutex first lets the elevated copy create it fresh and pass
                        // its own single-instance check.
                        mutex.ReleaseMutex();
                        mutex.Close();
                        Process.Start(startInfo);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                RegistryHelper.FileTypeRegInfo fileType = new RegistryHelper.FileTypeRegInfo(".apk");
                fileType.Description = @"安卓手机软件安装包";
                fileType.ExePath = Application.StartupPath + @"\ApkInstallHelper.exe";
                fileType.IcoPath = Application.StartupPath + @"\images\Common\Apk.ico";

                RegistryHelper.FileTypeRegister.RegisterFileType(fileType);

                string md5sample = Application.StartupPath + @"\FileSample_md5.xml";
                if (!File.Exists(md5sample))
                {
                    string sb2 = string.Empty;
                    AdbTools.MD5Tools.Creat_FileTree_Md5Xml(Application.StartupPath, md5sample, ref sb2);
                }

                MainForm mf = new MainForm(); 

                Application.Run(mf); 
            }
         }  
        }

        /// <summary>
        /// 启动更新程序，调用之前程序必须实例化
        /// </summary>
        private static void GetNewVersion()
        {
            // The SoftWare setting is a raw prefix, so it must end with a path separator.
            string softfold = ConfigurationManager.AppSettings["SoftWare"];
            string softid = ConfigurationManager.AppSettings["SoftId"];
            SoftFileUpdateManager.SoftWare sw = new SoftFileUpdateManager.SoftWare();
            sw.Softid = softid;
            sw.Filename = softfold + @"littlehelper.exe";
            sw.Processname = softfold + @"littlehelper";
            sw.Softname = softfold + @"手机助手";
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(sw.Filename);
            sw.Verson = version.FileVersion;

            string url = ConfigurationManager.AppSettings["UpdateUrl"];
            url = url + "id=" + sw.Softid+ "&ver=" + sw.Verson;
            string bin = WebRequest.WebRequestThread.WebRequest(url);
            // A reply of exactly "false" means no update; any other reply is passed to the
            // updater.
            if (!bin.Equals("false"))
            {
                Process pp = new Process();
                pp.StartInfo.FileName = Application.StartupPath + @"\SoftFileUpdateManager.exe";
                // Fields are joined with | in fixed order: name, process name, file path, version,
                // id, server reply.
                pp.StartInfo.Arguments = sw.Softname+ "|"  + sw.Processname + "|" + sw.Filename  + "|"+ sw.Verson  + "|" + sw.Softid + "|" + bin;
                pp.Start();
            }
        }
    }
}
