/*
 * Builds a touch-input test scene. Awake finds the scene's Canvas and creates an EasyTouch object
 * whose tap, double-tap and swipe handlers only log. It also asks ResManager for the joystick
 * prefab, and Update pumps ResManager every frame. The result arrives in JoyStickLoadDone, which
 * creates the joystick under the Canvas, binds an ETCJoystick to the prefab's thumb child, and
 * gives it a user area stretched over the Canvas.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;
using MELRAVO.Game.Control;
using MELRAVO.Game.Role.Player;

/// <summary>
/// EasyTouch 测试.
/// </summary>
public class EasyTouchTest : MonoBehaviour 
{
	#region MonoBehaviour Methods

	private void Awake()
	{
		// A Canvas must be in the scene before the load finishes, because JoyStickLoadDone parents
		// both new objects under _canvas.
		_canvas = FindObjectOfType<Canvas>();
		InitEasyTouch();

		ResManager.Instance.LoadRes("XG/UI/Module/JoyStick/JoyStickNew"
		                            , JoyStickLoadDone
		                            , null
		                            , LoadPriority.Normal);
	}

	// Update is called once per frame
	void Update () 
	{
		Zero.ZeroEngine.Base.TimeHelper.Update();
		ResManager.Instance.Update();
	}

	#endregion


	#region Private Fields
	private Canvas _canvas;
	private EasyTouch _et;
	private ETCJoystick _etcJS;
	#endregion

	#region Private Methods

	private void InitEasyTouch()
	{
		var go         = new GameObject("EasyTouch");
		_et            = go.AddComponent<EasyTouch>();
		_et.enable2FingersGesture = false;
		_et.autoSelect            = false;
		_et.enableSimulation      = false;
		_et.enableUIMode          = false;

		// These are static EasyTouch events, so the handlers are attached through the class rather
		// than through _et.
		EasyTouch.On_SimpleTap += OnSimpleTap;
		EasyTouch.On_DoubleTap += OnDoubleTap;
		EasyTouch.On_SwipeStart += OnDragStart;
		EasyTouch.On_Swipe += OnDrag;
		EasyTouch.On_SwipeEnd += OnDragEnd;
	}

	private void JoyStickLoadDone(LoadResult lr)
	{
		var go        = GameObject.Instantiate(lr.item.res as GameObject) as GameObject;
		go.transform.SetParent(_canvas.transform, false);

		// The prefab needs a direct child named thumb; if it has none, Find returns null and the
		// .gameObject access throws.
		var thumb     = go.transform.Find("thumb").gameObject;
		_etcJS        = go.AddComponent<ETCJoystick>();
		_etcJS.thumb  = thumb.GetComponent<RectTransform>();

		var    userArea = new GameObject("UserArea");
		userArea.transform.SetParent(_canvas.transform, false);
		var    rt       = userArea.AddComponent<RectTransform>();
		// With anchors spanning (0,0) to (1,1), the user area stretches along with the Canvas.
		rt.anchorMin    = new Vector2(0, 0);
		rt.anchorMax    = new Vector2(1, 1);
		rt.pivot        = new Vector2(0.5f, 0.5f);
		_etcJS.userArea = rt;

		
		// 以当前按下点为摇杆点.
		_etcJS.enableKeySimulation = true;
		_etcJS.IsNoOffsetThumb     = true;
		// A Dynamic joystick inside a UserDefined area takes its area from the userArea set above.
		// It starts hidden because visible is false.
		_etcJS.joystickType        = ETCJoystick.JoystickType.Dynamic;
		_etcJS.joystickArea        = ETCJoystick.JoystickArea.UserDefined;
		_etcJS.activated           = true;
		_etcJS.visible             = false;
	}

	private void OnSimpleTap(Gesture gesture)
	{
		Zero.ZeroEngine.Base.Logger.Info("######### OnSimpleTap.");
	}

	private void OnDoubleTap(Gesture gesture)
	{
		Zero.ZeroEngine.Base.Logger.Info("&&&&&&&& OnDoubleTap.");
	}

	private void OnDragStart(Gesture gesture)
	{
		Zero.ZeroEngine.Base.Logger.Warning("1111111111 OnDragStart. angle: {0:0.000000000}", gesture.GetSwipeOrDragAngle());
	}

	private void OnDrag(Gesture gesture)
	{
		Zero.ZeroEngine.Base.Logger.Warning("222222222 OnDrag. deltaPosition: {0}", gesture.deltaPosition);
	}

	private void OnDragEnd(Gesture gesture)
	{
		Zero.ZeroEngine.Base.Logger.Warning("33333333 OnDrag. angle: {0:0.000000000}", gesture.GetSwipeOrDragAngle());
	}

	#endregion
}
