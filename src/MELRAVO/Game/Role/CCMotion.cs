/*
 * Moves an object along a world-space direction at a set speed, spins one child so it looks like
 * rolling, and turns another child toward the move direction. Move sets the direction and speed,
 * and optionally a time at which braking starts. Each tick, from Update or a caller's
 * ManualUpdate, first turns the facing child, then rolls the spin child, then starts any brake
 * that is due, then moves. Braking lowers the speed linearly to zero over inertialTime, after
 * which Stop clears the direction and raises OnStop. Position is written directly and clamped by
 * MapUtils, not moved through the CharacterController.
 */
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Map;

namespace MELRAVO.Game.Role
{
    /// <summary>
    /// 以CharacterController方式进行移动的移动控制器
    /// </summary>
    [RequireComponent(typeof(CharacterController))]
    public class CCMotion : MonoBehaviour
    {
        public delegate void StopHandler(CCMotion ccMotion);

        /// <summary>
        /// A duration of exactly -1 means no brake is scheduled.
        /// </summary>
        private static readonly float _MoveDuration_Forever = -1;    //永久移动

        private CharacterController _cc;

        public float moveSpeed = 5;     //移动速度，unit/sec
        public float gravity = -9.8f;       //重力

        public float inertialTime = 0.2f;
        /// <summary>
        /// While moving, this is the Time.time at which braking starts, with 0 meaning none; Brake
        /// then overwrites it with the brake's start time.
        /// </summary>
        private float _beginBrakeTime;
        /// <summary>
        /// Seconds spent braking so far.
        /// </summary>
        private float _brakeDeltaTime;
        private float _beginBrakeSpeed;
        private bool _bBraking;

        public float rotMoveRatio = 72;     //位移*rotMoveRatio=自转速度Deg/s，1unit/sec=360/5=72Deg/s
        public float forwardRotSpeed = 90f;     //转朝向速度Deg/s

        public Transform rotateTarget;      //自转节点
        public Transform forwardTarget;     //朝向节点

        public bool moveOnlyGrounded = false;
        public bool enabledForManualUpdate = true;      //供外部在地形地块上控制是否Update

        public StopHandler OnStop;

        private ICircleRange _rangeObj;

        /// <summary>
        /// The facing child turns toward this vector. It is stored as given and compared directly
        /// with the child's world forward.
        /// </summary>
        private Vector3 _localDir = Vector3.forward; //绝对前方，用于alonghands移动
        private Vector3 _motion = Vector3.zero;
        /// <summary>
        /// Normalized world direction of travel. Zero means not moving, which HandleMove checks
        /// first.
        /// </summary>
        private Vector3 _curDirGlobal = Vector3.zero;
        /// <summary>
        /// Spin axis: the local direction crossed with down, turned into world space. For example,
        /// (0,0,1) crossed with down gives (1,0,0).
        /// </summary>
        private Vector3 _rotMotionAxis = Vector3.zero;
        /// <summary>
        /// Starts at 5, but Move replaces it with moveSpeed.
        /// </summary>
        private float _curSpeed = 5;

        private void Awake()
        {
            _cc = gameObject.GetComponent<CharacterController>();
        }

        public void SetRangeObj(ICircleRange rangeObj)
        {
            _rangeObj = rangeObj;
        }

        public void ManualUpdate(float deltaTime)
        {
            if (!gameObject.activeInHierarchy) return;
            // A disabled component ticks only while enabledForManualUpdate is false; Update uses
            // the same gate.
            if (enabledForManualUpdate && !enabled) return;

            // Order matters: a brake that comes due this tick starts before HandleMove, so it
            // already slows this step.
            HandleForwardTarget(deltaTime);
            HandleRotateTarget(deltaTime);
            CheckMoveDuration(deltaTime);
            HandleMove(deltaTime);
        }

        /// <summary>
        /// Runs every frame while enabled, in addition to any ManualUpdate calls.
        /// </summary>
        private void Update()
        {
            if (!gameObject.activeInHierarchy) return;
            if (enabledForManualUpdate && !enabled) return;

            HandleForwardTarget(Time.deltaTime);
            HandleRotateTarget(Time.deltaTime);
            CheckMoveDuration(Time.deltaTime);
            HandleMove(Time.deltaTime);
        }

        public void Move(Vector3 localDir, float duration)
        {
            // With moveOnlyGrounded set, a Move while the controller is not grounded is ignored
            // entirely, direction change included.
            if (moveOnlyGrounded && !_cc.isGrounded) return;

            // Any running brake is dropped, so a new Move restores full speed at once.
            CancelBrake();
            if (_MoveDuration_Forever == duration)
            {
                _beginBrakeTime = 0;
            }
            else
            {
                // For example, duration 0.5 at Time.time 12 schedules the brake for 12.5. A
                // duration of 0 schedules it for now, so the next tick starts braking.
                _beginBrakeTime = Time.time + duration;
            }
            if (_curSpeed != moveSpeed)
            {
                _curSpeed = moveSpeed;
            }
            ChangeDir(localDir);    //支持边移动边改变方向
            // Converted through the object's current rotation. A zero localDir normalizes to zero,
            // so HandleMove then does nothing.
            _curDirGlobal = gameObject.transform.TransformDirection(localDir).normalized;
            _rotMotionAxis = gameObject.transform.TransformDirection(Vector3.Cross(localDir, Vector3.down));
        }

        public void Move(Vector3 localDir)
        {
            Move(localDir, _MoveDuration_Forever);
        }

        public void Brake()
        {
            // Records the start time and freezes the current speed as the starting speed;
            // HandleMove ramps it down from there.
            _beginBrakeTime = Time.time;
            _brakeDeltaTime = 0;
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
            // Clearing _curDirGlobal is what ends movement, since HandleMove returns early on a
            // zero direction.
            _localDir = _curDirGlobal = _rotMotionAxis = Vector3.zero;
            CancelBrake();
            // OnStop is raised on every Stop, including the one at the end of braking.
            if (null != OnStop) OnStop(this);
        }

        public void ChangeDir(Vector3 localDir)
        {
            _localDir = localDir;
        }

        /// <summary>
        /// Vector3.Angle gives 0 to 180 degrees, and the sign comes from the side of n on which the
        /// cross product lies. For example, forward to right about up gives +90.
        /// </summary>
        private float SignedAngle(Vector3 from, Vector3 to, Vector3 n)
        {
            float angle = Vector3.Angle(from, to);
            Vector3 cross = Vector3.Cross(from, to);
            float sign = Mathf.Sign(Vector3.Dot(n, cross));

            float signed_angle = angle * sign;
            return signed_angle;
        }

        private void CancelBrake()
        {
            _beginBrakeTime = 0;
            _brakeDeltaTime = 0;
            _beginBrakeSpeed = 0;
            _bBraking = false;
        }

        private void CheckMoveDuration(float deltaTime)
        {
            // Only a scheduled time above 0 that has already passed starts a brake, and only once,
            // because Brake sets _bBraking.
            if (_beginBrakeTime > 0 && _beginBrakeTime <= Time.time && !IsBraking())
            {
                Brake();
            }
        }

        private void HandleMove(float deltaTime)
        {
            if (Vector3.zero == _curDirGlobal) return;

            if (IsBraking())
            {
                float dtSec = deltaTime;
                // Linear deceleration that reaches zero after inertialTime. For example, starting
                // at 5 with inertialTime 0.2 gives -25 units/s², so after 0.1 s of braking a 0.02
                // s step yields 5 - 25 * 0.12 = 2.
                float accelSpeed = (-_beginBrakeSpeed) / inertialTime;
                float curPairSpeed = _beginBrakeSpeed + accelSpeed * _brakeDeltaTime;
                float deltaSpeed = curPairSpeed + accelSpeed * dtSec;

                _curSpeed = deltaSpeed;
                // Near zero, the object stops and raises OnStop instead of moving this tick.
                if (_curSpeed <= 0.001)
                {
                    Stop();
                    return;
                }

                // Elapsed brake time grows after the speed is computed, so each step moves at the
                // speed reached at the end of that step.
                _brakeDeltaTime += deltaTime;
            }

            //不使用cc移动，直接赋值;Update中调用

            Vector3 pos = transform.position;
            pos += _curDirGlobal * _curSpeed * deltaTime;
            // Clamped with this object's range object; with none set, only the center is clamped.
            transform.position = MapUtils.Instance.ClampRangeObjPos(_rangeObj, ref pos);
        }

        private void HandleRotateTarget(float deltaTime)
        {
            if (null == rotateTarget) return;

            if (Vector3.zero != _rotMotionAxis)
            {
                // Spin per tick is rotMoveRatio times the distance moved. For example, 72 * 5
                // units/s * 0.02 s = 7.2 degrees.
                rotateTarget.transform.Rotate(_rotMotionAxis, rotMoveRatio * _curSpeed * deltaTime, Space.World);
            }
        }

        private void HandleForwardTarget(float deltaTime)
        {
            if (null == forwardTarget) return;

            // Unity's Vector3 inequality uses a small tolerance, so turning stops once the facing
            // child's forward is within it of _localDir.
            if (forwardTarget.transform.forward != _localDir)
            {
                // Turn rate is proportional to the remaining signed angle about world up, so the
                // turn slows as it nears the target; a frame turns at most the whole angle.
                float angle = SignedAngle(forwardTarget.transform.forward, _localDir, Vector3.up);
                forwardTarget.transform.Rotate(forwardTarget.transform.up, angle * Mathf.Min(1f, forwardRotSpeed * deltaTime), Space.World);
            }
        }

        private void OnEnable()
        {
            Reset();
        }

        /// <summary>
        /// Public, and also run on every enable, so a reused object starts still, aiming forward,
        /// with speed 5 and no brake.
        /// </summary>
        public void Reset()
        {
            _localDir = Vector3.forward;
            _motion = Vector3.zero;
            _curDirGlobal = Vector3.zero;
            _rotMotionAxis = Vector3.zero;
            _curSpeed = 5;
            _beginBrakeTime = 0;
            _brakeDeltaTime = 0;
            _beginBrakeSpeed = 0;
            _bBraking = false;
        }
    }
}
