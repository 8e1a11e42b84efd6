/*
 * Exposes the static TimeUtils helpers and fields to Lua scripts through LuaInterface. Register
 * builds a table of method callbacks and a table of field getter/setter callbacks, then hands both
 * to LuaScriptMgr.RegisterLib under the Lua name "TimeUtils". Almost every method callback follows
 * the same path. It checks the argument count, reads numbers from the Lua stack and casts them to
 * the C# parameter type. It then calls the matching TimeUtils member, pushes the result and
 * returns how many values it pushed. Register has to run on a Lua state before scripts there can
 * reach any of these entries.
 */
using System;
using LuaInterface;
using Zero.ZeroEngine.Game;

public class TimeUtilsWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes, so the typeof lookup is done once for the
	/// class.
	/// </summary>
	private static Type classType = typeof(TimeUtils);

	/// <summary>
	/// Called with the native Lua state pointer; every callback below receives the same kind of
	/// pointer when Lua invokes it.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with the C# callback that serves it. The Lua
		// name "New" is bound to _CreateTimeUtils, so scripts construct instances through New
		// rather than the callback's own name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getSeverTime", new LuaCSFunction(TimeUtilsWrap.getSeverTime)),
			new LuaMethod("getDateTime", new LuaCSFunction(TimeUtilsWrap.getDateTime)),
			new LuaMethod("getTime", new LuaCSFunction(TimeUtilsWrap.getTime)),
			new LuaMethod("GetTimeYyyymmddHhmmss", new LuaCSFunction(TimeUtilsWrap.GetTimeYyyymmddHhmmss)),
			new LuaMethod("GetTimeYyyymmddHhmmss2", new LuaCSFunction(TimeUtilsWrap.GetTimeYyyymmddHhmmss2)),
			new LuaMethod("GetTimeYyyymdHhmm", new LuaCSFunction(TimeUtilsWrap.GetTimeYyyymdHhmm)),
			new LuaMethod("GetTimeMmddHhmmss", new LuaCSFunction(TimeUtilsWrap.GetTimeMmddHhmmss)),
			new LuaMethod("GetTimeMmddHhmm", new LuaCSFunction(TimeUtilsWrap.GetTimeMmddHhmm)),
			new LuaMethod("getChatTime", new LuaCSFunction(TimeUtilsWrap.getChatTime)),
			new LuaMethod("GetTimeMmdd", new LuaCSFunction(TimeUtilsWrap.GetTimeMmdd)),
			new LuaMethod("GetTimeHHmm", new LuaCSFunction(TimeUtilsWrap.GetTimeHHmm)),
			new LuaMethod("GetTimeHH", new LuaCSFunction(TimeUtilsWrap.GetTimeHH)),
			new LuaMethod("GetTimeHHmmss", new LuaCSFunction(TimeUtilsWrap.GetTimeHHmmss)),
			new LuaMethod("GetTimeHHmmInt", new LuaCSFunction(TimeUtilsWrap.GetTimeHHmmInt)),
			new LuaMethod("GetTimeYYMMDD", new LuaCSFunction(TimeUtilsWrap.GetTimeYYMMDD)),
			new LuaMethod("GetTimeMill", new LuaCSFunction(TimeUtilsWrap.GetTimeMill)),
			new LuaMethod("GetDayOfWeek", new LuaCSFunction(TimeUtilsWrap.GetDayOfWeek)),
			new LuaMethod("getLeaveTime", new LuaCSFunction(TimeUtilsWrap.getLeaveTime)),
			new LuaMethod("getLeaveTimeMsg", new LuaCSFunction(TimeUtilsWrap.getLeaveTimeMsg)),
			new LuaMethod("GetTimeMS", new LuaCSFunction(TimeUtilsWrap.GetTimeMS)),
			new LuaMethod("GetTimeMS2", new LuaCSFunction(TimeUtilsWrap.GetTimeMS2)),
			new LuaMethod("GetTimeMS3", new LuaCSFunction(TimeUtilsWrap.GetTimeMS3)),
			new LuaMethod("GetTimeLeft", new LuaCSFunction(TimeUtilsWrap.GetTimeLeft)),
			new LuaMethod("GetTimeHMS", new LuaCSFunction(TimeUtilsWrap.GetTimeHMS)),
			new LuaMethod("GetTimeHM", new LuaCSFunction(TimeUtilsWrap.GetTimeHM)),
			new LuaMethod("GetTimeDH", new LuaCSFunction(TimeUtilsWrap.GetTimeDH)),
			new LuaMethod("New", new LuaCSFunction(TimeUtilsWrap._CreateTimeUtils)),
			new LuaMethod("GetClassType", new LuaCSFunction(TimeUtilsWrap.GetClassType))
		};
		// Field entries pair a getter with a setter. UnixTimeStamp and UnixMillSec pass null as
		// the setter, so Lua can read them but has no callback for assigning them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("serverTime", new LuaCSFunction(TimeUtilsWrap.get_serverTime), new LuaCSFunction(TimeUtilsWrap.set_serverTime)),
			new LuaField("timeZone", new LuaCSFunction(TimeUtilsWrap.get_timeZone), new LuaCSFunction(TimeUtilsWrap.set_timeZone)),
			new LuaField("UnixTimeStamp", new LuaCSFunction(TimeUtilsWrap.get_UnixTimeStamp), null),
			new LuaField("UnixMillSec", new LuaCSFunction(TimeUtilsWrap.get_UnixMillSec), null)
		};
		// Registers the library with object as its base type, so no further base wrapper is linked
		// in.
		LuaScriptMgr.RegisterLib(L, "TimeUtils", typeof(TimeUtils), regs, fields, typeof(object));
	}

	/// <summary>
	/// Constructor for Lua. It succeeds only when called with no arguments and pushes the new
	/// instance as one return value; any argument count other than zero raises a Lua error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTimeUtils(IntPtr L)
	{
		int result;
		if (LuaDLL.lua_gettop(L) == 0)
		{
			TimeUtils o = new TimeUtils();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: TimeUtils.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type itself rather than an instance, and returns 1 because one value
		// was pushed.
		LuaScriptMgr.Push(L, TimeUtilsWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_serverTime(IntPtr L)
	{
		// serverTime goes through PushObject because it is a ServerTime object, while the numeric
		// fields below use plain Push.
		LuaScriptMgr.PushObject(L, TimeUtils.serverTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_timeZone(IntPtr L)
	{
		LuaScriptMgr.Push(L, TimeUtils.timeZone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UnixTimeStamp(IntPtr L)
	{
		// Read-only from Lua; the value is fetched from TimeUtils on every access, so Lua sees
		// whatever TimeUtils reports at that moment.
		LuaScriptMgr.Push(L, TimeUtils.UnixTimeStamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UnixMillSec(IntPtr L)
	{
		LuaScriptMgr.Push(L, TimeUtils.UnixMillSec);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_serverTime(IntPtr L)
	{
		// The assigned value is taken from stack index 3 and converted to ServerTime through
		// GetNetObject; nothing is returned to Lua.
		TimeUtils.serverTime = (ServerTime)LuaScriptMgr.GetNetObject(L, 3, typeof(ServerTime));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_timeZone(IntPtr L)
	{
		// The Lua number is a double cast to sbyte, so any fraction is dropped: 8.9 is stored as
		// 8. The field only holds -128..127, so larger numbers cannot be stored as given.
		TimeUtils.timeZone = (sbyte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSeverTime(IntPtr L)
	{
		// Takes no arguments; any other count is rejected by CheckArgsCount before TimeUtils is
		// called.
		LuaScriptMgr.CheckArgsCount(L, 0);
		DateTime severTime = TimeUtils.getSeverTime();
		// DateTime is a struct, so it is sent with PushValue rather than the Push used for strings
		// and ints.
		LuaScriptMgr.PushValue(L, severTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getDateTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The timestamp stays a double here, so unlike most callbacks in this class no fraction is
		// cut off before TimeUtils sees it.
		double time = LuaScriptMgr.GetNumber(L, 1);
		DateTime dateTime = TimeUtils.getDateTime(time);
		LuaScriptMgr.PushValue(L, dateTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Cast to int, which drops any fraction: 90.6 becomes 90.
		int time = (int)LuaScriptMgr.GetNumber(L, 1);
		string time2 = TimeUtils.getTime(time);
		LuaScriptMgr.Push(L, time2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeYyyymmddHhmmss(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as doubles and are cast to uint, so 12345.9 becomes 12345. The same
		// cast is used by most of the formatting callbacks that follow.
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeYyyymmddHhmmss = TimeUtils.GetTimeYyyymmddHhmmss(time);
		LuaScriptMgr.Push(L, timeYyyymmddHhmmss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeYyyymmddHhmmss2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeYyyymmddHhmmss = TimeUtils.GetTimeYyyymmddHhmmss2(time);
		LuaScriptMgr.Push(L, timeYyyymmddHhmmss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeYyyymdHhmm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeYyyymdHhmm = TimeUtils.GetTimeYyyymdHhmm(time);
		LuaScriptMgr.Push(L, timeYyyymdHhmm);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMmddHhmmss(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeMmddHhmmss = TimeUtils.GetTimeMmddHhmmss(time);
		LuaScriptMgr.Push(L, timeMmddHhmmss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMmddHhmm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeMmddHhmm = TimeUtils.GetTimeMmddHhmm(time);
		LuaScriptMgr.Push(L, timeMmddHhmm);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getChatTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		// Formatting happens entirely inside TimeUtils.getChatTime; this wrapper only converts the
		// argument and returns one string.
		string chatTime = TimeUtils.getChatTime(time);
		LuaScriptMgr.Push(L, chatTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMmdd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeMmdd = TimeUtils.GetTimeMmdd(time);
		LuaScriptMgr.Push(L, timeMmdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHHmm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeHHmm = TimeUtils.GetTimeHHmm(time);
		LuaScriptMgr.Push(L, timeHHmm);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHH(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeHH = TimeUtils.GetTimeHH(time);
		LuaScriptMgr.Push(L, timeHH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHHmmss(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeHHmmss = TimeUtils.GetTimeHHmmss(time);
		LuaScriptMgr.Push(L, timeHHmmss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHHmmInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		// Unlike its neighbours this returns an int, which Lua receives as a number rather than a
		// string.
		int timeHHmmInt = TimeUtils.GetTimeHHmmInt(time);
		LuaScriptMgr.Push(L, timeHHmmInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeYYMMDD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeYYMMDD = TimeUtils.GetTimeYYMMDD(time);
		LuaScriptMgr.Push(L, timeYYMMDD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMill(IntPtr L)
	{
		// Takes no arguments; the returned int comes straight from TimeUtils.GetTimeMill.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int timeMill = TimeUtils.GetTimeMill();
		LuaScriptMgr.Push(L, timeMill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDayOfWeek(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint time = (uint)LuaScriptMgr.GetNumber(L, 1);
		// The day of week comes back from TimeUtils as an int and reaches Lua as a number.
		int dayOfWeek = TimeUtils.GetDayOfWeek(time);
		LuaScriptMgr.Push(L, dayOfWeek);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLeaveTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint oTime = (uint)LuaScriptMgr.GetNumber(L, 1);
		// Returns a uint count computed by TimeUtils from the given time; the wrapper adds no
		// range checks.
		uint leaveTime = TimeUtils.getLeaveTime(oTime);
		LuaScriptMgr.Push(L, leaveTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLeaveTimeMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint oLeaveTime = (uint)LuaScriptMgr.GetNumber(L, 1);
		// Takes a leave-time value, for example one produced by getLeaveTime, and returns the text
		// TimeUtils builds for it.
		string leaveTimeMsg = TimeUtils.getLeaveTimeMsg(oLeaveTime);
		LuaScriptMgr.Push(L, leaveTimeMsg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetTimeMS and GetTimeMS2 take an int, while GetTimeMS3 below takes a uint, so a negative
		// Lua number reaches the first two as a negative int.
		int s = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeMS = TimeUtils.GetTimeMS(s);
		LuaScriptMgr.Push(L, timeMS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMS2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int s = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeMS = TimeUtils.GetTimeMS2(s);
		LuaScriptMgr.Push(L, timeMS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeMS3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Cast to uint, unlike the int used by the two callbacks above.
		uint s = (uint)LuaScriptMgr.GetNumber(L, 1);
		string timeMS = TimeUtils.GetTimeMS3(s);
		LuaScriptMgr.Push(L, timeMS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeLeft(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The remaining time is cast to int, so 59.9 is passed as 59.
		int remainTime = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeLeft = TimeUtils.GetTimeLeft(remainTime);
		LuaScriptMgr.Push(L, timeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHMS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same int conversion as GetTimeLeft, with the HMS formatting left to TimeUtils.
		int remainTime = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeHMS = TimeUtils.GetTimeHMS(remainTime);
		LuaScriptMgr.Push(L, timeHMS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeHM(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same int conversion; TimeUtils decides how the value is split into hours and minutes.
		int remainTime = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeHM = TimeUtils.GetTimeHM(remainTime);
		LuaScriptMgr.Push(L, timeHM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTimeDH(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same int conversion as the three callbacks above; TimeUtils.GetTimeDH builds the
		// returned string.
		int remainTime = (int)LuaScriptMgr.GetNumber(L, 1);
		string timeDH = TimeUtils.GetTimeDH(remainTime);
		LuaScriptMgr.Push(L, timeDH);
		return 1;
	}
}
