/*
 * Rejects every raycast on this UI object so clicks pass through.
 */
using UnityEngine;
using UnityEngine.UI;

public class IgnoreClick : MonoBehaviour, ICanvasRaycastFilter {
    public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera){return false; }
}
