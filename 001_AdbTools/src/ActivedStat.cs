using System;
using System.Configuration;
using System.Net.NetworkInformation;

namespace AdbTools
{
    /// <summary>
    /// 统计用的本机信息与配置
    /// </summary>
    public static class ActivedStat
    {
        //读取配置文件 appSettings
        public static string GetSettingString(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        //取网卡 MAC 地址
        public static string GetNetCardMacAddress()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    byte[] bytes = ni.GetPhysicalAddress().GetAddressBytes();
                    if (bytes.Length == 6)
                    {
                        return BitConverter.ToString(bytes);
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }
    }
}
