/*
 * Drives one role's Unity Animator. It loads a RuntimeAnimatorController asset through ResManager,
 * installs it on the model, and then plays states either by writing the "trigger" integer or by
 * calling Animator.Play directly. A static table decides which RoleAnimState values each ACType
 * may play, and a request for none is mapped to that type's idle. Each Update reads the current
 * layer-0 state back into _state by name, applies the pending battle flag, clears the trigger once
 * its state is reached, and advances any blend of the "speed" float. Loading must finish through
 * AnimOK or SetModel before InitAnim can attach a controller, and nothing plays until AnimReady is
 * true.
 */
using System.Collections.Generic;
using UnityEngine;
using Zero.ZeroEngine.Base;

namespace Zero.Game.Role
{
	public class AnimCtrl
	{
        /// <summary>
        /// Built on first read of nameDic. Only key presence matters; the bool values are always
        /// true.
        /// </summary>
        static Dictionary<ACType, Dictionary<RoleAnimState, bool>> _nameDic = null;
        static Dictionary<ACType, Dictionary<RoleAnimState, bool>> nameDic{
            get{
                if(_nameDic == null){
                    _nameDic = new Dictionary<ACType, Dictionary<RoleAnimState, bool>>();

                    var allstate = new Dictionary<RoleAnimState, bool>();

                    // City allows only citystand, so any other request in City is refused with a
                    // warning, and none maps to citystand.
                    _nameDic.Add(ACType.City,allstate);
                    {
                        allstate.Add(RoleAnimState.citystand, true);
                    }
                    
                    allstate = new Dictionary<RoleAnimState, bool>();
                    _nameDic.Add(ACType.Show, allstate);
                    {
                        allstate.Add(RoleAnimState.citystand, true);
                        allstate.Add(RoleAnimState.attack_1, true);
                        allstate.Add(RoleAnimState.skill_1, true);
                    }

                    allstate = new Dictionary<RoleAnimState, bool>();
                    _nameDic.Add(ACType.Battle, allstate);
                    {
                        allstate.Add(RoleAnimState.stand, true);
                        allstate.Add(RoleAnimState.citystand, true);

                        allstate.Add(RoleAnimState.attack_1, true);
                        allstate.Add(RoleAnimState.attack_2, true);
                        allstate.Add(RoleAnimState.attack_3, true);
                        allstate.Add(RoleAnimState.attack_4, true);

                        allstate.Add(RoleAnimState.skill_1, true);
                        allstate.Add(RoleAnimState.skill_2, true);
                        allstate.Add(RoleAnimState.skill_2_2, true);
                        allstate.Add(RoleAnimState.skill_2_3, true);
                        allstate.Add(RoleAnimState.skill_3, true);
                        allstate.Add(RoleAnimState.skill_3_2, true);
                        allstate.Add(RoleAnimState.skill_3_3, true);
                        allstate.Add(RoleAnimState.skill_4, true);
                        allstate.Add(RoleAnimState.skill_5, true);
                        allstate.Add(RoleAnimState.skill_6, true);
                        allstate.Add(RoleAnimState.skill_7, true);
                        allstate.Add(RoleAnimState.skill_8, true);
                        allstate.Add(RoleAnimState.skill_9, true);
                        allstate.Add(RoleAnimState.skill_10, true);
                        allstate.Add(RoleAnimState.roll, true);
                        allstate.Add(RoleAnimState.hit, true);
                        allstate.Add(RoleAnimState.hitground, true);
                        allstate.Add(RoleAnimState.coma, true);
                        allstate.Add(RoleAnimState.die, true);
                        allstate.Add(RoleAnimState.inuse, true);
                        allstate.Add(RoleAnimState.victory, true);
                        allstate.Add(RoleAnimState.skill_99, true);
                    }

                    // Login admits only its own four states; none maps to login_idle.
                    allstate = new Dictionary<RoleAnimState, bool>();
                    _nameDic.Add(ACType.Login, allstate);
                    {
                        allstate.Add(RoleAnimState.login_show, true);
                        allstate.Add(RoleAnimState.login_idle, true);
                        allstate.Add(RoleAnimState.welcome_move, true);
                        allstate.Add(RoleAnimState.welcome_move_front, true);
                    }
                }
                return _nameDic;
            }
        }

        /// <summary>
        /// An ACType without an entry refuses every state. For example, Show with skill_1 gives
        /// true, while City with skill_1 gives false.
        /// </summary>
        public static bool CanPlay(ACType actype,RoleAnimState rolestate)
        {
            Dictionary<RoleAnimState, bool> check = null;
            if(nameDic.TryGetValue(actype ,out check))
            {
                return check.ContainsKey(rolestate);
            }
            return false;
        }

        /// <summary>
        /// Layer prefix for full state paths. InitAnim sets it to Base Layer, and
        /// GetNameByRoleAnimState needs it.
        /// </summary>
        private string _layerName;
        /// <summary>
        /// The state the animator is in as read back by FixState, not the last one requested. It is
        /// none when no listed state name matches.
        /// </summary>
        public RoleAnimState _state = RoleAnimState.none;
        private RoleAnimState _lastState = RoleAnimState.none;
        private RenderData _rd;
        Animator _animator;
		/// <summary>
		/// Layer-0 state info cached by FixState and InitAnim; SetState uses its nameHash to
		/// restart the current state.
		/// </summary>
		AnimatorStateInfo _stateInfo;
        private ACType _acType = ACType.City;


        /// <summary>
        /// Changing the type reloads the controller, because StartLoad appends the type to the
        /// asset path when mgr is 1 or 2. Assigning the same value does nothing.
        /// </summary>
        public ACType AcType
        {
            get { return _acType; }
            set
            {
                if (_acType != value)
                {
                    _acType = value;
                    ReLoad();
                }
            }
        }
        /// <summary>
        /// Blend target for the speed parameter; -1 means no blend is running.
        /// </summary>
        float _mixValue = -1;
        public float mixValue{ get { return _mixValue;} }

        float _moveSpeed = 1.0f;
        float _speed = 1.0f;
        /// <summary>
        /// Only stand and none are scaled by the move speed. For example, _speed 1 and _moveSpeed
        /// 1.5 give 1.5 for stand but 1 for attack_1.
        /// </summary>
        float Speed(RoleAnimState ras)
        {
            //移动相关动画改变策略 
            if (ras == RoleAnimState.stand || ras == RoleAnimState.none)
            {
                return _speed * _moveSpeed;
            }
            
            return _speed;
            

        }

        /// <summary>
        /// Shared across instances and keyed by layer name, so each layer's name table is built
        /// once.
        /// </summary>
        static Dictionary<string, Dictionary<RoleAnimState, string>> _stateNameDic = null;

        /// <summary>
        /// Returns the full path layer.name. With Base Layer, skill_2_2 gives Base Layer.skill2_2
        /// and attack_1 gives Base Layer.attack1. A state missing from the table throws
        /// KeyNotFoundException.
        /// </summary>
        string GetNameByRoleAnimState(RoleAnimState ras)
        {
            if (_stateNameDic == null)
            {
                _stateNameDic = new Dictionary<string, Dictionary<RoleAnimState, string>>();
            }

            Dictionary<RoleAnimState, string> rasdic = null;
            if (_stateNameDic.TryGetValue(_layerName, out rasdic))
            {
                return rasdic[ras];
            }
            
            rasdic = new Dictionary<RoleAnimState, string>();
            _stateNameDic.Add(_layerName, rasdic);
            
            rasdic.Add(RoleAnimState.none, _layerName + ".none");
            rasdic.Add(RoleAnimState.citystand, _layerName + ".citystand");
            rasdic.Add(RoleAnimState.stand, _layerName + ".stand");
            rasdic.Add(RoleAnimState.login_show, _layerName + ".login_show");
            rasdic.Add(RoleAnimState.welcome_move, _layerName + ".welcome_move");
            rasdic.Add(RoleAnimState.login_idle, _layerName + ".login_idle");
            rasdic.Add(RoleAnimState.welcome_move_front, _layerName + ".welcome_move_front");
            rasdic.Add(RoleAnimState.attack_1, _layerName + ".attack1");
            rasdic.Add(RoleAnimState.attack_2, _layerName + ".attack2");
            rasdic.Add(RoleAnimState.attack_3, _layerName + ".attack3");
            rasdic.Add(RoleAnimState.attack_4, _layerName + ".attack4");

            rasdic.Add(RoleAnimState.skill_1, _layerName + ".skill1");

            rasdic.Add(RoleAnimState.skill_2, _layerName + ".skill2");
            rasdic.Add(RoleAnimState.skill_2_2, _layerName + ".skill2_2");
            rasdic.Add(RoleAnimState.skill_2_3, _layerName + ".skill2_3");

            rasdic.Add(RoleAnimState.skill_3, _layerName + ".skill3");
            rasdic.Add(RoleAnimState.skill_3_2, _layerName + ".skill3_2");
            rasdic.Add(RoleAnimState.skill_3_3, _layerName + ".skill3_3");
            
            rasdic.Add(RoleAnimState.skill_4, _layerName + ".skill4");
            rasdic.Add(RoleAnimState.skill_5, _layerName + ".skill5");
            rasdic.Add(RoleAnimState.skill_6, _layerName + ".skill6");
            rasdic.Add(RoleAnimState.skill_7, _layerName + ".skill7");
            rasdic.Add(RoleAnimState.skill_8, _layerName + ".skill8");
            rasdic.Add(RoleAnimState.skill_9, _layerName + ".skill9");
            rasdic.Add(RoleAnimState.skill_10, _layerName + ".skill10");

           

            rasdic.Add(RoleAnimState.roll, _layerName + ".roll");
            rasdic.Add(RoleAnimState.hit, _layerName + ".hit");
            rasdic.Add(RoleAnimState.hitground, _layerName + ".hitground");
            
            rasdic.Add(RoleAnimState.coma, _layerName + ".coma");
            rasdic.Add(RoleAnimState.die, _layerName + ".die");
            rasdic.Add(RoleAnimState.inuse, _layerName + ".inuse");
            rasdic.Add(RoleAnimState.victory, _layerName + ".victory");
            rasdic.Add(RoleAnimState.skill_99, _layerName + ".skill99");
            return rasdic[ras];
        }
		
		bool _battle = false;//正在播放的动作是否是战斗待机
        bool _tobattle = false;// 想要播放的动作是否是战斗待机
		/// <summary>
		/// Only records the wish. The next FixState writes the battle bool and updates _battle, so
		/// the Battle idle choice lags until then.
		/// </summary>
		public void SetBattle(bool battle)
        {
            _tobattle = battle;
		}

        /// <summary>
        /// Reports standing when the animator is not ready. Otherwise it needs an idle state and a
        /// speed parameter of exactly 0.
        /// </summary>
        public bool isStand()
        {
            if (!AnimReady)
                return true;
            return (_state == RoleAnimState.stand || _state == RoleAnimState.none) && _animator.GetFloat("speed") == 0;
        }

        /// <summary>
        /// Refuses while the trigger lies in 10 to 29 or above 40. For example, trigger 15 gives
        /// false, and trigger -1 with state hit and speed 0 gives true. Without a ready animator it
        /// allows the hit.
        /// </summary>
        public bool canPlayHit()
        {
            if (!AnimReady)
                return true;
            var trigger = _animator.GetInteger("trigger");
            if ((trigger >= 10 && trigger < 30 || trigger > 40))
            {
                return false;
            }
            return (_state == RoleAnimState.stand || _state == RoleAnimState.none || _state == RoleAnimState.hit) && _animator.GetFloat("speed") == 0;
        }

        /// <summary>
        /// Uses the same trigger gate as canPlayHit but ignores the speed parameter.
        /// </summary>
        public bool canPlayComa()
        {
            if (!AnimReady)
                return true;
            var trigger = _animator.GetInteger("trigger");
            if ((trigger >= 10 && trigger < 30 || trigger > 40))
            {
                return false;
            }
            return _state == RoleAnimState.stand || _state == RoleAnimState.none || _state == RoleAnimState.hit;
        }

        private RoleRender _rr;
		/// <summary>
		/// rr supplies mgr, ObName, LogicStay and OnFinishLoad during loading; construction itself
		/// loads nothing.
		/// </summary>
		public AnimCtrl(RoleRender rr)
        {
            _rr = rr;
		}
        
        //设置动作执行完毕后的状态，用于补偿动画层级变化时造成的意外
        bool stateSettle = false;
        //设置动作状态,用于停止状态
        public void SetState(RoleAnimState newstate)
        {
            // Requests a state through the trigger parameter and lets the controller's transitions
            // move there. Re-requesting the current state restarts it from time 0. It also resets
            // _speed to 1, dropping any SetAnimSpeed value.
            if (!AnimReady) return;

            if (CanPlay(_acType, newstate))
            {
                // Play restarts whatever layer-0 state was last read, from normalized time 0.
                if (_state == newstate) { _animator.Play(_stateInfo.nameHash, 0, 0); }
                _speed = 1.0f;
                _animator.speed = Speed(newstate);
                _animator.SetInteger("trigger", (int)newstate);
            }
            else if (newstate == RoleAnimState.none)
            {
                // none is replaced by the type's idle and handled by a recursive call. In Battle
                // the choice uses _battle, the flag already applied to the animator.
                switch (_acType)
                {
                    case ACType.City:
                        SetState(RoleAnimState.citystand);
                        break;
                    case ACType.Battle:
                        if (_battle)
                        { SetState(RoleAnimState.stand); }
                        else {
                            SetState(RoleAnimState.citystand);
                        }
                        break;
                    case ACType.Show:
                        SetState(RoleAnimState.citystand);                     
                        break;
                    case ACType.Login:
                        SetState(RoleAnimState.login_idle);
                        break;                
                }
            }
            else
            {
                Logger.Warning("SetState(): 要播放的动作不属于本控制器类型，不予播放。控制器类型：{0}，动作名：{1}", _acType, newstate.ToString());
            }
            // Keeps the next FixState from clearing the trigger.
            stateSettle = true;
        }

        //根据状态名称 播放动作 rate播放开始的时间点 speed动作播放速度 不写就只播放设置的动画速度
		public void PlayAnim(RoleAnimState newstate, float rate = 0, float speed = -1)
        {
            // Jumps straight to the state by hash on layer 0 at normalized time rate, skipping
            // transitions, and also writes the trigger. A speed of -1 means 1; any other value
            // becomes _speed. Unlike SetState it does not set stateSettle, so the next FixState
            // can clear the trigger once the state is reached.
            if (!AnimReady) return;

            if (CanPlay(_acType, newstate))
            {
                int id = Animator.StringToHash(GetNameByRoleAnimState(newstate));
                _animator.Play(id, 0, rate);
                if (speed == -1)
                {
                    _speed = 1.0f;
                    _animator.speed = Speed(newstate);
                }
                else
                {
                    _speed = speed;
                    _animator.speed = Speed(newstate);
                }
                _animator.SetInteger("trigger", (int)newstate);
            }
            else if (newstate == RoleAnimState.none)
            {
                switch (_acType)
                {
                    case ACType.City:
                        PlayAnim(RoleAnimState.citystand, rate, speed);
                        break;
                    case ACType.Battle:
                        if (_battle)
                        { PlayAnim(RoleAnimState.stand, rate, speed); }
                        else
                        { PlayAnim(RoleAnimState.citystand, rate, speed); }
                        break;
                    case ACType.Show:
                        PlayAnim(RoleAnimState.citystand,rate,speed);
                        break;
                    case ACType.Login:
                        PlayAnim(RoleAnimState.login_idle, rate, speed);
                        break;
                }
            }
            else
            {
                Logger.Warning("playAnim(): 要播放的动作不属于本控制器类型，不予播放。控制器类型：{0}，动作名：{1}",_acType,newstate.ToString());
            }
        }

        private float _currentMixValue;
        private float _mixTime = 0;
        private float _mixingTimer = 0;

        /// <summary>
        /// A mixTime of 0 or less sets the speed parameter at once. Otherwise Update interpolates
        /// from the current value to value over mixTime.
        /// </summary>
        public void SetMixValue(float value,float mixTime)
        {
            if (!AnimReady) return;
            // The blend's start point is read first, so a new blend begins from wherever a running
            // one has reached.
            _currentMixValue = _animator.GetFloat("speed");
            if (mixTime <= 0)
            {
                _animator.SetFloat("speed", value);
                _currentMixValue = value;
                _mixValue = -1;
            }
            else
            {
                _mixTime = _mixingTimer = mixTime;
                _mixValue = value;
            }
        }

        public void Update(float elapsedTime)
        {
			if (AnimReady)
			{
                FixState();
				if (_mixValue != -1)
				{
					// The timer runs at playback speed, so at animator speed 2 a blend finishes in
					// half the real time.
					_mixingTimer -= elapsedTime * _animator.speed;
					if (_mixingTimer <= 0)
					{
						_animator.SetFloat("speed", _mixValue);
						_mixValue = -1;
					}
					else
					{
						// Linear blend. For example, from 0 to 1 over 0.5 with 0.3 left gives 0 +
						// 1 × (1 − 0.3/0.5) = 0.4.
						_animator.SetFloat("speed",_currentMixValue + ((_mixValue - _currentMixValue) * (1 - _mixingTimer / _mixTime)));	
					}
				}	
			}
		}

        /// <summary>
        /// Runs on each ready Update. It resets _state to none and tests every known state name, so
        /// _state ends as the matching state, or none if the animator is in an unlisted state.
        /// </summary>
        private void FixState()
        {
            _stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
            var trigger = _animator.GetInteger("trigger");
            _lastState = _state;
            _state = RoleAnimState.none;
            CheckRoleAnimState(RoleAnimState.stand);
            CheckRoleAnimState(RoleAnimState.citystand);
            CheckRoleAnimState(RoleAnimState.login_show);
            CheckRoleAnimState(RoleAnimState.welcome_move);
            CheckRoleAnimState(RoleAnimState.login_idle);
            CheckRoleAnimState(RoleAnimState.welcome_move_front);
            CheckRoleAnimState(RoleAnimState.attack_1);
            CheckRoleAnimState(RoleAnimState.attack_2);
            CheckRoleAnimState(RoleAnimState.attack_3);
            CheckRoleAnimState(RoleAnimState.attack_4);
            CheckRoleAnimState(RoleAnimState.skill_1);
            CheckRoleAnimState(RoleAnimState.skill_2);
            CheckRoleAnimState(RoleAnimState.skill_2_2);
            CheckRoleAnimState(RoleAnimState.skill_2_3);
            CheckRoleAnimState(RoleAnimState.skill_3);
            CheckRoleAnimState(RoleAnimState.skill_3_2);
            CheckRoleAnimState(RoleAnimState.skill_3_3);
            CheckRoleAnimState(RoleAnimState.skill_4);
            CheckRoleAnimState(RoleAnimState.skill_5);
            CheckRoleAnimState(RoleAnimState.skill_6);
            CheckRoleAnimState(RoleAnimState.skill_7);
            CheckRoleAnimState(RoleAnimState.skill_8);
            CheckRoleAnimState(RoleAnimState.skill_9);
            CheckRoleAnimState(RoleAnimState.skill_10);
            CheckRoleAnimState(RoleAnimState.roll);
            CheckRoleAnimState(RoleAnimState.hit);
            CheckRoleAnimState(RoleAnimState.hitground);
            CheckRoleAnimState(RoleAnimState.coma);
            CheckRoleAnimState(RoleAnimState.die);
            CheckRoleAnimState(RoleAnimState.inuse);
            CheckRoleAnimState(RoleAnimState.victory);
            CheckRoleAnimState(RoleAnimState.skill_99);
            // Applies the battle flag requested by SetBattle.
            if (_tobattle != _battle)
            {
                _animator.SetBool("battle", _tobattle);
                _battle = _tobattle;
            }
            // Once the animator has settled in the requested state and SetState did not just run,
            // the trigger is cleared to -1 so the request is consumed and not taken again.
            if (!_animator.IsInTransition(0))
            {
                if (trigger == (int)_state && !stateSettle)
                {
                    if (trigger != 0 && trigger != 1)//不能进制改变idel会隔断 idle循环出问题
                        _animator.SetInteger("trigger", -1);
                }
            }
            // Speed depends on the state, so it is reapplied on each change; for example, leaving
            // stand drops the move-speed factor.
            if(_state != _lastState)
            {
                _animator.speed = Speed(_state);
            }
            // Cleared here so the flag shields only one FixState pass.
            stateSettle = false;
        }

        /// <summary>
        /// Later checks overwrite earlier ones, so the last matching name in FixState's order wins.
        /// </summary>
        void CheckRoleAnimState(RoleAnimState ras)
        {
            if (_stateInfo.IsName(GetNameByRoleAnimState(ras)))
            {
                _state = ras;
            }
        }

        /// <summary>
        /// Stored even when the animator is not ready and applied through Speed later; SetState and
        /// PlayAnim overwrite it.
        /// </summary>
        public void SetAnimSpeed(float speed)
        {
            _speed = speed;
            if(AnimReady)
                _animator.speed = Speed(_state);
        }

        /// <summary>
        /// Unlike _speed, the move factor persists across SetState and PlayAnim.
        /// </summary>
        public void SetMoveSpeed(float speed)
        {
            _moveSpeed = speed;
            if(AnimReady)
                _animator.speed = Speed(_state);
        }

        /// <summary>
        /// Needs _controller to be loaded first through AnimOK or SetModel. It returns false and
        /// logs when the object has no Animator or no controller is available. Root motion is
        /// turned off and culling is set to always animate before the controller is assigned.
        /// </summary>
        public bool InitAnim(GameObject go)
		{
            _animator = go.GetComponent<Animator>();
            if (_animator != null)
            {
                _animator.applyRootMotion = false;
                _animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                _layerName = "Base Layer";
                _stateInfo = _animator.GetCurrentAnimatorStateInfo(0);

                _animator.runtimeAnimatorController = _controller;
                if (_animator.runtimeAnimatorController != null)
                    return true;
                Logger.Error("InitAnim({0}) : none Animator.RuntimeAnimatorController",go.name);
            }
            else if (_animator == null)
            {
                Logger.Error("InitAnim({0}) : none Animator", go.name);
            }
            return false;
		}

        //可以判断是否加载过动作控制器
        public bool HasAnim()
        {
            // Only checks for an Animator; AnimReady also needs a controller and an active,
            // enabled component.
            if (_animator != null)
                return true;
            return false;
        }

        /// <summary>
        /// Guards every animator access in this class; isActiveAndEnabled is false while the object
        /// or component is inactive.
        /// </summary>
        public bool AnimReady{
            get{
                return ( _animator != null && _animator.runtimeAnimatorController != null && _animator.isActiveAndEnabled );
            }
        }

        /// <summary>
        /// Drops the reference only; the Animator component itself is left untouched.
        /// </summary>
        public void ClearAnim()
        {
            _animator = null;
        }

		#region 加载
		/// <summary>
		/// Controller from the loaded asset or from SetModel's model; InitAnim assigns it.
		/// </summary>
		RuntimeAnimatorController _controller = null;
		bool _done = false;
		public bool Done 
		{ 
			get { return _done; } 
		}
		
		/// <summary>
		/// Loaded asset handle; UnInstal releases its reference.
		/// </summary>
		ResItem _animItem = null;
		bool _loading = false;
		string _animPath;
		bool _animOk = false;

        // 设置模型
        public void SetModel(GameObject go) 
        {
            // Uses the controller already on the model, so no asset is loaded here and none is
            // released later; marks loading done.
            Dispose();
            _animator = go.GetComponent<Animator>();
            _controller = _animator.runtimeAnimatorController;
            _done = true;
        }

        // 开始加载
        public void StartLoad(RenderData RD)
		{
            // Cancels any pending load and releases the previous asset before starting again.
            Dispose();
            _rd = RD;
			_animPath = RD.AnimPath;
            // When mgr is 1 or 2, the integer value of _acType is appended, so each controller
            // type loads its own asset.
            if (_rr.mgr == 1 || _rr.mgr == 2)
            {
                _animPath += (int)_acType;
            }

			if (_rr != null && _animPath != null)
			{
				_loading = true;
				_animOk = false;
				
				// AnimOK is the completion callback; Cancel must pass the same path and callback.
				ResManager.Instance.LoadRes(_animPath, AnimOK, null, LoadPriority.Normal);
			}
			else
			{
				Logger.Warning("Anim配置信息不足，无法加载");
                // Without a path, LogicStay(true) is called instead of waiting for a callback.
                _rr.LogicStay(true);
			}
		}

        public void ReLoad()
        {
            // Does nothing until StartLoad has run once.
            if(_rd != null)
            {
                StartLoad(_rd);
            }
        }

		// 动作加载完成
		public void AnimOK(LoadResult lr)
		{
			// A null item means failure: it logs and calls LogicStay(true). Otherwise the
			// controller is taken with an as cast, so an asset of another type leaves _controller
			// null and InitAnim then returns false.
			if (lr.item != null){
				
					_animItem = lr.item;
					_controller = _animItem.res as RuntimeAnimatorController;
					_animOk = true;
					
					if (_rr != null){
						_done = true;
						_loading = false;

                        // Called after the flags are updated, so code run from OnFinishLoad
                        // already sees Done as true.
                        _rr.OnFinishLoad();
					}
					else{
						Logger.Error("AnimCtrl 没有 Render");
					}
			}
			else
			{
				Logger.Error("加载 {0}:Animator失败", _rr.ObName);
                _rr.LogicStay(true);
            }
		}

		// 取消加载
		public void Cancel()
		{		
			// Only cancels a request still in flight.
			if (_loading)
				ResManager.Instance.CancelLoadRes(_animPath, AnimOK);
			
			_loading = false;
		}

		//反安装
		private void UnInstal()
		{
			// Runs only after a successful load; it releases the asset reference once and clears
			// Done.
			if (_animOk)
			{
				if (_animItem != null)
                {
					_animItem.ReleaseRef();
                    _animItem = null;
                }
				_animItem = null;
				_done = false;
			}
		}
		#endregion

        #region 构造与析构

        /// <summary>
        /// Cancels the pending load, releases the asset, then drops the Animator, so AnimReady is
        /// false afterwards until InitAnim or SetModel runs.
        /// </summary>
        public void Dispose()
		{
			Cancel();
            UnInstal();
			
            ClearAnim();
		}

        #endregion
	}
}
