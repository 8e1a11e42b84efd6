/*
 * Names the project's physics and render layers as strings and converts between those names, layer
 * indices and bit masks. GetMask accepts a Lua table of layer names so script code can build
 * raycast or culling masks.
 */
using Zero.ZeroEngine.Base;
using UnityEngine;

namespace Zero.Game.Consts
{
    public class LayerType
    {
        public static string LAYER_DEFAULT              = "Default";
        public static string LAYER_MAINROLE             = "MainRole";
        public static string LAYER_RENDER               = "Render";
        public static string LAYER_BLOCKWALL            = "BlockWall";
        public static string LAYER_GROUND1              = "Ground1";
        public static string LAYER_GROUND2              = "Ground2";
        public static string LAYER_UIEFFECT             = "UIEffect";
        public static string LAYER_UI_LOW               = "LowUI";
        public static string LAYER_UI_MIDDLE            = "MiddleUI";
        public static string LAYER_UI_TOP               = "TopUI";
        public static string LAYER_UIMODEL              = "UIModel";
        public static string LAYER_T4M                  = "T4M";
        public static string LAYER_SLICE_SCENE          = "SliceScene";

        public static int MaxHeight = 99;

        public static int GetMask(LuaInterface.LuaTable table)
        {
            string[] names = table.ToArray<string>();

            if (names.Length == 0)
                return 0;

            // Example: names resolving to layers 0 and 8 give 1 | 256 = 257. A name the project
            // does not define yields layer -1, and because C# keeps only the low five bits of an
            // int shift count, that case sets bit 31. An empty table returns 0.
            int mask = 1 << UnityEngine.LayerMask.NameToLayer(names[0]);

            for (int i = 1; i < names.Length; i++)
            {
                mask |= 1 << UnityEngine.LayerMask.NameToLayer(names[i]);
            }
            return mask;
        }

        public static int GetLayer(string layerName)
        {
            return LayerMask.NameToLayer(layerName);
        }

        public static string GetLayerName(int layer)
        {
            return LayerMask.LayerToName(layer);
        }

    }

}
