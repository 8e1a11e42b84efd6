/*
 * Passes pointer-exit events on this object to one parameterless callback, logging the object's
 * name when none is assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
public class PointerExitEvent : MonoBehaviour,IPointerExitHandler
{
    public Action OnPointerExitCallback;
    public void OnPointerExit(PointerEventData eventdata)
    {
        if (OnPointerExitCallback != null)
            OnPointerExitCallback();
        else
        {
            Debug.Log(gameObject.name + "上的触发事件未添加");
        }
    }
}
