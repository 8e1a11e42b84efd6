/// <summary>
/// 应用常量. C# 中没有用到任何成员, Lua 经 LuaBinder 的 AppConstWrap 取用
/// </summary>
public class AppConst
{
}
