using System;

namespace AdbTools
{
    /// <summary>
    /// 手机内存与SD卡空间（GETmemory 读取）
    /// </summary>
    public class Prememorry
    {
        public long mfree;
        public long msum;
        public long mmov;
        public long mmu;
        public long sdfree;
        public long sdsum;
        public long sdmov;
        public long sdmu;
        public string strmsum;
        public string strmfree;
        public string strmmov;
        public string strmmu;
        public string strmother;
        public string strsdfree;
        public string strsdmov;
        public string strsdmu;
        public string strsdsum;
        public string strsdother;
    }
}
