/*
 * Extends GameObject with depth-first walks over a transform hierarchy: one sets a layer on the
 * object and all of its descendants, the other gathers every object in the subtree that has a
 * given component type.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Extensions
{
    public static class GameObjectExtensions
    {
        public static void SetLayerRecursively(this GameObject go, int layer)
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
				go.transform.GetChild(i).gameObject.SetLayerRecursively(layer);
            }

            // Children are handled before the root, and the root's layer is written only when it
            // differs.
            if (layer != go.layer)
            {
                go.layer = layer;
            }
        }

        /// <summary>
        /// 收集拥有指定组件的GameObject
        /// </summary>
        /// <typeparam name="T">组件类型</typeparam>
        /// <param name="root">根GameObject，收集者只会拿root和他的下级GameObjects</param>
        /// <param name="resultList">收集结果</param>
        public static void CollectGameObjectsHasComponent<T>(this GameObject root, List<GameObject> resultList) where T : Component
        {
            for (int i = 0; i < root.transform.childCount; i++)
            {
				root.transform.GetChild(i).gameObject.CollectGameObjectsHasComponent<T>(resultList);
            }

            // Post-order: descendants are added before root. For root A with child B, both holding
            // T, the list receives B then A. The list is appended to and never cleared, and it
            // must be non-null.
            if(null != root.GetComponent<T>())
            {
                resultList.Add(root);
            }
        }
    }
}
