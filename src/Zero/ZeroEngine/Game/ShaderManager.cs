/*
 * Resolves shaders by name from a shader-list bundle that Init loads into an AssetLoadDict with
 * needDependKeep true, so the bundle stays loaded. FindShader tries the list, then Shader.Find,
 * then the default shader from the list, logging each fallback, and returns null only when all
 * three fail. RefreshShaders walks a GameObject's renderers and resolves each material's shader
 * again by its current name.
 */
using UnityEngine;

using Zero.ZeroEngine.Base;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Zero.ZeroEngine.Game
{
    /// <summary>
    /// shader管理器。
    /// 
    /// 创建日期：20150623
    /// </summary>
    public class ShaderManager
    {
        /// <summary>
        /// 默认shader，当指定的shader找不到时，使用默认的替代
        /// </summary>
        private readonly string _defaultShaderName = "X1/Diffuse";

        /// <summary>
        /// Shader字典
        /// </summary>
        private AssetLoadDict _shaderDict = new AssetLoadDict();

        private ShaderManager()
        {
        }
        private static readonly ShaderManager _instance = new ShaderManager();
        public static ShaderManager Instance { get { return _instance; } }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(AssetLoadDict.LoadHandle onLoaded, object param = null)
        {
            this._shaderDict.Load(GamePaths.ShaderListFilePath, onLoaded, true, param);
        }

        /// <summary>
        /// 查找shader
        /// </summary>
        /// <param name="shaderName"></param>
        /// <returns></returns>
        public Shader FindShader(string shaderName)
        {
            Shader shader = null;

            shader = _shaderDict.GetAsset<Shader>(shaderName);
            if (shader == null)
            {
                Logger.Warning("在ShaderList中找不到shader：{0}", shaderName);

                // Reached only when the list lacks the name; a result found here is returned
                // without a further log.
                shader = Shader.Find(shaderName);
                if (shader == null)
                {
                    shader = _shaderDict.GetAsset<Shader>(_defaultShaderName);
                    if (shader == null)
                    {
                        Logger.Error("找不到shader：{0}，默认的shader也找不到：{1}", shaderName, _defaultShaderName);
                    }
                    else
                    {
                        Logger.Warning("找不到shader：{0}，使用默认的shader【{1}】代替", shaderName, _defaultShaderName);
                    }
                }
            }

            return shader;
        }

        /// <summary>
        /// 刷新shader
        /// </summary>
        /// <param name="go"></param>
        public void RefreshShaders(GameObject go)
        {
            if (go != null)
            {
                // Without includeInactive, renderers on inactive objects are skipped and keep
                // their shaders.
                Renderer[] ren = go.GetComponentsInChildren<Renderer>();
                foreach (Renderer r in ren)
                {
                    if (r.materials == null || r.materials.Length <= 0) continue;
                    for (int i = 0; i < r.materials.Length; i++)
                    {
                        // Reading Renderer.materials gives this renderer its own material
                        // instances, so the swap does not change the shared material assets.
                        r.materials[i].shader = FindShader(r.materials[i].shader.name);
                    }
                }
            }
        }
    }
}
