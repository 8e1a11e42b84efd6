/// <summary>
/// SDK 检查网络状态的结果
/// </summary>
public enum CheckNetworkStatusResult
{
    NotReachable = 0,
    ReachableViaWifi,
    ReachableViaMobile
}
