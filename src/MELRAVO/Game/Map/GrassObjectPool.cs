/*
 * Keeps a lazily created singleton pool of grass objects, all cloned from one hidden template
 * built from the preloaded grass prefab. Init must run first: it creates the root that holds the
 * template and preloaded clones, creates the stack, and sets the three callbacks that the other
 * methods go through. AddGrass pops a pooled object, or clones the template when the stack is
 * empty, and in both cases hands the object to OnLoaded. RemoveGrass pushes an object back, and
 * AddPreInitGrass fills the stack ahead of time. The template is built on first need from
 * PreloadReses, so the grass resource must already be loaded by then.
 */
using UnityEngine;
using System.Collections;

namespace MELRAVO.Game.Map
{
    public class GrassObjectPool
    {
        public delegate void OnLoadedHandler(GameObject obj);

        private static GrassObjectPool instance = null;

        private Transform _preInitGrasssRoot;   //预加载草物件的根对象

        /// <summary>
        /// Hidden, inactive clone of the grass prefab with its components attached. It is built
        /// once by GetGrassGOTemplate and copied for every new grass object.
        /// </summary>
        private GameObject m_GrassTemplate;

        //草物件对象栈
        private Stack m_GrasssObjectsStack;

        //加载的回调方法
        System.Action<GameObject> m_InitAction;
        System.Action<GameObject> m_resetAction;
        System.Action<int> m_PreInitAction;


        /// <summary>
        /// Receives every object handed out by AddGrass, whether it is a fresh clone or a reused
        /// one, so callers can configure both cases in one place.
        /// </summary>
        public OnLoadedHandler OnLoaded;

        /// <summary>
        /// Creates the pool on first access. Init still has to be called once on it before any
        /// other method.
        /// </summary>
        public static GrassObjectPool Instance
        {
            get
            {
                if (instance == null)
                    instance = new GrassObjectPool();
                return instance;
            }
        }

        public void Init()
        {
            //直接在Awake里获取根对象为null，使用“子物体.parent”来获取根对象，返回的却是Scene，故Find方法实现
            _preInitGrasssRoot = new GameObject("PreInitGrasssRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitGrasssRoot);
            // An active object named preInitObjectRoot must exist in the loaded scenes, because
            // GameObject.Find only finds active objects.
            _preInitGrasssRoot.SetParent(GameObject.Find("preInitObjectRoot").transform, false);

            m_GrasssObjectsStack = new Stack();

            // Both callbacks only forward the object to OnLoaded. OnLoaded is read at each call,
            // so handlers attached after Init still run.
            m_InitAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                {
                    OnLoaded(gameObject);
                }
            };

            m_resetAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                {
                    OnLoaded(gameObject);
                }
            };

            // Creates the requested number of clones under the preload root and pushes them; a
            // count of zero or less creates none. Clones copy the template's inactive state, so
            // they stay hidden until a caller activates them.
            m_PreInitAction = delegate (int preInitGrassCount)
            {
                for (int i = 0; i < preInitGrassCount; ++i)
                {
                    GameObject obj = GameObject.Instantiate(GetGrassGOTemplate()); //使用模板创建游戏对象
                    obj.transform.SetParent(_preInitGrasssRoot, false);
                    m_GrasssObjectsStack.Push(obj);
                }
            };
        }

        /// <summary>
        /// Builds the template on the first call and caches it; later calls return the cached
        /// object unchanged. The child named Collision must exist, since components are added to it
        /// without a null check.
        /// </summary>
        private GameObject GetGrassGOTemplate()
        {
            if (m_GrassTemplate == null)
            {
                //草实体
                Object grassPrefab = PreloadReses.Instance.GetRes(PreloadResType.Grass);
                GameObject grassGO = GameObject.Instantiate(grassPrefab) as GameObject;
                grassGO.name = "[GrassGOTemplate]";
                // The template is deactivated before any component is added, so the added
                // components never tick on the template itself.
                grassGO.SetActive(false);

                //草模板
                Transform colLayer = grassGO.transform.Find("Collision");

                Grass grass = grassGO.AddComponent<Grass>();
                grass.collisionLayer = colLayer;

                // CCMotion requires a CharacterController, so Unity adds one if the prefab lacks
                // it. CCMotion is left disabled, so neither its Update nor its ManualUpdate moves
                // the object while enabledForManualUpdate stays true.
                MELRAVO.Game.Role.CCMotion ccMotion = grassGO.AddComponent(Global.assembly.GetType("MELRAVO.Game.Role.CCMotion")) as MELRAVO.Game.Role.CCMotion;
                ccMotion.SetRangeObj(grass);
                ccMotion.enabled = false;

                MELRAVO.Game.Base.CollisionRange collisionRange = colLayer.gameObject.AddComponent<MELRAVO.Game.Base.CollisionRange>();
                collisionRange.rangeObj = grassGO.transform;
                collisionRange.permeability = 50;

                GrassCollisionDetection grassCollisionDetection = colLayer.gameObject.AddComponent<GrassCollisionDetection>();
                grassCollisionDetection.grass = grass;

                grassGO.transform.SetParent(_preInitGrasssRoot, false);

                m_GrassTemplate = grassGO;
            }

            return m_GrassTemplate;
        }

        #region Tool Methods

        /// <summary>
        /// 添加草物件
        /// </summary>
        /// <returns></returns>
        public GameObject AddGrass()
        {
            // Stack order means the most recently returned object is reused first.
            if (m_GrasssObjectsStack.Count > 0)    //队列不为空
            {
                // A popped object keeps whatever active state and parent it had when it was
                // returned; only OnLoaded gets a chance to reset it.
                GameObject obj = m_GrasssObjectsStack.Pop() as GameObject;
                if (m_resetAction != null)
                    m_resetAction(obj);
                return obj;
            }
            else
            {
                GameObject obj = null;
                if (m_InitAction != null)
                {
                    // A new clone is not parented, so it sits at the scene root until OnLoaded
                    // moves it.
                    obj = GameObject.Instantiate(GetGrassGOTemplate());
                    m_InitAction(obj);
                }
                return obj;
            }
        }

        /// <summary>
        /// 取出草物件
        /// </summary>
        /// <param name="obj"></param>
        public void RemoveGrass(GameObject obj)
        {
            // The object is pushed as it is, without being deactivated or reparented, so callers
            // such as GrassZone hide it first.
            m_GrasssObjectsStack.Push(obj);
        }

        /// <summary>
        /// 预加载initGrassCount个草物件
        /// </summary>
        public void AddPreInitGrass(int InitGrassCount)
        {
            // Does nothing while the callback is still unset.
            if (m_PreInitAction != null)
                m_PreInitAction(InitGrassCount);
        }

        #endregion
    }
}
