/*
 * Models the lines of a version list text and parses them. Each line is one of three
 * comma-separated, four-field kinds: a '#version' line holding the major version, other
 * '#'-prefixed lines naming update packages, and plain lines describing resource files with a
 * version, a byte size and a svnVersion number. The entry classes share a version object that is
 * compared case-insensitively by its string form, and each ToVersionStr writes the line format its
 * CreateFromStr reads back. LoadVersionsInfoFromStr splits text into lines, hands each one to the
 * matching parser, and collects the results keyed by file path.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;

namespace Game.UpdateSys
{
    /// <summary>
    /// 一个版本入口数据
    /// </summary>
    public class GameVersionEntry
    {
        protected object _version;//版本

        public GameVersionEntry(object version)
        {
            this._version = version;
        }

        public object version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// The base returns an empty string, and each subclass overrides it with its own line
        /// format.
        /// </summary>
        public virtual string ToVersionStr()
        {
            return string.Empty;
        }

        /// <summary>
        /// Compares the ToString of both values after ToLower, so "ABC" and "abc" match, and a
        /// non-string version is compared by its string form.
        /// </summary>
        public virtual bool IsTheSameVersion(object version)
        {
            return this._version.ToString().ToLower() == version.ToString().ToLower();
        }

        /// <summary>
        /// Calls the other entry's IsTheSameVersion with this entry's version, so the override of
        /// the argument's type decides. A null entry gives false.
        /// </summary>
        public bool IsTheSameVersionWith(GameVersionEntry entry)
        {
            return entry != null && entry.IsTheSameVersion(_version);
        }
    }

    /// <summary>
    /// 主版本数据
    /// </summary>
    public class GameMajorVersion : GameVersionEntry
    {
        public GameMajorVersion(object vertion)
            : base(vertion)
        {

        }


        public override string ToVersionStr()
        {
            // A version "1.2" becomes "#version,1.2,0,0", which CreateFromStr splits into four
            // fields and reads back as "1.2" from field 1.
            return string.Format("#version,{0},0,0", this._version);
        }

        public static GameMajorVersion CreateFromStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            var cma = ',';
            if (str.IndexOf(cma) < 0)
            {
                Logger.Error(string.Format("非法的版本信息字符串（没有【{1}】分隔符）：{0}", str, cma));
                return null;
            }
            //先分开属性
            var props = str.Split(cma);
            // Exactly four fields are needed, so a version containing a comma cannot round-trip.
            // Fields 0, 2 and 3 are ignored.
            var requirePropsLen = 4;
            //属性数不够
            if (props.Length != requirePropsLen)
            {
                Logger.Error(string.Format("非法的版本信息字符串（属性数不足{1}）：{0}", str, requirePropsLen));
                return null;
            }
            //开始生成
            return new GameMajorVersion(
                props[1]);
        }
    }

    /// <summary>
    /// 游戏资源目录数据
    /// </summary>
    public class GameResVerEntry : GameVersionEntry
    {
        private string _filePath;//文件远程路径\
        private int _byteSize;//文件长度
        private int _svnVersion;//SVN版本
        public GameResVerEntry(
            string filePath
            , object vertion
            , int byteSize
            , int svnVersion)
            : base(vertion)
        {
            this._filePath = filePath;
            this._byteSize = byteSize;
            this._svnVersion = svnVersion;

        }

        public string filePath
        {
            get { return this._filePath; }
        }
        public int byteSize
        {
            get { return this._byteSize; }
        }
        public int svnVersion
        {
            get { return this._svnVersion; }
        }


        public GameResVerEntry Clone()
        {
            return new GameResVerEntry(
                _filePath,
                _version,
                _byteSize,
                _svnVersion
                );
        }

        public override string ToVersionStr()
        {
            // For example, "ui/a.ab,abc,2048,17" is the line for path ui/a.ab, version abc, 2048
            // bytes and svnVersion 17.
            return string.Format("{0},{1},{2},{3}"
                , this._filePath
                , this._version
                , this._byteSize
                , this._svnVersion
                );
        }

        public static GameResVerEntry CreateFromStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            //判断版本信息中是否包括版本文件路径
            var cma = ',';
            if (str.IndexOf(cma) < 0)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（没有【{1}】分隔符）：{0}", str, cma));
                return null;
            }
            //先分开属性
            var props = str.Split(cma);
            var requirePropsLen = 4;
            //属性数不够
            if (props.Length != requirePropsLen)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（属性数不足{1}）：{0}", str, requirePropsLen));
                return null;
            }
            var fileByteSize = 1;
            try
            {
                // A non-numeric size field is logged and gives null instead of throwing.
                fileByteSize = int.Parse(props[2]);
            }
            catch (System.Exception)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（文件大小格式出错{0})", str));
                return null;
            }
            //开始生成
            return new GameResVerEntry(
                props[0],
                props[1],
                fileByteSize,
                int.Parse(props[3]));
        }
    }

    /// <summary>
    /// 需要重新下载的更新包数据
    /// </summary>
    public class GameUpdatePkgVerEntry : GameVersionEntry
    {
        private string _filePath;//文件远程路径\
        private int _byteSize;//文件长度
        public GameUpdatePkgVerEntry(
            string filePath
            , object vertion
            , int byteSize)
            : base(vertion)
        {
            this._filePath = filePath;
            this._byteSize = byteSize;
        }

        public string filePath
        {
            get { return this._filePath; }
        }
        public int byteSize
        {
            get { return this._byteSize; }
        }

        public GameUpdatePkgVerEntry Clone()
        {
            return new GameUpdatePkgVerEntry(_filePath, _version, _byteSize);
        }

        public override string ToVersionStr()
        {
            // Path "pkg/a.zip", version "v2" and 4096 bytes give "#pkg/a.zip,v2,4096,0"; the
            // trailing 0 only fills the fourth field.
            return string.Format("#{0},{1},{2},0", this._filePath, this._version, this._byteSize);
        }

        /// <summary>
        /// The leading '#' is removed before splitting, so a line such as "#path,ver,size,x" needs
        /// four fields, as ToVersionStr writes.
        /// </summary>
        public static GameUpdatePkgVerEntry CreateFromStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            //判断版本信息中是否包括版本文件路径
            str = str.Substring(1, str.Length - 1);
            var cma = ',';
            if (str.IndexOf(cma) < 0)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（没有【{1}】分隔符）：{0}", str, cma));
                return null;
            }
            //先分开属性
            var props = str.Split(cma);
            // The kept fields are path, version and size; field 3 counts toward the four but is
            // not stored.
            var requirePropsLen = 4;
            //属性数不够
            if (props.Length != requirePropsLen)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（属性数不足{1}）：{0}", str, requirePropsLen));
                return null;
            }
            var fileByteSize = 1;
            try
            {
                fileByteSize = int.Parse(props[2]);
            }
            catch (System.Exception)
            {
                UnityEngine.Debug.LogError(string.Format("非法的版本信息字符串（文件大小格式出错{0})", str));
                return null;
            }
            //开始生成
            return new GameUpdatePkgVerEntry(
                props[0],
                props[1],
                fileByteSize);
        }
    }

    /// <summary>
    /// 游戏版本数据管理
    /// </summary>
    public class GameVersionEntryUtils
    {


        /// <summary>
        /// 从版本信息字符串中解析主版本、资源版本和更新包版本
        /// </summary>
        public static void LoadVersionsInfoFromStr(string str, out GameMajorVersion majorVer, out Dictionary<string, GameResVerEntry> resVerEntryList, out Dictionary<string, GameUpdatePkgVerEntry> updatePkgEntryList)
        {
            // The outputs are assigned before any check, so an empty input yields the "???"
            // placeholder major version and two empty dictionaries.
            majorVer = new GameMajorVersion("???");
            resVerEntryList = new Dictionary<string, GameResVerEntry>();
            updatePkgEntryList = new Dictionary<string, GameUpdatePkgVerEntry>();
            //读取版本信息
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            //先替换掉回车符
            str = str.Replace('\r', ' ');
            //解析版本文件
            var lineContentArray = str.Split('\n');
            // Carriage returns were turned into spaces rather than removed, so CRLF text leaves a
            // trailing space on each line, which int.Parse accepts. A line holding only "\r"
            // becomes " ", reaches the resource parser and is logged as having no comma.
            for (int i = 0; i < lineContentArray.Length; ++i)
            {
                var lc = lineContentArray[i];
                if (string.IsNullOrEmpty(lc))
                {
                    continue;
                }
                // Only a '#' in the first position selects this branch. A line containing
                // "#version" anywhere is taken as the major version, and any other '#' line as an
                // update package.
                if (lc.IndexOf('#') == 0)//解析主版本数据
                {
                    //判断是否有主版本号
                    if (lc.IndexOf("#version") < 0)
                    {
                        //解析二进制更新包（用次来指定更新的二进制包）
                        var updatePkgEntry = GameUpdatePkgVerEntry.CreateFromStr(lc);
                        if (updatePkgEntry != null)
                        {
                            // Dictionary.Add throws ArgumentException when two package lines share
                            // a file path.
                            updatePkgEntryList.Add(updatePkgEntry.filePath, updatePkgEntry);
                        }
                    }
                    else
                    {
                        // A malformed '#version' line makes CreateFromStr return null, which
                        // replaces the placeholder, so majorVer can come back null. With several
                        // such lines the last one wins.
                        majorVer = GameMajorVersion.CreateFromStr(lc);
                    }
                    continue;
                }
                //解析资源数据
                var res = GameResVerEntry.CreateFromStr(lc);
                if (res != null)
                {
                    // Resource entries are keyed the same way. A rejected line has already been
                    // logged by its parser and is simply skipped.
                    resVerEntryList.Add(res.filePath, res);
                }

            }
        }


        /// <summary>
        /// 从资源包里生成一个版本数据（一般是MD5）
        /// </summary>
        /// <param name="content"></param>
        public static object GenVersion(byte[] content)
        {
            // Uses the same MD5Hash.Get as FileUtils.GenFileMD5, so a version made from a file's
            // bytes equals that file's GenFileMD5 result.
            return MD5Hash.Get(content);
        }
    }
}
