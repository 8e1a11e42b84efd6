/*
 * Describes a bubble as a circle on the ground plane for range checks. After Birth there is a
 * short delay during which IsEnableEat returns false, and each enable clears the birth time.
 */
using UnityEngine;
using MELRAVO.Game.Base;

namespace MELRAVO.Game.Prop
{
    public class BubbleController : MonoBehaviour, ICircleRange
    {
        public int BubbleID;
        public float eatCD = 0.05f;

        private Vector2 _center = Vector2.zero;

        private float _birthTime;

        private CapsuleCollider _capCol;

        #region ICircleRange Members

        /// <summary>
        /// Z方向作为y轴
        /// </summary>
        public Vector2 center
        {
            get
            {
                // World x and z map onto the 2D center, and one cached vector is reused for every
                // read.
                _center.x = gameObject.transform.position.x;
                _center.y = gameObject.transform.position.z;
                return _center;
            }
        }

        public float radius
        {
            // Taken from the CapsuleCollider found on Awake, in the collider's local units, so the
            // object's scale is not applied.
            get { return _capCol.radius; }
        }

        #endregion

        private void Awake()
        {
            _capCol = gameObject.GetComponent<CapsuleCollider>();
        }

        public void SetBubbleID(int id)
        {
            BubbleID = id;
        }

        public void Birth()
        {
            _birthTime = Time.time;
        }

        public bool IsEnableEat()
        {
            // For example, born at 10.00 with eatCD 0.05, eating is allowed from 10.05. After a
            // reset the birth time is 0, so eating is allowed once Time.time reaches eatCD.
            return (Time.time - _birthTime >= eatCD);
        }

        /// <summary>
        /// Unity also calls this in the editor when the component is reset, because the name
        /// matches that message.
        /// </summary>
        private void Reset()
        {
            _birthTime = 0;
            _center = Vector2.zero;
        }

        private void OnEnable()
        {
            Reset();
        }
    }
}
