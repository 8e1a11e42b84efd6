/*
 * A player's body: a circle on the ground plane whose radius is the collision child's x scale,
 * plus a scale value pushed to a list of child transforms and reported through onScaleChanged.
 * Movement is delegated to PlayerMotion, and Player adds three timed forced moves (split,
 * collision throw, eat-grass pull). While any of their timers is non-zero, normal Move, Brake and
 * Stop requests are ignored. The owner must call ManualUpdate every tick: it advances motionCom
 * first, then counts the three timers down and fires the split and eat-grass completion handlers
 * once each when their timers end.
 */
using UnityEngine;
using System.Collections.Generic;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Role.Player
{
    public class Player : MonoBehaviour, ICircleRange
    {
        public delegate void ScaleChangedHandler(Player player, float lastScale, float newScale);

        public delegate void SplitMoveCompletedHandler(Player player);

        public delegate void EatGrassCompletedHandler(Player player);

        public int accountID;
        public int roleID;

        /// <summary>
        /// Seconds that must pass after StartFuseCD before IsEnableFuse returns true; 0 allows
        /// fusing at once.
        /// </summary>
        public float fuseCD = 0;    //融合CD

        public Transform collisionLayer;       //底纹碰撞判定节点
        public Transform dirLayer;             //方向节点
        public Transform dirScaleLayer;        //方向所需的缩放节点
        public Transform arrowLayer;           //箭头节点
        public Transform modelLayer;           //模型节点
        public Transform otherLayer;           //其他节点，放置任意自定义模块
        public Transform otherScaleLayer;      //其他所需的缩放节点

        public Rigidbody rb;
        public CapsuleCollider capCol;

        public PlayerMotion motionCom;
        public FollowMove followMove;

        /// <summary>
        /// Every transform here gets a uniform localScale on each UpdateScale.
        /// </summary>
        public List<Transform> updateScaleLayers = new List<Transform>();

        public ScaleChangedHandler onScaleChanged;
        public SplitMoveCompletedHandler onSplitMoveCompleted;
        public EatGrassCompletedHandler onEatGrassCompleted;

        #region ICircleRange Members

        private Vector2 _center = Vector2.zero;

        /// <summary>
        /// Z方向作为y轴
        /// </summary>
        public Vector2 center
        {
            get
            {
                _center.x = gameObject.transform.position.x;
                _center.y = gameObject.transform.position.z;
                return _center;
            }
        }

        /// <summary>
        /// 半径需由外部统一确定
        /// </summary>
        public float radius
        {
            // Uses the collision child's local x scale, not its world size and not the scale
            // value.
            get { return collisionLayer.localScale.x; }
        }

        /// <summary>
        /// 缩放值维护在外部，直接赋值直接使用，不在ICircleRange RangeCollider中使用
        /// </summary>
        public float scale
        {
            get { return _scale; }
        }

        #endregion

        /// <summary>
        /// float.MinValue marks that no scale has been set yet.
        /// </summary>
        private float _scale = float.MinValue;

        public float fuseCDStartTime
        {
            get { return _fuseCDStartTime; }
        }

        public void ManualUpdate(float deltaTime)
        {
            motionCom.ManualUpdate(deltaTime);

            UpdateSplitMove(deltaTime);
            UpdateCollideMove(deltaTime);
            UpdateEatGrassMove(deltaTime);
        }

        public void SetAccountAndRoleID(int accountID, int roleID)
        {
            this.accountID = accountID;
            this.roleID = roleID;
        }

        public void AddUpdateScaleLayer(Transform layer)
        {
            updateScaleLayers.Add(layer);
        }

        public void UpdateScale(float scale)
        {
            float lastScale = _scale;
            _scale = scale;

            // Layers are scaled before listeners are told, so handlers see the new sizes.
            OnUpdateScale(scale);
            if (null != onScaleChanged)
            {
                // For the first call, the last scale is reported as the new one. For example,
                // UpdateScale(2) reports (2, 2), and a following UpdateScale(3) reports (2, 3).
                onScaleChanged(this, lastScale != float.MinValue ? lastScale : scale, scale);
            }
        }

        #region 预融合相关

        //出生时间戳
        private float _birthTime;

        public void Birth()
        {
            _birthTime = Time.time;
        }

        #endregion

        #region 融合相关

        //融合CD起始时间戳
        private float _fuseCDStartTime;

        public void StartFuseCD()
        {
            _fuseCDStartTime = Time.time;
        }

        public bool IsEnableFuse()
        {
            // Before StartFuseCD the start time is 0, so fusing is allowed once Time.time reaches
            // fuseCD. For example, fuseCD 3 with StartFuseCD at 20 allows fusing from 23.
            return (Time.time - _fuseCDStartTime >= fuseCD);
        }

        #endregion

        #region 游戏操作相关

        //基础速度
        public float baseSpeed
        {
            get { return motionCom.baseSpeed; }
            set { motionCom.baseSpeed = value; }
        }
        public float curSpeed { get { return motionCom.curSpeed; } }
        public float speedCoef { get { return motionCom.speedCoef; } }
        public Vector3 moveDir { get { return motionCom.targetDir; } }

        public float rotMoveRatio { set { motionCom.rotMoveRatio = value; } }

        /// <summary>
        /// Ignored while any forced move runs, so the player cannot steer out of a split, collision
        /// throw or eat-grass pull.
        /// </summary>
        public void Move(Vector3 dir, float speedCoef)
        {
            if (!EnableToMove()) return;
            motionCom.Move(dir, speedCoef);
        }

        public void SetSpeedCoef(float speedCoef)
        {
            motionCom.SetSpeedCoef(speedCoef);
        }

        public void Brake()
        {
            if (!EnableToBrakeOrStop()) return;
            motionCom.Brake();
        }

        public bool IsBraking()
        {
            return motionCom.IsBraking();
        }

        public void Stop()
        {
            if (!EnableToBrakeOrStop()) return;
            motionCom.Stop();
        }

        public bool IsStoped()
        {
            return motionCom.IsStoped();
        }

        #endregion

        #region 分裂相关

        private float _splitMoveDuration;
        /// <summary>
        /// Forced moves call motionCom directly, without the EnableToMove check, so a new one
        /// overrides the current direction. A second split replaces a pending completion handler
        /// without calling it.
        /// </summary>
        public void SplitMove(Vector3 dir, float speedCoef, float duration, SplitMoveCompletedHandler onSplitMoveCompleted)
        {
            _splitMoveDuration = duration;
            this.onSplitMoveCompleted = onSplitMoveCompleted;
            motionCom.Move(dir, speedCoef);
        }

        #endregion

        #region 碰撞抛出相关

        private float _collideMoveDuration;
        /// <summary>
        /// A collision throw has no completion handler; its timer only blocks control until it runs
        /// out.
        /// </summary>
        public void CollideMove(Vector3 dir, float speedCoef, float duration)
        {
            _collideMoveDuration = duration;
            motionCom.Move(dir, speedCoef);
        }

        #endregion

        #region 吃草被吸相关

        float _eatGrassMoveDuration;
        public void EatGrassMove(Vector3 dir, float speed, float duration, EatGrassCompletedHandler onEatGrassCompleted)
        {
            _eatGrassMoveDuration = duration;
            this.onEatGrassCompleted = onEatGrassCompleted;
            motionCom.Move(dir, speed);
        }

        #endregion

        #region 其他

        public void SetDir(Vector3 dir)
        {
            // Both children face dir at once, without easing.
            dirLayer.transform.forward = dir;
            arrowLayer.transform.forward = dir;
        }

        #endregion

        #region Tool Methods

        private void OnUpdateScale(float scale)
        {
            for (int i = 0; i < updateScaleLayers.Count; ++i)
            {
                // Uniform scale on every listed layer. The collision child's scale, and so radius,
                // changes only if that child is in this list.
                updateScaleLayers[i].localScale = new Vector3(scale, scale, scale);
            }
        }

        private bool EnableToMove()
        {
            // The exact zero checks hold because each countdown sets its timer to exactly 0 when
            // it runs out.
            return (_splitMoveDuration == 0 && _collideMoveDuration == 0 && 0 == _eatGrassMoveDuration);
        }

        /// <summary>
        /// Same condition as EnableToMove, used by Brake and Stop.
        /// </summary>
        private bool EnableToBrakeOrStop()
        {
            return (_splitMoveDuration == 0 && _collideMoveDuration == 0 && 0 == _eatGrassMoveDuration);
        }

        private void UpdateSplitMove(float deltaTime)
        {
            // A timer at zero or below is idle.
            if (_splitMoveDuration <= 0) return;

            // For example, a 0.5 s split with 0.25 s ticks reaches 0 on the second tick and
            // completes there.
            _splitMoveDuration -= deltaTime;
            if (_splitMoveDuration <= 0)
            {
                _splitMoveDuration = 0;
                if (null != onSplitMoveCompleted)
                {
                    // The handler is cleared after it runs, so it fires once per split.
                    onSplitMoveCompleted(this);
                    onSplitMoveCompleted = null;
                }
            }
        }

        private void UpdateCollideMove(float deltaTime)
        {
            if (_collideMoveDuration <= 0) return;

            _collideMoveDuration -= deltaTime;
            if (_collideMoveDuration <= 0)
            {
                // No handler here: the throw simply ends and control returns.
                _collideMoveDuration = 0;
            }
        }

        private void UpdateEatGrassMove(float deltaTime)
        {
            if (_eatGrassMoveDuration <= 0) return;

            _eatGrassMoveDuration -= deltaTime;
            if (_eatGrassMoveDuration <= 0)
            {
                _eatGrassMoveDuration = 0;
                if (null != onEatGrassCompleted)
                {
                    // Fires once and is cleared, the same as the split handler.
                    onEatGrassCompleted(this);
                    onEatGrassCompleted = null;
                }
            }
        }

        #endregion
    }
}
