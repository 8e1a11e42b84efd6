/*
 * Tracks, by grass id, the grass objects placed in one map area and sends them back to the shared
 * GrassObjectPool when they are removed. Zones compare by id, so they can be sorted.
 */
using UnityEngine;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;

namespace MELRAVO.Game.Map
{
    [RequireComponent(typeof(BoxCollider))]
    public class GrassZone : MonoBehaviour, System.IComparable
    {
        public int id = 1;
        public uint grassMax = 100;

        private Dictionary<int, Grass> _grassDict = new Dictionary<int, Grass>();

        private void Awake()
        {
            BoxCollider bc = base.gameObject.GetComponent<BoxCollider>();
            bc.enabled = false; //隐藏area
        }

        public void AddGrass(Grass grass)
        {
            // Dictionary.Add throws if a grass with the same id is already tracked.
            _grassDict.Add(grass.id, grass);
        }

        public void RemoveGrass(int grassID)
        {
            // An unknown id is logged and otherwise ignored.
            if (!_grassDict.ContainsKey(grassID))
            {
                Logger.Error("Can't find grass, id: {0}", grassID);
                return;
            }
            Grass grass = _grassDict[grassID];
            // Deactivated before pooling, because the pool itself does not hide returned objects.
            grass.gameObject.SetActive(false);
            GrassObjectPool.Instance.RemoveGrass(grass.gameObject);
            _grassDict.Remove(grassID);
        }

        public void ClearGrasses()
        {
            foreach (KeyValuePair<int, Grass> kv in _grassDict)
            {
                kv.Value.gameObject.SetActive(false);
                GrassObjectPool.Instance.RemoveGrass(kv.Value.gameObject);
            }
            // Cleared after the loop, because removing entries while enumerating the dictionary
            // would throw.
            _grassDict.Clear();
        }

        public int CompareTo(object obj)
        {
            GrassZone other = obj as GrassZone;
            // Sorts in ascending id order; for example, ids 3 and 5 give -2.
            return id - other.id;
        }
    }
}
