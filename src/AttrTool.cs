using System;
using UnityEngine;

using Object = UnityEngine.Object;

/// <summary>
/// Both callbacks are empty, so attaching this changes nothing at runtime.
/// </summary>
public class AttrTool : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

}
