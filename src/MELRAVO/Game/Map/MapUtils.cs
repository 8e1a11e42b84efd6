/*
 * Holds the current map's walkable rectangle and clamps moving objects to it. HandleAfterMapLoaded
 * resets and re-collects foods and grass for a newly loaded map, then reads the bounds from the
 * map's Range child. Until that happens, or when the child or its BoxCollider is missing, both
 * corners stay zero and clamping leaves no room to move.
 */
using UnityEngine;
using MELRAVO.Game.Base;
using Zero.ZeroEngine.Base;

namespace MELRAVO.Game.Map
{
    public class MapUtils
    {
        private Vector3 _mapRangeMin = Vector3.zero;
        private Vector3 _mapRangeMax = Vector3.zero;

        private MapUtils() { }

        private static readonly MapUtils _instance = new MapUtils();

        public static MapUtils Instance
        {
            get { return _instance; }
        }

        #region Events Handler

        public void HandleAfterMapLoaded(GameObject mapGO)
        {
            FoodMgr.Instance.ClearFoods();
            FoodMgr.Instance.CollectFixedFoods(mapGO);
            FoodMgr.Instance.CollectFoodZones(mapGO);

            GrassMgr.Instance.ClearGrasses();
            GrassMgr.Instance.CollectGrassZones(mapGO);

            LoadRangeInfo(mapGO);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only x and z are limited; y is left as is. The range object's radius shrinks each side
        /// so the whole circle stays inside. For example, bounds from -10 to 10 with radius 2 allow
        /// x from -8 to 8. A null range object clamps only the center. pos is changed in place and
        /// also returned.
        /// </summary>
        public Vector3 ClampRangeObjPos(ICircleRange rangeObj, ref Vector3 pos)
        {
            float offset = 0f;
            if (rangeObj != null)
                offset = rangeObj.radius;

            pos.x = Mathf.Clamp(pos.x, _mapRangeMin.x + offset, _mapRangeMax.x - offset);
            pos.z = Mathf.Clamp(pos.z, _mapRangeMin.z + offset, _mapRangeMax.z - offset);

            return pos;
        }

        private void LoadRangeInfo(GameObject mapGO)
        {
            Transform rangeTF = mapGO.transform.Find("Range");
            if (null == rangeTF)
            {
                _mapRangeMin = Vector3.zero;
                _mapRangeMax = Vector3.zero;
                Logger.Error("Can't find [Range] node in mapGO, ranges are setting to zero.");
                return;
            }
            BoxCollider boxCol = rangeTF.GetComponent<BoxCollider>();
            if (null == boxCol)
            {
                _mapRangeMin = Vector3.zero;
                _mapRangeMax = Vector3.zero;
                Logger.Error("Can't find [BoxCollider] node in [Range] node, ranges are setting to zero.");
                return;
            }

            // These are the collider's world-space bounds, so its position, rotation and scale all
            // count.
            _mapRangeMin = boxCol.bounds.min;
            _mapRangeMax = boxCol.bounds.max;
            Logger.Warning("Map range, min: {0}, max: {1}", _mapRangeMin, _mapRangeMax);
        }

        #endregion
    }
}
