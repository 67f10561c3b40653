namespace GarviLin
{
    /// <summary>
    /// TitileButton 的按钮类型。Recovery.cs 用旧名 TitileButButType 称呼同一个枚举（文件里有 using 别名）。
    /// </summary>
    public enum ButtonType
    {
        Normal = 0,
        NoTogglingButton = Normal
    }
}
