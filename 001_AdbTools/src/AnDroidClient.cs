using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AdbTools
{
    /// <summary>
    /// 一部手机
    /// </summary>
    public class AnDroidClient
    {
        public string AdbId;
        public string Id;
        public string Model;
        public string Brand;
        public string System;
        public int W;
        public int H;
        public int SoftCount;
        public int Index;
        public string[] Contacts;
        public string[] Message;
        public NetType ClientNetType = NetType.Usb;
        public SDCardState clientSDCardState = SDCardState.PC_SDMount;
        public object Tag;

        public AnDroidClient()
        {
        }

        //wifi设备
        public AnDroidClient(string ip)
        {
            AdbId = ip;
            Id = ip;
            ClientNetType = NetType.Wifi;
        }

        //设置首选安装位置（1 手机内存，2 SD卡）
        public void SetInstallLocation(string location)
        {
            RunAdb("shell pm setInstallLocation " + location);
        }

        //安装程序，返回结果文字
        public string install(string filepath, bool reinstall)
        {
            string strOuput = RunAdb("install " + (reinstall ? "-r " : "") + "\"" + filepath + "\"");
            if (strOuput.Contains("Success"))
            {
                return StaticConstantWordage.Com_InstallSuccess;
            }
            if (strOuput.Contains("not found") || strOuput.Contains("offline") || strOuput.Contains("no devices"))
            {
                return StaticConstantWordage.ADC_NoEquipment;
            }
            foreach (string line in strOuput.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Contains("Failure") || line.Contains("INSTALL_") || line.Contains("error"))
                {
                    return line.Trim();
                }
            }
            return StaticConstantWordage.AI_info_fail;
        }

        //卸载程序
        public void Uninstall(string softname)
        {
            RunAdb("uninstall " + softname);
        }

        private string RunAdb(string arguments)
        {
            Process p = new Process();
            p.StartInfo.FileName = Application.StartupPath + "\\tools\\adb.exe";
            p.StartInfo.Arguments = "-s " + AdbId + " " + arguments;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            string strError = string.Empty;
            p.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) strError += e.Data + "\r\n"; };
            p.BeginErrorReadLine();
            string strOuput = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
            return strOuput + strError;
        }
    }
}
