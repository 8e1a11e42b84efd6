/*
 * Moves the object it is attached to toward a target GameObject each frame, picking a speed from a
 * step table by squared distance. When a step would reach or pass the target, it snaps onto it
 * instead. setTarget sets the target and enables movement, and setCanMove can pause it; Start
 * publishes the component through the static instance.
 */
using UnityEngine;

/// <summary>
/// 摄像机平滑跟随效果。若玩家角色可以移动则摄像机跟随
/// </summary>
namespace Zero.ZeroEngine.Utils
{
    public class CameraFollow : MonoBehaviour
    {
        public static CameraFollow instance;
        private float _followSpeed = 1f;
        private GameObject _target;

        /// <summary>
        /// Speed for each distance band; the index matches _constChangeValve, with faster speeds
        /// for larger distances.
        /// </summary>
        private static float[] _constFollowSpeed = 
        {
            0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1f, 2f, 4f, 5f,8f,16f,100f
        };
        /// <summary>
        /// Thresholds compared against squared distance; e.g. a squared distance of 1.2 first fits
        /// 1.5 at index 3, giving speed 0.8.
        /// </summary>
        private static float[] _constChangeValve = 
        {
            0.5f, 0.6f, 1f, 1.5f, 2f, 2.5f, 4f, 5f, 6f, 6.5f, 7f, 7.5f
        };

        private static float[] _constSqrChangeValve =
        {
            _constChangeValve[0] * _constChangeValve[0],
            _constChangeValve[1] * _constChangeValve[1],
            _constChangeValve[2] * _constChangeValve[2],
            _constChangeValve[3] * _constChangeValve[3],
            _constChangeValve[4] * _constChangeValve[4],
            _constChangeValve[5] * _constChangeValve[5]
        };

        //优化忽略距离
        private const float _constIgnoreDiff = 0.2f;
        //优化忽略距离
        private const float _constSqrIgnoreDiff = _constIgnoreDiff * _constIgnoreDiff;

        /// <summary>
        /// Table length; also selects the last speed, 100, when the squared distance exceeds 7.5.
        /// </summary>
        private const int _constPartNum = 12;

        private GameObject _originTar;

        private bool _canMove = false;

        #region 辅助

        // Use this for initialization
        void Start()
        {
            instance = this;
        }

        // Update is called once per frame
        void Update()
        {
            if (_canMove && _target != null )
            {
                updateCurrentPos();
            }
        }

        private void updateCurrentPos()
        {
            Vector3 diffVec = _target.transform.position - this.transform.position;
            float diffSqrVal = diffVec.sqrMagnitude;
            // Fallback speed for squared distances beyond every threshold.
            float tempFollowSpeed = _constFollowSpeed[_constPartNum - 1];
            for (int i = 0; i < _constPartNum; i++)
            {
                if (diffSqrVal <= _constChangeValve[i])
                {
                    tempFollowSpeed = _constFollowSpeed[i];
                    break;
                }
            }
            _followSpeed = tempFollowSpeed;

            Vector3 dstMoveVec = diffVec.normalized * _followSpeed * Time.deltaTime;

            // Squared lengths are compared to avoid square roots; e.g. at distance 0.1, speed 0.5
            // and delta time 0.02, the step of 0.01 is shorter than the distance, so the camera
            // moves rather than snaps.
            if (dstMoveVec.sqrMagnitude < diffSqrVal)
            {
                this.transform.position += dstMoveVec;
            }
            else
            {
                this.transform.position = _target.transform.position;
            }
        }

        /// <summary>
        /// 确认摄像机对象不为空.且需要移动的物体不为空时,  执行摄像机的移动.
        /// </summary>
        public void setTarget(GameObject tag, bool imm = false)
        {
            // Movement is enabled even for a null target; Update then skips moving until a target
            // is set.
            _canMove = true;
            _target = tag;
            _originTar = tag;
            if (imm && _target != null)
            {
                setPosImm();
            }
            
        }

        /// <summary>
        /// 瞬间移动至目标
        /// </summary>
        public void setPosImm()
        {
            // Requires a non-null target. setTarget checks for it before calling this.
            this.transform.position = _target.transform.position;
        }

        /// <summary>
        /// 是否允许摄像机移动
        /// </summary>
        /// <param name="value"></param>
        public void setCanMove(bool value)
        {
            // Pauses or resumes following without changing the target.
            _canMove = value;
        }

        #endregion
    }
}
