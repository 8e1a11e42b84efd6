using UnityEngine;
using MELRAVO.Game.Role.Player;

public class BallScaleChangeTest2 : MonoBehaviour
{
	public Player player;

	// Update is called once per frame
	void Update () 
	{
		if(null != player){
			// Real frame time here, unlike the fixed step in BallMoveTest.
			player.ManualUpdate(Time.deltaTime);
		}
	}
}
