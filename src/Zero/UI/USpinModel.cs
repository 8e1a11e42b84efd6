/*
 * Rotates a model about its local Y axis while the pointer drags, turning target if set, otherwise
 * this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace Zero.UI
{
    public class USpinModel : EventTrigger
    {
        public Transform target;
        public Transform mTrans;
        public float speed = 1f;

        void Start()
        {
            mTrans = transform;
        }
        public override void OnDrag(PointerEventData eventData)
        {
            base.OnDrag(eventData);
            if (target != null)
            {
                // Example: a 10-pixel rightward drag at speed 1 applies a -5 degree turn before
                // the current rotation.
                target.localRotation = Quaternion.Euler(0f, -0.5f * eventData.delta.x * speed, 0f) * target.localRotation;
            }
            else
            {
                mTrans.localRotation = Quaternion.Euler(0f, -0.5f * eventData.delta.x * speed, 0f) * mTrans.localRotation;
            }
        }
    }
}
