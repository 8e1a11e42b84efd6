using UnityEngine;


namespace Game.Public
{
    /// <summary>
    /// Acts as the main controller for storing and retrieving references to any <see cref="SpawnPool"/>s which may exist in the scene.
    /// </summary>
    /// <seealso cref="SpawnPool"/>
    public static class PoolManager
    {

        private static GameObject _poolParent;

        /// <summary>
        /// Stores all <see cref="SpawnPool"/>s. This is used to all for fast runtime look of <see cref="SpawnPool"/>s.
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();


        /// <summary>
        /// Gets and caches a parent Transform for all <see cref="SpawnPool"/>s.
        /// </summary>
        public static Transform PoolParent
        {
            get
            {
                // Created on first access and kept across scene loads. Unity's == treats a
                // destroyed object as null, so a destroyed parent is recreated.
                if (_poolParent == null)
                {
                    _poolParent=new GameObject("PoolParent");
                    GameObject.DontDestroyOnLoad(_poolParent);
                }

                return _poolParent.transform;
            }
        }

    }
}
