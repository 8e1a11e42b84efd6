/*
 * Eases an object toward a target position that itself advances by a set velocity each tick.
 * SetTargetPos places the target and, the first time after an enable, snaps the object there;
 * SetVelocity sets the drift and the heading. Each tick, UpdateMove advances and clamps the target
 * and eases toward it faster the farther away it is; then the arrow and spin children follow the
 * resulting heading and speed. Stop freezes everything until the component is enabled again.
 */
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Map;

namespace MELRAVO.Game.Role
{
    public class FollowMove : MonoBehaviour
    {
        public float arrowSpeed = 90f;

        public float rotMoveRatio = 72;     //位移*rotMoveRatio=自转速度Deg/s，1unit/sec=360/5=72Deg/s

        public Transform arrowTarget;       //箭头节点
        public Transform dirTarget;         //方向节点
        public Transform rotateTarget;      //自转节点

        /// <summary>
        /// Kept at the object's own height, so only horizontal distance drives the easing.
        /// </summary>
        private Vector3 _targetPos;
        private Vector3 _velocity;
        private Vector3 _dir = Vector3.zero;
        private Vector3 _rotMotionAxis = Vector3.zero;
        /// <summary>
        /// Cached on enable. SetTargetPos reads it, so SetTargetPos must not be called before the
        /// component has been enabled once.
        /// </summary>
        private Transform _transform;

        private bool _bInitPos;

        private ICircleRange _rangeObj;

        private float _curSpeed;

        private bool _bStoped = false;

        public void SetRangeObj(ICircleRange rangeObj)
        {
            _rangeObj = rangeObj;
        }

        public void SetTargetPos(Vector3 pos)
        {
            _targetPos = pos;
            _targetPos.y = _transform.position.y;

            // The first target after each enable snaps the object there, using the given y rather
            // than the current one.
            if (!_bInitPos)
            {
                _transform.position = pos;
                _bInitPos = true;
            }
        }

        public void SetVelocity(Vector3 velocity)
        {
            // Vertical velocity is dropped. The normalized velocity becomes the heading, and a
            // zero velocity gives a zero heading, which the arrow ignores.
            velocity.y = 0;
            _velocity = velocity;
            SetDir(velocity.normalized);
        }

        public void Stop()
        {
            _bStoped = true;
        }

        public void ManualUpdate(float deltaTime)
        {
            // After Stop, nothing moves, including when Update calls this.
            if (_bStoped) return;

            UpdateMove(deltaTime);
            UpdateArrowTarget(deltaTime);
            UpdateRotateTarget(deltaTime);
        }

        private void OnEnable()
        {
            _transform = transform;
            Reset();
        }

        /// <summary>
        /// Update also calls ManualUpdate, so any external ManualUpdate call advances the motion
        /// again in the same frame.
        /// </summary>
        private void Update()
        {
            ManualUpdate(Time.deltaTime);
        }

        private void Reset()
        {
            _bInitPos = false;
            _dir = Vector3.zero;
            _rotMotionAxis = Vector3.zero;
            _curSpeed = 0;
            _bStoped = false;
        }

        private void UpdateMove(float deltaTime)
        {
            Vector3 curPos = _transform.position;
            _targetPos.y = curPos.y;
            // The target drifts with the velocity even when the object does not, and it is clamped
            // to the map with the range object's radius.
            _targetPos += _velocity * deltaTime;
            MapUtils.Instance.ClampRangeObjPos(_rangeObj, ref _targetPos);

            Vector3 toTarget = _targetPos - curPos;

            // The spin axis and direction child follow the direction to the target, not the
            // velocity. At zero distance the normalized vector is zero, which zeroes the spin axis
            // and leaves the direction child unchanged.
            SetRotAxisAndDirTarget(toTarget.normalized);

            float distance = toTarget.magnitude;
            float ratio = 0;

            // Farther targets get a larger Lerp factor, ratio * deltaTime, which Lerp caps at 1.
            // For example, 12 units away at 0.02 s gives 50 * 0.02 = 1 and reaches the target,
            // while 5 units away gives 0.2 and moves 1 unit. _curSpeed is distance times ratio and
            // drives the spin.
            if (distance > 10f)
            {
                ratio = 50f;
                _curSpeed = distance * ratio;
                _transform.position = Vector3.Lerp(curPos, _targetPos, ratio * deltaTime);
            }
            else if (distance > 7f)
            {
                ratio = 25f;
                _curSpeed = distance * ratio;
                _transform.position = Vector3.Lerp(curPos, _targetPos, ratio * deltaTime);
            }
            else if (distance > 0.0001f)
            {
                ratio = 10f;
                _curSpeed = distance * ratio;
                _transform.position = Vector3.Lerp(curPos, _targetPos, ratio * deltaTime);
            }
            else
            {
                // Within 0.0001, the object snaps onto the target and the spin stops.
                ratio = 0;
                _curSpeed = 0;
                _transform.position = _targetPos;
            }
        }

        private void UpdateArrowTarget(float deltaTime)
        {
            if (null != arrowTarget && Vector3.zero != _dir)
            {
                // Both are unit vectors, so a squared difference above 0.001 means the directions
                // are more than about 1.8 degrees apart.
                Vector3 toDir = (arrowTarget.transform.forward - _dir);

                if (toDir.sqrMagnitude > 0.001f)
                {
                    float angle = SignedAngle(arrowTarget.transform.forward, _dir, Vector3.up);
                    // Turns about the arrow's own up axis by min(1, arrowSpeed * deltaTime) of the
                    // remaining signed angle. At 90 and 0.02 s, the whole angle is covered in one
                    // step.
                    arrowTarget.transform.Rotate(arrowTarget.transform.up, angle * Mathf.Min(1f, arrowSpeed * deltaTime), Space.World);
                }
                else
                {
                    // Close enough, so snap exactly onto the heading.
                    arrowTarget.transform.forward = _dir;
                }
            }
        }

        private void UpdateRotateTarget(float deltaTime)
        {
            if (null == rotateTarget) return;

            if (Vector3.zero != _rotMotionAxis)
            {
                rotateTarget.transform.Rotate(_rotMotionAxis, rotMoveRatio * _curSpeed * deltaTime, Space.World);
            }
        }

        private void SetDir(Vector3 dir)
        {
            // An unchanged heading is skipped, so repeated SetVelocity calls in the same direction
            // leave the children alone.
            if (dir == _dir) return;
            _dir = dir;
            SetRotAxisAndDirTarget(dir);
        }

        private void SetRotAxisAndDirTarget(Vector3 dir)
        {
            _rotMotionAxis = gameObject.transform.TransformDirection(Vector3.Cross(dir, Vector3.down)).normalized;
            if (null != dirTarget && Vector3.zero != dir)
                dirTarget.transform.forward = dir;
        }

        private static float SignedAngle(Vector3 from, Vector3 to, Vector3 n)
        {
            float angle = Vector3.Angle(from, to);
            Vector3 cross = Vector3.Cross(from, to);
            float sign = Mathf.Sign(Vector3.Dot(n, cross));

            float signed_angle = angle * sign;
            return signed_angle;
        }
    }
}
