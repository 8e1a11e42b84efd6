/*
 * Finds the circular range used for collision and reports when this component is destroyed. Awake
 * falls back to this object's own transform when rangeObj is unset, then reads the ICircleRange
 * component from it. If none is found it logs an error, and iradius stays null. OnDestroy passes
 * this component to onDestroyed.
 */
using UnityEngine;

namespace MELRAVO
{
    namespace Game.Base
    {
        public class CollisionRange : MonoBehaviour
        {
            public Transform rangeObj;
            public int permeability;

            #region 销毁回调
            public delegate void DestroyHandler(CollisionRange ccMotion);
            /// <summary>
            /// A plain delegate field, not an event: assigning it replaces any earlier listener,
            /// while += chains them.
            /// </summary>
            public DestroyHandler onDestroyed;
            #endregion

            private ICircleRange _ir;
            public ICircleRange iradius
            {
                get { return _ir; }
            }

            void Awake()
            {
                if(null == rangeObj)
                {
                    rangeObj = this.gameObject.transform;
                }
                _ir = rangeObj.GetComponent(typeof(ICircleRange)) as ICircleRange;
                if(_ir == null)
                {
                    Zero.ZeroEngine.Base.Logger.Error("Can't find the component implemented [ICircleRange]!!!");
                }
            }

            void OnDestroy()
            {
                if (null != onDestroyed)
                {
                    onDestroyed(this);
                }
            }
        }
    }
}
