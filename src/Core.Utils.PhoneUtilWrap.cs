/*
 * Exposes the static members of Core.Utils.PhoneUtil to Lua scripts through LuaInterface. Register
 * builds one table of named method callbacks and one table of field getter/setter pairs, then
 * hands both to LuaScriptMgr.RegisterLib under the name "Core.Utils.PhoneUtil". Each callback
 * reads its arguments from the Lua stack by position, calls the matching PhoneUtil member, pushes
 * any result and returns how many values it pushed. The field accessors read and write PhoneUtil's
 * static members directly, so a value assigned from Lua is the same state that C# code reads.
 * StartTalk is the only binding that turns a Lua function into a C# delegate.
 */
using System;
using LuaInterface;

public class Core_Utils_PhoneUtilWrap
{
	/// <summary>
	/// Holds no instance state: every binding below is static and works on PhoneUtil's static
	/// members, so instances of this wrapper are not needed for registration.
	/// </summary>
	public Core_Utils_PhoneUtilWrap()
	{
	}

	/// <summary>
	/// Computed once and handed back unchanged by GetClassType, so every Lua call receives the same
	/// Type object.
	/// </summary>
	static Type classType = typeof(Core.Utils.PhoneUtil);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua code calls, and it is kept separate from the C#
		// method name. Renaming a string breaks existing scripts even though the C# code still
		// compiles. "New" maps to the constructor binding, not to a PhoneUtil method.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("Vibrate", Vibrate),
			new LuaMethod("DonotSleep", DonotSleep),
			new LuaMethod("CopyTextToPhone", CopyTextToPhone),
			new LuaMethod("GetOSVersion", GetOSVersion),
			new LuaMethod("GetAppVersion", GetAppVersion),
			new LuaMethod("GetSpeechInitState", GetSpeechInitState),
			new LuaMethod("ReceiveAppVersion", ReceiveAppVersion),
			new LuaMethod("GetOperator", GetOperator),
			new LuaMethod("GetNetWorkType", GetNetWorkType),
			new LuaMethod("GetBattery", GetBattery),
			new LuaMethod("IsBatteryCharge", IsBatteryCharge),
			new LuaMethod("SetBatteryState", SetBatteryState),
			new LuaMethod("GetPhoneWifiValue", GetPhoneWifiValue),
			new LuaMethod("GetSingelValue", GetSingelValue),
			new LuaMethod("ReceiveNetWorkType", ReceiveNetWorkType),
			new LuaMethod("GetIPAddress", GetIPAddress),
			new LuaMethod("StartPopMessage", StartPopMessage),
			new LuaMethod("GetProcessInfo", GetProcessInfo),
			new LuaMethod("bugAlert", bugAlert),
			new LuaMethod("restartGame", restartGame),
			new LuaMethod("StartTalk", StartTalk),
			new LuaMethod("StopTalk", StopTalk),
			new LuaMethod("EndTalk", EndTalk),
			new LuaMethod("PlayTalk", PlayTalk),
			new LuaMethod("SetVolume", SetVolume),
			new LuaMethod("GetUsedMem", GetUsedMem),
			new LuaMethod("New", _CreateCore_Utils_PhoneUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter and a setter for one static member of PhoneUtil. A field
		// missing from this list cannot be read or written from Lua, even if PhoneUtil declares
		// it.
		LuaField[] fields = new LuaField[] {
			new LuaField("device_id", get_device_id, set_device_id),
			new LuaField("os", get_os, set_os),
			new LuaField("os_version", get_os_version, set_os_version),
			new LuaField("device", get_device, set_device),
			new LuaField("device_type", get_device_type, set_device_type),
			new LuaField("screen", get_screen, set_screen),
			new LuaField("mno", get_mno, set_mno),
			new LuaField("nm", get_nm, set_nm),
			new LuaField("ip", get_ip, set_ip),
			new LuaField("processInfo", get_processInfo, set_processInfo),
			new LuaField("isInBackground", get_isInBackground, set_isInBackground),
			new LuaField("Battery", get_Battery, set_Battery),
			new LuaField("BatteryState", get_BatteryState, set_BatteryState),
			new LuaField("WifiName", get_WifiName, set_WifiName),
			new LuaField("WifiStrength", get_WifiStrength, set_WifiStrength),
			new LuaField("WifiSpeed", get_WifiSpeed, set_WifiSpeed),
		};

		// Registers the methods and fields as one library with object as its base type. Register
		// must run on a given Lua state before any script there can use Core.Utils.PhoneUtil.
		LuaScriptMgr.RegisterLib(L, "Core.Utils.PhoneUtil", typeof(Core.Utils.PhoneUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCore_Utils_PhoneUtil(IntPtr L)
	{
		// The number of values on the Lua stack is the number of arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// New accepts only an empty argument list. For example, PhoneUtil.New() pushes one new
		// instance, while PhoneUtil.New(1) goes to the error branch.
		if (count == 0)
		{
			Core.Utils.PhoneUtil obj = new Core.Utils.PhoneUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: Core.Utils.PhoneUtil.New");
			// Returns zero results, telling Lua that nothing was pushed.
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_device_id(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.device_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_os(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.os);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_os_version(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.os_version);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_device(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.device);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_device_type(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.device_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_screen(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.screen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mno(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.mno);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nm(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.nm);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ip(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.ip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.processInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInBackground(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.isInBackground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Battery(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.Battery);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BatteryState(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.BatteryState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WifiName(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.WifiName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WifiStrength(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.WifiStrength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WifiSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, Core.Utils.PhoneUtil.WifiSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_device_id(IntPtr L)
	{
		Core.Utils.PhoneUtil.device_id = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_os(IntPtr L)
	{
		Core.Utils.PhoneUtil.os = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_os_version(IntPtr L)
	{
		Core.Utils.PhoneUtil.os_version = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_device(IntPtr L)
	{
		Core.Utils.PhoneUtil.device = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_device_type(IntPtr L)
	{
		Core.Utils.PhoneUtil.device_type = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_screen(IntPtr L)
	{
		Core.Utils.PhoneUtil.screen = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mno(IntPtr L)
	{
		Core.Utils.PhoneUtil.mno = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nm(IntPtr L)
	{
		Core.Utils.PhoneUtil.nm = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ip(IntPtr L)
	{
		Core.Utils.PhoneUtil.ip = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_processInfo(IntPtr L)
	{
		Core.Utils.PhoneUtil.processInfo = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInBackground(IntPtr L)
	{
		// The Lua value is converted to a C# bool before it is stored, so this member receives
		// only true or false.
		Core.Utils.PhoneUtil.isInBackground = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Battery(IntPtr L)
	{
		// The Lua number is cast to Int32, which truncates toward zero. For example, assigning
		// 57.9 stores 57, and -3.7 stores -3.
		Core.Utils.PhoneUtil.Battery = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BatteryState(IntPtr L)
	{
		Core.Utils.PhoneUtil.BatteryState = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WifiName(IntPtr L)
	{
		Core.Utils.PhoneUtil.WifiName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WifiStrength(IntPtr L)
	{
		Core.Utils.PhoneUtil.WifiStrength = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WifiSpeed(IntPtr L)
	{
		Core.Utils.PhoneUtil.WifiSpeed = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Vibrate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.Vibrate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DonotSleep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.DonotSleep();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTextToPhone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Argument 1 is read as a string and passed through unchanged; no length or content check
		// happens here.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.CopyTextToPhone(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOSVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Lua gets no return value from this binding. The call returns 0 results, so any effect
		// must be read back through fields or later calls.
		Core.Utils.PhoneUtil.GetOSVersion();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAppVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetAppVersion();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeechInitState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetSpeechInitState();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveAppVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.ReceiveAppVersion(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOperator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetOperator();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetWorkType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetNetWorkType();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattery(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Single result is pushed as a Lua number. For example, a battery value of 0.5 arrives
		// in Lua as 0.5.
		System.Single o = Core.Utils.PhoneUtil.GetBattery();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBatteryCharge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The bool result is pushed as a Lua boolean, not as a number.
		System.Boolean o = Core.Utils.PhoneUtil.IsBatteryCharge();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBatteryState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The number is truncated to Int32 before the call, so SetBatteryState(2.9) passes 2.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		Core.Utils.PhoneUtil.SetBatteryState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhoneWifiValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = Core.Utils.PhoneUtil.GetPhoneWifiValue();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSingelValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Int32 result becomes a Lua number, so scripts compare it numerically.
		System.Int32 o = Core.Utils.PhoneUtil.GetSingelValue();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveNetWorkType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single string argument is passed through unchanged.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.ReceiveNetWorkType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIPAddress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetIPAddress();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPopMessage(IntPtr L)
	{
		// StartPopMessage requires exactly two arguments. The first is truncated to Int32, and the
		// second must be convertible to a bool array by GetArrayBool.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean[] arg1 = LuaScriptMgr.GetArrayBool(L, 2);
		Core.Utils.PhoneUtil.StartPopMessage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProcessInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.GetProcessInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bugAlert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.bugAlert(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int restartGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated to Int64 before restartGame runs. Its Int32 result is then
		// pushed back, so this call returns one value.
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = Core.Utils.PhoneUtil.restartGame(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTalk(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The callback starts as null and is then filled by exactly one of the two branches below.
		Core.Utils.PhoneUtilDefine.MsgCallBack arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 1);

		// If the argument is not a Lua function, it is taken as an existing .NET MsgCallBack
		// object already held on the Lua side and converted back to the delegate type.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Core.Utils.PhoneUtilDefine.MsgCallBack)LuaScriptMgr.GetNetObject(L, 1, typeof(Core.Utils.PhoneUtilDefine.MsgCallBack));
		}
		else
		{
			// If a Lua function was passed, it is wrapped in a C# lambda. PhoneUtil can then
			// invoke it like any MsgCallBack without knowing that Lua is involved.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			arg0 = (param0) =>
			{
				// Each invocation runs as a protected call. BeginPCall records the stack top, the
				// one parameter is pushed, PCall runs the function with 1 argument, and EndPCall
				// restores the stack to the recorded top so repeated callbacks do not leave values
				// behind. The lambda captures the state pointer L from the StartTalk call, so it
				// runs against that same Lua state.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// The delegate is handed to PhoneUtil, which decides when and how often to call it.
		Core.Utils.PhoneUtil.StartTalk(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopTalk(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Core.Utils.PhoneUtil.StopTalk();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndTalk(IntPtr L)
	{
		// One string argument is required, and it is passed unchanged to PhoneUtil.EndTalk.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.EndTalk(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayTalk(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// PlayTalk takes one string argument, read from slot 1 and passed unchanged.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Core.Utils.PhoneUtil.PlayTalk(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is narrowed to float, so precision beyond single precision is dropped
		// before SetVolume receives it.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		Core.Utils.PhoneUtil.SetVolume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsedMem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The string result is pushed as-is, and this call returns one value to Lua.
		System.String o = Core.Utils.PhoneUtil.GetUsedMem();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
