/*
 * Marks the centre of a group of objects with a sphere. Awake creates the hidden sphere and
 * gathers the Renderers under every entry of objs. OnEnable moves the sphere to
 * Toolkit.FindCenterPos of those renderers and shows it, and OnDisable hides it.
 */
using UnityEngine;
using System.Collections.Generic;
using MELRAVO.Game.Utils;

public class FindObjsCenterTest : MonoBehaviour
{
	public GameObject[] objs;		// 要查找中心的对象列表.
	private GameObject _flag;		// 中心点标记.
	private Renderer[] _renList;

	#region MonoBehaviour Methods
	private void Awake()
	{
		_flag = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		_flag.SetActive(false);

		var rens = new List<Renderer>();
		for (int idx = 0; idx < objs.Length; idx++) 
		{
			var go     = objs[idx];
			var ren_s  = go.GetComponentsInChildren<Renderer>();
			rens.AddRange(ren_s);
		}
		_renList = rens.ToArray();
	}
	void OnEnable () 
	{
		_flag.transform.position = Toolkit.FindCenterPos(_renList);
		_flag.SetActive(true);
	}

	void OnDisable()
	{
		_flag.SetActive(false);
	}
	#endregion

	#region Public Methods



	#endregion

	#region Protected Methods



	#endregion


	#region Private Methods
	/// <summary>
	/// Grows a zero-size box that starts at the first object's position. It covers every renderer's
	/// bounds, or an object's position when that object has no renderers, and returns the box's
	/// centre. For example, objects at (0,0,0) and (4,0,2) with no renderers give (2,0,1). A null
	/// or empty list returns Vector3.zero.
	/// </summary>
	private Vector3 FindCenterPos(GameObject[] goList)
	{
		if(null == goList || goList.Length <= 0)
			return Vector3.zero;

		var b = new Bounds(goList[0].transform.position, Vector3.zero);

		for (int idx = 0; idx < goList.Length; idx++) 
		{
			var go     = goList[idx];
			var ren_s  = go.GetComponentsInChildren<Renderer>();
			if(null != ren_s && ren_s.Length > 0)
			{
				for (int i = 0; i < ren_s.Length; i++) 
				{
					var ren = ren_s[i];
					b.Encapsulate(ren.bounds);
				}
			}
			else
			{
				b.Encapsulate(go.transform.position);
			}
		}

		return b.center;
	}
	#endregion
}
