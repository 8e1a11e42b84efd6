/*
 * Enabling this component moves the player left at the given scale, and disabling it moves the
 * player right at the scale it had before. Start adds a BallScaleChangeTest2 that ticks the player
 * every frame.
 */
using UnityEngine;
using MELRAVO;
using MELRAVO.Game.Role.Player;

public class BallScaleChangeTest : MonoBehaviour
{
	public Player player;
	public float scale = 1;

	private float _originScale = 1;

	#region MonoBehaviour Methods
	
	// Use this for initialization
	void Start () 
	{
		BallScaleChangeTest2 b = this.gameObject.GetComponent<BallScaleChangeTest2>();
		if(null == b){
			b = this.gameObject.AddComponent<BallScaleChangeTest2>();
		}
		b.player = player;
	}

	void OnEnable() 
	{
		if(null != player){
			player.Move(Vector3.left, 1);
			_originScale = player.scale;
			player.UpdateScale(scale);
		}
	}

	void OnDisable()
	{
		if(null != player){
			player.Move(Vector3.right, 1);
			player.UpdateScale(_originScale);
		}
	}
	#endregion
}
