/*
 * Event-name strings shared by the code that triggers and the code that listens through
 * EventDispatcher; PhoneUtil.SetBatteryState raises BATTERY_STATE_CHANGE.
 */
using Zero.ZeroEngine.Base;
namespace Core.Utils
{
    public class GlobalEvents
    {
        public static readonly string TOUCH_DOWN = "touch_down";
        public static readonly string GUILD_STATE_CHANGE = "guild_state_change"; //我的enum有权限等状态发生变化
        public static readonly string TEAM_STATE_CHANGE = "team_state_change"; //队伍状态发生变化
        public static readonly string SCENE_SELECTED = "scene_sekected";

        public static readonly string BATTERY_STATE_CHANGE = "battery_state_change"; //电池状态发生变化
    }
}
