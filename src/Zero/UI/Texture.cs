/*
 * Handles two UI jobs: sprite atlases for images, and render textures that show role models.
 * USpriteMgr keeps loaded atlases in a dictionary keyed by the last segment of their path. It
 * counts load callbacks against an expected total so that Init or PreloadAtlas fires one
 * completion callback. When SetImageSprite asks for an atlas that is not loaded yet, it shows a
 * fallback sprite, queues the image and starts the load, then sets every queued image once the
 * atlas arrives. For each index, UTextureCamera creates a far-off parent object, an orthographic
 * camera drawing only the UI model layer into a temporary render texture, and one dummy role
 * render; setTexture puts that texture on a RawImage.
 */
namespace Zero.UI
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using Zero.Game;
    using Zero.Game.Consts;
    using Zero.Game.Role;
    using Zero.ZeroEngine.Base;
    using Zero.ZeroEngine.Game;

    public class USpriteMgr
    {
        /// <summary>
        /// PreloadAtlas loads these bundles, and their sprites are stored under the loaded asset's
        /// name rather than under the last path segment.
        /// </summary>
        private string[] preloadAtlasPath = new string[3]
            {
                "XG/UI/Atlas/common",
                "XG/UI/Atlas/icons_rank",
                "XG/UI/Atlas/icons_grade"
            };

        public Font font;
        private static USpriteMgr instance = new USpriteMgr();
        private AssetLoadDict.LoadHandle _onLoaded;
        /// <summary>
        /// Init and PreloadAtlas share this counter and _maxNum, so each must finish its loads
        /// before the other is started.
        /// </summary>
        private int _num;
        private int _maxNum;
        private System.Action<bool> _OnloadAtlas;
        /// <summary>
        /// Prefix for atlases that SetImageSprite loads on demand, e.g. atlas "icons" is loaded
        /// from "Zero/UI/Atlas/icons".
        /// </summary>
        private static string AtlasBasePath = "Zero/UI/Atlas/";
        
        /// <summary>
        /// One image waiting for an atlas; only the first entry queued for an atlas gets assetLoad,
        /// because that entry starts the load.
        /// </summary>
        public class ImageCachedInfo
        {
            public string name;
            public string id;
            public Image img;
            public AssetLoadDict assetLoad;
        }

        private Dictionary<string, Sprite[]> preloadSpritesDic = new Dictionary<string, Sprite[]>();
        private Dictionary<string, AssetLoadDict> _spriteDict = new Dictionary<string, AssetLoadDict>();
        /// <summary>
        /// Pending images per atlas name; while a key is present a load is in flight, so later
        /// requests for that atlas only append.
        /// </summary>
        private Dictionary<string, List<ImageCachedInfo>> imgeInfoList = new Dictionary<string, List<ImageCachedInfo>>();

        public static USpriteMgr Instance
        {
            get
            {
                if (instance != null)
                {
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }

        /// <summary>
        /// The completion handler runs once, after dependAtlas.Length + unDependAtlas.Length
        /// callbacks; with both arrays empty, _maxNum is 0 and no callback comes, so onLoaded is
        /// never called. Atlases are keyed by file name, e.g. "a/b/common" becomes "common", and
        /// Dictionary.Add throws if two paths share a file name or the name is already registered.
        /// </summary>
        public void Init(string[] dependAtlas, string[] unDependAtlas, AssetLoadDict.LoadHandle onLoaded)
        {
            _onLoaded = onLoaded;
            int loadNums = dependAtlas.Length + unDependAtlas.Length;
            _num = 0;
            _maxNum = loadNums;
            for (int i = 0; i < dependAtlas.Length; i++)
            {
                AssetLoadDict sp = new AssetLoadDict();
                
                string name = dependAtlas[i];
                
                sp.Load(name, OnAtlasLoaded, true, null);
                string[] paths = name.Split('/');
                string fileName = paths[paths.Length - 1];

                _spriteDict.Add(fileName, sp);
            }
            for (int i = 0; i < unDependAtlas.Length; i++)
            {
                AssetLoadDict sp = new AssetLoadDict();
                
                string name = unDependAtlas[i];
            
                sp.Load(name, OnAtlasLoaded, false, null);
                string[] paths = name.Split('/');
                string fileName = paths[paths.Length - 1];

                _spriteDict.Add(fileName, sp);
            }
        }
        /// <summary>
        /// Each callback is counted whether or not it succeeded. The handler is always told true
        /// and gets the param of the last callback, and it is cleared so that extra callbacks
        /// cannot fire it again.
        /// </summary>
        public void OnAtlasLoaded(bool result, object param)
        {
            _num++;
            if (_num >= _maxNum)
            {
                if (_onLoaded != null)
                {
                    _onLoaded(true, param);
                    _onLoaded = null;
                }
            }
        }

        public void PreloadAtlas(System.Action<bool> OnloadAtlas)
        {
            _OnloadAtlas = OnloadAtlas;
            _num = 0;
            _maxNum = preloadAtlasPath.Length;

            for (int i = 0; i < preloadAtlasPath.Length; i++)
            {
                string path = preloadAtlasPath[i];

                string[] paths = path.Split('/');
                string fileName = paths[paths.Length - 1];

                ResManager.Instance.SimLoadAB(path, OnLoadAtlasAB);
            }

        }

        /// <summary>
        /// The count goes up even when the bundle or asset is null, so a failed bundle still lets
        /// completion fire; the callback always gets true. If two bundles share an asset name, the
        /// first one's sprites are kept.
        /// </summary>
        private void OnLoadAtlasAB(Object asset, AssetBundle ab)
        {
            if (ab != null && asset!=null)
            {
                Sprite[] sprites = ab.LoadAllAssets<Sprite>();

                if (!preloadSpritesDic.ContainsKey(asset.name))
                {
                    preloadSpritesDic.Add(asset.name, sprites);
                }
            }
            _num++;
            if (_num >= _maxNum)
            {
                if (_OnloadAtlas != null)
                {
                    _OnloadAtlas(true);
                    _OnloadAtlas = null;
                }

            }
        }
        
        /// <summary>
        /// Searches the preloaded sprites linearly by name, and logs an error before returning null
        /// when the atlas or the sprite is missing.
        /// </summary>
        public Sprite GetPreloadSprite(string atlasName, string spriteName)
        {
            if (preloadSpritesDic.ContainsKey(atlasName))
            {
                Sprite[] sprites = preloadSpritesDic[atlasName];

                foreach (Sprite sp in sprites)
                {
                    if (sp.name == spriteName)
                        return sp;
                }

                Zero.ZeroEngine.Base.Logger.Error("Can't find sprite by name:{0}", spriteName);
                return null;
            }
            Zero.ZeroEngine.Base.Logger.Error("Can't find altas by name:{0}", atlasName);
            return null;
        }

        /// <summary>
        /// Looks only at atlases registered by Init or by an on-demand load, and returns null
        /// without logging for any other atlas.
        /// </summary>
        public Sprite GetSprite(string atlasName, string spriteName)
        {
            if (_spriteDict.ContainsKey(atlasName))
            {
                return _spriteDict[atlasName].GetAsset<Sprite>(spriteName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The material is looked up inside the atlas under the atlas name plus "_mat", e.g.
        /// "common_mat".
        /// </summary>
        public Material GetMat(string atlasName)
        {
            if (_spriteDict.ContainsKey(atlasName))
            {
                return _spriteDict[atlasName].GetAsset<Material>(atlasName + "_mat");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads straight from Resources, bypassing every atlas table in this class.
        /// </summary>
        public Sprite LoadSpr(string path)
        {
            return Resources.Load<Sprite>(path);
        }

        /// <summary>
        /// When the atlas is loaded, sets both sprite and material; if the id is missing, it logs
        /// and leaves the image unchanged. The fallback sprite and material come from the
        /// defaultName atlas, so that atlas should already be loaded, or the image gets a null
        /// sprite.
        /// </summary>
        public void SetImageSprite(string atlasName, string id, Image curImg,string defaultName,string defaultId)
        {
            if (_spriteDict.ContainsKey(atlasName))
            {
                Object asset = _spriteDict[atlasName].GetAsset(id);
                if (asset != null)
                {
                    curImg.sprite = asset as Sprite;
                    SetImageMat(curImg,atlasName);
                }
                else
                {
                    Zero.ZeroEngine.Base.Logger.Error("{0}图集里{1}不存在", atlasName, id);
                }

            }
            else
            {
                //如果找不到图集，先用默认空白图片，然后重新加载图集
                Sprite mySprite = GetSprite(defaultName, defaultId);
                curImg.sprite = mySprite;
                SetImageMat(curImg,defaultName);

                ImageCachedInfo info = new ImageCachedInfo();
                info.id = id;
                info.name = atlasName;
                info.img = curImg;
                
                // Only the first request starts a load, passing info as the param so the callback
                // can find the atlas name and the loader.
                if (!imgeInfoList.ContainsKey(atlasName))
                {
                    List<ImageCachedInfo> sl = new List<ImageCachedInfo>();
                    sl.Add(info);

                    string atlasPath = AtlasBasePath + atlasName;
                    info.assetLoad = new AssetLoadDict();
                    info.assetLoad.Load(atlasPath, OnLoadUIAtlasComplete,false,info);
                    imgeInfoList.Add(atlasName, sl);
                }
                else
                {
                    imgeInfoList[atlasName].Add(info);
                }

            }
        }

        /// <summary>
        /// When no material is found, the image keeps its current material.
        /// </summary>
        private void SetImageMat(Image sprite, string matName)
        {
            Material mat = GetMat(matName);
            if (mat!=null)
            {
                sprite.material = mat;
            }
        }

        /// <summary>
        /// Registers the loader under the bare atlas name, so later SetImageSprite calls take the
        /// loaded branch; the result flag is ignored. Queued images whose sprite is not found keep
        /// the fallback. Removing the list lets a later miss start a fresh load.
        /// </summary>
        private void OnLoadUIAtlasComplete(bool result, object param)
        {
            ImageCachedInfo info = param as ImageCachedInfo;
            string atlasName = info.name;
            if (!_spriteDict.ContainsKey(atlasName))
            {
                _spriteDict.Add(atlasName, info.assetLoad);
            }
            if (imgeInfoList.ContainsKey(atlasName))
            {
                foreach (ImageCachedInfo sl in imgeInfoList[atlasName])
                {
                    Sprite mySprite = GetSprite(sl.name, sl.id);

                    if (mySprite!=null)
                    {
                        sl.img.sprite = mySprite;
                        SetImageMat(sl.img, sl.name);
                    }
                }
                imgeInfoList.Remove(atlasName);
            }
        }
        
        /// <summary>
        /// Releases and forgets only the loaders in _spriteDict; preloadSpritesDic and any images
        /// still queued are left as they are.
        /// </summary>
        public void Destroy()
        {
            foreach (KeyValuePair<string, AssetLoadDict> i in _spriteDict)
            {
                i.Value.Destroy();
            }
            _spriteDict.Clear();
        }
    }


    public class UTextureCamera
    {
        public enum UITC_MODE
        {
            UM_NM = 0,
            UM_HD = 1,
        }

        /// <summary>
        /// SD卡：256 HD卡：512
        /// </summary>
        private static int _size = 512;
        uint index;
        /// <summary>
        /// PlayAnimation picks from this table by hitTimes modulo its length; entry 0 plays the run
        /// move instead of an anim state.
        /// </summary>
        private int[] animations = new int[3] { 0, 11, 21 };
        public RenderTexture cameraTexture;
        public GameObject cameraObj;
        GameObject Root;
        private Zero.Game.Role.RoleRender model;
        GameObject parent;
        int modelId;
        int job;
        int weaponId;

        /// <summary>
        /// Read only when a camera is created, so SetMode affects only cameras built after it.
        /// </summary>
        static UITC_MODE _mode =UITC_MODE.UM_NM;

        public UTextureCamera(uint i, GameObject root)
        {
            index = i;
            Root = root;
            parent = new GameObject("model" + index);
            parent.transform.parent = Root.transform;
            // Each index gets its own x slot, 100 units apart, e.g. index 2 sits at (200, 10000,
            // 0.29); the large y keeps models away from the scene.
            parent.transform.position = new Vector3(100 * (float)index, 10000, 0.29f);

            UGUITools.SetLayer(Root, LayerMask.NameToLayer(LayerType.LAYER_UIMODEL));
            InitCamera();
        }

        /// <summary>
        /// HD gives 512-pixel textures and any other mode gives 256.
        /// </summary>
        public static void SetMode(UITC_MODE mode)
        {
            _mode = mode;
            if (_mode == UITC_MODE.UM_HD)
            {
                _size = 512;
            }
            else
            {
                _size = 256;
            }
        }

        private void InitCamera()
        {
            // A temporary texture with a 16-bit depth buffer; destory must return it with
            // ReleaseTemporary.
            cameraTexture = RenderTexture.GetTemporary(_size, _size, 16, RenderTextureFormat.ARGB32);

            cameraObj = new GameObject("model" + index + "-Camera");
            cameraObj.transform.parent = parent.transform;
            Camera cameraComponent = cameraObj.AddComponent<Camera>();

            cameraComponent.transform.localPosition = new Vector3(-0.14f, 0.29f, 0.29f);
            cameraComponent.farClipPlane = 100;
            // Because the camera is orthographic, a negative near plane also draws objects behind
            // it, and fieldOfView has no effect.
            cameraComponent.nearClipPlane = -100;
            cameraComponent.transform.rotation = Quaternion.Euler(new Vector3(13, 0, 0));
            cameraComponent.targetTexture = cameraTexture;
            cameraComponent.clearFlags = CameraClearFlags.SolidColor;
            // Only objects on the UI model layer are drawn, which is why the model's Layer is set
            // to it in createModel.
            cameraComponent.cullingMask = 1 << LayerMask.NameToLayer(LayerType.LAYER_UIMODEL);
            cameraComponent.depth = 3;
            cameraComponent.fieldOfView = 40f;
            // Shows 3 units of height, 1.5 above and 1.5 below the camera's centre.
            cameraComponent.orthographicSize = 1.5f;
            cameraComponent.gameObject.layer = LayerMask.NameToLayer(LayerType.LAYER_UIMODEL);
            cameraComponent.orthographic = true;

            // A fully transparent clear, so the RawImage shows only the model over whatever lies
            // behind it.
            cameraComponent.backgroundColor = new Color(0, 0, 0, 0);
        }

        void setModelCameraPos(int modelId)
        {
            Camera cameraComponent = cameraObj.GetComponent<Camera>();
        }

        /// <summary>
        /// Keeps one model per camera: the first call creates the dummy render under parent at
        /// local y -0.9, and every call reloads it from rd and sets its world rotation to angle
        /// around Y, 180 by default.
        /// </summary>
        public Zero.Game.Role.RoleRender createModel(Zero.Game.RenderData rd, int modelType, float angle = 180f)
        {
            if (model == null)
            {
                model = RenderShelter.Instance.AddRender(RenderType.DummyRender, 0, null) as Zero.Game.Role.RoleRender;
                model._canClear = false;
                model.Ctrl.Ground = false;
                model.AcType = ACType.Battle;

                model.gameObject.transform.parent = parent.transform;
                model.gameObject.transform.localPosition = new Vector3(0, -0.9f, 0);
            }

            model.mgr = modelType;
            model.Layer = LayerMask.NameToLayer(LayerType.LAYER_UIMODEL);
            model.StartLoad(rd, false);
            model.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, angle, 0));

            return model;
        }

        public void setTexture(RawImage texture)
        {
            texture.texture = this.cameraTexture;
            // Every RawImage uses the single material held by UTextureMgr.
            texture.material = UTextureMgr.Instance.mat;
        }

        /// <summary>
        /// The model is detached before it goes back to RenderShelter, so destroying parent does
        /// not destroy it too; the camera's target is cleared before the texture is released.
        /// </summary>
        public void destory()
        {
            if (model != null)
            {
                model.gameObject.transform.SetParent(null);
                RenderShelter.Instance.RemoveRender(model);
            }
            if (cameraTexture != null)
            {
                if (cameraObj != null)
                {
                    cameraObj.GetComponent<Camera>().targetTexture = null;
                }
                RenderTexture.ReleaseTemporary(cameraTexture);
                cameraTexture = null;
            }
            GameObject.Destroy(parent);
        }

        public void SetActive(bool active)
        {
            if (null != parent)
            {
                parent.SetActive(active);
            }
        }

        public bool IsActive()
        {
            if (null != parent)
            {
                return parent.activeSelf;
            }
            return false;
        }

        /// <summary>
        /// Returns false when there is no model, the table is empty, or the model is not standing.
        /// E.g. hitTimes 4 gives 4 % 3 = 1, so animId 11 is set as an anim state; hitTimes 3 gives
        /// index 0, which plays the run move.
        /// </summary>
        public bool PlayAnimation(int hitTimes)
        {
            if (model == null)
            {
                return false;
            }
            int len = animations.Length;
            if (len == 0)
            {
                return false;
            }
            if (!model.isStand)
            {
                return false;
            }
            int index = hitTimes % len;
            int animId = animations[index];

            // Cancels the pending stop, so the two-second timer below counts from this latest
            // call.
            vp_Timer.CancelAll("StopMoveAnimation");


            if (animId == 0 || animId == 1)
            {
                model.setMoveAnimation(MOVE_TYPE.RUN, 0.1f);
            }
            else
            {
                model.setAnimState((Zero.Game.Role.RoleAnimState)animId);
            }

            vp_Timer.In(2, this.StopMoveAnimation);

            return true;
        }


        /// <summary>
        /// Puts the model back into the city stand state and the stand move, which lets
        /// PlayAnimation run again.
        /// </summary>
        void StopMoveAnimation()
        {
            if (model == null)
            {
                return;
            }

            model.setAnimState(Zero.Game.Role.RoleAnimState.citystand);
            model.setMoveAnimation(MOVE_TYPE.STAND, 0.1f);
        }
    }
}
