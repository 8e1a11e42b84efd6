/*
 * Relays pointer click, down, enter, exit and up events on a GameObject to delegate fields, each
 * called with that GameObject, so one handler can serve several objects. Callers get the component
 * through Get and then set the fields; a field left null makes its event do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Zero.UI.Event
{
    public class UEventListener : EventTrigger
    {
        public delegate void VoidDelegate(GameObject go);

        public VoidDelegate onClick;
        public VoidDelegate onDown;
        public VoidDelegate onEnter;
        public VoidDelegate onExit;
        public VoidDelegate onUp;
        public VoidDelegate onSelect;

        /// <summary>
        /// Returns the listener already on go if there is one, so repeated calls reach the same
        /// fields instead of adding more components.
        /// </summary>
        public static UEventListener Get(GameObject go)
        {
            UEventListener listener = go.GetComponent<UEventListener>();
            if (listener == null) listener = go.AddComponent<UEventListener>();
            return listener;
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null) onClick(gameObject);
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (onDown != null) onDown(gameObject);
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (onEnter != null) onEnter(gameObject);
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            if (onExit != null) onExit(gameObject);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (onUp != null) onUp(gameObject);
        }
    }
}
