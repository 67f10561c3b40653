/*
 * Main chooses its mode by whether any command-line arguments were given. With none, a named mutex
 * keeps a single InstallManager window, and a second launch only brings the existing window
 * forward. With arguments, they are joined into one string. If another instance already holds the
 * mutex, the string is handed to that instance's window through WM_COPYDATA; otherwise a
 * background HttpTools event call starts and the ApkInstallHelper form opens with the string.
 * SaveReg and DelReg write and remove HKEY_CLASSES_ROOT keys that map a file type to an "Exec" key
 * whose shell\open\command runs a given program on the file.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AdbTools;

namespace ApkInstallHelper
{
    static class Program
    {
        /// <summary>
        /// Window message id for WM_COPYDATA, which lets one process hand a block of data to
        /// another process's window.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Set only on the argument path before the background thread starts, so ApkInstallSatr can
        /// read it; on the no-argument path it stays null.
        /// </summary>
        public static HttpTools ht;
        /// <summary>
        /// 要查找的窗口名
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("User32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr lpClassName, Int32 nCmdShow);
        /// <summary>
        /// 用于发送数据
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// 通知系统右键菜单修改
        /// </summary>
        /// <param name="wEventID"></param>
        /// <param name="uFlags"></param>
        /// <param name="dwItem1"></param>
        /// <param name="dwItem2"></param>
        [DllImport("shell32.dll")]
        private static extern void SHChangeNotify(long wEventID, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        /// <summary>
        /// 自定义结构，作为发送数据的载体
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// The field order and types mirror the Win32 COPYDATASTRUCT layout that SendMessage
            /// marshals.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// The string is marshaled as a null-terminated ANSI buffer, which is why cbData is
            /// counted in Encoding.Default bytes rather than in characters.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        [STAThread]
        static void Main(string[] args)
        {
            if (args == null||args.Length == 0)
            {
                // f receives whether this call created the mutex, and false means another process
                // created it first.
                m = new System.Threading.Mutex(false, "www.vendor.example.ApkInstall", out f);//限制只运行一次，如果运行两次就显示已存在的窗口
                if (!f)
                {
                    IntPtr ptr = FindWindow(null, StaticConstantWordage.AI_label4);
                    // Show command 1 displays the found window in its normal state.
                    ShowWindow(ptr, 1);
                    Application.Exit();
                    return;
                }
                // Takes ownership of the mutex and holds it while the form's message loop runs.
                m.WaitOne();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new InstallManager());
                return;
            }

            m = new System.Threading.Mutex(false, "www.vendor.example.ApkInstall", out f);//限制只运行一次，如果运行两次就向已存在的进程发送命令行
            string newstr = string.Empty;

            foreach (var v in args)
            {
                // Each argument is followed by a space, so a path that arrives split at its spaces
                // ("C:\My", "Apps\a.apk") is joined whole again; the receiver trims the last space.
                newstr += v + " ";
            }
            ht = new HttpTools(System.Configuration.ConfigurationManager.AppSettings["Cid"], System.Configuration.ConfigurationManager.AppSettings["Ver"], ActivedStat.GetNetCardMacAddress(), System.Configuration.ConfigurationManager.AppSettings["TjUrl"]);
            if (!f)//已有实例在运行，向其发送命令
            {
                IntPtr ptr = FindWindow(null, StaticConstantWordage.MF_APK_Name);//查找句柄
                if (ptr != IntPtr.Zero)
                {
                    COPYDATASTRUCT mycds;
                    mycds.dwData = (IntPtr)(256);
                    mycds.lpData = newstr;
                    // The extra byte covers the terminating null of the ANSI string, so "a.apk "
                    // (6 bytes in a single-byte code page) gives cbData 7.
                    mycds.cbData = System.Text.Encoding.Default.GetByteCount(newstr) + 1;
                    // SendMessage blocks until the receiving window has handled the message, so
                    // the marshaled buffer stays valid while it reads the data.
                    SendMessage(ptr, WM_COPYDATA, 0, ref mycds);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // As a background thread it does not keep the process alive once the form's
                // message loop ends.
                var myThread = new System.Threading.Thread(ApkInstallSatr) { IsBackground = true };
                myThread.Start();
                Application.Run(new ApkInstallHelper(newstr));
            }
        }
        private static bool f;
        private static System.Threading.Mutex m;
        private static void ApkInstallSatr()
        {
            ht.GetEvent("ApkInstallSatr");
        }

        //选择文件夹功能添加
        public static void SaveReg(string p_Filename, string p_FileTypeName)
        {
            //基于选定文件类型的父键
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("", true);
            //基于选择文件类型父键的指定文件类型名称的子键 
            Microsoft.Win32.RegistryKey FatherKey_spec = key.OpenSubKey(p_FileTypeName);
            //基于选定文件类型父键的指定文件类型名称的子键的子键 
            if (FatherKey_spec != null)
            {
                // Deleting and recreating the type key clears any values left by an earlier
                // registration.
                key.DeleteSubKey(p_FileTypeName, true);
            }
            key.CreateSubKey(p_FileTypeName);
            //创建基于指定文件类型名称的子键 
            FatherKey_spec = key.OpenSubKey(p_FileTypeName, true);
            // The empty name sets the key's default value, and "Exec" points the file type at the
            // Exec key created below.
            FatherKey_spec.SetValue("", "Exec");
            //清空指定文件类型名称键下的所有键 Exec 
            FatherKey_spec = key.OpenSubKey("Exec", true);
            if (FatherKey_spec != null)
            {
                // DeleteSubKeyTree removes Exec together with all its children, so no stale shell
                // verbs survive.
                key.DeleteSubKeyTree("Exec");
            }
            key.CreateSubKey("Exec");

            //创建shell键 
            FatherKey_spec = key.OpenSubKey("Exec", true);
            FatherKey_spec.CreateSubKey("shell");
            FatherKey_spec = FatherKey_spec.OpenSubKey("shell", true);
            FatherKey_spec.CreateSubKey("open");
            FatherKey_spec = FatherKey_spec.OpenSubKey("open", true);
            FatherKey_spec.CreateSubKey("command");
            FatherKey_spec = FatherKey_spec.OpenSubKey("command", true);
            //设定默认执行应用程序

            string exec = "\"" + p_Filename + "\" \"%1\"";
            FatherKey_spec.SetValue("", exec);
        }
        /// <summary>
        /// 删除文件夹右键菜单功能 
        /// </summary>
        /// <param name="p_FileTypeName">指定文件类型名称</param>
        /// <returns></returns>
        public static void DelReg(string p_FileTypeName)
        {
            //基于选定文件类型的父键
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("", true);
            //基于选择文件类型父键的指定文件类型名称的子键 
            Microsoft.Win32.RegistryKey FatherKey_spec = key.OpenSubKey(p_FileTypeName);
            //基于选定文件类型父键的指定文件类型名称的子键的子键 

            if (FatherKey_spec != null)
            {
                key.DeleteSubKey(p_FileTypeName, true);
            }

            //清空指定文件类型名称键下的所有键 Exec 
            if (FatherKey_spec != null)
            {
                // This is gated on the lookup made before the type key was deleted, so Exec is
                // removed only when the type key had existed.
                key.DeleteSubKeyTree("Exec");
            }
        }
    }
}
