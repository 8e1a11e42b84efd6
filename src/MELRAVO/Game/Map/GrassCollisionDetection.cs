/*
 * Decides when a player or bubble overlaps a grass patch enough to act on it. Trigger entries that
 * carry a CollisionRange are tracked in a map until they exit or are destroyed. Every checkRate-th
 * trigger-stay callback runs a circle overlap test weighted by permeability. A hit asks Lua to eat
 * the grass for a large enough player, or to push it for a bubble of this account.
 */
using UnityEngine;
using System.Collections.Generic;
using MELRAVO.Game.Role;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role.Player;
using MELRAVO.Game.Prop;

namespace MELRAVO.Game.Map
{
    public class GrassCollisionDetection : MonoBehaviour
    {
        private CollisionRange _myCR;

        /// <summary>
        /// Tracked objects keyed by GameObject; entries leave on trigger exit or through the
        /// onDestroyed callback.
        /// </summary>
        private Dictionary<GameObject, CollisionRange> _colliderDict = new Dictionary<GameObject, CollisionRange>();

        public Grass grass;

        private int _checkCounter = 0;

        private int _checkAccountID = 0;

        public int checkRate = 3;

        void Awake()
        {
            _myCR = gameObject.GetComponent<CollisionRange>();
        }



        void OnTriggerEnter(Collider c)
        {
            var go = c.gameObject;
            if (go == gameObject)
                return;

            if (_colliderDict.ContainsKey(go))
                return;

            var cr = go.GetComponent<CollisionRange>();
            if (null == cr)
                return;

            // Assignment replaces any handler already set on that CollisionRange.
            cr.onDestroyed = OnCollisionObjDestroyed;
            _colliderDict.Add(go, cr);
        }



        void OnTriggerStay(Collider c)
        {
            // The counter is shared by all colliders rather than kept per collider: with checkRate
            // 3, only every third stay callback from any source runs the test.
            if ((_checkCounter += 1) < checkRate)
                return;
            _checkCounter = 0;

            if (!_colliderDict.ContainsKey(c.gameObject))
                return;

            //检查冲突
            var cr = _colliderDict[c.gameObject];
            if (c.gameObject.tag == "Player" || c.gameObject.tag == "Bubble")
            {
                //玩家or泡泡碰撞
                var d = Vector2.Distance(grass.center, cr.iradius.center);
                var checkRadius = grass.radius + cr.iradius.radius;
                if (d > checkRadius)
                {
                    return;
                }

                var myBig = Mathf.Abs(grass.radius - cr.iradius.radius);
                var min = Mathf.Min(_myCR.permeability, cr.permeability);

                // The allowed distance runs from the radius difference (full containment) toward
                // the radius sum (edge contact) by 100 minus the lower permeability; with radii 2
                // and 1 and permeability 50, 100 + 2 * 50 = 200, so d must be at most 2, while
                // permeability 0 allows 3 and 100 allows only 1.
                if (d * 100 <= myBig * 100 + (checkRadius - myBig) * (100 - min))
                {
                    OnHandleCollide(grass,c.gameObject);
                }
            }
        }


        void OnHandleCollide(Grass grass,GameObject targetGO)
        {
            var goTag = targetGO.tag;
            if ("Player" == goTag)
            {
                OnCollidePlayer(grass,targetGO);
            }
            else if ("Bubble" == goTag)
            {
                OnCollideBubble(grass, targetGO);
            } 
        }



        void OnCollidePlayer(Grass grass,GameObject targetGO)
        {
            // Expects the Player component on the parent of the tagged collider object.
            var root = targetGO.transform.parent.gameObject;
            if (!root)
            {
                Debug.LogErrorFormat("Can't find parent go, target name: {0}", targetGO.name);
                return;
            }

            var player = root.GetComponent<Player>();
            if (!player)
            {
                Debug.LogErrorFormat("Can't find [Player] component!, target name: {0}", root.name);
                return;
            }

            var pcd = player.collisionLayer.GetComponent<PlayerCollisionDetection>();
            if (pcd == null)
            {
                return;
            }

            // Eating is requested only when the player's scale is at least this value.
            if (player.scale >= 1.555363345)
            {
                LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqEatGrass", player.roleID, grass.id);
            }
            
        }

        void OnCollideBubble(Grass grass, GameObject targetGO)
        {
            var bubble = targetGO.GetComponent<BubbleController>();
            if (!bubble)
            {
                Debug.LogErrorFormat("Can't find [BubbleController] component!, target name: {0}", targetGO.name);
                return;
            }

            // Only bubbles that the script side reports as belonging to this account push grass.
            // A Lua false comes back as a boolean ("False") or as the string "false".
            object[] result = LuaScriptMgr.Instance.CallLuaFunction("BubbleMgr.IsBubblebelongMyAccount", bubble.BubbleID);
            var isBelongMyAccount = result[0].ToString();
            if (string.Equals(isBelongMyAccount, "false", System.StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            targetGO.GetComponent<TweenPosition>().SetTweenPosition(targetGO.gameObject, grass.gameObject);
            LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqPushGrass", grass.id, bubble.BubbleID);
        }

        void OnTriggerExit(Collider c)
        {
            if (!_colliderDict.ContainsKey(c.gameObject))
                return;

            _colliderDict.Remove(c.gameObject);
        }

        void OnCollisionObjDestroyed(CollisionRange cr)
        {
            // The handler is cleared before removal, so this destroyed range no longer calls back.
            cr.onDestroyed = null;
            _colliderDict.Remove(cr.gameObject);
        }
    }
}
