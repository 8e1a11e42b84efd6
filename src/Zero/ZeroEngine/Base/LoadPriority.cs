namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 加载优先级: 值就是 LoadTaskBatch 中队列的下标, 下标 0 的队列最先取出, 所以 High 为 0
    /// </summary>
    public enum LoadPriority
    {
        High = 0,
        Normal = 1,
        Low = 2,
        BeginIdx = Low,
        TotalNum = 3
    }
}
