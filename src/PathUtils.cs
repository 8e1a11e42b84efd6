/// <summary>
/// 路径工具
/// </summary>
public class PathUtils
{
    // 文件路径转成 WWW 的 URL: 已是 URL 的原样 (安卓的 StreamingAssets 是 jar:file://), 其它加 file://
    public static string TranFilePathForWWW_AtStreamingAssetsPath(string filePath)
    {
        return filePath.Contains("://") ? filePath : "file://" + filePath;
    }
}
