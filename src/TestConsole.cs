/*
 * Keeps the last hundred Unity log messages in a queue and, while a shared static flag is on,
 * paints them over the whole screen on every GUI pass.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 日志窗口: 收集 Unity 日志, 显示时把最近的日志画在屏幕上; SetVisible 切换显示
/// </summary>
public class TestConsole : MonoBehaviour
{
    private const int MAX_LINES = 100;

    /// <summary>
    /// Static, so one toggle shows or hides every console instance at once.
    /// </summary>
    private static bool _visible;

    private readonly Queue<string> _lines = new Queue<string>();

    // 切换显示/隐藏
    public static void SetVisible()
    {
        _visible = !_visible;
    }

    void Awake()
    {
        Application.logMessageReceived += OnLog;
    }

    void OnDestroy()
    {
        // Unhooks the handler so a destroyed console stops receiving log messages.
        Application.logMessageReceived -= OnLog;
    }

    private void OnLog(string condition, string stackTrace, LogType type)
    {
        _lines.Enqueue(string.Format("[{0}] {1}", type, condition));
        // Drops the oldest entries first: the 101st message evicts the first one.
        while (_lines.Count > MAX_LINES)
        {
            _lines.Dequeue();
        }
    }

    void OnGUI()
    {
        if (!_visible)
        {
            return;
        }
        StringBuilder sb = new StringBuilder();
        foreach (string line in _lines)
        {
            sb.AppendLine(line);
        }
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Label(new Rect(10, 10, Screen.width - 20, Screen.height - 20), sb.ToString());
    }
}
