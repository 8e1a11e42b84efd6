// Stand-in for A* Pathfinding's GraphCollision: the grid's collision settings.
using UnityEngine;

namespace Pathfinding
{
    public class GraphCollision
    {
        /// The layers that give the cells their height when a grid is scanned; kept, as the map data brings its cells.
        public LayerMask heightMask;
    }
}
