/*
 * Names the loading steps in listed order, numbered from 0 for GameUpdate through 9 for
 * ChangeRoles.
 */
namespace Zero.UI
{
    /// <summary>
    /// 游戏加载的子任务 (GameLoadingView 按各自的占比合成总进度)
    /// </summary>
    public enum GameLoadingTaskType
    {
        GameUpdate = 0,
        ShaderList,
        GameCritRes,
        GameInit,
        Login,
        ConnectToServer,
        ResPreloadForCreateRole,
        GameScenePreload,
        GameScene,
        ChangeRoles
    }
}
