/// <summary>
/// 通用工具. C# 中没有用到任何成员, Lua 经 LuaBinder 的 UtilWrap 取用
/// </summary>
public class Util
{
}
