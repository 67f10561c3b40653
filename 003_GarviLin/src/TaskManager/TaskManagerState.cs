namespace TaskManager
{
    /// <summary>
    /// 任务管理按钮的状态
    /// </summary>
    public enum TaskManagerState
    {
        Normal,
        Hot,
        Pressed,
        Disabled,
        Active
    }
}
