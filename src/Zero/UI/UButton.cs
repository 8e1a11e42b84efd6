/*
 * Extends the UI button with C# delegate hooks for click, long press, enter, exit, down, up, move
 * and press state, plus click handlers written as Lua functions. A press records the time, and
 * Update fires onLongClick once the hold passes half a second; that suppresses the click which
 * follows the release. Lua functions are wrapped in delegates and kept in a map keyed by the
 * function for lookup and removal. The wrappers are also chained onto onClick, which
 * OnPointerClick untangles so each handler runs once.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

namespace Zero.UI
{
    public class UButton : UnityEngine.UI.Button
    {
        //单击回调
        public VoidDelegate onClick;
        //双击回调
        public VoidDelegate onDoubleClick;
        //长按回调
        public VoidDelegate onLongClick;
        //长按设置
        private float longPressDuration = 0.5f;
        private bool startPress = false;
        private bool isLongPress = false;
        /// <summary>
        /// Time of the last pointer down, compared with Time.time in Update.
        /// </summary>
        private float pressTime;
        //进入回调
        public VoidDelegate onEnter;
        //退出回调
        public VoidDelegate onExit;
        //按下回调
        public VoidDelegate onDown;
        //抬起回调
        public VoidDelegate onUp;
        //焦点变更
        public MoveDelegate onMove;
        //按压回调
        public ParamDelegate onPress;

        /// <summary>
        /// Maps each added Lua function to the delegate that wraps it, so removal can find the same
        /// delegate instance in onClick.
        /// </summary>
        private Dictionary<LuaFunction, VoidDelegate> onClickList = null;
        //注册按钮的类型
        public delegate void VoidDelegate(GameObject go);
        public delegate void ParamDelegate(GameObject go, bool pressed);
        public delegate void MoveDelegate(GameObject go, UnityEngine.EventSystems.AxisEventData eventData);

        public UButton() : base()
        {
            onClickList = new Dictionary<LuaFunction, VoidDelegate>();
        }

        void Update()
        {
            // Example: a press at 2.0 s fires on the first frame after 2.5 s, and clearing
            // startPress makes it fire once per press. With no onLongClick set, isLongPress stays
            // false and the click still fires.
            if (startPress && null != onLongClick && Time.time - pressTime > longPressDuration)
            {
                onLongClick(gameObject);
                isLongPress = true;
                startPress = false;
            }
        }

        public override void OnMove(UnityEngine.EventSystems.AxisEventData eventData)
        {
            base.OnMove(eventData);

            if (null != onMove)
            {
                onMove(this.gameObject, eventData);
            }
        }
        public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerClick(eventData);

            // A press that already fired onLongClick does not also count as a click.
            if (!isLongPress)
            {
                // Lua handlers are also added to onClick, so they are taken out of onClick before
                // it is called directly; otherwise each one would run twice.
                VoidDelegate others = onClick;
                foreach (KeyValuePair<LuaFunction, VoidDelegate> item in onClickList)
                {
                    // Lua wrappers run first, then the remaining handlers of onClick.
                    item.Value(this.gameObject);
                    others -= item.Value;
                }
                if (null != others)
                {
                    others(this.gameObject);
                }
            }
        }

        public override void OnPointerEnter(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);

            if (null != onEnter)
            {
                onEnter(this.gameObject);
            }
        }

        public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerExit(eventData);

            if (null != onExit)
            {
                onExit(this.gameObject);
            }
        }

        public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerDown(eventData);

            if (null != onDown)
            {
                onDown(this.gameObject);
            }
            if (null != onPress)
            {
                onPress(this.gameObject, true);
            }
            pressTime = Time.time;
            startPress = true;
            // Each new press clears the long-press flag, so only the press that fired it skips its
            // click.
            isLongPress = false;
        }

        public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            if (null != onUp)
            {
                onUp(this.gameObject);
            }

            if (null != onPress)
            {
                onPress(this.gameObject, false);
            }
            // Releasing before the threshold stops Update from firing the long press.
            pressTime = 0;
            startPress = false;
        }
        /// <summary>
        /// 增加Lua按钮事件
        /// </summary>
        /// <param name="handler"></param>
        public void AddListener(LuaFunction handler)
        {
            bool isHaveHandler = false;

            foreach (KeyValuePair<LuaFunction, VoidDelegate> item in this.onClickList)
            {
                // Equals on the Lua function decides duplicates; adding the same function again is
                // ignored.
                if (item.Key.Equals(handler))
                {
                    isHaveHandler = true;
                    break;
                }
            }

            if (!isHaveHandler)
            {
                VoidDelegate tempHandler = delegate(GameObject param)
                {
                    // Calls the Lua function with the button's GameObject as its only argument:
                    // BeginPCall saves the stack top, the object is pushed, PCall runs it with one
                    // argument and EndPCall restores the top.
                    int oldTop = handler.BeginPCall();
                    System.IntPtr L = handler.GetLuaState();
                    LuaScriptMgr.Push(L, param);
                    handler.PCall(oldTop, 1);
                    handler.EndPCall(oldTop);
                };
                onClickList.Add(handler, tempHandler);
                // Resolves to the private VoidDelegate overload, chaining the wrapper onto
                // onClick.
                this.AddListener(tempHandler);
            }
        }
        /// <summary>
        /// 移除Lua按钮事件
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveListener(LuaFunction handler)
        {
            foreach (KeyValuePair<LuaFunction, VoidDelegate> item in this.onClickList)
            {
                if (item.Key.Equals(handler))
                {
                    // Removing from the map while iterating it works only because break leaves the
                    // loop right away.
                    this.RemoveListener(item.Value);
                    onClickList.Remove(item.Key);
                    break;
                }
            }
        }
        /// <summary>
        /// 清除所有Lua按钮事件
        /// </summary>
        public void RemoveAllListeners()
        {
            foreach (KeyValuePair<LuaFunction, VoidDelegate> item in this.onClickList)
            {
                // Only the Lua wrappers are taken off onClick; C# handlers assigned directly stay.
                this.RemoveListener(item.Value);
            }
            onClickList.Clear();
        }
        /// <summary>
        /// 增加按钮事件
        /// </summary>
        /// <param name="handler"></param>
        private void AddListener(VoidDelegate handler)
        {
            if (onClick == null)
            {
                onClick = handler;
            }
            else
            {
                onClick += handler;
            }
        }
        /// <summary>
        /// 移除按钮事件
        /// </summary>
        /// <param name="handler"></param>
        private void RemoveListener(VoidDelegate handler)
        {
            if (null != onClick)
            {
                onClick -= handler;
            }
        }
    }
}
