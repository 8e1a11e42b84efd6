/*
 * Routes named events to delegates held in one static dictionary. Each TriggerEvent overload takes
 * a snapshot of the listener list. When a listener's type matches the argument types exactly, it
 * is called directly. Otherwise the call falls back to reflection: Invoke checks the parameter
 * count, converts each argument with ConvertArg and calls DynamicInvoke.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Core.Utils
{
    /// <summary>
    /// 消息分发: 按事件名注册监听, 触发时依次调用. 参数类型与监听不同时 (如 Lua 传来的 object)
    /// 先转换成监听的参数类型
    /// </summary>
    public static class EventDispatcher
    {
        /// <summary>
        /// Keyed by event name. Each list keeps registration order, so listeners fire in the order
        /// they were added, and a handler added twice is called twice.
        /// </summary>
        private static readonly Dictionary<string, List<Delegate>> _listeners = new Dictionary<string, List<Delegate>>();

        public static void AddEventListener<T1, T2>(string eventType, Action<T1, T2> handler)
        {
            List<Delegate> list;
            if (!_listeners.TryGetValue(eventType, out list))
            {
                list = new List<Delegate>();
                _listeners.Add(eventType, list);
            }
            list.Add(handler);
        }

        public static void TriggerEvent(string eventType)
        {
            foreach (Delegate d in GetListeners(eventType))
            {
                // Only an exact no-argument Action takes the direct path; any other delegate goes
                // through Invoke with zero arguments.
                Action a = d as Action;
                if (a != null)
                {
                    Call(a);
                }
                else
                {
                    Invoke(eventType, d);
                }
            }
        }

        public static void TriggerEvent<T>(string eventType, T arg1)
        {
            foreach (Delegate d in GetListeners(eventType))
            {
                Action<T> a = d as Action<T>;
                if (a != null)
                {
                    // When T is object, as with arguments coming from Lua, an Action<int> listener
                    // fails this cast and goes through Invoke, which converts the argument.
                    Call(() => a(arg1));
                }
                else
                {
                    Invoke(eventType, d, arg1);
                }
            }
        }

        public static void TriggerEvent<T1, T2>(string eventType, T1 arg1, T2 arg2)
        {
            foreach (Delegate d in GetListeners(eventType))
            {
                Action<T1, T2> a = d as Action<T1, T2>;
                if (a != null)
                {
                    Call(() => a(arg1, arg2));
                }
                else
                {
                    Invoke(eventType, d, arg1, arg2);
                }
            }
        }

        // 触发过程中增删监听不影响本次触发
        private static Delegate[] GetListeners(string eventType)
        {
            List<Delegate> list;
            // TryGetValue throws on a null key, so null is checked first and gives no listeners.
            if (eventType == null || !_listeners.TryGetValue(eventType, out list))
            {
                return new Delegate[0];
            }
            return list.ToArray();
        }

        // 一个监听出错不影响其它监听
        private static void Call(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Logger.Error("EventDispatcher listener: {0}", e);
            }
        }

        private static void Invoke(string eventType, Delegate d, params object[] args)
        {
            ParameterInfo[] ps = d.GetType().GetMethod("Invoke").GetParameters();
            // A listener whose parameter count differs from the trigger, such as an Action<int,
            // int> fired with one argument, is logged and skipped.
            if (ps.Length != args.Length)
            {
                Logger.Error("EventDispatcher {0}: listener takes {1} args, {2} given", eventType, ps.Length, args.Length);
                return;
            }
            try
            {
                // args is the params array built for this call, so overwriting its items leaves
                // the caller's values alone.
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = ConvertArg(args[i], ps[i].ParameterType);
                }
                // Exceptions thrown inside the listener arrive wrapped in
                // TargetInvocationException. Like conversion failures, they are logged by the
                // catch below.
                d.DynamicInvoke(args);
            }
            catch (Exception e)
            {
                Logger.Error("EventDispatcher {0}: {1}", eventType, e);
            }
        }

        private static object ConvertArg(object arg, Type type)
        {
            // Null, and values already of the parameter type, are passed through unchanged.
            if (arg == null || type.IsInstanceOfType(arg))
            {
                return arg;
            }
            if (type.IsEnum)
            {
                // Enums go through a long first, because ChangeType cannot target an enum type.
                // For example, a number 2.0 reaching an enum parameter becomes the member with
                // value 2.
                return Enum.ToObject(type, Convert.ToInt64(arg));
            }
            // Other types convert through IConvertible, for example a double 3.0 becomes int 3. A
            // value that cannot be converted throws, and Invoke logs it.
            return Convert.ChangeType(arg, type);
        }
    }
}
