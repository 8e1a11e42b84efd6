/*
 * Static helpers for files and directories under the app's writable data path. Delete, clear and
 * binary write catch exceptions, log them and return false, while text write and the read helpers
 * let exceptions propagate. A missing file gives a neutral result: an empty string, size 0, or
 * true from a delete.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Logger = Zero.ZeroEngine.Base.Logger;

/// <summary>
/// 文件工具: 本地可写目录 (root), 更新资源的目录 (resRoot), 文件与目录的读写
/// </summary>
public class FileUtils
{
    // 可写的本地根目录
    public static string root
    {
        get { return Application.persistentDataPath; }
    }

    // 更新下载的资源放在这里, 目录结构与 StreamingAssets 相同
    public static string resRoot
    {
        get { return root + "/res"; }
    }

    /// <summary>
    /// Path.GetDirectoryName returns an empty string for a bare name such as "a.txt", and
    /// MakeSureDirExists then skips it.
    /// </summary>
    public static string GetFileDir(string filePath)
    {
        return Path.GetDirectoryName(filePath);
    }

    /// <summary>
    /// Null or empty paths are ignored, and CreateDirectory also makes any missing parent
    /// directories.
    /// </summary>
    public static void MakeSureDirExists(string dir)
    {
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }

    public static bool IsFileExists(string filePath)
    {
        return File.Exists(filePath);
    }

    /// <summary>
    /// A file that does not exist counts as success, so true means the file is absent afterwards,
    /// not that something was deleted.
    /// </summary>
    public static bool DeleteFile(string filePath)
    {
        try
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            return true;
        }
        catch (Exception e)
        {
            Logger.Error("删除文件失败：{0}，{1}", filePath, e.Message);
            return false;
        }
    }

    public static bool DeleteDir(string dir, bool recursive)
    {
        try
        {
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, recursive);
            }
            return true;
        }
        catch (Exception e)
        {
            Logger.Error("删除目录失败：{0}，{1}", dir, e.Message);
            return false;
        }
    }

    // 清空目录中的内容, 保留目录本身
    public static bool ClearDir(string dir)
    {
        if (!Directory.Exists(dir))
        {
            return true;
        }
        try
        {
            // Top-level files go first, then each subdirectory with its contents. An exception
            // midway leaves whatever was already deleted gone and returns false.
            foreach (string f in Directory.GetFiles(dir))
            {
                File.Delete(f);
            }
            foreach (string d in Directory.GetDirectories(dir))
            {
                Directory.Delete(d, true);
            }
            return true;
        }
        catch (Exception e)
        {
            Logger.Error("清空目录失败：{0}，{1}", dir, e.Message);
            return false;
        }
    }

    public static void CreateOrWriteTxtFile(string filePath, string content)
    {
        MakeSureDirExists(GetFileDir(filePath));
        // UTF8Encoding(false) writes no byte order mark, and an existing file is overwritten.
        File.WriteAllText(filePath, content, new UTF8Encoding(false));
    }

    // 文件不存在时返回空串
    public static string ReadTxtFromFile(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return string.Empty;
        }
        return File.ReadAllText(filePath);
    }

    public static bool CreateBinFile(string filePath, byte[] bytes)
    {
        try
        {
            MakeSureDirExists(GetFileDir(filePath));
            File.WriteAllBytes(filePath, bytes);
            return true;
        }
        catch (Exception e)
        {
            Logger.Error("写入文件失败：{0}，{1}", filePath, e.Message);
            return false;
        }
    }

    // 文件内容的 MD5 (小写十六进制), 文件不存在时返回空串
    public static string GenFileMD5(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return string.Empty;
        }
        return MD5Hash.Get(File.ReadAllBytes(filePath));
    }

    // 文件大小, 单位 KB; 文件不存在时为 0
    public static float GetFileSize(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return 0;
        }
        // Bytes are divided by 1024 as a float, so 1536 bytes gives 1.5.
        return new FileInfo(filePath).Length / 1024f;
    }
}
