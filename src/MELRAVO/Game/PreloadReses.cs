/*
 * Loads a fixed list of resource paths through ResManager and keeps each loaded object under its
 * PreloadResType, so other code can fetch or clone it. The constructor fills the path table.
 * Preload starts one load per path, and OnResLoaded stores and counts each result; once the count
 * reaches the table size, the callback stored by Preload runs. GetRes returns null for a type
 * whose result has not arrived yet.
 */
using UnityEngine;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;

namespace MELRAVO.Game
{
    public class PreloadReses
    {
        private System.Action _loaded;
        private int _loadedCount;

        /// <summary>
        /// Keyed by path, so each path appears once. The value is sent to the loader as the request
        /// parameter and comes back on the load result to say which slot to fill.
        /// </summary>
        private Dictionary<string, PreloadResType> _preloadPathList = new Dictionary<string, PreloadResType>();
        private Dictionary<PreloadResType, Object> _resDict = new Dictionary<PreloadResType, Object>();

        private PreloadReses()
        {
            _preloadPathList.Add("MELRAVO/Role/RollerBall/Prefabs/Player", PreloadResType.Player);
            _preloadPathList.Add("MELRAVO/Role/RollerBall/Prefabs/Bubble", PreloadResType.Bubble);
            _preloadPathList.Add("MELRAVO/Map/Common/Prefabs/Food", PreloadResType.Food);
            _preloadPathList.Add("MELRAVO/Role/RollerBall/Anims/PlayerAC", PreloadResType.PlayerAC);
            _preloadPathList.Add("MELRAVO/UI/Module/JoyStick/JoyStick", PreloadResType.JoyStick);

            _preloadPathList.Add("MELRAVO/Map/Common/Materials/Food1", PreloadResType.RandomMaterial1);
            _preloadPathList.Add("MELRAVO/Map/Common/Materials/Food2", PreloadResType.RandomMaterial2);
            _preloadPathList.Add("MELRAVO/Map/Common/Materials/Food3", PreloadResType.RandomMaterial3);
            _preloadPathList.Add("MELRAVO/Map/Common/Materials/Food4", PreloadResType.RandomMaterial4);
            _preloadPathList.Add("MELRAVO/Map/Common/Materials/Food5", PreloadResType.RandomMaterial5);
            _preloadPathList.Add("MELRAVO/Map/Common/Prefabs/Grass", PreloadResType.Grass);
        }

        private static readonly PreloadReses _instance = new PreloadReses();

        public static PreloadReses Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The callback fires once every listed resource has reported back. A second Preload
        /// replaces the stored resources.
        /// </summary>
        public void Preload(System.Action callback)
        {
            _loaded = callback;
            _loadedCount = 0;
            // Every request shares OnResLoaded, and ResManager decides the order in which results
            // arrive.
            foreach (KeyValuePair<string, PreloadResType> kv in _preloadPathList)
            {
                ResManager.Instance.LoadRes(kv.Key, OnResLoaded, kv.Value, LoadPriority.Normal);
            }
        }

        public Object GetRes(PreloadResType prt)
        {
            Object res = null;
            // TryGetValue leaves res null when the type is missing, so callers get null rather
            // than an exception.
            _resDict.TryGetValue(prt, out res);
            return res;
        }

        public T InstRes<T>(PreloadResType prt) where T : Object
        {
            // Throws when the resource is missing or is not a T, because the as-cast then gives
            // null and Object.Instantiate rejects a null original.
            return Object.Instantiate<T>(GetRes(prt) as T) as T;
        }

        #region Private Methods

        private void OnResLoaded(LoadResult lr)
        {
            // The request parameter is cast back to the type it was sent with.
            PreloadResType prt = (PreloadResType)lr.param;
            _resDict[prt] = lr.item.res;

            ++_loadedCount;
            // The count is reset only in Preload. With the 11 listed paths, the callback first
            // runs on the 11th result.
            if (_loadedCount >= _preloadPathList.Count && null != _loaded)
            {
                _loaded();
            }
        }

        #endregion
    }
}
