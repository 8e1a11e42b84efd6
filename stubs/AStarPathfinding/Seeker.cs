// Stand-in for A* Pathfinding's Seeker, Path and SimpleSmoothModifier: path requests on a GameObject.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public delegate void OnPathDelegate(Path p);

    public class Path
    {
        /// The way points from start to end; empty when no way was found.
        public List<Vector3> vectorPath = new List<Vector3>();
    }

    public class Seeker : MonoBehaviour
    {
        /// Finds a way on the active pathfinder's graph and calls back with it (here at once).
        public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
        {
            Path p = new Path();
            GridGraph g = AstarPath.active != null ? AstarPath.active.astarData.Graph : null;
            if (g == null)
            {
                Debug.LogError("There is no AstarPath object with a graph in the scene");
            }
            else if (g.FindPath(start, end, p.vectorPath))
            {
                SimpleSmoothModifier smooth = GetComponent<SimpleSmoothModifier>();
                if (smooth != null && smooth.enabled)
                {
                    smooth.Apply(g, p.vectorPath);
                }
            }
            if (callback != null)
            {
                callback(p);
            }
            return p;
        }
    }

    /// Straightens the grid's zig-zag: drops the way points that a clear straight line can skip.
    public class SimpleSmoothModifier : MonoBehaviour
    {
        internal void Apply(GridGraph g, List<Vector3> path)
        {
            List<Vector3> result = new List<Vector3>();
            int i = 0;
            while (path.Count > 0 && i < path.Count - 1)
            {
                result.Add(path[i]);
                int j = path.Count - 1;
                while (j > i + 1 && g.Linecast(path[i], path[j]))
                {
                    j--;
                }
                i = j;
            }
            if (path.Count > 0)
            {
                result.Add(path[path.Count - 1]);
            }
            path.Clear();
            path.AddRange(result);
        }
    }
}
