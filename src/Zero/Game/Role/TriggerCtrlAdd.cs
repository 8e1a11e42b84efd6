/*
 * Unity component that forwards each OnTriggerEnter to its TriggerCtrl while that controller is
 * Active; TriggerCtrl sets _tc right after adding the component.
 */
using UnityEngine;
using Zero.Game;

namespace  Zero.Game.Role
{
    public class TriggerCtrlAdd : MonoBehaviour
    {
        public TriggerCtrl _tc;
        void Update()
        {
        }
        public void OnTriggerEnter(Collider other)
        {
            if (_tc.Active)
            {
                _tc.Trigger(other);
            }
        }
    }
}
