/*
 * Turns a TriggerRender's object into a trigger volume. The constructor adds a TriggerCtrlAdd
 * component that points back at this controller and a trigger sphere of radius 2, and puts the
 * object on layer 2, Unity's built-in Ignore Raycast layer. Each enter event reported while Active
 * passes both uids to a Lua function.
 */
using UnityEngine;
using Zero.Game;

namespace Zero.Game.Role
{
    public class TriggerCtrl
    {
        TriggerRender _tr;
        TriggerCtrlAdd _tc;
        SphereCollider _tri;
        bool _active = true;
        public TriggerCtrl(TriggerRender tr)
        {
            _tr = tr;
            _tc = _tr.oneGameObject.AddComponent<TriggerCtrlAdd>();
            _tc._tc = this;
            _active = true;
            _tri = _tr.oneGameObject.AddComponent<SphereCollider>();
            _tri.center = Vector3.zero;
            _tri.radius = 2;
            _tri.isTrigger = true;
            _tr.oneGameObject.layer = 2;
        }
        public SphereCollider Tri
        {
            get { return _tri; }
        }
        public float Radius
        {
            get { return _tri.radius; }
            set { _tri.radius = value; }
        }
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        public void Dispose()
        {
            Active = false;
            _tri.enabled = false;
        }
        public void Trigger(Collider other)
        {
            if (Active)
            {
                ulong uid1 = 0;
                // The other collider's uid is its name after the first underscore. With no
                // underscore, IndexOf gives -1 and the whole name is parsed; names that are not
                // numeric are ignored.
                if (ulong.TryParse(other.name.Substring(other.name.IndexOf('_') + 1), out uid1))
                {
                    LuaScriptMgr.Instance.CallLuaFunction("RoleShelter.TriggerRednerTrigger", _tr.UID, uid1);
                }
                
            }
        }

        public void  Update(float elapsedTime)
        {
     
        }
    }
}
