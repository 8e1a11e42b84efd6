/*
 * Sets up a playable test character. In Awake it makes sure a camera exists, instantiates the
 * URoot prefab, builds an on-screen joystick from the JoyStick prefab's two child images, creates
 * EasyTouch, attaches camera following and a LogicCtrl, and configures the Animator. Each Update
 * feeds the normalized joystick axes to LogicCtrl.joyDir, sends a left click on the Ground1 layer
 * to GoToPosition, and eases the animator's speed parameter toward 1 while walking or toward 0
 * when idle. OnDestroy destroys URoot, the camera object, the EasyTouch object and any object
 * named InputManager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Zero.PaoDitu
{
	public class TestRM : MonoBehaviour
	{
		GameObject mainCamGO;

		GameObject _joystickGo;
		Sprite _background;
		Sprite _thumbicon;
		EasyTouch _easyTouch;
		ETCJoystick _joyStick;
		LogicCtrl Ctrl;
		void Start()
		{


		}

		void Awake()
		{
			if (Camera.main != null)
			{
				mainCamGO = Camera.main.gameObject;
			}
			else
			{
				mainCamGO = new GameObject("main Camera", typeof(Camera));
			}

			_uroot = Instantiate(Resources.Load("Prefabs/URoot")) as GameObject;
			_uroot.name = "URoot";

			GameObject _loadGo = Instantiate(Resources.Load("Zero/UI/Module/JoyStick/JoyStick")) as GameObject;
			// Sprites are read from the prefab's first child (background) and second child (thumb)
			// before the prefab instance is destroyed below.
			if (_background == null)
			{
				_background = _loadGo.transform.GetChild(0).GetComponent<Image>().sprite;
			}
			if (_thumbicon == null)
			{
				_thumbicon = _loadGo.transform.GetChild(1).GetComponent<Image>().sprite;
			}



			_easyTouch = (new GameObject("EasyTouch")).AddComponent<EasyTouch>();
			EasyTouch.SetIgnoreLayer(4);
			EasyTouch.On_SimpleTap += Tap;


			_joystickGo = _loadGo.transform.GetChild(0).gameObject;
			GameObject _thumbImg = _loadGo.transform.GetChild(1).gameObject;
			_joystickGo.name = "JoyStickLayer";
			// The joystick is reparented under whichever Canvas FindObjectOfType returns, so the
			// scene needs at least one Canvas by this point.
			_joystickGo.transform.SetParent(FindObjectOfType<Canvas>().transform);
			_thumbImg.transform.SetParent(_joystickGo.transform, false);
			_thumbImg.GetComponent<Image>().preserveAspect = true;
			_thumbImg.GetComponent<Image>().rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 80);
			_thumbImg.GetComponent<Image>().rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 80);

			_joystickGo.AddComponent<CanvasGroup>();
			_joyStick = _joystickGo.AddComponent<ETCJoystick>();
			_joystickGo.GetComponent<ETCJoystick>().thumb = _thumbImg.transform as RectTransform;

			_joystickGo.GetComponent<Image>().preserveAspect = true;
			_joystickGo.GetComponent<Image>().rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 130);
			_joystickGo.GetComponent<Image>().rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 130);

			_joystickGo.GetComponent<CanvasGroup>().hideFlags = HideFlags.HideInInspector;
			_joystickGo.GetComponent<CanvasRenderer>().hideFlags = HideFlags.HideInInspector;

			// The prefab shell is destroyed only after both children have been moved out of it.
			DestroyImmediate(_loadGo);

			_easyTouch.enable2FingersGesture = false;
			_easyTouch.autoSelect = false;
			_easyTouch.enableSimulation = false;
			_joystickGo.transform.SetSiblingIndex(1);
			_joyStick.enableKeySimulation = true;
			_joyStick.IsNoOffsetThumb = true;
			_joyStick.anchor = ETCBase.RectAnchor.BottomLeft;
			_joyStick.anchorOffet = new Vector2(100, 80);
			_joystickGo.transform.localScale = Vector3.one * 1.6f;
			
			_easyTouch.enableUIMode = false;


			// hero_followObject is static, so the follow target is set for every CameraFollow, not
			// only the one added here.
			CameraFollow.hero_followObject = this.gameObject;
			if (!mainCamGO.GetComponent<CameraFollow>())
				mainCamGO.AddComponent<CameraFollow>();

			Ctrl = gameObject.AddComponent<LogicCtrl>();

			// An Animator must already be on this object; root motion is turned off so that only
			// LogicCtrl moves it.
			_anim = gameObject.GetComponent<Animator>();
			_anim.applyRootMotion = false;
			_anim.cullingMode = AnimatorCullingMode.AlwaysAnimate;
		}

        void OnDestroy()
		{
			if (_uroot)
				DestroyImmediate(_uroot);
			if (mainCamGO)
				DestroyImmediate(mainCamGO);
			if (_easyTouch)
				DestroyImmediate(_easyTouch.gameObject);
			if (GameObject.Find("InputManager"))
				DestroyImmediate(GameObject.Find("InputManager"));
		}

		Vector3 _joy;
		Animator _anim;

		float _tospeed;

		void Update()
		{
			// The stick's x axis maps to world x and its y axis to world z; after normalizing, any
			// non-zero push gives a unit-length direction.
			_joy = new Vector3(_joyStick.axisX.axisValue, 0, _joyStick.axisY.axisValue);
			Ctrl.joyDir = _joy.normalized;

			if (Input.GetMouseButtonDown(0) && mainCamGO != null)
			{
				Ray ray = mainCamGO.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;

				if (Physics.Raycast(ray, out hit, float.MaxValue, 1 << LayerMask.NameToLayer("Ground1")))
				{
					Ctrl.GoToPosition(hit.point);
				}
			}


			if (_anim.isActiveAndEnabled && _anim.runtimeAnimatorController)
			{
				// The parameter moves 0.25 per frame. For example, 0.5 while walking becomes 0.75
				// this frame and 1 the next, and a full ramp from 0 takes four frames.
				_tospeed = _anim.GetFloat("speed");
				if (Ctrl.walking)
				{
					if (_tospeed < 1)
					{
						_tospeed += 0.25f;
						if (_tospeed > 1)
						{
							_tospeed = 1;
						}
					}
				}
				else
				{
					if (_tospeed > 0)
					{
						_tospeed -= 0.25f;
						if (_tospeed < 0)
						{
							_tospeed = 0;
						}
					}
				}
				_anim.SetFloat("speed", _tospeed);
			}
		}
		GameObject _uroot;
		void Tap(Gesture gesture) {
		}
	}
}
