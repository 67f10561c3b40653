namespace ApkInstallHelper
{
    /// <summary>
    /// Plain counters for an install run, set directly by callers with no checks.
    /// </summary>
    class ApkInstallClassItem
    {
        public int sum;//总数
        public int sucess;//成功数
        public int fail;//失败数
    }
}
