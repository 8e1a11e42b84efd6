/*
 * On start, loads login.assetbundle from StreamingAssets through WWW and logs the name and type of
 * each asset in it, or logs the WWW error if the load failed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sprite2DABTest : MonoBehaviour
{
	private IEnumerator Start()
	{
		string filePath = string.Format("{0}/login.assetbundle", Application.streamingAssetsPath);
		WWW www = new WWW(PathUtils.TranFilePathForWWW_AtStreamingAssetsPath(filePath));

		yield return www;

		if (www.error == null)
		{
			Object[] resObj = www.assetBundle.LoadAllAssets();

			for (int i = 0; i < resObj.Length; i++)
			{
				Debug.LogFormat("res name: {0}, type: {1}", resObj[i].name, resObj[i].GetType().Name);
			}
		}
		else
		{
			Debug.LogErrorFormat("======== www.error: {0}", www.error);
		}

		yield return true;
	}

}
