/*
 * Builds an on-screen joystick and touch input from a prefab loaded through ResManager, and passes
 * touches and scene raycasts on to Lua functions in the Manual table. Init starts the load, the
 * Done callback builds the joystick and sets _inited, and Dispose tears everything down or cancels
 * a load that is still pending. Callers learn that setup has finished through "Manual.Done", not
 * through a return value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Utils;

namespace Zero.Game
{
	/// <summary>
	/// 用户控制操作类
	/// </summary>
	public class ManualCtrl
	{
		private ManualCtrl ()
		{
		}

		private static ManualCtrl _instance = null;

		/// <summary>
		/// Inits the resource only once.
		/// </summary>
		public void Init ()
		{
			// Calling Init again after a successful setup only repeats the Lua notification;
			// nothing is reloaded.
			if (_inited) {
				LuaScriptMgr.Instance.CallLuaFunction ("Manual.Done");
				return;
			}
			
			_background = null;
			_thumbicon = null;
			
			ResManager.Instance.LoadRes ("Zero/UI/Module/JoyStick/JoyStick", Done);
		}

		/// <summary>
		/// If the load fails, _inited stays false and no notification reaches Lua.
		/// </summary>
		private void Done (LoadResult lr)
		{
			if (lr.item != null) {
				_joyItem = lr.item;
				GameObject joysticLayerGO = lr.item.res as GameObject;
				
				if (_background == null) {
					// The background and thumb sprites are read from the prefab's first and second
					// children before the prefab is copied.
					_background = joysticLayerGO.transform.GetChild (0).GetComponent<Image> ().sprite;
				}
				if (_thumbicon == null) {
					_thumbicon = joysticLayerGO.transform.GetChild (1).GetComponent<Image> ().sprite;
				}
				
				// Works on an instantiated copy so the loaded prefab itself stays unchanged.
				joysticLayerGO = GameObject.Instantiate (joysticLayerGO);
				
				//EasyTouch
				_easyTouch = (new GameObject ("EasyTouch")).AddComponent<EasyTouch> ();
				EasyTouch.SetIgnoreLayer (4);
				EasyTouch.On_TouchStart += TouchStart;
				EasyTouch.On_TouchDown += Touch;
				EasyTouch.On_TouchUp += TouchEnd;
				
				// The joystick is moved under the first Canvas found and the thumb under the
				// joystick. This leaves the copied root empty, so it can be destroyed further
				// down.
				_joystickGo = joysticLayerGO.transform.GetChild (0).gameObject;
				GameObject thumb = joysticLayerGO.transform.GetChild (1).gameObject;
				
				_joystickGo.name = "JoyStickLayer";
				_joystickGo.transform.SetParent (UnityEngine.Object.FindObjectOfType<Canvas> ().transform);
				thumb.transform.SetParent (_joystickGo.transform, false);
				
				Image thumbImage = thumb.GetComponent<Image> ();
				thumbImage.preserveAspect = true;
				// The thumb is sized 80 by 80 and the base 130 by 130, both with aspect ratio
				// preserved.
				thumbImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 80);
				thumbImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 80);
				
				_joystickGo.AddComponent<CanvasGroup> ();
				
				_joyStick = _joystickGo.AddComponent<ETCJoystick> ();
				_joyStick.thumb = thumb.transform as RectTransform;
				
				Image joyStickImage = _joystickGo.GetComponent<Image> ();
				joyStickImage.preserveAspect = true;
				joyStickImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 130);
				joyStickImage.rectTransform.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 130);
				
				_joystickGo.GetComponent<CanvasGroup> ().hideFlags = HideFlags.HideInInspector;
				_joystickGo.GetComponent<CanvasRenderer> ().hideFlags = HideFlags.HideInInspector;
				
				// The joystick starts disabled and hidden; the JoyStick property gives access to
				// change this.
				_joyStick.activated = false;
				_joyStick.visible = false;
				
				UnityEngine.Object.DestroyImmediate (joysticLayerGO);
				
				_inited = true;
				LuaScriptMgr.Instance.CallLuaFunction ("Manual.Done");			
			}
		}

		public EasyTouch easyTouch {
			get {
				return _easyTouch;
			}
		}

		public ETCJoystick JoyStick {
			get {
				return _joyStick;
			}
		}

		public GameObject JoyStickGo {
			get {
				return _joystickGo;
			}
		}

		public static ManualCtrl Instance {
			get { 
				if (_instance != null) {
					return _instance;	
				} else { 
					_instance = new ManualCtrl ();
					return _instance;		
				}
			}
		}

		/// <summary>
		/// Reverses Done: unhooks the touch events, destroys both created objects and clears
		/// _inited so that Init loads again. If setup has not finished, it cancels the pending load
		/// instead.
		/// </summary>
		public void Dispose ()
		{
			if (_inited) {
				EasyTouch.On_TouchStart -= TouchStart;
				EasyTouch.On_TouchDown -= Touch;
				EasyTouch.On_TouchUp -= TouchEnd;
				UnityEngine.Object.DestroyImmediate (_joystickGo);
				UnityEngine.Object.DestroyImmediate (_easyTouch.gameObject);
				_inited = false;
			} else {
				ResManager.Instance.CancelLoadRes ("Zero/UI/Module/JoyStick/JoyStick", Done);
			}
			// The reference from the joystick load is released whether or not setup finished.
			if (_joyItem != null) {
				_joyItem.ReleaseRef ();
				_joyItem = null; 
			}
		}

		void TouchStart (Gesture gesture)
		{
			LuaScriptMgr.Instance.CallLuaFunction ("Manual.TouchStart", gesture);
		}

		void Touch (Gesture gesture)
		{
			LuaScriptMgr.Instance.CallLuaFunction ("Manual.Touch", gesture);
		}

		void TouchEnd (Gesture gesture)
		{
			LuaScriptMgr.Instance.CallLuaFunction ("Manual.TouchEnd", gesture);
		}

		public void CastRay (Vector2 sceenPoint, int mask)
		{
			if (Camera.main != null) {
				Ray ray = Camera.main.ScreenPointToRay (sceenPoint);
				// A sphere cast of radius 0.3 with no distance limit; every hit along the ray goes
				// to Lua together with the screen point.
				RaycastHit[] hits = Physics.SphereCastAll (ray, 0.3f, float.PositiveInfinity, mask);
				LuaScriptMgr.Instance.CallLuaFunction ("Manual.RayList", sceenPoint, hits);
			} else {
				Logger.Warning ("None Main Camera");
			}
		}

		//光线投射到地面
		public void RayGround (Vector2 sceenPoint, int mask)
		{
			if (Camera.main != null) {
				Ray ray = Camera.main.ScreenPointToRay (sceenPoint);				
				RaycastHit hit;
				// Only the first hit is reported, and Lua is called only when something was hit.
				if (Physics.Raycast (ray, out hit, float.MaxValue, mask)) {
					LuaScriptMgr.Instance.CallLuaFunction ("Manual.RayGround", hit);
				}
			} else {
				Logger.Warning ("None Main Camera");
			}
		}

		private Sprite _background;
		private Sprite _thumbicon;
		private ResItem _joyItem;
		private EasyTouch _easyTouch;
		private ETCJoystick _joyStick;
		private GameObject _joystickGo;
		private bool _inited = false;
	}
}
