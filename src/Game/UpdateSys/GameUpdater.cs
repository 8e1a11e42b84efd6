/*
 * Downloads update content into the local resource root, retries failed attempts and checks each
 * download's version against the server record held by GameVersionMgr. It writes only to paths
 * that resolve inside that root. DownloadPkgAndUpdate fetches a zip package and extracts it, then
 * passes the package's version list to GameVersionMgr and marks the package itself updated.
 * UpdateFile fetches one file, writes it and marks it updated. Both are coroutines that wait on
 * Downloader.DownloadFile started through CoroutineMgr, and they report results only through the
 * callbacks passed in. GameVersionMgr must already hold the server versions, since both the URL
 * query and the version check read them.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Game.Extensions;
using Zero.ZeroEngine.Base;
using Plugins.Utils;
using Ionic.Zip;

namespace Game.UpdateSys
{
    public class GameUpdater
    {
        //私有的初始化函数
        private GameUpdater() { }

        /// <summary>
        /// Single shared instance; the private constructor keeps other code from creating more.
        /// </summary>
        private static readonly GameUpdater _instance = new GameUpdater();
        public static GameUpdater instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 最大重试次数
        /// </summary>
        public int retryCount = 3;

        /// <summary>
        /// 从服务器下载一个zip包，解压之后，替换掉就的资源包
        /// </summary>
        /// <param name="pkgFilePath">远程zip包的路径（如：Lua/Lua_Android_129.zip）</param>
        /// <param name="onFinished">成功从服务器获取到资源包并解压后替换旧资源包式的回调</param>
        public IEnumerator DownloadPkgAndUpdate(string pkgFilePath, System.Action<string> onFinished, System.Action<string, string> onFailed, System.Action<float, float> onProgress)
        {
            // These locals are captured by the download callbacks below. The callbacks run while
            // the coroutine waits on the download, so their writes are visible here once it
            // resumes.
            int triedCount = 0;
            bool isPkgDownloaded = false;

            string faileCBParam_realUrl = string.Empty;
            string faileCBParam_errorMsg = string.Empty;

            MemoryStream pkgMS = null;

            float downloadCurProg = 0;
            float extractAllCurProg = 0;
            float verUpdateCurProg = 0;
            // Combines the three phases into one value weighted 70/20/10. For example, a finished
            // download (1) and half-done extraction (0.5) with no version step give 0.7 + 0.1 =
            // 0.8. The second argument passed to onProgress is the raw download progress alone.
            System.Action onCallProgressCB = () =>
            {
                if (onProgress != null)
                {
                    float totalProgress = (downloadCurProg * 0.7f) + (extractAllCurProg * 0.2f) + (verUpdateCurProg * 0.1f);
                    onProgress(totalProgress, downloadCurProg);
                }
            };

            // Makes at most retryCount + 1 attempts, so the default of 3 allows four downloads.
            // The URL is rebuilt on each attempt with the server version as the v query value,
            // which string.Format leaves empty when GetServerVersion returns null.
            while (triedCount <= retryCount)
            {
                string url = Global.urlList.updatePacakgeUrl + "/" + pkgFilePath + string.Format("?v={0}", GameVersionMgr.instance.GetServerVersion(pkgFilePath));
                yield return CoroutineMgr.instance.StartCorountine(Downloader.instance.DownloadFile(
                    url,
                    false,
                    (www) =>
                    {
                        // The version computed from the downloaded bytes is compared with the
                        // server record. A path the server has no record for passes the check
                        // unconditionally.
                        var downloadPkgMD5 = GameVersionEntryUtils.GenVersion(www.bytes);
                        if (GameVersionMgr.instance.IsTheSameVersionWithServer(pkgFilePath, downloadPkgMD5))
                        {
                            isPkgDownloaded = true;
                            downloadCurProg = 1;
                            onCallProgressCB();
                            // The bytes are held in memory and extracted only after the retry loop
                            // ends.
                            pkgMS = new MemoryStream(www.bytes);
                        }
                        else
                        {
                            // A mismatch leaves isPkgDownloaded false, so the loop tries again.
                            // The URL and message are kept for onFailed in case no attempt
                            // succeeds.
                            var newestPkgMD5 = GameVersionMgr.instance.GetServerVersion(pkgFilePath);
                            var logMsg_MD5NotMatch = string.Format("【第{0}次尝试】下载的更新包版本与服务器版本不一致，url：{1}，下载版本：{2}，服务器版本：{3}", triedCount + 1, www.url, downloadPkgMD5, newestPkgMD5);
                            Logger.Error(logMsg_MD5NotMatch);
                            faileCBParam_realUrl = www.url;
                            faileCBParam_errorMsg = logMsg_MD5NotMatch;
                        }
                    },
                    (realUrl, errorMsg) =>
                    {
                        Logger.Error(string.Format("【第{0}次尝试】下载更新包失败，url：{1}，错误信息：{2}", triedCount + 1, realUrl, errorMsg));
                        faileCBParam_realUrl = realUrl;
                        faileCBParam_errorMsg = errorMsg;
                    },
                    (progress) =>
                    {
                        downloadCurProg = progress;
                        onCallProgressCB();
                    }
                ));
                if (isPkgDownloaded)
                {
                    break;
                }
                ++triedCount;
            }
            if (isPkgDownloaded)
            {
                try
                {
                    // Everything from reading the archive to the final callback sits inside the
                    // try, so a bad archive, an out-of-root entry or a version-update error all
                    // end in onFailed. That call gets the URL and message last recorded by a
                    // failed attempt; these are empty if the first attempt succeeded.
                    var zip = ZipFile.Read(pkgMS);
                    // The version list's path is the package path with .zip replaced by .txt, e.g.
                    // Lua/Lua_Android_129.zip gives Lua/Lua_Android_129.txt. It is passed to
                    // ExtractAllEx in the ignore set and is later read as an archive entry.
                    var verFilePath = pkgFilePath.Replace(".zip", ".txt");
                    var ignoreFiles = new Dictionary<string, bool>();
                    ignoreFiles.Add(verFilePath, true);
                    // Every entry is checked before anything is written, so a single entry
                    // resolving outside the resource root aborts the whole package with nothing
                    // extracted.
                    foreach (var entry in zip.Entries)
                    {
                        if (!IsInResRoot(entry.FileName))
                        {
                            throw new IOException(string.Format("更新包中的文件路径超出资源目录：{0}", entry.FileName));
                        }
                    }
                    zip.ExtractAllEx(FileUtils.resRoot, (progress) =>
                    {
                        extractAllCurProg = progress;
                        onCallProgressCB();
                    }, ignoreFiles);
                    // Version records change only after extraction has finished. The package is
                    // marked updated last, after its file versions are stored.
                    var versStr = zip.GetEntryStrContent(verFilePath);
                    GameVersionMgr.instance.UpdateResVersByStr(versStr);
                    // The version step reports 0.8 after the file versions and 1 after the package
                    // mark, which moves total progress from 0.9 to 0.98 and then to 1.0.
                    verUpdateCurProg = 0.8f;
                    onCallProgressCB();
                    GameVersionMgr.instance.MarkPkgUpdated(pkgFilePath);
                    verUpdateCurProg = 1f;
                    onCallProgressCB();
                    if (onFinished != null)
                    {
                        onFinished(pkgFilePath);
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Error("解压更新包过程中出现异常，错误信息：{0}", e.Message);
                    if (onFailed != null)
                    {
                        onFailed(faileCBParam_realUrl, faileCBParam_errorMsg);
                    }
                }
            }
            else
            {
                if (onFailed != null)
                    onFailed(faileCBParam_realUrl, faileCBParam_errorMsg);
            }


            // Yields true whatever the outcome, so callers learn the result only from the
            // callbacks.
            yield return true;
        }

        /// <summary>
        /// 下载一个资源文件
        /// </summary>
        /// <param name="filePath">资源文件的路径</param>
        /// <param name="onDownloaded">成功从服务器获取到目标资源包后的回调</param>
        public IEnumerator UpdateFile(string filePath, System.Action<WWW> onDownloaded, System.Action<string, string> onDownloadFailed, System.Action<float> onDownloadProgress)
        {
            int triedCount = 0;
            bool isFinished = false;

            string faileCBParam_realUrl = string.Empty;
            string faileCBParam_errorMsg = string.Empty;
            while (triedCount <= retryCount)
            {
                // Single files come from updateUrl rather than the package URL, with the same
                // attempt count and version query as packages.
                string url = Global.urlList.updateUrl + "/" + filePath + string.Format("?v={0}", GameVersionMgr.instance.GetServerVersion(filePath));
                yield return CoroutineMgr.instance.StartCorountine(Downloader.instance.DownloadFile(
                    url,
                    false,
                    (www) =>
                    {
                        var fileMD5 = GameVersionEntryUtils.GenVersion(www.bytes); ;
                        if (GameVersionMgr.instance.IsTheSameVersionWithServer(filePath, fileMD5))
                        {
                            // A verified file is written only if its path stays inside the
                            // resource root. A failed path check or failed write counts as a
                            // failed attempt, and the file is downloaded again.
                            if (IsInResRoot(filePath) && FileUtils.CreateBinFile(FileUtils.resRoot + "/" + filePath, www.bytes))
                            {
                                // The local record is updated and onDownloaded called before the
                                // loop sees isFinished, so each happens at most once per call.
                                GameVersionMgr.instance.MarkUpdated(filePath);
                                if (onDownloaded != null)
                                {
                                    onDownloaded(www);
                                }
                                isFinished = true;
                            }
                            else
                            {
                                var logMsg = string.Format("【第{0}次尝试】更新文件(已下载、已校验版本)写入到本地失败，url：{1}", triedCount + 1, www.url);
                                Logger.Error(logMsg);
                                faileCBParam_realUrl = www.url;
                                faileCBParam_errorMsg = logMsg;
                            }
                        }
                        else
                        {
                            var _fileMD5_Server = GameVersionMgr.instance.GetServerVersion(filePath);
                            var logMsg_MD5NotMatch = string.Format("【第{0}次尝试】下载的文件与服务器版本不一致，url：{1}，下载文件MD5：{2}，服务器MD5：{3}", triedCount + 1, www.url, fileMD5, _fileMD5_Server);
                            Logger.Error(logMsg_MD5NotMatch);
                            faileCBParam_realUrl = www.url;
                            faileCBParam_errorMsg = logMsg_MD5NotMatch;
                        }
                    },
                    (realUrl, errorMsg) =>
                    {
                        Logger.Error(string.Format("【第{0}次尝试】下载文件失败，url：{1}，错误信息：{2}", triedCount + 1, realUrl, errorMsg));
                        faileCBParam_realUrl = realUrl;
                        faileCBParam_errorMsg = errorMsg;
                    },
                    (progress) =>
                    {
                        if (onDownloadProgress != null)
                        {
                            onDownloadProgress(progress);
                        }
                    }
                ));
                if (isFinished)
                {
                    break;
                }
                ++triedCount;
            }
            // onDownloadFailed runs only after every attempt has failed, and it receives the last
            // recorded URL and message.
            if ((!isFinished) && onDownloadFailed != null)
            {
                onDownloadFailed(faileCBParam_realUrl, faileCBParam_errorMsg);
            }
            yield return true;
        }

        /// <summary>
        /// 判断相对路径是否位于资源根目录之内
        /// </summary>
        private static bool IsInResRoot(string relPath)
        {
            // A null path never counts as inside the root.
            if (relPath == null)
            {
                return false;
            }
            try
            {
                // GetFullPath resolves segments such as .., so a path like ../x lands outside the
                // root and fails the prefix test. The trailing separator on root stops a sibling
                // folder whose name merely starts with the root's name from matching. The
                // comparison is ordinal, so it is case-sensitive.
                string root = Path.GetFullPath(FileUtils.resRoot + "/");
                string full = Path.GetFullPath(FileUtils.resRoot + "/" + relPath);
                return full.StartsWith(root, System.StringComparison.Ordinal);
            }
            catch (System.Exception)
            {
                // Any path that GetFullPath rejects, for example one with invalid characters,
                // counts as outside.
                return false;
            }
        }
    }
}
