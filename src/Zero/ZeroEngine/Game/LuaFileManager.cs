/*
 * Serves Lua script bytes from one AssetLoadDict that Init fills from GamePaths.LuaListFilePath;
 * needDependKeep stays false, so the bundle is unloaded right after loading. Lookups strip
 * GamePaths.LuaListPrePath from the requested name and record the stripped name, so
 * RemoveUsedLuaBytes can later free each script that was requested.
 */
using System;

using System.Collections.Generic;
using Zero.ZeroEngine.Base;

namespace Zero.ZeroEngine.Game
{
    /// <summary>
    /// lua文件管理器。
    /// 
    /// 创建日期：20150623
    /// </summary>
    public class LuaFileManager
    {
        private List<string> _usedLuas = new List<string>();

        /// <summary>
        /// Lua文件byte[]字典
        /// </summary>
        private AssetLoadDict _luaBytesDict = new AssetLoadDict();

        private LuaFileManager()
        {
        }
        private static readonly LuaFileManager _instance = new LuaFileManager();
        public static LuaFileManager Instance { get { return _instance; } }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(AssetLoadDict.LoadHandle onLoaded)
        {
            this._luaBytesDict.Load(GamePaths.LuaListFilePath, onLoaded);
        }

        /// <summary>
        /// 获取lua文件中的脚本
        /// </summary>
        /// <param name="luaFileName"></param>
        /// <returns></returns>
        public byte[] getLuaBytes(string luaFileName)
        {
            Logger.Assert(luaFileName.StartsWith(GamePaths.LuaListPrePath), null);

            // Drops exactly as many leading characters as the prefix has, so the rest of the name
            // is the dictionary key.
            string luaFileNamePure = luaFileName.Substring(GamePaths.LuaListPrePath.Length);

            // Recorded on every call, whether or not the script is found, and repeats are kept.
            // Freeing a name twice does nothing, because DestroyAsset skips missing keys.
            _usedLuas.Add(luaFileNamePure);


            var luaAsset = _luaBytesDict.GetAsset<UnityEngine.TextAsset>(luaFileNamePure);
            if (luaAsset != null)
            {
                return luaAsset.bytes;
            }

            // Also null after RemoveLuaBytes or RemoveUsedLuaBytes has freed the script, because
            // the dictionary is not reloaded.
            return null;
        }

        public void RemoveLuaBytes(string luaFileName)
        {
            Logger.Assert(luaFileName.StartsWith(GamePaths.LuaListPrePath), null);

            string luaFileNamePure = luaFileName.Substring(GamePaths.LuaListPrePath.Length);

            _luaBytesDict.DestroyAsset(luaFileNamePure);
        }

        public void RemoveUsedLuaBytes()
        {
            int count = _usedLuas.Count;
            for (int i = 0; i < count; i++)
            {
                _luaBytesDict.DestroyAsset(_usedLuas[i]);
            }
            _usedLuas.Clear();
        }
    }
}
