/*
 * Keyboard-driven tween tests on this object's y position: T tweens y to 4 over 2 seconds through
 * getter and setter callbacks, Y creates or restarts a reusable move to y 0, and D kills that
 * reusable tween.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TestDOTween : MonoBehaviour
{
	
	private Tweener down;

	// Use this for initialization
	void Start () {
		
		DOTween.Init ();
	}

	float yGetter()
	{
		return this.gameObject.transform.position.y;
	}
	void ySetter(float y)
	{
		this.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x,y,this.gameObject.transform.position.z);
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.T)) {
			
			Tweener down = DOTween.To (yGetter, ySetter,4f, 2);
		}

		if (Input.GetKeyDown (KeyCode.Y)) {
			if (down == null) {
				this.down = this.gameObject.transform.DOMoveY (0, 1);
				// Auto-kill is turned off so the tween outlives its completion and later Y presses
				// can replay it with Restart.
				down.SetAutoKill (false);
			} else {
				this.down.Restart (true);
			}
		}

		if (Input.GetKeyDown (KeyCode.D)) {
			if (down!=null) {
				down.Kill (true);
				down = null;
			}
		}
	}

}
