/*
 * Represents a movable grass patch as a circle on the ground plane, with its radius taken from the
 * capsule on collisionLayer. Its CCMotion is stepped by hand, and when the motion stops with
 * isEffectStop set, the position is reported to Lua.
 */
using UnityEngine;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role;

namespace MELRAVO.Game.Map
{
    public class Grass : MonoBehaviour, ICircleRange
    {
        public int id;

        private Vector2 _center = Vector2.zero;

        public Vector2 center
        {
            get
            {
                _center.x = gameObject.transform.position.x;
                _center.y = gameObject.transform.position.z;
                return _center;
            }
        }

        public float radius
        {
            get
            {
                return _capCol.radius;
            }
        }

        private CCMotion _ccMotion;

        public bool isEffectStop;

        public Transform collisionLayer;

        private CapsuleCollider _capCol;

        /// <summary>
        /// Needs collisionLayer assigned and a CCMotion on this object before Awake runs, or it
        /// throws.
        /// </summary>
        void Awake()
        {
            _capCol = collisionLayer.GetComponent<CapsuleCollider>();
            _ccMotion = gameObject.GetComponent<CCMotion>();
            _ccMotion.OnStop += this.onStop;
        }

        private void onStop(MELRAVO.Game.Role.CCMotion ccMotion)
        {

            if (isEffectStop)
            {
                // The position is sent multiplied by 1000, and the motion is then disabled.
                LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqUpdateGrassPos", this.id, this.gameObject.transform.position * 1000);
                ccMotion.enabled = false;
                return;
            }
        }

        public void ManuallUpdate( float deltaTime)
        {
            if (_ccMotion != null)
            {
                _ccMotion.ManualUpdate(deltaTime);
            }
            
        }
    }
}
