/*
 * A floating on-screen joystick. It appears under a pointer when pressed, follows one pointer at a
 * time, and reports direction through events. Either OnEnable or Init sets the group, the thumb
 * and the radius, then hides the joystick and centres the thumb. OnPointerDown claims a pointer id
 * and moves the joystick under it. OnDrag moves the thumb, clamps it to the radius and raises
 * onDrag with an x/z vector. OnPointerUp frees the id, hides the joystick and raises onPressUp,
 * then onClick if no drag happened.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace MELRAVO.Game.Control
{
    /// <summary>
    /// 自定义的一个简易摇杆控件
    /// </summary>
    public class CustomJoyStick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
    {
        #region  === 事件类型定义
        public delegate void DragHandler(Vector3 dir);
        public delegate void UIEventHandler(PointerEventData ped);
        #endregion

        private Canvas _canvas;

        private GameObject _joystickGO;
        private CanvasGroup _canvasGroup;
        private Transform _thumbTF;

        private float _radius;
        private float _sqrRadius;
        private Vector3 _dir = Vector3.zero;

        /// <summary>
        /// Int32.MinValue means no pointer is tracked; any other value locks the joystick to that
        /// pointer until it is released.
        /// </summary>
        private int _pointerID = _InvalidPointerID;
        /// <summary>
        /// Kept so GetJoystickTouchPos can match the tracked pointer against the touches in Input.
        /// </summary>
        private Vector2 _pointerPos = _InvalidPointerPos;
        private static readonly string _JoystickBGPath = "bg";
        private static readonly string _ThumbTFPath = "bg/thumb";
        private static readonly int _InvalidPointerID = System.Int32.MinValue;
        private static readonly Vector2 _InvalidPointerPos = new Vector2(System.Single.MinValue, System.Single.MinValue);

        #region ====可用事件
        public event DragHandler onDrag;
        public event UIEventHandler onPressDown;
        public event UIEventHandler onPressUp;
        public event UIEventHandler onClick;
        #endregion

        public void Init(GameObject joystickGO, Transform thumbTF, float radius)
        {
            _canvas = GameObject.FindObjectOfType<Canvas>();
            _joystickGO = joystickGO;
            _canvasGroup = _joystickGO.GetComponent<CanvasGroup>();
            _thumbTF = thumbTF;
            _radius = radius;
            _sqrRadius = radius * radius;

            // Starts invisible; OnPointerDown sets alpha to 1 and OnPointerUp sets it back to 0.
            _canvasGroup.alpha = 0f;
            _thumbTF.localPosition = Vector3.zero;
        }

        void OnEnable()
        {
            // Needs children named bg and bg/thumb; either one missing makes Find return null and
            // the next lines throw.
            _joystickGO = this.gameObject;
            _canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
            _thumbTF = _joystickGO.transform.Find(_ThumbTFPath);
            var bgRTF = _joystickGO.transform.Find(_JoystickBGPath).GetComponent<RectTransform>();
            // Half the larger side of bg plus 30 units; for example, a 200x160 bg gives a radius
            // of 130 and a squared radius of 16900.
            _radius = Mathf.Max(bgRTF.rect.width, bgRTF.rect.height) / 2f + 30;
            _sqrRadius = _radius * _radius;

            _canvasGroup.alpha = 0f;
            _thumbTF.localPosition = Vector3.zero;
        }

        #region ==== 监听鼠标事件
        public void OnPointerDown(PointerEventData ped)
        {
            // A second press is ignored while another pointer is held.
            if (_InvalidPointerID != _pointerID)
                return;
            _pointerID = ped.pointerId;
            _pointerPos = ped.position;
            _canvasGroup.alpha = 1f;
            // Moves the whole joystick so its centre sits under the pointer, then re-centres the
            // thumb on it.
            _joystickGO.transform.position = GetJoystickTouchPos();
            _thumbTF.localPosition = Vector3.zero;

            if (null != onPressDown)
                onPressDown(ped);
        }

        public void OnPointerUp(PointerEventData ped)
        {
            if (ped.pointerId != _pointerID)
                return;
            _pointerID = _InvalidPointerID;
            _pointerPos = _InvalidPointerPos;
            _canvasGroup.alpha = 0f;
            if (null != onPressUp)
                onPressUp(ped);
            // onPressUp always fires first; onClick follows only when the release ended no drag.
            if (!ped.dragging && null != onClick)
                onClick(ped);
        }

        public void OnDrag(PointerEventData ped)
        {
            if (ped.pointerId != _pointerID)
                return;
            _pointerPos = ped.position;
            // Places the thumb at the touch position, then checks its offset in the joystick's
            // local space.
            _thumbTF.position = GetJoystickTouchPos();

            if (_thumbTF.localPosition.sqrMagnitude > _sqrRadius)
            {
                // Pulls the thumb back onto the circle; for example, with radius 130 a local
                // offset of (260, 0) becomes (130, 0).
                _thumbTF.localPosition = _thumbTF.localPosition.normalized * _radius;
            }
            // Dividing by the radius keeps the length at most 1, and local y becomes z. For
            // example, (65, 65) with radius 130 gives (0.5, 0, 0.5).
            Vector3 v = _thumbTF.localPosition / _radius;
            _dir = new Vector3(v.x, 0f, v.y);
            if (null != onDrag)
                onDrag(_dir);
        }
        #endregion

        private Vector3 GetJoystickTouchPos()
        {
            // Looks for a touch whose position exactly equals the last recorded pointer position.
            // If none matches it uses the first touch, and with no touches it uses the mouse
            // position.
            if (Input.touchCount > 0)
            {
                var ts = Input.touches;
                for(int i = 0; i < ts.Length; i++)
                {
                    var t = ts[i];
                    if (t.position == _pointerPos)
                    {
                        return new Vector3(t.position.x, t.position.y, 0f);
                    }
                }
                var touch = ts[0];
                return new Vector3(touch.position.x, touch.position.y, 0);
            }
            return Input.mousePosition;
        }
    }
}
