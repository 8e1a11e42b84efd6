using UnityEngine;
using System.Collections;

public class CFx_FollowEffect : MonoBehaviour {
	public bool OnlyDeactivate;
	public GameObject target;
	void OnEnable()
	{
		
	}
	
	public void Bang()
	{
		StartCoroutine( "CheckIfAlive" );
	}

	public void Update()
	{
		if (target != null) {
			// Only position is copied; rotation and scale are left as they are.
			gameObject.transform.position = target.transform.position;
		}
	}
	
	IEnumerator CheckIfAlive()
	{
		while( true )
		{
			yield return new WaitForSeconds( 0.5f );
			// Destroys on the first pass, half a second after Bang, so the loop never runs twice.
			GameObject.Destroy( gameObject );
		}
	}
}
