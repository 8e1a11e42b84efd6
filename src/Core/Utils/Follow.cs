/*
 * Each frame, moves this object to the target's position plus a fixed x/y/z offset; while the
 * target is null the object stays where it is.
 */
using UnityEngine;

namespace Core.Utils
{
	public class Follow : MonoBehaviour {
		public Transform follows;//需要跟随的目标

		public float followx;
		public float followy;
		public float followz;

		void Start () {}
	
		// Update is called once per frame
		void Update () {
			if(follows != null)
			{
				transform.position = follows.transform.position + new Vector3(followx, followy, followz);
			}
		}
	}
}
