namespace Plugins
{
    /// <summary>
    /// 底层公用路径
    /// </summary>
    public class DriverCommPaths
    {
        // 游戏版本文件 (包内资源与服务器上的相对路径)
        public static readonly string GameVersionFilePath = "GameVersion.assetbundle";
        // 本地记录的游戏版本文件 (FileUtils.resRoot 下)
        public static readonly string GameVersionFilePath_local = "GameVersion.txt";
    }
}
