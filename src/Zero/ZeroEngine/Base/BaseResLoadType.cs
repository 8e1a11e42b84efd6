namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 基础资源加载方式: Resources.Load 或 AssetBundle (WWW)
    /// </summary>
    public enum BaseResLoadType
    {
        BRLT_Undefined = 0,
        BRLT_ResourceLoad,
        BRLT_ABLoad
    }
}
