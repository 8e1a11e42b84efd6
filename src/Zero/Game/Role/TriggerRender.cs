/*
 * Renders a trigger volume. It owns a model controller and a TriggerCtrl, ticks both on each
 * Update, and keeps a second sphere collider on its game object whose radius follows the
 * trigger's. Loading goes through the model controller only, and OnFinishLoad marks the render
 * loaded once the model reports Done.
 */
using UnityEngine;
using Zero.Game;

namespace Zero.Game.Role
{
    public class TriggerRender : BaseRender
    {
        private SphereCollider _sc;
        private ModelCtrl _modelCtrl;
        private TriggerCtrl _triggerCtrl;
        public TriggerRender(ulong uid)
            : base(uid, "TR", RenderType.TriggerRender)
        {
            _modelCtrl = new ModelCtrl(this);
            _triggerCtrl = new TriggerCtrl(this);
            _sc = gameObject.AddComponent<SphereCollider>();
            // This sphere starts at radius 2, matching the trigger sphere that TriggerCtrl
            // creates, and the Radius and Height setters keep the two equal.
            _sc.radius = 2;
        }

        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);
            _modelCtrl.Update(elapsedTime);
            _triggerCtrl.Update(elapsedTime);
        }

        public bool TriggerActive
        {
            get { return _triggerCtrl.Active; }
            set { _triggerCtrl.Active = value; }
        }
        public override float Radius
        {
            get
            {
                return _triggerCtrl.Radius;
            }
            set
            {
                _triggerCtrl.Radius = value;
                _sc.radius = value;
            }
        }
        public override float Height
        {
            get
            {
                // Height reads and writes the same radius as Radius, since the volume is a sphere.
                return _triggerCtrl.Radius;
            }
            set
            {
                _triggerCtrl.Radius = value;
                _sc.radius = value;
            }
        }
        public override void Dispose()
        {
            _modelCtrl.Dispose();
            _triggerCtrl.Dispose();
            _modelCtrl = null;
            _triggerCtrl = null;
            if (gameObject != null)
            {
                GameObject.DestroyImmediate(gameObject);
            }
            isDispose = true;
        }

        /// <summary>
        /// reload false resets the retry counter; ReLoad passes true, so its count holds.
        /// </summary>
        public override void StartLoad(RenderData RD, bool reload = false)
        {
            isDispose = false;
            if (RD != null)
            {
                this._rd = RD;
                _modelCtrl.StartLoad(RD);
            }
            if (!reload)
                _reloadTime = 0;
        }

        public override void ReLoad(int loadtime = 0)
        {
            // Same retry rule as RoleRender: loadtime n allows n + 1 retries after a fresh
            // StartLoad.
            if (_reloadTime > loadtime)
            {
                return;
            }
            _reloadTime++;
            this.StartLoad(_rd, true);
        }
        public override void LogicStay(bool tell = true)
        {
            if (tell)
            {
                RenderShelter.Instance.LoadError(this);
            }
            else
            {
                _modelCtrl.Cancel();
            }
        }

        public override void OnFinishLoad()
        {
            if (!_modelCtrl.Done)
                return;
            base.OnFinishLoad();
            _isLoad = true;
          
        }
    }
}
