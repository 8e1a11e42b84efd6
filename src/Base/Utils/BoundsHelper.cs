/*
 * Checks whether a game object's MeshRenderer bounds intersect a given box, answering false for
 * objects without a MeshRenderer.
 */
using UnityEngine;

namespace Base.Utils
{
	public class BoundsHelper 
	{
		public BoundsHelper()
		{
		}

		public static bool MeshObjInBox(Bounds box, GameObject obj)
		{
			MeshRenderer mr = obj.GetComponent<MeshRenderer>();
			if (mr == null)
			{
                return false;
			}
			return mr.bounds.Intersects(box);
		}

	}
}
