using UnityEngine;

public class FollowEffect : MonoBehaviour {
	public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only position is copied; with no target the object stays where it is.
		if (target != null) {
			gameObject.transform.position = target.transform.position;
		}
	}
}
