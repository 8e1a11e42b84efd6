/*
 * Downloads the asset bundle at cryptDllPath with WWW and decrypts its main TextAsset with
 * DESCrypto. It loads the decrypted bytes as an assembly and logs the full name of every type in
 * it. If the download fails, it logs the error instead.
 */
using UnityEngine;
using System.Collections;
using SimpleJson;
using MELRAVO;
using System;
using Plugins.Utils;
using System.Reflection;


public class DESCryptoTest : MonoBehaviour
{
	public string cryptDllPath = string.Empty;

	// Use this for initialization
	void Start()
	{
        StartCoroutine(OnHandle());
    }

   IEnumerator OnHandle()
    {
		var www = new WWW(PathUtils.ToABResFilePathForWWW(this.cryptDllPath));
		yield return www;
		
		
		if (www.error == null)
		{
			var ab = www.assetBundle;
	        var ta = Zero.ZeroEngine.Base.Extensions.GetMainAsset(ab) as TextAsset;

			
			
            byte[] asmBytes = Plugins.Utils.DESCrypto.Decrypt(ta.bytes, Plugins.Utils.DESCrypto.GetResNumber());
			
			Assembly asm = Assembly.Load(asmBytes);
			Type[] tlist = asm.GetTypes();
			foreach(var t in tlist){
				Debug.Log(t.FullName);
			}
		}else{
			Debug.LogError(www.error);
		}
       
        yield return true;
    }

}
