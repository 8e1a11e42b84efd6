using MELRAVO.Game.Base;
using MELRAVO.Game.Map;
using MELRAVO.Game.Role.Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 13: a ball eats the food its trigger overlaps deeply enough, as the fixed steps report it.
    public class BallEatingTests : SceneTest
    {
        readonly LuaScriptMgr lua;

        public BallEatingTests()
        {
            lua = LuaScriptMgr.Instance;
            lua.Start();
            lua.DoString("eaten = {} MapControl = {} function MapControl.ReqEatFood(role, food) eaten[#eaten + 1] = role * 1000 + food end");
        }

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

            Assert.True(PlayerLoop.RunUntil(() => !deep.activeSelf, 1f));
            PlayerLoop.RunUntil(() => false, 0.5f);

            Assert.Equal(ball.transform.position, deep.transform.position);
            Assert.True(shallow.activeSelf);
            Assert.True(away.activeSelf);
            object[] r = lua.DoString("local n, all = 0, true for _, v in ipairs(eaten) do n = n + 1 all = all and v == 7001 end return n > 0, all");
            Assert.Equal(new object[] { true, true }, r);
        }
    }
}
