/*
 * Moves the object each frame along a direction fixed at Start, optionally also moving it by scene
 * gravity.
 */
using UnityEngine;

public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour
{
	public  float speed = 30.0f;
	public  bool  gravity = false;
	public  Vector3 baseDir = Vector3.zero;
	public  Vector3 axis = Vector3.forward;
	private Vector3 dir;

	void Start()
	{
		dir = new Vector3(
			UnityEngine.Random.Range( 0f, 360f ),
			UnityEngine.Random.Range( 0f, 360f ),
			UnityEngine.Random.Range( 0f, 360f ) ).normalized;
			
		// The random vector is already normalized, so axis masks or stretches it; with the default
		// forward axis only z remains, between 0 and 1.
		dir.Scale( axis );

		dir += baseDir;
	}

	void Update()
	{
		transform.Translate( dir * speed * Time.deltaTime );

		if( gravity )
		{
			transform.Translate( Physics.gravity * Time.deltaTime );
		}
	}
}
