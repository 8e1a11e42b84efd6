using System.Collections.Generic;
using UnityEngine;

namespace Game.Public
{
    /// <summary>
    /// 所有对象池: 池名 -> 池的根物体 (挂在 PoolManager.PoolParent 下)
    /// </summary>
    public class SpawnPoolsDict : Dictionary<string, Transform>
    {
    }
}
