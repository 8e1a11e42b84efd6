/*
 * Once Bang is called, checks the particle system twice a second and removes the object when it
 * and its children have no live particles.
 */
using UnityEngine;
using System.Collections;

[RequireComponent( typeof( ParticleSystem ) )]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;
	void OnEnable()
	{
		
	}

	public void Bang()
    {
		StartCoroutine( "CheckIfAlive" );
	}

	IEnumerator CheckIfAlive()
	{
		while( true )
		{
			yield return new WaitForSeconds( 0.5f );
			if( !GetComponent<ParticleSystem>().IsAlive( true ) )
			{
				// With OnlyDeactivate the object is only hidden; otherwise it is destroyed. In
				// both cases the loop then stops.
				if( OnlyDeactivate )
				{
					this.gameObject.SetActive( false );
				}
				else
				{
					GameObject.Destroy( gameObject );
				}
				break;
			}
		}
	}
}
