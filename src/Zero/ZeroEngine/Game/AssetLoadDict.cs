/*
 * Loads an asset-list bundle through ResManager.SimLoadAB and indexes each object in its AssetList
 * component by object name. Load first calls Destroy, so an instance holds at most one list.
 * OnAssetListLoaded fills the dictionary, reports success with the caller's param, then clears the
 * pending path, handler and param. With needDependKeep the bundle stays loaded for the
 * dictionary's lifetime; otherwise it is unloaded right after loading and only the loaded objects
 * remain.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;
using Object = UnityEngine.Object;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Zero.ZeroEngine.Game
{
    /// <summary>
    /// 加载设置在assetList中的所有资源，存在dict中。一个的asset
    /// 是指从assetList中加载出来的此物，非assetList中资源的引用！！！
    /// 
    /// 《《《不要放到GameDataMgr中！！！》》》
    /// 
    /// 创建日期：20150623
    /// </summary>
    public class AssetLoadDict
    {
        /// <summary>
        /// result is false when the loaded asset was null; param is the value given to Load.
        /// </summary>
        public delegate void LoadHandle(bool result, object param);
        LoadHandle _onLoadHandle = null;

        /// <summary>
        /// AssetList路径
        /// </summary>
        private string _assetListFilePath = string.Empty;

        /// <summary>
        /// AssetList资源
        /// </summary>
        private Dictionary<string, Object> _assetDict = new Dictionary<string, Object>();

        /// <summary>
        /// 是否需要一直持有AB资源(引用，而非AssetList中的资源)
        /// 
        /// 对于shader和lua，游戏中一直回用到，所以需要一直持有ab
        /// 对于字典，不需要一直持有AB
        /// 
        /// 非常重要！！！
        /// </summary>
        private bool _needDependKeep = false;

        /// <summary>
        /// AB
        /// </summary>
        AssetBundle _ab = null;

        object _param;
        public AssetLoadDict()
        {

        }

        /// <summary>
        /// 加载全部AssetList中资源，存入字典
        /// </summary>
        public void Load(string assetListFilePath, LoadHandle onLoadHandle, bool needDependKeep = false, object param = null)
        {
            // Frees the previous list before the new request is stored.
            Destroy();

            this._assetListFilePath = assetListFilePath;
            this._onLoadHandle = onLoadHandle;
            this._needDependKeep = needDependKeep;
            this._param = param;

            // Until OnAssetListLoaded runs, the dictionary is empty and GetAsset returns null.
            ResManager.Instance.SimLoadAB(assetListFilePath, OnAssetListLoaded);
        }

        /// <summary>
        /// 取字典中资源
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Object GetAsset(string key)
        {
            Object val = null;
            _assetDict.TryGetValue(key, out val);
            return val;
        }

        public T GetAsset<T>(string key) where T : class
        {
            // Null for a missing key and also for an object of another type, because the cast uses
            // as.
            T ret = null;
            Object val = null;
            if (_assetDict.TryGetValue(key, out val))
            {
                ret = val as T;
            }
            return ret;
        }


        /// <summary>
        /// 释放字典中的某个资源 
        /// </summary>
        /// <param name="key"></param>
        public void DestroyAsset(string key)
        {
            Object val = null;
            if (_assetDict.TryGetValue(key, out val))
            {
                Resources.UnloadAsset(val);
            }
            // Removing a missing key does nothing, so a second call on the same key has no effect.
            _assetDict.Remove(key);
        }

        /// <summary>
        /// 释放AssetList中的所有资源
        /// </summary>
        public void Destroy()
        {
            // 释放字典中资源
            foreach (KeyValuePair<string, Object> kv in _assetDict)
            {
                Resources.UnloadAsset(kv.Value);
            }
            _assetDict.Clear();

            // 释放对AB的引用
            if (_ab != null)
            {
                // Unload(true) also destroys the objects loaded from the bundle.
                this._ab.Unload(true);
                this._ab = null;
                this._needDependKeep = false;
            }
        }

        private void OnResListLoaded(Object asset)
        {
            bool success = false;
            if (asset != null)
            {
                success = true;

                GameObject go = asset as GameObject;
                var components = go.GetComponent<Plugins.Components.AssetList>().list;

                for (int i = 0; i < components.Length; ++i )
                {
                    Object res = components[i];
                    if (res != null)
                    {
                        _assetDict[res.name] = res;
                    }
                    else
                    {
                        Logger.Error("{0} AssetList idx:{1} is null!", _assetListFilePath, i);
                    }
                }
            }

            // 加载完成，调用回调函数
            if (_onLoadHandle != null)
            {
                _onLoadHandle(success, _param);
            }

            // 重置
            _assetListFilePath = string.Empty;
            _onLoadHandle = null;
        }

        private void OnAssetListLoaded(Object asset, AssetBundle ab)
        {
            bool success = false;
            _ab = ab;

            if (_ab != null)
            {
                // Unload(false) frees the bundle's own data but keeps the objects already loaded,
                // so the dictionary stays usable.
                if (!_needDependKeep)
                {
                    _ab.Unload(false);
                }
            }

            if (asset != null)
            {
                success = true;

                GameObject go = asset as GameObject;
                var components = go.GetComponent<Plugins.Components.AssetList>().list;

                for (int i = 0; i < components.Length; ++i)
                {
                    Object res = components[i];
                    if (res != null)
                    {
                        // Keyed by object name; when two objects share a name, the later one in
                        // the list replaces the earlier.
                        _assetDict[res.name] = res;
                    }
                    else
                    {
                        // A null slot is logged with its index and skipped; the load still counts
                        // as a success.
                        Logger.Error("{0} AssetList idx:{1} is null!", _assetListFilePath, i);
                    }
                }
            }

            // 加载完成，调用回调函数
            if (_onLoadHandle != null)
            {
                _onLoadHandle(success, _param);
            }

            // 重置
            _assetListFilePath = string.Empty;
            _onLoadHandle = null;
            _param = null;
        }
    }
}
