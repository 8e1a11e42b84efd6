/// <summary>
/// 上报给 SDK 的统计日志类型
/// </summary>
public enum SdkLogType
{
    Login = 0,
    CreateRole,
    EnterGame,
    LevelUp,
    Custom
}
