/*
 * Steps a Player through a fixed number of frames. Start issues one move along the first
 * direction, and each Update then advances the player by a fixed 0.033-second step until total
 * frames have run, whatever the real frame time.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;
using MELRAVO.Game.Role.Player;

public class BallMoveTest : MonoBehaviour
{
	public int repeatTimes = 10;
	public bool isBrake = true;

	public Player player;
	public Vector3[] dirList;
	public int total;

	private int _idx = 0;		// current index.
	private int _repeatCount = 0;
	private int _total;

	#region MonoBehaviour Methods

	// Use this for initialization
	void Start () 
	{
		// dirList needs at least one entry, or this indexing throws.
		player.Move(dirList[0], 1f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(_total < total)
		{
			if(null != player)
			{
				player.ManualUpdate(0.033f);
			}
			_total++;
		}
	}

	#endregion

	#region Public Methods



	#endregion

	#region Protected Methods



	#endregion


	#region Private Methods
	/// <summary>
	/// Sends one dirList direction per call and replays the list up to repeatTimes times, then
	/// brakes or disables this component. Setting _idx to int.MaxValue makes later calls match
	/// neither branch.
	/// </summary>
	private void MovePlayer()
	{
		if(_idx < dirList.Length)
		{
			Vector3 dir = dirList[_idx];
			if(null != player)
			{
				player.Move(dir, 1);
			}
			_idx++;
		}
		else if(_idx == dirList.Length)
		{
			if(_repeatCount < repeatTimes)
			{
				_idx = 0;
				_repeatCount++;
			}
			else
			{
				if(isBrake){
					player.Brake();
				}else{
					this.enabled = false;
				}
				_idx = int.MaxValue;
			}
		}
	}
	#endregion
}
