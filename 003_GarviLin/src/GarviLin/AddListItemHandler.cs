using AdbTools;

namespace GarviLin
{
    /// <summary>
    /// 向列表中添加一个列表项
    /// </summary>
    public delegate void AddListItemHandler(SoftItem si);
}
