// Stand-in for Unity's LayerMask: the layer names are the project's layer settings.
namespace UnityEngine
{
    public struct LayerMask
    {
        /// The project's layers (0-7 built in, 8 and up the game's own).
        internal static readonly string[] s_Names = new string[32]
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "MainRole", "Render", "BlockWall", "Ground1", "Ground2", "UIEffect", "LowUI", "MiddleUI",
            "TopUI", "UIModel", "T4M", "SliceScene", "", "", "", "", "", "", "", "", "", "", "", ""
        };

        int m_Mask;

        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            return System.Array.IndexOf(s_Names, layerName);
        }
        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < 32 ? s_Names[layer] : string.Empty;
        }
    }
}
