using UnityEngine;

namespace Zero.Game.Consts
{
    /// <summary>
    /// Result of one hit. A value type: its wrapper pushes copies and writes a changed copy back.
    /// </summary>
    public struct HitInfo
    {
        public bool isHit;
        public bool isCrit;
        public Vector3 hitPos;
    }
}
