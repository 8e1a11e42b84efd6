/// <summary>
/// Turns Lua functions into typed C# delegates so that Lua code can be handed to C# APIs that
/// expect callbacks. Register fills a static map from each supported delegate type to a factory
/// method. CreateDelegate looks up the requested type and calls that factory with the LuaFunction.
/// Each factory returns a closure over the function. When C# invokes the closure, it either calls
/// the function directly (no-argument delegates and getters) or runs a BeginPCall, push, PCall,
/// EndPCall sequence with the arguments. Register must run before CreateDelegate, and Clear must
/// run before Register is called again, because Dictionary.Add rejects a key that is already
/// present.
/// </summary>
public static class DelegateFactory
{

	/// <summary>
	/// Shared by Register, CreateDelegate and Clear. It is keyed by the exact closed delegate type,
	/// so DOGetter&lt;float&gt; and DOGetter&lt;int&gt; are separate entries, and a type with no
	/// entry here can never be produced. Lookup uses Type equality, so a related or differently
	/// parameterised delegate type does not match an existing key.
	/// </summary>
	private static System.Collections.Generic.Dictionary<System.Type, DelegateValue> dict = new System.Collections.Generic.Dictionary<System.Type, DelegateValue>();
	/// <summary>
	/// Adds one entry per supported delegate type. Each entry pairs the type with the factory
	/// method of matching signature, through method-group conversion to DelegateValue.
	/// Dictionary.Add throws ArgumentException on a duplicate key. Calling Register a second time
	/// without Clear therefore throws at the first Add, and two lines naming the same type would
	/// fail the same way.
	/// </summary>
	[NoToLuaAttribute]
	public static void Register(System.IntPtr L)
	{
		// Each key is the delegate type a C# API expects, and each value is the factory below that
		// builds that type around a LuaFunction. Supporting a new delegate type needs both a
		// factory with the DelegateValue signature and an entry here; either one alone is not
		// enough.
		dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateValue(Action_GameObject));
		dict.Add(typeof(System.Action), new DelegateValue(Action));
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateValue(UnityEngine_Events_UnityAction));
		// The two reflection filter types are among the few entries whose factories read a result
		// back from Lua. The InputField validator is the other.
		dict.Add(typeof(System.Reflection.MemberFilter), new DelegateValue(System_Reflection_MemberFilter));
		dict.Add(typeof(System.Reflection.TypeFilter), new DelegateValue(System_Reflection_TypeFilter));
		// AsyncCallback gets its own key even though it takes one argument like many others,
		// because lookup is by the exact delegate type.
		dict.Add(typeof(System.AsyncCallback), new DelegateValue(AsyncCallback));
		dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateValue(RectTransform_ReapplyDrivenProperties));
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateValue(Camera_CameraCallback));
		// The two AudioClip callbacks differ in argument kind: the reader receives a float[] via
		// PushArray, and the position callback receives an int via Push.
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateValue(AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateValue(AudioClip_PCMSetPositionCallback));
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateValue(Application_LogCallback));
		dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateValue(Font_FontTextureRebuildCallback));
		dict.Add(typeof(System.Action<UnityEngine.Font>), new DelegateValue(Action_Font));
		// DOTween getter and setter pairs are registered per value type, because every closed
		// generic type is its own key. The double pair is added further down, after the EasyTouch
		// block.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateValue(DOGetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateValue(DOSetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateValue(DOGetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateValue(DOSetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateValue(DOGetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateValue(DOSetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateValue(DOGetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateValue(DOSetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateValue(DOGetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateValue(DOSetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateValue(DOGetter_string));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateValue(DOSetter_string));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateValue(DOGetter_Vector2));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateValue(DOSetter_Vector2));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateValue(DOGetter_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateValue(DOSetter_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateValue(DOGetter_Vector4));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateValue(DOSetter_Vector4));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateValue(DOGetter_Quaternion));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateValue(DOSetter_Quaternion));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateValue(DOGetter_Color));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateValue(DOSetter_Color));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateValue(DOGetter_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateValue(DOSetter_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateValue(DOGetter_RectOffset));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateValue(DOSetter_RectOffset));
		// The TweenPosition handler receives a single GameObject. Its factory follows the plain
		// one-argument pattern.
		dict.Add(typeof(TweenPosition.DisappearHandle), new DelegateValue(TweenPosition_DisappearHandle));
		// The DOTweenLua delegates are distinct non-generic types, so they need entries of their
		// own even where their factories take or return the same value types as the generic
		// DOGetter and DOSetter pairs above.
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetter), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetter));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetter), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetter));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRectOffset), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterRectOffset));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRectOffset), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterRectOffset));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRect), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterRect));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRect), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterRect));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterColor), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterColor));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterColor), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterColor));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterQuaternion), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterQuaternion));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterQuaternion), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterQuaternion));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector4), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector4));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector4), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector4));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector3));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector3));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector2), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector2));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector2), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector2));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOGetterStr), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOGetterStr));
		dict.Add(typeof(Zero.ZeroEngine.Lua.DOTweenLua.DOSetterStr), new DelegateValue(Zero_ZeroEngine_Lua_DOTweenLua_DOSetterStr));
		// From here on the entries cover game-side callback types. Their factories follow the same
		// push-and-call pattern with their own argument lists.
		dict.Add(typeof(Core.Utils.PhoneUtilDefine.MsgCallBack), new DelegateValue(Core_Utils_PhoneUtilDefine_MsgCallBack));
		// The path delegate takes two arguments, a List<Vector3> and an int. Its factory pushes
		// both and passes 2 to PCall.
		dict.Add(typeof(Zero.ZeroEngine.Game.AStarPathManager.OnPathVectorDelegate), new DelegateValue(Zero_ZeroEngine_Game_AStarPathManager_OnPathVectorDelegate));
		dict.Add(typeof(Base.Net.NetStatusCallback), new DelegateValue(Base_Net_NetStatusCallback));
		dict.Add(typeof(System.Action<UnityEngine.WWW>), new DelegateValue(Action_WWW));
		dict.Add(typeof(System.Action<string, string>), new DelegateValue(Action_string_string));
		dict.Add(typeof(Zero.UI.Event.UEventListener.VoidDelegate), new DelegateValue(Zero_UI_Event_UEventListener_VoidDelegate));
		dict.Add(typeof(System.Action<ulong>), new DelegateValue(Action_ulong));
		dict.Add(typeof(Zero.Game.Role.LogicCtrl.EndWayCallBack), new DelegateValue(Zero_Game_Role_LogicCtrl_EndWayCallBack));
		dict.Add(typeof(Zero.Game.Role.LogicCtrl.StartPathCallBack), new DelegateValue(Zero_Game_Role_LogicCtrl_StartPathCallBack));
		dict.Add(typeof(Game.Manager.SmoothFollowManager.VoidDelegate), new DelegateValue(Game_Manager_SmoothFollowManager_VoidDelegate));
		dict.Add(typeof(Game.Manager.SmoothFollowManager.CallBack), new DelegateValue(Game_Manager_SmoothFollowManager_CallBack));
		// Every EasyTouch handler registered here except EasyTouchIsReadyHandler takes a single
		// Gesture. All of those factories pass it with PushObject.
		dict.Add(typeof(EasyTouch.TouchCancelHandler), new DelegateValue(EasyTouch_TouchCancelHandler));
		dict.Add(typeof(EasyTouch.Cancel2FingersHandler), new DelegateValue(EasyTouch_Cancel2FingersHandler));
		dict.Add(typeof(EasyTouch.TouchStartHandler), new DelegateValue(EasyTouch_TouchStartHandler));
		dict.Add(typeof(EasyTouch.TouchDownHandler), new DelegateValue(EasyTouch_TouchDownHandler));
		dict.Add(typeof(EasyTouch.TouchUpHandler), new DelegateValue(EasyTouch_TouchUpHandler));
		dict.Add(typeof(EasyTouch.SimpleTapHandler), new DelegateValue(EasyTouch_SimpleTapHandler));
		dict.Add(typeof(EasyTouch.DoubleTapHandler), new DelegateValue(EasyTouch_DoubleTapHandler));
		dict.Add(typeof(EasyTouch.LongTapStartHandler), new DelegateValue(EasyTouch_LongTapStartHandler));
		dict.Add(typeof(EasyTouch.LongTapHandler), new DelegateValue(EasyTouch_LongTapHandler));
		dict.Add(typeof(EasyTouch.LongTapEndHandler), new DelegateValue(EasyTouch_LongTapEndHandler));
		dict.Add(typeof(EasyTouch.DragStartHandler), new DelegateValue(EasyTouch_DragStartHandler));
		dict.Add(typeof(EasyTouch.DragHandler), new DelegateValue(EasyTouch_DragHandler));
		dict.Add(typeof(EasyTouch.DragEndHandler), new DelegateValue(EasyTouch_DragEndHandler));
		dict.Add(typeof(EasyTouch.SwipeStartHandler), new DelegateValue(EasyTouch_SwipeStartHandler));
		dict.Add(typeof(EasyTouch.SwipeHandler), new DelegateValue(EasyTouch_SwipeHandler));
		dict.Add(typeof(EasyTouch.SwipeEndHandler), new DelegateValue(EasyTouch_SwipeEndHandler));
		dict.Add(typeof(EasyTouch.TouchStart2FingersHandler), new DelegateValue(EasyTouch_TouchStart2FingersHandler));
		dict.Add(typeof(EasyTouch.TouchDown2FingersHandler), new DelegateValue(EasyTouch_TouchDown2FingersHandler));
		dict.Add(typeof(EasyTouch.TouchUp2FingersHandler), new DelegateValue(EasyTouch_TouchUp2FingersHandler));
		dict.Add(typeof(EasyTouch.SimpleTap2FingersHandler), new DelegateValue(EasyTouch_SimpleTap2FingersHandler));
		dict.Add(typeof(EasyTouch.DoubleTap2FingersHandler), new DelegateValue(EasyTouch_DoubleTap2FingersHandler));
		dict.Add(typeof(EasyTouch.LongTapStart2FingersHandler), new DelegateValue(EasyTouch_LongTapStart2FingersHandler));
		dict.Add(typeof(EasyTouch.LongTap2FingersHandler), new DelegateValue(EasyTouch_LongTap2FingersHandler));
		dict.Add(typeof(EasyTouch.LongTapEnd2FingersHandler), new DelegateValue(EasyTouch_LongTapEnd2FingersHandler));
		dict.Add(typeof(EasyTouch.TwistHandler), new DelegateValue(EasyTouch_TwistHandler));
		dict.Add(typeof(EasyTouch.TwistEndHandler), new DelegateValue(EasyTouch_TwistEndHandler));
		dict.Add(typeof(EasyTouch.PinchHandler), new DelegateValue(EasyTouch_PinchHandler));
		dict.Add(typeof(EasyTouch.PinchInHandler), new DelegateValue(EasyTouch_PinchInHandler));
		dict.Add(typeof(EasyTouch.PinchOutHandler), new DelegateValue(EasyTouch_PinchOutHandler));
		dict.Add(typeof(EasyTouch.PinchEndHandler), new DelegateValue(EasyTouch_PinchEndHandler));
		dict.Add(typeof(EasyTouch.DragStart2FingersHandler), new DelegateValue(EasyTouch_DragStart2FingersHandler));
		dict.Add(typeof(EasyTouch.Drag2FingersHandler), new DelegateValue(EasyTouch_Drag2FingersHandler));
		dict.Add(typeof(EasyTouch.DragEnd2FingersHandler), new DelegateValue(EasyTouch_DragEnd2FingersHandler));
		dict.Add(typeof(EasyTouch.SwipeStart2FingersHandler), new DelegateValue(EasyTouch_SwipeStart2FingersHandler));
		dict.Add(typeof(EasyTouch.Swipe2FingersHandler), new DelegateValue(EasyTouch_Swipe2FingersHandler));
		dict.Add(typeof(EasyTouch.SwipeEnd2FingersHandler), new DelegateValue(EasyTouch_SwipeEnd2FingersHandler));
		dict.Add(typeof(EasyTouch.EasyTouchIsReadyHandler), new DelegateValue(EasyTouch_EasyTouchIsReadyHandler));
		dict.Add(typeof(EasyTouch.OverUIElementHandler), new DelegateValue(EasyTouch_OverUIElementHandler));
		dict.Add(typeof(EasyTouch.UIElementTouchUpHandler), new DelegateValue(EasyTouch_UIElementTouchUpHandler));
		// The double getter and setter pair sits apart from the other DOTween pairs, but it
		// behaves the same: unbox on get, push on set.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateValue(DOGetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateValue(DOSetter_double));
		// Three UButton delegate types follow, taking one, two (GameObject and AxisEventData) and
		// two (GameObject and bool) arguments respectively.
		dict.Add(typeof(Zero.UI.UButton.VoidDelegate), new DelegateValue(Zero_UI_UButton_VoidDelegate));
		dict.Add(typeof(Zero.UI.UButton.MoveDelegate), new DelegateValue(Zero_UI_UButton_MoveDelegate));
		dict.Add(typeof(Zero.UI.UButton.ParamDelegate), new DelegateValue(Zero_UI_UButton_ParamDelegate));
		// The InputField validator is the third type whose factory returns a value to C#, here a
		// char.
		dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateValue(UnityEngine_UI_InputField_OnValidateInput));
		dict.Add(typeof(UnityEngine.Events.UnityAction<string>), new DelegateValue(UnityAction_string));
		dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateValue(UnityAction_bool));
		// This load handle receives a bool and an untyped object. The object goes through
		// PushVarObject.
		dict.Add(typeof(Zero.ZeroEngine.Game.AssetLoadDict.LoadHandle), new DelegateValue(Zero_ZeroEngine_Game_AssetLoadDict_LoadHandle));
		dict.Add(typeof(System.Action<bool>), new DelegateValue(Action_bool));
		dict.Add(typeof(Zero.ZeroEngine.Base.ResManager.LoadFinished), new DelegateValue(Zero_ZeroEngine_Base_ResManager_LoadFinished));
		dict.Add(typeof(Zero.UI.UIResLoadMgr.UILoadFinished), new DelegateValue(Zero_UI_UIResLoadMgr_UILoadFinished));
		dict.Add(typeof(Zero.UI.UMultiImageText.VoidDelegate), new DelegateValue(Zero_UI_UMultiImageText_VoidDelegate));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), new DelegateValue(UnityAction_Vector2));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector3>), new DelegateValue(UnityAction_Vector3));
		dict.Add(typeof(UnityEngine.Events.UnityAction<int>), new DelegateValue(UnityAction_int));
		// The Sim* ResManager callbacks differ only in argument lists: one object, an object plus
		// a value, an object array, or an object plus an AssetBundle.
		dict.Add(typeof(Zero.ZeroEngine.Base.ResManager.SimLoadFinished), new DelegateValue(Zero_ZeroEngine_Base_ResManager_SimLoadFinished));
		dict.Add(typeof(Zero.ZeroEngine.Base.ResManager.SimLoadWithParamFinished), new DelegateValue(Zero_ZeroEngine_Base_ResManager_SimLoadWithParamFinished));
		dict.Add(typeof(Zero.ZeroEngine.Base.ResManager.SimMultiLoadFinished), new DelegateValue(Zero_ZeroEngine_Base_ResManager_SimMultiLoadFinished));
		dict.Add(typeof(Zero.ZeroEngine.Base.ResManager.SimABLoadFinished), new DelegateValue(Zero_ZeroEngine_Base_ResManager_SimABLoadFinished));
		dict.Add(typeof(Zero.ZeroEngine.Base.ResSetFinished), new DelegateValue(Zero_ZeroEngine_Base_ResSetFinished));
		// The MELRAVO delegate types are paired with factories whose names begin with XG_. The
		// key, not the factory name, decides which delegate type CreateDelegate can build.
		dict.Add(typeof(MELRAVO.Game.Base.CollisionRange.DestroyHandler), new DelegateValue(XG_Game_Base_CollisionRange_DestroyHandler));
		dict.Add(typeof(MELRAVO.Game.Role.CCMotion.StopHandler), new DelegateValue(XG_Game_Role_CCMotion_StopHandler));
		dict.Add(typeof(MELRAVO.Game.Role.Player.Player.ScaleChangedHandler), new DelegateValue(XG_Game_Role_Player_Player_ScaleChangedHandler));
		dict.Add(typeof(MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler), new DelegateValue(XG_Game_Role_Player_Player_SplitMoveCompletedHandler));
		dict.Add(typeof(MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler), new DelegateValue(XG_Game_Role_Player_Player_EatGrassCompletedHandler));
		// SDKProxy.callback takes no arguments, so its factory uses func.Call().
		dict.Add(typeof(SDKProxy.callback), new DelegateValue(SDKProxy_callback));
		dict.Add(typeof(MELRAVO.Game.Role.Player.PlayerObjectPool.OnLoadedHandler), new DelegateValue(XG_Game_Role_Player_PlayerObjectPool_OnLoadedHandler));
		dict.Add(typeof(MELRAVO.Game.Prop.BubbleObjectPool.OnLoadedHandler), new DelegateValue(XG_Game_Prop_BubbleObjectPool_OnLoadedHandler));
		dict.Add(typeof(MELRAVO.Game.Prop.BubbleObjectPool.OnResetHandler), new DelegateValue(XG_Game_Prop_BubbleObjectPool_OnResetHandler));
	}

	/// <summary>
	/// Looks up the factory for exactly type t and returns its result, typed as System.Delegate so
	/// the caller casts to the concrete type. For example, t = typeof(System.Action&lt;bool&gt;)
	/// returns Action_bool(func). An unregistered type, or any call before Register or after Clear,
	/// logs an error with the type's full name and returns null instead of throwing. A null t makes
	/// TryGetValue throw ArgumentNullException. Each call builds a new closure, so two delegates
	/// made from the same LuaFunction are not equal, and removing one from an event with the other
	/// has no effect.
	/// </summary>
	[NoToLuaAttribute]
	public static System.Delegate CreateDelegate(System.Type t, LuaInterface.LuaFunction func)
	{
		DelegateValue fn = null;

		// TryGetValue does a single lookup and leaves fn null on a miss, so the early return below
		// prevents invoking a null factory.
		if (!dict.TryGetValue(t, out fn))
		{
			Debugger.LogError("Delegate {0} not register", t.FullName);
			return null;
		}
		
		// fn is the factory Register stored for t. The delegate it returns is already an instance
		// of type t, so the caller's cast succeeds.
		return fn(func);
	}

	/// <summary>
	/// Template for the one-argument callbacks below. The closure captures func, so the LuaFunction
	/// stays referenced for as long as the returned delegate is. On each invocation it keeps the
	/// value returned by BeginPCall, pushes the argument onto the state from GetLuaState, and runs
	/// PCall with that value and the argument count. It then passes the same value to EndPCall.
	/// Nothing is read back, so any values the Lua function returns are dropped.
	/// </summary>
	public static System.Delegate Action_GameObject(LuaInterface.LuaFunction func)
	{
		System.Action<UnityEngine.GameObject> fn = delegate(UnityEngine.GameObject param0)
		{
			// top is handed unchanged to PCall and EndPCall here, and also to PopValues in the
			// wrappers that read results. All calls of one invocation share it.
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			// The 1 matches the single push before it. Every wrapper in this class passes exactly
			// as many arguments as it pushed, for example 3 after the three pushes in
			// Application_LogCallback.
			func.PCall(top, 1);
			// Pairs with the BeginPCall above, using the same top value, and is the last step of
			// every pushing wrapper.
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// No-argument delegates skip the BeginPCall sequence entirely and use func.Call(). They
	/// discard the object array it returns, because the delegate returns void.
	/// </summary>
	public static System.Delegate Action(LuaInterface.LuaFunction func)
	{
		System.Action fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Same shape as the Action factory. Only the delegate type differs, and that type is what
	/// makes it assignable where a UnityAction is required.
	/// </summary>
	public static System.Delegate UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Unlike the void wrappers, this one reads a result. After PCall, PopValues(top) collects what
	/// the Lua function returned, and EndPCall runs only after that read. The MemberInfo goes
	/// through PushObject and the untyped filter criteria through PushVarObject, so the Lua
	/// function receives them as its first and second arguments.
	/// </summary>
	public static System.Delegate System_Reflection_MemberFilter(LuaInterface.LuaFunction func)
	{
		System.Reflection.MemberFilter fn = delegate(System.Reflection.MemberInfo param0, System.Object param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			LuaScriptMgr.PushVarObject(l, param1);
			func.PCall(top, 2);
			// Results are collected between PCall and EndPCall. The TypeFilter and InputField
			// wrappers keep the same order.
			System.Object[] objs = func.PopValues(top);
			func.EndPCall(top);
			// The first returned value decides the filter outcome. C# unboxing needs that
			// element's runtime type to be exactly System.Boolean.
			return (System.Boolean)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Same shape as the MemberFilter wrapper, except that the Type argument is pushed with Push
	/// rather than PushObject. The bool result again comes from the first popped value.
	/// </summary>
	public static System.Delegate System_Reflection_TypeFilter(LuaInterface.LuaFunction func)
	{
		System.Reflection.TypeFilter fn = delegate(System.Type param0, System.Object param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.PushVarObject(l, param1);
			func.PCall(top, 2);
			System.Object[] objs = func.PopValues(top);
			func.EndPCall(top);
			return (System.Boolean)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// IAsyncResult is pushed with PushObject, the overload this class also uses for Gesture, WWW,
	/// RectOffset, AxisEventData and List&lt;Vector3&gt; arguments.
	/// </summary>
	public static System.Delegate AsyncCallback(LuaInterface.LuaFunction func)
	{
		System.AsyncCallback fn = delegate(System.IAsyncResult param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The RectTransform goes through Push, as do the other UnityEngine object arguments here such
	/// as Camera, Font and GameObject.
	/// </summary>
	public static System.Delegate RectTransform_ReapplyDrivenProperties(LuaInterface.LuaFunction func)
	{
		UnityEngine.RectTransform.ReapplyDrivenProperties fn = delegate(UnityEngine.RectTransform param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Receives the Camera passed to the callback and forwards it as the single Lua argument.
	/// </summary>
	public static System.Delegate Camera_CameraCallback(LuaInterface.LuaFunction func)
	{
		UnityEngine.Camera.CameraCallback fn = delegate(UnityEngine.Camera param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The float[] goes through PushArray, as do the Vector3[] and UnityEngine.Object[] arguments
	/// further down. The wrapper reads no result back.
	/// </summary>
	public static System.Delegate AudioClip_PCMReaderCallback(LuaInterface.LuaFunction func)
	{
		UnityEngine.AudioClip.PCMReaderCallback fn = delegate(float[] param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushArray(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The Int32 position goes through Push, the same overload used for the other primitive
	/// arguments in this class.
	/// </summary>
	public static System.Delegate AudioClip_PCMSetPositionCallback(LuaInterface.LuaFunction func)
	{
		UnityEngine.AudioClip.PCMSetPositionCallback fn = delegate(System.Int32 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Three pushes in parameter order: message, stack trace string, then LogType. The Lua function
	/// receives them as its first, second and third arguments, and PCall is told 3 to match.
	/// </summary>
	public static System.Delegate Application_LogCallback(LuaInterface.LuaFunction func)
	{
		UnityEngine.Application.LogCallback fn = delegate(System.String param0, System.String param1, UnityEngine.LogType param2)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			LuaScriptMgr.Push(l, param2);
			func.PCall(top, 3);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The font rebuild callback has no parameters, so it uses the direct Call path like Action.
	/// </summary>
	public static System.Delegate Font_FontTextureRebuildCallback(LuaInterface.LuaFunction func)
	{
		UnityEngine.Font.FontTextureRebuildCallback fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Action&lt;Font&gt; follows the GameObject template with a Font argument pushed through Push.
	/// </summary>
	public static System.Delegate Action_Font(LuaInterface.LuaFunction func)
	{
		System.Action<UnityEngine.Font> fn = delegate(UnityEngine.Font param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Getters call func.Call() with no arguments and return the first element of the result array,
	/// unboxed to the getter's type. C# unboxing requires that element's runtime type to match the
	/// target type exactly, here System.Single.
	/// </summary>
	public static System.Delegate DOGetter_float(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.Single> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.Single)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Setters push the new value as the single argument and read nothing back. DOTween calls the
	/// setter with each value it computes while a tween runs, so this wrapper runs once per update
	/// of the tween.
	/// </summary>
	public static System.Delegate DOSetter_float(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.Single> fn = delegate(System.Single param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Int32 counterpart of the float getter: the first element from func.Call() is unboxed to
	/// System.Int32.
	/// </summary>
	public static System.Delegate DOGetter_int(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.Int32> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.Int32)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Int32 setter. It pushes the value with Push and calls the Lua function with one argument.
	/// </summary>
	public static System.Delegate DOSetter_int(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.Int32> fn = delegate(System.Int32 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Unboxes the first result to System.UInt32. A boxed value of any other numeric type does not
	/// unbox to it.
	/// </summary>
	public static System.Delegate DOGetter_uint(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.UInt32> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.UInt32)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// UInt32 setter, following the same push-then-call pattern as the float setter.
	/// </summary>
	public static System.Delegate DOSetter_uint(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.UInt32> fn = delegate(System.UInt32 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Getter for Int64 values, returning the first element of func.Call() unboxed to System.Int64.
	/// </summary>
	public static System.Delegate DOGetter_long(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.Int64> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.Int64)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Int64 setter; the value reaches Lua through the Push overload for its static type.
	/// </summary>
	public static System.Delegate DOSetter_long(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.Int64> fn = delegate(System.Int64 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UInt64 getter, the widest unsigned integer pair registered here.
	/// </summary>
	public static System.Delegate DOGetter_ulong(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.UInt64> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.UInt64)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// UInt64 setter with the same single-argument call.
	/// </summary>
	public static System.Delegate DOSetter_ulong(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.UInt64> fn = delegate(System.UInt64 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// String getter. The first result is cast to System.String, and a null element passes through
	/// as null.
	/// </summary>
	public static System.Delegate DOGetter_string(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.String> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.String)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// String setter; a null string is handed to Push as is.
	/// </summary>
	public static System.Delegate DOSetter_string(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.String> fn = delegate(System.String param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Vector2 getter. The first result must be a boxed UnityEngine.Vector2 for the unbox to
	/// succeed.
	/// </summary>
	public static System.Delegate DOGetter_Vector2(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Vector2> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector2)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Vector2 setter, pushed with Push like the other Unity vector types.
	/// </summary>
	public static System.Delegate DOSetter_Vector2(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Vector2> fn = delegate(UnityEngine.Vector2 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Vector3 getter following the same Call-and-unbox pattern.
	/// </summary>
	public static System.Delegate DOGetter_Vector3(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector3)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Vector3 setter; one push, one argument.
	/// </summary>
	public static System.Delegate DOSetter_Vector3(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = delegate(UnityEngine.Vector3 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Vector4 getter.
	/// </summary>
	public static System.Delegate DOGetter_Vector4(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector4)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Vector4 setter.
	/// </summary>
	public static System.Delegate DOSetter_Vector4(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = delegate(UnityEngine.Vector4 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Quaternion getter; the first result is unboxed to UnityEngine.Quaternion.
	/// </summary>
	public static System.Delegate DOGetter_Quaternion(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Quaternion)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Quaternion setter, using Push like the vector setters.
	/// </summary>
	public static System.Delegate DOSetter_Quaternion(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = delegate(UnityEngine.Quaternion param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Color getter.
	/// </summary>
	public static System.Delegate DOGetter_Color(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Color)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Color setter, pushed with Push.
	/// </summary>
	public static System.Delegate DOSetter_Color(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = delegate(UnityEngine.Color param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Rect getter; it unboxes the first result to UnityEngine.Rect.
	/// </summary>
	public static System.Delegate DOGetter_Rect(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Rect)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Rect is pushed with PushValue, whereas the Vector, Quaternion and Color setters use Push.
	/// The DOTweenLua Rect setter does the same.
	/// </summary>
	public static System.Delegate DOSetter_Rect(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = delegate(UnityEngine.Rect param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushValue(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// RectOffset getter. This is a reference-type cast, so a null first result comes back as null
	/// rather than throwing.
	/// </summary>
	public static System.Delegate DOGetter_RectOffset(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.RectOffset)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// RectOffset goes through PushObject, unlike Rect. The DOTweenLua RectOffset setter matches
	/// this choice.
	/// </summary>
	public static System.Delegate DOSetter_RectOffset(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = delegate(UnityEngine.RectOffset param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Forwards the GameObject argument of TweenPosition.DisappearHandle to Lua as its only
	/// argument.
	/// </summary>
	public static System.Delegate TweenPosition_DisappearHandle(LuaInterface.LuaFunction func)
	{
		TweenPosition.DisappearHandle fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The non-generic DOTweenLua getter returns Double, so the first result is unboxed to
	/// System.Double. Its setter partner below takes a Double as well.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetter(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetter fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.Double)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Pushes the Double value and calls the Lua function with one argument.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetter(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetter fn = delegate(System.Double param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua RectOffset getter. Like the generic one, it casts the first result to RectOffset.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterRectOffset(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRectOffset fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.RectOffset)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Uses PushObject for the RectOffset, matching DOSetter_RectOffset above.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterRectOffset(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRectOffset fn = delegate(UnityEngine.RectOffset param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Rect getter, unboxing to UnityEngine.Rect.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterRect(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterRect fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Rect)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Pushes the Rect with PushValue, the same overload the generic Rect setter uses.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterRect(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterRect fn = delegate(UnityEngine.Rect param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushValue(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Color getter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterColor(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterColor fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Color)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Color setter, pushed with Push.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterColor(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterColor fn = delegate(UnityEngine.Color param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Quaternion getter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterQuaternion(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterQuaternion fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Quaternion)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Quaternion setter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterQuaternion(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterQuaternion fn = delegate(UnityEngine.Quaternion param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector4 getter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector4(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector4 fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector4)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector4 setter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector4(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector4 fn = delegate(UnityEngine.Vector4 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector3 getter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector3(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector3 fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector3)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector3 setter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector3(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector3 fn = delegate(UnityEngine.Vector3 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector2 getter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterVector2(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterVector2 fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (UnityEngine.Vector2)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua Vector2 setter.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterVector2(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterVector2 fn = delegate(UnityEngine.Vector2 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua string getter; the first result is cast to System.String.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOGetterStr(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOGetterStr fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.String)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// DOTweenLua string setter, pushing the string as the only argument.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Lua_DOTweenLua_DOSetterStr(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Lua.DOTweenLua.DOSetterStr fn = delegate(System.String param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Forwards the single string message to Lua and ignores any return value.
	/// </summary>
	public static System.Delegate Core_Utils_PhoneUtilDefine_MsgCallBack(LuaInterface.LuaFunction func)
	{
		Core.Utils.PhoneUtilDefine.MsgCallBack fn = delegate(System.String param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The List&lt;Vector3&gt; goes through PushObject, not PushArray, while the Int32 is pushed
	/// with Push. PCall gets 2 for the two pushes, and Lua receives the list first and the number
	/// second.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Game_AStarPathManager_OnPathVectorDelegate(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Game.AStarPathManager.OnPathVectorDelegate fn = delegate(System.Collections.Generic.List<UnityEngine.Vector3> param0, System.Int32 param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			LuaScriptMgr.Push(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Network status callback. Its single string argument is passed through Push.
	/// </summary>
	public static System.Delegate Base_Net_NetStatusCallback(LuaInterface.LuaFunction func)
	{
		Base.Net.NetStatusCallback fn = delegate(System.String param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The WWW argument is pushed with PushObject rather than Push.
	/// </summary>
	public static System.Delegate Action_WWW(LuaInterface.LuaFunction func)
	{
		System.Action<UnityEngine.WWW> fn = delegate(UnityEngine.WWW param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two strings are pushed in parameter order, so the Lua function receives param0 then param1.
	/// PCall is told 2.
	/// </summary>
	public static System.Delegate Action_string_string(LuaInterface.LuaFunction func)
	{
		System.Action<System.String, System.String> fn = delegate(System.String param0, System.String param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// This delegate type receives a single GameObject, which is pushed with Push like the other
	/// GameObject callbacks.
	/// </summary>
	public static System.Delegate Zero_UI_Event_UEventListener_VoidDelegate(LuaInterface.LuaFunction func)
	{
		Zero.UI.Event.UEventListener.VoidDelegate fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Action&lt;ulong&gt;: the UInt64 goes through Push and the Lua function gets one argument.
	/// </summary>
	public static System.Delegate Action_ulong(LuaInterface.LuaFunction func)
	{
		System.Action<System.UInt64> fn = delegate(System.UInt64 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The untyped object argument goes through PushVarObject, the overload this class uses for
	/// every System.Object parameter.
	/// </summary>
	public static System.Delegate Zero_Game_Role_LogicCtrl_EndWayCallBack(LuaInterface.LuaFunction func)
	{
		Zero.Game.Role.LogicCtrl.EndWayCallBack fn = delegate(System.Object param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushVarObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The Vector3[] goes through PushArray, matching the other array arguments in this class.
	/// </summary>
	public static System.Delegate Zero_Game_Role_LogicCtrl_StartPathCallBack(LuaInterface.LuaFunction func)
	{
		Zero.Game.Role.LogicCtrl.StartPathCallBack fn = delegate(UnityEngine.Vector3[] param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushArray(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Parameterless delegate, handled with a direct func.Call().
	/// </summary>
	public static System.Delegate Game_Manager_SmoothFollowManager_VoidDelegate(LuaInterface.LuaFunction func)
	{
		Game.Manager.SmoothFollowManager.VoidDelegate fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Pushes a UnityEngine.Object (not a GameObject) with Push.
	/// </summary>
	public static System.Delegate Game_Manager_SmoothFollowManager_CallBack(LuaInterface.LuaFunction func)
	{
		Game.Manager.SmoothFollowManager.CallBack fn = delegate(UnityEngine.Object param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Gesture pattern shared by the EasyTouch wrappers below. There is one factory per handler
	/// type because each type is a distinct key, even where the signatures are identical.
	/// </summary>
	public static System.Delegate EasyTouch_TouchCancelHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchCancelHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger cancel handler; same Gesture pushing as the single-finger cancel.
	/// </summary>
	public static System.Delegate EasyTouch_Cancel2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.Cancel2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Touch start: the Gesture is forwarded unchanged as the only Lua argument.
	/// </summary>
	public static System.Delegate EasyTouch_TouchStartHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchStartHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Touch down handler, identical in shape to touch start.
	/// </summary>
	public static System.Delegate EasyTouch_TouchDownHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchDownHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Touch up handler.
	/// </summary>
	public static System.Delegate EasyTouch_TouchUpHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchUpHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Single tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_SimpleTapHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SimpleTapHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Double tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_DoubleTapHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DoubleTapHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Long tap start handler. The long tap start, ongoing and end events each get their own
	/// factory because their delegate types differ.
	/// </summary>
	public static System.Delegate EasyTouch_LongTapStartHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTapStartHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Ongoing long tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_LongTapHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTapHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Long tap end handler.
	/// </summary>
	public static System.Delegate EasyTouch_LongTapEndHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTapEndHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Drag start handler.
	/// </summary>
	public static System.Delegate EasyTouch_DragStartHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DragStartHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Ongoing drag handler. DragHandler is its own delegate type and key, separate from drag start
	/// and drag end, and it forwards its Gesture the same way.
	/// </summary>
	public static System.Delegate EasyTouch_DragHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DragHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Drag end handler.
	/// </summary>
	public static System.Delegate EasyTouch_DragEndHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DragEndHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Swipe start handler.
	/// </summary>
	public static System.Delegate EasyTouch_SwipeStartHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SwipeStartHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Ongoing swipe handler.
	/// </summary>
	public static System.Delegate EasyTouch_SwipeHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SwipeHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Swipe end handler.
	/// </summary>
	public static System.Delegate EasyTouch_SwipeEndHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SwipeEndHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Start of the two-finger touch handlers. They still receive one Gesture argument, as the
	/// single-finger ones do.
	/// </summary>
	public static System.Delegate EasyTouch_TouchStart2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchStart2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger touch down handler.
	/// </summary>
	public static System.Delegate EasyTouch_TouchDown2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchDown2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger touch up handler.
	/// </summary>
	public static System.Delegate EasyTouch_TouchUp2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TouchUp2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger single tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_SimpleTap2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SimpleTap2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger double tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_DoubleTap2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DoubleTap2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger long tap start handler.
	/// </summary>
	public static System.Delegate EasyTouch_LongTapStart2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTapStart2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger ongoing long tap handler.
	/// </summary>
	public static System.Delegate EasyTouch_LongTap2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTap2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger long tap end handler.
	/// </summary>
	public static System.Delegate EasyTouch_LongTapEnd2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.LongTapEnd2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Twist handler. Like the pinch handlers below, it receives only the Gesture, via PushObject.
	/// </summary>
	public static System.Delegate EasyTouch_TwistHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TwistHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Twist end handler.
	/// </summary>
	public static System.Delegate EasyTouch_TwistEndHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.TwistEndHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pinch handler. Pinch, pinch in, pinch out and pinch end each have their own type and key.
	/// </summary>
	public static System.Delegate EasyTouch_PinchHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.PinchHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pinch in handler.
	/// </summary>
	public static System.Delegate EasyTouch_PinchInHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.PinchInHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pinch out handler.
	/// </summary>
	public static System.Delegate EasyTouch_PinchOutHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.PinchOutHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pinch end handler.
	/// </summary>
	public static System.Delegate EasyTouch_PinchEndHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.PinchEndHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger drag start handler.
	/// </summary>
	public static System.Delegate EasyTouch_DragStart2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DragStart2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger ongoing drag handler.
	/// </summary>
	public static System.Delegate EasyTouch_Drag2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.Drag2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger drag end handler.
	/// </summary>
	public static System.Delegate EasyTouch_DragEnd2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.DragEnd2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger swipe start handler.
	/// </summary>
	public static System.Delegate EasyTouch_SwipeStart2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SwipeStart2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger ongoing swipe handler.
	/// </summary>
	public static System.Delegate EasyTouch_Swipe2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.Swipe2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two-finger swipe end handler.
	/// </summary>
	public static System.Delegate EasyTouch_SwipeEnd2FingersHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.SwipeEnd2FingersHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The only EasyTouch handler without a Gesture. It takes no arguments and uses func.Call().
	/// </summary>
	public static System.Delegate EasyTouch_EasyTouchIsReadyHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.EasyTouchIsReadyHandler fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Over-UI-element handler, forwarding its Gesture with PushObject.
	/// </summary>
	public static System.Delegate EasyTouch_OverUIElementHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.OverUIElementHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UI element touch up handler, last of the EasyTouch factories.
	/// </summary>
	public static System.Delegate EasyTouch_UIElementTouchUpHandler(LuaInterface.LuaFunction func)
	{
		EasyTouch.UIElementTouchUpHandler fn = delegate(Gesture param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Unboxes the first result to System.Double, like the DOTweenLua getter.
	/// </summary>
	public static System.Delegate DOGetter_double(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOGetter<System.Double> fn = delegate()
		{
			System.Object[] objs = func.Call();
			return (System.Double)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// Pushes the Double and calls the Lua function with one argument.
	/// </summary>
	public static System.Delegate DOSetter_double(LuaInterface.LuaFunction func)
	{
		DG.Tweening.Core.DOSetter<System.Double> fn = delegate(System.Double param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Receives a single GameObject, pushed with Push.
	/// </summary>
	public static System.Delegate Zero_UI_UButton_VoidDelegate(LuaInterface.LuaFunction func)
	{
		Zero.UI.UButton.VoidDelegate fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Two arguments with different push overloads: the GameObject through Push and the
	/// AxisEventData through PushObject. PCall is told 2.
	/// </summary>
	public static System.Delegate Zero_UI_UButton_MoveDelegate(LuaInterface.LuaFunction func)
	{
		Zero.UI.UButton.MoveDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.EventSystems.AxisEventData param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.PushObject(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pushes the GameObject and the bool in order, so Lua receives (gameObject, flag).
	/// </summary>
	public static System.Delegate Zero_UI_UButton_ParamDelegate(LuaInterface.LuaFunction func)
	{
		Zero.UI.UButton.ParamDelegate fn = delegate(UnityEngine.GameObject param0, System.Boolean param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Third wrapper that reads a result. It pushes the current text, the character index and the
	/// typed char, then returns the first popped value unboxed to System.Char. InputField uses the
	/// returned char as the character to insert, so the Lua function's first result must arrive as
	/// a boxed char.
	/// </summary>
	public static System.Delegate UnityEngine_UI_InputField_OnValidateInput(LuaInterface.LuaFunction func)
	{
		UnityEngine.UI.InputField.OnValidateInput fn = delegate(System.String param0, System.Int32 param1, System.Char param2)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			LuaScriptMgr.Push(l, param2);
			func.PCall(top, 3);
			System.Object[] objs = func.PopValues(top);
			func.EndPCall(top);
			return (System.Char)objs[0];
		};
		return fn;
	}


	/// <summary>
	/// UnityAction&lt;string&gt;: one string argument pushed with Push.
	/// </summary>
	public static System.Delegate UnityAction_string(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction<System.String> fn = delegate(System.String param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UnityAction&lt;bool&gt;: one bool argument.
	/// </summary>
	public static System.Delegate UnityAction_bool(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction<System.Boolean> fn = delegate(System.Boolean param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pushes the bool with Push and the untyped object with PushVarObject, giving Lua two
	/// arguments.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Game_AssetLoadDict_LoadHandle(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Game.AssetLoadDict.LoadHandle fn = delegate(System.Boolean param0, System.Object param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.PushVarObject(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Action&lt;bool&gt; wrapper. The shape matches UnityAction&lt;bool&gt;, but this is a
	/// separate delegate type and key.
	/// </summary>
	public static System.Delegate Action_bool(LuaInterface.LuaFunction func)
	{
		System.Action<System.Boolean> fn = delegate(System.Boolean param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The LoadResult argument goes through PushObject.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResManager_LoadFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResManager.LoadFinished fn = delegate(Zero.ZeroEngine.Base.LoadResult param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Forwards the loaded GameObject to Lua with Push.
	/// </summary>
	public static System.Delegate Zero_UI_UIResLoadMgr_UILoadFinished(LuaInterface.LuaFunction func)
	{
		Zero.UI.UIResLoadMgr.UILoadFinished fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The first argument is already a LuaTable and is pushed back with Push alongside the
	/// GameObject. PCall gets 2.
	/// </summary>
	public static System.Delegate Zero_UI_UMultiImageText_VoidDelegate(LuaInterface.LuaFunction func)
	{
		Zero.UI.UMultiImageText.VoidDelegate fn = delegate(LuaInterface.LuaTable param0, UnityEngine.GameObject param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UnityAction&lt;Vector2&gt;: one Vector2 argument.
	/// </summary>
	public static System.Delegate UnityAction_Vector2(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> fn = delegate(UnityEngine.Vector2 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UnityAction&lt;Vector3&gt;: one Vector3 argument.
	/// </summary>
	public static System.Delegate UnityAction_Vector3(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction<UnityEngine.Vector3> fn = delegate(UnityEngine.Vector3 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// UnityAction&lt;int&gt;: one Int32 argument.
	/// </summary>
	public static System.Delegate UnityAction_int(LuaInterface.LuaFunction func)
	{
		UnityEngine.Events.UnityAction<System.Int32> fn = delegate(System.Int32 param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Single UnityEngine.Object result, pushed with Push.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResManager_SimLoadFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResManager.SimLoadFinished fn = delegate(UnityEngine.Object param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pushes the loaded object with Push and the extra untyped value with PushVarObject, so Lua
	/// receives both in that order.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResManager_SimLoadWithParamFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResManager.SimLoadWithParamFinished fn = delegate(UnityEngine.Object param0, System.Object param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.PushVarObject(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The UnityEngine.Object[] goes through PushArray.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResManager_SimMultiLoadFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResManager.SimMultiLoadFinished fn = delegate(UnityEngine.Object[] param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushArray(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Pushes the loaded object and its AssetBundle, both with Push.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResManager_SimABLoadFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResManager.SimABLoadFinished fn = delegate(UnityEngine.Object param0, UnityEngine.AssetBundle param1)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// The ResSetParam argument goes through PushObject.
	/// </summary>
	public static System.Delegate Zero_ZeroEngine_Base_ResSetFinished(LuaInterface.LuaFunction func)
	{
		Zero.ZeroEngine.Base.ResSetFinished fn = delegate(Zero.ZeroEngine.Base.ResSetParam param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.PushObject(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Passes the CollisionRange instance to Lua with Push.
	/// </summary>
	public static System.Delegate XG_Game_Base_CollisionRange_DestroyHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Base.CollisionRange.DestroyHandler fn = delegate(MELRAVO.Game.Base.CollisionRange param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Passes the CCMotion instance to Lua with Push.
	/// </summary>
	public static System.Delegate XG_Game_Role_CCMotion_StopHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Role.CCMotion.StopHandler fn = delegate(MELRAVO.Game.Role.CCMotion param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Three arguments in order, a Player followed by two Single values, so PCall is told 3.
	/// </summary>
	public static System.Delegate XG_Game_Role_Player_Player_ScaleChangedHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Role.Player.Player.ScaleChangedHandler fn = delegate(MELRAVO.Game.Role.Player.Player param0, System.Single param1, System.Single param2)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			LuaScriptMgr.Push(l, param1);
			LuaScriptMgr.Push(l, param2);
			func.PCall(top, 3);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Forwards the Player instance as the only argument.
	/// </summary>
	public static System.Delegate XG_Game_Role_Player_Player_SplitMoveCompletedHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Role.Player.Player.SplitMoveCompletedHandler fn = delegate(MELRAVO.Game.Role.Player.Player param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Same single-Player shape as the split-move handler, but registered under its own delegate
	/// type.
	/// </summary>
	public static System.Delegate XG_Game_Role_Player_Player_EatGrassCompletedHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Role.Player.Player.EatGrassCompletedHandler fn = delegate(MELRAVO.Game.Role.Player.Player param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Parameterless SDKProxy callback, run through func.Call().
	/// </summary>
	public static System.Delegate SDKProxy_callback(LuaInterface.LuaFunction func)
	{
		SDKProxy.callback fn = delegate()
		{
			func.Call();
		};
		return fn;
	}


	/// <summary>
	/// Forwards the loaded GameObject with Push.
	/// </summary>
	public static System.Delegate XG_Game_Role_Player_PlayerObjectPool_OnLoadedHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Role.Player.PlayerObjectPool.OnLoadedHandler fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Same GameObject-only shape as the player pool handler, but a distinct key.
	/// </summary>
	public static System.Delegate XG_Game_Prop_BubbleObjectPool_OnLoadedHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Prop.BubbleObjectPool.OnLoadedHandler fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Reset handler for the same pool type, also receiving one GameObject.
	/// </summary>
	public static System.Delegate XG_Game_Prop_BubbleObjectPool_OnResetHandler(LuaInterface.LuaFunction func)
	{
		MELRAVO.Game.Prop.BubbleObjectPool.OnResetHandler fn = delegate(UnityEngine.GameObject param0)
		{
			int top = func.BeginPCall();
			System.IntPtr l = func.GetLuaState();
			LuaScriptMgr.Push(l, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return fn;
	}


	/// <summary>
	/// Empties the map shared with Register and CreateDelegate. Afterwards every CreateDelegate
	/// call logs and returns null until Register runs again, and Register can then run without
	/// hitting duplicate keys. Delegates created earlier keep working, since they capture their
	/// LuaFunction and never consult the map.
	/// </summary>
	public static void Clear()
	{
		dict.Clear();
	}

	/// <summary>
	/// The signature every factory above shares: a LuaFunction in, a System.Delegate out. Register
	/// relies on it to convert each factory method group into a map value, so a factory with any
	/// other signature cannot be stored.
	/// </summary>
	private delegate System.Delegate DelegateValue(LuaInterface.LuaFunction func);
}
