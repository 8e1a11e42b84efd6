/*
 * Watches trigger overlaps on a player's collision object and turns overlaps that go deep enough
 * into collide or eat requests. OnTriggerEnter records each overlapping object that carries a
 * CollisionRange in _colliderDict. OnTriggerExit, or that range's destroy callback, drops it
 * again. OnTriggerStay samples the dictionary at a fixed step rate and measures how far the two
 * circles interpenetrate against the lower permeability of the pair. It passes hits to
 * OnHandleCollide, which routes by tag to the player, food or bubble handler. Each handler sends
 * its request through a MapControl Lua function, and food and bubbles also start a TweenPosition
 * that pulls them to the eater.
 */
using UnityEngine;
using System.Collections.Generic;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role.Player;
using MELRAVO.Game.Map;
using MELRAVO.Game.Prop;
using Zero.ZeroEngine.Base;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace MELRAVO.Game.Role.Player
{
    public class PlayerCollisionDetection : MonoBehaviour
    {
        public Player player;
        public CollisionRange myCR;
        private static float _playersScaleMaxSub = 0.95f; // player当前最大缩放*size之差
        private static float _playersScaleMinSub = 0.1f; // player当前最小缩放*size之差
        /// <summary>
        /// Static initializers run in textual order, so this is 0.95 − 0.1 = 0.85; placing it above
        /// the two fields it reads would give 0.
        /// </summary>
        private static float _playersScaleBasicSub = _playersScaleMaxSub - _playersScaleMinSub; // player当前最大缩放*size和最小缩放*size之差
        private static int _playersMaxPermeability = 90; // 渗透率最大值
        private static int _playersMinPermeability = 50; // 渗透率最小值
        /// <summary>
        /// Likewise evaluated in order: 90 − 50 = 40.
        /// </summary>
        private static int _playersBasicPermeability = _playersMaxPermeability - _playersMinPermeability; // 渗透率取值范围

        /// <summary>
        /// Keyed by the overlapping GameObject, with its CollisionRange fetched once on entry so
        /// OnTriggerStay needs no GetComponent per step.
        /// </summary>
        private Dictionary<GameObject, CollisionRange> _colliderDict = new Dictionary<GameObject, CollisionRange>();
        private int _checkCounter;
        /// <summary>
        /// Starts at -1 so the first physics step always differs from it and advances the counter.
        /// </summary>
        private float _lastStayStepTime = -1f;
        public int checkRate = 3;

        #region Unity runtime events

        void OnTriggerEnter(Collider c)
        {
            GameObject go = c.gameObject;
            if (go == gameObject)
                return;

            // Dictionary.Add throws on a duplicate key, so a repeated enter for an object already
            // tracked is ignored here.
            if (_colliderDict.ContainsKey(go))
                return;

            CollisionRange cr = go.GetComponent<CollisionRange>();
            if (null == cr)
                return;

            // Lets the range report its own destruction, so the entry is removed even when no exit
            // event arrives.
            cr.onDestroyed = OnCollisionObjDestroyed;

            _colliderDict.Add(go, cr);
        }

        void OnTriggerStay(Collider c)
        {
            // One shared counter advanced once per physics step, so with checkRate 3 every third
            // step evaluates all overlapping colliders.
            if (Time.fixedTime != _lastStayStepTime)
            {
                _lastStayStepTime = Time.fixedTime;
                if (++_checkCounter >= checkRate)
                    _checkCounter = 0;
            }
            if (_checkCounter != 0)
                return;

            // Objects without a CollisionRange were never added, so they are skipped here.
            if (!_colliderDict.ContainsKey(c.gameObject))
                return;
            CollisionRange cr = _colliderDict[c.gameObject];

            float dist = Vector2.Distance(player.center, cr.iradius.center);
            float totalRadius = player.radius + cr.iradius.radius;
            // 是否需要判定
            if (dist > totalRadius)
                return;
            // range is the centre distance at which the smaller circle sits wholly inside the
            // larger. totalRadius − range equals twice the smaller radius, the width of the band
            // from touching to fully inside.
            float range = Mathf.Abs(player.radius - cr.iradius.radius);

            // The lower permeability of the two objects is used, which gives the larger of the two
            // possible limits below.
            float per = Mathf.Min(myCR.permeability, cr.permeability);
            // Scaled by 100, this is dist ≤ range + (totalRadius − range)·(100 − per)/100, so per
            // percent of the overlap band must be crossed. Example: radii 3 and 1 give totalRadius
            // 4 and range 2; with per 50 the limit is 2 + 2·0.5 = 3, so dist 3 hits and dist 3.5
            // does not. per 0 hits on touch, per 100 only when fully inside.
            if (dist * 100 <= range * 100 + (totalRadius - range) * (100 - per))
                OnHandleCollide(player, c.gameObject);
        }

        private void OnHandleCollide(Player me, GameObject targetGO)
        {
            // Tags other than these three are ignored. This runs on every sampled step while the
            // overlap stays deep, so the same pair can be reported many times.
            if ("Player" == targetGO.tag)
            {
                OnCollideWithPlayer(me, targetGO);
            }
            else if ("Food" == targetGO.tag)
            {
                OnCollideWithFood(me, targetGO);
            }
            else if ("Bubble" == targetGO.tag)
            {
                OnCollideWithBubble(me, targetGO);
            }
        }

        private void OnCollideWithPlayer(Player me, GameObject targetGO)
        {
            // The tagged object is the collision child, and its parent holds the Player component;
            // this matches how the pool's templates nest the "Collision" layer.
            if (null == targetGO.transform.parent)
            {
                Logger.Error("Can't find parent go, target name: {0}", targetGO.name);
                return;
            }
            GameObject targetParentGO = targetGO.transform.parent.gameObject;
            Player target = targetParentGO.GetComponent<Player>();
            if (null == target)
            {
                Logger.Error("Can't find [Player] component!, target name: {0}", targetParentGO.name);
                return;
            }
            
            // Players of different accounts always go on to the request. Within one account the
            // same role is skipped, and two roles go ahead only when both allow fusing.
            if (me.accountID == target.accountID)
            {
                if (me.roleID == target.roleID)
                    return;

                // 同账号角色能否吃自己
                if (!me.IsEnableFuse() || !target.IsEnableFuse())
                    return;
            }
            
            LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqCollide", me.roleID, target.roleID);
        }

        private void OnCollideWithFood(Player me, GameObject targetGO)
        {
            Food food = targetGO.GetComponent<Food>();
            if (null == food)
            {
                Logger.Error("Can't find [Food] component!, target name: {0}", targetGO.name);
                return;
            }

            // Without a TweenPosition the food is neither moved nor removed here, but the eat
            // request is still sent.
            TweenPosition tweenPos = targetGO.GetComponent<TweenPosition>();
            if (null != tweenPos)
            {
                // Runs when the tween finishes and removes the food from FoodMgr by its id.
                tweenPos.onDisappear = (go) => {
                    FoodMgr.Instance.RemoveFood(food.id);
                };
                tweenPos.SetTweenPosition(targetGO.gameObject, me.gameObject);
            }

            LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqEatFood", me.roleID, food.id);
        }

        private void OnCollideWithBubble(Player me, GameObject targetGO)
        {
            MELRAVO.Game.Prop.BubbleController bubble = targetGO.GetComponent<MELRAVO.Game.Prop.BubbleController>();
            if (null == bubble)
            {
                Logger.Error("Can't find [BubbleController] component!, target name: {0}", targetGO.name);
                return;
            }

            // A bubble that refuses eating gets neither the tween nor the request.
            if (!bubble.IsEnableEat())
                return;

            TweenPosition tweenPos = targetGO.GetComponent<TweenPosition>();
            if (null != tweenPos)
            {
                // At the tween's end the bubble is removed through Lua by its id.
                tweenPos.onDisappear = (go) => {
                    LuaScriptMgr.Instance.CallLuaFunction("MapControl.G_RemoveBubble", bubble.BubbleID);
                };
                tweenPos.SetTweenPosition(targetGO.gameObject, me.gameObject);
            }
            
            LuaScriptMgr.Instance.CallLuaFunction("MapControl.ReqEatBubble", me.roleID, bubble.BubbleID);
        }

        void OnTriggerExit(Collider c)
        {
            if (!_colliderDict.ContainsKey(c.gameObject))
                return;

            _colliderDict.Remove(c.gameObject);
        }

        private void OnCollisionObjDestroyed(CollisionRange cr)
        {
            // Clears the callback so the destroyed range no longer points back at this detector,
            // then drops its entry so no destroyed key stays in the dictionary.
            cr.onDestroyed = null;

            _colliderDict.Remove(cr.gameObject);
        }
        #endregion
    }
}
