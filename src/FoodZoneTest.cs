/*
 * Awake registers the food zones under mapGO. Each enable adds random foods with every ID from
 * foodIDBegin to foodIDEnd inclusive (3..5 gives IDs 3, 4 and 5), and each disable clears them.
 */
using UnityEngine;
using MELRAVO.Game.Map;

public class FoodZoneTest : MonoBehaviour
{
	public GameObject mapGO;
	public int foodIDBegin;
	public int foodIDEnd;

	#region MonoBehaviour Methods

	private void Awake()
	{
		FoodMgr.Instance.CollectFoodZones(mapGO);
	}

	private void OnEnable() 
	{
		int count = foodIDEnd - foodIDBegin + 1;

		int[] fids = new int[count];
		for (int i = 0; i < count; i++) {
			fids[i] = i + foodIDBegin;
		}
		FoodMgr.Instance.AddRandomFoods(fids);
	}

	private void OnDisable()
	{
		FoodMgr.Instance.ClearFoods();
	}
	#endregion


	#region Private Methods

	#endregion
}
