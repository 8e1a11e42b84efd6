/*
 * Exposes the static string helpers of Base.Utils.StringUtil to Lua scripts through the
 * LuaInterface bridge. Register builds a table of Lua names paired with the static callbacks below
 * and hands it to LuaScriptMgr.RegisterLib, so a Lua call such as StringUtil.isEmpty(s) lands in
 * the matching callback here. Each callback reads its arguments from the Lua stack by 1-based
 * index and converts them to the C# parameter types. It then calls the StringUtil method of the
 * same purpose, pushes the result back, and returns how many values it pushed. Most callbacks
 * demand an exact argument count, while the overloaded ones branch on lua_gettop and raise a Lua
 * error when no overload matches.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members: the registration entry point, the cached class type, and one callback
/// per exported Lua function.
/// </summary>
public class Base_Utils_StringUtilWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script touches the library. The Lua-visible
	/// name is the string in each LuaMethod, which need not match the callback's C# name; for
	/// example, "New" is served by _CreateBase_Utils_StringUtil.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods =
		{
			new LuaMethod("isEmpty", isEmpty),
			new LuaMethod("isEquals", isEquals),
			new LuaMethod("formatCurrency", formatCurrency),
			new LuaMethod("formatNumStr", formatNumStr),
			new LuaMethod("IsNumber", IsNumber),
			new LuaMethod("GetNoSuffixString", GetNoSuffixString),
			new LuaMethod("isNum", isNum),
			new LuaMethod("GetValueListFromString", GetValueListFromString),
			new LuaMethod("SplitVoString", SplitVoString),
			new LuaMethod("GetValueString", GetValueString),
			new LuaMethod("GetValueInt", GetValueInt),
			new LuaMethod("GetAttrListRange", GetAttrListRange),
			new LuaMethod("GetAttrRange", GetAttrRange),
			new LuaMethod("IsValidConfigParam", IsValidConfigParam),
			new LuaMethod("GetValueCost", GetValueCost),
			new LuaMethod("GetMonsterList", GetMonsterList),
			new LuaMethod("GetArrayStringToInt", GetArrayStringToInt),
			new LuaMethod("Get2DArrayStringToInt", Get2DArrayStringToInt),
			new LuaMethod("Get2DArrayStringToInt2", Get2DArrayStringToInt2),
			new LuaMethod("Get3DArrayStringToInt", Get3DArrayStringToInt),
			new LuaMethod("GetStringToIntEx", GetStringToIntEx),
			new LuaMethod("GetStringToInt", GetStringToInt),
			new LuaMethod("GetStringToUInt", GetStringToUInt),
			new LuaMethod("GetCharLength", GetCharLength),
			new LuaMethod("ConvertMessyContent", ConvertMessyContent),
			new LuaMethod("IsChinese", IsChinese),
			new LuaMethod("IsChineseOrWhiteName", IsChineseOrWhiteName),
			new LuaMethod("isLegalAndWhiteName", isLegalAndWhiteName),
			new LuaMethod("IsStringHasChinese", IsStringHasChinese),
			new LuaMethod("IsEnglish", IsEnglish),
			new LuaMethod("IsSymbolNormal", IsSymbolNormal),
			new LuaMethod("SpliteMsgByList", SpliteMsgByList),
			new LuaMethod("SpliteByVector3List", SpliteByVector3List),
			new LuaMethod("GetFormatString", GetFormatString),
			new LuaMethod("ChangeColorString", ChangeColorString),
			new LuaMethod("changeY2G", changeY2G),
			new LuaMethod("New", _CreateBase_Utils_StringUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The fields array is empty, so no fields or properties of StringUtil are reachable from
		// Lua; only the methods listed above are.
		LuaField[] fields = new LuaField[0];

		// Publishes the table under the dotted name, so Lua reaches these functions by that path,
		// with typeof(Base.Utils.StringUtil) tying the library to the C# type.
		LuaScriptMgr.RegisterLib(L, "Base.Utils.StringUtil", typeof(Base.Utils.StringUtil), methods, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback as a function that native Lua code calls into, which
	/// ahead-of-time compiled Mono and IL2CPP builds require for reverse P/Invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBase_Utils_StringUtil(IntPtr L)
	{
		// lua_gettop gives the number of arguments the Lua caller passed, so New() with no
		// arguments builds an instance and any argument at all falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Base.Utils.StringUtil obj = new Base.Utils.StringUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error in the calling script, so the return 0 after it only
		// satisfies the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.StringUtil.New");
		return 0;
	}

	/// <summary>
	/// The Type object is looked up once when the wrapper class initializes, and GetClassType
	/// pushes that same cached value on every call.
	/// </summary>
	static Type classType = typeof(Base.Utils.StringUtil);
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{

		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEmpty(IntPtr L)
	{

		// CheckArgsCount rejects a call with any other argument count. This exact-count check is
		// the pattern every non-overloaded callback below follows with its own expected count.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.isEmpty(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEquals(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = Base.Utils.StringUtil.isEquals(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int formatCurrency(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNumber yields a Lua number as a double, and the explicit cast to Int32 truncates
		// toward zero: 12.9 becomes 12 and -3.7 becomes -3.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.String o = Base.Utils.StringUtil.formatCurrency(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int formatNumStr(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Base.Utils.StringUtil.formatNumStr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNumber(IntPtr L)
	{

		// Takes exactly three arguments, a string followed by two numbers, each number truncated
		// to Int32 the same way as in formatCurrency.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = Base.Utils.StringUtil.IsNumber(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNoSuffixString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Base.Utils.StringUtil.GetNoSuffixString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNum(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.isNum(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValueListFromString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The separator arrives as a number and is cast to Char, so the Lua caller must pass a
		// character code, such as 44 for ','. A string like "," does not fit this read.
		System.Char arg1 = (System.Char)LuaScriptMgr.GetNumber(L, 2);
		System.String[] o = Base.Utils.StringUtil.GetValueListFromString(arg0, arg1);
		// PushArray hands the string array back to Lua, unlike the List results elsewhere, which
		// go through PushObject.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SplitVoString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String[] o = Base.Utils.StringUtil.SplitVoString(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValueString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Base.Utils.StringUtil.GetValueString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValueInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = Base.Utils.StringUtil.GetValueInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttrListRange(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Collections.Generic.List<System.Int32> o = Base.Utils.StringUtil.GetAttrListRange(arg0);
		// The List<int> result is pushed with PushObject rather than PushArray, so Lua receives it
		// as a .NET object reference.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttrRange(IntPtr L)
	{
		// GetAttrRange has two C# overloads, and the Lua argument count alone selects between
		// them.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// With one argument, the array-returning overload runs and Lua gets a single array
			// value.
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Int32[] o = Base.Utils.StringUtil.GetAttrRange(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// With three arguments, only the first is read. Arguments two and three are never read
			// and serve only to select the out-parameter overload.
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Int32 arg1;
			System.Int32 arg2;
			Base.Utils.StringUtil.GetAttrRange(arg0, out arg1, out arg2);
			// Both out values are pushed in order, so GetAttrRange(s, 0, 0) in Lua yields two
			// return values, matching the return 2 below.
			LuaScriptMgr.Push(L, arg1);
			LuaScriptMgr.Push(L, arg2);
			return 2;
		}

		// Zero, two, or more than three arguments match neither overload and raise a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.StringUtil.GetAttrRange");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsValidConfigParam(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.IsValidConfigParam(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValueCost(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes one string and returns a string array converted with PushArray, following the same
		// read-call-push sequence as SplitVoString.
		System.String[] o = Base.Utils.StringUtil.GetValueCost(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonsterList(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String[] o = Base.Utils.StringUtil.GetMonsterList(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArrayStringToInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32[] o = Base.Utils.StringUtil.GetArrayStringToInt(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get2DArrayStringToInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The jagged Int32[][] result goes through PushArray like the flat arrays, and
		// Get2DArrayStringToInt2 and Get3DArrayStringToInt below return their nested arrays the
		// same way.
		System.Int32[][] o = Base.Utils.StringUtil.Get2DArrayStringToInt(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get2DArrayStringToInt2(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32[][] o = Base.Utils.StringUtil.Get2DArrayStringToInt2(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get3DArrayStringToInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32[][][] o = Base.Utils.StringUtil.Get3DArrayStringToInt(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringToIntEx(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32[] o = Base.Utils.StringUtil.GetStringToIntEx(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringToInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32[] o = Base.Utils.StringUtil.GetStringToInt(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringToUInt(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// This is the only array helper here returning UInt32 values. All the other numeric array
		// helpers return Int32.
		System.UInt32[] o = Base.Utils.StringUtil.GetStringToUInt(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCharLength(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The Int32 result is pushed as a plain Lua number.
		System.Int32 o = Base.Utils.StringUtil.GetCharLength(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConvertMessyContent(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Both arguments are read as strings in order, and the single string result is pushed
		// back.
		System.String o = Base.Utils.StringUtil.ConvertMessyContent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChinese(IntPtr L)
	{
		// IsChinese is overloaded. One argument calls the string-only form, two arguments add an
		// integer read from position 2, and any other count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Boolean o = Base.Utils.StringUtil.IsChinese(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Boolean o = Base.Utils.StringUtil.IsChinese(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.StringUtil.IsChinese");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChineseOrWhiteName(IntPtr L)
	{

		// Unlike IsChinese, this takes exactly one argument and has no integer form.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.IsChineseOrWhiteName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isLegalAndWhiteName(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.isLegalAndWhiteName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsStringHasChinese(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = Base.Utils.StringUtil.IsStringHasChinese(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEnglish(IntPtr L)
	{
		// The overload selection here by argument count mirrors IsChinese: one string, or a string
		// plus a truncated integer.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Boolean o = Base.Utils.StringUtil.IsEnglish(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Boolean o = Base.Utils.StringUtil.IsEnglish(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.StringUtil.IsEnglish");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSymbolNormal(IntPtr L)
	{
		// The two forms take different first-argument types. A single argument is read as a
		// character code, so IsSymbolNormal(65) tests 'A'. Two arguments are read as a string and
		// an integer, as in IsSymbolNormal("A", 0).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Casting the truncated number to Char keeps only the low 16 bits of the integer, so
			// the caller should pass a code from 0 to 65535.
			System.Char arg0 = (System.Char)LuaScriptMgr.GetNumber(L, 1);
			System.Boolean o = Base.Utils.StringUtil.IsSymbolNormal(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Boolean o = Base.Utils.StringUtil.IsSymbolNormal(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any count other than one or two raises a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Base.Utils.StringUtil.IsSymbolNormal");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpliteMsgByList(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Arguments 2 and 3 are fetched as .NET objects of the requested List types. If
		// GetNetObject yields an object of another type, the cast throws InvalidCastException.
		System.Collections.Generic.List<System.String> arg1 = (System.Collections.Generic.List<System.String>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<System.String>));
		System.Collections.Generic.List<System.UInt32> arg2 = (System.Collections.Generic.List<System.UInt32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.UInt32>));
		System.String o = Base.Utils.StringUtil.SpliteMsgByList(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpliteByVector3List(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetArrayObject reads the single argument as an array of Int32 arrays, so the Lua side
		// supplies a nested array shape.
		System.Int32[][] arg0 = LuaScriptMgr.GetArrayObject<System.Int32[]>(L, 1);
		System.Collections.Generic.List<UnityEngine.Vector3> o = Base.Utils.StringUtil.SpliteByVector3List(arg0);
		// The resulting list of UnityEngine.Vector3 is pushed as a .NET object reference, as with
		// GetAttrListRange.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFormatString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes one string and pushes back the single string result.
		System.String o = Base.Utils.StringUtil.GetFormatString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeColorString(IntPtr L)
	{

		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes exactly one string, and the single string result is pushed back.
		System.String o = Base.Utils.StringUtil.ChangeColorString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeY2G(IntPtr L)
	{

		// The last exported helper also takes exactly one string and returns one string, following
		// the same read-call-push sequence.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = Base.Utils.StringUtil.changeY2G(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
