/*
 * Drives a ModelCtrl that loads one model under this render's object. When that load finishes,
 * OnFinishLoad sizes the render from the body renderer's bounds. Load failures come back through
 * LogicStay(true), which reports this render to RenderShelter. ReLoad repeats StartLoad with the
 * stored RenderData, and _reloadTime counts the attempts so they stop at a caller-given limit.
 */
using UnityEngine;
using Zero.Game;

namespace Zero.Game.Role
{
    /// <summary>
    /// Renderer for a model alone (no animation or logic controllers): its size is measured from
    /// the body once loaded, and may be set.
    /// </summary>
    public class ModelRender : BaseRender
    {
        private ModelCtrl _modelCtrl;
        /// <summary>
        /// These defaults hold until a finished load measures the body. The setters let callers
        /// override them, but the next finished load overwrites both.
        /// </summary>
        private float _radius = 0.5f;
        private float _height = 2f;

        public ModelRender(ulong uid)
            : base(uid, "MR", RenderType.ModelRender)
        {
            _modelCtrl = new ModelCtrl(this);
        }

        public override float Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public override float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);
            _modelCtrl.Update(elapsedTime);
        }

        public override void Dispose()
        {
            _modelCtrl.Dispose();
            _modelCtrl = null;
            // ModelCtrl.Dispose above has already released the resources and destroyed the model,
            // so only the render's own object is left to destroy here.
            if (gameObject != null)
            {
                GameObject.DestroyImmediate(gameObject);
            }
            isDispose = true;
        }

        public override void StartLoad(RenderData RD, bool reload = false)
        {
            isDispose = false;
            // With a null RD nothing is loaded, but the dispose flag and the reload count are
            // still reset.
            if (RD != null)
            {
                this._rd = RD;
                _modelCtrl.StartLoad(RD);
            }
            // A reload keeps the count so ReLoad's limit holds across attempts; a fresh load
            // restarts it at 0.
            if (!reload)
                _reloadTime = 0;
        }

        /// <summary>
        /// Reloads while _reloadTime is at most loadtime, counting each one.
        /// </summary>
        public override void ReLoad(int loadtime = 0)
        {
            // With loadtime 0, the first call passes at _reloadTime 0 and raises it to 1, and the
            // next call stops. With loadtime 2, three reloads run.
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
                // This only stops pending loads; a model that is already installed stays.
                _modelCtrl.Cancel();
            }
        }

        public override void OnFinishLoad()
        {
            // The load is done only once the model and its material have both arrived.
            if (!_modelCtrl.Done)
                return;
            Renderer r = _modelCtrl.Body.GetComponent<Renderer>();
            if (r != null)
            {
                // Renderer bounds are world-space. For example, extents (0.4, 1, 0.6) give Radius
                // 0.6, and a size.y of 2 gives Height 2.
                Radius = Mathf.Max(r.bounds.extents.x, r.bounds.extents.z);
                Height = r.bounds.size.y;
            }
            base.OnFinishLoad();
            _isLoad = true;
        }
    }
}
