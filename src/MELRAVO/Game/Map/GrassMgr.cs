/*
 * Spawns, moves and removes grass through a shared instance. Init creates the Grasses root, and
 * CollectGrassZones reads the map's zones. AddGrass picks a zone from a generator seeded with the
 * grass id and installs an OnLoaded handler on GrassObjectPool that places, scales and registers
 * the object. RemoveGrass, RefreshGrass and ClearGrasses work through the id maps, and
 * ManualUpdate steps every tracked grass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using Logger = Zero.ZeroEngine.Base.Logger;
using Core;


namespace MELRAVO.Game.Map
{
    public class GrassMgr
    {
        public static readonly string GrassZonesRootName = "GrassZones";

        public GrassMgr() { }

        private GrassZone[] _grassZoneList;
        private Dictionary<int, GrassZone> _grassZoneDict = new Dictionary<int, GrassZone>();
        private Dictionary<int, Grass> _grassDict = new Dictionary<int, Grass>();
        private static readonly GrassMgr _instance = new GrassMgr();

        private Transform _runtimeGrassRoot;
 
        public List<GameObject> dontDestroyGrass = new List<GameObject>();

        public void Init()
        {
            _runtimeGrassRoot = new GameObject("Grasses").transform;
            GameObject.DontDestroyOnLoad(_runtimeGrassRoot.gameObject);
        }

        public static GrassMgr Instance
        {
            get { return _instance; }
        }

        public void CollectGrassZones(GameObject mapGO)
        {
            var foodZonesGO = mapGO.transform.Find(GrassZonesRootName).gameObject;
            _grassZoneList = foodZonesGO.GetComponentsInChildren<GrassZone>();
            // Sorted so that the index the seeded random picks does not depend on hierarchy order.
            Array.Sort(_grassZoneList);
        }

        /// <param name="id">草id</param>
        /// <param name="vec">世界坐标</param>
        /// <param name="scale">产生的时候的大小</param>
        public void AddGrass(int id,Vector3 vec,float scale)
        {
            if (_grassZoneList == null || _grassZoneList.Length <= 0)
            {
                Logger.Error("Can't find grass zones!");
                return;
            }

            UnityEngine.Random.seed = id;
            // The zone is drawn even when vec is given, so the zone for an id is the same either
            // way.
            var index = UnityEngine.Random.Range(0, _grassZoneList.Length);
            var gz = _grassZoneList[index];
            Vector3 pos = vec;
            // Unity compares vectors with a small tolerance; a zero or near-zero vec means a
            // random spot in the zone's unit cube, so a requested position at the origin is not
            // kept.
            if (vec == Vector3.zero)
            {
                pos = new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(-0.5f, 0.5f));
                pos = gz.gameObject.transform.TransformPoint(pos);
            }
            
            // The handler captures id, pos, scale and gz for this call; registering an id that is
            // still present makes Dictionary.Add throw.
            GrassObjectPool.Instance.OnLoaded = delegate (GameObject grassGO)
            {
                var g = grassGO.GetComponent<Grass>();
                g.id = id;
                grassGO.name = string.Format("Grass({0})", id);
                
                grassGO.transform.position = pos;
                grassGO.transform.localScale = new Vector3(scale, scale, scale);

                // With worldPositionStays false, pos becomes the local position under the Grasses
                // root.
                grassGO.transform.SetParent(_runtimeGrassRoot, false);
                grassGO.SetActive(true);

                gz.AddGrass(g);
                _grassZoneDict.Add(id, gz);
                _grassDict.Add(id, g);
            };
            GrassObjectPool.Instance.AddGrass();
        }

        private GameObject Instantiate()
        {
            return null;
        }

        public void RemoveGrass(int grassID)
        {
            GrassZone gz = null;
            // The zone map decides whether the id is known; an unknown id only logs an error.
            if (_grassZoneDict.TryGetValue(grassID, out gz))
            {
                gz.RemoveGrass(grassID);
                _grassZoneDict.Remove(grassID);
                _grassDict.Remove(grassID);
                return;
            }

            Logger.Error("Can't find the grass zone of grass, id: {0}", grassID);
        }

        public GameObject GetGrass(int grassID)
        {
            if (_grassDict.ContainsKey(grassID))
            {
                return _grassDict[grassID].gameObject;
            }
            Logger.Error("Can't find the grass zone of grass, id: {0}", grassID);
            return null;
        }

        public void ClearGrasses()
        {
            // Both maps are cleared only when zones were collected.
            if (_grassZoneList != null && _grassZoneList.Length > 0)
            {
                for (var i = 0; i < _grassZoneList.Length; i++)
                {
                    var gz = _grassZoneList[i];
                    gz.ClearGrasses();
                }
                _grassDict.Clear();
                _grassZoneDict.Clear();
            }
        }

        /// <summary>
        /// vec is applied as a local position relative to the grass's parent, which is the Grasses
        /// root for grass placed by AddGrass; a missing id logs twice, once in GetGrass and once
        /// here.
        /// </summary>
        public void RefreshGrass(int grassID, Vector3 vec, float scale)
        {
            var g = GetGrass(grassID);
            if (g == null)
            {
                Logger.Error("Can't find the grass zone of grass, id: {0}", grassID);
            }
            else
            {
                g.transform.localPosition = vec;
                g.transform.localScale = new Vector3(scale, scale, scale);
            }
        }

        public void ManualUpdate(float deltaTime)
        {
            foreach (var item in _grassDict)
            {
                item.Value.ManuallUpdate(deltaTime);
            }
        }

    }
}
