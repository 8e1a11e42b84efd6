/*
 * Recycles bubble GameObjects through a lazily created shared instance and a stack of free
 * objects. Init builds the holding root under the scene object named preInitObjectRoot, and it
 * sets up the actions. AddPreInitPlayer fills the stack with clones of an inactive template.
 * AddBubble pops or clones one and passes it to OnLoaded. RemoveBubble pushes it back.
 */
using UnityEngine;
using System.Collections;
using MELRAVO.Game.Role;
using MELRAVO.Game.Base;
using System;

namespace MELRAVO.Game.Prop
{
    public class BubbleObjectPool
    {
        private static BubbleObjectPool instance = null;


        public delegate void OnLoadedHandler(GameObject obj);
        public delegate void OnResetHandler(GameObject obj);

        /// <summary>
        /// Free bubbles only; AddBubble takes the most recently pushed one first.
        /// </summary>
        private Stack m_bubbleObjectsStack; //对象池栈
        private Action<GameObject> m_InitAction;  //初始化对象action 
        private Action<GameObject> m_resetAction;  //重设对象action 
        private Action<int> m_PreInitAction;  //预初始化对象action 

        public OnLoadedHandler OnLoaded;
        public OnResetHandler OnReset;


        /// <summary>
        /// 气泡原型
        /// </summary>
        private GameObject m_BubbleTemplate;

        /// <summary>
        /// 预加载气泡，挂载于预加载对象根节点下
        /// </summary>
        Transform _preInitBubblesRoot;


        public static BubbleObjectPool Instance
        {
            get
            {
                if (instance == null)
                    instance = new BubbleObjectPool();

                return instance;
            }

        }

        public void Init()
        {

            //预加载对象根节点
            _preInitBubblesRoot = new GameObject("PreInitBubblesRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitBubblesRoot);
            // Throws if no object named preInitObjectRoot exists, since GameObject.Find then
            // returns null; Init must run before AddBubble or AddPreInitPlayer.
            _preInitBubblesRoot.SetParent(GameObject.Find("preInitObjectRoot").transform, false);
            m_bubbleObjectsStack = new Stack();
            // A new bubble is a clone of the hidden template, created by AddBubble. Setup happens
            // only inside OnLoaded.
            m_InitAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);
            };
            // The reuse path forwards to OnLoaded as well, so reused and new bubbles go through
            // the same setup.
            m_resetAction = delegate (GameObject gameObject)
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);

            };
            // Fills the stack in one go without yielding; each clone is inactive because the
            // template is.
            m_PreInitAction = delegate (int preInitBubbleCount)
            {
                for (var i = 0; i < preInitBubbleCount; i++)
                {
                    var bubbleGO = GameObject.Instantiate(GetBubbleGOTemplate());
                    bubbleGO.transform.SetParent(_preInitBubblesRoot, false);
                    m_bubbleObjectsStack.Push(bubbleGO);
                }
            };
        }

        /// <summary>
        /// The object is handed over through OnLoaded. On an empty stack a newly created clone
        /// is set up and returned.
        /// </summary>
        public GameObject AddBubble()
        {
            //如果对象池里有对象,获取栈顶对象
            if (m_bubbleObjectsStack.Count > 0)
            {
                //返回栈顶对象
                var obj = m_bubbleObjectsStack.Pop() as GameObject;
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
                    obj = GameObject.Instantiate(GetBubbleGOTemplate());
                    m_InitAction(obj);
                }
                return obj;
            }
        }

        /// <summary>
        /// Pushed as it is: the pool neither hides nor resets the object, and it stays under
        /// whatever parent the caller left it.
        /// </summary>
        public void RemoveBubble(GameObject obj)
        {
            m_bubbleObjectsStack.Push(obj);
        }

        /// <summary>
        /// Does nothing until Init has assigned the pre-init action.
        /// </summary>
        public void AddPreInitPlayer(int InitBubbleCount)
        {
            if (m_PreInitAction != null)
            {
                m_PreInitAction(InitBubbleCount);
            }
        }

        /// <summary>
        /// Built once: the template is inactive under the holding root and carries CCMotion,
        /// BubbleController, CollisionRange and a disabled TweenPosition, and the motion gets the
        /// controller as its range object, so every clone starts with the same wiring.
        /// </summary>
        private GameObject GetBubbleGOTemplate()
        {
            if (m_BubbleTemplate == null)
            {
                var res = PreloadReses.Instance.GetRes(PreloadResType.Bubble);
                //通过资源实例化游戏对象
                GameObject newBubble = GameObject.Instantiate(res) as GameObject;
                newBubble.name = "[BubbleGOTemplate]";
                newBubble.SetActive(false);
                CCMotion motion = newBubble.AddComponent<CCMotion>();
                BubbleController controller = newBubble.AddComponent<BubbleController>();
                CollisionRange zmr = newBubble.AddComponent<CollisionRange>();
                zmr.rangeObj = newBubble.transform;
                TweenPosition tween = newBubble.AddComponent<TweenPosition>();
                tween.enabled = false;
                motion.SetRangeObj(controller);
                newBubble.transform.SetParent(_preInitBubblesRoot, false);
                m_BubbleTemplate = newBubble;
            }

            return m_BubbleTemplate;
        }
    }
}
