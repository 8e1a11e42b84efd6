/*
 * Adds extraction helpers to DotNetZip archives. ExtractAllEx writes every file entry under a
 * target directory, skipping directory entries, names listed in ignoreFiles, and entries whose
 * resolved path leaves the target directory. It reports progress as a fraction of compressed
 * bytes. GetEntryStrContent reads one entry into a string.
 */
using Game.Extensions;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using Zero.ZeroEngine.Base;

namespace Game.Extensions
{
    public static class DotNetZipExtensions
    {
        /// <param name="zip"></param>
        /// <param name="targetDir"></param>
        /// <param name="onProgress">进度回调，参数：进度，0-1</param>
        /// <param name="ignoreFiles">忽略的文件</param>
        public static void ExtractAllEx(this ZipFile zip, string targetDir, Action<float> onProgress = null, Dictionary<string, bool> ignoreFiles = null)
        {
            try
            {
                long totalSize = 0;
                long sumSize = 0;
                // The total is summed only when progress is wanted. It counts every non-directory
                // entry, including ignored ones, so the reported fraction can stay below 1 until
                // the final call.
                if (onProgress != null)
                {
                    foreach (ZipEntry entry in zip)
                    {
                        if (entry.IsDirectory)
                            continue;

                        totalSize += entry.CompressedSize;
                    }
                }

                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsDirectory || (ignoreFiles != null && ignoreFiles.ContainsKey(entry.FileName)))
                        continue;

                    // entry.FileName may contain subfolders and "..", so the joined path is
                    // checked after normalization instead of trusting the name.
                    string entryPath = string.Format("{0}/{1}",targetDir,entry.FileName);
                    if (!IsInsideDir(targetDir, entryPath))
                    {
                        Logger.Error(string.Format("zip实体路径超出解压目录，已跳过: {0}", entry.FileName));
                        continue;
                    }

                    MemoryStream ms = new MemoryStream();
                    entry.Extract(ms);

                    //保证文件目录存在
                    string dir = entryPath.Substring(0, entryPath.LastIndexOf('/'));
                    // entryPath always contains '/' from the format above, so dir is at least
                    // targetDir itself. Nested entries like "a/b/c.txt" get "a/b" created first.
                    FileUtils.MakeSureDirExists(dir);

                    FileStream fileStream = new FileStream(entryPath, FileMode.Create);
                    BinaryWriter writer = new BinaryWriter(fileStream);
                    writer.Write(ms.ToArray());
                    fileStream.Close();
                    ms.Close();

                    if (onProgress != null)
                    {
                        sumSize += entry.CompressedSize;
                        // Example: file entries of 30 and 70 compressed bytes report 0.3, then
                        // 1.0.
                        onProgress((float)sumSize / (float)totalSize);
                    }
                }

                // Guarantees a closing 1 even when ignored or skipped entries kept the running sum
                // below the total.
                if (onProgress != null)
                    onProgress(1);
            }
            catch (Exception e)
            {
                Logger.Error(string.Format("解压zip出现异常，message: {0}", e.Message));
                // The error is logged and then rethrown, so files already written stay on disk and
                // the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Both paths go through GetFullPath, which resolves ".." and relative segments. An empty
        /// or null base falls back to the filesystem root.
        /// </summary>
        private static bool IsInsideDir(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "/" : baseDir);
            // The trailing separator keeps a sibling such as "/data/outside" from passing as
            // inside "/data/out".
            root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// 获取实体文件的内容
        /// </summary>
        /// <param name="entryName">实体的名称，一般为文件名</param>
        /// <returns>实体的内容字符串</returns>
        public static string GetEntryStrContent(this ZipFile zip, string entryName)
        {
            var entry = zip[entryName];
            if (entry == null)
                return null;

            MemoryStream ms = new MemoryStream();
            entry.Extract(ms);
            // Extract leaves the stream at its end; without rewinding, ReadToEnd would return an
            // empty string.
            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            string content = sr.ReadToEnd();
            return content;
        }
    }
}
