namespace BraneTor
{
    /// <summary>
    /// 设备状态（adb devices 报告的状态）
    /// </summary>
    public enum DeviceState
    {
        Unknown,
        Offline,
        Online,
        BootLoader,
        Recovery
    }
}
