/*
 * Drives the ball, bubble and grass rules from Lua scripts on a started map. The results are
 * checked in C# through positions read back from transforms, values returned by Lua calls, and the
 * server requests issued so far. Each BallRulesTests test starts from a loaded map and a Lua
 * helper, Predicted. Predicted switches a ball from following server positions to its own motion,
 * so that ManualUpdate steps move it by fixed amounts. BallEatingTests needs no map: it builds a
 * ball and foods from components and stubs MapControl.ReqEatFood in Lua to record which role ate
 * which food.
 */
using System;
using System.Linq;
using MELRAVO.Game.Base;
using MELRAVO.Game.Map;
using MELRAVO.Game.Role.Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The ball rules, driven from Lua through the XG_Game_* wrappers on the pools' balls.
    public class BallRulesTests : StartedMapTest
    {
        /// <summary>
        /// Loads the map and defines Predicted before each test, so every Lua snippet below can
        /// rely on the map's bounds and on that helper. Predicted returns the ball, so it can wrap
        /// a Ball(...) call directly.
        /// </summary>
        public BallRulesTests()
        {
            Map();
            Lua(@"MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))
                -- Moved by its own motion (the prediction), not by the server's positions.
                function Predicted(p, speed)
                    p.followMove.enabled = false
                    p.motionCom.enabled = true
                    p.motionCom:SetRangeObj(p)
                    p.baseSpeed = speed
                    return p
                end");
        }

        /// <summary>
        /// Lua returns its values as an object array; the first is the ball's world position as a
        /// Vector3, which AssertNear compares with a tolerance.
        /// </summary>
        Vector3 Pos(string ball) { return (Vector3)Lua("return " + ball + ".transform.position")[0]; }

        [Fact]
        public void LuaMovesABallTurnsItAndBrakesItToAStopInsideTheMap()
        {
            // The ball starts at the origin with base speed 6. Move's second argument scales that
            // speed, so five 0.1 s updates at 3 carry it 1.5 along x.
            Lua("me = Predicted(Ball(1, 7, 0, 0, true), 6) me:Move({x = 1, y = 0, z = 0}, 0.5)");
            Lua("for i = 1, 5 do me:ManualUpdate(0.1) end");
            AssertNear(new Vector3(1.5f, 0f, 0f), Pos("me"));
            // Lua numbers come back as doubles, so the expected speed is written 3.0; the ball is
            // still moving because no brake or stop was asked for.
            Assert.Equal(new object[] { 3.0, false }, Lua("return me.curSpeed, me:IsStoped()"));

            // A new direction is taken at once (the arrow follows it).
            Lua("me:Move({x = 0, y = 0, z = 1}, 1) for i = 1, 5 do me:ManualUpdate(0.1) end");
            // At factor 1 the speed is the full 6, so 0.5 s adds 3 along z while x stays at 1.5.
            AssertNear(new Vector3(1.5f, 0f, 3f), Pos("me"));

            // Braking slows it linearly to a stop within the inertial time (0.2 s).
            Lua("me:Brake() for i = 1, 3 do me:ManualUpdate(0.05) end");
            // After 0.15 s of braking the speed is below 6, but the ball has not yet stopped.
            Assert.Equal(new object[] { true, true }, Lua("return me:IsBraking(), me.curSpeed < 6"));
            Lua("for i = 1, 3 do me:ManualUpdate(0.05) end");
            // 0.3 s of braking in all, more than the 0.2 s it takes, so the ball has come to rest.
            Assert.Equal(new object[] { true }, Lua("return me:IsStoped()"));
            Vector3 stopped = Pos("me");
            // Falling linearly from 6 to 0 over 0.2 s covers at most 0.6, so from z = 3 the stop
            // lies at or below 3.6; the lower bound allows for the discrete steps.
            Assert.InRange(stopped.z, 3.3f, 3.6f);
            Lua("me:ManualUpdate(0.1)");
            // A stopped ball stays put on later updates; this is exact equality, not a tolerance.
            Assert.Equal(stopped, Pos("me"));

            // The map's edge (z = 20) stops the whole circle (radius 1).
            Lua("me:Move({x = 0, y = 0, z = 1}, 2) for i = 1, 30 do me:ManualUpdate(0.1) end");
            // At factor 2 the ball would run 36 in 3 s, but it is held with its centre 1 short of
            // the edge, at z = 19.
            AssertNear(new Vector3(1.5f, 0f, 19f), Pos("me"));
        }

        [Fact]
        public void ForcedMovesLockOutInputUntilTheirTimeRunsOutAndCallBackOnce()
        {
            // The split move, with speed factor 2 over 0.3 s, is issued before the move, brake and
            // stop, so all three arrive while it is in force. The last Move north comes only after
            // the four updates.
            Lua(@"me = Predicted(Ball(1, 7, 0, 0, true), 4)
                done = {}
                me:SplitMove({x = 1, y = 0, z = 0}, 2, 0.3, function(p) done[#done + 1] = 'split ' .. p.roleID end)
                me:Move({x = 0, y = 0, z = 1}, 1) me:Brake() me:Stop()
                for i = 1, 4 do me:ManualUpdate(0.1) end
                me:Move({x = 0, y = 0, z = 1}, 1) me:ManualUpdate(0.1)");
            // 0.3 s at 8 along x, ignoring the move, brake and stop; then the move north is taken.
            AssertNear(new Vector3(3.2f, 0f, 0.4f), Pos("me"));
            // The callback received the ball itself (role 7) and ran exactly once, although the
            // split move's time ran out and one more update followed.
            Assert.Equal(new object[] { "split 7", 1.0 }, Lua("return done[1], #done"));

            // A collide move has no callback; an eat-grass move calls back when it ends.
            Lua(@"me:CollideMove({x = -1, y = 0, z = 0}, 1, 0.2) me:Stop() me:ManualUpdate(0.1)
                me:EatGrassMove({x = 0, y = 0, z = -1}, 1, 0.15, function(p) done[#done + 1] = 'grass' end)
                me:Move({x = 1, y = 0, z = 0}, 1)
                for i = 1, 3 do me:ManualUpdate(0.1) end");
            // The grass move, 0.15 s long, ended within the three updates and called back once.
            // That brings the count to 2, since the collide move added nothing. The Move east
            // given during it is taken afterwards, so the ball is moving.
            Assert.Equal(new object[] { "grass", 2.0, false }, Lua("return done[2], #done, me:IsStoped()"));
            Lua("me:Stop() me:ManualUpdate(0.1)");
            // With no forced move in force, Stop takes effect on the very next update.
            Assert.Equal(new object[] { true }, Lua("return me:IsStoped()"));
        }

        [Fact]
        public void ScalingSetsTheScaleLayersReportsTheChangeAndTweensTheModel()
        {
            // onScaleChanged receives the ball, the previous scale and the new one. The tween is
            // started by hand from 1.5 to 2 so that its progress can be sampled.
            Lua(@"me = Ball(1, 7, 0, 0, true)
                changes = {}
                me.onScaleChanged = function(p, last, new) changes[#changes + 1] = last .. '>' .. new end
                me:UpdateScale(1.5) me:UpdateScale(2)
                me.modelLayer.gameObject:GetComponent('TweenScale'):SetTweenScaleStart(1.5, 2)");
            // The first call reports 1.5 as both the previous and the new scale; the second
            // reports the step from 1.5 to 2.
            Assert.Equal(new object[] { "1.5>1.5", "1.5>2" }, Lua("return changes[1], changes[2]"));
            // The arrow, direction and other scale layers take the new scale on the axes checked,
            // while the collision layer stays at 1.
            Assert.Equal(new object[] { 2.0, 2.0, 2.0, 1.0 }, Lua("return me.arrowLayer.localScale.x, me.dirScaleLayer.localScale.y, me.otherScaleLayer.localScale.z, me.collisionLayer.localScale.x"));

            Wait(0.15f);
            // The Lua double is cast down to float for InRange. 0.15 s into the tween, the model
            // is strictly between its ends.
            float half = (float)(double)Lua("return me.modelLayer.localScale.x")[0];
            Assert.InRange(half, 1.55f, 1.95f);
            Wait(0.2f);
            // 0.35 s after the start, the tween has finished at exactly 2.
            Assert.Equal(new object[] { 2.0 }, Lua("return me.modelLayer.localScale.x"));
        }

        /// The different requests asked so far that start so, in order of their text.
        string[] Distinct(string prefix)
        {
            // Filtering by ordinal prefix, dropping repeats and sorting ordinally makes the
            // assertions independent of how many frames repeated a request and of send order. An
            // empty prefix returns every request.
            return Requests().Where(r => r.StartsWith(prefix, StringComparison.Ordinal)).Distinct().OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void MyBallsAskToCollideAtHalfOverlapAndOwnBallsOnlyOutOfTheirFuseCoolDown()
        {
            // Radii 1 and 1 at permeability 50: a hit within 1 of each other, not just touching.
            Lua("me = Ball(1, 1, 0, 0, true) other = Ball(2, 5, 1.5, 0, false) far = Ball(3, 6, 1.5, 0.5, false)");
            // With their centres 1.5 apart the two balls overlap (radii 1 and 1) but are not
            // within the hit distance of 1, so nothing is asked.
            Wait(0.3f);
            Assert.Empty(Distinct("ReqCollide"));
            // Moving the other ball to x = 0.9 brings it within 1 of mine at the origin. far, at
            // (1.5, 0.5), is then about 0.78 from it, yet neither of those two is mine.
            Lua("other.followMove:SetTargetPos({x = 0.9, y = 0, z = 0})");
            Wait(0.5f);
            // Only my balls detect: other balls never ask for each other.
            Assert.Equal(new[] { "ReqCollide 1 5" }, Distinct("ReqCollide"));

            // a and b are both mine and 0.8 apart, well inside the hit distance; a's fuse
            // cool-down starts at once.
            Lua("a = Ball(1, 2, 0, 6, true) b = Ball(1, 3, 0.8, 6, true) a:StartFuseCD()");
            Wait(0.2f);
            // 0.2 s in, a's cool-down still holds back any request between the pair.
            Assert.Equal(new[] { "ReqCollide 1 5" }, Distinct("ReqCollide"));
            Wait(0.2f);
            // By 0.4 s the cool-down has run out, and each ball asks about the other, so the pair
            // shows in both orders.
            Assert.Equal(new[] { "ReqCollide 1 5", "ReqCollide 2 3", "ReqCollide 3 2" }, Distinct("ReqCollide"));
        }

        [Fact]
        public void ABubbleIsEatenAfterItsEatCoolDownByFlyingIntoMyBall()
        {
            // The bubble is placed 1.2 from my ball at the origin. Its eat cool-down is set to 0.5
            // before Birth, so it cannot be eaten earlier.
            Lua(@"me = Ball(1, 1, 0, 0, true)
                BubblePool = import 'XG_Game_Prop_BubbleObjectPool'
                BubblePool.Instance.OnLoaded = function(go) end
                bubble = BubblePool.Instance:AddBubble()
                bubble.transform.position = {x = 1.2, y = 0, z = 0}
                bubble:SetActive(true)
                local c = bubble:GetComponent('BubbleController')
                c:SetBubbleID(31) c.eatCD = 0.5 c:Birth()");
            Wait(0.4f);
            // At 0.4 s, within the cool-down, no request of any kind has been made.
            Assert.Empty(Requests());
            // Waits up to 1 s for the bubble to be deactivated; the Lua boolean is compared with a
            // boxed false.
            Assert.True(PlayerLoop.RunUntil(() => false.Equals(Lua("return bubble.activeSelf")[0]), 1f));
            // One removal notice and one eat request from role 1 for bubble 31, listed in ordinal
            // order of their text.
            Assert.Equal(new[] { "G_RemoveBubble 31", "ReqEatBubble 1 31" }, Distinct(""));
            // The bubble ends at the origin, the centre of the ball that took it.
            Assert.Equal(Vector3.zero, (Vector3)Lua("return bubble.transform.position")[0]);
        }

        [Fact]
        public void OnlyMyBigEnoughBallEatsGrassAndOnlyMyBubblesPushIt()
        {
            // Grass 9 at x = 3 sits 0.5 from my small ball at 3.5. Grass 10 at x = -6 sits 0.5
            // from the big ball at -5.5, which is not mine and is already at scale 2.
            Lua(@"GrassMgr.Instance:AddGrass(9, {x = 3, y = 0, z = 0}, 1)
                GrassMgr.Instance:AddGrass(10, {x = -6, y = 0, z = 0}, 1)
                small = Ball(1, 1, 3.5, 0, true) big = Ball(2, 2, -5.5, 0, false) big:UpdateScale(2)");
            Wait(0.3f);
            // Neither ball eats: mine is at scale 1, and the big one is not mine.
            Assert.Empty(Distinct("ReqEatGrass"));
            Lua("small:UpdateScale(1.6)");
            Wait(0.3f);
            // At scale 1.6 my ball asks for grass 9, while the big ball still never asks for grass
            // 10.
            Assert.Equal(new[] { "ReqEatGrass 1 9" }, Distinct("ReqEatGrass"));

            // The server moves a pushed grass (once per bubble); it slides, stops and says where.
            Lua(@"small.followMove:SetTargetPos({x = 15, y = 0, z = 15}) big.followMove:SetTargetPos({x = -15, y = 0, z = 15})
                pushed = {}
                local push = MapControl.ReqPushGrass
                function MapControl.ReqPushGrass(grassID, bubbleID)
                    push(grassID, bubbleID)
                    if pushed[bubbleID] then return end
                    pushed[bubbleID] = true
                    local g = GrassMgr.Instance:GetGrass(grassID)
                    g:GetComponent('Grass').isEffectStop = true
                    local m = g:GetComponent('CCMotion')
                    m.enabledForManualUpdate = false
                    m:Move({x = 0, y = 0, z = -1}, 0.3)
                end
                function Update(dt) GrassMgr.Instance:ManualUpdate(dt) end
                BubblePool = import 'XG_Game_Prop_BubbleObjectPool'
                BubblePool.Instance.OnLoaded = function(go) end
                function Bubble(id, x, mine)
                    local b = BubblePool.Instance:AddBubble()
                    b.transform.position = {x = x, y = 0, z = 1.2}
                    b:SetActive(true)
                    b:GetComponent('BubbleController'):SetBubbleID(id)
                    BubbleMgr.myBubbles[id] = mine
                    return b
                end
                mine = Bubble(41, 3, true) theirs = Bubble(42, -6, false)");
            // Both bubbles sit at z = 1.2 beside their grass, and the balls have been sent to far
            // corners. The replaced ReqPushGrass still calls the original, so the request is
            // recorded. It then moves the grass only once per bubble, with its stop effect on and
            // its motion taken off manual updates.
            Wait(1f);
            // Only my bubble 41 asked for a push, and only of grass 9.
            Assert.Equal(new[] { "ReqPushGrass 9 41" }, Distinct("ReqPushGrass"));
            // My bubble is used up by the push; theirs is left active.
            Assert.Equal(new object[] { false, true }, Lua("return mine.activeSelf, theirs.activeSelf"));
            // 0.3 s at 5, then a brake over 0.2 s: about 2 south.
            Vector3 stop = (Vector3)Lua("return GrassMgr.Instance:GetGrass(9).transform.position")[0];
            // The range from -2.1 to -1.9 allows for frame steps around the expected 2.
            Assert.InRange(stop.z, -2.1f, -1.9f);
            // The stopped grass reports its position once, in thousandths: x = 3 as 3000, and z
            // rounded the same way from the measured stop.
            Assert.Equal(new[] { "ReqUpdateGrassPos 9 3000 " + Mathf.RoundToInt(stop.z * 1000f) }, Distinct("ReqUpdateGrassPos"));
            // Grass 10, beside the other player's bubble, never moved.
            AssertNear(new Vector3(-6f, 0f, 0f), (Vector3)Lua("return GrassMgr.Instance:GetGrass(10).transform.position")[0]);
        }

        [Fact]
        public void AServerBallEasesToANearTargetSnapsToAFarOneAndRunsOnWithItsVelocity()
        {
            // SetRangeObj ties the ball's range to itself before its first target, 3 away.
            Lua("other = Ball(2, 5, 0, 0, false) other.followMove:SetRangeObj(other) other.followMove:SetTargetPos({x = 3, y = 0, z = 0})");
            PlayerLoop.RunFrame();
            // A third of the gap a frame (ratio 10 at 1/30 s) when near, all of it when over 10 away.
            AssertNear(new Vector3(1f, 0f, 0f), Pos("other"));
            Lua("other.followMove:SetTargetPos({x = 15, y = 0, z = -2})");
            PlayerLoop.RunFrame();
            // From (1, 0, 0) the new target is about 14.1 away, more than 10, so a single frame
            // puts the ball on it.
            AssertNear(new Vector3(15f, 0f, -2f), Pos("other"));

            // Pushed on by its velocity, it trails the target, faces and rolls that way, and the
            // map's edge (x = 20) stops the whole circle.
            Lua("other.followMove:SetVelocity({x = 3, y = 0, z = 0})");
            Wait(1f);
            // 1 s at 3 a second would reach x = 18; the ball lies just behind that, between 17.7
            // and 17.9.
            Assert.InRange(Pos("other").x, 17.7f, 17.9f);
            // The arrow layer gets a looser 0.01 tolerance; the direction layer gets the default
            // one.
            AssertNear(Vector3.right, (Vector3)Lua("return other.arrowLayer.forward")[0], 0.01f);
            AssertNear(Vector3.right, (Vector3)Lua("return other.dirLayer.forward")[0]);
            // Any rotation of the model's first child shows the rolling.
            Assert.NotEqual(Quaternion.identity, (Quaternion)Lua("return other.modelLayer:GetChild(0).localRotation")[0]);
            Wait(1f);
            // Another second takes it to x = 19, where a circle of radius 1 touches the edge at
            // 20; z keeps the -2 it snapped to.
            AssertNear(new Vector3(19f, 0f, -2f), Pos("other"));
            Lua("other.followMove:Stop() other.followMove:SetTargetPos({x = 0, y = 0, z = 0})");
            Wait(0.2f);
            // Once stopped, the ball ignores a new target even 0.2 s later.
            AssertNear(new Vector3(19f, 0f, -2f), Pos("other"));
        }
    }

    /// A ball eats the food its trigger overlaps deeply enough, as the fixed steps report it.
    public class BallEatingTests : SceneTest
    {
        /// <summary>
        /// The shared Lua state, used to stub the server call and to read back what was eaten.
        /// </summary>
        readonly LuaScriptMgr lua;

        public BallEatingTests()
        {
            // Started here because this class has no map setup. The stub replaces MapControl with
            // a table whose ReqEatFood records role * 1000 + food, so 7001 means role 7 ate food
            // 1.
            lua = LuaScriptMgr.Instance;
            lua.Start();
            lua.DoString("eaten = {} MapControl = {} function MapControl.ReqEatFood(role, food) eaten[#eaten + 1] = role * 1000 + food end");
        }

        /// <summary>
        /// Builds the ball inactive so that every component's fields are set before Unity wakes
        /// them on SetActive(true). The collision child carries a kinematic Rigidbody because Unity
        /// reports trigger overlaps only when one side has one. checkRate 1 checks on every fixed
        /// step.
        /// </summary>
        static Player Ball(int roleID)
        {
            GameObject go = new GameObject("ball");
            go.SetActive(false);
            Player player = go.AddComponent<Player>();
            player.roleID = roleID;
            GameObject collision = new GameObject("Collision");
            collision.tag = "Player";
            collision.transform.SetParent(go.transform, false);
            collision.AddComponent<Rigidbody>().isKinematic = true;
            collision.AddComponent<CapsuleCollider>().isTrigger = true;
            CollisionRange range = collision.AddComponent<CollisionRange>();
            range.rangeObj = go.transform;
            range.permeability = 90;
            PlayerCollisionDetection detection = collision.AddComponent<PlayerCollisionDetection>();
            detection.player = player;
            detection.myCR = range;
            detection.checkRate = 1;
            player.collisionLayer = collision.transform;
            go.SetActive(true);
            return player;
        }

        /// <summary>
        /// Each food is a 0.3-radius trigger tagged Food, with its id, its own permeability, and a
        /// TweenPosition that carries it into the ball once eaten.
        /// </summary>
        static GameObject Food(int id, Vector3 position, int permeability)
        {
            GameObject go = new GameObject("food" + id);
            go.tag = "Food";
            go.transform.position = position;
            SphereCollider sc = go.AddComponent<SphereCollider>();
            sc.radius = 0.3f;
            sc.isTrigger = true;
            go.AddComponent<Food>().id = id;
            go.AddComponent<CollisionRange>().permeability = permeability;
            go.AddComponent<TweenPosition>();
            return go;
        }

        [Fact]
        public void FoodOverlappingDeepEnoughFliesIntoTheBallAndIsReported()
        {
            Player ball = Ball(7);
            // Radii 1 and 0.3: with permeability 50 the food is eaten within 1.0 of the centre,
            // with 90 only within 0.76; both overlap the trigger (0.5 + 0.3).
            GameObject deep = Food(1, new Vector3(0.6f, 0f, 0f), 50);
            GameObject shallow = Food(2, new Vector3(0f, 0f, -0.78f), 90);
            GameObject away = Food(3, new Vector3(3f, 0f, 0f), 50);

            // Allows up to 1 s for the deep food to be taken; the extra 0.5 s gives the shallow
            // and distant foods the same chance.
            Assert.True(PlayerLoop.RunUntil(() => !deep.activeSelf, 1f));
            PlayerLoop.RunUntil(() => false, 0.5f);

            // The eaten food has been moved exactly onto the ball's centre.
            Assert.Equal(ball.transform.position, deep.transform.position);
            Assert.True(shallow.activeSelf);
            Assert.True(away.activeSelf);
            // Counts the reports and checks that each is 7001: repeats are allowed, but only role
            // 7 with food 1.
            object[] r = lua.DoString("local n, all = 0, true for _, v in ipairs(eaten) do n = n + 1 all = all and v == 7001 end return n > 0, all");
            Assert.Equal(new object[] { true, true }, r);
        }

        [Fact]
        public void EveryThirdStepChecksEachOverlappingFood()
        {
            Player ball = Ball(7);
            // With checkRate 3 the detection runs on every third fixed step instead of every one.
            ball.collisionLayer.GetComponent<PlayerCollisionDetection>().checkRate = 3;
            // Three foods overlap the trigger; only one is deep enough to be eaten.
            GameObject deep = Food(1, new Vector3(0.6f, 0f, 0f), 50);
            Food(2, new Vector3(0f, 0f, -0.78f), 90);
            Food(3, new Vector3(0f, 0f, 0.78f), 90);

            // The deep food is still found within 1 s among the three that overlap the trigger.
            Assert.True(PlayerLoop.RunUntil(() => !deep.activeSelf, 1f));
        }
    }
}
