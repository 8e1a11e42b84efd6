/*
 * Each frame, when the screen size has changed, sets the RectTransform's sizeDelta to the screen
 * width and height in pixels; nothing happens if Awake found no RectTransform.
 */
using UnityEngine;
using LuaInterface;

public class ModifyTransform : MonoBehaviour {
    private RectTransform trans;
    private int height;
    private int width;
    void Awake() {
        trans = gameObject.GetComponent<RectTransform>();
    }
	[ContextMenu("Execute")]
	void Update () {
        int h = Screen.height;
        int w = Screen.width;
        if (height != h || width != w) {
            height = h;
            width = w;
			if(trans != null){
            	trans = GetComponent<RectTransform>();
            	trans.sizeDelta = new Vector2(w, h);
			}
        }
	}
}
