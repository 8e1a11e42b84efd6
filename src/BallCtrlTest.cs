/*
 * Gives the main camera a SmoothFollowManager (adding one if it lacks it), points it at
 * camFollowTarget with axis damping 100, and pumps the engine's TimeHelper and ResManager every
 * frame.
 */
using UnityEngine;
using Game;
using Game.Manager;
using Zero.ZeroEngine.Base;
using MELRAVO;
using MELRAVO.Game.Role.Player;
using MELRAVO.Game.Utils;

public class BallCtrlTest : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		var followObject = SmoothFollowManager.hero_followObject;

		var mainCameraGo = Camera.main.gameObject;
		
		var camControl = mainCameraGo.GetComponent<Game.Manager.SmoothFollowManager>();

		if(null == camControl){
			camControl = mainCameraGo.AddComponent<SmoothFollowManager>();
		}

		camControl.movementAxisDamping = 100;
		camControl.target = this.camFollowTarget;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Zero.ZeroEngine.Base.TimeHelper.Update();
		Zero.ZeroEngine.Base.ResManager.Instance.Update();
	}

	public Transform camFollowTarget;
}
