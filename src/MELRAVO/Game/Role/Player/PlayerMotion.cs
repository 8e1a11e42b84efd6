/*
 * Moves an object along a direction given in its own local frame, turns an arrow toward the input,
 * spins a model around an axis at right angles to travel, and slows to a halt when braking. It has
 * no Update of its own: an owner calls ManualUpdate with the time step, which runs the arrow,
 * rotation and move steps in that order. Move and Brake only set state (target direction, speed,
 * brake start) that these steps read. Stop clears all of it so every step goes idle. Each move is
 * clamped to the map through MapUtils and the range object given to SetRangeObj.
 */
using MELRAVO.Game.Utils;
using UnityEngine;
using DG.Tweening;
using Zero.ZeroEngine.Base;
using MELRAVO.Game.Map;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Role.Player
{
    public class PlayerMotion : MonoBehaviour
    {
        #region members

        public float gravity = -9.8f;
        public float inertialTime = 0.2f; //惯性时间

        // Config
        public float baseSpeed;
        public float arrowSpeed = 90f;          //箭头朝向矫正速度       
        public float rotMoveRatio = 72f;        // 角速度系数
        public Transform arrowTarget;
        public Transform dirTarget;
        public Transform rotateTarget;
        /// <summary>
        /// When true, ManualUpdate skips a disabled component; when false it runs whatever enabled
        /// says.
        /// </summary>
        public bool enabledForManualUpdate = true;      // 用于玩家管理器统一驱动Player对象和向导对象运动

        // Member
        private float _curSpeed;
        private Vector3 _targetDir = Vector3.zero;      // 目标方向
        private Vector3 _curDir = Vector3.zero;         // 当前方向
        private Vector3 _curDirGlobal = Vector3.zero;   // 世界坐标下当前方向

        private Vector3 _rotMotionAxis = Vector3.zero;      // 角运动轴(世界坐标下)
        private float _speedCoef = 1;

        //静止状态
        private float _beginBrakeTime;
        private float _brakeDeltaTime;
        private float _beginBrakeSpeed;
        private bool _bBraking;

        private ICircleRange _rangeObj;

        #endregion

        #region accessors

        public float curSpeed { get { return _curSpeed; } }
        public float speedCoef { get { return _speedCoef; } }
        public Vector3 targetDir { get { return _targetDir; } }
        #endregion

        #region methods

        public void SetRangeObj(ICircleRange rangeObj)
        {
            _rangeObj = rangeObj;
        }

        public void ManualUpdate(float deltaTime)
        {
            if (!gameObject.activeInHierarchy)
                return;

            if (enabledForManualUpdate && !enabled)
                return;

            // UpdateArrowTarget also copies _targetDir into _curDir, which refreshes the world
            // direction and the spin axis. Calling it first lets the rotation and move in this
            // same call use the new heading.
            UpdateArrowTarget(deltaTime);
            UpdateRotateTarget(deltaTime);
            UpdateMove(deltaTime);
        }

        public void Move(Vector3 dir, float speedCoef=1)
        {
            _targetDir = dir;
            // A heading is adopted here only from rest; otherwise the switch happens in the next
            // ManualUpdate.
            if (_curDir == Vector3.zero)
                SetCurDir(dir);
            SetSpeedCoef(speedCoef);

            CancelBrake();
        }

        public void SetSpeedCoef(float speedCoef)
        {
            _speedCoef = speedCoef;
            // For example, baseSpeed 5 and coefficient 0.6 give 3 units per second.
            _curSpeed = baseSpeed * speedCoef;
        }

        public void Brake()
        {
            _beginBrakeTime = Time.time;
            _brakeDeltaTime = 0;
            // The speed at this moment is the start of a straight-line fall to zero over
            // inertialTime seconds, worked out in UpdateMove.
            _beginBrakeSpeed = _curSpeed;
            _bBraking = true;
        }

        public bool IsBraking()
        {
            return _bBraking;
        }

        public void Stop()
        {
            _curSpeed = 0;

            // Zeroing the directions makes UpdateMove return early and stops the model spin;
            // IsStoped looks only at the speed.
            _targetDir = _curDir = _curDirGlobal = _rotMotionAxis = Vector3.zero;

            CancelBrake();
        }

        public bool IsStoped()
        {
            bool isStop = (0 == _curSpeed);
            return isStop;
        }
        #endregion

        #region Misc methods
        private void SetCurDir(Vector3 dir)
        {
            if (dir == _curDir)
                return;

            _curDir = dir;
            // Directions are local to this object; the world copy is what UpdateMove adds to the
            // position.
            _curDirGlobal = gameObject.transform.TransformDirection(dir).normalized;

            // For a forward direction (0,0,1), Cross with down gives (1,0,0), so the axis lies
            // sideways to travel. A zero dir gives a zero axis and no spin.
            _rotMotionAxis = gameObject.transform.TransformDirection(Vector3.Cross(dir, Vector3.down)).normalized;

            if (null != dirTarget)
            {
                // 刷箭头朝向
                if (Vector3.zero != dir)
                    dirTarget.transform.forward = dir;
            }
        }

        // 取消刹车状态
        private void CancelBrake()
        {
            _beginBrakeTime = _brakeDeltaTime = _beginBrakeSpeed = 0;
            _bBraking = false;
        }

        // 调整游戏对象朝向(不同于方向趋近朝向)
        private void UpdateArrowTarget(float deltaTime)
        {
            if (null != arrowTarget && Vector3.zero != _targetDir)
            {
                // 箭头朝向趋近玩家摇杆输入方向
                if ((arrowTarget.transform.forward - _targetDir).sqrMagnitude > 0.001f)
                {
                    // 作差，获得差值角度
                    float angle = SignedAngle(arrowTarget.transform.forward, _targetDir, Vector3.up);
                    // Each call turns a fraction arrowSpeed·deltaTime of the remaining signed
                    // angle, capped at the whole angle. With arrowSpeed 90 and deltaTime 0.02 the
                    // fraction is 1.8, so the arrow snaps; an arrowSpeed of 10 would close 20% per
                    // call.
                    arrowTarget.transform.Rotate(arrowTarget.transform.up, angle * Mathf.Min(1f, arrowSpeed * deltaTime), Space.World);
                }
                else
                {
                    // Within the 0.001 squared-length tolerance the arrow is set exactly, so it
                    // does not keep making tiny turns.
                    arrowTarget.transform.forward = _targetDir;
                }
            }

            // 修正玩家游戏对象方向
            if (_curDir != _targetDir)
                SetCurDir(_targetDir);
        }

        // 旋转角运动目标节点
        private void UpdateRotateTarget(float deltaTime)
        {
            if (null == rotateTarget)
                return;

            if (Vector3.zero != _rotMotionAxis)
            {
                // Rotate takes degrees, so rotMoveRatio 72 at speed 5 spins 360 degrees per
                // second.
                rotateTarget.transform.Rotate(_rotMotionAxis, rotMoveRatio * _curSpeed * deltaTime, Space.World);
            }
        }

        // 刷新运动
        private void UpdateMove(float deltaTime)
        {
            if (Vector3.zero == _curDirGlobal)
                return;

            // 刹车减速
            if (IsBraking())
            {
                float tickTime = deltaTime;
                // Speed falls linearly from the braking start speed to zero over inertialTime.
                // With start speed 10, inertialTime 0.2 and steps of 0.05, acceleration is -50,
                // and successive steps give 7.5, 5, 2.5 and then 0, where Stop ends the motion.
                float acceleration = (0 - _beginBrakeSpeed) / inertialTime;
                float lastSpeed = _beginBrakeSpeed + acceleration * _brakeDeltaTime;
                float curSpeed = lastSpeed + acceleration * tickTime;
                _curSpeed = curSpeed;
                // The small tolerance catches float error and any overshoot below zero.
                if (_curSpeed <= 0.001f)
                {
                    Stop();
                    return;
                }
                _brakeDeltaTime += deltaTime;
            }            
            // 玩家对象运动
            Vector3 toPos = gameObject.transform.position;
            toPos += _curDirGlobal * _curSpeed * deltaTime;
            // The clamped value returned by MapUtils is what gets written back.
            transform.position = MapUtils.Instance.ClampRangeObjPos(_rangeObj, ref toPos);
        }

        private static float SignedAngle(Vector3 from, Vector3 to, Vector3 n)
        {
            float angle = Vector3.Angle(from, to);
            Vector3 cross = Vector3.Cross(from, to);
            // The sign depends on which side of the normal n the cross product points. Mathf.Sign
            // returns 1 for zero, so equal or opposite vectors give a positive angle; the result
            // lies in [-180, 180].
            float sign = Mathf.Sign(Vector3.Dot(n, cross));
            float signed_angle = sign * angle;
            return signed_angle;
        }

        #endregion

    }
}
