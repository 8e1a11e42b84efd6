/// <summary>
/// 上报给 SDK 的统计日志类型 (值由 Lua 经 SdkLogType.IntToEnum 给出)
/// </summary>
public enum SdkLogType
{
}
