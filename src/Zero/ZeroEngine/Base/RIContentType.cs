namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// ResItem 持有的内容类型. 值按内容多少递增: 请求合并时取最大的 (LoadTaskBatch),
    /// 缓存项类型 >= 请求类型即可直接使用 (OpTaskDispatcher)
    /// </summary>
    public enum RIContentType
    {
        RICT_UNDEFINE = 0,
        RICT_RESOBJ,            // Resources 读出的单个资源
        RICT_AB,                // 整个 AssetBundle
        RICT_AB_RESOBJ,         // AssetBundle + 主资源
        RICT_AB_RESOBJLIST,     // AssetBundle + 全部资源
        RICT_AB_SETERROR        // 设置失败
    }
}
