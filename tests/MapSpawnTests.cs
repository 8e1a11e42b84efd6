/*
 * Loads a test map, hands it to MapUtils from Lua, then spawns, removes and clears foods and
 * grasses by id and checks where the pooled objects land. Each test collects Error log lines
 * through the logMessageReceived hook added in the constructor. This lets a test require that no
 * error, or exactly one expected error, was logged. Spawn spots are checked against zone boxes,
 * whose position is the centre and whose localScale is the size on x and z. The last test checks
 * ProtoUtils' conversions between server angles, directions and thousandth-unit positions.
 */
using System;
using System.Collections.Generic;
using MELRAVO.Game.Map;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// A loaded map's zones and markers, and the foods and grasses Lua adds, removes and
    /// clears by id (MapUtils, FoodMgr, GrassMgr and their zones, on the pools' objects).
    public class MapSpawnTests : StartedMapTest
    {
        /// <summary>
        /// Filled by OnLog. Each test gets a new instance, so each test reads a list that starts
        /// empty.
        /// </summary>
        readonly List<string> errors = new List<string>();

        public MapSpawnTests()
        {
            Application.logMessageReceived += OnLog;
        }

        void OnLog(string message, string stack, LogType type)
        {
            if (type == LogType.Error) errors.Add(message);
        }

        /// <summary>
        /// Reads a food's position through Lua's FoodMgr; the Vector3 comes back boxed in the first
        /// return slot.
        /// </summary>
        Vector3 FoodAt(int id) { return (Vector3)Lua("return FoodMgr.Instance:GetFood(" + id + ").transform.position")[0]; }

        /// <summary>
        /// A point is inside when its x and z lie within half the zone's scale of the zone's centre
        /// and its y equals the centre's exactly. For example, a zone at (10, 0, 10) scaled (4, 1,
        /// 6) holds x from 8 to 12 and z from 7 to 13.
        /// </summary>
        static bool Inside(GameObject zone, Vector3 p)
        {
            Vector3 c = zone.transform.position, half = zone.transform.localScale / 2f;
            return Mathf.Abs(p.x - c.x) <= half.x && Mathf.Abs(p.z - c.z) <= half.z && p.y == c.y;
        }

        [Fact]
        public void LuaSpawnsFoodsByIdInTheirZonesAndTheSameIdAlwaysLandsOnTheSameSpot()
        {
            GameObject map = Map();
            // HandleAfterMapLoaded runs first so FoodMgr knows the map's zones. AddRandomFoods(1,
            // 40) then spawns ids 1 through 40, as the loop below checks one by one.
            Lua("MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map')) FoodMgr.Instance:AddRandomFoods(1, 40)");
            GameObject ne = GameObject.Find("Map/FoodZones/north-east"), sw = GameObject.Find("Map/FoodZones/south-west");
            var first = new Dictionary<int, Vector3>();
            int inNorthEast = 0;
            for (int id = 1; id <= 40; id++)
            {
                GameObject food = FoodMgr.Instance.GetFood(id);
                Assert.True(food.activeInHierarchy);
                Assert.Equal("Food(" + id + ")", food.name);
                Assert.Equal(id, food.GetComponent<Food>().id);
                Assert.StartsWith("Food", food.GetComponent<MeshRenderer>().sharedMaterial.name);
                first[id] = food.transform.position;
                Assert.True(Inside(ne, first[id]) || Inside(sw, first[id]), "food " + id + " at " + first[id]);
                if (Inside(ne, first[id])) inNorthEast++;
            }
            // Both zones must get a share: between 5 and 35 of the 40 allows uneven placement but
            // rejects every food going to one zone.
            Assert.InRange(inNorthEast, 5, 35);
            // The two zones' foodList counts add up to the 40 foods spawned.
            Assert.Equal(40, ne.GetComponent<FoodZone>().foodList.Count + sw.GetComponent<FoodZone>().foodList.Count);

            // Removed, it goes back to the pool, which hands the same object out next.
            GameObject eaten = FoodMgr.Instance.GetFood(7);
            Lua("FoodMgr.Instance:RemoveFood(7)");
            Assert.False(eaten.activeSelf);
            Assert.Equal(new object[] { null }, Lua("return FoodMgr.Instance:GetFood(7)"));
            // AddRandomFoods also takes a Lua table of ids. Id 41 gets the very object that id 7
            // had.
            Lua("FoodMgr.Instance:AddRandomFoods({41})");
            Assert.Same(eaten, FoodMgr.Instance.GetFood(41));

            // A new map clears the old one's foods; its zones, listed in another order, are sorted
            // by id, so the ids land where they did.
            UnityEngine.Object.DestroyImmediate(map);
            GameObject again = Map();
            // Moving south-west to the first sibling reverses the zone order from the first map.
            again.transform.Find("FoodZones/south-west").SetAsFirstSibling();
            Lua("MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))");
            // Handling the new map already removed id 41, which was left over from the old map.
            Assert.Null(FoodMgr.Instance.GetFood(41));
            Lua("FoodMgr.Instance:AddRandomFoods(1, 40)");
            // The positions recorded in first must be reproduced for every id, so a food's spot
            // follows from its id.
            for (int id = 1; id <= 40; id++)
            {
                AssertNear(first[id], FoodAt(id));
            }
            // ClearFoods leaves no food behind, and the error list must still be empty after the
            // whole test.
            Lua("FoodMgr.Instance:ClearFoods()");
            Assert.Null(FoodMgr.Instance.GetFood(1));
            Assert.Empty(errors);
        }

        [Fact]
        public void AFixedFoodShowsAtItsMarkerAndComesBackThereAfterItIsEaten()
        {
            Map();
            // Two fixed foods are requested. 500 has a marker on the map; 501 has none and logs
            // the one error the next line expects.
            Lua("MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map')) FoodMgr.Instance:AddFixedFood(500) FoodMgr.Instance:AddFixedFood(501)");
            Assert.Contains("Can't find fixed food! ID: 501", Assert.Single(errors));
            // Fixed foods are placed under Foods/FixedFoods, named Food(<id>), at their marker's
            // position.
            GameObject food = GameObject.Find("Foods/FixedFoods/Food(500)");
            AssertNear(new Vector3(5f, 0f, -5f), food.transform.position);

            // Eaten by my ball: it flies in, hides, and is reported; the server then puts it back.
            Lua("me = Ball(1, 7, 5.8, -5, true)");
            Assert.True(PlayerLoop.RunUntil(() => !food.activeSelf, 1f));
            // The ball was created right next to the food at (5, -5), and the eat request carries
            // the 7 given to Ball and the food id 500.
            Assert.Contains("ReqEatFood 7 500", Requests());
            // The ball is sent away first so it cannot eat the food again. AddFixedFood with the
            // same id brings the same object back, active and at its marker.
            Lua("me.followMove:SetTargetPos({x = -5, y = 0, z = 5}) FoodMgr.Instance:AddFixedFood(500)");
            Assert.True(food.activeSelf);
            AssertNear(new Vector3(5f, 0f, -5f), food.transform.position);

            // A new map destroys the old map's fixed foods.
            Lua("MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))");
            // Unity's Destroy takes effect at the end of a frame, so one frame runs before the
            // destroyed object compares equal to null.
            PlayerLoop.RunFrame();
            Assert.True(food == null);
        }

        [Fact]
        public void LuaPlacesGrassByIdOrWhereToldThenMovesRemovesAndClearsIt()
        {
            Map();
            // A zero position asks for a spot chosen by id inside a grass zone, while any other
            // position is used as given, so grass 3 lands at (4, 0, -8). The third argument is the
            // uniform scale.
            Lua(@"MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))
                local zero = {x = 0, y = 0, z = 0}
                GrassMgr.Instance:AddGrass(1, zero, 1.5) GrassMgr.Instance:AddGrass(2, zero, 1) GrassMgr.Instance:AddGrass(3, {x = 4, y = 0, z = -8}, 2)");
            GameObject zone = GameObject.Find("Map/GrassZones/middle");
            GameObject one = GrassMgr.Instance.GetGrass(1);
            Vector3 spot = one.transform.position;
            Assert.True(Inside(zone, spot) && Inside(zone, GrassMgr.Instance.GetGrass(2).transform.position));
            Assert.NotEqual(spot, GrassMgr.Instance.GetGrass(2).transform.position);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), one.transform.localScale);
            Assert.Equal(1, one.GetComponent<Grass>().id);
            GameObject three = GrassMgr.Instance.GetGrass(3);
            AssertNear(new Vector3(4f, 0f, -8f), three.transform.position);

            // RefreshGrass moves and rescales an existing grass. Removing id 1 a second time logs
            // the one error the single-error check below expects.
            Lua("GrassMgr.Instance:RefreshGrass(3, {x = -4, y = 0, z = 8}, 0.5) GrassMgr.Instance:RemoveGrass(1) GrassMgr.Instance:RemoveGrass(1)");
            AssertNear(new Vector3(-4f, 0f, 8f), three.transform.position);
            Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), three.transform.localScale);
            Assert.False(one.activeSelf);
            Assert.Single(errors);

            // Back from the pool under the same id, it takes the same spot.
            Lua("GrassMgr.Instance:AddGrass(1, {x = 0, y = 0, z = 0}, 1)");
            Assert.Same(one, GrassMgr.Instance.GetGrass(1));
            Assert.True(one.activeSelf);
            AssertNear(spot, one.transform.position);

            // Handling a new map hides every grass and forgets their ids, so GetGrass(3) returns
            // nil.
            Lua("MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))");
            Assert.False(one.activeSelf || three.activeSelf);
            Assert.Equal(new object[] { null }, Lua("return GrassMgr.Instance:GetGrass(3)"));
        }

        [Fact]
        public void AMapWithoutARangeIsLoggedAndHoldsMoversAtItsCentre()
        {
            // Removing the Range child before the map is handled makes HandleAfterMapLoaded log
            // the missing-range error.
            UnityEngine.Object.DestroyImmediate(Map().transform.Find("Range").gameObject);
            Lua(@"MapUtils.Instance:HandleAfterMapLoaded(GameObject.Find('Map'))
                me = Ball(1, 7, 3, 4, true)");
            Assert.Contains("Can't find [Range] node", Assert.Single(errors));
            Wait(1f);
            // The ball was created at (3, 4), yet after a second it sits at the origin.
            AssertNear(Vector3.zero, (Vector3)Lua("return me.transform.position")[0]);
        }

        [Fact]
        public void ServerAnglesRunClockwiseFromEastAndPositionsComeInThousandths()
        {
            // Dir2Angle measures clockwise from +x on the ground plane and ignores y: +z is 270
            // and (1, -1) is 45. Angle2Dir(45) gives (√½, −√½). ToVec3 divides by 1000, so 1500
            // gives 1.5 and −250 gives −0.25, with y = 0. Dir2Power of the unit vector (0.6, 0,
            // 0.8) is 1.
            object[] r = Lua(@"local P = import 'XG_Game_Utils_ProtoUtils'
                local d = P.Angle2Dir(45)
                return P.Dir2Angle({x = 0, y = 0, z = 1}), P.Dir2Angle({x = 1, y = 5, z = -1}), d.x, d.z, P.ToVec3(1500, -250), P.Dir2Power({x = 0.6, y = 0, z = 0.8})");
            Assert.Equal(270.0, r[0]);
            Assert.Equal(45.0, r[1]);
            // Lua numbers arrive as double and are narrowed to float before being compared to four
            // places.
            Assert.Equal(Mathf.Sqrt(0.5f), (float)(double)r[2], 4);
            Assert.Equal(-Mathf.Sqrt(0.5f), (float)(double)r[3], 4);
            Assert.Equal(new Vector3(1.5f, 0f, -0.25f), (Vector3)r[4]);
            Assert.Equal(1.0, (double)r[5], 4);
        }
    }
}
