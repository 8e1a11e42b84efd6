using System.IO;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 资源路径: 先找 FileUtils.resRoot 下更新过的资源, 没有再用包内 StreamingAssets 的
    /// </summary>
    public static class PathHelper
    {
        /// <summary>
        /// 相对路径 (带扩展名) 转成 WWW 能读的 URL
        /// </summary>
        public static string GetWWWResPath(string relPath)
        {
            string updated = FileUtils.resRoot + "/" + relPath;
            if (File.Exists(updated) || Directory.Exists(updated))
            {
                return ToWWWPath(updated);
            }
            return ToWWWPath(Application.streamingAssetsPath + "/" + relPath);
        }

        // 安卓的 streamingAssetsPath 本身就是 jar:file:// 的 URL
        private static string ToWWWPath(string path)
        {
            if (path.Contains("://"))
            {
                return path;
            }
            return "file://" + path;
        }
    }
}
