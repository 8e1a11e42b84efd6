/*
 * On start, optionally zips the packDir folder under persistentDataPath into zipFileName, then
 * reads that archive back, extracts it into unpackDir and logs the text of one named entry. When
 * isGenPackFile is false, the archive must already exist in persistentDataPath, because
 * ZipFile.Read opens it directly.
 */
using Game.Extensions;
using Ionic.Zip;
using UnityEngine;

/// <summary>
/// 打包测试
/// </summary>
public class ZipTest : MonoBehaviour
{
    /// <summary>
    /// 生成压缩包文件
    /// </summary>
    public bool isGenPackFile = true;

    /// <summary>
    /// 被压缩的文件（资源）目录
    /// </summary>
    public string packDir = "res";

    /// <summary>
    /// 压缩包文件的名称（存放到：Application.persistentDataPath 目录下）
    /// </summary>
    public string zipFileName = "test_pack.zip";

    /// <summary>
    /// 解压到的目录名（相对Application.persistentDataPath 目录）
    /// </summary>
    public string unpackDir = "unpack_dir";

    // Use this for initialization
    void Start()
    {
        string fileUrl = string.Format("{0}/{1}", Application.persistentDataPath, zipFileName);

        if (isGenPackFile)
        {
            using (var zipFile = new ZipFile())
            {
                string subPath = string.Format("{0}/{1}", Application.persistentDataPath, packDir);
                // The second argument names the folder inside the archive, so the files are stored
                // under packDir rather than under the full disk path.
                zipFile.AddDirectory(subPath, packDir);
                zipFile.Save(fileUrl);
            }
        }

        string unpackFullPath = string.Format("{0}/{1}", Application.persistentDataPath, unpackDir);
        // The archive is read again even right after saving, so the extract step always works from
        // the file on disk.
        using (var zipFile = ZipFile.Read(fileUrl))
        {
            zipFile.ExtractAllEx(unpackFullPath, null, null);
            string content = zipFile.GetEntryStrContent("updatePackage_15669_0491.txt");

            Debug.LogWarning(string.Format("读取压缩包中文本文件的内容为：\n{0}", content));
        }
    }
}
