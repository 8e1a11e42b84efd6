/*
 * Passes pointer-enter events on this object to one parameterless callback, logging the object's
 * name when none is assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class PointerEnterEvent : MonoBehaviour, IPointerEnterHandler
{
    public Action OnPointerEnterCallback;
    public void OnPointerEnter(PointerEventData eventdata)
    {
        if (OnPointerEnterCallback != null)
           OnPointerEnterCallback();
        else
        {
            Debug.Log(gameObject.name + "上的触发事件未添加");
        }
    }
}
