/*
 * Places the camera on an orbit around targetPos, in edit mode as well as play mode. The offset
 * (0,0,-distance) is pitched by angle about X and then yawed by horAngle about Y. The rotation is
 * built in the same order, so the camera faces targetPos.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraCtrl : MonoBehaviour
{
	public bool enable;
	public Vector3 targetPos;
	public float horAngle;
	public float distance = 10f;
	public float angle = 45f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(enable)
		{
			var dirVec = new Vector3(0f, 0f, -distance);
			dirVec = Quaternion.AngleAxis(angle, Vector3.right) * dirVec;
			dirVec = Quaternion.AngleAxis(horAngle, Vector3.up) * dirVec;
			var pos = targetPos + dirVec;

			transform.position = pos;

			transform.rotation = Quaternion.AngleAxis(horAngle, Vector3.up)*Quaternion.AngleAxis(angle, Vector3.right);
		}
	}
}
