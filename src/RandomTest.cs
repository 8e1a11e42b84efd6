/*
 * On enable, reseeds Unity's global random generator with seed and logs count random values, each
 * followed by the value of Random.seed, then logs how long the loop took. After that, Update logs
 * Random.seed about once per second of game time.
 */
using System;
using UnityEngine;

public class RandomTest : MonoBehaviour
{
	public int seed;
	public int count;

	float t = 0.0f;

	#region MonoBehaviour Methods

	private void OnEnable()
	{
		Debug.LogErrorFormat("((((( seed 1: {0}", UnityEngine.Random.seed);
		UnityEngine.Random.seed = seed;
		Debug.LogErrorFormat("))))) seed 2: {0}", UnityEngine.Random.seed);
		float tt = Time.realtimeSinceStartup;
		float s = 0f;
		for (int i = 0; i < count; i++) {
			Debug.LogFormat("【{0}】", UnityEngine.Random.value);
			Debug.LogFormat("YYYY seed: {0}", UnityEngine.Random.seed);
		}
		Debug.LogWarningFormat("spend time: {0:0.00000000}", Time.realtimeSinceStartup - tt);
		Debug.LogErrorFormat("))))) seed 3: {0}", UnityEngine.Random.seed);
	}

	private void Update()
	{
		if((Time.time - t) >= 1.0f) {
			Debug.LogFormat("UUUUUUUUU  seed: {0}", UnityEngine.Random.seed);
			t = Time.time;
		}
	}
	#endregion
}
