using UnityEngine;

namespace Plugins.Components
{
    /// <summary>
    /// 列表包的主物体上挂的组件: 持有包内的资源 (lua 脚本, shader, 图集...)
    /// </summary>
    public class AssetList : MonoBehaviour
    {
        public Object[] list = new Object[0];
    }
}
