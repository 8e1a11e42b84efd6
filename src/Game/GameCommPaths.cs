/*
 * Relative resource locations for shared startup assets: the asset bundle dependency list, the
 * shader and Lua lists, a font, the first loading view, a default model and the loading tips data.
 */
namespace Game
{
    public class GameCommPaths
    {
        public static readonly string ABDepListFilePath = "assetbundleDepList";
        public static readonly string ShaderListFilePath = "XG/Shader/ShaderList";
        public static readonly string LuaListFilePath = "XG/Lua/lua";
        public static readonly string FontFilePath = "XG/Font/HKYTW7";
        public static readonly string FirstLoadViewFilePath = "XG/UI/Module/FirstLoad/UFirstLoadView";
        public static readonly string DefaultModelFilePath = "Zero/Model/DefaultModel";
        public static readonly string LoadingTipsDataFilePath = "Zero/Xml/SysLoading_tips.assetbundle";
    }
}
