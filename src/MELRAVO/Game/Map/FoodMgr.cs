/*
 * Places and tracks the map's food through one eagerly created shared instance. Init builds the
 * runtime roots and loads the random-food materials. CollectFixedFoods and CollectFoodZones then
 * read marker objects from a loaded map. AddFixedFood clones a marker, while AddRandomFoods gets
 * objects from FoodObjectPool and sets each one up in its OnLoaded handler, drawing zone, spot and
 * material from a generator seeded with the food id. RemoveFood and ClearFoods keep each random
 * food's zone entry and the two id maps in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using Logger = Zero.ZeroEngine.Base.Logger;
using Core;
using MELRAVO.Game.Base;


namespace MELRAVO.Game.Map
{
    public class FoodMgr
    {
        const int _randomMaterialCount = 5;
        public static readonly string FoodZonesRootName = "FoodZones";
        public static readonly string FixedFoodRootName = "Foods";
        private static readonly string _FoodNameFormat = "Food({0})";

        private FoodMgr() { }

        /// <summary>
        /// Marker Food components from the map, keyed by id; AddFixedFood takes id, type, position
        /// and rotation from these.
        /// </summary>
        private Dictionary<int, Food> _fixedFoodConfDict = new Dictionary<int, Food>();
        /// <summary>
        /// Runtime clones of fixed food, keyed by id; an entry stays here after RemoveFood, so the
        /// same object is reused.
        /// </summary>
        private Dictionary<int, Food> _fixedFoodDict = new Dictionary<int, Food>();
        private FoodZone[] _foodZoneList;
        /// <summary>
        /// For each live random food id, the zone that holds it, and in the next map its object;
        /// both maps are filled and emptied together.
        /// </summary>
        private Dictionary<int, FoodZone> _foodZoneDict = new Dictionary<int, FoodZone>();
        private Dictionary<int, GameObject> _foodObjDict = new Dictionary<int, GameObject>();
        private static readonly FoodMgr _instance = new FoodMgr();

        private Transform _runtimeFoodsRoot;
        private Transform _runtimeFixedFoodsRoot; //用于存储固定食物的父对象(挂载于动态生成的食物总父对象下)
        private Transform _runtimeRandomFoodsRoot;//用于存储随机食物的父对象(挂载于动态生成的食物总父对象下)

        private Dictionary<int, Material> _randomMaterialDic = new Dictionary<int, Material>(); //随机食物材质缓存

        public List<GameObject> dontDestroyRandomFood = new List<GameObject>();

        /// <summary>
        /// Must run before any food is added, since the roots and the material cache are created
        /// here.
        /// </summary>
        public void Init()
        {
            _runtimeFoodsRoot = new GameObject("Foods").transform;
            GameObject.DontDestroyOnLoad(_runtimeFoodsRoot.gameObject);

            _runtimeFixedFoodsRoot = new GameObject("FixedFoods").transform;
            GameObject.DontDestroyOnLoad(_runtimeFixedFoodsRoot.gameObject);
            _runtimeFixedFoodsRoot.SetParent(_runtimeFoodsRoot, false);

            _runtimeRandomFoodsRoot = new GameObject("RandomFoods").transform;
            GameObject.DontDestroyOnLoad(_runtimeRandomFoodsRoot.gameObject);
            _runtimeRandomFoodsRoot.SetParent(_runtimeFoodsRoot, false);
            //加载随机食物的材质
            for (var i = 1; i <= FoodMgr._randomMaterialCount; i++)
            {
                // Keys 1 to 5 map to FoodMaterial1 and the four enum members after it, matching
                // the material ids drawn in AddRandomFoods; the loop relies on those members being
                // consecutive.
                _randomMaterialDic[i] = PreloadReses.Instance.InstRes<Material>((PreloadResType)(PreloadResType.FoodMaterial1 + i - 1));
            }
        }

        public static FoodMgr Instance
        {
            get { return _instance; }
        }

        public void CollectFixedFoods(GameObject mapGO)
        {
            // Expects a direct child named Foods under the map; GetComponentsInChildren skips
            // inactive markers by default, and a duplicate id makes Dictionary.Add throw.
            var foodsGO = mapGO.transform.Find(FixedFoodRootName).gameObject;
            var foods = foodsGO.GetComponentsInChildren<Food>();
            _fixedFoodConfDict.Clear();
            for (var i = 0; i < foods.Length; i++)
            {
                var food = foods[i];
                _fixedFoodConfDict.Add(food.id, food);
            }
        }

        public void CollectFoodZones(GameObject mapGO)
        {
            var foodZonesGO = mapGO.transform.Find(FoodZonesRootName).gameObject;
            _foodZoneList = foodZonesGO.GetComponentsInChildren<FoodZone>();
            // Sorts by FoodZone.CompareTo, that is by id ascending, so the index the seeded random
            // draws refers to the same zone whatever the hierarchy order.
            Array.Sort(_foodZoneList);
        }

        /// <summary>
        /// Each fixed food is instantiated once and cached. Later calls for the same id put it back
        /// at its marker (an eaten one was pulled into the eater) and reactivate it, and RemoveFood
        /// only hides it.
        /// </summary>
        public void AddFixedFood(int id)
        {
            if (!_fixedFoodConfDict.ContainsKey(id))
            {
                Logger.Error("Can't find fixed food! ID: {0}", id);
                return;
            }
            var food = _fixedFoodConfDict[id];
            Food instFood = null;
            CollisionRange instCR = null;
            TweenPosition tweenPos = null;
            if (!_fixedFoodDict.TryGetValue(id, out instFood))
            {
                var source = PreloadReses.Instance.GetRes(PreloadResType.Food);
                var foodGO = GameObject.Instantiate(source) as GameObject;
                foodGO.name = string.Format(FoodMgr._FoodNameFormat, id);
                foodGO.transform.position = food.transform.position;
                foodGO.transform.rotation = food.transform.rotation;
                foodGO.transform.SetParent(_runtimeFixedFoodsRoot, true);

                instFood = foodGO.AddComponent<Food>();
                instFood.CopyInfos(food);

                instCR = foodGO.AddComponent(Global.assembly.GetType(typeof(CollisionRange).FullName)) as CollisionRange;
                instCR.rangeObj = foodGO.transform;

                tweenPos = foodGO.AddComponent(Global.assembly.GetType(typeof(TweenPosition).FullName)) as TweenPosition;
                tweenPos.duration = 0.5f;

                _fixedFoodDict.Add(id, instFood);
            }
            instFood.transform.position = food.transform.position;
            instFood.gameObject.SetActive(true);
        }

        public void AddRandomFoods(int beginID, int endID)
        {
            // The range is inclusive: 10 to 14 gives count 5 and ids 10, 11, 12, 13, 14; an end
            // one below begin gives no ids, and a lower end makes the array size negative, which
            // throws.
            var count = endID - beginID + 1;
            var idList = new int[count];
            for (var i = 0; i < count; i++)
            {
                idList[i] = beginID + i;
            }

            AddRandomFoods(idList);
        }

        public void AddRandomFoods(int[] idList)
        {
            if (_foodZoneList == null || _foodZoneList.Length <= 0)
            {
                Logger.Error("Can't find food zones!");
                return;
            }

            var fzList = new List<FoodZone>();
            for (var i = 0; i < _foodZoneList.Length; i++)
            {
                var fz = _foodZoneList[i];
                fzList.Add(fz);
            }

            for (var i = 0; i < idList.Length; i++)
            {
                var id = idList[i];
                // Seeding with the id makes the zone, the offset and the material a fixed function
                // of the id, drawn in this order; changing the draw order moves where every id
                // lands.
                UnityEngine.Random.seed = id;
                var index = UnityEngine.Random.Range(0, fzList.Count);
                var fz = fzList[index];
                // A point in the unit cube around the zone's local origin, turned into world space
                // by the zone's transform, so the zone's scale and rotation set the spread.
                Vector3 pos = new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(-0.5f, 0.5f));
                pos = fz.gameObject.transform.TransformPoint(pos);
                // The int overload excludes the upper bound, so ids 1 to 5 are drawn, the same
                // keys Init filled.
                var materialID = UnityEngine.Random.Range(1, _randomMaterialCount + 1);
                // OnLoaded is one shared field replaced on each pass, and AddRandomFood invokes it
                // before returning, so this handler sees this pass's id, pos, fz and materialID.
                FoodObjectPool.Instance.OnLoaded = delegate (GameObject foodGO)
                {
                    var f = foodGO.GetComponent<Food>();
                    f.id = id;
                    f.type = FoodType.Small;
                    foodGO.name = string.Format(FoodMgr._FoodNameFormat, id);
                    foodGO.transform.position = pos;
                    // With worldPositionStays false, the position just set becomes the local
                    // position under the RandomFoods root.
                    foodGO.transform.SetParent(_runtimeRandomFoodsRoot, false);
                    foodGO.transform.GetComponent<MeshRenderer>().material = _randomMaterialDic[materialID];
                    foodGO.SetActive(true);

                    fz.AddFood(f);
                    // An id that is still present makes fz.AddFood or these Add calls throw, so an
                    // id must be removed before it is added again.
                    _foodZoneDict.Add(id, fz);
                    _foodObjDict.Add(id, foodGO);
                };
                FoodObjectPool.Instance.AddRandomFood();
            }

        }

        public void RemoveFood(int foodID)
        {
            // Fixed food is only hidden and stays cached; random food goes back to the pool
            // through its zone before both id maps drop it, and an id found in neither only logs
            // an error.
            if (_fixedFoodDict.ContainsKey(foodID))
            {
                var food = _fixedFoodDict[foodID];
                food.gameObject.SetActive(false);
                return;
            }

            FoodZone fz = null;
            if (_foodZoneDict.TryGetValue(foodID, out fz))
            {
                fz.RemoveFood(foodID);
                _foodZoneDict.Remove(foodID);
                _foodObjDict.Remove(foodID);
                return;
            }

            Logger.Error("Can't find the food zone of food, id: {0}", foodID);
        }


        public void ClearFoods()
        {
            // Fixed clones are destroyed and the cache emptied, so the next AddFixedFood for any
            // id instantiates again.
            foreach (var item in _fixedFoodDict)
            {
                GameObject.Destroy(item.Value.gameObject);
            }
            _fixedFoodDict.Clear();

            // The id maps are cleared only when zones were collected.
            if (_foodZoneList != null && _foodZoneList.Length > 0)
            {
                for (var i = 0; i < _foodZoneList.Length; i++)
                {
                    var fz = _foodZoneList[i];
                    fz.ClearFoods();
                }
                _foodZoneDict.Clear();
                _foodObjDict.Clear();
            }
        }


        #region 食物的对象池相关
        /// <summary>
        /// Looks up random food only, since fixed food is not stored in this map; an unknown id
        /// gives null.
        /// </summary>
        public GameObject GetFood(int foodID)
        {
            if (_foodObjDict.ContainsKey(foodID))
            {
                return _foodObjDict[foodID];
            }
            return null;
        }

        #endregion

    }
}
