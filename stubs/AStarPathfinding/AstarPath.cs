// Stand-in for A* Pathfinding's AstarPath: the scene's pathfinder and the graphs it holds.
using Pathfinding;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
    /// The pathfinder of the scene, set when it wakes.
    public static AstarPath active;

    public AstarData astarData = new AstarData();
    public PathLog logPathResults;
    public bool showNavGraphs;
    public bool showGraphs;

    void Awake()
    {
        active = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(active, this))
        {
            active = null;
        }
    }

    /// The node under the point on the first graph.
    public NNInfo GetNearest(Vector3 position)
    {
        return GetNearest(position, null);
    }

    /// With a constraint, the nearest walkable node.
    public NNInfo GetNearest(Vector3 position, NNConstraint constraint)
    {
        GridGraph g = astarData.Graph;
        return g == null ? new NNInfo() : g.GetNearestForce(position, constraint);
    }
}

namespace Pathfinding
{
    public enum PathLog
    {
        None
    }

    public class AstarData
    {
        public GridGraph[] graphs = new GridGraph[0];

        internal GridGraph Graph
        {
            get { return graphs.Length > 0 ? graphs[0] : null; }
        }

        /// Replaces the graphs with those in the data (the map-data text format, see GridGraph.Parse).
        public void DeserializeGraphs(byte[] bytes)
        {
            graphs = GridGraph.Parse(System.Text.Encoding.UTF8.GetString(bytes));
        }
    }
}
