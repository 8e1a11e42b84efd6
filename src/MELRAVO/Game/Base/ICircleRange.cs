using UnityEngine;

namespace MELRAVO.Game.Base
{
    /// <summary>
    /// 地面上的圆形范围: 圆心 (世界坐标的 x, z) 与半径
    /// </summary>
    public interface ICircleRange
    {
        Vector2 center { get; }
        float radius { get; }
    }
}
