/// <summary>
/// 路径工具
/// </summary>
public class PathUtils
{
    // StreamingAssets 下的文件路径转成 WWW 的 URL: 安卓上已是 jar:file:// 的 URL, 其它平台加 file://
    public static string TranFilePathForWWW_AtStreamingAssetsPath(string filePath)
    {
        return filePath.Contains("://") ? filePath : "file://" + filePath;
    }
}
