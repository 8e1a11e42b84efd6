/*
 * Wraps one visual effect instance spawned from a resource loaded through ResManager. Each item
 * owns a container GameObject named after its uid, with a child "One" that the loaded effect is
 * parented under at identity local transform. StartLoad releases any earlier effect before
 * requesting a new one; EffectOK instantiates the result. Cancel, UnInstal and Dispose undo the
 * pending request and the instance, while the container objects stay alive.
 */
using UnityEngine;

using Zero.ZeroEngine.Base;

namespace Zero.Game.Effect
{
    public class EffectItem
    {
        public EffectItem(ulong uid)
        {
            _uid = uid;
            _effectPath = null;
            _effectItem = null;
            _effect = null;
            _inLoad = false;
            _effectOk = false;

            // Created without a parent, so its position is a world position.
            _gameObject = new GameObject("Effect_" + uid);
            _gameObject.transform.localScale = Vector3.one;
            _gameObject.transform.localRotation = Quaternion.identity;

			// Keeps the loaded effect one level below the container, so the effect's local
			// transform can be reset without moving the container.
			_oneGameObject = new GameObject("One");
			_oneGameObject.transform.SetParent(_gameObject.transform);
			_oneGameObject.transform.localScale = Vector3.one;
			_oneGameObject.transform.localRotation = Quaternion.identity;		
        }

        public EffectItem(ulong uid, string path)
            : this(uid)
        {
            StartLoad(path);
        }

        public EffectItem(ulong uid, string path, Vector3 offset)
            : this(uid, path)
        {
            // Sets the container's world position after the load request, and the effect follows
            // once it is parented. The load callback does not touch this position.
            _gameObject.transform.position = offset;
        }

        public Vector3 Pos
        {
            get
            {
                // Unity's bool conversion is false once the object is destroyed, so after
                // destruction the getter returns the last cached value.
                if (gameObject)
                {
                    _pos = gameObject.transform.position;
                }
                return _pos;
            }
            set
            {
                _pos = value;
                if (gameObject)
                {
                   gameObject.transform.position = value;
                }
            }
        }

        public ulong uid
        {
            get
            {
                return _uid;
            }
        }
		
		public GameObject oneGameObject
		{
			get
			{
				return _oneGameObject;
			}
		}

        public GameObject gameObject
        {
            get
            {
                return _gameObject;
            }
        }

        public void StartLoad(string path)
        {
            // Dispose first cancels any pending load and releases any current effect, so repeated
            // calls never stack instances. A null or empty path therefore just clears the item.
            Dispose();
            _effectOk = false;
            if (!string.IsNullOrEmpty(path))
            {
                _effectPath = path;
                _inLoad = true;
                // EffectOK is passed as the callback, and Cancel removes that same delegate.
                ResManager.Instance.LoadRes(_effectPath, EffectOK, null);
            }
        }

        public void EffectOK(LoadResult lr)
        {
            // With no item in the result, _inLoad stays true and nothing is spawned.
            if (lr.item != null)
            {
                _effectOk = true;
                _effectItem = lr.item;
                _inLoad = false;


                _effect = Object.Instantiate(_effectItem.res) as GameObject;
                _effect.transform.SetParent(oneGameObject.transform);
                _effect.transform.localPosition = Vector3.zero;
                _effect.transform.localRotation = Quaternion.identity;
                _effect.transform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Only a load still in flight is cancelled. After EffectOK has run, _inLoad is false and
        /// this does nothing.
        /// </summary>
        public void Cancel()
        {
            if (_inLoad)
            {
                ResManager.Instance.CancelLoadRes(_effectPath, EffectOK);
                _inLoad = false;
            }
        }

        /// <summary>
        /// The resource reference is released and the instance destroyed only when a load finished.
        /// _effectOk is cleared in every case.
        /// </summary>
        public void UnInstal()
        {
            if (_effectOk)
            {
                if (_effectItem != null)
                {
                    _effectItem.ReleaseRef();
                    _effectItem = null;
                }
                if (_effect != null)
                {
                    GameObject.DestroyImmediate(_effect);
                    _effect = null;
                }
            }
            _effectOk = false;
        }

        /// <summary>
        /// Cancel must run before UnInstal so that a callback cannot arrive after the cleanup and
        /// spawn a new instance.
        /// </summary>
        public void Dispose()
        {
            Cancel();
            UnInstal();
        }

        private ulong _uid;
		private GameObject _oneGameObject;
        private GameObject _gameObject;

        private string _effectPath;
        private Zero.ZeroEngine.Base.ResItem _effectItem;
        private GameObject _effect;
        private Vector3 _pos = Vector3.zero;
        private bool _inLoad;
        private bool _effectOk;

    }
}
