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
			// Checks every half second and removes or deactivates the object once its particles have finished.
			ParticleSystem ps = GetComponent<ParticleSystem>();
			if( ps == null || !ps.IsAlive( true ) )
			{
				if( OnlyDeactivate )
					gameObject.SetActive( false );
				else
					GameObject.Destroy( gameObject );
				break;
			}
		}
	}
}
