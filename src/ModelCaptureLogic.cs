/*
 * Each press of S saves a screenshot as a numbered PNG under the project's Test/ModelTexture
 * folder, waiting for the end of the frame before capturing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;


public class ModelCaptureLogic : MonoBehaviour
{
	private int _index = 0;

	private void Start()
	{
		
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.S))
		{
			_index += 1;
			StartCoroutine("GetCapture", _index);
		}
		
	}

	private void OnGUI()
	{
		
	}

	IEnumerator GetCapture(int idx)
	{
		string dirPath = Application.dataPath + "/Test/ModelTexture";

		if (!Directory.Exists(dirPath))
		{
			Directory.CreateDirectory(dirPath);
		}
		// The {1:00} format pads the index to two digits, so the third press writes 03.png.
		string savePath = string.Format("{0}/{1:00}.png", dirPath, idx);

		yield return new WaitForEndOfFrame();

		Application.CaptureScreenshot(savePath);

	}
}
