/*
 * Keeps one lazily created background object. SetParent puts it first among a given transform's
 * children and sizes it to the screen's pixel size, and UpdateBGSize can be called again on its
 * own to resize it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加载界面的底图: 放在加载界面最底层, 铺满屏幕 (屏幕大小变化时由 JavaMrg 通知重设)
/// </summary>
public class DriverLoadingBG
{
    private static readonly DriverLoadingBG _instance = new DriverLoadingBG();
    public static DriverLoadingBG instance
    {
        get { return _instance; }
    }

    private GameObject _bg;

    private DriverLoadingBG() { }

    private GameObject bg
    {
        get
        {
            // Unity's == also treats a destroyed object as null, so a background destroyed along
            // with its parent is recreated here.
            if (_bg == null)
            {
                _bg = new GameObject("DriverLoadingBG", typeof(RectTransform), typeof(RawImage));
            }
            return _bg;
        }
    }

    public void SetParent(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        bg.transform.SetParent(parent, false);
        bg.transform.SetAsFirstSibling();
        UpdateBGSize();
    }

    // 铺满屏幕
    public void UpdateBGSize()
    {
        RectTransform rt = bg.GetComponent<RectTransform>();
        if (rt != null)
        {
            rt.sizeDelta = new Vector2(Screen.width, Screen.height);
        }
    }
}
