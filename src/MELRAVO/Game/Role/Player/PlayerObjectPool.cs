/*
 * Keeps reusable player GameObjects in two stacks, one for the local account's players and one for
 * everyone else's, built from two lazily made templates. Init must run first: it creates the
 * holder transforms, the stacks and the three delegates that AddPlayer and AddPreInitPlayer call
 * through. The other-player template comes from the preloaded player resource and is wired with a
 * Player, PlayerMotion, FollowMove, kinematic trigger body and CollisionRange. The local template
 * clones it and adds a PlayerCollisionDetection and a TweenScale. AddPlayer pops from the matching
 * stack or instantiates a template, passing the object to OnLoaded either way, and RemovePlayer
 * pushes it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MELRAVO.Game.Role.Player;
using Zero.ZeroEngine.Base;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Role.Player
{
    public class PlayerObjectPool
    {
        /// <summary>
        /// Parents for the templates and pre-created copies, kept apart by account kind under one
        /// shared holder.
        /// </summary>
        private Transform _preInitPlayersRoot;
        private Transform _preInitMyPlayersRoot;
        private Transform _preInitOtherPlayersRoot;

        private GameObject m_MyPlayerTemplate;
        private GameObject m_OtherPlayerTemplate;
        private Stack m_myPlayersObjectsStack;
        private Stack m_otherPlayersObjectsStack;
        private System.Action<GameObject, bool> m_InitAction;
        private System.Action<GameObject> m_resetAction;
        private System.Action<int, int> m_PreInitAction;

        #region Preload params
        public delegate void OnLoadedHandler(GameObject obj);
        /// <summary>
        /// Receives every object AddPlayer hands out, new or reused, so the owner can set it up.
        /// </summary>
        public OnLoadedHandler OnLoaded;

        private float PlayerFuseCD = 0.3f;     // 融合持续时间
        private float PlayerGravity = -15f;    // 重力
        private float PlayerInertialTime = 0.25f;  // 惯性系数
        private float PlayerArrowSpeed = 8f;  // 箭头转向系数
        /// <summary>
        /// A value of 1 makes PlayerCollisionDetection test overlaps on every physics step.
        /// </summary>
        private int PlayerCollisionCheckRate = 1; /*碰撞检查 数值调整原则：1.休眠帧划分*/   
        /// <summary>
        /// Given to every player's CollisionRange. With both sides at 50, a hit needs the centres
        /// halfway through the overlap band.
        /// </summary>
        private int PlayerPermeability = 50;  // 渗透率
        /// <summary>
        /// Becomes TweenScale.endTime on the local template, which is used only when that curve has
        /// fewer than two keys.
        /// </summary>
        private float PlayerTweenTime = 0.3f;  // 局内缩放时间
        #endregion

        private static PlayerObjectPool instance = null;
        public static PlayerObjectPool Instance {
            get {
                // Creates the single shared pool on first access.
                if (instance == null)
                {
                    instance = new PlayerObjectPool();
                }
                return instance;
            }
        }

        public void Init()
        {
            _preInitPlayersRoot = new GameObject("PreInitPlayersRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitPlayersRoot.gameObject);
            // GameObject.Find only finds active objects, so an active object named
            // preInitObjectRoot must exist when Init runs.
            _preInitPlayersRoot.SetParent(GameObject.Find("preInitObjectRoot").transform, false);
            _preInitMyPlayersRoot = new GameObject("PreInitMyPlayersRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitMyPlayersRoot.gameObject);
            _preInitMyPlayersRoot.SetParent(_preInitPlayersRoot, false);
            _preInitOtherPlayersRoot = new GameObject("PreInitOtherPlayersRoot").transform;
            GameObject.DontDestroyOnLoad(_preInitOtherPlayersRoot.gameObject);
            _preInitOtherPlayersRoot.SetParent(_preInitPlayersRoot, false);

            m_myPlayersObjectsStack = new Stack();
            m_otherPlayersObjectsStack = new Stack();

            // AddPlayer makes the new instance and returns it after OnLoaded has set it up.
            m_InitAction = (gameObject, isMyAccount) =>
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);                
            };

            // Same body as m_InitAction, so reused objects also pass through OnLoaded before they
            // are returned.
            m_resetAction = (gameObject) =>
            {
                if (OnLoaded != null)
                    OnLoaded(gameObject);                
            };

            m_PreInitAction = (preInitMyPlayerCount, preInitOtherPlayerCount) =>
            {
                // Copies made here go straight onto the stacks without OnLoaded; they are set up
                // only when AddPlayer pops them through m_resetAction.
                for (int i = 0; i < preInitMyPlayerCount; i++)
                {
                    // The templates are inactive, and Instantiate keeps that state, so pre-created
                    // copies stay inactive until something activates them.
                    GameObject tmp = GameObject.Instantiate(GetMainPlayerGOTemplate());
                    tmp.transform.SetParent(_preInitMyPlayersRoot, false);
                    m_myPlayersObjectsStack.Push(tmp);
                }
                for (int i = 0; i < preInitOtherPlayerCount; i++)
                {
                    GameObject tmp = GameObject.Instantiate(GetOtherPlayerGOTemplate());
                    tmp.transform.SetParent(_preInitOtherPlayersRoot, false);
                    m_otherPlayersObjectsStack.Push(tmp);
                }                
            };
        }        

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="isMyAccount"></param>        
        public GameObject AddPlayer(bool isMyAccount)
        {
            // Pops a pooled object when one exists, otherwise creates one; either way OnLoaded
            // sees it before it is returned.
            if (isMyAccount)
            {
                if (m_myPlayersObjectsStack.Count > 0)
                {
                    GameObject tmp = (GameObject)m_myPlayersObjectsStack.Pop();

                    if (m_resetAction != null)
                        m_resetAction(tmp);
                    return tmp;
                }
                else
                {
                    GameObject tmp = null;
                    if (m_InitAction != null)
                    {
                        tmp = GameObject.Instantiate(GetMainPlayerGOTemplate());
                        m_InitAction(tmp, isMyAccount);
                    }

                    return tmp;
                }
            }
            else
            {
                if (m_otherPlayersObjectsStack.Count > 0)
                {
                    GameObject tmp = (GameObject)m_otherPlayersObjectsStack.Pop();

                    if (m_resetAction != null)
                        m_resetAction(tmp);
                    return tmp;
                }
                else
                {
                    GameObject tmp = null;
                    if (m_InitAction != null)
                    {
                        tmp = GameObject.Instantiate(GetOtherPlayerGOTemplate());
                        m_InitAction(tmp, isMyAccount);
                    }

                    return tmp;
                }
            }            
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        /// <param name="obj"></param>
        public void RemovePlayer(GameObject obj, bool IsMyAccount)
        {
            // Nothing is checked or changed: the object keeps its parent and active state. Pushing
            // the same object twice makes AddPlayer hand it out twice, and a wrong flag puts it in
            // the other stack.
            if (IsMyAccount)
            {
                m_myPlayersObjectsStack.Push(obj);
            }
            else
            {
                m_otherPlayersObjectsStack.Push(obj);
            }
        }

        public void AddPreInitPlayer(int InitMyPlayerCount, int InitOtherPlayerCount)
        {
            // Counts of zero or less create nothing.
            if (m_PreInitAction != null)
                m_PreInitAction(InitMyPlayerCount,InitOtherPlayerCount);
        }

        private GameObject GetMainPlayerGOTemplate()
        {
            if (null == this.m_MyPlayerTemplate)
            {
                // The local template starts as a full copy of the other-player template, so every
                // setting made there carries over before the local-only parts are added.
                var tmp = GameObject.Instantiate(GetOtherPlayerGOTemplate());
                tmp.name = "[MainPlayerGOTemplate]";

                var player = tmp.GetComponent<Player>();

                // Only this template gets a PlayerCollisionDetection, so only local-account
                // players send collide and eat requests; other players just carry the
                // CollisionRange it reads.
                var cd = player.collisionLayer.gameObject.AddComponent<PlayerCollisionDetection>();
                cd.player = player;
                cd.myCR = player.collisionLayer.GetComponent<CollisionRange>();
                cd.checkRate = PlayerCollisionCheckRate;

                // TweenScale is looked up by type name through Global.assembly and attached to the
                // model layer.
                var curTweenScale = player.modelLayer.gameObject.AddComponent(Global.assembly.GetType("TweenScale")) as TweenScale;
                curTweenScale.endTime = PlayerTweenTime;

                tmp.transform.SetParent(_preInitMyPlayersRoot, false);

                this.m_MyPlayerTemplate = tmp;
            }
            return this.m_MyPlayerTemplate;
        }

        private GameObject GetOtherPlayerGOTemplate()
        {
            if (null == this.m_OtherPlayerTemplate)
            {
                var res = PreloadReses.Instance.GetRes(PreloadResType.Player);

                var tmp = GameObject.Instantiate(res) as GameObject;
                tmp.name = "[OtherPlayerGOTemplate]";
                // Deactivated before components are added, so every copy made from it starts
                // inactive.
                tmp.SetActive(false);

                var player = tmp.AddComponent<Player>();
                player.fuseCD = PlayerFuseCD;
                // These child paths must exist in the preloaded prefab, since Find returns null
                // for a missing child.
                player.collisionLayer = tmp.transform.Find("Collision");
                player.dirLayer = tmp.transform.Find("Dir");
                player.dirScaleLayer = tmp.transform.Find("Dir/Scale");
                player.arrowLayer = tmp.transform.Find("Arrow");
                player.modelLayer = tmp.transform.Find("Dir/Model");
                player.otherLayer = tmp.transform.Find("Other");
                player.otherScaleLayer = tmp.transform.Find("Other/Scale");
                player.AddUpdateScaleLayer(player.arrowLayer);
                player.AddUpdateScaleLayer(player.dirScaleLayer);
                player.AddUpdateScaleLayer(player.otherScaleLayer);

                player.rb = player.collisionLayer.GetComponent<Rigidbody>();
                // Unity raises trigger events only when one side has a Rigidbody. A kinematic body
                // without gravity lets the trigger fire while the object is moved by setting its
                // position.
                player.rb.useGravity = false;
                player.rb.isKinematic = true;
                player.capCol = player.collisionLayer.GetComponent<CapsuleCollider>();
                player.capCol.isTrigger = true;
                player.motionCom = tmp.AddComponent<PlayerMotion>();
                player.followMove = tmp.AddComponent<FollowMove>();

                var pm = player.motionCom;
                pm.gravity = PlayerGravity;
                // With enabledForManualUpdate left at true, a disabled PlayerMotion returns at
                // once from ManualUpdate.
                pm.enabled = false;														  
                FollowMove follow = player.followMove;
                follow.arrowTarget = player.arrowLayer;
                follow.arrowSpeed = PlayerArrowSpeed;
                follow.dirTarget = player.dirLayer;
                follow.rotateTarget = GetModelAncherLayer(player.modelLayer);
                // CollisionRange is also fetched by type name; its rangeObj is the player's root
                // transform.
                var cd = player.collisionLayer.gameObject.AddComponent(Global.assembly.GetType("MELRAVO.Game.Base.CollisionRange")) as CollisionRange;
                cd.rangeObj = player.transform;
                cd.permeability = PlayerPermeability;                

                tmp.transform.SetParent(_preInitOtherPlayersRoot, false);

                this.m_OtherPlayerTemplate = tmp;
            }
            return this.m_OtherPlayerTemplate;
        }

        /// <summary>
        /// Model的锚点层
        /// </summary>
        /// <param name="modelLayer"></param>
        /// <returns></returns>
        private Transform GetModelAncherLayer(Transform modelLayer)
        {            
            // Returns the model's first child, which FollowMove spins, or null when the model has
            // none.
            if (modelLayer.childCount > 0)
            {
                return modelLayer.GetChild(0);
            }            

            return null;
        }
    }
}
