/*
 * GetMainAsset matches the bundle's asset names against the bundle's own name and turns any
 * failure into a logged null. The path helpers pass the string straight to FileUtils, so how they
 * handle missing files is decided there.
 */
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 扩展方法: AssetBundle 取主资源; 以路径字符串读写文件 (转给 FileUtils)
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 主资源: 与 AssetBundle 同名的资源, 没有则取第一个; 取不到返回 null, 不抛异常
        /// </summary>
        public static Object GetMainAsset(this AssetBundle ab)
        {
            if (ab == null)
            {
                return null;
            }
            try
            {
                string[] names = ab.GetAllAssetNames();
                if (names == null || names.Length == 0)
                {
                    return null;
                }
                // For example, bundle "ui/login.ab" gives abName "login". Asset
                // "Assets/UI/Login.prefab" then matches case-insensitively; with no match,
                // names[0] is loaded.
                string abName = Path.GetFileNameWithoutExtension(ab.name);
                string mainName = names[0];
                for (int i = 0; i < names.Length; i++)
                {
                    if (string.Equals(Path.GetFileNameWithoutExtension(names[i]), abName, StringComparison.OrdinalIgnoreCase))
                    {
                        mainName = names[i];
                        break;
                    }
                }
                return ab.LoadAsset(mainName);
            }
            catch (Exception e)
            {
                // Errors from listing or loading are logged with the bundle name. The caller sees
                // null, the same as for an empty bundle.
                Logger.Error("GetMainAsset {0}: {1}", ab.name, e.Message);
                return null;
            }
        }

        public static bool IsFileExists(this string filePath)
        {
            return FileUtils.IsFileExists(filePath);
        }

        public static string ReadTxtFromFile(this string filePath)
        {
            return FileUtils.ReadTxtFromFile(filePath);
        }

        public static void CreateOrWriteTxtFile(this string filePath, string content)
        {
            FileUtils.CreateOrWriteTxtFile(filePath, content);
        }
    }
}
