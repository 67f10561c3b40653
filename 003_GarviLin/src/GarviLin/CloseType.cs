namespace GarviLin
{
    /// <summary>
    /// 关闭主窗体时的动作。CloseDialog/SettingTools 与 MainForm 用不同的名字称呼同一个选择：
    /// Nothing/None = 未选择(0)，Hide/HideOnce = CT_MinToStatusBar，Close/CloseOnce = CT_Exit。
    /// "Once" 只是不写入 SetConfig.xml。
    /// </summary>
    public enum CloseType
    {
        Nothing = 0,
        None = Nothing,
        Hide = 1,
        HideOnce = Hide,
        CT_MinToStatusBar = Hide,
        Close = 2,
        CloseOnce = Close,
        CT_Exit = Close
    }
}
