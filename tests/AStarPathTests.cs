using System;
using System.Collections.Generic;
using Core.Utils;
using System.Text;
using Pathfinding;
using UnityEngine;
using Xunit;
using static Tests.StartedMapTest;
using Zero.ZeroEngine.Game;

namespace Tests
{
    /// Pathfinding on a map's grid: AStarPathManager over the graph its map data describes.
    public class AStarPathTests : SceneTest
    {
        // 7 x 5 cells of 1 unit centred on the origin; the cell at the origin is blocked.
        const string Map = "grid 7 5 1 0 0 0\n.......\n.......\n...#...\n.......\n.......\n";

        static AStarPathManager LoadMap()
        {
            AStarPathManager m = AStarPathManager.Instance;
            m.Init();
            m.SetGraphData(Encoding.UTF8.GetBytes(Map));
            return m;
        }

        [Fact]
        public void StarPathGoesAroundTheBlockedCell()
        {
            AStarPathManager m = LoadMap();
            Seeker seeker = new GameObject("walker").AddComponent<Seeker>();
            List<Vector3> path = null;
            int index = -1;
            m.StarPath(seeker, new Vector3(-2f, 0f, 0f), new Vector3(2f, 0f, 0f), (p, i) => { path = p; index = i; }, 7);

            Assert.Equal(7, index);
            Assert.True(m.HasLineBlock(new Vector3(-2f, 0f, 0f), new Vector3(2f, 0f, 0f)));
            Assert.True(path.Count > 2);
            Assert.Equal(new Vector3(-2f, 0f, 0f), path[0]);
            Assert.Equal(new Vector3(2f, 0f, 0f), path[path.Count - 1]);
            for (int i = 1; i < path.Count; i++)
            {
                Assert.False(m.HasLineBlock(path[i - 1], path[i]), "leg " + i + " crosses the blocked cell");
            }
        }

        [Fact]
        public void FindDestAndLineWalkStopBeforeTheBlockedCell()
        {
            AStarPathManager m = LoadMap();
            Assert.False(m.IsWalkable(Vector3.zero));
            Assert.NotEqual(Vector3.zero, m.GetWalkablePos(Vector3.zero));
            Assert.True(m.IsWalkable(m.GetWalkablePos(Vector3.zero)));
            // The same rules in the manager and in the older PathFindingUtils over the same graph.
            PathFindingUtils.astarReady = true;
            PathFindingUtils.curGG = AstarPath.active.astarData.graphs[0];
            try
            {
                foreach (var (findDest, lineWalk) in new (Func<Vector3, Vector3, float, float, Vector3>, Func<Vector3, Vector3, Vector3>)[] {
                    (m.FindDest, m.GetLineWalkPos), (PathFindingUtils.findDest, PathFindingUtils.getLineWalkPos) })
                {
                    AssertNear(new Vector3(-0.7f, 0f, 0f), findDest(new Vector3(3f, 0f, 0f), new Vector3(-1.2f, 0f, 0f), 3f, 0.5f), 1e-4f);
                    // The last step blocked: the range's end past the wall is not taken.
                    AssertNear(new Vector3(-1.2f, 0f, 0f), findDest(new Vector3(3f, 0f, 0f), new Vector3(-1.2f, 0f, 0f), 1.9f, 1f), 1e-4f);
                    // A clear way: the full range from the target toward the source, past the last step.
                    AssertNear(new Vector3(-0.2f, 0f, -2f), findDest(new Vector3(-3f, 0f, -2f), new Vector3(2f, 0f, -2f), 2.2f, 0.5f), 1e-4f);
                    AssertNear(new Vector3(-1f, 0f, 0f), lineWalk(new Vector3(-3f, 0f, 0f), new Vector3(3f, 0f, 0f)), 1e-4f);
                    // The first sample checked is blocked: no move.
                    AssertNear(new Vector3(-2f, 0f, 0f), lineWalk(new Vector3(-2f, 0f, 0f), new Vector3(2f, 0f, 0f)), 1e-4f);
                }
            }
            finally
            {
                PathFindingUtils.astarReady = false;
                PathFindingUtils.curGG = null;
            }
        }

        [Fact]
        public void WithoutAGraphTheWayIsStraightToTheEnd()
        {
            AStarPathManager m = LoadMap();
            m.SetGraphNone();
            List<Vector3> path = null;
            m.StarPath(new GameObject("walker").AddComponent<Seeker>(), Vector3.zero, new Vector3(2f, 0f, 0f), (p, i) => path = p, 1);
            Assert.Equal(new List<Vector3> { new Vector3(2f, 0f, 0f) }, path);
            Assert.True(m.IsWalkable(Vector3.zero));
            Assert.False(m.HasLineBlock(new Vector3(-2f, 0f, 0f), new Vector3(2f, 0f, 0f)));
            Assert.False(PathFindingUtils.hasLineBlock(new Vector3(-2f, 0f, 0f), new Vector3(2f, 0f, 0f)));
        }
    }
}
