/*
 * Forwards Unity pointer-down events on this object to an assignable callback that other scripts
 * set.
 */
using System; using UnityEngine; using UnityEngine.EventSystems; public class PointerDownEvent : MonoBehaviour, IPointerDownHandler { public System.Action OnPointerDownCallback;
 /// <summary>
 /// With no callback assigned, a press only logs a message with the object's name.
 /// </summary>
 public void OnPointerDown ( PointerEventData eventdata ) { if ( OnPointerDownCallback != null ) { OnPointerDownCallback ( ) ; } else { Debug . Log ( this . gameObject . name + "上的触发事件未添加" ) ; } } }
