/*
 * Base class for map tests. Its constructor starts the game, then in Lua replaces MapControl's
 * request functions with recorders that append one line per call to a global requests list,
 * imports the map, food, grass and ball types as globals, and defines Ball to take a ball from the
 * pool and place it. Map builds a small map by hand, Requests reads back the recorded calls, and
 * Wait and AssertNear measure time and position. Dispose empties the food and grass managers
 * before the base cleanup.
 */
using System;
using System.IO;
using MELRAVO.Game.Map;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The game started as the player starts it (UMain on the first scene: pools prewarmed, Lua up),
    /// with a map as a scene holds one: fixed-food markers, food and grass zones, the range box.
    public abstract class StartedMapTest : StartedGameTest
    {
        protected StartedMapTest()
        {
            // StartGame throws if Lua never reports it is inited, so a failed start fails every
            // derived test in its constructor. The grass position recorder rounds x and z with
            // floor(v + 0.5), so a grass at x 3.6 is recorded as 4.
            StartGame();
            // What the balls ask of the server, in order.
            Lua(@"requests = {}
                local function record(name) return function(...) requests[#requests + 1] = name .. ' ' .. table.concat({...}, ' ') end end
                for _, name in ipairs({'ReqCollide', 'ReqEatFood', 'ReqEatBubble', 'ReqEatGrass', 'ReqPushGrass', 'G_RemoveBubble'}) do MapControl[name] = record(name) end
                function MapControl.ReqUpdateGrassPos(id, pos) requests[#requests + 1] = 'ReqUpdateGrassPos ' .. id .. ' ' .. math.floor(pos.x + 0.5) .. ' ' .. math.floor(pos.z + 0.5) end
                GameObject = import 'GameObject'
                MapUtils = import 'XG_Game_Map_MapUtils'
                FoodMgr = import 'XG_Game_Map_FoodMgr'
                GrassMgr = import 'XG_Game_Map_GrassMgr'
                import 'XG_Game_Role_Player_Player'
                import 'XG_Game_Role_Player_PlayerMotion'
                import 'XG_Game_Role_FollowMove'
                PlayerPool = import 'XG_Game_Role_Player_PlayerObjectPool'
                -- A ball from the pool, shown where the server puts it.
                function Ball(account, role, x, z, mine)
                    PlayerPool.Instance.OnLoaded = function(go) end
                    local go = PlayerPool.Instance:AddPlayer(mine)
                    go:SetActive(true)
                    local p = go:GetComponent('Player')
                    p:SetAccountAndRoleID(account, role)
                    p.followMove:SetTargetPos({x = x, y = 0, z = z})
                    return p
                end");
        }

        public override void Dispose()
        {
            // The managers outlive the scene: they let go of this map's foods and grasses.
            FoodMgr.Instance.ClearFoods();
            GrassMgr.Instance.ClearGrasses();
            base.Dispose();
        }

        protected object[] Lua(string chunk) { return lua.DoString(chunk); }

        protected string[] Requests()
        {
            object[] r = Lua("return table.concat(requests, '|')");
            string all = (string)r[0];
            // An empty list joins to an empty string, which Split would turn into one empty entry,
            // so that case returns an empty array instead.
            return all.Length == 0 ? new string[0] : all.Split('|');
        }

        protected static GameObject Child(GameObject parent, string name, Vector3 position, Vector3 scale)
        {
            GameObject go = new GameObject(name);
            // A null parent leaves the object at the scene root; SetParent with false keeps local
            // values, which are then set directly.
            go.transform.SetParent(parent == null ? null : parent.transform, false);
            go.transform.localPosition = position;
            go.transform.localScale = scale;
            return go;
        }

        /// A 40 x 40 map around the origin: food zones 2 (north-east) and 1 (south-west, listed
        /// second), one grass zone, and a fixed-food marker of id 500.
        protected static GameObject Map()
        {
            GameObject map = new GameObject("Map");
            // A BoxCollider's default size is 1, so the scale of 40 x 1 x 40 alone gives the 40 x
            // 40 range.
            Child(map, "Range", Vector3.zero, new Vector3(40f, 1f, 40f)).AddComponent<BoxCollider>();
            GameObject zones = Child(map, "FoodZones", Vector3.zero, Vector3.one);
            Child(zones, "north-east", new Vector3(10f, 0f, 10f), new Vector3(4f, 0f, 2f)).AddComponent<FoodZone>().id = 2;
            Child(zones, "south-west", new Vector3(-10f, 0f, -10f), new Vector3(4f, 0f, 2f)).AddComponent<FoodZone>().id = 1;
            Child(Child(map, "GrassZones", Vector3.zero, Vector3.one), "middle", new Vector3(0f, 0f, 10f), new Vector3(6f, 0f, 2f)).AddComponent<GrassZone>();
            Child(Child(map, "Foods", Vector3.zero, Vector3.one), "marker", new Vector3(5f, 0f, -5f), Vector3.one).AddComponent<Food>().id = 500;
            return map;
        }

        internal static void Wait(float seconds)
        {
            float end = Time.time + seconds;
            // Time.time is a float, so the deadline is eased by 1e-4 s; the limit of seconds + 1
            // stops the wait if the deadline is never met.
            PlayerLoop.RunUntil(() => Time.time >= end - 1e-4f, seconds + 1f);
        }

        internal static void AssertNear(Vector3 expected, Vector3 actual, float within = 1e-3f)
        {
            // Passes when the points are closer than within, 1e-3 by default; on failure both
            // vectors are shown to four decimals.
            Assert.True(Vector3.Distance(expected, actual) < within, string.Format("expected ({0:F4}, {1:F4}, {2:F4}), got ({3:F4}, {4:F4}, {5:F4})",
                expected.x, expected.y, expected.z, actual.x, actual.y, actual.z));
        }
    }
}
