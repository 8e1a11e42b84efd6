// Stand-in for EasyTouch's BaseFinger and Gesture: the state of one finger, as the gesture events hand it over.
using UnityEngine;

public class BaseFinger
{
    public int fingerIndex;
    public int touchCount;
    public Vector2 startPosition;
    public Vector2 position;
    public Vector2 deltaPosition;
    public float actionTime;
    public float deltaTime;
    public Camera pickedCamera;
    public GameObject pickedObject;
    public bool isGuiCamera;
    public bool isOverGui;
    public GameObject pickedUIElement;

    /// A gesture holding a copy of this finger's state.
    public Gesture GetGesture()
    {
        Gesture g = new Gesture();
        g.fingerIndex = fingerIndex;
        g.touchCount = touchCount;
        g.startPosition = startPosition;
        g.position = position;
        g.deltaPosition = deltaPosition;
        g.actionTime = actionTime;
        g.deltaTime = deltaTime;
        g.pickedCamera = pickedCamera;
        g.pickedObject = pickedObject;
        g.isGuiCamera = isGuiCamera;
        g.isOverGui = isOverGui;
        g.pickedUIElement = pickedUIElement;
        return g;
    }
}

public class Gesture : BaseFinger
{
    /// The direction of the swipe or drag from where it started, in degrees (0 is right, 90 up).
    public float GetSwipeOrDragAngle()
    {
        Vector2 v = position - startPosition;
        return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
    }
}
