/*
 * Static helpers that turn loosely typed values from Lua into C# types, look up components by type
 * name, raise exceptions and format a Unix timestamp as a local date.
 */
using UnityEngine;
using System;
using DG.Tweening;
using LuaInterface;
namespace Zero.ZeroEngine.Lua
{
    public class ToolForLua
    {
        public ToolForLua()
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object is not a GameObject; the number
        /// conversions below take any number (a Lua number is a double) or enum value.
        /// </summary>
        public static GameObject ToGameObject(object obj)
        {
            return (GameObject)obj;
        }

        public static int ToInt(object obj)
        {
            // Convert rounds to the nearest integer, with halves going to even: 2.5 gives 2 and
            // 3.5 gives 4; out-of-range values throw OverflowException.
            return System.Convert.ToInt32(obj);
        }

        public static uint ToUInt(object obj)
        {
            //不能直接转换为(uint),否则报类型不匹配错误
            return System.Convert.ToUInt32(obj);
        }

        public static byte ToByte(object obj)
        {
            // After the same rounding, throws OverflowException for values outside 0 to 255.
            return System.Convert.ToByte(obj);
        }

        public static Component[] GetComponentsInParent(string componentTypeName, GameObject go, bool includeInactive)
        {
            // The component type is resolved from its name by UGUITools before Unity's search
            // runs.
            return go.GetComponentsInParent(Zero.UI.UGUITools.GetTypeByFirstpass(componentTypeName), includeInactive);
        }

        public static Component[] GetComponentsInChildren(string componentTypeName, GameObject go, bool includeInactive)
        {
            return go.GetComponentsInChildren(Zero.UI.UGUITools.GetTypeByFirstpass(componentTypeName), includeInactive);
        }

        ///<summary>
        ///在C#端抛出异常，供lua层C#lib捕获
        ///</summary>
        public static void ThrowException(string message)
        {
            throw new Exception(message);
        }

        public static string StampToDataTime(double timeStamp)
        {
            DateTime dateStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Multiplying seconds by 1e7 gives ticks of 100 ns; the cast drops any fraction below
            // that.
            TimeSpan toNow = new System.TimeSpan((long)(timeStamp * 1e+7));
            DateTime convertTime = dateStart.Add(toNow);
            // Month and day are not zero-padded.
            return string.Format("{0}-{1}-{2}", convertTime.Date.Year, convertTime.Date.Month, convertTime.Date.Day);
        }
    }
}
