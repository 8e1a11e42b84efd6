/*
 * Recycles GameObjects for random food. Init creates the holding root under the scene object named
 * preInitObjectRoot, and it creates the free stack. AddPreInitRandomFood fills that stack with
 * clones of a lazily built template. AddRandomFood pops a free object or clones the template and
 * hands it to the OnLoaded handler. RemoveRandomFood pushes an object back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Zero;
using Core.Utils;
using Zero.UI;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Map
{
    public class FoodObjectPool
    {
        public delegate void OnLoadedHandler(GameObject obj);

        /// <summary>
        /// AddPreInitRandomFood yields once whenever its loop index is a multiple of this.
        /// </summary>
        readonly int _loadRandomFoodCountInFrame = 200;

        private static FoodObjectPool instance = null;

        private Transform _preInitFoodsRoot;

        private GameObject m_FoodTemplate;

        private Stack m_useFoodsObjectsStack; //对象池栈

        private Stack m_nonuseFoodsObjectsStack; //对象池栈

        private Action<GameObject> m_InitAction;  //初始化对象action 

        private Action<GameObject> m_resetAction;  //重设对象action 

        public OnLoadedHandler OnLoaded;

        /// <summary>
        /// Created lazily on first access; Init still has to run before AddRandomFood, because the
        /// free stack is built there.
        /// </summary>
        public static FoodObjectPool Instance
        {
            get
            {
                if (instance == null)
                    instance = new FoodObjectPool();
                return instance;
            }
        }
        public void Init()
        {
            //预加载对象根节点
            _preInitFoodsRoot = new GameObject("PreInitFoodsRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitFoodsRoot);
            // Throws if no object named preInitObjectRoot exists in the scene, since
            // GameObject.Find then returns null.
            _preInitFoodsRoot.SetParent(GameObject.Find("preInitObjectRoot").transform, false);

            m_nonuseFoodsObjectsStack = new Stack();

            // New food is cloned from the inactive template by AddRandomFood. Setup, including
            // activation, happens only in OnLoaded.
            m_InitAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);
            };
            // The reuse path forwards to OnLoaded too, so a popped object gets the same setup as a
            // new clone.
            m_resetAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);

            };
        }

        /// <summary>
        /// Built once and kept inactive under the holding root, so every clone starts inactive and
        /// carries Food, CollisionRange and a TweenPosition with duration 0.1.
        /// </summary>
        private GameObject GetFoodGOTemplate()
        {
            if (m_FoodTemplate == null)
            {
                var res = PreloadReses.Instance.GetRes(PreloadResType.Food);
                //通过资源实例化游戏对象
                var foodGO = GameObject.Instantiate(res) as GameObject;
                foodGO.name = "[FoodGOTemplate]";
                foodGO.SetActive(false);
                Food food = foodGO.AddComponent<Food>();
                CollisionRange r = foodGO.AddComponent(Global.assembly.GetType(typeof(CollisionRange).FullName)) as CollisionRange;
                r.rangeObj = foodGO.transform;
                TweenPosition tween = foodGO.AddComponent(Global.assembly.GetType(typeof(TweenPosition).FullName)) as TweenPosition;
                tween.duration = 0.1f;
                foodGO.transform.SetParent(_preInitFoodsRoot, false);
                m_FoodTemplate = foodGO;
            }

            return m_FoodTemplate;
        }

        public GameObject AddRandomFood()
        {
            //如果对象池里有对象,获取栈顶对象
            if (m_nonuseFoodsObjectsStack.Count > 0)
            {
                //返回栈顶对象
                var obj = m_nonuseFoodsObjectsStack.Pop() as GameObject;
                if (m_resetAction != null)
                {
                    //重置对象action
                    m_resetAction(obj);
                }
                return obj;
            }
            //如果对象池中没有对象
            else
            {
                GameObject obj = null;
                if (m_InitAction != null)
                {
                    //加载对象action
                    obj = GameObject.Instantiate(GetFoodGOTemplate());
                    m_InitAction(obj);
                }
                return obj;
            }
        }

        public void RemoveRandomFood(GameObject obj)
        {
            // The object is pushed as it is, and FoodZone hides it first; objects come back out in
            // reverse order of pushing.
            m_nonuseFoodsObjectsStack.Push(obj);
        }

        public IEnumerator AddPreInitRandomFood(int InitRandomFoodsCount)
        {
            for (var i = 0; i < InitRandomFoodsCount; i++)
            {
                var food = GameObject.Instantiate(GetFoodGOTemplate());
                food.transform.SetParent(_preInitFoodsRoot, false);
                m_nonuseFoodsObjectsStack.Push(food);

                // Index 0 counts as a multiple, so with 450 items the routine yields after items
                // 0, 200 and 400.
                if (i % _loadRandomFoodCountInFrame == 0)
                {
                    //每加载n个食物，则跳出loop一次
                    yield return null;
                }
            }

            // Reports the critical-resource loading task as complete once all clones are in the
            // stack.
            EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, GameLoadingTaskType.GameCritRes, 1.0f);

            yield break;
        }
    }
}
