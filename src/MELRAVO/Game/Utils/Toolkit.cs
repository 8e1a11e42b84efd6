/*
 * Finds the centre of the axis-aligned box enclosing a set of objects' renderers, or a set of
 * renderers given directly, reusing one static Bounds between calls.
 */
using UnityEngine;

namespace MELRAVO.Game.Utils
{
    public class Toolkit
    {
        /// <summary>
        /// Shared scratch value; each call resets its centre and size before using it.
        /// </summary>
        private static Bounds _boundsForFindCenterPos;

        public static Vector3 FindCenterPos(GameObject[] goList)
        {
            if (null == goList || goList.Length <= 0)
                return Vector3.zero;

            // Seeding with the first object's position and zero size keeps that point inside the
            // box even when its renderers lie elsewhere.
            _boundsForFindCenterPos.center = goList[0].transform.position;
            _boundsForFindCenterPos.size = Vector3.zero;

            for (int i = 0; i < goList.Length; ++i)
            {
                GameObject go = goList[i];
                Renderer[] renList = go.GetComponentsInChildren<Renderer>();
                if (null != renList && renList.Length > 0)
                {
                    for (int j = 0; j < renList.Length; ++j)
                    {
                        Renderer ren = renList[j];
                        _boundsForFindCenterPos.Encapsulate(ren.bounds);
                    }
                }
                else
                {
                    // An object with no renderers adds just its position.
                    _boundsForFindCenterPos.Encapsulate(go.transform.position);
                }
            }

            // This is the box centre, not an average: bounds spanning x 0–2 and x 4–6 give x 3
            // however many renderers fall in each.
            return _boundsForFindCenterPos.center;
        }

        public static Vector3 FindCenterPos(Renderer[] renList)
        {
            if (null == renList || renList.Length <= 0)
                return Vector3.zero;

            // Seeded the same way, from the first renderer's transform position.
            _boundsForFindCenterPos.center = renList[0].transform.position;
            _boundsForFindCenterPos.size = Vector3.zero;

            for (int i = 0; i < renList.Length; ++i)
            {
                Renderer ren = renList[i];
                _boundsForFindCenterPos.Encapsulate(ren.bounds);
            }

            return _boundsForFindCenterPos.center;
        }
    }
}
