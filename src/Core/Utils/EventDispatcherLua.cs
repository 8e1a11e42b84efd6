/*
 * Static wrappers that pass an event name and up to two arguments straight to
 * EventDispatcher.TriggerEvent, giving Lua a fixed set of overloads to call.
 */
using Zero.ZeroEngine.Base;
namespace Core.Utils
{
    /// <summary>
    /// 暴露给LUA的消息机制
    /// </summary>
    public class EventDispatcherLua
    {
        public EventDispatcherLua() {}

        public static void TriggerEvent(string eventType)
        {
            EventDispatcher.TriggerEvent(eventType);
        }
        public static void TriggerEvent(string eventType, object arg1)
        {
            EventDispatcher.TriggerEvent(eventType, arg1);
        }
        public static void TriggerEvent(string eventType, object arg1, object arg2)
        {
            EventDispatcher.TriggerEvent(eventType, arg1, arg2);
        }
    }
}
