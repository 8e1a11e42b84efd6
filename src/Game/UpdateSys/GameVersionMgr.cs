/*
 * Keeps two parallel sets of version records: one read from the local version file under the
 * resource root and one loaded from the server. Each set holds a major version, per-file resource
 * entries and update-package entries. Init must run first to fill both sets; the Collect methods
 * then compare the sets to list what must be downloaded. MarkUpdated, MarkPkgUpdated,
 * UpdateResVersByStr and UpdateMajorVersion copy versions into the local set and rewrite the local
 * file after each change. When isCheckVersion is false, most methods return early and report
 * nothing to update, while IsTheSameVersionWithServer accepts any version.
 */
using System.Collections;
using System.Collections.Generic;
using Plugins;
using Plugins.Utils;
using Zero.ZeroEngine.Base;

namespace Game.UpdateSys
{
    public class GameVersionMgr
    {
        //资源版本管理器实例
        public static readonly GameVersionMgr _instance = new GameVersionMgr();
        //资源版本管理目前用的文件编码方式
        private static System.Text.Encoding _versionFileEncoding = System.Text.Encoding.ASCII;
        //客户端本地记录的大版本号
        private GameMajorVersion _localMajorVer = null;
        //服务器下载的大版本号，此版本号伴随每次启动时的检查更新，下载自服务器相应版本的文件
        private GameMajorVersion _serverMajorVer = null;
        //本地记录的小版本（资源文件）版本信息
        private Dictionary<string, GameResVerEntry> _localResVerDict = new Dictionary<string, GameResVerEntry>();
        //本地记录的更新包（子包）版本信息
        private Dictionary<string, GameUpdatePkgVerEntry> _localPkgVerDict = new Dictionary<string, GameUpdatePkgVerEntry>();
        //服务器端小版本（资源文件）版本信息
        private Dictionary<string, GameResVerEntry> _serverResVerDict = new Dictionary<string, GameResVerEntry>();
        //服务器端更新包（子包）版本信息
        private Dictionary<string, GameUpdatePkgVerEntry> _serverPkgVerDict = new Dictionary<string, GameUpdatePkgVerEntry>();
        //默认构造函数，私有的
        private GameVersionMgr() { }
        //主动关闭版本管理功能
        public bool isCheckVersion = true;

        //-----------------------------------------------------------------------

        //静态成员
        public static GameVersionMgr instance
        {
            get { return _instance; }
        }
        //组件初始化
        public IEnumerator Init()
        {
            if (!this.isCheckVersion)
            {
                yield break;
            }
            //从本地文件中读取版本配置信息
            string localVerFileRealPath = string.Format("{0}/{1}", FileUtils.resRoot, DriverCommPaths.GameVersionFilePath_local);
            string localVersionContent = null;
            if (FileUtils.IsFileExists(localVerFileRealPath))
            {
                localVersionContent = FileUtils.ReadTxtFromFile(localVerFileRealPath);
            }
            GameVersionEntryUtils.LoadVersionsInfoFromStr(localVersionContent, out this._localMajorVer, out this._localResVerDict, out this._localPkgVerDict);

            //从服务器端读取版本配置信息
            yield return CoroutineMgr.instance.StartCorountine(SimpleLoader.instance.Load(DriverCommPaths.GameVersionFilePath,
                new SimpleLoader.OnLoaded((UnityEngine.Object obj, UnityEngine.WWW www) =>
                {
                    UnityEngine.TextAsset textAsset = obj as UnityEngine.TextAsset;
                    string serverVersionContent = textAsset.text;
                    GameVersionEntryUtils.LoadVersionsInfoFromStr(serverVersionContent, out this._serverMajorVer, out this._serverResVerDict, out this._serverPkgVerDict);

                }),
                new SimpleLoader.OnLoadFailed((string msg) => {
                    // On failure, only this log line is written and the server fields keep their
                    // previous values. Right after construction those are empty dictionaries and a
                    // null major version, so CollectUpdatePkgs finds nothing and
                    // IsTheSameVersionWithServer accepts every file.
                    Logger.Error("文件加载失败，url：{0}", Plugins.DriverCommPaths.GameVersionFilePath);
                })
                , null, true));

            yield return true;
        }
        //计算所有需要下载的更新包（对应服务器上的子包），返回值有多个
        public void CollectUpdatePkgs(out List<GameUpdatePkgVerEntry> pkgList, out int pkgListSize, out int totalSize)
        {
            // The outputs are assigned first so that every early return still hands back an empty
            // list and zero sizes.
            pkgList = new List<GameUpdatePkgVerEntry>();
            pkgListSize = 0;
            totalSize = 0;
            if (!this.isCheckVersion)
            {
                return;
            }
            // Without both major versions there is nothing to compare, so nothing is collected.
            if (this._localMajorVer == null || this._serverMajorVer == null)
            {
                return;
            }
            // Packages are matched by name against the local major version, not the server's. For
            // example, local version 3 gives the prefix updatePackage_3, which matches a key
            // containing updatePackage_3_1. Only the first occurrence of the prefix in a key is
            // tested.
            string currLocalPkgPrefix = string.Format("updatePackage_{0}", this._localMajorVer.version);
            foreach (KeyValuePair<string, GameUpdatePkgVerEntry> pair in this._serverPkgVerDict)
            {
                // IndexOf is a substring match, so the prefix may appear anywhere in the key; a digit
                // right after it belongs to another major version ("updatePackage_30").
                int prefixIndex = pair.Key.IndexOf(currLocalPkgPrefix);
                int prefixEnd = prefixIndex + currLocalPkgPrefix.Length;
                if (prefixIndex < 0 || (prefixEnd < pair.Key.Length && char.IsDigit(pair.Key[prefixEnd])))
                {
                    continue;
                }
                //顺便计算一下版本的总体大小
                totalSize += pair.Value.byteSize;
                // totalSize counts every matching package. pkgListSize and pkgList take only those
                // absent from the local records or recorded locally with a different version.
                if (!this._localPkgVerDict.ContainsKey(pair.Key)
                    || !pair.Value.IsTheSameVersionWith(this._localPkgVerDict[pair.Key]))
                {
                    pkgListSize += pair.Value.byteSize;
                    pkgList.Add(pair.Value);
                }
            }
        }
        //使用字符串更新本地的资源版本，资源替换完成后调用
        public void UpdateResVersByStr(string str)
        {
            // Each parsed line updates or adds one local resource record, and the file is
            // rewritten once after all lines rather than per entry.
            List<GameResVerEntry> resVerList = GenResVerDictByStr(str);
            for (int i = 0; i < resVerList.Count; ++i)
            {
                GameResVerEntry resVerEntry = resVerList[i];
                if (this._localResVerDict.ContainsKey(resVerEntry.filePath))
                {
                    //修改已有文件的版本
                    this._localResVerDict[resVerEntry.filePath].version = resVerEntry.version;
                }
                else
                {
                    //PS: 某些情况下GameVersion(server)中可能找不到相关的记录（通常是简化逻辑的时候，把GameVersion.txt当作更新包处理了）
                    GameResVerEntry serverEntry = null;
                    // A path the server does not list is still recorded locally from the package's
                    // own line; only a warning is logged.
                    if (!this._serverResVerDict.TryGetValue(resVerEntry.filePath, out serverEntry))
                    {
                        serverEntry = resVerEntry.Clone();
                        Logger.Warning("GameVersion(server)中没有此文件的版本信息：{0}，此文件版本信息存在于更新包中", resVerEntry.filePath);
                    }
                    // New records store a clone of the parsed entry. Existing records keep their
                    // object and take only the new version.
                    this._localResVerDict.Add(resVerEntry.filePath, resVerEntry.Clone());
                }
            }
            //更新本地记录的文件
            this.UpdateLocalVersionFile();
        }
        //将更新包设置为最新的（本次更新包下载并替换完成后调用）
        public void MarkPkgUpdated(string pkgFilePath)
        {
            // Unlike MarkUpdated, this ignores isCheckVersion. A package missing from the server
            // records is skipped with a warning, and no file is written.
            GameUpdatePkgVerEntry serverEntry = null;
            if (!this._serverPkgVerDict.TryGetValue(pkgFilePath, out serverEntry))
            {
                Logger.Warning("服务器GameVersion中没有此更新包的版本信息：{0}", pkgFilePath);
                return;
            }
            // The local record takes the server's version. DownloadPkgAndUpdate has already
            // checked the downloaded bytes against that same server version.
            if (this._localPkgVerDict.ContainsKey(pkgFilePath))
            {
                //修改已有文件的版本
                this._localPkgVerDict[pkgFilePath].version = serverEntry.version;
            }
            else
            {
                //之前本地没有记录此项
                this._localPkgVerDict.Add(pkgFilePath, serverEntry.Clone());
            }
            this.UpdateLocalVersionFile();
        }
        //检查指定的资源是否需要更新
        public bool IsNeedToUpdate(string filePath)
        {
            if (!this.isCheckVersion)
            {
                return false;
            }
            // A file the server no longer lists never needs an update, whatever the local record
            // says.
            GameVersionEntry serverEntry = GetServerVersionEntry(filePath);
            //如果服务器上已经没有此文件，则无法检查
            if (serverEntry == null)
            {
                return false;
            }
            GameVersionEntry localEntry = GetLocalVersionEntry(filePath);
            return !serverEntry.IsTheSameVersionWith(localEntry);
        }
        //获取指定文件的服务器版本（此版本就是待更新的目标版本）
        public object GetServerVersion(string filePath)
        {
            if (!this.isCheckVersion)
            {
                return null;
            }
            GameVersionEntry serverEntry = this.GetServerVersionEntry(filePath);
            // Callers put this value into download URLs. It is null when version checking is off
            // or the server has no record for the path.
            return (serverEntry != null) ? serverEntry.version : null;
        }
        //检查指定的资源是否已经是服务器上的最新版本，适用于无法比较概念上的“大小版本号”的文件（比如直接记录hash值的版本号）
        public bool IsTheSameVersionWithServer(string filePath, object fileVersion)
        {
            if (!this.isCheckVersion)
            {
                return true;
            }
            GameVersionEntry serverEntry = this.GetServerVersionEntry(filePath);
            // A path with no server record counts as up to date, so its content is accepted
            // without a version check.
            return serverEntry == null || serverEntry.IsTheSameVersion(fileVersion);
        }
        //计算所有需要更新的游戏资源
        public void CollectNeedToUpdateGameReses(out List<GameResVerEntry> list, out int byteSizeTotal)
        {
            list = new List<GameResVerEntry>();
            byteSizeTotal = 0;
            if (!this.isCheckVersion)
            {
                return;
            }
            // Only server resource records are scanned; packages are collected separately by
            // CollectUpdatePkgs. A file recorded locally but gone from the server is never listed.
            foreach (string filePath in this._serverResVerDict.Keys)
            {
                if (this.IsNeedToUpdate(filePath))
                {
                    //需要更新
                    GameResVerEntry entry = this._serverResVerDict[filePath];
                    list.Add(entry);
                    byteSizeTotal += entry.byteSize;
                }
            }
        }
        //标记文件已经更新完毕
        public void MarkUpdated(string filePath)
        {
            if (!this.isCheckVersion)
            {
                return;
            }
            // The cast drops package records: a path found only among server packages yields null
            // here, so nothing is marked. Packages are marked through MarkPkgUpdated instead.
            GameResVerEntry serverEntry = this.GetServerVersionEntry(filePath) as GameResVerEntry;
            if (serverEntry == null)
            {
                return;
            }
            if (this._localResVerDict.ContainsKey(filePath))
            {
                //修改已有文件的版本
                this._localResVerDict[filePath].version = serverEntry.version;
            }
            else
            {
                //之前本地没有记录此项
                this._localResVerDict.Add(filePath, serverEntry.Clone());
            }
            this.UpdateLocalVersionFile();
        }
        //修改大版本号
        public void UpdateMajorVersion()
        {
            if (!this.isCheckVersion)
            {
                return;
            }
            // Equal major versions leave everything untouched, including the package records.
            if (this._localMajorVer != null && this._serverMajorVer != null && this._localMajorVer.IsTheSameVersionWith(this._serverMajorVer))
            {
                //本地大版本已经是服务器大版本
                return;
            }
            //重新设置本地大版本
            if (_serverMajorVer != null)
            {
                // Keeps the existing local object and gives it the server's version, or creates a
                // new one when none was loaded.
                if (_localMajorVer != null)
                {
                    _localMajorVer.version = _serverMajorVer.version;
                }
                else
                {
                    _localMajorVer = new GameMajorVersion(_serverMajorVer.version);
                }
            }
            else
            {
                // With no server major version the local one is dropped too, so the rewritten file
                // has an empty major-version line.
                _localMajorVer = null;
            }
            //更新完大版本包之后，须重置包记录
            this._localPkgVerDict.Clear();
            //重新生成本地的记录文件
            this.UpdateLocalVersionFile();
        }

        //-----------------------------------------------------------------------

        //获取指定文件的服务器版本信息（除主版本信息之外）
        private GameVersionEntry GetServerVersionEntry(string filePath)
        {
            // Resource records win over package records when a path appears in both. Every miss
            // logs a warning, so probing unknown paths adds log lines.
            GameResVerEntry resEntry = null;
            if (this._serverResVerDict.TryGetValue(filePath, out resEntry))
            {
                return resEntry;
            }
            GameUpdatePkgVerEntry pkgEntry = null;
            if (this._serverPkgVerDict.TryGetValue(filePath, out pkgEntry))
            {
                return pkgEntry;
            }
            Logger.Warning("GameVersion(server)中找不到此文件的版本信息：{0}", filePath);
            return null;
        }
        //获取指定文件的本地版本信息
        private GameVersionEntry GetLocalVersionEntry(string filePath)
        {
            // Same lookup order as the server side, applied to the local records.
            GameResVerEntry resEntry = null;
            if (this._localResVerDict.TryGetValue(filePath, out resEntry))
            {
                return resEntry;
            }
            GameUpdatePkgVerEntry pkgEntry = null;
            if (this._localPkgVerDict.TryGetValue(filePath, out pkgEntry))
            {
                return pkgEntry;
            }
            Logger.Warning("GameVersion(local)中找不到此文件的版本信息：{0}", filePath);
            return null;
        }
        //通过字符串解析的方式生成文件版本信息，用来更新本地的文件列表
        private List<GameResVerEntry> GenResVerDictByStr(string str)
        {
            //遇到Windows操作系统上的换行符，在Linux下需要做兼容处理
            //用空格代替比较方便
            List<GameResVerEntry> ans = new List<GameResVerEntry>();
            // Carriage returns become spaces rather than being removed. Each Windows line
            // therefore reaches CreateFromStr with a trailing space, and a line holding only \r is
            // passed on instead of being skipped as empty.
            str = str.Replace('\r', ' ');
            string[] contentList = str.Split('\n');
            for (int i = 0; i < contentList.Length; ++i)
            {
                if (string.IsNullOrEmpty(contentList[i]))
                {
                    continue;
                }
                // Lines that CreateFromStr turns into null are dropped without a log.
                GameResVerEntry entry = GameResVerEntry.CreateFromStr(contentList[i]);
                if (entry != null)
                {
                    ans.Add(entry);
                }
            }
            return ans;
        }
        //通过字典生成版本描述内容
        private string GenResVersionsContentByDict(Dictionary<string, GameResVerEntry> dict)
        {
            List<string> strList = new List<string>();
            // One line per record, in dictionary enumeration order, joined with no trailing
            // newline.
            foreach (KeyValuePair<string, GameResVerEntry> pair in dict)
            {
                string str = pair.Value.ToVersionStr();
                strList.Add(str);
            }
            return string.Join("\n", strList.ToArray());
        }
        //通过字典生成版本描述内容
        private string GenPkgVersionsContentByDict(Dictionary<string, GameUpdatePkgVerEntry> dict)
        {
            List<string> strList = new List<string>();
            foreach (KeyValuePair<string, GameUpdatePkgVerEntry> pair in dict)
            {
                string str = pair.Value.ToVersionStr();
                strList.Add(str);
            }
            return string.Join("\n", strList.ToArray());
        }
        //根据本地的版本信息更新本地的版本文件
        private void UpdateLocalVersionFile()
        {
            // The file always consists of three newline-separated blocks: resource lines, one
            // major-version line, then package lines. Empty parts stay as empty blocks, so with no
            // records and no major version the content is just two newlines.
            string resVersionsContent = (this._localResVerDict.Count > 0) ? GenResVersionsContentByDict(this._localResVerDict) : string.Empty;
            string majorVerContent = (this._localMajorVer != null) ? this._localMajorVer.ToVersionStr() : string.Empty;
            string pkgVersionsContent = (this._localPkgVerDict.Count > 0) ? GenPkgVersionsContentByDict(this._localPkgVerDict) : string.Empty;
            // The whole file is rewritten from the in-memory records on every call. It is encoded
            // as ASCII, so any non-ASCII character in a path is stored as '?'.
            string content = string.Format("{0}\n{1}\n{2}", resVersionsContent, majorVerContent, pkgVersionsContent);
            //写入文件
            FileUtils.CreateBinFile(string.Format("{0}/{1}", FileUtils.resRoot, DriverCommPaths.GameVersionFilePath_local), _versionFileEncoding.GetBytes(content));
        }

    }//class GameVersionMgr

}//namespace
