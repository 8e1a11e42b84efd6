/*
 * Builds and owns an on-screen joystick for the single lazily created instance. Init starts a load
 * of the joystick prefab through ResManager, and JoyStickLoadDone then copies it, moves its
 * background and thumb under the scene's Canvas, attaches an EasyTouch object and an ETCJoystick,
 * and marks the control initialised. Until that callback has run, JoyStick, easyTouch and
 * JoyStickGo are null and SetActive throws. Dispose undoes the setup if loading finished, or
 * cancels the pending load if not, and releases the loaded resource reference in both cases.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Game;

namespace Zero.Game.BallRole.Ball
{
    public class EasyTouchControl
    {
        /// <summary>
        /// Private, so Instance is the only way to obtain an object.
        /// </summary>
        EasyTouchControl()
        {
            
        }

        private static EasyTouchControl _instance = null;

        private EasyTouch _easyTouch;

        private ETCJoystick _joyStick;
        private GameObject _joystickGo;

        private bool _inited = false;

        private Sprite _background = null;
        private Sprite _thumbicon = null;
        private ResItem _joyItem;

        public EasyTouch easyTouch 
        {
            get{ return _easyTouch; }
        }

        public ETCJoystick JoyStick
        {
            get{ return _joyStick; }
        }

        public GameObject JoyStickGo
        {
            get { return _joystickGo; }
        }

        public static EasyTouchControl Instance
        {
            get
            {
                if (_instance != null )
                {
                    
                }
                else
                {
                    _instance = new EasyTouchControl();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 初始化摇杆
        /// </summary>
        public void Init()
        {
            // Returns at once after a finished setup; only JoyStickLoadDone sets _inited.
            if (_inited) {
                return;
            }

            // Cleared so the load callback reads the sprites from the prefab again.
            _background = null;
            _thumbicon = null;

            ResManager.Instance.LoadRes("XG/UI/Module/JoyStick/JoyStick", JoyStickLoadDone, null, LoadPriority.Normal);
        }

        private void JoyStickLoadDone(LoadResult lr)
        {
            // A null item leaves everything uninitialised, so a later Dispose takes the cancel
            // path.
            if (lr.item != null)
            {
                _joyItem = lr.item;
                var joyStickGo = _joyItem.res as GameObject;
                // Sprites are read from children 0 and 1 of the loaded prefab itself, before any
                // copy is made.
                if (_background == null)
                {
                    _background = joyStickGo.transform.GetChild(0).GetComponent<Image>().sprite;
                }
                if (_thumbicon == null)
                {
                    _thumbicon = joyStickGo.transform.GetChild(1).GetComponent<Image>().sprite;
                }
                // Works on a copy so the loaded asset is left unchanged; the copy's root is
                // destroyed further down once its two children have been moved out.
                joyStickGo = GameObject.Instantiate(joyStickGo) as GameObject;
               

                _easyTouch = new GameObject("EasyTouch").AddComponent<EasyTouch>();

                EasyTouch.SetIgnoreLayer(4);

                // These are static events, so Dispose must remove the same three handlers, or they
                // stay subscribed after the objects are destroyed.
                EasyTouch.On_TouchStart += TouchStart;
                EasyTouch.On_TouchDown += Touch;
                EasyTouch.On_TouchUp += TouchEnd;

                // Both children are taken by index before any reparenting, so index 1 is still the
                // thumb.
                _joystickGo = joyStickGo.transform.GetChild(0).gameObject;
                GameObject thumb = joyStickGo.transform.GetChild(1).gameObject;
                _joystickGo.name = "JoyStickLayer";
                // Parents to whichever Canvas FindObjectOfType returns first; with no Canvas in
                // the scene this line throws.
                _joystickGo.transform.SetParent(GameObject.FindObjectOfType<Canvas>().transform);
                // With false the thumb keeps its local position, rotation and scale under its new
                // parent.
                thumb.transform.SetParent(_joystickGo.transform,false);

                _joystickGo.AddComponent<CanvasGroup>();
                _joyStick = _joystickGo.AddComponent<ETCJoystick>();
                _joystickGo.GetComponent<ETCJoystick>().thumb = thumb.transform as RectTransform;

                _joystickGo.GetComponent<CanvasGroup>().hideFlags = HideFlags.HideInInspector;
                _joystickGo.GetComponent<CanvasRenderer>().hideFlags = HideFlags.HideInInspector;
                // Only the empty root of the copy is destroyed here, because both children were
                // moved out above.
                GameObject.DestroyImmediate(joyStickGo);
                _inited = true;
                // When this object exists it becomes the joystick's userArea; otherwise userArea
                // is left unset.
                GameObject rect = GameObject.Find("URoot/Canvas/NickLayer/JoyStickRect");
                if (rect != null)
                {
                    _joyStick.userArea = rect.GetComponent<RectTransform>();
                }

                _easyTouch.enable2FingersGesture = false;
                _easyTouch.autoSelect = false;
                _easyTouch.enableSimulation = false;

                _joystickGo.transform.SetSiblingIndex(1);
                _joyStick.enableKeySimulation = true;
                _joyStick.IsNoOffsetThumb = true;
                _joyStick.joystickType = ETCJoystick.JoystickType.Dynamic;
                _joyStick.joystickArea = ETCJoystick.JoystickArea.UserDefined;
                _joystickGo.transform.localScale = Vector3.one;
                _easyTouch.enableUIMode = false;
                _joyStick.activated = true;
                _joyStick.visible = false;
            }
        }

        private void TouchStart(Gesture gesture)
        {
            
        }

        private void Touch(Gesture gesture)
        {
        }

        private void TouchEnd(Gesture gesture)
        {
        }

        /// <summary>
        /// 激活关闭摇杆
        /// </summary>
        /// <param name="isActive"></param>
        public void SetActive(bool isActive)
        {
            // Needs a finished load; before that _joyStick is null.
            _joyStick.activated = isActive;
        }

        /// <summary>
        /// 释放摇杆
        /// </summary>
        public void Dispose()
        {
            // A finished setup is torn down; otherwise a load may still be pending, so it is
            // cancelled with the same path and callback that Init used.
            if (_inited)
            {
                EasyTouch.On_TouchStart -= TouchStart;
                EasyTouch.On_TouchDown -= Touch;
                EasyTouch.On_TouchUp -= TouchEnd;
                GameObject.DestroyImmediate(_joystickGo);
                GameObject.DestroyImmediate(_easyTouch.gameObject);
                _inited = false;
            }
            else
            {
                ResManager.Instance.CancelLoadRes("XG/UI/Module/JoyStick/JoyStick", JoyStickLoadDone);
            }
            // Runs on both paths and is then set to null, so a second Dispose does not release the
            // reference again.
            if (_joyItem != null)
            {
                _joyItem.ReleaseRef();
                _joyItem = null;
            }
        }
    }
}
