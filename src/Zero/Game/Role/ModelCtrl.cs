using UnityEngine;
using Zero.ZeroEngine.Base;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Zero.Game.Role
{
    /// <summary>
    /// The model of a render: loads RenderData.ModelPath (and MatPath, the body's material), puts
    /// an instance under the render's root and tells the render through OnFinishLoad, then calls
    /// RenderData.ModelCallBack with the render's UID. A failed load goes to LogicStay(true), as
    /// in AnimCtrl.
    /// </summary>
    public class ModelCtrl
    {
        BaseRender _render;
        RenderData _rd;
        GameObject _model;
        bool _state = true;

        public ModelCtrl(BaseRender render)
        {
            _render = render;
        }

        bool _done = false;
        public bool Done
        {
            get { return _done; }
        }

        /// <summary>
        /// The part of the model that carries the body's renderer (the first renderer found).
        /// </summary>
        public GameObject Body { get; set; }

        public GameObject getModel()
        {
            return _model;
        }

        /// <summary>
        /// Takes a model made elsewhere: it goes under the render like a loaded one, but no
        /// resource is held for it.
        /// </summary>
        public void SetModel(GameObject go)
        {
            Dispose();
            Install(go);
            _done = true;
        }

        void Install(GameObject go)
        {
            _model = go;
            _model.transform.SetParent(_render.gameObject.transform);
            _model.transform.localPosition = Vector3.zero;
            _model.transform.localRotation = Quaternion.identity;
            _model.transform.localScale = Vector3.one;
            Renderer r = _model.GetComponentInChildren<Renderer>(true);
            Body = r != null ? r.gameObject : _model;
            _model.SetActive(_state);
        }

        /// <summary>
        /// Shows or hides the model; kept for a model that comes later.
        /// </summary>
        public void SetState(bool state)
        {
            _state = state;
            if (_model != null)
                _model.SetActive(state);
        }

        #region 加载
        string _modelPath;
        string _matPath;
        ResItem _modelItem;
        ResItem _matItem;
        bool _loading = false;

        public void StartLoad(RenderData RD)
        {
            Dispose();
            _rd = RD;
            _modelPath = RD.ModelPath;
            _matPath = string.IsNullOrEmpty(RD.MatPath) ? null : RD.MatPath;
            if (!string.IsNullOrEmpty(_modelPath))
            {
                _loading = true;
                ResManager.Instance.LoadRes(_modelPath, ModelOK, null, LoadPriority.Normal);
                if (_matPath != null)
                    ResManager.Instance.LoadRes(_matPath, MatOK, null, LoadPriority.Normal);
            }
            else
            {
                Logger.Warning("Model配置信息不足，无法加载");
                _render.LogicStay(true);
            }
        }

        void ModelOK(LoadResult lr)
        {
            if (lr.item == null)
            {
                LoadFailed();
                return;
            }
            _modelItem = lr.item;
            Install(Object.Instantiate(_modelItem.res) as GameObject);
            TotalOK();
        }

        void MatOK(LoadResult lr)
        {
            if (lr.item == null)
            {
                LoadFailed();
                return;
            }
            _matItem = lr.item;
            TotalOK();
        }

        void LoadFailed()
        {
            Logger.Error("加载 {0}:Model失败", _render.ObName);
            Cancel();
            _render.LogicStay(true);
        }

        /// <summary>
        /// The last of the model and its material to arrive finishes the load.
        /// </summary>
        void TotalOK()
        {
            if (_modelItem == null || (_matPath != null && _matItem == null))
                return;
            _loading = false;
            Renderer r = Body.GetComponent<Renderer>();
            if (_matItem != null && r != null)
                r.sharedMaterial = _matItem.res as Material;
            _done = true;
            _render.OnFinishLoad();
            if (_rd.ModelCallBack != null)
                _rd.ModelCallBack(_render.UID);
        }

        public void Cancel()
        {
            if (_loading)
            {
                ResManager.Instance.CancelLoadRes(_modelPath, ModelOK);
                if (_matPath != null)
                    ResManager.Instance.CancelLoadRes(_matPath, MatOK);
            }
            _loading = false;
        }

        void UnInstal()
        {
            if (_modelItem != null)
            {
                _modelItem.ReleaseRef();
                _modelItem = null;
            }
            if (_matItem != null)
            {
                _matItem.ReleaseRef();
                _matItem = null;
            }
            if (_model != null)
            {
                GameObject.DestroyImmediate(_model);
                _model = null;
            }
            Body = null;
            _done = false;
        }
        #endregion

        public void Update(float elapsedTime)
        {
        }

        public void Dispose()
        {
            Cancel();
            UnInstal();
        }
    }
}
