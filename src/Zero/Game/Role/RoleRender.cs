/*
 * Drives one role's visual object. It owns an animation, a model and a logic controller, plus a
 * CharacterController on its game object whose size follows the loaded body. StartLoad hands the
 * render data to the animation and model controllers, and OnFinishLoad acts only once both report
 * Done. At that point it sizes the collider from the body renderer's bounds, marks the render
 * loaded and runs the single stored load callback. Each Update ticks the base and the three
 * controllers, then moves a child 'height' marker to the top of the body. Mount lookups search the
 * model's children by name and fall back to the root transform.
 */
using UnityEngine;
using Zero.Game;

namespace Zero.Game.Role
{
    public class RoleRender : BaseRender
    {
        private AnimCtrl _animCtrl;
        private ModelCtrl _modelCtrl;
        private LogicCtrl _logicCtrl;

        public bool isDead = false;
        private Transform _height;
        private CharacterController _cc;

        public RoleRender(ulong uid)
            : base(uid, "RR", RenderType.RoleRender)
        {
            _animCtrl = new AnimCtrl(this);
            _modelCtrl = new ModelCtrl(this);
            _logicCtrl = new LogicCtrl(this, 3.5f);
            _cc = gameObject.AddComponent<CharacterController>();
            // The initial capsule is 2 high and centred 1 up, so it spans from the root's origin
            // to 2 above it until OnFinishLoad resizes it.
            _cc.center = new Vector3(0, 1f, 0);
            _cc.radius = 0.5f;
            _cc.height = 2.0f;
            // The 'height' child marks the top of the role. It starts 2 above Pos, and Update
            // keeps moving it.
            GameObject _go = new GameObject("height");
            _go.transform.SetParent(gameObject.transform);
            _go.transform.position = Pos + _cc.height * Vector3.up;
            _height = _go.transform;
            _cc.stepOffset = 0.8f;
        }

        public LogicCtrl Ctrl
        {
            get { return _logicCtrl; }
        }
        public CharacterController CC
        {
            get { return _cc; }
        }
        public override float Radius
        {
            get
            {
                return _cc.radius;
            }
            set
            {
                _cc.radius = value;
            }
        }
        public override float Height
        {
            get
            {
                return _cc.height;
            }
            set
            {
                _cc.height = value;
                // Centring at half the height keeps the capsule's bottom at the root's origin; a
                // height of 1.8 puts the centre at 0.9.
                _cc.center = Vector3.up * _cc.height / 2;
            }
        }
        /// <summary>
        /// Height of the top of the body renderer's world bounds above Pos once the model is loaded,
        /// otherwise the collider height.
        /// </summary>
        private float RealHeight
        {
            get
            {
                if (_modelCtrl.Done)
                {
                    // bounds.max.y is a world-space Y; less Pos.y it is the height above Pos.
                    return _modelCtrl.Body.GetComponent<Renderer>().bounds.max.y - Pos.y;

                }
                else
                    return this.Height;
            }
        }
        public ACType AcType
        {
            get { return _animCtrl.AcType; }
            set { _animCtrl.AcType = value; }
        }
        #region 加载其他模型
        /// <summary>
        /// Both controllers get the same model before OnFinishLoad, which returns early unless both
        /// then report Done.
        /// </summary>
        public void SetModel(GameObject go)
        {
            _modelCtrl.SetModel(go);
            _animCtrl.SetModel(go);
            OnFinishLoad();
        }
        #endregion

        #region 动作控制
        public void setAnimState(RoleAnimState state)
        {
            if (!isDead) /// 死亡就不再播放动作
            {
                _animCtrl.SetState(state);
            }
        }

        public void playAnimDirect(RoleAnimState state, float rate = 0f, float speed = -1)
        {
            if (!isDead) /// 死亡就不再播放动作
            {
                _animCtrl.PlayAnim(state, rate, speed);
            }
        }

        public void SetBattle(bool battle)
        {
            _animCtrl.SetBattle(battle);
        }

        public override Transform getMount(int mount_type)
        {
            Transform t;
            // Codes map to named nodes in the model. Unknown codes, and names the model lacks,
            // give the root transform.
            switch (mount_type)
            {
                case 0: t = this.gameObject.transform; break;
                // Getting the root back means no 'head' node was found. If a model is loaded, a
                // 'head' child is then created at the collider height above the root, and later
                // calls find it by name instead of creating another.
                case 1: t = getMount("head");
                    if (t == this.gameObject.transform && _modelCtrl.Done)
                    {
                        GameObject go1 = new GameObject("head");
                        go1.transform.SetParent(_modelCtrl.getModel().transform);
                        go1.transform.position = this.gameObject.transform.position + Vector3.up * this.Height;
                        t = go1.transform;
                    }
                    break;
                // 'body 1' is created the same way, at half the collider height.
                case 2: t = getMount("body 1"); 
                    if (t == this.gameObject.transform && _modelCtrl.Done)
                    {
                        GameObject go1 = new GameObject("body 1");
                        go1.transform.SetParent(_modelCtrl.getModel().transform);
                        go1.transform.position = this.gameObject.transform.position + Vector3.up * this.Height / 2;
                        t = go1.transform;
                    }
                    break;
                case 3: t = getMount("Lhand"); break;
                case 4: t = getMount("Rhand"); break;
                case 5: t = getMount("Lfoot"); break;
                case 6: t = getMount("Rfoot"); break;
                case 7: t = getMount("Rfoot"); break;
                case 8: t = getMount("Lshoulder"); break; /// 左肩
                case 9: t = getMount("Rshoulder"); break; /// 右肩
                case 10: t = getMount("breast"); break; /// 胸
                case 11: t = getMount("back"); break; /// 后背
                case 12: t = getMount("waist"); break; /// 腰部    
                // Code 30 returns the marker that Update repositions each frame, so it follows the
                // body's top rather than a node in the model.
                case 30: t = _height; break; /// 头顶   
                default: t = this.gameObject.transform; break;
            }
            return t;
        }

        public override Transform getMount(string name)
        {
            // Unity's == also treats a destroyed object as null, so a render whose object was
            // destroyed returns null here.
            if (gameObject == null)
                return null;
            if (_modelCtrl.getModel() == null)
                return this.gameObject.transform;
            // The search covers inactive children and the model root itself, and the first match
            // in hierarchy order wins. Every successful lookup also resets the match's local scale
            // to one.
            Transform[] all_t = _modelCtrl.getModel().GetComponentsInChildren<Transform>(true);
            foreach (Transform t in all_t)
            {
                if (t.gameObject.name == name)
                {
                    t.localScale = Vector3.one;
                    return t;
                }
            }
            return this.gameObject.transform;
        }

        public static Transform findMountTarget(GameObject go, int mount_type)
        {
            Transform t = null;
            // The uid is the part of the object's name after its first underscore, e.g. role_1024
            // gives 1024. A name without an underscore, a non-numeric tail, or a uid whose render
            // is not a RoleRender all fall back to the object's own transform.
            int index = go.name.IndexOf('_');
            ulong uid;
            if (index >= 0 && ulong.TryParse(go.name.Substring(index + 1), out uid))
            {
                BaseRender r = RenderShelter.Instance.GetRender(uid) as RoleRender;
                if (r != null)
                {
                    t = r.getMount(mount_type);
                    return t;
                }
            }

            t = go.transform;
            return t;
        }
        /// <summary>
        /// Same uid lookup as above, but resolves a mount by name instead of by code.
        /// </summary>
        public static Transform findMountTarget(GameObject go, string name)
        {
            Transform t = null;
            int index = go.name.IndexOf('_');
            ulong uid;
            if (index >= 0 && ulong.TryParse(go.name.Substring(index + 1), out uid))
            {
                BaseRender r = RenderShelter.Instance.GetRender(uid) as RoleRender;
                if (r != null)
                {
                    t = r.getMount(name);
                    return t;
                }
            }

            t = go.transform;
            return t;
        }

        public RoleAnimState getCurrentState()
        {
            return _animCtrl._state;
        }
        #endregion
        #region  移动控制
        public void setMoveAnimation(MOVE_TYPE type, float time)
        {
            setMoveValue(type, time);
        }

        /// <summary>
        /// Move types set the blend value to 0, 0.5 or 1 over the given time; any other type leaves
        /// the animation unchanged.
        /// </summary>
        public void setMoveValue(MOVE_TYPE type, float time)
        {
            switch (type)
            {
                case MOVE_TYPE.STAND:
                    _animCtrl.SetMixValue( 0.0f, time);
                    break;
                case MOVE_TYPE.WALK:
                    _animCtrl.SetMixValue(0.5f, time);
                    break;
                case MOVE_TYPE.RUN:
                    _animCtrl.SetMixValue(1.0f, time);
                    break;
            }
        }

        public void setAnimSpeed(float speed)
        {
            _animCtrl.SetAnimSpeed(speed);
        }

        /// <summary>
        /// Turn speed scales with move speed; for example, a speed of 0.6 gives a turn speed of 6.
        /// </summary>
        public void SetMoveSpeed(float speed)
        {
            _animCtrl.SetMoveSpeed(speed);
            if (_logicCtrl != null)
                _logicCtrl.TurnSpeed = 10 * speed;
        }
        #endregion
        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);
            _animCtrl.Update(elapsedTime);
            _modelCtrl.Update(elapsedTime);
            _logicCtrl.Update(elapsedTime);
            // The marker is placed after the controllers have ticked, at Pos plus RealHeight, so
            // once a model is loaded it follows the body's bounds.
            if (_height != null)
            {
                _height.position = Pos + Vector3.up * RealHeight;            
            }
        }

        public override void Dispose()
        {
            // The controllers are disposed and then dropped. Nothing in this class recreates them,
            // so members that reach a controller must not run after Dispose.
            this._animCtrl.Dispose();
            this._modelCtrl.Dispose();
            this._logicCtrl.Dispose();
            this._animCtrl = null;
            this._modelCtrl = null;
            this._logicCtrl = null;
            if (gameObject != null)
            {
                // DestroyImmediate removes the object at once rather than at the end of the frame.
                GameObject.DestroyImmediate(gameObject);
            }
            isDispose = true;
        }

        public override void OnFinishLoad()
        {
            if (!_modelCtrl.Done || !_animCtrl.Done)
                return;
            _animCtrl.InitAnim(_modelCtrl.getModel());
            //先把身体转回世界坐标
            Quaternion temp = _modelCtrl.getModel().transform.rotation;
            _modelCtrl.getModel().transform.rotation = Quaternion.identity;
            // Radius is the larger horizontal half-extent and Height is the full vertical size.
            // For example, extents of 0.4 and 0.6 with a size of 1.8 give radius 0.6, height 1.8
            // and, through the Height setter, a centre at 0.9.
            Radius = Mathf.Max(_modelCtrl.Body.GetComponent<Renderer>().bounds.extents.x, _modelCtrl.Body.GetComponent<Renderer>().bounds.extents.z);
            Height = _modelCtrl.Body.GetComponent<Renderer>().bounds.size.y;
            _modelCtrl.getModel().transform.rotation = temp;
            base.OnFinishLoad();
            _isLoad = true;
            // A role that is already walking when its model arrives is blended to the run value
            // over 0.1.
            if (_logicCtrl.walking)
                setMoveValue(MOVE_TYPE.RUN, 0.1f);
            // The callback runs once and is then cleared, so a later reload does not fire it again
            // unless SetCallBack is called anew.
            if (_loadcallback != null)
            {
                _loadcallback();
                _loadcallback = null;
            }
        }

        public bool CanPlayHit
        {
            get { return _animCtrl.canPlayHit(); }
        }
        public bool CanPlayComa
        {
            get { return _animCtrl.canPlayComa(); }
        }
        public bool isStand
        {
            get { return _animCtrl.isStand(); }
        }
        System.Action _loadcallback;
        public void SetCallBack(System.Action callback)
        {
            // Only one callback is held; a second call replaces the first.
            _loadcallback = callback;
        }

        public override void StartLoad(RenderData RD, bool reload = false)
        {
            isDispose = false;
            // A null RD keeps the previous render data and starts no load. Only a fresh load, with
            // reload false, resets the retry count.
            if (RD != null)
            {
                this._rd = RD;
                _animCtrl.StartLoad(RD);
                _modelCtrl.StartLoad(RD);
            }
            if (!reload)
                _reloadTime = 0;
        }

        public override void ReLoad(int loadtime = 0)
        {
            // With loadtime 0, the first call retries and raises the count to 1, after which calls
            // return until StartLoad resets it. In general, loadtime n allows n + 1 retries.
            if (_reloadTime > loadtime)
            {
                return;
            }
            _reloadTime++;
            this.StartLoad(_rd, true);
        }
        public override void LogicStay(bool tell = true)
        {
            // true reports the failure to RenderShelter; false cancels the animation and model
            // loads instead.
            if (tell)
            {
                RenderShelter.Instance.LoadError(this);
            }
            else
            {
                _animCtrl.Cancel();
                _modelCtrl.Cancel();
            }
        }

        public void SetActive(bool active)
        {
            this.gameObject.SetActive(active);
        }

        public void SetState(bool state)
        {
            _modelCtrl.SetState(state);
        }
    }
}
