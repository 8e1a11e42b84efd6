/*
 * Relative resource locations for the Lua file list, its folder prefix and the shader list.
 */
using Zero.ZeroEngine.Game;

namespace Zero.ZeroEngine.Game
{
    public class GamePaths
    {
        public static readonly string LuaListPrePath = "Zero/Lua/";
        public static readonly string LuaListFilePath = "Zero/Lua/lua";
        public static readonly string ShaderListFilePath = "Zero/Shader/ShaderList";
    }

}
