/*
 * A lazily created singleton that builds the joystick UI once and forwards its events and key
 * presses to named Lua functions. Init instantiates the preloaded joystick prefab, parents it
 * under URoot/Canvas/LowLayer when found, attaches CustomJoyStick and subscribes four handlers;
 * later calls return at once. enabled shows or hides the joystick and throws
 * InvalidOperationException before Init. The class is not a component, so ListenKeyboard checks
 * input only when some other code calls it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using MELRAVO.Game.Control;

namespace MELRAVO.Game.Control
{
    public class MainPlayerInput
    {
        private bool _bInited;

        private GameObject _jsGO;
        private CustomJoyStick _joystickCom;

        #region 外部调用

        private static MainPlayerInput _instance = null;
        public static MainPlayerInput Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MainPlayerInput();
                }
                return _instance;
            }
        }

        public void Init()
        {
            if (_bInited)
                return;

            // 初始化摇杆
            InitJoystick();

            // Set only after InitJoystick returns, so an exception there lets Init run again.
            _bInited = true;
        }

        public bool enabled
        {
            get
            {
                if(!_bInited)
                {
                    throw new System.InvalidOperationException("Please access the property after initialized.");
                }

                return _jsGO.activeSelf;
            }

            set
            {
                if (!_bInited)
                {
                    throw new System.InvalidOperationException("Please access the property after initialized.");
                }

                _jsGO.SetActive(value);
            }
        }
        #endregion

        public void ListenKeyboard()
        {
            if (!_bInited)
                return;

            //判断键盘按下(不判定keycode)
            if (Input.anyKey || Input.anyKeyDown)
            {
                LuaScriptMgr.Instance.CallLuaFunction("MainPlayerInputHandlerNew.OnKeyboard");
            }

        }
        #region 事件处理 
        private void InitJoystick()
        {
            _jsGO =  PreloadReses.Instance.InstRes<GameObject>( PreloadResType.JoyStick );
            var parent = GameObject.Find("URoot/Canvas/LowLayer");
            if (null != parent)
            {
                // Passing false keeps the prefab's local layout under the new parent; without a
                // parent it stays at the scene root.
                _jsGO.transform.SetParent(parent.transform, false);
            }
            // On an active object, AddComponent runs CustomJoyStick.OnEnable at once, so the
            // prefab must contain the bg and bg/thumb children.
            _joystickCom = _jsGO.AddComponent<CustomJoyStick>();
            _joystickCom.onDrag += OnDrag;
            _joystickCom.onClick += OnClick;
            _joystickCom.onPressDown += OnPressDown;
            _joystickCom.onPressUp += OnPressUp;
        }

        private void OnDrag(Vector3 dir)
        {
            // Only the drag handler passes data to Lua; the other handlers drop the
            // PointerEventData.
            LuaScriptMgr.Instance.CallLuaFunction("MainPlayerInputHandlerNew.OnDrag", dir);

        }

        private void OnClick(PointerEventData ped)
        {


            LuaScriptMgr.Instance.CallLuaFunction("MainPlayerInputHandlerNew.OnClick");

        }


        private void OnPressDown(PointerEventData ped)
        {

            LuaScriptMgr.Instance.CallLuaFunction("MainPlayerInputHandlerNew.OnPressDown");
        }

        private void OnPressUp(PointerEventData ped)
        {
            LuaScriptMgr.Instance.CallLuaFunction("MainPlayerInputHandlerNew.OnPressUp");

        }

        #endregion

    }
}
