using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using System.Xml;
using System.Configuration;
namespace AdbTools
{
    public static partial class AdbHelper
    {
        public static bool iffindClient = false;   
        public static Encoding defE;
        public static int ClientCount;
        public static AnDroidClient selectedadc = null;
        public static int PORT =  10000;
        public static string SelectID;
        public static string DefaultSavePath = string.Empty;
        public static string CurrentClientVersion="";
        public static string SelectedHardID = string.Empty;
        public  static  Directory root = new Directory("/", "2010-11-11");
        public static Prememorry ClientPrememorry = new Prememorry();
        public static string hostName;
        public static bool iffindCard = false;
        public static bool beginFindclient = false;
        public static Directory SdCard;

        //获取软件最新版本    
        public static void GetCurrentClientVersion()
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\apktool\\aapt.exe";
            p.StartInfo.Arguments = "d badging " + AppDomain.CurrentDomain.BaseDirectory + "jalletoPC.apk";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;        
            strOuput = p.StandardOutput.ReadToEnd();          

            Byte[] ret = System.Text.Encoding.Default.GetBytes(strOuput);
            strOuput = System.Text.Encoding.UTF8.GetString(ret);
            CurrentClientVersion = GetVersionName(strOuput); 
        }

        //解析版本名称
        public static string GetVersionName(string info)
        {
           string SplitText = "versionName";
            int nStartIndex = info.IndexOf(SplitText, 0, info.Length);
            if (nStartIndex == -1)
            {
                return "";
            }
            int nEndIndex = info.IndexOf("\r\n",nStartIndex);          
            string strVersionName=info.Substring(nStartIndex,nEndIndex-nStartIndex);
            int nStartIndex1 = strVersionName.IndexOf("\'", 0);
            int nEndIndex1 = strVersionName.IndexOf("\'", nStartIndex1 + 1);
            return  strVersionName.Substring(nStartIndex1+1, nEndIndex1 - nStartIndex1-1);  
           
        }
        //连接wifi设备
        public static void NewAnDroidClient_Wifi(string Ipr)
        {
            selectedadc = new AnDroidClient(Ipr);
            TcpClient tcpc = new TcpClient(Ipr, PORT);
            tcpc.Client.Send(Encoding.UTF8.GetBytes("GetIMEI:\n"));
            byte[] retlenth = new byte[4];
            tcpc.Client.Receive(retlenth, 4, SocketFlags.Partial);
            Array.Reverse(retlenth);
            int lent = BitConverter.ToInt32(retlenth, 0);
            retlenth = ReceiveExact(tcpc.Client, lent);
            string strIMEI = System.Text.Encoding.UTF8.GetString(retlenth);
            selectedadc.AdbId = strIMEI.Split(':')[0];
            selectedadc.Id = strIMEI.Split(':')[0];
            selectedadc.Model = strIMEI.Split(':')[2];
            selectedadc.Brand = strIMEI.Split(':')[1];
            selectedadc.System = "androrid " + strIMEI.Split(':')[3];
        }
        //安装程序
        public static ErrorType install(string filepath)
        { 
            Process p = new Process();
            p.StartInfo.FileName =   AppDomain.CurrentDomain.BaseDirectory + "tools\\adb.exe";
            string IconFileName = string.Empty;
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId  +" ";
            if (filepath.StartsWith("-r"))
            {
                p.StartInfo.Arguments = p.StartInfo.Arguments + "install " + filepath;
            }
            else if (!CheackStrContainChinese(filepath))
            {
                IconFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BraneTor\\" + Guid.NewGuid().ToString() + ".apk";
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BraneTor");
                System.IO.File.Copy(filepath, IconFileName);
                p.StartInfo.Arguments = p.StartInfo.Arguments + "install \"" + IconFileName + "\"";
            }
            else
            {
                p.StartInfo.Arguments = p.StartInfo.Arguments + "install \"" + filepath + "\"";
            }
            ErrorType nError = ErrorType.Noting;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            strOuput = p.StandardOutput.ReadToEnd();
            if (strOuput == null)
            {
                nError = ErrorType.异常结束;
            }
            else if (strOuput.Contains("INSTALL_FAILED"))
            {
                nError = ErrorType.该软件已经安装过;
            }
            else if(strOuput.Contains("Success"))
            {
                nError = ErrorType.Noting;
            }
            p.Close();
            if (!string.IsNullOrEmpty(IconFileName))
            {
                try
                {
                    System.IO.File.Delete(IconFileName);
                }
                catch
                {

                }
            }
            return nError;
        }
        //判断当前客户端是是否最新

        public static bool IsLastVersion()
        {
            try
            {
                TcpClient tcpc = new TcpClient(hostName, PORT);
                byte[] retlenth = new byte[4];
                tcpc.Client.Send(Encoding.UTF8.GetBytes("GetVersion\n"));
                tcpc.Client.Receive(retlenth, 4, SocketFlags.Partial);
                Array.Reverse(retlenth);
                int lent = BitConverter.ToInt32(retlenth, 0);
                byte[] bytes = ReceiveExact(tcpc.Client, lent);
                string s = System.Text.Encoding.Default.GetString(bytes);
                if (CurrentClientVersion.CompareTo(s) > 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 设置电脑安装程序助手
        /// </summary>
        public static void SetInstallHelper()
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = Application.StartupPath + "\\ApkInstallHelper.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                string Output = p.StandardOutput.ReadLine();               
                p.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 启动客户端视图
        /// </summary>
        public static void StartElnozoPC()
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "shell am start -n com.jalleto/com.jalleto.MainActivity";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = p.StandardOutput.ReadLine();
            p.Close();
        }


        /// <summary>
        /// 显示通知
        /// </summary>
        public static void ShowNotification()
        {
            try
            {
                TcpClient tcpc = new TcpClient(hostName, PORT);
                tcpc.Client.Send(Encoding.UTF8.GetBytes("ShowNotification\n"));
                tcpc.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 取消通知
        /// </summary>
        public static void CancelNotification()
        {
            try
            {
                TcpClient tcpc = new TcpClient(hostName, PORT);
                tcpc.Client.Send(Encoding.UTF8.GetBytes("CancelNotification\n"));
                tcpc.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 关闭客户端视图
        /// </summary>
        public static void CloseJalletoView()
        {
            try
            {
                TcpClient tcpc = new TcpClient(hostName, PORT);
                tcpc.Client.Send(Encoding.UTF8.GetBytes("CloseActivity\n"));
                tcpc.Close();
            }
            catch
            {
            }
        }
   
        //卸载程序软件
        public static ErrorType Uninstall(string softname)
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "uninstall " + softname;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            ErrorType eye = ErrorType.Noting;
            string pp = null;
            while ((pp = p.StandardOutput.ReadLine()) != null)
            {
                if (pp.ToLower().Contains("succee"))
                {
                    eye = ErrorType.Noting;
                    break;
                }
                else if (pp.Contains("Failure"))
                {
                    eye = ErrorType.卸载失败;
                    break;
                }
            }
            p.Close();
            return eye;
        }

   
        /// <summary>
        /// 获得所有安装过的软件包名
        /// </summary>
        public static List<string> ShowInstalled()
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId +" ";
            p.StartInfo.Arguments += "shell pm list packages";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();           
            string pp="";
            List<string> packages = new List<string>();
            while ((pp = p.StandardOutput.ReadLine()) != null)
            {
                if (pp.StartsWith("package:"))
                {
                    pp = pp.Substring(8);
                }
                if (!pp.Equals(""))
                {
                    packages.Add(pp);
                }
            }
            return packages;
        }

        public static bool ChangeSelectedAnDroidClient(string id)
        {
            try
            {
                selectedadc = new AnDroidClient();
                selectedadc.AdbId = id;
                selectedadc.Id = id;
                if (GetClientModel())
                {
                    if (!selectedadc.Model.ToUpper().Equals("SDK"))
                    {
                            if (GetClientBrand())
                            {
                                GetClientSystem();
                            }                       
                    }
                }
            }
            catch
            {}
            return true;
        }

        /// <summary>
        /// 判断设备是否有指定apk
        /// </summary>
        /// <param name="apkname">apk名称</param>
        /// <returns>如果有则为真，否则为假</returns>
        public static bool FindApk(string apkname)
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "shell pm path " + apkname;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();          
            while (p.StandardOutput.ReadLine() != null)
            {
                return true;
            }
            return false;
        }

        public static int FindClient(string id)
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "devices";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (!strOuput.Contains(id))
                {
                    continue;
                }
                if (strOuput.Contains("offline"))
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
            p.WaitForExit(3000);
            return 1;
        }

        public static void FindClient()
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "devices";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit(2000);
        }

        public static List<AnDroidClient> GetClient()
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "devices";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = string.Empty;          
            List<AnDroidClient> adclist = new List<AnDroidClient>();
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput.Contains("device") && !strOuput.Contains("List of"))
                {
                    string id = strOuput.Substring(0,strOuput.IndexOf('\t'));
                    AnDroidClient adc = new AnDroidClient();
                    adc.AdbId =id;
                    GetClientModel(adc);
                    adclist.Add(adc);
                }
            }
            p.WaitForExit(2000);
            return adclist;
        }

        public static void KillServer()
        {
            Process p = new Process();
            p.StartInfo.FileName =  AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "kill-server";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit();
        }

        public static void WaitForClient()
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName =  AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
                p.StartInfo.Arguments = "wait-for-devices";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                string strOuput = p.StandardOutput.ReadLine();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void GetScreenSize()
        {
            string response = "ScreenSize";
            Connect(hostName, ref response, 1000);
            var xy = response.Split('*');
            selectedadc.W = int.Parse(xy[1]);
            selectedadc.H = int.Parse(xy[0]);

        }

        public static void OpenImageFileBySystem(string fileName)
        {
            try
            {
                Process.Start(fileName);
            }
            catch
            { }
        }

        public static void OneKeyOnLine()
        {
        }

        public static void  StartServer()
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "start-server";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit();
        }

        public static void CloseServer()
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "Kill-Server";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.Close();
        }


        public static void ReadRoot(ref ErrorType et)
        {
            root.Path = "\\";
            ReadFileByPath(root);
        }

        //将cmd中的ls -l 数据转化为文件结构
        private static void GetObjFromString(string retext, Directory dir)
        {
            string[] retstrs = retext.Split(new char[] { '\r', '\r', '\n' });
            foreach (string str in retstrs)
            {
                if (str == "")
                {
                    continue;
                }
                string[] strr = str.Split(new char[] { ' ' });
                List<string> lstr = new List<string>();
                foreach (string name in strr)
                {
                    if (name != string.Empty)
                    {
                        lstr.Add(name);
                    }
                }
                AdbObj obj = null;
                if (lstr[0].StartsWith("d"))
                {
                    if (lstr.Count > 6)
                    {
                        string filename = null;
                        for (int i = 5; i < lstr.Count; i++)
                        {
                            if (i == lstr.Count - 1)
                            {
                                filename += lstr[i];
                            }
                            else
                            {
                                filename = filename + lstr[i] + " ";
                            }
                        }
                        obj = new Directory(filename, lstr[3]);
                    }
                    else
                    {
                        obj = new Directory(lstr[5], lstr[3]);
                    }
                }
                else if (lstr[0].StartsWith("-r") || lstr[0].StartsWith("----r") || lstr[0].StartsWith("---r"))
                {
                    if (lstr.Count > 7)
                    {
                        string filename = null;
                        for (int i = 6; i < lstr.Count; i++)
                        {
                            if (i == lstr.Count - 1)
                            {
                                filename += lstr[i];
                            }
                            else
                            {
                                filename = filename + lstr[i] + " ";
                            }
                        }
                        obj = new File(filename, lstr[4], lstr[3]);
                    }
                    else
                    {
                        obj = new File(lstr[6], lstr[4], lstr[3]);
                    }
                }
                // 添加到列表中 
                if (obj != null)
                {
                    if (dir.Path == "\\")
                    {
                        obj.Path = dir.Path + obj.Name;
                    }
                    else
                    {
                        obj.Path = dir.Path + "/" + obj.Name;
                    }
                    switch (obj.Ft)
                    {
                        case FileType.Dir:
                            Directory d = obj as Directory;
                            dir.Dirlist.Add(d);
                            break;
                        case FileType.F:
                            File f = obj as File;
                            dir.Filelist.Add(f);
                            break;
                    }
                }
            }
        }

        public static bool CheackStrContainChinese(string retext)
        {
            int chineseBegin = System.Convert.ToInt32("4e00", 16);
            int chineseEnd = System.Convert.ToInt32("9fff", 16);
            for (int i = 0; i < retext.Length; i++)
            {
                int unicode = char.ConvertToUtf32(retext, i);
                char c = retext[i];
                if ((unicode >= chineseBegin && unicode <= chineseEnd))
                {
                    return false;
                }
            }
            return true;
        }

        private static string changeEncodingToSoft(string retext)
        {
            int chineseBegin = System.Convert.ToInt32("4e00", 16);
            int chineseEnd = System.Convert.ToInt32("9fff", 16);
            string newtext = string.Empty;
            for (int i = 0; i < retext.Length; i++)
            {
                int unicode = char.ConvertToUtf32(retext, i);
                char c = retext[i];
                if ((unicode >= chineseBegin && unicode <= chineseEnd) && unicode != 92)
                {
                    string charstr = retext.Substring(i, 1);
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(charstr);
                    newtext = newtext+ System.Text.Encoding.GetEncoding("GB2312").GetString(bytes);
                }
                else
                {
                    newtext = newtext + c;
                }
            }
            return newtext;
        }


        public static void ForwardPort()
        {           
            if (selectedadc != null)
            {
                Process p = new Process();
                p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
                p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
                p.StartInfo.Arguments += "forward tcp:" + PORT.ToString() + " tcp:" + "10000";
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();
                ShowNotification();
            }
        }

        public static bool GetInformationCount()
        {
            int port = PORT;
            TcpClient tcpc = null;
            try
            {
                tcpc = new TcpClient(hostName, port);
                tcpc.Client.Send(Encoding.UTF8.GetBytes("GetNum\n"));
                Byte[] retLenth = new byte[4];
                for (int i = 0; i < 3; i++)
                {
                    int result = 0;
                    result = tcpc.Client.Receive(retLenth, 4, SocketFlags.Partial);
                    if (result != 0)
                    {
                        int iNum = BitConverter.ToInt32(retLenth, 0);
                        switch (i)
                        { 
                            case 0:
                                selectedadc.Contacts = new string[iNum];
                                break;
                            case 1:
                                selectedadc.Message = new string[iNum];
                                break;
                            case 2:
                                selectedadc.SoftCount=iNum;
                                break;

                        }
                    }
                }
                tcpc.Close();
                return true;
            }
            catch
            {
                return false;
            }            
        }

        public static void CopyContains(int nowindex)
        {
           
        }

        
        /// <summary>
        ///  连接局域网到手机，发送命令并读取返回内容
        /// </summary>

        public static void Connect(string server, ref string message, int outtime)
        {
            int port = PORT;
            List<byte> bytelist = new List<byte>();
            TcpClient tcpc = null;
            try
            {
                Byte[] retLenth;
                int result = 0;
                while (true)
                {
                    tcpc = new TcpClient(server, port);
                    if (outtime != 0)
                    {
                        tcpc.ReceiveTimeout = outtime;
                    }
                    retLenth = new byte[4];
                    tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes(message + "\n"));
                    result = tcpc.Client.Receive(retLenth, 4, SocketFlags.Partial);
                    if (result!=0) {
                        break;
                    }
                    tcpc.Close();
                }
                Array.Reverse(retLenth);
                bytelist.AddRange(ReceiveExact(tcpc.Client, BitConverter.ToInt32(retLenth, 0)));
                tcpc.Close();
                message = System.Text.Encoding.UTF8.GetString(bytelist.ToArray());
            }
            catch (Exception ee)
            {
                message = ee.ToString();
            }
        }

        public static bool GETmemory()
        {
            int port = PORT;
            TcpClient tcpc = null;
            int i = 0;
            while (true)
            {
                try
                {
                    tcpc = new TcpClient(hostName, port);
                    tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("GETmemory\n"));
                    Byte[] retLength = new byte[8];
                    for (int j = 0; j < 8; j++)
                    {
                        int result = 0;
                        result = tcpc.Client.Receive(retLength, 8, SocketFlags.Partial);
                        if (result == 8)
                        {
                            Array.Reverse(retLength);
                        }       
                        switch (j)
                        {
                            case 0:
                                ClientPrememorry.mfree = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 1:
                                ClientPrememorry.msum = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 2:
                                ClientPrememorry.mmov = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 3:
                                ClientPrememorry.mmu = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 4:
                                ClientPrememorry.sdfree = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 5:
                                ClientPrememorry.sdsum = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 6:
                                ClientPrememorry.sdmov = BitConverter.ToInt64(retLength, 0);
                                break;
                            case 7:
                                ClientPrememorry.sdmu = BitConverter.ToInt64(retLength, 0);
                                break;
                        }
                    }
                    ClientPrememorry.strmsum = GetSizeByString(ClientPrememorry.msum.ToString());
                    ClientPrememorry.strmfree = GetSizeByString(ClientPrememorry.mfree.ToString());
                    ClientPrememorry.strmmov = GetSizeByString(ClientPrememorry.mmov.ToString());
                    ClientPrememorry.strmmu = GetSizeByString(ClientPrememorry.mmu.ToString());
                    ClientPrememorry.strmother = GetSizeByString((ClientPrememorry.msum-ClientPrememorry.mmu-ClientPrememorry.mmov-ClientPrememorry.mfree).ToString());
                    ClientPrememorry.strsdfree = GetSizeByString(ClientPrememorry.sdfree.ToString());
                    ClientPrememorry.strsdmov = GetSizeByString(ClientPrememorry.sdmov.ToString());
                    ClientPrememorry.strsdmu = GetSizeByString(ClientPrememorry.sdmu.ToString());
                    ClientPrememorry.strsdsum = GetSizeByString(ClientPrememorry.sdsum.ToString());
                    ClientPrememorry.strsdother = GetSizeByString((ClientPrememorry.sdsum - ClientPrememorry.sdmu - ClientPrememorry.sdmov - ClientPrememorry.sdfree).ToString());
                    return true;
                }
                catch
                {
                    Thread.Sleep(300);
                    i++;
                    if (i == 10)
                    {
                        return false;
                    }
                }
            }
        }

        private static string  changeEncodingToCmd(StreamReader sr)
        {
            List<byte> bytel = new List<byte>();
            int rd = 0;
            while (true)
            {
                rd = sr.BaseStream.ReadByte();
                if (rd == -1)
                {
                    break;
                }
                else
                {
                    bytel.Add(byte.Parse(rd.ToString()));
                }
            }
            string st = System.Text.Encoding.UTF8.GetString(bytel.ToArray());
            return st;
        }

        /// <summary>
        /// 根据传来的值读取文件
        /// </summary>
        /// <param name="dir">包含路径</param>
        public static void ReadFileByPath(Directory dir)
        {
            Process p = new Process();
            if (dir == null)
            {
                return;
            }
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            if (dir.Path == "\\")
            {
                p.StartInfo.Arguments += "shell ls -l";
            }
            else
            {
                p.StartInfo.Arguments += "shell ls -l " + changeEncodingToSoft(dir.Path);
            }
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            dir.Dirlist.Clear();
            dir.Filelist.Clear();
            strOuput = changeEncodingToCmd(p.StandardOutput);
            if (strOuput == null)
            {
                return;
            }
            else if (strOuput.StartsWith("error") || strOuput.StartsWith("opendir"))
            {
                return;
            }
            else if (!strOuput.Equals(""))
            {
                GetObjFromString(strOuput, dir);
            }
            p.Close();
		}

    
		//wifi读取程序
        public static void ReadFileByPath_Wifi(Directory dir)
        {
            TcpClient tcpc = new TcpClient(hostName, PORT);
            tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("GetFileStructure:" + dir.Path  + "\n"));
            byte[] retLenth = new byte[4];
            tcpc.ReceiveTimeout = 3000;
            int result = tcpc.Client.Receive(retLenth, 4, SocketFlags.Partial);
            Array.Reverse(retLenth);
            int lent = BitConverter.ToInt32(retLenth, 0);
            retLenth = ReceiveExact(tcpc.Client, lent);
            FileStructure(Encoding.UTF8.GetString(retLenth), dir);        
        }

        public static void FileStructure(string message, Directory dir)
        {
            dir.Dirlist.Clear();
            dir.Filelist.Clear();
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(message);
            }
            catch
            {
                return;
            }
            XmlNodeList xmls = xml.SelectNodes("response/File");
            /*
            <File>
            <isfile>true</isfile>
            <name>1.txt</name>
            <path>/sdcard/1.txt</path>
            <canRead>true</canRead>
            <canWrite>true</canWrite>
            <isHidden>false</isHidden>
            <length>43</length>
            <time>2010-12-02</time>
            </File>
             */
            foreach (XmlNode n in xmls)
            {
                string isfile = n.SelectSingleNode("isfile").InnerText.ToString();
                AdbObj obj = null;
                if (isfile == "true")
                {
                    string name = n.SelectSingleNode("name").InnerText.ToString();
                    string path = n.SelectSingleNode("path").InnerText.ToString();
                    string canRead = n.SelectSingleNode("canRead").InnerText.ToString();
                    string canWrite = n.SelectSingleNode("canWrite").InnerText.ToString();
                    string isHidden = n.SelectSingleNode("isHidden").InnerText.ToString();
                    string length = n.SelectSingleNode("length").InnerText.ToString();
                    string time = n.SelectSingleNode("time").InnerText.ToString().Substring(0, 10).ToString();
                    obj = new File(name, time, length);
                    obj.Path = path;
                    dir.Filelist.Add(obj as File);
                }
                else
                {
                    string name = n.SelectSingleNode("name").InnerText.ToString();
                    string path = n.SelectSingleNode("path").InnerText.ToString();
                    string canRead = n.SelectSingleNode("canRead").InnerText.ToString();
                    string canWrite = n.SelectSingleNode("canWrite").InnerText.ToString();
                    string isHidden = n.SelectSingleNode("isHidden").InnerText.ToString();
                    string length = n.SelectSingleNode("length").InnerText.ToString();
                    string time = n.SelectSingleNode("time").InnerText.ToString().Substring(0, 10).ToString();
                    obj = new Directory(name, time);
                    obj.Path = path;
                    dir.Dirlist.Add(obj as Directory);
                }
            }          
        }

        private static void LostClient()
        {
            iffindClient = false;
            iffindCard = false;
            SdCard = null;        
            selectedadc = null;
        }

        public static bool FindSdCard()
        {
            string response="GetSDCardPath";
            Connect(hostName, ref response, 1000);
            SdCard = new Directory("sdcard", "1970-7-1");
            SdCard.Path = response;
            if (response.Contains("NO S"))
            {
                iffindCard = false;
                return iffindCard;
            }
            else
            {
                iffindCard = true;
                return iffindCard;
            }         
        }

        public static void InstallClinet()
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "install";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            FileStream fs = new FileStream("D:\\abc.txt", FileMode.OpenOrCreate);
            StreamWriter sw = new StreamWriter(fs);
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput.StartsWith("error"))
                {
                    return;
                }
                if (!strOuput.Equals(""))
                {
                    sw.WriteLine(strOuput);
                }
            }
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// 判断客户端品牌
        /// </summary>
        /// <returns></returns>
        public static bool GetClientBrand()
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "shell getprop ro.product.brand";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            bool ret = false;
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput == null)
                {
                    return ret;
                }
                else if (strOuput.StartsWith("error"))
                {
                    ret = false;
                }
                if (!strOuput.Equals(""))
                {
                    selectedadc.Brand = strOuput;
                    ret = true;
                }
            }
            p.Dispose();
            p.Close();
            return ret;
        }

        /// <summary>
        ///  判断客户端系统版本
        /// </summary>
        /// <returns></returns>
		public static bool GetClientSystem()
		{
            Process p = new Process();
            p.StartInfo.FileName =  AppDomain.CurrentDomain.BaseDirectory + "tools\\adb.exe";
            p.StartInfo.Arguments ="-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "shell getprop ro.build.version.release";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            bool ret = false;
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput == null)
                {
                    return ret;
                }
                else if (strOuput.StartsWith("error"))
                {
                    ret = false;
                }
                if (!strOuput.Equals(""))
                {                 
                    selectedadc.System = "Android " + strOuput ;
                    ret = true;
                }
            }
            p.Dispose();
			p.Close();
			p.Close();
			return ret;
		}

        /// <summary>
        ///  判断设备名称
        /// </summary>
        /// <returns>true:一切正常，false:失败了</returns>
		public static bool GetClientModel()
		{
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + selectedadc.AdbId + " ";
            p.StartInfo.Arguments += "shell getprop ro.product.model";           
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            bool ret = false;
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput == null)
                {
                    p.Dispose();
                    p.Close();
                    return ret;
                }
                else if (strOuput.StartsWith("error"))
                {
                    ret = false;
                }
                if (!strOuput.Equals(""))
                {
                    selectedadc.Model = strOuput;
                    ret = true;
                }
            }
            p.Dispose();
            p.Close();
            return ret;
		}

        public static bool GetClientModel(AnDroidClient adc)
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + adc.AdbId + " ";
            p.StartInfo.Arguments += "shell getprop ro.product.model";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput =null;
            bool ret = false;
            while ((strOuput = p.StandardOutput.ReadLine()) != null)
            {
                if (strOuput == null)
                {
                    p.Dispose();
                    p.Close();
                    return ret;
                }
                else if (strOuput.StartsWith("error"))
                {
                    ret = false;
                }
                if (!strOuput.Equals(""))
                {
                    adc.Model = strOuput;
                    ret = true;
                }
            }
            p.Dispose();
            p.Close();
            return ret;
        }


        public static string GetClientModel(string sid)
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + sid;
            p.StartInfo.Arguments += " shell getprop ro.product.model";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = p.StandardOutput.ReadLine();
            //读取到错误则表示没有连接客户端了
            if (!string.IsNullOrEmpty(strOuput) && strOuput.StartsWith("error"))
            {
                p.Dispose();
                p.Close();
                return string.Empty;
            }
            p.Dispose();
            p.Close();
            return strOuput;
        }

		/// <summary>
		/// 创建新文件夹
		/// </summary>
		/// <param name="path">路径包含名字</param>
		/// <returns>结果</returns>
		public static ErrorType MakeDir(string path)
		{
			Process p = new Process();
			p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
		    path = ChangePathForPullOrPush(path);
            p.StartInfo.Arguments = "shell mkdir " + changeEncodingToSoft("\"" + path + "\"");
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardInput = true;
			p.StartInfo.RedirectStandardOutput = true;
			p.StartInfo.RedirectStandardError = true;
			p.StartInfo.CreateNoWindow = true;
			p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			p.Start();
            p.StandardOutput.ReadLine();
            p.Close();
			return ErrorType.Noting;
		}

		/// <summary>
		/// 删除文件或者文件夹
		/// </summary>
		/// <param name="path">文件或者文件夹路径</param>
		/// <returns>结果</returns>
        public static ErrorType DeleteFileItem(string path)
        {
            try
            {
                string response = "Delete:" + path;
                Connect(hostName, ref response, 1000);
                return  ErrorType.Noting;
            }
            catch
            {
                return ErrorType.没有该目录读写权限;
            }
        }

        private static string ChangePathForPullOrPush(string path)
        {
            if (path.StartsWith("\\"))
            {
                return path.Substring(1, path.Length - 1);
            }
            else
            {
                return path;
            }
        }

        public static Bitmap GetWellPaper()
        {
            try
            {
                RawImage rw = AdbHelper.getFrameBuffer(selectedadc.AdbId);
                return rw.GetWellPaper();
            }
            catch
            {
                return null;
            }
        }
        //获取framebuffer
        public static RawImage getFrameBuffer(string Serialnumber)
        {
            if (string.IsNullOrEmpty(Serialnumber))
                return null;
            RawImage rawimage = new RawImage();
            byte[] transport = AdbHelper.formAdbRequest("host:transport:" + Serialnumber);
            // creates the data array with the framebuffer request
            byte[] framebuffer = AdbHelper.formAdbRequest("framebuffer:");
            byte[] reqbuffer = { 0 };
            byte[] nibuffer;
            TcpClient socket = null;
            string data = string.Empty;
            try
            {
                // in any case, we're going to have to resetup a socket connection, so we
                // create it here
                socket = new TcpClient(hostName, 5037);
                // setup the connection with the serial number
                NetworkStream stream = socket.GetStream();
                stream.Write(transport, 0, transport.Length);
                nibuffer = new byte[4];
                int rnu = stream.Read(nibuffer, 0, nibuffer.Length);
                data = System.Text.Encoding.ASCII.GetString(nibuffer, 0, rnu);
                if (!data.ToUpper().Equals("OKAY"))
                {
                    return null;
                }
                // and then setup a connection with the framebuffer
                stream = socket.GetStream();
                nibuffer = new byte[4];
                // get the connection responces
                stream.Write(framebuffer, 0, framebuffer.Length);
                rnu = stream.Read(nibuffer, 0, nibuffer.Length);
                data = System.Text.Encoding.ASCII.GetString(nibuffer, 0, rnu);
                if (!data.ToUpper().Equals("OKAY"))
                {
                    return null;
                }
                // get the number of bytes on the header
                nibuffer = new byte[4];
                rnu = stream.Read(nibuffer, 0, nibuffer.Length);
                // get the int value of the header
                int headersize = AdbHelper.GetInt(nibuffer);
                int headerbytes = RawImage.getHeaderSize(headersize);
                nibuffer = new byte[headerbytes * 4];
                // and get the header
                rnu = stream.Read(nibuffer, 0, nibuffer.Length);
                // convert the header to the RawImage structure
                if (!rawimage.readHeader(headersize, nibuffer))
                {
                    Trace.WriteLine("Screenshot", "Unsupported protocol: " + headersize);
                    return null;
                }
                // and finally write out the data
                stream.Write(reqbuffer, 0, reqbuffer.Length);
                // read until 'size' read
                rawimage.data = ReceiveExact(socket.Client, (int)rawimage.size);
            }
            finally
            {
                // and close off the connection now that we're done
                if (socket != null)
                {
                    socket.Close();
                }
            }
            return rawimage;
        }
        //接收文件
        public static ErrorType PullFile(string clientPath, string localPath)
        {
            TcpClient tcpc = null;
            FileStream fsm = null;
            try
            {
                Trace.WriteLine("1: client start");
                tcpc = new TcpClient(hostName, PORT);
                Trace.WriteLine("1: client end");
                tcpc.ReceiveTimeout = 3000;
                Trace.WriteLine("2: Send start");
                tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("GetFile:" + clientPath + "\n"));               
                Trace.WriteLine("2: Send end");
                Byte[] fileLength = new byte[8];
                Trace.WriteLine("3: Receive start");
                tcpc.Client.Receive(fileLength, 8, SocketFlags.Partial);
                Trace.WriteLine("3: Receive end");
                Array.Reverse(fileLength);
                long fileL = BitConverter.ToInt64(fileLength, 0);
                // 创件文件对象
                string parentDir = Path.GetDirectoryName(localPath);
                if (!System.IO.Directory.Exists(parentDir)) {
                    System.IO.Directory.CreateDirectory(parentDir);
                }
                fileLength = new byte[10240];                                
                fsm = new FileStream(localPath, FileMode.Create);
                int lent = 0;
                int result;
                while (lent < fileL)
                {
                    Trace.WriteLine("4: Receive start");
                    result= tcpc.Client.Receive(fileLength);
                    Trace.WriteLine("4: Receive end");
                    if (result <= 0)
                    {
                        throw new IOException("Connection closed");
                    }
                    fsm.Write(fileLength, 0, result);
                    lent = lent + result;
                }
                Trace.WriteLine("5: client close start");
                tcpc.Close();
                fsm.Close();
                Trace.WriteLine("5: client close end");
                return ErrorType.Noting;
            }
            catch
            {
                if (tcpc != null)
                {
                    tcpc.Close();
                    if (fsm != null)
                    {
                        fsm.Close();
                    }
                }
                Trace.WriteLine("6: catch");
                return ErrorType.异常结束;
            }
        }

        public static byte[] formAdbRequest(string req)
        {
            string resp = String.Format("{0,4:X4}{1:s}", req.Length, req);
            byte[] data;
            try
            {
                data = System.Text.Encoding.ASCII.GetBytes(resp);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return null;
            }
            return data;
        }

        private static byte[] ReceiveExact(Socket socket, int length)
        {
            if (length < 0)
            {
                throw new IOException("Invalid length: " + length);
            }
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[4096];
            while (ms.Length < length)
            {
                int n = socket.Receive(buffer, 0, (int)Math.Min(buffer.Length, length - ms.Length), SocketFlags.None);
                if (n <= 0)
                {
                    throw new IOException("Connection closed");
                }
                ms.Write(buffer, 0, n);
            }
            return ms.ToArray();
        }

        public static int GetInt(byte[] data)
        {
            UInt32 retvalue;
            int offset = 0;
            retvalue = (UInt32)(data[offset + 3] << 24 | data[offset + 2] << 16 | data[offset + 1] << 8 | data[offset]);
            return (int)retvalue;
        }

        public static ErrorType PullFile(string clientPath, string localPath, bool k)
		{
			Process p = new Process();
			p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            clientPath = ChangePathForPullOrPush(clientPath);
			p.StartInfo.Arguments = "pull \""
				+ changeEncodingToSoft(clientPath) + "\" \"" + localPath + "\"";
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.RedirectStandardInput = true;
			p.StartInfo.RedirectStandardOutput = true;
			p.StartInfo.RedirectStandardError = true;
			p.StartInfo.CreateNoWindow = true;
			p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			p.Start();
			string strOuput = null;
			strOuput = p.StandardOutput.ReadLine();
			//读取到为空则表求没有连接客户端了
            if (strOuput == null)
            {
                p.WaitForExit();
                return ErrorType.Noting;
            }
            else if (strOuput.ToLower().StartsWith("error: device no found") && selectedadc!=null)
            {
                selectedadc = null;
                return ErrorType.失去客户端连接;
            }
            else if (strOuput.ToLower().EndsWith("does no exist"))
            {
                return ErrorType.没有该目录读写权限;
            }
            else if (strOuput.Equals(""))
            {
                 return ErrorType.Noting;
            }
            return ErrorType.Noting;
		}

        //传输文件
        public static ErrorType PushFile(string clientPath, string localPath, string filename)
        {            
            TcpClient tcpc = null;
            tcpc = new TcpClient(hostName, PORT);
            tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("WriteFile:" + clientPath + "\n"));
            byte[] buffer1 = new byte[10240];
            tcpc.Client.Receive(buffer1);
            FileStream fis = new FileStream(localPath, FileMode.Open);
            long length = fis.Length;
            Byte[] returnData = BitConverter.GetBytes(fis.Length);
            Array.Reverse(returnData);
            tcpc.Client.Send(returnData);
            long sent = 0;
            while (sent < length)
            {
                buffer1 = new byte[10240];
                int lent = fis.Read(buffer1, 0, buffer1.Length);
                tcpc.Client.Send(buffer1, lent, SocketFlags.Partial);
                sent = sent + lent;
            }
            fis.Close();
            tcpc.Client.Receive(buffer1);
            tcpc.Close();
            return ErrorType.Noting;
        }

        public static ErrorType PushFile(string clientPath, string localPath, string filename, bool k)
        {
            Process p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\tools\\adb.exe";
            clientPath = ChangePathForPullOrPush(clientPath);
            string arg = "push \"" + localPath + "\"  \"" + changeEncodingToSoft(clientPath) + "/" + filename + "\"";
            p.StartInfo.Arguments = arg;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strOuput = null;
            strOuput = p.StandardOutput.ReadLine();
            //读取到为空则表求没有连接客户端了
            if (strOuput == null)
            {
                return ErrorType.Noting;
            }
            else if (strOuput.ToLower().StartsWith("error: device no found") && selectedadc!=null)
            {
                selectedadc = null;
               return  ErrorType.失去客户端连接;
            }
            else if (strOuput.ToLower().Contains("read-only"))
            {
                return ErrorType.没有该目录读写权限;
            }
            else if (strOuput.Equals(""))
            {
                return ErrorType.Noting;
            }
            return ErrorType.Noting;
        }

        public static string GetSizeByString(string size)
        {
            long st = long.Parse(size);
            if (st<1048576)
            {
                float a = int.Parse(size) / 1024.0f;
                string b = a.ToString();
                int index = b.IndexOf('.');
                if (index > 0 && (b.Length - index) > 2)
                {
                    b = b.Substring(0, index + 3);
                }
                return b + "KB";
            }
            else if (st < 1073741824)
            {
                float a = st / 1024.0f / 1024.0f;
                string b = a.ToString();
                int index = b.IndexOf('.');
                if (index > 0 && (b.Length - index) > 2)
                {
                    b = b.Substring(0 , index + 3);
                }
                return b + "MB";
            }
            else
            {
                float a = long.Parse(size) / 1024.0f / 1024.0f / 1024.0f;
                string b = a.ToString();
                int index = b.IndexOf('.');
                if (index > 0 && (b.Length - index) > 2)
                {
                    b = b.Substring(0, index + 3);
                }
                return b + "G";
            }
        }

        public static string GetIconForApk(string apkname, string dirpath)
        {
            TcpClient tcpc = null;          
            try
            {
                string iconpath = dirpath + "/" + apkname + ".ico";
                if (!System.IO.Directory.Exists(dirpath))
                {
                    System.IO.Directory.CreateDirectory(dirpath);
                }
                if (System.IO.File.Exists(iconpath))
                {
                    return iconpath;
                }
                tcpc = new TcpClient(hostName, PORT);              
                tcpc.Client.Send(Encoding.UTF8.GetBytes("GetIcon:" + apkname + "\n"));
                Byte[] retLength = new byte[8];
                tcpc.Client.Receive(retLength, 8, SocketFlags.Partial);
                Array.Reverse(retLength);
                long length = BitConverter.ToInt64(retLength, 0);
                if (length == 0)
                {
                    return "none";
                }
                // 创件文件对象
                retLength = new byte[10240];
                FileStream fis = new FileStream(iconpath, FileMode.Create);
                int count = 0;
                int k;
                while (count < length)
                {
                    k = tcpc.Client.Receive(retLength);
                    if (k <= 0)
                    {
                        throw new IOException("Connection closed");
                    }
                    fis.Write(retLength, 0, k);
                    count = count + k;
                }
                tcpc.Close();
                fis.Close();
                return iconpath;

            }
            catch
            {
                if (tcpc != null)
                {
                    tcpc.Close();
                }          
                return "error";
            }
        }

        //读取联系人
        public static void Getcontacts()
        {
            int port = PORT;
            int result = 0;
            List<byte> bytelist = new List<byte>();
            TcpClient tcpc = null;
            try
            {
                tcpc = new TcpClient(hostName, port);
                Byte[] retLenth = new byte[4];
                tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("GetContactNum\n"));
                tcpc.Client.Receive(retLenth, 4, SocketFlags.Partial);
                Array.Reverse(retLenth);
                int iNum = BitConverter.ToInt32(retLenth, 0);
                selectedadc.Contacts = new string[iNum];
            }
            catch
            {
                selectedadc.Contacts = new string[0];
            }
        }

        public static void Getcontact()
        {
            int port = PORT;
            int result = 0;
            List<byte> bytelist = new List<byte>();
            TcpClient tcpc = null;
            try
            {
                tcpc = new TcpClient(hostName, port);
                Byte[] retLenth = new byte[4];
                tcpc.Client.Send(System.Text.Encoding.UTF8.GetBytes("GetContactNum\n"));
                tcpc.Client.Receive(retLenth, 4, SocketFlags.Partial);
                Array.Reverse(retLenth);
                BitConverter.ToInt32(retLenth, 0);
            }
            catch
            {
                return;
            }
        }

        //写配置文件

        public static void SetAppValue(string AppKey, string AppValue)
        {
            try
            {
                // 设置执行程序集的配置参数.
                ConfigurationManager.AppSettings.Set(AppKey, AppValue);
                //读取配置文件
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.ExecutablePath + ".config");
                //将节点转换为元素：
                XmlNode xNode = xmlDoc.SelectSingleNode("//appSettings");
                XmlElement xElem1 = (XmlElement)xNode.SelectSingleNode("//add[@key='" + AppKey + "']");
                if (xElem1 != null)
                    xElem1.SetAttribute("value", AppValue);
                else
                {
                    XmlElement xElem2 = xmlDoc.CreateElement("add");
                    xElem2.SetAttribute("key", AppKey);
                    xElem2.SetAttribute("value", AppValue);
                    xNode.AppendChild(xElem2);
                }
                xmlDoc.Save(Application.ExecutablePath + ".config");
            }
            catch (Exception)
            {
            }
        }
    }

      
        
    


}
