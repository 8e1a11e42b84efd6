/*
 * A Unity component that watches IMGUI events in OnGUI and passes each raw key-down event to a key
 * handler that switches on the key code, with keypad Enter and Return sharing one case.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 这个类记录着：GM模拟测试，控制台快捷键操作
/// </summary>
public class DevShortcutKeyHelper : MonoBehaviour
{

    public DevShortcutKeyHelper()
    {

    }

    void OnGUI()
    {
        if (Event.current.rawType == EventType.KeyDown)
        {
            OnKeyDown(Event.current);
        }
    }

    private void OnKeyDown(Event e)
    {
        switch (e.keyCode)
        {
			case KeyCode.KeypadEnter:
            case KeyCode.Return:
                break;

        }
    }

    IEnumerator OnCloseGMView()
    {
        yield return new WaitForSeconds(0.05f);
    }
}
