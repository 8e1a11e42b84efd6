using UnityEngine;

namespace Game.Public
{
    /// <summary>
    /// Provides a set of functions for manipulating GameObjects.
    /// 
    /// Since SpawnPool.cs has a separate bool to indicate cull status and culling is the only thing that directly manipulates activeSelf this function was created to be thin wrapper around SetActive.
    /// </summary>
    public static class PoolManagerUtils
    {
        /// <summary>
        /// Thin wrappers, so obj must not be null. activeInHierarchy is false when any parent is
        /// inactive, even if obj itself is active.
        /// </summary>
        internal static void SetActive(GameObject obj, bool state)
        {
            obj.SetActive(state);
        }

        internal static bool activeInHierarchy(GameObject obj)
        {
           return obj.activeInHierarchy;
        }
    }
}
