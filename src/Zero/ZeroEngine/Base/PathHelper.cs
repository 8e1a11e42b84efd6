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
                return PathUtils.TranFilePathForWWW_AtStreamingAssetsPath(updated);
            }
            return PathUtils.TranFilePathForWWW_AtStreamingAssetsPath(Application.streamingAssetsPath + "/" + relPath);
        }
    }
}
