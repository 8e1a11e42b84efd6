/*
 * Base for rendered objects. The constructor creates a root GameObject under
 * RenderShelter.Instance.Final and a child named "One" that carries the model's 2D effects, and
 * the class tracks type, id, name, layer, visibility and a cached position. Loading is left to
 * subclasses: StartLoad, ReLoad, LogicStay and Dispose only log an error here and must be
 * overridden. OnFinishLoad applies the stored layer again once loaded children exist. Update
 * recomputes oneScale from the main camera on each call.
 */
using UnityEngine;

using System;

using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Game;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Zero.Game
{
    public class BaseRender
    {
        public int mgr; 
        private RenderType _renderType;//模型类型,DUMMY,NORMAL,ROLE,MOUNT,EFFECT,MON,NPC
        private UInt64 _uid;//在mgr里的唯一ID
        private string _name;//名字

        private GameObject _gameObject;//模型

        private GameObject _oneGameObject;//为了做模型的2D特效使用

        public bool isDispose = false;//逻辑是否释放了
        public bool _isLoad = false;//资源是否已经加载出来了

        public RenderData _rd = null;//加载数据

        public int _reloadTime = 0;
        public bool _canClear = true;//是否加载完成能够立即清除

        private bool _visible = true;
        private int _layer = 0;//GameObject.layer

        private Vector3 _pos = Vector3.zero;

        private float _oneScale = 1f;

        /// <summary>
        /// The uid is appended to the name, so uid 12 with the default name gives "BR12". A uid of
        /// 0 always yields DummyRender, whatever renderType is passed.
        /// </summary>
        public BaseRender(UInt64 uid, string name = "BR", RenderType renderType = RenderType.DummyRender)
        {
            _uid = uid;
            name += uid;
            _gameObject = new GameObject(name);
            _gameObject.transform.parent = RenderShelter.Instance.Final.transform;
            _gameObject.transform.position = Vector3.zero;
            _gameObject.transform.localScale = Vector3.one;
            _gameObject.transform.localRotation = new Quaternion(0, 180, 0, 0);
            _oneGameObject = new GameObject("One");
            _oneGameObject.transform.parent = _gameObject.transform;
            _oneGameObject.transform.localPosition = Vector3.zero;
            _oneGameObject.transform.localScale = Vector3.one;
            _oneGameObject.transform.localRotation = Quaternion.identity;
            _name = name;
            if (uid != 0)
            {
                _renderType = renderType;
                
            }
            else
            {
                _renderType = RenderType.DummyRender;
            }
        }

        /// <summary>
        /// Fixed defaults of 0.5 and 2; the setters discard the value unless a subclass overrides
        /// them.
        /// </summary>
        public virtual float Radius
        {
            get { return 0.5f; }
            set { }
        }

        public virtual float Height
        {
            get { return 2f; }
            set { }
        }

        /// <summary>
        /// Updated only by Update; it keeps its last value between calls and starts at 1.
        /// </summary>
        public float oneScale
        {
            get { return _oneScale; }
        }
        /// <summary>
        /// 模型类型,NORMAL,ROLE,MOUNT,EFFECT,MON,NPC
        /// </summary>
        public RenderType RenderType
        {
            get { return _renderType; }
        }
        /// <summary>
        /// 主体唯一ID
        /// </summary>
        public UInt64 UID
        {
            get { return _uid; }
        }
        /// <summary>
        /// 主体名称 
        /// </summary>
        public string ObName
        {
            get { return _name; }
            set
            {
                _name = value;
                _gameObject.name = _name;
            }
        }
        /// <summary>
        /// 生物的GameObject对象
        /// </summary>
        public GameObject gameObject
        {
            get { return _gameObject; }
        }
        /// <summary>
        /// 为了给生物模型挂自己的2D特效使用
        /// </summary>
        public GameObject oneGameObject
        {
            get { return _oneGameObject; }
        }
        /// <summary>
        /// 设置模型可见性
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
        }

        /// <summary>
        /// 设置模型可见性
        /// </summary>
        public void SetVisible(bool value)
        {
            // Hides only what sits under the One child by scaling it to zero. The root and
            // anything attached directly to it stay as they are, and no object is deactivated.
            _visible = value;
            if (value)
            {
                oneGameObject.transform.localScale = Vector3.one;
            }
            else {
                oneGameObject.transform.localScale = Vector3.zero;
            }
        }

        /// <summary>
        /// 设置这个物体以及所有子物体的层
        /// </summary>
        public int Layer
        {
            get { return _layer; }
            set
            {
                // Setting the same layer again skips the walk over the children.
                if (_layer != value)
                {
                    _layer = value;
                    ApllyChildrenLayer(_layer);
                }
            }
        }
        private void ApllyChildrenLayer(int layer)
        {
            if (null != gameObject)
            {
                gameObject.layer = layer;

                // Includes inactive children, and GetComponentsInChildren also returns the root's
                // own transform.
                foreach (Transform child in gameObject.GetComponentsInChildren<Transform>(true))
                {
                    child.gameObject.layer = layer;
                }
            }
        }

        public Vector3 Pos
        {
            get {
                // Unity's bool conversion is false for a destroyed GameObject, so after
                // destruction the getter returns the last cached position and the setter only
                // updates the cache.
                if (gameObject)
                {
                    _pos = gameObject.transform.position;
                }
                return _pos;
            }
            set {
                _pos = value;
                if (gameObject)
                {
                    gameObject.transform.position = value;
                }
            }
        }

        /// <summary>
        /// 执行模型更新
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        public virtual void Update(float elapsedTime)
        {
            if (Camera.main != null)
            {
                // Length between the screen points of Pos and Pos + up, i.e. the on-screen size of
                // one world unit; e.g. at equal depth with y values 300 and 340 it is 40. The z
                // part holds camera depth, so a change in depth also counts.
                _oneScale = (Camera.main.WorldToScreenPoint(Pos) - Camera.main.WorldToScreenPoint(Pos + Vector3.up)).magnitude;
            }
            else
            {
                _oneScale = 1f;
            }
        }
        /// <summary>
        /// 获取对应挂接点的Transform
        /// </summary>
        /// <param name="mount_type">MountType</param>
        /// <returns></returns>
        public virtual Transform getMount(int mount_type)
        {
            // Both overloads ignore their argument here and return the root transform.
            return gameObject.transform;
        }
        /// <summary>
        /// 获取对应挂接点的Transform
        /// </summary>
        /// <param name="name">MountName</param>
        /// <returns></returns>
        public virtual Transform getMount(string name)
        {
            return gameObject.transform;
        }

        public virtual void Dispose()
        {
            // The base releases nothing, not even the two GameObjects the constructor made.
            Logger.Error("BaseRender.Dispose() 没有被override");
        }

        public virtual void StartLoad(RenderData RD, bool reload = false)
        {
            Logger.Error("BaseRender.StartLoad(RenderData) 没有被override");
        }
        public virtual void ReLoad(int loadtime = 0)
        {
            Logger.Error("BaseRender.ReLoad() 没有被override");
        }
        /// <summary>
        /// 逻辑进去
        /// 开始把模型释放
        /// </summary>
        /// <param name="tell">是否告诉_gameObject停止</param>
        public virtual void LogicStay(bool tell = true)
        {
            Logger.Error("BaseRender.LogicStay() 没有被override");
        }


        public virtual void OnFinishLoad()
        {
            // Layer only walks the children that existed when it was set, so model parts loaded
            // later get the stored layer here.
            ApllyChildrenLayer(_layer);
        }
    }
}
