using System;
using System.Collections.Generic;
using LuaInterface;
using Pathfinding;
using UnityEngine;
using Zero.ZeroEngine.Game;

namespace Zero.Game.Role
{
    /// <summary>
    /// Moves a role: walking (joystick, paths, A* seeks) with callbacks, forced moves (skill
    /// dashes, knock-backs), and the locks on acting and moving. The walking itself is
    /// Zero.PaoDitu.LogicCtrl's: that mover sits on the role as a disabled component, and this
    /// class steps it from Update, as the render steps its other controllers.
    /// </summary>
    public class LogicCtrl
    {
        public delegate void EndWayCallBack(object param);
        public delegate void StartPathCallBack(Vector3[] path);

        RoleRender _rr;
        float _startSpeed;
        Zero.PaoDitu.LogicCtrl _mover;

        public LogicCtrl(RoleRender rr, float speed)
        {
            _rr = rr;
            _startSpeed = speed;
        }

        /// <summary>
        /// Made on first use: the render adds its CharacterController after this constructor,
        /// and the mover's Awake takes that one but resets its size, so the size is kept.
        /// </summary>
        Zero.PaoDitu.LogicCtrl Mover
        {
            get
            {
                if (_mover == null)
                {
                    CharacterController cc = _rr.CC;
                    Vector3 center = cc.center;
                    float radius = cc.radius, height = cc.height;
                    _mover = _rr.gameObject.AddComponent<Zero.PaoDitu.LogicCtrl>();
                    _mover.enabled = false;
                    cc.center = center;
                    cc.radius = radius;
                    cc.height = height;
                    _mover.SetBaseMoveSpeed(_startSpeed);
                    _mover.UpdateMoveSpeed(_startSpeed, false);
                }
                return _mover;
            }
        }

        #region 行走
        public float walkingTime { get { return Mover.walkingTime; } set { Mover.walkingTime = value; } }
        public bool sendWalkToServer { get { return Mover.sendWalkToServer; } set { Mover.sendWalkToServer = value; } }
        public bool _turnPath { get { return Mover._turnPath; } set { Mover._turnPath = value; } }
        public Vector3 moveDir { get { return Mover.moveDir; } set { Mover.moveDir = value; } }
        public float TurnSpeed { get { return Mover.TurnSpeed; } set { Mover.TurnSpeed = value; } }
        public float Speed { get { return Mover.Speed; } }
        public float BaseSpeed { get { return Mover.BaseSpeed; } }
        public bool walking { get { return Mover.walking; } }

        /// <summary>
        /// Snapped to the ground each step (the mover's job); off keeps the height (a role shown
        /// in the UI). Fly keeps the role FlyHeight above the ground.
        /// </summary>
        public bool Ground = true;
        public bool Fly = false;
        public float FlyHeight = 0;

        /// <summary>
        /// Ignored while a forced GoToPosition runs; any input gives up the way being walked.
        /// </summary>
        public Vector3 joyDir
        {
            get { return Mover.joyDir; }
            set
            {
                if (_forceTime > 0)
                    return;
                if (value != Vector3.zero)
                    ClearWay();
                Mover.joyDir = value;
            }
        }

        public void SetBaseMoveSpeed(float speed)
        {
            Mover.SetBaseMoveSpeed(speed);
        }

        /// <summary>
        /// With updateAnim the animations play at speed / BaseSpeed (and the role turns as fast).
        /// </summary>
        public void UpdateMoveSpeed(float speed, bool updateAnim)
        {
            Mover.UpdateMoveSpeed(speed, updateAnim);
            if (updateAnim && BaseSpeed > 0)
                _rr.SetMoveSpeed(Speed / BaseSpeed);
        }

        public void SetDesRotation(Vector3 target, bool lockOneFrame, float speed, bool Dir)
        {
            Mover.SetDesRotation(target, lockOneFrame, speed, Dir);
        }

        public void SetPath(Vector3[] path, int wayPointIndex)
        {
            SetPathDirect(path, wayPointIndex, null);
        }

        /// <summary>
        /// Walks the points from wayPointIndex on; end is called (with null) at the last one.
        /// </summary>
        public void SetPathDirect(Vector3[] path, int wayPointIndex, EndWayCallBack end)
        {
            ClearWay();
            _endWay = end;
            WalkPath(path, wayPointIndex);
        }

        /// <summary>
        /// Straight to dest, without a path search.
        /// </summary>
        public void DirectPath(Vector3 dest, EndWayCallBack end)
        {
            SetPathDirect(new Vector3[] { dest }, 0, end);
        }

        /// <summary>
        /// The table lists the points to walk through, in order.
        /// </summary>
        public void GoToMorePosition(LuaTable points)
        {
            SetPath(points.ToArray<Vector3>(), 0);
        }

        public void SeekPath(Vector3 dest, EndWayCallBack end, StartPathCallBack start)
        {
            Seek(dest, 0, end, null, start);
        }

        /// <summary>
        /// A tap less than 0.5 from the destination already walked to changes only the callback,
        /// as in the mover's GoToPosition; for forceTime seconds the joystick is ignored.
        /// </summary>
        public void GoToPosition(Vector3 dest, EndWayCallBack end, object param, float forceTime, StartPathCallBack start)
        {
            if (walking && _endRadius == 0 && (dest - _dest).sqrMagnitude < 0.25f)
            {
                _endWay = end;
                _endParam = param;
                return;
            }
            if (forceTime > 0)
                Mover.joyDir = Vector3.zero;
            Seek(dest, 0, end, param, start);
            _forceTime = forceTime;
        }

        /// <summary>
        /// Walks toward dest and stops once within radius of it (on the ground plane).
        /// </summary>
        public void RadiusToPosition(Vector3 dest, float radius, EndWayCallBack end, object param, StartPathCallBack start)
        {
            Seek(dest, radius, end, param, start);
        }

        /// <summary>
        /// Stops walking; the callbacks of the way are dropped. animImm puts the stand blend on at
        /// once instead of over 0.1 s.
        /// </summary>
        public void StopMove(bool animImm)
        {
            ClearWay();
            _forceTime = 0;
            Mover.StopMove(animImm);
            if (animImm)
            {
                _wasWalking = false;
                _rr.setMoveValue(MOVE_TYPE.STAND, 0);
            }
        }

        EndWayCallBack _endWay;
        object _endParam;
        StartPathCallBack _startPath;
        float _endRadius;
        Vector3 _dest;
        float _forceTime;
        int _seekIndex;
        bool _wasWalking;

        void ClearWay()
        {
            _endWay = null;
            _endParam = null;
            _startPath = null;
            _endRadius = 0;
            // A search still running is no longer wanted.
            _seekIndex++;
        }

        void WalkPath(Vector3[] path, int wayPointIndex)
        {
            Mover.SetPath(path, wayPointIndex);
            Mover.walking = path.Length > wayPointIndex;
            if (path.Length > 0)
                _dest = path[path.Length - 1];
        }

        void Seek(Vector3 dest, float radius, EndWayCallBack end, object param, StartPathCallBack start)
        {
            ClearWay();
            _endWay = end;
            _endParam = param;
            _startPath = start;
            _endRadius = radius;
            _dest = dest;
            // Walking from now on, though the path comes with the search's answer: at once
            // without a map graph, later with one.
            Mover.walking = true;
            Seeker seeker = _rr.gameObject.GetComponent<Seeker>();
            AStarPathManager.Instance.StarPath(seeker, _rr.Pos, dest, OnPathSeeked, _seekIndex);
        }

        void OnPathSeeked(List<Vector3> p, int index)
        {
            if (index != _seekIndex || _mover == null)
                return;
            if (p == null || p.Count == 0)
            {
                StopMove(false);
                return;
            }
            Vector3[] path = p.ToArray();
            WalkPath(path, 0);
            _dest = path[path.Length - 1];
            if (_startPath != null)
                _startPath(path);
        }

        void EndWay()
        {
            EndWayCallBack end = _endWay;
            object param = _endParam;
            ClearWay();
            if (end != null)
                end(param);
        }
        #endregion

        #region 位移
        bool _actMoving;
        Vector3 _actFrom, _actTo;
        float _actTime, _actTimer, _actHeight;
        Action _moveDamageEnd;

        /// <summary>
        /// Run once when the current forced move lands.
        /// </summary>
        public void SetMoveDamageExecEnd(Action end)
        {
            _moveDamageEnd = end;
        }

        /// <summary>
        /// Forced move of distance along dir (on the ground plane) in time seconds, rising height
        /// at half way; it stops walking and, with turn, faces dir at once. On the ground the
        /// landing is the last walkable point of the line. Returns the landing point.
        /// </summary>
        public Vector3 ActMove(Vector3 dir, float distance, float time, float height, bool turn)
        {
            StopMove(false);
            dir.y = 0;
            _actFrom = _rr.Pos;
            _actTo = _actFrom + dir.normalized * distance;
            if (Ground)
                _actTo = AStarPathManager.Instance.GetLineWalkPos(_actFrom, _actTo);
            if (turn && dir != Vector3.zero)
                Mover.SetDesRotation(dir, false, 0, true);
            _actTime = time;
            _actTimer = 0;
            _actHeight = height;
            _actMoving = true;
            return _actTo;
        }

        /// <summary>
        /// Knocked away from the point from (a negative distance pulls toward it); standing on it,
        /// the role goes backward.
        /// </summary>
        public Vector3 HitBack(Vector3 from, float distance, float time, float height)
        {
            Vector3 dir = _rr.Pos - from;
            dir.y = 0;
            if (dir == Vector3.zero)
                dir = -_rr.gameObject.transform.forward;
            return ActMove(dir, distance, time, height, false);
        }

        /// <summary>
        /// Stops the forced move where the role is; its end is not run.
        /// </summary>
        public void ShutDownActMove()
        {
            _actMoving = false;
            _moveDamageEnd = null;
        }

        void ActStep(float elapsedTime)
        {
            _actTimer += elapsedTime;
            float t = _actTime > 0 ? Mathf.Clamp01(_actTimer / _actTime) : 1;
            _rr.Pos = Vector3.Lerp(_actFrom, _actTo, t) + Vector3.up * (4 * _actHeight * t * (1 - t));
            if (t >= 1)
            {
                _actMoving = false;
                Action end = _moveDamageEnd;
                _moveDamageEnd = null;
                if (end != null)
                    end();
            }
        }
        #endregion

        #region 控制锁
        Dictionary<object, Vector2> _locks = new Dictionary<object, Vector2>();
        float _skillTime;

        /// <summary>
        /// The role's own skill holds acting and/or moving (ActUseSkill, MoveUseSkill) for time
        /// seconds, or until ActFree / MoveFree when time is 0 or less.
        /// </summary>
        public void HitAct(bool act, float time, bool move)
        {
            ActUseSkill = act;
            MoveUseSkill = move;
            _skillTime = time;
        }

        public bool ActUseSkill { get; private set; }
        public bool MoveUseSkill { get; private set; }

        public void ActFree()
        {
            ActUseSkill = false;
        }

        public void MoveFree()
        {
            MoveUseSkill = false;
        }

        /// <summary>
        /// Locks acting for actTime and moving for moveTime seconds under key; the same key
        /// replaces its lock. While moving is locked the way pauses.
        /// </summary>
        public void SetCtrlLock(object key, float actTime, float moveTime)
        {
            _locks[key ?? this] = new Vector2(actTime, moveTime);
        }

        public bool ClearCtrlLock(object key)
        {
            return _locks.Remove(key ?? this);
        }

        /// <summary>
        /// Stiffness after a hit (HR_TYPE): time seconds under key, on acting and/or moving.
        /// </summary>
        public void SetHitRecover(float time, object key, bool act, bool move)
        {
            SetCtrlLock(key, act ? time : 0, move ? time : 0);
        }

        public float ActLockTime
        {
            get
            {
                float t = 0;
                foreach (Vector2 v in _locks.Values)
                    t = Mathf.Max(t, v.x);
                return t;
            }
        }

        public float MoveLockTime
        {
            get
            {
                float t = 0;
                foreach (Vector2 v in _locks.Values)
                    t = Mathf.Max(t, v.y);
                return t;
            }
        }

        public bool isActable { get { return !ActUseSkill && ActLockTime <= 0; } }
        public bool isMovable { get { return !MoveUseSkill && MoveLockTime <= 0; } }

        void LockStep(float elapsedTime)
        {
            if (_skillTime > 0)
            {
                _skillTime -= elapsedTime;
                if (_skillTime <= 0)
                    ActUseSkill = MoveUseSkill = false;
            }
            if (_locks.Count == 0)
                return;
            foreach (object key in new List<object>(_locks.Keys))
            {
                Vector2 v = _locks[key] - new Vector2(elapsedTime, elapsedTime);
                if (v.x <= 0 && v.y <= 0)
                    _locks.Remove(key);
                else
                    _locks[key] = v;
            }
        }
        #endregion

        /// <summary>
        /// One step: locks, then the forced move or else (when movable and active) the mover's
        /// walk, which steps by Time.deltaTime. The move blend follows walking.
        /// </summary>
        public void Update(float elapsedTime)
        {
            if (_forceTime > 0)
                _forceTime -= elapsedTime;
            LockStep(elapsedTime);
            if (_actMoving)
            {
                ActStep(elapsedTime);
            }
            else if (isMovable && _rr.gameObject.activeInHierarchy)
            {
                float y = _rr.Pos.y;
                Mover.Update();
                Vector3 pos = _rr.Pos;
                if (!Ground)
                    pos.y = y;
                else if (Fly)
                    pos.y += FlyHeight;
                _rr.Pos = pos;

                Vector3 left = _dest - pos;
                left.y = 0;
                if (_endRadius > 0 && left.magnitude <= _endRadius)
                {
                    Mover.StopMove(false);
                    EndWay();
                }
                else if (_endWay != null && !Mover.walking)
                {
                    EndWay();
                }
            }
            if (_mover != null && _mover.walking != _wasWalking)
            {
                _wasWalking = _mover.walking;
                _rr.setMoveValue(_wasWalking ? MOVE_TYPE.RUN : MOVE_TYPE.STAND, 0.1f);
            }
        }

        public void Dispose()
        {
            ClearWay();
            ShutDownActMove();
            _locks.Clear();
            if (_mover != null)
            {
                _mover.Dispose();
                UnityEngine.Object.Destroy(_mover);
                _mover = null;
            }
        }
    }
}
