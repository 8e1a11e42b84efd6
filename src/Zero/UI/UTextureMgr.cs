/*
 * Hands out UTextureCamera objects under one root object that is kept across scene loads. Each
 * camera gets the next index from _nextIndex and is tracked so it can be destroyed alone or with
 * all the others. destroy removes every camera and the root and restarts numbering, and the next
 * request builds a new root through Init.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zero.UI
{
    /// <summary>
    /// 界面模型贴图管理: 在一个常驻的根物体下分配 UTextureCamera, 各相机的位置按编号错开
    /// </summary>
    public class UTextureMgr
    {
        private static readonly UTextureMgr _instance = new UTextureMgr();
        public static UTextureMgr Instance
        {
            get { return _instance; }
        }

        // 显示模型贴图的材质
        public Material mat;

        private GameObject _root;
        private uint _nextIndex;
        private List<UTextureCamera> _cameras = new List<UTextureCamera>();

        public void Init()
        {
            if (_root == null)
            {
                _root = new GameObject("UTextureRoot");
                Object.DontDestroyOnLoad(_root);
            }
        }

        public UTextureCamera getUTextureCamera()
        {
            Init();
            // Indices are post-incremented, so the first camera gets 0 and the next gets 1.
            // Destroying one camera does not free its index for reuse.
            UTextureCamera cam = new UTextureCamera(_nextIndex++, _root);
            _cameras.Add(cam);
            return cam;
        }

        public bool destroyCamera(UTextureCamera cam)
        {
            // Returns false for null, or for a camera not in the list, without touching it.
            if (cam == null || !_cameras.Remove(cam))
            {
                return false;
            }
            cam.destory();
            return true;
        }

        public void destroy()
        {
            for (int i = 0; i < _cameras.Count; i++)
            {
                _cameras[i].destory();
            }
            _cameras.Clear();
            if (_root != null)
            {
                Object.Destroy(_root);
                _root = null;
            }
            // The counter resets only here, so indices restart at 0 after a full teardown.
            _nextIndex = 0;
        }
    }
}
