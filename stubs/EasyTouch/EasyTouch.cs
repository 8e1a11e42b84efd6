// Stand-in for EasyTouch's EasyTouch component: its settings, gesture events and static accessors. There is no touch device, so nothing raises the events by itself.
using System.Collections.Generic;
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
    public enum GesturePriority { Tap, Slips }
    public enum DoubleTapDetection { BySystem, ByTime }
    public enum TwoFingerPickMethod { Finger, Average }

    public delegate void TouchCancelHandler(Gesture gesture);
    public delegate void Cancel2FingersHandler(Gesture gesture);
    public delegate void TouchStartHandler(Gesture gesture);
    public delegate void TouchDownHandler(Gesture gesture);
    public delegate void TouchUpHandler(Gesture gesture);
    public delegate void SimpleTapHandler(Gesture gesture);
    public delegate void DoubleTapHandler(Gesture gesture);
    public delegate void LongTapStartHandler(Gesture gesture);
    public delegate void LongTapHandler(Gesture gesture);
    public delegate void LongTapEndHandler(Gesture gesture);
    public delegate void DragStartHandler(Gesture gesture);
    public delegate void DragHandler(Gesture gesture);
    public delegate void DragEndHandler(Gesture gesture);
    public delegate void SwipeStartHandler(Gesture gesture);
    public delegate void SwipeHandler(Gesture gesture);
    public delegate void SwipeEndHandler(Gesture gesture);
    public delegate void TouchStart2FingersHandler(Gesture gesture);
    public delegate void TouchDown2FingersHandler(Gesture gesture);
    public delegate void TouchUp2FingersHandler(Gesture gesture);
    public delegate void SimpleTap2FingersHandler(Gesture gesture);
    public delegate void DoubleTap2FingersHandler(Gesture gesture);
    public delegate void LongTapStart2FingersHandler(Gesture gesture);
    public delegate void LongTap2FingersHandler(Gesture gesture);
    public delegate void LongTapEnd2FingersHandler(Gesture gesture);
    public delegate void TwistHandler(Gesture gesture);
    public delegate void TwistEndHandler(Gesture gesture);
    public delegate void PinchHandler(Gesture gesture);
    public delegate void PinchInHandler(Gesture gesture);
    public delegate void PinchOutHandler(Gesture gesture);
    public delegate void PinchEndHandler(Gesture gesture);
    public delegate void DragStart2FingersHandler(Gesture gesture);
    public delegate void Drag2FingersHandler(Gesture gesture);
    public delegate void DragEnd2FingersHandler(Gesture gesture);
    public delegate void SwipeStart2FingersHandler(Gesture gesture);
    public delegate void Swipe2FingersHandler(Gesture gesture);
    public delegate void SwipeEnd2FingersHandler(Gesture gesture);
    public delegate void EasyTouchIsReadyHandler();
    public delegate void OverUIElementHandler(Gesture gesture);
    public delegate void UIElementTouchUpHandler(Gesture gesture);

#pragma warning disable 67 // raised by touches, which never come here
    /// <summary>
    /// EasyTouch also raises events for other gestures, such as long taps, drags, pinches and
    /// twists; this stub declares only these eight.
    /// </summary>
    public static event TouchStartHandler On_TouchStart;
    public static event TouchDownHandler On_TouchDown;
    public static event TouchUpHandler On_TouchUp;
    public static event SimpleTapHandler On_SimpleTap;
    public static event DoubleTapHandler On_DoubleTap;
    public static event SwipeStartHandler On_SwipeStart;
    public static event SwipeHandler On_Swipe;
    public static event SwipeEndHandler On_SwipeEnd;
#pragma warning restore 67

    /// The scene's EasyTouch, set when it wakes.
    public static EasyTouch instance;

    /// <summary>
    /// None of these settings changes anything in this stub, since no input is read; in EasyTouch
    /// they steer gesture detection and object picking.
    /// </summary>
    public bool enable = true;
    public bool enableRemote;
    public GesturePriority gesturePriority = GesturePriority.Tap;
    public float StationaryTolerance = 15f;
    public float longTapTime = 1f;
    public float swipeTolerance = 0.85f;
    public float minPinchLength;
    public float minTwistAngle;
    public DoubleTapDetection doubleTapDetection = DoubleTapDetection.BySystem;
    public float doubleTapTime = 0.3f;
    public bool enable2FingersGesture = true;
    public bool enableTwist = true;
    public bool enablePinch = true;
    public bool enable2FingersSwipe = true;
    public TwoFingerPickMethod twoFingerPickMethod = TwoFingerPickMethod.Finger;
    public List<ECamera> touchCameras = new List<ECamera>();
    public bool autoSelect = true;
    public LayerMask pickableLayers3D;
    public bool enable2D;
    public LayerMask pickableLayers2D;
    public bool autoUpdatePickedObject = true;
    public bool allowUIDetection = true;
    public bool enableUIMode = true;
    public bool autoUpdatePickedUI = true;
    public bool enabledNGuiMode;
    public LayerMask nGUILayers;
    public List<Camera> nGUICameras = new List<Camera>();
    /// <summary>
    /// Setting enableSimulation, twistKey or swipeKey has no effect here, whereas EasyTouch uses
    /// them to simulate a second finger with the mouse.
    /// </summary>
    public bool enableSimulation = true;
    public KeyCode twistKey = KeyCode.LeftAlt;
    public KeyCode swipeKey = KeyCode.LeftControl;
    public bool showGuiInspector;
    public bool showSelectInspector;
    public bool showGestureInspector;
    public bool showTwoFingerInspector;
    public bool showSecondFingerInspector;
    public Texture secondFingerTexture;

    /// The project's own: the layer whose objects touches pass through.
    int m_IgnoreLayer = -1;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(instance, this))
        {
            instance = null;
        }
    }

    // No finger is ever down: no touches, nothing picked.
    public static int GetTouchCount() { return 0; }
    /// <summary>
    /// ResetTouch does nothing here; in EasyTouch it resets the state kept for that finger.
    /// </summary>
    public static void ResetTouch(int fingerIndex) { }
    public static bool IsFingerOverUIElement(int fingerIndex) { return false; }
    public static GameObject GetCurrentPickedUIElement(int fingerIndex) { return null; }
    public static GameObject GetCurrentPickedObject(int fingerIndex) { return null; }

    /// <summary>
    /// Here instance is a plain field filled only in Awake, so this and every accessor below throw
    /// a NullReferenceException until an EasyTouch has woken, unlike EasyTouch, whose instance
    /// property finds or creates the component on first use.
    /// </summary>
    public static void SetEnabled(bool enable) { instance.enable = enable; }
    public static bool GetEnabled() { return instance.enable; }
    public static void SetUICompatibily(bool value) { instance.allowUIDetection = value; }
    public static bool GetUIComptability() { return instance.allowUIDetection; }
    public static void SetAutoUpdateUI(bool value) { instance.autoUpdatePickedUI = value; }
    public static bool GetAutoUpdateUI() { return instance.autoUpdatePickedUI; }
    public static void SetNGUICompatibility(bool value) { instance.enabledNGuiMode = value; }
    public static bool GetNGUICompatibility() { return instance.enabledNGuiMode; }
    public static void SetEnableAutoSelect(bool value) { instance.autoSelect = value; }
    public static bool GetEnableAutoSelect() { return instance.autoSelect; }
    public static void SetAutoUpdatePickedObject(bool value) { instance.autoUpdatePickedObject = value; }
    public static bool GetAutoUpdatePickedObject() { return instance.autoUpdatePickedObject; }
    public static void Set3DPickableLayer(LayerMask mask) { instance.pickableLayers3D = mask; }
    public static LayerMask Get3DPickableLayer() { return instance.pickableLayers3D; }
    public static void SetEnable2DCollider(bool value) { instance.enable2D = value; }
    public static bool GetEnable2DCollider() { return instance.enable2D; }
    public static void Set2DPickableLayer(LayerMask mask) { instance.pickableLayers2D = mask; }
    public static LayerMask Get2DPickableLayer() { return instance.pickableLayers2D; }
    public static void SetGesturePriority(GesturePriority value) { instance.gesturePriority = value; }
    public static GesturePriority GetGesturePriority() { return instance.gesturePriority; }
    public static void SetStationaryTolerance(float tolerance) { instance.StationaryTolerance = tolerance; }
    public static float GetStationaryTolerance() { return instance.StationaryTolerance; }
    public static void SetLongTapTime(float time) { instance.longTapTime = time; }
    public static float GetlongTapTime() { return instance.longTapTime; }
    public static void SetDoubleTapTime(float time) { instance.doubleTapTime = time; }
    public static float GetDoubleTapTime() { return instance.doubleTapTime; }
    public static void SetSwipeTolerance(float tolerance) { instance.swipeTolerance = tolerance; }
    public static float GetSwipeTolerance() { return instance.swipeTolerance; }
    public static void SetEnable2FingersGesture(bool enable) { instance.enable2FingersGesture = enable; }
    public static bool GetEnable2FingersGesture() { return instance.enable2FingersGesture; }
    public static void SetTwoFingerPickMethod(TwoFingerPickMethod pickMethod) { instance.twoFingerPickMethod = pickMethod; }
    public static TwoFingerPickMethod GetTwoFingerPickMethod() { return instance.twoFingerPickMethod; }
    public static void SetEnablePinch(bool enable) { instance.enablePinch = enable; }
    public static bool GetEnablePinch() { return instance.enablePinch; }
    public static void SetMinPinchLength(float length) { instance.minPinchLength = length; }
    public static float GetMinPinchLength() { return instance.minPinchLength; }
    public static void SetEnableTwist(bool enable) { instance.enableTwist = enable; }
    public static bool GetEnableTwist() { return instance.enableTwist; }
    public static void SetMinTwistAngle(float angle) { instance.minTwistAngle = angle; }
    public static float GetMinTwistAngle() { return instance.minTwistAngle; }
    public static bool GetSecondeFingerSimulation() { return instance.enableSimulation; }
    public static void SetSecondFingerSimulation(bool value) { instance.enableSimulation = value; }
    public static int GetIgnoreLayer() { return instance.m_IgnoreLayer; }
    public static void SetIgnoreLayer(int layer) { instance.m_IgnoreLayer = layer; }

    /// Adds a camera whose view touches pick in (once).
    public static void AddCamera(Camera cam, bool guiCam)
    {
        if (instance.touchCameras.FindIndex(c => c.camera == cam) < 0)
        {
            instance.touchCameras.Add(new ECamera(cam, guiCam));
        }
    }

    public static void RemoveCamera(Camera cam)
    {
        instance.touchCameras.RemoveAll(c => c.camera == cam);
    }

    public static Camera GetCamera(int index)
    {
        return index >= 0 && index < instance.touchCameras.Count ? instance.touchCameras[index].camera : null;
    }
}
